using System;
using System.Data.SqlClient;
using CRMManager.Properties;

namespace CRMManager.DBDirectTableAdapters
{
    /// <summary>The updates the old-CRM import makes on contacts and their occupations.</summary>
    public partial class QueriesTableAdapter
    {
        /// <summary>Sets the period of the contact's occupation at the company, and whether it is current.</summary>
        public int UpdateOccupation(DateTime FromDate, DateTime ToDate, bool IsCurrent, int ContactId, int CompanyId) =>
            ImportCommand("UPDATE ccrm.Occupation SET FromDate = @FromDate, ToDate = @ToDate, IsCurrent = @IsCurrent WHERE ContactId = @ContactId AND CompanyId = @CompanyId",
                "@FromDate", FromDate, "@ToDate", ToDate, "@IsCurrent", IsCurrent, "@ContactId", ContactId, "@CompanyId", CompanyId);

        public int UpdateContactPhotos(byte[] Photo, int ContactId) =>
            ImportCommand("UPDATE ccrm.Contact SET Photo = @Photo WHERE ContactId = @ContactId", "@Photo", Photo, "@ContactId", ContactId);

        // Runs the statement with the parameters given as name, value pairs; gives the rows it changed.
        private static int ImportCommand(string sql, params object[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(Settings.Default.CASHNET2ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                for (int i = 0; i < parameters.Length; i += 2) cmd.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
