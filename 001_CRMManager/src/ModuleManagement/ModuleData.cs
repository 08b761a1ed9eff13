using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace CRMManager.ModuleManagement
{
    /// <summary>
    /// Base of the module pages' typed tables. The columns come as "Name:type" words (type int,
    /// bool, decimal or date; none means string; a trailing + marks an identity key that the
    /// server fills).
    /// </summary>
    public abstract class ModuleTable<TRow> : DataTable where TRow : DataRow
    {
        protected ModuleTable(string name, string key, string columns) : base(name)
        {
            foreach (string spec in columns.Split(' '))
            {
                string[] p = spec.TrimEnd('+').Split(':');
                Type type = p.Length == 1 ? typeof(string) : p[1] == "int" ? typeof(int) : p[1] == "bool" ? typeof(bool)
                    : p[1] == "decimal" ? typeof(decimal) : typeof(DateTime);
                DataColumn c = Columns.Add(p[0], type);
                if (spec.EndsWith("+")) { c.AutoIncrement = true; c.AutoIncrementSeed = -1; c.AutoIncrementStep = -1; }
            }
            if (key != null) PrimaryKey = key.Split(',').Select(k => Columns[k]).ToArray();
        }

        /// <summary>Empty text, false and 0 for values that a grid or an older settings file leaves out.</summary>
        protected void WithDefaults()
        {
            foreach (DataColumn c in Columns)
                c.DefaultValue = c.DataType == typeof(string) ? "" : c.DataType == typeof(bool) ? (object)false : 0;
        }

        public TRow this[int index] { get { return (TRow)Rows[index]; } }

        /// <summary>Adds a row with the values in column order, identity columns left out.</summary>
        protected TRow Add(params object[] values)
        {
            TRow row = (TRow)NewRow();
            int i = 0;
            foreach (DataColumn c in Columns) if (!c.AutoIncrement) row[c] = values[i++];
            Rows.Add(row);
            return row;
        }

        protected TRow Find(params object[] key) { return (TRow)Rows.Find(key); }

        protected override Type GetRowType() { return typeof(TRow); }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return (TRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                null, new object[] { builder }, null);
        }

        protected override DataTable CreateInstance() { return (DataTable)Activator.CreateInstance(GetType()); }
    }

    /// <summary>Base of the typed rows: a property reads and writes the column of its own name; a NULL text reads as "".</summary>
    public abstract class ModuleRow : DataRow
    {
        protected ModuleRow(DataRowBuilder builder) : base(builder) { }
        protected T Get<T>([CallerMemberName] string column = null) { return this[column] is DBNull && typeof(T) == typeof(string) ? (T)(object)"" : (T)this[column]; }
        protected void Set(object value, [CallerMemberName] string column = null) { this[column] = value; }
    }

    /// <summary>
    /// Base of the module pages' table adapters: SqlClient on the CRM database the settings name,
    /// a Fill that empties the table first, and an Update that writes added, changed and deleted
    /// rows by their key.
    /// </summary>
    public class ModuleTableAdapter : Component
    {
        private SqlConnection _connection;

        public SqlConnection Connection
        {
            get { return _connection ?? (_connection = new SqlConnection(Properties.Settings.Default.BRAREVAN2ConnectionString)); }
            set { _connection = value; }
        }

        /// <summary>The parameters come as name, value pairs.</summary>
        protected SqlCommand Command(string sql, params object[] args)
        {
            SqlCommand cmd = new SqlCommand(sql, Connection);
            for (int i = 0; i < args.Length; i += 2) cmd.Parameters.AddWithValue((string)args[i], args[i + 1] ?? DBNull.Value);
            return cmd;
        }

        protected static string Select(DataTable table, string target)
        {
            return "SELECT " + string.Join(", ", table.Columns.Cast<DataColumn>().Select(c => "[" + c.ColumnName + "]")) + " FROM " + target;
        }

        protected int Fill(DataTable table, string sql, params object[] args)
        {
            table.Clear();
            using (SqlDataAdapter da = new SqlDataAdapter(Command(sql, args))) return da.Fill(table);
        }

        protected int Execute(string sql, params object[] args)
        {
            using (SqlCommand cmd = Command(sql, args))
            {
                Connection.Open();
                try { return cmd.ExecuteNonQuery(); }
                finally { Connection.Close(); }
            }
        }

        protected int Update(DataTable table, string target)
        {
            string[] keys = table.PrimaryKey.Select(c => c.ColumnName).ToArray();
            string[] all = table.Columns.Cast<DataColumn>().Where(c => !c.AutoIncrement).Select(c => c.ColumnName).ToArray();
            string[] data = all.Where(c => !keys.Contains(c)).ToArray();
            string where = " WHERE " + string.Join(" AND ", keys.Select(k => "[" + k + "] = @Original_" + k));
            using (SqlDataAdapter da = new SqlDataAdapter())
            {
                da.InsertCommand = Bind(Command("INSERT INTO " + target + " (" + string.Join(", ", all.Select(c => "[" + c + "]"))
                    + ") VALUES (" + string.Join(", ", all.Select(c => "@" + c)) + ")"), all, null);
                da.UpdateCommand = Bind(Command("UPDATE " + target + " SET " + string.Join(", ", data.Select(c => "[" + c + "] = @" + c)) + where), data, keys);
                da.DeleteCommand = Bind(Command("DELETE FROM " + target + where), new string[0], keys);
                return da.Update(table);
            }
        }

        private static SqlCommand Bind(SqlCommand cmd, string[] current, string[] original)
        {
            foreach (string c in current) cmd.Parameters.Add(new SqlParameter { ParameterName = "@" + c, SourceColumn = c });
            foreach (string c in original ?? new string[0])
                cmd.Parameters.Add(new SqlParameter { ParameterName = "@Original_" + c, SourceColumn = c, SourceVersion = DataRowVersion.Original });
            return cmd;
        }
    }
}
