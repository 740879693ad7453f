/*
 * Edits a discount card type held in a wrapper as one wizard page. OnActivate copies the stored
 * type into the editors, or loads defaults when the wrapped type is not a DiscountCardTypeNative.
 * The event handlers keep enabling and visibility in step, and BeforeNext writes everything back
 * through ApplySettings. Two category lists are shared: percent rows taken from the type or the
 * engine, and sum rows rebuilt from them, whose IsApplied checkbox maps back onto percent 1 or 0.
 * isSumMode chooses which grid and editors are shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

using Brarovo.DiscountSystem.DiscountTypes;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Controls.WizardControl;

namespace Brarovo.DiscountSystem.DiscountSettings
{
    public partial class DiscountCardPage : WizardPage
    {
        /// <summary>
        /// Reapplied as the percent editor's upper bound each time the type radio group or the
        /// percent value changes, since both events share one handler.
        /// </summary>
        private const int MaxExtraCharge = 100;
        private const int DefaultPercent = 1;

        /// <summary>
        /// The cast in CurrentDiscountApplicationType relies on this order: radio index 0 is
        /// Parallel and index 1 is Serial.
        /// </summary>
        private enum DiscountApplicationType
        {
            Parallel,
            Serial
        }

        /// <summary>
        /// Set only by the parameterised constructor, yet OnActivate and ApplySettings read it, so
        /// the page must be built with that constructor.
        /// </summary>
        private readonly DiscountTypeWrp discountTypeWrp;
        /// <summary>
        /// Null until OnActivate. The same list object is bound to the percent grid and handed to
        /// the type in ApplySettings, so grid edits land in it directly.
        /// </summary>
        private IList<PercentDiscountInCategory> percentDiscountInCategories;
        /// <summary>
        /// Holds one row per percent row, in the same order.
        /// gridViewSumDiscountCategories_CellValueChanged pairs the two lists by index.
        /// </summary>
        private readonly IList<SumDiscountInCategory> sumDiscountInCategories = new List<SumDiscountInCategory>();
        /// <summary>
        /// Mirrors index 1 of radioGroupDiscountSumMode and is stored as FixedSumMode.
        /// </summary>
        private bool isSumMode = false;

        public DiscountCardPage()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the combo repository item.
            repositoryItemComboBoxType.Items.AddRange(PercentDiscountInCategory.Types);
            // Selecting all on focus lets typing replace the current value.
            cardTypePercentSpinEdit.GotFocus += CardTypePercentSpinEdit_GotFocus;
            cardTypeCommentMemoEdit.GotFocus += CardTypeCommentMemoEdit_GotFocus;
        }

        public DiscountCardPage(DiscountTypeWrp discountTypeWrp) : this()
        {
            this.discountTypeWrp = discountTypeWrp;
        }

        public override bool BeforeNext()
        {
            // Writes the editors into the type before the base class decides whether to move on.
            ApplySettings();
            return base.BeforeNext();
        }

        public override void OnActivate(bool byNextButton)
        {
            var discountTypeNative = discountTypeWrp.DiscountType as DiscountCardTypeNative;
            if (discountTypeNative != null) {
                // The sign is split from the magnitude: a stored Percent of -5 shows as 5 with the
                // second type radio item selected.
                cardTypePercentSpinEdit.Text = Convert.ToString(Math.Abs(discountTypeNative.Percent));
                radioGroupDiscountType.SelectedIndex = (discountTypeNative.Percent < 0) ? 1 : 0;

                cardTypeCommentMemoEdit.Text = discountTypeNative.Comment;
                checkEditApplyForAllTypes.Checked = !discountTypeNative.IsCategorisedDiscount;
                checkEditPrintDetailedInPrecheque.Checked = discountTypeNative.PrintDetailedInPrecheque;

                // A stored priority means Serial; none means Parallel. The radio items follow
                // the enum order.
                radioGroupDiscountApplicationType.SelectedIndex = (int)(discountTypeNative.ApplicationPriority.HasValue ? DiscountApplicationType.Serial : DiscountApplicationType.Parallel);
                // With no stored priority, the editor is prefilled with the next free one so that
                // switching to Serial has a usable value.
                spinEditDiscountApplicationPriority.Value = discountTypeNative.ApplicationPriority ?? GetFreeApplicationPriority();

                // Falls back to the engine's category list when the type has none of its own.
                percentDiscountInCategories = discountTypeNative.DiscountInCategory ?? DiscountManagmentEngine.GetDiscountInCategories();
                UpdateSumDiscountInCategories();

                // Setting the index can fire radioGroupDiscountSumMode_SelectedIndexChanged, which
                // forces CanSetSum on. CanSetSum is therefore restored after this line, and
                // isSumMode is set directly because the event does not fire when the index is
                // unchanged.
                radioGroupDiscountSumMode.SelectedIndex = discountTypeNative.FixedSumMode ? 1 : 0;
                isSumMode = discountTypeNative.FixedSumMode;
                checkEditCanSetSum.Checked = discountTypeNative.CanSetSum;
                textEditFixedSum.EditValue = Math.Abs(discountTypeNative.Sum);
            }
            else {
                // Priority, sum mode and fixed sum editors keep whatever state they already had.
                cardTypePercentSpinEdit.Text = "0";
                radioGroupDiscountType.SelectedIndex = 0;

                cardTypeCommentMemoEdit.Text = "";
                checkEditApplyForAllTypes.Checked = true;
                checkEditPrintDetailedInPrecheque.Checked = true;

                percentDiscountInCategories = DiscountManagmentEngine.GetDiscountInCategories();
                UpdateSumDiscountInCategories();
            }

            // Bound only after both lists are filled. The sum list instance never changes, so
            // rebinding it just reattaches the same object.
            gridControlPercentDiscountCategories.DataSource = percentDiscountInCategories;
            gridControlSumDiscountCategories.DataSource = sumDiscountInCategories;
            gridControlPercentDiscountCategories.RefreshDataSource();
            EnableControls();
            UpdateDiscountModeControlsVisibility();
        }

        /// <summary>
        /// Rebuilds the sum rows from the current percents: a row is applied only when its Percent
        /// is above zero, so 5 gives checked while 0 or a negative value gives unchecked.
        /// </summary>
        private void UpdateSumDiscountInCategories()
        {
            sumDiscountInCategories.Clear();
            foreach (var percentDiscountInCategory in percentDiscountInCategories) {
                sumDiscountInCategories.Add(new SumDiscountInCategory(percentDiscountInCategory.Id, percentDiscountInCategory.Category, percentDiscountInCategory.Percent > 0));
            }
            gridControlSumDiscountCategories.RefreshDataSource();
        }

        public override bool ValidatePageState( out string validationResult )
        {
            if (!base.ValidatePageState( out validationResult )) {
                return false;
            }
            // When the discount is per category, at least one row must have a Type other than
            // None. The page message is joined by commas with any base message, and empty parts
            // are dropped.
            if (!checkEditApplyForAllTypes.Checked && percentDiscountInCategories != null) {
                if (percentDiscountInCategories.All( dic => dic.Type == Brarovo.GuiCommon.Properties.Resources.DiscountInCategoryNone )) {
                    validationResult = string.Join(
                        ",",
                        new[] { Brarovo.GuiCommon.Properties.Resources.DiscountCardPageValidateMessage, validationResult }.Where( str => !string.IsNullOrEmpty( str ) ).ToArray() );
                    return false;
                }
            }
            return true;
        }

        private void ApplySettings()
        {
            var discountTypeNative = discountTypeWrp.DiscountType as DiscountCardTypeNative;
            if (discountTypeNative != null) {
                // For example, a spin value of 7 with the second type radio item selected stores
                // -7.
                discountTypeNative.Percent = Math.Abs(cardTypePercentSpinEdit.Value)*((radioGroupDiscountType.SelectedIndex == 0) ? 1 : -1);
                discountTypeNative.Comment = cardTypeCommentMemoEdit.Text.Trim();
                discountTypeNative.IsCategorisedDiscount = !checkEditApplyForAllTypes.Checked;
                discountTypeNative.PrintDetailedInPrecheque = checkEditPrintDetailedInPrecheque.Checked;
                discountTypeNative.DiscountInCategory = percentDiscountInCategories;
                // Parallel application is stored as no priority, and Serial stores the spin value.
                discountTypeNative.ApplicationPriority = CurrentDiscountApplicationType == DiscountApplicationType.Parallel
                                                             ? null
                                                             : (int?)spinEditDiscountApplicationPriority.Value;
                discountTypeNative.FixedSumMode = isSumMode;
                discountTypeNative.CanSetSum = checkEditCanSetSum.Checked;
                // Same sign rule as Percent. An empty fixed sum editor, which its null-input
                // setting allows, is stored as no sum.
                discountTypeNative.Sum = (decimal)(textEditFixedSum.EditValue ?? 0m)*(radioGroupDiscountType.SelectedIndex == 0 ? 1 : -1);
            }
        }

        private void EnableControls()
        {
            // With no categories the page cannot switch to per-category mode, because the checkbox
            // is disabled.
            checkEditApplyForAllTypes.Enabled = percentDiscountInCategories != null && percentDiscountInCategories.Count > 0;
            checkEditPrintDetailedInPrecheque.Enabled = !checkEditApplyForAllTypes.Checked;
            gridControlPercentDiscountCategories.Enabled = !checkEditApplyForAllTypes.Checked;
            gridControlSumDiscountCategories.Enabled = !checkEditApplyForAllTypes.Checked;
            EnableGroupCategoryIndependentDiscountSettings();

            labelPercent.Enabled = checkEditApplyForAllTypes.Checked;
            cardTypePercentSpinEdit.Enabled = checkEditApplyForAllTypes.Checked;
            textEditFixedSum.Enabled = !checkEditCanSetSum.Checked;
        }

        private void EnableGroupCategoryIndependentDiscountSettings()
        {
            // Sum mode keeps the group usable even when the discount is per category.
            groupCategoryIndependentDiscountSettings.Enabled = checkEditApplyForAllTypes.Checked || isSumMode;
        }

        /// <summary>
        /// Max over the nullable priorities skips nulls and gives null when none exist, which
        /// becomes 0 + 1. For example, priorities 3, null and 5 give 6.
        /// </summary>
        private static int GetFreeApplicationPriority()
        {
            return DiscountManagmentEngine
                       .GetDiscountTypes( false )
                       .OfType<DiscountCardTypeNative>()
                       .Max( discountType => discountType.ApplicationPriority )
                       .GetValueOrDefault() + 1;
        }

        /// <summary>
        /// Also wired to the percent editor's EditValueChanged.
        /// </summary>
        private void radioGroupDiscountType_SelectedIndexChanged( object sender, EventArgs e )
        {
            cardTypePercentSpinEdit.Properties.MaxValue = MaxExtraCharge;
        }

        private void CardTypeCommentMemoEdit_GotFocus( object sender, EventArgs e )
        {
            cardTypeCommentMemoEdit.SelectAll();
        }

        private void CardTypePercentSpinEdit_GotFocus( object sender, EventArgs e )
        {
            cardTypePercentSpinEdit.SelectAll();
        }

        private void checkEditApplyForAllTypes_CheckedChanged( object sender, EventArgs e )
        {
            EnableControls();
            UpdateGridControlCategoriesVisibility();
        }

        /// <summary>
        /// Blocks editing the Percent cell on rows whose Type is None. The Type cell stays
        /// editable, so a row can be given a type first.
        /// </summary>
        private void gridViewCategories_ShowingEditor( object sender, CancelEventArgs e )
        {
            if ((((PercentDiscountInCategory)gridViewDiscountPercentCategories.GetFocusedRow()).Type == Brarovo.GuiCommon.Properties.Resources.DiscountInCategoryNone) &&
                (gridViewDiscountPercentCategories.FocusedColumn == gridColumnPercent)) {
                e.Cancel = true;
            }
        }

        private void radioGroupDiscountApplicationType_SelectedIndexChanged( object sender, EventArgs e )
        {
            // The priority is only meaningful for Serial application.
            spinEditDiscountApplicationPriority.Enabled = CurrentDiscountApplicationType == DiscountApplicationType.Serial;
        }

        private DiscountApplicationType CurrentDiscountApplicationType
        {
            get { return (DiscountApplicationType)radioGroupDiscountApplicationType.SelectedIndex; }
        }

        /// <summary>
        /// Entering sum mode rebuilds the sum rows from the current percents and forces CanSetSum
        /// on. The fixed sum editor is disabled explicitly because the checkbox handler does not
        /// run when the box was already checked.
        /// </summary>
        private void radioGroupDiscountSumMode_SelectedIndexChanged( object sender, EventArgs e )
        {
            isSumMode = radioGroupDiscountSumMode.SelectedIndex == 1;
            EnableGroupCategoryIndependentDiscountSettings();
            UpdateDiscountModeControlsVisibility();
            UpdateSumDiscountInCategories();
            if (isSumMode) {
                checkEditCanSetSum.Checked = true;
                textEditFixedSum.Enabled = false;
            }
        }

        private void UpdateDiscountModeControlsVisibility()
        {
            cardTypePercentLabel.Visible = !isSumMode;
            cardTypePercentSpinEdit.Visible = !isSumMode;
            labelPercent.Visible = !isSumMode;
            checkEditCanSetSum.Visible = isSumMode;
            labelFixedDiscountSum.Visible = isSumMode;
            textEditFixedSum.Visible = isSumMode;
            UpdateGridControlCategoriesVisibility();
        }

        private void UpdateGridControlCategoriesVisibility()
        {
            gridControlPercentDiscountCategories.Visible = !isSumMode;
            gridControlSumDiscountCategories.Visible = isSumMode;
        }

        private void checkEditCanSetSum_CheckedChanged( object sender, EventArgs e )
        {
            textEditFixedSum.Enabled = !checkEditCanSetSum.Checked;
        }

        /// <summary>
        /// Maps each sum row back to its percent row by index. Checking a row whose percent is 0
        /// sets it to 1, and unchecking a row above 0 sets it to 0. Existing non-zero percents on
        /// checked rows are left untouched.
        /// </summary>
        private void gridViewSumDiscountCategories_CellValueChanged( object sender, CellValueChangedEventArgs e )
        {
            if (!isSumMode) {
                return;
            }
            for (var i = 0; i < percentDiscountInCategories.Count; ++i) {
                const decimal oneProcent = 1;

                if (sumDiscountInCategories[i].IsApplied && percentDiscountInCategories[i].Percent == 0) {
                    percentDiscountInCategories[i].SetDiscount(oneProcent);
                }
                if (!sumDiscountInCategories[i].IsApplied && percentDiscountInCategories[i].Percent > 0) {
                    percentDiscountInCategories[i].SetDiscount(0);
                }
            }

            gridControlPercentDiscountCategories.RefreshDataSource();
        }
    }
}
