namespace CRMManager {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class CCRMDataSet : global::System.Data.DataSet {
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class HR_APPLICANTDataTable : global::System.Data.TypedTableBase<HR_APPLICANTRow> {
            private global::System.Data.DataColumn columnAPPLICANT_ID, columnNAME, columnPHONE_WORK, columnPHONE_HOME, columnPHONE_MOBILE, columnEMAIL, columnLAST_EMPLOYER, columnLAST_TITLE, columnADDRESS1, columnADDRESS2, columnPOSTAL_CODE, columnSTATE, columnCITY, columnCOUNTRY, columnPHONE_CODE, columnDATEOFBIRTH, columnGENDER, columnCREATED, columnCHANGED, columnCREATED_BY, columnCHANGED_BY, columnRENEWED, columnDELETED, columnOWNER, columnP1, columnP2, columnP3, columnP4, columnP5, columnP6, columnP7, columnP8, columnP9, columnP10, columnP11, columnP12, columnP13, columnP14, columnP15, columnINTERNAL_STATUS, columnJOB_STATUS, columnLAST_FUNCTION_NAME, columnCONTACT_ID, columnSALERY_FIXED, columnSALERY_VAR, columnSALERY_PENSION, columnSSN, columnEXPIRATION_DATE, columnEXPIRATION_DATE2, columnEXPIRATION_DATE3, columnAF_ID, columnVACATION_START, columnVACATION_END, columnVACATION_OTHER, columnKIND_ID, columnAF_RECURRING, columnOP_CODE, columnDIAG_CODE, columnAF_START, columnOP_CODE2, columnOP_CODE3, columnDIAG_CODE2, columnDIAG_CODE3, columnCV_TEXT, columnNOTE_TEXT, columnCONFI_TEXT, columnPHOTO;

            public HR_APPLICANTDataTable() {
                this.TableName = "HR_APPLICANT";
                this.InitClass();
            }

            internal HR_APPLICANTDataTable(global::System.Data.DataTable table) : this() {
            }

            public event HR_APPLICANTRowChangeEventHandler HR_APPLICANTRowChanged;

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event HR_APPLICANTRowChangeEventHandler HR_APPLICANTRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void AddHR_APPLICANTRow(HR_APPLICANTRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public HR_APPLICANTRow AddHR_APPLICANTRow(int APPLICANT_ID, string NAME, string PHONE_WORK, string PHONE_HOME, string PHONE_MOBILE, string EMAIL, string LAST_EMPLOYER, string LAST_TITLE, string ADDRESS1, string ADDRESS2, string POSTAL_CODE, string STATE, string CITY, string COUNTRY, string PHONE_CODE, System.DateTime DATEOFBIRTH, string GENDER, System.DateTime CREATED, System.DateTime CHANGED, string CREATED_BY, string CHANGED_BY, System.DateTime RENEWED, string DELETED, string OWNER, short P1, short P2, short P3, short P4, short P5, short P6, short P7, short P8, short P9, short P10, short P11, short P12, short P13, short P14, short P15, string INTERNAL_STATUS, string JOB_STATUS, string LAST_FUNCTION_NAME, int CONTACT_ID, double SALERY_FIXED, double SALERY_VAR, double SALERY_PENSION, string SSN, System.DateTime EXPIRATION_DATE, System.DateTime EXPIRATION_DATE2, System.DateTime EXPIRATION_DATE3, int AF_ID, System.DateTime VACATION_START, System.DateTime VACATION_END, string VACATION_OTHER, int KIND_ID, string AF_RECURRING, string OP_CODE, string DIAG_CODE, System.DateTime AF_START, string OP_CODE2, string OP_CODE3, string DIAG_CODE2, string DIAG_CODE3, string CV_TEXT, string NOTE_TEXT, string CONFI_TEXT, byte[] PHOTO) {
                HR_APPLICANTRow rowHR_APPLICANTRow = ((HR_APPLICANTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        APPLICANT_ID,
                        NAME,
                        PHONE_WORK,
                        PHONE_HOME,
                        PHONE_MOBILE,
                        EMAIL,
                        LAST_EMPLOYER,
                        LAST_TITLE,
                        ADDRESS1,
                        ADDRESS2,
                        POSTAL_CODE,
                        STATE,
                        CITY,
                        COUNTRY,
                        PHONE_CODE,
                        DATEOFBIRTH,
                        GENDER,
                        CREATED,
                        CHANGED,
                        CREATED_BY,
                        CHANGED_BY,
                        RENEWED,
                        DELETED,
                        OWNER,
                        P1,
                        P2,
                        P3,
                        P4,
                        P5,
                        P6,
                        P7,
                        P8,
                        P9,
                        P10,
                        P11,
                        P12,
                        P13,
                        P14,
                        P15,
                        INTERNAL_STATUS,
                        JOB_STATUS,
                        LAST_FUNCTION_NAME,
                        CONTACT_ID,
                        SALERY_FIXED,
                        SALERY_VAR,
                        SALERY_PENSION,
                        SSN,
                        EXPIRATION_DATE,
                        EXPIRATION_DATE2,
                        EXPIRATION_DATE3,
                        AF_ID,
                        VACATION_START,
                        VACATION_END,
                        VACATION_OTHER,
                        KIND_ID,
                        AF_RECURRING,
                        OP_CODE,
                        DIAG_CODE,
                        AF_START,
                        OP_CODE2,
                        OP_CODE3,
                        DIAG_CODE2,
                        DIAG_CODE3,
                        CV_TEXT,
                        NOTE_TEXT,
                        CONFI_TEXT,
                        PHOTO};
                rowHR_APPLICANTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHR_APPLICANTRow);
                return rowHR_APPLICANTRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HR_APPLICANTDataTable cln = ((HR_APPLICANTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HR_APPLICANTDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnAPPLICANT_ID = base.Columns["APPLICANT_ID"];
                this.columnNAME = base.Columns["NAME"];
                this.columnPHONE_WORK = base.Columns["PHONE_WORK"];
                this.columnPHONE_HOME = base.Columns["PHONE_HOME"];
                this.columnPHONE_MOBILE = base.Columns["PHONE_MOBILE"];
                this.columnEMAIL = base.Columns["EMAIL"];
                this.columnLAST_EMPLOYER = base.Columns["LAST_EMPLOYER"];
                this.columnLAST_TITLE = base.Columns["LAST_TITLE"];
                this.columnADDRESS1 = base.Columns["ADDRESS1"];
                this.columnADDRESS2 = base.Columns["ADDRESS2"];
                this.columnPOSTAL_CODE = base.Columns["POSTAL_CODE"];
                this.columnSTATE = base.Columns["STATE"];
                this.columnCITY = base.Columns["CITY"];
                this.columnCOUNTRY = base.Columns["COUNTRY"];
                this.columnPHONE_CODE = base.Columns["PHONE_CODE"];
                this.columnDATEOFBIRTH = base.Columns["DATEOFBIRTH"];
                this.columnGENDER = base.Columns["GENDER"];
                this.columnCREATED = base.Columns["CREATED"];
                this.columnCHANGED = base.Columns["CHANGED"];
                this.columnCREATED_BY = base.Columns["CREATED_BY"];
                this.columnCHANGED_BY = base.Columns["CHANGED_BY"];
                this.columnRENEWED = base.Columns["RENEWED"];
                this.columnDELETED = base.Columns["DELETED"];
                this.columnOWNER = base.Columns["OWNER"];
                this.columnP1 = base.Columns["P1"];
                this.columnP2 = base.Columns["P2"];
                this.columnP3 = base.Columns["P3"];
                this.columnP4 = base.Columns["P4"];
                this.columnP5 = base.Columns["P5"];
                this.columnP6 = base.Columns["P6"];
                this.columnP7 = base.Columns["P7"];
                this.columnP8 = base.Columns["P8"];
                this.columnP9 = base.Columns["P9"];
                this.columnP10 = base.Columns["P10"];
                this.columnP11 = base.Columns["P11"];
                this.columnP12 = base.Columns["P12"];
                this.columnP13 = base.Columns["P13"];
                this.columnP14 = base.Columns["P14"];
                this.columnP15 = base.Columns["P15"];
                this.columnINTERNAL_STATUS = base.Columns["INTERNAL_STATUS"];
                this.columnJOB_STATUS = base.Columns["JOB_STATUS"];
                this.columnLAST_FUNCTION_NAME = base.Columns["LAST_FUNCTION_NAME"];
                this.columnCONTACT_ID = base.Columns["CONTACT_ID"];
                this.columnSALERY_FIXED = base.Columns["SALERY_FIXED"];
                this.columnSALERY_VAR = base.Columns["SALERY_VAR"];
                this.columnSALERY_PENSION = base.Columns["SALERY_PENSION"];
                this.columnSSN = base.Columns["SSN"];
                this.columnEXPIRATION_DATE = base.Columns["EXPIRATION_DATE"];
                this.columnEXPIRATION_DATE2 = base.Columns["EXPIRATION_DATE2"];
                this.columnEXPIRATION_DATE3 = base.Columns["EXPIRATION_DATE3"];
                this.columnAF_ID = base.Columns["AF_ID"];
                this.columnVACATION_START = base.Columns["VACATION_START"];
                this.columnVACATION_END = base.Columns["VACATION_END"];
                this.columnVACATION_OTHER = base.Columns["VACATION_OTHER"];
                this.columnKIND_ID = base.Columns["KIND_ID"];
                this.columnAF_RECURRING = base.Columns["AF_RECURRING"];
                this.columnOP_CODE = base.Columns["OP_CODE"];
                this.columnDIAG_CODE = base.Columns["DIAG_CODE"];
                this.columnAF_START = base.Columns["AF_START"];
                this.columnOP_CODE2 = base.Columns["OP_CODE2"];
                this.columnOP_CODE3 = base.Columns["OP_CODE3"];
                this.columnDIAG_CODE2 = base.Columns["DIAG_CODE2"];
                this.columnDIAG_CODE3 = base.Columns["DIAG_CODE3"];
                this.columnCV_TEXT = base.Columns["CV_TEXT"];
                this.columnNOTE_TEXT = base.Columns["NOTE_TEXT"];
                this.columnCONFI_TEXT = base.Columns["CONFI_TEXT"];
                this.columnPHOTO = base.Columns["PHOTO"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnAPPLICANT_ID = new global::System.Data.DataColumn("APPLICANT_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAPPLICANT_ID);
                this.columnAPPLICANT_ID.ExtendedProperties.Add("Generator_ColumnPropNameInRow", "APPLICANT_ID");
                this.columnAPPLICANT_ID.ExtendedProperties.Add("Generator_ColumnPropNameInTable", "APPLICANT_IDColumn");
                this.columnAPPLICANT_ID.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "columnAPPLICANT_ID");
                this.columnAPPLICANT_ID.ExtendedProperties.Add("Generator_UserColumnName", "APPLICANT_ID");
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnPHONE_WORK = new global::System.Data.DataColumn("PHONE_WORK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPHONE_WORK);
                this.columnPHONE_HOME = new global::System.Data.DataColumn("PHONE_HOME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPHONE_HOME);
                this.columnPHONE_HOME.ExtendedProperties.Add("Generator_ColumnPropNameInRow", "PHONE_HOME");
                this.columnPHONE_HOME.ExtendedProperties.Add("Generator_ColumnPropNameInTable", "PHONE_HOMEColumn");
                this.columnPHONE_HOME.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "columnPHONE_HOME");
                this.columnPHONE_HOME.ExtendedProperties.Add("Generator_UserColumnName", "PHONE_HOME");
                this.columnPHONE_MOBILE = new global::System.Data.DataColumn("PHONE_MOBILE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPHONE_MOBILE);
                this.columnPHONE_MOBILE.ExtendedProperties.Add("Generator_ColumnPropNameInRow", "PHONE_MOBILE");
                this.columnPHONE_MOBILE.ExtendedProperties.Add("Generator_ColumnPropNameInTable", "PHONE_MOBILEColumn");
                this.columnPHONE_MOBILE.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "columnPHONE_MOBILE");
                this.columnPHONE_MOBILE.ExtendedProperties.Add("Generator_UserColumnName", "PHONE_MOBILE");
                this.columnEMAIL = new global::System.Data.DataColumn("EMAIL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMAIL);
                this.columnLAST_EMPLOYER = new global::System.Data.DataColumn("LAST_EMPLOYER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLAST_EMPLOYER);
                this.columnLAST_TITLE = new global::System.Data.DataColumn("LAST_TITLE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLAST_TITLE);
                this.columnADDRESS1 = new global::System.Data.DataColumn("ADDRESS1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADDRESS1);
                this.columnADDRESS2 = new global::System.Data.DataColumn("ADDRESS2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADDRESS2);
                this.columnPOSTAL_CODE = new global::System.Data.DataColumn("POSTAL_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOSTAL_CODE);
                this.columnPOSTAL_CODE.ExtendedProperties.Add("Generator_ColumnPropNameInRow", "POSTAL_CODE");
                this.columnPOSTAL_CODE.ExtendedProperties.Add("Generator_ColumnPropNameInTable", "POSTAL_CODEColumn");
                this.columnPOSTAL_CODE.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "columnPOSTAL_CODE");
                this.columnPOSTAL_CODE.ExtendedProperties.Add("Generator_UserColumnName", "POSTAL_CODE");
                this.columnSTATE = new global::System.Data.DataColumn("STATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATE);
                this.columnCITY = new global::System.Data.DataColumn("CITY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCITY);
                this.columnCOUNTRY = new global::System.Data.DataColumn("COUNTRY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOUNTRY);
                this.columnPHONE_CODE = new global::System.Data.DataColumn("PHONE_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPHONE_CODE);
                this.columnDATEOFBIRTH = new global::System.Data.DataColumn("DATEOFBIRTH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEOFBIRTH);
                this.columnGENDER = new global::System.Data.DataColumn("GENDER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGENDER);
                this.columnCREATED = new global::System.Data.DataColumn("CREATED", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCREATED);
                this.columnCHANGED = new global::System.Data.DataColumn("CHANGED", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHANGED);
                this.columnCREATED_BY = new global::System.Data.DataColumn("CREATED_BY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCREATED_BY);
                this.columnCREATED_BY.ExtendedProperties.Add("Generator_ColumnPropNameInRow", "CREATED_BY");
                this.columnCREATED_BY.ExtendedProperties.Add("Generator_ColumnPropNameInTable", "CREATED_BYColumn");
                this.columnCREATED_BY.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "columnCREATED_BY");
                this.columnCREATED_BY.ExtendedProperties.Add("Generator_UserColumnName", "CREATED_BY");
                this.columnCHANGED_BY = new global::System.Data.DataColumn("CHANGED_BY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHANGED_BY);
                this.columnCHANGED_BY.ExtendedProperties.Add("Generator_ColumnPropNameInRow", "CHANGED_BY");
                this.columnCHANGED_BY.ExtendedProperties.Add("Generator_ColumnPropNameInTable", "CHANGED_BYColumn");
                this.columnCHANGED_BY.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "columnCHANGED_BY");
                this.columnCHANGED_BY.ExtendedProperties.Add("Generator_UserColumnName", "CHANGED_BY");
                this.columnRENEWED = new global::System.Data.DataColumn("RENEWED", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRENEWED);
                this.columnDELETED = new global::System.Data.DataColumn("DELETED", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDELETED);
                this.columnOWNER = new global::System.Data.DataColumn("OWNER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOWNER);
                this.columnP1 = new global::System.Data.DataColumn("P1", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP1);
                this.columnP2 = new global::System.Data.DataColumn("P2", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP2);
                this.columnP3 = new global::System.Data.DataColumn("P3", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP3);
                this.columnP4 = new global::System.Data.DataColumn("P4", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP4);
                this.columnP5 = new global::System.Data.DataColumn("P5", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP5);
                this.columnP6 = new global::System.Data.DataColumn("P6", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP6);
                this.columnP7 = new global::System.Data.DataColumn("P7", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP7);
                this.columnP8 = new global::System.Data.DataColumn("P8", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP8);
                this.columnP9 = new global::System.Data.DataColumn("P9", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP9);
                this.columnP10 = new global::System.Data.DataColumn("P10", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP10);
                this.columnP11 = new global::System.Data.DataColumn("P11", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP11);
                this.columnP12 = new global::System.Data.DataColumn("P12", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP12);
                this.columnP13 = new global::System.Data.DataColumn("P13", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP13);
                this.columnP14 = new global::System.Data.DataColumn("P14", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP14);
                this.columnP15 = new global::System.Data.DataColumn("P15", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP15);
                this.columnINTERNAL_STATUS = new global::System.Data.DataColumn("INTERNAL_STATUS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINTERNAL_STATUS);
                this.columnJOB_STATUS = new global::System.Data.DataColumn("JOB_STATUS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJOB_STATUS);
                this.columnLAST_FUNCTION_NAME = new global::System.Data.DataColumn("LAST_FUNCTION_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLAST_FUNCTION_NAME);
                this.columnCONTACT_ID = new global::System.Data.DataColumn("CONTACT_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCONTACT_ID);
                this.columnCONTACT_ID.ExtendedProperties.Add("Generator_ColumnPropNameInRow", "CONTACT_ID");
                this.columnCONTACT_ID.ExtendedProperties.Add("Generator_ColumnPropNameInTable", "CONTACT_IDColumn");
                this.columnCONTACT_ID.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "columnCONTACT_ID");
                this.columnCONTACT_ID.ExtendedProperties.Add("Generator_UserColumnName", "CONTACT_ID");
                this.columnSALERY_FIXED = new global::System.Data.DataColumn("SALERY_FIXED", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSALERY_FIXED);
                this.columnSALERY_VAR = new global::System.Data.DataColumn("SALERY_VAR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSALERY_VAR);
                this.columnSALERY_PENSION = new global::System.Data.DataColumn("SALERY_PENSION", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSALERY_PENSION);
                this.columnSSN = new global::System.Data.DataColumn("SSN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSN);
                this.columnEXPIRATION_DATE = new global::System.Data.DataColumn("EXPIRATION_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXPIRATION_DATE);
                this.columnEXPIRATION_DATE2 = new global::System.Data.DataColumn("EXPIRATION_DATE2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXPIRATION_DATE2);
                this.columnEXPIRATION_DATE3 = new global::System.Data.DataColumn("EXPIRATION_DATE3", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXPIRATION_DATE3);
                this.columnAF_ID = new global::System.Data.DataColumn("AF_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAF_ID);
                this.columnVACATION_START = new global::System.Data.DataColumn("VACATION_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVACATION_START);
                this.columnVACATION_END = new global::System.Data.DataColumn("VACATION_END", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVACATION_END);
                this.columnVACATION_OTHER = new global::System.Data.DataColumn("VACATION_OTHER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVACATION_OTHER);
                this.columnKIND_ID = new global::System.Data.DataColumn("KIND_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKIND_ID);
                this.columnAF_RECURRING = new global::System.Data.DataColumn("AF_RECURRING", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAF_RECURRING);
                this.columnOP_CODE = new global::System.Data.DataColumn("OP_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOP_CODE);
                this.columnDIAG_CODE = new global::System.Data.DataColumn("DIAG_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDIAG_CODE);
                this.columnAF_START = new global::System.Data.DataColumn("AF_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAF_START);
                this.columnOP_CODE2 = new global::System.Data.DataColumn("OP_CODE2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOP_CODE2);
                this.columnOP_CODE3 = new global::System.Data.DataColumn("OP_CODE3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOP_CODE3);
                this.columnDIAG_CODE2 = new global::System.Data.DataColumn("DIAG_CODE2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDIAG_CODE2);
                this.columnDIAG_CODE3 = new global::System.Data.DataColumn("DIAG_CODE3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDIAG_CODE3);
                this.columnCV_TEXT = new global::System.Data.DataColumn("CV_TEXT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCV_TEXT);
                this.columnNOTE_TEXT = new global::System.Data.DataColumn("NOTE_TEXT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOTE_TEXT);
                this.columnCONFI_TEXT = new global::System.Data.DataColumn("CONFI_TEXT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCONFI_TEXT);
                this.columnPHOTO = new global::System.Data.DataColumn("PHOTO", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPHOTO);
                this.columnNAME.MaxLength = 50;
                this.columnPHONE_WORK.MaxLength = 20;
                this.columnPHONE_HOME.MaxLength = 20;
                this.columnPHONE_MOBILE.MaxLength = 20;
                this.columnEMAIL.MaxLength = 128;
                this.columnLAST_EMPLOYER.MaxLength = 50;
                this.columnLAST_TITLE.MaxLength = 32;
                this.columnADDRESS1.MaxLength = 42;
                this.columnADDRESS2.MaxLength = 42;
                this.columnPOSTAL_CODE.MaxLength = 6;
                this.columnSTATE.MaxLength = 6;
                this.columnCITY.MaxLength = 30;
                this.columnCOUNTRY.MaxLength = 24;
                this.columnPHONE_CODE.MaxLength = 4;
                this.columnGENDER.MaxLength = 6;
                this.columnCREATED_BY.MaxLength = 8;
                this.columnCHANGED_BY.MaxLength = 8;
                this.columnDELETED.MaxLength = 1;
                this.columnOWNER.MaxLength = 8;
                this.columnINTERNAL_STATUS.MaxLength = 12;
                this.columnJOB_STATUS.MaxLength = 12;
                this.columnLAST_FUNCTION_NAME.MaxLength = 40;
                this.columnSSN.MaxLength = 50;
                this.columnVACATION_OTHER.MaxLength = 80;
                this.columnAF_RECURRING.MaxLength = 1;
                this.columnOP_CODE.MaxLength = 12;
                this.columnDIAG_CODE.MaxLength = 12;
                this.columnOP_CODE2.MaxLength = 12;
                this.columnOP_CODE3.MaxLength = 12;
                this.columnDIAG_CODE2.MaxLength = 12;
                this.columnDIAG_CODE3.MaxLength = 12;
                this.columnCV_TEXT.MaxLength = 536870910;
                this.columnNOTE_TEXT.MaxLength = 536870910;
                this.columnCONFI_TEXT.MaxLength = 536870910;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public HR_APPLICANTRow NewHR_APPLICANTRow() {
                return ((HR_APPLICANTRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HR_APPLICANTRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HR_APPLICANTRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HR_APPLICANTRowChanged != null)) {
                    this.HR_APPLICANTRowChanged(this, new HR_APPLICANTRowChangeEvent(((HR_APPLICANTRow)(e.Row)), e.Action));
                }
            }
        }

        public delegate void HR_APPLICANTRowChangeEventHandler(object sender, HR_APPLICANTRowChangeEvent e);

        public class HR_APPLICANTRowChangeEvent : global::System.EventArgs {
            public HR_APPLICANTRowChangeEvent(HR_APPLICANTRow row, global::System.Data.DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public HR_APPLICANTRow Row { get; }
            public global::System.Data.DataRowAction Action { get; }
        }

        /// <summary>
        ///A row of the old CRM's HR_APPLICANT table; the columns the import reads.
        ///</summary>
        public class HR_APPLICANTRow : TypedRow {
            internal HR_APPLICANTRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
            public string ADDRESS1 => F<string>();
            public string ADDRESS2 => F<string>();
            public string POSTAL_CODE => F<string>();
            public string CITY => F<string>();
            public string PHONE_CODE => F<string>();
            public string PHONE_HOME => F<string>();
            public string PHONE_MOBILE => F<string>();
            public string EMAIL => F<string>();
            public global::System.DateTime DATEOFBIRTH => F<global::System.DateTime>();
            public string GENDER => F<string>();
            public string SSN => F<string>();
            public global::System.DateTime CREATED => F<global::System.DateTime>();
            public global::System.DateTime CHANGED => F<global::System.DateTime>();
            public string CREATED_BY => F<string>();
            public string CHANGED_BY => F<string>();
            public global::System.DateTime RENEWED => F<global::System.DateTime>();
            public string OWNER => F<string>();
            public short P1 => F<short>();
            public short P2 => F<short>();
            public short P3 => F<short>();
            public short P4 => F<short>();
            public short P5 => F<short>();
            public short P6 => F<short>();
            public short P7 => F<short>();
            public short P8 => F<short>();
            public short P9 => F<short>();
            public short P10 => F<short>();
            public short P11 => F<short>();
            public short P12 => F<short>();
            public short P13 => F<short>();
            public short P14 => F<short>();
            public short P15 => F<short>();
            public string INTERNAL_STATUS => F<string>();
            public string JOB_STATUS => F<string>();
            public int CONTACT_ID => F<int>();
            public double SALERY_FIXED => F<double>();
            public double SALERY_VAR => F<double>();
            public double SALERY_PENSION => F<double>();
            public string CV_TEXT => F<string>();
            public string NOTE_TEXT => F<string>();
            public string CONFI_TEXT => F<string>();
            public byte[] PHOTO => F<byte[]>();
        }
    }
}
#pragma warning restore 1591
