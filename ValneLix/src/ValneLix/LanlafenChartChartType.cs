using System;

using DevExpress.XtraCharts;

namespace ValneLix {
    /// <summary>
    /// Represents the Chart control's diagram type.
    /// </summary>
    public class LanlafenChartChartType {
        /// <summary>
        /// Backing field for DevExpressViewType; it is assigned once, through the private setter,
        /// in the constructor.
        /// </summary>
        private ViewType devExpressViewType;
        /// <summary>
        /// Backing field for FriendlyName; it holds whatever string the constructor receives,
        /// including null, since nothing checks the argument.
        /// </summary>
        private string friendlyName;

        /// <summary>
        /// Initializes a new instance of the LanlafenChartChartType class.
        /// </summary>
        public LanlafenChartChartType(ViewType devType, string friendlyName) {
            // Assigns through the private setters, which only this constructor calls, so neither
            // value can change after construction.
            DevExpressViewType = devType;
            FriendlyName = friendlyName;
        }

        /// <summary>
        /// Returns the DevExpress View Type.
        /// </summary>
        public ViewType DevExpressViewType {
            get { return devExpressViewType; }
            private set { devExpressViewType = value; }
        }

        /// <summary>
        /// Returns the friendly view type name.
        /// </summary>
        public string FriendlyName {
            get { return friendlyName; }
            // Private, so outside code can read the label but never replace it on a shared
            // catalogue entry.
            private set { friendlyName = value; }
        }

        /// <summary>
        /// Returns the associated friendly name.
        /// </summary>
        /// <returns>A System.String containing the associated friendly name.</returns>
        public override string ToString() {
            // Returns the label rather than the class name, so the Bar entry prints its Persian
            // label. If the instance was built with a null name, this returns null.
            return FriendlyName;
        }

        /// <summary>
        /// Converts a DevExpress ViewType to a LanlafenChartChartType instance.
        /// </summary>
        /// <param name="e">A DevExpress ViewType value.</param>
        /// <returns>A DevExpress ViewType as a LanlafenChartChartType object.</returns>
        public static LanlafenChartChartType FromDevExpressViewType(ViewType e) {
            // Linear scan over the catalogue in declaration order, comparing enum values with ==.
            // The first entry whose ViewType matches is returned, and that is the shared instance
            // held in the array. As a result, two lookups of the same ViewType give the same
            // object. Because ChartTypes is a static field, its initializer has already run by the
            // time this loop reads it.
            foreach (LanlafenChartChartType type in ChartTypes)
                if (type.DevExpressViewType == e)
                    return type;
            // Reached when no entry carries the given ViewType, for instance an enum value left
            // out of the catalogue. Callers then get null rather than an exception and must check
            // for it before using the result.
            return null;
        }

        /// <summary>
        /// List of all avaiable chart types.
        /// </summary>
        public static LanlafenChartChartType[] ChartTypes = new[] { 
        new LanlafenChartChartType(ViewType.Bar, "میله\u200Cای"),
        new LanlafenChartChartType(ViewType.StackedBar, "میله\u200Cای پشته\u200Cای"),
        new LanlafenChartChartType(ViewType.FullStackedBar, "میله\u200Cای پشته\u200Cای - درصدی"),
        new LanlafenChartChartType(ViewType.Bar3D, "میله\u200Cای سه\u200Cبعدی"),
        new LanlafenChartChartType(ViewType.StackedBar3D, "میله\u200Cای پشته\u200Cای سه\u200Cبعدی"),
        new LanlafenChartChartType(ViewType.FullStackedBar3D, "میله\u200Cای پشته\u200Cای سه\u200Cبعدی -  درصدی"),
        new LanlafenChartChartType(ViewType.SideBySideStackedBar, "میله\u200Cای پشته\u200Cای - مجاور هم"),
        new LanlafenChartChartType(ViewType.SideBySideFullStackedBar, "میله\u200Cای پشته\u200Cای درصدی - مجاور هم"),
        new LanlafenChartChartType(ViewType.SideBySideStackedBar3D, "میله\u200Cای پشته\u200Cای سه بعدی - مجاور هم"),
        new LanlafenChartChartType(ViewType.SideBySideFullStackedBar3D, "میله\u200Cای پشته\u200Cای سه بعدی درصدی - مجاور هم"),
        new LanlafenChartChartType(ViewType.Point, "نقطه ای"),
        new LanlafenChartChartType(ViewType.Bubble, "حبابی"),
        new LanlafenChartChartType(ViewType.Line,"خطی"),
        new LanlafenChartChartType(ViewType.StackedLine,"خطی پشته\u200Cای"),
        new LanlafenChartChartType(ViewType.FullStackedLine, "خطی پشته\u200Cای - درصدی"),
        new LanlafenChartChartType(ViewType.StepLine,"خطی پله ای"),
        new LanlafenChartChartType(ViewType.StepLine3D,"خطی پله ای سه بعدی"),
        new LanlafenChartChartType(ViewType.ScatterLine, "خطی پراکنده"),
        new LanlafenChartChartType(ViewType.Line3D, "خطی سه\u200Cبعدی"),
        new LanlafenChartChartType(ViewType.StackedLine3D, "خطی پشته\u200Cای سه\u200Cبعدی"),
        new LanlafenChartChartType(ViewType.FullStackedLine3D, "خطی پشته\u200Cای سه\u200Cبعدی - درصدی"),
        new LanlafenChartChartType(ViewType.Spline, "نوار باریک"),
        new LanlafenChartChartType(ViewType.Spline3D, "نوار باریک سه بعدی"),
        new LanlafenChartChartType(ViewType.SwiftPlot, "نمودار سریع"),
        new LanlafenChartChartType(ViewType.Area, "سطحی"),
        new LanlafenChartChartType(ViewType.Area3D, "سطحی سه\u200Cبعدی"),
        new LanlafenChartChartType(ViewType.StackedArea, "سطحی پشته\u200Cای"),
        new LanlafenChartChartType(ViewType.StackedArea3D, "سطحی پشته\u200Cای سه بعدی"),
        new LanlafenChartChartType(ViewType.FullStackedArea, "سطحی پشته\u200Cای - درصدی"),
        new LanlafenChartChartType(ViewType.FullStackedArea3D, "سطحی پشته\u200Cای سه بعدی - درصدی"),
        new LanlafenChartChartType(ViewType.StepArea, "سطحی پله ای"),
        new LanlafenChartChartType(ViewType.StepArea3D, "سطحی پله ای سه بعدی"),
        new LanlafenChartChartType(ViewType.SplineArea, "سطحی نوار باریک"),
        new LanlafenChartChartType(ViewType.SplineArea3D, "سطحی نوار باریک سه بعدی"),
        new LanlafenChartChartType(ViewType.StackedSplineArea3D, "سطحی نوار باریک پشته ای سه بعدی"),
        new LanlafenChartChartType(ViewType.FullStackedSplineArea3D, "سطحی نوار باریک پشته ای سه بعدی - درصدی"),
        new LanlafenChartChartType(ViewType.StackedSplineArea, "سطحی نوار باریک پشته ای"),
        new LanlafenChartChartType(ViewType.FullStackedSplineArea, "سطحی نوار باریک پشته ای - درصدی"),
        new LanlafenChartChartType(ViewType.RangeBar,"میله ای دامنه ای"),
        new LanlafenChartChartType(ViewType.SideBySideRangeBar,"میله ای دامنه ای - مجاور هم"),
        new LanlafenChartChartType(ViewType.RangeArea, "سطحی دامنه ای"),
        new LanlafenChartChartType(ViewType.RangeArea3D, "سطحی دامنه ای سه بعدی"),
        new LanlafenChartChartType(ViewType.RadarPoint, "راداری نقطه ای"),
        new LanlafenChartChartType(ViewType.RadarLine, "راداری خطی"),
        new LanlafenChartChartType(ViewType.RadarArea, "راداری سطحی"),
        new LanlafenChartChartType(ViewType.Gantt, "گانت"),
        new LanlafenChartChartType(ViewType.SideBySideGantt, "گانت - مجاور هم"),
        new LanlafenChartChartType(ViewType.Doughnut, "دوناتی"),
        new LanlafenChartChartType(ViewType.Doughnut3D, "دوناتی سه بعدی"),
        new LanlafenChartChartType(ViewType.Pie, "دایره\u200Cای"),
        new LanlafenChartChartType(ViewType.Pie3D, "دایره ای سه بعدی"),
        new LanlafenChartChartType(ViewType.Funnel, "قیفی"),
        new LanlafenChartChartType(ViewType.Funnel3D, "قیفی سه بعدی")};
    }
}
