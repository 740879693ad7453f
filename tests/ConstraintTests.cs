/*
 * Drives the grid of discount-to-payment-type constraints as a user would, by cell mouse-up and by
 * the column menu items. It then checks what the server stored and what the grid shows after a
 * refresh. The helpers find cells by payment type caption and discount name rather than by index.
 * Column matches the caption kept in each column's Tag, and Row finds the grid view row whose
 * DiscountName matches. Stored pulls server state into the client cache before reading
 * constraints, so assertions see what was actually saved.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.ServerStandIn;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Brarovo.DiscountSystem.Tests
{
    public class ConstraintTests
    {
        private static BrarovoGrid Matrix => TestHost.Field<BrarovoGrid>(TestHost.Screen, "gridCtrlDiscountPaymentConstraint");

        /// <summary>
        /// Single throws if no column, or more than one, carries the caption, so a renamed or
        /// repeated payment type fails the test here.
        /// </summary>
        private static int Column(string paymentType) =>
            Enumerable.Range(0, Matrix.Columns.Count).Single(i => ((GridColumn)Matrix.Columns[i].Tag).Caption == paymentType);

        private static int Row(string discount)
        {
            var view = TestHost.Field<GridView>(TestHost.Screen, "gridViewlDiscountPaymentConstraint");
            // FindIndex returns -1 for a name not in the grid.
            return TestHost.Rows<object>(view).FindIndex(r => (string)r.GetType().GetProperty("DiscountName").GetValue(r) == discount);
        }

        private static bool Cell(string discount, string paymentType) => (bool)Matrix[Column(paymentType), Row(discount)].Value;

        /// <summary>A left click on the cell, as the user gives it.</summary>
        private static void Click(string discount, string paymentType)
        {
            // The point (5, 5) lies inside the cell. OnCellMouseUp is protected, so it is reached
            // by reflection to run the same handler path as a real click.
            var args = new DataGridViewCellMouseEventArgs(Column(paymentType), Row(discount), 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            typeof(DataGridView).GetMethod("OnCellMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Matrix, new object[] { args });
        }

        private static void ForColumn(string menuItem, string paymentType)
        {
            // Row 0 of the column is made current because the menu item acts on the current cell's
            // column.
            Matrix.CurrentCell = Matrix[Column(paymentType), 0];
            TestHost.Field<ToolStripMenuItem>(TestHost.Screen, menuItem).PerformClick();
        }

        private static PaymentTypeDiscountConstraint[] Stored(BackOfficeServer server)
        {
            server.FillClient();
            return EntityManager.INSTANCE.GetAll<PaymentTypeDiscountConstraint>().ToArray();
        }

        [Fact]
        public void ACellFlipAndAColumnClearReachTheServerAndShowAfterRefresh()
        {
            var server = TestHost.Start();
            Click("Карта гостя 5%", "Наличные");
            ForColumn("menuItemConstraintsClearAll", "Банковская карта");

            var unbound = Stored(server).Where(c => c.Unbound).ToArray();
            Assert.Contains(unbound, c => c.PaymentType.NameLocal == "Наличные" && c.DiscountType.NameLocal == "Карта гостя 5%");
            // Clearing the Банковская карта column unbinds every row but one, so the count is rows
            // minus one. The service fee row, checked below, keeps its tick.
            Assert.Equal(TestHost.Rows<object>(TestHost.Field<GridView>(TestHost.Screen, "gridViewlDiscountPaymentConstraint")).Count - 1, unbound.Count(c => c.PaymentType.NameLocal == "Банковская карта"));
            // Cells are read after the refresh, so the values checked are the reloaded ones and
            // not those left on screen by the clicks.
            TestHost.Invoke(TestHost.Screen, "buttonRefresh_Click", null, EventArgs.Empty);
            Assert.False(Cell("Карта гостя 5%", "Наличные"));
            Assert.False(Cell("Комбо", "Банковская карта"));
            Assert.True(Cell("Плата за обслуживание", "Банковская карта"));
            Assert.True(Cell("Комбо", "Наличные"));
        }

        [Fact]
        public void NothingIsSentWhenNoValueFlipsAndServiceFeeRowsAreReadOnly()
        {
            var server = TestHost.Start();
            var before = Stored(server).Length;
            // Setting all on a column whose cells are already set, and clicking the read-only
            // service fee cell, must each change nothing. The stored count therefore stays as
            // before.
            ForColumn("menuItemConstraintsSetAll", "Наличные");
            Click("Плата за обслуживание", "Наличные");

            Assert.Equal(before, Stored(server).Length);
            Assert.True(Cell("Плата за обслуживание", "Наличные"));
        }
    }
}
