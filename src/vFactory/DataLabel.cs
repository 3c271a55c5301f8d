/*
 * DataLabel holds the settings of a label tool: alignment, fixed text, a recipe name, a kind and a
 * color. transferDataOnly builds a new DataLabel from another one's field values. addGraphics
 * draws a tool's label through DrawingMain.addTextLabel. It draws either the fixed text or, for a
 * ChangeJob label, the job of the recipe whose name matches sRecipe in the parent form's recipe
 * list.
 */
using System;
using System.Drawing;
using System.Management;
using System.Xml.Serialization;

namespace vFactory
{
    public class DataLabel
    {

        public DrawingMain.Alignment align = DrawingMain.Alignment.left;
        public String sText = "";
        public String sRecipe = "";
        public LabelType myLableType = LabelType.Label;
        public Form1.LightColors myColor;
        public enum LabelType { Label = 1, ChangeJob = 2 };



        /// <summary>
        /// A public parameterless constructor lets serializers such as XmlSerializer create
        /// instances.
        /// </summary>
        public DataLabel()
        {

        }

        /// <summary>
        /// Input must be a DataLabel, or the cast throws InvalidCastException.
        /// </summary>
        public static DataLabel transferDataOnly(Object input)
        {
            DataLabel myLable = new DataLabel();
            myLable.sText = ((DataLabel)input).sText.ToString();
            myLable.sRecipe = ((DataLabel)input).sRecipe.ToString();
            // Any kind other than Label becomes ChangeJob in the new label.
            if (((DataLabel)input).myLableType == LabelType.Label)
            {
                myLable.myLableType = LabelType.Label;
            }
            else
            {
                myLable.myLableType = LabelType.ChangeJob;
            }
            // Only these three alignments are copied; any other value leaves the new label at its
            // default of left.
            switch (((DataLabel)input).align)
            {
                case (DrawingMain.Alignment.left):
                    myLable.align = DrawingMain.Alignment.left;
                    break;
                case (DrawingMain.Alignment.center):
                    myLable.align = DrawingMain.Alignment.center;
                    break;
                case (DrawingMain.Alignment.right):
                    myLable.align = DrawingMain.Alignment.right;
                    break;
            }
            myLable.myColor = ((DataLabel)input).myColor;
            return myLable;
        }

        public static void addGraphics(Grid inputGrid, Tool inputTool, System.Drawing.Graphics inputGraphics, int xOffset, int yOffset)
        {

            // A tool with no data draws nothing.
            if (inputTool.data != null)
            {
                DataLabel myLabel = (DataLabel)inputTool.data;
                if (myLabel.myLableType == LabelType.Label)
                {
                    DrawingMain.addTextLabel(inputGraphics, ((DataLabel)inputTool.data).sText.ToString(), myLabel.align,
                        xOffset, yOffset, inputTool.width, myLabel.myColor);
                }
                // A plain if rather than else, so each kind is checked on its own.
                if (myLabel.myLableType == LabelType.ChangeJob)
                {

                    // Linear search by recipe name; the break at the first match means only one
                    // label is drawn, and no match draws nothing.
                    for (int j = 0; j < inputGrid.parentForm1.alRecipeData.Count; j++)
                    {
                        RecipeData recipeData = (RecipeData)inputGrid.parentForm1.alRecipeData[j];
                        if (String.Compare(recipeData.sName, myLabel.sRecipe) == 0)
                        {
                            // An empty job name is shown as a placeholder instead of blank text.
                            if (String.Compare(recipeData.sJob, "") == 0)
                            {
                                DrawingMain.addTextLabel(inputGraphics, "no job selected", myLabel.align,
                                    xOffset, yOffset, inputTool.width, myLabel.myColor);
                            }
                            else
                            {
                                DrawingMain.addTextLabel(inputGraphics, recipeData.sJob, myLabel.align,
                                    xOffset, yOffset, inputTool.width, myLabel.myColor);

                            }
                            break;
                        }
                    }
                }
            }
        }

    }
}
