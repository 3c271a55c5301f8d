/*
 * Draws a grid tool as a number display, and copies its settings. addGraphics casts the tool's
 * data to DataDisplayNumber, clears the cell and then writes text. With no address on the element,
 * the text is fixed sample text. Otherwise it is the element's current value, formatted by its
 * data type. For 32-bit integers in timer mode, the value becomes a clock string. transferDataOnly
 * builds a new DataDisplayNumber from another one's settings and element data.
 */
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace vFactory
{
	public class DataDisplayNumber
	{
        public DrawingMain.Alignment align = DrawingMain.Alignment.left;
        /// <summary>
        /// Element read by addGraphics: sAddress picks sample or live mode, dtAddress picks the
        /// cast, and val is the value shown.
        /// </summary>
        public Renrorio.Element eKeyNumber = new Renrorio.Element();
        /// <summary>
        /// Only matters when bDisplayAsTimer is true; it adds the seconds part.
        /// </summary>
        public bool bShowSeconds = true;
        /// <summary>
        /// Timer formatting of live values happens only for the _i32 data type; for other types
        /// this flag only changes the sample text.
        /// </summary>
        public bool bDisplayAsTimer = false;

        /// <summary>
        /// Throws InvalidCastException if input is not a DataDisplayNumber; the element is copied
        /// through Element.transferDataOnly.
        /// </summary>
        public static DataDisplayNumber transferDataOnly(object input)
        {
            DataDisplayNumber copy = new DataDisplayNumber();
            copy.eKeyNumber = Renrorio.Element.transferDataOnly(((DataDisplayNumber)input).eKeyNumber);
            copy.bDisplayAsTimer = ((DataDisplayNumber)input).bDisplayAsTimer;
            copy.bShowSeconds = ((DataDisplayNumber)input).bShowSeconds;
            // Only left, center and right are copied; any other value leaves the copy's default of
            // left.
            switch (((DataDisplayNumber)input).align)
            {
                case DrawingMain.Alignment.left: copy.align = DrawingMain.Alignment.left; break;
                case DrawingMain.Alignment.center: copy.align = DrawingMain.Alignment.center; break;
                case DrawingMain.Alignment.right: copy.align = DrawingMain.Alignment.right; break;
            }
            return copy;
        }

		/// <summary>
		/// The drawing area is inputTool.width and inputTool.height grid cells of Grid.iGridSpacing
		/// pixels each, placed at xOffset and yOffset.
		/// </summary>
		public static void addGraphics(Tool inputTool, Graphics inputGraphics, int xOffset, int yOffset, Grid inputGrid)
		{
            SolidBrush eraseBrush = new SolidBrush(Color.FromArgb(235, 235, 235));
            // Number of raw counts per second in a timer value: 100, or 1000 when the grid's SWver
            // is above 22.
            int Maxseconds = 100;
            if (inputGrid.SWver > 22)
                Maxseconds = 1000;
            // The fill is inset by 2 pixels on each side; for example, width 3 with spacing 20
            // clears 56 pixels starting at xOffset + 2.
            inputGraphics.FillRectangle(eraseBrush, xOffset + 2, yOffset + 2, (inputTool.width * Grid.iGridSpacing) - 4, (inputTool.height * Grid.iGridSpacing) - 4);
            eraseBrush.Dispose();

			// With null data, only the cleared background remains.
			if (inputTool.data != null)
			{
                // Empty Key Number
				if (string.Compare(((DataDisplayNumber)inputTool.data).eKeyNumber.sAddress, "") == 0)
                {
                    if (((DataDisplayNumber)inputTool.data).bDisplayAsTimer)
                    {
                        if (((DataDisplayNumber)inputTool.data).bShowSeconds)
                            DrawingMain.addText(inputGraphics, "12:35:44", ((DataDisplayNumber)inputTool.data).align, xOffset, yOffset, inputTool.width, DrawingMain.textColor.black);
                        else
                            DrawingMain.addText(inputGraphics, "12:35", ((DataDisplayNumber)inputTool.data).align, xOffset, yOffset, inputTool.width, DrawingMain.textColor.black);
                    }
                    else
                        DrawingMain.addText(inputGraphics, "2,147,483,647", ((DataDisplayNumber)inputTool.data).align, xOffset, yOffset, inputTool.width, DrawingMain.textColor.black);
                }
                // Displaying the data, and Default width
                else
                {
                    // This sample text stays in place when val is null, when the type is not
                    // listed, or when a cast fails.
                    string sText = "2,147,483,647";
                    if (((DataDisplayNumber)inputTool.data).bDisplayAsTimer)
                    {
                        if (((DataDisplayNumber)inputTool.data).bShowSeconds)
                            sText = "12:35:44";
                        else
                            sText = "12:35";
                    }

                    // Each cast below unboxes val, which throws if val holds a different boxed
                    // type; the empty catch then keeps the sample text.
                    try
                    {
                        switch(((DataDisplayNumber)inputTool.data).eKeyNumber.dtAddress)
                        {
                            case Renrorio.dataTypes._char:
                                if (((DataDisplayNumber)inputTool.data).eKeyNumber.val != null)
                                    sText = ((byte)((DataDisplayNumber)inputTool.data).eKeyNumber.val).ToString();
                                break;
                            case Renrorio.dataTypes._ui16:
                                if (((DataDisplayNumber)inputTool.data).eKeyNumber.val != null)
                                    sText = ((ushort)((DataDisplayNumber)inputTool.data).eKeyNumber.val).ToString();
                                break;
                            case Renrorio.dataTypes._i16:
                                if (((DataDisplayNumber)inputTool.data).eKeyNumber.val != null)
                                    sText = ((short)((DataDisplayNumber)inputTool.data).eKeyNumber.val).ToString();
                                break;
                            case Renrorio.dataTypes._i32:
                                if(((DataDisplayNumber)inputTool.data).eKeyNumber.val != null)
                                {
                                    sText = ((int)((DataDisplayNumber)inputTool.data).eKeyNumber.val).ToString();
                                    if (((DataDisplayNumber)inputTool.data).bDisplayAsTimer)
                                    {
                                        int iValue = (int)((DataDisplayNumber)inputTool.data).eKeyNumber.val;
                                        // Worked example with Maxseconds 1000 and iValue 4523000:
                                        // the hours are 4523000 / 3600000 = 1, the minutes are 75
                                        // % 60 = 15, and the seconds are 4523 % 60 = 23, giving
                                        // "1:15:23". The hours are neither padded nor wrapped.
                                        sText = (iValue / (Maxseconds * 60 * 60)).ToString() + ":" + ((((iValue / (Maxseconds * 60)) % 60)).ToString("D2"));
                                        if (((DataDisplayNumber)inputTool.data).bShowSeconds)
                                           sText += ":" + (((iValue / (Maxseconds)) % 60)).ToString("D2");
                                    }
                                   
                                }
                                break;

                            // The float is shown with default ToString formatting, with no
                            // thousands separators, unlike the sample text.
                            case Renrorio.dataTypes._float:
                                if (((DataDisplayNumber)inputTool.data).eKeyNumber.val != null)
                                    sText = ((float)((DataDisplayNumber)inputTool.data).eKeyNumber.val).ToString();
                                break;
                        }
                    }
                    catch
                    {

                    }

                    // Uses the same alignment and black color as the empty-address branch, so only
                    // the text differs.
                    DrawingMain.addText(inputGraphics, sText, ((DataDisplayNumber)inputTool.data).align, xOffset, yOffset, inputTool.width, DrawingMain.textColor.black);
                }
			}
		}

	}
}
