/*
 * A dashboard widget that draws monthly charts from one of three sources: an accounting diagram,
 * one merchandise's sales and cost, or a sales comparison of selected merchandise. Each Show
 * method fills ThisTable with rows of value, month label and series name, builds a new dashboard
 * bound to it from Resource\Pies.xml, and reloads the viewer. The DataLoading handler then hands
 * ThisTable back as the data. A Windows Forms timer, driven by CheckUpdateMChart and
 * PeriodValMChart, calls DataLoadFinished periodically. The config dialog restores these settings
 * when it is cancelled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TELRANIX;
using TELRANIX.Attributes;
using System.Data;
using System.Text;
using System.IO;
using System.Threading;
using System.Xml.XPath;
using ValneLix;
using DevExpress.XtraDashboard;
using DevExpress.DashboardCommon;
using System.Collections.Generic;
using DotNetPluginCommon;
using RenvolioStringUtility;

namespace ValneLix
{
	[WidgetName("نمودار چندگانه تدبیر"), Description("نمودارهای حسابداری به تفکیک ماههای سال را با این ابزارک مشاهده کنید."), WidgetImage(typeof(LanvoVo), "ValneLix.Properties.Resources", "mcharts"), WidgetIsFinal(true),
		DefaultWidth(484), DefaultHeight(393), SerializeByDefaultWidget(false)]
	public partial class LanvoVo : TadbirBaseMChartControl
	{
		/// <summary>
		/// Holds the rows the current Show method built; the DataLoading handler returns this same
		/// table, so it must be set before ReloadData.
		/// </summary>
		DataTable ThisTable;
		string File_name;
		DateTime dtNow;
		bool _IsLatin;
		string[] arrstrSelMerchName;
		int[] oldSelectedMerchIdSet;
		/// <summary>
		/// Created lazily by the CheckUpdateMChart and PeriodValMChart setters, and disposed when
		/// updating is switched off or a tick finds the control disposed.
		/// </summary>
		private System.Windows.Forms.Timer _TimerMchart = null;
		System.Windows.Forms.Label lblUpdateTime;
        DevExpress.XtraDashboard.DashboardViewer dashboardViewer1;

        public LanvoVo() {
			InitializeComponent();
		}

		public override void BeginLoadData() { }

		private int _CheckUpdateMChart = 0;
		[SerializeByDefaultProperty(true)]
		public int CheckUpdateMChart {
			get { return _CheckUpdateMChart; }
			// Zero disposes the timer; any other value creates it if needed and restarts it.
			// Stopping before setting Interval makes the countdown start over from a full period,
			// e.g. PeriodValMChart 5 gives 300000 ms.
			set {
				_CheckUpdateMChart = value;
				if (CheckUpdateMChart == 0) {
					if (_TimerMchart != null) {
						_TimerMchart.Dispose();
						_TimerMchart = null;
					}
				} else {
					if (_TimerMchart == null) {
						_TimerMchart = new System.Windows.Forms.Timer();
						_TimerMchart.Tick += new EventHandler(TimerUpdateMChart_Tick);
					}
					_TimerMchart.Stop();
					// Timer.Interval rejects values below 1, so PeriodValMChart must be at least 1
					// whenever updating is on.
					_TimerMchart.Interval = PeriodValMChart * 60000;
					_TimerMchart.Start();
				}
			}
		}

		int _PeriodValMChart = 5;
		[SerializeByDefaultProperty(true)]
		public int PeriodValMChart {
			get { return _PeriodValMChart; }
			set {
				_PeriodValMChart = value;
				// Restarts the timer only when CheckUpdateMChart is exactly 1; for other nonzero
				// values, the new period waits until CheckUpdateMChart is set again.
				if (CheckUpdateMChart == 1) {
					if (_TimerMchart == null) {
						_TimerMchart = new System.Windows.Forms.Timer();
						_TimerMchart.Tick += new EventHandler(TimerUpdateMChart_Tick);
					}
					_TimerMchart.Stop();
					_TimerMchart.Interval = PeriodValMChart * 60000;
					_TimerMchart.Start();
				}
			}
		}

		private int _UpdateTime = 0;
		[SerializeByDefaultProperty(true)]
		public int UpdateTime {
			get { return _UpdateTime; }
			set {
				// Every set calls DataLoadFinished, including the restore in DoConfigDialog.
				_UpdateTime = value;
				DataLoadFinished();
			}
		}

		void TimerUpdateMChart_Tick(object sender, EventArgs e) {
			// A tick after disposal only releases the timer; otherwise it calls DataLoadFinished.
			if (IsDisposed) { FreeMemory(); } else DataLoadFinished();
		}

		void FreeMemory() {
			if (_TimerMchart != null) {
				_TimerMchart.Dispose();
				_TimerMchart = null;
			}
		}

		string AppPath = "";
		/// <summary>
		/// Without Pies.xml beside the executable, only a message is shown and the viewer keeps its
		/// previous dashboard.
		/// </summary>
		protected override void ShowAccChart() {
			dtNow = DateTime.Now;
			AppPath = Path.GetDirectoryName(Application.ExecutablePath);
			AppPath = Path.Combine(AppPath, "Resource");
            File_name = Path.Combine(AppPath, "Pies.xml");
			if (File.Exists(File_name)) {
				ThisTable = new DataTable();
				StringBuilder LegendPattern = new StringBuilder(256), DiagramTitle = new StringBuilder(256);
				// The first call passes no buffer and returns the series count, which sizes a
				// zero-filled array of 12 values per series; e.g. 3 series give 36 slots, with
				// month i of series j at j*12+i.
				int NumSeriesPoints = LanlafenAPI.PrepareAccDiagramData(DiagramId, DiagramTitle, LegendPattern, null);
				List<double> lstdblValueArray = new List<double>();
				for (int i = 0; i < NumSeriesPoints; i++)
					for (int j = 0; j < 12; j++)
						lstdblValueArray.Add(0);
				double[] dblValueArray = lstdblValueArray.ToArray();
				string[] Months = new string[12] { "01. فروردین", "02. اردیبهشت", "03. خرداد", "04. تیر", "05. مرداد", "06. شهریور", "07. مهر", "08. آبان", "09. آذر", "10. دی", "11. بهمن", "12. اسفند" };
				ThisTable.Columns.Add("داده", System.Type.GetType("System.Double"));
				ThisTable.Columns.Add("ماه", System.Type.GetType("System.String"));
				ThisTable.Columns.Add("نام", System.Type.GetType("System.String"));
				// The second call fills the array; a zero result leaves the table with columns but
				// no rows.
				if (LanlafenAPI.PrepareAccDiagramData(DiagramId, DiagramTitle, LegendPattern, dblValueArray) != 0) {
					string Title = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(LegendPattern.ToString());
					string[] Names = Title.Split(',');
					int numHome = Names.Length;
					string[] newDims = new string[numHome];
					// Reverses the comma-separated legend, so with "A,B,C" series 0 is named C and
					// series 2 is named A.
					for (int i = 0; i < numHome; i++)
						newDims[numHome - 1 - i] = Names[i];
					string Dimension = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(DiagramTitle.ToString());

					// A month is kept only if at least one series is nonzero in it; then every
					// series gets a row for that month, zeros included.
					for (int i = 0; i < 12; i++) {
						bool Break = false;
						for (int j = 0; j < NumSeriesPoints; j++)
							if (dblValueArray[j * 12 + i] != 0) {
								Break = true;
								break;
							}
						if (Break)
							for (int j = 0; j < NumSeriesPoints; j++)
								ThisTable.Rows.Add(dblValueArray[(j * 12) + i], Months[i], newDims[j]);
					}
				}
				// A fresh dashboard on each call drops the previous data sources; the table's
				// source is added before the XML layout loads, and ReloadData raises DataLoading,
				// which supplies ThisTable.
				dashboardViewer1.Dashboard = new DevExpress.DashboardCommon.Dashboard();
				DataSource ds = new DataSource(ThisTable);
				dashboardViewer1.Dashboard.DataSources.Add(ds);
				dashboardViewer1.Dashboard.LoadFromXml(File_name);
				dashboardViewer1.ReloadData();
				if (UpdateTime == 1) {
					lblUpdateTime.Text = "نمودارهای حسابداری" + "\r\n" + dtNow.ToShortTimeString();
				} else {
					lblUpdateTime.Text = "نمودارهای حسابداری";
				}
			} else LanlafenMessageBox.Show("فایل  xml  موجود نیست");
		}

		protected override void ShowMerchPerformanceChart() {
			dtNow = DateTime.Now;
			// Returns without touching the chart or label when no merchandise is chosen or the
			// merchandise subsystem is unavailable; a false result from the API call below does
			// the same.
			if (MerchId <= 0) return;
			if (!LanlafenAPI.IsSubsystemAvailable(LanlafenSubsystem.Mdse)) return;
			double[] Sales = new double[12], Cost = new double[12], Portion = new double[12], Amount = new double[12];
			if (LanlafenAPI.GetMerchandiseSalesAndCostsPerMonth(MerchId, Sales, Cost, Amount, Portion)) {
				string[] Months = new string[12] { "01. فروردین", "02. اردیبهشت", "03. خرداد", "04. تیر", "05. مرداد", "06. شهریور", "07. مهر", "08. آبان", "09. آذر", "10. دی", "11. بهمن", "12. اسفند" };
                string[] Legend = new string[2] { "فروش ناخالص", "قیمت تمام شده"};
				AppPath = Path.GetDirectoryName(Application.ExecutablePath);
                AppPath = Path.Combine(AppPath, "Resource");
                File_name = Path.Combine(AppPath, "Pies.xml");
				if (File.Exists(File_name)) {
					ThisTable = new DataTable();
					ThisTable.Columns.Add("داده", System.Type.GetType("System.Double"));
					ThisTable.Columns.Add("ماه", System.Type.GetType("System.String"));
					ThisTable.Columns.Add("نام", System.Type.GetType("System.String"));
					// Sales rows come first, then cost rows, each skipping zero months, so a month
					// with zero sales but nonzero cost appears only under the cost series.
					for (int i = 0; i < Sales.Length; i++)
						if (Sales[i] != 0)
							ThisTable.Rows.Add(Sales[i], Months[i], Legend[0]);
					for (int i = 0; i < Cost.Length; i++)
						if (Cost[i] != 0)
							ThisTable.Rows.Add(Cost[i], Months[i], Legend[1]);
					_IsLatin = LanlafenAPI.IsLanlafenInLatinMode();
					dashboardViewer1.Dashboard = new DevExpress.DashboardCommon.Dashboard();
					DataSource ds = new DataSource(ThisTable);
					dashboardViewer1.Dashboard.DataSources.Add(ds);
					dashboardViewer1.Dashboard.LoadFromXml(File_name);
					dashboardViewer1.ReloadData();
					StringBuilder MerchName = new StringBuilder(1024);
					LanlafenAPI.GetMerchandiseNameFromId(MerchId, MerchName);
					// In Latin mode the name goes through GetUnicodeString; otherwise the raw text
					// is used, as in the comparison chart.
					string _MerchName = _IsLatin ? (RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(MerchName.ToString())) : (MerchName.ToString());
					if (UpdateTime == 1) {
						lblUpdateTime.Text = "نمودار عملکرد ماهانه کالا - " + _MerchName + "\r\n" + dtNow.ToShortTimeString();
					} else {
                        lblUpdateTime.Text = "نمودار عملکرد ماهانه کالا - " + _MerchName;
					}
				} else LanlafenMessageBox.Show("فایل  xml  موجود نیست");
			}
		}

		protected override void ShowMerchSaleComparisonChart() {
			dtNow = DateTime.Now;
			_IsLatin = LanlafenAPI.IsLanlafenInLatinMode();
			// A null selection leaves the chart as it is; an empty array still builds a dashboard
			// with no rows.
			if (SelectedMerchIdSet == null) return;
			if (!LanlafenAPI.IsSubsystemAvailable(LanlafenSubsystem.Mdse)) return;
			arrstrSelMerchName = new string[SelectedMerchIdSet.Length];
			for (int merchIndice = 0; merchIndice < SelectedMerchIdSet.Length; merchIndice++) {
				StringBuilder merchName = new StringBuilder(256);
				LanlafenAPI.GetMerchandiseNameFromId(SelectedMerchIdSet[merchIndice], merchName);
				string merchNameStr = _IsLatin ? (RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(merchName.ToString())) : (merchName.ToString());
				arrstrSelMerchName[merchIndice] = merchNameStr;
			}
			string[] Months = new string[12] { "01. فروردین", "02. اردیبهشت", "03. خرداد", "04. تیر", "05. مرداد", "06. شهریور", "07. مهر", "08. آبان", "09. آذر", "10. دی", "11. بهمن", "12. اسفند" };
			// This flag, passed to GetMerchSaleStats for each merchandise, is true only for the
			// MerchsMonthSaleAmntComparison content type.
			bool bQtyAmount = (ChartContent == global::LanvoVo.LanvoVoTypes.MerchsMonthSaleAmntComparison);
			AppPath = Path.GetDirectoryName(Application.ExecutablePath);
			AppPath = Path.Combine(AppPath, "Resource");
            File_name = Path.Combine(AppPath, "Pies.xml");
			if (File.Exists(File_name)) {
				ThisTable = new DataTable();
				ThisTable.Columns.Add("داده", System.Type.GetType("System.Double"));
				ThisTable.Columns.Add("ماه", System.Type.GetType("System.String"));
				ThisTable.Columns.Add("نام", System.Type.GetType("System.String"));
				List<DevExpress.XtraCharts.Series> lstMerchSeries = new List<DevExpress.XtraCharts.Series>();

				for (int index = 0; index < SelectedMerchIdSet.Length; index++) {
					int merchId = SelectedMerchIdSet[index];
					double[] arrdblMerchMonthsSaleStats = GetMerchSaleStats(merchId, bQtyAmount);
					// Only nonzero months are added, and each row's series name is taken from
					// arrstrSelMerchName at the same index as the ID.
					for (int i = 0; i < 12; i++)
						if (arrdblMerchMonthsSaleStats[i] != 0)
							ThisTable.Rows.Add(arrdblMerchMonthsSaleStats[i], Months[i], arrstrSelMerchName[index]);
				}
				dashboardViewer1.Dashboard = new DevExpress.DashboardCommon.Dashboard();
				DataSource ds = new DataSource(ThisTable);
				dashboardViewer1.Dashboard.DataSources.Add(ds);
				dashboardViewer1.Dashboard.LoadFromXml(File_name);
				dashboardViewer1.ReloadData();
				if (UpdateTime == 1) {
					lblUpdateTime.Text = "نمودار مقایسه‌ای فروش ماهیانه" + "\r\n" + dtNow.ToShortTimeString();
				} else	lblUpdateTime.Text = "نمودار مقایسه‌ای فروش ماهیانه";
			} else LanlafenMessageBox.Show("فایل  xml  موجود نیست");
		}

		/// <summary>
		/// Snapshots the selection and the three refresh settings before the dialog, which receives
		/// this control. On any result but OK they are written back; this reruns the setters,
		/// restarting the timer and calling DataLoadFinished.
		/// </summary>
		public override bool DoConfigDialog() {
			LanvoVoConfigForm dialog = new LanvoVoConfigForm(this);
			// A null selection is saved as an empty array, but it is written back only if the
			// selection is non-null after the dialog.
			if (SelectedMerchIdSet != null) {
				oldSelectedMerchIdSet = SelectedMerchIdSet;
			} else oldSelectedMerchIdSet = new int[0];
			int upMchart = this.CheckUpdateMChart;
			int PeriodMchart = this.PeriodValMChart;
			int limitMchart = this.UpdateTime;
			if (dialog.ShowDialog() != DialogResult.OK) {
				if (SelectedMerchIdSet != null) {
					SelectedMerchIdSet = oldSelectedMerchIdSet;
				}
				this.CheckUpdateMChart = upMchart;
				this.PeriodValMChart = PeriodMchart;
				this.UpdateTime = limitMchart;
				return false;
			} else return true;
		}

		/// <summary>
		/// Uses the same three column names the Show methods create: value as measure, name as
		/// argument and month as series dimension.
		/// </summary>
		PieDashboardItem CreatePies(DataSource dataSource) {
			var pieDashboardItem1 = new PieDashboardItem();
			pieDashboardItem1.DataSource = dataSource;
			pieDashboardItem1.Values.Add(new Measure("داده"));
			pieDashboardItem1.Arguments.Add(new Dimension("نام"));
			pieDashboardItem1.Name = " ";
			pieDashboardItem1.LabelContentType = PieValueType.Argument;
			pieDashboardItem1.TooltipContentType = PieValueType.Value;
			pieDashboardItem1.SeriesDimensions.Add(new Dimension("ماه", TextGroupInterval.None));
			pieDashboardItem1.ContentLineCount = 3;
			pieDashboardItem1.ShowCaption = true;
			pieDashboardItem1.Name = "Test";
			return pieDashboardItem1;
		}

		private void dashboardViewer1_DataLoading(object sender, DevExpress.XtraDashboard.DataLoadingEventArgs e) {
			// Supplies the table last built by a Show method as the viewer's data.
			e.Data = ThisTable;
		}

		private void dashboardViewer1_Load(object sender, EventArgs e) {
		}
	}
}
