using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using BrabeNia;
using LotusAPI;
using LotusAPI.Math;
using LotusAPI.MV;
using Xunit;
using Image = LotusAPI.MV.Image;

namespace BrabeNia.Tests
{
    /// <summary>
    /// Bead measurement and grading on frames made here: a dark roof with bright sealer bands.
    /// </summary>
    [Collection("Global")]
    public class DetectorTests
    {
        const int W = 640, H = 480;

        /// <summary>A dark frame; draw paints the bead on it.</summary>
        static Image Frame(System.Action<Graphics> draw)
        {
            var bmp = new Bitmap(W, H, PixelFormat.Format24bppRgb);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.FromArgb(30, 30, 30));
                draw(g);
            }
            return new Image(bmp);
        }

        /// <summary>A horizontal bead in rows 100..139 (40 px) over the whole frame width.</summary>
        static void StraightBead(Graphics g) => g.FillRectangle(Brushes.White, 0, 100, W, 40);

        /// <summary>The straight bead, narrowed to rows 110..129 (20 px) from x = 260 on.</summary>
        static void NarrowedBead(Graphics g)
        {
            StraightBead(g);
            using (var dark = new SolidBrush(Color.FromArgb(30, 30, 30)))
            {
                g.FillRectangle(dark, 260, 100, W - 260, 10);
                g.FillRectangle(dark, 260, 130, W - 260, 10);
            }
        }

        /// <summary>One ROI along the bead's centre line from x = 20 to x = 420 (400 px), 100 px wide.</summary>
        static DetectorConfig.DetectionRegion BeadRegion() => new DetectorConfig.DetectionRegion
        {
            ROI = new RectangleRegion { P1 = new Point2f(20, 120), P2 = new Point2f(420, 120), Width = 100 },
            ThresholdLower = 30,
            ThresholdUpper = 50,
            OKThreshold = 80,
        };

        static DetectorConfig Config(params DetectorConfig.DetectionRegion[] regions)
        {
            var config = new DetectorConfig();
            config.ROIs.AddRange(regions);
            return config;
        }

        /// <summary>
        /// Runs a frame through the config and books it into result the way the frame handler in
        /// FormMain does: the in-range share of each ROI's length is its grade, and the in-range
        /// length adds to the coverage.
        /// </summary>
        static void Inspect(InspectionResult result, DetectorConfig config, Image frame)
        {
            foreach (var r in config.Apply(frame, frame.ToBGR()))
            {
                float pos = 0;
                double length = 0, okLength = 0;
                foreach (var seg in r.Segments)
                {
                    float gap = seg.Position - pos;
                    if (seg.Length >= r.ROI.ThresholdLower && seg.Length <= r.ROI.ThresholdUpper)
                    {
                        result.AccumOKLength += gap;
                        okLength += gap;
                    }
                    result.AccumLength += gap;
                    length += gap;
                    pos = seg.Position;
                }
                result.SegmentResults.Add(okLength * 100 / (length * r.ROI.LengthRate) > r.ROI.OKThreshold);
            }
            result.InspectedImageCount++;
        }

        [Fact]
        public void Apply_MeasuresTheBeadWidthAlongEachRoi_InRoiOrder()
        {
            // A second bead, 24 px wide, runs at 30 degrees through the lower part of the frame.
            var a = new PointF(100, 220);
            var b = new PointF(100 + 400 * 0.8660254f, 220 + 400 * 0.5f);
            var frame = Frame(g =>
            {
                StraightBead(g);
                using (var pen = new Pen(Color.White, 24))
                    g.DrawLine(pen, a, b);
            });
            var slanted = new DetectorConfig.DetectionRegion
            {
                ROI = new RectangleRegion { P1 = a, P2 = b, Width = 80 },
            };
            var config = Config(slanted, BeadRegion());
            config.Detector.Step = 10;

            var results = config.Apply(frame, frame.ToBGR());

            Assert.Equal(2, results.Count);
            Assert.Same(slanted, results[0].ROI);
            // 400 px at 10 px steps; positions run as fractions of the line up to its end.
            Assert.Equal(40, results[0].Segments.Length);
            Assert.All(results[0].Segments, s => Assert.InRange(s.Length, 23, 25));
            Assert.Equal(40, results[1].Segments.Length);
            Assert.All(results[1].Segments, s => Assert.Equal(40, s.Length));
            Assert.Equal(1f, results[1].Segments.Last().Position, 3);
            Assert.True(results[1].Segments.Zip(results[1].Segments.Skip(1), (p, q) => q.Position > p.Position).All(x => x));
        }

        [Fact]
        public void InspectionResult_GradesTheNarrowedBeadNg_AndTheStraightBeadOk()
        {
            var config = Config(BeadRegion());
            var model = new ModelConfig { DetectorConfigs = new[] { config } };

            var good = new InspectionResult(1, model);
            Inspect(good, config, Frame(StraightBead));
            var bad = new InspectionResult(2, model);
            Inspect(bad, config, Frame(NarrowedBead));

            // Straight: every width within 30..50 px, so the whole ROI is in range.
            Assert.Equal(new List<bool> { true }, good.SegmentResults);
            Assert.Equal(1.0, good.AccumOKLength, 3);
            Assert.True(good.OK);
            // Narrowed: 20 px over x >= 260, i.e. 160 of the 400 px, leaves 60 % in range.
            Assert.Equal(new List<bool> { false }, bad.SegmentResults);
            Assert.Equal(0.6, bad.AccumOKLength, 2);
            Assert.False(bad.OK);
            Assert.Contains("OK: 60.00%", bad.Stat);
        }

        [Fact]
        public void DetectorConfig_WriteThenRead_KeepsRegionsAndDetectorSettings()
        {
            // A bead with a dim shoulder: 40 px above 128 but only its 20 px core above 200.
            var frame = Frame(g =>
            {
                using (var dim = new SolidBrush(Color.FromArgb(150, 150, 150)))
                    g.FillRectangle(dim, 0, 100, W, 40);
                g.FillRectangle(Brushes.White, 0, 110, W, 20);
            });
            var config = Config(BeadRegion());
            config.Detector.Step = 8;
            config.Detector.Threshold = 200;
            var json = new Json();
            config.Write(json);

            var loaded = new DetectorConfig();
            loaded.Read(Json.FromString(json.ToString()));
            var results = loaded.Apply(frame, frame.ToBGR());

            Assert.Single(results);
            Assert.Equal(50, results[0].Segments.Length);
            Assert.All(results[0].Segments, s => Assert.Equal(20, s.Length));
        }
    }
}
