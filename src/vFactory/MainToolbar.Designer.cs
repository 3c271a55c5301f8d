namespace vFactory
{
    partial class MainToolbar
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, because during
            // finalization they may already have been collected.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base panel's own resources are released whether or not disposing is true.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MainToolbar
            // 
            this.Name = "MainToolbar";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainToolbar_Paint);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
