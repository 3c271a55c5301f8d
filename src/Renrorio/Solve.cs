/*
 * Encodes instruction operands into byte lists. Each Element is resolved in one of two ways: as a
 * named tag, when its address is a key in dictionaryConnections, or otherwise as a literal parsed
 * from its text. getConnectionDataExtraWordsNeeded decides how many 16-bit words after the first
 * an operand takes, and getConnectionData fills a type byte and up to three word slots.
 * addTypeIndexMaskSingle calls both and appends the bytes in order to a list the caller owns.
 * Along the way getConnectionData sets or clears flag bits 14 and 15 of a connection's index and
 * may strip a lowercase "0x" prefix from the element's strings. scaleHelper and
 * copyIncrementByteIfElementExists count non-empty operands and collect them into parallel lists.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace Renrorio
{
    class Solve
    {
        cell cellLeft = new cell();
        cell cellRight = new cell();
        cell cellJustCrossed = new cell();

        public bool bTakeDown = false;
        public bool bTakeLeft = false;
        public bool bTakeUp = false;
        public bool bTakeRight = false;
        public directionFrom myDirectionFrom = directionFrom.down;

        /// <summary>
        /// Values start at 1, so the default value 0 of a directionFrom matches no named member;
        /// myDirectionFrom starts at down.
        /// </summary>
        public enum directionFrom
        {
            down = 1,
            left = 2,
            up = 3,
            right = 4
        };

        /// <summary>
        /// When eInput has a non-empty address, returns iInput + 1 and appends eInput and eOutput
        /// at the same position, so alInputs[i] and alOutputs[i] stay paired; otherwise it returns
        /// iInput unchanged and adds nothing.
        /// </summary>
        static int scaleHelper(Element eInput, Element eOutput, int iInput, ref ArrayList alInputs, ref ArrayList alOutputs)
        {
            int iReturn = iInput;
            if (string.Compare(eInput.sAddress, "") != 0)
            {
                iReturn++;
                alInputs.Add(eInput);
                alOutputs.Add(eOutput);
            }
            return iReturn;
        }

        /// <summary>
        /// Returns how many 16-bit words after the first an operand needs (0, 1 or 2), which must
        /// agree with the second and third slots getConnectionData fills. Tag rules are checked in
        /// order: a whole array by value needs 2 (zero word and size); a by-ref array needs 1 (its
        /// index word); an input, output or register with an index needs 2 (index and size), and
        /// without one only a non-ref bit needs 1 (its mask). A literal needs 1 only for float or
        /// i32, which take four bytes.
        /// </summary>
        public static int getConnectionDataExtraWordsNeeded(Element eInput, dictionaryConnections inputDictConns)
        {
            if (inputDictConns.dict.ContainsKey(eInput.sAddress))
            {
                connection myConnection = inputDictConns.GetConn(eInput.sAddress);
                if (eInput.bWholeArray && !myConnection.bPassedByRef)			//copy[PV = [50]
                {
                    return 2;
                }
                else if (myConnection.bPassedByRef && myConnection.bIsArray)	//variables like [[var1]]
                {
                    return 1;
                }
                else if (myConnection.dataSource == dataSources.input || myConnection.dataSource == dataSources.output || myConnection.dataSource == dataSources.register)
                {
                    if (string.Compare(eInput.sIndex, "") == 0)	//copy_large[stv = [5]]	==> index is empty
                    {
                        if (myConnection.dataType == dataTypes._bit && !myConnection.bPassedByRef)
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        return 2;
                    }
                }
            }
            else		//find out if the inputs have extra words
            {
                switch (eInput.dtAddress)
                {
                    case dataTypes._float:
                    case dataTypes._i32:
                        return 1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Appends one operand to alMain as boxed bytes: optionally a two-byte type pair, then the
        /// first word, then the second and third words only as far as the extra-word count asks,
        /// unless bFixedLengthMessage forces all three. Example: an i32 literal with the type pair,
        /// not fixed length, gives 2 + 2 + 2 = 6 bytes; fixed length gives 8.
        /// </summary>
        public static void addTypeIndexMaskSingle(ref ArrayList alMain, Element element1, dictionaryConnections inputDictConn, bool bTypeGoesInHighByte, byte byOtherTypeByte, bool bIncludeTypeByte, bool bFixedLengthMessage)
        {
            byte byType = 0;
            byte byIndexOrImmediateLowUpper = 0;
            byte byIndexOrImmediateLowLower = 0;
            byte byMaskOrImmediateHighUpper = 0;
            byte byMaskOrImmediateHighLower = 0;
            byte byArraySizeUpper = 0;
            byte byArraySizeLower = 0;

            // Counted before getConnectionData, which may strip a hex prefix from the element's
            // strings and changes flag bits on the connection index.
            int iExtraNeeded = getConnectionDataExtraWordsNeeded(element1, inputDictConn);
            getConnectionData(element1, inputDictConn, ref byType, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower, ref byMaskOrImmediateHighUpper, ref byMaskOrImmediateHighLower, ref byArraySizeUpper, ref byArraySizeLower, true);

            if (bIncludeTypeByte)
            {
                // The operand's own type byte comes first when bTypeGoesInHighByte is true, and
                // byOtherTypeByte comes first otherwise.
                if (bTypeGoesInHighByte)
                {
                    alMain.Add(byType);
                    alMain.Add(byOtherTypeByte);
                }
                else
                {
                    alMain.Add(byOtherTypeByte);
                    alMain.Add(byType);
                }
            }

            alMain.Add(byIndexOrImmediateLowUpper);
            alMain.Add(byIndexOrImmediateLowLower);
            // Slots that getConnectionData leaves alone keep their initial 0, so a fixed-length
            // message pads short operands with zero bytes.
            if (iExtraNeeded >= 1 || bFixedLengthMessage)		//add the second data spot
            {
                alMain.Add(byMaskOrImmediateHighUpper);
                alMain.Add(byMaskOrImmediateHighLower);
            }
            if (iExtraNeeded == 2 || bFixedLengthMessage)	//add the third data spot
            {
                alMain.Add(byArraySizeUpper);
                alMain.Add(byArraySizeLower);
            }
        }

        /// <summary>
        /// Fills the type byte and three word slots for one operand: first the index or low half of
        /// an immediate, second a mask, array index or high half, third an array size. Slots it
        /// does not touch keep the caller's values. For a tag, bits 15 and 14 of the index act as
        /// flags for array access and for a by-ref index; bGlobal only affects the index-variable
        /// word in the input, output or register case.
        /// </summary>
        static private void getConnectionData(Element eInput, dictionaryConnections inputDictConns, ref byte byType, ref byte byIndexOrImmediateLowUpper, ref byte byIndexOrImmediateLowLower, ref byte byMaskOrImmediateHighUpper, ref byte byMaskOrImmediateHighLower, ref byte byArraySizeUpper, ref byte byArraySizeLower, bool bGlobal)
        {
            if (inputDictConns.dict.ContainsKey(eInput.sAddress))
            {
                byType = connection.convertDataTypeToT_Type(eInput, inputDictConns, true);

                connection conn = inputDictConns.GetConn(eInput.sAddress);
                if (eInput.bWholeArray)
                {
                    if (conn.bPassedByRef)
                    {
                        // Both flag bits are cleared, so a by-ref whole array goes out as a plain
                        // index; for example 0xC012 becomes 0x0012.
                        conn.index = (UInt16)(conn.index & 0x3FFF);

                        vFactory.Form1.seperateUI16IntoTwoBytes(conn.index, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower);
                    }
                    else
                    {
                        vFactory.Form1.seperateUI16IntoTwoBytes(conn.index, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower);
                        vFactory.Form1.seperateUI16IntoTwoBytes(0, ref byMaskOrImmediateHighUpper, ref byMaskOrImmediateHighLower);
                        // Index, a zero second word and the array size as the third word, matching
                        // the 2 extra words counted for this case.
                        vFactory.Form1.seperateI16IntoTwoBytes((Int16)conn.iArraySize, ref byArraySizeUpper, ref byArraySizeLower);
                    }
                }
                else
                {
                    if (conn.bPassedByRef)
                    {
                        if (conn.bIsArray)
                        {
                            // Bit 15 marks element access through a by-ref array and stays set on
                            // every path of this branch.
                            conn.index = (UInt16)(conn.index | (1 << 15));
                            if (inputDictConns.dict.ContainsKey(eInput.sIndex))		//variables
                            {
                                conn.index = (UInt16)(conn.index | (1 << 14));
                                connection conn2 = inputDictConns.GetConn(eInput.sIndex);
                                conn.index = (UInt16)(conn.index | (1 << 15));
                                // After these steps bit 14 is set only when the index variable is
                                // itself passed by ref; otherwise the earlier set is undone.
                                if (conn2.bPassedByRef == true)
                                {
                                    conn.index = (UInt16)(conn.index | (1 << 14));
                                }
                                else
                                {
                                    conn.index = (UInt16)(conn.index & 0xBFFF);
                                }

                                // The second word gets this same flagged index, and the first word
                                // gets it again after the branch.
                                vFactory.Form1.seperateUI16IntoTwoBytes(conn.index, ref byMaskOrImmediateHighUpper, ref byMaskOrImmediateHighLower);
                            }
                            else
                            {
                                // Example: index 0x0005 with index text "3" gives a first word of
                                // 0x8005 and a second word of 3.
                                conn.index = (UInt16)(conn.index & 0xBFFF);	//immediate array index
                                UInt16 uiTemp = 0;
                                System.Globalization.CultureInfo myCulture = new System.Globalization.CultureInfo("en-US");
                                if (bStripHexPrefix(ref eInput.sIndex))
                                {
                                    // Hex text is parsed with en-US number formatting once the
                                    // prefix is gone; a failed parse leaves uiTemp at 0.
                                    UInt16.TryParse(eInput.sIndex, System.Globalization.NumberStyles.HexNumber, myCulture.NumberFormat, out uiTemp);
                                }
                                else
                                {
                                    UInt16.TryParse(eInput.sIndex, out uiTemp);
                                }

                                vFactory.Form1.seperateUI16IntoTwoBytes(uiTemp, ref byMaskOrImmediateHighUpper, ref byMaskOrImmediateHighLower);
                            }
                        }
                        else
                        {
                            conn.index = (UInt16)(conn.index & 0x7FFF);	//variables = not array
                        }
                        vFactory.Form1.seperateUI16IntoTwoBytes(conn.index, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower);
                    }
                    else if (conn.dataSource == dataSources.input || conn.dataSource == dataSources.output || conn.dataSource == dataSources.register)
                    {
                        if (string.Compare(eInput.sIndex, "") == 0)	//ie the outputs is [out] with no brackets
                        {
                            // With no index, bit 15 is cleared; a bit also sends its mask as the
                            // second word, matching the one extra word counted for non-ref bits.
                            conn.index = (UInt16)(conn.index & 0x7FFF);
                            vFactory.Form1.seperateUI16IntoTwoBytes(conn.index, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower);
                            if (conn.dataType == dataTypes._bit)
                            {
                                vFactory.Form1.seperateUI16IntoTwoBytes(conn.mask, ref byMaskOrImmediateHighUpper, ref byMaskOrImmediateHighLower);
                            }
                        }
                        else
                        {
                            // With an index, the first word keeps the index as is, the third
                            // carries the array size and the second holds the index from a
                            // variable or a literal.
                            vFactory.Form1.seperateUI16IntoTwoBytes(conn.index, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower);
                            vFactory.Form1.seperateI16IntoTwoBytes((Int16)conn.iArraySize, ref byArraySizeUpper, ref byArraySizeLower);
                            //create index bits

                            if (inputDictConns.dict.ContainsKey(eInput.sIndex))		//variables
                            {
                                // The middle word carries the index variable's own index; bGlobal
                                // decides its bit 15.
                                UInt16 uiIndexVariable = inputDictConns.GetConn(eInput.sIndex).index;
                                if (bGlobal)
                                {
                                    // Example: an index variable at 0x0009 gives 0x0009 when
                                    // bGlobal is true and 0x8009 otherwise.
                                    uiIndexVariable = (UInt16)(uiIndexVariable & 0x7FFF);
                                }
                                else
                                {
                                    uiIndexVariable = (UInt16)(uiIndexVariable | (1 << 15));
                                }
                                vFactory.Form1.seperateUI16IntoTwoBytes(uiIndexVariable, ref byMaskOrImmediateHighUpper, ref byMaskOrImmediateHighLower);
                            }
                            else
                            {
                                UInt16 uiTemp = getIndexAsInt(eInput.sIndex);	//immediate
                                vFactory.Form1.seperateUI16IntoTwoBytes(uiTemp, ref byMaskOrImmediateHighUpper, ref byMaskOrImmediateHighLower);
                            }
                        }
                    }
                    else
                    {
                        vFactory.Form1.seperateUI16IntoTwoBytes(conn.index, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower);
                    }
                }
            }
            else		//not in the connection dictionary.  ie, no letters (alphas are not chapters, tags are in chapters
            {
                float fTemp = 0.0f;
                Int16 iTemp = 0;
                UInt16 uiTemp = 0;
                Int32 iLongTemp = 0;
                System.Globalization.CultureInfo myCulture = new System.Globalization.CultureInfo("en-US");
                // A data type not listed here leaves byType as passed in, and the switch below
                // then leaves the word slots untouched as well.
                switch (eInput.dtAddress)
                {
                    case dataTypes._bit:
                        byType = 0x0;
                        break;
                    case dataTypes._char:
                        byType = 0x10;
                        break;
                    case dataTypes._ui16:
                        byType = 0x20;
                        break;
                    case dataTypes._i16:
                        byType = 0x30;
                        break;
                    case dataTypes._i32:
                        byType = 0x40;
                        break;
                    case dataTypes._float:
                        byType = 0x50;
                        break;
                }
                switch (eInput.dtAddress)
                {
                    default:
                        break;

                    case dataTypes._bit:
                    case dataTypes._i16:
                    case dataTypes._char:
                        // Parsed as Int16; with a hex prefix, text such as "FFFF" parses as -1,
                        // because hex parsing of a signed type takes the bit pattern.
                        if (bStripHexPrefix(ref eInput.sAddress))
                        {
                            Int16.TryParse(eInput.sAddress, System.Globalization.NumberStyles.HexNumber, myCulture.NumberFormat, out iTemp);
                        }
                        else
                        {
                            Int16.TryParse(eInput.sAddress, out iTemp);
                        }
                        vFactory.Form1.seperateI16IntoTwoBytes(iTemp, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower);
                        break;

                    case dataTypes._ui16:
                        // Example: "0x1F" is stripped to "1F" and parsed as 31.
                        if (bStripHexPrefix(ref eInput.sAddress))
                        {
                            UInt16.TryParse(eInput.sAddress, System.Globalization.NumberStyles.HexNumber, myCulture.NumberFormat, out uiTemp);
                        }
                        else
                        {
                            UInt16.TryParse(eInput.sAddress, out uiTemp);
                        }
                        vFactory.Form1.seperateUI16IntoTwoBytes(uiTemp, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower);
                        break;

                    case dataTypes._i32:
                        if (bStripHexPrefix(ref eInput.sAddress))
                        {
                            Int32.TryParse(eInput.sAddress, System.Globalization.NumberStyles.HexNumber, myCulture.NumberFormat, out iLongTemp);
                        }
                        else
                        {
                            Int32.TryParse(eInput.sAddress, out iLongTemp);
                        }
                        // A 32-bit literal spans the first and second word slots, which is why i32
                        // counts one extra word.
                        vFactory.Form1.seperateI32IntoFourBytes(iLongTemp, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower, ref byMaskOrImmediateHighUpper, ref byMaskOrImmediateHighLower);
                        break;

                    case dataTypes._float:
                        try
                        {
                            // Convert.ToSingle uses the current culture, unlike the en-US hex
                            // parsing above; if conversion throws, the exception is swallowed and
                            // the four bytes keep their prior values.
                            fTemp = Convert.ToSingle(eInput.sAddress);
                            vFactory.Form1.seperateFloatIntoFourBytes(fTemp, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower, ref byMaskOrImmediateHighUpper, ref byMaskOrImmediateHighLower);
                        }
                        catch { }
                        break;
                }
            }
        }

        /// <summary>
        /// Parses an index as UInt16, as hex after a "0x" prefix and as decimal otherwise; text
        /// that fails or is outside 0 to 65535 gives 0, so "0x10" gives 16 and "70000" gives 0. The
        /// string is a by-value parameter, so stripping it here leaves the caller's text alone.
        /// </summary>
        static private UInt16 getIndexAsInt(string sIndex)
        {
            UInt16 uiReturn = 0;
            System.Globalization.CultureInfo myCulture = new System.Globalization.CultureInfo("en-US");
            if (bStripHexPrefix(ref sIndex))
            {
                UInt16.TryParse(sIndex, System.Globalization.NumberStyles.HexNumber, myCulture.NumberFormat, out uiReturn);
            }
            else
            {
                UInt16.TryParse(sIndex, out uiReturn);
            }

            return uiReturn;
        }

        /// <summary>
        /// Removes a leading lowercase "0x" in place and reports whether it did. Only strings
        /// longer than two characters qualify, so "0x" alone returns false, and "0X1F" is not
        /// treated as hex because the comparison is case-sensitive.
        /// </summary>
        static private bool bStripHexPrefix(ref string sInput)
        {
            if (sInput.Length > 2)
            {
                char[] cHexCheck = sInput.ToCharArray();
                string sHexCheck = cHexCheck[0].ToString() + cHexCheck[1].ToString();
                if (string.Compare(sHexCheck, "0x") == 0)
                {
                    sInput = sInput.Remove(0, 2);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// For a non-blank element, increments the caller's counter and appends the element and its
        /// position, as a byte, to the two lists at matching positions. Blank elements change
        /// nothing, and the lists are reference objects, so the caller sees the additions without
        /// ref.
        /// </summary>
        public static void copyIncrementByteIfElementExists(Element eInput, ref byte byteInput, ArrayList alInput, int iIndex, ArrayList alIndex)
        {
            if (!Element.getIsBlank(eInput))
            {
                byteInput++;
                alInput.Add(eInput);
                alIndex.Add((byte)iIndex);
            }
        }
    }
}
