// Stand-in for LotusAPI.MV.Image (outside library, see README): an image on System.Drawing.Bitmap.
// SKELETON: the MV helper completes this file.
using System;
using System.Drawing;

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

        public static Image FromFile(string path) => throw new NotImplementedException();
        public Bitmap ToBitmap() => throw new NotImplementedException();
        public void Dispose() { Bitmap?.Dispose(); Bitmap = null; }
    }
}
