// Stand-in for DevExpress (commercial WinForms suite): DevExpress.XtraVerticalGrid and .Rows. VGridControl shows
// the current record of its data source one field a row (caption, value) and writes edited values back.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class VGridControl : Control, ISupportInitialize
    {
        readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, ColumnCount = 2, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersVisible = false, ColumnHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        BindingSource source;
        object dataSource;
        bool init, busy;

        public VGridControl()
        {
            grid.Columns[0].ReadOnly = true;
            grid.CellValueChanged += Save;
            grid.DataError += (s, e) => { }; // an unreadable entry stays in the cell for correction
            Controls.Add(grid);
        }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseRow> Rows { get; } = new List<BaseRow>();
        public object DataSource { get => dataSource; set { dataSource = value; if (!init) Bind(); } }
        public void BeginInit() => init = true;
        public void EndInit() { init = false; Bind(); }

        void Bind()
        {
            if (source != null) { source.CurrentChanged -= Load; source.ListChanged -= Load; }
            source = dataSource as BindingSource ?? (dataSource == null ? null : new BindingSource(dataSource, ""));
            if (source != null) { source.CurrentChanged += Load; source.ListChanged += Load; }
            Load(null, EventArgs.Empty);
        }

        void Load(object sender, EventArgs e)
        {
            if (busy) return;
            busy = true;
            grid.Rows.Clear();
            var fields = source?.GetItemProperties(null);
            object current = source != null && source.Count > 0 ? source.Current : null;
            // Only the current record of the source is shown, as one value column, while the
            // DevExpress VGridControl can show several records side by side.
            foreach (var r in Rows)
            {
                var p = fields?[r.Properties.FieldName];
                int i = grid.Rows.Add(r.Properties.Caption ?? r.Properties.FieldName, current == null ? null : p?.GetValue(current));
                grid.Rows[i].Tag = p;
                if (p != null) grid[1, i].ValueType = p.PropertyType;
            }
            busy = false;
        }

        void Save(object sender, DataGridViewCellEventArgs e)
        {
            if (busy || e.ColumnIndex != 1 || source == null || source.Count == 0) return;
            busy = true;
            (grid.Rows[e.RowIndex].Tag as PropertyDescriptor)?.SetValue(source.Current, grid[1, e.RowIndex].Value ?? DBNull.Value);
            source.EndEdit();
            busy = false;
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        /// <summary>
        /// RowEdit is kept but never read, so every value is edited in a plain text cell, while
        /// DevExpress edits the row with that repository item's editor.
        /// </summary>
        public RepositoryItem RowEdit { get; set; }
    }

    public abstract class BaseRow : Component
    {
        public RowProperties Properties { get; } = new RowProperties();
    }

    public class EditorRow : BaseRow { }
}
