/*
 * Defines the data model's discount types: an abstract base with the settings every kind shares,
 * four concrete kinds that each return a fixed TypeName string, and the rights that say who may
 * apply or confirm a discount. Order service types and card modes are enums. ServiceTypes,
 * CategoryToPercent and AllowedRoles are created along with their owner and are get-only, so
 * callers fill them rather than replace them. Being entities, discount types compare by Id.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.Data {
	public enum OrderServiceType { COMMON, DELIVERY_BY_COURIER, DELIVERY_PICKUP }

	public enum DiscountCardMode { PERCENT, FIXED_SUM, FLEXIBLE_SUM }

	public abstract class DiscountType : NamedEntity {
		/// <summary>"DiscountCard", "Flyer", "LuckyTicket" or "ServiceFee".</summary>
		public abstract string TypeName { get; }

		public LocalizableValue ShortName { get; set; }
		public bool IsConformationRequired { get; set; }
		public bool ApplyOnlyInPeriod { get; set; }
		public bool MatchPeriodForEachDish { get; set; }
		public bool Activated { get; set; }
		public bool IsAutomatic { get; set; }
		public bool IsCard { get; set; }
		public bool CanApplyByCardNumber { get; set; }
		public bool IsManual { get; set; }
		public bool IsCombinable { get; set; }
		public bool ApplyBeforeExcludedVat { get; set; }
		/// <summary>Stored flag: only configurable types are listed on the discount screen.</summary>
		public bool IsConfigurable { get; set; } = true;
		/// <summary>
		/// Get-only and set up here, so it is never null; an empty set is a valid state.
		/// </summary>
		public HashSet<OrderServiceType> ServiceTypes { get; } = new HashSet<OrderServiceType>();
		public DiscountRights Rights { get; set; }
		public DiscountPeriod DiscountPeriod { get; set; }
		/// <summary>The halls where the discount applies (RMS); null means everywhere.</summary>
		public List<RestaurantSection> Sections { get; set; }
		/// <summary>The departments where the discount applies (chain); null means everywhere.</summary>
		public HashSet<DepartmentEntity> Departments { get; set; }
	}

	public class DiscountCardType : DiscountType {
		/// <summary>
		/// Comment starts as an empty localizable value rather than null. The name goes through
		/// NameLocal, which wraps it in a new LocalizableValue.
		/// </summary>
		public DiscountCardType( Guid id, string name ) {
			Id = id;
			NameLocal = name;
			Comment = new LocalizableValue( string.Empty );
		}

		/// <summary>
		/// The same string is DiscountCardTypeNative's TypeName and the key of the card entry in
		/// DiscountTypeFactory.StoredTypes.
		/// </summary>
		public override string TypeName => "DiscountCard";

		/// <summary>
		/// Nullable here, while DiscountCardTypeNative keeps Percent and Sum as plain decimals.
		/// </summary>
		public decimal? Percent { get; set; }
		public int NumOfPrintedDigits { get; set; }
		public LocalizableValue Comment { get; set; }
		public bool IsCategorisedDiscount { get; set; }
		public bool PrintDetailedInPrecheque { get; set; }
		public int? ApplicationPriority { get; set; }
		public bool CanBeAppliedSelectively { get; set; }
		public decimal? MinOrderSum { get; set; }
		/// <summary>
		/// One mode of three values here, where DiscountCardTypeNative has the two flags
		/// FixedSumMode and CanSetSum.
		/// </summary>
		public DiscountCardMode Mode { get; set; }
		public decimal? Sum { get; set; }
		/// <summary>
		/// Keyed by ProductCategory, which compares by Id, so two category objects with the same Id
		/// share one entry.
		/// </summary>
		public IDictionary<ProductCategory, decimal> CategoryToPercent { get; } = new Dictionary<ProductCategory, decimal>();
		public bool IsBraratroCard51Discount { get; set; }
		public bool IsDefaultBraratroCard51 { get; set; }
		/// <summary>Stored flag: whether the card may be picked by hand.</summary>
		public bool IsSelectable { get; set; } = true;
	}

	public class FlyerDiscountType : DiscountType {
		public FlyerDiscountType( Guid id ) {
			Id = id;
		}

		public override string TypeName => "Flyer";

		public string VisualCode { get; set; }
		public bool PrintPrecheque { get; set; }
		public RemovalType RemovalType { get; set; }
	}

	public class LuckyTicketDiscountType : DiscountType {
		public override string TypeName => "LuckyTicket";
	}

	public class ServiceFeeDiscountType : DiscountType {
		public override string TypeName => "ServiceFee";
	}

	public sealed class DiscountRights {
		public DiscountRights() {
		}

		/// <summary>
		/// The parameterless constructor leaves ConfirmedBy null and every flag false. AllowedRoles
		/// starts empty with either constructor, since neither takes roles.
		/// </summary>
		public DiscountRights( bool mustBeConfirmed, Role confirmedBy, bool forSecondSlidingOnly ) {
			MustBeConfirmed = mustBeConfirmed;
			ConfirmedBy = confirmedBy;
			ForSecondSlidingOnly = forSecondSlidingOnly;
		}

		public bool MustBeConfirmed { get; set; }
		public Role ConfirmedBy { get; set; }
		public bool ForSecondSlidingOnly { get; set; }
		/// <summary>
		/// Role compares by Id, so the set holds each role once even when different instances with
		/// the same Id are added.
		/// </summary>
		public HashSet<Role> AllowedRoles { get; } = new HashSet<Role>();
	}
}
