using System;
using System.IO;
using System.Windows.Forms;

namespace IrisGui.ThemeBuilder
{
    /// <summary>
    /// Lists the theme folders under the themes folder and returns the chosen theme's name.
    /// </summary>
    public partial class FrmThemeToLoad : Form
    {
        public string Theme
        {
            get { return (string)lstThemes.SelectedItem; }
        }

        public FrmThemeToLoad()
        {
            InitializeComponent();
            btnOK.Enabled = false;
            foreach (string folder in Directory.GetDirectories(IrisGuiVariables.ThemesAbsolutePath))
            {
                lstThemes.Items.Add(Path.GetFileName(folder));
            }
        }

        private void lstThemes_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = lstThemes.SelectedItem != null;
        }

        private void lstThemes_DoubleClick(object sender, EventArgs e)
        {
            if (lstThemes.SelectedItem != null)
                DialogResult = DialogResult.OK;
        }
    }
}
