/*
 * A modal editor for a meter tool's settings. It picks the tag the meter reads, a minimum and six
 * band values, and one of six colours for each band. The constructor copies the tool's DataMeter
 * into DataMeterLocal, which is used only to fill the controls. It also sets the type filters and
 * wires every event. When the main tag's text changes, the value pickers are narrowed to the main
 * tag's data type. Only OK writes the controls back into the parent DataMeter and raises
 * gridParent.bFormOK; Cancel closes without touching either.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Net;	//For ipAddress
using Renrorio;

namespace vFactory
{
    public partial class Meter : Form
    {

        //Local variables
        private ArrayList alColors1 = new ArrayList();
        /// <summary>
        /// alColors1 through alColors6 each hold one band's six buttons in the fixed order red,
        /// orange, yellow, green, blue, purple. Indexes 0 to 5 are the colour numbers kept in
        /// iColor1 through iColor6.
        /// </summary>
        private ArrayList alColors2 = new ArrayList();
        private ArrayList alColors3 = new ArrayList();
        private ArrayList alColors4 = new ArrayList();
        private ArrayList alColors5 = new ArrayList();
        private ArrayList alColors6 = new ArrayList();
        /// <summary>
        /// Tag dictionary built from the grid's connections in the constructor; the main tag picker
        /// and all seven value pickers share it.
        /// </summary>
        private dictionaryConnections dictTagsLocal = new dictionaryConnections();
        /// <summary>
        /// The tool's own DataMeter, taken from toolParent.data in the constructor; this
        /// initializer's object is replaced before use. Only OK writes to it.
        /// </summary>
        private DataMeter DataMeterParent = new DataMeter();
        private Tool toolParent = new Tool();
        /// <summary>
        /// Source for the initial control contents; nothing is written back to it.
        /// </summary>
        private DataMeter DataMeterLocal = new DataMeter();
        /// <summary>
        /// Filter for the main tag: char, float, i16, i32 and ui16 but not bit, any category except
        /// immediate, and no new tags.
        /// </summary>
        private ValidTypes myValidTypes = new ValidTypes();
        /// <summary>
        /// Filter passed to the value pickers at load: immediate values only, with no data type
        /// allowed here.
        /// </summary>
        private ValidTypes myVTValue = new ValidTypes();
        /// <summary>
        /// One filter per data type, each allowing a single type as an immediate value;
        /// adjustTPValidTypes swaps them into the value pickers.
        /// </summary>
        private ValidTypes vtBool = new ValidTypes();
        private ValidTypes vtChar = new ValidTypes();
        private ValidTypes vtUI16 = new ValidTypes();
        private ValidTypes vtI16 = new ValidTypes();
        private ValidTypes vtI32 = new ValidTypes();
        private ValidTypes vtFloat = new ValidTypes();

        public Meter(Tool inputTool, Grid gridInput)
        {
            toolParent = inputTool;
            gridParent = gridInput;
            DataMeterParent = (DataMeter)toolParent.data;
            // DataMeterLocal must be set before InitializeComponent and setupColorALs, because
            // setupColorALs reads its tag, colours and values.
            DataMeterLocal = DataMeter.transferDataOnly(DataMeterParent);
            InitializeComponent();
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Both the inner picker and its host are made transparent so the fade drawn in
            // Meter_Paint shows through.
            factoryTagPicker1.tagPicker1.BackColor = Color.Transparent;
            factoryTagPicker1.BackColor = Color.Transparent;
            label1.BackColor = Color.Transparent;
            label3.BackColor = Color.Transparent;
            dictTagsLocal = connection.transferDictConnsDataOnly(gridInput.myConns);
            factoryTagPicker1.tagPicker1.eventUpdateTag += new delegateUpdateTag(tagPicker1_eventUpdateTag);
            // The filters must be defined before any initialData call below, since those calls
            // receive myValidTypes and myVTValue.
            defineVTs();
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);
            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
            setupColorALs();
            string tagMeter = Element.getText(DataMeterLocal.eKeyMeter, true);
            // Loads the saved meter tag into the main picker. It is subscribed to text changes
            // only after this call.
            factoryTagPicker1.tagPicker1.initialData(dictTagsLocal, myValidTypes, true, false, IPAddress.Parse("169.254.1.2"), tagMeter, false);
            factoryTagPicker1.tagPicker1.bThrowTextAlteredEvents = true;
            factoryTagPicker1.tagPicker1.eventTextAltered += new delegateTextAltered(tagPicker1_eventTextAltered);
            // setupTP runs after setupColorALs, which has already loaded the saved values into
            // these pickers.
            setupTP(tpMin);
            setupTP(tp1);
            setupTP(tp2);
            setupTP(tp3);
            setupTP(tp4);
            setupTP(tp5);
            setupTP(tp6);
            // Applies the type narrowing once for the loaded tag, without waiting for the user to
            // edit the main tag text; the argument is ignored.
            tagPicker1_eventTextAltered("");
        }

        /// <summary>
        /// Runs whenever the main tag text changes, so the seven value pickers always accept the
        /// data type of the currently chosen tag.
        /// </summary>
        private void tagPicker1_eventTextAltered(string sValue)
        {
            adjustTPValidTypes(tpMin);
            adjustTPValidTypes(tp1);
            adjustTPValidTypes(tp2);
            adjustTPValidTypes(tp3);
            adjustTPValidTypes(tp4);
            adjustTPValidTypes(tp5);
            adjustTPValidTypes(tp6);
        }

        private void adjustTPValidTypes(tagPicker inputTP)
        {
            // For example, a main tag whose dtAddress is _float gives the picker vtFloat, so only
            // float immediates pass. A data type not listed here leaves the picker's previous
            // filter in place.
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
            // The picker is refreshed and its error state is re-evaluated under the new filter, so
            // a value that no longer fits is flagged at once.
            inputTP.updateTagPicker();
            inputTP.adjustErrorStatus();
        }

        /// <summary>
        /// Makes a value picker a plain text entry: its button is disposed, and the combo box is
        /// set to Simple style at tpMin's width.
        /// </summary>
        private void setupTP(tagPicker inputTP)
        {
            inputTP.eventUpdateTag += new delegateUpdateTag(inputTP_eventUpdateTag);
            inputTP.cb.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            inputTP.bMakeCBFullWidth = true;
            inputTP.cb.Width = tpMin.Width;
            inputTP.bn.Dispose();
            inputTP.cb.DropDownStyle = ComboBoxStyle.Simple;
        }

        private void inputTP_eventUpdateTag(tagPicker inputTP, string sValue)
        {
        }

        /// <summary>
        /// Groups the buttons into rows, checks one per row, hooks the click handlers and then
        /// loads the saved minimum and band values.
        /// </summary>
        private void setupColorALs()
        {
            //Add buttons to each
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

            string tagMeter = Element.getText(DataMeterLocal.eKeyMeter, true);
            // An empty meter tag counts as a new meter. The default picks a diagonal: band 1
            // purple (index 5), band 2 blue, band 3 green, band 4 yellow, band 5 orange, band 6
            // red (index 0).
            if (string.Compare(tagMeter, "") == 0)
            {
                //If a tag has not been selected, default to... 
                ((ButtonToolbar)alColors1[5]).bChecked = true;
                ((ButtonToolbar)alColors2[4]).bChecked = true;
                ((ButtonToolbar)alColors3[3]).bChecked = true;
                ((ButtonToolbar)alColors4[2]).bChecked = true;
                ((ButtonToolbar)alColors5[1]).bChecked = true;
                ((ButtonToolbar)alColors6[0]).bChecked = true;
            }
            else
            {
                //Otherwise, set up according to existing DataMeter
                ((ButtonToolbar)alColors1[DataMeterLocal.iColor1]).bChecked = true;
                ((ButtonToolbar)alColors2[DataMeterLocal.iColor2]).bChecked = true;
                ((ButtonToolbar)alColors3[DataMeterLocal.iColor3]).bChecked = true;
                ((ButtonToolbar)alColors4[DataMeterLocal.iColor4]).bChecked = true;
                ((ButtonToolbar)alColors5[DataMeterLocal.iColor5]).bChecked = true;
                ((ButtonToolbar)alColors6[DataMeterLocal.iColor6]).bChecked = true;
            }

            // alColors1.Count also bounds the other five lists, which is valid because
            // setupColorALs adds exactly six buttons to each.
            for (int m = 0; m < alColors1.Count ; m++)
            {
                ((ButtonToolbar)alColors1[m]).myClick += new myClickDelegate(color1_Click);
                ((ButtonToolbar)alColors2[m]).myClick += new myClickDelegate(color2_Click);
                ((ButtonToolbar)alColors3[m]).myClick += new myClickDelegate(color3_Click);
                ((ButtonToolbar)alColors4[m]).myClick += new myClickDelegate(color4_Click);
                ((ButtonToolbar)alColors5[m]).myClick += new myClickDelegate(color5_Click);
                ((ButtonToolbar)alColors6[m]).myClick += new myClickDelegate(color6_Click);
            }

            // The minimum and band pickers start with immediate values only;
            // tagPicker1_eventTextAltered narrows them later to a single type.
            tpMin.initialData(dictTagsLocal, myVTValue, true, false, IPAddress.Parse("169.254.1.2"), Element.getText(DataMeterLocal.eMin, true), false);
            tp1.initialData(dictTagsLocal, myVTValue, true, false, IPAddress.Parse("169.254.1.2"), Element.getText(DataMeterLocal.e1, true), false);
            tp2.initialData(dictTagsLocal, myVTValue, true, false, IPAddress.Parse("169.254.1.2"), Element.getText(DataMeterLocal.e2, true), true);
            tp3.initialData(dictTagsLocal, myVTValue, true, false, IPAddress.Parse("169.254.1.2"), Element.getText(DataMeterLocal.e3, true), true);
            tp4.initialData(dictTagsLocal, myVTValue, true, false, IPAddress.Parse("169.254.1.2"), Element.getText(DataMeterLocal.e4, true), true);
            tp5.initialData(dictTagsLocal, myVTValue, true, false, IPAddress.Parse("169.254.1.2"), Element.getText(DataMeterLocal.e5, true), true);
            tp6.initialData(dictTagsLocal, myVTValue, true, false, IPAddress.Parse("169.254.1.2"), Element.getText(DataMeterLocal.e6, true), true);
        }

        private void defineVTs()
        {
            myValidTypes.allowChar = true;
            myValidTypes.allowFloat = true;
            myValidTypes.allowI16 = true;
            myValidTypes.allowI32 = true;
            myValidTypes.allowUI16 = true;
            // Immediate constants are excluded, so the meter must read a real tag rather than a
            // fixed number.
            myValidTypes.allowedDataCategories = ValidTypes.dataCategories.allMinusImmediate;
            myValidTypes.allowNewTags = false;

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

            // The per-type filters are immediate only, matching myVTValue, so the band limits stay
            // typed constants.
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
        /// Gives radio behaviour within one row: the clicked button becomes checked and the other
        /// five are cleared. Each button is refreshed so its image repaints straight away.
        /// </summary>
        private void color_Click(ArrayList alColors, ButtonToolbar sender)
        {
            for (int m = 0; m < alColors.Count; m++)
            {
                ButtonToolbar bn = (ButtonToolbar)alColors[m];
                if (bn != sender)
                    bn.bChecked = false;
                else
                    bn.bChecked = true;
                bn.Refresh();
            }
        }

        private void okCancelHelp1_clickHelp()
        {
        }

        /// <summary>
        /// Closes without writing anything, so DataMeterParent and gridParent.bFormOK keep their
        /// earlier values.
        /// </summary>
        private void okCancelHelp1_clickCancel()
        {
            this.Close();
        }

        private void okCancelHelp1_clickOK()
        {
            // The main picker marks an error by setting its combo box to the invalid colour. While
            // that colour shows, OK does nothing and the form stays open.
            if (factoryTagPicker1.tagPicker1.cb.BackColor != ValidTypes.getColor(ValidTypes.myColors.invalid))
            {    //Only allow an OK if there is no error
                DataMeterParent.eKeyMeter = Element.transferTagPickerDataToElement(factoryTagPicker1.tagPicker1.myTPData);
                
                // Each row's colour number comes from Form1.getColorNumber and is stored in
                // iColor1 to iColor6. setupColorALs uses these as indexes into the same
                // red-to-purple order, so values outside 0 to 5 would throw when the form reopens.
                DataMeterParent.iColor1 = Form1.getColorNumber(alColors1);
                DataMeterParent.iColor2 = Form1.getColorNumber(alColors2);
                DataMeterParent.iColor3 = Form1.getColorNumber(alColors3);
                DataMeterParent.iColor4 = Form1.getColorNumber(alColors4);
                DataMeterParent.iColor5 = Form1.getColorNumber(alColors5);
                DataMeterParent.iColor6 = Form1.getColorNumber(alColors6);

                // The value pickers are not checked here; only the main tag's error state blocks
                // OK.
                DataMeterParent.eMin = Element.transferTagPickerDataToElement(tpMin.myTPData);
                DataMeterParent.e1 = Element.transferTagPickerDataToElement(tp1.myTPData);
                DataMeterParent.e2 = Element.transferTagPickerDataToElement(tp2.myTPData);
                DataMeterParent.e3 = Element.transferTagPickerDataToElement(tp3.myTPData);
                DataMeterParent.e4 = Element.transferTagPickerDataToElement(tp4.myTPData);
                DataMeterParent.e5 = Element.transferTagPickerDataToElement(tp5.myTPData);
                DataMeterParent.e6 = Element.transferTagPickerDataToElement(tp6.myTPData);

                // This flag is what shows the grid that the dialog ended with accepted changes.
                gridParent.bFormOK = true;
                Close();
            }
        }

        private void Meter_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Redraws the fade over the whole client area on every paint, using the current client
            // size.
            DrawingMain.drawFormUpperFade(g, this.ClientSize.Height, this.ClientSize.Width);
        }

        private void tbMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets backspace (char 8), the decimal point and digits through; setting Handled on
            // any other key stops it from reaching the text.
            switch (e.KeyChar)
            {
                case (char)8: //Intentional fall down to next case
                case '.':
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        private void tbMin_TextChanged_1(object sender, EventArgs e)
        {
        }

        private void Meter_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
