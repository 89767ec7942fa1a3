/*
 * Shows the current time of one chosen time zone as an analog clock built from a DevExpress
 * circular gauge. The saved settings are the zone (stored by its id), the name-label flag and the
 * background shape. When the host reports data loaded, the needles are set once, and a one-second
 * timer then keeps calling the same update. The config dialog edits this live widget, and
 * DoConfigDialog puts the three settings back unless the dialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TELRANIX;
using TELRANIX.Attributes;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using DevExpress.XtraGauges.Win.Base;
using DevExpress.XtraGauges.Win;

namespace XAnalogClock
{
    [WidgetName("ساعت عقربه ای")]
    [Description("نمایش ساعت جاری در منطقه زمانی دلخواه")]
    [DefaultWidthAttribute(287), DefaultHeightAttribute(313)]
    [WidgetIsFinal(true)]
    [SerializeByDefaultWidget(false)]
    [WidgetImage(typeof(XAnalogClock), "XAnalogClock.Properties.Resources", "xclock")]
    public class XAnalogClock : Widget
    {
        private GaugeControl gaugeControl;
        private CircularGauge circularGauge1;
        private ArcScaleBackgroundLayerComponent bkComponent;
        private ArcScaleComponent scaleHours;
        private ArcScaleComponent scaleMinutes;
        private ArcScaleComponent scaleSeconds;
        private ArcScaleNeedleComponent needleHours;
        private ArcScaleNeedleComponent needleMinutes;
        private ArcScaleNeedleComponent needleSeconds;
        private LabelComponent lblZoneName;
        /// <summary>
        /// Created with the components container in InitializeComponent, so Dispose releases it
        /// with the rest.
        /// </summary>
        private Timer timerClock;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The zones offered by the config dialog, which lists and matches them by DisplayName.
        /// </summary>
        public static TimeZoneInfo[] TimeInfo = TimeZoneInfo.GetSystemTimeZones().ToArray();

        public XAnalogClock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The machine's local zone until a saved id or the dialog replaces it.
        /// </summary>
        private TimeZoneInfo _TimeZone = TimeZoneInfo.Local;
        public TimeZoneInfo TimeZone
        {
            get { return _TimeZone; }
            set { _TimeZone = value; }
        }

        /// <summary>
        /// TimeZone saved by its id, since the serializer does not take a TimeZoneInfo.
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public string TimeZoneId
        {
            get { return _TimeZone.Id; }
            // FindSystemTimeZoneById throws for an id the system does not know and for null, so
            // loading a layout whose zone is missing on this machine fails here.
            set { _TimeZone = TimeZoneInfo.FindSystemTimeZoneById(value); }
        }

        /// <summary>
        /// 1 shows the zone's name under the needles.
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public int CheckName { get; set; }

        [SerializeByDefaultProperty(true)]
        public BackgroundLayerShapeType BkDesignClock
        {
            get
            {
                // The shape lives on the background layer itself, so bkComponent must already
                // exist from InitializeComponent before any get or set.
                return bkComponent.ShapeType;
            }
            set
            {
                bkComponent.ShapeType = value;
            }
        }

        /// <summary>
        /// Empty: the clock has no data to load and reads only the system clock.
        /// </summary>
        public override void BeginLoadData()
        {
        }

        public override void DataLoadFinished()
        {
            base.DataLoadFinished();
            ShowTime();
            // ShowTime runs first so the needles are right at once, not only after the first
            // one-second tick.
            timerClock.Start();
        }

        /// <summary>
        /// The dialog writes every change to this clock at once, so the settings are put back on
        /// cancel.
        /// </summary>
        public override bool DoConfigDialog()
        {
            TimeZoneInfo _timeZone = TimeZone;
            int _checkName = CheckName;
            BackgroundLayerShapeType _bkDesign = BkDesignClock;

            XAnalogConfig c = new XAnalogConfig(this);
            // Any result but OK, including closing the dialog, is treated as cancel.
            if (c.ShowDialog() != DialogResult.OK)
            {
                TimeZone = _timeZone;
                CheckName = _checkName;
                BkDesignClock = _bkDesign;
                // Redraws with the restored zone and label, since the dialog may have shown
                // another zone.
                ShowTime();
                return false;
            }
            ShowTime();
            return true;
        }

        /// <summary>
        /// Moves the needles to the current time of the chosen zone.
        /// </summary>
        void ShowTime()
        {
            // Converting from UtcNow applies the zone's own rules, daylight saving included.
            DateTime now = TimeZoneInfo.ConvertTime(DateTime.UtcNow, TimeZone);
            // Fractions let the hands sit between marks: at 15:30:45 the hour scale gets 3 + 30/60
            // = 3.5, the minute scale 30 + 45/60 = 30.75, and the second scale 45. Midnight and
            // noon both give 0, the same point as 12 on the full-circle 0 to 12 scale.
            scaleHours.Value = now.Hour % 12 + now.Minute / 60F;
            scaleMinutes.Value = now.Minute + now.Second / 60F;
            scaleSeconds.Value = now.Second;
            // Any value other than 1 hides the name by emptying the label.
            lblZoneName.Text = (CheckName == 1) ? TimeZone.DisplayName : "";
        }

        void timerClock_Tick(object sender, EventArgs e)
        {
            ShowTime();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns timerClock, so this also disposes the timer and ends its ticks.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three scales over the full circle, starting at 12 o'clock: hours 0 to 12 with its
        /// ticks, minutes and seconds 0 to 60, one needle each.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gaugeControl = new GaugeControl();
            this.circularGauge1 = new CircularGauge();
            this.bkComponent = new ArcScaleBackgroundLayerComponent();
            this.scaleHours = new ArcScaleComponent();
            this.scaleMinutes = new ArcScaleComponent();
            this.scaleSeconds = new ArcScaleComponent();
            this.needleHours = new ArcScaleNeedleComponent();
            this.needleMinutes = new ArcScaleNeedleComponent();
            this.needleSeconds = new ArcScaleNeedleComponent();
            this.lblZoneName = new LabelComponent();
            this.timerClock = new Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.circularGauge1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bkComponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.needleHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.needleMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.needleSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZoneName)).BeginInit();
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
            this.lblZoneName});
            this.circularGauge1.Name = "circularGauge1";
            this.circularGauge1.Needles.AddRange(new ArcScaleNeedleComponent[] {
            this.needleHours,
            this.needleMinutes,
            this.needleSeconds});
            this.circularGauge1.Scales.AddRange(new ArcScaleComponent[] {
            this.scaleHours,
            this.scaleMinutes,
            this.scaleSeconds});
            // 
            // bkComponent
            // 
            this.bkComponent.ArcScale = this.scaleHours;
            this.bkComponent.Name = "bg1";
            this.bkComponent.ShapeType = (BackgroundLayerShapeType)56;
            this.bkComponent.ZOrder = 1000;
            // 
            // scaleHours
            // 
            this.scaleHours.Center = new PointF2D(125F, 125F);
            this.scaleHours.StartAngle = -90F;
            this.scaleHours.EndAngle = 270F;
            this.scaleHours.MaxValue = 12F;
            this.scaleHours.MajorTickCount = 13;
            this.scaleHours.MinorTickCount = 4;
            this.scaleHours.Name = "scaleHours";
            this.scaleHours.RadiusX = 100F;
            this.scaleHours.RadiusY = 100F;
            // 
            // scaleMinutes
            // 
            this.scaleMinutes.Center = new PointF2D(125F, 125F);
            this.scaleMinutes.StartAngle = -90F;
            this.scaleMinutes.EndAngle = 270F;
            this.scaleMinutes.MaxValue = 60F;
            this.scaleMinutes.Name = "scaleMinutes";
            this.scaleMinutes.RadiusX = 100F;
            this.scaleMinutes.RadiusY = 100F;
            // 
            // scaleSeconds
            // 
            this.scaleSeconds.Center = new PointF2D(125F, 125F);
            this.scaleSeconds.StartAngle = -90F;
            this.scaleSeconds.EndAngle = 270F;
            this.scaleSeconds.MaxValue = 60F;
            this.scaleSeconds.Name = "scaleSeconds";
            this.scaleSeconds.RadiusX = 100F;
            this.scaleSeconds.RadiusY = 100F;
            // 
            // needleHours
            // 
            this.needleHours.ArcScale = this.scaleHours;
            this.needleHours.EndOffset = -40F;
            this.needleHours.Name = "needleHours";
            this.needleHours.ShapeType = NeedleShapeType.HourHand;
            this.needleHours.ZOrder = -50;
            // 
            // needleMinutes
            // 
            this.needleMinutes.ArcScale = this.scaleMinutes;
            this.needleMinutes.EndOffset = -15F;
            this.needleMinutes.Name = "needleMinutes";
            this.needleMinutes.ShapeType = NeedleShapeType.MinuteHand;
            this.needleMinutes.ZOrder = -60;
            // 
            // needleSeconds
            // 
            this.needleSeconds.ArcScale = this.scaleSeconds;
            this.needleSeconds.EndOffset = -5F;
            this.needleSeconds.Name = "needleSeconds";
            this.needleSeconds.ShapeType = NeedleShapeType.SecondHand;
            this.needleSeconds.ZOrder = -70;
            // 
            // lblZoneName
            // 
            this.lblZoneName.Name = "lblZoneName";
            this.lblZoneName.Position = new PointF2D(125F, 175F);
            this.lblZoneName.Size = new System.Drawing.SizeF(150F, 30F);
            this.lblZoneName.Text = "";
            this.lblZoneName.ZOrder = -1001;
            // 
            // timerClock
            // 
            this.timerClock.Interval = 1000;
            this.timerClock.Tick += new EventHandler(this.timerClock_Tick);
            // 
            // XAnalogClock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.gaugeControl);
            this.Name = "XAnalogClock";
            this.Size = new System.Drawing.Size(267, 284);
            ((System.ComponentModel.ISupportInitialize)(this.circularGauge1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bkComponent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.needleHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.needleMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.needleSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZoneName)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
