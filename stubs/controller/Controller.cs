// A plain stand-in for the controller (the PLC), not a rebuild of one. It serves a tag table
// read from a text file on 127.0.0.1, in the frames that vFactory's Form1 sends: a tag list
// request, value reads and value writes. Lines "set NAME VALUE" on standard input change a tag as
// the controller's inputs would. Start: mono controller.exe TABLE PORT
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace StandInController
{
    public class Tag
    {
        public string sName;
        public int iType;       // high nibble of the controller's type byte: Bit 0, Char 1, UI16 2, I16 3, I32 4, Float 5
        public byte byFlags;    // 0x40 input or output, 0x20 input, 0x80 remote writable
        public int iIndex;
        public int iMask;
        public byte[] value = new byte[4];
    }

    public class Controller
    {
        static readonly string[] typeNames = { "Bit", "Char", "UI16", "I16", "I32", "Float" };
        public List<Tag> tags = new List<Tag>();
        private TcpListener listener;

        /// <summary>
        /// One tag a line: name, data type, source (input, output, register), index, mask, and
        /// yes or no for remote writable. Lines starting with # are comments.
        /// </summary>
        public Controller(string sTable)
        {
            foreach (string sLine in sTable.Split('\n'))
            {
                string[] f = sLine.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length < 6 || f[0].StartsWith("#"))
                    continue;
                Tag tag = new Tag();
                tag.sName = f[0];
                tag.iType = Array.IndexOf(typeNames, f[1]);
                tag.byFlags = (byte)((f[2] == "register" ? 0 : 0x40) | (f[2] == "input" ? 0x20 : 0) | (f[5] == "yes" ? 0x80 : 0));
                tag.iIndex = int.Parse(f[3]);
                tag.iMask = int.Parse(f[4]);
                tags.Add(tag);
            }
        }

        public int start(int iPort)
        {
            listener = new TcpListener(IPAddress.Loopback, iPort);
            listener.Start();
            new Thread(acceptLoop) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public void stop()
        {
            listener.Stop();
        }

        private void acceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => serve(client.GetStream())) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void serve(Stream stream)
        {
            try
            {
                while (true)
                {
                    byte[] head = read(stream, 3);
                    byte[] request = read(stream, head[1] * 256 + head[2]);
                    byte[] reply = head[0] == 6 ? tagList() : status(request);
                    stream.Write(new byte[] { head[0], (byte)(reply.Length >> 8), (byte)reply.Length }, 0, 3);
                    stream.Write(reply, 0, reply.Length);
                }
            }
            catch (IOException) { }
        }

        private static byte[] read(Stream stream, int iCount)
        {
            byte[] buffer = new byte[iCount];
            for (int i = 0; i < iCount; )
            {
                int n = stream.Read(buffer, i, iCount - i);
                if (n <= 0)
                    throw new IOException("closed");
                i += n;
            }
            return buffer;
        }

        /// <summary>
        /// One 37-byte record a tag: name in bytes 9-24, type in byte 25, index and mask in 27-30,
        /// flags in 35.
        /// </summary>
        private byte[] tagList()
        {
            byte[] reply = new byte[37 * tags.Count];
            for (int t = 0; t < tags.Count; t++)
            {
                int o = 37 * t;
                string sPadded = tags[t].sName.PadRight(16);
                for (int i = 0; i < 16; i++)
                    reply[o + 9 + i] = (byte)sPadded[i];
                reply[o + 25] = (byte)(tags[t].iType << 4 | 1);
                reply[o + 27] = (byte)(tags[t].iIndex >> 8);
                reply[o + 28] = (byte)tags[t].iIndex;
                reply[o + 29] = (byte)(tags[t].iMask >> 8);
                reply[o + 30] = (byte)tags[t].iMask;
                reply[o + 35] = tags[t].byFlags;
            }
            return reply;
        }

        /// <summary>
        /// Byte 0 is 0 for a read of 8-byte operands (type word, index, mask, size), answered
        /// with 4 value bytes each, or 1 for writes, each an operand and 4 value bytes.
        /// </summary>
        private byte[] status(byte[] request)
        {
            if (request[0] == 0)
            {
                int n = (request.Length - 1) / 8;
                byte[] reply = new byte[4 * n];
                for (int i = 0; i < n; i++)
                {
                    Tag tag = find(request, 1 + 8 * i);
                    if (tag != null)
                        lock (tag) Array.Copy(tag.value, 0, reply, 4 * i, 4);
                }
                return reply;
            }
            for (int o = 1; o + 12 <= request.Length; o += 12)
            {
                Tag tag = find(request, o);
                if (tag == null)
                    continue;
                lock (tag) Array.Copy(request, o + 8, tag.value, 0, 4);
                Console.WriteLine("write " + tag.sName + " = " + get(tag.sName));
            }
            return new byte[] { 1 };
        }

        private Tag find(byte[] data, int o)
        {
            int iType = data[o] >> 4;
            int iIndex = (data[o + 2] << 8 | data[o + 3]) & 0x7FFF;
            int iMask = data[o + 4] << 8 | data[o + 5];
            return tags.Find(t => t.iType == iType && t.iIndex == iIndex && (iType != 0 || t.iMask == iMask));
        }

        public void set(string sName, string sValue)
        {
            Tag tag = tags.Find(t => t.sName == sName);
            byte[] b = tag.iType == 5
                ? BitConverter.GetBytes(float.Parse(sValue, CultureInfo.InvariantCulture))
                : BitConverter.GetBytes((int)long.Parse(sValue, CultureInfo.InvariantCulture));
            Array.Reverse(b);
            lock (tag) tag.value = b;
        }

        public string get(string sName)
        {
            Tag tag = tags.Find(t => t.sName == sName);
            byte[] b = (byte[])tag.value.Clone();
            Array.Reverse(b);
            switch (tag.iType)
            {
                case 5: return BitConverter.ToSingle(b, 0).ToString(CultureInfo.InvariantCulture);
                case 3: return ((short)BitConverter.ToInt32(b, 0)).ToString();
                case 4: return BitConverter.ToInt32(b, 0).ToString();
                default: return ((ushort)BitConverter.ToInt32(b, 0)).ToString();
            }
        }

        static void Main(string[] args)
        {
            Controller controller = new Controller(File.ReadAllText(args[0]));
            Console.WriteLine("stand-in controller on 127.0.0.1:" + controller.start(int.Parse(args[1])) + ", " + controller.tags.Count + " tags");
            string sLine;
            while ((sLine = Console.ReadLine()) != null)
            {
                string[] f = sLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length == 3 && f[0] == "set")
                    controller.set(f[1], f[2]);
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
