/*
 * Describes the setup of the C5 file import as a typed DataSet. It holds one Formats table, and
 * for each of the five source files (debtors, invoices, invoice lines, products, prices) a config
 * table and a column-mapping table. The config tables share the Config column spec, except the
 * debtor table, which spells out its own, and the mapping tables share one generic class built on
 * the Mapping spec. The constructor registers every table in a fixed order. The two adapter
 * classes at the end bind this module to the shared Service and ServiceSchedule adapters.
 */
using System.Data;

namespace CRMManager.ModuleManagement.C5File
{
    /// <summary>
    /// The C5 file import's setup: file formats, one config and one column mapping table for each
    /// source file. Stored as XML in the module's Service row.
    /// </summary>
    public class C5DS : DataSet
    {
        /// <summary>
        /// Column spec shared by the invoice, invoice-line, product and price config tables; the
        /// order of names here is the order of the arguments their Add methods pass on.
        /// </summary>
        const string Config = "AllowInsert:bool AllowUpdate:bool FlushTarget:bool HasHeader:bool SourceFile";
        /// <summary>
        /// Column spec for every mapping table: where a field sits in the source record, which
        /// column it goes to, and the value used for it by default.
        /// </summary>
        const string Mapping = "SourceColumnIndex:int TargetColumn DefaultValue";

        /// <summary>
        /// Get-only and created once, so the table instances placed in Tables by the constructor
        /// are the same ones these properties return.
        /// </summary>
        public FormatsDataTable Formats { get; } = new FormatsDataTable();
        public DebtorConfigDataTable DebtorConfig { get; } = new DebtorConfigDataTable();
        public InvoiceConfigDataTable InvoiceConfig { get; } = new InvoiceConfigDataTable();
        public InvoiceLineConfigDataTable InvoiceLineConfig { get; } = new InvoiceLineConfigDataTable();
        public ProductConfigDataTable ProductConfig { get; } = new ProductConfigDataTable();
        public PriceConfigDataTable PriceConfig { get; } = new PriceConfigDataTable();
        /// <summary>
        /// All five mapping tables share one class, so the name string is what tells them apart; a
        /// DataSet rejects two tables with the same name, so each name here must stay distinct.
        /// </summary>
        public ColumnsDataTable<DebtorColumnsRow> DebtorColumns { get; } = new ColumnsDataTable<DebtorColumnsRow>("DebtorColumns");
        public ColumnsDataTable<InvoiceColumnsRow> InvoiceColumns { get; } = new ColumnsDataTable<InvoiceColumnsRow>("InvoiceColumns");
        public ColumnsDataTable<InvoiceLinesColumnsRow> InvoiceLinesColumns { get; } = new ColumnsDataTable<InvoiceLinesColumnsRow>("InvoiceLinesColumns");
        public ColumnsDataTable<ProductColumnsRow> ProductColumns { get; } = new ColumnsDataTable<ProductColumnsRow>("ProductColumns");
        public ColumnsDataTable<PriceColumnsRow> PriceColumns { get; } = new ColumnsDataTable<PriceColumnsRow>("PriceColumns");

        public C5DS()
        {
            // A DataSet's name becomes the root element when it is written as XML.
            DataSetName = "C5DS";
            // Order of the collection is the order tables are written out: Formats first, then
            // each config table followed by its own mapping table.
            Tables.AddRange(new DataTable[] { Formats, DebtorConfig, DebtorColumns, InvoiceConfig, InvoiceColumns, InvoiceLineConfig,
                InvoiceLinesColumns, ProductConfig, ProductColumns, PriceConfig, PriceColumns });
        }

        public class FormatsDataTable : ModuleTable<FormatsRow>
        {
            /// <summary>
            /// Formats has no key column; the six names in the spec follow the same order as
            /// AddFormatsRow's arguments.
            /// </summary>
            public FormatsDataTable() : base("Formats", null, "DecimalSymbol FieldDelimiter RecordDelimiter DateTimeFormat DateSeparator Encoding") { WithDefaults(); }
            public FormatsRow AddFormatsRow(string DecimalSymbol, string FieldDelimiter, string RecordDelimiter, string DateTimeFormat, string DateSeparator, string Encoding)
            {
                return Add(DecimalSymbol, FieldDelimiter, RecordDelimiter, DateTimeFormat, DateSeparator, Encoding);
            }
        }

        public class FormatsRow : ModuleRow
        {
            internal FormatsRow(DataRowBuilder b) : base(b) { }
            public string DecimalSymbol { get => Get<string>(); set => Set(value); }
            public string FieldDelimiter { get => Get<string>(); set => Set(value); }
            public string DateTimeFormat { get => Get<string>(); set => Set(value); }
            public string DateSeparator { get => Get<string>(); set => Set(value); }
            public string Encoding { get => Get<string>(); set => Set(value); }
        }

        public class DebtorConfigDataTable : ModuleTable<DebtorConfigRow>
        {
            /// <summary>
            /// Debtor config has its own spec because it adds TargetTable between FlushTarget and
            /// HasHeader; AddDebtorConfigRow passes its six values in exactly that order.
            /// </summary>
            public DebtorConfigDataTable() : base("DebtorConfig", null, "AllowInsert:bool AllowUpdate:bool FlushTarget:bool TargetTable HasHeader:bool SourceFile") { WithDefaults(); }
            public DebtorConfigRow AddDebtorConfigRow(bool AllowInsert, bool AllowUpdate, bool FlushTarget, string TargetTable, bool HasHeader, string SourceFile)
            {
                return Add(AllowInsert, AllowUpdate, FlushTarget, TargetTable, HasHeader, SourceFile);
            }
        }

        public class InvoiceConfigDataTable : ModuleTable<InvoiceConfigRow>
        {
            /// <summary>
            /// Uses the shared Config spec, so Add takes five values: the three flags, HasHeader
            /// and SourceFile.
            /// </summary>
            public InvoiceConfigDataTable() : base("InvoiceConfig", null, Config) { WithDefaults(); }
            public InvoiceConfigRow AddInvoiceConfigRow(bool AllowInsert, bool AllowUpdate, bool FlushTarget, bool HasHeader, string SourceFile)
            {
                return Add(AllowInsert, AllowUpdate, FlushTarget, HasHeader, SourceFile);
            }
        }

        public class InvoiceLineConfigDataTable : ModuleTable<InvoiceLineConfigRow>
        {
            public InvoiceLineConfigDataTable() : base("InvoiceLineConfig", null, Config) { WithDefaults(); }
            public InvoiceLineConfigRow AddInvoiceLineConfigRow(bool AllowInsert, bool AllowUpdate, bool FlushTarget, bool HasHeader, string SourceFile)
            {
                return Add(AllowInsert, AllowUpdate, FlushTarget, HasHeader, SourceFile);
            }
        }

        public class ProductConfigDataTable : ModuleTable<ProductConfigRow>
        {
            public ProductConfigDataTable() : base("ProductConfig", null, Config) { WithDefaults(); }
            public ProductConfigRow AddProductConfigRow(bool AllowInsert, bool AllowUpdate, bool FlushTarget, bool HasHeader, string SourceFile)
            {
                return Add(AllowInsert, AllowUpdate, FlushTarget, HasHeader, SourceFile);
            }
        }

        public class PriceConfigDataTable : ModuleTable<PriceConfigRow>
        {
            public PriceConfigDataTable() : base("PriceConfig", null, Config) { WithDefaults(); }
            public PriceConfigRow AddPriceConfigRow(bool AllowInsert, bool AllowUpdate, bool FlushTarget, bool HasHeader, string SourceFile)
            {
                return Add(AllowInsert, AllowUpdate, FlushTarget, HasHeader, SourceFile);
            }
        }

        /// <summary>The columns the config rows share.</summary>
        public abstract class ConfigRow : ModuleRow
        {
            /// <summary>
            /// Base of the five config row types, holding the five columns they all have.
            /// </summary>
            protected ConfigRow(DataRowBuilder b) : base(b) { }
            public bool AllowInsert { get => Get<bool>(); set => Set(value); }
            public bool AllowUpdate { get => Get<bool>(); set => Set(value); }
            public bool FlushTarget { get => Get<bool>(); set => Set(value); }
            public bool HasHeader { get => Get<bool>(); set => Set(value); }
            public string SourceFile { get => Get<string>(); set => Set(value); }
        }

        /// <summary>
        /// One empty subclass per table gives each table its own row type; the internal
        /// constructors keep code outside this assembly from building rows directly.
        /// </summary>
        public class DebtorConfigRow : ConfigRow { internal DebtorConfigRow(DataRowBuilder b) : base(b) { } }
        public class InvoiceConfigRow : ConfigRow { internal InvoiceConfigRow(DataRowBuilder b) : base(b) { } }
        public class InvoiceLineConfigRow : ConfigRow { internal InvoiceLineConfigRow(DataRowBuilder b) : base(b) { } }
        public class ProductConfigRow : ConfigRow { internal ProductConfigRow(DataRowBuilder b) : base(b) { } }
        public class PriceConfigRow : ConfigRow { internal PriceConfigRow(DataRowBuilder b) : base(b) { } }

        /// <summary>A column mapping: the field's position in the source line, its target and its default.</summary>
        public class ColumnsDataTable<TRow> : ModuleTable<TRow> where TRow : ColumnsRow
        {
            /// <summary>
            /// One generic table serves every mapping; TRow only fixes which row class it produces.
            /// </summary>
            public ColumnsDataTable(string name) : base(name, null, Mapping) { WithDefaults(); }
            /// <summary>
            /// DataTable.Clone and Copy build the new table through CreateInstance; this class has
            /// no parameterless constructor, so the override passes the table name on to keep the
            /// copy under the same name.
            /// </summary>
            protected override DataTable CreateInstance() { return new ColumnsDataTable<TRow>(TableName); }
        }

        public abstract class ColumnsRow : ModuleRow
        {
            protected ColumnsRow(DataRowBuilder b) : base(b) { }
            /// <summary>
            /// Index of the field within the source record, read as an int.
            /// </summary>
            public int SourceColumnIndex { get => Get<int>(); set => Set(value); }
            public string TargetColumn { get => Get<string>(); set => Set(value); }
            public string DefaultValue { get => Get<string>(); set => Set(value); }
        }

        /// <summary>
        /// Row types for the five mapping tables, used as the TRow of each ColumnsDataTable.
        /// </summary>
        public class DebtorColumnsRow : ColumnsRow { internal DebtorColumnsRow(DataRowBuilder b) : base(b) { } }
        public class InvoiceColumnsRow : ColumnsRow { internal InvoiceColumnsRow(DataRowBuilder b) : base(b) { } }
        public class InvoiceLinesColumnsRow : ColumnsRow { internal InvoiceLinesColumnsRow(DataRowBuilder b) : base(b) { } }
        public class ProductColumnsRow : ColumnsRow { internal ProductColumnsRow(DataRowBuilder b) : base(b) { } }
        public class PriceColumnsRow : ColumnsRow { internal PriceColumnsRow(DataRowBuilder b) : base(b) { } }
    }
}

namespace CRMManager.ModuleManagement.C5File.SettingsDSTableAdapters
{
    /// <summary>The module's own row of ccrm_service.Service.</summary>
    public class ServiceTableAdapter : ModuleManagement.SettingsDSTableAdapters.ServiceTableAdapter { public ServiceTableAdapter() : base("C5File") { } }
    /// <summary>
    /// Declared in this namespace so the module uses the shared schedule adapter under its own
    /// namespace; it adds nothing to it.
    /// </summary>
    public class ServiceScheduleTableAdapter : ModuleManagement.SettingsDSTableAdapters.ServiceScheduleTableAdapter { }
}
