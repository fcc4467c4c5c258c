// Stand-in for LotusAPI.Controls.Graph.GraphView (graph control of the outside LotusAPI library, see README): draws x/y series with axes, grid, title and legend.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace LotusAPI.Controls.Graph
{
    /// <summary>
    /// A line graph. From the top: the title (Text in TitleFont and Color, only when Text is not
    /// empty), the legend (ShowLegend), then the plot with its two axes. BorderWidth draws a frame
    /// in Color around the control.
    /// </summary>
    public class GraphView : Control
    {
        const int Pad = 6;
        const int MajorTick = 6;
        const int MinorTick = 3;
        const int Gap = 2;

        public GraphView()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Series = new SeriesCollection(this);
            Xaxis = new Axis();
            Yaxis = new Axis { RotateText = true, FlipTextSide = true };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SeriesCollection Series { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Axis Xaxis { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Axis Yaxis { get; }

        /// <summary>Colour of the frame and the title.</summary>
        public Color Color { get; set; } = Color.Black;
        public float BorderWidth { get; set; } = 0;
        public Font TitleFont { get; set; } = DefaultFont;

        /// <summary>One entry per series: a LegendLineLength px sample line and the name in ForeColor.</summary>
        public bool ShowLegend { get; set; } = true;
        public Font LegendFont { get; set; } = DefaultFont;
        public int LegendLineLength { get; set; } = 30;
        /// <summary>Horizontal gap between legend entries.</summary>
        public int LegendSpacingX { get; set; } = 10;
        /// <summary>Vertical gap between legend rows and below the legend.</summary>
        public int LegendSpacingY { get; set; } = 4;

        /// <summary>Sets both axis ranges to the data of all series plus 5 % on each side; an axis without data keeps its range.</summary>
        public void AutoScaleAxes()
        {
            Fit(Xaxis, Series.SelectMany(s => s.X));
            Fit(Yaxis, Series.SelectMany(s => s.Y));
            Invalidate();
        }

        static void Fit(Axis axis, IEnumerable<double> values)
        {
            bool any = false;
            double min = double.MaxValue, max = double.MinValue;
            foreach (var v in values)
            {
                any = true;
                min = System.Math.Min(min, v);
                max = System.Math.Max(max, v);
            }
            if (!any) return;

            // A flat series gets a range of its own size around it (or 1 around zero).
            double span = max - min;
            if (span == 0) span = max != 0 ? System.Math.Abs(max) : 1;
            axis.Min = min - span * 0.05;
            axis.Max = max + span * 0.05;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle area = ClientRectangle;
            if (BorderWidth > 0)
            {
                using (var pen = new Pen(Color, BorderWidth))
                {
                    float h = BorderWidth / 2;
                    g.DrawRectangle(pen, area.X + h, area.Y + h, area.Width - BorderWidth, area.Height - BorderWidth);
                }
                area.Inflate(-(int)System.Math.Ceiling(BorderWidth), -(int)System.Math.Ceiling(BorderWidth));
            }
            area.Inflate(-Pad, -Pad);

            if (!string.IsNullOrEmpty(Text))
            {
                var size = g.MeasureString(Text, TitleFont);
                using (var brush = new SolidBrush(Color))
                    g.DrawString(Text, TitleFont, brush, area.X + (area.Width - size.Width) / 2, area.Y);
                area.Y += (int)size.Height + Pad;
                area.Height -= (int)size.Height + Pad;
            }

            if (ShowLegend && Series.Count > 0)
            {
                int h = DrawLegend(g, area);
                area.Y += h;
                area.Height -= h;
            }

            if (Xaxis.Max <= Xaxis.Min || Yaxis.Max <= Yaxis.Min || area.Width <= 0 || area.Height <= 0) return;

            // The tick steps are chosen from the space left; the number sizes then decide how much
            // of it the axes take.
            double xStep = NiceStep(Xaxis.Max - Xaxis.Min, area.Width / 80);
            double yStep = NiceStep(Yaxis.Max - Yaxis.Min, area.Height / 40);
            var xTicks = Ticks(Xaxis, xStep);
            var yTicks = Ticks(Yaxis, yStep);
            string xFmt = Format(xStep), yFmt = Format(yStep);

            SizeF xNum = MaxSize(g, xTicks.Select(v => v.ToString(xFmt)), Xaxis.NumberFont);
            SizeF yNum = MaxSize(g, yTicks.Select(v => v.ToString(yFmt)), Yaxis.NumberFont);
            SizeF xTitle = TitleSize(g, Xaxis);
            SizeF yTitle = TitleSize(g, Yaxis);

            int xBand = (int)(MajorTick + Gap + xNum.Height + Gap + (Xaxis.RotateText ? xTitle.Width : xTitle.Height));
            int yBand = (int)(MajorTick + Gap + yNum.Width + Gap + (Yaxis.RotateText ? yTitle.Height : yTitle.Width));
            int halfX = (int)(xNum.Width / 2);
            int halfY = (int)(yNum.Height / 2);

            int left = area.Left + (Yaxis.FlipTextSide ? yBand : halfX);
            int right = area.Right - (Yaxis.FlipTextSide ? halfX : yBand);
            int top = area.Top + (Xaxis.FlipTextSide ? xBand : halfY);
            int bottom = area.Bottom - (Xaxis.FlipTextSide ? halfY : xBand);
            if (right <= left || bottom <= top) return;
            var plot = Rectangle.FromLTRB(left, top, right, bottom);

            Func<double, float> mapX = x => (float)(plot.Left + (x - Xaxis.Min) / (Xaxis.Max - Xaxis.Min) * plot.Width);
            Func<double, float> mapY = y => (float)(plot.Bottom - (y - Yaxis.Min) / (Yaxis.Max - Yaxis.Min) * plot.Height);

            DrawGrid(g, Xaxis, xTicks, x => { float px = mapX(x); return new[] { new PointF(px, plot.Top), new PointF(px, plot.Bottom) }; });
            DrawGrid(g, Yaxis, yTicks, y => { float py = mapY(y); return new[] { new PointF(plot.Left, py), new PointF(plot.Right, py) }; });

            var clip = g.Clip;
            var clipRect = plot;
            clipRect.Inflate(1, 1);
            g.SetClip(clipRect);
            foreach (var s in Series) DrawSeries(g, s, mapX, mapY);
            g.Clip = clip;

            DrawXaxis(g, plot, xTicks, xStep, xFmt, xNum, mapX);
            DrawYaxis(g, plot, yTicks, yStep, yFmt, yNum, mapY);
        }

        /// <summary>Lays the entries out in centred rows and returns the height used.</summary>
        int DrawLegend(Graphics g, Rectangle area)
        {
            var rows = new List<List<Series>>();
            var rowWidths = new List<float>();
            float width = 0;
            float rowHeight = LegendFont.GetHeight(g);
            foreach (var s in Series)
            {
                float w = LegendLineLength + Gap * 2 + g.MeasureString(s.Name, LegendFont).Width;
                if (rows.Count == 0 || width + LegendSpacingX + w > area.Width)
                {
                    rows.Add(new List<Series>());
                    rowWidths.Add(0);
                    width = -LegendSpacingX;
                }
                width += LegendSpacingX + w;
                rows[rows.Count - 1].Add(s);
                rowWidths[rowWidths.Count - 1] = width;
            }

            float y = area.Y;
            using (var textBrush = new SolidBrush(ForeColor))
            {
                for (int r = 0; r < rows.Count; r++)
                {
                    float x = area.X + (area.Width - rowWidths[r]) / 2;
                    foreach (var s in rows[r])
                    {
                        float w = LegendLineLength + Gap * 2 + g.MeasureString(s.Name, LegendFont).Width;
                        float mid = y + rowHeight / 2;
                        using (var pen = SeriesPen(s)) g.DrawLine(pen, x, mid, x + LegendLineLength, mid);
                        g.DrawString(s.Name, LegendFont, textBrush, x + LegendLineLength + Gap * 2, y);
                        s.LegendBounds = new Rectangle((int)x, (int)y, (int)System.Math.Ceiling(w), (int)System.Math.Ceiling(rowHeight));
                        x += w + LegendSpacingX;
                    }
                    y += rowHeight + LegendSpacingY;
                }
            }
            return (int)System.Math.Ceiling(y - area.Y);
        }

        void DrawSeries(Graphics g, Series s, Func<double, float> mapX, Func<double, float> mapY)
        {
            var pts = new PointF[s.X.Count];
            for (int i = 0; i < pts.Length; i++) pts[i] = new PointF(mapX(s.X[i]), mapY(s.Y[i]));

            if (s.ShowLine && pts.Length > 1)
                using (var pen = SeriesPen(s)) g.DrawLines(pen, pts);
        }

        static Pen SeriesPen(Series s) => new Pen(s.Color, s.LineWidth) { DashStyle = s.LineType };

        static void DrawGrid(Graphics g, Axis axis, List<double> ticks, Func<double, PointF[]> line)
        {
            if (!axis.EnableGrid) return;
            using (var pen = new Pen(axis.GridColor, axis.GridLineWidth) { DashStyle = axis.GridDashStyle })
            {
                foreach (var v in ticks)
                {
                    var l = line(v);
                    g.DrawLine(pen, l[0], l[1]);
                }
            }
        }

        void DrawXaxis(Graphics g, Rectangle plot, List<double> ticks, double step, string fmt, SizeF num, Func<double, float> map)
        {
            var a = Xaxis;
            // dir points away from the plot: down below it, up above it.
            int dir = a.FlipTextSide ? -1 : 1;
            float y0 = a.FlipTextSide ? plot.Top : plot.Bottom;
            using (var pen = new Pen(a.Color, a.LineWidth))
            using (var brush = new SolidBrush(a.Color))
            {
                g.DrawLine(pen, plot.Left, y0, plot.Right, y0);
                foreach (var v in MinorTicks(a, step)) g.DrawLine(pen, map(v), y0, map(v), y0 + dir * MinorTick);
                foreach (var v in ticks)
                {
                    float x = map(v);
                    g.DrawLine(pen, x, y0, x, y0 + dir * MajorTick);
                    string t = v.ToString(fmt);
                    var size = g.MeasureString(t, a.NumberFont);
                    float ty = dir > 0 ? y0 + MajorTick + Gap : y0 - MajorTick - Gap - size.Height;
                    g.DrawString(t, a.NumberFont, brush, x - size.Width / 2, ty);
                }
                float offset = MajorTick + Gap + num.Height + Gap;
                DrawTitle(g, a, brush, new PointF(plot.Left + plot.Width / 2f, y0 + dir * offset), dir, true);
            }
        }

        void DrawYaxis(Graphics g, Rectangle plot, List<double> ticks, double step, string fmt, SizeF num, Func<double, float> map)
        {
            var a = Yaxis;
            // dir points away from the plot: right of it, or left of it when flipped.
            int dir = a.FlipTextSide ? -1 : 1;
            float x0 = a.FlipTextSide ? plot.Left : plot.Right;
            using (var pen = new Pen(a.Color, a.LineWidth))
            using (var brush = new SolidBrush(a.Color))
            {
                g.DrawLine(pen, x0, plot.Top, x0, plot.Bottom);
                foreach (var v in MinorTicks(a, step)) g.DrawLine(pen, x0, map(v), x0 + dir * MinorTick, map(v));
                foreach (var v in ticks)
                {
                    float y = map(v);
                    g.DrawLine(pen, x0, y, x0 + dir * MajorTick, y);
                    string t = v.ToString(fmt);
                    var size = g.MeasureString(t, a.NumberFont);
                    float tx = dir > 0 ? x0 + MajorTick + Gap : x0 - MajorTick - Gap - size.Width;
                    g.DrawString(t, a.NumberFont, brush, tx, y - size.Height / 2);
                }
                float offset = MajorTick + Gap + num.Width + Gap;
                DrawTitle(g, a, brush, new PointF(x0 + dir * offset, plot.Top + plot.Height / 2f), dir, false);
            }
        }

        /// <summary>Draws the axis title centred along the axis, starting at p and growing in direction dir away from the plot.</summary>
        static void DrawTitle(Graphics g, Axis a, Brush brush, PointF p, int dir, bool horizontal)
        {
            if (string.IsNullOrEmpty(a.Text)) return;
            var size = g.MeasureString(a.Text, a.Font);
            // Extent of the title across the axis and along it, after rotation.
            float across = horizontal != a.RotateText ? size.Height : size.Width;
            float cx = horizontal ? p.X : p.X + dir * across / 2;
            float cy = horizontal ? p.Y + dir * across / 2 : p.Y;

            var state = g.Save();
            g.TranslateTransform(cx, cy);
            if (a.RotateText) g.RotateTransform(-90);
            g.DrawString(a.Text, a.Font, brush, -size.Width / 2, -size.Height / 2);
            g.Restore(state);
        }

        static SizeF TitleSize(Graphics g, Axis a) => string.IsNullOrEmpty(a.Text) ? SizeF.Empty : g.MeasureString(a.Text, a.Font);

        static SizeF MaxSize(Graphics g, IEnumerable<string> texts, Font font)
        {
            var max = new SizeF(0, font.GetHeight(g));
            foreach (var t in texts)
            {
                var s = g.MeasureString(t, font);
                max = new SizeF(System.Math.Max(max.Width, s.Width), System.Math.Max(max.Height, s.Height));
            }
            return max;
        }

        /// <summary>A step of 1, 2 or 5 times a power of ten that splits span into about count parts.</summary>
        static double NiceStep(double span, int count)
        {
            double raw = span / System.Math.Max(1, count);
            double mag = System.Math.Pow(10, System.Math.Floor(System.Math.Log10(raw)));
            double f = raw / mag;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * mag;
        }

        /// <summary>The multiples of step inside the axis range.</summary>
        static List<double> Ticks(Axis a, double step)
        {
            var ticks = new List<double>();
            double first = System.Math.Ceiling(a.Min / step - 1e-9);
            for (double k = first; k * step <= a.Max + step * 1e-9; k++) ticks.Add(k * step);
            return ticks;
        }

        static List<double> MinorTicks(Axis a, double step)
        {
            if (a.MinorTickCount <= 1) return new List<double>();
            return Ticks(a, step / a.MinorTickCount);
        }

        /// <summary>Enough decimals to tell the ticks apart.</summary>
        static string Format(double step) => "F" + System.Math.Max(0, (int)-System.Math.Floor(System.Math.Log10(step) + 1e-9));
    }
}
