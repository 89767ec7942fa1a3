namespace LanvoVo
{
    /// <summary>
    /// Only Accounting shares its number with LanlafenChartType; the others here are two lower.
    /// </summary>
    public enum LanvoVoTypes
    {
        Accounting,
        MerchMonthPerformance,
        MerchsMonthSaleComparison,
        MerchsMonthSaleAmntComparison
    }
}
