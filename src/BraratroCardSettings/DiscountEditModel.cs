using Brarovo.DiscountSystem.DiscountTypes;
using Brarovo.Framework.Common;

namespace Brarovo.DiscountSystem.BraratroCardSettings
{
    /// <summary>
    /// What the system-discount dialog edits: name, short name and "apply before excluded VAT" of a discount that
    /// has no wizard (the combo discount, Braratro 5.1 cards, service-fee discounts).
    /// </summary>
    public class DiscountEditModel
    {
        private readonly DiscountTypeNative discount;

        public DiscountEditModel(DiscountTypeNative discount)
        {
            this.discount = discount;
            Name = discount.Name;
            ShortName = discount.ShortName;
            ApplyBeforeExcludedVat = discount.ApplyBeforeExcludedVat;
        }

        public string Name { get; set; }
        public string ShortName { get; set; }
        public bool ApplyBeforeExcludedVat { get; set; }

        public bool CanSave => !Name.IsNullOrWhiteSpace() && !ShortName.IsNullOrWhiteSpace();

        /// <summary>False when the discount was not saved.</summary>
        public bool Save()
        {
            return DiscountManagmentEngine.UpdateSystemDiscount(discount, Name.Trim(), ShortName.Trim(), ApplyBeforeExcludedVat);
        }
    }
}
