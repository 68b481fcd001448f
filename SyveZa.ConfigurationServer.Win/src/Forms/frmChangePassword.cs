/*
 * Dialog that changes the console password stored in the configuration row. On OK it checks the
 * old password against the stored one, then checks that the new password is not empty and matches
 * its confirmation. It then saves the row and puts it into the shared runtime context.
 */
using System;
using System.Windows.Forms;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Model.ORM.Tables;
using SyveZa.ConfigurationServer.Win.Services;

namespace SyveZa.ConfigurationServer.Win.Forms
{
    /// <summary>
    /// Changes the console password kept in the configuration row.
    /// </summary>
    public class frmChangePassword : Form
    {
        public frmChangePassword()
        {
            InitializeComponent();
        }

        private void frmChangePassword_Load(object sender, EventArgs e)
        {
            Funcs.setLanguageUI(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            svcConfiguration svc = new svcConfiguration();
            SyveZaConfiguration configuration = svc.getConfiguration();
            // The comparison is exact and case-sensitive.
            if (!txtOldPassword.Text.Equals(configuration.ConsolePassword))
            {
                Funcs.popError(Funcs.getLanguangeString("message_51"));
                return;
            }
            // Only a completely empty new password is refused; a password of spaces passes.
            if (txtNewPassword.Text == string.Empty)
            {
                Funcs.popError(Funcs.getLanguangeString("message_52"));
                return;
            }
            // The checks run in order, and the first one that fails shows its message and stops
            // the method.
            if (!txtNewPassword.Text.Equals(txtConfirmPassword.Text))
            {
                Funcs.popError(Funcs.getLanguangeString("message_53"));
                return;
            }

            configuration.ConsolePassword = txtNewPassword.Text;
            // The same svc instance that loaded the row saves it, so its context already tracks
            // this object.
            svc.Update(configuration);
            // The shared runtime copy is replaced so the rest of the program sees the new password
            // without reading the database again.
            Models.RuntimeContext.shareInstance().Configuration = configuration;
            Funcs.popInfo(Funcs.getLanguangeString("message_54"));
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region control
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOldPassword = new System.Windows.Forms.TextBox();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.txtConfirmPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 28);
            this.label1.Name = "label1";
            this.label1.Tag = "password.label_1";
            this.label1.Text = "Old Password";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 62);
            this.label2.Name = "label2";
            this.label2.Tag = "password.label_2";
            this.label2.Text = "New Password";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 96);
            this.label3.Name = "label3";
            this.label3.Tag = "password.label_3";
            this.label3.Text = "Confirm Password";
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.Location = new System.Drawing.Point(150, 25);
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.PasswordChar = '*';
            this.txtOldPassword.Size = new System.Drawing.Size(180, 21);
            this.txtOldPassword.TabIndex = 0;
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Location = new System.Drawing.Point(150, 59);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.Size = new System.Drawing.Size(180, 21);
            this.txtNewPassword.TabIndex = 1;
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.Location = new System.Drawing.Point(150, 93);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.PasswordChar = '*';
            this.txtConfirmPassword.Size = new System.Drawing.Size(180, 21);
            this.txtConfirmPassword.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(150, 132);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Tag = "password.button_1";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(245, 132);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Tag = "password.button_2";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmChangePassword
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 180);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtOldPassword);
            this.Controls.Add(this.txtNewPassword);
            this.Controls.Add(this.txtConfirmPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChangePassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "password.label_0";
            this.Text = "Change Password";
            this.Load += new System.EventHandler(this.frmChangePassword_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtOldPassword;
        private System.Windows.Forms.TextBox txtNewPassword;
        private System.Windows.Forms.TextBox txtConfirmPassword;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        #endregion
    }
}
