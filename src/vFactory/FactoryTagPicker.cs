using System.Windows.Forms;
using Renrorio;

namespace vFactory
{
    /// <summary>
    /// The tag field of the settings dialogs: one tagPicker filling the control.
    /// </summary>
    public class FactoryTagPicker : UserControl
    {
        public tagPicker tagPicker1;

        public FactoryTagPicker()
        {
            tagPicker1 = new tagPicker();
            tagPicker1.Dock = DockStyle.Fill;
            Controls.Add(tagPicker1);
        }
    }
}
