/*
 * Main MDI window of the management tool: it signs the user on, tracks the selected database alias
 * in shared static fields, and opens child windows for maintenance, migration and modules. Most
 * actions either open a form or hand SQL text to a new fScript window through RunScript or
 * RunScriptWithCheck. Picking an alias in the toolbar combo fires
 * barEditItemAlias_EditValueChanged, which updates Alias, tests the connection and falls back to
 * "master" on failure. The database upgrade reads the stored version, confirms with the user, then
 * runs each embedded DDL script from the next version up to CurrentDBVersion in order. Two CSV
 * imports write employee counts and turnover row by row through a table adapter.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using MultiLang;
using Microsoft.SqlServer.Management.Smo;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.UserSkins;
using DevExpress.XtraTabbedMdi;
using DevExpress.LookAndFeel;
using CRMManager.Wizards;
using DevExpress.XtraNavBar;
using System.Data;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;

namespace CRMManager
{
    public partial class FMain : DevExpress.XtraEditors.XtraForm
    {
        #region "Fields"
        /// <summary>
        /// Static fields are shared across the whole program, so other forms and helpers read and
        /// write them directly; changing a default here changes what the logon and connection code
        /// start with.
        /// </summary>
        public static string UserName = "";
        public static string pv = "";
        /// <summary>
        /// Default SQL Server instance: the local machine's named instance SQLEXPRESS, in the usual
        /// backslash form.
        /// </summary>
        public static string ServerAndInstance = @".\SQLEXPRESS";
        public static bool UseIntegratedSec = true;
        /// <summary>
        /// Currently selected database alias; kept in step with the toolbar combo by
        /// barEditItemAlias_EditValueChanged, and an empty string means no database is selected.
        /// </summary>
        public static string Alias = "CCRMDB";
        public static string AliasImport = "";
        /// <summary>
        /// Created empty in the constructor; GetAliases copies its entries into the toolbar combo
        /// after utilities.GetAliases reports success.
        /// </summary>
        public static List<string> aliases;
        /// <summary>
        /// Target schema version for upgrades; it must equal the last script UpgradeDatabase runs
        /// (DDL6018), otherwise the equality check in navBarItem2_LinkClicked will never report the
        /// database as current.
        /// </summary>
        public static int CurrentDBVersion = 6018;
        public static string VersionSoftware = "";
        public static string VersionDatabase = "";
        /// <summary>
        /// Holds the single open import window, or null when none is open;
        /// xtraTabbedMdiManager1_PageRemoved resets it when its tab closes.
        /// </summary>
        public FormImport FFormImport = null;
        #endregion

        public FMain()
        {
            InitializeComponent();
            // Skin libraries are registered after InitializeComponent so their skins are available
            // to the look-and-feel components it creates.
            DevExpress.UserSkins.OfficeSkins.Register();
            DevExpress.UserSkins.BonusSkins.Register();
            aliases = new List<string>();
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        public void GetAliases()
        {
            // On failure the combo is cleared, so the user never picks an alias from a stale list.
            if (utilities.GetAliases())
            {
                // Clearing before refilling prevents duplicates, since this runs every time the
                // drop-down editor is shown.
                repositoryItemComboBoxAlias.Items.Clear();
                foreach (string s in aliases)
                {
                    repositoryItemComboBoxAlias.Items.Add(s);
                }
            }
            else
            {
                repositoryItemComboBoxAlias.Items.Clear();
            }
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reuses the existing import window if one is open, so only one FormImport exists at a
            // time; setting MdiParent again is harmless on an existing child.
            if (FFormImport != null)
            {
                FFormImport.MdiParent = this;
                FFormImport.Show();
            }
            else
            {
                FFormImport = new FormImport();
                FFormImport.MdiParent = this;
                FFormImport.Show();
            }
        }

        private void xtraTabbedMdiManager1_PageRemoved(object sender, MdiTabPageEventArgs e)
        {
            // Dropping the reference when the tab closes lets the next click create a fresh
            // FormImport instead of showing a disposed one.
            if (e.Page.MdiChild is FormImport) FFormImport = null;
        }

        private void FMain_Load(object sender, EventArgs e)
        {
            #region "Set version"
            // Application.ProductVersion comes from the assembly's version attributes and feeds
            // the window title set when the alias changes.
            VersionSoftware = Application.ProductVersion;
            #endregion

            //check commandline for /PE
            bool foundPE = false;
            // GetCommandLineArgs includes the executable path as its first element; the match is
            // case-insensitive, so "/PE" and "/pe" both count.
            foreach (string s in System.Environment.GetCommandLineArgs())
            {
                if (s.ToLower()=="/pe")
                {
                    foundPE = true;
                }
            }
            if (!foundPE)
            {
                // Without /pe the user must sign on first; cancelling the logon closes the main
                // form and returns before any database is touched.
                dlgLogon dlg = new dlgLogon();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    GetAliases();
                }
                else
                {
                    this.Close();
                    return;
                }
                // Selecting the remembered alias sets the combo, which in turn fires the alias
                // change handler and tests the connection.
                if (Alias != "") ChangeConnectedDB(Alias);
                // Items[0] is barSubItem1, the first item added to barManager1 in
                // InitializeComponent; its menu items are merged with those of MDI children.
                barManager1.Items[0].MergeType = BarMenuMerge.MergeItems;
            }
            else
            {
                // In /pe mode the timer (1000 ms interval) opens the personal database wizard
                // after Load has returned and the main window is up, instead of showing the logon
                // dialog.
                timerPE.Enabled = true;
            }
        }

        private void ChangeConnectedDB(string newAlias)
        {
            // An alias found in the list is selected directly; an unknown non-empty alias gets a
            // notice and a switch to "master", and an empty alias does nothing.
            if (aliases.IndexOf(newAlias) > -1)
            {
                barEditItemAlias.EditValue = newAlias;
            }
            else
            {
                if (newAlias != "")
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ml.ml_string(146, "This database does not seem to be a CRM database") + ". Connecting to master database.", ml.ml_string(147, "Not a CRM database"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Assigning EditValue re-enters barEditItemAlias_EditValueChanged; any
                    // exception from that is swallowed so loading continues.
                    try
                    { barEditItemAlias.EditValue = "master"; }
                    catch { }
                }
            }
        }

        private void navBarItem1_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            fScript fs = new fScript();
            fs.MdiParent = this;
            // The cast assumes the radio group's values are bool; the designer starts the editor
            // at true, so SQLCMD-mode scripting is the default.
            fs.UseSqlCmd = (bool)barEditItemUseSqlCmd.EditValue;
            fs.Show();
        }

        private void navBarItemMigrate_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Migration needs a selected database; with an empty Alias the user is told to create
            // one first and no window opens.
            if (Alias != "")
            {
                if (FFormImport != null)
                {
                    FFormImport.MdiParent = this;
                    FFormImport.Show();
                }
                else
                {
                    FFormImport = new FormImport();
                    FFormImport.MdiParent = this;
                    FFormImport.Show();
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Please create a database before migrating.", "No database", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void navBarItem2_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            CRMManager.MainDSTableAdapters.DBVersionTableAdapter ta = new MainDSTableAdapters.DBVersionTableAdapter();
            MainDS.DBVersionDataTable dbvDT = new MainDS.DBVersionDataTable();
            ta.Fill(dbvDT);
            // Only the first row of the version table is read; an empty table makes Rows[0] throw.
            // Versions below 6001 are treated as 6001, the oldest case UpgradeDatabase knows.
            int DBVersion = (int)dbvDT.Rows[0]["VersionNo"];
            if (DBVersion < 6001) DBVersion = 6001;
            // Three outcomes: equal reports nothing to do, lower asks for confirmation and
            // upgrades, higher falls through with no message at all. Example: stored 6014 asks to
            // confirm "6014 to 6018", then UpgradeDatabase(6014) runs DDL6015 through DDL6018.
            if (DBVersion == CurrentDBVersion)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ml.ml_string(76, "No need to upgrade database as it is on par with the version of this CRM Manager"),
                    ml.ml_string(77, "No need to upgrade"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (DBVersion < CurrentDBVersion)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show(ml.ml_string(78, "Please confirm the upgrade from ") +
                    DBVersion.ToString() + ml.ml_string(79, " to ") + CurrentDBVersion.ToString(), ml.ml_string(80, "Please confirm"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    UpgradeDatabase(DBVersion);
                }
            } 
        }

        /// <summary>
        /// Runs every script from DBVersion+1 up to 6018 in ascending order, each in its own
        /// fScript window. Scripts up to DDL6008 run unconditionally with no result checked; from
        /// DDL6009 on each runs only while the previous checked run returned true, so the first
        /// failure stops the rest of the chain. A version outside 6001..6017 matches no case and
        /// nothing runs. Adding a version means appending its script to every case, adding a case
        /// for the old top version and raising CurrentDBVersion.
        /// </summary>
        private void UpgradeDatabase(int DBVersion)
        {
            // Read once so every script in the chain uses the same SQLCMD setting even if the
            // toggle changes mid-upgrade.
            bool withSqlCmd = (bool)barEditItemUseSqlCmd.EditValue;
            // Starts true, which is why the cases for 6015 to 6017 can begin with "if (lResult)"
            // and still run their first script.
            bool lResult = true;

            switch (DBVersion)
            {
                // Example: from 6001 the seven unchecked scripts 6002..6008 run first, then ten
                // checked ones 6009..6018.
                case 6001:
                    RunScript(Properties.Resources.DDL6002, withSqlCmd);
                    RunScript(Properties.Resources.DDL6003, withSqlCmd);
                    RunScript(Properties.Resources.DDL6004, withSqlCmd);
                    RunScript(Properties.Resources.DDL6005, withSqlCmd);
                    RunScript(Properties.Resources.DDL6006, withSqlCmd);
                    RunScript(Properties.Resources.DDL6007, withSqlCmd);
                    RunScript(Properties.Resources.DDL6008, withSqlCmd);
                    lResult = RunScriptWithCheck(Properties.Resources.DDL6009, 6009, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6010, 6010, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6011, 6011, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6012, 6012, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6013, 6013, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6014, 6014, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6015, 6015, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6016, 6016, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6017, 6017, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6018, 6018, withSqlCmd);
                    break;
                case 6002:
                    RunScript(Properties.Resources.DDL6003, withSqlCmd);
                    RunScript(Properties.Resources.DDL6004, withSqlCmd);
                    RunScript(Properties.Resources.DDL6005, withSqlCmd);
                    RunScript(Properties.Resources.DDL6006, withSqlCmd);
                    RunScript(Properties.Resources.DDL6007, withSqlCmd);
                    RunScript(Properties.Resources.DDL6008, withSqlCmd);
                    lResult = RunScriptWithCheck(Properties.Resources.DDL6009, 6009, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6010, 6010, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6011, 6011, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6012, 6012, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6013, 6013, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6014, 6014, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6015, 6015, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6016, 6016, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6017, 6017, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6018, 6018, withSqlCmd);
                    break;
                case 6003:
                    RunScript(Properties.Resources.DDL6004, withSqlCmd);
                    RunScript(Properties.Resources.DDL6005, withSqlCmd);
                    RunScript(Properties.Resources.DDL6006, withSqlCmd);
                    RunScript(Properties.Resources.DDL6007, withSqlCmd);
                    RunScript(Properties.Resources.DDL6008, withSqlCmd);
                    lResult = RunScriptWithCheck(Properties.Resources.DDL6009, 6009, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6010, 6010, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6011, 6011, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6012, 6012, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6013, 6013, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6014, 6014, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6015, 6015, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6016, 6016, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6017, 6017, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6018, 6018, withSqlCmd);
                    break;
                case 6004:
                    RunScript(Properties.Resources.DDL6005, withSqlCmd);
                    RunScript(Properties.Resources.DDL6006, withSqlCmd);
                    RunScript(Properties.Resources.DDL6007, withSqlCmd);
                    RunScript(Properties.Resources.DDL6008, withSqlCmd);
                    lResult = RunScriptWithCheck(Properties.Resources.DDL6009, 6009, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6010, 6010, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6011, 6011, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6012, 6012, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6013, 6013, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6014, 6014, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6015, 6015, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6016, 6016, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6017, 6017, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6018, 6018, withSqlCmd);
                    break;
                case 6005:
                    RunScript(Properties.Resources.DDL6006, withSqlCmd);
                    RunScript(Properties.Resources.DDL6007, withSqlCmd);
                    RunScript(Properties.Resources.DDL6008, withSqlCmd);
                    lResult = RunScriptWithCheck(Properties.Resources.DDL6009, 6009, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6010, 6010, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6011, 6011, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6012, 6012, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6013, 6013, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6014, 6014, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6015, 6015, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6016, 6016, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6017, 6017, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6018, 6018, withSqlCmd);
                    break;
                case 6006:
                    RunScript(Properties.Resources.DDL6007, withSqlCmd);
                    RunScript(Properties.Resources.DDL6008, withSqlCmd);
                    lResult = RunScriptWithCheck(Properties.Resources.DDL6009, 6009, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6010, 6010, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6011, 6011, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6012, 6012, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6013, 6013, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6014, 6014, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6015, 6015, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6016, 6016, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6017, 6017, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6018, 6018, withSqlCmd);
                    break;
                case 6007:
                    RunScript(Properties.Resources.DDL6008, withSqlCmd);
                    lResult = RunScriptWithCheck(Properties.Resources.DDL6009, 6009, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6010, 6010, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6011, 6011, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6012, 6012, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6013, 6013, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6014, 6014, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6015, 6015, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6016, 6016, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6017, 6017, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6018, 6018, withSqlCmd);
                    break;
                // From 6008 on, every script in the chain is a checked one.
                case 6008:
                    lResult = RunScriptWithCheck(Properties.Resources.DDL6009, 6009, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6010, 6010, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6011, 6011, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6012, 6012, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6013, 6013, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6014, 6014, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6015, 6015, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6016, 6016, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6017, 6017, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6018, 6018, withSqlCmd);
                    break;
                case 6009:
                    lResult = RunScriptWithCheck(Properties.Resources.DDL6010, 6010, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6011, 6011, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6012, 6012, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6013, 6013, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6014, 6014, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6015, 6015, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6016, 6016, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6017, 6017, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6018, 6018, withSqlCmd);
                    break;
                case 6010:
                    lResult = RunScriptWithCheck(Properties.Resources.DDL6011, 6011, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6012, 6012, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6013, 6013, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6014, 6014, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6015, 6015, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6016, 6016, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6017, 6017, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6018, 6018, withSqlCmd);
                    break;
                case 6011:
                    lResult = RunScriptWithCheck(Properties.Resources.DDL6012, 6012, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6013, 6013, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6014, 6014, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6015, 6015, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6016, 6016, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6017, 6017, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6018, 6018, withSqlCmd);
                    break;
                case 6012:
                    lResult = RunScriptWithCheck(Properties.Resources.DDL6013, 6013, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6014, 6014, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6015, 6015, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6016, 6016, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6017, 6017, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6018, 6018, withSqlCmd);
                    break;
                case 6013:
                    lResult = RunScriptWithCheck(Properties.Resources.DDL6014, 6014, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6015, 6015, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6016, 6016, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6017, 6017, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6018, 6018, withSqlCmd);
                    break;
                case 6014:
                    lResult = RunScriptWithCheck(Properties.Resources.DDL6015, 6015, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6016, 6016, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6017, 6017, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6018, 6018, withSqlCmd);
                    break;
                case 6015:
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6016, 6016, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6017, 6017, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6018, 6018, withSqlCmd);
                    break;
                case 6016:
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6017, 6017, withSqlCmd);
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6018, 6018, withSqlCmd);
                    break;
                case 6017:
                    if (lResult) lResult = RunScriptWithCheck(Properties.Resources.DDL6018, 6018, withSqlCmd);
                    break;
            }
        }

        /// <summary>
        /// Each call opens a new MDI child that shows the script run; the window is shown before
        /// UseSqlCmd is set and the script is started, and nothing is returned to the caller.
        /// </summary>
        private void RunScript(string p, bool withSqlCmd)
        {
            fScript f = new fScript();
            f.MdiParent = this;
            f.Show();
            f.UseSqlCmd = withSqlCmd;
            f.RunScript(p);
        }

        /// <summary>
        /// Same as RunScript, but passes the target version to fScript.RunScriptWithCheck and
        /// returns its bool, which UpgradeDatabase uses to decide whether to continue.
        /// </summary>
        private bool RunScriptWithCheck(string p, int Version, bool withSqlCmd)
        {
            fScript f = new fScript();
            f.MdiParent = this;
            f.Show();
            f.UseSqlCmd = withSqlCmd;
            return f.RunScriptWithCheck(p, Version);
        }

        private void navBarItemBackup_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            fBackup f = new fBackup();
            f.MdiParent = this;
            f.Show();
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the form named test as an MDI child.
            test f = new test();
            f.MdiParent = this;
            f.Show();
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Runs the embedded DDLExtendLocation script with the current SQLCMD setting.
            RunScript(Properties.Resources.DDLExtendLocation, (bool)barEditItemUseSqlCmd.EditValue);
        }

        private void navBarItemNewDB_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            CRMManager.Wizards.WizCreateDatabase w = new Wizards.WizCreateDatabase();
            // Modal, so the wizard finishes before the combo is set; it may change the static
            // Alias, and assigning it back fires the alias change handler to connect to it.
            w.ShowDialog(this);
            barEditItemAlias.EditValue = Alias;
        }

        private void barEditItemAlias_EditValueChanged(object sender, EventArgs e)
        {
            // A null EditValue gives a null Alias through the string cast. Settings are reloaded
            // before testing the connection, so the test reads current saved values.
            Alias = (string)barEditItemAlias.EditValue;
            CRMManager.Properties.Settings.Default.Reload();
            // On a failed test the combo is switched to "master", which runs this handler again
            // for that alias; exceptions from the switch are ignored.
            if (!utilities.TestConnection())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ml.ml_string(146, "This database does not seem to be a CRM database") + ". Connecting to master database.", ml.ml_string(147, "Not a CRM database"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                { barEditItemAlias.EditValue = "master"; }
                catch
                { }
            }
            // The title shows whatever VersionSoftware and VersionDatabase hold at this moment.
            this.Text = "WelnoRex Management Workbench    Version: " + VersionSoftware + "  Database version: " + VersionDatabase;
        }

        private void barEditItemAlias_ShowingEditor(object sender, DevExpress.XtraBars.ItemCancelEventArgs e)
        {
            // Reloads the alias list each time the combo's editor opens, so newly created
            // databases appear without restarting.
            GetAliases();
        }

        private void navBarItemUserMgmt_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            fUserMgmt f = new fUserMgmt();
            // Shown modally and without an MDI parent, so it blocks the main window until closed.
            f.ShowDialog();
        }

        private void barButtonItemPECreate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same flow as navBarItemNewDB_LinkClicked, using the personal database wizard.
            WizCreatePersonalDatabase w = new WizCreatePersonalDatabase();
            w.ShowDialog();
            barEditItemAlias.EditValue = Alias;
        }

        private void navBarItemScriptWeightNormal_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // The two score-priority items each run one embedded script; running the other one
            // later is how the setting is switched back.
            RunScript(Properties.Resources.DDLAllScorePriority, (bool)barEditItemUseSqlCmd.EditValue);
        }

        private void navBarItemScriptWeightHigh_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            RunScript(Properties.Resources.DDLHighScorePriority, (bool)barEditItemUseSqlCmd.EditValue);
        }

        private void navBarItemUtils_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            FUtilities f = new FUtilities();
            f.MdiParent = this;
            f.Show();
        }

        private void barManager1_Merge(object sender, BarManagerMergeEventArgs e)
        {

        }

        private void navBarItem3_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Shown without MdiParent, so it opens as a separate top-level window rather than as a
            // tab.
            fPhoneCodeEdit f = new fPhoneCodeEdit();
            f.Show();
        }

        private void barButtonItemMergeExternal_ItemClick(object sender, ItemClickEventArgs e)
        {
            CRMManager.Wizards.fMergeExternal f = new Wizards.fMergeExternal();
            // Modal dialog from the Wizards namespace; nothing here reads its result.
            f.ShowDialog();
        }

        private void timerPE_Tick(object sender, EventArgs e)
        {
            // Disabling first makes the wizard open only once, since the modal ShowDialog keeps
            // the message loop, and so the timer, running while open.
            timerPE.Enabled = false;
            CRMManager.Wizards.WizCreatePersonalDatabase w = new Wizards.WizCreatePersonalDatabase();
            w.ShowDialog();
        }

        private void navBarItemFullTextOn_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Runs the embedded full-text setup script; the matching Off item removes it after
            // confirmation.
            RunScript(Properties.Resources.DDLFullText, (bool)barEditItemUseSqlCmd.EditValue);
        }

        private void navBarItemFullTextOff_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Only OK proceeds; Cancel or closing the box leaves the catalog as it is.
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Please confirm dropping the Full Text Catalog. If you later decide to enable Full Text Search again, building the catalog may take hours.", "Please confirm",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                RunScript(Properties.Resources.DDLFullTextRemove, (bool)barEditItemUseSqlCmd.EditValue);
            }
        }

        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Please confirm deleting Trade Codes on all companies.", "Please confirm",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Deletes every row of ccrm.CompanyNace after confirmation. Each GO must stand on
                // its own line, which the Environment.NewLine joins ensure, because GO is a batch
                // separator handled by the script runner and not a T-SQL statement.
                RunScript("delete from ccrm.CompanyNace" +
                    Environment.NewLine +
                    "GO" +
                    Environment.NewLine +
                    "PRINT N'CompanyNace data removed'" +
                    Environment.NewLine +
                    "GO", (bool)barEditItemUseSqlCmd.EditValue);
            }
        }

        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Changes 'Appl' link ends to 'Cont', first on ToType and then on FromType. The NOT
            // EXISTS clause skips a row when a link with the same ids, relation and other end
            // already exists with 'Cont', so the update cannot create an identical duplicate; such
            // 'Appl' rows are left as they are. No confirmation is asked.
            RunScript("update ccrm.Links set ToType = 'Cont' where ToType = 'Appl' AND NOT EXISTS (select * from ccrm.Links l2 where l2.ToId = Links.ToId AND l2.FromId = Links.FromId AND l2.RelationName = Links.RelationName AND l2.FromType = Links.FromType AND l2.ToType = 'Cont')" +
            Environment.NewLine +
            "GO" +
            Environment.NewLine +

            "update ccrm.Links set FromType = 'Cont' where FromType = 'Appl' AND NOT EXISTS (select * from ccrm.Links l2 where l2.ToId = Links.ToId AND l2.FromId = Links.FromId AND l2.RelationName = Links.RelationName AND l2.ToType = Links.ToType AND l2.FromType = 'Cont')" +
                    Environment.NewLine +
                    "GO" +
                    Environment.NewLine +
                    "PRINT N'Links converted'" +
                    Environment.NewLine +
                    "GO", (bool)barEditItemUseSqlCmd.EditValue);
        }

        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Please confirm deleting foreign keys. Only do so if advised by CWelnoRex.", "Please confirm",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // One ALTER TABLE drops both foreign keys on ccrm.Occupation; if either constraint
                // is missing the statement fails as a whole.
                RunScript("ALTER TABLE [ccrm].[Occupation] DROP CONSTRAINT [FK_Occupation_Company], CONSTRAINT [FK_Occupation_Contact]" +
                    Environment.NewLine +
                    "GO" +
                    Environment.NewLine +
                    "PRINT N'Foreign keys removed'" +
                    Environment.NewLine +
                    "GO", (bool)barEditItemUseSqlCmd.EditValue);
            }
        }

        private void barButtonItem6_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            // Copies each contact's Mail to its occupation records and then blanks the contact's
            // Mail. Each UpdateOccupationMail call goes to the database at once, while the blanked
            // contact rows are written only by the single Update after the loop, so a failure in
            // that Update leaves occupations already changed but contacts still holding their
            // mail.
            CRMManager.DBDirectTableAdapters.QueriesTableAdapter qta = new DBDirectTableAdapters.QueriesTableAdapter();
            CRMManager.DBDirectTableAdapters.ContactTableAdapter cta = new DBDirectTableAdapters.ContactTableAdapter();
            DBDirect.ContactDataTable cdt = new DBDirect.ContactDataTable();
            cta.Fill(cdt);
            foreach (DBDirect.ContactRow cr in cdt.Rows)
            {
                qta.UpdateOccupationMail(cr.Mail, cr.ContactId);
                cr.Mail = "";
            }
            // Writes back every contact row modified in the loop in one adapter call.
            cta.Update(cdt);

        }

        private void barButtonItem6_ItemClick_2(object sender, ItemClickEventArgs e)
        {
            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string fileName = saveFileDialog1.FileName;
                    // Adds ".sql" only when the chosen name has no extension, e.g. "newdb" becomes
                    // "newdb.sql" while "newdb.txt" is kept.
                    if (System.IO.Path.GetExtension(fileName) == "") fileName = System.IO.Path.ChangeExtension(fileName, "sql");
                    using (StreamWriter stream = new StreamWriter(fileName))
                    {
                        // Writes the embedded CreateDB script text as is, so it can be run outside
                        // this tool.
                        stream.Write(Properties.Resources.CreateDB);

                        stream.Flush();
                        stream.Close();
                    }
                }
            }

        }

        private void navBarItemDocumentIndexing_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // The three module windows are shown as owned modeless windows, not MDI tabs, so they
            // stay above the main form.
            ModuleManagement.FullTextMgmtcs f = new ModuleManagement.FullTextMgmtcs();
            f.Show(this);
        }

        private void navBarItemC5File_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            ModuleManagement.C5File.C5File f = new ModuleManagement.C5File.C5File();
            f.Show(this);
        }

        private void navBarItemC5SQL_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            ModuleManagement.C5SQL.C5SQL f = new ModuleManagement.C5SQL.C5SQL();
            f.Show(this);
        }

        private void barButtonItemMigrator_ItemClick(object sender, ItemClickEventArgs e)
        {
            Process p = new Process();
            // Looks for migrator.exe next to this program; Process.Start throws if the file is not
            // there.
            p.StartInfo.FileName = System.IO.Path.Combine(Application.StartupPath, "migrator.exe");
            p.Start();
        }

        private void barButtonItem7_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            // Imports employee counts from a semicolon-separated file: column 0 is the count and
            // column 1 the record id.
            OpenFileDialog of = new OpenFileDialog();
            of.Title = "Udpeg fil med antal ansatte";
            if (of.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string cFile = of.FileName;
                // Only names whose extension contains "csv" in any letter case are processed; any
                // other file is ignored without a message.
                if (Path.GetExtension(cFile).ToLower().Contains("csv"))
                {
                    // FieldDelimiter is static, so the setting stays in effect for later
                    // FileParser users in this process.
                    FileParser.FileParser.FieldDelimiter = ';';
                    // The whole file is read into memory with UTF-7 decoding and parsed into a
                    // DataTable in one step.
                    TextReader tr = new StreamReader(cFile,System.Text.Encoding.UTF7);
                    System.Data.DataTable dt =  FileParser.FileParser.Parse(tr.ReadToEnd());
                    tr.Close();

                    //Delete first row that indicates from where data are coming
                    dt.Rows[0].Delete();

                    // i counts rows written and drives the status bar; failed counts rows that
                    // threw and were not the deleted first row.
                    int i = 0;
                    int failed = 0;

                    MainDSTableAdapters.QueriesTableAdapter qta = new MainDSTableAdapters.QueriesTableAdapter();
                    foreach(DataRow r in dt.Rows)
                    {
                      try{
                        int ccrmid  = Convert.ToInt32(r[1]);
                        int ansatte = Convert.ToInt32(r[0]);
                        // Rows reach the database one at a time, so an error in row 50 leaves rows
                        // 1 to 49 already updated.
                        qta.UpdateNumEmployees(ccrmid, ansatte);
                        i++;
                        barStaticItem1.Caption = i.ToString();
                        // DoEvents lets the status bar repaint with the running count during a
                        // long import, and also lets other UI events run meanwhile.
                        Application.DoEvents();
                      }
                      catch { if (r.RowState != DataRowState.Deleted) failed++; }
                     
                    }
                    // Example: a first source row plus 100 data rows, two with non-numeric counts,
                    // ends with i = 98 and "Finished! 2 rows were not imported."
                    XtraMessageBox.Show(failed == 0 ? "Finished!" : "Finished! " + failed.ToString() + " rows were not imported.");
                    
                    
                }

            }

        }

        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {

            OpenFileDialog of = new OpenFileDialog();
            // Imports turnover from a semicolon-separated file; unlike the employee import, column
            // 0 is the record id and column 1 the amount.
            of.Title = "Udpeg fil med omsætning";
            if (of.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string cFile = of.FileName;
                // Same gate as the employee import: the extension must contain "csv" or nothing
                // happens.
                if (Path.GetExtension(cFile).ToLower().Contains("csv"))
                {
                    // Same static delimiter setting and UTF-7 whole-file read as the employee
                    // import.
                    FileParser.FileParser.FieldDelimiter = ';';
                    TextReader tr = new StreamReader(cFile, System.Text.Encoding.UTF7);
                    System.Data.DataTable dt = FileParser.FileParser.Parse(tr.ReadToEnd());
                    tr.Close();

                    //Delete first row that indicates from where data are coming
                    dt.Rows[0].Delete();


                    // Created once and reused for every row of the file.
                    MainDSTableAdapters.QueriesTableAdapter qta = new MainDSTableAdapters.QueriesTableAdapter();
                    int i = 0;
                    int failed = 0;
                    foreach (DataRow r in dt.Rows)
                    {
                    try{
                        // Convert.ToDecimal parses with the current culture, so decimal and
                        // thousands separators in the file must follow the machine's regional
                        // settings.
                        decimal omsat = Convert.ToDecimal(r[1]);
                        int ccrmid = Convert.ToInt32(r[0]);
                        qta.UpdateTurnOver(omsat, ccrmid);
                        i++;
                        barStaticItem1.Caption = i.ToString();
                        Application.DoEvents();
                    }
                    catch { if (r.RowState != DataRowState.Deleted) failed++; }
                    
                    }

                    // Reports the same summary as the employee import; successful rows are already
                    // written whatever the count.
                    XtraMessageBox.Show(failed == 0 ? "Finished!" : "Finished! " + failed.ToString() + " rows were not imported.");
                    


                }

            }

        }
    }
}
