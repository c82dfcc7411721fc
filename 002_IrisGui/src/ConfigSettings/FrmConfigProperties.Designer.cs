namespace IrisGui.ConfigSettings
{
    partial class FrmConfigProperties
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnStartupProgramsLineUp = new System.Windows.Forms.Button();
            this.btnStartupProgramsLineDown = new System.Windows.Forms.Button();
            this.txtStartupProgramsNewLinePath = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtStartupProgramsNewLineTitle = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtStartupProgramsBinPath = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtStartupProgramsWindowTitle = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtStartupProgramsTimeBetween = new System.Windows.Forms.TextBox();
            this.btnStartupProgramsRemoveLine = new System.Windows.Forms.Button();
            this.btnStartupProgramsAddLine = new System.Windows.Forms.Button();
            this.lstStartupProgramsLines = new System.Windows.Forms.ListBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtGuiWindowsIconPath = new System.Windows.Forms.TextBox();
            this.txtGuiWindowsTitle = new System.Windows.Forms.TextBox();
            this.cmbGuiWindowsShow = new System.Windows.Forms.ComboBox();
            this.btnGuiWindowsAdd = new System.Windows.Forms.Button();
            this.btnGuiWindowsRemove = new System.Windows.Forms.Button();
            this.lstGuiWindowsList = new System.Windows.Forms.ListBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtPtInterfaceAttachment = new System.Windows.Forms.TextBox();
            this.txtPtInterfaceMessage = new System.Windows.Forms.TextBox();
            this.txtPtInterfaceTo = new System.Windows.Forms.TextBox();
            this.txtPtInterfaceType = new System.Windows.Forms.TextBox();
            this.txtPtInterfaceFlags = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnPtInterfaceAdd = new System.Windows.Forms.Button();
            this.btnPtInterfaceRemove = new System.Windows.Forms.Button();
            this.lstPtInterfaceLines = new System.Windows.Forms.ListBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCcpPort = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCcpIp = new System.Windows.Forms.TextBox();
            this.btnCcpRemove = new System.Windows.Forms.Button();
            this.txtCcpNewModuleName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnCcpAdd = new System.Windows.Forms.Button();
            this.lstCcpModules = new System.Windows.Forms.ListBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtGuiWindowsDisplayTitle = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(13, 13);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(616, 421);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnStartupProgramsLineUp);
            this.tabPage1.Controls.Add(this.btnStartupProgramsLineDown);
            this.tabPage1.Controls.Add(this.txtStartupProgramsNewLinePath);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtStartupProgramsNewLineTitle);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.txtStartupProgramsBinPath);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtStartupProgramsWindowTitle);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtStartupProgramsTimeBetween);
            this.tabPage1.Controls.Add(this.btnStartupProgramsRemoveLine);
            this.tabPage1.Controls.Add(this.btnStartupProgramsAddLine);
            this.tabPage1.Controls.Add(this.lstStartupProgramsLines);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(608, 395);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Startup Programs";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnStartupProgramsLineUp
            // 
            this.btnStartupProgramsLineUp.Location = new System.Drawing.Point(475, 10);
            this.btnStartupProgramsLineUp.Name = "btnStartupProgramsLineUp";
            this.btnStartupProgramsLineUp.Size = new System.Drawing.Size(127, 23);
            this.btnStartupProgramsLineUp.TabIndex = 4;
            this.btnStartupProgramsLineUp.Text = "Move Line Up";
            this.btnStartupProgramsLineUp.UseVisualStyleBackColor = true;
            this.btnStartupProgramsLineUp.Click += new System.EventHandler(this.btnStartupProgramsLineUp_Click);
            // 
            // btnStartupProgramsLineDown
            // 
            this.btnStartupProgramsLineDown.Location = new System.Drawing.Point(475, 40);
            this.btnStartupProgramsLineDown.Name = "btnStartupProgramsLineDown";
            this.btnStartupProgramsLineDown.Size = new System.Drawing.Size(127, 23);
            this.btnStartupProgramsLineDown.TabIndex = 5;
            this.btnStartupProgramsLineDown.Text = "Move Line Down";
            this.btnStartupProgramsLineDown.UseVisualStyleBackColor = true;
            this.btnStartupProgramsLineDown.Click += new System.EventHandler(this.btnStartupProgramsLineDown_Click);
            // 
            // txtStartupProgramsNewLinePath
            // 
            this.txtStartupProgramsNewLinePath.Location = new System.Drawing.Point(305, 368);
            this.txtStartupProgramsNewLinePath.Name = "txtStartupProgramsNewLinePath";
            this.txtStartupProgramsNewLinePath.Size = new System.Drawing.Size(216, 20);
            this.txtStartupProgramsNewLinePath.TabIndex = 8;
            this.txtStartupProgramsNewLinePath.TextChanged += new System.EventHandler(this.txtStartupProgramsNewLinePath_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(228, 371);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Relative Path";
            // 
            // txtStartupProgramsNewLineTitle
            // 
            this.txtStartupProgramsNewLineTitle.Location = new System.Drawing.Point(41, 368);
            this.txtStartupProgramsNewLineTitle.Name = "txtStartupProgramsNewLineTitle";
            this.txtStartupProgramsNewLineTitle.Size = new System.Drawing.Size(181, 20);
            this.txtStartupProgramsNewLineTitle.TabIndex = 7;
            this.txtStartupProgramsNewLineTitle.TextChanged += new System.EventHandler(this.txtStartupProgramsNewLineTitle_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 371);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Title";
            // 
            // txtStartupProgramsBinPath
            // 
            this.txtStartupProgramsBinPath.Location = new System.Drawing.Point(182, 59);
            this.txtStartupProgramsBinPath.Name = "txtStartupProgramsBinPath";
            this.txtStartupProgramsBinPath.Size = new System.Drawing.Size(218, 20);
            this.txtStartupProgramsBinPath.TabIndex = 2;
            this.txtStartupProgramsBinPath.Leave += new System.EventHandler(this.txtStartupProgramsBinPath_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Relative Path To Iris Bin";
            // 
            // txtStartupProgramsWindowTitle
            // 
            this.txtStartupProgramsWindowTitle.Location = new System.Drawing.Point(182, 33);
            this.txtStartupProgramsWindowTitle.Name = "txtStartupProgramsWindowTitle";
            this.txtStartupProgramsWindowTitle.Size = new System.Drawing.Size(218, 20);
            this.txtStartupProgramsWindowTitle.TabIndex = 1;
            this.txtStartupProgramsWindowTitle.Leave += new System.EventHandler(this.txtStartupProgramsWindowTitle_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(169, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Done When Window Title Present";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Time Between Launches (ms)";
            // 
            // txtStartupProgramsTimeBetween
            // 
            this.txtStartupProgramsTimeBetween.Location = new System.Drawing.Point(182, 7);
            this.txtStartupProgramsTimeBetween.Name = "txtStartupProgramsTimeBetween";
            this.txtStartupProgramsTimeBetween.Size = new System.Drawing.Size(218, 20);
            this.txtStartupProgramsTimeBetween.TabIndex = 0;
            this.txtStartupProgramsTimeBetween.Leave += new System.EventHandler(this.txtStartupProgramsTimeBetween_Leave);
            // 
            // btnStartupProgramsRemoveLine
            // 
            this.btnStartupProgramsRemoveLine.Location = new System.Drawing.Point(475, 69);
            this.btnStartupProgramsRemoveLine.Name = "btnStartupProgramsRemoveLine";
            this.btnStartupProgramsRemoveLine.Size = new System.Drawing.Size(127, 23);
            this.btnStartupProgramsRemoveLine.TabIndex = 6;
            this.btnStartupProgramsRemoveLine.Text = "Remove Selected Line";
            this.btnStartupProgramsRemoveLine.UseVisualStyleBackColor = true;
            this.btnStartupProgramsRemoveLine.Click += new System.EventHandler(this.btnStartupProgramsRemoveLine_Click);
            // 
            // btnStartupProgramsAddLine
            // 
            this.btnStartupProgramsAddLine.Location = new System.Drawing.Point(527, 366);
            this.btnStartupProgramsAddLine.Name = "btnStartupProgramsAddLine";
            this.btnStartupProgramsAddLine.Size = new System.Drawing.Size(75, 23);
            this.btnStartupProgramsAddLine.TabIndex = 9;
            this.btnStartupProgramsAddLine.Text = "Add Line";
            this.btnStartupProgramsAddLine.UseVisualStyleBackColor = true;
            this.btnStartupProgramsAddLine.Click += new System.EventHandler(this.btnStartupProgramsAddLine_Click);
            // 
            // lstStartupProgramsLines
            // 
            this.lstStartupProgramsLines.FormattingEnabled = true;
            this.lstStartupProgramsLines.Location = new System.Drawing.Point(7, 98);
            this.lstStartupProgramsLines.Name = "lstStartupProgramsLines";
            this.lstStartupProgramsLines.Size = new System.Drawing.Size(595, 264);
            this.lstStartupProgramsLines.TabIndex = 3;
            this.lstStartupProgramsLines.SelectedIndexChanged += new System.EventHandler(this.lstStartupProgramsLines_SelectedIndexChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.txtGuiWindowsDisplayTitle);
            this.tabPage4.Controls.Add(this.label16);
            this.tabPage4.Controls.Add(this.label15);
            this.tabPage4.Controls.Add(this.label14);
            this.tabPage4.Controls.Add(this.txtGuiWindowsIconPath);
            this.tabPage4.Controls.Add(this.txtGuiWindowsTitle);
            this.tabPage4.Controls.Add(this.cmbGuiWindowsShow);
            this.tabPage4.Controls.Add(this.btnGuiWindowsAdd);
            this.tabPage4.Controls.Add(this.btnGuiWindowsRemove);
            this.tabPage4.Controls.Add(this.lstGuiWindowsList);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(608, 395);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "GUI Windows";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(74, 318);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 13);
            this.label15.TabIndex = 7;
            this.label15.Text = "Icon Path";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 341);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 13);
            this.label14.TabIndex = 6;
            this.label14.Text = "Form Title";
            // 
            // txtGuiWindowsIconPath
            // 
            this.txtGuiWindowsIconPath.Location = new System.Drawing.Point(133, 315);
            this.txtGuiWindowsIconPath.Name = "txtGuiWindowsIconPath";
            this.txtGuiWindowsIconPath.Size = new System.Drawing.Size(173, 20);
            this.txtGuiWindowsIconPath.TabIndex = 5;
            // 
            // txtGuiWindowsTitle
            // 
            this.txtGuiWindowsTitle.Location = new System.Drawing.Point(85, 341);
            this.txtGuiWindowsTitle.Name = "txtGuiWindowsTitle";
            this.txtGuiWindowsTitle.Size = new System.Drawing.Size(221, 20);
            this.txtGuiWindowsTitle.TabIndex = 4;
            // 
            // cmbGuiWindowsShow
            // 
            this.cmbGuiWindowsShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGuiWindowsShow.FormattingEnabled = true;
            this.cmbGuiWindowsShow.Items.AddRange(new object[] {
            "Show",
            "Hide"});
            this.cmbGuiWindowsShow.Location = new System.Drawing.Point(3, 312);
            this.cmbGuiWindowsShow.Name = "cmbGuiWindowsShow";
            this.cmbGuiWindowsShow.Size = new System.Drawing.Size(65, 21);
            this.cmbGuiWindowsShow.TabIndex = 3;
            // 
            // btnGuiWindowsAdd
            // 
            this.btnGuiWindowsAdd.Location = new System.Drawing.Point(312, 365);
            this.btnGuiWindowsAdd.Name = "btnGuiWindowsAdd";
            this.btnGuiWindowsAdd.Size = new System.Drawing.Size(75, 23);
            this.btnGuiWindowsAdd.TabIndex = 2;
            this.btnGuiWindowsAdd.Text = "Add";
            this.btnGuiWindowsAdd.UseVisualStyleBackColor = true;
            this.btnGuiWindowsAdd.Click += new System.EventHandler(this.btnGuiWindowsAdd_Click);
            // 
            // btnGuiWindowsRemove
            // 
            this.btnGuiWindowsRemove.Location = new System.Drawing.Point(493, 313);
            this.btnGuiWindowsRemove.Name = "btnGuiWindowsRemove";
            this.btnGuiWindowsRemove.Size = new System.Drawing.Size(112, 23);
            this.btnGuiWindowsRemove.TabIndex = 1;
            this.btnGuiWindowsRemove.Text = "Remove Selected";
            this.btnGuiWindowsRemove.UseVisualStyleBackColor = true;
            this.btnGuiWindowsRemove.Click += new System.EventHandler(this.btnGuiWindowsRemove_Click);
            // 
            // lstGuiWindowsList
            // 
            this.lstGuiWindowsList.FormattingEnabled = true;
            this.lstGuiWindowsList.Location = new System.Drawing.Point(4, 3);
            this.lstGuiWindowsList.Name = "lstGuiWindowsList";
            this.lstGuiWindowsList.Size = new System.Drawing.Size(601, 303);
            this.lstGuiWindowsList.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtPtInterfaceAttachment);
            this.tabPage2.Controls.Add(this.txtPtInterfaceMessage);
            this.tabPage2.Controls.Add(this.txtPtInterfaceTo);
            this.tabPage2.Controls.Add(this.txtPtInterfaceType);
            this.tabPage2.Controls.Add(this.txtPtInterfaceFlags);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.btnPtInterfaceAdd);
            this.tabPage2.Controls.Add(this.btnPtInterfaceRemove);
            this.tabPage2.Controls.Add(this.lstPtInterfaceLines);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(608, 395);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "PT Interface";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtPtInterfaceAttachment
            // 
            this.txtPtInterfaceAttachment.Location = new System.Drawing.Point(73, 369);
            this.txtPtInterfaceAttachment.Name = "txtPtInterfaceAttachment";
            this.txtPtInterfaceAttachment.Size = new System.Drawing.Size(395, 20);
            this.txtPtInterfaceAttachment.TabIndex = 6;
            // 
            // txtPtInterfaceMessage
            // 
            this.txtPtInterfaceMessage.Location = new System.Drawing.Point(74, 265);
            this.txtPtInterfaceMessage.Name = "txtPtInterfaceMessage";
            this.txtPtInterfaceMessage.Size = new System.Drawing.Size(394, 20);
            this.txtPtInterfaceMessage.TabIndex = 2;
            this.txtPtInterfaceMessage.TextChanged += new System.EventHandler(this.txtPtInterfaceMessage_TextChanged);
            // 
            // txtPtInterfaceTo
            // 
            this.txtPtInterfaceTo.Location = new System.Drawing.Point(74, 291);
            this.txtPtInterfaceTo.Name = "txtPtInterfaceTo";
            this.txtPtInterfaceTo.Size = new System.Drawing.Size(394, 20);
            this.txtPtInterfaceTo.TabIndex = 3;
            this.txtPtInterfaceTo.TextChanged += new System.EventHandler(this.txtPtInterfaceTo_TextChanged);
            // 
            // txtPtInterfaceType
            // 
            this.txtPtInterfaceType.Location = new System.Drawing.Point(74, 317);
            this.txtPtInterfaceType.Name = "txtPtInterfaceType";
            this.txtPtInterfaceType.Size = new System.Drawing.Size(394, 20);
            this.txtPtInterfaceType.TabIndex = 4;
            // 
            // txtPtInterfaceFlags
            // 
            this.txtPtInterfaceFlags.Location = new System.Drawing.Point(74, 343);
            this.txtPtInterfaceFlags.Name = "txtPtInterfaceFlags";
            this.txtPtInterfaceFlags.Size = new System.Drawing.Size(394, 20);
            this.txtPtInterfaceFlags.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 372);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(61, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "Attachment";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 346);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(32, 13);
            this.label12.TabIndex = 6;
            this.label12.Text = "Flags";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 320);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(31, 13);
            this.label11.TabIndex = 5;
            this.label11.Text = "Type";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 269);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Message";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 294);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(20, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "To";
            // 
            // btnPtInterfaceAdd
            // 
            this.btnPtInterfaceAdd.Location = new System.Drawing.Point(493, 367);
            this.btnPtInterfaceAdd.Name = "btnPtInterfaceAdd";
            this.btnPtInterfaceAdd.Size = new System.Drawing.Size(109, 23);
            this.btnPtInterfaceAdd.TabIndex = 7;
            this.btnPtInterfaceAdd.Text = "Add";
            this.btnPtInterfaceAdd.UseVisualStyleBackColor = true;
            this.btnPtInterfaceAdd.Click += new System.EventHandler(this.btnPtInterfaceAdd_Click);
            // 
            // btnPtInterfaceRemove
            // 
            this.btnPtInterfaceRemove.Location = new System.Drawing.Point(493, 264);
            this.btnPtInterfaceRemove.Name = "btnPtInterfaceRemove";
            this.btnPtInterfaceRemove.Size = new System.Drawing.Size(109, 23);
            this.btnPtInterfaceRemove.TabIndex = 1;
            this.btnPtInterfaceRemove.Text = "Remove Selected";
            this.btnPtInterfaceRemove.UseVisualStyleBackColor = true;
            this.btnPtInterfaceRemove.Click += new System.EventHandler(this.btnPtInterfaceRemove_Click);
            // 
            // lstPtInterfaceLines
            // 
            this.lstPtInterfaceLines.FormattingEnabled = true;
            this.lstPtInterfaceLines.Location = new System.Drawing.Point(7, 7);
            this.lstPtInterfaceLines.Name = "lstPtInterfaceLines";
            this.lstPtInterfaceLines.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstPtInterfaceLines.Size = new System.Drawing.Size(595, 251);
            this.lstPtInterfaceLines.TabIndex = 0;
            this.lstPtInterfaceLines.SelectedIndexChanged += new System.EventHandler(this.lstPtInterfaceLines_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.txtCcpPort);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.txtCcpIp);
            this.tabPage3.Controls.Add(this.btnCcpRemove);
            this.tabPage3.Controls.Add(this.txtCcpNewModuleName);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.btnCcpAdd);
            this.tabPage3.Controls.Add(this.lstCcpModules);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(608, 395);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "CCP";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(144, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(26, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Port";
            // 
            // txtCcpPort
            // 
            this.txtCcpPort.Location = new System.Drawing.Point(176, 22);
            this.txtCcpPort.Name = "txtCcpPort";
            this.txtCcpPort.Size = new System.Drawing.Size(79, 20);
            this.txtCcpPort.TabIndex = 1;
            this.txtCcpPort.Leave += new System.EventHandler(this.txtCcpPort_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "IP";
            // 
            // txtCcpIp
            // 
            this.txtCcpIp.Location = new System.Drawing.Point(29, 22);
            this.txtCcpIp.Name = "txtCcpIp";
            this.txtCcpIp.Size = new System.Drawing.Size(100, 20);
            this.txtCcpIp.TabIndex = 0;
            this.txtCcpIp.Leave += new System.EventHandler(this.txtCcpIp_Leave);
            // 
            // btnCcpRemove
            // 
            this.btnCcpRemove.Location = new System.Drawing.Point(491, 62);
            this.btnCcpRemove.Name = "btnCcpRemove";
            this.btnCcpRemove.Size = new System.Drawing.Size(111, 23);
            this.btnCcpRemove.TabIndex = 4;
            this.btnCcpRemove.Text = "Remove Selected";
            this.btnCcpRemove.UseVisualStyleBackColor = true;
            this.btnCcpRemove.Click += new System.EventHandler(this.btnCcpRemove_Click);
            // 
            // txtCcpNewModuleName
            // 
            this.txtCcpNewModuleName.Location = new System.Drawing.Point(110, 62);
            this.txtCcpNewModuleName.Name = "txtCcpNewModuleName";
            this.txtCcpNewModuleName.Size = new System.Drawing.Size(145, 20);
            this.txtCcpNewModuleName.TabIndex = 2;
            this.txtCcpNewModuleName.TextChanged += new System.EventHandler(this.txtCcpNewModuleName_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "New Module Name";
            // 
            // btnCcpAdd
            // 
            this.btnCcpAdd.Location = new System.Drawing.Point(261, 60);
            this.btnCcpAdd.Name = "btnCcpAdd";
            this.btnCcpAdd.Size = new System.Drawing.Size(75, 23);
            this.btnCcpAdd.TabIndex = 2;
            this.btnCcpAdd.Text = "Add Module";
            this.btnCcpAdd.UseVisualStyleBackColor = true;
            this.btnCcpAdd.Click += new System.EventHandler(this.btnCcpAdd_Click);
            // 
            // lstCcpModules
            // 
            this.lstCcpModules.FormattingEnabled = true;
            this.lstCcpModules.Location = new System.Drawing.Point(7, 86);
            this.lstCcpModules.Name = "lstCcpModules";
            this.lstCcpModules.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstCcpModules.Size = new System.Drawing.Size(595, 303);
            this.lstCcpModules.TabIndex = 3;
            this.lstCcpModules.SelectedIndexChanged += new System.EventHandler(this.lstCcpModules_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(15, 370);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(64, 13);
            this.label16.TabIndex = 8;
            this.label16.Text = "Display Title";
            // 
            // txtGuiWindowsDisplayTitle
            // 
            this.txtGuiWindowsDisplayTitle.Location = new System.Drawing.Point(85, 367);
            this.txtGuiWindowsDisplayTitle.Name = "txtGuiWindowsDisplayTitle";
            this.txtGuiWindowsDisplayTitle.Size = new System.Drawing.Size(221, 20);
            this.txtGuiWindowsDisplayTitle.TabIndex = 9;
            // 
            // FrmConfigProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(641, 446);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmConfigProperties";
            this.Text = "Properties Configuration";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtStartupProgramsTimeBetween;
        private System.Windows.Forms.Button btnStartupProgramsRemoveLine;
        private System.Windows.Forms.Button btnStartupProgramsAddLine;
        private System.Windows.Forms.ListBox lstStartupProgramsLines;
        private System.Windows.Forms.TextBox txtStartupProgramsBinPath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtStartupProgramsWindowTitle;
        private System.Windows.Forms.TextBox txtStartupProgramsNewLineTitle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtStartupProgramsNewLinePath;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnStartupProgramsLineUp;
        private System.Windows.Forms.Button btnStartupProgramsLineDown;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnPtInterfaceAdd;
        private System.Windows.Forms.Button btnPtInterfaceRemove;
        private System.Windows.Forms.ListBox lstPtInterfaceLines;
        private System.Windows.Forms.TextBox txtCcpNewModuleName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnCcpAdd;
        private System.Windows.Forms.ListBox lstCcpModules;
        private System.Windows.Forms.Button btnCcpRemove;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCcpPort;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtCcpIp;
        private System.Windows.Forms.TextBox txtPtInterfaceAttachment;
        private System.Windows.Forms.TextBox txtPtInterfaceMessage;
        private System.Windows.Forms.TextBox txtPtInterfaceTo;
        private System.Windows.Forms.TextBox txtPtInterfaceType;
        private System.Windows.Forms.TextBox txtPtInterfaceFlags;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TextBox txtGuiWindowsTitle;
        private System.Windows.Forms.ComboBox cmbGuiWindowsShow;
        private System.Windows.Forms.Button btnGuiWindowsAdd;
        private System.Windows.Forms.Button btnGuiWindowsRemove;
        private System.Windows.Forms.ListBox lstGuiWindowsList;
        private System.Windows.Forms.TextBox txtGuiWindowsIconPath;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtGuiWindowsDisplayTitle;
    }
}
