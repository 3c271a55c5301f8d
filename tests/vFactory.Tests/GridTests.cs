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
                Assert.Equal(sTag, ((Element)Form1.getToolElements(tool)[0]).sAddress);
                page.form1.grid1.Refresh();

                string sShown = null;
                Ui.withDialogs(() => page.form1.grid1.editTool(tool), f => { sShown = Ui.picker(f, "factoryTagPicker1").cb.Text; Ui.cancel(f); });
                Assert.Equal(sTag, sShown);
            }
        }
    }
}
