/*
 * Loads one Terminal into labelled inputs and its profile into the embedded ucProfileEdit, then
 * writes them back through svcTerminal. The mode string decides the behaviour. "edit" locks the id
 * and enables applying a profile template. "add" leaves the id editable, rejects an id that
 * already exists and gives the terminal a new profile id. The Terminal passed in is changed in
 * place.
 */
using System;
using System.Windows.Forms;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Model.ORM.Tables;
using SyveZa.ConfigurationServer.Win.Components;
using SyveZa.ConfigurationServer.Win.Services;

namespace SyveZa.ConfigurationServer.Win.Forms
{
    /// <summary>
    /// Edits one terminal with its profile and RDP parameters (mode "edit"), or makes a new one
    /// (mode "add"). Updated tells the caller that something was saved.
    /// </summary>
    public class frmTerminalEdit : Form
    {
        /// <summary>
        /// Set by a successful Save and by Apply Template, and never reset. It can therefore still
        /// be true after Cancel if a template was applied first.
        /// </summary>
        public bool Updated = false;

        private Terminal terminal;
        /// <summary>
        /// Only "edit" and "add" are checked. Any other value enables neither the template controls
        /// nor the duplicate-id check, and Save then takes the Update path.
        /// </summary>
        private readonly string mode;

        public frmTerminalEdit(Terminal terminal, string mode)
        {
            this.terminal = terminal;
            this.mode = mode;
            InitializeComponent();
        }

        private void frmTerminalEdit_Load(object sender, EventArgs e)
        {
            Funcs.setLanguageUI(this);
            cboTemplate.DisplayMember = "TemplateName";
            cboTemplate.DataSource = new svcProfileTemplate().getAllProfileTemplate();
            // Templates can only be applied to a stored terminal, because the apply call works by
            // the terminal's id.
            cboTemplate.Enabled = btnApplyTemplate.Enabled = mode == "edit";
            // In edit mode the id cannot change, so Save writes back the same TerminalId that was
            // loaded.
            txtTerminalId.ReadOnly = mode == "edit";

            txtTerminalId.Text = terminal.TerminalId;
            txtTerminalName.Text = terminal.TerminalName;
            txtTerminalMac.Text = terminal.TerminalMac;
            txtTerminalModel.Text = terminal.TerminalModel;
            txtTerminalGroup.Text = terminal.TerminalGroup;
            // Assigning a date below MinDate to a DateTimePicker throws. Unset dates are shown as
            // today and today plus one year, and Save then stores these fallbacks.
            dtpEffectiveDate.Value = terminal.EffectiveDate < dtpEffectiveDate.MinDate ? DateTime.Today : terminal.EffectiveDate;
            dtpExpirationDate.Value = terminal.ExpirationDate < dtpExpirationDate.MinDate ? DateTime.Today.AddYears(1) : terminal.ExpirationDate;
            txtRemark.Text = terminal.Remark;
            showProfile();
        }

        /// <summary>
        /// A terminal without a profile row starts from an empty one.
        /// </summary>
        private void showProfile()
        {
            // A null ProfileId skips the lookup entirely. A lookup that returns null falls back to
            // the same blank profile.
            Profile profile = terminal.ProfileId == null ? null : new svcProfile().getProfileById(terminal.ProfileId);
            ucProfileEdit1.setProfile(profile ?? new Profile() { Servers = string.Empty }, true);
        }

        private void btnApplyTemplate_Click(object sender, EventArgs e)
        {
            ProfileTemplate template = cboTemplate.SelectedItem as ProfileTemplate;
            if (template == null)
            {
                Funcs.popError(Funcs.getLanguangeString("message_57"));
                return;
            }
            // The terminal's ProfileId is read back from the store rather than set to
            // template.ProfileId, so the editor shows the profile the service actually linked.
            new svcTerminal().UpdateTerminalProfile(terminal.TerminalId, template.ProfileId);
            terminal.ProfileId = new svcTerminal().getTerminalById(terminal.TerminalId).ProfileId;
            showProfile();
            // The change is already stored, so the caller must reload even if the user then
            // cancels.
            Updated = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string terminalId = txtTerminalId.Text.Trim();
            if (terminalId == string.Empty)
            {
                Funcs.popError(Funcs.getLanguangeString("message_55"));
                return;
            }
            // Duplicates are checked only when adding. When editing, the id field is read-only.
            if (mode == "add" && new svcTerminal().getTerminalById(terminalId) != null)
            {
                Funcs.popError(Funcs.getLanguangeString("message_56"));
                return;
            }

            terminal.TerminalId = terminalId;
            terminal.TerminalName = txtTerminalName.Text.Trim();
            terminal.TerminalMac = txtTerminalMac.Text.Trim();
            terminal.TerminalModel = txtTerminalModel.Text.Trim();
            terminal.TerminalGroup = txtTerminalGroup.Text.Trim();
            // Date drops the time part, so a picker value of 14:30 today is stored as midnight
            // today.
            terminal.EffectiveDate = dtpEffectiveDate.Value.Date;
            terminal.ExpirationDate = dtpExpirationDate.Value.Date;
            // Unlike the other fields, the remark is not trimmed, so multiline text keeps its
            // breaks and outer spaces as typed.
            terminal.Remark = txtRemark.Text;
            // The profile and RDP values are read from the editor only after the terminal fields,
            // and are sent together with the terminal in one Add or Update call.
            Profile profile = ucProfileEdit1.getProfile();
            RDPParameter rdpParameter = ucProfileEdit1.getRdpParameter();

            if (mode == "add")
            {
                // The new terminal gets its own profile and RDP row under one new id.
                terminal.ProfileId = Guid.NewGuid().ToString().ToLower();
                profile.ProfileId = terminal.ProfileId;
                rdpParameter.ProfileId = terminal.ProfileId;
                new svcTerminal().Add(terminal, profile, rdpParameter);
            }
            else
            {
                new svcTerminal().Update(terminal, profile, rdpParameter);
            }
            Updated = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching Updated. Escape does the same through CancelButton.
            this.Close();
        }

        #region control
        /// <summary>
        /// Places the label at x 20, 3 px below the row's y, so its text lines up with the input at
        /// the same y.
        /// </summary>
        private Label addLabel(string tag, string text, int y)
        {
            Label label = new Label() { AutoSize = true, Location = new System.Drawing.Point(20, y + 3), Tag = tag, Text = text };
            this.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// Every input goes at x 120 with a size of 200 x 21. The Remark box is made 60 px high
        /// after this call.
        /// </summary>
        private T addInput<T>(T input, int y) where T : Control
        {
            input.Location = new System.Drawing.Point(120, y);
            input.Size = new System.Drawing.Size(200, 21);
            this.Controls.Add(input);
            return input;
        }

        /// <summary>
        /// The left column steps down 30 px per row from y 20. Remark takes extra height, the
        /// template controls follow at 320 and 350, and the profile editor sits to the right at x
        /// 340.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            addLabel("terminaledit.label_1", "Terminal Id", 20);
            this.txtTerminalId = addInput(new TextBox(), 20);
            addLabel("terminaledit.label_2", "Terminal Name", 50);
            this.txtTerminalName = addInput(new TextBox(), 50);
            addLabel("terminaledit.label_3", "Terminal Mac", 80);
            this.txtTerminalMac = addInput(new TextBox(), 80);
            addLabel("terminaledit.label_4", "Terminal Model", 110);
            this.txtTerminalModel = addInput(new TextBox(), 110);
            addLabel("terminaledit.label_5", "Terminal Group", 140);
            this.txtTerminalGroup = addInput(new TextBox(), 140);
            addLabel("terminaledit.label_6", "Valid From", 170);
            this.dtpEffectiveDate = addInput(new DateTimePicker() { Format = DateTimePickerFormat.Short }, 170);
            addLabel("terminaledit.label_7", "Valid To", 200);
            this.dtpExpirationDate = addInput(new DateTimePicker() { Format = DateTimePickerFormat.Short }, 200);
            addLabel("terminaledit.label_8", "Remark", 230);
            this.txtRemark = addInput(new TextBox() { Multiline = true }, 230);
            this.txtRemark.Height = 60;
            addLabel("terminaledit.label_9", "Template", 320);
            this.cboTemplate = addInput(new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList }, 320);
            this.btnApplyTemplate = new Button() { Location = new System.Drawing.Point(120, 350), Size = new System.Drawing.Size(200, 25), Tag = "terminaledit.button_1", Text = "Apply Template" };
            this.btnApplyTemplate.Click += new System.EventHandler(this.btnApplyTemplate_Click);
            this.ucProfileEdit1 = new ucProfileEdit() { Location = new System.Drawing.Point(340, 10), Name = "ucProfileEdit1" };
            this.btnSave = new Button() { Location = new System.Drawing.Point(790, 465), Size = new System.Drawing.Size(90, 25), Tag = "terminaledit.button_2", Text = "Save" };
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel = new Button() { Location = new System.Drawing.Point(890, 465), Size = new System.Drawing.Size(90, 25), Tag = "terminaledit.button_3", Text = "Cancel" };
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.Controls.AddRange(new Control[] { this.btnApplyTemplate, this.btnSave, this.btnCancel, this.ucProfileEdit1 });
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 505);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTerminalEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "terminaledit.label_0";
            this.Text = "Terminal";
            this.Load += new System.EventHandler(this.frmTerminalEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtTerminalId;
        private System.Windows.Forms.TextBox txtTerminalName;
        private System.Windows.Forms.TextBox txtTerminalMac;
        private System.Windows.Forms.TextBox txtTerminalModel;
        private System.Windows.Forms.TextBox txtTerminalGroup;
        private System.Windows.Forms.DateTimePicker dtpEffectiveDate;
        private System.Windows.Forms.DateTimePicker dtpExpirationDate;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.ComboBox cboTemplate;
        private System.Windows.Forms.Button btnApplyTemplate;
        private Components.ucProfileEdit ucProfileEdit1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        #endregion
    }
}
