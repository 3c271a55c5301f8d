/*
 * Provides an address-entry control: a combo box for typing or picking a tag address, with a small
 * owner-drawn button to its left that opens an address browser. Every text change runs
 * adjustErrorStatus, which checks the text against the shared dictParent dictionary through
 * ValidTypes, recolors the combo box, sets the error icon and works out the data-type label
 * painted on the button. Leaving the box or pressing Return runs commitChanges. For a new tag that
 * is allowed, it asks for a data type and adds a connection to dictParent, then checks the text
 * again and raises eventUpdateTag. initialData should be called first to supply the valid types,
 * the dictionary and the starting text, while the static error-text helpers also serve callers
 * that have no picker.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Net;
using System.Windows.Forms;
using vFactory.Properties;

using static vFactory.DrawingMain;
using static vFactory.Form1;

#endregion

namespace Renrorio;

public class tagPicker : UserControl
{
    /// <summary>
    /// Shared by all instances; tagPicker_Paint uses it to draw sAbbrevToAdd.
    /// </summary>
    public static Font myPenFont = new("Tahoma", 11.6f,
                                       FontStyle.Regular, GraphicsUnit.Pixel);

    /// <summary>
    /// The 26-px white pen is drawn first and the 24-px pen over it, so the band to the right of
    /// the combo box gets a 1-px white edge above and below.
    /// </summary>
    public static Pen myBorderPen = new(Color.FromArgb(255, 255, 255), 26);
    public static Pen myPen = new(Color.FromArgb(235, 233, 237), 24);

    /// <summary>
    /// Becomes true on the first text change or on a failed getTagValid; setErrorMessages shows
    /// nothing until it is true, so an untouched picker shows no error icon.
    /// </summary>
    public bool bTextHasEnteredComboBox = false;

    public ComboBoxEx cb;

    private IContainer components;

    /// <summary>
    /// Set by setStyleComboBoxOnly; it picks the blank-address message that does not mention the
    /// address button.
    /// </summary>
    private bool bComboBoxOnly = false;

    public bool bGlobal = false;

    public bool bFromForm = false;

    /// <summary>
    /// When true, adjustErrorStatus raises eventTextAltered with the current text on every
    /// revalidation.
    /// </summary>
    public bool bThrowTextAlteredEvents = false;

    /// <summary>
    /// Passed to getAddressChangeValid; when true, the error icon is also cleared whenever both
    /// error codes are noError.
    /// </summary>
    public bool bTheRemoteTagPicker = false;

    /// <summary>
    /// Dictionary that addresses are checked against and filled from; initialData replaces it with
    /// the caller's instance, and createConnection adds new tags to it.
    /// </summary>
    public dictionaryConnections dictParent = new();

    public bool bOptional = false;

    private ErrorProvider errorProviderGlobe;

    /// <summary>
    /// When true, leaving the combo box does not run commitChanges.
    /// </summary>
    public bool bDrumHorizontalPrevent_commitChanges = false;

    /// <summary>
    /// Read during layout: cb takes the whole panel width instead of the width minus bn.
    /// </summary>
    public bool bMakeCBFullWidth = false;

    public Panel bn;

    public FlowLayoutPanel flowLayoutPanel1;

    public ErrorProvider errorProvider1;

    /// <summary>
    /// Holds the validation state (address and index error codes, data type, address, index and the
    /// element's valid types); it is passed by ref to ValidTypes and to the address browser so that
    /// they can fill it in.
    /// </summary>
    public tagPickerData myTPData = new();

    /// <summary>
    /// When not empty, tagPicker_Paint draws this text on a band to the right of the combo box.
    /// </summary>
    private string sAbbrevToAdd = "";

    public bool bAllowErrorMessageUpdate = true;

    private ErrorProvider errorProviderRemote;

    /// <summary>
    /// Data-type label built by setButtonText; it is empty while the address is in error, and
    /// bn_Paint then draws an image instead. pointBNText is the label's top-left corner, centred
    /// within bn by adjustErrorStatus.
    /// </summary>
    private string sBNText = "";
    private Point pointBNText = new();

    private Font bnFont;

    /// <summary>
    /// Set on a button press; bn_MouseUp only runs the click action while it is true.
    /// </summary>
    private bool bBNDown;

    /// <summary>
    /// Passed through to the address browser opened from the button.
    /// </summary>
    private IPAddress ipModule;

    /// <summary>
    /// Caret position in the combo box, saved on mouse down and key up. Clicking the button moves
    /// focus away, so clickHappened uses this saved value to tell whether the user was editing the
    /// part after the bracket.
    /// </summary>
    private int iCursorPositionBeforeLostFocus = -1;

    /// <summary>
    /// Fill color of the button: 112,177,235 at rest, 72,137,205 on hover, 32,97,175 while pressed.
    /// </summary>
    private SolidBrush brushInner = new(Color.FromArgb(112, 177, 235));

    public tagPicker()
    {
        // Double-buffered user painting keeps the custom button and the band from flickering on
        // the frequent Refresh calls.
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.DoubleBuffer, true);

        InitializeComponent();

        // Runs after InitializeComponent so that the transparent colors set next replace the grey
        // that the setup code gave the panel and the button.
        SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        flowLayoutPanel1.BackColor = Color.Transparent;
        bn.BackColor = Color.Transparent;
        //  The tag picker
        //  flowLayoutPanel1 with transparent back color -- fills the main area
        //    cb
        //    bn

        bnFont = new Font(Font.FontFamily, 7f, GraphicsUnit.Point);
    }

    protected override void Dispose(bool disposing)
    {
        // components owns the three error providers, so disposing it releases them.
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a docked flow panel that holds bn (43×27) and then cb (162 wide, starting at x 43),
    /// plus three error providers, and wires every handler. cb is sorted, owner-drawn,
    /// autocompletes from its own list and accepts at most 34 characters.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        var resources = new ComponentResourceManager(typeof(tagPicker));
        errorProvider1 = new ErrorProvider(components);
        errorProviderGlobe = new ErrorProvider(components);
        flowLayoutPanel1 = new FlowLayoutPanel();
        bn = new Panel();
        cb = new ComboBoxEx();
        errorProviderRemote = new ErrorProvider(components);
        ((ISupportInitialize)errorProvider1).BeginInit();
        ((ISupportInitialize)errorProviderGlobe).BeginInit();
        flowLayoutPanel1.SuspendLayout();
        ((ISupportInitialize)errorProviderRemote).BeginInit();
        SuspendLayout();
        // 
        // errorProvider1
        // 
        errorProvider1.ContainerControl = this;
        // 
        // errorProviderGlobe
        // 
        errorProviderGlobe.BlinkStyle = ErrorBlinkStyle.NeverBlink;
        errorProviderGlobe.ContainerControl = this;
        errorProviderGlobe.Icon = (Icon)resources.GetObject("errorProviderGlobe.Icon");
        // 
        // flowLayoutPanel1
        // 
        flowLayoutPanel1.BackColor = Color.FromArgb(120, 120, 120);
        flowLayoutPanel1.Controls.Add(bn);
        flowLayoutPanel1.Controls.Add(cb);
        flowLayoutPanel1.Dock = DockStyle.Fill;
        flowLayoutPanel1.Location = new Point(0, 0);
        flowLayoutPanel1.Margin = new Padding(0);
        flowLayoutPanel1.Name = "flowLayoutPanel1";
        flowLayoutPanel1.Size = new Size(205, 27);
        flowLayoutPanel1.TabIndex = 30;
        flowLayoutPanel1.Layout += flowLayoutPanel1_Layout;
        flowLayoutPanel1.Leave += flowLayoutPanel1_Leave;
        flowLayoutPanel1.EnabledChanged += flowLayoutPanel1_EnabledChanged;
        // 
        // bn
        // 
        bn.BackColor = Color.FromArgb(120, 120, 120);
        bn.Location = new Point(0, 0);
        bn.Margin = new Padding(0);
        bn.Name = "bn";
        bn.Size = new Size(43, 27);
        bn.TabIndex = 31;
        bn.MouseLeave += bn_MouseLeave;
        bn.Paint += bn_Paint;
        bn.MouseDown += bn_MouseDown;
        bn.MouseUp += bn_MouseUp;
        bn.MouseEnter += bn_MouseEnter;
        // 
        // cb
        // 
        cb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        cb.AutoCompleteMode = AutoCompleteMode.Append;
        cb.AutoCompleteSource = AutoCompleteSource.ListItems;
        cb.BackColor = Color.LightCoral;
        cb.DrawMode = DrawMode.OwnerDrawFixed;
        cb.FlatStyle = FlatStyle.Popup;
        cb.FormattingEnabled = true;
        cb.Location = new Point(43, 0);
        cb.Margin = new Padding(0);
        cb.MaxLength = 34;
        cb.Name = "cb";
        cb.Size = new Size(162, 23);
        cb.Sorted = true;
        cb.TabIndex = 1;
        cb.SizeChanged += cb_SizeChanged;
        cb.Leave += cb_Leave;
        cb.Enter += cb_Enter;
        cb.PreviewKeyDown += cb_PreviewKeyDown;
        cb.MouseDown += cb_MouseDown;
        cb.KeyPress += cb_KeyPress;
        cb.KeyUp += cb_KeyUp;
        cb.TextChanged += cb_TextChanged;
        // 
        // errorProviderRemote
        // 
        errorProviderRemote.BlinkStyle = ErrorBlinkStyle.NeverBlink;
        errorProviderRemote.ContainerControl = this;
        errorProviderRemote.Icon = (Icon)resources.GetObject("errorProviderRemote.Icon");
        // 
        // tagPicker
        // 
        AutoScaleMode = AutoScaleMode.Inherit;
        BackColor = Color.FromArgb(120, 120, 120);
        Controls.Add(flowLayoutPanel1);
        Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        Name = "tagPicker";
        Size = new Size(205, 27);
        Load += tagPicker_Load;
        Paint += tagPicker_Paint;
        ControlRemoved += tagPicker_ControlRemoved;
        ((ISupportInitialize)errorProvider1).EndInit();
        ((ISupportInitialize)errorProviderGlobe).EndInit();
        flowLayoutPanel1.ResumeLayout(false);
        ((ISupportInitialize)errorProviderRemote).EndInit();
        ResumeLayout(false);
    }

    /// <summary>
    /// Turns the picker into a plain combo box: the button is hidden and disposed, cb moves to the
    /// left edge, and bComboBoxOnly switches the blank-address message wording.
    /// </summary>
    public void setStyleComboBoxOnly()
    {
        bn.Visible = false;
        cb.Location = new Point(0, 0);
        bn.Dispose();
        cb.FlatStyle = FlatStyle.Standard;
        bn.Width = 0;
        bComboBoxOnly = true;
    }

    /// <summary>
    /// Stores the caller's settings, fills the drop-down through populateKeyCombobox, then sets the
    /// text. Any exception is swallowed, which can leave later fields unset.
    /// </summary>
    public void initialData(dictionaryConnections dictInput, ValidTypes vtInput,
                            bool bInputIsProject, bool bInputFromFind, IPAddress ipModuleInput,
                            string sInput, bool bIsOptional)
    {
        try
        {
            bOptional = bIsOptional;
            ipModule = ipModuleInput;
            bFromForm = bInputFromFind;
            bGlobal = bInputIsProject;
            dictParent = dictInput;
            myTPData.vtElement = vtInput;
            ValidTypes.populateKeyCombobox(this, myTPData.vtElement, dictParent);
            cb.Text = sInput;
            // Setting the text to empty on a box that is already empty raises no TextChanged, so
            // validation is run directly to give a blank picker its color and error state.
            // Non-empty text reaches adjustErrorStatus through cb_TextChanged instead, which also
            // sets bTextHasEnteredComboBox.
            if (string.Compare(sInput, "") == 0)
                adjustErrorStatus();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Refills the drop-down from dictParent, for example after tags are added, without checking
    /// the current text again.
    /// </summary>
    public void updateTagPicker()
    {
        ValidTypes.populateKeyCombobox(this, myTPData.vtElement, dictParent);
    }

    /// <summary>
    /// Taller layout: the control and the button become 30 high, the button gets 2 px wider, and
    /// the combo box moves 2 px down.
    /// </summary>
    public void setStyleCalc()
    {
        Height = 30;

        var bnSize = bn.Size;
        bnSize.Height = 30;
        bnSize.Width += 2;
        bn.Size = bnSize;

        var cbLocation = cb.Location;
        cbLocation.Y += 2;
        cb.Location = cbLocation;
    }


    /// <summary>
    /// Raised with the picker and its text after commitChanges and after the address browser
    /// closes.
    /// </summary>
    public event delegateUpdateTag eventUpdateTag;

    public event delegateTextAltered eventTextAltered;

    private void bn_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// True only when the address part parses as a number under NumberStyles.Any and has no error;
    /// for example "42" gives true and "Tag1" gives false.
    /// </summary>
    public static bool tpImmediate(tagPicker tp)
    {
        if (connection.isNumeric(tp.myTPData.sAddress, NumberStyles.Any) &&
            tp.myTPData.errorAddress == ValidTypes.myErrors.noError)
            return true;
        return false;
    }

    public static bool tpBlank(tagPicker tp)
    {
        if (tp.myTPData.errorAddress == ValidTypes.myErrors.blank) return true;
        return false;
    }

    /// <summary>
    /// Validates cb.Text into myTPData, then updates the color, the error icon, the button label
    /// and its position, and repaints when the error state changed.
    /// </summary>
    public void adjustErrorStatus()
    {
        // The codes are copied before getAddressChangeValid rewrites myTPData through ref, so that
        // a change can be detected at the end.
        var errorOldA =
            ValidTypes.transferErrorOnly(myTPData.errorAddress);
        var errorOldB =
            ValidTypes.transferErrorOnly(myTPData.errorIndex);

        ValidTypes.getAddressChangeValid(ref myTPData, cb.Text, dictParent,
                                         bOptional, bTheRemoteTagPicker);

        // Set before getElementContainsRemote reads the data; the else-if below then clears the
        // icon whenever both codes are noError.
        myTPData.bIsAtLeastPartGlobal = true;

        var iAnswer = ValidTypes.getElementContainsRemote(
            myTPData, dictParent, bGlobal);

        // Set color
        {
            // The control and combo-box sizes are saved and put back around the color change so
            // that recoloring leaves the layout as it was.
            var sizePicker = Size;
            var sizeCB = cb.Size;
            cb.BackColor = ValidTypes.addressColor(myTPData, bOptional);
            Size = sizePicker;
            cb.Size      = sizeCB;
        }

        if (bAllowErrorMessageUpdate)
        {
            // The icon is cleared when both codes are noError and either the remote check passed
            // or this is the remote picker. Otherwise setErrorMessages shows the message, once
            // text has entered the box.
            if ((iAnswer && myTPData.errorAddress   == ValidTypes.myErrors.noError &&
                 myTPData.errorIndex                == ValidTypes.myErrors.noError) ||
                (bTheRemoteTagPicker && myTPData.errorAddress == ValidTypes.myErrors.noError &&
                 myTPData.errorIndex                == ValidTypes.myErrors.noError))
                errorProvider1.SetError(cb, "");
            else if (myTPData.bIsAtLeastPartGlobal &&
                     myTPData.errorAddress == ValidTypes.myErrors.noError &&
                     myTPData.errorIndex   == ValidTypes.myErrors.noError)
                errorProvider1.SetError(cb, "");
            else
                setErrorMessages(errorProvider1, cb, bTextHasEnteredComboBox,
                                 myTPData, bOptional, bComboBoxOnly, false);
        }

        // Avoids doing at "Leave" since bn.Text is already being
        //    recalc'ed here.  Now just have to have this event in here.
        if (bThrowTextAlteredEvents)
            eventTextAltered(cb.Text);

        // Label and position are worked out here, not in bn_Paint. For example, with bn 43×27, a
        // text width of 20 and a height of 13, X = 21 - 10 = 11 and Y = 13 - 6 = 7, using integer
        // division.
        setButtonText(ref sBNText, myTPData);

        using var gBNText = CreateGraphics();
        var sizeString = gBNText.MeasureString(sBNText, bnFont);

        var iStrWidth = getStringWidth(sBNText, bnFont, gBNText);

        pointBNText.X = bn.Width / 2 - iStrWidth / 2;
        pointBNText.Y = bn.Height / 2 - (int)sizeString.Height / 2;

        // A full Refresh happens only when an error code changed, not on every keystroke.
        if (errorOldA != myTPData.errorAddress || errorOldB != myTPData.errorIndex)
            Refresh();
    }

    /// <summary>
    /// Leaves the label empty while the address is in error; otherwise it is the data-type name,
    /// with "[]" appended for a whole array.
    /// </summary>
    public static void setButtonText(ref string sInput, tagPickerData inputData)
    {
        sInput = "";

        // Remember could be in error
        if (inputData.errorAddress == ValidTypes.myErrors.noError)
        {
            sInput = connection.getDataTypesString(inputData.dtAddress);
            if (inputData.bWholeArray)
                sInput = sInput + "[]";
        }
    }

    public void setOptional(bool bIsOptional, bool bAdjustErrorStatus)
    {
        bOptional = bIsOptional;
        if (bAdjustErrorStatus)
            adjustErrorStatus();
    }

    /// <summary>
    /// Handles the end of editing. A new tag that the element allows gets a data type from the user
    /// or from the single allowed type, and is then added to dictParent. Any other state just shows
    /// its error. In both cases the text is checked again and eventUpdateTag is raised. The return
    /// value says whether the caller should refresh.
    /// </summary>
    public bool commitChanges()
    {
        var bRefreshNeeded = false;

        if (myTPData.errorAddress == ValidTypes.myErrors.newTag &&
            myTPData.vtElement.allowNewTags)
        {
            // Reset to 0 so that a 0 after the dialogs means the user cancelled.
            myTPData.dtAddress = 0;

            // Non-array field with no index typed. When at most one type is allowed, no dialog is
            // shown; with none allowed, getOnlyOneDataTypeAllowed returns 0 and the text is
            // cleared as if cancelled.
            if (myTPData.vtElement.arraySetting == ValidTypes.arrayOptions.notAllowed &&
                string.Compare(myTPData.sIndex, "") == 0)
            {
                if (getIfOnlyOneDataTypeAllowed())
                {
                    myTPData.dtAddress = getOnlyOneDataTypeAllowed();
                }
                else
                {
                    var dialog = new selectDataType(this);
                    dialog.ShowDialog(this);
                }
            }
            else
            {
                // The array dialog allows new arrays when the field requires arrays or when an
                // index was typed after the address.
                var bAllowNewArraysForDialog =
                    false;
                if (myTPData.vtElement.arraySetting == ValidTypes.arrayOptions.Required)
                    bAllowNewArraysForDialog = true;
                if (string.Compare(myTPData.sIndex, "") != 0) // need to specify array for existing array
                    bAllowNewArraysForDialog = true;

                var sda = new selectDataTypeArray(this, true, bAllowNewArraysForDialog);
                sda.ShowDialog(this);
            }

            // Clearing the text raises TextChanged, which checks it again as blank.
            if (myTPData.dtAddress == 0) //on cancel
                cb.Text = "";
            else
            {
                // createConnection adds the tag under the current text and sets the error code to
                // noError through ref.
                if (myTPData.errorAddress == ValidTypes.myErrors.newTag)
                {
                    createConnection(
                        myTPData.dtAddress, myTPData.dsAddress, cb.Text.ToString(),
                        ref myTPData.errorAddress);
                    bRefreshNeeded = true;
                }
            } //No need for any other part of errors
        }
        else
        {
            // Any state other than an allowed new tag: its message is shown, subject to
            // bTextHasEnteredComboBox.
            setErrorMessages(errorProvider1, cb, bTextHasEnteredComboBox, myTPData,
                             bOptional, bComboBoxOnly, false);
            bRefreshNeeded = true;
        }

        // Checks again after a connection was added, so that the color and label reflect the new
        // type.
        adjustErrorStatus();

        eventUpdateTag?.Invoke(this, cb.Text.ToString());

        bn.Refresh();

        return bRefreshNeeded;
    }

    /// <summary>
    /// The address code is checked first and its first matching message is returned. A blank
    /// optional address, or a new tag that may be created, falls through to the index code. ""
    /// comes back when neither code gives a message. bNoTagPickerAtAll picks the wording for
    /// callers that have no picker.
    /// </summary>
    public static string getErrorMessageFromTagPickerData(tagPickerData inputTPD,
                                                          bool bOptional,
                                                          bool bComboBoxOnly,
                                                          bool bNoTagPickerAtAll)
    {
        switch (inputTPD.errorAddress)
        {
            case ValidTypes.myErrors.addressTooLong:
                return "Addresses must be 16 characters or less";
            case ValidTypes.myErrors.array:
                return "Arrays are not allowed in this field";

            case ValidTypes.myErrors.arraySizeTooSmall:
                return "Array is too small, must have an Array Size of at least "
                    + inputTPD.vtElement.iRequiredArraySize;
            case ValidTypes.myErrors.isntArray:
                return "Must be Array with Size of at least " + inputTPD.vtElement.iRequiredArraySize;
            case ValidTypes.myErrors.blank:
                // A blank address is only an error when the field is required; the hint depends on
                // whether the button exists.
                if (!bOptional)
                {
                    if (bNoTagPickerAtAll)
                        return "Can't be left blank";
                    if (bComboBoxOnly)
                        return "Specify Address by typing or use drop-down list";
                    return "Specify Address by typing, use drop-down list or click Address Button";
                }

                break;
            case ValidTypes.myErrors.bracketCharacterAfterClose:
                return "Can't have characters after the close bracket";
            case ValidTypes.myErrors.bracketCloseMissing:
                return "Closing bracket is missing";

            case ValidTypes.myErrors.bracketCloseTooMany:
                return "Too many closing brackets";
            case ValidTypes.myErrors.bracketOpenMissing:
                return "Opening bracket is missing";
            case ValidTypes.myErrors.bracketOpenTooMany:
                return "Too many opening brackets";
            case ValidTypes.myErrors.containsReservedPrefix:
                return "Prefix 'VE_' is reserved and can't be used for addresses";

            case ValidTypes.myErrors.immediateOfWrongSize:
                return "Number isn't in allowed range";
            case ValidTypes.myErrors.immediateDependsOnFieldNotYetSetOrInError:
                return "This box depends on another field that hasn't been filled in or has an error";

            case ValidTypes.myErrors.shouldHaveBeenImmediate:
                return "Must Use a Number, Tags aren't allowed";
            case ValidTypes.myErrors.containsIllegalSymbol:
                return "Address contains an illegal symbol";

            case ValidTypes.myErrors.name:
                return "Address contains an illegal symbol";

            // New tags that the element allows are not reported, since commitChanges creates them.
            case ValidTypes.myErrors.newTag:
                if (bNoTagPickerAtAll)
                    return "Using undefined address";
                if (!inputTPD.vtElement.allowNewTags)
                    return "Can't create new address using this tool";
                break;

            case ValidTypes.myErrors.type:
                return "Address isn't of an allowed type";

            case ValidTypes.myErrors.typeImmediateNotAllowedIndex:
                return "Index of immediate value isn't allowed";

            case ValidTypes.myErrors.typeNotArrayButIsBeingIndexed:
                return "Address isn't Array, but is being used as one";

            case ValidTypes.myErrors.remoteDataUsedAsOutput:
                return "Remote Data can't be written to";

            case ValidTypes.myErrors.notDefinedAsRemoteWritable:
                return "Tag isn't defined as Remote Writable";
        }

        // Reached when the address code had no message, which includes noError.
        switch (inputTPD.errorIndex)
        {
            case ValidTypes.myErrors.addressTooLong:
                return "Index must be 16 characters or less";
            case ValidTypes.myErrors.array:
                return "Indexes cannot be Arrays";
            case ValidTypes.myErrors.blank:
                if (bNoTagPickerAtAll)
                    return "Index is blank";
                if (!bOptional)
                    return "Index blank, use a unsigned 16 bit number or register ";
                break;
            case ValidTypes.myErrors.bracketCharacterAfterClose:
                return "Can't have characters after the close bracket";
            case ValidTypes.myErrors.bracketCloseMissing:
                return "Closing bracket is missing";
            case ValidTypes.myErrors.bracketCloseTooMany:
                return "Too many closing brackets";
            case ValidTypes.myErrors.bracketOpenMissing:
                return "Opening bracket is missing";
            case ValidTypes.myErrors.bracketOpenTooMany:
                return "Too many opening brackets";
            case ValidTypes.myErrors.immediateDependsOnFieldNotYetSetOrInError:
                return "This box depends on another field that hasn't been filled in or has an error";

            case ValidTypes.myErrors.immediateOfWrongSize:
                return "Number isn't in allowed range";
            case ValidTypes.myErrors.shouldHaveBeenImmediate:
                return "Must use a number, Tags aren't allowed";
            case ValidTypes.myErrors.containsReservedPrefix:
                return "Prefix 'VE_' is reserved and can't be used for addresses";

            case ValidTypes.myErrors.containsIllegalSymbol:
                return "Index contains an illegal symbol";
            case ValidTypes.myErrors.name:
                return "Index contains an illegal symbol or starts with a number";

            case ValidTypes.myErrors.newTag:
                if (bNoTagPickerAtAll)
                    return "Index uses undefined address";
                return "Create index Address in Address Tool before using it.";
            case ValidTypes.myErrors.type:
                return "Index isn't of an allowed type";
            case ValidTypes.myErrors.indexMustBeImmediate:
                return "If indexing an array in this field you must use a number." +
                    "\nAddresses aren't allowed as indexes in this field";
            case ValidTypes.myErrors.typeImmediateNotAllowedIndex:
                return "Index of immediate value isn't allowed";
            case ValidTypes.myErrors.typeNotArrayButIsBeingIndexed:
                return "Address isn't Array, but is being used as one";
            case ValidTypes.myErrors.notDefinedAsRemoteWritable:
                return "Tag isn't defined as Remote Writable";
            case ValidTypes.myErrors.remoteDataUsedAsOutput:
                return "Remote Data can't be written to";
            case ValidTypes.myErrors.indexGreaterThanSizeOfArray:
                return "Index must be less than Array Size";
        }

        return "";
    }

    /// <summary>
    /// Does nothing until text has entered the box, so an existing icon stays as it is. The
    /// negative padding draws the icon inside the control's right edge: -42 by default, or -17 when
    /// bShortPadding is set.
    /// </summary>
    public static void setErrorMessages(ErrorProvider inputErrorProvider, Control
                                            inputControl,
                                        bool bTextHasEnteredComboBox,
                                        tagPickerData inputTPD, bool bOptional,
                                        bool bComboBoxOnly,
                                        bool bShortPadding)
    {
        if (bTextHasEnteredComboBox)
        {
            inputErrorProvider.SetIconPadding(inputControl, -42);
            if (bShortPadding)
                inputErrorProvider.SetIconPadding(inputControl, -17);
            inputErrorProvider.SetError(
                inputControl,
                getErrorMessageFromTagPickerData(inputTPD, bOptional, bComboBoxOnly, false));
        }
    }

    /// <summary>
    /// Passes when the color is valid or optional, or when the picker is hidden or disabled, but a
    /// newTag code in either part still fails. On failure it marks the text as entered, shows the
    /// message and takes focus; a hidden picker holding a new tag, for example, returns false and
    /// grabs focus.
    /// </summary>
    public bool getTagValid() // Use for most field commits
    {
        if (cb.BackColor == ValidTypes.getColor(ValidTypes.myColors.valid) ||
            cb.BackColor == ValidTypes.getColor(ValidTypes.myColors.optional)
            || !Visible
            || !Enabled)
        {
            if (myTPData.errorAddress != ValidTypes.myErrors.newTag)
                if (myTPData.errorIndex != ValidTypes.myErrors.newTag)
                    return true;
        } //no error

        bTextHasEnteredComboBox = true;
        setErrorMessages(errorProvider1, cb, bTextHasEnteredComboBox, myTPData, bOptional,
                         bComboBoxOnly, false);
        Focus();

        return false;
    }

    /// <summary>
    /// Unlike getTagValid, it does not skip hidden pickers, does not test for newTag, and neither
    /// forces the message nor takes focus.
    /// </summary>
    public bool getTagValidCheckInvisiableAsWell() // Use when specifically checking for arrays, which is normally done in hidden objects
    {
        if (cb.BackColor == ValidTypes.getColor(ValidTypes.myColors.valid) ||
            cb.BackColor == ValidTypes.getColor(ValidTypes.myColors.optional)
            || !Enabled)
            return true; //no errors
        setErrorMessages(errorProvider1, cb, bTextHasEnteredComboBox, myTPData, bOptional,
                         bComboBoxOnly, false);
        return false;
    }

    /// <summary>
    /// Builds a connection with only its type and source and adds it to dictParent keyed by the
    /// text; Dictionary.Add throws if that key already exists.
    /// </summary>
    private void createConnection(dataTypes inputType, dataSources inputSource,
                                  string sText, ref ValidTypes.myErrors inputErrorCode)
    {
        var aData = new connection();
        aData.dataType = connection.transferDataTypesOnly(inputType);
        aData.dataSource = connection.transferDataSourceOnly(inputSource);
        dictParent.dict.Add(sText, aData);
        inputErrorCode = ValidTypes.myErrors.noError;
    } //Done here instead of from perent, so that any changes that occur to adjus status are reflected in TagPicker

    /// <summary>
    /// Counts the six allow flags; a count of 0 or 1 returns true.
    /// </summary>
    private bool getIfOnlyOneDataTypeAllowed()
    {
        var iTypesAllowed = 0;

        if (myTPData.vtElement.allowBit)
            ++iTypesAllowed;
        if (myTPData.vtElement.allowChar)
            ++iTypesAllowed;
        if (myTPData.vtElement.allowFloat)
            ++iTypesAllowed;
        if (myTPData.vtElement.allowI16)
            ++iTypesAllowed;
        if (myTPData.vtElement.allowI32)
            ++iTypesAllowed;
        if (myTPData.vtElement.allowUI16)
            ++iTypesAllowed;

        if (iTypesAllowed > 1)
            return false;
        return true;
    }

    /// <summary>
    /// Order of preference: bit, float, i16, i32, char, ui16; 0 when nothing is allowed.
    /// </summary>
    private dataTypes getOnlyOneDataTypeAllowed()
    {
        if (myTPData.vtElement.allowBit) return dataTypes._bit;
        if (myTPData.vtElement.allowFloat) return dataTypes._float;
        if (myTPData.vtElement.allowI16) return dataTypes._i16;
        if (myTPData.vtElement.allowI32) return dataTypes._i32;
        if (myTPData.vtElement.allowChar) return dataTypes._char;
        if (myTPData.vtElement.allowUI16) return dataTypes._ui16;
        return 0;
    }

    private void tagPicker_Paint(object sender, PaintEventArgs e)
    {
        if (sAbbrevToAdd != "")
        {
            var cbLocation = cb.Location;
            var locAfterCombobox = cbLocation.X + cb.Width;

            // Band from the right edge of the combo box to the control's edge, at half the
            // combo-box height.
            e.Graphics.DrawLine(myBorderPen, locAfterCombobox, cb.Height / 2, Width, cb.Height / 2);
            e.Graphics.DrawLine(myPen, locAfterCombobox, cb.Height / 2, Width - 1, cb.Height / 2);

            e.Graphics.DrawString(sAbbrevToAdd, myPenFont, Brushes.Black,
                                  locAfterCombobox + 2,
                                  cb.Location.Y + 5);
        }
    }

    /// <summary>
    /// Clears the combo box's selection highlight on each paint; any exception thrown while
    /// painting is swallowed.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
        try
        {
            base.OnPaint(e);
            cb.SelectionLength = 0;
        }
        catch (Exception)
        {
        }
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        base.OnPaintBackground(e);
    }

    /// <summary>
    /// Marks the text as entered before validation so that errors become visible from the first
    /// edit.
    /// </summary>
    private void cb_TextChanged(object sender, EventArgs e)
    {
        bTextHasEnteredComboBox = true;

        adjustErrorStatus();
    }

    private void cb_Leave(object sender, EventArgs e)
    {
        if (!bDrumHorizontalPrevent_commitChanges)
            commitChanges();
    }

    /// <summary>
    /// Spaces are never typed into an address; Return is swallowed here and handled in
    /// cb_PreviewKeyDown.
    /// </summary>
    private void cb_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == ' ')
            e.Handled = true;
        if (e.KeyChar == '\r')
            e.Handled = true;
    }

    private void cb_Enter(object sender, EventArgs e)
    {
        cb.Focus();
    }

    /// <summary>
    /// Return validates the text and then commits without leaving the box.
    /// </summary>
    private void cb_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            adjustErrorStatus();
            commitChanges();
        }
    }

    private void tagPicker_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Keeps the button as tall as the combo box and sizes the control to it. For example, a
    /// 205-wide panel with a 43-wide bn gives cb 162.
    /// </summary>
    private void flowLayoutPanel1_Layout(object sender, LayoutEventArgs e)
    {
        bn.Height = cb.Height;
        if (bMakeCBFullWidth)
            cb.Width = flowLayoutPanel1.Width;
        else
            cb.Width = flowLayoutPanel1.Width - bn.Width;
        Height = cb.Height;
    }

    private void cb_MouseDown(object sender, MouseEventArgs e)
    {
        iCursorPositionBeforeLostFocus = cb.SelectionStart;
    }

    private void cb_KeyUp(object sender, KeyEventArgs e)
    {
        iCursorPositionBeforeLostFocus = cb.SelectionStart;
    }

    /// <summary>
    /// Painted only while cb is visible. getRoundedRectangle gets a width 10 larger than bn, and
    /// the outline is grey while disabled.
    /// </summary>
    private void bn_Paint(object sender, PaintEventArgs e)
    {
        if (cb.Visible)
        {
            using var path = getRoundedRectangle(0, 0, 10, bn.Width + 10, bn.Height - 1);

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.FillPath(brushInner, path);
            using var penOuter = new Pen(Brushes.White);
            using var penOuterGrey = new Pen(Color.FromArgb(120, 120, 120));

            if (Enabled)
                e.Graphics.DrawPath(penOuter, path);
            else
                e.Graphics.DrawPath(penOuterGrey, path);

            // Centres a square image of side bn.Height - 1; with bn 43×27 that gives 21 - 12 = 9.
            var symbolX = bn.Width / 2 - (bn.Height - 2) / 2;

            if (string.Compare(sBNText, "") == 0)
                e.Graphics.DrawImage(Resources.tagXandYSame, symbolX, 0, bn.Height - 1,
                                     bn.Height - 1);
            else
                e.Graphics.DrawString(sBNText, bnFont, Brushes.White, pointBNText);
        }
    }

    private void bn_MouseEnter(object sender, EventArgs e)
    {
        brushInner.Color = Color.FromArgb(72, 137, 205);
        bn.Refresh();
    }

    private void bn_MouseLeave(object sender, EventArgs e)
    {
        brushInner.Color = Color.FromArgb(112, 177, 235);
        bn.Refresh();
    }

    private void bn_MouseDown(object sender, MouseEventArgs e)
    {
        brushInner.Color = Color.FromArgb(32, 97, 175);
        bBNDown = true;
        bn.Refresh();
    }

    private void bn_MouseUp(object sender, MouseEventArgs e)
    {
        // A release inside the button counts as a click; a release outside goes back to the
        // resting color.
        if (e.X >= 0 && e.X <= bn.Width && e.Y >= 0 && e.Y <= bn.Height)
        {
            brushInner.Color = Color.FromArgb(72, 137, 205);
            if (bBNDown)
                clickFunction();
        }
        else
        {
            brushInner.Color = Color.FromArgb(112, 177, 235);
        }

        bBNDown = true;
        bn.Refresh();
    }

    /// <summary>
    /// Opens the address browser on myTPData, puts the chosen address back as text, then validates
    /// and raises eventUpdateTag. For example, with "Arr[3]" the bracket is at 3, and a saved caret
    /// position of 5 opens the browser for editing the index.
    /// </summary>
    private void clickHappened()
    {
        var iCursorPos = cb.Text.IndexOf('[');
        var bTextEditingRightFromBracket = false;

        // True when the caret was right of the first bracket, where the index is edited.
        if (iCursorPos != -1 && iCursorPositionBeforeLostFocus > iCursorPos)
            bTextEditingRightFromBracket = true;

        var addressBrowser = new Addresses(dictParent, ref myTPData, false, true, bGlobal,
                                           bTextEditingRightFromBracket, bFromForm, ipModule);

        addressBrowser.ShowDialog();

        // Passes the browser's result on to Element before the text is rebuilt.
        Element.transferTagPickerDataToElement(myTPData);

        // An empty address from the browser leaves the current text unchanged.
        if (string.Compare(myTPData.sAddress, "") != 0)
        {
            if (dictParent.dict.ContainsKey(myTPData.sAddress))
            {
                var conn = dictParent.GetConn(myTPData.sAddress);
                // An existing array used in a field that forbids whole arrays gets its index
                // appended, for example "Arr[3]".
                if (conn.bIsArray && myTPData.vtElement.arraySetting == ValidTypes.arrayOptions.notAllowed)
                    cb.Text = myTPData.sAddress + "[" + myTPData.sIndex + "]";
                else
                    cb.Text = myTPData.sAddress;
            }
            else // a tag defined locally only
            {
                if (string.Compare(myTPData.sIndex, "") != 0)
                    cb.Text = myTPData.sAddress + "[" + myTPData.sIndex + "]";
                else
                    cb.Text = myTPData.sAddress;
            }
        }

        adjustErrorStatus();

        eventUpdateTag?.Invoke(this, cb.Text.ToString());

        Refresh();
    }

    private void clickFunction()
    {
        // Invoke runs clickHappened on the control's thread; it is called from bn_MouseUp, which
        // already runs on that thread, so it completes before the button repaints.
        Invoke(new MethodInvoker(clickHappened));
    }

    private void flowLayoutPanel1_EnabledChanged(object sender, EventArgs e)
    {
        // Enabling or disabling the picker removes any error icon.
        errorProvider1.SetError(cb, "");
    }

    private void flowLayoutPanel1_Leave(object sender, EventArgs e)
    {
    }

    private void tagPicker_ControlRemoved(object sender, ControlEventArgs e)
    {
        // These fonts and pens are static, so disposing them here affects every tagPicker.
        myPenFont.Dispose();
        myBorderPen.Dispose();
        myPen.Dispose();
        brushInner.Dispose();
        bnFont.Dispose();
    }

    private void cb_SizeChanged(object sender, EventArgs e)
    {
    }
}
