// Stand-in for DevExpress.Drawing / DevExpress.Utils (written from the callers' use): fonts, margins, points.
using System;
using System.Drawing;

namespace DevExpress.Drawing
{
    [Flags] public enum DXFontStyle { Regular = 0, Bold = 1, Italic = 2, Underline = 4, Strikeout = 8 }

    public class DXFont
    {
        Font world;
        public DXFont(string familyName, float size, DXFontStyle style = DXFontStyle.Regular) { Name = familyName; Size = size; Style = style; }
        public string Name { get; }
        public float Size { get; }
        public DXFontStyle Style { get; }
        public bool Bold => (Style & DXFontStyle.Bold) != 0;
        public static implicit operator DXFont(Font f) => f == null ? null : new DXFont(f.Name, f.SizeInPoints, (DXFontStyle)(int)f.Style);
        // Font in 1/100 inch world units, so that it scales with the page drawing.
        public Font WorldFont => world ?? (world = new Font(Name, Size * 100f / 72f, (FontStyle)(int)Style, GraphicsUnit.World));
    }

    public class DXMargins
    {
        public DXMargins(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public static implicit operator DXMargins(System.Drawing.Printing.Margins m) => m == null ? null : new DXMargins(m.Left, m.Right, m.Top, m.Bottom);
    }
}

namespace DevExpress.Utils
{
    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }
}

namespace DevExpress.Data.Helpers { internal class Placeholder { } }
namespace DevExpress.XtraReports.Native { internal class Placeholder { } }
namespace DevExpress.XtraReports.Parameters { internal class Placeholder { } }
namespace DevExpress.XtraPrinting.BarCode { internal class Placeholder { } }
