/*
 * Maps the CRM database's tables to ADO.NET adapters that read, insert into, update and empty them
 * on SQL Server. Each empty DataTable subclass in CASHNET2DataSet serves as the type argument of
 * CrmTableAdapter<T>, whose constructor turns the type name into a schema-qualified table name.
 * Each derived adapter's Insert passes its arguments to Ins, which reads that same Insert's
 * parameter names by reflection to build the INSERT's column and parameter lists. Adapters that
 * set KeepsIdentity wrap the INSERT in IDENTITY_INSERT so the given ids are written. The Contact1
 * and Order1 adapters use hand-written SELECT and UPDATE statements, and every command gets a new
 * connection from the CASHNET2ConnectionString setting.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using CRMManager.Properties;

namespace CRMManager
{
    /// <summary>
    /// The tables of the CRM database (schemas ccrm and ccrm_hr) that the old-CRM import writes.
    /// </summary>
    public class CASHNET2DataSet : DataSet
    {
        /// <summary>
        /// These table types declare no columns of their own; the adapters use their type names to
        /// find the database table. Renaming one renames the table the adapter targets, because
        /// CrmTableAdapter's constructor strips the DataTable suffix and uses the rest, e.g.
        /// AccountDataTable becomes ccrm.[Account].
        /// </summary>
        public class AccountDataTable : DataTable { }
        public class ActivityDataTable : DataTable { }
        public class ActivityContactsDataTable : DataTable { }
        public class ActivityParticipantDataTable : DataTable { }
        public class CalendarDataTable : DataTable { }
        public class CampaignDataTable : DataTable { }
        public class CampaignActionDefinitionDataTable : DataTable { }
        public class CampaignTargetDataTable : DataTable { }
        public class CampaignTargetActionDataTable : DataTable { }
        public class CompanyDataTable : DataTable { }
        public class CompanyInfoSourceDataTable : DataTable { }
        public class CompanyNaceDataTable : DataTable { }
        public class CompanyOrganizationDataTable : DataTable { }
        public class CompanyUrlDataTable : DataTable { }
        public class ContactDataTable : DataTable { }
        public class ContactFunctionDataTable : DataTable { }
        public class ContactInfoDataTable : DataTable { }
        public class ContactInfoSourceDataTable : DataTable { }
        public class ContactTeamDataTable : DataTable { }
        public class ContactTypeDataTable : DataTable { }
        public class ContractDataTable : DataTable { }
        public class CountryDataTable : DataTable { }
        public class DocumentDataTable : DataTable { }
        public class DocumentTypeDataTable : DataTable { }
        public class EjerlavDataTable : DataTable { }
        public class HR_ApplicantDataTable : DataTable { }
        public class HR_PersonOnPositionDataTable : DataTable { }
        public class HR_PositionDataTable : DataTable { }
        public class HR_PositionInfoDataTable : DataTable { }
        public class HR_StageTypeDataTable : DataTable { }
        public class LinksDataTable : DataTable { }
        public class MatrikelDataTable : DataTable { }
        public class OccupationDataTable : DataTable { }
        public class OrderDataTable : DataTable { }
        public class OrderDetailDataTable : DataTable { }
        public class OrderStatusDataTable : DataTable { }
        public class PoolDataTable : DataTable { }
        public class PoolTargetsDataTable : DataTable { }
        public class PotentialDataTable : DataTable { }
        public class PrimRelationDataTable : DataTable { }
        public class ProductDataTable : DataTable { }
        public class ProjectDataTable : DataTable { }
        public class ProjectInfoDataTable : DataTable { }
        public class ProjectRelationDataTable : DataTable { }
        public class ProjectRelationNameDataTable : DataTable { }
        public class ProjectRolesDataTable : DataTable { }
        public class ProjectTeamDataTable : DataTable { }
        public class ProjectTypeDataTable : DataTable { }
        public class RolePartDataTable : DataTable { }
        public class UserDataTable : DataTable { }

        /// <summary>A contact's personal data (ccrm.Contact).</summary>
        public class Contact1DataTable : TypedTable<Contact1Row> { }
        /// <summary>
        /// Each public property declared here is also a column name in Contact1TableAdapter's
        /// SELECT and UPDATE, which list them by reflection. Adding, removing or renaming a
        /// property changes that SQL, so the name must match a column of ccrm.Contact.
        /// </summary>
        public class Contact1Row : TypedRow
        {
            /// <summary>
            /// DataRow constructors take a DataRowBuilder, which a DataTable supplies when it
            /// creates a row; the constructor is internal, so code outside this assembly cannot
            /// build rows directly.
            /// </summary>
            internal Contact1Row(DataRowBuilder b) : base(b) { }
            /// <summary>
            /// ContactId has no setter, so it stays as read from the database and can key the WHERE
            /// clause of Contact1TableAdapter.Update.
            /// </summary>
            public int ContactId => F<int>();
            /// <summary>
            /// Each setter writes through the row's column indexer by name, which marks the row as
            /// modified; DataAdapter.Update sends only rows in that state to the UPDATE command.
            /// </summary>
            public string Address1 { get => F<string>(); set => this["Address1"] = value; }
            public string Address2 { get => F<string>(); set => this["Address2"] = value; }
            public string Zip { get => F<string>(); set => this["Zip"] = value; }
            public string City { get => F<string>(); set => this["City"] = value; }
            public string Mail { get => F<string>(); set => this["Mail"] = value; }
            public string PhoneCode { get => F<string>(); set => this["PhoneCode"] = value; }
            public string PhoneHome { get => F<string>(); set => this["PhoneHome"] = value; }
            public string PhoneMobile { get => F<string>(); set => this["PhoneMobile"] = value; }
            /// <summary>
            /// Assigning a DateTime here stores it in the row as it is; nothing in this class
            /// checks it against the range of the database column.
            /// </summary>
            public DateTime DateOfBirth { get => F<DateTime>(); set => this["DateOfBirth"] = value; }
            public string Gender { get => F<string>(); set => this["Gender"] = value; }
            public string SSN { get => F<string>(); set => this["SSN"] = value; }
        }

        /// <summary>A project's orders (ccrm.Order).</summary>
        public class Order1DataTable : TypedTable<Order1Row> { }
        public class Order1Row : TypedRow
        {
            internal Order1Row(DataRowBuilder b) : base(b) { }
            /// <summary>
            /// The only property, matching Order1TableAdapter.FillByProjectId, which selects just
            /// OrderId.
            /// </summary>
            public int OrderId => F<int>();
        }
    }
}

namespace CRMManager.CASHNET2DataSetTableAdapters
{
    /// <summary>
    /// A table of the CRM database (Settings.CASHNET2ConnectionString), named as the DataTable type (ccrm_hr for
    /// the HR_ tables, ccrm for the others). Insert's parameters are named as the columns they fill.
    /// </summary>
    public class CrmTableAdapter<T> : Component where T : DataTable
    {
        /// <summary>
        /// Schema-qualified, bracketed table name used by every statement this class builds.
        /// Derived constructors may overwrite it after the base constructor has set it, because the
        /// base constructor runs first.
        /// </summary>
        protected string Table;
        /// <summary>
        /// When true, Ins turns IDENTITY_INSERT on around the INSERT so the caller's value for the
        /// identity column is stored instead of one the server generates. Derived constructors set
        /// it.
        /// </summary>
        protected bool KeepsIdentity;

        /// <summary>
        /// Derives the table from T's name, which must end in DataTable, or Substring gets a wrong
        /// length or throws. HR_ApplicantDataTable gives HR_Applicant and then
        /// ccrm_hr.[HR_Applicant]; ContactDataTable gives Contact and then ccrm.[Contact].
        /// </summary>
        public CrmTableAdapter()
        {
            string name = typeof(T).Name.Substring(0, typeof(T).Name.Length - "DataTable".Length);
            // The brackets let reserved words such as Order and User serve as table names in the
            // generated SQL.
            Table = (name.StartsWith("HR_") ? "ccrm_hr" : "ccrm") + ".[" + name + "]";
        }

        /// <summary>
        /// Returns a new, unopened connection on each call. SqlDataAdapter.Fill opens and closes a
        /// closed connection by itself, and Ins opens its own explicitly.
        /// </summary>
        protected static SqlConnection Connection() => new SqlConnection(Settings.Default.CASHNET2ConnectionString);

        /// <summary>
        /// The where text is appended directly after the table name, so a caller must start it with
        /// a space, as in " WHERE ...". The adapter has only a SELECT command.
        /// </summary>
        protected SqlDataAdapter Adapter(string where = "") => new SqlDataAdapter("SELECT * FROM " + Table + where, Connection());

        /// <summary>
        /// Clearing first means the table holds only this query's rows afterwards rather than a
        /// merge with earlier contents. Returns the number of rows Fill added.
        /// </summary>
        public int Fill(T dataTable)
        {
            dataTable.Clear();
            return Adapter().Fill(dataTable);
        }

        /// <summary>
        /// Works through the SELECT-only adapter from Adapter(); no insert, update or delete
        /// command is set on it here.
        /// </summary>
        public int Update(T dataTable) => Adapter().Update(dataTable);

        /// <summary>
        /// Builds an INSERT for the table from the parameters of the derived class's public Insert
        /// method and binds values to them by position. The derived class must declare exactly one
        /// public Insert, because GetMethod fails on overloads and returns null if there is none.
        /// The values must also come in that Insert's parameter order and count. Each call opens
        /// and closes its own connection.
        /// </summary>
        protected int Ins(params object[] values)
        {
            // GetType() is the runtime adapter type, so this finds the derived class's Insert,
            // e.g. AccountTableAdapter.Insert with parameters Account, Description and AccountNo.
            ParameterInfo[] cols = GetType().GetMethod("Insert").GetParameters();
            // For AccountTableAdapter this yields INSERT INTO ccrm.[Account] (Account,
            // Description, AccountNo) VALUES (@Account, @Description, @AccountNo). A parameter
            // name is therefore both the column name and the SQL parameter name, so renaming a
            // parameter changes the column written.
            string sql = "INSERT INTO " + Table + " (" + string.Join(", ", cols.Select(p => p.Name)) + ") VALUES (@" + string.Join(", @", cols.Select(p => p.Name)) + ")";
            // IDENTITY_INSERT applies to the session, so ON, INSERT and OFF go in one batch on one
            // connection. Turning it off again keeps it from blocking IDENTITY_INSERT on another
            // table later in the same session. For Activity the batch is SET IDENTITY_INSERT
            // ccrm.[Activity] ON; INSERT ...; SET IDENTITY_INSERT ccrm.[Activity] OFF.
            if (KeepsIdentity) sql = "SET IDENTITY_INSERT " + Table + " ON; " + sql + "; SET IDENTITY_INSERT " + Table + " OFF";
            // Both using blocks dispose the command and close the connection even if
            // ExecuteNonQuery throws, so a failed insert does not leave a connection open.
            using (SqlConnection conn = Connection())
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                for (int i = 0; i < cols.Length; i++)
                {
                    // A null argument, such as a null string, a null byte[] or a DateTime? with no
                    // value, is sent as DBNull.Value, because a null parameter value is not sent
                    // as SQL NULL. Value types such as int and bool can never be null here.
                    SqlParameter p = cmd.Parameters.AddWithValue("@" + cols[i].Name, values[i] ?? DBNull.Value);
                    // AddWithValue infers the SQL type from the value. For a null Photo the value
                    // is DBNull, which gives no binary type, so the type is set explicitly to
                    // match a binary column whether or not a value is present.
                    if (cols[i].ParameterType == typeof(byte[])) p.SqlDbType = SqlDbType.VarBinary;
                }
                conn.Open();
                // Returns the row count SQL Server reports for the batch. The SET statements add
                // none, so a single-row INSERT normally returns 1.
                return cmd.ExecuteNonQuery();
            }
        }
    }

    public class AccountTableAdapter : CrmTableAdapter<CASHNET2DataSet.AccountDataTable>
    {
        /// <summary>
        /// Passes its arguments to Ins in parameter order; Ins takes the column names from this
        /// method's parameter names.
        /// </summary>
        public int Insert(string Account, string Description, string AccountNo) => Ins(Account, Description, AccountNo);
    }

    public class ActivityTableAdapter : CrmTableAdapter<CASHNET2DataSet.ActivityDataTable>
    {
        /// <summary>
        /// Activity rows are inserted with their ActivityId, which needs IDENTITY_INSERT on this
        /// table.
        /// </summary>
        public ActivityTableAdapter() { KeepsIdentity = true; }
        /// <summary>
        /// The Ins arguments repeat the parameter list in the same order. Ins pairs values with
        /// parameter names by position only, so a reordered argument writes its value into another
        /// column without any error, as long as SQL Server can convert the type.
        /// </summary>
        public int Insert(int ActivityId, int ProjectId, int CompanyId, int ContactId, int TypeId, int PositionId, int CampaignId, DateTime StartTime, DateTime FinishTime,
            string Text, DateTime CreatedOn, DateTime ChangedOn, string CreatedBy, string ChangedBy, string Owner, bool Done, bool WizGen, short MarkedStatus, string Subject,
            int HrProcessId, int NextActivityId, string Location, bool AllDay, short FreeBusyStatus, bool IsTimeTrack, int RowType) =>
            Ins(ActivityId, ProjectId, CompanyId, ContactId, TypeId, PositionId, CampaignId, StartTime, FinishTime, Text, CreatedOn, ChangedOn, CreatedBy, ChangedBy, Owner,
                Done, WizGen, MarkedStatus, Subject, HrProcessId, NextActivityId, Location, AllDay, FreeBusyStatus, IsTimeTrack, RowType);
    }

    public class ActivityContactsTableAdapter : CrmTableAdapter<CASHNET2DataSet.ActivityContactsDataTable>
    {
        public int Insert(int ActivityId, int ContactId) => Ins(ActivityId, ContactId);
    }

    public class ActivityParticipantTableAdapter : CrmTableAdapter<CASHNET2DataSet.ActivityParticipantDataTable>
    {
        public int Insert(int ActivityId, string UserId, string RolePart) => Ins(ActivityId, UserId, RolePart);
    }

    public class CalendarTableAdapter : CrmTableAdapter<CASHNET2DataSet.CalendarDataTable>
    {
        public int Insert(int PeriodId, DateTime StartTime, DateTime EndTime, string MonthLabel, int Quarter, string QuarterLabel, string YearLabel, string PeriodLabel, bool IsYearStart) =>
            Ins(PeriodId, StartTime, EndTime, MonthLabel, Quarter, QuarterLabel, YearLabel, PeriodLabel, IsYearStart);
    }

    public class CampaignTableAdapter : CrmTableAdapter<CASHNET2DataSet.CampaignDataTable>
    {
        /// <summary>
        /// Keeps the given CampaignId, as with the other adapters that set KeepsIdentity.
        /// </summary>
        public CampaignTableAdapter() { KeepsIdentity = true; }
        public int Insert(int CampaignId, string Name, DateTime CreatedOn, DateTime ChangedOn, string CreatedBy, string ChangedBy, bool Executed, bool Done, string Text,
            DateTime TargetDate, string Media, string Script, string Criteria, string TargetKind, bool OnReview, DateTime EventStart, DateTime EventEnd, string EventAddress1,
            string EventAddress2, string EventAddress3, string EventAddress4, string EventContact, bool Personal, string PoolId, string PoolPriority) =>
            Ins(CampaignId, Name, CreatedOn, ChangedOn, CreatedBy, ChangedBy, Executed, Done, Text, TargetDate, Media, Script, Criteria, TargetKind, OnReview, EventStart, EventEnd,
                EventAddress1, EventAddress2, EventAddress3, EventAddress4, EventContact, Personal, PoolId, PoolPriority);
    }

    public class CampaignActionDefinitionTableAdapter : CrmTableAdapter<CASHNET2DataSet.CampaignActionDefinitionDataTable>
    {
        public int Insert(int CampaignId, int SlotNumber, string Name, string Description, int ActionType) => Ins(CampaignId, SlotNumber, Name, Description, ActionType);
    }

    public class CampaignTargetTableAdapter : CrmTableAdapter<CASHNET2DataSet.CampaignTargetDataTable>
    {
        /// <summary>
        /// Touched, FirstCall and ActivityId are nullable, so a caller can pass null and Ins sends
        /// SQL NULL. The non-nullable DateTime parameters of the other adapters always send a
        /// value.
        /// </summary>
        public int Insert(int CampaignId, int ContactId, int CompanyId, DateTime? Touched, DateTime? FirstCall, bool Excluded, string ActionOwner, bool Assigned, string Comments,
            int? ActivityId, int LeadRating, bool Participating) =>
            Ins(CampaignId, ContactId, CompanyId, Touched, FirstCall, Excluded, ActionOwner, Assigned, Comments, ActivityId, LeadRating, Participating);
    }

    public class CampaignTargetActionTableAdapter : CrmTableAdapter<CASHNET2DataSet.CampaignTargetActionDataTable>
    {
        public int Insert(int CampaignId, int ContactId, int CompanyId, int ActionId, DateTime PlannedDate, DateTime DoneDate, string Comment) =>
            Ins(CampaignId, ContactId, CompanyId, ActionId, PlannedDate, DoneDate, Comment);
    }

    public class CompanyTableAdapter : CrmTableAdapter<CASHNET2DataSet.CompanyDataTable>
    {
        /// <summary>
        /// Keeps the given CompanyId.
        /// </summary>
        public CompanyTableAdapter() { KeepsIdentity = true; }
        /// <summary>
        /// This has 43 parameters; the names after Insert( become the column list of the generated
        /// INSERT, so each must match a ccrm.[Company] column.
        /// </summary>
        public int Insert(int CompanyId, string Name, string Address1, string Address2, string Zip, string City, string State, string Country, string VisitAddress, string Phone,
            string Fax, string Mail, string Web, string Text, int PrimRelationId, int PotentialId, DateTime ChangedOn, DateTime CreatedOn, string ChangedBy, string CreatedBy,
            string Owner, int StatusId, string PhoneCode, string ImportKey, int Priority, string CVR, string BankAccount, int NumEmployees, decimal TurnOver, string CustomerKey,
            string Department, bool TopOrg, int TDC_ID, DateTime TDC_Renewal, DateTime AuditDate, string AuditUser, int PNo, string CompanyType, string CompanyForm,
            int PaymentTermId, int DeliveryTermId, double DefaultDiscount, string DefaultCurrency) =>
            Ins(CompanyId, Name, Address1, Address2, Zip, City, State, Country, VisitAddress, Phone, Fax, Mail, Web, Text, PrimRelationId, PotentialId, ChangedOn, CreatedOn,
                ChangedBy, CreatedBy, Owner, StatusId, PhoneCode, ImportKey, Priority, CVR, BankAccount, NumEmployees, TurnOver, CustomerKey, Department, TopOrg, TDC_ID,
                TDC_Renewal, AuditDate, AuditUser, PNo, CompanyType, CompanyForm, PaymentTermId, DeliveryTermId, DefaultDiscount, DefaultCurrency);
    }

    public class CompanyInfoSourceTableAdapter : CrmTableAdapter<CASHNET2DataSet.CompanyInfoSourceDataTable>
    {
        public int Insert(int Id, int ParentId, string Text) => Ins(Id, ParentId, Text);
    }

    public class CompanyNaceTableAdapter : CrmTableAdapter<CASHNET2DataSet.CompanyNaceDataTable>
    {
        public int Insert(int CompanyId, string NaceCode, string NaceText, bool IsPrimary) => Ins(CompanyId, NaceCode, NaceText, IsPrimary);
    }

    public class CompanyOrganizationTableAdapter : CrmTableAdapter<CASHNET2DataSet.CompanyOrganizationDataTable>
    {
        public int Insert(int ParentId, int ChildId, double OwnerShare) => Ins(ParentId, ChildId, OwnerShare);
    }

    public class CompanyUrlTableAdapter : CrmTableAdapter<CASHNET2DataSet.CompanyUrlDataTable>
    {
        public int Insert(int CompanyId, string Url, bool IsDefault) => Ins(CompanyId, Url, IsDefault);
    }

    public class ContactTableAdapter : CrmTableAdapter<CASHNET2DataSet.ContactDataTable>
    {
        /// <summary>
        /// Keeps the given ContactId.
        /// </summary>
        public ContactTableAdapter() { KeepsIdentity = true; }
        /// <summary>
        /// Photo is the byte[] parameter that Ins binds as VarBinary, so a null photo is stored as
        /// a binary NULL.
        /// </summary>
        public int Insert(int ContactId, string FirstNames, string LastNames, int ContactTypeId, string Text, DateTime CreatedOn, DateTime ChangedOn, string CreatedBy,
            string ChangedBy, string Owner, string Mail, string PhoneMobile, string PhoneHome, string Address1, string Address2, string Zip, string City, string Country,
            string PhoneCode, string FriendlyName, string ImportKey, string SSN, string Salutation, bool NoMail, DateTime AuditDate, string AuditUser, DateTime DateOfBirth,
            string Gender, byte[] Photo) =>
            Ins(ContactId, FirstNames, LastNames, ContactTypeId, Text, CreatedOn, ChangedOn, CreatedBy, ChangedBy, Owner, Mail, PhoneMobile, PhoneHome, Address1, Address2,
                Zip, City, Country, PhoneCode, FriendlyName, ImportKey, SSN, Salutation, NoMail, AuditDate, AuditUser, DateOfBirth, Gender, Photo);
    }

    /// <summary>
    /// Reads and updates selected columns of ccrm.Contact through Contact1Row rather than the full
    /// Contact table type. It has no Insert method, so it inherits Ins but does not use it.
    /// </summary>
    public class Contact1TableAdapter : CrmTableAdapter<CASHNET2DataSet.Contact1DataTable>
    {
        /// <summary>
        /// Column names taken once from the properties Contact1Row declares itself; DeclaredOnly
        /// leaves out DataRow's and the base row's members. That gives 12 names in declaration
        /// order: ContactId, Address1, Address2, Zip, City, Mail, PhoneCode, PhoneHome,
        /// PhoneMobile, DateOfBirth, Gender, SSN.
        /// </summary>
        private static readonly string[] Columns = typeof(CASHNET2DataSet.Contact1Row).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
            .Select(p => p.Name).ToArray();

        /// <summary>
        /// Overwrites the ccrm.[Contact1] name that the base constructor derives from
        /// Contact1DataTable, so the adapter points at the real Contact table.
        /// </summary>
        public Contact1TableAdapter() { Table = "ccrm.Contact"; }

        /// <summary>
        /// Replaces the table's rows with the Columns of the contact that has the given id. Returns
        /// the number of rows added, 0 if no contact has that id.
        /// </summary>
        public int FillByContactId(CASHNET2DataSet.Contact1DataTable dataTable, int ContactId)
        {
            dataTable.Clear();
            // The column list comes from Columns and is not bracketed, while the id is bound as a
            // parameter. For id 5 the statement selects ContactId through SSN WHERE ContactId =
            // @ContactId with @ContactId = 5.
            SqlDataAdapter da = new SqlDataAdapter("SELECT " + string.Join(", ", Columns) + " FROM ccrm.Contact WHERE ContactId = @ContactId", Connection());
            da.SelectCommand.Parameters.AddWithValue("@ContactId", ContactId);
            return da.Fill(dataTable);
        }

        /// <summary>
        /// Hides the base Update with a hand-built UPDATE. Only rows in the Modified state can be
        /// sent, because only UpdateCommand is set; rows that are added or deleted would need
        /// commands that this adapter does not have.
        /// </summary>
        public new int Update(CASHNET2DataSet.Contact1DataTable dataTable)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            // Skip(1) leaves out the first name in Columns, ContactId, which goes only in the
            // WHERE clause. This gives SET Address1 = @Address1, ..., SSN = @SSN WHERE ContactId =
            // @ContactId, 11 assignments keyed by the row's id.
            da.UpdateCommand = new SqlCommand("UPDATE ccrm.Contact SET " + string.Join(", ", Columns.Skip(1).Select(c => c + " = @" + c)) + " WHERE ContactId = @ContactId", Connection());
            // Adds one parameter per column of the DataTable, named after it and bound by
            // SourceColumn to each row's current value. The table must therefore have a column for
            // every name in the SQL, as a table filled by FillByContactId does.
            foreach (DataColumn c in dataTable.Columns) da.UpdateCommand.Parameters.Add(new SqlParameter { ParameterName = "@" + c.ColumnName, SourceColumn = c.ColumnName });
            // Runs the UPDATE once per modified row and returns the number of rows it updated.
            return da.Update(dataTable);
        }
    }

    public class ContactFunctionTableAdapter : CrmTableAdapter<CASHNET2DataSet.ContactFunctionDataTable>
    {
        public int Insert(int FunctionId, string Name, int Rank) => Ins(FunctionId, Name, Rank);
    }

    public class ContactInfoTableAdapter : CrmTableAdapter<CASHNET2DataSet.ContactInfoDataTable>
    {
        public int Insert(int ContactId, string Text, DateTime ChangedOn, string ChangedBy, double Value, int CompanyId) => Ins(ContactId, Text, ChangedOn, ChangedBy, Value, CompanyId);
    }

    public class ContactInfoSourceTableAdapter : CrmTableAdapter<CASHNET2DataSet.ContactInfoSourceDataTable>
    {
        public int Insert(int Id, int ParentId, string Text) => Ins(Id, ParentId, Text);
    }

    public class ContactTeamTableAdapter : CrmTableAdapter<CASHNET2DataSet.ContactTeamDataTable>
    {
        public int Insert(int ContactId, string UserId, string RolePart) => Ins(ContactId, UserId, RolePart);
    }

    public class ContactTypeTableAdapter : CrmTableAdapter<CASHNET2DataSet.ContactTypeDataTable>
    {
        public int Insert(int ContactTypeId, string Name, string Description, int Rank) => Ins(ContactTypeId, Name, Description, Rank);
    }

    public class ContractTableAdapter : CrmTableAdapter<CASHNET2DataSet.ContractDataTable>
    {
        public int Insert(int ContractId, string Name, int CompanyId, string Owner, DateTime StartDate, DateTime EndDate, DateTime RenewalDate, string SignerCustomer,
            string SignerSelf, DateTime CreatedOn, DateTime ChangedOn, string CreatedBy, string ChangedBy, string Text, string ContractKey, bool Closed) =>
            Ins(ContractId, Name, CompanyId, Owner, StartDate, EndDate, RenewalDate, SignerCustomer, SignerSelf, CreatedOn, ChangedOn, CreatedBy, ChangedBy, Text, ContractKey, Closed);
    }

    public class CountryTableAdapter : CrmTableAdapter<CASHNET2DataSet.CountryDataTable>
    {
        public int Insert(string CountryCode, string Name) => Ins(CountryCode, Name);
    }

    public class DocumentTableAdapter : CrmTableAdapter<CASHNET2DataSet.DocumentDataTable>
    {
        /// <summary>
        /// Document takes no id parameter, so the INSERT gives no value for any identity column;
        /// Document_Type and InOutbound are written under exactly those names.
        /// </summary>
        public int Insert(DateTime CreatedOn, string CreatedBy, int ParentId, string ParentType, string DocType, string ParentName, string FileName, string Title,
            string Filepath, string DocClass, int MailId, string Document_Type, string InOutbound) =>
            Ins(CreatedOn, CreatedBy, ParentId, ParentType, DocType, ParentName, FileName, Title, Filepath, DocClass, MailId, Document_Type, InOutbound);
    }

    public class DocumentTypeTableAdapter : CrmTableAdapter<CASHNET2DataSet.DocumentTypeDataTable>
    {
        public int Insert(string TypeName) => Ins(TypeName);
    }

    public class EjerlavTableAdapter : CrmTableAdapter<CASHNET2DataSet.EjerlavDataTable>
    {
        public int Insert(int Kode, string Betegnelse, int RegionsKode, string RegionsNavn, int KommuneKode, string KommuneNavn, string IndleveringsNr, string Retskreds) =>
            Ins(Kode, Betegnelse, RegionsKode, RegionsNavn, KommuneKode, KommuneNavn, IndleveringsNr, Retskreds);
    }

    /// <summary>
    /// The HR_ prefix sends this adapter to the ccrm_hr schema as ccrm_hr.[HR_Applicant]. P1 to P15
    /// are short values written to columns of the same names.
    /// </summary>
    public class HR_ApplicantTableAdapter : CrmTableAdapter<CASHNET2DataSet.HR_ApplicantDataTable>
    {
        public int Insert(int ContactId, string CvText, string NoteText, string ConfiText, DateTime CreatedOn, DateTime ChangedOn, string CreatedBy, string ChangedBy,
            string Owner, DateTime Renewed, short P1, short P2, short P3, short P4, short P5, short P6, short P7, short P8, short P9, short P10, short P11, short P12,
            short P13, short P14, short P15, string InternalStatus, string JobStatus, decimal SalaryFixed, decimal SalaryVar, decimal SalaryPension, int FreelanceStatusId) =>
            Ins(ContactId, CvText, NoteText, ConfiText, CreatedOn, ChangedOn, CreatedBy, ChangedBy, Owner, Renewed, P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13,
                P14, P15, InternalStatus, JobStatus, SalaryFixed, SalaryVar, SalaryPension, FreelanceStatusId);
    }

    public class HR_PersonOnPositionTableAdapter : CrmTableAdapter<CASHNET2DataSet.HR_PersonOnPositionDataTable>
    {
        public int Insert(int ContactId, int PositionId, int StageId, string Comment) => Ins(ContactId, PositionId, StageId, Comment);
    }

    public class HR_PositionTableAdapter : CrmTableAdapter<CASHNET2DataSet.HR_PositionDataTable>
    {
        public int Insert(int PositionId, string ReferenceNo, int CompanyId, string Text, DateTime TargetDate, string Owner, bool Closed, string Name, DateTime ChangedOn,
            DateTime CreatedOn, string ChangedBy, string CreatedBy, string WLink, string PositionKey, bool T1, bool T2, bool T3, bool T4, bool T5, DateTime T1Date,
            DateTime T2Date, DateTime T3Date, DateTime T4Date, DateTime T5Date, string T1User, string T2User, string T3User, string T4User, string T5User,
            int PositionCountTotal, int PositionCountCompleted) =>
            Ins(PositionId, ReferenceNo, CompanyId, Text, TargetDate, Owner, Closed, Name, ChangedOn, CreatedOn, ChangedBy, CreatedBy, WLink, PositionKey, T1, T2, T3, T4,
                T5, T1Date, T2Date, T3Date, T4Date, T5Date, T1User, T2User, T3User, T4User, T5User, PositionCountTotal, PositionCountCompleted);
    }

    public class HR_PositionInfoTableAdapter : CrmTableAdapter<CASHNET2DataSet.HR_PositionInfoDataTable>
    {
        public int Insert(int PositionId, string Text, DateTime ChangedOn, string ChangedBy, double Amount) => Ins(PositionId, Text, ChangedOn, ChangedBy, Amount);
    }

    public class HR_StageTypeTableAdapter : CrmTableAdapter<CASHNET2DataSet.HR_StageTypeDataTable>
    {
        public int Insert(int StageId, string Name, string Description) => Ins(StageId, Name, Description);
    }

    public class LinksTableAdapter : CrmTableAdapter<CASHNET2DataSet.LinksDataTable>
    {
        public int Insert(int FromId, string FromType, int ToId, string ToType, string RelationName, DateTime CreatedOn, string CreatedBy, string Text) =>
            Ins(FromId, FromType, ToId, ToType, RelationName, CreatedOn, CreatedBy, Text);
    }

    public class MatrikelTableAdapter : CrmTableAdapter<CASHNET2DataSet.MatrikelDataTable>
    {
        public int Insert(int ProjectId, int Ejerlav, string MatrikelNr, int Area, int BuildingArea, string Address, string Zip, string City, string OwnerName,
            string OwnerAddress, string OwnerZip, string OwnerCity, string OwnerState, string OwnerCountry, string OwnerPhone, string OwnerEmail, bool IsPrimary,
            string KommuneNavn, string RegionsNavn, string Retskreds, string IndleveringsNr) =>
            Ins(ProjectId, Ejerlav, MatrikelNr, Area, BuildingArea, Address, Zip, City, OwnerName, OwnerAddress, OwnerZip, OwnerCity, OwnerState, OwnerCountry, OwnerPhone,
                OwnerEmail, IsPrimary, KommuneNavn, RegionsNavn, Retskreds, IndleveringsNr);
    }

    public class OccupationTableAdapter : CrmTableAdapter<CASHNET2DataSet.OccupationDataTable>
    {
        public int Insert(int ContactId, int CompanyId, string Title, int FunctionId, int ManagerId, string PhoneDirect, string PhoneExt, string FaxDirect, string Mail,
            string FunctionInternal, bool IsCurrent, DateTime FromDate, DateTime ToDate, string Department, int NumReferring, string CompanyName) =>
            Ins(ContactId, CompanyId, Title, FunctionId, ManagerId, PhoneDirect, PhoneExt, FaxDirect, Mail, FunctionInternal, IsCurrent, FromDate, ToDate, Department,
                NumReferring, CompanyName);
    }

    /// <summary>
    /// Order has no OrderId parameter and no KeepsIdentity, so this INSERT does not give the row's
    /// id.
    /// </summary>
    public class OrderTableAdapter : CrmTableAdapter<CASHNET2DataSet.OrderDataTable>
    {
        public int Insert(int CompanyId, int ProjectId, int ContactId, int SalesStageId, DateTime CreatedOn, DateTime ChangedOn, string CreatedBy, string ChangedBy,
            int OrderStatusId, string Heading, int DeliveryTermId, int PaymentTermId, bool DeliveryTermOverride, bool PaymentTermOverride, string Comments,
            string CommentsInternal, string Owner, string TemplateFile, int CampaignId, DateTime DateSuggestedLaunch, DateTime DateForecasted, DateTime DateOffered,
            DateTime DateValidTo, DateTime DateOrdered, DateTime DateInvoiced, DateTime DatePaid, string InvoiceId, string StatusString) =>
            Ins(CompanyId, ProjectId, ContactId, SalesStageId, CreatedOn, ChangedOn, CreatedBy, ChangedBy, OrderStatusId, Heading, DeliveryTermId, PaymentTermId,
                DeliveryTermOverride, PaymentTermOverride, Comments, CommentsInternal, Owner, TemplateFile, CampaignId, DateSuggestedLaunch, DateForecasted, DateOffered,
                DateValidTo, DateOrdered, DateInvoiced, DatePaid, InvoiceId, StatusString);
    }

    /// <summary>
    /// A read-only view of ccrm.[Order] used to list a project's order ids.
    /// </summary>
    public class Order1TableAdapter : CrmTableAdapter<CASHNET2DataSet.Order1DataTable>
    {
        /// <summary>
        /// Replaces the derived ccrm.[Order1] with the real table; the brackets are needed because
        /// Order is a reserved word.
        /// </summary>
        public Order1TableAdapter() { Table = "ccrm.[Order]"; }

        public int FillByProjectId(CASHNET2DataSet.Order1DataTable dataTable, int ProjectId)
        {
            dataTable.Clear();
            // Only OrderId is selected, matching Order1Row, and ORDER BY returns the ids in
            // ascending order. The project id is bound as a parameter.
            SqlDataAdapter da = new SqlDataAdapter("SELECT OrderId FROM ccrm.[Order] WHERE ProjectId = @ProjectId ORDER BY OrderId", Connection());
            da.SelectCommand.Parameters.AddWithValue("@ProjectId", ProjectId);
            return da.Fill(dataTable);
        }
    }

    public class OrderDetailTableAdapter : CrmTableAdapter<CASHNET2DataSet.OrderDetailDataTable>
    {
        public int Insert(int OrderId, string Account, string Owner, int PeriodId, string Status, decimal Amount, decimal Cost1, decimal Cost2, decimal Comm1, decimal Comm2,
            bool Completed, double Weight, double Number, string ItemName, int ProductId, double Discount, decimal ListPrice, decimal DiscUnitPrice, bool Approved, bool Frozen,
            decimal AddOn, int Repeats, decimal LocalAmount, string LocalCurrency, double LocalRate, int ForecastId, int CommentId) =>
            Ins(OrderId, Account, Owner, PeriodId, Status, Amount, Cost1, Cost2, Comm1, Comm2, Completed, Weight, Number, ItemName, ProductId, Discount, ListPrice,
                DiscUnitPrice, Approved, Frozen, AddOn, Repeats, LocalAmount, LocalCurrency, LocalRate, ForecastId, CommentId);
    }

    public class OrderStatusTableAdapter : CrmTableAdapter<CASHNET2DataSet.OrderStatusDataTable>
    {
        public int Insert(int OrderStatusId, string Name, double Weight) => Ins(OrderStatusId, Name, Weight);
    }

    public class PoolTableAdapter : CrmTableAdapter<CASHNET2DataSet.PoolDataTable>
    {
        public int Insert(string PoolId, string Description) => Ins(PoolId, Description);
    }

    public class PoolTargetsTableAdapter : CrmTableAdapter<CASHNET2DataSet.PoolTargetsDataTable>
    {
        public int Insert(string PoolId, int CompanyId, DateTime LastCall, bool SignedOut, int SignedOutCampaignId, int Rating) =>
            Ins(PoolId, CompanyId, LastCall, SignedOut, SignedOutCampaignId, Rating);
    }

    public class PotentialTableAdapter : CrmTableAdapter<CASHNET2DataSet.PotentialDataTable>
    {
        public int Insert(int PotentialId, string Name, int SortOrder) => Ins(PotentialId, Name, SortOrder);
    }

    public class PrimRelationTableAdapter : CrmTableAdapter<CASHNET2DataSet.PrimRelationDataTable>
    {
        /// <summary>
        /// PrimRelation rows keep their given PrimRelationId, unlike Potential, whose Insert has
        /// the same shape but writes without IDENTITY_INSERT.
        /// </summary>
        public PrimRelationTableAdapter() { KeepsIdentity = true; }
        public int Insert(int PrimRelationId, string Name, int SortOrder) => Ins(PrimRelationId, Name, SortOrder);
    }

    public class ProductTableAdapter : CrmTableAdapter<CASHNET2DataSet.ProductDataTable>
    {
        public int Insert(string Name, string Description, decimal UnitPrice, decimal Value1, decimal Value2, decimal Value3, decimal Value4, string Account,
            string ReferenceId, string Book, bool Discontinued) =>
            Ins(Name, Description, UnitPrice, Value1, Value2, Value3, Value4, Account, ReferenceId, Book, Discontinued);
    }

    public class ProjectTableAdapter : CrmTableAdapter<CASHNET2DataSet.ProjectDataTable>
    {
        /// <summary>
        /// Keeps the given ProjectId.
        /// </summary>
        public ProjectTableAdapter() { KeepsIdentity = true; }
        public int Insert(int ProjectId, string Name, int CompanyId, int PriorityId, DateTime ContractDate, int PeriodId, DateTime CreatedOn, DateTime ChangedOn,
            string CreatedBy, string ChangedBy, string Owner, string Goal, decimal Budget, decimal Forecast, decimal Realised, decimal Weight, bool Closed,
            string ProjectKey, string LocationCode, bool Confidential, int CampaignId, string LeadRating, string WonLost, string WLReason, string ProjectTypeId,
            DateTime T1Date, bool T1, string T1User, DateTime T2Date, bool T2, string T2User, DateTime T3Date, bool T3, string T3User, DateTime T4Date, bool T4,
            string T4User, DateTime T5Date, bool T5, string T5User) =>
            Ins(ProjectId, Name, CompanyId, PriorityId, ContractDate, PeriodId, CreatedOn, ChangedOn, CreatedBy, ChangedBy, Owner, Goal, Budget, Forecast, Realised, Weight,
                Closed, ProjectKey, LocationCode, Confidential, CampaignId, LeadRating, WonLost, WLReason, ProjectTypeId, T1Date, T1, T1User, T2Date, T2, T2User, T3Date,
                T3, T3User, T4Date, T4, T4User, T5Date, T5, T5User);
    }

    public class ProjectInfoTableAdapter : CrmTableAdapter<CASHNET2DataSet.ProjectInfoDataTable>
    {
        public int Insert(int ProjectId, string Text, DateTime ChangedOn, string ChangedBy, double Value) => Ins(ProjectId, Text, ChangedOn, ChangedBy, Value);
    }

    public class ProjectRelationTableAdapter : CrmTableAdapter<CASHNET2DataSet.ProjectRelationDataTable>
    {
        public int Insert(int ProjectId, int CompanyId, int ContactId, string RelationName, string Description) => Ins(ProjectId, CompanyId, ContactId, RelationName, Description);
    }

    public class ProjectRelationNameTableAdapter : CrmTableAdapter<CASHNET2DataSet.ProjectRelationNameDataTable>
    {
        public int Insert(string RelationName, string Description) => Ins(RelationName, Description);
    }

    public class ProjectRolesTableAdapter : CrmTableAdapter<CASHNET2DataSet.ProjectRolesDataTable>
    {
        public int Insert(int ProjectId, int ContactId, string RolePart, int Bias) => Ins(ProjectId, ContactId, RolePart, Bias);
    }

    public class ProjectTeamTableAdapter : CrmTableAdapter<CASHNET2DataSet.ProjectTeamDataTable>
    {
        public int Insert(int ProjectId, string UserId, string RolePart) => Ins(ProjectId, UserId, RolePart);
    }

    public class ProjectTypeTableAdapter : CrmTableAdapter<CASHNET2DataSet.ProjectTypeDataTable>
    {
        public int Insert(string ProjectTypeId, string Name) => Ins(ProjectTypeId, Name);
    }

    public class RolePartTableAdapter : CrmTableAdapter<CASHNET2DataSet.RolePartDataTable>
    {
        public int Insert(string Name) => Ins(Name);
    }

    /// <summary>
    /// The type name gives ccrm.[User]; the brackets from the base constructor let the reserved
    /// word User serve as the table name.
    /// </summary>
    public class UserTableAdapter : CrmTableAdapter<CASHNET2DataSet.UserDataTable>
    {
        public int Insert(string UserId, string FirstName, string LastName, string ManagerId, bool HasBudget, string Mail, bool IsActive, bool Assignable,
            string PhoneMobile, string PhoneHome, string PhoneDirect, string FaxDirect, string Address1, string Address2, string Zip, string City, string State,
            string Country, string PhoneCode, int TeamId, string RolePart, int Authority) =>
            Ins(UserId, FirstName, LastName, ManagerId, HasBudget, Mail, IsActive, Assignable, PhoneMobile, PhoneHome, PhoneDirect, FaxDirect, Address1, Address2, Zip,
                City, State, Country, PhoneCode, TeamId, RolePart, Authority);
    }

    /// <summary>Empties the lookup tables the import fills.</summary>
    public class QueriesTableAdapter : Component
    {
        /// <summary>
        /// Removes every row of the named table in one statement and returns the number deleted, 0
        /// if it was empty. The table name is joined directly into the SQL, so callers pass only
        /// the fixed names below.
        /// </summary>
        private static int Delete(string table)
        {
            using (SqlConnection conn = new SqlConnection(Settings.Default.CASHNET2ConnectionString))
            using (SqlCommand cmd = new SqlCommand("DELETE FROM " + table, conn))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Each method empties one lookup table. If other rows still reference the rows being
        /// deleted and a foreign key enforces it, the DELETE fails and throws, so the order in
        /// which these are called matters.
        /// </summary>
        public int DeletePrimRelations() => Delete("ccrm.PrimRelation");
        public int DeletePotentials() => Delete("ccrm.Potential");
        public int DeleteCalendar() => Delete("ccrm.Calendar");
        public int DeleteContactFunctions() => Delete("ccrm.ContactFunction");
        public int DeleteAccounts() => Delete("ccrm.Account");
        public int DeleteContactType() => Delete("ccrm.ContactType");
    }
}
