using System;
using System.Windows.Forms;
using GALBEVEL.CRM;
using Microsoft.Crm.Sdk.Messages;

namespace Migrator
{
    /// <summary>
    /// Signs in to an organization of a Dynamics CRM server: OK connects through CRMConnection and keeps the
    /// connection, its organization service and the signed-in user in MainForm.
    /// </summary>
    public partial class dlgLogonDyn : DevExpress.XtraEditors.XtraForm
    {
        public dlgLogonDyn()
        {
            InitializeComponent();
            textEditDomain.Text = MainForm.DomainName;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                CRMConnection cc = new CRMConnection(MainForm.GetDiscoveryServiceUri(textEditServer.Text), textEditOrganization.Text,
                    textEditDomain.Text, textEditUserName.Text, textEditPassword.Text);
                WhoAmIResponse who = (WhoAmIResponse)cc.OrganizationService.Execute(new WhoAmIRequest());
                MainForm.cc = cc;
                MainForm.orgService = cc.OrganizationService;
                MainForm.CurrentOrganizationDetail = cc.Organization;
                MainForm.DynLoggedOnUserId = who.UserId;
                MainForm.DomainName = textEditDomain.Text;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Connect Dynamics CRM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
