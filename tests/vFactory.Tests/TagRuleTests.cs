/*
 * These tests check how typed tag text is validated and how the tag picker and address browser
 * change it. Each test builds a fresh tag table with tags() and a field rule with field(). It sets
 * tagPickerData.vtElement and then calls ValidTypes.getAddressChangeValid, which writes the parsed
 * address, index, data type, data source and error codes back into the same tagPickerData. The
 * dialog tests use Ui.withDialogs, which gives each newly shown modal form to the next handler in
 * the order the forms open.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Renrorio;
using Xunit;

namespace vFactory.Tests
{
    public class TagRuleTests
    {
        /// <summary>
        /// Each call returns a new table, so a test that adds to it or keeps it changes no other
        /// test. It holds two bit tags (Start is a register, Running an output), i16 Level, i16
        /// Speed marked remote-writable, ui16 Pos, and Arr, an i16 array of 10 elements.
        /// </summary>
        static dictionaryConnections tags()
        {
            dictionaryConnections d = new dictionaryConnections();
            d.dict.Add("Start", new connection { dataType = dataTypes._bit, dataSource = dataSources.register });
            d.dict.Add("Running", new connection { dataType = dataTypes._bit, dataSource = dataSources.output });
            d.dict.Add("Level", new connection { dataType = dataTypes._i16, dataSource = dataSources.register });
            d.dict.Add("Speed", new connection { dataType = dataTypes._i16, dataSource = dataSources.register, bRemoteWritable = true });
            d.dict.Add("Pos", new connection { dataType = dataTypes._ui16, dataSource = dataSources.register });
            d.dict.Add("Arr", new connection { dataType = dataTypes._i16, dataSource = dataSources.register, bIsArray = true, iArraySize = 10 });
            return d;
        }

        /// <summary>
        /// Maps a short kind name to a ValidTypes rule, and an unknown name gets the default rule.
        /// "i16 array" requires 20 elements, so the 10-element Arr fails with arraySizeTooSmall
        /// unless a test lowers iRequiredArraySize, as the whole-array check does.
        /// </summary>
        static ValidTypes field(string sKind)
        {
            ValidTypes vt = new ValidTypes();
            switch (sKind)
            {
                case "bit": vt.allowBit = true; vt.allowedDataCategories = ValidTypes.dataCategories.allMinusImmediate; break;
                case "i16": vt.allowI16 = true; vt.allowedDataCategories = ValidTypes.dataCategories.allMinusImmediate; break;
                case "i16 number": vt.allowI16 = true; vt.allowedDataCategories = ValidTypes.dataCategories.immediate; break;
                case "untyped number": vt.allowedDataCategories = ValidTypes.dataCategories.immediate; break;
                case "i16 writable": vt.allowI16 = true; vt.allowedDataCategories = ValidTypes.dataCategories.remoteWritable; break;
                case "i16 array": vt.allowI16 = true; vt.arraySetting = ValidTypes.arrayOptions.Required; vt.iRequiredArraySize = 20; break;
            }
            return vt;
        }

        /// <summary>
        /// Each row gives the field kind, the typed text, the expected address error and the
        /// expected index error. The index is judged apart from the address. For example, in
        /// "Arr[10]" the address is fine, but index 10 reaches past the 10 elements, while "Arr[9]"
        /// passes. In "Arr[Start]" the index tag fails on type because Start is a bit.
        /// </summary>
        [Theory]
        [InlineData("bit", "Start", ValidTypes.myErrors.noError, ValidTypes.myErrors.noError)]
        [InlineData("bit", "Level", ValidTypes.myErrors.type, ValidTypes.myErrors.noError)]
        [InlineData("bit", "", ValidTypes.myErrors.blank, ValidTypes.myErrors.noError)]
        [InlineData("bit", "Nope", ValidTypes.myErrors.newTag, ValidTypes.myErrors.noError)]
        [InlineData("bit", "1", ValidTypes.myErrors.type, ValidTypes.myErrors.noError)]
        [InlineData("bit", "VE_Start", ValidTypes.myErrors.containsReservedPrefix, ValidTypes.myErrors.noError)]
        [InlineData("bit", "TwentyCharactersLong", ValidTypes.myErrors.addressTooLong, ValidTypes.myErrors.noError)]
        [InlineData("bit", "a$b", ValidTypes.myErrors.containsIllegalSymbol, ValidTypes.myErrors.noError)]
        [InlineData("bit", "abc[", ValidTypes.myErrors.bracketCloseMissing, ValidTypes.myErrors.noError)]
        [InlineData("bit", "abc]", ValidTypes.myErrors.bracketOpenMissing, ValidTypes.myErrors.noError)]
        [InlineData("bit", "a[[1]", ValidTypes.myErrors.bracketOpenTooMany, ValidTypes.myErrors.noError)]
        [InlineData("bit", "a[1]]", ValidTypes.myErrors.bracketCloseTooMany, ValidTypes.myErrors.noError)]
        [InlineData("bit", "a[1]x", ValidTypes.myErrors.bracketCharacterAfterClose, ValidTypes.myErrors.noError)]
        [InlineData("bit", "Start[1]", ValidTypes.myErrors.typeNotArrayButIsBeingIndexed, ValidTypes.myErrors.noError)]
        [InlineData("i16", "Arr", ValidTypes.myErrors.array, ValidTypes.myErrors.noError)]
        [InlineData("i16", "Arr[9]", ValidTypes.myErrors.noError, ValidTypes.myErrors.noError)]
        [InlineData("i16", "Arr[10]", ValidTypes.myErrors.noError, ValidTypes.myErrors.indexGreaterThanSizeOfArray)]
        [InlineData("i16", "Arr[Pos]", ValidTypes.myErrors.noError, ValidTypes.myErrors.noError)]
        [InlineData("i16", "Arr[Start]", ValidTypes.myErrors.noError, ValidTypes.myErrors.type)]
        [InlineData("i16", "Arr[Nope]", ValidTypes.myErrors.noError, ValidTypes.myErrors.newTag)]
        [InlineData("i16 array", "Arr", ValidTypes.myErrors.arraySizeTooSmall, ValidTypes.myErrors.noError)]
        [InlineData("i16 array", "Level", ValidTypes.myErrors.isntArray, ValidTypes.myErrors.noError)]
        [InlineData("i16 number", "-32768", ValidTypes.myErrors.noError, ValidTypes.myErrors.noError)]
        [InlineData("i16 number", "40000", ValidTypes.myErrors.immediateOfWrongSize, ValidTypes.myErrors.noError)]
        [InlineData("i16 number", "0x7FFF", ValidTypes.myErrors.noError, ValidTypes.myErrors.noError)]
        [InlineData("i16 number", "5[1]", ValidTypes.myErrors.typeImmediateNotAllowedIndex, ValidTypes.myErrors.noError)]
        [InlineData("i16 number", "Level", ValidTypes.myErrors.shouldHaveBeenImmediate, ValidTypes.myErrors.noError)]
        [InlineData("untyped number", "5", ValidTypes.myErrors.immediateDependsOnFieldNotYetSetOrInError, ValidTypes.myErrors.noError)]
        [InlineData("i16 writable", "Level", ValidTypes.myErrors.notDefinedAsRemoteWritable, ValidTypes.myErrors.noError)]
        [InlineData("i16 writable", "Speed", ValidTypes.myErrors.noError, ValidTypes.myErrors.noError)]
        public void TypedTextIsCheckedAgainstTheFieldsRules(string sField, string sText, ValidTypes.myErrors errorAddress, ValidTypes.myErrors errorIndex)
        {
            // The data is passed by ref, and the results are read back from the same object.
            tagPickerData tpd = new tagPickerData();
            tpd.vtElement = field(sField);
            ValidTypes.getAddressChangeValid(ref tpd, sText, tags(), false, false);
            Assert.Equal(errorAddress, tpd.errorAddress);
            Assert.Equal(errorIndex, tpd.errorIndex);
        }

        [Fact]
        public void ANumberTakesTheFieldsTypeAndAnIndexedArraySplitsIntoAddressAndIndex()
        {
            tagPickerData tpd = new tagPickerData();
            tpd.vtElement = field("i16 number");
            // A plain number typed into an immediate field takes the field's allowed type, i16,
            // and is marked as an immediate source.
            ValidTypes.getAddressChangeValid(ref tpd, "-12", tags(), false, false);
            Assert.Equal(dataTypes._i16, tpd.dtAddress);
            Assert.Equal(dataSources.immediate, tpd.dsAddress);

            // Only vtElement is replaced before each later call, so the asserted fields come from
            // the newest call and not from the earlier one.
            tpd.vtElement = field("i16");
            ValidTypes.getAddressChangeValid(ref tpd, "Arr[Pos]", tags(), false, false);
            Assert.Equal("Arr", tpd.sAddress);
            Assert.Equal("Pos", tpd.sIndex);

            tpd.vtElement = field("i16 array");
            tpd.vtElement.iRequiredArraySize = 5;
            // Empty brackets ask for the whole array. With the required size lowered from 20 to 5,
            // the 10-element Arr is large enough, so no error is reported.
            ValidTypes.getAddressChangeValid(ref tpd, "Arr[]", tags(), false, false);
            Assert.True(tpd.bWholeArray);
            Assert.Equal(ValidTypes.myErrors.noError, tpd.errorAddress);
        }

        [Fact]
        public void ABlankOptionalFieldShowsOptionalAndAPendingNewTagIsNotYetValid()
        {
            tagPickerData tpd = new tagPickerData();
            tpd.vtElement = field("bit");
            ValidTypes.getAddressChangeValid(ref tpd, "", tags(), true, false);
            // The same blank entry shows the optional colour when addressColor gets true and the
            // invalid colour when it gets false.
            Assert.Equal(ValidTypes.getColor(ValidTypes.myColors.optional), ValidTypes.addressColor(tpd, true));
            Assert.Equal(ValidTypes.getColor(ValidTypes.myColors.invalid), ValidTypes.addressColor(tpd, false));

            // When new tags are allowed, an unknown name still reports newTag, but it is coloured
            // optional instead of invalid.
            tpd.vtElement.allowNewTags = true;
            ValidTypes.getAddressChangeValid(ref tpd, "NewOne", tags(), false, false);
            Assert.Equal(ValidTypes.myErrors.newTag, tpd.errorAddress);
            Assert.Equal(ValidTypes.getColor(ValidTypes.myColors.optional), ValidTypes.addressColor(tpd, false));
        }

        [Fact]
        public void ABitIndexAddsTheElementsIndexAndANumberBoxTakesADecimalPoint()
        {
            // The expected 53 matches 3 × 16 + 5, since bit 5 is the one set in mask 0x0020.
            // Adding the element index "2" gives the expected 55.
            var d = new System.Collections.Generic.Dictionary<string, connectionProgramDetails>();
            d.Add("Bits", new connectionProgramDetails { index = 3, mask = 0x0020 });
            Assert.Equal(53, Element.getElementBitIndex(d, new Element { sAddress = "Bits" }));
            Assert.Equal(55, Element.getElementBitIndex(d, new Element { sAddress = "Bits", sIndex = "2" }));

            // A '5' typed with the caret right after "1." is let through, so Handled stays false.
            // The same KeyPressEventArgs is reused, so the true checked afterwards comes from the
            // second call alone, on "255." with the caret at its end.
            TextBox tb = new TextBox { Text = "1." };
            tb.SelectionStart = 2;
            KeyPressEventArgs key = new KeyPressEventArgs('5');
            tools.textBoxRestrictToNumbers(tb, key, 8);
            Assert.False(key.Handled);
            tb.Text = "255.";
            tb.SelectionStart = 4;
            tools.textBoxRestrictToNumbers(tb, key, 8);
            Assert.True(key.Handled);
        }

        [Fact]
        public void APickerWithNoSubscriberCommitsAndBrowses()
        {
            // The picker is committed and browsed with no event subscriber. clickHappened opens
            // the address browser, the handler picks Running and presses OK, and the picker's text
            // must follow.
            tagPicker tp = new tagPicker();
            tp.initialData(tags(), field("bit"), true, false, null, "Start", false);
            tp.commitChanges();
            Ui.withDialogs(() => Ui.call(tp, "clickHappened"), f => { ((Addresses)f).lbTags.SelectedItem = "Running"; Ui.ok(f); });
            Assert.Equal("Running", tp.cb.Text);
        }

        [Fact]
        public void TheLightDialogAcceptsOnlyABitTagAndItsBrowserListsTheBitTags()
        {
            // The grid is undocked and given a fixed size. The test tags are then copied into the
            // grid's own table, so the Light tool's dialog sees them.
            Form1 form1 = new Form1();
            form1.grid1.Dock = DockStyle.None;
            form1.grid1.Size = new System.Drawing.Size(600, 400);
            foreach (var kvp in tags().dict)
                form1.grid1.myConns.dict.Add(kvp.Key, kvp.Value);
            object[] listed = null;
            Tool tool = null;
            // The first handler gets the Light dialog. The address browser it opens from inside
            // that handler is shown next, so it goes to the second handler.
            Ui.withDialogs(() => tool = form1.grid1.placeTool(ButtonToolbar.ButtonType.Light, 1, 1),
                f =>
                {
                    tagPicker tp = Ui.picker(f, "factoryTagPicker1");
                    // Only the bit tags appear in the drop-down, and they are listed in the order
                    // Running, Start.
                    Assert.Equal(new[] { "Running", "Start" }, new System.Collections.ArrayList(tp.cb.Items).ToArray().Select(o => o.ToString()));
                    string[,] bad = { { "Level", "Address isn't of an allowed type" }, { "", "Specify Address by typing, use drop-down list or click Address Button" },
                                      { "abc[", "Closing bracket is missing" }, { "Nope", "Can't create new address using this tool" } };
                    // Each bad entry must turn the picker invalid and give the listed message.
                    // Pressing OK must then leave the dialog open.
                    for (int i = 0; i < bad.GetLength(0); i++)
                    {
                        Ui.type(f, "factoryTagPicker1", bad[i, 0]);
                        Assert.Equal(ValidTypes.getColor(ValidTypes.myColors.invalid), tp.cb.BackColor);
                        Assert.Equal(bad[i, 1], tagPicker.getErrorMessageFromTagPickerData(tp.myTPData, false, false, false));
                        Ui.ok(f);
                        Assert.True(f.Visible);
                    }
                    Ui.type(f, "factoryTagPicker1", "Start[");
                    // The private caret position 2 lies inside "Start", not right of the bracket.
                    // The browse that follows is expected to replace the whole text with Running,
                    // giving a valid colour.
                    tp.GetType().GetField("iCursorPositionBeforeLostFocus", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(tp, 2);
                    tp.GetType().GetMethod("clickHappened", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tp, null);
                    Assert.Equal("Running", tp.cb.Text);
                    Assert.Equal(ValidTypes.getColor(ValidTypes.myColors.valid), tp.cb.BackColor);
                    Ui.ok(f);
                },
                f =>
                {
                    ListBox lb = ((Addresses)f).lbTags;
                    listed = new object[lb.Items.Count];
                    lb.Items.CopyTo(listed, 0);
                    lb.SelectedItem = "Running";
                    Ui.ok(f);
                });
            // The browser listed only the two bit tags. The tool's key light took the address
            // chosen there, after both dialogs were closed with OK.
            Assert.Equal(new object[] { "Running", "Start" }, listed);
            Assert.Equal("Running", ((DataLight)tool.data).eKeyLight.sAddress);
            form1.Dispose();
        }

        [Fact]
        public void TheBrowserFillsTheIndexWhenTheCaretStoodRightOfTheBracketAndCancelChangesNothing()
        {
            tagPickerData tpd = new tagPickerData();
            tpd.vtElement = field("i16");
            tpd.sAddress = "Arr";
            // Constructed directly, the browser lists only the i16 tags Arr, Level and Speed, so
            // the ui16 Pos is left out. Because sAddress is already Arr, choosing Level and
            // pressing OK fills the index and keeps the address.
            Addresses a = new Addresses(tags(), ref tpd, false, true, true, true, false, null);
            Assert.Equal(new object[] { "Arr", "Level", "Speed" }, new System.Collections.ArrayList(a.lbTags.Items).ToArray());
            a.lbTags.SelectedItem = "Level";
            Ui.ok(a);
            Assert.Equal("Arr", tpd.sAddress);
            Assert.Equal("Level", tpd.sIndex);

            // A second browser with one flag changed is cancelled after selecting Speed, and the
            // address must stay Arr.
            a = new Addresses(tags(), ref tpd, false, true, true, false, false, null);
            a.lbTags.SelectedItem = "Speed";
            Ui.cancel(a);
            Assert.Equal("Arr", tpd.sAddress);
        }
    }
}
