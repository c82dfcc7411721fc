/*
 * A modal choice of pod: each pod button stores its number and sets DialogResult to OK, and Cancel
 * or the close box leaves Pod at 0.
 */
using System;
using System.Windows.Forms;

namespace IrisGui.ScriptBuilder
{
    /// <summary>
    /// Asks which pod the script builder works on. Pod is 1, 2 or 3, or 0 when cancelled.
    /// </summary>
    public partial class FrmPodSelection : Form
    {
        private int pod;

        public int Pod
        {
            get { return pod; }
        }

        public FrmPodSelection()
        {
            InitializeComponent();
            pod = 0;
        }

        private void SelectPod(int selected)
        {
            pod = selected;
            // Setting DialogResult closes a modal form, so pod has to be set first.
            DialogResult = DialogResult.OK;
        }

        private void btnPod1_Click(object sender, EventArgs e)
        {
            SelectPod(1);
        }

        private void btnPod2_Click(object sender, EventArgs e)
        {
            SelectPod(2);
        }

        private void btnPod3_Click(object sender, EventArgs e)
        {
            SelectPod(3);
        }
    }
}
