/*
 * Dialog that edits the settings of a bar-graph or line-graph tool: six tag pickers, six rows of
 * colour buttons, a min/max value range and, for line graphs only, a time span. The constructor
 * reads the tool's data object into the controls and wires up the handlers. Colour rows behave
 * like radio groups through color_Click. The min and max boxes are re-checked on every text
 * change, and each result is stored as the box's BackColor. On OK, that BackColor and the pickers'
 * BackColors serve as the validity test before the form writes its values back into the tool's
 * data object and sets gridParent.bFormOK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;



namespace vFactory
{
	/// <summary>
	/// Summary description for LineGraph.
	/// </summary>
	public class LineGraph : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// The grid that owns the tool; only its connection dictionary and its bFormOK flag are
		/// used here.
		/// </summary>
		private Grid gridParent;
		private System.ComponentModel.IContainer components;
		private Renrorio.OKCancelHelp okCancelHelp1;
		private System.Windows.Forms.RadioButton rbMinutes;
		private System.Windows.Forms.RadioButton rbHours;
		private System.Windows.Forms.RadioButton rbDays;
		private System.Windows.Forms.NumericUpDown timeVal;
		private System.Windows.Forms.GroupBox groupBox1;
		private ButtonToolbar p6;
		private ButtonToolbar b6;
		private ButtonToolbar g6;
		private ButtonToolbar y6;
		private ButtonToolbar o6;
		private ButtonToolbar r6;
		private ButtonToolbar p5;
		private ButtonToolbar b5;
		private ButtonToolbar g5;
		private ButtonToolbar y5;
		private ButtonToolbar o5;
		private ButtonToolbar r5;
		private ButtonToolbar p4;
		private ButtonToolbar b4;
		private ButtonToolbar g4;
		private ButtonToolbar y4;
		private ButtonToolbar o4;
		private ButtonToolbar r4;
		private ButtonToolbar p3;
		private ButtonToolbar b3;
		private ButtonToolbar g3;
		private ButtonToolbar y3;
		private ButtonToolbar o3;
		private ButtonToolbar r3;
		private ButtonToolbar p2;
		private ButtonToolbar b2;
		private ButtonToolbar g2;
		private ButtonToolbar y2;
		private ButtonToolbar o2;
		private ButtonToolbar r2;
		private ButtonToolbar p1;
		private ButtonToolbar b1;
		private ButtonToolbar g1;
		private ButtonToolbar y1;
		private ButtonToolbar o1;
		private ButtonToolbar r1;
		private FactoryTagPicker factoryTagPicker5;
		private FactoryTagPicker factoryTagPicker6;
		private FactoryTagPicker factoryTagPicker1;
		private FactoryTagPicker factoryTagPicker2;
		private FactoryTagPicker factoryTagPicker3;
		private FactoryTagPicker factoryTagPicker4;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbMin;
		private System.Windows.Forms.TextBox tbMax;
		
		/// <summary>
		/// Each list holds one row of colour buttons, always in the order red, orange, yellow,
		/// green, blue, purple. A stored colour number is an index into this order: for example,
		/// iColor1 = 3 selects g1.
		/// </summary>
		ArrayList alColors1 = new ArrayList();
		ArrayList alColors2 = new ArrayList();
		ArrayList alColors3 = new ArrayList();
		ArrayList alColors4 = new ArrayList();
		ArrayList alColors5 = new ArrayList();
		ArrayList alColors6 = new ArrayList();
		/// <summary>
		/// The Parent objects become the tool's own data object once the constructor has run, so OK
		/// writes straight into the tool. The Local objects are built by transferDataOnly and are
		/// only read to fill in the controls.
		/// </summary>
		DataBarGraph dataBarGraphLocal = new DataBarGraph();
		DataBarGraph dataBarGraphParent = new DataBarGraph();
		DataLineGraph dataLineGraphLocal = new DataLineGraph();
		DataLineGraph dataLineGraphParent = new DataLineGraph();
		/// <summary>
		/// Connection dictionary built from the grid's connections and handed to every tag picker
		/// as its list of choices.
		/// </summary>
		Renrorio.dictionaryConnections dictTagsLocal = new Renrorio.dictionaryConnections();
		/// <summary>
		/// Filter of tag types and data categories the pickers accept; it is configured in the
		/// constructor before the pickers receive it.
		/// </summary>
		Renrorio.ValidTypes myValidTypes = new Renrorio.ValidTypes();
		/// <summary>
		/// Kept so that OK can branch on the tool type the form was opened for.
		/// </summary>
		Tool parentTool = new Tool();
        public LineGraph(Tool inputTool, Grid gridInput)
        {
            // Both references must be stored before InitializeComponent and the branches below,
            // because OK reads parentTool.type and gridParent later.
            parentTool = inputTool;
			gridParent=gridInput;
			InitializeComponent();

            // Lets the first picker and its inner picker use a transparent background, so the
            // faded form background painted in LineGraph_Paint shows through.
            this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
            factoryTagPicker1.tagPicker1.BackColor = Color.Transparent;
            factoryTagPicker1.BackColor = Color.Transparent;

            // set the colors arrays

			alColors1.Add(r1);
			alColors1.Add(o1);
			alColors1.Add(y1);
			alColors1.Add(g1);
			alColors1.Add(b1);
			alColors1.Add(p1);

			alColors2.Add(r2);
			alColors2.Add(o2);
			alColors2.Add(y2);
			alColors2.Add(g2);
			alColors2.Add(b2);
			alColors2.Add(p2);

			alColors3.Add(r3);
			alColors3.Add(o3);
			alColors3.Add(y3);
			alColors3.Add(g3);
			alColors3.Add(b3);
			alColors3.Add(p3);

			alColors4.Add(r4);
			alColors4.Add(o4);
			alColors4.Add(y4);
			alColors4.Add(g4);
			alColors4.Add(b4);
			alColors4.Add(p4);

            alColors5.Add(r5);
			alColors5.Add(o5);
			alColors5.Add(y5);
			alColors5.Add(g5);
			alColors5.Add(b5);
			alColors5.Add(p5);

            alColors6.Add(r6);
			alColors6.Add(o6);
			alColors6.Add(y6);
			alColors6.Add(g6);
			alColors6.Add(b6);
			alColors6.Add(p6);
			
			// set the types allowed

			myValidTypes.allowChar = true;
			myValidTypes.allowFloat = true;
			myValidTypes.allowI16 = true;
			myValidTypes.allowI32 = true;
			myValidTypes.allowUI16 = true;
			myValidTypes.allowedDataCategories = Renrorio.ValidTypes.dataCategories.allMinusImmediate;
			myValidTypes.allowNewTags = false;


            // transfer from tool to form

            //Strings to be shown

            string s1 = "";
            // Each string starts empty and gets Element.getText of the matching key only in the
            // bar or line branch; with any other tool type, all six pickers start from empty text.
            string s2 = "";
            string s3 = "";
            string s4 = "";
            string s5 = "";
            string s6 = "";

            if (inputTool.type == ButtonToolbar.ButtonType.BarGraph)
            {
				this.Text = "Bar Graph";

                // The cast requires inputTool.data to really be a DataBarGraph when type is
                // BarGraph; any other object throws InvalidCastException.
                dataBarGraphParent = (DataBarGraph)inputTool.data;

                dataBarGraphLocal = DataBarGraph.transferDataOnly((DataBarGraph)inputTool.data);

                // set colors

				((ButtonToolbar)alColors1[dataBarGraphLocal.iColor1]).bChecked = true;
				((ButtonToolbar)alColors2[dataBarGraphLocal.iColor2]).bChecked = true;
				((ButtonToolbar)alColors3[dataBarGraphLocal.iColor3]).bChecked = true;
				((ButtonToolbar)alColors4[dataBarGraphLocal.iColor4]).bChecked = true;
				((ButtonToolbar)alColors5[dataBarGraphLocal.iColor5]).bChecked = true;
				((ButtonToolbar)alColors6[dataBarGraphLocal.iColor6]).bChecked = true;

				// The time span applies only to line graphs, so the bar-graph form hides the whole
				// time group.
				groupBox1.Visible = false;

				s1 = Renrorio.Element.getText(dataBarGraphLocal.eKey1, true);
				s2 = Renrorio.Element.getText(dataBarGraphLocal.eKey2, true);

                s3 = Renrorio.Element.getText(dataBarGraphLocal.eKey3, true);
                s4 = Renrorio.Element.getText(dataBarGraphLocal.eKey4, true);
                s5 = Renrorio.Element.getText(dataBarGraphLocal.eKey5, true);
                s6 = Renrorio.Element.getText(dataBarGraphLocal.eKey6, true);

                // Equal bounds, including both zero, leave the boxes empty so that getTBsValid
                // marks them invalid and the user must enter a range before OK is accepted.
                // Setting tbMin first fires the shared TextChanged handler while tbMax is still
                // empty; the later tbMax assignment re-runs the check with both values.
                if (dataBarGraphLocal.fMin != dataBarGraphLocal.fMax)
                {
					tbMin.Text = dataBarGraphLocal.fMin.ToString();
					tbMax.Text = dataBarGraphLocal.fMax.ToString();
				}

				// Called again explicitly because an empty box fires no TextChanged, so without
				// this call the invalid colour would never be set.
				getTBsValid();
			}
            else if (inputTool.type == ButtonToolbar.ButtonType.LineGraph)
            {
				this.Text = "Line Graph";

                dataLineGraphParent = (DataLineGraph)inputTool.data;

                dataLineGraphLocal = DataLineGraph.transferDataOnly((DataLineGraph)inputTool.data);

                // set colors

				((ButtonToolbar)alColors1[dataLineGraphLocal.iColor1]).bChecked = true;
				((ButtonToolbar)alColors2[dataLineGraphLocal.iColor2]).bChecked = true;
				((ButtonToolbar)alColors3[dataLineGraphLocal.iColor3]).bChecked = true;
				((ButtonToolbar)alColors4[dataLineGraphLocal.iColor4]).bChecked = true;
				((ButtonToolbar)alColors5[dataLineGraphLocal.iColor5]).bChecked = true;
				((ButtonToolbar)alColors6[dataLineGraphLocal.iColor6]).bChecked = true;



				s1 = Renrorio.Element.getText(dataLineGraphLocal.eKey1, true);
				s2 = Renrorio.Element.getText(dataLineGraphLocal.eKey2, true);

                s3 = Renrorio.Element.getText(dataLineGraphLocal.eKey3, true);
                s4 = Renrorio.Element.getText(dataLineGraphLocal.eKey4, true);
                s5 = Renrorio.Element.getText(dataLineGraphLocal.eKey5, true);
                s6 = Renrorio.Element.getText(dataLineGraphLocal.eKey6, true);

                if (dataLineGraphLocal.fMin != dataLineGraphLocal.fMax)
                {
					tbMin.Text = dataLineGraphLocal.fMin.ToString();
					tbMax.Text = dataLineGraphLocal.fMax.ToString();
				}

                // If myTimeInc matches none of the three cases, rbMinutes stays checked, since the
                // designer sets it as the default.
                if (dataLineGraphLocal.myTimeInc == DataLineGraph.timeIncrement.minute)
                {
					rbMinutes.Checked = true;
				}
                else if (dataLineGraphLocal.myTimeInc == DataLineGraph.timeIncrement.hour)
                {
					rbHours.Checked = true;
				}
                else if (dataLineGraphLocal.myTimeInc == DataLineGraph.timeIncrement.day)
                {
					rbDays.Checked = true;
				}
				
				// NumericUpDown throws ArgumentOutOfRangeException for values outside its
				// Minimum..Maximum, which the designer sets to 1..1000.
				timeVal.Value = dataLineGraphLocal.iTimeLength;

				getTBsValid();
			}

            // Every picker receives the same dictionary instance together with the same type
            // filter.
            dictTagsLocal = Renrorio.connection.transferDictConnsDataOnly(gridInput.myConns);

			// Apart from the picker and its start text, the calls differ only in their last
			// argument: false for the first picker and true for the other five.
			factoryTagPicker1.tagPicker1.initialData(dictTagsLocal, myValidTypes, true, false, IPAddress.Parse("169.254.1.2"), s1, false);

            factoryTagPicker2.tagPicker1.initialData(dictTagsLocal, myValidTypes, true, false, IPAddress.Parse("169.254.1.2"), s2, true);

            factoryTagPicker3.tagPicker1.initialData(dictTagsLocal, myValidTypes, true, false, IPAddress.Parse("169.254.1.2"), s3, true);

            factoryTagPicker4.tagPicker1.initialData(dictTagsLocal, myValidTypes, true, false, IPAddress.Parse("169.254.1.2"), s4, true);

            factoryTagPicker5.tagPicker1.initialData(dictTagsLocal, myValidTypes, true, false, IPAddress.Parse("169.254.1.2"), s5, true);

            factoryTagPicker6.tagPicker1.initialData(dictTagsLocal, myValidTypes, true, false, IPAddress.Parse("169.254.1.2"), s6, true);
			
            // All three buttons use the same delegate type, clickDelegateOK, even for Cancel and
            // Help.
            okCancelHelp1.clickOK+=new Renrorio.clickDelegateOK(okCancelHelp1_clickOK);
            okCancelHelp1.clickCancel+=new Renrorio.clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp+=new Renrorio.clickDelegateOK(okCancelHelp1_clickHelp);
			
			// attach color handlers
			
			for(int i = 0; i < alColors1.Count; i ++)
			{
				((ButtonToolbar)alColors1[i]).myClick+=new myClickDelegate(color1_Click);
				((ButtonToolbar)alColors2[i]).myClick+=new myClickDelegate(color2_Click);
				((ButtonToolbar)alColors3[i]).myClick+=new myClickDelegate(color3_Click);
				((ButtonToolbar)alColors4[i]).myClick+=new myClickDelegate(color4_Click);
				((ButtonToolbar)alColors5[i]).myClick+=new myClickDelegate(color5_Click);
				((ButtonToolbar)alColors6[i]).myClick+=new myClickDelegate(color6_Click);
			}
			
			
			
			// create tags outside of windows so that they stay occationally

            dictTagsLocal = Renrorio.connection.transferDictConnsDataOnly(gridInput.myConns);
			
			// attach to handlers to track edits
			
			factoryTagPicker1.tagPicker1.eventUpdateTag+=new Renrorio.delegateUpdateTag(tagPicker1_eventUpdateTag);
			// All six pickers report to one shared handler, which receives the sending picker as
			// its first argument.
			factoryTagPicker2.tagPicker1.eventUpdateTag+=new Renrorio.delegateUpdateTag(tagPicker1_eventUpdateTag);
			factoryTagPicker3.tagPicker1.eventUpdateTag+=new Renrorio.delegateUpdateTag(tagPicker1_eventUpdateTag);
			factoryTagPicker4.tagPicker1.eventUpdateTag+=new Renrorio.delegateUpdateTag(tagPicker1_eventUpdateTag);
			factoryTagPicker5.tagPicker1.eventUpdateTag+=new Renrorio.delegateUpdateTag(tagPicker1_eventUpdateTag);
			factoryTagPicker6.tagPicker1.eventUpdateTag+=new Renrorio.delegateUpdateTag(tagPicker1_eventUpdateTag);

		}//end of method LineGraph constructor



		private void tagPicker1_eventUpdateTag(Renrorio.tagPicker inputTP, string sValue)
        {
        }


		/// <summary>
		/// One wrapper per row, so that color_Click knows which six-button list the clicked button
		/// belongs to.
		/// </summary>
		private void color1_Click(ButtonToolbar sender)
        {
			color_Click(alColors1, sender);
		}

		private void color2_Click(ButtonToolbar sender)
        {
			color_Click(alColors2, sender);
		}

		private void color3_Click(ButtonToolbar sender)
        {
			color_Click(alColors3, sender);
		}

		private void color4_Click(ButtonToolbar sender)
        {
			color_Click(alColors4, sender);
		}

		private void color5_Click(ButtonToolbar sender)
        {
			color_Click(alColors5, sender);
		}
		private void color6_Click(ButtonToolbar sender)
        {
			color_Click(alColors6, sender);
		}
		/// <summary>
		/// Makes the clicked button the only checked one in its row. Every button is repainted
		/// because bChecked alone does not redraw it. Clicking the already-checked button leaves it
		/// checked, so a row never ends up with no selection through this path.
		/// </summary>
		private void color_Click(ArrayList alColors, ButtonToolbar sender)
        {
            for (int i = 0; i < alColors.Count; i++)
            {
				ButtonToolbar bt = (ButtonToolbar) alColors[i];
                if (bt != sender)
                {
					bt.bChecked = false;
				}
				else
                {
                    bt.bChecked = true;
                }

				bt.Refresh( );
			}
		}

		private void okCancelHelp1_clickHelp()
		{
		}

		private void okCancelHelp1_clickCancel()
		{
			// Closes without writing anything, so the tool's data object and gridParent.bFormOK
			// stay as they were.
			Close();
		}
		
		private void okCancelHelp1_clickOK()
        {
            // The test uses BackColor as the validity flag: each picker's combo box and both range
            // boxes must not show the invalid colour. If any one does, the click does nothing and
            // the form stays open.
            if (factoryTagPicker1.tagPicker1.cb.BackColor != Renrorio.ValidTypes.getColor( Renrorio.ValidTypes.myColors.invalid) &&
                factoryTagPicker2.tagPicker1.cb.BackColor != Renrorio.ValidTypes.getColor(Renrorio.ValidTypes.myColors.invalid) &&
                factoryTagPicker3.tagPicker1.cb.BackColor != Renrorio.ValidTypes.getColor(Renrorio.ValidTypes.myColors.invalid) &&
                factoryTagPicker4.tagPicker1.cb.BackColor != Renrorio.ValidTypes.getColor(Renrorio.ValidTypes.myColors.invalid) &&
                factoryTagPicker5.tagPicker1.cb.BackColor != Renrorio.ValidTypes.getColor(Renrorio.ValidTypes.myColors.invalid) &&
                factoryTagPicker6.tagPicker1.cb.BackColor != Renrorio.ValidTypes.getColor(Renrorio.ValidTypes.myColors.invalid) &&
                tbMin.BackColor != Renrorio.ValidTypes.getColor(Renrorio.ValidTypes.myColors.invalid) &&
                tbMax.BackColor != Renrorio.ValidTypes.getColor(Renrorio.ValidTypes.myColors.invalid))
            {

                // Branches on parentTool.type rather than on which data object was filled, so any
                // type other than BarGraph takes the line-graph path.
                if (parentTool.type == ButtonToolbar.ButtonType.BarGraph)
                {
                    // copy from form to global bar graph

                    dataBarGraphParent.eKey1 = Renrorio.Element.transferTagPickerDataToElement(factoryTagPicker1.tagPicker1.myTPData);
                    dataBarGraphParent.eKey2 = Renrorio.Element.transferTagPickerDataToElement(factoryTagPicker2.tagPicker1.myTPData);
                    dataBarGraphParent.eKey3 = Renrorio.Element.transferTagPickerDataToElement(factoryTagPicker3.tagPicker1.myTPData);
                    dataBarGraphParent.eKey4 = Renrorio.Element.transferTagPickerDataToElement(factoryTagPicker4.tagPicker1.myTPData);
                    dataBarGraphParent.eKey5 = Renrorio.Element.transferTagPickerDataToElement(factoryTagPicker5.tagPicker1.myTPData);
                    dataBarGraphParent.eKey6 = Renrorio.Element.transferTagPickerDataToElement(factoryTagPicker6.tagPicker1.myTPData);

                    // Form1.getColorNumber turns the row's button states back into the stored
                    // colour number, which is the inverse of the indexing used in the constructor.
                    dataBarGraphParent.iColor1 = Form1.getColorNumber(alColors1);
                    dataBarGraphParent.iColor2 = Form1.getColorNumber(alColors2);
                    dataBarGraphParent.iColor3 = Form1.getColorNumber(alColors3);
                    dataBarGraphParent.iColor4 = Form1.getColorNumber(alColors4);
                    dataBarGraphParent.iColor5 = Form1.getColorNumber(alColors5);
                    dataBarGraphParent.iColor6 = Form1.getColorNumber(alColors6);

                    // float.Parse is only reached after the BackColor test above, meaning
                    // getTBValid last accepted both texts through float.TryParse.
                    dataBarGraphParent.fMin = float.Parse(tbMin.Text);
                    dataBarGraphParent.fMax = float.Parse(tbMax.Text);

                }
                else
                {
                    // copy from form to global line graph

                    dataLineGraphParent.eKey1 = Renrorio.Element.transferTagPickerDataToElement(factoryTagPicker1.tagPicker1.myTPData);
                    dataLineGraphParent.eKey2 = Renrorio.Element.transferTagPickerDataToElement(factoryTagPicker2.tagPicker1.myTPData);
                    dataLineGraphParent.eKey3 = Renrorio.Element.transferTagPickerDataToElement(factoryTagPicker3.tagPicker1.myTPData);
                    dataLineGraphParent.eKey4 = Renrorio.Element.transferTagPickerDataToElement(factoryTagPicker4.tagPicker1.myTPData);
                    dataLineGraphParent.eKey5 = Renrorio.Element.transferTagPickerDataToElement(factoryTagPicker5.tagPicker1.myTPData);
                    dataLineGraphParent.eKey6 = Renrorio.Element.transferTagPickerDataToElement(factoryTagPicker6.tagPicker1.myTPData);

                    dataLineGraphParent.iColor1 = Form1.getColorNumber(alColors1);
                    dataLineGraphParent.iColor2 = Form1.getColorNumber(alColors2);
                    dataLineGraphParent.iColor3 = Form1.getColorNumber(alColors3);
                    dataLineGraphParent.iColor4 = Form1.getColorNumber(alColors4);
                    dataLineGraphParent.iColor5 = Form1.getColorNumber(alColors5);
                    dataLineGraphParent.iColor6 = Form1.getColorNumber(alColors6);

                    dataLineGraphParent.fMin = float.Parse(tbMin.Text);
                    dataLineGraphParent.fMax = float.Parse(tbMax.Text);

                    // Exactly one of the three radio buttons is normally checked, because they
                    // share groupBox1 and one starts checked.
                    if (rbMinutes.Checked)
                    {
                        dataLineGraphParent.myTimeInc = DataLineGraph.timeIncrement.minute;
                    }
                    else if (rbHours.Checked)
                    {
                        dataLineGraphParent.myTimeInc = DataLineGraph.timeIncrement.hour;
                    }
                    else if (rbDays.Checked)
                    {
                        dataLineGraphParent.myTimeInc = DataLineGraph.timeIncrement.day;
                    }

                    // NumericUpDown.Value is a decimal; the designer allows only whole values from
                    // 1 to 1000, so the cast to int keeps the value unchanged.
                    dataLineGraphParent.iTimeLength = (int)timeVal.Value;

                }

                // Set only on this path, so the grid can tell OK from Cancel or closing the
                // window.
                gridParent.bFormOK = true;

                Close();

            }//end of if form valid
        }//end of function okCancelHelp1_clickOK

		private void LineGraph_Load(object sender, System.EventArgs e)
        {
		}

		private void LineGraph_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
			Graphics g = e.Graphics;
			// Repaints the faded background at the current client size on every Paint event, so
			// resizing redraws it to fit.
			DrawingMain.drawFormUpperFade(g, this.ClientSize.Height, this.ClientSize.Width);
		}

		/// <summary>
		/// The designer attaches this handler to both tbMin and tbMax. It first checks that each
		/// box parses, then requires max to be strictly greater than min: min 10 with max 5, or
		/// both 10, marks tbMax invalid; min 0 with max 100 stays valid. Only tbMax gets the
		/// invalid colour when the order is wrong.
		/// </summary>
		private void tbMax_TextChanged(object sender, System.EventArgs e)
        {
			getTBsValid();
			
			if(tbMin.BackColor != Renrorio.ValidTypes.getColor(Renrorio.ValidTypes.myColors.invalid) && tbMax.BackColor != Renrorio.ValidTypes.getColor(Renrorio.ValidTypes.myColors.invalid))
            {
				// Both parses can only run when getTBsValid, just above, accepted both texts.
				float tbmin = float.Parse(tbMin.Text);
                float tbmax = float.Parse(tbMax.Text);
				if(tbmax <= tbmin)
                {
                    tbMax.BackColor = Renrorio.ValidTypes.getColor(Renrorio.ValidTypes.myColors.invalid);
                }
			}

		}
		
		private void getTBsValid()
        {
			getTBValid(tbMin);
			getTBValid(tbMax);

		}

        /// <summary>
        /// Colours the box instead of returning a result. An empty text is invalid, text that
        /// float.TryParse rejects is invalid, and anything else, such as "-2.5", is valid. The same
        /// culture-dependent parsing is used later by float.Parse in OK.
        /// </summary>
        private void getTBValid(TextBox tbInput)
        {
            if(string.Compare(tbInput.Text, "") == 0)
            {
                tbInput.BackColor = Renrorio.ValidTypes.getColor( Renrorio.ValidTypes.myColors.invalid);
                return;
            }
            float f;
            if (float.TryParse(tbInput.Text, out f) == false)
            {
                tbInput.BackColor = Renrorio.ValidTypes.getColor(Renrorio.ValidTypes.myColors.invalid);
                return;
            }

            tbInput.BackColor = Renrorio.ValidTypes.getColor(Renrorio.ValidTypes.myColors.valid);


        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer's component container is disposed here; the child controls are
			// disposed by the base Form.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.rbMinutes = new System.Windows.Forms.RadioButton();
			this.rbHours = new System.Windows.Forms.RadioButton();
			this.rbDays = new System.Windows.Forms.RadioButton();
			this.timeVal = new System.Windows.Forms.NumericUpDown();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.factoryTagPicker4 = new vFactory.FactoryTagPicker();
			this.factoryTagPicker3 = new vFactory.FactoryTagPicker();
			this.factoryTagPicker2 = new vFactory.FactoryTagPicker();
			this.factoryTagPicker1 = new vFactory.FactoryTagPicker();
			this.factoryTagPicker6 = new vFactory.FactoryTagPicker();
			this.factoryTagPicker5 = new vFactory.FactoryTagPicker();
			this.p6 = new vFactory.ButtonToolbar();
			this.b6 = new vFactory.ButtonToolbar();
			this.g6 = new vFactory.ButtonToolbar();
			this.y6 = new vFactory.ButtonToolbar();
			this.o6 = new vFactory.ButtonToolbar();
			this.r6 = new vFactory.ButtonToolbar();
			this.p5 = new vFactory.ButtonToolbar();
			this.b5 = new vFactory.ButtonToolbar();
			this.g5 = new vFactory.ButtonToolbar();
			this.y5 = new vFactory.ButtonToolbar();
			this.o5 = new vFactory.ButtonToolbar();
			this.r5 = new vFactory.ButtonToolbar();
			this.p4 = new vFactory.ButtonToolbar();
			this.b4 = new vFactory.ButtonToolbar();
			this.g4 = new vFactory.ButtonToolbar();
			this.y4 = new vFactory.ButtonToolbar();
			this.o4 = new vFactory.ButtonToolbar();
			this.r4 = new vFactory.ButtonToolbar();
			this.p3 = new vFactory.ButtonToolbar();
			this.b3 = new vFactory.ButtonToolbar();
			this.g3 = new vFactory.ButtonToolbar();
			this.y3 = new vFactory.ButtonToolbar();
			this.o3 = new vFactory.ButtonToolbar();
			this.r3 = new vFactory.ButtonToolbar();
			this.p2 = new vFactory.ButtonToolbar();
			this.b2 = new vFactory.ButtonToolbar();
			this.g2 = new vFactory.ButtonToolbar();
			this.y2 = new vFactory.ButtonToolbar();
			this.o2 = new vFactory.ButtonToolbar();
			this.r2 = new vFactory.ButtonToolbar();
			this.p1 = new vFactory.ButtonToolbar();
			this.b1 = new vFactory.ButtonToolbar();
			this.g1 = new vFactory.ButtonToolbar();
			this.y1 = new vFactory.ButtonToolbar();
			this.o1 = new vFactory.ButtonToolbar();
			this.r1 = new vFactory.ButtonToolbar();
			this.okCancelHelp1 = new Renrorio.OKCancelHelp();
			this.tbMin = new System.Windows.Forms.TextBox();
			this.tbMax = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.timeVal)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// rbMinutes
			// 
			this.rbMinutes.AutoSize = true;
			this.rbMinutes.Checked = true;
			this.rbMinutes.Location = new System.Drawing.Point(126, 22);
			this.rbMinutes.Name = "rbMinutes";
			this.rbMinutes.Size = new System.Drawing.Size(62, 17);
			this.rbMinutes.TabIndex = 130;
			this.rbMinutes.TabStop = true;
			this.rbMinutes.Text = "Minutes";
			this.rbMinutes.UseVisualStyleBackColor = true;
			// 
			// rbHours
			// 
			this.rbHours.AutoSize = true;
			this.rbHours.Location = new System.Drawing.Point(194, 22);
			this.rbHours.Name = "rbHours";
			this.rbHours.Size = new System.Drawing.Size(53, 17);
			this.rbHours.TabIndex = 131;
			this.rbHours.Text = "Hours";
			this.rbHours.UseVisualStyleBackColor = true;
			// 
			// rbDays
			// 
			this.rbDays.AutoSize = true;
			this.rbDays.Location = new System.Drawing.Point(253, 22);
			this.rbDays.Name = "rbDays";
			this.rbDays.Size = new System.Drawing.Size(49, 17);
			this.rbDays.TabIndex = 132;
			this.rbDays.Text = "Days";
			this.rbDays.UseVisualStyleBackColor = true;
			// 
			// timeVal
			// 
			this.timeVal.Location = new System.Drawing.Point(60, 20);
			this.timeVal.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.timeVal.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.timeVal.Name = "timeVal";
			this.timeVal.Size = new System.Drawing.Size(54, 21);
			this.timeVal.TabIndex = 133;
			this.timeVal.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.timeVal);
			this.groupBox1.Controls.Add(this.rbMinutes);
			this.groupBox1.Controls.Add(this.rbDays);
			this.groupBox1.Controls.Add(this.rbHours);
			this.groupBox1.ForeColor = System.Drawing.Color.White;
			this.groupBox1.Location = new System.Drawing.Point(64, 259);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(433, 50);
			this.groupBox1.TabIndex = 135;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Time to Observe";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(277, 219);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(27, 13);
			this.label4.TabIndex = 191;
			this.label4.Text = "Max";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(190, 219);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(23, 13);
			this.label2.TabIndex = 190;
			this.label2.Text = "Min";
			// 
			// factoryTagPicker4
			// 
			this.factoryTagPicker4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.factoryTagPicker4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.factoryTagPicker4.Location = new System.Drawing.Point(16, 118);
			this.factoryTagPicker4.Name = "factoryTagPicker4";
			this.factoryTagPicker4.Size = new System.Drawing.Size(330, 23);
			this.factoryTagPicker4.TabIndex = 187;
			// 
			// factoryTagPicker3
			// 
			this.factoryTagPicker3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.factoryTagPicker3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.factoryTagPicker3.Location = new System.Drawing.Point(16, 86);
			this.factoryTagPicker3.Name = "factoryTagPicker3";
			this.factoryTagPicker3.Size = new System.Drawing.Size(330, 23);
			this.factoryTagPicker3.TabIndex = 186;
			// 
			// factoryTagPicker2
			// 
			this.factoryTagPicker2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.factoryTagPicker2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.factoryTagPicker2.Location = new System.Drawing.Point(16, 54);
			this.factoryTagPicker2.Name = "factoryTagPicker2";
			this.factoryTagPicker2.Size = new System.Drawing.Size(330, 23);
			this.factoryTagPicker2.TabIndex = 185;
			// 
			// factoryTagPicker1
			// 
			this.factoryTagPicker1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.factoryTagPicker1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.factoryTagPicker1.Location = new System.Drawing.Point(16, 21);
			this.factoryTagPicker1.Name = "factoryTagPicker1";
			this.factoryTagPicker1.Size = new System.Drawing.Size(330, 23);
			this.factoryTagPicker1.TabIndex = 184;
			// 
			// factoryTagPicker6
			// 
			this.factoryTagPicker6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.factoryTagPicker6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.factoryTagPicker6.Location = new System.Drawing.Point(16, 180);
			this.factoryTagPicker6.Name = "factoryTagPicker6";
			this.factoryTagPicker6.Size = new System.Drawing.Size(330, 23);
			this.factoryTagPicker6.TabIndex = 183;
			// 
			// factoryTagPicker5
			// 
			this.factoryTagPicker5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.factoryTagPicker5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.factoryTagPicker5.Location = new System.Drawing.Point(16, 149);
			this.factoryTagPicker5.Name = "factoryTagPicker5";
			this.factoryTagPicker5.Size = new System.Drawing.Size(330, 23);
			this.factoryTagPicker5.TabIndex = 182;
			// 
			// p6
			// 
			this.p6.ActionImageList = null;
			this.p6.BackColor = System.Drawing.Color.Transparent;
			this.p6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.p6.BNImage = vFactory.Properties.Resources.LightPurple;
			this.p6.isCheckBoxType = true;
			this.p6.lightColor = System.Drawing.Color.Empty;
			this.p6.Location = new System.Drawing.Point(355, 178);
			this.p6.Margin = new System.Windows.Forms.Padding(0);
			this.p6.Name = "p6";
			this.p6.Size = new System.Drawing.Size(32, 32);
			this.p6.TabIndex = 177;
			this.p6.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// b6
			// 
			this.b6.ActionImageList = null;
			this.b6.BackColor = System.Drawing.Color.Transparent;
			this.b6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.b6.BNImage = vFactory.Properties.Resources.LightBlue;
			this.b6.isCheckBoxType = true;
			this.b6.lightColor = System.Drawing.Color.Empty;
			this.b6.Location = new System.Drawing.Point(387, 178);
			this.b6.Margin = new System.Windows.Forms.Padding(0);
			this.b6.Name = "b6";
			this.b6.Size = new System.Drawing.Size(32, 32);
			this.b6.TabIndex = 176;
			this.b6.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// g6
			// 
			this.g6.ActionImageList = null;
			this.g6.BackColor = System.Drawing.Color.Transparent;
			this.g6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.g6.BNImage = vFactory.Properties.Resources.LightGreen;
			this.g6.isCheckBoxType = true;
			this.g6.lightColor = System.Drawing.Color.Empty;
			this.g6.Location = new System.Drawing.Point(419, 178);
			this.g6.Margin = new System.Windows.Forms.Padding(0);
			this.g6.Name = "g6";
			this.g6.Size = new System.Drawing.Size(32, 32);
			this.g6.TabIndex = 175;
			this.g6.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// y6
			// 
			this.y6.ActionImageList = null;
			this.y6.BackColor = System.Drawing.Color.Transparent;
			this.y6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.y6.BNImage = vFactory.Properties.Resources.LightYellow;
			this.y6.isCheckBoxType = true;
			this.y6.lightColor = System.Drawing.Color.Empty;
			this.y6.Location = new System.Drawing.Point(451, 178);
			this.y6.Margin = new System.Windows.Forms.Padding(0);
			this.y6.Name = "y6";
			this.y6.Size = new System.Drawing.Size(32, 32);
			this.y6.TabIndex = 174;
			this.y6.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// o6
			// 
			this.o6.ActionImageList = null;
			this.o6.BackColor = System.Drawing.Color.Transparent;
			this.o6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.o6.BNImage = vFactory.Properties.Resources.LightOrange;
			this.o6.isCheckBoxType = true;
			this.o6.lightColor = System.Drawing.Color.Empty;
			this.o6.Location = new System.Drawing.Point(483, 178);
			this.o6.Margin = new System.Windows.Forms.Padding(0);
			this.o6.Name = "o6";
			this.o6.Size = new System.Drawing.Size(32, 32);
			this.o6.TabIndex = 173;
			this.o6.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// r6
			// 
			this.r6.ActionImageList = null;
			this.r6.BackColor = System.Drawing.Color.Transparent;
			this.r6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.r6.BNImage = vFactory.Properties.Resources.LightRed;
			this.r6.isCheckBoxType = true;
			this.r6.lightColor = System.Drawing.Color.Empty;
			this.r6.Location = new System.Drawing.Point(515, 178);
			this.r6.Margin = new System.Windows.Forms.Padding(0);
			this.r6.Name = "r6";
			this.r6.Size = new System.Drawing.Size(32, 32);
			this.r6.TabIndex = 172;
			this.r6.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// p5
			// 
			this.p5.ActionImageList = null;
			this.p5.BackColor = System.Drawing.Color.Transparent;
			this.p5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.p5.BNImage = vFactory.Properties.Resources.LightPurple;
			this.p5.isCheckBoxType = true;
			this.p5.lightColor = System.Drawing.Color.Empty;
			this.p5.Location = new System.Drawing.Point(355, 146);
			this.p5.Margin = new System.Windows.Forms.Padding(0);
			this.p5.Name = "p5";
			this.p5.Size = new System.Drawing.Size(32, 32);
			this.p5.TabIndex = 171;
			this.p5.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// b5
			// 
			this.b5.ActionImageList = null;
			this.b5.BackColor = System.Drawing.Color.Transparent;
			this.b5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.b5.BNImage = vFactory.Properties.Resources.LightBlue;
			this.b5.isCheckBoxType = true;
			this.b5.lightColor = System.Drawing.Color.Empty;
			this.b5.Location = new System.Drawing.Point(387, 146);
			this.b5.Margin = new System.Windows.Forms.Padding(0);
			this.b5.Name = "b5";
			this.b5.Size = new System.Drawing.Size(32, 32);
			this.b5.TabIndex = 170;
			this.b5.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// g5
			// 
			this.g5.ActionImageList = null;
			this.g5.BackColor = System.Drawing.Color.Transparent;
			this.g5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.g5.BNImage = vFactory.Properties.Resources.LightGreen;
			this.g5.isCheckBoxType = true;
			this.g5.lightColor = System.Drawing.Color.Empty;
			this.g5.Location = new System.Drawing.Point(419, 146);
			this.g5.Margin = new System.Windows.Forms.Padding(0);
			this.g5.Name = "g5";
			this.g5.Size = new System.Drawing.Size(32, 32);
			this.g5.TabIndex = 169;
			this.g5.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// y5
			// 
			this.y5.ActionImageList = null;
			this.y5.BackColor = System.Drawing.Color.Transparent;
			this.y5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.y5.BNImage = vFactory.Properties.Resources.LightYellow;
			this.y5.isCheckBoxType = true;
			this.y5.lightColor = System.Drawing.Color.Empty;
			this.y5.Location = new System.Drawing.Point(451, 146);
			this.y5.Margin = new System.Windows.Forms.Padding(0);
			this.y5.Name = "y5";
			this.y5.Size = new System.Drawing.Size(32, 32);
			this.y5.TabIndex = 168;
			this.y5.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// o5
			// 
			this.o5.ActionImageList = null;
			this.o5.BackColor = System.Drawing.Color.Transparent;
			this.o5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.o5.BNImage = vFactory.Properties.Resources.LightOrange;
			this.o5.isCheckBoxType = true;
			this.o5.lightColor = System.Drawing.Color.Empty;
			this.o5.Location = new System.Drawing.Point(483, 146);
			this.o5.Margin = new System.Windows.Forms.Padding(0);
			this.o5.Name = "o5";
			this.o5.Size = new System.Drawing.Size(32, 32);
			this.o5.TabIndex = 167;
			this.o5.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// r5
			// 
			this.r5.ActionImageList = null;
			this.r5.BackColor = System.Drawing.Color.Transparent;
			this.r5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.r5.BNImage = vFactory.Properties.Resources.LightRed;
			this.r5.isCheckBoxType = true;
			this.r5.lightColor = System.Drawing.Color.Empty;
			this.r5.Location = new System.Drawing.Point(515, 146);
			this.r5.Margin = new System.Windows.Forms.Padding(0);
			this.r5.Name = "r5";
			this.r5.Size = new System.Drawing.Size(32, 32);
			this.r5.TabIndex = 166;
			this.r5.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// p4
			// 
			this.p4.ActionImageList = null;
			this.p4.BackColor = System.Drawing.Color.Transparent;
			this.p4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.p4.BNImage = vFactory.Properties.Resources.LightPurple;
			this.p4.isCheckBoxType = true;
			this.p4.lightColor = System.Drawing.Color.Empty;
			this.p4.Location = new System.Drawing.Point(355, 114);
			this.p4.Margin = new System.Windows.Forms.Padding(0);
			this.p4.Name = "p4";
			this.p4.Size = new System.Drawing.Size(32, 32);
			this.p4.TabIndex = 165;
			this.p4.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// b4
			// 
			this.b4.ActionImageList = null;
			this.b4.BackColor = System.Drawing.Color.Transparent;
			this.b4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.b4.BNImage = vFactory.Properties.Resources.LightBlue;
			this.b4.isCheckBoxType = true;
			this.b4.lightColor = System.Drawing.Color.Empty;
			this.b4.Location = new System.Drawing.Point(387, 114);
			this.b4.Margin = new System.Windows.Forms.Padding(0);
			this.b4.Name = "b4";
			this.b4.Size = new System.Drawing.Size(32, 32);
			this.b4.TabIndex = 164;
			this.b4.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// g4
			// 
			this.g4.ActionImageList = null;
			this.g4.BackColor = System.Drawing.Color.Transparent;
			this.g4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.g4.BNImage = vFactory.Properties.Resources.LightGreen;
			this.g4.isCheckBoxType = true;
			this.g4.lightColor = System.Drawing.Color.Empty;
			this.g4.Location = new System.Drawing.Point(419, 114);
			this.g4.Margin = new System.Windows.Forms.Padding(0);
			this.g4.Name = "g4";
			this.g4.Size = new System.Drawing.Size(32, 32);
			this.g4.TabIndex = 163;
			this.g4.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// y4
			// 
			this.y4.ActionImageList = null;
			this.y4.BackColor = System.Drawing.Color.Transparent;
			this.y4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.y4.BNImage = vFactory.Properties.Resources.LightYellow;
			this.y4.isCheckBoxType = true;
			this.y4.lightColor = System.Drawing.Color.Empty;
			this.y4.Location = new System.Drawing.Point(451, 114);
			this.y4.Margin = new System.Windows.Forms.Padding(0);
			this.y4.Name = "y4";
			this.y4.Size = new System.Drawing.Size(32, 32);
			this.y4.TabIndex = 162;
			this.y4.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// o4
			// 
			this.o4.ActionImageList = null;
			this.o4.BackColor = System.Drawing.Color.Transparent;
			this.o4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.o4.BNImage = vFactory.Properties.Resources.LightOrange;
			this.o4.isCheckBoxType = true;
			this.o4.lightColor = System.Drawing.Color.Empty;
			this.o4.Location = new System.Drawing.Point(483, 114);
			this.o4.Margin = new System.Windows.Forms.Padding(0);
			this.o4.Name = "o4";
			this.o4.Size = new System.Drawing.Size(32, 32);
			this.o4.TabIndex = 161;
			this.o4.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// r4
			// 
			this.r4.ActionImageList = null;
			this.r4.BackColor = System.Drawing.Color.Transparent;
			this.r4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.r4.BNImage = vFactory.Properties.Resources.LightRed;
			this.r4.isCheckBoxType = true;
			this.r4.lightColor = System.Drawing.Color.Empty;
			this.r4.Location = new System.Drawing.Point(515, 114);
			this.r4.Margin = new System.Windows.Forms.Padding(0);
			this.r4.Name = "r4";
			this.r4.Size = new System.Drawing.Size(32, 32);
			this.r4.TabIndex = 160;
			this.r4.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// p3
			// 
			this.p3.ActionImageList = null;
			this.p3.BackColor = System.Drawing.Color.Transparent;
			this.p3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.p3.BNImage = vFactory.Properties.Resources.LightPurple;
			this.p3.isCheckBoxType = true;
			this.p3.lightColor = System.Drawing.Color.Empty;
			this.p3.Location = new System.Drawing.Point(354, 82);
			this.p3.Margin = new System.Windows.Forms.Padding(0);
			this.p3.Name = "p3";
			this.p3.Size = new System.Drawing.Size(32, 32);
			this.p3.TabIndex = 159;
			this.p3.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// b3
			// 
			this.b3.ActionImageList = null;
			this.b3.BackColor = System.Drawing.Color.Transparent;
			this.b3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.b3.BNImage = vFactory.Properties.Resources.LightBlue;
			this.b3.isCheckBoxType = true;
			this.b3.lightColor = System.Drawing.Color.Empty;
			this.b3.Location = new System.Drawing.Point(386, 82);
			this.b3.Margin = new System.Windows.Forms.Padding(0);
			this.b3.Name = "b3";
			this.b3.Size = new System.Drawing.Size(32, 32);
			this.b3.TabIndex = 158;
			this.b3.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// g3
			// 
			this.g3.ActionImageList = null;
			this.g3.BackColor = System.Drawing.Color.Transparent;
			this.g3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.g3.BNImage = vFactory.Properties.Resources.LightGreen;
			this.g3.isCheckBoxType = true;
			this.g3.lightColor = System.Drawing.Color.Empty;
			this.g3.Location = new System.Drawing.Point(418, 82);
			this.g3.Margin = new System.Windows.Forms.Padding(0);
			this.g3.Name = "g3";
			this.g3.Size = new System.Drawing.Size(32, 32);
			this.g3.TabIndex = 157;
			this.g3.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// y3
			// 
			this.y3.ActionImageList = null;
			this.y3.BackColor = System.Drawing.Color.Transparent;
			this.y3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.y3.BNImage = vFactory.Properties.Resources.LightYellow;
			this.y3.isCheckBoxType = true;
			this.y3.lightColor = System.Drawing.Color.Empty;
			this.y3.Location = new System.Drawing.Point(450, 82);
			this.y3.Margin = new System.Windows.Forms.Padding(0);
			this.y3.Name = "y3";
			this.y3.Size = new System.Drawing.Size(32, 32);
			this.y3.TabIndex = 156;
			this.y3.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// o3
			// 
			this.o3.ActionImageList = null;
			this.o3.BackColor = System.Drawing.Color.Transparent;
			this.o3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.o3.BNImage = vFactory.Properties.Resources.LightOrange;
			this.o3.isCheckBoxType = true;
			this.o3.lightColor = System.Drawing.Color.Empty;
			this.o3.Location = new System.Drawing.Point(482, 82);
			this.o3.Margin = new System.Windows.Forms.Padding(0);
			this.o3.Name = "o3";
			this.o3.Size = new System.Drawing.Size(32, 32);
			this.o3.TabIndex = 155;
			this.o3.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// r3
			// 
			this.r3.ActionImageList = null;
			this.r3.BackColor = System.Drawing.Color.Transparent;
			this.r3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.r3.BNImage = vFactory.Properties.Resources.LightRed;
			this.r3.isCheckBoxType = true;
			this.r3.lightColor = System.Drawing.Color.Empty;
			this.r3.Location = new System.Drawing.Point(514, 82);
			this.r3.Margin = new System.Windows.Forms.Padding(0);
			this.r3.Name = "r3";
			this.r3.Size = new System.Drawing.Size(32, 32);
			this.r3.TabIndex = 154;
			this.r3.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// p2
			// 
			this.p2.ActionImageList = null;
			this.p2.BackColor = System.Drawing.Color.Transparent;
			this.p2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.p2.BNImage = vFactory.Properties.Resources.LightPurple;
			this.p2.isCheckBoxType = true;
			this.p2.lightColor = System.Drawing.Color.Empty;
			this.p2.Location = new System.Drawing.Point(355, 50);
			this.p2.Margin = new System.Windows.Forms.Padding(0);
			this.p2.Name = "p2";
			this.p2.Size = new System.Drawing.Size(32, 32);
			this.p2.TabIndex = 153;
			this.p2.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// b2
			// 
			this.b2.ActionImageList = null;
			this.b2.BackColor = System.Drawing.Color.Transparent;
			this.b2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.b2.BNImage = vFactory.Properties.Resources.LightBlue;
			this.b2.isCheckBoxType = true;
			this.b2.lightColor = System.Drawing.Color.Empty;
			this.b2.Location = new System.Drawing.Point(387, 50);
			this.b2.Margin = new System.Windows.Forms.Padding(0);
			this.b2.Name = "b2";
			this.b2.Size = new System.Drawing.Size(32, 32);
			this.b2.TabIndex = 152;
			this.b2.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// g2
			// 
			this.g2.ActionImageList = null;
			this.g2.BackColor = System.Drawing.Color.Transparent;
			this.g2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.g2.BNImage = vFactory.Properties.Resources.LightGreen;
			this.g2.isCheckBoxType = true;
			this.g2.lightColor = System.Drawing.Color.Empty;
			this.g2.Location = new System.Drawing.Point(419, 50);
			this.g2.Margin = new System.Windows.Forms.Padding(0);
			this.g2.Name = "g2";
			this.g2.Size = new System.Drawing.Size(32, 32);
			this.g2.TabIndex = 151;
			this.g2.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// y2
			// 
			this.y2.ActionImageList = null;
			this.y2.BackColor = System.Drawing.Color.Transparent;
			this.y2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.y2.BNImage = vFactory.Properties.Resources.LightYellow;
			this.y2.isCheckBoxType = true;
			this.y2.lightColor = System.Drawing.Color.Empty;
			this.y2.Location = new System.Drawing.Point(451, 50);
			this.y2.Margin = new System.Windows.Forms.Padding(0);
			this.y2.Name = "y2";
			this.y2.Size = new System.Drawing.Size(32, 32);
			this.y2.TabIndex = 150;
			this.y2.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// o2
			// 
			this.o2.ActionImageList = null;
			this.o2.BackColor = System.Drawing.Color.Transparent;
			this.o2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.o2.BNImage = vFactory.Properties.Resources.LightOrange;
			this.o2.isCheckBoxType = true;
			this.o2.lightColor = System.Drawing.Color.Empty;
			this.o2.Location = new System.Drawing.Point(483, 50);
			this.o2.Margin = new System.Windows.Forms.Padding(0);
			this.o2.Name = "o2";
			this.o2.Size = new System.Drawing.Size(32, 32);
			this.o2.TabIndex = 149;
			this.o2.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// r2
			// 
			this.r2.ActionImageList = null;
			this.r2.BackColor = System.Drawing.Color.Transparent;
			this.r2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.r2.BNImage = vFactory.Properties.Resources.LightRed;
			this.r2.isCheckBoxType = true;
			this.r2.lightColor = System.Drawing.Color.Empty;
			this.r2.Location = new System.Drawing.Point(515, 50);
			this.r2.Margin = new System.Windows.Forms.Padding(0);
			this.r2.Name = "r2";
			this.r2.Size = new System.Drawing.Size(32, 32);
			this.r2.TabIndex = 148;
			this.r2.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// p1
			// 
			this.p1.ActionImageList = null;
			this.p1.BackColor = System.Drawing.Color.Transparent;
			this.p1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.p1.BNImage = vFactory.Properties.Resources.LightPurple;
			this.p1.isCheckBoxType = true;
			this.p1.lightColor = System.Drawing.Color.Empty;
			this.p1.Location = new System.Drawing.Point(355, 18);
			this.p1.Margin = new System.Windows.Forms.Padding(0);
			this.p1.Name = "p1";
			this.p1.Size = new System.Drawing.Size(32, 32);
			this.p1.TabIndex = 147;
			this.p1.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// b1
			// 
			this.b1.ActionImageList = null;
			this.b1.BackColor = System.Drawing.Color.Transparent;
			this.b1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.b1.BNImage = vFactory.Properties.Resources.LightBlue;
			this.b1.isCheckBoxType = true;
			this.b1.lightColor = System.Drawing.Color.Empty;
			this.b1.Location = new System.Drawing.Point(387, 18);
			this.b1.Margin = new System.Windows.Forms.Padding(0);
			this.b1.Name = "b1";
			this.b1.Size = new System.Drawing.Size(32, 32);
			this.b1.TabIndex = 146;
			this.b1.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// g1
			// 
			this.g1.ActionImageList = null;
			this.g1.BackColor = System.Drawing.Color.Transparent;
			this.g1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.g1.BNImage = vFactory.Properties.Resources.LightGreen;
			this.g1.isCheckBoxType = true;
			this.g1.lightColor = System.Drawing.Color.Empty;
			this.g1.Location = new System.Drawing.Point(419, 18);
			this.g1.Margin = new System.Windows.Forms.Padding(0);
			this.g1.Name = "g1";
			this.g1.Size = new System.Drawing.Size(32, 32);
			this.g1.TabIndex = 145;
			this.g1.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// y1
			// 
			this.y1.ActionImageList = null;
			this.y1.BackColor = System.Drawing.Color.Transparent;
			this.y1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.y1.BNImage = vFactory.Properties.Resources.LightYellow;
			this.y1.isCheckBoxType = true;
			this.y1.lightColor = System.Drawing.Color.Empty;
			this.y1.Location = new System.Drawing.Point(451, 18);
			this.y1.Margin = new System.Windows.Forms.Padding(0);
			this.y1.Name = "y1";
			this.y1.Size = new System.Drawing.Size(32, 32);
			this.y1.TabIndex = 144;
			this.y1.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// o1
			// 
			this.o1.ActionImageList = null;
			this.o1.BackColor = System.Drawing.Color.Transparent;
			this.o1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.o1.BNImage = vFactory.Properties.Resources.LightOrange;
			this.o1.isCheckBoxType = true;
			this.o1.lightColor = System.Drawing.Color.Empty;
			this.o1.Location = new System.Drawing.Point(483, 18);
			this.o1.Margin = new System.Windows.Forms.Padding(0);
			this.o1.Name = "o1";
			this.o1.Size = new System.Drawing.Size(32, 32);
			this.o1.TabIndex = 143;
			this.o1.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// r1
			// 
			this.r1.ActionImageList = null;
			this.r1.BackColor = System.Drawing.Color.Transparent;
			this.r1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.r1.BNImage = vFactory.Properties.Resources.LightRed;
			this.r1.isCheckBoxType = true;
			this.r1.lightColor = System.Drawing.Color.Empty;
			this.r1.Location = new System.Drawing.Point(515, 18);
			this.r1.Margin = new System.Windows.Forms.Padding(0);
			this.r1.Name = "r1";
			this.r1.Size = new System.Drawing.Size(32, 32);
			this.r1.TabIndex = 142;
			this.r1.TheButtonType = vFactory.ButtonToolbar.ButtonType.Other;
			// 
			// okCancelHelp1
			// 
			this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
			this.okCancelHelp1.IncludeDeleteButton = false;
			this.okCancelHelp1.Location = new System.Drawing.Point(0, 338);
			this.okCancelHelp1.Name = "okCancelHelp1";
			this.okCancelHelp1.Size = new System.Drawing.Size(561, 28);
			this.okCancelHelp1.TabIndex = 69;
			// 
			// tbMin
			// 
			this.tbMin.Location = new System.Drawing.Point(190, 232);
			this.tbMin.Name = "tbMin";
			this.tbMin.Size = new System.Drawing.Size(74, 21);
			this.tbMin.TabIndex = 188;
			this.tbMin.TextChanged += new System.EventHandler(this.tbMax_TextChanged);
			// 
			// tbMax
			// 
			this.tbMax.Location = new System.Drawing.Point(280, 232);
			this.tbMax.Name = "tbMax";
			this.tbMax.Size = new System.Drawing.Size(74, 21);
			this.tbMax.TabIndex = 189;
			this.tbMax.TextChanged += new System.EventHandler(this.tbMax_TextChanged);
			// 
			// LineGraph
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.ClientSize = new System.Drawing.Size(561, 366);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tbMax);
			this.Controls.Add(this.tbMin);
			this.Controls.Add(this.factoryTagPicker4);
			this.Controls.Add(this.factoryTagPicker3);
			this.Controls.Add(this.factoryTagPicker2);
			this.Controls.Add(this.factoryTagPicker1);
			this.Controls.Add(this.factoryTagPicker6);
			this.Controls.Add(this.factoryTagPicker5);
			this.Controls.Add(this.p6);
			this.Controls.Add(this.b6);
			this.Controls.Add(this.g6);
			this.Controls.Add(this.y6);
			this.Controls.Add(this.o6);
			this.Controls.Add(this.r6);
			this.Controls.Add(this.p5);
			this.Controls.Add(this.b5);
			this.Controls.Add(this.g5);
			this.Controls.Add(this.y5);
			this.Controls.Add(this.o5);
			this.Controls.Add(this.r5);
			this.Controls.Add(this.p4);
			this.Controls.Add(this.b4);
			this.Controls.Add(this.g4);
			this.Controls.Add(this.y4);
			this.Controls.Add(this.o4);
			this.Controls.Add(this.r4);
			this.Controls.Add(this.p3);
			this.Controls.Add(this.b3);
			this.Controls.Add(this.g3);
			this.Controls.Add(this.y3);
			this.Controls.Add(this.o3);
			this.Controls.Add(this.r3);
			this.Controls.Add(this.p2);
			this.Controls.Add(this.b2);
			this.Controls.Add(this.g2);
			this.Controls.Add(this.y2);
			this.Controls.Add(this.o2);
			this.Controls.Add(this.r2);
			this.Controls.Add(this.p1);
			this.Controls.Add(this.b1);
			this.Controls.Add(this.g1);
			this.Controls.Add(this.y1);
			this.Controls.Add(this.o1);
			this.Controls.Add(this.r1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.okCancelHelp1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.White;
			this.Name = "LineGraph";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "LineGraph";
			this.Load += new System.EventHandler(this.LineGraph_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.LineGraph_Paint);
			((System.ComponentModel.ISupportInitialize)(this.timeVal)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
