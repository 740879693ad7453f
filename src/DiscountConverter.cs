/*
 * Converts discount types, periods, rights and removal types between the DiscountType model
 * classes and their native counterparts, in both directions. Each subtype first gets its own
 * fields mapped. The shared base fields then go through SetDiscountBaseDataFromNative or
 * SetDiscountBaseDataToNative, which also convert rights, the period and the places. Card types
 * also pass their per-category percentages through DiscountInCategoryConverter. Role references
 * coming from native data are resolved by id through EntityManager.
 */
using System;
using System.Linq;

using JetBrains.Annotations;

using Brarovo.Data;
using Brarovo.Common.Extensions;
using Brarovo.DiscountSystem.DiscountTypes;
using Brarovo.Framework.Data;
using Brarovo.Framework.Common;

namespace Brarovo.DiscountSystem {
	public static class DiscountConverter {
		public static DiscountType DiscountDataFromNative( DiscountTypeNative discountTypeNative ) {
			if ( discountTypeNative is null )
				return null;

			// The native type decides which model class is built. Only lucky ticket, card and
			// flyer natives are recognised here.
			if ( discountTypeNative is LuckyTicketDiscountTypeNative ) {
				var luckyTicketDiscountType = new LuckyTicketDiscountType() {
					Id = discountTypeNative.Id,
					Name = new LocalizableValue( discountTypeNative.Name )
				};
				SetDiscountBaseDataFromNative( discountTypeNative, luckyTicketDiscountType );
				return luckyTicketDiscountType;
			}

			if ( discountTypeNative is DiscountCardTypeNative discountCardTypeNative ) {
				// Mode comes from two native flags. FixedSumMode false gives PERCENT whatever
				// CanSetSum holds. FixedSumMode true gives FLEXIBLE_SUM when CanSetSum is true,
				// and FIXED_SUM otherwise.
				var discount = new DiscountCardType( discountCardTypeNative.Id, discountCardTypeNative.Name ) {
					Percent = discountCardTypeNative.Percent,
					NumOfPrintedDigits = discountCardTypeNative.NumOfPrintedDigits,
					Comment = new LocalizableValue( discountCardTypeNative.Comment ),
					IsCategorisedDiscount = discountCardTypeNative.IsCategorisedDiscount,
					PrintDetailedInPrecheque = discountCardTypeNative.PrintDetailedInPrecheque,
					ApplicationPriority = discountCardTypeNative.ApplicationPriority,
					CanBeAppliedSelectively = discountCardTypeNative.CanBeAppliedSelectively,
					MinOrderSum = discountCardTypeNative.MinOrderSum,
					Mode = discountCardTypeNative.FixedSumMode ? discountCardTypeNative.CanSetSum ? DiscountCardMode.FLEXIBLE_SUM : DiscountCardMode.FIXED_SUM : DiscountCardMode.PERCENT,
					Sum = discountCardTypeNative.Sum
				};
				// The base mapping runs after the initializer, so its Name assignment replaces the
				// one passed to the constructor.
				SetDiscountBaseDataFromNative( discountTypeNative, discount );
				// Fills CategoryToPercent after the base data, using the native card's category
				// list.
				DiscountInCategoryConverter.DiscountInCategoryDataFromNative( discount, discountCardTypeNative );
				return discount;
			}

			if ( discountTypeNative is FlyerDiscountTypeNative flyerDiscountTypeNative ) {
				var flyerDiscount = new FlyerDiscountType( flyerDiscountTypeNative.Id ) {
					VisualCode = flyerDiscountTypeNative.VisualCode,
					PrintPrecheque = flyerDiscountTypeNative.PrintPrecheque,
					RemovalType = RemovalTypeFromNative( flyerDiscountTypeNative.RemovalType )
				};
				SetDiscountBaseDataFromNative( flyerDiscountTypeNative, flyerDiscount );
				return flyerDiscount;
			}

			// Unrecognised native types give null here, while the reverse conversion throws for an
			// unrecognised model type.
			return null;
		}

		/// <summary>
		/// Returns null for null input. Each recognised subtype gets its specific fields set first,
		/// then the shared base fields, including Id.
		/// </summary>
		public static DiscountTypeNative DiscountDataToNative( [CanBeNull] DiscountType discountType ) {
			if ( discountType is null )
				return null;

			if ( discountType is LuckyTicketDiscountType ) {
				var discountTypeNative = new LuckyTicketDiscountTypeNative();
				SetDiscountBaseDataToNative( discountType, discountTypeNative );
				return discountTypeNative;
			}

			if ( discountType is DiscountCardType discountCardType ) {
				// Mode is split back into the two flags. For example, FIXED_SUM gives FixedSumMode
				// true and CanSetSum false, and PERCENT gives both false.
				var discountCardTypeNative = new DiscountCardTypeNative() {
					Percent = discountCardType.Percent.GetValueOrFakeDefault(),
					NumOfPrintedDigits = discountCardType.NumOfPrintedDigits,
					Comment = discountCardType.Comment.Local,
					IsCategorisedDiscount = discountCardType.IsCategorisedDiscount,
					PrintDetailedInPrecheque = discountCardType.PrintDetailedInPrecheque,
					ApplicationPriority = discountCardType.ApplicationPriority,
					CanBeAppliedSelectively = discountCardType.CanBeAppliedSelectively,
					MinOrderSum = discountCardType.MinOrderSum,
					DiscountInCategory = DiscountInCategoryConverter.DiscountInCategoryDataToNative( discountCardType ),
					FixedSumMode = discountCardType.Mode.In( DiscountCardMode.FIXED_SUM, DiscountCardMode.FLEXIBLE_SUM ),
					CanSetSum = discountCardType.Mode == DiscountCardMode.FLEXIBLE_SUM,
					Sum = discountCardType.Sum.GetValueOrFakeDefault(),
					IsBraratroCard51Discount = discountCardType.IsBraratroCard51Discount,
					IsDefaultBraratroCard51Discount = discountCardType.IsDefaultBraratroCard51
				};
				SetDiscountBaseDataToNative( discountCardType, discountCardTypeNative );
				return discountCardTypeNative;
			}

			if ( discountType is FlyerDiscountType flyerDiscount ) {
				var flyerDiscountTypeNative = new FlyerDiscountTypeNative() {
					VisualCode = flyerDiscount.VisualCode,
					PrintPrecheque = flyerDiscount.PrintPrecheque,
					RemovalType = RemovalTypeToNative( flyerDiscount.RemovalType )
				};
				SetDiscountBaseDataToNative( flyerDiscount, flyerDiscountTypeNative );
				return flyerDiscountTypeNative;
			}

			// ServiceFee discounts carry only base data, like lucky ticket discounts.
			if ( discountType is ServiceFeeDiscountType ) {
				var discountTypeNative = new ServiceFeeDiscountTypeNative();
				SetDiscountBaseDataToNative( discountType, discountTypeNative );
				return discountTypeNative;
			}

			// Any DiscountType subclass not matched above ends up here.
			throw new ArgumentOutOfRangeException( $"DiscountType type {discountType.GetType()} cannot be converted." );
		}

		public static DiscountPeriodNative PeriodDataToNative( DiscountPeriod discountPeriod ) {
			return discountPeriod != null ? new DiscountPeriodNative( discountPeriod.Id, discountPeriod.NameLocal, discountPeriod.Periods ) : null;
		}

		public static DiscountPeriod PeriodDataFromNative( [CanBeNull] DiscountPeriodNative discountPeriodNative ) {
			if ( discountPeriodNative is null )
				return null;

			// The native period name becomes the new period's localizable name.
			var discountPeriod = new DiscountPeriod( discountPeriodNative.Id, new LocalizableValue( discountPeriodNative.PeriodName ) );
			discountPeriod.Periods.Set( discountPeriodNative.Periods );
			return discountPeriod;
		}

		/// <summary>
		/// Copies the fields shared by every discount type from a native object onto an existing
		/// model. It overwrites whatever the model already holds.
		/// </summary>
		private static void SetDiscountBaseDataFromNative( [NotNull] DiscountTypeNative discountTypeNative, [NotNull] DiscountType discountType ) {
			discountType.Name = new LocalizableValue( discountTypeNative.Name );
			discountType.ShortName = new LocalizableValue( discountTypeNative.ShortName );
			discountType.IsConformationRequired = discountTypeNative.IsConformationRequired;
			discountType.ApplyOnlyInPeriod = discountTypeNative.ApplyOnlyInPeriod;
			discountType.MatchPeriodForEachDish = discountTypeNative.MatchPeriodForEachDish;
			discountType.Deleted = discountTypeNative.Deleted;
			discountType.Activated = discountTypeNative.Activated;
			discountType.IsAutomatic = discountTypeNative.IsAutomatic;
			discountType.IsCard = discountTypeNative.IsCard;
			discountType.CanApplyByCardNumber = discountTypeNative.CanApplyByCardNumber;
			discountType.IsManual = discountTypeNative.IsManual;
			discountType.IsCombinable = discountTypeNative.IsCombinable;
			discountType.ApplyBeforeExcludedVat = discountTypeNative.ApplyBeforeExcludedVat;

			// ServiceTypes is cleared and rebuilt from the three native flags, so the model ends
			// up with exactly the services the native allows. With all three flags false, the set
			// stays empty.
			discountType.ServiceTypes.Clear();
			if ( discountTypeNative.IsAllowedForCommonOrder )
				discountType.ServiceTypes.Add( OrderServiceType.COMMON );
			if ( discountTypeNative.IsAllowedForDeliveryByCourier )
				discountType.ServiceTypes.Add( OrderServiceType.DELIVERY_BY_COURIER );
			if ( discountTypeNative.IsAllowedForDeliveryPickup )
				discountType.ServiceTypes.Add( OrderServiceType.DELIVERY_PICKUP );

			// A null native rights object becomes a default DiscountRights instead of null.
			CopyRightsFromNative( discountTypeNative.Rights, out var rights );
			discountType.Rights = rights;

			// A null native period gives a null DiscountPeriod.
			discountType.DiscountPeriod = PeriodDataFromNative( discountTypeNative.DiscountPeriod );

			DiscountPlacesConverter.DiscountPlacesFromNative( discountType, discountTypeNative );
		}

		/// <summary>
		/// The reverse of SetDiscountBaseDataFromNative. It also writes Id and TypeName, which the
		/// model side does not read back.
		/// </summary>
		private static void SetDiscountBaseDataToNative( [NotNull] DiscountType discountType, [NotNull] DiscountTypeNative discountTypeNative ) {
			discountTypeNative.Id = discountType.Id;
			discountTypeNative.Name = discountType.NameLocal;
			discountTypeNative.ShortName = discountType.ShortName.Local;
			discountTypeNative.IsConformationRequired = discountType.IsConformationRequired;
			discountTypeNative.ApplyOnlyInPeriod = discountType.ApplyOnlyInPeriod;
			discountTypeNative.MatchPeriodForEachDish = discountType.MatchPeriodForEachDish;
			discountTypeNative.Deleted = discountType.Deleted;
			discountTypeNative.Activated = discountType.Activated;
			discountTypeNative.TypeName = discountType.TypeName;
			discountTypeNative.IsAutomatic = discountType.IsAutomatic;
			discountTypeNative.IsCard = discountType.IsCard;
			discountTypeNative.IsManual = discountType.IsManual;
			discountTypeNative.CanApplyByCardNumber = discountType.CanApplyByCardNumber;
			discountTypeNative.IsCombinable = discountType.IsCombinable;
			discountTypeNative.ApplyBeforeExcludedVat = discountType.ApplyBeforeExcludedVat;

			// Each of the three service flags is true only if that service type is in the model's
			// ServiceTypes set.
			discountTypeNative.IsAllowedForCommonOrder = discountType.ServiceTypes.Contains( OrderServiceType.COMMON );
			discountTypeNative.IsAllowedForDeliveryByCourier = discountType.ServiceTypes.Contains( OrderServiceType.DELIVERY_BY_COURIER );
			discountTypeNative.IsAllowedForDeliveryPickup = discountType.ServiceTypes.Contains( OrderServiceType.DELIVERY_PICKUP );

			// A null Rights becomes an empty DiscountRightsNative.
			discountTypeNative.Rights = CopyRightsToNative( discountType.Rights );

			discountTypeNative.DiscountPeriod = PeriodDataToNative( discountType.DiscountPeriod );

			discountTypeNative.DiscountPlaces = DiscountPlacesConverter.DiscountPlacesToNative( discountType );
		}

		/// <summary>
		/// Roles are passed to the native side as RoleIdentifier values built from the role's id,
		/// local name and administrator flag.
		/// </summary>
		private static DiscountRightsNative CopyRightsToNative( DiscountRights discountRights ) {
			return discountRights == null
				? new DiscountRightsNative()
				: new DiscountRightsNative(
					discountRights.MustBeConfirmed,
					discountRights.ConfirmedBy != null ? new RoleIdentifier( discountRights.ConfirmedBy ) : null,
					discountRights.ForSecondSlidingOnly,
					discountRights.AllowedRoles.Select( role => new RoleIdentifier( role.Id, role.NameLocal, role.Administrator ) ) );
		}

		/// <summary>
		/// Rebuilds rights from native data. ConfirmedBy and each allowed role are looked up by id
		/// through EntityManager.
		/// </summary>
		private static void CopyRightsFromNative( DiscountRightsNative discountRightsNative, out DiscountRights discountRights ) {
			if ( discountRightsNative == null ) {
				discountRights = new DiscountRights();
			} else {
				discountRights = new DiscountRights( discountRightsNative.MustBeConfirmed,
					discountRightsNative.ConfirmedBy != null ? EntityManager.INSTANCE.Get<Role>( discountRightsNative.ConfirmedBy.Id ) : null,
					discountRightsNative.ForSecondSlidingOnly );
				// ToHashSet collapses allowed roles that resolve to the same role.
				discountRights.AllowedRoles.Set(
					discountRightsNative.AllowedRoles.Select( r => EntityManager.INSTANCE.Get<Role>( r.Id ) ).ToHashSet() );
			}
		}

		public static RemovalTypeNative RemovalTypeToNative( RemovalType removalType ) {
			return new RemovalTypeNative {
				Id = removalType.Id,
				Name = removalType.NameLocal,
				Writeoff = removalType.Writeoff,
				Manual = removalType.Manual
			};
		}

		/// <summary>
		/// Only Id is carried back. Name, Writeoff and Manual are not set on the new RemovalType.
		/// </summary>
		private static RemovalType RemovalTypeFromNative( RemovalTypeNative removalTypeNative ) {
			return new RemovalType {
				Id = removalTypeNative.Id
			};
		}
	}
}
