/*
 * Fills the fields from MainForm's logon values, then on OK builds a connection string and
 * test-opens it. Only if that succeeds are the typed values copied back to MainForm and the
 * settings reloaded, so CCRMDBConnectionString is rebuilt from them. On failure the error is
 * shown, the dialog stays open and MainForm is unchanged.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Migrator
{
    /// <summary>
    /// Logs on to the CRM database: OK connects with what was typed and keeps it in MainForm, so that
    /// CCRMDBConnectionString names that database.
    /// </summary>
    public partial class dlgLogonChannel : DevExpress.XtraEditors.XtraForm
    {
        public dlgLogonChannel()
        {
            InitializeComponent();
            textEditServer.Text = MainForm.ServerAndInstance;
            textEditDatabase.Text = MainForm.Alias;
            checkEditIntegratedSec.Checked = MainForm.UseIntegratedSec;
            textEditUserName.Text = MainForm.CCRMUserName;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            string connectionString = Properties.Settings.ConnectionString(textEditServer.Text, checkEditIntegratedSec.Checked,
                textEditUserName.Text, textEditPassword.Text, textEditDatabase.Text);
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    // Opening is only a test; the connection is closed again at once.
                    conn.Open();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Connect ChannelCRM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MainForm.ServerAndInstance = textEditServer.Text;
            MainForm.Alias = textEditDatabase.Text;
            MainForm.UseIntegratedSec = checkEditIntegratedSec.Checked;
            MainForm.CCRMUserName = textEditUserName.Text;
            MainForm.pv = textEditPassword.Text;
            // Must run after the MainForm fields are set, since the SettingsLoaded handler reads
            // them to rebuild the connection string.
            Properties.Settings.Default.Reload();
            DialogResult = DialogResult.OK;
        }

        private void checkEditIntegratedSec_CheckedChanged(object sender, EventArgs e)
        {
            // With Windows authentication, ConnectionString leaves out the user name and password,
            // so their boxes are disabled.
            textEditUserName.Enabled = !checkEditIntegratedSec.Checked;
            textEditPassword.Enabled = !checkEditIntegratedSec.Checked;
        }
    }
}
