using System.Windows.Forms;

namespace IrisGui.ThemeBuilder
{
    /// <summary>
    /// Edits a panel's spacing, given and returned as top, left, right, bottom.
    /// </summary>
    public partial class FrmPanelSpacing : Form
    {
        public int TopInput
        {
            get { return (int)numTop.Value; }
        }

        public int LeftInput
        {
            get { return (int)numLeft.Value; }
        }

        public int RightInput
        {
            get { return (int)numRight.Value; }
        }

        public int BottomInput
        {
            get { return (int)numBottom.Value; }
        }

        public FrmPanelSpacing(int top, int left, int right, int bottom)
        {
            InitializeComponent();
            numTop.Value = top;
            numLeft.Value = left;
            numRight.Value = right;
            numBottom.Value = bottom;
        }
    }
}
