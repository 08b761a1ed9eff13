using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using CRMManager.Properties;

namespace CRMManager
{
    /// <summary>
    /// Lookups for the import: the campaign action definitions written to the new database, and which contact
    /// each applicant of the old CRM is.
    /// </summary>
    public class DataMisc : DataSet
    {
        public class CampaignActionDefinitionDataTable : TypedTable<CampaignActionDefinitionRow> { }
        public class CampaignActionDefinitionRow : TypedRow
        {
            internal CampaignActionDefinitionRow(DataRowBuilder b) : base(b) { }
            public int ActionId => F<int>();
        }

        public class CONTACTAPPLICANTTABLEDataTable : TypedTable<CONTACTAPPLICANTTABLERow> { }
        public class CONTACTAPPLICANTTABLERow : TypedRow
        {
            internal CONTACTAPPLICANTTABLERow(DataRowBuilder b) : base(b) { }
            public int APPLICANT_ID => F<int>();
            public int CONTACT_ID => F<int>();
        }
    }
}

namespace CRMManager.DataMiscTableAdapters
{
    public class CampaignActionDefinitionTableAdapter : Component
    {
        /// <summary>The action defined for the campaign's slot (1 to 10).</summary>
        public int FillByCampaignId(DataMisc.CampaignActionDefinitionDataTable dataTable, int CampaignId, int SlotNumber)
        {
            dataTable.Clear();
            using (SqlDataAdapter da = new SqlDataAdapter("SELECT ActionId FROM ccrm.CampaignActionDefinition WHERE CampaignId = @CampaignId AND SlotNumber = @SlotNumber", Settings.Default.CASHNET2ConnectionString))
            {
                da.SelectCommand.Parameters.AddWithValue("@CampaignId", CampaignId);
                da.SelectCommand.Parameters.AddWithValue("@SlotNumber", SlotNumber);
                return da.Fill(dataTable);
            }
        }
    }

    public class CONTACTAPPLICANTTABLETableAdapter : Component
    {
        /// <summary>The old CRM's contacts that are applicants, from its data file.</summary>
        public int Fill(DataMisc.CONTACTAPPLICANTTABLEDataTable dataTable)
        {
            dataTable.Clear();
            using (OdbcDataAdapter da = new OdbcDataAdapter("SELECT [APPLICANT_ID], [CONTACT_ID] FROM [CONTACT] WHERE [APPLICANT_ID] <> 0", Settings.Default.CCRMConnectionString))
                return da.Fill(dataTable);
        }
    }
}
