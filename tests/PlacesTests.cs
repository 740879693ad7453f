/*
 * Checks the wizard's places panel, a check tree of where a discount applies, with both a
 * restaurant data file and a chain data file. Each test adds a discount through the wizard while
 * clicking place check images. It then reads what the server stored and reopens the discount to
 * read the panel's data back. A restaurant stores the ticked halls as Sections and a chain stores
 * the ticked Departments. Every place ticked is stored as null Sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.DiscountSystem.DiscountSettings;
using Brarovo.DiscountSystem.DiscountTypes;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using DevExpress.XtraTreeList;
using Xunit;
using static Brarovo.DiscountSystem.Tests.WizardTests;

namespace Brarovo.DiscountSystem.Tests
{
    public class PlacesTests
    {
        /// <summary>Clicks the check image of the named place, as a user would.</summary>
        private static void ClickImage(DiscountPlacesPanel panel, string place)
        {
            var tree = TestHost.Field<TreeList>(panel, "treeListPointofSale");
            // Only the first 20 visible nodes are searched, and First throws if the place is not
            // among them.
            var node = Enumerable.Range(0, 20).Select(tree.GetNodeByVisibleIndex)
                .First(n => ((DiscountPlace)tree.GetDataRecordByNode(n)).PlaceName == place);
            // The point lies 6 pixels left of the node bounds and 2 below their top, aiming at the
            // check image rather than the node text.
            TestHost.Invoke(panel, "TreeListPointofSale_MouseDown", tree,
                new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.Left - 6, node.Bounds.Top + 2, 0));
        }

        private static DiscountPlacesPanel PlacesOf(Form wizard) =>
            Control<DiscountPlacesPanel>(Page<DiscountSettingsPage>(wizard), "discountPlacesPanel");

        private static CheckState State(IEnumerable<DiscountPlace> places, string name) => places.Single(p => p.PlaceName == name).Included;

        private static void AddWithPlaces(string name, Action<DiscountPlacesPanel> tick)
        {
            TestHost.Answer(wizard =>
            {
                // The places panel is on the page after the main one, and the last two Next calls
                // take the wizard to its end.
                FillMainPage(wizard, name, "М", 2);
                Next(wizard);
                tick(PlacesOf(wizard));
                Next(wizard);
                Next(wizard);
            });
            TestHost.Invoke(TestHost.Screen, "buttonAdd_Click", null, EventArgs.Empty);
            TestHost.ThrowIfAnswerFailed();
            // Pump lets the queued entity listeners add the new discount to the list so it can be
            // focused afterwards.
            TestHost.Pump();
        }

        private static IList<DiscountPlace> ReopenedPlaces(string name)
        {
            TestHost.Focus(name);
            IList<DiscountPlace> places = null;
            // One Next reaches the places page. The wizard is then closed without finishing, so
            // reading the places stores nothing.
            TestHost.Answer(wizard =>
            {
                Next(wizard);
                places = PlacesOf(wizard).GetData();
                wizard.Close();
            });
            TestHost.Invoke(TestHost.Screen, "buttonEdit_Click", null, EventArgs.Empty);
            TestHost.ThrowIfAnswerFailed();
            return places;
        }

        [Fact]
        public void RmsStoresTheHallsLeftTickedAndTheRootShowsThemMixed()
        {
            var server = TestHost.Start();
            // Starting from all places ticked, one click on Веранда unticks it and leaves only
            // Основной зал stored.
            AddWithPlaces("Места теста", panel => ClickImage(panel, "Веранда"));

            var stored = TestHost.Entity<DiscountType>(server, "Места теста");
            Assert.Equal(new[] { "Основной зал" }, stored.Sections.Select(s => s.NameLocal));
            var places = ReopenedPlaces("Места теста");
            Assert.Equal(CheckState.Unchecked, State(places, "Веранда"));
            Assert.Equal(CheckState.Checked, State(places, "Основной зал"));
            // With one hall ticked and one not, the root entry for all places is mixed.
            Assert.Equal(CheckState.Indeterminate, State(places, Brarovo.GuiCommon.Properties.Resources.AllDiscountPlaces));
            // Банкетный зал is not offered in the panel at all.
            Assert.DoesNotContain(places, p => p.PlaceName == "Банкетный зал");
        }

        [Fact]
        public void ChainStoresTheDepartmentsOfTheTickedGroupAndKeepsTheHiddenOneAsItWas()
        {
            var server = TestHost.Start("ChainEdition.xml");
            AddWithPlaces("Сеть теста", panel =>
            {
                // A click on the ticked root unticks every visible place; the click on Москва then
                // ticks only its group, leaving the root mixed.
                ClickImage(panel, "Сеть ресторанов «Брарово»");
                Assert.All(panel.GetData().Where(p => p.Visible), p => Assert.Equal(CheckState.Unchecked, p.Included));
                ClickImage(panel, "Москва");
                Assert.Equal(CheckState.Indeterminate, State(panel.GetData(), "Сеть ресторанов «Брарово»"));
                Assert.Equal(CheckState.Unchecked, State(panel.GetData(), "Столовая при офисе"));
            });

            var stored = TestHost.Entity<DiscountType>(server, "Сеть теста");
            // Only the departments under Москва are stored. They are sorted here so their stored
            // order does not matter.
            Assert.Equal(new[] { "Кафе на Арбате", "Ресторан на Тверской" }, stored.Departments.Select(d => d.NameLocal).OrderBy(n => n));
            var places = ReopenedPlaces("Сеть теста");
            Assert.Equal(CheckState.Checked, State(places, "Москва"));
            Assert.Equal(CheckState.Unchecked, State(places, "Санкт-Петербург"));
            Assert.False(places.Single(p => p.PlaceName == "Столовая при офисе").Visible);
            // Its unticked hidden department leaves Санкт-Петербург mixed in the data; on screen it mirrors Невский alone.
            Assert.Equal(CheckState.Checked, State(ReopenedPlaces("Счастливые часы −20%"), "Санкт-Петербург"));
        }

        [Fact]
        public void EveryPlaceTickedIsStoredAsEverywhere()
        {
            var server = TestHost.Start();
            AddWithPlaces("Везде", panel =>
            {
                // Two clicks untick Веранда and tick it again, leaving every place ticked and the
                // root checked.
                ClickImage(panel, "Веранда");
                ClickImage(panel, "Веранда");
                Assert.Equal(CheckState.Checked, State(panel.GetData(), Brarovo.GuiCommon.Properties.Resources.AllDiscountPlaces));
            });
            // Every place ticked is stored as null Sections rather than as a list of all halls.
            Assert.Null(TestHost.Entity<DiscountType>(server, "Везде").Sections);
        }
    }
}
