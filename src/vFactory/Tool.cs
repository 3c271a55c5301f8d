/*
 * Tool is one widget on a screen layout: its button type, position, size, placement flags, image,
 * text, and a data object whose class depends on the type. Static helpers give per-type sizing
 * rules: which dimensions may be resized, and the minimum and maximum width and height. Other
 * helpers build a new tool with default size for a type, and copy a tool by rebuilding its data
 * through the matching Data class. The sizing helpers are switch tables keyed on
 * ButtonToolbar.ButtonType, so a type with no case gets each table's default.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace vFactory
{
    public class Tool
    {
        /// <summary>
        /// Says which dimensions of a tool may be resized, as returned by getToolResizeType; the
        /// values start at 1.
        /// </summary>
        public enum resizeTypes
        {
            none = 1,
            width = 2,
            height = 3,
            both = 4
        };
        public ButtonToolbar.ButtonType type;
        /// <summary>
        /// Position starts at -8 on both axes; setDefaults gives fixed positions only to Home and
        /// Back.
        /// </summary>
        public int x = -8;
        public int y = -8;
        public int width = 1;
        public int height = 1;
        public bool resizing = false; 
        public bool bPlaced = false;
        public bool bDefined = false;
        public bool bSaveRecipeFile = false;
        /// <summary>
        /// Holds a type-specific object such as DataUpDown or DataOnOff, or null. transferDataOnly
        /// passes it to the Data class chosen by type, so it has to match type.
        /// </summary>
        public object data; 

        public Image img;
        public string text;

        /// <summary>
        /// Copies position, size, bPlaced and bDefined, and rebuilds the data object through the
        /// Data class for the type. img refers to the same Image. resizing, bSaveRecipeFile and
        /// text keep their defaults on the copy.
        /// </summary>
        public static Tool transferDataOnly(Tool inputTool)
        {
            Tool retTool = new Tool();
            retTool.x=inputTool.x;
            retTool.y=inputTool.y ;
            retTool.width=inputTool.width;
            retTool.height=inputTool.height;
            retTool.bPlaced=inputTool.bPlaced;
            retTool.bDefined=inputTool.bDefined;

            switch (inputTool.type)
            {
                // AdjustNumber, Other and PageLink copy no data, so the copy's data stays null.
                case ButtonToolbar.ButtonType.AdjustNumber: retTool.type = ButtonToolbar.ButtonType.AdjustNumber;
                    break;
                case ButtonToolbar.ButtonType.BarGraph: retTool.type = ButtonToolbar.ButtonType.BarGraph;
                    retTool.data = DataBarGraph.transferDataOnly(inputTool.data);
                    break;
                case ButtonToolbar.ButtonType.Button: retTool.type = ButtonToolbar.ButtonType.Button;
                    retTool.data = DataButton.transferDataOnly(inputTool.data);
                    break;
                case ButtonToolbar.ButtonType.DisplayNumber: retTool.type = ButtonToolbar.ButtonType.DisplayNumber;
                    retTool.data = DataDisplayNumber.transferDataOnly(inputTool.data);
                    break;                
                case ButtonToolbar.ButtonType.Label: retTool.type = ButtonToolbar.ButtonType.Label;
                    retTool.data = DataLabel.transferDataOnly(inputTool.data);
                    break;
                case ButtonToolbar.ButtonType.Light: retTool.type = ButtonToolbar.ButtonType.Light;
                    retTool.data = DataLight.transferDataOnly(inputTool.data);
                    break;
                case ButtonToolbar.ButtonType.LineGraph: retTool.type = ButtonToolbar.ButtonType.LineGraph;
                    retTool.data = DataLineGraph.transferDataOnly(inputTool.data);
                    break;
                case ButtonToolbar.ButtonType.MeterGraph: retTool.type = ButtonToolbar.ButtonType.MeterGraph;
                    retTool.data = DataMeter.transferDataOnly(inputTool.data);
                    break;
                case ButtonToolbar.ButtonType.OnOFF: retTool.type = ButtonToolbar.ButtonType.OnOFF;
                    retTool.data = DataOnOff.transferDataOnly(inputTool.data);
                    break;
                case ButtonToolbar.ButtonType.Other: retTool.type = ButtonToolbar.ButtonType.Other;
                    break;
                case ButtonToolbar.ButtonType.PageLink: retTool.type = ButtonToolbar.ButtonType.PageLink;
                    break;
                case ButtonToolbar.ButtonType.Progress: retTool.type = ButtonToolbar.ButtonType.Progress;
                    retTool.data = DataProgress.transferDataOnly(inputTool.data);
                    break;
                case ButtonToolbar.ButtonType.Radio: retTool.type = ButtonToolbar.ButtonType.Radio;
                    retTool.data = DataRadio.transferDataOnly(inputTool.data);
                    break;
                case ButtonToolbar.ButtonType.Slider: retTool.data = DataSlider.transferDataOnly(inputTool.data);
                    retTool.type = ButtonToolbar.ButtonType.Slider;    
                    break;
                case ButtonToolbar.ButtonType.UpDown: retTool.type = ButtonToolbar.ButtonType.UpDown;
                    retTool.data = DataUpDown.transferDataOnly(inputTool.data);
                    break;
            }
            retTool.img = inputTool.img;
            return retTool;
        }

        /// <summary>
        /// The three graph types resize in both directions, and the single-row widgets listed here
        /// resize in width only. Every other type, including Light, OnOFF, Home and Back, returns
        /// none.
        /// </summary>
        public static Tool.resizeTypes getToolResizeType(ButtonToolbar.ButtonType inputButtonType)
        {
            switch (inputButtonType)
            { case ButtonToolbar.ButtonType.LineGraph:
                      return Tool.resizeTypes.both;
                case ButtonToolbar.ButtonType.BarGraph:
                      return Tool.resizeTypes.both;
                case ButtonToolbar.ButtonType.MeterGraph:
                    return Tool.resizeTypes.both;
                case ButtonToolbar.ButtonType.DisplayNumber:
                    return Tool.resizeTypes.width;
                case ButtonToolbar.ButtonType.Progress:
                    return Tool.resizeTypes.width;               
                case ButtonToolbar.ButtonType.Label:
                    return Tool.resizeTypes.width;
                case ButtonToolbar.ButtonType.AdjustNumber:
                    return Tool.resizeTypes.width;
                case ButtonToolbar.ButtonType.UpDown:
                    return Tool.resizeTypes.width;
                case ButtonToolbar.ButtonType.Button:
                    return Tool.resizeTypes.width;
                case ButtonToolbar.ButtonType.PageLink:
                    return Tool.resizeTypes.width;
                case ButtonToolbar.ButtonType.Slider:
                    return Tool.resizeTypes.width;
                case ButtonToolbar.ButtonType.Radio:
                    return Tool.resizeTypes.width;
                default:
                    return Tool.resizeTypes.none;
            }

        }
        /// <summary>
        /// Maximum width is 20 for graph types, 30 for the width-resizable types, and 1 for
        /// everything else.
        /// </summary>
        public static int getWidthMax(ButtonToolbar.ButtonType inputButtonType)
        {
            switch (inputButtonType)
            { case ButtonToolbar.ButtonType.LineGraph: return 20;
                case ButtonToolbar.ButtonType.BarGraph: return 20;
                case ButtonToolbar.ButtonType.MeterGraph: return 20;                
                case ButtonToolbar.ButtonType.DisplayNumber: return 30;
                case ButtonToolbar.ButtonType.Progress: return 30;                
                case ButtonToolbar.ButtonType.Label: return 30;
                case ButtonToolbar.ButtonType.AdjustNumber: return 30;
                case ButtonToolbar.ButtonType.UpDown: return 30;
                case ButtonToolbar.ButtonType.Button: return 30;
                case ButtonToolbar.ButtonType.PageLink: return 30;
                case ButtonToolbar.ButtonType.Slider: return 30;
                case ButtonToolbar.ButtonType.Radio: return 30;           
                default: return 1;
            }

        }
        /// <summary>
        /// Minimum width is 4 for graphs, 3 for UpDown, 2 for AdjustNumber and Slider, and 1
        /// otherwise, so for example a Slider may be 2 to 30 wide.
        /// </summary>
        public static int getWidthMin(ButtonToolbar.ButtonType inputButtonType)
        {
            switch (inputButtonType)
            {
                case ButtonToolbar.ButtonType.LineGraph: return 4;
                case ButtonToolbar.ButtonType.BarGraph: return 4;
                case ButtonToolbar.ButtonType.MeterGraph: return 4;   
                case ButtonToolbar.ButtonType.UpDown: return 3;
                case ButtonToolbar.ButtonType.AdjustNumber: return 2;
                case ButtonToolbar.ButtonType.Slider: return 2;
                default: return 1;
            }

        }
        /// <summary>
        /// Only the graph types have a height range, 4 to 20 together with getHeightMin; for every
        /// other type both limits are 1.
        /// </summary>
        public static int getHeightMax(ButtonToolbar.ButtonType inputButtonType)
        {
            switch (inputButtonType)
            {
                case ButtonToolbar.ButtonType.LineGraph: return 20;
                case ButtonToolbar.ButtonType.BarGraph: return 20;
                case ButtonToolbar.ButtonType.MeterGraph: return 20;               
                default: return 1;
            }

        }
        public static int getHeightMin(ButtonToolbar.ButtonType inputButtonType)
        {
            switch (inputButtonType)
            {
                case ButtonToolbar.ButtonType.LineGraph: return 4;
                case ButtonToolbar.ButtonType.BarGraph: return 4;
                case ButtonToolbar.ButtonType.MeterGraph: return 4;
                default: return 1;
            }

        }
        /// <summary>
        /// Returns a new tool of the given type with its starting size. UpDown and OnOFF also get a
        /// fresh data object, while the other types start with data null. Home and Back get fixed
        /// positions, 15,18 and 13,18, plus images from the project resources. A type without a
        /// case, such as Other, stays 1 by 1 at -8,-8.
        /// </summary>
        public static Tool setDefaults(ButtonToolbar.ButtonType inputButtonType)
        {
            Tool retTool = new Tool();
            retTool.type = inputButtonType;
            switch (inputButtonType ) 
            {
                // Graphs start at 4 by 4, the smallest size getWidthMin and getHeightMin allow
                // them.
                case ButtonToolbar.ButtonType.MeterGraph: retTool.width = 4;
                    retTool.height = 4;
                    break;
                case ButtonToolbar.ButtonType.LineGraph: retTool.width = 4;
                    retTool.height = 4;
                    break;
                case ButtonToolbar.ButtonType.BarGraph: retTool.width = 4;
                    retTool.height = 4;                    
                    break;
                case ButtonToolbar.ButtonType.Light: retTool.width = 1;
                    retTool.height = 1;
                    break;
                case ButtonToolbar.ButtonType.DisplayNumber: retTool.width = 4;
                    retTool.height = 1;
                    break;
                case ButtonToolbar.ButtonType.Progress: retTool.width = 4;
                    retTool.height = 1;
                    break;
                case ButtonToolbar.ButtonType.Label: retTool.width = 4;
                    retTool.height = 1;
                    break;
                case ButtonToolbar.ButtonType.AdjustNumber: retTool.width = 5;
                    retTool.height = 1;
                    break;
                case ButtonToolbar.ButtonType.UpDown:
                    retTool.width = 5;
                    retTool.height = 1;
                    retTool.data = new DataUpDown();
                    break;
                case ButtonToolbar.ButtonType.Slider:
                    retTool.width = 4;
                    retTool.height = 1;
                    break;
                case ButtonToolbar.ButtonType.Radio:
                    retTool.width = 5;
                    retTool.height = 2;
                    break;
                case ButtonToolbar.ButtonType.OnOFF:
                    retTool.width = 3;
                    retTool.height = 1;
                    retTool.data = new DataOnOff();
                    break;
                case ButtonToolbar.ButtonType.Button:
                    retTool.width = 4;
                    retTool.height = 1;
                    break;
                case ButtonToolbar.ButtonType.PageLink:
                    retTool.width = 4;
                    retTool.height = 1;
                    break;
                case ButtonToolbar.ButtonType.Home:
                    retTool.width = 2;
                    retTool.height = 2;
                    retTool.x = 15;
                    retTool.y = 18;
                    retTool.img = Properties.Resources.Home;
                    break;
                case ButtonToolbar.ButtonType.Back:
                    retTool.width = 2;
                    retTool.height = 2;
                    retTool.x = 13;
                    retTool.y = 18;
                    retTool.img = Properties.Resources.Back;
                    break;
            }
           
            return retTool;
        }
    }
}
