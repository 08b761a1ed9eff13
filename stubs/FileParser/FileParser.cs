// Stand-in for the outside FileParser library (delimited-text parser, served by no registry).
using System.Data;

namespace FileParser
{
    public static class FileParser
    {
        public static char FieldDelimiter = ',';

        /// <summary>One column a field, one row a line, the first line included; quoted fields may hold the delimiter.</summary>
        public static DataTable Parse(string text)
        {
            DataTable dt = new DataTable();
            foreach (string raw in text.Replace("\r\n", "\n").Split('\n'))
            {
                string line = raw.TrimEnd('\r');
                if (line.Length == 0) continue;
                var fields = new System.Collections.Generic.List<string>();
                var sb = new System.Text.StringBuilder();
                bool quoted = false;
                for (int i = 0; i < line.Length; i++)
                {
                    char c = line[i];
                    if (c == '"') { if (quoted && i + 1 < line.Length && line[i + 1] == '"') { sb.Append('"'); i++; } else quoted = !quoted; }
                    else if (c == FieldDelimiter && !quoted) { fields.Add(sb.ToString()); sb.Clear(); }
                    else sb.Append(c);
                }
                fields.Add(sb.ToString());
                while (dt.Columns.Count < fields.Count) dt.Columns.Add("Column" + (dt.Columns.Count + 1));
                DataRow r = dt.NewRow();
                for (int i = 0; i < fields.Count; i++) r[i] = fields[i];
                dt.Rows.Add(r);
            }
            return dt;
        }
    }
}
