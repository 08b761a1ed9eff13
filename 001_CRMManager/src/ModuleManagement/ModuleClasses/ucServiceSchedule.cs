/*
 * A schedule editor with seven weekday check boxes (Monday to Sunday), a minutes spinner and a
 * start date-time. It raises InfoChanged for any user edit. A private flag keeps values written by
 * SetSchedule from counting as edits. The Get methods read the current values back, and the
 * weekdays come back as a seven-character "1"/"0" string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CRMManager.ModuleClasses
{
    /// <summary>
    /// When a service module runs: on which weekdays (a "1" or "0" per day, Monday first), every
    /// how many minutes, starting at what time. InfoChanged tells that the user changed any of it.
    /// </summary>
    public class ucServiceSchedule : UserControl
    {
        public event EventHandler InfoChanged;

        /// <summary>
        /// Index 0 is Monday, and the index is also the character position in the weekday string.
        /// </summary>
        private readonly CheckBox[] days = new CheckBox[7];
        /// <summary>
        /// The range 1 to 1,000,000 minutes keeps the value within int for GetPeriod.
        /// </summary>
        private readonly NumericUpDown period = new NumericUpDown { Minimum = 1, Maximum = 1000000, Width = 80 };
        private readonly DateTimePicker start = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm", ShowUpDown = true, Width = 130 };
        /// <summary>
        /// True only while SetSchedule is writing values; Changed checks it.
        /// </summary>
        private bool setting;

        public ucServiceSchedule()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            panel.Controls.Add(new Label { Text = "Weekdays", AutoSize = true });
            string[] names = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };
            for (int i = 0; i < 7; i++)
            {
                days[i] = new CheckBox { Text = names[i], AutoSize = true };
                days[i].CheckedChanged += Changed;
                panel.Controls.Add(days[i]);
            }
            panel.Controls.Add(new Label { Text = "Every (minutes)", AutoSize = true });
            panel.Controls.Add(period);
            panel.Controls.Add(new Label { Text = "Starting at", AutoSize = true });
            panel.Controls.Add(start);
            period.ValueChanged += Changed;
            start.ValueChanged += Changed;
            Controls.Add(panel);
            Size = new Size(150, 260);
        }

        private void Changed(object sender, EventArgs e)
        {
            if (!setting && InfoChanged != null) InfoChanged(this, EventArgs.Empty);
        }

        /// <summary>Shows a stored schedule; this is not a change by the user.</summary>
        public void SetSchedule(string weekdays, int periodMinutes, DateTime startingAt)
        {
            setting = true;
            // Example: "1100100" checks Monday, Tuesday and Friday. A shorter string leaves the
            // remaining days unchecked, and any character other than '1' means unchecked.
            for (int i = 0; i < 7; i++) days[i].Checked = i < weekdays.Length && weekdays[i] == '1';
            // Setting Value outside Minimum to Maximum throws, so the stored value is clamped
            // first: 0 shows as 1, and 2,000,000 as 1,000,000.
            period.Value = Math.Max(period.Minimum, Math.Min(period.Maximum, periodMinutes));
            start.Value = startingAt;
            setting = false;
        }

        public string GetWeekDays()
        {
            string s = "";
            // Always seven characters. Example: Monday and Sunday checked gives "1000001".
            foreach (CheckBox day in days) s += day.Checked ? "1" : "0";
            return s;
        }

        public int GetPeriod() { return (int)period.Value; }

        public DateTime GetStartingAt() { return start.Value; }
    }
}
