/*
 * Drives the dashboard the way the host does, from a freshly seeded database and a new window per
 * Start. Tests cover bringing it up, page and toolbar management, COM registration, widget
 * installation and placement, sharing, and layout storage. Handlers passed to Dialogs answer the
 * dialogs a call opens, one handler per dialog in the order the dialogs appear, as the inline
 * notes on each handler list show. After each action, the results are read back from the controls
 * and from the host tables: pages, widgets, options, rights, and the host_calls log of calls into
 * the host. Loaded waits for widgets that load in the background before a test inspects them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DotNetPluginCommon;
using TELRANIX;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The dashboard (TELRANIX) as the example host drives it: a window holding TELRANIX.Dashboard with
    /// ParentHandle set and InitializePages called; dialogs are answered through Dialogs.
    /// </summary>
    public class DashboardTests : IDisposable
    {
        Form _Host;

        public DashboardTests()
        {
            // Clears page, widget, option and host-call tables. The widget registry is left as it
            // is, because the dashboard keeps a widget type under the id it first loaded it by.
            TestDb.Exec("DELETE FROM __DashboardPageWidget__; DELETE FROM __DashboardPage__; DELETE FROM host_options; DELETE FROM host_numbered_options; DELETE FROM host_calls; DELETE FROM host_picks");
        }

        public void Dispose()
        {
            if (_Host != null)
                _Host.Dispose();
        }

        /// <summary>
        /// With pump false the message loop is not run after bring-up, so a test can inspect the
        /// widgets before any queued loading happens.
        /// </summary>
        Dashboard Start(bool pump = true)
        {
            if (_Host != null)
                _Host.Dispose();
            _Host = new Form();
            _Host.Size = new System.Drawing.Size(1000, 700);
            Dashboard d = new Dashboard();
            d.Dock = DockStyle.Fill;
            _Host.Controls.Add(d);
            _Host.Show();
            d.ParentHandle = (uint)_Host.Handle.ToInt64();
            // InitializePages must report success; every test relies on it.
            Assert.True(d.InitializePages());
            if (pump)
                Dialogs.Pump(300);
            return d;
        }

        static void AddPage(int id, string title, int order, int user = 1)
        {
            // Titles are stored hex-encoded, and PageTitle decodes them again.
            TestDb.Exec("INSERT INTO __DashboardPage__ (Id, UserId, PageOrder, PageTitle) VALUES (@p0, @p1, @p2, @p3)",
                id, user, order, LanlafenAPIExtender.EncodeStringToHex(title));
        }

        /// <summary>Calendar.dll and its widget in the host's registry (left as they are when there).</summary>
        static void RegisterCalendar()
        {
            CalendarTests.Register("Calendar.dll", "Calendar.Calendar");
        }

        static int CalendarId()
        {
            return (int)TestDb.Scalar("SELECT id FROM host_widgets WHERE class_name = 'Calendar.Calendar'");
        }

        static void AddWidget(int id, int page, int x, int y, int w, int h)
        {
            // Gives the widget's row id as its WidgetOrder too. Every widget is a Calendar with
            // its title bar shown and docking 0.
            TestDb.Exec("INSERT INTO __DashboardPageWidget__ (Id, PageId, WidgetOrder, WidgetClassName, Docking, ShowTitlebar, X, Y, W, H) " +
                "VALUES (@p0, @p1, @p0, 'Calendar.Calendar', 0, '1', @p2, @p3, @p4, @p5)", id, page, x, y, w, h);
        }

        static WidgetContainer Container(Panel page, int pageWidgetId)
        {
            // Matches on the page-widget row id, and returns null once that widget has been
            // removed from the page.
            return Containers(page).SingleOrDefault(c => c.DWidgetId == pageWidgetId);
        }

        /// <summary>Selects the grid rows of the given page widgets.</summary>
        static void Select(DataGridView grid, params int[] pageWidgetIds)
        {
            grid.ClearSelection();
            // Sets or clears every row, so only the listed ids end up selected. Column 0 holds the
            // page-widget id.
            foreach (DataGridViewRow r in grid.Rows)
                r.Selected = pageWidgetIds.Contains((int)r.Cells[0].Value);
        }

        static List<WidgetContainer> Containers(Panel page)
        {
            return page.Controls.OfType<WidgetContainer>().ToList();
        }

        /// <summary>Waits for the widgets of the page to load (LoadInThread queues them).</summary>
        static List<Widget> Loaded(Panel page, int count)
        {
            // a widget is loaded once its loading label is gone
            Dialogs.Pump(10000, () => Containers(page).Count(c => c.Widget != null && c.MainPanel.Controls.Count == 1) >= count);
            // Containers whose widget has not loaded yet are skipped, so the list can be shorter
            // than count if the wait ran out.
            return Containers(page).Select(c => c.Widget).Where(w => w != null).ToList();
        }

        static string PageTitle(int id)
        {
            return LanlafenAPIExtender.DecodeStringFromHex((string)TestDb.Scalar("SELECT PageTitle FROM __DashboardPage__ WHERE Id = @p0", id));
        }

        static ToolStrip Bar(Dashboard d, DockStyle dock)
        {
            // Hidden bars are disposed, so this returns null for a bar that was hidden.
            return d.Controls.OfType<ToolStrip>().FirstOrDefault(t => t.Dock == dock && !t.IsDisposed);
        }

        /// <summary>A toolbar item of a form or control, found by its text or tooltip.</summary>
        static ToolStripItem Item(Control c, string text)
        {
            // Searches every tool strip in the subtree and returns the first item whose text or
            // tooltip matches; with no match it throws, so a missing button fails the test at
            // once.
            foreach (ToolStrip bar in All(c).OfType<ToolStrip>())
                foreach (ToolStripItem item in bar.Items)
                    if (item.Text == text || item.ToolTipText == text)
                        return item;
            throw new Exception("no item " + text);
        }

        static IEnumerable<Control> All(Control c)
        {
            // Pre-order: each control comes before its descendants. The sequence is produced
            // lazily on each enumeration.
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control sub in All(child))
                    yield return sub;
            }
        }

        static Action<Form> Answer(DialogResult result)
        {
            return f => f.DialogResult = result;
        }

        static Action<Form> Type(string text)
        {
            // Types into the first text box of the dialog and then confirms it.
            return f => { All(f).OfType<TextBox>().First().Text = text; f.DialogResult = DialogResult.OK; };
        }

        [Fact]
        public void BringUpShowsTheUsersPagesAndSelectsTheDefaultPage()
        {
            AddPage(11, "فروش", 1);
            AddPage(12, "خرید", 2);
            AddPage(13, "other user", 3, 2);
            // Option DefaultPage for user 1 with value 1 selects the second visible page, index 1.
            // Page 13 belongs to user 2 and is not shown.
            TestDb.Exec("INSERT INTO host_options VALUES ('DefaultPage', 1, '1')");

            Dashboard d = Start();

            Assert.Equal(new[] { "فروش", "خرید" }, d.TabTitles);
            Assert.Equal(1, d.SelectedIndex);
            Assert.Equal(new[] { "فروش", "خرید" }, Bar(d, DockStyle.Top).Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.NotNull(Bar(d, DockStyle.Right));
        }

        [Fact]
        public void ToolbarAndPagebarAreHiddenAndShownAgain()
        {
            AddPage(11, "فروش", 1);
            Dashboard d = Start();

            // the bars' own context menu hides them, after confirmation
            using (new Dialogs(Answer(DialogResult.Yes), Answer(DialogResult.Yes)))
            {
                // The first item of each bar's own context menu hides that bar; each click is
                // confirmed by one Yes handler.
                Bar(d, DockStyle.Right).ContextMenuStrip.Items[0].PerformClick();
                Bar(d, DockStyle.Top).ContextMenuStrip.Items[0].PerformClick();
            }
            Assert.Null(Bar(d, DockStyle.Right));
            Assert.Null(Bar(d, DockStyle.Top));

            // the page configuration form shows them again
            using (new Dialogs(f => { Item(f, "نمایش نوار ابزار روی برگه‌ها").PerformClick(); Item(f, "نمایش نوار برگه‌ها").PerformClick(); f.Close(); }))
                d.ManagePages();
            Assert.NotNull(Bar(d, DockStyle.Right));
            Assert.NotNull(Bar(d, DockStyle.Top));
        }

        [Fact]
        public void PagesAreSelectedFromThePagebarAndSwitchedWithControlTab()
        {
            AddPage(11, "یک", 1);
            AddPage(12, "دو", 2);
            AddPage(13, "سه", 3);
            Dashboard d = Start();
            Assert.Equal(0, d.SelectedIndex);

            // The top bar holds one button per page in tab order, so clicking item 2 selects page
            // index 2.
            Bar(d, DockStyle.Top).Items[2].PerformClick();
            Assert.Equal(2, d.SelectedIndex);
            Assert.True(d.TabPages[2].Visible);

            // Ctrl+Tab while the switcher is open goes on to the next page (the last wraps to the first)
            using (new Dialogs(f => { d.SendControlTab(); d.SendControlTab(); f.DialogResult = DialogResult.OK; }))
                d.SwitchPage();
            Assert.Equal(1, d.SelectedIndex);

            using (new Dialogs(f => { All(f).OfType<ComboBox>().First().SelectedIndex = 2; f.DialogResult = DialogResult.OK; }))
                d.SelectCurrentPage();
            Assert.Equal(2, d.SelectedIndex);
            // Selecting through the dialog also checks the page's button on the page bar.
            Assert.True(((ToolStripButton)Bar(d, DockStyle.Top).Items[2]).Checked);
        }

        [Fact]
        public void PagesAreAddedRenamedReorderedAndDeleted()
        {
            AddPage(11, "یک", 1);
            Dashboard d = Start();

            using (new Dialogs(Type("دو")))
                Assert.True(d.AddPage());
            // The new page is selected, and its Tag holds its database id.
            int newId = (int)d.SelectedTab.Tag;
            Assert.Equal("دو", PageTitle(newId));
            Assert.Equal(new[] { "یک", "دو" }, d.TabTitles);

            // The first handler clicks rename on the page configuration form and closes it; the
            // second types the new title into the dialog that opens.
            using (new Dialogs(f => { Item(f, "اصلاح عنوان برگه").PerformClick(); f.Close(); }, Type("دوم")))
                d.ManagePages();
            Assert.Equal("دوم", PageTitle(newId));
            Assert.Equal("دوم", Bar(d, DockStyle.Top).Items[1].Text);

            // the switcher moves the current page ahead of the one before it
            using (new Dialogs(f => { All(f).OfType<Button>().First(b => b.Name == "btnPreviousShift").PerformClick(); f.DialogResult = DialogResult.OK; }))
                d.SwitchPage();
            Assert.Equal(new[] { "دوم", "یک" }, d.TabTitles);
            Assert.Equal(0, d.SelectedIndex);
            // Reordering rebuilds the bars without duplicating them: only the top and right strips
            // remain.
            Assert.Equal(2, d.Controls.OfType<ToolStrip>().Count());

            using (new Dialogs(Answer(DialogResult.Yes)))
                Assert.True(d.DelCurrentPage());
            Assert.Equal(new[] { "یک" }, d.TabTitles);
            // Deleting the page also removes its database row.
            Assert.Null(TestDb.Scalar("SELECT Id FROM __DashboardPage__ WHERE Id = @p0", newId));

            // with no page left, the switcher's shift buttons do nothing
            using (new Dialogs(Answer(DialogResult.Yes)))
                Assert.True(d.DelCurrentPage());
            // Clicks every button whose name ends in Shift while no page is left; the test passes
            // only if nothing fails and no page appears.
            using (new Dialogs(f => { foreach (Button b in All(f).OfType<Button>().Where(b => b.Name.EndsWith("Shift"))) b.PerformClick(); f.DialogResult = DialogResult.OK; }))
                d.SwitchPage();
            Assert.Empty(d.TabTitles);
        }

        [Fact]
        public void ComRegistrationAddsTheControlKeyAndCodeBaseAndUnregistrationRemovesThem()
        {
            // regasm creates the class key and InprocServer32, then calls the hooks with the full key name
            const string clsid = @"CLSID\{E0178D8E-5543-4E6D-A41C-347241117F57}";
            // The registration hooks receive a class key that already holds InprocServer32.
            Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(clsid + @"\InprocServer32").Close();

            Dashboard.RegisterClass(@"HKEY_CLASSES_ROOT\" + clsid);
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(clsid))
            {
                Assert.NotNull(key.OpenSubKey("Control"));
                // CodeBase is written under InprocServer32 and equals the assembly's CodeBase.
                Assert.Equal(typeof(Dashboard).Assembly.CodeBase, key.OpenSubKey("InprocServer32").GetValue("CodeBase"));
            }

            Dashboard.UnregisterClass(@"HKEY_CLASSES_ROOT\" + clsid);
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(clsid))
            {
                Assert.Null(key.OpenSubKey("Control"));
                // The InprocServer32 key stays in place; only its CodeBase value and the Control
                // key are removed.
                Assert.Null(key.OpenSubKey("InprocServer32").GetValue("CodeBase"));
            }
            // Removes the test key so later runs start without it.
            Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(clsid);
        }

        [Fact]
        public void RightClickOnAPageIsSentToTheHostWindow()
        {
            AddPage(11, "یک", 1);
            Dashboard d = Start();
            System.Reflection.MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

            // A left click is expected to send nothing: exactly two calls are counted below, one
            // per right click.
            onMouseDown.Invoke(d.SelectedTab, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
            foreach (System.Drawing.Point at in new[] { new System.Drawing.Point(500, 600), new System.Drawing.Point(700, 300) })
            {
                Cursor.Position = at;
                // Waits until the system reports the new cursor position, since the right click is
                // read from it.
                Dialogs.Pump(100, () => Control.MousePosition == at);
                onMouseDown.Invoke(d.SelectedTab, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0) });
            }

            // Each call is logged with comma-separated arguments; the SendMessage ones are joined
            // in id order.
            string[] args = ((string)TestDb.Scalar("SELECT string_agg(args, '|' ORDER BY id) FROM host_calls WHERE func = 'SendMessage'")).Split('|');
            Assert.Equal(2, args.Length);
            // The message goes to the host window whose handle was given as ParentHandle, with 516
            // as the message number and 0 as the third argument.
            Assert.All(args, a => Assert.StartsWith(string.Format("0x{0:x},516,0,", _Host.Handle.ToInt64()), a));
            int[] lParams = args.Select(a => int.Parse(a.Split(',')[3])).ToArray();
            // The fourth argument packs the cursor's x into the low 16 bits and y into the high 16
            // bits. For example, (500, 600) gives 500 + 600 × 65536 = 39322100. The positions come
            // from the cursor, not from the event's (10, 10).
            Assert.Equal(new[] { 500, 600, 700, 300 }, lParams.SelectMany(l => new[] { l & 0xFFFF, l >> 16 }));
        }

        [Fact]
        public void AnAdminInstallsAndUninstallsLibrariesAndWidgets()
        {
            RegisterCalendar();
            Dashboard d = Start();
            DataGridView grid = null;
            Func<object> calendarRows = () => TestDb.Scalar("SELECT count(*) FROM host_widgets WHERE class_name = 'Calendar.Calendar'");
            // Handler for the library pick dialog: it ticks calendar.dll, matched ignoring case,
            // and confirms.
            Action<Form> check = f => { CheckedListBox l = All(f).OfType<CheckedListBox>().First(); l.SetItemChecked(l.Items.IndexOf(l.Items.Cast<string>().First(n => n.ToLower() == "calendar.dll")), true); f.DialogResult = DialogResult.OK; };

            using (new Dialogs(f =>
                {
                    grid = All(f).OfType<DataGridView>().First();
                    Assert.Contains("تقویم رویدادها", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                    // Selection is cleared first so that only the calendar row is acted on.
                    grid.ClearSelection();      // the grid selects its first row by itself
                    grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "تقویم رویدادها").Selected = true;
                    Item(f, "حذف ابزارک").PerformClick();
                    // Uninstalling removes the widget's registry row, and installing brings it
                    // back as exactly one row.
                    Assert.Equal(0L, Convert.ToInt64(calendarRows()));
                    Item(f, "نصب ابزارک").PerformClick();
                    Assert.Equal(1L, Convert.ToInt64(calendarRows()));
                    grid.ClearSelection();
                    grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "تقویم رویدادها").Selected = true;
                    Item(f, "نصب مجدد ابزارکهای انتخاب شده").PerformClick();
                    Item(f, "حذف کتابخانه").PerformClick();
                    // Uninstalling the library removes its host_libraries row; reinstalling it
                    // shows the calendar widget in the grid again.
                    Assert.Null(TestDb.Scalar("SELECT id FROM host_libraries WHERE lower(file_name) = 'calendar.dll'"));
                    Item(f, "نصب کتابخانه").PerformClick();
                    Assert.Contains("تقویم رویدادها", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                    Item(f, "مدیریت دسترسیها").PerformClick();
                    f.Close();
                },
                Answer(DialogResult.Yes), Answer(DialogResult.OK),          // uninstall widget: confirm, notice
                Answer(DialogResult.OK),                                     // install widget: the installable widgets, all checked
                Answer(DialogResult.Yes), Answer(DialogResult.OK),          // reinstall: confirm, done
                check, Answer(DialogResult.Yes), Answer(DialogResult.OK),   // uninstall library: pick, confirm, notice
                check, Answer(DialogResult.OK)))                             // install library: pick, its widgets
                d.AdministrateWidgets();

            // After the whole cycle the widget's default rights have been written out to 24
            // characters, and exactly one right entry (position 1) exists for it.
            Assert.Equal("110000000000000000000000", TestDb.Scalar("SELECT def_rights FROM host_widgets WHERE class_name = 'Calendar.Calendar'"));
            Assert.Equal("1", TestDb.Scalar("SELECT string_agg(pos::text, ',') FROM host_widget_rights WHERE widget_id = @p0", CalendarId()));
            // the names come back from the host's legacy text with their yeh (kept as the Arabic yeh's byte)
            Func<string, string> stored = sql => new TELRANIX.CPConverter.RenvolioConverter().RenvolioToUnicode((byte[])TestDb.Scalar(sql, CalendarId())).Replace('\u064A', '\u06CC');
            Assert.Equal("تقویم رویدادها", stored("SELECT name FROM host_widgets WHERE id = @p0"));
            Assert.Equal("پیکربندی", stored("SELECT name FROM host_widget_rights WHERE widget_id = @p0"));
            // The access-management item is clicked last in the handler, and this host call is
            // expected from it.
            Assert.Equal("0,20,0,0", TestDb.Scalar("SELECT args FROM host_calls WHERE func = 'DoShowForm'"));
        }

        [Fact]
        public void AUserWhoIsNotAnAdminIsRefusedTheWidgetAdministration()
        {
            // User 2 is inserted with a false third column, which makes it a non-admin, and only
            // if the user is not there yet.
            TestDb.Exec("INSERT INTO host_users SELECT 2, 'user', false WHERE NOT EXISTS (SELECT 1 FROM host_users WHERE id = 2)");
            string user = Environment.GetEnvironmentVariable("LANLAFEN_USER");
            Environment.SetEnvironmentVariable("LANLAFEN_USER", "2");
            try
            {
                Dashboard d = Start();
                using (Dialogs dialogs = new Dialogs(Answer(DialogResult.OK)))
                {
                    d.AdministrateWidgets();
                    // The refusal is a single message, the only dialog text captured.
                    Dialogs.Pump(500);
                    Assert.Contains("نیاز به دسترسی مدیر سیستمی", dialogs.Texts.Single());
                }
            }
            finally
            {
                // Restores the previous user, even if that was unset.
                Environment.SetEnvironmentVariable("LANLAFEN_USER", user);
            }
        }

        [Fact]
        public void WidgetsAreAddedToThePageFromTheToolbar()
        {
            RegisterCalendar();
            AddPage(11, "یک", 1);
            Dashboard d = Start();

            using (new Dialogs(f =>
                {
                    DataGridView grid = All(f).OfType<DataGridView>().First();
                    grid.ClearSelection();      // the grid selects its first row by itself
                    grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "تقویم رویدادها").Selected = true;
                    f.DialogResult = DialogResult.OK;
                }))
                Item(d, "ابزارک جدید").PerformClick();

            // Adding a widget makes the page load it; w.Parent.Parent is its container, whose
            // title label shows the widget's title.
            Widget w = Loaded(d.SelectedTab, 1).Single();
            Assert.Equal("Calendar.Calendar", w.GetType().FullName);
            Assert.Equal(w.Title, ((WidgetContainer)w.Parent.Parent).TitleLabel.Text);
            // The new row belongs to page 11 and gets the default size of 270 by 320. Column 1 is
            // the class name; the other fields are compared as numbers.
            Assert.Equal(new object[] { 11, "Calendar.Calendar", 270, 320 },
                TestDb.Scalar("SELECT PageId || ',' || WidgetClassName || ',' || W || ',' || H FROM __DashboardPageWidget__ WHERE Id = @p0", w.PageWidgetId).ToString().Split(',').Select((v, i) => i == 1 ? (object)v : int.Parse(v)));
        }

        [Fact]
        public void PageConfigurationConfiguresResetsHidesTheTitlebarOfAndRemovesWidgets()
        {
            RegisterCalendar();
            AddPage(11, "یک", 1);
            AddWidget(1, 11, 300, 100, 200, 200);
            AddWidget(2, 11, 0, 25, 270, 320);
            Dashboard d = Start();
            Loaded(d.SelectedTab, 2);

            using (new Dialogs(f =>
                {
                    DataGridView grid = All(f).OfType<DataGridView>().First();
                    // Widget 1 is configured, its title bar is hidden and its position is reset.
                    // Widget 2 is then removed.
                    Select(grid, 1);
                    Item(f, "پیکربندی ابزارک").PerformClick();
                    Item(f, "نمایش یا عدم نمایش نوار عنوان").PerformClick();
                    Item(f, "ریست کردن موقعیت").PerformClick();
                    Select(grid, 2);
                    Item(f, "حذف ابزارک").PerformClick();
                    f.Close();
                },
                f => { All(f).Single(c => c.Name == "txtHeader").Text = "سربرگ تازه"; f.DialogResult = DialogResult.OK; },
                Answer(DialogResult.Yes),       // hide the title bar
                Answer(DialogResult.Yes)))      // remove the widget
                d.ManagePages();

            WidgetContainer cnt = Container(d.SelectedTab, 1);
            Assert.False(cnt.ShowTitlebar);
            // Resetting the position moves widget 1 to (0, 25) with size 270 by 320, the place
            // AddWidget 2 was given.
            Assert.Equal(new System.Drawing.Rectangle(0, 25, 270, 320), cnt.Bounds);
            // The header set in the configuration dialog is saved inside the widget's stored
            // property values, as UTF-8 text.
            Assert.Contains("سربرگ تازه", System.Text.Encoding.UTF8.GetString((byte[])TestDb.Scalar("SELECT PropertyValues FROM __DashboardPageWidget__ WHERE Id = 1")));
            Assert.Null(Container(d.SelectedTab, 2));
            Assert.Null(TestDb.Scalar("SELECT Id FROM __DashboardPageWidget__ WHERE Id = 2"));
        }

        [Fact]
        public void PageConfigurationAlignsWidgetsAndCopiesThemToAnotherPage()
        {
            RegisterCalendar();
            AddPage(11, "یک", 1);
            AddPage(12, "دو", 2);
            AddWidget(1, 11, 10, 40, 270, 320);
            AddWidget(2, 11, 400, 100, 200, 200);
            AddWidget(3, 11, 700, 300, 200, 200);
            Dashboard d = Start();
            Loaded(d.SelectedTab, 3);

            using (new Dialogs(f =>
                {
                    DataGridView grid = All(f).OfType<DataGridView>().First();
                    Select(grid, 1);
                    // The second handler ticks the first two entries of a checked list, the third
                    // picks an alignment option, and the fourth confirms that page 12 is the copy
                    // target.
                    Item(f, "تراز کردن").PerformClick();
                    Select(grid, 1, 2, 3);
                    Item(f, "کپی ابزارک ها").PerformClick();
                    f.Close();
                },
                f => { CheckedListBox l = All(f).OfType<CheckedListBox>().First(); l.SetItemChecked(0, true); l.SetItemChecked(1, true); f.DialogResult = DialogResult.OK; },
                f => { All(f).OfType<RadioButton>().Single(r => r.Text == "بالاچین").Checked = true; f.DialogResult = DialogResult.OK; },
                f => { Assert.Equal("دو", All(f).OfType<ComboBox>().Single().Text); f.DialogResult = DialogResult.OK; }))
                d.ManagePages();

            // All three widgets end up at widget 1's top of 40.
            Assert.Equal(new[] { 40, 40, 40 }, new[] { 1, 2, 3 }.Select(id => Container(d.TabPages[0], id).Top));
            // The copies are loaded on page 12 and stored as three new rows.
            Assert.Equal(3, Loaded(d.TabPages[1], 3).Count);
            Assert.Equal(3, Convert.ToInt32(TestDb.Scalar("SELECT count(*) FROM __DashboardPageWidget__ WHERE PageId = 12")));
        }

        [Fact]
        public void WidgetsLoadRightAwayOrInTheBackgroundAsLoadInThreadSaysAndArePrefetched()
        {
            RegisterCalendar();
            AddPage(11, "یک", 1);
            for (int id = 1; id <= 4; id++)
                AddWidget(id, 11, 100 * id, 40, 270, 320);
            // With LoadInThread False for user 1, Start loads every widget before it returns, so
            // no pumping is needed to see them.
            TestDb.Exec("INSERT INTO host_options VALUES ('LoadInThread', 1, 'False')");

            Dashboard d = Start(false);
            // One control in the main panel means the loading label is gone.
            Assert.All(Containers(d.SelectedTab), c => Assert.Equal(1, c.MainPanel.Controls.Count));
            Assert.All(Containers(d.SelectedTab), c => Assert.NotNull(c.Widget));

            // Toggles background loading and prefetching on the page configuration form; the
            // single Yes answers a confirmation.
            using (new Dialogs(f => { Item(f, "بارگذاری در ریسمان جداگانه").PerformClick(); Item(f, "پیش بارگذاری ابزارکهای نصب شده در هنگام شروع برنامه").PerformClick(); f.Close(); },
                Answer(DialogResult.Yes)))
                d.ManagePages();
            Assert.Equal("True", TestDb.Scalar("SELECT value FROM host_options WHERE name = 'LoadInThread' AND user_id = 1"));
            // Prefetching off is stored as "0" under numbered option 651 for user 1.
            Assert.Equal("0", TestDb.Scalar("SELECT value FROM host_numbered_options WHERE option_id = 651 AND user_id = 1"));

            d = Start(false);
            // With background loading on, no widget is loaded right after bring-up; pumping then
            // loads all four.
            Assert.All(Containers(d.SelectedTab), c => Assert.Null(c.Widget));
            Assert.Equal(4, Loaded(d.SelectedTab, 4).Count);

            d.PreFetchInstallWidgets();
            // The widget manager keeps a static map from registry id to loaded widget type, which
            // prefetching fills.
            System.Collections.IDictionary widgets = (System.Collections.IDictionary)typeof(Dashboard).Assembly.GetType("TELRANIX.WidgetManager").GetProperty("Widgets").GetValue(null);
            Assert.Equal("Calendar.Calendar", ((Type)widgets[CalendarId()]).FullName);
        }

        [Fact]
        public void APageIsSharedAndImportedUnderANewTitleWhenItsTitleIsTaken()
        {
            RegisterCalendar();
            AddPage(11, "فروش", 1);
            AddPage(12, "خرید", 2);
            AddWidget(1, 11, 10, 40, 270, 320);
            Dashboard d = Start();
            Loaded(d.SelectedTab, 1);
            // Picks the first shared page in the list and confirms.
            Action<Form> pickShared = f => { All(f).OfType<ListView>().Single().Items[0].Selected = true; f.DialogResult = DialogResult.OK; };

            using (new Dialogs(f =>
                {
                    Item(f, "به اشتراک گذاری").PerformClick();
                    Item(f, "افزودن برگه از اشتراک ها").PerformClick();
                    // The first import takes the shared title as it is; the second import finds
                    // that title taken and asks for a new one.
                    Item(f, "افزودن برگه از اشتراک ها").PerformClick();
                    f.Close();
                },
                Answer(DialogResult.OK),                                        // share: confirm
                f => { Assert.Equal("فروش (admin)", All(f).OfType<TextBox>().Single().Text); f.DialogResult = DialogResult.OK; },
                pickShared,                                                     // import: title is free
                pickShared, Type("فروش ۲")))                                    // import again: title taken
                d.ManagePages();

            // A shared page is stored under UserId 0, with the sharer's name and a thumbnail.
            Assert.Equal("فروش (admin)", PageTitle((int)TestDb.Scalar("SELECT Id FROM __DashboardPage__ WHERE UserId = 0")));
            Assert.Equal("admin", TestDb.Scalar("SELECT ShareUserName FROM __DashboardPage__ WHERE UserId = 0"));
            Assert.NotNull(TestDb.Scalar("SELECT Thumbnail FROM __DashboardPage__ WHERE UserId = 0"));
            Assert.Equal(new[] { "فروش", "خرید", "فروش (admin)", "فروش ۲" }, d.TabTitles);
            Assert.Single(Loaded(d.TabPages[2], 1));
            Assert.Single(Loaded(d.TabPages[3], 1));
            // One original widget row, one copy in the shared page, and one for each of the two
            // imported pages.
            Assert.Equal(4, Convert.ToInt32(TestDb.Scalar("SELECT count(*) FROM __DashboardPageWidget__")));

            // with no page selected there is nothing to share
            d.SelectedIndex = -1;
            using (Dialogs dialogs = new Dialogs(f => f.Close()))
            {
                d.SharePage();
                Assert.Contains("هیچ صفحه ای برای به اشتراک گذاری وجود ندارد", dialogs.Texts[0]);
            }
        }

        [Fact]
        public void TheLayoutIsStoredAndComesBackAtTheNextStart()
        {
            RegisterCalendar();
            AddPage(11, "یک", 1);
            AddPage(12, "دو", 2);
            AddWidget(1, 12, 10, 40, 270, 320);
            AddWidget(2, 11, 10, 40, 270, 320);
            Dashboard d = Start();
            Loaded(d.TabPages[0], 1);
            d.SelectedIndex = 1;
            WidgetContainer cnt = Container(d.SelectedTab, 1);
            Loaded(d.SelectedTab, 1);
            cnt.Bounds = new System.Drawing.Rectangle(150, 60, 300, 250);
            cnt.ShowTitlebar = false;

            // stored while page 12 is shown: the title bar of the widget of page 11 stays shown
            d.StoreLayout();
            d.DoDispose();

            d = Start();
            // The page that was selected when the layout was stored is selected again at the next
            // start.
            Assert.Equal(1, d.SelectedIndex);
            cnt = Container(d.SelectedTab, 1);
            Assert.Equal(new System.Drawing.Rectangle(150, 60, 300, 250), cnt.Bounds);
            Assert.False(cnt.ShowTitlebar);
            Assert.True(Container(d.TabPages[0], 2).ShowTitlebar);
        }

        [Fact]
        public void RefreshingReloadsEveryWidget()
        {
            RegisterCalendar();
            AddPage(11, "یک", 1);
            AddWidget(1, 11, 10, 40, 270, 320);
            Dashboard d = Start();
            Widget w = Loaded(d.SelectedTab, 1).Single();
            // Sets the header through reflection, since the widget type is only known at run time.
            w.GetType().GetProperty("Hedear").SetValue(w, "سربرگ تازه");

            d.RefreshAllWidgets();

            // The same widget instance shows the new header after the refresh.
            Assert.Equal("سربرگ تازه", All(w).Single(c => c.Name == "lblHeader").Text);
        }

        [Fact]
        public void WidgetsStoredAtTheDefaultPlaceAreSetSideBySideAtBringUp()
        {
            RegisterCalendar();
            AddPage(11, "یک", 1);
            AddWidget(1, 11, 0, 25, 270, 320);
            AddWidget(2, 11, 0, 25, 270, 320);
            Dashboard d = Start();

            // Both widgets are stored at (0, 25) with size 270 by 320, yet after bring-up their
            // bounds do not overlap.
            Assert.False(Container(d.SelectedTab, 1).Bounds.IntersectsWith(Container(d.SelectedTab, 2).Bounds));
        }
    }
}
