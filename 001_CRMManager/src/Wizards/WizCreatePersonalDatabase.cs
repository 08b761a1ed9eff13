using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CRMManager.Wizards
{
    /// <summary>
    /// Creates the personal CRM database of the user running the program, named from the user name, and
    /// switches FMain to it. Windows authentication is not to be had everywhere, so it asks for the server and
    /// the sign-in as dlgLogon does, starting from FMain's values.
    /// </summary>
    public partial class WizCreatePersonalDatabase : DevExpress.XtraEditors.XtraForm
    {
        public WizCreatePersonalDatabase()
        {
            InitializeComponent();
            labelControlDatabaseName.Text = PersonalDatabaseName;
            textEditServer.Text = FMain.ServerAndInstance;
            checkEditIntegratedSec.Checked = FMain.UseIntegratedSec;
            textEditUserName.Text = FMain.UserName;
            textEditPassword.Text = FMain.pv;
        }

        internal static string PersonalDatabaseName
        {
            get { return "CCRM_" + Environment.UserName; }
        }

        private void simpleButtonCreate_Click(object sender, EventArgs e)
        {
            try
            {
                WizCreateDatabase.CreateDatabase(Properties.Settings.ConnectionString(textEditServer.Text, checkEditIntegratedSec.Checked,
                    textEditUserName.Text, textEditPassword.Text, "master"), PersonalDatabaseName);
            }
            catch (SqlException ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            FMain.ServerAndInstance = textEditServer.Text;
            FMain.UseIntegratedSec = checkEditIntegratedSec.Checked;
            FMain.UserName = textEditUserName.Text;
            FMain.pv = textEditPassword.Text;
            FMain.Alias = PersonalDatabaseName;
            // as after dlgLogon: sqlcmd signs in with these, and the connection strings follow the new fields
            Environment.SetEnvironmentVariable("SQLCMDUSER", FMain.UseIntegratedSec ? null : FMain.UserName);
            Environment.SetEnvironmentVariable("SQLCMDPASSWORD", FMain.UseIntegratedSec ? null : FMain.pv);
            Properties.Settings.Default.Reload();
            DialogResult = DialogResult.OK;
        }

        private void checkEditIntegratedSec_CheckedChanged(object sender, EventArgs e)
        {
            textEditUserName.Enabled = !checkEditIntegratedSec.Checked;
            textEditPassword.Enabled = !checkEditIntegratedSec.Checked;
        }
    }
}
