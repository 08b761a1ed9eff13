/*
 * Loads, edits, saves and runs SQL scripts against the database, and drives step-by-step database
 * upgrades. A script in the memo runs either through the sqlcmd tool, with temporary input and
 * output files, or in-process over SqlClient after being split into GO batches; the toolbar
 * checkbox picks the path. Both paths first clear the Messages table behind the grid, then add a
 * row per server message or output line and set _BatchFailed when a batch errors.
 * RunScriptWithCheck runs an upgrade script and then, only if no batch failed, calls a per-version
 * check that probes for a table or column the script adds and writes the version number into
 * DBVersion row Id 1. Running the script must come before the check, since the check reads the
 * flag and schema left by that run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.Data.SqlClient;
using System.IO;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Threading;

namespace CRMManager
{
    public partial class fScript : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The checkbox starts out checked in the designer, so sqlcmd is the default way of running
        /// a script until UseSqlCmd or the user changes it.
        /// </summary>
        public fScript()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Backing field for UseSqlCmd; the run methods read the checkbox, not this field.
        /// </summary>
        private bool _UseSqlCmd;
        // Set when a batch of the last run failed, so RunScriptWithCheck records no version.
        private bool _BatchFailed;

        /// <summary>
        /// Setting this also sets the checkbox, which is what actually chooses the run path. A
        /// later click on the checkbox changes the run path without changing what this getter
        /// returns.
        /// </summary>
        public bool UseSqlCmd
        {
            get { return _UseSqlCmd; }
            set 
            { 
                _UseSqlCmd = value;

                // Bind this setting to the checkbox as well
                if (_UseSqlCmd)
                {
                    barCheckItem1.Checked = true;
                }
                else
                {
                    barCheckItem1.Checked = false;
                }
            }
        }

        /// <summary>
        /// Replaces the whole memo text with the chosen file; nothing is loaded if the dialog is
        /// cancelled.
        /// </summary>
        private void barLargeButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {

                // StreamReader detects a byte order mark and otherwise reads the file as UTF-8.
                StreamReader sr = new StreamReader(openFileDialog1.FileName);
                this.memoEdit1.Text = sr.ReadToEnd();
                sr.Close();

            }

        }

        /// <summary>
        /// Puts the built-in DDL6002 script into the memo for review or running; it does not run
        /// it.
        /// </summary>
        private void barLargeButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.memoEdit1.Text = Properties.Resources.DDL6002;
        }

        /// <summary>
        /// Runs the memo text through sqlcmd when the checkbox is checked, otherwise in-process.
        /// Neither path records a database version.
        /// </summary>
        private void barLargeButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (barCheckItem1.Checked)
            {
                DoExecuteSqlCmd();
                return;
            }
            else
            {
                DoExecute();
            }
        }

        /// <summary>
        /// Runs the memo script in-process, batch by batch, on one connection opened from the
        /// application settings, collecting errors and server messages in the grid.
        /// </summary>
        private void DoExecute()
        {
            SqlConnection conn = new SqlConnection(Properties.Settings.Default.BRAREVAN2ConnectionString);
            Microsoft.SqlServer.Management.Common.ServerConnection connContext = new Microsoft.SqlServer.Management.Common.ServerConnection(conn);
            Microsoft.SqlServer.Management.Smo.Server srv = new Microsoft.SqlServer.Management.Smo.Server(connContext);

            StringCollection cmds = new StringCollection();

            // Batches are split only on an uppercase GO that stands alone on its own line, ended by
            // a CRLF line break or the end of the script, so "A\r\nGO\r\nB" gives two batches,
            // "A\r\n" and "B", and GO lines in a row or a last GO leave no GO in a batch. A
            // lowercase "go", or a GO with other text on its line, stays inside the batch.
            // Empty batches are dropped, so a script with no text runs nothing.
            cmds.AddRange(Array.FindAll(System.Text.RegularExpressions.Regex.Split(memoEdit1.Text, "(?<=^|" + Environment.NewLine + ")GO(?:" + Environment.NewLine + "|$)"), b => b.Trim() != ""));
            // One command object is reused for every batch; only its text changes between batches.
            SqlCommand cmd = conn.CreateCommand();
            // Clearing the bound Messages table empties the grid, so it shows only this run's
            // output.
            fScriptDS.Messages.Rows.Clear();
            // Reset before any batch runs so a failure from an earlier run cannot block a later
            // upgrade.
            _BatchFailed = false;
            conn.Open();
            // A new connection is built on every run, so this handler is attached once per
            // connection and messages are not listed twice.
            conn.InfoMessage += new SqlInfoMessageEventHandler(conn_InfoMessage);
            // Batches run in script order on the same open connection, so session state set by one
            // batch carries into the next. A failing batch does not stop the loop: with three
            // batches where the second fails, the first and third still run and the grid gets one
            // error row.
            foreach (string cmdText in cmds)
            {
                try
                {
                    cmd.CommandText = cmdText;
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // Marks the whole run as failed even if later batches succeed, which
                    // RunScriptWithCheck reads afterwards.
                    _BatchFailed = true;
                    // AddNewRow adds a row to the bound Messages table and focuses it, so
                    // FocusedRowHandle below addresses that new row.
                    gvErrors.AddNewRow();
                    // When an inner exception exists, its message is appended after the outer one
                    // with a space between them.
                    if (ex.InnerException != null)
                    {
                        gvErrors.SetRowCellValue(gvErrors.FocusedRowHandle, colMessage, ex.Message + " " + ex.InnerException.Message);
                    }
                    else
                    {
                        gvErrors.SetRowCellValue(gvErrors.FocusedRowHandle, colMessage, ex.Message);
                    }

                }
            }
            // Runs only when every batch has been attempted; the per-batch catch keeps batch
            // errors from skipping it.
            conn.Close();

        }

        /// <summary>
        /// Lists each informational message the server sends on the run's connection, such as PRINT
        /// output, as its own grid row. These rows do not mark the run as failed.
        /// </summary>
        void conn_InfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            gvErrors.AddNewRow();
            gvErrors.SetRowCellValue(gvErrors.FocusedRowHandle, colMessage, e.Message);
        }

        /// <summary>
        /// Adds the message text as a new grid row in the same way as conn_InfoMessage.
        /// </summary>
        void ConnectionContext_InfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            gvErrors.AddNewRow();
            gvErrors.SetRowCellValue(gvErrors.FocusedRowHandle, colMessage, e.Message);
        }

        /// <summary>
        /// Writes the memo text to the chosen file, replacing any existing content; StreamWriter
        /// writes UTF-8 without a byte order mark by default.
        /// </summary>
        private void barLargeButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                StreamWriter sw = new StreamWriter(saveFileDialog1.FileName);
                sw.Write(memoEdit1.Text);
                sw.Flush();
                sw.Close();
            }
        }

        /// <summary>
        /// Runs the given script the same way as the execute button, after showing it in the memo.
        /// It returns nothing, so the caller learns neither success nor failure, and no version is
        /// recorded.
        /// </summary>
        internal void RunScript(string p)
        {
            memoEdit1.Text = p;
            // Lets the form repaint with the new script before the run blocks the UI thread.
            Application.DoEvents();
            if (barCheckItem1.Checked)
            {
                DoExecuteSqlCmd();
                return;
            }
            else
            {
                DoExecute();
            }
        }

        /// <summary>
        /// Runs one upgrade script and returns true only when it ran with no failed batch, the
        /// version check found the expected schema object and DBVersion was updated.
        /// </summary>
        internal bool RunScriptWithCheck(string p, int Version)
        {
            // Version 6013 asks for confirmation first; choosing Cancel returns false before
            // anything is run.
            if (Version == 6013)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show(
                    "IMPORTANT: If you - before this - was using the 'High Score' way of weigthing forecasts, you will have to change to this model again (after the upgrade) using the button in the left navigator." +
                    Environment.NewLine + Environment.NewLine +
                    "Also we strongly suggest that you make a backup of the database or make certain that you already have done so." + Environment.NewLine +
                    "To make a backup now, press Cancel, and use the left navigator to start a backup process.", "READ THIS!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                {
                    return false;
                }
            }
            // A failed batch shows in the grid and stops the upgrade here, so a half-applied
            // script is never recorded as the new version. Otherwise the structure check decides.
            memoEdit1.Text = p;
            // Repaints the memo with the upgrade script before the blocking run starts.
            Application.DoEvents();
            if (barCheckItem1.Checked)
            {
                DoExecuteSqlCmd();
            }
            else
            {
                DoExecute();
            }
            // Set by whichever run path executed: a caught batch exception in-process, or an
            // output line starting with "Msg " under sqlcmd.
            if (_BatchFailed)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("The database does not seem to have been updated to version " + Version.ToString() + ".", "Upgrade error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Only versions 6009 to 6018 have a check; any other number, say 6005, falls to the
            // default and returns false even after a clean run, and DBVersion is left as it was.
            switch (Version)
            {
                case 6009:
                    return CheckforVersion6009();
                case 6010:
                    return CheckforVersion6010();
                case 6011:
                    return CheckforVersion6011();
                case 6012:
                    return CheckforVersion6012();
                case 6013:
                    return CheckforVersion6013();
                case 6014:
                    return CheckforVersion6014();
                case 6015:
                    return CheckforVersion6015();
                case 6016:
                    return CheckforVersion6016();
                case 6017:
                    return CheckForVersion6017();
                case 6018:
                    return CheckForVersion6018();
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Probes for the AdProtection column on Company, then records 6018.
        /// </summary>
        private bool CheckForVersion6018()
        {
            // AdProtection field on Company
            SqlConnection conn = new SqlConnection(Properties.Settings.Default.BRAREVAN2ConnectionString);
            // The probe only needs the SELECT to compile and run; a missing column or table makes
            // the server raise an error, which the catch turns into an upgrade error.
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT AdProtection FROM [ccrm].[Company]";
            try
            {
                conn.Open();
                // The same catch also takes a failed Open, so a connection problem is reported as
                // a database that was not updated.
                cmd.ExecuteNonQuery();
            }
            catch
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show("The database does not seem to have been updated to version 6018.", "Upgrade error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Uses the connection the probe opened; DBVersion is written only after the probe
            // succeeded.
            cmd.CommandText = "UPDATE [ccrm].DBVersion SET VersionNo = 6018 WHERE Id = 1";
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                conn.Close();
                // An error while writing the version shows the raw message and returns false,
                // leaving the schema changed but DBVersion at its previous number.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : ""), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            conn.Close();

            return true;
        }

        /// <summary>
        /// Same probe-then-record sequence as the 6018 check, testing for the AddressName column on
        /// Project.
        /// </summary>
        private bool CheckForVersion6017()
        {
            // AddressName field on Project
            SqlConnection conn = new SqlConnection(Properties.Settings.Default.BRAREVAN2ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT AddressName FROM [ccrm].[Project]";
            try
            {
                conn.Open();
                // Fails if the AddressName column or the Project table does not exist.
                cmd.ExecuteNonQuery();
            }
            catch
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show("The database does not seem to have been updated to version 6017.", "Upgrade error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Only the row with Id 1 of DBVersion holds the version; no row is inserted if it is
            // absent.
            cmd.CommandText = "UPDATE [ccrm].DBVersion SET VersionNo = 6017 WHERE Id = 1";
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : ""), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            conn.Close();
            return true;
        }

        /// <summary>
        /// Confirms version 6016 by the presence of the FaktanetId column on Company, then records
        /// 6016.
        /// </summary>
        private bool CheckforVersion6016()
        {
            SqlConnection conn = new SqlConnection(Properties.Settings.Default.BRAREVAN2ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT FaktanetId FROM [ccrm].[Company]";
            try
            {
                conn.Open();
                // An error here, from the missing column or from opening the connection, stops the
                // check before DBVersion is touched.
                cmd.ExecuteNonQuery();
            }
            catch
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show("The database does not seem to have been updated to version 6016.", "Upgrade error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Sets the stored version to 6016 in row Id 1.
            cmd.CommandText = "UPDATE [ccrm].DBVersion SET VersionNo = 6016 WHERE Id = 1";
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : ""), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            conn.Close();
            return true;
        }

        /// <summary>
        /// Confirms version 6015 by the presence of the FreelanceStatus table in the ccrm_hr
        /// schema.
        /// </summary>
        private bool CheckforVersion6015()
        {
            SqlConnection conn = new SqlConnection(Properties.Settings.Default.BRAREVAN2ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT * FROM [ccrm_hr].[FreelanceStatus]";
            try
            {
                conn.Open();
                // SELECT * reads every row of the table; only whether it raises an error matters
                // here.
                cmd.ExecuteNonQuery();
            }
            catch
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show("The database does not seem to have been updated to version 6015.", "Upgrade error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Sets the stored version to 6015 in row Id 1.
            cmd.CommandText = "UPDATE [ccrm].DBVersion SET VersionNo = 6015 WHERE Id = 1";
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : ""), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            conn.Close();
            return true;
        }

        /// <summary>
        /// Confirms version 6014 by the presence of the Service table in the ccrm_service schema.
        /// </summary>
        private bool CheckforVersion6014()
        {
            // Table ccrm_service.Service
            SqlConnection conn = new SqlConnection(Properties.Settings.Default.BRAREVAN2ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT * FROM [ccrm_service].[Service]";
            try
            {
                conn.Open();
                // An error here means the table is missing or the connection failed; either way
                // DBVersion keeps its old number.
                cmd.ExecuteNonQuery();
            }
            catch
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show("The database does not seem to have been updated to version 6014.", "Upgrade error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Sets the stored version to 6014 in row Id 1.
            cmd.CommandText = "UPDATE [ccrm].DBVersion SET VersionNo = 6014 WHERE Id = 1";
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : ""), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            conn.Close();
            return true;
        }

        /// <summary>
        /// Confirms version 6013 by the HR_CvItem table, then adjusts OrderDetail data before
        /// recording the version, and finally shows a notice about forecast weighting.
        /// </summary>
        private bool CheckforVersion6013()
        {
            SqlConnection conn = new SqlConnection(Properties.Settings.Default.BRAREVAN2ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT * FROM [ccrm_hr].[HR_CvItem]";
            try
            {
                conn.Open();
                // Only whether this raises an error matters; the data updates below depend on it
                // succeeding.
                cmd.ExecuteNonQuery();
            }
            catch
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show("The database does not seem to have been updated to version 6013.", "Upgrade error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Also set OrderDetail where Lost = 1 to Completed = 0
            cmd.CommandText = "update ccrm.OrderDetail set Completed = 0 where Lost = 1";
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : ""), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // We also need to update all OrderDetail records because the software 
            // expects to find data in all OrderDetail rows in the forecast periods
            // This is not necessarily the case for 6012 and before
            cmd.CommandText = "update ccrm.OrderDetail set PeriodId = PeriodId";
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : ""), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The version is recorded after the two OrderDetail updates above. If either of them
            // fails, DBVersion still reads 6012, so the next upgrade runs 6013 again.
            cmd.CommandText = "UPDATE [ccrm].DBVersion SET VersionNo = 6013 WHERE Id = 1";
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : ""), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            conn.Close();
            // Shown only after the version is recorded, so it appears only on a fully successful
            // 6013 upgrade.
            DevExpress.XtraEditors.XtraMessageBox.Show("Part of this upgrade involved changes to the way forecasts are weighted." + Environment.NewLine +
                "Following this all existing forecast items was updated to ensure compliance with business rules." + Environment.NewLine + 
                "Please take a look at some of your forecast data to make certain that you do not have to adjust manually." + Environment.NewLine + 
                "IMPORTANT: If you - before this - was using the 'High Score' way of weigthing forecasts, you will have to change to this model again (after this) using the button in the left navigator.", "READ THIS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return true;
        }

        /// <summary>
        /// Confirms version 6012 by the presence of the CampaignAcceptReason table in the ccrm
        /// schema.
        /// </summary>
        private bool CheckforVersion6012()
        {
            SqlConnection conn = new SqlConnection(Properties.Settings.Default.BRAREVAN2ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT * FROM [ccrm].[CampaignAcceptReason]";
            try
            {
                conn.Open();
                // An error here stops the check before DBVersion is touched.
                cmd.ExecuteNonQuery();
            }
            catch
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show("The database does not seem to have been updated to version 6012.", "Upgrade error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Sets the stored version to 6012 in row Id 1.
            cmd.CommandText = "UPDATE [ccrm].DBVersion SET VersionNo = 6012 WHERE Id = 1";
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : ""), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            conn.Close();
            return true;
        }

        /// <summary>
        /// Confirms version 6011 by the presence of the OrderLineDimension1 table in the ccrm
        /// schema.
        /// </summary>
        private bool CheckforVersion6011()
        {
            SqlConnection conn = new SqlConnection(Properties.Settings.Default.BRAREVAN2ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT * FROM [ccrm].[OrderLineDimension1]";
            try
            {
                conn.Open();
                // An error here stops the check before DBVersion is touched.
                cmd.ExecuteNonQuery();
            }
            catch
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show("The database does not seem to have been updated to version 6011.", "Upgrade error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Sets the stored version to 6011 in row Id 1.
            cmd.CommandText = "UPDATE [ccrm].DBVersion SET VersionNo = 6011 WHERE Id = 1";
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : ""), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            conn.Close();
            return true;
        }

        /// <summary>
        /// Confirms version 6010 by the presence of the HR_Process table in the ccrm_hr schema.
        /// </summary>
        private bool CheckforVersion6010()
        {
            SqlConnection conn = new SqlConnection(Properties.Settings.Default.BRAREVAN2ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT * FROM [ccrm_hr].[HR_Process]";
            try
            {
                conn.Open();
                // An error here stops the check before DBVersion is touched.
                cmd.ExecuteNonQuery();
            }
            catch
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show("The database does not seem to have been updated to version 6010.", "Upgrade error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Sets the stored version to 6010 in row Id 1.
            cmd.CommandText = "UPDATE [ccrm].DBVersion SET VersionNo = 6010 WHERE Id = 1";
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : ""), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            conn.Close();
            return true;
        }

        /// <summary>
        /// Confirms version 6009 by the presence of the HelpSeen table and records it, following
        /// the same sequence as the later checks.
        /// </summary>
        private bool CheckforVersion6009()
        {
            // We're checking for the existence of a table that was created in 6009. If that table is there,
            // the database will have been updated to 6009
            SqlConnection conn = new SqlConnection(Properties.Settings.Default.BRAREVAN2ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT * FROM [ccrm].HelpSeen";
            try
            {
                conn.Open();
                // A missing table raises an error here; the bare catch also takes a failed Open.
                cmd.ExecuteNonQuery();
            }
            catch
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show("The database does not seem to have been updated to version 6009.", "Upgrade error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Sets the stored version to 6009 in row Id 1.
            cmd.CommandText = "UPDATE [ccrm].DBVersion SET VersionNo = 6009 WHERE Id = 1";
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                conn.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : ""), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            conn.Close();
            return true;
        }

        /// <summary>
        /// Runs the memo script through the external sqlcmd tool and lists each line of its output
        /// in the grid. This path connects with FMain.ServerAndInstance and FMain.Alias, not with
        /// the connection string DoExecute uses.
        /// </summary>
        private void DoExecuteSqlCmd()
        {
            // Same reset as in DoExecute: an empty grid and a cleared failure flag before the run.
            fScriptDS.Messages.Rows.Clear();
            _BatchFailed = false;
            
            // To execute using SqlCmd we must write the script to a temporary file.
            // We also capture output to a temporary file
            string tempPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Path.GetRandomFileName());
            // Random file names in the shared application data folder keep two runs from writing
            // to the same files.
            string tempOutputPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Path.GetRandomFileName());
            StreamWriter sw = new StreamWriter(tempPath);
            sw.Write(memoEdit1.Text);
            sw.Flush();
            sw.Close();

            // -S names the server, -d the database, -i the script file and -o the output file; the
            // quotes keep a path with spaces as one argument. With no login options, sqlcmd uses
            // Windows authentication.
            string asString = "-S" + FMain.ServerAndInstance + " -d" + FMain.Alias + " -i\"" + tempPath + "\" -o\"" + tempOutputPath + "\"";

            try
            {
                // Process.Start throws if sqlcmd cannot be started; the finally below still
                // removes the script file, and the exception leaves this method before the output
                // is read.
                using (Process SQLC = Process.Start("sqlcmd", asString))
                {
                    // Polls once a second and blocks the UI thread until sqlcmd exits, so the
                    // output file is complete before it is read.
                    while (!SQLC.HasExited)
                    {
                        Thread.Sleep(1000);
                    }
                }
            }
            finally
            {
                // Script is executed (or sqlcmd could not be started), remove the file
                File.Delete(tempPath);
            }

            // Check for output
            StreamReader sr = new StreamReader(tempOutputPath);
            string s;
            // Every output line becomes a grid row, including blank lines and row counts.
            while ((s = sr.ReadLine()) != null)
            {
                // sqlcmd heads each error with "Msg <number>, Level <level>, ..."
                if (s.StartsWith("Msg ")) _BatchFailed = true;
                gvErrors.AddNewRow();
                gvErrors.SetRowCellValue(gvErrors.FocusedRowHandle, colMessage, s);
            }
            // Closed before the delete below, so the file is no longer held open when it is
            // removed.
            sr.Close();

            // Remove output file
            File.Delete(tempOutputPath);
            
        }

    }
}
