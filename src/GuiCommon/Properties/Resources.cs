/*
 * Gives strongly typed access to the GuiCommon string resources. Each static property asks one
 * lazily created ResourceManager for the key spelled like the property. The lookup uses the
 * culture set through Culture or, when that is null, the calling thread's current UI culture. Only
 * the manager is kept: each read does a fresh lookup, and a key absent from the resources reads as
 * null.
 */
namespace Brarovo.GuiCommon.Properties {
    using System;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {

        /// <summary>
        /// Created on the first read of ResourceManager and reused for every later lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null until Culture is set. Passing null to GetString makes the manager use the calling
        /// thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// The constructor is internal, so other assemblies cannot create instances. Every member
        /// is static, so no instance is needed to read a string.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The check and the assignment are not locked. Two threads arriving first can each
                // build a manager; the later assignment replaces the earlier, and both look up the
                // same base name in this assembly.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name in this assembly. If no
                    // resources exist under it, lookups throw MissingManifestResourceException
                    // instead of returning null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Brarovo.GuiCommon.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // The field is static, so setting this affects later reads from every thread. It does
            // not change any thread's CurrentUICulture.
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Discounts and discount periods each have a Message, CancelMessage and ErrorMessage key
        /// for the Add, Update, Delete and Restore actions. The literal passed to GetString must
        /// equal the resource entry name exactly. Renaming only the property keeps lookups working;
        /// changing the literal makes the property return null.
        /// </summary>
        public static string AddDiscountCancelMessage {
            get {
                return ResourceManager.GetString("AddDiscountCancelMessage", resourceCulture);
            }
        }

        public static string AddDiscountErrorMessage {
            get {
                return ResourceManager.GetString("AddDiscountErrorMessage", resourceCulture);
            }
        }

        public static string AddDiscountMessage {
            get {
                return ResourceManager.GetString("AddDiscountMessage", resourceCulture);
            }
        }

        /// <summary>
        /// The period variants use their own keys, separate from the discount ones, so each text
        /// can differ per target.
        /// </summary>
        public static string AddDiscountPeriodCancelMessage {
            get {
                return ResourceManager.GetString("AddDiscountPeriodCancelMessage", resourceCulture);
            }
        }

        public static string AddDiscountPeriodErrorMessage {
            get {
                return ResourceManager.GetString("AddDiscountPeriodErrorMessage", resourceCulture);
            }
        }

        public static string AddDiscountPeriodMessage {
            get {
                return ResourceManager.GetString("AddDiscountPeriodMessage", resourceCulture);
            }
        }

        public static string AllDiscountPlaces {
            get {
                return ResourceManager.GetString("AllDiscountPlaces", resourceCulture);
            }
        }

        /// <summary>
        /// The AsyncCallDefault keys form the same Message, CancelMessage and ErrorMessage set
        /// without a specific action; AsyncCallWaitCaption sits beside them.
        /// </summary>
        public static string AsyncCallDefaultCancelMessage {
            get {
                return ResourceManager.GetString("AsyncCallDefaultCancelMessage", resourceCulture);
            }
        }

        public static string AsyncCallDefaultErrorMessage {
            get {
                return ResourceManager.GetString("AsyncCallDefaultErrorMessage", resourceCulture);
            }
        }

        public static string AsyncCallDefaultMessage {
            get {
                return ResourceManager.GetString("AsyncCallDefaultMessage", resourceCulture);
            }
        }

        public static string AsyncCallWaitCaption {
            get {
                return ResourceManager.GetString("AsyncCallWaitCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Keys are matched case-sensitively, because IgnoreCase is left at its default, so the
        /// case in the literal must match the resource entry.
        /// </summary>
        public static string BrarovoCompletionModelsCardDiscountCustomStringWithoutDiscount {
            get {
                return ResourceManager.GetString("BrarovoCompletionModelsCardDiscountCustomStringWithoutDiscount", resourceCulture);
            }
        }

        public static string CanNotDeleteDefaultDiscount {
            get {
                return ResourceManager.GetString("CanNotDeleteDefaultDiscount", resourceCulture);
            }
        }

        /// <summary>
        /// Cancel, Delete and Restore are single-word entries. ResourceManager's culture fallback
        /// applies to them as to every key: a specific culture falls back to its parent and finally
        /// to the neutral resources.
        /// </summary>
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }

        public static string DeleteDiscountCancelMessage {
            get {
                return ResourceManager.GetString("DeleteDiscountCancelMessage", resourceCulture);
            }
        }

        public static string DeleteDiscountErrorMessage {
            get {
                return ResourceManager.GetString("DeleteDiscountErrorMessage", resourceCulture);
            }
        }

        public static string DeleteDiscountMessage {
            get {
                return ResourceManager.GetString("DeleteDiscountMessage", resourceCulture);
            }
        }

        public static string DeleteDiscountPeriodCancelMessage {
            get {
                return ResourceManager.GetString("DeleteDiscountPeriodCancelMessage", resourceCulture);
            }
        }

        public static string DeleteDiscountPeriodErrorMessage {
            get {
                return ResourceManager.GetString("DeleteDiscountPeriodErrorMessage", resourceCulture);
            }
        }

        public static string DeleteDiscountPeriodMessage {
            get {
                return ResourceManager.GetString("DeleteDiscountPeriodMessage", resourceCulture);
            }
        }

        public static string DiscountCardPageValidateMessage {
            get {
                return ResourceManager.GetString("DiscountCardPageValidateMessage", resourceCulture);
            }
        }

        /// <summary>
        /// The DiscountInCategory keys come as a set of three: Discount, ExtraCharge and None.
        /// </summary>
        public static string DiscountInCategoryDiscount {
            get {
                return ResourceManager.GetString("DiscountInCategoryDiscount", resourceCulture);
            }
        }

        public static string DiscountInCategoryExtraCharge {
            get {
                return ResourceManager.GetString("DiscountInCategoryExtraCharge", resourceCulture);
            }
        }

        public static string DiscountInCategoryNone {
            get {
                return ResourceManager.GetString("DiscountInCategoryNone", resourceCulture);
            }
        }

        public static string DiscountMainPageInfoMatchPeriodForEachDishMessage {
            get {
                return ResourceManager.GetString("DiscountMainPageInfoMatchPeriodForEachDishMessage", resourceCulture);
            }
        }

        /// <summary>
        /// The getter returns the stored text unformatted. Any placeholders it may hold are filled
        /// by callers, not here.
        /// </summary>
        public static string DiscountPeriodNameFormat {
            get {
                return ResourceManager.GetString("DiscountPeriodNameFormat", resourceCulture);
            }
        }

        public static string DiscountPeriodSchedule {
            get {
                return ResourceManager.GetString("DiscountPeriodSchedule", resourceCulture);
            }
        }

        public static string DiscountSecurityPageValidateInfo {
            get {
                return ResourceManager.GetString("DiscountSecurityPageValidateInfo", resourceCulture);
            }
        }

        /// <summary>
        /// The DiscountSystemControl keys cover Add and Edit, each with an ErrorMask, and Delete
        /// and Restore, each with a Confirmation and an Error. They also hold tooltips for the
        /// delete and restore buttons and a LastWizardButton entry.
        /// </summary>
        public static string DiscountSystemControlAddDiscount {
            get {
                return ResourceManager.GetString("DiscountSystemControlAddDiscount", resourceCulture);
            }
        }

        public static string DiscountSystemControlAddDiscountErrorMask {
            get {
                return ResourceManager.GetString("DiscountSystemControlAddDiscountErrorMask", resourceCulture);
            }
        }

        public static string DiscountSystemControlButtonDeleteDiscountToolTip {
            get {
                return ResourceManager.GetString("DiscountSystemControlButtonDeleteDiscountToolTip", resourceCulture);
            }
        }

        public static string DiscountSystemControlButtonRestoreDeletedDiscountToolTip {
            get {
                return ResourceManager.GetString("DiscountSystemControlButtonRestoreDeletedDiscountToolTip", resourceCulture);
            }
        }

        public static string DiscountSystemControlDeleteDiscountConfirmation {
            get {
                return ResourceManager.GetString("DiscountSystemControlDeleteDiscountConfirmation", resourceCulture);
            }
        }

        public static string DiscountSystemControlDeleteDiscountError {
            get {
                return ResourceManager.GetString("DiscountSystemControlDeleteDiscountError", resourceCulture);
            }
        }

        public static string DiscountSystemControlEditDiscount {
            get {
                return ResourceManager.GetString("DiscountSystemControlEditDiscount", resourceCulture);
            }
        }

        public static string DiscountSystemControlEditDiscountErrorMask {
            get {
                return ResourceManager.GetString("DiscountSystemControlEditDiscountErrorMask", resourceCulture);
            }
        }

        public static string DiscountSystemControlLastWizardButton {
            get {
                return ResourceManager.GetString("DiscountSystemControlLastWizardButton", resourceCulture);
            }
        }

        public static string DiscountSystemControlRestoreDiscountConfirmation {
            get {
                return ResourceManager.GetString("DiscountSystemControlRestoreDiscountConfirmation", resourceCulture);
            }
        }

        public static string DiscountSystemControlRestoreDiscountError {
            get {
                return ResourceManager.GetString("DiscountSystemControlRestoreDiscountError", resourceCulture);
            }
        }

        /// <summary>
        /// The DiscountType keys cover DiscountCard, Flyer and LuckyTicket.
        /// </summary>
        public static string DiscountTypeDiscountCard {
            get {
                return ResourceManager.GetString("DiscountTypeDiscountCard", resourceCulture);
            }
        }

        public static string DiscountTypeFlyer {
            get {
                return ResourceManager.GetString("DiscountTypeFlyer", resourceCulture);
            }
        }

        public static string DiscountTypeLuckyTicket {
            get {
                return ResourceManager.GetString("DiscountTypeLuckyTicket", resourceCulture);
            }
        }

        /// <summary>
        /// Each DiscountValidationError key names one unspecified item: NameInPrecheque, Name,
        /// Period, PeriodMatching or Type.
        /// </summary>
        public static string DiscountValidationErrorNameInPrechequeIsNotSpecified {
            get {
                return ResourceManager.GetString("DiscountValidationErrorNameInPrechequeIsNotSpecified", resourceCulture);
            }
        }

        public static string DiscountValidationErrorNameIsNotSpecified {
            get {
                return ResourceManager.GetString("DiscountValidationErrorNameIsNotSpecified", resourceCulture);
            }
        }

        public static string DiscountValidationErrorPeriodIsNotSpecified {
            get {
                return ResourceManager.GetString("DiscountValidationErrorPeriodIsNotSpecified", resourceCulture);
            }
        }

        public static string DiscountValidationErrorPeriodMatchingIsNotSpecified {
            get {
                return ResourceManager.GetString("DiscountValidationErrorPeriodMatchingIsNotSpecified", resourceCulture);
            }
        }

        public static string DiscountValidationErrorTypeIsNotSpecified {
            get {
                return ResourceManager.GetString("DiscountValidationErrorTypeIsNotSpecified", resourceCulture);
            }
        }

        /// <summary>
        /// ErrorCaption, InfoCaption and QuestionCaption are separate caption keys, each looked up
        /// on its own.
        /// </summary>
        public static string ErrorCaption {
            get {
                return ResourceManager.GetString("ErrorCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The three flyer error keys are independent entries. A missing one reads as null, not as
        /// an empty string.
        /// </summary>
        public static string FlyerInvalidTypeErrorMessage {
            get {
                return ResourceManager.GetString("FlyerInvalidTypeErrorMessage", resourceCulture);
            }
        }

        public static string FlyerVisualCodeIsEmptyErrorMessage {
            get {
                return ResourceManager.GetString("FlyerVisualCodeIsEmptyErrorMessage", resourceCulture);
            }
        }

        public static string FlyersRemovalTypeIsEmptyErrorMessage {
            get {
                return ResourceManager.GetString("FlyersRemovalTypeIsEmptyErrorMessage", resourceCulture);
            }
        }

        /// <summary>
        /// The GridMenu keys cover Add, Delete, Edit and Restore.
        /// </summary>
        public static string GridMenuAdd {
            get {
                return ResourceManager.GetString("GridMenuAdd", resourceCulture);
            }
        }

        public static string GridMenuDelete {
            get {
                return ResourceManager.GetString("GridMenuDelete", resourceCulture);
            }
        }

        public static string GridMenuEdit {
            get {
                return ResourceManager.GetString("GridMenuEdit", resourceCulture);
            }
        }

        public static string GridMenuRestore {
            get {
                return ResourceManager.GetString("GridMenuRestore", resourceCulture);
            }
        }

        public static string InfoCaption {
            get {
                return ResourceManager.GetString("InfoCaption", resourceCulture);
            }
        }

        public static string QuestionCaption {
            get {
                return ResourceManager.GetString("QuestionCaption", resourceCulture);
            }
        }

        public static string Restore {
            get {
                return ResourceManager.GetString("Restore", resourceCulture);
            }
        }

        public static string RestoreDiscountCancelMessage {
            get {
                return ResourceManager.GetString("RestoreDiscountCancelMessage", resourceCulture);
            }
        }

        public static string RestoreDiscountErrorMessage {
            get {
                return ResourceManager.GetString("RestoreDiscountErrorMessage", resourceCulture);
            }
        }

        public static string RestoreDiscountMessage {
            get {
                return ResourceManager.GetString("RestoreDiscountMessage", resourceCulture);
            }
        }

        public static string RestoreDiscountPeriodCancelMessage {
            get {
                return ResourceManager.GetString("RestoreDiscountPeriodCancelMessage", resourceCulture);
            }
        }

        public static string RestoreDiscountPeriodErrorMessage {
            get {
                return ResourceManager.GetString("RestoreDiscountPeriodErrorMessage", resourceCulture);
            }
        }

        public static string RestoreDiscountPeriodMessage {
            get {
                return ResourceManager.GetString("RestoreDiscountPeriodMessage", resourceCulture);
            }
        }

        public static string UpdateDiscountCancelMessage {
            get {
                return ResourceManager.GetString("UpdateDiscountCancelMessage", resourceCulture);
            }
        }

        public static string UpdateDiscountErrorMessage {
            get {
                return ResourceManager.GetString("UpdateDiscountErrorMessage", resourceCulture);
            }
        }

        public static string UpdateDiscountMessage {
            get {
                return ResourceManager.GetString("UpdateDiscountMessage", resourceCulture);
            }
        }

        public static string UpdateDiscountPeriodCancelMessage {
            get {
                return ResourceManager.GetString("UpdateDiscountPeriodCancelMessage", resourceCulture);
            }
        }

        public static string UpdateDiscountPeriodErrorMessage {
            get {
                return ResourceManager.GetString("UpdateDiscountPeriodErrorMessage", resourceCulture);
            }
        }

        public static string UpdateDiscountPeriodMessage {
            get {
                return ResourceManager.GetString("UpdateDiscountPeriodMessage", resourceCulture);
            }
        }

        /// <summary>
        /// As with every getter here, each read calls GetString again, so a change to Culture takes
        /// effect on the next read.
        /// </summary>
        public static string WizardBack {
            get {
                return ResourceManager.GetString("WizardBack", resourceCulture);
            }
        }

        public static string WizardNext {
            get {
                return ResourceManager.GetString("WizardNext", resourceCulture);
            }
        }
    }
}
