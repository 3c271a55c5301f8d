/*
 * Draws itself entirely in its Paint handler: a rounded outline from Form1.getRoundedRectangle,
 * filled and edged in orange tones only while bChecked is set, with BNImage centred or, when there
 * is no image, the ButtonType name as wrapped centred text. A click only raises myClick with the
 * button itself. The button never changes bChecked on its own, so the handler decides the checked
 * state and must call Refresh to show it, as Form1.toolButton_myClick does.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace vFactory
{
    /// <summary>
    /// An image button: the main toolbar's tool types and the dialogs' colour and alignment
    /// choices. It shows when it is checked, and a click raises myClick with itself.
    /// </summary>
    public class ButtonToolbar : UserControl
    {
        public enum ButtonType
        {
            AdjustNumber, BarGraph, Button, DisplayNumber, Label, Light, LineGraph, MeterGraph, OnOFF,
            Other, PageLink, Progress, Radio, Slider, UpDown, Home, Back
        }

        public ButtonType TheButtonType = ButtonType.Other;
        public Image BNImage;
        public ImageList ActionImageList;
        public bool isCheckBoxType;
        public Color lightColor;
        public bool bChecked;
        public ToolTip toolTip1 = new ToolTip();
        public event myClickDelegate myClick;

        public ButtonToolbar()
        {
            // User painting with double buffering draws the control in one step, and
            // SupportsTransparentBackColor allows a transparent BackColor.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            Click += new EventHandler(ButtonToolbar_Click);
            Paint += new PaintEventHandler(ButtonToolbar_Paint);
        }

        private void ButtonToolbar_Click(object sender, EventArgs e)
        {
            // With no subscriber a click does nothing.
            if (myClick != null)
                myClick(this);
        }

        private void ButtonToolbar_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            // A 4-pixel corner radius; the path is one pixel smaller than the control so the right
            // and bottom edges stay visible.
            GraphicsPath path = Form1.getRoundedRectangle(0, 0, 4, Width - 1, Height - 1);
            // The fill is drawn before the image so the image stays on top of it.
            if (bChecked)
                e.Graphics.FillPath(new SolidBrush(Color.FromArgb(255, 219, 120)), path);
            if (BNImage != null)
                e.Graphics.DrawImage(BNImage, (Width - BNImage.Width) / 2, (Height - BNImage.Height) / 2, BNImage.Width, BNImage.Height);
            else
                TextRenderer.DrawText(e.Graphics, TheButtonType.ToString(), Font, ClientRectangle, Color.Black,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            // The outline is drawn last so it lies over the image's edges.
            if (bChecked)
                e.Graphics.DrawPath(new Pen(Color.FromArgb(194, 118, 0), 2), path);
        }
    }
}
