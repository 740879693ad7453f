// Stand-in for the DevExpress editors: CheckEdit (on CheckBox), SpinEdit (on NumericUpDown),
// TextEdit and MemoEdit (on TextBox), ComboBoxEdit (on ComboBox), RadioGroup (on a panel of RadioButtons),
// ListBoxControl (on ListBox) and CheckedListBoxControl (on CheckedListBox).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties.Changed += (s, e) => Text = Properties.Caption;
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();

        /// <summary>
        /// Any value that is not a bool unchecks the box here, whereas DevExpress CheckEdit maps
        /// EditValue through its Properties' ValueChecked, ValueUnchecked and ValueGrayed.
        /// </summary>
        public object EditValue { get { return Checked; } set { Checked = value is bool b && b; } }
    }

    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Properties.Changed += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();

        public event EventHandler EditValueChanged;

        public new string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                decimal d;
                if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out d))
                    Value = Math.Max(Minimum, Math.Min(Maximum, d));
            }
        }

        public void SelectAll() { Select(0, Text.Length); }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, e);
        }

        private void ApplyProperties()
        {
            var p = Properties;
            Maximum = decimal.MaxValue;
            Minimum = p.MinValue;
            // When MaxValue is not above MinValue, the stub caps values at one billion and keeps
            // MinValue as the floor; DevExpress SpinEdit treats MinValue and MaxValue both at 0 as
            // no limits at all.
            Maximum = p.MaxValue > p.MinValue ? p.MaxValue : 1000000000m;
            var f = p.DisplayFormat.FormatString ?? "";
            int places;
            DecimalPlaces = f.Length > 1 && char.ToLower(f[0]) == 'n' && int.TryParse(f.Substring(1), out places) ? places : 0;
        }
    }

    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        /// <summary>A subclass passes its own repository type.</summary>
        protected TextEdit(RepositoryItemTextEdit properties)
        {
            this.properties = properties;
            // A MaxLength of 0 becomes the TextBox default of 32767 here, while DevExpress treats
            // a MaxLength of 0 as no limit.
            properties.Changed += (s, e) => MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
        }

        public RepositoryItemTextEdit Properties { get { return properties; } }

        public virtual object EditValue { get { return Text; } set { Text = value?.ToString() ?? ""; } }
        public event EventHandler EditValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    public class MemoEdit : TextBox
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
            AcceptsReturn = true;
        }

        /// <summary>
        /// Nothing in this stub reads Properties or listens to its Changed event, so settings made
        /// through it have no effect, unlike DevExpress MemoEdit, which applies them.
        /// </summary>
        public RepositoryItemMemoEdit Properties { get; } = new RepositoryItemMemoEdit();
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties.Changed += (s, e) => ApplyProperties();
        }

        public RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();

        public new object SelectedItem
        {
            get { return base.SelectedItem; }
            set { SelectedIndex = value == null ? -1 : Items.IndexOf(value); }
        }

        private void ApplyProperties()
        {
            var selected = base.SelectedItem;
            BeginUpdate();
            Items.Clear();
            foreach (var item in Properties.Items) Items.Add(item);
            EndUpdate();
            DropDownStyle = Properties.TextEditStyle == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            if (selected != null) SelectedIndex = Items.IndexOf(selected);
        }
    }

    public class RadioGroup : Panel
    {
        private int selectedIndex = -1;
        private bool updating;

        public RadioGroup()
        {
            Properties.Changed += (s, e) => Rebuild();
        }

        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();
        public ToolTipController ToolTipController { get; set; }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Properties.Items.Count) value = -1;
                if (value == selectedIndex) return;
                selectedIndex = value;
                updating = true;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
                updating = false;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The selected item's value, null when nothing is selected.</summary>
        public object EditValue
        {
            get { return selectedIndex >= 0 ? Properties.Items[selectedIndex].Value : null; }
            set
            {
                int index = -1;
                for (int i = 0; i < Properties.Items.Count; i++)
                    if (Equals(Properties.Items[i].Value, value)) { index = i; break; }
                SelectedIndex = index;
            }
        }

        private void Rebuild()
        {
            SuspendLayout();
            Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                var button = new RadioButton { Text = Properties.Items[i].Description, Tag = i, Checked = i == selectedIndex, AutoSize = false };
                button.CheckedChanged += (s, e) =>
                {
                    var rb = (RadioButton)s;
                    if (!updating && rb.Checked) SelectedIndex = (int)rb.Tag;
                };
                Controls.Add(button);
            }
            ResumeLayout(false);
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int n = Controls.Count;
            if (n == 0) return;
            var area = ClientRectangle;
            // Items one under another when there is room for them, otherwise side by side.
            bool vertical = area.Height >= n * 20;
            for (int i = 0; i < n; i++)
                Controls[i].Bounds = vertical
                    ? new Rectangle(area.X + 2, area.Y + area.Height * i / n, area.Width - 4, area.Height / n)
                    : new Rectangle(area.X + area.Width * i / n, area.Y, area.Width / n, area.Height);
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public CheckedListBoxControl()
        {
            CheckOnClick = true;
            Items = new CheckedListBoxItemCollection(this);
        }

        public new CheckedListBoxItemCollection Items { get; }

        internal CheckState GetState(CheckedListBoxItem item)
        {
            int i = base.Items.IndexOf(item);
            return i < 0 ? CheckState.Unchecked : GetItemCheckState(i);
        }

        internal void SetState(CheckedListBoxItem item, CheckState state)
        {
            int i = base.Items.IndexOf(item);
            if (i >= 0) SetItemCheckState(i, state);
        }

        public void BeginInit() { }
        public void EndInit() { }

        public class CheckedListBoxItemCollection : IEnumerable
        {
            private readonly CheckedListBoxControl owner;
            internal CheckedListBoxItemCollection(CheckedListBoxControl owner) { this.owner = owner; }

            public int Count { get { return owner.BaseItems.Count; } }
            public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)owner.BaseItems[index]; } }

            public void Add(object value, CheckState state) { Add(new CheckedListBoxItem(value, state)); }

            public void Add(CheckedListBoxItem item)
            {
                var state = item.CheckState;
                owner.BaseItems.Add(item);
                item.Owner = owner;
                item.CheckState = state;
            }

            public void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) Add(i); }

            public void Clear()
            {
                foreach (CheckedListBoxItem item in owner.BaseItems) item.Owner = null;
                owner.BaseItems.Clear();
            }

            public IEnumerator GetEnumerator() { return owner.BaseItems.GetEnumerator(); }
        }

        private ObjectCollection BaseItems { get { return base.Items; } }
    }
}
