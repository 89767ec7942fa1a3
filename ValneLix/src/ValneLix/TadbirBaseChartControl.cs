using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DotNetPluginCommon;
using RenvolioStringUtility;
using TELRANIX;

namespace ValneLix
{
    /// <summary>
    /// Base of the chart widget. It holds the saved chart content settings, sends
    /// DataLoadFinished to the Show method of ChartContent, opens the config dialog and supplies
    /// the data the Show methods read.
    /// </summary>
    public class TadbirBaseChartControl : Widget
    {
        /// <summary>
        /// نوع محتوای نمودار
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public LanlafenChartType ChartContent { get; set; }

        /// <summary>
        /// شناسه نمودار حسابداری
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public int DiagramId { get; set; }

        /// <summary>
        /// شناسه کالای نمودار عملکرد ماهانه
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public int MerchId { get; set; }

        /// <summary>
        /// شناسه کالاهای نمودار مقایسه ای فروش
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public int[] SelectedMerchIdSet { get; set; }

        /// <summary>
        /// شناسه شاخص
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public int FRatioId { get; set; }

        [SerializeByDefaultProperty(true)]
        public string FRatioName { get; set; }

        /// <summary>
        /// در دوره محاسبه
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public bool FRatioDaily { get; set; }

        private int _FRatioPeriod = 31;
        /// <summary>
        /// Days of the daily ratio chart, counted back from the end of the fiscal period (or today,
        /// if earlier); 0 takes the whole period.
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public int FRatioPeriod
        {
            get { return _FRatioPeriod; }
            set { _FRatioPeriod = value; }
        }

        /// <summary>
        /// The drill-down definition (.drlx); TadbirXChartControl saves it itself.
        /// </summary>
        public XmlDocument DrillDownXml { get; set; }

        /// <summary>
        /// شناسه گزارش سفارشی کاربر
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public int UserReportId { get; set; }

        [SerializeByDefaultProperty(true)]
        public string[] UserReportDefParams { get; set; }

        private int _URHorzColumnOrder = -1;
        [SerializeByDefaultProperty(true)]
        public int URHorzColumnOrder
        {
            get { return _URHorzColumnOrder; }
            set { _URHorzColumnOrder = value; }
        }

        [SerializeByDefaultProperty(true)]
        public int[] URVertSelectedColumnOrders { get; set; }

        [SerializeByDefaultProperty(true)]
        public string URDiagramName { get; set; }

        [SerializeByDefaultProperty(true)]
        public URHorzDatePeriod URDatePeriod { get; set; }

        protected virtual void ShowAccChart() { }
        protected virtual void ShowFRatioChart() { }
        protected virtual void ShowMerchPerformanceChart() { }
        protected virtual void ShowMerchSaleComparisonChart() { }
        protected virtual void ShowUserReportChart() { }
        protected virtual void ClearChartData() { }

        protected virtual bool IsPie()
        {
            return false;
        }

        public override void DataLoadFinished()
        {
            ClearChartData();
            switch (ChartContent)
            {
                case LanlafenChartType.Accounting:
                    ShowAccChart();
                    break;
                case LanlafenChartType.UserReportChart:
                    ShowUserReportChart();
                    break;
                case LanlafenChartType.FinancialRatioChart:
                    ShowFRatioChart();
                    break;
                case LanlafenChartType.MerchMonthPerformance:
                    ShowMerchPerformanceChart();
                    break;
                case LanlafenChartType.MerchsMonthSaleComparison:
                case LanlafenChartType.MerchsMonthSaleAmntComparison:
                    ShowMerchSaleComparisonChart();
                    break;
            }
            base.DataLoadFinished();
        }

        public override bool DoConfigDialog()
        {
            using (LanlafenAccChartConfigForm frm = new LanlafenAccChartConfigForm(this))
            {
                return frm.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// Monthly sales of the merchandise, index 0 = Farvardin: the quantities when bAmount is
        /// set, otherwise the sale amounts.
        /// </summary>
        protected internal static double[] GetMerchSaleStats(int nMerchId, bool bAmount)
        {
            double[] arrdSales = new double[12];
            if (bAmount)
                LanlafenAPI.GetMerchandiseVSalesAndCostsPerMonth(nMerchId, arrdSales);
            else
                LanlafenAPI.GetMerchandiseSalesAndCostsPerMonth(nMerchId, arrdSales, new double[12], new double[12], new double[12]);
            return arrdSales;
        }

        /// <summary>
        /// First and last day of the host's current fiscal period.
        /// </summary>
        private static bool GetCurrentFPDates(out DateTime dtStart, out DateTime dtEnd)
        {
            double fStart, fEnd;
            bool bOk = LanlafenAPI.GetFPStartEnd(LanlafenAPI.GetCurrentFPId(), out fStart, out fEnd);
            dtStart = DateTime.FromOADate(fStart).Date;
            dtEnd = DateTime.FromOADate(fEnd).Date;
            return bOk;
        }

        protected DataTable GetMonthsInfo()
        {
            return GetFPPartsInfo(1);
        }

        protected DataTable GetSeasonalInfo()
        {
            return GetFPPartsInfo(3);
        }

        /// <summary>
        /// One row per Persian month (nMonths 1) or season (nMonths 3) of the current fiscal
        /// period: 0 its name and year, 1 the year, 2 its number in the year, 3 its first and 4 its
        /// last day inside the period.
        /// </summary>
        private static DataTable GetFPPartsInfo(int nMonths)
        {
            DateTime dtStart, dtEnd;
            if (!GetCurrentFPDates(out dtStart, out dtEnd))
                return null;

            DataTable table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Year", typeof(int));
            table.Columns.Add("Number", typeof(int));
            table.Columns.Add("FromDate", typeof(DateTime));
            table.Columns.Add("ToDate", typeof(DateTime));

            PersianCalendar pc = new PersianCalendar();
            for (DateTime dtFrom = dtStart; dtFrom <= dtEnd; )
            {
                int nYear = pc.GetYear(dtFrom);
                int nNumber = (pc.GetMonth(dtFrom) - 1) / nMonths + 1;
                int nLastMonth = nNumber * nMonths;
                DateTime dtTo = pc.ToDateTime(nYear, nLastMonth, pc.GetDaysInMonth(nYear, nLastMonth), 0, 0, 0, 0);
                if (dtTo > dtEnd)
                    dtTo = dtEnd;
                string strName = (nMonths == 1) ? TELRANIXDateConvertor.GetMonthName(dtFrom.ToString()) : TELRANIXDateConvertor.GetSeasonName(dtFrom.ToString());
                table.Rows.Add(strName + " " + nYear, nYear, nNumber, dtFrom, dtTo);
                dtFrom = dtTo.AddDays(1);
            }
            return table;
        }

        /// <summary>
        /// One row per day of the daily ratio chart: 0 the day's number, 1 the date.
        /// </summary>
        protected DataTable RetrieveFRatioValuesOverTime()
        {
            DateTime dtStart, dtEnd;
            if (!GetCurrentFPDates(out dtStart, out dtEnd))
                return null;
            if (dtEnd > DateTime.Today)
                dtEnd = DateTime.Today;
            if (FRatioPeriod > 0 && dtEnd.AddDays(1 - FRatioPeriod) > dtStart)
                dtStart = dtEnd.AddDays(1 - FRatioPeriod);

            DataTable table = new DataTable();
            table.Columns.Add("Day", typeof(int));
            table.Columns.Add("Date", typeof(DateTime));
            int nDay = 1;
            for (DateTime dt = dtStart; dt <= dtEnd; dt = dt.AddDays(1))
                table.Rows.Add(nDay++, dt);
            return table;
        }

        /// <summary>
        /// Runs the user report's procedure with its default parameter values, or with
        /// UserReportDefParams when it gives one value per parameter, as UserReportViewWidget does.
        /// Null on failure.
        /// </summary>
        protected DataTable RetrieveUserProcResults()
        {
            StringBuilder sbProcName = new StringBuilder(256);
            StringBuilder sbParsNames = new StringBuilder(1024);
            StringBuilder sbParsDefVals = new StringBuilder(1024);
            if (!LanlafenAPI.GetUserReportProcName(UserReportId, sbProcName) ||
                !LanlafenAPI.GetURParameterInfo(UserReportId, sbParsNames, sbParsDefVals))
                return null;

            string strExec = string.Format("EXEC [dbo].[{0}]", sbProcName.ToString().Replace("]", "]]"));
            string[] parsNames = sbParsNames.ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] parsDefVals = sbParsDefVals.ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (UserReportDefParams != null && UserReportDefParams.Length == parsNames.Length)
                parsDefVals = UserReportDefParams;

            try
            {
                using (SqlCommand cmdExec = new SqlCommand(strExec, TadbirDBConnection.Connection))
                using (SqlDataAdapter daExec = new SqlDataAdapter(cmdExec))
                {
                    for (int i = 0; i < parsNames.Length; i++)
                    {
                        cmdExec.CommandText += (i > 0 ? ", " : "") + Environment.NewLine + string.Format("{0} = @p{1}", parsNames[i], i);
                        cmdExec.Parameters.Add(new SqlParameter("@p" + i, parsDefVals[i]));
                    }
                    DataTable table = new DataTable();
                    daExec.Fill(table);
                    return table;
                }
            }
            catch (Exception ex)
            {
                LanlafenMessageBox.Show(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Groups the rows by the date column URHorzColumnOrder into URDatePeriod parts and sums the
        /// URVertSelectedColumnOrders columns in each. Columns keep their positions; apart from the
        /// daily grouping, the date column becomes the part's name and year.
        /// </summary>
        protected DataTable GroupUserProcData(DataTable table)
        {
            int nHorz = URHorzColumnOrder;
            int[] arrnVert = URVertSelectedColumnOrders ?? new int[0];
            DataTable result = table.Clone();
            if (URDatePeriod != URHorzDatePeriod.Daily)
                result.Columns[nHorz].DataType = typeof(string);

            PersianCalendar pc = new PersianCalendar();
            Dictionary<object, DataRow> groups = new Dictionary<object, DataRow>();
            foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => r[nHorz] is DateTime).OrderBy(r => (DateTime)r[nHorz]))
            {
                DateTime dt = (DateTime)row[nHorz];
                string strYear = " " + pc.GetYear(dt);
                object key;
                switch (URDatePeriod)
                {
                    case URHorzDatePeriod.Weekly:
                        key = "هفته " + TELRANIXDateConvertor.GetWeekOfYear(dt.ToString()) + strYear;
                        break;
                    case URHorzDatePeriod.Monthly:
                        key = TELRANIXDateConvertor.GetMonthName(dt.ToString()) + strYear;
                        break;
                    case URHorzDatePeriod.Seasonly:
                        key = TELRANIXDateConvertor.GetSeasonName(dt.ToString()) + strYear;
                        break;
                    default:
                        key = dt.Date;
                        break;
                }

                DataRow group;
                if (!groups.TryGetValue(key, out group))
                {
                    group = result.NewRow();
                    for (int i = 0; i < table.Columns.Count; i++)
                        group[i] = (i == nHorz) ? key : arrnVert.Contains(i) ? 0 : row[i];
                    result.Rows.Add(group);
                    groups.Add(key, group);
                }
                foreach (int nVert in arrnVert)
                {
                    if (row[nVert] != DBNull.Value)
                        group[nVert] = Convert.ToDouble(group[nVert]) + Convert.ToDouble(row[nVert]);
                }
            }
            return result;
        }
    }
}
