using System;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>The product's grid. Its own menu and layout settings are kept for the designer.</summary>
    public class BrarovoGrid : GridControl
    {
        public bool ColumnsRemovingAvailable { get; set; }
        public DefaultMenuItemsFactory MenuItemsFactory { get; set; }
        public bool RestoreLayout { get; set; }
        public bool ShowAddMenuItem { get; set; }
        public bool ShowEditMenuItem { get; set; }
        public bool ShowDeleteMenuItem { get; set; }
        public bool ShowClipboardMenu { get; set; }
        public bool ShowContextMenu { get; set; }
        public bool UseMultyColumnSortHelper { get; set; }
    }

    /// <summary>Builds the items of the grid's own context menu.</summary>
    public class DefaultMenuItemsFactory
    {
    }

    public class FocusedDataRecordChangedEventArgs : EventArgs
    {
    }

    public class BrarovoGridView : GridView
    {
        public bool AllowCopy { get; set; }
        public bool AllowCut { get; set; }
        public bool AllowPaste { get; set; }

        /// <summary>Raised when another data record gets the focus, also when a new data source moves it.</summary>
        public event EventHandler<FocusedDataRecordChangedEventArgs> FocusedDataRecordChanged;

        protected override void OnFocusedRecordChanged()
        {
            FocusedDataRecordChanged?.Invoke(this, new FocusedDataRecordChangedEventArgs());
        }
    }

    public class BrarovoGridColumn : GridColumn
    {
        public object BoundedDataId { get; set; }
    }

    public static class ColumnViewExtensions
    {
        /// <summary>The focused row as T, null when no row is focused or it is not a T.</summary>
        public static T GetFocusedRow<T>(this ColumnView view) where T : class
        {
            return view.GetFocusedRow() as T;
        }
    }
}
