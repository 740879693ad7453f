using System;
using System.Windows.Forms;

namespace Brarovo.DiscountSystem.BraratroCardSettings
{
    /// <summary>The dialog for a system discount; OK, enabled while both names are filled, saves the model.</summary>
    public partial class DiscountEditForm : Form
    {
        private readonly DiscountEditModel model;

        public DiscountEditForm(DiscountEditModel model)
        {
            InitializeComponent();
            this.model = model;
            // Each control writes the whole model when it changes, so the model's values are taken first.
            var name = model.Name;
            var shortName = model.ShortName;
            var applyBeforeExcludedVat = model.ApplyBeforeExcludedVat;
            textName.Text = name;
            textShortName.Text = shortName;
            checkApplyBeforeExcludedVat.Checked = applyBeforeExcludedVat;
            UpdateModel(this, EventArgs.Empty);
        }

        private void UpdateModel(object sender, EventArgs e)
        {
            model.Name = textName.Text;
            model.ShortName = textShortName.Text;
            model.ApplyBeforeExcludedVat = checkApplyBeforeExcludedVat.Checked;
            buttonOk.Enabled = model.CanSave;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (model.Save())
                DialogResult = DialogResult.OK;
        }
    }
}
