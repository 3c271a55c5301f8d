/*
 * Describes one I/O port by its number, item count, data type and port type, plus a base value. A
 * port is built either field by field or by unpacking a 16-bit definition word in assignData.
 * transferDataOnly makes a separate port with the same five values.
 */
using System;

namespace Renrorio
{
    public class port
    {
        //ENUMS
        public enum portTypes
        {
            digitalIn = 0,
            digitalOut = 1,
            analogIn = 2,
            analogOut = 3,
            thermocoupleIn = 4,
            expansionPort = 31,
            none = 32
        }
        //VARIABLES
        private byte myPortNum = 255;
        private byte myNumItems = 255;
        private dataTypes myDataType = dataTypes._none;
        private portTypes myPortType = portTypes.none;
        private UInt16 myPortBase = UInt16.MaxValue;
        //FUNCTIONS

        public static port transferDataOnly(port input)
        {
            // Every field is a value type, so the new port shares nothing with the input.
            port p = new port();
            p.myPortNum = input.myPortNum;
            p.myNumItems = input.myNumItems;
            p.myPortBase = input.myPortBase;
            p.DataType = input.DataType;
            p.PortType = input.PortType;
            return p;
        }
        public port()
        {
        }
        public port(byte portNumberIn, byte numItemsIn, dataTypes dataTypeIn, portTypes portTypeIn)
        {
            PortNum = portNumberIn;
            NumItems = numItemsIn;
            DataType = dataTypeIn;
            PortType = portTypeIn;
        }

        public UInt16 PortBase
        {
            get { return myPortBase; }
            set { myPortBase = value; }
        }

        public portTypes PortType
        {
            get { return myPortType; }
            set { myPortType = value; }
        }

        public dataTypes DataType
        {
            get { return myDataType; }
            set { myDataType = value; }
        }

        public byte NumItems
        {
            get { return myNumItems; }
            set { myNumItems = value; }
        }

        public byte PortNum
        {
            get { return myPortNum; }
            set { myPortNum = value; }
        }

        /// <summary>
        /// Bit layout: bits 13-15 give the port number, bits 8-12 the port type, bits 4-7 the data
        /// type code and bits 0-3 the item count; PortBase is not set here and stays
        /// UInt16.MaxValue.
        /// </summary>
        public static port assignData(UInt16 portDefIn)
        {
            port p = new port();
            // Example: 0x2312 (8978) / 8192 = 1, & 15 = 2 items, (& 240) / 16 = 1 gives _char, and
            // (& 7936) / 256 = 3 gives analogOut.
            p.PortNum = (byte)(portDefIn / 8192);
            p.NumItems = (byte)(portDefIn & 15);
            byte temp = (byte)((portDefIn & 240) / 16);

            // Data type codes 6 to 15 match no case, so DataType keeps _none.
            switch (temp)
            {
                case 0:
                    p.DataType = dataTypes._bit;
                    break;
                case 1:
                    p.DataType = dataTypes._char;
                    break;
                case 2:
                    p.DataType = dataTypes._ui16;
                    break;
                case 3:
                    p.DataType = dataTypes._i16;
                    break;
                case 4:
                    p.DataType = dataTypes._i32;
                    break;
                case 5:
                    p.DataType = dataTypes._float;
                    break;
            }

            p.PortType = (port.portTypes)((portDefIn & 7936) / 256);

            return p;
        }

    }
}
