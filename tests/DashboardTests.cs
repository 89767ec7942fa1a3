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
    /// The dashboard (002) as the example host drives it: a window holding TELRANIX.Dashboard with
    /// ParentHandle set and InitializePages called; dialogs are answered through Dialogs.
    /// </summary>
    public class DashboardTests : IDisposable
    {
        Form _Host;

        public DashboardTests()
        {
            TestDb.Exec("DELETE FROM __DashboardPageWidget__; DELETE FROM __DashboardPage__; DELETE FROM host_options; DELETE FROM host_numbered_options; DELETE FROM host_calls; DELETE FROM host_picks");
        }

        public void Dispose()
        {
            if (_Host != null)
                _Host.Dispose();
        }

        Dashboard Start()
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
            Assert.True(d.InitializePages());
            Dialogs.Pump(300);
            return d;
        }

        static void AddPage(int id, string title, int order, int user = 1)
        {
            TestDb.Exec("INSERT INTO __DashboardPage__ (Id, UserId, PageOrder, PageTitle) VALUES (@p0, @p1, @p2, @p3)",
                id, user, order, LanlafenAPIExtender.EncodeStringToHex(title));
        }

        /// <summary>Calendar.dll and its widget in the host's registry (left as they are when there).</summary>
        static void RegisterCalendar()
        {
            TestDb.Exec("INSERT INTO host_libraries SELECT (SELECT COALESCE(MAX(id), 0) + 1 FROM host_libraries), 'Calendar.dll' " +
                "WHERE NOT EXISTS (SELECT 1 FROM host_libraries WHERE lower(file_name) = 'calendar.dll')");
            TestDb.Exec("INSERT INTO host_widgets (id, library_id, class_name, def_rights) SELECT (SELECT COALESCE(MAX(id), 0) + 1 FROM host_widgets), id, " +
                "'Calendar.Calendar', '110000000000000000000000' FROM host_libraries WHERE lower(file_name) = 'calendar.dll' " +
                "AND NOT EXISTS (SELECT 1 FROM host_widgets WHERE class_name = 'Calendar.Calendar')");
        }

        static int CalendarId()
        {
            return (int)TestDb.Scalar("SELECT id FROM host_widgets WHERE class_name = 'Calendar.Calendar'");
        }

        static string PageTitle(int id)
        {
            return LanlafenAPIExtender.DecodeStringFromHex((string)TestDb.Scalar("SELECT PageTitle FROM __DashboardPage__ WHERE Id = @p0", id));
        }

        static ToolStrip Bar(Dashboard d, DockStyle dock)
        {
            return d.Controls.OfType<ToolStrip>().FirstOrDefault(t => t.Dock == dock && !t.IsDisposed);
        }

        /// <summary>A toolbar item of a form or control, found by its text or tooltip.</summary>
        static ToolStripItem Item(Control c, string text)
        {
            foreach (ToolStrip bar in All(c).OfType<ToolStrip>())
                foreach (ToolStripItem item in bar.Items)
                    if (item.Text == text || item.ToolTipText == text)
                        return item;
            throw new Exception("no item " + text);
        }

        static IEnumerable<Control> All(Control c)
        {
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
            return f => { All(f).OfType<TextBox>().First().Text = text; f.DialogResult = DialogResult.OK; };
        }

        [Fact]
        public void BringUpShowsTheUsersPagesAndSelectsTheDefaultPage()
        {
            AddPage(11, "فروش", 1);
            AddPage(12, "خرید", 2);
            AddPage(13, "other user", 3, 2);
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
            Assert.True(((ToolStripButton)Bar(d, DockStyle.Top).Items[2]).Checked);
        }

        [Fact]
        public void PagesAreAddedRenamedReorderedAndDeleted()
        {
            AddPage(11, "یک", 1);
            Dashboard d = Start();

            using (new Dialogs(Type("دو")))
                Assert.True(d.AddPage());
            int newId = (int)d.SelectedTab.Tag;
            Assert.Equal("دو", PageTitle(newId));
            Assert.Equal(new[] { "یک", "دو" }, d.TabTitles);

            using (new Dialogs(f => { Item(f, "اصلاح عنوان برگه").PerformClick(); f.Close(); }, Type("دوم")))
                d.ManagePages();
            Assert.Equal("دوم", PageTitle(newId));
            Assert.Equal("دوم", Bar(d, DockStyle.Top).Items[1].Text);

            // the switcher moves the current page ahead of the one before it
            using (new Dialogs(f => { All(f).OfType<Button>().First(b => b.Name == "btnPreviousShift").PerformClick(); f.DialogResult = DialogResult.OK; }))
                d.SwitchPage();
            Assert.Equal(new[] { "دوم", "یک" }, d.TabTitles);
            Assert.Equal(0, d.SelectedIndex);
            Assert.Equal(2, d.Controls.OfType<ToolStrip>().Count());

            using (new Dialogs(Answer(DialogResult.Yes)))
                Assert.True(d.DelCurrentPage());
            Assert.Equal(new[] { "یک" }, d.TabTitles);
            Assert.Null(TestDb.Scalar("SELECT Id FROM __DashboardPage__ WHERE Id = @p0", newId));
        }

        [Fact]
        public void ComRegistrationAddsTheControlKeyAndCodeBaseAndUnregistrationRemovesThem()
        {
            // regasm creates the class key and InprocServer32, then calls the hooks with the full key name
            const string clsid = @"CLSID\{E0178D8E-5543-4E6D-A41C-347241117F57}";
            Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(clsid + @"\InprocServer32").Close();

            Dashboard.RegisterClass(@"HKEY_CLASSES_ROOT\" + clsid);
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(clsid))
            {
                Assert.NotNull(key.OpenSubKey("Control"));
                Assert.Equal(typeof(Dashboard).Assembly.CodeBase, key.OpenSubKey("InprocServer32").GetValue("CodeBase"));
            }

            Dashboard.UnregisterClass(@"HKEY_CLASSES_ROOT\" + clsid);
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(clsid))
            {
                Assert.Null(key.OpenSubKey("Control"));
                Assert.Null(key.OpenSubKey("InprocServer32").GetValue("CodeBase"));
            }
            Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(clsid);
        }

        [Fact]
        public void RightClickOnAPageIsSentToTheHostWindow()
        {
            AddPage(11, "یک", 1);
            Dashboard d = Start();
            System.Reflection.MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

            onMouseDown.Invoke(d.SelectedTab, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
            onMouseDown.Invoke(d.SelectedTab, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0) });

            string args = (string)TestDb.Scalar("SELECT string_agg(args, '|') FROM host_calls WHERE func = 'SendMessage'");
            Assert.StartsWith(string.Format("0x{0:x},516,0,", _Host.Handle.ToInt64()), args);
            Assert.DoesNotContain("|", args);
        }

        [Fact]
        public void AnAdminInstallsAndUninstallsLibrariesAndWidgets()
        {
            RegisterCalendar();
            Dashboard d = Start();
            DataGridView grid = null;
            Func<object> calendarRows = () => TestDb.Scalar("SELECT count(*) FROM host_widgets WHERE class_name = 'Calendar.Calendar'");
            Action<Form> check = f => { CheckedListBox l = All(f).OfType<CheckedListBox>().First(); l.SetItemChecked(l.Items.IndexOf(l.Items.Cast<string>().First(n => n.ToLower() == "calendar.dll")), true); f.DialogResult = DialogResult.OK; };

            using (new Dialogs(f =>
                {
                    grid = All(f).OfType<DataGridView>().First();
                    Assert.Contains("تقویم رویدادها", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                    grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "تقویم رویدادها").Selected = true;
                    Item(f, "حذف ابزارک").PerformClick();
                    Assert.Equal(0L, Convert.ToInt64(calendarRows()));
                    Item(f, "نصب ابزارک").PerformClick();
                    Assert.Equal(1L, Convert.ToInt64(calendarRows()));
                    grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "تقویم رویدادها").Selected = true;
                    Item(f, "نصب مجدد ابزارکهای انتخاب شده").PerformClick();
                    Item(f, "حذف کتابخانه").PerformClick();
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

            Assert.Equal("110000000000000000000000", TestDb.Scalar("SELECT def_rights FROM host_widgets WHERE class_name = 'Calendar.Calendar'"));
            Assert.Equal("1", TestDb.Scalar("SELECT string_agg(pos::text, ',') FROM host_widget_rights WHERE widget_id = @p0", CalendarId()));
            Assert.Equal("0,20,0,0", TestDb.Scalar("SELECT args FROM host_calls WHERE func = 'DoShowForm'"));
        }

        [Fact]
        public void AUserWhoIsNotAnAdminIsRefusedTheWidgetAdministration()
        {
            TestDb.Exec("INSERT INTO host_users SELECT 2, 'user', false WHERE NOT EXISTS (SELECT 1 FROM host_users WHERE id = 2)");
            Environment.SetEnvironmentVariable("LANLAFEN_USER", "2");
            try
            {
                Dashboard d = Start();
                using (Dialogs dialogs = new Dialogs(Answer(DialogResult.OK)))
                {
                    d.AdministrateWidgets();
                    Dialogs.Pump(500);
                    Assert.Contains("نیاز به دسترسی مدیر سیستمی", dialogs.Texts.Single());
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("LANLAFEN_USER", "1");
            }
        }
    }
}
