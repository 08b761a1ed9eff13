using System.Configuration;
using System.Data.SqlClient;

namespace Migrator.Properties
{
    /// <summary>
    /// The Migrator's settings. The connection string of the CRM database is computed from MainForm's logon
    /// fields each time the settings load; Reload() is how the code asks for that after a field changes.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public Settings()
        {
            SettingsLoaded += (s, e) => this["CCRMDBConnectionString"] = ConnectionString(MainForm.ServerAndInstance, MainForm.UseIntegratedSec,
                MainForm.CCRMUserName, MainForm.pv, MainForm.Alias);
        }

        internal static string ConnectionString(string server, bool integratedSecurity, string userName, string password, string database)
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
            b.DataSource = server;
            b.InitialCatalog = database;
            b.IntegratedSecurity = integratedSecurity;
            if (!integratedSecurity)
            {
                b.UserID = userName;
                b.Password = password;
            }
            return b.ConnectionString;
        }

        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.ConnectionString)]
        [DefaultSettingValue("")]
        public string CCRMDBConnectionString
        {
            get { return (string)this["CCRMDBConnectionString"]; }
        }
    }
}
