/*
 * Runs a dialog that sets up a light tool. The user picks a bit tag for the light and chooses its
 * on colour from six toggle buttons that act as one radio group. The constructor fills the picker
 * from a copy of the grid's connections and the current tag, links the colour buttons, then
 * setInitialValues checks the colour stored in gridParent.toolNew.data, or green for a tool with
 * no data. OK writes only when the tag is valid, then sets gridParent.bFormOK and closes the
 * dialog.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Renrorio;

using System.Management;
using System.Net;

namespace vFactory
{
	public class Light : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList1;
		private ButtonToolbar bnRed;
		private ButtonToolbar bnOrange;
		private ButtonToolbar bnYellow;
		private ButtonToolbar bnGreen;
		private ButtonToolbar bnBlue;
		private ButtonToolbar bnPurple;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private OKCancelHelp okCancelHelp1;
		private System.Windows.Forms.Label label3;
		private FactoryTagPicker factoryTagPicker1;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// A copy of the caller's data made in the constructor; the code shown never reads it
		/// again.
		/// </summary>
		private DataLight DataLightLocal = new DataLight();
		/// <summary>
		/// The caller's own object; OK writes the chosen tag into it.
		/// </summary>
		private DataLight DataLightParent = new DataLight();

		private ValidTypes myValidTypes = new ValidTypes();
		private dictionaryConnections dictTagsLocal = new dictionaryConnections();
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Light));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.factoryTagPicker1 = new FactoryTagPicker();
			this.okCancelHelp1 = new OKCancelHelp();
			this.bnPurple = new ButtonToolbar();
			this.bnBlue = new ButtonToolbar();
			this.bnGreen = new ButtonToolbar();
			this.bnYellow = new ButtonToolbar();
			this.bnOrange = new ButtonToolbar();
			this.bnRed = new ButtonToolbar();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "LightRed.png");
			this.imageList1.Images.SetKeyName(1, "LightOrange.png");
			this.imageList1.Images.SetKeyName(2, "LightYellow.png");
			this.imageList1.Images.SetKeyName(3, "LightGreen.png");
			this.imageList1.Images.SetKeyName(4, "LightBlue.png");
			this.imageList1.Images.SetKeyName(5, "LightPurple.png");
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(53, 63);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(21, 13);
			this.label1.TabIndex = 8;
			this.label1.Text = "On";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(53, 139);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(23, 13);
			this.label2.TabIndex = 9;
			this.label2.Text = "Off";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = global::vFactory.Properties.Resources.LightOff;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBox1.Location = new System.Drawing.Point(48, 153);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 7;
			this.pictureBox1.TabStop = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(263, 106);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(57, 13);
			this.label3.TabIndex = 73;
			this.label3.Text = "Select Tag";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(96, 106);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(86, 13);
			this.label4.TabIndex = 72;
			this.label4.Text = "Select Controller";
			this.label4.Visible = false;
			// 
			// factoryTagPicker1
			// 
			this.factoryTagPicker1.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
			this.factoryTagPicker1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.factoryTagPicker1.Location = new System.Drawing.Point(98, 119);
			this.factoryTagPicker1.Name = "factoryTagPicker1";
			this.factoryTagPicker1.Size = new System.Drawing.Size(330, 23);
			this.factoryTagPicker1.TabIndex = 74;
			// 
			// okCancelHelp1
			// 
			this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
			this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
			this.okCancelHelp1.IncludeDeleteButton = false;
			this.okCancelHelp1.Location = new System.Drawing.Point(0, 208);
			this.okCancelHelp1.Name = "okCancelHelp1";
			this.okCancelHelp1.Size = new System.Drawing.Size(438, 28);
			this.okCancelHelp1.TabIndex = 10;
			// 
			// bnPurple
			// 
			this.bnPurple.ActionImageList = null;
			this.bnPurple.BackColor = System.Drawing.Color.Transparent;
			this.bnPurple.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.bnPurple.BNImage = global::vFactory.Properties.Resources.LightPurple;
			this.bnPurple.isCheckBoxType = true;
			this.bnPurple.lightColor = System.Drawing.Color.Empty;
			this.bnPurple.Location = new System.Drawing.Point(17, 78);
			this.bnPurple.Name = "bnPurple";
			this.bnPurple.Size = new System.Drawing.Size(32, 32);
			this.bnPurple.TabIndex = 6;
			this.bnPurple.TheButtonType = ButtonToolbar.ButtonType.Other;
			// 
			// bnBlue
			// 
			this.bnBlue.ActionImageList = null;
			this.bnBlue.BackColor = System.Drawing.Color.Transparent;
			this.bnBlue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.bnBlue.BNImage = global::vFactory.Properties.Resources.LightBlue;
			this.bnBlue.isCheckBoxType = true;
			this.bnBlue.lightColor = System.Drawing.Color.Empty;
			this.bnBlue.Location = new System.Drawing.Point(53, 85);
			this.bnBlue.Name = "bnBlue";
			this.bnBlue.Size = new System.Drawing.Size(32, 32);
			this.bnBlue.TabIndex = 5;
			this.bnBlue.TheButtonType = ButtonToolbar.ButtonType.Other;
			// 
			// bnGreen
			// 
			this.bnGreen.ActionImageList = null;
			this.bnGreen.BackColor = System.Drawing.Color.Transparent;
			this.bnGreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.bnGreen.BNImage = global::vFactory.Properties.Resources.LightGreen;
			this.bnGreen.isCheckBoxType = true;
			this.bnGreen.lightColor = System.Drawing.Color.Empty;
			this.bnGreen.Location = new System.Drawing.Point(88, 62);
			this.bnGreen.Name = "bnGreen";
			this.bnGreen.Size = new System.Drawing.Size(32, 32);
			this.bnGreen.TabIndex = 4;
			this.bnGreen.TheButtonType = ButtonToolbar.ButtonType.Other;
			this.bnGreen.Load += new System.EventHandler(this.bnGreen_Load);
			// 
			// bnYellow
			// 
			this.bnYellow.ActionImageList = null;
			this.bnYellow.BackColor = System.Drawing.Color.Transparent;
			this.bnYellow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.bnYellow.BNImage = global::vFactory.Properties.Resources.LightYellow;
			this.bnYellow.isCheckBoxType = true;
			this.bnYellow.lightColor = System.Drawing.Color.Empty;
			this.bnYellow.Location = new System.Drawing.Point(77, 29);
			this.bnYellow.Name = "bnYellow";
			this.bnYellow.Size = new System.Drawing.Size(32, 32);
			this.bnYellow.TabIndex = 3;
			this.bnYellow.TheButtonType = ButtonToolbar.ButtonType.Other;
			// 
			// bnOrange
			// 
			this.bnOrange.ActionImageList = null;
			this.bnOrange.BackColor = System.Drawing.Color.Transparent;
			this.bnOrange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.bnOrange.BNImage = global::vFactory.Properties.Resources.LightOrange;
			this.bnOrange.isCheckBoxType = true;
			this.bnOrange.lightColor = System.Drawing.Color.Empty;
			this.bnOrange.Location = new System.Drawing.Point(40, 20);
			this.bnOrange.Name = "bnOrange";
			this.bnOrange.Size = new System.Drawing.Size(32, 32);
			this.bnOrange.TabIndex = 2;
			this.bnOrange.TheButtonType = ButtonToolbar.ButtonType.Other;
			// 
			// bnRed
			// 
			this.bnRed.ActionImageList = null;
			this.bnRed.BackColor = System.Drawing.Color.Transparent;
			this.bnRed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.bnRed.BNImage = global::vFactory.Properties.Resources.LightRed;
			this.bnRed.isCheckBoxType = true;
			this.bnRed.lightColor = System.Drawing.Color.Empty;
			this.bnRed.Location = new System.Drawing.Point(6, 44);
			this.bnRed.Name = "bnRed";
			this.bnRed.Size = new System.Drawing.Size(32, 32);
			this.bnRed.TabIndex = 1;
			this.bnRed.TheButtonType = ButtonToolbar.ButtonType.Other;
			// 
			// Light
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
			this.ClientSize = new System.Drawing.Size(438, 236);
			this.Controls.Add(this.factoryTagPicker1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.okCancelHelp1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.bnPurple);
			this.Controls.Add(this.bnBlue);
			this.Controls.Add(this.bnGreen);
			this.Controls.Add(this.bnYellow);
			this.Controls.Add(this.bnOrange);
			this.Controls.Add(this.bnRed);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ForeColor = System.Drawing.Color.White;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Light";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Light";
			this.Load += new System.EventHandler(this.Light_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Light_Paint);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Edits stay in the dialog until OK: the tag is written back to inputDataLight, and the
		/// colour to gridParent.toolNew.data, which OK sets to inputDataLight when null. Cancel
		/// writes neither.
		/// </summary>
		public Light(DataLight inputDataLight, Grid gridInput)
		{
			DataLightParent = inputDataLight;
			DataLightLocal = DataLight.transferDataOnly(inputDataLight);
			this.gridParent = gridInput;

			InitializeComponent();

			myValidTypes.allowBit = true;
			// Only bit tags are offered, and the picker cannot create new tags.
			myValidTypes.allowedDataCategories = ValidTypes.dataCategories.allMinusImmediate;
			myValidTypes.allowNewTags = false;

			factoryTagPicker1.tagPicker1.eventUpdateTag += new delegateUpdateTag(tagPicker1_eventUpdateTag);

			dictTagsLocal = connection.transferDictConnsDataOnly(gridInput.myConns); //perform deep copy since we updated the controller from the picker
			String tagLocal = Element.getText(inputDataLight.eKeyLight, true);

			factoryTagPicker1.tagPicker1.initialData(dictTagsLocal, myValidTypes, true, false, IPAddress.Parse("169.254.1.2"), tagLocal, false);

			// The order here sets the order in which Light_myClick walks the buttons; OK checks
			// the colours in its own fixed order.
			alLights.Add(this.bnRed);
			alLights.Add(this.bnOrange);
			alLights.Add(this.bnYellow);
			alLights.Add(this.bnGreen);
			alLights.Add(this.bnBlue);
			alLights.Add(this.bnPurple);

			for (int i = 0; i < alLights.Count; i++)
			{
				((ButtonToolbar)alLights[i]).myClick += new myClickDelegate(Light_myClick);
			}

			bnGreen.Refresh();

			okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);
			okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
			okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);

			setInitialValues();
		}

		void tagPicker1_eventUpdateTag(tagPicker inputTP, String sValue)
		{
		}

		void setInitialValues()
		{
			if (gridParent.toolNew.data != null)
			{
				// Cast directly rather than copied; toolNew.data must be a DataLight, or the cast
				// throws.
				DataLight dataLocal = (DataLight)gridParent.toolNew.data;

				// There is no default case, so a colour outside these six leaves every button
				// unchecked. OK then leaves onColor unchanged.
				switch (dataLocal.onColor)
				{
					case Form1.LightColors.red:
						bnRed.bChecked = true;
						break;
					case Form1.LightColors.orange:
						bnOrange.bChecked = true;
						break;
					case Form1.LightColors.yellow:
						bnYellow.bChecked = true;
						break;
					case Form1.LightColors.green:
						bnGreen.bChecked = true;
						break;
					case Form1.LightColors.blue:
						bnBlue.bChecked = true;
						break;
					case Form1.LightColors.purple:
						bnPurple.bChecked = true;
						break;
				}

			}
			else
			{
				bnGreen.bChecked = true;
			}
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
			// While the picker's combo box shows the invalid colour, OK does nothing and the
			// dialog stays open.
			if (factoryTagPicker1.tagPicker1.cb.BackColor != ValidTypes.getColor(ValidTypes.myColors.invalid))
			{
				DataLightParent.eKeyLight = Element.transferTagPickerDataToElement(factoryTagPicker1.tagPicker1.myTPData);
				// A tool placed without data takes the data that holds its tag.
				if (gridParent.toolNew.data == null)
					gridParent.toolNew.data = DataLightParent;

				// The first checked button in this chain decides the colour. Light_myClick
				// normally keeps only one button checked.
				if (bnRed.bChecked)
				{
					((DataLight)gridParent.toolNew.data).onColor = Form1.LightColors.red;
				}
				else if (bnOrange.bChecked)
				{
					((DataLight)gridParent.toolNew.data).onColor = Form1.LightColors.orange;
				}
				else if (bnYellow.bChecked)
				{
					((DataLight)gridParent.toolNew.data).onColor = Form1.LightColors.yellow;
				}
				else if (bnGreen.bChecked)
				{
					((DataLight)gridParent.toolNew.data).onColor = Form1.LightColors.green;
				}
				else if (bnBlue.bChecked)
				{
					((DataLight)gridParent.toolNew.data).onColor = Form1.LightColors.blue;
				}
				else if (bnPurple.bChecked)
				{
					((DataLight)gridParent.toolNew.data).onColor = Form1.LightColors.purple;
				}

				// This flag is set only on an accepted OK; Cancel closes without setting it.
				gridParent.bFormOK = true;

				this.Close();
			}
		}



		/// <summary>
		/// The field initialiser runs before the constructor body, so the list is ready when the
		/// constructor fills it.
		/// </summary>
		ArrayList alLights = new ArrayList();
		/// <summary>
		/// Radio-group behaviour: the clicked button stays checked, every other button is
		/// unchecked, and each one is refreshed so its look is redrawn.
		/// </summary>
		void Light_myClick(ButtonToolbar sender)
		{
			for (int i = 0; i < alLights.Count; i++)
			{
				ButtonToolbar button = (ButtonToolbar)alLights[i];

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

		private void Light_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The fade is drawn to the current client size on every paint, so it follows any change in
		/// the dialog's size.
		/// </summary>
		private void Light_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			DrawingMain.drawFormUpperFade(g, this.ClientSize.Height, this.ClientSize.Width);
		}

		private void bnGreen_Load(object sender, EventArgs e)
		{

		}
	}
}
