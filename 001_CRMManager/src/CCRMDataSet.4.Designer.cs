#pragma warning disable 1591

namespace CRMManager {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class CCRMDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class CAMPAIGNDataTable : global::System.Data.TypedTableBase<CAMPAIGNRow> {
            private global::System.Data.DataColumn columnCAMPAIGN_ID, columnNAME, columnP1, columnP2, columnP3, columnP4, columnP5, columnP6, columnP7, columnP8, columnP9, columnP10, columnCREATED, columnCHANGED, columnCREATED_BY, columnCHANGED_BY, columnEXECUTED, columnDONE, columnTEXT, columnTARGETDATE, columnMEDIA, columnOWNER_KIND, columnSCRIPT, columnCRITERIA, columnTARGETKIND, columnON_REVIEW, columnIS_SQL, columnREVIEW_SCOPE, columnTGL1_LABEL, columnTGL2_LABEL, columnTGL3_LABEL, columnTGL4_LABEL, columnTGL5_LABEL, columnTGL6_LABEL, columnTGL7_LABEL, columnTGL8_LABEL, columnTGL9_LABEL, columnTGL10_LABEL, columnT1_LABEL, columnT2_LABEL, columnT3_LABEL, columnT4_LABEL, columnT5_LABEL, columnT6_LABEL, columnT7_LABEL, columnT8_LABEL, columnT9_LABEL, columnT10_LABEL, columnEVENT_START, columnEVENT_END, columnEVENT_ADDRESS1, columnEVENT_ADDRESS2, columnEVENT_ADDRESS3, columnEVENT_ADDRESS4, columnPERSONAL, columnEVENT_CONTACT, columnPOOL_ID, columnPOOL_PRIORITY;

            public CAMPAIGNDataTable() {
                this.TableName = "CAMPAIGN";
                this.InitClass();
            }

            internal CAMPAIGNDataTable(global::System.Data.DataTable table) : this() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn POOL_PRIORITYColumn {
                get {
                    return this.columnPOOL_PRIORITY;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public CAMPAIGNRow this[int index] {
                get {
                    return ((CAMPAIGNRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event CAMPAIGNRowChangeEventHandler CAMPAIGNRowChanging;

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event CAMPAIGNRowChangeEventHandler CAMPAIGNRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event CAMPAIGNRowChangeEventHandler CAMPAIGNRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event CAMPAIGNRowChangeEventHandler CAMPAIGNRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void AddCAMPAIGNRow(CAMPAIGNRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public CAMPAIGNRow AddCAMPAIGNRow(int CAMPAIGN_ID, string NAME, string P1, string P2, string P3, string P4, string P5, string P6, string P7, string P8, string P9, string P10, System.DateTime CREATED, System.DateTime CHANGED, string CREATED_BY, string CHANGED_BY, string EXECUTED, string DONE, string TEXT, System.DateTime TARGETDATE, string MEDIA, string OWNER_KIND, string SCRIPT, string CRITERIA, string TARGETKIND, string ON_REVIEW, string IS_SQL, int REVIEW_SCOPE, string TGL1_LABEL, string TGL2_LABEL, string TGL3_LABEL, string TGL4_LABEL, string TGL5_LABEL, string TGL6_LABEL, string TGL7_LABEL, string TGL8_LABEL, string TGL9_LABEL, string TGL10_LABEL, string T1_LABEL, string T2_LABEL, string T3_LABEL, string T4_LABEL, string T5_LABEL, string T6_LABEL, string T7_LABEL, string T8_LABEL, string T9_LABEL, string T10_LABEL, System.DateTime EVENT_START, System.DateTime EVENT_END, string EVENT_ADDRESS1, string EVENT_ADDRESS2, string EVENT_ADDRESS3, string EVENT_ADDRESS4, string PERSONAL, string EVENT_CONTACT, string POOL_ID, string POOL_PRIORITY) {
                CAMPAIGNRow rowCAMPAIGNRow = ((CAMPAIGNRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CAMPAIGN_ID,
                        NAME,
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
                        CREATED,
                        CHANGED,
                        CREATED_BY,
                        CHANGED_BY,
                        EXECUTED,
                        DONE,
                        TEXT,
                        TARGETDATE,
                        MEDIA,
                        OWNER_KIND,
                        SCRIPT,
                        CRITERIA,
                        TARGETKIND,
                        ON_REVIEW,
                        IS_SQL,
                        REVIEW_SCOPE,
                        TGL1_LABEL,
                        TGL2_LABEL,
                        TGL3_LABEL,
                        TGL4_LABEL,
                        TGL5_LABEL,
                        TGL6_LABEL,
                        TGL7_LABEL,
                        TGL8_LABEL,
                        TGL9_LABEL,
                        TGL10_LABEL,
                        T1_LABEL,
                        T2_LABEL,
                        T3_LABEL,
                        T4_LABEL,
                        T5_LABEL,
                        T6_LABEL,
                        T7_LABEL,
                        T8_LABEL,
                        T9_LABEL,
                        T10_LABEL,
                        EVENT_START,
                        EVENT_END,
                        EVENT_ADDRESS1,
                        EVENT_ADDRESS2,
                        EVENT_ADDRESS3,
                        EVENT_ADDRESS4,
                        PERSONAL,
                        EVENT_CONTACT,
                        POOL_ID,
                        POOL_PRIORITY};
                rowCAMPAIGNRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCAMPAIGNRow);
                return rowCAMPAIGNRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CAMPAIGNDataTable cln = ((CAMPAIGNDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CAMPAIGNDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnCAMPAIGN_ID = base.Columns["CAMPAIGN ID"];
                this.columnNAME = base.Columns["NAME"];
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
                this.columnCREATED = base.Columns["CREATED"];
                this.columnCHANGED = base.Columns["CHANGED"];
                this.columnCREATED_BY = base.Columns["CREATED BY"];
                this.columnCHANGED_BY = base.Columns["CHANGED BY"];
                this.columnEXECUTED = base.Columns["EXECUTED"];
                this.columnDONE = base.Columns["DONE"];
                this.columnTEXT = base.Columns["TEXT"];
                this.columnTARGETDATE = base.Columns["TARGETDATE"];
                this.columnMEDIA = base.Columns["MEDIA"];
                this.columnOWNER_KIND = base.Columns["OWNER KIND"];
                this.columnSCRIPT = base.Columns["SCRIPT"];
                this.columnCRITERIA = base.Columns["CRITERIA"];
                this.columnTARGETKIND = base.Columns["TARGETKIND"];
                this.columnON_REVIEW = base.Columns["ON REVIEW"];
                this.columnIS_SQL = base.Columns["IS SQL"];
                this.columnREVIEW_SCOPE = base.Columns["REVIEW SCOPE"];
                this.columnTGL1_LABEL = base.Columns["TGL1 LABEL"];
                this.columnTGL2_LABEL = base.Columns["TGL2 LABEL"];
                this.columnTGL3_LABEL = base.Columns["TGL3 LABEL"];
                this.columnTGL4_LABEL = base.Columns["TGL4 LABEL"];
                this.columnTGL5_LABEL = base.Columns["TGL5 LABEL"];
                this.columnTGL6_LABEL = base.Columns["TGL6 LABEL"];
                this.columnTGL7_LABEL = base.Columns["TGL7 LABEL"];
                this.columnTGL8_LABEL = base.Columns["TGL8 LABEL"];
                this.columnTGL9_LABEL = base.Columns["TGL9 LABEL"];
                this.columnTGL10_LABEL = base.Columns["TGL10 LABEL"];
                this.columnT1_LABEL = base.Columns["T1 LABEL"];
                this.columnT2_LABEL = base.Columns["T2 LABEL"];
                this.columnT3_LABEL = base.Columns["T3 LABEL"];
                this.columnT4_LABEL = base.Columns["T4 LABEL"];
                this.columnT5_LABEL = base.Columns["T5 LABEL"];
                this.columnT6_LABEL = base.Columns["T6 LABEL"];
                this.columnT7_LABEL = base.Columns["T7 LABEL"];
                this.columnT8_LABEL = base.Columns["T8 LABEL"];
                this.columnT9_LABEL = base.Columns["T9 LABEL"];
                this.columnT10_LABEL = base.Columns["T10 LABEL"];
                this.columnEVENT_START = base.Columns["EVENT START"];
                this.columnEVENT_END = base.Columns["EVENT END"];
                this.columnEVENT_ADDRESS1 = base.Columns["EVENT ADDRESS1"];
                this.columnEVENT_ADDRESS2 = base.Columns["EVENT ADDRESS2"];
                this.columnEVENT_ADDRESS3 = base.Columns["EVENT ADDRESS3"];
                this.columnEVENT_ADDRESS4 = base.Columns["EVENT ADDRESS4"];
                this.columnPERSONAL = base.Columns["PERSONAL"];
                this.columnEVENT_CONTACT = base.Columns["EVENT CONTACT"];
                this.columnPOOL_ID = base.Columns["POOL ID"];
                this.columnPOOL_PRIORITY = base.Columns["POOL PRIORITY"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnCAMPAIGN_ID = new global::System.Data.DataColumn("CAMPAIGN ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCAMPAIGN_ID);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnP1 = new global::System.Data.DataColumn("P1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP1);
                this.columnP2 = new global::System.Data.DataColumn("P2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP2);
                this.columnP3 = new global::System.Data.DataColumn("P3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP3);
                this.columnP4 = new global::System.Data.DataColumn("P4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP4);
                this.columnP5 = new global::System.Data.DataColumn("P5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP5);
                this.columnP6 = new global::System.Data.DataColumn("P6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP6);
                this.columnP7 = new global::System.Data.DataColumn("P7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP7);
                this.columnP8 = new global::System.Data.DataColumn("P8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP8);
                this.columnP9 = new global::System.Data.DataColumn("P9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP9);
                this.columnP10 = new global::System.Data.DataColumn("P10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP10);
                this.columnCREATED = new global::System.Data.DataColumn("CREATED", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCREATED);
                this.columnCHANGED = new global::System.Data.DataColumn("CHANGED", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHANGED);
                this.columnCREATED_BY = new global::System.Data.DataColumn("CREATED BY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCREATED_BY);
                this.columnCHANGED_BY = new global::System.Data.DataColumn("CHANGED BY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHANGED_BY);
                this.columnEXECUTED = new global::System.Data.DataColumn("EXECUTED", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXECUTED);
                this.columnDONE = new global::System.Data.DataColumn("DONE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDONE);
                this.columnTEXT = new global::System.Data.DataColumn("TEXT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTEXT);
                this.columnTARGETDATE = new global::System.Data.DataColumn("TARGETDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTARGETDATE);
                this.columnMEDIA = new global::System.Data.DataColumn("MEDIA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDIA);
                this.columnOWNER_KIND = new global::System.Data.DataColumn("OWNER KIND", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOWNER_KIND);
                this.columnSCRIPT = new global::System.Data.DataColumn("SCRIPT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCRIPT);
                this.columnCRITERIA = new global::System.Data.DataColumn("CRITERIA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCRITERIA);
                this.columnTARGETKIND = new global::System.Data.DataColumn("TARGETKIND", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTARGETKIND);
                this.columnON_REVIEW = new global::System.Data.DataColumn("ON REVIEW", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnON_REVIEW);
                this.columnIS_SQL = new global::System.Data.DataColumn("IS SQL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIS_SQL);
                this.columnREVIEW_SCOPE = new global::System.Data.DataColumn("REVIEW SCOPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREVIEW_SCOPE);
                this.columnTGL1_LABEL = new global::System.Data.DataColumn("TGL1 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTGL1_LABEL);
                this.columnTGL2_LABEL = new global::System.Data.DataColumn("TGL2 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTGL2_LABEL);
                this.columnTGL3_LABEL = new global::System.Data.DataColumn("TGL3 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTGL3_LABEL);
                this.columnTGL4_LABEL = new global::System.Data.DataColumn("TGL4 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTGL4_LABEL);
                this.columnTGL5_LABEL = new global::System.Data.DataColumn("TGL5 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTGL5_LABEL);
                this.columnTGL6_LABEL = new global::System.Data.DataColumn("TGL6 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTGL6_LABEL);
                this.columnTGL7_LABEL = new global::System.Data.DataColumn("TGL7 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTGL7_LABEL);
                this.columnTGL8_LABEL = new global::System.Data.DataColumn("TGL8 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTGL8_LABEL);
                this.columnTGL9_LABEL = new global::System.Data.DataColumn("TGL9 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTGL9_LABEL);
                this.columnTGL10_LABEL = new global::System.Data.DataColumn("TGL10 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTGL10_LABEL);
                this.columnT1_LABEL = new global::System.Data.DataColumn("T1 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnT1_LABEL);
                this.columnT2_LABEL = new global::System.Data.DataColumn("T2 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnT2_LABEL);
                this.columnT3_LABEL = new global::System.Data.DataColumn("T3 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnT3_LABEL);
                this.columnT4_LABEL = new global::System.Data.DataColumn("T4 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnT4_LABEL);
                this.columnT5_LABEL = new global::System.Data.DataColumn("T5 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnT5_LABEL);
                this.columnT6_LABEL = new global::System.Data.DataColumn("T6 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnT6_LABEL);
                this.columnT7_LABEL = new global::System.Data.DataColumn("T7 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnT7_LABEL);
                this.columnT8_LABEL = new global::System.Data.DataColumn("T8 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnT8_LABEL);
                this.columnT9_LABEL = new global::System.Data.DataColumn("T9 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnT9_LABEL);
                this.columnT10_LABEL = new global::System.Data.DataColumn("T10 LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnT10_LABEL);
                this.columnEVENT_START = new global::System.Data.DataColumn("EVENT START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVENT_START);
                this.columnEVENT_END = new global::System.Data.DataColumn("EVENT END", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVENT_END);
                this.columnEVENT_ADDRESS1 = new global::System.Data.DataColumn("EVENT ADDRESS1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVENT_ADDRESS1);
                this.columnEVENT_ADDRESS2 = new global::System.Data.DataColumn("EVENT ADDRESS2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVENT_ADDRESS2);
                this.columnEVENT_ADDRESS3 = new global::System.Data.DataColumn("EVENT ADDRESS3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVENT_ADDRESS3);
                this.columnEVENT_ADDRESS4 = new global::System.Data.DataColumn("EVENT ADDRESS4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVENT_ADDRESS4);
                this.columnPERSONAL = new global::System.Data.DataColumn("PERSONAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERSONAL);
                this.columnEVENT_CONTACT = new global::System.Data.DataColumn("EVENT CONTACT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVENT_CONTACT);
                this.columnPOOL_ID = new global::System.Data.DataColumn("POOL ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOOL_ID);
                this.columnPOOL_PRIORITY = new global::System.Data.DataColumn("POOL PRIORITY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOOL_PRIORITY);
                this.columnNAME.MaxLength = 60;
                this.columnP1.MaxLength = 20;
                this.columnP2.MaxLength = 20;
                this.columnP3.MaxLength = 20;
                this.columnP4.MaxLength = 20;
                this.columnP5.MaxLength = 20;
                this.columnP6.MaxLength = 20;
                this.columnP7.MaxLength = 20;
                this.columnP8.MaxLength = 20;
                this.columnP9.MaxLength = 20;
                this.columnP10.MaxLength = 20;
                this.columnCREATED_BY.MaxLength = 8;
                this.columnCHANGED_BY.MaxLength = 8;
                this.columnEXECUTED.MaxLength = 1;
                this.columnDONE.MaxLength = 1;
                this.columnTEXT.MaxLength = 536870910;
                this.columnMEDIA.MaxLength = 8;
                this.columnOWNER_KIND.MaxLength = 8;
                this.columnSCRIPT.MaxLength = 536870910;
                this.columnCRITERIA.MaxLength = 536870910;
                this.columnTARGETKIND.MaxLength = 8;
                this.columnON_REVIEW.MaxLength = 1;
                this.columnIS_SQL.MaxLength = 1;
                this.columnTGL1_LABEL.MaxLength = 20;
                this.columnTGL2_LABEL.MaxLength = 20;
                this.columnTGL3_LABEL.MaxLength = 20;
                this.columnTGL4_LABEL.MaxLength = 20;
                this.columnTGL5_LABEL.MaxLength = 20;
                this.columnTGL6_LABEL.MaxLength = 20;
                this.columnTGL7_LABEL.MaxLength = 20;
                this.columnTGL8_LABEL.MaxLength = 20;
                this.columnTGL9_LABEL.MaxLength = 20;
                this.columnTGL10_LABEL.MaxLength = 20;
                this.columnT1_LABEL.MaxLength = 20;
                this.columnT2_LABEL.MaxLength = 20;
                this.columnT3_LABEL.MaxLength = 20;
                this.columnT4_LABEL.MaxLength = 20;
                this.columnT5_LABEL.MaxLength = 20;
                this.columnT6_LABEL.MaxLength = 20;
                this.columnT7_LABEL.MaxLength = 20;
                this.columnT8_LABEL.MaxLength = 20;
                this.columnT9_LABEL.MaxLength = 20;
                this.columnT10_LABEL.MaxLength = 20;
                this.columnEVENT_ADDRESS1.MaxLength = 80;
                this.columnEVENT_ADDRESS2.MaxLength = 80;
                this.columnEVENT_ADDRESS3.MaxLength = 80;
                this.columnEVENT_ADDRESS4.MaxLength = 80;
                this.columnPERSONAL.MaxLength = 1;
                this.columnEVENT_CONTACT.MaxLength = 42;
                this.columnPOOL_ID.MaxLength = 4;
                this.columnPOOL_PRIORITY.MaxLength = 1;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public CAMPAIGNRow NewCAMPAIGNRow() {
                return ((CAMPAIGNRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CAMPAIGNRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CAMPAIGNRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CAMPAIGNRowChanged != null)) {
                    this.CAMPAIGNRowChanged(this, new CAMPAIGNRowChangeEvent(((CAMPAIGNRow)(e.Row)), e.Action));
                }
            }
        }

        public delegate void CAMPAIGNRowChangeEventHandler(object sender, CAMPAIGNRowChangeEvent e);

        public class CAMPAIGNRowChangeEvent : global::System.EventArgs {
            public CAMPAIGNRowChangeEvent(CAMPAIGNRow row, global::System.Data.DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public CAMPAIGNRow Row { get; }
            public global::System.Data.DataRowAction Action { get; }
        }

        /// <summary>
        ///A row of the old CRM's CAMPAIGN table; the columns the import reads.
        ///</summary>
        public class CAMPAIGNRow : TypedRow {
            internal CAMPAIGNRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
            public int CAMPAIGN_ID => F<int>("CAMPAIGN ID");
            public string NAME => F<string>();
            public string P1 => F<string>();
            public string P2 => F<string>();
            public string P3 => F<string>();
            public string P4 => F<string>();
            public string P5 => F<string>();
            public string P6 => F<string>();
            public string P7 => F<string>();
            public string P8 => F<string>();
            public string P9 => F<string>();
            public string P10 => F<string>();
            public global::System.DateTime CREATED => F<global::System.DateTime>();
            public global::System.DateTime CHANGED => F<global::System.DateTime>();
            public string CREATED_BY => F<string>("CREATED BY");
            public string CHANGED_BY => F<string>("CHANGED BY");
            public string EXECUTED => F<string>();
            public string DONE => F<string>();
            public string TEXT => F<string>();
            public global::System.DateTime TARGETDATE => F<global::System.DateTime>();
            public string MEDIA => F<string>();
            public string SCRIPT => F<string>();
            public string CRITERIA => F<string>();
            public string TARGETKIND => F<string>();
            public string ON_REVIEW => F<string>("ON REVIEW");
            public global::System.DateTime EVENT_START => F<global::System.DateTime>("EVENT START");
            public global::System.DateTime EVENT_END => F<global::System.DateTime>("EVENT END");
            public string EVENT_ADDRESS1 => F<string>("EVENT ADDRESS1");
            public string EVENT_ADDRESS2 => F<string>("EVENT ADDRESS2");
            public string EVENT_ADDRESS3 => F<string>("EVENT ADDRESS3");
            public string EVENT_ADDRESS4 => F<string>("EVENT ADDRESS4");
            public string EVENT_CONTACT => F<string>("EVENT CONTACT");
            public string PERSONAL => F<string>();
            public string POOL_ID => F<string>("POOL ID");
            public string POOL_PRIORITY => F<string>("POOL PRIORITY");
        }
    }
}
