/*
 * Loads every ccrm.Country row into the grid when the form opens and writes the edited rows back
 * when Save is clicked; the grid, binding source and dataset are wired together in the designer
 * part.
 */
using System;
using System.Windows.Forms;

namespace CRMManager
{
    /// <summary>
    /// The phone codes of the countries (ccrm.Country) in a grid; Save writes the changed ones back.
    /// </summary>
    public partial class fPhoneCodeEdit : DevExpress.XtraEditors.XtraForm
    {
        public fPhoneCodeEdit()
        {
            InitializeComponent();
        }

        private void fPhoneCodeEdit_Load(object sender, EventArgs e)
        {
            new MainDSTableAdapters.CountryTableAdapter().Fill(mainDS.Country);
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            // Validate and EndEdit commit a cell still being edited, so that Update sees it.
            Validate();
            countryBindingSource.EndEdit();
            try
            {
                new MainDSTableAdapters.CountryTableAdapter().Update(mainDS.Country);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
