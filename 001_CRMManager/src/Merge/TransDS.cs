/*
 * Keeps in memory, per kind of record, a map from an id in the merged database to the id the same
 * record got in the current one. Each table is keyed on OldId. A record is registered once through
 * its Add...TransRow method and then looked up with FindByOldId.
 */
using System;
using System.Data;

namespace CRMManager.Merge
{
    /// <summary>
    /// In-memory maps from the record ids of a merged database (OldId, the key) to the ids the
    /// records get in the current one (NewId). Nothing here reads or writes a database.
    /// </summary>
    public class TransDS : DataSet
    {
        public class TransRow : DataRow
        {
            internal TransRow(DataRowBuilder rb) : base(rb) { }
            public int NewId { get { return (int)this["NewId"]; } }
        }

        public abstract class TransDataTable : DataTable
        {
            protected TransDataTable(string name) : base(name)
            {
                // Columns.Add returns the new column, so OldId becomes column 0 and the key in one
                // step. A second row with the same OldId throws ConstraintException.
                PrimaryKey = new[] { Columns.Add("OldId", typeof(int)) };
                Columns.Add("NewId", typeof(int));
            }
            /// <summary>
            /// Values go by position, oldId into OldId and newId into NewId. For example,
            /// AddTransRow(12, 305) records the mapping, and FindByOldId(12).NewId then gives 305.
            /// </summary>
            protected TransRow AddTransRow(int oldId, int newId) { return (TransRow)Rows.Add(oldId, newId); }
            /// <summary>
            /// Rows.Find returns null for an OldId that was never added, so reading NewId on the
            /// result needs a null check.
            /// </summary>
            public TransRow FindByOldId(int oldId) { return (TransRow)Rows.Find(oldId); }
            protected override Type GetRowType() { return typeof(TransRow); }
            /// <summary>
            /// Every row of these tables is created as a TransRow, which the casts in AddTransRow
            /// and FindByOldId depend on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder rb) { return new TransRow(rb); }
        }

        public class CompanyTransDataTable : TransDataTable
        {
            public CompanyTransDataTable() : base("CompanyTrans") { }
            public TransRow AddCompanyTransRow(int oldId, int newId) { return AddTransRow(oldId, newId); }
        }

        public class ContactTransDataTable : TransDataTable
        {
            public ContactTransDataTable() : base("ContactTrans") { }
            public TransRow AddContactTransRow(int oldId, int newId) { return AddTransRow(oldId, newId); }
        }

        public class ProjectTransDataTable : TransDataTable
        {
            public ProjectTransDataTable() : base("ProjectTrans") { }
            public TransRow AddProjectTransRow(int oldId, int newId) { return AddTransRow(oldId, newId); }
        }

        public class CampaignTransDataTable : TransDataTable
        {
            public CampaignTransDataTable() : base("CampaignTrans") { }
            public TransRow AddCampaignTransRow(int oldId, int newId) { return AddTransRow(oldId, newId); }
        }

        public class ActivityTransDataTable : TransDataTable
        {
            public ActivityTransDataTable() : base("ActivityTrans") { }
            public TransRow AddActivityTransRow(int oldId, int newId) { return AddTransRow(oldId, newId); }
        }
    }
}
