/*
 * Shows a fixed-size log-on dialog that compares the typed user id and password with the console
 * credentials in the shared runtime context's configuration. The result is reported through
 * isAuthorized, which the caller reads after the form closes.
 */
using System;
using System.Windows.Forms;
using SyveZa.ConfigurationServer.Model.ORM.Tables;
using SyveZa.ConfigurationServer.Win.Services;

namespace SyveZa.ConfigurationServer.Win.Forms
{
    /// <summary>
    /// Console log-on, checked against the user and password of the configuration row that
    /// frmMain has loaded.
    /// </summary>
    public class frmLogon : Form
    {
        /// <summary>
        /// Becomes true only when OK finds a match. It stays false on Cancel, on Escape, on closing
        /// through the window's close box and on every failed check.
        /// </summary>
        public bool isAuthorized = false;

        public frmLogon()
        {
            InitializeComponent();
        }

        private void frmLogon_Load(object sender, EventArgs e)
        {
            Funcs.setLanguageUI(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The user id is trimmed but the password is compared exactly as typed, so " admin "
            // matches "admin" while a password with an extra space does not.
            string userId = txtUserId.Text.Trim();
            string password = txtPassword.Text;
            if (userId == string.Empty || password == string.Empty)
            {
                Funcs.popError(Funcs.getLanguangeString("message_49"));
                return;
            }

            SyveZaConfiguration configuration = Models.RuntimeContext.shareInstance().Configuration;
            // string.Equals compares ordinally and case-sensitively, so "Admin" does not match
            // "admin". A null stored value never equals the typed text, so it always fails here.
            if (!userId.Equals(configuration.ConsoleUserId) || !password.Equals(configuration.ConsolePassword))
            {
                Funcs.popError(Funcs.getLanguangeString("message_50"));
                // Only the password is cleared, which lets the user retry without retyping the id.
                txtPassword.Text = string.Empty;
                return;
            }

            isAuthorized = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            isAuthorized = false;
            this.Close();
        }

        #region control
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 28);
            this.label1.Name = "label1";
            this.label1.Tag = "logon.label_1";
            this.label1.Text = "User";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 62);
            this.label2.Name = "label2";
            this.label2.Tag = "logon.label_2";
            this.label2.Text = "Password";
            // 
            // txtUserId
            // 
            this.txtUserId.Location = new System.Drawing.Point(120, 25);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(180, 21);
            this.txtUserId.TabIndex = 0;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(120, 59);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(180, 21);
            this.txtPassword.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(120, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Tag = "logon.button_1";
            this.btnOK.Text = "Log On";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(215, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "logon.button_2";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmLogon
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtUserId);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "logon.label_0";
            this.Text = "Log On";
            this.Load += new System.EventHandler(this.frmLogon_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        #endregion
    }
}
