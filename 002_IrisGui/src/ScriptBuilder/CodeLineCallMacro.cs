/*
 * A script line that calls another macro by name. It emits "call <name>;" and builds a panel row
 * with a "Call" caption followed by the name in swapped colours.
 */
using System;
using System.Windows.Forms;
using IrisGui.ConfigSettings;

namespace IrisGui.ScriptBuilder {
    internal class CodeLineCallMacro : CodeLine {
        private String macro;

        public String Macro {
            get {
                return macro;
            }
        }

        public override String FormattedCodeLine {
            get {
                return "call " + macro + ";";
            }
        }

        public CodeLineCallMacro(String macro) {
            this.macro = macro;
            SetupPanel();
        }

        private void SetupPanel() {
            // The inherited setup runs first because the layout below reads btnDelete's position
            // and adds labels to panel.
            base.SetupPanel();

            Label lblWhat = new Label();
            lblWhat.BackColor = IrisGuiVariables.InternalTextBackgroundColor;
            lblWhat.ForeColor = IrisGuiVariables.InternalTextForegroundColor;
            lblWhat.AutoSize = true;
            lblWhat.Text = "Call";

            Label lblMacro = new Label();
            lblMacro.BackColor = IrisGuiVariables.InternalTextForegroundColor;
            lblMacro.ForeColor = IrisGuiVariables.InternalTextBackgroundColor;
            lblMacro.AutoSize = true;
            // A null name shows as empty text here, but FormattedCodeLine would still emit "call
            // ;".
            lblMacro.Text = macro==null?"":macro;

            panel.Controls.Add(lblWhat);
            panel.Controls.Add(lblMacro);

            lblWhat.Top = 5;
            lblWhat.Left = btnDelete.Left+btnDelete.Width+10;

            lblMacro.Top = 5;
            lblMacro.Left = 90;

            // The row height follows the name label: its top of 5, plus its auto-sized height,
            // plus a bottom margin of 5.
            panel.Height = lblMacro.Top + lblMacro.Height + 5;
        }
    }
}
