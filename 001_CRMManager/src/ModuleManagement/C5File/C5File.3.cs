/*
 * Imports a price book into the Product table, and holds the form's tools for a country-code
 * table, saving and loading the import settings as XML, and per-debtor sales KPIs. The import
 * parses the product file and an optional price file with FileParser, indexes existing products by
 * ReferenceId plus ProductGroup, and inserts or updates rows in a typed Product table that a table
 * adapter writes back in batches. The product pass must finish before the price pass, because the
 * price pass reloads the table so that newly inserted products can be matched. The KPI handler
 * sums invoices per debtor over three periods counted from a stored year start.
 */
namespace CRMManager.ModuleManagement.C5File
{
    using System;
    using System.Data;
    using System.Collections;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Xml.XPath;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.Data.OleDb;
    using System.ComponentModel;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using CRMManager;

    public partial class C5File : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The standard form disposal pattern: the designer's components container is disposed only
        /// for an explicit Dispose call, and base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs the product pass and then the price pass, all inside one try block. Any exception
        /// is logged and ends the run. Batches already sent with pta.Update, and the discontinue
        /// query, stay in the database; changes still pending in ptt are lost.
        /// </summary>
        private void RunImportPricebook()
        {
            // Guards against re-entry. The loops call Application.DoEvents, so a second click
            // during a run reaches this line and returns at once instead of starting a nested
            // import.
            if (_Importing) return;
            int updates, inserts;
            updates = 0;
            inserts = 0;

            // These two calls run before any ProductConfig or Formats row is read below. They also
            // run when the import is about to be skipped.
            SaveSettings();
            GetFormats();

            // The single & evaluates both flags. The import is skipped only when inserting and
            // updating are both off; if either is on, the run continues.
            if (!((C5DS.ProductConfigRow)c5DS.ProductConfig.Rows[0]).AllowInsert &
                !((C5DS.ProductConfigRow)c5DS.ProductConfig.Rows[0]).AllowUpdate)
            {
                LogMessage("No price book import as AllowInsert and AllowUpdate are specified as false.");
                return;
            }

            try
            {
                _Importing = true;
                LogMessage("Trying to open " + ((C5DS.ProductConfigRow)c5DS.ProductConfig.Rows[0]).SourceFile);
                // The product file is read whole into memory, using the same encoding as the price
                // file. A missing file throws here and ends the run through the catch before any
                // database change is made.
                TextReader tr = new StreamReader(((C5DS.ProductConfigRow)c5DS.ProductConfig.Rows[0]).SourceFile,
                    GetEncoding());

                // Only the first character of the configured delimiter is used. An empty delimiter
                // string throws IndexOutOfRangeException, which the catch logs.
                FileParser.FileParser.FieldDelimiter = ((C5DS.FormatsRow)c5DS.Formats.Rows[0]).FieldDelimiter[0];

                // After parsing, each source row is a DataRow of p. The column mappings below
                // address its fields by position (SourceIndex).
                DataTable p = FileParser.FileParser.Parse(tr.ReadToEnd());
                tr.Close();

                // Stays null when no price file is configured, and the price loop is then skipped.
                DataTable pr = null;

                // The price file is optional. An empty SourceFile skips both reading it and every
                // price update, but the product pass still runs.
                if (((C5DS.PriceConfigRow)c5DS.PriceConfig.Rows[0]).SourceFile != "")
                {
                    /////////////////////////////
                    ///// Load Price file into memory
                    /////////////////////////////
                    LogMessage("Trying to open " + ((C5DS.PriceConfigRow)c5DS.PriceConfig.Rows[0]).SourceFile);
                    tr = new StreamReader(((C5DS.PriceConfigRow)c5DS.PriceConfig.Rows[0]).SourceFile, GetEncoding());

                    // The delimiter is set again before the second parse, so both files are split
                    // with the same character.
                    FileParser.FileParser.FieldDelimiter = ((C5DS.FormatsRow)c5DS.Formats.Rows[0]).FieldDelimiter[0];

                    pr = FileParser.FileParser.Parse(tr.ReadToEnd());
                    tr.Close();
                }
                /////////////////////////////
                ///// Load product groups
                /////////////////////////////
                FinC5AdminDS.productgroupsDataTable pgt = new FinC5AdminDS.productgroupsDataTable();

                if (File.Exists(Path.Combine(Path.GetDirectoryName(((C5DS.ProductConfigRow)c5DS.ProductConfig.Rows[0]).SourceFile), "productgroups.xml")))
                {
                    LogMessage("Trying to open productgroups.xml");
                    pgt.ReadXml(Path.Combine(Path.GetDirectoryName(((C5DS.ProductConfigRow)c5DS.ProductConfig.Rows[0]).SourceFile), "productgroups.xml"));
                }

                /////////////////////////////
                ///// Open Product Table and create index
                /////////////////////////////
                FinC5AdminDSTableAdapters.ProductTableAdapter pta = new FinC5AdminDSTableAdapters.ProductTableAdapter();

                // ptt holds the whole Product table in memory. Lookups go through ph to a
                // ProductId and then through FindByProductId on this table.
                FinC5AdminDS.ProductDataTable ptt = new FinC5AdminDS.ProductDataTable();

                // The adapter's connection string is replaced before Fill, so reads and writes
                // both go to the database named by this setting.
                pta.Connection.ConnectionString = Properties.Settings.Default.CASHNET2ConnectionString;
            
                pta.Fill(ptt);

                // Maps ReferenceId concatenated with ProductGroup to ProductId. For example,
                // ReferenceId "100" with group "A" becomes the key "100A".
                Hashtable ph = new Hashtable();

                // Counts existing products whose key is already in ph. The first product with a
                // key keeps the mapping; later ones cannot be matched by the import.
                int dupes = 0;
            
                // Index existing products, ReferenceId + Product Group should be unique
                foreach (FinC5AdminDS.ProductRow productRow in ptt.Rows)
                {
                    // Products with an empty ReferenceId are not indexed, so no source row can
                    // update them.
                    if (productRow.ReferenceId != "")
                    {
                        try
                        {
                            // Hashtable.Add throws ArgumentException on a duplicate key. The catch
                            // below turns that into a count instead of aborting.
                            ph.Add(productRow.ReferenceId + productRow.ProductGroup, productRow.ProductId);
                        }
                        catch
                        {
                            dupes++;
                        }
                    }
                }

                // Only logged. Duplicates do not stop the import.
                if (dupes > 0) LogMessage("ReferenceId and ProductGroup combined is not unique in " + dupes.ToString()
                    + " combinations.");

                /////////////////////////////
                ///// Setup column mappings between source and target tables
                /////////////////////////////
                Hashtable pm = new Hashtable();

                // Builds a map from target column name to its source column. Rows with an empty
                // TargetColumn are unmapped and skipped.
                foreach (C5DS.ProductColumnsRow pmRow in c5DS.ProductColumns.Rows)
                {
                    if (pmRow.TargetColumn != "")
                    {
                        // A TargetColumn listed twice makes Add throw. The catch then ends the run
                        // before the discontinue query or any product change. In this method only
                        // SourceIndex is read from HashIndexData.
                        pm.Add(pmRow.TargetColumn, new HashIndexData(pmRow.SourceColumnIndex, pmRow.DefaultValue));
                    }
                }

                // Same mapping for the price file. It is used only by the price pass.
                Hashtable prm = new Hashtable();

                foreach (C5DS.PriceColumnsRow pmRow in c5DS.PriceColumns.Rows)
                {
                    if (pmRow.TargetColumn != "")
                    {
                        prm.Add(pmRow.TargetColumn, new HashIndexData(pmRow.SourceColumnIndex, pmRow.DefaultValue));
                    }
                }

                /////////////////////////////
                ///// Force all products to discontinue
                /////////////////////////////
                LogMessage("Force all products discontinued");

                // The adapter for the bulk discontinue query, which runs once before the product
                // loop when updates are allowed.
                FinC5AdminDSTableAdapters.QueriesTableAdapter qta = new FinC5AdminDSTableAdapters.QueriesTableAdapter();

                // This runs against the database before the loop, and every product the loop
                // matches is given Discontinued = false. Products missing from the source file
                // therefore stay discontinued. If this ran after the final pta.Update, it would
                // discontinue the products that were just reactivated. With AllowUpdate off no
                // existing product is changed, this included.
                if (((C5DS.ProductConfigRow)c5DS.ProductConfig.Rows[0]).AllowUpdate) qta.SetDiscontinued();

                // Each flag is worked out once per run. An unmapped field keeps its default for
                // every row: an empty string, or 0 for the unit price.
                bool hasName = pm.ContainsKey("Name");
                bool hasDescription = pm.ContainsKey("Description");
                bool hasAccount = pm.ContainsKey("Account");
                bool hasReferenceId = pm.ContainsKey("ReferenceId");
                bool hasProductGroup = pm.ContainsKey("ProductGroup");
                bool hasUnitPrice = pm.ContainsKey("UnitPrice");

                // Each source row below is read into local values. Rows with an empty ReferenceId
                // are skipped. Otherwise the row is matched by key and either updates the matched
                // product or adds a new one, as the config allows.
                LogMessage("Starting import Product data");

                // Import data
                foreach (DataRow dataRow in p.Rows)
                {
                    // head holds the row's ReferenceId; together with the product group it forms
                    // the lookup key.
                    string head;
                    string name = "";
                    // Name
                    if (hasName)
                        name = StringOrEmpty(dataRow[((HashIndexData)pm["Name"]).SourceIndex]);

                    string description = "";
                    //description
                    if (hasDescription)
                        description = StringOrEmpty(dataRow[((HashIndexData)pm["Description"]).SourceIndex]);

                    string account = "";
                    //Account
                    if (hasAccount)
                        account = StringOrEmpty(dataRow[((HashIndexData)pm["Account"]).SourceIndex]);

                    head = "";
                    //ReferenceId
                    if (hasReferenceId)
                        head = StringOrEmpty(dataRow[((HashIndexData)pm["ReferenceId"]).SourceIndex]);

                    string productgroup = "";
                    //ProductGroup
                    if (hasProductGroup)
                        productgroup = StringOrEmpty(dataRow[((HashIndexData)pm["ProductGroup"]).SourceIndex]);

                    // Convert.ToDecimal with nprovider parses the cell. An empty or malformed cell
                    // throws FormatException, which ends the whole run through the outer catch.
                    decimal unitprice = 0;
                    
                    //unitprice
                    if (hasUnitPrice)
                        unitprice = System.Convert.ToDecimal(dataRow[((HashIndexData)pm["UnitPrice"]).SourceIndex], nprovider);

                    // Always false. Every matched product is therefore reactivated, which undoes
                    // the discontinue query for products present in the source file.
                    bool discontinued = false;

                    // Always false, so every updated product gets FloatingPrice set to false.
                    bool floating = false;

                    // A source row with no ReferenceId is neither inserted nor updated.
                    if (head != "")
                    {
                        // With no group list loaded, the key uses the source row's own
                        // ProductGroup column, which is empty if that column is unmapped.
                        if (pgt.Rows.Count == 0)
                        {
                            // If no product group reference in source file

                            FinC5AdminDS.ProductRow productrow;

                            // Find if product exists

                            if (ph.ContainsKey(head + productgroup))
                                productrow = (FinC5AdminDS.ProductRow)ptt.FindByProductId((int)ph[head + productgroup]);
                            else
                                productrow = null;

                            // A match updates the row in memory only. It reaches the database at
                            // the next batch flush or the final Update.
                            if (productrow != null)
                            {
                                // Update existing
                                if (!((C5DS.ProductConfigRow)c5DS.ProductConfig.Rows[0]).AllowUpdate) continue;
                                // Every mapped or unmapped text field is overwritten, so an
                                // unmapped column clears Name, Description or Account on existing
                                // products.
                                productrow.Name = name;
                                productrow.Description = description;
                                productrow.Account = account;
                                productrow.Discontinued = discontinued;
                                productrow.ProductGroup = productgroup;
                                productrow.FloatingPrice = floating;
                                // With no UnitPrice mapping the existing price is kept, while new
                                // rows are inserted with 0.
                                if (hasUnitPrice) productrow.UnitPrice = unitprice;

                                // The update and insert counters drive the batch flush below and
                                // the final log line.
                                updates ++;
                            }
                            else
                            {
                                // Insert new
                                if (!((C5DS.ProductConfigRow)c5DS.ProductConfig.Rows[0]).AllowInsert) continue;
                                // The new row is added to ptt with the source ReferenceId and
                                // group. It gets its database ProductId only when pta.Update sends
                                // it.
                                ptt.AddProductRow(name, description, unitprice, 0, 0, 0, 0, account,
                                    head, "", false, productgroup, false);
                                inserts ++;
                            }
                            // Flushes every 100 changes on this path. For example, 250 changes
                            // flush at 100 and 200, and the last 50 go in the final Update. Rows
                            // skipped by continue never reach this check.
                            if ((updates + inserts) % 100 == 0)
                            {
                                // Sends the pending inserts and updates in ptt to the database,
                                // which limits how much is lost if a later row fails.
                                pta.Update(ptt);
                                LogMessage((inserts + updates).ToString());
                            }
                        }
                        else
                        {
                            // If product groups were exported
                            foreach (FinC5AdminDS.productgroupsRow pgr in pgt.Rows)
                            {
                                // With a group list, one source row is applied once for each
                                // listed group. For example, three groups and ReferenceId "X" give
                                // the keys "X"+group1, "X"+group2 and "X"+group3, each updated or
                                // inserted on its own.
                                FinC5AdminDS.ProductRow productrow;

                                // On this path the source row's ProductGroup column is ignored,
                                // and the group comes from productgroups.xml.
                                if (ph.ContainsKey(head + pgr.productgroup))
                                    productrow = (FinC5AdminDS.ProductRow)ptt.FindByProductId((int)ph[head + pgr.productgroup]);
                                else
                                    productrow = null;
                                // continue here skips only this group, and the loop moves on to
                                // the next group for the same source row.
                                if (productrow != null)
                                {
                                    if (!((C5DS.ProductConfigRow)c5DS.ProductConfig.Rows[0]).AllowUpdate) continue;
                                    productrow.Name = name;
                                    productrow.Description = description;
                                    productrow.Account = account;
                                    productrow.Discontinued = discontinued;
                                    // The group written is the one that formed the lookup key, so
                                    // a matched product keeps its group.
                                    productrow.ProductGroup = pgr.productgroup;
                                    productrow.FloatingPrice = floating;
                                    if (hasUnitPrice) productrow.UnitPrice = unitprice;

                                    updates ++;
                                }
                                else
                                {
                                    if (!((C5DS.ProductConfigRow)c5DS.ProductConfig.Rows[0]).AllowInsert) continue;
                                    ptt.AddProductRow(name, description, unitprice, 0, 0, 0, 0, account,
                                        head, "", false, pgr.productgroup, false);
                                    inserts ++;
                                }
                                // This path flushes every 5000 changes instead of every 100.
                                if ((updates + inserts) % 5000 == 0)
                                {
                                    pta.Update(ptt);
                                    LogMessage((inserts + updates).ToString());
                                }
                            }
                        }
                    }

                    // Processes pending window messages once per source row, so the form repaints
                    // and shows LogMessage output during a long import.
                    Application.DoEvents();
                }

                // Whatever was not flushed in a batch is written by the Update that follows, after
                // which the counts are logged.
                LogMessage("Saving data to database");

                Application.DoEvents();

                // Save to db
                pta.Update(ptt);

                LogMessage("Product import finished. " + inserts.ToString() + " inserted. "
                    + updates.ToString() + " updated.");

                Application.DoEvents();

                //////////////////////////////////
                ///// Price import
                //////////////////////////////////////
                pta.Fill(ptt);          // Refill table as new records have been inserted by above import
                
                // Rebuilt from the refilled table, so products inserted in the product pass can
                // now be matched by their key.
                ph.Clear();

                // Same indexing rules as before: rows with an empty ReferenceId are skipped and
                // duplicate keys are counted.
                foreach (FinC5AdminDS.ProductRow productRow in ptt.Rows)
                {
                    if (productRow.ReferenceId != "")
                    {
                        try
                        {
                            ph.Add(productRow.ReferenceId + productRow.ProductGroup, productRow.ProductId);
                        }
                        catch
                        {
                            dupes++;
                        }
                    }
                }


                LogMessage("Starting import Price data");

                // The flags now describe the price file mappings. The product-file flags for Name,
                // Description and Account are not used in this pass.
                hasReferenceId = prm.ContainsKey("ReferenceId");
                hasUnitPrice = prm.ContainsKey("UnitPrice");
                hasProductGroup = prm.ContainsKey("ProductGroup");
                

                // Reset so the final message counts only price updates.
                updates = 0;

                // Import data
                if (pr != null)
                foreach (DataRow pRow in pr.Rows)
                {

                    // The price row's ReferenceId plus its ProductGroup, or an empty group when
                    // that column is unmapped, form the same key shape as in the product index.
                    string head = "";
                    //ReferenceId
                    if (hasReferenceId)
                        head = StringOrEmpty(pRow[((HashIndexData)prm["ReferenceId"]).SourceIndex]);

                    decimal unitprice = 0;
                    //unitprice
                    if (hasUnitPrice)
                        unitprice = System.Convert.ToDecimal(pRow[((HashIndexData)prm["UnitPrice"]).SourceIndex], nprovider);

                    string productgroup = "";
                    //ProductGroup
                    if (hasProductGroup)
                        productgroup = StringOrEmpty(pRow[((HashIndexData)prm["ProductGroup"]).SourceIndex]);

                    // Price rows without a ReferenceId change nothing.
                    if (head != "")
                    {

                        FinC5AdminDS.ProductRow productrow;

                            // Find if product exists

                            if (ph.ContainsKey(head + productgroup))
                                productrow = (FinC5AdminDS.ProductRow)ptt.FindByProductId((int)ph[head + productgroup]);
                            else
                                productrow = null;

                            // Only UnitPrice changes. Discontinued, names and groups stay as the
                            // product pass left them. A price row with no matching product is
                            // never inserted.
                            if (productrow != null)
                            {
                                // Update existing
                                productrow.UnitPrice = unitprice;
                                updates++;
                            }
                            else
                            {
                                // not inserting new, only include if exist in product schema
                                inserts ++;
                            }
                    }

                    // Keeps the form responsive for each price row, whether or not it matched.
                    Application.DoEvents();

                    // Periodic flush during the price pass, in batches of 5000.
                    if ((updates + inserts) % 5000 == 0)
                    {
                        pta.Update(ptt);
                        LogMessage((updates + inserts).ToString());
                    }
                }

                // Save to db
                pta.Update(ptt);

                // The count covers matched price rows only.
                LogMessage("Price Import finished. " + updates.ToString() + " updated.");
            }
            catch (Exception E)
            {
                // Only the message is logged. No stack trace is kept and no database change is
                // rolled back.
                LogMessage(E.Message);
            }
            // Clears the guard so the next click can start a new run.
            _Importing = false;
        }

        /// <summary>
        /// Runs the price book import on its own.
        /// </summary>
        private void simpleButton8_Click(object sender, EventArgs e)
        {
            RunImportPricebook();
        }

        /// <summary>
        /// Runs the four imports one after another in this order, each starting only after the
        /// previous one returns. The price book import, with its _Importing guard, comes last.
        /// </summary>
        private void simpleButton9_Click(object sender, EventArgs e)
        {
            RunImportDebtors();
            RunImportHeaders();
            RunImportLines();
            RunImportPricebook();
        }
        
        /// <summary>
        /// Refills dtCountry23 with pairs of ISO 3166-1 two-letter and three-letter country codes.
        /// Clear runs first, so calling this again does not duplicate the rows.
        /// </summary>
        private void FillCountry23()
        {
            dtCountry23.Clear();
            // The first argument is the two-letter code and the second is the matching
            // three-letter code.
            dtCountry23.AddCountry23Row("AX", "ALA");
            dtCountry23.AddCountry23Row("AF", "AFG");
            dtCountry23.AddCountry23Row("AL", "ALB");
            dtCountry23.AddCountry23Row("DZ", "DZA");
            dtCountry23.AddCountry23Row("AS", "ASM");
            dtCountry23.AddCountry23Row("AD", "AND");
            dtCountry23.AddCountry23Row("AO", "AGO");
            dtCountry23.AddCountry23Row("AI", "AIA");
            dtCountry23.AddCountry23Row("AQ", "ATA");
            dtCountry23.AddCountry23Row("AG", "ATG");
            dtCountry23.AddCountry23Row("AR", "ARG");
            dtCountry23.AddCountry23Row("AM", "ARM");
            dtCountry23.AddCountry23Row("AW", "ABW");
            dtCountry23.AddCountry23Row("AU", "AUS");
            dtCountry23.AddCountry23Row("AT", "AUT");
            dtCountry23.AddCountry23Row("AZ", "AZE");
            dtCountry23.AddCountry23Row("BS", "BHS");
            dtCountry23.AddCountry23Row("BH", "BHR");
            dtCountry23.AddCountry23Row("BD", "BGD");
            dtCountry23.AddCountry23Row("BB", "BRB");
            dtCountry23.AddCountry23Row("BY", "BLR");
            dtCountry23.AddCountry23Row("BE", "BEL");
            dtCountry23.AddCountry23Row("BZ", "BLZ");
            dtCountry23.AddCountry23Row("BJ", "BEN");
            dtCountry23.AddCountry23Row("BM", "BMU");
            dtCountry23.AddCountry23Row("BT", "BTN");
            dtCountry23.AddCountry23Row("BO", "BOL");
            dtCountry23.AddCountry23Row("BA", "BIH");
            dtCountry23.AddCountry23Row("BW", "BWA");
            dtCountry23.AddCountry23Row("BV", "BVT");
            dtCountry23.AddCountry23Row("BR", "BRA");
            dtCountry23.AddCountry23Row("IO", "IOT");
            dtCountry23.AddCountry23Row("BN", "BRN");
            dtCountry23.AddCountry23Row("BG", "BGR");
            dtCountry23.AddCountry23Row("BF", "BFA");
            dtCountry23.AddCountry23Row("BI", "BDI");
            dtCountry23.AddCountry23Row("KH", "KHM");
            dtCountry23.AddCountry23Row("CM", "CMR");
            dtCountry23.AddCountry23Row("CA", "CAN");
            dtCountry23.AddCountry23Row("CV", "CPV");
            dtCountry23.AddCountry23Row("KY", "CYM");
            dtCountry23.AddCountry23Row("CF", "CAF");
            dtCountry23.AddCountry23Row("TD", "TCD");
            dtCountry23.AddCountry23Row("CL", "CHL");
            dtCountry23.AddCountry23Row("CN", "CHN");
            dtCountry23.AddCountry23Row("CX", "CXR");
            dtCountry23.AddCountry23Row("CC", "CCK");
            dtCountry23.AddCountry23Row("CO", "COL");
            dtCountry23.AddCountry23Row("KM", "COM");
            dtCountry23.AddCountry23Row("CD", "COD");
            dtCountry23.AddCountry23Row("CG", "COG");
            dtCountry23.AddCountry23Row("CK", "COK");
            dtCountry23.AddCountry23Row("CR", "CRI");
            dtCountry23.AddCountry23Row("CI", "CIV");
            dtCountry23.AddCountry23Row("HR", "HRV");
            dtCountry23.AddCountry23Row("CU", "CUB");
            dtCountry23.AddCountry23Row("CY", "CYP");
            dtCountry23.AddCountry23Row("CZ", "CZE");
            dtCountry23.AddCountry23Row("DK", "DNK");
            dtCountry23.AddCountry23Row("DJ", "DJI");
            dtCountry23.AddCountry23Row("DM", "DMA");
            dtCountry23.AddCountry23Row("DO", "DOM");
            dtCountry23.AddCountry23Row("EC", "ECU");
            dtCountry23.AddCountry23Row("EG", "EGY");
            dtCountry23.AddCountry23Row("SV", "SLV");
            dtCountry23.AddCountry23Row("GQ", "GNQ");
            dtCountry23.AddCountry23Row("ER", "ERI");
            dtCountry23.AddCountry23Row("EE", "EST");
            dtCountry23.AddCountry23Row("ET", "ETH");
            dtCountry23.AddCountry23Row("FK", "FLK");
            dtCountry23.AddCountry23Row("FO", "FRO");
            dtCountry23.AddCountry23Row("FJ", "FJI");
            dtCountry23.AddCountry23Row("FI", "FIN");
            dtCountry23.AddCountry23Row("FR", "FRA");
            dtCountry23.AddCountry23Row("GF", "GUF");
            dtCountry23.AddCountry23Row("PF", "PYF");
            dtCountry23.AddCountry23Row("TF", "ATF");
            dtCountry23.AddCountry23Row("GA", "GAB");
            dtCountry23.AddCountry23Row("GM", "GMB");
            dtCountry23.AddCountry23Row("GE", "GEO");
            dtCountry23.AddCountry23Row("DE", "DEU");
            dtCountry23.AddCountry23Row("GH", "GHA");
            dtCountry23.AddCountry23Row("GI", "GIB");
            dtCountry23.AddCountry23Row("GR", "GRC");
            dtCountry23.AddCountry23Row("GL", "GRL");
            dtCountry23.AddCountry23Row("GD", "GRD");
            dtCountry23.AddCountry23Row("GP", "GLP");
            dtCountry23.AddCountry23Row("GU", "GUM");
            dtCountry23.AddCountry23Row("GT", "GTM");
            dtCountry23.AddCountry23Row("GN", "GIN");
            dtCountry23.AddCountry23Row("GW", "GNB");
            dtCountry23.AddCountry23Row("GY", "GUY");
            dtCountry23.AddCountry23Row("HT", "HTI");
            dtCountry23.AddCountry23Row("HM", "HMD");
            dtCountry23.AddCountry23Row("HN", "HND");
            dtCountry23.AddCountry23Row("HK", "HKG");
            dtCountry23.AddCountry23Row("HU", "HUN");
            dtCountry23.AddCountry23Row("IS", "ISL");
            dtCountry23.AddCountry23Row("IN", "IND");
            dtCountry23.AddCountry23Row("ID", "IDN");
            dtCountry23.AddCountry23Row("IR", "IRN");
            dtCountry23.AddCountry23Row("IQ", "IRQ");
            dtCountry23.AddCountry23Row("IE", "IRL");
            dtCountry23.AddCountry23Row("IL", "ISR");
            dtCountry23.AddCountry23Row("IT", "ITA");
            dtCountry23.AddCountry23Row("JM", "JAM");
            dtCountry23.AddCountry23Row("JP", "JPN");
            dtCountry23.AddCountry23Row("JO", "JOR");
            dtCountry23.AddCountry23Row("KZ", "KAZ");
            dtCountry23.AddCountry23Row("KE", "KEN");
            dtCountry23.AddCountry23Row("KI", "KIR");
            dtCountry23.AddCountry23Row("KP", "PRK");
            dtCountry23.AddCountry23Row("KR", "KOR");
            dtCountry23.AddCountry23Row("KW", "KWT");
            dtCountry23.AddCountry23Row("KG", "KGZ");
            dtCountry23.AddCountry23Row("LA", "LAO");
            dtCountry23.AddCountry23Row("LV", "LVA");
            dtCountry23.AddCountry23Row("LB", "LBN");
            dtCountry23.AddCountry23Row("LS", "LSO");
            dtCountry23.AddCountry23Row("LR", "LBR");
            dtCountry23.AddCountry23Row("LY", "LBY");
            dtCountry23.AddCountry23Row("LI", "LIE");
            dtCountry23.AddCountry23Row("LT", "LTU");
            dtCountry23.AddCountry23Row("LU", "LUX");
            dtCountry23.AddCountry23Row("MO", "MAC");
            dtCountry23.AddCountry23Row("MK", "MKD");
            dtCountry23.AddCountry23Row("MG", "MDG");
            dtCountry23.AddCountry23Row("MW", "MWI");
            dtCountry23.AddCountry23Row("MY", "MYS");
            dtCountry23.AddCountry23Row("MV", "MDV");
            dtCountry23.AddCountry23Row("ML", "MLI");
            dtCountry23.AddCountry23Row("MT", "MLT");
            dtCountry23.AddCountry23Row("MH", "MHL");
            dtCountry23.AddCountry23Row("MQ", "MTQ");
            dtCountry23.AddCountry23Row("MR", "MRT");
            dtCountry23.AddCountry23Row("MU", "MUS");
            dtCountry23.AddCountry23Row("YT", "MYT");
            dtCountry23.AddCountry23Row("MX", "MEX");
            dtCountry23.AddCountry23Row("FM", "FSM");
            dtCountry23.AddCountry23Row("MD", "MDA");
            dtCountry23.AddCountry23Row("MC", "MCO");
            dtCountry23.AddCountry23Row("MN", "MNG");
            dtCountry23.AddCountry23Row("MS", "MSR");
            dtCountry23.AddCountry23Row("MA", "MAR");
            dtCountry23.AddCountry23Row("MZ", "MOZ");
            dtCountry23.AddCountry23Row("MM", "MMR");
            dtCountry23.AddCountry23Row("NA", "NAM");
            dtCountry23.AddCountry23Row("NR", "NRU");
            dtCountry23.AddCountry23Row("NP", "NPL");
            dtCountry23.AddCountry23Row("NL", "NLD");
            dtCountry23.AddCountry23Row("AN", "ANT");
            dtCountry23.AddCountry23Row("NC", "NCL");
            dtCountry23.AddCountry23Row("NZ", "NZL");
            dtCountry23.AddCountry23Row("NI", "NIC");
            dtCountry23.AddCountry23Row("NE", "NER");
            dtCountry23.AddCountry23Row("NG", "NGA");
            dtCountry23.AddCountry23Row("NU", "NIU");
            dtCountry23.AddCountry23Row("NF", "NFK");
            dtCountry23.AddCountry23Row("MP", "MNP");
            dtCountry23.AddCountry23Row("NO", "NOR");
            dtCountry23.AddCountry23Row("OM", "OMN");
            dtCountry23.AddCountry23Row("PK", "PAK");
            dtCountry23.AddCountry23Row("PW", "PLW");
            dtCountry23.AddCountry23Row("PS", "PSE");
            dtCountry23.AddCountry23Row("PA", "PAN");
            dtCountry23.AddCountry23Row("PG", "PNG");
            dtCountry23.AddCountry23Row("PY", "PRY");
            dtCountry23.AddCountry23Row("PE", "PER");
            dtCountry23.AddCountry23Row("PH", "PHL");
            dtCountry23.AddCountry23Row("PN", "PCN");
            dtCountry23.AddCountry23Row("PL", "POL");
            dtCountry23.AddCountry23Row("PT", "PRT");
            dtCountry23.AddCountry23Row("PR", "PRI");
            dtCountry23.AddCountry23Row("QA", "QAT");
            dtCountry23.AddCountry23Row("RE", "REU");
            dtCountry23.AddCountry23Row("RO", "ROU");
            dtCountry23.AddCountry23Row("RU", "RUS");
            dtCountry23.AddCountry23Row("RW", "RWA");
            dtCountry23.AddCountry23Row("SH", "SHN");
            dtCountry23.AddCountry23Row("KN", "KNA");
            dtCountry23.AddCountry23Row("LC", "LCA");
            dtCountry23.AddCountry23Row("PM", "SPM");
            dtCountry23.AddCountry23Row("VC", "VCT");
            dtCountry23.AddCountry23Row("WS", "WSM");
            dtCountry23.AddCountry23Row("SM", "SMR");
            dtCountry23.AddCountry23Row("ST", "STP");
            dtCountry23.AddCountry23Row("SA", "SAU");
            dtCountry23.AddCountry23Row("SN", "SEN");
            dtCountry23.AddCountry23Row("CS", "SCG");
            dtCountry23.AddCountry23Row("SC", "SYC");
            dtCountry23.AddCountry23Row("SL", "SLE");
            dtCountry23.AddCountry23Row("SG", "SGP");
            dtCountry23.AddCountry23Row("SK", "SVK");
            dtCountry23.AddCountry23Row("SI", "SVN");
            dtCountry23.AddCountry23Row("SB", "SLB");
            dtCountry23.AddCountry23Row("SO", "SOM");
            dtCountry23.AddCountry23Row("ZA", "ZAF");
            dtCountry23.AddCountry23Row("GS", "SGS");
            dtCountry23.AddCountry23Row("ES", "ESP");
            dtCountry23.AddCountry23Row("LK", "LKA");
            dtCountry23.AddCountry23Row("SD", "SDN");
            dtCountry23.AddCountry23Row("SR", "SUR");
            dtCountry23.AddCountry23Row("SJ", "SJM");
            dtCountry23.AddCountry23Row("SZ", "SWZ");
            dtCountry23.AddCountry23Row("SE", "SWE");
            dtCountry23.AddCountry23Row("CH", "CHE");
            dtCountry23.AddCountry23Row("SY", "SYR");
            dtCountry23.AddCountry23Row("TW", "TWN");
            dtCountry23.AddCountry23Row("TJ", "TJK");
            dtCountry23.AddCountry23Row("TZ", "TZA");
            dtCountry23.AddCountry23Row("TH", "THA");
            dtCountry23.AddCountry23Row("TL", "TLS");
            dtCountry23.AddCountry23Row("TG", "TGO");
            dtCountry23.AddCountry23Row("TK", "TKL");
            dtCountry23.AddCountry23Row("TO", "TON");
            dtCountry23.AddCountry23Row("TT", "TTO");
            dtCountry23.AddCountry23Row("TN", "TUN");
            dtCountry23.AddCountry23Row("TR", "TUR");
            dtCountry23.AddCountry23Row("TM", "TKM");
            dtCountry23.AddCountry23Row("TC", "TCA");
            dtCountry23.AddCountry23Row("TV", "TUV");
            dtCountry23.AddCountry23Row("UG", "UGA");
            dtCountry23.AddCountry23Row("UA", "UKR");
            dtCountry23.AddCountry23Row("AE", "ARE");
            dtCountry23.AddCountry23Row("GB", "GBR");
            dtCountry23.AddCountry23Row("US", "USA");
            dtCountry23.AddCountry23Row("UM", "UMI");
            dtCountry23.AddCountry23Row("UY", "URY");
            dtCountry23.AddCountry23Row("UZ", "UZB");
            dtCountry23.AddCountry23Row("VU", "VUT");
            dtCountry23.AddCountry23Row("VA", "VAT");
            dtCountry23.AddCountry23Row("VE", "VEN");
            dtCountry23.AddCountry23Row("VN", "VNM");
            dtCountry23.AddCountry23Row("VG", "VGB");
            dtCountry23.AddCountry23Row("VI", "VIR");
            dtCountry23.AddCountry23Row("WF", "WLF");
            dtCountry23.AddCountry23Row("EH", "ESH");
            dtCountry23.AddCountry23Row("YE", "YEM");
            dtCountry23.AddCountry23Row("ZM", "ZMB");
            dtCountry23.AddCountry23Row("ZW", "ZWE");

        }

        /// <summary>
        /// Writes the whole c5DS dataset, settings and column mappings, to an XML file that
        /// LoadFromFile can read back.
        /// </summary>
        private void SaveToFile()
        {
            // These two calls run before the dialog opens, so their work is done even when the
            // user then cancels.
            SaveEdits();
            SaveSettings();

            SaveFileDialog sv = new SaveFileDialog();

            // The default extension is added when the user types a name without an extension.
            sv.DefaultExt = "xml";

            // Cancel or an empty name writes nothing.
            if (sv.ShowDialog() == DialogResult.OK)
            {
                if (sv.FileName != "")
                {
                    c5DS.WriteXml(sv.FileName);
                }
            }
        }

        /// <summary>
        /// Menu handler for saving the settings to a file.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveToFile();
        }

        /// <summary>
        /// Replaces the import settings in c5DS with the contents of an XML file chosen by the
        /// user.
        /// </summary>
        private void LoadFromFile()
        {
            OpenFileDialog sv = new OpenFileDialog();

            sv.DefaultExt = "xml";

            if (sv.ShowDialog() == DialogResult.OK)
            {
                if (sv.FileName != "")
                {
                    // The tables are cleared first because ReadXml adds rows to the existing data.
                    // Without this, the Rows[0] reads in the import methods could still find the
                    // old configuration ahead of the loaded one.
                    c5DS.DebtorColumns.Clear();
                    c5DS.DebtorConfig.Clear();
                    c5DS.Formats.Clear();
                    c5DS.InvoiceColumns.Clear();
                    c5DS.InvoiceConfig.Clear();
                    c5DS.InvoiceLineConfig.Clear();
                    c5DS.InvoiceLinesColumns.Clear();
                    c5DS.PriceColumns.Clear();
                    c5DS.PriceConfig.Clear();
                    c5DS.ProductColumns.Clear();
                    c5DS.ProductConfig.Clear();

                    // Reads the chosen file into c5DS. Tables that were not cleared above receive
                    // the file's rows in addition to their current ones.
                    c5DS.ReadXml(sv.FileName);
                }
            }
        }
        
        /// <summary>
        /// Menu handler for loading the settings from a file.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadFromFile();
        }

        /// <summary>
        /// Recomputes three per-debtor KPI values from invoice net sums. All periods are measured
        /// from the year start stored in the YearStart table and from the current time.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            // fdate is the stored year start, lastyearstart the same point one year earlier,
            // nowdate the current time and lastyearnow the current time one year earlier.
            DateTime fdate, lastyearstart, nowdate, lastyearnow;


            using (FinC5AdminDSTableAdapters.YearStartTableAdapter ysta = new FinC5AdminDSTableAdapters.YearStartTableAdapter())
            {
                using (FinC5AdminDS.YearStartDataTable ysdt = new FinC5AdminDS.YearStartDataTable())
                {
                    ysta.Fill(ysdt);
                    // Only the first YearStart row is used. An empty table makes ysdt[0] throw,
                    // and the handler stops before any KPI is written.
                    fdate = ysdt[0].StartTime;
                }
            }

            // For example, if the year start was eleven months ago, LastYear covers the twelve
            // months before it, YTD covers the eleven months since, and YTD_LastYear covers the
            // same eleven months one year earlier.
            lastyearstart = fdate.AddYears(-1);

            // The current time is read once, so YTD and YTD_LastYear end at matching points one
            // year apart.
            nowdate = System.DateTime.Now;
                
            lastyearnow = nowdate.AddYears(-1);

            using (FinC5AdminDSTableAdapters.QueriesTableAdapter qta = new FinC5AdminDSTableAdapters.QueriesTableAdapter())
            {
                using (FinC5AdminDSTableAdapters.InvoiceSumsTableAdapter ists = new FinC5AdminDSTableAdapters.InvoiceSumsTableAdapter())
                {
                    using (FinC5AdminDS.InvoiceSumsDataTable idt = new FinC5AdminDS.InvoiceSumsDataTable())
                    {

                        // Fills net invoice sums per debtor for the year before fdate.
                        ists.FillByPeriod(idt, lastyearstart, fdate);

                        foreach (FinC5AdminDS.InvoiceSumsRow idr in idt.Rows)
                        {
                            if (idr.DebtorId != "")
                            {
                                // Only debtors returned by the query are written, so a debtor with
                                // no invoices in the period keeps its previous KPI value. Rows
                                // with an empty DebtorId are skipped.
                                qta.UpdateKPI_LastYear(idr.NetValue, idr.DebtorId);
                            }
                        }
                    }
                }

                // Second period: from the current year start up to now, written as the
                // year-to-date KPI.
                using (FinC5AdminDSTableAdapters.InvoiceSumsTableAdapter ists = new FinC5AdminDSTableAdapters.InvoiceSumsTableAdapter())
                {
                    using (FinC5AdminDS.InvoiceSumsDataTable idt = new FinC5AdminDS.InvoiceSumsDataTable())
                    {

                        // The fresh adapter and table in each using block keep the three periods
                        // from sharing rows.
                        ists.FillByPeriod(idt, fdate, nowdate);

                        foreach (FinC5AdminDS.InvoiceSumsRow idr in idt.Rows)
                        {
                            if (idr.DebtorId != "")
                            {
                                qta.UpdateKPI_YTD(idr.NetValue, idr.DebtorId);
                            }
                        }
                    }
                }

                // Third period: the stretch of last year that matches the current year-to-date,
                // for comparison with UpdateKPI_YTD.
                using (FinC5AdminDSTableAdapters.InvoiceSumsTableAdapter ists = new FinC5AdminDSTableAdapters.InvoiceSumsTableAdapter())
                {
                    using (FinC5AdminDS.InvoiceSumsDataTable idt = new FinC5AdminDS.InvoiceSumsDataTable())
                    {

                        // The period runs from lastyearstart to lastyearnow, both exactly one year
                        // before fdate and nowdate.
                        ists.FillByPeriod(idt, lastyearstart, lastyearnow);

                        foreach (FinC5AdminDS.InvoiceSumsRow idr in idt.Rows)
                        {
                            if (idr.DebtorId != "")
                            {
                                qta.UpdateKPI_YTD_LastYear(idr.NetValue, idr.DebtorId);
                            }
                        }
                    }
                }
            }
        }
    }
}
