/*
 * Runs the Calendar widget through a real dashboard in a host window and checks what its month
 * grid, date labels, event dialog and configuration dialog show. Each test seeds the database
 * first, through Remark, holiday rows or source rows, then calls Start. Start disposes the
 * previous window and raises a new one, so a second Start reloads the widget from stored settings.
 * The private `_dictionary` field is read by reflection to reach the grid cells; each key is a
 * grid position, which Click turns into a row and a column. Persian converts expected text to
 * Persian digits so it can be compared with the labels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calendar;
using TELRANIX;
using Xunit;
using CalendarWidget = Calendar.Calendar;

namespace Tests
{
    /// <summary>
    /// The Calendar widget on a page of the dashboard as the example host runs it; its events
    /// come from __CalEveCalendarRemarks__ over __CalendarRemarks__ (fiscal period 1 is the current one).
    /// </summary>
    public class CalendarTests : IDisposable
    {
        /// <summary>
        /// The shared calendar that fixes "this month": Year and Month are read once from
        /// DateTime.Now, so a run that crosses a month boundary would expect the wrong month.
        /// </summary>
        static readonly PersianCalendar pc = new PersianCalendar();
        static readonly int Year = pc.GetYear(DateTime.Now), Month = pc.GetMonth(DateTime.Now);
        /// <summary>
        /// The window of the latest Start; it is kept so the next Start and Dispose can close it.
        /// </summary>
        Form _Host;
        Dashboard _Dashboard;

        /// <summary>
        /// Clears every table the widget and the dashboard read, then gives users 1 and 2 one page
        /// each holding a 760 by 480 Calendar widget, so whichever user a test runs as finds the
        /// widget on its first page.
        /// </summary>
        public CalendarTests()
        {
            TestDb.Exec("DELETE FROM __DashboardPageWidget__; DELETE FROM __DashboardPage__; DELETE FROM host_options; DELETE FROM __CalendarRemarks__; DELETE FROM __CalendarHolidays__; " +
                "DELETE FROM __CalendarEventsSource__; DELETE FROM __UserGroup__; DELETE FROM __URReportAccess__; DELETE FROM __CalendarSourceAccess__; DELETE FROM __FPAccess__; " +
                "INSERT INTO __DashboardPage__ (Id, UserId, PageOrder, PageTitle) VALUES (1, 1, 1, '0054'), (2, 2, 1, '0054'); " +
                "INSERT INTO __DashboardPageWidget__ (Id, PageId, WidgetClassName, X, Y, W, H) VALUES (1, 1, 'Calendar.Calendar', 0, 0, 760, 480), (2, 2, 'Calendar.Calendar', 0, 0, 760, 480)");
            Register("Calendar.dll", "Calendar.Calendar");
        }

        /// <summary>
        /// Registers the widget unless it is: the dashboard keeps a widget type under the id it
        /// first loaded it by, for the whole process.
        /// </summary>
        internal static void Register(string library, string className)
        {
            // Both inserts take MAX(id)+1 as the new id, which gives 1 on an empty table. Each
            // runs only when its row is absent: the library is matched by file name ignoring case,
            // and the widget by class name. Running this again is therefore a no-op.
            TestDb.Exec("INSERT INTO host_libraries SELECT (SELECT COALESCE(MAX(id), 0) + 1 FROM host_libraries), @p0 WHERE NOT EXISTS (SELECT 1 FROM host_libraries WHERE lower(file_name) = lower(@p0)); " +
                "INSERT INTO host_widgets (id, library_id, class_name, def_rights) SELECT (SELECT COALESCE(MAX(id), 0) + 1 FROM host_widgets), id, @p1, '11' " +
                "FROM host_libraries WHERE lower(file_name) = lower(@p0) AND NOT EXISTS (SELECT 1 FROM host_widgets WHERE class_name = @p1)", library, className);
        }

        /// <summary>
        /// Sets the user back to 1, because the configuration test switches to user 2 and the other
        /// tests expect user 1.
        /// </summary>
        public void Dispose()
        {
            if (_Host != null)
                _Host.Dispose();
            Environment.SetEnvironmentVariable("LANLAFEN_USER", "1");
        }

        CalendarWidget Start()
        {
            // Keeps the dashboard so tests can call RefreshAllWidgets and StoreLayout on it.
            return Start<CalendarWidget>(ref _Host, out _Dashboard);
        }

        /// <summary>A dashboard in a host window, brought up as the example host does; waits for the widget T to load.</summary>
        internal static T Start<T>(ref Form host, out Dashboard dashboard) where T : Widget
        {
            // Only one host is alive at a time. Calling this a second time disposes the first
            // window and its dashboard before the widget loads again from the database.
            if (host != null)
                host.Dispose();
            host = new Form { Size = new Size(1000, 760) };
            Dashboard d = dashboard = new Dashboard { Dock = DockStyle.Fill };
            host.Controls.Add(d);
            host.Show();
            // The window handle exists only once the form has been shown. InitializePages runs
            // after it is handed over, in the same order the host uses.
            d.ParentHandle = (uint)host.Handle.ToInt64();
            d.InitializePages();
            T widget = null;
            // Widgets can load in the background, so the message loop is pumped with a bound of
            // 10000 and a condition that holds once a T is found and visible. The Assert fails the
            // test if that never happens.
            Dialogs.Pump(10000, () => (widget = Find<T>(d)) != null && widget.Visible);
            Assert.True(widget != null && widget.Visible);
            return widget;
        }

        internal static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                // Depth first: a child that is itself a T wins over anything inside it, and the
                // first match in control order is returned.
                T found = child as T ?? Find<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        static Dictionary<int, CellInfo> Cells(CalendarWidget c)
        {
            // Maps grid positions to cell data; its Count equals the number of days in the month
            // being shown.
            return (Dictionary<int, CellInfo>)typeof(CalendarWidget).GetField("_dictionary", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
        }

        static CellInfo Cell(CalendarWidget c, int day)
        {
            // Single throws if no cell carries that day, or if more than one does; the 1404 loop
            // relies on this to catch missing or repeated days.
            return Cells(c).Values.Single(v => v.shamsiDay == day.ToString());
        }

        static Control Label(Control c, string name)
        {
            // Searches the whole subtree and takes the first match; it throws when nothing has
            // that name.
            return c.Controls.Find(name, true)[0];
        }

        /// <summary>Clicks (or double-clicks) the cell of a day of the shown month.</summary>
        static void Click(CalendarWidget c, int day, bool twice = false)
        {
            // Each grid row holds seven cells, so a key becomes row key / 7 and column key % 7.
            // For example, key 10 maps to row 1, column 3.
            int key = Cells(c).Single(p => p.Value.shamsiDay == day.ToString()).Key;
            DataGridView grid = (DataGridView)Label(c, "dgvCalandar");
            grid.CurrentCell = grid.Rows[key / 7].Cells[key % 7];
            DataGridViewCellEventArgs e = new DataGridViewCellEventArgs(key % 7, key / 7);
            // The protected click handlers are invoked directly because the grid raises no click
            // events without real mouse input. CurrentCell is set first so the widget also sees
            // the day as selected.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
            if (twice)
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
        }

        static string Persian(string s)
        {
            // Each ASCII digit is shifted onto the Persian digit range, so '3' becomes '۳' ('۰' +
            // 3). Every other character is left alone.
            return new string(s.Select(ch => ch >= '0' && ch <= '9' ? (char)('۰' + ch - '0') : ch).ToArray());
        }

        static DateTime Day(int day)
        {
            // Midnight of the given day of the current Persian month, as a Gregorian DateTime.
            return pc.ToDateTime(Year, Month, day, 0, 0, 0, 0);
        }

        /// <summary>Text as the host keeps it (its legacy text has the Arabic yeh).</summary>
        internal static string Legacy(string s)
        {
            // Turns the Persian yeh into the Arabic yeh before encoding, so seeded titles match
            // what the host stores.
            return RenvolioStringUtility.RenvolioStringUtility.GetRenvolioString(s.Replace('ی', 'ي'));
        }

        static void Remark(DateTime date, int fpId, int userId, decimal amount, string title)
        {
            // The date is stored as a Gregorian yyyy-MM-dd string. fpId is the fiscal period and
            // userId the owning user; the title is stored in legacy form.
            TestDb.Exec("INSERT INTO __CalendarRemarks__ (RemarkDate, FPId, UserId, Amount, Title) VALUES (@p0, @p1, @p2, @p3, @p4)",
                date.ToString("yyyy-MM-dd"), fpId, userId, amount, Legacy(title));
        }

        [Fact]
        public void MonthGridShowsSumsCountsAndEventsOfTheCurrentFiscalPeriod()
        {
            // Only remarks of fiscal period 1 and of user 0 or the current user 1 count at first.
            // Day 3 therefore sums 1500 + 250.5. Day 5 is excluded by period 2 and day 6 by user
            // 2.
            Remark(Day(3), 1, 0, 1500, "جلسه هیئت مدیره");
            Remark(Day(3), 1, 1, 250.5m, "پرداخت قسط");
            Remark(Day(5), 2, 0, 3000, "تسویه حساب");
            Remark(Day(6), 1, 2, 800, "یادداشت کاربر دیگر");

            CalendarWidget c = Start();
            Assert.Equal(pc.GetDaysInMonth(Year, Month), Cells(c).Count);
            Assert.Equal(Persian(1750.5f.ToString("n0")), Cell(c, 3).eventDay);
            Assert.Null(Cell(c, 5).eventDay);
            Assert.Null(Cell(c, 6).eventDay);

            // TypeDisplay 1 shows a count of events instead of a sum. With OnlyCurrentFPIdEvents
            // off, the period-2 remark on day 5 counts too.
            c.TypeDisplay = 1;
            c.OnlyCurrentFPIdEvents = false;
            _Dashboard.RefreshAllWidgets();
            Assert.Equal("۲", Cell(c, 3).eventDay);
            Assert.Equal("۱", Cell(c, 5).eventDay);

            // TypeDisplay 2 shows titles. When there are several, the cell shows the first title
            // followed by "،...", and totalEvents joins all of them with "،\n".
            c.TypeDisplay = 2;
            _Dashboard.RefreshAllWidgets();
            Assert.Equal("جلسه هیئت مدیره،...", Cell(c, 3).eventDay);
            Assert.Equal("جلسه هیئت مدیره،\nپرداخت قسط", Cell(c, 3).totalEvents);
            Assert.Equal("تسویه حساب", Cell(c, 5).eventDay);
        }

        [Fact]
        public void CellsShowHijriDaysAndDaysOff()
        {
            // Marks day 4 of the current month as a day off.
            TestDb.Exec("INSERT INTO __CalendarHolidays__ VALUES (@p0, '')", Day(4).ToString("yyyy-MM-dd"));

            CalendarWidget c = Start();
            HijriCalendar hijri = new HijriCalendar();
            // Checks the Hijri day of every cell, written in Persian digits.
            for (int day = 1; day <= pc.GetDaysInMonth(Year, Month); day++)
                Assert.Equal(Persian(hijri.GetDayOfMonth(Day(day)).ToString()), Cell(c, day).hijriDay);
            Assert.True(Cell(c, 4).dayOffs);
            Assert.False(Cell(c, 5).dayOffs);
        }

        [Fact]
        public void MonthsAndYearsAreBrowsedAndTodayReturns()
        {
            // Wraps the month at the year end. With Month 12, nextMonth is 12 % 12 + 1 = 1 and
            // nextYear is Year + 1; in every other month the year stays.
            int nextMonth = Month % 12 + 1, nextYear = Month == 12 ? Year + 1 : Year;
            Remark(pc.ToDateTime(nextYear, nextMonth, 2, 0, 0, 0, 0), 1, 0, 40, "");

            CalendarWidget c = Start();
            ((Button)Label(c, "btnNextM")).PerformClick();
            Assert.Equal(nextYear.ToString(), Label(c, "lblYear").Text);
            Assert.Equal(pc.GetDaysInMonth(nextYear, nextMonth), Cells(c).Count);
            // The remark of day 2 of the next month shows once that month is displayed, so events
            // are reloaded on navigation.
            Assert.Equal("۴۰", Cell(c, 2).eventDay);

            ((Button)Label(c, "btnNextY")).PerformClick();
            Assert.Equal((nextYear + 1).ToString(), Label(c, "lblYear").Text);
            // The same month a year later has no remark, so its cell is empty.
            Assert.Null(Cell(c, 2).eventDay);
            ((Button)Label(c, "btnPrevY")).PerformClick();
            ((Button)Label(c, "btnPrevM")).PerformClick();
            Assert.Equal(Year.ToString(), Label(c, "lblYear").Text);

            // every day of each month of 1404 is on the grid once
            for (int year = Year; year > 1404; year--)
                ((Button)Label(c, "btnPrevY")).PerformClick();
            // Steps back to month 1 of 1404 from the current date. When Year is already 1404, no
            // year clicks happen.
            for (int month = Month; month > 1; month--)
                ((Button)Label(c, "btnPrevM")).PerformClick();
            // The increment clicks Next month after each check, so the twelve months of 1404 are
            // checked in turn, each against its own day count.
            for (int month = 1; month <= 12; month++, ((Button)Label(c, "btnNextM")).PerformClick())
                Assert.Equal(Enumerable.Range(1, pc.GetDaysInMonth(1404, month)).Select(d => d.ToString()),
                    Cells(c).Values.Select(v => v.shamsiDay).OrderBy(d => int.Parse(d)));

            ((Button)Label(c, "btnToday")).PerformClick();
            Assert.Equal(Year.ToString(), Label(c, "lblYear").Text);
            // Today is the selected day after btnToday, so lblShamsi shows today's date as
            // yyyy/MM/dd in Persian digits.
            Assert.Equal(Persian(string.Format("{0}/{1:00}/{2:00}", Year, Month, pc.GetDayOfMonth(DateTime.Now))), Label(c, "lblShamsi").Text);
        }

        [Fact]
        public void SelectingADayShowsItsShamsiMiladiAndHijriDates()
        {
            CalendarWidget c = Start();
            Click(c, 5);
            // Selecting day 5 shows its Persian date (yyyy/MM/dd, Persian digits), its Gregorian
            // short date under the current culture, and its Hijri date as y/MM/dd.
            Assert.Equal(Persian(string.Format("{0}/{1:00}/05", Year, Month)), Label(c, "lblShamsi").Text);
            Assert.Equal(Day(5).ToShortDateString(), Label(c, "lblMiladi").Text);
            HijriCalendar hijri = new HijriCalendar();
            Assert.Equal(Persian(string.Format("{0}/{1:00}/{2:00}", hijri.GetYear(Day(5)), hijri.GetMonth(Day(5)), hijri.GetDayOfMonth(Day(5)))), Label(c, "lblHijri").Text);
        }

        [Fact]
        public void DoubleClickListsTheDaysEvents()
        {
            Remark(Day(3), 1, 0, 1500, "جلسه هیئت مدیره");
            Remark(Day(3), 1, 1, 250.5m, "پرداخت قسط");
            // Saved here so the finally block can restore it.
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                // and the same under a day-first culture, from the bring-up on
                foreach (CultureInfo current in new[] { culture, new CultureInfo("en-GB") })
                {
                    // Set before Start, so the widget is brought up under this culture.
                    System.Threading.Thread.CurrentThread.CurrentCulture = current;
                    CalendarWidget c = Start();

                    List<string> rows = new List<string>();
                    // The handler reads the list form's grid, copying the first two columns'
                    // formatted values of each row, and then closes the form.
                    using (Dialogs dialogs = new Dialogs(f =>
                    {
                        foreach (DataGridViewRow row in Find<DataGridView>(f).Rows)
                            rows.Add(row.Cells[0].FormattedValue + " " + row.Cells[1].FormattedValue);
                        f.Close();
                    }))
                    {
                        Click(c, 3, true);
                        // The first dialog text starts with the events title followed by the
                        // clicked day's Persian date.
                        Assert.StartsWith("رویدادهای روز : " + Persian(string.Format("{0}/{1:00}/03", Year, Month)), dialogs.Texts[0]);
                    }
                    // Amounts keep two decimals with a dot in both cultures, and the rows follow
                    // the order the remarks were inserted.
                    Assert.Equal(new[] { "1500.00 جلسه هیئت مدیره", "250.50 پرداخت قسط" }, rows);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ConfigOffersTheUsersSourcesAndCancelPutsTheSettingsBack()
        {
            // user 2 (group 5) may see: 1 (no check), 2 (report 7 of the group), 3 (form right), 4 (source of the group)
            TestDb.Exec("INSERT INTO host_users VALUES (2, 'user2', false) ON CONFLICT DO NOTHING; DELETE FROM host_rights WHERE user_id = 2; " +
                "INSERT INTO host_rights VALUES (2, 4, 12, '1'), (2, 4, 13, '0'); INSERT INTO host_rights SELECT 2, 1000, id, '1' FROM host_widgets WHERE class_name = 'Calendar.Calendar'; " +
                "INSERT INTO __UserGroup__ VALUES (2, 5); " +
                "INSERT INTO __URReportAccess__ VALUES (7, 5); INSERT INTO __CalendarSourceAccess__ VALUES (4, 5); INSERT INTO __FPAccess__ VALUES (5, 1, 0)");
            // Seven sources. Together with rules, each row is SysId, FormId, SecurityType,
            // UserReportId. Only source 1 has no "dbo." prefix on its function name, and it is the
            // widget's default FunctionName.
            string[] names = { "یادداشت ها", "گزارش فروش", "اسناد", "چک ها", "چک های دیگران", "اسناد بسته", "گزارش خرید" };
            // Sources 5 to 7 stay hidden from user 2: source 5's security type 1 is not granted to
            // group 5, form 13's right is '0', and report 8 has no access row.
            int[,] rules = { { 0, -1, 0, 0 }, { 0, 0, 0, 7 }, { 4, 12, 0, 0 }, { 0, -1, 1, 0 }, { 0, -1, 1, 0 }, { 4, 13, 0, 0 }, { 0, 0, 0, 8 } };
            for (int i = 0; i < names.Length; i++)
                TestDb.Exec("INSERT INTO __CalendarEventsSource__ (Id, Name, FuncName, CDesc, SysId, FormId, SecurityType, UserReportId) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                    i + 1, Legacy(names[i]), i == 0 ? "__CalEveCalendarRemarks__" : "dbo.__CalEveCalendarRemarks__", Legacy("شرح " + names[i]), rules[i, 0], rules[i, 1], rules[i, 2], rules[i, 3]);
            // Start reads the user from this variable, so the dashboard comes up as user 2;
            // Dispose sets it back.
            Environment.SetEnvironmentVariable("LANLAFEN_USER", "2");
            CalendarWidget c = Start();
            c.Hedear = "قرارهای من";

            List<string> sources = null;
            bool fpChoice = true;
            string description = null, header = null;
            using (new Dialogs(f =>
            {
                header = Label(f, "txtHeader").Text;
                ComboBox source = (ComboBox)Label(f, "cmbSource");
                sources = source.Items.Cast<string>().ToList();
                // Records whether the current-fiscal-period box can be changed; the later assert
                // expects it to be disabled for this user.
                fpChoice = Label(f, "chkCurFPId").Enabled;
                source.Text = "گزارش فروش";
                description = Label(f, "txtDesc").Text;
                ((ComboBox)Label(f, "cmbDisplayType")).SelectedIndex = 2;
                ((CheckBox)Label(f, "chkHijri")).Checked = true;
                // Every control is changed and then the dialog is cancelled, so the asserts below
                // show that none of the changes stuck.
                f.DialogResult = DialogResult.Cancel;
            }))
                Assert.False(c.DoConfigDialog());
            // Only the four sources user 2 may see are offered, in id order.
            Assert.Equal(new[] { "یادداشت ها", "گزارش فروش", "اسناد", "چک ها" }, sources);
            Assert.False(fpChoice);
            Assert.Equal("شرح گزارش فروش", description);
            Assert.Equal("قرارهای من", header);
            Assert.Equal("قرارهای من", c.Hedear);
            Assert.Equal("__CalEveCalendarRemarks__", c.FunctionName);
            Assert.Equal(0, c.TypeDisplay);
            Assert.False(c.ShowHijriDate);

            using (new Dialogs(f =>
            {
                ((ComboBox)Label(f, "cmbSource")).Text = "چک ها";
                Label(f, "txtHeader").Text = "چک ها و قرارها";
                ((ComboBox)Label(f, "cmbDisplayType")).SelectedIndex = 1;
                // This time the changes are confirmed: the header label, the function of source 4
                // and TypeDisplay 1 must all take effect.
                f.DialogResult = DialogResult.OK;
            }))
                Assert.True(c.DoConfigDialog());
            Assert.Equal("چک ها و قرارها", Label(c, "lblHeader").Text);
            Assert.Equal("dbo.__CalEveCalendarRemarks__", c.FunctionName);
            Assert.Equal(1, c.TypeDisplay);
        }

        [Fact]
        public void CancelledConfigKeepsEventsOfAllFiscalPeriods()
        {
            Remark(Day(5), 2, 0, 3000, "");
            CalendarWidget c = Start();
            // The refresh applies the setting at once, so the period-2 remark on day 5 shows.
            c.OnlyCurrentFPIdEvents = false;
            _Dashboard.RefreshAllWidgets();

            // Ticking the box and then cancelling must not reach the widget. The month round trip
            // afterwards forces a reload under whatever setting is in effect.
            using (new Dialogs(f => { ((CheckBox)Label(f, "chkCurFPId")).Checked = true; f.DialogResult = DialogResult.Cancel; }))
                c.DoConfigDialog();
            ((Button)Label(c, "btnNextM")).PerformClick();
            ((Button)Label(c, "btnPrevM")).PerformClick();
            Assert.False(c.OnlyCurrentFPIdEvents);
            Assert.Equal(Persian(3000f.ToString("n0")), Cell(c, 5).eventDay);
        }

        [Fact]
        public void SettingsAreSavedWithTheLayoutAndRestored()
        {
            Remark(Day(3), 2, 0, 10, "");
            CalendarWidget c = Start();
            c.TypeDisplay = 1;
            c.OnlyCurrentFPIdEvents = false;
            c.FunctionName = "dbo.__CalEveCalendarRemarks__";
            c.Hedear = "تقویم من";
            c.ShowHijriDate = true;
            c.ShowHeader = false;
            c.HeaderFont = new Font("Tahoma", 12, FontStyle.Bold);
            c.CalendarColor = Color.Khaki;
            c.EventColor = Color.Navy;
            // Saves the widget's settings with the page layout; the next Start reloads the widget
            // from them.
            _Dashboard.StoreLayout();

            c = Start();
            Assert.Equal(1, c.TypeDisplay);
            Assert.False(c.OnlyCurrentFPIdEvents);
            Assert.Equal("dbo.__CalEveCalendarRemarks__", c.FunctionName);
            Assert.Equal("تقویم من", Label(c, "lblHeader").Text);
            Assert.True(c.ShowHijriDate);
            Assert.False(c.ShowHeader);
            Assert.Equal(12, c.HeaderFont.Size);
            Assert.Equal(Color.Khaki.ToArgb(), c.CalendarColor.ToArgb());
            Assert.Equal(Color.Navy.ToArgb(), c.EventColor.ToArgb());
            // Checks the restored TypeDisplay 1 and OnlyCurrentFPIdEvents off together: the
            // period-2 remark on day 3 is shown as a count of one.
            Assert.Equal("۱", Cell(c, 3).eventDay);
        }

        [Fact]
        public void RefreshShowsNewEvents()
        {
            CalendarWidget c = Start();
            Assert.Null(Cell(c, 7).eventDay);
            // Added after the grid was filled, so it shows only after RefreshAllWidgets reloads
            // the events.
            Remark(Day(7), 1, 0, 2500, "");
            _Dashboard.RefreshAllWidgets();
            Assert.Equal(Persian(2500f.ToString("n0")), Cell(c, 7).eventDay);
            // today stays the selected day
            Assert.Equal(Persian(string.Format("{0}/{1:00}/{2:00}", Year, Month, pc.GetDayOfMonth(DateTime.Now))), Label(c, "lblShamsi").Text);
        }
    }
}
