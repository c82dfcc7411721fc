namespace IrisGui.ScriptBuilder
{
    partial class FrmScriptBuilderWheels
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlEditorContainer = new System.Windows.Forms.Panel();
            this.pnlEditor = new System.Windows.Forms.Panel();
            this.scrEditorScrollbar = new System.Windows.Forms.HScrollBar();
            this.btnAddColumn = new System.Windows.Forms.Button();
            this.lstMacros = new System.Windows.Forms.ListBox();
            this.btnAddColumns10 = new System.Windows.Forms.Button();
            this.btnAddMacro = new System.Windows.Forms.Button();
            this.txtMacroName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMacroCode = new System.Windows.Forms.Label();
            this.chkDeleteMode = new System.Windows.Forms.CheckBox();
            this.pnlEditorContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEditorContainer
            // 
            this.pnlEditorContainer.Controls.Add(this.pnlEditor);
            this.pnlEditorContainer.Controls.Add(this.scrEditorScrollbar);
            this.pnlEditorContainer.Location = new System.Drawing.Point(16, 247);
            this.pnlEditorContainer.Name = "pnlEditorContainer";
            this.pnlEditorContainer.Size = new System.Drawing.Size(385, 122);
            this.pnlEditorContainer.TabIndex = 0;
            // 
            // pnlEditor
            // 
            this.pnlEditor.Location = new System.Drawing.Point(19, 16);
            this.pnlEditor.Name = "pnlEditor";
            this.pnlEditor.Size = new System.Drawing.Size(342, 85);
            this.pnlEditor.TabIndex = 2;
            // 
            // scrEditorScrollbar
            // 
            this.scrEditorScrollbar.Location = new System.Drawing.Point(0, 104);
            this.scrEditorScrollbar.Name = "scrEditorScrollbar";
            this.scrEditorScrollbar.Size = new System.Drawing.Size(385, 18);
            this.scrEditorScrollbar.TabIndex = 1;
            this.scrEditorScrollbar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrEditorScrollbar_Scroll);
            // 
            // btnAddColumn
            // 
            this.btnAddColumn.Location = new System.Drawing.Point(16, 218);
            this.btnAddColumn.Name = "btnAddColumn";
            this.btnAddColumn.Size = new System.Drawing.Size(83, 23);
            this.btnAddColumn.TabIndex = 1;
            this.btnAddColumn.Text = "Add Column";
            this.btnAddColumn.UseVisualStyleBackColor = true;
            this.btnAddColumn.Click += new System.EventHandler(this.button1_Click);
            // 
            // lstMacros
            // 
            this.lstMacros.FormattingEnabled = true;
            this.lstMacros.Location = new System.Drawing.Point(15, 65);
            this.lstMacros.Name = "lstMacros";
            this.lstMacros.Size = new System.Drawing.Size(260, 147);
            this.lstMacros.TabIndex = 3;
            this.lstMacros.SelectedIndexChanged += new System.EventHandler(this.lstMacros_SelectedIndexChanged);
            // 
            // btnAddColumns10
            // 
            this.btnAddColumns10.Location = new System.Drawing.Point(105, 218);
            this.btnAddColumns10.Name = "btnAddColumns10";
            this.btnAddColumns10.Size = new System.Drawing.Size(101, 23);
            this.btnAddColumns10.TabIndex = 6;
            this.btnAddColumns10.Text = "Add 10 Columns";
            this.btnAddColumns10.UseVisualStyleBackColor = true;
            this.btnAddColumns10.Click += new System.EventHandler(this.btnAddColumns10_Click);
            // 
            // btnAddMacro
            // 
            this.btnAddMacro.Location = new System.Drawing.Point(192, 12);
            this.btnAddMacro.Name = "btnAddMacro";
            this.btnAddMacro.Size = new System.Drawing.Size(83, 23);
            this.btnAddMacro.TabIndex = 2;
            this.btnAddMacro.Text = "Add Macro";
            this.btnAddMacro.UseVisualStyleBackColor = true;
            this.btnAddMacro.Click += new System.EventHandler(this.btnAddMacro_Click);
            // 
            // txtMacroName
            // 
            this.txtMacroName.Location = new System.Drawing.Point(86, 14);
            this.txtMacroName.Name = "txtMacroName";
            this.txtMacroName.Size = new System.Drawing.Size(100, 20);
            this.txtMacroName.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Macro Name";
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(652, 17);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(57, 23);
            this.btnLoad.TabIndex = 7;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(715, 17);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(57, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(346, 218);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(58, 23);
            this.btnRun.TabIndex = 9;
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(514, 65);
            this.txtCode.Multiline = true;
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCode.Size = new System.Drawing.Size(258, 304);
            this.txtCode.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Macros";
            // 
            // lblMacroCode
            // 
            this.lblMacroCode.AutoSize = true;
            this.lblMacroCode.Location = new System.Drawing.Point(511, 49);
            this.lblMacroCode.Name = "lblMacroCode";
            this.lblMacroCode.Size = new System.Drawing.Size(65, 13);
            this.lblMacroCode.TabIndex = 13;
            this.lblMacroCode.Text = "Macro Code";
            // 
            // chkDeleteMode
            // 
            this.chkDeleteMode.AutoSize = true;
            this.chkDeleteMode.Location = new System.Drawing.Point(212, 222);
            this.chkDeleteMode.Name = "chkDeleteMode";
            this.chkDeleteMode.Size = new System.Drawing.Size(87, 17);
            this.chkDeleteMode.TabIndex = 14;
            this.chkDeleteMode.Text = "Delete Mode";
            this.chkDeleteMode.UseVisualStyleBackColor = true;
            this.chkDeleteMode.CheckedChanged += new System.EventHandler(this.chkDeleteMode_CheckedChanged);
            // 
            // FrmScriptBuilderWheels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 374);
            this.Controls.Add(this.chkDeleteMode);
            this.Controls.Add(this.lblMacroCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnAddColumns10);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMacroName);
            this.Controls.Add(this.lstMacros);
            this.Controls.Add(this.btnAddMacro);
            this.Controls.Add(this.btnAddColumn);
            this.Controls.Add(this.pnlEditorContainer);
            this.MinimumSize = new System.Drawing.Size(660, 412);
            this.Name = "FrmScriptBuilderWheels";
            this.Text = "Script Builder - Wheels";
            this.ResizeEnd += new System.EventHandler(this.FrmScriptBuilderWheels_ResizeEnd);
            this.pnlEditorContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlEditorContainer;
        private System.Windows.Forms.HScrollBar scrEditorScrollbar;
        private System.Windows.Forms.Button btnAddColumn;
        private System.Windows.Forms.Panel pnlEditor;
        private System.Windows.Forms.ListBox lstMacros;
        private System.Windows.Forms.Button btnAddColumns10;
        private System.Windows.Forms.Button btnAddMacro;
        private System.Windows.Forms.TextBox txtMacroName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblMacroCode;
        private System.Windows.Forms.CheckBox chkDeleteMode;
    }
}
