namespace SyveZa.ConfigurationServer.Win.Components
{
    partial class ucProfileEdit
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucRDPParameter1 = new SyveZa.ConfigurationServer.Win.Components.ucRDPParameter();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtServers = new System.Windows.Forms.TextBox();
            this.cboConnectStrategy = new System.Windows.Forms.ComboBox();
            this.chkAutoLogon = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNTPServer = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cboTimezone = new System.Windows.Forms.ComboBox();
            this.chkAllowReconfig = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.chkAllowUsingCache = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.chkEnableSSH = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtScheduledShutdown = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.chkAutoUpdate = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucRDPParameter1);
            this.groupBox1.Location = new System.Drawing.Point(20, 177);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(610, 251);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "ucprofileedit.label_8";
            this.groupBox1.Text = "Rdp Parameter(s)";
            // 
            // ucRDPParameter1
            // 
            this.ucRDPParameter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRDPParameter1.Location = new System.Drawing.Point(3, 17);
            this.ucRDPParameter1.Name = "ucRDPParameter1";
            this.ucRDPParameter1.Size = new System.Drawing.Size(604, 231);
            this.ucRDPParameter1.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 24;
            this.label4.Tag = "ucprofileedit.label_1";
            this.label4.Text = "Connect Strategy";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 12);
            this.label3.TabIndex = 18;
            this.label3.Tag = "ucprofileedit.label_0";
            this.label3.Text = "Rdp Server List";
            // 
            // txtServers
            // 
            this.txtServers.Location = new System.Drawing.Point(154, 13);
            this.txtServers.Multiline = true;
            this.txtServers.Name = "txtServers";
            this.txtServers.Size = new System.Drawing.Size(184, 40);
            this.txtServers.TabIndex = 27;
            // 
            // cboConnectStrategy
            // 
            this.cboConnectStrategy.FormattingEnabled = true;
            this.cboConnectStrategy.Items.AddRange(new object[] {
            "Polling",
            "Master-Slave"});
            this.cboConnectStrategy.Location = new System.Drawing.Point(154, 59);
            this.cboConnectStrategy.Name = "cboConnectStrategy";
            this.cboConnectStrategy.Size = new System.Drawing.Size(184, 20);
            this.cboConnectStrategy.TabIndex = 28;

            // 
            // chkAutoLogon
            // 
            this.chkAutoLogon.AutoSize = true;
            this.chkAutoLogon.Location = new System.Drawing.Point(492, 16);
            this.chkAutoLogon.Name = "chkAutoLogon";
            this.chkAutoLogon.Size = new System.Drawing.Size(15, 14);
            this.chkAutoLogon.TabIndex = 30;
            this.chkAutoLogon.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(360, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 29;
            this.label1.Tag = "ucprofileedit.label_2";
            this.label1.Text = "Auto Logon";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 31;
            this.label2.Tag = "ucprofileedit.label_3";
            this.label2.Text = "NTP Server";
            // 
            // txtNTPServer
            // 
            this.txtNTPServer.Location = new System.Drawing.Point(154, 85);
            this.txtNTPServer.Name = "txtNTPServer";
            this.txtNTPServer.Size = new System.Drawing.Size(184, 21);
            this.txtNTPServer.TabIndex = 32;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 12);
            this.label5.TabIndex = 33;
            this.label5.Tag = "ucprofileedit.label_5";

            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 142);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(113, 12);
            this.label6.TabIndex = 36;
            this.label6.Tag = "ucprofileedit.label_13";
            this.label6.Text = "Shutdown Scheduled";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 114);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 38;
            this.label8.Tag = "ucprofileedit.label_4";
            this.label8.Text = "Timezone";
            // 
            // cboTimezone
            // 
            this.cboTimezone.FormattingEnabled = true;
            this.cboTimezone.Location = new System.Drawing.Point(154, 114);
            this.cboTimezone.Name = "cboTimezone";
            this.cboTimezone.Size = new System.Drawing.Size(184, 20);
            this.cboTimezone.TabIndex = 39;
            // 
            // chkAllowReconfig
            // 
            this.chkAllowReconfig.AutoSize = true;
            this.chkAllowReconfig.Location = new System.Drawing.Point(492, 41);
            this.chkAllowReconfig.Name = "chkAllowReconfig";
            this.chkAllowReconfig.Size = new System.Drawing.Size(15, 14);
            this.chkAllowReconfig.TabIndex = 41;
            this.chkAllowReconfig.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(360, 41);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 12);
            this.label9.TabIndex = 40;
            this.label9.Tag = "ucprofileedit.label_9";
            this.label9.Text = "Allow reconfig";
            // 
            // chkAllowUsingCache
            // 
            this.chkAllowUsingCache.AutoSize = true;
            this.chkAllowUsingCache.Location = new System.Drawing.Point(492, 62);
            this.chkAllowUsingCache.Name = "chkAllowUsingCache";
            this.chkAllowUsingCache.Size = new System.Drawing.Size(15, 14);
            this.chkAllowUsingCache.TabIndex = 43;
            this.chkAllowUsingCache.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(360, 62);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(107, 12);
            this.label10.TabIndex = 42;
            this.label10.Tag = "ucprofileedit.label_10";
            this.label10.Text = "Allow using cache";
            // 
            // chkEnableSSH
            // 
            this.chkEnableSSH.AutoSize = true;
            this.chkEnableSSH.Location = new System.Drawing.Point(492, 85);
            this.chkEnableSSH.Name = "chkEnableSSH";
            this.chkEnableSSH.Size = new System.Drawing.Size(15, 14);
            this.chkEnableSSH.TabIndex = 45;
            this.chkEnableSSH.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(360, 85);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 44;
            this.label11.Tag = "ucprofileedit.label_11";
            this.label11.Text = "Enable SSH";
            // 
            // txtScheduledShutdown
            // 
            this.txtScheduledShutdown.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.txtScheduledShutdown.InputMask = "hh:mm";
            this.txtScheduledShutdown.Location = new System.Drawing.Point(154, 140);
            this.txtScheduledShutdown.Name = "txtScheduledShutdown";
            this.txtScheduledShutdown.Size = new System.Drawing.Size(184, 21);
            this.txtScheduledShutdown.TabIndex = 46;
            this.txtScheduledShutdown.Text = ":";
            // 
            // chkAutoUpdate
            // 
            this.chkAutoUpdate.AutoSize = true;
            this.chkAutoUpdate.Location = new System.Drawing.Point(492, 114);
            this.chkAutoUpdate.Name = "chkAutoUpdate";
            this.chkAutoUpdate.Size = new System.Drawing.Size(15, 14);
            this.chkAutoUpdate.TabIndex = 48;
            this.chkAutoUpdate.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(360, 114);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 12);
            this.label7.TabIndex = 47;
            this.label7.Tag = "ucprofileedit.label_12";
            this.label7.Text = "Auto Update";
            // 
            // ucProfileEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkAutoUpdate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtScheduledShutdown);
            this.Controls.Add(this.chkEnableSSH);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.chkAllowUsingCache);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.chkAllowReconfig);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cboTimezone);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtNTPServer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkAutoLogon);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboConnectStrategy);
            this.Controls.Add(this.txtServers);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Name = "ucProfileEdit";
            this.Size = new System.Drawing.Size(645, 444);
            this.Load += new System.EventHandler(this.ucProfileEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private Components.ucRDPParameter ucRDPParameter1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtServers;
        private System.Windows.Forms.ComboBox cboConnectStrategy;
        private System.Windows.Forms.CheckBox chkAutoLogon;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNTPServer;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboTimezone;
        private System.Windows.Forms.CheckBox chkAllowReconfig;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chkAllowUsingCache;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkEnableSSH;
        private System.Windows.Forms.Label label11;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtScheduledShutdown;
        private System.Windows.Forms.CheckBox chkAutoUpdate;
        private System.Windows.Forms.Label label7;
    }
}
