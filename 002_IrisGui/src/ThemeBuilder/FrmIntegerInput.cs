using System.Windows.Forms;

namespace IrisGui.ThemeBuilder
{
    /// <summary>
    /// Asks for a whole number. It shows itself modally from the constructor, so DialogResult
    /// and Value are ready as soon as it has been created.
    /// </summary>
    public partial class FrmIntegerInput : Form
    {
        public int Value
        {
            get { return (int)numValue.Value; }
        }

        public FrmIntegerInput(int initial)
        {
            InitializeComponent();
            numValue.Value = initial;
            ShowDialog();
        }
    }
}
