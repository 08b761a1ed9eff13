/*
 * Copies the CRM records of a second database, chosen by alias, into the current one and logs
 * progress in the memo box. The button handler first checks that every source user exists in the
 * target. It then resets the id translation tables and runs the import steps in a fixed order.
 * Each step reads all source rows, creates each record in the target, copies matching columns onto
 * it and stores the old-to-new id pair. Later steps look up parent ids in the tables filled by
 * earlier steps, so companies must come before contacts and projects, and activities must come
 * before campaign targets and documents.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using CRMManager.Properties;

namespace CRMManager.Wizards
{
    public partial class fMergeExternal : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set by CheckUsers when the source has a user the target lacks, and the button handler
        /// then stops before any record is written. It is reset at the start of each check, so a
        /// failed run does not block the next one.
        /// </summary>
        bool _Abort = false;
        /// <summary>
        /// These map old record ids from the merged database to the ids created in the current one.
        /// They are made afresh for each import and are filled one entity type at a time during
        /// it.
        /// </summary>
        private CRMManager.Merge.TransDS.CompanyTransDataTable TransCompany;
        private CRMManager.Merge.TransDS.ContactTransDataTable TransContact;
        private CRMManager.Merge.TransDS.ProjectTransDataTable TransProject;
        private CRMManager.Merge.TransDS.CampaignTransDataTable TransCampaign;
        private CRMManager.Merge.TransDS.ActivityTransDataTable TransActivity;
        public fMergeExternal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Refills the alias combo from FMain.aliases when utilities.GetAliases reports success,
        /// and empties it otherwise. Clearing first keeps repeated calls from listing an alias
        /// twice.
        /// </summary>
        public void GetAliases()
        {
            if (utilities.GetAliases())
            {
                repositoryItemComboBoxAlias.Items.Clear();
                foreach (string s in FMain.aliases)
                {
                    repositoryItemComboBoxAlias.Items.Add(s);
                }
            }
            else
            {
                repositoryItemComboBoxAlias.Items.Clear();
            }
        }

        /// <summary>
        /// Runs each time the alias editor opens, so the list reflects the aliases known at that
        /// moment rather than when the form loaded.
        /// </summary>
        private void barEditItem1_ShowingEditor(object sender, ItemCancelEventArgs e)
        {
            GetAliases();
        }

        /// <summary>
        /// The chosen alias becomes the import source for the whole form, and ImportCompanies also
        /// writes it into each company's MergedFrom tag. Settings are reloaded before the
        /// connection test. A failed test only shows a warning, and the alias stays set.
        /// </summary>
        private void barEditItem1_EditValueChanged(object sender, EventArgs e)
        {
            // The cast yields null when the editor is cleared.
            FMain.AliasImport = (string)barEditItemAlias.EditValue;
            Settings.Default.Reload();
            if (!utilities.TestConnection2())
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(global::MultiLang.ml.ml_string(146, "This database does not seem to be a CRM database"), global::MultiLang.ml.ml_string(147, "Not a CRM database"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                }
        }

        /// <summary>
        /// Appends one time-stamped line to the end of the log. Moving the caret to the end and
        /// then setting SelectedText inserts the text there without replacing anything, so "Import
        /// started" becomes a line such as "14:03:12  Import started" followed by a line break.
        /// </summary>
        private void ShowMessage(string m)
        {
            string mess;
            mess = DateTime.Now.ToLongTimeString() + "  " + m + Environment.NewLine;
            memoEdit1.SelectionStart = memoEdit1.Text.Length;
            memoEdit1.SelectedText = mess;
        }

        /// <summary>
        /// Runs the whole import on the UI thread, and Application.DoEvents in each loop keeps the
        /// form painting and the log updating. No step catches its own lookup errors, so an
        /// exception thrown in one step ends the run at that step.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowMessage("Import started");
            CheckUsers();
            if (_Abort)
            {
                return;
            }
            // Old ids mapped by an earlier import on this form belong to another source.
            fMergeExternal_Load(sender, e);
            // The order is required, because each step reads translation tables filled by the
            // steps above it. For example, ImportActivities needs company, contact, project and
            // campaign ids, and ImportDocuments reads all five tables.
            ImportCompanies();
            ImportContacts();
            ImportProjects();
            ImportCampaigns();
            ImportActivities();
            ImportCampaignTargets();
            ImportDocuments();
            ImportCompanyInfo();
            ImportContactInfo();
            ImportProjectInfo();

        }
        /// <summary>
        /// Copies project info tags and attaches each one to the new id of its project. FindByOldId
        /// returns null for an unmapped id, as the null checks elsewhere in this file show, so
        /// every ProjectId must have been imported by ImportProjects or be 0, which the seed row
        /// maps to 0.
        /// </summary>
        private void ImportProjectInfo()
        {
            int cnt = 0;
            ShowMessage("Importing project info tags");
            CRMManager.Merge.Merge3DSTableAdapters.ProjectInfoTableAdapter ta = new CRMManager.Merge.Merge3DSTableAdapters.ProjectInfoTableAdapter();
            CRMManager.Merge.Merge3DS.ProjectInfoDataTable dt = new CRMManager.Merge.Merge3DS.ProjectInfoDataTable();
            ta.Fill(dt);
            CRMManager.Merge.Merge3DSTableAdapters.QueriesTableAdapter qTa = new CRMManager.Merge.Merge3DSTableAdapters.QueriesTableAdapter();
            int projectId;
            foreach (CRMManager.Merge.Merge3DS.ProjectInfoRow r in dt.Rows)
            {
                projectId = TransProject.FindByOldId(r.ProjectId).NewId;
                qTa.InsertProjectInfo(projectId, r.Text, r.ChangedOn, r.ChangedBy, r.Value);
                cnt++;
                // Lets the form repaint and handle input between rows, because the loop runs on
                // the UI thread.
                Application.DoEvents();
                // Logs progress every 100 rows. With 250 tags the log shows "100/250 imported ..."
                // and "200/250 imported ...", followed by the final count.
                if (cnt % 100 == 0)
                {
                    ShowMessage(cnt.ToString() + "/" + dt.Rows.Count.ToString() + " imported ...");
                }
            }
            ShowMessage(cnt.ToString() + " project info tags imported");
        }


        /// <summary>
        /// Copies contact info tags. The contact must be mapped, but the company is optional: an
        /// unmapped CompanyId is stored as 0 instead of stopping the step.
        /// </summary>
        private void ImportContactInfo()
        {
            int cnt = 0;
            ShowMessage("Importing contact info tags");
            CRMManager.Merge.Merge3DSTableAdapters.ContactInfoTableAdapter ta = new CRMManager.Merge.Merge3DSTableAdapters.ContactInfoTableAdapter();
            CRMManager.Merge.Merge3DS.ContactInfoDataTable dt = new CRMManager.Merge.Merge3DS.ContactInfoDataTable();
            ta.Fill(dt);
            CRMManager.Merge.Merge3DSTableAdapters.QueriesTableAdapter qTa = new CRMManager.Merge.Merge3DSTableAdapters.QueriesTableAdapter();
            int contactId, companyId;
            foreach (CRMManager.Merge.Merge3DS.ContactInfoRow r in dt.Rows)
            {
                contactId = TransContact.FindByOldId(r.ContactId).NewId;
                companyId = 0;
                // Checked before reading NewId because FindByOldId returns null for an id that was
                // never imported. Such a tag keeps companyId 0.
                if (TransCompany.FindByOldId(r.CompanyId) != null)
                {
                    companyId = TransCompany.FindByOldId(r.CompanyId).NewId;
                }

                qTa.InsertContactInfo(contactId, r.Text, r.ChangedOn, r.ChangedBy, r.Value,companyId);
                cnt++;
                Application.DoEvents();
                if (cnt % 100 == 0)
                {
                    ShowMessage(cnt.ToString() + "/" + dt.Rows.Count.ToString() + " imported ...");
                }
            }
            ShowMessage(cnt.ToString() + " contact info tags imported");
        }

        /// <summary>
        /// Copies company info tags onto the new company ids. They are added beside the MergedFrom
        /// tag that ImportCompanies already wrote for each company.
        /// </summary>
        private void ImportCompanyInfo()
        {
            int cnt = 0;
            ShowMessage("Importing company info tags");
            CRMManager.Merge.Merge3DSTableAdapters.CompanyInfoTableAdapter ta = new CRMManager.Merge.Merge3DSTableAdapters.CompanyInfoTableAdapter();
            CRMManager.Merge.Merge3DS.CompanyInfoDataTable dt = new CRMManager.Merge.Merge3DS.CompanyInfoDataTable();
            ta.Fill(dt);
            CRMManager.Merge.Merge3DSTableAdapters.QueriesTableAdapter qTa = new CRMManager.Merge.Merge3DSTableAdapters.QueriesTableAdapter();
            int compId;
            foreach (CRMManager.Merge.Merge3DS.CompanyInfoRow r in dt.Rows)
            {
                compId = TransCompany.FindByOldId(r.CompanyId).NewId;
                qTa.InsertCompanyInfo(compId, r.Text,r.ChangedOn, r.ChangedBy, r.Value);
                cnt++;
                Application.DoEvents();
                if (cnt % 100 == 0)
                {
                    ShowMessage(cnt.ToString() + "/" + dt.Rows.Count.ToString() + " imported ...");
                }
            }
            ShowMessage(cnt.ToString() + " company info tags imported");
        }


        /// <summary>
        /// Recreates document link rows and points each one at the new id of its parent. The parent
        /// table is chosen by the four-letter ParentType. A type not listed, or a parent id with no
        /// mapping, leaves parentId at 0 instead of failing. All other columns, including the file
        /// path, are copied unchanged.
        /// </summary>
        private void ImportDocuments()
        {
            int cnt = 0;
            ShowMessage("Importing document links");
            CRMManager.Merge.Merge3DSTableAdapters.DocumentImportTableAdapter ta = new CRMManager.Merge.Merge3DSTableAdapters.DocumentImportTableAdapter();
            CRMManager.Merge.Merge3DS.DocumentImportDataTable dt = new CRMManager.Merge.Merge3DS.DocumentImportDataTable();

            CRMManager.Merge.Merge3DSTableAdapters.DocumentTableAdapter ta2 = new CRMManager.Merge.Merge3DSTableAdapters.DocumentTableAdapter();
            // Only collects the new rows for insertion and is never filled from the database.
            CRMManager.Merge.Merge3DS.DocumentDataTable dt2 = new CRMManager.Merge.Merge3DS.DocumentDataTable();

            ta.Fill(dt);

            int parentId;
            foreach (CRMManager.Merge.Merge3DS.DocumentImportRow r in dt.Rows)
            {
                parentId = 0;
                // For example, a row with ParentType "Case" and ParentId 12 is looked up in
                // TransProject. If project 12 was imported as 340, the link gets parentId 340.
                switch (r.ParentType)
                {
                    case "Comp":
                        if (TransCompany.FindByOldId(r.ParentId) != null)
                        {
                            parentId = TransCompany.FindByOldId(r.ParentId).NewId;
                        }
                        else
                        {
                            parentId = 0;
                        }
                        break;
                    case "Case":
                        if (TransProject.FindByOldId(r.ParentId) != null)
                        {
                            parentId = TransProject.FindByOldId(r.ParentId).NewId;
                        }
                        else
                        {
                            parentId = 0;
                        }
                        break;
                    case "Acti":
                        if (TransActivity.FindByOldId(r.ParentId) != null)
                        {
                            parentId = TransActivity.FindByOldId(r.ParentId).NewId;
                        }
                        else
                        {
                            parentId = 0;
                        }
                        break;
                    case "Camp":
                        if (TransCampaign.FindByOldId(r.ParentId) != null)
                        {
                            parentId = TransCampaign.FindByOldId(r.ParentId).NewId;
                        }
                        else
                        {
                            parentId = 0;
                        }
                        break;
                    case "Cont":
                        if (TransContact.FindByOldId(r.ParentId) != null)
                        {
                            parentId = TransContact.FindByOldId(r.ParentId).NewId;
                        }
                        else
                        {
                            parentId = 0;
                        }
                        break;
                    // "Merg" and "Ddoc" parents are looked up in the campaign table, the same as
                    // "Camp".
                    case "Merg":
                        if (TransCampaign.FindByOldId(r.ParentId) != null)
                        {
                            parentId = TransCampaign.FindByOldId(r.ParentId).NewId;
                        }
                        else
                        {
                            parentId = 0;
                        }
                        break;
                    case "Ddoc":
                        if (TransCampaign.FindByOldId(r.ParentId) != null)
                        {
                            parentId = TransCampaign.FindByOldId(r.ParentId).NewId;
                        }
                        else
                        {
                            parentId = 0;
                        }
                        break;


                }
                // ParentType is kept as in the source, so the link still names the same kind of
                // parent that its new id belongs to.
                dt2.AddDocumentRow(r.CreatedOn, r.CreatedBy, parentId, r.ParentType, r.DocType, r.ParentName,
                    r.FileName, r.Title, r.Filepath, r.DocClass, r.MailId, r.Document_Type, r.InOutbound);
                // Update inserts only rows still marked as added. Because the adapter accepts
                // changes after each update by default, rows from earlier iterations are not
                // inserted again, so each call writes just this link.
                ta2.Update(dt2);
                cnt++;
                Application.DoEvents();
                if (cnt % 100 == 0)
                {
                    ShowMessage(cnt.ToString() + "/" + dt.Rows.Count.ToString() + " imported ...");
                }
            }
            ShowMessage(cnt.ToString() + " document links imported");
        }

        /// <summary>
        /// Recreates campaign targets using the new company, contact and campaign ids. Those three
        /// must be mapped, and 0 maps to 0 through the seed rows. The activity is optional and
        /// falls back to 0.
        /// </summary>
        private void ImportCampaignTargets()
        {
            int cnt = 0;
            ShowMessage("Importing campaign targets");
            CRMManager.Merge.Merge2DSTableAdapters.CampaignTargetImportTableAdapter ta = new CRMManager.Merge.Merge2DSTableAdapters.CampaignTargetImportTableAdapter();
            CRMManager.Merge.Merge2DS.CampaignTargetImportDataTable dt = new CRMManager.Merge.Merge2DS.CampaignTargetImportDataTable();

            CRMManager.Merge.Merge2DSTableAdapters.CampaignTargetTableAdapter ta2 = new CRMManager.Merge.Merge2DSTableAdapters.CampaignTargetTableAdapter();
            CRMManager.Merge.Merge2DS.CampaignTargetDataTable dt2 = new CRMManager.Merge.Merge2DS.CampaignTargetDataTable();


            ta.Fill(dt);
            int compId, contId, campId, actId;
            DateTime toc;
            DateTime fc;
            bool excl;
            string com;
            foreach (CRMManager.Merge.Merge2DS.CampaignTargetImportRow r in dt.Rows)
            {
                compId = TransCompany.FindByOldId(r.CompanyId).NewId;
                contId = TransContact.FindByOldId(r.ContactId).NewId;
                campId = TransCampaign.FindByOldId(r.CampaignId).NewId;
                actId = 0;
                // The try also covers reading ActivityId itself, so any failure leaves actId at 0.
                try
                {
                    if (TransActivity.FindByOldId(r.ActivityId) == null)
                    {
                        actId = 0;
                    }
                    else
                    {
                        actId = TransActivity.FindByOldId(r.ActivityId).NewId;
                    }
                }
                catch
                {

                }

                // Typed row getters throw when a column holds DBNull, so each optional field is
                // read inside its own try and keeps its default in that case. The string
                // "1-1-1900" means 1 January 1900 whether the culture reads the day or the month
                // first.
                toc = Convert.ToDateTime("1-1-1900");
                try
                {
                    toc = r.Touched;
                }
                catch
                {
                }
                fc = Convert.ToDateTime("1-1-1900");
                try
                {
                    fc = r.FirstCall;
                }
                catch
                {
                }
                excl = false;
                try
                {
                    excl = r.Excluded;
                }
                catch
                {
                }
                // A null Comments value becomes an empty string.
                com = "";
                try
                {
                    com = r.Comments;
                }
                catch
                {
                }


                // The target row is added to the local table here and written to the database by
                // the Update below.
                dt2.AddCampaignTargetRow(campId, contId, compId, toc, fc, excl, r.ActionOwner, r.Assigned, com, actId, r.LeadRating, r.Participating, 0, 0);

                ta2.Update(dt2);
                cnt++;
                Application.DoEvents();
                if (cnt % 100 == 0)
                {
                    ShowMessage(cnt.ToString() + "/" + dt.Rows.Count.ToString() + " imported ...");
                }
            }
            ShowMessage(cnt.ToString() + " campaign targets imported");
        }


        /// <summary>
        /// Creates each activity through spNewActivity using the mapped company, contact, project
        /// and campaign ids. It then loads the new row and copies the remaining source columns onto
        /// it by name. All four parent ids must be mapped. The old-to-new pair is stored only after
        /// the row is saved, for later use by campaign targets and documents.
        /// </summary>
        private void ImportActivities()
        {
            int cnt = 0;
            ShowMessage("Importing activities");
            CRMManager.Merge.Merge2DSTableAdapters.ActivityImportTableAdapter ta = new CRMManager.Merge.Merge2DSTableAdapters.ActivityImportTableAdapter();
            CRMManager.Merge.Merge2DS.ActivityImportDataTable dt = new CRMManager.Merge.Merge2DS.ActivityImportDataTable();

            CRMManager.Merge.Merge2DSTableAdapters.ActivityTableAdapter ta2 = new CRMManager.Merge.Merge2DSTableAdapters.ActivityTableAdapter();
            CRMManager.Merge.Merge2DS.ActivityDataTable dt2 = new CRMManager.Merge.Merge2DS.ActivityDataTable();

            ta.Fill(dt);

            CRMManager.Merge.Merge2DSTableAdapters.QueriesTableAdapter qta = new CRMManager.Merge.Merge2DSTableAdapters.QueriesTableAdapter();
            int compId, contId, projId, campId,newId;
            CRMManager.Merge.Merge2DS.ActivityRow row;
            foreach (CRMManager.Merge.Merge2DS.ActivityImportRow r in dt.Rows)
            {
                compId = TransCompany.FindByOldId(r.CompanyId).NewId;
                contId = TransContact.FindByOldId(r.ContactId).NewId;
                projId = TransProject.FindByOldId(r.ProjectId).NewId;
                campId = TransCampaign.FindByOldId(r.CampaignId).NewId;

                newId = (int)qta.spNewActivity(compId, contId, projId, campId, 0,r.TypeId, r.Subject, r.StartTime, r.FinishTime, r.CreatedBy, r.Owner);

                // Loads the single activity just created, and Rows[0] is taken as that record.
                ta2.Fill(dt2,newId);

                row = (CRMManager.Merge.Merge2DS.ActivityRow)dt2.Rows[0];

                foreach (DataColumn c in dt.Columns)
                {
                    
                    try
                    {
                        // The parent id columns and positionid are skipped, so the mapped ids set
                        // by spNewActivity are not overwritten with old source ids. A column the
                        // target lacks, or a value it rejects, throws and is passed over by the
                        // empty catch.
                        if (c.ColumnName.ToLower() != "companyid" & c.ColumnName.ToLower() != "contactid" & c.ColumnName.ToLower() != "projectid" &
                            c.ColumnName.ToLower() != "positionid" & c.ColumnName.ToLower() != "campaignid")
                        {
                            row[c.ColumnName] = r[c.ColumnName];
                        }
                    }
                    catch
                    {
                    }

                }

                ta2.Update(dt2);
                cnt++;
                Application.DoEvents();
                if (cnt % 100 == 0)
                {
                    ShowMessage(cnt.ToString() + "/" + dt.Rows.Count.ToString() + " imported ...");
                }
                TransActivity.AddActivityTransRow(r.ActivityId, newId);
            }
            ShowMessage(cnt.ToString() + " activities imported");
        }
        /// <summary>
        /// Creates each campaign from its name and creator, then copies every other source column
        /// by name. CampaignId is skipped so the new key stays, and the pair is then added to
        /// TransCampaign.
        /// </summary>
        private void ImportCampaigns()
        {
            int cnt = 0;
            ShowMessage("Importing campaigns");
            CRMManager.Merge.Merge2DSTableAdapters.CampaignImportTableAdapter ta = new CRMManager.Merge.Merge2DSTableAdapters.CampaignImportTableAdapter();
            CRMManager.Merge.Merge2DS.CampaignImportDataTable dt = new CRMManager.Merge.Merge2DS.CampaignImportDataTable();

            CRMManager.Merge.Merge2DSTableAdapters.CampaignTableAdapter ta2 = new CRMManager.Merge.Merge2DSTableAdapters.CampaignTableAdapter();
            CRMManager.Merge.Merge2DS.CampaignDataTable dt2 = new CRMManager.Merge.Merge2DS.CampaignDataTable();

            ta.Fill(dt);
            CRMManager.Merge.Merge2DSTableAdapters.QueriesTableAdapter qta = new CRMManager.Merge.Merge2DSTableAdapters.QueriesTableAdapter();
            int newId;
            CRMManager.Merge.Merge2DS.CampaignRow row ;
            foreach (CRMManager.Merge.Merge2DS.CampaignImportRow r in dt.Rows)
            {
                // This id is what FindByOldId later returns as NewId for the campaign.
                newId = (int)qta.spNewCampaign(r.Name, r.CreatedBy);

                ta2.Fill(dt2,newId);

                row = (CRMManager.Merge.Merge2DS.CampaignRow )dt2.Rows[0];

                foreach (DataColumn c in dt.Columns)
                {
                    try
                    {
                        if (c.ColumnName.ToLower() != "campaignid")
                        {
                            row[c.ColumnName] = r[c.ColumnName];
                        }
                    }
                    catch
                    {
                    }
                }

                ta2.Update(dt2);
                cnt++;
                Application.DoEvents();
                if (cnt % 100 == 0)
                {
                    ShowMessage(cnt.ToString() + "/" + dt.Rows.Count.ToString() + " imported ...");
                }
                // Campaign ids mapped here are also used for document parents of types "Merg" and
                // "Ddoc".
                TransCampaign.AddCampaignTransRow(r.CampaignId, newId);
            }
            ShowMessage(cnt.ToString() + " campaigns imported");
        }

        /// <summary>
        /// Creates each project on the new id of its company, then copies the remaining columns.
        /// CompanyId is skipped so the mapped company set by spNewProjectOnCompany stays. Each
        /// project's company must be mapped, or be 0 through the seed row.
        /// </summary>
        private void ImportProjects()
        {
            int cnt = 0;
            ShowMessage("Importing projects");
            CRMManager.Merge.Merge2DSTableAdapters.ProjectImportTableAdapter ta = new CRMManager.Merge.Merge2DSTableAdapters.ProjectImportTableAdapter();
            CRMManager.Merge.Merge2DS.ProjectImportDataTable dt = new CRMManager.Merge.Merge2DS.ProjectImportDataTable();

            CRMManager.Merge.Merge2DSTableAdapters.ProjectTableAdapter ta2 = new CRMManager.Merge.Merge2DSTableAdapters.ProjectTableAdapter();
            CRMManager.Merge.Merge2DS.ProjectDataTable dt2 = new CRMManager.Merge.Merge2DS.ProjectDataTable();

            ta.Fill(dt);
            CRMManager.Merge.Merge2DSTableAdapters.QueriesTableAdapter qta = new CRMManager.Merge.Merge2DSTableAdapters.QueriesTableAdapter();
            int compId,newId;
            CRMManager.Merge.Merge2DS.ProjectRow row;
            foreach (CRMManager.Merge.Merge2DS.ProjectImportRow r in dt.Rows)
            {
                compId = TransCompany.FindByOldId(r.CompanyId).NewId;
                newId = (int)qta.spNewProjectOnCompany(r.Name, r.CreatedBy,r.Owner, compId);

                ta2.Fill(dt2,newId);

                row = (CRMManager.Merge.Merge2DS.ProjectRow)dt2.Rows[0];

                foreach (DataColumn c in dt.Columns)
                {
                    try
                    {
                        if (c.ColumnName.ToLower() != "companyid")
                        {
                            row[c.ColumnName] = r[c.ColumnName];
                        }
                    }
                    catch
                    {
                    }
                }

                ta2.Update(dt2);
                cnt++;
                Application.DoEvents();
                if (cnt % 100 == 0)
                {
                    ShowMessage(cnt.ToString() + "/" + dt.Rows.Count.ToString() + " imported ...");
                }
                // Activities, project info tags and document links of type "Case" look up their
                // projects in this table.
                TransProject.AddProjectTransRow(r.ProjectId, newId);
            }
            ShowMessage(cnt.ToString() + " projects imported");
        }
        /// <summary>
        /// Creates contacts together with their first occupation. A contact's company comes from
        /// the first of its source occupation rows, mapped through TransCompany. A contact with no
        /// occupation is created with company 0.
        /// </summary>
        private void ImportContacts()
        {
            int cnt = 0;
            ShowMessage("Importing contacts");
            CRMManager.MergeDSTableAdapters.ContactImportTableAdapter ta = new CRMManager.MergeDSTableAdapters.ContactImportTableAdapter();
            CRMManager.MergeDS.ContactImportDataTable dt = new CRMManager.MergeDS.ContactImportDataTable();

            CRMManager.MergeDSTableAdapters.OccupationImportTableAdapter ta2 = new CRMManager.MergeDSTableAdapters.OccupationImportTableAdapter();
            CRMManager.MergeDS.OccupationImportDataTable dt2 = new CRMManager.MergeDS.OccupationImportDataTable();

            CRMManager.MergeDSTableAdapters.ContactTableAdapter ta3 = new CRMManager.MergeDSTableAdapters.ContactTableAdapter();
            CRMManager.MergeDS.ContactDataTable dt3 = new CRMManager.MergeDS.ContactDataTable();

            CRMManager.MergeDSTableAdapters.OccupationTableAdapter ta4 = new CRMManager.MergeDSTableAdapters.OccupationTableAdapter();
            CRMManager.MergeDS.OccupationDataTable dt4 = new CRMManager.MergeDS.OccupationDataTable();


            ta.Fill(dt);
            CRMManager.MergeDSTableAdapters.QueriesTableAdapter qta = new CRMManager.MergeDSTableAdapters.QueriesTableAdapter();
            int compId,newId;
            CRMManager.MergeDS.OccupationRow occRow;
            CRMManager.MergeDS.ContactRow row;
            DataColumn c;
            foreach (CRMManager.MergeDS.ContactImportRow r in dt.Rows)
            {
                // Because the adapter clears the table before each fill, dt2 holds only this
                // contact's occupations, so the count checks below apply to this contact alone.
                ta2.Fill(dt2, r.ContactId);

                compId = 0;

                if (dt2.Rows.Count > 0)
                {
                    // Only row 0 is used: a contact with two occupations in the source keeps just
                    // the first one's company and details.
                    compId = TransCompany.FindByOldId((int)dt2.Rows[0]["CompanyId"]).NewId;
                }


                // The occupation read back below by compId and newId is expected to exist once
                // this call has created the contact.
                newId = (int)qta.spNewContactOnCompany(r.FirstNames, r.LastNames, r.CreatedBy, r.Owner, compId, r.Country);
                
                ta3.Fill(dt3,newId);

                row = (CRMManager.MergeDS.ContactRow)dt3.Rows[0];
                // Copies every source column by name with none skipped. A column that fails is
                // ignored on its own, and the other columns are still copied.
                foreach (DataColumn c1 in dt.Columns)
                {
                    c = c1;
                    try
                    {
                        row[c.ColumnName] = r[c.ColumnName];
                    }
                    catch
                    {
                    }

                }

                ta3.Update(dt3);

                if (dt2.Rows.Count > 0)
                {
                    // Loads the occupation that joins the new contact to the new company, then
                    // overwrites its fields with the source occupation's values, except the two
                    // key columns.
                    ta4.Fill(dt4,compId,newId);
                    occRow = (CRMManager.MergeDS.OccupationRow)dt4.Rows[0];
                    foreach (DataColumn c1 in dt2.Columns)
                    {
                        c = c1;
                        try
                        {
                            if (c.ColumnName.ToLower() != "companyid" & c.ColumnName.ToLower() != "contactid")
                            {
                            occRow[c.ColumnName] = dt2.Rows[0][c.ColumnName];
                            }
                        }
                        catch
                        {
                        }
                    }
                    ta4.Update(dt4);
                }

                
                cnt++;
                Application.DoEvents();
                if (cnt % 100 == 0)
                {
                    ShowMessage(cnt.ToString() + "/" + dt.Rows.Count.ToString() + " imported ...");
                }
                // The mapping is stored after the contact and its occupation are saved.
                // Activities, campaign targets, documents and contact info tags read it.
                TransContact.AddContactTransRow(r.ContactId, newId);
            }
            ShowMessage(cnt.ToString() + " contacts imported");
        }
        /// <summary>
        /// Creates each company through spNewCompany, loads it back, copies the source columns by
        /// name and saves it. It then tags the company with its source alias and records the
        /// old-to-new id pair that every later step relies on.
        /// </summary>
        private void ImportCompanies()
        {
            int cnt = 0;
            CRMManager.Merge.Merge3DSTableAdapters.QueriesTableAdapter cTa = new CRMManager.Merge.Merge3DSTableAdapters.QueriesTableAdapter();

            ShowMessage("Importing companies");
            CRMManager.MergeDSTableAdapters.CompanyImportTableAdapter ta = new CRMManager.MergeDSTableAdapters.CompanyImportTableAdapter();
            CRMManager.MergeDS.CompanyImportDataTable dt = new CRMManager.MergeDS.CompanyImportDataTable();
            CRMManager.MergeDSTableAdapters.CompanyTableAdapter ta2 = new CRMManager.MergeDSTableAdapters.CompanyTableAdapter();
            CRMManager.MergeDS.CompanyDataTable dt2 = new CRMManager.MergeDS.CompanyDataTable();

            ta.Fill(dt);
            CRMManager.MergeDSTableAdapters.QueriesTableAdapter qta = new CRMManager.MergeDSTableAdapters.QueriesTableAdapter();
            int newId;
            CRMManager.MergeDS.CompanyRow row;
            foreach (CRMManager.MergeDS.CompanyImportRow r in dt.Rows)
            {
                newId = (int)qta.spNewCompany(r.Name, r.CreatedBy,r.Owner,r.Country);
                ta2.Fill(dt2,newId);
                row = (CRMManager.MergeDS.CompanyRow)dt2.Rows[0];
                foreach (DataColumn c in dt.Columns)
                {
                    try
                    {
                        row[c.ColumnName] = r[c.ColumnName];
                    }
                    catch
                    {
                    }
                }
                ta2.Update(dt2);

                try
                {
                    // With alias "Sales" the tag text is "MergedFromSales". An error while writing
                    // the tag is ignored, so the company is still counted and mapped.
                    cTa.InsertCompanyInfo(newId, "MergedFrom" + FMain.AliasImport,System.DateTime.Now,"IMPORT",0);
                }
                catch
                {
                }

                cnt++;
                Application.DoEvents();
                if (cnt % 100 == 0)
                {
                    ShowMessage(cnt.ToString() + "/" + dt.Rows.Count.ToString() + " imported ...");
                }
                TransCompany.AddCompanyTransRow(r.CompanyId, newId);
            }
            ShowMessage(cnt.ToString() + " companies imported");
        }
        /// <summary>
        /// Compares the source user list with the target's by UserId. The first source user missing
        /// from the target sets _Abort and ends the check. An empty source list passes.
        /// </summary>
        private void CheckUsers()
        {
            _Abort = false;
            ShowMessage("Checking the users list for compliance");
            CRMManager.MergeDSTableAdapters.UserImportTableAdapter ta = new CRMManager.MergeDSTableAdapters.UserImportTableAdapter();
            CRMManager.MergeDS.UserImportDataTable dt = new CRMManager.MergeDS.UserImportDataTable();

            ta.Fill(dt);

            CRMManager.MergeDSTableAdapters.UserTableAdapter ta2 = new CRMManager.MergeDSTableAdapters.UserTableAdapter();
            CRMManager.MergeDS.UserDataTable dt2 = new CRMManager.MergeDS.UserDataTable();
            ta2.Fill(dt2);

            foreach (CRMManager.MergeDS.UserImportRow r in dt.Rows)
            {
                // FindByUserId is a key lookup in the target user table already loaded above, so
                // each check needs no further database call.
                if (dt2.FindByUserId(r.UserId) == null)
                {
                    _Abort = true;
                    ShowMessage("Some users in the database to import are not present in the target database");
                    ShowMessage("Operation aborted");
                    return;
                }
            }
            ShowMessage("Users list compliance checked");
        }

        /// <summary>
        /// Creates empty translation tables, each seeded with the pair (0, 0). The seed maps an old
        /// id of 0 to 0, so rows whose parent id is 0 pass the lookups that read NewId without a
        /// null check. The button handler calls this again before each import.
        /// </summary>
        private void fMergeExternal_Load(object sender, EventArgs e)
        {
            TransCompany = new CRMManager.Merge.TransDS.CompanyTransDataTable();
            TransCompany.AddCompanyTransRow(0, 0);
            TransContact = new CRMManager.Merge.TransDS.ContactTransDataTable();
            TransContact.AddContactTransRow(0, 0);
            TransProject = new CRMManager.Merge.TransDS.ProjectTransDataTable();
            TransProject.AddProjectTransRow(0, 0);
            TransCampaign = new CRMManager.Merge.TransDS.CampaignTransDataTable();
            TransCampaign.AddCampaignTransRow(0, 0);
            TransActivity = new CRMManager.Merge.TransDS.ActivityTransDataTable();
            TransActivity.AddActivityTransRow(0, 0);
        }

    }
}
