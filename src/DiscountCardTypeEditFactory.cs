/*
 * Opens the dialogs that create and edit discount card types. DiscountConverter converts between
 * the DiscountCardType model and the native discount objects those dialogs use. Card types flagged
 * IsBraratroCard51Discount open in a DiscountEditForm, and all others open in the generic edit
 * form.
 */
using JetBrains.Annotations;

using Brarovo.Data;
using Brarovo.UI.Common.Controls;
using Brarovo.Framework.Common;
using Brarovo.DiscountSystem.DiscountTypes;
using Brarovo.DiscountSystem.BraratroCardSettings;

namespace Brarovo.DiscountSystem {
	/// <summary>
	/// Opens the discount editors for card types, using a separate edit form for discounts flagged
	/// IsBraratroCard51Discount.
	/// </summary>
	public class DiscountCardTypeEditFactory : IEntityEditFactory<DiscountCardType> {
		[CanBeNull]
		public DiscountCardType MakeNewEntity( [NotNull] string name ) {
			var discount = DiscountConverter.DiscountDataFromNative( DiscountManagmentEngine.ShowNewDiscountTypeForm( MainFormInstance.MainForm, name ) );
			// Returns null when the form's result converts to null or to a discount that is not a
			// DiscountCardType.
			return discount as DiscountCardType;
		}

		public void ShowEntityEditor( DiscountCardType type ) {
			// A null type does not match the property pattern, so it goes to the generic form as a
			// null native discount.
			if ( type is { IsBraratroCard51Discount: true } ) EditSystemDiscount( type );
			else DiscountManagmentEngine.ShowEditDiscountTypeForm( DiscountConverter.DiscountDataToNative( type ), MainFormInstance.MainForm );
		}

		private static void EditSystemDiscount( DiscountType discount ) {
			using ( var form = new DiscountEditForm( new DiscountEditModel( DiscountConverter.DiscountDataToNative( discount ) ) ) )
				form.ShowDialog( MainFormInstance.MainForm );
		}
	}
}
