// Stand-in for Infragistics.Win.UltraWinGrid, built on a Windows Forms DataGridView. The grid
// shows the designer's band columns (caption, order, width, format) for the rows of a bound list;
// the list's other properties stay hidden but readable and writable through Cells. Layout
// settings that only change looks are kept and not drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, NoEdit, Disabled, ActivateOnly }
    public enum SortIndicator { None, Ascending, Descending, Disabled }
    public enum CellClickAction { Default, Edit, EditAndSelectText, RowSelect, CellSelect }
    public enum ColumnStyle { Default, CheckBox, Edit }
    public enum NewColumnLoadStyle { Show, Hide }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }
    public enum SelectType { Default, None, Single, Extended }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum ScrollStyle { Deferred, Immediate }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }

    public class ColumnHeader
    {
        private string caption;
        internal DataGridViewColumn Shown;

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                if (Shown != null) Shown.HeaderText = value;
            }
        }

        public int VisiblePosition { get; set; }
        public Appearance Appearance { get; set; }
        public TextOrientationInfo TextOrientation { get; set; }
    }

    public class UltraGridColumn
    {
        /// <summary>
        /// The index, valueList, sortIndex and sortIndicator arguments are ignored here, while in
        /// Infragistics they set the column's index, value list and sort order.
        /// </summary>
        public UltraGridColumn(string key, int index, object valueList, int sortIndex, SortIndicator sortIndicator, bool hidden)
        {
            Key = key;
            Hidden = hidden;
            Header = new ColumnHeader() { Caption = key };
        }

        public UltraGridColumn(string key, int index) : this(key, index, null, -1, SortIndicator.None, false)
        {
        }

        public string Key { get; private set; }
        public bool Hidden { get; set; }
        public ColumnHeader Header { get; private set; }
        public object Tag { get; set; }
        public int Width { get; set; }
        public Type DataType { get; set; }
        public string Format { get; set; }
        public Activation CellActivation { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public ColumnStyle Style { get; set; }
    }

    public class ColumnsCollection
    {
        private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();

        public int Count { get { return columns.Count; } }
        public UltraGridColumn this[int index] { get { return columns[index]; } }
        /// <summary>
        /// A key with no column gives null in this stub, unlike Infragistics, which throws.
        /// </summary>
        public UltraGridColumn this[string key] { get { return columns.FirstOrDefault(c => c.Key == key); } }

        public void AddRange(object[] range)
        {
            foreach (object c in range) columns.Add((UltraGridColumn)c);
        }
    }

    public class UltraGridBand
    {
        /// <summary>
        /// parentIndex is ignored: every band is a top-level band here, and DataBind shows only the
        /// first one.
        /// </summary>
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            Columns = new ColumnsCollection();
        }

        public string Key { get; private set; }
        public ColumnsCollection Columns { get; private set; }
    }

    public class BandsCollection
    {
        private readonly List<UltraGridBand> bands = new List<UltraGridBand>();

        public int Count { get { return bands.Count; } }
        public UltraGridBand this[int index] { get { return bands[index]; } }
        public void Add(UltraGridBand band) { bands.Add(band); }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public Appearance PromptAppearance { get; set; }
    }

    public class UltraGridOverride
    {
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public Appearance RowAppearance { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
    }

    public class UltraGridLayout
    {
        public UltraGridLayout()
        {
            Bands = new BandsCollection();
            GroupByBox = new GroupByBox();
            Override = new UltraGridOverride();
        }

        public BandsCollection Bands { get; private set; }

        /// <summary>The designer adds its bands here; they are the grid's bands.</summary>
        public BandsCollection BandsSerializer { get { return Bands; } }

        public Appearance Appearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public GroupByBox GroupByBox { get; private set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        /// <summary>
        /// Show and Hide act alike here: list properties that have no band column are never shown,
        /// whereas under Show Infragistics adds visible columns for them.
        /// </summary>
        public NewColumnLoadStyle NewColumnLoadStyle { get; set; }
        public UltraGridOverride Override { get; private set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
    }

    /// <summary>One property of the row's list object; writing it also updates what is shown.</summary>
    public class UltraGridCell
    {
        private readonly UltraGridRow row;
        private readonly string key;

        internal UltraGridCell(UltraGridRow row, string key)
        {
            this.row = row;
            this.key = key;
        }

        public object Value
        {
            get { return row.ListObject.GetType().GetProperty(key).GetValue(row.ListObject, null); }
            set
            {
                row.ListObject.GetType().GetProperty(key).SetValue(row.ListObject, value, null);
                row.Grid.ShowValue(row, key, value);
            }
        }
    }

    public class CellsCollection
    {
        private readonly UltraGridRow row;

        internal CellsCollection(UltraGridRow row) { this.row = row; }

        public UltraGridCell this[string key] { get { return new UltraGridCell(row, key); } }
    }

    public class UltraGridRow
    {
        internal UltraGridRow(UltraGrid grid, int index, object listObject)
        {
            Grid = grid;
            Index = index;
            ListObject = listObject;
            Cells = new CellsCollection(this);
            Appearance = new Appearance();
            Appearance.Changed += (s, e) => grid.ShowBackColor(this);
        }

        internal UltraGrid Grid { get; private set; }
        internal DataGridViewRow Shown { get; set; }
        public int Index { get; private set; }
        public object ListObject { get; private set; }
        public CellsCollection Cells { get; private set; }
        public Appearance Appearance { get; private set; }
    }

    /// <summary>A grouping row; this stand-in does not group, so none is ever made.</summary>
    public class UltraGridGroupByRow : UltraGridRow
    {
        private UltraGridGroupByRow() : base(null, -1, null) { }
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        internal readonly List<UltraGridRow> rows = new List<UltraGridRow>();

        public int Count { get { return rows.Count; } }
        public UltraGridRow this[int index] { get { return rows[index]; } }
        public IEnumerator<UltraGridRow> GetEnumerator() { return rows.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return rows.GetEnumerator(); }
    }

    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }

    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }

    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);

    public class UltraGrid : UserControl, ISupportInitialize
    {
        private readonly DataGridView view = new DataGridView();
        private List<UltraGridColumn> shownColumns = new List<UltraGridColumn>();

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout();
            Rows = new RowsCollection();
            view.Dock = DockStyle.Fill;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.RowHeadersVisible = false;
            view.CellBeginEdit += view_CellBeginEdit;
            view.CurrentCellDirtyStateChanged += (s, e) => view.CommitEdit(DataGridViewDataErrorContexts.Commit);
            view.CellValueChanged += view_CellValueChanged;
            view.CellDoubleClick += view_CellDoubleClick;
            Controls.Add(view);
        }

        public UltraGridLayout DisplayLayout { get; private set; }
        /// <summary>
        /// Setting this shows nothing until DataBind is called, unlike Infragistics, which binds as
        /// soon as DataSource is set.
        /// </summary>
        public object DataSource { get; set; }
        public RowsCollection Rows { get; private set; }

        public event InitializeRowEventHandler InitializeRow;
        public event DoubleClickRowEventHandler DoubleClickRow;

        /// <summary>
        /// Shows the bound list: the band's columns by VisiblePosition, one row for each item, and
        /// InitializeRow raised for each row.
        /// </summary>
        public void DataBind()
        {
            Rows.rows.Clear();
            view.Rows.Clear();
            view.Columns.Clear();
            // Only the first band's columns are shown and no child rows are ever made, unlike the
            // hierarchical display of Infragistics.
            shownColumns = DisplayLayout.Bands.Count == 0 ? new List<UltraGridColumn>()
                : Enumerable.Range(0, DisplayLayout.Bands[0].Columns.Count).Select(i => DisplayLayout.Bands[0].Columns[i])
                    .Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ToList();
            foreach (UltraGridColumn c in shownColumns)
            {
                DataGridViewColumn col = c.Style == ColumnStyle.CheckBox || c.DataType == typeof(bool)
                    ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                col.Name = c.Key;
                col.HeaderText = c.Header.Caption;
                col.DefaultCellStyle.Format = c.Format;
                if (c.Width > 0) col.Width = c.Width;
                c.Header.Shown = col;
                view.Columns.Add(col);
            }

            IEnumerable items = DataSource as IEnumerable;
            if (items == null) return;
            foreach (object item in items)
            {
                UltraGridRow row = new UltraGridRow(this, Rows.Count, item);
                Rows.rows.Add(row);
                row.Shown = view.Rows[view.Rows.Add(shownColumns.Select(c => row.Cells[c.Key].Value).ToArray())];
                row.Shown.Tag = row;
                // InitializeRow is raised once per row here, only during DataBind; Infragistics
                // also raises it again when a row is reinitialized after its values change.
                if (InitializeRow != null) InitializeRow(this, new InitializeRowEventArgs(row));
            }
        }

        /// <summary>The shown columns in their order, for the Excel exporter.</summary>
        internal List<UltraGridColumn> ShownColumns { get { return shownColumns; } }

        /// <summary>The rows in the order they are shown, which sorting may have changed.</summary>
        internal IEnumerable<UltraGridRow> ShownRows
        {
            get { return view.Rows.Cast<DataGridViewRow>().Select(r => (UltraGridRow)r.Tag); }
        }

        internal void ShowValue(UltraGridRow row, string key, object value)
        {
            if (row.Shown != null && view.Columns.Contains(key))
                row.Shown.Cells[key].Value = value;
        }

        internal void ShowBackColor(UltraGridRow row)
        {
            if (row.Shown != null)
                row.Shown.DefaultCellStyle.BackColor = row.Appearance.BackColor;
        }

        /// <summary>
        /// A cell is edited only while AllowUpdate is True and its column allows editing.
        /// </summary>
        private void view_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            UltraGridColumn c = shownColumns[e.ColumnIndex];
            // AllowUpdate left at Default blocks editing in this stub, whereas Infragistics
            // resolves Default to allowing updates.
            e.Cancel = DisplayLayout.Override.AllowUpdate != DefaultableBoolean.True || c.CellActivation != Activation.AllowEdit;
        }

        private void view_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            UltraGridRow row = (UltraGridRow)view.Rows[e.RowIndex].Tag;
            if (row == null) return;
            string key = shownColumns[e.ColumnIndex].Key;
            row.ListObject.GetType().GetProperty(key).SetValue(row.ListObject, view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, null);
        }

        private void view_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || DoubleClickRow == null) return;
            DoubleClickRow(this, new DoubleClickRowEventArgs((UltraGridRow)view.Rows[e.RowIndex].Tag));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
