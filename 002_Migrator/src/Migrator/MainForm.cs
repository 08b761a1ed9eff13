/*
 * Copies companies, their contacts, activities, document links and info tags from a SQL Server
 * source into Dynamics CRM, through the static IOrganizationService orgService, from a form with
 * four tabs. The Select tab turns the checked relation names into a parameterized company query.
 * The User Mapping tab pairs each source user id with a system user, whose Guid later becomes an
 * owner, sender or creator. Start runs StartMigration, whose steps depend on each other: accounts
 * must exist before contacts, activities and document links can find their parent Guids through
 * GetCompanyGuid, GetContactGuid and the CompanyLookup and ContactLookup caches. Every record is
 * matched on galbevel_ccrmid: a missing one is created with that id, and an existing one is
 * rewritten only when Allow updates is checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using GALBEVEL.CRM;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Xrm.Sdk.Discovery;
using Microsoft.Crm.Sdk.Messages;

using Xrm;
using System.Runtime.InteropServices;
using System.Diagnostics;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Migrator
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        public static OrganizationDetail CurrentOrganizationDetail;
        /// <summary>
        /// Every read, create, update, delete and SetState call in this class goes through this one
        /// service instance.
        /// </summary>
        public static IOrganizationService orgService;
        /// <summary>
        /// Ids of the companies in scope, rebuilt by FillSourceCompanies on each run. Its CompanyId
        /// key lets MigrateDocumentLinks test membership, and its row count is the progress maximum
        /// for the passes that work one company at a time.
        /// </summary>
        public static SourceDS.SourceCompaniesDataTable dtSourceCompanies;
        /// <summary>
        /// Cache from source company id to account Guid. Only GetCompanyGuid fills it, on server
        /// hits, and ClearCachedData empties it when a run starts.
        /// </summary>
        public static DataSet1.CompanyDataTable CompanyLookup;
        /// <summary>
        /// The same cache for contacts, filled by GetContactGuid.
        /// </summary>
        public static DataSet1.ContactDataTable ContactLookup;
        /// <summary>
        /// Fallback system user: GetSystemUserGuid and GetDynUserId return it when no mapped user
        /// is found, and GetDynDomainUserName retrieves this user's record.
        /// </summary>
        public static Guid DynLoggedOnUserId;
        public static string DynDomainUserName = "";
        public static string CCRMUserName = "";
        /// <summary>
        /// GetDefaults sets this from whether a query on the finance entity succeeds; it decides
        /// whether accounts get galbevel_nnmd_tdc_id.
        /// </summary>
        public bool IsNNMPresent;
        /// <summary>
        /// GetDefaults sets this from whether a query on the on-account tag entity succeeds;
        /// StartMigration runs MigrateInfoTagsCompany only when it is true.
        /// </summary>
        public bool IsInfoTagsPresent;
        public static string pv = "";
        /// <summary>
        /// Folder read from the source defaults table. Document file names are combined with it to
        /// read, measure and attach files.
        /// </summary>
        string DocFolder = "";
        public static  string ServerAndInstance = ".\\SQLEXPRESS";
        public static bool UseIntegratedSec = true;
        public static string Alias = "CCRMDB";
        /// <summary>
        /// Counters for one pass only. Every pass calls ResetCounters first, so each "finished" log
        /// line reports that pass, not the whole run.
        /// </summary>
        public static int UpdateCount = 0;
        public static int InsertCount = 0;
        public static int EvaluateCount = 0;
        /// <summary>
        /// Sum in bytes of the document files that CalculateSize could measure;
        /// MigrateDocumentLinks resets it before its size walk.
        /// </summary>
        public static long DocumentSize = 0;
        /// <summary>
        /// Chooses how GetSystemUserGuid matches a source user id against the systemuser
        /// domainname.
        /// </summary>
        public static string DomainName = "";
        /// <summary>
        /// Raised when a document file cannot be measured or uploaded. It is reset at the start of
        /// MigrateDocumentLinks and reported once at its end.
        /// </summary>
        bool SomeFilesAreMissing;
        public static GALBEVEL.CRM.CRMConnection cc;

        /// <summary>
        /// The lookup tables are static, so building a form replaces them for every user of the
        /// class; they start empty.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            dtSourceCompanies = new SourceDS.SourceCompaniesDataTable();
            CompanyLookup = new DataSet1.CompanyDataTable();
            ContactLookup = new DataSet1.ContactDataTable();
        }

        /// <summary>
        /// Zeroes the pass counters and repaints the status label, so the label shows zeros before
        /// the pass handles its first record.
        /// </summary>
        void ResetCounters()
        {
            InsertCount = 0;
            UpdateCount = 0;
            EvaluateCount = 0;
            LogInsertUpdate();
        }

        /// <summary>
        /// Joins serverName and the fixed path without checking for a separator, so serverName must
        /// be an absolute URL with no trailing slash; a trailing slash gives a double slash before
        /// XRMServices. A value without a scheme makes the Uri constructor throw
        /// UriFormatException.
        /// </summary>
        public static Uri GetDiscoveryServiceUri(string serverName)
        {
            string discoveryServicePath = "/XRMServices/2011/Discovery.svc";
            string discoveryServiceUri;

            discoveryServiceUri = string.Format("{0}{1}",
                serverName, discoveryServicePath);

            Uri discoveryUri = new Uri(discoveryServiceUri);
            return discoveryUri;
        }

        /// <summary>
        /// File &gt; Exit closes the window.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Moving the caret to the end and replacing the empty selection appends one line without
        /// reassigning the whole Text. Each line starts with the current local time and two spaces.
        /// </summary>
        void LogMessage(string m)
        {
            memoEdit1.SelectionStart = memoEdit1.Text.Length;
            memoEdit1.SelectedText = DateTime.Now.ToLocalTime() + "  "+ m + Environment.NewLine;
        }

        /// <summary>
        /// This is the only place that sets the read-only OK box, and only when the logon dialog
        /// returns OK. The tab guard reads the box before it lets the user leave Connect.
        /// </summary>
        private void buttonConnectSQL_Click(object sender, EventArgs e)
        {
            dlgLogonChannel dlgLogonChannel = new dlgLogonChannel();
            if (dlgLogonChannel.ShowDialog() == DialogResult.OK)
            {
                checkEditConnectSQL.Checked = true;
            }
        }


        /// <summary>
        /// Retrieves the logged-on system user with all columns and keeps its DomainName. It needs
        /// orgService and DynLoggedOnUserId to be usable, which is why it runs only after the
        /// Dynamics logon dialog returns OK.
        /// </summary>
        void GetDynDomainUserName()
        {
            ColumnSet cols = new ColumnSet(true);
            Xrm.SystemUser u = (Xrm.SystemUser)orgService.Retrieve("systemuser", DynLoggedOnUserId, cols);
            DynDomainUserName = u.DomainName;

        }

        /// <summary>
        /// Marks the Dynamics connection as done, then reads the logged-on user's domain name. If
        /// that Retrieve fails, the exception leaves this click handler with the box already
        /// checked.
        /// </summary>
        private void buttonConnectDynamics_Click(object sender, EventArgs e)
        {
            dlgLogonDyn dlgLogonDyn = new dlgLogonDyn();
            if (dlgLogonDyn.ShowDialog() == DialogResult.OK)
            {
                checkEditConnectDynamics.Checked = true;
                GetDynDomainUserName();
            }

        }

        /// <summary>
        /// Loads the relation names only while the list is empty, so revisiting the tab keeps the
        /// user's checks. Each item's value is the name, used later as a query parameter.
        /// </summary>
        void FillSelectIfneeded()
        {
            if (checkedListBoxControlPrim.ItemCount == 0)
            {
                // The adapter and the table are disposed right after the names are copied into the
                // list, so the list keeps no reference to either.
                using (Migrator.SourceDSTableAdapters.PrimRelationTableAdapter ta = new Migrator.SourceDSTableAdapters.PrimRelationTableAdapter())
                {
                    using (SourceDS.PrimRelationDataTable dt = new SourceDS.PrimRelationDataTable())
                    {
                        ta.Fill(dt);
                        foreach (SourceDS.PrimRelationRow row in dt.Rows)
                        {
                            checkedListBoxControlPrim.Items.Add(row.Name, false);
                        }
                    }
                }
            }
        }

         /// <summary>
         /// Loads the source defaults and probes the target organisation. The ("SYSTEM",
         /// "DocumentFolder") row must exist, because its Val is read directly and becomes
         /// DocFolder. StartMigration calls this before any pass, so DocFolder and both presence
         /// flags are current for the run.
         /// </summary>
         void GetDefaults()
        {
            Migrator.SourceDSTableAdapters.DefaultsTableAdapter ta = new Migrator.SourceDSTableAdapters.DefaultsTableAdapter();
            SourceDS.DefaultsDataTable dt = new SourceDS.DefaultsDataTable();
            ta.Fill(dt);
            SourceDS.DefaultsRow row = dt.FindByUserIdParam("SYSTEM", "DocumentFolder");
            DocFolder = row.Val;

            try
            {
                // The probe only needs the query to succeed; the returned collection is thrown
                // away. Any exception, such as one for an unknown entity name, counts as absent.
                QueryExpression query = new QueryExpression("galbevel_itag_itagonaccount");
                ColumnSet cs = new ColumnSet(true);
                query.ColumnSet = cs;
                EntityCollection coll = orgService.RetrieveMultiple(query);
                IsInfoTagsPresent = true;
            }
            catch 
            {
                IsInfoTagsPresent = false ;
            }

            try
            {
                // The same probe for the finance entity. Its result decides whether MigrateCompany
                // writes galbevel_nnmd_tdc_id.
                QueryExpression query = new QueryExpression("galbevel_nnmd_account_finance");
                ColumnSet cs = new ColumnSet(true);
                query.ColumnSet = cs;
                EntityCollection coll = orgService.RetrieveMultiple(query);
                IsNNMPresent = true;
            }
            catch
            {
                IsNNMPresent = false;
            }           
        }

        /// <summary>
        /// Rebuilds the list of target users each time the User Mapping tab is shown, then adds a
        /// mapping row for each source user not yet mapped. Existing mapping rows are left alone,
        /// so choices made in the grid survive later visits to the tab.
        /// </summary>
        void FillUserMappingsIfNeeded()
        {
            QueryExpression query = new QueryExpression("systemuser");
            ColumnSet cs = new ColumnSet(true);
            query.ColumnSet = cs;
            EntityCollection coll = orgService.RetrieveMultiple(query);
            // DynUsers is cleared first so a revisit does not duplicate rows; this table feeds the
            // grid's lookup editor.
            dataSet1.DynUsers.Rows.Clear();
            for (int i = 0; i < coll.Entities.Count; i++)
            {
                Xrm.SystemUser row = (Xrm.SystemUser)coll.Entities[i];
                if (row.SystemUserId != null)
                {
                    System.Guid g = row.SystemUserId.Value;
                    // Users without a Guid, or with an empty domain name, are left out of the
                    // lookup. A null DomainName is not equal to "" and so is kept.
                    if (row.DomainName != "")
                    {
                        dataSet1.DynUsers.AddDynUsersRow(g, row.FullName, row.DomainName);
                    }
                }
            }

            Migrator.SourceDSTableAdapters.UserTableAdapter ta = new Migrator.SourceDSTableAdapters.UserTableAdapter();
            SourceDS.UserDataTable userTable = new SourceDS.UserDataTable();
            ta.Fill(userTable);
            foreach (SourceDS.UserRow row in userTable.Rows)
            {
                // FindByccrmuserid returns null for users not yet present, and that limits the
                // server lookups to new source users.
                if (dataSet1.User.FindByccrmuserid(row.UserId) == null)
                {
                    // GetSystemUserGuid falls back to the logged-on user when nothing matches, so
                    // a new row may point at that user until it is changed in the grid. The
                    // Retrieve that follows supplies the full name and domain name shown in the
                    // row.
                    Guid gUser = GetSystemUserGuid(row.UserId);
                    Xrm.SystemUser us = (Xrm.SystemUser)orgService.Retrieve("systemuser", gUser, new ColumnSet(true));
                    dataSet1.User.AddUserRow(row.UserId, gUser, us.FullName ,us.DomainName);
                }
            }
        }

        /// <summary>
        /// The pages fill when first selected: the Select list loads once, while User Mapping
        /// queries the target users again on every visit.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page == xtraTabPageSelect) FillSelectIfneeded();
            if (e.Page == xtraTabPageUserMapping) FillUserMappingsIfNeeded();
        }

        string BuildSourceCompanyQuery(bool Count)
        {
            System.Collections.Specialized.StringCollection a = new System.Collections.Specialized.StringCollection();
            string SelectedPrimList = "";
            int index = 0;
            // Only the number of checked items matters here; each one adds one placeholder to the
            // list.
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem i  in checkedListBoxControlPrim.CheckedItems )
            {
                if (SelectedPrimList == "") 
                {
                    SelectedPrimList = "@prim" + index.ToString();
                }
                else
                {
                    SelectedPrimList = SelectedPrimList + ", @prim" + index.ToString();
                }
                index++;
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            string SelectPart = "" ;
            // The count form returns one row holding one value. The list form returns one
            // CompanyId per company, ordered by id.
            if (Count)
            {
                SelectPart = "Select count(*) ";
            }
            else
            {
                SelectPart = "SELECT ccrm.Company.CompanyId";
            }
            sb.AppendLine(SelectPart);
            sb.AppendLine("FROM ccrm.Company ");
            sb.AppendLine("JOIN ccrm.PrimRelation ON ccrm.Company.PrimRelationId = ccrm.PrimRelation.PrimRelationId");
            // With nothing checked the list is NULL, which matches no relation.
            sb.AppendLine("AND ccrm.PrimRelation.Name IN (" + (SelectedPrimList == "" ? "NULL" : SelectedPrimList) + ") ");
            if (!Count)
            {
                sb.AppendLine("Order by ccrm.Company.CompanyId");
            }
            return sb.ToString();
        }

        void AddPrimParameters(SqlCommand command)
        {
            int index = 0;
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem i in checkedListBoxControlPrim.CheckedItems)
            {
                command.Parameters.AddWithValue("@prim" + index.ToString(), i.Value.ToString());
                index++;
            }
        }

        /// <summary>
        /// Counts the companies selected by the checked relations. Any failure yields 0 instead of
        /// an error, such as a lost connection.
        /// </summary>
        int CalculateCount()
        {
            try
            {
                
                DataSet ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter();
                BindingSource bindingSource1 = new BindingSource();
                using (SqlConnection conn = new SqlConnection())
                {

                    // The source connection comes from the connection string in the application
                    // settings.
                    string cs = Migrator.Properties.Settings.Default.CCRMDBConnectionString ;
                    conn.ConnectionString = cs;
                    string sql = BuildSourceCompanyQuery(true);
                    using (SqlCommand command = new SqlCommand(sql, conn))
                    {
                        AddPrimParameters(command);
                        da.SelectCommand = command;
                        ds.Clear();
                        conn.Open();
                        da.Fill(ds);
                        conn.Close();

                        //make the BindingSource use the first DataTable of the DataSet as its data source
                        bindingSource1.DataSource = ds.Tables[0];                    }
                }
                // The count is read from the first cell of the only result row. Any exception on
                // the way ends in the catch and gives 0.
                return (int)ds.Tables[0].Rows[0][0];


            }
            catch { return 0; }
        }


        /// <summary>
        /// Counts against the database again on every check change and shows the result in the
        /// read-only count box.
        /// </summary>
        private void checkedListBoxControlPrim_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            textEditCount.Text = CalculateCount().ToString();
        }


        /// <summary>
        /// Shows the running counters, for example "Evaluated:3 Inserts:2 Updates:1". The passes
        /// call it after each record.
        /// </summary>
        void LogInsertUpdate()
        {
            labelControlInsertsUpdates.Text="Evaluated:" + EvaluateCount.ToString() + " Inserts:" + InsertCount.ToString() + " Updates:" + UpdateCount.ToString();
        }

        /// <summary>
        /// Turns every control character, CR and LF included, into one space, so the length never
        /// changes: "a\r\nb" becomes "a  b", with two spaces. Null and empty strings come back
        /// unchanged.
        /// </summary>
        public static string CleanString(string s)
        {
            if (s != null && s.Length > 0)
            {
                StringBuilder sb = new StringBuilder(s.Length);
                foreach (char c in s)
                {
                    switch (c)
                    {
                        case '\xA':
                        case '\xD':
                            sb.Append(' ');
                            break;
                        default:
                            sb.Append(Char.IsControl(c) ? ' ' : c);
                            break;
                    }
                }
                s = sb.ToString();
            }
            return s;
        }

        /// <summary>
        /// Keeps the first length characters: a 2500-character text with length 2000 loses its last
        /// 500. A shorter or equal string comes back as given. s must not be null.
        /// </summary>
        string Truncate(string s, int length)
        {
            if (s.Length > length)
            {
                return s.Remove(length);
            }
            else
            {
                return s;
            }
        }

        /// <summary>
        /// Creates or updates the contacts of every selected company, one company at a time. It
        /// relies on MigrateCompanies having run first, because each contact's ParentCustomerId is
        /// the account Guid that GetCompanyGuid finds.
        /// </summary>
        void MigrateContacts()
        {
            ResetCounters();
            LogInsertUpdate();
            LogMessage("Migrating contacts");
            // The maximum is the number of companies, since the bar steps once per company below.
            progressBarControl1.Properties.Maximum = dtSourceCompanies.Rows.Count;
            Migrator.SourceDSTableAdapters.ContactTableAdapter ta = new Migrator.SourceDSTableAdapters.ContactTableAdapter();
            SourceDS.ContactDataTable dt = new SourceDS.ContactDataTable();
            foreach (SourceDS.SourceCompaniesRow comp in dtSourceCompanies.Rows)
            {
                ta.FillByCompanyId(dt, comp.CompanyId);
                // Looked up once per company and reused for all of that company's contacts.
                Guid gComp = GetCompanyGuid(comp.CompanyId);
                foreach (SourceDS.ContactRow cont in dt.Rows)
                {
                    ColumnSet CurrentColumnSet = new ColumnSet(true);
                    // A non-empty Guid means the contact was imported before. Guid.Empty sends it
                    // down the create branch.
                    Guid gCont = GetContactGuid(cont.ContactId);
                    if (gCont != Guid.Empty)
                    {
                        // With Allow updates off, an existing contact is skipped and counted only
                        // as evaluated.
                        if (checkEditAllowUpdate.Checked)
                        {
                            // The record is read with all columns, the mapped fields are
                            // overwritten, and the whole entity is sent back. Attributes not
                            // assigned here go back with the values just read.
                            Xrm.Contact c = (Xrm.Contact)orgService.Retrieve("contact", gCont, CurrentColumnSet);
                            c.ParentCustomerId = new EntityReference("account", gComp);
                            c.FirstName = CleanString(cont.FirstNames);
                            c.LastName = CleanString(cont.LastNames);
                            c.NickName = CleanString(cont.FriendlyName);
                            c.Department = CleanString(cont.Department);
                            c.Description = Truncate(cont.Text, 2000);
                            c.EMailAddress1 = CleanString(GetMailAtIndex(cont.Mail, 0));
                            c.EMailAddress2 = CleanString(GetMailAtIndex(cont.Mail, 1));
                            c.EMailAddress3 = CleanString(GetMailAtIndex(cont.PrivateMail, 0));
                            c.JobTitle = CleanString(cont.Title);
                            // A phone number is the code and the number joined as "+code number":
                            // code "45" and number "12345678" give "+45 12345678". Two empty parts
                            // still give "+ ".
                            c.MobilePhone = "+" + CleanString(cont.PhoneCode) + " " + CleanString(cont.PhoneMobile);
                            c.Telephone1 = "+" + CleanString(cont.PhoneCode) + " " + CleanString(cont.PhoneDirect);
                            c.Telephone2 = "+" + CleanString(cont.PhoneCode) + " " + CleanString(cont.PhoneHome);
                            c.Salutation = cont.Salutation;
                            c.DoNotBulkEMail = cont.NoMail;
                            c.BirthDate = cont.DateOfBirth;
                            // Only the first letter counts, after lowercasing: "Male" gives option
                            // 1, "female" gives option 2, and anything else leaves GenderCode as
                            // it was.
                            if (cont.Gender.ToLower().StartsWith("m")) c.GenderCode = new OptionSetValue(1);
                            if (cont.Gender.ToLower().StartsWith("f")) c.GenderCode = new OptionSetValue(2);
                            c.Address2_City = cont.City;
                            c.Address2_Country = cont.Country;
                            c.Address2_Line1 = cont.Address1;
                            c.Address2_Line2 = cont.Address2;
                            c.Address2_PostalCode = cont.Zip;
                            orgService.Update(c);
                            UpdateCount++;
                        }
                    }
                    else
                    {
                        
                        Xrm.Contact c = new Xrm.Contact();
                        // The source id is stamped only on create; GetContactGuid uses it to find
                        // this contact in later passes and runs.
                        c.galbevel_ccrmid = cont.ContactId;
                        c.ParentCustomerId = new EntityReference("account", gComp);
                        c.FirstName = CleanString(cont.FirstNames);
                        c.LastName = CleanString(cont.LastNames);
                        c.NickName = CleanString(cont.FriendlyName);
                        c.Department = CleanString(cont.Department);
                        c.Description = Truncate(cont.Text, 2000);
                        c.EMailAddress1 = CleanString(GetMailAtIndex(cont.Mail, 0));
                        c.EMailAddress2 = CleanString(GetMailAtIndex(cont.Mail, 1));
                        c.EMailAddress3 = CleanString(GetMailAtIndex(cont.PrivateMail, 0));
                        c.JobTitle = CleanString(cont.Title);
                        c.MobilePhone = "+" + CleanString(cont.PhoneCode) + " " + CleanString(cont.PhoneMobile);
                        c.Telephone1 = "+" + CleanString(cont.PhoneCode) + " " + CleanString(cont.PhoneDirect);
                        c.Telephone2 = "+" + CleanString(cont.PhoneCode) + " " + CleanString(cont.PhoneHome);
                        c.Salutation = cont.Salutation;
                        c.DoNotBulkEMail = cont.NoMail;
                        c.BirthDate = cont.DateOfBirth;
                        if (cont.Gender.ToLower().StartsWith("m")) c.GenderCode = new OptionSetValue(1);
                        if (cont.Gender.ToLower().StartsWith("f")) c.GenderCode = new OptionSetValue(2);
                        c.Address2_City = cont.City;
                        c.Address2_Country = cont.Country;
                        c.Address2_Line1 = cont.Address1;
                        c.Address2_Line2 = cont.Address2;
                        c.Address2_PostalCode = cont.Zip;
                        // The Guid returned by Create is not cached. The activities pass finds
                        // this contact through its galbevel_ccrmid.
                        orgService.Create(c);
                        InsertCount++;
                    }
                    EvaluateCount++;
                    // Lets the window repaint and show the counters between records.
                    Application.DoEvents();
                    LogInsertUpdate();
                }
                // One step per company, matching the maximum set from dtSourceCompanies.
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            LogMessage("Contact migration finished. Inserted=" + InsertCount.ToString() + "  Updated=" + UpdateCount.ToString());
            // Empties the bar for the next pass.
            progressBarControl1.Position = 0;
        }

        /// <summary>
        /// Splits a free-text address list and returns the entry at index, trimmed, or "" when
        /// there are too few entries. Spaces become separators, and three passes of ";;" to ";"
        /// collapse runs: "A; B" becomes "A;;B", then "A;B", so index 1 gives "B". Each pass halves
        /// a run, rounding up, so nine semicolons shrink to 5, 3, then 2 and leave an empty entry.
        /// A leading separator makes the first entry empty. emails must not be null.
        /// </summary>
        string GetMailAtIndex(string emails, int index)
        {
            string result = "";
            emails = emails.Replace(' ', ';');
            emails = emails.Replace(";;", ";");
            emails = emails.Replace(";;", ";");
            emails = emails.Replace(";;", ";");
            string[] list = emails.Split(';');
            if (list.Length > index) result = list[index];
            result = result.Trim();
            return result;

        }

        /// <summary>
        /// Maps a source company id to the target account Guid through the galbevel_ccrmid stamped on
        /// insert, caching hits in CompanyLookup. If several accounts carry the same id, the first
        /// match wins. A miss returns Guid.Empty and is not cached, so the next call queries the
        /// server again.
        /// </summary>
        Guid GetCompanyGuid(int CompanyId)
        {
            DataSet1.CompanyRow row = CompanyLookup.FindByccrmid(CompanyId);
            if (row != null)
            {
                return row.DynGuid;
            }

            QueryByAttribute queryByScore = new QueryByAttribute();
            queryByScore.EntityName = "account";
            queryByScore.Attributes.AddRange("galbevel_ccrmid");
            queryByScore.Values.AddRange(CompanyId);
            EntityCollection results = orgService.RetrieveMultiple(queryByScore);
            if (results.Entities.Count > 0)
            {
                Guid g = (Guid) results.Entities[0].Attributes["accountid"];
                CompanyLookup.AddCompanyRow(CompanyId, g);
                return g;
            }
            else
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// The same cached lookup as GetCompanyGuid, run against contacts and reading "contactid"
        /// from the first match. Contacts and activities call it for every record, so after one
        /// server hit a contact is served from ContactLookup.
        /// </summary>
        Guid GetContactGuid(int ContactId)
        {
            DataSet1.ContactRow row = ContactLookup.FindByccrmid(ContactId);
            if (row != null)
            {
                return row.DynGuid;
            }

            QueryByAttribute queryByScore = new QueryByAttribute();
            queryByScore.EntityName = "contact";
            queryByScore.Attributes.AddRange("galbevel_ccrmid");
            queryByScore.Values.AddRange(ContactId);
            EntityCollection results = orgService.RetrieveMultiple(queryByScore);
            if (results.Entities.Count > 0)
            {
                Guid g = (Guid)results.Entities[0].Attributes["contactid"];
                ContactLookup.AddContactRow(ContactId, g);
                return g;
            }
            else
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Writes one source company to an account. The id comes from dtSourceCompanies, and the
        /// fill must return at least one row, because the first row is read directly.
        /// </summary>
        void MigrateCompany(int ccrmid)
        {
            Migrator.SourceDSTableAdapters.CompanyTableAdapter ta = new Migrator.SourceDSTableAdapters.CompanyTableAdapter();
            SourceDS.CompanyDataTable dt = new SourceDS.CompanyDataTable();
            ta.FillByCompanyId(dt, ccrmid);
            SourceDS.CompanyRow comp = (SourceDS.CompanyRow)dt.Rows[0];
            Guid g = GetCompanyGuid(comp.CompanyId);
            ColumnSet CurrentColumnSet = new ColumnSet(true);
            // Guid.Empty means no account carries this galbevel_ccrmid yet, so the create branch
            // runs.
            if (g != Guid.Empty)
            {
                if (checkEditAllowUpdate.Checked)
                {
                    Xrm.Account a = (Xrm.Account)orgService.Retrieve("account", g, CurrentColumnSet);
                    a.Name = CleanString(comp.Name);
                    a.Address1_Line1 = CleanString(comp.Address1);
                    a.Address1_Line2 = CleanString(comp.Address2);
                    a.Address1_PostalCode = CleanString(comp.Zip);
                    a.Address1_City = CleanString(comp.City);
                    a.Address1_Country = CleanString(comp.CountryName);
                    a.WebSiteURL = CleanString(comp.Web);
                    a.EMailAddress1 = CleanString(comp.Mail);
                    a.Description = Truncate(comp.Text, 2000);
                    // PhoneCode is put in front unchanged: code "45" and phone "12345678" become
                    // "+45 12345678".
                    a.Telephone1 = "+" + comp.PhoneCode + " " + CleanString(comp.Phone);
                    a.Fax = "+" + comp.PhoneCode + " " + CleanString(comp.Fax);
                    a.AccountNumber = comp.CustomerKey;
                    // Negative source values mean no value. TurnOver -1 leaves Revenue untouched,
                    // while 0 writes a revenue of zero; NumEmployees follows the same rule.
                    if (comp.TurnOver > -1)
                    {
                        Money Millions = new Money(comp.TurnOver);
                        a.Revenue = Millions;
                    }
                    if (comp.NumEmployees > -1)
                    {
                        a.NumberOfEmployees = comp.NumEmployees;
                    }
                    // This depends on the probe in GetDefaults, so an organisation where the
                    // finance entity query failed never gets this attribute.
                    if (IsNNMPresent)
                    {
                        a.galbevel_nnmd_tdc_id = comp.TDC_ID;
                    }

                    // Attributes not assigned above go back with the values just read;
                    // galbevel_ccrmid keeps the value stamped at insert.
                    orgService.Update(a);
                    UpdateCount++;
                }

            }
            else
            {
                Xrm.Account a = new Xrm.Account();
                // galbevel_ccrmid is set only on insert. It is the key GetCompanyGuid and the purge
                // use to recognise imported accounts.
                a.galbevel_ccrmid = comp.CompanyId;
                a.Name = CleanString(comp.Name);
                a.Address1_Line1 = CleanString(comp.Address1);
                a.Address1_Line2 = CleanString(comp.Address2);
                a.Address1_PostalCode = CleanString(comp.Zip);
                a.Address1_City = CleanString(comp.City);
                a.Address1_Country = CleanString(comp.CountryName);
                a.WebSiteURL = CleanString(comp.Web);
                a.EMailAddress1 = CleanString(comp.Mail);
                a.Telephone1 = "+" + comp.PhoneCode + " " + CleanString(comp.Phone);
                a.Fax = "+" + comp.PhoneCode + " " + CleanString(comp.Fax);
                a.AccountNumber = comp.CustomerKey;
                if (comp.TurnOver > -1)
                {
                    Money Millions = new Money(comp.TurnOver);
                    a.Revenue = Millions;
                }
                if (comp.NumEmployees > -1)
                {
                    a.NumberOfEmployees = comp.NumEmployees;
                }
                if (IsNNMPresent)
                {
                    a.galbevel_nnmd_tdc_id = comp.TDC_ID;
                }
                a.Description = Truncate(comp.Text, 2000);
                // The new Guid is not put into CompanyLookup. The first GetCompanyGuid call for
                // this company, in the contacts pass, queries the server and caches it then.
                a.Id = orgService.Create(a);

                InsertCount++;

            }
        }

        /// <summary>
        /// Runs MigrateCompany for each selected company in turn, refreshing the counter label and
        /// stepping the progress bar once per company.
        /// </summary>
        void MigrateCompanies()
        {
            ResetCounters();
            LogMessage("Migrating companies");
            progressBarControl1.Properties.Maximum = dtSourceCompanies.Rows.Count;
            foreach (SourceDS.SourceCompaniesRow comp in dtSourceCompanies.Rows)
            {
                MigrateCompany(comp.CompanyId);
                Application.DoEvents();
                LogInsertUpdate();
                progressBarControl1.Increment(1);
                EvaluateCount++;
            }
            LogMessage("Company migration finished. Inserted=" + InsertCount.ToString() + "  Updated=" + UpdateCount.ToString());
            progressBarControl1.Position = 0;
        }

        /// <summary>
        /// The order matters. ClearCachedData drops Guids that may belong to an earlier run or a
        /// purge, GetDefaults sets DocFolder and the presence flags, and FillSourceCompanies fixes
        /// the scope. Then accounts exist for contacts, contacts exist for activity parties, and
        /// document links resolve their accounts last. Nothing here catches exceptions, so a
        /// failing step stops the rest and keeps whatever was already written.
        /// </summary>
        void StartMigration()
        {
            ClearCachedData();
            GetDefaults();
            FillSourceCompanies();
            MigrateCompanies();
            MigrateContacts();
            MigrateActivities();
            MigrateDocumentLinks();
            if (IsInfoTagsPresent) MigrateInfoTagsCompany();
        }

        /// <summary>
        /// Only the Guid caches are cleared here; FillSourceCompanies clears dtSourceCompanies
        /// itself.
        /// </summary>
        void ClearCachedData()
        {
            CompanyLookup.Rows.Clear();
            ContactLookup.Rows.Clear();
        }


        /// <summary>
        /// Pages through every account whose galbevel_ccrmid is above zero, not only this run's
        /// selection. For each source info row it links the account to a source tag: the tag is
        /// found by its exact text or created, and an on-account record is created only if none
        /// already joins that tag and account. Existing links are never updated, and this pass does
        /// not touch the counters or the progress bar.
        /// </summary>
        void MigrateInfoTagsCompany()
        {
            Migrator.SourceDSTableAdapters.CompanyInfoTableAdapter ta = new Migrator.SourceDSTableAdapters.CompanyInfoTableAdapter();
            SourceDS.CompanyInfoDataTable dt = new SourceDS.CompanyInfoDataTable();
            QueryExpression query = new QueryExpression("account");
            // Only the account id and the source id are read from each account.
            query.ColumnSet = new ColumnSet("accountid", "galbevel_ccrmid");
            query.Criteria.AddCondition(new ConditionExpression("galbevel_ccrmid", ConditionOperator.GreaterThan, 0));
            QueryExpression queryCheckSourceTagExists = new QueryExpression("galbevel_itag_itagsourceaccount");
            queryCheckSourceTagExists.ColumnSet = new ColumnSet("galbevel_itag_itagsourceaccountid");
            QueryExpression queryCheckOnTagExists = new QueryExpression("galbevel_itag_itagonaccount");
            queryCheckOnTagExists.ColumnSet = new ColumnSet(true);
            while (true)
            {
                EntityCollection resultsAccount = orgService.RetrieveMultiple(query);
                foreach (Entity acc in resultsAccount.Entities)
                {
                    // Because of the GreaterThan 0 condition, every account returned has a
                    // galbevel_ccrmid value here.
                    ta.FillByCompanyId(dt, ((Account)acc).galbevel_ccrmid.Value);
                    foreach (SourceDS.CompanyInfoRow cir in dt.Rows)
                    {
                        //Fetch source tag - check for existence first 

                        ConditionExpression conditionInfoTag = new ConditionExpression("galbevel_itag_itag", ConditionOperator.Equal, cir.Text);
                        // The query objects are reused for every row, so their conditions are
                        // replaced each time instead of piling up.
                        queryCheckSourceTagExists.Criteria.Conditions.Clear();
                        queryCheckSourceTagExists.Criteria.Conditions.Add(conditionInfoTag);
                        EntityCollection resultsInfoTag = orgService.RetrieveMultiple(queryCheckSourceTagExists);
                        Guid SourceTag = Guid.Empty ;
                        if (resultsInfoTag.Entities.Count > 0)
                        {
                            // If several tags share the text, the first one returned is used.
                            SourceTag = ((Xrm.galbevel_itag_itagsourceaccount)resultsInfoTag.Entities[0]).galbevel_itag_itagsourceaccountId.Value;
                        }
                        else
                        {
                            Xrm.galbevel_itag_itagsourceaccount ita = new Xrm.galbevel_itag_itagsourceaccount();
                            ita.galbevel_itag_itag = cir.Text;
                            // A new tag is created and its Guid is used straight away.
                            SourceTag = orgService.Create(ita);
                        }



                        // Check for OnTag existence
                        ConditionExpression conditionTagOn1 = new ConditionExpression("galbevel_itag_sourceid", ConditionOperator.Equal, SourceTag);
                        ConditionExpression conditionTagOn2 = new ConditionExpression("galbevel_accountid", ConditionOperator.Equal, ((Account)acc).AccountId);

                        queryCheckOnTagExists.Criteria.Conditions.Clear();
                        queryCheckOnTagExists.Criteria.Conditions.Add(conditionTagOn1);
                        queryCheckOnTagExists.Criteria.Conditions.Add(conditionTagOn2);
                        EntityCollection resultsInfoTagOn = orgService.RetrieveMultiple(queryCheckOnTagExists);
                        if (resultsInfoTagOn.Entities.Count == 0)
                        {
                            //Create On tag
                            Xrm.galbevel_itag_itagonaccount itao = new Xrm.galbevel_itag_itagonaccount();
                            itao.galbevel_accountid = new EntityReference("account", ((Account)acc).AccountId.Value);
                            itao.galbevel_itag_sourceid = new EntityReference("galbevel_itag_itagsourceaccount", SourceTag);
                            // Convert.ToDecimal throws on a value it cannot convert, and that ends
                            // the pass.
                            itao.galbevel_itag_value = Convert.ToDecimal(cir.Value);
                            orgService.Create(itao);
                        }
                    }
                }

                // The paging cookie and the next page number make the next RetrieveMultiple carry
                // on after the last account returned. MoreRecords false ends the loop.
                if (resultsAccount.MoreRecords)
                {
                    query.PageInfo.PageNumber = query.PageInfo.PageNumber + 1;
                    query.PageInfo.PagingCookie = resultsAccount.PagingCookie;
                }
                else
                {
                    // If no more records in the result nodes, exit the loop.
                    break;
                }
            }
        }

        /// <summary>
        /// Creates or updates one phone call, matched on galbevel_ccrmid. The source contact
        /// becomes the To party when GetContactGuid finds it; otherwise To stays unset. The From
        /// party is the mapped owner from GetDynUserId. In both branches, a done activity gets a
        /// SetStateRequest after it is saved.
        /// </summary>
        void MigratePhoneCall(SourceDS.ActivityRow row){
            QueryByAttribute queryByScore = new QueryByAttribute();
            queryByScore.EntityName = "phonecall";
            ColumnSet cols = new ColumnSet(true);
            queryByScore.Attributes.AddRange("galbevel_ccrmid");
            queryByScore.Values.AddRange(row.ActivityId);
            EntityCollection results = orgService.RetrieveMultiple(queryByScore);
            Guid ToId = GetContactGuid(row.ContactId);
            if (results.Entities.Count > 0)
            {
                if (checkEditAllowUpdate.Checked)
                {
                    // The id for the Retrieve is the activityid of the first match.
                    Xrm.PhoneCall ApCA = (Xrm.PhoneCall)orgService.Retrieve("phonecall", (Guid)results.Entities[0].Attributes["activityid"], cols);
                    ApCA.Subject = CleanString(row.Subject);
                    ApCA.Description = Truncate(row.Text, 2000);
                    // A start more than 50 years back is raised to 50 years before now, and a
                    // finish earlier than the adjusted start is moved up to it. A start 80 years
                    // ago with a finish 90 years ago therefore both become 50 years ago. Only the
                    // in-memory source row changes.
                    if (row.StartTime < DateTime.Now.AddYears(-50)) row.StartTime = DateTime.Now.AddYears(-50);
                    if (row.StartTime > row.FinishTime) row.FinishTime = row.StartTime;
                    ApCA.ActualStart = row.StartTime ;
                    ApCA.ScheduledStart = row.StartTime;
                    ApCA.ActualEnd = row.FinishTime;
                    ApCA.ScheduledEnd = row.FinishTime;
                    ApCA.Category = row.Category;
                    if (ToId != Guid.Empty)
                    {
                        Xrm.ActivityParty ToList = new Xrm.ActivityParty();
                        ToList.PartyId = new EntityReference("contact", ToId);
                        ApCA.To = new Xrm.ActivityParty[] { ToList };
                    }
                    Xrm.ActivityParty From1 = new Xrm.ActivityParty();
                    // The From party is the mapped owner; GetDynUserId falls back to the logged-on
                    // user.
                    From1.PartyId = new EntityReference("systemuser", GetDynUserId(row.Owner));
                    Xrm.ActivityParty From = From1;
                    ApCA.From = new Xrm.ActivityParty[] { From };
                    orgService.Update(ApCA);
                    if (row.Done)
                    {
                        // The state is set by a separate request after the Update, with fixed
                        // state and status values. It runs again on every later update of a done
                        // call.
                        SetStateRequest state = new SetStateRequest();
                        state.EntityMoniker = new EntityReference("phonecall", ApCA.ActivityId.Value);
                        state.State = new OptionSetValue(1);
                        state.Status = new OptionSetValue(2);
                        orgService.Execute(state);
                    }
                    UpdateCount++;
                }
            }
            else
            {
                Xrm.PhoneCall ApCA = new Xrm.PhoneCall();
                ApCA.Subject = CleanString(row.Subject);
                ApCA.Description = Truncate(row.Text, 2000);
                if (row.StartTime < DateTime.Now.AddYears(-50)) row.StartTime = DateTime.Now.AddYears(-50);
                if (row.StartTime > row.FinishTime) row.FinishTime = row.StartTime;
                ApCA.ActualStart = row.StartTime;
                ApCA.ScheduledStart = row.StartTime;
                ApCA.ActualEnd = row.FinishTime;
                ApCA.ScheduledEnd = row.FinishTime;
                ApCA.Category = row.Category;
                if (ToId != Guid.Empty)
                {
                    Xrm.ActivityParty ToList = new Xrm.ActivityParty();
                    ToList.PartyId = new EntityReference("contact", ToId);
                    ApCA.To = new Xrm.ActivityParty[] { ToList };
                }
                Xrm.ActivityParty From1 = new Xrm.ActivityParty();
                From1.PartyId = new EntityReference("systemuser", GetDynUserId(row.Owner));
                Xrm.ActivityParty From = From1;
                ApCA.From = new Xrm.ActivityParty[] { From };
                // The source id is stamped only on create, so later runs find this call by it.
                ApCA.galbevel_ccrmid = row.ActivityId;
                System.Guid g = orgService.Create(ApCA);
                if (row.Done)
                {
                    SetStateRequest state = new SetStateRequest();
                    state.EntityMoniker = new EntityReference("phonecall", g);
                    state.State = new OptionSetValue(1);
                    state.Status = new OptionSetValue(2);
                    orgService.Execute(state);
                }
                InsertCount++;
            }
        }

        /// <summary>
        /// Follows the same flow as MigratePhoneCall, for appointments, which are activity types 5
        /// and 6. The contact becomes a required attendee instead of To, Location is copied, and
        /// OwnerId carries the mapped user instead of a From party. The SetStateRequest uses a
        /// different status value from the one for phone calls.
        /// </summary>
        void MigrateAppointment(SourceDS.ActivityRow row)
        {
            QueryByAttribute queryByScore = new QueryByAttribute();
            queryByScore.EntityName = "appointment";
            ColumnSet cols = new ColumnSet(true);
            queryByScore.Attributes.AddRange("galbevel_ccrmid");
            queryByScore.Values.AddRange(row.ActivityId);
            EntityCollection results = orgService.RetrieveMultiple(queryByScore);
            Guid ToId = GetContactGuid(row.ContactId);
            if (results.Entities.Count > 0)
            {
                if (checkEditAllowUpdate.Checked)
                {
                    Xrm.Appointment ApCA = (Xrm.Appointment)orgService.Retrieve("appointment", (Guid)results.Entities[0].Attributes["activityid"], cols);
                    ApCA.Subject = CleanString(row.Subject);
                    ApCA.Description = Truncate(row.Text, 2000);
                    if (row.StartTime < DateTime.Now.AddYears(-50)) row.StartTime = DateTime.Now.AddYears(-50);
                    if (row.StartTime > row.FinishTime) row.FinishTime = row.StartTime;

                    ApCA.ActualStart = row.StartTime;
                    ApCA.ScheduledStart = row.StartTime;
                    ApCA.ActualEnd = row.FinishTime;
                    ApCA.ScheduledEnd = row.FinishTime;
                    ApCA.Category = row.Category;
                    ApCA.Location = row.Location;
                    if (ToId != Guid.Empty)
                    {
                        Xrm.ActivityParty ToList = new Xrm.ActivityParty();
                        ToList.PartyId = new EntityReference("contact", ToId);
                        ApCA.RequiredAttendees = new Xrm.ActivityParty[] { ToList };
                    }
                    // The owner is set on update too, so a mapping changed in the grid reaches
                    // existing appointments when updates are allowed.
                    ApCA.OwnerId = new EntityReference("systemuser", GetDynUserId(row.Owner));
                    orgService.Update(ApCA);
                    if (row.Done)
                    {
                        SetStateRequest state = new SetStateRequest();
                        state.EntityMoniker = new EntityReference("appointment", ApCA.ActivityId.Value);
                        state.State = new OptionSetValue(1);
                        state.Status = new OptionSetValue(3);
                        orgService.Execute(state);
                    }
                    UpdateCount++;
                }
            }
            else
            {
                Xrm.Appointment ApCA = new Xrm.Appointment();
                ApCA.Subject = CleanString(row.Subject);
                ApCA.Description = Truncate(row.Text, 2000);
                if (row.StartTime < DateTime.Now.AddYears(-50)) row.StartTime = DateTime.Now.AddYears(-50);
                if (row.StartTime > row.FinishTime) row.FinishTime = row.StartTime;
                ApCA.ActualStart = row.StartTime;
                ApCA.ScheduledStart = row.StartTime;
                ApCA.ActualEnd = row.FinishTime;
                ApCA.ScheduledEnd = row.FinishTime;
                ApCA.Category = row.Category;
                ApCA.Location = row.Location;
                if (ToId != Guid.Empty)
                {
                    Xrm.ActivityParty ToList = new Xrm.ActivityParty();
                    ToList.PartyId = new EntityReference("contact", ToId);
                    // On create, the attendee party also carries participation type mask 5; the
                    // update branch sets only PartyId.
                    ToList.ParticipationTypeMask = new OptionSetValue(5);
                    Xrm.ActivityParty RequiredAttendees = ToList;
                    RequiredAttendees.ParticipationTypeMask.Value = 5;
                    ApCA.RequiredAttendees = new Xrm.ActivityParty[] { RequiredAttendees };
                }
                ApCA.OwnerId = new EntityReference("systemuser", GetDynUserId(row.Owner));
                ApCA.galbevel_ccrmid = row.ActivityId;
                System.Guid g = orgService.Create(ApCA);
                if (row.Done)
                {
                    SetStateRequest state = new SetStateRequest();
                    state.EntityMoniker = new EntityReference("appointment", g);
                    state.State = new OptionSetValue(1);
                    state.Status = new OptionSetValue(3);
                    orgService.Execute(state);
                }
                InsertCount++;
            }
        }

        /// <summary>
        /// Maps a source user id to the Guid chosen in the User Mapping grid. For an unmapped id
        /// FindByccrmuserid returns null, the dereference throws, and the catch returns
        /// DynLoggedOnUserId; any other exception on that row ends the same way. Only the User
        /// Mapping tab fills dataSet1.User, so in a run where that tab was never shown every owner
        /// becomes the logged-on user.
        /// </summary>
        private Guid GetDynUserId(string UserId)
        {
            try
            {
                return dataSet1.User.FindByccrmuserid(UserId).DynGuid;
            }
            catch
            {
                return DynLoggedOnUserId;
            }
        }

        /// <summary>
        /// Finds the system user for a source user id. With DomainName "DOM" and id "abc" it
        /// matches a domainname equal to "DOM\abc"; with DomainName empty it matches names
        /// beginning with "abc@". The first match wins, and no match returns DynLoggedOnUserId.
        /// </summary>
        private Guid GetSystemUserGuid(string UserId)
        {
            QueryExpression query = new QueryExpression("systemuser");
            ColumnSet columns = new ColumnSet("domainname");
            if (DomainName != "")
            {
                ConditionExpression condition1 = new ConditionExpression("domainname", ConditionOperator.Equal, DomainName + "\\" + UserId);
                query.Criteria.AddCondition(condition1);
            }
            else
            {
                ConditionExpression condition1 = new ConditionExpression("domainname", ConditionOperator.BeginsWith, UserId + "@" );
                query.Criteria.AddCondition(condition1);
            }

            EntityCollection results = orgService.RetrieveMultiple(query);
            Guid SystemUserId;
            if (results.Entities.Count > 0)
            {
                SystemUserId = (Guid) results.Entities[0].Attributes["systemuserid"];
            }
            else
            {
                SystemUserId = DynLoggedOnUserId;
            }
            return SystemUserId;
        }

        /// <summary>
        /// Creates or updates one e-mail activity, matched on galbevel_ccrmid. The contact becomes
        /// the To party with participation mask 2, and the mapped owner is both the From party and
        /// OwnerId. Only the create branch attaches a file: when the activity has exactly one
        /// linked document of type "msg", that file is uploaded whatever the Import document files
        /// box says.
        /// </summary>
        void MigrateEMail(SourceDS.ActivityRow row)
        {
            QueryByAttribute queryByScore = new QueryByAttribute();
            queryByScore.EntityName = "email";
            ColumnSet cols = new ColumnSet(true);
            queryByScore.Attributes.AddRange("galbevel_ccrmid");
            queryByScore.Values.AddRange(row.ActivityId);
            EntityCollection results = orgService.RetrieveMultiple(queryByScore);
            Guid ToId = GetContactGuid(row.ContactId);
            if (results.Entities.Count > 0)
            {
                if (checkEditAllowUpdate.Checked)
                {
                    Xrm.Email ApCA = (Xrm.Email)orgService.Retrieve("email", (Guid)results.Entities[0].Attributes["activityid"], cols);
                    ApCA.Subject = CleanString(row.Subject);
                    ApCA.Description = Truncate(row.Text, 2000);
                    if (row.StartTime < DateTime.Now.AddYears(-50)) row.StartTime = DateTime.Now.AddYears(-50);
                    if (row.StartTime > row.FinishTime) row.FinishTime = row.StartTime;
                    ApCA.ActualStart = row.StartTime;
                    ApCA.ScheduledStart = row.StartTime;
                    ApCA.ActualEnd = row.FinishTime;
                    ApCA.ScheduledEnd = row.FinishTime;
                    ApCA.Category = row.Category;
                    if (ToId != Guid.Empty)
                    {
                        Xrm.ActivityParty ToList = new Xrm.ActivityParty();
                        ToList.PartyId = new EntityReference("contact", ToId);
                        ToList.ParticipationTypeMask = new OptionSetValue(2);
                        Xrm.ActivityParty To = ToList;
                        To.ParticipationTypeMask.Value = 2;
                        ApCA.To = new Xrm.ActivityParty[] { To };
                    }
                    Xrm.ActivityParty From1 = new Xrm.ActivityParty();
                    From1.PartyId = new EntityReference("systemuser", GetDynUserId(row.Owner));
                    Xrm.ActivityParty From = From1;
                    ApCA.From = new Xrm.ActivityParty[] { From };
                    // GetDynUserId is called separately for the From party and for OwnerId, and
                    // both give the same mapped user.
                    ApCA.OwnerId = new EntityReference("systemuser", GetDynUserId(row.Owner));
                    orgService.Update(ApCA);
                    if (row.Done)
                    {
                        SetStateRequest state = new SetStateRequest();
                        state.EntityMoniker = new EntityReference("email", ApCA.ActivityId.Value);
                        state.State = new OptionSetValue(1);
                        state.Status = new OptionSetValue(2);
                        orgService.Execute(state);
                    }
                    UpdateCount++;
                }
            }
            else
            {
                Xrm.Email ApCA = new Xrm.Email();
                ApCA.Subject = CleanString(row.Subject);
                ApCA.Description = Truncate(row.Text, 2000);
                if (row.StartTime < DateTime.Now.AddYears(-50)) row.StartTime = DateTime.Now.AddYears(-50);
                if (row.StartTime > row.FinishTime) row.FinishTime = row.StartTime;
                ApCA.ActualStart = row.StartTime;
                ApCA.ScheduledStart = row.StartTime;
                ApCA.ActualEnd = row.FinishTime;
                ApCA.ScheduledEnd = row.FinishTime;
                ApCA.Category = row.Category;
                if (ToId != Guid.Empty)
                {
                    Xrm.ActivityParty ToList = new Xrm.ActivityParty();
                    ToList.PartyId = new EntityReference("contact", ToId);
                    ToList.ParticipationTypeMask = new OptionSetValue(2);
                    Xrm.ActivityParty To = ToList;
                    To.ParticipationTypeMask.Value = 2;
                    ApCA.To = new Xrm.ActivityParty[] { To };
                }
                Xrm.ActivityParty From1 = new Xrm.ActivityParty();
                From1.PartyId = new EntityReference("systemuser", GetDynUserId(row.Owner));
                Xrm.ActivityParty From = From1;
                ApCA.From = new Xrm.ActivityParty[] { From };
                ApCA.OwnerId = new EntityReference("systemuser", GetDynUserId(row.Owner));
                ApCA.galbevel_ccrmid = row.ActivityId;
                // The documents are loaded before the Create, but the attachment needs the new
                // e-mail's Guid, so it comes after.
                Migrator.SourceDSTableAdapters.DocumentTableAdapter ta = new Migrator.SourceDSTableAdapters.DocumentTableAdapter();
                SourceDS.DocumentDataTable dt = new SourceDS.DocumentDataTable();
                ta.FillByActivityId(dt, row.ActivityId);

                System.Guid g = orgService.Create(ApCA);
                if (row.Done)
                {
                    SetStateRequest state = new SetStateRequest();
                    state.EntityMoniker = new EntityReference("email", g);
                    state.State = new OptionSetValue(1);
                    state.Status = new OptionSetValue(2);
                    orgService.Execute(state);
                }
                // Zero or several linked documents, or a single one of another type, add no
                // attachment.
                if (dt.Rows.Count == 1)
                {
                    SourceDS.DocumentRow rowDoc = (SourceDS.DocumentRow)dt.Rows[0];
                    if (rowDoc.DocType.ToLower() == "msg")
                    {

                        Xrm.ActivityMimeAttachment ama = new Xrm.ActivityMimeAttachment();
                        ama.ObjectId = new EntityReference("email", g);
                        ama.ObjectTypeCode = "email";
                        ama.Subject = rowDoc.Title;
                        ama.FileName = rowDoc.FileName;
                        // Path.Combine returns FileName itself when FileName is rooted. OpenRead
                        // throws for a missing file, and that exception leaves this method with
                        // the e-mail already created.
                        System.IO.FileStream fs = System.IO.File.OpenRead(System.IO.Path.Combine(DocFolder, rowDoc.FileName));
                        byte[] bytes = new byte[fs.Length];
                        fs.Read(bytes, 0, bytes.Length);
                        fs.Close();
                        // The attachment body is the whole file as base64 text.
                        string fileString = Convert.ToBase64String(bytes);
                        ama.Body = fileString;
                        ama.MimeType = "application/vnd.ms-outlook" ;
                        orgService.Create(ama);

                    }
                }
                InsertCount++;
            }
        }

        /// <summary>
        /// Creates or updates one document link record, matched on galbevel_ccrmid. The creator
        /// comes from GetDynUserId, and the account from the CalculatedCompanyId that
        /// MigrateDocumentLinks set. Only the create branch may upload the file.
        /// </summary>
        void MigrateDocumentLink(SourceDS.DocumentRow row)
        {
            QueryByAttribute queryByScore = new QueryByAttribute();
            queryByScore.EntityName = "galbevel_documentlink";
            ColumnSet cols = new ColumnSet(true);
            queryByScore.Attributes.AddRange("galbevel_ccrmid");
            queryByScore.Values.AddRange(row.DocumentId);
            EntityCollection results = orgService.RetrieveMultiple(queryByScore);
            if (results.Entities.Count > 0)
            {
                if (checkEditAllowUpdate.Checked)
                {
                    // The id for the Retrieve is the galbevel_documentlinkid of the first match.
                    Xrm.galbevel_documentlink dl = (Xrm.galbevel_documentlink)orgService.Retrieve("galbevel_documentlink", (Guid)results.Entities[0].Attributes["galbevel_documentlinkid"], cols);
                    dl.galbevel_createdby = new EntityReference("systemuser", GetDynUserId(row.CreatedBy));
                    dl.galbevel_createdon = row.CreatedOn;
                    dl.galbevel_name = row.Title;
                    dl.galbevel_ccrmid = row.DocumentId;
                    dl.galbevel_AccountId = new EntityReference("account", GetCompanyGuid(row.CalculatedCompanyId));
                    dl.galbevel_doctype = row.DocType;
                    dl.galbevel_documenttype = row.Document_Type;
                    // A non-empty Filepath is stored as it is; otherwise the stored name is
                    // DocFolder combined with FileName.
                    if (row.Filepath != "")
                    {
                        dl.galbevel_filename = row.Filepath;
                    }
                    else
                    {
                        dl.galbevel_filename = System.IO.Path.Combine(DocFolder, row.FileName);
                    }
                    dl.galbevel_parentname = row.ParentName;
                    orgService.Update(dl);
                    UpdateCount++;
                }
            }
            else
            {
                Xrm.galbevel_documentlink dl = new Xrm.galbevel_documentlink();
                dl.galbevel_createdby = new EntityReference("systemuser", GetDynUserId(row.CreatedBy));
                dl.galbevel_createdon = row.CreatedOn;
                dl.galbevel_name = row.Title;
                dl.galbevel_ccrmid = row.DocumentId;
                dl.galbevel_AccountId = new EntityReference("account", GetCompanyGuid(row.CalculatedCompanyId));
                dl.galbevel_doctype = row.DocType;
                dl.galbevel_documenttype = row.Document_Type;
                if (row.Filepath != "")
                {
                    dl.galbevel_filename = row.Filepath;
                }
                else
                {
                    dl.galbevel_filename = System.IO.Path.Combine(DocFolder, row.FileName);
                }
                dl.galbevel_parentname = row.ParentName;
                // The new link's Guid becomes the parent of the note that holds the file.
                Guid g = orgService.Create(dl);
                //Create File

                if (checkEditDocAttachments.Checked)
                {
                    // The upload always reads DocFolder combined with FileName, even when Filepath
                    // is set, and labels every file application/msword. Any failure, from a
                    // missing file to a rejected Create, only sets SomeFilesAreMissing, and the
                    // link record stays.
                    try
                    {
                        Xrm.Annotation an = new Xrm.Annotation();
                        an.ObjectTypeCode = "galbevel_documentlink";
                        an.ObjectId = new EntityReference("galbevel_documentlink", g);
                        an.NoteText = row.Title;
                        an.Subject = row.Title;
                        System.IO.FileStream fs = System.IO.File.OpenRead(System.IO.Path.Combine(DocFolder, row.FileName));
                        byte[] bytes = new byte[fs.Length];
                        fs.Read(bytes, 0, bytes.Length);
                        fs.Close();
                        an.FileName = row.FileName;
                        string fileString = Convert.ToBase64String(bytes);
                        an.DocumentBody = fileString;
                        an.MimeType = "application/msword" ;
                        orgService.Create(an);
                    }
                    catch
                    {
                        SomeFilesAreMissing = true;
                    }
                }

                InsertCount++;
            }
        }

        /// <summary>
        /// Migrates the document links of the selected companies in up to two walks over all source
        /// documents. First each row gets a CalculatedCompanyId from its ParentType: "comp" uses
        /// ParentId directly, while "cont", "acti", "case" and "offe" take the first CompanyId from
        /// the matching lookup query. Rows of another type, or with no lookup result, keep the
        /// value they were loaded with.
        /// </summary>
        void MigrateDocumentLinks()
        {
            ResetCounters();
            SomeFilesAreMissing = false;
            LogMessage("Migrating document links");
            Migrator.SourceDSTableAdapters.DocumentTableAdapter ta = new Migrator.SourceDSTableAdapters.DocumentTableAdapter();
            SourceDS.DocumentDataTable dt = new SourceDS.DocumentDataTable();
            ta.Fill(dt);
            // Both walks visit every document, so the bar's maximum is the full document count
            // even though only some rows are migrated.
            progressBarControl1.Properties.Maximum = dt.Rows.Count;
            //Foreach source document, calculate CompanyId
            Migrator.SourceDSTableAdapters.LookupParentTableAdapter taLookup = new Migrator.SourceDSTableAdapters.LookupParentTableAdapter();
            SourceDS.LookupParentDataTable LookupTable = new SourceDS.LookupParentDataTable();
            foreach (SourceDS.DocumentRow row in dt.Rows)
            {
                // ParentType is compared against four-letter codes, ignoring case: "COMP" matches,
                // "company" does not.
                if (row.ParentType.ToLower() == "comp")
                {
                    row.CalculatedCompanyId = row.ParentId;
                }

                if (row.ParentType.ToLower() == "cont")
                {
                    taLookup.FillByContactId(LookupTable, row.ParentId);
                    if (LookupTable.Rows.Count > 0)
                    {
                        SourceDS.LookupParentRow LookupRow = (SourceDS.LookupParentRow)LookupTable.Rows[0];
                        row.CalculatedCompanyId = LookupRow.CompanyId;
                    }

                }

                if (row.ParentType.ToLower() == "acti")
                {
                    taLookup.FillByActivityId(LookupTable, row.ParentId);
                    if (LookupTable.Rows.Count > 0)
                    {
                        SourceDS.LookupParentRow LookupRow = (SourceDS.LookupParentRow)LookupTable.Rows[0];
                        row.CalculatedCompanyId = LookupRow.CompanyId;
                    }
                }
                if (row.ParentType.ToLower() == "case")
                {
                    taLookup.FillByProjectId(LookupTable, row.ParentId);
                    if (LookupTable.Rows.Count > 0)
                    {
                        SourceDS.LookupParentRow LookupRow = (SourceDS.LookupParentRow)LookupTable.Rows[0];
                        row.CalculatedCompanyId = LookupRow.CompanyId;
                    }
                }
                if (row.ParentType.ToLower() == "offe")
                {
                    taLookup.FillByOrderId(LookupTable, row.ParentId);
                    if (LookupTable.Rows.Count > 0)
                    {
                        SourceDS.LookupParentRow LookupRow = (SourceDS.LookupParentRow)LookupTable.Rows[0];
                        row.CalculatedCompanyId = LookupRow.CompanyId;
                    }
                }
            }

            // The size walk runs only when uploads are on. Answering No unchecks the option, so
            // MigrateDocumentLink then creates links without files.
            DocumentSize = 0;
            if (checkEditDocAttachments.Checked)
            {

                foreach (SourceDS.DocumentRow row in dt.Rows)
                {
                    // Documents whose CalculatedCompanyId is not a key in dtSourceCompanies are
                    // neither measured nor migrated.
                    if (dtSourceCompanies.FindByCompanyId(row.CalculatedCompanyId) != null)
                    {
                        CalculateSize(row);
                        Application.DoEvents();
                        EvaluateCount++;
                        LogInsertUpdate();
                    }
                    progressBarControl1.Increment(1);
                }

                // DocumentSize / 1024 / 1024 is whole-number division: 5,767,168 bytes, which is
                // 5.5 MB, shows as 5 MB.
                if (XtraMessageBox.Show("The total size of linked documents is " + String.Format("{0:### ### ###} MB", DocumentSize / 1024 / 1024) + ". Do you still want to import the files?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    checkEditDocAttachments.Checked = false;
                }
            }

            // The size walk changed the counters and the bar, so both start again for the
            // migration walk.
            ResetCounters();
            progressBarControl1.Position = 0;

            foreach (SourceDS.DocumentRow row in dt.Rows)
            {
                if (dtSourceCompanies.FindByCompanyId(row.CalculatedCompanyId) != null)
                {
                    MigrateDocumentLink(row);
                    Application.DoEvents();
                    EvaluateCount++;
                    LogInsertUpdate();

                }
                progressBarControl1.Increment(1);
            }
            LogMessage("Document link migration finished. Inserted=" + InsertCount.ToString() + "  Updated=" + UpdateCount.ToString());
            // One summary line covers every missing file, from both the size walk and the uploads.
            if (SomeFilesAreMissing) LogMessage("Please note that some of the document files was not found on disk and therefore not uploaded to Dynamics CRM.");
        }

        /// <summary>
        /// FileInfo does not throw for a missing file, but reading Length does. That, or any path
        /// error, sets SomeFilesAreMissing instead of stopping the walk.
        /// </summary>
        void CalculateSize(SourceDS.DocumentRow docRow)
        {
            try
            {
                System.IO.FileInfo inf = new System.IO.FileInfo(System.IO.Path.Combine(DocFolder, docRow.FileName));
                DocumentSize = DocumentSize + inf.Length;
            }
            catch
            {
                SomeFilesAreMissing = true;
            }
        }

        /// <summary>
        /// For each company, loads its activities and hands each one on by TypeId: 3 to
        /// MigratePhoneCall, 5 or 6 to MigrateAppointment, and 4 to MigrateEMail. Other types are
        /// counted as evaluated but not written.
        /// </summary>
        void MigrateActivities()
        {
            ResetCounters();
            LogMessage("Migrating activities");
            progressBarControl1.Properties.Maximum = dtSourceCompanies.Rows.Count;
            Migrator.SourceDSTableAdapters.ActivityTableAdapter ta = new Migrator.SourceDSTableAdapters.ActivityTableAdapter();
            SourceDS.ActivityDataTable dt = new SourceDS.ActivityDataTable();
            foreach (SourceDS.SourceCompaniesRow comp in dtSourceCompanies.Rows)
            {
                // This call loads the activities of the current company.
                ta.FillByCompanyId(dt, comp.CompanyId);
                foreach (SourceDS.ActivityRow row in dt.Rows)
                {
                    // This lookup fills ContactLookup, so the handler's own GetContactGuid call
                    // for the same contact is served from the cache.
                    Guid g = GetContactGuid(row.ContactId);
                    if (row.TypeId == 3) MigratePhoneCall(row);
                    if (row.TypeId == 5 | row.TypeId == 6) MigrateAppointment(row);
                    if (row.TypeId == 4) MigrateEMail(row);
                    EvaluateCount++;
                    Application.DoEvents();
                    LogInsertUpdate();
                }
                progressBarControl1.Increment(1);
            }
            LogMessage("Activity migration finished. Inserted=" + InsertCount.ToString() + "  Updated=" + UpdateCount.ToString());
            progressBarControl1.Position = 0;
        }
        
        /// <summary>
        /// Runs the list form of BuildSourceCompanyQuery and copies each CompanyId into
        /// dtSourceCompanies, which is cleared first so repeated runs do not pile up ids. This
        /// fixes the scope for every later pass of the run, even if the checks change while it
        /// runs.
        /// </summary>
        void FillSourceCompanies()
        {
            LogMessage("Loading list of companies to migrate");
            dtSourceCompanies.Clear();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter();
            BindingSource bindingSource1 = new BindingSource();
            /* Create the SqlConnection. */
            using (SqlConnection conn = new SqlConnection())
            {

                string cs = Migrator.Properties.Settings.Default.CCRMDBConnectionString;
                conn.ConnectionString = cs;
                string sql = BuildSourceCompanyQuery(false);

                using (SqlCommand command = new SqlCommand(sql, conn))
                {
                    AddPrimParameters(command);
                    da.SelectCommand = command;
                    ds.Clear();
                    conn.Open();
                    da.Fill(ds);
                    conn.Close();

                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        // The first column is CompanyId, the only column the list query selects.
                        dtSourceCompanies.AddSourceCompaniesRow((int)r[0]);
                    }
                }
            }
            LogMessage("Company list loaded");
        }

        private void simpleButtonStart_Click(object sender, EventArgs e)
        {
            // The loops pump clicks through DoEvents, so Start and the purge stay off meanwhile.
            simpleButtonStart.Enabled = false;
            simpleButtonDeleteTarget.Enabled = false;
            // The finally block turns both buttons back on even when a step throws; the exception
            // still leaves the handler.
            try
            {
                StartMigration();
            }
            finally
            {
                simpleButtonStart.Enabled = true;
                simpleButtonDeleteTarget.Enabled = true;
            }
        }

        /// <summary>
        /// When a user is picked in the lookup column, copies that user's full name and Guid from
        /// DynUsers into the row; GetDynUserId later reads that Guid. The column check also keeps
        /// the two SetRowCellValue calls, which raise this event again, from looping.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column == colDynSystemUserId) 
            {
                gridView1.SetRowCellValue(e.RowHandle, colDynFullName, GetDynFullNameForDomainName(e.Value));
                gridView1.SetRowCellValue(e.RowHandle, colDynGuid, GetDynGuidForDomainName(e.Value));
            }
        }

        /// <summary>
        /// Scans DynUsers in order for a DynSystemUserId equal to the picked value. The first match
        /// wins, and no match gives Guid.Empty.
        /// </summary>
        private Guid GetDynGuidForDomainName(object p)
        {
            string domainName = (string)p;
            foreach (DataSet1.DynUsersRow row in dataSet1.DynUsers.Rows)
            {
                if (row.DynSystemUserId == domainName)
                {
                    return row.DynGuid;
                }
            }
            return Guid.Empty;
        }

        /// <summary>
        /// The same scan, returning the full name, or "" when nothing matches.
        /// </summary>
        private string GetDynFullNameForDomainName(object p)
        {
            string domainName = (string)p;
            foreach (DataSet1.DynUsersRow row in dataSet1.DynUsers.Rows)
            {
                if (row.DynSystemUserId == domainName)
                {
                    return row.DynFullName;
                }
            }
            return "";
        }

        /// <summary>
        /// Purges imported data without asking: accounts, e-mails, appointments, phone calls and
        /// document links whose galbevel_ccrmid is above zero. Contacts are not queried here. Ids
        /// cached in CompanyLookup and ContactLookup are cleared only when the next migration starts.
        /// </summary>
        private void simpleButtonDeleteTarget_Click(object sender, EventArgs e)
        {
             // Accounts are deleted first. Each entity type then gets its own paged query with the
             // same GreaterThan 0 condition.
             QueryExpression query = new QueryExpression("account");
             ColumnSet cols = new ColumnSet("accountid");
             query.ColumnSet = cols;
             // This one condition object is reused by all five queries.
             ConditionExpression condition1 = new ConditionExpression("galbevel_ccrmid", ConditionOperator.GreaterThan, 0);
             query.Criteria.AddCondition(condition1);
             while (true)
             {
                 EntityCollection results = orgService.RetrieveMultiple(query);
                 foreach (Entity a in results.Entities)
                 {
                     orgService.Delete("account", a.Id);
                 }

                 // Paging works as in MigrateInfoTagsCompany: the cookie and the next page number
                 // continue the query until MoreRecords is false.
                 if (results.MoreRecords)
                 {
                     query.PageInfo.PageNumber = query.PageInfo.PageNumber + 1;
                     query.PageInfo.PagingCookie = results.PagingCookie;
                 }
                 else
                 {
                     // If no more records in the result nodes, exit the loop.
                     break;
                 }

             }


             // E-mails, appointments, phone calls and document links each go through the same
             // delete loop in turn.
             QueryExpression queryE = new QueryExpression("email");
             queryE.Criteria.AddCondition(condition1);
             while (true)
             {
                 EntityCollection results = orgService.RetrieveMultiple(queryE);
                 foreach (Entity a in results.Entities)
                 {
                     orgService.Delete("email", a.Id);
                 }

                 if (results.MoreRecords)
                 {
                     queryE.PageInfo.PageNumber = queryE.PageInfo.PageNumber + 1;
                     queryE.PageInfo.PagingCookie = results.PagingCookie;
                 }
                 else
                 {
                     // If no more records in the result nodes, exit the loop.
                     break;
                 }

             }

             QueryExpression queryA = new QueryExpression("appointment");
             queryA.Criteria.AddCondition(condition1);
             while (true)
             {
                 EntityCollection results = orgService.RetrieveMultiple(queryA);
                 foreach (Entity a in results.Entities)
                 {
                     orgService.Delete("appointment", a.Id);
                 }

                 if (results.MoreRecords)
                 {
                     queryA.PageInfo.PageNumber = queryA.PageInfo.PageNumber + 1;
                     queryA.PageInfo.PagingCookie = results.PagingCookie;
                 }
                 else
                 {
                     // If no more records in the result nodes, exit the loop.
                     break;
                 }

             }

             QueryExpression queryP = new QueryExpression("phonecall");
             queryP.Criteria.AddCondition(condition1);
             while (true)
             {
                 EntityCollection results = orgService.RetrieveMultiple(queryP);
                 foreach (Entity a in results.Entities)
                 {
                     orgService.Delete("phonecall", a.Id);
                 }

                 if (results.MoreRecords)
                 {
                     queryP.PageInfo.PageNumber = queryP.PageInfo.PageNumber + 1;
                     queryP.PageInfo.PagingCookie = results.PagingCookie;
                 }
                 else
                 {
                     // If no more records in the result nodes, exit the loop.
                     break;
                 }

             }

             QueryExpression queryD = new QueryExpression("galbevel_documentlink");
             queryD.Criteria.AddCondition(condition1);
             while (true)
             {
                 EntityCollection results = orgService.RetrieveMultiple(queryD);
                 foreach (Entity a in results.Entities)
                 {
                     orgService.Delete("galbevel_documentlink", a.Id);
                 }

                 if (results.MoreRecords)
                 {
                     queryD.PageInfo.PageNumber = queryD.PageInfo.PageNumber + 1;
                     queryD.PageInfo.PagingCookie = results.PagingCookie;
                 }
                 else
                 {
                     // If no more records in the result nodes, exit the loop.
                     break;
                 }

             }
        }

        /// <summary>
        /// Only leaving the Connect page is checked. If either box is unchecked, the change is
        /// cancelled and a message is shown. Once both connections are marked, the later pages can
        /// be reached in any order.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if ((e.PrevPage == xtraTabPageConnect))
            {
                if (!(checkEditConnectDynamics.Checked) | !(checkEditConnectSQL.Checked))
                {
                    XtraMessageBox.Show("Please connect to ChannelCRM database as well as to Dynamics CRM before going further.", "Please connect", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                    e.Cancel = true;
                }
            }

        }
        

    }
}
