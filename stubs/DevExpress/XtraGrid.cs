// Stand-in for DevExpress (commercial WinForms suite): DevExpress.XtraGrid, .Columns, .Views.Base, .Views.Grid.
// GridControl is a DataGridView showing and editing the bound rows through its GridView's columns (one column
// a field when the view has none). A row handle is the row's index in the bound list.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView, ISupportInitialize
    {
        BaseView view;
        bool init;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            BindingContext = new BindingContext();
            DataError += (s, e) => { }; // a value missing from a lookup list is shown as it is
            MainView = new GridView();
        }
        public BaseView MainView { get => view; set { view = value; if (value != null) value.GridControl = this; } }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public object MenuManager { get; set; }
        internal CurrencyManager Bound => (CurrencyManager)BindingContext[DataSource, DataMember];

        public void ForceInitialize() => Build();
        void ISupportInitialize.BeginInit() => init = true;
        void ISupportInitialize.EndInit() { init = false; Build(); }
        protected override void OnDataSourceChanged(EventArgs e) { base.OnDataSourceChanged(e); Build(); }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (e.RowIndex >= 0 && Columns[e.ColumnIndex].Tag is GridColumn c)
                (view as GridView)?.RaiseCellValueChanged(e.RowIndex, c, this[e.ColumnIndex, e.RowIndex].Value);
        }

        // Mono's own new row adds to the bound list twice, and a click on it lands on the last row (the list's
        // position is clamped there). So the list's position moves to its end first, and an edit started in
        // the new row adds one row to the bound table (GridView.AddNewRow) and edits that one instead.
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e) { }

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (rowIndex >= 0 && rowIndex == NewRowIndex && Bound.Count > 0) Bound.Position = Bound.Count - 1;
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex != NewRowIndex || !(view is GridView v)) { base.OnCellBeginEdit(e); return; }
            e.Cancel = true;
            AllowUserToAddRows = false;
            v.AddNewRow();
            AllowUserToAddRows = true;
            CurrentCell = this[e.ColumnIndex, v.FocusedRowHandle];
            BeginEdit(true);
        }

        // Makes the grid's columns from the view's.
        internal void Build()
        {
            if (init || !(view is GridView v)) return;
            if (v.Columns.Count == 0 && DataSource != null)
                foreach (PropertyDescriptor p in Bound.GetItemProperties())
                    v.Columns.Add(new GridColumn { FieldName = p.Name, Caption = (Bound.List as System.Data.DataView)?.Table.Columns[p.Name]?.Caption ?? p.DisplayName, Visible = true });
            Columns.Clear();
            foreach (var c in v.Columns.OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex))
            {
                var look = c.ColumnEdit as RepositoryItemLookUpEdit;
                var d = look == null ? new DataGridViewTextBoxColumn() : (DataGridViewColumn)new DataGridViewComboBoxColumn
                    { DataSource = look.DataSource, DisplayMember = look.DisplayMember, ValueMember = look.ValueMember };
                d.DataPropertyName = c.FieldName;
                d.HeaderText = c.Caption ?? c.FieldName;
                d.ToolTipText = c.ToolTip;
                d.Visible = c.Visible || c.VisibleIndex >= 0;
                d.Tag = c;
                Columns.Add(d);
            }
            // A view with a new-item row lets the user add rows there (DataGridView's own is at the bottom) and delete them.
            AllowUserToAddRows = AllowUserToDeleteRows = v.OptionsView.NewItemRowPosition != NewItemRowPosition.None;
            RowHeadersVisible = v.OptionsView.ShowIndicator;
            AutoSizeColumnsMode = v.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public string ToolTip { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() => GridControl?.Build();
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridOptionsView
    {
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
    }

    public class GridView : BaseView
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public int BestFitMaxRowCount { get; set; } = -1;
        public event CellValueChangedEventHandler CellValueChanged;
        public int FocusedRowHandle => GridControl.Bound.Position;

        // Adds a row to the bound DataTable and focuses it.
        public void AddNewRow()
        {
            var bound = GridControl.Bound;
            var view = (DataView)(bound.List is BindingSource s ? s.List : bound.List);
            var row = view.Table.Rows.Add();
            for (int i = 0; i < view.Count; i++)
                if (view[i].Row == row) bound.Position = i;
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var list = GridControl.Bound;
            list.GetItemProperties()[column.FieldName].SetValue(list.List[rowHandle], value);
            RaiseCellValueChanged(rowHandle, column, value);
        }

        public void BestFitColumns()
        {
            GridControl.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            GridControl.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        internal void RaiseCellValueChanged(int rowHandle, GridColumn column, object value) =>
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
    }
}
