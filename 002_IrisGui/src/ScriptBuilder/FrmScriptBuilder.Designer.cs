namespace IrisGui.ScriptBuilder
{
    partial class FrmScriptBuilder
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlRobixGraphic = new System.Windows.Forms.Panel();
            this.pnlMotorMove = new System.Windows.Forms.Panel();
            this.lblMotorMoveTitle = new System.Windows.Forms.Label();
            this.trkMotorPosition7 = new System.Windows.Forms.TrackBar();
            this.lblMotor1Pos = new System.Windows.Forms.Label();
            this.lblMotor7Pos = new System.Windows.Forms.Label();
            this.trkMotorPosition1 = new System.Windows.Forms.TrackBar();
            this.btnAddMoveMotorToSeries = new System.Windows.Forms.Button();
            this.btnAddMoveMotor = new System.Windows.Forms.Button();
            this.trkMotorPosition6 = new System.Windows.Forms.TrackBar();
            this.chkMotorLivePreview = new System.Windows.Forms.CheckBox();
            this.trkMotorPosition5 = new System.Windows.Forms.TrackBar();
            this.lblMotor2Pos = new System.Windows.Forms.Label();
            this.trkMotorPosition4 = new System.Windows.Forms.TrackBar();
            this.lblMotor3Pos = new System.Windows.Forms.Label();
            this.trkMotorPosition3 = new System.Windows.Forms.TrackBar();
            this.lblMotor4Pos = new System.Windows.Forms.Label();
            this.trkMotorPosition2 = new System.Windows.Forms.TrackBar();
            this.lblMotor5Pos = new System.Windows.Forms.Label();
            this.lblMotor6Pos = new System.Windows.Forms.Label();
            this.lblVirtualArm = new System.Windows.Forms.Label();
            this.cmbMotors = new System.Windows.Forms.ComboBox();
            this.pnlCommands = new System.Windows.Forms.Panel();
            this.pnlMotorPower = new System.Windows.Forms.Panel();
            this.lblMotorPowerTitle = new System.Windows.Forms.Label();
            this.btnMotorOn = new System.Windows.Forms.Button();
            this.btnMotorOff = new System.Windows.Forms.Button();
            this.pnlWait = new System.Windows.Forms.Panel();
            this.lblWaitTitle = new System.Windows.Forms.Label();
            this.txtDeciseconds = new System.Windows.Forms.TextBox();
            this.btnWaitAdd = new System.Windows.Forms.Button();
            this.pnlCallMacro = new System.Windows.Forms.Panel();
            this.lblCallMacroTitle = new System.Windows.Forms.Label();
            this.cmbCallMacro = new System.Windows.Forms.ComboBox();
            this.btnCallMacroAdd = new System.Windows.Forms.Button();
            this.pnlAddMacro = new System.Windows.Forms.Panel();
            this.lblAddMacroTitle = new System.Windows.Forms.Label();
            this.txtMacroName = new System.Windows.Forms.TextBox();
            this.btnAddMacro = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtCustomCode = new System.Windows.Forms.TextBox();
            this.btnAddCustomCode = new System.Windows.Forms.Button();
            this.lblCommands = new System.Windows.Forms.Label();
            this.pnlScriptEditorContainer = new System.Windows.Forms.Panel();
            this.lblCode = new System.Windows.Forms.Label();
            this.pnlScriptEditorMain = new System.Windows.Forms.Panel();
            this.scrMainScrollbar = new System.Windows.Forms.VScrollBar();
            this.tmrRobixLivePreview = new System.Windows.Forms.Timer(this.components);
            this.pnlRobixGraphic.SuspendLayout();
            this.pnlMotorMove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkMotorPosition7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkMotorPosition1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkMotorPosition6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkMotorPosition5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkMotorPosition4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkMotorPosition3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkMotorPosition2)).BeginInit();
            this.pnlCommands.SuspendLayout();
            this.pnlMotorPower.SuspendLayout();
            this.pnlWait.SuspendLayout();
            this.pnlCallMacro.SuspendLayout();
            this.pnlAddMacro.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.pnlScriptEditorContainer.SuspendLayout();
            this.pnlScriptEditorMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRobixGraphic
            // 
            this.pnlRobixGraphic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlRobixGraphic.Controls.Add(this.pnlMotorMove);
            this.pnlRobixGraphic.Controls.Add(this.lblVirtualArm);
            this.pnlRobixGraphic.Location = new System.Drawing.Point(12, 12);
            this.pnlRobixGraphic.Name = "pnlRobixGraphic";
            this.pnlRobixGraphic.Size = new System.Drawing.Size(471, 292);
            this.pnlRobixGraphic.TabIndex = 0;
            // 
            // pnlMotorMove
            // 
            this.pnlMotorMove.Controls.Add(this.lblMotorMoveTitle);
            this.pnlMotorMove.Controls.Add(this.trkMotorPosition7);
            this.pnlMotorMove.Controls.Add(this.lblMotor1Pos);
            this.pnlMotorMove.Controls.Add(this.lblMotor7Pos);
            this.pnlMotorMove.Controls.Add(this.trkMotorPosition1);
            this.pnlMotorMove.Controls.Add(this.btnAddMoveMotorToSeries);
            this.pnlMotorMove.Controls.Add(this.btnAddMoveMotor);
            this.pnlMotorMove.Controls.Add(this.trkMotorPosition6);
            this.pnlMotorMove.Controls.Add(this.chkMotorLivePreview);
            this.pnlMotorMove.Controls.Add(this.trkMotorPosition5);
            this.pnlMotorMove.Controls.Add(this.lblMotor2Pos);
            this.pnlMotorMove.Controls.Add(this.trkMotorPosition4);
            this.pnlMotorMove.Controls.Add(this.lblMotor3Pos);
            this.pnlMotorMove.Controls.Add(this.trkMotorPosition3);
            this.pnlMotorMove.Controls.Add(this.lblMotor4Pos);
            this.pnlMotorMove.Controls.Add(this.trkMotorPosition2);
            this.pnlMotorMove.Controls.Add(this.lblMotor5Pos);
            this.pnlMotorMove.Controls.Add(this.lblMotor6Pos);
            this.pnlMotorMove.Location = new System.Drawing.Point(16, 36);
            this.pnlMotorMove.Name = "pnlMotorMove";
            this.pnlMotorMove.Size = new System.Drawing.Size(444, 236);
            this.pnlMotorMove.TabIndex = 16;
            // 
            // lblMotorMoveTitle
            // 
            this.lblMotorMoveTitle.Location = new System.Drawing.Point(176, 7);
            this.lblMotorMoveTitle.Name = "lblMotorMoveTitle";
            this.lblMotorMoveTitle.Size = new System.Drawing.Size(100, 23);
            this.lblMotorMoveTitle.TabIndex = 26;
            this.lblMotorMoveTitle.Text = "Servo Positions";
            this.lblMotorMoveTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trkMotorPosition7
            // 
            this.trkMotorPosition7.LargeChange = 10;
            this.trkMotorPosition7.Location = new System.Drawing.Point(309, 56);
            this.trkMotorPosition7.Maximum = 1400;
            this.trkMotorPosition7.Minimum = -1400;
            this.trkMotorPosition7.Name = "trkMotorPosition7";
            this.trkMotorPosition7.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trkMotorPosition7.Size = new System.Drawing.Size(45, 141);
            this.trkMotorPosition7.TabIndex = 25;
            this.trkMotorPosition7.TickFrequency = 200;
            this.trkMotorPosition7.Scroll += new System.EventHandler(this.trkMotorPosition7_Scroll);
            // 
            // lblMotor1Pos
            // 
            this.lblMotor1Pos.Location = new System.Drawing.Point(3, 37);
            this.lblMotor1Pos.Name = "lblMotor1Pos";
            this.lblMotor1Pos.Size = new System.Drawing.Size(45, 16);
            this.lblMotor1Pos.TabIndex = 10;
            this.lblMotor1Pos.Text = "0";
            this.lblMotor1Pos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMotor7Pos
            // 
            this.lblMotor7Pos.Location = new System.Drawing.Point(309, 37);
            this.lblMotor7Pos.Name = "lblMotor7Pos";
            this.lblMotor7Pos.Size = new System.Drawing.Size(45, 16);
            this.lblMotor7Pos.TabIndex = 24;
            this.lblMotor7Pos.Text = "0";
            this.lblMotor7Pos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trkMotorPosition1
            // 
            this.trkMotorPosition1.LargeChange = 10;
            this.trkMotorPosition1.Location = new System.Drawing.Point(6, 56);
            this.trkMotorPosition1.Maximum = 1400;
            this.trkMotorPosition1.Minimum = -1400;
            this.trkMotorPosition1.Name = "trkMotorPosition1";
            this.trkMotorPosition1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trkMotorPosition1.Size = new System.Drawing.Size(45, 141);
            this.trkMotorPosition1.TabIndex = 0;
            this.trkMotorPosition1.TickFrequency = 200;
            this.trkMotorPosition1.Scroll += new System.EventHandler(this.trkMotorPosition1_Scroll);
            // 
            // btnAddMoveMotorToSeries
            // 
            this.btnAddMoveMotorToSeries.Location = new System.Drawing.Point(333, 63);
            this.btnAddMoveMotorToSeries.Name = "btnAddMoveMotorToSeries";
            this.btnAddMoveMotorToSeries.Size = new System.Drawing.Size(99, 23);
            this.btnAddMoveMotorToSeries.TabIndex = 9;
            this.btnAddMoveMotorToSeries.Text = "Update Selected";
            this.btnAddMoveMotorToSeries.UseVisualStyleBackColor = true;
            this.btnAddMoveMotorToSeries.Click += new System.EventHandler(this.btnAddMoveMotorToSeries_Click);
            // 
            // btnAddMoveMotor
            // 
            this.btnAddMoveMotor.Location = new System.Drawing.Point(333, 92);
            this.btnAddMoveMotor.Name = "btnAddMoveMotor";
            this.btnAddMoveMotor.Size = new System.Drawing.Size(99, 23);
            this.btnAddMoveMotor.TabIndex = 2;
            this.btnAddMoveMotor.Text = "Add to Macro";
            this.btnAddMoveMotor.UseVisualStyleBackColor = true;
            this.btnAddMoveMotor.Click += new System.EventHandler(this.btnAddMoveMotor_Click);
            // 
            // trkMotorPosition6
            // 
            this.trkMotorPosition6.LargeChange = 10;
            this.trkMotorPosition6.Location = new System.Drawing.Point(258, 56);
            this.trkMotorPosition6.Maximum = 1400;
            this.trkMotorPosition6.Minimum = -1400;
            this.trkMotorPosition6.Name = "trkMotorPosition6";
            this.trkMotorPosition6.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trkMotorPosition6.Size = new System.Drawing.Size(45, 141);
            this.trkMotorPosition6.TabIndex = 23;
            this.trkMotorPosition6.TickFrequency = 200;
            this.trkMotorPosition6.Scroll += new System.EventHandler(this.trkMotorPosition6_Scroll);
            // 
            // chkMotorLivePreview
            // 
            this.chkMotorLivePreview.AutoSize = true;
            this.chkMotorLivePreview.Checked = true;
            this.chkMotorLivePreview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMotorLivePreview.Location = new System.Drawing.Point(333, 40);
            this.chkMotorLivePreview.Name = "chkMotorLivePreview";
            this.chkMotorLivePreview.Size = new System.Drawing.Size(87, 17);
            this.chkMotorLivePreview.TabIndex = 11;
            this.chkMotorLivePreview.Text = "Live Preview";
            this.chkMotorLivePreview.UseVisualStyleBackColor = true;
            // 
            // trkMotorPosition5
            // 
            this.trkMotorPosition5.LargeChange = 10;
            this.trkMotorPosition5.Location = new System.Drawing.Point(210, 56);
            this.trkMotorPosition5.Maximum = 1400;
            this.trkMotorPosition5.Minimum = -1400;
            this.trkMotorPosition5.Name = "trkMotorPosition5";
            this.trkMotorPosition5.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trkMotorPosition5.Size = new System.Drawing.Size(45, 141);
            this.trkMotorPosition5.TabIndex = 22;
            this.trkMotorPosition5.TickFrequency = 200;
            this.trkMotorPosition5.Scroll += new System.EventHandler(this.trkMotorPosition5_Scroll);
            // 
            // lblMotor2Pos
            // 
            this.lblMotor2Pos.Location = new System.Drawing.Point(54, 37);
            this.lblMotor2Pos.Name = "lblMotor2Pos";
            this.lblMotor2Pos.Size = new System.Drawing.Size(45, 16);
            this.lblMotor2Pos.TabIndex = 12;
            this.lblMotor2Pos.Text = "0";
            this.lblMotor2Pos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trkMotorPosition4
            // 
            this.trkMotorPosition4.LargeChange = 10;
            this.trkMotorPosition4.Location = new System.Drawing.Point(156, 56);
            this.trkMotorPosition4.Maximum = 1400;
            this.trkMotorPosition4.Minimum = -1400;
            this.trkMotorPosition4.Name = "trkMotorPosition4";
            this.trkMotorPosition4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trkMotorPosition4.Size = new System.Drawing.Size(45, 141);
            this.trkMotorPosition4.TabIndex = 21;
            this.trkMotorPosition4.TickFrequency = 200;
            this.trkMotorPosition4.Scroll += new System.EventHandler(this.trkMotorPosition4_Scroll);
            // 
            // lblMotor3Pos
            // 
            this.lblMotor3Pos.Location = new System.Drawing.Point(105, 37);
            this.lblMotor3Pos.Name = "lblMotor3Pos";
            this.lblMotor3Pos.Size = new System.Drawing.Size(45, 16);
            this.lblMotor3Pos.TabIndex = 13;
            this.lblMotor3Pos.Text = "0";
            this.lblMotor3Pos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trkMotorPosition3
            // 
            this.trkMotorPosition3.LargeChange = 10;
            this.trkMotorPosition3.Location = new System.Drawing.Point(105, 56);
            this.trkMotorPosition3.Maximum = 1400;
            this.trkMotorPosition3.Minimum = -1400;
            this.trkMotorPosition3.Name = "trkMotorPosition3";
            this.trkMotorPosition3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trkMotorPosition3.Size = new System.Drawing.Size(45, 141);
            this.trkMotorPosition3.TabIndex = 20;
            this.trkMotorPosition3.TickFrequency = 200;
            this.trkMotorPosition3.Scroll += new System.EventHandler(this.trkMotorPosition3_Scroll);
            // 
            // lblMotor4Pos
            // 
            this.lblMotor4Pos.Location = new System.Drawing.Point(156, 37);
            this.lblMotor4Pos.Name = "lblMotor4Pos";
            this.lblMotor4Pos.Size = new System.Drawing.Size(45, 16);
            this.lblMotor4Pos.TabIndex = 14;
            this.lblMotor4Pos.Text = "0";
            this.lblMotor4Pos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trkMotorPosition2
            // 
            this.trkMotorPosition2.LargeChange = 10;
            this.trkMotorPosition2.Location = new System.Drawing.Point(54, 56);
            this.trkMotorPosition2.Maximum = 1400;
            this.trkMotorPosition2.Minimum = -1400;
            this.trkMotorPosition2.Name = "trkMotorPosition2";
            this.trkMotorPosition2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trkMotorPosition2.Size = new System.Drawing.Size(45, 141);
            this.trkMotorPosition2.TabIndex = 19;
            this.trkMotorPosition2.TickFrequency = 200;
            this.trkMotorPosition2.Scroll += new System.EventHandler(this.trkMotorPosition2_Scroll);
            // 
            // lblMotor5Pos
            // 
            this.lblMotor5Pos.Location = new System.Drawing.Point(207, 37);
            this.lblMotor5Pos.Name = "lblMotor5Pos";
            this.lblMotor5Pos.Size = new System.Drawing.Size(45, 16);
            this.lblMotor5Pos.TabIndex = 15;
            this.lblMotor5Pos.Text = "0";
            this.lblMotor5Pos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMotor6Pos
            // 
            this.lblMotor6Pos.Location = new System.Drawing.Point(258, 37);
            this.lblMotor6Pos.Name = "lblMotor6Pos";
            this.lblMotor6Pos.Size = new System.Drawing.Size(45, 16);
            this.lblMotor6Pos.TabIndex = 16;
            this.lblMotor6Pos.Text = "0";
            this.lblMotor6Pos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVirtualArm
            // 
            this.lblVirtualArm.Location = new System.Drawing.Point(147, 4);
            this.lblVirtualArm.Name = "lblVirtualArm";
            this.lblVirtualArm.Size = new System.Drawing.Size(100, 23);
            this.lblVirtualArm.TabIndex = 14;
            this.lblVirtualArm.Text = "Arm Position";
            this.lblVirtualArm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbMotors
            // 
            this.cmbMotors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMotors.FormattingEnabled = true;
            this.cmbMotors.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.cmbMotors.Location = new System.Drawing.Point(6, 20);
            this.cmbMotors.Name = "cmbMotors";
            this.cmbMotors.Size = new System.Drawing.Size(54, 21);
            this.cmbMotors.TabIndex = 0;
            // 
            // pnlCommands
            // 
            this.pnlCommands.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCommands.Controls.Add(this.pnlMotorPower);
            this.pnlCommands.Controls.Add(this.pnlWait);
            this.pnlCommands.Controls.Add(this.pnlCallMacro);
            this.pnlCommands.Controls.Add(this.pnlAddMacro);
            this.pnlCommands.Controls.Add(this.btnSave);
            this.pnlCommands.Controls.Add(this.btnLoad);
            this.pnlCommands.Controls.Add(this.groupBox5);
            this.pnlCommands.Controls.Add(this.lblCommands);
            this.pnlCommands.Location = new System.Drawing.Point(489, 12);
            this.pnlCommands.Name = "pnlCommands";
            this.pnlCommands.Size = new System.Drawing.Size(483, 292);
            this.pnlCommands.TabIndex = 1;
            // 
            // pnlMotorPower
            // 
            this.pnlMotorPower.Controls.Add(this.lblMotorPowerTitle);
            this.pnlMotorPower.Controls.Add(this.btnMotorOn);
            this.pnlMotorPower.Controls.Add(this.btnMotorOff);
            this.pnlMotorPower.Controls.Add(this.cmbMotors);
            this.pnlMotorPower.Location = new System.Drawing.Point(237, 112);
            this.pnlMotorPower.Name = "pnlMotorPower";
            this.pnlMotorPower.Size = new System.Drawing.Size(201, 52);
            this.pnlMotorPower.TabIndex = 29;
            // 
            // lblMotorPowerTitle
            // 
            this.lblMotorPowerTitle.Location = new System.Drawing.Point(50, 0);
            this.lblMotorPowerTitle.Name = "lblMotorPowerTitle";
            this.lblMotorPowerTitle.Size = new System.Drawing.Size(100, 23);
            this.lblMotorPowerTitle.TabIndex = 14;
            this.lblMotorPowerTitle.Text = "Servo On/Off";
            this.lblMotorPowerTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnMotorOn
            // 
            this.btnMotorOn.Location = new System.Drawing.Point(70, 18);
            this.btnMotorOn.Name = "btnMotorOn";
            this.btnMotorOn.Size = new System.Drawing.Size(57, 23);
            this.btnMotorOn.TabIndex = 9;
            this.btnMotorOn.Text = "On";
            this.btnMotorOn.UseVisualStyleBackColor = true;
            this.btnMotorOn.Click += new System.EventHandler(this.btnMotorOn_Click);
            // 
            // btnMotorOff
            // 
            this.btnMotorOff.Location = new System.Drawing.Point(133, 18);
            this.btnMotorOff.Name = "btnMotorOff";
            this.btnMotorOff.Size = new System.Drawing.Size(63, 23);
            this.btnMotorOff.TabIndex = 8;
            this.btnMotorOff.Text = "Off";
            this.btnMotorOff.UseVisualStyleBackColor = true;
            this.btnMotorOff.Click += new System.EventHandler(this.btnMotorOff_Click);
            // 
            // pnlWait
            // 
            this.pnlWait.Controls.Add(this.lblWaitTitle);
            this.pnlWait.Controls.Add(this.txtDeciseconds);
            this.pnlWait.Controls.Add(this.btnWaitAdd);
            this.pnlWait.Location = new System.Drawing.Point(28, 111);
            this.pnlWait.Name = "pnlWait";
            this.pnlWait.Size = new System.Drawing.Size(202, 53);
            this.pnlWait.TabIndex = 28;
            // 
            // lblWaitTitle
            // 
            this.lblWaitTitle.Location = new System.Drawing.Point(53, 1);
            this.lblWaitTitle.Name = "lblWaitTitle";
            this.lblWaitTitle.Size = new System.Drawing.Size(100, 23);
            this.lblWaitTitle.TabIndex = 14;
            this.lblWaitTitle.Text = "Wait";
            this.lblWaitTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDeciseconds
            // 
            this.txtDeciseconds.Location = new System.Drawing.Point(6, 22);
            this.txtDeciseconds.Name = "txtDeciseconds";
            this.txtDeciseconds.Size = new System.Drawing.Size(109, 20);
            this.txtDeciseconds.TabIndex = 7;
            // 
            // btnWaitAdd
            // 
            this.btnWaitAdd.Location = new System.Drawing.Point(121, 20);
            this.btnWaitAdd.Name = "btnWaitAdd";
            this.btnWaitAdd.Size = new System.Drawing.Size(75, 23);
            this.btnWaitAdd.TabIndex = 8;
            this.btnWaitAdd.Text = "Add";
            this.btnWaitAdd.UseVisualStyleBackColor = true;
            this.btnWaitAdd.Click += new System.EventHandler(this.btnWaitAdd_Click);
            // 
            // pnlCallMacro
            // 
            this.pnlCallMacro.Controls.Add(this.lblCallMacroTitle);
            this.pnlCallMacro.Controls.Add(this.cmbCallMacro);
            this.pnlCallMacro.Controls.Add(this.btnCallMacroAdd);
            this.pnlCallMacro.Location = new System.Drawing.Point(237, 43);
            this.pnlCallMacro.Name = "pnlCallMacro";
            this.pnlCallMacro.Size = new System.Drawing.Size(201, 62);
            this.pnlCallMacro.TabIndex = 27;
            // 
            // lblCallMacroTitle
            // 
            this.lblCallMacroTitle.Location = new System.Drawing.Point(50, 4);
            this.lblCallMacroTitle.Name = "lblCallMacroTitle";
            this.lblCallMacroTitle.Size = new System.Drawing.Size(100, 23);
            this.lblCallMacroTitle.TabIndex = 14;
            this.lblCallMacroTitle.Text = "Call Macro";
            this.lblCallMacroTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbCallMacro
            // 
            this.cmbCallMacro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCallMacro.FormattingEnabled = true;
            this.cmbCallMacro.Location = new System.Drawing.Point(6, 30);
            this.cmbCallMacro.Name = "cmbCallMacro";
            this.cmbCallMacro.Size = new System.Drawing.Size(109, 21);
            this.cmbCallMacro.TabIndex = 6;
            // 
            // btnCallMacroAdd
            // 
            this.btnCallMacroAdd.Location = new System.Drawing.Point(121, 28);
            this.btnCallMacroAdd.Name = "btnCallMacroAdd";
            this.btnCallMacroAdd.Size = new System.Drawing.Size(75, 23);
            this.btnCallMacroAdd.TabIndex = 5;
            this.btnCallMacroAdd.Text = "Add";
            this.btnCallMacroAdd.UseVisualStyleBackColor = true;
            this.btnCallMacroAdd.Click += new System.EventHandler(this.btnCallMacroAdd_Click);
            // 
            // pnlAddMacro
            // 
            this.pnlAddMacro.Controls.Add(this.lblAddMacroTitle);
            this.pnlAddMacro.Controls.Add(this.txtMacroName);
            this.pnlAddMacro.Controls.Add(this.btnAddMacro);
            this.pnlAddMacro.Location = new System.Drawing.Point(28, 43);
            this.pnlAddMacro.Name = "pnlAddMacro";
            this.pnlAddMacro.Size = new System.Drawing.Size(202, 62);
            this.pnlAddMacro.TabIndex = 26;
            // 
            // lblAddMacroTitle
            // 
            this.lblAddMacroTitle.Location = new System.Drawing.Point(53, 4);
            this.lblAddMacroTitle.Name = "lblAddMacroTitle";
            this.lblAddMacroTitle.Size = new System.Drawing.Size(100, 23);
            this.lblAddMacroTitle.TabIndex = 14;
            this.lblAddMacroTitle.Text = "Add Macro";
            this.lblAddMacroTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMacroName
            // 
            this.txtMacroName.Location = new System.Drawing.Point(6, 30);
            this.txtMacroName.Name = "txtMacroName";
            this.txtMacroName.Size = new System.Drawing.Size(109, 20);
            this.txtMacroName.TabIndex = 4;
            // 
            // btnAddMacro
            // 
            this.btnAddMacro.Location = new System.Drawing.Point(121, 27);
            this.btnAddMacro.Name = "btnAddMacro";
            this.btnAddMacro.Size = new System.Drawing.Size(75, 23);
            this.btnAddMacro.TabIndex = 5;
            this.btnAddMacro.Text = "Create";
            this.btnAddMacro.UseVisualStyleBackColor = true;
            this.btnAddMacro.Click += new System.EventHandler(this.btnAddMacro_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(410, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(59, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(345, 7);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(59, 23);
            this.btnLoad.TabIndex = 6;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtCustomCode);
            this.groupBox5.Controls.Add(this.btnAddCustomCode);
            this.groupBox5.Location = new System.Drawing.Point(28, 163);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(410, 52);
            this.groupBox5.TabIndex = 12;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Custom CodeLine";
            // 
            // txtCustomCode
            // 
            this.txtCustomCode.Location = new System.Drawing.Point(6, 19);
            this.txtCustomCode.Name = "txtCustomCode";
            this.txtCustomCode.Size = new System.Drawing.Size(313, 20);
            this.txtCustomCode.TabIndex = 4;
            // 
            // btnAddCustomCode
            // 
            this.btnAddCustomCode.Location = new System.Drawing.Point(325, 17);
            this.btnAddCustomCode.Name = "btnAddCustomCode";
            this.btnAddCustomCode.Size = new System.Drawing.Size(75, 23);
            this.btnAddCustomCode.TabIndex = 5;
            this.btnAddCustomCode.Text = "Add";
            this.btnAddCustomCode.UseVisualStyleBackColor = true;
            this.btnAddCustomCode.Click += new System.EventHandler(this.btnAddCustomCode_Click);
            // 
            // lblCommands
            // 
            this.lblCommands.Location = new System.Drawing.Point(178, 4);
            this.lblCommands.Name = "lblCommands";
            this.lblCommands.Size = new System.Drawing.Size(100, 23);
            this.lblCommands.TabIndex = 13;
            this.lblCommands.Text = "Commands";
            this.lblCommands.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlScriptEditorContainer
            // 
            this.pnlScriptEditorContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlScriptEditorContainer.Controls.Add(this.lblCode);
            this.pnlScriptEditorContainer.Controls.Add(this.pnlScriptEditorMain);
            this.pnlScriptEditorContainer.Location = new System.Drawing.Point(12, 310);
            this.pnlScriptEditorContainer.Name = "pnlScriptEditorContainer";
            this.pnlScriptEditorContainer.Size = new System.Drawing.Size(960, 342);
            this.pnlScriptEditorContainer.TabIndex = 1;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(426, 12);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(100, 22);
            this.lblCode.TabIndex = 15;
            this.lblCode.Text = "Code Preview";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlScriptEditorMain
            // 
            this.pnlScriptEditorMain.Controls.Add(this.scrMainScrollbar);
            this.pnlScriptEditorMain.Location = new System.Drawing.Point(16, 78);
            this.pnlScriptEditorMain.Name = "pnlScriptEditorMain";
            this.pnlScriptEditorMain.Size = new System.Drawing.Size(727, 249);
            this.pnlScriptEditorMain.TabIndex = 0;
            // 
            // scrMainScrollbar
            // 
            this.scrMainScrollbar.LargeChange = 1;
            this.scrMainScrollbar.Location = new System.Drawing.Point(709, 0);
            this.scrMainScrollbar.Maximum = 0;
            this.scrMainScrollbar.Name = "scrMainScrollbar";
            this.scrMainScrollbar.Size = new System.Drawing.Size(18, 251);
            this.scrMainScrollbar.TabIndex = 0;
            this.scrMainScrollbar.ValueChanged += new System.EventHandler(this.scrMainScrollbar_ValueChanged);
            // 
            // tmrRobixLivePreview
            // 
            this.tmrRobixLivePreview.Enabled = true;
            this.tmrRobixLivePreview.Tick += new System.EventHandler(this.tmrRobixLivePreview_Tick);
            // 
            // FrmScriptBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(992, 666);
            this.Controls.Add(this.pnlScriptEditorContainer);
            this.Controls.Add(this.pnlCommands);
            this.Controls.Add(this.pnlRobixGraphic);
            this.MinimumSize = new System.Drawing.Size(1000, 700);
            this.Name = "FrmScriptBuilder";
            this.Text = "Script Builder";
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.ResizeEnd += new System.EventHandler(this.Form1_ResizeEnd);
            this.pnlRobixGraphic.ResumeLayout(false);
            this.pnlMotorMove.ResumeLayout(false);
            this.pnlMotorMove.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkMotorPosition7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkMotorPosition1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkMotorPosition6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkMotorPosition5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkMotorPosition4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkMotorPosition3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkMotorPosition2)).EndInit();
            this.pnlCommands.ResumeLayout(false);
            this.pnlMotorPower.ResumeLayout(false);
            this.pnlWait.ResumeLayout(false);
            this.pnlWait.PerformLayout();
            this.pnlCallMacro.ResumeLayout(false);
            this.pnlAddMacro.ResumeLayout(false);
            this.pnlAddMacro.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.pnlScriptEditorContainer.ResumeLayout(false);
            this.pnlScriptEditorMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlRobixGraphic;
        private System.Windows.Forms.Panel pnlCommands;
        private System.Windows.Forms.Panel pnlScriptEditorContainer;
        private System.Windows.Forms.Panel pnlScriptEditorMain;
        private System.Windows.Forms.Button btnAddMacro;
        private System.Windows.Forms.TextBox txtMacroName;
        private System.Windows.Forms.Button btnWaitAdd;
        private System.Windows.Forms.TextBox txtDeciseconds;
        private System.Windows.Forms.Label lblVirtualArm;
        private System.Windows.Forms.Label lblCommands;
        private System.Windows.Forms.Button btnCallMacroAdd;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnMotorOff;
        private System.Windows.Forms.Button btnMotorOn;
        private System.Windows.Forms.VScrollBar scrMainScrollbar;
        private System.Windows.Forms.ComboBox cmbCallMacro;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtCustomCode;
        private System.Windows.Forms.Button btnAddCustomCode;
        private System.Windows.Forms.CheckBox chkMotorLivePreview;
        private System.Windows.Forms.Label lblMotor1Pos;
        private System.Windows.Forms.Button btnAddMoveMotorToSeries;
        private System.Windows.Forms.Button btnAddMoveMotor;
        private System.Windows.Forms.ComboBox cmbMotors;
        private System.Windows.Forms.Label lblMotor6Pos;
        private System.Windows.Forms.Label lblMotor5Pos;
        private System.Windows.Forms.Label lblMotor4Pos;
        private System.Windows.Forms.Label lblMotor3Pos;
        private System.Windows.Forms.Label lblMotor2Pos;
        private System.Windows.Forms.TrackBar trkMotorPosition1;
        private System.Windows.Forms.TrackBar trkMotorPosition6;
        private System.Windows.Forms.TrackBar trkMotorPosition5;
        private System.Windows.Forms.TrackBar trkMotorPosition4;
        private System.Windows.Forms.TrackBar trkMotorPosition3;
        private System.Windows.Forms.TrackBar trkMotorPosition2;
        private System.Windows.Forms.Timer tmrRobixLivePreview;
        private System.Windows.Forms.TrackBar trkMotorPosition7;
        private System.Windows.Forms.Label lblMotor7Pos;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Panel pnlMotorMove;
        private System.Windows.Forms.Panel pnlAddMacro;
        private System.Windows.Forms.Panel pnlCallMacro;
        private System.Windows.Forms.Panel pnlWait;
        private System.Windows.Forms.Panel pnlMotorPower;
        private System.Windows.Forms.Label lblMotorPowerTitle;
        private System.Windows.Forms.Label lblWaitTitle;
        private System.Windows.Forms.Label lblCallMacroTitle;
        private System.Windows.Forms.Label lblAddMacroTitle;
        private System.Windows.Forms.Label lblMotorMoveTitle;
    }
}
