// Stand-in for DevExpress.XtraTreeList (TreeList on TreeView, its nodes, columns, options, hit info and
// style format conditions). The tree is built from DataSource records by KeyFieldName/ParentFieldName; a node
// shows its first column's value, the SelectImageList image picked by ImageIndexFieldName, and the font of a
// matching format condition. With OptionsFind.AllowFindPanel and AlwaysVisible, a find box above the tree keeps
// (when OptionsBehavior.EnableFiltering) only the nodes whose text holds the typed text, with their ancestors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;

namespace DevExpress.XtraTreeList
{
    public enum FilterMode { Default, Smart }
    /// <summary>
    /// Only three hit kinds exist here, while the DevExpress HitInfoType also names column headers,
    /// expand buttons, the row indicator and other areas.
    /// </summary>
    public enum HitInfoType { None, Cell, SelectImage }

    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
    }

    public class TreeListOptionsBehavior
    {
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool EnableFiltering { get; set; }
    }

    public class TreeListOptionsFilter { public FilterMode FilterMode { get; set; } }

    public class TreeListOptionsView
    {
        /// <summary>
        /// ShowIndicator is only stored here; nothing draws the row indicator that the DevExpress
        /// control shows beside its rows.
        /// </summary>
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
    }

    /// <summary>
    /// Built on the WinForms TreeView, this tree shows one text per node and no column headers. The
    /// DevExpress TreeList shows a cell for each visible column, under captioned headers.
    /// </summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        private object dataSource;
        private readonly List<TreeListNode> allNodes = new List<TreeListNode>();
        private bool doubleClicking;
        private TextBox findBox;

        public TreeList()
        {
            HideSelection = false;
        }

        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public string ImageIndexFieldName { get; set; } = "";
        public ImageList SelectImageList { get { return ImageList; } set { ImageList = value; } }
        /// <summary>
        /// BorderStyle is only stored here and leaves the TreeView's own border as it is, unlike
        /// the DevExpress property, which changes the drawn border.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }

        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
        public OptionsFind OptionsFind { get; } = new OptionsFind();
        public OptionsMenu OptionsMenu { get; } = new OptionsMenu();
        public OptionsSelection OptionsSelection { get; } = new OptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Build(); }
        }

        /// <summary>Shows the records' current values; rebuilds the nodes when the set of records changed.</summary>
        public void RefreshDataSource()
        {
            UpdateFindPanel();
            var records = Records();
            if (records.Count != allNodes.Count || records.Where((r, i) => !ReferenceEquals(r, allNodes[i].Record)).Any())
                Build();
            else
                allNodes.ForEach(UpdateNode);
        }

        public object GetDataRecordByNode(TreeListNode node) { return node?.Record; }

        public TreeListNode GetNodeByVisibleIndex(int index)
        {
            var node = Nodes.Count > 0 ? Nodes[0] : null;
            for (; node != null && index > 0; index--) node = node.NextVisibleNode;
            return node as TreeListNode;
        }

        public void MakeNodeVisible(TreeListNode node) { node?.EnsureVisible(); }

        /// <summary>Tells a click on a node's image (SelectImage) from a click on its text (Cell).</summary>
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            var info = new TreeListHitInfo();
            for (var node = TopNode; node != null; node = node.NextVisibleNode)
            {
                var bounds = node.Bounds;
                if (point.Y < bounds.Top || point.Y >= bounds.Bottom) continue;
                info.Node = (TreeListNode)node;
                int imageWidth = ImageList?.ImageSize.Width ?? 0;
                if (imageWidth > 0 && point.X < bounds.Left && point.X >= bounds.Left - imageWidth - 4)
                    info.HitInfoType = HitInfoType.SelectImage;
                else if (point.X >= bounds.Left)
                    info.HitInfoType = HitInfoType.Cell;
                break;
            }
            return info;
        }

        public void BeginInit() { }
        public void EndInit() { ShowRootLines = OptionsView.ShowRoot; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            doubleClicking = e.Clicks > 1;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            doubleClicking = false;
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            if (doubleClicking && !OptionsBehavior.AllowExpandOnDblClick) e.Cancel = true;
            base.OnBeforeExpand(e);
        }

        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            if (doubleClicking && !OptionsBehavior.AllowExpandOnDblClick) e.Cancel = true;
            base.OnBeforeCollapse(e);
        }

        private List<object> Records() { return (dataSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>(); }

        private static object Value(object record, string field)
        {
            return string.IsNullOrEmpty(field) ? null : TypeDescriptor.GetProperties(record).Find(field, false)?.GetValue(record);
        }

        private void Build()
        {
            BeginUpdate();
            Nodes.Clear();
            allNodes.Clear();
            var byKey = new Dictionary<object, TreeListNode>();
            foreach (var record in Records())
            {
                var node = new TreeListNode(record);
                allNodes.Add(node);
                var key = Value(record, KeyFieldName);
                if (key != null) byKey[key] = node;
            }
            foreach (var node in allNodes)
            {
                var parentKey = Value(node.Record, ParentFieldName);
                TreeListNode parent;
                if (parentKey != null && byKey.TryGetValue(parentKey, out parent) && parent != node)
                    parent.Nodes.Add(node);
                else
                    Nodes.Add(node);
                UpdateNode(node);
            }
            var text = findBox != null && findBox.Visible && OptionsBehavior.EnableFiltering ? findBox.Text.Trim() : "";
            if (text.Length > 0)
                foreach (var node in allNodes.Where(n => n.Parent == null).ToList())
                    Filter(node, text);
            ShowRootLines = OptionsView.ShowRoot;
            EndUpdate();
        }

        /// <summary>Removes the nodes of the subtree that neither hold the text nor have a descendant that does.</summary>
        private static bool Filter(TreeNode node, string text)
        {
            var keep = node.Text.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
            foreach (var child in node.Nodes.Cast<TreeNode>().ToList())
                keep |= Filter(child, text);
            if (!keep) node.Remove();
            return keep;
        }

        private void UpdateFindPanel()
        {
            // The find box is a TextBox added to the parent's controls. It appears only after
            // RefreshDataSource runs while the tree has a parent. DevExpress draws its find panel
            // inside the tree list as soon as the options ask for it.
            var show = OptionsFind.AllowFindPanel && OptionsFind.AlwaysVisible && Parent != null;
            if (show && findBox == null)
            {
                findBox = new TextBox { Dock = DockStyle.Top };
                findBox.TextChanged += (s, e) => { Build(); ExpandAll(); };
                Parent.Controls.Add(findBox);
            }
            if (findBox != null) findBox.Visible = show;
        }

        private void UpdateNode(TreeListNode node)
        {
            var column = Columns.FirstOrDefault(c => c.Visible) ?? Columns.FirstOrDefault();
            node.Text = column == null ? node.Record.ToString() : Convert.ToString(Value(node.Record, column.FieldName));
            var image = Value(node.Record, ImageIndexFieldName);
            if (image != null) node.ImageIndex = node.SelectedImageIndex = Convert.ToInt32(image);
            Font font = null;
            // Only a condition's font is applied here, and any condition but Equal acts as
            // not-equal. DevExpress applies the whole appearance and compares by the chosen
            // operator, such as greater or between.
            foreach (var condition in FormatConditions)
                if (condition.Column != null && condition.Condition != FormatConditionEnum.None && condition.Appearance.Options.UseFont
                    && Equals(Value(node.Record, condition.Column.FieldName), condition.Value1) == (condition.Condition == FormatConditionEnum.Equal))
                    font = condition.Appearance.Font;
            if (!Equals(node.NodeFont, font)) node.NodeFont = font;
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode : TreeNode
    {
        internal TreeListNode(object record) { Record = record; }
        internal object Record { get; }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class TreeListColumn
    {
        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
    }
}

namespace DevExpress.XtraTreeList.StyleFormatConditions
{
    /// <summary>Gives a node the appearance when its Column value compares with Value1 by Condition.</summary>
    public class StyleFormatCondition
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public TreeListColumn Column { get; set; }
        public FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }
    }

    public class StyleFormatConditionCollection : Collection<StyleFormatCondition>
    {
        public void AddRange(StyleFormatCondition[] conditions) { foreach (var c in conditions) Add(c); }
    }
}
