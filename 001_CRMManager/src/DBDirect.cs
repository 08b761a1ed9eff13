/*
 * Loads contact ids and mail from the current CRM database into a one-table DataSet, writes edited
 * mail back, and copies a contact's mail onto its occupations. Each adapter call opens its own
 * connection through Db.Connection and closes it before returning. Mail edits are meant to go
 * Fill, change ContactRow.Mail, then Update, and only rows marked modified are written back.
 */
using System.Data;
using System.Data.SqlClient;

namespace CRMManager
{
    /// <summary>
    /// Direct changes to the current CRM database: its contacts' mail, and the queries the jobs run.
    /// </summary>
    public partial class DBDirect : DataSet
    {
        public DBDirect()
        {
            // The Contact property finds this table by its name "Contact", so it must be added
            // here.
            Tables.Add(new ContactDataTable());
        }

        public ContactDataTable Contact { get { return (ContactDataTable)Tables["Contact"]; } }

        public class ContactDataTable : DataTable
        {
            public ContactDataTable() : base("Contact")
            {
                Columns.Add("ContactId", typeof(int));
                Columns.Add("Mail", typeof(string));
                // With ContactId as the key, the table rejects a second row with the same id.
                PrimaryKey = new[] { Columns["ContactId"] };
            }

            protected override System.Type GetRowType() { return typeof(ContactRow); }
            /// <summary>
            /// This makes every row the table creates, including those Fill adds, a ContactRow, so
            /// rows can be cast to it.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ContactRow(builder); }
        }

        public class ContactRow : DataRow
        {
            internal ContactRow(DataRowBuilder rb) : base(rb) { }

            public int ContactId { get { return (int)this["ContactId"]; } }

            /// <summary>An empty string for a contact without mail.</summary>
            public string Mail
            {
                // A DBNull mail reads as "", but setting "" stores an empty string rather than
                // DBNull.
                get { return IsNull("Mail") ? "" : (string)this["Mail"]; }
                set { this["Mail"] = value; }
            }
        }
    }
}

namespace CRMManager.DBDirectTableAdapters
{
    internal static class Db
    {
        internal static SqlConnection Connection()
        {
            // Returns a new, unopened connection that the caller must dispose.
            return new SqlConnection(Properties.Settings.Default.BRAREVAN2ConnectionString);
        }
    }

    public class ContactTableAdapter
    {
        public int Fill(DBDirect.ContactDataTable dataTable)
        {
            // Clearing first keeps a second Fill from keeping rows since deleted in the database;
            // the result is the number of rows loaded.
            dataTable.Clear();
            using (SqlConnection conn = Db.Connection())
                return new SqlDataAdapter("SELECT ContactId, Mail FROM ccrm.Contact", conn).Fill(dataTable);
        }

        public int Update(DBDirect.ContactDataTable dataTable)
        {
            using (SqlConnection conn = Db.Connection())
            {
                SqlDataAdapter da = new SqlDataAdapter();
                da.UpdateCommand = new SqlCommand("UPDATE ccrm.Contact SET Mail = @Mail WHERE ContactId = @ContactId", conn);
                // Size 0 with a source column binds each parameter to the current value of that
                // column in the row being saved.
                da.UpdateCommand.Parameters.Add("@Mail", SqlDbType.NVarChar, 0, "Mail");
                da.UpdateCommand.Parameters.Add("@ContactId", SqlDbType.Int, 0, "ContactId");
                // Returns how many rows were updated; saved rows are then accepted, so a repeated
                // Update writes nothing.
                return da.Update(dataTable);
            }
        }
    }

    public partial class QueriesTableAdapter
    {
        private static int Execute(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = Db.Connection())
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        public int UpdateOccupationMail(string Mail, int ContactId)
        {
            // This changes the mail on every occupation of the contact, whatever the company.
            return Execute("UPDATE ccrm.Occupation SET Mail = @Mail WHERE ContactId = @ContactId",
                new SqlParameter("@Mail", Mail), new SqlParameter("@ContactId", ContactId));
        }
    }
}
