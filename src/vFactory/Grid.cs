/*
 * Shows a page of square cells on which tools are placed, moved, resized and edited at design
 * time, and through which they are clicked while running. The mouse handlers drive everything: a
 * press picks the tool under the cursor or places a new one, moves turn pixel offsets into cell
 * offsets for moveTool or resizeTool, and a release either records the change in the undo history
 * or opens the tool's dialog. Placement, moves and resizes all pass through getCellsFree, so tools
 * stay on the page and never share a cell. While bRunning is set, clicks skip the design path and
 * go to runClick, which raises one of the value-update events with the element to write.
 */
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
        /// <summary>
        /// Pixels per cell, shared by every grid; all cell-to-pixel and pixel-to-cell conversions
        /// in this class multiply or divide by it.
        /// </summary>
        public static int iGridSpacing = 20;

        public dictionaryConnections myConns = new dictionaryConnections();
        /// <summary>
        /// Refers to the tool being edited only while editTool's dialog is open; it is null again
        /// once the dialog closes.
        /// </summary>
        public Tool toolNew;
        /// <summary>
        /// Reset by editTool before its dialog opens and read after it closes, so only something
        /// that sets it while the dialog is open can make editTool report success.
        /// </summary>
        public bool bFormOK;
        public Form1 parentForm1;
        public int SWver = 0;
        /// <summary>
        /// Tools in drawing and hit-test order; undo and redo replace this whole list rather than
        /// changing its items.
        /// </summary>
        public ArrayList alTools = new ArrayList();
        public toolHistory history = toolHistory.startBlank();
        /// <summary>
        /// Switches the mouse handlers between design mode (place, drag, edit) and run mode
        /// (runClick only).
        /// </summary>
        public bool bRunning;
        /// <summary>
        /// With typeToPlace, decides whether a press on an empty cell places a new tool and of
        /// which type.
        /// </summary>
        public bool bToolChosen;
        public ButtonToolbar.ButtonType typeToPlace;

        public event delegateValueUpdateButton eventValueUpdateButton;
        public event delegateValueUpdateRadio eventValueUpdateRadio;
        public event delegateValueUpdateSlider eventValueUpdateSlider;
        public event delegateValueUpdateUpDown eventValueUpdateUpDown;

        /// <summary>
        /// Non-null only between a press on a tool and the matching release; rectStart holds its
        /// cells at the press and pointDown the pixel position.
        /// </summary>
        private Tool toolDragging;
        private bool bResizing;
        private bool bMoved;
        private Point pointDown;
        private Rectangle rectStart;

        public Grid(Form1 inputF1)
        {
            parentForm1 = inputF1;
            // Double buffering with all painting in WM_PAINT keeps the full redraw done on every
            // Refresh from flickering.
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
            // Lines run from pixel 0 up to and including the client width and height, one per
            // iGridSpacing; tools are drawn after them in list order, so a later tool paints over
            // an earlier one.
            for (int iX = 0; iX <= ClientSize.Width; iX += iGridSpacing)
                e.Graphics.DrawLine(penCell, iX, 0, iX, ClientSize.Height);
            for (int iY = 0; iY <= ClientSize.Height; iY += iGridSpacing)
                e.Graphics.DrawLine(penCell, 0, iY, ClientSize.Width, iY);
            penCell.Dispose();
            foreach (Tool tool in alTools)
                drawTool(tool, e.Graphics);
        }

        private void drawTool(Tool inputTool, Graphics inputGraphics)
        {
            // Converts the tool's cell position to its top-left pixel, for example cell (3, 2) at
            // 20 pixels per cell is (60, 40).
            int iX = inputTool.x * iGridSpacing;
            int iY = inputTool.y * iGridSpacing;
            switch (inputTool.type)
            {
                case ButtonToolbar.ButtonType.Light: DataLight.addGraphics(inputTool, inputGraphics, iX, iY, bRunning); break;
                case ButtonToolbar.ButtonType.DisplayNumber: DataDisplayNumber.addGraphics(inputTool, inputGraphics, iX, iY, this); break;
                case ButtonToolbar.ButtonType.LineGraph: DataLineGraph.addGraphics(inputTool, inputGraphics, iX, iY, false); break;
                case ButtonToolbar.ButtonType.BarGraph: DataBarGraph.addGraphics(inputTool, inputGraphics, iX, iY, false); break;
                case ButtonToolbar.ButtonType.MeterGraph: DataMeter.addGraphics(inputTool, inputGraphics, iX, iY, false); break;
                case ButtonToolbar.ButtonType.Progress: DataProgress.addGraphics(inputTool, inputGraphics, iX, iY, false); break;
                case ButtonToolbar.ButtonType.Button: DataButton.addGraphics(inputTool, inputGraphics, iX, iY); break;
                case ButtonToolbar.ButtonType.Radio: DataRadio.addGraphics(inputTool, inputGraphics, iX, iY); break;
                case ButtonToolbar.ButtonType.UpDown: DataUpDown.addGraphics(inputTool, inputGraphics, iX, iY); break;
                case ButtonToolbar.ButtonType.Slider: DataSlider.addGraphics(inputTool, inputGraphics, iX, iY); break;
            }
        }

        public Tool getToolAt(int iCellX, int iCellY)
        {
            // Returns the first tool in list order whose cell rectangle holds the cell, or null
            // when none does; right and bottom edges are exclusive.
            foreach (Tool tool in alTools)
            {
                if (iCellX >= tool.x && iCellX < tool.x + tool.width && iCellY >= tool.y && iCellY < tool.y + tool.height)
                    return tool;
            }
            return null;
        }

        /// <summary>
        /// True when the cells lie on the page and no tool but inputToolExcept holds any of them.
        /// </summary>
        public bool getCellsFree(int iX, int iY, int iWidth, int iHeight, Tool inputToolExcept)
        {
            // The page size in cells uses integer division, so a partial cell at the edge doesn't
            // count: with a client width of 410 and spacing 20 the page is 20 cells wide, and a
            // tool at x 18 of width 3 ends at 21 and is refused.
            if (iX < 0 || iY < 0 || iX + iWidth > ClientSize.Width / iGridSpacing || iY + iHeight > ClientSize.Height / iGridSpacing)
                return false;
            foreach (Tool tool in alTools)
            {
                // Half-open overlap test on both axes; tools that only touch edges, such as one
                // ending at x 5 and another starting at x 5, don't collide.
                if (tool != inputToolExcept && iX < tool.x + tool.width && tool.x < iX + iWidth && iY < tool.y + tool.height && tool.y < iY + iHeight)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Makes a tool of the type at the cell, opens its dialog, and keeps it after OK.
        /// </summary>
        public Tool placeTool(ButtonToolbar.ButtonType inputType, int iCellX, int iCellY)
        {
            Tool toolPlaced = Tool.setDefaults(inputType);
            toolPlaced.x = iCellX;
            toolPlaced.y = iCellY;
            // Checked before the dialog opens, so an occupied spot returns null without asking
            // anything; a cancelled dialog also returns null, and in both cases nothing is added
            // to alTools.
            if (!getCellsFree(toolPlaced.x, toolPlaced.y, toolPlaced.width, toolPlaced.height, null))
                return null;
            switch (inputType)
            {
                case ButtonToolbar.ButtonType.Light: toolPlaced.data = new DataLight(); break;
                case ButtonToolbar.ButtonType.DisplayNumber: toolPlaced.data = new DataDisplayNumber(); break;
                case ButtonToolbar.ButtonType.LineGraph: toolPlaced.data = new DataLineGraph(); break;
                case ButtonToolbar.ButtonType.BarGraph: toolPlaced.data = new DataBarGraph(); break;
                case ButtonToolbar.ButtonType.MeterGraph: toolPlaced.data = new DataMeter(); break;
                case ButtonToolbar.ButtonType.Progress: toolPlaced.data = new DataProgress(); break;
                case ButtonToolbar.ButtonType.Button: toolPlaced.data = new DataButton(); break;
                case ButtonToolbar.ButtonType.Radio: toolPlaced.data = new DataRadio(); break;
                case ButtonToolbar.ButtonType.Slider: toolPlaced.data = new DataSlider(); break;
            }
            if (!editTool(toolPlaced))
                return null;
            // Only a tool that passed the dialog is flagged, added and recorded, so every history
            // step holds tools that were accepted.
            toolPlaced.bPlaced = true;
            toolPlaced.bDefined = true;
            alTools.Add(toolPlaced);
            addHistory();
            Refresh();
            return toolPlaced;
        }

        /// <summary>
        /// Opens the tool's settings dialog; true when it closed through OK.
        /// </summary>
        public bool editTool(Tool inputTool)
        {
            toolNew = inputTool;
            bFormOK = false;
            Form formEdit = null;
            switch (inputTool.type)
            {
                case ButtonToolbar.ButtonType.Light: formEdit = new Light((DataLight)inputTool.data, this); break;
                case ButtonToolbar.ButtonType.DisplayNumber: formEdit = new DisplayNumber((DataDisplayNumber)inputTool.data, this); break;
                case ButtonToolbar.ButtonType.LineGraph:
                case ButtonToolbar.ButtonType.BarGraph: formEdit = new LineGraph(inputTool, this); break;
                case ButtonToolbar.ButtonType.MeterGraph: formEdit = new Meter(inputTool, this); break;
                case ButtonToolbar.ButtonType.Progress:
                case ButtonToolbar.ButtonType.UpDown:
                case ButtonToolbar.ButtonType.Slider: formEdit = new ProgressUpDownSlider(inputTool, this); break;
                case ButtonToolbar.ButtonType.Button:
                case ButtonToolbar.ButtonType.Radio: formEdit = new ButtonOrRadio(inputTool, this); break;
            }
            // Modal, so the lines after it run only once the dialog closes; toolNew is cleared and
            // the page repainted whether or not OK was pressed.
            formEdit.ShowDialog(this);
            toolNew = null;
            Refresh();
            return bFormOK;
        }

        public bool moveTool(Tool inputTool, int iX, int iY)
        {
            // The tool itself is excluded so it can shift onto cells it already covers, for
            // example one cell to the right of where it is.
            if (!getCellsFree(iX, iY, inputTool.width, inputTool.height, inputTool))
                return false;
            inputTool.x = iX;
            inputTool.y = iY;
            Refresh();
            return true;
        }

        /// <summary>
        /// Resizes in the directions the tool type allows, held within its minimum and maximum.
        /// </summary>
        public bool resizeTool(Tool inputTool, int iWidth, int iHeight)
        {
            Tool.resizeTypes resizeType = Tool.getToolResizeType(inputTool.type);
            bool bWidth = resizeType == Tool.resizeTypes.width || resizeType == Tool.resizeTypes.both;
            bool bHeight = resizeType == Tool.resizeTypes.height || resizeType == Tool.resizeTypes.both;
            // Clamps only the directions the type allows and keeps the current size in the others;
            // with a minimum of 2 and a maximum of 6 a requested width of 8 becomes 6 and 1
            // becomes 2.
            if (bWidth)
                iWidth = Math.Max(Tool.getWidthMin(inputTool.type), Math.Min(Tool.getWidthMax(inputTool.type), iWidth));
            else
                iWidth = inputTool.width;
            if (bHeight)
                iHeight = Math.Max(Tool.getHeightMin(inputTool.type), Math.Min(Tool.getHeightMax(inputTool.type), iHeight));
            else
                iHeight = inputTool.height;
            // The new size is checked at the tool's current position against the page and every
            // other tool; on failure the size stays unchanged.
            if (!getCellsFree(inputTool.x, inputTool.y, iWidth, iHeight, inputTool))
                return false;
            inputTool.width = iWidth;
            inputTool.height = iHeight;
            Refresh();
            return true;
        }

        #region history

        /// <summary>
        /// Builds a new list from Tool.transferDataOnly of each entry, so the list stored in the
        /// history and the list in alTools are never the same ArrayList object.
        /// </summary>
        private static ArrayList copyTools(ArrayList alInput)
        {
            ArrayList alCopy = new ArrayList();
            foreach (Tool tool in alInput)
                alCopy.Add(Tool.transferDataOnly(tool));
            return alCopy;
        }

        /// <summary>
        /// Records a copy of the placed tools after a change; the steps that were undone are
        /// dropped.
        /// </summary>
        public void addHistory()
        {
            // Drops every step after the current one before appending: with 4 steps and iIndex 1
            // after two undos, RemoveRange(2, 2) leaves 2, the add makes 3, and iIndex becomes 2.
            history.alToolHistory.RemoveRange(history.iIndex + 1, history.alToolHistory.Count - history.iIndex - 1);
            history.alToolHistory.Add(copyTools(alTools));
            history.iIndex++;
        }

        public void undo()
        {
            // Stops at index 0, so the earliest recorded step can be returned to but never undone.
            if (history.iIndex <= 0)
                return;
            history.iIndex--;
            alTools = copyTools((ArrayList)history.alToolHistory[history.iIndex]);
            Refresh();
        }

        public void redo()
        {
            // Stops at the last recorded step, and addHistory removes any steps beyond iIndex, so
            // redo only works until the next change.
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
            Tool toolAt = getToolAt(e.X / iGridSpacing, e.Y / iGridSpacing);
            // In run mode the handler returns before any drag state is set, so tools can't be
            // moved or edited while running.
            if (bRunning)
            {
                if (toolAt != null)
                    runClick(toolAt, e.X - toolAt.x * iGridSpacing, e.Y - toolAt.y * iGridSpacing);
                return;
            }
            if (toolAt != null)
            {
                toolDragging = toolAt;
                bMoved = false;
                pointDown = e.Location;
                rectStart = new Rectangle(toolAt.x, toolAt.y, toolAt.width, toolAt.height);
                // A press within 6 pixels of the tool's bottom-right corner starts a resize; for a
                // tool at x 2 of width 3 at spacing 20 the right edge is pixel 60, so a press at X
                // 54 or more qualifies on that axis.
                bResizing = e.X >= (toolAt.x + toolAt.width) * iGridSpacing - 6 && e.Y >= (toolAt.y + toolAt.height) * iGridSpacing - 6;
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
            // Offsets are measured from the press point and applied to rectStart, not accumulated
            // per move, so rounding errors don't add up; 29 pixels at spacing 20 gives 1.45,
            // rounding to 1 cell, and 31 gives 2.
            int iDX = (int)Math.Round((double)(e.X - pointDown.X) / iGridSpacing);
            int iDY = (int)Math.Round((double)(e.Y - pointDown.Y) / iGridSpacing);
            Rectangle rectBefore = new Rectangle(toolDragging.x, toolDragging.y, toolDragging.width, toolDragging.height);
            if (bResizing)
                resizeTool(toolDragging, rectStart.Width + iDX, rectStart.Height + iDY);
            else
                moveTool(toolDragging, rectStart.X + iDX, rectStart.Y + iDY);
            // Only a change that moveTool or resizeTool actually accepted counts, so a drag that
            // was always refused is treated as a click on release.
            if (rectBefore != new Rectangle(toolDragging.x, toolDragging.y, toolDragging.width, toolDragging.height))
                bMoved = true;
        }

        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            Tool toolReleased = toolDragging;
            // Drag state ends before the dialog can open, so later mouse moves don't affect the
            // released tool.
            toolDragging = null;
            if (toolReleased == null)
                return;
            // A drag records one history step for the whole gesture; a press and release without
            // movement opens the tool's dialog and records a step only when it closes through OK.
            if (bMoved)
                addHistory();
            else if (editTool(toolReleased))
                addHistory();
        }

        /// <summary>
        /// The run action of a click at (iX, iY) pixels inside the tool: the adjust tools hand
        /// the value to write on through their events.
        /// </summary>
        public void runClick(Tool inputTool, int iX, int iY)
        {
            Element eWrite;
            switch (inputTool.type)
            {
                // Each case builds the element to write from the tool's stored element and raises
                // its event only when something has subscribed; without a subscriber the click has
                // no effect.
                case ButtonToolbar.ButtonType.Button:
                    DataButton dataButton = (DataButton)inputTool.data;
                    if (dataButton.myButtonType == DataButton.ButtonType.ChangeJob)
                    {
                        // A ChangeJob button writes nothing and opens the job menu at the click's
                        // position in grid pixels.
                        offerJobs(dataButton.sRecipe, new Point(inputTool.x * iGridSpacing + iX, inputTool.y * iGridSpacing + iY));
                        return;
                    }
                    eWrite = Element.transferDataOnly(dataButton.eButton);
                    eWrite.val = Form1.valueToObject(eWrite.dtAddress, Form1.immediateToFloat(dataButton.eValue));
                    if (eventValueUpdateButton != null)
                        eventValueUpdateButton(eWrite);
                    break;
                case ButtonToolbar.ButtonType.Radio:
                    DataRadio dataRadio = (DataRadio)inputTool.data;
                    // The row clicked chooses the entry: at spacing 20 a click 45 pixels down is
                    // row 2 and takes alValues[2].
                    int iChoice = iY / iGridSpacing;
                    eWrite = Element.transferDataOnly(dataRadio.eRadio);
                    eWrite.val = Form1.valueToObject(eWrite.dtAddress, Form1.immediateToFloat((Element)dataRadio.alValues[iChoice]));
                    if (eventValueUpdateRadio != null)
                        eventValueUpdateRadio(eWrite);
                    break;
                case ButtonToolbar.ButtonType.UpDown:
                    DataUpDown dataUpDown = (DataUpDown)inputTool.data;
                    int iCell = iX / iGridSpacing;
                    // Only the last two cells react; with width 5 and spacing 20, X 65 is cell 3
                    // and passes false to getStep, X 85 is cell 4 and passes true, and X 50 is
                    // ignored.
                    if (iCell < inputTool.width - 2)
                        return;
                    eWrite = Element.transferDataOnly(dataUpDown.eKey);
                    eWrite.val = Form1.valueToObject(eWrite.dtAddress, DataUpDown.getStep(dataUpDown, iCell == inputTool.width - 1));
                    if (eventValueUpdateUpDown != null)
                        eventValueUpdateUpDown(eWrite);
                    break;
                case ButtonToolbar.ButtonType.Slider:
                    eWrite = Element.transferDataOnly(((DataSlider)inputTool.data).eValue);
                    // The slider's value comes from the click's pixel offset across the tool, not
                    // its cell, so positions within one cell can give different values.
                    eWrite.val = Form1.valueToObject(eWrite.dtAddress, DataSlider.getValueAt(inputTool, iX));
                    if (eventValueUpdateSlider != null)
                        eventValueUpdateSlider(eWrite);
                    break;
            }
        }

        /// <summary>
        /// Offers the jobs of the named recipe; choosing one changes the job.
        /// </summary>
        private void offerJobs(string sRecipe, Point inputPoint)
        {
            foreach (RecipeData recipe in parentForm1.alRecipeData)
            {
                // Only the first recipe whose name matches is used; when none matches, no menu
                // appears and nothing changes.
                if (recipe.sName != sRecipe)
                    continue;
                ContextMenuStrip menuJobs = new ContextMenuStrip();
                foreach (RecipeData.Job job in recipe.alJobs)
                {
                    // Each menu item's handler captures its own local copy, so choosing an item
                    // changes to that item's job.
                    RecipeData.Job jobChosen = job;
                    menuJobs.Items.Add(job.sName, null, delegate { parentForm1.changeJob(recipe, jobChosen); });
                }
                menuJobs.Show(this, inputPoint);
                return;
            }
        }

        #endregion
    }
}
