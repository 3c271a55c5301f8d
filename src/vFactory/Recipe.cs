/*
 * Builds the recipe editor in code and fills it from a RecipeData. The tag list comes from the
 * main form's connection table. The grid gets a Job column, then one column per stored tag, then
 * one row per job. Nothing is written back until OK passes validation; at that point the name, the
 * tag list and the jobs are rebuilt from the grid in column order. bFormOK is cleared when the
 * dialog opens and set only after a successful OK, so the caller can read it to learn the outcome.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Renrorio;

namespace vFactory
{
    /// <summary>
    /// Edits one recipe: its name, the page tags it sets (one column each) and its jobs (one row
    /// each, a name and one value a tag). OK stores them in the RecipeData and sets bFormOK;
    /// Cancel leaves it as it was.
    /// </summary>
    public class Recipe : Form
    {
        /// <summary>
        /// Its grid1.myConns is used twice: to fill the tag list here and, on OK, to look up each
        /// column's data type.
        /// </summary>
        private Form1 parentF1;
        /// <summary>
        /// Edited in place, and only when OK succeeds.
        /// </summary>
        private RecipeData parentData;
        private TextBox tbName;
        private ComboBox cbTags;
        private Button bnAddTag;
        private DataGridView dataGridView1;
        private OKCancelHelp okCancelHelp1;

        public Recipe(Form1 inputF1, RecipeData inputData)
        {
            parentF1 = inputF1;
            parentData = inputData;

            Label labelName = new Label();
            labelName.Text = "Name";
            labelName.Location = new Point(12, 48);
            labelName.AutoSize = true;
            tbName = new TextBox();
            tbName.Location = new Point(90, 45);
            tbName.Width = 200;
            Label labelTag = new Label();
            labelTag.Text = "Tag";
            labelTag.Location = new Point(12, 78);
            labelTag.AutoSize = true;
            cbTags = new ComboBox();
            // DropDownList blocks free text, so only names of existing connections can become
            // columns.
            cbTags.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTags.Sorted = true;
            cbTags.Location = new Point(90, 75);
            cbTags.Width = 200;
            bnAddTag = new Button();
            bnAddTag.Text = "add tag";
            bnAddTag.Location = new Point(300, 74);
            bnAddTag.Click += new EventHandler(bnAddTag_Click);
            dataGridView1 = new DataGridView();
            dataGridView1.Location = new Point(12, 108);
            dataGridView1.Size = new Size(456, 200);
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ForeColor = Color.Black;
            okCancelHelp1 = new OKCancelHelp();
            okCancelHelp1.Dock = DockStyle.Bottom;
            okCancelHelp1.IncludeDeleteButton = false;
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);
            // Cancel closes without touching parentData, which leaves bFormOK false as the
            // constructor set it.
            okCancelHelp1.clickCancel += new clickDelegateOK(Close);
            Controls.AddRange(new Control[] { labelName, tbName, labelTag, cbTags, bnAddTag, dataGridView1, okCancelHelp1 });
            BackColor = Color.FromArgb(120, 120, 120);
            ForeColor = Color.White;
            ClientSize = new Size(480, 350);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Recipe";
            Paint += new PaintEventHandler(Recipe_Paint);

            // Only non-array connections are offered, so an array tag can never be added as a
            // column.
            foreach (KeyValuePair<string, connection> kvp in parentF1.grid1.myConns.dict)
            {
                if (!kvp.Value.bIsArray)
                    cbTags.Items.Add(kvp.Key);
            }
            tbName.Text = inputData.sName;
            // Column 0 holds the job name, and the tag columns follow alTags order. Each row is
            // the job name followed by alValues in order. For example, tags Speed and Temp with a
            // job A whose values are 10 and 20 give the row A | 10 | 20.
            dataGridView1.Columns.Add("Job", "Job");
            foreach (string sTag in inputData.alTags)
                dataGridView1.Columns.Add(sTag, sTag);
            foreach (RecipeData.Job job in inputData.alJobs)
            {
                ArrayList alRow = new ArrayList();
                alRow.Add(job.sName);
                alRow.AddRange(job.alValues);
                dataGridView1.Rows.Add(alRow.ToArray());
            }
            // Cleared here, so closing by Cancel or by the window's close box reports not-OK.
            parentData.bFormOK = false;
        }

        private void bnAddTag_Click(object sender, EventArgs e)
        {
            // Column names are tag names, so Contains keeps a tag from being added twice. With
            // nothing selected the click does nothing.
            if (cbTags.SelectedItem != null && !dataGridView1.Columns.Contains((string)cbTags.SelectedItem))
                dataGridView1.Columns.Add((string)cbTags.SelectedItem, (string)cbTags.SelectedItem);
        }

        /// <summary>
        /// Needs a name, a name for each job, and each value a number that its tag's type holds.
        /// </summary>
        private void okCancelHelp1_clickOK()
        {
            // Commits any cell still being edited, so its text is in Value before it is checked.
            dataGridView1.EndEdit();
            string strError = "";
            if (tbName.Text == "")
                strError += "Please fill in 'Name' field\n";
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // The blank entry row at the bottom is skipped here and again when saving.
                if (row.IsNewRow)
                    continue;
                // Convert.ToString turns a null cell into "", so an empty cell is caught as a
                // missing name. The message is added once for each unnamed job.
                string sJob = Convert.ToString(row.Cells[0].Value);
                if (sJob == "")
                    strError += "Please name each job\n";
                for (int i = 1; i < dataGridView1.Columns.Count; i++)
                {
                    // Fresh settings for each cell that accept only an immediate value of the
                    // column tag's data type, so a value such as 300 fails in a Char column.
                    tagPickerData thisTPData = new tagPickerData();
                    thisTPData.vtElement.allowedDataCategories = ValidTypes.dataCategories.immediate;
                    switch (parentF1.grid1.myConns.GetConn(dataGridView1.Columns[i].Name).dataType)
                    {
                        case dataTypes._bit: thisTPData.vtElement.allowBit = true; break;
                        case dataTypes._char: thisTPData.vtElement.allowChar = true; break;
                        case dataTypes._ui16: thisTPData.vtElement.allowUI16 = true; break;
                        case dataTypes._i16: thisTPData.vtElement.allowI16 = true; break;
                        case dataTypes._i32: thisTPData.vtElement.allowI32 = true; break;
                        case dataTypes._float: thisTPData.vtElement.allowFloat = true; break;
                    }
                    // The check writes its result into thisTPData.errorAddress. Each error adds a
                    // line naming the job and the tag, so every problem shows up in a single
                    // message.
                    ValidTypes.getAddressChangeValid(ref thisTPData, Convert.ToString(row.Cells[i].Value), parentF1.grid1.myConns, false, false);
                    if (thisTPData.errorAddress != ValidTypes.myErrors.noError)
                        strError += "'" + sJob + "': " + dataGridView1.Columns[i].Name + ": " + tagPicker.getErrorMessageFromTagPickerData(thisTPData, false, false, true) + "\n";
                }
            }
            // Any error stops here and leaves parentData unchanged.
            if (strError != "")
            {
                MessageBox.Show(strError);
                return;
            }
            parentData.sName = tbName.Text;
            // Tags and jobs are cleared and rebuilt from the grid, so removed columns and rows
            // drop out. Values are kept as cell text, in column order, to match alTags.
            parentData.alTags.Clear();
            for (int i = 1; i < dataGridView1.Columns.Count; i++)
                parentData.alTags.Add(dataGridView1.Columns[i].Name);
            parentData.alJobs.Clear();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.IsNewRow)
                    continue;
                RecipeData.Job job = new RecipeData.Job();
                job.sName = Convert.ToString(row.Cells[0].Value);
                for (int i = 1; i < dataGridView1.Columns.Count; i++)
                    job.alValues.Add(Convert.ToString(row.Cells[i].Value));
                parentData.alJobs.Add(job);
            }
            // Set only after every field has been written.
            parentData.bFormOK = true;
            Close();
        }

        private void Recipe_Paint(object sender, PaintEventArgs e)
        {
            // The fade is drawn on every paint, sized to the current client area.
            DrawingMain.drawFormUpperFade(e.Graphics, ClientSize.Height, ClientSize.Width);
        }
    }
}
