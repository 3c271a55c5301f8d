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
            Form1.objectToFloat(inputData.eKey.dtAddress, inputData.eKey.val, out fValue);
            float fInc = Form1.immediateToFloat(inputData.eInc);
            fValue = bUp ? fValue + fInc : fValue - fInc;
            float fMin = Form1.immediateToFloat(inputData.eMin);
            float fMax = Form1.immediateToFloat(inputData.eMax);
            if (fValue > fMax) fValue = fMax;
            if (fValue < fMin) fValue = fMin;
            return fValue;
        }

        public static void addGraphics(Tool inputTool, Graphics inputGraphics, int xOffset, int yOffset)
        {
            DataUpDown myData = (DataUpDown)inputTool.data;
            int s = Grid.iGridSpacing;
            inputGraphics.FillRectangle(new SolidBrush(Color.FromArgb(235, 235, 235)), xOffset + 2, yOffset + 2, inputTool.width * s - 4, s - 4);
            float fValue;
            string sText = Form1.objectToFloat(myData.eKey.dtAddress, myData.eKey.val, out fValue) ? myData.eKey.val.ToString() : "0";
            DrawingMain.addText(inputGraphics, sText, DrawingMain.Alignment.right, xOffset, yOffset - 3, inputTool.width - 2, DrawingMain.textColor.blue);
            int xDown = xOffset + (inputTool.width - 2) * s;
            int xUp = xOffset + (inputTool.width - 1) * s;
            inputGraphics.FillPolygon(Brushes.DimGray, new Point[] { new Point(xDown + 4, yOffset + 6), new Point(xDown + s - 4, yOffset + 6), new Point(xDown + s / 2, yOffset + s - 5) });
            inputGraphics.FillPolygon(Brushes.DimGray, new Point[] { new Point(xUp + 4, yOffset + s - 6), new Point(xUp + s - 4, yOffset + s - 6), new Point(xUp + s / 2, yOffset + 5) });
        }
    }
}
