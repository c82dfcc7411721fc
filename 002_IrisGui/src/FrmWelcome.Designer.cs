namespace IrisGui
{
    partial class FrmWelcome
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
            this.components = new System.ComponentModel.Container();
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.pnlPrograms = new System.Windows.Forms.Panel();
            this.lblMenuTitle = new System.Windows.Forms.Label();
            this.btnStartIris = new System.Windows.Forms.Button();
            this.btnStopIris = new System.Windows.Forms.Button();
            this.btnScriptBuilder = new System.Windows.Forms.Button();
            this.btnThemeBuilder = new System.Windows.Forms.Button();
            this.btnChangeTheme = new System.Windows.Forms.Button();
            this.btnConfiguration = new System.Windows.Forms.Button();
            this.lstPrograms = new System.Windows.Forms.ListBox();
            this.lblProgramsTitle = new System.Windows.Forms.Label();
            this.pnlDock = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlMenu
            // 
            this.pnlMenu.Location = new System.Drawing.Point(12, 12);
            this.pnlMenu.Controls.Add(this.lblMenuTitle);
            this.pnlMenu.Controls.Add(this.btnStartIris);
            this.pnlMenu.Controls.Add(this.btnStopIris);
            this.pnlMenu.Controls.Add(this.btnScriptBuilder);
            this.pnlMenu.Controls.Add(this.btnThemeBuilder);
            this.pnlMenu.Controls.Add(this.btnChangeTheme);
            this.pnlMenu.Controls.Add(this.btnConfiguration);
            this.pnlMenu.Controls.Add(this.lstPrograms);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(200, 496);
            // 
            // pnlPrograms
            // 
            this.pnlPrograms.Location = new System.Drawing.Point(224, 12);
            this.pnlPrograms.Controls.Add(this.lblProgramsTitle);
            this.pnlPrograms.Controls.Add(this.pnlDock);
            this.pnlPrograms.Name = "pnlPrograms";
            this.pnlPrograms.Size = new System.Drawing.Size(564, 496);
            this.pnlPrograms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // lblMenuTitle
            // 
            this.lblMenuTitle.Location = new System.Drawing.Point(0, 0);
            this.lblMenuTitle.Name = "lblMenuTitle";
            this.lblMenuTitle.Size = new System.Drawing.Size(170, 23);
            this.lblMenuTitle.Text = "Iris";
            this.lblMenuTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStartIris
            // 
            this.btnStartIris.Location = new System.Drawing.Point(15, 40);
            this.btnStartIris.Name = "btnStartIris";
            this.btnStartIris.Size = new System.Drawing.Size(170, 23);
            this.btnStartIris.Text = "Start Iris";
            this.btnStartIris.Click += new System.EventHandler(this.btnStartIris_Click);
            // 
            // btnStopIris
            // 
            this.btnStopIris.Location = new System.Drawing.Point(15, 69);
            this.btnStopIris.Name = "btnStopIris";
            this.btnStopIris.Size = new System.Drawing.Size(170, 23);
            this.btnStopIris.Text = "Stop Iris";
            this.btnStopIris.Click += new System.EventHandler(this.btnStopIris_Click);
            // 
            // btnScriptBuilder
            // 
            this.btnScriptBuilder.Location = new System.Drawing.Point(15, 98);
            this.btnScriptBuilder.Name = "btnScriptBuilder";
            this.btnScriptBuilder.Size = new System.Drawing.Size(170, 23);
            this.btnScriptBuilder.Text = "Script Builder";
            this.btnScriptBuilder.Click += new System.EventHandler(this.btnScriptBuilder_Click);
            // 
            // btnThemeBuilder
            // 
            this.btnThemeBuilder.Location = new System.Drawing.Point(15, 127);
            this.btnThemeBuilder.Name = "btnThemeBuilder";
            this.btnThemeBuilder.Size = new System.Drawing.Size(170, 23);
            this.btnThemeBuilder.Text = "Theme Builder";
            this.btnThemeBuilder.Click += new System.EventHandler(this.btnThemeBuilder_Click);
            // 
            // btnChangeTheme
            // 
            this.btnChangeTheme.Location = new System.Drawing.Point(15, 156);
            this.btnChangeTheme.Name = "btnChangeTheme";
            this.btnChangeTheme.Size = new System.Drawing.Size(170, 23);
            this.btnChangeTheme.Text = "Change Theme";
            this.btnChangeTheme.Click += new System.EventHandler(this.btnChangeTheme_Click);
            // 
            // btnConfiguration
            // 
            this.btnConfiguration.Location = new System.Drawing.Point(15, 185);
            this.btnConfiguration.Name = "btnConfiguration";
            this.btnConfiguration.Size = new System.Drawing.Size(170, 23);
            this.btnConfiguration.Text = "Configuration";
            this.btnConfiguration.Click += new System.EventHandler(this.btnConfiguration_Click);
            // 
            // lstPrograms
            // 
            this.lstPrograms.Location = new System.Drawing.Point(15, 220);
            this.lstPrograms.Name = "lstPrograms";
            this.lstPrograms.Size = new System.Drawing.Size(170, 200);
            this.lstPrograms.SelectedIndexChanged += new System.EventHandler(this.lstPrograms_SelectedIndexChanged);
            // 
            // lblProgramsTitle
            // 
            this.lblProgramsTitle.Location = new System.Drawing.Point(0, 0);
            this.lblProgramsTitle.Name = "lblProgramsTitle";
            this.lblProgramsTitle.Size = new System.Drawing.Size(500, 23);
            this.lblProgramsTitle.Text = "Programs";
            this.lblProgramsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDock
            // 
            this.pnlDock.Location = new System.Drawing.Point(30, 40);
            this.pnlDock.Name = "pnlDock";
            this.pnlDock.Size = new System.Drawing.Size(500, 420);
            this.pnlDock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Interval = 500;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // FrmWelcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 520);
            this.Controls.Add(this.pnlPrograms);
            this.Controls.Add(this.pnlMenu);
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWelcome_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.FrmWelcome_ResizeEnd);
            this.Name = "FrmWelcome";
            this.Text = "Iris";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlMenu;
        private System.Windows.Forms.Panel pnlPrograms;
        private System.Windows.Forms.Label lblMenuTitle;
        private System.Windows.Forms.Button btnStartIris;
        private System.Windows.Forms.Button btnStopIris;
        private System.Windows.Forms.Button btnScriptBuilder;
        private System.Windows.Forms.Button btnThemeBuilder;
        private System.Windows.Forms.Button btnChangeTheme;
        private System.Windows.Forms.Button btnConfiguration;
        private System.Windows.Forms.ListBox lstPrograms;
        private System.Windows.Forms.Label lblProgramsTitle;
        private System.Windows.Forms.Panel pnlDock;
        private System.Windows.Forms.Timer tmrRefresh;
    }
}
