/*
 * Dialog that runs an SQL upgrade script against the console database. Open loads a .sql file into
 * an editable text box. Execute sends the box's whole text as one command through a new context,
 * then logs the result and reports it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Win.Services;

namespace SyveZa.ConfigurationServer.Win.Forms
{
    /// <summary>
    /// Runs a database upgrade script (.sql) against the console's database, all or nothing.
    /// </summary>
    public class frmExecUpgradeScripts : Form
    {
        public frmExecUpgradeScripts()
        {
            InitializeComponent();
        }

        private void frmExecUpgradeScripts_Load(object sender, EventArgs e)
        {
            Funcs.setLanguageUI(this);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog() { Filter = "SQL Script (*.sql)|*.sql" };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtFileName.Text = dialog.FileName;
                // The text box, not the file, is what runs, so edits made here before Execute take
                // effect.
                txtScript.Text = File.ReadAllText(dialog.FileName);
            }
        }

        /// <summary>
        /// The script runs in one transaction, so a failing statement leaves the database as it
        /// was.
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            // A box that is empty or holds only whitespace is refused before any database call.
            if (txtScript.Text.Trim() == string.Empty)
            {
                Funcs.popError(Funcs.getLanguangeString("message_74"));
                return;
            }
            try
            {
                // Each run opens its own context and disposes of it, so no state from an earlier
                // run carries over.
                using (SyveZaContext context = new SyveZaContext())
                {
                    context.Database.ExecuteSqlCommand(txtScript.Text);
                }
                // If the script was typed in instead of opened, the logged file name is empty.
                Logging.info("Upgrade script executed: " + txtFileName.Text);
                Funcs.popInfo(Funcs.getLanguangeString("message_75"));
            }
            catch (Exception ex)
            {
                // The loop walks to the innermost exception, which usually holds the database
                // error text instead of EF's wrapper message.
                Exception inner = ex;
                while (inner.InnerException != null) inner = inner.InnerException;
                Logging.info("Upgrade script failed: " + inner.Message);
                Funcs.popError(Funcs.getLanguangeString("message_76") + " " + inner.Message);
            }
        }

        #region control
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.txtFileName = new TextBox() { Location = new System.Drawing.Point(15, 15), Size = new System.Drawing.Size(520, 21), ReadOnly = true };
            this.btnOpen = new Button() { Location = new System.Drawing.Point(545, 13), Size = new System.Drawing.Size(90, 25), Tag = "upgrade.button_1", Text = "Open" };
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            this.txtScript = new TextBox() { Location = new System.Drawing.Point(15, 45), Size = new System.Drawing.Size(620, 330), Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false };
            this.btnExecute = new Button() { Location = new System.Drawing.Point(545, 385), Size = new System.Drawing.Size(90, 25), Tag = "upgrade.button_2", Text = "Execute" };
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            this.Controls.AddRange(new Control[] { this.txtFileName, this.btnOpen, this.txtScript, this.btnExecute });
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 425);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExecUpgradeScripts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "upgrade.label_0";
            this.Text = "Database Upgrade Script";
            this.Load += new System.EventHandler(this.frmExecUpgradeScripts_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.TextBox txtScript;
        private System.Windows.Forms.Button btnExecute;
        #endregion
    }
}
