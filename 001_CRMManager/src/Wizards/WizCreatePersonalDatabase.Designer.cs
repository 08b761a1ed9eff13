namespace CRMManager.Wizards
{
    partial class WizCreatePersonalDatabase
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
            this.labelControlDatabase = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDatabaseName = new DevExpress.XtraEditors.LabelControl();
            this.labelControlServer = new DevExpress.XtraEditors.LabelControl();
            this.textEditServer = new DevExpress.XtraEditors.TextEdit();
            this.checkEditIntegratedSec = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlUserName = new DevExpress.XtraEditors.LabelControl();
            this.textEditUserName = new DevExpress.XtraEditors.TextEdit();
            this.labelControlPassword = new DevExpress.XtraEditors.LabelControl();
            this.textEditPassword = new System.Windows.Forms.TextBox();
            this.simpleButtonCreate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControlDatabase
            // 
            this.labelControlDatabase.Location = new System.Drawing.Point(12, 15);
            this.labelControlDatabase.Name = "labelControlDatabase";
            this.labelControlDatabase.Size = new System.Drawing.Size(100, 20);
            this.labelControlDatabase.Text = "Database";
            // 
            // labelControlDatabaseName
            // 
            this.labelControlDatabaseName.Location = new System.Drawing.Point(120, 15);
            this.labelControlDatabaseName.Name = "labelControlDatabaseName";
            this.labelControlDatabaseName.Size = new System.Drawing.Size(220, 20);
            // 
            // labelControlServer
            // 
            this.labelControlServer.Location = new System.Drawing.Point(12, 43);
            this.labelControlServer.Name = "labelControlServer";
            this.labelControlServer.Size = new System.Drawing.Size(100, 20);
            this.labelControlServer.Text = "Server";
            // 
            // textEditServer
            // 
            this.textEditServer.Location = new System.Drawing.Point(120, 40);
            this.textEditServer.Name = "textEditServer";
            this.textEditServer.Size = new System.Drawing.Size(220, 20);
            this.textEditServer.TabIndex = 0;
            // 
            // checkEditIntegratedSec
            // 
            this.checkEditIntegratedSec.Location = new System.Drawing.Point(120, 68);
            this.checkEditIntegratedSec.Name = "checkEditIntegratedSec";
            this.checkEditIntegratedSec.Properties.Caption = "Windows authentication";
            this.checkEditIntegratedSec.Size = new System.Drawing.Size(220, 20);
            this.checkEditIntegratedSec.TabIndex = 1;
            this.checkEditIntegratedSec.CheckedChanged += new System.EventHandler(this.checkEditIntegratedSec_CheckedChanged);
            // 
            // labelControlUserName
            // 
            this.labelControlUserName.Location = new System.Drawing.Point(12, 99);
            this.labelControlUserName.Name = "labelControlUserName";
            this.labelControlUserName.Size = new System.Drawing.Size(100, 20);
            this.labelControlUserName.Text = "User name";
            // 
            // textEditUserName
            // 
            this.textEditUserName.Location = new System.Drawing.Point(120, 96);
            this.textEditUserName.Name = "textEditUserName";
            this.textEditUserName.Size = new System.Drawing.Size(220, 20);
            this.textEditUserName.TabIndex = 2;
            // 
            // labelControlPassword
            // 
            this.labelControlPassword.Location = new System.Drawing.Point(12, 127);
            this.labelControlPassword.Name = "labelControlPassword";
            this.labelControlPassword.Size = new System.Drawing.Size(100, 20);
            this.labelControlPassword.Text = "Password";
            // 
            // textEditPassword
            // 
            this.textEditPassword.Location = new System.Drawing.Point(120, 124);
            this.textEditPassword.Name = "textEditPassword";
            this.textEditPassword.Size = new System.Drawing.Size(220, 20);
            this.textEditPassword.TabIndex = 3;
            this.textEditPassword.UseSystemPasswordChar = true;
            // 
            // simpleButtonCreate
            // 
            this.simpleButtonCreate.Location = new System.Drawing.Point(184, 160);
            this.simpleButtonCreate.Name = "simpleButtonCreate";
            this.simpleButtonCreate.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCreate.TabIndex = 4;
            this.simpleButtonCreate.Text = "Create";
            this.simpleButtonCreate.Click += new System.EventHandler(this.simpleButtonCreate_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(265, 160);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 5;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // WizCreatePersonalDatabase
            // 
            this.AcceptButton = this.simpleButtonCreate;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(354, 195);
            this.Controls.Add(this.labelControlDatabase);
            this.Controls.Add(this.labelControlDatabaseName);
            this.Controls.Add(this.labelControlServer);
            this.Controls.Add(this.textEditServer);
            this.Controls.Add(this.checkEditIntegratedSec);
            this.Controls.Add(this.labelControlUserName);
            this.Controls.Add(this.textEditUserName);
            this.Controls.Add(this.labelControlPassword);
            this.Controls.Add(this.textEditPassword);
            this.Controls.Add(this.simpleButtonCreate);
            this.Controls.Add(this.simpleButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WizCreatePersonalDatabase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create personal database";
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlDatabase;
        private DevExpress.XtraEditors.LabelControl labelControlDatabaseName;
        private DevExpress.XtraEditors.LabelControl labelControlServer;
        private DevExpress.XtraEditors.TextEdit textEditServer;
        private DevExpress.XtraEditors.CheckEdit checkEditIntegratedSec;
        private DevExpress.XtraEditors.LabelControl labelControlUserName;
        private DevExpress.XtraEditors.TextEdit textEditUserName;
        private DevExpress.XtraEditors.LabelControl labelControlPassword;
        private System.Windows.Forms.TextBox textEditPassword;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreate;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    }
}
