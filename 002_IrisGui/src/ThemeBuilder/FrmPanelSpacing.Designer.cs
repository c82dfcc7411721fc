namespace IrisGui.ThemeBuilder
{
    partial class FrmPanelSpacing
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
            this.lblTop = new System.Windows.Forms.Label();
            this.numTop = new System.Windows.Forms.NumericUpDown();
            this.lblLeft = new System.Windows.Forms.Label();
            this.numLeft = new System.Windows.Forms.NumericUpDown();
            this.lblRight = new System.Windows.Forms.Label();
            this.numRight = new System.Windows.Forms.NumericUpDown();
            this.lblBottom = new System.Windows.Forms.Label();
            this.numBottom = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTop
            // 
            this.lblTop.Location = new System.Drawing.Point(12, 12);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(62, 20);
            this.lblTop.Text = "Top:";
            // 
            // numTop
            // 
            this.numTop.Location = new System.Drawing.Point(80, 10);
            this.numTop.Name = "numTop";
            this.numTop.Size = new System.Drawing.Size(80, 20);
            this.numTop.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // lblLeft
            // 
            this.lblLeft.Location = new System.Drawing.Point(12, 38);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(62, 20);
            this.lblLeft.Text = "Left:";
            // 
            // numLeft
            // 
            this.numLeft.Location = new System.Drawing.Point(80, 36);
            this.numLeft.Name = "numLeft";
            this.numLeft.Size = new System.Drawing.Size(80, 20);
            this.numLeft.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // lblRight
            // 
            this.lblRight.Location = new System.Drawing.Point(12, 64);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(62, 20);
            this.lblRight.Text = "Right:";
            // 
            // numRight
            // 
            this.numRight.Location = new System.Drawing.Point(80, 62);
            this.numRight.Name = "numRight";
            this.numRight.Size = new System.Drawing.Size(80, 20);
            this.numRight.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // lblBottom
            // 
            this.lblBottom.Location = new System.Drawing.Point(12, 90);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(62, 20);
            this.lblBottom.Text = "Bottom:";
            // 
            // numBottom
            // 
            this.numBottom.Location = new System.Drawing.Point(80, 88);
            this.numBottom.Name = "numBottom";
            this.numBottom.Size = new System.Drawing.Size(80, 20);
            this.numBottom.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 118);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(93, 118);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // FrmPanelSpacing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(180, 150);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.numBottom);
            this.Controls.Add(this.lblBottom);
            this.Controls.Add(this.numRight);
            this.Controls.Add(this.lblRight);
            this.Controls.Add(this.numLeft);
            this.Controls.Add(this.lblLeft);
            this.Controls.Add(this.numTop);
            this.Controls.Add(this.lblTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Name = "FrmPanelSpacing";
            this.Text = "Panel Spacing";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.NumericUpDown numTop;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.NumericUpDown numLeft;
        private System.Windows.Forms.Label lblRight;
        private System.Windows.Forms.NumericUpDown numRight;
        private System.Windows.Forms.Label lblBottom;
        private System.Windows.Forms.NumericUpDown numBottom;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
