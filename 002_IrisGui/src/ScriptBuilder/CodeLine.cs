/*
 * Base class for one line of a script macro. Each line owns a WinForms panel with a "[X]" label in
 * its top-left corner. Clicking the panel asks the parent macro to mark this line selected, and
 * clicking the label asks it to remove this line. Both actions do nothing until ParentMacro has
 * been set. Subclasses supply the line's text through FormattedCodeLine.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using IrisGui;

namespace IrisGui.ScriptBuilder
{
	abstract class CodeLine
	{
        private const int DEFAULT_WIDTH = 400;
        private const int DEFAULT_HEIGHT = 30;

        private Macro parentMacro;

        private int width;
        private int height;

        protected Label btnDelete;

        protected Panel panel;
        public Panel Panel
        {
            get { return panel; }
        }

        public Macro ParentMacro
        {
            set { parentMacro = value; }
        }

        /// <summary>
        /// Returns the string representation of this line.
        /// </summary>
        public abstract string FormattedCodeLine { get; }

        public CodeLine()
        {
            parentMacro = null;
            width = DEFAULT_WIDTH;
            height = DEFAULT_HEIGHT;

            SetupPanel();
        }

        /// <summary>
        /// Can be called again to rebuild the line; the previous panel is disposed first, so anyone
        /// still holding the old Panel or btnDelete is left with disposed controls and must use the
        /// new ones.
        /// </summary>
        public void SetupPanel()
        {
            if (panel != null)
                panel.Dispose();

            panel = new Panel();
            panel.Height = height;
            panel.Width = width;
            panel.BackColor = IrisGuiVariables.InternalTextBackgroundColor;
            panel.BorderStyle = BorderStyle.FixedSingle;
            // Clicks on the label go to btnDelete_Click instead, so only the bare panel area
            // selects the line.
            panel.Click += new EventHandler(panel_Click);

            btnDelete = new Label();
            btnDelete.BackColor = IrisGuiVariables.InternalTextBackgroundColor;
            btnDelete.ForeColor = IrisGuiVariables.InternalTextForegroundColor;
            btnDelete.Text = "[X]";
            // With AutoSize off, only the width is set here, giving a 25-pixel-wide box at the
            // panel's origin.
            btnDelete.AutoSize = false;
            btnDelete.TextAlign = ContentAlignment.MiddleCenter;
            btnDelete.Width = 25;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            btnDelete.Left = 0;
            btnDelete.Top = 0;
            panel.Controls.Add(btnDelete);
            btnDelete.MouseEnter += new EventHandler(btnDelete_MouseEnter);
            btnDelete.MouseLeave += new EventHandler(btnDelete_MouseLeave);
        }
        public void Select()
        {
            if (parentMacro != null)
            {
                parentMacro.SelectedCodeLine = this;
            }
        }

        /// <summary>
        /// On hover the foreground and background colours swap; MouseLeave puts the original pair
        /// back.
        /// </summary>
        private void btnDelete_MouseEnter(object sender, EventArgs e)
        {
            btnDelete.BackColor = IrisGuiVariables.InternalTextForegroundColor;
            btnDelete.ForeColor = IrisGuiVariables.InternalTextBackgroundColor;
        }
        private void btnDelete_MouseLeave(object sender, EventArgs e)
        {
            btnDelete.ForeColor = IrisGuiVariables.InternalTextForegroundColor;
            btnDelete.BackColor = IrisGuiVariables.InternalTextBackgroundColor;
        }

        private void panel_Click(object sender, EventArgs e)
        {
            Select();
        }
        /// <summary>
        /// Removal is handed to the parent macro; this method does not dispose the panel itself.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (parentMacro != null)
            {
                parentMacro.RemoveCodeLine(this);
            }
        }
    }
}
