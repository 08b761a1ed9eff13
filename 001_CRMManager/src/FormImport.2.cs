/*
 * Copies CRM reference data, contacts, applicants, industry codes and projects from CCRMDataSet
 * tables into CASHNET2DataSet tables, one Migrate method per table, several started from button
 * click handlers. Each method writes a heading through LogText and loads the whole source table
 * with its table adapter. It then walks the rows, sending each to the target adapter's Insert, and
 * steps progressBarControl1, which every step shares and sets back to 0 when its loop is done. In
 * most methods a failing row adds one to the shared ExCount and goes to LogError while the loop
 * carries on. User references are passed through GetNewUserId, and flag values through ToBool,
 * before they are inserted.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CRMManager
{
    public partial class FormImport : DevExpress.XtraEditors.XtraForm
    {

        #region Methods

        /// <summary>
        /// Copies contact info sources, carrying ID, PARENT and TEXT over unchanged, so a source
        /// row keeps its ID and its PARENT value in the target. Each row is inserted inside its own
        /// try, so one failure does not stop the rest.
        /// </summary>
        private void MigrateContactInfoSources()
        {           
            LogText("Contact Info Source");

            // Starts the bar empty, because the step that ran before may have left Position
            // anywhere.
            progressBarControl1.Position = 0;

            // Loads every source row into memory before the loop, so the loop walks a fixed
            // snapshot taken at this point.
            CRMManager.CCRMDataSetTableAdapters.CONTACT_INFO_SOURCETableAdapter cis = new CRMManager.CCRMDataSetTableAdapters.CONTACT_INFO_SOURCETableAdapter();
            CCRMDataSet.CONTACT_INFO_SOURCEDataTable ct = new CCRMDataSet.CONTACT_INFO_SOURCEDataTable();
            cis.Fill(ct);

            BindingSource bs = new BindingSource();
            bs.DataSource = cis;
            bs.MoveFirst();

            // The target table is loaded too. The loop inserts through the adapter and never reads
            // c2ct.
            CRMManager.CASHNET2DataSetTableAdapters.ContactInfoSourceTableAdapter c2is = new CRMManager.CASHNET2DataSetTableAdapters.ContactInfoSourceTableAdapter();
            CASHNET2DataSet.ContactInfoSourceDataTable c2ct = new CASHNET2DataSet.ContactInfoSourceDataTable();
            c2is.Fill(c2ct);

            BindingSource b2s = new BindingSource();

            // The bar's scale is one step per source row. With 120 rows, Maximum is 120 and the
            // bar fills on the last row; with 0 rows the loop body never runs.
            progressBarControl1.Properties.Maximum = ct.Rows.Count;
            for (int i = 0; i < ct.Rows.Count; i++)
            {
                CCRMDataSet.CONTACT_INFO_SOURCERow v = (CCRMDataSet.CONTACT_INFO_SOURCERow)ct.Rows[i];
                
                try {
                    // The adapter's Insert sends this row to the target database right away rather
                    // than adding it to c2ct.
                    c2is.Insert(v.ID, v.PARENT, v.TEXT);
                }
                catch (System.Exception ex) {
                    // A failed insert is counted and logged, and the bar still moves on, because
                    // the increment below sits outside the try.
                    ExCount++; LogError(ex);                
                }

                progressBarControl1.Increment(1);
                // Lets the form repaint the bar and handle input while the loop runs on the UI
                // thread. Clicks are processed here too; a step button clicked now does nothing
                // until this step is through (StepButton).
                System.Windows.Forms.Application.DoEvents();
            }

            c2is.Update(c2ct);

            // Sets the bar back to empty so the next step starts from zero.
            progressBarControl1.Position = 0;

            CheckText();

        }

        /// <summary>
        /// Copies company info sources the same way contact info sources are copied: ID, PARENT and
        /// TEXT per row, with each failing insert counted, logged and skipped.
        /// </summary>
        private void MigrateCompanyInfoSources()
        { 
            LogText("Company Info Source");

            progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.COMPANY_INFO_SOURCETableAdapter cis = new CRMManager.CCRMDataSetTableAdapters.COMPANY_INFO_SOURCETableAdapter();
            CCRMDataSet.COMPANY_INFO_SOURCEDataTable ct = new CCRMDataSet.COMPANY_INFO_SOURCEDataTable();
            cis.Fill(ct);

            BindingSource bs = new BindingSource();
            bs.DataSource = cis;
            bs.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.CompanyInfoSourceTableAdapter c2is = new CRMManager.CASHNET2DataSetTableAdapters.CompanyInfoSourceTableAdapter();
            CASHNET2DataSet.CompanyInfoSourceDataTable c2ct = new CASHNET2DataSet.CompanyInfoSourceDataTable();
            c2is.Fill(c2ct);

            BindingSource b2s = new BindingSource();

            // One bar step per source row, as in the contact info source copy.
            progressBarControl1.Properties.Maximum = ct.Rows.Count;
            for (int i = 0; i < ct.Rows.Count; i++)
            {
                CCRMDataSet.COMPANY_INFO_SOURCERow v = (CCRMDataSet.COMPANY_INFO_SOURCERow)ct.Rows[i];
                try
                {
                    c2is.Insert(v.ID, v.PARENT, v.TEXT);
                }
                catch (System.Exception ex)
                {
                    ExCount++; LogError(ex);
                }

                progressBarControl1.Increment(1);
                System.Windows.Forms.Application.DoEvents();
            }

            c2is.Update(c2ct);

            progressBarControl1.Position = 0;

            CheckText();

        }

       

        /// <summary>
        /// Runs the contact type copy on the UI thread, which stays responsive only through the
        /// DoEvents calls inside the loop.
        /// </summary>
        private void simpleButton14_Click(object sender, EventArgs e)
        {
            MigrateContactType();
        }

       



        /// <summary>
        /// Copies contact types, skipping the row whose TYPE_ID is 0. No try surrounds the insert,
        /// so the first failing row ends the method at once, before Position is reset and before
        /// CheckText runs.
        /// </summary>
        private void MigrateContactType()
        { 
            LogText("Contact Types");

            progressBarControl1.Position = 0;
          
            CRMManager.CCRMDataSetTableAdapters.CONTACT_TYPETableAdapter ca = new CRMManager.CCRMDataSetTableAdapters.CONTACT_TYPETableAdapter();
            CCRMDataSet.CONTACT_TYPEDataTable ct = new CCRMDataSet.CONTACT_TYPEDataTable();
            ca.Fill(ct);

            BindingSource bs = new BindingSource();
            bs.DataSource = ca;
            bs.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.ContactTypeTableAdapter c2a = new CRMManager.CASHNET2DataSetTableAdapters.ContactTypeTableAdapter();
            CASHNET2DataSet.ContactTypeDataTable c2ct = new CASHNET2DataSet.ContactTypeDataTable();
            c2a.Fill(c2ct);

            BindingSource b2s = new BindingSource();

            progressBarControl1.Properties.Maximum = ct.Rows.Count;
            for (int i = 0; i < ct.Rows.Count; i++)
            { 
                CCRMDataSet.CONTACT_TYPERow CL = (CCRMDataSet.CONTACT_TYPERow)ct.Rows[i];
                                                                
                // A row with TYPE_ID 0 is not inserted but still moves the bar. For example, with
                // 5 rows of which one has ID 0, four inserts run and the bar reaches 5.
                if(CL.TYPE_ID!=0){
                    c2a.Insert(CL.TYPE_ID, CL.NAME, CL.DESCRIPTION, CL.RANK);
                }
                progressBarControl1.Increment(1);
                System.Windows.Forms.Application.DoEvents();
            }

            c2a.Update(c2ct);

            progressBarControl1.Position = 0;

            CheckText();
        }

        private void simpleButton17_Click(object sender, EventArgs e)
        {
            MigrateContactFunction();
        }

        /// <summary>
        /// Copies contact functions, skipping FUNCTION_ID 0. Like the contact type copy it has no
        /// try, so an insert error leaves the method with the bar where it stopped.
        /// </summary>
        private void MigrateContactFunction()
        { 
            LogText("Contact Functions");

            progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.CONTACT_FUNCTIONTableAdapter ca = new CRMManager.CCRMDataSetTableAdapters.CONTACT_FUNCTIONTableAdapter();
            CCRMDataSet.CONTACT_FUNCTIONDataTable ct = new CCRMDataSet.CONTACT_FUNCTIONDataTable();
            ca.Fill(ct);

            BindingSource bs = new BindingSource();
            bs.DataSource = ca;
            bs.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.ContactFunctionTableAdapter c2a = new CRMManager.CASHNET2DataSetTableAdapters.ContactFunctionTableAdapter();
            CASHNET2DataSet.ContactFunctionDataTable c2ct = new CASHNET2DataSet.ContactFunctionDataTable();
            c2a.Fill(c2ct);

            BindingSource b2s = new BindingSource();

            progressBarControl1.Properties.Maximum = ct.Rows.Count;
            for (int i = 0; i < ct.Rows.Count; i++)
            {
                CCRMDataSet.CONTACT_FUNCTIONRow CL = (CCRMDataSet.CONTACT_FUNCTIONRow)ct.Rows[i];

                // Only non-zero function IDs are inserted; every row, inserted or not, adds one to
                // the bar.
                if (CL.FUNCTION_ID != 0)
                {
                    c2a.Insert(CL.FUNCTION_ID, CL.NAME, CL.RANK);
                }
                progressBarControl1.Increment(1);
                System.Windows.Forms.Application.DoEvents();
            }

            c2a.Update(c2ct);

            progressBarControl1.Position = 0;

            CheckText();
        }

        private void simpleButton18_Click(object sender, EventArgs e)
        {
            MigrateContacts();
        }

        /// <summary>
        /// Copies each contact in three parts: the contact itself, an occupation row that links it
        /// to a company, and, when the contact has an applicant, that applicant's record. All three
        /// run inside one per-row try.
        /// </summary>
        private void MigrateContacts()
        { 
            // Forces a full collection and waits for finalizers before the large contact table is
            // loaded. The same pair runs again at the end of the method.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            progressBarControl1.Position = 0;

            // The source adapter and table are disposed when this block ends. The target adapters
            // created inside it are not in using statements.
            using (CRMManager.CCRMDataSetTableAdapters.CONTACTTableAdapter cl = new CRMManager.CCRMDataSetTableAdapters.CONTACTTableAdapter())
                using (CCRMDataSet.CONTACTDataTable ct = new CCRMDataSet.CONTACTDataTable())
                {
                    cl.Fill(ct);

                    BindingSource bs = new BindingSource();
                    bs.DataSource = cl;
                    bs.MoveFirst();

                    CRMManager.CASHNET2DataSetTableAdapters.ContactTableAdapter c2c = new CRMManager.CASHNET2DataSetTableAdapters.ContactTableAdapter();
                    CASHNET2DataSet.ContactDataTable c2ct = new CASHNET2DataSet.ContactDataTable();
                    c2c.Fill(c2ct);

                    // Occupation rows go into their own target table, keyed by the same CONTACT_ID
                    // as the contact insert.
                    CRMManager.CASHNET2DataSetTableAdapters.OccupationTableAdapter oc = new CRMManager.CASHNET2DataSetTableAdapters.OccupationTableAdapter();
                    CASHNET2DataSet.OccupationDataTable oct = new CASHNET2DataSet.OccupationDataTable();
                    oc.Fill(oct);

                    // The applicant table is not filled here. It is filled one applicant at a time
                    // inside the loop through FillByApplicantId.
                    CRMManager.CCRMDataSetTableAdapters.HR_APPLICANTTableAdapter hc = new CRMManager.CCRMDataSetTableAdapters.HR_APPLICANTTableAdapter();
                    CCRMDataSet.HR_APPLICANTDataTable hct = new CCRMDataSet.HR_APPLICANTDataTable();
                    BindingSource abs = new BindingSource();
                    abs.DataSource = hc;               

                    CRMManager.CASHNET2DataSetTableAdapters.HR_ApplicantTableAdapter xxca = new CRMManager.CASHNET2DataSetTableAdapters.HR_ApplicantTableAdapter();
                    CASHNET2DataSet.HR_ApplicantDataTable ccc = new CASHNET2DataSet.HR_ApplicantDataTable();
                    xxca.Fill(ccc);

                    BindingSource yys = new BindingSource();
                    
                    CRMManager.CCRMDataSetTableAdapters.HR_APPLICANT_INFOTableAdapter fai = new CRMManager.CCRMDataSetTableAdapters.HR_APPLICANT_INFOTableAdapter();
                    CCRMDataSet.HR_APPLICANT_INFODataTable faict = new CCRMDataSet.HR_APPLICANT_INFODataTable();
                    BindingSource gbs = new BindingSource();
                    gbs.DataSource = fai;

                    CRMManager.CASHNET2DataSetTableAdapters.ContactInfoTableAdapter d2c = new CRMManager.CASHNET2DataSetTableAdapters.ContactInfoTableAdapter();
                    CASHNET2DataSet.ContactInfoDataTable d2ct = new CASHNET2DataSet.ContactInfoDataTable();
                    d2c.Fill(d2ct);

                    BindingSource pxs = new BindingSource();

                    LogText("Contacts");

                    progressBarControl1.Properties.Maximum = ct.Rows.Count;
                    // Any exception raised for a contact, in the name split, in any of the inserts
                    // or in the applicant lookup, lands in the catch at the end of this body. The
                    // rest of that contact is then skipped.
                    foreach (CCRMDataSet.CONTACTRow CL in ct.Rows)
                    {
                        try {
                            // Declared inside the loop, so values from one applicant never carry
                            // over to the next.
                            decimal SALERY_FIXED, SALERY_VAR, SALERY_PENSION;
                            DateTime CREATED, CHANGED;

                            // NAME is expected as "Last, First". "Smith, John" gives first name
                            // "John" and last name "Smith", while "Madonna" gives first name
                            // "Madonna" and an empty last name.
                            string FirstName = GetFirstName(CL.NAME);
                            string LastName = GetLastName(CL.NAME);

                            // Fixed fillers go in the later parameters: three empty strings, a
                            // date, an empty string and null. Convert.ToDateTime("1-1-1900") reads
                            // as 1 January 1900 in either day-month order, since both parts are 1.
                            c2c.Insert(CL.CONTACT_ID, FirstName, LastName, CL.TYPE_ID, CL.TEXT, CL.CREATED, CL.CHANGED, GetNewUserId(CL.CREATED_BY), GetNewUserId(CL.CHANGED_BY),GetNewUserId(CL.OWNER), CL.MAIL, CL.PHONE_MOBILE, CL.PHONE_HOME, CL.ADDRESS1, CL.ADDRESS2, CL.POSTAL_CODE, CL.CITY, "", "", "", CL.IMPORT_KEY, CL.SSN, CL.SALUTATION, ToBool(CL.NOMAIL), CL.AUDIT_DATE, GetNewUserId(CL.AUDIT_USER),Convert.ToDateTime("1-1-1900"),"",null);

                            // Runs only after the contact insert has worked. If this occupation
                            // insert throws, the contact row stays in the target without an
                            // occupation row and without its applicant data.
                            oc.Insert(CL.CONTACT_ID, CL.COMPANY_ID, CL.TITLE, CL.FUNCTION_ID, CL.MANAGER_ID, CL.PHONE_DIRECT, CL.PHONE_EXT, CL.FAX_DIRECT, CL.MAIL, CL.FUNCTION_INTERNAL, true, Convert.ToDateTime("1-1-1900"), Convert.ToDateTime("1-1-1900"), CL.DEPARTMENT, 0, "");

                            // APPLICANT_ID 0 means the contact has no applicant, so no HR record
                            // is copied for it.
                            if (CL.APPLICANT_ID != 0)
                            { 
                                hc.FillByApplicantId(hct, CL.APPLICANT_ID);
                                // Takes the first row of the fill. If the fill returns no rows,
                                // Rows[0] throws, the outer catch counts the contact, and its bar
                                // step is skipped.
                                CCRMDataSet.HR_APPLICANTRow xx = (CCRMDataSet.HR_APPLICANTRow)hct.Rows[0];

                                

                                // Reading a typed column that holds DBNull throws, as does a value
                                // Convert.ToDecimal cannot read. Each salary figure therefore
                                // falls back to 0 on its own, so a null SALERY_VAR does not lose
                                // SALERY_FIXED.
                                try
                                {
                                    SALERY_FIXED = Convert.ToDecimal(xx.SALERY_FIXED);
                                }
                                catch
                                {
                                    SALERY_FIXED = 0;
                                }

                                try
                                {
                                    SALERY_VAR = Convert.ToDecimal(xx.SALERY_VAR);
                                }
                                catch
                                {
                                    SALERY_VAR = 0;
                                }

                                try
                                {
                                    SALERY_PENSION = Convert.ToDecimal(xx.SALERY_PENSION);
                                }
                                catch
                                {
                                    SALERY_PENSION = 0;
                                }

                                // A null CREATED or CHANGED becomes 1 January 1900 instead of
                                // making the whole applicant fail.
                                try
                                {
                                    CREATED = xx.CREATED;
                                }
                                catch {
                                    CREATED = Convert.ToDateTime("1-1-1900");
                                }

                                try
                                {
                                    CHANGED = xx.CHANGED;
                                }
                                catch
                                {
                                    CHANGED = Convert.ToDateTime("1-1-1900");
                                }

                                // Every applicant column other than the three salaries and the two
                                // dates is read without a guard. A null in CV_TEXT or P1 to P15,
                                // for example, throws to the outer catch after the contact and
                                // occupation rows are already inserted.
                                xxca.Insert(CL.CONTACT_ID, xx.CV_TEXT,xx.NOTE_TEXT, xx.CONFI_TEXT, CREATED, CHANGED,GetNewUserId(xx.CREATED_BY), GetNewUserId(xx.CHANGED_BY), GetNewUserId(xx.OWNER), xx.RENEWED, xx.P1, xx.P2, xx.P3, xx.P4, xx.P5, xx.P6, xx.P7, xx.P8, xx.P9, xx.P10, xx.P11, xx.P12, xx.P13, xx.P14, xx.P15, xx.INTERNAL_STATUS, xx.JOB_STATUS, SALERY_FIXED, SALERY_VAR, SALERY_PENSION, 1);

                                xxca.Update(ccc);
                               
                            }

                            // The increment sits inside the try, so a contact that fails does not
                            // move the bar. With 100 contacts and 3 failures, the bar stops at 97
                            // before it is reset.
                            progressBarControl1.Increment(1);
                            System.Windows.Forms.Application.DoEvents();

                        }
                        catch (System.Exception ex)
                        {
                            // Counts and logs the failed contact; the loop then goes on to the
                            // next one.
                            ExCount++; LogError(ex);
                        }
                    }

                    c2c.Update(c2ct);

                    oc.Update(oct);
                }

            progressBarControl1.Position = 0;

            CheckText();

            // Runs a second full collection once the using block has disposed the source adapter
            // and table.
            GC.Collect();
            GC.WaitForPendingFinalizers();

        }

        /// <summary>
        /// Copies contact info rows. Each failed insert adds one to ExCount and is logged, and the
        /// loop carries on.
        /// </summary>
        private void MigrateContactInfo()
        {
            LogText("Contact Info");
          
            CRMManager.CCRMDataSetTableAdapters.CONTACT_INFOTableAdapter cc = new CRMManager.CCRMDataSetTableAdapters.CONTACT_INFOTableAdapter();
            CCRMDataSet.CONTACT_INFODataTable ct = new CCRMDataSet.CONTACT_INFODataTable();
            cc.Fill(ct);
 
            // The scale is set, but Position is not set to 0 first, so this step starts from
            // wherever the bar was left.
            progressBarControl1.Properties.Maximum = ct.Rows.Count;

            BindingSource bs = new BindingSource();
            bs.DataSource = cc;
            bs.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.ContactInfoTableAdapter c2c = new CRMManager.CASHNET2DataSetTableAdapters.ContactInfoTableAdapter();
            CASHNET2DataSet.ContactInfoDataTable c2ct = new CASHNET2DataSet.ContactInfoDataTable();
            c2c.Fill(c2ct);


            BindingSource b2s = new BindingSource();

            foreach (CCRMDataSet.CONTACT_INFORow CL in ct.Rows)
            {
                try {
                    // The source COMPANY_ID is passed as the last argument; the applicant info
                    // copy passes 0 in that place.
                    c2c.Insert(CL.CONTACT_ID, CL.TEXT, CL.CHANGED, GetNewUserId(CL.CHANGED_BY), CL.VALUE01,CL.COMPANY_ID);
                }
                catch (System.Exception ex) { ExCount++; LogError(ex); }
                // The increment sits outside the try, so a row that fails to insert still moves
                // the bar.
                progressBarControl1.Increment(1);
                System.Windows.Forms.Application.DoEvents();
            }

            c2c.Update(c2ct);

            progressBarControl1.Position = 0;

            CheckText();        
        }

        private void MigrateApplicants()
        {

        }

        /// <summary>
        /// Copies applicant info rows into the same ContactInfo target as contact info. It finds
        /// the contact for each applicant through DataLookups.GetContactIdByApplicantId and skips
        /// applicants that have no contact.
        /// </summary>
        private void MigrateApplicantInfo()
        {
            LogText("Applicant Info");

            progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.HR_APPLICANT_INFOTableAdapter cc = new CRMManager.CCRMDataSetTableAdapters.HR_APPLICANT_INFOTableAdapter();
            CCRMDataSet.HR_APPLICANT_INFODataTable ct = new CCRMDataSet.HR_APPLICANT_INFODataTable();
            cc.Fill(ct);

            BindingSource bs = new BindingSource();
            bs.DataSource = cc;
            bs.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.ContactInfoTableAdapter c2c = new CRMManager.CASHNET2DataSetTableAdapters.ContactInfoTableAdapter();
            CASHNET2DataSet.ContactInfoDataTable c2ct = new CASHNET2DataSet.ContactInfoDataTable();
            c2c.Fill(c2ct);

            BindingSource b2s = new BindingSource();

            progressBarControl1.Properties.Maximum = ct.Rows.Count;
            for (int i = 0; i < ct.Rows.Count; i++)
            {
                CCRMDataSet.HR_APPLICANT_INFORow CL = (CCRMDataSet.HR_APPLICANT_INFORow)ct.Rows[i];

                // One lookup call runs for each row, so a table of n rows makes n lookups.
                int? CONTACT_ID = DataLookups.GetContactIdByApplicantId(CL.APPLICANT_ID);


                int x;
                try
                {
                    // Convert.ToInt32 on a null int? returns 0. An applicant with no contact
                    // therefore gives x = 0, as does any conversion failure through the catch.
                    x = Convert.ToInt32(CONTACT_ID);
                }
                catch
                {
                    x = 0;
                }

                // Only rows with a resolved contact are inserted. An unmatched row still moves the
                // bar, without any log entry or count.
                if (x != 0)
                { 
                    try
                    {
                        // AMOUNT goes in the place that gets VALUE01 in the contact info copy, and
                        // 0 is passed where that copy passes COMPANY_ID.
                        c2c.Insert(x, CL.TEXT, CL.CHANGED, GetNewUserId(CL.CHANGED_BY), CL.AMOUNT, 0);
                    }
                    catch (System.Exception ex)
                    {
                        ExCount++; LogError(ex);
                    }
                }

                progressBarControl1.Increment(1);
                System.Windows.Forms.Application.DoEvents();

            }

            c2c.Update(c2ct);

            progressBarControl1.Position = 0;

            CheckText();
        }

        /// <summary>
        /// Returns the trimmed text after the comma in a "Last, First" name. For example, "Smith, John"
        /// has its comma at index 5, and Substring(6) trimmed gives "John", as "Smith,John" does.
        /// Without a comma, or with nothing after it, the whole input is returned.
        /// </summary>
        private string GetFirstName(string p)
        {
            // Splits at the first comma only. "A, B, C" gives "B, C", and "Smith," returns
            // "Smith," whole, because its length 6 is not greater than index 5 plus 1.
            if (p.IndexOf(",") != -1 && p.Length > p.IndexOf(",")+1)
            {
                return p.Substring(p.IndexOf(",") +1).Trim();
            }
            else return p;
        }

        /// <summary>
        /// Returns the trimmed text before the first comma, or "" when there is none. Together with
        /// GetFirstName, a name with no comma comes out with the whole text as the first name and
        /// an empty last name.
        /// </summary>
        private string GetLastName(string p)
        {
            if (p.IndexOf(",") != -1)
            {
                // "Smith, John" has its comma at index 5, so Substring(0, 5) gives "Smith". " van
                // Dijk ,Ann" trims to "van Dijk".
                return p.Substring(0, p.IndexOf(",")).Trim();
            }
            else return "";
        }

        private void simpleButton26_Click(object sender, EventArgs e)
        {
            MigrateNace();
        }

        /// <summary>
        /// Copies industry codes per company. A PRIMARY_CODE of exactly 1 becomes "Y", and anything
        /// else, or a value that fails to convert, becomes "N". Rows with COMPANY_ID 0 are skipped,
        /// and insert failures are counted and logged.
        /// </summary>
        private void MigrateNace()
        { 
            LogText("Company Nace");

            progressBarControl1.Position = 0;
            
            CRMManager.CCRMDataSetTableAdapters.COMPANY_NACETableAdapter cc = new CRMManager.CCRMDataSetTableAdapters.COMPANY_NACETableAdapter();
            CCRMDataSet.COMPANY_NACEDataTable ct = new CCRMDataSet.COMPANY_NACEDataTable();
            cc.Fill(ct);

            BindingSource bs = new BindingSource();
            bs.DataSource = cc;
            bs.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.CompanyNaceTableAdapter c2c = new CRMManager.CASHNET2DataSetTableAdapters.CompanyNaceTableAdapter();
            CASHNET2DataSet.CompanyNaceDataTable c2ct = new CASHNET2DataSet.CompanyNaceDataTable();
            c2c.Fill(c2ct);

            BindingSource b2s = new BindingSource();

            progressBarControl1.Properties.Maximum = ct.Rows.Count;
            for (int i = 0; i < ct.Rows.Count; i++)
            {
                CCRMDataSet.COMPANY_NACERow CL = (CCRMDataSet.COMPANY_NACERow)ct.Rows[i];
                
                int? WCHK = CL.PRIMARY_CODE; 
                string _PRIMARY_CODE;
                try
                {
                    // Convert.ToInt32 on a null int? returns 0, so a missing PRIMARY_CODE also
                    // gives "N", as 2 does; only 1 gives "Y".
                    if (Convert.ToInt32(WCHK) == 1)
                    {
                        _PRIMARY_CODE = "Y";
                    }
                    else
                    {
                        _PRIMARY_CODE = "N";
                    }
                }
                catch
                {
                    _PRIMARY_CODE = "N";
                }
                
                if(CL.COMPANY_ID != 0)
                {
                    try
                    {
                        // The "Y" or "N" is turned into the boolean argument through ToBool.
                        c2c.Insert(CL.COMPANY_ID, CL.NACE_CODE, CL.NACE_TEXT, ToBool(_PRIMARY_CODE));
                    }
                    catch (System.Exception ex) { ExCount++; LogError(ex); }

                }
                progressBarControl1.Increment(1);
                System.Windows.Forms.Application.DoEvents();
            }

            c2c.Update(c2ct);

            progressBarControl1.Position = 0;

            CheckText();
        }

        private void simpleButton10_Click_1(object sender, EventArgs e)
        {
            MigrateContactCrew();
        }

        /// <summary>
        /// Copies contact team memberships: contact ID, the user mapped through GetNewUserId, and
        /// ROLEPART. Each failing row is counted, logged and skipped.
        /// </summary>
        private void MigrateContactCrew()
        {
            LogText("Contact Teams");

            progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.CONTACT_CREWTableAdapter ca = new CRMManager.CCRMDataSetTableAdapters.CONTACT_CREWTableAdapter();
            CCRMDataSet.CONTACT_CREWDataTable ct = new CCRMDataSet.CONTACT_CREWDataTable();
            ca.Fill(ct);

            BindingSource bs = new BindingSource();
            bs.DataSource = ca;
            bs.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.ContactTeamTableAdapter c2a = new CRMManager.CASHNET2DataSetTableAdapters.ContactTeamTableAdapter();
            CASHNET2DataSet.ContactTeamDataTable c2ct = new CASHNET2DataSet.ContactTeamDataTable();
            c2a.Fill(c2ct);

            BindingSource b2s = new BindingSource();

            progressBarControl1.Properties.Maximum = ct.Rows.Count;
            for (int i = 0; i < ct.Rows.Count; i++)
            {
                CCRMDataSet.CONTACT_CREWRow CL = (CCRMDataSet.CONTACT_CREWRow)ct.Rows[i];
                try {
                    // A failure in GetNewUserId is caught here as well, because the mapping runs
                    // inside this try.
                    c2a.Insert(CL.CONTACT_ID, GetNewUserId(CL.USER_ID), CL.ROLEPART);
                }
                catch (System.Exception ex)
                {
                    ExCount++; LogError(ex);
                }
                // Outside the try, so failed rows move the bar too.
                progressBarControl1.Increment(1);
                System.Windows.Forms.Application.DoEvents();
            }

            c2a.Update(c2ct);

            progressBarControl1.Position = 0;

            CheckText();
        }

        private void simpleButton55_Click(object sender, EventArgs e)
        {
            MigrateProjectTypes();
        }

        /// <summary>
        /// Copies project types. Only SqlException is caught, counted and logged; any other exception
        /// leaves the method and stops the copy.
        /// </summary>
        private void MigrateProjectTypes()
        { 
            LogText("Project Types");

            progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.PROJECT_TYPETableAdapter ca = new CRMManager.CCRMDataSetTableAdapters.PROJECT_TYPETableAdapter();
            CCRMDataSet.PROJECT_TYPEDataTable ct = new CCRMDataSet.PROJECT_TYPEDataTable();
            ca.Fill(ct);

            BindingSource bs = new BindingSource();
            bs.DataSource = ca;
            bs.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.ProjectTypeTableAdapter c2a = new CRMManager.CASHNET2DataSetTableAdapters.ProjectTypeTableAdapter();
            CASHNET2DataSet.ProjectTypeDataTable c2ct = new CASHNET2DataSet.ProjectTypeDataTable();
            c2a.Fill(c2ct);

            BindingSource b2s = new BindingSource();

            progressBarControl1.Properties.Maximum = ct.Rows.Count;
            for (int i = 0; i < ct.Rows.Count; i++)
            {
                CCRMDataSet.PROJECT_TYPERow CL = (CCRMDataSet.PROJECT_TYPERow)ct.Rows[i];
                try
                {
                    c2a.Insert(CL.TYPE_ID, CL.NAME);
                }
                catch (System.Data.SqlClient.SqlException ex) { ExCount++; LogError(ex); }

                progressBarControl1.Increment(1);
                System.Windows.Forms.Application.DoEvents();
            }

            c2a.Update(c2ct);

            progressBarControl1.Position = 0;

            CheckText();
        }

        private void simpleButton19_Click(object sender, EventArgs e)
        {
            MigrateProjects();
        }



        /// <summary>
        /// Copies cases into the project table. Before any case it inserts two fixed rows with IDs
        /// -1 and -2. Null contract and milestone dates are stored as 1 January 1900.
        /// </summary>
        private void MigrateProjects()
        { 
            LogText("Projects");
            progressBarControl1.Position = 0;
           
            CRMManager.CCRMDataSetTableAdapters.CASETableAdapter ca = new CRMManager.CCRMDataSetTableAdapters.CASETableAdapter();
            CCRMDataSet.CASEDataTable ct = new CCRMDataSet.CASEDataTable();
            ca.Fill(ct);

            BindingSource bs = new BindingSource();
            bs.DataSource = ca;
            bs.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.ProjectTableAdapter c2a = new CRMManager.CASHNET2DataSetTableAdapters.ProjectTableAdapter();
            CASHNET2DataSet.ProjectDataTable c2ct = new CASHNET2DataSet.ProjectDataTable();
            c2a.Fill(c2ct);

            // Counts only the source cases; the two fixed rows below add no bar steps.
            progressBarControl1.Properties.Maximum = ct.Rows.Count;

                // Rows -1 and -2 have "SYSTEM" in every user column and 1900 in every date. They
                // are inserted outside any try, so an exception from either one ends the method
                // before any case is copied.
                c2a.Insert(-1, "", 0,0, Convert.ToDateTime("1-1-1900"), 0, Convert.ToDateTime("1-1-1900"), Convert.ToDateTime("1-1-1900"), "SYSTEM", "SYSTEM", "SYSTEM", "",0,0,0,0,false,"","",false,0,"","","","",Convert.ToDateTime("1-1-1900"),false,"SYSTEM", Convert.ToDateTime("1-1-1900"),false,"SYSTEM", Convert.ToDateTime("1-1-1900"),false,"SYSTEM", Convert.ToDateTime("1-1-1900"),false,"SYSTEM", Convert.ToDateTime("1-1-1900"),false,"SYSTEM"); 
                c2a.Insert(-2, "", 0, 0, Convert.ToDateTime("1-1-1900"), 0, Convert.ToDateTime("1-1-1900"), Convert.ToDateTime("1-1-1900"), "SYSTEM", "SYSTEM", "SYSTEM", "", 0, 0, 0, 0, false, "", "", false, 0, "", "", "", "", Convert.ToDateTime("1-1-1900"), false, "SYSTEM", Convert.ToDateTime("1-1-1900"), false, "SYSTEM", Convert.ToDateTime("1-1-1900"), false, "SYSTEM", Convert.ToDateTime("1-1-1900"), false, "SYSTEM", Convert.ToDateTime("1-1-1900"), false, "SYSTEM");    
            

            DateTime CONTRACT_DATE;
            DateTime T1_DATE;
            DateTime T2_DATE;
            DateTime T3_DATE;
            DateTime T4_DATE;
            DateTime T5_DATE;

            // The six date variables are declared outside the loop, but each is assigned in every
            // pass before it is read.
            for (int i = 0; i < ct.Rows.Count; i++)
            {
                CCRMDataSet.CASERow CL = (CCRMDataSet.CASERow)ct.Rows[i];

                // Each nullable date is checked on its own. A case with only T3_DATE null gets 1
                // January 1900 for T3 and keeps its real values for the rest.
                if (!CL.IsCONTRACT_DATENull())
                {
                    CONTRACT_DATE = CL.CONTRACT_DATE;
                }
                else {
                    CONTRACT_DATE = Convert.ToDateTime("1-1-1900");
                }

                if (!CL.IsT1_DATENull()){
                    T1_DATE = CL.T1_DATE;
                }else
                {
                    T1_DATE = Convert.ToDateTime("1-1-1900");
                }

                if (!CL.IsT2_DATENull()){
                    T2_DATE = CL.T2_DATE;
                }
                else {
                    T2_DATE = Convert.ToDateTime("1-1-1900");
                }

                if (!CL.IsT3_DATENull()) {
                    T3_DATE = CL.T3_DATE;
                }
                else{
                    T3_DATE = Convert.ToDateTime("1-1-1900");
                }

                if (!CL.IsT4_DATENull()) {
                    T4_DATE = CL.T4_DATE;
                }
                else{
                    T4_DATE = Convert.ToDateTime("1-1-1900");
                }

                if (!CL.IsT5_DATENull()) {
                    T5_DATE = CL.T5_DATE;
                }
                else {
                    T5_DATE = Convert.ToDateTime("1-1-1900");
                }
                
                try {
            // Columns without an Is...Null check are read through typed getters. A null there
            // throws into the catch below, and the project is counted and logged.
            c2a.Insert(CL.CASE_ID, CL.NAME, CL.COMPANY_ID, CL.PRIORITY_ID, CONTRACT_DATE, CL.PERIOD_ID, CL.CREATED, CL.CHANGED, GetNewUserId(CL.CREATED_BY), GetNewUserId(CL.CHANGED_BY), GetNewUserId(CL.OWNER), CL.GOAL, Convert.ToDecimal(CL.BUDGET), Convert.ToDecimal(CL.FORECAST), Convert.ToDecimal(CL.REALISED), Convert.ToDecimal(CL.WEIGHT), ToBool(CL.CLOSED), CL.PROJECT_KEY, CL.LOCATION_CODE, ToBool(CL.CONFIDENTIAL), CL.CAMPAIGN_ID, CL.LEAD_RATING, CL.WON_LOST, CL.WL_REASON, CL.PROJECT_TYPE_ID, T1_DATE, ToBool(CL.T1), GetNewUserId(CL.T1_USER), T2_DATE, ToBool(CL.T2), GetNewUserId(CL.T2_USER), T3_DATE, ToBool(CL.T3), GetNewUserId(CL.T3_USER), T4_DATE, ToBool(CL.T4), GetNewUserId(CL.T4_USER), T5_DATE, ToBool(CL.T5), GetNewUserId(CL.T5_USER));
            
                 } catch (System.Exception ex) { ExCount++; LogError(ex); }


                // Outside the try, so a case that fails to insert still moves the bar.
                progressBarControl1.Increment(1);
                System.Windows.Forms.Application.DoEvents();
            }

            c2a.Update(c2ct);

            progressBarControl1.Position = 0;

            CheckText();
        }

        private void simpleButton22_Click(object sender, EventArgs e)
        {
            MigrateProjectCrew();
        }

        /// <summary>
        /// Copies project team memberships: CASE_ID, the user mapped through GetNewUserId, and
        /// ROLEPART for each row.
        /// </summary>
        private void MigrateProjectCrew()
        {
            LogText("Project Teams");

            progressBarControl1.Position = 0;

            CRMManager.CCRMDataSetTableAdapters.CASE_CREWTableAdapter ca = new CRMManager.CCRMDataSetTableAdapters.CASE_CREWTableAdapter();
            CCRMDataSet.CASE_CREWDataTable ct = new CCRMDataSet.CASE_CREWDataTable();
            ca.Fill(ct);
            BindingSource bs = new BindingSource();
            bs.DataSource = ca;
            bs.MoveFirst();

            CRMManager.CASHNET2DataSetTableAdapters.ProjectTeamTableAdapter c2a = new CRMManager.CASHNET2DataSetTableAdapters.ProjectTeamTableAdapter();
            CASHNET2DataSet.ProjectTeamDataTable c2ct = new CASHNET2DataSet.ProjectTeamDataTable();
            c2a.Fill(c2ct);

            BindingSource b2s = new BindingSource();

            progressBarControl1.Properties.Maximum = ct.Rows.Count;
            int i=0;
            // A while loop whose counter is advanced outside the try.
            while (i < ct.Rows.Count)
            {
                try
                {
                    CCRMDataSet.CASE_CREWRow CL = (CCRMDataSet.CASE_CREWRow)ct.Rows[i];

                    c2a.Insert(CL.CASE_ID, GetNewUserId(CL.USER_ID), CL.ROLEPART);
                    // Inside the try, so only rows that insert move the bar. With 50 rows and 2
                    // failures, it reaches 48 before the reset.
                    progressBarControl1.Increment(1);
                    System.Windows.Forms.Application.DoEvents();
                }
                catch (System.Exception ex)
                {
                    ExCount++; LogError(ex);
                }
                // Kept outside the try so a failing row still advances the index. Inside the try,
                // the first failure would repeat the same row forever.
                i++;
            }

            c2a.Update(c2ct);

            progressBarControl1.Position = 0;

            CheckText();
        }

        /// <summary>
        /// Starts MigrateCampaigns on the UI thread.
        /// </summary>
        private void simpleButton27_Click(object sender, EventArgs e)
        {
            MigrateCampaigns();
        }

        #endregion

    }
}
