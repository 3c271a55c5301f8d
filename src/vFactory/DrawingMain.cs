/*
 * Holds static drawing helpers for the form. They map enum colours to RGB values (optionally in
 * gray), tile the header fade images, measure strings, and draw labels fitted to a width of grid
 * cells. addTextLabel draws gradient-filled text built from an outline path, while addText draws
 * plain Tahoma text using getStringWidth. Both helpers trim characters until the text fits,
 * dropping them from the end for left or center alignment and from the start for right alignment.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace vFactory
{
    public class DrawingMain
    {
        public enum Alignment  {   left = 1,  center, right  }  

        public enum TextElement
        {
            border = 1,
            dark,
            light
        }

        public enum colors
        {
            red = 1,
            orange,
            yellow,
            green,
            blue,
            purple
        }

        public enum textColor
        {
            black = 1,
            blue,
        }

         /// <summary>
         /// Any string other than the three exact lowercase names falls back to left.
         /// </summary>
         public static Alignment stringToAlignment(string sInput)
        {
            switch (sInput)
            {
                case "left":   return Alignment.left;   
                case "center": return Alignment.center; 
                case "right": return Alignment.right; 
            }
            return Alignment.left;
        }

        /// <summary>
        /// A value outside the six named colours leaves the result black.
        /// </summary>
        public static Color getColor(colors input, bool bGrayScale)
        {


            Color colorOut = Color.FromArgb(0,0,0);
            switch (input)
            {
                case colors.red:    colorOut = Color.FromArgb(236,28,36); break;
                case colors.orange: colorOut = Color.FromArgb(247,147,29); break;
                case colors.yellow: colorOut = Color.FromArgb(252,238,33); break;
                case colors.green:  colorOut = Color.FromArgb(13,177,75); break;
                case colors.blue:   colorOut = Color.FromArgb(0,113,187); break;
                case colors.purple: colorOut = Color.FromArgb(144,39,142); break;
            }

            if (bGrayScale)
            {
                // Uses the same luminance weights as the progress bar. For example, red
                // (236,28,36) becomes 70.8+16.52+3.96 = 91, giving gray (91,91,91).
                int iColor = (int)((double)colorOut.R * 0.30 + (double)colorOut.G * 0.59 + (double)colorOut.B * 0.11);
                colorOut = Color.FromArgb(iColor, iColor, iColor);
            }



            return colorOut;
        }



        public static void drawFormUpperFade(Graphics inputGraphics, int iHeight, int iWidth)
        {
            int iWidthCorner = 15;

            int iWidthUpperMiddle = 100;
            int iNumUpperMiddle;

            int x = iWidth;
            // Tiles are 100 pixels wide and there is always one extra. For example, width 250
            // gives 3 tiles covering 0 to 300, so the last tile runs past the edge.
            iNumUpperMiddle = (x / iWidthUpperMiddle) + 1;

            int height = 40;

            
            for (int i = 0; i < iNumUpperMiddle; i++)
                inputGraphics.DrawImage(vFactory.Properties.Resources.upperMiddleSmall, i * iWidthUpperMiddle, 0, iWidthUpperMiddle, height);

         

            // The corners are drawn after the middle tiles so they cover the tiles at both ends.
            inputGraphics.DrawImage(vFactory.Properties.Resources.upperLeftSmall, 0, 0, iWidthCorner, height);
            inputGraphics.DrawImage(vFactory.Properties.Resources.upperRightSmall, iWidth - iWidthCorner, 0, iWidthCorner, height);
        }


        public static int getStringWidth(string text, Font font, Graphics inputGFX)
        {
            // Null or empty text measures 0 and skips the GDI measurement.
            if (text == null  ||  text == "") return 0;

            StringFormat format = new StringFormat();
            RectangleF rect = new RectangleF(0, 0, 1000, 1000);
            CharacterRange[] ranges ={   new CharacterRange(0, text.Length)    };
            Region[] regions = new Region[1];

            format.SetMeasurableCharacterRanges(ranges);
            // The measurement is made inside a fixed 1000 by 1000 layout rectangle starting at the
            // origin.
            regions = inputGFX.MeasureCharacterRanges(text, font, rect, format);
            rect = regions[0].GetBounds(inputGFX);
            format.Dispose();
            regions[0].Dispose();
            // The right edge of the measured bounds, plus one pixel, is returned as the width.
            return ((int)rect.Right + 1);
        }



        /// <summary>
        /// This static font is shared by addText and its width measurements, so changing it changes
        /// both.
        /// </summary>
        public static Font myFont = new Font("Tahoma", 10);

        /// <summary>
        /// inputElement is not read, so dark and light return the same colour. A LightColors value
        /// with no case returns an empty default Color.
        /// </summary>
        public static Color getTextElementColor(Form1.LightColors inputColor, TextElement inputElement)
        {
            Color outputColor = new Color();

            switch (inputColor)
            {
                case Form1.LightColors.green:   return Color.FromArgb(37,148,54);   
                case Form1.LightColors.yellow:  return Color.FromArgb(255,161,0);

                case Form1.LightColors.orange: return Color.FromArgb(255,64,0);

                case Form1.LightColors.red:     return Color.FromArgb(153,1,1);      

                case Form1.LightColors.purple:  return Color.FromArgb(183,16,184);  
                case Form1.LightColors.blue:    return Color.FromArgb(28,38,208);    

                case Form1.LightColors.black:   return Color.Black;   
                case Form1.LightColors.white:   return Color.FromArgb(255,255,255);    

            }
            return outputColor;
        }

        public static void addTextLabel(Graphics inputGraphics, string sText, Alignment align, int xOffset, int yOffset, int iCellsWide, Form1.LightColors inputColor)
        {
            int offset = 1;
            inputGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            inputGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            FontFamily fontFamily = new FontFamily("Arial");
            StringFormat strFormat = new StringFormat();

           
           
            string myString = sText.ToString();
            // The available width in pixels is the number of cells times the grid spacing.
            int width_ = iCellsWide * Grid.iGridSpacing;
            GraphicsPath gPath = new GraphicsPath();
            // The text is drawn as a 20-unit Arial outline path 4 pixels below yOffset, so its
            // bounds can be measured before it is painted.
            gPath.AddString(myString, fontFamily, 0, 20.0f, new Point(xOffset, yOffset + 4), strFormat);
            RectangleF rect = gPath.GetBounds();
            // The measured width gets 2*offset+6 added, which is 8 pixels of padding.
            int width = (int)rect.Width + 2 * offset + 6;

            if (align == Alignment.left || align == Alignment.center)
            {
                // Trailing characters are removed one at a time, rebuilding the path each time,
                // until the padded width is within width_-2.
                while (width > width_ - 2)
                {
                    myString = myString.Remove(myString.Length - 1);
                    gPath.Dispose();
                    gPath = new GraphicsPath();
                    gPath.AddString(myString, fontFamily, 0, 20.0f, new Point(xOffset, yOffset + 4), strFormat);
                    rect = gPath.GetBounds();
                    width = (int)rect.Width + 2 * offset + 6;
                }
            }



            if (align == Alignment.center)
            {
                // recalibrate offset to center
                int xShift = (width_ - width) / 2 - 3;
                gPath.Dispose();
                gPath = new GraphicsPath();
                gPath.AddString(myString, fontFamily, 0, 20.0f, new Point(xOffset + xShift, yOffset + 4), strFormat);
            }
            
            


            if (align == Alignment.right)
            {
                while (width > width_ - 2)
                {
                    // remove the first character
                    myString = myString.Remove(0, 1);
                    gPath.Dispose();
                    gPath = new GraphicsPath();
                    gPath.AddString(myString, fontFamily, 0, 20.0f, new Point(xOffset, yOffset + 4), strFormat);
                    rect = gPath.GetBounds();
                    width = (int)rect.Width + 2 * offset + 6;
                }

                // This right-aligns the text by placing it so its padded width ends at
                // xOffset+width_.
                int locationX = xOffset + width_ - width;

                gPath.Dispose();
                gPath = new GraphicsPath();
                gPath.AddString(myString, fontFamily, 0, 20.0f , new Point(locationX, yOffset + 4), strFormat);


                
                
            }


            // Text trimmed down to nothing is not filled, but the path and other resources are
            // still disposed.
            if (string.Compare(myString, "")!= 0)
            {
                // A vertical gradient runs from the dark to the light colour across the measured
                // bounds.
                LinearGradientBrush brush1 = new LinearGradientBrush(rect, getTextElementColor(inputColor,TextElement.dark), getTextElementColor(inputColor, TextElement.light), LinearGradientMode.Vertical);

                inputGraphics.FillPath(brush1, gPath);
                brush1.Dispose(); 
            }
            gPath.Dispose();
            fontFamily.Dispose();
            strFormat.Dispose();
        }


        public static void addText(Graphics inputGraphics, string sText, Alignment align, int xOffset, int yOffset, int iCellsWide, textColor txColor)
        {
            int width_ = iCellsWide * Grid.iGridSpacing;

            string label = sText.ToString();
            // Widths are measured with the shared Tahoma font through getStringWidth, and each
            // trim step measures again.
            int textWidth = getStringWidth(label, myFont, inputGraphics);
            SolidBrush sBrush = new SolidBrush(Color.Black);
            // Blue text uses (0,142,211), and every other value stays black.
            if (txColor == textColor.blue)
                sBrush.Color = Color.FromArgb(0,142,211);


            if (align == Alignment.left || align == Alignment.center)
            {
                while (textWidth > width_ - 2)
                {
                    label = label.Remove(label.Length - 1);
                    textWidth = getStringWidth(label, myFont, inputGraphics);
                }
            }



            if (align == Alignment.left)
            {
                // Left-aligned text is drawn 1 pixel in and 7 pixels down from the cell origin.
                inputGraphics.DrawString(label, myFont, sBrush, xOffset + 1, yOffset + 7);
            }
            else if (align == Alignment.center)
            {
                // This centres the text in the space left over. For example, width_ 120 and
                // textWidth 50 give a shift of 35.
                int MovingX = (width_ - textWidth) / 2;
                inputGraphics.DrawString(label, myFont, sBrush, xOffset + MovingX, yOffset + 7);
            }
            else if (align == Alignment.right)
            {
                // Right alignment trims from the front here because the trimming loop above runs
                // only for left and center.
                while (textWidth > width_ - 2)
                {
                    // remove the first character
                    label = label.Remove(0, 1);
                    textWidth = getStringWidth(label, myFont, inputGraphics);
                }

                // The text ends 1 pixel before the right edge of the cell span.
                int x = xOffset + width_ - textWidth - 1;
                inputGraphics.DrawString(label, myFont, sBrush, x, yOffset + 7);
            }

            sBrush.Dispose();
        }


       
          
    }
}
