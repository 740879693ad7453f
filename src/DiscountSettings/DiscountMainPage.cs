/*
 * A wizard step that edits the common settings of a discount type: its name, its short name for
 * printing, the chosen type factory, confirmation, an optional schedule restriction, and a minimum
 * order sum for discount cards. OnActivate fills the type list and, when reached by Next with a
 * DiscountType already in the wrapper, copies that type's values into the controls. Every editing
 * event reruns ValidateData, which enables or disables the wizard's Next button. BeforeNext checks
 * the schedule, then ApplySettings creates the type if needed, swaps in the extra pages of the
 * selected factory and writes the control values back into discountTypeWrp, the object through
 * which the result leaves the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using Brarovo.DiscountSystem.DiscountTypes;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.GuiCommon.Properties;
using Brarovo.UI.Common.Controls;
using Brarovo.UI.Common.Controls.WizardControl;

namespace Brarovo.DiscountSystem.DiscountSettings
{
    /// <summary>
    /// Страница настроек скидки, с различными параметрами (имя, расписание и прочее)
    /// </summary>
    public sealed class DiscountMainPage : WizardPage
    {
        /// <summary>
        /// Pages that the last ApplySettings call added to the wizard, kept so the next call can
        /// remove them before adding pages for the current selection; stepping back and forward
        /// again therefore doesn't stack duplicates.
        /// </summary>
        private readonly List<WizardPage> savedPageList = new List<WizardPage>();

        /// <summary>
        /// Shared with the caller: ApplySettings writes the edited values into whatever
        /// DiscountType it holds, and when isNewDiscountType is set it first replaces that
        /// DiscountType with a newly created one.
        /// </summary>
        private readonly DiscountTypeWrp discountTypeWrp;
        /// <summary>
        /// Decides whether the list offers every stored factory or only the one whose TypeName
        /// matches the existing type, and whether ApplySettings creates a new type.
        /// </summary>
        private readonly bool isNewDiscountType;
        /// <summary>
        /// Put into the name box on each activation when not blank, but an existing DiscountType's
        /// own name overwrites it when the page is reached by Next.
        /// </summary>
        private readonly string defaultName;

        private System.ComponentModel.IContainer components;
        private Brarovo.Framework.UI.Common.BrarovoTextEdit brarovoTextName;
        private DevExpress.XtraEditors.LabelControl labelName;
        private Brarovo.Framework.UI.Common.BrarovoTextEdit brarovoTextShortName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit checkIsConfReq;
        private DevExpress.XtraEditors.GroupControl groupRestriction;
        private DevExpress.XtraEditors.CheckEdit checkOnlyInPeriod;
        private DevExpress.XtraEditors.LabelControl labelValidateInfo;
        private DevExpress.XtraEditors.RadioGroup radioGroupMatchPeriodForEachDish;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider infoProvider;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.ListBoxControl listBoxTypes;
        private DevExpress.XtraEditors.LabelControl labelType;
        private Brarovo.UI.Common.Controls.PeriodsScheduleCtrl periodsSchedule;
        private DevExpress.XtraEditors.SimpleButton buttonDeleteDiscountPeriod;
        private DevExpress.XtraEditors.SimpleButton buttonAddDiscountPeriod;
        private DevExpress.XtraEditors.PanelControl schedulePanelControl;
        private DevExpress.XtraEditors.PanelControl matchPeriodPanelControl;
        private DevExpress.XtraEditors.PanelControl pnlMinOrderSum;
        private DevExpress.XtraEditors.CheckEdit chkMinOrderSum;
        private Brarovo.Framework.UI.Common.BrarovoTextEdit txtMinOrderSum;

        /// <summary>
        /// Конструктор <see cref="DiscountMainPage"/>
        /// </summary>
        /// <param name="discountTypeWrp">Если !<see cref="isNewDiscountType"/>, то используется в режиме только чтения,а если <see cref="isNewDiscountType"/> - то для записи данных о созданном типе скидки</param>
        /// <param name="isNewDiscountType">Создание нового типа или редактирование существующего</param>
        /// <param name="defaultName">Имя по умолчанию (для автомата)</param>
        public DiscountMainPage(DiscountTypeWrp discountTypeWrp, bool isNewDiscountType, string defaultName = null)
        {
            InitializeComponent();
            InitializeNotLocalizableControls();

            this.discountTypeWrp = discountTypeWrp;
            this.isNewDiscountType = isNewDiscountType;
            this.defaultName = defaultName;
        }

        private void InitializeNotLocalizableControls()
        {
            // The provider is used only for an information icon with a hint beside the radio
            // group, not for an error.
            infoProvider.SetError(radioGroupMatchPeriodForEachDish, Resources.DiscountMainPageInfoMatchPeriodForEachDishMessage);
            infoProvider.SetErrorType(radioGroupMatchPeriodForEachDish, ErrorType.Information);
        }

        /// <summary>
        /// Returning false keeps the wizard on this page. The schedule is checked only while it is
        /// enabled, that is while checkOnlyInPeriod is checked, and ApplySettings runs only after
        /// that check passes, so a failure leaves the wrapper and the page list untouched.
        /// </summary>
        public override bool BeforeNext()
        {
            //если нужно, проверяем, что расписание задано
            if (periodsSchedule.Enabled && !periodsSchedule.CheckConsistencyAndShowErrorMessage(Resources.DiscountPeriodSchedule, null))
                return false;

            ApplySettings();

            return base.BeforeNext();
        }

        /// <summary>
        /// Обработка события показа страницы
        /// </summary>
        /// <param name="byNextButton">При переходе к странице кнопкой "вперед"</param>
        public override void OnActivate(bool byNextButton)
        {
            //список заполняется заново, иначе, если мы уже когда-то шагали вперед, то список будет содержать прошлые типы скидок
            listBoxTypes.Items.Clear();

            //загружаем все типы скидок
            foreach (var n in DiscountTypeFactory.StoredTypes.Where(n => isNewDiscountType || discountTypeWrp.DiscountType.TypeName == n.TypeName))
                listBoxTypes.Items.Add(new NamedValue(n.FriendlyName, n));
            // Выбираем по умолчанию Дисконтную карту
            if (isNewDiscountType)
            {
                // Preselects the factory named "DiscountCard" if it is listed; otherwise nothing
                // is selected and ValidateData keeps Next disabled. Setting SelectedItem also
                // fires listBoxTypes_SelectedIndexChanged, which enables the minimum-sum panel.
                foreach (NamedValue type in listBoxTypes.Items)
                {
                    var value = type.Value as DiscountTypeFactory;
                    if (value != null && value.TypeName == "DiscountCard")
                    {
                        listBoxTypes.SelectedItem = type;
                        break;
                    }
                }
            }

            // Runs before the block below, so an existing type's name wins over the default.
            if (!defaultName.IsNullOrWhiteSpace())
                brarovoTextName.Text = defaultName;

            // On the first visit for a new type DiscountType is still null, so the controls keep
            // their current state and only the defaults above apply.
            if (byNextButton && discountTypeWrp.DiscountType != null)
            {
                brarovoTextName.Text = discountTypeWrp.DiscountType.Name;
                brarovoTextName.SelectAll();
                brarovoTextName.Focus();
                brarovoTextShortName.Text = discountTypeWrp.DiscountType.ShortName;
                foreach (NamedValue item in listBoxTypes.Items)
                {
                    // A direct cast, because every item in the list was added above with a
                    // DiscountTypeFactory value.
                    if (((DiscountTypeFactory)item.Value).TypeName == discountTypeWrp.DiscountType.TypeName)
                    {
                        listBoxTypes.SelectedItem = item;
                        break;
                    }
                }

                checkIsConfReq.Checked = discountTypeWrp.DiscountType.IsConformationRequired;
                checkOnlyInPeriod.Checked = discountTypeWrp.DiscountType.ApplyOnlyInPeriod;
                radioGroupMatchPeriodForEachDish.EditValue = discountTypeWrp.DiscountType.MatchPeriodForEachDish;
                //Заполняем диалог настройки графика расписанием
                if (discountTypeWrp.DiscountType.DiscountPeriod != null)
                {
                    // A stored End of zero becomes one day, so a period 22:00–00:00 loads as the
                    // interval 22:00 to 24:00 and ends at midnight of the same day.
                    var periodIntervals = discountTypeWrp.DiscountType.DiscountPeriod.Periods.ToDictionary(
                        item => new Interval<TimeSpan>(item.Begin, item.End == TimeSpan.Zero ? TimeSpan.FromDays(1) : item.End),
                        item => item.DaysOfWeek.Select(day => day.ToDayOfWeek()));
                    periodsSchedule.LoadData(periodIntervals);
                }

                // Only DiscountCardTypeNative has a minimum order sum, and for any other type the
                // checkbox is disabled. For example, MinOrderSum 500 gives a checked box and an
                // enabled editor that shows 500, while null leaves both off.
                var type = discountTypeWrp.DiscountType as DiscountCardTypeNative;
                if (type != null)
                {
                    txtMinOrderSum.Enabled =
                        chkMinOrderSum.Checked = type.MinOrderSum.HasValue;
                    txtMinOrderSum.EditValue = type.MinOrderSum;
                }
                chkMinOrderSum.Enabled = type != null;
            }
            // Runs on every activation, so the Next button matches the controls as they now stand.
            ValidateData();
        }

        /// <summary>
        /// Each failing check overwrites error, so the label shows the message of the last failing
        /// check in this order. If both name boxes are empty, the message about the main name is
        /// shown. When everything passes, the empty string clears the label and Next is enabled.
        /// </summary>
        private void ValidateData()
        {
            bool valid = true;
            string error = "";

            if (checkOnlyInPeriod.Checked && periodsSchedule.Records.Count == 0)
            {
                valid = false;
                error = Resources.DiscountValidationErrorPeriodIsNotSpecified;
            }

            if (checkOnlyInPeriod.Checked && radioGroupMatchPeriodForEachDish.EditValue == null)
            {
                valid = false;
                error = Resources.DiscountValidationErrorPeriodMatchingIsNotSpecified;
            }

            //нет краткого имени для печати
            if (brarovoTextShortName.Text.Trim() == "")
            {
                valid = false;
                error = Resources.DiscountValidationErrorNameInPrechequeIsNotSpecified;
            }

            //нет типа
            if (listBoxTypes.SelectedItem == null)
            {
                valid = false;
                error = Resources.DiscountValidationErrorTypeIsNotSpecified;
            }

            if (brarovoTextName.Text.Trim() == "")
            {
                valid = false;
                error = Resources.DiscountValidationErrorNameIsNotSpecified;
            }

            labelValidateInfo.Text = error;

            Wizard.buttonNext.Enabled = valid;
        }

        /// <summary>
        /// Передача "невидимых" настроек наружу
        /// </summary>
        private void ApplySettings()
        {
            // The cast needs a selected item; BeforeNext is reached only after ValidateData has
            // enabled Next, and it does so only with a selection.
            var selectedType = (DiscountTypeFactory)((NamedValue)listBoxTypes.SelectedItem).Value;

            //создать новый тип
            if (isNewDiscountType)
            {
                // For a new type each call makes a new object and replaces the wrapper's
                // DiscountType, so a second pass through this page discards the type built on the
                // first pass.
                var discountType = selectedType.CreateDiscountType();
                discountType.Name = selectedType.FriendlyName;
                discountTypeWrp.DiscountType = discountType;
            }

            //удаляем все страницы
            foreach (var page in savedPageList)
            {
                Wizard.RemovePage(page);
            }
            savedPageList.Clear();

            //добавляем новые дополнительные страницы
            var pages = selectedType.GetSpecialWizardPages(discountTypeWrp);
            foreach (var page in pages)
            {
                Wizard.AddPage(page);
                savedPageList.Add(page);
            }

            discountTypeWrp.DiscountType.Name = brarovoTextName.Text.Trim();
            discountTypeWrp.DiscountType.ShortName = brarovoTextShortName.Text.Trim();
            discountTypeWrp.DiscountType.IsConformationRequired = checkIsConfReq.Checked;
            discountTypeWrp.DiscountType.ApplyOnlyInPeriod = checkOnlyInPeriod.Checked;
            // When nothing is chosen (a null EditValue) the value is stored as false.
            discountTypeWrp.DiscountType.MatchPeriodForEachDish = (bool)(radioGroupMatchPeriodForEachDish.EditValue ?? false);
            //загружаем выбранный ползователем график работы в дисконтку
            discountTypeWrp.DiscountType.DiscountPeriod = LoadOutDiscountPeriodBySchedule();


            //исключительная ситуация, чтобы не выносить в интерфейсы & фабрики & компоненты метод SetMinOrderSum
            var type = discountTypeWrp.DiscountType as DiscountCardTypeNative;
            if (type != null)
            {
                // An unchecked box stores null; a checked box stores the editor's decimal value.
                type.MinOrderSum = this.chkMinOrderSum.Checked ? (decimal?)this.txtMinOrderSum.EditValue : null;
            }
        }

        /// <summary>
        /// Also wired to the short name box, so edits in either name box revalidate.
        /// </summary>
        private void brarovoTextName_EditValueChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        /// <summary>
        /// Disabling the schedule also makes BeforeNext skip its consistency check.
        /// </summary>
        private void checkOnlyInPeriod_CheckedChanged(object sender, EventArgs e)
        {
            var check = checkOnlyInPeriod.Checked;

            periodsSchedule.Enabled = check;
            radioGroupMatchPeriodForEachDish.Enabled = check;
            buttonAddDiscountPeriod.Enabled = check;
            buttonDeleteDiscountPeriod.Enabled = check;

            ValidateData();
        }

        private void radioGroupMatchPeriodForEachDish_EditValueChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        /// <summary>
        /// Формирует DiscountPeriodNative для дисконтки на основе количества записей на странице и выбранного графика работы.
        /// Если скидка действует не только в период или график не задан, возвращает null
        /// </summary>
        private DiscountPeriodNative LoadOutDiscountPeriodBySchedule()
        {
            // Example: period-only checked, no rows and an existing period gives no early return,
            // so that period's intervals are set to an empty array.
            if (!(discountTypeWrp.DiscountType.ApplyOnlyInPeriod && (periodsSchedule.Records.Count != 0 || discountTypeWrp.DiscountType.DiscountPeriod != null)))
                return null;

            // TimeOfDay drops any date part, so an end at the following midnight becomes zero, the
            // reverse of the conversion in OnActivate.
            var periodIntervals = (from PeriodsScheduleCtrl.Record record in periodsSchedule.Records
                                   select new Data.PeriodScheduleItem(record.StartTime.TimeOfDay, record.EndTime.TimeOfDay, record.SelectedDays.Select(Data.WeekDays.FromDayOfWeek).ToHashSet())).ToArray();
            if (discountTypeWrp.DiscountType.DiscountPeriod == null)
            {
                // Numbers the new period one past the count of existing periods; with 3 existing,
                // 4 is passed to the name format.
                var periodCount = DiscountManagmentEngine.GetDiscountPeriodList().Count() + 1;
                discountTypeWrp.DiscountType.DiscountPeriod = new DiscountPeriodNative(Guid.NewGuid(), string.Format(Resources.DiscountPeriodNameFormat, periodCount), periodIntervals);
            }
            // An existing period keeps its Guid and name, and only its intervals are replaced.
            discountTypeWrp.DiscountType.DiscountPeriod.Periods.Set(periodIntervals);

            return discountTypeWrp.DiscountType.DiscountPeriod;
        }

        private void buttonAddDiscountPeriod_Click(object sender, EventArgs e)
        {
            // Revalidates because the row count affects whether Next is allowed.
            periodsSchedule.Add();
            ValidateData();
        }

        private void buttonDeleteDiscountPeriod_Click(object sender, EventArgs e)
        {
            periodsSchedule.Delete();
            ValidateData();
        }

        /// <summary>
        /// Only toggles whether the value can be edited; ApplySettings stores the value only while
        /// the box is checked.
        /// </summary>
        private void chkMinOrderSum_CheckedChanged(object sender, EventArgs e)
        {
            txtMinOrderSum.Enabled = chkMinOrderSum.Checked;
        }

        /// <summary>
        /// The minimum-sum panel is enabled only for "DiscountCard". Switching to another type
        /// unchecks the box, and through chkMinOrderSum_CheckedChanged that also disables the
        /// editor.
        /// </summary>
        private void listBoxTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedType = (listBoxTypes.SelectedItem as NamedValue)?.Value;
            if (selectedType == null)
                return;

            var isDiscountCard = ((DiscountTypeFactory)selectedType).TypeName == "DiscountCard";

            pnlMinOrderSum.Enabled = isDiscountCard;
            if (!isDiscountCard)
                chkMinOrderSum.Checked = false;
        }

        /// <summary>
        /// The components container owns the tooltip controller and the info provider created in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts and layout come from resources. The minimum sum accepts 0 to 1,000,000 shown with
        /// two decimals, the short name is limited to 40 characters and the name to 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscountMainPage));
            this.labelName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkIsConfReq = new DevExpress.XtraEditors.CheckEdit();
            this.groupRestriction = new DevExpress.XtraEditors.GroupControl();
            this.buttonDeleteDiscountPeriod = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAddDiscountPeriod = new DevExpress.XtraEditors.SimpleButton();
            this.pnlMinOrderSum = new DevExpress.XtraEditors.PanelControl();
            this.txtMinOrderSum = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
            this.chkMinOrderSum = new DevExpress.XtraEditors.CheckEdit();
            this.periodsSchedule = new Brarovo.UI.Common.Controls.PeriodsScheduleCtrl();
            this.radioGroupMatchPeriodForEachDish = new DevExpress.XtraEditors.RadioGroup();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.checkOnlyInPeriod = new DevExpress.XtraEditors.CheckEdit();
            this.brarovoTextShortName = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
            this.brarovoTextName = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
            this.labelValidateInfo = new DevExpress.XtraEditors.LabelControl();
            this.infoProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.listBoxTypes = new DevExpress.XtraEditors.ListBoxControl();
            this.labelType = new DevExpress.XtraEditors.LabelControl();
            this.matchPeriodPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.schedulePanelControl = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsConfReq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRestriction)).BeginInit();
            this.groupRestriction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMinOrderSum)).BeginInit();
            this.pnlMinOrderSum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinOrderSum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMinOrderSum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupMatchPeriodForEachDish.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkOnlyInPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoTextShortName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoTextName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.matchPeriodPanelControl)).BeginInit();
            this.matchPeriodPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.schedulePanelControl)).BeginInit();
            this.schedulePanelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // checkIsConfReq
            // 
            resources.ApplyResources(this.checkIsConfReq, "checkIsConfReq");
            this.checkIsConfReq.Name = "checkIsConfReq";
            this.checkIsConfReq.Properties.Caption = resources.GetString("checkIsConfReq.Properties.Caption");
            // 
            // groupRestriction
            // 
            resources.ApplyResources(this.groupRestriction, "groupRestriction");
            this.groupRestriction.Controls.Add(this.pnlMinOrderSum);
            this.groupRestriction.Controls.Add(this.schedulePanelControl);
            this.groupRestriction.Controls.Add(this.matchPeriodPanelControl);
            this.groupRestriction.Name = "groupRestriction";
            // 
            // buttonDeleteDiscountPeriod
            // 
            resources.ApplyResources(this.buttonDeleteDiscountPeriod, "buttonDeleteDiscountPeriod");
            this.buttonDeleteDiscountPeriod.Name = "buttonDeleteDiscountPeriod";
            this.buttonDeleteDiscountPeriod.Click += new System.EventHandler(this.buttonDeleteDiscountPeriod_Click);
            // 
            // pnlMinOrderSum
            // 
            resources.ApplyResources(this.pnlMinOrderSum, "pnlMinOrderSum");
            this.pnlMinOrderSum.Controls.Add(this.txtMinOrderSum);
            this.pnlMinOrderSum.Controls.Add(this.chkMinOrderSum);
            this.pnlMinOrderSum.Name = "pnlMinOrderSum";
            // 
            // txtMinOrderSum
            // 
            this.txtMinOrderSum.AllowNegativNumber = false;
            this.txtMinOrderSum.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.txtMinOrderSum, "txtMinOrderSum");
            this.txtMinOrderSum.DataType = Brarovo.Framework.UI.Common.DataType.Decimal;
            this.txtMinOrderSum.MaxDecimalValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.txtMinOrderSum.MinDecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMinOrderSum.Name = "txtMinOrderSum";
            this.txtMinOrderSum.Properties.AllowNegativNumber = false;
            this.txtMinOrderSum.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.txtMinOrderSum.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("txtMinOrderSum.Properties.Appearance.BackColor")));
            this.txtMinOrderSum.Properties.Appearance.Options.UseBackColor = true;
            this.txtMinOrderSum.Properties.Appearance.Options.UseFont = true;
            this.txtMinOrderSum.Properties.ClearValueOnProprtiesChange = false;
            this.txtMinOrderSum.Properties.DataType = Brarovo.Framework.UI.Common.DataType.Decimal;
            this.txtMinOrderSum.Properties.DisplayFormat.FormatString = "n2";
            this.txtMinOrderSum.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMinOrderSum.Properties.EditFormat.FormatString = "n2";
            this.txtMinOrderSum.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMinOrderSum.Properties.ErrorCaption = resources.GetString("txtMinOrderSum.Properties.ErrorCaption");
            this.txtMinOrderSum.Properties.ErrorMessage = resources.GetString("txtMinOrderSum.Properties.ErrorMessage");
            this.txtMinOrderSum.Properties.Mask.EditMask = resources.GetString("txtMinOrderSum.Properties.Mask.EditMask");
            this.txtMinOrderSum.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtMinOrderSum.Properties.Mask.MaskType")));
            this.txtMinOrderSum.Properties.MaxDecimalValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.txtMinOrderSum.Properties.MaxLength = 100;
            this.txtMinOrderSum.Properties.MinDecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMinOrderSum.Properties.SelectAllOnEnter = true;
            this.txtMinOrderSum.SelectAllOnEnter = true;
            // 
            // chkMinOrderSum
            // 
            resources.ApplyResources(this.chkMinOrderSum, "chkMinOrderSum");
            this.chkMinOrderSum.Name = "chkMinOrderSum";
            this.chkMinOrderSum.Properties.Caption = resources.GetString("chkMinOrderSum.Properties.Caption");
            this.chkMinOrderSum.CheckedChanged += new System.EventHandler(this.chkMinOrderSum_CheckedChanged);
            // 
            // buttonAddDiscountPeriod
            // 
            resources.ApplyResources(this.buttonAddDiscountPeriod, "buttonAddDiscountPeriod");
            this.buttonAddDiscountPeriod.Name = "buttonAddDiscountPeriod";
            this.buttonAddDiscountPeriod.Click += new System.EventHandler(this.buttonAddDiscountPeriod_Click);
            // 
            // periodsSchedule
            // 
            resources.ApplyResources(this.periodsSchedule, "periodsSchedule");
            this.periodsSchedule.Name = "periodsSchedule";
            this.periodsSchedule.TreatNoRecordsAsError = true;
            // 
            // radioGroupMatchPeriodForEachDish
            // 
            resources.ApplyResources(this.radioGroupMatchPeriodForEachDish, "radioGroupMatchPeriodForEachDish");
            this.radioGroupMatchPeriodForEachDish.Name = "radioGroupMatchPeriodForEachDish";
            this.radioGroupMatchPeriodForEachDish.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupMatchPeriodForEachDish.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupMatchPeriodForEachDish.Properties.Items"), resources.GetString("radioGroupMatchPeriodForEachDish.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupMatchPeriodForEachDish.Properties.Items2"), resources.GetString("radioGroupMatchPeriodForEachDish.Properties.Items3"))});
            this.radioGroupMatchPeriodForEachDish.ToolTipController = this.toolTipController;
            this.radioGroupMatchPeriodForEachDish.EditValueChanged += new System.EventHandler(this.radioGroupMatchPeriodForEachDish_EditValueChanged);
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 60000;
            // 
            // checkOnlyInPeriod
            // 
            resources.ApplyResources(this.checkOnlyInPeriod, "checkOnlyInPeriod");
            this.checkOnlyInPeriod.Name = "checkOnlyInPeriod";
            this.checkOnlyInPeriod.Properties.Caption = resources.GetString("checkOnlyInPeriod.Properties.Caption");
            this.checkOnlyInPeriod.CheckedChanged += new System.EventHandler(this.checkOnlyInPeriod_CheckedChanged);
            // 
            // brarovoTextShortName
            // 
            this.brarovoTextShortName.AllowNegativNumber = true;
            this.brarovoTextShortName.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.brarovoTextShortName, "brarovoTextShortName");
            this.brarovoTextShortName.DataType = Brarovo.Framework.UI.Common.DataType.String;
            this.brarovoTextShortName.MaxDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.brarovoTextShortName.MinDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.brarovoTextShortName.Name = "brarovoTextShortName";
            this.brarovoTextShortName.Properties.AllowNegativNumber = true;
            this.brarovoTextShortName.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.brarovoTextShortName.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("brarovoTextShortName.Properties.Appearance.BackColor")));
            this.brarovoTextShortName.Properties.Appearance.Options.UseBackColor = true;
            this.brarovoTextShortName.Properties.ClearValueOnProprtiesChange = false;
            this.brarovoTextShortName.Properties.DataType = Brarovo.Framework.UI.Common.DataType.String;
            this.brarovoTextShortName.Properties.ErrorCaption = resources.GetString("brarovoTextShortName.Properties.ErrorCaption");
            this.brarovoTextShortName.Properties.ErrorMessage = resources.GetString("brarovoTextShortName.Properties.ErrorMessage");
            this.brarovoTextShortName.Properties.MaxDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.brarovoTextShortName.Properties.MaxLength = 40;
            this.brarovoTextShortName.Properties.MinDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.brarovoTextShortName.Properties.SelectAllOnEnter = true;
            this.brarovoTextShortName.SelectAllOnEnter = true;
            this.brarovoTextShortName.EditValueChanged += new System.EventHandler(this.brarovoTextName_EditValueChanged);
            // 
            // brarovoTextName
            // 
            this.brarovoTextName.AllowNegativNumber = true;
            this.brarovoTextName.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.brarovoTextName, "brarovoTextName");
            this.brarovoTextName.DataType = Brarovo.Framework.UI.Common.DataType.String;
            this.brarovoTextName.MaxDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.brarovoTextName.MinDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.brarovoTextName.Name = "brarovoTextName";
            this.brarovoTextName.Properties.AllowNegativNumber = true;
            this.brarovoTextName.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.brarovoTextName.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("brarovoTextName.Properties.Appearance.BackColor")));
            this.brarovoTextName.Properties.Appearance.Options.UseBackColor = true;
            this.brarovoTextName.Properties.ClearValueOnProprtiesChange = false;
            this.brarovoTextName.Properties.DataType = Brarovo.Framework.UI.Common.DataType.String;
            this.brarovoTextName.Properties.ErrorCaption = resources.GetString("brarovoTextName.Properties.ErrorCaption");
            this.brarovoTextName.Properties.ErrorMessage = resources.GetString("brarovoTextName.Properties.ErrorMessage");
            this.brarovoTextName.Properties.MaxDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.brarovoTextName.Properties.MaxLength = 100;
            this.brarovoTextName.Properties.MinDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.brarovoTextName.Properties.SelectAllOnEnter = true;
            this.brarovoTextName.SelectAllOnEnter = true;
            this.brarovoTextName.EditValueChanged += new System.EventHandler(this.brarovoTextName_EditValueChanged);
            // 
            // labelValidateInfo
            // 
            resources.ApplyResources(this.labelValidateInfo, "labelValidateInfo");
            this.labelValidateInfo.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelValidateInfo.Appearance.ForeColor")));
            this.labelValidateInfo.Name = "labelValidateInfo";
            // 
            // infoProvider
            // 
            this.infoProvider.ContainerControl = this;
            // 
            // listBoxTypes
            // 
            resources.ApplyResources(this.listBoxTypes, "listBoxTypes");
            this.listBoxTypes.Name = "listBoxTypes";
            this.listBoxTypes.SelectedIndexChanged += new System.EventHandler(this.listBoxTypes_SelectedIndexChanged);
            // 
            // labelType
            // 
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.Name = "labelType";
            // 
            // matchPeriodPanelControl
            // 
            resources.ApplyResources(this.matchPeriodPanelControl, "matchPeriodPanelControl");
            this.matchPeriodPanelControl.Controls.Add(this.radioGroupMatchPeriodForEachDish);
            this.matchPeriodPanelControl.Controls.Add(this.checkOnlyInPeriod);
            this.matchPeriodPanelControl.Name = "matchPeriodPanelControl";
            // 
            // schedulePanelControl
            // 
            resources.ApplyResources(this.schedulePanelControl, "schedulePanelControl");
            this.schedulePanelControl.Controls.Add(this.periodsSchedule);
            this.schedulePanelControl.Controls.Add(this.buttonAddDiscountPeriod);
            this.schedulePanelControl.Controls.Add(this.buttonDeleteDiscountPeriod);
            this.schedulePanelControl.Name = "schedulePanelControl";
            // 
            // DiscountMainPage
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("DiscountMainPage.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelValidateInfo);
            this.Controls.Add(this.groupRestriction);
            this.Controls.Add(this.listBoxTypes);
            this.Controls.Add(this.checkIsConfReq);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.brarovoTextShortName);
            this.Controls.Add(this.brarovoTextName);
            this.Name = "DiscountMainPage";
            ((System.ComponentModel.ISupportInitialize)(this.checkIsConfReq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRestriction)).EndInit();
            this.groupRestriction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMinOrderSum)).EndInit();
            this.pnlMinOrderSum.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtMinOrderSum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMinOrderSum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupMatchPeriodForEachDish.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkOnlyInPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoTextShortName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoTextName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.matchPeriodPanelControl)).EndInit();
            this.matchPeriodPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.schedulePanelControl)).EndInit();
            this.schedulePanelControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
