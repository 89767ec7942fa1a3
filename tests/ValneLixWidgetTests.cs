/*
 * Checks three ValneLix widget types (the multi-chart, the ratio gauge and the user-report grid)
 * against rows written to the shared database through TestDb. Each test seeds rows with helpers
 * imported from ValneLixChartTests and builds a widget. It then calls DataLoadFinished,
 * DoConfigDialog or a button handler, and reads back the viewer table, the gauge scale and labels,
 * or the grid's data source. Config dialogs are answered by a Dialogs scope that is created before
 * the call that opens them and disposed after it returns, so a missing or extra dialog fails the
 * test. Layout round trips go through Serialize, then Deserialize into a fresh widget, then
 * DataLoadFinished before the restored state is read.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraDashboard;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DotNetPluginCommon;
using ValneLix;
using Xunit;
using static Tests.ValneLixChartTests;

namespace Tests
{
    // The ValneLix tests share host rows, and some switch the logged-on user, so they run alone.
    [CollectionDefinition("ValneLix", DisableParallelization = true)]
    public class ValneLixCollection { }

    /// <summary>
    /// ValneLix multi-chart (LanvoVo), ratio gauge (XFRatioGauge) and user-report grid
    /// (UserReportViewWidget) jobs, on data put in the host stand-in's tables.
    /// </summary>
    [Collection("ValneLix")]
    public class ValneLixWidgetTests
    {
        // Rows of the table the multi-chart hands its dashboard viewer: "value|month|name".
        static string[] ViewerRows(ValneLix.LanvoVo w)
        {
            DataTable data = null;
            // Single throws unless the widget has exactly one DashboardViewer among its direct
            // children.
            DashboardViewer viewer = w.Controls.OfType<DashboardViewer>().Single();
            viewer.DataLoading += (s, e) => data = (DataTable)e.Data;
            // The handler is attached first because the table can only be caught while the event
            // fires during this reload.
            w.DataLoadFinished();
            return data.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        /// <summary>
        /// Returns the text of the widget's one direct Label child; Single throws if there is none
        /// or more than one.
        /// </summary>
        static string LabelText(Control w)
        {
            return w.Controls.OfType<Label>().Single().Text;
        }

        [Fact]
        public void MultiChartShowsAccountingMerchandiseAndComparisonThroughTheDashboardViewer()
        {
            // Both seed helpers run before any reload, since every ViewerRows call reads whatever
            // rows they left.
            PutDiagram();
            PutMerchandise();
            // Diagram 8101 is expected to yield 24 viewer rows, of which only the first two are
            // compared.
            ValneLix.LanvoVo w = new ValneLix.LanvoVo { ChartContent = global::LanvoVo.LanvoVoTypes.Accounting, DiagramId = 8101 };
            string[] rows = ViewerRows(w);
            Assert.Equal(24, rows.Length);
            Assert.Equal(new[] { "1|01. فروردین|حقوق", "50|01. فروردین|اجاره" }, rows.Take(2));
            Assert.Equal("نمودارهای حسابداری", LabelText(w));

            // Changing ChartContent and MerchId on the same widget and calling ViewerRows again
            // reloads it; the expected rows list one series across its months, then the next
            // series.
            w.ChartContent = global::LanvoVo.LanvoVoTypes.MerchMonthPerformance;
            w.MerchId = 8103;
            Assert.Equal(new[] { "100|01. فروردین|فروش ناخالص", "200|02. اردیبهشت|فروش ناخالص", "60|01. فروردین|قیمت تمام شده", "150|02. اردیبهشت|قیمت تمام شده" }, ViewerRows(w));
            Assert.Equal("نمودار عملکرد ماهانه کالا - قلم", LabelText(w));

            // Each selected item becomes a series: 8103 has two months of data and 8104 only one,
            // giving three rows.
            w.ChartContent = global::LanvoVo.LanvoVoTypes.MerchsMonthSaleComparison;
            w.SelectedMerchIdSet = new[] { 8103, 8104 };
            Assert.Equal(new[] { "100|01. فروردین|قلم", "200|02. اردیبهشت|قلم", "40|01. فروردین|دفتر" }, ViewerRows(w));
        }

        [Fact]
        public void MultiChartConfigDialogCancelPutsSettingsBackAndTheLayoutKeepsThem()
        {
            PutMerchandise();
            ValneLix.LanvoVo w = new ValneLix.LanvoVo { ChartContent = global::LanvoVo.LanvoVoTypes.MerchsMonthSaleComparison, SelectedMerchIdSet = new[] { 8103 } };
            // The same edits are made in both runs, so the Cancel and OK outcomes can be compared
            // directly; after OK, the picked item 8104 shows up in the selection.
            Action<Form> change = f =>
            {
                Find<Button>(f, "btnAdd").PerformClick();
                Find<CheckBox>(f, "chkUpdate").Checked = true;
                Find<NumericUpDown>(f, "numericUpdate").Value = 15;
                Find<CheckBox>(f, "chkUpdateTime").Checked = true;
            };

            TestDb.Exec("INSERT INTO host_picks (kind, item_id) VALUES ('merchandise', 8104)");
            using (new Dialogs(f => { change(f); Find<Button>(f, "btnCancel").PerformClick(); }))
                Assert.False(w.DoConfigDialog());
            Assert.Equal(new[] { 8103 }, w.SelectedMerchIdSet);
            Assert.Equal(new[] { 0, 5, 0 }, new[] { w.CheckUpdateMChart, w.PeriodValMChart, w.UpdateTime });

            // A second host_picks row is inserted, so that the OK run has a row of its own for
            // btnAdd.
            TestDb.Exec("INSERT INTO host_picks (kind, item_id) VALUES ('merchandise', 8104)");
            using (new Dialogs(f => { change(f); Find<Button>(f, "btnOK").PerformClick(); }))
                Assert.True(w.DoConfigDialog());
            // Set directly before serializing, so the restored widget is expected to read back 1.
            w.CheckUpdateMChart = 1;

            ValneLix.LanvoVo restored = new ValneLix.LanvoVo();
            // Deserialize must return true, and DataLoadFinished must run before the restored
            // label and settings are checked.
            Assert.True(restored.Deserialize(w.Serialize()));
            restored.DataLoadFinished();
            Assert.Equal(global::LanvoVo.LanvoVoTypes.MerchsMonthSaleComparison, restored.ChartContent);
            Assert.Equal(new[] { 8103, 8104 }, restored.SelectedMerchIdSet);
            Assert.Equal(new[] { 1, 15, 1 }, new[] { restored.CheckUpdateMChart, restored.PeriodValMChart, restored.UpdateTime });
            // StartsWith is used because the label continues on further lines after the title's
            // CRLF.
            Assert.StartsWith("نمودار مقایسه‌ای فروش ماهیانه\r\n", LabelText(restored));
            // Auto-update is switched off on both widgets before the next dialogs run.
            w.CheckUpdateMChart = restored.CheckUpdateMChart = 0;

            // the amount box switches the comparison to quantities, opens checked again, and unchecked goes back
            using (new Dialogs(f => { Find<CheckBox>(f, "chkAmount").Checked = true; Find<Button>(f, "btnOK").PerformClick(); }))
                Assert.True(w.DoConfigDialog());
            // With the amount box checked, the comparison shows quantities: 10, 20 and 8 in place
            // of 100, 200 and 40.
            Assert.Equal(new[] { "10|01. فروردین|قلم", "20|02. اردیبهشت|قلم", "8|01. فروردین|دفتر" }, ViewerRows(w));
            using (new Dialogs(f =>
            {
                // The dialog is expected to reopen on tab index 2 with the amount box still
                // checked.
                Assert.Equal(2, Find<TabControl>(f, "tab").SelectedIndex);
                Assert.True(Find<CheckBox>(f, "chkAmount").Checked);
                Find<CheckBox>(f, "chkAmount").Checked = false;
                Find<Button>(f, "btnOK").PerformClick();
            }))
                Assert.True(w.DoConfigDialog());
            Assert.Equal(new[] { "100|01. فروردین|قلم", "200|02. اردیبهشت|قلم", "40|01. فروردین|دفتر" }, ViewerRows(w));
        }

        /// <summary>
        /// Every gauge test reseeds ratio 8107. Ranges and values are deleted before the ratio row
        /// itself, so the three inserts always start from empty tables for that id.
        /// </summary>
        static void PutGaugeRatio()
        {
            TestDb.Exec("DELETE FROM host_ratio_ranges WHERE ratio_id = 8107; DELETE FROM host_ratio_values WHERE ratio_id = 8107; DELETE FROM host_ratios WHERE id = 8107");
            TestDb.Exec("INSERT INTO host_ratios VALUES (8107, @p0, 0, 100)", Host("بازده فروش"));
            // Ranges: red, one without colour (skipped), green.
            TestDb.Exec("INSERT INTO host_ratio_ranges VALUES (8107, 0, 0, 40, 1), (8107, 1, 40, 70, 0), (8107, 2, 70, 100, 4)");
            TestDb.Exec("INSERT INTO host_ratio_values VALUES (8107, @p0, 55)", DateTime.Today);
        }

        static CircularGauge Gauge(XFRatioGauge g)
        {
            // The gauge is reached through the widget's circularGauge1 field.
            return g.circularGauge1;
        }

        [Fact]
        public void GaugeShowsScaleRangesNeedleAndCurrentValue()
        {
            PutGaugeRatio();
            XFRatioGauge g = new XFRatioGauge { RatioId = 8107, DecimalPoint = 1 };
            // With ShowCurrentVal set, the second label carries the value, formatted with
            // DecimalPoint 1 as "55.0".
            g.ShowCurrentVal = 1;

            var scale = Gauge(g).Scales[0];
            Assert.Equal(new[] { 0f, 100f, 55f }, new[] { scale.MinValue, scale.MaxValue, scale.Value });
            // Three major ticks are expected across the 0–100 scale.
            Assert.Equal(3, scale.MajorTickCount);
            // Only two ranges are expected: the middle range, with colour 0, produces no
            // ArcScaleRange.
            Assert.Equal(new[] { "0-40:Red", "70-100:Green" }, scale.Ranges.Cast<DevExpress.XtraGauges.Core.Model.ArcScaleRange>()
                .Select(r => r.StartValue + "-" + r.EndValue + ":" + ((DevExpress.XtraGauges.Core.Drawing.SolidBrushObject)r.AppearanceRange.ContentBrush).Color.Name));
            Assert.Equal(new[] { "بازده فروش", " مقدار جاری: 55.0" }, Gauge(g).Labels.Select(l => l.Text));
        }

        [Fact]
        public void GaugeForAUserWithoutAccessToTheFormulaShowsNoValue()
        {
            PutGaugeRatio();
            // User 8108 has false in its last column, and this test expects that user to be
            // refused the value.
            TestDb.Exec("INSERT INTO host_users VALUES (8108, 'clerk', false) ON CONFLICT DO NOTHING");
            XFRatioGauge g = new XFRatioGauge { RatioId = 8107, ShowCurrentVal = 1 };
            Dialogs boxes = new Dialogs(f => f.Close());
            Environment.SetEnvironmentVariable("LANLAFEN_USER", "8108");
            try
            {
                // Dispose runs inside try, so the user is put back by finally even if Dispose
                // throws.
                using (boxes)
                    g.DataLoadFinished();
            }
            finally
            {
                // Later tests expect to run as user 1.
                Environment.SetEnvironmentVariable("LANLAFEN_USER", "1");
            }
            // Single holds only if exactly one modal form opened during the load.
            Assert.Contains("کاربر جاری دسترسی مشاهدۀ مقدار بازده فروش را ندارد.", boxes.Texts.Single());
            // The current-value label is left empty when the value is refused.
            Assert.Equal("", Gauge(g).Labels[1].Text);
        }

        [Fact]
        public void GaugeConfigDialogCancelPutsSettingsBackAndTheLayoutKeepsThem()
        {
            PutGaugeRatio();
            XFRatioGauge g = new XFRatioGauge();
            Font font = new Font("Tahoma", 20F);
            Action<Form> change = f =>
            {
                Find<Button>(f, "btnSelectRatio").PerformClick();
                Find<ComboBox>(f, "cmbBackgroundStyle").SelectedIndex = 3;
                Find<ComboBox>(f, "cmbMajorTicks").SelectedIndex = 5;
                Find<ComboBox>(f, "cmbNeedleDesign").SelectedIndex = 2;
                Find<DevExpress.XtraEditors.ColorPickEdit>(f, "cmbTickmarkColor").Color = Color.Red;
                Find<DevExpress.XtraEditors.TrackBarControl>(f, "tBarShapeOffset").Value = 10;
                Find<NumericUpDown>(f, "numDecimalPoint").Value = 2;
                Find<CheckBox>(f, "chkUpdate").Checked = true;
                Find<NumericUpDown>(f, "numericUpdate").Value = 20;
                Find<CheckBox>(f, "chkUpdateHour").Checked = true;
                Find<CheckBox>(f, "chkCurVal").Checked = true;
                // What the title font button's FontDialog leaves on the gauge.
                g.TitleFont = font;
            };
            // Twelve settings are snapshotted. The colour is compared as an ARGB int and the title
            // font by its size, so Assert.Equal compares values.
            object[] before = { g.RatioId, g.BkDesign, g.MajorTickmarkShapeType, g.NeedleShapeType, g.GaugeTextColor.ToArgb(), g.ShapeOffset, g.DecimalPoint, g.CheckUpdate, g.PeriodVal, g.UpdateHour, g.ShowCurrentVal, g.TitleFont.Size };

            TestDb.Exec("INSERT INTO host_picks (kind, item_id) VALUES ('ratio', 8107)");
            using (new Dialogs(f => { change(f); Find<Button>(f, "btnCancel").PerformClick(); }))
                Assert.False(g.DoConfigDialog());
            // Cancel must undo every edit, including the title font that change set on the gauge
            // itself and not through the form.
            Assert.Equal(before, new object[] { g.RatioId, g.BkDesign, g.MajorTickmarkShapeType, g.NeedleShapeType, g.GaugeTextColor.ToArgb(), g.ShapeOffset, g.DecimalPoint, g.CheckUpdate, g.PeriodVal, g.UpdateHour, g.ShowCurrentVal, g.TitleFont.Size });

            // a tick shape whose name is close to another's stays as it is
            g.MinorTickmarkShapeType = TickmarkShapeType.Circular19_1;
            // Each dialog run gets its own host_picks row, so that btnSelectRatio can pick 8107.
            TestDb.Exec("INSERT INTO host_picks (kind, item_id) VALUES ('ratio', 8107)");
            using (new Dialogs(f => { change(f); Find<Button>(f, "btnOK").PerformClick(); }))
                Assert.True(g.DoConfigDialog());
            Assert.Equal(TickmarkShapeType.Circular19_1, g.MinorTickmarkShapeType);
            object[] after = { g.RatioId, g.BkDesign, g.MajorTickmarkShapeType, g.NeedleShapeType, g.GaugeTextColor.ToArgb(), g.ShapeOffset, g.DecimalPoint, g.CheckUpdate, g.PeriodVal, g.UpdateHour, g.ShowCurrentVal, g.TitleFont.Size };
            // Index 0 and indices 5–11 are compared: RatioId 8107, offset 10, 2 decimals, update
            // on, 20 minutes, hourly on, current value on, size 20.
            Assert.Equal(new object[] { 8107, 10f, 2, 1, 20, 1, 1, 20f }, after.Where((v, i) => i == 0 || i > 4));
            // The first five are only checked as changed, because the values picked through combo
            // indices and the colour are not spelled out. RatioId also goes from its default to
            // 8107.
            Assert.NotEqual(before.Take(5), after.Take(5));

            XFRatioGauge restored = new XFRatioGauge();
            Assert.True(restored.Deserialize(g.Serialize()));
            restored.DataLoadFinished();
            Assert.Equal(after, new object[] { restored.RatioId, restored.BkDesign, restored.MajorTickmarkShapeType, restored.NeedleShapeType, restored.GaugeTextColor.ToArgb(), restored.ShapeOffset, restored.DecimalPoint, restored.CheckUpdate, restored.PeriodVal, restored.UpdateHour, restored.ShowCurrentVal, restored.TitleFont.Size });
            // DecimalPoint 2 from the dialog gives "55.00" after the round trip.
            Assert.StartsWith(" مقدار جاری: 55.00", Gauge(restored).Labels[1].Text);
            // Auto-update is switched off on both gauges at the end of the test.
            g.CheckUpdate = restored.CheckUpdate = 0;
        }

        [Fact]
        public void GaugeChartButtonOpensTheRatioTrendWhoseChangesComeBack()
        {
            PutRatio();
            XFRatioGauge g = new XFRatioGauge { RatioId = 8102 };
            Image img;
            string name;
            EventHandler click;
            ContextMenuStrip menu;
            // Button index 0 gives back the image, name, click handler and menu; only the name and
            // the handler are used.
            Assert.True(g.GetButtonInfo(0, out img, out name, out click, out menu));
            Assert.Equal("نمودار", name);

            string[] trend = null;
            // The trend form opened by the click is switched to monthly, its series names are
            // read, and it is closed.
            using (new Dialogs(f =>
            {
                Find<RadioButton>(f, "rdMounth").Checked = true;
                trend = Series(Find<TadbirXChartControl>(f, "lanlafenXChartControl")).Select(s => s.Name).ToArray();
                f.Close();
            }))
                click(g, EventArgs.Empty);

            Assert.Equal(new[] { "نسبت جاری" }, trend);
            // The monthly choice made in the trend form is carried back to the gauge's FRatioType.
            Assert.Equal(XFRatioGauge.FRatioTypes.Monthly, g.FRatioType);
        }

        static GridView View(UserReportViewWidget w)
        {
            return (GridView)w.Controls.OfType<GridControl>().Single().MainView;
        }

        static string[] GridRows(UserReportViewWidget w)
        {
            // The first string holds the column names joined with "|", followed by one string per
            // row.
            DataTable t = (DataTable)w.Controls.OfType<GridControl>().Single().DataSource;
            return new[] { string.Join("|", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) }
                .Concat(t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray))).ToArray();
        }

        [Fact]
        public void UserReportGridShowsReversedColumnsShamsiDatesAndTheUsersParameters()
        {
            PutUserReport();
            UserReportViewWidget w = new UserReportViewWidget { UserReportId = 8105 };
            w.DataLoadFinished();
            // The column order is reversed from the date column first, and dates are expected as
            // yyyy/MM/dd strings such as 1399/01/06.
            Assert.Equal(new[] { "بهای تمام شده|فروش|شعبه|تاریخ", "5|10|A|1399/01/06", "8|20|B|1399/01/11", "30|40|A|1399/02/06" }, GridRows(w));
            Assert.Equal("فروش روزانه", w.Title);

            // Two date parameters narrow the report to the single 2021 row, shown as 1399/10/16.
            w.UserReportDefParams = new[] { "2021-01-01", "2021-12-31" };
            w.DataLoadFinished();
            Assert.Equal(new[] { "بهای تمام شده|فروش|شعبه|تاریخ", "1|99|A|1399/10/16" }, GridRows(w));
        }

        [Fact]
        public void UserReportGridRefusesAReportTheUserMayNotOpen()
        {
            PutUserReport();
            TestDb.Exec("INSERT INTO host_users VALUES (8108, 'clerk', false) ON CONFLICT DO NOTHING");
            UserReportViewWidget w = new UserReportViewWidget { UserReportId = 8105 };
            // Same pattern as the gauge test: one message box is closed, and the user is restored
            // in finally.
            Dialogs boxes = new Dialogs(f => f.Close());
            Environment.SetEnvironmentVariable("LANLAFEN_USER", "8108");
            try
            {
                using (boxes)
                    w.DataLoadFinished();
            }
            finally
            {
                Environment.SetEnvironmentVariable("LANLAFEN_USER", "1");
            }
            Assert.Contains("کاربر جاری دسترسی مشاهدۀ فروش روزانه را ندارد.", boxes.Texts.Single());
            // A refused report leaves the grid's DataSource null.
            Assert.Null(w.Controls.OfType<GridControl>().Single().DataSource);
        }

        [Fact]
        public void UserReportGridKeepsGroupingAndWidthsAcrossRefreshAndLayout()
        {
            PutUserReport();
            UserReportViewWidget w = new UserReportViewWidget { UserReportId = 8105 };
            w.DataLoadFinished();
            // A width on column 0 and a group on column 2 are set between two loads, so the
            // refresh must keep both.
            View(w).Columns[0].Width = 140;
            View(w).Columns[2].Group();
            w.DataLoadFinished();
            // Each entry is width|GroupIndex: only column 2 is grouped (index 0), and the
            // untouched columns stay at width 75.
            Assert.Equal(new[] { "140|-1", "75|-1", "75|0", "75|-1" }, View(w).Columns.Select(c => c.Width + "|" + c.GroupIndex));

            UserReportViewWidget restored = new UserReportViewWidget();
            Assert.True(restored.Deserialize(w.Serialize()));
            restored.DataLoadFinished();
            // The restored widget shows the same widths and grouping after Deserialize and a load.
            Assert.Equal(new[] { "140|-1", "75|-1", "75|0", "75|-1" }, View(restored).Columns.Select(c => c.Width + "|" + c.GroupIndex));
        }

        [Fact]
        public void UserReportConfigFormPicksReportParametersAndAutoRefresh()
        {
            PutUserReport();
            UserReportViewWidget w = new UserReportViewWidget();
            TestDb.Exec("INSERT INTO host_picks (kind, item_id) VALUES ('userreport', 8105)");
            // The runreport row carries the parameter values as one comma-separated string.
            TestDb.Exec("INSERT INTO host_picks (kind, value) VALUES ('runreport', '2021-01-01,2021-12-31')");
            // The clicks are posted once more with BeginInvoke, so they run after the messages
            // already queued for the form. A second modal form must open during them, and the next
            // action closes it.
            using (new Dialogs(f => f.BeginInvoke((Action)(() =>
            {
                Find<Button>(f, "btnSelectUserReport").PerformClick();
                Find<Button>(f, "btnParameterValues").PerformClick();
                Find<CheckBox>(f, "chkUpdate").Checked = true;
                Find<NumericUpDown>(f, "numericUpdate").Value = 30;
                Find<Button>(f, "btnOK").PerformClick();
            })), box => box.Close()))
                Assert.True(w.DoConfigDialog());
            // The parameters come back as an array, so they are joined with commas to compare them
            // with the picked string.
            Assert.Equal(new object[] { 8105, "2021-01-01,2021-12-31", 1, 30 }, new object[] { w.UserReportId, string.Join(",", w.UserReportDefParams), w.CheckUpdateReport, w.PeriodValReport });
            // A header row plus the one row that falls inside the 2021 date range.
            Assert.Equal(2, GridRows(w).Length);

            using (new Dialogs(f => { Find<CheckBox>(f, "chkUpdate").Checked = false; Find<Button>(f, "btnCancel").PerformClick(); }))
                Assert.False(w.DoConfigDialog());
            // Cancel keeps auto-update on with 30, even though the box was unchecked in the form.
            Assert.Equal(new object[] { 8105, 1, 30 }, new object[] { w.UserReportId, w.CheckUpdateReport, w.PeriodValReport });
            // Auto-update is switched off on the widget at the end of the test.
            w.CheckUpdateReport = 0;
        }
    }
}
