using DevExpress.XtraEditors;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI.Common.Controls.WizardControl
{
    /// <summary>A page of a <see cref="Brarovo.UI.Common.WizardControl"/>.</summary>
    public class WizardPage : XtraUserControl
    {
        /// <summary>The wizard that shows this page; set when the page is added.</summary>
        public Brarovo.UI.Common.WizardControl Wizard { get; set; }

        /// <summary>Called when the page is shown; byNextButton is false when the user came back to it.</summary>
        public virtual void OnActivate(bool byNextButton)
        {
        }

        /// <summary>Called on Next; the wizard moves on only when it returns true.</summary>
        public virtual bool BeforeNext()
        {
            if (ValidatePageState(out var validationResult))
                return true;
            this.ShowErrorMessage(validationResult);
            return false;
        }

        public virtual bool ValidatePageState(out string validationResult)
        {
            validationResult = string.Empty;
            return true;
        }
    }
}
