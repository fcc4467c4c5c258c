// Stand-in for LotusAPI.MV.SealerDetector (outside library, see README): measures the sealer bead width along regions.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using LotusAPI.Math;

namespace LotusAPI.MV
{
    /// <summary>
    /// Walks each region's centre line in steps of Step px. At the middle of each step it reads the
    /// intensity profile across the region (one sample per px, along NormalVector) and takes the
    /// run of bead pixels (brighter than Threshold, or darker with DarkBead) that holds the centre
    /// sample as the bead width.
    /// </summary>
    public class SealerDetector : IJsonSerializable
    {
        [Category("SealerDetector")]
        [DisplayName("Step")]
        [Description("Sampling interval along the region line (px).")]
        public int Step { get; set; } = 5;

        [Category("SealerDetector")]
        [DisplayName("Threshold")]
        [Description("Intensity (0-255) that separates the bead from the background.")]
        public int Threshold { get; set; } = 128;

        [Category("SealerDetector")]
        [DisplayName("DarkBead")]
        [Description("The bead is darker than the threshold instead of brighter.")]
        public bool DarkBead { get; set; } = false;

        [Category("SealerDetector")]
        [DisplayName("Debug")]
        [Description("Also draw every sampled profile line.")]
        public bool Debug { get; set; } = false;

        /// <summary>
        /// One segment array per region, in the order of rois. Each segment covers one step of the
        /// line and ends at Position (fraction 0..1 of the line); Length is the bead width in px.
        /// The bead edges found (and with Debug the profile lines) are drawn on vizImg when given.
        /// </summary>
        public SealerDetector_Segment[][] Apply(Image img, RectangleRegion[] rois, Image vizImg)
        {
            int w = img.Width, h = img.Height, stride;
            byte[] pixels;
            using (var bgr = img.ToBGR())
            {
                var data = bgr.Bitmap.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                stride = data.Stride;
                pixels = new byte[stride * h];
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                bgr.Bitmap.UnlockBits(data);
            }

            int step = System.Math.Max(1, Step);
            var results = new SealerDetector_Segment[rois.Length][];
            var g = vizImg == null ? null : Graphics.FromImage(vizImg.Bitmap);
            for (int r = 0; r < rois.Length; r++)
            {
                var roi = rois[r];
                var d = roi.DirectionVector;
                var n = roi.NormalVector;
                float length = roi.Height;
                int samples = System.Math.Max(1, (int)System.Math.Round(roi.Width));
                int count = (int)System.Math.Ceiling(length / step);
                var segments = new SealerDetector_Segment[count];
                for (int k = 0; k < count; k++)
                {
                    float end = System.Math.Min((k + 1) * step, length);
                    var centre = roi.P1 + (d * ((k * step + end) / 2)).ToPoint2f();

                    // Sample i sits at offset -Width/2 + i + 0.5 across the line.
                    bool[] bead = new bool[samples];
                    for (int i = 0; i < samples; i++)
                    {
                        var p = centre + (n * (-roi.Width / 2 + i + 0.5)).ToPoint2f();
                        int x = (int)System.Math.Floor(p.X + 0.5), y = (int)System.Math.Floor(p.Y + 0.5);
                        if (x < 0 || y < 0 || x >= w || y >= h) continue;
                        int o = y * stride + x * 3;
                        double v = 0.114 * pixels[o] + 0.587 * pixels[o + 1] + 0.299 * pixels[o + 2];
                        bead[i] = DarkBead ? v < Threshold : v > Threshold;
                    }

                    int mid = samples / 2, first = mid, last = mid - 1;
                    if (bead[mid])
                    {
                        while (first > 0 && bead[first - 1]) first--;
                        last = mid;
                        while (last < samples - 1 && bead[last + 1]) last++;
                    }
                    segments[k] = new SealerDetector_Segment(end / length, last - first + 1);

                    if (g != null)
                    {
                        if (Debug)
                        {
                            var a = centre + (n * (-roi.Width / 2)).ToPoint2f();
                            var b = centre + (n * (roi.Width / 2)).ToPoint2f();
                            g.DrawLine(Pens.Gray, a.X, a.Y, b.X, b.Y);
                        }
                        if (last >= first)
                        {
                            var e1 = centre + (n * (-roi.Width / 2 + first + 0.5)).ToPoint2f();
                            var e2 = centre + (n * (-roi.Width / 2 + last + 0.5)).ToPoint2f();
                            g.FillRectangle(Brushes.Yellow, e1.X - 1, e1.Y - 1, 3, 3);
                            g.FillRectangle(Brushes.Yellow, e2.X - 1, e2.Y - 1, 3, 3);
                        }
                    }
                }
                results[r] = segments;
            }
            g?.Dispose();
            return results;
        }

        public void Read(Json node)
        {
            Step = node["Step"].GetInt(Step);
            Threshold = node["Threshold"].GetInt(Threshold);
            DarkBead = node["DarkBead"].GetInt(DarkBead ? 1 : 0) != 0;
            Debug = node["Debug"].GetInt(Debug ? 1 : 0) != 0;
        }

        public void Write(Json node)
        {
            node["Step"] = Step;
            node["Threshold"] = Threshold;
            node["DarkBead"] = DarkBead ? 1 : 0;
            node["Debug"] = Debug ? 1 : 0;
        }
    }
}
