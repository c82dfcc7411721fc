/*
 * A script line whose output is exactly the user-supplied code string, shown in its panel after a
 * "[Custom]" tag.
 */
using System;
using System.Windows.Forms;

namespace IrisGui.ScriptBuilder
{
    class CodeLineCustom:CodeLine
    {
        private String customCode;
        private String command;
        public override String FormattedCodeLine
        {
            // Returns the stored string untouched, so a null passed to the constructor comes back
            // as null here.
            get { return customCode; }
        }

        public CodeLineCustom(String customCode)
        {
            command = "[Custom]";
            this.customCode = customCode;
            SetupPanel();
        }

        private void SetupPanel()
        {
            Label commandLabel = new Label();
            commandLabel.BackColor = IrisGuiVariables.InternalTextBackgroundColor;
            commandLabel.ForeColor = IrisGuiVariables.InternalTextForegroundColor;

            commandLabel.AutoSize = true;
            commandLabel.Text = command + " ";

            Label codeLabel = new Label();
            codeLabel.BackColor = IrisGuiVariables.InternalTextForegroundColor;
            codeLabel.ForeColor = IrisGuiVariables.InternalTextBackgroundColor;
            codeLabel.AutoSize = true;
            // Only the label swaps null for an empty string; the stored value stays null.
            codeLabel.Text = (customCode == null) ? "" : customCode;

            panel.Controls.Add(commandLabel);
            panel.Controls.Add(codeLabel);

            commandLabel.Top = codeLabel.Top = 5;
            // The tag starts 10 pixels past the delete button's right edge, while the code text is
            // pinned at x = 90.
            commandLabel.Left = btnDelete.Left + btnDelete.Width + 10;
            codeLabel.Left = 90;

            // The panel height fits the code label with 5 pixels of padding above and below.
            panel.Height = codeLabel.Top + codeLabel.Height + 5;
        }
    }
}
