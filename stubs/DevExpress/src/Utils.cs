// Stands in for DevExpress (DevExpress.Utils, and the DevExpress.XtraBars and DevExpress.XtraExport
// namespaces), which is not served here. Only what the project's code uses.
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False }

    public enum HorzAlignment { Center, Far }

    public enum VertAlignment { Center }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }
}

namespace DevExpress.XtraBars
{
    // Imported by TadbirXChartControl.cs, which uses nothing from it; the type only makes the namespace exist.
    public static class XtraBarsNamespace
    {
    }
}

namespace DevExpress.XtraExport
{
    // Imported by FRatioChart.cs, which uses nothing from it; the type only makes the namespace exist.
    public static class XtraExportNamespace
    {
    }
}

namespace DevExpress.Utils
{
    // Draws text line by line from the left, indented by the given level; what the plain controls of this
    // stand-in paint with.
    internal static class PlainText
    {
        internal static float Draw(Graphics g, string text, Font font, Brush brush, float y, int indent = 0)
        {
            foreach (string line in (text ?? "").Replace("\r", "").Split('\n'))
            {
                g.DrawString(line, font, brush, 2 + 20 * indent, y);
                y += font.GetHeight(g);
            }
            return y;
        }
    }
}
