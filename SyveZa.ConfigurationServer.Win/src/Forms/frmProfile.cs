/*
 * Lists profile templates in a list box and edits the selected template's name, default flag and
 * profile through the embedded ucProfileEdit. Each template points at its own profile id. Save
 * either creates the template together with a new profile row and RDP parameter row under that id,
 * or updates all three for the current template. After a save the list is rebound and the saved
 * template is selected again by id. A delete only rebinds the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Model.ORM.Tables;
using SyveZa.ConfigurationServer.Win.Components;
using SyveZa.ConfigurationServer.Win.Services;

namespace SyveZa.ConfigurationServer.Win.Forms
{
    /// <summary>
    /// Profile templates: each names a profile with its RDP parameters; the default one is what a
    /// newly connecting terminal copies.
    /// </summary>
    public class frmProfile : Form
    {
        /// <summary>The template being edited; null while a new one is being made.</summary>
        private ProfileTemplate current = null;

        public frmProfile()
        {
            InitializeComponent();
        }

        private void frmProfile_Load(object sender, EventArgs e)
        {
            Funcs.setLanguageUI(this);
            // DisplayMember is set before the first binding, so items show their TemplateName from
            // the start.
            lstTemplate.DisplayMember = "TemplateName";
            loadTemplates();
        }

        private void loadTemplates()
        {
            // For a non-empty list, filling the editor is left to SelectedIndexChanged. Only an
            // empty list needs btnNew_Click to clear the fields and current.
            lstTemplate.DataSource = new svcProfileTemplate().getAllProfileTemplate();
            if (lstTemplate.Items.Count == 0)
                btnNew_Click(null, EventArgs.Empty);
        }

        private void lstTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as cast yields null when nothing is selected, for example after ClearSelected in
            // btnNew_Click. The fields are then left as they are.
            current = lstTemplate.SelectedItem as ProfileTemplate;
            if (current == null) return;
            txtTemplateName.Text = current.TemplateName;
            chkIsDefault.Checked = current.IsDefault;
            // A template whose profile row cannot be found shows a blank profile whose Servers is
            // an empty string rather than null.
            ucProfileEdit1.setProfile(new svcProfile().getProfileById(current.ProfileId) ?? new Profile() { Servers = string.Empty }, true);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            current = null;
            // ClearSelected raises SelectedIndexChanged. Because current is already null, the
            // handler returns at once.
            lstTemplate.ClearSelected();
            txtTemplateName.Text = string.Empty;
            chkIsDefault.Checked = false;
            ucProfileEdit1.setProfile(new Profile() { Servers = string.Empty }, true);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtTemplateName.Text.Trim() == string.Empty)
            {
                Funcs.popError(Funcs.getLanguangeString("message_61"));
                return;
            }
            // Both values are read before branching, so add and update send the same editor
            // contents.
            Profile profile = ucProfileEdit1.getProfile();
            RDPParameter rdpParameter = ucProfileEdit1.getRdpParameter();
            if (current == null)
            {
                // The template and its profile get separate lower-case GUIDs. The profile id is
                // then copied into the profile and RDP rows so all three rows share it.
                current = new ProfileTemplate() { TemplateId = Guid.NewGuid().ToString().ToLower(), ProfileId = Guid.NewGuid().ToString().ToLower() };
                current.TemplateName = txtTemplateName.Text.Trim();
                current.IsDefault = chkIsDefault.Checked;
                profile.ProfileId = current.ProfileId;
                rdpParameter.ProfileId = current.ProfileId;
                new svcProfileTemplate().Add(current, profile, rdpParameter);
            }
            else
            {
                current.TemplateName = txtTemplateName.Text.Trim();
                current.IsDefault = chkIsDefault.Checked;
                new svcProfileTemplate().Update(current, profile, rdpParameter);
            }
            // The id is kept because loadTemplates rebinds the list to fresh objects. The loop
            // then selects the matching one by TemplateId, which reloads the editor through
            // SelectedIndexChanged.
            string templateId = current.TemplateId;
            loadTemplates();
            foreach (ProfileTemplate t in lstTemplate.Items)
                if (t.TemplateId == templateId) lstTemplate.SelectedItem = t;
            Funcs.popInfo(Funcs.getLanguangeString("message_62"));
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (current == null)
            {
                Funcs.popError(Funcs.getLanguangeString("message_57"));
                return;
            }
            // The template name is passed to the message so the confirmation names the template
            // being removed.
            if (!Funcs.popConfirm(Culture.GetString("message_63", current.TemplateName)))
                return;
            new svcProfileTemplate().Delete(new List<string>() { current.TemplateId });
            loadTemplates();
        }

        #region control
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lstTemplate = new ListBox() { Location = new System.Drawing.Point(15, 15), Size = new System.Drawing.Size(200, 430) };
            this.lstTemplate.SelectedIndexChanged += new System.EventHandler(this.lstTemplate_SelectedIndexChanged);
            this.label1 = new Label() { AutoSize = true, Location = new System.Drawing.Point(235, 18), Tag = "profile.label_1", Text = "Template Name" };
            this.txtTemplateName = new TextBox() { Location = new System.Drawing.Point(340, 15), Size = new System.Drawing.Size(200, 21) };
            this.label2 = new Label() { AutoSize = true, Location = new System.Drawing.Point(560, 18), Tag = "profile.label_2", Text = "Default" };
            this.chkIsDefault = new CheckBox() { AutoSize = true, Location = new System.Drawing.Point(660, 17) };
            this.ucProfileEdit1 = new ucProfileEdit() { Location = new System.Drawing.Point(230, 45), Name = "ucProfileEdit1" };
            this.btnNew = new Button() { Location = new System.Drawing.Point(590, 495), Size = new System.Drawing.Size(90, 25), Tag = "profile.button_1", Text = "New" };
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnSave = new Button() { Location = new System.Drawing.Point(690, 495), Size = new System.Drawing.Size(90, 25), Tag = "profile.button_2", Text = "Save" };
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnDelete = new Button() { Location = new System.Drawing.Point(790, 495), Size = new System.Drawing.Size(90, 25), Tag = "profile.button_3", Text = "Delete" };
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.Controls.AddRange(new Control[] { this.lstTemplate, this.label1, this.txtTemplateName, this.label2, this.chkIsDefault, this.btnNew, this.btnSave, this.btnDelete, this.ucProfileEdit1 });
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(895, 535);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProfile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "profile.label_0";
            this.Text = "Profiles";
            this.Load += new System.EventHandler(this.frmProfile_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox lstTemplate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTemplateName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkIsDefault;
        private Components.ucProfileEdit ucProfileEdit1;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        #endregion
    }
}
