/*
 * Covers deleting, restoring and renaming discount types from the discount screen, and creating a
 * Braratro card through DiscountManagmentEngine. The delete button also serves as restore.
 * DeleteFocused answers the message box with Yes and returns its text, so each test can tell which
 * confirmation, or which refusal for a system discount, was shown. Stored state is read through
 * TestHost.Entity, which refreshes the client from the server first, so the tests see what the
 * server kept.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.DiscountSystem.BraratroCardSettings;
using Brarovo.DiscountSystem.DiscountTypes;
using Brarovo.Framework.Data;
using Brarovo.GuiCommon.Properties;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using DevExpress.XtraEditors;
using Xunit;

namespace Brarovo.DiscountSystem.Tests
{
    public class DeleteAndSystemDiscountTests
    {
        /// <summary>
        /// The answer is queued before the click because the click opens the message box modally
        /// and returns only after it closes. shown stays null if no box appears.
        /// </summary>
        private static string DeleteFocused(DialogResult answer = DialogResult.Yes)
        {
            string shown = null;
            TestHost.Answer(box => shown = TestHost.Reply(box, answer));
            TestHost.Invoke(TestHost.Screen, "buttonDelete_Click", null, EventArgs.Empty);
            TestHost.ThrowIfAnswerFailed();
            return shown;
        }

        [Fact]
        public void DeleteAndRestoreMarkTheTypeAndItsPeriod()
        {
            var server = TestHost.Start();
            TestHost.Focus("Счастливые часы −20%");
            Assert.Equal(Resources.DiscountSystemControlDeleteDiscountConfirmation, DeleteFocused());
            var stored = TestHost.Entity<DiscountType>(server, "Счастливые часы −20%");
            Assert.True(stored.Deleted);
            // Deleting the type also marks its discount period deleted, and restoring must clear
            // both.
            Assert.True(TestHost.Entity<DiscountPeriod>(server, stored.DiscountPeriod.NameLocal).Deleted);

            // Deleted rows stay hidden until this box is ticked, so without it the deleted type
            // could not be focused again.
            TestHost.Field<CheckEdit>(TestHost.Screen, "checkShowDeleted").Checked = true;
            TestHost.Focus("Счастливые часы −20%");
            Assert.Equal(Resources.DiscountSystemControlRestoreDiscountConfirmation, DeleteFocused());
            stored = TestHost.Entity<DiscountType>(server, "Счастливые часы −20%");
            Assert.False(stored.Deleted || TestHost.Entity<DiscountPeriod>(server, stored.DiscountPeriod.NameLocal).Deleted);
        }

        [Theory]
        [InlineData("Комбо")]
        [InlineData("Скидка Braratro Card 5.1")]
        [InlineData("Плата за обслуживание")]
        public void SystemDiscountsAreNotDeleted(string name)
        {
            var server = TestHost.Start();
            TestHost.Focus(name);
            // A system discount gets a refusal that names it instead of a confirmation, and stays
            // undeleted.
            Assert.Equal(string.Format(Resources.CanNotDeleteDefaultDiscount, name), DeleteFocused());
            Assert.False(TestHost.Entity<DiscountType>(server, name).Deleted);
        }

        [Fact]
        public void AFailedRemovalShowsTheError()
        {
            TestHost.Start();
            // The type is put straight into the client's entity manager with a fresh Id rather
            // than added through the server, which gives a row whose removal fails.
            EntityManager.INSTANCE.Update(new LuckyTicketDiscountType { Id = Guid.NewGuid(), Name = new LocalizableValue("Только у клиента"), ShortName = new LocalizableValue("К") });
            TestHost.Focus("Только у клиента");
            string error = null;
            // The first box is the confirmation, answered Yes; the second is the error, whose text
            // is captured.
            TestHost.Answer(box => TestHost.Reply(box, DialogResult.Yes), box => error = TestHost.Reply(box));
            TestHost.Invoke(TestHost.Screen, "buttonDelete_Click", null, EventArgs.Empty);
            TestHost.ThrowIfAnswerFailed();
            Assert.Equal(Resources.DiscountSystemControlDeleteDiscountError, error);
        }

        [Fact]
        public void ASystemDiscountIsRenamedInItsDialogWhichNeedsBothNames()
        {
            var server = TestHost.Start();
            TestHost.Focus("Плата за обслуживание");
            TestHost.Answer(form =>
            {
                var dialog = Assert.IsType<DiscountEditForm>(form);
                var ok = TestHost.Field<SimpleButton>(dialog, "buttonOk");
                var name = TestHost.Field<TextEdit>(dialog, "textName");
                Assert.Equal("Обсл.", TestHost.Field<TextEdit>(dialog, "textShortName").Text);
                // A blank name must disable OK even with the short name filled, so both names are
                // required.
                name.Text = " ";
                Assert.False(ok.Enabled);
                name.Text = "Сервисный сбор";
                ok.PerformClick();
            });
            TestHost.Invoke(TestHost.Screen, "buttonEdit_Click", null, EventArgs.Empty);
            TestHost.ThrowIfAnswerFailed();

            // The short name keeps its old value under the new name, and the list shows the new
            // name without a refresh.
            Assert.Equal("Обсл.", TestHost.Entity<DiscountType>(server, "Сервисный сбор").ShortName.Local);
            var view = TestHost.Field<BrarovoGridView>(TestHost.Screen, "gridDiscountSystemView");
            Assert.Contains(TestHost.Rows<DiscountTypeNative>(view), d => d.Name == "Сервисный сбор");
        }

        [Fact]
        public void ABraratroCardIsCreatedOnTheServer()
        {
            var server = TestHost.Start();
            var card = DiscountManagmentEngine.CreateNewBraratroCard51Discount("Braratro 2", "B2", true);

            Assert.True(card.IsBraratroCard51Discount && !card.IsDefaultBraratroCard51Discount);
            var stored = (DiscountCardType)TestHost.Entity<DiscountType>(server, "Braratro 2");
            Assert.Equal(card.Id, stored.Id);
            // The created card is a Braratro card but not the default one, and the server's copy
            // also applies before excluded VAT.
            Assert.True(stored.IsBraratroCard51Discount && stored.ApplyBeforeExcludedVat);
        }
    }
}
