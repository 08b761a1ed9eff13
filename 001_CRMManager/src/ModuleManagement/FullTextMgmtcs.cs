/*
 * Edits when the document indexing service runs, held in the ServiceSchedule row with the key
 * "FullText", "Documents". On load the form reads the whole schedule table. If that read fails, it
 * offers to create the table by running the embedded DDL script, then reads again. A missing row
 * is inserted with defaults before it is shown in the schedule control. The control's InfoChanged
 * event sets a change flag. The Save menu item, and closing with pending changes, write the
 * control's values back through a fresh fill and update.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CRMManager.ModuleManagement
{
    /// <summary>
    /// Management of the document indexing module: when its service indexes the documents
    /// (schedule row "FullText", "Documents").
    /// </summary>
    public class FullTextMgmtcs : XtraForm
    {
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSave;
        private DevExpress.XtraBars.BarButtonItem barButtonItemClose;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private CRMManager.ModuleClasses.ucServiceSchedule ucServiceScheduleDocuments;
        /// <summary>
        /// Set by the control's InfoChanged event, cleared after a load or a save, and tested when
        /// the form closes.
        /// </summary>
        private bool _ScheduleHasChanged = false;

        public FullTextMgmtcs()
        {
            barManager1 = new DevExpress.XtraBars.BarManager(new System.ComponentModel.Container());
            bar2 = new DevExpress.XtraBars.Bar();
            barSubItem1 = new DevExpress.XtraBars.BarSubItem { Caption = "File", Id = 0 };
            barButtonItemSave = new DevExpress.XtraBars.BarButtonItem { Caption = "Save", Id = 1 };
            barButtonItemClose = new DevExpress.XtraBars.BarButtonItem { Caption = "Close", Id = 2 };
            barDockControlTop = new DevExpress.XtraBars.BarDockControl { Dock = DockStyle.Top };
            ucServiceScheduleDocuments = new CRMManager.ModuleClasses.ucServiceSchedule { Dock = DockStyle.Fill };
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barSubItem1, barButtonItemSave, barButtonItemClose });
            barManager1.MainMenu = bar2;
            bar2.BarName = "Main menu";
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barSubItem1) });
            barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItemSave), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemClose) });
            barButtonItemSave.ItemClick += (s, e) => SaveSchedule();
            barButtonItemClose.ItemClick += (s, e) => Close();
            ClientSize = new System.Drawing.Size(300, 320);
            // The Fill control is added before the top dock control. Docking is laid out from the
            // last-added control backwards, so the menu takes the top strip first and the schedule
            // fills the rest.
            Controls.Add(ucServiceScheduleDocuments);
            Controls.Add(barDockControlTop);
            Text = "Document indexing";
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ucServiceScheduleDocuments.InfoChanged += (s, e) => _ScheduleHasChanged = true;
            Load += FullTextMgmtcs_Load;
            // When the user declines table creation, Load calls Close while the flag is still
            // false, so no save is attempted against the missing table.
            FormClosing += (s, e) => { if (_ScheduleHasChanged) SaveSchedule(); };
        }

        /// <summary>As in the C5 modules, a missing schedule table is offered to be created first.</summary>
        private void FullTextMgmtcs_Load(object sender, EventArgs e)
        {
            SettingsDSTableAdapters.ServiceScheduleTableAdapter ta = new SettingsDSTableAdapters.ServiceScheduleTableAdapter();
            SettingsDS.ServiceScheduleDataTable dt = new SettingsDS.ServiceScheduleDataTable();
            // Any exception from the fill counts as a missing table; the message box below is the
            // only handling.
            try { ta.Fill(dt); }
            catch
            {
                if (XtraMessageBox.Show("Some database tables needed for this module needs to be auto created at first. Press OK to allow for this.",
                    "Tables to create", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK) { Close(); return; }
                // The script form is shown as an MDI child of this form's owner. Then UseSqlCmd is
                // turned off before the schedule table DDL is run through it.
                fScript f = new fScript();
                f.MdiParent = this.Owner;
                f.Show();
                f.UseSqlCmd = false;
                f.RunScript(Properties.Resources.DDLServiceScheduleTable);
                // This second fill is outside the try, so a failure now propagates out of the Load
                // handler.
                ta.Fill(dt);
            }
            if (dt.FindByServiceIdSubId("FullText", "Documents") == null)
            {
                // Default schedule: "1111111" checks all seven days (Monday first in the control),
                // 1440 minutes is one run a day, and the start is midnight today. ta.Update sends
                // this row as an INSERT.
                dt.AddServiceScheduleRow("FullText", "Documents", "1111111", 1440, DateTime.Today.Date);
                ta.Update(dt);
            }
            SettingsDS.ServiceScheduleRow row = dt.FindByServiceIdSubId("FullText", "Documents");
            // SetSchedule suppresses InfoChanged, and the flag is still cleared afterwards, so
            // showing the stored values never counts as an edit.
            ucServiceScheduleDocuments.SetSchedule(row.Weekdays, row.Period, row.StartingAt);
            _ScheduleHasChanged = false;
        }

        private void SaveSchedule()
        {
            SettingsDSTableAdapters.ServiceScheduleTableAdapter ta = new SettingsDSTableAdapters.ServiceScheduleTableAdapter();
            SettingsDS.ServiceScheduleDataTable dt = new SettingsDS.ServiceScheduleDataTable();
            // The table is filled again here rather than kept from Load. The update then sends
            // only this row, as an UPDATE of Weekdays, Period and StartingAt, keyed on the
            // original ServiceId and SubId.
            ta.Fill(dt);
            SettingsDS.ServiceScheduleRow row = dt.FindByServiceIdSubId("FullText", "Documents");
            row.Weekdays = ucServiceScheduleDocuments.GetWeekDays();
            row.Period = ucServiceScheduleDocuments.GetPeriod();
            row.StartingAt = ucServiceScheduleDocuments.GetStartingAt();
            ta.Update(dt);
            _ScheduleHasChanged = false;
        }
    }
}
