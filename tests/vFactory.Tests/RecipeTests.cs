/*
 * Checks recipes: the list dialog that adds, edits and deletes them, the recipe dialog's checks on
 * its fields, and a change-job button whose job change writes a recipe's values to the controller.
 * The lambdas after each action handle the dialogs it opens, in the order they appear. fill gives
 * every recipe the tags Speed and Setpoint, so each job row is a name followed by one value per
 * tag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace vFactory.Tests
{
    public class RecipeTests
    {
        static void fill(Form f, string sName, params object[][] jobs)
        {
            Ui.field<TextBox>(f, "tbName").Text = sName;
            // Each tag is chosen in cbTags and added through the add button's handler, giving the
            // grid one value column per tag after the name column.
            foreach (string sTag in new[] { "Speed", "Setpoint" })
            {
                Ui.field<ComboBox>(f, "cbTags").SelectedItem = sTag;
                Ui.call(f, "bnAddTag_Click", null, EventArgs.Empty);
            }
            // Typed into the grid cell by cell, row i for job i, as a user types over or below the rows.
            DataGridView grid = Ui.field<DataGridView>(f, "dataGridView1");
            for (int iRow = 0; iRow < jobs.Length; iRow++)
            {
                for (int i = 0; i < jobs[iRow].Length; i++)
                {
                    // Selecting the cell, calling BeginEdit, typing into EditingControl and then
                    // calling EndEdit goes through the grid's own edit path, so each value is
                    // committed the way a user's typing would be.
                    grid.CurrentCell = grid.Rows[iRow].Cells[i];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = (string)jobs[iRow][i];
                    grid.EndEdit();
                }
            }
        }

        [Fact]
        public void TheRecipeListAddsEditsAndDeletesRecipes()
        {
            using (Page page = new Page())
            {
                DataTable listed = null;
                Ui.withDialogs(() => new Recipe_List(page.form1).ShowDialog(),
                    list =>
                    {
                        // bnRecipe opens a new recipe dialog, answered by the recipe lambda below;
                        // the table is copied before OK so that it can be checked after the list
                        // has closed.
                        Ui.call(list, "bnRecipe_Click", null, EventArgs.Empty);
                        listed = Ui.field<DataTable>(list, "dataTable1").Copy();
                        Ui.ok(list);
                    },
                    recipe => { fill(recipe, "Speeds", new object[] { "Slow", "2", "10.5" }, new object[] { "Fast", "8", "40" }); Ui.ok(recipe); });
                Assert.Equal("Speeds", listed.Rows[0][0]);
                RecipeData saved = (RecipeData)Assert.Single(page.form1.alRecipeData);
                Assert.Equal(new object[] { "Speed", "Setpoint" }, saved.alTags.ToArray());
                Assert.Equal(2, saved.alJobs.Count);
                RecipeData.Job fast = (RecipeData.Job)saved.alJobs[1];
                Assert.Equal("Fast", fast.sName);
                // Job values are stored as the typed strings, in the order of the recipe's tags.
                Assert.Equal(new object[] { "8", "40" }, fast.alValues.ToArray());

                // Sorted by its header, the list shows Another above Speeds; Speeds is edited and
                // Another deleted, then Cancel drops both changes.
                RecipeData another = new RecipeData();
                another.sName = "Another";
                page.form1.alRecipeData.Add(another);
                string sEdited = null;
                Ui.withDialogs(() => new Recipe_List(page.form1).ShowDialog(),
                    list =>
                    {
                        DataGridView grid = Ui.field<DataGridView>(list, "dataGridView1");
                        // Sorted ascending by name, row 0 is Another and row 1 is Speeds; the
                        // click at column 0, row 1 opens Speeds for editing, and the click at
                        // column 1, row 0 deletes Another once the question is answered Yes.
                        grid.Sort(grid.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
                        Ui.call(list, "dataGridView1_CellMouseClick", grid, new DataGridViewCellMouseEventArgs(0, 1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
                        Ui.call(list, "dataGridView1_CellMouseClick", grid, new DataGridViewCellMouseEventArgs(1, 0, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
                        Assert.Equal("Speeds", Assert.Single(Ui.field<DataTable>(list, "dataTable1").Select())[0]);
                        Ui.cancel(list);
                    },
                    recipe => { sEdited = Ui.field<TextBox>(recipe, "tbName").Text; fill(recipe, "Speeds", new object[] { "Slow", "3", "11" }); Ui.ok(recipe); },
                    question => { question.DialogResult = DialogResult.Yes; });
                // The edit dialog opened with the saved name, yet Cancel on the list leaves both
                // recipes and the old job values of Speeds in place.
                Assert.Equal("Speeds", sEdited);
                Assert.Equal(new object[] { saved, another }, page.form1.alRecipeData.ToArray());
                Assert.Equal(2, saved.alJobs.Count);
                Assert.Equal("2", ((RecipeData.Job)saved.alJobs[0]).alValues[0]);
            }
        }

        [Fact]
        public void TheRecipeDialogKeepsItsEditsOnlyWhenNamedAndEveryValueFitsItsTag()
        {
            using (Page page = new Page())
            {
                RecipeData data = new RecipeData();
                data.sName = "Old";
                string sMessage1 = null, sMessage2 = null;
                Ui.withDialogs(() => new Recipe(page.form1, data).ShowDialog(),
                    recipe =>
                    {
                        // OK with an empty name shows the first message and keeps the dialog open;
                        // 70000 for Speed shows the range message, which names the job and the
                        // tag.
                        fill(recipe, "", new object[] { "Fast", "8", "40" });
                        Ui.ok(recipe);
                        Assert.True(recipe.Visible);
                        fill(recipe, "New", new object[] { "Fast", "70000", "40" });
                        Ui.ok(recipe);
                        Assert.True(recipe.Visible);
                        Ui.press(recipe, "panelHelp");
                        Ui.cancel(recipe);
                    },
                    box => { sMessage1 = Ui.message(box); box.Close(); },
                    box => { sMessage2 = Ui.message(box); box.Close(); });
                Assert.Equal("Please fill in 'Name' field\n", sMessage1);
                Assert.Equal("'Fast': Speed: Number isn't in allowed range\n", sMessage2);
                // Cancel after both refused OKs leaves the data as it was: the old name, bFormOK
                // false and no jobs.
                Assert.Equal("Old", data.sName);
                Assert.False(data.bFormOK);
                Assert.Empty(data.alJobs);
            }
        }

        [Fact]
        public void AChangeJobButtonNamesItsRecipeAndAJobChangeWritesTheJobsValues()
        {
            using (Page page = new Page())
            {
                RecipeData data = new RecipeData();
                Ui.withDialogs(() => new Recipe(page.form1, data).ShowDialog(),
                    recipe => { fill(recipe, "Speeds", new object[] { "Slow", "2", "10.5" }, new object[] { "Fast", "8", "40" }); Ui.ok(recipe); });
                page.form1.alRecipeData.Add(data);

                Tool tool = null;
                Ui.withDialogs(() => tool = page.form1.grid1.placeTool(ButtonToolbar.ButtonType.Button, 0, 0),
                    f =>
                    {
                        // The change-job kind and the recipe, chosen by name, are what the asserts
                        // read back from DataButton.
                        Ui.field<RadioButton>(f, "rbChangeJobButton").Checked = true;
                        Ui.field<ComboBox>(f, "cbRecipe").SelectedItem = "Speeds";
                        Ui.ok(f);
                    });
                Assert.Equal(DataButton.ButtonType.ChangeJob, ((DataButton)tool.data).myButtonType);
                Assert.Equal("Speeds", ((DataButton)tool.data).sRecipe);

                // Running is started first; changeJob then writes each value of the chosen job to
                // its tag on the controller and stores the job's name in sJob, so the second
                // change turns 40 into 10.5.
                Assert.True(page.form1.startRunning());
                page.form1.changeJob(data, (RecipeData.Job)data.alJobs[1]);
                Assert.Equal("8", page.controller.get("Speed"));
                Assert.Equal("40", page.controller.get("Setpoint"));
                Assert.Equal("Fast", data.sJob);
                page.form1.changeJob(data, (RecipeData.Job)data.alJobs[0]);
                Assert.Equal("10.5", page.controller.get("Setpoint"));
                Assert.Equal("Slow", data.sJob);
            }
        }
    }
}
