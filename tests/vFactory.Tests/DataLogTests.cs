/*
 * Tests data logging and its dialogs. The first test runs the main form against a controller with
 * known tag values and reads back the CSV files it writes. The second calls the static row and
 * path helpers directly with fixed dates. The last two open the log dialog and press OK to check
 * what is kept. Each log writes into a new temp folder of its own, so file contents reflect only
 * that test.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Renrorio;
using Xunit;

namespace vFactory.Tests
{
    public class DataLogTests
    {
        /// <summary>
        /// A GUID in the folder name gives each call an empty folder, so line counts in the
        /// assertions start from nothing.
        /// </summary>
        static string folder()
        {
            string s = Path.Combine(Path.GetTempPath(), "vFactoryLogs" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(s);
            return s;
        }

        /// <summary>
        /// Builds a log sampled every iSeconds seconds. bNamesAndTime turns on both the header row
        /// and the time column. Temp is typed float and every other tag i16.
        /// </summary>
        static DataLogData log(string sFile, int iSeconds, bool bNamesAndTime, params string[] tags)
        {
            DataLogData data = new DataLogData();
            data.filePath = new FileInfo(sFile);
            data.iSampleFrequency = iSeconds;
            data.sampleFrequencyType = Units.TimeUnits.sec;
            data.bIncludeColumnNames = bNamesAndTime;
            data.bLogTime = bNamesAndTime;
            foreach (string sTag in tags)
                data.alElements.Add(new Element { sAddress = sTag, dtAddress = sTag == "Temp" ? dataTypes._float : dataTypes._i16 });
            return data;
        }

        [Fact]
        public void RunningWritesARowToEachLogEverySamplePeriodWithTheControllersValues()
        {
            using (Page page = new Page())
            {
                string sFolder = folder();
                // a.csv samples every second with a header and a time column; b.csv samples every
                // 2 seconds with neither.
                page.form1.alDataLogs.Add(log(Path.Combine(sFolder, "a.csv"), 1, true, "Level", "Temp"));
                page.form1.alDataLogs.Add(log(Path.Combine(sFolder, "b.csv"), 2, false, "Level"));
                page.controller.set("Level", "5");
                page.controller.set("Temp", "1.5");
                Assert.True(page.form1.startRunning());
                // Six ticks of 1000 ms each. Level changes right after the third tick, so rows
                // written from the fourth tick on read 9.
                for (int i = 1; i <= 6; i++)
                {
                    page.form1.runTick(1000);
                    if (i == 3)
                        page.controller.set("Level", "9");
                }
                string[] a = File.ReadAllLines(Path.Combine(sFolder, "a.csv"));
                // a.csv holds the header plus six rows: row 3, from tick 3, still shows 5 and row
                // 4 shows 9. b.csv samples at ticks 2, 4 and 6, giving 5, 9, 9.
                Assert.Equal(7, a.Length);
                Assert.Equal("Time,Level,Temp", a[0]);
                // The time column is written as yyyy-MM-dd HH:mm:ss, followed by the values in tag
                // order.
                Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d,5,1\.5$", a[1]);
                Assert.EndsWith(",5,1.5", a[3]);
                Assert.EndsWith(",9,1.5", a[4]);
                Assert.Equal(new[] { "5", "9", "9" }, File.ReadAllLines(Path.Combine(sFolder, "b.csv")));
            }
        }

        [Fact]
        public void AMultipleFileLogStartsANamedFileEachPeriodWithItsColumnNames()
        {
            string sFolder = folder();
            DataLogData data = log(Path.Combine(sFolder, "m.csv"), 1, true, "Level");
            data.bLogTime = false;
            data.bUseMultipleFiles = true;
            data.fileFrequencyType = Units.TimeUnits.day;
            ((Element)data.alElements[0]).val = (short)3;
            // With daily files, each date gets its own file with _yyyy-MM-dd appended. The two 1
            // March rows share one file under one header. The row one second past midnight starts
            // the 2 March file, which gets its own header.
            Form1.writeLogRow(data, new DateTime(2026, 3, 1, 10, 0, 0));
            Form1.writeLogRow(data, new DateTime(2026, 3, 1, 11, 0, 0));
            Form1.writeLogRow(data, new DateTime(2026, 3, 2, 0, 0, 1));
            Assert.Equal(new[] { "Level", "3", "3" }, File.ReadAllLines(Path.Combine(sFolder, "m_2026-03-01.csv")));
            Assert.Equal(new[] { "Level", "3" }, File.ReadAllLines(Path.Combine(sFolder, "m_2026-03-02.csv")));
            // sFilePathWithDateInfo follows the file written last.
            Assert.Equal(Path.Combine(sFolder, "m_2026-03-02.csv"), data.sFilePathWithDateInfo);

            data.fileFrequencyType = Units.TimeUnits.month;
            data.iNewFileFrequency = 3;
            // The path carries the first day of the period: with 3-month files, 30 June maps to 1
            // April.
            Assert.EndsWith("m_2026-04-01.csv", Form1.getLogFilePath(data, new DateTime(2026, 6, 30)));
            data.fileFrequencyType = Units.TimeUnits.week;
            data.iNewFileFrequency = 1;
            // Substring(2) drops the "m_" prefix. The test does not fix which weekday starts a
            // week; it only requires the dated start to fall 0 to 6 days before 4 March.
            string sWeek = Path.GetFileNameWithoutExtension(Form1.getLogFilePath(data, new DateTime(2026, 3, 4)));
            int iDaysIntoWeek = (new DateTime(2026, 3, 4) - DateTime.Parse(sWeek.Substring(2))).Days;
            Assert.InRange(iDaysIntoWeek, 0, 6);

            data.bUseMultipleFiles = false;
            // With multiple files off, the configured path comes back unchanged whatever the date.
            Assert.Equal(Path.Combine(sFolder, "m.csv"), Form1.getLogFilePath(data, new DateTime(2026, 3, 1)));
        }

        [Fact]
        public void OKOnAKeptLogPassesOverATagTheControllerNoLongerHas()
        {
            Form1 form1 = new Form1();
            // Only Level exists among the connections; the log also names Gone.
            form1.grid1.myConns.dict.Add("Level", new connection { dataType = dataTypes._i16, dataSource = dataSources.register });
            DataLogData data = log(Path.Combine(folder(), "g.csv"), 1, false, "Gone", "Level");
            data.sName = "Plant";
            Ui.withDialogs(() => Ui.call(form1, "miDataLog_Click", new ToolStripMenuItem { Tag = data }, EventArgs.Empty), f => Ui.ok(f));
            // OK succeeds, and Gone is dropped rather than reported, leaving Level as the only
            // element.
            Assert.True(data.bFormOK);
            Assert.Equal("Level", ((Element)Assert.Single(data.alElements)).sAddress);
        }

        [Fact]
        public void ANewLogIsKeptOnlyOnceItHasANameAndAFile()
        {
            Form1 form1 = new Form1();
            form1.grid1.myConns.dict.Add("Level", new connection { dataType = dataTypes._i16, dataSource = dataSources.register });
            string sMessage = null;
            Ui.withDialogs(() => Ui.call(form1, "miNewDataLog_Click", null, EventArgs.Empty),
                f =>
                {
                    // The first OK on the empty form must fail and keep the dialog open. The
                    // message-box callback records the error text.
                    Ui.ok(f);
                    Assert.True(f.Visible);
                    Ui.field<TextBox>(f, "tbName").Text = "Levels";
                    // localFilePath is set by reflection, so no file dialog is needed.
                    f.GetType().GetField("localFilePath", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .SetValue(f, new FileInfo(Path.Combine(folder(), "l.csv")));
                    // Under Mono a click on the new row commits blank rows; a double-click then
                    // opens the first row's list, and Level is chosen there.
                    DataGridView grid = Ui.field<DataGridView>(f, "dataGridView1");
                    Ui.clickCell(grid, 0, 0, 1);
                    Ui.clickCell(grid, 0, 0, 2);
                    ((ComboBox)grid.EditingControl).SelectedItem = "Level";
                    Ui.ok(f);
                },
                box => { sMessage = Ui.message(box); box.Close(); });
            // Both errors arrive in one message, name first.
            Assert.Equal("Please fill in 'Name' field\nPlease select a 'Save Path'", sMessage);
            DataLogData data = (DataLogData)Assert.Single(form1.alDataLogs);
            Assert.Equal("Levels", data.sName);
            Assert.Equal("Level", ((Element)Assert.Single(data.alElements)).sAddress);
            // A new log samples in seconds unless the user changes it.
            Assert.Equal(Units.TimeUnits.sec, data.sampleFrequencyType);
        }
    }
}
