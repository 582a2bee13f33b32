namespace Alnedex.Windows.Forms
{
    partial class OkConfirmDialog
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
            this.TitleLabel = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelOkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.Location = new System.Drawing.Point(12, 12);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(268, 36);
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(62, 58);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "确定";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // CancelOkButton
            // 
            this.CancelOkButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelOkButton.Location = new System.Drawing.Point(155, 58);
            this.CancelOkButton.Name = "CancelOkButton";
            this.CancelOkButton.Size = new System.Drawing.Size(75, 23);
            this.CancelOkButton.TabIndex = 2;
            this.CancelOkButton.Text = "取消";
            this.CancelOkButton.UseVisualStyleBackColor = true;
            // 
            // OkConfirmDialog
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelOkButton;
            this.ClientSize = new System.Drawing.Size(292, 93);
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelOkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OkConfirmDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelOkButton;
    }
}
