// Stands in for DevExpress.XtraCharts (DevExpress charts), which is not served here. Only the types and members
// that the project's code uses, with the inheritance its assignments rely on. ChartControl paints what it holds
// as text: its titles, then each series' name and view, then its points as "argument: values".
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    // Alphabetical: the code gives no evidence of the original numbers (saved layouts store them as int).
    public enum ViewType
    {
        Area,
        Area3D,
        Bar,
        Bar3D,
        Bubble,
        Doughnut,
        Doughnut3D,
        FullStackedArea,
        FullStackedArea3D,
        FullStackedBar,
        FullStackedBar3D,
        FullStackedLine,
        FullStackedLine3D,
        FullStackedSplineArea,
        FullStackedSplineArea3D,
        Funnel,
        Funnel3D,
        Gantt,
        Line,
        Line3D,
        ManhattanBar,
        Pie,
        Pie3D,
        Point,
        RadarArea,
        RadarLine,
        RadarPoint,
        RangeArea,
        RangeArea3D,
        RangeBar,
        ScatterLine,
        SideBySideFullStackedBar,
        SideBySideFullStackedBar3D,
        SideBySideGantt,
        SideBySideRangeBar,
        SideBySideStackedBar,
        SideBySideStackedBar3D,
        Spline,
        Spline3D,
        SplineArea,
        SplineArea3D,
        StackedArea,
        StackedArea3D,
        StackedBar,
        StackedBar3D,
        StackedLine,
        StackedLine3D,
        StackedSplineArea,
        StackedSplineArea3D,
        StepArea,
        StepArea3D,
        StepLine,
        StepLine3D,
        Stock,
        SwiftPlot
    }

    public enum NumericFormat { Number }

    public enum PieExplodeMode { UsePoints }

    public enum ResolveOverlappingMode { Default }

    public class ChartControl : Control, ISupportInitialize
    {
        /// <summary>
        /// Unlike the DevExpress ChartControl, which keeps its series in its Series collection,
        /// this stub holds them only in this array, read and replaced through SeriesSerializable;
        /// setting null leaves it empty and repaints.
        /// </summary>
        private Series[] series = new Series[0];

        public ChartControl()
        {
            ResizeRedraw = true;
        }

        public Series[] SeriesSerializable
        {
            get { return series; }
            set { series = value ?? new Series[0]; Invalidate(); }
        }

        /// <summary>
        /// A plain List here, where the library uses its own title collection type.
        /// </summary>
        public List<ChartTitle> Titles { get; } = new List<ChartTitle>();
        public DefaultBoolean ToolTipEnabled { get; set; }
        public Diagram Diagram { get; set; }
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();
        public SmallChartText SmallChartText { get; } = new SmallChartText();
        public CrosshairOptions CrosshairOptions { get; } = new CrosshairOptions();

        // Calls may nest or be unbalanced (the callers call BeginInit twice before one EndInit).
        public void BeginInit()
        {
        }

        /// <summary>
        /// Only repaints; the library's EndInit also ends the update that BeginInit suspended, and
        /// this stub never suspends.
        /// </summary>
        public void EndInit()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float y = 2;
            using (Brush brush = new SolidBrush(ForeColor))
            {
                foreach (ChartTitle title in Titles)
                    y = PlainText.Draw(e.Graphics, title.Text, title.Font ?? Font, brush, y);
                foreach (Series s in series)
                {
                    // A PieSeriesView series named Sales is headed "Sales (Pie)", and a series
                    // with no view just "Sales".
                    string view = s.View == null ? "" : " (" + s.View.GetType().Name.Replace("SeriesView", "") + ")";
                    y = PlainText.Draw(e.Graphics, s.Name + view, Font, brush, y);
                    string format = ValueFormat(s);
                    foreach (SeriesPoint p in s.Points)
                    {
                        string[] values = new string[p.Values.Length];
                        for (int i = 0; i < values.Length; i++)
                            values[i] = p.Values[i].ToString(format);
                        y = PlainText.Draw(e.Graphics, p.Argument + ": " + string.Join(", ", values), Font, brush, y, 1);
                    }
                }
            }
        }

        // Values are shown with the pie label's numeric options, else with the value axis' ones.
        private string ValueFormat(Series s)
        {
            NumericOptions options = null;
            PieSeriesLabel pieLabel = s.Label as PieSeriesLabel;
            if (pieLabel != null && pieLabel.PointOptions != null)
                options = pieLabel.PointOptions.ValueNumericOptions;
            else if (Diagram is XYDiagram)
                options = ((XYDiagram)Diagram).AxisY.NumericOptions;
            else if (Diagram is XYDiagram3D)
                options = ((XYDiagram3D)Diagram).AxisY.NumericOptions;
            // Precision 2 gives "N2", so 1234.5 shows as 1,234.50 in an English culture; with no
            // options found, the general format "G" prints 1234.5.
            return options == null ? "G" : "N" + options.Precision;
        }
    }

    public class SmallChartText
    {
        public string Text { get; set; }
    }

    public class CrosshairOptions
    {
        public Color ArgumentLineColor { get; set; }
    }

    public class SeriesBase
    {
        public SeriesLabelBase Label { get; set; }
    }

    public class Series : SeriesBase
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public SeriesViewBase View { get; set; }
        public string CrosshairLabelPattern { get; set; }
        public string Name { get; set; }
        public List<SeriesPoint> Points { get; } = new List<SeriesPoint>();
        public bool SynchronizePointOptions { get; set; }
        public PointOptions LegendPointOptions { get; set; }
    }

    public class SeriesPoint
    {
        /// <summary>
        /// Internal fields read only by the painting, whereas the library's SeriesPoint exposes
        /// Argument and Values as public properties.
        /// </summary>
        internal readonly string Argument;
        internal readonly double[] Values;

        // Each value must convert to a number; a DBNull or a non-numeric text throws, as the callers expect.
        public SeriesPoint(string argument, object[] values)
        {
            Argument = argument;
            Values = new double[values.Length];
            for (int i = 0; i < values.Length; i++)
                Values[i] = Convert.ToDouble(values[i]);
        }
    }

    public class Diagram
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class XYDiagram : Diagram
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class XYDiagram3D : Diagram
    {
        public Axis3D AxisX { get; } = new Axis3D();
        public Axis3D AxisY { get; } = new Axis3D();
        public string RotationMatrixSerializable { get; set; }
        public bool RuntimeRotation { get; set; }
        public bool RuntimeZooming { get; set; }
        public bool RuntimeScrolling { get; set; }
        public int ZoomPercent { get; set; } = 100;
    }

    public class SimpleDiagram : Diagram
    {
        public bool EqualPieSize { get; set; }
        public int LabelsResolveOverlappingMinIndent { get; set; }
    }

    public class AxisBase
    {
        public AxisRange Range { get; } = new AxisRange();
        public NumericOptions NumericOptions { get; } = new NumericOptions();
    }

    public class Axis : AxisBase
    {
        public string VisibleInPanesSerializable { get; set; }
        public CrosshairAxisLabelOptions CrosshairAxisLabelOptions { get; } = new CrosshairAxisLabelOptions();
    }

    public class Axis3D : AxisBase
    {
    }

    public class AxisRange
    {
        public bool SideMarginsEnabled { get; set; }
        public AxisScrollingRange ScrollingRange { get; } = new AxisScrollingRange();
    }

    public class AxisScrollingRange
    {
        public bool SideMarginsEnabled { get; set; }
    }

    public class NumericOptions
    {
        public NumericFormat Format { get; set; }
        public int Precision { get; set; } = 2;
    }

    public class CrosshairAxisLabelOptions
    {
        public Color BackColor { get; set; }
    }

    public class SeriesLabelBase
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public bool LineVisible { get; set; }
    }

    public class SideBySideBarSeriesLabel : SeriesLabelBase
    {
    }

    public class PieSeriesLabel : SeriesLabelBase
    {
        public PointOptions PointOptions { get; set; }
        public ResolveOverlappingMode ResolveOverlappingMode { get; set; }
    }

    public class PointOptions
    {
        public string Pattern { get; set; }
        public NumericOptions ValueNumericOptions { get; } = new NumericOptions();
    }

    public class PiePointOptions : PointOptions
    {
        public PercentOptions PercentOptions { get; } = new PercentOptions();
    }

    public class PercentOptions
    {
        public bool ValueAsPercent { get; set; }
    }

    public class ChartTitle
    {
        public Font Font { get; set; }
        public string Text { get; set; }
        public bool WordWrap { get; set; }
        public int MaxLineCount { get; set; }
    }

    public class SeriesTitle
    {
        public string Text { get; set; }
        public bool Visible { get; set; }
    }

    public class SeriesViewBase
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class TransparentSeriesViewBase : SeriesViewBase
    {
        public byte Transparency { get; set; }
    }

    public class PieSeriesViewBase : SeriesViewBase
    {
        public List<SeriesTitle> Titles { get; } = new List<SeriesTitle>();
    }

    public class PieSeriesView : PieSeriesViewBase
    {
        public PieExplodeMode ExplodeMode { get; set; }
        public bool RuntimeExploding { get; set; }
    }

    public class DoughnutSeriesView : PieSeriesView
    {
    }

    public class Pie3DSeriesView : PieSeriesViewBase
    {
    }

    public class Doughnut3DSeriesView : Pie3DSeriesView
    {
    }

    public class Area3DSeriesView : TransparentSeriesViewBase
    {
    }

    public class AreaSeriesView : TransparentSeriesViewBase
    {
    }

    public class BubbleSeriesView : TransparentSeriesViewBase
    {
    }

    public class FullStackedArea3DSeriesView : TransparentSeriesViewBase
    {
    }

    public class FullStackedAreaSeriesView : TransparentSeriesViewBase
    {
    }

    public class FullStackedBar3DSeriesView : TransparentSeriesViewBase
    {
    }

    public class FullStackedBarSeriesView : TransparentSeriesViewBase
    {
    }

    public class FullStackedLine3DSeriesView : TransparentSeriesViewBase
    {
    }

    public class FullStackedSplineArea3DSeriesView : TransparentSeriesViewBase
    {
    }

    public class FullStackedSplineAreaSeriesView : TransparentSeriesViewBase
    {
    }

    public class Line3DSeriesView : TransparentSeriesViewBase
    {
    }

    public class ManhattanBarSeriesView : TransparentSeriesViewBase
    {
    }

    public class OverlappedRangeBarSeriesView : TransparentSeriesViewBase
    {
    }

    public class RangeArea3DSeriesView : TransparentSeriesViewBase
    {
    }

    public class RangeAreaSeriesView : TransparentSeriesViewBase
    {
    }

    public class SideBySideBar3DSeriesView : TransparentSeriesViewBase
    {
    }

    public class SideBySideBarSeriesView : TransparentSeriesViewBase
    {
    }

    public class SideBySideFullStackedBar3DSeriesView : TransparentSeriesViewBase
    {
    }

    public class SideBySideFullStackedBarSeriesView : TransparentSeriesViewBase
    {
    }

    public class SideBySideRangeBarSeriesView : TransparentSeriesViewBase
    {
    }

    public class SideBySideStackedBar3DSeriesView : TransparentSeriesViewBase
    {
    }

    public class SideBySideStackedBarSeriesView : TransparentSeriesViewBase
    {
    }

    public class Spline3DSeriesView : TransparentSeriesViewBase
    {
    }

    public class SplineArea3DSeriesView : TransparentSeriesViewBase
    {
    }

    public class SplineAreaSeriesView : TransparentSeriesViewBase
    {
    }

    public class StackedArea3DSeriesView : TransparentSeriesViewBase
    {
    }

    public class StackedAreaSeriesView : TransparentSeriesViewBase
    {
    }

    public class StackedBar3DSeriesView : TransparentSeriesViewBase
    {
    }

    public class StackedBarSeriesView : TransparentSeriesViewBase
    {
    }

    public class StackedLine3DSeriesView : TransparentSeriesViewBase
    {
    }

    public class StackedSplineArea3DSeriesView : TransparentSeriesViewBase
    {
    }

    public class StackedSplineAreaSeriesView : TransparentSeriesViewBase
    {
    }

    public class StepArea3DSeriesView : TransparentSeriesViewBase
    {
    }

    public class StepAreaSeriesView : TransparentSeriesViewBase
    {
    }

    public class StepLine3DSeriesView : TransparentSeriesViewBase
    {
    }

    public class FullStackedLineSeriesView : SeriesViewBase
    {
    }

    public class Funnel3DSeriesView : SeriesViewBase
    {
    }

    public class FunnelSeriesView : SeriesViewBase
    {
    }

    public class LineSeriesView : SeriesViewBase
    {
    }

    public class OverlappedGanttSeriesView : SeriesViewBase
    {
    }

    public class PointSeriesView : SeriesViewBase
    {
    }

    public class RadarAreaSeriesView : SeriesViewBase
    {
    }

    public class RadarLineSeriesView : SeriesViewBase
    {
    }

    public class RadarPointSeriesView : SeriesViewBase
    {
    }

    public class ScatterLineSeriesView : SeriesViewBase
    {
    }

    public class SideBySideGanttSeriesView : SeriesViewBase
    {
    }

    public class SplineSeriesView : SeriesViewBase
    {
    }

    public class StackedLineSeriesView : SeriesViewBase
    {
    }

    public class StepLineSeriesView : SeriesViewBase
    {
    }

    public class StockSeriesView : SeriesViewBase
    {
    }

    public class SwiftPlotSeriesView : SeriesViewBase
    {
    }
}
