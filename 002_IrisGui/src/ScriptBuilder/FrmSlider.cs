using System;
using System.Windows.Forms;

namespace IrisGui.ScriptBuilder
{
    /// <summary>
    /// A slider for one position of a move line: moving it sets that move's position and the
    /// label that shows it.
    /// </summary>
    public partial class FrmSlider : Form
    {
        private CodeLineMotorMove.LabelMM labelMM;

        public int TrkValue
        {
            get { return trkValue.Value; }
            set
            {
                trkValue.Value = value;
                lblValue.Text = "" + value;
            }
        }

        internal FrmSlider(CodeLineMotorMove.LabelMM labelMM)
        {
            InitializeComponent();
            this.labelMM = labelMM;
        }

        private void trkValue_Scroll(object sender, EventArgs e)
        {
            labelMM.mm.position = trkValue.Value;
            labelMM.lbl.Text = "" + trkValue.Value;
            lblValue.Text = "" + trkValue.Value;
        }
    }
}
