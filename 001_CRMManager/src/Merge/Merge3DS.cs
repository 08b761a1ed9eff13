/*
 * Types the info-tag and document-link rows of the merge and moves them between the two databases.
 * The info and DocumentImport adapters read whole tables of the source database, and the typed
 * rows expose the columns the merge reads. DocumentTableAdapter inserts the new links collected in
 * DocumentDataTable. QueriesTableAdapter writes each info tag through its own stored procedure in
 * the current database and returns that call's affected-row count.
 */
using System;
using System.Data;
using CRMManager.MergeDSTableAdapters;

namespace CRMManager.Merge
{
    /// <summary>
    /// Info tags and document links for the merge (Wizards.fMergeExternal). The info tables and
    /// DocumentImport hold rows of the database being merged in; Document takes the new links of the
    /// current one, and the queries write the current one's info tags.
    /// </summary>
    public class Merge3DS : DataSet
    {
        public class CompanyInfoDataTable : MergeDS.MergeTable<CompanyInfoRow>
        {
            /// <summary>
            /// With a null key nothing is unique or read-only, so rows with equal values load side
            /// by side.
            /// </summary>
            public CompanyInfoDataTable() : base("CompanyInfo", null, "CompanyId", typeof(int), "Text", typeof(string),
                "ChangedOn", typeof(DateTime), "ChangedBy", typeof(string), "Value", typeof(int)) { }
        }
        public class CompanyInfoRow : InfoRow
        {
            /// <summary>
            /// MergeTable creates rows of this type through the internal constructor, reaching it
            /// with Activator and the NonPublic flag. The tag fields come from InfoRow.
            /// </summary>
            internal CompanyInfoRow(DataRowBuilder rb) : base(rb) { }
            public int CompanyId { get { return (int)this["CompanyId"]; } }
        }

        public class ContactInfoDataTable : MergeDS.MergeTable<ContactInfoRow>
        {
            public ContactInfoDataTable() : base("ContactInfo", null, "ContactId", typeof(int), "CompanyId", typeof(int), "Text", typeof(string),
                "ChangedOn", typeof(DateTime), "ChangedBy", typeof(string), "Value", typeof(int)) { }
        }
        public class ContactInfoRow : InfoRow
        {
            internal ContactInfoRow(DataRowBuilder rb) : base(rb) { }
            public int ContactId { get { return (int)this["ContactId"]; } }
            public int CompanyId { get { return (int)this["CompanyId"]; } }
        }

        public class ProjectInfoDataTable : MergeDS.MergeTable<ProjectInfoRow>
        {
            public ProjectInfoDataTable() : base("ProjectInfo", null, "ProjectId", typeof(int), "Text", typeof(string),
                "ChangedOn", typeof(DateTime), "ChangedBy", typeof(string), "Value", typeof(int)) { }
        }
        public class ProjectInfoRow : InfoRow
        {
            internal ProjectInfoRow(DataRowBuilder rb) : base(rb) { }
            public int ProjectId { get { return (int)this["ProjectId"]; } }
        }

        /// <summary>The fields every info tag has.</summary>
        public class InfoRow : DataRow
        {
            internal InfoRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Text and ChangedBy use a cast, not "as", so NULL in either throws
            /// InvalidCastException. A NULL ChangedOn or Value throws as well.
            /// </summary>
            public string Text { get { return (string)this["Text"]; } }
            public DateTime ChangedOn { get { return (DateTime)this["ChangedOn"]; } }
            public string ChangedBy { get { return (string)this["ChangedBy"]; } }
            public int Value { get { return (int)this["Value"]; } }
        }

        /// <summary>
        /// Holds pairs of column name and type that MergeTable reads two at a time. Both document
        /// tables take this same array, so their columns share order and AddDocumentRow's
        /// positional values line up with the import row's.
        /// </summary>
        static readonly object[] DocumentColumns = { "CreatedOn", typeof(DateTime), "CreatedBy", typeof(string), "ParentId", typeof(int),
            "ParentType", typeof(string), "DocType", typeof(string), "ParentName", typeof(string), "FileName", typeof(string),
            "Title", typeof(string), "Filepath", typeof(string), "DocClass", typeof(string), "MailId", typeof(string),
            "Document_Type", typeof(string), "InOutbound", typeof(string) };

        public class DocumentImportDataTable : MergeDS.MergeTable<DocumentImportRow>
        {
            /// <summary>
            /// The array is passed as the params argument itself, which gives 13 columns and no
            /// key.
            /// </summary>
            public DocumentImportDataTable() : base("DocumentImport", null, DocumentColumns) { }
        }
        public class DocumentImportRow : DataRow
        {
            internal DocumentImportRow(DataRowBuilder rb) : base(rb) { }
            public DateTime CreatedOn { get { return (DateTime)this["CreatedOn"]; } }
            public string CreatedBy { get { return this["CreatedBy"] as string; } }
            public int ParentId { get { return (int)this["ParentId"]; } }
            /// <summary>
            /// ParentId and ParentType use casts and throw on NULL. The other text accessors read
            /// NULL as null.
            /// </summary>
            public string ParentType { get { return (string)this["ParentType"]; } }
            public string DocType { get { return this["DocType"] as string; } }
            public string ParentName { get { return this["ParentName"] as string; } }
            public string FileName { get { return this["FileName"] as string; } }
            public string Title { get { return this["Title"] as string; } }
            public string Filepath { get { return this["Filepath"] as string; } }
            public string DocClass { get { return this["DocClass"] as string; } }
            public string MailId { get { return this["MailId"] as string; } }
            public string Document_Type { get { return this["Document_Type"] as string; } }
            public string InOutbound { get { return this["InOutbound"] as string; } }
        }

        /// <summary>New document links only: the columns are the ccrm.Document columns the merge writes.</summary>
        public class DocumentDataTable : MergeDS.MergeTable<DataRow>
        {
            public DocumentDataTable() : base("Document", null, DocumentColumns) { }

            public DataRow AddDocumentRow(DateTime CreatedOn, string CreatedBy, int ParentId, string ParentType, string DocType, string ParentName,
                string FileName, string Title, string Filepath, string DocClass, string MailId, string Document_Type, string InOutbound)
            {
                // Values map to columns by position, in DocumentColumns order.
                return Rows.Add(CreatedOn, CreatedBy, ParentId, ParentType, DocType, ParentName, FileName, Title, Filepath, DocClass, MailId,
                    Document_Type, InOutbound);
            }
        }
    }
}

namespace CRMManager.Merge.Merge3DSTableAdapters
{
    public class CompanyInfoTableAdapter : MergeTableAdapter
    {
        public int Fill(Merge3DS.CompanyInfoDataTable t) { return Fill(t, Source, "SELECT * FROM ccrm.CompanyInfo"); }
    }

    public class ContactInfoTableAdapter : MergeTableAdapter
    {
        public int Fill(Merge3DS.ContactInfoDataTable t) { return Fill(t, Source, "SELECT * FROM ccrm.ContactInfo"); }
    }

    public class ProjectInfoTableAdapter : MergeTableAdapter
    {
        public int Fill(Merge3DS.ProjectInfoDataTable t) { return Fill(t, Source, "SELECT * FROM ccrm.ProjectInfo"); }
    }

    public class DocumentImportTableAdapter : MergeTableAdapter
    {
        /// <summary>
        /// SELECT * may return columns beyond DocumentColumns; Fill appends them after the declared
        /// ones.
        /// </summary>
        public int Fill(Merge3DS.DocumentImportDataTable t) { return Fill(t, Source, "SELECT * FROM ccrm.Document"); }
    }

    public class DocumentTableAdapter : MergeTableAdapter
    {
        public int Update(Merge3DS.DocumentDataTable t) { return Update(t, "ccrm.Document"); }
    }

    public class QueriesTableAdapter : MergeTableAdapter
    {
        public int InsertCompanyInfo(int CompanyId, string Text, DateTime ChangedOn, string ChangedBy, int Value)
        {
            // Procedure(false) runs ExecuteNonQuery, and the cast unboxes its count. That count is
            // -1 when the procedure turns row counting off.
            return (int)Procedure(false, "ccrm.InsertCompanyInfo", "@CompanyId @Text @ChangedOn @ChangedBy @Value", CompanyId, Text, ChangedOn, ChangedBy, Value);
        }

        public int InsertContactInfo(int ContactId, string Text, DateTime ChangedOn, string ChangedBy, int Value, int CompanyId)
        {
            // CompanyId comes last in both the names and the values. Only the agreement between
            // the two lists matters, since the procedure receives its parameters by name.
            return (int)Procedure(false, "ccrm.InsertContactInfo", "@ContactId @Text @ChangedOn @ChangedBy @Value @CompanyId",
                ContactId, Text, ChangedOn, ChangedBy, Value, CompanyId);
        }

        public int InsertProjectInfo(int ProjectId, string Text, DateTime ChangedOn, string ChangedBy, int Value)
        {
            return (int)Procedure(false, "ccrm.InsertProjectInfo", "@ProjectId @Text @ChangedOn @ChangedBy @Value", ProjectId, Text, ChangedOn, ChangedBy, Value);
        }
    }
}
