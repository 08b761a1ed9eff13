/*
 * Holds the C5 SQL import's settings as five typed tables: one for the connection and one each for
 * the debtor, invoice, invoice line and product queries. Each table is built by ModuleTable from a
 * column spec string. Each row property reads and writes the column that has the property's own
 * name. The adapters at the end reach this module's row of ccrm_service.Service by the id "C5SQL",
 * and reach the shared schedule table.
 */
using System.Data;

namespace CRMManager.ModuleManagement.C5SQL
{
    /// <summary>
    /// The C5 SQL import's setup: the connection to the C5 database and the query of each import.
    /// Stored as XML in the module's Service row.
    /// </summary>
    public class C5DS : DataSet
    {
        /// <summary>
        /// Column spec shared by three of the tables. ModuleTable parses it into AllowInsert,
        /// AllowUpdate and FlushTarget as bool and SQLSelect as string, because a word without a
        /// type suffix is text. The row properties find their column by their own member name, so a
        /// name here must match its property exactly.
        /// </summary>
        const string Config = "AllowInsert:bool AllowUpdate:bool FlushTarget:bool SQLSelect";

        public ConnectDataTable Connect { get; } = new ConnectDataTable();
        public DebtorConfigDataTable DebtorConfig { get; } = new DebtorConfigDataTable();
        public InvoiceConfigDataTable InvoiceConfig { get; } = new InvoiceConfigDataTable();
        public InvoiceLineConfigDataTable InvoiceLineConfig { get; } = new InvoiceLineConfigDataTable();
        public ProductConfigDataTable ProductConfig { get; } = new ProductConfigDataTable();

        public C5DS()
        {
            DataSetName = "C5DS";
            // A table is part of the set only once it is in Tables. The table names (Connect,
            // DebtorConfig and so on) are the element names that DataSet XML reading and writing
            // match.
            Tables.AddRange(new DataTable[] { Connect, DebtorConfig, InvoiceConfig, InvoiceLineConfig, ProductConfig });
        }

        public class ConnectDataTable : ModuleTable<ConnectRow>
        {
            /// <summary>
            /// The null key means the table has no primary key, so rows can't be looked up with
            /// Find. WithDefaults matters for WindowsAuth: without a default, a missing value stays
            /// DBNull, and Get&lt;bool&gt; would fail to unbox it.
            /// </summary>
            public ConnectDataTable() : base("Connect", null, "Server Alias WindowsAuth:bool UserId Password") { WithDefaults(); }
            public ConnectRow AddConnectRow(string Server, string Alias, bool WindowsAuth, string UserId, string Password)
            {
                // Add assigns values in column order, so the arguments must follow the spec order
                // Server, Alias, WindowsAuth, UserId, Password.
                return Add(Server, Alias, WindowsAuth, UserId, Password);
            }
        }

        public class ConnectRow : ModuleRow
        {
            /// <summary>
            /// ModuleTable.NewRowFromBuilder creates rows by reflection over non-public
            /// constructors, so an internal constructor taking a DataRowBuilder is all it needs.
            /// </summary>
            internal ConnectRow(DataRowBuilder b) : base(b) { }
            /// <summary>
            /// A NULL or missing Server reads as "" through Get&lt;string&gt;; any other DBNull
            /// column read as a value type throws.
            /// </summary>
            public string Server { get => Get<string>(); set => Set(value); }
            public string Alias { get => Get<string>(); set => Set(value); }
            public bool WindowsAuth { get => Get<bool>(); set => Set(value); }
            public string UserId { get => Get<string>(); set => Set(value); }
            public string Password { get => Get<string>(); set => Set(value); }
        }

        public class DebtorConfigDataTable : ModuleTable<DebtorConfigRow>
        {
            /// <summary>
            /// DebtorConfig has a TargetTable text column where the other configs have FlushTarget.
            /// DebtorConfigRow exposes only the ConfigRow columns, so TargetTable is reachable only
            /// by column name.
            /// </summary>
            public DebtorConfigDataTable() : base("DebtorConfig", null, "AllowInsert:bool AllowUpdate:bool TargetTable SQLSelect") { WithDefaults(); }
            public DebtorConfigRow AddDebtorConfigRow(bool AllowInsert, bool AllowUpdate, string TargetTable, string SQLSelect)
            {
                return Add(AllowInsert, AllowUpdate, TargetTable, SQLSelect);
            }
        }

        public class InvoiceConfigDataTable : ModuleTable<InvoiceConfigRow>
        {
            /// <summary>
            /// Rows of this table are InvoiceConfigRow because ModuleTable's GetRowType returns the
            /// type argument.
            /// </summary>
            public InvoiceConfigDataTable() : base("InvoiceConfig", null, Config) { WithDefaults(); }
            public InvoiceConfigRow AddInvoiceConfigRow(bool AllowInsert, bool AllowUpdate, bool FlushTarget, string SQLSelect)
            {
                return Add(AllowInsert, AllowUpdate, FlushTarget, SQLSelect);
            }
        }

        public class InvoiceLineConfigDataTable : ModuleTable<InvoiceLineConfigRow>
        {
            public InvoiceLineConfigDataTable() : base("InvoiceLineConfig", null, Config) { WithDefaults(); }
            public InvoiceLineConfigRow AddInvoiceLineConfigRow(bool AllowInsert, bool AllowUpdate, bool FlushTarget, string SQLSelect)
            {
                return Add(AllowInsert, AllowUpdate, FlushTarget, SQLSelect);
            }
        }

        public class ProductConfigDataTable : ModuleTable<ProductConfigRow>
        {
            public ProductConfigDataTable() : base("ProductConfig", null, Config) { WithDefaults(); }
            public ProductConfigRow AddProductConfigRow(bool AllowInsert, bool AllowUpdate, bool FlushTarget, string SQLSelect)
            {
                return Add(AllowInsert, AllowUpdate, FlushTarget, SQLSelect);
            }
        }

        /// <summary>The columns the config rows share; only the invoice imports read FlushTarget.</summary>
        public abstract class ConfigRow : ModuleRow
        {
            protected ConfigRow(DataRowBuilder b) : base(b) { }
            public bool AllowInsert { get => Get<bool>(); set => Set(value); }
            public bool AllowUpdate { get => Get<bool>(); set => Set(value); }
            public string SQLSelect { get => Get<string>(); set => Set(value); }
        }

        public class DebtorConfigRow : ConfigRow { internal DebtorConfigRow(DataRowBuilder b) : base(b) { } }
        public class ProductConfigRow : ConfigRow { internal ProductConfigRow(DataRowBuilder b) : base(b) { } }

        public class InvoiceConfigRow : ConfigRow
        {
            internal InvoiceConfigRow(DataRowBuilder b) : base(b) { }
            /// <summary>
            /// The column name FlushTarget comes from the caller member name, so renaming this
            /// property breaks its binding to the Config column.
            /// </summary>
            public bool FlushTarget { get => Get<bool>(); set => Set(value); }
        }

        public class InvoiceLineConfigRow : ConfigRow
        {
            internal InvoiceLineConfigRow(DataRowBuilder b) : base(b) { }
            public bool FlushTarget { get => Get<bool>(); set => Set(value); }
        }
    }
}

namespace CRMManager.ModuleManagement.C5SQL.SettingsDSTableAdapters
{
    /// <summary>The module's own row of ccrm_service.Service.</summary>
    public class ServiceTableAdapter : ModuleManagement.SettingsDSTableAdapters.ServiceTableAdapter { public ServiceTableAdapter() : base("C5SQL") { } }
    /// <summary>
    /// No service id is passed here, so this adapter fills every service's schedule rows from the
    /// shared table, not just this module's rows.
    /// </summary>
    public class ServiceScheduleTableAdapter : ModuleManagement.SettingsDSTableAdapters.ServiceScheduleTableAdapter { }
}
