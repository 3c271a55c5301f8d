/*
 * Holds a button tool's settings and draws its design-time look on the grid.
 */
using System.Drawing;
using Renrorio;

namespace vFactory
{
    /// <summary>
    /// Settings of a push button (writes eValue to eButton when clicked while running) or of a
    /// change-job button (offers the jobs of the recipe sRecipe).
    /// </summary>
    public class DataButton
    {
        public enum ButtonType { Button, ChangeJob }

        public ButtonType myButtonType = ButtonType.Button;
        public string sLabel = "";
        public string sRecipe = "";
        public Element eButton = new Element();
        public Element eValue = new Element();

        /// <summary>
        /// Makes a separate object: the strings are copied through ToString and both Elements
        /// through Element.transferDataOnly; input that is not a DataButton makes the cast throw.
        /// </summary>
        public static DataButton transferDataOnly(object input)
        {
            DataButton rVal = new DataButton();
            rVal.myButtonType = ((DataButton)input).myButtonType;
            rVal.sLabel = ((DataButton)input).sLabel.ToString();
            rVal.sRecipe = ((DataButton)input).sRecipe.ToString();
            rVal.eButton = Element.transferDataOnly(((DataButton)input).eButton);
            rVal.eValue = Element.transferDataOnly(((DataButton)input).eValue);
            return rVal;
        }

        public static void addGraphics(Tool inputTool, Graphics inputGraphics, int xOffset, int yOffset)
        {
            // The face is inset 2 pixels on every side of the tool's grid cells; for example, 3
            // cells at a spacing of 20 give a face 56 pixels wide.
            System.Drawing.Drawing2D.GraphicsPath pathButton = Form1.getRoundedRectangle(xOffset + 2, yOffset + 2, 4,
                inputTool.width * Grid.iGridSpacing - 4, inputTool.height * Grid.iGridSpacing - 4);
            inputGraphics.FillPath(new SolidBrush(Color.FromArgb(210, 210, 210)), pathButton);
            inputGraphics.DrawPath(new Pen(Color.FromArgb(150, 150, 150)), pathButton);
            // The label is centred across the tool's width, drawn 3 pixels above the offset.
            DrawingMain.addText(inputGraphics, ((DataButton)inputTool.data).sLabel, DrawingMain.Alignment.center,
                xOffset, yOffset - 3, inputTool.width, DrawingMain.textColor.black);
        }
    }
}
