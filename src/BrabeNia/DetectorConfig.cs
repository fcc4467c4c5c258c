/*
 * Holds one camera's sealer-detection setup and turns an image pair into per-region results. The
 * setup is a list of detection regions, a SealerDetector and a camera source. Apply hands every
 * region's ROI rectangle to the detector in list order and pairs the returned segment arrays back
 * to the regions by index. Each region carries lower and upper thresholds, which MaxRangeRect and
 * MinRangeRect apply to a copy of its ROI, plus an OK threshold. Read and Write move the detector,
 * the region list and the camera name to and from a Json node under fixed keys.
 */
using LotusAPI;
using LotusAPI.MV;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using MV = LotusAPI.MV;

namespace BrabeNia
{
    public class DetectorConfig : IJsonSerializable
    {
        /// <summary>
        /// ROICount and Skip both come from ROIs, so a config with no regions reports Skip as true;
        /// ModelConfig counts configs by this flag.
        /// </summary>
        [Browsable(true)]
        [Category("DetectorConfig")]
        [DisplayName("ROICount")]
        [Description("")]
        public int ROICount { get { return ROIs.Count; } }

        [Category("DetectorConfig")]
        [DisplayName("Skip")]
        [Description("")]
        public bool Skip { get { return ROIs.Count == 0; } }

        [Browsable(false)]
        public SealerDetector Detector { get; set; } = new SealerDetector();

        public class DetectionRegion : IJsonSerializable
        {
            [Browsable(false)] public RectangleRegion ROI { get; set; } = new RectangleRegion();
            [Browsable(false)] public RectangleRegion VizROI { get; set; } = new RectangleRegion();

            [Browsable(false)]
            public RectangleRegion MaxRangeRect
            {
                get
                {
                    // Returns one cached rectangle, so every call changes the object earlier calls
                    // returned. The ROI's corner points are copied and Width is then set to
                    // ThresholdUpper (200 by default).
                    rmax.P1 = ROI.P1;
                    rmax.P2 = ROI.P2;
                    rmax.Width = ThresholdUpper;
                    return rmax;
                }
            }

            [Browsable(false)]
            public RectangleRegion MinRangeRect
            {
                get
                {
                    // Same as MaxRangeRect but with ThresholdLower (10 by default), on its own
                    // cached rectangle.
                    rmin.P1 = ROI.P1;
                    rmin.P2 = ROI.P2;
                    rmin.Width = ThresholdLower;
                    return rmin;
                }
            }

            private RectangleRegion rmax = new RectangleRegion();
            private RectangleRegion rmin = new RectangleRegion();

            /// <summary>
            /// Both rectangles must pass their height test for the region to be valid.
            /// </summary>
            [Browsable(false)]
            public bool Valid { get { return VizROIValid && ROIValid; } }

            [Browsable(false)]
            public bool ROIValid
            { 
                // Strictly greater than 10: a height of 10 fails and 11 passes.
                get { return ROI.Height > 10; }
            }

            [Browsable(false)]
            public bool VizROIValid
            {
                get { return VizROI.Height > 10; }
            }
            [Category("DetectionRegion")]
            [DisplayName("하한값")]
            [Description("")]
            public float ThresholdLower { get; set; } = 10;
            [Category("DetectionRegion")]
            [DisplayName("상한값")]
            [Description("")]
            public float ThresholdUpper { get; set; } = 200;

            [Category("DetectionRegion")]
            [DisplayName("OK 임계값")]
            [Description("")]
            public double OKThreshold { get; set; } = 80;

            [Category("DetectionRegion")]
            [DisplayName("상하한값 표시선 여부")]
            [Description("")]
            [Browsable(true)]
            public bool ShowThresholdRange { get; set; } = true;

            [ReadOnly(true)]
            public double LengthRate { get; set; } = 1;

            /// <summary>
            /// A missing key falls back to the same default as the property initializer (80, 10,
            /// 200, 1).
            /// </summary>
            public void Read(Json node)
            {
                ROI.Read(node["ROI"]);
                VizROI.Read(node["VizROI"]);
                OKThreshold = node["OKThreshold"].GetDouble(80.0);
                ThresholdLower = node["ThresholdLower"].GetFloat(10.0f);
                ThresholdUpper = node["ThresholdUpper"].GetFloat(200.0f);
                LengthRate = node["LengthRate"].GetDouble(1.0);
            }

            public void Write(Json node)
            {
                ROI.Write(node["ROI"]);
                VizROI.Write(node["VizROI"]);
                node["OKThreshold"] = OKThreshold;
                node["ThresholdLower"] = ThresholdLower;
                node["ThresholdUpper"] = ThresholdUpper;
                node["LengthRate"] = LengthRate;
            }
        }

        /// <summary>
        /// Pairs a region with the segments the detector returned at that region's index.
        /// </summary>
        public class DetectionResult
        {
            public DetectionRegion ROI { get; set; }
            public SealerDetector_Segment[] Segments { get; set; }
        }

        public enum CameraSource
        {
            Camera1 = 0,
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [Category("DetectorConfig")]
        [DisplayName("CameraSource")]
        [Description("")]
        public CameraSource Camera { get; set; } = CameraSource.Camera1;

        [Browsable(false)] public List<DetectionRegion> ROIs { get; set; } = new List<DetectionRegion>();

        /// <summary>
        /// img goes to the detector with the ROI rectangles and vimg as the third argument. The
        /// loop adds nothing when ROIs is empty.
        /// </summary>
        public List<DetectionResult> Apply(MV.Image img, MV.Image vimg)
        {
            var results = new List<DetectionResult>();
            // Detector results are matched to ROIs by index. This relies on segments having one
            // entry per ROI, in the same order.
            var segments = Detector.Apply(img, ROIs.ConvertAll(x => x.ROI).ToArray(), vimg);
            for (var idx = 0; idx < ROIs.Count; idx++)
            {
                results.Add(new DetectionResult()
                {
                    ROI = ROIs[idx],
                    Segments = segments[idx],
                });
            }
            return results;
        }

        public void Read(LotusAPI.Json node)
        {
            Detector.Read(node["Detector"]);
            // Cleared first so reading replaces the regions rather than appending to them.
            ROIs.Clear();
            ROIs.AddRange(node["ROIs"].ToArray<DetectionRegion>());
            // The camera is stored by enum name under "Source". A name not in CameraSource makes
            // Enum.Parse throw after Detector and ROIs have already been replaced.
            Camera = (CameraSource)Enum.Parse(typeof(CameraSource), node["Source"]);
        }

        public void Write(LotusAPI.Json node)
        {
            Detector.Write(node["Detector"]);
            node["ROIs"].FromArray(ROIs.ToArray());
            node["Source"] = Camera.ToString();
        }
    }
}
