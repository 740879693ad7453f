// Stand-in for the DevExpress grid views: BaseView and ColumnView (DevExpress.XtraGrid.Views.Base),
// GridView with its options, menu and hit info (DevExpress.XtraGrid.Views.Grid[.ViewInfo], DevExpress.XtraGrid.Menu).
// A view fills its GridControl's DataGridView rows from the data source in sort order; a row handle is the
// row's position in that order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, Never }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        internal CustomColumnDataEventArgs(GridColumn column, object row, object value, bool isGetData)
        {
            Column = column;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; }
        public object Row { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData { get { return !IsGetData; } }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value != null && value.MainView != this) value.MainView = this;
                Attached();
            }
        }

        /// <summary>
        /// This stub only suspends the grid's layout, so a column or sort change still rebuilds and
        /// refills the rows at once; DevExpress holds back view updates until EndUpdate.
        /// </summary>
        public void BeginUpdate() { gridControl?.SuspendLayout(); }
        public void EndUpdate() { gridControl?.ResumeLayout(); }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public abstract void RefreshData();

        protected virtual void Attached() { }
        internal virtual void ShowMenu(Point location) { }
        internal void RaiseDoubleClick(DXMouseEventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
    }

    public abstract class ColumnView : BaseView
    {
        private const int InvalidRowHandle = int.MinValue;

        private List<object> source = new List<object>();
        private List<int> order = new List<int>();
        private bool filling;
        private object focusedRecord;
        private Type builtFor;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public object DataSource { get { return GridControl?.DataSource; } }

        public event CancelEventHandler ShowingEditor;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CellValueChangedEventHandler CellValueChanged;

        public int FocusedRowHandle
        {
            get { return GridControl?.CurrentCell != null ? GridControl.CurrentCell.RowIndex : InvalidRowHandle; }
            set
            {
                var grid = GridControl;
                if (grid == null || !IsValidRowHandle(value) || grid.Columns.Count == 0) return;
                int column = grid.CurrentCell?.ColumnIndex ?? -1;
                if (column < 0) column = FirstFocusableColumn();
                grid.CurrentCell = grid[column, value];
            }
        }

        public GridColumn FocusedColumn { get { return GridControl?.CurrentCell?.OwningColumn.Tag as GridColumn; } }

        public int GetRowHandle(int dataSourceIndex) { int h = order.IndexOf(dataSourceIndex); return h < 0 ? InvalidRowHandle : h; }
        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < order.Count; }
        public bool IsDataRow(int rowHandle) { return IsValidRowHandle(rowHandle); }
        public object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) ? source[order[rowHandle]] : null; }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }

        /// <summary>Reads the data source again and re-sorts, keeping the focused record.</summary>
        public override void RefreshData() { Fill(); }

        public override void EndInit() { RebuildColumns(); }

        /// <summary>Raised when the focused record changes, including by a new data source.</summary>
        protected virtual void OnFocusedRecordChanged() { }

        protected override void Attached() { RebuildColumns(); }

        internal void ColumnsChanged() { RebuildColumns(); }
        internal void SortChanged() { Fill(); }

        /// <summary>
        /// Focus changes reach code only through the empty OnFocusedRecordChanged override; this
        /// stub raises no public FocusedRowChanged event, which DevExpress ColumnView offers.
        /// </summary>
        internal void CheckFocusedRecord()
        {
            if (filling) return;
            var record = GetFocusedRow();
            if (ReferenceEquals(record, focusedRecord)) return;
            focusedRecord = record;
            OnFocusedRecordChanged();
        }

        protected virtual void ApplyOptions() { }

        private void RebuildColumns()
        {
            var grid = GridControl;
            if (grid == null) return;
            var keep = GetFocusedRow();
            builtFor = ItemType;
            filling = true;
            grid.Rows.Clear();
            grid.Columns.Clear();
            int index = 0;
            foreach (var column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList())
            {
                column.SetVisibleIndexQuietly(index++);
                grid.Columns.Add(CreateGridColumn(column));
            }
            filling = false;
            ApplyOptions();
            Fill(keep);
        }

        private DataGridViewColumn CreateGridColumn(GridColumn column)
        {
            // Only check edits, bool values and combo boxes get special columns; any other
            // repository item, spin and memo edits included, becomes a plain text box column, so
            // its limits, masks and formats do not apply in the grid, where DevExpress would edit
            // the cell with that item's own editor.
            DataGridViewColumn result;
            var combo = column.ColumnEdit as RepositoryItemComboBox;
            var type = Descriptor(column)?.PropertyType;
            if (column.ColumnEdit is RepositoryItemCheckEdit || column.UnboundType == UnboundColumnType.Boolean || type == typeof(bool))
                result = new DataGridViewCheckBoxColumn { ReadOnly = true };   // toggled by ToggleCheck
            else if (combo != null)
            {
                var c = new DataGridViewComboBoxColumn { ReadOnly = true };   // picked by PickFromList
                c.Items.AddRange(combo.Items.ToArray());
                result = c;
            }
            else
                result = new DataGridViewTextBoxColumn();
            if (type != null && !(result is DataGridViewCheckBoxColumn)) result.ValueType = Nullable.GetUnderlyingType(type) ?? type;
            result.HeaderText = column.Caption.Length > 0 ? column.Caption : column.FieldName;
            result.Width = column.Width;
            result.Name = column.Name;
            result.Tag = column;
            result.SortMode = DataGridViewColumnSortMode.Programmatic;
            return result;
        }

        /// <summary>Fills the rows from the data source in sort order.</summary>
        /// <summary>Fills the rows; a list of another item type first gets its columns made again.</summary>
        internal void Fill()
        {
            if (ItemType != builtFor) RebuildColumns();
            else Fill(GetFocusedRow());
        }

        private Type ItemType { get { return DataSource == null ? null : ListBindingHelper.GetListItemType(DataSource); } }

        private void Fill(object keep)
        {
            var grid = GridControl;
            if (grid == null) return;
            int keepColumn = grid.CurrentCell?.ColumnIndex ?? -1;
            filling = true;
            // Every item of the list gets a row: unlike DevExpress, this stub applies no filter.
            source = (DataSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
            order = Enumerable.Range(0, source.Count).ToList();
            var sorts = SortInfo.Where(s => s.SortOrder != ColumnSortOrder.None && Columns.Contains(s.Column)).ToList();
            if (sorts.Count > 0) order.Sort((a, b) => Compare(sorts, a, b));
            grid.Rows.Clear();
            if (grid.Columns.Count > 0 && source.Count > 0)
            {
                grid.Rows.Add(source.Count);
                for (int h = 0; h < order.Count; h++) FillRow(h);
            }
            foreach (DataGridViewColumn c in grid.Columns)
            {
                var sort = sorts.FirstOrDefault(s => s.Column == c.Tag);
                c.HeaderCell.SortGlyphDirection = sort == null ? SortOrder.None
                    : sort.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            }
            int handle = keep == null ? -1 : order.FindIndex(i => ReferenceEquals(source[i], keep));
            if (handle < 0 && order.Count > 0) handle = 0;
            if (handle >= 0 && grid.Columns.Count > 0)
                grid.CurrentCell = grid[keepColumn >= 0 && keepColumn < grid.Columns.Count ? keepColumn : FirstFocusableColumn(), handle];
            filling = false;
            CheckFocusedRecord();
        }

        private int Compare(List<GridColumnSortInfo> sorts, int a, int b)
        {
            foreach (var sort in sorts)
            {
                int r = Comparer.Default.Compare(GetValue(a, sort.Column), GetValue(b, sort.Column));
                if (r != 0) return sort.SortOrder == ColumnSortOrder.Descending ? -r : r;
            }
            return a.CompareTo(b);
        }

        private void FillRow(int handle)
        {
            var row = GridControl.Rows[handle];
            foreach (DataGridViewCell cell in row.Cells)
                cell.Value = GetValue(order[handle], (GridColumn)cell.OwningColumn.Tag);
        }

        private int FirstFocusableColumn()
        {
            var grid = GridControl;
            for (int i = 0; i < grid.Columns.Count; i++)
                if (((GridColumn)grid.Columns[i].Tag).OptionsColumn.AllowFocus) return i;
            return 0;
        }

        private PropertyDescriptor Descriptor(GridColumn column)
        {
            if (column.UnboundType != UnboundColumnType.Bound || builtFor == null) return null;
            return TypeDescriptor.GetProperties(builtFor).Find(column.FieldName, false);
        }

        private object GetValue(int sourceIndex, GridColumn column)
        {
            var row = source[sourceIndex];
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                var e = new CustomColumnDataEventArgs(column, row, null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            return TypeDescriptor.GetProperties(row).Find(column.FieldName, false)?.GetValue(row);
        }

        private void SetValue(int handle, GridColumn column, object value)
        {
            int sourceIndex = order[handle];
            var row = source[sourceIndex];
            if (column.UnboundType != UnboundColumnType.Bound)
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, row, value, false));
            else
            {
                var property = TypeDescriptor.GetProperties(row).Find(column.FieldName, false);
                if (property == null || property.IsReadOnly) return;
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                property.SetValue(row, value == null || value is DBNull ? null : type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type));
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(handle, column, value));
            if (!ReferenceEquals(source.ElementAtOrDefault(order.ElementAtOrDefault(handle)), row)) return;
            filling = true;
            FillRow(handle);
            filling = false;
        }

        internal bool CanEditQuietly(int columnIndex)
        {
            var column = (GridColumn)GridControl.Columns[columnIndex].Tag;
            return Editable && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;
        }

        /// <summary>Whether the cell may be edited: column options, then the ShowingEditor handlers.</summary>
        internal bool CanEdit(int rowHandle, int columnIndex)
        {
            if (!CanEditQuietly(columnIndex)) return false;
            var grid = GridControl;
            if (grid.CurrentCell == null || grid.CurrentCell.RowIndex != rowHandle || grid.CurrentCell.ColumnIndex != columnIndex)
                grid.CurrentCell = grid[columnIndex, rowHandle];
            var e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void CellEdited(int rowHandle, int columnIndex)
        {
            if (filling || rowHandle < 0 || columnIndex < 0) return;
            var column = (GridColumn)GridControl.Columns[columnIndex].Tag;
            SetValue(rowHandle, column, GridControl[columnIndex, rowHandle].Value);
        }

        internal void ToggleCheck(int rowHandle, int columnIndex)
        {
            if (!CanEdit(rowHandle, columnIndex)) return;
            var value = GridControl[columnIndex, rowHandle].Value;
            SetValue(rowHandle, (GridColumn)GridControl.Columns[columnIndex].Tag, !(value is bool && (bool)value));
        }

        /// <summary>Lets the user pick the cell's value from the column's combo box items.</summary>
        internal void PickFromList(int rowHandle, int columnIndex)
        {
            var column = (GridColumn)GridControl.Columns[columnIndex].Tag;
            if (!CanEdit(rowHandle, columnIndex)) return;
            var cell = GridControl.GetCellDisplayRectangle(columnIndex, rowHandle, false);
            // The list opens as a context menu under the cell, and the cell cannot be typed into;
            // a DevExpress combo box with the Standard TextEditStyle also accepts typed text.
            GridControl.ShowMenu(((RepositoryItemComboBox)column.ColumnEdit).Items.Select(item =>
                new KeyValuePair<string, Action>(Convert.ToString(item), () => SetValue(rowHandle, column, item))), new Point(cell.Left, cell.Bottom));
        }

        /// <summary>
        /// A header click replaces every sort with this one column and flips its direction; this
        /// stub ignores the Shift and Ctrl clicks with which DevExpress adds a column to the sort
        /// or removes it.
        /// </summary>
        internal void SortByHeader(int columnIndex)
        {
            var column = (GridColumn)GridControl.Columns[columnIndex].Tag;
            if (column.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            var current = SortInfo.FirstOrDefault(s => s.Column == column);
            var sortOrder = current != null && current.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            SortInfo.Clear();
            SortInfo.Add(new GridColumnSortInfo(column, sortOrder));
        }

        protected virtual bool Editable { get { return true; } }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, RowCell, RowIndicator, Column }

    public class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
        public bool InRow { get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator; } }
        public bool IsValid { get { return true; } }
    }
}

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType { Column, Row }

    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

    public class GridMenuEventArgs : EventArgs
    {
        internal GridMenuEventArgs(GridMenuType menuType, GridViewMenu menu)
        {
            MenuType = menuType;
            Menu = menu;
        }

        public GridMenuType MenuType { get; }
        public GridViewMenu Menu { get; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior { public bool Editable { get; set; } = true; }

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool AllowZoomDetail { get; set; } = true;
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
    }

    public class OptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public bool AllowFindPanel { get; set; } = true;
    }

    public class OptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
        public bool EnterMoveNextColumn { get; set; }
    }

    public class OptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; }

    /// <summary>
    /// The view reads only ColumnAutoWidth, EnableAppearanceOddRow and ShowIndicator; this stub
    /// draws no group panel, detail buttons or filter panel, which DevExpress shows according to
    /// the other options.
    /// </summary>
    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
    }

    public class GridView : Base.ColumnView
    {
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public OptionsFind OptionsFind { get; } = new OptionsFind();
        public OptionsMenu OptionsMenu { get; } = new OptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public OptionsSelection OptionsSelection { get; } = new OptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public event GridMenuEventHandler ShowGridMenu;

        protected override bool Editable { get { return OptionsBehavior.Editable; } }

        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo();
            var grid = GridControl;
            if (grid == null) return info;
            var hit = grid.HitTest(point.X, point.Y);
            info.HitTest = hit.Type == DataGridViewHitTestType.Cell ? GridHitTest.RowCell
                : hit.Type == DataGridViewHitTestType.RowHeader ? GridHitTest.RowIndicator
                : hit.Type == DataGridViewHitTestType.ColumnHeader ? GridHitTest.Column : GridHitTest.None;
            return info;
        }

        public void BestFitColumns()
        {
            if (!OptionsView.ColumnAutoWidth) GridControl?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>
        /// Only the odd-row back colour and the focused-row colours reach the DataGridView; Row,
        /// SelectedRow, FocusedCell and the other appearances are not applied here, though
        /// DevExpress paints with them.
        /// </summary>
        protected override void ApplyOptions()
        {
            var grid = GridControl;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            if (OptionsView.EnableAppearanceOddRow && Appearance.OddRow.Options.UseBackColor)
                grid.AlternatingRowsDefaultCellStyle.BackColor = Appearance.OddRow.BackColor;
            if (Appearance.FocusedRow.Options.UseBackColor) grid.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
            if (Appearance.FocusedRow.Options.UseForeColor) grid.DefaultCellStyle.SelectionForeColor = Appearance.FocusedRow.ForeColor;
        }

        /// <summary>Right click: raises ShowGridMenu for a row or a column header and shows the items added.</summary>
        internal override void ShowMenu(Point location)
        {
            var hit = CalcHitInfo(location);
            if (!hit.InRow && hit.HitTest != GridHitTest.Column) return;
            // The menu handed to ShowGridMenu starts empty for column headers as well as rows, and
            // OptionsMenu is not read; DevExpress fills a column header menu with its own items,
            // such as sorting, while EnableColumnMenu is true.
            var e = new GridMenuEventArgs(hit.InRow ? GridMenuType.Row : GridMenuType.Column, new GridViewMenu());
            ShowGridMenu?.Invoke(this, e);
            GridControl.ShowMenu(e.Menu.Items.Select(i => new KeyValuePair<string, Action>(i.Caption, i.PerformClick)), location);
        }
    }
}
