/*
 * Drives the TadbirXChartControl widget over data written into the host tables through TestDb. The
 * Put helpers clear and insert the rows for one id, storing names the way the host does through
 * Legacy and Host. Each test sets a chart kind and its ids on a new widget, calls DataLoadFinished
 * and reads the ChartControl's series, pulling point arguments and values out by reflection. The
 * config tests answer the widget's dialogs through Dialogs and check which settings survive cancel
 * and OK. One test round-trips a drill-down layout through Serialize and Deserialize.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraCharts;
using QualaDor;
using RenvolioStringUtility;
using ValneLix;
using Xunit;

namespace Tests
{
    /// <summary>
    /// ValneLix chart widget (TadbirXChartControl) jobs, on data put in the host stand-in's tables.
    /// </summary>
    [Collection("ValneLix")]
    public class ValneLixChartTests
    {
        // A host text as the host keeps it: legacy text in visual order (with the Arabic yeh), and its bytes.
        internal static string Legacy(string text)
        {
            // The Persian yeh is swapped for the Arabic one first, since host text uses the Arabic
            // form.
            return RenvolioStringUtility.RenvolioStringUtility.GetRenvolioString(text.Replace('ی', 'ي'));
        }

        internal static byte[] Host(string text)
        {
            // Code page 1256 bytes of the legacy text, passed as a byte parameter.
            return Encoding.GetEncoding(1256).GetBytes(Legacy(text));
        }

        internal static T Find<T>(Control c, string name) where T : Control
        {
            // Searches all descendants and throws if the name is missing.
            return (T)c.Controls.Find(name, true)[0];
        }

        internal static Series[] Series(Control w)
        {
            // Expects exactly one ChartControl directly among the widget's controls; Single throws
            // otherwise.
            return w.Controls.OfType<ChartControl>().Single().SeriesSerializable;
        }

        // "argument=value" of each point (the stand-in keeps them internal).
        static string[] Points(Series s)
        {
            FieldInfo arg = typeof(SeriesPoint).GetField("Argument", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo val = typeof(SeriesPoint).GetField("Values", BindingFlags.NonPublic | BindingFlags.Instance);
            // Only each point's first value is shown, so "فروردین=1" means argument فروردین with
            // value 1.
            return s.Points.Select(p => arg.GetValue(p) + "=" + ((double[])val.GetValue(p))[0]).ToArray();
        }

        static DateTime FPStart()
        {
            double start, end;
            DotNetPluginCommon.LanlafenAPI.GetFPStartEnd(DotNetPluginCommon.LanlafenAPI.GetCurrentFPId(), out start, out end);
            // The host gives the current fiscal period's bounds as OLE Automation dates.
            return DateTime.FromOADate(start);
        }

        internal static void PutDiagram()
        {
            // Clearing id 8101 first lets the test run again on the same database.
            TestDb.Exec("DELETE FROM host_diagram_rows WHERE diagram_id = 8101; DELETE FROM host_diagrams WHERE id = 8101");
            TestDb.Exec("INSERT INTO host_diagrams (id, name, header) VALUES (8101, @p0, @p1)", Host("نمودار هزینه"), Host("هزینه های ماهانه"));
            // Each row carries twelve monthly values as an array literal; row 0 runs from 1 to 12,
            // and row 1 is 50 throughout except 60 in the last month.
            TestDb.Exec("INSERT INTO host_diagram_rows VALUES (8101, 0, @p0, CAST(@p1 AS float8 ARRAY)), (8101, 1, @p2, CAST(@p3 AS float8 ARRAY))",
                Host("حقوق"), "{1,2,3,4,5,6,7,8,9,10,11,12}", Host("اجاره"), "{50,50,50,50,50,50,50,50,50,50,50,60}");
        }

        [Fact]
        public void AccountingDiagramShowsTwelveMonthsPerAccount()
        {
            PutDiagram();
            TadbirXChartControl w = new TadbirXChartControl { ChartContent = LanlafenChartType.Accounting, DiagramId = 8101 };
            w.DataLoadFinished();

            Series[] series = Series(w);
            // Series follow the row order and carry the converted row names.
            Assert.Equal(new[] { "حقوق", "اجاره" }, series.Select(s => s.Name));
            Assert.Equal(12, Points(series[0]).Length);
            Assert.Equal("فروردین=1", Points(series[0])[0]);
            Assert.Equal("اسفند=60", Points(series[1])[11]);
            // The title is the diagram's header, not its name, set in bold.
            Assert.Equal("<b>هزینه های ماهانه</b>", w.Controls.OfType<ChartControl>().Single().Titles[0].Text);
        }

        internal static void PutRatio()
        {
            DateTime start = FPStart(), today = DateTime.Today;
            TestDb.Exec("DELETE FROM host_ratio_values WHERE ratio_id = 8102; DELETE FROM host_ratios WHERE id = 8102");
            TestDb.Exec("INSERT INTO host_ratios VALUES (8102, @p0, 0, 10)", Host("نسبت جاری"));
            // Three values fall on fixed days after the fiscal start and two fall on yesterday and
            // today, covering the daily case and the period cases.
            TestDb.Exec("INSERT INTO host_ratio_values VALUES (8102, @p0, 5), (8102, @p1, 7), (8102, @p2, 9), (8102, @p3, 3), (8102, @p4, 4)",
                start.AddDays(10), start.AddDays(40), start.AddDays(100), today.AddDays(-1), today);
        }

        [Fact]
        public void RatioTrendDailyMonthlyAndSeasonal()
        {
            PutRatio();
            DateTime start = FPStart(), today = DateTime.Today;

            TadbirXChartControl w = new TadbirXChartControl { ChartContent = LanlafenChartType.FinancialRatioChart, FRatioId = 8102, FRatioName = "نسبت جاری" };
            // Daily over the last 3 days, values of that day only: the day with no value is left out.
            w.FRatioPeriod = 3;
            w.FRatioDaily = true;
            w.DataLoadFinished();
            Assert.Equal("نسبت جاری", Series(w).Single().Name);
            Assert.Equal(new[] { TELRANIXDateConvertor.ToShamsi(today.AddDays(-1).ToString(), false) + "=3", TELRANIXDateConvertor.ToShamsi(today.ToString(), false) + "=4" },
                Points(Series(w)[0]));

            // Monthly and seasonal: the value at the end of each month or season of the fiscal period.
            w.FRatioDaily = false;
            w.FRatioType = TadbirXChartControl.FRatioTypes.Monthly;
            w.DataLoadFinished();
            string[] months = Points(Series(w)[0]);
            Assert.StartsWith(TELRANIXDateConvertor.GetMonthName(start.ToString()), months[0]);
            // Day 10 after the start gives the first month its 5, and day 40 gives the second
            // month its 7.
            Assert.Equal(new[] { "5", "7" }, months.Take(2).Select(p => p.Split('=')[1]));

            w.FRatioType = TadbirXChartControl.FRatioTypes.Seasonal;
            w.DataLoadFinished();
            string[] seasons = Points(Series(w)[0]);
            Assert.StartsWith(TELRANIXDateConvertor.GetSeasonName(start.ToString()), seasons[0]);
            // A season spans three months, so days 10 and 40 both fall in the first season and its
            // end value is 7; day 100 falls in the second season and gives 9.
            Assert.Equal(new[] { "7", "9" }, seasons.Take(2).Select(p => p.Split('=')[1]));
        }

        [Fact]
        public void DrillDownFromDrlxFileIsSavedWithTheLayoutAndRestored()
        {
            // Child rows are cleared before the ratio, and the branch table is emptied so that
            // only T1 and T2 remain.
            TestDb.Exec("DELETE FROM host_drilldown_values WHERE ratio_id = 8106; DELETE FROM host_drilldowns WHERE ratio_id = 8106; DELETE FROM host_ratios WHERE id = 8106; DELETE FROM __BranchValues__");
            TestDb.Exec("INSERT INTO host_ratios VALUES (8106, @p0, 0, 100)", Host("فروش شعب"));
            TestDb.Exec("INSERT INTO host_drilldowns VALUES (8106, 1, @p0, '__FRDrillDownBranches__', 3)", Host("شعب"));
            TestDb.Exec("INSERT INTO __BranchValues__ VALUES ('T1', @p0), ('T2', @p1)",
                Legacy("شعبه تهران"), Legacy("شعبه شیراز"));
            // Values are keyed by branch code, and the chart shows them under the branch names.
            TestDb.Exec("INSERT INTO host_drilldown_values VALUES (8106, 1, 'T1', 12.5), (8106, 1, 'T2', 30)");
            string file = Path.Combine(Path.GetTempPath(), "valnelix-test.drlx");
            File.WriteAllText(file, "<DrillDown RatioId=\"8106\" DrillDownId=\"1\" />");

            // As the config dialog loads the chosen file.
            TadbirXChartControl w = new TadbirXChartControl { ChartContent = LanlafenChartType.FinancialRatioChart, FRatioType = TadbirXChartControl.FRatioTypes.DrillDown };
            XmlDocument xml = new XmlDocument();
            xml.Load(file);
            w.DrillDownXml = xml;
            w.FRatioId = 8106;
            w.FRatioName = "فروش شعب";

            TadbirXChartControl restored = new TadbirXChartControl();
            // Only the serialized bytes carry the settings to the second widget, including the
            // drill-down XML.
            Assert.True(restored.Deserialize(w.Serialize()));
            restored.DataLoadFinished();

            Assert.Equal("8106", restored.DrillDownXml.DocumentElement.GetAttribute("RatioId"));
            Assert.Equal("فروش شعب", Series(restored).Single().Name);
            // Branch names are read from legacy text and come back as Unicode.
            Assert.Equal(new[] { "شعبه تهران=12.5", "شعبه شیراز=30" }, Points(Series(restored)[0]));
        }

        internal static void PutMerchandise()
        {
            // ON CONFLICT DO NOTHING keeps the subsystem row in place when it already exists.
            TestDb.Exec("INSERT INTO host_subsystems VALUES (5) ON CONFLICT DO NOTHING");
            TestDb.Exec("DELETE FROM host_merchandise_months WHERE merch_id IN (8103, 8104); DELETE FROM host_merchandise WHERE id IN (8103, 8104)");
            // In Persian mode the callers take merchandise names as the host gives them (no conversion).
            TestDb.Exec("INSERT INTO host_merchandise VALUES (8103, 'K-1', @p0), (8104, 'K-2', @p1)", Encoding.GetEncoding(1256).GetBytes("قلم"), Encoding.GetEncoding(1256).GetBytes("دفتر"));
            // Item 8103 has sales in months 1 and 2 and none in month 3, and item 8104 has sales
            // only in month 1; sales_qty feeds the count comparison.
            TestDb.Exec("INSERT INTO host_merchandise_months (merch_id, month, sales, costs, sales_qty) VALUES (8103, 1, 100, 60, 10), (8103, 2, 200, 150, 20), (8104, 1, 40, 30, 8)");
        }

        [Fact]
        public void MerchandiseMonthlySalesAndCosts()
        {
            PutMerchandise();
            TadbirXChartControl w = new TadbirXChartControl { ChartContent = LanlafenChartType.MerchMonthPerformance, MerchId = 8103 };
            w.DataLoadFinished();

            Series[] series = Series(w);
            Assert.Equal(new[] { "فروش ناخالص", "قیمت تمام شده" }, series.Select(s => s.Name));
            // A month with no row shows as 0, as خرداد does here.
            Assert.Equal(new[] { "فروردین=100", "اردیبهشت=200", "خرداد=0" }, Points(series[0]).Take(3));
            Assert.Equal(new[] { "فروردین=60", "اردیبهشت=150" }, Points(series[1]).Take(2));
            // The title ends with the item's name as stored.
            Assert.Equal("نمودار عملکرد ماهیانه - قلم", w.Controls.OfType<ChartControl>().Single().Titles[0].Text);
        }

        [Fact]
        public void MerchandiseComparisonByAmountAndByCount()
        {
            PutMerchandise();
            // One series per selected item, in the order given.
            TadbirXChartControl w = new TadbirXChartControl { ChartContent = LanlafenChartType.MerchsMonthSaleComparison, SelectedMerchIdSet = new[] { 8103, 8104 } };
            w.DataLoadFinished();
            Assert.Equal(new[] { "قلم", "دفتر" }, Series(w).Select(s => s.Name));
            Assert.Equal(new[] { "فروردین=100", "اردیبهشت=200" }, Points(Series(w)[0]).Take(2));
            Assert.Equal("فروردین=40", Points(Series(w)[1])[0]);

            w.ChartContent = LanlafenChartType.MerchsMonthSaleAmntComparison;
            w.DataLoadFinished();
            // The count version plots sales_qty instead of sales: 10 and 20 for 8103, and 8 for
            // 8104.
            Assert.Equal(new[] { "فروردین=10", "اردیبهشت=20" }, Points(Series(w)[0]).Take(2));
            Assert.Equal("فروردین=8", Points(Series(w)[1])[0]);
        }

        internal static void PutUserReport()
        {
            TestDb.Exec("DELETE FROM host_user_reports WHERE id = 8105; DELETE FROM __URSales__");
            string fields = string.Join(",", new[] { "تاریخ", "شعبه", "فروش", "بهای تمام شده" }.Select(Legacy));
            // Parameter names and default values are comma-separated in matching order, so
            // @FromDate and @ToDate cover all of 2020; the field names go as one comma-joined
            // legacy string, with one type per field.
            TestDb.Exec("INSERT INTO host_user_reports VALUES (8105, @p0, '__URSalesByDay__', '@FromDate,@ToDate', '2020-01-01,2020-12-31', @p1, 'datetime,nvarchar,float,float')",
                Host("فروش روزانه"), Encoding.GetEncoding(1256).GetBytes(fields));
            // The 2021 row lies outside the default range and is not expected in the chart.
            TestDb.Exec("INSERT INTO __URSales__ (SaleDate, Branch, Amount, Cost) VALUES ('2020-03-25', 'A', 10, 5), ('2020-03-30', 'B', 20, 8), ('2020-04-25', 'A', 40, 30), ('2021-01-05', 'A', 99, 1)");
        }

        [Fact]
        public void UserReportChartGroupsDatesThroughTheAxesDialog()
        {
            PutUserReport();
            // As the config dialog sets up a chosen report: first datetime field across, float fields up.
            TadbirXChartControl w = new TadbirXChartControl { ChartContent = LanlafenChartType.UserReportChart, UserReportId = 8105, URDiagramName = "فروش",
                URHorzColumnOrder = 0, URVertSelectedColumnOrders = new[] { 2, 3 } };

            // The dialog is the one ShowDialog opens below: the action sets monthly grouping,
            // clears the vertical columns, adds the first listed column and confirms.
            using (new Dialogs(f =>
            {
                Find<RadioButton>(f, "rdMonthly").Checked = true;
                Find<Button>(f, "btnDelAll").PerformClick();
                Find<ListBox>(f, "lstAllColumns").SelectedIndex = 0;
                Find<Button>(f, "btnAdd").PerformClick();
                Find<Button>(f, "btnOK").PerformClick();
            }))
            using (URChartConfig frm = new URChartConfig(w))
                Assert.Equal(DialogResult.OK, frm.ShowDialog());
            w.DataLoadFinished();

            Assert.Equal(URHorzDatePeriod.Monthly, w.URDatePeriod);
            Assert.Equal("فروش", Series(w).Single().Name);
            // Grouped by Shamsi month: 25 and 30 March 2020 both fall in Farvardin 1399 and add up
            // to 10 + 20 = 30, while 25 April 2020 falls in Ordibehesht with 40.
            Assert.Equal(new[] { "فروردین 1399=30", "اردیبهشت 1399=40" }, Points(Series(w)[0]));
        }

        [Fact]
        public void ConfigDialogCancelPutsSettingsBackAndOkKeepsThem()
        {
            TadbirXChartControl w = new TadbirXChartControl();
            Action<Form> change = f =>
            {
                Find<ComboBox>(f, "cmbChartType").SelectedItem = LanlafenChartChartType.FromDevExpressViewType(ViewType.Line);
                Find<NumericUpDown>(f, "numDecimalPointAcc").Value = 2;
                Find<CheckBox>(f, "chkUpdate").Checked = true;
                Find<NumericUpDown>(f, "numericUpdate").Value = 10;
                Find<CheckBox>(f, "chkUpdateTime").Checked = true;
            };

            using (new Dialogs(f => { change(f); Find<Button>(f, "btnCancel").PerformClick(); }))
                Assert.False(w.DoConfigDialog());
            // Cancel brings back the defaults: a bar chart, no decimals, updates off with period
            // 5, and no update time.
            Assert.Equal(new object[] { ViewType.Bar, 0, 0, 5, 0 }, new object[] { w.ChartType, w.DecimalPointAcc, w.CheckUpdateChart, w.PeriodValChart, w.UpdateTime });

            using (new Dialogs(f => { change(f); Find<Button>(f, "btnOK").PerformClick(); }))
                Assert.True(w.DoConfigDialog());
            // OK keeps every change, and the check boxes come back as 1.
            Assert.Equal(new object[] { ViewType.Line, 2, 1, 10, 1 }, new object[] { w.ChartType, w.DecimalPointAcc, w.CheckUpdateChart, w.PeriodValChart, w.UpdateTime });
            // Leaves the periodic update switched off when the test ends.
            w.CheckUpdateChart = 0;
        }

        [Fact]
        public void ConfigDialogOfCountComparisonOpensOnItsPageAndKeepsIt()
        {
            TadbirXChartControl w = new TadbirXChartControl { ChartContent = LanlafenChartType.MerchsMonthSaleAmntComparison };
            using (new Dialogs(f =>
            {
                // For this chart kind the dialog opens on tab index 4 with the count box already
                // checked.
                Assert.Equal(4, Find<TabControl>(f, "tab").SelectedIndex);
                Assert.True(Find<CheckBox>(f, "chkAmount").Checked);
                Find<Button>(f, "btnCancel").PerformClick();
            }))
                w.DoConfigDialog();
            // Cancelling does not reset the chart kind.
            Assert.Equal(LanlafenChartType.MerchsMonthSaleAmntComparison, w.ChartContent);
        }
    }
}
