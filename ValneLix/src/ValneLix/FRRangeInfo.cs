/*
 * Plain data holder pairing float lower and upper bounds with a range color.
 */
namespace ValneLix
{
    public class FRRangeInfo
    {
        public float MinValue;
        public float MaxValue;

        public DotNetPluginCommon.FRRangeColor RangeColor;
    }
}
