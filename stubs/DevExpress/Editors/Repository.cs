// Stand-in for the DevExpress editor settings: DevExpress.XtraEditors.Repository (RepositoryItem*),
// DevExpress.XtraEditors.Controls (EditorButton, RadioGroupItem, CheckedListBoxItem, item collections, enums)
// and DevExpress.XtraEditors.Mask. An editor listens to Changed and re-applies what affects behaviour.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>Raised when a setting that changes an editor's behaviour changes.</summary>
        internal event EventHandler Changed;
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>
        /// BeginInit is empty in this stub, so each setter still raises Changed during
        /// initialisation and EndInit raises it once more; DevExpress holds a repository item's
        /// change notifications from BeginInit until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { OnChanged(); }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";
        public string Caption { get { return caption; } set { caption = value ?? ""; OnChanged(); } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed += (s, e) => OnChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public BorderStyles BorderStyle { get; set; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private TextEditStyles textEditStyle;

        public int MaxLength { get { return maxLength; } set { maxLength = value; OnChanged(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();
        public string NullText { get; set; } = "";
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnChanged(); } }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemSpinEdit : RepositoryItemTextEdit
    {
        private decimal maxValue, minValue;
        /// <summary>MinValue = MaxValue = 0 (the default) means no limit.</summary>
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnChanged(); } }
        public decimal MinValue { get { return minValue; } set { minValue = value; OnChanged(); } }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo }
    public enum TextEditStyles { Standard, DisableTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Glyph) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
    }

    public class ComboBoxItemCollection : NotifyingCollection<object> { }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem> { }

    public class CheckedListBoxItem
    {
        private CheckState checkState;
        internal CheckedListBoxControl Owner;

        public CheckedListBoxItem(object value, CheckState checkState)
        {
            Value = value;
            this.checkState = checkState;
        }

        public object Value { get; set; }

        public CheckState CheckState
        {
            get { return Owner != null ? Owner.GetState(this) : checkState; }
            set { checkState = value; Owner?.SetState(this, value); }
        }

        public override string ToString() { return Value?.ToString() ?? ""; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// This stub has only None and Numeric, while DevExpress also offers mask types such as
    /// DateTime and RegEx.
    /// </summary>
    public enum MaskType { None, Numeric }

    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
