/*
 * Once the host reports that data has loaded, this picks one of three overridable drawing hooks
 * from the saved ChartContent and then lets the Widget base finish. The hooks are empty here, so a
 * subclass supplies the drawing. Subclasses get merchandise sale statistics through the static
 * TadbirBaseChartControl method.
 */
using TELRANIX;
using LanvoVo;

namespace ValneLix
{
    /// <summary>
    /// Base of the multi-chart widget: its saved content settings and the dispatch from
    /// DataLoadFinished to the Show method of ChartContent.
    /// </summary>
    public class TadbirBaseMChartControl : Widget
    {
        /// <summary>
        /// نوع محتوای نمودار
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public LanvoVoTypes ChartContent { get; set; }

        [SerializeByDefaultProperty(true)]
        public int DiagramId { get; set; }

        [SerializeByDefaultProperty(true)]
        public int MerchId { get; set; }

        [SerializeByDefaultProperty(true)]
        public int[] SelectedMerchIdSet { get; set; }

        /// <summary>
        /// Empty here, so a content whose hook is not overridden draws nothing.
        /// </summary>
        protected virtual void ShowAccChart() { }
        protected virtual void ShowMerchPerformanceChart() { }
        protected virtual void ShowMerchSaleComparisonChart() { }

        public override void DataLoadFinished()
        {
            switch (ChartContent)
            {
                case LanvoVoTypes.Accounting:
                    ShowAccChart();
                    break;
                case LanvoVoTypes.MerchMonthPerformance:
                    ShowMerchPerformanceChart();
                    break;
                // Both comparison contents go to one hook. Any other ChartContent value runs no
                // hook, but base.DataLoadFinished still runs.
                case LanvoVoTypes.MerchsMonthSaleComparison:
                case LanvoVoTypes.MerchsMonthSaleAmntComparison:
                    ShowMerchSaleComparisonChart();
                    break;
            }
            base.DataLoadFinished();
        }

        protected double[] GetMerchSaleStats(int nMerchId, bool bAmount)
        {
            // Passes both arguments unchanged, so subclasses reach the statistics without naming
            // TadbirBaseChartControl.
            return TadbirBaseChartControl.GetMerchSaleStats(nMerchId, bAmount);
        }
    }
}
