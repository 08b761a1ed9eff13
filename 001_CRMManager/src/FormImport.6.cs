using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CRMManager.CASHNET2DataSetTableAdapters;

namespace CRMManager
{
    public partial class FormImport
    {
        // Under Mono, an MDI child that closes itself in Load (the file dialog cancelled) still gets
        // LocationChanged once Load returns, and Mono's MDI code then fails on the closed form.
        protected override void OnLocationChanged(EventArgs e)
        {
            if (!IsDisposed) base.OnLocationChanged(e);
        }

        /// <summary>
        /// Rows that failed, counted over every step run since the form opened.
        /// </summary>
        private int ExCount;

        /// <summary>
        /// Starts an entry in the log: a step's title or a time stamp.
        /// </summary>
        private void LogText(string text)
        {
            this.memoEdit1.SelectionStart = this.memoEdit1.Text.Length;
            this.memoEdit1.SelectedText = text + System.Environment.NewLine;
        }

        /// <summary>
        /// Ends the entry LogText started, once its step is through.
        /// </summary>
        private void CheckText()
        {
            this.memoEdit1.SelectionStart = this.memoEdit1.Text.Length;
            this.memoEdit1.SelectedText = "Done" + System.Environment.NewLine + System.Environment.NewLine;
        }

        /// <summary>
        /// Adds the countries the system knows to the country table: the three-letter code that
        /// utilities.GetCountryCode gives, and the English name.
        /// </summary>
        private void InsertCountryTable()
        {
            LogText("Countries");
            progressBarControl1.Position = 0;
            CountryTableAdapter daNew = new CountryTableAdapter();
            CASHNET2DataSet.CountryDataTable dtNew = new CASHNET2DataSet.CountryDataTable();
            daNew.Fill(dtNew);
            // The countries the table holds already stay as they are.
            RegionInfo[] countries = utilities.Countries().Where(c => dtNew.Select("CountryCode = '" + c.ThreeLetterISORegionName + "'").Length == 0).ToArray();
            progressBarControl1.Properties.Maximum = countries.Length;
            foreach (RegionInfo country in countries)
            {
                try
                {
                    daNew.Insert(country.ThreeLetterISORegionName, country.EnglishName);
                }
                catch (Exception e)
                {
                    ExCount += 1;
                    LogError(e);
                }
                progressBarControl1.Increment(1);
                Application.DoEvents();
            }
            progressBarControl1.Position = 0;
            CheckText();
        }

        /// <summary>
        /// The category steps: company categories 1 and 2 (potentials and primary relations), then the
        /// company and contact info sources.
        /// </summary>
        private void MigrateCategories()
        {
            MigratePotential();
            MigrateRelation();
            MigrateCompanyInfoSources();
            MigrateContactInfoSources();
        }
    }
}
