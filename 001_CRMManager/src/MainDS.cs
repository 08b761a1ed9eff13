/*
 * Keeps the version, user and country tables of the current CRM database in memory and moves them
 * to and from it. MainDS builds the three tables under fixed names. The adapters in
 * MainDSTableAdapters create a new connection from the BRAREVAN2 connection string on every call.
 * A table is filled, edited in memory and then handed to Update, which writes its pending changes
 * back. For the user and country tables, Fill first empties the table, so a reload replaces the
 * rows rather than adding to them.
 */
using System.Data;
using System.Data.SqlClient;

namespace CRMManager
{
    /// <summary>
    /// The workbench's own tables of the current CRM database: its version, its users and its countries.
    /// </summary>
    public class MainDS : DataSet
    {
        public MainDS()
        {
            // The typed properties below look each table up by the name passed to its base
            // constructor. If a name and its property string ever differ, the property returns
            // null.
            Tables.Add(new DBVersionDataTable());
            Tables.Add(new UserDataTable());
            Tables.Add(new CountryDataTable());
        }

        public DBVersionDataTable DBVersion { get { return (DBVersionDataTable)Tables["DBVersion"]; } }
        public UserDataTable User { get { return (UserDataTable)Tables["User"]; } }
        public CountryDataTable Country { get { return (CountryDataTable)Tables["Country"]; } }

        public class DBVersionDataTable : DataTable
        {
            public DBVersionDataTable() : base("DBVersion")
            {
                Columns.Add("Id", typeof(int));
                Columns.Add("VersionNo", typeof(int));
            }
        }

        /// <summary>No key of its own: ccrm.[User]'s key on UserId refuses what it must.</summary>
        public class UserDataTable : DataTable
        {
            public UserDataTable() : base("User")
            {
                Columns.Add("UserId", typeof(string));
                Columns.Add("FirstName", typeof(string));
                Columns.Add("LastName", typeof(string));
                Columns.Add("Mail", typeof(string));
                // A row made with NewRow starts as active unless the caller sets IsActive itself.
                Columns.Add("IsActive", typeof(bool)).DefaultValue = true;
            }
        }

        public class CountryDataTable : DataTable
        {
            public CountryDataTable() : base("Country")
            {
                // Setting CountryCode or Name on an existing row throws, so only PhoneCode can
                // change. CountryTableAdapter's UPDATE relies on this when it finds the row by the
                // current CountryCode.
                Columns.Add("CountryCode", typeof(string)).ReadOnly = true;
                Columns.Add("Name", typeof(string)).ReadOnly = true;
                Columns.Add("PhoneCode", typeof(string));
                PrimaryKey = new[] { Columns["CountryCode"] };
            }
        }
    }
}

namespace CRMManager.MainDSTableAdapters
{
    /// <summary>What the adapters share: the connection to the current database, commands over its columns.</summary>
    public abstract class TableAdapterBase
    {
        /// <summary>
        /// Each call returns a new, closed connection. SqlDataAdapter opens and closes it for Fill
        /// and Update, and Execute opens it explicitly.
        /// </summary>
        protected static SqlConnection Connection()
        {
            return new SqlConnection(Properties.Settings.Default.BRAREVAN2ConnectionString);
        }

        protected static SqlCommand Command(string sql, params string[] columns)
        {
            SqlCommand cmd = new SqlCommand(sql);
            foreach (string c in columns)
                cmd.Parameters.Add("@" + c, c == "IsActive" ? SqlDbType.Bit : SqlDbType.NVarChar, 0, c);
            return cmd;
        }

        protected static int Fill(DataTable t, string select)
        {
            t.Clear();
            using (SqlConnection conn = Connection())
                return new SqlDataAdapter(select, conn).Fill(t);
        }

        /// <summary>
        /// Every command the caller set is pointed at one connection. If the table holds a kind of
        /// change whose command was left null, da.Update throws. The result is the number of rows
        /// affected, and the adapter accepts the rows it wrote.
        /// </summary>
        protected static int Update(DataTable t, SqlDataAdapter da)
        {
            using (SqlConnection conn = Connection())
            {
                foreach (SqlCommand c in new[] { da.InsertCommand, da.UpdateCommand, da.DeleteCommand })
                    if (c != null) c.Connection = conn;
                return da.Update(t);
            }
        }
    }

    public class DBVersionTableAdapter : TableAdapterBase
    {
        public int Fill(MainDS.DBVersionDataTable dataTable)
        {
            return Fill(dataTable, "SELECT Id, VersionNo FROM ccrm.DBVersion");
        }
    }

    public class UserTableAdapter : TableAdapterBase
    {
        public int Fill(MainDS.UserDataTable dataTable)
        {
            return Fill(dataTable, "SELECT UserId, FirstName, LastName, Mail, IsActive FROM ccrm.[User] ORDER BY UserId");
        }

        public int Update(MainDS.UserDataTable dataTable)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            da.InsertCommand = Command("INSERT INTO ccrm.[User] (UserId, FirstName, LastName, Mail, IsActive) VALUES (@UserId, @FirstName, @LastName, @Mail, @IsActive)",
                "UserId", "FirstName", "LastName", "Mail", "IsActive");
            // UserId is also in the SET list, so a user can be renamed. @Original_UserId reads the
            // id the row was loaded with, and @UserId carries the new one. For example, renaming
            // u1 to u2 runs SET UserId = 'u2' ... WHERE UserId = 'u1'.
            da.UpdateCommand = Command("UPDATE ccrm.[User] SET UserId = @UserId, FirstName = @FirstName, LastName = @LastName, Mail = @Mail, IsActive = @IsActive WHERE UserId = @Original_UserId",
                "UserId", "FirstName", "LastName", "Mail", "IsActive");
            da.UpdateCommand.Parameters.Add("@Original_UserId", SqlDbType.NVarChar, 0, "UserId").SourceVersion = DataRowVersion.Original;
            // A deleted row has no current version, so the delete key has to read the Original
            // version.
            da.DeleteCommand = Command("DELETE FROM ccrm.[User] WHERE UserId = @Original_UserId");
            da.DeleteCommand.Parameters.Add("@Original_UserId", SqlDbType.NVarChar, 0, "UserId").SourceVersion = DataRowVersion.Original;
            return Update(dataTable, da);
        }
    }

    public class CountryTableAdapter : TableAdapterBase
    {
        public int Fill(MainDS.CountryDataTable dataTable)
        {
            return Fill(dataTable, "SELECT CountryCode, Name, PhoneCode FROM ccrm.Country ORDER BY Name");
        }

        public int Update(MainDS.CountryDataTable dataTable)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            // Only an UPDATE is set, so edited phone codes are written but an added or deleted
            // country makes Update throw.
            da.UpdateCommand = Command("UPDATE ccrm.Country SET PhoneCode = @PhoneCode WHERE CountryCode = @CountryCode", "PhoneCode", "CountryCode");
            return Update(dataTable, da);
        }
    }

    public class QueriesTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// A plain SqlCommand needs an open connection, which SqlDataAdapter would otherwise open
        /// itself. The result is the affected row count, which is 0 when no company matches.
        /// </summary>
        private static int Execute(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = Connection())
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        public int UpdateNumEmployees(int CompanyId, int NumEmployees)
        {
            return Execute("UPDATE ccrm.Company SET NumEmployees = @NumEmployees WHERE CompanyId = @CompanyId",
                new SqlParameter("@NumEmployees", NumEmployees), new SqlParameter("@CompanyId", CompanyId));
        }

        public int UpdateTurnOver(decimal TurnOver, int CompanyId)
        {
            return Execute("UPDATE ccrm.Company SET TurnOver = @TurnOver WHERE CompanyId = @CompanyId",
                new SqlParameter("@TurnOver", TurnOver), new SqlParameter("@CompanyId", CompanyId));
        }
    }
}
