/*
 * Lists four date periods, numbered 0 to 3 from Daily to Seasonly.
 */
namespace ValneLix
{
    public enum URHorzDatePeriod
    {
        Daily,
        Weekly,
        Monthly,
        Seasonly
    }
}
