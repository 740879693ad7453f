/*
 * Edits the flags of one discount type through a wizard page of check boxes, a spin edit for
 * printed digits and a places panel. Each flag is a PropertyInfo that pairs a read delegate and a
 * write delegate with the check box bound to it in the constructor. A per-type table built in
 * InitilizeDefaults gives each flag's default checked state and whether its box is enabled.
 * OnActivate finds the table row by the runtime type of discountTypeWrp.DiscountType and fills the
 * controls, and BeforeNext writes them back through ApplySettings. Both rely on discountTypeWrp,
 * which only the second constructor sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Brarovo.Common.Properties;
using Brarovo.DiscountSystem.DiscountTypes;
using Brarovo.UI.Common.Controls.WizardControl;

namespace Brarovo.DiscountSystem.DiscountSettings
{
    public class DiscountSettingsPage : WizardPage
    {
        public DiscountSettingsPage()
        {
            InitializeComponent();

            // Binds each PropertyInfo to its control. OnActivate and ApplySettings reach the
            // controls only through val.Key.CheckEdit, so a flag added to the table without a
            // binding here would have no check box to read or write.
            isManual.CheckEdit = checkEditIsManual;
            isCard.CheckEdit = checkEditIsCard;
            canApplyByCardNumber.CheckEdit = checkEditCanApplyByCardNumber;
            isAutomatic.CheckEdit = checkEditIsAutomatic;
            canBeAppliedSelectively.CheckEdit = checkEditCanBeAppliedSelectively;
            isCombinable.CheckEdit = checkEditIsCombinable;
            applyBeforeExcludedVat.CheckEdit = checkEditApplyBeforeExcludedVat;
            isAllowedForCommonOrder.CheckEdit = checkEditAllowedForCommonOrder;
            isAllowedForDeliveryByCourier.CheckEdit = checkEditAllowedForDeliveryByCourier;
            isAllowedForDeliveryPickup.CheckEdit = checkEditAllowedForDeliveryPickup;

            InitilizeDefaults();
        }

        /// <summary>
        /// Builds one row per supported discount type. DefaultValues holds the checked state for a
        /// new type, and its keys are also the list of flags that get loaded and saved.
        /// EditableValues sets Enabled on each box. Keys are the PropertyInfo field instances,
        /// compared by reference because PropertyInfo does not override equality. Example: for
        /// FlyerDiscountTypeNative, isCard is false in both maps, so its box starts unchecked and
        /// disabled.
        /// </summary>
        private void InitilizeDefaults()
        {
            editableParams = new List<DiscountTypeSettings>
            {
                new DiscountTypeSettings(
                    typeof(DiscountCardTypeNative),
                    new Dictionary<PropertyInfo, bool>
                    {
                        { isManual, true },
                        { isCard, true },
                        { canApplyByCardNumber, false },
                        { isAutomatic, false },
                        { canBeAppliedSelectively, false },
                        { isCombinable, true },
                        { applyBeforeExcludedVat, true },
                        {isAllowedForCommonOrder, true},
                        {isAllowedForDeliveryByCourier, true},
                        {isAllowedForDeliveryPickup, true}
                    },
                    new Dictionary<PropertyInfo, bool>
                    {
                        { isManual, true },
                        { isCard, true },
                        { canApplyByCardNumber, true },
                        { isAutomatic, true },
                        { canBeAppliedSelectively, true },
                        { isCombinable, true },
                        { applyBeforeExcludedVat, true },
                        {isAllowedForCommonOrder, true},
                        {isAllowedForDeliveryByCourier, true},
                        {isAllowedForDeliveryPickup, true}
                    }),
                new DiscountTypeSettings(
                    typeof(FlyerDiscountTypeNative),
                    new Dictionary<PropertyInfo, bool>
                    {
                        { isManual, true },
                        { isCard, false },
                        { canApplyByCardNumber, false },
                        { isAutomatic, false },
                        { canBeAppliedSelectively, false },
                        { isCombinable, true },
                        { applyBeforeExcludedVat, true },
                        {isAllowedForCommonOrder, true},
                        {isAllowedForDeliveryByCourier, true},
                        {isAllowedForDeliveryPickup, true}
                    },
                    new Dictionary<PropertyInfo, bool>
                    {
                        { isManual, true },
                        { isCard, false },
                        { canApplyByCardNumber, false },
                        { isAutomatic, false },
                        { canBeAppliedSelectively, false },
                        { isCombinable, true },
                        { applyBeforeExcludedVat, true },
                        {isAllowedForCommonOrder, true},
                        {isAllowedForDeliveryByCourier, true},
                        {isAllowedForDeliveryPickup, true}
                    }),
                new DiscountTypeSettings(
                    typeof(LuckyTicketDiscountTypeNative),
                    new Dictionary<PropertyInfo, bool>
                    {
                        { isManual, false },
                        { isCard, false },
                        { canApplyByCardNumber, false },
                        { isAutomatic, false },
                        { canBeAppliedSelectively, false },
                        { isCombinable, true },
                        { applyBeforeExcludedVat, true },
                        {isAllowedForCommonOrder, true},
                        {isAllowedForDeliveryByCourier, true},
                        {isAllowedForDeliveryPickup, true}
                    },
                    new Dictionary<PropertyInfo, bool>
                    {
                        { isManual, false },
                        { isCard, false },
                        { canApplyByCardNumber, false },
                        { isAutomatic, false },
                        { canBeAppliedSelectively, false },
                        { isCombinable, true },
                        { applyBeforeExcludedVat, true },
                        {isAllowedForCommonOrder, true},
                        {isAllowedForDeliveryByCourier, true},
                        {isAllowedForDeliveryPickup, true}
                    }),
            };
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the bindings and the table already exist
        /// when the wrapper is stored.
        /// </summary>
        public DiscountSettingsPage(DiscountTypeWrp discountTypeWrp) : this()
        {
            this.discountTypeWrp = discountTypeWrp;
        }

        /// <summary>
        /// When true, OnActivate loads the table defaults instead of reading the discount type.
        /// ApplySettings resets it to false, so a later visit to the page shows the values that
        /// were saved.
        /// </summary>
        public bool IsNewDiscountType { get; set; }

        public override bool BeforeNext()
        {
            // The settings are written to the model before the base class decides whether the
            // wizard may move on.
            ApplySettings();
            return base.BeforeNext();
        }

        public override void OnActivate(bool byNextButton)
        {
            // Finds the table row by the exact runtime type, not by assignability. Only the three
            // types listed in InitilizeDefaults have a row.
            var settings = GetSettings();

            // Enabled states come from the table first. The Update calls at the end of this method
            // can then override them for dependent boxes.
            foreach (var val in settings.EditableValues)
            {
                val.Key.CheckEdit.Enabled = val.Value;
            }

            if (IsNewDiscountType)
            {
                foreach (var val in settings.DefaultValues)
                {
                    val.Key.CheckEdit.Checked = val.Value;
                }
            }
            else
            {
                foreach (var val in settings.DefaultValues)
                {
                    // The Get delegate copies the model's value into the bound check box.
                    val.Key.Get.Invoke(discountTypeWrp.DiscountType, val.Key.CheckEdit);
                }
            }

            // Falls back to DiscountManagmentEngine.GetDiscountPlaces() when there is no discount
            // type or it has no places list yet.
            discountPlacesPanel.SetData(discountTypeWrp.DiscountType == null
                ? DiscountManagmentEngine.GetDiscountPlaces()
                : (discountTypeWrp.DiscountType.DiscountPlaces ?? DiscountManagmentEngine.GetDiscountPlaces()));

            // Only card types carry a printed-digit count, so other types leave the spin edit at
            // its current value.
            if (discountTypeWrp.DiscountType is DiscountCardTypeNative discountCardType)
            {
                spinEditNumOfPrintedDigits.Value = discountCardType.NumOfPrintedDigits;
            }

            // Setting Checked above raises CheckedChanged only when the value actually changes.
            // These explicit calls make the dependent controls match the loaded values in every
            // case. Example: a new card type checks isCard, which enables canApplyByCardNumber.
            UpdateCheckEditCanApplyByCardNumberState();
            UpdateCheckEditCanBeAppliedSelectively();
            UpdateSpinEditNumOfPrintedDigitsState();
        }

        /// <summary>
        /// Passes when at least one of the three service-type boxes is checked. Example: courier
        /// unchecked, pickup unchecked, common order checked gives true with an empty message.
        /// </summary>
        public override bool ValidatePageState(out string validationResult)
        {
            validationResult = string.Empty;

            if (checkEditAllowedForDeliveryByCourier.Checked || checkEditAllowedForDeliveryPickup.Checked || checkEditAllowedForCommonOrder.Checked)
            {
                return true;
            }

            validationResult = Resources.DiscountSettingsPageNoServiceTypeSelectedErrorMessage;
            return false;
        }

        /// <summary>
        /// Get copies a model value into a check box, and Set copies the box back into the model.
        /// CheckEdit is assigned after construction, in the page constructor.
        /// </summary>
        private sealed class PropertyInfo
        {
            public PropertyInfo(Action<DiscountTypeNative, CheckEdit> get, Action<DiscountTypeNative, CheckEdit> set)
            {
                Get = get;
                Set = set;
            }

            public Action<DiscountTypeNative, CheckEdit> Get { private set; get; }

            public Action<DiscountTypeNative, CheckEdit> Set { private set; get; }

            public CheckEdit CheckEdit { get; set; }
        }

        /// <summary>
        /// One table row. TypeOfDiscount is the key used by GetSettings.
        /// </summary>
        private sealed class DiscountTypeSettings
        {
            public DiscountTypeSettings(Type typeOfDiscount, Dictionary<PropertyInfo, bool> defaultValues, Dictionary<PropertyInfo, bool> editableValues)
            {
                TypeOfDiscount = typeOfDiscount;
                DefaultValues = defaultValues;
                EditableValues = editableValues;
            }

            public Type TypeOfDiscount { get; }

            public Dictionary<PropertyInfo, bool> DefaultValues { get; }

            public Dictionary<PropertyInfo, bool> EditableValues { get; }
        }

        private DiscountTypeSettings GetSettings()
        {
            return editableParams.Find(t => t.TypeOfDiscount == discountTypeWrp.DiscountType.GetType());
        }

        /// <summary>
        /// Writes every flag in the row through its Set delegate, including flags whose boxes are
        /// disabled. Those flags still store the box's current state.
        /// </summary>
        private void ApplySettings()
        {
            foreach (var val in GetSettings().DefaultValues)
            {
                val.Key.Set.Invoke(discountTypeWrp.DiscountType, val.Key.CheckEdit);
            }

            IsNewDiscountType = false;

            // Replaces the type's places with whatever the panel currently holds.
            discountTypeWrp.DiscountType.DiscountPlaces = discountPlacesPanel.GetData();

            if (discountTypeWrp.DiscountType is DiscountCardTypeNative discountCardType)
            {
                // The cast truncates any fractional part of the spin value, so 4.7 is stored as 4.
                discountCardType.NumOfPrintedDigits = (int)spinEditNumOfPrintedDigits.Value;
            }
        }

        /// <summary>
        /// canApplyByCardNumber, the digit spin edit and canBeAppliedSelectively all depend on
        /// isCard.
        /// </summary>
        private void checkEditIsCard_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCheckEditCanApplyByCardNumberState();
            UpdateSpinEditNumOfPrintedDigitsState();
            UpdateCheckEditCanBeAppliedSelectively();
        }

        /// <summary>
        /// The digit spin edit depends on isCard being enabled as well as checked. Disabling isCard
        /// through the table must therefore also disable the spin edit.
        /// </summary>
        private void checkEditIsCard_EnabledChanged(object sender, EventArgs e)
        {
            UpdateSpinEditNumOfPrintedDigitsState();
        }

        private void checkEditIsManual_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCheckEditCanBeAppliedSelectively();
        }

        /// <summary>
        /// A box that is disabled here is also cleared, so ApplySettings cannot save true for a
        /// card-number option on a type that is not a card.
        /// </summary>
        private void UpdateCheckEditCanApplyByCardNumberState()
        {
            checkEditCanApplyByCardNumber.Enabled = checkEditIsCard.Checked;
            if (!checkEditIsCard.Checked)
            {
                checkEditCanApplyByCardNumber.Checked = false;
            }
        }

        /// <summary>
        /// Selective application needs the type to be a card or manual. Otherwise the box is
        /// disabled and cleared so that false is what gets saved.
        /// </summary>
        private void UpdateCheckEditCanBeAppliedSelectively()
        {
            if (checkEditIsCard.Checked || checkEditIsManual.Checked)
            {
                checkEditCanBeAppliedSelectively.Enabled = true;
            }
            else
            {
                checkEditCanBeAppliedSelectively.Enabled = false;
                checkEditCanBeAppliedSelectively.Checked = false;
            }
        }

        private void UpdateSpinEditNumOfPrintedDigitsState()
        {
            // Example: isCard checked but disabled leaves the spin edit disabled.
            spinEditNumOfPrintedDigits.Enabled = checkEditIsCard.Enabled && checkEditIsCard.Checked;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscountSettingsPage));
            this.labelValidateInfo = new DevExpress.XtraEditors.LabelControl();
            this.checkEditIsManual = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditIsCard = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditIsAutomatic = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditIsCombinable = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditCanApplyByCardNumber = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditNumOfPrintedDigits = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditCanBeAppliedSelectively = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditApplyBeforeExcludedVat = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlServiceType = new DevExpress.XtraEditors.GroupControl();
            this.checkEditAllowedForDeliveryPickup = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAllowedForDeliveryByCourier = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAllowedForCommonOrder = new DevExpress.XtraEditors.CheckEdit();
            this.discountPlacesPanel = new Brarovo.DiscountSystem.DiscountSettings.DiscountPlacesPanel();
            System.Windows.Forms.Label labelCountOfPrintedDigits = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsManual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsAutomatic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsCombinable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCanApplyByCardNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNumOfPrintedDigits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCanBeAppliedSelectively.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditApplyBeforeExcludedVat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlServiceType)).BeginInit();
            this.groupControlServiceType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowedForDeliveryPickup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowedForDeliveryByCourier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowedForCommonOrder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelValidateInfo
            // 
            resources.ApplyResources(this.labelValidateInfo, "labelValidateInfo");
            this.labelValidateInfo.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelValidateInfo.Appearance.ForeColor")));
            this.labelValidateInfo.Appearance.Options.UseForeColor = true;
            this.labelValidateInfo.Name = "labelValidateInfo";
            // 
            // checkEditIsManual
            // 
            resources.ApplyResources(this.checkEditIsManual, "checkEditIsManual");
            this.checkEditIsManual.Name = "checkEditIsManual";
            this.checkEditIsManual.Properties.Caption = resources.GetString("checkEditIsManual.Properties.Caption");
            this.checkEditIsManual.CheckedChanged += new System.EventHandler(this.checkEditIsManual_CheckedChanged);
            // 
            // checkEditIsCard
            // 
            resources.ApplyResources(this.checkEditIsCard, "checkEditIsCard");
            this.checkEditIsCard.Name = "checkEditIsCard";
            this.checkEditIsCard.Properties.Caption = resources.GetString("checkEditIsCard.Properties.Caption");
            this.checkEditIsCard.CheckedChanged += new System.EventHandler(this.checkEditIsCard_CheckedChanged);
            this.checkEditIsCard.EnabledChanged += new System.EventHandler(this.checkEditIsCard_EnabledChanged);
            // 
            // checkEditIsAutomatic
            // 
            resources.ApplyResources(this.checkEditIsAutomatic, "checkEditIsAutomatic");
            this.checkEditIsAutomatic.Name = "checkEditIsAutomatic";
            this.checkEditIsAutomatic.Properties.Caption = resources.GetString("checkEditIsAutomatic.Properties.Caption");
            // 
            // checkEditIsCombinable
            // 
            resources.ApplyResources(this.checkEditIsCombinable, "checkEditIsCombinable");
            this.checkEditIsCombinable.Name = "checkEditIsCombinable";
            this.checkEditIsCombinable.Properties.Caption = resources.GetString("checkEditIsCombinable.Properties.Caption");
            // 
            // checkEditCanApplyByCardNumber
            // 
            resources.ApplyResources(this.checkEditCanApplyByCardNumber, "checkEditCanApplyByCardNumber");
            this.checkEditCanApplyByCardNumber.Name = "checkEditCanApplyByCardNumber";
            this.checkEditCanApplyByCardNumber.Properties.Caption = resources.GetString("checkEditCanApplyByCardNumber.Properties.Caption");
            // 
            // spinEditNumOfPrintedDigits
            // 
            resources.ApplyResources(this.spinEditNumOfPrintedDigits, "spinEditNumOfPrintedDigits");
            this.spinEditNumOfPrintedDigits.Name = "spinEditNumOfPrintedDigits";
            this.spinEditNumOfPrintedDigits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditNumOfPrintedDigits.Properties.DisplayFormat.FormatString = "n0";
            this.spinEditNumOfPrintedDigits.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditNumOfPrintedDigits.Properties.EditFormat.FormatString = "n1";
            this.spinEditNumOfPrintedDigits.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditNumOfPrintedDigits.Properties.Mask.EditMask = resources.GetString("spinEditNumOfPrintedDigits.Properties.Mask.EditMask");
            this.spinEditNumOfPrintedDigits.Properties.MaxValue = new decimal(new int[] {
            37,
            0,
            0,
            0});
            this.spinEditNumOfPrintedDigits.Properties.NullText = resources.GetString("spinEditNumOfPrintedDigits.Properties.NullText");
            // 
            // checkEditCanBeAppliedSelectively
            // 
            resources.ApplyResources(this.checkEditCanBeAppliedSelectively, "checkEditCanBeAppliedSelectively");
            this.checkEditCanBeAppliedSelectively.Name = "checkEditCanBeAppliedSelectively";
            this.checkEditCanBeAppliedSelectively.Properties.Caption = resources.GetString("checkEditCanBeAppliedSelectively.Properties.Caption");
            // 
            // checkEditApplyBeforeExcludedVat
            // 
            resources.ApplyResources(this.checkEditApplyBeforeExcludedVat, "checkEditApplyBeforeExcludedVat");
            this.checkEditApplyBeforeExcludedVat.Name = "checkEditApplyBeforeExcludedVat";
            this.checkEditApplyBeforeExcludedVat.Properties.Caption = resources.GetString("checkEditApplyBeforeExcludedVat.Properties.Caption");
            // 
            // groupControlServiceType
            // 
            resources.ApplyResources(this.groupControlServiceType, "groupControlServiceType");
            this.groupControlServiceType.Controls.Add(this.checkEditAllowedForDeliveryPickup);
            this.groupControlServiceType.Controls.Add(this.checkEditAllowedForDeliveryByCourier);
            this.groupControlServiceType.Controls.Add(this.checkEditAllowedForCommonOrder);
            this.groupControlServiceType.Name = "groupControlServiceType";
            // 
            // checkEditAllowedForDeliveryPickup
            // 
            resources.ApplyResources(this.checkEditAllowedForDeliveryPickup, "checkEditAllowedForDeliveryPickup");
            this.checkEditAllowedForDeliveryPickup.Name = "checkEditAllowedForDeliveryPickup";
            this.checkEditAllowedForDeliveryPickup.Properties.Caption = resources.GetString("checkEditAllowedForDeliveryPickup.Properties.Caption");
            // 
            // checkEditAllowedForDeliveryByCourier
            // 
            resources.ApplyResources(this.checkEditAllowedForDeliveryByCourier, "checkEditAllowedForDeliveryByCourier");
            this.checkEditAllowedForDeliveryByCourier.Name = "checkEditAllowedForDeliveryByCourier";
            this.checkEditAllowedForDeliveryByCourier.Properties.Caption = resources.GetString("checkEditAllowedForDeliveryByCourier.Properties.Caption");
            // 
            // checkEditAllowedForCommonOrder
            // 
            resources.ApplyResources(this.checkEditAllowedForCommonOrder, "checkEditAllowedForCommonOrder");
            this.checkEditAllowedForCommonOrder.Name = "checkEditAllowedForCommonOrder";
            this.checkEditAllowedForCommonOrder.Properties.Caption = resources.GetString("checkEditAllowedForCommonOrder.Properties.Caption");
            // 
            // discountPlacesPanel
            // 
            resources.ApplyResources(this.discountPlacesPanel, "discountPlacesPanel");
            this.discountPlacesPanel.Name = "discountPlacesPanel";
            // 
            // labelCountOfPrintedDigits
            // 
            resources.ApplyResources(labelCountOfPrintedDigits, "labelCountOfPrintedDigits");
            labelCountOfPrintedDigits.Name = "labelCountOfPrintedDigits";
            // 
            // DiscountSettingsPage
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("DiscountSettingsPage.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControlServiceType);
            this.Controls.Add(this.checkEditApplyBeforeExcludedVat);
            this.Controls.Add(this.checkEditCanBeAppliedSelectively);
            this.Controls.Add(this.spinEditNumOfPrintedDigits);
            this.Controls.Add(labelCountOfPrintedDigits);
            this.Controls.Add(this.checkEditCanApplyByCardNumber);
            this.Controls.Add(this.checkEditIsCombinable);
            this.Controls.Add(this.checkEditIsAutomatic);
            this.Controls.Add(this.checkEditIsCard);
            this.Controls.Add(this.checkEditIsManual);
            this.Controls.Add(this.labelValidateInfo);
            this.Controls.Add(this.discountPlacesPanel);
            this.Name = "DiscountSettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsManual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsAutomatic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsCombinable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCanApplyByCardNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNumOfPrintedDigits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCanBeAppliedSelectively.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditApplyBeforeExcludedVat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlServiceType)).EndInit();
            this.groupControlServiceType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowedForDeliveryPickup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowedForDeliveryByCourier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowedForCommonOrder.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelValidateInfo;
        private DevExpress.XtraEditors.CheckEdit checkEditIsManual;
        private DevExpress.XtraEditors.CheckEdit checkEditIsCard;
        private DevExpress.XtraEditors.CheckEdit checkEditIsAutomatic;
        private DevExpress.XtraEditors.CheckEdit checkEditIsCombinable;
        private DiscountPlacesPanel discountPlacesPanel;
        private DevExpress.XtraEditors.CheckEdit checkEditCanApplyByCardNumber;
        private DevExpress.XtraEditors.SpinEdit spinEditNumOfPrintedDigits;
        private DevExpress.XtraEditors.CheckEdit checkEditCanBeAppliedSelectively;
        private DevExpress.XtraEditors.CheckEdit checkEditApplyBeforeExcludedVat;
        /// <summary>
        /// Assigned only by the wrapper constructor. GetSettings, OnActivate and ApplySettings all
        /// read its DiscountType.
        /// </summary>
        private readonly DiscountTypeWrp discountTypeWrp;
        /// <summary>
        /// Each flag field below holds a read lambda and a write lambda for one DiscountTypeNative
        /// property. The page constructor supplies the check box.
        /// </summary>
        private readonly PropertyInfo isManual = new PropertyInfo(
            (t, cb) => { cb.Checked = t.IsManual; },
            (t, cb) => { t.IsManual = cb.Checked; });
        private readonly PropertyInfo isCard = new PropertyInfo(
            (t, cb) => { cb.Checked = t.IsCard; },
            (t, cb) => { t.IsCard = cb.Checked; });
        private readonly PropertyInfo canApplyByCardNumber = new PropertyInfo(
            (t, cb) => { cb.Checked = t.CanApplyByCardNumber; },
            (t, cb) => { t.CanApplyByCardNumber = cb.Checked; });
        private readonly PropertyInfo isAutomatic = new PropertyInfo(
            (t, cb) => { cb.Checked = t.IsAutomatic; },
            (t, cb) => { t.IsAutomatic = cb.Checked; });
        /// <summary>
        /// Both lambdas act only on DiscountCardTypeNative. For other types, reading leaves the box
        /// unchanged and writing stores nothing.
        /// </summary>
        private readonly PropertyInfo canBeAppliedSelectively = new PropertyInfo(
            (t, cb) => { if (t is DiscountCardTypeNative discountCardTypeNative) cb.Checked = discountCardTypeNative.CanBeAppliedSelectively; },
            (t, cb) => { if (t is DiscountCardTypeNative discountCardTypeNative) discountCardTypeNative.CanBeAppliedSelectively = cb.Checked; });
        private readonly PropertyInfo isCombinable = new PropertyInfo(
            (t, cb) => { cb.Checked = t.IsCombinable; },
            (t, cb) => { t.IsCombinable = cb.Checked; });
        private readonly PropertyInfo applyBeforeExcludedVat = new PropertyInfo(
            (t, cb) => { cb.Checked = t.ApplyBeforeExcludedVat; },
            (t, cb) => { t.ApplyBeforeExcludedVat = cb.Checked; });
        private readonly PropertyInfo isAllowedForCommonOrder = new PropertyInfo(
            (t, cb) => { cb.Checked = t.IsAllowedForCommonOrder; },
            (t, cb) => { t.IsAllowedForCommonOrder = cb.Checked; });
        private readonly PropertyInfo isAllowedForDeliveryByCourier = new PropertyInfo(
            (t, cb) => { cb.Checked = t.IsAllowedForDeliveryByCourier; },
            (t, cb) => { t.IsAllowedForDeliveryByCourier = cb.Checked; });
        private readonly PropertyInfo isAllowedForDeliveryPickup = new PropertyInfo(
            (t, cb) => { cb.Checked = t.IsAllowedForDeliveryPickup; },
            (t, cb) => { t.IsAllowedForDeliveryPickup = cb.Checked; });
        /// <summary>
        /// Filled once by InitilizeDefaults and searched by GetSettings on every activation and
        /// save.
        /// </summary>
        private List<DiscountTypeSettings> editableParams;
        private IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlServiceType;
        private DevExpress.XtraEditors.CheckEdit checkEditAllowedForDeliveryPickup;
        private DevExpress.XtraEditors.CheckEdit checkEditAllowedForDeliveryByCourier;
        private DevExpress.XtraEditors.CheckEdit checkEditAllowedForCommonOrder;
    }
}
