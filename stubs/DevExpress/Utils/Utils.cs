// Stand-in for DevExpress.Utils (DefaultBoolean, appearance, format info, ToolTipController, DXMouseEventArgs),
// DevExpress.Utils.Menu (DXMenuItem) and DevExpress.Data (sort order, unbound column type).
// Styling members only hold their value unless a control applies them.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum Trimming { Default, EllipsisCharacter }
    public enum WordWrap { Default, NoWrap }
    public enum HorzAlignment { Default, Far }
    public enum FormatType { None, Numeric }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public Trimming Trimming { get; set; }
        public WordWrap WordWrap { get; set; }
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Colours and font; pushed onto <c>target</c> when one is given.</summary>
    public class AppearanceObject
    {
        private readonly Control target;
        private Color backColor, foreColor;
        private Font font;

        public AppearanceObject() { }
        internal AppearanceObject(Control target) { this.target = target; }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        /// <summary>
        /// Setting a colour or font leaves Options unchanged here, whereas in DevExpress setting it
        /// in code also turns on the matching Use option.
        /// </summary>
        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; if (target != null) target.BackColor = value; }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; if (target != null) target.ForeColor = value; }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; if (target != null && value != null) target.Font = value; }
        }
    }

    /// <summary>
    /// Shows no tooltips: it only holds AutoPopDelay, unlike the DevExpress controller, which
    /// displays hints for the controls it is assigned to.
    /// </summary>
    public class ToolTipController : Component
    {
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
        public int AutoPopDelay { get; set; } = 5000;
    }

    /// <summary>A list that tells its owner about every change.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        internal event EventHandler Changed;
        private void Notify() { Changed?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Notify(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Notify(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Notify(); }
        protected override void ClearItems() { base.ClearItems(); Notify(); }

        public void AddRange(IEnumerable items) { foreach (T item in items) Add(item); }
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem(string caption, EventHandler click)
        {
            Caption = caption;
            Click += click;
        }

        public string Caption { get; set; }
        public event EventHandler Click;
        internal void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public class DXMenuItemCollection : Collection<DXMenuItem> { }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Boolean }
}
