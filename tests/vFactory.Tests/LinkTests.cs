/*
 * Checks how the page reads a controller's tags: the tags loaded when a Page connects, choosing an
 * address in the connect dialog, decoding one tag record, the request bytes for an array indexed
 * by another tag, and a failed connect. The record test and the array test need no Page: they call
 * connection directly and reach the Solve class by name through reflection.
 */
using System.Net;
using System.Net.Sockets;
using Renrorio;
using Xunit;

namespace vFactory.Tests
{
    public class LinkTests
    {
        [Fact]
        public void ConnectReadsTheControllersTagsIntoThePage()
        {
            using (Page page = new Page())
            {
                dictionaryConnections conns = page.form1.grid1.myConns;
                // The Page's connection yields eight tags; the asserts sample type, source, bit
                // mask, writability and index across a few of them.
                Assert.Equal(8, conns.dict.Count);
                Assert.Equal(dataTypes._bit, conns.GetConn("Running").dataType);
                Assert.Equal(dataSources.output, conns.GetConn("Running").dataSource);
                Assert.Equal(1, conns.GetConn("Running").mask);
                Assert.Equal(dataTypes._float, conns.GetConn("Setpoint").dataType);
                Assert.Equal(dataSources.register, conns.GetConn("Setpoint").dataSource);
                Assert.True(conns.GetConn("Setpoint").bRemoteWritable);
                Assert.False(conns.GetConn("Level").bRemoteWritable);
                Assert.Equal(4, conns.GetConn("Speed").index);
            }
        }

        [Fact]
        public void ConnectListsTheModuleAddressAndChoosingItFillsThePagesTags()
        {
            using (Page page = new Page())
            {
                // The tags are cleared first, so the final NotEmpty shows that choosing the
                // address in the dialog read them again.
                page.form1.grid1.myConns.dict.Clear();
                object[] listed = null;
                Ui.withDialogs(() => Ui.call(page.form1, "miConnect_Click", null, System.EventArgs.Empty),
                    f =>
                    {
                        System.Windows.Forms.ListBox lb = Ui.field<System.Windows.Forms.ListBox>(f, "lbComs");
                        // The items are copied inside the handler so that the assert after the
                        // dialog closes can see what was listed.
                        listed = new System.Collections.ArrayList(lb.Items).ToArray();
                        lb.SelectedItem = "127.0.0.1";
                        Ui.call(f, "bnConnect_Click", null, System.EventArgs.Empty);
                    });
                Assert.Contains("127.0.0.1", listed);
                Assert.NotEmpty(page.form1.grid1.myConns.dict);
            }
        }

        [Fact]
        public void ARecordDecodesIntoItsTagsFields()
        {
            // The record is 37 bytes, with the name as 16 space-padded ASCII bytes from offset 9;
            // the asserts show the name comes back trimmed and that two-byte fields are read high
            // byte first, so bytes 27 and 28 give 1 × 256 + 2 = 258 and bytes 31 and 32 give 10.
            byte[] record = new byte[37];
            System.Text.Encoding.ASCII.GetBytes("Sensors         ").CopyTo(record, 9);
            record[25] = 0x36;
            record[27] = 0x01; record[28] = 0x02;
            record[31] = 0x00; record[32] = 0x0A;
            record[35] = 0x40 | 0x20 | 0x80;
            record[36] = 7;
            string sName = "";
            connection conn = connection.convertT_TypeToConnection(record, ref sName, true);
            Assert.Equal("Sensors", sName);
            Assert.Equal(dataTypes._i16, conn.dataType);
            Assert.True(conn.bIsArray);
            Assert.Equal(258, conn.index);
            Assert.Equal(10, conn.iArraySize);
            Assert.Equal(dataSources.input, conn.dataSource);
            Assert.Equal(7, conn.iPin);
            Assert.True(conn.bRemoteWritable);
        }

        [Fact]
        public void AnArrayIndexedByATagSendsThatTagsIndexInItsMiddleWord()
        {
            dictionaryConnections conns = new dictionaryConnections();
            conns.dict.Add("Arr", new connection { dataType = dataTypes._i16, dataSource = dataSources.register, bIsArray = true, iArraySize = 10, index = 20 });
            conns.dict.Add("Pos", new connection { dataType = dataTypes._ui16, dataSource = dataSources.register, index = 7 });
            // The arguments are kept in an array so that the ArrayList at args[0], which Invoke
            // fills, can be read afterwards.
            object[] args = { new System.Collections.ArrayList(), new Element { sAddress = "Arr", sIndex = "Pos", dtAddress = dataTypes._i16 }, conns, true, (byte)0, true, true };
            typeof(Form1).Assembly.GetType("Renrorio.Solve").GetMethod("addTypeIndexMaskSingle").Invoke(null, args);
            System.Collections.ArrayList payload = (System.Collections.ArrayList)args[0];
            // From offset 2 the payload holds the array's index 20, then Pos's index 7 in the
            // middle word, then the array size 10, each as two bytes with the high byte first.
            Assert.Equal(new object[] { (byte)0, (byte)20, (byte)0, (byte)7, (byte)0, (byte)10 }, payload.GetRange(2, 6).ToArray());
        }

        [Fact]
        public void WithNothingListeningConnectSaysSoAndKeepsTheTags()
        {
            using (Page page = new Page())
            {
                // A listener on port 0 gets a free loopback port from the system, and stopping it
                // at once leaves that port with nothing listening, so the connect attempt fails.
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                page.form1.iModulePort = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                string sMessage = null;
                bool bConnected = true;
                Ui.withDialogs(() => bConnected = page.form1.connectController("127.0.0.1"),
                    f => { sMessage = Ui.message(f); f.Close(); });
                Assert.False(bConnected);
                Assert.Contains("Could not connect to 127.0.0.1", sMessage);
                // The eight tags read when the Page opened survive the failed connect.
                Assert.Equal(8, page.form1.grid1.myConns.dict.Count);
            }
        }
    }
}
