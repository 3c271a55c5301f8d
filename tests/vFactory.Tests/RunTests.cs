/*
 * Checks the page while it runs: tag values read into the placed tools and what the grid draws, a
 * bar graph's drawing, that running needs a connection, and clicks on the adjusting tools writing
 * values to the controller. Tools are placed through GridTests.place, values are set and read on
 * page.controller, and drawing is checked by rendering the grid to a bitmap.
 */
using System.Drawing;
using Renrorio;
using Xunit;

namespace vFactory.Tests
{
    public class RunTests
    {
        static Color pixel(Grid grid, int x, int y)
        {
            // DrawToBitmap paints the whole grid into an off-screen bitmap of the grid's own size,
            // so colour checks work without the window on screen.
            Bitmap bmp = new Bitmap(grid.Width, grid.Height);
            grid.DrawToBitmap(bmp, new Rectangle(0, 0, grid.Width, grid.Height));
            return bmp.GetPixel(x, y);
        }

        [Fact]
        public void RunningReadsTheTagsIntoThePlacedToolsAndShowsThem()
        {
            using (Page page = new Page())
            {
                Tool light = GridTests.place(page, ButtonToolbar.ButtonType.Light, 0, 0);
                Tool number = GridTests.place(page, ButtonToolbar.ButtonType.DisplayNumber, 2, 0);
                Tool meter = GridTests.place(page, ButtonToolbar.ButtonType.MeterGraph, 0, 2);
                Tool progress = GridTests.place(page, ButtonToolbar.ButtonType.Progress, 6, 0);
                Tool graph = GridTests.place(page, ButtonToolbar.ButtonType.LineGraph, 5, 2);
                // These values are set before startRunning, so its first read already brings them
                // into the tools; the light reads 0 here and draws grey at pixel 5,5.
                page.controller.set("Count", "123456");
                page.controller.set("Temp", "21.5");
                page.controller.set("Level", "-7");

                Assert.True(page.form1.startRunning());
                Assert.Equal((byte)0, ((DataLight)light.data).eKeyLight.val);
                Assert.Equal(123456, ((DataDisplayNumber)number.data).eKeyNumber.val);
                Assert.Equal(21.5f, ((DataMeter)meter.data).eKeyMeter.val);
                Assert.Equal((short)-7, ((DataProgress)progress.data).eKeyProgress.val);
                Assert.Equal((short)-7, ((Element)Form1.getToolElements(graph)[0]).val);
                Assert.Equal(Color.FromArgb(77, 77, 77), pixel(page.form1.grid1, 5, 5));

                page.controller.set("Start", "1");
                // One runTick is a read pass, so after Start becomes 1 the light's value and
                // colour change without waiting on a timer.
                page.form1.runTick(1000);
                Assert.Equal((byte)1, ((DataLight)light.data).eKeyLight.val);
                Assert.Equal(Color.FromArgb(0, 128, 0), pixel(page.form1.grid1, 5, 5));

                page.form1.stopRunning();
                Assert.False(page.form1.grid1.bRunning);
                // After stopRunning the light keeps the last colour it drew.
                Assert.Equal(Color.FromArgb(0, 128, 0), pixel(page.form1.grid1, 5, 5));
            }
        }

        [Fact]
        public void ABarGraphDrawsTheBarsOfTheValuesReadInTheirColours()
        {
            using (Page page = new Page())
            {
                Tool bars = GridTests.place(page, ButtonToolbar.ButtonType.BarGraph, 0, 0);
                // eKey2 is given the tag Speed and a value of 50 by hand, without running, so its
                // bar is drawn and the pixel at 40,54 takes that bar's colour.
                Element eSpeed = Ui.field<Element>(bars.data, "eKey2");
                eSpeed.sAddress = "Speed";
                eSpeed.dtAddress = dataTypes._i16;
                eSpeed.val = (short)50;
                Assert.Equal(Color.FromArgb(0, 113, 187), pixel(page.form1.grid1, 40, 54));
            }
        }

        [Fact]
        public void RunNeedsAConnection()
        {
            // A bare Form1 has no connection, so startRunning returns false and bRunning stays
            // false.
            Form1 form1 = new Form1();
            Assert.False(form1.startRunning());
            Assert.False(form1.grid1.bRunning);
        }

        [Fact]
        public void TheAdjustToolsWriteTheirValuesAndTheUpDownStaysWithinItsLimits()
        {
            using (Page page = new Page())
            {
                Tool button = GridTests.place(page, ButtonToolbar.ButtonType.Button, 0, 0);
                Tool radio = GridTests.place(page, ButtonToolbar.ButtonType.Radio, 0, 2);
                Tool upDown = GridTests.place(page, ButtonToolbar.ButtonType.UpDown, 6, 0);
                Tool slider = GridTests.place(page, ButtonToolbar.ButtonType.Slider, 6, 2);
                Assert.Equal(3, radio.height);
                Assert.True(page.form1.startRunning());
                Grid grid = page.form1.grid1;

                grid.runClick(button, 5, 5);
                Assert.Equal("1", page.controller.get("Start"));

                // With the radio three cells high, a click two spacings down picks the third
                // option, which writes its value 7 and makes getChosen return index 2.
                grid.runClick(radio, 5, 2 * Grid.iGridSpacing + 5);
                Assert.Equal("7", page.controller.get("Mode"));
                Assert.Equal(2, DataRadio.getChosen((DataRadio)radio.data));

                string sSteps = "";
                for (int i = 0; i < 3; i++)
                {
                    // Clicks in the fifth cell raise Speed by 4 from 0 to 4, then 8, then 10
                    // because the maximum is 10; a click in the fourth cell lowers it to 6, and a
                    // click at 5,5 leaves it at 6.
                    grid.runClick(upDown, 4 * Grid.iGridSpacing + 5, 5);
                    sSteps += page.controller.get("Speed") + " ";
                }
                grid.runClick(upDown, 3 * Grid.iGridSpacing + 5, 5);
                sSteps += page.controller.get("Speed");
                Assert.Equal("4 8 10 6", sSteps);
                grid.runClick(upDown, 5, 5);
                Assert.Equal("6", page.controller.get("Speed"));

                // With the slider's range of 0 to 50, a click 10 pixels short of four spacings
                // gives 50, and a click at two spacings gives 25, half the range.
                grid.runClick(slider, 4 * Grid.iGridSpacing - 10, 5);
                Assert.Equal("50", page.controller.get("Setpoint"));
                grid.runClick(slider, 2 * Grid.iGridSpacing, 5);
                Assert.Equal("25", page.controller.get("Setpoint"));
            }
        }
    }
}
