/*
 * Keeps the up/down tool's tag, limits and increment, where the limits and increment are numbers
 * typed as immediates. getStep computes the value that one arrow press would write, and
 * addGraphics draws the current value followed by the two arrow cells at the right end of the
 * tool. Values are handled as floats here; turning the result back into the tag's type is left to
 * the caller.
 */
using System.Drawing;
using Renrorio;

namespace vFactory
{
    /// <summary>
    /// Settings of an up/down tool: while running its arrows add or take eInc from the tag eKey,
    /// within eMin and eMax.
    /// </summary>
    public class DataUpDown
    {
        public Element eKey = new Element();
        public Element eMin = new Element();
        public Element eMax = new Element();
        public Element eInc = new Element();

        public static DataUpDown transferDataOnly(object input)
        {
            DataUpDown rVal = new DataUpDown();
            rVal.eKey = Element.transferDataOnly(((DataUpDown)input).eKey);
            rVal.eMin = Element.transferDataOnly(((DataUpDown)input).eMin);
            rVal.eMax = Element.transferDataOnly(((DataUpDown)input).eMax);
            rVal.eInc = Element.transferDataOnly(((DataUpDown)input).eInc);
            return rVal;
        }

        /// <summary>
        /// The tag's value one increment up or down, held within min and max.
        /// </summary>
        public static float getStep(DataUpDown inputData, bool bUp)
        {
            float fValue;
            // If the tag is unread, objectToFloat leaves -1, so the step starts from -1: with an
            // increment of 1, up gives 0, which the limits may then raise.
            Form1.objectToFloat(inputData.eKey.dtAddress, inputData.eKey.val, out fValue);
            float fInc = Form1.immediateToFloat(inputData.eInc);
            if (bUp)
                fValue += fInc;
            else
                fValue -= fInc;
            float fMin = Form1.immediateToFloat(inputData.eMin);
            float fMax = Form1.immediateToFloat(inputData.eMax);
            // The max clamp runs before the min clamp, so when min is above max the result is min;
            // for example, value 9, increment 2 and max 10 give 10.
            if (fValue > fMax) fValue = fMax;
            if (fValue < fMin) fValue = fMin;
            return fValue;
        }

        public static void addGraphics(Tool inputTool, Graphics inputGraphics, int xOffset, int yOffset)
        {
            DataUpDown myData = (DataUpDown)inputTool.data;
            int iSpacing = Grid.iGridSpacing;
            // A light grey strip, one cell high, inset 2 pixels.
            inputGraphics.FillRectangle(new SolidBrush(Color.FromArgb(235, 235, 235)), xOffset + 2, yOffset + 2, inputTool.width * iSpacing - 4, iSpacing - 4);
            float fValue;
            string sText = "0";
            // "0" is shown until the tag holds a value of its own type.
            if (Form1.objectToFloat(myData.eKey.dtAddress, myData.eKey.val, out fValue))
                sText = myData.eKey.val.ToString();
            // The value is right-aligned within the width minus the two arrow cells.
            DrawingMain.addText(inputGraphics, sText, DrawingMain.Alignment.right, xOffset, yOffset - 3, inputTool.width - 2, DrawingMain.textColor.blue);
            // The down arrow takes the second-to-last cell and the up arrow the last one.
            int iXDown = xOffset + (inputTool.width - 2) * iSpacing;
            int iXUp = xOffset + (inputTool.width - 1) * iSpacing;
            // A triangle pointing down, inset 4 pixels at the sides.
            inputGraphics.FillPolygon(Brushes.DimGray, new Point[] { new Point(iXDown + 4, yOffset + 6), new Point(iXDown + iSpacing - 4, yOffset + 6), new Point(iXDown + iSpacing / 2, yOffset + iSpacing - 5) });
            // A triangle pointing up, the mirror of the down arrow.
            inputGraphics.FillPolygon(Brushes.DimGray, new Point[] { new Point(iXUp + 4, yOffset + iSpacing - 6), new Point(iXUp + iSpacing - 4, yOffset + iSpacing - 6), new Point(iXUp + iSpacing / 2, yOffset + 5) });
        }
    }
}
