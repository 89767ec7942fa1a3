using System.Drawing;

namespace DotNetPluginCommon
{
    /// <summary>
    /// Colour index of a financial ratio range, as GetFinancialRatioRangeInfo writes it. Empty
    /// means the range has no colour and is skipped.
    /// </summary>
    public enum FRRangeColor
    {
        Empty = 0,
        Red = 1,
        Orange = 2,
        Yellow = 3,
        Green = 4,
        Blue = 5
    }

    public static class FRRangeColorToDrawingColor
    {
        /// <summary>
        /// A range with no colour, or an index with no member, is drawn white.
        /// </summary>
        public static Color ToColor(this FRRangeColor rangeColor)
        {
            switch (rangeColor)
            {
                case FRRangeColor.Red: return Color.Red;
                case FRRangeColor.Orange: return Color.Orange;
                case FRRangeColor.Yellow: return Color.Yellow;
                case FRRangeColor.Green: return Color.Green;
                case FRRangeColor.Blue: return Color.Blue;
                default: return Color.White;
            }
        }
    }
}
