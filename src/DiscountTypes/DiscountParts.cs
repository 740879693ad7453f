/*
 * Holds the editor-side parts that a DiscountTypeNative is built from: the period with its
 * schedule, rights with role identifiers, the flyer's removal type, payment types, the tree of
 * places, and the per-category percent and sum rows. These are plain objects apart from the data
 * entities. RoleIdentifier and PaymentTypeConverter copy only a few fields from a Role or
 * PaymentType. PercentDiscountInCategory keeps a percent's sign in its Type text, so a signed
 * value goes in through SetDiscount and comes out through GetDiscount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.GuiCommon.Properties;

namespace Brarovo.DiscountSystem.DiscountTypes
{
    public class DiscountPeriodNative
    {
        public DiscountPeriodNative(Guid id, string periodName, IEnumerable<PeriodScheduleItem> periods)
        {
            Id = id;
            PeriodName = periodName;
            // Copies the items into a new list, so adding to or removing from this list leaves the
            // source alone. The PeriodScheduleItem objects themselves are shared with the source.
            Periods = new List<PeriodScheduleItem>(periods);
        }

        public Guid Id { get; }
        public string PeriodName { get; }
        public List<PeriodScheduleItem> Periods { get; }
    }

    public class RoleIdentifier
    {
        /// <summary>
        /// Takes the role's local name, which is null when the role has no Name.
        /// </summary>
        public RoleIdentifier(Role role) : this(role.Id, role.NameLocal, role.Administrator)
        {
        }

        public RoleIdentifier(Guid id, string name, bool isAdministrator)
        {
            Id = id;
            Name = name;
            IsAdministrator = isAdministrator;
        }

        public Guid Id { get; }
        public string Name { get; }
        public bool IsAdministrator { get; }

        /// <summary>
        /// Lets list and combo controls, which display ToString, show the role by its name.
        /// </summary>
        public override string ToString() => Name;
    }

    public class DiscountRightsNative
    {
        public DiscountRightsNative()
        {
            // Starts with an empty list and no confirming role, so AllowedRoles is not null after
            // this constructor.
            AllowedRoles = new List<RoleIdentifier>();
        }

        public DiscountRightsNative(bool mustBeConfirmed, RoleIdentifier confirmedBy, bool forSecondSlidingOnly, IEnumerable<RoleIdentifier> allowedRoles)
        {
            MustBeConfirmed = mustBeConfirmed;
            ConfirmedBy = confirmedBy;
            ForSecondSlidingOnly = forSecondSlidingOnly;
            // ToList copies the roles, so later changes to the caller's collection do not reach
            // these rights. A null allowedRoles throws here.
            AllowedRoles = allowedRoles.ToList();
        }

        public bool MustBeConfirmed { get; set; }
        public RoleIdentifier ConfirmedBy { get; set; }
        public bool ForSecondSlidingOnly { get; set; }
        public List<RoleIdentifier> AllowedRoles { get; }
    }

    public class RemovalTypeNative
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public bool Writeoff { get; set; }
        public bool Manual { get; set; }

        /// <summary>
        /// Equality by Id alone, so a selected removal type matches a list entry loaded separately
        /// even if the names differ.
        /// </summary>
        public override bool Equals(object obj) => obj is RemovalTypeNative other && other.Id == Id;
        public override int GetHashCode() => Id.GetHashCode();
        public override string ToString() => Name;
    }

    public class PaymentTypeNative
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    public static class PaymentTypeConverter
    {
        public static PaymentTypeNative Convert(PaymentType paymentType)
        {
            // A null payment type throws here. Name is null when the type has no Name.
            return new PaymentTypeNative { Id = paymentType.Id, Name = paymentType.NameLocal };
        }
    }

    /// <summary>A node of the places tree; Included is also the index of the node's check image.</summary>
    public class DiscountPlace
    {
        public DiscountPlace(Guid placeId, string placeName, bool isMeaningfulEntity, Guid? parentId, CheckState included, bool visible)
        {
            PlaceId = placeId;
            PlaceName = placeName;
            IsMeaningfulEntity = isMeaningfulEntity;
            ParentId = parentId;
            Included = included;
            Visible = visible;
        }

        public Guid PlaceId { get; }
        public string PlaceName { get; }
        /// <summary>A hall or a department, as opposed to a grouping node.</summary>
        public bool IsMeaningfulEntity { get; }
        public Guid? ParentId { get; }
        /// <summary>
        /// CheckState values are 0 Unchecked, 1 Checked and 2 Indeterminate, which also serve as
        /// the check image indices.
        /// </summary>
        public CheckState Included { get; set; }
        public bool Visible { get; }
    }

    /// <summary>One category's row of a card discount: none, a discount or an extra charge, by percent.</summary>
    public class PercentDiscountInCategory
    {
        /// <summary>
        /// Type is compared by text against these resource strings. The constructor and SetDiscount
        /// only ever set it to one of these three.
        /// </summary>
        public static readonly string[] Types =
            { Resources.DiscountInCategoryNone, Resources.DiscountInCategoryDiscount, Resources.DiscountInCategoryExtraCharge };

        public PercentDiscountInCategory(Guid id, string category)
        {
            Id = id;
            Category = category;
            // A new row starts with no discount and a Percent of 0.
            Type = Resources.DiscountInCategoryNone;
        }

        public Guid Id { get; }
        public string Category { get; }
        public string Type { get; set; }
        public decimal Percent { get; set; }

        /// <summary>
        /// True for a discount or an extra charge, even when Percent is 0.
        /// </summary>
        public bool HasValue => Type != Resources.DiscountInCategoryNone;

        /// <summary>The signed percent: an extra charge is negative.</summary>
        public decimal GetDiscount() => Type == Resources.DiscountInCategoryExtraCharge ? -Percent : Percent;

        public void SetDiscount(decimal discount)
        {
            // For example, SetDiscount(-5) sets ExtraCharge with Percent 5, and GetDiscount then
            // returns -5. Zero gives None with Percent 0.
            Type = discount == 0 ? Resources.DiscountInCategoryNone
                : discount > 0 ? Resources.DiscountInCategoryDiscount : Resources.DiscountInCategoryExtraCharge;
            Percent = Math.Abs(discount);
        }

        /// <summary>
        /// A shallow copy is complete here, since the fields are strings, a Guid and a decimal.
        /// </summary>
        public PercentDiscountInCategory Clone() => (PercentDiscountInCategory)MemberwiseClone();
    }

    public class SumDiscountInCategory
    {
        public SumDiscountInCategory(Guid id, string category, bool isApplied)
        {
            Id = id;
            Category = category;
            IsApplied = isApplied;
        }

        public Guid Id { get; }
        public string Category { get; }
        public bool IsApplied { get; set; }
    }
}
