/*
 * Shows COM port names in a list box and lets the user pick one to connect to. Another part of the
 * program fills the list through SetComs, from any thread. Pressing the connect button raises
 * eventForceCom with the text of the selected entry.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrorio;

namespace vFactory
{
    public delegate void delegateRefreshComs(object source);
    public delegate bool delegateForceCom(string sCom);

    public class COM_Form : Form
    {
        public event delegateRefreshComs eventUpdateComs;
        public event delegateForceCom eventForceCom;
        /// <summary>
        /// Has the same signature as SetComs, so Invoke can call SetComs again on the thread that
        /// created the list box.
        /// </summary>
        private delegate void SetComsCallback(ArrayList alInput);
        private IContainer components;
        private ListBox lbComs;
        private Button bnConnect;
        private Label label1;

        public COM_Form(Form1 inputF1)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbComs = new System.Windows.Forms.ListBox();
            this.bnConnect = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbComs
            // 
            this.lbComs.FormattingEnabled = true;
            this.lbComs.Location = new System.Drawing.Point(12, 8);
            this.lbComs.Name = "lbComs";
            this.lbComs.Size = new System.Drawing.Size(120, 355);
            this.lbComs.TabIndex = 0;
            // 
            // bnConnect
            // 
            this.bnConnect.Location = new System.Drawing.Point(141, 129);
            this.bnConnect.Name = "bnConnect";
            this.bnConnect.Size = new System.Drawing.Size(155, 30);
            this.bnConnect.TabIndex = 1;
            this.bnConnect.Text = "connect";
            this.bnConnect.UseVisualStyleBackColor = true;
            this.bnConnect.Click += new System.EventHandler(this.bnConnect_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(146, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select Com port then connect";
            // 
            // COM_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 375);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bnConnect);
            this.Controls.Add(this.lbComs);
            this.Name = "COM_Form";
            this.Text = "COM_Form";
            this.Load += new System.EventHandler(this.COM_Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void SetComs(ArrayList alInput)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.lbComs.InvokeRequired)
            {
                SetComsCallback d = new SetComsCallback(SetComs);
                // Invoke blocks until the UI thread has run SetComs with the same list; on that
                // thread InvokeRequired is false, so the else branch runs.
                this.Invoke(d, new object[] { alInput });
            }
            else
            {
                // Clearing first makes the box show exactly the passed entries, and an empty list
                // leaves it empty.
                this.lbComs.Items.Clear();
                for (int i = 0; i < alInput.Count; i++)
                {
                    this.lbComs.Items.Add(alInput[i]);
                }
            }
        }

        private void bnConnect_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing.
            if (this.lbComs.SelectedItems.Count > 0)
            {
                // Only the first selected item is used, taken as its ToString text.
                string sComChoice = this.lbComs.SelectedItems[0].ToString();
                eventForceCom.Invoke(sComChoice);
            }
        }

        private void bnDisconnect_Click(object sender, EventArgs e)
        {
        }

        private void COM_Form_Load(object sender, EventArgs e)
        {

        }
    }
}
