using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using CRMManager.Properties;

namespace CRMManager
{
    /// <summary>
    /// Companies, contacts, occupations and users for the merge (Wizards.fMergeExternal). The ...Import
    /// tables hold rows of the database being merged in, the others rows of the current database. A Fill
    /// brings every column of the database table, since the merge copies rows column by column; the
    /// typed members are the ones the merge reads; a text column the schema lets be NULL reads as null.
    /// </summary>
    public class MergeDS : DataSet
    {
        /// <summary>
        /// A typed table of the merge: the declared columns, of which the key columns are read-only (the
        /// id the database gives, or the link the row was read by), so copying a whole row onto one of
        /// these rows leaves them alone.
        /// </summary>
        public class MergeTable<TRow> : DataTable where TRow : DataRow
        {
            public MergeTable(string name, string key, params object[] columns) : base(name)
            {
                for (int i = 0; i < columns.Length; i += 2) Columns.Add((string)columns[i], (Type)columns[i + 1]);
                if (key == null) return;
                PrimaryKey = Array.ConvertAll(key.Split(','), k => Columns[k]);
                foreach (DataColumn c in PrimaryKey) c.ReadOnly = true;
            }
            protected override Type GetRowType() { return typeof(TRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder rb)
            {
                return (DataRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { rb }, null);
            }
        }

        public class CompanyImportDataTable : MergeTable<CompanyImportRow>
        {
            public CompanyImportDataTable() : base("CompanyImport", null, "CompanyId", typeof(int), "Name", typeof(string),
                "Country", typeof(string), "Owner", typeof(string), "CreatedBy", typeof(string)) { }
        }
        public class CompanyImportRow : DataRow
        {
            internal CompanyImportRow(DataRowBuilder rb) : base(rb) { }
            public int CompanyId { get { return (int)this["CompanyId"]; } }
            public string Name { get { return (string)this["Name"]; } }
            public string Country { get { return this["Country"] as string; } }
            public string Owner { get { return this["Owner"] as string; } }
            public string CreatedBy { get { return this["CreatedBy"] as string; } }
        }

        public class CompanyDataTable : MergeTable<CompanyRow>
        {
            public CompanyDataTable() : base("Company", "CompanyId", "CompanyId", typeof(int)) { }
        }
        public class CompanyRow : DataRow { internal CompanyRow(DataRowBuilder rb) : base(rb) { } }

        public class ContactImportDataTable : MergeTable<ContactImportRow>
        {
            public ContactImportDataTable() : base("ContactImport", null, "ContactId", typeof(int), "FirstNames", typeof(string),
                "LastNames", typeof(string), "Country", typeof(string), "Owner", typeof(string), "CreatedBy", typeof(string)) { }
        }
        public class ContactImportRow : DataRow
        {
            internal ContactImportRow(DataRowBuilder rb) : base(rb) { }
            public int ContactId { get { return (int)this["ContactId"]; } }
            public string FirstNames { get { return this["FirstNames"] as string; } }
            public string LastNames { get { return this["LastNames"] as string; } }
            public string Country { get { return this["Country"] as string; } }
            public string Owner { get { return this["Owner"] as string; } }
            public string CreatedBy { get { return this["CreatedBy"] as string; } }
        }

        public class OccupationImportDataTable : MergeTable<DataRow>
        {
            public OccupationImportDataTable() : base("OccupationImport", null, "CompanyId", typeof(int)) { }
        }

        public class ContactDataTable : MergeTable<ContactRow>
        {
            public ContactDataTable() : base("Contact", "ContactId", "ContactId", typeof(int)) { }
        }
        public class ContactRow : DataRow { internal ContactRow(DataRowBuilder rb) : base(rb) { } }

        public class OccupationDataTable : MergeTable<OccupationRow>
        {
            public OccupationDataTable() : base("Occupation", "CompanyId,ContactId", "CompanyId", typeof(int), "ContactId", typeof(int)) { }
        }
        public class OccupationRow : DataRow { internal OccupationRow(DataRowBuilder rb) : base(rb) { } }

        public class UserImportDataTable : MergeTable<UserImportRow>
        {
            public UserImportDataTable() : base("UserImport", null, "UserId", typeof(string)) { }
        }
        public class UserImportRow : DataRow
        {
            internal UserImportRow(DataRowBuilder rb) : base(rb) { }
            public string UserId { get { return (string)this["UserId"]; } }
        }

        public class UserDataTable : MergeTable<DataRow>
        {
            public UserDataTable() : base("User", "UserId", "UserId", typeof(string)) { }
            public DataRow FindByUserId(string UserId) { return Rows.Find(UserId); }
        }
    }
}

namespace CRMManager.MergeDSTableAdapters
{
    /// <summary>
    /// What the merge's table adapters share. Source is the database being merged in (FMain.AliasImport,
    /// Settings.ImportConnectionString), Target the current one (Settings.BRAREVAN2ConnectionString).
    /// </summary>
    public class MergeTableAdapter
    {
        protected static string Source { get { return Settings.Default.ImportConnectionString; } }
        protected static string Target { get { return Settings.Default.BRAREVAN2ConnectionString; } }

        static SqlCommand Command(SqlConnection conn, string text, object[] values)
        {
            SqlCommand cmd = new SqlCommand(text, conn);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>Clears the table and fills it with the rows the query selects; the values go in as @p0, @p1, ...</summary>
        protected static int Fill(DataTable t, string connection, string sql, params object[] values)
        {
            using (SqlConnection conn = new SqlConnection(connection))
            using (SqlDataAdapter a = new SqlDataAdapter(Command(conn, sql, values)))
            {
                t.Clear();
                return a.Fill(t);
            }
        }

        /// <summary>
        /// Writes the added and changed rows to the table of the current database: an added row as an
        /// INSERT of its writable columns, a changed row as an UPDATE of them by its key.
        /// </summary>
        protected static int Update(DataTable t, string table)
        {
            int n = 0;
            using (SqlConnection conn = new SqlConnection(Target))
            {
                conn.Open();
                foreach (DataRow r in t.Select("", "", DataViewRowState.Added | DataViewRowState.ModifiedCurrent))
                {
                    SqlCommand cmd = Command(conn, "", r.ItemArray);
                    string cols = "", vals = "", sets = "", keys = "";
                    foreach (DataColumn c in t.Columns)
                    {
                        string p = "@p" + c.Ordinal, col = "[" + c.ColumnName + "]";
                        if (Array.IndexOf(t.PrimaryKey, c) >= 0) keys += " AND " + col + " = " + p;
                        else if (!c.ReadOnly) { cols += ", " + col; vals += ", " + p; sets += ", " + col + " = " + p; }
                    }
                    cmd.CommandText = r.RowState == DataRowState.Added
                        ? "INSERT INTO " + table + " (" + cols.Substring(2) + ") VALUES (" + vals.Substring(2) + ")"
                        : "UPDATE " + table + " SET " + sets.Substring(2) + " WHERE " + keys.Substring(5);
                    n += cmd.ExecuteNonQuery();
                }
            }
            t.AcceptChanges();
            return n;
        }

        /// <summary>Runs a stored procedure of the current database; names holds its parameters' names, space-separated.</summary>
        protected static object Procedure(bool scalar, string procedure, string names, params object[] values)
        {
            using (SqlConnection conn = new SqlConnection(Target))
            using (SqlCommand cmd = Command(conn, procedure, values))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                string[] n = names.Split(' ');
                for (int i = 0; i < n.Length; i++) cmd.Parameters[i].ParameterName = n[i];
                conn.Open();
                return scalar ? cmd.ExecuteScalar() : cmd.ExecuteNonQuery();
            }
        }
    }

    public class CompanyImportTableAdapter : MergeTableAdapter
    {
        public int Fill(MergeDS.CompanyImportDataTable t) { return Fill(t, Source, "SELECT * FROM ccrm.Company"); }
    }

    public class CompanyTableAdapter : MergeTableAdapter
    {
        public int Fill(MergeDS.CompanyDataTable t, int CompanyId) { return Fill(t, Target, "SELECT * FROM ccrm.Company WHERE CompanyId = @p0", CompanyId); }
        public int Update(MergeDS.CompanyDataTable t) { return Update(t, "ccrm.Company"); }
    }

    public class ContactImportTableAdapter : MergeTableAdapter
    {
        public int Fill(MergeDS.ContactImportDataTable t) { return Fill(t, Source, "SELECT * FROM ccrm.Contact"); }
    }

    public class OccupationImportTableAdapter : MergeTableAdapter
    {
        public int Fill(MergeDS.OccupationImportDataTable t, int ContactId) { return Fill(t, Source, "SELECT * FROM ccrm.Occupation WHERE ContactId = @p0", ContactId); }
    }

    public class ContactTableAdapter : MergeTableAdapter
    {
        public int Fill(MergeDS.ContactDataTable t, int ContactId) { return Fill(t, Target, "SELECT * FROM ccrm.Contact WHERE ContactId = @p0", ContactId); }
        public int Update(MergeDS.ContactDataTable t) { return Update(t, "ccrm.Contact"); }
    }

    public class OccupationTableAdapter : MergeTableAdapter
    {
        public int Fill(MergeDS.OccupationDataTable t, int CompanyId, int ContactId)
        {
            return Fill(t, Target, "SELECT * FROM ccrm.Occupation WHERE CompanyId = @p0 AND ContactId = @p1", CompanyId, ContactId);
        }
        public int Update(MergeDS.OccupationDataTable t) { return Update(t, "ccrm.Occupation"); }
    }

    public class UserImportTableAdapter : MergeTableAdapter
    {
        public int Fill(MergeDS.UserImportDataTable t) { return Fill(t, Source, "SELECT UserId FROM ccrm.[User]"); }
    }

    public class UserTableAdapter : MergeTableAdapter
    {
        public int Fill(MergeDS.UserDataTable t) { return Fill(t, Target, "SELECT UserId FROM ccrm.[User]"); }
    }

    public class QueriesTableAdapter : MergeTableAdapter
    {
        /// <summary>Inserts a company with these fields; gives back its new id.</summary>
        public object spNewCompany(string Name, string CreatedBy, string Owner, string Country)
        {
            return Procedure(true, "ccrm.spNewCompany", "@Name @CreatedBy @Owner @Country", Name, CreatedBy, Owner, Country);
        }

        /// <summary>Inserts a contact, and its occupation at the company unless CompanyId is 0; gives back its new id.</summary>
        public object spNewContactOnCompany(string FirstNames, string LastNames, string CreatedBy, string Owner, int CompanyId, string Country)
        {
            return Procedure(true, "ccrm.spNewContactOnCompany", "@FirstNames @LastNames @CreatedBy @Owner @CompanyId @Country",
                FirstNames, LastNames, CreatedBy, Owner, CompanyId, Country);
        }
    }
}
