/*
 * Element describes one operand: an address (a tag name or numeric literal text), an optional
 * index text, a data type, a stored value and flags. Its static helpers copy, rename, filter and
 * resolve these operands. A value is found by a linear search of an ArrayList of Elements for an
 * exact address and index pair, then parsed according to the matched element's type. When nothing
 * resolves and the index is empty, the address text itself is parsed as a number. Array and type
 * facts come from a dictionaryConnections lookup by address. remoteAddressConnection bundles three
 * Elements that are copied together through Element.transferDataOnly.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Renrorio
{
    public class remoteAddressConnection
    {
        /// <summary>
        /// Each of the three elements is replaced by a fresh copy, so reassigning fields on the
        /// copy's elements does not change the input's elements. A null input or element throws
        /// NullReferenceException.
        /// </summary>
        public static remoteAddressConnection transferDataOnly(remoteAddressConnection input)
        {
            remoteAddressConnection ret = new remoteAddressConnection();
            ret.localElement = Element.transferDataOnly(input.localElement);
            ret.remoteElement = Element.transferDataOnly(input.remoteElement);
            ret.remoteFailBit = Element.transferDataOnly(input.remoteFailBit);
            return ret;
        }
        public Element localElement = new Element();
        public Element remoteElement = new Element(); 
        public Element remoteFailBit = new Element();
    }
    public class Element
    {       
        /// <summary>
        /// Address and index are renamed separately, using a case-sensitive whole-string match. A
        /// tag used as an index is renamed too: with sFrom "n", an element "Arr" indexed by "n" has
        /// its index changed while "Arr" stays.
        /// </summary>
        public static void ElementTagNameChange(Element input, string sFrom, string sTo)
        {
                if (string.Compare(input.sAddress, sFrom) == 0)
                {
                    input.sAddress = sTo;
                }
                if (string.Compare(input.sIndex, sFrom) == 0)
                {
                    input.sIndex = sTo;
                }
        }
        /// <summary>
        /// Copies all seven fields into a new Element. val is assigned by reference, so a mutable
        /// object stored there would be shared by both elements.
        /// </summary>
        public static Element transferDataOnly(Element input)
        {
            Element ret = new Element();
            ret.sAddress = input.sAddress.ToString();
            ret.dtAddress = input.dtAddress;
            ret.sIndex = input.sIndex.ToString();
            ret.bWholeArray = input.bWholeArray;
            ret.sError = input.sError.ToString();
            ret.bEnteredAsHex = input.bEnteredAsHex;
            ret.val = input.val;
            return ret;
        }
        /// <summary>
        /// A type recorded for the address in the connection dictionary takes precedence; the
        /// element's own dtAddress is used only for addresses not in the dictionary.
        /// </summary>
        public static dataTypes getDataTypeAddress(Element inputElement, dictionaryConnections inputDictionaryConns)
        {
            if (inputDictionaryConns.dict.ContainsKey(inputElement.sAddress))
            {
                connection conn = (connection)inputDictionaryConns.dict[inputElement.sAddress];
                return conn.dataType;
            }
            return inputElement.dtAddress;
        }
        /// <summary>
        /// Keeps only operands that have a single stored value. It skips whole-array references,
        /// elements typed _blank, _none or _symbol, address texts that parse as a float such as "7"
        /// or "12.5", and elements whose address and index are both empty. A duplicate needs both
        /// address and index to match, so "Arr"[1] and "Arr"[2] are both kept; the first one added
        /// wins.
        /// </summary>
        public static void addElementToListIfNotADuplicate(ref ArrayList inputAL, Element newElement)
        {
            if (newElement.bWholeArray || newElement.dtAddress == dataTypes._blank || newElement.dtAddress == dataTypes._none || newElement.dtAddress == dataTypes._symbol)
            {
                return;
            }
            float fTemp = 0;
            if (float.TryParse(newElement.sAddress, out fTemp))
            {
                return;
            }
            if (string.Compare("", newElement.sAddress) == 0 && string.Compare("", newElement.sIndex) == 0)
            {
                return;//it's blank;
            }
            for (int i = 0; i < inputAL.Count; i++)
            {
                Element e = (Element)inputAL[i];
                if (string.Compare(e.sAddress, newElement.sAddress) == 0 && string.Compare(e.sIndex, newElement.sIndex) == 0)
                {
                    return;
                }
            }
            inputAL.Add(newElement);
        }
        /// <summary>
        /// Returns true only for an address in the connection dictionary whose connection is
        /// flagged as an array; an unknown address gives false.
        /// </summary>
        public static bool getIsArray(Element inputElement, dictionaryConnections inputDictConns)
        {
            if (inputDictConns.dict.ContainsKey(inputElement.sAddress))
            {
                connection conn = inputDictConns.GetConn(inputElement.sAddress);
                if (conn.bIsArray)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Maps a single-bit mask to its bit position, so 0x0020 gives 5. A mask of 0, or one with
        /// several bits set, also returns 0 and cannot be told apart from 0x0001.
        /// </summary>
        public static byte getIndexFromMask(ushort inputMask)
        {
            if (inputMask == 0x0001) { return 0; }
            if (inputMask == 0x0002) { return 1; }
            if (inputMask == 0x0004) { return 2; }
            if (inputMask == 0x0008) { return 3; }
            if (inputMask == 0x0010) { return 4; }
            if (inputMask == 0x0020) { return 5; }
            if (inputMask == 0x0040) { return 6; }
            if (inputMask == 0x0080) { return 7; }
            if (inputMask == 0x0100) { return 8; }
            if (inputMask == 0x0200) { return 9; }
            if (inputMask == 0x0400) { return 10; }
            if (inputMask == 0x0800) { return 11; }
            if (inputMask == 0x1000) { return 12; }
            if (inputMask == 0x2000) { return 13; }
            if (inputMask == 0x4000) { return 14; }
            if (inputMask == 0x8000) { return 15; }
            return 0; 
        }
        /// <summary>
        /// Throws KeyNotFoundException if the address is not in the dictionary. The result is word
        /// index * 16 + bit, e.g. index 3 with mask 0x0020 gives 53, plus a numeric index text. A
        /// mask that is not a single bit counts as bit 0.
        /// </summary>
        public static ushort getElementBitIndex(System.Collections.Generic.Dictionary<string, connectionProgramDetails> inputDictConns, Element inputElement)
        {
            connectionProgramDetails cpd = inputDictConns[inputElement.sAddress];
            ushort uMask = 0;
            if (cpd.mask == 0x0001) { uMask = 0; }
            else if (cpd.mask == 0x0002) { uMask = 1; }
            else if (cpd.mask == 0x0004) { uMask = 2; }
            else if (cpd.mask == 0x0008) { uMask = 3; }
            else if (cpd.mask == 0x0010) { uMask = 4; }
            else if (cpd.mask == 0x0020) { uMask = 5; }
            else if (cpd.mask == 0x0040) { uMask = 6; }
            else if (cpd.mask == 0x0080) { uMask = 7; }
            else if (cpd.mask == 0x0100) { uMask = 8; }
            else if (cpd.mask == 0x0200) { uMask = 9; }
            else if (cpd.mask == 0x0400) { uMask = 10; }
            else if (cpd.mask == 0x0800) { uMask = 11; }
            else if (cpd.mask == 0x1000) { uMask = 12; }
            else if (cpd.mask == 0x2000) { uMask = 13; }
            else if (cpd.mask == 0x4000) { uMask = 14; }
            else if (cpd.mask == 0x8000) { uMask = 15; }
            // The int product is narrowed to ushort, so in the default unchecked context a word
            // index of 4096 or more wraps modulo 65536.
            ushort uRetVal = (ushort)((cpd.index * 16) + (uMask));
            if (string.Compare(inputElement.sIndex, "") != 0)
            {
                ushort u = 0;
                // An index text that is not a whole number from 0 to 65535, such as a tag name,
                // leaves u at 0 and adds nothing. Index 3, mask 0x0020 and index text "4" give 57.
                ushort.TryParse(inputElement.sIndex, out u);
                uRetVal += u;
            }
            return uRetVal;
        }
        /// <summary>
        /// Returns hex text such as "0x1F", or an empty string when no number is found. In value
        /// mode it first looks for a matching element and divides that element's value by the time
        /// unit's factor. In name mode, or when no element resolves, only a bare numeric address
        /// with an empty index is formatted.
        /// </summary>
        public static string getElementHexValAsString(string sAddress, string sIndex, ArrayList alElements, vFactory.Form1.tagNameOrValue inputTagNameOrValue, Units.TimeUnits inputTimeUnit)
        {
            if (inputTagNameOrValue == vFactory.Form1.tagNameOrValue.value)
            {
                for (int i = 0; i < alElements.Count; i++)
                {
                    Element e = (Element)alElements[i];
                    if (string.Compare(sAddress, e.sAddress) == 0 && string.Compare(sIndex, e.sIndex) == 0)
                    {
                        // Other types, including _float, leave the switch, as does a value that
                        // fails to parse; the search then goes on to later elements.
                        switch (e.dtAddress)
                        {
                            case dataTypes._bit:
                            case dataTypes._i16:
                            case dataTypes._char:
                                // These types are read as Int16, so a negative value prints in
                                // 16-bit two's complement: -1 becomes 0xFFFF.
                                Int16 iTemp;
                                if (Int16.TryParse(e.val.ToString(), out iTemp))
                                {
                                    iTemp = (Int16)(iTemp / Units.getUnitToMs(inputTimeUnit));
                                    return string.Format("0x{0:X}", iTemp);
                                }
                                break;
                            case dataTypes._ui16:
                                UInt16 uiTemp;
                                if (UInt16.TryParse(e.val.ToString(), out uiTemp))
                                {
                                    uiTemp = (UInt16)(uiTemp / Units.getUnitToMs(inputTimeUnit));
                                    return string.Format("0x{0:X}", uiTemp);
                                }
                                break;
                            case dataTypes._i32:
                                Int32 iTemp32;
                                if (Int32.TryParse(e.val.ToString(), out iTemp32))
                                {
                                    // Divides in floating point and truncates toward zero when
                                    // casting back, so 7 with a factor of 2 gives 0x3.
                                    iTemp32 = (Int32)((float)iTemp32 / Units.getUnitToMs(inputTimeUnit));
                                    return string.Format("0x{0:X}", iTemp32);
                                }
                                break;
                        }
                    }
                }
            }
            if (string.Compare(sIndex, "") == 0)
            {
                UInt16 uiTemp;
                // UInt16 is tried first. Int32 then takes negative and larger numbers: with a
                // factor of 1, "70000" gives 0x11170 and "-5" gives 0xFFFFFFFB. Decimal text such
                // as "2.5" parses as neither, so an empty string is returned.
                if (UInt16.TryParse(sAddress, out uiTemp))
                {
                    uiTemp = (UInt16)(uiTemp / Units.getUnitToMs(inputTimeUnit));
                    return string.Format("0x{0:X}", uiTemp);
                }
                Int32 iTemp32;
                if (Int32.TryParse(sAddress, out iTemp32))
                {
                    iTemp32 = (Int32)((float)iTemp32 / Units.getUnitToMs(inputTimeUnit));
                    return string.Format("0x{0:X}", iTemp32);
                }
            }
            return "";
        }
        /// <summary>
        /// Resolves an operand to a boxed number in the same way as getElementHexValAsString, but
        /// without time unit scaling and with _float supported. On false, objVal is left as passed
        /// in.
        /// </summary>
        public static bool getElementVal(string sAddress, string sIndex, ArrayList alElements, ref object objVal)
        {
            
            for (int i = 0; i < alElements.Count; i++)
            {
                Element e = (Element)alElements[i];
                if (string.Compare(sAddress, e.sAddress) == 0 && string.Compare(sIndex, e.sIndex) == 0)
                {
                    switch (e.dtAddress)
                    {
                        // _bit, _i16 and _char values are boxed as Int16, _ui16 as UInt16, _i32 as
                        // Int32 and _float as float, so callers must unbox by the element's type.
                        case dataTypes._bit:
                        case dataTypes._i16:
                        case dataTypes._char:
                            Int16 iTemp;
                            if (Int16.TryParse(e.val.ToString(), out iTemp))
                            {
                                objVal = (object)iTemp;
                                return true;
                            }
                            break;
                        case dataTypes._ui16:
                            UInt16 uiTemp;
                            if (UInt16.TryParse(e.val.ToString(), out uiTemp))
                            {
                                objVal = (object)uiTemp;
                                return true;
                            }
                            break;
                        case dataTypes._i32:
                            Int32 iTemp32;
                            if (Int32.TryParse(e.val.ToString(), out iTemp32))
                            {
                                objVal = (object)iTemp32;
                                return true;
                            }
                            break;
                        case dataTypes._float:
                            float fTemp;
                            if (float.TryParse(e.val.ToString(), out fTemp))
                            {
                                objVal = (object)fTemp;
                                return true;
                            }
                            break;
                    }
                }
            }
            if (string.Compare(sIndex, "") == 0)//wasn't found in Element array so check if it is a number
            {
                float fTemp;
                // A literal always comes back boxed as float, so "7" yields 7f, not an Int16.
                if (float.TryParse(sAddress, out fTemp))
                {
                    objVal = (object)fTemp;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Any element type is accepted as long as the text of its value parses as a float.
        /// </summary>
        public static bool getElementValAsFloat(string sAddress, string sIndex, ref float myFloat, ArrayList alElements)
        {
            for (int i = 0; i < alElements.Count; i++)
            {
                Element e = (Element)alElements[i];
                if (string.Compare(sAddress, e.sAddress) == 0 && string.Compare(sIndex, e.sIndex) == 0)
                {
                    // TryParse sets myFloat to 0 when it fails. A matching element with an
                    // unparseable value therefore clears the caller's variable before the search
                    // goes on.
                    if (float.TryParse(e.val.ToString(), out myFloat))
                    {
                        if(e.dtAddress == dataTypes._float)
                        {
                            // For _float elements the parsed number is replaced by unboxing val
                            // directly, which requires val to hold a boxed float.
                            myFloat = (float)e.val;
                        }
                        return true;
                    }
                }
            }
            if (string.Compare(sIndex, "") == 0)//wasn't found in Element array so check if it is a number
            {
                if (float.TryParse(sAddress, out myFloat))
                {                    
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// True when the address is an array connection and an index text is present. "Arr" indexed
        /// by "2", or by a tag, qualifies; the bare "Arr" does not.
        /// </summary>
        public static bool getIsIndexToArray(Element inputElement, dictionaryConnections inputDictConns)
        {
            if (inputDictConns.dict.ContainsKey(inputElement.sAddress))
            {
                connection conn = inputDictConns.GetConn(inputElement.sAddress);
                if (conn.bIsArray)
                {
                    if (string.Compare(inputElement.sIndex, "") != 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static bool getIsBlank(Element input)
        {
            if (string.Compare(input.sAddress, "") == 0 && string.Compare(input.sIndex, "") == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds display text: "Arr[2]" for an indexed element, otherwise the address. A
        /// hex-entered literal can be shown in hex again. The call uses name mode and an empty
        /// list, so only the address text itself is formatted, and a non-numeric address gives an
        /// empty string.
        /// </summary>
        public static string getText(Element input, bool bUseOriginalHexOrDecFormat)
        {
            if (string.Compare(input.sIndex, "") == 0)
            {
                if (input.bEnteredAsHex)
                {
                    if (bUseOriginalHexOrDecFormat)
                    {
                        return getElementHexValAsString(input.sAddress, input.sIndex,new ArrayList(), vFactory.Form1.tagNameOrValue.name , Units.TimeUnits.none);
                    }
                }
                return input.sAddress.ToString();
            }
            return input.sAddress.ToString() + "[" + input.sIndex.ToString() + "]";
        }
        /// <summary>
        /// Works like getText, and the hex form still comes first. In value mode, an unindexed
        /// element of a value type shows its value resolved by getElementVal, falling back to the
        /// address text when nothing resolves. Indexed elements always show the name form.
        /// </summary>
        public static string getTextOrValue(Element input, bool bUseOriginalHexOrDecFormat, vFactory.Form1.tagNameOrValue inputTagNameOrValue, ArrayList alElements)
        {
            if (string.Compare(input.sIndex, "") == 0)
            {
                if (input.bEnteredAsHex)
                {
                    if (bUseOriginalHexOrDecFormat)
                    {
                        return getElementHexValAsString(input.sAddress, input.sIndex,new ArrayList(), vFactory.Form1.tagNameOrValue.name , Units.TimeUnits.none);
                    }
                }
                if (inputTagNameOrValue == vFactory.Form1.tagNameOrValue.value)
                {
                    if (input.dtAddress != dataTypes._symbol && input.dtAddress != dataTypes._none && input.dtAddress != dataTypes._blank)
                    {
                        object objVal = new object();
                        if (getElementVal(input.sAddress, input.sIndex, alElements, ref objVal))
                        {
                            return objVal.ToString();
                        }
                    }
                }
                return input.sAddress.ToString();
            }
            return input.sAddress.ToString() + "[" + input.sIndex.ToString() + "]";
        }
        
        /// <summary>
        /// A tag name or numeric literal text; an empty address together with an empty sIndex means
        /// the element is blank.
        /// </summary>
        public string sAddress = "";
        public dataTypes dtAddress;
        public string sIndex = "";
        public bool bWholeArray = false;
        /// <summary>
        /// Starts as a plain object, whose text is its type name and never parses as a number, so
        /// an element with no assigned value does not resolve.
        /// </summary>
        public object val = new object();
        public string sError = "";
        /// <summary>
        /// Set when a 0x hex literal was stored as decimal text, so getText can show it in hex
        /// again.
        /// </summary>
        public bool bEnteredAsHex = false;

        /// <summary>
        /// Only an address starting with lowercase "0x" is converted, and only for _ui16 and _i32;
        /// "0x1F" becomes "31". Other types keep the hex text unchanged. sError and val keep their
        /// defaults.
        /// </summary>
        public static Element transferTagPickerDataToElement(tagPickerData inputTPD)
        {
            Element retVal = new Element();
            string sTemp = inputTPD.sAddress.ToString();
            if (inputTPD.sAddress.StartsWith("0x"))
            {
                if (inputTPD.dtAddress == dataTypes._ui16)
                {
                    sTemp = Convert.ToUInt16(sTemp, 16).ToString();
                    retVal.bEnteredAsHex = true;
                }
                else if (inputTPD.dtAddress == dataTypes._i32)
                {
                    // Convert throws FormatException on bad digits and OverflowException on values
                    // out of range, such as "0x10000" for _ui16. For _i32, "0xFFFFFFFF" becomes
                    // "-1".
                    sTemp = Convert.ToInt32(sTemp, 16).ToString();
                    retVal.bEnteredAsHex = true;
                }
            }
            retVal.sAddress = sTemp;
            retVal.sIndex = inputTPD.sIndex.ToString();
            retVal.bWholeArray = inputTPD.bWholeArray;
            retVal.dtAddress = inputTPD.dtAddress;
            return retVal;
        }
        /// <summary>
        /// Overwrites address, index, whole-array flag and type in place. Unlike
        /// transferTagPickerDataToElement, it does no hex conversion and leaves bEnteredAsHex, val
        /// and sError unchanged.
        /// </summary>
        public static void updateElementWithTagPickerData(ref Element inputElement, tagPickerData inputTPD)
        {

            inputElement.sAddress = inputTPD.sAddress.ToString();
            inputElement.sIndex = inputTPD.sIndex.ToString();
            inputElement.bWholeArray = inputTPD.bWholeArray;
            inputElement.dtAddress = inputTPD.dtAddress;           
        }
        /// <summary>
        /// Has the same effect as ElementTagNameChange; the two fields are checked independently,
        /// so their order does not matter.
        /// </summary>
        public static void updateElementName(ref Element inputElement, string sFrom, string sTo)
        {
                if (string.Compare(inputElement.sIndex, sFrom) == 0)
                {
                    inputElement.sIndex = sTo.ToString();
                }          
                if (string.Compare(inputElement.sAddress, sFrom) == 0)
                {
                    inputElement.sAddress = sTo.ToString();
                }
        }
    }
}
