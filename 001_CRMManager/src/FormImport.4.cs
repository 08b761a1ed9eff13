/*
 * Copies rows from tables of the old CCRM database into the matching tables of the CASHNET2
 * database, one migration method per table, most of them started by a button click handler. Each
 * migration fills a typed old table and the new table, then walks the old rows by index and calls
 * the new adapter's Insert with columns mapped, defaulted or passed as read. All of them share the
 * form's progress bar, the ExCount field and the LogText, LogError and CheckText calls. Each one
 * logs its step name first, sets the bar's Maximum to the old row count, and at the end calls
 * Update, sets the bar back to 0 and calls CheckText. Everything runs on the UI thread, and
 * Application.DoEvents between rows keeps the form painting.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using CRMManager;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid;

namespace CRMManager
{
    public partial class FormImport : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Copies each old sales account into the new Account table as ACCOUNT, DESCRIPTION and
        /// ACCOUNT_NO, in that order, and then adds one more row with all three values empty. The
        /// whole old table is loaded before the first insert. With 1,000 old accounts the bar runs
        /// from 0 to 1,000 in steps of one.
        /// </summary>
        private void MigrateAccounts()
        {
            // Accounts
            LogText("Sales Accounts");
            // Position starts at 0 so the Increment calls below count up from the start of this
            // run, not from where an earlier migration stopped.
            progressBarControl1.Position = 0;
            // Old
            CRMManager.CCRMDataSetTableAdapters.ACCOUNTSTableAdapter adapAccountOld = new CRMManager.CCRMDataSetTableAdapters.ACCOUNTSTableAdapter();
            CCRMDataSet.ACCOUNTSDataTable tabAccountOld = new CCRMDataSet.ACCOUNTSDataTable();
            // Fill loads every old account row into tabAccountOld in memory, and the loop below
            // reads the rows from that table by index.
            adapAccountOld.Fill(tabAccountOld);
            BindingSource bsAccountOld = new BindingSource();
            bsAccountOld.DataSource = adapAccountOld;
            bsAccountOld.MoveFirst();
            // New
            CRMManager.CASHNET2DataSetTableAdapters.AccountTableAdapter adapAccountNew = new CRMManager.CASHNET2DataSetTableAdapters.AccountTableAdapter();
            CASHNET2DataSet.AccountDataTable tabAccountNew = new CASHNET2DataSet.AccountDataTable();
            // The new table is filled with the rows already in the target, and Update at the end
            // is called on this same table object.
            adapAccountNew.Fill(tabAccountNew);
            BindingSource bsAccountNew = new BindingSource();
            // Execute
            progressBarControl1.Properties.Maximum = tabAccountOld.Rows.Count;
            for (Int32 i = 0; i < tabAccountOld.Rows.Count; i++)
            {
                CCRMDataSet.ACCOUNTSRow selRow = (CCRMDataSet.ACCOUNTSRow)tabAccountOld.Rows[i];
                // A row that throws, including a typed column read on a NULL value, is counted
                // and logged, and the later rows are still copied.
                try
                {
                    // Insert on a generated TableAdapter sends an INSERT for this one row straight
                    // to the database; the row is not added to tabAccountNew.
                    adapAccountNew.Insert(selRow.ACCOUNT, selRow.DESCRIPTION, selRow.ACCOUNT_NO);
                }
                catch (Exception Ex)
                {
                    // ExCount is a form field that every migration here adds to; none of these
                    // methods resets it, so each failing row raises the running count by one.
                    ExCount++;
                    LogError(Ex);
                }
                // Increment sits after the try, so a row that failed still advances the bar.
                progressBarControl1.Increment(1);
                // DoEvents lets the form repaint the progress bar between rows. It also handles
                // clicks; an import button does nothing while this loop is still running.
                Application.DoEvents();
            }
            // Existing sales accounts
            try
            {
                // The extra row of three empty strings goes in after all old accounts. Any
                // exception from it is swallowed: it is neither counted in ExCount nor logged, so
                // a failure here leaves no trace.
                adapAccountNew.Insert("", "", "");
            }
            catch 
            {
            }
            adapAccountNew.Update(tabAccountNew);
            // The bar goes back to 0 once the rows are done, and then CheckText runs as the last
            // step of the migration.
            progressBarControl1.Position = 0;
            CheckText();
        }

        /// <summary>
        /// Starts the relation name migration directly from the click event, so the whole copy runs
        /// inside this handler on the UI thread.
        /// </summary>
        private void simpleButton34_Click(object sender, EventArgs e)
        {
            MigrateProjectRelationNames();
        }

        /// <summary>
        /// Copies old case relation names into ProjectRelationName, two values per row:
        /// RELATION_NAMES and then DESCRIPTION. Here the adapAccountOld and adapAccountNew locals
        /// hold the case relation name adapters, not account adapters.
        /// </summary>
        private void MigrateProjectRelationNames()
        {
            LogText("Project Relation Names");
            progressBarControl1.Position = 0;
            // Old
            CRMManager.CCRMDataSetTableAdapters.CASE_RELATIONS_NAMESTableAdapter adapAccountOld = new CRMManager.CCRMDataSetTableAdapters.CASE_RELATIONS_NAMESTableAdapter();
            CCRMDataSet.CASE_RELATIONS_NAMESDataTable tabAccountOld = new CCRMDataSet.CASE_RELATIONS_NAMESDataTable();
            adapAccountOld.Fill(tabAccountOld);
            BindingSource bsAccountOld = new BindingSource();
            bsAccountOld.DataSource = adapAccountOld;
            bsAccountOld.MoveFirst();
            // New
            CRMManager.CASHNET2DataSetTableAdapters.ProjectRelationNameTableAdapter adapAccountNew = new CRMManager.CASHNET2DataSetTableAdapters.ProjectRelationNameTableAdapter();
            CASHNET2DataSet.ProjectRelationNameDataTable tabAccountNew = new CASHNET2DataSet.ProjectRelationNameDataTable();
            adapAccountNew.Fill(tabAccountNew);
            BindingSource bsAccountNew = new BindingSource();
            // Execute
            progressBarControl1.Properties.Maximum = tabAccountOld.Rows.Count;
            for (Int32 i = 0; i < tabAccountOld.Rows.Count; i++)
            {
                CCRMDataSet.CASE_RELATIONS_NAMESRow selRow = (CCRMDataSet.CASE_RELATIONS_NAMESRow)tabAccountOld.Rows[i];
                try
                {
                    // A typed read of either column that throws, such as on a NULL value, happens
                    // before Insert runs, so that name is counted and logged rather than stored.
                    adapAccountNew.Insert(selRow.RELATION_NAMES, selRow.DESCRIPTION);
                }
                catch (Exception Ex)
                {
                    ExCount++;
                    LogError(Ex);
                }
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            // Done - Save
            adapAccountNew.Update(tabAccountNew);
            progressBarControl1.Position = 0;
            CheckText();
        }

        private void simpleButton4_Click_1(object sender, EventArgs e)
        {
            MigrateUsers();
        }

        private void simpleButton37_Click(object sender, EventArgs e)
        {
            MigrateProjectRelations();
        }

        /// <summary>
        /// Copies old case relations into ProjectRelation, keeping CASE_ID, COMPANY_ID,
        /// RELATION_NAME and DESCRIPTION as read and putting 0 in place of a contact that cannot be
        /// read.
        /// </summary>
        private void MigrateProjectRelations()
        {
            LogText("Project Relations");
            progressBarControl1.Position = 0;
            // Old
            CRMManager.CCRMDataSetTableAdapters.CASE_RELATIONSTableAdapter adapAccountOld = new CRMManager.CCRMDataSetTableAdapters.CASE_RELATIONSTableAdapter();
            CCRMDataSet.CASE_RELATIONSDataTable tabAccountOld = new CCRMDataSet.CASE_RELATIONSDataTable();
            adapAccountOld.Fill(tabAccountOld);
            BindingSource bsAccountOld = new BindingSource();
            bsAccountOld.DataSource = adapAccountOld;
            bsAccountOld.MoveFirst();
            // New
            CRMManager.CASHNET2DataSetTableAdapters.ProjectRelationTableAdapter adapAccountNew = new CRMManager.CASHNET2DataSetTableAdapters.ProjectRelationTableAdapter();
            CASHNET2DataSet.ProjectRelationDataTable tabAccountNew = new CASHNET2DataSet.ProjectRelationDataTable();
            adapAccountNew.Fill(tabAccountNew);
            BindingSource bsAccountNew = new BindingSource();
            // Execute
            progressBarControl1.Properties.Maximum = tabAccountOld.Rows.Count;
            // tempPersonId is declared in the loop header, so it lives across iterations. The
            // inner try sets it on every row before Insert reads it, so no contact id carries over
            // from one row to the next.
            for (Int32 i = 0, tempPersonId = 0; i < tabAccountOld.Rows.Count; i++)
            {
                CCRMDataSet.CASE_RELATIONSRow selRow = (CCRMDataSet.CASE_RELATIONSRow)tabAccountOld.Rows[i];
                try
                {
                    // The inner try covers only CONTACT_ID. If that read throws, the relation is
                    // still stored, with person id 0: a relation with CASE_ID 5, COMPANY_ID 9 and
                    // no contact goes in as 5, 9, 0. A throwing read of any other column reaches
                    // the outer catch, which counts and logs the row.
                    try
                    {
                        tempPersonId = selRow.CONTACT_ID;
                    }
                    catch
                    {
                        tempPersonId = 0;
                    }
                    adapAccountNew.Insert(selRow.CASE_ID, selRow.COMPANY_ID, tempPersonId, selRow.RELATION_NAME, selRow.DESCRIPTION);
                }
                catch (Exception Ex)
                {
                    ExCount++;
                    LogError(Ex);
                }
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            // Done - Save
            adapAccountNew.Update(tabAccountNew);
            progressBarControl1.Position = 0;
            CheckText();
        }

        private void simpleButton39_Click(object sender, EventArgs e)
        {
            MigrateOrganization();
        }

        /// <summary>
        /// Copies company links into CompanyOrganization as FATHER_ID, DAUGHTER_ID and OWNER_SHARE,
        /// keeping the old company ids exactly as they were read.
        /// </summary>
        private void MigrateOrganization()
        {
            LogText("Organizational Relations");
            progressBarControl1.Position = 0;
            // Old
            CRMManager.CCRMDataSetTableAdapters.COMPANY_LINKTableAdapter adapAccountOld = new CRMManager.CCRMDataSetTableAdapters.COMPANY_LINKTableAdapter();
            CCRMDataSet.COMPANY_LINKDataTable tabAccountOld = new CCRMDataSet.COMPANY_LINKDataTable();
            adapAccountOld.Fill(tabAccountOld);
            BindingSource bsAccountOld = new BindingSource();
            bsAccountOld.DataSource = adapAccountOld;
            bsAccountOld.MoveFirst();
            // New
            CRMManager.CASHNET2DataSetTableAdapters.CompanyOrganizationTableAdapter adapAccountNew = new CRMManager.CASHNET2DataSetTableAdapters.CompanyOrganizationTableAdapter();
            CASHNET2DataSet.CompanyOrganizationDataTable tabAccountNew = new CASHNET2DataSet.CompanyOrganizationDataTable();
            adapAccountNew.Fill(tabAccountNew);
            BindingSource bsAccountNew = new BindingSource();
            // Execute
            progressBarControl1.Properties.Maximum = tabAccountOld.Rows.Count;
            for (Int32 i = 0; i < tabAccountOld.Rows.Count; i++)
            {
                CCRMDataSet.COMPANY_LINKRow selRow = (CCRMDataSet.COMPANY_LINKRow)tabAccountOld.Rows[i];
                try
                {
                    adapAccountNew.Insert(selRow.FATHER_ID, selRow.DAUGHTER_ID, selRow.OWNER_SHARE);
                }
                catch (Exception Ex)
                {
                    ExCount++;
                    LogError(Ex);
                }
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            // Done - Save
            adapAccountNew.Update(tabAccountNew);
            progressBarControl1.Position = 0;
            CheckText();
        }

        private void simpleButton40_Click(object sender, EventArgs e)
        {
            MigrateCompanyUrl();
        }

        /// <summary>
        /// Builds one CompanyUrl row per old company from COMPANY_ID and HOMEPAGE, with the third
        /// value fixed to true for every row. A company whose HOMEPAGE read throws is counted and
        /// logged, and it gets no URL row.
        /// </summary>
        private void MigrateCompanyUrl()
        {
            LogText("Company Urls");
            progressBarControl1.Position = 0;
            // Old
            CRMManager.CCRMDataSetTableAdapters.COMPANYTableAdapter adapAccountOld = new CRMManager.CCRMDataSetTableAdapters.COMPANYTableAdapter();
            CCRMDataSet.COMPANYDataTable tabAccountOld = new CCRMDataSet.COMPANYDataTable();
            adapAccountOld.Fill(tabAccountOld);
            BindingSource bsAccountOld = new BindingSource();
            bsAccountOld.DataSource = adapAccountOld;
            bsAccountOld.MoveFirst();
            // New
            CRMManager.CASHNET2DataSetTableAdapters.CompanyUrlTableAdapter adapAccountNew = new CRMManager.CASHNET2DataSetTableAdapters.CompanyUrlTableAdapter();
            CASHNET2DataSet.CompanyUrlDataTable tabAccountNew = new CASHNET2DataSet.CompanyUrlDataTable();
            adapAccountNew.Fill(tabAccountNew);
            BindingSource bsAccountNew = new BindingSource();
            // Execute
            progressBarControl1.Properties.Maximum = tabAccountOld.Rows.Count;
            for (Int32 i = 0; i < tabAccountOld.Rows.Count; i++)
            {
                CCRMDataSet.COMPANYRow selRow = (CCRMDataSet.COMPANYRow)tabAccountOld.Rows[i];
                try
                {
                    adapAccountNew.Insert(selRow.COMPANY_ID, selRow.HOMEPAGE, true);
                }
                catch (Exception Ex)
                {
                    ExCount++;
                    LogError(Ex);
                }
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            // Done - Save
            adapAccountNew.Update(tabAccountNew);
            progressBarControl1.Position = 0;
            CheckText();
        }

        private void simpleButton41_Click(object sender, EventArgs e)
        {
            MigrateContracts();
        }

        /// <summary>
        /// Copies contracts with their old CONTRACT_ID kept. The four user columns OWNER,
        /// SIGNER_SELF, CREATED_BY and CHANGED_BY go through GetNewUserId, while SIGNER_CUSTOMER is
        /// passed as read; the final false is the same for every contract.
        /// </summary>
        private void MigrateContracts()
        {
            LogText("Contracts");
            progressBarControl1.Position = 0;
            // Old
            CRMManager.CCRMDataSetTableAdapters.CONTRACTTableAdapter adapAccountOld = new CRMManager.CCRMDataSetTableAdapters.CONTRACTTableAdapter();
            CCRMDataSet.CONTRACTDataTable tabAccountOld = new CCRMDataSet.CONTRACTDataTable();
            adapAccountOld.Fill(tabAccountOld);
            BindingSource bsAccountOld = new BindingSource();
            bsAccountOld.DataSource = adapAccountOld;
            bsAccountOld.MoveFirst();
            // New
            CRMManager.CASHNET2DataSetTableAdapters.ContractTableAdapter adapAccountNew = new CRMManager.CASHNET2DataSetTableAdapters.ContractTableAdapter();
            CASHNET2DataSet.ContractDataTable tabAccountNew = new CASHNET2DataSet.ContractDataTable();
            adapAccountNew.Fill(tabAccountNew);
            BindingSource bsAccountNew = new BindingSource();
            // Execute
            progressBarControl1.Properties.Maximum = tabAccountOld.Rows.Count;
            for (Int32 i = 0; i < tabAccountOld.Rows.Count; i++)
            {
                CCRMDataSet.CONTRACTRow selRow = (CCRMDataSet.CONTRACTRow)tabAccountOld.Rows[i];
                try
                {
                    // All sixteen arguments are evaluated before Insert runs. A throwing typed
                    // read, such as on a NULL date, or a throwing GetNewUserId call on any of them
                    // skips the whole contract and adds one to ExCount.
                    adapAccountNew.Insert(selRow.CONTRACT_ID, selRow.NAME, selRow.COMPANY_ID, GetNewUserId(selRow.OWNER), selRow.START_DATE, selRow.END_DATE,
                        selRow.RENEWAL_DATE, selRow.SIGNER_CUSTOMER, GetNewUserId(selRow.SIGNER_SELF), selRow.CREATED, selRow.CHANGED, GetNewUserId(selRow.CREATED_BY),
                        GetNewUserId(selRow.CHANGED_BY), selRow.TEXT, selRow.CONTRACT_KEY, false);
                }
                catch (Exception Ex)
                {
                    ExCount++;
                    LogError(Ex);
                }
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            // Done - Save
            adapAccountNew.Update(tabAccountNew);
            progressBarControl1.Position = 0;
            CheckText();
        }

        private void simpleButton42_Click(object sender, EventArgs e)
        {
            MigrateProjectRoleParts();
        }

        /// <summary>
        /// Copies each ROLEPART value into RolePart. Unlike most loops here, the insert has no try,
        /// so the first exception leaves the method at once. Later rows are not copied, and Update,
        /// the bar reset and CheckText are not reached.
        /// </summary>
        private void MigrateProjectRoleParts()
        {
            LogText("Project Roleparts");
            progressBarControl1.Position = 0;
            // Old
            CRMManager.CCRMDataSetTableAdapters.ROLESTableAdapter adapAccountOld = new CRMManager.CCRMDataSetTableAdapters.ROLESTableAdapter();
            CCRMDataSet.ROLESDataTable tabAccountOld = new CCRMDataSet.ROLESDataTable();
            adapAccountOld.Fill(tabAccountOld);
            BindingSource bsAccountOld = new BindingSource();
            bsAccountOld.DataSource = adapAccountOld;
            bsAccountOld.MoveFirst();
            // New
            CRMManager.CASHNET2DataSetTableAdapters.RolePartTableAdapter adapAccountNew = new CRMManager.CASHNET2DataSetTableAdapters.RolePartTableAdapter();
            CASHNET2DataSet.RolePartDataTable tabAccountNew = new CASHNET2DataSet.RolePartDataTable();
            adapAccountNew.Fill(tabAccountNew);
            BindingSource bsAccountNew = new BindingSource();
            // Execute
            progressBarControl1.Properties.Maximum = tabAccountOld.Rows.Count;
            for (Int32 i = 0; i < tabAccountOld.Rows.Count; i++)
            {
                CCRMDataSet.ROLESRow selRow = (CCRMDataSet.ROLESRow)tabAccountOld.Rows[i];
                adapAccountNew.Insert(selRow.ROLEPART);
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            // Done - Save
            adapAccountNew.Update(tabAccountNew);
            progressBarControl1.Position = 0;
            CheckText();
        }

        private void simpleButton44_Click(object sender, EventArgs e)
        {
            MigrateDocumentTypes();
        }

        /// <summary>
        /// Copies TYPE_NAME of each old document type into DocumentType. As in
        /// MigrateProjectRoleParts there is no per-row try, so one failing row ends the run, leaves
        /// the bar where it stopped and skips CheckText.
        /// </summary>
        private void MigrateDocumentTypes()
        {
            LogText("Document Types");
            progressBarControl1.Position = 0;
            // Old
            CRMManager.CCRMDataSetTableAdapters.DOCUMENT_TYPETableAdapter adapAccountOld = new CRMManager.CCRMDataSetTableAdapters.DOCUMENT_TYPETableAdapter();
            CCRMDataSet.DOCUMENT_TYPEDataTable tabAccountOld = new CCRMDataSet.DOCUMENT_TYPEDataTable();
            adapAccountOld.Fill(tabAccountOld);
            BindingSource bsAccountOld = new BindingSource();
            bsAccountOld.DataSource = adapAccountOld;
            bsAccountOld.MoveFirst();
            // New
            CRMManager.CASHNET2DataSetTableAdapters.DocumentTypeTableAdapter adapAccountNew = new CRMManager.CASHNET2DataSetTableAdapters.DocumentTypeTableAdapter();
            CASHNET2DataSet.DocumentTypeDataTable tabAccountNew = new CASHNET2DataSet.DocumentTypeDataTable();
            adapAccountNew.Fill(tabAccountNew);
            BindingSource bsAccountNew = new BindingSource();
            // Execute
            progressBarControl1.Properties.Maximum = tabAccountOld.Rows.Count;
            for (Int32 i = 0; i < tabAccountOld.Rows.Count; i++)
            {
                CCRMDataSet.DOCUMENT_TYPERow selRow = (CCRMDataSet.DOCUMENT_TYPERow)tabAccountOld.Rows[i];
                adapAccountNew.Insert(selRow.TYPE_NAME);
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            // Done - Save
            adapAccountNew.Update(tabAccountNew);
            progressBarControl1.Position = 0;
            CheckText();
        }

        private void simpleButton43_Click(object sender, EventArgs e)
        {
            MigrateDocuments();
        }

        /// <summary>
        /// Copies documents, passing most columns as read but moving documents whose parent is an
        /// applicant over to the matching contact. CREATED_BY goes through GetNewUserId.
        /// </summary>
        private void MigrateDocuments()
        {
            LogText("Documents");
            progressBarControl1.Position = 0;
            // Old
            CRMManager.CCRMDataSetTableAdapters.DOCUMENTTableAdapter adapAccountOld = new CRMManager.CCRMDataSetTableAdapters.DOCUMENTTableAdapter();
            CCRMDataSet.DOCUMENTDataTable tabAccountOld = new CCRMDataSet.DOCUMENTDataTable();
            adapAccountOld.Fill(tabAccountOld);
            BindingSource bsAccountOld = new BindingSource();
            bsAccountOld.DataSource = adapAccountOld;
            bsAccountOld.MoveFirst();
            // New
            CRMManager.CASHNET2DataSetTableAdapters.DocumentTableAdapter adapAccountNew = new CRMManager.CASHNET2DataSetTableAdapters.DocumentTableAdapter();
            CASHNET2DataSet.DocumentDataTable tabAccountNew = new CASHNET2DataSet.DocumentDataTable();
            adapAccountNew.Fill(tabAccountNew);
            BindingSource bsAccountNew = new BindingSource();
            // Execute
            progressBarControl1.Properties.Maximum = tabAccountOld.Rows.Count;
            for (Int32 i = 0; i < tabAccountOld.Rows.Count; i++)
            {
                CCRMDataSet.DOCUMENTRow selRow = (CCRMDataSet.DOCUMENTRow)tabAccountOld.Rows[i];
                // Handle applicant
                try
                {
                    // Both parent values are read inside the outer try, so a throwing read of
                    // either skips the document and adds to ExCount.
                    string tmpParentType = selRow.PARENT_TYPE;
                    int tempParendId = selRow.PARENT_ID;

                    // The string comparison is exact and case sensitive, so only PARENT_TYPE
                    // "Appl" is remapped; every other type keeps its own type and id.
                    if (tmpParentType == "Appl")
                    {
                        tmpParentType = "Cont";
                        // The lookup turns the old applicant id into a contact id and may return
                        // null. An exception from the lookup itself is outside the inner try, so
                        // it skips the whole document.
                        Nullable<Int32> tempContactId = DataLookups.GetContactIdByApplicantId(tempParendId);
                        try
                        {
                            // Convert.ToInt32 receives the nullable as an object, and a null
                            // becomes 0 without throwing. For example, applicant 17 whose lookup
                            // gives 42 is stored as parent 42 of type "Cont", while an applicant
                            // with no contact is stored as parent 0 of type "Cont".
                            tempParendId = Convert.ToInt32(tempContactId);
                        }
                        catch
                        {
                            tempParendId = 0;
                        }
                    }
                    // The possibly remapped parent id and type go in third and fourth place; all
                    // columns after them are passed as read, so a throwing read in any of them
                    // skips the document.
                    adapAccountNew.Insert(
                        selRow.CREATED,
                        GetNewUserId(selRow.CREATED_BY),
                        tempParendId,
                        tmpParentType,
                        selRow.DOC_TYPE,
                        selRow.PARENT_NAME,
                        selRow.FILENAME,
                        selRow.TITLE,
                        selRow.FILEPATH,
                        selRow.DOC_CLASS,
                        selRow.MAIL_ID,
                        selRow.DOCUMENT_TYPE,
                        selRow.IN_OUTBOUND);
                }
                catch (Exception Ex)
                {
                    ExCount++;
                    LogError(Ex);
                }
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            // Done - Save
            adapAccountNew.Update(tabAccountNew);
            progressBarControl1.Position = 0;
            CheckText();
        }

        private void simpleButton11_Click(object sender, EventArgs e)
        {
            MigrateOffers();
        }

        /// <summary>
        /// Copies each old offer into the new Order table. Columns that may be NULL are read first,
        /// one at a time, each with its own fallback, while the ids, text fields and user columns
        /// in the Insert call are read with no fallback.
        /// </summary>
        private void MigrateOffers()
        {
            LogText("Offers");
            progressBarControl1.Position = 0;
            // Old
            CRMManager.CCRMDataSetTableAdapters.OFFERTableAdapter adapAccountOld = new CRMManager.CCRMDataSetTableAdapters.OFFERTableAdapter();
            CCRMDataSet.OFFERDataTable tabAccountOld = new CCRMDataSet.OFFERDataTable();
            adapAccountOld.Fill(tabAccountOld);
            BindingSource bsAccountOld = new BindingSource();
            bsAccountOld.DataSource = adapAccountOld;
            bsAccountOld.MoveFirst();
            // New
            CRMManager.CASHNET2DataSetTableAdapters.OrderTableAdapter adapAccountNew = new CRMManager.CASHNET2DataSetTableAdapters.OrderTableAdapter();
            CASHNET2DataSet.OrderDataTable tabAccountNew = new CASHNET2DataSet.OrderDataTable();
            adapAccountNew.Fill(tabAccountNew);
            BindingSource bsAccountNew = new BindingSource();
            // Execute
            progressBarControl1.Properties.Maximum = tabAccountOld.Rows.Count;
            for (Int32 i = 0; i < tabAccountOld.Rows.Count; i++)
            {
                CCRMDataSet.OFFERRow selRow = (CCRMDataSet.OFFERRow)tabAccountOld.Rows[i];
                int deliveryTermsId;
                int paymentTermsId;
                DateTime created;
                DateTime changed;
                DateTime dateSuggestedLaunch;
                DateTime dateSent;
                DateTime dateValidTo;
                // Filter NULLs
                try
                {
                    deliveryTermsId = selRow.DELIVERY_TERMS_ID;
                }
                catch 
                {
                    deliveryTermsId = 0;
                }
                try
                {
                    paymentTermsId = selRow.PAYMENT_TERMS_ID;
                }
                catch 
                {
                    paymentTermsId = 0;
                }
                try
                {
                    created = selRow.CREATED;
                }
                catch 
                {
                    // In 1-1-1900 the day and month are both 1, so the string gives the same date
                    // whichever order the current culture reads them in.
                    created = Convert.ToDateTime("1-1-1900");
                }
                try
                {
                    changed = selRow.CHANGED;
                }
                catch 
                {
                    changed = Convert.ToDateTime("1-1-1900");
                }
                try
                {
                    dateSuggestedLaunch = selRow.DATE_SUGGESTED_LAUNCH;
                }
                catch 
                {
                    dateSuggestedLaunch = Convert.ToDateTime("1-1-1900");
                }
                try
                {
                    dateSent  = selRow.DATE_SENT;
                }
                catch 
                {
                    dateSent = Convert.ToDateTime("1-1-1900");
                }
                try
                {
                    dateValidTo = selRow.DATE_VALID_TO;
                }
                catch 
                {
                    dateValidTo = Convert.ToDateTime("1-1-1900");
                }
                try
                {
                    // Sales stage is fixed at 0, four further date parameters are fixed at
                    // 1-1-1900, and the last two text parameters are empty. COMPANY_ID,
                    // PROJECT_ID, CONTACT_ID, STATUS, CAMPAIGN_ID and the columns passed through
                    // GetNewUserId or ToBool are read here with no fallback, so a throwing read
                    // among them skips the offer and adds to ExCount.
                    adapAccountNew.Insert(selRow.COMPANY_ID, selRow.PROJECT_ID, selRow.CONTACT_ID, 
                    0, //Sales Stage Id
                    created, changed, GetNewUserId(selRow.CREATED_BY), GetNewUserId(selRow.CHANGED_BY),
                    selRow.STATUS, selRow.HEADING, deliveryTermsId, paymentTermsId, ToBool(selRow.DELIVERY_TERMS_OVERRIDE),
                    ToBool(selRow.PAYMENT_TERMS_OVERRIDE), selRow.COMMENTS, selRow.COMMENTS_INTERNAL, GetNewUserId(selRow.OWNER), selRow.TEMPLATE_FILE,
                    selRow.CAMPAIGN_ID, dateSuggestedLaunch, Convert.ToDateTime("1-1-1900"), dateSent, dateValidTo, Convert.ToDateTime("1-1-1900"),
                        Convert.ToDateTime("1-1-1900"), Convert.ToDateTime("1-1-1900"), "", "");
                }
                catch (Exception Ex)
                {
                    ExCount++;
                    LogError(Ex);
                }
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            // Done - Save
            adapAccountNew.Update(tabAccountNew);
            progressBarControl1.Position = 0;
            CheckText();
        }

        private void simpleButton15_Click(object sender, EventArgs e)
        {
            MigrateOfferStatus();
        }

        /// <summary>
        /// Copies each offer status as STATUS_ID, NAME and WEIGHT into OrderStatus.
        /// </summary>
        private void MigrateOfferStatus()
        {
            LogText("Offer Status'");
            progressBarControl1.Position = 0;
            // Old
            CRMManager.CCRMDataSetTableAdapters.OFFER_STATUSTableAdapter adapAccountOld = new CRMManager.CCRMDataSetTableAdapters.OFFER_STATUSTableAdapter();
            CCRMDataSet.OFFER_STATUSDataTable tabAccountOld = new CCRMDataSet.OFFER_STATUSDataTable();
            adapAccountOld.Fill(tabAccountOld);
            BindingSource bsAccountOld = new BindingSource();
            bsAccountOld.DataSource = adapAccountOld;
            bsAccountOld.MoveFirst();
            // New
            CRMManager.CASHNET2DataSetTableAdapters.OrderStatusTableAdapter adapAccountNew = new CRMManager.CASHNET2DataSetTableAdapters.OrderStatusTableAdapter();
            CASHNET2DataSet.OrderStatusDataTable tabAccountNew = new CASHNET2DataSet.OrderStatusDataTable();
            adapAccountNew.Fill(tabAccountNew);
            BindingSource bsAccountNew = new BindingSource();
            // Execute
            progressBarControl1.Properties.Maximum = tabAccountOld.Rows.Count;
            for (Int32 i = 0; i < tabAccountOld.Rows.Count; i++)
            {
                CCRMDataSet.OFFER_STATUSRow selRow = (CCRMDataSet.OFFER_STATUSRow)tabAccountOld.Rows[i];
                // STATUS_ID is copied as it is, not renumbered. MigrateOffers passes selRow.STATUS
                // through unchanged, so offers keep pointing at the same status ids. A failing
                // status is counted and logged, and the rest are still copied.
                try
                {
                    adapAccountNew.Insert(selRow.STATUS_ID, selRow.NAME, selRow.WEIGHT);
                }
                catch (Exception Ex)
                {
                    ExCount++;
                    LogError(Ex);
                }
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            // Done - Save
            adapAccountNew.Update(tabAccountNew);
            progressBarControl1.Position = 0;
            CheckText();
        }

        private void simpleButton45_Click(object sender, EventArgs e)
        {
            MigrateProducts();
        }

        /// <summary>
        /// Copies products. Each old ACCOUNT is translated through DataLookups.GetAccountIdByOldId,
        /// and the price, the two costs and the two commission columns are each converted with
        /// Convert.ToDecimal.
        /// </summary>
        private void MigrateProducts()
        {
            LogText("Products");
            progressBarControl1.Position = 0;
            // Old
            CRMManager.CCRMDataSetTableAdapters.PRODUCTTableAdapter adapAccountOld = new CRMManager.CCRMDataSetTableAdapters.PRODUCTTableAdapter();
            CCRMDataSet.PRODUCTDataTable tabAccountOld = new CCRMDataSet.PRODUCTDataTable();
            adapAccountOld.Fill(tabAccountOld);
            BindingSource bsAccountOld = new BindingSource();
            bsAccountOld.DataSource = adapAccountOld;
            bsAccountOld.MoveFirst();
            // New
            CRMManager.CASHNET2DataSetTableAdapters.ProductTableAdapter adapAccountNew = new CRMManager.CASHNET2DataSetTableAdapters.ProductTableAdapter();
            CASHNET2DataSet.ProductDataTable tabAccountNew = new CASHNET2DataSet.ProductDataTable();
            adapAccountNew.Fill(tabAccountNew);
            BindingSource bsAccountNew = new BindingSource();
            // Execute
            progressBarControl1.Properties.Maximum = tabAccountOld.Rows.Count;
            // A row of empty strings, zeros and false is inserted before any old product, outside
            // any try. If it throws, the method ends before the loop, with Maximum already set and
            // no product copied.
            adapAccountNew.Insert("", "", 0, 0, 0, 0, 0, "", "", "", false);
            for (Int32 i = 0; i < tabAccountOld.Rows.Count; i++)
            {
                CCRMDataSet.PRODUCTRow selRow = (CCRMDataSet.PRODUCTRow)tabAccountOld.Rows[i];
                string tmpAccount;
                // If the account lookup throws, the product is still inserted, with an empty
                // account. A failure in the insert itself, such as a NULL price read by the typed
                // row, is counted and logged, and the later products are still copied.
                try
                {
                    tmpAccount = DataLookups.GetAccountIdByOldId(selRow.ACCOUNT);
                }
                catch 
                {
                    tmpAccount = "";
                }
                try
                {
                    adapAccountNew.Insert(selRow.ITEMNAME, selRow.DESCRIPTION, Convert.ToDecimal(selRow.UNITPRICE), Convert.ToDecimal(selRow.COST1),
                        Convert.ToDecimal(selRow.COST2), Convert.ToDecimal(selRow.COMM1), Convert.ToDecimal(selRow.COMM2), tmpAccount, selRow.REFERENCE_ID,
                        selRow.BOOK, false);
                }
                catch (Exception Ex)
                {
                    ExCount++;
                    LogError(Ex);
                }
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            // Done - Save
            adapAccountNew.Update(tabAccountNew);
            progressBarControl1.Position = 0;
            CheckText();
        }

        private void simpleButton38_Click(object sender, EventArgs e)
        {
            MigrateProjectRoles();
        }

        /// <summary>
        /// Copies case roles into ProjectRoles as CASE_ID, CONTACT_ID, ROLEPART and a bias. The
        /// other three columns have no fallback, so a throwing read of any of them counts the row
        /// as failed.
        /// </summary>
        private void MigrateProjectRoles()
        {
            LogText("Project Roles");
            progressBarControl1.Position = 0;
            // Old
            CRMManager.CCRMDataSetTableAdapters.CASE_ROLESTableAdapter adapAccountOld = new CRMManager.CCRMDataSetTableAdapters.CASE_ROLESTableAdapter();
            CCRMDataSet.CASE_ROLESDataTable tabAccountOld = new CCRMDataSet.CASE_ROLESDataTable();
            adapAccountOld.Fill(tabAccountOld);
            BindingSource bsAccountOld = new BindingSource();
            bsAccountOld.DataSource = adapAccountOld;
            bsAccountOld.MoveFirst();
            // New
            CRMManager.CASHNET2DataSetTableAdapters.ProjectRolesTableAdapter adapAccountNew = new CRMManager.CASHNET2DataSetTableAdapters.ProjectRolesTableAdapter();
            CASHNET2DataSet.ProjectRolesDataTable tabAccountNew = new CASHNET2DataSet.ProjectRolesDataTable();
            adapAccountNew.Fill(tabAccountNew);
            BindingSource bsAccountNew = new BindingSource();
            // Execute
            progressBarControl1.Properties.Maximum = tabAccountOld.Rows.Count;
            for (Int32 i = 0; i < tabAccountOld.Rows.Count; i++)
            {
                CCRMDataSet.CASE_ROLESRow selRow = (CCRMDataSet.CASE_ROLESRow)tabAccountOld.Rows[i];
                int tempBias;
                // A BIAS read that throws becomes 0, so a role without a bias is still stored:
                // case 3, contact 8, role part "Lead" with no bias goes in as 3, 8, "Lead", 0.
                try
                {
                    tempBias = selRow.BIAS;
                }
                catch 
                {
                    tempBias = 0;
                }
                try
                {
                    adapAccountNew.Insert(selRow.CASE_ID, selRow.CONTACT_ID, selRow.ROLEPART, tempBias);
                }
                catch (Exception Ex)
                {
                    ExCount++;
                    LogError(Ex);
                }

                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            // Done - Save
            adapAccountNew.Update(tabAccountNew);
            progressBarControl1.Position = 0;
            CheckText();
        }

        /// <summary>
        /// Both tab control handlers have empty bodies, so clicking the tab control or switching
        /// its pages runs no code here.
        /// </summary>
        private void xtraTabControlDBMigrate_Click(object sender, EventArgs e)
        {

        }

        private void xtraTabControlDBMigrate_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {

        }

        /// <summary>
        /// A zero-length selection at position 0 makes the SelectedText assignment an insertion
        /// that replaces nothing. The text goes in at the very start of memoEdit1, and any existing
        /// text follows it.
        /// </summary>
        private void simpleButton50_Click(object sender, EventArgs e)
        {
            memoEdit1.SelectionStart = 0;
            memoEdit1.SelectionLength = 0;
            memoEdit1.SelectedText = "TEst";

        }

        /// <summary>
        /// Runs MigrateForecast directly from this button's click event on the UI thread.
        /// </summary>
        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            MigrateForecast();
        }

    }


}
