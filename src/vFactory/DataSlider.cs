using System.Drawing;
using Renrorio;

namespace vFactory
{
    /// <summary>
    /// Settings of a slider: while running a click along its track sets the tag eValue between
    /// eMin and eMax.
    /// </summary>
    public class DataSlider
    {
        public Element eValue = new Element();
        public Element eMin = new Element();
        public Element eMax = new Element();

        public static DataSlider transferDataOnly(object input)
        {
            DataSlider rVal = new DataSlider();
            rVal.eValue = Element.transferDataOnly(((DataSlider)input).eValue);
            rVal.eMin = Element.transferDataOnly(((DataSlider)input).eMin);
            rVal.eMax = Element.transferDataOnly(((DataSlider)input).eMax);
            return rVal;
        }

        /// <summary>
        /// The value at iX pixels from the tool's left edge: eMin at the left end of the track,
        /// eMax at the right end.
        /// </summary>
        public static float getValueAt(Tool inputTool, int iX)
        {
            DataSlider myData = (DataSlider)inputTool.data;
            float fMin = Form1.immediateToFloat(myData.eMin);
            float fMax = Form1.immediateToFloat(myData.eMax);
            float fRatio = (float)(iX - Grid.iGridSpacing / 2) / (inputTool.width * Grid.iGridSpacing - Grid.iGridSpacing);
            if (fRatio < 0) fRatio = 0;
            if (fRatio > 1) fRatio = 1;
            return fMin + fRatio * (fMax - fMin);
        }

        public static void addGraphics(Tool inputTool, Graphics inputGraphics, int xOffset, int yOffset)
        {
            DataSlider myData = (DataSlider)inputTool.data;
            int s = Grid.iGridSpacing;
            int iTrack = inputTool.width * s - s;
            inputGraphics.FillRectangle(Brushes.Gray, xOffset + s / 2, yOffset + s / 2 - 2, iTrack, 4);
            float fRatio = 0.5f;
            float fValue;
            if (Form1.objectToFloat(myData.eValue.dtAddress, myData.eValue.val, out fValue))
            {
                float fMin = Form1.immediateToFloat(myData.eMin);
                float fMax = Form1.immediateToFloat(myData.eMax);
                fRatio = fMax > fMin ? (fValue - fMin) / (fMax - fMin) : 0;
                if (fRatio < 0) fRatio = 0;
                if (fRatio > 1) fRatio = 1;
            }
            int xKnob = xOffset + s / 2 + (int)(fRatio * iTrack);
            inputGraphics.FillRectangle(Brushes.DimGray, xKnob - 4, yOffset + 3, 8, s - 6);
        }
    }
}
