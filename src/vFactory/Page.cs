/*
 * Defines an empty form: its designer code sets only size, scaling and title, and hooks a Load
 * handler that does nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace vFactory    {
    public class Page : Form    {
        public Page()  {
            InitializeComponent();
        }
        private void Page_Load(object sender, EventArgs e)    {            
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not when the finalizer
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Page
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 367);
			this.Name = "Page";
			this.Text = "Page";
			this.Load += new System.EventHandler(this.Page_Load);
			this.ResumeLayout(false);

		}
		#endregion
    }
}
