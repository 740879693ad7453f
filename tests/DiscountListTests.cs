/*
 * Checks the discount list on the main screen. Rows are sorted by name and some types are never
 * listed. Deleted types and the Deleted column show only while the show-deleted box is ticked.
 * Focus is kept across a refresh, and on a deleted row the delete button reads Restore while edit
 * is disabled.
 */
using System.Linq;
using Brarovo.DiscountSystem.DiscountTypes;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using DevExpress.XtraEditors;
using Xunit;

namespace Brarovo.DiscountSystem.Tests
{
    public class DiscountListTests
    {
        [Fact]
        public void ListShowsConfigurableTypesByNameAndDeletedOnesOnlyWhenAsked()
        {
            TestHost.Start();
            var screen = TestHost.Screen;
            var view = TestHost.Field<BrarovoGridView>(screen, "gridDiscountSystemView");

            var names = TestHost.Rows<DiscountTypeNative>(view).Select(d => d.Name).ToList();
            // Comparing the list with its own sorted copy checks the on-screen order, since Rows
            // reads rows by handle.
            Assert.Equal(names.OrderBy(n => n), names);
            Assert.Contains("Карта гостя 5%", names);
            // Служебное округление stays hidden even when deleted rows are shown, while Скидка на
            // открытие appears only then.
            Assert.DoesNotContain("Служебное округление", names);
            Assert.DoesNotContain("Скидка на открытие", names);
            Assert.False(view.Columns.ColumnByFieldName("Deleted").Visible);

            TestHost.Field<CheckEdit>(screen, "checkShowDeleted").Checked = true;

            names = TestHost.Rows<DiscountTypeNative>(view).Select(d => d.Name).ToList();
            Assert.Contains("Скидка на открытие", names);
            Assert.DoesNotContain("Служебное округление", names);
            Assert.True(view.Columns.ColumnByFieldName("Deleted").Visible);
        }

        [Fact]
        public void RefreshKeepsTheFocusedRowAndDeleteReadsRestoreOnADeletedRow()
        {
            TestHost.Start();
            var screen = TestHost.Screen;
            var view = TestHost.Field<BrarovoGridView>(screen, "gridDiscountSystemView");
            var rows = TestHost.Rows<DiscountTypeNative>(view);
            // The row index serves as the handle because Rows reads handles from 0 upward.
            view.FocusedRowHandle = rows.FindIndex(d => d.Name == "Скидка на бар");

            TestHost.Invoke(screen, "buttonRefresh_Click", null, System.EventArgs.Empty);
            Assert.Equal("Скидка на бар", ((DiscountTypeNative)view.GetFocusedRow()).Name);

            TestHost.Field<CheckEdit>(screen, "checkShowDeleted").Checked = true;
            // FindIndex picks the first deleted row, and the buttons must follow the focus to it.
            view.FocusedRowHandle = TestHost.Rows<DiscountTypeNative>(view).FindIndex(d => d.Deleted);
            Assert.Equal(Brarovo.GuiCommon.Properties.Resources.Restore, TestHost.Field<SimpleButton>(screen, "buttonDelete").Text);
            Assert.False(TestHost.Field<SimpleButton>(screen, "buttonEdit").Enabled);
        }
    }
}
