/*
 * Draws the placeholder look of an adjustable-number tool on the grid and builds a copy of its
 * key, min and max elements by passing each through Element.transferDataOnly.
 */
using Renrorio;
using System.Drawing;
using System.Drawing.Drawing2D;
using vFactory.Properties;


namespace vFactory
{
    class DataAdjustNumber
    {
        public static void addGraphics(Tool inputTool, System.Drawing.Graphics inputGraphics,
            int xOffset, int yOffset)
        {
            SolidBrush sbBack = new SolidBrush(Color.FromArgb(235, 235, 235));
            // The 2-pixel inset on each side is why width and height lose 4; with a spacing of 20
            // and a width of 3 cells, the fill is 56 pixels wide.
            inputGraphics.FillRectangle(sbBack,
                xOffset + 2,
                yOffset + 2,
                inputTool.width * Grid.iGridSpacing - 4,
                inputTool.height * Grid.iGridSpacing - 4);
            sbBack.Dispose();

            // The button image sits in the last grid column.
            inputGraphics.DrawImage(Resources.PlacedButtonRight, xOffset + (inputTool.width-1) * Grid.iGridSpacing, yOffset);

            // The sample text is right-aligned over the other width-1 columns, so it stays clear
            // of the button.
            DrawingMain.addText(
                inputGraphics,
                "2,147,483,647",
                DrawingMain.Alignment.right,
                xOffset,
                yOffset,
                inputTool.width - 1,
                DrawingMain.textColor.blue);
        }

        /// <summary>
        /// The input must be a DataAdjustNumber, or the cast throws InvalidCastException.
        /// </summary>
        public static DataAdjustNumber transferDataOnly(object input)
        {
            DataAdjustNumber copy = new DataAdjustNumber();
            copy.eKey = Element.transferDataOnly(((DataAdjustNumber)input).eKey);
            copy.eMin = Element.transferDataOnly(((DataAdjustNumber)input).eMin);
            copy.eMax = Element.transferDataOnly(((DataAdjustNumber)input).eMax);
            return copy;
        }
        public Element eKey = new Element();
        public Element eMin = new Element();
        public Element eMax = new Element();
    }
}
