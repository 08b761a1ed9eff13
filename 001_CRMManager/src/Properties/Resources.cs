using System.Drawing;
using System.IO;

namespace CRMManager.Properties
{
    /// <summary>
    /// The program's resources: the DDL scripts, embedded from Resources/*.sql, and the toolbar images.
    /// </summary>
    internal class Resources
    {
        private static string Script(string name)
        {
            using (Stream s = typeof(Resources).Assembly.GetManifestResourceStream(name + ".sql"))
            using (StreamReader r = new StreamReader(s))
                return r.ReadToEnd();
        }

        // Blank placeholders: no images ship.
        private static Bitmap Image() { return new Bitmap(16, 16); }

        internal static string CreateDB { get { return Script("CreateDB"); } }
        internal static string DDL6002 { get { return Script("DDL6002"); } }
        internal static string DDL6003 { get { return Script("DDL6003"); } }
        internal static string DDL6004 { get { return Script("DDL6004"); } }
        internal static string DDL6005 { get { return Script("DDL6005"); } }
        internal static string DDL6006 { get { return Script("DDL6006"); } }
        internal static string DDL6007 { get { return Script("DDL6007"); } }
        internal static string DDL6008 { get { return Script("DDL6008"); } }
        internal static string DDL6009 { get { return Script("DDL6009"); } }
        internal static string DDL6010 { get { return Script("DDL6010"); } }
        internal static string DDL6011 { get { return Script("DDL6011"); } }
        internal static string DDL6012 { get { return Script("DDL6012"); } }
        internal static string DDL6013 { get { return Script("DDL6013"); } }
        internal static string DDL6014 { get { return Script("DDL6014"); } }
        internal static string DDL6015 { get { return Script("DDL6015"); } }
        internal static string DDL6016 { get { return Script("DDL6016"); } }
        internal static string DDL6017 { get { return Script("DDL6017"); } }
        internal static string DDL6018 { get { return Script("DDL6018"); } }
        internal static string DDLExtendLocation { get { return Script("DDLExtendLocation"); } }
        internal static string DDLAllScorePriority { get { return Script("DDLAllScorePriority"); } }
        internal static string DDLHighScorePriority { get { return Script("DDLHighScorePriority"); } }
        internal static string DDLFullText { get { return Script("DDLFullText"); } }
        internal static string DDLFullTextRemove { get { return Script("DDLFullTextRemove"); } }

        internal static Bitmap Exit { get { return Image(); } }
        internal static Bitmap Table_Find_In_Field { get { return Image(); } }
        internal static Bitmap Tools { get { return Image(); } }
        internal static Bitmap Open { get { return Image(); } }
        internal static Bitmap Save { get { return Image(); } }
        internal static Bitmap Execute { get { return Image(); } }
    }
}
