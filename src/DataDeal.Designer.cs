namespace Veldadex.Main
{
    partial class DataDeal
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataDeal));
            this.chkeditIsClose = new DevExpress.XtraEditors.CheckEdit();
            this.sjgcTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.sjgcLabel = new DevExpress.XtraEditors.LabelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.radioGroup2 = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButtonCancle = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.chkeditIsClose.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sjgcTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkeditIsClose
            // 
            resources.ApplyResources(this.chkeditIsClose, "chkeditIsClose");
            this.chkeditIsClose.Name = "chkeditIsClose";
            this.chkeditIsClose.Properties.Caption = resources.GetString("chkeditIsClose.Properties.Caption");
            this.chkeditIsClose.CheckedChanged += new System.EventHandler(this.chkeditIsClose_CheckedChanged);
            // 
            // sjgcTextEdit
            // 
            resources.ApplyResources(this.sjgcTextEdit, "sjgcTextEdit");
            this.sjgcTextEdit.Name = "sjgcTextEdit";
            // 
            // sjgcLabel
            // 
            resources.ApplyResources(this.sjgcLabel, "sjgcLabel");
            this.sjgcLabel.Name = "sjgcLabel";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.radioGroup2);
            resources.ApplyResources(this.groupControl4, "groupControl4");
            this.groupControl4.Name = "groupControl4";
            // 
            // radioGroup2
            // 
            resources.ApplyResources(this.radioGroup2, "radioGroup2");
            this.radioGroup2.Name = "radioGroup2";
            this.radioGroup2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup2.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup2.Properties.Items"), resources.GetString("radioGroup2.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup2.Properties.Items2"), resources.GetString("radioGroup2.Properties.Items3"))});
            // 
            // simpleButtonCancle
            // 
            resources.ApplyResources(this.simpleButtonCancle, "simpleButtonCancle");
            this.simpleButtonCancle.Name = "simpleButtonCancle";
            this.simpleButtonCancle.Click += new System.EventHandler(this.simpleButtonCancle_Click);
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // DataDeal
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonCancle);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.sjgcTextEdit);
            this.Controls.Add(this.sjgcLabel);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.chkeditIsClose);
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataDeal";
            ((System.ComponentModel.ISupportInitialize)(this.chkeditIsClose.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sjgcTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup2.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.CheckEdit chkeditIsClose;
        private DevExpress.XtraEditors.TextEdit sjgcTextEdit;
        private DevExpress.XtraEditors.LabelControl sjgcLabel;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.RadioGroup radioGroup2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancle;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
    }
}
