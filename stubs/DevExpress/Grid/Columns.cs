// Stand-in for DevExpress.XtraGrid.Columns (GridColumn, its collection, options and sort info).
// A change that affects what the grid shows makes the owning view rebuild its DataGridView columns.
using System;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Of these options the views in this stub read only AllowEdit, ReadOnly, AllowFocus and
    /// AllowSort, where only False blocks a header sort; the rest are just stored, so FixedWidth
    /// does not stop the user resizing the column as it does in DevExpress.
    /// </summary>
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    /// <summary>
    /// This stub has no filtering, so these settings are only stored; DevExpress uses them for its
    /// column filters.
    /// </summary>
    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }

    public class GridColumn
    {
        private string caption = "", fieldName = "";
        private int visibleIndex = -1, width = 75;
        private RepositoryItem columnEdit;

        internal ColumnView View;

        public string Name { get; set; }
        public object Tag { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        public string Caption { get { return caption; } set { caption = value ?? ""; Changed(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }

        /// <summary>Position among the visible columns; -1 when hidden.</summary>
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = Math.Max(-1, value); Changed(); } }

        /// <summary>Showing a hidden column puts it after the visible ones.</summary>
        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set { if (value != Visible) VisibleIndex = value ? int.MaxValue : -1; }
        }

        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set
            {
                columnEdit = value;
                if (value != null) value.Changed += (s, e) => Changed();
                Changed();
            }
        }

        internal void SetVisibleIndexQuietly(int index) { visibleIndex = index; }
        private void Changed() { View?.ColumnsChanged(); }
    }

    public class GridColumnCollection : NotifyingCollection<GridColumn>
    {
        private readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; Changed += (s, e) => view.ColumnsChanged(); }

        public GridColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => c.FieldName == fieldName); }

        protected override void InsertItem(int index, GridColumn item) { item.View = view; base.InsertItem(index, item); }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); }
        protected override void ClearItems() { foreach (var c in this) c.View = null; base.ClearItems(); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    /// <summary>Sort columns in priority order; adding a column again replaces its entry.</summary>
    public class GridColumnSortInfoCollection : NotifyingCollection<GridColumnSortInfo>
    {
        internal GridColumnSortInfoCollection(ColumnView view) { Changed += (s, e) => view.SortChanged(); }

        protected override void InsertItem(int index, GridColumnSortInfo item)
        {
            for (int i = Count - 1; i >= 0; i--)
                if (this[i].Column == item.Column) { Items.RemoveAt(i); if (i < index) index--; }
            base.InsertItem(index, item);
        }
    }
}
