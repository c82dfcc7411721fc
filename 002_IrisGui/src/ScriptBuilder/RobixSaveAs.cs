using System.Windows.Forms;

namespace IrisGui.ScriptBuilder
{
    /// <summary>
    /// Asks for the name to save a script under, starting from the current name.
    /// </summary>
    public partial class RobixSaveAs : Form
    {
        public string Filename
        {
            get { return txtFilename.Text; }
        }

        public RobixSaveAs(string currentName)
        {
            InitializeComponent();
            txtFilename.Text = currentName;
        }
    }
}
