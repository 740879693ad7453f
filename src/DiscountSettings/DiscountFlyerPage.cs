/*
 * A wizard page that edits a flyer discount's visual code, pre-cheque printing flag and removal
 * type. OnActivate fills the combo box with the removal types that are write-offs and not manual,
 * loads the discount's current values and validates them. ApplySettings writes the controls back
 * to that same discount object before the wizard moves on. ValidateData runs again on every text
 * or selection change and keeps the Next button disabled until both a visual code and a removal
 * type are present.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Brarovo.DiscountSystem.DiscountTypes;
using Brarovo.Framework.UI.Common;
using Brarovo.GuiCommon.Properties;
using Brarovo.UI.Common.Controls.WizardControl;

namespace Brarovo.DiscountSystem.DiscountSettings
{
    public class DiscountFlyerPage : WizardPage
    {
        /// <summary>
        /// Holds the discount being edited. Loading and saving both require its DiscountType to be
        /// a FlyerDiscountTypeNative.
        /// </summary>
        private readonly DiscountTypeWrp discountTypeWrp;
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private IContainer components;
        private LabelControl lblVisualCode;
        private BrarovoTextEdit brarovoTextVisualCode;
        private CheckEdit checkPrintPrecheque;
        private LabelControl lblRemovalTypes;
        private LabelControl labelValidateInfo;
        private ComboBoxEdit comboBoxRemovalTypes;
        public DiscountFlyerPage()
        {
            InitializeComponent();
        }

        public DiscountFlyerPage(DiscountTypeWrp discountTypeWrp) : this()
        {
            this.discountTypeWrp = discountTypeWrp;
        }

        public override bool BeforeNext()
        {
            // The page values are copied into the discount before the base class decides whether
            // the wizard may advance.
            ApplySettings();
            return base.BeforeNext();
        }

        public override void OnActivate(bool byNextButton)
        {
            // The list is cleared first so that reactivating the page does not duplicate its
            // items.
            comboBoxRemovalTypes.Properties.Items.Clear();

            var list = DiscountManagmentEngine.GetRemovalTypeList(true);

            if (list != null)
                comboBoxRemovalTypes.Properties.Items.AddRange(list.Where(item => item.Writeoff == true
                    && item.Manual == false).ToArray());

            if (!(discountTypeWrp.DiscountType is FlyerDiscountTypeNative selectedDiscount)) 
                throw new InvalidOperationException(Resources.FlyerInvalidTypeErrorMessage);

            // Stored values are loaded only when a removal type is already set, so a discount
            // without one keeps a blank form.
            if (selectedDiscount.RemovalType != null)
            {
                brarovoTextVisualCode.Text = selectedDiscount.VisualCode;
                checkPrintPrecheque.Checked = selectedDiscount.PrintPrecheque;
                comboBoxRemovalTypes.SelectedItem = selectedDiscount.RemovalType;
            }

            // When nothing is selected, the first allowed removal type becomes the default.
            if (comboBoxRemovalTypes.SelectedIndex < 0 && comboBoxRemovalTypes.Properties.Items.Count > 0)
                comboBoxRemovalTypes.SelectedIndex = 0;

            ValidateData();
        }

        private void ApplySettings()
        {
            if (!(discountTypeWrp.DiscountType is FlyerDiscountTypeNative selectedDiscount)) 
                throw new InvalidOperationException(Resources.FlyerInvalidTypeErrorMessage);

            selectedDiscount.VisualCode = brarovoTextVisualCode.Text;
            selectedDiscount.PrintPrecheque = checkPrintPrecheque.Checked;
            selectedDiscount.RemovalType = comboBoxRemovalTypes.SelectedItem as RemovalTypeNative;
        }

        private void ValidateData()
        {
            // Next is disabled up front so that each early return leaves it off.
            Wizard.buttonNext.Enabled = false;

            // Trimming makes a code of only spaces count as empty.
            if (String.IsNullOrEmpty(brarovoTextVisualCode.Text.Trim()))
            {
                labelValidateInfo.Text = Resources.FlyerVisualCodeIsEmptyErrorMessage;
                return;
            }

            if (comboBoxRemovalTypes.SelectedIndex < 0)
            {
                labelValidateInfo.Text = Resources.FlyersRemovalTypeIsEmptyErrorMessage;
                return;
            }

            Wizard.buttonNext.Enabled = true;
            labelValidateInfo.Text = "";
        }

        /// <summary>
        /// Adapts ValidateData to the event signature used by the text box and the combo box.
        /// </summary>
        private void DoValidateData(object sender, EventArgs e)
        {
            ValidateData();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components field may be null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscountFlyerPage));
            this.lblVisualCode = new DevExpress.XtraEditors.LabelControl();
            this.brarovoTextVisualCode = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
            this.checkPrintPrecheque = new DevExpress.XtraEditors.CheckEdit();
            this.lblRemovalTypes = new DevExpress.XtraEditors.LabelControl();
            this.labelValidateInfo = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxRemovalTypes = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoTextVisualCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPrintPrecheque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxRemovalTypes.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVisualCode
            // 
            resources.ApplyResources(this.lblVisualCode, "lblVisualCode");
            this.lblVisualCode.Name = "lblVisualCode";
            // 
            // brarovoTextVisualCode
            // 
            this.brarovoTextVisualCode.AllowNegativNumber = true;
            this.brarovoTextVisualCode.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.brarovoTextVisualCode, "brarovoTextVisualCode");
            this.brarovoTextVisualCode.DataType = Brarovo.Framework.UI.Common.DataType.Decimal;
            this.brarovoTextVisualCode.MaxDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.brarovoTextVisualCode.MinDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.brarovoTextVisualCode.Name = "brarovoTextVisualCode";
            // 
            // 
            // 
            this.brarovoTextVisualCode.Properties.AllowNegativNumber = true;
            this.brarovoTextVisualCode.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.brarovoTextVisualCode.Properties.Appearance.Options.UseBackColor = true;
            this.brarovoTextVisualCode.Properties.ClearValueOnProprtiesChange = false;
            this.brarovoTextVisualCode.Properties.DataType = Brarovo.Framework.UI.Common.DataType.Decimal;
            this.brarovoTextVisualCode.Properties.ErrorCaption = resources.GetString("brarovoTextVisualCode.Properties.ErrorCaption");
            this.brarovoTextVisualCode.Properties.ErrorMessage = resources.GetString("brarovoTextVisualCode.Properties.ErrorMessage");
            this.brarovoTextVisualCode.Properties.MaxDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.brarovoTextVisualCode.Properties.MaxLength = 5;
            this.brarovoTextVisualCode.Properties.MinDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.brarovoTextVisualCode.Properties.SelectAllOnEnter = true;
            this.brarovoTextVisualCode.SelectAllOnEnter = true;
            this.brarovoTextVisualCode.EditValueChanged += DoValidateData;
            // 
            // checkPrintPrecheque
            // 
            resources.ApplyResources(this.checkPrintPrecheque, "checkPrintPrecheque");
            this.checkPrintPrecheque.Name = "checkPrintPrecheque";
            this.checkPrintPrecheque.Properties.Caption = resources.GetString("checkPrintPrecheque.Properties.Caption");
            // 
            // lblRemovalTypes
            // 
            resources.ApplyResources(this.lblRemovalTypes, "lblRemovalTypes");
            this.lblRemovalTypes.Name = "lblRemovalTypes";
            // 
            // labelValidateInfo
            // 
            resources.ApplyResources(this.labelValidateInfo, "labelValidateInfo");
            this.labelValidateInfo.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelValidateInfo.Appearance.Options.UseForeColor = true;
            this.labelValidateInfo.Name = "labelValidateInfo";
            // 
            // comboBoxRemovalTypes
            // 
            resources.ApplyResources(this.comboBoxRemovalTypes, "comboBoxRemovalTypes");
            this.comboBoxRemovalTypes.Name = "comboBoxRemovalTypes";
            this.comboBoxRemovalTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxRemovalTypes.Properties.Buttons"))))});
            this.comboBoxRemovalTypes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxRemovalTypes.SelectedIndexChanged += DoValidateData;
            // 
            // DiscountFlyerPage
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxRemovalTypes);
            this.Controls.Add(this.labelValidateInfo);
            this.Controls.Add(this.lblRemovalTypes);
            this.Controls.Add(this.checkPrintPrecheque);
            this.Controls.Add(this.brarovoTextVisualCode);
            this.Controls.Add(this.lblVisualCode);
            this.Name = "DiscountFlyerPage";
            ((System.ComponentModel.ISupportInitialize)(this.brarovoTextVisualCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPrintPrecheque.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxRemovalTypes.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
