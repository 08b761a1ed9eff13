/*
 * Defines typed tables for the rows read from the source CRM database and the adapters that fill
 * them with SQL queries. Every adapter method goes through TableAdapter.Fill, which clears the
 * target table and runs one query with at most one parameter on a new connection taken from the
 * settings. It returns the row count, so each fill replaces what the table held. The per-company
 * adapters take a CompanyId and load one company's data at a time. LookupParentTableAdapter goes
 * the other way, from a contact, activity, project or order to its company ids.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace Migrator
{
    /// <summary>
    /// The tables the Migrator reads from the CRM database (schema ccrm), filled by the adapters in
    /// SourceDSTableAdapters. SourceCompanies and Document.CalculatedCompanyId are filled by the Migrator.
    /// </summary>
    public class SourceDS : DataSet
    {
        public class PrimRelationDataTable : TypedTable<PrimRelationRow>
        {
            /// <summary>
            /// No key argument is passed and no Find method is defined, and the row exposes only
            /// Name, not PrimRelationId.
            /// </summary>
            public PrimRelationDataTable() : base("PrimRelation", null, ("PrimRelationId", typeof(int)), ("Name", typeof(string))) { }
        }
        public class PrimRelationRow : TypedRow
        {
            public PrimRelationRow(DataRowBuilder b) : base(b) { }
            public string Name => Str("Name");
        }

        public class DefaultsDataTable : TypedTable<DefaultsRow>
        {
            /// <summary>
            /// The second base argument names both columns, separated by a comma, and
            /// FindByUserIdParam passes values for them in that order: ("u1", "p") looks for UserId
            /// u1 with Param p.
            /// </summary>
            public DefaultsDataTable() : base("Defaults", "UserId,Param", ("UserId", typeof(string)), ("Param", typeof(string)), ("Val", typeof(string))) { }
            public DefaultsRow FindByUserIdParam(string UserId, string Param) { return FindRow(UserId, Param); }
        }
        public class DefaultsRow : TypedRow
        {
            public DefaultsRow(DataRowBuilder b) : base(b) { }
            /// <summary>
            /// Val is the only value exposed; the UserId and Param pair is not read back through
            /// the row.
            /// </summary>
            public string Val => Str("Val");
        }

        public class UserDataTable : TypedTable<UserRow>
        {
            /// <summary>
            /// Only the UserId column is loaded, one row per ccrm.[User] row.
            /// </summary>
            public UserDataTable() : base("User", "UserId", ("UserId", typeof(string))) { }
        }
        public class UserRow : TypedRow
        {
            public UserRow(DataRowBuilder b) : base(b) { }
            public string UserId => Str("UserId");
        }

        public class SourceCompaniesDataTable : TypedTable<SourceCompaniesRow>
        {
            /// <summary>
            /// SourceCompanies is filled by no adapter; its rows come from AddSourceCompaniesRow
            /// and are keyed by CompanyId, so FindByCompanyId can tell whether an id is already
            /// present.
            /// </summary>
            public SourceCompaniesDataTable() : base("SourceCompanies", "CompanyId", ("CompanyId", typeof(int))) { }
            public SourceCompaniesRow AddSourceCompaniesRow(int CompanyId) { return AddRow(CompanyId); }
            public SourceCompaniesRow FindByCompanyId(int CompanyId) { return FindRow(CompanyId); }
        }
        public class SourceCompaniesRow : TypedRow
        {
            public SourceCompaniesRow(DataRowBuilder b) : base(b) { }
            public int CompanyId => Get<int>("CompanyId");
        }

        public class CompanyDataTable : TypedTable<CompanyRow>
        {
            /// <summary>
            /// The columns match the select list in CompanyTableAdapter.FillByCompanyId by name,
            /// including CountryName, which the query computes instead of reading it from
            /// ccrm.Company.
            /// </summary>
            public CompanyDataTable() : base("Company", "CompanyId", ("CompanyId", typeof(int)), ("Name", typeof(string)), ("Address1", typeof(string)),
                ("Address2", typeof(string)), ("Zip", typeof(string)), ("City", typeof(string)), ("CountryName", typeof(string)), ("Web", typeof(string)),
                ("Mail", typeof(string)), ("Text", typeof(string)), ("PhoneCode", typeof(string)), ("Phone", typeof(string)), ("Fax", typeof(string)),
                ("CustomerKey", typeof(string)), ("TurnOver", typeof(decimal)), ("NumEmployees", typeof(int)), ("TDC_ID", typeof(int))) { }
        }
        /// <summary>
        /// Each property reads one column through Str or Get; only TurnOver and NumEmployees pass a
        /// fallback value.
        /// </summary>
        public class CompanyRow : TypedRow
        {
            public CompanyRow(DataRowBuilder b) : base(b) { }
            public int CompanyId => Get<int>("CompanyId");
            public string Name => Str("Name");
            public string Address1 => Str("Address1");
            public string Address2 => Str("Address2");
            public string Zip => Str("Zip");
            public string City => Str("City");
            public string CountryName => Str("CountryName");
            public string Web => Str("Web");
            public string Mail => Str("Mail");
            public string Text => Str("Text");
            public string PhoneCode => Str("PhoneCode");
            public string Phone => Str("Phone");
            public string Fax => Str("Fax");
            public string CustomerKey => Str("CustomerKey");
            // -1 stands for no value, as in the source.
            public decimal TurnOver => Get("TurnOver", -1m);
            public int NumEmployees => Get("NumEmployees", -1);
            public int TDC_ID => Get<int>("TDC_ID");
        }

        public class ContactDataTable : TypedTable<ContactRow>
        {
            /// <summary>
            /// The columns follow ContactTableAdapter's select list; Country here is the contact's
            /// raw value, with no lookup in ccrm.Country as in the company query.
            /// </summary>
            public ContactDataTable() : base("Contact", "ContactId", ("ContactId", typeof(int)), ("FirstNames", typeof(string)), ("LastNames", typeof(string)),
                ("FriendlyName", typeof(string)), ("Department", typeof(string)), ("Text", typeof(string)), ("Mail", typeof(string)), ("PrivateMail", typeof(string)),
                ("Title", typeof(string)), ("PhoneCode", typeof(string)), ("PhoneMobile", typeof(string)), ("PhoneDirect", typeof(string)), ("PhoneHome", typeof(string)),
                ("Salutation", typeof(string)), ("Gender", typeof(string)), ("City", typeof(string)), ("Country", typeof(string)), ("Address1", typeof(string)),
                ("Address2", typeof(string)), ("Zip", typeof(string)), ("NoMail", typeof(bool)), ("DateOfBirth", typeof(DateTime))) { }
        }
        public class ContactRow : TypedRow
        {
            public ContactRow(DataRowBuilder b) : base(b) { }
            public int ContactId => Get<int>("ContactId");
            public string FirstNames => Str("FirstNames");
            public string LastNames => Str("LastNames");
            public string FriendlyName => Str("FriendlyName");
            public string Department => Str("Department");
            public string Text => Str("Text");
            public string Mail => Str("Mail");
            public string PrivateMail => Str("PrivateMail");
            public string Title => Str("Title");
            public string PhoneCode => Str("PhoneCode");
            public string PhoneMobile => Str("PhoneMobile");
            public string PhoneDirect => Str("PhoneDirect");
            public string PhoneHome => Str("PhoneHome");
            public string Salutation => Str("Salutation");
            public string Gender => Str("Gender");
            public string City => Str("City");
            public string Country => Str("Country");
            public string Address1 => Str("Address1");
            public string Address2 => Str("Address2");
            public string Zip => Str("Zip");
            public bool NoMail => Get<bool>("NoMail");
            public DateTime? DateOfBirth => Get<DateTime?>("DateOfBirth");
        }

        public class CompanyInfoDataTable : TypedTable<CompanyInfoRow>
        {
            /// <summary>
            /// CompanyInfo carries CompanyId and passes no key argument, but its row exposes only
            /// Text and Value.
            /// </summary>
            public CompanyInfoDataTable() : base("CompanyInfo", null, ("CompanyId", typeof(int)), ("Text", typeof(string)), ("Value", typeof(int))) { }
        }
        public class CompanyInfoRow : TypedRow
        {
            public CompanyInfoRow(DataRowBuilder b) : base(b) { }
            public string Text => Str("Text");
            public int Value => Get<int>("Value");
        }

        public class ActivityDataTable : TypedTable<ActivityRow>
        {
            /// <summary>
            /// Activities are loaded by CompanyId; ContactId and TypeId come along as plain
            /// integers, with no join to Contact.
            /// </summary>
            public ActivityDataTable() : base("Activity", "ActivityId", ("ActivityId", typeof(int)), ("ContactId", typeof(int)), ("TypeId", typeof(int)),
                ("Subject", typeof(string)), ("Text", typeof(string)), ("Category", typeof(string)), ("Location", typeof(string)), ("Owner", typeof(string)),
                ("StartTime", typeof(DateTime)), ("FinishTime", typeof(DateTime)), ("Done", typeof(bool))) { }
        }
        public class ActivityRow : TypedRow
        {
            public ActivityRow(DataRowBuilder b) : base(b) { }
            public int ActivityId => Get<int>("ActivityId");
            public int ContactId => Get<int>("ContactId");
            public int TypeId => Get<int>("TypeId");
            public string Subject => Str("Subject");
            public string Text => Str("Text");
            public string Category => Str("Category");
            public string Location => Str("Location");
            public string Owner => Str("Owner");
            /// <summary>
            /// StartTime and FinishTime have setters that write straight into the row, so times can
            /// be changed in memory; no adapter here writes them back.
            /// </summary>
            public DateTime StartTime { get => Get<DateTime>("StartTime"); set => this["StartTime"] = value; }
            public DateTime FinishTime { get => Get<DateTime>("FinishTime"); set => this["FinishTime"] = value; }
            public bool Done => Get<bool>("Done");
        }

        public class DocumentDataTable : TypedTable<DocumentRow>
        {
            /// <summary>
            /// CalculatedCompanyId is declared here but is selected by neither document query, so a
            /// fill does not set it; only the setter below gives it a value.
            /// </summary>
            public DocumentDataTable() : base("Document", "DocumentId", ("DocumentId", typeof(int)), ("ParentType", typeof(string)), ("ParentId", typeof(int)),
                ("ParentName", typeof(string)), ("Title", typeof(string)), ("DocType", typeof(string)), ("FileName", typeof(string)), ("Filepath", typeof(string)),
                ("Document_Type", typeof(string)), ("CreatedBy", typeof(string)), ("CreatedOn", typeof(DateTime)), ("CalculatedCompanyId", typeof(int))) { }
        }
        public class DocumentRow : TypedRow
        {
            public DocumentRow(DataRowBuilder b) : base(b) { }
            /// <summary>
            /// ParentType and ParentId name the object a document belongs to; FillByActivityId
            /// filters on both.
            /// </summary>
            public int DocumentId => Get<int>("DocumentId");
            public string ParentType => Str("ParentType");
            public int ParentId => Get<int>("ParentId");
            public string ParentName => Str("ParentName");
            public string Title => Str("Title");
            public string DocType => Str("DocType");
            public string FileName => Str("FileName");
            public string Filepath => Str("Filepath");
            public string Document_Type => Str("Document_Type");
            public string CreatedBy => Str("CreatedBy");
            public DateTime CreatedOn => Get<DateTime>("CreatedOn");
            public int CalculatedCompanyId { get => Get<int>("CalculatedCompanyId"); set => this["CalculatedCompanyId"] = value; }
        }

        public class LookupParentDataTable : TypedTable<LookupParentRow>
        {
            /// <summary>
            /// LookupParent holds only company ids and passes no key argument; a fill can give
            /// zero, one or several rows.
            /// </summary>
            public LookupParentDataTable() : base("LookupParent", null, ("CompanyId", typeof(int))) { }
        }
        public class LookupParentRow : TypedRow
        {
            public LookupParentRow(DataRowBuilder b) : base(b) { }
            public int CompanyId => Get<int>("CompanyId");
        }
    }
}

namespace Migrator.SourceDSTableAdapters
{
    /// <summary>Base of the adapters: fills a table, cleared first, from a query on the CRM database the settings name.</summary>
    public class TableAdapter : Component
    {
        protected int Fill(DataTable table, string sql, string parameter = null, object value = null)
        {
            // Clearing first means a second FillByCompanyId, for another company, replaces the
            // first company's rows instead of adding to them.
            table.Clear();
            // Each call opens a new connection from the CCRMDBConnectionString setting;
            // SqlDataAdapter.Fill opens it because it starts closed, and closes it again
            // afterwards.
            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.CCRMDBConnectionString))
            using (SqlCommand command = new SqlCommand(sql, conn))
            {
                // When no parameter name is given, as in the unfiltered queries, no parameter is
                // added; AddWithValue takes the SQL type from the value, which every caller here
                // passes as an int id.
                if (parameter != null) command.Parameters.AddWithValue(parameter, value);
                // Returns the number of rows SqlDataAdapter.Fill added to the table.
                return new SqlDataAdapter(command).Fill(table);
            }
        }
    }

    public class PrimRelationTableAdapter : TableAdapter
    {
        public int Fill(SourceDS.PrimRelationDataTable dt) { return Fill(dt, "SELECT PrimRelationId, Name FROM ccrm.PrimRelation"); }
    }

    public class DefaultsTableAdapter : TableAdapter
    {
        /// <summary>
        /// Loads all defaults for all users at once, so lookups by user and parameter happen in
        /// memory through FindByUserIdParam.
        /// </summary>
        public int Fill(SourceDS.DefaultsDataTable dt) { return Fill(dt, "SELECT UserId, Param, Val FROM ccrm.Defaults"); }
    }

    public class UserTableAdapter : TableAdapter
    {
        public int Fill(SourceDS.UserDataTable dt) { return Fill(dt, "SELECT UserId FROM ccrm.[User]"); }
    }

    public class CompanyTableAdapter : TableAdapter
    {
        public int FillByCompanyId(SourceDS.CompanyDataTable dt, int CompanyId)
        {
            // COALESCE with the LEFT JOIN gives the name from ccrm.Country when c.Country matches
            // a CountryCode, and otherwise c.Country itself: with a Country row coded DK and named
            // Denmark, a company with Country DK gets Denmark, while one with Country XY and no
            // matching row gets XY.
            return Fill(dt, "SELECT c.CompanyId, c.Name, c.Address1, c.Address2, c.Zip, c.City, COALESCE(n.Name, c.Country) AS CountryName, c.Web, c.Mail, "
                + "c.Text, c.PhoneCode, c.Phone, c.Fax, c.CustomerKey, c.TurnOver, c.NumEmployees, c.TDC_ID FROM ccrm.Company c "
                + "LEFT JOIN ccrm.Country n ON n.CountryCode = c.Country WHERE c.CompanyId = @CompanyId", "@CompanyId", CompanyId);
        }
    }

    public class ContactTableAdapter : TableAdapter
    {
        public int FillByCompanyId(SourceDS.ContactDataTable dt, int CompanyId)
        {
            // The join through ccrm.Occupation returns each contact once for every Occupation row
            // that links it to the company; contacts with no such row are not loaded.
            return Fill(dt, "SELECT c.ContactId, c.FirstNames, c.LastNames, c.FriendlyName, c.Department, c.Text, c.Mail, c.PrivateMail, c.Title, c.PhoneCode, "
                + "c.PhoneMobile, c.PhoneDirect, c.PhoneHome, c.Salutation, c.Gender, c.City, c.Country, c.Address1, c.Address2, c.Zip, c.NoMail, c.DateOfBirth "
                + "FROM ccrm.Contact c JOIN ccrm.Occupation o ON o.ContactId = c.ContactId WHERE o.CompanyId = @CompanyId", "@CompanyId", CompanyId);
        }
    }

    public class CompanyInfoTableAdapter : TableAdapter
    {
        public int FillByCompanyId(SourceDS.CompanyInfoDataTable dt, int CompanyId)
        {
            // Returns every info row of the company, in no set order, since the query has no ORDER
            // BY.
            return Fill(dt, "SELECT CompanyId, Text, Value FROM ccrm.CompanyInfo WHERE CompanyId = @CompanyId", "@CompanyId", CompanyId);
        }
    }

    public class ActivityTableAdapter : TableAdapter
    {
        public int FillByCompanyId(SourceDS.ActivityDataTable dt, int CompanyId)
        {
            // Activities are chosen by ccrm.Activity's own CompanyId column, not through Contact
            // or Occupation.
            return Fill(dt, "SELECT ActivityId, ContactId, TypeId, Subject, Text, Category, Location, Owner, StartTime, FinishTime, Done FROM ccrm.Activity "
                + "WHERE CompanyId = @CompanyId", "@CompanyId", CompanyId);
        }
    }

    public class DocumentTableAdapter : TableAdapter
    {
        /// <summary>
        /// Both fills use this one select list, so the columns of their result sets match;
        /// CalculatedCompanyId is not part of it.
        /// </summary>
        const string Select = "SELECT DocumentId, ParentType, ParentId, ParentName, Title, DocType, FileName, Filepath, Document_Type, CreatedBy, CreatedOn FROM ccrm.Document";
        /// <summary>
        /// With no filter, every document is loaded, whatever its parent.
        /// </summary>
        public int Fill(SourceDS.DocumentDataTable dt) { return Fill(dt, Select); }
        /// <summary>
        /// Only documents whose ParentType equals the literal 'Acti' and whose ParentId is the
        /// given activity id are loaded.
        /// </summary>
        public int FillByActivityId(SourceDS.DocumentDataTable dt, int ActivityId) { return Fill(dt, Select + " WHERE ParentType = 'Acti' AND ParentId = @ActivityId", "@ActivityId", ActivityId); }
    }

    public class LookupParentTableAdapter : TableAdapter
    {
        /// <summary>
        /// A contact can have several Occupation rows, so this fill can give several company ids; a
        /// contact with no Occupation row gives an empty table.
        /// </summary>
        public int FillByContactId(SourceDS.LookupParentDataTable dt, int ContactId) { return Fill(dt, "SELECT CompanyId FROM ccrm.Occupation WHERE ContactId = @Id", "@Id", ContactId); }
        /// <summary>
        /// The activity, project and order queries read the CompanyId of the rows with the given
        /// id, and give no rows when the id is absent.
        /// </summary>
        public int FillByActivityId(SourceDS.LookupParentDataTable dt, int ActivityId) { return Fill(dt, "SELECT CompanyId FROM ccrm.Activity WHERE ActivityId = @Id", "@Id", ActivityId); }
        public int FillByProjectId(SourceDS.LookupParentDataTable dt, int ProjectId) { return Fill(dt, "SELECT CompanyId FROM ccrm.Project WHERE ProjectId = @Id", "@Id", ProjectId); }
        public int FillByOrderId(SourceDS.LookupParentDataTable dt, int OrderId) { return Fill(dt, "SELECT CompanyId FROM ccrm.[Order] WHERE OrderId = @Id", "@Id", OrderId); }
    }
}
