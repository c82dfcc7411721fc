/*
 * Holds one named macro of the script builder as an ordered list of code lines. Each line is shown
 * as a child panel under a title bar with [Run] and [X] labels. The AddCommand methods insert a
 * new line after the selected line, or append it when none is selected, and then relayout through
 * OrderCodeLines. FormattedCode wraps the lines' text between "macro <name>" and "endmacro".
 * Selection, running and deletion are passed to the owning FrmScriptBuilder, which has to be set
 * through ScriptBuilder before the SelectedCodeLine setter runs, because that setter calls it
 * without a null check.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using IrisGui.ConfigSettings;

namespace IrisGui.ScriptBuilder {
    internal class Macro {
        private Panel panel;
        private String name;

        /// <summary>
        /// List order is both the display order from top to bottom and the order of the emitted
        /// script lines.
        /// </summary>
        private List<CodeLine> codeLines;

        private Label title;
        private Label lblPlay;
        private Label lblDelete;

        /// <summary>
        /// Panel size at the last background rebuild, so OrderCodeLines only regenerates the image
        /// when the size has changed.
        /// </summary>
        private int lastHeight;
        private int lastWidth;

        private FrmScriptBuilder scriptBuilder;

        /// <summary>
        /// The line after which new commands are inserted; null means new commands are appended at
        /// the end.
        /// </summary>
        private CodeLine selectedCodeLine;

        public int AbsoluteTop {
            get;
            set;
        }

        public Panel MacroPanel {
            get {
                return panel;
            }
        }

        public String MacroName {
            get {
                return name;
            }
        }

        /// <summary>
        /// ToArray returns a new array, so reordering it leaves the macro's list unchanged; the
        /// CodeLine objects themselves are shared.
        /// </summary>
        public CodeLine[] CodeLines {
            get {
                return codeLines.ToArray();
            }
        }

        public CodeLine SelectedCodeLine {
            get {
                return selectedCodeLine;
            }
            // Marks this macro as selected in the builder, resets every line to a FixedSingle
            // border and gives only the new line a Fixed3D border. A null value leaves no line
            // highlighted.
            set {
                scriptBuilder.SetSelectedMacro(name);
                this.selectedCodeLine = value;
                foreach (CodeLine cl in codeLines) {
                    cl.Panel.BorderStyle = BorderStyle.FixedSingle;
                }

                if (value != null) {
                    value.Panel.BorderStyle = BorderStyle.Fixed3D;

                    // The exact type check means only plain CodeLineMotorMove lines push their
                    // positions to the servo sliders.
                    if (value.GetType() == typeof(CodeLineMotorMove))
                        scriptBuilder.SetServoSliderPositions(((CodeLineMotorMove)value).MotorPositions);
                }
            }
        }

        /// <summary>
        /// For a macro "wave" holding one call line, this yields "macro wave", "call x;" and
        /// "endmacro", each followed by Environment.NewLine.
        /// </summary>
        public String FormattedCode {
            get {
                StringBuilder builder = new StringBuilder();
                builder.Append("macro " + name + Environment.NewLine);
                foreach (CodeLine cl in codeLines)
                    builder.Append(cl.FormattedCodeLine + Environment.NewLine);
                builder.Append("endmacro" + Environment.NewLine);
                return builder.ToString();
            }
        }

        public FrmScriptBuilder ScriptBuilder {
            set {
                this.scriptBuilder = value;
            }
        }

        /// <summary>
        /// The three labels are created before SetupPanel because it attaches click and hover
        /// handlers to them.
        /// </summary>
        public Macro(String name) {
            scriptBuilder = null;
            codeLines = new List<CodeLine>();

            this.name = name;

            selectedCodeLine = null;

            title = new Label();
            title.Text = name;
            title.AutoSize = false;
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.ForeColor = IrisGuiVariables.InternalTitleForegroundColor;
            title.BackColor = IrisGuiVariables.InternalTitleBackgroundColor;

            lblPlay = new Label();
            lblPlay.Text = "[Run]";
            lblPlay.TextAlign = ContentAlignment.MiddleCenter;
            lblPlay.ForeColor = title.ForeColor;
            lblPlay.BackColor = title.BackColor;

            lblDelete = new Label();
            lblDelete.Text = "[X]";
            lblDelete.TextAlign = ContentAlignment.MiddleCenter;
            lblDelete.ForeColor = title.ForeColor;
            lblDelete.BackColor = title.BackColor;

            SetupPanel();

            panel.Controls.Add(title);
            panel.Controls.Add(lblPlay);
            panel.Controls.Add(lblDelete);

            title.Height = 23;
            // The title spans the panel between the left and right spacing; the two labels are
            // then overlaid on its right end.
            title.Width = panel.Width - IrisGuiVariables.InternalSpacingL - IrisGuiVariables.InternalSpacingR;
            title.Left = IrisGuiVariables.InternalSpacingL;
            title.Top = IrisGuiVariables.InternalSpacingT - IrisGuiVariables.InternalTitleHeight;

            lblDelete.Width = 25;
            lblDelete.Top = IrisGuiVariables.InternalSpacingT - IrisGuiVariables.InternalTitleHeight;
            // [X] sits flush against the right spacing. [Run] sits directly left of it at
            // panel.Width - InternalSpacingR - 50 - 25.
            lblDelete.Left = panel.Width - IrisGuiVariables.InternalSpacingR - lblDelete.Width;

            lblDelete.Show();
            lblDelete.BringToFront();

            lblPlay.Width = 50;
            lblPlay.Top = IrisGuiVariables.InternalSpacingT - IrisGuiVariables.InternalTitleHeight;
            lblPlay.Left = panel.Width - IrisGuiVariables.InternalSpacingR - lblPlay.Width - lblDelete.Width;

            lblPlay.Show();
            lblPlay.BringToFront();

            // The initial height fits only the title plus 10. The recorded size lets the first
            // OrderCodeLines skip the background rebuild if nothing has changed.
            panel.Height = title.Height + 10;
            lastHeight = panel.Height;
            lastWidth = panel.Width;
        }

        /// <summary>
        /// Clearing a removed selected line matters. Otherwise AddCommand's IndexOf would return -1
        /// and insert new lines at index 0. Disposing the panel takes it off screen before the rest
        /// are restacked.
        /// </summary>
        public void RemoveCodeLine(CodeLine codeLine) {
            this.codeLines.Remove(codeLine);
            if (selectedCodeLine == codeLine)
                selectedCodeLine = null;
            codeLine.Panel.Dispose();
            OrderCodeLines();
        }

        public void AddCommandMotorMove(int motor, int position) {
            CodeLine codeLine = new CodeLineMotorMove(motor, position);
            codeLine.ParentMacro = this;
            AddCommand(codeLine);
        }

        /// <summary>
        /// Motors and positions pair by index, and mismatched or empty arrays add nothing. For
        /// example, motors {1,2} with positions {90,45} build a single line that moves motor 1 to
        /// 90 and motor 2 to 45.
        /// </summary>
        public void AddCommandMotorMoves(int[] motors, int[] positions) {
            if (motors.Length != positions.Length||motors.Length==0)
                return;
            CodeLineMotorMove codeLine = new CodeLineMotorMove(motors[0], positions[0]);
            codeLine.ParentMacro = this;
            for (int i = 1; i < motors.Length; i++)
                codeLine.AddMotorMove(motors[i], positions[i]);
            AddCommand(codeLine);
        }

        public void AddCommandWait(int deciseconds) {
            CodeLine codeLine = new CodeLineWait(deciseconds);
            codeLine.ParentMacro = this;
            AddCommand(codeLine);
        }

        public void AddCommandOnOff(int motor, bool on) {
            CodeLine codeLine = new CodeLineOnOff(motor, on);
            codeLine.ParentMacro = this;
            AddCommand(codeLine);
        }

        public void AddCommandCallMacro(String macro) {
            CodeLine codeLine = new CodeLineCallMacro(macro);
            codeLine.ParentMacro = this;
            AddCommand(codeLine);
        }

        public void AddCommandCustom(String code) {
            CodeLine codeLine = new CodeLineCustom(code);
            codeLine.ParentMacro = this;
            AddCommand(codeLine);
        }

        /// <summary>
        /// Inverts the title and label colours to show selection and reapplies the 3D border to any
        /// remembered selected line.
        /// </summary>
        public void Select() {
            title.BackColor = IrisGuiVariables.InternalTitleForegroundColor;
            title.ForeColor = IrisGuiVariables.InternalTitleBackgroundColor;

            lblPlay.BackColor = title.BackColor;
            lblPlay.ForeColor = title.ForeColor;
            lblDelete.BackColor = title.BackColor;
            lblDelete.ForeColor = title.ForeColor;

            if (SelectedCodeLine != null)
                SelectedCodeLine.Panel.BorderStyle = BorderStyle.Fixed3D;
        }

        /// <summary>
        /// Restores the normal colours and clears the selected line through the setter, which also
        /// resets every border.
        /// </summary>
        public void Unselect() {
            title.ForeColor = IrisGuiVariables.InternalTitleForegroundColor;
            title.BackColor = IrisGuiVariables.InternalTitleBackgroundColor;

            lblPlay.BackColor = title.BackColor;
            lblPlay.ForeColor = title.ForeColor;
            lblDelete.BackColor = title.BackColor;
            lblDelete.ForeColor = title.ForeColor;

            if (SelectedCodeLine != null)
                SelectedCodeLine = null;
        }

        /// <summary>
        /// Re-places the title bar and stacks the code line panels vertically, then sizes the macro
        /// panel to fit them.
        /// </summary>
        public void OrderCodeLines() {

            title.Top = IrisGuiVariables.InternalSpacingT- IrisGuiVariables.InternalTitleHeight;
            title.Left = IrisGuiVariables.InternalSpacingL;
            title.Width = panel.ClientSize.Width - IrisGuiVariables.InternalSpacingL - IrisGuiVariables.InternalSpacingR;
            title.Height = 23;

            lblDelete.Top = IrisGuiVariables.InternalSpacingT - IrisGuiVariables.InternalTitleHeight;
            lblDelete.Left = panel.Width - IrisGuiVariables.InternalSpacingR - lblDelete.Width;
            lblPlay.Top = IrisGuiVariables.InternalSpacingT - IrisGuiVariables.InternalTitleHeight;
            lblPlay.Left = panel.Width - IrisGuiVariables.InternalSpacingR - lblPlay.Width - lblDelete.Width;

            int top = IrisGuiVariables.InternalSpacingT + title.Height + 10; //10 for the 5 extra in title top and bottom
            int left= IrisGuiVariables.InternalSpacingL + 10; ;
            // Each line advances top by its height plus a 5-pixel gap. Starting at 40 with heights
            // 30 and 20, the tops are 40 and 75, top ends at 100 and the panel height becomes 105.
            foreach (CodeLine cl in codeLines) {
                cl.Panel.Top = top;
                cl.Panel.Left = left;
                // Subtracting 20 covers the 10-pixel left indent and a matching 10 on the right.
                cl.Panel.Width = panel.Width - IrisGuiVariables.InternalSpacingL - IrisGuiVariables.InternalSpacingR-20;
                top += cl.Panel.Height + 5;
            }
            panel.Height = top + 5;

            // The background image is built for a specific client size, so it is rebuilt only when
            // the panel's size has changed.
            if (lastHeight != panel.Height || lastWidth != panel.Width) {
                panel.BackgroundImage = IrisGuiVariables.GetPanelInteralImage(panel.ClientSize.Width, panel.ClientSize.Height);
                lastHeight = panel.Height;
                lastWidth = panel.Width;
            }
        }

        /// <summary>
        /// If the line at index 2 is selected, the command goes in at index 3, and Select is called
        /// on the new line. Its panel must be added to the controls before the relayout so that it
        /// appears.
        /// </summary>
        private void AddCommand(CodeLine command) {
            if (selectedCodeLine == null) {
                this.codeLines.Add(command);
            }
            else {
                this.codeLines.Insert(codeLines.IndexOf(selectedCodeLine) + 1, command);
                command.Select();
            }
            panel.Controls.Add(command.Panel);
            OrderCodeLines();
        }

        private void SetupPanel() {
            panel = new Panel();
            panel.BorderStyle = BorderStyle.None;
            // The background is built from the panel's initial size; OrderCodeLines replaces it
            // once the size changes.
            panel.BackgroundImage = IrisGuiVariables.GetPanelInteralImage(panel.ClientSize.Width, panel.ClientSize.Height);

            panel.Click += new EventHandler(panel_Click);
            title.Click += new EventHandler(panel_Click);
            lblPlay.Click += new EventHandler(lblPlay_Click);
            lblDelete.Click += new EventHandler(lblDelete_Click);

            lblPlay.MouseEnter += new EventHandler(lblPlay_MouseEnter);
            lblPlay.MouseLeave += new EventHandler(lblPlay_MouseLeave);

            lblDelete.MouseEnter += new EventHandler(lblDelete_MouseEnter);
            lblDelete.MouseLeave += new EventHandler(lblDelete_MouseLeave);
        }

        /// <summary>
        /// Clicking the empty panel or the title selects this macro and clears any code line
        /// selection.
        /// </summary>
        private void panel_Click(object sender, EventArgs e) {
            if (this.scriptBuilder != null)
                this.scriptBuilder.SetSelectedMacro(name);
            SelectedCodeLine = null;
        }

        /// <summary>
        /// Selects the macro first, then asks the builder to run it by name.
        /// </summary>
        private void lblPlay_Click(object sender, EventArgs e) {
            panel_Click(sender, e);
            if (scriptBuilder != null)
                scriptBuilder.RunMacro(MacroName);
        }

        /// <summary>
        /// The builder removes the macro by name only after the user confirms.
        /// </summary>
        private void lblDelete_Click(object sender, EventArgs e) {
            panel_Click(sender, e);
            DialogResult result = MessageBox.Show("Do you really wish to delete the " + name + " macro?", "Confirm Delete", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes&&scriptBuilder!=null)
                scriptBuilder.RemoveMacro(name);
        }

        /// <summary>
        /// Hover swaps the title's current colours, so the effect stays visible whether the macro
        /// is selected or not; MouseLeave copies them back.
        /// </summary>
        private void lblDelete_MouseEnter(object sender, EventArgs e) {
            lblDelete.ForeColor = title.BackColor;
            lblDelete.BackColor = title.ForeColor;
        }

        private void lblDelete_MouseLeave(object sender, EventArgs e) {
            lblDelete.BackColor = title.BackColor;
            lblDelete.ForeColor = title.ForeColor;
        }

        private void lblPlay_MouseEnter(object sender, EventArgs e) {
            lblPlay.ForeColor = title.BackColor;
            lblPlay.BackColor = title.ForeColor;
        }

        private void lblPlay_MouseLeave(object sender, EventArgs e) {
            lblPlay.BackColor = title.BackColor;
            lblPlay.ForeColor = title.ForeColor;
        }
    }
}
