/*
 * Shows one financial ratio, chosen by RatioId, as a circular gauge whose scale limits, colored
 * bands and needle value all come from LanlafenAPI calls. DataLoadFinished is the refresh path: it
 * reloads limits and bands through LoadRangeInfo, rebuilds the scale ranges, sets the title and
 * needle, and fills the optional value label. The configuration dialog, the UpdateHour and
 * ShowCurrentVal setters and the refresh timer all end in that method. Appearance properties write
 * straight into the gauge components built by InitializeComponent, so those components must exist
 * before any property is set.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using TELRANIX;
using TELRANIX.Attributes;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using DevExpress.XtraGauges.Win.Base;
using DevExpress.XtraGauges.Win;
using RenvolioStringUtility;
using DotNetPluginCommon;

namespace ValneLix
{
    [WidgetName("نمایانگر مقدار شاخص در بازه ها")]
    [Description("در صورتی که برای شاخصهای کلیدی عملکرد تعریف شده در سیستم هوش تجاری بازهٔ مقادیر تعریف کرده باشید می توانید با توجه به مقدار جاری و مقادیر شروع و پایان و رنگهای تعیین شده برای بازه ها مقدار جاری شاخص را روی این نمایانگرها مشاهده کنید.")]
    [DefaultWidthAttribute(287), DefaultHeightAttribute(313)]
    [WidgetIsFinal(true)]
    [SerializeByDefaultWidget(false)]
    [WidgetImage(typeof(TadbirXChartControl), "ValneLix.Properties.Resources", "xgauge")]
    public class XFRatioGauge : Widget
    {
        /// <summary>
        /// Holds the last range built by DataLoadFinished; each new range is also added to the
        /// scale, which keeps it.
        /// </summary>
        ArcScaleRange arcScaleRange;
        /// <summary>
        /// 1 shows the current value under the gauge; any other value leaves that label empty.
        /// </summary>
        private int _ShowCurrentVal = 0;
        /// <summary>
        /// Time of the last refresh, appended under the title when UpdateHour is 1.
        /// </summary>
        private DateTime dtNow;
        private GaugeControl gaugeControl;
        public CircularGauge circularGauge1;
        private ArcScaleBackgroundLayerComponent bkComponent;
        private ArcScaleComponent mainArcScaleComponent;
        private ArcScaleNeedleComponent arcScaleNeedleComponent1;
        private LabelComponent mainLabel;
        private LabelComponent mainLabelVal;
        private Timer timerUpdate;
        private System.Windows.Forms.Label lblMessage;
        /// <summary>
        /// Refresh timer, created only when automatic update is switched on and reset to null
        /// whenever it is disposed, so a later CheckUpdate or PeriodVal assignment can create a new
        /// one.
        /// </summary>
        private Timer _Timer = null;
        private System.ComponentModel.IContainer components = null;

        public XFRatioGauge()
        {
            // Must run before any property is assigned, because the setters dereference the gauge
            // components it creates.
            InitializeComponent();
        }

        /// <summary>
        /// Nothing to prepare here; all loading happens in DataLoadFinished.
        /// </summary>
        public override void BeginLoadData()
        {
        }

        /// <summary>
        /// Chart settings are only stored and serialized here; nothing in this class reads them.
        /// </summary>
        private ViewType _ChartType = ViewType.Bar;
        [SerializeByDefaultProperty(true)]
        [System.ComponentModel.DefaultValue(ViewType.Bar)]
        public ViewType ChartTypeFRatio
        {
            get
            {
                return _ChartType;
            }
            set
            {
                _ChartType = value;
            }
        }

        private FRatioTypes _FRatioType = FRatioTypes.Daily;
        public enum FRatioTypes
        {
            Daily = 0,
            Monthly = 1,
            Seasonal = 2
        }

        [SerializeByDefaultProperty(true)]
        public FRatioTypes FRatioType
        {
            get
            {
                return _FRatioType;
            }
            set
            {
                _FRatioType = value;
            }
        }
        [System.ComponentModel.DefaultValue(false)]
        [SerializeByDefaultProperty(true)]
        public bool FRatioDailyChart { get; set; }
        
        [SerializeByDefaultProperty(true)]
        [System.ComponentModel.DefaultValue(31)]
        public int FRatioPeriodChart { get; set; }

        /// <summary>
        /// Looks the ratio name up into a 1024-character buffer and converts it with
        /// GetUnicodeString; falls back to base.Title when the lookup fails or yields an empty
        /// string.
        /// </summary>
        public override string Title
        {
            get
            {
                StringBuilder sb = new StringBuilder(1024);
                String ret;
                bool retInt = LanlafenAPI.GetFRatioNameFromId(RatioId, sb);
                if (retInt == true)
                {
                    ret = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(sb.ToString());
                    if (!String.IsNullOrEmpty(ret))
                        return ret;
                }
                return base.Title;
            }
        }

        /// <summary>
        /// Index 0 is the only button, a chart button opening FRatioChart; every other index
        /// returns false with all outputs null.
        /// </summary>
        public override bool GetButtonInfo(int index, out Image img, out string strname, out EventHandler click, out ContextMenuStrip menu)
        {
            img = null;
            strname = null;
            click = null;
            menu = null;

            if (index == 0)
            {
                img = null;
                img = global::ValneLix.Properties.Resources.chart;
                strname = "نمودار";
                click += new EventHandler(btnChart_Click);
                return true;
            }
            else
                return false;
        }


        public override bool DoConfigDialog()
        {
            // DoEvents lets the wait cursor appear before the dialog is built.
            this.Cursor = Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();

            // Snapshot taken before the dialog, which receives this widget, so every listed
            // property can be put back on cancel.
            int _val = RatioId;
            float _shapeOffset = ShapeOffset;
            int _decimalpoint = DecimalPoint;
            int _isUpdated = CheckUpdate;
            int _periodMin = PeriodVal;
            int _isUpdatedH = UpdateHour;
            int _isupdatedCurVal = ShowCurrentVal;

            NeedleShapeType _NeedleShapeType = NeedleShapeType;
            TickmarkShapeType _MajorTickmarkShapeType = MajorTickmarkShapeType;
            TickmarkShapeType _MinorTickmarkShapeType = MinorTickmarkShapeType;
            BackgroundLayerShapeType _BkDesign = BkDesign;
            Color _gaugeColor = GaugeTextColor;
            Font _oldTitleFont = TitleFont;
            Font _oldTickFont = TickFont;
            Font _oldCurValFont = CurValFont;

            XRatioConfig c = new XRatioConfig(this);
            if (c.ShowDialog() != DialogResult.OK)
            {
                RatioId = _val;
                ShapeOffset = _shapeOffset;

                NeedleShapeType = _NeedleShapeType;
                MajorTickmarkShapeType = _MajorTickmarkShapeType;
                MinorTickmarkShapeType = _MinorTickmarkShapeType;
                BkDesign = _BkDesign;
                GaugeTextColor = _gaugeColor;
                TitleFont = _oldTitleFont;
                TickFont = _oldTickFont;
                CurValFont = _oldCurValFont;
                DecimalPoint = _decimalpoint;
                CheckUpdate = _isUpdated;
                UpdateHour = _isUpdatedH;
                ShowCurrentVal = _isupdatedCurVal;
                // PeriodVal is restored after CheckUpdate, so when updating is on the timer ends
                // with the old interval rather than one taken from the dialog.
                PeriodVal = _periodMin;

                // Both paths refresh, so the gauge redraws with whichever settings stand after the
                // dialog.
                DataLoadFinished();
                this.Cursor = Cursors.Default;
                return false;
            }
            else
            {
                this.Cursor = Cursors.Default;
                DataLoadFinished();
                return true;
            }
        }

        /// <summary>
        /// Colored bands from the last successful LoadRangeInfo; null until the first load.
        /// </summary>
        FRRangeInfo[] RangesInfo = null;

        /// <summary>
        /// On a failed limit lookup, shows a message and returns with MinValue, MaxValue and
        /// RangesInfo left as they were.
        /// </summary>
        void LoadRangeInfo()
        {
            double MinVal, MaxVal;
            bool res = LanlafenAPI.GetFinancialRatioLimites(RatioId, out MinVal, out MaxVal);
            if (res == false)
            {
                LanlafenMessageBox.Show("خطایی در استخراج بازه‌های شاخص پیش آمد.");
                return;
            }

            MinValue = (float)MinVal;
            MaxValue = (float)MaxVal;

            List<FRRangeInfo> li = new List<FRRangeInfo>();
            int i = 0;
            // Probes range indexes 0, 1, 2, and so on until the API returns false; the index
            // advances even for ranges with an Empty color, which are dropped. Example: ranges 0
            // to 3 with range 1 Empty give three entries (0, 2, 3), and the loop stops at index 4.
            while (true)
            {
                if (LanlafenAPI.GetFinancialRatioRangeInfo(RatioId, i, out MinVal, out MaxVal, out FRRangeColor rc) == false)
                    break;
                i++;
                if (rc != FRRangeColor.Empty)
                {
                    FRRangeInfo fri = new FRRangeInfo();
                    fri.MinValue = (float)MinVal;
                    fri.MaxValue = (float)MaxVal;
                    fri.RangeColor = rc;
                    li.Add(fri);
                }
            }

            RangesInfo = li.ToArray();
        }

        [SerializeByDefaultProperty(true)]
        public BackgroundLayerShapeType BkDesign
        {
            get
            {
                return bkComponent.ShapeType;
            }
            set
            {
                bkComponent.ShapeType = value;
            }
        }

        [SerializeByDefaultProperty(true)]
        public TickmarkShapeType MajorTickmarkShapeType
        {
            get
            {
                return mainArcScaleComponent.MajorTickmark.ShapeType;
            }
            set
            {
                mainArcScaleComponent.MajorTickmark.ShapeType = value;
            }
        }


        [SerializeByDefaultProperty(true)]
        public TickmarkShapeType MinorTickmarkShapeType
        {
            get
            {
                return mainArcScaleComponent.MinorTickmark.ShapeType;
            }
            set
            {
                mainArcScaleComponent.MinorTickmark.ShapeType = value;
            }
        }

        [SerializeByDefaultProperty(true)]
        public NeedleShapeType NeedleShapeType
        {
            get
            {
                return arcScaleNeedleComponent1.ShapeType;
            }
            set
            {
                arcScaleNeedleComponent1.ShapeType = value;
            }
        }

        /// <summary>
        /// Default offset -30; the setter moves ranges already on the scale, and ranges built later
        /// read this property.
        /// </summary>
        private float _ShapeOffset = -30;
        [SerializeByDefaultProperty(true)]
        public float ShapeOffset
        {
            get
            {
                return _ShapeOffset;
            }
            set
            {
                _ShapeOffset = value;
                for (int i = 0; i < mainArcScaleComponent.Ranges.Count; i++)
                    mainArcScaleComponent.Ranges[i].ShapeOffset = value;
            }
        }

        private int _DecimalPoint = 0;
        [SerializeByDefaultProperty(true)]
        public int DecimalPoint
        {
            get
            {
                return _DecimalPoint;
            }
            set
            {
                _DecimalPoint = value;
                // Builds the tick format from the digit count: 2 gives "{0:F2}", so a tick at 12.5
                // reads "12.50". The same count formats the value label.
                mainArcScaleComponent.MajorTickmark.FormatString = "{0:F" + value + "}";
            }
        }

        [SerializeByDefaultProperty(true)]
        public System.Drawing.Color GaugeTextColor
        {
            // Falls back to black when the tick brush is missing or not a solid brush; the setter
            // colors tick text and the title, but not the value label.
            get
            {
                if (mainArcScaleComponent.AppearanceTickmarkText.TextBrush == null)
                    return Color.Black;
                if (!(mainArcScaleComponent.AppearanceTickmarkText.TextBrush is SolidBrushObject))
                    return Color.Black;
                return ((SolidBrushObject)mainArcScaleComponent.AppearanceTickmarkText.TextBrush).Color;
            }
            set
            {
                mainArcScaleComponent.AppearanceTickmarkText.TextBrush = new SolidBrushObject(value);
                mainLabel.AppearanceText.TextBrush = new SolidBrushObject(value);
            }
        }

        private int _CheckUpdate = 0;
        [SerializeByDefaultProperty(true)]
        public int CheckUpdate
        {
            get
            {
                return _CheckUpdate;
            }
            set
            {
                _CheckUpdate = value;

                // 0 disposes the timer; any other value creates it if needed and restarts it with
                // PeriodVal minutes, e.g. 5 gives 300000 ms.
                if (CheckUpdate == 0)
                {
                    if (_Timer != null)
                    {
                        _Timer.Dispose();
                        _Timer = null;
                    }
                    return;
                }

                if (_Timer == null)
                {
                    _Timer = new Timer();
                    _Timer.Tick += new EventHandler(timerUpdate_Tick);
                }
                _Timer.Stop();
                _Timer.Interval = PeriodVal * 60000;      // '1 minute  
                _Timer.Start();

            }
        }

        private int _UpdateHour = 0;
        [SerializeByDefaultProperty(true)]
        public int UpdateHour
        {
            get
            {
                return _UpdateHour;
            }
            set
            {
                // 1 adds the refresh time under the title; every assignment, including settings
                // being restored, triggers a full reload.
                _UpdateHour = value;
                DataLoadFinished();
            }
        }

        [SerializeByDefaultProperty(true)]
        public int ShowCurrentVal
        {
            get
            {
                return _ShowCurrentVal;
            }
            set
            {
                // Every assignment triggers a full reload so the value label shows or hides at
                // once.
                _ShowCurrentVal = value;
                DataLoadFinished();
            }
        }

        private int _PeriodVal = 5;
        [SerializeByDefaultProperty(true)]
        public int PeriodVal
        {
            get
            {
                return _PeriodVal;
            }
            set
            {
                _PeriodVal = value;

                // Restarts the timer only when CheckUpdate is exactly 1; with another nonzero
                // value the new period applies at the next CheckUpdate assignment.
                if (CheckUpdate == 1)       
                {
                    if (_Timer == null)
                    {
                        _Timer = new Timer();
                        _Timer.Tick += new EventHandler(timerUpdate_Tick);
                    }
                    _Timer.Stop();
                    _Timer.Interval = PeriodVal * 60000;      // '1 minute  
                    _Timer.Start();
                }
            }
        }

        public override void DataLoadFinished()
        {
            // Cleared first so it stays empty when no ratio is set or access is denied.
            mainLabelVal.Text = "";
            dtNow = DateTime.Now;
            base.DataLoadFinished();

            // A gauge with no ratio yet (new, or while its settings are restored) has no ranges to
            // read.
            if (RatioId != 0)
                LoadRangeInfo();
            // The limits come from MinValue and MaxValue, which LoadRangeInfo overwrites on
            // success; with RatioId 0 the serialized or default values are used.
            mainArcScaleComponent.MinValue = MinValue;
            mainArcScaleComponent.MaxValue = MaxValue;

            // Default of 10 major ticks, replaced by the band count plus one when bands exist.
            mainArcScaleComponent.MajorTickCount = 10;
            mainArcScaleComponent.AppearanceTickmarkText.Format.FormatFlags = StringFormatFlags.NoWrap;
            mainArcScaleComponent.AppearanceTickmarkText.Format.Trimming = StringTrimming.None;
            
            StringBuilder sb = new StringBuilder(1024);
            string RatioTitle = "";
            bool retInt = LanlafenAPI.GetFRatioNameFromId(RatioId, sb);
            if (retInt == true)
            {
                RatioTitle = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(sb.ToString());
            }

            mainLabel.Text = RatioTitle;

            if (UpdateHour == 1)
            {
                RatioTitle = RatioTitle + "\r\n" + dtNow.ToShortTimeString();
                mainLabel.Text = RatioTitle;
            }

            // Cleared before rebuilding so repeated refreshes do not stack ranges.
            mainArcScaleComponent.Ranges.Clear();

            if (RatioId != 0)
            {
                if (RangesInfo != null)
                {
                    for (int i = 0; i < RangesInfo.Length; i++)
                    {
                        arcScaleRange = new ArcScaleRange();
                        arcScaleRange.StartValue = (float)RangesInfo[i].MinValue;
                        arcScaleRange.EndValue = (float)RangesInfo[i].MaxValue;
                        arcScaleRange.Name = "Range" + i.ToString();
                        // Band color comes from FRRangeColorToDrawingColor; equal start and end
                        // thickness of 10 draws a band of uniform width.
                        arcScaleRange.AppearanceRange.ContentBrush = new SolidBrushObject(FRRangeColorToDrawingColor.ToColor(RangesInfo[i].RangeColor));
                        arcScaleRange.EndThickness = 10;
                        arcScaleRange.ShapeOffset = ShapeOffset;
                        arcScaleRange.StartThickness = 10;

                        mainArcScaleComponent.Ranges.AddRange(new IRange[] { arcScaleRange });
                    }


                    if (RangesInfo.Length > 0)
                    {
                        // Puts one major tick per band boundary: three bands give four ticks.
                        mainArcScaleComponent.MajorTickCount = RangesInfo.Length + 1;
                    }
                }

                // Checked on every refresh, timer ticks included, so a denied user sees the
                // message each time and the needle keeps its previous value.
                bool bInt2 = LanlafenAPI.GetCanAccessFormulaValue(RatioId);
                if (bInt2 == false)
                    LanlafenMessageBox.Show(String.Format("کاربر جاری دسترسی مشاهدۀ مقدار {0} را ندارد.", RatioTitle));
                else
                {
                    bool IsCalc;
                    mainArcScaleComponent.Value = (float)LanlafenAPI.GetFinancialRatioValue(RatioId, out IsCalc);
                    float val = mainArcScaleComponent.Value;
                    if (ShowCurrentVal == 1)
                    {
                        // Uses the same digit count as the ticks: DecimalPoint 1 and value 42.37
                        // give "42.4".
                        string num = string.Format("{0:F" + DecimalPoint + "}", val);
                        mainLabelVal.Text = " مقدار جاری: " + num;
                    }
                    else
                        mainLabelVal.Text = "";
                }
            }
        }

        void timerUpdate_Tick(object sender, EventArgs e)
        {
            // A tick can arrive after the widget is disposed; then the timer is released instead
            // of refreshing disposed components.
            if (IsDisposed)
            {
                FreeMemory();
            }
            else
                DataLoadFinished();
        }
        void FreeMemory()
        {
            if (_Timer != null)
            {
                _Timer.Dispose();
                _Timer = null;
            }
        }


        /// <summary>
        /// Lazily defaults to Tahoma 12 and, if that font cannot be created, to the control's own
        /// font; only the setter pushes the font into the label.
        /// </summary>
        private Font _titleFont = null;
        [SerializeByDefaultProperty(true)]
        public Font TitleFont
        {
            get
            {
                if (_titleFont == null)
                {
                    try
                    {
                        _titleFont = new Font("Tahoma", 12F, FontStyle.Regular);
                    }
                    catch
                    {
                        _titleFont = this.Font;
                    }
                }
                return _titleFont;
            }
            set
            {
                _titleFont = value;

                mainLabel.AppearanceText.Font =  _titleFont;
            }
        }

        /// <summary>
        /// Same lazy default as TitleFont; the setter applies it to the value label.
        /// </summary>
        private Font _curValFont = null;
        [SerializeByDefaultProperty(true)]
        public Font CurValFont
        {
            get
            {
                if (_curValFont == null)
                {
                    try
                    {
                        _curValFont = new Font("Tahoma", 12F, FontStyle.Regular);
                    }
                    catch
                    {
                        _curValFont = this.Font;
                    }
                }
                return _curValFont;
            }
            set
            {
                _curValFont = value;

                mainLabelVal.AppearanceText.Font = _curValFont;
            }
        }

        /// <summary>
        /// Same lazy default as TitleFont; the setter applies it to the tick text.
        /// </summary>
        private Font  _tickFont = null;
        [SerializeByDefaultProperty(true)]
        public Font TickFont
        {
            get
            {
                if (_tickFont == null)
                {
                    try
                    {
                        _tickFont = new Font("Tahoma", 12F, FontStyle.Regular);
                    }
                    catch
                    {
                        _tickFont = this.Font;
                    }
                }
                return _tickFont;
            }
            set
            {
                _tickFont = value;
                mainArcScaleComponent.AppearanceTickmarkText.Font = _tickFont;
            }
        }

        /// <summary>
        /// 0 means no ratio is chosen; DataLoadFinished then skips range loading, the access check
        /// and the value.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [SerializeByDefaultProperty(true)]
        public int RatioId { get; set; }

        /// <summary>
        /// Serialized lower limit, overwritten by each successful LoadRangeInfo.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [SerializeByDefaultProperty(true)]
        public float MinValue { get; set; }

        [System.ComponentModel.DefaultValue(0)]
        [SerializeByDefaultProperty(true)]
        public float MaxValue { get; set; }

        /// <summary>
        /// Wait cursor is shown while the modal chart dialog is built and open.
        /// </summary>
        private void btnChart_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            FRatioChart c = new FRatioChart(this);
            c.ShowDialog();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Pass-through to the base serializer, which stores the properties marked for
        /// serialization.
        /// </summary>
        public override byte[] Serialize()
        {
            return base.Serialize();
        }

        public override bool Deserialize(byte[] serializationInfo)
        {
            return base.Deserialize(serializationInfo);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container and everything added to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 300-degree arc scale from -240 to 60 degrees, centered at (125, 125) with
        /// radius 83, with the title and value labels below it; the designer maximum of 100 is
        /// replaced on each refresh.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gaugeControl = new GaugeControl();
            this.circularGauge1 = new CircularGauge();
            this.bkComponent = new ArcScaleBackgroundLayerComponent();
            this.mainArcScaleComponent = new ArcScaleComponent();
            this.mainLabel = new LabelComponent();
            this.mainLabelVal = new LabelComponent();
            this.arcScaleNeedleComponent1 = new ArcScaleNeedleComponent();
            this.timerUpdate = new Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.circularGauge1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bkComponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainArcScaleComponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLabelVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleNeedleComponent1)).BeginInit();
            this.SuspendLayout();
            // 
            // gaugeControl
            // 
            this.gaugeControl.Dock = DockStyle.Fill;
            this.gaugeControl.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] {
            this.circularGauge1});
            this.gaugeControl.Location = new System.Drawing.Point(0, 0);
            this.gaugeControl.Name = "gaugeControl";
            this.gaugeControl.Size = new System.Drawing.Size(267, 284);
            this.gaugeControl.TabIndex = 0;
            // 
            // circularGauge1
            // 
            this.circularGauge1.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] {
            this.bkComponent});
            this.circularGauge1.Bounds = new System.Drawing.Rectangle(6, 6, 255, 272);
            this.circularGauge1.Labels.AddRange(new LabelComponent[] {
            this.mainLabel,
            this.mainLabelVal});
            this.circularGauge1.Name = "circularGauge1";
            this.circularGauge1.Needles.AddRange(new ArcScaleNeedleComponent[] {
            this.arcScaleNeedleComponent1});
            this.circularGauge1.Scales.AddRange(new ArcScaleComponent[] {
            this.mainArcScaleComponent});
            // 
            // bkComponent
            // 
            this.bkComponent.ArcScale = this.mainArcScaleComponent;
            this.bkComponent.Name = "bg1";
            this.bkComponent.ZOrder = 1000;
            // 
            // mainArcScaleComponent
            // 
            this.mainArcScaleComponent.AppearanceTickmarkText.TextBrush = new SolidBrushObject("Color:Black");
            this.mainArcScaleComponent.Center = new PointF2D(125F, 125F);
            this.mainArcScaleComponent.EndAngle = 60F;
            this.mainArcScaleComponent.MajorTickmark.FormatString = "{0:F0}";
            this.mainArcScaleComponent.MajorTickmark.ShapeType = (TickmarkShapeType)9;
            this.mainArcScaleComponent.MajorTickmark.TextOffset = 22F;
            this.mainArcScaleComponent.MajorTickmark.TextOrientation = (LabelOrientation)3;
            this.mainArcScaleComponent.MaxValue = 100F;
            this.mainArcScaleComponent.MinorTickCount = 4;
            this.mainArcScaleComponent.MinorTickmark.ShapeType = (TickmarkShapeType)4;
            this.mainArcScaleComponent.Name = "scale1";
            this.mainArcScaleComponent.RadiusX = 83F;
            this.mainArcScaleComponent.RadiusY = 83F;
            this.mainArcScaleComponent.StartAngle = -240F;
            // 
            // mainLabel
            // 
            this.mainLabel.AppearanceText.TextBrush = new SolidBrushObject("Color:Black");
            this.mainLabel.Name = "mainLabel";
            this.mainLabel.Position = new PointF2D(125F, 188F);
            this.mainLabel.Size = new System.Drawing.SizeF(125F, 35F);
            this.mainLabel.Text = "";
            this.mainLabel.ZOrder = -1001;
            // 
            // mainLabelVal
            // 
            this.mainLabelVal.AppearanceText.Format = new StringFormatObject(StringAlignment.Center, StringAlignment.Center, StringTrimming.None, StringFormatFlags.NoClip);
            this.mainLabelVal.AppearanceText.TextBrush = new SolidBrushObject("Color:Black");
            this.mainLabelVal.Name = "mainLabelVal";
            this.mainLabelVal.Position = new PointF2D(125F, 265F);
            this.mainLabelVal.Size = new System.Drawing.SizeF(150F, 30F);
            this.mainLabelVal.Text = "";
            this.mainLabelVal.ZOrder = -1001;
            // 
            // arcScaleNeedleComponent1
            // 
            this.arcScaleNeedleComponent1.ArcScale = this.mainArcScaleComponent;
            this.arcScaleNeedleComponent1.EndOffset = -25F;
            this.arcScaleNeedleComponent1.Name = "needle1";
            this.arcScaleNeedleComponent1.ShapeType = (NeedleShapeType)6;
            this.arcScaleNeedleComponent1.StartOffset = -21F;
            this.arcScaleNeedleComponent1.ZOrder = -50;
            // 
            // XFRatioGauge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.gaugeControl);
            this.Name = "XFRatioGauge";
            this.Size = new System.Drawing.Size(267, 284);
            ((System.ComponentModel.ISupportInitialize)(this.circularGauge1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bkComponent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainArcScaleComponent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLabelVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleNeedleComponent1)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
