using System.Drawing;
using System.Drawing.Design;

namespace vFactory
{
    /// <summary>
    /// Settings of one indicator light: its on colour and the logic element that switches it.
    /// </summary>
    public class DataLight
    {
        //this is the ladder logic element that controls whether the light is on or off
        public Renrorio.Element eKeyLight = new Renrorio.Element();

        // standard output, cleaned up for data transfer
        public static DataLight transferDataOnly(object input)
        {
            DataLight d = new DataLight();



            // The element is copied through its own transferDataOnly so the copy holds only its
            // transferable data.
            d.eKeyLight = Renrorio.Element.transferDataOnly(((DataLight)input).eKeyLight);


            // Only the six listed colours are copied; any other value leaves the copy at its
            // default of green.
            switch (((DataLight)input).onColor)
            {
                case Form1.LightColors.red:
                    d.onColor = Form1.LightColors.red;
                    break;
                case Form1.LightColors.orange:
                    d.onColor = Form1.LightColors.orange;
                    break;
                case Form1.LightColors.yellow:
                    d.onColor = Form1.LightColors.yellow;
                    break;
                case Form1.LightColors.green:
                    d.onColor = Form1.LightColors.green;
                    break;
                case Form1.LightColors.blue:
                    d.onColor = Form1.LightColors.blue;
                    break;
                case Form1.LightColors.purple:
                    d.onColor = Form1.LightColors.purple;
                    break;
            }

            return d;
        }

        /// <summary>
        /// this static function displays the light graphic for in modal view and also in "running modal" which will indicate
        /// the status of the light in real time while the program is running
        /// </summary>
        /// <param name="inputTool"></param>
        /// <param name="inputGraphics"></param>
        /// <param name="xOffset"></param>
        /// <param name="yOffset"></param>
        /// <param name="bIsRunning"></param>
        public static void addGraphics(Tool inputTool, Graphics inputGraphics, int xOffset, int yOffset, bool bIsRunning)
        {
            //first up draw the default bitmap
            Image LightImg = vFactory.Properties.Resources.LightGreen;

            // Starts at 1 so that outside running mode the light always shows its chosen colour.
            byte b = 1;
            if (bIsRunning == true)
            {
                try
                {
                    // While running, the element's value decides on or off; a missing element, a
                    // non-DataLight data object or a failed cast leaves b at 1, so the light is
                    // drawn lit rather than crashing the paint.
                    b = (byte)((DataLight)inputTool.data).eKeyLight.val;
                }
                catch { }
            }


            // With no data object the default green bitmap is drawn, whatever the running state.
            if (inputTool.data != null)
            {
                if (b == 1)
                {
                    switch (((DataLight)inputTool.data).onColor)
                    {
                        case Form1.LightColors.red:
                            LightImg = vFactory.Properties.Resources.LightRed;
                            break;
                        case Form1.LightColors.orange:
                            LightImg = vFactory.Properties.Resources.LightOrange;
                            break;
                        case Form1.LightColors.yellow:
                            LightImg = vFactory.Properties.Resources.LightYellow;
                            break;
                        case Form1.LightColors.green:
                            LightImg = vFactory.Properties.Resources.LightGreen;
                            break;
                        case Form1.LightColors.blue:
                            LightImg = vFactory.Properties.Resources.LightBlue;
                            break;
                        case Form1.LightColors.purple:
                            LightImg = vFactory.Properties.Resources.LightPurple;
                            break;
                        // An unlisted colour keeps the green bitmap set at the start.
                        default:
                            break;
                    }
                }
                else
                {
                    // Any value other than 1 counts as off, e.g. 0 or 2 both show the dark bitmap.
                    LightImg = vFactory.Properties.Resources.LightOff;
                }
            }
            inputGraphics.DrawImage(LightImg, xOffset, yOffset);
        }


        /// <summary>
        /// this is the last selected color for the tool - examples: "red", "green", "blue" etc
        /// </summary>
        public Form1.LightColors onColor = Form1.LightColors.green;
    }
}
