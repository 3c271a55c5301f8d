/*
 * Keeps the slider's tag and its limits, and maps between a pixel position on the track and a
 * value. The track starts half a grid cell in from the left and is one cell shorter than the tool.
 * getValueAt turns a click into a value, and addGraphics does the reverse to place the knob. Both
 * clamp the ratio to 0–1, so clicks and values beyond the ends land on the ends.
 */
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
            // With a spacing of 20 and a width of 6 cells, the track spans 100 pixels starting at
            // 10; iX 60 gives a ratio of 0.5, which with limits 0 and 200 yields 100.
            float fRatio = getRatioWithinTrack((float)(iX - Grid.iGridSpacing / 2) / (inputTool.width * Grid.iGridSpacing - Grid.iGridSpacing));
            return fMin + fRatio * (fMax - fMin);
        }

        private static float getRatioWithinTrack(float fRatio)
        {
            // Positions before or past the track clamp to its ends.
            if (fRatio < 0) return 0;
            if (fRatio > 1) return 1;
            return fRatio;
        }

        public static void addGraphics(Tool inputTool, Graphics inputGraphics, int xOffset, int yOffset)
        {
            DataSlider myData = (DataSlider)inputTool.data;
            int iSpacing = Grid.iGridSpacing;
            // The track is one grid cell shorter than the tool and starts half a cell in, matching
            // getValueAt.
            int iTrack = inputTool.width * iSpacing - iSpacing;
            inputGraphics.FillRectangle(Brushes.Gray, xOffset + iSpacing / 2, yOffset + iSpacing / 2 - 2, iTrack, 4);
            // An unread tag leaves the knob in the middle.
            float fRatio = 0.5f;
            float fValue;
            if (Form1.objectToFloat(myData.eValue.dtAddress, myData.eValue.val, out fValue))
            {
                float fMin = Form1.immediateToFloat(myData.eMin);
                float fMax = Form1.immediateToFloat(myData.eMax);
                fRatio = 0;
                // If max is not above min, the ratio stays 0 and the knob sits at the left end.
                if (fMax > fMin)
                    fRatio = getRatioWithinTrack((fValue - fMin) / (fMax - fMin));
            }
            // The knob's centre is the ratio times the track length; it is drawn 8 pixels wide
            // around that point.
            int iXKnob = xOffset + iSpacing / 2 + (int)(fRatio * iTrack);
            inputGraphics.FillRectangle(Brushes.DimGray, iXKnob - 4, yOffset + 3, 8, iSpacing - 6);
        }
    }
}
