/*
 * Keeps a radio group's settings as two parallel lists, where label i goes with value i, and draws
 * the group one grid row per label. getChosen compares the tag's current value with each choice's
 * immediate value, and addGraphics marks the match with a dot. Until the tag has been read, no
 * choice is marked.
 */
using System.Collections;
using System.Drawing;
using Renrorio;

namespace vFactory
{
    /// <summary>
    /// Settings of a radio group: the tag eRadio and one label and value a choice, one row each.
    /// </summary>
    public class DataRadio
    {
        public Element eRadio = new Element();
        public ArrayList alLabels = new ArrayList();
        public ArrayList alValues = new ArrayList();

        /// <summary>
        /// Labels are copied as strings and values as Elements through Element.transferDataOnly,
        /// keeping their order and so their pairing.
        /// </summary>
        public static DataRadio transferDataOnly(object input)
        {
            DataRadio rVal = new DataRadio();
            rVal.eRadio = Element.transferDataOnly(((DataRadio)input).eRadio);
            for (int i = 0; i < ((DataRadio)input).alLabels.Count; i++)
                rVal.alLabels.Add(((DataRadio)input).alLabels[i].ToString());
            for (int i = 0; i < ((DataRadio)input).alValues.Count; i++)
                rVal.alValues.Add(Element.transferDataOnly((Element)((DataRadio)input).alValues[i]));
            return rVal;
        }

        /// <summary>
        /// The choice whose value the tag holds, or -1 when none does or the tag is not read.
        /// </summary>
        public static int getChosen(DataRadio inputData)
        {
            float fValue;
            // A tag value not boxed as the tag's type (for example, not yet read) gives -1, so no
            // dot is drawn.
            if (!Form1.objectToFloat(inputData.eRadio.dtAddress, inputData.eRadio.val, out fValue))
                return -1;
            // The first matching value wins when values repeat; equality is exact, and a value
            // with no readable number counts as 0.
            for (int i = 0; i < inputData.alValues.Count; i++)
            {
                if (Form1.immediateToFloat((Element)inputData.alValues[i]) == fValue)
                    return i;
            }
            return -1;
        }

        public static void addGraphics(Tool inputTool, Graphics inputGraphics, int xOffset, int yOffset)
        {
            DataRadio myData = (DataRadio)inputTool.data;
            int iChosen = getChosen(myData);
            inputGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            for (int i = 0; i < myData.alLabels.Count; i++)
            {
                // Choice i sits i grid rows below the top.
                int iY = yOffset + i * Grid.iGridSpacing;
                // A 12-pixel circle 4 pixels in; the 6-pixel dot at 7 pixels is centred in it.
                inputGraphics.FillEllipse(Brushes.White, xOffset + 4, iY + 4, 12, 12);
                inputGraphics.DrawEllipse(Pens.Gray, xOffset + 4, iY + 4, 12, 12);
                if (i == iChosen)
                    inputGraphics.FillEllipse(Brushes.Black, xOffset + 7, iY + 7, 6, 6);
                // The label starts one grid cell to the right, clear of the circle.
                DrawingMain.addText(inputGraphics, (string)myData.alLabels[i], DrawingMain.Alignment.left,
                    xOffset + Grid.iGridSpacing, iY - 3, inputTool.width - 1, DrawingMain.textColor.black);
            }
        }
    }
}
