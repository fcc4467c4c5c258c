// Stand-in for LotusAPI.MV.SealerDetector_Segment (outside library, see README): one bead width measured by SealerDetector.
using System.Drawing;
using LotusAPI.Math;

namespace LotusAPI.MV
{
    /// <summary>
    /// One step of a region's line: it ends at Position (fraction 0..1 of the line) and the bead
    /// measured there is Length px wide.
    /// </summary>
    public class SealerDetector_Segment
    {
        public float Position { get; }
        public float Length { get; }

        public SealerDetector_Segment(float position, float length)
        {
            Position = position;
            Length = length;
        }

        /// <summary>
        /// Fills the step of roi's line that ends at Position (step px long), Length px across and
        /// centred on the line, with a half-transparent color so the bead stays visible.
        /// </summary>
        public void Draw(Image img, RectangleRegion roi, Color color, int step)
        {
            var d = roi.DirectionVector;
            var n = roi.NormalVector;
            float end = Position * roi.Height;
            float start = System.Math.Max(0, end - step);
            var h = (n * (Length / 2)).ToPoint2f();
            Point2f a = roi.P1 + (d * start).ToPoint2f(), b = roi.P1 + (d * end).ToPoint2f();
            Point2f[] q = { a + h, b + h, b - h, a - h };
            using (var g = Graphics.FromImage(img.Bitmap))
            using (var brush = new SolidBrush(Color.FromArgb(96, color)))
            {
                g.FillPolygon(brush, System.Array.ConvertAll(q, p => new PointF(p.X, p.Y)));
            }
        }
    }
}
