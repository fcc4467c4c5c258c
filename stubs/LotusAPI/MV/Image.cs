// Stand-in for LotusAPI.MV.Image (outside library, see README): an image on System.Drawing.Bitmap.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using LotusAPI.Math;

namespace LotusAPI.MV
{
    public class Image : IDisposable
    {
        /// <summary>The pixels; null for an empty image (a dropped frame).</summary>
        public Bitmap Bitmap { get; private set; }

        /// <summary>An empty image.</summary>
        public Image() { }
        /// <summary>Wraps bmp; the image owns it from then on.</summary>
        public Image(Bitmap bmp) { Bitmap = bmp; }

        public bool IsEmpty => Bitmap == null;
        public int Width => Bitmap?.Width ?? 0;
        public int Height => Bitmap?.Height ?? 0;

        /// <summary>
        /// Draws src into a new bitmap of the given size and format. Drawing needs a non-indexed
        /// target, so every copy here is 24 or 32 bpp.
        /// </summary>
        static Bitmap Copy(Bitmap src, int width, int height, PixelFormat format)
        {
            var dst = new Bitmap(width, height, format);
            using (var g = Graphics.FromImage(dst))
            {
                g.DrawImage(src, new Rectangle(0, 0, width, height));
            }
            return dst;
        }

        /// <summary>Loads a copy of the file, so the file is not kept open. Throws on failure.</summary>
        public static Image FromFile(string path)
        {
            using (var bmp = new Bitmap(path))
            {
                return new Image(Copy(bmp, bmp.Width, bmp.Height, PixelFormat.Format32bppArgb));
            }
        }

        /// <summary>Writes the image as PNG, replacing an existing file.</summary>
        public void Save(string path)
        {
            Bitmap.Save(path, ImageFormat.Png);
        }

        /// <summary>A deep copy.</summary>
        public object Clone()
        {
            if (IsEmpty) return new Image();
            return new Image(Copy(Bitmap, Width, Height, Bitmap.PixelFormat == PixelFormat.Format24bppRgb
                ? PixelFormat.Format24bppRgb : PixelFormat.Format32bppArgb));
        }

        /// <summary>A copy scaled to size.</summary>
        public Image Resize(Size size)
        {
            return new Image(Copy(Bitmap, size.Width, size.Height, PixelFormat.Format32bppArgb));
        }

        /// <summary>A new GDI bitmap with the pixels; null for an empty image.</summary>
        public Bitmap ToBitmap()
        {
            return IsEmpty ? null : Copy(Bitmap, Width, Height, PixelFormat.Format32bppArgb);
        }

        /// <summary>A 3-channel (24 bpp) colour copy.</summary>
        public Image ToBGR()
        {
            return IsEmpty ? new Image() : new Image(Copy(Bitmap, Width, Height, PixelFormat.Format24bppRgb));
        }

        /// <summary>Puts a 3-channel (24 bpp) colour copy of this image into dst; dst may be this image.</summary>
        public void ToBGR(Image dst)
        {
            if (IsEmpty) return;
            var bgr = Copy(Bitmap, Width, Height, PixelFormat.Format24bppRgb);
            dst.Bitmap?.Dispose();
            dst.Bitmap = bgr;
        }

        /// <summary>
        /// Text fontHeight px tall whose bottom-left corner is pos, on a box filled with back.
        /// </summary>
        public void DrawText(string text, int fontHeight, Point2f pos, Color fore, Color back)
        {
            if (IsEmpty) return;
            using (var g = Graphics.FromImage(Bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, fontHeight, GraphicsUnit.Pixel))
            using (var backBrush = new SolidBrush(back))
            using (var foreBrush = new SolidBrush(fore))
            {
                var topLeft = new PointF(pos.X, pos.Y - fontHeight);
                var size = g.MeasureString(text, font, topLeft, StringFormat.GenericTypographic);
                g.FillRectangle(backBrush, topLeft.X, topLeft.Y, size.Width, fontHeight);
                g.DrawString(text, font, foreBrush, topLeft, StringFormat.GenericTypographic);
            }
        }

        /// <summary>
        /// Text of one or more lines ('\n') with a black shadow; the first line's bottom-left corner
        /// is pos and each further line sits fontHeight px lower.
        /// </summary>
        public void DrawShadowText(string text, int fontHeight, Point2f pos, Color color)
        {
            if (IsEmpty) return;
            using (var g = Graphics.FromImage(Bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, fontHeight, GraphicsUnit.Pixel))
            using (var shadowBrush = new SolidBrush(Color.Black))
            using (var brush = new SolidBrush(color))
            {
                float y = pos.Y - fontHeight;
                foreach (var line in text.Split('\n'))
                {
                    g.DrawString(line, font, shadowBrush, pos.X + 1, y + 1, StringFormat.GenericTypographic);
                    g.DrawString(line, font, brush, pos.X, y, StringFormat.GenericTypographic);
                    y += fontHeight;
                }
            }
        }

        public void Dispose() { Bitmap?.Dispose(); Bitmap = null; }
    }
}
