using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using CRMManager.DataMiscTableAdapters;
using CRMManager.Properties;

namespace CRMManager
{
    /// <summary>
    /// Id lookups for the import: an old applicant's contact, and the new id of an old sales account.
    /// </summary>
    public static class DataLookups
    {
        public static DataMisc.CONTACTAPPLICANTTABLEDataTable dtContApt = new DataMisc.CONTACTAPPLICANTTABLEDataTable();
        public static BindingSource bsContApt = new BindingSource(dtContApt, "");

        /// <summary>Loads the contact of every applicant from the old CRM's data file.</summary>
        public static void GetContactApplicantTable()
        {
            new CONTACTAPPLICANTTABLETableAdapter().Fill(dtContApt);
            bsContApt.ResetBindings(false);
        }

        /// <summary>The contact that is the applicant, or null when there is none.</summary>
        public static int? GetContactIdByApplicantId(int applicantId)
        {
            if (bsContApt.Count == 0) GetContactApplicantTable();
            int i = bsContApt.Find("APPLICANT_ID", applicantId);
            return i == -1 ? (int?)null : dtContApt[i].CONTACT_ID;
        }

        /// <summary>The id in the new database of the sales account that had the old id; "" when it isn't there.</summary>
        public static string GetAccountIdByOldId(string oldId)
        {
            using (SqlConnection conn = new SqlConnection(Settings.Default.CASHNET2ConnectionString))
            using (SqlCommand cmd = new SqlCommand("SELECT AccountId FROM ccrm.Account WHERE Account = @Account", conn))
            {
                cmd.Parameters.AddWithValue("@Account", oldId);
                conn.Open();
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }
    }
}
