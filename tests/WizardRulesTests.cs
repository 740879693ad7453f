/*
 * Tests the rules of the new-discount wizard opened by ShowNewDiscountTypeForm. The main page
 * reports one missing field at a time and keeps Next disabled until all are set. The server
 * refuses a duplicate name. The settings page follows the chosen type and stops when no service
 * type is chosen. The card page stores a surcharge as a negative percent, and the flyer and
 * security pages hold Next until their fields are filled. Each test queues the wizard's answer,
 * and any message box after it, before opening the wizard.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.DiscountSystem.DiscountSettings;
using Brarovo.DiscountSystem.DiscountTypes;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.GuiCommon.Properties;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls;
using DevExpress.XtraEditors;
using Xunit;
using static Brarovo.DiscountSystem.Tests.WizardTests;

namespace Brarovo.DiscountSystem.Tests
{
    public class WizardRulesTests
    {
        private static DiscountTypeNative AddThroughWizard() => DiscountManagmentEngine.ShowNewDiscountTypeForm(MainFormInstance.MainForm);

        [Fact]
        public void MainPageShowsTheMostImportantMissingFieldAndKeepsNextOffUntilAllIsSet()
        {
            TestHost.Start();
            TestHost.Answer(wizard =>
            {
                var page = Page<DiscountMainPage>(wizard);
                var message = Control<LabelControl>(page, "labelValidateInfo");
                // Next is taken from the wizard control so that its Enabled state can be checked
                // after each edit.
                var next = ((WizardControl)wizard).buttonNext;
                // Each field filled reveals the next message in turn: name, precheque name, period
                // matching, then period.
                Assert.Equal(Resources.DiscountValidationErrorNameIsNotSpecified, message.Text);
                Control<BrarovoTextEdit>(page, "brarovoTextName").Text = "Новая";
                Assert.Equal(Resources.DiscountValidationErrorNameInPrechequeIsNotSpecified, message.Text);
                Control<BrarovoTextEdit>(page, "brarovoTextShortName").Text = "Н";
                // Limiting the discount to a period makes both period matching and a period
                // required.
                Control<CheckEdit>(page, "checkOnlyInPeriod").Checked = true;
                Assert.Equal(Resources.DiscountValidationErrorPeriodMatchingIsNotSpecified, message.Text);
                Control<RadioGroup>(page, "radioGroupMatchPeriodForEachDish").SelectedIndex = 0;
                Assert.Equal(Resources.DiscountValidationErrorPeriodIsNotSpecified, message.Text);
                Assert.False(next.Enabled);
                // Adding a period clears the message and enables Next.
                TestHost.Invoke(page, "buttonAddDiscountPeriod_Click", null, EventArgs.Empty);
                Assert.Equal("", message.Text);
                Assert.True(next.Enabled);
                wizard.Close();
            });
            // The wizard is closed without finishing, so ShowNewDiscountTypeForm returns null.
            Assert.Null(AddThroughWizard());
            TestHost.ThrowIfAnswerFailed();
        }

        [Fact]
        public void ANameAlreadyUsedIsRefusedWithTheServersMessage()
        {
            var server = TestHost.Start();
            string shown = null;
            TestHost.Answer(wizard =>
            {
                // Комбо is already in use; the server's refusal arrives in the message box
                // answered second.
                FillMainPage(wizard, "Комбо", "К", 2);
                Next(wizard);
                Next(wizard);
                Next(wizard);
            }, box => shown = TestHost.Reply(box));
            AddThroughWizard();
            TestHost.ThrowIfAnswerFailed();

            Assert.Contains("уже существует", shown);
            server.FillClient();
            // Single confirms that no second Комбо was saved.
            Assert.Single(Brarovo.Framework.Data.EntityManager.INSTANCE.GetAll<DiscountType>(), d => d.NameLocal == "Комбо");
        }

        [Fact]
        public void SettingsPageFollowsTheTypeAndRefusesToGoOnWithoutAServiceType()
        {
            TestHost.Start();
            string shown = null;
            TestHost.Answer(wizard =>
            {
                FillMainPage(wizard, "Флаер теста", "ФТ", 1);
                Next(wizard);
                var page = Page<DiscountSettingsPage>(wizard);
                var isCard = Control<CheckEdit>(page, "checkEditIsCard");
                // For this type the card boxes start unticked and disabled, and manual is ticked.
                Assert.False(isCard.Checked || isCard.Enabled);
                Assert.False(Control<CheckEdit>(page, "checkEditCanApplyByCardNumber").Enabled);
                Assert.False(Control<SpinEdit>(page, "spinEditNumOfPrintedDigits").Enabled);
                Assert.True(Control<CheckEdit>(page, "checkEditIsManual").Checked);
                // Unticking every service type must stop the settings page from moving on.
                foreach (var box in new[] { "checkEditAllowedForCommonOrder", "checkEditAllowedForDeliveryByCourier", "checkEditAllowedForDeliveryPickup" })
                    Control<CheckEdit>(page, box).Checked = false;
                ((WizardControl)wizard).buttonNext.PerformClick();
                // The same page stays shown, and the refusal comes in the queued message box.
                Assert.Same(page, Page(wizard));
                wizard.Close();
            }, box => shown = TestHost.Reply(box));
            AddThroughWizard();
            TestHost.ThrowIfAnswerFailed();
            Assert.Equal(Brarovo.Common.Properties.Resources.DiscountSettingsPageNoServiceTypeSelectedErrorMessage, shown);
        }

        [Fact]
        public void CardSettingsTurnOffCardNumberWithoutACardAndStoreSurchargeAsANegativeFlexibleSum()
        {
            var server = TestHost.Start();
            TestHost.Answer(wizard =>
            {
                FillMainPage(wizard, "Сумма теста", "СТ");
                Next(wizard);
                var settings = Page<DiscountSettingsPage>(wizard);
                var byNumber = Control<CheckEdit>(settings, "checkEditCanApplyByCardNumber");
                // Card number use is ticked first, so unticking the card must both untick and
                // disable it.
                byNumber.Checked = true;
                Control<CheckEdit>(settings, "checkEditIsCard").Checked = false;
                Assert.False(byNumber.Checked || byNumber.Enabled);
                Assert.False(Control<SpinEdit>(settings, "spinEditNumOfPrintedDigits").Enabled);
                Next(wizard);
                var card = Page<DiscountCardPage>(wizard);
                // Picking the second sum mode ticks checkEditCanSetSum; with the fixed sum
                // emptied, the stored mode is FLEXIBLE_SUM.
                Control<RadioGroup>(card, "radioGroupDiscountSumMode").SelectedIndex = 1;
                Assert.True(Control<CheckEdit>(card, "checkEditCanSetSum").Checked);
                Control<BrarovoTextEdit>(card, "textEditFixedSum").Text = "";
                Control<RadioGroup>(card, "radioGroupDiscountType").SelectedIndex = 1;
                Control<RadioGroup>(card, "radioGroupDiscountApplicationType").SelectedIndex = 1;
                // The 7 entered with the second discount type and application choices is stored as
                // -7, a surcharge kept as a negative percent.
                Control<SpinEdit>(card, "cardTypePercentSpinEdit").Value = 7;
                Next(wizard);
                Next(wizard);
            });
            AddThroughWizard();
            TestHost.ThrowIfAnswerFailed();

            var stored = (DiscountCardType)TestHost.Entity<DiscountType>(server, "Сумма теста");
            Assert.Equal(DiscountCardMode.FLEXIBLE_SUM, stored.Mode);
            Assert.Equal(-7m, stored.Percent);
            // Sum may come back null or zero; the coalesce treats both as no fixed sum.
            Assert.Equal(0m, stored.Sum ?? 0m);
            Assert.False(stored.IsCard || stored.CanApplyByCardNumber);
            // An application priority is stored even though none was set on these pages.
            Assert.NotNull(stored.ApplicationPriority);
        }

        [Fact]
        public void FlyerAndSecurityPagesHoldNextUntilTheirFieldsAreSet()
        {
            var server = TestHost.Start();
            TestHost.Answer(wizard =>
            {
                FillMainPage(wizard, "Флаер теста", "ФТ", 1);
                Next(wizard);
                Next(wizard);
                var flyer = Page<DiscountFlyerPage>(wizard);
                var removalTypes = Control<ComboBoxEdit>(flyer, "comboBoxRemovalTypes").Properties.Items.Cast<RemovalTypeNative>().ToList();
                Assert.NotEmpty(removalTypes);
                // Only write-off, non-manual removal types are offered, and there must be at least
                // one.
                Assert.All(removalTypes, r => Assert.True(r.Writeoff && !r.Manual));
                Assert.False(((WizardControl)wizard).buttonNext.Enabled);
                // An empty visual code keeps Next off and shows this message.
                Assert.Equal(Resources.FlyerVisualCodeIsEmptyErrorMessage, Control<LabelControl>(flyer, "labelValidateInfo").Text);
                Control<BrarovoTextEdit>(flyer, "brarovoTextVisualCode").Text = "F-1";
                Next(wizard);
                var security = Page<DiscountSecurityPage>(wizard);
                // Requiring confirmation keeps Next off until a confirmer is picked in the combo
                // box.
                Control<CheckEdit>(security, "checkEditConfirm").Checked = true;
                Assert.False(((WizardControl)wizard).buttonNext.Enabled);
                Control<ComboBoxEdit>(security, "comboBoxConfirm").SelectedIndex = 0;
                // Next from the security page completes the wizard, so the flyer is stored.
                Next(wizard);
            });
            AddThroughWizard();
            TestHost.ThrowIfAnswerFailed();

            var stored = (FlyerDiscountType)TestHost.Entity<DiscountType>(server, "Флаер теста");
            // The stored flyer keeps the visual code, a removal type, and the confirmation rule
            // with its confirmer.
            Assert.Equal("F-1", stored.VisualCode);
            Assert.NotNull(stored.RemovalType);
            Assert.True(stored.Rights.MustBeConfirmed);
            Assert.NotNull(stored.Rights.ConfirmedBy);
        }
    }
}
