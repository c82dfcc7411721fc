/*
 * Edits wheel macros, where each macro is a timeline of columns and each column holds one left and
 * one right wheel movement. The code converts these macros to and from Macro objects, which are
 * saved, loaded and run as script files. Each column counts as one wait unit: ConvertToMacroObject
 * folds runs of equal columns into motor moves followed by waits, and LoadFile expands each wait
 * back into that many columns. Only the macro selected in lstMacros has visible panels; the
 * selection handlers hide all others, size the scrollbar and place the columns through
 * OrganizeTimeline, which compares against oldScrollValue. Macros the editor cannot represent are
 * held in unshowableMacros and written back on every save and run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IrisGui.ScriptBuilder
{
    public partial class FrmScriptBuilderWheels : Form
    {
        /// <summary>
        /// Set once in the constructor and used both as the width of every column and as its
        /// horizontal step in OrganizeTimeline and SetScrollbarSize.
        /// </summary>
        int movementSize; //Represents the width of each individula wheel movement panel
        /// <summary>
        /// Only OrganizeTimeline reads it, to choose its loop order; the scroll handler and
        /// ShowSelectedMacro write it.
        /// </summary>
        int oldScrollValue; //Used to monitor the panel's scroll direction

        MacroWheelMove selectedMacro; //The currently selected macro
        /// <summary>
        /// Load fills this list and Save writes it back first, so these macros survive a load and
        /// save cycle even though they never appear in lstMacros.
        /// </summary>
        List<Macro> unshowableMacros; //Macros that contain elements NOT possible in the Script Builder.  They cannot be edited, but must be preserved in the final file

        //Directory to save/load script files from
        string scriptsFolder;
        //Name of the currnetly loaded Script file (with no file type extension)
        string currentFilename;

        /// <summary>
        /// Runs a macro from a script file on the pod given to the constructor; see
        /// RunSelectedMacro.
        /// </summary>
        ParallaxControllerLibrary.ScriptExecutorThreaded parallaxController;
        int pod;

        /// <summary>
        /// pod is stored and passed to RunScriptMacro on every run.
        /// </summary>
        public FrmScriptBuilderWheels(int pod)
        {
            parallaxController = new ParallaxControllerLibrary.ScriptExecutorThreaded();
            this.pod = pod;

            oldScrollValue = 0;
            selectedMacro = null;
            unshowableMacros = new List<Macro>();

            // Save and load both build paths as this folder plus the script name plus ".script".
            scriptsFolder = Application.StartupPath + @"\parallax\";
            currentFilename = null;

            InitializeComponent();

            //Get page colors from IrisGuiVariables
            this.BackColor = IrisGuiVariables.FormBackgroundColor;
            pnlEditor.BackgroundImage = IrisGuiVariables.PanelBackground;
            pnlEditor.BackgroundImageLayout = ImageLayout.Tile;
            txtCode.BackColor = IrisGuiVariables.MainTextBackgroundColor;
            txtCode.ForeColor = IrisGuiVariables.MainTextForegroundColor;
            lstMacros.BackColor = IrisGuiVariables.MainTextBackgroundColor;
            lstMacros.ForeColor = IrisGuiVariables.MainTextForegroundColor;
            txtMacroName.BackColor = IrisGuiVariables.MainTextBackgroundColor;
            txtMacroName.ForeColor = IrisGuiVariables.MainTextForegroundColor;

            // The add-column buttons stay disabled until lstMacros_SelectedIndexChanged runs with
            // a selection.
            btnAddColumn.Enabled = false;
            btnAddColumns10.Enabled = false;
            // The container height minus top and bottom spacing and the scrollbar is split into
            // two rows: the left wheel on top and the right wheel below. This matches the
            // pnlEditor height set in the resize handler. Because that handler changes only widths
            // and positions, never the container height, this value stays valid after resizing.
            movementSize = (pnlEditorContainer.Height - IrisGuiVariables.MainSpacingB - IrisGuiVariables.MainSpacingT - scrEditorScrollbar.Height) / 2;

            // Lays out the controls for the starting size; with no selected macro, its scrollbar
            // and timeline steps do nothing.
            FrmScriptBuilderWheels_ResizeEnd(null, null);
        }

        //Organises all of the movements so they are the correct size and placement
        public void OrganizeTimeline()
        {
            // Places each column at i * movementSize minus the scroll value. For example, with
            // movementSize 40 and scroll 100, column 3 gets Left 20, and columns 0 to 2 move off
            // the left edge to negative positions.
            if (selectedMacro != null)
            {
                // The scroll direction chooses whether columns are moved first to last or last to
                // first; both orders give the same final positions.
                if (oldScrollValue > scrEditorScrollbar.Value) //Scrolling to the left
                {
                    for (int i = 0; i < selectedMacro.WheelMovements.Count; i++)
                    {
                        selectedMacro.WheelMovements[i][0].Panel.Left = (i * movementSize) - scrEditorScrollbar.Value;
                        selectedMacro.WheelMovements[i][1].Panel.Left = (i * movementSize) - scrEditorScrollbar.Value;
                    }
                }
                else //Scrolling to the right
                {
                    for (int i = selectedMacro.WheelMovements.Count - 1; i >= 0; i--)
                    {
                        selectedMacro.WheelMovements[i][0].Panel.Left = (i * movementSize) - scrEditorScrollbar.Value;
                        selectedMacro.WheelMovements[i][1].Panel.Left = (i * movementSize) - scrEditorScrollbar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the Macro from the columns on every call, so the read-only code box always
        /// shows the current timeline of the selected macro.
        /// </summary>
        public void UpdateTxtMacroCode()
        {
            if (selectedMacro != null)
            {
                Macro m = ConvertToMacroObject(selectedMacro);
                txtCode.Text = m.FormattedCode;
            }
        }

        #region File IO
        /// <summary>
        /// Unshowable macros go first, then the editable ones in list order; Save and
        /// RunSelectedMacro both write this array as the whole file.
        /// </summary>
        Macro[] ConvertToMacroObjectArray()
        {
            List<Macro> macroObjects = new List<Macro>();

            //Add all unshowable Macros
            foreach (Macro m in unshowableMacros)
            {
                macroObjects.Add(m);
            }

            //Add Macros to convert
            Macro m2;
            foreach (MacroWheelMove m in lstMacros.Items)
            {
                m2 = ConvertToMacroObject(m);
                macroObjects.Add(m2);
            }

            return macroObjects.ToArray();
        }

        /// <summary>
        /// Turns columns into commands. A change in one or both wheels first flushes the pending
        /// wait, then emits a move; an unchanged column only adds to the wait. Example, with
        /// columns (0,0),(0,0),(5,0),(5,3): the first column gives both motors to 0; the second
        /// makes the wait 2; the third gives wait 2, then motor 1 to 5; the fourth gives wait 1,
        /// then motor 2 to 3; the end adds wait 1.
        /// </summary>
        Macro ConvertToMacroObject(MacroWheelMove m)
        {
            Macro mOut = new Macro(m.MacroName);
            int waitCounter = 0;

            // Both last values start at the same fixed number, so the first column counts as a
            // change unless its movement equals that number.
            int lastLeftMove = 934059675;
            int lastRightMove = 934059675;

            foreach (WheelMovement[] move in m.WheelMovements)
            {
                if (move[0].Movement != lastLeftMove && move[1].Movement != lastRightMove)
                {
                    // waitCounter is 0 only before the first move, so no wait comes ahead of the
                    // first command.
                    if (waitCounter != 0)
                    {
                        mOut.AddCommandWait(waitCounter);
                    }
                    // Reset to 1, not 0, because the column that carries the move also takes one
                    // wait unit.
                    waitCounter = 1;
                    // Motor 1 is the left wheel and motor 2 the right one; LoadFile reads them
                    // back the same way.
                    mOut.AddCommandMotorMoves(new int[] { 1, 2 }, new int[] { move[0].Movement, move[1].Movement });

                    lastLeftMove = move[0].Movement;
                    lastRightMove = move[1].Movement;
                }
                else if (move[0].Movement != lastLeftMove)
                {
                    if (waitCounter != 0)
                    {
                        mOut.AddCommandWait(waitCounter);
                    }
                    waitCounter = 1;
                    mOut.AddCommandMotorMove(1, move[0].Movement);

                    lastLeftMove = move[0].Movement;
                }
                else if (move[1].Movement != lastRightMove)
                {
                    if (waitCounter != 0)
                    {
                        mOut.AddCommandWait(waitCounter);
                    }
                    waitCounter = 1;
                    mOut.AddCommandMotorMove(2, move[1].Movement);

                    lastRightMove = move[1].Movement;
                }
                else
                {
                    waitCounter++;
                }
            }

            // Emits the wait for the last run of columns. A macro with no columns leaves
            // waitCounter at 0 and produces a Macro with no commands.
            if (waitCounter != 0)
            {
                mOut.AddCommandWait(waitCounter);
            }
            return mOut;
        }

        void SaveFile()
        {
            //Get list of all macros
            Macro[] macros = ConvertToMacroObjectArray();

            //Get file name to save as
            string filename = null;
            // The dialog is shown again after a failed or retried save; a cancelled dialog or any
            // other save result ends the loop.
            bool saveAgain = true;

            while (saveAgain)
            {
                saveAgain = false;

                // The dialog opens with the current script name, which is null until a load or
                // save succeeds.
                RobixSaveAs r = new RobixSaveAs(currentFilename);
                r.ShowDialog(this);
                if (r.DialogResult == DialogResult.OK)
                {
                    string newName = r.Filename;
                    filename = scriptsFolder + r.Filename + ".script";
                    
                    //Save all of the macros
                    DialogResult dr = DialogResult.None;
                    // Save gets false for its last argument only when the chosen name equals the
                    // currently loaded one.
                    if (newName == currentFilename)
                    {
                        dr = FileOperations.Save("", macros.ToArray(), filename, false);
                    }
                    else
                    {
                        dr = FileOperations.Save("", macros.ToArray(), filename, true);
                    }

                    //Error Checking
                    if (dr == DialogResult.Abort)
                    {
                        MessageBox.Show("Error: Unable to save file." + Environment.NewLine +
                                        "Possible Causes: File may be open elsewhere or file name may be invalid", "Save Error!");
                        // Loops back to the dialog so the user can choose another name.
                        saveAgain = true;
                    }
                    else if (dr == DialogResult.Retry)
                    {
                        saveAgain = true;
                    }
                    else if (dr == DialogResult.OK)
                    {
                        //Save is successful
                        currentFilename = newName;
                    }
                }
                // Disposed on every pass of the loop, whatever the dialog returned.
                r.Dispose();
            }
        }

        void LoadFile()
        {
            // Only Cancel stops the load here; any other dialog result goes on to read
            // r.Scriptname.
            RobixLoad r = new RobixLoad(scriptsFolder); //Start by asking the user which file to load
            r.ShowDialog(this);
            if (r.DialogResult == DialogResult.Cancel)
            {
                r.Dispose();
                return;
            }

            //Get Filename & update current filename (if everything loads properly)
            string filename = scriptsFolder + r.Scriptname + ".script";
            currentFilename = r.Scriptname;
            r.Dispose();

            //Load all Macros
            Macro[] macros = FileOperations.Load(filename, true);
            
            //Clear Old Macros
            unshowableMacros = new List<Macro>();
            // Hides the old panels before the list is cleared; after Items.Clear they can no
            // longer be reached through lstMacros.
            HideAllMacroPanels();
            selectedMacro = null;
            lstMacros.Items.Clear();

            //Show all relavent Macros
            bool showMacro;
            foreach (Macro m in macros)
            {
                //Check if this is a showable Macro
                showMacro = true;
                // A macro is editable only if every line is a motor move, on/off or wait, and
                // every motor move targets motor 1 or 2. One failing line is enough to mark it
                // unshowable.
                foreach (CodeLine l in m.CodeLines)
                {
                    if (l.GetType() != typeof(CodeLineMotorMove) && l.GetType() != typeof(CodeLineOnOff) && l.GetType() != typeof(CodeLineWait))
                    {
                        showMacro = false;
                    }
                    if (l.GetType() == typeof(CodeLineMotorMove))
                    {
                        CodeLineMotorMove c = (CodeLineMotorMove)l;
                        foreach (int[] motor in c.MotorPositions)
                        {
                            // A position entry without exactly two values ends the check of that
                            // line's positions; later entries in the same line are not checked.
                            if (motor.Length != 2)
                            {
                                break;
                            }
                            if (motor[0] != 1 && motor[0] != 2)
                            {
                                showMacro = false;
                            }
                        }
                    }
                }

                //Convert and show this macro
                if (showMacro && m.CodeLines.Length > 0)
                {
                    MacroWheelMove mwm = new MacroWheelMove(this, m.MacroName);
                    // The wheel values are held across lines, so each wait repeats the last motor
                    // positions set before it. Positions are 0 until a motor move sets them, and
                    // on/off lines add no columns.
                    int leftMove = 0, rightMove = 0;

                    //Read through all the macro's command lines
                    for (int i = 0; i < m.CodeLines.Length; i++)
                    {
                        CodeLine currentLine = m.CodeLines[i];

                        if (currentLine.GetType() == typeof(CodeLineMotorMove))
                        {
                            CodeLineMotorMove cMove = (CodeLineMotorMove)currentLine;
                            foreach (int[] motorMove in cMove.MotorPositions)
                            {
                                if (motorMove.Length != 2)
                                {
                                    break;
                                }
                                if (motorMove[0] == 1)
                                {
                                    leftMove = motorMove[1];
                                }
                                else if (motorMove[0] == 2)
                                {
                                    rightMove = motorMove[1];
                                }
                            }
                        }
                        else if (currentLine.GetType() == typeof(CodeLineWait))
                        {
                            CodeLineWait cWait = (CodeLineWait)currentLine;
                            // Each decisecond of a wait becomes one column, the inverse of the
                            // wait counting in ConvertToMacroObject. A wait of 3 after left 5 and
                            // right 2 gives three (5,2) columns.
                            for (int j = 0; j < cWait.Deciseconds; j++)
                            {
                                //Create new left and right movements
                                WheelMovement left = new WheelMovement(mwm, movementSize);
                                left.Movement = leftMove;
                                left.UpdateImage();
                                // New columns copy the checkbox state so they match the columns
                                // already shown.
                                left.DeleteMode = chkDeleteMode.Checked;

                                WheelMovement right = new WheelMovement(mwm, movementSize);
                                right.Movement = rightMove;
                                right.UpdateImage();
                                right.DeleteMode = chkDeleteMode.Checked;

                                //Add Movement Panels to Panel Editor
                                pnlEditor.Controls.Add(left.Panel);
                                pnlEditor.Controls.Add(right.Panel);
                                left.Panel.Top = 0;
                                right.Panel.Top = left.Panel.Bottom;
                                // Panels of every loaded macro are shown here; selecting index 0
                                // below hides all but the first.
                                left.Panel.Show();
                                right.Panel.Show();
                                //Add to Wheel Movement List
                                mwm.WheelMovements.Add(new WheelMovement[] { left, right });
                            }
                        }

                    }

                    //Add MacroWheelMove to list
                    lstMacros.Items.Add(mwm);
                }
                else
                {
                    // Unshowable macros are kept whole and are not split into columns.
                    unshowableMacros.Add(m);
                }
            }

            //Let user know which Macros did not load properly
            if (unshowableMacros.Count > 0)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // Builds a comma-separated list of names, for example "a, b, c", starting from the
                // first one.
                sb.Append(unshowableMacros[0].MacroName);
                for (int i = 1; i < unshowableMacros.Count; i++)
                {
                    sb.Append(", " + unshowableMacros[i].MacroName);
                }

                MessageBox.Show("The following macros cannot be edited because they contain functionality not " +
                                "supported by the Wheel Script Builder: " + sb.ToString());
            }

            //Setup Page
            ShowSelectedMacro();
            if (lstMacros.Items.Count > 0)
            {
                // Setting the index fires lstMacros_SelectedIndexChanged, which hides all panels,
                // shows this macro, sizes the scrollbar and enables the add buttons.
                lstMacros.SelectedIndex = 0;
            }
        }
        #endregion

        /// <summary>
        /// Adds to the selected macro; with no selection nothing happens.
        /// </summary>
        void AddNewTimelineColumn()
        {
            AddNewTimelineColumn(selectedMacro);
        }
        /// <summary>
        /// Appends one left/right pair of empty movements to the given macro, which need not be the
        /// selected one; btnAddMacro passes a new macro before it is in the list.
        /// </summary>
        void AddNewTimelineColumn(MacroWheelMove macro)
        {
            if (macro != null)
            {
                //Create new left and right movements
                WheelMovement left = new WheelMovement(macro, movementSize);
                left.DeleteMode = chkDeleteMode.Checked;

                WheelMovement right = new WheelMovement(macro, movementSize);
                right.DeleteMode = chkDeleteMode.Checked;

                //Add to Left and Right Wheel Movement Lists
                macro.WheelMovements.Add(new WheelMovement[]{left, right});

                //Add Movement Panels to Panel Editor
                pnlEditor.Controls.Add(left.Panel);
                pnlEditor.Controls.Add(right.Panel);
                left.Panel.Top = 0;
                // Stacks the right wheel's panel directly under the left one, forming the two rows
                // sized by movementSize.
                right.Panel.Top = left.Panel.Bottom;
                // Only the selected macro's columns are shown; another macro's stay hidden until
                // it is selected.
                left.Panel.Visible = right.Panel.Visible = macro == selectedMacro;

                //Setup Form
                SetScrollbarSize();
                // Places the new column at the end of the timeline, using the current scroll
                // offset.
                OrganizeTimeline();
            }
        }

        void SetScrollbarSize()
        {
            if (selectedMacro != null)
            {
                scrEditorScrollbar.Minimum = 0;

                // Leaves room for five columns past the last one. With movementSize 40 and 10
                // columns, Maximum is 600. WinForms lets Value reach only Maximum minus
                // LargeChange plus 1, so with LargeChange 260 the scroll stops at 341.
                scrEditorScrollbar.Maximum = movementSize * (5 + selectedMacro.WheelMovements.Count);
                // One page scrolls the visible width less one column, so a column stays in view
                // across a page step.
                scrEditorScrollbar.LargeChange = scrEditorScrollbar.Width - movementSize;
            }
        }

        void ShowSelectedMacro()
        {
            if (selectedMacro != null)
            {
                // Setting Value in code does not raise Scroll, so oldScrollValue is set by hand: 1
                // is greater than the new 0, so OrganizeTimeline takes its first-to-last branch.
                scrEditorScrollbar.Value = 0;
                oldScrollValue = 1;
                foreach (WheelMovement[] wmArray in selectedMacro.WheelMovements)
                {
                    foreach (WheelMovement wm in wmArray)
                    {
                        wm.Panel.Show();
                    }
                }
                SetScrollbarSize();
                OrganizeTimeline();
            }
        }
        /// <summary>
        /// Hides the panels of every macro in the list; ShowSelectedMacro then shows only the
        /// selected one again, so the two are called in that order.
        /// </summary>
        void HideAllMacroPanels()
        {
            foreach (MacroWheelMove m in lstMacros.Items)
            {
                foreach (WheelMovement[] wmArray in m.WheelMovements)
                {
                    foreach (WheelMovement wm in wmArray)
                    {
                        wm.Panel.Hide();
                    }
                }
            }
        }

        /// <summary>
        /// Writes every macro, including the unshowable ones, to a temporary script file, then runs
        /// the selected macro from it by name. The result comes only from RunScriptMacro; the Save
        /// result is not checked.
        /// </summary>
        bool RunSelectedMacro()
        {
            if (selectedMacro == null)
            {
                return false;
            }

            //Create temporary script file & save Macros to it
            Macro[] macros = ConvertToMacroObjectArray();
            string filename = Application.StartupPath + @"\temp\tmp.script";
            FileOperations.Save("", macros.ToArray(), filename, false);

            //Run Macro
            bool worked = parallaxController.RunScriptMacro(filename, selectedMacro.MacroName, pod);
            return worked;
        }

        #region Form Control Handlers
        void FrmScriptBuilderWheels_ResizeEnd(object sender, EventArgs e)
        {
            // Keeps the code box pinned 10 pixels from the right edge; the editor container fills
            // the width between the left margin and that box.
            txtCode.Left = this.ClientRectangle.Width - txtCode.Width - 10;
            pnlEditorContainer.Left = 10;
            pnlEditorContainer.Width = txtCode.Left - pnlEditorContainer.Left - 10;

            pnlEditor.Width = pnlEditorContainer.Width - IrisGuiVariables.MainSpacingL - IrisGuiVariables.MainSpacingR;
            pnlEditor.Height = pnlEditorContainer.Height - IrisGuiVariables.MainSpacingT - IrisGuiVariables.MainSpacingB - scrEditorScrollbar.Height;
            pnlEditor.Left = IrisGuiVariables.MainSpacingL;
            pnlEditor.Top = IrisGuiVariables.MainSpacingT;

            // The container's background image is rebuilt for the new size on every resize.
            pnlEditorContainer.BackgroundImage = IrisGuiVariables.GetPanelImage(pnlEditorContainer.ClientSize.Width, pnlEditorContainer.ClientSize.Height);
            // Resets the scroll to 0 without updating oldScrollValue; OrganizeTimeline below then
            // places the columns from the start.
            scrEditorScrollbar.Value = 0;
            scrEditorScrollbar.Width = pnlEditorContainer.Width - IrisGuiVariables.MainSpacingL - IrisGuiVariables.MainSpacingR;
            scrEditorScrollbar.Top = pnlEditorContainer.Height - IrisGuiVariables.MainSpacingB - scrEditorScrollbar.Height;
            scrEditorScrollbar.Left = IrisGuiVariables.MainSpacingL;

            // The Run button stays aligned to the right edge of the editor container.
            btnRun.Left = pnlEditorContainer.Right - btnRun.Width - 10;

            btnSave.Left = this.ClientRectangle.Width- btnSave.Width - 10;
            btnLoad.Left = btnSave.Left - btnLoad.Width - 10;
            lblMacroCode.Left = txtCode.Left;

            SetScrollbarSize();
            OrganizeTimeline();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            AddNewTimelineColumn();
            UpdateTxtMacroCode();
        }

        private void btnAddColumns10_Click(object sender, EventArgs e)
        {
            // Adds ten columns, then updates the code box once instead of after each column.
            for (int i = 0; i < 10; i++)
			{
			    AddNewTimelineColumn();
			}
            UpdateTxtMacroCode();
        }

        private void scrEditorScrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            // Must run before oldScrollValue is updated, since OrganizeTimeline compares the old
            // value with the new one to pick its direction.
            OrganizeTimeline();
            oldScrollValue = scrEditorScrollbar.Value;
        }

        private void btnAddMacro_Click(object sender, EventArgs e)
        {
            // Names are compared without case against both editable and unshowable macros, since
            // both end up in the same saved file.
            if (txtMacroName.Text == "")
            {
                MessageBox.Show("A macro name must be defined.");
                return;
            }
            bool skip = false;
            foreach (MacroWheelMove m in lstMacros.Items)
            {
                if (m.MacroName.ToLower() == txtMacroName.Text.ToLower())
                {
                    skip = true;
                }
            }
            foreach (Macro m in unshowableMacros)
            {
                if (m.MacroName.ToLower() == txtMacroName.Text.ToLower())
                {
                    skip = true;
                }
            }
            if (skip)
            {
                MessageBox.Show("A macro with that name already exists.");
                return;
            }

            MacroWheelMove mwm = new MacroWheelMove(this, txtMacroName.Text);
            // The new macro starts with one column, hidden at first because this macro is not yet
            // selected.
            AddNewTimelineColumn(mwm);
            lstMacros.Items.Add(mwm);
            // The first macro added is selected automatically, which fires the selection handler;
            // later ones wait for the user to pick them.
            if (lstMacros.Items.Count == 1)
            {
                lstMacros.SelectedIndex = 0;
            }
            txtMacroName.Text = "";
            // Shows the code of the selected macro, which is not the new one unless it was the
            // first.
            UpdateTxtMacroCode();
        }

        private void lstMacros_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // If any step throws, the catch clears the selection and disables the add-column
                // buttons.
                selectedMacro = (MacroWheelMove)lstMacros.SelectedItem;
                HideAllMacroPanels();
                ShowSelectedMacro();
                btnAddColumn.Enabled = true;
                btnAddColumns10.Enabled = true;
                UpdateTxtMacroCode();

                // Each change of macro turns delete mode off; when this changes the checkbox, its
                // handler clears delete mode on every column.
                chkDeleteMode.Checked = false;
            }
            catch
            {
                selectedMacro = null;
                btnAddColumn.Enabled = false;
                btnAddColumns10.Enabled = false;
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // LoadFile selects the first macro, if there is one, before the code box is refreshed
            // here.
            LoadFile();
            UpdateTxtMacroCode();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            bool worked = RunSelectedMacro();
            if (!worked)
            {
                MessageBox.Show("Error: Could not run script");
            }
        }

        /// <summary>
        /// Applies the checkbox to every column of every macro, not only the selected one.
        /// </summary>
        private void chkDeleteMode_CheckedChanged(object sender, EventArgs e)
        {
            foreach (MacroWheelMove mwm in lstMacros.Items)
            {
                foreach (WheelMovement[] wmArr in mwm.WheelMovements)
                {
                    wmArr[0].DeleteMode = chkDeleteMode.Checked;
                    wmArr[1].DeleteMode = chkDeleteMode.Checked;
                }
            }
        }
        #endregion
    }
}
