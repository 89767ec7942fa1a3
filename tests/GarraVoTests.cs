/*
 * Tests drive the TadbirMenuBar widget against the test database with real WinForms controls. The
 * constructor resets the shared state before each test: no menu or user files in Resource and an
 * empty host_calls table. Export drives the config dialog's context menu to write the live menu to
 * TadbirMenu.xml, and several tests load that file afterwards. Modal dialogs the widget opens are
 * answered by the actions passed to Dialogs, listed in the order each test expects the dialogs to
 * appear. Commands the bar runs are checked through the newest MainMenu_RunCommand row in
 * host_calls.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using GarraVo;
using TELRANIX;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The menu-bar widget (GarraVo) as the dashboard runs it, over the host's main menu in
    /// stubs/sqlserver/schema.sql: export of the live menu, the config dialog, the bar, the
    /// command search and the saved settings. Menu and icon files go to Resource beside the EXE.
    /// </summary>
    public class GarraVoTests
    {
        static readonly string Res = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Resource");
        static readonly string MenuFile = Path.Combine(Res, "TadbirMenu.xml");

        public GarraVoTests()
        {
            // The folder is created before the deletes because File.Delete throws when the
            // directory is missing, but does nothing when only the file is missing.
            Directory.CreateDirectory(Res);
            // The main menu file and all three user files go, so no test inherits an exported menu
            // or saved icon choices; the check that the Fom and Sanati user files are absent
            // depends on this.
            foreach (string f in new[] { "TadbirMenu.xml", "TadbirMenu.User.xml", "FomTadbirMenu.User.xml", "SanatiTadbirMenu.User.xml" })
                File.Delete(Path.Combine(Res, f));
            // Clearing the recorded host calls means LastRun can only return a command run by the
            // current test.
            TestDb.Exec("DELETE FROM host_calls");
        }

        static TadbirMenuBar Bar()
        {
            TadbirMenuBar bar = new TadbirMenuBar();
            // Every bar built here starts with WinPofileStatus 0; the restore test checks that a
            // deserialized bar ends up with the same value without this assignment.
            bar.WinPofileStatus = 0;
            return bar;
        }

        static Control Find(Control c, string name)
        {
            // The search is recursive and takes the first match; a missing name throws
            // IndexOutOfRangeException, so the test fails at the lookup rather than later.
            return c.Controls.Find(name, true)[0];
        }

        /// <summary>Mono's file dialog: types the name and presses its button.</summary>
        static void FileDialog(Form f, string file, string button)
        {
            // The name box is taken to be the combo box whose text is empty when the handler runs;
            // First throws if there is none.
            f.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = file;
            f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
        }

        /// <summary>
        /// Export passes this as the handler for the dialog that follows the save dialog.
        /// </summary>
        static void Ok(Form f)
        {
            ((Button)Find(f, "butOK")).PerformClick();
        }

        /// <summary>Right-click "ذخیره" in the config dialog: the live menu into Resource\TadbirMenu.xml.</summary>
        static void Export()
        {
            // The selection form is built but never shown; clicking the first context menu item
            // opens the save dialog, answered with MenuFile, and then a second dialog, closed with
            // butOK.
            using (MenuBarItemSelectionForm form = new MenuBarItemSelectionForm(Bar()))
            using (new Dialogs(f => FileDialog(f, MenuFile, "Save"), Ok))
                form.ContextMenuStrip.Items[0].PerformClick();
        }

        [Fact]
        public void ExportsTheLiveMenuToAMenuFile()
        {
            // Export writes TadbirMenu.xml, which the assertions below read back.
            Export();
            XmlDocument doc = new XmlDocument();
            doc.Load(MenuFile);
            Assert.Equal("128", doc.SelectSingleNode("/TadbirMenu/Properties/@ResourceId").Value);
            XmlNodeList top = doc.SelectNodes("/TadbirMenu/MenuItem");
            Assert.Equal(new[] { "پرونده", "حسابداری", "انبار" }, top.Cast<XmlElement>().Select(e => e.GetAttribute("Text")));
            XmlElement report = (XmlElement)doc.SelectSingleNode("//MenuItem[@Id='2101']");
            Assert.Equal("تراز آزمایشی", report.GetAttribute("Text"));
            // The report's Ancestor children are read in document order and must give exactly
            // these three ids.
            Assert.Equal(new[] { "1", "1", "0" }, report.SelectNodes("Ancestor/@AncestorId").Cast<XmlNode>().Select(a => a.Value));
            // The XPath takes only the direct MenuItem children of the first top-level menu, in
            // order.
            Assert.Equal(new[] { "باز کردن", "خروج" }, doc.SelectNodes("//MenuItem[@Text='پرونده']/MenuItem/@Text").Cast<XmlNode>().Select(a => a.Value));
        }
        static string[] Texts(ToolStripItemCollection items)
        {
            return items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
        }

        static string LastRun()
        {
            // Only the newest MainMenu_RunCommand row counts (highest id), so each click is
            // checked against the command it just ran.
            return (string)TestDb.Scalar("SELECT args FROM host_calls WHERE func = 'MainMenu_RunCommand' ORDER BY id DESC LIMIT 1");
        }

        static TreeNode Node(TreeNodeCollection nodes, string text)
        {
            // A depth-first, pre-order walk that returns the first node whose text matches at any
            // depth, or null when none does.
            foreach (TreeNode n in nodes)
            {
                if (n.Text == text)
                    return n;
                TreeNode found = Node(n.Nodes, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void ConfigDialogPicksCommandsAndIconsAndTheBarRunsThem()
        {
            // The menu is exported first so that TadbirMenu.xml exists; the test later expects the
            // icon choices in the matching TadbirMenu.User.xml.
            Export();
            string icons = Path.Combine(Res, "Icons");
            Directory.CreateDirectory(icons);
            string ico = Path.Combine(Path.GetTempPath(), "GarraVoTests.ico");
            // Any copy of the test icon already in Icons is removed, so the outcome does not
            // depend on earlier runs.
            File.Delete(Path.Combine(icons, "GarraVoTests.ico"));
            using (FileStream stream = File.Create(ico))
                System.Drawing.SystemIcons.Information.Save(stream);

            TadbirMenuBar bar = Bar();
            Action<Form> pick = f =>
            {
                TreeView tree = (TreeView)Find(f, "triMenu");
                ListView list = (ListView)Find(f, "lstSelected");
                ((TextBox)Find(f, "_search")).Text = "آزمایشی";
                Assert.Equal("تراز آزمایشی", tree.SelectedNode.Text);
                ((Button)Find(f, "btnAdd")).PerformClick();
                foreach (string text in new[] { "انبار", "خروج" })
                {
                    tree.SelectedNode = Node(tree.Nodes, text);
                    ((Button)Find(f, "btnAdd")).PerformClick();
                }
                // Index 2 is the third command added, the exit command, so after the delete the
                // list holds the report and the warehouse menu.
                list.Items[2].Selected = true;
                ((Button)Find(f, "btnDel")).PerformClick();
                Assert.Equal(new[] { "تراز آزمایشی", "انبار" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                // The icon steps are queued on the form's message loop and run after this handler
                // returns; each btnSelectImage click opens a file dialog, answered by the two
                // FileDialog actions in turn.
                f.BeginInvoke((Action)delegate
                {
                    // Both remaining rows get the icon. Row 1 is still selected when btnResetIcon
                    // is pressed, so only row 0 keeps an image, as the strip assertions check.
                    foreach (int row in new[] { 0, 1 })
                    {
                        list.SelectedItems.Clear();
                        list.Items[row].Selected = true;
                        ((Button)Find(f, "btnSelectImage")).PerformClick();
                    }
                    ((Button)Find(f, "btnResetIcon")).PerformClick();
                    ((Button)Find(f, "btnOK")).PerformClick();
                });
            };
            // Three handlers are used: the config dialog itself, then the two open-file dialogs
            // raised by the image buttons.
            using (new Dialogs(pick, f => FileDialog(f, ico, "Open"), f => FileDialog(f, ico, "Open")))
                Assert.True(bar.DoConfigDialog());
            // the icons go into the main menu's user file; the other menus have no file here, so get none
            Assert.True(File.Exists(Path.Combine(Res, "TadbirMenu.User.xml")));
            Assert.False(File.Exists(Path.Combine(Res, "FomTadbirMenu.User.xml")) || File.Exists(Path.Combine(Res, "SanatiTadbirMenu.User.xml")));

            ToolStrip strip = bar.Controls.OfType<ToolStrip>().First();
            // The warehouse entry is a submenu, so it becomes a drop-down button whose items are
            // its children rather than a plain button.
            Assert.Equal(new[] { "تراز آزمایشی", "انبار" }, Texts(strip.Items));
            Assert.NotNull(strip.Items[0].Image);
            Assert.Null(strip.Items[1].Image);
            ToolStripDropDownButton popup = (ToolStripDropDownButton)strip.Items[1];
            Assert.Equal(new[] { "کالاها", "رسید انبار" }, Texts(popup.DropDownItems));
            strip.Items[0].PerformClick();
            // The recorded args are the Id of the menu item, 2101 for the report; the drop-down's
            // second child records 3002.
            Assert.Equal("2101", LastRun());
            popup.DropDownItems[1].PerformClick();
            Assert.Equal("3002", LastRun());
        }
        [Fact]
        public void SearchFormListsCaptionsWithTheTextAndRunsTheChosenCommand()
        {
            TadbirMenuBar bar = Bar();
            System.Drawing.Image img;
            string name;
            EventHandler click;
            ContextMenuStrip menu;
            // Button 0 is expected to return a click handler, which opens the command search form
            // when invoked.
            Assert.True(bar.GetButtonInfo(0, out img, out name, out click, out menu));
            string[] listed = null;
            using (new Dialogs(f =>
            {
                ((TextBox)Find(f, "cmbCommands")).Text = "حسابداری";
                ListBox list = (ListBox)Find(f, "lstCommands");
                listed = list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                list.SelectedIndex = 1;
                ((Button)Find(f, "btnRun")).PerformClick();
            }))
                click(bar, EventArgs.Empty);
            Assert.Equal(new[] { "حسابداری", "سند حسابداری" }, listed);
            Assert.Equal("2001", LastRun());

            // a double-click on a command runs it too
            using (new Dialogs(f =>
            {
                ((TextBox)Find(f, "cmbCommands")).Text = "کالا";
                ListBox list = (ListBox)Find(f, "lstCommands");
                list.SelectedIndex = 0;
                // OnMouseDoubleClick is protected on Control, so it is invoked through reflection
                // to simulate a left double-click on the selected first match.
                typeof(Control).GetMethod("OnMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
                // The form is closed only if the double-click has not already ended it with OK, so
                // the modal call returns either way.
                if (f.DialogResult != DialogResult.OK)
                    f.Close();
            }))
                click(bar, EventArgs.Empty);
            Assert.Equal("3001", LastRun());
        }

        [Fact]
        public void ChosenCommandsAreSavedWithTheLayoutAndRestored()
        {
            Export();
            XmlDocument doc = new XmlDocument();
            doc.Load(MenuFile);
            // The row is deleted and inserted again so the test can run repeatedly; PageWidgetId
            // ties both bars to this row.
            TestDb.Exec("DELETE FROM __DashboardPageWidget__ WHERE Id = 9601");
            TestDb.Exec("INSERT INTO __DashboardPageWidget__ (Id, PageId, WidgetClassName) VALUES (9601, 9601, 'GarraVo.TadbirMenuBar')");
            TadbirMenuBar bar = Bar();
            bar.PageWidgetId = 9601;
            // One command is picked by Id and one by caption; the second is the warehouse submenu,
            // so its children must survive the round trip.
            bar.CommandsArray = new[] { new LanlafenCommandWithIcon(doc.SelectSingleNode("//MenuItem[@Id='2001']")),
                new LanlafenCommandWithIcon(doc.SelectSingleNode("//MenuItem[@Text='انبار']")) };
            // Saved while the page is disabled behind a dialog: that state must not come back.
            bar.Enabled = false;
            Assert.True(WidgetSerializer.SerializeWidget(bar));

            // A fresh bar with no WinPofileStatus set shows that the value checked below comes
            // from loading, not from Bar().
            TadbirMenuBar restored = new TadbirMenuBar();
            restored.PageWidgetId = 9601;
            // Deserializing sits between BeginLoadData and DataLoadFinished, and the strip is
            // inspected only after the load has finished.
            restored.BeginLoadData();
            WidgetSerializer.DeserializeWidget(restored);
            restored.DataLoadFinished();
            ToolStrip strip = restored.Controls.OfType<ToolStrip>().First();
            // The restored strip must match the two saved commands, including the submenu's two
            // children.
            Assert.Equal(new[] { "سند حسابداری", "انبار" }, Texts(strip.Items));
            Assert.Equal(new[] { "کالاها", "رسید انبار" }, Texts(((ToolStripDropDownButton)strip.Items[1]).DropDownItems));
            Assert.Equal(0, restored.WinPofileStatus);
            Assert.True(restored.Enabled);
        }
    }
}
