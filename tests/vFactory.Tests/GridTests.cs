/*
 * Checks the editing grid: placing each tool type through its settings dialog, then moving,
 * resizing and dragging tools and stepping through undo and redo. Placement through a dialog goes
 * through place, where the lambda that handles the dialog fills it and presses OK, so the tool
 * comes back only once the dialog has closed; RunTests reuses place for its tools. The move,
 * resize and drag tests skip dialogs and the controller: add puts tools straight into alTools on a
 * bare Form1 grid sized to 600 by 400 pixels.
 */
using System;
using System.Windows.Forms;
using Renrorio;
using Xunit;

namespace vFactory.Tests
{
    public class GridTests
    {
        /// <summary>
        /// Fills a tool type's dialog with valid settings on the stand-in's tags.
        /// </summary>
        static void fill(ButtonToolbar.ButtonType type, Form f)
        {
            // Each case sets only the picker and fields that this type's dialog reads, and a type
            // with no case leaves its dialog as it opens. Radio's third value 7 and UpDown's range
            // of 0 to 10 with increment 4 are the values that RunTests checks after its clicks.
            switch (type)
            {
                case ButtonToolbar.ButtonType.Light:
                    Ui.type(f, "factoryTagPicker1", "Start");
                    break;
                case ButtonToolbar.ButtonType.DisplayNumber:
                    Ui.type(f, "factoryTagPicker1", "Count");
                    break;
                case ButtonToolbar.ButtonType.LineGraph:
                case ButtonToolbar.ButtonType.BarGraph:
                    Ui.type(f, "factoryTagPicker1", "Level");
                    Ui.field<TextBox>(f, "tbMin").Text = "0";
                    Ui.field<TextBox>(f, "tbMax").Text = "100";
                    break;
                case ButtonToolbar.ButtonType.MeterGraph:
                    Ui.type(f, "factoryTagPicker1", "Temp");
                    Ui.type(f, "tpMin", "0");
                    Ui.type(f, "tp1", "50");
                    Ui.type(f, "tp2", "100");
                    break;
                case ButtonToolbar.ButtonType.Progress:
                    Ui.type(f, "factoryTagPicker1", "Level");
                    Ui.type(f, "tpMin", "0");
                    Ui.type(f, "tpMax", "100");
                    break;
                case ButtonToolbar.ButtonType.UpDown:
                    Ui.type(f, "factoryTagPicker1", "Speed");
                    Ui.type(f, "tpMin", "0");
                    Ui.type(f, "tpMax", "10");
                    Ui.type(f, "tpIncrement", "4");
                    break;
                case ButtonToolbar.ButtonType.Slider:
                    Ui.type(f, "factoryTagPicker1", "Setpoint");
                    Ui.type(f, "tpMin", "0");
                    Ui.type(f, "tpMax", "50");
                    break;
                case ButtonToolbar.ButtonType.Button:
                    Ui.type(f, "factoryTagPicker1", "Start");
                    Ui.type(f, "tpValue", "1");
                    Ui.field<TextBox>(f, "tbLabel").Text = "Go";
                    break;
                case ButtonToolbar.ButtonType.Radio:
                    Ui.type(f, "factoryTagPicker1", "Mode");
                    Ui.type(f, "tpValue", "1");
                    Ui.type(f, "tpValue2", "2");
                    Ui.type(f, "tpValue3", "7");
                    Ui.field<TextBox>(f, "tbLabel").Text = "Slow";
                    Ui.field<TextBox>(f, "tbLabel2").Text = "Fast";
                    Ui.field<TextBox>(f, "tbLabel3").Text = "Clean";
                    break;
            }
        }

        /// <summary>
        /// The tool is captured inside the lambda because placeTool returns only after its modal
        /// dialog closes, and it stays null when that dialog is cancelled.
        /// </summary>
        internal static Tool place(Page page, ButtonToolbar.ButtonType type, int x, int y)
        {
            Tool tool = null;
            Ui.withDialogs(() => tool = page.form1.grid1.placeTool(type, x, y), f => { fill(type, f); Ui.ok(f); });
            return tool;
        }

        [Theory]
        [InlineData(ButtonToolbar.ButtonType.Light, "Start")]
        [InlineData(ButtonToolbar.ButtonType.DisplayNumber, "Count")]
        [InlineData(ButtonToolbar.ButtonType.LineGraph, "Level")]
        [InlineData(ButtonToolbar.ButtonType.BarGraph, "Level")]
        [InlineData(ButtonToolbar.ButtonType.MeterGraph, "Temp")]
        [InlineData(ButtonToolbar.ButtonType.Progress, "Level")]
        [InlineData(ButtonToolbar.ButtonType.UpDown, "Speed")]
        [InlineData(ButtonToolbar.ButtonType.Slider, "Setpoint")]
        [InlineData(ButtonToolbar.ButtonType.Button, "Start")]
        [InlineData(ButtonToolbar.ButtonType.Radio, "Mode")]
        public void EachToolTypeIsPlacedThroughItsDialogAndReopensWithItsSettings(ButtonToolbar.ButtonType type, string sTag)
        {
            using (Page page = new Page())
            {
                Tool tool = place(page, type, 2, 3);
                Assert.NotNull(tool);
                Assert.True(tool.bPlaced && tool.bDefined);
                Assert.Same(tool, page.form1.grid1.getToolAt(2, 3));
                // The first element from getToolElements carries the tag chosen in fill, which
                // ties the dialog's picker to the address the tool stores.
                Assert.Equal(sTag, ((Element)Form1.getToolElements(tool)[0]).sAddress);
                page.form1.grid1.Refresh();

                string sShown = null;
                // Reopening the tool with editTool and reading the picker's combo text shows that
                // the saved settings load back into the dialog; Cancel then closes it.
                Ui.withDialogs(() => page.form1.grid1.editTool(tool), f => { sShown = Ui.picker(f, "factoryTagPicker1").cb.Text; Ui.cancel(f); });
                Assert.Equal(sTag, sShown);
            }
        }
    
        [Fact]
        public void TheLightAndNumberDialogsGiveAToolWithoutDataTheirOwn()
        {
            using (Page page = new Page())
            {
                Grid grid = page.form1.grid1;
                // toolNew is set before each dialog opens because on OK the dialog hangs its data
                // object on grid.toolNew; Assert.Same checks that this is the very object passed
                // in.
                grid.toolNew = Tool.setDefaults(ButtonToolbar.ButtonType.Light);
                DataLight light = new DataLight();
                Ui.withDialogs(() => new Light(light, grid).ShowDialog(), f => { fill(ButtonToolbar.ButtonType.Light, f); Ui.ok(f); });
                Assert.Same(light, grid.toolNew.data);
                Assert.Equal("Start", light.eKeyLight.sAddress);

                grid.toolNew = Tool.setDefaults(ButtonToolbar.ButtonType.DisplayNumber);
                DataDisplayNumber number = new DataDisplayNumber();
                Ui.withDialogs(() => new DisplayNumber(number, grid).ShowDialog(), f => { fill(ButtonToolbar.ButtonType.DisplayNumber, f); Ui.ok(f); });
                Assert.Same(number, grid.toolNew.data);
                // fill sets no alignment, so center is the value the number dialog keeps when that
                // field is left as it opens.
                Assert.Equal(DrawingMain.Alignment.center, number.align);
            }
        }

        [Fact]
        public void CancelDropsTheNewTool()
        {
            using (Page page = new Page())
            {
                Tool tool = null;
                // A cancelled placement returns null and adds nothing to alTools.
                Ui.withDialogs(() => tool = page.form1.grid1.placeTool(ButtonToolbar.ButtonType.Light, 2, 3), f => { fill(ButtonToolbar.ButtonType.Light, f); Ui.cancel(f); });
                Assert.Null(tool);
                Assert.Empty(page.form1.grid1.alTools);
                // A line graph asked for at column 28, near the right edge of the page, is refused
                // with a null.
                Assert.Null(page.form1.grid1.placeTool(ButtonToolbar.ButtonType.LineGraph, 28, 0));
            }
        }

        /// <summary>
        /// Builds a tool with its type's defaults and appends it to alTools directly, so no dialog
        /// or data is involved and add records no history; x and y are cells, not pixels.
        /// </summary>
        static Tool add(Grid grid, ButtonToolbar.ButtonType type, int x, int y)
        {
            Tool tool = Tool.setDefaults(type);
            tool.x = x;
            tool.y = y;
            grid.alTools.Add(tool);
            return tool;
        }

        [Fact]
        public void ToolsMoveAndResizeOnlyWithinThePageTheirLimitsAndFreeCells()
        {
            // Undocking the grid and fixing it at 600 by 400 pixels keeps its count of cells, and
            // so the page edge the moves are checked against, the same in every run.
            Grid grid = new Form1().grid1;
            grid.Dock = DockStyle.None;
            grid.Size = new System.Drawing.Size(600, 400);
            Tool graph = add(grid, ButtonToolbar.ButtonType.LineGraph, 0, 0);
            Tool number = add(grid, ButtonToolbar.ButtonType.DisplayNumber, 21, 0);
            Tool light = add(grid, ButtonToolbar.ButtonType.Light, 26, 0);

            // Column 22 overlaps the number tool at 21 and column 30 lies past the edge, so both
            // moves return false; 29,19 is a free cell in the far corner and is accepted.
            Assert.False(grid.moveTool(light, 22, 0));
            Assert.False(grid.moveTool(light, 30, 0));
            Assert.True(grid.moveTool(light, 29, 19));

            // Asking for 30 by 2 still returns true but yields 20 by 4, so resizeTool holds the
            // size to the type's limits instead of refusing.
            Assert.True(grid.resizeTool(graph, 30, 2));
            Assert.Equal(new[] { 20, 4 }, new[] { graph.width, graph.height });
            // The light goes back to 26, so a number 6 wide at 21 would cover columns 21 to 26 and
            // collide, while 5 wide ends at 25 and fits, with its height held to 1.
            grid.moveTool(light, 26, 0);
            Assert.False(grid.resizeTool(number, 6, 1));
            Assert.True(grid.resizeTool(number, 5, 5));
            Assert.Equal(new[] { 5, 1 }, new[] { number.width, number.height });
            grid.resizeTool(light, 3, 3);
            Assert.Equal(new[] { 1, 1 }, new[] { light.width, light.height });
        }

        /// <summary>
        /// Calls the grid's private Grid_MouseDown, Grid_MouseMove or Grid_MouseUp handler, chosen
        /// by sWhat, through reflection, with a left-button event at pixel x, y, so drags run
        /// without a visible window.
        /// </summary>
        static void mouse(Grid grid, string sWhat, int x, int y)
        {
            grid.GetType().GetMethod("Grid_Mouse" + sWhat, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(grid, new object[] { grid, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void DraggingMovesAToolDraggingItsCornerResizesItAndUndoRedoStepThroughTheChanges()
        {
            Grid grid = new Form1().grid1;
            grid.Dock = DockStyle.None;
            grid.Size = new System.Drawing.Size(600, 400);
            Tool graph = add(grid, ButtonToolbar.ButtonType.MeterGraph, 1, 1);
            graph.data = new DataMeter();
            // Records the layout with the meter at 1,1 so that undo can return to it.
            grid.addHistory();

            // 30,30 lies inside the meter; the move to 90,70 is 60 by 40 pixels, which the assert
            // shows as 3 by 2 cells, taking the tool from 1,1 to 4,3.
            mouse(grid, "Down", 30, 30);
            mouse(grid, "Move", 90, 70);
            mouse(grid, "Up", 90, 70);
            Assert.Equal(new[] { 4, 3 }, new[] { graph.x, graph.y });

            // After the move the meter covers 4 by 4 cells from 4,3, so its lower-right corner
            // sits near pixel 160,140; pressing at 158,138 grabs that corner, and dragging 40 by
            // 20 pixels grows it by 2 by 1 cells to 6 by 5.
            mouse(grid, "Down", 158, 138);
            mouse(grid, "Move", 198, 158);
            mouse(grid, "Up", 198, 158);
            Assert.Equal(new[] { 6, 5 }, new[] { graph.width, graph.height });

            // The first undo restores the size from before the corner drag and the second the
            // position from before the move; the tool is read from alTools each time rather than
            // through graph.
            grid.undo();
            Tool t = (Tool)grid.alTools[0];
            Assert.Equal(new[] { 4, 3, 4, 4 }, new[] { t.x, t.y, t.width, t.height });
            grid.undo();
            t = (Tool)grid.alTools[0];
            Assert.Equal(new[] { 1, 1 }, new[] { t.x, t.y });
            grid.undo();
            // These two further undos reach a layout with no tools, and the two redos come back to
            // the moved tool at x 4.
            grid.undo();
            Assert.Empty(grid.alTools);
            grid.redo();
            grid.redo();
            Assert.Equal(4, ((Tool)grid.alTools[0]).x);

            grid.moveTool((Tool)grid.alTools[0], 10, 10);
            // Recording a new layout after undo leaves nothing to redo, so redo keeps x at 10 and
            // one undo goes back to 4.
            grid.addHistory();
            grid.redo();
            Assert.Equal(10, ((Tool)grid.alTools[0]).x);
            grid.undo();
            Assert.Equal(4, ((Tool)grid.alTools[0]).x);
        }
    }
}
