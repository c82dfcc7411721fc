namespace IrisGui.ScriptBuilder
{
    partial class FrmPodSelection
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
            this.lblChoosePod = new System.Windows.Forms.Label();
            this.btnPod1 = new System.Windows.Forms.Button();
            this.btnPod2 = new System.Windows.Forms.Button();
            this.btnPod3 = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblChoosePod
            // 
            this.lblChoosePod.Location = new System.Drawing.Point(12, 9);
            this.lblChoosePod.Name = "lblChoosePod";
            this.lblChoosePod.Size = new System.Drawing.Size(236, 20);
            this.lblChoosePod.Text = "Which pod will the script run on?";
            // 
            // btnPod1
            // 
            this.btnPod1.Location = new System.Drawing.Point(12, 35);
            this.btnPod1.Name = "btnPod1";
            this.btnPod1.Size = new System.Drawing.Size(236, 23);
            this.btnPod1.Text = "Pod 1 (Arm)";
            this.btnPod1.Click += new System.EventHandler(this.btnPod1_Click);
            // 
            // btnPod2
            // 
            this.btnPod2.Location = new System.Drawing.Point(12, 64);
            this.btnPod2.Name = "btnPod2";
            this.btnPod2.Size = new System.Drawing.Size(236, 23);
            this.btnPod2.Text = "Pod 2 (Arm)";
            this.btnPod2.Click += new System.EventHandler(this.btnPod2_Click);
            // 
            // btnPod3
            // 
            this.btnPod3.Location = new System.Drawing.Point(12, 93);
            this.btnPod3.Name = "btnPod3";
            this.btnPod3.Size = new System.Drawing.Size(236, 23);
            this.btnPod3.Text = "Pod 3 (Wheels)";
            this.btnPod3.Click += new System.EventHandler(this.btnPod3_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(173, 122);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // FrmPodSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 150);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPod3);
            this.Controls.Add(this.btnPod2);
            this.Controls.Add(this.btnPod1);
            this.Controls.Add(this.lblChoosePod);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.CancelButton = this.btnCancel;
            this.Name = "FrmPodSelection";
            this.Text = "Select Pod";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblChoosePod;
        private System.Windows.Forms.Button btnPod1;
        private System.Windows.Forms.Button btnPod2;
        private System.Windows.Forms.Button btnPod3;
        private System.Windows.Forms.Button btnCancel;
    }
}
