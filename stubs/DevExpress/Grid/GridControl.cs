// Stand-in for DevExpress.XtraGrid.GridControl, built on DataGridView. The grid holds no binding of its own:
// its main view (a ColumnView) fills the rows from DataSource and handles editing, sorting and focus.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControlNavigator
    {
        public string Name { get; set; }
    }

    public class BaseViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
    }

    public class GridControl : DataGridView
    {
        private object dataSource;
        private BaseView mainView;

        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            BackgroundColor = SystemColors.Window;
            RowHeadersWidth = 24;
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
            }
        }

        public BaseViewCollection ViewCollection { get; } = new BaseViewCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();

        /// <summary>The list shown; its items' properties are read by the columns' FieldName.</summary>
        public new object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; View?.Fill(); }
        }

        public void RefreshDataSource() { View?.Fill(); }

        private ColumnView View { get { return mainView as ColumnView; } }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (!keepingCurrentCell) View?.CheckFocusedRecord();
        }

        // Mono's DataGridView moves the current cell to the first row when its handle or binding context is made.
        protected override void OnHandleCreated(EventArgs e) { KeepCurrentCell(() => base.OnHandleCreated(e)); }
        protected override void OnBindingContextChanged(EventArgs e) { KeepCurrentCell(() => base.OnBindingContextChanged(e)); }

        private bool keepingCurrentCell;

        private void KeepCurrentCell(Action action)
        {
            int row = CurrentCell?.RowIndex ?? -1, column = CurrentCell?.ColumnIndex ?? -1;
            keepingCurrentCell = true;
            try
            {
                action();
                if (row >= 0 && row < Rows.Count && column >= 0 && column < Columns.Count) CurrentCell = this[column, row];
            }
            finally { keepingCurrentCell = false; }
            View?.CheckFocusedRecord();
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            // Check boxes and lists are never edited in place: a click toggles the box or opens the list.
            if (View == null || IsPicked(e.ColumnIndex) || !View.CanEdit(e.RowIndex, e.ColumnIndex)) e.Cancel = true;
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            View?.CellEdited(e.RowIndex, e.ColumnIndex);
        }

        protected override void OnCellMouseUp(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseUp(e);
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0 || View == null) return;
            if (Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) View.ToggleCheck(e.RowIndex, e.ColumnIndex);
            else if (Columns[e.ColumnIndex] is DataGridViewComboBoxColumn) View.PickFromList(e.RowIndex, e.ColumnIndex);
            else if (View.CanEditQuietly(e.ColumnIndex) && !IsCurrentCellInEditMode) BeginEdit(true);
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDown(e);
            // A right click focuses the cell under the mouse before the menu opens.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
                CurrentCell = this[e.ColumnIndex, e.RowIndex];
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            if (e.Button == MouseButtons.Left) View?.SortByHeader(e.ColumnIndex);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right && ContextMenuStrip == null) mainView?.ShowMenu(e.Location);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            mainView?.RaiseDoubleClick(new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            mainView?.RaiseKeyDown(e);
            // Enter belongs to the view's handlers; it does not move to the next row.
            if (e.Handled || e.KeyCode == Keys.Enter && !IsCurrentCellInEditMode) return;
            if (e.KeyCode == Keys.Space && CurrentCell != null && CurrentCell.OwningColumn is DataGridViewCheckBoxColumn)
            {
                View?.ToggleCheck(CurrentCell.RowIndex, CurrentCell.ColumnIndex);
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Mono's DataGridView leaves Enter to the editor: Enter commits the edit here.
            if (m.Msg == 0x100 && (Keys)(int)m.WParam == Keys.Enter && IsCurrentCellInEditMode) return EndEdit();
            return base.ProcessKeyPreview(ref m);
        }

        private bool IsPicked(int columnIndex) { return Columns[columnIndex] is DataGridViewCheckBoxColumn || Columns[columnIndex] is DataGridViewComboBoxColumn; }

        /// <summary>Shows a menu of the given items at location; a click runs the item's action.</summary>
        internal void ShowMenu(IEnumerable<KeyValuePair<string, Action>> items, Point location)
        {
            var strip = new ContextMenuStrip();
            foreach (var item in items)
            {
                var action = item.Value;
                strip.Items.Add(item.Key, null, (s, a) => action());
            }
            if (strip.Items.Count == 0) return;
            strip.Closed += (s, a) => BeginInvoke((Action)strip.Dispose);
            strip.Show(this, location);
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            // A value the cell cannot take is dropped instead of showing the default error box.
            e.ThrowException = false;
            if (IsCurrentCellInEditMode) CancelEdit();
        }
    }
}
