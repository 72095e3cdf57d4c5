/*
 * Draws Image into a new bitmap of Width by Height with bicubic interpolation. When a side is
 * zero, or when PreserveAspectRatio is set, that side is derived from the other.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TelreRo.Common;

public class ImageResize
{
    public Image Image { get; set; }
    public bool PreserveAspectRatio { get; set; }
    public int Width { get; set; }
    public int Height { get; set; }

    public Image GetThumbnail()
    {
        int w = Width, h = Height;
        // Zero for both sides keeps the original size. Otherwise Width takes priority, e.g. an
        // 800x600 image with Width 200 and Height 0 gives a height of round(600*200/800) = 150.
        if (w == 0 && h == 0) { w = Image.Width; h = Image.Height; }
        else if (h == 0 || (PreserveAspectRatio && w > 0)) h = (int)System.Math.Round(Image.Height * (double)w / Image.Width);
        else if (w == 0 || PreserveAspectRatio) w = (int)System.Math.Round(Image.Width * (double)h / Image.Height);
        // Each side is at least 1 pixel, because Bitmap rejects a zero size.
        var thumbnail = new Bitmap(System.Math.Max(w, 1), System.Math.Max(h, 1));
        using var g = Graphics.FromImage(thumbnail);
        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
        g.DrawImage(Image, 0, 0, thumbnail.Width, thumbnail.Height);
        return thumbnail;
    }
}
