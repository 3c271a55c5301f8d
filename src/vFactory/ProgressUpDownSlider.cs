/*
 * Dialog that edits the tag settings of a Progress, UpDown or Slider tool placed on a Grid. The
 * constructor picks the tool's data object by tool type and fills a main tag picker plus Min, Max
 * and Increment pickers from its elements. Whenever the main tag's text changes,
 * adjustTPValidTypes limits the three value pickers to the main tag's data type. OK writes the
 * picker data back into the chosen data object and sets gridParent.bFormOK; Cancel closes without
 * touching either. defineVTs reads toolParent.type, so toolParent must be assigned before it runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Net;
using Renrorio;

namespace vFactory
{
    public class ProgressUpDownSlider : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Renrorio.OKCancelHelp okCancelHelp1;
        private System.Windows.Forms.Label label1;
        private FactoryTagPicker factoryTagPicker1;
        private System.Windows.Forms.Label label3;
        private Renrorio.tagPicker tpMin;
        private Renrorio.tagPicker tpMax;
        private Renrorio.tagPicker tpIncrement;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelIncrement;
        /// <summary>
        /// Grid that receives bFormOK = true when OK saves; it also supplies the connections the
        /// pickers list.
        /// </summary>
        private Grid gridParent;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressUpDownSlider));
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelIncrement = new System.Windows.Forms.Label();
            this.tpIncrement = new Renrorio.tagPicker();
            this.tpMax = new Renrorio.tagPicker();
            this.tpMin = new Renrorio.tagPicker();
            this.factoryTagPicker1 = new FactoryTagPicker();
            this.okCancelHelp1 = new Renrorio.OKCancelHelp();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(177, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Select Tag";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Select Controller";
            this.label3.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(132, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 13);
            this.label5.TabIndex = 87;
            this.label5.Text = "Max";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 13);
            this.label6.TabIndex = 88;
            this.label6.Text = "Min";
            // 
            // labelIncrement
            // 
            this.labelIncrement.AutoSize = true;
            this.labelIncrement.Location = new System.Drawing.Point(253, 61);
            this.labelIncrement.Name = "labelIncrement";
            this.labelIncrement.Size = new System.Drawing.Size(56, 13);
            this.labelIncrement.TabIndex = 89;
            this.labelIncrement.Text = "Increment";
            // 
            // tpIncrement
            // 
            this.tpIncrement.BackColor = System.Drawing.Color.White;
            this.tpIncrement.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpIncrement.ForeColor = System.Drawing.Color.White;
            this.tpIncrement.Location = new System.Drawing.Point(256, 77);
            this.tpIncrement.Name = "tpIncrement";
            this.tpIncrement.Size = new System.Drawing.Size(86, 23);
            this.tpIncrement.TabIndex = 86;
            // 
            // tpMax
            // 
            this.tpMax.BackColor = System.Drawing.Color.White;
            this.tpMax.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpMax.ForeColor = System.Drawing.Color.White;
            this.tpMax.Location = new System.Drawing.Point(135, 77);
            this.tpMax.Name = "tpMax";
            this.tpMax.Size = new System.Drawing.Size(86, 23);
            this.tpMax.TabIndex = 85;
            // 
            // tpMin
            // 
            this.tpMin.BackColor = System.Drawing.Color.White;
            this.tpMin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpMin.ForeColor = System.Drawing.Color.White;
            this.tpMin.Location = new System.Drawing.Point(12, 77);
            this.tpMin.Name = "tpMin";
            this.tpMin.Size = new System.Drawing.Size(86, 23);
            this.tpMin.TabIndex = 84;
            // 
            // factoryTagPicker1
            // 
            this.factoryTagPicker1.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.factoryTagPicker1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.factoryTagPicker1.Location = new System.Drawing.Point(12, 29);
            this.factoryTagPicker1.Name = "factoryTagPicker1";
            this.factoryTagPicker1.Size = new System.Drawing.Size(330, 23);
            this.factoryTagPicker1.TabIndex = 18;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Location = new System.Drawing.Point(0, 127);
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new System.Drawing.Size(360, 28);
            this.okCancelHelp1.TabIndex = 12;
            // 
            // ProgressUpDownSlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.ClientSize = new System.Drawing.Size(360, 155);
            this.Controls.Add(this.labelIncrement);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tpIncrement);
            this.Controls.Add(this.tpMax);
            this.Controls.Add(this.tpMin);
            this.Controls.Add(this.factoryTagPicker1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProgressUpDownSlider";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Progress";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Progress_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Only the one of these three that matches the tool type is replaced in the constructor
        /// and written on OK; the other two stay unused default instances.
        /// </summary>
        private DataProgress DataProgressParent = new DataProgress();
        private DataUpDown DataUpDownParent = new DataUpDown();
        private DataSlider DataSliderParent = new DataSlider();
        /// <summary>
        /// Type filter for the main tag picker; defineVTs fills it in.
        /// </summary>
        private Renrorio.ValidTypes myValidTypes = new Renrorio.ValidTypes();
        /// <summary>
        /// Filter passed to the value pickers at setup: immediate values only, until
        /// adjustTPValidTypes swaps in a typed filter.
        /// </summary>
        private Renrorio.ValidTypes myVTValue = new Renrorio.ValidTypes();
        private ArrayList alValues = new System.Collections.ArrayList();
        /// <summary>
        /// Connections the pickers list, rebuilt in the constructor from gridInput.myConns via
        /// transferDictConnsDataOnly.
        /// </summary>
        private Renrorio.dictionaryConnections dictTagsLocal = new Renrorio.dictionaryConnections();
        private Tool toolParent = new Tool();
        /// <summary>
        /// Single-type filters, one per data type the main tag can have; adjustTPValidTypes assigns
        /// one to each value picker.
        /// </summary>
        private Renrorio.ValidTypes vtBool = new Renrorio.ValidTypes();
        private Renrorio.ValidTypes vtChar = new Renrorio.ValidTypes();
        private Renrorio.ValidTypes vtUI16 = new Renrorio.ValidTypes();
        private Renrorio.ValidTypes vtI16 = new Renrorio.ValidTypes();
        private Renrorio.ValidTypes vtI32 = new Renrorio.ValidTypes();
        private Renrorio.ValidTypes vtFloat = new Renrorio.ValidTypes();
        
        /// <summary>
        /// Setup order matters: toolParent comes first because defineVTs reads it, and
        /// InitializeComponent runs before any picker is touched. A tool type other than the three
        /// handled leaves every picker uninitialised.
        /// </summary>
        public ProgressUpDownSlider(Tool inputTool, Grid gridInput)
        {
            toolParent = inputTool;
            gridParent = gridInput;
            InitializeComponent();
            
            // The form and these controls take a transparent back colour, so the fade drawn in
            // Progress_Paint shows behind them.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            factoryTagPicker1.tagPicker1.BackColor = System.Drawing.Color.Transparent;
            factoryTagPicker1.BackColor = System.Drawing.Color.Transparent;
            label1.BackColor = System.Drawing.Color.Transparent;
            label3.BackColor = System.Drawing.Color.Transparent;

            okCancelHelp1.clickOK += new Renrorio.clickDelegateOK(okCancelHelp1_clickOK);
            okCancelHelp1.clickCancel += new Renrorio.clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new Renrorio.clickDelegateOK(okCancelHelp1_clickHelp);

            // Switched on before the handlers are attached; the text-altered handler re-types the
            // value pickers.
            factoryTagPicker1.tagPicker1.bThrowTextAlteredEvents = true;
            factoryTagPicker1.tagPicker1.eventUpdateTag += new delegateUpdateTag(tagPicker1_eventUpdateTag);
            factoryTagPicker1.tagPicker1.eventTextAltered += new Renrorio.delegateTextAltered(tagPicker1_eventTextAltered);

            // The filters must be built before initialData receives them below.
            defineVTs();
            dictTagsLocal = Renrorio.connection.transferDictConnsDataOnly(gridInput.myConns);
            if (inputTool.type == ButtonToolbar.ButtonType.Progress)
            {
                DataProgressParent = (DataProgress)inputTool.data;
                string sTagProgress = Renrorio.Element.getText(DataProgressParent.eKeyProgress, true);
                // Every picker gets the same fixed address; the final string is the tag text
                // stored in the tool's element.
                factoryTagPicker1.tagPicker1.initialData(dictTagsLocal, myValidTypes, true, false, IPAddress.Parse("169.254.1.2"), sTagProgress, false);
                string sTagMin = Renrorio.Element.getText(DataProgressParent.eMin, true);
                tpMin.initialData(dictTagsLocal, myVTValue, true, false, IPAddress.Parse("169.254.1.2"), sTagMin, false);
                setupTP(tpMin);
                string sTagMax = Renrorio.Element.getText(DataProgressParent.eMax, true);
                tpMax.initialData(dictTagsLocal, myVTValue, true, false, IPAddress.Parse("169.254.1.2"), sTagMax, false);
                setupTP(tpMax);
                // Progress has no increment, so that picker is hidden; it is still set up,
                // although its value is never saved.
                labelIncrement.Visible = false;
                tpIncrement.Visible = false;
                setupTP(tpIncrement);
                // A stored main tag already has a type, so the value pickers are narrowed to it
                // right away instead of waiting for an edit.
                if (string.Compare(sTagProgress, "") != 0)
                {
                    tagPicker1_eventTextAltered("");
                }
            }
            else if (inputTool.type == ButtonToolbar.ButtonType.UpDown)
            {
                this.Text = "Up Down";
                DataUpDownParent = (DataUpDown)inputTool.data;
                string sTagProgress = Renrorio.Element.getText(DataUpDownParent.eKey, true);
                factoryTagPicker1.tagPicker1.initialData(dictTagsLocal, myValidTypes, true, false, IPAddress.Parse("169.254.1.2"), sTagProgress, false);
                string sTagMin = Renrorio.Element.getText(DataUpDownParent.eMin, true);
                tpMin.initialData(dictTagsLocal, myVTValue, true, false, IPAddress.Parse("169.254.1.2"), sTagMin, false);
                setupTP(tpMin);
                string sTagMax = Renrorio.Element.getText(DataUpDownParent.eMax, true);
                tpMax.initialData(dictTagsLocal, myVTValue, true, false, IPAddress.Parse("169.254.1.2"), sTagMax, false);
                setupTP(tpMax);
                string sTagIncrement = Renrorio.Element.getText(DataUpDownParent.eInc, true);
                tpIncrement.initialData(dictTagsLocal, myVTValue, true, false, IPAddress.Parse("169.254.1.2"), sTagIncrement, false);
                setupTP(tpIncrement);
                if (string.Compare(sTagProgress, "") != 0)
                {
                    tagPicker1_eventTextAltered("");
                }
            }
            else if (inputTool.type == ButtonToolbar.ButtonType.Slider)
            {
                this.Text = "Slider";
                DataSliderParent = (DataSlider)inputTool.data;
                string sTagProgress = Renrorio.Element.getText(DataSliderParent.eValue, true);
                factoryTagPicker1.tagPicker1.initialData(dictTagsLocal, myValidTypes, true, false, IPAddress.Parse("169.254.1.2"), sTagProgress, false);
                string sTagMin = Renrorio.Element.getText(DataSliderParent.eMin, true);
                tpMin.initialData(dictTagsLocal, myVTValue, true, false, IPAddress.Parse("169.254.1.2"), sTagMin, false);
                setupTP(tpMin);
                string sTagMax = Renrorio.Element.getText(DataSliderParent.eMax, true);
                tpMax.initialData(dictTagsLocal, myVTValue, true, false, IPAddress.Parse("169.254.1.2"), sTagMax, false);
                setupTP(tpMax);
                // Slider hides the increment picker too and, unlike Progress, does not pass it to
                // setupTP.
                labelIncrement.Visible = false;
                tpIncrement.Visible = false;
                if (string.Compare(sTagProgress, "") != 0)
                {
                    tagPicker1_eventTextAltered("");
                }
            }
        }

        /// <summary>
        /// The text argument is ignored; every call re-reads the main picker's data type. The
        /// constructor passes "" for that reason.
        /// </summary>
        private void tagPicker1_eventTextAltered(string sValue)
        {
            adjustTPValidTypes(tpMin);
            adjustTPValidTypes(tpMax);
            adjustTPValidTypes(tpIncrement);

        }
        private void defineVTs()
        {
            // The main tag may be char, float, I16, I32 or UI16; bit is not offered.
            myValidTypes.allowChar = true;
            myValidTypes.allowFloat = true;
            myValidTypes.allowI16 = true;
            myValidTypes.allowI32 = true;
            myValidTypes.allowUI16 = true;
            // Progress accepts every category except immediate; UpDown and Slider accept only
            // remote-writable tags.
            if(toolParent.type == ButtonToolbar.ButtonType.Progress)
                myValidTypes.allowedDataCategories = ValidTypes.dataCategories.allMinusImmediate;
            else
                myValidTypes.allowedDataCategories = ValidTypes.dataCategories.remoteWritable;
            myValidTypes.allowNewTags = false;
            myVTValue.allowedDataCategories = ValidTypes.dataCategories.immediate;

            // Each filter admits exactly one data type, immediate values only, with no new tags.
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
            vtI16.allowedDataCategories = ValidTypes.dataCategories.immediate;
            vtI32.allowedDataCategories = ValidTypes.dataCategories.immediate;
            vtUI16.allowedDataCategories = ValidTypes.dataCategories.immediate;

        }
        private void tagPicker1_eventUpdateTag(tagPicker inputTP, string sValue)
        {
            
        }

        private void okCancelHelp1_clickHelp()
        {
        }
        /// <summary>
        /// Maps the main tag's type to the matching single-type filter, e.g. a _float main tag
        /// makes the picker accept only immediate float values. For a type not listed, the picker
        /// keeps its current filter, but it is still refreshed and its error status re-checked.
        /// </summary>
        private void adjustTPValidTypes(tagPicker inputTP)
        {
            switch (factoryTagPicker1.tagPicker1.myTPData.dtAddress)
            {
                case dataTypes._bit:
                    inputTP.myTPData.vtElement = vtBool;
                    break;
                case dataTypes._char:
                    inputTP.myTPData.vtElement = vtChar;
                    break;
                case dataTypes._i16:
                    inputTP.myTPData.vtElement = vtI16;
                    break;
                case dataTypes._ui16:
                    inputTP.myTPData.vtElement = vtUI16;
                    break;
                case dataTypes._i32:
                    inputTP.myTPData.vtElement = vtI32;
                    break;
                case dataTypes._float:
                    inputTP.myTPData.vtElement = vtFloat;
                    break;
            }
            // Refresh before the error check, so the check sees the new filter.
            inputTP.updateTagPicker();
            inputTP.adjustErrorStatus();
            
        }
        /// <summary>
        /// Turns a tag picker into a plain value entry box: the drop-down becomes a simple text box
        /// sized to tpMin and the picker's button is disposed. Each picker must pass through here
        /// only once, because a second call would dispose the button again and add the handler
        /// twice.
        /// </summary>
        private void setupTP(tagPicker inputTP)
        {
            inputTP.eventUpdateTag += new delegateUpdateTag(tpValue_eventUpdateTag);
            
            inputTP.cb.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            inputTP.bMakeCBFullWidth = true;
            // All value boxes take tpMin's width, so tpMin must already be laid out by
            // InitializeComponent.
            inputTP.cb.Width = tpMin.Width;
            inputTP.bn.Dispose();
            inputTP.cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
        }

        private void tpValue_eventUpdateTag(tagPicker inputTP, string sValue)
        {

        }
        private void okCancelHelp1_clickCancel()
        {
            Close();
        }

        /// <summary>
        /// Only the Progress branch checks validity: it saves only when none of the main, Min or
        /// Max boxes shows the invalid colour, and otherwise stays open without any message. UpDown
        /// and Slider save unconditionally.
        /// </summary>
        private void okCancelHelp1_clickOK()
        {
            if (toolParent.type == ButtonToolbar.ButtonType.Progress)
            {
                // An invalid entry is detected by the combo box's background colour, the one
                // adjustErrorStatus and the picker set.
                if (factoryTagPicker1.tagPicker1.cb.BackColor != ValidTypes.getColor(ValidTypes.myColors.invalid))
                {
                    if (tpMin.cb.BackColor != ValidTypes.getColor(ValidTypes.myColors.invalid))
                    {
                        if (tpMax.cb.BackColor != ValidTypes.getColor(ValidTypes.myColors.invalid))
                        {
                            //ok to save the data
                            DataProgressParent.eKeyProgress = Element.transferTagPickerDataToElement(factoryTagPicker1.tagPicker1.myTPData);
                            DataProgressParent.eMin = Element.transferTagPickerDataToElement(tpMin.myTPData);
                            DataProgressParent.eMax = Element.transferTagPickerDataToElement(tpMax.myTPData);
                            gridParent.bFormOK = true;
                            Close();
                        }
                    }
                }
            }
            else if (toolParent.type == ButtonToolbar.ButtonType.UpDown)
            {
                //ok to save the data
                DataUpDownParent.eKey = Element.transferTagPickerDataToElement(factoryTagPicker1.tagPicker1.myTPData);
                DataUpDownParent.eMin = Element.transferTagPickerDataToElement(tpMin.myTPData);
                DataUpDownParent.eMax = Element.transferTagPickerDataToElement(tpMax.myTPData);
                DataUpDownParent.eInc = Element.transferTagPickerDataToElement(tpIncrement.myTPData);
                gridParent.bFormOK = true;
                Close();
            }
            else
            {
                
                //ok to save the data
                DataSliderParent.eValue = Element.transferTagPickerDataToElement(factoryTagPicker1.tagPicker1.myTPData);
                DataSliderParent.eMin = Element.transferTagPickerDataToElement(tpMin.myTPData);
                DataSliderParent.eMax = Element.transferTagPickerDataToElement(tpMax.myTPData);
                gridParent.bFormOK = true;
                Close();
                
            }
        }

        private void Progress_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Draws the fade over the full client area on every repaint.
            DrawingMain.drawFormUpperFade(g, this.ClientSize.Height, this.ClientSize.Width);
        }
   }
}
