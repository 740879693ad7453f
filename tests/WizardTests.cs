/*
 * Drives the discount wizard end to end through private fields and handlers to check what gets
 * stored. Each test starts a server with TestHost.Start and passes TestHost.Answer a callback that
 * fills the wizard's pages. It then invokes the screen's add or edit click handler and calls
 * ThrowIfAnswerFailed. Finally it reads the saved entities back by name. The static helpers locate
 * the current page from the wizard's "pages" list and "current" index, read named controls, and
 * advance with the Next button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.DiscountSystem.DiscountSettings;
using Brarovo.DiscountSystem.DiscountTypes;
using Brarovo.Framework.UI.Common;
using Brarovo.GuiCommon.Properties;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Controls.WizardControl;
using DevExpress.XtraEditors;
using Xunit;

namespace Brarovo.DiscountSystem.Tests
{
    public class WizardTests
    {
        /// <summary>
        /// Indexes the wizard's private page list with its private current position, so it returns
        /// whichever page is shown at that moment.
        /// </summary>
        internal static WizardPage Page(Form wizard) =>
            TestHost.Field<List<WizardPage>>(wizard, "pages")[TestHost.Field<int>(wizard, "current")];

        /// <summary>
        /// Assert.IsType needs the exact type, so a subclass of T on screen fails the test too.
        /// </summary>
        internal static T Page<T>(Form wizard) where T : WizardPage => Assert.IsType<T>(Page(wizard));

        internal static void Next(Form wizard)
        {
            var next = ((WizardControl)wizard).buttonNext;
            // The check comes before PerformClick, so a page that blocks advancing fails here,
            // naming that page's type, instead of leaving the wizard on the same page.
            Assert.True(next.Enabled, "Next is disabled on " + Page(wizard).GetType().Name);
            next.PerformClick();
        }

        internal static T Control<T>(object page, string name) => TestHost.Field<T>(page, name);

        /// <summary>Fills the main page: names, the type at that index and, when given, a period row.</summary>
        internal static void FillMainPage(Form wizard, string name, string shortName, int type = 0, Action<PeriodsScheduleCtrl.Record> period = null)
        {
            var page = Page<DiscountMainPage>(wizard);
            Control<BrarovoTextEdit>(page, "brarovoTextName").Text = name;
            Control<BrarovoTextEdit>(page, "brarovoTextShortName").Text = shortName;
            Control<ListBoxControl>(page, "listBoxTypes").SelectedIndex = type;
            if (period != null)
            {
                Control<CheckEdit>(page, "checkOnlyInPeriod").Checked = true;
                // Index 1 is what the add test expects to come back as MatchPeriodForEachDish
                // being true.
                Control<RadioGroup>(page, "radioGroupMatchPeriodForEachDish").SelectedIndex = 1;
                var schedule = Control<PeriodsScheduleCtrl>(page, "periodsSchedule");
                // Records[0] is edited below, so an empty schedule first gets a row from the
                // add-period handler; an existing schedule keeps its rows and only the first is
                // changed.
                if (schedule.Records.Count == 0)
                    TestHost.Invoke(page, "buttonAddDiscountPeriod_Click", null, EventArgs.Empty);
                period((PeriodsScheduleCtrl.Record)schedule.Records[0]);
            }
        }

        [Fact]
        public void AddStoresACardDiscountWithItsPeriodAndASurchargeOnTwoCategories()
        {
            var server = TestHost.Start();
            TestHost.Answer(wizard =>
            {
                FillMainPage(wizard, "Карта теста", "КТ", 0, record =>
                {
                    // A start of MinValue plus 10 hours is expected back as a Begin of 10 hours,
                    // and MinValue plus one day as an End of TimeSpan.Zero.
                    record.StartTime = DateTime.MinValue.AddHours(10);
                    record.EndTime = DateTime.MinValue.AddDays(1);
                    record.SelectedDays = new[] { DayOfWeek.Monday, DayOfWeek.Friday };
                });
                Next(wizard);
                Next(wizard);
                var card = Page<DiscountCardPage>(wizard);
                // Index 1 together with unchecking the apply-to-all box is expected to store a
                // categorised discount with one percentage per category.
                Control<RadioGroup>(card, "radioGroupDiscountType").SelectedIndex = 1;
                Control<CheckEdit>(card, "checkEditApplyForAllTypes").Checked = false;
                var categories = Control<IList<PercentDiscountInCategory>>(card, "percentDiscountInCategories");
                // A value of -5 on each of the first two categories is read back as the values -5
                // and -5 in CategoryToPercent.
                categories[0].SetDiscount(-5);
                categories[1].SetDiscount(-5);
                Next(wizard);
                Page<DiscountSecurityPage>(wizard);
                Next(wizard);
            });
            TestHost.Invoke(TestHost.Screen, "buttonAdd_Click", null, EventArgs.Empty);
            TestHost.ThrowIfAnswerFailed();

            // The cast fails unless the card page's settings produced a DiscountCardType.
            var stored = (DiscountCardType)TestHost.Entity<DiscountType>(server, "Карта теста");
            Assert.Equal("КТ", stored.ShortName.Local);
            Assert.True(stored.IsCategorisedDiscount);
            Assert.Equal(new[] { -5m, -5m }, stored.CategoryToPercent.Values);
            Assert.True(stored.ApplyOnlyInPeriod && stored.MatchPeriodForEachDish);
            var item = Assert.Single(stored.DiscountPeriod.Periods);
            Assert.Equal(TimeSpan.FromHours(10), item.Begin);
            Assert.Equal(TimeSpan.Zero, item.End);
            Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Friday }, item.DaysOfWeek.Select(d => d.ToDayOfWeek()).OrderBy(d => d).ToArray());
            // The period saved with the type must carry the resource format filled with 2, and it
            // must also exist on the server as its own entity under that name.
            Assert.Equal(string.Format(Resources.DiscountPeriodNameFormat, 2), stored.DiscountPeriod.NameLocal);
            Assert.NotNull(TestHost.Entity<DiscountPeriod>(server, stored.DiscountPeriod.NameLocal));
            Assert.Equal("Карта теста", TestHost.Focus("Карта теста")?.Name);
        }

        [Fact]
        public void EditShowsTheStoredTypeAndSavesTheNewNameAndPeriod()
        {
            var server = TestHost.Start();
            TestHost.Focus("Счастливые часы −20%");
            string shownName = null;
            TestHost.Answer(wizard =>
            {
                var page = Page<DiscountMainPage>(wizard);
                // The name is captured here and checked after the handler returns, which confirms
                // the wizard opened with the focused entry's stored values.
                shownName = Control<BrarovoTextEdit>(page, "brarovoTextName").Text;
                Assert.Equal(2, Control<PeriodsScheduleCtrl>(page, "periodsSchedule").Records.Count);
                // The stored type already has two period rows, so FillMainPage edits the first one
                // and adds none; its new 14-hour start is checked on both the type and the
                // separate period entity.
                FillMainPage(wizard, "Тихие часы", "Тихо", 0, record => record.StartTime = DateTime.MinValue.AddHours(14));
                Next(wizard);
                Next(wizard);
                Next(wizard);
                Next(wizard);
            });
            TestHost.Invoke(TestHost.Screen, "buttonEdit_Click", null, EventArgs.Empty);
            TestHost.ThrowIfAnswerFailed();

            Assert.Equal("Счастливые часы −20%", shownName);
            var stored = TestHost.Entity<DiscountType>(server, "Тихие часы");
            Assert.Equal(TimeSpan.FromHours(14), stored.DiscountPeriod.Periods[0].Begin);
            Assert.Equal(TimeSpan.FromHours(14), TestHost.Entity<DiscountPeriod>(server, stored.DiscountPeriod.NameLocal).Periods[0].Begin);
        }
    }
}
