/*
 * Reads delimited text exports whose paths, delimiter and formats come from the single config rows
 * in c5DS, parses them with FileParser and moves the data into SQL tables through typed table
 * adapters. Each import builds a Hashtable that maps target field names to source column indexes
 * from a columns table. It then reads every parsed row field by field with fallbacks, finds the
 * existing record by key, and updates it or adds a new one as AllowUpdate and AllowInsert permit.
 * Invoice headers and lines are gathered in memory and saved in one Update at the end, optionally
 * after emptying the target; debtors are written to Company one row at a time. The Test methods do
 * the same reading but only display the result. FileParser's delimiter is static state set before
 * every parse, GetFormats must run before any date or number conversion, and the _Importing flag
 * stops the three imports from overlapping.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Microsoft.SqlServer.Management.Smo;
using FileParser;

namespace CRMManager.ModuleManagement.C5File
{
    public partial class C5File : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Dry run of the invoice line import: reads and parses the configured lines file and shows
        /// it with mapped captions, without any database work. A failure, such as a missing file or
        /// a SourceColumnIndex past the parsed column count, is written to the log, and the two
        /// success lines are not.
        /// </summary>
        private void TestLines()
        {
            SaveSettings();
            try
            {
                LogMessage("Trying to open " + (c5DS.InvoiceLineConfig.Rows[0] as C5DS.InvoiceLineConfigRow).SourceFile);
                TextReader tr = new StreamReader((c5DS.InvoiceLineConfig.Rows[0] as C5DS.InvoiceLineConfigRow).SourceFile, GetEncoding());
                // Only the first character of the configured delimiter is used. It must be set
                // before Parse because the parser reads it from static state shared by every
                // caller.
                FileParser.FileParser.FieldDelimiter = (c5DS.Formats.Rows[0] as C5DS.FormatsRow).FieldDelimiter[0];
                DataTable dt = FileParser.FileParser.Parse(tr.ReadToEnd());
                tr.Close();
                // Captions only relabel the displayed grid. The imports index cells by
                // SourceColumnIndex and never read these captions.
                foreach (C5DS.InvoiceLinesColumnsRow c in c5DS.InvoiceLinesColumns.Rows)
                {
                    if (c.TargetColumn != "")
                    {
                        dt.Columns[c.SourceColumnIndex].Caption = c.TargetColumn;
                    }
                }
                ShowTestData(dt, (c5DS.InvoiceLineConfig.Rows[0] as C5DS.InvoiceLineConfigRow).SourceFile);
                LogMessage("File parsed. Contains " + dt.Rows.Count.ToString() + " records and " + dt.Columns.Count.ToString() + " columns");
                LogMessage("Test finished. Success.");
            }
            catch (Exception e)
            {
                LogMessage(e.Message);
            }
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            TestLines();
        }

        /// <summary>
        /// Same dry run as TestLines, but for the file named in ProductConfig, with captions from
        /// ProductColumns. It only displays the parsed table.
        /// </summary>
        private void TestPriceBook()
        {
            SaveSettings();
            try
            {
                LogMessage("Trying to open " + (c5DS.ProductConfig.Rows[0] as C5DS.ProductConfigRow).SourceFile);
                TextReader tr = new StreamReader((c5DS.ProductConfig.Rows[0] as C5DS.ProductConfigRow).SourceFile, GetEncoding());
                FileParser.FileParser.FieldDelimiter = (c5DS.Formats.Rows[0] as C5DS.FormatsRow).FieldDelimiter[0];
                DataTable dt = FileParser.FileParser.Parse(tr.ReadToEnd());
                tr.Close();
                foreach (C5DS.ProductColumnsRow c in c5DS.ProductColumns.Rows)
                {
                    if (c.TargetColumn != "")
                    {
                        dt.Columns[c.SourceColumnIndex].Caption = c.TargetColumn;
                    }
                }
                ShowTestData(dt, (c5DS.ProductConfig.Rows[0] as C5DS.ProductConfigRow).SourceFile);
                LogMessage("File parsed. Contains " + dt.Rows.Count.ToString() + " records and " + dt.Columns.Count.ToString() + " columns");
                LogMessage("Test finished. Success.");
            }
            catch (Exception e)
            {
                LogMessage(e.Message);
            }
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            TestPriceBook();
        }

        /// <summary>
        /// Copies the Formats row into dprovider and nprovider, the providers passed to every
        /// Convert.ToDateTime and Convert.ToDecimal call in the imports. Each import calls it after
        /// SaveSettings and before parsing, so edited formats take effect on the next run. With
        /// DecimalSymbol "," a cell "12,50" converts to 12.50.
        /// </summary>
        private void GetFormats()
        {
            dprovider.ShortDatePattern = (c5DS.Formats.Rows[0] as C5DS.FormatsRow).DateTimeFormat;
            dprovider.DateSeparator = (c5DS.Formats.Rows[0] as C5DS.FormatsRow).DateSeparator;
            nprovider.NumberDecimalSeparator = (c5DS.Formats.Rows[0] as C5DS.FormatsRow).DecimalSymbol;
        }

        /// <summary>
        /// Imports invoice headers into FinC5Invoice, keyed on InvoiceId. It returns at once while
        /// another import holds _Importing. This matters because Application.DoEvents in the loop
        /// lets button clicks run in the middle of an import.
        /// </summary>
        private void RunImportHeaders()
        {
            if (_Importing) return;
            int Changed = 0;
            int Inserted = 0;

            SaveSettings();
            GetFormats();
            // GetFormats above and these reads run outside the try, so InvoiceConfig and Formats
            // must each hold a row; if either is empty, the exception leaves this method uncaught.
            bool AllowUpdate = (c5DS.InvoiceConfig.Rows[0] as C5DS.InvoiceConfigRow).AllowUpdate;
            bool AllowInsert = (c5DS.InvoiceConfig.Rows[0] as C5DS.InvoiceConfigRow).AllowInsert;
            // At least one of the two permissions is needed; otherwise the method logs and returns
            // without touching _Importing.
            if ((AllowInsert == false)&(AllowUpdate == false))
            {
                LogMessage("No invoice import as AllowInsert and AllowUpdate are specified as false.");
                return;
            }
            try
            {
                // The flag is set inside the try and cleared after the catch, so a caught failure
                // still releases it.
                _Importing = true;
                LogMessage("Trying to open " + (c5DS.InvoiceConfig.Rows[0] as C5DS.InvoiceConfigRow).SourceFile);
                // GetEncoding's result decodes the file, and the whole file is read into memory as
                // one string before parsing.
                TextReader tr = new StreamReader((c5DS.InvoiceConfig.Rows[0] as C5DS.InvoiceConfigRow).SourceFile, GetEncoding());
                FileParser.FileParser.FieldDelimiter = (c5DS.Formats.Rows[0] as C5DS.FormatsRow).FieldDelimiter[0];
                DataTable dt = FileParser.FileParser.Parse(tr.ReadToEnd());
                tr.Close();
                // Delete only marks the header row as deleted; it stays in dt.Rows and is still
                // visited by the loop below. Reading its fields throws, so the InvoiceId catch
                // skips it.
                if ((c5DS.InvoiceConfig.Rows[0] as C5DS.InvoiceConfigRow).HasHeader)
                    dt.Rows[0].Delete();



                CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.FinC5InvoiceTableAdapter FinC5InvoiceTableAdapter =
                    new CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.FinC5InvoiceTableAdapter();
                FinC5AdminDS.FinC5InvoiceDataTable FinC5InvoiceTable = new FinC5AdminDS.FinC5InvoiceDataTable();
                // The connection string comes from the application settings and is set before Fill
                // or Update opens a connection.
                FinC5InvoiceTableAdapter.Connection.ConnectionString = global::CRMManager.Properties.Settings.Default.BRAREVAN2ConnectionString;
                // With FlushTarget set the existing rows are not loaded, so every file row takes
                // the insert path; the target is emptied only right before the final Update, so
                // anything that fails before then leaves it as it was.
                if (!(c5DS.InvoiceConfig.Rows[0] as C5DS.InvoiceConfigRow).FlushTarget)
                    FinC5InvoiceTableAdapter.Fill(FinC5InvoiceTable);

                // Maps each target field name to its source column index and default value. Add
                // throws on a TargetColumn listed twice, which ends the run through the outer
                // catch before anything is saved.
                System.Collections.Hashtable ht = new System.Collections.Hashtable();
                foreach (C5DS.InvoiceColumnsRow c5 in c5DS.InvoiceColumns.Rows)
                {
                    if (c5.TargetColumn != "")
                    {
                        ht.Add(c5.TargetColumn, new HashIndexData(c5.SourceColumnIndex, c5.DefaultValue));
                    }
                }

                // Rows are only gathered in FinC5InvoiceTable here. Nothing reaches the database
                // until the Update after the loop, so an exception anywhere in the loop leaves the
                // whole file unsaved.
                foreach (DataRow dr in dt.Rows)
                {
                    int InvoiceId;
                    string Attention;
                    string Currency;
                    DateTime Date;
                    string DebtorId;
                    string DebtorName;
                    DateTime DueDate;
                    bool IsVatIncluded;
                    decimal NetAmount;
                    decimal VatAmount;
                    string OurReference;
                    string YourReference;
                    string C5InvoiceAux1;
                    string C5InvoiceAux2;
                    string C5InvoiceAux3;

                    // A target with no mapping row gives null from ht, so reading SourceIndex
                    // throws and the catch supplies the fallback. The same happens for a DBNull or
                    // non-string cell, or an index past the row's columns. Unmapped, empty and
                    // malformed fields are therefore not told apart. A row whose InvoiceId can't be
                    // read is skipped.
                    try { InvoiceId = Convert.ToInt32(dr[(ht["InvoiceId"] as HashIndexData).SourceIndex]); } catch { continue; }
                    try { Attention = (string)dr[(ht["Attention"] as HashIndexData).SourceIndex]; } catch { Attention = ""; }
                    try { Currency = (string)dr[(ht["Currency"] as HashIndexData).SourceIndex]; } catch { Currency = ""; }
                    // An unmapped or unreadable date becomes the fallback, and that fallback
                    // string is parsed with the thread's current culture, not with dprovider.
                    try { Date = Convert.ToDateTime(dr[(ht["Date"] as HashIndexData).SourceIndex], dprovider); } catch { Date = Convert.ToDateTime("1-1-1900"); }
                    try { DebtorId = (string)dr[(ht["DebtorId"] as HashIndexData).SourceIndex]; } catch { DebtorId = ""; }
                    try { DebtorName = (string)dr[(ht["DebtorName"] as HashIndexData).SourceIndex]; } catch { DebtorName = ""; }
                    try { DueDate = Convert.ToDateTime(dr[(ht["DueDate"] as HashIndexData).SourceIndex], dprovider); } catch { DueDate = Convert.ToDateTime("1-1-1900"); }
                    // The cell is cast to string first, so an unmapped column or a non-string cell
                    // gives false.
                    try { IsVatIncluded = IsTrueString((string)dr[(ht["IsVatIncluded"] as HashIndexData).SourceIndex]); } catch { IsVatIncluded = false; }
                    // Amounts convert with nprovider, so the decimal symbol comes from the Formats
                    // row. A cell that will not convert becomes 0, just like an unmapped one.
                    try { NetAmount = Convert.ToDecimal(dr[(ht["NetAmount"] as HashIndexData).SourceIndex], nprovider); } catch { NetAmount = 0; }
                    try { VatAmount = Convert.ToDecimal(dr[(ht["VatAmount"] as HashIndexData).SourceIndex], nprovider); } catch { VatAmount = 0; }
                    try { OurReference = (string)dr[(ht["OurReference"] as HashIndexData).SourceIndex]; } catch { OurReference = ""; }
                    try { YourReference = (string)dr[(ht["YourReference"] as HashIndexData).SourceIndex]; } catch { YourReference = ""; }
                    try { C5InvoiceAux1 = (string)dr[(ht["C5InvoiceAux1"] as HashIndexData).SourceIndex]; } catch { C5InvoiceAux1 = ""; }
                    try { C5InvoiceAux2 = (string)dr[(ht["C5InvoiceAux2"] as HashIndexData).SourceIndex]; } catch { C5InvoiceAux2 = ""; }
                    try { C5InvoiceAux3 = (string)dr[(ht["C5InvoiceAux3"] as HashIndexData).SourceIndex]; } catch { C5InvoiceAux3 = ""; }

                    // InvoiceId is the match key.
                    FinC5AdminDS.FinC5InvoiceRow FinC5InvoiceRow = FinC5InvoiceTable.FindByInvoiceId(InvoiceId);

                    // A row found here is either a loaded database row or one added earlier in
                    // this same loop. For example, if a new InvoiceId 1001 appears twice in the
                    // file, the first occurrence is inserted and the second updates it in memory
                    // and counts in Changed; if AllowUpdate is false, the second is ignored.
                    if (FinC5InvoiceRow != null)
                    {
                        //update
                        if (AllowUpdate)
                        {
                            // Every field is overwritten, including with fallback values such as
                            // "" and 0 when a cell could not be read. The key is not changed.
                            FinC5InvoiceRow.Attention = Attention;
                            FinC5InvoiceRow.Currency = Currency;
                            FinC5InvoiceRow.Date = Date;
                            FinC5InvoiceRow.DebtorId = DebtorId;
                            FinC5InvoiceRow.DebtorName = DebtorName;
                            FinC5InvoiceRow.DueDate = DueDate;
                            FinC5InvoiceRow.IsVatIncluded = IsVatIncluded;
                            FinC5InvoiceRow.NetAmount = NetAmount;
                            FinC5InvoiceRow.VatAmount = VatAmount;
                            FinC5InvoiceRow.OurReference = OurReference;
                            FinC5InvoiceRow.YourReference = YourReference;
                            FinC5InvoiceRow.C5InvoiceAux1 = C5InvoiceAux1;
                            FinC5InvoiceRow.C5InvoiceAux2 = C5InvoiceAux2;
                            FinC5InvoiceRow.C5InvoiceAux3 = C5InvoiceAux3;
                            if (checkEditDetailLog.Checked)
                                LogMessage("Updating invoice " + InvoiceId.ToString() + " " + DebtorName);
                            // Counts rows changed in memory. The final log reports this count even
                            // if the save below fails.
                            Changed++;
                        }
                    }
                    else
                    {
                        //insert
                        if (AllowInsert)
                        {
                            // Positional arguments must follow the parameter order of
                            // AddFinC5InvoiceRow.
                            FinC5InvoiceTable.AddFinC5InvoiceRow(InvoiceId, Attention, Currency, Date, DebtorId, DebtorName, DueDate, IsVatIncluded,
                                NetAmount, VatAmount, OurReference, YourReference, C5InvoiceAux1, C5InvoiceAux2, C5InvoiceAux3);
                            if (checkEditDetailLog.Checked)
                                LogMessage("Adding invoice   " + InvoiceId.ToString() + " " + DebtorName);
                            Inserted++;
                        }

                    }
                    // Pumps the message queue so the form and log stay responsive on long files.
                    // Because this lets the button handlers run again, the _Importing check is
                    // needed.
                    Application.DoEvents();
                }
                
                // DeleteInvoiceHeaders runs only after every row was read without an exception,
                // directly before the write. In this mode, if AllowInsert is false, no rows were
                // added, yet the delete still runs.
                if ((c5DS.InvoiceConfig.Rows[0] as C5DS.InvoiceConfigRow).FlushTarget)
                {
                    using (CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.QueriesTableAdapter a =
                         new CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.QueriesTableAdapter())
                    {
                        a.DeleteInvoiceHeaders();
                    }
                }
                // Writes inserted and modified rows in one batch. Database rows the loop never
                // touched are left alone, so invoices absent from the file stay unless FlushTarget
                // emptied the table.
                FinC5InvoiceTableAdapter.Update(FinC5InvoiceTable);
            }
            catch (Exception e)
            {
                // Only the exception text is logged. The counts logged below still reflect the
                // work done in memory.
                LogMessage(e.Message);
            }
            _Importing = false;
            LogMessage("Import finished. " + Inserted.ToString() + " inserted. " + Changed.ToString() + " updated.");
        }

        private void simpleButton6_Click(object sender, EventArgs e)
        {
            RunImportHeaders();
        }

        /// <summary>
        /// Imports invoice lines into FinC5InvoiceLine, matching on the pair InvoiceId and
        /// InvoiceLineId. The guard, permission check, flushing and single batched Update follow
        /// the same order as the header import; only the fields and the key differ.
        /// </summary>
        private void RunImportLines()
        {
            if (_Importing) return;
            int Updated = 0;
            int Inserted = 0;
            SaveSettings();
            GetFormats();
            bool AllowUpdate = (c5DS.InvoiceLineConfig.Rows[0] as C5DS.InvoiceLineConfigRow).AllowUpdate;
            bool AllowInsert = (c5DS.InvoiceLineConfig.Rows[0] as C5DS.InvoiceLineConfigRow).AllowInsert;
            if ((AllowInsert == false) & (AllowUpdate == false))
            {
                LogMessage("No invoice line import as AllowInsert and AllowUpdate are specified as false.");
                return;
            }

            try
            {
                _Importing = true;
                LogMessage("Trying to open " + (c5DS.InvoiceLineConfig.Rows[0] as C5DS.InvoiceLineConfigRow).SourceFile);
                TextReader tr = new StreamReader((c5DS.InvoiceLineConfig.Rows[0] as C5DS.InvoiceLineConfigRow).SourceFile, GetEncoding());
                FileParser.FileParser.FieldDelimiter = (c5DS.Formats.Rows[0] as C5DS.FormatsRow).FieldDelimiter[0];
                DataTable dt = FileParser.FileParser.Parse(tr.ReadToEnd());
                tr.Close();
                if ((c5DS.InvoiceLineConfig.Rows[0] as C5DS.InvoiceLineConfigRow).HasHeader)
                    dt.Rows[0].Delete();

                CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.FinC5InvoiceLineTableAdapter FinC5InvoiceLineTableAdapter =
                    new CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.FinC5InvoiceLineTableAdapter();
                FinC5AdminDS.FinC5InvoiceLineDataTable FinC5InvoiceLineTable = new FinC5AdminDS.FinC5InvoiceLineDataTable();
                // With FlushTarget set the existing lines are not loaded, so every file row takes
                // the insert path; the target is emptied only right before the final Update, so
                // anything that fails before then leaves it as it was.
                if (!(c5DS.InvoiceLineConfig.Rows[0] as C5DS.InvoiceLineConfigRow).FlushTarget)
                    FinC5InvoiceLineTableAdapter.Fill(FinC5InvoiceLineTable);

                // Built fresh from InvoiceLinesColumns on each run. A duplicate TargetColumn
                // throws out of Add and ends the run before any save.
                System.Collections.Hashtable ht = new System.Collections.Hashtable();
                foreach (C5DS.InvoiceLinesColumnsRow c5 in c5DS.InvoiceLinesColumns.Rows)
                {
                    if (c5.TargetColumn != "")
                    {
                        ht.Add(c5.TargetColumn, new HashIndexData(c5.SourceColumnIndex, c5.DefaultValue));
                    }
                }

                foreach (DataRow dr in dt.Rows)
                {
                    int InvoiceId;
                    int InvoiceLineId;
                    DateTime DeliveryDate;
                    string ProductId;
                    string ProductGroup;
                    string Description;
                    decimal Quantity;
                    decimal UnitGrossPrice;
                    decimal DiscountAsPercent;
                    decimal TotalNetAmount;
                    string UnitName;
                    string C5LineAux1;
                    string C5LineAux2;
                    string C5LineAux3;
                    decimal UnitCostPrice;

                    // A row whose InvoiceId or InvoiceLineId can't be read is skipped.
                    try { InvoiceId = Convert.ToInt32(dr[(ht["InvoiceId"] as HashIndexData).SourceIndex]); } catch { continue; }
                    // A line missing either key part is dropped without a log entry and is not
                    // counted.
                    try { InvoiceLineId = Convert.ToInt32(dr[(ht["InvoiceLineId"] as HashIndexData).SourceIndex]); } catch { continue; }
                    try { DeliveryDate = Convert.ToDateTime(dr[(ht["DeliveryDate"] as HashIndexData).SourceIndex], dprovider); } catch { DeliveryDate = Convert.ToDateTime("1-1-1900"); }
                    try { ProductId = (string)dr[(ht["ProductId"] as HashIndexData).SourceIndex]; } catch { ProductId = ""; }
                    try { ProductGroup = (string)dr[(ht["ProductGroup"] as HashIndexData).SourceIndex]; } catch { ProductGroup = ""; }
                    try { Description = (string)dr[(ht["Description"] as HashIndexData).SourceIndex]; } catch { Description = ""; }
                    // Quantity, prices, discount and total each convert with nprovider and fall
                    // back to 0 on their own. TotalNetAmount is read from the file, not computed
                    // from the others.
                    try { Quantity = Convert.ToDecimal(dr[(ht["Quantity"] as HashIndexData).SourceIndex], nprovider); } catch { Quantity = 0; }
                    try { UnitGrossPrice = Convert.ToDecimal(dr[(ht["UnitGrossPrice"] as HashIndexData).SourceIndex], nprovider); } catch { UnitGrossPrice = 0; }
                    try { DiscountAsPercent = Convert.ToDecimal(dr[(ht["DiscountAsPercent"] as HashIndexData).SourceIndex], nprovider); } catch { DiscountAsPercent = 0; }
                    try { TotalNetAmount = Convert.ToDecimal(dr[(ht["TotalNetAmount"] as HashIndexData).SourceIndex], nprovider); } catch { TotalNetAmount = 0; }
                    try { UnitName = (string)dr[(ht["UnitName"] as HashIndexData).SourceIndex]; } catch { UnitName = ""; }
                    try { C5LineAux1 = (string)dr[(ht["C5LineAux1"] as HashIndexData).SourceIndex]; } catch { C5LineAux1 = ""; }
                    try { C5LineAux2 = (string)dr[(ht["C5LineAux2"] as HashIndexData).SourceIndex]; } catch { C5LineAux2 = ""; }
                    try { C5LineAux3 = (string)dr[(ht["C5LineAux3"] as HashIndexData).SourceIndex]; } catch { C5LineAux3 = ""; }
                    try { UnitCostPrice = Convert.ToDecimal(dr[(ht["UnitCostPrice"] as HashIndexData).SourceIndex], nprovider); } catch { UnitCostPrice = 0; }

                    FinC5AdminDS.FinC5InvoiceLineRow FinC5InvoiceLineRow = FinC5InvoiceLineTable.FindByInvoiceIdInvoiceLineId(InvoiceId, InvoiceLineId);

                    if (FinC5InvoiceLineRow != null)
                    {
                        if (AllowUpdate)
                        {                        
                            // The two key columns are left as they are; every other field is
                            // overwritten, fallback values included.
                            FinC5InvoiceLineRow.DeliveryDate = DeliveryDate;
                            FinC5InvoiceLineRow.ProductId = ProductId;
                            FinC5InvoiceLineRow.ProductGroup = ProductGroup;
                            FinC5InvoiceLineRow.Description = Description;
                            FinC5InvoiceLineRow.Quantity = Quantity;
                            FinC5InvoiceLineRow.UnitGrossPrice = UnitGrossPrice;
                            FinC5InvoiceLineRow.DiscountAsPercent = DiscountAsPercent;
                            FinC5InvoiceLineRow.TotalNetAmount = TotalNetAmount;
                            FinC5InvoiceLineRow.UnitName = UnitName;
                            FinC5InvoiceLineRow.UnitCostPrice = UnitCostPrice;
                            FinC5InvoiceLineRow.C5LineAux1 = C5LineAux1;
                            FinC5InvoiceLineRow.C5LineAux2 = C5LineAux2;
                            FinC5InvoiceLineRow.C5LineAux3 = C5LineAux3;
                            if (checkEditDetailLog.Checked)
                                LogMessage("Updating invoice line " + InvoiceId.ToString() + " " + ProductId + " " + Description);
                            Updated++;
                        }
                    }
                    else
                    {
                        if (AllowInsert)
                        {

                            // UnitCostPrice comes before the aux fields here, matching the add
                            // method's parameter order rather than the order the fields are read
                            // above.
                            FinC5InvoiceLineTable.AddFinC5InvoiceLineRow(InvoiceId, InvoiceLineId, DeliveryDate, ProductId, ProductGroup, Description, Quantity, UnitGrossPrice, DiscountAsPercent,
                                TotalNetAmount, UnitName, UnitCostPrice, C5LineAux1, C5LineAux2, C5LineAux3);
                            if (checkEditDetailLog.Checked)
                                LogMessage("Adding invoice line   " + InvoiceId.ToString() + " " + ProductId + " " + Description);
                            Inserted++;
                        }
                    }
                    Application.DoEvents();
                }

                // Same order as for the headers: the flush happens only after the whole file was
                // read without an exception, immediately before the write.
                if ((c5DS.InvoiceLineConfig.Rows[0] as C5DS.InvoiceLineConfigRow).FlushTarget)
                {
                    using (CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.QueriesTableAdapter a =
                           new CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.QueriesTableAdapter())
                    {
                        a.DeleteInvoiceLines();
                    }

                }
                // Saves all inserts and changes in one call. Lines not in the file remain unless
                // the flush removed them.
                FinC5InvoiceLineTableAdapter.Update(FinC5InvoiceLineTable);

            }
            catch (Exception e)
            {
                LogMessage(e.Message);
            }
            _Importing = false;


            LogMessage("Import finished. " + Inserted.ToString() + " inserted. " + Updated.ToString() + " updated.");

        }

        private void simpleButton7_Click(object sender, EventArgs e)
        {
            RunImportLines();
        }
        /// <summary>
        /// Removes every space anywhere in the value, then trims any remaining leading or trailing
        /// whitespace such as tabs: " 12 34 " becomes "1234". In this code it is called only on the
        /// debtor update path, and only with non-empty values.
        /// </summary>
        private string CleanPhone(string phone)
        {
            phone = phone.Replace(" ", "");
            phone = phone.Trim();
            return phone;
        }

        /// <summary>
        /// Never returns null. It cuts the string to MaxLength characters and then trims, so the
        /// result can be shorter. For example, "  Acme Ltd" with MaxLength 6 becomes "  Acme" after
        /// Remove and "Acme" after Trim.
        /// </summary>
        public static string TruncateString(string s, int MaxLength)
        {
            if (s == null) return "";
            if (s.Length > MaxLength)
            {
                // Remove(MaxLength) keeps MaxLength characters before trimming. With MaxLength
                // 80, a 90-character name comes back 80 characters long or shorter.
                return s.Remove(MaxLength).Trim();
            }
            else return s.Trim();
        }

        /// <summary>
        /// Maps a potential name to its PotentialId, or returns -1 if none matches. dtPotential is
        /// filled on first use and reused by later calls, so rows added to the database during a
        /// run are not seen; if the table loads empty, it is fetched again on every call. The ==
        /// comparison is ordinal, so case and surrounding spaces must match exactly, and the first
        /// match wins.
        /// </summary>
        public int GetPotentialIdFromName(string Name)
        {
            if (dtPotential.Rows.Count == 0)
            {
                using (CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.PotentialTableAdapter a =
                    new CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.PotentialTableAdapter())
                {
                    a.Fill(dtPotential);
                }
            }
            foreach (FinC5AdminDS.PotentialRow psr in dtPotential.Rows)
            {
                if (psr.Name == Name) return psr.PotentialId;
            }
            return -1;
        }

        /// <summary>
        /// Same lazy load and exact-name lookup as GetPotentialIdFromName, over dtPrimRelation,
        /// returning PrimRelationId or -1.
        /// </summary>
        public int GetRelationIdFromName(string Name)
        {
            if (dtPrimRelation.Rows.Count == 0)
            {
                using (CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.PrimRelationTableAdapter a =
                    new CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.PrimRelationTableAdapter())
                {
                    a.Fill(dtPrimRelation);
                }
            }
            foreach (FinC5AdminDS.PrimRelationRow prr in dtPrimRelation.Rows)
            {
                if (prr.Name == Name) return prr.PrimRelationId;
            }
            return -1;
        }

        /// <summary>
        /// Imports debtors into the Company table, keyed on CustomerKey. Unlike the invoice
        /// imports, it has no flush option, looks up matches one key at a time and saves each
        /// company as soon as it is updated or added. Companies processed before an error therefore
        /// stay saved.
        /// </summary>
        private void RunImportDebtors()
        {
            if (_Importing) return;
            int Updated = 0;
            int Inserted = 0;
            SaveSettings();
            GetFormats();
            // Holds a description of the latest update or insert attempt. The catch below appends
            // it to the logged error to point at the record involved.
            string m = "";
            bool AllowUpdate = (c5DS.DebtorConfig.Rows[0] as C5DS.DebtorConfigRow).AllowUpdate;
            bool AllowInsert = (c5DS.DebtorConfig.Rows[0] as C5DS.DebtorConfigRow).AllowInsert;
            if ((AllowInsert == false) & (AllowUpdate == false))
            {
                LogMessage("No invoice import as AllowInsert and AllowUpdate are specified as false.");
                return;
            }
            try
            {
                _Importing = true;
                LogMessage("Trying to open " + (c5DS.DebtorConfig.Rows[0] as C5DS.DebtorConfigRow).SourceFile);
                TextReader tr = new StreamReader((c5DS.DebtorConfig.Rows[0] as C5DS.DebtorConfigRow).SourceFile, GetEncoding());
                FileParser.FileParser.FieldDelimiter = (c5DS.Formats.Rows[0] as C5DS.FormatsRow).FieldDelimiter[0];
                DataTable dt = FileParser.FileParser.Parse(tr.ReadToEnd());
                tr.Close();
                // The deleted header row throws on every field read, so all its fields fall back
                // to "", CustomerKey included, and the empty-key check below skips it.
                if ((c5DS.DebtorConfig.Rows[0] as C5DS.DebtorConfigRow).HasHeader)
                    dt.Rows[0].Delete();

                CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.CompanyTableAdapter CompanyTableAdapter =
                    new CRMManager.ModuleManagement.C5File.FinC5AdminDSTableAdapters.CompanyTableAdapter();
                FinC5AdminDS.CompanyDataTable CompanyTable = new FinC5AdminDS.CompanyDataTable();

                // A TargetColumn listed twice in DebtorColumns makes Add throw and ends the import
                // before the first row.
                System.Collections.Hashtable ht = new System.Collections.Hashtable();
                foreach (C5DS.DebtorColumnsRow c5 in c5DS.DebtorColumns.Rows)
                {
                    if (c5.TargetColumn != "")
                    {
                        ht.Add(c5.TargetColumn, new HashIndexData(c5.SourceColumnIndex, c5.DefaultValue));
                    }
                }

                foreach (DataRow dr in dt.Rows)
                {
                    string CustomerKey, Name, Department, Address1, Address2, Zip, City;
                    string State, Country, Phone, Fax, Mail, Web, Owner;
                    string PhoneCode, CVR;
                    string BankAccount;
                    string DebtorGroup;

                    try { CustomerKey = (string)dr[(ht["CustomerKey"] as HashIndexData).SourceIndex]; } catch { CustomerKey = ""; }
                    try { Name = (string)dr[(ht["Name"] as HashIndexData).SourceIndex]; } catch { Name = ""; }
                    try { Department = (string)dr[(ht["Department"] as HashIndexData).SourceIndex]; } catch { Department = ""; }
                    try { Address1 = (string)dr[(ht["Address1"] as HashIndexData).SourceIndex]; } catch { Address1 = ""; }
                    try { Address2 = (string)dr[(ht["Address2"] as HashIndexData).SourceIndex]; } catch { Address2 = ""; }
                    try { Zip = (string)dr[(ht["Zip"] as HashIndexData).SourceIndex]; } catch { Zip = ""; }
                    try { City = (string)dr[(ht["City"] as HashIndexData).SourceIndex]; } catch { City = ""; }
                    try { State = (string)dr[(ht["State"] as HashIndexData).SourceIndex]; } catch { State = ""; }
                    try { Country = (string)dr[(ht["Country"] as HashIndexData).SourceIndex]; } catch { Country = ""; }
                    // A two-letter value is converted before the 3-character truncation below. A
                    // value of any other length is only truncated, so "DENMARK" becomes "DEN".
                    if (Country.Length == 2) Country = GetCountry3From2(Country);
                    try { Phone = (string)dr[(ht["Phone"] as HashIndexData).SourceIndex]; } catch { Phone = ""; }
                    try { Fax = (string)dr[(ht["Fax"] as HashIndexData).SourceIndex]; } catch { Fax = ""; }
                    try { Mail = (string)dr[(ht["Mail"] as HashIndexData).SourceIndex]; } catch { Mail = ""; }
                    try { Web = (string)dr[(ht["Web"] as HashIndexData).SourceIndex]; } catch { Web = ""; }
                    try { Owner = (string)dr[(ht["Owner"] as HashIndexData).SourceIndex]; } catch { Owner = ""; }
                    try { PhoneCode = (string)dr[(ht["PhoneCode"] as HashIndexData).SourceIndex]; } catch { PhoneCode = ""; }
                    try { CVR = (string)dr[(ht["CVR"] as HashIndexData).SourceIndex]; } catch { CVR = ""; }
                    try { BankAccount = (string)dr[(ht["BankAccount"] as HashIndexData).SourceIndex]; } catch { BankAccount = ""; }
                    try { DebtorGroup = (string)dr[(ht["DebtorGroup"] as HashIndexData).SourceIndex]; } catch { DebtorGroup = ""; }
                    // CustomerKey is trimmed but not length-capped, since it is the value passed
                    // to FillByCustomerKey.
                    CustomerKey = CustomerKey.Trim();
                    // Each field below is capped at a fixed length by TruncateString, which also
                    // trims; Phone and Fax are not capped.
                    Name = TruncateString(Name, 80);
                    Department = TruncateString(Department, 50);
                    Address1 = TruncateString(Address1, 50);
                    Address2 = TruncateString(Address2, 50);
                    Zip = TruncateString(Zip, 10);
                    City = TruncateString(City, 50);
                    State = TruncateString(State, 4);
                    Country = TruncateString(Country, 3);
                    Mail = TruncateString(Mail, 128);
                    Web = TruncateString(Web, 128);
                    Owner = TruncateString(Owner, 10);
                    PhoneCode = TruncateString(PhoneCode, 3);
                    CVR = TruncateString(CVR, 20);
                    DebtorGroup = TruncateString(DebtorGroup, 12);
                    BankAccount = TruncateString(BankAccount, 40);
                    int PrimRelationId;
                    int PotentialId;
                    int Priority;

                    // PrimRelationId may be given as a number or as a relation name. A cell "3"
                    // converts to 3 directly. A cell holding a name fails conversion, gives -1 and
                    // is then looked up by name. A name that is not found, or an unmapped column,
                    // leaves -1.
                    try { PrimRelationId = Convert.ToInt32(dr[(ht["PrimRelationId"] as HashIndexData).SourceIndex]); } catch { PrimRelationId = -1; }
                    if (PrimRelationId == -1)
                    {
                        try { PrimRelationId = GetRelationIdFromName((string)dr[(ht["PrimRelationId"] as HashIndexData).SourceIndex]); }
                        catch { }
                    }
                    // Same number-or-name handling for PotentialId, through
                    // GetPotentialIdFromName.
                    try { PotentialId = Convert.ToInt32(dr[(ht["PotentialId"] as HashIndexData).SourceIndex]); } catch { PotentialId = -1; }
                    if (PotentialId == -1)
                    {
                        try { PotentialId = GetPotentialIdFromName((string)dr[(ht["PotentialId"] as HashIndexData).SourceIndex]); }
                        catch { }
                    }
                    // Priority has no name lookup. -1 marks it as missing, and the value is used
                    // only when a new company is added.
                    try { Priority = Convert.ToInt32(dr[(ht["Priority"] as HashIndexData).SourceIndex]); } catch { Priority = -1; }
                    // Rows with an empty CustomerKey are neither updated nor inserted, and are not
                    // counted.
                    if (CustomerKey != "")
                    {
                        // Loads the companies with this key into the reused CompanyTable; the
                        // first row loaded is taken as the match.
                        CompanyTableAdapter.FillByCustomerKey(CompanyTable, CustomerKey);
                        FinC5AdminDS.CompanyRow cr = null;
                        if (CompanyTable.Rows.Count > 0) cr = CompanyTable.Rows[0] as FinC5AdminDS.CompanyRow;
                        if (cr != null)
                        {
                            if (AllowUpdate)
                            {
                                m = " on update of " + CustomerKey + " " + Name + " " + Owner;

                                // Only non-empty values overwrite, so an empty or unreadable cell
                                // keeps the stored value instead of blanking it. The two ids
                                // change only when a value above -1 was found. Priority is never
                                // changed on update.
                                if (Address1 != "") cr.Address1 = Address1;
                                if (Address2 != "") cr.Address2 = Address2;
                                if (BankAccount != "") cr.BankAccount = BankAccount;
                                if (City != "") cr.City = City;
                                if (Country != "") cr.Country = Country;
                                if (CVR != "") cr.CVR = CVR;
                                if (Department != "") cr.Department = Department;
                                if (Fax != "") cr.Fax = CleanPhone(Fax);
                                if (Mail != "") cr.Mail = Mail;
                                if (Name != "") cr.Name = Name;
                                if (Owner != "") cr.Owner = Owner;
                                if (Phone != "") cr.Phone = CleanPhone(Phone);
                                if (PhoneCode != "") cr.PhoneCode = CleanPhone(PhoneCode);
                                if (PrimRelationId > -1) cr.PrimRelationId = PrimRelationId;
                                if (PotentialId > -1) cr.PotentialId = PotentialId; 
                                if (State != "") cr.State = State;
                                if (Web != "") cr.Web = Web;
                                if (Zip != "") cr.Zip = Zip;
                                if (DebtorGroup != "") cr.DebtorGroup = DebtorGroup;
                                // Each update is saved immediately, one database call per company.
                                CompanyTableAdapter.Update(CompanyTable);
                                if (checkEditDetailLog.Checked)
                                    LogMessage("Updating company " + CustomerKey + " " + Name);
                                Updated++;
                            }
                        }
                        else
                        {
                            if (AllowInsert)
                            {
                                m = " on insert of " + CustomerKey + " " + Name + " " + Owner;

                                // An empty Owner takes the Owner mapping's DefaultValue when there
                                // is a mapping row, as PhoneCode below does.
                                if ((Owner == "") && (ht["Owner"] != null)) Owner = (ht["Owner"] as HashIndexData).DefaultValue;
                                if (Owner == "") Owner = "IMPORT";
                                // Like Owner, an empty Country takes the Country mapping's
                                // DefaultValue when there is one. It is not passed through the
                                // two-letter conversion or the truncation above.
                                if ((Country == "") && (ht["Country"] != null)) Country = (ht["Country"] as HashIndexData).DefaultValue;
                                if (Country == "") Country = "DNK";
                                // PhoneCode falls back to the mapping's DefaultValue, then to
                                // "45". On this insert path, PhoneCode, Phone and Fax are not
                                // passed through CleanPhone.
                                if (ht["PhoneCode"] != null)
                                {
                                    if (PhoneCode == "") PhoneCode = (ht["PhoneCode"] as HashIndexData).DefaultValue;
                                }
                                if (PhoneCode == "") PhoneCode = "45";
                                // Each id falls back first to its mapping's DefaultValue and then
                                // to a fixed value: PrimRelationId 1, Priority 1, PotentialId 0. A
                                // missing mapping or a DefaultValue that is not a number throws
                                // inside the try and is ignored. For example, with no Priority
                                // mapping, Priority stays -1 and then becomes 1.
                                try { if (PrimRelationId == -1) PrimRelationId = Convert.ToInt32((ht["PrimRelationId"] as HashIndexData).DefaultValue); } catch { }
                                if (PrimRelationId == -1) PrimRelationId = 1;
                                try { if (Priority == -1) Priority = Convert.ToInt32((ht["Priority"] as HashIndexData).DefaultValue); } catch { }
                                if (Priority == -1) Priority = 1;
                                try { if (PotentialId == -1) PotentialId = Convert.ToInt32((ht["PotentialId"] as HashIndexData).DefaultValue); } catch { }
                                if (PotentialId == -1) PotentialId = 0;
                                // Positional arguments follow AddCompanyRow's parameter order,
                                // which differs from the order the fields are read above.
                                CompanyTable.AddCompanyRow(Name, Address1, Address2, Zip, City, State, Country,
                                    Phone, Fax, Mail, Web, PrimRelationId, PotentialId, Owner, PhoneCode, Priority, CVR,
                                    BankAccount, CustomerKey, Department, DebtorGroup);
                                // Saved at once, before the next file row is read.
                                CompanyTableAdapter.Update(CompanyTable);
                                if (checkEditDetailLog.Checked)
                                    LogMessage("Adding company   " + CustomerKey + " " + Name);
                                Inserted++;
                            }
                        }

                    }

                    // Keeps the form responsive between rows; _Importing stops the import buttons
                    // from starting a second run meanwhile.
                    Application.DoEvents();
                }

            }
            catch (Exception e)
            {
                // Appends the record text held in m to the exception message.
                LogMessage(e.Message + m);
            }
            _Importing = false;

            LogMessage("Import finished. " + Inserted.ToString() + " inserted. " + Updated.ToString() + " updated.");
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            RunImportDebtors();
        }

        /// <summary>
        /// Returns the value as a string, or "" for null. Any non-string value, such as DBNull,
        /// also gives "", because the failing cast is caught.
        /// </summary>
        private static string StringOrEmpty(object p)
        {
            if (p == null)
            {
                return "";
            }
            else
            {
                try
                {
                    return (string)p;
                }
                catch
                {
                    return "";
                }
            }
        }
    }
}
