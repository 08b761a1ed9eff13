/*
 * Holds the Migrator's working tables as typed tables built on TypedTable and TypedRow. The
 * constructor adds only User and DynUsers to the DataSet; CompanyDataTable and ContactDataTable
 * are types the DataSet does not hold. Each table's constructor passes its name, an optional key
 * argument and its columns as name and type pairs. The Find and Add methods forward to FindRow and
 * AddRow with their arguments in column order.
 */
using System;
using System.Data;

namespace Migrator
{
    /// <summary>
    /// In-memory tables of the Migrator: the user mapping shown in the grid (User, with the target users to
    /// pick from in DynUsers) and the source-id-to-Guid caches (Company, Contact).
    /// </summary>
    public class DataSet1 : DataSet
    {
        /// <summary>
        /// Both tables are created with the DataSet and cannot be replaced, since the properties
        /// have no setter.
        /// </summary>
        public UserDataTable User { get; } = new UserDataTable();
        public DynUsersDataTable DynUsers { get; } = new DynUsersDataTable();

        public DataSet1()
        {
            DataSetName = "DataSet1";
            Tables.Add(User);
            Tables.Add(DynUsers);
        }

        public class UserDataTable : TypedTable<UserRow>
        {
            /// <summary>
            /// User is keyed by the source user id string; the other three columns describe the
            /// target user it maps to.
            /// </summary>
            public UserDataTable() : base("User", "ccrmuserid", ("ccrmuserid", typeof(string)), ("DynGuid", typeof(Guid)), ("DynFullName", typeof(string)), ("DynSystemUserId", typeof(string))) { }
            public UserRow FindByccrmuserid(string ccrmuserid) { return FindRow(ccrmuserid); }
            /// <summary>
            /// Arguments go to AddRow in the same order as the columns declared above.
            /// </summary>
            public UserRow AddUserRow(string ccrmuserid, Guid DynGuid, string DynFullName, string DynSystemUserId) { return AddRow(ccrmuserid, DynGuid, DynFullName, DynSystemUserId); }
        }
        public class UserRow : TypedRow
        {
            public UserRow(DataRowBuilder b) : base(b) { }
            // A row without a Guid throws here, as a typed row does; GetDynUserId relies on that.
            public Guid DynGuid => (Guid)this["DynGuid"];
        }

        public class DynUsersDataTable : TypedTable<DynUsersRow>
        {
            /// <summary>
            /// DynUsers passes null where User passes its key column, and it has no Find method; it
            /// is only added to and read.
            /// </summary>
            public DynUsersDataTable() : base("DynUsers", null, ("DynGuid", typeof(Guid)), ("DynFullName", typeof(string)), ("DynSystemUserId", typeof(string))) { }
            public DynUsersRow AddDynUsersRow(Guid DynGuid, string DynFullName, string DynSystemUserId) { return AddRow(DynGuid, DynFullName, DynSystemUserId); }
        }
        public class DynUsersRow : TypedRow
        {
            public DynUsersRow(DataRowBuilder b) : base(b) { }
            public Guid DynGuid => Get<Guid>("DynGuid");
            public string DynFullName => Str("DynFullName");
            public string DynSystemUserId => Str("DynSystemUserId");
        }

        public class CompanyDataTable : TypedTable<CompanyRow>
        {
            /// <summary>
            /// Company is keyed by the integer source id, so FindByccrmid looks up the row added
            /// for that source id.
            /// </summary>
            public CompanyDataTable() : base("Company", "ccrmid", ("ccrmid", typeof(int)), ("DynGuid", typeof(Guid))) { }
            public CompanyRow FindByccrmid(int ccrmid) { return FindRow(ccrmid); }
            public CompanyRow AddCompanyRow(int ccrmid, Guid DynGuid) { return AddRow(ccrmid, DynGuid); }
        }
        public class CompanyRow : TypedRow
        {
            public CompanyRow(DataRowBuilder b) : base(b) { }
            public Guid DynGuid => Get<Guid>("DynGuid");
        }

        public class ContactDataTable : TypedTable<ContactRow>
        {
            public ContactDataTable() : base("Contact", "ccrmid", ("ccrmid", typeof(int)), ("DynGuid", typeof(Guid))) { }
            public ContactRow FindByccrmid(int ccrmid) { return FindRow(ccrmid); }
            public ContactRow AddContactRow(int ccrmid, Guid DynGuid) { return AddRow(ccrmid, DynGuid); }
        }
        public class ContactRow : TypedRow
        {
            public ContactRow(DataRowBuilder b) : base(b) { }
            public Guid DynGuid => Get<Guid>("DynGuid");
        }
    }
}
