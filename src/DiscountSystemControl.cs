/*
 * Shows the discount types in an upper grid and, below it, a matrix with one row per discount type
 * and one checkbox column per payment type. LoadData fills both grids from DiscountManagmentEngine
 * and rebuilds the payment-type columns on every call, and the constructor's entity listeners
 * re-run it whenever a discount type or discount period changes. The header buttons, the row
 * context menu, double-click and the Enter and Delete keys all go through GetCurrentStrategy,
 * which reads the focused row of the upper grid. Checkbox edits and the set-all and clear-all menu
 * items write the changed pairs back to the engine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.GuiCommon.Properties;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Helpers;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Menu;
using DevExpress.Utils.Menu;
using Brarovo.DiscountSystem.DiscountTypes;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Brarovo.Special;
using DevExpress.XtraGrid;
using Brarovo.DiscountSystem.BraratroCardSettings;

namespace Brarovo.DiscountSystem
{
    public partial class DiscountSystemControl : XtraUserControl
    {
        /// <summary>
        /// Does not load data itself; rows appear once LoadData runs, from an entity listener,
        /// Refresh or the show-deleted checkbox.
        /// </summary>
        public DiscountSystemControl()
        {
            InitializeComponent();
            // Runs before any DataSource is set, so it uses whatever row the empty grid reports as
            // focused.
            SetupCurentGUIState();            

            // Both listeners ignore their arguments and reload everything, keeping the focused
            // discount type by Id.
            this.SubscribeEntityListener<DiscountType>((_1, _2) => LoadData());
            this.SubscribeEntityListener<DiscountPeriod>((_1, _2) => LoadData());
        }

        /// <summary>
        /// Takes the discount type to keep focused, defaulting to the focused row. Always returns
        /// true.
        /// </summary>
        public bool LoadData(DiscountTypeNative currentdiscountType = null)
        {
            if (currentdiscountType == null)
                currentdiscountType = GetCurrentStrategy();

            // The show-deleted flag is passed to every engine query here, so deleted types and
            // payment types appear only while the checkbox is on.
            var discountTypes = DiscountManagmentEngine.GetDiscountTypes(checkShowDeleted.Checked);
            gridDiscountSystemView.BeginUpdate();
            gridDiscountSystem.DataSource = discountTypes;

            // Focus is restored by Id, not by reference, because the reloaded list holds new
            // objects. If the Id is gone, for example after the type was hidden by turning
            // show-deleted off, the first row is focused.
            if (currentdiscountType != null)
            {
                var index = discountTypes.IndexOf(discountType => discountType.Id == currentdiscountType.Id);
                if (index == -1)
                    index = 0; // подставляем первую запись.
                gridDiscountSystemView.FocusedRowHandle = gridDiscountSystemView.GetRowHandle(index);
            }
            gridDiscountSystemView.EndUpdate();

            var paymentTypes = DiscountManagmentEngine.GetAllPaymentTypes(checkShowDeleted.Checked);

            // The constraint columns depend on the current payment types, so they are cleared and
            // rebuilt on each call. Only the discount-name column is re-added from the designer.
            gridViewlDiscountPaymentConstraint.BeginInit();
            gridViewlDiscountPaymentConstraint.Columns.Clear();
            columnlDiscountPaymentConstrainDiscount.VisibleIndex = 0;
            gridViewlDiscountPaymentConstraint.Columns.Add(columnlDiscountPaymentConstrainDiscount);
            // Cоздаём столбцы, каждый столбец соответствует одному типу оплаты.
            var payTypeIndex = 0;
            foreach (var paymentType in paymentTypes)
            {
                // Unbound Boolean column whose Tag carries the payment type. The
                // CustomUnboundColumnData handler and the set-all and clear-all items find the
                // payment type through that Tag. VisibleIndex counts from 1, so with payment types
                // A and B the columns are name 0, A 1, B 2.
                var gridColumn = new GridColumn()
                {
                    Caption = paymentType.Name,
                    Name = paymentType.Id.ToString(),
                    FieldName = paymentType.Id.ToString(),
                    Tag = paymentType,
                    Visible = true,
                    VisibleIndex = ++payTypeIndex,
                    UnboundType = DevExpress.Data.UnboundColumnType.Boolean
                };
                gridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                gridColumn.OptionsFilter.AllowFilter = false;
                gridViewlDiscountPaymentConstraint.Columns.Add(gridColumn);
            }

            gridViewlDiscountPaymentConstraint.SortInfo.Add(new GridColumnSortInfo(columnlDiscountPaymentConstrainDiscount, DevExpress.Data.ColumnSortOrder.Ascending));

            // Берем текущие ограничения из движка дисконтов.
            var constraints = DiscountManagmentEngine.GetUnboundConstraints(checkShowDeleted.Checked);

            var dataSource = new List<DiscountConstraint>();

            // Добавляем в список, который отображается в таблице ограничений, строки для каждого типа скидки.
            foreach (var discountType in discountTypes)
            {
                // Keeps the discount type object on the row so that engine calls and the
                // service-fee checks can use it.
                var row = new DiscountConstraint {DiscountName = discountType.Name, Id = discountType.Id, DiscountType = discountType };

                foreach (var paymentType in paymentTypes)
                {
                    // Проверяем основной словарь ограничения
                    var allowed = !constraints.Contains(new PaymentTypeDiscountTypePair(paymentType.Id, discountType.Id));
                    
                    // The engine returns the forbidden pairs, so a cell is true when its pair is
                    // absent. With payment types A and B, and only (B, X) returned, row X gets A
                    // true and B false.
                    row.Constraints.Add(paymentType.Id, allowed);
                }

                dataSource.Add(row);
            }

            // The list set here is what the set-all and clear-all handlers read back through the
            // view's DataSource as a List of DiscountConstraint.
            gridCtrlDiscountPaymentConstraint.DataSource = dataSource;

            gridViewlDiscountPaymentConstraint.EndInit();

            gridViewlDiscountPaymentConstraint.BestFitColumns();
            return true;
        }

        /// <summary>
        /// Returns null when no row is focused or the focused handle is not a data row, such as a
        /// group row. Otherwise it returns the row object cast to DiscountTypeNative.
        /// </summary>
        private DiscountTypeNative GetCurrentStrategy()
        {
            // Проверяем, выделена ли какая-то строчка.
            var focusedRowHandle = gridDiscountSystemView.FocusedRowHandle;
            if (!(gridDiscountSystemView.IsValidRowHandle(focusedRowHandle) && gridDiscountSystemView.IsDataRow(focusedRowHandle)))
                return null;
            return gridDiscountSystemView.GetRow(focusedRowHandle) as DiscountTypeNative;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            DiscountManagmentEngine.ShowNewDiscountTypeForm(MainFormInstance.MainForm);
        }

        /// <summary>
        /// Does nothing when no row is focused or the focused type is deleted, which matches the
        /// Edit button being disabled for deleted rows.
        /// </summary>
        private void ConfigureCurrentStrategy()
        {
            var currentStrategy = GetCurrentStrategy();
            if (currentStrategy == null)
                return;
            // The editors receive the result of DeepClone, not the object bound to the grid row.
            var discountType = currentStrategy.DeepClone();
            if (discountType.Deleted)
                return;

            var card = discountType as DiscountCardTypeNative;

            // The combo discount, the Braratro 51 card discounts and service-fee discounts open in
            // DiscountEditForm instead of the general edit form.
            if (card != null && (card.IsBraratroCard51Discount || card.Id == PredefinedGuids.DISCOUNT_TYPE_COMBO.Id))
            {
                EditSystemDiscount(card);
                return;
            }
            var serviceFeeDiscount = discountType as ServiceFeeDiscountTypeNative;
            if (serviceFeeDiscount != null)
            {
                EditSystemDiscount(serviceFeeDiscount);
                return;
            }

            // On this path the control does not reload by itself after the form; any reload comes
            // from the entity listeners.
            DiscountManagmentEngine.ShowEditDiscountTypeForm(discountType, this);
        }

        /// <summary>
        /// Opens DiscountEditForm modally over the main form, then reloads both grids once it
        /// closes.
        /// </summary>
        private void EditSystemDiscount(DiscountTypeNative discount)
        {
            if (discount == null)
                throw new ArgumentNullException("discount");

            using (var editForm = new DiscountEditForm(new DiscountEditModel(discount)))
                editForm.ShowDialog(MainFormInstance.MainForm);

            LoadData();
        }

        /// <summary>
        /// This is called before both delete and restore, so built-in discounts can be neither
        /// deleted nor restored from here. For Braratro 51 cards, only the default one is blocked.
        /// </summary>
        private bool CheckCanDeleteDiscount(DiscountTypeNative discount)
        {
            if (discount.Id == PredefinedGuids.DISCOUNT_TYPE_COMBO.Id)
            {
                this.ShowInfoMessage(string.Format(Resources.CanNotDeleteDefaultDiscount, discount.Name));
                return false;
            }
            var card = discount as DiscountCardTypeNative;
            if (card != null && card.IsBraratroCard51Discount && card.IsDefaultBraratroCard51Discount)
            {
                this.ShowInfoMessage(string.Format(Resources.CanNotDeleteDefaultDiscount, card.Name));
                return false;
            }

            var serviceFeeDiscount = discount as ServiceFeeDiscountTypeNative;

            if (serviceFeeDiscount != null)
            {
                this.ShowInfoMessage(string.Format(Resources.CanNotDeleteDefaultDiscount, serviceFeeDiscount.Name));
                return false;
            }

            return true;
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            ConfigureCurrentStrategy();
        }

        /// <summary>
        /// Asks first and stops unless the user answers Yes. The error text from the engine is not
        /// shown; a fixed resource message is shown instead.
        /// </summary>
        private void DeleteStrategy(DiscountTypeNative discountType)
        {
            if (this.ShowYesNoMessageBox(Resources.DiscountSystemControlDeleteDiscountConfirmation) != DialogResult.Yes)
                return;

            String error;
            var res = DiscountManagmentEngine.DeleteDiscountType(discountType, out error);

            if (!res)
                this.ShowErrorMessage(Resources.DiscountSystemControlDeleteDiscountError);
        }

        /// <summary>
        /// Mirrors DeleteStrategy, using the engine's restore call and the restore messages.
        /// </summary>
        private void UndeleteStrategy(DiscountTypeNative discountType)
        {
            if (this.ShowYesNoMessageBox(Resources.DiscountSystemControlRestoreDiscountConfirmation) != DialogResult.Yes)
                return;

            String error;
            var res = DiscountManagmentEngine.RestoreDiscountType(discountType, out error);

            if (!res)
                this.ShowErrorMessage(Resources.DiscountSystemControlRestoreDiscountError);
        }

        /// <summary>
        /// Shared by the Delete button, the Delete key and the Delete and Restore menu items.
        /// Whether it deletes or restores follows the Deleted flag of the focused type.
        /// </summary>
        private void DeleteSelectedItem()
        {
            var discountType = GetCurrentStrategy();
            // Ничего не выделено, выходим.
            if (discountType == null)
                return;
            if (!CheckCanDeleteDiscount(discountType))
                return;

            if (discountType.Deleted)
                UndeleteStrategy(discountType);
            else
                DeleteStrategy(discountType);

            // если включен режим  просмотра удалённых данных, нужно обновить состояние кнопок.
            if (checkShowDeleted.Checked)
                SetupCurentGUIState();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            DeleteSelectedItem();
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Opens the editor only when the double-click lands on a data cell. Clicks on headers, the
        /// find panel or empty space are ignored.
        /// </summary>
        private void gridColumnView_DoubleClick(object sender, EventArgs e)
        {
            var dxMouseEventArgs = e as DevExpress.Utils.DXMouseEventArgs;
            if (dxMouseEventArgs == null)
                return;

            var hi = gridDiscountSystemView.CalcHitInfo(dxMouseEventArgs.Location);
            if (hi == null || !hi.IsValid)
                return;

            if (!(hi.InRow && hi.HitTest == GridHitTest.RowCell))
                return;

            ConfigureCurrentStrategy();
        }

        /// <summary>
        /// Обработка изменения состояния CheckBox'а для просмотра удаленных данных.
        /// </summary>
        private void checkShowDeleted_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads first so the new show-deleted flag reaches the engine queries, then shows or
            // hides the Deleted column.
            LoadData();
            // Показываем столбец Deleted, если включен режим отображения удаленных данных.
            gridDiscountSystemView.Columns.ColumnByFieldName("Deleted").Visible = checkShowDeleted.Checked;
        }

        /// <summary>
        /// Sets the buttons for three states. With nothing focused, Edit and Delete are disabled.
        /// With a deleted type, Delete is relabelled Restore and Edit is disabled. With an active
        /// type, both are enabled with the Delete caption.
        /// </summary>
        private void SetupCurentGUIState()
        {
            DiscountTypeNative discountType = GetCurrentStrategy();
            if (discountType == null)
            {
                buttonEdit.Enabled = false;
                buttonDelete.Enabled = false;
                buttonDelete.Text = Resources.Delete;
                buttonDelete.ToolTip = Resources.DiscountSystemControlButtonDeleteDiscountToolTip;
            }
            else
            {
                if (discountType.Deleted)
                {
                    buttonEdit.Enabled = false;
                    buttonDelete.Text = Resources.Restore;
                    buttonDelete.ToolTip = Resources.DiscountSystemControlButtonRestoreDeletedDiscountToolTip;
                }
                else
                {
                    buttonEdit.Enabled = true;
                    buttonDelete.Text = Resources.Delete;
                    buttonDelete.ToolTip = Resources.DiscountSystemControlButtonDeleteDiscountToolTip;
                }
                buttonDelete.Enabled = true;
            }
        }

        private void gridDiscountSystemView_FocusedDataRecordChanged(object sender, FocusedDataRecordChangedEventArgs e)
        {
            SetupCurentGUIState();
        }

        #region Contextual Menu

        /// <summary>
        /// Adds items only to the row menu. Add is always present, Restore appears for deleted
        /// types, and Edit and Delete appear for active ones.
        /// </summary>
        private void gridDiscountSystemView_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu as GridViewMenu;
                DiscountTypeNative discountType = GetCurrentStrategy();
                // удалённые записи нельзя редактировать и удалять, поэтому не включаем элементы «Редактировать» и «Удалить» для удалённых записей.
                menu.Items.Add(new DXMenuItem(Resources.GridMenuAdd, buttonAdd_Click));

                if (discountType != null)
                {
                    if (discountType.Deleted)
                    {
                        // Restore reuses the delete handler, which restores because the focused
                        // type is deleted.
                        menu.Items.Add(new DXMenuItem(Resources.GridMenuRestore, buttonDelete_Click));
                    }
                    else
                    {

                        menu.Items.Add(new DXMenuItem(Resources.GridMenuEdit, buttonEdit_Click));
                        menu.Items.Add(new DXMenuItem(Resources.GridMenuDelete, buttonDelete_Click));
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Backs every payment-type column. Columns without a payment type in their Tag, such as
        /// the name column, and rows that are not DiscountConstraint are ignored.
        /// </summary>
        private void gridViewlDiscountPaymentConstrain_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            var payTp = e.Column.Tag as PaymentTypeNative;

            var data = e.Row as DiscountConstraint;

            if (payTp == null || data == null)
                return;

            if (e.IsGetData)
            {
                bool val;
                // A missing key reads as allowed, so the check shows as ticked.
                e.Value = !data.Constraints.TryGetValue(payTp.Id, out val) || val;
            }
            else if (e.IsSetData)
            {
                // Read/Write operation
                var oldVal = data.Constraints[payTp.Id];
                // The indexer on the previous line expects the key that LoadData created for every
                // payment type.
                var newVal = (bool)e.Value;
                data.Constraints[payTp.Id] = newVal;

                // Если значение изменилось
                if (oldVal ^ newVal)
                {
                    // The engine is called only on a real change, and it takes the negated value,
                    // true meaning forbidden. Unticking a cell turns true into false, so
                    // SetConstraint receives true.
                    DiscountManagmentEngine.SetConstraint(payTp, data.DiscountType, !newVal);
                }
            }
        }

        /// <summary>
        /// Applies one value to every row for a single payment type. Every row was built in
        /// LoadData with a key for each payment column, so the indexer finds the key for any column
        /// whose Tag is a payment type. As in the cell editor, service-fee rows are read-only and
        /// only rows whose value changes reach the engine, with the negated flag.
        /// </summary>
        private static void SetConstraintsByPaymentType(IEnumerable<DiscountConstraint> constraints, PaymentTypeNative payment, bool value)
        {
            // Example with value true: rows already true are left as they are, and a row that was
            // false becomes true and sends SetConstraint with false.
            foreach (var discount in constraints.Where(c => !(c.DiscountType is ServiceFeeDiscountTypeNative)))
            {
                var oldVal = discount.Constraints[payment.Id];
                discount.Constraints[payment.Id] = value;

                // Если значение изменилось
                if (oldVal ^ value)
                {
                    DiscountManagmentEngine.SetConstraint(payment, discount.DiscountType, !value);
                }
            }
        }

        /// <summary>
        /// Ticks the focused payment-type column for every row that is not a service-fee row.
        /// Nothing happens when the focused column is the name column, because its Tag is not a
        /// payment type.
        /// </summary>
        private void menuItemConstraintsSetAll_Click(object sender, EventArgs e)
        {
            if (gridViewlDiscountPaymentConstraint.FocusedColumn == null)
                return;

            var payment = gridViewlDiscountPaymentConstraint.FocusedColumn.Tag as PaymentTypeNative;
            var discounts = gridViewlDiscountPaymentConstraint.DataSource as List<DiscountConstraint>;
            if (payment != null && discounts != null)
            {
                SetConstraintsByPaymentType(discounts, payment, true);
                // Forces the unbound cells to read the updated dictionaries again.
                gridViewlDiscountPaymentConstraint.RefreshData();
            }
        }

        private void menuItemConstraintsClearAll_Click(object sender, EventArgs e)
        {
            if (gridViewlDiscountPaymentConstraint.FocusedColumn == null)
                return;

            var payment = gridViewlDiscountPaymentConstraint.FocusedColumn.Tag as PaymentTypeNative;
            var discounts = gridViewlDiscountPaymentConstraint.DataSource as List<DiscountConstraint>;
            if (payment != null && discounts != null)
            {
                SetConstraintsByPaymentType(discounts, payment, false);
                gridViewlDiscountPaymentConstraint.RefreshData();
            }
        }

        #region KeyDown

        /// <summary>
        /// Enter behaves like Edit, and Delete behaves like the Delete button, which restores when
        /// the row is already deleted.
        /// </summary>
        private void gridDiscountSystemView_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    ConfigureCurrentStrategy();
                    break;
                case Keys.Delete:
                    DeleteSelectedItem();
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Cancelling the editor makes every checkbox on a service-fee row read-only, the same rows
        /// that SetConstraintsByPaymentType skips.
        /// </summary>
        private void gridViewlDiscountPaymentConstraint_ShowingEditor(object sender, CancelEventArgs e)
        {
            var row = gridViewlDiscountPaymentConstraint.GetFocusedRow<DiscountConstraint>();
            if (row != null && row.DiscountType is ServiceFeeDiscountTypeNative)
                e.Cancel = true;
        }

        /// <summary>
        /// Row model for the constraint grid, built only in LoadData.
        /// </summary>
        private sealed class DiscountConstraint
        {
            public DiscountConstraint()
            {
                Constraints = new Dictionary<Guid, bool>();
            }

            public string DiscountName { get; set; }

            public Guid Id { get; set; }

            /// <summary>
            /// Maps payment type Id to allowed. It is created in the constructor and has a private
            /// setter, so it is never null, though its entries can change.
            /// </summary>
            public Dictionary<Guid, bool> Constraints { get; private set; }

            public DiscountTypeNative DiscountType { get; set; }
        }
    }
}
