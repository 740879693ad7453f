using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Brarovo.Framework.Common;
using Brarovo.GuiCommon.Properties;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Runs a service call off the UI thread while a modal wait window shows Message with a Cancel button.
    /// </summary>
    public class AsyncCallHelper
    {
        private readonly Control owner;

        public AsyncCallHelper(Control owner = null)
        {
            this.owner = owner;
        }

        public string Message { get; set; } = Resources.AsyncCallDefaultMessage;
        public string ErrorMessage { get; set; } = Resources.AsyncCallDefaultErrorMessage;
        public string CancelMessage { get; set; } = Resources.AsyncCallDefaultCancelMessage;

        /// <summary>True when the call ran to its end; false when it failed or the user cancelled it.</summary>
        public bool Call(ServiceCall call)
        {
            var parent = owner ?? MainFormInstance.MainForm;
            var task = Task.Run(() => call.Invoke());
            if (!task.Wait(300) && !WaitWithWindow(task, parent))
            {
                parent.ShowInfoMessage(CancelMessage);
                return false;
            }
            if (task.IsFaulted)
            {
                parent.ShowErrorMessage(ErrorMessage + Environment.NewLine + task.Exception.GetBaseException().Message);
                return false;
            }
            OnResult(task.Result);
            return true;
        }

        protected virtual void OnResult(object result)
        {
        }

        /// <summary>Shows the wait window until the task ends; false when the user cancelled.</summary>
        private bool WaitWithWindow(Task task, Control parent)
        {
            using (var form = new Form { Text = Resources.AsyncCallWaitCaption, FormBorderStyle = FormBorderStyle.FixedDialog,
                       StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(320, 90), ControlBox = false, ShowInTaskbar = false })
            {
                var cancel = new Button { Text = Resources.Cancel, DialogResult = DialogResult.Cancel, Location = new Point(122, 52) };
                form.Controls.Add(new Label { Text = Message, Location = new Point(12, 12), Size = new Size(296, 34) });
                form.Controls.Add(cancel);
                form.CancelButton = cancel;
                form.Shown += (s, e) => task.ContinueWith(_ => form.BeginInvoke((Action)(() => form.DialogResult = DialogResult.OK)));
                return form.ShowDialog(parent) != DialogResult.Cancel;
            }
        }
    }

    public class AsyncCallHelper<T> : AsyncCallHelper
    {
        public AsyncCallHelper(Control owner = null) : base(owner)
        {
        }

        /// <summary>The call's result when it is a T.</summary>
        public T Value { get; private set; }

        protected override void OnResult(object result)
        {
            if (result is T value)
                Value = value;
        }
    }
}
