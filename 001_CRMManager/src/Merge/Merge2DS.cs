/*
 * Types the project, campaign, activity and campaign-target rows of the merge and moves them
 * between the two databases. Each ...ImportTableAdapter reads a whole table of the source database
 * with SELECT *, and the typed rows expose the columns the merge reads. The other adapters either
 * load one current-database row by its id or gather new rows, and their Update writes added and
 * changed rows through MergeTableAdapter.Update. QueriesTableAdapter creates projects, campaigns
 * and activities in the current database through stored procedures. Each of those calls returns
 * the first value the procedure selects as the new id.
 */
using System;
using System.Data;
using CRMManager.MergeDSTableAdapters;

namespace CRMManager.Merge
{
    /// <summary>
    /// Projects, campaigns, activities and campaign targets for the merge (Wizards.fMergeExternal); the
    /// ...Import tables hold rows of the database being merged in, the others rows of the current one.
    /// </summary>
    public class Merge2DS : DataSet
    {
        public class ProjectImportDataTable : MergeDS.MergeTable<ProjectImportRow>
        {
            /// <summary>
            /// With a null key the table has no primary key, so nothing is read-only and duplicate
            /// rows load freely. SqlDataAdapter adds any ccrm.Project column not declared here
            /// after the declared ones.
            /// </summary>
            public ProjectImportDataTable() : base("ProjectImport", null, "ProjectId", typeof(int), "CompanyId", typeof(int),
                "Name", typeof(string), "Owner", typeof(string), "CreatedBy", typeof(string)) { }
        }
        public class ProjectImportRow : DataRow
        {
            internal ProjectImportRow(DataRowBuilder rb) : base(rb) { }
            public int ProjectId { get { return (int)this["ProjectId"]; } }
            public int CompanyId { get { return (int)this["CompanyId"]; } }
            /// <summary>
            /// Name uses a cast, so a NULL name throws InvalidCastException. Owner and CreatedBy
            /// use "as", so NULL comes back as null.
            /// </summary>
            public string Name { get { return (string)this["Name"]; } }
            public string Owner { get { return this["Owner"] as string; } }
            public string CreatedBy { get { return this["CreatedBy"] as string; } }
        }

        public class ProjectDataTable : MergeDS.MergeTable<ProjectRow>
        {
            public ProjectDataTable() : base("Project", "ProjectId", "ProjectId", typeof(int)) { }
        }
        public class ProjectRow : DataRow { internal ProjectRow(DataRowBuilder rb) : base(rb) { } }

        public class CampaignImportDataTable : MergeDS.MergeTable<CampaignImportRow>
        {
            public CampaignImportDataTable() : base("CampaignImport", null, "CampaignId", typeof(int), "Name", typeof(string), "CreatedBy", typeof(string)) { }
        }
        public class CampaignImportRow : DataRow
        {
            internal CampaignImportRow(DataRowBuilder rb) : base(rb) { }
            public int CampaignId { get { return (int)this["CampaignId"]; } }
            public string Name { get { return (string)this["Name"]; } }
            public string CreatedBy { get { return this["CreatedBy"] as string; } }
        }

        public class CampaignDataTable : MergeDS.MergeTable<CampaignRow>
        {
            public CampaignDataTable() : base("Campaign", "CampaignId", "CampaignId", typeof(int)) { }
        }
        public class CampaignRow : DataRow { internal CampaignRow(DataRowBuilder rb) : base(rb) { } }

        public class ActivityImportDataTable : MergeDS.MergeTable<ActivityImportRow>
        {
            public ActivityImportDataTable() : base("ActivityImport", null, "ActivityId", typeof(int), "CompanyId", typeof(int),
                "ContactId", typeof(int), "ProjectId", typeof(int), "CampaignId", typeof(int), "TypeId", typeof(int), "Subject", typeof(string),
                "StartTime", typeof(DateTime), "FinishTime", typeof(DateTime), "Owner", typeof(string), "CreatedBy", typeof(string)) { }
        }
        public class ActivityImportRow : DataRow
        {
            internal ActivityImportRow(DataRowBuilder rb) : base(rb) { }
            public int ActivityId { get { return (int)this["ActivityId"]; } }
            public int CompanyId { get { return (int)this["CompanyId"]; } }
            /// <summary>
            /// ContactId, ProjectId and CampaignId use an int cast, so reading a NULL link through
            /// them throws. A caller that allows a missing link has to test IsNull first.
            /// </summary>
            public int ContactId { get { return (int)this["ContactId"]; } }
            public int ProjectId { get { return (int)this["ProjectId"]; } }
            public int CampaignId { get { return (int)this["CampaignId"]; } }
            public int TypeId { get { return (int)this["TypeId"]; } }
            public string Subject { get { return this["Subject"] as string; } }
            /// <summary>
            /// Both times also use a cast, so a NULL start or finish time throws.
            /// </summary>
            public DateTime StartTime { get { return (DateTime)this["StartTime"]; } }
            public DateTime FinishTime { get { return (DateTime)this["FinishTime"]; } }
            public string Owner { get { return this["Owner"] as string; } }
            public string CreatedBy { get { return this["CreatedBy"] as string; } }
        }

        public class ActivityDataTable : MergeDS.MergeTable<ActivityRow>
        {
            public ActivityDataTable() : base("Activity", "ActivityId", "ActivityId", typeof(int)) { }
        }
        public class ActivityRow : DataRow { internal ActivityRow(DataRowBuilder rb) : base(rb) { } }

        public class CampaignTargetImportDataTable : MergeDS.MergeTable<CampaignTargetImportRow>
        {
            public CampaignTargetImportDataTable() : base("CampaignTargetImport", null, "CampaignId", typeof(int), "ContactId", typeof(int),
                "CompanyId", typeof(int), "Touched", typeof(DateTime), "FirstCall", typeof(DateTime), "Excluded", typeof(bool),
                "ActionOwner", typeof(string), "Assigned", typeof(bool), "Comments", typeof(string), "ActivityId", typeof(int),
                "LeadRating", typeof(int), "Participating", typeof(bool)) { }
        }
        public class CampaignTargetImportRow : DataRow
        {
            internal CampaignTargetImportRow(DataRowBuilder rb) : base(rb) { }
            public int CampaignId { get { return (int)this["CampaignId"]; } }
            public int ContactId { get { return (int)this["ContactId"]; } }
            public int CompanyId { get { return (int)this["CompanyId"]; } }
            /// <summary>
            /// Touched and FirstCall throw on NULL, as do the bool and int accessors below.
            /// </summary>
            public DateTime Touched { get { return (DateTime)this["Touched"]; } }
            public DateTime FirstCall { get { return (DateTime)this["FirstCall"]; } }
            public bool Excluded { get { return (bool)this["Excluded"]; } }
            public string ActionOwner { get { return this["ActionOwner"] as string; } }
            public bool Assigned { get { return (bool)this["Assigned"]; } }
            // NULL throws here: the merge catches that and writes its default "" instead.
            public string Comments { get { return (string)this["Comments"]; } }
            public int ActivityId { get { return (int)this["ActivityId"]; } }
            public int LeadRating { get { return (int)this["LeadRating"]; } }
            public bool Participating { get { return (bool)this["Participating"]; } }
        }

        /// <summary>New campaign targets only: the columns are the ccrm.CampaignTarget columns the merge writes.</summary>
        public class CampaignTargetDataTable : MergeDS.MergeTable<DataRow>
        {
            public CampaignTargetDataTable() : base("CampaignTarget", null, "CampaignId", typeof(int), "ContactId", typeof(int),
                "CompanyId", typeof(int), "Touched", typeof(DateTime), "FirstCall", typeof(DateTime), "Excluded", typeof(bool),
                "ActionOwner", typeof(string), "Assigned", typeof(bool), "Comments", typeof(string), "ActivityId", typeof(int),
                "LeadRating", typeof(int), "Participating", typeof(bool), "AcceptReasonId", typeof(int), "RejectReasonId", typeof(int)) { }

            public DataRow AddCampaignTargetRow(int CampaignId, int ContactId, int CompanyId, DateTime Touched, DateTime FirstCall, bool Excluded,
                string ActionOwner, bool Assigned, string Comments, int ActivityId, int LeadRating, bool Participating, int AcceptReasonId, int RejectReasonId)
            {
                // Rows.Add assigns values by position, so the argument order must stay that of the
                // column list above. AcceptReasonId and RejectReasonId have no import accessor and
                // come only from the caller.
                return Rows.Add(CampaignId, ContactId, CompanyId, Touched, FirstCall, Excluded, ActionOwner, Assigned, Comments, ActivityId,
                    LeadRating, Participating, AcceptReasonId, RejectReasonId);
            }
        }
    }
}

namespace CRMManager.Merge.Merge2DSTableAdapters
{
    public class ProjectImportTableAdapter : MergeTableAdapter
    {
        /// <summary>
        /// Reads every project of the database being merged in; Source is ImportConnectionString.
        /// </summary>
        public int Fill(Merge2DS.ProjectImportDataTable t) { return Fill(t, Source, "SELECT * FROM ccrm.Project"); }
    }

    public class ProjectTableAdapter : MergeTableAdapter
    {
        /// <summary>
        /// Because the table is cleared first, afterwards it holds only the current-database
        /// project with that id, or no row if the id doesn't exist.
        /// </summary>
        public int Fill(Merge2DS.ProjectDataTable t, int ProjectId) { return Fill(t, Target, "SELECT * FROM ccrm.Project WHERE ProjectId = @p0", ProjectId); }
        /// <summary>
        /// ProjectId is read-only, so it never appears in a SET list or an INSERT column list; it
        /// serves only as the WHERE key.
        /// </summary>
        public int Update(Merge2DS.ProjectDataTable t) { return Update(t, "ccrm.Project"); }
    }

    public class CampaignImportTableAdapter : MergeTableAdapter
    {
        public int Fill(Merge2DS.CampaignImportDataTable t) { return Fill(t, Source, "SELECT * FROM ccrm.Campaign"); }
    }

    public class CampaignTableAdapter : MergeTableAdapter
    {
        public int Fill(Merge2DS.CampaignDataTable t, int CampaignId) { return Fill(t, Target, "SELECT * FROM ccrm.Campaign WHERE CampaignId = @p0", CampaignId); }
        public int Update(Merge2DS.CampaignDataTable t) { return Update(t, "ccrm.Campaign"); }
    }

    public class ActivityImportTableAdapter : MergeTableAdapter
    {
        public int Fill(Merge2DS.ActivityImportDataTable t) { return Fill(t, Source, "SELECT * FROM ccrm.Activity"); }
    }

    public class ActivityTableAdapter : MergeTableAdapter
    {
        public int Fill(Merge2DS.ActivityDataTable t, int ActivityId) { return Fill(t, Target, "SELECT * FROM ccrm.Activity WHERE ActivityId = @p0", ActivityId); }
        public int Update(Merge2DS.ActivityDataTable t) { return Update(t, "ccrm.Activity"); }
    }

    public class CampaignTargetImportTableAdapter : MergeTableAdapter
    {
        public int Fill(Merge2DS.CampaignTargetImportDataTable t) { return Fill(t, Source, "SELECT * FROM ccrm.CampaignTarget"); }
    }

    public class CampaignTargetTableAdapter : MergeTableAdapter
    {
        /// <summary>
        /// There is no Fill, because this table only gathers new rows, and each one is written as
        /// an INSERT.
        /// </summary>
        public int Update(Merge2DS.CampaignTargetDataTable t) { return Update(t, "ccrm.CampaignTarget"); }
    }

    public class QueriesTableAdapter : MergeTableAdapter
    {
        /// <summary>Inserts a project on the company; gives back its new id.</summary>
        public object spNewProjectOnCompany(string Name, string CreatedBy, string Owner, int CompanyId)
        {
            // Procedure renames @p0, @p1, ... to these names in order, so the names and values
            // must match in order and count. ExecuteScalar returns the first column of the
            // procedure's first row, or null when no row comes back.
            return Procedure(true, "ccrm.spNewProjectOnCompany", "@Name @CreatedBy @Owner @CompanyId", Name, CreatedBy, Owner, CompanyId);
        }

        /// <summary>Inserts a campaign; gives back its new id.</summary>
        public object spNewCampaign(string Name, string CreatedBy)
        {
            return Procedure(true, "ccrm.spNewCampaign", "@Name @CreatedBy", Name, CreatedBy);
        }

        /// <summary>Inserts an activity with these links and fields; gives back its new id.</summary>
        public object spNewActivity(int CompanyId, int ContactId, int ProjectId, int CampaignId, int PositionId, int TypeId, string Subject,
            DateTime StartTime, DateTime FinishTime, string CreatedBy, string Owner)
        {
            // The eleven names pair with the eleven values in the same order. A null Subject,
            // CreatedBy or Owner is sent as DBNull.
            return Procedure(true, "ccrm.spNewActivity", "@CompanyId @ContactId @ProjectId @CampaignId @PositionId @TypeId @Subject @StartTime @FinishTime @CreatedBy @Owner",
                CompanyId, ContactId, ProjectId, CampaignId, PositionId, TypeId, Subject, StartTime, FinishTime, CreatedBy, Owner);
        }
    }
}
