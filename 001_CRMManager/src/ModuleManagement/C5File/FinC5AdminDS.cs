/*
 * Describes the CRM tables the C5 imports read and write, as typed DataTables, and the adapters
 * that move rows between them and the ccrm database tables. Each table gives a name, a key column
 * list (or null) and a column spec to its base class. Its Add method takes the values in spec
 * order, leaving out a key marked "+", and its Find method takes the key values in key order. The
 * adapters fill tables from a SELECT over a ccrm table, write changes back through Update, or run
 * fixed statements. Those statements clear the invoice tables, flag products as discontinued, work
 * out the current year start and invoice sums per debtor, and store those sums as KPI values on
 * companies.
 */
using System;
using System.Data;

namespace CRMManager.ModuleManagement.C5File
{
    /// <summary>The CRM tables the C5 imports write and the lookups they use.</summary>
    public class FinC5AdminDS : DataSet
    {
        /// <summary>Two-letter to three-letter country codes, filled in code.</summary>
        public class Country23DataTable : ModuleTable<Country23Row>
        {
            /// <summary>
            /// Keyed on the two-letter code, so each two-letter code can appear once; no adapter
            /// below fills this table.
            /// </summary>
            public Country23DataTable() : base("Country23", "Country2", "Country2 Country3") { }
            public Country23Row AddCountry23Row(string Country2, string Country3) { return Add(Country2, Country3); }
            /// <summary>
            /// Primary-key lookup on Country2.
            /// </summary>
            public Country23Row FindByCountry2(string Country2) { return Find(Country2); }
        }

        public class Country23Row : ModuleRow
        {
            internal Country23Row(DataRowBuilder b) : base(b) { }
            public string Country3 { get => Get<string>(); set => Set(value); }
        }

        public class PotentialDataTable : ModuleTable<PotentialRow>
        {
            /// <summary>
            /// Lookup of potential ids and names, keyed by PotentialId and filled from
            /// ccrm.Potential.
            /// </summary>
            public PotentialDataTable() : base("Potential", "PotentialId", "PotentialId:int Name") { }
        }

        public class PotentialRow : ModuleRow
        {
            internal PotentialRow(DataRowBuilder b) : base(b) { }
            public int PotentialId { get => Get<int>(); set => Set(value); }
            public string Name { get => Get<string>(); set => Set(value); }
        }

        public class PrimRelationDataTable : ModuleTable<PrimRelationRow>
        {
            /// <summary>
            /// Lookup of primary relation ids and names, keyed by PrimRelationId and filled from
            /// ccrm.PrimRelation.
            /// </summary>
            public PrimRelationDataTable() : base("PrimRelation", "PrimRelationId", "PrimRelationId:int Name") { }
        }

        public class PrimRelationRow : ModuleRow
        {
            internal PrimRelationRow(DataRowBuilder b) : base(b) { }
            public int PrimRelationId { get => Get<int>(); set => Set(value); }
            public string Name { get => Get<string>(); set => Set(value); }
        }

        public class FinC5InvoiceDataTable : ModuleTable<FinC5InvoiceRow>
        {
            /// <summary>
            /// Invoice headers keyed by InvoiceId; the spec's types (:int, :date, :bool, :decimal)
            /// match the parameter types of AddFinC5InvoiceRow, which takes all fifteen columns in
            /// the same order.
            /// </summary>
            public FinC5InvoiceDataTable() : base("FinC5Invoice", "InvoiceId", "InvoiceId:int Attention Currency Date:date DebtorId DebtorName DueDate:date "
                + "IsVatIncluded:bool NetAmount:decimal VatAmount:decimal OurReference YourReference C5InvoiceAux1 C5InvoiceAux2 C5InvoiceAux3") { }
            /// <summary>
            /// Primary-key lookup; InvoiceId alone identifies a header.
            /// </summary>
            public FinC5InvoiceRow FindByInvoiceId(int InvoiceId) { return Find(InvoiceId); }
            public FinC5InvoiceRow AddFinC5InvoiceRow(int InvoiceId, string Attention, string Currency, DateTime Date, string DebtorId, string DebtorName,
                DateTime DueDate, bool IsVatIncluded, decimal NetAmount, decimal VatAmount, string OurReference, string YourReference,
                string C5InvoiceAux1, string C5InvoiceAux2, string C5InvoiceAux3)
            {
                return Add(InvoiceId, Attention, Currency, Date, DebtorId, DebtorName, DueDate, IsVatIncluded, NetAmount, VatAmount,
                    OurReference, YourReference, C5InvoiceAux1, C5InvoiceAux2, C5InvoiceAux3);
            }
        }

        public class FinC5InvoiceRow : ModuleRow
        {
            internal FinC5InvoiceRow(DataRowBuilder b) : base(b) { }
            public string Attention { get => Get<string>(); set => Set(value); }
            public string Currency { get => Get<string>(); set => Set(value); }
            public DateTime Date { get => Get<DateTime>(); set => Set(value); }
            public string DebtorId { get => Get<string>(); set => Set(value); }
            public string DebtorName { get => Get<string>(); set => Set(value); }
            public DateTime DueDate { get => Get<DateTime>(); set => Set(value); }
            public bool IsVatIncluded { get => Get<bool>(); set => Set(value); }
            public decimal NetAmount { get => Get<decimal>(); set => Set(value); }
            public decimal VatAmount { get => Get<decimal>(); set => Set(value); }
            public string OurReference { get => Get<string>(); set => Set(value); }
            public string YourReference { get => Get<string>(); set => Set(value); }
            public string C5InvoiceAux1 { get => Get<string>(); set => Set(value); }
            public string C5InvoiceAux2 { get => Get<string>(); set => Set(value); }
            public string C5InvoiceAux3 { get => Get<string>(); set => Set(value); }
        }

        public class FinC5InvoiceLineDataTable : ModuleTable<FinC5InvoiceLineRow>
        {
            public FinC5InvoiceLineDataTable() : base("FinC5InvoiceLine", "InvoiceId,InvoiceLineId", "InvoiceId:int InvoiceLineId:int DeliveryDate:date "
                + "ProductId ProductGroup Description Quantity:decimal UnitGrossPrice:decimal DiscountAsPercent:decimal TotalNetAmount:decimal UnitName "
                + "UnitCostPrice:decimal C5LineAux1 C5LineAux2 C5LineAux3") { }
            /// <summary>
            /// Arguments follow the key order, InvoiceId first and then InvoiceLineId.
            /// </summary>
            public FinC5InvoiceLineRow FindByInvoiceIdInvoiceLineId(int InvoiceId, int InvoiceLineId) { return Find(InvoiceId, InvoiceLineId); }
            public FinC5InvoiceLineRow AddFinC5InvoiceLineRow(int InvoiceId, int InvoiceLineId, DateTime DeliveryDate, string ProductId, string ProductGroup,
                string Description, decimal Quantity, decimal UnitGrossPrice, decimal DiscountAsPercent, decimal TotalNetAmount, string UnitName,
                decimal UnitCostPrice, string C5LineAux1, string C5LineAux2, string C5LineAux3)
            {
                return Add(InvoiceId, InvoiceLineId, DeliveryDate, ProductId, ProductGroup, Description, Quantity, UnitGrossPrice, DiscountAsPercent,
                    TotalNetAmount, UnitName, UnitCostPrice, C5LineAux1, C5LineAux2, C5LineAux3);
            }
        }

        public class FinC5InvoiceLineRow : ModuleRow
        {
            internal FinC5InvoiceLineRow(DataRowBuilder b) : base(b) { }
            public DateTime DeliveryDate { get => Get<DateTime>(); set => Set(value); }
            public string ProductId { get => Get<string>(); set => Set(value); }
            public string ProductGroup { get => Get<string>(); set => Set(value); }
            public string Description { get => Get<string>(); set => Set(value); }
            public decimal Quantity { get => Get<decimal>(); set => Set(value); }
            public decimal UnitGrossPrice { get => Get<decimal>(); set => Set(value); }
            public decimal DiscountAsPercent { get => Get<decimal>(); set => Set(value); }
            public decimal TotalNetAmount { get => Get<decimal>(); set => Set(value); }
            public string UnitName { get => Get<string>(); set => Set(value); }
            public decimal UnitCostPrice { get => Get<decimal>(); set => Set(value); }
            public string C5LineAux1 { get => Get<string>(); set => Set(value); }
            public string C5LineAux2 { get => Get<string>(); set => Set(value); }
            public string C5LineAux3 { get => Get<string>(); set => Set(value); }
        }

        /// <summary>The company columns the debtor imports write, in the table's order.</summary>
        public class CompanyDataTable : ModuleTable<CompanyRow>
        {
            /// <summary>
            /// CompanyId carries the "+" mark and AddCompanyRow takes no CompanyId, so its
            /// arguments begin at Name; all the other spec columns are passed, in spec order.
            /// </summary>
            public CompanyDataTable() : base("Company", "CompanyId", "CompanyId:int+ Name Address1 Address2 Zip City State Country Phone Fax Mail Web "
                + "PrimRelationId:int PotentialId:int Owner PhoneCode Priority:int CVR BankAccount CustomerKey Department DebtorGroup") { }
            /// <summary>
            /// Twenty-one values, one for each spec column after CompanyId, in spec order.
            /// </summary>
            public CompanyRow AddCompanyRow(string Name, string Address1, string Address2, string Zip, string City, string State, string Country,
                string Phone, string Fax, string Mail, string Web, int PrimRelationId, int PotentialId, string Owner, string PhoneCode, int Priority,
                string CVR, string BankAccount, string CustomerKey, string Department, string DebtorGroup)
            {
                return Add(Name, Address1, Address2, Zip, City, State, Country, Phone, Fax, Mail, Web, PrimRelationId, PotentialId, Owner, PhoneCode,
                    Priority, CVR, BankAccount, CustomerKey, Department, DebtorGroup);
            }
        }

        public class CompanyRow : ModuleRow
        {
            internal CompanyRow(DataRowBuilder b) : base(b) { }
            public string Name { get => Get<string>(); set => Set(value); }
            public string Address1 { get => Get<string>(); set => Set(value); }
            public string Address2 { get => Get<string>(); set => Set(value); }
            public string Zip { get => Get<string>(); set => Set(value); }
            public string City { get => Get<string>(); set => Set(value); }
            public string State { get => Get<string>(); set => Set(value); }
            public string Country { get => Get<string>(); set => Set(value); }
            public string Phone { get => Get<string>(); set => Set(value); }
            public string Fax { get => Get<string>(); set => Set(value); }
            public string Mail { get => Get<string>(); set => Set(value); }
            public string Web { get => Get<string>(); set => Set(value); }
            public int PrimRelationId { get => Get<int>(); set => Set(value); }
            public int PotentialId { get => Get<int>(); set => Set(value); }
            public string Owner { get => Get<string>(); set => Set(value); }
            public string PhoneCode { get => Get<string>(); set => Set(value); }
            public string CVR { get => Get<string>(); set => Set(value); }
            public string BankAccount { get => Get<string>(); set => Set(value); }
            public string Department { get => Get<string>(); set => Set(value); }
            public string DebtorGroup { get => Get<string>(); set => Set(value); }
        }

        public class ProductDataTable : ModuleTable<ProductRow>
        {
            /// <summary>
            /// Like Company, ProductId is marked "+" and left out of AddProductRow, whose thirteen
            /// arguments follow the remaining spec columns in order.
            /// </summary>
            public ProductDataTable() : base("Product", "ProductId", "ProductId:int+ Name Description UnitPrice:decimal Value1:decimal Value2:decimal "
                + "Value3:decimal Value4:decimal Account ReferenceId Book Discontinued:bool ProductGroup FloatingPrice:bool") { }
            /// <summary>
            /// Primary-key lookup on ProductId.
            /// </summary>
            public ProductRow FindByProductId(int ProductId) { return Find(ProductId); }
            public ProductRow AddProductRow(string Name, string Description, decimal UnitPrice, decimal Value1, decimal Value2, decimal Value3,
                decimal Value4, string Account, string ReferenceId, string Book, bool Discontinued, string ProductGroup, bool FloatingPrice)
            {
                return Add(Name, Description, UnitPrice, Value1, Value2, Value3, Value4, Account, ReferenceId, Book, Discontinued, ProductGroup, FloatingPrice);
            }
        }

        public class ProductRow : ModuleRow
        {
            internal ProductRow(DataRowBuilder b) : base(b) { }
            public int ProductId { get => Get<int>(); set => Set(value); }
            public string Name { get => Get<string>(); set => Set(value); }
            public string Description { get => Get<string>(); set => Set(value); }
            public decimal UnitPrice { get => Get<decimal>(); set => Set(value); }
            public string Account { get => Get<string>(); set => Set(value); }
            public string ReferenceId { get => Get<string>(); set => Set(value); }
            public string Book { get => Get<string>(); set => Set(value); }
            public bool Discontinued { get => Get<bool>(); set => Set(value); }
            public string ProductGroup { get => Get<string>(); set => Set(value); }
            public bool FloatingPrice { get => Get<bool>(); set => Set(value); }
        }

        /// <summary>The product groups of productgroups.xml.</summary>
        public class productgroupsDataTable : ModuleTable<productgroupsRow>
        {
            /// <summary>
            /// Single-column table with no key, so the same product group may appear more than
            /// once.
            /// </summary>
            public productgroupsDataTable() : base("productgroups", null, "productgroup") { }
        }

        public class productgroupsRow : ModuleRow
        {
            internal productgroupsRow(DataRowBuilder b) : base(b) { }
            public string productgroup { get => Get<string>(); set => Set(value); }
        }

        public class YearStartDataTable : ModuleTable<YearStartRow>
        {
            /// <summary>
            /// No key; the adapter fills it with the one row its aggregate query returns.
            /// </summary>
            public YearStartDataTable() : base("YearStart", null, "StartTime:date") { }
        }

        public class YearStartRow : ModuleRow
        {
            internal YearStartRow(DataRowBuilder b) : base(b) { }
            public DateTime StartTime { get => Get<DateTime>(); set => Set(value); }
        }

        public class InvoiceSumsDataTable : ModuleTable<InvoiceSumsRow>
        {
            /// <summary>
            /// One row per debtor as returned by the sums query; the table declares no key.
            /// </summary>
            public InvoiceSumsDataTable() : base("InvoiceSums", null, "DebtorId NetValue:decimal") { }
        }

        public class InvoiceSumsRow : ModuleRow
        {
            internal InvoiceSumsRow(DataRowBuilder b) : base(b) { }
            public string DebtorId { get => Get<string>(); set => Set(value); }
            public decimal NetValue { get => Get<decimal>(); set => Set(value); }
        }

        public class UserDataTable : ModuleTable<UserRow>
        {
            /// <summary>
            /// Keyed on UserId; the spec has no other column, so FindByUserId only tells whether an
            /// id was loaded.
            /// </summary>
            public UserDataTable() : base("User", "UserId", "UserId") { }
            public UserRow FindByUserId(string UserId) { return Find(UserId); }
        }

        public class UserRow : ModuleRow { internal UserRow(DataRowBuilder b) : base(b) { } }
    }
}

namespace CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters
{
    public class PotentialTableAdapter : ModuleTableAdapter
    {
        /// <summary>
        /// Select builds the query text from the table and the ccrm table name, and the filled
        /// table receives its rows.
        /// </summary>
        public int Fill(FinC5AdminDS.PotentialDataTable t) { return Fill(t, Select(t, "ccrm.Potential")); }
    }

    public class PrimRelationTableAdapter : ModuleTableAdapter
    {
        public int Fill(FinC5AdminDS.PrimRelationDataTable t) { return Fill(t, Select(t, "ccrm.PrimRelation")); }
    }

    public class UserTableAdapter : ModuleTableAdapter
    {
        /// <summary>
        /// User is a reserved word in T-SQL, so the table name is bracketed.
        /// </summary>
        public int Fill(FinC5AdminDS.UserDataTable t) { return Fill(t, Select(t, "ccrm.[User]")); }
    }

    public class FinC5InvoiceTableAdapter : ModuleTableAdapter
    {
        public int Fill(FinC5AdminDS.FinC5InvoiceDataTable t) { return Fill(t, Select(t, "ccrm.FinC5Invoice")); }
        /// <summary>
        /// Writes the table's pending changes back to ccrm.FinC5Invoice.
        /// </summary>
        public int Update(FinC5AdminDS.FinC5InvoiceDataTable t) { return Update(t, "ccrm.FinC5Invoice"); }
    }

    public class FinC5InvoiceLineTableAdapter : ModuleTableAdapter
    {
        public int Fill(FinC5AdminDS.FinC5InvoiceLineDataTable t) { return Fill(t, Select(t, "ccrm.FinC5InvoiceLine")); }
        public int Update(FinC5AdminDS.FinC5InvoiceLineDataTable t) { return Update(t, "ccrm.FinC5InvoiceLine"); }
    }

    public class CompanyTableAdapter : ModuleTableAdapter
    {
        public int FillByCustomerKey(FinC5AdminDS.CompanyDataTable t, string CustomerKey)
        {
            // The filter is appended to the select text, and the customer key travels as the
            // @CustomerKey parameter rather than inside the SQL string.
            return Fill(t, Select(t, "ccrm.Company") + " WHERE CustomerKey = @CustomerKey", "@CustomerKey", CustomerKey);
        }
        /// <summary>
        /// Writes the changes made to the filled company rows back to ccrm.Company.
        /// </summary>
        public int Update(FinC5AdminDS.CompanyDataTable t) { return Update(t, "ccrm.Company"); }
    }

    public class ProductTableAdapter : ModuleTableAdapter
    {
        public int Fill(FinC5AdminDS.ProductDataTable t) { return Fill(t, Select(t, "ccrm.Product")); }
        public int Update(FinC5AdminDS.ProductDataTable t) { return Update(t, "ccrm.Product"); }
    }

    /// <summary>The start of the current financial year: the latest year start of the CRM calendar that has begun.</summary>
    public class YearStartTableAdapter : ModuleTableAdapter
    {
        public int Fill(FinC5AdminDS.YearStartDataTable t)
        {
            // MAX without GROUP BY always returns exactly one row, so the table gets one row even
            // when no calendar entry qualifies, and its StartTime is then NULL. For example, with
            // year starts at the start of last year, this year and next year, and now in the
            // middle of this year, the future start fails StartTime <= @Now and the result is this
            // year's start. @Now is the local clock of the machine running this code.
            return Fill(t, "SELECT MAX(StartTime) AS StartTime FROM ccrm.Calendar WHERE IsYearStart = 1 AND StartTime <= @Now", "@Now", DateTime.Now);
        }
    }

    /// <summary>Net invoice amounts per debtor for invoices dated from (inclusive) to (exclusive).</summary>
    public class InvoiceSumsTableAdapter : ModuleTableAdapter
    {
        public int FillByPeriod(FinC5AdminDS.InvoiceSumsDataTable t, DateTime from, DateTime to)
        {
            // Half-open range: an invoice dated exactly at @To is left out, so back-to-back
            // periods, such as last year's start up to this year's start and then this year's
            // start up to now, never count an invoice twice. A debtor with no invoice in the range
            // gets no row at all, rather than a zero. Date is bracketed because it is a type name
            // in T-SQL.
            return Fill(t, "SELECT DebtorId, SUM(NetAmount) AS NetValue FROM ccrm.FinC5Invoice WHERE [Date] >= @From AND [Date] < @To GROUP BY DebtorId",
                "@From", from, "@To", to);
        }
    }

    public class QueriesTableAdapter : ModuleTableAdapter
    {
        /// <summary>
        /// No WHERE clause: these two statements empty the whole header and line tables, not just
        /// the rows of one import.
        /// </summary>
        public int DeleteInvoiceHeaders() { return Execute("DELETE FROM ccrm.FinC5Invoice"); }
        public int DeleteInvoiceLines() { return Execute("DELETE FROM ccrm.FinC5InvoiceLine"); }
        /// <summary>
        /// Marks every product in ccrm.Product as discontinued, again with no filter.
        /// </summary>
        public int SetDiscontinued() { return Execute("UPDATE ccrm.Product SET Discontinued = 1"); }
        /// <summary>
        /// Each public KPI method picks one fixed Company column and hands the value and debtor id
        /// to Kpi.
        /// </summary>
        public int UpdateKPI_LastYear(decimal NetValue, string DebtorId) { return Kpi("KPI_LastYear", NetValue, DebtorId); }
        public int UpdateKPI_YTD(decimal NetValue, string DebtorId) { return Kpi("KPI_YTD", NetValue, DebtorId); }
        public int UpdateKPI_YTD_LastYear(decimal NetValue, string DebtorId) { return Kpi("KPI_YTD_LastYear", NetValue, DebtorId); }

        private int Kpi(string column, decimal NetValue, string DebtorId)
        {
            // A column name can't be passed as a SQL parameter, so it is joined into the text;
            // because Kpi is private, only the three literal names above reach it. The row is
            // matched on the company's CustomerKey equal to the debtor id, so a debtor with no
            // matching company updates nothing.
            return Execute("UPDATE ccrm.Company SET " + column + " = @NetValue WHERE CustomerKey = @DebtorId", "@NetValue", NetValue, "@DebtorId", DebtorId);
        }
    }
}
