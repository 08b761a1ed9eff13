namespace Migrator
{
    partial class dlgLogonDyn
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
            this.labelControlOrganization = new DevExpress.XtraEditors.LabelControl();
            this.textEditOrganization = new DevExpress.XtraEditors.TextEdit();
            this.labelControlDomain = new DevExpress.XtraEditors.LabelControl();
            this.textEditDomain = new DevExpress.XtraEditors.TextEdit();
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
            this.labelControlServer.Text = "Server address";
            // 
            // textEditServer
            // 
            this.textEditServer.Location = new System.Drawing.Point(120, 12);
            this.textEditServer.Name = "textEditServer";
            this.textEditServer.Size = new System.Drawing.Size(220, 20);
            this.textEditServer.TabIndex = 0;
            // 
            // labelControlOrganization
            // 
            this.labelControlOrganization.Location = new System.Drawing.Point(12, 43);
            this.labelControlOrganization.Name = "labelControlOrganization";
            this.labelControlOrganization.Size = new System.Drawing.Size(100, 20);
            this.labelControlOrganization.Text = "Organization";
            // 
            // textEditOrganization
            // 
            this.textEditOrganization.Location = new System.Drawing.Point(120, 40);
            this.textEditOrganization.Name = "textEditOrganization";
            this.textEditOrganization.Size = new System.Drawing.Size(220, 20);
            this.textEditOrganization.TabIndex = 1;
            // 
            // labelControlDomain
            // 
            this.labelControlDomain.Location = new System.Drawing.Point(12, 71);
            this.labelControlDomain.Name = "labelControlDomain";
            this.labelControlDomain.Size = new System.Drawing.Size(100, 20);
            this.labelControlDomain.Text = "Domain";
            // 
            // textEditDomain
            // 
            this.textEditDomain.Location = new System.Drawing.Point(120, 68);
            this.textEditDomain.Name = "textEditDomain";
            this.textEditDomain.Size = new System.Drawing.Size(220, 20);
            this.textEditDomain.TabIndex = 2;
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
            // dlgLogonDyn
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(354, 195);
            this.Controls.Add(this.labelControlServer);
            this.Controls.Add(this.textEditServer);
            this.Controls.Add(this.labelControlOrganization);
            this.Controls.Add(this.textEditOrganization);
            this.Controls.Add(this.labelControlDomain);
            this.Controls.Add(this.textEditDomain);
            this.Controls.Add(this.labelControlUserName);
            this.Controls.Add(this.textEditUserName);
            this.Controls.Add(this.labelControlPassword);
            this.Controls.Add(this.textEditPassword);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgLogonDyn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connect Dynamics CRM";
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlServer;
        private DevExpress.XtraEditors.TextEdit textEditServer;
        private DevExpress.XtraEditors.LabelControl labelControlOrganization;
        private DevExpress.XtraEditors.TextEdit textEditOrganization;
        private DevExpress.XtraEditors.LabelControl labelControlDomain;
        private DevExpress.XtraEditors.TextEdit textEditDomain;
        private DevExpress.XtraEditors.LabelControl labelControlUserName;
        private DevExpress.XtraEditors.TextEdit textEditUserName;
        private DevExpress.XtraEditors.LabelControl labelControlPassword;
        private System.Windows.Forms.TextBox textEditPassword;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    }
}
