/*
 * Dialog for licences. On load it shows this machine's hardware code and lists the stored licences
 * with their terminal counts. Loading a file decrypts it with AES and reads the result as JSON
 * into a LicenseFile. The file is refused unless that works and its hardware code equals this
 * machine's; an accepted file is stored through svcLicense and the list is reloaded.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using SyveZa.ConfigurationServer.Model.Common;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Model.ORM.Tables;
using SyveZa.ConfigurationServer.Win.Services;

namespace SyveZa.ConfigurationServer.Win.Forms
{
    /// <summary>
    /// This server's hardware code, the loaded licences, and loading a licence file made for
    /// this hardware.
    /// </summary>
    public class frmLicense : Form
    {
        public frmLicense()
        {
            InitializeComponent();
        }

        private void frmLicense_Load(object sender, EventArgs e)
        {
            Funcs.setLanguageUI(this);
            txtHardwareCode.Text = HardwareInfo.getHardwareCode();
            loadLicenses();
        }

        private void loadLicenses()
        {
            // One svc instance serves the list query and one terminal-count query per licence.
            svcLicense svc = new svcLicense();
            grdLicense.Rows.Clear();
            foreach (License l in svc.getAllLicenses())
                grdLicense.Rows.Add(l.LicenseId, l.Customer, l.LicenseReleasedTime, l.LicenseExpiredTime, l.LicenseLoadedTime, svc.getTerminalCount(l.LicenseId));
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
                loadLicenseFile(dialog.FileName);
        }

        /// <summary>
        /// A file that does not decrypt or read as a licence, or that was made for other
        /// hardware, is refused and nothing is stored.
        /// </summary>
        private void loadLicenseFile(string fileName)
        {
            LicenseFile file;
            try
            {
                // Surrounding whitespace is trimmed before decryption, so a trailing newline in
                // the file does no harm.
                file = JsonConvert.DeserializeObject<LicenseFile>(Encrypt.AESDecrypt(File.ReadAllText(fileName).Trim(), Constants.LICENSE_AES_KEY));
            }
            catch (Exception ex)
            {
                Logging.info("License file " + fileName + " refused: " + ex.Message);
                file = null;
            }
            // JSON of another shape can still produce an object with no LicenseId, so that case is
            // refused as well.
            if (file == null || file.LicenseId == null)
            {
                Funcs.popError(Funcs.getLanguangeString("message_71"));
                return;
            }
            // The comparison is exact against the code computed for this machine now.
            if (file.HardwareCode != HardwareInfo.getHardwareCode())
            {
                Funcs.popError(Funcs.getLanguangeString("message_72"));
                return;
            }
            new svcLicense().Add(file);
            // The grid is reloaded so the new licence and its terminal count appear at once.
            loadLicenses();
            Funcs.popInfo(Funcs.getLanguangeString("message_73"));
        }

        #region control
        /// <summary>
        /// Column captions come from language keys, and the loop sets the date format on the
        /// released, expired and loaded columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1 = new Label() { AutoSize = true, Location = new System.Drawing.Point(15, 18), Tag = "license.label_1", Text = "Hardware Code" };
            this.txtHardwareCode = new TextBox() { Location = new System.Drawing.Point(120, 15), Size = new System.Drawing.Size(560, 21), ReadOnly = true };
            this.btnLoad = new Button() { Location = new System.Drawing.Point(690, 13), Size = new System.Drawing.Size(90, 25), Tag = "license.button_1", Text = "Load" };
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            this.grdLicense = new DataGridView()
            {
                Location = new System.Drawing.Point(15, 50),
                Size = new System.Drawing.Size(765, 300),
                AllowUserToAddRows = false,
                ReadOnly = true,
                RowHeadersVisible = false
            };
            string[] captions = { "license.grid_1", "license.grid_2", "license.grid_3", "license.grid_4", "license.grid_5", "license.grid_6" };
            foreach (string caption in captions)
                this.grdLicense.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = Funcs.getLanguangeString(caption), Width = 125 });
            for (int i = 2; i < 5; i++)
                this.grdLicense.Columns[i].DefaultCellStyle.Format = "yyyy-MM-dd";
            this.Controls.AddRange(new Control[] { this.label1, this.txtHardwareCode, this.btnLoad, this.grdLicense });
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 365);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "license.label_0";
            this.Text = "Licenses";
            this.Load += new System.EventHandler(this.frmLicense_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHardwareCode;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.DataGridView grdLicense;
        #endregion
    }
}
