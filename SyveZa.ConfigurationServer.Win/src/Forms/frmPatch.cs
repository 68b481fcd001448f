/*
 * Lists patches from svcPatch in a read-only, single-select grid and edits one patch at a time in
 * the fields below it. Selecting a row copies that patch into the fields and makes it current. New
 * clears current, so the next Save inserts instead of updating. Every save or delete goes through
 * loadPatches, which rebinds the grid and resets the fields, so after any change no row is
 * selected and current is null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveZa.ConfigurationServer.Model.ORM;
using SyveZa.ConfigurationServer.Model.ORM.Tables;
using SyveZa.ConfigurationServer.Win.Services;

namespace SyveZa.ConfigurationServer.Win.Forms
{
    /// <summary>
    /// The patches offered to the terminals: list, add, edit and delete.
    /// </summary>
    public class frmPatch : Form
    {
        /// <summary>The patch being edited; null while a new one is being made.</summary>
        private Patch current = null;

        public frmPatch()
        {
            InitializeComponent();
        }

        private void frmPatch_Load(object sender, EventArgs e)
        {
            Funcs.setLanguageUI(this);
            loadPatches();
        }

        private void loadPatches()
        {
            // Rebinding can raise SelectionChanged and fill the fields from a row. ClearSelection
            // and the call to btnNew_Click afterwards leave the form empty with current null.
            grdPatch.DataSource = new svcPatch().getAllPatches();
            grdPatch.ClearSelection();
            btnNew_Click(null, EventArgs.Empty);
        }

        private void grdPatch_SelectionChanged(object sender, EventArgs e)
        {
            // ClearSelection raises this event with nothing selected. The early return keeps
            // current as it is instead of failing on SelectedRows[0].
            if (grdPatch.SelectedRows.Count == 0) return;
            // current is the grid's own bound object, so Save changes that object in place before
            // handing it to Update.
            current = (Patch)grdPatch.SelectedRows[0].DataBoundItem;
            txtPatchDesc.Text = current.PatchDesc;
            txtPatchFileName.Text = current.PatchFileName;
            txtPatchUrl.Text = current.PatchUrl;
            // Assigning a value below MinDate to a DateTimePicker throws, so a release time such
            // as DateTime.MinValue is shown as today. Saving that row then stores today.
            dtpPatchReleaseTime.Value = current.PatchReleaseTime < dtpPatchReleaseTime.MinDate ? DateTime.Today : current.PatchReleaseTime;
            txtState.Text = current.State;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            current = null;
            txtPatchDesc.Text = txtPatchFileName.Text = txtPatchUrl.Text = txtState.Text = string.Empty;
            dtpPatchReleaseTime.Value = DateTime.Today;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the file name is required; the other fields may be saved empty.
            if (txtPatchFileName.Text.Trim() == string.Empty)
            {
                Funcs.popError(Funcs.getLanguangeString("message_64"));
                return;
            }
            // isNew must be taken before current is assigned, because current is no longer null
            // after that.
            bool isNew = current == null;
            if (isNew)
                current = new Patch() { PatchId = Guid.NewGuid().ToString().ToLower() };
            current.PatchDesc = txtPatchDesc.Text.Trim();
            current.PatchFileName = txtPatchFileName.Text.Trim();
            current.PatchUrl = txtPatchUrl.Text.Trim();
            // The picker value keeps its time part. After New or the MinDate fallback this is
            // midnight of today.
            current.PatchReleaseTime = dtpPatchReleaseTime.Value;
            current.State = txtState.Text.Trim();
            if (isNew)
                new svcPatch().Add(current);
            else
                new svcPatch().Update(current);
            loadPatches();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (current == null)
            {
                Funcs.popError(Funcs.getLanguangeString("message_65"));
                return;
            }
            // The file name is passed to the message so the confirmation names the patch being
            // removed.
            if (!Funcs.popConfirm(Culture.GetString("message_66", current.PatchFileName)))
                return;
            new svcPatch().Delete(new List<string>() { current.PatchId });
            loadPatches();
        }

        #region control
        /// <summary>
        /// Places the label at x 15, 3 px below the row's y, so its text lines up with the 21 px
        /// input added at the same y.
        /// </summary>
        private Label addLabel(string tag, string text, int y)
        {
            Label label = new Label() { AutoSize = true, Location = new System.Drawing.Point(15, y + 3), Tag = tag, Text = text };
            this.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// Every input goes at x 120 with a size of 400 x 21. The control is returned with its own
        /// type T, so callers can assign it straight to a typed field.
        /// </summary>
        private T addInput<T>(T input, int y) where T : Control
        {
            input.Location = new System.Drawing.Point(120, y);
            input.Size = new System.Drawing.Size(400, 21);
            this.Controls.Add(input);
            return input;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.grdPatch = new DataGridView()
            {
                Location = new System.Drawing.Point(15, 15),
                Size = new System.Drawing.Size(760, 250),
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                ReadOnly = true,
                MultiSelect = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            this.grdPatch.Columns.AddRange(new DataGridViewColumn[] {
                new DataGridViewTextBoxColumn() { DataPropertyName = "PatchId", HeaderText = Funcs.getLanguangeString("patch.grid_1"), Width = 120 },
                new DataGridViewTextBoxColumn() { DataPropertyName = "PatchDesc", HeaderText = Funcs.getLanguangeString("patch.grid_2"), Width = 170 },
                new DataGridViewTextBoxColumn() { DataPropertyName = "PatchFileName", HeaderText = Funcs.getLanguangeString("patch.grid_3"), Width = 130 },
                new DataGridViewTextBoxColumn() { DataPropertyName = "PatchUrl", HeaderText = Funcs.getLanguangeString("patch.grid_4"), Width = 150 },
                new DataGridViewTextBoxColumn() { DataPropertyName = "PatchReleaseTime", HeaderText = Funcs.getLanguangeString("patch.grid_5"), Width = 110 },
                new DataGridViewTextBoxColumn() { DataPropertyName = "State", HeaderText = Funcs.getLanguangeString("patch.grid_6"), Width = 70 } });
            this.grdPatch.Columns[4].DefaultCellStyle.Format = "yyyy-MM-dd";
            this.grdPatch.SelectionChanged += new System.EventHandler(this.grdPatch_SelectionChanged);
            this.Controls.Add(this.grdPatch);
            addLabel("patch.label_1", "Description", 280);
            this.txtPatchDesc = addInput(new TextBox(), 280);
            addLabel("patch.label_2", "File Name", 310);
            this.txtPatchFileName = addInput(new TextBox(), 310);
            addLabel("patch.label_3", "Url", 340);
            this.txtPatchUrl = addInput(new TextBox(), 340);
            addLabel("patch.label_4", "Release Time", 370);
            this.dtpPatchReleaseTime = addInput(new DateTimePicker() { Format = DateTimePickerFormat.Short }, 370);
            addLabel("patch.label_5", "State", 400);
            this.txtState = addInput(new TextBox(), 400);
            this.btnNew = new Button() { Location = new System.Drawing.Point(485, 440), Size = new System.Drawing.Size(90, 25), Tag = "patch.button_1", Text = "New" };
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnSave = new Button() { Location = new System.Drawing.Point(585, 440), Size = new System.Drawing.Size(90, 25), Tag = "patch.button_2", Text = "Save" };
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnDelete = new Button() { Location = new System.Drawing.Point(685, 440), Size = new System.Drawing.Size(90, 25), Tag = "patch.button_3", Text = "Delete" };
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.Controls.AddRange(new Control[] { this.btnNew, this.btnSave, this.btnDelete });
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 480);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPatch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "patch.label_0";
            this.Text = "Patches";
            this.Load += new System.EventHandler(this.frmPatch_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView grdPatch;
        private System.Windows.Forms.TextBox txtPatchDesc;
        private System.Windows.Forms.TextBox txtPatchFileName;
        private System.Windows.Forms.TextBox txtPatchUrl;
        private System.Windows.Forms.DateTimePicker dtpPatchReleaseTime;
        private System.Windows.Forms.TextBox txtState;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        #endregion
    }
}
