/*
 * A combo box that paints its own rows. The constructor turns on fixed-height owner drawing, so
 * OnDrawItem draws each row's background, focus rectangle and text. The text comes from a
 * ComboBoxExItem entry, or from the control's Text when that lookup fails. Choosing an item clears
 * the text selection. ComboBoxExItem holds a text and an image index, and its ToString returns the
 * text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Renrorio
{
    public class ComboBoxEx : System.Windows.Forms.ComboBox
    {
        public ComboBoxEx()
        {
            // Owner drawing makes the control call OnDrawItem for every row instead of drawing the
            // rows itself.
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // This runs after the base class has raised SelectedIndexChanged, so the newly shown
            // text is left unselected.
            this.SelectionLength = 0;
        }
 
        protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs ea)
        {
            ea.DrawBackground();
            ea.DrawFocusRectangle();

            ComboBoxExItem item;
            Rectangle textRect = ea.Bounds;

            SolidBrush sbText = new SolidBrush(ea.ForeColor);
            try
            {
                // Index is -1 when there is no item to draw, and an entry that is not a
                // ComboBoxExItem fails the cast. Both throw, and the catch then draws the
                // control's Text instead.
                item = (ComboBoxExItem)this.Items[ea.Index];
                ea.Graphics.DrawString(item.Text, ea.Font, sbText, textRect.Left, textRect.Top);
            }
            catch
            {
                ea.Graphics.DrawString(this.Text, ea.Font, sbText, textRect.Left, textRect.Top);
            }
            sbText.Dispose();

            base.OnDrawItem(ea);
        } 
    }

    internal class ComboBoxExItem
    {
        private string _text;
        private int _imageIndex;

        public string Text
        {
            get
            {
                return this._text;
            }
            set
            {
                this._text = value;
            }
        }

        public int ImageIndex
        {
            get
            {
                return this._imageIndex;
            }
            set
            {
                this._imageIndex = value;
            }
        }

        /// <summary>
        /// Chains to the two-argument constructor, so a new item has empty text and image index -1.
        /// </summary>
        public ComboBoxExItem() : this("")
        {
            
        }

        public ComboBoxExItem(string text) : this(text, -1)
        {
        }

        public ComboBoxExItem(string text, int imageIndex)
        {
            this._text = text;
            this._imageIndex = imageIndex;
        }

        public override string ToString()
        {
 	        return this._text;
        }
    }
}
