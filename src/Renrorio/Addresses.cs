/*
 * Builds a fixed-size tool window whose list holds the dictionary keys that pass
 * ValidTypes.getIsTagAllowed for the picker's field, above an OK/Cancel bar docked at the bottom.
 * OK and a double-click run the same handler, which writes the selection into the stored picker
 * data and then closes the window. The list is filled once in the constructor, so a tag added to
 * the dictionary later shows only in a window made after that.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace Renrorio
{
    /// <summary>
    /// The address browser of a tagPicker: lists the dictionary's tags that the field allows.
    /// Choosing one fills the picker data (its index when the caret stood right of the bracket);
    /// Cancel changes nothing. The module address that the picker hands in is not used here.
    /// </summary>
    public class Addresses : Form
    {
        private tagPickerData myTPData;
        private dictionaryConnections dictParent;
        /// <summary>
        /// Set once at construction; it decides whether OK writes only the index or the address
        /// together with its type and source.
        /// </summary>
        private bool bTextEditingRightFromBracket;
        public ListBox lbTags;
        private OKCancelHelp okCancelHelp1;

        public Addresses(dictionaryConnections dictInput, ref tagPickerData inputTPD, bool bIsRemote, bool bShowGlobals,
            bool bGlobal, bool bTextEditingRightFromBracket, bool bFromForm, IPAddress ipModuleInput)
        {
            dictParent = dictInput;
            myTPData = inputTPD;
            this.bTextEditingRightFromBracket = bTextEditingRightFromBracket;

            lbTags = new ListBox();
            lbTags.Location = new Point(12, 48);
            lbTags.Size = new Size(296, 240);
            // Sorted, so the list is alphabetical whatever order the dictionary yields its keys
            // in.
            lbTags.Sorted = true;
            // A double-click behaves exactly like OK, including doing nothing when no item is
            // selected.
            lbTags.DoubleClick += new EventHandler(lbTags_DoubleClick);
            okCancelHelp1 = new OKCancelHelp();
            okCancelHelp1.Dock = DockStyle.Bottom;
            okCancelHelp1.IncludeDeleteButton = false;
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);
            // Cancel closes straight away and leaves the picker data as it was.
            okCancelHelp1.clickCancel += new clickDelegateOK(Close);
            Controls.Add(lbTags);
            Controls.Add(okCancelHelp1);
            BackColor = Color.FromArgb(120, 120, 120);
            ClientSize = new Size(320, 330);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Addresses";
            Paint += new PaintEventHandler(Addresses_Paint);

            // Each key is checked against the field's rules, so a tag of a refused type or
            // category never appears.
            foreach (string sKey in dictParent.dict.Keys)
            {
                if (ValidTypes.getIsTagAllowed(myTPData.vtElement, sKey, dictParent))
                    lbTags.Items.Add(sKey);
            }
        }

        private void lbTags_DoubleClick(object sender, EventArgs e)
        {
            okCancelHelp1_clickOK();
        }

        private void okCancelHelp1_clickOK()
        {
            // With no selection, OK writes nothing and the window stays open.
            if (lbTags.SelectedItem == null)
                return;
            string sKey = (string)lbTags.SelectedItem;
            // Right of the bracket only the index is replaced, so the address, its type and its
            // source keep their earlier values.
            if (bTextEditingRightFromBracket)
            {
                myTPData.sIndex = sKey;
            }
            else
            {
                // Type and source are copied from the chosen tag's connection, so the picker data
                // matches the tag without a second validation pass.
                connection conn = dictParent.GetConn(sKey);
                myTPData.sAddress = sKey;
                myTPData.dtAddress = conn.dataType;
                myTPData.dsAddress = conn.dataSource;
            }
            Close();
        }

        private void Addresses_Paint(object sender, PaintEventArgs e)
        {
            vFactory.DrawingMain.drawFormUpperFade(e.Graphics, ClientSize.Height, ClientSize.Width);
        }
    }
}
