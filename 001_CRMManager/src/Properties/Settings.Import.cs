/*
 * Computes the Access ODBC connection string for the old CRM data file each time the settings
 * load.
 */
using System.Configuration;

namespace CRMManager.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>The old CRM's data file that FormImport opens (FormImport.DataFileName), through the Access ODBC driver.</summary>
        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.ConnectionString)]
        [DefaultSettingValue("")]
        public string CCRMConnectionString
        {
            // Read-only and application-scoped, so its value is set only through the indexer in
            // OnSettingsLoaded.
            get { return (string)this["CCRMConnectionString"]; }
        }

        protected override void OnSettingsLoaded(object sender, SettingsLoadedEventArgs e)
        {
            // This runs before base.OnSettingsLoaded raises SettingsLoaded, so it is set before
            // the handler in Settings.cs runs. Example: the file name crm.mdb gives
            // "Driver={Microsoft Access Driver (*.mdb)};Database=crm.mdb".
            this["CCRMConnectionString"] = "Driver={Microsoft Access Driver (*.mdb)};Database=" + FormImport.DataFileName;
            base.OnSettingsLoaded(sender, e);
        }
    }
}
