/*
 * Runs a dialog that sets up a number display tool. The user picks a tag, chooses left, centre or
 * right alignment from three toggle buttons that act as one radio group, and chooses whether the
 * value shows as a number or as a time, with optional seconds. The constructor hands the tag
 * picker a copy of the grid's connections and the current tag, then setInitialValues checks an
 * alignment button from gridParent.toolNew.data. OK writes nothing unless the picker holds a valid
 * tag; then it writes, sets gridParent.bFormOK and closes, while Cancel only closes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms.VisualStyles;

using Renrorio;

using System.Management;
using System.Net;

namespace vFactory
{
	public class DisplayNumber : Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the alignment buttons in left, centre, right order; AlignClick walks this list to
		/// uncheck every button but the clicked one.
		/// </summary>
		private ArrayList alAlign = new ArrayList();
		private ButtonToolbar bnRight;
		private ButtonToolbar bnCenter;
		private ButtonToolbar bnLeft;
		private OKCancelHelp okCancelHelp1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private FactoryTagPicker factoryTagPicker1;
		private System.Windows.Forms.RadioButton rbNumber;
		private System.Windows.Forms.RadioButton rbTime;
		private System.Windows.Forms.CheckBox cbSeconds;

		/// <summary>
		/// Copy of the caller's data; it is read only to preset the time radio button and the
		/// seconds box.
		/// </summary>
		private DataDisplayNumber DataDisplayNumberLocal = new DataDisplayNumber();
		/// <summary>
		/// The caller's own object; OK writes the chosen tag into it.
		/// </summary>
		private DataDisplayNumber DataDisplayNumberParent = new DataDisplayNumber();

		private ValidTypes myValidTypes = new ValidTypes();
		private dictionaryConnections dictTagsLocal = new dictionaryConnections();

		/// <summary>
		/// Its toolNew.data supplies the starting alignment and receives the alignment, timer and
		/// seconds settings on OK.
		/// </summary>
		private Grid gridParent = null;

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
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.rbNumber = new System.Windows.Forms.RadioButton();
			this.rbTime = new System.Windows.Forms.RadioButton();
			this.cbSeconds = new System.Windows.Forms.CheckBox();
			this.factoryTagPicker1 = new FactoryTagPicker();
			this.bnRight = new ButtonToolbar();
			this.bnCenter = new ButtonToolbar();
			this.bnLeft = new ButtonToolbar();
			this.okCancelHelp1 = new OKCancelHelp();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(189, 57);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(57, 13);
			this.label3.TabIndex = 77;
			this.label3.Text = "Select Tag";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(23, 57);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(86, 13);
			this.label4.TabIndex = 76;
			this.label4.Text = "Select Controller";
			this.label4.Visible = false;
			// 
			// rbNumber
			// 
			this.rbNumber.AutoSize = true;
			this.rbNumber.Checked = true;
			this.rbNumber.Location = new System.Drawing.Point(26, 111);
			this.rbNumber.Name = "rbNumber";
			this.rbNumber.Size = new System.Drawing.Size(113, 17);
			this.rbNumber.TabIndex = 80;
			this.rbNumber.TabStop = true;
			this.rbNumber.Text = "Display as Number";
			this.rbNumber.UseVisualStyleBackColor = true;
			this.rbNumber.CheckedChanged += new System.EventHandler(this.rbNumber_CheckedChanged);
			// 
			// rbTime
			// 
			this.rbTime.AutoSize = true;
			this.rbTime.Location = new System.Drawing.Point(26, 134);
			this.rbTime.Name = "rbTime";
			this.rbTime.Size = new System.Drawing.Size(98, 17);
			this.rbTime.TabIndex = 81;
			this.rbTime.Text = "Display as Time";
			this.rbTime.UseVisualStyleBackColor = true;
			this.rbTime.CheckedChanged += new System.EventHandler(this.rbNumber_CheckedChanged);
			// 
			// cbSeconds
			// 
			this.cbSeconds.AutoSize = true;
			this.cbSeconds.Checked = true;
			this.cbSeconds.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbSeconds.Enabled = false;
			this.cbSeconds.Location = new System.Drawing.Point(69, 157);
			this.cbSeconds.Name = "cbSeconds";
			this.cbSeconds.Size = new System.Drawing.Size(95, 17);
			this.cbSeconds.TabIndex = 84;
			this.cbSeconds.Text = "Show Seconds";
			this.cbSeconds.UseVisualStyleBackColor = true;
			// 
			// factoryTagPicker1
			// 
			this.factoryTagPicker1.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
			this.factoryTagPicker1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.factoryTagPicker1.Location = new System.Drawing.Point(23, 71);
			this.factoryTagPicker1.Name = "factoryTagPicker1";
			this.factoryTagPicker1.Size = new System.Drawing.Size(330, 23);
			this.factoryTagPicker1.TabIndex = 78;
			// 
			// bnRight
			// 
			this.bnRight.ActionImageList = null;
			this.bnRight.BackColor = System.Drawing.Color.Transparent;
			this.bnRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.bnRight.BNImage = global::vFactory.Properties.Resources.AlignRight;
			this.bnRight.isCheckBoxType = true;
			this.bnRight.lightColor = System.Drawing.Color.Empty;
			this.bnRight.Location = new System.Drawing.Point(206, 19);
			this.bnRight.Name = "bnRight";
			this.bnRight.Size = new System.Drawing.Size(30, 24);
			this.bnRight.TabIndex = 20;
			this.bnRight.TheButtonType = ButtonToolbar.ButtonType.Other;
			// 
			// bnCenter
			// 
			this.bnCenter.ActionImageList = null;
			this.bnCenter.BackColor = System.Drawing.Color.Transparent;
			this.bnCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.bnCenter.BNImage = global::vFactory.Properties.Resources.AlignCenter;
			this.bnCenter.isCheckBoxType = true;
			this.bnCenter.lightColor = System.Drawing.Color.Empty;
			this.bnCenter.Location = new System.Drawing.Point(170, 19);
			this.bnCenter.Name = "bnCenter";
			this.bnCenter.Size = new System.Drawing.Size(30, 24);
			this.bnCenter.TabIndex = 19;
			this.bnCenter.TheButtonType = ButtonToolbar.ButtonType.Other;
			// 
			// bnLeft
			// 
			this.bnLeft.ActionImageList = null;
			this.bnLeft.BackColor = System.Drawing.Color.Transparent;
			this.bnLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.bnLeft.BNImage = global::vFactory.Properties.Resources.AlignLeft;
			this.bnLeft.isCheckBoxType = true;
			this.bnLeft.lightColor = System.Drawing.Color.Empty;
			this.bnLeft.Location = new System.Drawing.Point(134, 19);
			this.bnLeft.Name = "bnLeft";
			this.bnLeft.Size = new System.Drawing.Size(30, 24);
			this.bnLeft.TabIndex = 18;
			this.bnLeft.TheButtonType = ButtonToolbar.ButtonType.Other;
			// 
			// okCancelHelp1
			// 
			this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
			this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
			this.okCancelHelp1.IncludeDeleteButton = false;
			this.okCancelHelp1.Location = new System.Drawing.Point(0, 194);
			this.okCancelHelp1.Name = "okCancelHelp1";
			this.okCancelHelp1.Size = new System.Drawing.Size(371, 28);
			this.okCancelHelp1.TabIndex = 16;
			// 
			// DisplayNumber
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
			this.ClientSize = new System.Drawing.Size(371, 222);
			this.Controls.Add(this.cbSeconds);
			this.Controls.Add(this.rbTime);
			this.Controls.Add(this.rbNumber);
			this.Controls.Add(this.factoryTagPicker1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.bnRight);
			this.Controls.Add(this.bnCenter);
			this.Controls.Add(this.bnLeft);
			this.Controls.Add(this.okCancelHelp1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.White;
			this.Name = "DisplayNumber";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DisplayNumber";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.DisplayNumber_Paint);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// The tag is written back to inputDataDisplayNumber. Alignment, timer mode and seconds go
		/// to gridParent.toolNew.data instead, which OK sets to inputDataDisplayNumber when null.
		/// </summary>
		public DisplayNumber(DataDisplayNumber inputDataDisplayNumber, Grid gridInput)
		{
			DataDisplayNumberParent = inputDataDisplayNumber;
			DataDisplayNumberLocal = DataDisplayNumber.transferDataOnly(inputDataDisplayNumber);
			this.gridParent = gridInput;

			InitializeComponent();

			myValidTypes.allowChar = true;
			myValidTypes.allowFloat = true;
			myValidTypes.allowI16 = true;
			myValidTypes.allowI32 = true;
			myValidTypes.allowUI16 = true;
			myValidTypes.allowNewTags = false;
			// These flags limit which tags the picker offers: character, float and 16/32-bit
			// integer types, with no new tags.
			myValidTypes.allowedDataCategories = ValidTypes.dataCategories.allMinusImmediate;

			factoryTagPicker1.tagPicker1.eventUpdateTag += new delegateUpdateTag(tagPicker1_eventUpdateTag);

			alAlign.Add(this.bnLeft);
			alAlign.Add(this.bnCenter);
			alAlign.Add(this.bnRight);

			for (int i = 0; i < alAlign.Count; i++)
			{
				((ButtonToolbar)alAlign[i]).myClick += new myClickDelegate(AlignClick);
			}

			// The picker gets a transferred copy of the connections rather than gridInput.myConns
			// itself.
			dictTagsLocal = connection.transferDictConnsDataOnly(gridInput.myConns);
			String tagLocal = Element.getText(inputDataDisplayNumber.eKeyNumber, true);
			factoryTagPicker1.tagPicker1.initialData(dictTagsLocal, myValidTypes, true, false, IPAddress.Parse("169.254.1.2"), tagLocal, false);

			// In number mode nothing changes here: rbNumber stays checked, and cbSeconds stays
			// checked but disabled, as InitializeComponent left them. Checking rbTime raises
			// rbNumber_CheckedChanged, which enables cbSeconds.
			if(DataDisplayNumberLocal.bDisplayAsTimer)
			{
				rbTime.Checked = true;
				cbSeconds.Checked = DataDisplayNumberLocal.bShowSeconds;
			}

			okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);
			okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
			okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);

			setInitialValues();

			bnLeft.toolTip1.SetToolTip(bnLeft, "Align Left");
			bnCenter.toolTip1.SetToolTip(bnCenter, "Align Center");
			bnRight.toolTip1.SetToolTip(bnRight, "Align Right");
		}

		void tagPicker1_eventUpdateTag(tagPicker inputTP, string sValue)
		{

		}
		void setInitialValues()
		{

			// Null means the tool has no data yet, so the alignment falls back to centre.
			// Otherwise toolNew.data must be a DataDisplayNumber, since the cast throws on any
			// other type.
			if (gridParent.toolNew.data != null)
			{
				DataDisplayNumber dataLocal = DataDisplayNumber.transferDataOnly((DataDisplayNumber)(gridParent.toolNew.data));


				if (dataLocal.align == DrawingMain.Alignment.left)
				{
					bnLeft.bChecked = true;
				}
				else if (dataLocal.align == DrawingMain.Alignment.center)
				{
					bnCenter.bChecked = true;
				}
				else if (dataLocal.align == DrawingMain.Alignment.right)
				{
					bnRight.bChecked = true;
				}

			}
			else
			{
				bnCenter.bChecked = true;
			}
		}
		private void DisplayNumber_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			DrawingMain.drawFormUpperFade(g, this.ClientSize.Height, this.ClientSize.Width);
		}
		private void okCancelHelp1_clickHelp()
		{
		}

		private void okCancelHelp1_clickCancel()
		{
			this.Close();
		}

		private void okCancelHelp1_clickOK()
		{
			// The picker shows an invalid tag through its combo box colour; while that colour is
			// showing, OK does nothing and the dialog stays open.
			if (factoryTagPicker1.tagPicker1.cb.BackColor != ValidTypes.getColor(ValidTypes.myColors.invalid))
			{
				DataDisplayNumberParent.eKeyNumber = Element.transferTagPickerDataToElement(factoryTagPicker1.tagPicker1.myTPData);
				// A tool placed without data takes the data that holds its tag.
				if (gridParent.toolNew.data == null)
					gridParent.toolNew.data = DataDisplayNumberParent;

				// If no button is checked, align keeps its earlier value.
				if (bnLeft.bChecked)
				{
					((DataDisplayNumber)gridParent.toolNew.data).align = DrawingMain.Alignment.left;
				}
				else if (bnCenter.bChecked)
				{
					((DataDisplayNumber)gridParent.toolNew.data).align = DrawingMain.Alignment.center;
				}
				else if (bnRight.bChecked)
				{
					((DataDisplayNumber)gridParent.toolNew.data).align = DrawingMain.Alignment.right;
				}

				((DataDisplayNumber)gridParent.toolNew.data).bDisplayAsTimer = rbTime.Checked;
				// In number mode bShowSeconds is not written, so the earlier setting survives for
				// a later switch back to time mode.
				if (rbTime.Checked)
				{
					((DataDisplayNumber)gridParent.toolNew.data).bShowSeconds = cbSeconds.Checked;
				}

				gridParent.bFormOK = true;

				this.Close();
			}
		}

		/// <summary>
		/// Clicking a button that is already checked leaves it checked, so one alignment stays
		/// selected. Each button is refreshed so its checked look is redrawn.
		/// </summary>
		void AlignClick(ButtonToolbar sender)
		{
			for (int i = 0; i < alAlign.Count; i++)
			{
				ButtonToolbar button = (ButtonToolbar)alAlign[i];

				if (button != sender)
				{
					button.bChecked = false;
				}
				else
				{
					button.bChecked = true;
				}
				button.Refresh();
			}
		}

		/// <summary>
		/// Both radio buttons share this handler, so cbSeconds is enabled only while time mode is
		/// selected.
		/// </summary>
		private void rbNumber_CheckedChanged(object sender, EventArgs e)
		{
			if(rbNumber.Checked)
			{
				cbSeconds.Enabled = false;
			}
			else
			{
				cbSeconds.Enabled = true;
			}
		}
	}
}
