// Stand-in for LotusAPI.MV.RectangleRegion (outside library, see README): a rotated rectangle around a centre line.
using System.Drawing;
using LotusAPI.Math;

namespace LotusAPI.MV
{
    /// <summary>
    /// A rectangle laid along the centre line P1→P2 (image px), Width px across it. Height is the
    /// length of the line.
    /// </summary>
    public class RectangleRegion : IJsonSerializable
    {
        public Point2f P1 { get; set; }
        public Point2f P2 { get; set; }
        public float Width { get; set; }

        public float Height => (float)Point2f.Norm(P2 - P1);

        /// <summary>Unit vector from P1 to P2; zero while P1 and P2 coincide.</summary>
        public Vector2d DirectionVector
        {
            get
            {
                var d = P2 - P1;
                double len = Point2f.Norm(d);
                return len > 0 ? new Vector2d(d.X / len, d.Y / len) : new Vector2d(0, 0);
            }
        }

        /// <summary>DirectionVector turned by 90 degrees.</summary>
        public Vector2d NormalVector
        {
            get
            {
                var d = DirectionVector;
                return new Vector2d(-d.Y, d.X);
            }
        }

        /// <summary>True when p lies inside the rotated rectangle (edges included).</summary>
        public bool Contains(Point2f p)
        {
            var d = DirectionVector;
            var n = NormalVector;
            var v = p - P1;
            double along = v.X * d.X + v.Y * d.Y;
            double across = v.X * n.X + v.Y * n.Y;
            return along >= 0 && along <= Height && System.Math.Abs(across) <= Width / 2;
        }

        /// <summary>The corners: P1 side, then P2 side.</summary>
        PointF[] Corners()
        {
            var h = (NormalVector * (Width / 2)).ToPoint2f();
            Point2f a = P1 + h, b = P2 + h, c = P2 - h, d = P1 - h;
            return new[] { new PointF(a.X, a.Y), new PointF(b.X, b.Y), new PointF(c.X, c.Y), new PointF(d.X, d.Y) };
        }

        public void Draw(Image img, Color color) => Draw(img, color, 1);

        public void Draw(Image img, Color color, int thickness) => Draw(img, color, thickness, false);

        /// <summary>Outlines the region; with showDirection an arrow head at P2 marks the line's direction.</summary>
        public void Draw(Image img, Color color, int thickness, bool showDirection)
        {
            using (var g = Graphics.FromImage(img.Bitmap))
            using (var pen = new Pen(color, thickness))
            {
                g.DrawPolygon(pen, Corners());
                if (showDirection)
                {
                    float size = 4 * thickness;
                    var d = DirectionVector;
                    var n = NormalVector;
                    var back = P2 - (d * size).ToPoint2f();
                    var left = back + (n * (size / 2)).ToPoint2f();
                    var right = back - (n * (size / 2)).ToPoint2f();
                    g.DrawLine(pen, left.X, left.Y, P2.X, P2.Y);
                    g.DrawLine(pen, right.X, right.Y, P2.X, P2.Y);
                }
            }
        }

        public void Read(Json node)
        {
            P1 = node["P1"].To<Point2f>();
            P2 = node["P2"].To<Point2f>();
            Width = node["Width"].GetFloat(0);
        }

        public void Write(Json node)
        {
            P1.Write(node["P1"]);
            P2.Write(node["P2"]);
            node["Width"] = Width;
        }
    }
}
