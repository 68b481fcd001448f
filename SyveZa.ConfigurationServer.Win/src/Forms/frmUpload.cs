/*
 * Uploads one local file over SSH to every address the caller passes in. Each address gets its own
 * session: the remote folder is created, the file is uploaded into it under its own name, and the
 * session is closed. A failure at one address is logged and collected, and the loop moves on to
 * the next address. When the loop ends, one dialog reports either success or every failure with
 * its address. InitializeComponent builds the controls in code and gives them Tag keys, and the
 * Load handler applies the language and fills in the address box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SyveZa.ConfigurationServer.Win.Service;
using SyveZa.ConfigurationServer.Win.Services;

namespace SyveZa.ConfigurationServer.Win.Forms
{
    /// <summary>
    /// Sends a local file to each ticked terminal over SSH/SFTP.
    /// </summary>
    public class frmUpload : Form
    {
        /// <summary>
        /// The addresses given by the caller. The form only reads this list, so an empty list is
        /// caught when Upload is pressed, not when the form is built.
        /// </summary>
        private readonly List<string> ips;

        public frmUpload(List<string> ips)
        {
            this.ips = ips;
            InitializeComponent();
        }

        private void frmUpload_Load(object sender, EventArgs e)
        {
            Funcs.setLanguageUI(this);
            // Shown read-only, joined with a comma and a space. For example, two addresses a and b
            // show as "a, b".
            txtIp.Text = string.Join(", ", ips);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
                txtLocalFile.Text = dialog.FileName;
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            // Both checks run before any session is opened, so a missing file never leaves some
            // terminals updated and others not.
            if (ips.Count == 0)
            {
                Funcs.popError(Funcs.getLanguangeString("message_67"));
                return;
            }
            if (!File.Exists(txtLocalFile.Text))
            {
                Funcs.popError(Funcs.getLanguangeString("message_68"));
                return;
            }

            List<string> failed = new List<string>();
            Cursor.Current = Cursors.WaitCursor;
            foreach (string ip in ips)
            {
                SSHService ssh = null;
                try
                {
                    // The port is parsed inside the try. Text that is not a number therefore
                    // throws for each address in turn, and each address is recorded as failed.
                    ssh = new SSHService(ip, int.Parse(txtPort.Text.Trim()), txtUser.Text.Trim(), txtPassword.Text);
                    // Trailing slashes are trimmed so the joined path has exactly one separator.
                    // For example, "/opt/app/" and "a.txt" give "/opt/app/a.txt".
                    string folder = txtRemoteFolder.Text.Trim().TrimEnd('/');
                    ssh.createDirectory(folder);
                    ssh.UploadFile(txtLocalFile.Text, folder + "/" + Path.GetFileName(txtLocalFile.Text));
                }
                catch (Exception ex)
                {
                    // The failure is kept together with its address, so one unreachable terminal
                    // does not stop the uploads to the rest.
                    Logging.info("Upload to " + ip + " failed: " + ex.Message);
                    failed.Add(ex.Message + " (" + ip + ")");
                }
                finally
                {
                    // Runs whether the upload succeeded or not. ssh is still null when the
                    // constructor threw, so there is nothing to close.
                    if (ssh != null) ssh.close();
                }
            }
            Cursor.Current = Cursors.Default;
            // The failures are joined with "; " after the localized prefix.
            if (failed.Count == 0)
                Funcs.popInfo(Funcs.getLanguangeString("message_69"));
            else
                Funcs.popError(Funcs.getLanguangeString("message_70") + " " + string.Join("; ", failed));
        }

        #region control
        /// <summary>
        /// Labels sit 3 pixels lower than their input so the text lines up. The Tag holds the
        /// language key.
        /// </summary>
        private Label addLabel(string tag, string text, int y)
        {
            Label label = new Label() { AutoSize = true, Location = new System.Drawing.Point(15, y + 3), Tag = tag, Text = text };
            this.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// Inputs start at x=120, and the default width of 260 ends them at 380. Both buttons also
        /// end at 380 (325+55 and 290+90).
        /// </summary>
        private TextBox addInput(int y, int width = 260)
        {
            TextBox input = new TextBox() { Location = new System.Drawing.Point(120, y), Size = new System.Drawing.Size(width, 21) };
            this.Controls.Add(input);
            return input;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            addLabel("upload.label_1", "Terminal Ip", 15);
            this.txtIp = addInput(15);
            this.txtIp.ReadOnly = true;
            addLabel("upload.label_2", "SSH Port", 45);
            this.txtPort = addInput(45, 80);
            this.txtPort.Text = "22";
            addLabel("upload.label_3", "User", 75);
            this.txtUser = addInput(75);
            addLabel("upload.label_4", "Password", 105);
            this.txtPassword = addInput(105);
            this.txtPassword.PasswordChar = '*';
            addLabel("upload.label_5", "Local File", 135);
            this.txtLocalFile = addInput(135, 200);
            this.btnBrowse = new Button() { Location = new System.Drawing.Point(325, 133), Size = new System.Drawing.Size(55, 25), Text = "..." };
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            addLabel("upload.label_6", "Remote Folder", 165);
            this.txtRemoteFolder = addInput(165);
            this.btnUpload = new Button() { Location = new System.Drawing.Point(290, 200), Size = new System.Drawing.Size(90, 25), Tag = "upload.button_1", Text = "Upload" };
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            this.Controls.AddRange(new Control[] { this.btnBrowse, this.btnUpload });
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 240);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "upload.label_0";
            this.Text = "Upload";
            this.Load += new System.EventHandler(this.frmUpload_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtIp;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtLocalFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtRemoteFolder;
        private System.Windows.Forms.Button btnUpload;
        #endregion
    }
}
