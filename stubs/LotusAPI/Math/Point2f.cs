// Stand-in for LotusAPI.Math (outside library, see README): 2-D points, vectors and a rotation matrix.
using System.Drawing;

namespace LotusAPI.Math
{
    public struct Point2f : IJsonSerializable
    {
        public float X { get; set; }
        public float Y { get; set; }

        public Point2f(float x, float y) { X = x; Y = y; }

        public static double Norm(Point2f v) => System.Math.Sqrt(v.X * v.X + v.Y * v.Y);

        public static Point2f operator +(Point2f a, Point2f b) => new Point2f(a.X + b.X, a.Y + b.Y);
        public static Point2f operator -(Point2f a, Point2f b) => new Point2f(a.X - b.X, a.Y - b.Y);
        public static Point2f operator *(Point2f a, double s) => new Point2f((float)(a.X * s), (float)(a.Y * s));
        public static Point2f operator /(Point2f a, double s) => new Point2f((float)(a.X / s), (float)(a.Y / s));

        public static implicit operator Point2f(Point p) => new Point2f(p.X, p.Y);
        public static implicit operator Point2f(PointF p) => new Point2f(p.X, p.Y);

        public void Read(Json node)
        {
            X = node["X"].GetFloat(0);
            Y = node["Y"].GetFloat(0);
        }

        public void Write(Json node)
        {
            node["X"] = X;
            node["Y"] = Y;
        }

        public override string ToString() => $"({X}, {Y})";
    }

    public struct Vector2d
    {
        public double X { get; set; }
        public double Y { get; set; }

        public Vector2d(double x, double y) { X = x; Y = y; }

        public static Vector2d operator *(Vector2d v, double s) => new Vector2d(v.X * s, v.Y * s);
        public static Vector2d operator +(Vector2d a, Vector2d b) => new Vector2d(a.X + b.X, a.Y + b.Y);
        public static Vector2d operator -(Vector2d a, Vector2d b) => new Vector2d(a.X - b.X, a.Y - b.Y);
    }

    /// <summary>2x2 matrix [[M11, M12], [M21, M22]].</summary>
    public struct Matrix2d
    {
        public double M11, M12, M21, M22;

        public static Vector2d operator *(Matrix2d m, Vector2d v)
            => new Vector2d(m.M11 * v.X + m.M12 * v.Y, m.M21 * v.X + m.M22 * v.Y);
    }

    public static class Utils
    {
        public static Point2f ToPoint2f(this Vector2d v) => new Point2f((float)v.X, (float)v.Y);
        public static Vector2d ToVector2d(this Point2f p) => new Vector2d(p.X, p.Y);

        /// <summary>Rotation by deg degrees (counter-clockwise in x-right, y-up axes).</summary>
        public static Matrix2d Rot2_Deg(double deg)
        {
            double r = deg * System.Math.PI / 180, c = System.Math.Cos(r), s = System.Math.Sin(r);
            return new Matrix2d { M11 = c, M12 = -s, M21 = s, M22 = c };
        }
    }
}
