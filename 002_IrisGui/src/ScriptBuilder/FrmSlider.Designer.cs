namespace IrisGui.ScriptBuilder
{
    partial class FrmSlider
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
            this.trkValue = new System.Windows.Forms.TrackBar();
            this.lblValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // trkValue
            // 
            this.trkValue.Location = new System.Drawing.Point(12, 12);
            this.trkValue.Name = "trkValue";
            this.trkValue.Size = new System.Drawing.Size(220, 45);
            this.trkValue.Minimum = -1400;
            this.trkValue.Maximum = 1400;
            this.trkValue.SmallChange = 1;
            this.trkValue.LargeChange = 10;
            this.trkValue.TickFrequency = 100;
            this.trkValue.Scroll += new System.EventHandler(this.trkValue_Scroll);
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(238, 12);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(50, 20);
            this.lblValue.Text = "0";
            // 
            // FrmSlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 70);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.trkValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Name = "FrmSlider";
            this.Text = "Position";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TrackBar trkValue;
        private System.Windows.Forms.Label lblValue;
    }
}
