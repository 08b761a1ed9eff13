using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CRMManager.Wizards
{
    /// <summary>
    /// Creates a new CRM database on the current server from the CreateDB script and makes it FMain's Alias.
    /// </summary>
    public partial class WizCreateDatabase : DevExpress.XtraEditors.XtraForm
    {
        public WizCreateDatabase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CREATE DATABASE on the server, then runs CreateDB in the new database, batch by batch, split on its GO
        /// lines as fScript splits them.
        /// </summary>
        internal static void CreateDatabase(string masterConnectionString, string name)
        {
            using (SqlConnection conn = new SqlConnection(masterConnectionString))
            {
                conn.Open();
                new SqlCommand("CREATE DATABASE [" + name.Replace("]", "]]") + "]", conn).ExecuteNonQuery();
                conn.ChangeDatabase(name);
                foreach (string batch in Properties.Resources.CreateDB.Split(new string[] { Environment.NewLine + "GO" + Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
                {
                    new SqlCommand(batch, conn).ExecuteNonQuery();
                }
            }
        }

        private void simpleButtonCreate_Click(object sender, EventArgs e)
        {
            string name = textEditName.Text.Trim();
            if (name == "")
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Please enter a name for the new database.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                CreateDatabase(Properties.Settings.ConnectionString("master"), name);
            }
            catch (SqlException ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            FMain.Alias = name;
            DialogResult = DialogResult.OK;
        }
    }
}
