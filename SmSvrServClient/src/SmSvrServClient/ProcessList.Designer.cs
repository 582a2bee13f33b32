namespace SmSvrServClient
{
    partial class ProcessList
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
            this.ProcessListView = new System.Windows.Forms.ListView();
            this.ProcessNameHeader = new System.Windows.Forms.ColumnHeader();
            this.ProcessIdHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // ProcessListView
            // 
            this.ProcessListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ProcessNameHeader,
            this.ProcessIdHeader});
            this.ProcessListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProcessListView.FullRowSelect = true;
            this.ProcessListView.Location = new System.Drawing.Point(0, 0);
            this.ProcessListView.Name = "ProcessListView";
            this.ProcessListView.Size = new System.Drawing.Size(300, 400);
            this.ProcessListView.TabIndex = 0;
            this.ProcessListView.UseCompatibleStateImageBehavior = false;
            this.ProcessListView.View = System.Windows.Forms.View.Details;
            // 
            // ProcessNameHeader
            // 
            this.ProcessNameHeader.Text = "进程名";
            this.ProcessNameHeader.Width = 200;
            // 
            // ProcessIdHeader
            // 
            this.ProcessIdHeader.Text = "ID";
            this.ProcessIdHeader.Width = 70;
            // 
            // ProcessList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 400);
            this.Controls.Add(this.ProcessListView);
            this.Name = "ProcessList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "服务器进程列表";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView ProcessListView;
        private System.Windows.Forms.ColumnHeader ProcessNameHeader;
        private System.Windows.Forms.ColumnHeader ProcessIdHeader;
    }
}
