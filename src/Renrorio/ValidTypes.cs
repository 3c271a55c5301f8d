/*
 * Holds the allow-flags of one tag field and the static checks that turn typed text into picker
 * data. getAddressChangeValid is the entry point: it resets the picker data, splits the text on
 * brackets, and checks the address either as an immediate number or as a tag; for one indexed
 * array element it hands the index to getIndexValid. Tags are vetted through
 * connection.getIsValidTagOrNewTag, which getIsTagAllowed also uses to fill the lists in
 * populateKeyCombobox and the Addresses dialog. addressColor then maps the two error fields to the
 * picker's back colour. Each check stops at its first error, so the result holds at most one
 * address error and one index error.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace Renrorio
{
    /// <summary>
    /// The rules of one tag field: which data types and categories it takes, whether new tags and
    /// arrays are allowed, and the check of the text typed into a tagPicker against them.
    /// </summary>
    public class ValidTypes
    {
        /// <summary>
        /// immediate accepts only typed numbers; every other value except all accepts only tags
        /// (see getIsDataCategoriesValid), and remoteWritable also requires the tag to be marked
        /// bRemoteWritable.
        /// </summary>
        public enum dataCategories { all = 1, immediate, allMinusImmediate, remoteWritable }

        /// <summary>
        /// notAllowed still accepts a single indexed element such as "name[2]"; Required needs an
        /// array tag of at least iRequiredArraySize elements.
        /// </summary>
        public enum arrayOptions { notAllowed = 1, allowed, Required }

        public enum myErrors
        {
            noError = 1, newTag, blank, addressTooLong, array, arraySizeTooSmall, isntArray,
            bracketCharacterAfterClose, bracketCloseMissing, bracketCloseTooMany, bracketOpenMissing,
            bracketOpenTooMany, containsReservedPrefix, immediateOfWrongSize,
            immediateDependsOnFieldNotYetSetOrInError, shouldHaveBeenImmediate, containsIllegalSymbol,
            name, type, indexMustBeImmediate, typeImmediateNotAllowedIndex,
            typeNotArrayButIsBeingIndexed, notDefinedAsRemoteWritable, remoteDataUsedAsOutput,
            indexGreaterThanSizeOfArray
        }

        public enum myColors { valid = 1, invalid, optional }

        /// <summary>
        /// All type flags start off; a field with none set refuses every immediate with
        /// immediateDependsOnFieldNotYetSetOrInError.
        /// </summary>
        public bool allowBit = false;
        public bool allowChar = false;
        public bool allowI16 = false;
        public bool allowUI16 = false;
        public bool allowI32 = false;
        public bool allowFloat = false;
        public bool allowNewTags = false;
        public dataCategories allowedDataCategories = dataCategories.all;
        public arrayOptions arraySetting = arrayOptions.notAllowed;
        /// <summary>
        /// Read only when arraySetting is Required.
        /// </summary>
        public int iRequiredArraySize = 0;

        /// <summary>
        /// The picker's back colours; the dialogs compare against these to tell validity.
        /// </summary>
        public static Color getColor(myColors inputColor)
        {
            // Any value other than valid or optional, invalid included, gives the coral colour.
            switch (inputColor)
            {
                case myColors.valid: return Color.White;
                case myColors.optional: return Color.LightYellow;
                default: return Color.LightCoral;
            }
        }

        public static myErrors transferErrorOnly(myErrors inputError)
        {
            return inputError;
        }

        public static bool getIsDataCategoriesValid(dataSources inputSource, dataCategories inputCategories)
        {
            switch (inputCategories)
            {
                // all accepts every source; immediate accepts only immediates; allMinusImmediate
                // and remoteWritable both land in the default branch and accept every source
                // except immediate.
                case dataCategories.all: return true;
                case dataCategories.immediate: return inputSource == dataSources.immediate;
                default: return inputSource != dataSources.immediate;
            }
        }

        /// <summary>
        /// True when the tag may go in a field of these rules: an allowed type and category, and
        /// remote writable where the field writes to the controller.
        /// </summary>
        public static bool getIsTagAllowed(ValidTypes vtInput, string sKey, dictionaryConnections inputDict)
        {
            // The error, source and type returned by the call are discarded; only its pass or fail
            // result is used.
            dataTypes dtTemp = 0;
            dataSources dsTemp = 0;
            myErrors errorTemp = myErrors.noError;
            if (!connection.getIsValidTagOrNewTag(vtInput, sKey, inputDict, ref errorTemp, ref dsTemp, ref dtTemp))
                return false;
            // A remoteWritable field also needs the tag's connection to be bRemoteWritable; for
            // example, a UI16 tag that is not remote writable passes for an allMinusImmediate
            // field but is refused for a remoteWritable one.
            return vtInput.allowedDataCategories != dataCategories.remoteWritable || inputDict.GetConn(sKey).bRemoteWritable;
        }

        public static bool getElementContainsRemote(tagPickerData inputTPD, dictionaryConnections inputDict, bool bGlobal)
        {
            return inputDict.GetConn(inputTPD.sAddress).bRemote || inputDict.GetConn(inputTPD.sIndex).bRemote;
        }

        public static Color addressColor(tagPickerData inputTPD, bool bOptional)
        {
            // The order matters: a fully valid result is white before any optional case is
            // considered.
            if (inputTPD.errorAddress == myErrors.noError && inputTPD.errorIndex == myErrors.noError)
                return getColor(myColors.valid);
            if (bOptional && inputTPD.errorAddress == myErrors.blank)
                return getColor(myColors.optional);
            // A new tag shows yellow only when the field allows new tags and the index has no
            // error; otherwise it falls through to coral.
            if (inputTPD.errorAddress == myErrors.newTag && inputTPD.vtElement.allowNewTags && inputTPD.errorIndex == myErrors.noError)
                return getColor(myColors.optional);
            return getColor(myColors.invalid);
        }

        /// <summary>
        /// Fills the picker's drop-down with the tags of the dictionary that the field allows.
        /// The typed text is kept.
        /// </summary>
        public static void populateKeyCombobox(tagPicker inputTP, ValidTypes vtInput, dictionaryConnections inputDict)
        {
            // The typed text is saved first and put back only if clearing and refilling the items
            // changed it.
            string sText = inputTP.cb.Text;
            inputTP.cb.Items.Clear();
            foreach (string sKey in inputDict.dict.Keys)
            {
                if (getIsTagAllowed(vtInput, sKey, inputDict))
                    inputTP.cb.Items.Add(new ComboBoxExItem(sKey));
            }
            if (inputTP.cb.Text != sText)
                inputTP.cb.Text = sText;
        }

        /// <summary>
        /// Splits the text into address and index ("name", "name[index]", "name[]") and checks
        /// each part against the field's rules, leaving the result in the picker data.
        /// </summary>
        public static void getAddressChangeValid(ref tagPickerData inputTPD, string sText, dictionaryConnections inputDict, bool bOptional, bool bRemote)
        {
            // Every field is reset so that nothing from earlier text survives; dsAddress and
            // dsIndex are set further down, only on the paths that determine a source.
            ValidTypes vtField = inputTPD.vtElement;
            inputTPD.sAddress = sText;
            inputTPD.sIndex = "";
            inputTPD.bContainsBrackets = false;
            inputTPD.bWholeArray = false;
            inputTPD.dtAddress = 0;
            inputTPD.dtIndex = 0;
            inputTPD.errorAddress = myErrors.noError;
            inputTPD.errorIndex = myErrors.noError;

            // Positions of the first '[' and ']', plus counts taken from Split: "a[b]" splits on
            // '[' into two parts, so iOpenCount is 1.
            int iOpen = sText.IndexOf('[');
            int iClose = sText.IndexOf(']');
            int iOpenCount = sText.Split('[').Length - 1;
            int iCloseCount = sText.Split(']').Length - 1;
            if (iOpen >= 0)
                inputTPD.sAddress = sText.Substring(0, iOpen);
            // The first matching test wins. For example, "a[b]c" gives bracketCharacterAfterClose,
            // "a]" and "a][" give bracketOpenMissing, and "a[b" gives bracketCloseMissing.
            if (iOpenCount > 1)
                inputTPD.errorAddress = myErrors.bracketOpenTooMany;
            else if (iCloseCount > 1)
                inputTPD.errorAddress = myErrors.bracketCloseTooMany;
            else if (iOpen < 0 && iClose >= 0 || iClose >= 0 && iClose < iOpen)
                inputTPD.errorAddress = myErrors.bracketOpenMissing;
            else if (iOpen >= 0 && iClose < 0)
                inputTPD.errorAddress = myErrors.bracketCloseMissing;
            else if (iClose >= 0 && iClose != sText.Length - 1)
                inputTPD.errorAddress = myErrors.bracketCharacterAfterClose;
            // On a bracket error sAddress keeps the text before '[' and sIndex stays empty.
            if (inputTPD.errorAddress != myErrors.noError)
                return;
            if (iOpen >= 0)
            {
                inputTPD.bContainsBrackets = true;
                // "tank[12]" has iOpen 4 and iClose 7, so Substring(5, 2) yields "12"; "tank[]"
                // yields "" and is marked as a whole array.
                inputTPD.sIndex = sText.Substring(iOpen + 1, iClose - iOpen - 1);
                inputTPD.bWholeArray = inputTPD.sIndex.Length == 0;
            }

            string sAddress = inputTPD.sAddress;
            // An empty address is reported as blank, which addressColor shows as optional when the
            // field is optional.
            if (sAddress.Length == 0)
            {
                inputTPD.errorAddress = myErrors.blank;
                return;
            }
            // Numbers are handled here and return before the length and prefix checks, so a long
            // number is never reported as addressTooLong.
            if (getIsNumber(sAddress))
            {
                inputTPD.dsAddress = dataSources.immediate;
                if (!getIsDataCategoriesValid(dataSources.immediate, vtField.allowedDataCategories))
                    inputTPD.errorAddress = myErrors.type;
                else if (inputTPD.bContainsBrackets)
                    inputTPD.errorAddress = myErrors.typeImmediateNotAllowedIndex;
                else
                    inputTPD.errorAddress = getImmediateType(vtField, sAddress, ref inputTPD.dtAddress);
                return;
            }
            // Tag names are limited to 16 characters; 17 or more fail.
            if (sAddress.Length > 16)
            {
                inputTPD.errorAddress = myErrors.addressTooLong;
                return;
            }
            if (sAddress.StartsWith("VE_"))
            {
                inputTPD.errorAddress = myErrors.containsReservedPrefix;
                return;
            }
            // The field takes only immediates, and the text is not a number.
            if (vtField.allowedDataCategories == dataCategories.immediate)
            {
                inputTPD.errorAddress = myErrors.shouldHaveBeenImmediate;
                return;
            }
            // On failure, errorAddress keeps whatever the call wrote into it through ref.
            if (!connection.getIsValidTagOrNewTag(vtField, sAddress, inputDict, ref inputTPD.errorAddress, ref inputTPD.dsAddress, ref inputTPD.dtAddress))
                return;
            // A new tag that passed has no connection yet, so the source and array checks below
            // are skipped.
            if (!inputDict.dict.ContainsKey(sAddress))
                return;

            connection conn = inputDict.GetConn(sAddress);
            inputTPD.dsAddress = conn.dataSource;
            // The first matching test wins, and only the last branch looks at the index.
            if (vtField.allowedDataCategories == dataCategories.remoteWritable && !conn.bRemoteWritable)
                inputTPD.errorAddress = myErrors.notDefinedAsRemoteWritable;
            else if (!conn.bIsArray)
            {
                if (inputTPD.bContainsBrackets)
                    inputTPD.errorAddress = myErrors.typeNotArrayButIsBeingIndexed;
                else if (vtField.arraySetting == arrayOptions.Required)
                    inputTPD.errorAddress = myErrors.isntArray;
            }
            else if (vtField.arraySetting == arrayOptions.notAllowed && !(inputTPD.bContainsBrackets && !inputTPD.bWholeArray))
                inputTPD.errorAddress = myErrors.array;
            else if (vtField.arraySetting == arrayOptions.Required && conn.iArraySize < vtField.iRequiredArraySize)
                inputTPD.errorAddress = myErrors.arraySizeTooSmall;
            else if (inputTPD.bContainsBrackets && !inputTPD.bWholeArray)
                inputTPD.errorIndex = getIndexValid(ref inputTPD, conn, inputDict);
        }

        private static myErrors getIndexValid(ref tagPickerData inputTPD, connection inputConnArray, dictionaryConnections inputDict)
        {
            string sIndex = inputTPD.sIndex;
            // A numeric index is an immediate UI16 and must fall in 0 to 65535 and also below the
            // array size.
            if (getIsNumber(sIndex))
            {
                inputTPD.dsIndex = dataSources.immediate;
                inputTPD.dtIndex = dataTypes._ui16;
                long lIndex = 0;
                // Text that fails to parse (such as "1.5") and values outside the UI16 range both
                // give immediateOfWrongSize.
                if (!getIntegerValue(sIndex, ref lIndex) || lIndex < 0 || lIndex > ushort.MaxValue)
                    return myErrors.immediateOfWrongSize;
                // Indices count from 0: an array of size 10 accepts 9, while 10 gives
                // indexGreaterThanSizeOfArray.
                if (lIndex >= inputConnArray.iArraySize)
                    return myErrors.indexGreaterThanSizeOfArray;
                return myErrors.noError;
            }
            if (sIndex.Length > 16)
                return myErrors.addressTooLong;
            // An unknown index name is treated as a new tag; getNewTagFormatValid starts from
            // newTag and may replace it with a format error.
            if (!inputDict.dict.ContainsKey(sIndex))
            {
                myErrors errorIndex = myErrors.newTag;
                connection.getNewTagFormatValid(sIndex, ref errorIndex, inputTPD.vtElement, ref inputTPD.dsIndex);
                return errorIndex;
            }
            connection connIndex = inputDict.GetConn(sIndex);
            inputTPD.dsIndex = connIndex.dataSource;
            inputTPD.dtIndex = connIndex.dataType;
            // An index tag must be a single value of UI16, I16 or char type.
            if (connIndex.bIsArray)
                return myErrors.array;
            if (connIndex.dataType != dataTypes._ui16 && connIndex.dataType != dataTypes._i16 && connIndex.dataType != dataTypes._char)
                return myErrors.type;
            return myErrors.noError;
        }

        private static bool getIsNumber(string sInput)
        {
            // Any "0x" prefix counts as a number even if the rest is not hexadecimal; such text
            // then fails when parsed.
            if (sInput.StartsWith("0x"))
                return true;
            // A leading digit, sign or dot marks a number, so "-5", ".5" and "+3" count while "x1"
            // does not; empty text is not a number.
            return sInput.Length > 0 && (char.IsDigit(sInput[0]) || sInput[0] == '-' || sInput[0] == '.' || sInput[0] == '+');
        }

        /// <summary>
        /// Reads a whole number, hexadecimal after "0x".
        /// </summary>
        public static bool getIntegerValue(string sInput, ref long lValue)
        {
            if (sInput.StartsWith("0x"))
                return long.TryParse(sInput.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out lValue);
            // Decimal text is read with the current culture and NumberStyles.Integer, which allows
            // a leading sign and surrounding white space but no decimal point.
            return long.TryParse(sInput, NumberStyles.Integer, CultureInfo.CurrentCulture, out lValue);
        }

        /// <summary>
        /// An immediate takes the data type that the field allows and must lie in that type's
        /// range; with several types allowed, the first one in which it fits.
        /// </summary>
        private static myErrors getImmediateType(ValidTypes vtInput, string sInput, ref dataTypes dtOut)
        {
            // The order sets the preference, from the narrowest type to float.
            dataTypes[] arrTypes = { dataTypes._bit, dataTypes._char, dataTypes._ui16, dataTypes._i16, dataTypes._i32, dataTypes._float };
            bool[] arrAllowed = { vtInput.allowBit, vtInput.allowChar, vtInput.allowUI16, vtInput.allowI16, vtInput.allowI32, vtInput.allowFloat };
            // The limits cover the five integer types by position; float, at index 5, takes its
            // own branch and never reads them.
            long[] arrMin = { 0, 0, 0, short.MinValue, int.MinValue };
            long[] arrMax = { 1, 255, ushort.MaxValue, short.MaxValue, int.MaxValue };
            bool bAnyAllowed = false;
            long lValue = 0;
            // The text is parsed once; if it fails as an integer (for example "1.5"), every
            // integer type is ruled out and only float can fit.
            bool bInteger = getIntegerValue(sInput, ref lValue);
            for (int i = 0; i < arrTypes.Length; i++)
            {
                if (!arrAllowed[i])
                    continue;
                bAnyAllowed = true;
                float fValue;
                bool bFits;
                // Float accepts any text that parses as a float except hex.
                if (arrTypes[i] == dataTypes._float)
                    bFits = !sInput.StartsWith("0x") && float.TryParse(sInput, NumberStyles.Float, CultureInfo.CurrentCulture, out fValue);
                else
                    bFits = bInteger && lValue >= arrMin[i] && lValue <= arrMax[i];
                // For example, with char and I16 allowed, "300" exceeds char's 255 and fits I16,
                // so the type becomes _i16.
                if (bFits)
                {
                    dtOut = arrTypes[i];
                    return myErrors.noError;
                }
            }
            // If some type was allowed but none fits, the value is of the wrong size; if no type
            // was allowed, the field's rules are not yet set.
            if (bAnyAllowed)
                return myErrors.immediateOfWrongSize;
            return myErrors.immediateDependsOnFieldNotYetSetOrInError;
        }
    }
}
