/*
 * Builds the editor window and drives the link to the controller over a single Stream.
 * connectController opens a serial port or a TCP socket and reads the tag list through exchange;
 * only when that succeeds does it replace the old stream and the contents of grid1.myConns. Run
 * starts a one-second timer whose runTick calls readValues, writeLogs and a repaint, and an
 * exception there stops running. The grid's value events go to writeValue, which writes one tag
 * and re-reads all values while running. The static helpers convert between element values, floats
 * and the controller's bytes, which travel most significant byte first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using Renrorio;

namespace vFactory
{
    /// <summary>
    /// The main window: the tool toolbar, the page grid, and the link to the controller that
    /// fills the page's tags and, while running, reads and writes their values.
    /// </summary>
    public class Form1 : Form
    {
        public enum LightColors { red, orange, yellow, green, blue, purple, black, white }

        public enum tagNameOrValue { name, value }

        public ArrayList alRecipeData = new ArrayList();
        public ArrayList alDataLogs = new ArrayList();
        public Grid grid1;
        public MainToolbar mainToolbar1;
        public Messages myMessages = new Messages();
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so controller reads block the window
        /// for up to the 3-second read timeout.
        /// </summary>
        public Timer timerRun = new Timer();

        /// <summary>
        /// The controller module's network address and port, from the ModuleAddress and ModulePort
        /// settings of vFactory.exe.config.
        /// </summary>
        public string sModuleAddress = "169.254.1.2";
        /// <summary>
        /// These defaults stay when the configuration lacks a key; a ModulePort that is not a
        /// number makes int.Parse throw in the constructor.
        /// </summary>
        public int iModulePort = 5020;

        /// <summary>
        /// Null until the first successful connect, and replaced only after a new link has answered
        /// with its tags.
        /// </summary>
        private Stream streamController;
        private ArrayList alToolButtons = new ArrayList();
        private ToolStripMenuItem miRun;
        private ToolStripMenuItem miDataLogs;
        private COM_Form comForm;

        public Form1()
        {
            if (ConfigurationManager.AppSettings["ModuleAddress"] != null)
                sModuleAddress = ConfigurationManager.AppSettings["ModuleAddress"];
            if (ConfigurationManager.AppSettings["ModulePort"] != null)
                iModulePort = int.Parse(ConfigurationManager.AppSettings["ModulePort"]);
            Text = "vFactory";
            ClientSize = new Size(760, 640);
            StartPosition = FormStartPosition.CenterScreen;

            grid1 = new Grid(this);
            grid1.Dock = DockStyle.Fill;
            // All four kinds of value edit on the grid end in writeValue.
            grid1.eventValueUpdateButton += new delegateValueUpdateButton(writeValue);
            grid1.eventValueUpdateRadio += new delegateValueUpdateRadio(writeValue);
            grid1.eventValueUpdateSlider += new delegateValueUpdateSlider(writeValue);
            grid1.eventValueUpdateUpDown += new delegateValueUpdateUpDown(writeValue);

            mainToolbar1 = new MainToolbar();
            mainToolbar1.Dock = DockStyle.Top;
            mainToolbar1.Height = 100;
            // The array order fixes the indices that layoutToolButtons uses: 0–2 are graphs, 3–5
            // show data and 6–9 adjust data.
            ButtonToolbar.ButtonType[] arrTypes = {
                ButtonToolbar.ButtonType.LineGraph, ButtonToolbar.ButtonType.BarGraph, ButtonToolbar.ButtonType.MeterGraph,
                ButtonToolbar.ButtonType.Light, ButtonToolbar.ButtonType.DisplayNumber, ButtonToolbar.ButtonType.Progress,
                ButtonToolbar.ButtonType.Button, ButtonToolbar.ButtonType.Radio, ButtonToolbar.ButtonType.UpDown, ButtonToolbar.ButtonType.Slider };
            foreach (ButtonToolbar.ButtonType thisType in arrTypes)
            {
                ButtonToolbar bnTool = new ButtonToolbar();
                bnTool.TheButtonType = thisType;
                // A small font so the type names fit when a button has no image.
                bnTool.Font = new Font("Tahoma", 7f);
                bnTool.toolTip1.SetToolTip(bnTool, thisType.ToString());
                bnTool.myClick += new myClickDelegate(toolButton_myClick);
                alToolButtons.Add(bnTool);
                mainToolbar1.Controls.Add(bnTool);
            }
            mainToolbar1.Resize += new EventHandler(mainToolbar1_Resize);

            MenuStrip menu = new MenuStrip();
            menu.Items.Add("Connect…", null, new EventHandler(miConnect_Click));
            menu.Items.Add("Recipes…", null, new EventHandler(miRecipes_Click));
            miDataLogs = new ToolStripMenuItem("Data Logs…");
            miDataLogs.DropDownItems.Add("-");
            miDataLogs.DropDownOpening += new EventHandler(miDataLogs_DropDownOpening);
            menu.Items.Add(miDataLogs);
            miRun = new ToolStripMenuItem("Run", null, new EventHandler(miRun_Click));
            menu.Items.Add(miRun);
            menu.Items.Add("Undo", null, new EventHandler(miUndo_Click));
            menu.Items.Add("Redo", null, new EventHandler(miRedo_Click));

            Controls.Add(grid1);
            Controls.Add(mainToolbar1);
            Controls.Add(menu);
            MainMenuStrip = menu;

            // runTick receives this 1000 ms as its elapsed time.
            timerRun.Interval = 1000;
            timerRun.Tick += new EventHandler(timerRun_Tick);
            // Laid out once here and again on every resize of the toolbar.
            layoutToolButtons();
        }

        #region toolbar

        private void mainToolbar1_Resize(object sender, EventArgs e)
        {
            layoutToolButtons();
        }

        /// <summary>
        /// Places the buttons in the groups that MainToolbar draws: Graph (three), View Data
        /// (three, one a row) and Adjust Data (two by two).
        /// </summary>
        private void layoutToolButtons()
        {
            // setIXOffset runs first so iXOffset is current; a negative offset is treated as 0.
            mainToolbar1.setIXOffset();
            int iX = Math.Max(0, mainToolbar1.iXOffset) + 2;
            for (int i = 0; i < 3; i++)
                ((ButtonToolbar)alToolButtons[i]).Bounds = new Rectangle(iX + 4 + i * 68, 10, 64, 64);
            iX += 210;
            for (int i = 0; i < 3; i++)
                ((ButtonToolbar)alToolButtons[3 + i]).Bounds = new Rectangle(iX + 4, 10 + i * 22, 90, 20);
            iX += 100;
            for (int i = 0; i < 4; i++)
                ((ButtonToolbar)alToolButtons[6 + i]).Bounds = new Rectangle(iX + 4 + (i % 2) * 80, 10 + (i / 2) * 34, 78, 32);
        }

        /// <summary>
        /// One tool type is checked at a time; a click on the checked one clears it.
        /// </summary>
        private void toolButton_myClick(ButtonToolbar sender)
        {
            // Clicking the checked button again clears every button, and the grid then has no tool
            // chosen.
            bool bCheck = !sender.bChecked;
            foreach (ButtonToolbar bnTool in alToolButtons)
            {
                bnTool.bChecked = bnTool == sender && bCheck;
                bnTool.Refresh();
            }
            grid1.bToolChosen = bCheck;
            // The type is set even when clearing; only bToolChosen tells the grid whether to place
            // a tool.
            grid1.typeToPlace = sender.TheButtonType;
        }

        #endregion

        #region menu

        private void miConnect_Click(object sender, EventArgs e)
        {
            comForm = new COM_Form(this);
            comForm.eventForceCom += new delegateForceCom(connectController);
            // The dialog lists the serial ports followed by the module address, and
            // connectController takes the TCP path only for text equal to sModuleAddress.
            ArrayList alComs = new ArrayList(SerialPort.GetPortNames());
            alComs.Add(sModuleAddress);
            comForm.SetComs(alComs);
            comForm.ShowDialog(this);
        }

        private void miRecipes_Click(object sender, EventArgs e)
        {
            new Recipe_List(this).ShowDialog(this);
        }

        private void miDataLogs_DropDownOpening(object sender, EventArgs e)
        {
            miDataLogs.DropDownItems.Clear();
            // The menu is rebuilt on each opening so it follows alDataLogs; this replaces the "-"
            // placeholder added in the constructor.
            miDataLogs.DropDownItems.Add("New…", null, new EventHandler(miNewDataLog_Click));
            foreach (DataLogData log in alDataLogs)
            {
                ToolStripItem item = miDataLogs.DropDownItems.Add(log.sName, null, new EventHandler(miDataLog_Click));
                item.Tag = log;
            }
        }

        private void miNewDataLog_Click(object sender, EventArgs e)
        {
            DataLogData log = new DataLogData();
            new DataLog(this, log).ShowDialog(this);
            // The new log is kept only when the dialog set bFormOK; otherwise it is dropped.
            if (log.bFormOK)
                alDataLogs.Add(log);
        }

        private void miDataLog_Click(object sender, EventArgs e)
        {
            // Tag holds the log object itself, so the dialog edits that log in place.
            new DataLog(this, (DataLogData)((ToolStripItem)sender).Tag).ShowDialog(this);
        }

        private void miRun_Click(object sender, EventArgs e)
        {
            // The same item toggles between running and stopped.
            if (grid1.bRunning)
                stopRunning();
            else if (!startRunning())
                MessageBox.Show("Not connected to a controller: use Connect… first.");
        }

        private void miUndo_Click(object sender, EventArgs e)
        {
            grid1.undo();
        }

        private void miRedo_Click(object sender, EventArgs e)
        {
            grid1.redo();
        }

        #endregion

        #region controller link

        /// <summary>
        /// Connects to a serial port, or to the module address over TCP, and reads the
        /// controller's tags into the page. A failure shows a message and changes nothing.
        /// </summary>
        public bool connectController(string sCom)
        {
            // Declared outside the try so the catch can close a stream that opened before a later
            // step failed.
            Stream streamOpened = null;
            try
            {
                if (sCom == sModuleAddress)
                {
                    TcpClient client = new TcpClient();
                    // The connect waits at most 3 seconds; no answer in that time is turned into
                    // an IOException.
                    if (!client.ConnectAsync(sModuleAddress, iModulePort).Wait(3000))
                        throw new IOException("no answer");
                    streamOpened = client.GetStream();
                }
                else
                {
                    // Serial links run at 115200 baud.
                    SerialPort port = new SerialPort(sCom, 115200);
                    port.Open();
                    streamOpened = port.BaseStream;
                }
                // Reads time out after 3 seconds instead of waiting forever.
                streamOpened.ReadTimeout = 3000;
                byte[] arrReply = exchange(streamOpened, MessageCurrentType.readTagnames, new byte[0]);
                dictionaryConnections dictRead = new dictionaryConnections();
                // The reply holds 37-byte records and a partial record at the end is ignored: 80
                // bytes give two records with 6 bytes left over. A repeated name overwrites the
                // earlier entry.
                for (int i = 0; i + 37 <= arrReply.Length; i += 37)
                {
                    byte[] arrRecord = new byte[37];
                    Array.Copy(arrReply, i, arrRecord, 0, 37);
                    string sName = "";
                    connection conn = connection.convertT_TypeToConnection(arrRecord, ref sName, true);
                    dictRead.dict[sName] = conn;
                }
                // The running page is stopped and the old link closed only after the new link has
                // returned its tags, so a failed connect leaves the old link in place.
                stopRunning();
                if (streamController != null)
                    streamController.Close();
                streamController = streamOpened;
                // The existing dictionary is cleared and refilled rather than replaced, so code
                // holding grid1.myConns.dict sees the new tags.
                grid1.myConns.dict.Clear();
                foreach (KeyValuePair<string, connection> kvp in dictRead.dict)
                    grid1.myConns.dict.Add(kvp.Key, kvp.Value);
                // When the connect came from the dialog, the dialog closes.
                if (comForm != null)
                    comForm.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (streamOpened != null)
                    streamOpened.Close();
                Exception exShown = ex;
                // A failed TCP connect arrives wrapped in an AggregateException from Wait, so its
                // inner exception carries the readable message.
                if (ex.InnerException != null)
                    exShown = ex.InnerException;
                MessageBox.Show("Could not connect to " + sCom + ": " + exShown.Message);
                return false;
            }
        }

        /// <summary>
        /// Sends one frame (type byte, two-byte length upper byte first, payload) and returns the
        /// payload of the controller's reply of the same type.
        /// </summary>
        private byte[] exchange(Stream inputStream, MessageCurrentType inputType, byte[] arrPayload)
        {
            // The request type is recorded, and the reply must carry the same type byte.
            myMessages.myCurrentType = inputType;
            byte[] arrFrame = new byte[3 + arrPayload.Length];
            arrFrame[0] = (byte)inputType;
            // The length travels upper byte first: a 300-byte payload gives bytes 1 and 44.
            seperateUI16IntoTwoBytes((ushort)arrPayload.Length, ref arrFrame[1], ref arrFrame[2]);
            arrPayload.CopyTo(arrFrame, 3);
            inputStream.Write(arrFrame, 0, arrFrame.Length);
            byte[] arrHead = readBytes(inputStream, 3);
            if (arrHead[0] != (byte)myMessages.myCurrentType)
                throw new IOException("unexpected reply");
            // The reply length is read back the same way: head bytes 1 and 44 mean 300 payload
            // bytes follow.
            return readBytes(inputStream, arrHead[1] * 256 + arrHead[2]);
        }

        /// <summary>
        /// Read may return fewer bytes than asked for, so the loop repeats until all have arrived;
        /// a return of 0 means the link closed.
        /// </summary>
        private static byte[] readBytes(Stream inputStream, int iCount)
        {
            byte[] arrBuffer = new byte[iCount];
            int iRead = 0;
            while (iRead < iCount)
            {
                int iReadNow = inputStream.Read(arrBuffer, iRead, iCount - iRead);
                if (iReadNow <= 0)
                    throw new IOException("the controller closed the link");
                iRead += iReadNow;
            }
            return arrBuffer;
        }

        /// <summary>
        /// The tag elements of a placed tool; immediates such as limits are not read.
        /// </summary>
        public static ArrayList getToolElements(Tool inputTool)
        {
            // Tool types without a case, such as Label or PageLink, give an empty list.
            ArrayList alElements = new ArrayList();
            switch (inputTool.type)
            {
                case ButtonToolbar.ButtonType.Light: alElements.Add(((DataLight)inputTool.data).eKeyLight); break;
                case ButtonToolbar.ButtonType.DisplayNumber: alElements.Add(((DataDisplayNumber)inputTool.data).eKeyNumber); break;
                case ButtonToolbar.ButtonType.MeterGraph: alElements.Add(((DataMeter)inputTool.data).eKeyMeter); break;
                case ButtonToolbar.ButtonType.Progress: alElements.Add(((DataProgress)inputTool.data).eKeyProgress); break;
                case ButtonToolbar.ButtonType.Button: alElements.Add(((DataButton)inputTool.data).eButton); break;
                case ButtonToolbar.ButtonType.Radio: alElements.Add(((DataRadio)inputTool.data).eRadio); break;
                case ButtonToolbar.ButtonType.UpDown: alElements.Add(((DataUpDown)inputTool.data).eKey); break;
                case ButtonToolbar.ButtonType.Slider: alElements.Add(((DataSlider)inputTool.data).eValue); break;
                case ButtonToolbar.ButtonType.LineGraph:
                    DataLineGraph dataLineGraph = (DataLineGraph)inputTool.data;
                    alElements.AddRange(new Element[] { dataLineGraph.eKey1, dataLineGraph.eKey2, dataLineGraph.eKey3, dataLineGraph.eKey4, dataLineGraph.eKey5, dataLineGraph.eKey6 });
                    break;
                case ButtonToolbar.ButtonType.BarGraph:
                    DataBarGraph dataBarGraph = (DataBarGraph)inputTool.data;
                    alElements.AddRange(new Element[] { dataBarGraph.eKey1, dataBarGraph.eKey2, dataBarGraph.eKey3, dataBarGraph.eKey4, dataBarGraph.eKey5, dataBarGraph.eKey6 });
                    break;
            }
            return alElements;
        }

        /// <summary>
        /// Reads the value of every tag element of the placed tools and the data logs with one
        /// status message, and stores each in its Element.val.
        /// </summary>
        public void readValues()
        {
            ArrayList alElements = new ArrayList();
            foreach (Tool tool in grid1.alTools)
                alElements.AddRange(getToolElements(tool));
            foreach (DataLogData log in alDataLogs)
                alElements.AddRange(log.alElements);
            ArrayList alRead = new ArrayList();
            ArrayList alPayload = new ArrayList();
            // A leading 0 marks a read request; writeValue uses 1 for a write.
            alPayload.Add((byte)0);
            foreach (Element thisElement in alElements)
            {
                // Only elements whose address is a known tag are read, which skips immediates and
                // blank fields.
                if (!grid1.myConns.dict.ContainsKey(thisElement.sAddress))
                    continue;
                // An address and index used by several tools are read only once.
                Element.addElementToListIfNotADuplicate(ref alRead, thisElement);
            }
            // With nothing to read, no message is sent.
            if (alRead.Count == 0)
                return;
            foreach (Element thisElement in alRead)
                Solve.addTypeIndexMaskSingle(ref alPayload, Element.transferDataOnly(thisElement), grid1.myConns, true, 0, true, true);
            // An exception here passes up to runTick or writeValue, whose catch stops running.
            byte[] arrReply = exchange(streamController, MessageCurrentType.status, (byte[])alPayload.ToArray(typeof(byte)));
            for (int i = 0; i < alRead.Count; i++)
            {
                Element eRead = (Element)alRead[i];
                // The reply holds 4 bytes for each read element, in the order of alRead, so
                // element i starts at byte i*4; the value is decoded by its tag's type.
                object oValue = bytesToValue(grid1.myConns.GetConn(eRead.sAddress).dataType, arrReply, i * 4);
                // The value goes to every element with the same address and index, including the
                // duplicates skipped above.
                foreach (Element thisElement in alElements)
                {
                    if (thisElement.sAddress == eRead.sAddress && thisElement.sIndex == eRead.sIndex)
                        thisElement.val = oValue;
                }
            }
        }

        /// <summary>
        /// Writes inputElement.val to the controller tag that the element names.
        /// </summary>
        public void writeValue(Element inputElement)
        {
            try
            {
                // Without a link the exception reaches the catch below, which stops running and
                // shows the message.
                if (streamController == null)
                    throw new IOException("not connected");
                ArrayList alPayload = new ArrayList();
                alPayload.Add((byte)1);
                Solve.addTypeIndexMaskSingle(ref alPayload, Element.transferDataOnly(inputElement), grid1.myConns, true, 0, true, true);
                // A value always takes 4 bytes, right-aligned: bit and char use the last byte,
                // 16-bit types the last two with the upper byte first, so a UI16 of 500 becomes 0,
                // 0, 1, 244.
                byte[] arrValue = new byte[4];
                // val must be boxed as the tag's type (see valueToObject); any other box makes the
                // cast throw, and that is caught below.
                switch (grid1.myConns.GetConn(inputElement.sAddress).dataType)
                {
                    case dataTypes._bit:
                    case dataTypes._char: arrValue[3] = (byte)inputElement.val; break;
                    case dataTypes._ui16: seperateUI16IntoTwoBytes((ushort)inputElement.val, ref arrValue[2], ref arrValue[3]); break;
                    case dataTypes._i16: seperateI16IntoTwoBytes((short)inputElement.val, ref arrValue[2], ref arrValue[3]); break;
                    case dataTypes._i32: seperateI32IntoFourBytes((int)inputElement.val, ref arrValue[0], ref arrValue[1], ref arrValue[2], ref arrValue[3]); break;
                    case dataTypes._float: seperateFloatIntoFourBytes((float)inputElement.val, ref arrValue[0], ref arrValue[1], ref arrValue[2], ref arrValue[3]); break;
                }
                alPayload.AddRange(arrValue);
                exchange(streamController, MessageCurrentType.status, (byte[])alPayload.ToArray(typeof(byte)));
                // While running, everything is re-read so the page shows what the controller now
                // holds.
                if (grid1.bRunning)
                    readValues();
                grid1.Refresh();
            }
            catch (Exception ex)
            {
                stopRunning();
                MessageBox.Show("Could not write " + inputElement.sAddress + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Writes each value of the job to its recipe tag and makes it the recipe's current job.
        /// </summary>
        public void changeJob(RecipeData inputRecipe, RecipeData.Job inputJob)
        {
            // alTags and the job's alValues pair up by index; each value is read as a float and
            // then boxed as its tag's type, rounded for integer types.
            for (int i = 0; i < inputRecipe.alTags.Count; i++)
            {
                Element thisElement = new Element();
                thisElement.sAddress = (string)inputRecipe.alTags[i];
                thisElement.dtAddress = grid1.myConns.GetConn(thisElement.sAddress).dataType;
                // float.Parse uses the current culture and throws out of changeJob on unreadable
                // text; a failed write, by contrast, is handled inside writeValue.
                thisElement.val = valueToObject(thisElement.dtAddress, float.Parse((string)inputJob.alValues[i]));
                writeValue(thisElement);
            }
            inputRecipe.sJob = inputJob.sName;
            grid1.Refresh();
        }

        /// <summary>
        /// The reverse of the write layout: UI16 bytes 1 and 244 give 500, and an I32 is assembled
        /// from four bytes, upper byte first.
        /// </summary>
        private static object bytesToValue(dataTypes inputType, byte[] arrData, int i)
        {
            switch (inputType)
            {
                case dataTypes._bit:
                case dataTypes._char: return arrData[i + 3];
                case dataTypes._ui16: return (ushort)(arrData[i + 2] << 8 | arrData[i + 3]);
                case dataTypes._i16: return (short)(arrData[i + 2] << 8 | arrData[i + 3]);
                case dataTypes._i32: return arrData[i] << 24 | arrData[i + 1] << 16 | arrData[i + 2] << 8 | arrData[i + 3];
                // Float bytes arrive most significant first and are reversed before
                // BitConverter.ToSingle reads them.
                default: return BitConverter.ToSingle(new byte[] { arrData[i + 3], arrData[i + 2], arrData[i + 1], arrData[i] }, 0);
            }
        }

        #endregion

        #region run mode and data logs

        /// <summary>
        /// Returns false only when there is no link. Line graphs start sampling, every log's
        /// counter starts at 0, and the first runTick(0) reads at once without writing any log row.
        /// </summary>
        public bool startRunning()
        {
            if (streamController == null)
                return false;
            foreach (Tool tool in grid1.alTools)
            {
                if (tool.type == ButtonToolbar.ButtonType.LineGraph)
                {
                    ((DataLineGraph)tool.data).startSampling(tool);
                    ((DataLineGraph)tool.data).bRunning = true;
                }
            }
            foreach (DataLogData log in alDataLogs)
                log.iTimeIncSinceRun = 0;
            grid1.bRunning = true;
            miRun.Text = "Stop";
            timerRun.Start();
            runTick(0);
            return true;
        }

        public void stopRunning()
        {
            // The timer stops first so no tick runs while the state changes.
            timerRun.Stop();
            foreach (Tool tool in grid1.alTools)
            {
                if (tool.type == ButtonToolbar.ButtonType.LineGraph)
                    ((DataLineGraph)tool.data).bRunning = false;
            }
            grid1.bRunning = false;
            miRun.Text = "Run";
            grid1.Refresh();
        }

        private void timerRun_Tick(object sender, EventArgs e)
        {
            // The interval, not the measured time, is passed as the elapsed time.
            runTick(timerRun.Interval);
        }

        /// <summary>
        /// One pass of the running page: read the values, write the logs that are due, repaint.
        /// </summary>
        public void runTick(int iElapsedMs)
        {
            try
            {
                // An exception in reading, logging or painting stops running and shows its
                // message.
                readValues();
                writeLogs(iElapsedMs, DateTime.Now);
                grid1.Refresh();
            }
            catch (Exception ex)
            {
                stopRunning();
                MessageBox.Show("Lost the controller: " + ex.Message);
            }
        }

        /// <summary>
        /// Appends a row to each log whose sample period has passed.
        /// </summary>
        public void writeLogs(int iElapsedMs, DateTime inputTime)
        {
            foreach (DataLogData log in alDataLogs)
            {
                log.iTimeIncSinceRun += iElapsedMs;
                // Dividing by the millisecond factor gives the period in milliseconds whatever
                // scale getUnitToMs uses.
                double dPeriodMs = log.iSampleFrequency * Units.getUnitToMs(log.sampleFrequencyType) / Units.getUnitToMs(Units.TimeUnits.ms);
                // A zero elapsed time never writes a row. The counter restarts at each write, so
                // rows follow whole ticks: a 2500 ms period with 1000 ms ticks writes on every
                // third tick.
                if (iElapsedMs == 0 || log.iTimeIncSinceRun < dPeriodMs)
                    continue;
                log.iTimeIncSinceRun = 0;
                writeLogRow(log, inputTime);
            }
        }

        /// <summary>
        /// The log's file for the time given: its own name, or with bUseMultipleFiles one a period
        /// of iNewFileFrequency days, weeks or months, named with the date the period starts.
        /// </summary>
        public static string getLogFilePath(DataLogData inputLog, DateTime inputTime)
        {
            string sPath = inputLog.filePath.FullName;
            if (!inputLog.bUseMultipleFiles)
                return sPath;
            DateTime timeStart;
            if (inputLog.fileFrequencyType == Units.TimeUnits.month)
            {
                // Months are counted from year 0 and rounded down to a multiple of the period:
                // with a period of 3, a time in May gives the first of April, since the periods
                // start in January, April, July and October.
                int iMonths = inputTime.Year * 12 + inputTime.Month - 1;
                iMonths -= iMonths % inputLog.iNewFileFrequency;
                timeStart = new DateTime(iMonths / 12, iMonths % 12 + 1, 1);
            }
            else
            {
                int iDays = inputLog.iNewFileFrequency;
                if (inputLog.fileFrequencyType == Units.TimeUnits.week)
                    iDays = 7 * inputLog.iNewFileFrequency;
                // Days are counted from DateTime.MinValue, which is a Monday, so a one-week period
                // always starts on a Monday.
                timeStart = inputTime.Date.AddDays(-((inputTime.Date - DateTime.MinValue).Days % iDays));
            }
            // The file name becomes the log's name, an underscore and the period's start date as
            // yyyy-MM-dd, followed by the original extension.
            return Path.Combine(Path.GetDirectoryName(sPath),
                Path.GetFileNameWithoutExtension(sPath) + "_" + timeStart.ToString("yyyy-MM-dd") + Path.GetExtension(sPath));
        }

        /// <summary>
        /// Appends the values of the log's tags as comma-separated text, led by the time when
        /// bLogTime, under a row of the tag names at the top of a new file when bIncludeColumnNames.
        /// </summary>
        public static void writeLogRow(DataLogData inputLog, DateTime inputTime)
        {
            inputLog.sFilePathWithDateInfo = getLogFilePath(inputLog, inputTime);
            // Existence is checked before writing so the column names go only at the top of a new
            // file.
            bool bNewFile = !File.Exists(inputLog.sFilePathWithDateInfo);
            ArrayList alNames = new ArrayList();
            ArrayList alValues = new ArrayList();
            if (inputLog.bLogTime)
            {
                alNames.Add("Time");
                alValues.Add(inputTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            foreach (Element thisElement in inputLog.alElements)
            {
                alNames.Add(thisElement.sAddress);
                // A value whose type is exactly object (not yet read) gives an empty cell; other
                // values use the invariant culture, so a decimal comma cannot split a column.
                if (thisElement.val.GetType() == typeof(object))
                    alValues.Add("");
                else
                    alValues.Add(Convert.ToString(thisElement.val, CultureInfo.InvariantCulture));
            }
            // Opens in append mode, creating the file if needed, and closes it after each row.
            using (StreamWriter writer = new StreamWriter(inputLog.sFilePathWithDateInfo, true))
            {
                if (bNewFile && inputLog.bIncludeColumnNames)
                    writer.WriteLine(string.Join(",", (string[])alNames.ToArray(typeof(string))));
                writer.WriteLine(string.Join(",", (string[])alValues.ToArray(typeof(string))));
            }
        }

        #endregion

        #region shared helpers

        /// <summary>
        /// The colour rows of LineGraph and Meter hold red, orange, yellow, green, blue, purple in
        /// that order, and the stored iColor values index them.
        /// </summary>
        public static DrawingMain.colors getBandColor(int iColor)
        {
            // iColor 0 maps to colour value 1, and each later index follows in order.
            return (DrawingMain.colors)(iColor + 1);
        }

        public static int getColorNumber(ArrayList alColors)
        {
            for (int i = 0; i < alColors.Count; i++)
            {
                if (((ButtonToolbar)alColors[i]).bChecked)
                    return i;
            }
            // With no colour checked the result is 0, the same as the first colour.
            return 0;
        }

        public static GraphicsPath getRoundedRectangle(int iX, int iY, int iRadius, int iWidth, int iHeight)
        {
            int iDiameter = iRadius * 2;
            GraphicsPath pathRounded = new GraphicsPath();
            pathRounded.StartFigure();
            // A radius of 0 or one too large for the size gives a plain rectangle.
            if (iDiameter <= 0 || iDiameter > iWidth || iDiameter > iHeight)
            {
                pathRounded.AddRectangle(new Rectangle(iX, iY, iWidth, iHeight));
                return pathRounded;
            }
            // The four corner arcs run clockwise from the top left, and the path joins them into
            // the sides.
            pathRounded.AddArc(iX, iY, iDiameter, iDiameter, 180, 90);
            pathRounded.AddArc(iX + iWidth - iDiameter, iY, iDiameter, iDiameter, 270, 90);
            pathRounded.AddArc(iX + iWidth - iDiameter, iY + iHeight - iDiameter, iDiameter, iDiameter, 0, 90);
            pathRounded.AddArc(iX, iY + iHeight - iDiameter, iDiameter, iDiameter, 90, 90);
            pathRounded.CloseFigure();
            return pathRounded;
        }

        /// <summary>
        /// The number written in an immediate element's address ("0x" for hex); 0 when it holds
        /// none.
        /// </summary>
        public static float immediateToFloat(Element inputElement)
        {
            long lValue = 0;
            // Hex is tried first because float.TryParse does not read "0x"; text that is neither
            // hex nor a float gives 0.
            if (inputElement.sAddress.StartsWith("0x") && ValidTypes.getIntegerValue(inputElement.sAddress, ref lValue))
                return lValue;
            float fValue;
            if (float.TryParse(inputElement.sAddress, out fValue))
                return fValue;
            return 0;
        }

        /// <summary>
        /// The element's value as a float; false, with -1, when the value does not hold the type.
        /// </summary>
        public static bool objectToFloat(dataTypes inputType, object inputObject, out float fOut)
        {
            // On failure the output is -1, which callers such as DataUpDown.getStep go on to use.
            fOut = -1;
            switch (inputType)
            {
                case dataTypes._bit:
                // The box must match the type exactly: an int boxed for a _ui16 tag fails.
                case dataTypes._char: if (!(inputObject is byte)) return false; fOut = (byte)inputObject; return true;
                case dataTypes._ui16: if (!(inputObject is ushort)) return false; fOut = (ushort)inputObject; return true;
                case dataTypes._i16: if (!(inputObject is short)) return false; fOut = (short)inputObject; return true;
                case dataTypes._i32: if (!(inputObject is int)) return false; fOut = (int)inputObject; return true;
                case dataTypes._float: if (!(inputObject is float)) return false; fOut = (float)inputObject; return true;
            }
            return false;
        }

        /// <summary>
        /// A value boxed as the drawing code casts it: bit and char as byte, UI16 as ushort, I16 as
        /// short, I32 as int, float as float.
        /// </summary>
        public static object valueToObject(dataTypes inputType, float fValue)
        {
            // The value is rounded before the cast: 2.6 gives 3, and Math.Round sends a halfway
            // value to the even neighbour, so 2.5 gives 2.
            double dValue = Math.Round(fValue);
            switch (inputType)
            {
                case dataTypes._bit:
                case dataTypes._char: return (byte)dValue;
                case dataTypes._ui16: return (ushort)dValue;
                case dataTypes._i16: return (short)dValue;
                case dataTypes._i32: return (int)dValue;
                default: return fValue;
            }
        }

        public static void seperateUI16IntoTwoBytes(UInt16 uiInput, ref byte byUpper, ref byte byLower)
        {
            // Upper byte first: 500 gives 1 and 244.
            byUpper = (byte)(uiInput >> 8);
            byLower = (byte)uiInput;
        }

        public static void seperateI16IntoTwoBytes(Int16 iInput, ref byte byUpper, ref byte byLower)
        {
            // The cast keeps the two's-complement bits: -2 becomes 65534 and so 255, 254.
            seperateUI16IntoTwoBytes((UInt16)iInput, ref byUpper, ref byLower);
        }

        public static void seperateI32IntoFourBytes(Int32 iInput, ref byte by1, ref byte by2, ref byte by3, ref byte by4)
        {
            // Four bytes, most significant first.
            seperateUI16IntoTwoBytes((UInt16)(iInput >> 16), ref by1, ref by2);
            seperateUI16IntoTwoBytes((UInt16)iInput, ref by3, ref by4);
        }

        public static void seperateFloatIntoFourBytes(float fInput, ref byte by1, ref byte by2, ref byte by3, ref byte by4)
        {
            // The float's IEEE bits are moved unchanged into an int: 1.0f gives 63, 128, 0, 0.
            seperateI32IntoFourBytes(BitConverter.ToInt32(BitConverter.GetBytes(fInput), 0), ref by1, ref by2, ref by3, ref by4);
        }

        #endregion
    }
}
