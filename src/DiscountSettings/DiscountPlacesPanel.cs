/*
 * Shows discount places as a tri-state checkable tree. SetData keeps the visible records bound to
 * the tree and sets the hidden ones aside, then derives each branch's state from its descendants;
 * GetData returns both sets. A left click on a node's check image flips its Included state, copies
 * that state to its visible descendants and recomputes its visible ancestors. The tree draws each
 * check directly from Included.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList.StyleFormatConditions;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.WizardControl;
using Brarovo.GuiCommon.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using Brarovo.DiscountSystem.DiscountTypes;
using Brarovo.Framework.Data;
using XtraTreeList = DevExpress.XtraTreeList;

namespace Brarovo.DiscountSystem.DiscountSettings {
	public class DiscountPlacesPanel : XtraUserControl {
		/// <summary>
		/// Visible records. Every hierarchy walk searches only this list.
		/// </summary>
		private List<DiscountPlace> records = new List<DiscountPlace>();
		/// <summary>
		/// A deferred query over the list passed to SetData.
		/// </summary>
		private IEnumerable<DiscountPlace> invisibleRecords = new List<DiscountPlace>();
		private IContainer components;
		private XtraTreeList.TreeList treeListPointofSale;
		private XtraTreeList.Columns.TreeListColumn columPointOfSale;
		private ImageList imageChceckMarks;

		public DiscountPlacesPanel() {
			InitializeComponent();
		}

		public void SetData(IList<DiscountPlace> dataSource) {
			records = dataSource.Where(item => item.Visible).ToList();
			invisibleRecords = dataSource.Where(item => !item.Visible);
			treeListPointofSale.DataSource = records;

			if (records != null) {
				InitialChecks();
			}

			// если работаем в режиме сетевой версии или одного заведения, то фильтрация не очень полезна
			treeListPointofSale.OptionsFind.AllowFindPanel = treeListPointofSale.OptionsBehavior.EnableFiltering = !MultiDepartments.Instance.IsRmsOrSingleDepartmentMode;

			treeListPointofSale.RefreshDataSource();
			treeListPointofSale.ExpandAll();

			// переносим вьюпорт на корень вниз списка
			treeListPointofSale.MakeNodeVisible(treeListPointofSale.GetNodeByVisibleIndex(0));
		}

		/// <summary>
		/// Returns the visible records first, then the hidden ones. These are the same objects
		/// given to SetData, with their edits.
		/// </summary>
		public IList<DiscountPlace> GetData() {
			List<DiscountPlace> newRecords = new List<DiscountPlace>(records);
			newRecords.AddRange(invisibleRecords);
			return newRecords;
		}

		/// <summary>
		/// An Indeterminate node becomes Checked. Children are set before ancestors are recomputed,
		/// because the ancestors read the children's new states.
		/// </summary>
		private void SetCheckedNode(XtraTreeList.Nodes.TreeListNode node) {
			DiscountPlace record = (DiscountPlace) treeListPointofSale.GetDataRecordByNode(node);
			if (record == null) return;
			record.Included = record.Included == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
			CheckChildren(record);
			CheckParents(record);
			treeListPointofSale.RefreshDataSource();
		}

		private void InitialChecks() {
			// The ancestors of every meaningful record are recomputed, so no branch keeps the
			// state it was loaded with.
			foreach (DiscountPlace record in from record in records where record.IsMeaningfulEntity select record) {
				CheckParents(record);
			}
		}

		private void CheckChildren(DiscountPlace record) {
			foreach (DiscountPlace adjRecord in from rec in records where IsChild(record, rec) select rec) {
				adjRecord.Included = record.Included;
			}
		}

		/// <summary>
		/// Matches any descendant, not only direct children. The walk stops when an id is missing
		/// from the visible records: with the chain C→B→A and B hidden, IsChild(A, C) is false.
		/// </summary>
		private bool IsChild(DiscountPlace parent, DiscountPlace child) {
			if (parent.PlaceId.Equals(child.PlaceId)) {
				return false;
			}
			var prntId = child.ParentId;
			while (prntId != null) {
				if (prntId.Equals(parent.PlaceId)) {
					return true;
				}
				DiscountPlace cur_parent = records.Find(rec => rec.PlaceId.Equals(prntId));
				prntId = cur_parent?.ParentId;
			}
			return false;
		}

		private IEnumerable<DiscountPlace> GetAllChildren(DiscountPlace parent) {
			return (from rec in records where IsChild(parent, rec) select rec).ToList();
		}

		/// <summary>
		/// Walks from the immediate parent up to the root, stopping at the first ParentId not found
		/// among the visible records.
		/// </summary>
		private void CheckParents(DiscountPlace record) {
			var prntId = record.ParentId;
			while (prntId != null) {
				var cur_parent = records.Find(rec => rec.PlaceId.Equals(prntId));
				if (cur_parent != null) {
					CheckParent(cur_parent);
				}
				prntId = cur_parent?.ParentId;
			}
		}

		/// <summary>
		/// Indeterminate descendants clear neither flag, so descendants that are Checked,
		/// Indeterminate and Unchecked give Indeterminate. The loop breaks as soon as both flags
		/// are false.
		/// </summary>
		private void CheckParent(DiscountPlace record) {
			var children = GetAllChildren(record);

			var all_checked = true;
			var all_unchecked = true;
			foreach (var child in children) {
				if (child.Included == CheckState.Checked) {
					all_unchecked = false;
				} else if (child.Included == CheckState.Unchecked) {
					all_checked = false;
				}
				if (!all_checked && !all_unchecked) break;
			}

			if (all_checked) {
				record.Included = CheckState.Checked;
				return;
			}

			if (all_unchecked) {
				record.Included = CheckState.Unchecked;
				return;
			}

			record.Included = CheckState.Indeterminate;

		}

		/// <summary>
		/// Only a left click on the check image toggles a node.
		/// </summary>
		private void TreeListPointofSale_MouseDown(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left) {
				var hit = treeListPointofSale.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
				if (hit.HitInfoType == XtraTreeList.HitInfoType.SelectImage) {
					SetCheckedNode(hit.Node);
				}
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// PlaceId and ParentId build the hierarchy. The image index is bound to Included, so each
		/// CheckState value picks one of the three images in imageChceckMarks.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscountPlacesPanel));
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            this.columPointOfSale = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListPointofSale = new DevExpress.XtraTreeList.TreeList();
            this.imageChceckMarks = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.treeListPointofSale)).BeginInit();
            this.SuspendLayout();
            // 
            // columPointOfSale
            // 
            resources.ApplyResources(this.columPointOfSale, "columPointOfSale");
            this.columPointOfSale.FieldName = "PlaceName";
            this.columPointOfSale.Name = "columPointOfSale";
            this.columPointOfSale.OptionsColumn.AllowEdit = false;
            this.columPointOfSale.OptionsColumn.AllowMove = false;
            this.columPointOfSale.OptionsColumn.AllowSort = false;
            // 
            // treeListPointofSale
            // 
            this.treeListPointofSale.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.treeListPointofSale.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.columPointOfSale});
            resources.ApplyResources(this.treeListPointofSale, "treeListPointofSale");
            styleFormatCondition.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            styleFormatCondition.Appearance.Options.UseFont = true;
            styleFormatCondition.Column = this.columPointOfSale;
            styleFormatCondition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition.Value1 = "Все места продаж";
            this.treeListPointofSale.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition});
            this.treeListPointofSale.ImageIndexFieldName = "Included";
            this.treeListPointofSale.KeyFieldName = "PlaceId";
            this.treeListPointofSale.Name = "treeListPointofSale";
            this.treeListPointofSale.OptionsBehavior.AllowExpandOnDblClick = false;
            this.treeListPointofSale.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart;
            this.treeListPointofSale.OptionsFind.AlwaysVisible = true;
            this.treeListPointofSale.OptionsMenu.EnableColumnMenu = false;
            this.treeListPointofSale.OptionsMenu.EnableFooterMenu = false;
            this.treeListPointofSale.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListPointofSale.OptionsView.ShowIndicator = false;
            this.treeListPointofSale.OptionsView.ShowRoot = false;
            this.treeListPointofSale.ParentFieldName = "ParentId";
            this.treeListPointofSale.SelectImageList = this.imageChceckMarks;
            this.treeListPointofSale.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeListPointofSale_MouseDown);
            // 
            // imageChceckMarks
            // 
            this.imageChceckMarks.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageChceckMarks.ImageStream")));
            this.imageChceckMarks.TransparentColor = System.Drawing.Color.Magenta;
            this.imageChceckMarks.Images.SetKeyName(0, "");
            this.imageChceckMarks.Images.SetKeyName(1, "");
            this.imageChceckMarks.Images.SetKeyName(2, "");
            // 
            // DiscountPlacesPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeListPointofSale);
            this.Name = "DiscountPlacesPanel";
            ((System.ComponentModel.ISupportInitialize)(this.treeListPointofSale)).EndInit();
            this.ResumeLayout(false);

		}
	}

}
