#pragma warning disable 1591

namespace CRMManager {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("CCRMDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class CCRMDataSet : global::System.Data.DataSet {
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        public ACCOUNTSDataTable ACCOUNTS {
            get {
                return this.tableACCOUNTS;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        public ACTIVITYDataTable ACTIVITY {
            get {
                return this.tableACTIVITY;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        public ACTIVITY_CONTACTSDataTable ACTIVITY_CONTACTS {
            get {
                return this.tableACTIVITY_CONTACTS;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        public ACTIVITY_KINDDataTable ACTIVITY_KIND {
            get {
                return this.tableACTIVITY_KIND;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        public ACTIVITY_PARTICIPANTSDataTable ACTIVITY_PARTICIPANTS {
            get {
                return this.tableACTIVITY_PARTICIPANTS;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        public ACTIVITY_TYPEDataTable ACTIVITY_TYPE {
            get {
                return this.tableACTIVITY_TYPE;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        public ALERTSDataTable ALERTS {
            get {
                return this.tableALERTS;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        public BUDGETDataTable BUDGET {
            get {
                return this.tableBUDGET;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        public CALENDARDataTable CALENDAR {
            get {
                return this.tableCALENDAR;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected CCRMDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["ACCOUNTS"] != null)) {
                    base.Tables.Add(new ACCOUNTSDataTable(ds.Tables["ACCOUNTS"]));
                }
                if ((ds.Tables["ACTIVITY"] != null)) {
                    base.Tables.Add(new ACTIVITYDataTable(ds.Tables["ACTIVITY"]));
                }
                if ((ds.Tables["ACTIVITY_CONTACTS"] != null)) {
                    base.Tables.Add(new ACTIVITY_CONTACTSDataTable(ds.Tables["ACTIVITY_CONTACTS"]));
                }
                if ((ds.Tables["ACTIVITY_KIND"] != null)) {
                    base.Tables.Add(new ACTIVITY_KINDDataTable(ds.Tables["ACTIVITY_KIND"]));
                }
                if ((ds.Tables["ACTIVITY_PARTICIPANTS"] != null)) {
                    base.Tables.Add(new ACTIVITY_PARTICIPANTSDataTable(ds.Tables["ACTIVITY_PARTICIPANTS"]));
                }
                if ((ds.Tables["ACTIVITY_TYPE"] != null)) {
                    base.Tables.Add(new ACTIVITY_TYPEDataTable(ds.Tables["ACTIVITY_TYPE"]));
                }
                if ((ds.Tables["ALERTS"] != null)) {
                    base.Tables.Add(new ALERTSDataTable(ds.Tables["ALERTS"]));
                }
                if ((ds.Tables["BUDGET"] != null)) {
                    base.Tables.Add(new BUDGETDataTable(ds.Tables["BUDGET"]));
                }
                if ((ds.Tables["CALENDAR"] != null)) {
                    base.Tables.Add(new CALENDARDataTable(ds.Tables["CALENDAR"]));
                }
                if ((ds.Tables["CAMPAIGN"] != null)) {
                    base.Tables.Add(new CAMPAIGNDataTable(ds.Tables["CAMPAIGN"]));
                }
                if ((ds.Tables["CAMPAIGN_COST"] != null)) {
                    base.Tables.Add(new CAMPAIGN_COSTDataTable(ds.Tables["CAMPAIGN_COST"]));
                }
                if ((ds.Tables["CANVAS_LOG"] != null)) {
                    base.Tables.Add(new CANVAS_LOGDataTable(ds.Tables["CANVAS_LOG"]));
                }
                if ((ds.Tables["CASE"] != null)) {
                    base.Tables.Add(new CASEDataTable(ds.Tables["CASE"]));
                }
                if ((ds.Tables["CASE_CREW"] != null)) {
                    base.Tables.Add(new CASE_CREWDataTable(ds.Tables["CASE_CREW"]));
                }
                if ((ds.Tables["CASE_INFO"] != null)) {
                    base.Tables.Add(new CASE_INFODataTable(ds.Tables["CASE_INFO"]));
                }
                if ((ds.Tables["CASE_INFO_SOURCE"] != null)) {
                    base.Tables.Add(new CASE_INFO_SOURCEDataTable(ds.Tables["CASE_INFO_SOURCE"]));
                }
                if ((ds.Tables["CASE_PRIORITY"] != null)) {
                    base.Tables.Add(new CASE_PRIORITYDataTable(ds.Tables["CASE_PRIORITY"]));
                }
                if ((ds.Tables["CASE_RELATIONS"] != null)) {
                    base.Tables.Add(new CASE_RELATIONSDataTable(ds.Tables["CASE_RELATIONS"]));
                }
                if ((ds.Tables["CASE_RELATIONS_NAMES"] != null)) {
                    base.Tables.Add(new CASE_RELATIONS_NAMESDataTable(ds.Tables["CASE_RELATIONS_NAMES"]));
                }
                if ((ds.Tables["CASE_ROLES"] != null)) {
                    base.Tables.Add(new CASE_ROLESDataTable(ds.Tables["CASE_ROLES"]));
                }
                if ((ds.Tables["CASE_STATUS"] != null)) {
                    base.Tables.Add(new CASE_STATUSDataTable(ds.Tables["CASE_STATUS"]));
                }
                if ((ds.Tables["COMMENTS"] != null)) {
                    base.Tables.Add(new COMMENTSDataTable(ds.Tables["COMMENTS"]));
                }
                if ((ds.Tables["COMPANY"] != null)) {
                    base.Tables.Add(new COMPANYDataTable(ds.Tables["COMPANY"]));
                }
                if ((ds.Tables["COMPANY_CATEGORY1"] != null)) {
                    base.Tables.Add(new COMPANY_CATEGORY1DataTable(ds.Tables["COMPANY_CATEGORY1"]));
                }
                if ((ds.Tables["COMPANY_CATEGORY2"] != null)) {
                    base.Tables.Add(new COMPANY_CATEGORY2DataTable(ds.Tables["COMPANY_CATEGORY2"]));
                }
                if ((ds.Tables["COMPANY_CREW"] != null)) {
                    base.Tables.Add(new COMPANY_CREWDataTable(ds.Tables["COMPANY_CREW"]));
                }
                if ((ds.Tables["COMPANY_FINANCE"] != null)) {
                    base.Tables.Add(new COMPANY_FINANCEDataTable(ds.Tables["COMPANY_FINANCE"]));
                }
                if ((ds.Tables["COMPANY_INFO"] != null)) {
                    base.Tables.Add(new COMPANY_INFODataTable(ds.Tables["COMPANY_INFO"]));
                }
                if ((ds.Tables["COMPANY_INFO_SOURCE"] != null)) {
                    base.Tables.Add(new COMPANY_INFO_SOURCEDataTable(ds.Tables["COMPANY_INFO_SOURCE"]));
                }
                if ((ds.Tables["COMPANY_LINK"] != null)) {
                    base.Tables.Add(new COMPANY_LINKDataTable(ds.Tables["COMPANY_LINK"]));
                }
                if ((ds.Tables["COMPANY_NACE"] != null)) {
                    base.Tables.Add(new COMPANY_NACEDataTable(ds.Tables["COMPANY_NACE"]));
                }
                if ((ds.Tables["COMPANY_URL"] != null)) {
                    base.Tables.Add(new COMPANY_URLDataTable(ds.Tables["COMPANY_URL"]));
                }
                if ((ds.Tables["CONTACT"] != null)) {
                    base.Tables.Add(new CONTACTDataTable(ds.Tables["CONTACT"]));
                }
                if ((ds.Tables["CONTACT_CREW"] != null)) {
                    base.Tables.Add(new CONTACT_CREWDataTable(ds.Tables["CONTACT_CREW"]));
                }
                if ((ds.Tables["CONTACT_FUNCTION"] != null)) {
                    base.Tables.Add(new CONTACT_FUNCTIONDataTable(ds.Tables["CONTACT_FUNCTION"]));
                }
                if ((ds.Tables["CONTACT_INFO"] != null)) {
                    base.Tables.Add(new CONTACT_INFODataTable(ds.Tables["CONTACT_INFO"]));
                }
                if ((ds.Tables["CONTACT_INFO_SOURCE"] != null)) {
                    base.Tables.Add(new CONTACT_INFO_SOURCEDataTable(ds.Tables["CONTACT_INFO_SOURCE"]));
                }
                if ((ds.Tables["CONTACT_TRACK"] != null)) {
                    base.Tables.Add(new CONTACT_TRACKDataTable(ds.Tables["CONTACT_TRACK"]));
                }
                if ((ds.Tables["CONTACT_TYPE"] != null)) {
                    base.Tables.Add(new CONTACT_TYPEDataTable(ds.Tables["CONTACT_TYPE"]));
                }
                if ((ds.Tables["CREW_ROLES"] != null)) {
                    base.Tables.Add(new CREW_ROLESDataTable(ds.Tables["CREW_ROLES"]));
                }
                if ((ds.Tables["CURRENCY_RATE"] != null)) {
                    base.Tables.Add(new CURRENCY_RATEDataTable(ds.Tables["CURRENCY_RATE"]));
                }
                if ((ds.Tables["DEFAULTS"] != null)) {
                    base.Tables.Add(new DEFAULTSDataTable(ds.Tables["DEFAULTS"]));
                }
                if ((ds.Tables["DELIVERY_TERMS"] != null)) {
                    base.Tables.Add(new DELIVERY_TERMSDataTable(ds.Tables["DELIVERY_TERMS"]));
                }
                if ((ds.Tables["DOCUMENT_TYPE"] != null)) {
                    base.Tables.Add(new DOCUMENT_TYPEDataTable(ds.Tables["DOCUMENT_TYPE"]));
                }
                if ((ds.Tables["EXPOSURE"] != null)) {
                    base.Tables.Add(new EXPOSUREDataTable(ds.Tables["EXPOSURE"]));
                }
                if ((ds.Tables["EXPOSURE_EVENT"] != null)) {
                    base.Tables.Add(new EXPOSURE_EVENTDataTable(ds.Tables["EXPOSURE_EVENT"]));
                }
                if ((ds.Tables["FORECAST_ITEMS"] != null)) {
                    base.Tables.Add(new FORECAST_ITEMSDataTable(ds.Tables["FORECAST_ITEMS"]));
                }
                if ((ds.Tables["HDESK_CATEGORY"] != null)) {
                    base.Tables.Add(new HDESK_CATEGORYDataTable(ds.Tables["HDESK_CATEGORY"]));
                }
                if ((ds.Tables["HDESK_INCIDENT"] != null)) {
                    base.Tables.Add(new HDESK_INCIDENTDataTable(ds.Tables["HDESK_INCIDENT"]));
                }
                if ((ds.Tables["HDESK_PROSOL"] != null)) {
                    base.Tables.Add(new HDESK_PROSOLDataTable(ds.Tables["HDESK_PROSOL"]));
                }
                if ((ds.Tables["HR_AF"] != null)) {
                    base.Tables.Add(new HR_AFDataTable(ds.Tables["HR_AF"]));
                }
                if ((ds.Tables["HR_AFSTEPS"] != null)) {
                    base.Tables.Add(new HR_AFSTEPSDataTable(ds.Tables["HR_AFSTEPS"]));
                }
                if ((ds.Tables["HR_APPLICANT"] != null)) {
                    base.Tables.Add(new HR_APPLICANTDataTable(ds.Tables["HR_APPLICANT"]));
                }
                if ((ds.Tables["HR_APPLICANT_INFO"] != null)) {
                    base.Tables.Add(new HR_APPLICANT_INFODataTable(ds.Tables["HR_APPLICANT_INFO"]));
                }
                if ((ds.Tables["HR_APPLICANT_INFO_SOURCE"] != null)) {
                    base.Tables.Add(new HR_APPLICANT_INFO_SOURCEDataTable(ds.Tables["HR_APPLICANT_INFO_SOURCE"]));
                }
                if ((ds.Tables["HR_APPLICANT_TRACK"] != null)) {
                    base.Tables.Add(new HR_APPLICANT_TRACKDataTable(ds.Tables["HR_APPLICANT_TRACK"]));
                }
                if ((ds.Tables["HR_APPTOCOURSE"] != null)) {
                    base.Tables.Add(new HR_APPTOCOURSEDataTable(ds.Tables["HR_APPTOCOURSE"]));
                }
                if ((ds.Tables["HR_APPTOPOS"] != null)) {
                    base.Tables.Add(new HR_APPTOPOSDataTable(ds.Tables["HR_APPTOPOS"]));
                }
                if ((ds.Tables["HR_COMPTOPOS"] != null)) {
                    base.Tables.Add(new HR_COMPTOPOSDataTable(ds.Tables["HR_COMPTOPOS"]));
                }
                if ((ds.Tables["HR_COURSE"] != null)) {
                    base.Tables.Add(new HR_COURSEDataTable(ds.Tables["HR_COURSE"]));
                }
                if ((ds.Tables["HR_HUNTINGFIELD"] != null)) {
                    base.Tables.Add(new HR_HUNTINGFIELDDataTable(ds.Tables["HR_HUNTINGFIELD"]));
                }
                if ((ds.Tables["HR_POSITION"] != null)) {
                    base.Tables.Add(new HR_POSITIONDataTable(ds.Tables["HR_POSITION"]));
                }
                if ((ds.Tables["HR_POSITION_CREW"] != null)) {
                    base.Tables.Add(new HR_POSITION_CREWDataTable(ds.Tables["HR_POSITION_CREW"]));
                }
                if ((ds.Tables["HR_POSITION_INFO"] != null)) {
                    base.Tables.Add(new HR_POSITION_INFODataTable(ds.Tables["HR_POSITION_INFO"]));
                }
                if ((ds.Tables["HR_POSITION_INFO_SOURCE"] != null)) {
                    base.Tables.Add(new HR_POSITION_INFO_SOURCEDataTable(ds.Tables["HR_POSITION_INFO_SOURCE"]));
                }
                if ((ds.Tables["HR_PROCESS"] != null)) {
                    base.Tables.Add(new HR_PROCESSDataTable(ds.Tables["HR_PROCESS"]));
                }
                if ((ds.Tables["HR_PROFILE"] != null)) {
                    base.Tables.Add(new HR_PROFILEDataTable(ds.Tables["HR_PROFILE"]));
                }
                if ((ds.Tables["HR_STAGE_TYPE"] != null)) {
                    base.Tables.Add(new HR_STAGE_TYPEDataTable(ds.Tables["HR_STAGE_TYPE"]));
                }
                if ((ds.Tables["LINKS"] != null)) {
                    base.Tables.Add(new LINKSDataTable(ds.Tables["LINKS"]));
                }
                if ((ds.Tables["LU1"] != null)) {
                    base.Tables.Add(new LU1DataTable(ds.Tables["LU1"]));
                }
                if ((ds.Tables["LU2"] != null)) {
                    base.Tables.Add(new LU2DataTable(ds.Tables["LU2"]));
                }
                if ((ds.Tables["MED_XML_SETUP"] != null)) {
                    base.Tables.Add(new MED_XML_SETUPDataTable(ds.Tables["MED_XML_SETUP"]));
                }
                if ((ds.Tables["OFFER"] != null)) {
                    base.Tables.Add(new OFFERDataTable(ds.Tables["OFFER"]));
                }
                if ((ds.Tables["OFFER_STATUS"] != null)) {
                    base.Tables.Add(new OFFER_STATUSDataTable(ds.Tables["OFFER_STATUS"]));
                }
                if ((ds.Tables["PATIENT_INVOICE"] != null)) {
                    base.Tables.Add(new PATIENT_INVOICEDataTable(ds.Tables["PATIENT_INVOICE"]));
                }
                if ((ds.Tables["PATIENT_INVOICE_ITEMS"] != null)) {
                    base.Tables.Add(new PATIENT_INVOICE_ITEMSDataTable(ds.Tables["PATIENT_INVOICE_ITEMS"]));
                }
                if ((ds.Tables["PAYMENT_TERMS"] != null)) {
                    base.Tables.Add(new PAYMENT_TERMSDataTable(ds.Tables["PAYMENT_TERMS"]));
                }
                if ((ds.Tables["POOL_TARGET"] != null)) {
                    base.Tables.Add(new POOL_TARGETDataTable(ds.Tables["POOL_TARGET"]));
                }
                if ((ds.Tables["POOLS"] != null)) {
                    base.Tables.Add(new POOLSDataTable(ds.Tables["POOLS"]));
                }
                if ((ds.Tables["PRODUCT"] != null)) {
                    base.Tables.Add(new PRODUCTDataTable(ds.Tables["PRODUCT"]));
                }
                if ((ds.Tables["PRODUCT_PACK"] != null)) {
                    base.Tables.Add(new PRODUCT_PACKDataTable(ds.Tables["PRODUCT_PACK"]));
                }
                if ((ds.Tables["PRODUCT_PACK_CONTENT"] != null)) {
                    base.Tables.Add(new PRODUCT_PACK_CONTENTDataTable(ds.Tables["PRODUCT_PACK_CONTENT"]));
                }
                if ((ds.Tables["PROG_PARTICIPANTS"] != null)) {
                    base.Tables.Add(new PROG_PARTICIPANTSDataTable(ds.Tables["PROG_PARTICIPANTS"]));
                }
                if ((ds.Tables["PROGRAM"] != null)) {
                    base.Tables.Add(new PROGRAMDataTable(ds.Tables["PROGRAM"]));
                }
                if ((ds.Tables["PROJECT_TYPE"] != null)) {
                    base.Tables.Add(new PROJECT_TYPEDataTable(ds.Tables["PROJECT_TYPE"]));
                }
                if ((ds.Tables["REGISTER"] != null)) {
                    base.Tables.Add(new REGISTERDataTable(ds.Tables["REGISTER"]));
                }
                if ((ds.Tables["RIGHTS"] != null)) {
                    base.Tables.Add(new RIGHTSDataTable(ds.Tables["RIGHTS"]));
                }
                if ((ds.Tables["ROLES"] != null)) {
                    base.Tables.Add(new ROLESDataTable(ds.Tables["ROLES"]));
                }
                if ((ds.Tables["SECURITY_LEVELS"] != null)) {
                    base.Tables.Add(new SECURITY_LEVELSDataTable(ds.Tables["SECURITY_LEVELS"]));
                }
                if ((ds.Tables["SECURITY_MATRIX"] != null)) {
                    base.Tables.Add(new SECURITY_MATRIXDataTable(ds.Tables["SECURITY_MATRIX"]));
                }
                if ((ds.Tables["SKYPE"] != null)) {
                    base.Tables.Add(new SKYPEDataTable(ds.Tables["SKYPE"]));
                }
                if ((ds.Tables["SWOT_CASE"] != null)) {
                    base.Tables.Add(new SWOT_CASEDataTable(ds.Tables["SWOT_CASE"]));
                }
                if ((ds.Tables["SWOT_GLOBAL"] != null)) {
                    base.Tables.Add(new SWOT_GLOBALDataTable(ds.Tables["SWOT_GLOBAL"]));
                }
                if ((ds.Tables["TASK_CATEGORY"] != null)) {
                    base.Tables.Add(new TASK_CATEGORYDataTable(ds.Tables["TASK_CATEGORY"]));
                }
                if ((ds.Tables["TASK_PARTICIPANT"] != null)) {
                    base.Tables.Add(new TASK_PARTICIPANTDataTable(ds.Tables["TASK_PARTICIPANT"]));
                }
                if ((ds.Tables["TASKS"] != null)) {
                    base.Tables.Add(new TASKSDataTable(ds.Tables["TASKS"]));
                }
                if ((ds.Tables["TELECENTER_ACCEPT"] != null)) {
                    base.Tables.Add(new TELECENTER_ACCEPTDataTable(ds.Tables["TELECENTER_ACCEPT"]));
                }
                if ((ds.Tables["TELECENTER_ACTIONS"] != null)) {
                    base.Tables.Add(new TELECENTER_ACTIONSDataTable(ds.Tables["TELECENTER_ACTIONS"]));
                }
                if ((ds.Tables["TELECENTER_FAVORITES"] != null)) {
                    base.Tables.Add(new TELECENTER_FAVORITESDataTable(ds.Tables["TELECENTER_FAVORITES"]));
                }
                if ((ds.Tables["TELECENTER_REJECT"] != null)) {
                    base.Tables.Add(new TELECENTER_REJECTDataTable(ds.Tables["TELECENTER_REJECT"]));
                }
                if ((ds.Tables["TRANS_SQL"] != null)) {
                    base.Tables.Add(new TRANS_SQLDataTable(ds.Tables["TRANS_SQL"]));
                }
                if ((ds.Tables["USER_GROUPS"] != null)) {
                    base.Tables.Add(new USER_GROUPSDataTable(ds.Tables["USER_GROUPS"]));
                }
                if ((ds.Tables["USERS"] != null)) {
                    base.Tables.Add(new USERSDataTable(ds.Tables["USERS"]));
                }
                if ((ds.Tables["VIEWSGLOBAL"] != null)) {
                    base.Tables.Add(new VIEWSGLOBALDataTable(ds.Tables["VIEWSGLOBAL"]));
                }
                if ((ds.Tables["ZIPCODES_DK"] != null)) {
                    base.Tables.Add(new ZIPCODES_DKDataTable(ds.Tables["ZIPCODES_DK"]));
                }
                if ((ds.Tables["CONTRACT"] != null)) {
                    base.Tables.Add(new CONTRACTDataTable(ds.Tables["CONTRACT"]));
                }
                if ((ds.Tables["DOCUMENT"] != null)) {
                    base.Tables.Add(new DOCUMENTDataTable(ds.Tables["DOCUMENT"]));
                }
                if ((ds.Tables["EJERLAV"] != null)) {
                    base.Tables.Add(new EJERLAVDataTable(ds.Tables["EJERLAV"]));
                }
                if ((ds.Tables["MATRIKEL"] != null)) {
                    base.Tables.Add(new MATRIKELDataTable(ds.Tables["MATRIKEL"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
    }
}

#pragma warning restore 1591
