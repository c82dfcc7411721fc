using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
            : this(Directory.Exists(scriptsFolder) ? Directory.GetFiles(scriptsFolder, "*.script").Select(Path.GetFileNameWithoutExtension) : new string[0])
        {
        }

        /// <summary>
        /// Offers the given names to choose from.
        /// </summary>
        protected RobixLoad(IEnumerable<string> names)
        {
            InitializeComponent();
            btnOK.Enabled = false;
            foreach (string name in names)
            {
                lstScripts.Items.Add(name);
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
