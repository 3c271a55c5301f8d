using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Renrorio;

namespace vFactory
{
    /// <summary>
    /// The page the user designs: a grid of cells holding the placed tools. In design a click
    /// places the checked tool type or opens a tool's dialog, and dragging moves or resizes; while
    /// running a click does the tool's run action.
    /// </summary>
    public class Grid : UserControl
    {
        public static int iGridSpacing = 20;

        public dictionaryConnections myConns = new dictionaryConnections();
        public Tool toolNew;
        public bool bFormOK;
        public Form1 parentForm1;
        public int SWver = 0;
        public ArrayList alTools = new ArrayList();
        public toolHistory history = toolHistory.startBlank();
        public bool bRunning;
        public bool bToolChosen;
        public ButtonToolbar.ButtonType typeToPlace;

        public event delegateValueUpdateButton eventValueUpdateButton;
        public event delegateValueUpdateRadio eventValueUpdateRadio;
        public event delegateValueUpdateSlider eventValueUpdateSlider;
        public event delegateValueUpdateUpDown eventValueUpdateUpDown;

        private Tool toolDragging;
        private bool bResizing;
        private bool bMoved;
        private Point pointDown;
        private Rectangle rectStart;

        public Grid(Form1 inputF1)
        {
            parentForm1 = inputF1;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            BackColor = Color.White;
            Paint += new PaintEventHandler(Grid_Paint);
            MouseDown += new MouseEventHandler(Grid_MouseDown);
            MouseMove += new MouseEventHandler(Grid_MouseMove);
            MouseUp += new MouseEventHandler(Grid_MouseUp);
        }

        private void Grid_Paint(object sender, PaintEventArgs e)
        {
            Pen penCell = new Pen(Color.FromArgb(230, 230, 230));
            for (int x = 0; x <= ClientSize.Width; x += iGridSpacing)
                e.Graphics.DrawLine(penCell, x, 0, x, ClientSize.Height);
            for (int y = 0; y <= ClientSize.Height; y += iGridSpacing)
                e.Graphics.DrawLine(penCell, 0, y, ClientSize.Width, y);
            penCell.Dispose();
            foreach (Tool tool in alTools)
                drawTool(tool, e.Graphics);
        }

        private void drawTool(Tool tool, Graphics g)
        {
            int x = tool.x * iGridSpacing;
            int y = tool.y * iGridSpacing;
            switch (tool.type)
            {
                case ButtonToolbar.ButtonType.Light: DataLight.addGraphics(tool, g, x, y, bRunning); break;
                case ButtonToolbar.ButtonType.DisplayNumber: DataDisplayNumber.addGraphics(tool, g, x, y, this); break;
                case ButtonToolbar.ButtonType.LineGraph: DataLineGraph.addGraphics(tool, g, x, y, false); break;
                case ButtonToolbar.ButtonType.BarGraph: DataBarGraph.addGraphics(tool, g, x, y, false); break;
                case ButtonToolbar.ButtonType.MeterGraph: DataMeter.addGraphics(tool, g, x, y, false); break;
                case ButtonToolbar.ButtonType.Progress: DataProgress.addGraphics(tool, g, x, y, false); break;
                case ButtonToolbar.ButtonType.Button: DataButton.addGraphics(tool, g, x, y); break;
                case ButtonToolbar.ButtonType.Radio: DataRadio.addGraphics(tool, g, x, y); break;
                case ButtonToolbar.ButtonType.UpDown: DataUpDown.addGraphics(tool, g, x, y); break;
                case ButtonToolbar.ButtonType.Slider: DataSlider.addGraphics(tool, g, x, y); break;
            }
        }

        public Tool getToolAt(int iCellX, int iCellY)
        {
            foreach (Tool tool in alTools)
            {
                if (iCellX >= tool.x && iCellX < tool.x + tool.width && iCellY >= tool.y && iCellY < tool.y + tool.height)
                    return tool;
            }
            return null;
        }

        /// <summary>
        /// True when the cells lie on the page and no tool but toolExcept holds any of them.
        /// </summary>
        public bool getCellsFree(int iX, int iY, int iWidth, int iHeight, Tool toolExcept)
        {
            if (iX < 0 || iY < 0 || iX + iWidth > ClientSize.Width / iGridSpacing || iY + iHeight > ClientSize.Height / iGridSpacing)
                return false;
            foreach (Tool tool in alTools)
            {
                if (tool != toolExcept && iX < tool.x + tool.width && tool.x < iX + iWidth && iY < tool.y + tool.height && tool.y < iY + iHeight)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Makes a tool of the type at the cell, opens its dialog, and keeps it after OK.
        /// </summary>
        public Tool placeTool(ButtonToolbar.ButtonType inputType, int iCellX, int iCellY)
        {
            Tool tool = Tool.setDefaults(inputType);
            tool.x = iCellX;
            tool.y = iCellY;
            if (!getCellsFree(tool.x, tool.y, tool.width, tool.height, null))
                return null;
            switch (inputType)
            {
                case ButtonToolbar.ButtonType.Light: tool.data = new DataLight(); break;
                case ButtonToolbar.ButtonType.DisplayNumber: tool.data = new DataDisplayNumber(); break;
                case ButtonToolbar.ButtonType.LineGraph: tool.data = new DataLineGraph(); break;
                case ButtonToolbar.ButtonType.BarGraph: tool.data = new DataBarGraph(); break;
                case ButtonToolbar.ButtonType.MeterGraph: tool.data = new DataMeter(); break;
                case ButtonToolbar.ButtonType.Progress: tool.data = new DataProgress(); break;
                case ButtonToolbar.ButtonType.Button: tool.data = new DataButton(); break;
                case ButtonToolbar.ButtonType.Radio: tool.data = new DataRadio(); break;
                case ButtonToolbar.ButtonType.Slider: tool.data = new DataSlider(); break;
            }
            if (!editTool(tool))
                return null;
            tool.bPlaced = true;
            tool.bDefined = true;
            alTools.Add(tool);
            addHistory();
            Refresh();
            return tool;
        }

        /// <summary>
        /// Opens the tool's settings dialog; true when it closed through OK.
        /// </summary>
        public bool editTool(Tool tool)
        {
            toolNew = tool;
            bFormOK = false;
            Form form = null;
            switch (tool.type)
            {
                case ButtonToolbar.ButtonType.Light: form = new Light((DataLight)tool.data, this); break;
                case ButtonToolbar.ButtonType.DisplayNumber: form = new DisplayNumber((DataDisplayNumber)tool.data, this); break;
                case ButtonToolbar.ButtonType.LineGraph:
                case ButtonToolbar.ButtonType.BarGraph: form = new LineGraph(tool, this); break;
                case ButtonToolbar.ButtonType.MeterGraph: form = new Meter(tool, this); break;
                case ButtonToolbar.ButtonType.Progress:
                case ButtonToolbar.ButtonType.UpDown:
                case ButtonToolbar.ButtonType.Slider: form = new ProgressUpDownSlider(tool, this); break;
                case ButtonToolbar.ButtonType.Button:
                case ButtonToolbar.ButtonType.Radio: form = new ButtonOrRadio(tool, this); break;
            }
            if (form != null)
                form.ShowDialog(this);
            toolNew = null;
            Refresh();
            return bFormOK;
        }

        public bool moveTool(Tool tool, int iX, int iY)
        {
            if (!getCellsFree(iX, iY, tool.width, tool.height, tool))
                return false;
            tool.x = iX;
            tool.y = iY;
            Refresh();
            return true;
        }

        /// <summary>
        /// Resizes in the directions the tool type allows, held within its minimum and maximum.
        /// </summary>
        public bool resizeTool(Tool tool, int iWidth, int iHeight)
        {
            Tool.resizeTypes resizeType = Tool.getToolResizeType(tool.type);
            bool bWidth = resizeType == Tool.resizeTypes.width || resizeType == Tool.resizeTypes.both;
            bool bHeight = resizeType == Tool.resizeTypes.height || resizeType == Tool.resizeTypes.both;
            iWidth = bWidth ? Math.Max(Tool.getWidthMin(tool.type), Math.Min(Tool.getWidthMax(tool.type), iWidth)) : tool.width;
            iHeight = bHeight ? Math.Max(Tool.getHeightMin(tool.type), Math.Min(Tool.getHeightMax(tool.type), iHeight)) : tool.height;
            if (!getCellsFree(tool.x, tool.y, iWidth, iHeight, tool))
                return false;
            tool.width = iWidth;
            tool.height = iHeight;
            Refresh();
            return true;
        }

        #region history

        private static ArrayList copyTools(ArrayList alInput)
        {
            ArrayList al = new ArrayList();
            foreach (Tool tool in alInput)
                al.Add(Tool.transferDataOnly(tool));
            return al;
        }

        /// <summary>
        /// Records a copy of the placed tools after a change; the steps that were undone are
        /// dropped.
        /// </summary>
        public void addHistory()
        {
            history.alToolHistory.RemoveRange(history.iIndex + 1, history.alToolHistory.Count - history.iIndex - 1);
            history.alToolHistory.Add(copyTools(alTools));
            history.iIndex++;
        }

        public void undo()
        {
            if (history.iIndex <= 0)
                return;
            history.iIndex--;
            alTools = copyTools((ArrayList)history.alToolHistory[history.iIndex]);
            Refresh();
        }

        public void redo()
        {
            if (history.iIndex >= history.alToolHistory.Count - 1)
                return;
            history.iIndex++;
            alTools = copyTools((ArrayList)history.alToolHistory[history.iIndex]);
            Refresh();
        }

        #endregion

        #region mouse

        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            Tool tool = getToolAt(e.X / iGridSpacing, e.Y / iGridSpacing);
            if (bRunning)
            {
                if (tool != null)
                    runClick(tool, e.X - tool.x * iGridSpacing, e.Y - tool.y * iGridSpacing);
                return;
            }
            if (tool != null)
            {
                toolDragging = tool;
                bMoved = false;
                pointDown = e.Location;
                rectStart = new Rectangle(tool.x, tool.y, tool.width, tool.height);
                bResizing = e.X >= (tool.x + tool.width) * iGridSpacing - 6 && e.Y >= (tool.y + tool.height) * iGridSpacing - 6;
            }
            else if (bToolChosen)
            {
                placeTool(typeToPlace, e.X / iGridSpacing, e.Y / iGridSpacing);
            }
        }

        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            if (toolDragging == null)
                return;
            int iDX = (int)Math.Round((double)(e.X - pointDown.X) / iGridSpacing);
            int iDY = (int)Math.Round((double)(e.Y - pointDown.Y) / iGridSpacing);
            Rectangle rectBefore = new Rectangle(toolDragging.x, toolDragging.y, toolDragging.width, toolDragging.height);
            if (bResizing)
                resizeTool(toolDragging, rectStart.Width + iDX, rectStart.Height + iDY);
            else
                moveTool(toolDragging, rectStart.X + iDX, rectStart.Y + iDY);
            if (rectBefore != new Rectangle(toolDragging.x, toolDragging.y, toolDragging.width, toolDragging.height))
                bMoved = true;
        }

        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            Tool tool = toolDragging;
            toolDragging = null;
            if (tool == null)
                return;
            if (bMoved)
                addHistory();
            else if (editTool(tool))
                addHistory();
        }

        /// <summary>
        /// The run action of a click at (iX, iY) pixels inside the tool: the adjust tools hand
        /// the value to write on through their events.
        /// </summary>
        public void runClick(Tool tool, int iX, int iY)
        {
            Element e;
            switch (tool.type)
            {
                case ButtonToolbar.ButtonType.Button:
                    DataButton dataButton = (DataButton)tool.data;
                    if (dataButton.myButtonType == DataButton.ButtonType.ChangeJob)
                    {
                        offerJobs(dataButton.sRecipe, new Point(tool.x * iGridSpacing + iX, tool.y * iGridSpacing + iY));
                        return;
                    }
                    e = Element.transferDataOnly(dataButton.eButton);
                    e.val = Form1.valueToObject(e.dtAddress, Form1.immediateToFloat(dataButton.eValue));
                    if (eventValueUpdateButton != null)
                        eventValueUpdateButton(e);
                    break;
                case ButtonToolbar.ButtonType.Radio:
                    DataRadio dataRadio = (DataRadio)tool.data;
                    int iChoice = iY / iGridSpacing;
                    if (iChoice >= dataRadio.alValues.Count)
                        return;
                    e = Element.transferDataOnly(dataRadio.eRadio);
                    e.val = Form1.valueToObject(e.dtAddress, Form1.immediateToFloat((Element)dataRadio.alValues[iChoice]));
                    if (eventValueUpdateRadio != null)
                        eventValueUpdateRadio(e);
                    break;
                case ButtonToolbar.ButtonType.UpDown:
                    DataUpDown dataUpDown = (DataUpDown)tool.data;
                    int iCell = iX / iGridSpacing;
                    if (iCell < tool.width - 2)
                        return;
                    e = Element.transferDataOnly(dataUpDown.eKey);
                    e.val = Form1.valueToObject(e.dtAddress, DataUpDown.getStep(dataUpDown, iCell == tool.width - 1));
                    if (eventValueUpdateUpDown != null)
                        eventValueUpdateUpDown(e);
                    break;
                case ButtonToolbar.ButtonType.Slider:
                    e = Element.transferDataOnly(((DataSlider)tool.data).eValue);
                    e.val = Form1.valueToObject(e.dtAddress, DataSlider.getValueAt(tool, iX));
                    if (eventValueUpdateSlider != null)
                        eventValueUpdateSlider(e);
                    break;
            }
        }

        /// <summary>
        /// Offers the jobs of the named recipe; choosing one changes the job.
        /// </summary>
        private void offerJobs(string sRecipe, Point pointAt)
        {
            foreach (RecipeData recipe in parentForm1.alRecipeData)
            {
                if (recipe.sName != sRecipe)
                    continue;
                ContextMenuStrip menu = new ContextMenuStrip();
                foreach (RecipeData.Job job in recipe.alJobs)
                {
                    RecipeData.Job jobChosen = job;
                    menu.Items.Add(job.sName, null, delegate { parentForm1.changeJob(recipe, jobChosen); });
                }
                menu.Show(this, pointAt);
                return;
            }
        }

        #endregion
    }
}
