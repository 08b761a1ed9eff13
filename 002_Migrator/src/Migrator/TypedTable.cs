using System;
using System.Data;
using System.Linq;

namespace Migrator
{
    /// <summary>
    /// Base of the hand-written typed tables of SourceDS and DataSet1: columns given by name and type,
    /// rows of type R, an optional primary key.
    /// </summary>
    public class TypedTable<R> : DataTable where R : DataRow
    {
        protected TypedTable(string name, string key, params (string Name, Type Type)[] columns) : base(name)
        {
            foreach (var c in columns) Columns.Add(c.Name, c.Type);
            if (key != null) PrimaryKey = key.Split(',').Select(k => Columns[k]).ToArray();
        }

        protected override Type GetRowType() { return typeof(R); }
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return (R)Activator.CreateInstance(typeof(R), builder); }
        protected R AddRow(params object[] values) { return (R)Rows.Add(values); }
        protected R FindRow(params object[] key) { return (R)Rows.Find(key); }
    }

    /// <summary>Base of the typed rows. A null column reads as the table's null value (ifNull).</summary>
    public class TypedRow : DataRow
    {
        public TypedRow(DataRowBuilder builder) : base(builder) { }
        protected T Get<T>(string column, T ifNull = default(T)) { return IsNull(column) ? ifNull : (T)this[column]; }
        protected string Str(string column) { return Get(column, ""); }
    }
}
