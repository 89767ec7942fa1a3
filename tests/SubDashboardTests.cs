/*
 * Runs the DevDashboard widget through configuration, saving and restoring. Dialogs answers the
 * config dialog by filling in a file name and pressing a button. Handlers on the viewer's
 * ConfigureDataConnection and DataLoading events capture the connection parameters and the loaded
 * rows. The saved layout is read back through Serialize, and the page widget table is reached
 * through WidgetSerializer and TestDb.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.DashboardCommon;
using SubDashboard;
using TELRANIX;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The sub-dashboard widget as the dashboard runs it: configured with a layout file,
    /// serialized into its page widget row and read back at the next start.
    /// </summary>
    public class SubDashboardTests
    {
        /// <summary>
        /// The server comes from the test database's connection string and the user written is sa,
        /// so the tests can see that the widget connects with the host login instead.
        /// </summary>
        static readonly string Layout = "<Dashboard Title='فروش ماهانه'><DataSource ComponentName='dataSource1'>"
            + "<MsSqlConnection ServerName='" + new System.Data.SqlClient.SqlConnectionStringBuilder(TestDb.ConnectionString).DataSource
            + "' DatabaseName='lanlafen' UserName='sa' /><Query>SELECT name FROM host_users WHERE id = 1</Query></DataSource>"
            + "<Pie Name='pieSales' DataSource='dataSource1' LabelContentType='Argument' TooltipContentType='Value' ContentLineCount='3' ShowCaption='true'>"
            + "<Value DataMember='Amount' /><Argument DataMember='Month' /></Pie></Dashboard>";

        static Control Find(Control c, string name)
        {
            // Searches all descendants; a missing name throws on the [0] index.
            return c.Controls.Find(name, true)[0];
        }

        static string Saved(DevDashboard d)
        {
            return Encoding.UTF8.GetString(d.Serialize());
        }

        [Fact]
        public void ConfigureWithALayoutFileKeepsItOnlyOnOkAndGivesTheHostLogin()
        {
            string file = Path.Combine(Path.GetTempPath(), "SubDashboardTests.xml");
            File.WriteAllText(file, Layout);
            using (DevDashboard d = new DevDashboard())
            {
                MsSqlConnectionParameters login = null;
                object rows = null;
                d.DashboardViewer.ConfigureDataConnection += (s, e) => login = (MsSqlConnectionParameters)e.ConnectionParameters;
                d.DashboardViewer.DataLoading += (s, e) => rows = e.Data;
                Action<Form> pick = f => ((TextBox)Find(f, "txtFileName")).Text = file;

                // Each Dialogs block expects exactly one modal dialog, and its Dispose throws if
                // none opened.
                using (new Dialogs(f => { pick(f); ((Button)Find(f, "btnCancel")).PerformClick(); }))
                    d.DoConfigDialog();
                // Cancel leaves no dashboard loaded even though a file was picked.
                Assert.Null(d.DashboardViewer.Dashboard);

                using (new Dialogs(f => { pick(f); ((Button)Find(f, "btnOK")).PerformClick(); }))
                    Assert.True(d.DoConfigDialog());
                Assert.Contains("فروش ماهانه", Saved(d));
                Assert.Contains("pieSales", Saved(d));
                // The layout names sa, yet the connection is opened with the host's login.
                Assert.Equal("lanlafen", login.UserName);
                Assert.Equal("lanlafen", login.Password);
                // read through the connection with the host's login
                Assert.Equal("admin", ((System.Data.DataTable)rows).Rows[0]["name"]);
            }
        }

        [Fact]
        public void LayoutIsSavedWithThePageAndRestoredAtTheNextStart()
        {
            // Clears and then creates the page widget row, so SerializeWidget has a row to write
            // into.
            TestDb.Exec("DELETE FROM __DashboardPageWidget__ WHERE Id = 9501");
            TestDb.Exec("INSERT INTO __DashboardPageWidget__ (Id, PageId, WidgetClassName) VALUES (9501, 9501, 'SubDashboard.DevDashboard')");
            using (DevDashboard d = new DevDashboard())
            {
                d.PageWidgetId = 9501;
                d.DashboardViewer.LoadDashboard(new MemoryStream(Encoding.UTF8.GetBytes(Layout)));
                Assert.True(WidgetSerializer.SerializeWidget(d));
            }
            using (DevDashboard d = new DevDashboard())
            {
                MsSqlConnectionParameters login = null;
                d.DashboardViewer.ConfigureDataConnection += (s, e) => login = (MsSqlConnectionParameters)e.ConnectionParameters;
                d.PageWidgetId = 9501;
                // The second widget loads in the host's start order: BeginLoadData, then the
                // stored layout, then DataLoadFinished.
                d.BeginLoadData();
                Assert.True(WidgetSerializer.DeserializeWidget(d));
                d.DataLoadFinished();
                Assert.Contains("pieSales", Saved(d));
                Assert.Equal("lanlafen", login.UserName);
            }
        }

        [Fact]
        public void ALayoutThatFailsToLoadIsIgnored()
        {
            using (DevDashboard d = new DevDashboard())
            {
                // Deserialize still reports success for XML that is not a dashboard, and no layout
                // is kept.
                Assert.True(d.Deserialize(Encoding.UTF8.GetBytes("<NotADashboard/>")));
                Assert.Null(d.DashboardViewer.Dashboard);
            }
        }
    }
}
