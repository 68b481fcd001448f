/*
 * Shows terminals filtered by group and id/name text in a read-only grid. Adding and editing go
 * through the modal frmTerminalEdit, and the list reloads when the editor reports Updated. The
 * group list is rebuilt after every reported change and every delete, so new or vanished groups
 * show up in the filter. Delete acts on all selected rows, while Edit uses only the first selected
 * id.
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
    /// Terminal management: the terminals by group and id/name, with add, edit and delete.
    /// </summary>
    public class frmTerminal : Form
    {
        public frmTerminal()
        {
            InitializeComponent();
        }

        private void frmTerminal_Load(object sender, EventArgs e)
        {
            Funcs.setLanguageUI(this);
            loadGroups();
            loadTerminals();
        }

        private void loadGroups()
        {
            List<string> groups = new svcTerminal().getTerminalGroup();
            // The empty entry at index 0 is what cboGroup shows first, so the first load passes an
            // empty group to getTerminals.
            groups.Insert(0, string.Empty);
            cboGroup.DataSource = groups;
        }

        private void loadTerminals()
        {
            // Filters come from the controls' current values. Typing in txtIdName has no effect
            // until Query or another reload.
            grdTerminal.DataSource = new svcTerminal().getTerminals(cboGroup.Text, txtIdName.Text.Trim());
        }

        private List<string> selectedIds()
        {
            return grdTerminal.SelectedRows.Cast<DataGridViewRow>().Select(r => ((Terminal)r.DataBoundItem).TerminalId).ToList();
        }

        private void openEditor(Terminal terminal, string mode)
        {
            // ShowDialog blocks until the editor closes, so Updated is read only after the user is
            // done.
            frmTerminalEdit frm = new frmTerminalEdit(terminal, mode);
            frm.ShowDialog(this);
            if (frm.Updated)
            {
                loadGroups();
                loadTerminals();
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            loadTerminals();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A new terminal starts valid from today to the same day one year later.
            openEditor(new Terminal() { EffectiveDate = DateTime.Today, ExpirationDate = DateTime.Today.AddYears(1) }, "add");
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            List<string> ids = selectedIds();
            if (ids.Count == 0)
            {
                Funcs.popError(Funcs.getLanguangeString("message_58"));
                return;
            }
            // The terminal is reloaded by id rather than taken from the grid row, so the editor
            // starts from what svcTerminal returns.
            openEditor(new svcTerminal().getTerminalById(ids[0]), "edit");
        }

        private void grdTerminal_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double-clicking a header does not open the
            // editor.
            if (e.RowIndex >= 0) btnEdit_Click(sender, e);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            List<string> ids = selectedIds();
            if (ids.Count == 0)
            {
                Funcs.popError(Funcs.getLanguangeString("message_58"));
                return;
            }
            // All selected ids are listed in the confirmation, for example "T01, T02".
            if (!Funcs.popConfirm(Culture.GetString("message_59", string.Join(", ", ids))))
                return;
            new svcTerminal().Delete(ids);
            loadGroups();
            loadTerminals();
        }

        #region control
        /// <summary>
        /// Column headers start in English. Each column with a non-null caption key then takes its
        /// localized text, so the Ip column keeps "Ip". The keys follow the column order:
        /// main.grid_5 for the group and main.grid_3 for the MAC.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1 = new Label() { AutoSize = true, Location = new System.Drawing.Point(15, 18), Tag = "terminal.label_1", Text = "Terminal Group" };
            this.cboGroup = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(110, 15), Size = new System.Drawing.Size(150, 20) };
            this.label2 = new Label() { AutoSize = true, Location = new System.Drawing.Point(280, 18), Tag = "terminal.label_2", Text = "Terminal Id / Name" };
            this.txtIdName = new TextBox() { Location = new System.Drawing.Point(400, 15), Size = new System.Drawing.Size(150, 21) };
            this.btnQuery = new Button() { Location = new System.Drawing.Point(565, 13), Size = new System.Drawing.Size(80, 25), Tag = "terminal.button_1", Text = "Query" };
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.btnAdd = new Button() { Location = new System.Drawing.Point(660, 13), Size = new System.Drawing.Size(80, 25), Tag = "terminal.button_2", Text = "Add" };
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnEdit = new Button() { Location = new System.Drawing.Point(745, 13), Size = new System.Drawing.Size(80, 25), Tag = "terminal.button_3", Text = "Edit" };
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnDelete = new Button() { Location = new System.Drawing.Point(830, 13), Size = new System.Drawing.Size(80, 25), Tag = "terminal.button_4", Text = "Delete" };
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.grdTerminal = new DataGridView()
            {
                Location = new System.Drawing.Point(15, 50),
                Size = new System.Drawing.Size(895, 400),
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            this.grdTerminal.Columns.AddRange(new DataGridViewColumn[] {
                new DataGridViewTextBoxColumn() { DataPropertyName = "TerminalId", HeaderText = "Terminal Id", Width = 120 },
                new DataGridViewTextBoxColumn() { DataPropertyName = "TerminalName", HeaderText = "Terminal Name", Width = 160 },
                new DataGridViewTextBoxColumn() { DataPropertyName = "TerminalGroup", HeaderText = "Terminal Group", Width = 140 },
                new DataGridViewTextBoxColumn() { DataPropertyName = "TerminalMac", HeaderText = "Terminal Mac", Width = 130 },
                new DataGridViewTextBoxColumn() { DataPropertyName = "Ip", HeaderText = "Ip", Width = 110 },
                new DataGridViewTextBoxColumn() { DataPropertyName = "TerminalModel", HeaderText = "Terminal Model", Width = 110 } });
            string[] captions = { "main.grid_1", "main.grid_2", "main.grid_5", "main.grid_3", null, "main.grid_6" };
            for (int i = 0; i < captions.Length; i++)
                if (captions[i] != null) this.grdTerminal.Columns[i].HeaderText = Funcs.getLanguangeString(captions[i]);
            this.grdTerminal.CellDoubleClick += new DataGridViewCellEventHandler(this.grdTerminal_CellDoubleClick);
            this.Controls.AddRange(new Control[] { this.label1, this.cboGroup, this.label2, this.txtIdName, this.btnQuery, this.btnAdd, this.btnEdit, this.btnDelete, this.grdTerminal });
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(925, 465);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTerminal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "terminal.label_0";
            this.Text = "Terminals";
            this.Load += new System.EventHandler(this.frmTerminal_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboGroup;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtIdName;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridView grdTerminal;
        #endregion
    }
}
