/*
 * Defines the connection record for one program tag and converts it to and from a packed binary
 * tag descriptor, display strings and enum values. convertT_TypeToConnection reads a received byte
 * array into a new connection: the name from bytes 9–24, the data type from the high nibble of
 * byte 25, a layout from a low nibble that decides index, mask or array size, and the source and
 * pin from bytes 35–36. convertDataTypeToT_Type goes the other way, packing an element's
 * connection into one type byte with the same high-nibble codes. The validation methods check a
 * tag name against a dictionaryConnections and a ValidTypes permission set. The transfer helpers
 * build new connection objects and dictionaries field by field, so a temporary dictionary can be
 * edited and then committed into a permanent one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Globalization;
using System.Net.Sockets;
using Renrorio;

namespace Renrorio
{
    public class warningProject
    {
        public ArrayList alWarningRungs = new ArrayList();
    }

    /// <summary>
    /// One tag as the editor knows it: its data type and source, its module/port/pin location for
    /// I/O, optional array or bit-mask addressing, and usage and remote flags.
    /// </summary>
    public class connection
    {
        public dataTypes dataType;
        public dataSources dataSource;
        /// <summary>
        /// These three default to ushort.MaxValue. convertT_TypeToConnection overwrites index and
        /// mask only for some layouts, so in the other cases they keep this value.
        /// </summary>
        public ushort TagNumber = ushort.MaxValue;
        public ushort index = ushort.MaxValue;
        public ushort mask = ushort.MaxValue;
        public object objVal = new object();
        public string sModule = "";
        /// <summary>
        /// iArraySize starts at 1, so a non-array tag reports one element. iPort and iPin start at
        /// -1 until a location is set.
        /// </summary>
        public int iPort = -1, iPin = -1, iArraySize = 1;
        public bool bUsedInCell, bUsedInRemoteDef, bRemote, bFromEmbedded;
        public int iModbusStart = -1, iModbusEnd = -1;
        public byte t_type;
        public bool bPassedByRef, bIsArray;
        public bool bRemoteWritable = false;
        public bool bProgrammed = false;
        /// <summary>
        /// Port numbers are turned into letters by adding 65 ('A'). For example, sModule "M" with
        /// iPort 1 and iPin 3 gives "MB3". With the default iPort of -1 the letter is '@'.
        /// </summary>
        public string PinName { get { return sModule + (char)(iPort + 65) + iPin; } }

        public connection() { }

        /// <summary>
        /// Decodes a tag descriptor from a received message. The array must reach at least index
        /// 36. The name is appended to whatever sName already holds, not assigned to it. A high
        /// nibble outside 0–80 leaves dataType at its default. For example, byte 25 = 0x47 gives
        /// _i32 (0x40) and, from a read-tagname message, layout 7, which is an array.
        /// </summary>
        public static connection convertT_TypeToConnection(byte[] inputByteArray, ref string sName, bool bFromReadTagnameMessage)
        {
            connection conn = new connection();
            // Spaces are dropped wherever they appear in the 16-byte name field, not only as
            // trailing padding.
            for (int i = 0; i < 16; ++i)
            {
                char ch = (char)inputByteArray[9 + i];
                if (ch != ' ')
                    sName += ch;
            }
            byte byTypeNibble = (byte)(inputByteArray[25] & 240);
            switch (byTypeNibble)
            {
                case 0:
                    conn.dataType = dataTypes._bit;
                    break;
                case 16:
                    conn.dataType = dataTypes._char;
                    break;
                case 32:
                    conn.dataType = dataTypes._ui16;
                    break;
                case 48:
                    conn.dataType = dataTypes._i16;
                    break;
                case 64:
                    conn.dataType = dataTypes._i32;
                    break;
                case 80:
                    conn.dataType = dataTypes._float;
                    break;
            }
            if (bFromReadTagnameMessage)
            {
                // Read-tagname messages carry the layout in the low nibble of byte 25. Layouts 6–9
                // are the same array codes that convertDataTypeToT_Type emits.
                byte byLayout = (byte)(inputByteArray[25] & 15);
                switch (byLayout)
                {
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        conn.bIsArray = true;
                        // Two-byte fields are big-endian: bytes 0x01, 0x02 give 1*256 + 2 = 258.
                        conn.index = (ushort)(inputByteArray[27] * 256 + inputByteArray[28]);
                        conn.iArraySize = inputByteArray[31] * 256 + inputByteArray[32];
                        break;
                    default:
                        conn.index = (ushort)(inputByteArray[27] * 256 + inputByteArray[28]);
                        conn.mask = (ushort)(inputByteArray[29] * 256 + inputByteArray[30]);
                        break;
                }
            }
            else
            {
                // Other messages carry the layout in byte 26 instead, and only value 2 marks an
                // array. In that case index is not set and stays at ushort.MaxValue.
                byte byLayout = (byte)(inputByteArray[26] & 15);
                if (byLayout == 2)
                {
                    conn.bIsArray = true;
                    conn.iArraySize = inputByteArray[27] * 256 + inputByteArray[28];
                }
                else
                {
                    conn.index = (ushort)(inputByteArray[27] * 256 + inputByteArray[28]);
                    conn.mask = (ushort)(inputByteArray[29] * 256 + inputByteArray[30]);
                }
            }
            // In byte 35, bit 0x40 clear means register. When it is set, bit 0x20 picks input
            // (set) or output (clear), and only then is a pin read from byte 36.
            byte byFlags = inputByteArray[35];
            if ((byFlags & 64) == 0)
                conn.dataSource = dataSources.register;
            else if ((byFlags & 32) == 0)
            {
                conn.dataSource = dataSources.output;
                conn.iPin = inputByteArray[36];
            }
            else
            {
                conn.dataSource = dataSources.input;
                conn.iPin = inputByteArray[36];
            }
            // Bit 0x80 is tested independently of the source bits, so a register tag can also be
            // remote-writable.
            if ((byFlags & 128) == 128)
                conn.bRemoteWritable = true;
            return conn;
        }

        /// <summary>
        /// Checks the syntax of a name that is not yet a tag. It must be 1–16 characters, start
        /// with an ASCII letter or '_', and continue with letters, digits, '_' or '.'. Length is
        /// checked before blankness, so an overlong name reports addressTooLong. For example,
        /// "_x.1" passes and "1abc" fails with name.
        /// </summary>
        public static bool getNewTagFormatValid(string sInput, ref ValidTypes.myErrors myError, ValidTypes vtInput, ref dataSources inputDataSource)
        {
            if (sInput.Length > 16)
            {
                myError = ValidTypes.myErrors.addressTooLong;
                return false;
            }
            if (sInput.Length == 0)
            {
                myError = ValidTypes.myErrors.blank;
                return false;
            }
            if ((sInput[0] < 'a' || sInput[0] > 'z') && ((sInput[0] < 'A' || sInput[0] > 'Z') && sInput[0] != '_'))
            {
                myError = ValidTypes.myErrors.name;
                return false;
            }
            for (int index = 1; index < sInput.Length; ++index)
            {
                if ((sInput[index] < 'a' || sInput[index] > 'z') && ((sInput[index] < 'A' || sInput[index] > 'Z') && ((sInput[index] < '0' || sInput[index] > '9') && (sInput[index] != '_' && sInput[index] != '.'))))
                {
                    myError = ValidTypes.myErrors.containsIllegalSymbol;
                    return false;
                }
            }
            // Once the syntax passes, the source is set to register and the error to newTag even
            // when allowNewTags is false. Callers therefore tell acceptance apart by the return
            // value, not by myError.
            inputDataSource = dataSources.register;
            myError = ValidTypes.myErrors.newTag;
            return vtInput.allowNewTags;
        }

        /// <summary>
        /// Known tags are checked against the allowed data types and source categories. Unknown
        /// names fall through to the syntax check. inputType is written only on success for a known
        /// tag, and inputSource is written only on the new-tag path.
        /// </summary>
        public static bool getIsValidTagOrNewTag(ValidTypes inputTypes, string sInput, dictionaryConnections inputDictConn, ref ValidTypes.myErrors myError, ref dataSources inputSource, ref dataTypes inputType)
        {
            connection conn = new connection();
            if (inputDictConn.dict.ContainsKey(sInput))
            {
                conn = inputDictConn.GetConn(sInput);
            }
            else
            {
                // A new tag is not checked against the type flags here, because it has no type
                // yet.
                return getNewTagFormatValid(sInput, ref myError, inputTypes, ref inputSource);
            }
            bool bTypeAllowed = false;
            // Types not listed here, such as symbol or blank, leave bTypeAllowed false and so are
            // always rejected.
            switch (conn.dataType)
            {
                case dataTypes._bit:
                    bTypeAllowed = inputTypes.allowBit;
                    break;
                case dataTypes._char:
                    bTypeAllowed = inputTypes.allowChar;
                    break;
                case dataTypes._float:
                    bTypeAllowed = inputTypes.allowFloat;
                    break;
                case dataTypes._i16:
                    bTypeAllowed = inputTypes.allowI16;
                    break;
                case dataTypes._i32:
                    bTypeAllowed = inputTypes.allowI32;
                    break;
                case dataTypes._ui16:
                    bTypeAllowed = inputTypes.allowUI16;
                    break;
            }
            // A disallowed type and a disallowed source category both report the same type error.
            bool bCategoryAllowed = ValidTypes.getIsDataCategoriesValid(conn.dataSource, inputTypes.allowedDataCategories);
            if (!bTypeAllowed || !bCategoryAllowed)
            {
                myError = ValidTypes.myErrors.type;
                return false;
            }
            myError = ValidTypes.myErrors.noError;
            inputType = conn.dataType;
            return true;
        }

        /// <summary>
        /// Returns the same source value. Any value not listed maps to immediate.
        /// </summary>
        public static dataSources transferDataSourceOnly(dataSources inputSource)
        {
            switch (inputSource)
            {
                case dataSources.input:
                    return dataSources.input;
                case dataSources.immediate:
                    return dataSources.immediate;
                case dataSources.output:
                    return dataSources.output;
                case dataSources.register:
                    return dataSources.register;
                case dataSources.system:
                    return dataSources.system;
                case dataSources.temporary:
                    return dataSources.temporary;
                default:
                    return dataSources.immediate;
            }
        }

        /// <summary>
        /// char counts as an integer type here, while bit and float do not.
        /// </summary>
        public static bool getDataTypeInt(dataTypes myType)
        {
            return (myType == dataTypes._char || myType == dataTypes._i16 || myType == dataTypes._ui16 || myType == dataTypes._i32);
        }

        /// <summary>
        /// Builds the type byte for an element: the high nibble holds the data type (same codes as
        /// the decoder), the low nibble the layout. Checks run in priority order: by-ref 14, array
        /// 6–9, input/output or global register 1, local register 5, and temporary 15. For example,
        /// a local _i16 register gives 48|5 = 53, and a global float array indexed by another tag
        /// gives 80|7 = 87.
        /// </summary>
        public static byte convertDataTypeToT_Type(Element inputElement, dictionaryConnections inputDictConns, bool bGlobal)
        {
            byte byType = 0;
            connection conn = inputDictConns.GetConn(inputElement.sAddress);
            switch (conn.dataType)
            {
                case dataTypes._bit:
                    byType |= 0;
                    break;
                case dataTypes._char:
                    byType |= 16;
                    break;
                case dataTypes._ui16:
                    byType |= 32;
                    break;
                case dataTypes._i16:
                    byType |= 48;
                    break;
                case dataTypes._i32:
                    byType |= 64;
                    break;
                case dataTypes._float:
                    byType |= 80;
                    break;
            }
            if (conn.bPassedByRef)
            {
                // This returns before any array test, so a by-ref array is still encoded as 14.
                return (byte)(byType | 14);
            }
            if (Element.getIsArray(inputElement, inputDictConns))
            {
                // In the array codes, 6 and 7 are global and 8 and 9 are local. The odd code is
                // used when sIndex is itself a tag name (a variable index), the even one when it
                // is not.
                if (bGlobal)
                {
                    if (inputDictConns.dict.ContainsKey(inputElement.sIndex))
                    {
                        byType |= 7;
                    }
                    else
                    {
                        byType |= 6;
                    }
                }
                else if (inputDictConns.dict.ContainsKey(inputElement.sIndex))
                {
                    byType |= 9;
                }
                else
                {
                    byType |= 8;
                }
                return byType;
            }
            if (conn.dataSource == dataSources.input || conn.dataSource == dataSources.output || (conn.dataSource == dataSources.register && bGlobal))
            {
                byType |= 1;
                return byType;
            }
            if (conn.dataSource == dataSources.register && !bGlobal)
            {
                byType |= 5;
                return byType;
            }
            // This is reached when the element is not seen as an array but the connection is
            // flagged as one. Here the choice depends on the index tag's type instead: _ui16 gives
            // the even code, any other type the odd one.
            if (conn.bIsArray)
            {
                connection conn2 = inputDictConns.GetConn(inputElement.sIndex);
                if (bGlobal)
                {
                    if (conn2.dataType == dataTypes._ui16)
                    {
                        byType |= 6;
                        return byType;
                    }
                    byType |= 7;
                    return byType;
                }
                if (conn2.dataType == dataTypes._ui16)
                {
                    byType |= 8;
                    return byType;
                }
                byType |= 9;
                return byType;
            }
            if (conn.dataSource == dataSources.temporary)
            {
                byType |= 15;
                return byType;
            }
            // Sources not matched above, such as immediate or system, give 255 in place of a
            // type/layout byte.
            return 255;
        }

        /// <summary>
        /// Gives the lowercase names read back by convertStringToDataSources. A value not listed
        /// gives an empty string.
        /// </summary>
        public static string getDataSourcesString(dataSources inputSource)
        {
            string sReturn = "";
            switch (inputSource)
            {
                case dataSources.input:
                    sReturn = "input";
                    break;
                case dataSources.immediate:
                    sReturn = "immediate";
                    break;
                case dataSources.output:
                    sReturn = "output";
                    break;
                case dataSources.register:
                    sReturn = "register";
                    break;
                case dataSources.system:
                    sReturn = "system";
                    break;
                case dataSources.temporary:
                    sReturn = "temporary";
                    break;
            }
            return sReturn;
        }

        /// <summary>
        /// Gives the capitalised names accepted by both string-to-type converters. A value not
        /// listed gives an empty string.
        /// </summary>
        public static string getDataTypesString(dataTypes inputType)
        {
            string sReturn = "";
            switch (inputType)
            {
                case dataTypes._bit:
                    sReturn = "Bit";
                    break;
                case dataTypes._blank:
                    sReturn = "Blank";
                    break;
                case dataTypes._char:
                    sReturn = "Char";
                    break;
                case dataTypes._float:
                    sReturn = "Float";
                    break;
                case dataTypes._i16:
                    sReturn = "I16";
                    break;
                case dataTypes._i32:
                    sReturn = "I32";
                    break;
                case dataTypes._none:
                    sReturn = "None";
                    break;
                case dataTypes._symbol:
                    sReturn = "Symbol";
                    break;
                case dataTypes._ui16:
                    sReturn = "UI16";
                    break;
            }
            return sReturn;
        }

        /// <summary>
        /// Recognises pin keys shaped as Prefix_X_Y with exactly three parts and a known I/O
        /// prefix, and rebuilds the key with iTo as the middle part. For example, "InBit_2_5" with
        /// iTo 7 gives "InBit_7_5". Char prefixes are not in the list. sNewPinKey is left unchanged
        /// when the result is false.
        /// </summary>
        public static bool getDataTypesStringIsAutoAssignedIO(string inputString, int iTo, ref string sNewPinKey)
        {
            string[] sParts = inputString.Split('_');
            if (sParts.Length != 3)
                return false;
            switch (sParts[0])
            {
                case "OutI16":
                case "OutI32":
                case "InI16":
                case "InI32":
                case "OutFloat":
                case "InBit":
                case "InFloat":
                case "OutBit":
                case "InUI16":
                case "OutUI16":
                    sNewPinKey = sParts[0] + "_" + iTo.ToString() + "_" + sParts[2];
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Inverse of getDataSourcesString. Unknown text falls back to immediate, as
        /// transferDataSourceOnly does.
        /// </summary>
        public static dataSources convertStringToDataSources(string inputString)
        {
            switch (inputString)
            {
                case "input":
                    return dataSources.input;
                case "immediate":
                    return dataSources.immediate;
                case "output":
                    return dataSources.output;
                case "register":
                    return dataSources.register;
                case "system":
                    return dataSources.system;
                case "temporary":
                    return dataSources.temporary;
                default:
                    return dataSources.immediate;
            }
        }

        /// <summary>
        /// Accepts only the display names from getDataTypesString. Anything else becomes _none.
        /// </summary>
        public static dataTypes convertStringToDataTypesForOpenFunction(string inputString)
        {
            switch (inputString)
            {
                case "Bit":
                    return dataTypes._bit;
                case "Blank":
                    return dataTypes._blank;
                case "Char":
                    return dataTypes._char;
                case "Float":
                    return dataTypes._float;
                case "I16":
                    return dataTypes._i16;
                case "I32":
                    return dataTypes._i32;
                case "None":
                    return dataTypes._none;
                case "Symbol":
                    return dataTypes._symbol;
                case "UI16":
                    return dataTypes._ui16;
                default:
                    return dataTypes._none;
            }
        }

        /// <summary>
        /// Also accepts underscore forms, but only _float, _i16, _i32, _none, _symbol and _ui16.
        /// "_bit", "_blank", "_char" and any other text give _none.
        /// </summary>
        public static dataTypes convertStringToDataTypes(string inputString)
        {
            switch (inputString)
            {
                case "Bit":
                    return dataTypes._bit;
                case "Blank":
                    return dataTypes._blank;
                case "Char":
                    return dataTypes._char;
                case "_float":
                case "Float":
                    return dataTypes._float;
                case "_i16":
                case "I16":
                    return dataTypes._i16;
                case "_i32":
                case "I32":
                    return dataTypes._i32;
                case "_none":
                case "None":
                    return dataTypes._none;
                case "_symbol":
                case "Symbol":
                    return dataTypes._symbol;
                case "_ui16":
                case "UI16":
                    return dataTypes._ui16;
                default:
                    return dataTypes._none;
            }
        }

        /// <summary>
        /// Returns the same type value, with _none for anything not listed.
        /// </summary>
        public static dataTypes transferDataTypesOnly(dataTypes inputType)
        {
            switch (inputType)
            {
                case dataTypes._bit:
                    return dataTypes._bit;
                case dataTypes._blank:
                    return dataTypes._blank;
                case dataTypes._char:
                    return dataTypes._char;
                case dataTypes._float:
                    return dataTypes._float;
                case dataTypes._i16:
                    return dataTypes._i16;
                case dataTypes._i32:
                    return dataTypes._i32;
                case dataTypes._none:
                    return dataTypes._none;
                case dataTypes._symbol:
                    return dataTypes._symbol;
                case dataTypes._ui16:
                    return dataTypes._ui16;
                default:
                    return dataTypes._none;
            }
        }

        /// <summary>
        /// Replaces the permanent contents with fresh copies of every temporary entry and remote
        /// connection. Afterwards, later edits to the temporary objects do not reach the permanent
        /// dictionary. Clearing first means Add cannot meet a duplicate key.
        /// </summary>
        public static void commitDictChanges(dictionaryConnections dictPermanent, dictionaryConnections dictTemp, bool bIncludeGlobals)
        {
            dictPermanent.dict.Clear();
            foreach (KeyValuePair<string, connection> keyValuePair in dictTemp.dict)
            {
                connection connCopy = transferConnDataOnly(keyValuePair.Value);
                dictPermanent.dict.Add(keyValuePair.Key, connCopy);
            }
            dictPermanent.alRemoteConnections.Clear();
            for (int index = 0; index < dictTemp.alRemoteConnections.Count; ++index)
                dictPermanent.alRemoteConnections.Add(remoteConnection.transferDataOnly((remoteConnection)dictTemp.alRemoteConnections[index]));
        }

        /// <summary>
        /// Copies a tag value by unboxing it to the CLR type that matches inputType. The boxed
        /// value must be exactly that type, or the cast throws InvalidCastException (for example, a
        /// boxed int with _i16). A bare new object(), as used by the objVal default, is detected
        /// through its ToString text and gives -1. A char value comes back as a string.
        /// </summary>
        public static object transferValueDataOnly(dataTypes inputType, object inputObject)
        {
            if (string.Compare(inputObject.ToString(), "System.Object") == 0)
                return -1;
            switch (inputType)
            {
                case dataTypes._i16:
                    return (short)inputObject;
                case dataTypes._i32:
                    return (int)inputObject;
                case dataTypes._float:
                    return (float)inputObject;
                case dataTypes._bit:
                    if ((bool)inputObject)
                        return true;
                    return false;
                case dataTypes._ui16:
                    return (ushort)inputObject;
                case dataTypes._char:
                    return inputObject.ToString();
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Copies the configuration fields into a new connection. TagNumber, index, mask, objVal,
        /// t_type and bProgrammed are not copied, so they keep their defaults in the result.
        /// </summary>
        public static connection transferConnDataOnly(connection inputConn)
        {
            return new connection()
            {
                dataType = transferDataTypesOnly(inputConn.dataType),
                dataSource = transferDataSourceOnly(inputConn.dataSource),
                sModule = inputConn.sModule.ToString(),
                iPort = inputConn.iPort,
                iPin = inputConn.iPin,
                bRemote = inputConn.bRemote,
                bUsedInCell = inputConn.bUsedInCell,
                bUsedInRemoteDef = inputConn.bUsedInRemoteDef,
                bIsArray = inputConn.bIsArray,
                iArraySize = inputConn.iArraySize,
                bPassedByRef = inputConn.bPassedByRef,
                bRemoteWritable = inputConn.bRemoteWritable,
                iModbusStart = inputConn.iModbusStart,
                iModbusEnd = inputConn.iModbusEnd,
                bFromEmbedded = inputConn.bFromEmbedded
            };
        }

        /// <summary>
        /// Works like commitDictChanges but fills a newly created dictionaryConnections and returns
        /// it, leaving the input untouched.
        /// </summary>
        public static dictionaryConnections transferDictConnsDataOnly(dictionaryConnections inputDictConns)
        {
            dictionaryConnections dictCopy = new dictionaryConnections();
            foreach (KeyValuePair<string, connection> keyValuePair in inputDictConns.dict)
            {
                connection connCopy = transferConnDataOnly(keyValuePair.Value);
                dictCopy.dict.Add(keyValuePair.Key, connCopy);
            }
            for (int index = 0; index < inputDictConns.alRemoteConnections.Count; ++index)
                dictCopy.alRemoteConnections.Add(remoteConnection.transferDataOnly((remoteConnection)inputDictConns.alRemoteConnections[index]));
            return dictCopy;
        }

        /// <summary>
        /// Parses as a double using the current culture. For example, "1,5" counts as numeric only
        /// where ',' is the decimal or group separator of that culture and NumberStyle allows it.
        /// </summary>
        public static bool isNumeric(string val, NumberStyles NumberStyle)
        {
            double result;
            return double.TryParse(val, NumberStyle, CultureInfo.CurrentCulture, out result);
        }
        public static void updateUsedConnections(ArrayList alDictConnsFromEachFile, dictionaryConnections masterDictConns, ArrayList inputCells)
        {
        }
    }
}
