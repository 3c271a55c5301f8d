/*
 * A modal form that edits the data of one toolbar tool, either a button (plain, or change-job with
 * a recipe) or a radio with up to six value and label rows. The constructor reads the tool's data
 * into the controls, using the object returned by transferDataOnly. It also sets up the type
 * filters that limit what each tag picker may select. Whenever the target tag's data type changes,
 * tagPicker1_eventTextAltered narrows every value picker to that one type. OK validates the input,
 * writes it into the data object held by the tool, sets the grid's bFormOK flag and closes; Cancel
 * closes without writing anything.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using Renrorio;

namespace vFactory
{
    public class ButtonOrRadio : Form
	{
		/// <summary>
		/// Source of the recipe list (parentForm1.alRecipeData) and of the connections; its bFormOK
		/// is set to true only when OK saves.
		/// </summary>
		private Grid gridParent;
        private IContainer components;
		private OKCancelHelp okCancelHelp1;
        private TextBox tbLabel;
		private Label label2;
        private Renrorio.tagPicker tpValue;
        /// <summary>
        /// Its inner tagPicker1 selects the target tag, for either the button or the radio; its
        /// data type drives the filters on the value pickers.
        /// </summary>
        public FactoryTagPicker factoryTagPicker1;
        private tagPicker tpValue2;
        private TextBox tbLabel2;
        private tagPicker tpValue3;
        private TextBox tbLabel3;
        private tagPicker tpValue5;
        private TextBox tbLabel5;
        private tagPicker tpValue4;
        private TextBox tbLabel4;
        private tagPicker tpValue6;
        private TextBox tbLabel6;
        private FlowLayoutPanel flowLayoutPanel1;
        private RadioButton rbButton;
        private RadioButton rbChangeJobButton;
        private FlowLayoutPanel flowButtonLabels;
        private FlowLayoutPanel flowButton;
        private FlowLayoutPanel flowLayoutPanel3;
        private FlowLayoutPanel flowLayoutPanel4;
        private FlowLayoutPanel flowLayoutPanel5;
        private FlowLayoutPanel flowLayoutPanel6;
        private FlowLayoutPanel flowLayoutPanel7;
        private FlowLayoutPanel flowRecipe;
        private ComboBox cbRecipe;
        private Label label4;
        private FlowLayoutPanel flowRadio;
        private Label label5;
        private Label label6;
        private TextBox tbRecipeLabel;
        private FlowLayoutPanel flowButtonTypes;
        private FlowLayoutPanel flowButtonTag;
        private FlowLayoutPanel flowLayoutPanel8;
        private Label label7;
        private Label label8;
		/// <summary>
		/// The order of steps matters. toolParent is set before InitializeComponent and before the
		/// radio buttons are checked, because the CheckedChanged handlers call adjustScreenItems,
		/// which reads toolParent.type. defineVTs runs before any initialData call that receives
		/// the filters. alValueTPs is filled before tagPicker1_eventTextAltered loops over it.
		/// </summary>
		public ButtonOrRadio(Tool inputTool, Grid gridInput)
		{
			toolParent = inputTool;
			gridParent = gridInput;
			InitializeComponent();
            // Transparent backgrounds let the form's painted fade show through these panels and
            // labels.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            factoryTagPicker1.tagPicker1.BackColor = Color.Transparent;
            factoryTagPicker1.BackColor = Color.Transparent;
            flowLayoutPanel1.BackColor = Color.Transparent;
            flowButtonTypes.BackColor = Color.Transparent;
            flowButtonTag.BackColor = Color.Transparent;
            flowLayoutPanel8.BackColor = Color.Transparent;
            factoryTagPicker1.BackColor = Color.Transparent;
            label7.BackColor = Color.Transparent;
            label8.BackColor = Color.Transparent;


			// One connection dictionary, built from the grid's connections, is passed to every tag
			// picker below.
			dictTagsLocal = connection.transferDictConnsDataOnly(gridInput.myConns);
			defineVTs();

            // alValueTPs[i] and alLabels[i] form one row; the radio load and save loops rely on
            // this shared index order.
            alValueTPs.Add(tpValue);
            alValueTPs.Add(tpValue2);
            alValueTPs.Add(tpValue3);
            alValueTPs.Add(tpValue4);
            alValueTPs.Add(tpValue5);
            alValueTPs.Add(tpValue6);

            alLabels.Add(tbLabel);
            alLabels.Add(tbLabel2);
            alLabels.Add(tbLabel3);
            alLabels.Add(tbLabel4);
            alLabels.Add(tbLabel5);
            alLabels.Add(tbLabel6);


			// Any tool type other than Button takes the radio path here, and its data is cast to
			// DataRadio.
			if (inputTool.type == ButtonToolbar.ButtonType.Button)
			{
                this.Text = "Button";
				dataButtonParent = (DataButton)inputTool.data;
				dataButtonLocal = DataButton.transferDataOnly((DataButton)inputTool.data);

				// The saved button subtype decides which text box shows sLabel and which radio
				// button starts checked; checking it also fires adjustScreenItems.
				if (dataButtonParent.myButtonType == DataButton.ButtonType.Button)
				{
					tbLabel.Text = dataButtonLocal.sLabel.ToString();
                    rbButton.Checked = true;
				}
				else
				{
                    rbChangeJobButton.Checked = true;
                    tbRecipeLabel.Text = dataButtonLocal.sLabel.ToString();
				}

				string sButton = Element.getText(dataButtonLocal.eButton, true);
				factoryTagPicker1.tagPicker1.initialData(dictTagsLocal, myValidTypes, true, false, IPAddress.Parse("169.254.1.2"), sButton, false);
                factoryTagPicker1.tagPicker1.eventTextAltered += new delegateTextAltered(tagPicker1_eventTextAltered);
                factoryTagPicker1.tagPicker1.eventUpdateTag += new delegateUpdateTag(tagPicker1_eventUpdateTag);

				string sValue = Element.getText(dataButtonLocal.eValue, true);
                tpValue.initialData(dictTagsLocal, myVTValue, true, false, IPAddress.Parse("169.254.1.2"), sValue, false);

				// With a saved target, the handler runs once so the value picker is limited to the
				// target's data type before it is shown.
				if (sButton != "")
                    tagPicker1_eventTextAltered("");

                setupTP(tpValue);

                for (int x = 0; x < gridParent.parentForm1.alRecipeData.Count; x++)
                {
                    RecipeData recipeData = (RecipeData)gridParent.parentForm1.alRecipeData[x];
                    string sReturn = recipeData.sName;
                    cbRecipe.Items.Add(sReturn);
                }

                if (gridParent.parentForm1.alRecipeData.Count > 0)
                {
                    if (dataButtonParent.sRecipe != "")
                        cbRecipe.SelectedItem = dataButtonParent.sRecipe;
                    else
                        cbRecipe.SelectedIndex = 0;
                }

                // With the designer sizes this is 20 + 46 + 67 + 30 + 18 + 28 * 3 = 265; the
                // heights of flowRadio and flowRecipe are not added.
                Height = flowLayoutPanel1.Location.Y + flowButtonTypes.Height + flowButtonTag.Height + flowButton.Height + flowButtonLabels.Height + (okCancelHelp1.Height * 3);
			}
			else
			{
                this.Text = "Radio";
				dataRadioParent = (DataRadio)inputTool.data;
				dataRadioLocal = DataRadio.transferDataOnly((DataRadio)inputTool.data);

				string sRadio = Element.getText(dataRadioLocal.eRadio, true);
				factoryTagPicker1.tagPicker1.initialData(dictTagsLocal, myValidTypes, true, false, IPAddress.Parse("169.254.1.2"), sRadio, false);
                factoryTagPicker1.tagPicker1.eventTextAltered += new delegateTextAltered(tagPicker1_eventTextAltered);
                factoryTagPicker1.tagPicker1.eventUpdateTag += new delegateUpdateTag(tagPicker1_eventUpdateTag);

				// Saved lists may be shorter than six. Missing rows keep their designer label text
				// and load an empty value.
				for (int i = 0; i < alValueTPs.Count; i++)
				{
                    if (dataRadioLocal.alLabels.Count > i)
                        ((TextBox)alLabels[i]).Text = (string)dataRadioLocal.alLabels[i];

                    string sValue = "";
                    if (dataRadioLocal.alValues.Count > i)
                        sValue = Element.getText((Element)dataRadioLocal.alValues[i], true);

                    // Only the first two pickers (i = 0 and 1) pass false here; pickers 2 to 5
                    // pass true.
                    bool bBlank = false;
                    if (i > 1)
                        bBlank = true;    //extra tps shouldn't have non-blank info

                    ((tagPicker)alValueTPs[i]).initialData(dictTagsLocal, myVTValue, true, false, IPAddress.Parse("169.254.1.2"), sValue, bBlank);
                    setupTP((tagPicker)alValueTPs[i]);
				}

				if (sRadio != "")
                    tagPicker1_eventTextAltered("");
			}

			// Called directly as well, because the radio path checks no radio button and so raises
			// no CheckedChanged.
			adjustScreenItems();

			okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);
			okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
			okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);

            // Enabled only after every picker has been loaded above.
            factoryTagPicker1.tagPicker1.bThrowTextAlteredEvents = true;
		}

        /// <summary>
        /// Applied to each value picker. It subscribes tpValue_eventUpdateTag, disposes the
        /// picker's bn control and makes its combo a Simple style box as wide as tpValue.
        /// </summary>
        private void setupTP(tagPicker inputTP)
        {
            inputTP.eventUpdateTag += new delegateUpdateTag(tpValue_eventUpdateTag);
            inputTP.cb.Anchor = ((AnchorStyles.Top | AnchorStyles.Left));
            inputTP.bMakeCBFullWidth = true;
            inputTP.cb.Width = tpValue.Width;
            inputTP.bn.Dispose();
            inputTP.cb.DropDownStyle = ComboBoxStyle.Simple;
        }

		/// <summary>
		/// myValidTypes (target tag) allows six data types, remoteWritable tags only and no new
		/// tags. myVTValue and the six single-type filters allow only the immediate category. Each
		/// vt* filter allows just one type and is swapped into the value pickers by
		/// tagPicker1_eventTextAltered.
		/// </summary>
		private void defineVTs()
		{
			myValidTypes.allowBit = true;
			myValidTypes.allowChar = true;
			myValidTypes.allowI16 = true;
			myValidTypes.allowUI16 = true;
			myValidTypes.allowI32 = true;
			myValidTypes.allowFloat = true;

			myValidTypes.allowNewTags = false;
			myValidTypes.allowedDataCategories = ValidTypes.dataCategories.remoteWritable;
			myVTValue.allowedDataCategories = ValidTypes.dataCategories.immediate;

			vtBool.allowBit = true;
			vtChar.allowChar = true;
			vtFloat.allowFloat = true;
			vtI16.allowI16 = true;
			vtI32.allowI32 = true;
			vtUI16.allowUI16 = true;

			vtBool.allowNewTags = false;
			vtChar.allowNewTags = false;
			vtFloat.allowNewTags = false;
			vtI16.allowNewTags = false;
			vtI32.allowNewTags = false;
			vtUI16.allowNewTags = false;

			vtBool.allowedDataCategories = ValidTypes.dataCategories.immediate;
			vtChar.allowedDataCategories = ValidTypes.dataCategories.immediate;
			vtFloat.allowedDataCategories = ValidTypes.dataCategories.immediate;
			vtI16.allowedDataCategories= ValidTypes.dataCategories.immediate;
			vtI32.allowedDataCategories = ValidTypes.dataCategories.immediate;
			vtUI16.allowedDataCategories = ValidTypes.dataCategories.immediate;
		}

        private void tpValue_eventUpdateTag(tagPicker inputTP, string sValue)
        {
            
        }

        private void tagPicker1_eventUpdateTag(tagPicker inputTP, string sValue)
        {
            
        }

		/// <summary>
		/// The result depends only on the target picker's current dtAddress. For example, an _i16
		/// target gives every value picker vtI16. A type not listed in the switch leaves each
		/// picker's previous filter in place. Each picker is then refreshed and its error status
		/// checked again against the new filter.
		/// </summary>
		private void tagPicker1_eventTextAltered(string sValue)
		{
			for (int i = 0; i < alValueTPs.Count; i++)
			{
				switch (factoryTagPicker1.tagPicker1.myTPData.dtAddress)
				{
					case dataTypes._bit: ((tagPicker)alValueTPs[i]).myTPData.vtElement = vtBool; break;
					case dataTypes._char: ((tagPicker)alValueTPs[i]).myTPData.vtElement = vtChar; break;
					case dataTypes._i16: ((tagPicker)alValueTPs[i]).myTPData.vtElement = vtI16; break;
					case dataTypes._ui16: ((tagPicker)alValueTPs[i]).myTPData.vtElement = vtUI16; break;
					case dataTypes._i32: ((tagPicker)alValueTPs[i]).myTPData.vtElement = vtI32; break;
					case dataTypes._float: ((tagPicker)alValueTPs[i]).myTPData.vtElement = vtFloat; break;
				}

                ((tagPicker)alValueTPs[i]).updateTagPicker();
                ((tagPicker)alValueTPs[i]).adjustErrorStatus();
			}
		}

		private void okCancelHelp1_clickHelp()
		{
		}

		/// <summary>
		/// Leaves the tool data and gridParent.bFormOK unchanged.
		/// </summary>
		private void okCancelHelp1_clickCancel()
		{
			Close();
		}



		/// <summary>
		/// On any early return the form stays open with nothing written.
		/// </summary>
		private void okCancelHelp1_clickOK()
		{
			if (toolParent.type == ButtonToolbar.ButtonType.Button)
			{
                if (rbButton.Checked)
                {
                    // A picker's combo colored with the invalid color blocks saving. This check
                    // only runs for a plain button.
                    if (factoryTagPicker1.tagPicker1.cb.BackColor == ValidTypes.getColor(ValidTypes.myColors.invalid)
                       || tpValue.cb.BackColor == ValidTypes.getColor(ValidTypes.myColors.invalid))
                    {
                        return;
                    }

                    dataButtonParent.sLabel = tbLabel.Text;
                    dataButtonParent.myButtonType = DataButton.ButtonType.Button;
                    
                }
                else
                {
                    // An empty recipe list leaves cbRecipe.Text empty, and that empty text is what
                    // gets stored.
                    dataButtonParent.sLabel = tbRecipeLabel.Text;
                    dataButtonParent.sRecipe = cbRecipe.Text;
                    dataButtonParent.myButtonType = DataButton.ButtonType.ChangeJob;
                }

				// Both elements are written for either button subtype.
				dataButtonParent.eButton = Element.transferTagPickerDataToElement(factoryTagPicker1.tagPicker1.myTPData);
				dataButtonParent.eValue = Element.transferTagPickerDataToElement(tpValue.myTPData);

				gridParent.bFormOK = true;
				Close();
			}
			else if (toolParent.type == ButtonToolbar.ButtonType.Radio)
			{
                // Saving is blocked when cell.validateFunction returns false for the six value
                // pickers.
                if (!cell.validateFunction(alValueTPs))
                    return;

                if (factoryTagPicker1.tagPicker1.cb.BackColor == ValidTypes.getColor(ValidTypes.myColors.invalid))
					return;

				// The lists are rebuilt from scratch, and rows whose value address is empty are
				// skipped. For example, if only rows 1, 2 and 4 are filled, 3 values and 3 labels
				// are stored in matching order, and the tool height becomes 3.
				dataRadioParent.alValues.Clear();
                dataRadioParent.alLabels.Clear();

				for (int i = 0; i < alValueTPs.Count; i++)
				{
					Element e = Element.transferTagPickerDataToElement(((tagPicker)alValueTPs[i]).myTPData);
					if (e.sAddress != "")
                    {
                        dataRadioParent.alValues.Add(e);
                        dataRadioParent.alLabels.Add(((TextBox)alLabels[i]).Text);
                    }
				}

				dataRadioParent.eRadio = Element.transferTagPickerDataToElement(factoryTagPicker1.tagPicker1.myTPData);
				// The tool's height equals the number of stored radio rows.
				toolParent.height = dataRadioParent.alValues.Count;

				gridParent.bFormOK = true;
				Close();
			}
		}

		/// <summary>
		/// Paints a fade across the form; the transparent controls set in the constructor show it.
		/// </summary>
		private void ButtonOrRadio_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
            DrawingMain.drawFormUpperFade(g, ClientSize.Height, ClientSize.Width);
		}

        private void rbButton_CheckedChanged(object sender, EventArgs e)
        {
            adjustScreenItems();
        }

        private void rbChangeJobButton_CheckedChanged(object sender, EventArgs e)
        {
            adjustScreenItems();
        }

        /// <summary>
        /// Plain button shows the target tag, subtype choice, column captions and one value row.
        /// Change-job shows only the subtype choice and the recipe panel. Radio hides the subtype
        /// choice and shows the tag, captions and all six rows, the first row being flowButton. If
        /// neither subtype button is checked, nothing changes.
        /// </summary>
        private void adjustScreenItems()
        {
            if (toolParent.type == ButtonToolbar.ButtonType.Button)
            {
                if (rbButton.Checked)
                {
                    flowButtonTag.Visible = true;
                    flowButtonTypes.Visible = true;
                    flowButtonLabels.Visible = true;
                    flowButton.Visible = true;
                    flowRadio.Visible = false;
                    flowRecipe.Visible = false;
                }
                else if (rbChangeJobButton.Checked)
                {
                    flowButtonTag.Visible = false;
                    flowButtonTypes.Visible = true;
                    flowButtonLabels.Visible = false;
                    flowButton.Visible = false;
                    flowRadio.Visible = false;
                    flowRecipe.Visible = true;
                }
            }
            else if (toolParent.type == ButtonToolbar.ButtonType.Radio)
            {
                flowButtonTag.Visible = true;
                flowButtonTypes.Visible = false;
                flowButtonLabels.Visible = true;
                flowButton.Visible = true;
                flowRadio.Visible = true;
                flowRecipe.Visible = false;
            }
        }

		/// <summary>
		/// Replaced in the constructor for whichever kind the tool is; the other kind keeps its
		/// fresh instance.
		/// </summary>
		private DataButton dataButtonLocal = new DataButton();
		private DataButton dataButtonParent = new DataButton();

		private DataRadio dataRadioLocal = new DataRadio();
		private DataRadio dataRadioParent = new DataRadio();

		ValidTypes myValidTypes = new ValidTypes();
		ValidTypes myVTValue = new ValidTypes();

		private ValidTypes vtBool = new ValidTypes();
		private ValidTypes vtChar = new ValidTypes();
		private ValidTypes vtUI16 = new ValidTypes();
		private ValidTypes vtI16 = new ValidTypes();
		private ValidTypes vtI32 = new ValidTypes();
		private ValidTypes vtFloat = new ValidTypes();

		/// <summary>
		/// Replaced by the constructor's inputTool before any handler reads it.
		/// </summary>
		private Tool toolParent = new Tool();

		dictionaryConnections dictTagsLocal = new dictionaryConnections();

        /// <summary>
        /// Six pickers and six label boxes, in the same row order.
        /// </summary>
        ArrayList alValueTPs = new ArrayList();
        ArrayList alLabels = new ArrayList();

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// flowLayoutPanel1 stacks six panels top to bottom: subtype choice, target tag, captions,
		/// first value row, five more radio rows, and recipe. Hidden panels take no space in a flow
		/// layout, so the visible ones close up.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ButtonOrRadio));
            this.tbLabel = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbLabel2 = new System.Windows.Forms.TextBox();
            this.tbLabel3 = new System.Windows.Forms.TextBox();
            this.tbLabel5 = new System.Windows.Forms.TextBox();
            this.tbLabel4 = new System.Windows.Forms.TextBox();
            this.tbLabel6 = new System.Windows.Forms.TextBox();
            this.tpValue6 = new Renrorio.tagPicker();
            this.tpValue5 = new Renrorio.tagPicker();
            this.tpValue4 = new Renrorio.tagPicker();
            this.tpValue3 = new Renrorio.tagPicker();
            this.tpValue2 = new Renrorio.tagPicker();
            this.tpValue = new Renrorio.tagPicker();
            this.factoryTagPicker1 = new vFactory.FactoryTagPicker();
            this.okCancelHelp1 = new Renrorio.OKCancelHelp();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowButtonTypes = new System.Windows.Forms.FlowLayoutPanel();
            this.rbButton = new System.Windows.Forms.RadioButton();
            this.rbChangeJobButton = new System.Windows.Forms.RadioButton();
            this.flowButtonTag = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.flowButtonLabels = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.flowButton = new System.Windows.Forms.FlowLayoutPanel();
            this.flowRadio = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowRecipe = new System.Windows.Forms.FlowLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.cbRecipe = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbRecipeLabel = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowButtonTypes.SuspendLayout();
            this.flowButtonTag.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.flowButtonLabels.SuspendLayout();
            this.flowButton.SuspendLayout();
            this.flowRadio.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.flowRecipe.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbLabel
            // 
            this.tbLabel.Location = new System.Drawing.Point(169, 0);
            this.tbLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tbLabel.Name = "tbLabel";
            this.tbLabel.Size = new System.Drawing.Size(162, 21);
            this.tbLabel.TabIndex = 81;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(168, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(12, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 82;
            this.label2.Text = "Label";
            // 
            // tbLabel2
            // 
            this.tbLabel2.Location = new System.Drawing.Point(169, 3);
            this.tbLabel2.Name = "tbLabel2";
            this.tbLabel2.Size = new System.Drawing.Size(162, 21);
            this.tbLabel2.TabIndex = 85;
            // 
            // tbLabel3
            // 
            this.tbLabel3.Location = new System.Drawing.Point(169, 3);
            this.tbLabel3.Name = "tbLabel3";
            this.tbLabel3.Size = new System.Drawing.Size(162, 21);
            this.tbLabel3.TabIndex = 87;
            // 
            // tbLabel5
            // 
            this.tbLabel5.Location = new System.Drawing.Point(169, 3);
            this.tbLabel5.Name = "tbLabel5";
            this.tbLabel5.Size = new System.Drawing.Size(162, 21);
            this.tbLabel5.TabIndex = 91;
            // 
            // tbLabel4
            // 
            this.tbLabel4.Location = new System.Drawing.Point(169, 3);
            this.tbLabel4.Name = "tbLabel4";
            this.tbLabel4.Size = new System.Drawing.Size(162, 21);
            this.tbLabel4.TabIndex = 89;
            // 
            // tbLabel6
            // 
            this.tbLabel6.Location = new System.Drawing.Point(169, 3);
            this.tbLabel6.Name = "tbLabel6";
            this.tbLabel6.Size = new System.Drawing.Size(162, 21);
            this.tbLabel6.TabIndex = 93;
            // 
            // tpValue6
            // 
            this.tpValue6.BackColor = System.Drawing.Color.White;
            this.tpValue6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpValue6.ForeColor = System.Drawing.Color.White;
            this.tpValue6.Location = new System.Drawing.Point(3, 3);
            this.tpValue6.Name = "tpValue6";
            this.tpValue6.Size = new System.Drawing.Size(160, 23);
            this.tpValue6.TabIndex = 94;
            // 
            // tpValue5
            // 
            this.tpValue5.BackColor = System.Drawing.Color.White;
            this.tpValue5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpValue5.ForeColor = System.Drawing.Color.White;
            this.tpValue5.Location = new System.Drawing.Point(3, 3);
            this.tpValue5.Name = "tpValue5";
            this.tpValue5.Size = new System.Drawing.Size(160, 23);
            this.tpValue5.TabIndex = 92;
            // 
            // tpValue4
            // 
            this.tpValue4.BackColor = System.Drawing.Color.White;
            this.tpValue4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpValue4.ForeColor = System.Drawing.Color.White;
            this.tpValue4.Location = new System.Drawing.Point(3, 3);
            this.tpValue4.Name = "tpValue4";
            this.tpValue4.Size = new System.Drawing.Size(160, 23);
            this.tpValue4.TabIndex = 90;
            // 
            // tpValue3
            // 
            this.tpValue3.BackColor = System.Drawing.Color.White;
            this.tpValue3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpValue3.ForeColor = System.Drawing.Color.White;
            this.tpValue3.Location = new System.Drawing.Point(3, 3);
            this.tpValue3.Name = "tpValue3";
            this.tpValue3.Size = new System.Drawing.Size(160, 23);
            this.tpValue3.TabIndex = 88;
            // 
            // tpValue2
            // 
            this.tpValue2.BackColor = System.Drawing.Color.White;
            this.tpValue2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpValue2.ForeColor = System.Drawing.Color.White;
            this.tpValue2.Location = new System.Drawing.Point(3, 3);
            this.tpValue2.Name = "tpValue2";
            this.tpValue2.Size = new System.Drawing.Size(160, 23);
            this.tpValue2.TabIndex = 86;
            // 
            // tpValue
            // 
            this.tpValue.BackColor = System.Drawing.Color.White;
            this.tpValue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpValue.ForeColor = System.Drawing.Color.White;
            this.tpValue.Location = new System.Drawing.Point(3, 0);
            this.tpValue.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tpValue.Name = "tpValue";
            this.tpValue.Size = new System.Drawing.Size(160, 23);
            this.tpValue.TabIndex = 83;
            // 
            // factoryTagPicker1
            // 
            this.factoryTagPicker1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.factoryTagPicker1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.factoryTagPicker1.Location = new System.Drawing.Point(3, 24);
            this.factoryTagPicker1.Name = "factoryTagPicker1";
            this.factoryTagPicker1.Size = new System.Drawing.Size(330, 23);
            this.factoryTagPicker1.TabIndex = 80;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Location = new System.Drawing.Point(0, 617);
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new System.Drawing.Size(394, 28);
            this.okCancelHelp1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.flowButtonTypes);
            this.flowLayoutPanel1.Controls.Add(this.flowButtonTag);
            this.flowLayoutPanel1.Controls.Add(this.flowButtonLabels);
            this.flowLayoutPanel1.Controls.Add(this.flowButton);
            this.flowLayoutPanel1.Controls.Add(this.flowRadio);
            this.flowLayoutPanel1.Controls.Add(this.flowRecipe);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(22, 20);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(372, 469);
            this.flowLayoutPanel1.TabIndex = 95;
            // 
            // flowButtonTypes
            // 
            this.flowButtonTypes.Controls.Add(this.rbButton);
            this.flowButtonTypes.Controls.Add(this.rbChangeJobButton);
            this.flowButtonTypes.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowButtonTypes.Location = new System.Drawing.Point(0, 0);
            this.flowButtonTypes.Margin = new System.Windows.Forms.Padding(0);
            this.flowButtonTypes.Name = "flowButtonTypes";
            this.flowButtonTypes.Size = new System.Drawing.Size(345, 46);
            this.flowButtonTypes.TabIndex = 100;
            // 
            // rbButton
            // 
            this.rbButton.AutoSize = true;
            this.rbButton.Location = new System.Drawing.Point(3, 3);
            this.rbButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.rbButton.Name = "rbButton";
            this.rbButton.Size = new System.Drawing.Size(57, 17);
            this.rbButton.TabIndex = 0;
            this.rbButton.TabStop = true;
            this.rbButton.Text = "Button";
            this.rbButton.UseVisualStyleBackColor = true;
            this.rbButton.CheckedChanged += new System.EventHandler(this.rbButton_CheckedChanged);
            // 
            // rbChangeJobButton
            // 
            this.rbChangeJobButton.AutoSize = true;
            this.rbChangeJobButton.Location = new System.Drawing.Point(3, 20);
            this.rbChangeJobButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.rbChangeJobButton.Name = "rbChangeJobButton";
            this.rbChangeJobButton.Size = new System.Drawing.Size(241, 17);
            this.rbChangeJobButton.TabIndex = 1;
            this.rbChangeJobButton.TabStop = true;
            this.rbChangeJobButton.Text = "Change Job Button (this is used with recipes)";
            this.rbChangeJobButton.UseVisualStyleBackColor = true;
            this.rbChangeJobButton.CheckedChanged += new System.EventHandler(this.rbChangeJobButton_CheckedChanged);
            // 
            // flowButtonTag
            // 
            this.flowButtonTag.Controls.Add(this.flowLayoutPanel8);
            this.flowButtonTag.Controls.Add(this.factoryTagPicker1);
            this.flowButtonTag.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowButtonTag.Location = new System.Drawing.Point(0, 46);
            this.flowButtonTag.Margin = new System.Windows.Forms.Padding(0);
            this.flowButtonTag.Name = "flowButtonTag";
            this.flowButtonTag.Size = new System.Drawing.Size(345, 67);
            this.flowButtonTag.TabIndex = 101;
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.Controls.Add(this.label7);
            this.flowLayoutPanel8.Controls.Add(this.label8);
            this.flowLayoutPanel8.Location = new System.Drawing.Point(0, 3);
            this.flowLayoutPanel8.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(345, 18);
            this.flowLayoutPanel8.TabIndex = 98;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 13);
            this.label7.TabIndex = 84;
            this.label7.Text = "Select Controller";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(167, 0);
            this.label8.Margin = new System.Windows.Forms.Padding(75, 0, 3, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 82;
            this.label8.Text = "Select Tag";
            // 
            // flowButtonLabels
            // 
            this.flowButtonLabels.Controls.Add(this.label4);
            this.flowButtonLabels.Controls.Add(this.label2);
            this.flowButtonLabels.Location = new System.Drawing.Point(0, 116);
            this.flowButtonLabels.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flowButtonLabels.Name = "flowButtonLabels";
            this.flowButtonLabels.Size = new System.Drawing.Size(345, 18);
            this.flowButtonLabels.TabIndex = 97;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 13);
            this.label4.TabIndex = 84;
            this.label4.Text = "Value when pressed (number)";
            // 
            // flowButton
            // 
            this.flowButton.Controls.Add(this.tpValue);
            this.flowButton.Controls.Add(this.tbLabel);
            this.flowButton.Location = new System.Drawing.Point(0, 134);
            this.flowButton.Margin = new System.Windows.Forms.Padding(0);
            this.flowButton.Name = "flowButton";
            this.flowButton.Size = new System.Drawing.Size(345, 30);
            this.flowButton.TabIndex = 96;
            // 
            // flowRadio
            // 
            this.flowRadio.Controls.Add(this.flowLayoutPanel3);
            this.flowRadio.Controls.Add(this.flowLayoutPanel4);
            this.flowRadio.Controls.Add(this.flowLayoutPanel5);
            this.flowRadio.Controls.Add(this.flowLayoutPanel6);
            this.flowRadio.Controls.Add(this.flowLayoutPanel7);
            this.flowRadio.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowRadio.Location = new System.Drawing.Point(0, 164);
            this.flowRadio.Margin = new System.Windows.Forms.Padding(0);
            this.flowRadio.Name = "flowRadio";
            this.flowRadio.Size = new System.Drawing.Size(355, 164);
            this.flowRadio.TabIndex = 100;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.tpValue2);
            this.flowLayoutPanel3.Controls.Add(this.tbLabel2);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(345, 30);
            this.flowLayoutPanel3.TabIndex = 97;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.tpValue3);
            this.flowLayoutPanel4.Controls.Add(this.tbLabel3);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(0, 30);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(345, 30);
            this.flowLayoutPanel4.TabIndex = 98;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.tpValue4);
            this.flowLayoutPanel5.Controls.Add(this.tbLabel4);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(0, 60);
            this.flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(345, 30);
            this.flowLayoutPanel5.TabIndex = 98;
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.tpValue5);
            this.flowLayoutPanel6.Controls.Add(this.tbLabel5);
            this.flowLayoutPanel6.Location = new System.Drawing.Point(0, 90);
            this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(345, 30);
            this.flowLayoutPanel6.TabIndex = 98;
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.tpValue6);
            this.flowLayoutPanel7.Controls.Add(this.tbLabel6);
            this.flowLayoutPanel7.Location = new System.Drawing.Point(0, 120);
            this.flowLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(345, 30);
            this.flowLayoutPanel7.TabIndex = 98;
            // 
            // flowRecipe
            // 
            this.flowRecipe.Controls.Add(this.label5);
            this.flowRecipe.Controls.Add(this.cbRecipe);
            this.flowRecipe.Controls.Add(this.label6);
            this.flowRecipe.Controls.Add(this.tbRecipeLabel);
            this.flowRecipe.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowRecipe.Location = new System.Drawing.Point(0, 328);
            this.flowRecipe.Margin = new System.Windows.Forms.Padding(0);
            this.flowRecipe.Name = "flowRecipe";
            this.flowRecipe.Size = new System.Drawing.Size(345, 81);
            this.flowRecipe.TabIndex = 99;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 85;
            this.label5.Text = "Recipe";
            // 
            // cbRecipe
            // 
            this.cbRecipe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRecipe.FormattingEnabled = true;
            this.cbRecipe.Location = new System.Drawing.Point(3, 13);
            this.cbRecipe.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.cbRecipe.Name = "cbRecipe";
            this.cbRecipe.Size = new System.Drawing.Size(160, 21);
            this.cbRecipe.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(125, 13);
            this.label6.TabIndex = 89;
            this.label6.Text = "Label (ex: \'Change Job\")";
            // 
            // tbRecipeLabel
            // 
            this.tbRecipeLabel.Location = new System.Drawing.Point(3, 50);
            this.tbRecipeLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tbRecipeLabel.Name = "tbRecipeLabel";
            this.tbRecipeLabel.Size = new System.Drawing.Size(160, 21);
            this.tbRecipeLabel.TabIndex = 88;
            // 
            // ButtonOrRadio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(394, 645);
            this.Controls.Add(this.okCancelHelp1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ButtonOrRadio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Button or Radio";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ButtonOrRadio_Paint);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowButtonTypes.ResumeLayout(false);
            this.flowButtonTypes.PerformLayout();
            this.flowButtonTag.ResumeLayout(false);
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            this.flowButtonLabels.ResumeLayout(false);
            this.flowButtonLabels.PerformLayout();
            this.flowButton.ResumeLayout(false);
            this.flowButton.PerformLayout();
            this.flowRadio.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.flowRecipe.ResumeLayout(false);
            this.flowRecipe.PerformLayout();
            this.ResumeLayout(false);

		}

	}
}
