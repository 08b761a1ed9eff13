/*
 * Loads rows from the old CRM's data file into typed DataTables over ODBC. Each adapter class
 * fixes the table type. Fill builds a SELECT from that table's own columns and TableName, so the
 * table class alone decides what is read and from where. Rows are copied column by column, binary
 * columns through GetBytes, and the table is left with no pending changes. Two adapters add a
 * filtered fill that passes a WHERE clause and one positional parameter to the shared Fill.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using CRMManager.Properties;

namespace CRMManager.CCRMDataSetTableAdapters
{
    /// <summary>
    /// Reads an old-CRM table from the old CRM's data file over ODBC (Settings.CCRMConnectionString): the
    /// columns of the DataTable given, from the table of its name.
    /// </summary>
    public class OldTableAdapter<T> : Component where T : DataTable
    {
        /// <summary>
        /// Passes an empty clause, so the SELECT has no WHERE and reads every row of the table.
        /// </summary>
        public int Fill(T dataTable) => Fill(dataTable, "");

        /// <summary>
        /// The where text is appended verbatim after the table name, so it must begin with a space,
        /// as in " WHERE [X] = ?". The values are bound to its ? markers in order.
        /// </summary>
        protected int Fill(T dataTable, string where, params object[] values)
        {
            // Clearing first makes each call a reload: without it, rows from an earlier fill would
            // stay and the returned count would include them.
            dataTable.Clear();
            // The select list is the table's columns in their order, each bracketed: columns
            // ACTIVITY_ID and CONTACT_ID of ACTIVITY_CONTACTS give "SELECT [ACTIVITY_ID],
            // [CONTACT_ID] FROM [ACTIVITY_CONTACTS]". The brackets let names that are SQL
            // keywords, such as End, pass as identifiers.
            string columns = string.Join(", ", dataTable.Columns.Cast<DataColumn>().Select(c => "[" + c.ColumnName + "]"));
            // The connection and command are created and disposed on each call, so nothing is kept
            // between fills.
            using (OdbcConnection conn = new OdbcConnection(Settings.Default.CCRMConnectionString))
            using (OdbcCommand cmd = new OdbcCommand("SELECT " + columns + " FROM [" + dataTable.TableName + "]" + where, conn))
            {
                // ODBC parameters are positional and the "?" name is not matched, so the order of
                // values must follow the order of ? markers in where.
                foreach (object v in values) cmd.Parameters.AddWithValue("?", v);
                // The using blocks close the connection even when the query or a read throws.
                conn.Open();
                // If the query or a read throws, Fill exits before AcceptChanges, and rows already
                // added stay in the table in the Added state.
                using (OdbcDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        // FieldCount equals the table's column count because the select list was
                        // built from the same columns, so reader field i fills table column i.
                        object[] row = new object[r.FieldCount];
                        // The table column's DataType, not the reader's, picks the read path.
                        // byte[] columns go through Bytes; all others use GetValue, which gives
                        // DBNull for a NULL field.
                        for (int i = 0; i < row.Length; i++)
                            row[i] = dataTable.Columns[i].DataType == typeof(byte[]) ? Bytes(r, i) : r.GetValue(i);
                        // Rows.Add stores each value as its column's type and converts it where
                        // the reader's type differs; a value that can't be converted makes this
                        // call throw.
                        dataTable.Rows.Add(row);
                    }
            }
            // Marks every added row Unchanged, so the table reads as freshly loaded with no
            // pending changes.
            dataTable.AcceptChanges();
            // Because the table was cleared first, this is the number of rows the query returned.
            return dataTable.Rows.Count;
        }

        // Mono's ODBC reader gives binary columns back as text; GetBytes reads them, and fails on NULL.
        private static object Bytes(OdbcDataReader r, int i)
        {
            // Only InvalidCastException becomes DBNull; any other exception from GetBytes leaves
            // Fill.
            try
            {
                // GetBytes with a null buffer returns the field's length instead of copying; a
                // 12-byte value gives a 12-element array.
                byte[] b = new byte[r.GetBytes(i, 0, null, 0, 0)];
                // The second call copies the whole field from offset 0 into the sized array.
                r.GetBytes(i, 0, b, 0, b.Length);
                return b;
            }
            catch (InvalidCastException)
            {
                return DBNull.Value;
            }
        }
    }

    /// <summary>
    /// Each adapter only binds T, and Fill(T) reads from the table named by that DataTable class:
    /// ACCOUNTS here.
    /// </summary>
    public class ACCOUNTSTableAdapter : OldTableAdapter<CCRMDataSet.ACCOUNTSDataTable> { }
    public class ACTIVITYTableAdapter : OldTableAdapter<CCRMDataSet.ACTIVITYDataTable> { }
    public class ACTIVITY_CONTACTSTableAdapter : OldTableAdapter<CCRMDataSet.ACTIVITY_CONTACTSDataTable> { }
    public class ACTIVITY_PARTICIPANTSTableAdapter : OldTableAdapter<CCRMDataSet.ACTIVITY_PARTICIPANTSDataTable> { }
    public class CALENDARTableAdapter : OldTableAdapter<CCRMDataSet.CALENDARDataTable> { }
    public class CAMPAIGNTableAdapter : OldTableAdapter<CCRMDataSet.CAMPAIGNDataTable> { }
    public class CASETableAdapter : OldTableAdapter<CCRMDataSet.CASEDataTable> { }
    public class CASE_CREWTableAdapter : OldTableAdapter<CCRMDataSet.CASE_CREWDataTable> { }
    public class CASE_INFOTableAdapter : OldTableAdapter<CCRMDataSet.CASE_INFODataTable> { }
    public class CASE_RELATIONSTableAdapter : OldTableAdapter<CCRMDataSet.CASE_RELATIONSDataTable> { }
    public class CASE_RELATIONS_NAMESTableAdapter : OldTableAdapter<CCRMDataSet.CASE_RELATIONS_NAMESDataTable> { }
    public class CASE_ROLESTableAdapter : OldTableAdapter<CCRMDataSet.CASE_ROLESDataTable> { }
    public class COMPANYTableAdapter : OldTableAdapter<CCRMDataSet.COMPANYDataTable> { }
    public class COMPANY_CATEGORY1TableAdapter : OldTableAdapter<CCRMDataSet.COMPANY_CATEGORY1DataTable> { }
    public class COMPANY_CATEGORY2TableAdapter : OldTableAdapter<CCRMDataSet.COMPANY_CATEGORY2DataTable> { }
    public class COMPANY_INFO_SOURCETableAdapter : OldTableAdapter<CCRMDataSet.COMPANY_INFO_SOURCEDataTable> { }
    public class COMPANY_LINKTableAdapter : OldTableAdapter<CCRMDataSet.COMPANY_LINKDataTable> { }
    public class COMPANY_NACETableAdapter : OldTableAdapter<CCRMDataSet.COMPANY_NACEDataTable> { }
    public class CONTACTTableAdapter : OldTableAdapter<CCRMDataSet.CONTACTDataTable> { }
    public class CONTACT_CREWTableAdapter : OldTableAdapter<CCRMDataSet.CONTACT_CREWDataTable> { }
    public class CONTACT_FUNCTIONTableAdapter : OldTableAdapter<CCRMDataSet.CONTACT_FUNCTIONDataTable> { }
    public class CONTACT_INFOTableAdapter : OldTableAdapter<CCRMDataSet.CONTACT_INFODataTable> { }
    public class CONTACT_INFO_SOURCETableAdapter : OldTableAdapter<CCRMDataSet.CONTACT_INFO_SOURCEDataTable> { }
    public class CONTACT_TYPETableAdapter : OldTableAdapter<CCRMDataSet.CONTACT_TYPEDataTable> { }
    public class CONTRACTTableAdapter : OldTableAdapter<CCRMDataSet.CONTRACTDataTable> { }
    public class DOCUMENTTableAdapter : OldTableAdapter<CCRMDataSet.DOCUMENTDataTable> { }
    public class DOCUMENT_TYPETableAdapter : OldTableAdapter<CCRMDataSet.DOCUMENT_TYPEDataTable> { }
    public class EJERLAVTableAdapter : OldTableAdapter<CCRMDataSet.EJERLAVDataTable> { }
    public class FORECAST_ITEMSTableAdapter : OldTableAdapter<CCRMDataSet.FORECAST_ITEMSDataTable> { }
    public class HR_APPLICANT_INFOTableAdapter : OldTableAdapter<CCRMDataSet.HR_APPLICANT_INFODataTable> { }
    public class HR_APPLICANT_TRACKTableAdapter : OldTableAdapter<CCRMDataSet.HR_APPLICANT_TRACKDataTable> { }
    public class HR_APPTOPOSTableAdapter : OldTableAdapter<CCRMDataSet.HR_APPTOPOSDataTable> { }
    public class HR_POSITIONTableAdapter : OldTableAdapter<CCRMDataSet.HR_POSITIONDataTable> { }
    public class HR_POSITION_INFOTableAdapter : OldTableAdapter<CCRMDataSet.HR_POSITION_INFODataTable> { }
    public class HR_STAGE_TYPETableAdapter : OldTableAdapter<CCRMDataSet.HR_STAGE_TYPEDataTable> { }
    public class LINKSTableAdapter : OldTableAdapter<CCRMDataSet.LINKSDataTable> { }
    public class MATRIKELTableAdapter : OldTableAdapter<CCRMDataSet.MATRIKELDataTable> { }
    public class OFFERTableAdapter : OldTableAdapter<CCRMDataSet.OFFERDataTable> { }
    public class OFFER_STATUSTableAdapter : OldTableAdapter<CCRMDataSet.OFFER_STATUSDataTable> { }
    public class POOLSTableAdapter : OldTableAdapter<CCRMDataSet.POOLSDataTable> { }
    public class POOL_TARGETTableAdapter : OldTableAdapter<CCRMDataSet.POOL_TARGETDataTable> { }
    public class PRODUCTTableAdapter : OldTableAdapter<CCRMDataSet.PRODUCTDataTable> { }
    public class PROJECT_TYPETableAdapter : OldTableAdapter<CCRMDataSet.PROJECT_TYPEDataTable> { }
    public class ROLESTableAdapter : OldTableAdapter<CCRMDataSet.ROLESDataTable> { }
    public class USERSTableAdapter : OldTableAdapter<CCRMDataSet.USERSDataTable> { }

    public class EXPOSURETableAdapter : OldTableAdapter<CCRMDataSet.EXPOSUREDataTable>
    {
        /// <summary>
        /// CampaignId 7 runs the full-column SELECT on [EXPOSURE] with " WHERE [CAMPAIGN_ID] = ?"
        /// and binds 7 to the marker. The table then holds only that campaign's rows, and the
        /// return value is their count.
        /// </summary>
        public int FillByCampaign(CCRMDataSet.EXPOSUREDataTable dataTable, int CampaignId) => Fill(dataTable, " WHERE [CAMPAIGN_ID] = ?", CampaignId);
    }

    public class HR_APPLICANTTableAdapter : OldTableAdapter<CCRMDataSet.HR_APPLICANTDataTable>
    {
        /// <summary>
        /// Works like FillByCampaign but filters on [APPLICANT_ID]. The table is cleared first, so
        /// it ends up holding only the rows for the given id.
        /// </summary>
        public int FillByApplicantId(CCRMDataSet.HR_APPLICANTDataTable dataTable, int ApplicantId) => Fill(dataTable, " WHERE [APPLICANT_ID] = ?", ApplicantId);
    }
}
