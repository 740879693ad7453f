/*
 * Lists the discount kinds the wizard can create. For each kind it makes a fresh editor native and
 * the wizard pages specific to that kind. StoredTypes has three entries: cards, flyers and lucky
 * tickets; service-fee discounts have none. Pages receive a DiscountTypeWrp rather than the native
 * itself, so all pages of one wizard see the same native even after it is replaced.
 */
using System;
using System.Collections.Generic;
using Brarovo.DiscountSystem.DiscountSettings;
using Brarovo.GuiCommon.Properties;
using Brarovo.UI.Common.Controls.WizardControl;

namespace Brarovo.DiscountSystem.DiscountTypes
{
    /// <summary>A discount type the wizard offers: its native and the pages that only it has.</summary>
    public sealed class DiscountTypeFactory
    {
        /// <summary>
        /// Each entry ends with a DiscountSecurityPage, and each key matches the TypeName its
        /// native sets in its constructor.
        /// </summary>
        public static readonly IList<DiscountTypeFactory> StoredTypes = new[]
        {
            new DiscountTypeFactory("DiscountCard", Resources.DiscountTypeDiscountCard, () => new DiscountCardTypeNative(),
                wrp => new WizardPage[] { new DiscountCardPage(wrp), new DiscountSecurityPage(wrp) }),
            new DiscountTypeFactory("Flyer", Resources.DiscountTypeFlyer, () => new FlyerDiscountTypeNative(),
                wrp => new WizardPage[] { new DiscountFlyerPage(wrp), new DiscountSecurityPage(wrp) }),
            new DiscountTypeFactory("LuckyTicket", Resources.DiscountTypeLuckyTicket, () => new LuckyTicketDiscountTypeNative(),
                wrp => new WizardPage[] { new DiscountSecurityPage(wrp) })
        };

        private readonly Func<DiscountTypeNative> create;
        private readonly Func<DiscountTypeWrp, IEnumerable<WizardPage>> pages;

        private DiscountTypeFactory(string typeName, string friendlyName, Func<DiscountTypeNative> create, Func<DiscountTypeWrp, IEnumerable<WizardPage>> pages)
        {
            TypeName = typeName;
            FriendlyName = friendlyName;
            this.create = create;
            this.pages = pages;
        }

        public string TypeName { get; }
        public string FriendlyName { get; }

        /// <summary>
        /// Runs the stored delegate on every call, so each call returns a new native with a new Id.
        /// </summary>
        public DiscountTypeNative CreateDiscountType() => create();

        /// <summary>
        /// Builds new page objects on every call, all bound to the one wrapper passed in.
        /// </summary>
        public IEnumerable<WizardPage> GetSpecialWizardPages(DiscountTypeWrp discountTypeWrp) => pages(discountTypeWrp);
    }

    /// <summary>Holds the native that the wizard's pages share, so the main page can replace it.</summary>
    public class DiscountTypeWrp
    {
        public DiscountTypeWrp(DiscountTypeNative discountType)
        {
            DiscountType = discountType;
        }

        /// <summary>
        /// Settable so that a page can swap in a different native. Pages that read it through the
        /// wrapper each time see the swap.
        /// </summary>
        public DiscountTypeNative DiscountType { get; set; }
    }
}
