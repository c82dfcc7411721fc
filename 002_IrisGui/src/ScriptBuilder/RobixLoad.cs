using System;
using System.IO;
using System.Windows.Forms;

namespace IrisGui.ScriptBuilder
{
    /// <summary>
    /// Lists the .script files of the scripts folder by name and returns the chosen one, without
    /// its extension.
    /// </summary>
    public partial class RobixLoad : Form
    {
        public string Scriptname
        {
            get { return (string)lstScripts.SelectedItem; }
        }

        public RobixLoad(string scriptsFolder)
        {
            InitializeComponent();
            btnOK.Enabled = false;
            if (Directory.Exists(scriptsFolder))
            {
                foreach (string file in Directory.GetFiles(scriptsFolder, "*.script"))
                {
                    lstScripts.Items.Add(Path.GetFileNameWithoutExtension(file));
                }
            }
        }

        private void lstScripts_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = lstScripts.SelectedItem != null;
        }

        private void lstScripts_DoubleClick(object sender, EventArgs e)
        {
            if (lstScripts.SelectedItem != null)
                DialogResult = DialogResult.OK;
        }
    }
}
