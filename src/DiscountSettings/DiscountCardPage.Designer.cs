namespace Brarovo.DiscountSystem.DiscountSettings
{
    partial class DiscountCardPage
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label labelCardTypeComment;
            System.Windows.Forms.Label labelDiscountApplicationPriority;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscountCardPage));
            Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory brarovoGridPercentMenuItemsFactory = new Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory();
            Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory brarovoGridSumMenuItemsFactory = new Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory();
            this.radioGroupDiscountType = new DevExpress.XtraEditors.RadioGroup();
            this.labelPercent = new System.Windows.Forms.Label();
            this.cardTypePercentSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.cardTypePercentLabel = new System.Windows.Forms.Label();
            this.cardTypeCommentMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.checkEditApplyForAllTypes = new DevExpress.XtraEditors.CheckEdit();
            this.gridControlPercentDiscountCategories = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
            this.gridViewDiscountPercentCategories = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnType = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.repositoryItemComboBoxType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumnPercent = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.repositoryItemSpinEditPercent = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.checkEditPrintDetailedInPrecheque = new DevExpress.XtraEditors.CheckEdit();
            this.groupCategoryIndependentDiscountSettings = new System.Windows.Forms.GroupBox();
            this.labelFixedDiscountSum = new System.Windows.Forms.Label();
            this.textEditFixedSum = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
            this.checkEditCanSetSum = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroupDiscountSumMode = new DevExpress.XtraEditors.RadioGroup();
            this.groupDiscountApplicationSettings = new System.Windows.Forms.GroupBox();
            this.radioGroupDiscountApplicationType = new DevExpress.XtraEditors.RadioGroup();
            this.spinEditDiscountApplicationPriority = new DevExpress.XtraEditors.SpinEdit();
            this.gridControlSumDiscountCategories = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
            this.gridViewSumDiscountCategories = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView();
            this.gridColumnCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnApplied = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.repositoryItemCheckEditApplied = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            labelCardTypeComment = new System.Windows.Forms.Label();
            labelDiscountApplicationPriority = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDiscountType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardTypePercentSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardTypeCommentMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditApplyForAllTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPercentDiscountCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDiscountPercentCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPrintDetailedInPrecheque.Properties)).BeginInit();
            this.groupCategoryIndependentDiscountSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFixedSum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCanSetSum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDiscountSumMode.Properties)).BeginInit();
            this.groupDiscountApplicationSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDiscountApplicationType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDiscountApplicationPriority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSumDiscountCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSumDiscountCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditApplied)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCardTypeComment
            // 
            resources.ApplyResources(labelCardTypeComment, "labelCardTypeComment");
            labelCardTypeComment.Name = "labelCardTypeComment";
            // 
            // labelDiscountApplicationPriority
            // 
            resources.ApplyResources(labelDiscountApplicationPriority, "labelDiscountApplicationPriority");
            labelDiscountApplicationPriority.Name = "labelDiscountApplicationPriority";
            // 
            // radioGroupDiscountType
            // 
            resources.ApplyResources(this.radioGroupDiscountType, "radioGroupDiscountType");
            this.radioGroupDiscountType.Name = "radioGroupDiscountType";
            this.radioGroupDiscountType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupDiscountType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDiscountType.Properties.Items"), resources.GetString("radioGroupDiscountType.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDiscountType.Properties.Items2"), resources.GetString("radioGroupDiscountType.Properties.Items3"))});
            this.radioGroupDiscountType.SelectedIndexChanged += new System.EventHandler(this.radioGroupDiscountType_SelectedIndexChanged);
            // 
            // labelPercent
            // 
            resources.ApplyResources(this.labelPercent, "labelPercent");
            this.labelPercent.Name = "labelPercent";
            // 
            // cardTypePercentSpinEdit
            // 
            resources.ApplyResources(this.cardTypePercentSpinEdit, "cardTypePercentSpinEdit");
            this.cardTypePercentSpinEdit.Name = "cardTypePercentSpinEdit";
            this.cardTypePercentSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cardTypePercentSpinEdit.Properties.DisplayFormat.FormatString = "n2";
            this.cardTypePercentSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cardTypePercentSpinEdit.Properties.EditFormat.FormatString = "n2";
            this.cardTypePercentSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cardTypePercentSpinEdit.Properties.Mask.EditMask = resources.GetString("cardTypePercentSpinEdit.Properties.Mask.EditMask");
            this.cardTypePercentSpinEdit.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.cardTypePercentSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cardTypePercentSpinEdit.Properties.NullText = resources.GetString("cardTypePercentSpinEdit.Properties.NullText");
            this.cardTypePercentSpinEdit.EditValueChanged += new System.EventHandler(this.radioGroupDiscountType_SelectedIndexChanged);
            // 
            // cardTypePercentLabel
            // 
            resources.ApplyResources(this.cardTypePercentLabel, "cardTypePercentLabel");
            this.cardTypePercentLabel.Name = "cardTypePercentLabel";
            // 
            // cardTypeCommentMemoEdit
            // 
            resources.ApplyResources(this.cardTypeCommentMemoEdit, "cardTypeCommentMemoEdit");
            this.cardTypeCommentMemoEdit.Name = "cardTypeCommentMemoEdit";
            // 
            // checkEditApplyForAllTypes
            // 
            resources.ApplyResources(this.checkEditApplyForAllTypes, "checkEditApplyForAllTypes");
            this.checkEditApplyForAllTypes.Name = "checkEditApplyForAllTypes";
            this.checkEditApplyForAllTypes.Properties.Caption = resources.GetString("checkEditApplyForAllTypes.Properties.Caption");
            this.checkEditApplyForAllTypes.CheckedChanged += new System.EventHandler(this.checkEditApplyForAllTypes_CheckedChanged);
            // 
            // gridControlPercentDiscountCategories
            // 
            resources.ApplyResources(this.gridControlPercentDiscountCategories, "gridControlPercentDiscountCategories");
            this.gridControlPercentDiscountCategories.ColumnsRemovingAvailable = true;
            this.gridControlPercentDiscountCategories.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControlPercentDiscountCategories.MainView = this.gridViewDiscountPercentCategories;
            this.gridControlPercentDiscountCategories.MenuItemsFactory = brarovoGridPercentMenuItemsFactory;
            this.gridControlPercentDiscountCategories.Name = "gridControlPercentDiscountCategories";
            this.gridControlPercentDiscountCategories.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBoxType,
            this.repositoryItemSpinEditPercent});
            this.gridControlPercentDiscountCategories.RestoreLayout = true;
            this.gridControlPercentDiscountCategories.ShowAddMenuItem = false;
            this.gridControlPercentDiscountCategories.ShowClipboardMenu = false;
            this.gridControlPercentDiscountCategories.ShowContextMenu = false;
            this.gridControlPercentDiscountCategories.ShowDeleteMenuItem = false;
            this.gridControlPercentDiscountCategories.ShowEditMenuItem = false;
            this.gridControlPercentDiscountCategories.UseMultyColumnSortHelper = false;
            this.gridControlPercentDiscountCategories.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDiscountPercentCategories});
            // 
            // gridViewDiscountPercentCategories
            // 
            this.gridViewDiscountPercentCategories.AllowCopy = false;
            this.gridViewDiscountPercentCategories.AllowCut = false;
            this.gridViewDiscountPercentCategories.AllowPaste = false;
            this.gridViewDiscountPercentCategories.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewDiscountPercentCategories.Appearance.FocusedCell.BackColor")));
            this.gridViewDiscountPercentCategories.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewDiscountPercentCategories.Appearance.FocusedCell.ForeColor")));
            this.gridViewDiscountPercentCategories.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewDiscountPercentCategories.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewDiscountPercentCategories.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewDiscountPercentCategories.Appearance.FocusedRow.BackColor")));
            this.gridViewDiscountPercentCategories.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewDiscountPercentCategories.Appearance.FocusedRow.ForeColor")));
            this.gridViewDiscountPercentCategories.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewDiscountPercentCategories.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewDiscountPercentCategories.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewDiscountPercentCategories.Appearance.HideSelectionRow.BackColor")));
            this.gridViewDiscountPercentCategories.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewDiscountPercentCategories.Appearance.HideSelectionRow.ForeColor")));
            this.gridViewDiscountPercentCategories.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewDiscountPercentCategories.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewDiscountPercentCategories.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewDiscountPercentCategories.Appearance.HorzLine.BackColor")));
            this.gridViewDiscountPercentCategories.Appearance.HorzLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewDiscountPercentCategories.Appearance.HorzLine.ForeColor")));
            this.gridViewDiscountPercentCategories.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewDiscountPercentCategories.Appearance.HorzLine.Options.UseForeColor = true;
            this.gridViewDiscountPercentCategories.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewDiscountPercentCategories.Appearance.OddRow.BackColor")));
            this.gridViewDiscountPercentCategories.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewDiscountPercentCategories.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewDiscountPercentCategories.Appearance.SelectedRow.BackColor")));
            this.gridViewDiscountPercentCategories.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewDiscountPercentCategories.Appearance.SelectedRow.ForeColor")));
            this.gridViewDiscountPercentCategories.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewDiscountPercentCategories.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewDiscountPercentCategories.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnName,
            this.gridColumnType,
            this.gridColumnPercent});
            this.gridViewDiscountPercentCategories.GridControl = this.gridControlPercentDiscountCategories;
            this.gridViewDiscountPercentCategories.Name = "gridViewDiscountPercentCategories";
            this.gridViewDiscountPercentCategories.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewDiscountPercentCategories.OptionsCustomization.AllowFilter = false;
            this.gridViewDiscountPercentCategories.OptionsCustomization.AllowGroup = false;
            this.gridViewDiscountPercentCategories.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridViewDiscountPercentCategories.OptionsFilter.AllowFilterEditor = false;
            this.gridViewDiscountPercentCategories.OptionsFilter.AllowMRUFilterList = false;
            this.gridViewDiscountPercentCategories.OptionsMenu.EnableColumnMenu = false;
            this.gridViewDiscountPercentCategories.OptionsMenu.EnableFooterMenu = false;
            this.gridViewDiscountPercentCategories.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewDiscountPercentCategories.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewDiscountPercentCategories.OptionsView.ShowDetailButtons = false;
            this.gridViewDiscountPercentCategories.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewDiscountPercentCategories.OptionsView.ShowGroupPanel = false;
            this.gridViewDiscountPercentCategories.OptionsView.ShowIndicator = false;
            this.gridViewDiscountPercentCategories.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridViewCategories_ShowingEditor);
            // 
            // gridColumnName
            // 
            resources.ApplyResources(this.gridColumnName, "gridColumnName");
            this.gridColumnName.FieldName = "Category";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.OptionsColumn.AllowEdit = false;
            this.gridColumnName.OptionsColumn.ReadOnly = true;
            // 
            // gridColumnType
            // 
            this.gridColumnType.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnType, "gridColumnType");
            this.gridColumnType.ColumnEdit = this.repositoryItemComboBoxType;
            this.gridColumnType.FieldName = "Type";
            this.gridColumnType.Name = "gridColumnType";
            // 
            // repositoryItemComboBoxType
            // 
            resources.ApplyResources(this.repositoryItemComboBoxType, "repositoryItemComboBoxType");
            this.repositoryItemComboBoxType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBoxType.Buttons"))))});
            this.repositoryItemComboBoxType.Name = "repositoryItemComboBoxType";
            this.repositoryItemComboBoxType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumnPercent
            // 
            this.gridColumnPercent.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnPercent, "gridColumnPercent");
            this.gridColumnPercent.ColumnEdit = this.repositoryItemSpinEditPercent;
            this.gridColumnPercent.FieldName = "Percent";
            this.gridColumnPercent.Name = "gridColumnPercent";
            // 
            // repositoryItemSpinEditPercent
            // 
            resources.ApplyResources(this.repositoryItemSpinEditPercent, "repositoryItemSpinEditPercent");
            this.repositoryItemSpinEditPercent.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEditPercent.Mask.EditMask = resources.GetString("repositoryItemSpinEditPercent.Mask.EditMask");
            this.repositoryItemSpinEditPercent.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemSpinEditPercent.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemSpinEditPercent.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.repositoryItemSpinEditPercent.Name = "repositoryItemSpinEditPercent";
            // 
            // checkEditPrintDetailedInPrecheque
            // 
            resources.ApplyResources(this.checkEditPrintDetailedInPrecheque, "checkEditPrintDetailedInPrecheque");
            this.checkEditPrintDetailedInPrecheque.Name = "checkEditPrintDetailedInPrecheque";
            this.checkEditPrintDetailedInPrecheque.Properties.Caption = resources.GetString("checkEditPrintDetailedInPrecheque.Properties.Caption");
            // 
            // groupCategoryIndependentDiscountSettings
            // 
            resources.ApplyResources(this.groupCategoryIndependentDiscountSettings, "groupCategoryIndependentDiscountSettings");
            this.groupCategoryIndependentDiscountSettings.Controls.Add(this.labelFixedDiscountSum);
            this.groupCategoryIndependentDiscountSettings.Controls.Add(this.textEditFixedSum);
            this.groupCategoryIndependentDiscountSettings.Controls.Add(this.checkEditCanSetSum);
            this.groupCategoryIndependentDiscountSettings.Controls.Add(this.radioGroupDiscountSumMode);
            this.groupCategoryIndependentDiscountSettings.Controls.Add(this.radioGroupDiscountType);
            this.groupCategoryIndependentDiscountSettings.Controls.Add(this.cardTypePercentLabel);
            this.groupCategoryIndependentDiscountSettings.Controls.Add(this.cardTypePercentSpinEdit);
            this.groupCategoryIndependentDiscountSettings.Controls.Add(this.labelPercent);
            this.groupCategoryIndependentDiscountSettings.Name = "groupCategoryIndependentDiscountSettings";
            this.groupCategoryIndependentDiscountSettings.TabStop = false;
            // 
            // labelFixedDiscountSum
            // 
            resources.ApplyResources(this.labelFixedDiscountSum, "labelFixedDiscountSum");
            this.labelFixedDiscountSum.Name = "labelFixedDiscountSum";
            // 
            // textEditFixedSum
            // 
            resources.ApplyResources(this.textEditFixedSum, "textEditFixedSum");
            this.textEditFixedSum.Name = "textEditFixedSum";
            this.textEditFixedSum.Properties.AllowNegativNumber = false;
            this.textEditFixedSum.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.textEditFixedSum.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textEditFixedSum.Properties.Appearance.BackColor")));
            this.textEditFixedSum.Properties.Appearance.Options.UseBackColor = true;
            this.textEditFixedSum.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditFixedSum.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditFixedSum.Properties.DataType = Brarovo.Framework.UI.Common.DataType.NaturalNumber;
            this.textEditFixedSum.Properties.DisplayFormat.FormatString = "n2";
            this.textEditFixedSum.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditFixedSum.Properties.EditFormat.FormatString = "n2";
            this.textEditFixedSum.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditFixedSum.Properties.Mask.EditMask = resources.GetString("textEditFixedSum.Properties.Mask.EditMask");
            this.textEditFixedSum.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditFixedSum.Properties.Mask.MaskType")));
            this.textEditFixedSum.Properties.MaxDecimalValue = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.textEditFixedSum.Properties.MaxLength = 13;
            this.textEditFixedSum.Properties.MinDecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // checkEditCanSetSum
            // 
            resources.ApplyResources(this.checkEditCanSetSum, "checkEditCanSetSum");
            this.checkEditCanSetSum.Name = "checkEditCanSetSum";
            this.checkEditCanSetSum.Properties.Caption = resources.GetString("checkEditCanSetSum.Properties.Caption");
            this.checkEditCanSetSum.CheckedChanged += new System.EventHandler(this.checkEditCanSetSum_CheckedChanged);
            // 
            // radioGroupDiscountSumMode
            // 
            resources.ApplyResources(this.radioGroupDiscountSumMode, "radioGroupDiscountSumMode");
            this.radioGroupDiscountSumMode.Name = "radioGroupDiscountSumMode";
            this.radioGroupDiscountSumMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupDiscountSumMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDiscountSumMode.Properties.Items"), resources.GetString("radioGroupDiscountSumMode.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDiscountSumMode.Properties.Items2"), resources.GetString("radioGroupDiscountSumMode.Properties.Items3"))});
            this.radioGroupDiscountSumMode.SelectedIndexChanged += new System.EventHandler(this.radioGroupDiscountSumMode_SelectedIndexChanged);
            // 
            // groupDiscountApplicationSettings
            // 
            this.groupDiscountApplicationSettings.Controls.Add(this.radioGroupDiscountApplicationType);
            this.groupDiscountApplicationSettings.Controls.Add(labelDiscountApplicationPriority);
            this.groupDiscountApplicationSettings.Controls.Add(this.spinEditDiscountApplicationPriority);
            resources.ApplyResources(this.groupDiscountApplicationSettings, "groupDiscountApplicationSettings");
            this.groupDiscountApplicationSettings.Name = "groupDiscountApplicationSettings";
            this.groupDiscountApplicationSettings.TabStop = false;
            // 
            // radioGroupDiscountApplicationType
            // 
            resources.ApplyResources(this.radioGroupDiscountApplicationType, "radioGroupDiscountApplicationType");
            this.radioGroupDiscountApplicationType.Name = "radioGroupDiscountApplicationType";
            this.radioGroupDiscountApplicationType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupDiscountApplicationType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDiscountApplicationType.Properties.Items"), resources.GetString("radioGroupDiscountApplicationType.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDiscountApplicationType.Properties.Items2"), resources.GetString("radioGroupDiscountApplicationType.Properties.Items3"))});
            this.radioGroupDiscountApplicationType.SelectedIndexChanged += new System.EventHandler(this.radioGroupDiscountApplicationType_SelectedIndexChanged);
            // 
            // spinEditDiscountApplicationPriority
            // 
            resources.ApplyResources(this.spinEditDiscountApplicationPriority, "spinEditDiscountApplicationPriority");
            this.spinEditDiscountApplicationPriority.Name = "spinEditDiscountApplicationPriority";
            this.spinEditDiscountApplicationPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditDiscountApplicationPriority.Properties.DisplayFormat.FormatString = "n0";
            this.spinEditDiscountApplicationPriority.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditDiscountApplicationPriority.Properties.EditFormat.FormatString = "n0";
            this.spinEditDiscountApplicationPriority.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditDiscountApplicationPriority.Properties.Mask.EditMask = resources.GetString("spinEditDiscountApplicationPriority.Properties.Mask.EditMask");
            this.spinEditDiscountApplicationPriority.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.spinEditDiscountApplicationPriority.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // gridControlSumDiscountCategories
            // 
            resources.ApplyResources(this.gridControlSumDiscountCategories, "gridControlSumDiscountCategories");
            this.gridControlSumDiscountCategories.ColumnsRemovingAvailable = true;
            this.gridControlSumDiscountCategories.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControlSumDiscountCategories.MainView = this.gridViewSumDiscountCategories;
            this.gridControlSumDiscountCategories.MenuItemsFactory = brarovoGridSumMenuItemsFactory;
            this.gridControlSumDiscountCategories.Name = "gridControlSumDiscountCategories";
            this.gridControlSumDiscountCategories.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEditApplied});
            this.gridControlSumDiscountCategories.RestoreLayout = true;
            this.gridControlSumDiscountCategories.ShowAddMenuItem = false;
            this.gridControlSumDiscountCategories.ShowClipboardMenu = false;
            this.gridControlSumDiscountCategories.ShowContextMenu = false;
            this.gridControlSumDiscountCategories.ShowDeleteMenuItem = false;
            this.gridControlSumDiscountCategories.ShowEditMenuItem = false;
            this.gridControlSumDiscountCategories.UseMultyColumnSortHelper = false;
            this.gridControlSumDiscountCategories.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSumDiscountCategories});
            // 
            // gridViewSumDiscountCategories
            // 
            this.gridViewSumDiscountCategories.AllowCopy = false;
            this.gridViewSumDiscountCategories.AllowCut = false;
            this.gridViewSumDiscountCategories.AllowPaste = false;
            this.gridViewSumDiscountCategories.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewSumDiscountCategories.Appearance.FocusedCell.BackColor")));
            this.gridViewSumDiscountCategories.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewSumDiscountCategories.Appearance.FocusedCell.ForeColor")));
            this.gridViewSumDiscountCategories.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewSumDiscountCategories.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewSumDiscountCategories.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewSumDiscountCategories.Appearance.FocusedRow.BackColor")));
            this.gridViewSumDiscountCategories.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewSumDiscountCategories.Appearance.FocusedRow.ForeColor")));
            this.gridViewSumDiscountCategories.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewSumDiscountCategories.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewSumDiscountCategories.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewSumDiscountCategories.Appearance.HideSelectionRow.BackColor")));
            this.gridViewSumDiscountCategories.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewSumDiscountCategories.Appearance.HideSelectionRow.ForeColor")));
            this.gridViewSumDiscountCategories.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewSumDiscountCategories.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewSumDiscountCategories.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewSumDiscountCategories.Appearance.HorzLine.BackColor")));
            this.gridViewSumDiscountCategories.Appearance.HorzLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewSumDiscountCategories.Appearance.HorzLine.ForeColor")));
            this.gridViewSumDiscountCategories.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewSumDiscountCategories.Appearance.HorzLine.Options.UseForeColor = true;
            this.gridViewSumDiscountCategories.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewSumDiscountCategories.Appearance.OddRow.BackColor")));
            this.gridViewSumDiscountCategories.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewSumDiscountCategories.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewSumDiscountCategories.Appearance.SelectedRow.BackColor")));
            this.gridViewSumDiscountCategories.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewSumDiscountCategories.Appearance.SelectedRow.ForeColor")));
            this.gridViewSumDiscountCategories.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewSumDiscountCategories.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewSumDiscountCategories.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnCategory,
            this.gridColumnApplied});
            this.gridViewSumDiscountCategories.GridControl = this.gridControlSumDiscountCategories;
            this.gridViewSumDiscountCategories.Name = "gridViewSumDiscountCategories";
            this.gridViewSumDiscountCategories.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewSumDiscountCategories.OptionsCustomization.AllowFilter = false;
            this.gridViewSumDiscountCategories.OptionsCustomization.AllowGroup = false;
            this.gridViewSumDiscountCategories.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridViewSumDiscountCategories.OptionsFilter.AllowFilterEditor = false;
            this.gridViewSumDiscountCategories.OptionsFilter.AllowMRUFilterList = false;
            this.gridViewSumDiscountCategories.OptionsMenu.EnableColumnMenu = false;
            this.gridViewSumDiscountCategories.OptionsMenu.EnableFooterMenu = false;
            this.gridViewSumDiscountCategories.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewSumDiscountCategories.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewSumDiscountCategories.OptionsView.ShowDetailButtons = false;
            this.gridViewSumDiscountCategories.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewSumDiscountCategories.OptionsView.ShowGroupPanel = false;
            this.gridViewSumDiscountCategories.OptionsView.ShowIndicator = false;
            this.gridViewSumDiscountCategories.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewSumDiscountCategories_CellValueChanged);
            // 
            // gridColumnCategory
            // 
            resources.ApplyResources(this.gridColumnCategory, "gridColumnCategory");
            this.gridColumnCategory.FieldName = "Category";
            this.gridColumnCategory.Name = "gridColumnCategory";
            this.gridColumnCategory.OptionsColumn.AllowEdit = false;
            this.gridColumnCategory.OptionsColumn.ReadOnly = true;
            // 
            // gridColumnApplied
            // 
            this.gridColumnApplied.BoundedDataId = null;
            resources.ApplyResources(this.gridColumnApplied, "gridColumnApplied");
            this.gridColumnApplied.ColumnEdit = this.repositoryItemCheckEditApplied;
            this.gridColumnApplied.FieldName = "IsApplied";
            this.gridColumnApplied.Name = "gridColumnApplied";
            // 
            // repositoryItemCheckEditApplied
            // 
            resources.ApplyResources(this.repositoryItemCheckEditApplied, "repositoryItemCheckEditApplied");
            this.repositoryItemCheckEditApplied.Name = "repositoryItemCheckEditApplied";
            // 
            // DiscountCardPage
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("DiscountCardPage.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControlSumDiscountCategories);
            this.Controls.Add(this.groupDiscountApplicationSettings);
            this.Controls.Add(this.groupCategoryIndependentDiscountSettings);
            this.Controls.Add(this.checkEditPrintDetailedInPrecheque);
            this.Controls.Add(this.gridControlPercentDiscountCategories);
            this.Controls.Add(this.checkEditApplyForAllTypes);
            this.Controls.Add(labelCardTypeComment);
            this.Controls.Add(this.cardTypeCommentMemoEdit);
            this.Name = "DiscountCardPage";
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDiscountType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardTypePercentSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardTypeCommentMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditApplyForAllTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPercentDiscountCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDiscountPercentCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPrintDetailedInPrecheque.Properties)).EndInit();
            this.groupCategoryIndependentDiscountSettings.ResumeLayout(false);
            this.groupCategoryIndependentDiscountSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFixedSum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCanSetSum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDiscountSumMode.Properties)).EndInit();
            this.groupDiscountApplicationSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDiscountApplicationType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDiscountApplicationPriority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSumDiscountCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSumDiscountCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditApplied)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.RadioGroup radioGroupDiscountType;
        private System.Windows.Forms.Label labelPercent;
        private DevExpress.XtraEditors.SpinEdit cardTypePercentSpinEdit;
        private DevExpress.XtraEditors.MemoEdit cardTypeCommentMemoEdit;
        private DevExpress.XtraEditors.CheckEdit checkEditApplyForAllTypes;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid gridControlPercentDiscountCategories;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView gridViewDiscountPercentCategories;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxType;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn gridColumnType;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn gridColumnPercent;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditPercent;
        private DevExpress.XtraEditors.CheckEdit checkEditPrintDetailedInPrecheque;
        private System.Windows.Forms.GroupBox groupCategoryIndependentDiscountSettings;
        private System.Windows.Forms.GroupBox groupDiscountApplicationSettings;
        private DevExpress.XtraEditors.RadioGroup radioGroupDiscountApplicationType;
        private DevExpress.XtraEditors.SpinEdit spinEditDiscountApplicationPriority;
        private System.Windows.Forms.Label cardTypePercentLabel;
        private DevExpress.XtraEditors.RadioGroup radioGroupDiscountSumMode;
        private DevExpress.XtraEditors.CheckEdit checkEditCanSetSum;
        private System.Windows.Forms.Label labelFixedDiscountSum;
        private Brarovo.Framework.UI.Common.BrarovoTextEdit textEditFixedSum;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid gridControlSumDiscountCategories;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView gridViewSumDiscountCategories;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCategory;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn gridColumnApplied;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditApplied;
    }
}
