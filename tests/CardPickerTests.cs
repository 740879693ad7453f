/*
 * Checks the manual card discount model. Its item list starts with the no-discount string,
 * followed by card types that are manual, selectable and not deleted. Its editor factory creates a
 * card through the wizard. It opens DiscountEditForm for the default Braratro card and the wizard
 * for an ordinary card. Each modal window's answer is queued with TestHost.Answer before the call
 * that opens it, and TestHost.ThrowIfAnswerFailed afterwards rethrows any assertion that failed
 * inside an answer.
 */
using System.Linq;
using Brarovo.Data;
using Brarovo.DiscountSystem.BraratroCardSettings;
using Brarovo.DiscountSystem.DiscountSettings;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.GuiCommon.Properties;
using Xunit;
using static Brarovo.DiscountSystem.Tests.WizardTests;

namespace Brarovo.DiscountSystem.Tests
{
    public class CardPickerTests
    {
        [Fact]
        public void OffersManualSelectableCardsAndAddsAndEditsThroughTheFactory()
        {
            var server = TestHost.Start();
            var model = DiscountManagmentEngine.GetManualCardDiscount(true);

            var items = model.Items;
            Assert.Equal(Resources.BrarovoCompletionModelsCardDiscountCustomStringWithoutDiscount, items[0]);
            // Skip(1) drops the leading string. Cast throws if any later item is not a
            // DiscountCardType, so the cast itself checks that only cards follow.
            var cards = items.Skip(1).Cast<DiscountCardType>().ToList();
            Assert.Contains(cards, c => c.NameLocal == "Карта гостя 5%");
            Assert.All(cards, c => Assert.True(!c.IsAutomatic && c.IsSelectable && !c.Deleted));
            Assert.DoesNotContain(cards, c => c.NameLocal == "Скидка сотрудникам" || c.NameLocal == "Комбо");

            // The answer runs later on the UI thread, so the name is captured here and checked
            // only after MakeNewEntity returns.
            string offeredName = null;
            TestHost.Answer(wizard =>
            {
                offeredName = Control<BrarovoTextEdit>(Page<DiscountMainPage>(wizard), "brarovoTextName").Text;
                // The four Next calls step through the rest of the wizard so that it completes and
                // MakeNewEntity can return the new card.
                FillMainPage(wizard, offeredName, "НК");
                Next(wizard);
                Next(wizard);
                Next(wizard);
                Next(wizard);
            });
            var added = (DiscountCardType)model.EditorFactory.MakeNewEntity("Новая карта");
            TestHost.ThrowIfAnswerFailed();
            // The name passed to MakeNewEntity must already be filled into the wizard's name box.
            Assert.Equal("Новая карта", offeredName);
            Assert.Equal(added.Id, TestHost.Entity<DiscountType>(server, "Новая карта").Id);

            object editor = null;
            // Two answers are queued, one for each ShowEntityEditor call; each records the window
            // and closes it.
            TestHost.Answer(form => { editor = form; form.Close(); }, form => { editor = form; form.Close(); });
            model.EditorFactory.ShowEntityEditor(EntityManager.INSTANCE.GetAll<DiscountCardType>().Single(c => c.IsDefaultBraratroCard51));
            // The default Braratro card opens the small edit dialog, while an ordinary card opens
            // the full wizard.
            Assert.IsType<DiscountEditForm>(editor);
            model.EditorFactory.ShowEntityEditor(EntityManager.INSTANCE.GetAll<DiscountCardType>().Single(c => c.NameLocal == "Карта гостя 5%"));
            Assert.IsType<Brarovo.UI.Common.WizardControl>(editor);
            TestHost.ThrowIfAnswerFailed();
        }
    }
}
