/*
 * Copies records from an older CRM database, read through the CCRMDataSet table adapters, into a
 * newer schema written through the CASHNET2DataSet table adapters, one table at a time from an
 * import form. Each migration fills the whole source table, walks its rows in order, and calls the
 * target adapter's Insert once per row, advancing the shared progressBarControl1 and calling
 * Application.DoEvents after every row so the form keeps repainting. Most per-row failures add one
 * to ExCount and go to LogError, and the loop moves on, so a run can finish with some rows copied
 * and others not. Old user identifiers are translated by GetNewUserId against the users.USERS
 * table, which FormImport_Load fills after a data file is chosen, so migrations that pass user ids
 * rely on the form having loaded first.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using CRMManager.CCRMDataSetTableAdapters;
using CRMManager.CASHNET2DataSetTableAdapters;
using CRMManager.UsersTableAdapters;
using CRMManager.DataMiscTableAdapters;

namespace CRMManager
{
    public partial class FormImport : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Updates existing contacts from their linked applicant records: each pair in
        /// DataLookups.dtContApt supplies an APPLICANT_ID and a CONTACT_ID, the matching rows are
        /// loaded, personal fields are copied onto the contact, and the contact is saved with
        /// Update. Unlike the Migrate methods, a failure here goes to LogError but does not add to
        /// ExCount, and this method drives no progress bar.
        /// </summary>
        private void utilCopyApplicantBaseInformationToContact()
        {
            HR_APPLICANTTableAdapter daAppBas = new HR_APPLICANTTableAdapter();
            CCRMDataSet.HR_APPLICANTDataTable dtAppl = new CCRMDataSet.HR_APPLICANTDataTable();
            BindingSource bsAppl = new BindingSource();
            bsAppl.DataSource = daAppBas;
            Contact1TableAdapter daContact = new Contact1TableAdapter();
            CASHNET2DataSet.Contact1DataTable dtContact = new CASHNET2DataSet.Contact1DataTable();
            // The lookup is loaded only when its binding source holds no rows; the loop below then
            // reads DataLookups.dtContApt.
            if (DataLookups.bsContApt.Count == 0)
            {
                DataLookups.GetContactApplicantTable();
            }
            // r counts every pair visited, including pairs that are skipped or fail, and is used
            // only for the periodic log line.
            int r = 0;
            LogMessage("Copying applicant data to contact personal data");
            foreach (DataMisc.CONTACTAPPLICANTTABLERow item in DataLookups.dtContApt.Rows)
            {
                r++;
                try
                {
                    // The same two DataTables are reused for every pair, refilled here by the
                    // current ids before the row-count check.
                    daAppBas.FillByApplicantId(dtAppl, item.APPLICANT_ID);
                    daContact.FillByContactId(dtContact, item.CONTACT_ID);

                    // The copy happens only when each id yields exactly one row; a missing or
                    // repeated id on either side leaves the contact untouched without logging
                    // anything.
                    if ((dtAppl.Rows.Count == 1) & (dtContact.Rows.Count == 1))
                    {
                        CCRMDataSet.HR_APPLICANTRow appBas = (CCRMDataSet.HR_APPLICANTRow)dtAppl.Rows[0];
                        CASHNET2DataSet.Contact1Row newContact = (CASHNET2DataSet.Contact1Row)dtContact.Rows[0];
                        DateTime birthday;
                        // Reading a typed column that holds DBNull throws, so a missing birth date
                        // is replaced by 1 January 1900. Day and month are both 1, so the parse
                        // gives the same date whichever order the culture uses.
                        try
                        {
                            birthday = appBas.DATEOFBIRTH;
                        }
                        catch
                        {
                            birthday = Convert.ToDateTime("1-1-1900");
                        }
                        newContact.Address1 = appBas.ADDRESS1;
                        newContact.Address2 = appBas.ADDRESS2;
                        newContact.City = appBas.CITY;
                        newContact.DateOfBirth = birthday;
                        newContact.Gender = appBas.GENDER;
                        newContact.Mail = appBas.EMAIL;
                        newContact.PhoneCode = appBas.PHONE_CODE;
                        newContact.PhoneHome = appBas.PHONE_HOME;
                        newContact.PhoneMobile = appBas.PHONE_MOBILE;
                        newContact.SSN = appBas.SSN;
                        newContact.Zip = appBas.POSTAL_CODE;
                        // Writes the edited contact row back, one database update per pair.
                        daContact.Update(dtContact);
                    }
                    // Logs a running count every tenth pair: a run over 25 pairs logs "10" and
                    // "20".
                    if (r%10==0)
                    {
                        LogMessage(r.ToString());
                    }
                    Application.DoEvents();
                }
                catch (Exception e)
                {
                    LogError(e);
                }
            }
        }

        /// <summary>
        /// Copies HR stage types, passing STAGE_ID, NAME and DESCRIPTION from each source row
        /// unchanged to the target insert.
        /// </summary>
        private void MigrateHRStageType()
        {
            LogText("Human Resource Stage");
            progressBarControl1.Position = 0;
            HR_STAGE_TYPETableAdapter daHRsTyp = new HR_STAGE_TYPETableAdapter();
            CCRMDataSet.HR_STAGE_TYPEDataTable dtHRsTyp = new CCRMDataSet.HR_STAGE_TYPEDataTable();
            daHRsTyp.Fill(dtHRsTyp);
            BindingSource bsHRsTyp = new BindingSource();
            bsHRsTyp.DataSource = daHRsTyp;
            bsHRsTyp.MoveFirst();

            HR_StageTypeTableAdapter daStageType = new HR_StageTypeTableAdapter();
            CASHNET2DataSet.HR_StageTypeDataTable dtStageType = new CASHNET2DataSet.HR_StageTypeDataTable();
            daStageType.Fill(dtStageType);
            BindingSource bsStageType = new BindingSource();
            // The bar's maximum equals the source row count, so one Increment per row fills it
            // exactly once; it is set back to 0 after the loop.
            progressBarControl1.Properties.Maximum = dtHRsTyp.Rows.Count;
            for (int r = 0; r < dtHRsTyp.Rows.Count; r++)
            {
                CCRMDataSet.HR_STAGE_TYPERow rType = (CCRMDataSet.HR_STAGE_TYPERow)dtHRsTyp.Rows[r];
                try
                {
                    // Any exception from this insert is counted in ExCount and logged, and the
                    // next row is still tried, so rows inserted earlier stay in the target.
                    daStageType.Insert(rType.STAGE_ID, rType.NAME, rType.DESCRIPTION);
                }
                catch (Exception e)
                {
                    ExCount += 1;
                    LogError(e);
                }
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            // Update receives the table filled before the loop; the rows above were added by
            // Insert calls on the adapter, not by adding them to this table.
            daStageType.Update(dtStageType);
            progressBarControl1.Position = 0;
            // Every migration ends the same way: the bar is reset to 0 and CheckText is called.
            CheckText();
            
        }


        /// <summary>
        /// Copies case info into project info, translating the CHANGED_BY user through GetNewUserId
        /// and passing 0 as the last insert argument for every row.
        /// </summary>
        private void MigrateProjectInfo()
        {
            LogText("Project Info");
            progressBarControl1.Position = 0;
            CASE_INFOTableAdapter daCaseInfo = new CASE_INFOTableAdapter();
            CCRMDataSet.CASE_INFODataTable dtCaseInfo = new CCRMDataSet.CASE_INFODataTable();
            daCaseInfo.Fill(dtCaseInfo);
            BindingSource bsCaseInfo = new BindingSource();
            bsCaseInfo.DataSource = daCaseInfo;
            bsCaseInfo.MoveFirst();

            ProjectInfoTableAdapter daProjInfo = new ProjectInfoTableAdapter();
            CASHNET2DataSet.ProjectInfoDataTable dtProjInfo = new CASHNET2DataSet.ProjectInfoDataTable();
            daProjInfo.Fill(dtProjInfo);
            BindingSource bsProjInfo = new BindingSource();
            progressBarControl1.Properties.Maximum = dtCaseInfo.Rows.Count;
            for (int r = 0; r < dtCaseInfo.Rows.Count; r++)
            {
                CCRMDataSet.CASE_INFORow rInfo = (CCRMDataSet.CASE_INFORow)dtCaseInfo.Rows[r];
                // Rows with CASE_ID 0 are skipped, but the progress bar still advances for them,
                // so it still reaches its maximum.
                if (rInfo.CASE_ID != 0)
                {
                    try
                    {
                        daProjInfo.Insert(rInfo.CASE_ID, rInfo.TEXT, rInfo.CHANGED, GetNewUserId(rInfo.CHANGED_BY), 0);
                    }
                    catch (Exception e)
                    {
                        ExCount += 1;
                        LogError(e);
                    }
                }
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            daProjInfo.Update(dtProjInfo);
            progressBarControl1.Position = 0;
            CheckText();
        }

        private void MigrateMatrikel()
        {
            LogText("Matrikel");
            progressBarControl1.Position = 0;

            // A failing row is counted and logged, and the rows after it are still copied.
            try
            {
                MATRIKELTableAdapter daOld = new MATRIKELTableAdapter();
                CCRMDataSet.MATRIKELDataTable dtOld = new CCRMDataSet.MATRIKELDataTable();
                daOld.Fill(dtOld);
                BindingSource bsOld = new BindingSource();
                bsOld.DataSource = daOld;
                bsOld.MoveFirst();

                MatrikelTableAdapter daNew = new MatrikelTableAdapter();
                CASHNET2DataSet.MatrikelDataTable dtNew = new CASHNET2DataSet.MatrikelDataTable();
                daNew.Fill(dtNew);
                BindingSource bsNew = new BindingSource();
                progressBarControl1.Properties.Maximum = dtOld.Rows.Count;
                for (int r = 0; r < dtOld.Rows.Count; r++)
                {
                    CCRMDataSet.MATRIKELRow rOld = (CCRMDataSet.MATRIKELRow)dtOld.Rows[r];
                    bool isPrimary;
                    // Only the exact string "Y" makes the parcel primary; "y", "N", an empty
                    // string or any other value give false.
                    if (rOld.ISPRIMARY == "Y")
                    {
                        isPrimary = true;
                    }
                    else
                    {
                        isPrimary = false;
                    }
                    // EJERLAV is converted to int before insert. A value that does not convert
                    // throws, and the row is counted and logged.
                    try
                    {
                        int ejerlav = Convert.ToInt32(rOld.EJERLAV);
                        // The two literal zeros fill fixed positional slots in the target insert;
                        // the remaining arguments come straight from the source row apart from
                        // ejerlav and isPrimary.
                        daNew.Insert(rOld.PROJECT_ID, ejerlav, rOld.MATRIKEL,
                            0, 0,
                            rOld.ADDRESS, rOld.ZIP, rOld.CITY,
                            rOld.OWNER_NAME, rOld.OWNER_ADDRESS, rOld.OWNER_ZIP, rOld.OWNER_CITY, rOld.OWNER_STATE, rOld.OWNER_COUNTRY, rOld.OWNER_PHONE, rOld.OWNER_EMAIL, isPrimary,
                            rOld.KOMMUNENAVN, rOld.REGIONSNAVN, rOld.RETSKREDS, rOld.INDLEVERINGSNR);
                    }
                    catch (Exception e)
                    {
                        ExCount += 1;
                        LogError(e);
                    }
                    progressBarControl1.Increment(1);
                    Application.DoEvents();
                }
                daNew.Update(dtNew);
            }
            catch (Exception e)
            {
                ExCount += 1;
                LogError(e);
            }
            progressBarControl1.Position = 0;
            CheckText();
        }

        /// <summary>
        /// Copies Ejerlav rows, passing the code, name, region, municipality, submission number and
        /// court district columns in the order the target insert expects, with no conversion.
        /// </summary>
        private void MigrateEjerlav()
        {
            LogText("Ejerlav");
            progressBarControl1.Position = 0;

            // As with Matrikel, a failing row is counted and logged, and the rest are still copied.
            try
            {
                EJERLAVTableAdapter daOld = new EJERLAVTableAdapter();
                CCRMDataSet.EJERLAVDataTable dtOld = new CCRMDataSet.EJERLAVDataTable();
                daOld.Fill(dtOld);
                BindingSource bsOld = new BindingSource();
                bsOld.DataSource = daOld;
                bsOld.MoveFirst();

                EjerlavTableAdapter daNew = new EjerlavTableAdapter();
                CASHNET2DataSet.EjerlavDataTable dtNew = new CASHNET2DataSet.EjerlavDataTable();
                daNew.Fill(dtNew);
                BindingSource bsNew = new BindingSource();
                progressBarControl1.Properties.Maximum = dtOld.Rows.Count;
                for (int r = 0; r < dtOld.Rows.Count; r++)
                {
                    CCRMDataSet.EJERLAVRow rOld = (CCRMDataSet.EJERLAVRow)dtOld.Rows[r];
                    try
                    {
                        daNew.Insert(rOld.KODE, rOld.BETEGNELSE, rOld.REGIONSKODE, rOld.REGIONSNAVN, rOld.KOMMUNEKODE, rOld.KOMMUNENAVN, rOld.INDLEVERINGSNR, rOld.RETSKREDS);
                    }
                    catch (Exception e)
                    {
                        ExCount += 1;
                        LogError(e);
                    }
                    progressBarControl1.Increment(1);
                    Application.DoEvents();
                }
                daNew.Update(dtNew);
            }
            catch (Exception e)
            {
                ExCount += 1;
                LogError(e);
            }
            progressBarControl1.Position = 0;
            CheckText();
        }

        /// <summary>
        /// Runs six delete queries on the target in the order written. Nothing here catches or
        /// logs, so if one query throws, the later ones are not run and the exception goes to the
        /// caller.
        /// </summary>
        private void CleanDatabase()
        {
            QueriesTableAdapter daDel = new QueriesTableAdapter();
            daDel.DeletePrimRelations();
            daDel.DeletePotentials();
            daDel.DeleteCalendar();
            daDel.DeleteContactFunctions();
            daDel.DeleteAccounts();
            daDel.DeleteContactType();
        }

        /// <summary>
        /// Copies business calendar periods, passing period id, start, end and the label columns as
        /// they are, with Is_yearstart turned into a bool through ToBool.
        /// </summary>
        private void MiggrateCalendar()
        {
            LogText("Business Calendar");
            progressBarControl1.Position = 0;

            CALENDARTableAdapter daOld = new CALENDARTableAdapter();
            CCRMDataSet.CALENDARDataTable dtOld = new CCRMDataSet.CALENDARDataTable();
            // Unlike the Matrikel and Ejerlav migrations, there is no outer try here; a failure in
            // Fill or the final Update propagates to the caller, and the bar reset and CheckText
            // are then not reached.
            daOld.Fill(dtOld);
            BindingSource bsOld = new BindingSource();
            bsOld.DataSource = daOld;
            bsOld.MoveFirst();

            CalendarTableAdapter daNew = new CalendarTableAdapter();
            CASHNET2DataSet.CalendarDataTable dtNew = new CASHNET2DataSet.CalendarDataTable();
            daNew.Fill(dtNew);
            BindingSource bsNew = new BindingSource();
            progressBarControl1.Properties.Maximum = dtOld.Rows.Count;
            for (int r = 0; r < dtOld.Rows.Count; r++)
            {
                CCRMDataSet.CALENDARRow rOld = (CCRMDataSet.CALENDARRow)dtOld.Rows[r];
                try
                {
                    daNew.Insert(rOld.Period_id, rOld.Start, rOld.End, rOld.Month_label, rOld.Quarter, rOld.Quarter_label, rOld.Year_label, rOld.Period_label, ToBool(rOld.Is_yearstart));
                }
                catch (Exception e)
                {
                    ExCount += 1;
                    LogError(e);
                }
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            daNew.Update(dtNew);

            progressBarControl1.Position = 0;
            CheckText();
        }

        /// <summary>
        /// Maps the source's flag strings to bool by exact, case-sensitive comparison: "Y" gives
        /// true, and "N", "y", an empty string or null give false, since == on strings does not
        /// throw on null.
        /// </summary>
        public bool ToBool(string value)
        {
            if (value == "Y")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Asks for the data file before anything else; on OK the file name is stored, settings are
        /// reloaded and users.USERS is filled.
        /// </summary>
        private void FormImport_Load(object sender, EventArgs e)
        {
            Boolean myAbortForm = false;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                DataFileName = openFileDialog1.FileName;
                Properties.Settings.Default.Reload();
                // GetNewUserId reads users.USERS at an index found through uSERSBindingSource, so
                // any migration that translates user ids depends on this fill having run.
                uSERSTableAdapter.Fill(users.USERS);
            }
            else
            {
                myAbortForm = true;
            }
            if (myAbortForm)
            {
                // Close does not end this handler, so the two look-and-feel lines below still run
                // after a cancelled dialog.
                this.Close();
            }
            xtraTabControlDBMigrate.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            xtraTabControlDBMigrate.LookAndFeel.UseDefaultLookAndFeel = true;
        }

        /// <summary>
        /// Each button runs one migration directly on the UI thread; the DoEvents calls inside the
        /// loop keep the form responsive while it runs.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            MigratePotential();
        }

        /// <summary>
        /// Copies company category 1 entries into potentials as id, trimmed name and a fixed 0.
        /// </summary>
        private void MigratePotential()
        {
            LogText("Company Potentials");
            progressBarControl1.Position = 0;
            COMPANY_CATEGORY1TableAdapter daTyp = new COMPANY_CATEGORY1TableAdapter();
            CCRMDataSet.COMPANY_CATEGORY1DataTable dtTyp = new CCRMDataSet.COMPANY_CATEGORY1DataTable();
            daTyp.Fill(dtTyp);
            BindingSource bsTyp = new BindingSource();
            bsTyp.DataSource = daTyp;
            bsTyp.MoveFirst();

            PotentialTableAdapter daCont = new PotentialTableAdapter();
            CASHNET2DataSet.PotentialDataTable dtCont = new CASHNET2DataSet.PotentialDataTable();
            daCont.Fill(dtCont);
            BindingSource bsCont = new BindingSource();
            progressBarControl1.Properties.Maximum = dtTyp.Rows.Count;
            for (int r = 0; r < dtTyp.Rows.Count; r++)
            {
                CCRMDataSet.COMPANY_CATEGORY1Row rCont = (CCRMDataSet.COMPANY_CATEGORY1Row)dtTyp.Rows[r];
                try
                {
                    try
                    {
                        // Names are trimmed of padding. A null NAME throws here and the row is
                        // counted and logged, as is any insert failure.
                        daCont.Insert(rCont.CATEGORY1_ID, rCont.NAME.Trim(), 0);
                    }
                    catch (Exception e)
                    {
                        ExCount += 1;
                        LogError(e);
                    }
                }
                catch
                {
                }
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            daCont.Update(dtCont);
            progressBarControl1.Position = 0;
            CheckText();
        
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            MigrateRelation();
        }

        /// <summary>
        /// Copies company category 2 entries into primary relations as id, trimmed name and a fixed
        /// 0; a null NAME throws inside the try and is counted and logged like an insert failure.
        /// </summary>
        private void MigrateRelation()
        {
            LogText("Company Relations");
            progressBarControl1.Position = 0;
            COMPANY_CATEGORY2TableAdapter daTyp = new COMPANY_CATEGORY2TableAdapter();
            CCRMDataSet.COMPANY_CATEGORY2DataTable dtTyp = new CCRMDataSet.COMPANY_CATEGORY2DataTable();
            daTyp.Fill(dtTyp);
            BindingSource bsTyp = new BindingSource();
            bsTyp.DataSource = daTyp;
            bsTyp.MoveFirst();

            PrimRelationTableAdapter daCont = new PrimRelationTableAdapter();
            CASHNET2DataSet.PrimRelationDataTable dtCont = new CASHNET2DataSet.PrimRelationDataTable();
            daCont.Fill(dtCont);
            BindingSource bsCont = new BindingSource();
            progressBarControl1.Properties.Maximum = dtTyp.Rows.Count;
            for (int r = 0; r < dtTyp.Rows.Count; r++)
            {
                CCRMDataSet.COMPANY_CATEGORY2Row rCont = (CCRMDataSet.COMPANY_CATEGORY2Row)dtTyp.Rows[r];
                try
                {
                    daCont.Insert(rCont.CATEGORY2_ID, rCont.NAME.Trim(), 0);
                }
                catch (Exception e)
                {
                    ExCount += 1;
                    LogError(e);
                }
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            daCont.Update(dtCont);
            progressBarControl1.Position = 0;
            CheckText();

        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            MigrateCompanies();
        }

        /// <summary>
        /// Copies companies, the widest mapping in the file: optional columns are read one by one
        /// with defaults, country names go through utilities.GetCountryCode, and the CHANGED_BY,
        /// CREATED_BY, OWNER and AUDIT_USER values are translated through GetNewUserId.
        /// </summary>
        private void MigrateCompanies()
        {
            LogText("Companies");

            int iPrio;
            int iEmployees;
            double iTurnover;
            int iTdcId;
            int iPNo;
            DateTime dateTDCrenewal;
            DateTime dateAuditDate;
            int iC1;
            int iC2;
            // The "DNK" initial value is overwritten for every row before use, so it only
            // satisfies the declaration.
            String sCountry = "DNK";
            progressBarControl1.Position = 0;

            COMPANYTableAdapter daOld = new COMPANYTableAdapter();
            CCRMDataSet.COMPANYDataTable dtOld = new CCRMDataSet.COMPANYDataTable();
            daOld.Fill(dtOld);
            BindingSource bsOld = new BindingSource();
            bsOld.DataSource = daOld;
            bsOld.MoveFirst();

            CompanyTableAdapter daNew = new CompanyTableAdapter();
            CASHNET2DataSet.CompanyDataTable dtNew = new CASHNET2DataSet.CompanyDataTable();
            daNew.Fill(dtNew);
            BindingSource bsNew = new BindingSource();
            progressBarControl1.Properties.Maximum = dtOld.Rows.Count;
            for (int r = 0; r < dtOld.Rows.Count; r++)
            {
                CCRMDataSet.COMPANYRow rOld = (CCRMDataSet.COMPANYRow)dtOld.Rows[r];
                // This lookup sits outside any try, so an exception from it leaves the loop and
                // the method entirely instead of being counted for one row.
                sCountry = utilities.GetCountryCode(rOld.COUNTRY);
                try
                {
                    // Each optional column is read in its own try because the typed accessor
                    // throws on DBNull; a null number becomes 0, so one missing column does not
                    // cost the whole row.
                    iPrio = rOld.PRIORITY_ID;
                }
                catch
                {
                    iPrio = 0;
                }
                try
                {
                    iEmployees = rOld.NUM_EMPLOYEES;
                }
                catch
                {
                    iEmployees = 0;
                }
                try
                {
                    iTurnover = rOld.TURNOVER;
                }
                catch
                {
                    iTurnover = 0;
                }
                try
                {
                    iTdcId = rOld.TDC_ID;
                }
                catch
                {
                    iTdcId = 0;
                }

                try
                {
                    iPNo = rOld.P_NO;
                }
                catch
                {
                    iPNo = 0;
                }
                try
                {
                    dateTDCrenewal = rOld.TDC_RENEWAL;
                }
                catch
                {
                    // A missing renewal or audit date becomes the time of the import, read
                    // separately for each row.
                    dateTDCrenewal = DateTime.Now;
                }

                try
                {
                    dateAuditDate = rOld.AUDIT_DATE;
                }
                catch
                {
                    dateAuditDate = DateTime.Now;
                }

                try
                {
                    iC1 = rOld.CATEGORY1_ID;
                }
                catch
                {
                    iC1 = 0;
                }

                try
                {
                    iC2 = rOld.CATEGORY2_ID;
                }
                catch
                {
                    iC2 = 0;
                }
                try
                {
                    // Turnover is read as a double and converted to decimal here; a value outside
                    // decimal range or NaN throws inside this try and is counted for the row.
                    // TOP_ORG goes through ToBool, so only "Y" marks a top organisation.
                    daNew.Insert(rOld.COMPANY_ID, rOld.NAME, rOld.ADDRESS1, rOld.ADDRESS2, rOld.POSTAL_CODE, rOld.CITY,
                        rOld.STATE, sCountry, rOld.VISIT_ADDRESS, rOld.PHONE, rOld.FAX, rOld.MAIL, rOld.HOMEPAGE, rOld.TEXT,
                        iC2, iC1, rOld.CHANGED, rOld.CREATED, GetNewUserId(rOld.CHANGED_BY), GetNewUserId(rOld.CREATED_BY), 
                        GetNewUserId(rOld.OWNER), 0, rOld.PHONECODE, rOld.IMPORT_KEY, iPrio, rOld.CVR, rOld.BANKACCOUNT, 
                        iEmployees, Convert.ToDecimal(iTurnover), rOld.CUSTOMER_KEY, rOld.DEPARTMENT, ToBool(rOld.TOP_ORG), 
                        iTdcId, dateTDCrenewal, dateAuditDate, GetNewUserId(rOld.AUDIT_USER), iPNo, rOld.COMPANYTYPE, rOld.COMPANYFORM,
                        rOld.PAYMENT_TERM_ID, rOld.DELIVERY_TERM_ID, rOld.DEFAULT_DISCOUNT, rOld.DEFAULT_CURRENCY);
                }
                catch (Exception e)
                {
                    ExCount += 1;
                    LogError(e);
                }
                progressBarControl1.Increment(1);
                // Forces the bar to repaint at once, in addition to the DoEvents call that
                // follows.
                progressBarControl1.Update();
                Application.DoEvents();
            }
            daNew.Update(dtNew);

            progressBarControl1.Position = 0;
            CheckText();
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            MigrateUsers();
        }

        /// <summary>
        /// Copies users except the one whose USER_ID is exactly "SYSTEM", splitting FULL_NAME into
        /// first and last names and fixing the country to "DNK" with an empty string and 0 in the
        /// next two insert slots.
        /// </summary>
        private void MigrateUsers()
        {
            LogText("Users");
            progressBarControl1.Position = 0;
            int iAuthority;

            CCRMDataSetTableAdapters.USERSTableAdapter daOld = new CCRMDataSetTableAdapters.USERSTableAdapter();
            CCRMDataSet.USERSDataTable dtOld = new CCRMDataSet.USERSDataTable();
            daOld.Fill(dtOld);
            BindingSource bsOld = new BindingSource();
            bsOld.DataSource = daOld;
            bsOld.MoveFirst();

            UserTableAdapter daNew = new UserTableAdapter();
            CASHNET2DataSet.UserDataTable dtNew = new CASHNET2DataSet.UserDataTable();
            daNew.Fill(dtNew);
            BindingSource bsNew = new BindingSource();
            progressBarControl1.Properties.Maximum = dtOld.Rows.Count;
            string FirstName;
            string Suffix;
            for (int r = 0; r < dtOld.Rows.Count; r++)
            {
                CCRMDataSet.USERSRow rOld = (CCRMDataSet.USERSRow)dtOld.Rows[r];
                try
                {
                    // The security level sets iAuthority: a null SEC_LEVEL gives 9, a 0 is raised
                    // to 1, and any other value is kept, so null becomes 9, 0 becomes 1, and 3
                    // stays 3.
                    iAuthority = rOld.SEC_LEVEL;
                }
                catch
                {
                    iAuthority = 9;
                }
                if (iAuthority == 0) iAuthority = 1;

                // The name split runs before the SYSTEM check and outside any try, so an exception
                // from either helper ends the method instead of skipping one user.
                FirstName = GetFirstName(rOld.FULL_NAME);
                Suffix = GetLastName(rOld.FULL_NAME);
                // The SYSTEM row is skipped but still advances the bar.
                if (rOld.USER_ID != "SYSTEM")
                {
                    try
                    {
                        // Both the user's own id and MANAGER_ID go through GetNewUserId, so an id
                        // found in users.USERS is replaced by that row's WindowsUserId, and an id
                        // not found is kept as it is.
                        daNew.Insert(GetNewUserId(rOld.USER_ID), FirstName, Suffix, GetNewUserId(rOld.MANAGER_ID), 
                            ToBool(rOld.HAS_BUDGET), rOld.EMAIL, ToBool(rOld.IS_ACTIVE), ToBool(rOld.ASSIGNABLE), 
                            rOld.PHONE_MOBILE, rOld.PHONE_HOME, rOld.PHONE_DIRECT, rOld.FAX_DIRECT, rOld.ADDRESS1,
                            rOld.ADDRESS2, rOld.POSTAL_CODE, rOld.CITY, rOld.STATE, "DNK", "", 0, rOld.ROLEPART, iAuthority);
                    }
                    catch (Exception e)
                    {
                        ExCount += 1;
                        LogError(e);
                    }
                }
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            daNew.Update(dtNew);
            progressBarControl1.Position = 0;
            CheckText();
        }

        /// <summary>
        /// Translates an old user id to its WindowsUserId by searching the "USER ID" property
        /// through uSERSBindingSource; an id with no match comes back unchanged, so a user missing
        /// from the table keeps the old identifier in the target.
        /// </summary>
        private String GetNewUserId(String sOldUserId)
        {
            int iIndex = uSERSBindingSource.Find("USER ID", sOldUserId);
            // Moves the binding source's current position to the match as a side effect of each
            // lookup.
            uSERSBindingSource.Position = iIndex;
            if (iIndex == -1)
            {
                return sOldUserId;
            }
            else
            {
                // The index found in the binding source is used directly on users.USERS, so the
                // result is right only while both list the rows in the same order, with no sort or
                // filter on the binding source.
                return users.USERS[iIndex].WindowsUserId;
            }
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            InsertCountryTable();
        }


    }
}
