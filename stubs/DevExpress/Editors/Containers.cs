// Stand-in for DevExpress LabelControl (on Label), SimpleButton (on Button), PanelControl (on Panel),
// GroupControl (on GroupBox), SplitContainerControl (on SplitContainer), XtraUserControl (on UserControl)
// and DXErrorProvider (on ErrorProvider).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }
    }

    public class SimpleButton : Button
    {
        private static readonly ToolTip toolTips = new ToolTip();
        private string toolTip = "";

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value ?? ""; toolTips.SetToolTip(this, toolTip); }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SplitContainerControl : SplitContainer
    {
        private int splitterPosition = -1;

        /// <summary>True puts the panels side by side, false one above the other.</summary>
        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { splitterPosition = value; ApplySplitterPosition(); }
        }

        private void ApplySplitterPosition()
        {
            int room = (Horizontal ? Width : Height) - Panel2MinSize - SplitterWidth;
            if (splitterPosition >= Panel1MinSize && splitterPosition <= room)
            {
                SplitterDistance = splitterPosition;
                splitterPosition = -1;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (splitterPosition >= 0) ApplySplitterPosition();
        }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { Default, Information }

    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider() { BlinkStyle = ErrorBlinkStyle.NeverBlink; }
        public DXErrorProvider(IContainer container) : this() { container?.Add(this); }

        /// <summary>Information shows the information icon instead of the error one.</summary>
        public void SetErrorType(Control control, ErrorType errorType)
        {
            // The control argument is ignored, so Information swaps the icon for every control of
            // this provider, and Default never brings back the error icon; DevExpress keeps the
            // error type for each control separately.
            if (errorType == ErrorType.Information)
                Icon = new Icon(SystemIcons.Information, 16, 16);
        }
    }
}
