/*
 * Numbers chart kinds 0 to 5 by order, and LanvoVoTypes shares only Accounting's number.
 */
namespace ValneLix
{
    public enum LanlafenChartType
    {
        Accounting,
        UserReportChart,
        FinancialRatioChart,
        MerchMonthPerformance,
        MerchsMonthSaleComparison,
        MerchsMonthSaleAmntComparison
    }
}
