/*
 * Models the editor's view of a discount type: a base with the shared settings, plus subclasses
 * for cards, flyers, lucky tickets and service fees, each fixing its TypeName in its constructor.
 * A new native gets a fresh Guid and starts activated. DeepClone copies the base's reference-typed
 * parts itself and then calls CloneOwnParts. Card and flyer natives override that method to copy
 * their own nested objects, so editing a clone leaves the original untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.DiscountSystem.DiscountTypes
{
    /// <summary>
    /// The editor's copy of a discount type: the wizard pages read and write it, and DiscountConverter maps it to
    /// and from the data model.
    /// </summary>
    public abstract class DiscountTypeNative
    {
        protected DiscountTypeNative(string typeName)
        {
            // A new Id for every instance. Id has a public setter, so an existing discount's Id
            // can replace it.
            Id = Guid.NewGuid();
            TypeName = typeName;
            Activated = true;
        }

        public Guid Id { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public string TypeName { get; set; }
        public bool IsConformationRequired { get; set; }
        public bool ApplyOnlyInPeriod { get; set; }
        public bool MatchPeriodForEachDish { get; set; }
        public bool Deleted { get; set; }
        public bool Activated { get; set; }
        public bool IsAutomatic { get; set; }
        public bool IsCard { get; set; }
        public bool IsManual { get; set; }
        public bool CanApplyByCardNumber { get; set; }
        public bool IsCombinable { get; set; }
        public bool ApplyBeforeExcludedVat { get; set; }
        /// <summary>
        /// Three flags here stand in place of the data model's set of OrderServiceType values.
        /// </summary>
        public bool IsAllowedForCommonOrder { get; set; }
        public bool IsAllowedForDeliveryByCourier { get; set; }
        public bool IsAllowedForDeliveryPickup { get; set; }
        public DiscountRightsNative Rights { get; set; }
        public DiscountPeriodNative DiscountPeriod { get; set; }
        public IList<DiscountPlace> DiscountPlaces { get; set; }

        /// <summary>A complete copy: editing it leaves this instance untouched.</summary>
        public DiscountTypeNative DeepClone()
        {
            // MemberwiseClone copies every field, including subclass fields, and keeps the runtime
            // type. The lines below then replace the references that would otherwise be shared.
            var clone = (DiscountTypeNative)MemberwiseClone();
            // The constructor copies AllowedRoles into a new list. The RoleIdentifier objects,
            // which have only getters, are shared.
            clone.Rights = Rights == null ? null : new DiscountRightsNative(Rights.MustBeConfirmed, Rights.ConfirmedBy, Rights.ForSecondSlidingOnly, Rights.AllowedRoles);
            // The constructor copies Periods into a new list, while the schedule items are shared.
            clone.DiscountPeriod = DiscountPeriod == null ? null : new DiscountPeriodNative(DiscountPeriod.Id, DiscountPeriod.PeriodName, DiscountPeriod.Periods);
            // Each place is rebuilt because Included is settable and would otherwise change in
            // both copies; a null list stays null.
            clone.DiscountPlaces = DiscountPlaces?.Select(p => new DiscountPlace(p.PlaceId, p.PlaceName, p.IsMeaningfulEntity, p.ParentId, p.Included, p.Visible)).ToList();
            // Called last, with a clone whose runtime type is the same as this instance's, so
            // overrides can cast it to their own type.
            CloneOwnParts(clone);
            return clone;
        }

        protected virtual void CloneOwnParts(DiscountTypeNative clone)
        {
        }
    }

    public class DiscountCardTypeNative : DiscountTypeNative
    {
        public DiscountCardTypeNative() : base("DiscountCard")
        {
        }

        public decimal Percent { get; set; }
        public int NumOfPrintedDigits { get; set; }
        public string Comment { get; set; }
        public bool IsCategorisedDiscount { get; set; }
        public bool PrintDetailedInPrecheque { get; set; }
        public int? ApplicationPriority { get; set; }
        public bool CanBeAppliedSelectively { get; set; }
        public decimal? MinOrderSum { get; set; }
        public IList<PercentDiscountInCategory> DiscountInCategory { get; set; }
        public bool FixedSumMode { get; set; }
        public bool CanSetSum { get; set; }
        public decimal Sum { get; set; }
        public bool IsBraratroCard51Discount { get; set; }
        public bool IsDefaultBraratroCard51Discount { get; set; }

        /// <summary>
        /// Clones each category row. Without this, the clone and the original would share rows
        /// whose Type and Percent can be set.
        /// </summary>
        protected override void CloneOwnParts(DiscountTypeNative clone)
        {
            ((DiscountCardTypeNative)clone).DiscountInCategory = DiscountInCategory?.Select(c => c.Clone()).ToList();
        }
    }

    public class FlyerDiscountTypeNative : DiscountTypeNative
    {
        public FlyerDiscountTypeNative() : base("Flyer")
        {
        }

        public string VisualCode { get; set; }
        public bool PrintPrecheque { get; set; }
        public RemovalTypeNative RemovalType { get; set; }

        /// <summary>
        /// Copies the removal type field by field, since all its properties can be set.
        /// </summary>
        protected override void CloneOwnParts(DiscountTypeNative clone)
        {
            ((FlyerDiscountTypeNative)clone).RemovalType = RemovalType == null ? null
                : new RemovalTypeNative { Id = RemovalType.Id, Name = RemovalType.Name, Writeoff = RemovalType.Writeoff, Manual = RemovalType.Manual };
        }
    }

    public class LuckyTicketDiscountTypeNative : DiscountTypeNative
    {
        public LuckyTicketDiscountTypeNative() : base("LuckyTicket")
        {
        }
    }

    /// <summary>
    /// Adds nothing to the base, so the empty base CloneOwnParts applies and DeepClone copies only
    /// the shared parts.
    /// </summary>
    public class ServiceFeeDiscountTypeNative : DiscountTypeNative
    {
        public ServiceFeeDiscountTypeNative() : base("ServiceFee")
        {
        }
    }
}
