// Stands in for DevExpress.XtraGauges (DevExpress gauges), which is not served here. Only the types and members
// that the project's code uses. GaugeControl paints each circular gauge as text: its labels, its scales' range,
// their ranges (with a swatch of the range colour) and the needle value.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Base;
using DevExpress.XtraGauges.Win.Gauges.Circular;

namespace DevExpress.XtraGauges.Base
{
    public interface IGauge
    {
    }
}

namespace DevExpress.XtraGauges.Core.Base
{
    public struct PointF2D
    {
        internal readonly float X, Y;

        public PointF2D(float x, float y)
        {
            X = x;
            Y = y;
        }
    }
}

namespace DevExpress.XtraGauges.Core.Drawing
{
    public abstract class BrushObject
    {
    }

    public class SolidBrushObject : BrushObject
    {
        public SolidBrushObject(Color color)
        {
            Color = color;
        }

        // Takes the form "Color:Black" (a colour name or an HTML colour after the prefix).
        public SolidBrushObject(string value)
        {
            Color = ColorTranslator.FromHtml(value.Substring(value.IndexOf(':') + 1).Trim());
        }

        public Color Color { get; }
    }

    public class StringFormatObject
    {
        internal StringFormatObject()
        {
        }

        /// <summary>
        /// Alignment and lineAlignment are dropped in this stub, whereas DevExpress keeps them as
        /// the format's Alignment and LineAlignment.
        /// </summary>
        public StringFormatObject(StringAlignment alignment, StringAlignment lineAlignment, StringTrimming trimming, StringFormatFlags formatFlags)
        {
            Trimming = trimming;
            FormatFlags = formatFlags;
        }

        public StringFormatFlags FormatFlags { get; set; }
        public StringTrimming Trimming { get; set; }
    }
}

namespace DevExpress.XtraGauges.Core.Model
{
    // The three shape enums keep the order of XRatioConfig's lists (XAnalogConfig names BackgroundLayerShapeType
    // values by number in the same order); the dialogs walk each whole enum.
    public enum BackgroundLayerShapeType
    {
        Layered, Layered1, Layered2, Layered3, Layered4, Layered5, Layered6, Layered7, Layered8, Layered9, Layered10,
        Layered11, Layered12, Layered13, Layered14, Layered15, Layered16, Layered17, Layered18, Layered19, Layered20,
        Layered21, Layered22, Layered23, Layered24, Layered25, Layered26, Circular, Circular1, Circular2, Circular3,
        Circular4, Circular4_1, Circular5, Circular5_1, Circular6, Circular7, Circular8, Circular9, Circular10,
        Circular11, Circular12, Circular13, Circular14, Circular15, Circular16, Circular17, Circular18, Circular19,
        Circular20, Circular21, Circular22, Circular23, Circular24, Circular25, Circular26, Clock, WorldClock,
        System, HalfCircular, HalfCircular1, HalfCircular2, HalfCircular3, HalfCircular4, HalfCircular5,
        HalfCircular6, HalfCircular7, HalfCircular8, HalfCircular9, HalfCircular10, HalfCircular11, HalfCircular12,
        HalfCircular13, HalfCircular14, HalfCircular15, HalfCircular16, HalfCircular17, HalfCircular18,
        HalfCircular19, HalfCircular20, HalfCircular21, HalfCircular22, HalfCircular23, HalfCircular24,
        HalfCircular25, HalfCircular26, PanelMeter, QuadrantLeft, QuadrantLeft1, QuadrantLeft2, QuadrantLeft3,
        QuadrantLeft4, QuadrantLeft5, QuadrantLeft6, QuadrantLeft7, QuadrantLeft8, QuadrantLeft9, QuadrantLeft10,
        QuadrantLeft11, QuadrantLeft12, QuadrantLeft13, QuadrantLeft14, QuadrantLeft15, QuadrantLeft16,
        QuadrantLeft17, QuadrantLeft18, QuadrantLeft19, QuadrantLeft20, QuadrantLeft21, QuadrantLeft22,
        QuadrantLeft23, QuadrantLeft24, QuadrantLeft25, QuadrantLeft26, QuadrantRight, QuadrantRight1,
        QuadrantRight2, QuadrantRight3, QuadrantRight4, QuadrantRight5, QuadrantRight6, QuadrantRight7,
        QuadrantRight8, QuadrantRight9, QuadrantRight10, QuadrantRight11, QuadrantRight12, QuadrantRight13,
        QuadrantRight14, QuadrantRight15, QuadrantRight16, QuadrantRight17, QuadrantRight18, QuadrantRight19,
        QuadrantRight20, QuadrantRight21, QuadrantRight22, QuadrantRight23, QuadrantRight24, QuadrantRight25,
        QuadrantRight26, ThreeQuadrant, ThreeQuadrant1, ThreeQuadrant2, ThreeQuadrant3, ThreeQuadrant4,
        ThreeQuadrant5, ThreeQuadrant6, ThreeQuadrant7, ThreeQuadrant8, ThreeQuadrant9, ThreeQuadrant10,
        ThreeQuadrant11, ThreeQuadrant12, ThreeQuadrant13, ThreeQuadrant14, ThreeQuadrant15, ThreeQuadrant16,
        ThreeQuadrant17, ThreeQuadrant18, ThreeQuadrant19, ThreeQuadrant20, ThreeQuadrant21, ThreeQuadrant22,
        ThreeQuadrant23, ThreeQuadrant24, ThreeQuadrant25, ThreeQuadrant26, WideCircular1, WideCircular1_1,
        DoubleWideCircular2, DoubleWideCircular2_2, WideCircular3, WideCircular3_1, WideCircular4, WideCircular4_1,
        WideCircular5, WideCircular6, WideCircular6_1, WideCircular7, WideCircular7_1, WideCircular8,
        WideCircular8_1, WideCircular9, WideCircular9_1, WideCircular10, WideCircular11, WideCircular12,
        WideCircular12_1, WideCircular13, WideCircular13_1, WideCircular14, WideCircular14_1, WideCircular15
    }

    public enum TickmarkShapeType
    {
        Circular, Line, Dash, Rhombus, Circular1, Circular1_3, Circular1_1, Circular1_2, Circular2, Circular2_3,
        Circular2_1, Circular2_2, Circular3, Circular3_1, Circular4, Circular4_3, Circular4_1, Circular4_2,
        Circular5, Circular5_3, Circular5_1, Circular5_2, Circular6, Circular6_3, Circular6_1, Circular6_2,
        Circular6_4, Circular7, Circular7_3, Circular7_1, Circular7_2, Circular7_4, Circular8, Circular8_1,
        Circular9, Circular9_3, Circular9_1, Circular9_2, Circular9_4, Circular10, Circular10_1, Circular11,
        Circular11_3, Circular11_1, Circular11_2, Circular12, Circular12_3, Circular12_1, Circular12_2, Circular13,
        Circular13_3, Circular13_1, Circular13_2, Circular14, Circular14_3, Circular14_1, Circular14_2, Circular14_4,
        Circular15, Circular15_3, Circular15_1, Circular15_2, Circular15_4, Circular16, Circular16_3, Circular16_1,
        Circular16_2, Circular17, Circular17_1, Circular18, Circular18_1, Circular19, Circular19_1, Circular20,
        Circular20_1, Circular21, Circular21_1, Circular22, Circular22_1, Circular23, Circular23_1, Circular24,
        Circular24_1, Circular25, Circular25_1, Circular26, Circular26_1, Circular27, Circular27_1, Line1, Line1_3,
        Line2, Line2_1, Line3, Line3_1, Line4, Line4_1, Line5, Line5_1, Line6, Line6_1, Line6_4, Line7, Line7_1,
        Line7_4, Line8, Line8_1, Line8_4, Line9, Line9_1, Line9_4, Line10, Line10_1, Line10_4, Line11, Line11_1,
        Line11_4, Line12, Line12_3, Line12_1, Line12_2, Line13, Line13_3, Line14, Line14_1, Line15, Line15_4, Line16,
        Line16_1, Line17, Line17_1, Line18_1, Line18_1_1, Line18_1_2, Line18_1_3, Line19_1_1, Line19_1_2, Line20_1_1,
        Line20_1_2, Line21_1_1, Line21_1_2, Line22_1_1, Line22_1_2, Line23_1_1, Line23_1_2, Line24_1_1, Line24_1_2,
        Line25_1_1, Line25_1_2, Line26_1_1, Line26_1_2
    }

    public enum NeedleShapeType
    {
        DefaultFull, EightPointedStarFull, ArrowFull, ArrowOutline, BoardArrowFull, DoubleArrowOutline,
        WideArrowFull, BoardDoubleArrowOutline, FlatFull, PieceFull, PieceOutline, BoardPieceFull,
        PieceDoubleOutline, WidePieceFull, BoardPieceDoubleOutline, WedgeFull, WedgeOutline, BoardWedgeFull,
        WedgeDoubleOutline, WideWedgeFull, BoardWedgeDoubleOutline, FlatTriangleFull, ParallelShaftPuncturedFull,
        ArrowOutlinePunctured, RoundedShaftArrowFull, Baton, RoundedParallelShaftFull, Clock, HourHand, MinuteHand,
        SecondHand, BoardParallelShaftFull, TringleFull, PuntoTringleFull, ParallelFull, SwordOutline,
        ParallelOutline, ParallelDoubleOutline, ParallelShaftFull, ParallelShaftOutline, ParallelShaftDoubleOutline,
        ParallelShaftTriangleOutline, ParallelDoubleTriangleOutline, ParallelPunctured, ParallelShaftTriangle,
        ParallelShaftDoubleTriangle, ParallelDoubleTriangle
    }

    public enum LabelOrientation { Default, LeftToRight, BottomToTop, TopToBottom }

    public interface IRange
    {
        float ShapeOffset { get; set; }
    }

    public class ArcScaleRange : IRange
    {
        public float StartValue { get; set; }
        public float EndValue { get; set; }
        public float StartThickness { get; set; }
        public float EndThickness { get; set; }
        public float ShapeOffset { get; set; }
        public string Name { get; set; }
        public RangeAppearance AppearanceRange { get; } = new RangeAppearance();
    }

    public class RangeAppearance
    {
        public BrushObject ContentBrush { get; set; }
    }

    public class TextAppearance
    {
        public BrushObject TextBrush { get; set; }
        public Font Font { get; set; }
        public StringFormatObject Format { get; set; } = new StringFormatObject();
    }

    public class MinorTickmark
    {
        public TickmarkShapeType ShapeType { get; set; }
    }

    public class MajorTickmark : MinorTickmark
    {
        public string FormatString { get; set; } = "{0}";
        public float TextOffset { get; set; }
        public LabelOrientation TextOrientation { get; set; }
    }

    // Lets a gauge control repaint when a value it shows changes.
    internal static class GaugeChange
    {
        internal static event EventHandler Changed;

        internal static void Raise()
        {
            EventHandler handler = Changed;
            if (handler != null)
                handler(null, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraGauges.Win.Base
{
    public class LabelComponent : ISupportInitialize
    {
        private string text;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public TextAppearance AppearanceText { get; } = new TextAppearance();
        public string Name { get; set; }
        /// <summary>
        /// Position and Size are never read when painting in this stub, so labels just follow one
        /// another down the control, whereas DevExpress places each label at its position inside
        /// the gauge.
        /// </summary>
        public PointF2D Position { get; set; }
        public SizeF Size { get; set; }
        public int ZOrder { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value; GaugeChange.Raise(); }
        }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.Circular
{
    public class CircularGauge : DevExpress.XtraGauges.Base.IGauge, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
            GaugeChange.Raise();
        }

        public List<ArcScaleBackgroundLayerComponent> BackgroundLayers { get; } = new List<ArcScaleBackgroundLayerComponent>();
        /// <summary>
        /// Bounds is not used in this stub, so each gauge starts painting at the top left and
        /// several gauges overlap, whereas DevExpress lays out each gauge within its bounds.
        /// </summary>
        public Rectangle Bounds { get; set; }
        public List<LabelComponent> Labels { get; } = new List<LabelComponent>();
        public string Name { get; set; }
        public List<ArcScaleNeedleComponent> Needles { get; } = new List<ArcScaleNeedleComponent>();
        public List<ArcScaleComponent> Scales { get; } = new List<ArcScaleComponent>();

        internal void Paint(Graphics g, Font font, float y)
        {
            foreach (LabelComponent label in Labels)
                if (!string.IsNullOrEmpty(label.Text))
                    using (Brush text = new SolidBrush(TextColor(label.AppearanceText)))
                        y = PlainText.Draw(g, label.Text, label.AppearanceText.Font ?? font, text, y);
            foreach (ArcScaleComponent scale in Scales)
                using (Brush text = new SolidBrush(TextColor(scale.AppearanceTickmarkText)))
                {
                    Font scaleFont = scale.AppearanceTickmarkText.Font ?? font;
                    y = PlainText.Draw(g, scale.Name + ": " + scale.MinValue + " .. " + scale.MaxValue, scaleFont, text, y);
                    foreach (IRange r in scale.Ranges)
                    {
                        ArcScaleRange range = r as ArcScaleRange;
                        if (range == null)
                            continue;
                        SolidBrushObject brush = range.AppearanceRange.ContentBrush as SolidBrushObject;
                        if (brush != null)
                            using (Brush swatch = new SolidBrush(brush.Color))
                                g.FillRectangle(swatch, 4, y + 2, 10, scaleFont.GetHeight(g) - 4);
                        y = PlainText.Draw(g, range.Name + ": " + range.StartValue + " .. " + range.EndValue, scaleFont, text, y, 1);
                    }
                    foreach (ArcScaleNeedleComponent needle in Needles)
                        if (needle.ArcScale == scale)
                            y = PlainText.Draw(g, needle.Name + ": " + string.Format(scale.MajorTickmark.FormatString, scale.Value), scaleFont, text, y);
                }
        }

        private static Color TextColor(TextAppearance appearance)
        {
            SolidBrushObject brush = appearance.TextBrush as SolidBrushObject;
            return brush == null ? Color.Black : brush.Color;
        }
    }

    public class ArcScaleBackgroundLayerComponent : ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public ArcScaleComponent ArcScale { get; set; }
        public string Name { get; set; }
        public int ZOrder { get; set; }
        public BackgroundLayerShapeType ShapeType { get; set; }
    }

    public class ArcScaleComponent : ISupportInitialize
    {
        private float minValue, maxValue = 100, value;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public TextAppearance AppearanceTickmarkText { get; } = new TextAppearance();
        public PointF2D Center { get; set; }
        public float StartAngle { get; set; }
        public float EndAngle { get; set; }
        public float RadiusX { get; set; }
        public float RadiusY { get; set; }
        public int MajorTickCount { get; set; }
        public int MinorTickCount { get; set; }
        public string Name { get; set; }
        public MajorTickmark MajorTickmark { get; } = new MajorTickmark();
        public MinorTickmark MinorTickmark { get; } = new MinorTickmark();
        public List<IRange> Ranges { get; } = new List<IRange>();

        public float MinValue
        {
            get { return minValue; }
            set { minValue = value; GaugeChange.Raise(); }
        }

        public float MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; GaugeChange.Raise(); }
        }

        public float Value
        {
            get { return value; }
            set { this.value = value; GaugeChange.Raise(); }
        }
    }

    public class ArcScaleNeedleComponent : ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public ArcScaleComponent ArcScale { get; set; }
        public float StartOffset { get; set; }
        public float EndOffset { get; set; }
        public string Name { get; set; }
        public NeedleShapeType ShapeType { get; set; }
        public int ZOrder { get; set; }
    }
}

namespace DevExpress.XtraGauges.Win
{
    public class GaugeControl : Control
    {
        public GaugeControl()
        {
            ResizeRedraw = true;
            GaugeChange.Changed += OnGaugeChanged;
        }

        public List<DevExpress.XtraGauges.Base.IGauge> Gauges { get; } = new List<DevExpress.XtraGauges.Base.IGauge>();

        private void OnGaugeChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated)
                Invalidate();
        }

        /// <summary>
        /// Only text is drawn here, and angles, radii, tick marks, needle shapes and background
        /// layers are ignored, whereas DevExpress renders the gauge graphically from them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (DevExpress.XtraGauges.Base.IGauge gauge in Gauges)
                if (gauge is CircularGauge)
                    ((CircularGauge)gauge).Paint(e.Graphics, Font, 2);
        }

        protected override void Dispose(bool disposing)
        {
            GaugeChange.Changed -= OnGaugeChanged;
            base.Dispose(disposing);
        }
    }
}
