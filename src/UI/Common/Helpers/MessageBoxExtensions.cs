/*
 * Shows modal message boxes owned by the given control, with a caption from the resources and an
 * icon for each kind: error, information, or a yes/no question whose answer is returned.
 */
using System.Windows.Forms;
using Brarovo.GuiCommon.Properties;

namespace Brarovo.UI.Common.Helpers
{
    public static class MessageBoxExtensions
    {
        public static void ShowErrorMessage(this Control owner, string message)
        {
            MessageBox.Show(owner, message, Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInfoMessage(this Control owner, string message)
        {
            MessageBox.Show(owner, message, Resources.InfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowYesNoMessageBox(this Control owner, string message)
        {
            return MessageBox.Show(owner, message, Resources.QuestionCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
