/*
 * Checks a SQL Server sign-in against master and keeps it only if a connection actually opens. On
 * success it copies the server, authentication choice, user name and password into FMain's static
 * fields and the process environment, then closes with DialogResult.OK; on failure it shows the
 * error and stays open with FMain unchanged.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CRMManager
{
    /// <summary>
    /// Logs on to the SQL Server: OK connects to master with what was typed and keeps it in FMain.
    /// </summary>
    public partial class dlgLogon : DevExpress.XtraEditors.XtraForm
    {
        public dlgLogon()
        {
            InitializeComponent();
            textEditServer.Text = FMain.ServerAndInstance;
            checkEditIntegratedSec.Checked = FMain.UseIntegratedSec;
            // The password box starts empty, so it must be typed again at each logon.
            textEditUserName.Text = FMain.UserName;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            string connectionString = Properties.Settings.ConnectionString(textEditServer.Text, checkEditIntegratedSec.Checked,
                textEditUserName.Text, textEditPassword.Text, "master");
            try
            {
                // The connection is opened only as a test and is closed at once by the using
                // block.
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();
                }
            }
            catch (Exception ex)
            {
                // Any exception is caught here, not only SqlException, so a malformed connection
                // string also keeps the dialog open.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Log on", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            FMain.ServerAndInstance = textEditServer.Text;
            FMain.UseIntegratedSec = checkEditIntegratedSec.Checked;
            FMain.UserName = textEditUserName.Text;
            FMain.pv = textEditPassword.Text;
            // sqlcmd signs in with these when it is given no login of its own
            Environment.SetEnvironmentVariable("SQLCMDUSER", FMain.UseIntegratedSec ? null : FMain.UserName);
            // Passing null removes the variable, so a Windows sign-in clears any login left by an
            // earlier SQL sign-in.
            Environment.SetEnvironmentVariable("SQLCMDPASSWORD", FMain.UseIntegratedSec ? null : FMain.pv);
            DialogResult = DialogResult.OK;
        }

        private void checkEditIntegratedSec_CheckedChanged(object sender, EventArgs e)
        {
            // User name and password are used only with SQL Server authentication.
            textEditUserName.Enabled = !checkEditIntegratedSec.Checked;
            textEditPassword.Enabled = !checkEditIntegratedSec.Checked;
        }
    }
}
