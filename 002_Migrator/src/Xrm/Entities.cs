/*
 * Typed wrappers over Microsoft.Xrm.Sdk Entity records: each property reads or writes one entry of
 * the record's attribute collection through GetAttributeValue and SetAttributeValue, keyed by a
 * lower-case logical name. A typed object and the same record handled late-bound therefore see the
 * same values. Each class with an EntityLogicalName attribute passes that same name to Entity's
 * constructor, and the SDK uses the attribute to turn a late-bound record into the class. The
 * three activity classes share ActivityBase, whose party helpers convert between an
 * EntityCollection held in an attribute and a sequence of ActivityParty objects.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

// Early-bound classes of the target organization's entities, in the shape CrmSvcUtil gives them: only the
// attributes the Migrator reads or writes.
namespace Xrm
{
	public partial class SystemUser
	{
		/// <summary>
		/// The constructor hands this name to the base constructor as the record's type, so a new
		/// SystemUser is a systemuser record.
		/// </summary>
		public const string EntityLogicalName = "systemuser";
		public SystemUser() : base(EntityLogicalName) { }
		public event PropertyChangedEventHandler PropertyChanged;
		public event PropertyChangingEventHandler PropertyChanging;
		private void OnPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
		private void OnPropertyChanging(string propertyName) { PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName)); }
		/// <summary>
		/// Getters only: these values are read from users the program fetches. A record without a
		/// systemuserid attribute gives null rather than an empty Guid, because the type asked for
		/// is nullable.
		/// </summary>
		public System.Guid? SystemUserId { get => GetAttributeValue<System.Guid?>("systemuserid"); }
		public string DomainName { get => GetAttributeValue<string>("domainname"); }
		public string FullName { get => GetAttributeValue<string>("fullname"); }
	}

	/// <summary>
	/// The attribute and the constructor name the same entity. The SDK reads the attribute to map a
	/// late-bound record onto this class, as in ToEntity&lt;Account&gt; or queries through the
	/// service context, so the two names are kept equal.
	/// </summary>
	[EntityLogicalName("account")]
	public class Account : Entity
	{
		public Account() : base("account") { }
		/// <summary>
		/// Read-only primary key. It is null on a new Account and is filled only when a record
		/// carrying accountid is read.
		/// </summary>
		public System.Guid? AccountId { get => GetAttributeValue<System.Guid?>("accountid"); }
		/// <summary>
		/// Custom integer attribute. Reading gives null when the record lacks it, and setting null
		/// stores a null value, which an update sends as a cleared field.
		/// </summary>
		public int? galbevel_ccrmid { get => GetAttributeValue<int?>("galbevel_ccrmid"); set => SetAttributeValue("galbevel_ccrmid", value); }
		public int? galbevel_nnmd_tdc_id { get => GetAttributeValue<int?>("galbevel_nnmd_tdc_id"); set => SetAttributeValue("galbevel_nnmd_tdc_id", value); }
		/// <summary>
		/// Setting any of these strings to null keeps the entry in the attribute collection with a
		/// null value rather than removing it, so the entry still travels with the record.
		/// </summary>
		public string Name { get => GetAttributeValue<string>("name"); set => SetAttributeValue("name", value); }
		public string Address1_Line1 { get => GetAttributeValue<string>("address1_line1"); set => SetAttributeValue("address1_line1", value); }
		public string Address1_Line2 { get => GetAttributeValue<string>("address1_line2"); set => SetAttributeValue("address1_line2", value); }
		public string Address1_PostalCode { get => GetAttributeValue<string>("address1_postalcode"); set => SetAttributeValue("address1_postalcode", value); }
		public string Address1_City { get => GetAttributeValue<string>("address1_city"); set => SetAttributeValue("address1_city", value); }
		public string Address1_Country { get => GetAttributeValue<string>("address1_country"); set => SetAttributeValue("address1_country", value); }
		public string WebSiteURL { get => GetAttributeValue<string>("websiteurl"); set => SetAttributeValue("websiteurl", value); }
		public string EMailAddress1 { get => GetAttributeValue<string>("emailaddress1"); set => SetAttributeValue("emailaddress1", value); }
		public string Description { get => GetAttributeValue<string>("description"); set => SetAttributeValue("description", value); }
		public string Telephone1 { get => GetAttributeValue<string>("telephone1"); set => SetAttributeValue("telephone1", value); }
		public string Fax { get => GetAttributeValue<string>("fax"); set => SetAttributeValue("fax", value); }
		public string AccountNumber { get => GetAttributeValue<string>("accountnumber"); set => SetAttributeValue("accountnumber", value); }
		/// <summary>
		/// Money wraps a decimal in its Value. An account without revenue gives a null Money
		/// object, so check it before reading Value.
		/// </summary>
		public Money Revenue { get => GetAttributeValue<Money>("revenue"); set => SetAttributeValue("revenue", value); }
		/// <summary>
		/// Null means no value was read or set, which is not the same as 0.
		/// </summary>
		public int? NumberOfEmployees { get => GetAttributeValue<int?>("numberofemployees"); set => SetAttributeValue("numberofemployees", value); }
	}

	[EntityLogicalName("contact")]
	public class Contact : Entity
	{
		public Contact() : base("contact") { }
		public int? galbevel_ccrmid { get => GetAttributeValue<int?>("galbevel_ccrmid"); set => SetAttributeValue("galbevel_ccrmid", value); }
		/// <summary>
		/// An EntityReference carries the target's logical name beside its id, so this lookup tells
		/// which entity type the parent is as well as which record.
		/// </summary>
		public EntityReference ParentCustomerId { get => GetAttributeValue<EntityReference>("parentcustomerid"); set => SetAttributeValue("parentcustomerid", value); }
		public string FirstName { get => GetAttributeValue<string>("firstname"); set => SetAttributeValue("firstname", value); }
		public string LastName { get => GetAttributeValue<string>("lastname"); set => SetAttributeValue("lastname", value); }
		public string NickName { get => GetAttributeValue<string>("nickname"); set => SetAttributeValue("nickname", value); }
		public string Department { get => GetAttributeValue<string>("department"); set => SetAttributeValue("department", value); }
		public string Description { get => GetAttributeValue<string>("description"); set => SetAttributeValue("description", value); }
		public string EMailAddress1 { get => GetAttributeValue<string>("emailaddress1"); set => SetAttributeValue("emailaddress1", value); }
		public string EMailAddress2 { get => GetAttributeValue<string>("emailaddress2"); set => SetAttributeValue("emailaddress2", value); }
		public string EMailAddress3 { get => GetAttributeValue<string>("emailaddress3"); set => SetAttributeValue("emailaddress3", value); }
		public string JobTitle { get => GetAttributeValue<string>("jobtitle"); set => SetAttributeValue("jobtitle", value); }
		public string MobilePhone { get => GetAttributeValue<string>("mobilephone"); set => SetAttributeValue("mobilephone", value); }
		public string Telephone1 { get => GetAttributeValue<string>("telephone1"); set => SetAttributeValue("telephone1", value); }
		public string Telephone2 { get => GetAttributeValue<string>("telephone2"); set => SetAttributeValue("telephone2", value); }
		public string Salutation { get => GetAttributeValue<string>("salutation"); set => SetAttributeValue("salutation", value); }
		/// <summary>
		/// Nullable, so an attribute missing from the record (null) stays distinct from an explicit
		/// false.
		/// </summary>
		public bool? DoNotBulkEMail { get => GetAttributeValue<bool?>("donotbulkemail"); set => SetAttributeValue("donotbulkemail", value); }
		public System.DateTime? BirthDate { get => GetAttributeValue<System.DateTime?>("birthdate"); set => SetAttributeValue("birthdate", value); }
		/// <summary>
		/// OptionSetValue wraps the option's integer Value; the numbers belong to the
		/// organization's option set and are not defined in this code.
		/// </summary>
		public OptionSetValue GenderCode { get => GetAttributeValue<OptionSetValue>("gendercode"); set => SetAttributeValue("gendercode", value); }
		public string Address2_City { get => GetAttributeValue<string>("address2_city"); set => SetAttributeValue("address2_city", value); }
		public string Address2_Country { get => GetAttributeValue<string>("address2_country"); set => SetAttributeValue("address2_country", value); }
		public string Address2_Line1 { get => GetAttributeValue<string>("address2_line1"); set => SetAttributeValue("address2_line1", value); }
		public string Address2_Line2 { get => GetAttributeValue<string>("address2_line2"); set => SetAttributeValue("address2_line2", value); }
		public string Address2_PostalCode { get => GetAttributeValue<string>("address2_postalcode"); set => SetAttributeValue("address2_postalcode", value); }
	}

	/// <summary>The attributes phone calls, appointments and e-mails share. Party lists travel as an EntityCollection.</summary>
	public abstract class ActivityBase : Entity
	{
		/// <summary>
		/// Protected, so only derived activity classes construct it, each passing its own entity
		/// name; one set of shared attributes then serves phonecall, appointment and email.
		/// </summary>
		protected ActivityBase(string logicalName) : base(logicalName) { }
		/// <summary>
		/// Reads a party-list attribute stored as an EntityCollection and converts each entry with
		/// ToEntity&lt;ActivityParty&gt;. A missing or null attribute gives null rather than an
		/// empty sequence, because of the ?. operator. The result is a lazy LINQ query, so the
		/// conversion runs again on every enumeration. For example, a phone call whose to attribute
		/// holds two party records yields two ActivityParty objects each time To is enumerated.
		/// </summary>
		protected IEnumerable<ActivityParty> GetParties(string name) { return GetAttributeValue<EntityCollection>(name)?.Entities.Select(p => p.ToEntity<ActivityParty>()); }
		/// <summary>
		/// Writes a party list in the form GetParties reads back. ToList enumerates the sequence
		/// once at set time, so items added to the source afterwards are not seen; the items are
		/// cast to Entity and wrapped in an EntityCollection whose EntityName is activityparty. A
		/// null sequence stores null, while an empty one stores an empty collection. Example:
		/// setting To to one ActivityParty stores a collection of one entity, and reading To gives
		/// one ActivityParty back.
		/// </summary>
		protected void SetParties(string name, IEnumerable<ActivityParty> value) { SetAttributeValue(name, value == null ? null : new EntityCollection(value.Cast<Entity>().ToList()) { EntityName = "activityparty" }); }
		/// <summary>
		/// Read-only primary key shared by all three activity types; it stays null until a
		/// retrieved record supplies activityid.
		/// </summary>
		public System.Guid? ActivityId { get => GetAttributeValue<System.Guid?>("activityid"); }
		public int? galbevel_ccrmid { get => GetAttributeValue<int?>("galbevel_ccrmid"); set => SetAttributeValue("galbevel_ccrmid", value); }
		public string Subject { get => GetAttributeValue<string>("subject"); set => SetAttributeValue("subject", value); }
		public string Description { get => GetAttributeValue<string>("description"); set => SetAttributeValue("description", value); }
		public string Category { get => GetAttributeValue<string>("category"); set => SetAttributeValue("category", value); }
		/// <summary>
		/// The actual and scheduled start and end are four independent nullable attributes, and no
		/// order between them is checked here.
		/// </summary>
		public System.DateTime? ActualStart { get => GetAttributeValue<System.DateTime?>("actualstart"); set => SetAttributeValue("actualstart", value); }
		public System.DateTime? ActualEnd { get => GetAttributeValue<System.DateTime?>("actualend"); set => SetAttributeValue("actualend", value); }
		public System.DateTime? ScheduledStart { get => GetAttributeValue<System.DateTime?>("scheduledstart"); set => SetAttributeValue("scheduledstart", value); }
		public System.DateTime? ScheduledEnd { get => GetAttributeValue<System.DateTime?>("scheduledend"); set => SetAttributeValue("scheduledend", value); }
		/// <summary>
		/// The owner's EntityReference carries the owner's entity type with its id, not just a
		/// Guid.
		/// </summary>
		public EntityReference OwnerId { get => GetAttributeValue<EntityReference>("ownerid"); set => SetAttributeValue("ownerid", value); }
	}

	[EntityLogicalName("phonecall")]
	public class PhoneCall : ActivityBase
	{
		public PhoneCall() : base("phonecall") { }
		/// <summary>
		/// Sender and recipients live in party-list attributes named to and from. Each get converts
		/// afresh, and each set replaces the whole list.
		/// </summary>
		public IEnumerable<ActivityParty> To { get => GetParties("to"); set => SetParties("to", value); }
		public IEnumerable<ActivityParty> From { get => GetParties("from"); set => SetParties("from", value); }
	}

	[EntityLogicalName("appointment")]
	public class Appointment : ActivityBase
	{
		public Appointment() : base("appointment") { }
		public string Location { get => GetAttributeValue<string>("location"); set => SetAttributeValue("location", value); }
		/// <summary>
		/// Attendees use the same party-list conversion as To and From, under the requiredattendees
		/// attribute.
		/// </summary>
		public IEnumerable<ActivityParty> RequiredAttendees { get => GetParties("requiredattendees"); set => SetParties("requiredattendees", value); }
	}

	[EntityLogicalName("email")]
	public class Email : ActivityBase
	{
		public Email() : base("email") { }
		public IEnumerable<ActivityParty> To { get => GetParties("to"); set => SetParties("to", value); }
		public IEnumerable<ActivityParty> From { get => GetParties("from"); set => SetParties("from", value); }
	}

	[EntityLogicalName("activityparty")]
	public class ActivityParty : Entity
	{
		public ActivityParty() : base("activityparty") { }
		/// <summary>
		/// The record that takes part in the activity; the reference gives both its entity type and
		/// its id.
		/// </summary>
		public EntityReference PartyId { get => GetAttributeValue<EntityReference>("partyid"); set => SetAttributeValue("partyid", value); }
		/// <summary>
		/// The party's role in its activity, as an OptionSetValue whose integers are not defined in
		/// this code.
		/// </summary>
		public OptionSetValue ParticipationTypeMask { get => GetAttributeValue<OptionSetValue>("participationtypemask"); set => SetAttributeValue("participationtypemask", value); }
	}

	[EntityLogicalName("activitymimeattachment")]
	public class ActivityMimeAttachment : Entity
	{
		public ActivityMimeAttachment() : base("activitymimeattachment") { }
		/// <summary>
		/// Lookup to the activity the attachment belongs to; ObjectTypeCode beside it is read and
		/// written as a plain string.
		/// </summary>
		public EntityReference ObjectId { get => GetAttributeValue<EntityReference>("objectid"); set => SetAttributeValue("objectid", value); }
		public string ObjectTypeCode { get => GetAttributeValue<string>("objecttypecode"); set => SetAttributeValue("objecttypecode", value); }
		public string Subject { get => GetAttributeValue<string>("subject"); set => SetAttributeValue("subject", value); }
		public string FileName { get => GetAttributeValue<string>("filename"); set => SetAttributeValue("filename", value); }
		/// <summary>
		/// The platform holds attachment and note file content as base64 text, so binary data has
		/// to be encoded before it is set here.
		/// </summary>
		public string Body { get => GetAttributeValue<string>("body"); set => SetAttributeValue("body", value); }
		public string MimeType { get => GetAttributeValue<string>("mimetype"); set => SetAttributeValue("mimetype", value); }
	}

	[EntityLogicalName("annotation")]
	public class Annotation : Entity
	{
		public Annotation() : base("annotation") { }
		/// <summary>
		/// Lookup to the record the note is attached to, with that record's entity type carried in
		/// the reference.
		/// </summary>
		public EntityReference ObjectId { get => GetAttributeValue<EntityReference>("objectid"); set => SetAttributeValue("objectid", value); }
		public string ObjectTypeCode { get => GetAttributeValue<string>("objecttypecode"); set => SetAttributeValue("objecttypecode", value); }
		public string NoteText { get => GetAttributeValue<string>("notetext"); set => SetAttributeValue("notetext", value); }
		public string Subject { get => GetAttributeValue<string>("subject"); set => SetAttributeValue("subject", value); }
		public string FileName { get => GetAttributeValue<string>("filename"); set => SetAttributeValue("filename", value); }
		/// <summary>
		/// Note file content, base64 text like ActivityMimeAttachment.Body; FileName and MimeType
		/// describe the same file.
		/// </summary>
		public string DocumentBody { get => GetAttributeValue<string>("documentbody"); set => SetAttributeValue("documentbody", value); }
		public string MimeType { get => GetAttributeValue<string>("mimetype"); set => SetAttributeValue("mimetype", value); }
	}

	[EntityLogicalName("galbevel_documentlink")]
	public class galbevel_documentlink : Entity
	{
		public galbevel_documentlink() : base("galbevel_documentlink") { }
		/// <summary>
		/// galbevel_createdby and galbevel_createdon are custom attributes written through
		/// SetAttributeValue, kept apart from the platform's own createdby and createdon because
		/// their logical names differ.
		/// </summary>
		public EntityReference galbevel_createdby { get => GetAttributeValue<EntityReference>("galbevel_createdby"); set => SetAttributeValue("galbevel_createdby", value); }
		public System.DateTime? galbevel_createdon { get => GetAttributeValue<System.DateTime?>("galbevel_createdon"); set => SetAttributeValue("galbevel_createdon", value); }
		public string galbevel_name { get => GetAttributeValue<string>("galbevel_name"); set => SetAttributeValue("galbevel_name", value); }
		public int? galbevel_ccrmid { get => GetAttributeValue<int?>("galbevel_ccrmid"); set => SetAttributeValue("galbevel_ccrmid", value); }
		/// <summary>
		/// The property name keeps capitals, but the key is the logical name galbevel_accountid;
		/// attribute keys are logical names, which are lower case.
		/// </summary>
		public EntityReference galbevel_AccountId { get => GetAttributeValue<EntityReference>("galbevel_accountid"); set => SetAttributeValue("galbevel_accountid", value); }
		public string galbevel_doctype { get => GetAttributeValue<string>("galbevel_doctype"); set => SetAttributeValue("galbevel_doctype", value); }
		public string galbevel_documenttype { get => GetAttributeValue<string>("galbevel_documenttype"); set => SetAttributeValue("galbevel_documenttype", value); }
		public string galbevel_filename { get => GetAttributeValue<string>("galbevel_filename"); set => SetAttributeValue("galbevel_filename", value); }
		public string galbevel_parentname { get => GetAttributeValue<string>("galbevel_parentname"); set => SetAttributeValue("galbevel_parentname", value); }
	}

	[EntityLogicalName("galbevel_itag_itagsourceaccount")]
	public class galbevel_itag_itagsourceaccount : Entity
	{
		public galbevel_itag_itagsourceaccount() : base("galbevel_itag_itagsourceaccount") { }
		/// <summary>
		/// Read-only primary key, null until a retrieved record supplies it.
		/// </summary>
		public System.Guid? galbevel_itag_itagsourceaccountId { get => GetAttributeValue<System.Guid?>("galbevel_itag_itagsourceaccountid"); }
		public string galbevel_itag_itag { get => GetAttributeValue<string>("galbevel_itag_itag"); set => SetAttributeValue("galbevel_itag_itag", value); }
	}

	[EntityLogicalName("galbevel_itag_itagonaccount")]
	public class galbevel_itag_itagonaccount : Entity
	{
		public galbevel_itag_itagonaccount() : base("galbevel_itag_itagonaccount") { }
		/// <summary>
		/// Links an account to another record through galbevel_itag_sourceid and carries a decimal
		/// in galbevel_itag_value; each of the three is null when not set.
		/// </summary>
		public EntityReference galbevel_accountid { get => GetAttributeValue<EntityReference>("galbevel_accountid"); set => SetAttributeValue("galbevel_accountid", value); }
		public EntityReference galbevel_itag_sourceid { get => GetAttributeValue<EntityReference>("galbevel_itag_sourceid"); set => SetAttributeValue("galbevel_itag_sourceid", value); }
		public decimal? galbevel_itag_value { get => GetAttributeValue<decimal?>("galbevel_itag_value"); set => SetAttributeValue("galbevel_itag_value", value); }
	}

	// Entities that SystemUser's relationships name and the Migrator does not use otherwise.
	[EntityLogicalName("monthlyfiscalcalendar")] public class MonthlyFiscalCalendar : Entity { public MonthlyFiscalCalendar() : base("monthlyfiscalcalendar") { } }
	[EntityLogicalName("galbevel_itag_itagonactivity")] public class galbevel_itag_itagonactivity : Entity { public galbevel_itag_itagonactivity() : base("galbevel_itag_itagonactivity") { } }
	[EntityLogicalName("galbevel_itag_itagoncontact")] public class galbevel_itag_itagoncontact : Entity { public galbevel_itag_itagoncontact() : base("galbevel_itag_itagoncontact") { } }
	[EntityLogicalName("galbevel_itag_itagsourceactivity")] public class galbevel_itag_itagsourceactivity : Entity { public galbevel_itag_itagsourceactivity() : base("galbevel_itag_itagsourceactivity") { } }
	[EntityLogicalName("galbevel_itag_itagsourcecontact")] public class galbevel_itag_itagsourcecontact : Entity { public galbevel_itag_itagsourcecontact() : base("galbevel_itag_itagsourcecontact") { } }
	[EntityLogicalName("galbevel_elrimex_account_finance")] public class galbevel_elrimex_account_finance : Entity { public galbevel_elrimex_account_finance() : base("galbevel_elrimex_account_finance") { } }
}
