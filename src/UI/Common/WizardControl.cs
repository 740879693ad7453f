/*
 * Hosts WizardPage controls one at a time in a modal dialog, showing them in the order AddPage
 * added them, starting when the form is shown. Next asks the current page's BeforeNext and then
 * either moves on or, on the last page, ends the dialog with OK. Back moves to the previous page
 * without any check. Cancel closes the dialog with Cancel through the form's CancelButton.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brarovo.GuiCommon.Properties;
using Brarovo.UI.Common.Controls.WizardControl;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// A modal wizard: shows its pages one at a time with Back, Next (LastNextName on the last page) and Cancel.
    /// </summary>
    public class WizardControl : Form
    {
        private readonly List<WizardPage> pages = new List<WizardPage>();
        private readonly Panel pageHost = new Panel { Dock = DockStyle.Fill };
        private readonly Button buttonBack = new Button { Text = Resources.WizardBack, Anchor = AnchorStyles.Top | AnchorStyles.Right };
        private readonly Button buttonCancel = new Button { Text = Resources.Cancel, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right };
        private string nextName;
        /// <summary>
        /// Index in pages of the page being shown; it is -1 until DoModal's Shown handler shows
        /// page 0.
        /// </summary>
        private int current = -1;

        /// <summary>Pages enable and disable it as their data becomes valid or not.</summary>
        public Button buttonNext = new Button { Anchor = AnchorStyles.Top | AnchorStyles.Right };

        public WizardControl()
        {
            nextName = buttonNext.Text = Resources.WizardNext;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            buttons.Controls.AddRange(new Control[] { buttonBack, buttonNext, buttonCancel });
            buttons.Layout += (s, e) =>
            {
                buttonCancel.Location = new Point(buttons.Width - 90, 8);
                buttonNext.Location = new Point(buttons.Width - 180, 8);
                buttonBack.Location = new Point(buttons.Width - 270, 8);
            };
            Controls.Add(pageHost);
            Controls.Add(buttons);
            CancelButton = buttonCancel;
            buttonBack.Click += (s, e) => ShowPage(current - 1, false);
            buttonNext.Click += (s, e) => Next();
        }

        public string LastNextName { get; set; }

        public void AddPage(WizardPage page)
        {
            page.Wizard = this;
            pages.Add(page);
        }

        public void RemovePage(WizardPage page)
        {
            pages.Remove(page);
            pageHost.Controls.Remove(page);
        }

        public DialogResult DoModal(Control parent)
        {
            var size = new Size(0, 0);
            foreach (var page in pages)
                size = new Size(System.Math.Max(size.Width, page.Width), System.Math.Max(size.Height, page.Height));
            // Fits the widest and tallest page plus the 40-pixel button bar: pages of 400×300 and
            // 500×250 give a client area of 500×340.
            ClientSize = new Size(size.Width, size.Height + 40);
            Shown += (s, e) => ShowPage(0, true);
            return ShowDialog(parent);
        }

        private void Next()
        {
            if (!pages[current].BeforeNext())
                return;
            if (current == pages.Count - 1)
            {
                // Setting DialogResult on a modal form closes it, and DoModal then returns OK.
                DialogResult = DialogResult.OK;
                return;
            }
            ShowPage(current + 1, true);
        }

        /// <summary>The page is shown first, so its Load has run when OnActivate is called.</summary>
        private void ShowPage(int index, bool byNextButton)
        {
            current = index;
            var page = pages[index];
            // Clear detaches the previous page without disposing it, so Back can show it again.
            pageHost.Controls.Clear();
            page.Dock = DockStyle.Fill;
            pageHost.Controls.Add(page);
            page.Visible = true;
            buttonBack.Enabled = index > 0;
            // Every page starts with Next enabled; a page may disable it in OnActivate.
            buttonNext.Enabled = true;
            buttonNext.Text = index == pages.Count - 1 && LastNextName != null ? LastNextName : nextName;
            page.OnActivate(byNextButton);
        }
    }
}
