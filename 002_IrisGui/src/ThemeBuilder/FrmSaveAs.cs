using System.Windows.Forms;

namespace IrisGui.ThemeBuilder
{
    /// <summary>
    /// Asks for the name of the theme to save.
    /// </summary>
    public partial class FrmSaveAs : Form
    {
        public string ThemeName
        {
            get { return txtThemeName.Text; }
        }

        public FrmSaveAs()
        {
            InitializeComponent();
        }
    }
}
