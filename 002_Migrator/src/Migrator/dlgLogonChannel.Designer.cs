namespace Migrator
{
    partial class dlgLogonChannel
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
            this.labelControlServer = new DevExpress.XtraEditors.LabelControl();
            this.textEditServer = new DevExpress.XtraEditors.TextEdit();
            this.labelControlDatabase = new DevExpress.XtraEditors.LabelControl();
            this.textEditDatabase = new DevExpress.XtraEditors.TextEdit();
            this.checkEditIntegratedSec = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlUserName = new DevExpress.XtraEditors.LabelControl();
            this.textEditUserName = new DevExpress.XtraEditors.TextEdit();
            this.labelControlPassword = new DevExpress.XtraEditors.LabelControl();
            this.textEditPassword = new System.Windows.Forms.TextBox();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControlServer
            // 
            this.labelControlServer.Location = new System.Drawing.Point(12, 15);
            this.labelControlServer.Name = "labelControlServer";
            this.labelControlServer.Size = new System.Drawing.Size(100, 20);
            this.labelControlServer.Text = "Server";
            // 
            // textEditServer
            // 
            this.textEditServer.Location = new System.Drawing.Point(120, 12);
            this.textEditServer.Name = "textEditServer";
            this.textEditServer.Size = new System.Drawing.Size(220, 20);
            this.textEditServer.TabIndex = 0;
            // 
            // labelControlDatabase
            // 
            this.labelControlDatabase.Location = new System.Drawing.Point(12, 43);
            this.labelControlDatabase.Name = "labelControlDatabase";
            this.labelControlDatabase.Size = new System.Drawing.Size(100, 20);
            this.labelControlDatabase.Text = "Database";
            // 
            // textEditDatabase
            // 
            this.textEditDatabase.Location = new System.Drawing.Point(120, 40);
            this.textEditDatabase.Name = "textEditDatabase";
            this.textEditDatabase.Size = new System.Drawing.Size(220, 20);
            this.textEditDatabase.TabIndex = 1;
            // 
            // checkEditIntegratedSec
            // 
            this.checkEditIntegratedSec.Location = new System.Drawing.Point(120, 68);
            this.checkEditIntegratedSec.Name = "checkEditIntegratedSec";
            this.checkEditIntegratedSec.Properties.Caption = "Windows authentication";
            this.checkEditIntegratedSec.Size = new System.Drawing.Size(220, 20);
            this.checkEditIntegratedSec.TabIndex = 2;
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
            this.textEditUserName.TabIndex = 3;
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
            this.textEditPassword.TabIndex = 4;
            this.textEditPassword.UseSystemPasswordChar = true;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(184, 160);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 5;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(265, 160);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 6;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // dlgLogonChannel
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(354, 195);
            this.Controls.Add(this.labelControlServer);
            this.Controls.Add(this.textEditServer);
            this.Controls.Add(this.labelControlDatabase);
            this.Controls.Add(this.textEditDatabase);
            this.Controls.Add(this.checkEditIntegratedSec);
            this.Controls.Add(this.labelControlUserName);
            this.Controls.Add(this.textEditUserName);
            this.Controls.Add(this.labelControlPassword);
            this.Controls.Add(this.textEditPassword);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgLogonChannel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connect ChannelCRM";
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlServer;
        private DevExpress.XtraEditors.TextEdit textEditServer;
        private DevExpress.XtraEditors.LabelControl labelControlDatabase;
        private DevExpress.XtraEditors.TextEdit textEditDatabase;
        private DevExpress.XtraEditors.CheckEdit checkEditIntegratedSec;
        private DevExpress.XtraEditors.LabelControl labelControlUserName;
        private DevExpress.XtraEditors.TextEdit textEditUserName;
        private DevExpress.XtraEditors.LabelControl labelControlPassword;
        private System.Windows.Forms.TextBox textEditPassword;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    }
}
