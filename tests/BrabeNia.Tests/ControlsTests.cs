using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BrabeNia;
using BrabeNia.UI;
using LotusAPI.Controls;
using LotusAPI.Controls.Graph;
using LotusAPI.Math;
using LotusAPI.MV;
using Xunit;

namespace BrabeNia.Tests
{
    /// <summary>
    /// The detector editor's sample view and width profile graph. (The Log page job is in PagesTests; the model
    /// export/import below its file dialogs is a file copy plus Global.LoadModelConfig, whose
    /// round trip CoreTests covers.)
    /// </summary>
    [Collection("Global")]
    public class ControlsTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "ControlsTests_" + Guid.NewGuid().ToString("N"));
        readonly string oldConfigDir;
        readonly List<ModelConfig> oldModels;

        public ControlsTests()
        {
            Directory.CreateDirectory(dir);
            oldConfigDir = Global.Settings.ConfigDirectory;
            Global.Settings.ConfigDirectory = dir;
            oldModels = new List<ModelConfig>(Global.Models);
            // A model name already in Global.Models would make ModelConfig show a message box.
            Global.Models.Clear();
        }

        public void Dispose()
        {
            Global.Settings.ConfigDirectory = oldConfigDir;
            Global.Models.Clear();
            Global.Models.AddRange(oldModels);
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }


        /// <summary>A 640x480 dark sample with a bright 20 px bead in rows 110..129.</summary>
        static void SaveSample(string path)
        {
            using (var bmp = new Bitmap(640, 480, PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.FromArgb(30, 30, 30));
                    g.FillRectangle(Brushes.White, 0, 110, 640, 20);
                }
                bmp.Save(path, ImageFormat.Png);
            }
        }

        /// <summary>
        /// A model with one sample (SaveSample) and one saved region along the bead, whose allowed
        /// width is 30..50 px.
        /// </summary>
        static ModelConfig BeadModel(string name)
        {
            var modelDir = Path.Combine(Global.GetModelDataPath(), name);
            Directory.CreateDirectory(Path.Combine(modelDir, "Camera1"));
            using (var overview = new Bitmap(320, 240)) overview.Save(Path.Combine(modelDir, "model.png"), ImageFormat.Png);
            SaveSample(Path.Combine(modelDir, "Camera1", "sample1.png"));

            var model = new ModelConfig { ModelName = name };
            var config = new DetectorConfig();
            config.ROIs.Add(new DetectorConfig.DetectionRegion
            {
                ROI = new RectangleRegion { P1 = new Point2f(20, 120), P2 = new Point2f(420, 120), Width = 100 },
                VizROI = new RectangleRegion { P1 = new Point2f(20, 60), P2 = new Point2f(200, 60), Width = 20 },
                ThresholdLower = 30,
                ThresholdUpper = 50,
            });
            model.DetectorConfigs = new[] { config };
            return model;
        }

        [Fact]
        public void DetectorEditor_ProfileGraph_ShowsMeasuredWidthsAndThresholdLines()
        {
            // The 20 px bead lies below the 30..50 px band, so the profile runs under the lower line.
            var model = BeadModel("Editor");
            Assert.Equal(1, model.SampleCount);

            UiThread.Run(() =>
            {
                using (var editor = new FormDetectorEditor(model))
                {
                    var graph = (GraphView)editor.Controls.Find("profileGraph", true).Single();
                    var stats = (LogView)editor.Controls.Find("lblStat", true).Single();

                    // The axes were fitted to the widths (20) and to the threshold lines
                    // (30 and 50 over the ROI's span 0..1).
                    Assert.InRange(graph.Yaxis.Min, 15, 20);
                    Assert.InRange(graph.Yaxis.Max, 50, 55);
                    Assert.InRange(graph.Xaxis.Min, -0.2, 0);
                    Assert.InRange(graph.Xaxis.Max, 1, 1.2);

                    var handle = editor.Handle;
                    UiThread.PumpUntil(() => stats.Text.Contains("NG:"));
                    Assert.Contains("ROI_0", stats.Text);
                    Assert.Contains("MIN(최소 폭): 20", stats.Text);
                    Assert.Contains("NG: 100.00%", stats.Text);
                }
            });
        }
    
        [Fact]
        public void DetectorEditor_LeftDragDrawsARegionAtTheImagePosition_AndTheWheelWidensIt()
        {
            // The saved region's thresholds are taken by a new region while it is drawn.
            var model = BeadModel("Drag");

            UiThread.Run(() =>
            {
                using (var editor = new FormDetectorEditor(model))
                {
                    var handle = editor.Handle;
                    var view = editor.Controls.Find("imgview", true).Single();
                    Action<string, int, int> mouse = (name, x, y) => typeof(Control)
                        .GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, name == "OnMouseWheel" ? 120 : 0) });
                    int cx = view.ClientSize.Width / 2, cy = view.ClientSize.Height / 2;

                    // A drag across the view's centre, which shows the sample's centre (320, 240).
                    mouse("OnMouseDown", cx - 50, cy);
                    mouse("OnMouseMove", cx + 50, cy);
                    mouse("OnMouseUp", cx + 50, cy);
                    var region = (DetectorConfig.DetectionRegion)typeof(FormDetectorEditor)
                        .GetField("crrRegion", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(editor);
                    Assert.InRange((region.ROI.P1.X + region.ROI.P2.X) / 2, 319, 321);
                    Assert.InRange(region.ROI.P1.Y, 239, 241);
                    Assert.True(region.ROI.P2.X - region.ROI.P1.X > 0);
                    Assert.Equal(100, region.ROI.Width);

                    Assert.Equal((30, 50), (region.ThresholdLower, region.ThresholdUpper));

                    // A threshold set on the drawn region (as in its grid) stays through the redraw.
                    region.ThresholdLower = 24;
                    mouse("OnMouseWheel", cx, cy);
                    Assert.Equal(102, region.ROI.Width);
                    Assert.Equal(24, region.ThresholdLower);

                    // A click without a drag gives a region of no length, with no segments: its
                    // widths read as 0.
                    var stats = (LogView)editor.Controls.Find("lblStat", true).Single();
                    mouse("OnMouseDown", cx, cy);
                    mouse("OnMouseUp", cx, cy);
                    UiThread.PumpUntil(() => stats.Text.Contains("MIN(최소 폭): 0"));
                    Assert.Contains("MIN(최소 폭): 0", stats.Text);
                }
            });
        }
    }
}
