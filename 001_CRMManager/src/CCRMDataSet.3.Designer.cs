namespace CRMManager {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class CCRMDataSet : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableACCOUNTS = ((CCRMDataSet.ACCOUNTSDataTable)(base.Tables["ACCOUNTS"]));
            if ((initTable == true)) {
                if ((this.tableACCOUNTS != null)) {
                    this.tableACCOUNTS.InitVars();
                }
            }
            this.tableACTIVITY = ((CCRMDataSet.ACTIVITYDataTable)(base.Tables["ACTIVITY"]));
            if ((initTable == true)) {
                if ((this.tableACTIVITY != null)) {
                    this.tableACTIVITY.InitVars();
                }
            }
            this.tableACTIVITY_CONTACTS = ((CCRMDataSet.ACTIVITY_CONTACTSDataTable)(base.Tables["ACTIVITY_CONTACTS"]));
            if ((initTable == true)) {
                if ((this.tableACTIVITY_CONTACTS != null)) {
                    this.tableACTIVITY_CONTACTS.InitVars();
                }
            }
            this.tableACTIVITY_KIND = ((CCRMDataSet.ACTIVITY_KINDDataTable)(base.Tables["ACTIVITY_KIND"]));
            if ((initTable == true)) {
                if ((this.tableACTIVITY_KIND != null)) {
                    this.tableACTIVITY_KIND.InitVars();
                }
            }
            this.tableACTIVITY_PARTICIPANTS = ((CCRMDataSet.ACTIVITY_PARTICIPANTSDataTable)(base.Tables["ACTIVITY_PARTICIPANTS"]));
            if ((initTable == true)) {
                if ((this.tableACTIVITY_PARTICIPANTS != null)) {
                    this.tableACTIVITY_PARTICIPANTS.InitVars();
                }
            }
            this.tableACTIVITY_TYPE = ((CCRMDataSet.ACTIVITY_TYPEDataTable)(base.Tables["ACTIVITY_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableACTIVITY_TYPE != null)) {
                    this.tableACTIVITY_TYPE.InitVars();
                }
            }
            this.tableALERTS = ((CCRMDataSet.ALERTSDataTable)(base.Tables["ALERTS"]));
            if ((initTable == true)) {
                if ((this.tableALERTS != null)) {
                    this.tableALERTS.InitVars();
                }
            }
            this.tableBUDGET = ((CCRMDataSet.BUDGETDataTable)(base.Tables["BUDGET"]));
            if ((initTable == true)) {
                if ((this.tableBUDGET != null)) {
                    this.tableBUDGET.InitVars();
                }
            }
            this.tableCALENDAR = ((CCRMDataSet.CALENDARDataTable)(base.Tables["CALENDAR"]));
            if ((initTable == true)) {
                if ((this.tableCALENDAR != null)) {
                    this.tableCALENDAR.InitVars();
                }
            }
            this.tableCAMPAIGN = ((CCRMDataSet.CAMPAIGNDataTable)(base.Tables["CAMPAIGN"]));
            if ((initTable == true)) {
                if ((this.tableCAMPAIGN != null)) {
                    this.tableCAMPAIGN.InitVars();
                }
            }
            this.tableCAMPAIGN_COST = ((CCRMDataSet.CAMPAIGN_COSTDataTable)(base.Tables["CAMPAIGN_COST"]));
            if ((initTable == true)) {
                if ((this.tableCAMPAIGN_COST != null)) {
                    this.tableCAMPAIGN_COST.InitVars();
                }
            }
            this.tableCANVAS_LOG = ((CCRMDataSet.CANVAS_LOGDataTable)(base.Tables["CANVAS_LOG"]));
            if ((initTable == true)) {
                if ((this.tableCANVAS_LOG != null)) {
                    this.tableCANVAS_LOG.InitVars();
                }
            }
            this.tableCASE = ((CCRMDataSet.CASEDataTable)(base.Tables["CASE"]));
            if ((initTable == true)) {
                if ((this.tableCASE != null)) {
                    this.tableCASE.InitVars();
                }
            }
            this.tableCASE_CREW = ((CCRMDataSet.CASE_CREWDataTable)(base.Tables["CASE_CREW"]));
            if ((initTable == true)) {
                if ((this.tableCASE_CREW != null)) {
                    this.tableCASE_CREW.InitVars();
                }
            }
            this.tableCASE_INFO = ((CCRMDataSet.CASE_INFODataTable)(base.Tables["CASE_INFO"]));
            if ((initTable == true)) {
                if ((this.tableCASE_INFO != null)) {
                    this.tableCASE_INFO.InitVars();
                }
            }
            this.tableCASE_INFO_SOURCE = ((CCRMDataSet.CASE_INFO_SOURCEDataTable)(base.Tables["CASE_INFO_SOURCE"]));
            if ((initTable == true)) {
                if ((this.tableCASE_INFO_SOURCE != null)) {
                    this.tableCASE_INFO_SOURCE.InitVars();
                }
            }
            this.tableCASE_PRIORITY = ((CCRMDataSet.CASE_PRIORITYDataTable)(base.Tables["CASE_PRIORITY"]));
            if ((initTable == true)) {
                if ((this.tableCASE_PRIORITY != null)) {
                    this.tableCASE_PRIORITY.InitVars();
                }
            }
            this.tableCASE_RELATIONS = ((CCRMDataSet.CASE_RELATIONSDataTable)(base.Tables["CASE_RELATIONS"]));
            if ((initTable == true)) {
                if ((this.tableCASE_RELATIONS != null)) {
                    this.tableCASE_RELATIONS.InitVars();
                }
            }
            this.tableCASE_RELATIONS_NAMES = ((CCRMDataSet.CASE_RELATIONS_NAMESDataTable)(base.Tables["CASE_RELATIONS_NAMES"]));
            if ((initTable == true)) {
                if ((this.tableCASE_RELATIONS_NAMES != null)) {
                    this.tableCASE_RELATIONS_NAMES.InitVars();
                }
            }
            this.tableCASE_ROLES = ((CCRMDataSet.CASE_ROLESDataTable)(base.Tables["CASE_ROLES"]));
            if ((initTable == true)) {
                if ((this.tableCASE_ROLES != null)) {
                    this.tableCASE_ROLES.InitVars();
                }
            }
            this.tableCASE_STATUS = ((CCRMDataSet.CASE_STATUSDataTable)(base.Tables["CASE_STATUS"]));
            if ((initTable == true)) {
                if ((this.tableCASE_STATUS != null)) {
                    this.tableCASE_STATUS.InitVars();
                }
            }
            this.tableCOMMENTS = ((CCRMDataSet.COMMENTSDataTable)(base.Tables["COMMENTS"]));
            if ((initTable == true)) {
                if ((this.tableCOMMENTS != null)) {
                    this.tableCOMMENTS.InitVars();
                }
            }
            this.tableCOMPANY = ((CCRMDataSet.COMPANYDataTable)(base.Tables["COMPANY"]));
            if ((initTable == true)) {
                if ((this.tableCOMPANY != null)) {
                    this.tableCOMPANY.InitVars();
                }
            }
            this.tableCOMPANY_CATEGORY1 = ((CCRMDataSet.COMPANY_CATEGORY1DataTable)(base.Tables["COMPANY_CATEGORY1"]));
            if ((initTable == true)) {
                if ((this.tableCOMPANY_CATEGORY1 != null)) {
                    this.tableCOMPANY_CATEGORY1.InitVars();
                }
            }
            this.tableCOMPANY_CATEGORY2 = ((CCRMDataSet.COMPANY_CATEGORY2DataTable)(base.Tables["COMPANY_CATEGORY2"]));
            if ((initTable == true)) {
                if ((this.tableCOMPANY_CATEGORY2 != null)) {
                    this.tableCOMPANY_CATEGORY2.InitVars();
                }
            }
            this.tableCOMPANY_CREW = ((CCRMDataSet.COMPANY_CREWDataTable)(base.Tables["COMPANY_CREW"]));
            if ((initTable == true)) {
                if ((this.tableCOMPANY_CREW != null)) {
                    this.tableCOMPANY_CREW.InitVars();
                }
            }
            this.tableCOMPANY_FINANCE = ((CCRMDataSet.COMPANY_FINANCEDataTable)(base.Tables["COMPANY_FINANCE"]));
            if ((initTable == true)) {
                if ((this.tableCOMPANY_FINANCE != null)) {
                    this.tableCOMPANY_FINANCE.InitVars();
                }
            }
            this.tableCOMPANY_INFO = ((CCRMDataSet.COMPANY_INFODataTable)(base.Tables["COMPANY_INFO"]));
            if ((initTable == true)) {
                if ((this.tableCOMPANY_INFO != null)) {
                    this.tableCOMPANY_INFO.InitVars();
                }
            }
            this.tableCOMPANY_INFO_SOURCE = ((CCRMDataSet.COMPANY_INFO_SOURCEDataTable)(base.Tables["COMPANY_INFO_SOURCE"]));
            if ((initTable == true)) {
                if ((this.tableCOMPANY_INFO_SOURCE != null)) {
                    this.tableCOMPANY_INFO_SOURCE.InitVars();
                }
            }
            this.tableCOMPANY_LINK = ((CCRMDataSet.COMPANY_LINKDataTable)(base.Tables["COMPANY_LINK"]));
            if ((initTable == true)) {
                if ((this.tableCOMPANY_LINK != null)) {
                    this.tableCOMPANY_LINK.InitVars();
                }
            }
            this.tableCOMPANY_NACE = ((CCRMDataSet.COMPANY_NACEDataTable)(base.Tables["COMPANY_NACE"]));
            if ((initTable == true)) {
                if ((this.tableCOMPANY_NACE != null)) {
                    this.tableCOMPANY_NACE.InitVars();
                }
            }
            this.tableCOMPANY_URL = ((CCRMDataSet.COMPANY_URLDataTable)(base.Tables["COMPANY_URL"]));
            if ((initTable == true)) {
                if ((this.tableCOMPANY_URL != null)) {
                    this.tableCOMPANY_URL.InitVars();
                }
            }
            this.tableCONTACT = ((CCRMDataSet.CONTACTDataTable)(base.Tables["CONTACT"]));
            if ((initTable == true)) {
                if ((this.tableCONTACT != null)) {
                    this.tableCONTACT.InitVars();
                }
            }
            this.tableCONTACT_CREW = ((CCRMDataSet.CONTACT_CREWDataTable)(base.Tables["CONTACT_CREW"]));
            if ((initTable == true)) {
                if ((this.tableCONTACT_CREW != null)) {
                    this.tableCONTACT_CREW.InitVars();
                }
            }
            this.tableCONTACT_FUNCTION = ((CCRMDataSet.CONTACT_FUNCTIONDataTable)(base.Tables["CONTACT_FUNCTION"]));
            if ((initTable == true)) {
                if ((this.tableCONTACT_FUNCTION != null)) {
                    this.tableCONTACT_FUNCTION.InitVars();
                }
            }
            this.tableCONTACT_INFO = ((CCRMDataSet.CONTACT_INFODataTable)(base.Tables["CONTACT_INFO"]));
            if ((initTable == true)) {
                if ((this.tableCONTACT_INFO != null)) {
                    this.tableCONTACT_INFO.InitVars();
                }
            }
            this.tableCONTACT_INFO_SOURCE = ((CCRMDataSet.CONTACT_INFO_SOURCEDataTable)(base.Tables["CONTACT_INFO_SOURCE"]));
            if ((initTable == true)) {
                if ((this.tableCONTACT_INFO_SOURCE != null)) {
                    this.tableCONTACT_INFO_SOURCE.InitVars();
                }
            }
            this.tableCONTACT_TRACK = ((CCRMDataSet.CONTACT_TRACKDataTable)(base.Tables["CONTACT_TRACK"]));
            if ((initTable == true)) {
                if ((this.tableCONTACT_TRACK != null)) {
                    this.tableCONTACT_TRACK.InitVars();
                }
            }
            this.tableCONTACT_TYPE = ((CCRMDataSet.CONTACT_TYPEDataTable)(base.Tables["CONTACT_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableCONTACT_TYPE != null)) {
                    this.tableCONTACT_TYPE.InitVars();
                }
            }
            this.tableCREW_ROLES = ((CCRMDataSet.CREW_ROLESDataTable)(base.Tables["CREW_ROLES"]));
            if ((initTable == true)) {
                if ((this.tableCREW_ROLES != null)) {
                    this.tableCREW_ROLES.InitVars();
                }
            }
            this.tableCURRENCY_RATE = ((CCRMDataSet.CURRENCY_RATEDataTable)(base.Tables["CURRENCY_RATE"]));
            if ((initTable == true)) {
                if ((this.tableCURRENCY_RATE != null)) {
                    this.tableCURRENCY_RATE.InitVars();
                }
            }
            this.tableDEFAULTS = ((CCRMDataSet.DEFAULTSDataTable)(base.Tables["DEFAULTS"]));
            if ((initTable == true)) {
                if ((this.tableDEFAULTS != null)) {
                    this.tableDEFAULTS.InitVars();
                }
            }
            this.tableDELIVERY_TERMS = ((CCRMDataSet.DELIVERY_TERMSDataTable)(base.Tables["DELIVERY_TERMS"]));
            if ((initTable == true)) {
                if ((this.tableDELIVERY_TERMS != null)) {
                    this.tableDELIVERY_TERMS.InitVars();
                }
            }
            this.tableDOCUMENT_TYPE = ((CCRMDataSet.DOCUMENT_TYPEDataTable)(base.Tables["DOCUMENT_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableDOCUMENT_TYPE != null)) {
                    this.tableDOCUMENT_TYPE.InitVars();
                }
            }
            this.tableEXPOSURE = ((CCRMDataSet.EXPOSUREDataTable)(base.Tables["EXPOSURE"]));
            if ((initTable == true)) {
                if ((this.tableEXPOSURE != null)) {
                    this.tableEXPOSURE.InitVars();
                }
            }
            this.tableEXPOSURE_EVENT = ((CCRMDataSet.EXPOSURE_EVENTDataTable)(base.Tables["EXPOSURE_EVENT"]));
            if ((initTable == true)) {
                if ((this.tableEXPOSURE_EVENT != null)) {
                    this.tableEXPOSURE_EVENT.InitVars();
                }
            }
            this.tableFORECAST_ITEMS = ((CCRMDataSet.FORECAST_ITEMSDataTable)(base.Tables["FORECAST_ITEMS"]));
            if ((initTable == true)) {
                if ((this.tableFORECAST_ITEMS != null)) {
                    this.tableFORECAST_ITEMS.InitVars();
                }
            }
            this.tableHDESK_CATEGORY = ((CCRMDataSet.HDESK_CATEGORYDataTable)(base.Tables["HDESK_CATEGORY"]));
            if ((initTable == true)) {
                if ((this.tableHDESK_CATEGORY != null)) {
                    this.tableHDESK_CATEGORY.InitVars();
                }
            }
            this.tableHDESK_INCIDENT = ((CCRMDataSet.HDESK_INCIDENTDataTable)(base.Tables["HDESK_INCIDENT"]));
            if ((initTable == true)) {
                if ((this.tableHDESK_INCIDENT != null)) {
                    this.tableHDESK_INCIDENT.InitVars();
                }
            }
            this.tableHDESK_PROSOL = ((CCRMDataSet.HDESK_PROSOLDataTable)(base.Tables["HDESK_PROSOL"]));
            if ((initTable == true)) {
                if ((this.tableHDESK_PROSOL != null)) {
                    this.tableHDESK_PROSOL.InitVars();
                }
            }
            this.tableHR_AF = ((CCRMDataSet.HR_AFDataTable)(base.Tables["HR_AF"]));
            if ((initTable == true)) {
                if ((this.tableHR_AF != null)) {
                    this.tableHR_AF.InitVars();
                }
            }
            this.tableHR_AFSTEPS = ((CCRMDataSet.HR_AFSTEPSDataTable)(base.Tables["HR_AFSTEPS"]));
            if ((initTable == true)) {
                if ((this.tableHR_AFSTEPS != null)) {
                    this.tableHR_AFSTEPS.InitVars();
                }
            }
            this.tableHR_APPLICANT = ((CCRMDataSet.HR_APPLICANTDataTable)(base.Tables["HR_APPLICANT"]));
            if ((initTable == true)) {
                if ((this.tableHR_APPLICANT != null)) {
                    this.tableHR_APPLICANT.InitVars();
                }
            }
            this.tableHR_APPLICANT_INFO = ((CCRMDataSet.HR_APPLICANT_INFODataTable)(base.Tables["HR_APPLICANT_INFO"]));
            if ((initTable == true)) {
                if ((this.tableHR_APPLICANT_INFO != null)) {
                    this.tableHR_APPLICANT_INFO.InitVars();
                }
            }
            this.tableHR_APPLICANT_INFO_SOURCE = ((CCRMDataSet.HR_APPLICANT_INFO_SOURCEDataTable)(base.Tables["HR_APPLICANT_INFO_SOURCE"]));
            if ((initTable == true)) {
                if ((this.tableHR_APPLICANT_INFO_SOURCE != null)) {
                    this.tableHR_APPLICANT_INFO_SOURCE.InitVars();
                }
            }
            this.tableHR_APPLICANT_TRACK = ((CCRMDataSet.HR_APPLICANT_TRACKDataTable)(base.Tables["HR_APPLICANT_TRACK"]));
            if ((initTable == true)) {
                if ((this.tableHR_APPLICANT_TRACK != null)) {
                    this.tableHR_APPLICANT_TRACK.InitVars();
                }
            }
            this.tableHR_APPTOCOURSE = ((CCRMDataSet.HR_APPTOCOURSEDataTable)(base.Tables["HR_APPTOCOURSE"]));
            if ((initTable == true)) {
                if ((this.tableHR_APPTOCOURSE != null)) {
                    this.tableHR_APPTOCOURSE.InitVars();
                }
            }
            this.tableHR_APPTOPOS = ((CCRMDataSet.HR_APPTOPOSDataTable)(base.Tables["HR_APPTOPOS"]));
            if ((initTable == true)) {
                if ((this.tableHR_APPTOPOS != null)) {
                    this.tableHR_APPTOPOS.InitVars();
                }
            }
            this.tableHR_COMPTOPOS = ((CCRMDataSet.HR_COMPTOPOSDataTable)(base.Tables["HR_COMPTOPOS"]));
            if ((initTable == true)) {
                if ((this.tableHR_COMPTOPOS != null)) {
                    this.tableHR_COMPTOPOS.InitVars();
                }
            }
            this.tableHR_COURSE = ((CCRMDataSet.HR_COURSEDataTable)(base.Tables["HR_COURSE"]));
            if ((initTable == true)) {
                if ((this.tableHR_COURSE != null)) {
                    this.tableHR_COURSE.InitVars();
                }
            }
            this.tableHR_HUNTINGFIELD = ((CCRMDataSet.HR_HUNTINGFIELDDataTable)(base.Tables["HR_HUNTINGFIELD"]));
            if ((initTable == true)) {
                if ((this.tableHR_HUNTINGFIELD != null)) {
                    this.tableHR_HUNTINGFIELD.InitVars();
                }
            }
            this.tableHR_POSITION = ((CCRMDataSet.HR_POSITIONDataTable)(base.Tables["HR_POSITION"]));
            if ((initTable == true)) {
                if ((this.tableHR_POSITION != null)) {
                    this.tableHR_POSITION.InitVars();
                }
            }
            this.tableHR_POSITION_CREW = ((CCRMDataSet.HR_POSITION_CREWDataTable)(base.Tables["HR_POSITION_CREW"]));
            if ((initTable == true)) {
                if ((this.tableHR_POSITION_CREW != null)) {
                    this.tableHR_POSITION_CREW.InitVars();
                }
            }
            this.tableHR_POSITION_INFO = ((CCRMDataSet.HR_POSITION_INFODataTable)(base.Tables["HR_POSITION_INFO"]));
            if ((initTable == true)) {
                if ((this.tableHR_POSITION_INFO != null)) {
                    this.tableHR_POSITION_INFO.InitVars();
                }
            }
            this.tableHR_POSITION_INFO_SOURCE = ((CCRMDataSet.HR_POSITION_INFO_SOURCEDataTable)(base.Tables["HR_POSITION_INFO_SOURCE"]));
            if ((initTable == true)) {
                if ((this.tableHR_POSITION_INFO_SOURCE != null)) {
                    this.tableHR_POSITION_INFO_SOURCE.InitVars();
                }
            }
            this.tableHR_PROCESS = ((CCRMDataSet.HR_PROCESSDataTable)(base.Tables["HR_PROCESS"]));
            if ((initTable == true)) {
                if ((this.tableHR_PROCESS != null)) {
                    this.tableHR_PROCESS.InitVars();
                }
            }
            this.tableHR_PROFILE = ((CCRMDataSet.HR_PROFILEDataTable)(base.Tables["HR_PROFILE"]));
            if ((initTable == true)) {
                if ((this.tableHR_PROFILE != null)) {
                    this.tableHR_PROFILE.InitVars();
                }
            }
            this.tableHR_STAGE_TYPE = ((CCRMDataSet.HR_STAGE_TYPEDataTable)(base.Tables["HR_STAGE_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableHR_STAGE_TYPE != null)) {
                    this.tableHR_STAGE_TYPE.InitVars();
                }
            }
            this.tableLINKS = ((CCRMDataSet.LINKSDataTable)(base.Tables["LINKS"]));
            if ((initTable == true)) {
                if ((this.tableLINKS != null)) {
                    this.tableLINKS.InitVars();
                }
            }
            this.tableLU1 = ((CCRMDataSet.LU1DataTable)(base.Tables["LU1"]));
            if ((initTable == true)) {
                if ((this.tableLU1 != null)) {
                    this.tableLU1.InitVars();
                }
            }
            this.tableLU2 = ((CCRMDataSet.LU2DataTable)(base.Tables["LU2"]));
            if ((initTable == true)) {
                if ((this.tableLU2 != null)) {
                    this.tableLU2.InitVars();
                }
            }
            this.tableMED_XML_SETUP = ((CCRMDataSet.MED_XML_SETUPDataTable)(base.Tables["MED_XML_SETUP"]));
            if ((initTable == true)) {
                if ((this.tableMED_XML_SETUP != null)) {
                    this.tableMED_XML_SETUP.InitVars();
                }
            }
            this.tableOFFER = ((CCRMDataSet.OFFERDataTable)(base.Tables["OFFER"]));
            if ((initTable == true)) {
                if ((this.tableOFFER != null)) {
                    this.tableOFFER.InitVars();
                }
            }
            this.tableOFFER_STATUS = ((CCRMDataSet.OFFER_STATUSDataTable)(base.Tables["OFFER_STATUS"]));
            if ((initTable == true)) {
                if ((this.tableOFFER_STATUS != null)) {
                    this.tableOFFER_STATUS.InitVars();
                }
            }
            this.tablePATIENT_INVOICE = ((CCRMDataSet.PATIENT_INVOICEDataTable)(base.Tables["PATIENT_INVOICE"]));
            if ((initTable == true)) {
                if ((this.tablePATIENT_INVOICE != null)) {
                    this.tablePATIENT_INVOICE.InitVars();
                }
            }
            this.tablePATIENT_INVOICE_ITEMS = ((CCRMDataSet.PATIENT_INVOICE_ITEMSDataTable)(base.Tables["PATIENT_INVOICE_ITEMS"]));
            if ((initTable == true)) {
                if ((this.tablePATIENT_INVOICE_ITEMS != null)) {
                    this.tablePATIENT_INVOICE_ITEMS.InitVars();
                }
            }
            this.tablePAYMENT_TERMS = ((CCRMDataSet.PAYMENT_TERMSDataTable)(base.Tables["PAYMENT_TERMS"]));
            if ((initTable == true)) {
                if ((this.tablePAYMENT_TERMS != null)) {
                    this.tablePAYMENT_TERMS.InitVars();
                }
            }
            this.tablePOOL_TARGET = ((CCRMDataSet.POOL_TARGETDataTable)(base.Tables["POOL_TARGET"]));
            if ((initTable == true)) {
                if ((this.tablePOOL_TARGET != null)) {
                    this.tablePOOL_TARGET.InitVars();
                }
            }
            this.tablePOOLS = ((CCRMDataSet.POOLSDataTable)(base.Tables["POOLS"]));
            if ((initTable == true)) {
                if ((this.tablePOOLS != null)) {
                    this.tablePOOLS.InitVars();
                }
            }
            this.tablePRODUCT = ((CCRMDataSet.PRODUCTDataTable)(base.Tables["PRODUCT"]));
            if ((initTable == true)) {
                if ((this.tablePRODUCT != null)) {
                    this.tablePRODUCT.InitVars();
                }
            }
            this.tablePRODUCT_PACK = ((CCRMDataSet.PRODUCT_PACKDataTable)(base.Tables["PRODUCT_PACK"]));
            if ((initTable == true)) {
                if ((this.tablePRODUCT_PACK != null)) {
                    this.tablePRODUCT_PACK.InitVars();
                }
            }
            this.tablePRODUCT_PACK_CONTENT = ((CCRMDataSet.PRODUCT_PACK_CONTENTDataTable)(base.Tables["PRODUCT_PACK_CONTENT"]));
            if ((initTable == true)) {
                if ((this.tablePRODUCT_PACK_CONTENT != null)) {
                    this.tablePRODUCT_PACK_CONTENT.InitVars();
                }
            }
            this.tablePROG_PARTICIPANTS = ((CCRMDataSet.PROG_PARTICIPANTSDataTable)(base.Tables["PROG_PARTICIPANTS"]));
            if ((initTable == true)) {
                if ((this.tablePROG_PARTICIPANTS != null)) {
                    this.tablePROG_PARTICIPANTS.InitVars();
                }
            }
            this.tablePROGRAM = ((CCRMDataSet.PROGRAMDataTable)(base.Tables["PROGRAM"]));
            if ((initTable == true)) {
                if ((this.tablePROGRAM != null)) {
                    this.tablePROGRAM.InitVars();
                }
            }
            this.tablePROJECT_TYPE = ((CCRMDataSet.PROJECT_TYPEDataTable)(base.Tables["PROJECT_TYPE"]));
            if ((initTable == true)) {
                if ((this.tablePROJECT_TYPE != null)) {
                    this.tablePROJECT_TYPE.InitVars();
                }
            }
            this.tableREGISTER = ((CCRMDataSet.REGISTERDataTable)(base.Tables["REGISTER"]));
            if ((initTable == true)) {
                if ((this.tableREGISTER != null)) {
                    this.tableREGISTER.InitVars();
                }
            }
            this.tableRIGHTS = ((CCRMDataSet.RIGHTSDataTable)(base.Tables["RIGHTS"]));
            if ((initTable == true)) {
                if ((this.tableRIGHTS != null)) {
                    this.tableRIGHTS.InitVars();
                }
            }
            this.tableROLES = ((CCRMDataSet.ROLESDataTable)(base.Tables["ROLES"]));
            if ((initTable == true)) {
                if ((this.tableROLES != null)) {
                    this.tableROLES.InitVars();
                }
            }
            this.tableSECURITY_LEVELS = ((CCRMDataSet.SECURITY_LEVELSDataTable)(base.Tables["SECURITY_LEVELS"]));
            if ((initTable == true)) {
                if ((this.tableSECURITY_LEVELS != null)) {
                    this.tableSECURITY_LEVELS.InitVars();
                }
            }
            this.tableSECURITY_MATRIX = ((CCRMDataSet.SECURITY_MATRIXDataTable)(base.Tables["SECURITY_MATRIX"]));
            if ((initTable == true)) {
                if ((this.tableSECURITY_MATRIX != null)) {
                    this.tableSECURITY_MATRIX.InitVars();
                }
            }
            this.tableSKYPE = ((CCRMDataSet.SKYPEDataTable)(base.Tables["SKYPE"]));
            if ((initTable == true)) {
                if ((this.tableSKYPE != null)) {
                    this.tableSKYPE.InitVars();
                }
            }
            this.tableSWOT_CASE = ((CCRMDataSet.SWOT_CASEDataTable)(base.Tables["SWOT_CASE"]));
            if ((initTable == true)) {
                if ((this.tableSWOT_CASE != null)) {
                    this.tableSWOT_CASE.InitVars();
                }
            }
            this.tableSWOT_GLOBAL = ((CCRMDataSet.SWOT_GLOBALDataTable)(base.Tables["SWOT_GLOBAL"]));
            if ((initTable == true)) {
                if ((this.tableSWOT_GLOBAL != null)) {
                    this.tableSWOT_GLOBAL.InitVars();
                }
            }
            this.tableTASK_CATEGORY = ((CCRMDataSet.TASK_CATEGORYDataTable)(base.Tables["TASK_CATEGORY"]));
            if ((initTable == true)) {
                if ((this.tableTASK_CATEGORY != null)) {
                    this.tableTASK_CATEGORY.InitVars();
                }
            }
            this.tableTASK_PARTICIPANT = ((CCRMDataSet.TASK_PARTICIPANTDataTable)(base.Tables["TASK_PARTICIPANT"]));
            if ((initTable == true)) {
                if ((this.tableTASK_PARTICIPANT != null)) {
                    this.tableTASK_PARTICIPANT.InitVars();
                }
            }
            this.tableTASKS = ((CCRMDataSet.TASKSDataTable)(base.Tables["TASKS"]));
            if ((initTable == true)) {
                if ((this.tableTASKS != null)) {
                    this.tableTASKS.InitVars();
                }
            }
            this.tableTELECENTER_ACCEPT = ((CCRMDataSet.TELECENTER_ACCEPTDataTable)(base.Tables["TELECENTER_ACCEPT"]));
            if ((initTable == true)) {
                if ((this.tableTELECENTER_ACCEPT != null)) {
                    this.tableTELECENTER_ACCEPT.InitVars();
                }
            }
            this.tableTELECENTER_ACTIONS = ((CCRMDataSet.TELECENTER_ACTIONSDataTable)(base.Tables["TELECENTER_ACTIONS"]));
            if ((initTable == true)) {
                if ((this.tableTELECENTER_ACTIONS != null)) {
                    this.tableTELECENTER_ACTIONS.InitVars();
                }
            }
            this.tableTELECENTER_FAVORITES = ((CCRMDataSet.TELECENTER_FAVORITESDataTable)(base.Tables["TELECENTER_FAVORITES"]));
            if ((initTable == true)) {
                if ((this.tableTELECENTER_FAVORITES != null)) {
                    this.tableTELECENTER_FAVORITES.InitVars();
                }
            }
            this.tableTELECENTER_REJECT = ((CCRMDataSet.TELECENTER_REJECTDataTable)(base.Tables["TELECENTER_REJECT"]));
            if ((initTable == true)) {
                if ((this.tableTELECENTER_REJECT != null)) {
                    this.tableTELECENTER_REJECT.InitVars();
                }
            }
            this.tableTRANS_SQL = ((CCRMDataSet.TRANS_SQLDataTable)(base.Tables["TRANS_SQL"]));
            if ((initTable == true)) {
                if ((this.tableTRANS_SQL != null)) {
                    this.tableTRANS_SQL.InitVars();
                }
            }
            this.tableUSER_GROUPS = ((CCRMDataSet.USER_GROUPSDataTable)(base.Tables["USER_GROUPS"]));
            if ((initTable == true)) {
                if ((this.tableUSER_GROUPS != null)) {
                    this.tableUSER_GROUPS.InitVars();
                }
            }
            this.tableUSERS = ((CCRMDataSet.USERSDataTable)(base.Tables["USERS"]));
            if ((initTable == true)) {
                if ((this.tableUSERS != null)) {
                    this.tableUSERS.InitVars();
                }
            }
            this.tableVIEWSGLOBAL = ((CCRMDataSet.VIEWSGLOBALDataTable)(base.Tables["VIEWSGLOBAL"]));
            if ((initTable == true)) {
                if ((this.tableVIEWSGLOBAL != null)) {
                    this.tableVIEWSGLOBAL.InitVars();
                }
            }
            this.tableZIPCODES_DK = ((CCRMDataSet.ZIPCODES_DKDataTable)(base.Tables["ZIPCODES_DK"]));
            if ((initTable == true)) {
                if ((this.tableZIPCODES_DK != null)) {
                    this.tableZIPCODES_DK.InitVars();
                }
            }
            this.tableCONTRACT = ((CCRMDataSet.CONTRACTDataTable)(base.Tables["CONTRACT"]));
            if ((initTable == true)) {
                if ((this.tableCONTRACT != null)) {
                    this.tableCONTRACT.InitVars();
                }
            }
            this.tableDOCUMENT = ((CCRMDataSet.DOCUMENTDataTable)(base.Tables["DOCUMENT"]));
            if ((initTable == true)) {
                if ((this.tableDOCUMENT != null)) {
                    this.tableDOCUMENT.InitVars();
                }
            }
            this.tableEJERLAV = ((CCRMDataSet.EJERLAVDataTable)(base.Tables["EJERLAV"]));
            if ((initTable == true)) {
                if ((this.tableEJERLAV != null)) {
                    this.tableEJERLAV.InitVars();
                }
            }
            this.tableMATRIKEL = ((CCRMDataSet.MATRIKELDataTable)(base.Tables["MATRIKEL"]));
            if ((initTable == true)) {
                if ((this.tableMATRIKEL != null)) {
                    this.tableMATRIKEL.InitVars();
                }
            }
        }
    }
}

#pragma warning restore 1591
