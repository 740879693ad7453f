/*
 * Edits a list of weekly time periods in a grid whose rows match the records list one to one by
 * index. Columns 0 and 1 hold start and end as text, and columns 2 to 8 hold Monday to Sunday.
 * Times are kept as DateTime values on DateTime.MinValue, so the end of a day is that date plus
 * one day. LoadData, Add and Delete change the records and then rebuild every row with Fill, while
 * a typed time or a day toggle changes one record and redraws only its row. The filling flag keeps
 * those redraws from being taken as user edits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Framework.Common;

namespace Brarovo.UI.Common.Controls
{
    /// <summary>
    /// A schedule: rows of start time, end time and week days. Times are typed as ЧЧ:ММ; an end of 24:00
    /// (or 00:00) is the end of the day, kept as the next day's midnight so its TimeOfDay is zero.
    /// </summary>
    public class PeriodsScheduleCtrl : UserControl
    {
        /// <summary>
        /// One row of the schedule; the days are a set, so a day given twice counts once and
        /// toggling a day twice restores the row.
        /// </summary>
        public class Record
        {
            private HashSet<DayOfWeek> days = new HashSet<DayOfWeek>();

            public DateTime StartTime { get; set; }
            public DateTime EndTime { get; set; }

            /// <summary>The chosen days, Monday first.</summary>
            public IEnumerable<DayOfWeek> SelectedDays
            {
                get { return Week.Where(days.Contains).ToList(); }
                set { days = new HashSet<DayOfWeek>(value ?? Enumerable.Empty<DayOfWeek>()); }
            }

            internal bool Has(DayOfWeek day) { return days.Contains(day); }

            internal void Toggle(DayOfWeek day)
            {
                if (!days.Remove(day))
                    days.Add(day);
            }
        }

        /// <summary>
        /// Gives both the order of the day columns and the order of SelectedDays; column c shows
        /// Week[c - 2].
        /// </summary>
        private static readonly DayOfWeek[] Week =
        {
            DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday,
            DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday
        };
        private static readonly string[] DayNames = { "Пн", "Вт", "Ср", "Чт", "Пт", "Сб", "Вс" };
        private static readonly DateTime Day = DateTime.MinValue;

        private readonly List<Record> records = new List<Record>();
        private readonly DataGridView grid = new TimeGrid
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false,
            RowHeadersVisible = false,
            MultiSelect = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            BackgroundColor = System.Drawing.SystemColors.Window
        };
        /// <summary>
        /// Set while code writes cells, so that CellValueChanged does not send those writes back
        /// through TimeEdited.
        /// </summary>
        private bool filling;

        public PeriodsScheduleCtrl()
        {
            grid.Columns.Add("start", "Начало");
            grid.Columns.Add("end", "Окончание");
            grid.Columns[0].FillWeight = grid.Columns[1].FillWeight = 200;
            foreach (var name in DayNames)
                grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = name, ReadOnly = true });
            grid.CellValueChanged += (s, e) => TimeEdited(e.RowIndex, e.ColumnIndex);
            grid.CellClick += (s, e) =>
            {
                if (e.ColumnIndex >= 2)
                    ToggleDay(e.RowIndex, e.ColumnIndex);
                else if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                    grid.BeginEdit(true);
            };
            grid.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Space && grid.CurrentCell != null)
                    ToggleDay(grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex);
            };
            Controls.Add(grid);
        }

        /// <summary>The rows, each a <see cref="Record"/>.</summary>
        public IList Records
        {
            get
            {
                // Commits text still being typed so that the caller sees it in the records; the
                // list returned is the control's own, not a copy.
                grid.EndEdit();
                return records;
            }
        }

        /// <summary>When set, a schedule with no row fails <see cref="CheckConsistencyAndShowErrorMessage"/>.</summary>
        public bool TreatNoRecordsAsError { get; set; }

        /// <summary>Shows the given periods; an End of one day is 24:00.</summary>
        public void LoadData(IDictionary<Interval<TimeSpan>, IEnumerable<DayOfWeek>> periods)
        {
            records.Clear();
            foreach (var period in periods)
                records.Add(new Record { StartTime = Day + period.Key.Start, EndTime = Day + period.Key.End, SelectedDays = period.Value });
            Fill();
        }

        /// <summary>Adds a row for the whole day on every day and focuses it.</summary>
        public void Add()
        {
            records.Add(new Record { StartTime = Day, EndTime = Day.AddDays(1), SelectedDays = Week });
            Fill();
            grid.CurrentCell = grid[0, records.Count - 1];
        }

        /// <summary>Removes the focused row.</summary>
        public void Delete()
        {
            var index = grid.CurrentCell?.RowIndex ?? -1;
            if (index < 0)
                return;
            records.RemoveAt(index);
            Fill();
        }

        /// <summary>
        /// Fails, telling why in a message box under <paramref name="caption"/>, for a row whose start is
        /// not before its end or that has no day, or for no row at all while TreatNoRecordsAsError.
        /// </summary>
        public bool CheckConsistencyAndShowErrorMessage(string caption, IWin32Window owner)
        {
            grid.EndEdit();
            string error = null;
            if (records.Count == 0 && TreatNoRecordsAsError)
                error = "Не задан ни один период.";
            // Stops at the first failing row and reports only that one, numbered from 1, so a
            // second row of 18:00 to 09:00 names period 2. Equal start and end also fail, while
            // 23:00 to 24:00 passes.
            for (int i = 0; i < records.Count && error == null; i++)
            {
                if (records[i].StartTime >= records[i].EndTime)
                    error = string.Format("Период {0}: время начала должно быть раньше времени окончания.", i + 1);
                else if (!records[i].SelectedDays.Any())
                    error = string.Format("Период {0}: не выбран ни один день недели.", i + 1);
            }
            if (error == null)
                return true;
            MessageBox.Show(owner ?? this, error, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private void Fill()
        {
            filling = true;
            grid.Rows.Clear();
            foreach (var record in records)
            {
                var row = grid.Rows[grid.Rows.Add()];
                FillRow(row, record);
            }
            filling = false;
        }

        private static void FillRow(DataGridViewRow row, Record record)
        {
            row.Cells[0].Value = record.StartTime.ToString("HH:mm");
            // The end-of-day value would print as 00:00, so anything at or past the next midnight
            // is shown as 24:00.
            row.Cells[1].Value = record.EndTime >= Day.AddDays(1) ? "24:00" : record.EndTime.ToString("HH:mm");
            for (int i = 0; i < Week.Length; i++)
                row.Cells[2 + i].Value = record.Has(Week[i]);
        }

        private void TimeEdited(int row, int column)
        {
            // Ignores writes made while filling, as well as header rows and the day columns.
            if (filling || row < 0 || column > 1)
                return;
            var record = records[row];
            var time = ParseTime(Convert.ToString(grid[column, row].Value), column == 1);
            if (time.HasValue && column == 0)
                record.StartTime = Day + time.Value;
            else if (time.HasValue)
                record.EndTime = Day + time.Value;
            // Rewrites the row from the record: a parsed time is shown normalized, and text that
            // does not parse is replaced by the old time.
            filling = true;
            FillRow(grid.Rows[row], record);
            filling = false;
        }

        /// <summary>ЧЧ:ММ or ЧЧ; for an end, 00:00 and 24:00 both mean the end of the day.</summary>
        private static TimeSpan? ParseTime(string text, bool isEnd)
        {
            text = text.Trim();
            TimeSpan time;
            // Only an end accepts 24; for a start, 24:00 ends up as null.
            if (isEnd && (text == "24:00" || text == "24"))
                return TimeSpan.FromDays(1);
            // Accepts forms such as 9:30, 09:30, 9 and 09; anything else, or a time of a whole day
            // or more, gives null.
            if (!TimeSpan.TryParseExact(text, new[] { @"h\:mm", @"hh\:mm", "%h", "hh" }, CultureInfo.InvariantCulture, out time) || time >= TimeSpan.FromDays(1))
                return null;
            // An end of 0:00 or 0 becomes one day, so a period that ends at midnight comes after
            // its start.
            return isEnd && time == TimeSpan.Zero ? TimeSpan.FromDays(1) : time;
        }

        /// <summary>Commits an edit on Enter, which Mono's DataGridView does not.</summary>
        private sealed class TimeGrid : DataGridView
        {
            protected override bool ProcessKeyPreview(ref Message m)
            {
                // 0x100 is the Windows WM_KEYDOWN message; on Enter during an edit, EndEdit's
                // result says whether the key was handled, and any other key is processed the
                // usual way.
                return m.Msg == 0x100 && (Keys)(int)m.WParam == Keys.Enter && IsCurrentCellInEditMode ? EndEdit() : base.ProcessKeyPreview(ref m);
            }
        }

        private void ToggleDay(int row, int column)
        {
            // Drops header clicks, clicks on time columns and every toggle while the control is
            // disabled.
            if (row < 0 || column < 2 || !Enabled)
                return;
            records[row].Toggle(Week[column - 2]);
            filling = true;
            FillRow(grid.Rows[row], records[row]);
            filling = false;
        }
    }
}
