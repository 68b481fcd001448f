/*
 * Dialog that changes many terminals at once. The group combo filters the grid of terminals, and
 * the user ticks rows. Each Apply button passes an action to applyToTicked, which runs it for
 * every ticked terminal id with one shared svcTerminal. The grid's column order is relied on:
 * column 0 holds the tick and column 1 the terminal id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Model.ORM.Tables;
using SyveZa.ConfigurationServer.Win.Services;

namespace SyveZa.ConfigurationServer.Win.Forms
{
    /// <summary>
    /// Applies a template, a group or one RDP parameter to every ticked terminal.
    /// </summary>
    public class frmBatchConfig : Form
    {
        public frmBatchConfig()
        {
            InitializeComponent();
        }

        private void frmBatchConfig_Load(object sender, EventArgs e)
        {
            Funcs.setLanguageUI(this);
            // DisplayMember is set before DataSource so the list shows template names from the
            // start.
            cboTemplate.DisplayMember = "TemplateName";
            cboTemplate.DataSource = new svcProfileTemplate().getAllProfileTemplate();
            // These strings are looked up by name as RDPParameter properties in btnApplyRdp, so
            // each must match a property name exactly.
            cboRdpField.DataSource = new[] { "Resolution", "RdpParameters", "AdditionalRdpParameters" };
            loadGroups();
            loadTerminals();
        }

        private void loadGroups()
        {
            List<string> groups = new svcTerminal().getTerminalGroup();
            // The blank entry at index 0 lets the user pick no group. It is passed to getTerminals
            // as an empty string.
            groups.Insert(0, string.Empty);
            cboGroup.DataSource = groups;
        }

        private void loadTerminals()
        {
            // Clearing the grid first drops the old rows and their ticks before the new group is
            // listed.
            grdTerminal.Rows.Clear();
            foreach (Terminal t in new svcTerminal().getTerminals(cboGroup.Text, string.Empty))
                grdTerminal.Rows.Add(false, t.TerminalId, t.TerminalName, t.TerminalGroup);
        }

        private void cboGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadTerminals();
        }

        /// <summary>
        /// Runs apply for each ticked terminal; nothing ticked is refused.
        /// </summary>
        private void applyToTicked(Action<svcTerminal, string> apply)
        {
            // EndEdit commits a checkbox that is still being edited, so the last tick the user
            // clicked is counted.
            grdTerminal.EndEdit();
            // A cell whose value is still null reads as false through Convert.ToBoolean, so that
            // row is not ticked.
            List<string> ids = grdTerminal.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells[0].Value)).Select(r => (string)r.Cells[1].Value).ToList();
            if (ids.Count == 0)
            {
                Funcs.popError(Funcs.getLanguangeString("message_58"));
                return;
            }
            svcTerminal svc = new svcTerminal();
            foreach (string id in ids)
                apply(svc, id);
            Funcs.popInfo(Funcs.getLanguangeString("message_60"));
        }

        private void btnApplyTemplate_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when no templates are loaded, and that case is refused before
            // anything changes.
            ProfileTemplate template = cboTemplate.SelectedItem as ProfileTemplate;
            if (template == null)
            {
                Funcs.popError(Funcs.getLanguangeString("message_57"));
                return;
            }
            applyToTicked((svc, id) => svc.UpdateTerminalProfile(id, template.ProfileId));
        }

        private void btnApplyGroup_Click(object sender, EventArgs e)
        {
            // The trimmed text is applied as typed, an empty string included.
            applyToTicked((svc, id) => svc.updateTerminalGroup(id, txtGroup.Text.Trim()));
        }

        private void btnApplyRdp_Click(object sender, EventArgs e)
        {
            // The property is resolved once from the combo text. If the name matches no
            // RDPParameter property, GetProperty returns null and null is passed for every
            // terminal.
            System.Reflection.PropertyInfo prop = typeof(RDPParameter).GetProperty(cboRdpField.Text);
            applyToTicked((svc, id) => svc.UpdateTerminalRdpParameter(id, prop, txtRdpValue.Text.Trim()));
        }

        #region control
        /// <summary>
        /// Grid column headers are fetched from the language strings here, while the other captions
        /// carry Tag keys.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1 = new Label() { AutoSize = true, Location = new System.Drawing.Point(15, 18), Tag = "batchconfig.label_1", Text = "Terminal Group" };
            this.cboGroup = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(120, 15), Size = new System.Drawing.Size(150, 20) };
            this.cboGroup.SelectedIndexChanged += new System.EventHandler(this.cboGroup_SelectedIndexChanged);
            this.grdTerminal = new DataGridView()
            {
                Location = new System.Drawing.Point(15, 45),
                Size = new System.Drawing.Size(440, 370),
                AllowUserToAddRows = false,
                RowHeadersVisible = false
            };
            this.grdTerminal.Columns.AddRange(new DataGridViewColumn[] {
                new DataGridViewCheckBoxColumn() { HeaderText = Funcs.getLanguangeString("main.grid_17"), Width = 60 },
                new DataGridViewTextBoxColumn() { HeaderText = Funcs.getLanguangeString("main.grid_1"), Width = 120, ReadOnly = true },
                new DataGridViewTextBoxColumn() { HeaderText = Funcs.getLanguangeString("main.grid_2"), Width = 140, ReadOnly = true },
                new DataGridViewTextBoxColumn() { HeaderText = Funcs.getLanguangeString("main.grid_5"), Width = 110, ReadOnly = true } });
            this.label2 = new Label() { AutoSize = true, Location = new System.Drawing.Point(475, 50), Tag = "batchconfig.label_2", Text = "Template" };
            this.cboTemplate = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(580, 47), Size = new System.Drawing.Size(180, 20) };
            this.btnApplyTemplate = new Button() { Location = new System.Drawing.Point(770, 45), Size = new System.Drawing.Size(90, 25), Tag = "batchconfig.button_1", Text = "Apply" };
            this.btnApplyTemplate.Click += new System.EventHandler(this.btnApplyTemplate_Click);
            this.label3 = new Label() { AutoSize = true, Location = new System.Drawing.Point(475, 90), Tag = "batchconfig.label_3", Text = "Terminal Group" };
            this.txtGroup = new TextBox() { Location = new System.Drawing.Point(580, 87), Size = new System.Drawing.Size(180, 21) };
            this.btnApplyGroup = new Button() { Location = new System.Drawing.Point(770, 85), Size = new System.Drawing.Size(90, 25), Tag = "batchconfig.button_1", Text = "Apply" };
            this.btnApplyGroup.Click += new System.EventHandler(this.btnApplyGroup_Click);
            this.label4 = new Label() { AutoSize = true, Location = new System.Drawing.Point(475, 130), Tag = "batchconfig.label_4", Text = "Rdp Parameter" };
            this.cboRdpField = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(580, 127), Size = new System.Drawing.Size(180, 20) };
            this.label5 = new Label() { AutoSize = true, Location = new System.Drawing.Point(475, 160), Tag = "batchconfig.label_5", Text = "Value" };
            this.txtRdpValue = new TextBox() { Location = new System.Drawing.Point(580, 157), Size = new System.Drawing.Size(180, 21) };
            this.btnApplyRdp = new Button() { Location = new System.Drawing.Point(770, 155), Size = new System.Drawing.Size(90, 25), Tag = "batchconfig.button_1", Text = "Apply" };
            this.btnApplyRdp.Click += new System.EventHandler(this.btnApplyRdp_Click);
            this.Controls.AddRange(new Control[] { this.label1, this.cboGroup, this.grdTerminal, this.label2, this.cboTemplate, this.btnApplyTemplate, this.label3, this.txtGroup, this.btnApplyGroup, this.label4, this.cboRdpField, this.label5, this.txtRdpValue, this.btnApplyRdp });
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 430);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBatchConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "batchconfig.label_0";
            this.Text = "Batch Config";
            this.Load += new System.EventHandler(this.frmBatchConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboGroup;
        private System.Windows.Forms.DataGridView grdTerminal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboTemplate;
        private System.Windows.Forms.Button btnApplyTemplate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtGroup;
        private System.Windows.Forms.Button btnApplyGroup;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboRdpField;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtRdpValue;
        private System.Windows.Forms.Button btnApplyRdp;
        #endregion
    }
}
