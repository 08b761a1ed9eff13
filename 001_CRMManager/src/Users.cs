using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using CRMManager.Properties;

namespace CRMManager
{
    /// <summary>
    /// The old CRM's users, each with the Windows login that becomes its user id in the new database.
    /// </summary>
    public class Users : DataSet
    {
        public Users()
        {
            DataSetName = "Users";
            Tables.Add(USERS);
        }

        public USERSDataTable USERS { get; } = new USERSDataTable();

        public class USERSDataTable : TypedTable<USERSRow>
        {
            public USERSDataTable()
            {
                Columns.Add("USER ID", typeof(string));
            }
        }

        public class USERSRow : TypedRow
        {
            internal USERSRow(DataRowBuilder b) : base(b) { }
            public string WindowsUserId => F<string>();
        }
    }
}

namespace CRMManager.UsersTableAdapters
{
    /// <summary>Reads the users from the old CRM's data file.</summary>
    public class USERSTableAdapter : Component
    {
        public int Fill(Users.USERSDataTable dataTable)
        {
            dataTable.Clear();
            using (OdbcDataAdapter da = new OdbcDataAdapter("SELECT [USER_ID] AS [USER ID], [WindowsUserId] FROM [USERS]", Settings.Default.CCRMConnectionString))
                return da.Fill(dataTable);
        }
    }
}
