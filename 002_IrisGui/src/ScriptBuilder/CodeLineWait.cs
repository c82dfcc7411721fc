/*
 * Represents a script line that pauses for a fixed number of deciseconds. The constructor stores
 * the count and builds a one-row panel showing "Wait", the highlighted count and the unit, and
 * FormattedCodeLine renders the line as script text. The value is fixed at construction and is
 * exposed only through a getter.
 */
using System.Windows.Forms;

namespace IrisGui.ScriptBuilder
{
    class CodeLineWait : CodeLine
    {
        private int deciSeconds;

        private string command;

        public int Deciseconds
        {
            get { return deciSeconds; }
        }


        public override string FormattedCodeLine
        {
            get
            {
                // For 15 this yields "Wait 15;"; the unit is implied, not written.
                return "Wait " + deciSeconds + ";";
            }
        }

        public CodeLineWait(int deciSeconds)
        {
            command = "Wait";
            this.deciSeconds = deciSeconds;
            SetupPanel();
        }

        private void SetupPanel()
        {
            Label lblWait = new Label();
            lblWait.BackColor = IrisGuiVariables.InternalTextBackgroundColor;
            lblWait.ForeColor = IrisGuiVariables.InternalTextForegroundColor;
            lblWait.AutoSize = true;
            lblWait.Text = command + " ";

            Label lblDeciseconds = new Label();
            // Foreground and background colours are swapped to highlight the value, as the motor
            // and position labels are in CodeLineMotorMove.
            lblDeciseconds.BackColor = IrisGuiVariables.InternalTextForegroundColor;
            lblDeciseconds.ForeColor = IrisGuiVariables.InternalTextBackgroundColor;
            lblDeciseconds.AutoSize = true;
            lblDeciseconds.Text = "" + deciSeconds;

            Label lblDeci2 = new Label();
            lblDeci2.BackColor = IrisGuiVariables.InternalTextBackgroundColor;
            lblDeci2.ForeColor = IrisGuiVariables.InternalTextForegroundColor;
            lblDeci2.AutoSize = true;
            lblDeci2.Text = "deciseconds";

            panel.Controls.Add(lblWait);
            panel.Controls.Add(lblDeciseconds);
            panel.Controls.Add(lblDeci2);
            lblWait.Top = lblDeciseconds.Top = lblDeci2.Top = 5;
            lblWait.Left = btnDelete.Left + btnDelete.Width + 10;
            // The count sits at a fixed 90 pixels, the same column where CodeLineMotorMove places
            // its first motor number. The unit label follows 10 pixels after the count's right
            // edge.
            lblDeciseconds.Left = 90;
            lblDeci2.Left = lblDeciseconds.Right + 10;
            panel.Height = lblDeciseconds.Top + lblDeciseconds.Height + 5;
        }
    }
}
