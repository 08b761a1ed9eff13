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
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public Settings()
        {
            SettingsLoaded += (s, e) => ComputeConnectionStrings();
        }

        private void ComputeConnectionStrings()
        {
            this["BRAREVAN2ConnectionString"] = ConnectionString(FMain.Alias);
            this["CASHNET2ConnectionString"] = ConnectionString(FMain.Alias);
        }

        internal static string ConnectionString(string database)
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
            b.DataSource = FMain.ServerAndInstance;
            b.InitialCatalog = database;
            b.IntegratedSecurity = FMain.UseIntegratedSec;
            if (!FMain.UseIntegratedSec)
            {
                b.UserID = FMain.UserName;
                b.Password = FMain.pv;
            }
            return b.ConnectionString;
        }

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
    }
}
