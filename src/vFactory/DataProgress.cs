/*
 * Draws a progress-bar widget for a Tool. The first addGraphics reads the minimum, maximum and
 * current value from the tool's DataProgress elements and turns them into a percentage. It then
 * passes that percentage and the tool's pixel size to the second addGraphics, which does the
 * painting.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Renrorio;

namespace vFactory
{
    public class DataProgress
    {


        /// <summary>
        /// The tool's data must be a DataProgress, or the cast throws and the default percentage is
        /// used.
        /// </summary>
        public static void addGraphics(Tool inputTool,Graphics inputGraphics, int xOffset, int yOffset, bool bGrayScale)
        {
            
            // This is the fallback fill of 70 percent, used whenever anything in the try block
            // throws.
            int iProgress = 70;
            try
            {
                float fStart = Form1.immediateToFloat(((DataProgress)inputTool.data).eMin);
                float fStop = Form1.immediateToFloat(((DataProgress)inputTool.data).eMax);
                float fCurrent = -1; 
                Form1.objectToFloat(((DataProgress)inputTool.data).eKeyProgress.dtAddress, ((DataProgress)inputTool.data).eKeyProgress.val, out fCurrent);

                // This maps the current value onto the range as a percentage. For example, with
                // min 0, max 200 and current 50 it gives (50-0)/(200-0)*100 = 25.
                float fPercentDone = ((fCurrent - fStart) / (fStop - fStart)) * 100;
                // Only the upper end is clamped here, so values above the maximum draw as a full
                // bar.
                if (fPercentDone > 100) fPercentDone = 100;
                iProgress = (int)fPercentDone;
            }
            catch { }

            // Tool width and height are in grid cells, so they are multiplied by Grid.iGridSpacing
            // to get pixels.
            addGraphics(inputGraphics, xOffset, yOffset, iProgress, inputTool.width * Grid.iGridSpacing, inputTool.height * Grid.iGridSpacing, Color.White, bGrayScale);
        }


        /// <summary>
        /// Builds a new DataProgress whose three elements come from Element.transferDataOnly
        /// applied to the input's elements.
        /// </summary>
        public static DataProgress transferDataOnly(object input)
        {
            DataProgress rVal = new DataProgress();
            rVal.eKeyProgress = Element.transferDataOnly(((DataProgress)input).eKeyProgress);
            rVal.eMin = Element.transferDataOnly(((DataProgress)input).eMin);
            rVal.eMax = Element.transferDataOnly(((DataProgress)input).eMax);
            return rVal;
        }



        public Element eKeyProgress = new Element();
        public Element eMin = new Element();
        public Element eMax = new Element();


        
        /// <summary>
        /// Paints in order: a white rounded body inset 3 pixels, a green fill bar inset 4 pixels,
        /// then the outline. Every GDI object created here is disposed at the end.
        /// </summary>
        public static void addGraphics(Graphics inputGraphics, int xOffset, int yOffset, int iPercentDone, int iWidth, int iHeight, Color backColor, bool bGrayScale)
        {
            SolidBrush allWhite = new SolidBrush(Color.FromArgb(235 ,235,235));

            GraphicsPath pathA = Form1.getRoundedRectangle(xOffset + 3, yOffset + 3, iHeight / 5, iWidth - 6, iHeight - 6);
         
            inputGraphics.FillPath(Brushes.White, pathA);

            Color colorGradientWidget = Color.FromArgb(138, 245, 0);
            if (bGrayScale)
            {
                // Luminance weights 0.30, 0.59 and 0.11 turn (138,245,0) into 41.4+144.55+0 = 185,
                // giving gray (185,185,185).
                int iColor = (int)((double)colorGradientWidget.R * 0.30 + (double)colorGradientWidget.G * 0.59 + (double)colorGradientWidget.B * 0.11);
                colorGradientWidget = Color.FromArgb(iColor, iColor, iColor);
            }
            
            SolidBrush sbWidget = new SolidBrush(colorGradientWidget);
            // Integer math sets the fill width. For example, iWidth 100 at 25 percent gives
            // (100-8)*25/100 = 23 pixels.
            inputGraphics.FillRectangle(sbWidget, xOffset + 4, yOffset + 4, (iWidth - 8) * iPercentDone / 100, iHeight - 8);

            Pen penBack = new Pen(backColor, 3);
            Pen penFrame = new Pen(Color.FromArgb(190 ,190, 190), 2);
            // The 3-pixel pen in the background colour is drawn first, and the 2-pixel gray frame
            // is drawn on top of it.
            inputGraphics.DrawPath(penBack, pathA);
            inputGraphics.DrawPath(penFrame, pathA);

            allWhite.Dispose();
            pathA.Dispose();
            sbWidget.Dispose();
            penBack.Dispose();
            penFrame.Dispose();
        }


    }
}
