using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brarovo.DiscountSystem;
using Brarovo.DiscountSystem.DiscountTypes;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.ServerStandIn;
using DevExpress.XtraGrid.Views.Base;

namespace Brarovo.DiscountSystem.Tests
{
    /// <summary>Starts the program as Program.Main does, and answers its modal windows as a user would.</summary>
    internal static class TestHost
    {
        private static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private static readonly HashSet<Form> answered = new HashSet<Form>();
        private static Timer timer;
        private static Exception failure;

        public static BackOfficeServer Start(string dataFile = "RmsEdition.xml")
        {
            answers.Clear();
            failure = null;
            return Program.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Server", dataFile));
        }

        public static DiscountSystemControl Screen => (DiscountSystemControl)MainFormInstance.MainForm.Controls[0];

        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);

        public static void Invoke(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);

        /// <summary>The rows a grid view shows, in their order on screen.</summary>
        public static List<T> Rows<T>(ColumnView view)
        {
            var rows = new List<T>();
            for (var handle = 0; view.IsValidRowHandle(handle); handle++)
                rows.Add((T)view.GetRow(handle));
            return rows;
        }

        /// <summary>Focuses the discount list's row of that name, after the pending reloads, and returns it.</summary>
        public static DiscountTypeNative Focus(string name)
        {
            Pump();
            var view = Field<BrarovoGridView>(Screen, "gridDiscountSystemView");
            view.FocusedRowHandle = Rows<DiscountTypeNative>(view).FindIndex(d => d.Name == name);
            return (DiscountTypeNative)view.GetFocusedRow();
        }

        /// <summary>The next modal windows, in turn, get these answers (e.g. a click on Yes, or a filled wizard).</summary>
        public static void Answer(params Action<Form>[] next)
        {
            foreach (var answer in next)
                answers.Enqueue(answer);
            if (timer != null)
                return;
            timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !answered.Contains(f));
                if (form == null || answers.Count == 0)
                    return;
                answered.Add(form);
                var answer = answers.Dequeue();
                // Posted rather than run here, so that a window the answer opens gets its own answer.
                form.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        answer(form);
                    }
                    catch (Exception ex)
                    {
                        failure = failure ?? ex;
                        form.Close();
                    }
                }));
            };
            timer.Start();
        }

        /// <summary>The text of a message box, and the box answered with the given button.</summary>
        public static string Reply(Form messageBox, DialogResult result = DialogResult.OK)
        {
            var text = Field<string>(messageBox, "msgbox_text");
            messageBox.DialogResult = result;
            return text;
        }

        /// <summary>Rethrows what went wrong while answering a modal window.</summary>
        public static void ThrowIfAnswerFailed()
        {
            var ex = failure;
            failure = null;
            if (ex != null)
                throw new Exception("Answering a modal window failed", ex);
        }

        /// <summary>Lets the handlers queued on the UI thread (entity listeners) run.</summary>
        public static void Pump()
        {
            for (var i = 0; i < 10; i++)
                Application.DoEvents();
        }

        public static T Entity<T>(BackOfficeServer server, string name) where T : Brarovo.Data.NamedEntity
        {
            server.FillClient();
            return EntityManager.INSTANCE.GetAll<T>().Single(e => e.NameLocal == name);
        }
    }
}
