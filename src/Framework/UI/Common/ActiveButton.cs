using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brarovo.Framework.UI.Common
{
    public enum ActiveButtonType
    {
        Default
    }

    /// <summary>A button tied to the controls it serves.</summary>
    public class ActiveButton : SimpleButton
    {
        public Control[] SubscribedControls { get; set; }
        public ActiveButtonType Type { get; set; }
    }
}
