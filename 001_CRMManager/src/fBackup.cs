/*
 * Backs up the database named by FMain.Alias to a file picked in a save dialog, through the
 * BRAREVAN2 connection. The server's informational messages and any errors are appended, one per
 * line, to the memo.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CRMManager
{
    /// <summary>
    /// Backs up the current database (FMain.Alias) to a file the user picks and shows the server's messages.
    /// </summary>
    public partial class fBackup : DevExpress.XtraEditors.XtraForm
    {
        public fBackup()
        {
            InitializeComponent();
            labelControlDatabaseName.Text = FMain.Alias;
        }

        private void ShowMessage(string m)
        {
            memoEdit1.Text += m + Environment.NewLine;
        }

        private void ShowMessages(SqlErrorCollection errors)
        {
            foreach (SqlError error in errors) ShowMessage(error.Message);
        }

        private void simpleButtonBackup_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = FMain.Alias + ".bak";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.BRAREVAN2ConnectionString))
            {
                // BACKUP reports its progress and completion as info messages, which reach the
                // memo through this handler.
                conn.InfoMessage += (s, a) => ShowMessages(a.Errors);
                // A database name cannot be a parameter, so it is bracket-quoted with each ]
                // doubled, e.g. A]B becomes [A]]B]; the file path is passed as @file.
                SqlCommand cmd = new SqlCommand("BACKUP DATABASE [" + FMain.Alias.Replace("]", "]]") + "] TO DISK = @file", conn);
                cmd.Parameters.AddWithValue("@file", saveFileDialog1.FileName);
                // Zero removes the time limit, as a large backup can outlast the default.
                cmd.CommandTimeout = 0;
                ShowMessage("Backing up " + FMain.Alias + " to " + saveFileDialog1.FileName);
                try
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    // Each server error is listed in the memo and the form stays open.
                    ShowMessages(ex.Errors);
                }
            }
        }
    }
}
