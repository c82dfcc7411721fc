/*
 * Builds robot scripts as a list of named macros, each shown as a panel in a scrolling editor, and
 * drives the servos of one pod through a ScriptExecutorThreaded while the user edits. The command
 * buttons parse their inputs and pass them to the AddCommand helpers, which mark the work unsaved,
 * forward to the selected macro and re-run OrderMacros to restack every panel. A timer compares
 * the sliders with the last values sent and pushes at most one changed servo per tick. After a
 * macro started by RunMacro finishes, the same timer moves the sliders to the positions that macro
 * last set. Save and load go through FileOperations with the RobixSaveAs and RobixLoad dialogs,
 * and loading replaces the whole macro list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ParallaxControllerLibrary;

namespace IrisGui.ScriptBuilder
{
    public partial class FrmScriptBuilder : Form
    {
        /// <summary>
        /// Remembers whether the last Resize saw the window maximized, so that only the first
        /// non-maximized Resize after it triggers a relayout.
        /// </summary>
        private bool maximized;
        /// <summary>
        /// Kept in case-insensitive name order by AddMacro(Macro); this order is also the
        /// top-to-bottom order of the panels in the editor.
        /// </summary>
        private List<Macro> macros;
        /// <summary>
        /// Target of every AddCommand helper; while it is null those helpers only mark changes and
        /// relayout.
        /// </summary>
        private Macro selectedMacro;
        /// <summary>
        /// Passed to every controller call; a value of 3 also hides and disables sliders 3 to 7 in
        /// the constructor.
        /// </summary>
        private int pod;
        /// <summary>
        /// Pixel offset taken from the scrollbar and subtracted from each macro panel's Top.
        /// </summary>
        private int vScroll;
        /// <summary>
        /// Save and load build full paths as this folder plus the bare script name plus ".script".
        /// </summary>
        private string scriptsFolder;
        /// <summary>
        /// Bare script name without folder or extension; SaveFile compares the dialog's name with
        /// it to choose the overwrite call.
        /// </summary>
        private string currentFilename;
        /// <summary>
        /// Set false by each edit path and true after a successful save or a confirmed load;
        /// LoadFile asks before discarding when it is false.
        /// </summary>
        private bool changesSaved;
        /// <summary>
        /// Set by RunMacro and cleared by the timer once the pod stops running, so the slider sync
        /// after a run happens once.
        /// </summary>
        private Macro runningMacro;
        private ScriptExecutorThreaded parallaxController;
        /// <summary>
        /// Last position sent to each servo by the timer; one field per motor, compared against the
        /// matching slider every tick.
        /// </summary>
        private int motor1LivePos;
        private int motor2LivePos;
        private int motor3LivePos;
        private int motor4LivePos;
        private int motor5LivePos;
        private int motor6LivePos;
        private int motor7LivePos;

        public FrmScriptBuilder(int pod)
        {
            this.pod = pod;
            this.runningMacro = null;

            this.maximized = false;
            this.parallaxController = new ScriptExecutorThreaded();
            this.scriptsFolder = Application.StartupPath + "\\parallax\\";
            this.currentFilename = "";
            this.vScroll = 0;
            this.macros = new List<Macro>();
            this.selectedMacro = null;
            this.changesSaved = true;
            // The start value lies outside the sliders' range of -1400 to 1400, so every slider
            // differs from it and each servo gets its first position sent on the early timer
            // ticks.
            this.motor1LivePos = this.motor2LivePos = this.motor3LivePos = this.motor4LivePos = this.motor5LivePos = this.motor6LivePos = this.motor7LivePos = -99999;

            // Must run before any of the control setup below, since the controls are created here.
            InitializeComponent();

            //set colors
            BackColor = IrisGuiVariables.FormBackgroundColor;

            // These images are sized to the designer sizes; the Form1_ResizeEnd call at the end of
            // the constructor builds them again at the final sizes.
            pnlRobixGraphic.BackgroundImage = IrisGuiVariables.GetPanelImage(pnlRobixGraphic.ClientSize.Width, pnlRobixGraphic.ClientSize.Height);
            pnlCommands.BackgroundImage = IrisGuiVariables.GetPanelImage(pnlCommands.ClientSize.Width, pnlCommands.ClientSize.Height);
            pnlScriptEditorContainer.BackgroundImage = IrisGuiVariables.GetPanelImage(pnlScriptEditorContainer.ClientSize.Width, pnlScriptEditorContainer.ClientSize.Height);
            pnlScriptEditorMain.BackgroundImage = IrisGuiVariables.PanelBackground;
            pnlScriptEditorMain.BackgroundImageLayout = ImageLayout.Tile;

            //top right buttons
            this.btnLoad.Top = IrisGuiVariables.MainSpacingT;
            this.btnSave.Top = IrisGuiVariables.MainSpacingT;
            // Load sits directly to the left of Save, and the pair is right-aligned against
            // MainSpacingR inside the commands panel.
            this.btnLoad.Left = this.pnlCommands.Width - IrisGuiVariables.MainSpacingR - this.btnSave.Width - this.btnLoad.Width;
            this.btnSave.Left = this.pnlCommands.Width - IrisGuiVariables.MainSpacingR - this.btnSave.Width;

            //set slider defaults
            trkMotorPosition1.SmallChange = trkMotorPosition2.SmallChange = trkMotorPosition3.SmallChange = trkMotorPosition4.SmallChange =
                trkMotorPosition5.SmallChange = trkMotorPosition6.SmallChange = trkMotorPosition7.SmallChange = 1;
            // One arrow-key step moves a slider by 1 and one page step by 10.
            trkMotorPosition1.LargeChange = trkMotorPosition2.LargeChange = trkMotorPosition3.LargeChange = trkMotorPosition4.LargeChange = 
                trkMotorPosition5.LargeChange = trkMotorPosition6.LargeChange = trkMotorPosition7.LargeChange = 10;

            // For pod 3, sliders 3 to 7 are disabled as well as hidden. The move buttons check
            // Enabled, so these motors are left out of move commands.
            if (pod == 3)
            {
                trkMotorPosition3.Enabled = false;
                trkMotorPosition4.Enabled = false;
                trkMotorPosition5.Enabled = false;
                trkMotorPosition6.Enabled = false;
                trkMotorPosition7.Enabled = false;

                trkMotorPosition3.Visible = false;
                trkMotorPosition4.Visible = false;
                trkMotorPosition5.Visible = false;
                trkMotorPosition6.Visible = false;
                trkMotorPosition7.Visible = false;

                // The position labels of the hidden sliders are hidden too, so only motors 1 and 2
                // show values for this pod.
                lblMotor3Pos.Visible = false;
                lblMotor4Pos.Visible = false;
                lblMotor5Pos.Visible = false;
                lblMotor6Pos.Visible = false;
                lblMotor7Pos.Visible = false;
            }

            //motor preview checkbox
            this.chkMotorLivePreview.BackColor = IrisGuiVariables.MainTextBackgroundColor;
            this.chkMotorLivePreview.ForeColor = IrisGuiVariables.MainTextForegroundColor;
            
            //add macro panel
            this.pnlAddMacro.Width = this.btnAddMacro.Right - this.txtMacroName.Left + IrisGuiVariables.InternalSpacingL + IrisGuiVariables.InternalSpacingR + 10;
            // The width above and this height come from the designer positions before the children
            // move: for example, a text box at 6 and a button ending at 196 give a 190 px span, to
            // which both internal spacings and 10 are added.
            this.pnlAddMacro.Height = txtMacroName.Height + IrisGuiVariables.InternalSpacingT + IrisGuiVariables.InternalSpacingB + 10;
            // Children are placed 5 px inside the internal spacing, with the button 5 px right of
            // the text box.
            this.txtMacroName.Left = IrisGuiVariables.InternalSpacingL + 5;
            this.btnAddMacro.Left = this.txtMacroName.Right + 5;
            this.txtMacroName.Top = this.btnAddMacro.Top = IrisGuiVariables.InternalSpacingT + 5;
            // The background image is built only after the panel's size is final, so it matches
            // the panel.
            this.pnlAddMacro.BackgroundImage = IrisGuiVariables.GetPanelInteralImage(this.pnlAddMacro.Width, this.pnlAddMacro.Height);
            this.lblAddMacroTitle.BackColor = IrisGuiVariables.InternalTitleBackgroundColor;
            this.lblAddMacroTitle.ForeColor = IrisGuiVariables.InternalTitleForegroundColor;
            this.lblAddMacroTitle.Left = IrisGuiVariables.MainSpacingL;
            this.lblAddMacroTitle.Width = this.pnlAddMacro.Width - IrisGuiVariables.InternalSpacingL - IrisGuiVariables.InternalSpacingR;
            // The title label sits above the internal area by exactly the title height.
            this.lblAddMacroTitle.Top = IrisGuiVariables.InternalSpacingT - IrisGuiVariables.InternalTitleHeight;

            //motor move panel
            this.pnlMotorMove.Top = IrisGuiVariables.MainSpacingT + 5;
            // The motor panel fills its parent inside the main spacing, with an extra 5 px margin
            // on each side.
            this.pnlMotorMove.Height = this.pnlRobixGraphic.Height - IrisGuiVariables.MainSpacingB - this.pnlMotorMove.Top - 5;
            this.pnlMotorMove.Left = IrisGuiVariables.MainSpacingL + 5;
            this.pnlMotorMove.Width = this.pnlRobixGraphic.Width - this.pnlMotorMove.Left - IrisGuiVariables.MainSpacingR - 5;
            this.pnlMotorMove.BackgroundImage = IrisGuiVariables.GetPanelInteralImage(this.pnlMotorMove.Width, this.pnlMotorMove.Height);
            this.lblMotorMoveTitle.BackColor = IrisGuiVariables.InternalTitleBackgroundColor;
            this.lblMotorMoveTitle.ForeColor = IrisGuiVariables.InternalTitleForegroundColor;
            this.lblMotorMoveTitle.Left = IrisGuiVariables.MainSpacingL;
            this.lblMotorMoveTitle.Width = this.pnlMotorMove.Width - IrisGuiVariables.InternalSpacingL - IrisGuiVariables.InternalSpacingR;
            this.lblMotorMoveTitle.Top = IrisGuiVariables.InternalSpacingT - IrisGuiVariables.InternalTitleHeight;

            //wait panel
            this.pnlWait.Width = this.btnWaitAdd.Right - this.txtDeciseconds.Left + IrisGuiVariables.InternalSpacingL + IrisGuiVariables.InternalSpacingR + 10;
            // Sized the same way as the add-macro panel, from the text box and button span.
            this.pnlWait.Height = txtDeciseconds.Height + IrisGuiVariables.InternalSpacingT + IrisGuiVariables.InternalSpacingB + 10;
            this.txtDeciseconds.Left = IrisGuiVariables.InternalSpacingL + 5;
            this.btnWaitAdd.Left = this.txtDeciseconds.Right + 5;
            this.txtDeciseconds.Top = this.btnWaitAdd.Top = IrisGuiVariables.InternalSpacingT + 5;
            this.pnlWait.BackgroundImage = IrisGuiVariables.GetPanelInteralImage(this.pnlWait.Width, this.pnlWait.Height);
            this.lblWaitTitle.BackColor = IrisGuiVariables.InternalTitleBackgroundColor;
            this.lblWaitTitle.ForeColor = IrisGuiVariables.InternalTitleForegroundColor;
            this.lblWaitTitle.Left = IrisGuiVariables.MainSpacingL;
            this.lblWaitTitle.Width = this.pnlWait.Width - IrisGuiVariables.InternalSpacingL - IrisGuiVariables.InternalSpacingR;
            this.lblWaitTitle.Top = IrisGuiVariables.InternalSpacingT - IrisGuiVariables.InternalTitleHeight;

            //call macro panel
            this.pnlCallMacro.Width = this.btnCallMacroAdd.Right - this.cmbCallMacro.Left + IrisGuiVariables.InternalSpacingL + IrisGuiVariables.InternalSpacingR + 10;
            // Sized the same way as the add-macro panel, from the combo box and button span.
            this.pnlCallMacro.Height = cmbCallMacro.Height + IrisGuiVariables.InternalSpacingT + IrisGuiVariables.InternalSpacingB + 10;
            this.cmbCallMacro.Left = IrisGuiVariables.InternalSpacingL + 5;
            this.btnCallMacroAdd.Left = this.cmbCallMacro.Right + 5;
            this.cmbCallMacro.Top = this.btnCallMacroAdd.Top = IrisGuiVariables.InternalSpacingT + 5;
            this.pnlCallMacro.BackgroundImage = IrisGuiVariables.GetPanelInteralImage(this.pnlCallMacro.Width, this.pnlCallMacro.Height);
            this.lblCallMacroTitle.BackColor = IrisGuiVariables.InternalTitleBackgroundColor;
            this.lblCallMacroTitle.ForeColor = IrisGuiVariables.InternalTitleForegroundColor;
            this.lblCallMacroTitle.Left = IrisGuiVariables.MainSpacingL;
            this.lblCallMacroTitle.Width = this.pnlCallMacro.Width - IrisGuiVariables.InternalSpacingL - IrisGuiVariables.InternalSpacingR;
            this.lblCallMacroTitle.Top = IrisGuiVariables.InternalSpacingT - IrisGuiVariables.InternalTitleHeight;

            //custom code panel
            this.groupBox5.BackColor = IrisGuiVariables.MainTextBackgroundColor;
            this.groupBox5.ForeColor = IrisGuiVariables.MainTextForegroundColor;

            //motor on off panel
            this.pnlMotorPower.Width = this.btnMotorOff.Right - this.cmbMotors.Left + IrisGuiVariables.InternalSpacingL + IrisGuiVariables.InternalSpacingR + 10;
            // Sized from the span of combo box and Off button, so all three controls fit on one
            // row.
            this.pnlMotorPower.Height = this.cmbMotors.Height + IrisGuiVariables.InternalSpacingT + IrisGuiVariables.InternalSpacingB + 10;
            this.cmbMotors.Left = IrisGuiVariables.InternalSpacingL + 5;
            this.btnMotorOn.Left = this.cmbMotors.Right + 5;
            this.btnMotorOff.Left = this.btnMotorOn.Right + 5;
            this.cmbMotors.Top = this.btnMotorOn.Top = this.btnMotorOff.Top = IrisGuiVariables.InternalSpacingT + 5;
            this.pnlMotorPower.BackgroundImage = IrisGuiVariables.GetPanelInteralImage(this.pnlMotorPower.Width, this.pnlMotorPower.Height);
            this.lblMotorPowerTitle.BackColor = IrisGuiVariables.InternalTitleBackgroundColor;
            this.lblMotorPowerTitle.ForeColor = IrisGuiVariables.InternalTitleForegroundColor;
            this.lblMotorPowerTitle.Left = IrisGuiVariables.MainSpacingL;
            this.lblMotorPowerTitle.Width = this.pnlMotorPower.Width - IrisGuiVariables.InternalSpacingL - IrisGuiVariables.InternalSpacingR;
            this.lblMotorPowerTitle.Top = IrisGuiVariables.InternalSpacingT - IrisGuiVariables.InternalTitleHeight;

            //x offset for panels
            this.pnlAddMacro.Left = IrisGuiVariables.MainSpacingL + (pnlCommands.Width - IrisGuiVariables.MainSpacingL - IrisGuiVariables.MainSpacingR) / 2 - (this.pnlCallMacro.Right - this.pnlAddMacro.Left) / 2;
            // The left edge above centres the pair formed by this panel and the call-macro panel
            // inside the commands panel; the wait panel and custom-code box share that left edge,
            // and the right column starts 10 px after it.
            this.pnlWait.Left = this.pnlAddMacro.Left;
            this.pnlCallMacro.Left = this.pnlAddMacro.Right + 10;
            this.groupBox5.Left = this.pnlWait.Left;
            this.pnlMotorPower.Left = this.pnlWait.Right + 10;

            //set label colors
            this.lblCommands.BackColor = IrisGuiVariables.MainTitleBackgroundColor;
            this.lblCommands.ForeColor = IrisGuiVariables.MainTitleForegroundColor;
            this.lblVirtualArm.BackColor = IrisGuiVariables.MainTitleBackgroundColor;
            this.lblVirtualArm.ForeColor = IrisGuiVariables.MainTitleForegroundColor;
            this.lblCode.BackColor = IrisGuiVariables.MainTitleBackgroundColor;
            this.lblCode.ForeColor = IrisGuiVariables.MainTitleForegroundColor;
            this.lblMotor1Pos.BackColor = IrisGuiVariables.MainTextBackgroundColor;
            this.lblMotor1Pos.ForeColor = IrisGuiVariables.MainTextForegroundColor;

            //button colors
            this.btnAddMacro.ForeColor = IrisGuiVariables.MainTextForegroundColor;
            this.btnAddMoveMotor.ForeColor = IrisGuiVariables.MainTextForegroundColor;
            this.btnAddMoveMotorToSeries.ForeColor = IrisGuiVariables.MainTextForegroundColor;
            this.btnWaitAdd.ForeColor = IrisGuiVariables.MainTextForegroundColor;
            this.btnCallMacroAdd.ForeColor = IrisGuiVariables.MainTextForegroundColor;
            this.btnAddCustomCode.ForeColor = IrisGuiVariables.MainTextForegroundColor;
            this.btnLoad.ForeColor = IrisGuiVariables.MainTextForegroundColor;
            this.btnSave.ForeColor = IrisGuiVariables.MainTextForegroundColor;
            this.btnMotorOff.ForeColor = IrisGuiVariables.MainTextForegroundColor;
            this.btnMotorOn.ForeColor = IrisGuiVariables.MainTextForegroundColor;
            this.trkMotorPosition1.BackColor = IrisGuiVariables.MainTextBackgroundColor;

            // A full layout pass at construction makes panel sizes, images and macro positions
            // match the current client size.
            Form1_ResizeEnd(null, null);
        }

        #region interface methods
        /// <summary>
        /// Removes the macro with this exact name, disposes its panel, drops it from the call list
        /// and clears the selection if it was selected. It then looks through the remaining macros
        /// for lines that call it. On the first such line the user is asked once: Yes removes that
        /// call and every later one; No ends the scan. An unknown name removes nothing but still
        /// runs the scan and still marks changes unsaved.
        /// </summary>
        public void RemoveMacro(string name)
        {
            changesSaved = false;
            Macro toRemove = null;

            // Exact, case-sensitive comparison; if names repeat, the last match is the one
            // removed.
            foreach (Macro m in macros)
                if (m.MacroName == name)
                    toRemove = m;

            if (toRemove != null)
            {
                macros.Remove(toRemove);
                toRemove.MacroPanel.Dispose();
                cmbCallMacro.Items.Remove(name);
                if (selectedMacro == toRemove)
                    selectedMacro = null;
            }

            //check if the deleted macro is called anywhere
            bool removeAll = false;
            bool messageDisplayed = false;

            //loop over macros
            for (int i = 0; i < macros.Count && (removeAll || !messageDisplayed); i++)
            {
                Macro m = macros[i];
                CodeLine[] codelines = m.CodeLines;

                //loop over codelines
                for (int k = 0; k < codelines.Length && (removeAll || !messageDisplayed); k++)
                {
                    CodeLine c = codelines[k];

                    // Calls are matched case-insensitively, unlike the exact match used to find
                    // the macro to remove.
                    if (c.GetType() == typeof(CodeLineCallMacro) && ((CodeLineCallMacro)c).Macro.ToLower() == name.ToLower())
                    {
                        if (removeAll)
                            m.RemoveCodeLine(c);
                        else if (!messageDisplayed)
                        {
                            DialogResult res = MessageBox.Show("The deleted macro is called by other macros.  Delete these calls?", "Delete Macro Calls?", MessageBoxButtons.YesNo);
                            messageDisplayed = true;

                            if (res == DialogResult.Yes)
                            {
                                removeAll = true;
                                m.RemoveCodeLine(c);
                            }
                        }
                    }
                }
            }

            // Relayout closes the gap left by the disposed panel and by any removed call lines.
            OrderMacros();
        }

        /// <summary>
        /// Marks changes unsaved even for a plain selection. Returns early if the named macro is
        /// already selected. Otherwise every macro gets Select or Unselect by exact name, so an
        /// unknown name unselects all panels while leaving selectedMacro as it was.
        /// </summary>
        public void SetSelectedMacro(string name)
        {
            changesSaved = false;

            if (selectedMacro != null && selectedMacro.MacroName == name)
                return;

            foreach (Macro m in macros)
            {
                if (m.MacroName == name)
                {
                    selectedMacro = m;
                    m.Select();
                }
                else
                    m.Unselect();
            }
        }

        /// <summary>
        /// Stacks macro panels from y = 10 with 15 px between them, shifted up by vScroll, and
        /// sizes the scrollbar to the whole stack. Example: panels 100 and 60 px high get
        /// unscrolled tops 10 and 125, and the scrollbar maximum becomes 10 + 115 + 75 = 200.
        /// </summary>
        public void OrderMacros()
        {
            int y = 10;
            int x = 10;
            int w = pnlScriptEditorMain.Width - 20;

            this.scrMainScrollbar.Maximum = 10;

            foreach (Macro macro in macros)
            {
                macro.MacroPanel.Left = x;
                macro.MacroPanel.Top = y - vScroll;
                // AbsoluteTop keeps the unscrolled position, while Top includes the scroll offset.
                macro.AbsoluteTop = y;
                // Panels fill the editor width minus 10 px on each side.
                macro.MacroPanel.Width = w;

                // The height is read after OrderCodeLines, so the size that call leaves is the one
                // used to advance y.
                macro.OrderCodeLines();
                y += macro.MacroPanel.Height + 15;

                // The maximum grows by the same step as y, so it ends at the bottom of the last
                // panel plus 15 px.
                this.scrMainScrollbar.Maximum += (macro.MacroPanel.Height + 15);
            }

            // One page step of the scrollbar moves the view by 150 px.
            scrMainScrollbar.LargeChange = 150;
        }

        /// <summary>
        /// Finds the macro by exact name and returns false if it is absent; otherwise writes a temp
        /// script, asks the controller to run the named macro on this pod and returns the
        /// controller's result. runningMacro is set whatever that result is, so the timer's slider
        /// sync still runs once the pod reports not running.
        /// </summary>
        public bool RunMacro(string name)
        {
            Macro m = null;
            foreach (Macro x in macros)
                if (x.MacroName == name)
                    m = x;

            if (m == null)
                return false;

            string tmpPath = Application.StartupPath + "\\temp\\tmp.script";
            // The whole macro list is written, so the file holds every macro, including any that
            // the named one calls.
            FileOperations.Save("", macros.ToArray(), tmpPath, false);
            bool success = parallaxController.RunScriptMacro(tmpPath, name, pod);
            runningMacro = m;
            return success;
        }
        #endregion

        #region event methods
        /// <summary>
        /// Checks for a case-insensitive duplicate, then creates the macro, inserts it in order and
        /// selects it, so the next command buttons add to it.
        /// </summary>
        private void AddMacro(string name)
        {
            changesSaved = false;

            //validate
            bool nameExists = false;
            foreach (Macro m in macros)
                if (m.MacroName.ToLower() == name.ToLower())
                    nameExists = true;

            if (nameExists)
            {
                MessageBox.Show("Invalid: Macro already exists with that name");
                return;
            }

            //add
            Macro macro = new Macro(name);
            AddMacro(macro);
            SetSelectedMacro(name);
        }

        /// <summary>
        /// Gives the macro its back-reference to this form, then inserts it before the first macro
        /// whose name compares greater ignoring case, or at the end. Example: with [alpha, gamma],
        /// adding "Beta" compares greater than alpha and less than gamma, so it goes in at index 1.
        /// The call-macro list is only appended to, so its order follows insertion rather than
        /// name.
        /// </summary>
        private void AddMacro(Macro m)
        {
            m.ScriptBuilder = this;

            bool inserted = false;
            for (int i = 0; i < macros.Count && !inserted; i++)
            {
                int cmp = String.Compare(m.MacroName, macros[i].MacroName, true);
                if (cmp < 0)
                {
                    macros.Insert(i, m);
                    inserted = true;
                }
            }

            if (!inserted)
                macros.Add(m);

            cmbCallMacro.Items.Add(m.MacroName);
            // The panel joins the editor's controls before OrderMacros places it.
            pnlScriptEditorMain.Controls.Add(m.MacroPanel);
            OrderMacros();
        }

        /// <summary>
        /// Each entry is a [motor, value] pair; motors outside 1 to 7 are skipped, and a value
        /// outside the slider range makes the TrackBar throw. A null list does nothing. Setting
        /// Value does not raise Scroll, so the label handlers are called directly; the servos
        /// themselves follow on later timer ticks when live preview is on.
        /// </summary>
        public void SetServoSliderPositions(List<int[]> positions)
        {
            if (positions != null)
            {
                foreach (int[] position in positions)
                {
                    if (position[0] == 1) trkMotorPosition1.Value = position[1];
                    if (position[0] == 2) trkMotorPosition2.Value = position[1];
                    if (position[0] == 3) trkMotorPosition3.Value = position[1];
                    if (position[0] == 4) trkMotorPosition4.Value = position[1];
                    if (position[0] == 5) trkMotorPosition5.Value = position[1];
                    if (position[0] == 6) trkMotorPosition6.Value = position[1];
                    if (position[0] == 7) trkMotorPosition7.Value = position[1];

                    trkMotorPosition1_Scroll(null, null);
                    trkMotorPosition2_Scroll(null, null);
                    trkMotorPosition3_Scroll(null, null);
                    trkMotorPosition4_Scroll(null, null);
                    trkMotorPosition5_Scroll(null, null);
                    trkMotorPosition6_Scroll(null, null);
                    trkMotorPosition7_Scroll(null, null);
                }
            }
        }

        /// <summary>
        /// Each AddCommand helper marks changes unsaved, forwards to the selected macro if there is
        /// one, and relayouts every time, because the new line can change that macro's panel
        /// height.
        /// </summary>
        private void AddCommandMotorMoveToSelectedMacro(int motor, int position)
        {
            changesSaved = false;

            if (selectedMacro != null)
                selectedMacro.AddCommandMotorMove(motor, position);
            OrderMacros();
        }

        /// <summary>
        /// motors and positions are parallel arrays: index i pairs motor motors[i] with position
        /// positions[i].
        /// </summary>
        private void AddCommandMotorMovesToSelectedMacro(int[] motors, int[] positions)
        {
            changesSaved = false;

            if (selectedMacro != null)
                selectedMacro.AddCommandMotorMoves(motors, positions);
            OrderMacros();
        }

        /// <summary>
        /// The only caller passes a value already checked to be above zero.
        /// </summary>
        private void AddCommandWaitToSelectedMacro(int deciSeconds)
        {
            changesSaved = false;

            if (selectedMacro != null)
                selectedMacro.AddCommandWait(deciSeconds);
            OrderMacros();
        }

        private void AddCommandOnOffToSelectedMacro(int motor, bool on)
        {
            changesSaved = false;

            if (selectedMacro != null)
                selectedMacro.AddCommandOnOff(motor, on);
            OrderMacros();
        }

        private void AddCommandCallMacroToSelectedMacro(string macro)
        {
            changesSaved = false;

            if (selectedMacro != null)
                selectedMacro.AddCommandCallMacro(macro);
            OrderMacros();
        }

        private void AddCommandCustomToSelectedMacro(string code)
        {
            changesSaved = false;

            if (selectedMacro != null)
                selectedMacro.AddCommandCustom(code);
            OrderMacros();
        }

        /// <summary>
        /// Lays the form out from the client size, using the top-left panel's left margin as the
        /// border. Example: a client size of 992 by 666 with a 12 px border gives two top panels
        /// 496 - 18 = 478 px wide, the commands panel at left 502, and an editor area 968 by 666 -
        /// 292 - 36 = 338. The top panels keep their heights; only widths change.
        /// </summary>
        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            int border = pnlRobixGraphic.Left;

            //set boxes heights and lengths
            pnlRobixGraphic.Width = ClientSize.Width / 2 - (int)(border * 1.5);
            pnlCommands.Width = ClientSize.Width / 2 - (int)(border * 1.5);
            pnlCommands.Left = pnlRobixGraphic.Width + border * 2;

            pnlScriptEditorContainer.Width = ClientSize.Width - border * 2;
            pnlScriptEditorContainer.Height = ClientSize.Height - pnlRobixGraphic.Height - border * 3;

            //set internal script container
            pnlScriptEditorMain.Left = IrisGuiVariables.MainSpacingL;
            // The inner editor fills its container inside the main spacing on all four sides.
            pnlScriptEditorMain.Top = IrisGuiVariables.MainSpacingT;
            pnlScriptEditorMain.Width = pnlScriptEditorContainer.ClientSize.Width - IrisGuiVariables.MainSpacingL - IrisGuiVariables.MainSpacingR;
            pnlScriptEditorMain.Height = pnlScriptEditorContainer.ClientSize.Height - IrisGuiVariables.MainSpacingT - IrisGuiVariables.MainSpacingB;

            //set background images
            pnlRobixGraphic.BackgroundImage = IrisGuiVariables.GetPanelImage(pnlRobixGraphic.Width, pnlRobixGraphic.Height);
            pnlCommands.BackgroundImage = IrisGuiVariables.GetPanelImage(pnlCommands.Width, pnlCommands.Height);
            pnlScriptEditorContainer.BackgroundImage = IrisGuiVariables.GetPanelImage(pnlScriptEditorContainer.Width, pnlScriptEditorContainer.Height);
            
            //set label sizes
            this.lblCommands.Left = IrisGuiVariables.MainSpacingL;
            this.lblCommands.Top = IrisGuiVariables.MainSpacingT - IrisGuiVariables.MainTitleHeight;
            this.lblCommands.Width = pnlCommands.Width - IrisGuiVariables.MainSpacingL - IrisGuiVariables.MainSpacingR;

            this.lblVirtualArm.Left = IrisGuiVariables.MainSpacingL;
            this.lblVirtualArm.Top = IrisGuiVariables.MainSpacingT - IrisGuiVariables.MainTitleHeight;
            this.lblVirtualArm.Width = pnlRobixGraphic.Width - IrisGuiVariables.MainSpacingL - IrisGuiVariables.MainSpacingR;

            this.lblCode.Left = IrisGuiVariables.MainSpacingL;
            this.lblCode.Top = IrisGuiVariables.MainSpacingT - IrisGuiVariables.MainTitleHeight;
            this.lblCode.Width = pnlScriptEditorContainer.Width - IrisGuiVariables.MainSpacingL - IrisGuiVariables.MainSpacingR;

            //top right buttons
            this.btnLoad.Left = this.pnlCommands.Width - IrisGuiVariables.MainSpacingR - this.btnSave.Width - this.btnLoad.Width;
            this.btnSave.Left = this.pnlCommands.Width - IrisGuiVariables.MainSpacingR - this.btnSave.Width;

            //panels
            this.pnlMotorMove.Left = IrisGuiVariables.MainSpacingL + (pnlRobixGraphic.Width - IrisGuiVariables.MainSpacingL - IrisGuiVariables.MainSpacingR) / 2 - this.pnlMotorMove.Width / 2;

            // The command panels stack down from the Load button: add-macro and call-macro share a
            // row, then wait and servo power, then the custom-code box.
            this.pnlAddMacro.Top = this.btnLoad.Bottom + 5;
            this.pnlWait.Top = this.pnlAddMacro.Bottom + 5;
            this.pnlCallMacro.Top = this.pnlAddMacro.Top;
            this.groupBox5.Top = this.pnlWait.Bottom + 5;
            this.pnlMotorPower.Top = this.pnlWait.Top;

            //x offset for panels
            this.pnlAddMacro.Left = IrisGuiVariables.MainSpacingL + (pnlCommands.Width - IrisGuiVariables.MainSpacingL - IrisGuiVariables.MainSpacingR) / 2 - (this.pnlCallMacro.Right - this.pnlAddMacro.Left) / 2;
            // The left edge above repeats the constructor's centring with the new commands panel
            // width.
            this.pnlWait.Left = this.pnlAddMacro.Left;
            this.pnlCallMacro.Left = this.pnlAddMacro.Right + 10;
            this.groupBox5.Left = this.pnlWait.Left;
            this.pnlMotorPower.Left = this.pnlWait.Right + 10;

            //set scrollbar sizes
            scrMainScrollbar.Height = pnlScriptEditorMain.Height;
            // The scrollbar runs the full height of the editor along its right edge.
            scrMainScrollbar.Top = 0;
            scrMainScrollbar.Left = pnlScriptEditorMain.Width - scrMainScrollbar.Width;

            //overlay controls
            lblMotor1Pos.Top = lblMotor2Pos.Top = lblMotor3Pos.Top = lblMotor4Pos.Top = lblMotor5Pos.Top = lblMotor6Pos.Top = lblMotor7Pos.Top = chkMotorLivePreview.Top = IrisGuiVariables.InternalSpacingT + 5;
            // Labels and the live-preview box share one row, and the sliders start 5 px below the
            // labels.
            trkMotorPosition1.Top = trkMotorPosition2.Top = trkMotorPosition3.Top = trkMotorPosition4.Top = trkMotorPosition5.Top = trkMotorPosition6.Top = trkMotorPosition7.Top = lblMotor1Pos.Bottom + 5;
            btnAddMoveMotorToSeries.Top = chkMotorLivePreview.Bottom + 10;
            btnAddMoveMotor.Top = btnAddMoveMotorToSeries.Bottom + 5;

            // Sliders stretch down to the internal bottom spacing of the motor panel, 5 px above
            // it.
            trkMotorPosition1.Height = trkMotorPosition2.Height = trkMotorPosition3.Height = trkMotorPosition4.Height = trkMotorPosition5.Height = trkMotorPosition6.Height = trkMotorPosition7.Height = pnlMotorMove.Height - trkMotorPosition1.Top - 5 - IrisGuiVariables.InternalSpacingB;
            trkMotorPosition1.Left = IrisGuiVariables.InternalSpacingL + 5;
            // Sliders sit edge to edge in motor order, and each label takes its slider's left
            // edge, hidden ones included.
            trkMotorPosition2.Left = trkMotorPosition1.Right;
            trkMotorPosition3.Left = trkMotorPosition2.Right;
            trkMotorPosition4.Left = trkMotorPosition3.Right;
            trkMotorPosition5.Left = trkMotorPosition4.Right;
            trkMotorPosition6.Left = trkMotorPosition5.Right;
            trkMotorPosition7.Left = trkMotorPosition6.Right;
            lblMotor1Pos.Left = trkMotorPosition1.Left;
            lblMotor2Pos.Left = trkMotorPosition2.Left;
            lblMotor3Pos.Left = trkMotorPosition3.Left;
            lblMotor4Pos.Left = trkMotorPosition4.Left;
            lblMotor5Pos.Left = trkMotorPosition5.Left;
            lblMotor6Pos.Left = trkMotorPosition6.Left;
            lblMotor7Pos.Left = trkMotorPosition7.Left;

            // Both move buttons and the checkbox are right-aligned inside the motor panel.
            this.btnAddMoveMotorToSeries.Left = this.btnAddMoveMotor.Left = pnlMotorMove.Width - this.btnAddMoveMotor.Width - IrisGuiVariables.MainSpacingR - 5;
            this.chkMotorLivePreview.Left = pnlMotorMove.Width - this.chkMotorLivePreview.Width - IrisGuiVariables.MainSpacingR - 5;
            this.trkMotorPosition1.BackColor = this.trkMotorPosition2.BackColor = this.trkMotorPosition3.BackColor = this.trkMotorPosition4.BackColor = this.trkMotorPosition5.BackColor = this.trkMotorPosition6.BackColor = 
                this.trkMotorPosition7.BackColor = this.chkMotorLivePreview.BackColor = this.lblMotor1Pos.BackColor = this.lblMotor2Pos.BackColor = this.lblMotor3Pos.BackColor = 
                this.lblMotor4Pos.BackColor = this.lblMotor5Pos.BackColor = this.lblMotor6Pos.BackColor = this.lblMotor7Pos.BackColor = IrisGuiVariables.InternalTextBackgroundColor;

            // Macro panels take their widths from the editor, so they are relaid out after its
            // resize.
            OrderMacros();
        }

        /// <summary>
        /// ResizeEnd is not raised when the window is maximized or restored, so this handler runs
        /// the layout on maximize and once on the first Resize after it while the window is not
        /// maximized.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                maximized = true;
                Form1_ResizeEnd(sender, e);
            }
            else
            {
                if (maximized && this.WindowState != FormWindowState.Maximized)
                {
                    maximized = false;
                    Form1_ResizeEnd(sender, e);
                }
            }
        }

        /// <summary>
        /// Repeats the OrderMacros placement at the new offset but leaves AbsoluteTop and the
        /// scrollbar's maximum and page size alone.
        /// </summary>
        private void scrMainScrollbar_ValueChanged(object sender, EventArgs e)
        {
            this.vScroll = this.scrMainScrollbar.Value;
            int y = 10;
            int x = 10;
            int w = pnlScriptEditorMain.Width - 20;

            foreach (Macro macro in macros)
            {
                macro.MacroPanel.Left = x;
                macro.MacroPanel.Top = y - vScroll;
                macro.MacroPanel.Width = w;

                macro.OrderCodeLines();
                y += macro.MacroPanel.Height + 15;
            }
        }

        /// <summary>
        /// The Scroll handlers only refresh the position labels; servo commands come from the timer
        /// comparing slider values with the last values sent.
        /// </summary>
        private void trkMotorPosition1_Scroll(object sender, EventArgs e)
        {
            lblMotor1Pos.Text = String.Concat(trkMotorPosition1.Value);
        }

        private void trkMotorPosition2_Scroll(object sender, EventArgs e)
        {
            lblMotor2Pos.Text = String.Concat(trkMotorPosition2.Value);
        }

        private void trkMotorPosition3_Scroll(object sender, EventArgs e)
        {
            lblMotor3Pos.Text = String.Concat(trkMotorPosition3.Value);
        }

        private void trkMotorPosition4_Scroll(object sender, EventArgs e)
        {
            lblMotor4Pos.Text = String.Concat(trkMotorPosition4.Value);
        }

        private void trkMotorPosition5_Scroll(object sender, EventArgs e)
        {
            lblMotor5Pos.Text = String.Concat(trkMotorPosition5.Value);
        }

        private void trkMotorPosition6_Scroll(object sender, EventArgs e)
        {
            lblMotor6Pos.Text = String.Concat(trkMotorPosition6.Value);
        }

        private void trkMotorPosition7_Scroll(object sender, EventArgs e)
        {
            lblMotor7Pos.Text = String.Concat(trkMotorPosition7.Value);
        }

        /// <summary>
        /// A name with a space character returns early and keeps the text. A duplicate, ignoring
        /// case, or an empty name shows a message, and the box is cleared after either a message or
        /// a successful add.
        /// </summary>
        private void btnAddMacro_Click(object sender, EventArgs e)
        {
            if (txtMacroName.Text.Contains(' '))
            {
                MessageBox.Show("Invalid: Macro names cannot contain spaces");
                return;
            }

            bool nameExists = false;
            foreach (Macro m in macros)
                if (m.MacroName.ToLower() == txtMacroName.Text.ToLower())
                    nameExists = true;

            if (nameExists)
                MessageBox.Show("Invalid: Macro already exists");
            else if (txtMacroName.Text == "")
                MessageBox.Show("Invalid: You must enter a macro name");
            else
                AddMacro(txtMacroName.Text);

            txtMacroName.Text = "";
        }

        /// <summary>
        /// A non-number makes Parse throw, and zero or a negative value throws on purpose, so both
        /// show the same message. Example: "15" adds a wait of 15, while "0" and "abc" are
        /// rejected. The box is cleared only after an accepted value.
        /// </summary>
        private void btnWaitAdd_Click(object sender, EventArgs e)
        {
            try
            {
                int delay = Int32.Parse(txtDeciseconds.Text);
                if (delay > 0)
                    AddCommandWaitToSelectedMacro(delay);
                else
                    throw new Exception();
                txtDeciseconds.Text = "";
            }
            catch
            {
                MessageBox.Show("Invalid: You must enter a number greater than 0");
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            LoadFile();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        /// <summary>
        /// Refuses when nothing is chosen; otherwise the chosen name becomes a call line in the
        /// selected macro.
        /// </summary>
        private void btnCallMacroAdd_Click(object sender, EventArgs e)
        {
            if (cmbCallMacro.SelectedItem == null || cmbCallMacro.SelectedItem.ToString() == "")
            {
                MessageBox.Show("Invalid: A macro to call must be selected");
                return;
            }

            AddCommandCallMacroToSelectedMacro(cmbCallMacro.SelectedItem.ToString());
        }

        private void btnAddCustomCode_Click(object sender, EventArgs e)
        {
            // An empty box adds nothing; the text box is cleared once the line is added.
            if (txtCustomCode.Text != "")
            {
                AddCommandCustomToSelectedMacro(txtCustomCode.Text);
                txtCustomCode.Text = "";
            }
        }

        /// <summary>
        /// With no motor chosen, String.Concat of null gives an empty string, which Int32.Parse
        /// rejects; that exception, and any other thrown while adding, shows the message.
        /// </summary>
        private void btnMotorOn_Click(object sender, EventArgs e)
        {
            try
            {
                AddCommandOnOffToSelectedMacro(Int32.Parse(String.Concat(cmbMotors.SelectedItem)), true);
            }
            catch
            {
                MessageBox.Show("Invalid: No motor selected");
            }
        }

        /// <summary>
        /// Same parsing and error path as the On button, with false for the off state.
        /// </summary>
        private void btnMotorOff_Click(object sender, EventArgs e)
        {
            try
            {
                AddCommandOnOffToSelectedMacro(Int32.Parse(String.Concat(cmbMotors.SelectedItem)), false);
            }
            catch
            {
                MessageBox.Show("Invalid: No motor selected");
            }
        }

        /// <summary>
        /// Collects one pair per enabled slider in motor order, so pod 3 gives motors 1 and 2 and
        /// every other pod gives all seven.
        /// </summary>
        private void btnAddMoveMotor_Click(object sender, EventArgs e)
        {
            List<int> motors = new List<int>();
            List<int> positions = new List<int>();

            if (trkMotorPosition1.Enabled)
            {
                motors.Add(1);
                positions.Add(trkMotorPosition1.Value);
            }

            if (trkMotorPosition2.Enabled)
            {
                motors.Add(2);
                positions.Add(trkMotorPosition2.Value);
            }

            if (trkMotorPosition3.Enabled)
            {
                motors.Add(3);
                positions.Add(trkMotorPosition3.Value);
            }

            if (trkMotorPosition4.Enabled)
            {
                motors.Add(4);
                positions.Add(trkMotorPosition4.Value);
            }

            if (trkMotorPosition5.Enabled)
            {
                motors.Add(5);
                positions.Add(trkMotorPosition5.Value);
            }

            if (trkMotorPosition6.Enabled)
            {
                motors.Add(6);
                positions.Add(trkMotorPosition6.Value);
            }

            if (trkMotorPosition7.Enabled)
            {
                motors.Add(7);
                positions.Add(trkMotorPosition7.Value);
            }

            this.AddCommandMotorMovesToSelectedMacro(motors.ToArray(), positions.ToArray());
        }

        /// <summary>
        /// Overwrites the positions in the selected line with every enabled slider's value. A null
        /// selected macro or selected line, or a line of another type, throws, and the catch turns
        /// any of these into the message.
        /// </summary>
        private void btnAddMoveMotorToSeries_Click(object sender, EventArgs e)
        {
            try
            {
                CodeLineMotorMove command = (CodeLineMotorMove)selectedMacro.SelectedCodeLine;

                if (trkMotorPosition1.Enabled)
                    command.SetMotorPosition(1, trkMotorPosition1.Value);

                if (trkMotorPosition2.Enabled)
                    command.SetMotorPosition(2, trkMotorPosition2.Value);

                if (trkMotorPosition3.Enabled)
                    command.SetMotorPosition(3, trkMotorPosition3.Value);

                if (trkMotorPosition4.Enabled)
                    command.SetMotorPosition(4, trkMotorPosition4.Value);

                if (trkMotorPosition5.Enabled)
                    command.SetMotorPosition(5, trkMotorPosition5.Value);

                if (trkMotorPosition6.Enabled)
                    command.SetMotorPosition(6, trkMotorPosition6.Value);

                if (trkMotorPosition7.Enabled)
                    command.SetMotorPosition(7, trkMotorPosition7.Value);

                this.OrderMacros();
            }
            catch
            {
                MessageBox.Show("Invalid: Cannot add command to selected line of code. Ensure you have an existing motor move selected.");
            }
        }

        /// <summary>
        /// Does nothing unless live preview is checked. It first handles a finished run, then sends
        /// at most one servo change: the first slider in motor order whose value differs from the
        /// last sent. Example: if sliders 1 and 3 both moved, this tick sends motor 1 and the next
        /// tick sends motor 3.
        /// </summary>
        private void tmrRobixLivePreview_Tick(object sender, EventArgs e)
        {
            if (this.chkMotorLivePreview.Checked)
            {
                //macro ended
                if (runningMacro != null && !parallaxController.IsPodRunning(pod))
                {
                    // Motors that no move line in the macro sets stay at 0.
                    int[] positions = new int[7];

                    // Only the running macro's own lines are read, top to bottom, so a later move
                    // of a motor overrides an earlier one. Example: {1: 200, 2: -50}, then a wait,
                    // then {1: 400} gives slider 1 at 400, slider 2 at -50, and the rest at 0.
                    for (int i = 0; i < runningMacro.CodeLines.Length; i++)
                    {
                        if (runningMacro.CodeLines[i].GetType() == typeof(CodeLineMotorMove))
                        {
                            CodeLineMotorMove m = (CodeLineMotorMove)runningMacro.CodeLines[i];

                            for (int k = 0; k < m.MotorPositions.Count; k++)
                            {
                                if (m.MotorPositions[k][0] == 1)
                                    positions[0] = m.MotorPositions[k][1];
                                else if (m.MotorPositions[k][0] == 2)
                                    positions[1] = m.MotorPositions[k][1];
                                else if (m.MotorPositions[k][0] == 3)
                                    positions[2] = m.MotorPositions[k][1];
                                else if (m.MotorPositions[k][0] == 4)
                                    positions[3] = m.MotorPositions[k][1];
                                else if (m.MotorPositions[k][0] == 5)
                                    positions[4] = m.MotorPositions[k][1];
                                else if (m.MotorPositions[k][0] == 6)
                                    positions[5] = m.MotorPositions[k][1];
                                else if (m.MotorPositions[k][0] == 7)
                                    positions[6] = m.MotorPositions[k][1];
                            }
                        }
                    }

                    trkMotorPosition1.Value = positions[0];
                    trkMotorPosition2.Value = positions[1];
                    trkMotorPosition3.Value = positions[2];
                    trkMotorPosition4.Value = positions[3];
                    trkMotorPosition5.Value = positions[4];
                    trkMotorPosition6.Value = positions[5];
                    trkMotorPosition7.Value = positions[6];

                    // Setting Value does not raise Scroll, so the label handlers are called
                    // directly.
                    trkMotorPosition1_Scroll(null, null);
                    trkMotorPosition2_Scroll(null, null);
                    trkMotorPosition3_Scroll(null, null);
                    trkMotorPosition4_Scroll(null, null);
                    trkMotorPosition5_Scroll(null, null);
                    trkMotorPosition6_Scroll(null, null);
                    trkMotorPosition7_Scroll(null, null);

                    // Cleared after syncing so the sync runs once; the servo update below then
                    // starts sending the new slider values on this same tick.
                    this.runningMacro = null;
                }

                //update servo
                if (motor1LivePos != trkMotorPosition1.Value)
                {
                    motor1LivePos = trkMotorPosition1.Value;
                    parallaxController.SetServoPosition(pod, 1, trkMotorPosition1.Value);
                }
                else if (motor2LivePos != trkMotorPosition2.Value)
                {
                    motor2LivePos = trkMotorPosition2.Value;
                    parallaxController.SetServoPosition(pod, 2, trkMotorPosition2.Value);
                }
                else if (motor3LivePos != trkMotorPosition3.Value)
                {
                    motor3LivePos = trkMotorPosition3.Value;
                    parallaxController.SetServoPosition(pod, 3, trkMotorPosition3.Value);
                }
                else if (motor4LivePos != trkMotorPosition4.Value)
                {
                    motor4LivePos = trkMotorPosition4.Value;
                    parallaxController.SetServoPosition(pod, 4, trkMotorPosition4.Value);
                }
                else if (motor5LivePos != trkMotorPosition5.Value)
                {
                    motor5LivePos = trkMotorPosition5.Value;
                    parallaxController.SetServoPosition(pod, 5, trkMotorPosition5.Value);
                }
                else if (motor6LivePos != trkMotorPosition6.Value)
                {
                    motor6LivePos = trkMotorPosition6.Value;
                    parallaxController.SetServoPosition(pod, 6, trkMotorPosition6.Value);
                }
                else if (motor7LivePos != trkMotorPosition7.Value)
                {
                    motor7LivePos = trkMotorPosition7.Value;
                    parallaxController.SetServoPosition(pod, 7, trkMotorPosition7.Value);
                }
            }
        }
        #endregion

        #region helper methods
        /// <summary>
        /// Shows the save dialog until a pass ends without error. A dialog result other than OK
        /// ends the loop without saving. The same name as the current file takes the call with
        /// false, and a new name the call with true. Abort shows an error and asks again; Retry
        /// asks again silently; OK records the name and marks changes saved.
        /// </summary>
        private void SaveFile()
        {
            string filename = null;

            bool hasError = true;
            while (hasError)
            {
                hasError = false;
                RobixSaveAs saveAs = new RobixSaveAs(currentFilename);
                saveAs.ShowDialog(this);

                if (saveAs.DialogResult == DialogResult.OK)
                {
                    string saveString = saveAs.Filename;
                    // The dialog returns a bare name; folder and extension are added here.
                    filename = scriptsFolder + saveAs.Filename + ".script";

                    DialogResult result = DialogResult.None;

                    if (saveString == currentFilename)
                    {
                        //overwrite save
                        result = FileOperations.Save("", macros.ToArray(), filename, false);

                    }
                    else
                        //new save
                        result = FileOperations.Save("", macros.ToArray(), filename, true);


                    if (result == DialogResult.Abort)
                    {
                        MessageBox.Show("Error: Unable to save file." + Environment.NewLine + "Possible Causes: File may be open elsewhere or file name may be invalid", "Save Error!");
                        hasError = true;
                    }
                    else if (result == DialogResult.Retry)
                        hasError = true;
                    else if (result == DialogResult.OK)
                    {
                        changesSaved = true;
                        this.currentFilename = saveString;
                    }
                }
                // A fresh dialog is created and disposed on every pass of the loop.
                saveAs.Dispose();
            }
        }

        /// <summary>
        /// Asks before discarding unsaved changes and stops on No or on a cancelled load dialog.
        /// Any other dialog result goes on: the name is recorded and changes are marked saved, the
        /// file is read, the old panels are disposed, and each imported macro goes through
        /// AddMacro(Macro), which sorts it, links it to this form and adds its panel.
        /// </summary>
        private void LoadFile()
        {
            if (!changesSaved)
            {
                DialogResult res = MessageBox.Show("Modifications have not been saved.  Discard changes?", "Discard Changes?", MessageBoxButtons.YesNo);

                if (res == DialogResult.No)
                    return;
            }

            RobixLoad load = new RobixLoad(scriptsFolder);
            load.ShowDialog(this);

            if (load.DialogResult == DialogResult.Cancel)
            {
                load.Dispose();
                return;
            }

            changesSaved = true;
            string filename = scriptsFolder + load.Scriptname + ".script";
            currentFilename = load.Scriptname;
            load.Dispose();

            Macro[] importMacros = FileOperations.Load(filename, true);

            //clear macros
            foreach (Macro m in macros)
                m.MacroPanel.Dispose();

            // A new list replaces the old one, and selection and call names are reset, so nothing
            // refers to the disposed macros.
            macros = new List<Macro>();
            selectedMacro = null;
            cmbCallMacro.Items.Clear();

            //import
            foreach (Macro m in importMacros)
                AddMacro(m);

            // Each AddMacro already relaid out the editor; this final pass also covers a file with
            // no macros.
            this.OrderMacros();
        }
        #endregion
    }
}
