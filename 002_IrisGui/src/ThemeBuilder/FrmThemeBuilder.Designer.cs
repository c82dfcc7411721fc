namespace IrisGui.ThemeBuilder
{
    partial class FrmThemeBuilder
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
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblMainTitle = new System.Windows.Forms.Label();
            this.lblMainText = new System.Windows.Forms.Label();
            this.picBorderBottomRight = new System.Windows.Forms.PictureBox();
            this.picBorderBottomLeft = new System.Windows.Forms.PictureBox();
            this.picBorderTopRight = new System.Windows.Forms.PictureBox();
            this.picBorderTopLeft = new System.Windows.Forms.PictureBox();
            this.picBorderRight = new System.Windows.Forms.PictureBox();
            this.picBorderLeft = new System.Windows.Forms.PictureBox();
            this.picBorderBottom = new System.Windows.Forms.PictureBox();
            this.picBorderTop = new System.Windows.Forms.PictureBox();
            this.pnlInternal = new System.Windows.Forms.Panel();
            this.lblInteriorText = new System.Windows.Forms.Label();
            this.lblInteriorTitle = new System.Windows.Forms.Label();
            this.picBorderInternalBottomRight = new System.Windows.Forms.PictureBox();
            this.picBorderInternalBottomLeft = new System.Windows.Forms.PictureBox();
            this.picBorderInternalTopRight = new System.Windows.Forms.PictureBox();
            this.picBorderInternalTopLeft = new System.Windows.Forms.PictureBox();
            this.picBorderInternalRight = new System.Windows.Forms.PictureBox();
            this.picBorderInternalLeft = new System.Windows.Forms.PictureBox();
            this.picBorderInternalBottom = new System.Windows.Forms.PictureBox();
            this.picBorderInternalTop = new System.Windows.Forms.PictureBox();
            this.lblFormText = new System.Windows.Forms.Label();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.lblPanelSpacingInterior = new System.Windows.Forms.Label();
            this.lblPanelSpacingMain = new System.Windows.Forms.Label();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderBottomRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderBottomLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderTopRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderTopLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderTop)).BeginInit();
            this.pnlInternal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderInternalBottomRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderInternalBottomLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderInternalTopRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderInternalTopLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderInternalRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderInternalLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderInternalBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderInternalTop)).BeginInit();
            this.pnlEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.lblMainTitle);
            this.pnlMain.Controls.Add(this.lblMainText);
            this.pnlMain.Controls.Add(this.picBorderBottomRight);
            this.pnlMain.Controls.Add(this.picBorderBottomLeft);
            this.pnlMain.Controls.Add(this.picBorderTopRight);
            this.pnlMain.Controls.Add(this.picBorderTopLeft);
            this.pnlMain.Controls.Add(this.picBorderRight);
            this.pnlMain.Controls.Add(this.picBorderLeft);
            this.pnlMain.Controls.Add(this.picBorderBottom);
            this.pnlMain.Controls.Add(this.picBorderTop);
            this.pnlMain.Controls.Add(this.pnlInternal);
            this.pnlMain.Location = new System.Drawing.Point(12, 39);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(635, 429);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseMove);
            this.pnlMain.Click += new System.EventHandler(this.pnlMain_Click);
            this.pnlMain.MouseEnter += new System.EventHandler(this.pnlMain_MouseEnter);
            // 
            // lblMainTitle
            // 
            this.lblMainTitle.Location = new System.Drawing.Point(60, 29);
            this.lblMainTitle.Name = "lblMainTitle";
            this.lblMainTitle.Size = new System.Drawing.Size(441, 23);
            this.lblMainTitle.TabIndex = 11;
            this.lblMainTitle.Text = "Sample Main Title";
            this.lblMainTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMainTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblMainTitle_MouseMove);
            this.lblMainTitle.Click += new System.EventHandler(this.lblMainTitle_Click);
            // 
            // lblMainText
            // 
            this.lblMainText.AutoSize = true;
            this.lblMainText.Location = new System.Drawing.Point(42, 83);
            this.lblMainText.Name = "lblMainText";
            this.lblMainText.Size = new System.Drawing.Size(92, 13);
            this.lblMainText.TabIndex = 9;
            this.lblMainText.Text = "Sample Main Text";
            this.lblMainText.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblMainText_MouseMove);
            this.lblMainText.Click += new System.EventHandler(this.lblMainText_Click);
            // 
            // picBorderBottomRight
            // 
            this.picBorderBottomRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picBorderBottomRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBorderBottomRight.Location = new System.Drawing.Point(530, 396);
            this.picBorderBottomRight.Name = "picBorderBottomRight";
            this.picBorderBottomRight.Size = new System.Drawing.Size(30, 30);
            this.picBorderBottomRight.TabIndex = 8;
            this.picBorderBottomRight.TabStop = false;
            this.picBorderBottomRight.MouseLeave += new System.EventHandler(this.picBorderBottomRight_MouseLeave);
            this.picBorderBottomRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBorderBottomRight_MouseMove);
            this.picBorderBottomRight.Click += new System.EventHandler(this.picBorderBottomRight_Click);
            this.picBorderBottomRight.MouseEnter += new System.EventHandler(this.picBorderBottomRight_MouseEnter);
            // 
            // picBorderBottomLeft
            // 
            this.picBorderBottomLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picBorderBottomLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBorderBottomLeft.Location = new System.Drawing.Point(6, 395);
            this.picBorderBottomLeft.Name = "picBorderBottomLeft";
            this.picBorderBottomLeft.Size = new System.Drawing.Size(30, 30);
            this.picBorderBottomLeft.TabIndex = 7;
            this.picBorderBottomLeft.TabStop = false;
            this.picBorderBottomLeft.MouseLeave += new System.EventHandler(this.picBorderBottomLeft_MouseLeave);
            this.picBorderBottomLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBorderBottomLeft_MouseMove);
            this.picBorderBottomLeft.Click += new System.EventHandler(this.picBorderBottomLeft_Click);
            this.picBorderBottomLeft.MouseEnter += new System.EventHandler(this.picBorderBottomLeft_MouseEnter);
            // 
            // picBorderTopRight
            // 
            this.picBorderTopRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picBorderTopRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBorderTopRight.Location = new System.Drawing.Point(530, 3);
            this.picBorderTopRight.Name = "picBorderTopRight";
            this.picBorderTopRight.Size = new System.Drawing.Size(30, 30);
            this.picBorderTopRight.TabIndex = 6;
            this.picBorderTopRight.TabStop = false;
            this.picBorderTopRight.MouseLeave += new System.EventHandler(this.picBorderTopRight_MouseLeave);
            this.picBorderTopRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBorderTopRight_MouseMove);
            this.picBorderTopRight.Click += new System.EventHandler(this.picBorderTopRight_Click);
            this.picBorderTopRight.MouseEnter += new System.EventHandler(this.picBorderTopRight_MouseEnter);
            // 
            // picBorderTopLeft
            // 
            this.picBorderTopLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picBorderTopLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBorderTopLeft.Location = new System.Drawing.Point(3, 3);
            this.picBorderTopLeft.Name = "picBorderTopLeft";
            this.picBorderTopLeft.Size = new System.Drawing.Size(30, 30);
            this.picBorderTopLeft.TabIndex = 5;
            this.picBorderTopLeft.TabStop = false;
            this.picBorderTopLeft.MouseLeave += new System.EventHandler(this.picBorderTopLeft_MouseLeave);
            this.picBorderTopLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBorderTopLeft_MouseMove);
            this.picBorderTopLeft.Click += new System.EventHandler(this.picBorderTopLeft_Click);
            this.picBorderTopLeft.MouseEnter += new System.EventHandler(this.picBorderTopLeft_MouseEnter);
            // 
            // picBorderRight
            // 
            this.picBorderRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBorderRight.Location = new System.Drawing.Point(530, 51);
            this.picBorderRight.Name = "picBorderRight";
            this.picBorderRight.Size = new System.Drawing.Size(33, 338);
            this.picBorderRight.TabIndex = 4;
            this.picBorderRight.TabStop = false;
            this.picBorderRight.MouseLeave += new System.EventHandler(this.picBorderRight_MouseLeave);
            this.picBorderRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBorderRight_MouseMove);
            this.picBorderRight.Click += new System.EventHandler(this.picBorderRight_Click);
            this.picBorderRight.MouseEnter += new System.EventHandler(this.picBorderRight_MouseEnter);
            // 
            // picBorderLeft
            // 
            this.picBorderLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBorderLeft.Location = new System.Drawing.Point(3, 51);
            this.picBorderLeft.Name = "picBorderLeft";
            this.picBorderLeft.Size = new System.Drawing.Size(33, 338);
            this.picBorderLeft.TabIndex = 3;
            this.picBorderLeft.TabStop = false;
            this.picBorderLeft.MouseLeave += new System.EventHandler(this.picBorderLeft_MouseLeave);
            this.picBorderLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBorderLeft_MouseMove);
            this.picBorderLeft.Click += new System.EventHandler(this.picBorderLeft_Click);
            this.picBorderLeft.MouseEnter += new System.EventHandler(this.picBorderLeft_MouseEnter);
            // 
            // picBorderBottom
            // 
            this.picBorderBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBorderBottom.Location = new System.Drawing.Point(45, 402);
            this.picBorderBottom.Name = "picBorderBottom";
            this.picBorderBottom.Size = new System.Drawing.Size(477, 27);
            this.picBorderBottom.TabIndex = 2;
            this.picBorderBottom.TabStop = false;
            this.picBorderBottom.MouseLeave += new System.EventHandler(this.picBorderBottom_MouseLeave);
            this.picBorderBottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBorderBottom_MouseMove);
            this.picBorderBottom.Click += new System.EventHandler(this.picBorderBottom_Click);
            this.picBorderBottom.MouseEnter += new System.EventHandler(this.picBorderBottom_MouseEnter);
            // 
            // picBorderTop
            // 
            this.picBorderTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBorderTop.Location = new System.Drawing.Point(45, -1);
            this.picBorderTop.Name = "picBorderTop";
            this.picBorderTop.Size = new System.Drawing.Size(477, 27);
            this.picBorderTop.TabIndex = 1;
            this.picBorderTop.TabStop = false;
            this.picBorderTop.MouseLeave += new System.EventHandler(this.picBorderTop_MouseLeave);
            this.picBorderTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBorderTop_MouseMove);
            this.picBorderTop.Click += new System.EventHandler(this.picBorderTop_Click);
            this.picBorderTop.MouseEnter += new System.EventHandler(this.picBorderTop_MouseEnter);
            // 
            // pnlInternal
            // 
            this.pnlInternal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInternal.Controls.Add(this.lblInteriorText);
            this.pnlInternal.Controls.Add(this.lblInteriorTitle);
            this.pnlInternal.Controls.Add(this.picBorderInternalBottomRight);
            this.pnlInternal.Controls.Add(this.picBorderInternalBottomLeft);
            this.pnlInternal.Controls.Add(this.picBorderInternalTopRight);
            this.pnlInternal.Controls.Add(this.picBorderInternalTopLeft);
            this.pnlInternal.Controls.Add(this.picBorderInternalRight);
            this.pnlInternal.Controls.Add(this.picBorderInternalLeft);
            this.pnlInternal.Controls.Add(this.picBorderInternalBottom);
            this.pnlInternal.Controls.Add(this.picBorderInternalTop);
            this.pnlInternal.Location = new System.Drawing.Point(63, 105);
            this.pnlInternal.Name = "pnlInternal";
            this.pnlInternal.Size = new System.Drawing.Size(438, 224);
            this.pnlInternal.TabIndex = 0;
            this.pnlInternal.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlInternal_MouseMove);
            this.pnlInternal.Click += new System.EventHandler(this.pnlInternal_Click);
            this.pnlInternal.MouseEnter += new System.EventHandler(this.pnlInternal_MouseEnter);
            // 
            // lblInteriorText
            // 
            this.lblInteriorText.AutoSize = true;
            this.lblInteriorText.Location = new System.Drawing.Point(66, 83);
            this.lblInteriorText.Name = "lblInteriorText";
            this.lblInteriorText.Size = new System.Drawing.Size(101, 13);
            this.lblInteriorText.TabIndex = 11;
            this.lblInteriorText.Text = "Sample Interior Text";
            this.lblInteriorText.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblInteriorText_MouseMove);
            this.lblInteriorText.Click += new System.EventHandler(this.lblInteriorText_Click);
            // 
            // lblInteriorTitle
            // 
            this.lblInteriorTitle.Location = new System.Drawing.Point(45, 42);
            this.lblInteriorTitle.Name = "lblInteriorTitle";
            this.lblInteriorTitle.Size = new System.Drawing.Size(345, 23);
            this.lblInteriorTitle.TabIndex = 10;
            this.lblInteriorTitle.Text = "Sample Interior Title";
            this.lblInteriorTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblInteriorTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblInteriorTitle_MouseMove);
            this.lblInteriorTitle.Click += new System.EventHandler(this.lblInteriorTitle_Click);
            // 
            // picBorderInternalBottomRight
            // 
            this.picBorderInternalBottomRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picBorderInternalBottomRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBorderInternalBottomRight.Location = new System.Drawing.Point(401, 188);
            this.picBorderInternalBottomRight.Name = "picBorderInternalBottomRight";
            this.picBorderInternalBottomRight.Size = new System.Drawing.Size(32, 33);
            this.picBorderInternalBottomRight.TabIndex = 9;
            this.picBorderInternalBottomRight.TabStop = false;
            this.picBorderInternalBottomRight.MouseLeave += new System.EventHandler(this.picBorderInternalBottomRight_MouseLeave);
            this.picBorderInternalBottomRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBorderInternalBottomRight_MouseMove);
            this.picBorderInternalBottomRight.Click += new System.EventHandler(this.picBorderInternalBottomRight_Click);
            this.picBorderInternalBottomRight.MouseEnter += new System.EventHandler(this.picBorderInternalBottomRight_MouseEnter);
            // 
            // picBorderInternalBottomLeft
            // 
            this.picBorderInternalBottomLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picBorderInternalBottomLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBorderInternalBottomLeft.Location = new System.Drawing.Point(5, 188);
            this.picBorderInternalBottomLeft.Name = "picBorderInternalBottomLeft";
            this.picBorderInternalBottomLeft.Size = new System.Drawing.Size(32, 33);
            this.picBorderInternalBottomLeft.TabIndex = 8;
            this.picBorderInternalBottomLeft.TabStop = false;
            this.picBorderInternalBottomLeft.MouseLeave += new System.EventHandler(this.picBorderInternalBottomLeft_MouseLeave);
            this.picBorderInternalBottomLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBorderInternalBottomLeft_MouseMove);
            this.picBorderInternalBottomLeft.Click += new System.EventHandler(this.picBorderInternalBottomLeft_Click);
            this.picBorderInternalBottomLeft.MouseEnter += new System.EventHandler(this.picBorderInternalBottomLeft_MouseEnter);
            // 
            // picBorderInternalTopRight
            // 
            this.picBorderInternalTopRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picBorderInternalTopRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBorderInternalTopRight.Location = new System.Drawing.Point(401, 3);
            this.picBorderInternalTopRight.Name = "picBorderInternalTopRight";
            this.picBorderInternalTopRight.Size = new System.Drawing.Size(32, 33);
            this.picBorderInternalTopRight.TabIndex = 7;
            this.picBorderInternalTopRight.TabStop = false;
            this.picBorderInternalTopRight.MouseLeave += new System.EventHandler(this.picBorderInternalTopRight_MouseLeave);
            this.picBorderInternalTopRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBorderInternalTopRight_MouseMove);
            this.picBorderInternalTopRight.Click += new System.EventHandler(this.picBorderInternalTopRight_Click);
            this.picBorderInternalTopRight.MouseEnter += new System.EventHandler(this.picBorderInternalTopRight_MouseEnter);
            // 
            // picBorderInternalTopLeft
            // 
            this.picBorderInternalTopLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picBorderInternalTopLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBorderInternalTopLeft.Location = new System.Drawing.Point(3, 3);
            this.picBorderInternalTopLeft.Name = "picBorderInternalTopLeft";
            this.picBorderInternalTopLeft.Size = new System.Drawing.Size(32, 33);
            this.picBorderInternalTopLeft.TabIndex = 6;
            this.picBorderInternalTopLeft.TabStop = false;
            this.picBorderInternalTopLeft.MouseLeave += new System.EventHandler(this.picBorderInternalTopLeft_MouseLeave);
            this.picBorderInternalTopLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBorderInternalTopLeft_MouseMove);
            this.picBorderInternalTopLeft.Click += new System.EventHandler(this.picBorderInternalTopLeft_Click);
            this.picBorderInternalTopLeft.MouseEnter += new System.EventHandler(this.picBorderInternalTopLeft_MouseEnter);
            // 
            // picBorderInternalRight
            // 
            this.picBorderInternalRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBorderInternalRight.Location = new System.Drawing.Point(401, 42);
            this.picBorderInternalRight.Name = "picBorderInternalRight";
            this.picBorderInternalRight.Size = new System.Drawing.Size(34, 142);
            this.picBorderInternalRight.TabIndex = 5;
            this.picBorderInternalRight.TabStop = false;
            this.picBorderInternalRight.MouseLeave += new System.EventHandler(this.picBorderInternalRight_MouseLeave);
            this.picBorderInternalRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBorderInternalRight_MouseMove);
            this.picBorderInternalRight.Click += new System.EventHandler(this.picBorderInternalRight_Click);
            this.picBorderInternalRight.MouseEnter += new System.EventHandler(this.picBorderInternalRight_MouseEnter);
            // 
            // picBorderInternalLeft
            // 
            this.picBorderInternalLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBorderInternalLeft.Location = new System.Drawing.Point(5, 42);
            this.picBorderInternalLeft.Name = "picBorderInternalLeft";
            this.picBorderInternalLeft.Size = new System.Drawing.Size(34, 142);
            this.picBorderInternalLeft.TabIndex = 4;
            this.picBorderInternalLeft.TabStop = false;
            this.picBorderInternalLeft.MouseLeave += new System.EventHandler(this.picBorderInternalLeft_MouseLeave);
            this.picBorderInternalLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBorderInternalLeft_MouseMove);
            this.picBorderInternalLeft.Click += new System.EventHandler(this.picBorderInternalLeft_Click);
            this.picBorderInternalLeft.MouseEnter += new System.EventHandler(this.picBorderInternalLeft_MouseEnter);
            // 
            // picBorderInternalBottom
            // 
            this.picBorderInternalBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBorderInternalBottom.Location = new System.Drawing.Point(43, 190);
            this.picBorderInternalBottom.Name = "picBorderInternalBottom";
            this.picBorderInternalBottom.Size = new System.Drawing.Size(347, 31);
            this.picBorderInternalBottom.TabIndex = 3;
            this.picBorderInternalBottom.TabStop = false;
            this.picBorderInternalBottom.MouseLeave += new System.EventHandler(this.picBorderInternalBottom_MouseLeave);
            this.picBorderInternalBottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBorderInternalBottom_MouseMove);
            this.picBorderInternalBottom.Click += new System.EventHandler(this.picBorderInternalBottom_Click);
            this.picBorderInternalBottom.MouseEnter += new System.EventHandler(this.picBorderInternalBottom_MouseEnter);
            // 
            // picBorderInternalTop
            // 
            this.picBorderInternalTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBorderInternalTop.Location = new System.Drawing.Point(43, 3);
            this.picBorderInternalTop.Name = "picBorderInternalTop";
            this.picBorderInternalTop.Size = new System.Drawing.Size(347, 31);
            this.picBorderInternalTop.TabIndex = 2;
            this.picBorderInternalTop.TabStop = false;
            this.picBorderInternalTop.MouseLeave += new System.EventHandler(this.picBorderInternalTop_MouseLeave);
            this.picBorderInternalTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBorderInternalTop_MouseMove);
            this.picBorderInternalTop.Click += new System.EventHandler(this.picBorderInternalTop_Click);
            this.picBorderInternalTop.MouseEnter += new System.EventHandler(this.picBorderInternalTop_MouseEnter);
            // 
            // lblFormText
            // 
            this.lblFormText.AutoSize = true;
            this.lblFormText.Location = new System.Drawing.Point(9, 13);
            this.lblFormText.Name = "lblFormText";
            this.lblFormText.Size = new System.Drawing.Size(92, 13);
            this.lblFormText.TabIndex = 12;
            this.lblFormText.Text = "Sample Form Text";
            this.lblFormText.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblFormText_MouseMove);
            this.lblFormText.Click += new System.EventHandler(this.lblFormText_Click);
            // 
            // pnlEdit
            // 
            this.pnlEdit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlEdit.Controls.Add(this.btnSaveAs);
            this.pnlEdit.Controls.Add(this.lblPanelSpacingInterior);
            this.pnlEdit.Controls.Add(this.lblPanelSpacingMain);
            this.pnlEdit.Controls.Add(this.lblBackColor);
            this.pnlEdit.Controls.Add(this.btnEdit);
            this.pnlEdit.Controls.Add(this.comboBox1);
            this.pnlEdit.Controls.Add(this.btnLoad);
            this.pnlEdit.Controls.Add(this.btnSave);
            this.pnlEdit.Location = new System.Drawing.Point(653, 39);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Size = new System.Drawing.Size(187, 426);
            this.pnlEdit.TabIndex = 13;
            this.pnlEdit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlEdit_MouseMove);
            // 
            // lblPanelSpacingInterior
            // 
            this.lblPanelSpacingInterior.Location = new System.Drawing.Point(7, 159);
            this.lblPanelSpacingInterior.Name = "lblPanelSpacingInterior";
            this.lblPanelSpacingInterior.Size = new System.Drawing.Size(175, 36);
            this.lblPanelSpacingInterior.TabIndex = 8;
            this.lblPanelSpacingInterior.Text = "Panel Interior Spacing: 20T, 20L, 20R, 20B";
            this.lblPanelSpacingInterior.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPanelSpacingInterior.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblPanelSpacingInterior_MouseMove);
            this.lblPanelSpacingInterior.Click += new System.EventHandler(this.lblPanelSpacingInterior_Click);
            // 
            // lblPanelSpacingMain
            // 
            this.lblPanelSpacingMain.Location = new System.Drawing.Point(7, 123);
            this.lblPanelSpacingMain.Name = "lblPanelSpacingMain";
            this.lblPanelSpacingMain.Size = new System.Drawing.Size(175, 36);
            this.lblPanelSpacingMain.TabIndex = 7;
            this.lblPanelSpacingMain.Text = "Panel Main Spacing: 20T, 20L, 20R, 20B";
            this.lblPanelSpacingMain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPanelSpacingMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblPanelSpacingMain_MouseMove);
            this.lblPanelSpacingMain.Click += new System.EventHandler(this.lblPanelSpacingMain_Click);
            // 
            // lblBackColor
            // 
            this.lblBackColor.Location = new System.Drawing.Point(7, 91);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(175, 23);
            this.lblBackColor.TabIndex = 6;
            this.lblBackColor.Text = "Back Color: 0r 0g 0b";
            this.lblBackColor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblBackColor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBackColor_MouseMove);
            this.lblBackColor.Click += new System.EventHandler(this.lblBackColor_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(10, 239);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(168, 23);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Back Color",
            "Panel Main - Bottom",
            "Panel Main - Bottom Left",
            "Panel Main - Bottom Right",
            "Panel Main - Left",
            "Panel Main - Right",
            "Panel Main - Top Left",
            "Panel Main - Top",
            "Panel Main - Top Right",
            "Panel Interior - Bottom",
            "Panel Interior - Bottom Left",
            "Panel Interior - Bottom Right",
            "Panel Interior - Left",
            "Panel Interior - Right",
            "Panel Interior - Top Left",
            "Panel Interior - Top",
            "Panel Interior - Top Right",
            "Text Primary - Back Color",
            "Text Primary - Fore Color",
            "Text Secondary - Back Color",
            "Text Secondary - Fore Color"});
            this.comboBox1.Location = new System.Drawing.Point(10, 212);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(168, 21);
            this.comboBox1.TabIndex = 4;
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(3, 32);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(175, 23);
            this.btnLoad.TabIndex = 2;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(3, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Location = new System.Drawing.Point(95, 3);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(83, 23);
            this.btnSaveAs.TabIndex = 9;
            this.btnSaveAs.Text = "Save As...";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // FrmThemeBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 479);
            this.Controls.Add(this.pnlEdit);
            this.Controls.Add(this.lblFormText);
            this.Controls.Add(this.pnlMain);
            this.Name = "FrmThemeBuilder";
            this.Text = "Theme Builder";
            this.Click += new System.EventHandler(this.FrmThemeBuilder_Click);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderBottomRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderBottomLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderTopRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderTopLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderTop)).EndInit();
            this.pnlInternal.ResumeLayout(false);
            this.pnlInternal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderInternalBottomRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderInternalBottomLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderInternalTopRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderInternalTopLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderInternalRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderInternalLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderInternalBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderInternalTop)).EndInit();
            this.pnlEdit.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlInternal;
        private System.Windows.Forms.PictureBox picBorderBottomRight;
        private System.Windows.Forms.PictureBox picBorderBottomLeft;
        private System.Windows.Forms.PictureBox picBorderTopRight;
        private System.Windows.Forms.PictureBox picBorderTopLeft;
        private System.Windows.Forms.PictureBox picBorderRight;
        private System.Windows.Forms.PictureBox picBorderLeft;
        private System.Windows.Forms.PictureBox picBorderBottom;
        private System.Windows.Forms.PictureBox picBorderTop;
        private System.Windows.Forms.PictureBox picBorderInternalTopLeft;
        private System.Windows.Forms.PictureBox picBorderInternalRight;
        private System.Windows.Forms.PictureBox picBorderInternalLeft;
        private System.Windows.Forms.PictureBox picBorderInternalBottom;
        private System.Windows.Forms.PictureBox picBorderInternalTop;
        private System.Windows.Forms.PictureBox picBorderInternalBottomRight;
        private System.Windows.Forms.PictureBox picBorderInternalBottomLeft;
        private System.Windows.Forms.PictureBox picBorderInternalTopRight;
        private System.Windows.Forms.Label lblInteriorTitle;
        private System.Windows.Forms.Label lblFormText;
        private System.Windows.Forms.Panel pnlEdit;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label lblBackColor;
        private System.Windows.Forms.Label lblPanelSpacingMain;
        private System.Windows.Forms.Label lblPanelSpacingInterior;
        private System.Windows.Forms.Label lblMainText;
        private System.Windows.Forms.Label lblMainTitle;
        private System.Windows.Forms.Label lblInteriorText;
        private System.Windows.Forms.Button btnSaveAs;
    }
}
