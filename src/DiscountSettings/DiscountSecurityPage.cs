/*
 * Edits which roles may apply a discount type and whether applying it needs confirmation. Load
 * fills the rights list and the confirm combo from all roles and pre-checks administrator roles.
 * When the page is reached forward, OnActivate overwrites those controls from the type's current
 * Rights. ValidateData keeps the wizard's Next button disabled while confirmation is on but no
 * role is picked, and BeforeNext replaces Rights with a new object built from the controls.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.WizardControl;
using Brarovo.GuiCommon.Properties;
using Brarovo.Data;
using Brarovo.DiscountSystem.DiscountTypes;
using Brarovo.Framework.Data;
using System.Linq;

namespace Brarovo.DiscountSystem.DiscountSettings {

	public class DiscountSecurityPage : WizardPage {

		/// <summary>
		/// Тип скидки.
		/// </summary>
		private readonly DiscountTypeWrp discountTypeWrp;

		/// <summary>
		/// Роли.
		/// </summary>
		private IList systemRoles;

		#region Designer code

		private DevExpress.XtraEditors.CheckedListBoxControl checkedListRights;
		private DevExpress.XtraEditors.CheckEdit checkEditSecondTime;
		private DevExpress.XtraEditors.CheckEdit checkEditConfirm;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxConfirm;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private System.ComponentModel.IContainer components;
		private LabelControl labelValidateInfo;

		#endregion Designer code

		/// <summary>
		/// Leaves discountTypeWrp null, yet OnActivate (when going forward) and ApplySettings
		/// dereference it.
		/// </summary>
		public DiscountSecurityPage() {
			InitializeComponent();
		}

		public DiscountSecurityPage(DiscountTypeWrp discountTypeWrp)
			: this() {
			this.discountTypeWrp = discountTypeWrp;
		}

		public override bool BeforeNext() {
			ApplySettings();
			return base.BeforeNext();
		}

		/// <summary>
		/// Relies on Load having run: list item i and systemRoles[i] are the same role because both
		/// are filled in one pass. Roles are compared by Id. When activated other than by Next, the
		/// controls keep their current values and are only revalidated.
		/// </summary>
		public override void OnActivate(bool byNextButton) {
			if (byNextButton) {
				if (discountTypeWrp.DiscountType != null && discountTypeWrp.DiscountType.Rights != null) {
					for (int i = 0; i < systemRoles.Count; i++) {
						checkedListRights.Items[i].CheckState = CheckState.Unchecked;
						foreach (RoleIdentifier roleId in discountTypeWrp.DiscountType.Rights.AllowedRoles) {
							if (roleId.Id == ((RoleIdentifier)systemRoles[i]).Id) {
								checkedListRights.Items[i].CheckState = CheckState.Checked;
							}
						}
					}
					checkEditConfirm.Checked = discountTypeWrp.DiscountType.Rights.MustBeConfirmed;
					checkEditSecondTime.Checked = discountTypeWrp.DiscountType.Rights.ForSecondSlidingOnly;
					if (discountTypeWrp.DiscountType.Rights.ConfirmedBy != null) {
						foreach (RoleIdentifier roleId in comboBoxConfirm.Properties.Items) {
							if (roleId.Id == discountTypeWrp.DiscountType.Rights.ConfirmedBy.Id) {
								comboBoxConfirm.SelectedItem = roleId;
								break;
							}
						}
					}
				}
			}
			ValidateData();
		}

		private void ValidateData() {
			bool isValid = true;
			string validateMessage = "";

			if (checkEditConfirm.Checked && comboBoxConfirm.SelectedItem == null) {
				isValid = false;
				validateMessage = Resources.DiscountSecurityPageValidateInfo;
			}

			// проставляем признак на возможность переходить дальше
			Wizard.buttonNext.Enabled = isValid;
			labelValidateInfo.Text = validateMessage;
		}

		/// <summary>
		/// Builds a fresh rights object instead of editing the old one. With confirmation off,
		/// ConfirmedBy and ForSecondSlidingOnly are cleared, whatever the disabled controls still
		/// show.
		/// </summary>
		private void ApplySettings() {
			DiscountRightsNative allowed = new DiscountRightsNative();
			foreach (int pos in checkedListRights.CheckedIndices) {
				allowed.AllowedRoles.Add((RoleIdentifier)systemRoles[pos]);
			}
			if (checkEditConfirm.Checked) {
				allowed.MustBeConfirmed = true;
				allowed.ConfirmedBy = (RoleIdentifier)comboBoxConfirm.SelectedItem;
				allowed.ForSecondSlidingOnly = checkEditSecondTime.Checked;
			} else {
				allowed.MustBeConfirmed = false;
				allowed.ConfirmedBy = null;
				allowed.ForSecondSlidingOnly = false;
			}
			discountTypeWrp.DiscountType.Rights = allowed;
		}

		/// <summary>
		/// The confirming role and the second-time option only matter when confirmation is on, so
		/// they are enabled together with it.
		/// </summary>
		private void checkEditConfirm_CheckedChanged(object sender, EventArgs e) {
			comboBoxConfirm.Enabled = checkEditConfirm.Checked;
			checkEditSecondTime.Enabled = checkEditConfirm.Checked;
			ValidateData();
		}

		/// <summary>
		/// Clearing the list drops the designer's placeholder item, so list positions line up with
		/// systemRoles for OnActivate and ApplySettings.
		/// </summary>
		private void DiscountSecurityPage_Load(object sender, EventArgs e) {
			// получаем все роли
			systemRoles = (from role in EntityManager.INSTANCE.GetAll<Role>() select new RoleIdentifier(role.Id, role.NameLocal, role.Administrator)).ToList();

			// заполняем контролы ролями
			checkedListRights.Items.Clear();
			foreach (RoleIdentifier role in systemRoles) {
				checkedListRights.Items.Add(role, role.IsAdministrator ? CheckState.Checked : CheckState.Unchecked);
			}
			comboBoxConfirm.Properties.Items.AddRange(systemRoles);
		}

		private void comboBoxConfirm_SelectedIndexChanged(object sender, EventArgs e) {
			ValidateData();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Events on checkEditConfirm and comboBoxConfirm drive ValidateData. Text editing in the
		/// combo is disabled, so only listed roles can be chosen.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscountSecurityPage));
			this.checkedListRights = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.checkEditSecondTime = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditConfirm = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxConfirm = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelValidateInfo = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.checkedListRights)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditSecondTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditConfirm.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxConfirm.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// checkedListRights
			// 
			resources.ApplyResources(this.checkedListRights, "checkedListRights");
			this.checkedListRights.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Администратор", System.Windows.Forms.CheckState.Checked)});
			this.checkedListRights.Name = "checkedListRights";
			// 
			// checkEditSecondTime
			// 
			resources.ApplyResources(this.checkEditSecondTime, "checkEditSecondTime");
			this.checkEditSecondTime.Name = "checkEditSecondTime";
			this.checkEditSecondTime.Properties.Caption = resources.GetString("checkEditSecondTime.Properties.Caption");
			// 
			// checkEditConfirm
			// 
			resources.ApplyResources(this.checkEditConfirm, "checkEditConfirm");
			this.checkEditConfirm.Name = "checkEditConfirm";
			this.checkEditConfirm.Properties.Caption = resources.GetString("checkEditConfirm.Properties.Caption");
			this.checkEditConfirm.CheckedChanged += new System.EventHandler(this.checkEditConfirm_CheckedChanged);
			// 
			// comboBoxConfirm
			// 
			this.comboBoxConfirm.AllowDrop = true;
			resources.ApplyResources(this.comboBoxConfirm, "comboBoxConfirm");
			this.comboBoxConfirm.Name = "comboBoxConfirm";
			this.comboBoxConfirm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxConfirm.Properties.Buttons"))))});
			this.comboBoxConfirm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxConfirm.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfirm_SelectedIndexChanged);
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// labelValidateInfo
			// 
			this.labelValidateInfo.Appearance.ForeColor = System.Drawing.Color.Red;
			this.labelValidateInfo.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.labelValidateInfo, "labelValidateInfo");
			this.labelValidateInfo.Name = "labelValidateInfo";
			// 
			// DiscountSecurityPage
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelValidateInfo);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.checkedListRights);
			this.Controls.Add(this.checkEditSecondTime);
			this.Controls.Add(this.checkEditConfirm);
			this.Controls.Add(this.comboBoxConfirm);
			this.Name = "DiscountSecurityPage";
			this.Load += new System.EventHandler(this.DiscountSecurityPage_Load);
			((System.ComponentModel.ISupportInitialize)(this.checkedListRights)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditSecondTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditConfirm.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxConfirm.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
