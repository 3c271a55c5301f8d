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
        public Timer timerRun = new Timer();

        /// <summary>
        /// The controller module's network address and port, from the ModuleAddress and ModulePort
        /// settings of vFactory.exe.config.
        /// </summary>
        public string sModuleAddress = ConfigurationManager.AppSettings["ModuleAddress"] ?? "169.254.1.2";
        public int iModulePort = int.Parse(ConfigurationManager.AppSettings["ModulePort"] ?? "5020");

        private Stream streamController;
        private ArrayList alToolButtons = new ArrayList();
        private ToolStripMenuItem miRun;
        private ToolStripMenuItem miDataLogs;
        private COM_Form comForm;

        public Form1()
        {
            Text = "vFactory";
            ClientSize = new Size(760, 640);
            StartPosition = FormStartPosition.CenterScreen;

            grid1 = new Grid(this);
            grid1.Dock = DockStyle.Fill;
            grid1.eventValueUpdateButton += new delegateValueUpdateButton(writeValue);
            grid1.eventValueUpdateRadio += new delegateValueUpdateRadio(writeValue);
            grid1.eventValueUpdateSlider += new delegateValueUpdateSlider(writeValue);
            grid1.eventValueUpdateUpDown += new delegateValueUpdateUpDown(writeValue);

            mainToolbar1 = new MainToolbar();
            mainToolbar1.Dock = DockStyle.Top;
            mainToolbar1.Height = 100;
            ButtonToolbar.ButtonType[] types = {
                ButtonToolbar.ButtonType.LineGraph, ButtonToolbar.ButtonType.BarGraph, ButtonToolbar.ButtonType.MeterGraph,
                ButtonToolbar.ButtonType.Light, ButtonToolbar.ButtonType.DisplayNumber, ButtonToolbar.ButtonType.Progress,
                ButtonToolbar.ButtonType.Button, ButtonToolbar.ButtonType.Radio, ButtonToolbar.ButtonType.UpDown, ButtonToolbar.ButtonType.Slider };
            foreach (ButtonToolbar.ButtonType type in types)
            {
                ButtonToolbar bn = new ButtonToolbar();
                bn.TheButtonType = type;
                bn.isCheckBoxType = true;
                bn.Font = new Font("Tahoma", 7f);
                bn.toolTip1.SetToolTip(bn, type.ToString());
                bn.myClick += new myClickDelegate(toolButton_myClick);
                alToolButtons.Add(bn);
                mainToolbar1.Controls.Add(bn);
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

            timerRun.Interval = 1000;
            timerRun.Tick += new EventHandler(timerRun_Tick);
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
            mainToolbar1.setIXOffset();
            int x = Math.Max(0, mainToolbar1.iXOffset) + 2;
            for (int i = 0; i < 3; i++)
                ((ButtonToolbar)alToolButtons[i]).Bounds = new Rectangle(x + 4 + i * 68, 10, 64, 64);
            x += 210;
            for (int i = 0; i < 3; i++)
                ((ButtonToolbar)alToolButtons[3 + i]).Bounds = new Rectangle(x + 4, 10 + i * 22, 90, 20);
            x += 100;
            for (int i = 0; i < 4; i++)
                ((ButtonToolbar)alToolButtons[6 + i]).Bounds = new Rectangle(x + 4 + (i % 2) * 80, 10 + (i / 2) * 34, 78, 32);
        }

        /// <summary>
        /// One tool type is checked at a time; a click on the checked one clears it.
        /// </summary>
        private void toolButton_myClick(ButtonToolbar sender)
        {
            bool bCheck = !sender.bChecked;
            foreach (ButtonToolbar bn in alToolButtons)
            {
                bn.bChecked = bn == sender && bCheck;
                bn.Refresh();
            }
            grid1.bToolChosen = bCheck;
            grid1.typeToPlace = sender.TheButtonType;
        }

        #endregion

        #region menu

        private void miConnect_Click(object sender, EventArgs e)
        {
            comForm = new COM_Form(this);
            comForm.eventForceCom += new delegateForceCom(connectController);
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
            if (log.bFormOK)
                alDataLogs.Add(log);
        }

        private void miDataLog_Click(object sender, EventArgs e)
        {
            new DataLog(this, (DataLogData)((ToolStripItem)sender).Tag).ShowDialog(this);
        }

        private void miRun_Click(object sender, EventArgs e)
        {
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
            Stream stream = null;
            try
            {
                if (sCom == sModuleAddress)
                {
                    TcpClient client = new TcpClient();
                    if (!client.ConnectAsync(sModuleAddress, iModulePort).Wait(3000))
                        throw new IOException("no answer");
                    stream = client.GetStream();
                }
                else
                {
                    SerialPort port = new SerialPort(sCom, 115200);
                    port.ReadTimeout = 3000;
                    port.Open();
                    stream = port.BaseStream;
                }
                stream.ReadTimeout = 3000;
                byte[] reply = exchange(stream, MessageCurrentType.readTagnames, new byte[0]);
                dictionaryConnections dictRead = new dictionaryConnections();
                for (int i = 0; i + 37 <= reply.Length; i += 37)
                {
                    byte[] record = new byte[37];
                    Array.Copy(reply, i, record, 0, 37);
                    string sName = "";
                    connection conn = connection.convertT_TypeToConnection(record, ref sName, true);
                    dictRead.dict[sName] = conn;
                }
                stopRunning();
                if (streamController != null)
                    streamController.Close();
                streamController = stream;
                grid1.myConns.dict.Clear();
                foreach (KeyValuePair<string, connection> kvp in dictRead.dict)
                    grid1.myConns.dict.Add(kvp.Key, kvp.Value);
                if (comForm != null)
                    comForm.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (stream != null)
                    stream.Close();
                MessageBox.Show("Could not connect to " + sCom + ": " + (ex.InnerException ?? ex).Message);
                return false;
            }
        }

        /// <summary>
        /// Sends one frame (type byte, two-byte length upper byte first, payload) and returns the
        /// payload of the controller's reply of the same type.
        /// </summary>
        private byte[] exchange(Stream stream, MessageCurrentType type, byte[] payload)
        {
            myMessages.myCurrentType = type;
            myMessages.TimeSinceFrameSent = DateTime.Now;
            byte[] frame = new byte[3 + payload.Length];
            frame[0] = (byte)type;
            seperateUI16IntoTwoBytes((ushort)payload.Length, ref frame[1], ref frame[2]);
            payload.CopyTo(frame, 3);
            stream.Write(frame, 0, frame.Length);
            byte[] head = readBytes(stream, 3);
            if (head[0] != (byte)myMessages.myCurrentType)
                throw new IOException("unexpected reply");
            return readBytes(stream, head[1] * 256 + head[2]);
        }

        private static byte[] readBytes(Stream stream, int iCount)
        {
            byte[] buffer = new byte[iCount];
            int iRead = 0;
            while (iRead < iCount)
            {
                int n = stream.Read(buffer, iRead, iCount - iRead);
                if (n <= 0)
                    throw new IOException("the controller closed the link");
                iRead += n;
            }
            return buffer;
        }

        /// <summary>
        /// The tag elements of a placed tool; immediates such as limits are not read.
        /// </summary>
        public static ArrayList getToolElements(Tool inputTool)
        {
            ArrayList al = new ArrayList();
            switch (inputTool.type)
            {
                case ButtonToolbar.ButtonType.Light: al.Add(((DataLight)inputTool.data).eKeyLight); break;
                case ButtonToolbar.ButtonType.DisplayNumber: al.Add(((DataDisplayNumber)inputTool.data).eKeyNumber); break;
                case ButtonToolbar.ButtonType.MeterGraph: al.Add(((DataMeter)inputTool.data).eKeyMeter); break;
                case ButtonToolbar.ButtonType.Progress: al.Add(((DataProgress)inputTool.data).eKeyProgress); break;
                case ButtonToolbar.ButtonType.Button: al.Add(((DataButton)inputTool.data).eButton); break;
                case ButtonToolbar.ButtonType.Radio: al.Add(((DataRadio)inputTool.data).eRadio); break;
                case ButtonToolbar.ButtonType.UpDown: al.Add(((DataUpDown)inputTool.data).eKey); break;
                case ButtonToolbar.ButtonType.Slider: al.Add(((DataSlider)inputTool.data).eValue); break;
                case ButtonToolbar.ButtonType.LineGraph:
                    DataLineGraph dlg = (DataLineGraph)inputTool.data;
                    al.AddRange(new Element[] { dlg.eKey1, dlg.eKey2, dlg.eKey3, dlg.eKey4, dlg.eKey5, dlg.eKey6 });
                    break;
                case ButtonToolbar.ButtonType.BarGraph:
                    DataBarGraph dbg = (DataBarGraph)inputTool.data;
                    al.AddRange(new Element[] { dbg.eKey1, dbg.eKey2, dbg.eKey3, dbg.eKey4, dbg.eKey5, dbg.eKey6 });
                    break;
            }
            return al;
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
            alPayload.Add((byte)0);
            foreach (Element e in alElements)
            {
                if (!grid1.myConns.dict.ContainsKey(e.sAddress))
                    continue;
                Element.addElementToListIfNotADuplicate(ref alRead, e);
            }
            if (alRead.Count == 0)
                return;
            foreach (Element e in alRead)
                Solve.addTypeIndexMaskSingle(ref alPayload, Element.transferDataOnly(e), grid1.myConns, true, 0, true, true);
            byte[] reply = exchange(streamController, MessageCurrentType.status, (byte[])alPayload.ToArray(typeof(byte)));
            for (int i = 0; i < alRead.Count; i++)
            {
                Element eRead = (Element)alRead[i];
                object val = bytesToValue(grid1.myConns.GetConn(eRead.sAddress).dataType, reply, i * 4);
                foreach (Element e in alElements)
                {
                    if (e.sAddress == eRead.sAddress && e.sIndex == eRead.sIndex)
                        e.val = val;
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
                if (streamController == null)
                    throw new IOException("not connected");
                ArrayList alPayload = new ArrayList();
                alPayload.Add((byte)1);
                Solve.addTypeIndexMaskSingle(ref alPayload, Element.transferDataOnly(inputElement), grid1.myConns, true, 0, true, true);
                byte[] value = new byte[4];
                switch (grid1.myConns.GetConn(inputElement.sAddress).dataType)
                {
                    case dataTypes._bit:
                    case dataTypes._char: value[3] = (byte)inputElement.val; break;
                    case dataTypes._ui16: seperateUI16IntoTwoBytes((ushort)inputElement.val, ref value[2], ref value[3]); break;
                    case dataTypes._i16: seperateI16IntoTwoBytes((short)inputElement.val, ref value[2], ref value[3]); break;
                    case dataTypes._i32: seperateI32IntoFourBytes((int)inputElement.val, ref value[0], ref value[1], ref value[2], ref value[3]); break;
                    case dataTypes._float: seperateFloatIntoFourBytes((float)inputElement.val, ref value[0], ref value[1], ref value[2], ref value[3]); break;
                }
                alPayload.AddRange(value);
                exchange(streamController, MessageCurrentType.status, (byte[])alPayload.ToArray(typeof(byte)));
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
            for (int i = 0; i < inputRecipe.alTags.Count; i++)
            {
                Element e = new Element();
                e.sAddress = (string)inputRecipe.alTags[i];
                e.dtAddress = grid1.myConns.GetConn(e.sAddress).dataType;
                e.val = valueToObject(e.dtAddress, float.Parse((string)inputJob.alValues[i]));
                writeValue(e);
            }
            inputRecipe.sJob = inputJob.sName;
            grid1.Refresh();
        }

        private static object bytesToValue(dataTypes inputType, byte[] data, int i)
        {
            switch (inputType)
            {
                case dataTypes._bit:
                case dataTypes._char: return data[i + 3];
                case dataTypes._ui16: return (ushort)(data[i + 2] << 8 | data[i + 3]);
                case dataTypes._i16: return (short)(data[i + 2] << 8 | data[i + 3]);
                case dataTypes._i32: return data[i] << 24 | data[i + 1] << 16 | data[i + 2] << 8 | data[i + 3];
                default: return BitConverter.ToSingle(new byte[] { data[i + 3], data[i + 2], data[i + 1], data[i] }, 0);
            }
        }

        #endregion

        #region run mode and data logs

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
            runTick(timerRun.Interval);
        }

        /// <summary>
        /// One pass of the running page: read the values, write the logs that are due, repaint.
        /// </summary>
        public void runTick(int iElapsedMs)
        {
            try
            {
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
        public void writeLogs(int iElapsedMs, DateTime now)
        {
            foreach (DataLogData log in alDataLogs)
            {
                log.iTimeIncSinceRun += iElapsedMs;
                double dPeriodMs = log.iSampleFrequency * Units.getUnitToMs(log.sampleFrequencyType) / Units.getUnitToMs(Units.TimeUnits.ms);
                if (iElapsedMs == 0 || log.iTimeIncSinceRun < dPeriodMs)
                    continue;
                log.iTimeIncSinceRun = 0;
                writeLogRow(log, now);
            }
        }

        /// <summary>
        /// The log's file for the time given: its own name, or with bUseMultipleFiles one a period
        /// of iNewFileFrequency days, weeks or months, named with the date the period starts.
        /// </summary>
        public static string getLogFilePath(DataLogData log, DateTime now)
        {
            string sPath = log.filePath.FullName;
            if (!log.bUseMultipleFiles)
                return sPath;
            int n = Math.Max(1, log.iNewFileFrequency);
            DateTime start;
            if (log.fileFrequencyType == Units.TimeUnits.month)
            {
                int iMonths = now.Year * 12 + now.Month - 1;
                iMonths -= iMonths % n;
                start = new DateTime(iMonths / 12, iMonths % 12 + 1, 1);
            }
            else
            {
                int iDays = log.fileFrequencyType == Units.TimeUnits.week ? 7 * n : n;
                start = now.Date.AddDays(-((now.Date - DateTime.MinValue).Days % iDays));
            }
            return Path.Combine(Path.GetDirectoryName(sPath),
                Path.GetFileNameWithoutExtension(sPath) + "_" + start.ToString("yyyy-MM-dd") + Path.GetExtension(sPath));
        }

        /// <summary>
        /// Appends the values of the log's tags as comma-separated text, led by the time when
        /// bLogTime, under a row of the tag names at the top of a new file when bIncludeColumnNames.
        /// </summary>
        public static void writeLogRow(DataLogData log, DateTime now)
        {
            log.sFilePathWithDateInfo = getLogFilePath(log, now);
            bool bNewFile = !File.Exists(log.sFilePathWithDateInfo);
            ArrayList alNames = new ArrayList();
            ArrayList alValues = new ArrayList();
            if (log.bLogTime)
            {
                alNames.Add("Time");
                alValues.Add(now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            foreach (Element e in log.alElements)
            {
                alNames.Add(e.sAddress);
                alValues.Add(e.val.GetType() == typeof(object) ? "" : Convert.ToString(e.val, CultureInfo.InvariantCulture));
            }
            using (StreamWriter writer = new StreamWriter(log.sFilePathWithDateInfo, true))
            {
                if (bNewFile && log.bIncludeColumnNames)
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
            return (DrawingMain.colors)(iColor + 1);
        }

        public static int getColorNumber(ArrayList alColors)
        {
            for (int i = 0; i < alColors.Count; i++)
            {
                if (((ButtonToolbar)alColors[i]).bChecked)
                    return i;
            }
            return 0;
        }

        public static GraphicsPath getRoundedRectangle(int iX, int iY, int iRadius, int iWidth, int iHeight)
        {
            int r2 = iRadius * 2;
            GraphicsPath p = new GraphicsPath();
            p.StartFigure();
            if (r2 <= 0 || r2 > iWidth || r2 > iHeight)
            {
                p.AddRectangle(new Rectangle(iX, iY, iWidth, iHeight));
                return p;
            }
            p.AddArc(iX, iY, r2, r2, 180, 90);
            p.AddArc(iX + iWidth - r2, iY, r2, r2, 270, 90);
            p.AddArc(iX + iWidth - r2, iY + iHeight - r2, r2, r2, 0, 90);
            p.AddArc(iX, iY + iHeight - r2, r2, r2, 90, 90);
            p.CloseFigure();
            return p;
        }

        /// <summary>
        /// The number written in an immediate element's address ("0x" for hex); 0 when it holds
        /// none.
        /// </summary>
        public static float immediateToFloat(Element inputElement)
        {
            string s = inputElement.sAddress;
            long lHex;
            if (s.StartsWith("0x") && long.TryParse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out lHex))
                return lHex;
            float f;
            return float.TryParse(s, out f) ? f : 0;
        }

        /// <summary>
        /// The element's value as a float; false, with -1, when the value does not hold the type.
        /// </summary>
        public static bool objectToFloat(dataTypes inputType, object inputObject, out float fOut)
        {
            fOut = -1;
            switch (inputType)
            {
                case dataTypes._bit:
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
            double d = Math.Round(fValue);
            switch (inputType)
            {
                case dataTypes._bit:
                case dataTypes._char: return (byte)d;
                case dataTypes._ui16: return (ushort)d;
                case dataTypes._i16: return (short)d;
                case dataTypes._i32: return (int)d;
                default: return fValue;
            }
        }

        public static void seperateUI16IntoTwoBytes(UInt16 uiInput, ref byte byUpper, ref byte byLower)
        {
            byUpper = (byte)(uiInput >> 8);
            byLower = (byte)uiInput;
        }

        public static void seperateI16IntoTwoBytes(Int16 iInput, ref byte byUpper, ref byte byLower)
        {
            seperateUI16IntoTwoBytes((UInt16)iInput, ref byUpper, ref byLower);
        }

        public static void seperateI32IntoFourBytes(Int32 iInput, ref byte by1, ref byte by2, ref byte by3, ref byte by4)
        {
            seperateUI16IntoTwoBytes((UInt16)(iInput >> 16), ref by1, ref by2);
            seperateUI16IntoTwoBytes((UInt16)iInput, ref by3, ref by4);
        }

        public static void seperateFloatIntoFourBytes(float fInput, ref byte by1, ref byte by2, ref byte by3, ref byte by4)
        {
            seperateI32IntoFourBytes(BitConverter.ToInt32(BitConverter.GetBytes(fInput), 0), ref by1, ref by2, ref by3, ref by4);
        }

        #endregion
    }
}
