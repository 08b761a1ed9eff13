/*
 * Loads ccrm.[User] into the grid when the form opens. New, Delete and grid edits change only the
 * in-memory table, and Save sends all of these changes to the database in one Update call.
 */
using System;
using System.Windows.Forms;

namespace CRMManager
{
    /// <summary>
    /// The CRM's users (ccrm.[User]) in a grid: add, change and delete them; Save writes them back.
    /// </summary>
    public partial class fUserMgmt : DevExpress.XtraEditors.XtraForm
    {
        public fUserMgmt()
        {
            InitializeComponent();
        }

        private void fUserMgmt_Load(object sender, EventArgs e)
        {
            new MainDSTableAdapters.UserTableAdapter().Fill(mainDS.User);
        }

        private void simpleButtonNew_Click(object sender, EventArgs e)
        {
            userBindingSource.AddNew();
        }

        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            // Current is null when the grid has no rows, and this check keeps RemoveCurrent from
            // being called then.
            if (userBindingSource.Current != null) userBindingSource.RemoveCurrent();
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            // Commits an open edit or a new row first; if Update fails, its message is shown and
            // the grid keeps the edits.
            Validate();
            userBindingSource.EndEdit();
            try
            {
                new MainDSTableAdapters.UserTableAdapter().Update(mainDS.User);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
