/*
 * Dialog for editing the settings of one data log held in a DataLogData object. The constructor
 * copies the object's name, save file, file rotation, sample rate, flags and tag list into the
 * controls. OK checks the input and writes everything back. The tags offered come from the parent
 * form's connection dictionary. They are edited in a grid bound to a one-column DataTable whose
 * rows can be deleted or moved. bFormOK is cleared on opening and set only when OK succeeds, so it
 * records whether the edit was accepted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Renrorio;
using System.IO;

namespace vFactory
{
    public class DataLog : Form
    {
        /// <summary>
        /// Index of the grid row last entered, -1 until one is; the up and down buttons act on this
        /// row.
        /// </summary>
        private int iRow = -1;
        private DataLogData parentData;
        /// <summary>
        /// Holds the chosen file until OK, so cancelling leaves parentData.filePath unchanged.
        /// </summary>
        private FileInfo localFilePath;
        private Form1 parentF1;
        private IContainer components;
        private TextBox tbSavePath;
        private Button bnPath;
        private Label label1;
        private ComboBox saveFrequencyUnit;
        private NumericUpDown udNewFileFrequency;
        private RadioButton rbMultipleFiles;
        private RadioButton rbSameFile;
        private ComboBox sampleFrequencyUnit;
        private NumericUpDown udSampleFrequency;
        private DataSet dataSet1;
        private DataTable dataTable1;
        private DataColumn dataTags;
        private DataGridView dataGridView1;
        private CheckBox cbIncludeColumnNames;
        private Label label2;
        private CheckBox cbLogTime;
        private Label label3;
        private TextBox tbName;
        private OKCancelHelp okCancelHelp1;
        private SaveFileDialog saveFileDialog1;
        private DataGridViewComboBoxColumn tagsDataGridViewComboBoxColumn;
        private DataGridViewButtonColumn Delete;
        private Button bnUp;
        private Button bnDown;

        public DataLog(Form1 inputF1, DataLogData inputData)
        {
            this.parentF1 = inputF1;
            this.parentData = inputData;

            InitializeComponent();

            this.okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);
            this.okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
            this.okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);

            tbName.Text = inputData.sName;
            // filePath can be null, and then the path box stays empty and OK refuses until a file
            // is chosen.
            if (inputData.filePath != null)
            {
                tbSavePath.Text = inputData.filePath.FullName;
            }
            localFilePath = inputData.filePath;

            // Setting Checked raises CheckedChanged, whose handler (wired in InitializeComponent,
            // which ran above) enables or disables the rotation controls to match.
            if (!inputData.bUseMultipleFiles)
            {
                rbSameFile.Checked = true;
            }
            else
            {
                rbMultipleFiles.Checked = true;
            }
            if (inputData.bIncludeColumnNames)
                cbIncludeColumnNames.Checked = true;
            if (inputData.bLogTime)
                cbLogTime.Checked = true;

            // Indexes follow the item order Days, Weeks, Months; day and any other unit fall
            // through to index 0.
            if (parentData.fileFrequencyType == Units.TimeUnits.week)
            {
                saveFrequencyUnit.SelectedIndex = 1;
            }
            else if (parentData.fileFrequencyType == Units.TimeUnits.month)
            {
                saveFrequencyUnit.SelectedIndex = 2;
            }
            else
            {
                saveFrequencyUnit.SelectedIndex = 0;
            }

            // Indexes follow Seconds, Minutes, Hours, Days; sec and any unlisted unit select
            // Seconds.
            if (parentData.sampleFrequencyType == Units.TimeUnits.min)
            {
                sampleFrequencyUnit.SelectedIndex = 1;
            }
            else if (parentData.sampleFrequencyType == Units.TimeUnits.hr)
            {
                sampleFrequencyUnit.SelectedIndex = 2;
            }
            else if (parentData.sampleFrequencyType == Units.TimeUnits.day)
            {
                sampleFrequencyUnit.SelectedIndex = 3;
            }
            else
            {
                sampleFrequencyUnit.SelectedIndex = 0;
            }

            // sort and populate addresses
            ArrayList alKeys = new ArrayList();
            foreach (KeyValuePair<string, connection> keyValuePair in parentF1.grid1.myConns.dict)
            {
                connection thisConn = keyValuePair.Value;
                // Only non-array connections are offered as tags.
                if (!thisConn.bIsArray)
                {
                    alKeys.Add(keyValuePair.Key);
                }
            }

            // Sorted with the default string comparison, so the combo lists tags in that order.
            alKeys.Sort();
            for (int i = 0; i < alKeys.Count; i++)
            {
                tagsDataGridViewComboBoxColumn.Items.Add(alKeys[i]);
            }


            // Keeping the grid unsorted makes grid row indexes equal dataTable1 row indexes, which
            // the delete, move and RowEnter handlers rely on.
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            for (int i = 0; i < parentData.alElements.Count; i++)
            {
                Element thisElement = (Element)parentData.alElements[i];
                this.dataTable1.Rows.Add(new object[] { thisElement.sAddress });
            }

            // Setting Value throws ArgumentOutOfRangeException if the stored number lies outside 1
            // to 100 (Minimum is 1, Maximum is left at its default).
            udNewFileFrequency.Value = parentData.iNewFileFrequency;
            udSampleFrequency.Value = parentData.iSampleFrequency;

            // Cleared here so that cancelling or closing the window leaves it false.
            parentData.bFormOK = false;
        }

        void okCancelHelp1_clickHelp()
        {
        }

        void okCancelHelp1_clickCancel()
        {
            Close();
        }

        void okCancelHelp1_clickOK()
        {
            // A tag still being chosen in the grid counts too.
            dataGridView1.EndEdit();
            // Any non-empty text passes, including spaces only.
            bool bNameOK = String.Compare(tbName.Text, "") != 0;
            // Unless both hold, parentData is left untouched and the dialog stays open.
            if (bNameOK && localFilePath != null)
            {
                // send change data back to host
                parentData.sName = tbName.Text;
                parentData.filePath = localFilePath;
                if (rbSameFile.Checked)
                {
                    parentData.bUseMultipleFiles = false;
                }
                else if (rbMultipleFiles.Checked)
                {
                    parentData.bUseMultipleFiles = true;
                }
                parentData.iNewFileFrequency = (int)udNewFileFrequency.Value;

                // Matching is on the combo text, and the combo accepts typing; text that matches
                // no item leaves fileFrequencyType as it was.
                if (String.Compare(saveFrequencyUnit.Text, "Days") == 0)
                {
                    parentData.fileFrequencyType = Units.TimeUnits.day;
                }
                else if (String.Compare(saveFrequencyUnit.Text, "Weeks") == 0)
                {
                    parentData.fileFrequencyType = Units.TimeUnits.week;
                }
                else if (String.Compare(saveFrequencyUnit.Text, "Months") == 0)
                {
                    parentData.fileFrequencyType = Units.TimeUnits.month;
                }

                parentData.iSampleFrequency = (int)udSampleFrequency.Value;

                // Same rule: unmatched text keeps the previous sampleFrequencyType.
                if (String.Compare(sampleFrequencyUnit.Text, "Seconds") == 0)
                {
                    parentData.sampleFrequencyType = Units.TimeUnits.sec;
                }
                else if (String.Compare(sampleFrequencyUnit.Text, "Minutes") == 0)
                {
                    parentData.sampleFrequencyType = Units.TimeUnits.min;
                }
                else if (String.Compare(sampleFrequencyUnit.Text, "Hours") == 0)
                {
                    parentData.sampleFrequencyType = Units.TimeUnits.hr;
                }
                else if (String.Compare(sampleFrequencyUnit.Text, "Days") == 0)
                {
                    parentData.sampleFrequencyType = Units.TimeUnits.day;
                }

                parentData.bIncludeColumnNames = cbIncludeColumnNames.Checked;
                parentData.bLogTime = cbLogTime.Checked;

                // The element list is rebuilt from scratch, so its order follows the grid's row
                // order.
                parentData.alElements.Clear();
                for (int i = 0; i < dataTable1.Rows.Count; i++)
                {
                    object[] rowInfo = dataTable1.Rows[i].ItemArray;
                    // Column 0 is Tags; a new row whose cell was never set holds DBNull, and
                    // Convert.ToString turns that into "", so the row is skipped below.
                    object oAddress = rowInfo[0];
                    // A row left blank in the grid names no tag, and a tag the controller no
                    // longer has cannot be logged.
                    if (Convert.ToString(oAddress) == "" || !parentF1.grid1.myConns.dict.ContainsKey((string)oAddress))
                        continue;
                    connection thisConn = parentF1.grid1.myConns.dict[(string)oAddress];

                    Element thisElement = new Element();
                    thisElement.sAddress = (string)oAddress;
                    // The data type is read from the live connection when OK is pressed, not when
                    // the row was added.
                    thisElement.dtAddress = thisConn.dataType;
                    parentData.alElements.Add(thisElement);
                }

                parentData.bFormOK = true;
                Close();
            }
            else
            {
                // Both messages can appear together; an empty name and no file give two lines.
                string strError = "";
                if (!bNameOK)
                {
                    strError += "Please fill in 'Name' field\n";
                }

                if (localFilePath == null)
                {
                    strError += "Please select a 'Save Path'";
                }
                
                MessageBox.Show(strError);
            }
        }

        private void DataLog_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The rotation count and unit only matter for multiple files, so they are disabled while
        /// the same-file option is checked.
        /// </summary>
        private void rbChanged()
        {
            if (rbSameFile.Checked)
            {
                udNewFileFrequency.Enabled = false;
                saveFrequencyUnit.Enabled = false;
            }
            else
            {
                udNewFileFrequency.Enabled = true;
                saveFrequencyUnit.Enabled = true;
            }
        }

        private void rbSameFile_CheckedChanged(object sender, EventArgs e)
        {
            rbChanged();
        }

        private void rbMultipleFiles_CheckedChanged(object sender, EventArgs e)
        {
            rbChanged();
        }

        private void bnPath_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog keeps the previous path; FileInfo does not require the file to
            // exist yet.
            DialogResult diaResult = saveFileDialog1.ShowDialog();
            if (diaResult == DialogResult.OK)
            {
                localFilePath = new FileInfo(saveFileDialog1.FileName);
                tbSavePath.Text = saveFileDialog1.FileName;
            }
        }

        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // This range excludes the header row (-1) and the new-row placeholder, whose index
            // equals Rows.Count.
            if (e.RowIndex >= 0 && e.RowIndex < this.dataTable1.Rows.Count)
            {
                // Column 1 is the Delete button column; removing the table row also removes the
                // bound grid row.
                if (e.ColumnIndex == 1)
                {
                    this.dataTable1.Rows.RemoveAt(e.RowIndex);
                }
            }
        }

        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Recorded even when out of range, such as the placeholder row, because the move
            // buttons check the index themselves.
            iRow = e.RowIndex;
            if (e.RowIndex >= 0 && e.RowIndex < this.dataTable1.Rows.Count)
            {
                // For example, with three rows, entering row 2 enables Up and disables Down.
                if (e.RowIndex > 0)
                {
                    bnUp.Enabled = true;
                }
                else
                {
                    bnUp.Enabled = false;
                }

                if (e.RowIndex < this.dataTable1.Rows.Count - 1)
                {
                    bnDown.Enabled = true;
                }
                else
                {
                    bnDown.Enabled = false;
                }
            }
        }

        private void bnUp_Click(object sender, EventArgs e)
        {
            // Row 0 cannot move up; for example, row 2 is removed and its copy inserted at index
            // 1.
            int row = iRow;
            if (row <= 0 || row >= this.dataTable1.Rows.Count)
                return;
            // The values are copied into a fresh row before the original is removed.
            DataRow rowCopy = this.dataTable1.NewRow();
            rowCopy.ItemArray = this.dataTable1.Rows[row].ItemArray;

            // Read before the removal, which changes the grid's current cell.
            int iCurrentRow = dataGridView1.CurrentCell.RowIndex;

            this.dataTable1.Rows.RemoveAt(row);
            this.dataTable1.Rows.InsertAt(rowCopy, row - 1);

            // Moving the current cell with the row raises RowEnter, which updates iRow and the
            // button states.
            dataGridView1.CurrentCell = dataGridView1.Rows[iCurrentRow - 1].Cells[0];
        }

        private void bnDown_Click(object sender, EventArgs e)
        {
            int row = iRow;
            // The upper bound Count - 1 stops the last row moving down.
            if (row < 0 || row >= this.dataTable1.Rows.Count - 1)
                return;

            DataRow rowCopy = this.dataTable1.NewRow();
            rowCopy.ItemArray = this.dataTable1.Rows[row].ItemArray;

            int iCurrentRow = dataGridView1.CurrentCell.RowIndex;

            this.dataTable1.Rows.RemoveAt(row);
            this.dataTable1.Rows.InsertAt(rowCopy, row + 1);

            dataGridView1.CurrentCell = dataGridView1.Rows[iCurrentRow + 1].Cells[0];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is bound to dataSet1's Table1 with AutoGenerateColumns off, so it has exactly
        /// two columns: the tag combo bound to Tags at index 0 and the unbound Delete button at
        /// index 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbSavePath = new System.Windows.Forms.TextBox();
            this.bnPath = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.rbSameFile = new System.Windows.Forms.RadioButton();
            this.rbMultipleFiles = new System.Windows.Forms.RadioButton();
            this.udNewFileFrequency = new System.Windows.Forms.NumericUpDown();
            this.saveFrequencyUnit = new System.Windows.Forms.ComboBox();
            this.sampleFrequencyUnit = new System.Windows.Forms.ComboBox();
            this.udSampleFrequency = new System.Windows.Forms.NumericUpDown();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataTags = new System.Data.DataColumn();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tagsDataGridViewComboBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Delete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.cbIncludeColumnNames = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbLogTime = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.bnUp = new System.Windows.Forms.Button();
            this.bnDown = new System.Windows.Forms.Button();
            this.okCancelHelp1 = new Renrorio.OKCancelHelp();
            ((System.ComponentModel.ISupportInitialize)(this.udNewFileFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udSampleFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tbSavePath
            // 
            this.tbSavePath.Enabled = false;
            this.tbSavePath.Location = new System.Drawing.Point(12, 69);
            this.tbSavePath.Name = "tbSavePath";
            this.tbSavePath.Size = new System.Drawing.Size(447, 20);
            this.tbSavePath.TabIndex = 0;
            // 
            // bnPath
            // 
            this.bnPath.Location = new System.Drawing.Point(463, 68);
            this.bnPath.Name = "bnPath";
            this.bnPath.Size = new System.Drawing.Size(75, 23);
            this.bnPath.TabIndex = 1;
            this.bnPath.Text = "select path";
            this.bnPath.UseVisualStyleBackColor = true;
            this.bnPath.Click += new System.EventHandler(this.bnPath_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Save Path";
            // 
            // rbSameFile
            // 
            this.rbSameFile.AutoSize = true;
            this.rbSameFile.Location = new System.Drawing.Point(15, 109);
            this.rbSameFile.Name = "rbSameFile";
            this.rbSameFile.Size = new System.Drawing.Size(129, 17);
            this.rbSameFile.TabIndex = 0;
            this.rbSameFile.TabStop = true;
            this.rbSameFile.Text = "Always Use Same File";
            this.rbSameFile.UseVisualStyleBackColor = true;
            this.rbSameFile.CheckedChanged += new System.EventHandler(this.rbSameFile_CheckedChanged);
            // 
            // rbMultipleFiles
            // 
            this.rbMultipleFiles.AutoSize = true;
            this.rbMultipleFiles.Location = new System.Drawing.Point(15, 136);
            this.rbMultipleFiles.Name = "rbMultipleFiles";
            this.rbMultipleFiles.Size = new System.Drawing.Size(99, 17);
            this.rbMultipleFiles.TabIndex = 1;
            this.rbMultipleFiles.TabStop = true;
            this.rbMultipleFiles.Text = "New File Every:";
            this.rbMultipleFiles.UseVisualStyleBackColor = true;
            this.rbMultipleFiles.CheckedChanged += new System.EventHandler(this.rbMultipleFiles_CheckedChanged);
            // 
            // udNewFileFrequency
            // 
            this.udNewFileFrequency.Location = new System.Drawing.Point(120, 136);
            this.udNewFileFrequency.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udNewFileFrequency.Name = "udNewFileFrequency";
            this.udNewFileFrequency.Size = new System.Drawing.Size(38, 20);
            this.udNewFileFrequency.TabIndex = 2;
            this.udNewFileFrequency.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // saveFrequencyUnit
            // 
            this.saveFrequencyUnit.FormattingEnabled = true;
            this.saveFrequencyUnit.Items.AddRange(new object[] {
            "Days",
            "Weeks",
            "Months"});
            this.saveFrequencyUnit.Location = new System.Drawing.Point(164, 135);
            this.saveFrequencyUnit.Name = "saveFrequencyUnit";
            this.saveFrequencyUnit.Size = new System.Drawing.Size(66, 21);
            this.saveFrequencyUnit.TabIndex = 3;
            // 
            // sampleFrequencyUnit
            // 
            this.sampleFrequencyUnit.FormattingEnabled = true;
            this.sampleFrequencyUnit.Items.AddRange(new object[] {
            "Seconds",
            "Minutes",
            "Hours",
            "Days"});
            this.sampleFrequencyUnit.Location = new System.Drawing.Point(164, 199);
            this.sampleFrequencyUnit.Name = "sampleFrequencyUnit";
            this.sampleFrequencyUnit.Size = new System.Drawing.Size(66, 21);
            this.sampleFrequencyUnit.TabIndex = 6;
            // 
            // udSampleFrequency
            // 
            this.udSampleFrequency.Location = new System.Drawing.Point(120, 200);
            this.udSampleFrequency.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udSampleFrequency.Name = "udSampleFrequency";
            this.udSampleFrequency.Size = new System.Drawing.Size(38, 20);
            this.udSampleFrequency.TabIndex = 5;
            this.udSampleFrequency.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataTags});
            this.dataTable1.TableName = "Table1";
            // 
            // dataTags
            // 
            this.dataTags.ColumnName = "Tags";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tagsDataGridViewComboBoxColumn,
            this.Delete});
            this.dataGridView1.DataMember = "Table1";
            this.dataGridView1.DataSource = this.dataSet1;
            this.dataGridView1.Location = new System.Drawing.Point(291, 128);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(249, 307);
            this.dataGridView1.TabIndex = 7;
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            // 
            // tagsDataGridViewComboBoxColumn
            // 
            this.tagsDataGridViewComboBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.tagsDataGridViewComboBoxColumn.DataPropertyName = "Tags";
            this.tagsDataGridViewComboBoxColumn.HeaderText = "Tags To Log";
            this.tagsDataGridViewComboBoxColumn.Name = "tagsDataGridViewComboBoxColumn";
            this.tagsDataGridViewComboBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tagsDataGridViewComboBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Delete
            // 
            this.Delete.FillWeight = 50F;
            this.Delete.HeaderText = "";
            this.Delete.Name = "Delete";
            this.Delete.Text = "Delete";
            this.Delete.ToolTipText = "Delete";
            this.Delete.UseColumnTextForButtonValue = true;
            this.Delete.Width = 50;
            // 
            // cbIncludeColumnNames
            // 
            this.cbIncludeColumnNames.AutoSize = true;
            this.cbIncludeColumnNames.Location = new System.Drawing.Point(15, 261);
            this.cbIncludeColumnNames.Name = "cbIncludeColumnNames";
            this.cbIncludeColumnNames.Size = new System.Drawing.Size(135, 17);
            this.cbIncludeColumnNames.TabIndex = 8;
            this.cbIncludeColumnNames.Text = "Include Column Names";
            this.cbIncludeColumnNames.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 202);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Sample Frequency";
            // 
            // cbLogTime
            // 
            this.cbLogTime.AutoSize = true;
            this.cbLogTime.Location = new System.Drawing.Point(15, 284);
            this.cbLogTime.Name = "cbLogTime";
            this.cbLogTime.Size = new System.Drawing.Size(70, 17);
            this.cbLogTime.TabIndex = 9;
            this.cbLogTime.Text = "Log Time";
            this.cbLogTime.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Name";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(12, 25);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(120, 20);
            this.tbName.TabIndex = 11;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "comma-seperated values (*.csv)|*.csv";
            // 
            // bnUp
            // 
            this.bnUp.Enabled = false;
            this.bnUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnUp.Location = new System.Drawing.Point(291, 105);
            this.bnUp.Name = "bnUp";
            this.bnUp.Size = new System.Drawing.Size(22, 23);
            this.bnUp.TabIndex = 15;
            this.bnUp.Text = "↑";
            this.bnUp.UseVisualStyleBackColor = true;
            this.bnUp.Click += new System.EventHandler(this.bnUp_Click);
            // 
            // bnDown
            // 
            this.bnDown.Enabled = false;
            this.bnDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnDown.Location = new System.Drawing.Point(312, 105);
            this.bnDown.Name = "bnDown";
            this.bnDown.Size = new System.Drawing.Size(22, 23);
            this.bnDown.TabIndex = 16;
            this.bnDown.Text = "↓";
            this.bnDown.UseVisualStyleBackColor = true;
            this.bnDown.Click += new System.EventHandler(this.bnDown_Click);
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = System.Drawing.SystemColors.Control;
            this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Location = new System.Drawing.Point(0, 459);
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new System.Drawing.Size(557, 28);
            this.okCancelHelp1.TabIndex = 14;
            // 
            // DataLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 487);
            this.Controls.Add(this.bnDown);
            this.Controls.Add(this.bnUp);
            this.Controls.Add(this.saveFrequencyUnit);
            this.Controls.Add(this.okCancelHelp1);
            this.Controls.Add(this.udNewFileFrequency);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.rbMultipleFiles);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.rbSameFile);
            this.Controls.Add(this.cbLogTime);
            this.Controls.Add(this.cbIncludeColumnNames);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.sampleFrequencyUnit);
            this.Controls.Add(this.udSampleFrequency);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bnPath);
            this.Controls.Add(this.tbSavePath);
            this.Name = "DataLog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DataLog";
            this.Load += new System.EventHandler(this.DataLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.udNewFileFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udSampleFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
