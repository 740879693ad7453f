namespace Brarovo.DiscountSystem.BraratroCardSettings
{
    partial class DiscountEditForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscountEditForm));
            this.labelName = new DevExpress.XtraEditors.LabelControl();
            this.textName = new DevExpress.XtraEditors.TextEdit();
            this.labelShortName = new DevExpress.XtraEditors.LabelControl();
            this.textShortName = new DevExpress.XtraEditors.TextEdit();
            this.checkApplyBeforeExcludedVat = new DevExpress.XtraEditors.CheckEdit();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // textName
            // 
            resources.ApplyResources(this.textName, "textName");
            this.textName.Name = "textName";
            this.textName.EditValueChanged += new System.EventHandler(this.UpdateModel);
            // 
            // labelShortName
            // 
            resources.ApplyResources(this.labelShortName, "labelShortName");
            this.labelShortName.Name = "labelShortName";
            // 
            // textShortName
            // 
            resources.ApplyResources(this.textShortName, "textShortName");
            this.textShortName.Name = "textShortName";
            this.textShortName.EditValueChanged += new System.EventHandler(this.UpdateModel);
            // 
            // checkApplyBeforeExcludedVat
            // 
            resources.ApplyResources(this.checkApplyBeforeExcludedVat, "checkApplyBeforeExcludedVat");
            this.checkApplyBeforeExcludedVat.Name = "checkApplyBeforeExcludedVat";
            this.checkApplyBeforeExcludedVat.Properties.Caption = resources.GetString("checkApplyBeforeExcludedVat.Properties.Caption");
            this.checkApplyBeforeExcludedVat.CheckedChanged += new System.EventHandler(this.UpdateModel);
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // DiscountEditForm
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.checkApplyBeforeExcludedVat);
            this.Controls.Add(this.textShortName);
            this.Controls.Add(this.labelShortName);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiscountEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelName;
        private DevExpress.XtraEditors.TextEdit textName;
        private DevExpress.XtraEditors.LabelControl labelShortName;
        private DevExpress.XtraEditors.TextEdit textShortName;
        private DevExpress.XtraEditors.CheckEdit checkApplyBeforeExcludedVat;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
    }
}
