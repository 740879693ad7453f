/*
 * Maps a discount card's per-category percentages between the model's CategoryToPercent map and
 * the native list of PercentDiscountInCategory entries. Reading from native replaces the whole
 * map. Writing to native emits one entry for every non-deleted product category, whether or not it
 * has a discount.
 */
using System.Collections.Generic;

using JetBrains.Annotations;

using Brarovo.Data;
using Brarovo.DiscountSystem.DiscountTypes;
using Brarovo.Framework.Data;

namespace Brarovo.DiscountSystem {
	public class DiscountInCategoryConverter{
		public static void DiscountInCategoryDataFromNative(
			[NotNull] DiscountCardType discountCardType,
			[NotNull] DiscountCardTypeNative discountCardTypeNative ) {

			// Clears first, so the map ends up holding only the entries read below; a null native
			// list leaves it empty.
			discountCardType.CategoryToPercent.Clear();
			if ( discountCardTypeNative.DiscountInCategory != null ) {
				foreach ( var discountInCategory in discountCardTypeNative.DiscountInCategory ) {
					var category = EntityManager.INSTANCE.Get( discountInCategory.Id ) as ProductCategory;
					// An entry is skipped if it has no value, or if its id does not resolve to a
					// ProductCategory.
					if ( discountInCategory.HasValue && category != null ) {
						discountCardType.CategoryToPercent.Add( category, discountInCategory.GetDiscount() );
					}
				}
			}
		}

		public static IList< PercentDiscountInCategory > DiscountInCategoryDataToNative( [CanBeNull] DiscountCardType discountCardType ) {
			var list = new List< PercentDiscountInCategory >();
			// For example, with categories A and B and a map of {A: 10}, the list gets an entry
			// for A with 10 set and an entry for B with no discount set. Mapped categories that
			// are deleted are left out.
			foreach ( var productCategory in EntityManager.INSTANCE.GetAllNotDeleted<ProductCategory>() ) {
				var percentDiscountInCategory = new PercentDiscountInCategory( productCategory.Id, productCategory.NameLocal );
				list.Add( percentDiscountInCategory );
				if ( discountCardType != null ) {
					// Keys are compared with Equals against the current category, and a match sets
					// that category's percent on its entry.
					foreach ( var discountCategory in discountCardType.CategoryToPercent.Keys ) {
						if ( discountCategory.Equals( productCategory ) ) {
							percentDiscountInCategory.SetDiscount( discountCardType.CategoryToPercent[discountCategory] );
						}
					}
				}
			}
			return list;
		}
	}
}
