/*
 * Static entry points that the discount-settings UI calls to read discount data and to save
 * changes to it. Reads come from the entity cache in EntityManager.INSTANCE and are turned into
 * native objects by the converter classes. Writes are sent to the discount service through
 * AsyncCallHelper. Most writes return a bool and an error text that the dialogs show to the user.
 * When a discount type has ApplyOnlyInPeriod and a period, its period is sent before the type on
 * add, update and restore, but after the type on delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Data;
using Brarovo.DiscountSystem.DiscountSettings;
using Brarovo.DiscountSystem.DiscountTypes;
using Brarovo.GuiCommon.Properties;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls;
using Brarovo.UI.Common.Helpers;
using System.Windows.Forms;



namespace Brarovo.DiscountSystem
{
	/// <summary>
	/// The class has no fields, so its methods share no state apart from the entity cache and the
	/// service clients.
	/// </summary>
	public static class DiscountManagmentEngine 
	{
		/// <summary>
		/// Builds the completion model used to pick a card discount by hand. Passing true for
		/// initCustomString sets the model's custom entry text from resources. The editor factory
		/// and the two button flags let the picker create or edit card types in place.
		/// </summary>
		public static EntityCompletionDataModel<DiscountCardType> GetManualCardDiscount(bool initCustomString)
		{
			var completionModel = new CardDiscountCompletionModel();
			if (initCustomString)
				completionModel.InitCustomString(Resources.BrarovoCompletionModelsCardDiscountCustomStringWithoutDiscount);
			// Two hard filters are added: the first drops automatic card types and the second
			// drops types that are not selectable.
			completionModel.AddHardFilter("", ct => !ct.IsAutomatic);
			completionModel.AddHardFilter("", ct => ct.IsSelectable);
			
			completionModel.EditorFactory = new IEntityEditFactoryNoGenImpl<DiscountCardType>(new DiscountCardTypeEditFactory());
			
			completionModel.CanShowAddButton = true;
			completionModel.CanShowEditButton = true;
			
			return completionModel;
		}
		
		#region Discount
		
		/// <summary>
		/// Both wizard pages edit the same DiscountTypeWrp, which is created over null, so the
		/// pages fill in a new type. The wrapper's DiscountType is saved only when the wizard ends
		/// with OK. Cancel returns null.
		/// </summary>
		public static DiscountTypeNative ShowNewDiscountTypeForm(Control parentControl, string defaultName = null)
		{
			var wizardControl = new WizardControl { Text = Resources.DiscountSystemControlAddDiscount };
			var discountType = new DiscountTypeWrp(null);
			var mainPage = new DiscountMainPage(discountType, true, defaultName);
			var discountSettingsPage = new DiscountSettingsPage(discountType)
				{
					IsNewDiscountType = true
				};
			wizardControl.AddPage(mainPage);
			wizardControl.AddPage(discountSettingsPage);
			wizardControl.LastNextName = Resources.DiscountSystemControlLastWizardButton;
			if(wizardControl.DoModal(parentControl) == DialogResult.OK)
			{
				string errorMsg;
				if (!AddDiscountType(discountType.DiscountType, out errorMsg))
				{
					parentControl.ShowErrorMessage(string.Format(Resources.DiscountSystemControlAddDiscountErrorMask, errorMsg));
				}
				// The type is returned even when AddDiscountType reported a failure; in that case
				// the user has only seen the error message.
				return discountType.DiscountType;
			}
			return null;
		}
		
		/// <summary>
		/// Uses the same two-page wizard as ShowNewDiscountTypeForm, but the wrapper is built over
		/// the existing type. Because the method returns nothing, a failed update reaches the user
		/// only through the error message.
		/// </summary>
		public static void ShowEditDiscountTypeForm(DiscountTypeNative type, Control parentControl)
		{
			var discountType = new DiscountTypeWrp(type);
			var wizardControl = new WizardControl { Text = Resources.DiscountSystemControlEditDiscount };
			var mainPage = new DiscountMainPage(discountType, false, null);
			var discountSettingsPage = new DiscountSettingsPage(discountType)
				{
					IsNewDiscountType = false
				};
			wizardControl.AddPage(mainPage);
			wizardControl.AddPage(discountSettingsPage);
			wizardControl.LastNextName = Resources.DiscountSystemControlLastWizardButton;
			if(wizardControl.DoModal(parentControl) == DialogResult.OK)
			{
				string errorMsg;
				if (!UpdateDiscountType(discountType.DiscountType, out errorMsg))
				{
					parentControl.ShowErrorMessage(string.Format(Resources.DiscountSystemControlEditDiscountErrorMask, errorMsg));
				}
			}
		}
		
		/// <summary>
		/// With showDeactivated false, deleted types are left out. Only configurable types are
		/// kept, and any type that DiscountDataToNative maps to null is dropped rather than
		/// returned.
		/// </summary>
		public static IList<DiscountTypeNative> GetDiscountTypes(bool showDeactivated)
		{
			return
				(showDeactivated ? EntityManager.INSTANCE.GetAll<DiscountType>() :
					EntityManager.INSTANCE.GetAllNotDeleted<DiscountType>())
					.Where(dt=>dt.IsConfigurable)
					.Select(DiscountConverter.DiscountDataToNative)
					.Where(discountTypeNative => discountTypeNative != null)
					.ToList();
		}
		
		/// <summary>
		/// Here the flag works the other way round from showDeactivated in the other getters: true
		/// leaves deleted removal types out. A null collection from the cache gives null, not an
		/// empty list.
		/// </summary>
		public static IList<RemovalTypeNative> GetRemovalTypeList(bool notDeleted)
		{
			var col = notDeleted ? EntityManager.INSTANCE.GetAllNotDeleted<RemovalType>() :
				EntityManager.INSTANCE.GetAll<RemovalType>();
			if(col == null) return null;
			return col.Select(DiscountConverter.RemovalTypeToNative).ToList();
		}
		
		/// <summary>
		/// A period that is attached to the type is added first, and a refused period stops the
		/// method before the type is sent. If the service call does not complete, the method
		/// returns true, and the caller shows no error. Only a result whose Success is false gives
		/// false, with the server's message.
		/// </summary>
		private static bool AddDiscountType(DiscountTypeNative nativeDiscountType, out string errorMsg)
		{
			if (nativeDiscountType.ApplyOnlyInPeriod)
			{
				var period = nativeDiscountType.DiscountPeriod;

				if (period != null)
					if (!AddDiscountPeriod(period, out errorMsg))
						return false;
			}
			
			// errorMsg is an out parameter, so it has to be set here: the period branch assigns it
			// only on the paths that return early.
			errorMsg = "";
			
			var discountType = DiscountConverter.DiscountDataFromNative(nativeDiscountType);
			
			var call = new AsyncCallHelper<DiscountServiceResult>
				{
					Message = Resources.AddDiscountMessage,
					ErrorMessage = Resources.AddDiscountErrorMessage,
					CancelMessage = Resources.AddDiscountCancelMessage
				};
			
			var serviceCall = ServiceClientFactory.DiscountService.AddDiscountType(new ByValue<DiscountType>(discountType));
			
			if (!call.Call(serviceCall))
				return true;
			
			var res = call.Value;
			
			if (res.Success)
				return true;
			
			errorMsg = res.Message;
			return false;
		}
		
		/// <summary>
		/// Follows AddDiscountType step for step. The only differences are that the period goes
		/// through CreateOrUpdateDiscountPeriod and the type through UpdateDiscountType.
		/// </summary>
		private static bool UpdateDiscountType(DiscountTypeNative nativeDiscountType, out string errorMsg)
		{
			if (nativeDiscountType.ApplyOnlyInPeriod)
			{
				var period = nativeDiscountType.DiscountPeriod;

				if (period != null)
					if (!UpdateDiscountPeriod(period, out errorMsg))
						return false;
			}
			
			errorMsg = "";
			var discountType = DiscountConverter.DiscountDataFromNative(nativeDiscountType);
			// ReSharper disable RedundantTypeArgumentsOfMethod
			var call = new Brarovo.UI.Common.AsyncCallHelper<DiscountServiceResult>
			{
				Message = Resources.UpdateDiscountMessage,
				ErrorMessage = Resources.UpdateDiscountErrorMessage,
				CancelMessage = Resources.UpdateDiscountCancelMessage
			};
			// ReSharper restore RedundantTypeArgumentsOfMethod
			var serviceCall = ServiceClientFactory.DiscountService.UpdateDiscountType(new ByValue<DiscountType>(discountType));
			if (!call.Call(serviceCall))
				return true;
			
			var res = call.Value;
			
			if (res.Success)
				return true;
			
			errorMsg = res.Message;
			return false;
		}
		
		/// <summary>
		/// The type is removed first and its period second. If the period removal returns false,
		/// the method returns false even though the type call already ran, and errorMsg stays
		/// empty.
		/// </summary>
		public static bool DeleteDiscountType(DiscountTypeNative nativeDiscountType, out string errorMsg)
		{
			errorMsg = "";
			var discountType = DiscountConverter.DiscountDataFromNative(nativeDiscountType);
			var call = new AsyncCallHelper<bool>
				{
					Message = Resources.DeleteDiscountMessage,
					ErrorMessage = Resources.DeleteDiscountErrorMessage,
					CancelMessage = Resources.DeleteDiscountCancelMessage
				};
			var serviceCall = ServiceClientFactory.DiscountService.RemoveDiscountType(discountType.Id);
			// Example: if the call completes and the server returns false, res is false. If the
			// call does not complete, res is true, and the period step still runs.
			var res = !call.Call(serviceCall) || call.Value;
			var period = nativeDiscountType.DiscountPeriod;
			if (period != null)
				if (!DeleteDiscountPeriod(period, out errorMsg))
					return false;
			return res;
		}
		
		/// <summary>
		/// The order is the reverse of deletion: the period is restored before the type, so a
		/// period that fails to restore leaves the type call unsent. errorMsg is set by
		/// RestoreDiscountPeriod on that path.
		/// </summary>
		public static bool RestoreDiscountType(DiscountTypeNative nativeDiscountType, out string errorMsg)
		{
			var period = nativeDiscountType.DiscountPeriod;
			if (period != null)
				if (!RestoreDiscountPeriod(period, out errorMsg))
					return false;
			errorMsg = "";
			var discountType = DiscountConverter.DiscountDataFromNative(nativeDiscountType);
			var call = new AsyncCallHelper<bool>
				{
					Message = Resources.RestoreDiscountMessage,
					ErrorMessage = Resources.RestoreDiscountErrorMessage,
					CancelMessage = Resources.RestoreDiscountCancelMessage
				};
			var serviceCall = ServiceClientFactory.DiscountService.RestoreDiscountType(discountType.Id);
			return !call.Call(serviceCall) || call.Value;
		}
		/// <summary>Создает дисконт типа скидки по ДК.</summary>
		/// <param name="name">Имя создаваемой скидки.</param>
		/// <param name="shortName">Короткое имя создаваемой скидки.</param>
		/// <param name="applyBeforeExcludedVat">Признак предоставления скидки до исключения из нее НДС.</param>
		/// <returns>Новый тип скидки по ДК (результат выполнения метода сервера).</returns>
		public static DiscountCardTypeNative CreateNewBraratroCard51Discount(string name, string shortName,
			bool applyBeforeExcludedVat)
		{
			// Unlike the wizard helpers, this call takes the main form as its owner and sets no
			// custom progress, error or cancel messages.
			var call = new AsyncCallHelper<DiscountCardType>(MainFormInstance.MainForm);

			var serviceCall = ServiceClientFactory.DiscountService.CreateBraratroCard5Discount(name, shortName, applyBeforeExcludedVat);

			// When the call does not complete, the result is null. Otherwise the converted value
			// is cast to DiscountCardTypeNative, which throws if the converter returns another
			// native type.
			return call.Call(serviceCall) ? (DiscountCardTypeNative)DiscountConverter.DiscountDataToNative(call.Value) : null;
		}

		/// <summary>Обновляет поля уже существующего типа скидки.</summary>
		/// <param name="existingDiscount">Существующий тип скидки.</param>
		/// <param name="name">Имя типа скидки.</param>
		/// <param name="shortName">Короткое имя типа скидки.</param>
		/// <param name="applyBeforeExcludedVat">Признак предоставления скидки до исключения из нее НДС.</param>
		/// <returns>False when the call failed, was cancelled or was refused.</returns>
		public static bool UpdateSystemDiscount(DiscountTypeNative existingDiscount, string name, string shortName,
			bool applyBeforeExcludedVat)
		{
			// A copy of the cached entity is sent, so the cache changes only by the server's update.
			var currentDiscountType = (DiscountType)EntityManager.INSTANCE.Get<DiscountType>(existingDiscount.Id).Copy();
			currentDiscountType.NameLocal = name;
			currentDiscountType.ShortName = new LocalizableValue(shortName);
			currentDiscountType.ApplyBeforeExcludedVat = applyBeforeExcludedVat;

			var call = new AsyncCallHelper<DiscountServiceResult>(MainFormInstance.MainForm);
			var serviceCall = ServiceClientFactory.DiscountService.UpdateDiscountType(new ByValue<DiscountType>(currentDiscountType));
			if (!call.Call(serviceCall))
				return false;
			// A refusal from the server is shown on the main form here. A call that did not
			// complete returns false without showing this message.
			if (!call.Value.Success)
				MainFormInstance.MainForm.ShowErrorMessage(call.Value.Message);
			return call.Value.Success;
		}
		#endregion

		#region Period

		/// <summary>
		/// Unlike the other getters, this one has no flag, so deleted periods are included.
		/// </summary>
		public static IList<DiscountPeriodNative> GetDiscountPeriodList()
		{
			return
				EntityManager.INSTANCE.GetAll<DiscountPeriod>().Select(DiscountConverter.PeriodDataToNative).ToList();
		}

		/// <summary>
		/// The parameter is typed object but is cast straight to DiscountPeriodNative, so a
		/// different type throws InvalidCastException. The return rules are the same as in
		/// AddDiscountType: a call that does not complete counts as success.
		/// </summary>
		private static bool AddDiscountPeriod(object nativeDiscountPeriod, out string errorMsg)
		{
			errorMsg = "";
			var discountPeriod = DiscountConverter.PeriodDataFromNative((DiscountPeriodNative) nativeDiscountPeriod);
			var call = new AsyncCallHelper<DiscountServiceResult>
				{
					Message = Resources.AddDiscountPeriodMessage,
					ErrorMessage = Resources.AddDiscountPeriodErrorMessage,
					CancelMessage = Resources.AddDiscountPeriodCancelMessage
				};
			var serviceCall = ServiceClientFactory.DiscountService.AddDiscountPeriod(new ByValue<DiscountPeriod>(discountPeriod));
			if(!call.Call(serviceCall))
				return true;
			var res = call.Value;
			if(res.Success)
				return true;
			errorMsg = res.Message;
			return false;
		}

		/// <summary>
		/// Sent with CreateOrUpdateDiscountPeriod, which is also how UpdateDiscountType stores a
		/// type's period.
		/// </summary>
		private static bool UpdateDiscountPeriod(object nativeDiscountPeriod, out string errorMsg)
		{
			errorMsg = "";
			var discountPeriod = DiscountConverter.PeriodDataFromNative((DiscountPeriodNative) nativeDiscountPeriod);
			var call =
				new AsyncCallHelper<DiscountServiceResult>
					{
						Message = Resources.UpdateDiscountPeriodMessage,
						ErrorMessage = Resources.UpdateDiscountPeriodErrorMessage,
						CancelMessage = Resources.UpdateDiscountPeriodCancelMessage
					};
			var serviceCall = ServiceClientFactory.DiscountService.CreateOrUpdateDiscountPeriod(new ByValue<DiscountPeriod>(discountPeriod));
			if(!call.Call(serviceCall))
				return true;
			var res = call.Value;
			if(res.Success)
				return true;
			errorMsg = res.Message;
			return false;
		}

		/// <summary>
		/// Only the converted period's Id reaches the service. The result is true when the call
		/// does not complete or when the server returns true.
		/// </summary>
		private static bool DeleteDiscountPeriod(object nativeDiscountPeriod, out string errorMsg)
		{
			errorMsg = "";
			var discountPeriod = DiscountConverter.PeriodDataFromNative((DiscountPeriodNative) nativeDiscountPeriod);
			var call = new AsyncCallHelper<bool>
				{
					Message = Resources.DeleteDiscountPeriodMessage,
					ErrorMessage = Resources.DeleteDiscountPeriodErrorMessage,
					CancelMessage = Resources.DeleteDiscountPeriodCancelMessage
				};
			var serviceCall = ServiceClientFactory.DiscountService.RemoveDiscountPeriod(discountPeriod.Id);
			return !call.Call(serviceCall) || call.Value;
		}

		/// <summary>
		/// This method is public, unlike the other period writes, and is also called by
		/// RestoreDiscountType before the type is restored.
		/// </summary>
		public static bool RestoreDiscountPeriod(object nativeDiscountPeriod, out string errorMsg)
		{
			errorMsg = "";
			var discountPeriod = DiscountConverter.PeriodDataFromNative((DiscountPeriodNative) nativeDiscountPeriod);
			var call = new AsyncCallHelper<bool>
				{
					Message = Resources.RestoreDiscountPeriodMessage,
					ErrorMessage = Resources.RestoreDiscountPeriodErrorMessage,
					CancelMessage = Resources.RestoreDiscountPeriodCancelMessage
				};
			var serviceCall = ServiceClientFactory.DiscountService.RestoreDiscountPeriod(discountPeriod.Id);
			return !call.Call(serviceCall) || call.Value;
		}

		#endregion

		public static IList<PaymentTypeNative> GetAllPaymentTypes(bool showDeactivated)
		{
			return (showDeactivated ? EntityManager.INSTANCE.GetAll<PaymentType>()
				: EntityManager.INSTANCE.GetAllNotDeleted<PaymentType>()).Select(PaymentTypeConverter.Convert).ToList();
		}
		
		/// <summary>
		/// Keeps only constraints marked Unbound that have both a payment type and a discount type
		/// set, and returns them as a set of id pairs.
		/// </summary>
		public static HashSet<PaymentTypeDiscountTypePair> GetUnboundConstraints(bool showDeactivated)
		{
			return (showDeactivated ? EntityManager.INSTANCE.GetAll<PaymentTypeDiscountConstraint>()
				: EntityManager.INSTANCE.GetAllNotDeleted<PaymentTypeDiscountConstraint>())
				.Where(constraint => constraint.Unbound && constraint.PaymentType != null && constraint.DiscountType != null)
				.ToHashSet(constraint => new PaymentTypeDiscountTypePair(constraint.PaymentType.Id, constraint.DiscountType.Id));
		}
		
		/// <summary>
		/// Both ids are looked up in the entity cache. If either is missing or is not of the
		/// expected entity type, the method returns without calling the service and without telling
		/// the caller.
		/// </summary>
		public static void SetConstraint(PaymentTypeNative paymentType, DiscountTypeNative discountType,
			bool unbound)
		{
			var dataPaymentType = EntityManager.INSTANCE.Get(paymentType.Id) as PaymentType;
			if (dataPaymentType == null)
				return;
			var dataDiscountType = EntityManager.INSTANCE.Get(discountType.Id) as DiscountType;
			if (dataDiscountType == null)
				return;
			new AsyncCallHelper().Call(
				ServiceClientFactory.PaymentConstraintsManager.SetConstraint(dataPaymentType, dataDiscountType, unbound));
		}

		public static IList<PercentDiscountInCategory> GetDiscountInCategories()
		{
			return DiscountInCategoryConverter.DiscountInCategoryDataToNative(null);
		}
		
		public static IList<DiscountPlace> GetDiscountPlaces()
		{
			return DiscountPlacesConverter.DiscountPlacesToNative(null);
		}
	}
}
