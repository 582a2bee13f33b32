namespace SmSvrServClient
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.cConnectButton = new System.Windows.Forms.Button();
            this.cDisconnectButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.ServiceListDown = new System.Windows.Forms.ComboBox();
            this.ServiceOptionDown = new System.Windows.Forms.ComboBox();
            this.GetServiceList = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.ExecService = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ServiceMessageLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cProcessListForm = new System.Windows.Forms.Button();
            this.SysReboot = new System.Windows.Forms.Button();
            this.SysShutdown = new System.Windows.Forms.Button();
            this.PasswordTextBox = new System.Windows.Forms.TextBox();
            this.cAuthPassword = new System.Windows.Forms.Button();
            this.SystemMessageLabel = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.RemoteHost = new System.Windows.Forms.TextBox();
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.StatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cfunResetIIS = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.StatusBar.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // cConnectButton
            // 
            this.cConnectButton.Location = new System.Drawing.Point(141, 16);
            this.cConnectButton.Name = "cConnectButton";
            this.cConnectButton.Size = new System.Drawing.Size(75, 23);
            this.cConnectButton.TabIndex = 3;
            this.cConnectButton.Text = "连接(&N)";
            this.cConnectButton.UseVisualStyleBackColor = true;
            this.cConnectButton.Click += new System.EventHandler(this.cConnectButton_Click);
            // 
            // cDisconnectButton
            // 
            this.cDisconnectButton.Location = new System.Drawing.Point(222, 16);
            this.cDisconnectButton.Name = "cDisconnectButton";
            this.cDisconnectButton.Size = new System.Drawing.Size(75, 23);
            this.cDisconnectButton.TabIndex = 4;
            this.cDisconnectButton.Text = "断开(&D)";
            this.cDisconnectButton.UseVisualStyleBackColor = true;
            this.cDisconnectButton.Click += new System.EventHandler(this.cDisconnectButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "控制服务：";
            // 
            // ServiceListDown
            // 
            this.ServiceListDown.FormattingEnabled = true;
            this.ServiceListDown.Location = new System.Drawing.Point(77, 14);
            this.ServiceListDown.Name = "ServiceListDown";
            this.ServiceListDown.Size = new System.Drawing.Size(121, 20);
            this.ServiceListDown.TabIndex = 7;
            // 
            // ServiceOptionDown
            // 
            this.ServiceOptionDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ServiceOptionDown.FormattingEnabled = true;
            this.ServiceOptionDown.Items.AddRange(new object[] {
            "开始",
            "停止",
            "重启"});
            this.ServiceOptionDown.Location = new System.Drawing.Point(204, 14);
            this.ServiceOptionDown.Name = "ServiceOptionDown";
            this.ServiceOptionDown.Size = new System.Drawing.Size(70, 20);
            this.ServiceOptionDown.TabIndex = 8;
            // 
            // GetServiceList
            // 
            this.GetServiceList.Location = new System.Drawing.Point(361, 12);
            this.GetServiceList.Name = "GetServiceList";
            this.GetServiceList.Size = new System.Drawing.Size(127, 23);
            this.GetServiceList.TabIndex = 10;
            this.GetServiceList.Text = "获取服务器服务列表";
            this.GetServiceList.UseVisualStyleBackColor = true;
            this.GetServiceList.Click += new System.EventHandler(this.GetServiceList_Click);
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(507, 64);
            this.listBox1.TabIndex = 0;
            // 
            // ExecService
            // 
            this.ExecService.Location = new System.Drawing.Point(280, 12);
            this.ExecService.Name = "ExecService";
            this.ExecService.Size = new System.Drawing.Size(75, 23);
            this.ExecService.TabIndex = 9;
            this.ExecService.Text = "执行";
            this.ExecService.UseVisualStyleBackColor = true;
            this.ExecService.Click += new System.EventHandler(this.ExecService_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ServiceMessageLabel);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ExecService);
            this.groupBox1.Controls.Add(this.ServiceListDown);
            this.groupBox1.Controls.Add(this.ServiceOptionDown);
            this.groupBox1.Controls.Add(this.GetServiceList);
            this.groupBox1.Location = new System.Drawing.Point(0, 140);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(507, 62);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "服务控制";
            // 
            // ServiceMessageLabel
            // 
            this.ServiceMessageLabel.AutoSize = true;
            this.ServiceMessageLabel.Location = new System.Drawing.Point(75, 37);
            this.ServiceMessageLabel.Name = "ServiceMessageLabel";
            this.ServiceMessageLabel.Size = new System.Drawing.Size(221, 12);
            this.ServiceMessageLabel.TabIndex = 12;
            this.ServiceMessageLabel.Text = "这里将显示服务器控制服务的消息信息。";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "消息：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cProcessListForm);
            this.groupBox2.Controls.Add(this.SysReboot);
            this.groupBox2.Controls.Add(this.SysShutdown);
            this.groupBox2.Location = new System.Drawing.Point(0, 273);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(507, 59);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "系统控制";
            // 
            // cProcessListForm
            // 
            this.cProcessListForm.Location = new System.Drawing.Point(174, 20);
            this.cProcessListForm.Name = "cProcessListForm";
            this.cProcessListForm.Size = new System.Drawing.Size(122, 23);
            this.cProcessListForm.TabIndex = 14;
            this.cProcessListForm.Text = "服务器进程列表(&P)";
            this.cProcessListForm.UseVisualStyleBackColor = true;
            this.cProcessListForm.Click += new System.EventHandler(this.cProcessListForm_Click);
            // 
            // SysReboot
            // 
            this.SysReboot.Location = new System.Drawing.Point(93, 20);
            this.SysReboot.Name = "SysReboot";
            this.SysReboot.Size = new System.Drawing.Size(75, 23);
            this.SysReboot.TabIndex = 13;
            this.SysReboot.Text = "重启(&R)";
            this.SysReboot.UseVisualStyleBackColor = true;
            this.SysReboot.Click += new System.EventHandler(this.SysReboot_Click);
            // 
            // SysShutdown
            // 
            this.SysShutdown.Location = new System.Drawing.Point(12, 20);
            this.SysShutdown.Name = "SysShutdown";
            this.SysShutdown.Size = new System.Drawing.Size(75, 23);
            this.SysShutdown.TabIndex = 12;
            this.SysShutdown.Text = "关机(&S)";
            this.SysShutdown.UseVisualStyleBackColor = true;
            this.SysShutdown.Click += new System.EventHandler(this.SysShutdown_Click);
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.Location = new System.Drawing.Point(303, 18);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.Size = new System.Drawing.Size(111, 21);
            this.PasswordTextBox.TabIndex = 5;
            this.PasswordTextBox.UseSystemPasswordChar = true;
            // 
            // cAuthPassword
            // 
            this.cAuthPassword.Location = new System.Drawing.Point(420, 16);
            this.cAuthPassword.Name = "cAuthPassword";
            this.cAuthPassword.Size = new System.Drawing.Size(75, 23);
            this.cAuthPassword.TabIndex = 6;
            this.cAuthPassword.Text = "认证密码";
            this.cAuthPassword.UseVisualStyleBackColor = true;
            this.cAuthPassword.Click += new System.EventHandler(this.cAuthPassword_Click);
            // 
            // SystemMessageLabel
            // 
            this.SystemMessageLabel.AutoSize = true;
            this.SystemMessageLabel.Location = new System.Drawing.Point(6, 42);
            this.SystemMessageLabel.Name = "SystemMessageLabel";
            this.SystemMessageLabel.Size = new System.Drawing.Size(47, 12);
            this.SystemMessageLabel.TabIndex = 15;
            this.SystemMessageLabel.Text = "Message";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.RemoteHost);
            this.groupBox3.Controls.Add(this.cConnectButton);
            this.groupBox3.Controls.Add(this.SystemMessageLabel);
            this.groupBox3.Controls.Add(this.cDisconnectButton);
            this.groupBox3.Controls.Add(this.cAuthPassword);
            this.groupBox3.Controls.Add(this.PasswordTextBox);
            this.groupBox3.Location = new System.Drawing.Point(0, 70);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(507, 64);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "连接";
            // 
            // RemoteHost
            // 
            this.RemoteHost.Location = new System.Drawing.Point(6, 18);
            this.RemoteHost.Name = "RemoteHost";
            this.RemoteHost.Size = new System.Drawing.Size(129, 21);
            this.RemoteHost.TabIndex = 2;
            // 
            // StatusBar
            // 
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusText});
            this.StatusBar.Location = new System.Drawing.Point(0, 335);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.StatusBar.Size = new System.Drawing.Size(507, 22);
            this.StatusBar.TabIndex = 17;
            this.StatusBar.Text = "statusStrip1";
            // 
            // StatusText
            // 
            this.StatusText.Name = "StatusText";
            this.StatusText.Size = new System.Drawing.Size(59, 17);
            this.StatusText.Text = "未连接...";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cfunResetIIS);
            this.groupBox4.Location = new System.Drawing.Point(0, 208);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(507, 59);
            this.groupBox4.TabIndex = 18;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "快捷功能";
            // 
            // cfunResetIIS
            // 
            this.cfunResetIIS.Location = new System.Drawing.Point(12, 20);
            this.cfunResetIIS.Name = "cfunResetIIS";
            this.cfunResetIIS.Size = new System.Drawing.Size(75, 23);
            this.cfunResetIIS.TabIndex = 11;
            this.cfunResetIIS.Text = "重启IIS";
            this.cfunResetIIS.UseVisualStyleBackColor = true;
            this.cfunResetIIS.Click += new System.EventHandler(this.cfunResetIIS_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 357);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.listBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "星河服务器服务(SmSvrServ)管理客户端 测试版";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button cConnectButton;
        private System.Windows.Forms.Button cDisconnectButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ServiceListDown;
        private System.Windows.Forms.ComboBox ServiceOptionDown;
        private System.Windows.Forms.Button GetServiceList;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button ExecService;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label ServiceMessageLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button SysReboot;
        private System.Windows.Forms.Button SysShutdown;
        private System.Windows.Forms.TextBox PasswordTextBox;
        private System.Windows.Forms.Button cAuthPassword;
        private System.Windows.Forms.Button cProcessListForm;
        private System.Windows.Forms.Label SystemMessageLabel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox RemoteHost;
        private System.Windows.Forms.StatusStrip StatusBar;
        private System.Windows.Forms.ToolStripStatusLabel StatusText;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button cfunResetIIS;
    }
}
