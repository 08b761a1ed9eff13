using System.Collections.Generic;
using System.Data.SqlClient;
using CRMManager.Properties;

namespace CRMManager
{
    /// <summary>
    /// Helpers for the connection to the server and the CRM databases on it.
    /// </summary>
    public static partial class utilities
    {
        /// <summary>Reads a CRM database's version; fails where the database isn't one.</summary>
        private const string VersionQuery = "SELECT TOP 1 VersionNo FROM ccrm.DBVersion";

        /// <summary>
        /// Fills FMain.aliases with the databases on the server that hold ccrm.DBVersion.
        /// False when the server can't be reached.
        /// </summary>
        public static bool GetAliases()
        {
            List<string> names = new List<string>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Settings.ConnectionString("master")))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("SELECT name FROM sys.databases ORDER BY name", conn))
                    using (SqlDataReader r = cmd.ExecuteReader())
                        while (r.Read()) names.Add(r.GetString(0));
                    FMain.aliases.Clear();
                    foreach (string name in names)
                    {
                        try
                        {
                            conn.ChangeDatabase(name);
                            new SqlCommand(VersionQuery, conn).ExecuteScalar();
                            FMain.aliases.Add(name);
                        }
                        catch (SqlException) { }
                    }
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the current database's version into FMain.VersionDatabase. False when it is not a CRM database.
        /// </summary>
        public static bool TestConnection()
        {
            object version = ReadVersion(Settings.Default.BRAREVAN2ConnectionString);
            if (version == null) return false;
            FMain.VersionDatabase = version.ToString();
            return true;
        }

        /// <summary>
        /// The same check for the merge source, FMain.AliasImport.
        /// </summary>
        public static bool TestConnection2()
        {
            return ReadVersion(Settings.Default.ImportConnectionString) != null;
        }

        private static object ReadVersion(string connectionString)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();
                    return new SqlCommand(VersionQuery, conn).ExecuteScalar();
                }
            }
            catch (System.Exception)
            {
                return null;
            }
        }
    }
}
