/*
 * Application settings whose connection strings are rebuilt from FMain's static logon fields
 * whenever the settings load, and not taken from the configuration file. Each setting property
 * only reads the value that ComputeConnectionStrings stores through the indexer.
 * ModuleTableAdapter connects with BRAREVAN2ConnectionString.
 */
using System.Configuration;
using System.Data.SqlClient;

namespace CRMManager.Properties
{
    /// <summary>
    /// The application's settings. The connection strings are computed from FMain's logon fields
    /// each time the settings load; Reload() is how the code asks for that after a field changes.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// One shared instance, wrapped by Synchronized so that access from several threads is
        /// serialized.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public Settings()
        {
            // SettingsLoaded is raised when values are first read and again after Reload, so each
            // load picks up the current FMain fields.
            SettingsLoaded += (s, e) => ComputeConnectionStrings();
        }

        private void ComputeConnectionStrings()
        {
            this["BRAREVAN2ConnectionString"] = ConnectionString(FMain.Alias);
            // Built from the same alias as BRAREVAN2ConnectionString, so both name the same
            // database.
            this["CASHNET2ConnectionString"] = ConnectionString(FMain.Alias);
            this["ImportConnectionString"] = ConnectionString(FMain.AliasImport);
        }

        /// <summary>A connection to the database on the server that FMain's logon fields name.</summary>
        internal static string ConnectionString(string database)
        {
            // Passes FMain's server, integrated-security flag, user name and pv fields, with the
            // given database.
            return ConnectionString(FMain.ServerAndInstance, FMain.UseIntegratedSec, FMain.UserName, FMain.pv, database);
        }

        internal static string ConnectionString(string server, bool integratedSecurity, string userName, string password, string database)
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
            b.DataSource = server;
            b.InitialCatalog = database;
            b.IntegratedSecurity = integratedSecurity;
            // With integrated security, the user and password are left out. For example, server S
            // and database D give "Data Source=S;Initial Catalog=D;Integrated Security=True".
            if (!integratedSecurity)
            {
                b.UserID = userName;
                b.Password = password;
            }
            return b.ConnectionString;
        }

        /// <summary>
        /// Reads as "" until the first load has computed it.
        /// </summary>
        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.ConnectionString)]
        [DefaultSettingValue("")]
        public string BRAREVAN2ConnectionString
        {
            get { return (string)this["BRAREVAN2ConnectionString"]; }
        }

        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.ConnectionString)]
        [DefaultSettingValue("")]
        public string CASHNET2ConnectionString
        {
            get { return (string)this["CASHNET2ConnectionString"]; }
        }

        /// <summary>The merge source, FMain.AliasImport.</summary>
        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.ConnectionString)]
        [DefaultSettingValue("")]
        public string ImportConnectionString
        {
            get { return (string)this["ImportConnectionString"]; }
        }
    }
}
