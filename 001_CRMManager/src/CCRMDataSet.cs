/*
 * Defines the typed tables and rows that hold the old CRM's data after the adapters have filled
 * them. TypedTable takes each table's name from its class name and builds one column per public
 * property declared on its row class, so the row class is the whole schema of its table. Each row
 * property reads its own column through TypedRow.F, which uses the calling property's name as the
 * column name and throws on DBNull. A table whose row type is TypedRow gets no columns, because
 * TypedRow declares no public properties. CCRMDataSet nests all these classes and keeps one field
 * per table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace CRMManager
{
    /// <summary>
    /// The old CRM's tables, as the import reads them from its data file. The tables the import reads have
    /// the columns it reads, each a typed property of the table's row; the others only exist by name.
    /// </summary>
    public partial class CCRMDataSet
    {
        /// <summary>
        /// There is one field per old-CRM table, named "table" plus the table name and typed by
        /// that table's class. Tables with typed rows and tables with plain TypedRow rows both have
        /// a field here.
        /// </summary>
        private ACCOUNTSDataTable tableACCOUNTS; private ACTIVITYDataTable tableACTIVITY; private ACTIVITY_CONTACTSDataTable tableACTIVITY_CONTACTS;
        private ACTIVITY_KINDDataTable tableACTIVITY_KIND; private ACTIVITY_PARTICIPANTSDataTable tableACTIVITY_PARTICIPANTS; private ACTIVITY_TYPEDataTable tableACTIVITY_TYPE;
        private ALERTSDataTable tableALERTS; private BUDGETDataTable tableBUDGET; private CALENDARDataTable tableCALENDAR; private CAMPAIGNDataTable tableCAMPAIGN;
        private CAMPAIGN_COSTDataTable tableCAMPAIGN_COST; private CANVAS_LOGDataTable tableCANVAS_LOG; private CASEDataTable tableCASE; private CASE_CREWDataTable tableCASE_CREW;
        private CASE_INFODataTable tableCASE_INFO; private CASE_INFO_SOURCEDataTable tableCASE_INFO_SOURCE; private CASE_PRIORITYDataTable tableCASE_PRIORITY;
        private CASE_RELATIONSDataTable tableCASE_RELATIONS; private CASE_RELATIONS_NAMESDataTable tableCASE_RELATIONS_NAMES; private CASE_ROLESDataTable tableCASE_ROLES;
        private CASE_STATUSDataTable tableCASE_STATUS; private COMMENTSDataTable tableCOMMENTS; private COMPANYDataTable tableCOMPANY;
        private COMPANY_CATEGORY1DataTable tableCOMPANY_CATEGORY1; private COMPANY_CATEGORY2DataTable tableCOMPANY_CATEGORY2; private COMPANY_CREWDataTable tableCOMPANY_CREW;
        private COMPANY_FINANCEDataTable tableCOMPANY_FINANCE; private COMPANY_INFODataTable tableCOMPANY_INFO; private COMPANY_INFO_SOURCEDataTable tableCOMPANY_INFO_SOURCE;
        private COMPANY_LINKDataTable tableCOMPANY_LINK; private COMPANY_NACEDataTable tableCOMPANY_NACE; private COMPANY_URLDataTable tableCOMPANY_URL;
        private CONTACTDataTable tableCONTACT; private CONTACT_CREWDataTable tableCONTACT_CREW; private CONTACT_FUNCTIONDataTable tableCONTACT_FUNCTION;
        private CONTACT_INFODataTable tableCONTACT_INFO; private CONTACT_INFO_SOURCEDataTable tableCONTACT_INFO_SOURCE; private CONTACT_TRACKDataTable tableCONTACT_TRACK;
        private CONTACT_TYPEDataTable tableCONTACT_TYPE; private CREW_ROLESDataTable tableCREW_ROLES; private CURRENCY_RATEDataTable tableCURRENCY_RATE;
        private DEFAULTSDataTable tableDEFAULTS; private DELIVERY_TERMSDataTable tableDELIVERY_TERMS; private DOCUMENT_TYPEDataTable tableDOCUMENT_TYPE;
        private EXPOSUREDataTable tableEXPOSURE; private EXPOSURE_EVENTDataTable tableEXPOSURE_EVENT; private FORECAST_ITEMSDataTable tableFORECAST_ITEMS;
        private HDESK_CATEGORYDataTable tableHDESK_CATEGORY; private HDESK_INCIDENTDataTable tableHDESK_INCIDENT; private HDESK_PROSOLDataTable tableHDESK_PROSOL;
        private HR_AFDataTable tableHR_AF; private HR_AFSTEPSDataTable tableHR_AFSTEPS; private HR_APPLICANTDataTable tableHR_APPLICANT;
        private HR_APPLICANT_INFODataTable tableHR_APPLICANT_INFO; private HR_APPLICANT_INFO_SOURCEDataTable tableHR_APPLICANT_INFO_SOURCE;
        private HR_APPLICANT_TRACKDataTable tableHR_APPLICANT_TRACK; private HR_APPTOCOURSEDataTable tableHR_APPTOCOURSE; private HR_APPTOPOSDataTable tableHR_APPTOPOS;
        private HR_COMPTOPOSDataTable tableHR_COMPTOPOS; private HR_COURSEDataTable tableHR_COURSE; private HR_HUNTINGFIELDDataTable tableHR_HUNTINGFIELD;
        private HR_POSITIONDataTable tableHR_POSITION; private HR_POSITION_CREWDataTable tableHR_POSITION_CREW; private HR_POSITION_INFODataTable tableHR_POSITION_INFO;
        private HR_POSITION_INFO_SOURCEDataTable tableHR_POSITION_INFO_SOURCE; private HR_PROCESSDataTable tableHR_PROCESS; private HR_PROFILEDataTable tableHR_PROFILE;
        private HR_STAGE_TYPEDataTable tableHR_STAGE_TYPE; private LINKSDataTable tableLINKS; private LU1DataTable tableLU1; private LU2DataTable tableLU2;
        private MED_XML_SETUPDataTable tableMED_XML_SETUP; private OFFERDataTable tableOFFER; private OFFER_STATUSDataTable tableOFFER_STATUS;
        private PATIENT_INVOICEDataTable tablePATIENT_INVOICE; private PATIENT_INVOICE_ITEMSDataTable tablePATIENT_INVOICE_ITEMS; private PAYMENT_TERMSDataTable tablePAYMENT_TERMS;
        private POOL_TARGETDataTable tablePOOL_TARGET; private POOLSDataTable tablePOOLS; private PRODUCTDataTable tablePRODUCT; private PRODUCT_PACKDataTable tablePRODUCT_PACK;
        private PRODUCT_PACK_CONTENTDataTable tablePRODUCT_PACK_CONTENT; private PROG_PARTICIPANTSDataTable tablePROG_PARTICIPANTS; private PROGRAMDataTable tablePROGRAM;
        private PROJECT_TYPEDataTable tablePROJECT_TYPE; private REGISTERDataTable tableREGISTER; private RIGHTSDataTable tableRIGHTS; private ROLESDataTable tableROLES;
        private SECURITY_LEVELSDataTable tableSECURITY_LEVELS; private SECURITY_MATRIXDataTable tableSECURITY_MATRIX; private SKYPEDataTable tableSKYPE;
        private SWOT_CASEDataTable tableSWOT_CASE; private SWOT_GLOBALDataTable tableSWOT_GLOBAL; private TASK_CATEGORYDataTable tableTASK_CATEGORY;
        private TASK_PARTICIPANTDataTable tableTASK_PARTICIPANT; private TASKSDataTable tableTASKS; private TELECENTER_ACCEPTDataTable tableTELECENTER_ACCEPT;
        private TELECENTER_ACTIONSDataTable tableTELECENTER_ACTIONS; private TELECENTER_FAVORITESDataTable tableTELECENTER_FAVORITES; private TELECENTER_REJECTDataTable tableTELECENTER_REJECT;
        private TRANS_SQLDataTable tableTRANS_SQL; private USER_GROUPSDataTable tableUSER_GROUPS; private USERSDataTable tableUSERS; private VIEWSGLOBALDataTable tableVIEWSGLOBAL;
        private ZIPCODES_DKDataTable tableZIPCODES_DK; private CONTRACTDataTable tableCONTRACT; private DOCUMENTDataTable tableDOCUMENT; private EJERLAVDataTable tableEJERLAV;
        private MATRIKELDataTable tableMATRIKEL;

        /// <summary>
        /// Handles change events of a schema collection. Only a Remove re-runs InitVars; Add and
        /// Refresh are ignored.
        /// </summary>
        private void SchemaChanged(object sender, CollectionChangeEventArgs e)
        {
            if (e.Action == CollectionChangeAction.Remove) InitVars();
        }

        /// <summary>
        /// TypedTable's constructor runs for both constructors and gives this table the name
        /// ACCOUNTS and the columns ACCOUNT, DESCRIPTION and ACCOUNT_NO. The DataTable argument of
        /// the internal constructor takes no part in setting the name or the columns.
        /// </summary>
        public class ACCOUNTSDataTable : TypedTable<ACCOUNTSRow> { public ACCOUNTSDataTable() { } internal ACCOUNTSDataTable(DataTable t) { } }
        /// <summary>
        /// Each row property reads the column of its own name through F. Renaming a property
        /// therefore renames the column and the field the adapter's SELECT asks for.
        /// </summary>
        public class ACCOUNTSRow : TypedRow
        {
            /// <summary>
            /// The table's NewRowFromBuilder finds this internal constructor by reflection with
            /// NonPublic binding. The single DataRowBuilder parameter is what that lookup requires.
            /// </summary>
            internal ACCOUNTSRow(DataRowBuilder b) : base(b) { }
            public string ACCOUNT => F<string>();
            public string DESCRIPTION => F<string>();
            public string ACCOUNT_NO => F<string>();
        }

        /// <summary>
        /// The row has 26 columns. Reading any of them through F while it holds NULL throws
        /// StrongTypingException, and that includes the string columns. Filling still succeeds,
        /// because DBNull is allowed in storage.
        /// </summary>
        public class ACTIVITYDataTable : TypedTable<ACTIVITYRow> { public ACTIVITYDataTable() { } internal ACTIVITYDataTable(DataTable t) { } }
        public class ACTIVITYRow : TypedRow
        {
            internal ACTIVITYRow(DataRowBuilder b) : base(b) { }
            public int ACTIVITY_ID => F<int>();
            public int CASE_ID => F<int>();
            public int COMPANY_ID => F<int>();
            public int CONTACT_ID => F<int>();
            public int APPLICANT_ID => F<int>();
            public int TYPE_ID => F<int>();
            public int POSITION_ID => F<int>();
            public int CAMPAIGN_ID => F<int>();
            public DateTime START_TIME => F<DateTime>();
            public DateTime END_TIME => F<DateTime>();
            public string TEXT => F<string>();
            public DateTime CREATED => F<DateTime>();
            public DateTime CHANGED => F<DateTime>();
            public string CREATED_BY => F<string>();
            public string CHANGED_BY => F<string>();
            public string OWNER => F<string>();
            public string DONE => F<string>();
            public string WIZGEN => F<string>();
            public string MARKED => F<string>();
            public string KIND => F<string>();
            public int HR_PROCESS_ID => F<int>();
            public int NEXT_ACTIVITY_ID => F<int>();
            public string LOCATION => F<string>();
            public string ALLDAY => F<string>();
            /// <summary>
            /// This is the only property in the dataset that checks IsNull before calling F. A NULL
            /// BUSYSTATUS reads as null, while the other string properties throw on NULL.
            /// </summary>
            public string BUSYSTATUS => IsNull("BUSYSTATUS") ? null : F<string>();
            public string IS_TIMETRACK => F<string>();
        }

        /// <summary>
        /// Two int columns. A NULL in either is stored during the fill and only throws when the
        /// property is read.
        /// </summary>
        public class ACTIVITY_CONTACTSDataTable : TypedTable<ACTIVITY_CONTACTSRow> { public ACTIVITY_CONTACTSDataTable() { } internal ACTIVITY_CONTACTSDataTable(DataTable t) { } }
        public class ACTIVITY_CONTACTSRow : TypedRow
        {
            internal ACTIVITY_CONTACTSRow(DataRowBuilder b) : base(b) { }
            public int ACTIVITY_ID => F<int>();
            public int CONTACT_ID => F<int>();
        }

        /// <summary>
        /// USER_ID is a string here, the same type as USER_ID in USERS, CASE_CREW and CONTACT_CREW.
        /// </summary>
        public class ACTIVITY_PARTICIPANTSDataTable : TypedTable<ACTIVITY_PARTICIPANTSRow> { public ACTIVITY_PARTICIPANTSDataTable() { } internal ACTIVITY_PARTICIPANTSDataTable(DataTable t) { } }
        public class ACTIVITY_PARTICIPANTSRow : TypedRow
        {
            internal ACTIVITY_PARTICIPANTSRow(DataRowBuilder b) : base(b) { }
            public int ACTIVITY_ID => F<int>();
            public string USER_ID => F<string>();
            public string ROLEPART => F<string>();
        }

        /// <summary>
        /// The property names are mixed case, and the columns take exactly these names. The SELECT
        /// therefore asks for [Period_id], [Start], [End] and so on; the brackets let it ask for
        /// End, which is an SQL keyword.
        /// </summary>
        public class CALENDARDataTable : TypedTable<CALENDARRow> { public CALENDARDataTable() { } internal CALENDARDataTable(DataTable t) { } }
        public class CALENDARRow : TypedRow
        {
            internal CALENDARRow(DataRowBuilder b) : base(b) { }
            public int Period_id => F<int>();
            public DateTime Start => F<DateTime>();
            public DateTime End => F<DateTime>();
            public string Month_label => F<string>();
            /// <summary>
            /// Quarter is the only int besides Period_id. The label columns, Is_yearstart included,
            /// are strings.
            /// </summary>
            public int Quarter => F<int>();
            public string Quarter_label => F<string>();
            public string Year_label => F<string>();
            public string Period_label => F<string>();
            public string Is_yearstart => F<string>();
        }

        /// <summary>
        /// The row has 40 column properties. PROJECT_TYPE_ID is a string, the same type as
        /// PROJECT_TYPE.TYPE_ID, while PRIORITY_ID, PERIOD_ID and CAMPAIGN_ID are ints. LEAD_RATING
        /// is a string here but an int in EXPOSURE.
        /// </summary>
        public class CASEDataTable : TypedTable<CASERow> { public CASEDataTable() { } internal CASEDataTable(DataTable t) { } }
        public class CASERow : TypedRow
        {
            internal CASERow(DataRowBuilder b) : base(b) { }
            public int CASE_ID => F<int>();
            public string NAME => F<string>();
            public int COMPANY_ID => F<int>();
            public int PRIORITY_ID => F<int>();
            public DateTime CONTRACT_DATE => F<DateTime>();
            public int PERIOD_ID => F<int>();
            public DateTime CREATED => F<DateTime>();
            public DateTime CHANGED => F<DateTime>();
            public string CREATED_BY => F<string>();
            public string CHANGED_BY => F<string>();
            public string OWNER => F<string>();
            public string GOAL => F<string>();
            /// <summary>
            /// BUDGET, FORECAST, REALISED and WEIGHT are stored as double, so a source value of
            /// another numeric type is converted to double when the adapter adds the row.
            /// </summary>
            public double BUDGET => F<double>();
            public double FORECAST => F<double>();
            public double REALISED => F<double>();
            public double WEIGHT => F<double>();
            public string CLOSED => F<string>();
            public string PROJECT_KEY => F<string>();
            public string LOCATION_CODE => F<string>();
            public string CONFIDENTIAL => F<string>();
            public int CAMPAIGN_ID => F<int>();
            public string LEAD_RATING => F<string>();
            public string WON_LOST => F<string>();
            public string WL_REASON => F<string>();
            public string PROJECT_TYPE_ID => F<string>();
            public DateTime T1_DATE => F<DateTime>();
            public DateTime T2_DATE => F<DateTime>();
            public DateTime T3_DATE => F<DateTime>();
            public DateTime T4_DATE => F<DateTime>();
            public DateTime T5_DATE => F<DateTime>();
            public string T1 => F<string>();
            public string T2 => F<string>();
            public string T3 => F<string>();
            public string T4 => F<string>();
            public string T5 => F<string>();
            public string T1_USER => F<string>();
            public string T2_USER => F<string>();
            public string T3_USER => F<string>();
            public string T4_USER => F<string>();
            public string T5_USER => F<string>();
            /// <summary>
            /// These six methods let a caller test the date columns before reading them, because
            /// CONTRACT_DATE and T1_DATE to T5_DATE throw through F on DBNull. They are methods,
            /// not properties, so TypedTable adds no column for them. Other columns of this row
            /// have no such helper, and DataRow.IsNull(name) serves them.
            /// </summary>
            public bool IsCONTRACT_DATENull() => IsNull("CONTRACT_DATE");
            public bool IsT1_DATENull() => IsNull("T1_DATE");
            public bool IsT2_DATENull() => IsNull("T2_DATE");
            public bool IsT3_DATENull() => IsNull("T3_DATE");
            public bool IsT4_DATENull() => IsNull("T4_DATE");
            public bool IsT5_DATENull() => IsNull("T5_DATE");
        }

        /// <summary>
        /// The same shape as CONTACT_CREW and ACTIVITY_PARTICIPANTS: an int id, a string USER_ID
        /// and a string ROLEPART.
        /// </summary>
        public class CASE_CREWDataTable : TypedTable<CASE_CREWRow> { public CASE_CREWDataTable() { } internal CASE_CREWDataTable(DataTable t) { } }
        public class CASE_CREWRow : TypedRow
        {
            internal CASE_CREWRow(DataRowBuilder b) : base(b) { }
            public int CASE_ID => F<int>();
            public string USER_ID => F<string>();
            public string ROLEPART => F<string>();
        }

        /// <summary>
        /// CHANGED is a DateTime read through F, so a row whose CHANGED is NULL throws when it is
        /// read.
        /// </summary>
        public class CASE_INFODataTable : TypedTable<CASE_INFORow> { public CASE_INFODataTable() { } internal CASE_INFODataTable(DataTable t) { } }
        public class CASE_INFORow : TypedRow
        {
            internal CASE_INFORow(DataRowBuilder b) : base(b) { }
            public int CASE_ID => F<int>();
            public string TEXT => F<string>();
            public DateTime CHANGED => F<DateTime>();
            public string CHANGED_BY => F<string>();
        }

        /// <summary>
        /// CASE_ID, COMPANY_ID and CONTACT_ID are all ints, and reading any of them throws when its
        /// value is NULL. RELATION_NAME has the same name and type as in LINKS.
        /// </summary>
        public class CASE_RELATIONSDataTable : TypedTable<CASE_RELATIONSRow> { public CASE_RELATIONSDataTable() { } internal CASE_RELATIONSDataTable(DataTable t) { } }
        public class CASE_RELATIONSRow : TypedRow
        {
            internal CASE_RELATIONSRow(DataRowBuilder b) : base(b) { }
            public int CASE_ID => F<int>();
            public int COMPANY_ID => F<int>();
            public int CONTACT_ID => F<int>();
            public string RELATION_NAME => F<string>();
            public string DESCRIPTION => F<string>();
        }

        /// <summary>
        /// The first property is RELATION_NAMES, plural, while CASE_RELATIONS and LINKS use
        /// RELATION_NAME. Column names follow the properties exactly, so the SELECT asks for
        /// [RELATION_NAMES].
        /// </summary>
        public class CASE_RELATIONS_NAMESDataTable : TypedTable<CASE_RELATIONS_NAMESRow> { public CASE_RELATIONS_NAMESDataTable() { } internal CASE_RELATIONS_NAMESDataTable(DataTable t) { } }
        public class CASE_RELATIONS_NAMESRow : TypedRow
        {
            internal CASE_RELATIONS_NAMESRow(DataRowBuilder b) : base(b) { }
            public string RELATION_NAMES => F<string>();
            public string DESCRIPTION => F<string>();
        }

        /// <summary>
        /// BIAS is an int, so a NULL BIAS throws when read, like the two id columns.
        /// </summary>
        public class CASE_ROLESDataTable : TypedTable<CASE_ROLESRow> { public CASE_ROLESDataTable() { } internal CASE_ROLESDataTable(DataTable t) { } }
        public class CASE_ROLESRow : TypedRow
        {
            internal CASE_ROLESRow(DataRowBuilder b) : base(b) { }
            public int CASE_ID => F<int>();
            public int CONTACT_ID => F<int>();
            public string ROLEPART => F<string>();
            public int BIAS => F<int>();
        }

        /// <summary>
        /// The row has 42 columns, the most of any table here. CATEGORY1_ID and CATEGORY2_ID are
        /// ints, like the ids of COMPANY_CATEGORY1 and COMPANY_CATEGORY2. PAYMENT_TERM_ID and
        /// DELIVERY_TERM_ID are singular here, while OFFER uses PAYMENT_TERMS_ID and
        /// DELIVERY_TERMS_ID.
        /// </summary>
        public class COMPANYDataTable : TypedTable<COMPANYRow> { public COMPANYDataTable() { } internal COMPANYDataTable(DataTable t) { } }
        public class COMPANYRow : TypedRow
        {
            internal COMPANYRow(DataRowBuilder b) : base(b) { }
            public int COMPANY_ID => F<int>();
            public string NAME => F<string>();
            public string ADDRESS1 => F<string>();
            public string ADDRESS2 => F<string>();
            public string POSTAL_CODE => F<string>();
            public string CITY => F<string>();
            public string STATE => F<string>();
            public string COUNTRY => F<string>();
            public string VISIT_ADDRESS => F<string>();
            public string PHONE => F<string>();
            public string FAX => F<string>();
            public string MAIL => F<string>();
            public string HOMEPAGE => F<string>();
            public string TEXT => F<string>();
            public int CATEGORY1_ID => F<int>();
            public int CATEGORY2_ID => F<int>();
            public DateTime CHANGED => F<DateTime>();
            public DateTime CREATED => F<DateTime>();
            public string CHANGED_BY => F<string>();
            public string CREATED_BY => F<string>();
            public string OWNER => F<string>();
            public string PHONECODE => F<string>();
            public string IMPORT_KEY => F<string>();
            public int PRIORITY_ID => F<int>();
            /// <summary>
            /// CVR is read as a string, while P_NO and TDC_ID are ints and throw on NULL when read.
            /// </summary>
            public string CVR => F<string>();
            public string BANKACCOUNT => F<string>();
            public int NUM_EMPLOYEES => F<int>();
            /// <summary>
            /// TURNOVER and DEFAULT_DISCOUNT are stored as double. A decimal from the source is
            /// converted when stored, so it may not keep every digit.
            /// </summary>
            public double TURNOVER => F<double>();
            public string CUSTOMER_KEY => F<string>();
            public string DEPARTMENT => F<string>();
            public string TOP_ORG => F<string>();
            public int TDC_ID => F<int>();
            public DateTime TDC_RENEWAL => F<DateTime>();
            public DateTime AUDIT_DATE => F<DateTime>();
            public string AUDIT_USER => F<string>();
            public int P_NO => F<int>();
            public string COMPANYTYPE => F<string>();
            public string COMPANYFORM => F<string>();
            public int PAYMENT_TERM_ID => F<int>();
            public int DELIVERY_TERM_ID => F<int>();
            public double DEFAULT_DISCOUNT => F<double>();
            public string DEFAULT_CURRENCY => F<string>();
        }

        /// <summary>
        /// Two columns: an int id and a string NAME. Reading a NULL in either throws.
        /// </summary>
        public class COMPANY_CATEGORY1DataTable : TypedTable<COMPANY_CATEGORY1Row> { public COMPANY_CATEGORY1DataTable() { } internal COMPANY_CATEGORY1DataTable(DataTable t) { } }
        public class COMPANY_CATEGORY1Row : TypedRow
        {
            internal COMPANY_CATEGORY1Row(DataRowBuilder b) : base(b) { }
            public int CATEGORY1_ID => F<int>();
            public string NAME => F<string>();
        }

        /// <summary>
        /// The same two-column shape as COMPANY_CATEGORY1, keyed by CATEGORY2_ID.
        /// </summary>
        public class COMPANY_CATEGORY2DataTable : TypedTable<COMPANY_CATEGORY2Row> { public COMPANY_CATEGORY2DataTable() { } internal COMPANY_CATEGORY2DataTable(DataTable t) { } }
        public class COMPANY_CATEGORY2Row : TypedRow
        {
            internal COMPANY_CATEGORY2Row(DataRowBuilder b) : base(b) { }
            public int CATEGORY2_ID => F<int>();
            public string NAME => F<string>();
        }

        /// <summary>
        /// ID and PARENT are both ints read through F, so a row whose PARENT is NULL throws when
        /// PARENT is read. CONTACT_INFO_SOURCE has the same three columns.
        /// </summary>
        public class COMPANY_INFO_SOURCEDataTable : TypedTable<COMPANY_INFO_SOURCERow> { public COMPANY_INFO_SOURCEDataTable() { } internal COMPANY_INFO_SOURCEDataTable(DataTable t) { } }
        public class COMPANY_INFO_SOURCERow : TypedRow
        {
            internal COMPANY_INFO_SOURCERow(DataRowBuilder b) : base(b) { }
            public int ID => F<int>();
            public int PARENT => F<int>();
            public string TEXT => F<string>();
        }

        /// <summary>
        /// FATHER_ID and DAUGHTER_ID are ints and OWNER_SHARE is a double. The table has no id
        /// column of its own.
        /// </summary>
        public class COMPANY_LINKDataTable : TypedTable<COMPANY_LINKRow> { public COMPANY_LINKDataTable() { } internal COMPANY_LINKDataTable(DataTable t) { } }
        public class COMPANY_LINKRow : TypedRow
        {
            internal COMPANY_LINKRow(DataRowBuilder b) : base(b) { }
            public int FATHER_ID => F<int>();
            public int DAUGHTER_ID => F<int>();
            public double OWNER_SHARE => F<double>();
        }

        /// <summary>
        /// PRIMARY_CODE is a short. A source value is converted to short when the adapter adds the
        /// row, and a value outside -32768..32767 makes that Rows.Add throw.
        /// </summary>
        public class COMPANY_NACEDataTable : TypedTable<COMPANY_NACERow> { public COMPANY_NACEDataTable() { } internal COMPANY_NACEDataTable(DataTable t) { } }
        public class COMPANY_NACERow : TypedRow
        {
            internal COMPANY_NACERow(DataRowBuilder b) : base(b) { }
            public int COMPANY_ID => F<int>();
            public string NACE_CODE => F<string>();
            public string NACE_TEXT => F<string>();
            public short PRIMARY_CODE => F<short>();
        }

        /// <summary>
        /// The row has 35 columns. MANAGER_ID is an int here but a string in USERS. COMPANY_ID,
        /// FUNCTION_ID and APPLICANT_ID are ints that throw on NULL when read.
        /// </summary>
        public class CONTACTDataTable : TypedTable<CONTACTRow> { public CONTACTDataTable() { } internal CONTACTDataTable(DataTable t) { } }
        public class CONTACTRow : TypedRow
        {
            internal CONTACTRow(DataRowBuilder b) : base(b) { }
            public int CONTACT_ID => F<int>();
            public string NAME => F<string>();
            public int TYPE_ID => F<int>();
            public string TEXT => F<string>();
            public DateTime CREATED => F<DateTime>();
            public DateTime CHANGED => F<DateTime>();
            public string CREATED_BY => F<string>();
            public string CHANGED_BY => F<string>();
            public string OWNER => F<string>();
            public string MAIL => F<string>();
            public string PHONE_DIRECT => F<string>();
            public string PHONE_EXT => F<string>();
            public string FAX_DIRECT => F<string>();
            public string PHONE_MOBILE => F<string>();
            public string PHONE_HOME => F<string>();
            public string ADDRESS1 => F<string>();
            public string ADDRESS2 => F<string>();
            public string POSTAL_CODE => F<string>();
            public string CITY => F<string>();
            public string IMPORT_KEY => F<string>();
            public string SSN => F<string>();
            public string SALUTATION => F<string>();
            public string NOMAIL => F<string>();
            public DateTime AUDIT_DATE => F<DateTime>();
            public string AUDIT_USER => F<string>();
            public int COMPANY_ID => F<int>();
            public string TITLE => F<string>();
            public int FUNCTION_ID => F<int>();
            public int MANAGER_ID => F<int>();
            public string FUNCTION_INTERNAL => F<string>();
            public string DEPARTMENT => F<string>();
            public int APPLICANT_ID => F<int>();
            /// <summary>
            /// LEFT_COMPANY is a string, while FROM_DATE and TO_DATE are DateTimes with no IsNull
            /// helper. Test them with DataRow.IsNull before reading when they may be empty.
            /// </summary>
            public string LEFT_COMPANY => F<string>();
            public DateTime FROM_DATE => F<DateTime>();
            public DateTime TO_DATE => F<DateTime>();
        }

        /// <summary>
        /// The same columns as CASE_CREW, keyed by CONTACT_ID instead of CASE_ID.
        /// </summary>
        public class CONTACT_CREWDataTable : TypedTable<CONTACT_CREWRow> { public CONTACT_CREWDataTable() { } internal CONTACT_CREWDataTable(DataTable t) { } }
        public class CONTACT_CREWRow : TypedRow
        {
            internal CONTACT_CREWRow(DataRowBuilder b) : base(b) { }
            public int CONTACT_ID => F<int>();
            public string USER_ID => F<string>();
            public string ROLEPART => F<string>();
        }

        /// <summary>
        /// RANK is an int column, as in CONTACT_TYPE.
        /// </summary>
        public class CONTACT_FUNCTIONDataTable : TypedTable<CONTACT_FUNCTIONRow> { public CONTACT_FUNCTIONDataTable() { } internal CONTACT_FUNCTIONDataTable(DataTable t) { } }
        public class CONTACT_FUNCTIONRow : TypedRow
        {
            internal CONTACT_FUNCTIONRow(DataRowBuilder b) : base(b) { }
            public int FUNCTION_ID => F<int>();
            public string NAME => F<string>();
            public int RANK => F<int>();
        }

        /// <summary>
        /// VALUE01 is a double and COMPANY_ID an int. Both are read through F and throw on NULL.
        /// </summary>
        public class CONTACT_INFODataTable : TypedTable<CONTACT_INFORow> { public CONTACT_INFODataTable() { } internal CONTACT_INFODataTable(DataTable t) { } }
        public class CONTACT_INFORow : TypedRow
        {
            internal CONTACT_INFORow(DataRowBuilder b) : base(b) { }
            public int CONTACT_ID => F<int>();
            public string TEXT => F<string>();
            public DateTime CHANGED => F<DateTime>();
            public string CHANGED_BY => F<string>();
            public double VALUE01 => F<double>();
            public int COMPANY_ID => F<int>();
        }

        /// <summary>
        /// Its columns match COMPANY_INFO_SOURCE column for column, names and types included.
        /// </summary>
        public class CONTACT_INFO_SOURCEDataTable : TypedTable<CONTACT_INFO_SOURCERow> { public CONTACT_INFO_SOURCEDataTable() { } internal CONTACT_INFO_SOURCEDataTable(DataTable t) { } }
        public class CONTACT_INFO_SOURCERow : TypedRow
        {
            internal CONTACT_INFO_SOURCERow(DataRowBuilder b) : base(b) { }
            public int ID => F<int>();
            public int PARENT => F<int>();
            public string TEXT => F<string>();
        }

        /// <summary>
        /// TYPE_ID is an int, the same type as CONTACT.TYPE_ID.
        /// </summary>
        public class CONTACT_TYPEDataTable : TypedTable<CONTACT_TYPERow> { public CONTACT_TYPEDataTable() { } internal CONTACT_TYPEDataTable(DataTable t) { } }
        public class CONTACT_TYPERow : TypedRow
        {
            internal CONTACT_TYPERow(DataRowBuilder b) : base(b) { }
            public int TYPE_ID => F<int>();
            public string NAME => F<string>();
            public string DESCRIPTION => F<string>();
            public int RANK => F<int>();
        }

        /// <summary>
        /// The row has 15 columns. START_DATE, END_DATE and RENEWAL_DATE are DateTimes that throw
        /// on NULL when read, and CONTRACT_KEY is a string.
        /// </summary>
        public class CONTRACTDataTable : TypedTable<CONTRACTRow> { public CONTRACTDataTable() { } internal CONTRACTDataTable(DataTable t) { } }
        public class CONTRACTRow : TypedRow
        {
            internal CONTRACTRow(DataRowBuilder b) : base(b) { }
            public int CONTRACT_ID => F<int>();
            public string NAME => F<string>();
            public int COMPANY_ID => F<int>();
            public string OWNER => F<string>();
            public DateTime START_DATE => F<DateTime>();
            public DateTime END_DATE => F<DateTime>();
            public DateTime RENEWAL_DATE => F<DateTime>();
            public string SIGNER_CUSTOMER => F<string>();
            public string SIGNER_SELF => F<string>();
            public DateTime CREATED => F<DateTime>();
            public DateTime CHANGED => F<DateTime>();
            public string CREATED_BY => F<string>();
            public string CHANGED_BY => F<string>();
            public string TEXT => F<string>();
            public string CONTRACT_KEY => F<string>();
        }

        /// <summary>
        /// The row has 13 columns. PARENT_TYPE is a string and PARENT_ID an int. DOC_TYPE and
        /// DOCUMENT_TYPE are two separate string columns, and MAIL_ID is an int.
        /// </summary>
        public class DOCUMENTDataTable : TypedTable<DOCUMENTRow> { public DOCUMENTDataTable() { } internal DOCUMENTDataTable(DataTable t) { } }
        public class DOCUMENTRow : TypedRow
        {
            internal DOCUMENTRow(DataRowBuilder b) : base(b) { }
            public string PARENT_TYPE => F<string>();
            public int PARENT_ID => F<int>();
            public DateTime CREATED => F<DateTime>();
            public string CREATED_BY => F<string>();
            public string DOC_TYPE => F<string>();
            public string PARENT_NAME => F<string>();
            public string FILENAME => F<string>();
            public string TITLE => F<string>();
            public string FILEPATH => F<string>();
            public string DOC_CLASS => F<string>();
            public int MAIL_ID => F<int>();
            public string DOCUMENT_TYPE => F<string>();
            public string IN_OUTBOUND => F<string>();
        }

        /// <summary>
        /// A single string column, TYPE_NAME. The SELECT for this table lists only [TYPE_NAME].
        /// </summary>
        public class DOCUMENT_TYPEDataTable : TypedTable<DOCUMENT_TYPERow> { public DOCUMENT_TYPEDataTable() { } internal DOCUMENT_TYPEDataTable(DataTable t) { } }
        public class DOCUMENT_TYPERow : TypedRow
        {
            internal DOCUMENT_TYPERow(DataRowBuilder b) : base(b) { }
            public string TYPE_NAME => F<string>();
        }

        /// <summary>
        /// KODE, REGIONSKODE and KOMMUNEKODE are ints; the name columns and INDLEVERINGSNR are
        /// strings.
        /// </summary>
        public class EJERLAVDataTable : TypedTable<EJERLAVRow> { public EJERLAVDataTable() { } internal EJERLAVDataTable(DataTable t) { } }
        public class EJERLAVRow : TypedRow
        {
            internal EJERLAVRow(DataRowBuilder b) : base(b) { }
            public int KODE => F<int>();
            public string BETEGNELSE => F<string>();
            public int REGIONSKODE => F<int>();
            public string REGIONSNAVN => F<string>();
            public int KOMMUNEKODE => F<int>();
            public string KOMMUNENAVN => F<string>();
            public string INDLEVERINGSNR => F<string>();
            public string RETSKREDS => F<string>();
        }

        /// <summary>
        /// The row has 20 columns. LEAD_RATING is an int here but a string in CASE. P1_DATE to
        /// P10_DATE are DateTimes with no IsNull helpers, so each must be tested with
        /// DataRow.IsNull before reading if it can be NULL.
        /// </summary>
        public class EXPOSUREDataTable : TypedTable<EXPOSURERow> { public EXPOSUREDataTable() { } internal EXPOSUREDataTable(DataTable t) { } }
        public class EXPOSURERow : TypedRow
        {
            internal EXPOSURERow(DataRowBuilder b) : base(b) { }
            public int CAMPAIGN_ID => F<int>();
            public int CONTACT_ID => F<int>();
            public int COMPANY_ID => F<int>();
            public string KILLED => F<string>();
            public string OWNER => F<string>();
            public string ASSIGNED_TO_OWNER => F<string>();
            public string COMMENTS => F<string>();
            public int ACTIVITY_ID => F<int>();
            public int LEAD_RATING => F<int>();
            public string PARTICIPATING => F<string>();
            public DateTime P1_DATE => F<DateTime>();
            public DateTime P2_DATE => F<DateTime>();
            public DateTime P3_DATE => F<DateTime>();
            public DateTime P4_DATE => F<DateTime>();
            public DateTime P5_DATE => F<DateTime>();
            public DateTime P6_DATE => F<DateTime>();
            public DateTime P7_DATE => F<DateTime>();
            public DateTime P8_DATE => F<DateTime>();
            public DateTime P9_DATE => F<DateTime>();
            public DateTime P10_DATE => F<DateTime>();
        }

        /// <summary>
        /// The row has 29 columns. PERIOD, REPEATS and COMMENT_ID are ints; AMOUNT, the cost, price
        /// and rate columns, and NUMBER are doubles; ITEMNAME is a string, as in PRODUCT.
        /// </summary>
        public class FORECAST_ITEMSDataTable : TypedTable<FORECAST_ITEMSRow> { public FORECAST_ITEMSDataTable() { } internal FORECAST_ITEMSDataTable(DataTable t) { } }
        public class FORECAST_ITEMSRow : TypedRow
        {
            internal FORECAST_ITEMSRow(DataRowBuilder b) : base(b) { }
            public int FORECAST_ID => F<int>();
            public int COMPANY_ID => F<int>();
            public int CASE_ID => F<int>();
            public int CONTACT_ID => F<int>();
            public int CAMPAIGN_ID => F<int>();
            public int PERIOD => F<int>();
            public string STATUS => F<string>();
            public string ITEMNAME => F<string>();
            public string OWNER => F<string>();
            public string ACCOUNT => F<string>();
            public double AMOUNT => F<double>();
            public double COST1 => F<double>();
            public double COST2 => F<double>();
            public double COMM1 => F<double>();
            public double COMM2 => F<double>();
            public string COMPLETED => F<string>();
            public double WEIGHT => F<double>();
            public double NUMBER => F<double>();
            public double DISCOUNT => F<double>();
            public double LIST_PRICE => F<double>();
            public double DISC_UNIT_PRICE => F<double>();
            public string APPROVED => F<string>();
            public string FROZEN => F<string>();
            public double ADDON => F<double>();
            public int REPEATS => F<int>();
            public double LOCAL_AMOUNT => F<double>();
            public string LOCAL_CURRENCY => F<string>();
            public double LOCAL_RATE => F<double>();
            public int COMMENT_ID => F<int>();
        }

        /// <summary>
        /// AMOUNT is a double read through F. HR_POSITION_INFO has the same column shape with
        /// POSITION_ID in place of APPLICANT_ID.
        /// </summary>
        public class HR_APPLICANT_INFODataTable : TypedTable<HR_APPLICANT_INFORow> { public HR_APPLICANT_INFODataTable() { } internal HR_APPLICANT_INFODataTable(DataTable t) { } }
        public class HR_APPLICANT_INFORow : TypedRow
        {
            internal HR_APPLICANT_INFORow(DataRowBuilder b) : base(b) { }
            public int APPLICANT_ID => F<int>();
            public string TEXT => F<string>();
            public DateTime CHANGED => F<DateTime>();
            public string CHANGED_BY => F<string>();
            public double AMOUNT => F<double>();
        }

        /// <summary>
        /// FROM_YEAR, TO_YEAR and NUM_REFERRING are ints, so a NULL year throws when read, as the
        /// ids do.
        /// </summary>
        public class HR_APPLICANT_TRACKDataTable : TypedTable<HR_APPLICANT_TRACKRow> { public HR_APPLICANT_TRACKDataTable() { } internal HR_APPLICANT_TRACKDataTable(DataTable t) { } }
        public class HR_APPLICANT_TRACKRow : TypedRow
        {
            internal HR_APPLICANT_TRACKRow(DataRowBuilder b) : base(b) { }
            public int APPLICANT_ID => F<int>();
            public int COMPANY_ID => F<int>();
            public string COMPANY => F<string>();
            public string TITLE => F<string>();
            public int FROM_YEAR => F<int>();
            public int TO_YEAR => F<int>();
            public int NUM_REFERRING => F<int>();
        }

        /// <summary>
        /// STAGE is an int, the same type as HR_STAGE_TYPE.STAGE_ID, and COMMENT is a string.
        /// </summary>
        public class HR_APPTOPOSDataTable : TypedTable<HR_APPTOPOSRow> { public HR_APPTOPOSDataTable() { } internal HR_APPTOPOSDataTable(DataTable t) { } }
        public class HR_APPTOPOSRow : TypedRow
        {
            internal HR_APPTOPOSRow(DataRowBuilder b) : base(b) { }
            public int APPLICANT_ID => F<int>();
            public int POSITION_ID => F<int>();
            public int STAGE => F<int>();
            public string COMMENT => F<string>();
        }

        /// <summary>
        /// The row has 31 columns. T1 to T5, their dates and their users mirror the same-named
        /// columns of CASE. POSITIONCOUNT_TOTAL and POSITIONCOUNT_COMPLETED are ints.
        /// </summary>
        public class HR_POSITIONDataTable : TypedTable<HR_POSITIONRow> { public HR_POSITIONDataTable() { } internal HR_POSITIONDataTable(DataTable t) { } }
        public class HR_POSITIONRow : TypedRow
        {
            internal HR_POSITIONRow(DataRowBuilder b) : base(b) { }
            public int POSITION_ID => F<int>();
            public string REFERENCE_NO => F<string>();
            public int COMPANY_ID => F<int>();
            public string NAME => F<string>();
            public string TEXT => F<string>();
            public DateTime TARGET_DATE => F<DateTime>();
            public string OWNER => F<string>();
            public string CLOSED => F<string>();
            public DateTime CHANGED => F<DateTime>();
            public DateTime CREATED => F<DateTime>();
            public string CHANGED_BY => F<string>();
            public string CREATED_BY => F<string>();
            public string WLINK => F<string>();
            public string POSITION_KEY => F<string>();
            public string T1 => F<string>();
            public string T2 => F<string>();
            public string T3 => F<string>();
            public string T4 => F<string>();
            public string T5 => F<string>();
            public DateTime T1_DATE => F<DateTime>();
            public DateTime T2_DATE => F<DateTime>();
            public DateTime T3_DATE => F<DateTime>();
            public DateTime T4_DATE => F<DateTime>();
            public DateTime T5_DATE => F<DateTime>();
            public string T1_USER => F<string>();
            public string T2_USER => F<string>();
            public string T3_USER => F<string>();
            public string T4_USER => F<string>();
            public string T5_USER => F<string>();
            public int POSITIONCOUNT_TOTAL => F<int>();
            public int POSITIONCOUNT_COMPLETED => F<int>();
        }

        /// <summary>
        /// The same shape as HR_APPLICANT_INFO, keyed by POSITION_ID.
        /// </summary>
        public class HR_POSITION_INFODataTable : TypedTable<HR_POSITION_INFORow> { public HR_POSITION_INFODataTable() { } internal HR_POSITION_INFODataTable(DataTable t) { } }
        public class HR_POSITION_INFORow : TypedRow
        {
            internal HR_POSITION_INFORow(DataRowBuilder b) : base(b) { }
            public int POSITION_ID => F<int>();
            public string TEXT => F<string>();
            public DateTime CHANGED => F<DateTime>();
            public string CHANGED_BY => F<string>();
            public double AMOUNT => F<double>();
        }

        /// <summary>
        /// STAGE_ID is an int; NAME and DESCRIPTION are strings.
        /// </summary>
        public class HR_STAGE_TYPEDataTable : TypedTable<HR_STAGE_TYPERow> { public HR_STAGE_TYPEDataTable() { } internal HR_STAGE_TYPEDataTable(DataTable t) { } }
        public class HR_STAGE_TYPERow : TypedRow
        {
            internal HR_STAGE_TYPERow(DataRowBuilder b) : base(b) { }
            public int STAGE_ID => F<int>();
            public string NAME => F<string>();
            public string DESCRIPTION => F<string>();
        }

        /// <summary>
        /// FROM_ID and TO_ID are ints, each paired with a string type column (FROM_TYPE, TO_TYPE).
        /// </summary>
        public class LINKSDataTable : TypedTable<LINKSRow> { public LINKSDataTable() { } internal LINKSDataTable(DataTable t) { } }
        public class LINKSRow : TypedRow
        {
            internal LINKSRow(DataRowBuilder b) : base(b) { }
            public int FROM_ID => F<int>();
            public string FROM_TYPE => F<string>();
            public int TO_ID => F<int>();
            public string TO_TYPE => F<string>();
            public string RELATION_NAME => F<string>();
            public DateTime CREATED => F<DateTime>();
            public string CREATED_BY => F<string>();
            public string TEXT => F<string>();
        }

        /// <summary>
        /// The row has 19 columns, all strings except the int PROJECT_ID. EJERLAV is a string here,
        /// while EJERLAV.KODE is an int.
        /// </summary>
        public class MATRIKELDataTable : TypedTable<MATRIKELRow> { public MATRIKELDataTable() { } internal MATRIKELDataTable(DataTable t) { } }
        public class MATRIKELRow : TypedRow
        {
            internal MATRIKELRow(DataRowBuilder b) : base(b) { }
            public int PROJECT_ID => F<int>();
            public string EJERLAV => F<string>();
            public string MATRIKEL => F<string>();
            public string ADDRESS => F<string>();
            public string ZIP => F<string>();
            public string CITY => F<string>();
            public string OWNER_NAME => F<string>();
            public string OWNER_ADDRESS => F<string>();
            public string OWNER_ZIP => F<string>();
            public string OWNER_CITY => F<string>();
            public string OWNER_STATE => F<string>();
            public string OWNER_COUNTRY => F<string>();
            public string OWNER_PHONE => F<string>();
            public string OWNER_EMAIL => F<string>();
            public string ISPRIMARY => F<string>();
            public string KOMMUNENAVN => F<string>();
            public string REGIONSNAVN => F<string>();
            public string RETSKREDS => F<string>();
            public string INDLEVERINGSNR => F<string>();
        }

        /// <summary>
        /// The row has 21 columns. STATUS is an int, the same type as OFFER_STATUS.STATUS_ID.
        /// DATE_SUGGESTED_LAUNCH, DATE_SENT and DATE_VALID_TO are DateTimes that throw on NULL when
        /// read.
        /// </summary>
        public class OFFERDataTable : TypedTable<OFFERRow> { public OFFERDataTable() { } internal OFFERDataTable(DataTable t) { } }
        public class OFFERRow : TypedRow
        {
            internal OFFERRow(DataRowBuilder b) : base(b) { }
            public int COMPANY_ID => F<int>();
            public int PROJECT_ID => F<int>();
            public int CONTACT_ID => F<int>();
            public DateTime CREATED => F<DateTime>();
            public DateTime CHANGED => F<DateTime>();
            public string CREATED_BY => F<string>();
            public string CHANGED_BY => F<string>();
            public int STATUS => F<int>();
            public string HEADING => F<string>();
            public int DELIVERY_TERMS_ID => F<int>();
            public int PAYMENT_TERMS_ID => F<int>();
            public string DELIVERY_TERMS_OVERRIDE => F<string>();
            public string PAYMENT_TERMS_OVERRIDE => F<string>();
            public string COMMENTS => F<string>();
            public string COMMENTS_INTERNAL => F<string>();
            public string OWNER => F<string>();
            public string TEMPLATE_FILE => F<string>();
            public int CAMPAIGN_ID => F<int>();
            public DateTime DATE_SUGGESTED_LAUNCH => F<DateTime>();
            public DateTime DATE_SENT => F<DateTime>();
            public DateTime DATE_VALID_TO => F<DateTime>();
        }

        /// <summary>
        /// WEIGHT is a double, like CASE.WEIGHT and FORECAST_ITEMS.WEIGHT.
        /// </summary>
        public class OFFER_STATUSDataTable : TypedTable<OFFER_STATUSRow> { public OFFER_STATUSDataTable() { } internal OFFER_STATUSDataTable(DataTable t) { } }
        public class OFFER_STATUSRow : TypedRow
        {
            internal OFFER_STATUSRow(DataRowBuilder b) : base(b) { }
            public int STATUS_ID => F<int>();
            public string NAME => F<string>();
            public double WEIGHT => F<double>();
        }

        /// <summary>
        /// POOL_ID is a string, the same type as POOL_TARGET.POOL_ID.
        /// </summary>
        public class POOLSDataTable : TypedTable<POOLSRow> { public POOLSDataTable() { } internal POOLSDataTable(DataTable t) { } }
        public class POOLSRow : TypedRow
        {
            internal POOLSRow(DataRowBuilder b) : base(b) { }
            public string POOL_ID => F<string>();
            public string DESCRIPTION => F<string>();
        }

        /// <summary>
        /// LAST_CALL is a DateTime, and SIGNED_OUT_CAMPAIGN_ID and RATING are ints. All three throw
        /// on NULL when read.
        /// </summary>
        public class POOL_TARGETDataTable : TypedTable<POOL_TARGETRow> { public POOL_TARGETDataTable() { } internal POOL_TARGETDataTable(DataTable t) { } }
        public class POOL_TARGETRow : TypedRow
        {
            internal POOL_TARGETRow(DataRowBuilder b) : base(b) { }
            public string POOL_ID => F<string>();
            public int COMPANY_ID => F<int>();
            public DateTime LAST_CALL => F<DateTime>();
            public string SIGNED_OUT => F<string>();
            public int SIGNED_OUT_CAMPAIGN_ID => F<int>();
            public int RATING => F<int>();
        }

        /// <summary>
        /// UNITPRICE and the COST and COMM columns are doubles; ITEMNAME, ACCOUNT, REFERENCE_ID and
        /// BOOK are strings.
        /// </summary>
        public class PRODUCTDataTable : TypedTable<PRODUCTRow> { public PRODUCTDataTable() { } internal PRODUCTDataTable(DataTable t) { } }
        public class PRODUCTRow : TypedRow
        {
            internal PRODUCTRow(DataRowBuilder b) : base(b) { }
            public string ITEMNAME => F<string>();
            public string DESCRIPTION => F<string>();
            public double UNITPRICE => F<double>();
            public double COST1 => F<double>();
            public double COST2 => F<double>();
            public double COMM1 => F<double>();
            public double COMM2 => F<double>();
            public string ACCOUNT => F<string>();
            public string REFERENCE_ID => F<string>();
            public string BOOK => F<string>();
        }

        /// <summary>
        /// TYPE_ID is a string key here, unlike the int TYPE_ID of CONTACT_TYPE.
        /// </summary>
        public class PROJECT_TYPEDataTable : TypedTable<PROJECT_TYPERow> { public PROJECT_TYPEDataTable() { } internal PROJECT_TYPEDataTable(DataTable t) { } }
        public class PROJECT_TYPERow : TypedRow
        {
            internal PROJECT_TYPERow(DataRowBuilder b) : base(b) { }
            public string TYPE_ID => F<string>();
            public string NAME => F<string>();
        }

        /// <summary>
        /// A single string column, ROLEPART, the same name and type as the ROLEPART columns of the
        /// crew and role tables.
        /// </summary>
        public class ROLESDataTable : TypedTable<ROLESRow> { public ROLESDataTable() { } internal ROLESDataTable(DataTable t) { } }
        public class ROLESRow : TypedRow
        {
            internal ROLESRow(DataRowBuilder b) : base(b) { }
            public string ROLEPART => F<string>();
        }

        /// <summary>
        /// The row has 18 columns. USER_ID and MANAGER_ID are strings and SEC_LEVEL is the only
        /// int.
        /// </summary>
        public class USERSDataTable : TypedTable<USERSRow> { public USERSDataTable() { } internal USERSDataTable(DataTable t) { } }
        public class USERSRow : TypedRow
        {
            internal USERSRow(DataRowBuilder b) : base(b) { }
            public string USER_ID => F<string>();
            public string FULL_NAME => F<string>();
            public string MANAGER_ID => F<string>();
            public string HAS_BUDGET => F<string>();
            public string EMAIL => F<string>();
            public string IS_ACTIVE => F<string>();
            public string ASSIGNABLE => F<string>();
            public string PHONE_MOBILE => F<string>();
            public string PHONE_HOME => F<string>();
            public string PHONE_DIRECT => F<string>();
            public string FAX_DIRECT => F<string>();
            public string ADDRESS1 => F<string>();
            public string ADDRESS2 => F<string>();
            public string POSTAL_CODE => F<string>();
            public string CITY => F<string>();
            public string STATE => F<string>();
            public string ROLEPART => F<string>();
            public int SEC_LEVEL => F<int>();
        }

        // The tables the import doesn't read.
        public class ACTIVITY_KINDDataTable : TypedTable<TypedRow> { internal ACTIVITY_KINDDataTable(DataTable t) { } }
        /// <summary>
        /// These tables use TypedRow as their row type. TypedRow declares no public properties, and
        /// DeclaredOnly leaves out DataRow's own, so each of these tables has a name and no
        /// columns. They have only the internal constructor, which still runs TypedTable's
        /// constructor to set the name.
        /// </summary>
        public class ACTIVITY_TYPEDataTable : TypedTable<TypedRow> { internal ACTIVITY_TYPEDataTable(DataTable t) { } }
        public class ALERTSDataTable : TypedTable<TypedRow> { internal ALERTSDataTable(DataTable t) { } }
        public class BUDGETDataTable : TypedTable<TypedRow> { internal BUDGETDataTable(DataTable t) { } }
        public class CAMPAIGN_COSTDataTable : TypedTable<TypedRow> { internal CAMPAIGN_COSTDataTable(DataTable t) { } }
        public class CANVAS_LOGDataTable : TypedTable<TypedRow> { internal CANVAS_LOGDataTable(DataTable t) { } }
        public class CASE_INFO_SOURCEDataTable : TypedTable<TypedRow> { internal CASE_INFO_SOURCEDataTable(DataTable t) { } }
        public class CASE_PRIORITYDataTable : TypedTable<TypedRow> { internal CASE_PRIORITYDataTable(DataTable t) { } }
        public class CASE_STATUSDataTable : TypedTable<TypedRow> { internal CASE_STATUSDataTable(DataTable t) { } }
        public class COMMENTSDataTable : TypedTable<TypedRow> { internal COMMENTSDataTable(DataTable t) { } }
        public class COMPANY_CREWDataTable : TypedTable<TypedRow> { internal COMPANY_CREWDataTable(DataTable t) { } }
        public class COMPANY_FINANCEDataTable : TypedTable<TypedRow> { internal COMPANY_FINANCEDataTable(DataTable t) { } }
        public class COMPANY_INFODataTable : TypedTable<TypedRow> { internal COMPANY_INFODataTable(DataTable t) { } }
        public class COMPANY_URLDataTable : TypedTable<TypedRow> { internal COMPANY_URLDataTable(DataTable t) { } }
        public class CONTACT_TRACKDataTable : TypedTable<TypedRow> { internal CONTACT_TRACKDataTable(DataTable t) { } }
        public class CREW_ROLESDataTable : TypedTable<TypedRow> { internal CREW_ROLESDataTable(DataTable t) { } }
        public class CURRENCY_RATEDataTable : TypedTable<TypedRow> { internal CURRENCY_RATEDataTable(DataTable t) { } }
        public class DEFAULTSDataTable : TypedTable<TypedRow> { internal DEFAULTSDataTable(DataTable t) { } }
        public class DELIVERY_TERMSDataTable : TypedTable<TypedRow> { internal DELIVERY_TERMSDataTable(DataTable t) { } }
        public class EXPOSURE_EVENTDataTable : TypedTable<TypedRow> { internal EXPOSURE_EVENTDataTable(DataTable t) { } }
        public class HDESK_CATEGORYDataTable : TypedTable<TypedRow> { internal HDESK_CATEGORYDataTable(DataTable t) { } }
        public class HDESK_INCIDENTDataTable : TypedTable<TypedRow> { internal HDESK_INCIDENTDataTable(DataTable t) { } }
        public class HDESK_PROSOLDataTable : TypedTable<TypedRow> { internal HDESK_PROSOLDataTable(DataTable t) { } }
        public class HR_AFDataTable : TypedTable<TypedRow> { internal HR_AFDataTable(DataTable t) { } }
        public class HR_AFSTEPSDataTable : TypedTable<TypedRow> { internal HR_AFSTEPSDataTable(DataTable t) { } }
        public class HR_APPLICANT_INFO_SOURCEDataTable : TypedTable<TypedRow> { internal HR_APPLICANT_INFO_SOURCEDataTable(DataTable t) { } }
        public class HR_APPTOCOURSEDataTable : TypedTable<TypedRow> { internal HR_APPTOCOURSEDataTable(DataTable t) { } }
        public class HR_COMPTOPOSDataTable : TypedTable<TypedRow> { internal HR_COMPTOPOSDataTable(DataTable t) { } }
        public class HR_COURSEDataTable : TypedTable<TypedRow> { internal HR_COURSEDataTable(DataTable t) { } }
        public class HR_HUNTINGFIELDDataTable : TypedTable<TypedRow> { internal HR_HUNTINGFIELDDataTable(DataTable t) { } }
        public class HR_POSITION_CREWDataTable : TypedTable<TypedRow> { internal HR_POSITION_CREWDataTable(DataTable t) { } }
        public class HR_POSITION_INFO_SOURCEDataTable : TypedTable<TypedRow> { internal HR_POSITION_INFO_SOURCEDataTable(DataTable t) { } }
        public class HR_PROCESSDataTable : TypedTable<TypedRow> { internal HR_PROCESSDataTable(DataTable t) { } }
        public class HR_PROFILEDataTable : TypedTable<TypedRow> { internal HR_PROFILEDataTable(DataTable t) { } }
        public class LU1DataTable : TypedTable<TypedRow> { internal LU1DataTable(DataTable t) { } }
        public class LU2DataTable : TypedTable<TypedRow> { internal LU2DataTable(DataTable t) { } }
        public class MED_XML_SETUPDataTable : TypedTable<TypedRow> { internal MED_XML_SETUPDataTable(DataTable t) { } }
        public class PATIENT_INVOICEDataTable : TypedTable<TypedRow> { internal PATIENT_INVOICEDataTable(DataTable t) { } }
        public class PATIENT_INVOICE_ITEMSDataTable : TypedTable<TypedRow> { internal PATIENT_INVOICE_ITEMSDataTable(DataTable t) { } }
        public class PAYMENT_TERMSDataTable : TypedTable<TypedRow> { internal PAYMENT_TERMSDataTable(DataTable t) { } }
        public class PRODUCT_PACKDataTable : TypedTable<TypedRow> { internal PRODUCT_PACKDataTable(DataTable t) { } }
        public class PRODUCT_PACK_CONTENTDataTable : TypedTable<TypedRow> { internal PRODUCT_PACK_CONTENTDataTable(DataTable t) { } }
        public class PROG_PARTICIPANTSDataTable : TypedTable<TypedRow> { internal PROG_PARTICIPANTSDataTable(DataTable t) { } }
        public class PROGRAMDataTable : TypedTable<TypedRow> { internal PROGRAMDataTable(DataTable t) { } }
        public class REGISTERDataTable : TypedTable<TypedRow> { internal REGISTERDataTable(DataTable t) { } }
        public class RIGHTSDataTable : TypedTable<TypedRow> { internal RIGHTSDataTable(DataTable t) { } }
        public class SECURITY_LEVELSDataTable : TypedTable<TypedRow> { internal SECURITY_LEVELSDataTable(DataTable t) { } }
        public class SECURITY_MATRIXDataTable : TypedTable<TypedRow> { internal SECURITY_MATRIXDataTable(DataTable t) { } }
        public class SKYPEDataTable : TypedTable<TypedRow> { internal SKYPEDataTable(DataTable t) { } }
        public class SWOT_CASEDataTable : TypedTable<TypedRow> { internal SWOT_CASEDataTable(DataTable t) { } }
        public class SWOT_GLOBALDataTable : TypedTable<TypedRow> { internal SWOT_GLOBALDataTable(DataTable t) { } }
        public class TASK_CATEGORYDataTable : TypedTable<TypedRow> { internal TASK_CATEGORYDataTable(DataTable t) { } }
        public class TASK_PARTICIPANTDataTable : TypedTable<TypedRow> { internal TASK_PARTICIPANTDataTable(DataTable t) { } }
        public class TASKSDataTable : TypedTable<TypedRow> { internal TASKSDataTable(DataTable t) { } }
        public class TELECENTER_ACCEPTDataTable : TypedTable<TypedRow> { internal TELECENTER_ACCEPTDataTable(DataTable t) { } }
        public class TELECENTER_ACTIONSDataTable : TypedTable<TypedRow> { internal TELECENTER_ACTIONSDataTable(DataTable t) { } }
        public class TELECENTER_FAVORITESDataTable : TypedTable<TypedRow> { internal TELECENTER_FAVORITESDataTable(DataTable t) { } }
        public class TELECENTER_REJECTDataTable : TypedTable<TypedRow> { internal TELECENTER_REJECTDataTable(DataTable t) { } }
        public class TRANS_SQLDataTable : TypedTable<TypedRow> { internal TRANS_SQLDataTable(DataTable t) { } }
        public class USER_GROUPSDataTable : TypedTable<TypedRow> { internal USER_GROUPSDataTable(DataTable t) { } }
        public class VIEWSGLOBALDataTable : TypedTable<TypedRow> { internal VIEWSGLOBALDataTable(DataTable t) { } }
        public class ZIPCODES_DKDataTable : TypedTable<TypedRow> { internal ZIPCODES_DKDataTable(DataTable t) { } }
    }

    /// <summary>
    /// A typed table named as its class (XDataTable holds table X), with one column per public property of its row
    /// class, named and typed as the property.
    /// </summary>
    public abstract class TypedTable<R> : TypedTableBase<R> where R : DataRow
    {
        /// <summary>
        /// The constructor is protected, so only subclasses build tables. It runs before each
        /// subclass constructor body, and every subclass body in this namespace is empty.
        /// </summary>
        protected TypedTable()
        {
            // Cuts the nine characters of "DataTable" off the class name: "ACCOUNTSDataTable" has
            // 17 characters and becomes "ACCOUNTS". The suffix isn't checked, so every table class
            // must end in DataTable for its name to match the source table.
            TableName = GetType().Name.Substring(0, GetType().Name.Length - "DataTable".Length);
            // DeclaredOnly keeps DataRow's public properties, such as RowState and Table, out of
            // the columns. Only properties written on the row class count, and methods such as
            // IsT1_DATENull never do. The order of GetProperties doesn't matter to the adapter,
            // which builds its SELECT from these same columns.
            foreach (PropertyInfo p in typeof(R).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                Columns.Add(p.Name, p.PropertyType);
        }

        /// <summary>
        /// The method has no body, so calling it leaves the table as its constructor built it.
        /// </summary>
        internal void InitVars() { }

        /// <summary>
        /// Casts Rows[index] to the row type. As with Rows[index], an index outside 0 to Count-1
        /// throws.
        /// </summary>
        public R this[int index] => (R)Rows[index];

        /// <summary>
        /// Tells DataTable which row class to expect, and must agree with the type
        /// NewRowFromBuilder creates.
        /// </summary>
        protected override Type GetRowType() => typeof(R);

        /// <summary>
        /// DataTable calls this for NewRow and for the adapter's Rows.Add(object[]). The row is
        /// built by reflection because row constructors are internal, so every row class needs a
        /// non-public instance constructor taking exactly one DataRowBuilder.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) =>
            (DataRow)Activator.CreateInstance(typeof(R), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { builder }, null);
    }

    /// <summary>A typed row: reading a column that holds DBNull throws, as in a generated typed DataSet.</summary>
    public abstract class TypedRow : DataRow
    {
        /// <summary>
        /// Subclasses pass through the builder that DataTable hands to NewRowFromBuilder.
        /// </summary>
        protected TypedRow(DataRowBuilder builder) : base(builder) { }

        /// <summary>
        /// CallerMemberName fills column with the calling property's name, so ACTIVITY_ID =&gt;
        /// F&lt;int&gt;() reads column "ACTIVITY_ID". This works because TypedTable names each
        /// column after its property.
        /// </summary>
        protected T F<T>([CallerMemberName] string column = null)
        {
            // Reads the current value by column name. A name that matches no column makes the
            // DataRow indexer throw ArgumentException.
            object v = this[column];
            // The fill stores NULL fields as DBNull, so the error appears only here, when the
            // value is read, as "The value for column 'T1_DATE' in table 'CASE' is DBNull." for an
            // empty CASE date.
            if (v is DBNull) throw new StrongTypingException("The value for column '" + column + "' in table '" + Table.TableName + "' is DBNull.", null);
            // The unboxing cast needs the exact stored type. That holds because each column's
            // DataType is its property's type and DataTable converts values when they are stored.
            return (T)v;
        }
    }
}
