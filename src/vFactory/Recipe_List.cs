/*
 * Dialog that edits a working copy of Form1.alRecipeData and writes it back only on OK. The grid
 * is bound to dataTable1, which updateGrid rebuilds from alLocalRecipes after every change.
 * Clicking a name opens the Recipe editor, the Delete column removes a recipe after a prompt, and
 * "new recipe" appends one. Cancel closes the dialog and leaves the parent list as it was.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace vFactory
{
    public class Recipe_List : System.Windows.Forms.Form
    {
        private Form1 parentF1;
        private System.ComponentModel.IContainer components;
        private System.Data.DataSet dataSet1;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumnRecipes;
        private System.Windows.Forms.DataGridView dataGridView1;
        private Renrorio.OKCancelHelp okCancelHelp1;
        private System.Windows.Forms.Button bnRecipe;
        private System.Windows.Forms.DataGridViewButtonColumn recipesDataGridViewButtonColumn;
        private System.Windows.Forms.DataGridViewButtonColumn Delete;
        /// <summary>
        /// Working list; its position i matches table row i after each updateGrid.
        /// </summary>
        private System.Collections.ArrayList alLocalRecipes = new System.Collections.ArrayList();
        
        public Recipe_List(Form1 inputF1)
        {
            parentF1 = inputF1;
            // Copies the element references into a separate list, so adds and removals here stay
            // local until OK.
            for (int i = 0; i < inputF1.alRecipeData.Count; i++)
            {
                alLocalRecipes.Add(inputF1.alRecipeData[i]);
            }
            InitializeComponent();

            okCancelHelp1.clickCancel += new Renrorio.clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickOK += new Renrorio.clickDelegateOK(okCancelHelp1_clickOK);
            okCancelHelp1.clickHelp += new Renrorio.clickDelegateOK(okCancelHelp1_clickHelp);

            updateGrid();
        }

        private void okCancelHelp1_clickHelp()
        {
        }

        private void okCancelHelp1_clickOK()
        {
            // The parent's existing list object is cleared and refilled rather than replaced, so
            // anything else holding that list sees the result.
            parentF1.alRecipeData.Clear();
            for (int i = 0; i < alLocalRecipes.Count; i++)
            {
                parentF1.alRecipeData.Add(alLocalRecipes[i]);
            }
            Close();
        }

        private void okCancelHelp1_clickCancel()
        {
            Close();
        }
               
        private void updateGrid()
        {
            // Rebuilt in list order, so table row i is alLocalRecipes[i]; the click handler finds
            // the table row behind the clicked grid row, which a sort may have moved.
            dataTable1.Clear();
            for (int i = 0; i < alLocalRecipes.Count; i++)
            {
                RecipeData recipe = (RecipeData)alLocalRecipes[i];
                string sName = recipe.sName;
                System.Data.DataRow dr = dataTable1.NewRow();
                dr["Recipes"] = sName;
                dataTable1.Rows.Add(dr);
            }
        }

        private void dataGridView1_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for a header click, which is ignored.
            if (e.RowIndex >= 0 && e.RowIndex < dataTable1.Rows.Count)
            {
                int iRecipe = dataTable1.Rows.IndexOf(((DataRowView)dataGridView1.Rows[e.RowIndex].DataBoundItem).Row);
                // Column 0 is the recipe name button; a click in any other column is taken as
                // Delete.
                if (e.ColumnIndex == 0)
                {
                    // The editor works on a copy, so Cancel on this list also drops its edits.
                    RecipeData rdLocal = RecipeData.transferDataOnly((RecipeData)alLocalRecipes[iRecipe]);
                    Recipe recipeForm = new Recipe(parentF1, rdLocal);
                    recipeForm.ShowDialog();
                    recipeForm.Dispose();
                    // The copy replaces the stored recipe only when the editor has set bFormOK;
                    // otherwise its edits are thrown away.
                    if (rdLocal.bFormOK == true)
                    {
                        alLocalRecipes[iRecipe] = rdLocal;
                        updateGrid();
                    }
                }
                else
                {
                    RecipeData rdLocal = (RecipeData)alLocalRecipes[iRecipe];
                    string sCurrentName = rdLocal.sName;
                    DialogResult dr = MessageBox.Show("Delete " + sCurrentName + "?", "Delete " + sCurrentName + "?", MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes)
                    {
                        // Removing from the list and rebuilding keeps table rows aligned with list
                        // positions; e.g. deleting index 1 of three moves the third recipe to row
                        // 1.
                        alLocalRecipes.RemoveAt(iRecipe);
                        updateGrid();
                    }
                }
            }
        }

        private void bnRecipe_Click(object sender, EventArgs e)
        {
            // A blank recipe goes to the editor and is appended only if the editor sets bFormOK.
            RecipeData rdLocal = new RecipeData();
            Recipe recipeForm = new Recipe(parentF1, rdLocal);
            recipeForm.ShowDialog();
            recipeForm.Dispose();
            if (rdLocal.bFormOK == true)
            {
                alLocalRecipes.Add(rdLocal);
                updateGrid();
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.dataSet1 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumnRecipes = new System.Data.DataColumn();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.okCancelHelp1 = new Renrorio.OKCancelHelp();
            this.bnRecipe = new System.Windows.Forms.Button();
            this.recipesDataGridViewButtonColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Delete = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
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
            this.dataColumnRecipes});
            this.dataTable1.TableName = "Table1";
            // 
            // dataColumnRecipes
            // 
            this.dataColumnRecipes.ColumnName = "Recipes";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.recipesDataGridViewButtonColumn,
            this.Delete});
            this.dataGridView1.DataMember = "Table1";
            this.dataGridView1.DataSource = this.dataSet1;
            this.dataGridView1.Location = new System.Drawing.Point(28, 63);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(358, 180);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = System.Drawing.SystemColors.Control;
            this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Location = new System.Drawing.Point(0, 270);
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new System.Drawing.Size(410, 28);
            this.okCancelHelp1.TabIndex = 16;
            // 
            // bnRecipe
            // 
            this.bnRecipe.Location = new System.Drawing.Point(311, 34);
            this.bnRecipe.Name = "bnRecipe";
            this.bnRecipe.Size = new System.Drawing.Size(75, 23);
            this.bnRecipe.TabIndex = 17;
            this.bnRecipe.Text = "new recipe";
            this.bnRecipe.UseVisualStyleBackColor = true;
            this.bnRecipe.Click += new System.EventHandler(this.bnRecipe_Click);
            // 
            // recipesDataGridViewButtonColumn
            // 
            this.recipesDataGridViewButtonColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.recipesDataGridViewButtonColumn.DataPropertyName = "Recipes";
            this.recipesDataGridViewButtonColumn.HeaderText = "Recipes";
            this.recipesDataGridViewButtonColumn.Name = "recipesDataGridViewButtonColumn";
            this.recipesDataGridViewButtonColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.recipesDataGridViewButtonColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Delete
            // 
            this.Delete.HeaderText = "";
            this.Delete.Name = "Delete";
            this.Delete.Text = "Delete";
            this.Delete.ToolTipText = "Delete";
            this.Delete.UseColumnTextForButtonValue = true;
            this.Delete.Width = 50;
            // 
            // Recipe_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 298);
            this.Controls.Add(this.bnRecipe);
            this.Controls.Add(this.okCancelHelp1);
            this.Controls.Add(this.dataGridView1);
            this.Name = "Recipe_List";
            this.Text = "Recipe List";
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
