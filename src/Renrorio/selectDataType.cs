/*
 * Shows a small tool-window dialog for choosing the data type of the tag a tagPicker is editing.
 * The constructor builds the title from the picker's combo-box text and measures its width. On
 * Load only the type buttons the picker's vtElement allows are shown, and the window is sized to
 * fit them. Each button writes its data type, with the register source, into the picker's myTPData
 * and closes the dialog, so the choice lives in myTPData rather than in a dialog result; Paint
 * draws a faded header and the title.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using vFactory.Properties;

namespace Renrorio
{
    public class selectDataType : Form
    {
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel8;
        public ToolStripButton bnBit;
        public ToolStripButton bnFloat;
        public ToolStripButton bnI16;
        public ToolStripButton bnUnsignedI16;
        public ToolStripButton bnI32;
        public ToolStripButton bnChar;
        private string sText = "";
        private tagPicker parentTagPicker;
        /// <summary>
        /// Owned by the form and disposed in Dispose; it is sized in pixels, so the width measured
        /// in the constructor matches the title drawn in Paint.
        /// </summary>
        private Font fontAddresses = new Font("Tahoma", 15f, FontStyle.Regular, GraphicsUnit.Pixel);

        /// <summary>
        /// Computed once in the constructor and applied as the form width in Load.
        /// </summary>
        private int iWidth;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            if (disposing)
            {
                fontAddresses.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every type button starts hidden, and selectDataType_Load reveals the ones the element
        /// allows.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.bnBit = new System.Windows.Forms.ToolStripButton();
            this.bnFloat = new System.Windows.Forms.ToolStripButton();
            this.bnI16 = new System.Windows.Forms.ToolStripButton();
            this.bnUnsignedI16 = new System.Windows.Forms.ToolStripButton();
            this.bnI32 = new System.Windows.Forms.ToolStripButton();
            this.bnChar = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel8,
            this.bnBit,
            this.bnFloat,
            this.bnI16,
            this.bnUnsignedI16,
            this.bnI32,
            this.bnChar});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(153, 52);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.Size = new System.Drawing.Size(102, 160);
            this.toolStrip1.TabIndex = 11;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLabel8.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel8.Image = global::vFactory.Properties.Resources.Registers;
            this.toolStripLabel8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabel8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel8.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new System.Drawing.Size(101, 19);
            this.toolStripLabel8.Text = "Registers";
            this.toolStripLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bnBit
            // 
            this.bnBit.Image = global::vFactory.Properties.Resources.RegisterBit;
            this.bnBit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bnBit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bnBit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bnBit.Margin = new System.Windows.Forms.Padding(0, -1, 0, -1);
            this.bnBit.Name = "bnBit";
            this.bnBit.Size = new System.Drawing.Size(101, 22);
            this.bnBit.Text = "  ";                       
            this.bnBit.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.bnBit.ToolTipText = "control relay";
            this.bnBit.Visible = false;
            this.bnBit.Click += new System.EventHandler(this.bnBit_Click);
            // 
            // bnFloat
            // 
            this.bnFloat.Image = global::vFactory.Properties.Resources.Float;
            this.bnFloat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bnFloat.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bnFloat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bnFloat.Margin = new System.Windows.Forms.Padding(0, -1, 0, -1);
            this.bnFloat.Name = "bnFloat";
            this.bnFloat.Size = new System.Drawing.Size(101, 22);
            this.bnFloat.Text = "  ";
            this.bnFloat.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.bnFloat.ToolTipText = "system data register";
            this.bnFloat.Visible = false;
            this.bnFloat.Click += new System.EventHandler(this.bnFloat_Click);
            // 
            // bnI16
            // 
            this.bnI16.Image = global::vFactory.Properties.Resources.RegisterI16;
            this.bnI16.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bnI16.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bnI16.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bnI16.Margin = new System.Windows.Forms.Padding(0, -1, 0, -1);
            this.bnI16.Name = "bnI16";
            this.bnI16.Size = new System.Drawing.Size(101, 22);
            this.bnI16.Text = "  ";
            this.bnI16.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.bnI16.ToolTipText = "register int 16";
            this.bnI16.Visible = false;
            this.bnI16.Click += new System.EventHandler(this.bnI16_Click);
            // 
            // bnUnsignedI16
            // 
            this.bnUnsignedI16.Image = global::vFactory.Properties.Resources.RegisterUI16;
            this.bnUnsignedI16.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bnUnsignedI16.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bnUnsignedI16.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bnUnsignedI16.Margin = new System.Windows.Forms.Padding(0, -1, 0, -1);
            this.bnUnsignedI16.Name = "bnUnsignedI16";
            this.bnUnsignedI16.Size = new System.Drawing.Size(101, 22);
            this.bnUnsignedI16.Text = "  ";
            this.bnUnsignedI16.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.bnUnsignedI16.ToolTipText = "register hex 16";
            this.bnUnsignedI16.Visible = false;
            this.bnUnsignedI16.Click += new System.EventHandler(this.bnUnsignedI16_Click);
            // 
            // bnI32
            // 
            this.bnI32.Image = global::vFactory.Properties.Resources.RegisterI32;
            this.bnI32.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bnI32.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bnI32.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bnI32.Margin = new System.Windows.Forms.Padding(0, -1, 0, -1);
            this.bnI32.Name = "bnI32";
            this.bnI32.Size = new System.Drawing.Size(101, 22);
            this.bnI32.Text = "  ";
            this.bnI32.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.bnI32.ToolTipText = "register int 32";
            this.bnI32.Visible = false;
            this.bnI32.Click += new System.EventHandler(this.bnI32_Click);
            // 
            // bnChar
            // 
            this.bnChar.Image = global::vFactory.Properties.Resources.Char;
            this.bnChar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bnChar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bnChar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bnChar.Margin = new System.Windows.Forms.Padding(0, -1, 0, -1);
            this.bnChar.Name = "bnChar";
            this.bnChar.Size = new System.Drawing.Size(101, 22);
            this.bnChar.Text = "  ";
            this.bnChar.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.bnChar.ToolTipText = "system data register";
            this.bnChar.Visible = false;
            this.bnChar.Click += new System.EventHandler(this.bnChar_Click);
            // 
            // selectDataType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(429, 271);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "selectDataType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "selectDataType";
            this.Load += new System.EventHandler(this.selectDataType_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.selectDataType_Paint);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public selectDataType(tagPicker inputTagPicker)
        {
            InitializeComponent();
            parentTagPicker = inputTagPicker;
            sText = "Select '" + inputTagPicker.cb.Text + "' Data Type";
            Graphics myGraphics = this.CreateGraphics();
            // The title width plus 38 pixels of margin becomes the form width; for example, a
            // 200-pixel title gives a 238-pixel form.
            iWidth = 38 + vFactory.DrawingMain.getStringWidth(sText, fontAddresses, myGraphics);
            myGraphics.Dispose();
        }

        private void backgroundPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void selectDataType_Load(object sender, EventArgs e)
        {
            if (parentTagPicker.myTPData.vtElement.allowBit) { bnBit.Visible = true; }
            if (parentTagPicker.myTPData.vtElement.allowChar) { bnChar.Visible = true; }
            if (parentTagPicker.myTPData.vtElement.allowI16) { bnI16.Visible = true; }
            if (parentTagPicker.myTPData.vtElement.allowUI16) { bnUnsignedI16.Visible = true; }
            if (parentTagPicker.myTPData.vtElement.allowI32) { bnI32.Visible = true; }
            if (parentTagPicker.myTPData.vtElement.allowFloat) { bnFloat.Visible = true; }

            int iVisibleButtons = 0;

            for (int i = 0; i < toolStrip1.Items.Count; i++) { if (toolStrip1.Items[i].Visible) { iVisibleButtons++; } }

            // 94 pixels plus 22 for each visible strip item, the item height set in
            // InitializeComponent; three visible items give 94 + 66 = 160.
            this.Height = 94 + 22 * iVisibleButtons;
            this.Width = iWidth;

            // Recentres the strip horizontally within the new width and keeps its vertical
            // position.
            Point myCornerForToolStrip = new System.Drawing.Point(this.Width / 2 - toolStrip1.Width / 2, toolStrip1.Location.Y);
            toolStrip1.Location = myCornerForToolStrip;
        }

        private void bnBit_Click(object sender, EventArgs e)
        {
            // Every type button also sets the data source to register, whatever source the picker
            // held before.
            parentTagPicker.myTPData.dtAddress = dataTypes._bit;
            parentTagPicker.myTPData.dsAddress = dataSources.register;
            this.Close();
        }

        private void bnChar_Click(object sender, EventArgs e)
        {
            parentTagPicker.myTPData.dtAddress = dataTypes._char;
            parentTagPicker.myTPData.dsAddress = dataSources.register;
            this.Close();
        }

        private void bnI16_Click(object sender, EventArgs e)
        {
            parentTagPicker.myTPData.dtAddress = dataTypes._i16;
            parentTagPicker.myTPData.dsAddress = dataSources.register;
            this.Close();
        }

        private void bnUnsignedI16_Click(object sender, EventArgs e)
        {
            parentTagPicker.myTPData.dtAddress = dataTypes._ui16;
            parentTagPicker.myTPData.dsAddress = dataSources.register;
            this.Close();
        }

        private void bnI32_Click(object sender, EventArgs e)
        {
            parentTagPicker.myTPData.dtAddress = dataTypes._i32;
            parentTagPicker.myTPData.dsAddress = dataSources.register;
            this.Close();
        }

        private void bnFloat_Click(object sender, EventArgs e)
        {
            parentTagPicker.myTPData.dtAddress = dataTypes._float;
            parentTagPicker.myTPData.dsAddress = dataSources.register;
            this.Close();
        }

        private void selectDataType_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            vFactory.DrawingMain.drawFormUpperFade(g, this.ClientSize.Height, this.ClientSize.Width);
            // Drawn in the same font that sized the form, so the title fits the width computed in
            // the constructor.
            g.DrawString(sText, fontAddresses, Brushes.White, 15, 17f);
        }
    }
}
