/*
 * Draws charts for a dashboard widget by filling one DevExpress ChartControl from several sources:
 * monthly accounting diagrams, financial ratios by day, month, season or drill-down, merchandise
 * monthly sales and cost, and user report results. Each Show routine gets its values through
 * LanlafenAPI or a SQL query, replaces mainChart's series and title, and then calls
 * ApplyChartType. ApplyChartType gives every series a view of the chosen ViewType and installs
 * either the shared 3D diagram or a new 2D one. Serialize and Deserialize add the drill-down XML
 * to the base state under a DrillDownInfo element. An optional Windows Forms timer hands off to
 * DataLoadFinished every few minutes.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml;
using System.Data; 
using System.Text;
using DotNetPluginCommon;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using TELRANIX;
using DevExpress.XtraDashboard;
using System.Collections.Generic;
using System.Data.SqlClient;
using RenvolioStringUtility;

namespace ValneLix
{
    /// <summary>
    /// Attribute metadata for the widget. It is marked final and not serialized by default, and its
    /// image is the resource named xchart in ValneLix.Properties.Resources. Its default size is 552
    /// by 355. The Persian name and description strings go with it, and properties tagged
    /// SerializeByDefaultProperty below form the stored settings.
    /// </summary>
    [WidgetIsFinal(true), WidgetName("نمودارهای تدبیر"), WidgetImage(typeof(TadbirXChartControl), "ValneLix.Properties.Resources", "xchart"), SerializeByDefaultWidget(false),
    TELRANIX.Attributes.DefaultWidth(552), TELRANIX.Attributes.DefaultHeight(355),
    Description("نمایش نمودارهای حسابداری، کالا، روند هوش تجاری و گزارشات سفارشی کاربر: در صورتی که تمایل دارید نمودارهای قابل ایجاد از طریق ارسال به اکسل گزارشات را همیشه در معرض دید داشته باشید از روی گزارش مورد نظر یک گزارش سفارشی بسازید و نمودار آن را از طریق این ابزارک به برگه اضافه کنید.")]

    public class TadbirXChartControl : TadbirBaseChartControl 
    {
        /// <summary>
        /// Picks the routine that ShowFRatioChart runs. Daily plots at most one point per date row,
        /// Monthly and Seasonal at most one per period row, and DrillDown uses the points a stored
        /// procedure returns for the saved drill-down XML.
        /// </summary>
        public enum FRatioTypes
        {
            Daily,
            Monthly,
            Seasonal,
            DrillDown
        };
        /// <summary>
        /// Timestamp set at the start of the Show routines that assign it. When UpdateTime is 1,
        /// its short time string goes on a second title line, so the title shows when the data was
        /// last drawn.
        /// </summary>
        DateTime dtNow;
        /// <summary>
        /// Latin-mode flag from LanlafenAPI, captured again by each merchandise routine. When true,
        /// merchandise names go through GetUnicodeString before they appear in a title or series
        /// name.
        /// </summary>
        bool _IsLatin;
        /// <summary>
        /// Display names for SelectedMerchIdSet, filled by ShowMerchSaleComparisonChart at the same
        /// indexes as the ids, so series i takes name i in both the bar and pie branches.
        /// </summary>
        string[] arrstrSelMerchName;
        /// <summary>
        /// The only chart the control hosts. InitializeComponent creates it and docks it to fill
        /// the control. Every Show routine and ApplyChartType use it without a null check, so it
        /// must exist before any of them runs.
        /// </summary>
        private DevExpress.XtraCharts.ChartControl mainChart;
        /// <summary>
        /// Selected view type. Bar has no case of its own in ApplyChartType, so Bar and any other
        /// unlisted value end up as side-by-side bars on a 2D diagram.
        /// </summary>
        private ViewType _ChartType = ViewType.Bar;
        /// <summary>
        /// Created once with the control and reused by every 3D branch of ApplyChartType, which
        /// resets its rotation, precision and zoom from the properties each time. Serialize reads
        /// its ZoomPercent back into ZoomPercent before saving, even when the chart is currently
        /// 2D.
        /// </summary>
        private XYDiagram3D xyDiagram3D = new XYDiagram3D();
        /// <summary>
        /// Zoom percentage for the 3D diagram, 80 by default. The setter only stores the value. It
        /// takes effect at the next ApplyChartType that selects a 3D type.
        /// </summary>
        private int _ZoomPercent = 80;
        /// <summary>
        /// Null while auto-refresh is off. The CheckUpdateChart or PeriodValChart setter creates it
        /// lazily. It is disposed and nulled when refresh is switched off, or when a tick finds the
        /// control already disposed.
        /// </summary>
        private System.Windows.Forms.Timer _TimerChart = null;
        /// <summary>
        /// Decimal places on the value axis of both the 2D and the 3D diagram. Pie labels and
        /// legends set their precision to 0 on their own and don't read this value.
        /// </summary>
        private int _DecimalPointAcc = 0;
        /// <summary>
        /// Financial-ratio mode, Daily by default. Only ShowFRatioChart reads it, to choose the
        /// routine it dispatches to.
        /// </summary>
        private FRatioTypes _FRatioType = FRatioTypes.Daily;
        private int _FRatioMounthly = 0;
        /// <summary>
        /// Auto-refresh switch kept as an int. Its own setter treats any nonzero value as on, but
        /// the PeriodValChart setter restarts the timer only when this is exactly 1.
        /// </summary>
        private int _CheckUpdateChart = 0;
        /// <summary>
        /// Title-time flag kept as an int. Only the value 1 makes a Show routine append the load
        /// time to the chart title.
        /// </summary>
        private int _UpdateTime = 0;
        /// <summary>
        /// Refresh period in minutes, 5 by default. It is multiplied by 60000 to get the timer
        /// interval in milliseconds, so 5 gives 300000.
        /// </summary>
        private int _PeriodValChart = 5;
        /// <summary>
        /// Designer container, released in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TadbirXChartControl()
        {
            // Builds mainChart and its starting layout. No refresh timer exists until
            // CheckUpdateChart is set to a nonzero value.
            InitializeComponent();
        }

        [DefaultValue(ViewType.Bar), SerializeByDefaultProperty(true)]
        public ViewType ChartType
        {
            get { return _ChartType; }
            // Setting the type at once rebuilds every series view and swaps the diagram through
            // ApplyChartType. Even with no series loaded, the 2D or 3D diagram is replaced.
            set
            {
                _ChartType = value;
                ApplyChartType();
            }
        }

        /// <summary>
        /// مقیاس نمایش نمودار
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public int ZoomPercent
        {
            get { return _ZoomPercent; }
            set
            {
                _ZoomPercent = value;
            }
        }

        /// <summary>
        /// تعداد اعشار محور عمودی
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public int DecimalPointAcc
        {
            get { return _DecimalPointAcc; }
            set 
            { 
                _DecimalPointAcc = value;
                // Calls ApplyChartType again because the precision is copied into the axis numeric
                // options only inside ApplyChartType. Storing the field alone would leave the axis
                // showing the old number of decimals.
                ApplyChartType();
            }
        }

        /// <summary>
        /// نوع تحلیل مالی
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public FRatioTypes FRatioType
        {
            get { return _FRatioType; }
            set { _FRatioType = value; }
        }

        /// <summary>
        /// در صورتی که نوع تحلیل مالی از نوع ماهانه باشد سال را به شرح زیر مشخص می کند
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public int FRatioMounthly
        {
            get { return _FRatioMounthly; }
            set { _FRatioMounthly = value; }
        }

        /// <summary>
        /// به روزرسانی خودکار نمودار را در صورت تعیین پیغام روشن/خاموش می کند
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public int CheckUpdateChart
        {
            get { return _CheckUpdateChart; }
            set
            {
                _CheckUpdateChart = value;
                // Reads the property just stored. Any nonzero value turns refresh on, and the
                // timer is stopped before its interval changes and then restarted, so the new
                // period counts from now. Zero disposes the timer and nulls the field, and a later
                // nonzero value builds a new one.
                if (CheckUpdateChart != 0)
                {
                    if (_TimerChart == null)
                    {
                        _TimerChart = new Timer();
                        // The Tick handler is attached only when a timer is created. A reused
                        // timer never gets a second subscription, so one tick causes one load.
                        _TimerChart.Tick += new EventHandler(_TimerChartUpdate_Tick);
                    }
                    _TimerChart.Stop();
                    // Interval is in milliseconds: PeriodValChart minutes times 60000, e.g. 5
                    // gives 300000. A period of 0 or less gives a non-positive interval, which the
                    // Windows Forms Timer rejects with an exception. Above 35791 minutes the int
                    // product overflows.
                    _TimerChart.Interval = PeriodValChart * 60000;
                    _TimerChart.Start();
                }
                else
                {
                    if (_TimerChart != null)
                    {
                        _TimerChart.Dispose();
                        _TimerChart = null;
                    }
                }
            }
        }

        /// <summary>
        /// تعیین اینکه در صورت روشن کردن به روزرسانی ، زمان به روزرسانی نمایش در نمودار داده شود یا خیر
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public int UpdateTime
        {
            get { return _UpdateTime; }
            set
            {
                _UpdateTime = value;
                // Hands off to DataLoadFinished right after storing, the same call a timer tick
                // makes. Changing the flag therefore re-runs that path at once instead of waiting
                // for the next refresh.
                this.DataLoadFinished();
            }
        }

        /// <summary>
        /// دوره به روزرسانی نمودار را در صورت روشن بودن به روزرسانی خودکار مشخص می کند
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public int PeriodValChart
        {
            get { return _PeriodValChart; }
            set
            {
                _PeriodValChart = value;
                // Only the exact value 1 restarts the timer here. With refresh off, the new period
                // is just stored and is used when CheckUpdateChart next turns refresh on.
                if (CheckUpdateChart == 1)
                {
                    if (_TimerChart == null)
                    {
                        _TimerChart = new Timer();
                        _TimerChart.Tick += new EventHandler(_TimerChartUpdate_Tick);
                    }
                    // The stop-then-start sequence restarts the countdown, so the first tick after
                    // a change comes a full new period later, not at the remainder of the old one.
                    _TimerChart.Stop();
                    _TimerChart.Interval = PeriodValChart * 60000;
                    _TimerChart.Start();

                }
            }
        }

        private void _TimerChartUpdate_Tick(object sender, EventArgs e)
        {
            // A tick can still arrive after the control is disposed. In that case the tick only
            // releases the timer through FreeMemory and doesn't call DataLoadFinished, and the
            // timer stops firing from then on.
            if (this.IsDisposed == true)
                FreeMemory();
            else
                this.DataLoadFinished();
        }

        /// <summary>
        /// Default 3D rotation, stored as sixteen semicolon-separated numbers in the string form
        /// that DevExpress's RotationMatrixSerializable property takes. ApplyChartType copies this
        /// string onto xyDiagram3D each time a 3D type is applied.
        /// </summary>
        private string _RotationMatrixSerializable = "0.766044443118978;-0.219846310392954;0.604022773555054;0;0;0.939692620785908;0.342020143325669;0;-0.642787609686539;-0.262002630229385;0.719846310392954;0;0;0;0;1";
        /// <summary>
        /// This property is used to store the rotation settings of a 3D chart.
        /// </summary>
        public string RotationMatrixSerializable
        {
            get { return _RotationMatrixSerializable; }
            set { _RotationMatrixSerializable = value; }
        }

        /// <summary>
        /// Restyles whatever series mainChart holds, in two stages. First every series gets a new
        /// view object of the selected type. Then the chart's diagram becomes either the shared 3D
        /// diagram or a new 2D XYDiagram. Every Show routine calls this after assigning fresh
        /// series, because those series start with default bar labels, and only this method applies
        /// the chosen type.
        /// </summary>
        private void ApplyChartType()
        {
            // Guards against a null series array. An empty array skips the loop and still reaches
            // the diagram switch below, so the diagram always matches the chosen type.
            if (mainChart.SeriesSerializable != null)
            {
                foreach (DevExpress.XtraCharts.Series series in mainChart.SeriesSerializable)
                {
                    // BeginInit and EndInit around each view swap batch the changes to that series
                    // into one update instead of one per property.
                    series.BeginInit();
                    switch (_ChartType)
                    {
                        // The area cases share a pattern: create the view, set Transparency to 0
                        // so the fill is opaque, attach the view, and set a crosshair label of
                        // value then series name. For example, a value of 1200 in a series named
                        // Sales shows as 1200:Sales.
                        case ViewType.Area:
                            AreaSeriesView areaSeriesView = new DevExpress.XtraCharts.AreaSeriesView();
                            areaSeriesView.BeginInit();
                            areaSeriesView.Transparency = 0;
                            series.View = areaSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            areaSeriesView.EndInit();
                            break;
                        case ViewType.Area3D:
                            Area3DSeriesView area3DSeriesView = new DevExpress.XtraCharts.Area3DSeriesView();
                            area3DSeriesView.BeginInit();
                            area3DSeriesView.Transparency = 0;
                            series.View = area3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            area3DSeriesView.EndInit();
                            break;
                        case ViewType.StackedArea3D:
                            StackedArea3DSeriesView stackedArea3DSeriesView = new DevExpress.XtraCharts.StackedArea3DSeriesView();
                            stackedArea3DSeriesView.BeginInit();
                            stackedArea3DSeriesView.Transparency = 0;
                            series.View = stackedArea3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            stackedArea3DSeriesView.EndInit();
                            break;
                        case ViewType.FullStackedArea3D:
                            FullStackedArea3DSeriesView fullStackedArea3DSeriesView = new DevExpress.XtraCharts.FullStackedArea3DSeriesView();
                            fullStackedArea3DSeriesView.BeginInit();
                            fullStackedArea3DSeriesView.Transparency = 0;
                            series.View = fullStackedArea3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            fullStackedArea3DSeriesView.EndInit();
                            break;
                        case ViewType.StackedArea:
                            StackedAreaSeriesView stackedAreaSeriesView = new DevExpress.XtraCharts.StackedAreaSeriesView();
                            stackedAreaSeriesView.BeginInit();
                            stackedAreaSeriesView.Transparency = 0;
                            series.View = stackedAreaSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            stackedAreaSeriesView.EndInit();
                            break;
                        case ViewType.FullStackedArea:
                            FullStackedAreaSeriesView fullStackedAreaSeriesView = new DevExpress.XtraCharts.FullStackedAreaSeriesView();
                            fullStackedAreaSeriesView.BeginInit();
                            fullStackedAreaSeriesView.Transparency = 0;
                            series.View = fullStackedAreaSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            fullStackedAreaSeriesView.EndInit();
                            break;
                        case ViewType.StepArea:
                            StepAreaSeriesView stepAreaSeriesView = new DevExpress.XtraCharts.StepAreaSeriesView();
                            stepAreaSeriesView.BeginInit();
                            stepAreaSeriesView.Transparency = 0;
                            series.View = stepAreaSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            stepAreaSeriesView.EndInit();
                            break;
                        case ViewType.StepArea3D:
                            StepArea3DSeriesView stepArea3DSeriesView = new DevExpress.XtraCharts.StepArea3DSeriesView();
                            stepArea3DSeriesView.BeginInit();
                            stepArea3DSeriesView.Transparency = 0;
                            series.View = stepArea3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            stepArea3DSeriesView.EndInit();
                            break;
                        case ViewType.SplineArea:
                            SplineAreaSeriesView splineAreaSeriesView = new DevExpress.XtraCharts.SplineAreaSeriesView();
                            splineAreaSeriesView.BeginInit();
                            splineAreaSeriesView.Transparency = 0;
                            series.View = splineAreaSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            splineAreaSeriesView.EndInit();
                            break;
                        case ViewType.SplineArea3D:
                            SplineArea3DSeriesView splineArea3DSeriesView = new DevExpress.XtraCharts.SplineArea3DSeriesView();
                            splineArea3DSeriesView.BeginInit();
                            splineArea3DSeriesView.Transparency = 0;
                            series.View = splineArea3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            splineArea3DSeriesView.EndInit();
                            break;
                        case ViewType.StackedSplineArea:
                            StackedSplineAreaSeriesView stackedSplineAreaSeriesView = new DevExpress.XtraCharts.StackedSplineAreaSeriesView();
                            stackedSplineAreaSeriesView.BeginInit();
                            stackedSplineAreaSeriesView.Transparency = 0;
                            series.View = stackedSplineAreaSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            stackedSplineAreaSeriesView.EndInit();
                            break;
                        case ViewType.StackedSplineArea3D:
                            StackedSplineArea3DSeriesView stackedSplineArea3DSeriesView = new DevExpress.XtraCharts.StackedSplineArea3DSeriesView();
                            stackedSplineArea3DSeriesView.BeginInit();
                            stackedSplineArea3DSeriesView.Transparency = 0;
                            series.View = stackedSplineArea3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            stackedSplineArea3DSeriesView.EndInit();
                            break;
                        case ViewType.FullStackedSplineArea3D:
                            FullStackedSplineArea3DSeriesView fullStackedSplineArea3DSeriesView = new DevExpress.XtraCharts.FullStackedSplineArea3DSeriesView();
                            fullStackedSplineArea3DSeriesView.BeginInit();
                            fullStackedSplineArea3DSeriesView.Transparency = 0;
                            series.View = fullStackedSplineArea3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            fullStackedSplineArea3DSeriesView.EndInit();
                            break;
                        case ViewType.FullStackedSplineArea:
                            FullStackedSplineAreaSeriesView fullStackedSplineAreaSeriesView = new DevExpress.XtraCharts.FullStackedSplineAreaSeriesView();
                            fullStackedSplineAreaSeriesView.BeginInit();
                            fullStackedSplineAreaSeriesView.Transparency = 0;
                            series.View = fullStackedSplineAreaSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            fullStackedSplineAreaSeriesView.EndInit();
                            break;
                        // Pie adds a series title that shows the series name. Only points flagged
                        // to explode are exploded (UsePoints), and users can't drag slices out at
                        // runtime. This case attaches the title after BeginInit, while Doughnut,
                        // Pie3D and Doughnut3D attach theirs before it.
                        case ViewType.Pie:
                            PieSeriesView pieSeriesView = new DevExpress.XtraCharts.PieSeriesView();
                            SeriesTitle seriesTitle = new DevExpress.XtraCharts.SeriesTitle();
                            pieSeriesView.BeginInit();
                            series.View = pieSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            pieSeriesView.ExplodeMode = PieExplodeMode.UsePoints;
                            pieSeriesView.RuntimeExploding = false;
                            seriesTitle.Text = "{S}";
                            seriesTitle.Visible = true;
                            pieSeriesView.Titles.AddRange(new DevExpress.XtraCharts.SeriesTitle[] {seriesTitle});
                            pieSeriesView.EndInit();
                            break;
                        // Bar3D uses the side-by-side 3D bar view. It is also one of the types the
                        // second switch moves onto xyDiagram3D, which needs an XY 3D diagram.
                        case ViewType.Bar3D:
                            SideBySideBar3DSeriesView sideBySideBar3DSeriesView = new DevExpress.XtraCharts.SideBySideBar3DSeriesView();
                            sideBySideBar3DSeriesView.BeginInit();
                            sideBySideBar3DSeriesView.Transparency = 0;
                            series.View = sideBySideBar3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            sideBySideBar3DSeriesView.EndInit();
                            break;
                        case ViewType.StackedBar3D:
                            StackedBar3DSeriesView stackedBar3DSeriesView = new DevExpress.XtraCharts.StackedBar3DSeriesView();
                            stackedBar3DSeriesView.BeginInit();
                            stackedBar3DSeriesView.Transparency = 0;
                            series.View = stackedBar3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            stackedBar3DSeriesView.EndInit();
                            break;
                        case ViewType.FullStackedBar3D:
                            FullStackedBar3DSeriesView fullStackedBar3DSeriesView = new DevExpress.XtraCharts.FullStackedBar3DSeriesView();
                            fullStackedBar3DSeriesView.BeginInit();
                            fullStackedBar3DSeriesView.Transparency = 0;
                            series.View = fullStackedBar3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            fullStackedBar3DSeriesView.EndInit();
                            break;
                        case ViewType.SideBySideStackedBar:
                            SideBySideStackedBarSeriesView sideBySideStackedBarSeriesView = new DevExpress.XtraCharts.SideBySideStackedBarSeriesView();
                            sideBySideStackedBarSeriesView.BeginInit();
                            sideBySideStackedBarSeriesView.Transparency = 0;
                            series.View = sideBySideStackedBarSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            sideBySideStackedBarSeriesView.EndInit();
                            break;
                        case ViewType.SideBySideFullStackedBar:
                            SideBySideFullStackedBarSeriesView sideBySideFullStackedBarSeriesView = new DevExpress.XtraCharts.SideBySideFullStackedBarSeriesView();
                            sideBySideFullStackedBarSeriesView.BeginInit();
                            sideBySideFullStackedBarSeriesView.Transparency = 0;
                            series.View = sideBySideFullStackedBarSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            sideBySideFullStackedBarSeriesView.EndInit();
                            break;
                        case ViewType.SideBySideStackedBar3D:
                            SideBySideStackedBar3DSeriesView sideBySideStackedBar3DSeriesView = new DevExpress.XtraCharts.SideBySideStackedBar3DSeriesView();
                            sideBySideStackedBar3DSeriesView.BeginInit();
                            sideBySideStackedBar3DSeriesView.Transparency = 0;
                            series.View = sideBySideStackedBar3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            sideBySideStackedBar3DSeriesView.EndInit();
                            break;
                        case ViewType.SideBySideFullStackedBar3D:
                            SideBySideFullStackedBar3DSeriesView sideBySideFullStackedBar3DSeriesView = new DevExpress.XtraCharts.SideBySideFullStackedBar3DSeriesView();
                            sideBySideFullStackedBar3DSeriesView.BeginInit();
                            sideBySideFullStackedBar3DSeriesView.Transparency = 0;
                            series.View = sideBySideFullStackedBar3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            sideBySideFullStackedBar3DSeriesView.EndInit();
                            break;
                        // Line leaves Transparency unset, and so do the 2D spline, step, scatter,
                        // swift-plot, point, radar, stock, Gantt and funnel cases. The 3D line and
                        // spline views below set it to 0.
                        case ViewType.Line:
                            LineSeriesView lineSeriesView = new DevExpress.XtraCharts.LineSeriesView();
                            lineSeriesView.BeginInit();
                            series.View = lineSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            lineSeriesView.EndInit();
                            break;
                        case ViewType.FullStackedBar:
                            FullStackedBarSeriesView fullStackedBarSeriesView = new DevExpress.XtraCharts.FullStackedBarSeriesView();
                            fullStackedBarSeriesView.BeginInit();
                            fullStackedBarSeriesView.Transparency = 0;
                            series.View = fullStackedBarSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            fullStackedBarSeriesView.EndInit();
                            break;
                        case ViewType.StackedBar:
                            StackedBarSeriesView stackedBarSeriesView = new DevExpress.XtraCharts.StackedBarSeriesView();
                            stackedBarSeriesView.BeginInit();
                            stackedBarSeriesView.Transparency = 0;
                            series.View = stackedBarSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            stackedBarSeriesView.EndInit();
                            break;
                        case ViewType.ManhattanBar:
                            ManhattanBarSeriesView manhattanBarSeriesView = new DevExpress.XtraCharts.ManhattanBarSeriesView();
                            manhattanBarSeriesView.BeginInit();
                            manhattanBarSeriesView.Transparency = 0;
                            series.View = manhattanBarSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            manhattanBarSeriesView.EndInit();
                            break;
                        case ViewType.Point:
                            PointSeriesView pointSeriesView = new DevExpress.XtraCharts.PointSeriesView();
                            pointSeriesView.BeginInit();
                            series.View = pointSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            pointSeriesView.EndInit();
                            break;
                        case ViewType.Bubble:
                            BubbleSeriesView bubbleSeriesView = new DevExpress.XtraCharts.BubbleSeriesView();
                            bubbleSeriesView.BeginInit();
                            bubbleSeriesView.Transparency = 0;
                            series.View = bubbleSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            bubbleSeriesView.EndInit();
                            break;
                        case ViewType.StackedLine:
                            StackedLineSeriesView stackedLineSeriesView = new DevExpress.XtraCharts.StackedLineSeriesView();
                            stackedLineSeriesView.BeginInit();
                            series.View = stackedLineSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            stackedLineSeriesView.EndInit();
                            break;
                        case ViewType.FullStackedLine:
                            FullStackedLineSeriesView fullStackedLineSeriesView = new DevExpress.XtraCharts.FullStackedLineSeriesView();
                            fullStackedLineSeriesView.BeginInit();
                            series.View = fullStackedLineSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            fullStackedLineSeriesView.EndInit();
                            break;
                        case ViewType.StepLine:
                            StepLineSeriesView stepLineSeriesView = new DevExpress.XtraCharts.StepLineSeriesView();
                            stepLineSeriesView.BeginInit();
                            series.View = stepLineSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            stepLineSeriesView.EndInit();
                            break;
                        case ViewType.Spline:
                            SplineSeriesView splineSeriesView = new DevExpress.XtraCharts.SplineSeriesView();
                            splineSeriesView.BeginInit();
                            series.View = splineSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            splineSeriesView.EndInit();
                            break;
                        case ViewType.Spline3D:
                            Spline3DSeriesView spline3DSeriesView = new DevExpress.XtraCharts.Spline3DSeriesView();
                            spline3DSeriesView.BeginInit();
                            spline3DSeriesView.Transparency = 0;
                            series.View = spline3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            spline3DSeriesView.EndInit();
                            break;
                        case ViewType.ScatterLine:
                            ScatterLineSeriesView scatterLineSeriesView = new DevExpress.XtraCharts.ScatterLineSeriesView();
                            scatterLineSeriesView.BeginInit();
                            series.View = scatterLineSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            scatterLineSeriesView.EndInit();
                            break;
                        case ViewType.SwiftPlot:
                            SwiftPlotSeriesView swiftPlotSeriesView = new DevExpress.XtraCharts.SwiftPlotSeriesView();
                            swiftPlotSeriesView.BeginInit();
                            series.View = swiftPlotSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            swiftPlotSeriesView.EndInit();
                            break;
                        case ViewType.Line3D:
                            Line3DSeriesView line3DSeriesView = new DevExpress.XtraCharts.Line3DSeriesView();
                            line3DSeriesView.BeginInit();
                            line3DSeriesView.Transparency = 0;
                            series.View = line3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            line3DSeriesView.EndInit();
                            break;
                        case ViewType.StepLine3D:
                            StepLine3DSeriesView stepLine3DSeriesView = new DevExpress.XtraCharts.StepLine3DSeriesView();
                            stepLine3DSeriesView.BeginInit();
                            stepLine3DSeriesView.Transparency = 0;
                            series.View = stepLine3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            stepLine3DSeriesView.EndInit();
                            break;
                        case ViewType.StackedLine3D:
                            StackedLine3DSeriesView stackedLine3DSeriesView = new DevExpress.XtraCharts.StackedLine3DSeriesView();
                            stackedLine3DSeriesView.BeginInit();
                            stackedLine3DSeriesView.Transparency = 0;
                            series.View = stackedLine3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            stackedLine3DSeriesView.EndInit();
                            break;
                        case ViewType.FullStackedLine3D:
                            FullStackedLine3DSeriesView fullStackedLine3DSeriesView = new DevExpress.XtraCharts.FullStackedLine3DSeriesView();
                            fullStackedLine3DSeriesView.BeginInit();
                            fullStackedLine3DSeriesView.Transparency = 0;
                            series.View = fullStackedLine3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            fullStackedLine3DSeriesView.EndInit();
                            break;
                        // RangeBar is drawn with the overlapped range-bar view, where the bars of
                        // different series overlap. SideBySideRangeBar has its own case just
                        // below.
                        case ViewType.RangeBar:
                            OverlappedRangeBarSeriesView overlappedRangeBarSeriesView = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
                            overlappedRangeBarSeriesView.BeginInit();
                            overlappedRangeBarSeriesView.Transparency = 0;
                            series.View = overlappedRangeBarSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            overlappedRangeBarSeriesView.EndInit();
                            break;
                        case ViewType.SideBySideRangeBar:
                            SideBySideRangeBarSeriesView sideBySideRangeBarSeriesView = new DevExpress.XtraCharts.SideBySideRangeBarSeriesView();
                            sideBySideRangeBarSeriesView.BeginInit();
                            sideBySideRangeBarSeriesView.Transparency = 0;
                            series.View = sideBySideRangeBarSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            sideBySideRangeBarSeriesView.EndInit();
                            break;
                        case ViewType.RangeArea:
                            RangeAreaSeriesView rangeAreaSeriesView = new DevExpress.XtraCharts.RangeAreaSeriesView();
                            rangeAreaSeriesView.BeginInit();
                            rangeAreaSeriesView.Transparency = 0;
                            series.View = rangeAreaSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            rangeAreaSeriesView.EndInit();
                            break;
                        case ViewType.RangeArea3D:
                            RangeArea3DSeriesView rangeArea3DSeriesView = new DevExpress.XtraCharts.RangeArea3DSeriesView();
                            rangeArea3DSeriesView.BeginInit();
                            rangeArea3DSeriesView.Transparency = 0;
                            series.View = rangeArea3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            rangeArea3DSeriesView.EndInit();
                            break;
                        case ViewType.RadarPoint:
                            RadarPointSeriesView radarPointSeriesView = new DevExpress.XtraCharts.RadarPointSeriesView();
                            radarPointSeriesView.BeginInit();
                            series.View = radarPointSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            radarPointSeriesView.EndInit();
                            break;
                        case ViewType.RadarLine:
                            RadarLineSeriesView radarLineSeriesView = new DevExpress.XtraCharts.RadarLineSeriesView();
                            radarLineSeriesView.BeginInit();
                            series.View = radarLineSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            radarLineSeriesView.EndInit();
                            break;
                        case ViewType.RadarArea:
                            RadarAreaSeriesView radarAreaSeriesView = new DevExpress.XtraCharts.RadarAreaSeriesView();
                            radarAreaSeriesView.BeginInit();
                            series.View = radarAreaSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            radarAreaSeriesView.EndInit();
                            break;
                        case ViewType.Stock:
                            StockSeriesView stockSeriesView = new DevExpress.XtraCharts.StockSeriesView();
                            stockSeriesView.BeginInit();
                            series.View = stockSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            stockSeriesView.EndInit();
                            break;
                        // Gantt uses the overlapped Gantt view. SideBySideGantt uses the
                        // side-by-side one in the next case.
                        case ViewType.Gantt:
                            OverlappedGanttSeriesView overlappedGanttSeriesView = new DevExpress.XtraCharts.OverlappedGanttSeriesView();
                            overlappedGanttSeriesView.BeginInit();
                            series.View = overlappedGanttSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            overlappedGanttSeriesView.EndInit();
                            break;
                        case ViewType.SideBySideGantt:
                            SideBySideGanttSeriesView sideBySideGanttSeriesView = new DevExpress.XtraCharts.SideBySideGanttSeriesView();
                            sideBySideGanttSeriesView.BeginInit();
                            series.View = sideBySideGanttSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            sideBySideGanttSeriesView.EndInit();
                            break;
                        // Doughnut builds its name title and adds it to the view before BeginInit,
                        // the reverse of the Pie case. Pie3D and Doughnut3D follow this same
                        // order.
                        case ViewType.Doughnut:
                            DoughnutSeriesView doughnutSeriesView = new DevExpress.XtraCharts.DoughnutSeriesView();
                            SeriesTitle doughnutTitle = new DevExpress.XtraCharts.SeriesTitle();
                            doughnutTitle.Text = "{S}";
                            doughnutTitle.Visible = true;
                            doughnutSeriesView.Titles.AddRange(new DevExpress.XtraCharts.SeriesTitle[] {doughnutTitle});
                            doughnutSeriesView.BeginInit();
                            series.View = doughnutSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            doughnutSeriesView.EndInit();
                            break;
                        case ViewType.Pie3D:
                            Pie3DSeriesView pie3DSeriesView = new DevExpress.XtraCharts.Pie3DSeriesView();
                            SeriesTitle pie3DTitle = new DevExpress.XtraCharts.SeriesTitle();
                            pie3DTitle.Text = "{S}";
                            pie3DTitle.Visible = true;
                            pie3DSeriesView.Titles.AddRange(new DevExpress.XtraCharts.SeriesTitle[] { pie3DTitle });
                            pie3DSeriesView.BeginInit();
                            series.View = pie3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            pie3DSeriesView.EndInit();
                            break;
                        case ViewType.Doughnut3D:
                            Doughnut3DSeriesView doughnut3DSeriesView = new DevExpress.XtraCharts.Doughnut3DSeriesView();
                            SeriesTitle doughnut3DTitle = new DevExpress.XtraCharts.SeriesTitle();
                            doughnut3DTitle.Text = "{S}";
                            doughnut3DTitle.Visible = true;
                            doughnut3DSeriesView.Titles.AddRange(new DevExpress.XtraCharts.SeriesTitle[] { doughnut3DTitle });
                            doughnut3DSeriesView.BeginInit();
                            series.View = doughnut3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            doughnut3DSeriesView.EndInit();
                            break;
                        // Funnel and Funnel3D get no series title, unlike the pie and doughnut
                        // cases. IsPie doesn't count funnels, so their series arrive with bar
                        // labels.
                        case ViewType.Funnel:
                            FunnelSeriesView funnelSeriesView = new DevExpress.XtraCharts.FunnelSeriesView();
                            funnelSeriesView.BeginInit();
                            series.View = funnelSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            funnelSeriesView.EndInit();
                            break;
                        case ViewType.Funnel3D:
                            Funnel3DSeriesView funnel3DSeriesView = new DevExpress.XtraCharts.Funnel3DSeriesView();
                            funnel3DSeriesView.BeginInit();
                            series.View = funnel3DSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            funnel3DSeriesView.EndInit();
                            break;
                        // Every type without a case, including Bar itself, lands here and gets an
                        // opaque side-by-side bar view.
                        default:
                            SideBySideBarSeriesView sideBySideBarSeriesView = new DevExpress.XtraCharts.SideBySideBarSeriesView();
                            sideBySideBarSeriesView.BeginInit();
                            sideBySideBarSeriesView.Transparency = 0;
                            series.View = sideBySideBarSeriesView;
                            series.CrosshairLabelPattern = "{V}:{S}";
                            sideBySideBarSeriesView.EndInit();
                            break;
                    }
                    // Closes the init block opened before the switch, so each series redraws once
                    // with its new view and crosshair pattern.
                    series.EndInit();

                }
            }

            // Second stage. The types listed here get the shared xyDiagram3D. Every other type,
            // including Pie, Doughnut and Funnel, gets a new 2D XYDiagram.
            switch (_ChartType)
            {
                case ViewType.Bar3D:
                case ViewType.StackedBar3D:
                case ViewType.FullStackedBar3D:
                case ViewType.ManhattanBar:
                case ViewType.SideBySideStackedBar3D:
                case ViewType.SideBySideFullStackedBar3D:
                case ViewType.Pie3D:
                case ViewType.Doughnut3D:
                case ViewType.Funnel3D:
                case ViewType.Line3D:
                case ViewType.StackedLine3D:
                case ViewType.FullStackedLine3D:
                case ViewType.StepLine3D:
                case ViewType.Area3D:
                case ViewType.StackedArea3D:
                case ViewType.FullStackedArea3D:
                case ViewType.StepArea3D:
                case ViewType.Spline3D:
                case ViewType.SplineArea3D:
                case ViewType.StackedSplineArea3D:
                case ViewType.FullStackedSplineArea3D:
                case ViewType.RangeArea3D:

                    xyDiagram3D.BeginInit();

                    // Side margins on both axes keep the first and last points away from the
                    // diagram edges, for both the visible range and the scrolling range.
                    xyDiagram3D.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
                    xyDiagram3D.AxisX.Range.SideMarginsEnabled = true;

                    xyDiagram3D.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
                    xyDiagram3D.AxisY.Range.SideMarginsEnabled = true;
                    // The value axis uses number format with DecimalPointAcc decimals. For
                    // example, 2 shows 1234.5 with two decimal digits.
                    xyDiagram3D.AxisY.NumericOptions.Format = NumericFormat.Number;
                    // Rotation is reset from the stored string and zoom from ZoomPercent on every
                    // call. A rotation or zoom made at runtime lasts only until the next
                    // ApplyChartType, unless Serialize has first copied the zoom into ZoomPercent.
                    xyDiagram3D.RotationMatrixSerializable = this.RotationMatrixSerializable;
                    xyDiagram3D.AxisY.NumericOptions.Precision = this.DecimalPointAcc;

                    // Lets users rotate, zoom and scroll the 3D diagram at runtime.
                    xyDiagram3D.RuntimeRotation = true;
                    xyDiagram3D.RuntimeZooming = true;
                    xyDiagram3D.RuntimeScrolling = true;
                    xyDiagram3D.ZoomPercent = ZoomPercent;
                    // The diagram is assigned inside mainChart's init block, and its own EndInit
                    // runs before the chart's, so the chart finishes its update with the diagram
                    // fully configured.
                    mainChart.BeginInit();
                    mainChart.Diagram = xyDiagram3D;
                    xyDiagram3D.EndInit();
                    mainChart.EndInit();
                    break;
                default:
                    // A new 2D diagram is built on every call, unlike the reused 3D one. No axis
                    // state carries over from an earlier 2D diagram.
                    XYDiagram xyDiagram= new DevExpress.XtraCharts.XYDiagram();
                    xyDiagram.BeginInit();
                    mainChart.BeginInit();


                    xyDiagram.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
                    xyDiagram.AxisX.Range.SideMarginsEnabled = true;
                    // VisibleInPanesSerializable "-1" matches the value InitializeComponent writes
                    // for the designer's first diagram, so rebuilt diagrams keep the same pane
                    // setting.
                    xyDiagram.AxisX.VisibleInPanesSerializable = "-1";

                    xyDiagram.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
                    xyDiagram.AxisY.NumericOptions.Format = NumericFormat.Number;
                    xyDiagram.AxisY.NumericOptions.Precision = this.DecimalPointAcc;
                    xyDiagram.AxisY.Range.SideMarginsEnabled = true;
                    xyDiagram.AxisY.VisibleInPanesSerializable = "-1";

                    mainChart.BeginInit();
                    mainChart.Diagram = xyDiagram;
                    xyDiagram.EndInit();
                    mainChart.EndInit();
                    break;
            }

        }

        /// <summary>
        /// Releases the refresh timer when a tick finds the control disposed. Setting the field to
        /// null means a later CheckUpdateChart or PeriodValChart set builds a new timer and doesn't
        /// touch the disposed one.
        /// </summary>
        private void FreeMemory()
        {
            if (_TimerChart != null)
            {
                _TimerChart.Dispose();
                _TimerChart = null;
            }
        }

        public override byte[] Serialize() 
        {

            // Copies the 3D diagram's current zoom into ZoomPercent before base.Serialize runs, so
            // the value present at that moment reflects any zoom done at runtime.
            ZoomPercent = xyDiagram3D.ZoomPercent;

            byte[] serializationInfo = base.Serialize();

            // With no drill-down XML, the base bytes are returned as they are. Otherwise they are
            // parsed as XML, so the base output must be a well-formed XML document.
            if (this.DrillDownXml != null)
            {
                XmlDocument xdoc = new XmlDocument();
                // A null XmlResolver stops XmlDocument from resolving external resources while it
                // loads the bytes.
                xdoc.XmlResolver = null;
                using(MemoryStream ms = new MemoryStream(serializationInfo))
                {
                    xdoc.Load(ms);

                    XmlNode xnrootnode = xdoc.DocumentElement;
                    // Appends a DrillDownInfo element to the root and puts in it a deep copy of
                    // the drill-down document's root element. ImportNode is needed because a node
                    // can't be appended to a different XmlDocument directly. Deserialize looks for
                    // exactly this element name under the root.
                    XmlElement xestructure = xdoc.CreateElement("DrillDownInfo");
                    xdoc.DocumentElement.AppendChild(xestructure);
                    XmlNode xntemp = xdoc.ImportNode(this.DrillDownXml.DocumentElement, true);
                    xestructure.AppendChild(xntemp);

                    using (MemoryStream ms1 = new MemoryStream())
                    {
                        // Saving to a new stream gives the enlarged XML as the returned bytes. The
                        // return inside the inner using still disposes both streams.
                        xdoc.Save(ms1);
                        return ms1.ToArray();
                    }
                }
            }

            return serializationInfo;
            
        }

        
        public override bool Deserialize(byte[] serializationInfo) 
        {
            // Restores the base state first and returns false as soon as that fails. On success it
            // parses the same bytes again to recover the drill-down XML that Serialize appended.
            if (!base.Deserialize(serializationInfo)) return false;

            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            using (MemoryStream ms = new MemoryStream(serializationInfo))
            {
                xdoc.Load(ms);
            }

            XmlNode xnrootnode = xdoc.DocumentElement;
            // SelectNodes with a bare name finds only direct children of the root. If the element
            // is missing, DrillDownXml is cleared, so loading a layout without one also drops any
            // drill-down set earlier.
            XmlNodeList xndrilldown = xnrootnode.SelectNodes("DrillDownInfo");
            if (xndrilldown.Count == 0)
                this.DrillDownXml = null;
            else
            {
                XmlDocument xddrilldown = new XmlDocument();
                // Only the first DrillDownInfo element is used. Its first child becomes the root
                // of a new standalone document, matching the single element that Serialize
                // imports.
                XmlNode xntemp = xddrilldown.ImportNode(xndrilldown[0].FirstChild, true);
                xddrilldown.AppendChild(xntemp);

                this.DrillDownXml = xddrilldown;
            }
            return true;
        }

        /// <summary>
        /// Overridden with an empty body, so this widget does nothing at this hook.
        /// </summary>
        public override void BeginLoadData()
        {

        }
        

        protected override bool IsPie()
        {
            // Pie, Doughnut and their 3D forms send each Show routine to its pie branch, which
            // sets value labels and name legends. Funnel types aren't included and take the bar
            // branch.
            return ChartType == ViewType.Pie || ChartType == ViewType.Doughnut || ChartType == ViewType.Doughnut3D || ChartType == ViewType.Pie3D;
        }

        public override bool DoConfigDialog()
        {

            // Snapshots the settings before the base dialog runs, so a cancelled dialog can put
            // them back.
            ViewType vtOld = ChartType;
            int nCheckUpdate = CheckUpdateChart;
            int nPeriodVal = PeriodValChart;
            int nDecimalPoint = DecimalPointAcc;
            int nUpdateTime = UpdateTime;
            int nFRatioMounthly = FRatioMounthly;
            
            if (!base.DoConfigDialog())
            {
                // Restoring goes through the setters, so their side effects run again. ChartType
                // and DecimalPointAcc each call ApplyChartType. CheckUpdateChart rebuilds or
                // disposes the timer using whatever PeriodValChart holds now, and PeriodValChart
                // then restarts it with the old period when refresh is 1. UpdateTime calls
                // DataLoadFinished.
                ChartType = vtOld;
                DecimalPointAcc = nDecimalPoint;
                CheckUpdateChart = nCheckUpdate;
                PeriodValChart = nPeriodVal;
                UpdateTime = nUpdateTime;
                FRatioMounthly = nFRatioMounthly;
                
                return false;
            }
            return true;
            
        }


        /// <summary>
        /// Overridden with an empty body. The Show routines replace mainChart's series and titles
        /// as a whole instead.
        /// </summary>
        protected override void ClearChartData()
        {
        }

        protected override void ShowAccChart()
        {
            // Plots a monthly accounting diagram with one series per diagram row and one point per
            // Persian month. dtNow is captured before the early return, so even an unset diagram
            // updates the timestamp.
            dtNow = DateTime.Now;
            // A DiagramId of 0 means no diagram is chosen. The chart is left as it was.
            if (this.DiagramId == 0)
                return;
            StringBuilder sbxDiagramColNames = new StringBuilder(256);
            StringBuilder sbxDiagramMonths = new StringBuilder(256);
            // The first call passes null as the value buffer and only learns the row count. The
            // second call fills a buffer of rowCount times 12 doubles; for example, 3 rows need
            // 36. The column names and the month caption come back in the StringBuilders.
            int nDiagramRowCount = LanlafenAPI.PrepareAccDiagramData(this.DiagramId, sbxDiagramMonths, sbxDiagramColNames, null);
            List<Double> lstDefaultArr = new List<double>();
            for (int i = 0; i < nDiagramRowCount; i++)
            {
                for (int k = 0; k < 12; k++)
                {
                    lstDefaultArr.Add(0.0);
                }
            }
            double[] defaultArr = lstDefaultArr.ToArray();
            // A zero return from the fill call means nothing is redrawn. The zeros pre-filled in
            // the buffer are never shown on their own.
            if (LanlafenAPI.PrepareAccDiagramData(this.DiagramId, sbxDiagramMonths, sbxDiagramColNames, defaultArr) != 0)
            {
                // Names arrive comma-separated and are stored in reverse order; for example,
                // "A,B,C" becomes C, B, A. Series i then takes reversed name i, so the list must
                // hold at least one name per row.
                string strTempColNames = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(sbxDiagramColNames.ToString());
                string[] arrstrTempColNames = strTempColNames.Split(',');
                int nLengthArr = arrstrTempColNames.Length;
                string[] arrstrColNames = new string[nLengthArr];
                for (int h = 0; h < nLengthArr; h++)
                    arrstrColNames[nLengthArr - 1 - h] = arrstrTempColNames[h];

                string strMonth = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(sbxDiagramMonths.ToString());
                // Fixed Persian solar month names from Farvardin to Esfand label the twelve
                // points. Values are read row by row, so row i, month k sits at i*12+k; for
                // example, row 1, month 3 is index 15.
                string[] arrstrMonth = new string[12] { "فروردین", 
                                                    "اردیبهشت",
                                                    "خرداد",
                                                    "تیر",
                                                    "مرداد",
                                                    "شهریور",
                                                    "مهر",
                                                    "آبان",
                                                    "آذر",
                                                    "دی",
                                                    "بهمن",
                                                    "اسفند" };

                if (!IsPie())
                {
                    List<Series> lstSeries = new List<Series>();
                    for (int i = 0; i < nDiagramRowCount; i++)
                    {
                        List<SeriesPoint> lstSeriesPoints = new List<SeriesPoint>();
                        for (int k = 0; k < 12; k++)
                        {
                            lstSeriesPoints.Add(new SeriesPoint(arrstrMonth[k], new object[] { defaultArr[i * 12 + k] }));
                        }
                        Series series = new DevExpress.XtraCharts.Series();
                        // Bar-style label with its connector line shown. The view is replaced
                        // later by ApplyChartType, but the label set here is what the series
                        // starts with.
                        SideBySideBarSeriesLabel sideBySideBarSeriesLabel = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();

                        sideBySideBarSeriesLabel.BeginInit();
                        series.BeginInit();

                        sideBySideBarSeriesLabel.LineVisible = true;
                        series.Label = sideBySideBarSeriesLabel;
                        series.Name = arrstrColNames[i];
                        series.Points.AddRange(lstSeriesPoints.ToArray());

                        sideBySideBarSeriesLabel.EndInit();
                        series.EndInit();

                        lstSeries.Add(series);
                    }

                    mainChart.BeginInit();
                    // Assigning SeriesSerializable replaces every series the chart held, so series
                    // from another data source or the designer placeholder disappear.
                    mainChart.SeriesSerializable = lstSeries.ToArray();

                    ChartTitle chartTitle = new DevExpress.XtraCharts.ChartTitle();
                    // The bar-branch title uses Tahoma 8 with bold markup around the caption and
                    // wraps to at most two lines. That leaves room for the optional time line
                    // appended below.
                    chartTitle.Font = new System.Drawing.Font("Tahoma", 8);
                    chartTitle.Text = "<b>" + strMonth + "</b>";
                    if (UpdateTime == 1)
                        chartTitle.Text += "\r\n" + dtNow.ToShortTimeString();
                    chartTitle.WordWrap = true;
                    chartTitle.MaxLineCount = 2;
                    this.mainChart.Titles.Clear();
                    this.mainChart.Titles.AddRange(new ChartTitle[] {chartTitle});

                    mainChart.EndInit();
                    // Called after EndInit so the newly assigned series get the selected view and
                    // the matching 2D or 3D diagram.
                    ApplyChartType();
                }
                else
                {
                    List<Series> lstSeries = new List<Series>();
                    for (int i = 0; i < nDiagramRowCount; i++)
                    {
                        List<SeriesPoint> lstSeriesPoints = new List<SeriesPoint>();
                        for (int k = 0; k < 12; k++)
                        {
                            lstSeriesPoints.Add(new SeriesPoint(arrstrMonth[k], new object[] { defaultArr[i * 12 + k] }));
                        }
                        Series series = new DevExpress.XtraCharts.Series();
                        PieSeriesLabel pieSeriesLabel = new DevExpress.XtraCharts.PieSeriesLabel();
                        PiePointOptions piePointOptions = new DevExpress.XtraCharts.PiePointOptions();
                        SeriesTitle seriesTitle = new DevExpress.XtraCharts.SeriesTitle();
                        PiePointOptions piePointOptions1 = new DevExpress.XtraCharts.PiePointOptions();
                        SimpleDiagram simpleDiagram = new DevExpress.XtraCharts.SimpleDiagram();
                        pieSeriesLabel.BeginInit();
                        series.BeginInit();
                        pieSeriesLabel.LineVisible = true;
                        // For pie series the point label shows the value with no decimals
                        // (piePointOptions1), and the legend shows the series name
                        // (piePointOptions, pattern {S}). SynchronizePointOptions false keeps the
                        // legend options separate from the label options.
                        piePointOptions1.Pattern = "{V}";
                        piePointOptions1.ValueNumericOptions.Precision = 0;
                        piePointOptions1.PercentOptions.ValueAsPercent = false;
                        piePointOptions1.ValueNumericOptions.Format = NumericFormat.Number;
                        piePointOptions.Pattern = "{S}";
                        piePointOptions.PercentOptions.ValueAsPercent = false;
                        piePointOptions.ValueNumericOptions.Format = NumericFormat.Number;
                        piePointOptions.ValueNumericOptions.Precision = 0;
                        series.LegendPointOptions = piePointOptions;
                        pieSeriesLabel.PointOptions = piePointOptions1;
                        pieSeriesLabel.ResolveOverlappingMode = ResolveOverlappingMode.Default;
                        series.Label = pieSeriesLabel;
                        series.Name = arrstrColNames[i];
                        series.Points.AddRange(lstSeriesPoints.ToArray());
                        series.SynchronizePointOptions = false;
                        // Tooltips are switched on in every pie branch, so slice values can be
                        // read by hovering.
                        mainChart.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
                        simpleDiagram.EqualPieSize = false;
                        simpleDiagram.LabelsResolveOverlappingMinIndent = 2;
                        pieSeriesLabel.EndInit();
                        series.EndInit();
                        lstSeries.Add(series);
                    }

                    mainChart.BeginInit();
                    mainChart.SeriesSerializable = lstSeries.ToArray();

                    ChartTitle chartTitle = new DevExpress.XtraCharts.ChartTitle();
                    // The pie-branch title uses the control's font and no bold markup or wrap
                    // limit, unlike the bar branch of this routine.
                    chartTitle.Font = this.Font;
                    chartTitle.Text = strMonth;
                    if (UpdateTime == 1)
                        chartTitle.Text += "\r\n" + dtNow.ToShortTimeString();
                    this.mainChart.Titles.Clear();
                    this.mainChart.Titles.AddRange(new ChartTitle[] {chartTitle});
                    mainChart.EndInit();
                    ApplyChartType();
                }
            }
        }

        /// <summary>
        /// مشخص می کند نمودار نسبت مالی که انتخاب می شود از چه نوع باشد
        /// برای مثال نسبت روزانه که از یک تاریخ مشخص به تاریخ فعلی را برای همه روزها محسابه می کند
        /// </summary>
        protected override void ShowFRatioChart()
        {
            // Dispatches on FRatioType. Each routine makes its own checks on FRatioId or the
            // drill-down XML and returns quietly when they fail.
            switch(FRatioType)
            {
                case FRatioTypes.Daily     :
                    DailyFRation();
                    break;
                case FRatioTypes.Monthly   :
                    MonthlyFRatio();
                    break;
                case FRatioTypes.Seasonal  :
                    SeasonalFRatio();
                    break;
                case FRatioTypes.DrillDown :
                    ShowFRatioDrillDown();
                    break;
            }
        }

        private void ShowFRatioDrillDown()
        {
            // Draws one financial-ratio point per row of a stored procedure that LanlafenAPI
            // prepares from the drill-down XML. Without that XML, or when no procedure name is
            // prepared, it returns without changing the chart.
            if (this.DrillDownXml == null)
                return;

            StringBuilder sbSpName = new StringBuilder(255);
            if (!LanlafenAPI.PrepareMultiDrillDownMethodSProc(this.DrillDownXml.OuterXml, sbSpName))
                return;


            // The procedure name is bracket-quoted with every ] doubled. For example, a]b becomes
            // [dbo].[a]]b], which stays a single identifier in the EXEC text.
            string strProc = string.Format("EXEC [dbo].[{0}]", sbSpName.ToString().Replace("]", "]]"));

            // Uses the shared connection from TadbirDBConnection. SqlDataAdapter.Fill opens a
            // closed connection itself and closes it again afterwards.
            SqlConnection conn = TadbirDBConnection.Connection;
            using (SqlDataAdapter adapter = new SqlDataAdapter(strProc, conn))
            {
                DataTable tableUserRpSys = null;
                try
                {
                    tableUserRpSys = new DataTable();
                    adapter.Fill(tableUserRpSys);
                    if (!IsPie())
                    {//نمودار مالی مورب

                        bool IsLatin = LanlafenAPI.IsLanlafenInLatinMode();

                        // Column 3 of each row gives the key passed to
                        // GetMultiDrillDownFRatioValue, and column 1 gives the point label. Here
                        // the label always goes through GetUnicodeString, whatever the Latin mode.
                        int nValueColumnOrder = 1, nLabelColumnOrder = 3;
                        List<SeriesPoint> lstSeriesPoints = new List<SeriesPoint>();
                        for (int i = 0; i < tableUserRpSys.Rows.Count; i++)
                        {
                            string strValueColumn = tableUserRpSys.Rows[i].ItemArray[nLabelColumnOrder].ToString();
                            string strLabelColumn = tableUserRpSys.Rows[i].ItemArray[nValueColumnOrder].ToString();

                            strLabelColumn = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(strLabelColumn);

                            // With FRatioDaily every row becomes a point. Otherwise rows whose out
                            // flag comes back true are left out, so the series can have fewer
                            // points than the table has rows.
                            if (this.FRatioDaily)
                            {
                                bool bFlag;
                                double dValue = LanlafenAPI.GetMultiDrillDownFRatioValue(this.DrillDownXml.OuterXml, strValueColumn, out bFlag);
                                lstSeriesPoints.Add(new SeriesPoint(strLabelColumn, new object[] { dValue }));
                            }
                            else
                            {

                                bool bFlag;
                                double dValue = LanlafenAPI.GetMultiDrillDownFRatioValue(this.DrillDownXml.OuterXml, strValueColumn, out bFlag);
                                if (!bFlag)
                                {
                                    lstSeriesPoints.Add(new SeriesPoint(strLabelColumn, new object[] { dValue }));
                                }
                            }
                        }

                        mainChart.BeginInit();
                        Series series = new DevExpress.XtraCharts.Series();
                        SideBySideBarSeriesLabel sideBySideBarSeriesLabel = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();

                        sideBySideBarSeriesLabel.BeginInit();
                        series.BeginInit();

                        sideBySideBarSeriesLabel.LineVisible = true;
                        series.Label = sideBySideBarSeriesLabel;

                        // Always a single series named after the ratio, so the legend and the
                        // title both show FRatioName.
                        series.Name = this.FRatioName;
                        series.Points.AddRange(lstSeriesPoints.ToArray());
                        mainChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series };


                        sideBySideBarSeriesLabel.EndInit();
                        series.EndInit();

                        ChartTitle chartTitle = new ChartTitle();
                        chartTitle.Text = this.FRatioName;
                        if (UpdateTime == 1)
                            chartTitle.Text += "\r\n" + dtNow.ToShortTimeString();
                        chartTitle.Font = this.Font;
                        this.mainChart.Titles.Clear();
                        this.mainChart.Titles.AddRange(new ChartTitle[] { chartTitle });

                        mainChart.EndInit();
                        ApplyChartType();
                    }
                }
                catch (Exception ex)
                {
                    tableUserRpSys = null;
                    // Any exception during the query or the chart build is shown in full in a
                    // message box, and the routine returns.
                    LanlafenMessageBox.Show(ex.ToString());
                    return;
                }
            }
        }

        
        private void SeasonalFRatio()
        {
            // Plots the ratio once per season row from GetSeasonalInfo. MonthlyFRatio runs the
            // same steps on rows from GetMonthsInfo.
            dtNow = DateTime.Now;

             DataTable tableResult = null;
        
            // An FRatioId of 0 means no ratio is chosen. A null table from GetSeasonalInfo also
            // ends the routine without touching the chart.
            if (this.FRatioId == 0)
                return;

            tableResult = GetSeasonalInfo();

            if (tableResult == null)
                return;

            if (!IsPie())
            {
                List<SeriesPoint> lstSeriesPoints = new List<SeriesPoint>();
                for (int i = 0; i < tableResult.Rows.Count; i++)
                {

                    // The Latin-mode check runs for each row. Only in Latin mode is the label from
                    // column 0 converted with GetUnicodeString.
                    bool bIsLatin = LanlafenAPI.IsLanlafenInLatinMode();

                    string strLabel = tableResult.Rows[i].ItemArray[0].ToString();

                    if (bIsLatin)
                    {
                        strLabel = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(strLabel);
                    }

                    // In daily mode the ratio covers a span. Column 4 is the from-date and column
                    // 3 the to-date, both passed as OLE Automation day numbers from ToOADate, and
                    // the point is kept whatever the flag. Otherwise the ratio is taken at column
                    // 4's date alone and dropped when the flag is true.
                    if (FRatioDaily)
                    {
                        // The casts require those columns to hold DateTime values. A DBNull there
                        // throws InvalidCastException, and this routine doesn't catch it.
                        double dFrom = ((DateTime)tableResult.Rows[i].ItemArray[4]).ToOADate();
                        double dTo = ((DateTime)tableResult.Rows[i].ItemArray[3]).ToOADate();
                        bool bFlag;
                        double dResult = LanlafenAPI.GetFinancialRatioValueAtDateFromDate(FRatioId, dFrom, dTo, out bFlag);
                        lstSeriesPoints.Add(new SeriesPoint(strLabel, new object[] { dResult })); 
                    }
                    else
                    {
                        double dAt = ((DateTime)tableResult.Rows[i].ItemArray[4]).ToOADate();
                        bool bFlag;
                        double dResult = LanlafenAPI.GetFinancialRatioValueAtDate(FRatioId, FRatioDaily, dAt, out bFlag);
                        if (!bFlag)
                        {
                            lstSeriesPoints.Add(new SeriesPoint(strLabel, new object[] { dResult }));
                        }
                    }
                }
                // From here the bar branch matches the other ratio routines: one series named
                // FRatioName, assigned in place of all existing series, then the title and
                // ApplyChartType.
                mainChart.BeginInit();
                Series series = new DevExpress.XtraCharts.Series();
                SideBySideBarSeriesLabel sideBySideBarSeriesLabel = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();

                sideBySideBarSeriesLabel.BeginInit();
                series.BeginInit();

                sideBySideBarSeriesLabel.LineVisible = true;
                series.Label = sideBySideBarSeriesLabel;

                series.Name = this.FRatioName;
                series.Points.AddRange(lstSeriesPoints.ToArray());
                mainChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series };


                sideBySideBarSeriesLabel.EndInit();
                series.EndInit();

                ChartTitle chartTitle = new ChartTitle();
                chartTitle.Text = this.FRatioName;
                if (UpdateTime == 1)
                    chartTitle.Text += "\r\n" + dtNow.ToShortTimeString();
                chartTitle.Font = this.Font;
                this.mainChart.Titles.Clear();
                this.mainChart.Titles.AddRange(new ChartTitle[] { chartTitle });

                mainChart.EndInit();
                ApplyChartType();
            }
            else
            {
                // The pie branch computes its points exactly as the bar branch does. Only the
                // label and legend setup after the loop differ.
                List<SeriesPoint> lstSeriesPoints = new List<SeriesPoint>();
                for (int i = 0; i < tableResult.Rows.Count; i++)
                {

                    bool bIsLatin = LanlafenAPI.IsLanlafenInLatinMode();
                    string strLabel = tableResult.Rows[i].ItemArray[0].ToString();

                    if (bIsLatin)
                    {
                        strLabel = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(strLabel);
                    }

                    if (FRatioDaily)
                    {
                        double dFrom = ((DateTime)tableResult.Rows[i].ItemArray[4]).ToOADate();
                        double dTo = ((DateTime)tableResult.Rows[i].ItemArray[3]).ToOADate();
                        bool bFlag;
                        double dResult = LanlafenAPI.GetFinancialRatioValueAtDateFromDate(FRatioId, dFrom, dTo, out bFlag);
                        lstSeriesPoints.Add(new SeriesPoint(strLabel, new object[] { dResult }));
                    }
                    else
                    {
                        double dAt = ((DateTime)tableResult.Rows[i].ItemArray[4]).ToOADate();
                        bool bFlag;
                        double dResult = LanlafenAPI.GetFinancialRatioValueAtDate(FRatioId, FRatioDaily, dAt, out bFlag);
                        if (!bFlag)
                        {
                            lstSeriesPoints.Add(new SeriesPoint(strLabel, new object[] { dResult }));
                        }
                    }
                }
                // Pie setup: the label shows the value as a whole number (pattern {V}, precision
                // 0), and the legend shows the series name ({S}). SynchronizePointOptions false
                // keeps the legend options independent of the label's.
                mainChart.BeginInit();
                Series series = new DevExpress.XtraCharts.Series();
                PieSeriesLabel pieSeriesLabel = new DevExpress.XtraCharts.PieSeriesLabel();
                PiePointOptions piePointOptions = new DevExpress.XtraCharts.PiePointOptions();
                PiePointOptions piePointOptions1 = new DevExpress.XtraCharts.PiePointOptions();

                piePointOptions.Pattern = "{V}";
                piePointOptions.ValueNumericOptions.Precision = 0;
                piePointOptions.PercentOptions.ValueAsPercent = false;
                piePointOptions.ValueNumericOptions.Format = NumericFormat.Number;

                pieSeriesLabel.BeginInit();
                series.BeginInit();
                pieSeriesLabel.LineVisible = true;
                pieSeriesLabel.PointOptions = piePointOptions;
                series.Label = pieSeriesLabel;
                piePointOptions1.Pattern = "{S}";
                piePointOptions1.PercentOptions.ValueAsPercent = false;
                series.SynchronizePointOptions = false;
                piePointOptions1.ValueNumericOptions.Format = NumericFormat.Number;
                piePointOptions1.ValueNumericOptions.Precision = 0;
                series.LegendPointOptions = piePointOptions1;
                series.Name = this.FRatioName;
                pieSeriesLabel.ResolveOverlappingMode = ResolveOverlappingMode.Default;
                series.Points.AddRange(lstSeriesPoints.ToArray());
                mainChart.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
                mainChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series };

                pieSeriesLabel.EndInit();
                series.EndInit();

                ChartTitle chartTitle = new ChartTitle();
                chartTitle.Text = this.FRatioName;
                if (UpdateTime == 1)
                    chartTitle.Text += "\r\n" + dtNow.ToShortTimeString();
                chartTitle.Font = this.Font;
                this.mainChart.Titles.Clear();
                this.mainChart.Titles.AddRange(new ChartTitle[] { chartTitle });

                mainChart.EndInit();
                ApplyChartType();
            }
        }

        private void MonthlyFRatio()
        {

            // Same steps as SeasonalFRatio, but with rows from GetMonthsInfo: column 0 holds the
            // label and columns 4 and 3 hold the dates.
            dtNow = DateTime.Now;

            DataTable tableResult = null;

            // An FRatioId of 0 or a null months table ends the routine before any series is built.
            if (this.FRatioId == 0)
                return;

            tableResult = GetMonthsInfo();

            if (tableResult == null)
                return;

            if (!IsPie())
            {
                List<SeriesPoint> lstSeriesPoints = new List<SeriesPoint>();
                for (int i = 0; i < tableResult.Rows.Count; i++)
                {

                    bool bIsLatin = LanlafenAPI.IsLanlafenInLatinMode();
                    string strLabel = tableResult.Rows[i].ItemArray[0].ToString();

                    if (bIsLatin)
                    {
                        strLabel = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(strLabel);
                    }

                    // FRatioDaily picks the span call over columns 4 to 3, which keeps every
                    // point. Otherwise the call is made at column 4's date, and rows flagged true
                    // are skipped.
                    if (FRatioDaily)
                    {
                        double dFrom = ((DateTime)tableResult.Rows[i].ItemArray[4]).ToOADate();
                        double dTo = ((DateTime)tableResult.Rows[i].ItemArray[3]).ToOADate();
                        bool bFlag;
                        double dResult = LanlafenAPI.GetFinancialRatioValueAtDateFromDate(FRatioId, dFrom, dTo, out bFlag);
                        lstSeriesPoints.Add(new SeriesPoint(strLabel, new object[] { dResult }));
                    }
                    else
                    {
                        double dAt = ((DateTime)tableResult.Rows[i].ItemArray[4]).ToOADate();
                        bool bFlag;
                        double dResult = LanlafenAPI.GetFinancialRatioValueAtDate(FRatioId, FRatioDaily, dAt, out bFlag);
                        if (!bFlag)
                        {
                            lstSeriesPoints.Add(new SeriesPoint(strLabel, new object[] { dResult }));
                        }
                    }
                }
                // Bar branch: a single series with a connector-line label replaces whatever the
                // chart held.
                mainChart.BeginInit();
                Series series = new DevExpress.XtraCharts.Series();
                SideBySideBarSeriesLabel sideBySideBarSeriesLabel = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();

                sideBySideBarSeriesLabel.BeginInit();
                series.BeginInit();

                sideBySideBarSeriesLabel.LineVisible = true;
                series.Label = sideBySideBarSeriesLabel;

                series.Name = this.FRatioName;
                series.Points.AddRange(lstSeriesPoints.ToArray());
                mainChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series };


                sideBySideBarSeriesLabel.EndInit();
                series.EndInit();

                ChartTitle chartTitle = new ChartTitle();
                chartTitle.Text = this.FRatioName;
                if (UpdateTime == 1)
                    chartTitle.Text += "\r\n" + dtNow.ToShortTimeString();
                chartTitle.Font = this.Font;
                this.mainChart.Titles.Clear();
                this.mainChart.Titles.AddRange(new ChartTitle[] { chartTitle });

                mainChart.EndInit();
                ApplyChartType();
            }
            else
            {
                List<SeriesPoint> lstSeriesPoints = new List<SeriesPoint>();
                for (int i = 0; i < tableResult.Rows.Count; i++)
                {

                    bool bIsLatin = LanlafenAPI.IsLanlafenInLatinMode();
                    string strLabel = tableResult.Rows[i].ItemArray[0].ToString();

                    if (bIsLatin)
                    {
                        strLabel = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(strLabel);
                    }

                    if (FRatioDaily)
                    {
                        double dFrom = ((DateTime)tableResult.Rows[i].ItemArray[4]).ToOADate();
                        double dTo = ((DateTime)tableResult.Rows[i].ItemArray[3]).ToOADate();
                        bool bFlag;
                        double dResult = LanlafenAPI.GetFinancialRatioValueAtDateFromDate(FRatioId, dFrom, dTo, out bFlag);
                        lstSeriesPoints.Add(new SeriesPoint(strLabel, new object[] { dResult }));
                    }
                    else
                    {
                        double dAt = ((DateTime)tableResult.Rows[i].ItemArray[4]).ToOADate();
                        bool bFlag;
                        double dResult = LanlafenAPI.GetFinancialRatioValueAtDate(FRatioId, FRatioDaily, dAt, out bFlag);
                        if (!bFlag)
                        {
                            lstSeriesPoints.Add(new SeriesPoint(strLabel, new object[] { dResult }));
                        }
                    }
                }
                // Pie branch: the value label has no decimals, the legend shows the series name,
                // and tooltips are on, as in the seasonal routine.
                mainChart.BeginInit();
                Series series = new DevExpress.XtraCharts.Series();
                PieSeriesLabel pieSeriesLabel = new DevExpress.XtraCharts.PieSeriesLabel();
                PiePointOptions piePointOptions = new DevExpress.XtraCharts.PiePointOptions();
                PiePointOptions piePointOptions1 = new DevExpress.XtraCharts.PiePointOptions();

                piePointOptions.Pattern = "{V}";
                piePointOptions.ValueNumericOptions.Precision = 0;
                piePointOptions.PercentOptions.ValueAsPercent = false;
                piePointOptions.ValueNumericOptions.Format = NumericFormat.Number;

                pieSeriesLabel.BeginInit();
                series.BeginInit();
                pieSeriesLabel.LineVisible = true;
                pieSeriesLabel.PointOptions = piePointOptions;
                series.Label = pieSeriesLabel;
                piePointOptions1.Pattern = "{S}";
                piePointOptions1.PercentOptions.ValueAsPercent = false;
                series.SynchronizePointOptions = false;
                piePointOptions1.ValueNumericOptions.Format = NumericFormat.Number;
                piePointOptions1.ValueNumericOptions.Precision = 0;
                series.LegendPointOptions = piePointOptions1;
                series.Name = this.FRatioName;
                pieSeriesLabel.ResolveOverlappingMode = ResolveOverlappingMode.Default;
                series.Points.AddRange(lstSeriesPoints.ToArray());
                mainChart.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
                mainChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series };

                pieSeriesLabel.EndInit();
                series.EndInit();

                ChartTitle chartTitle = new ChartTitle();
                chartTitle.Text = this.FRatioName;
                if (UpdateTime == 1)
                    chartTitle.Text += "\r\n" + dtNow.ToShortTimeString();
                chartTitle.Font = this.Font;
                this.mainChart.Titles.Clear();
                this.mainChart.Titles.AddRange(new ChartTitle[] { chartTitle });

                mainChart.EndInit();
                ApplyChartType();
            }
        }
        
        public void DailyFRation()
        {
            // Plots the ratio at each date in column 1 of RetrieveFRatioValuesOverTime and skips
            // dates whose flag comes back true. Labels are those same dates as Shamsi strings.
            dtNow = DateTime.Now;

            DataTable tableResult = null;

            // An FRatioId of 0 or a null table ends the routine before anything is drawn.
            if (this.FRatioId == 0)
                return;

            tableResult = RetrieveFRatioValuesOverTime();

            if (tableResult == null)
                return;

            if (!IsPie())
            {
                List<SeriesPoint> lstSeriesPoints = new List<SeriesPoint>();
                for (int i = 0; i < tableResult.Rows.Count; i++)
                {
                    // The date is converted twice: to an OLE Automation number for the API, and,
                    // only when the point is kept, from its string form into a Shamsi label.
                    double dAt = ((DateTime)tableResult.Rows[i].ItemArray[1]).ToOADate();

                    bool bFlag;
                    // FRatioDaily is passed through to the API as it is. Daily mode never uses the
                    // span call that the monthly and seasonal routines use.
                    double dResult = LanlafenAPI.GetFinancialRatioValueAtDate(FRatioId, FRatioDaily, dAt, out bFlag);

                    if (!bFlag)
                    {
                        string strLabel = tableResult.Rows[i].ItemArray[1].ToString();
                        // ToShamsi receives the DateTime's ToString output, which follows the
                        // current culture's date format.
                        strLabel = TELRANIXDateConvertor.ToShamsi(strLabel, false);
                        lstSeriesPoints.Add(new SeriesPoint(strLabel, new object[] { dResult }));
                    }
                }
                // Bar branch: one series named FRatioName replaces all existing series, followed
                // by the title and ApplyChartType.
                mainChart.BeginInit();
                Series series = new DevExpress.XtraCharts.Series();
                SideBySideBarSeriesLabel sideBySideBarSeriesLabel = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();

                sideBySideBarSeriesLabel.BeginInit();
                series.BeginInit();

                sideBySideBarSeriesLabel.LineVisible = true;
                series.Label = sideBySideBarSeriesLabel;

                series.Name = this.FRatioName;
                series.Points.AddRange(lstSeriesPoints.ToArray());
                mainChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series };


                sideBySideBarSeriesLabel.EndInit();
                series.EndInit();

                ChartTitle chartTitle = new ChartTitle();
                chartTitle.Text = this.FRatioName;
                if (UpdateTime == 1)
                    chartTitle.Text += "\r\n" + dtNow.ToShortTimeString();
                chartTitle.Font = this.Font;
                this.mainChart.Titles.Clear();
                this.mainChart.Titles.AddRange(new ChartTitle[] { chartTitle });

                mainChart.EndInit();
                ApplyChartType();
            }
            else
            {
                List<SeriesPoint> lstSeriesPoints = new List<SeriesPoint>();
                for (int i = 0; i < tableResult.Rows.Count; i++)
                {
                    double dAt = ((DateTime)tableResult.Rows[i].ItemArray[1]).ToOADate();
                    bool bFlag;
                    double dResult = LanlafenAPI.GetFinancialRatioValueAtDate(FRatioId, FRatioDaily, dAt, out bFlag);
                    if (!bFlag)
                    {
                        string strLabel = tableResult.Rows[i].ItemArray[1].ToString();
                        strLabel = TELRANIXDateConvertor.ToShamsi(strLabel, false);
                        lstSeriesPoints.Add(new SeriesPoint(strLabel, new object[] { dResult }));
                    }
                }
                // Pie branch: the same label and legend options as the other ratio routines, value
                // without decimals and legend by name.
                mainChart.BeginInit();
                Series series = new DevExpress.XtraCharts.Series();
                PieSeriesLabel pieSeriesLabel = new DevExpress.XtraCharts.PieSeriesLabel();
                PiePointOptions piePointOptions = new DevExpress.XtraCharts.PiePointOptions();
                PiePointOptions piePointOptions1 = new DevExpress.XtraCharts.PiePointOptions();

                piePointOptions.Pattern = "{V}";
                piePointOptions.ValueNumericOptions.Precision = 0;
                piePointOptions.PercentOptions.ValueAsPercent = false;
                piePointOptions.ValueNumericOptions.Format = NumericFormat.Number;

                pieSeriesLabel.BeginInit();
                series.BeginInit();
                pieSeriesLabel.LineVisible = true;
                pieSeriesLabel.PointOptions = piePointOptions;
                series.Label = pieSeriesLabel;
                piePointOptions1.Pattern = "{S}";
                piePointOptions1.PercentOptions.ValueAsPercent = false;
                series.SynchronizePointOptions = false;
                piePointOptions1.ValueNumericOptions.Format = NumericFormat.Number;
                piePointOptions1.ValueNumericOptions.Precision = 0;
                series.LegendPointOptions = piePointOptions1;
                series.Name = this.FRatioName;
                pieSeriesLabel.ResolveOverlappingMode = ResolveOverlappingMode.Default;
                series.Points.AddRange(lstSeriesPoints.ToArray());
                mainChart.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
                mainChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series };

                pieSeriesLabel.EndInit();
                series.EndInit();

                ChartTitle chartTitle = new ChartTitle();
                chartTitle.Text = this.FRatioName;
                if (UpdateTime == 1)
                    chartTitle.Text += "\r\n" + dtNow.ToShortTimeString();
                chartTitle.Font = this.Font;
                this.mainChart.Titles.Clear();
                this.mainChart.Titles.AddRange(new ChartTitle[] { chartTitle });

                mainChart.EndInit();
                ApplyChartType();
            }

        }

        protected override void ShowMerchPerformanceChart()
        {
            // Plots gross sales and cost for MerchId across twelve months as two series. An id of
            // 0 or less, or a missing merchandise subsystem, ends the routine before any API data
            // call.
            dtNow = DateTime.Now;
            _IsLatin = LanlafenAPI.IsLanlafenInLatinMode();

            if (this.MerchId <= 0)
                return;
            if (!LanlafenAPI.IsSubsystemAvailable(LanlafenSubsystem.Mdse))
                return;

            double[] arrdSalesAmntPerMonth;
            double[] arrdCostAmntPerMonth;
            double[] arrdMrgnIncmPerMonth;
            double[] arrdGrssMrgnPerMonth;

            // All four arrays hold twelve entries because the API fills them month by month. Only
            // the sales and cost arrays are plotted below.
            arrdSalesAmntPerMonth = new double[12];
            arrdCostAmntPerMonth = new double[12];
            arrdMrgnIncmPerMonth = new double[12];
            arrdGrssMrgnPerMonth = new double[12];

            // A false return leaves the chart as it was.
            if (LanlafenAPI.GetMerchandiseSalesAndCostsPerMonth(this.MerchId, arrdSalesAmntPerMonth, arrdCostAmntPerMonth, arrdMrgnIncmPerMonth, arrdGrssMrgnPerMonth))
            {
                string[] arrstrMonth = new string[12] { "فروردین", 
                                                    "اردیبهشت",
                                                    "خرداد",
                                                    "تیر",
                                                    "مرداد",
                                                    "شهریور",
                                                    "مهر",
                                                    "آبان",
                                                    "آذر",
                                                    "دی",
                                                    "بهمن",
                                                    "اسفند" };

                // The bar branch builds the sales series first and the cost series second, so
                // their order in the legend and in the side-by-side bars follows that order.
                if (!IsPie())
                {
                    List<Series> lstSeries = new List<Series>();
                    List<SeriesPoint> lstSeriesPointsStats = new List<SeriesPoint>();
                    for (int i = 0; i < 12; i++)
                    {
                        lstSeriesPointsStats.Add(new SeriesPoint(arrstrMonth[i], new object[] { arrdSalesAmntPerMonth[i] }));
                    }
                    Series series = new DevExpress.XtraCharts.Series();
                    SideBySideBarSeriesLabel sideBySideBarSeriesLabel = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();

                    sideBySideBarSeriesLabel.BeginInit();
                    series.BeginInit();

                    sideBySideBarSeriesLabel.LineVisible = true;
                    series.Label = sideBySideBarSeriesLabel;

                    series.Name = "فروش ناخالص";
                    series.Points.AddRange(lstSeriesPointsStats.ToArray());

                    sideBySideBarSeriesLabel.EndInit();
                    series.EndInit();

                    lstSeries.Add(series);

                    List<SeriesPoint> lstSeriesPointsStats2 = new List<SeriesPoint>();
                    for (int i = 0; i < 12; i++)
                    {
                        lstSeriesPointsStats2.Add(new SeriesPoint(arrstrMonth[i], new object[] { arrdCostAmntPerMonth[i] }));
                    }
                    Series series2 = new DevExpress.XtraCharts.Series();
                    SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();

                    sideBySideBarSeriesLabel2.BeginInit();
                    series2.BeginInit();

                    sideBySideBarSeriesLabel2.LineVisible = true;
                    series2.Label = sideBySideBarSeriesLabel2;

                    series2.Name = "قیمت تمام شده";
                    series2.Points.AddRange(lstSeriesPointsStats2.ToArray());

                    sideBySideBarSeriesLabel2.EndInit();
                    series2.EndInit();

                    lstSeries.Add(series2);


                    mainChart.BeginInit();
                    mainChart.SeriesSerializable = lstSeries.ToArray();

                    ChartTitle chartTitle = new DevExpress.XtraCharts.ChartTitle();
                    StringBuilder sbxMerchName = new StringBuilder(256);
                    // The merchandise name is read into a StringBuilder with capacity 256. It is
                    // converted with GetUnicodeString only in Latin mode, then placed after the
                    // Persian title text.
                    LanlafenAPI.GetMerchandiseNameFromId(this.MerchId, sbxMerchName);
                    string strSTATEMENT_MERCH_NAME = (_IsLatin ? RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(sbxMerchName.ToString()) : sbxMerchName.ToString());
                    chartTitle.Text = "نمودار عملکرد ماهیانه - " + strSTATEMENT_MERCH_NAME;
                    if (UpdateTime == 1)
                        chartTitle.Text += "\r\n" + dtNow.ToShortTimeString();
                    chartTitle.Font = this.Font;
                    this.mainChart.Titles.Clear();
                    this.mainChart.Titles.AddRange(new ChartTitle[] { chartTitle });
                    mainChart.EndInit();
                    ApplyChartType();
                }
                else
                {

                    // The pie branch builds the same two series, each with a value label and a
                    // name legend, and switches tooltips on.
                    List<Series> lstSeries = new List<Series>();
                    List<SeriesPoint> lstSeriesPointsStats = new List<SeriesPoint>();
                    for (int i = 0; i < 12; i++)
                    {
                        lstSeriesPointsStats.Add(new SeriesPoint(arrstrMonth[i], new object[] { arrdSalesAmntPerMonth[i] }));
                    }
                    Series series = new DevExpress.XtraCharts.Series();
                    PieSeriesLabel pieSeriesLabel = new DevExpress.XtraCharts.PieSeriesLabel();
                    PiePointOptions piePointOptions = new DevExpress.XtraCharts.PiePointOptions();
                    PiePointOptions piePointOptions1 = new DevExpress.XtraCharts.PiePointOptions();

                    pieSeriesLabel.BeginInit();
                    series.BeginInit();
                    pieSeriesLabel.LineVisible = true;
                    piePointOptions.Pattern = "{V}";
                    piePointOptions.ValueNumericOptions.Precision = 0;
                    piePointOptions.PercentOptions.ValueAsPercent = false;
                    piePointOptions.ValueNumericOptions.Format = NumericFormat.Number;
                    pieSeriesLabel.PointOptions = piePointOptions;
                    piePointOptions1.Pattern = "{S}";
                    piePointOptions1.PercentOptions.ValueAsPercent = false;
                    series.SynchronizePointOptions = false;
                    piePointOptions1.ValueNumericOptions.Format = NumericFormat.Number;
                    piePointOptions1.ValueNumericOptions.Precision = 0;
                    series.LegendPointOptions = piePointOptions1;
                    piePointOptions.PercentOptions.ValueAsPercent = false;
                    pieSeriesLabel.ResolveOverlappingMode = ResolveOverlappingMode.Default;
                    series.Label = pieSeriesLabel;
                    series.Name = "فروش ناخالص";
                    series.Points.AddRange(lstSeriesPointsStats.ToArray());


                    pieSeriesLabel.EndInit();
                    series.EndInit();

                    lstSeries.Add(series);

                    List<SeriesPoint> lstSeriesPointsStats2 = new List<SeriesPoint>();
                    for (int i = 0; i < 12; i++)
                    {
                        lstSeriesPointsStats2.Add(new SeriesPoint(arrstrMonth[i], new object[] { arrdCostAmntPerMonth[i] }));
                    }
                    Series series2 = new DevExpress.XtraCharts.Series();
                    PieSeriesLabel pieSeriesLabel2 = new DevExpress.XtraCharts.PieSeriesLabel();
                    PiePointOptions piePointOptions2 = new DevExpress.XtraCharts.PiePointOptions();
                    PiePointOptions piePointOptions3 = new DevExpress.XtraCharts.PiePointOptions();

                    pieSeriesLabel2.BeginInit();
                    series2.BeginInit();
                    pieSeriesLabel2.LineVisible = true;
                    piePointOptions2.Pattern = "{V}";
                    piePointOptions2.ValueNumericOptions.Precision = 0;
                    piePointOptions2.PercentOptions.ValueAsPercent = false;
                    piePointOptions2.ValueNumericOptions.Format = NumericFormat.Number;
                    piePointOptions3.Pattern = "{S}";
                    piePointOptions3.PercentOptions.ValueAsPercent = false;
                    series2.SynchronizePointOptions = false;
                    piePointOptions3.ValueNumericOptions.Format = NumericFormat.Number;
                    piePointOptions3.ValueNumericOptions.Precision = 0;
                    series2.LegendPointOptions = piePointOptions3;
                    pieSeriesLabel2.ResolveOverlappingMode = ResolveOverlappingMode.Default;
                    pieSeriesLabel2.PointOptions = piePointOptions;
                    series2.Label = pieSeriesLabel2;
                    series2.Name = "قیمت تمام شده";                    
                    series2.Points.AddRange(lstSeriesPointsStats2.ToArray());
                    mainChart.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;

                    
                    pieSeriesLabel2.EndInit();
                    series2.EndInit();

                    lstSeries.Add(series2);


                    mainChart.BeginInit();
                    mainChart.SeriesSerializable = lstSeries.ToArray();

                    ChartTitle chartTitle = new DevExpress.XtraCharts.ChartTitle();
                    StringBuilder sbxMerchName = new StringBuilder(256);
                    LanlafenAPI.GetMerchandiseNameFromId(this.MerchId, sbxMerchName);
                    string strSTATEMENT_MERCH_NAME = (_IsLatin ? RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(sbxMerchName.ToString()) : sbxMerchName.ToString());
                    chartTitle.Text = "نمودار عملکرد ماهیانه - " + strSTATEMENT_MERCH_NAME;
                    if (UpdateTime == 1)
                        chartTitle.Text += "\r\n" + dtNow.ToShortTimeString();
                    chartTitle.Font = this.Font;
                    this.mainChart.Titles.Clear();
                    this.mainChart.Titles.AddRange(new ChartTitle[] { chartTitle });

                    mainChart.EndInit();
                    ApplyChartType();
                }
            }
        }


        /// <summary>
        /// Compares monthly sales figures for each merchandise in SelectedMerchIdSet, one series
        /// per id. A null id set or a missing subsystem ends the routine early. An empty set leaves
        /// the chart with no series.
        /// </summary>
        protected override void ShowMerchSaleComparisonChart()
        {
            dtNow = DateTime.Now;
            _IsLatin = LanlafenAPI.IsLanlafenInLatinMode();

            if (this.SelectedMerchIdSet == null)
                return;

            if (!LanlafenAPI.IsSubsystemAvailable(LanlafenSubsystem.Mdse))
                return;

            string[] arrstrMonth = new string[12] { "فروردین", 
                                                "اردیبهشت",
                                                "خرداد",
                                                "تیر",
                                                "مرداد",
                                                "شهریور",
                                                "مهر",
                                                "آبان",
                                                "آذر",
                                                "دی",
                                                "بهمن",
                                                "اسفند" };

          
            // bSaleAmnt is true only when ChartContent is MerchsMonthSaleAmntComparison. It is
            // passed to GetMerchSaleStats for every id.
            bool bSaleAmnt = ChartContent == LanlafenChartType.MerchsMonthSaleAmntComparison;

           


            // Names are resolved before the branch, so both branches share them by index with
            // SelectedMerchIdSet.
            arrstrSelMerchName = new string[SelectedMerchIdSet.Length];
            for (int i = 0; i < SelectedMerchIdSet.Length; i++)
            {
                StringBuilder sbxMerchName = new StringBuilder(256);
                LanlafenAPI.GetMerchandiseNameFromId(this.SelectedMerchIdSet[i], sbxMerchName);
                string strSTATEMENT_MERCH_NAME = (_IsLatin ? RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(sbxMerchName.ToString()) : sbxMerchName.ToString());
                arrstrSelMerchName[i] = strSTATEMENT_MERCH_NAME;

            }

            if (!IsPie())
            {
                List<Series> lstSeries = new List<Series>();
                for (int i = 0; i < SelectedMerchIdSet.Length; i++)
                {

                    int nMerchId = SelectedMerchIdSet[i];
                    // The returned array is read at indexes 0 to 11, so it must have at least
                    // twelve entries.
                    double[] arrdSaleAmnt = GetMerchSaleStats(nMerchId,bSaleAmnt);
                    
                    List<SeriesPoint> lstSeriesPointsStats = new List<SeriesPoint>();
                    for (int k = 0; k < 12; k++)
                    {
                        lstSeriesPointsStats.Add(new SeriesPoint(arrstrMonth[k], new object[] { arrdSaleAmnt[k] }));
                    }

                    Series series = new DevExpress.XtraCharts.Series();
                    SideBySideBarSeriesLabel sideBySideBarSeriesLabel = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();

                    sideBySideBarSeriesLabel.BeginInit();
                    series.BeginInit();

                    sideBySideBarSeriesLabel.LineVisible = true;
                    series.Label = sideBySideBarSeriesLabel;

                    series.Name = arrstrSelMerchName[i];
                    series.Points.AddRange(lstSeriesPointsStats.ToArray());

                    sideBySideBarSeriesLabel.EndInit();
                    series.EndInit();

                    lstSeries.Add(series);

                }
                

                // Assigning the whole list replaces every series at once, so merchandise removed
                // from the selection disappears on the next redraw.
                mainChart.BeginInit();
                mainChart.SeriesSerializable = lstSeries.ToArray();

                ChartTitle chartTitle = new DevExpress.XtraCharts.ChartTitle();
          

                chartTitle.Text = "نمودار مقایسه فروش ماهانه";
                if (UpdateTime == 1)
                    chartTitle.Text += "\r\n" + dtNow.ToShortTimeString();
                chartTitle.Font = this.Font;
                this.mainChart.Titles.Clear();
                this.mainChart.Titles.AddRange(new ChartTitle[] { chartTitle });

                mainChart.EndInit();
                ApplyChartType();
            }
            else
            {

                List<Series> lstSeries = new List<Series>();
                for (int i = 0; i < SelectedMerchIdSet.Length; i++)
                {

                    int nMerchId = SelectedMerchIdSet[i];
                    double[] arrdSaleAmnt = GetMerchSaleStats(nMerchId,bSaleAmnt);
                    
                    List<SeriesPoint> lstSeriesPointsStats = new List<SeriesPoint>();
                    for (int k = 0; k < 12; k++)
                    {
                        lstSeriesPointsStats.Add(new SeriesPoint(arrstrMonth[k], new object[] { arrdSaleAmnt[k] }));
                    }

                    Series series = new DevExpress.XtraCharts.Series();
                    PieSeriesLabel pieSeriesLabel = new DevExpress.XtraCharts.PieSeriesLabel();
                    PiePointOptions piePointOptions = new DevExpress.XtraCharts.PiePointOptions();
                    PiePointOptions piePointOptions1 = new DevExpress.XtraCharts.PiePointOptions();

                    pieSeriesLabel.BeginInit();
                    series.BeginInit();

                    pieSeriesLabel.LineVisible = true;
                    piePointOptions.Pattern = "{V}";
                    piePointOptions.ValueNumericOptions.Precision = 0;
                    piePointOptions.ValueNumericOptions.Format = NumericFormat.Number;
                    piePointOptions.PercentOptions.ValueAsPercent = false;
                    pieSeriesLabel.PointOptions = piePointOptions;
                    piePointOptions1.Pattern = "{S}";
                    piePointOptions1.PercentOptions.ValueAsPercent = false;
                    series.SynchronizePointOptions = false;
                    piePointOptions1.ValueNumericOptions.Format = NumericFormat.Number;
                    piePointOptions1.ValueNumericOptions.Precision = 0;
                    series.LegendPointOptions = piePointOptions1;
                    pieSeriesLabel.ResolveOverlappingMode = ResolveOverlappingMode.Default;
                    series.Label = pieSeriesLabel;
                    series.Name = arrstrSelMerchName[i];
                    series.Points.AddRange(lstSeriesPointsStats.ToArray());
                    mainChart.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;

                  
                    pieSeriesLabel.EndInit();
                    series.EndInit();

                    lstSeries.Add(series);

                }


                // The pie branch ends like the bar branch, with a fixed Persian title, the
                // optional time line and ApplyChartType.
                mainChart.BeginInit();
                mainChart.SeriesSerializable = lstSeries.ToArray();

                ChartTitle chartTitle = new DevExpress.XtraCharts.ChartTitle();
                chartTitle.Text = "نمودار مقایسه فروش ماهانه";
                if (UpdateTime == 1)
                    chartTitle.Text += "\r\n" + dtNow.ToShortTimeString();
                chartTitle.Font = this.Font;
                this.mainChart.Titles.Clear();
                this.mainChart.Titles.AddRange(new ChartTitle[] { chartTitle });


                mainChart.EndInit();
                ApplyChartType();
            }

        }


        protected override void ShowUserReportChart()
        {
            // Charts a user report: one series per selected vertical column and one point per
            // result row, labelled by the horizontal column.
            dtNow = DateTime.Now;
            if (this.UserReportId == 0) return;

            // Without access, a message naming the report is shown only if its name can be
            // fetched. In both cases nothing is drawn.
            if (!LanlafenAPI.CanAccessUserReport(this.UserReportId))
            {
                StringBuilder sbxReportName = new StringBuilder(256);
                if (LanlafenAPI.GetUserReportNameFromId(this.UserReportId, sbxReportName))
                {
                    LanlafenMessageBox.Show(string.Format("کاربر جاری دسترسی مشاهدۀ {0} را ندارد.", RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(sbxReportName.ToString())));
                }
            }
            else
            {
                DataTable tableUserRpSys;
                // A null result table ends the routine quietly, and a false return from
                // GetURFieldsInfo does the same.
                tableUserRpSys = RetrieveUserProcResults();
                if (tableUserRpSys == null) return;

                StringBuilder sbxColumnOrders = new StringBuilder(1024);
                StringBuilder sbxfieldTypes = new StringBuilder(1024);
                if (LanlafenAPI.GetURFieldsInfo(this.UserReportId, sbxColumnOrders, sbxfieldTypes))
                {
                    // Field names and types come back as comma lists. The code uses one column
                    // index for the names list, the types list and each row's ItemArray.
                    string[] arrstrTempColName = sbxColumnOrders.ToString().Split(',');
                    List<string> lstStrColName = new List<string>();
                    foreach (string strTempColName in arrstrTempColName)
                    {
                        lstStrColName.Add(RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(strTempColName));
                    }
                    string[] arrstrColName = lstStrColName.ToArray();
                    string[] arrstrfieldTypes = sbxfieldTypes.ToString().Split(',');
                    // The bounds check guards only the type lookup. When the horizontal field's
                    // type is datetime, the rows go through GroupUserProcData before plotting.
                    if (this.URHorzColumnOrder < arrstrfieldTypes.Length)
                    {
                        if (arrstrfieldTypes[this.URHorzColumnOrder] == "datetime")
                            tableUserRpSys = this.GroupUserProcData(tableUserRpSys);
                    }
                    if (!IsPie())
                    {
                        StringBuilder sbxAllColumns = new StringBuilder();
                        for (int i = 0; i < tableUserRpSys.Rows.Count; i++)
                        {
                            if (i > 0)
                                sbxAllColumns.Append(",");
                            object obj = tableUserRpSys.Rows[i].ItemArray[this.URHorzColumnOrder];
                            string strOut = obj is DateTime ? TELRANIXDateConvertor.ToShamsi(obj.ToString(), false) : obj.ToString();
                            sbxAllColumns.Append(strOut);
                        }
                        List<Series> lstSeries = new List<Series>();
                        for (int i = 0; i < this.URVertSelectedColumnOrders.Length; i++)
                        {
                            List<SeriesPoint> lstSeriesPoints = new List<SeriesPoint>();
                            for (int k = 0; k < tableUserRpSys.Rows.Count; k++)
                            {
                                // DateTime arguments become Shamsi strings. Any other value uses
                                // its ToString, so a DBNull argument gives an empty label.
                                object obj = tableUserRpSys.Rows[k].ItemArray[this.URHorzColumnOrder];
                                string strOutX = obj is DateTime ? TELRANIXDateConvertor.ToShamsi(obj.ToString(), false) : obj.ToString();

                                // A point that throws while being built, such as from a column
                                // index past the row's end, is dropped, and the rest of the series
                                // goes on.
                                try
                                {
                                    lstSeriesPoints.Add(new SeriesPoint(strOutX, new object[] { tableUserRpSys.Rows[k].ItemArray[URVertSelectedColumnOrders[i]] }));
                                }
                                catch { }
                            }
                            Series series = new DevExpress.XtraCharts.Series();
                            SideBySideBarSeriesLabel sideBySideBarSeriesLabel = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();

                            sideBySideBarSeriesLabel.BeginInit();
                            series.BeginInit();

                            sideBySideBarSeriesLabel.LineVisible = true;
                            series.Label = sideBySideBarSeriesLabel;

                            // The series name comes from the same column index in the names list,
                            // so a vertical column order outside that list throws here.
                            series.Name = arrstrColName[URVertSelectedColumnOrders[i]];
                            series.Points.AddRange(lstSeriesPoints.ToArray());

                            sideBySideBarSeriesLabel.EndInit();
                            series.EndInit();

                            lstSeries.Add(series);
                        }
                        mainChart.BeginInit();
                        mainChart.SeriesSerializable = lstSeries.ToArray();

                        ChartTitle chartTitle = new DevExpress.XtraCharts.ChartTitle();
                        // The title is the user's diagram name, with the load time added when
                        // UpdateTime is 1.
                        chartTitle.Text = URDiagramName;
                        if (UpdateTime == 1)
                            chartTitle.Text += "\r\n" + dtNow.ToShortTimeString();
                        chartTitle.Font = this.Font;
                        this.mainChart.Titles.Clear();
                        this.mainChart.Titles.AddRange(new ChartTitle[] { chartTitle });

                        mainChart.EndInit();
                        ApplyChartType();
                    }
                    else
                    {

                        StringBuilder sbxAllColumns = new StringBuilder();
                        for (int i = 0; i < tableUserRpSys.Rows.Count; i++)
                        {
                            if (i > 0)
                                sbxAllColumns.Append(",");
                            object obj = tableUserRpSys.Rows[i].ItemArray[this.URHorzColumnOrder];
                            string strOut = obj is DateTime ? TELRANIXDateConvertor.ToShamsi(obj.ToString(), false) : obj.ToString();
                            sbxAllColumns.Append(strOut);
                        }
                        List<Series> lstSeries = new List<Series>();
                        for (int i = 0; i < this.URVertSelectedColumnOrders.Length; i++)
                        {
                            List<SeriesPoint> lstSeriesPoints = new List<SeriesPoint>();
                            for (int k = 0; k < tableUserRpSys.Rows.Count; k++)
                            {
                                object obj = tableUserRpSys.Rows[k].ItemArray[this.URHorzColumnOrder];
                                string strOutX = obj is DateTime ? TELRANIXDateConvertor.ToShamsi(obj.ToString(), false) : obj.ToString();

                                try
                                {
                                    lstSeriesPoints.Add(new SeriesPoint(strOutX, new object[] { tableUserRpSys.Rows[k].ItemArray[URVertSelectedColumnOrders[i]] }));
                                }
                                catch { }
                            }
                            // Pie branch: each selected column gets its own pie series with a
                            // whole-number value label and a name legend.
                            Series series = new DevExpress.XtraCharts.Series();
                            PieSeriesLabel pieSeriesLabel = new DevExpress.XtraCharts.PieSeriesLabel();
                            PiePointOptions piePointOptions = new DevExpress.XtraCharts.PiePointOptions();
                            PiePointOptions piePointOptions1 = new DevExpress.XtraCharts.PiePointOptions();
                            pieSeriesLabel.BeginInit();
                            series.BeginInit();
                            pieSeriesLabel.LineVisible = true;
                            piePointOptions.Pattern = "{V}";
                            piePointOptions.ValueNumericOptions.Precision = 0;
                            series.Label = pieSeriesLabel;
                            piePointOptions.ValueNumericOptions.Format = NumericFormat.Number;
                            piePointOptions.PercentOptions.ValueAsPercent = false;
                            pieSeriesLabel.PointOptions = piePointOptions;
                            piePointOptions1.Pattern = "{S}";
                            piePointOptions1.PercentOptions.ValueAsPercent = false;
                            series.SynchronizePointOptions = false;
                            piePointOptions1.ValueNumericOptions.Format = NumericFormat.Number;
                            piePointOptions1.ValueNumericOptions.Precision = 0;
                            series.LegendPointOptions = piePointOptions1;
                            pieSeriesLabel.ResolveOverlappingMode = ResolveOverlappingMode.Default;
                            series.Name = arrstrColName[URVertSelectedColumnOrders[i]];
                            series.Points.AddRange(lstSeriesPoints.ToArray());
                            mainChart.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;

                            
                            pieSeriesLabel.EndInit();
                            series.EndInit();

                            lstSeries.Add(series);
                        }
                        mainChart.BeginInit();
                        mainChart.SeriesSerializable = lstSeries.ToArray();

                        ChartTitle chartTitle = new DevExpress.XtraCharts.ChartTitle();
                        chartTitle.Text = URDiagramName;
                        if (UpdateTime == 1)
                            chartTitle.Text += "\r\n" + dtNow.ToShortTimeString();
                        chartTitle.Font = this.Font;
                        this.mainChart.Titles.Clear();
                        this.mainChart.Titles.AddRange(new ChartTitle[] { chartTitle });

                        mainChart.EndInit();
                        ApplyChartType();
                    }
                }

            }

        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal, and the base class is
            // always called. The refresh timer is released separately, by FreeMemory on a later
            // tick or when CheckUpdateChart is set to 0.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: mainChart fills the control with a 2D diagram, a zero-decimal value
        /// axis and a single placeholder bar series named Series 1, which any Show routine
        /// replaces. A Persian notice asking for a larger size appears when the chart is too small
        /// to draw.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            this.mainChart = new DevExpress.XtraCharts.ChartControl();
            this.mainChart.BeginInit();
            xyDiagram.BeginInit();
            series1.BeginInit();
            sideBySideBarSeriesLabel1.BeginInit();
            sideBySideBarSeriesLabel2.BeginInit();
            this.SuspendLayout();
            // 
            // mainChart
            // 
            this.mainChart.CrosshairOptions.ArgumentLineColor = System.Drawing.Color.Fuchsia;
            xyDiagram.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram.AxisY.CrosshairAxisLabelOptions.BackColor = System.Drawing.Color.White;
            xyDiagram.AxisY.NumericOptions.Format = NumericFormat.Number;
            xyDiagram.AxisY.NumericOptions.Precision = 0;
            xyDiagram.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram.AxisY.VisibleInPanesSerializable = "-1";
            this.mainChart.Diagram = xyDiagram;
            this.mainChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainChart.Location = new System.Drawing.Point(0, 0);
            this.mainChart.Name = "mainChart";
            sideBySideBarSeriesLabel1.LineVisible = true;
            series1.Label = sideBySideBarSeriesLabel1;
            series1.Name = "Series 1";
            this.mainChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series1 };
            sideBySideBarSeriesLabel2.LineVisible = true;
            this.mainChart.SeriesTemplate.Label = sideBySideBarSeriesLabel2;
            this.mainChart.Size = new System.Drawing.Size(522, 500);
            this.mainChart.SmallChartText.Text = "لطفاً سایز نمودار را افزایش دهید";
            this.mainChart.TabIndex = 0;
            // 
            // TadbirXChartControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.mainChart);
            this.Name = "TadbirXChartControl";
            this.Size = new System.Drawing.Size(522, 500);
            xyDiagram.EndInit();
            sideBySideBarSeriesLabel1.EndInit();
            series1.EndInit();
            sideBySideBarSeriesLabel2.EndInit();
            this.mainChart.EndInit();
            this.ResumeLayout(false);
        }


    }

}
