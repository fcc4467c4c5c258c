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
using LotusAPI;
using LotusAPI.Controls;
using LotusAPI.Controls.Graph;
using LotusAPI.Math;
using LotusAPI.MV;
using Xunit;

namespace BrabeNia.Tests
{
    /// <summary>
    /// The jobs of the Log page, the detector editor's width profile and the model export/import,
    /// each below its modal dialogs.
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

        /// <summary>
        /// Runs the form code on a thread of its own and fails instead of hanging when the code
        /// stops at a modal message box.
        /// </summary>
        static void OnUiThread(Action action)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "The form code did not return (a modal dialog?)");
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Processes window messages (the log view's update timer) until done() or 5 s.</summary>
        static void PumpUntil(Func<bool> done)
        {
            var end = DateTime.Now.AddSeconds(5);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void LogPage_ShowsLoggerLines_AlsoFromOtherThreads()
        {
            OnUiThread(() =>
            {
                var page = new LogUI();
                try
                {
                    Logger.Info("camera connected");
                    var worker = new Thread(() => Logger.Error("frame lost"));
                    worker.Start();
                    worker.Join();

                    var view = page.LogView;
                    PumpUntil(() => view.Text.Contains("frame lost"));

                    Assert.Contains("camera connected", view.Text);
                    Assert.Contains("frame lost", view.Text);
                    Assert.True(view.Text.IndexOf("camera connected") < view.Text.IndexOf("frame lost"));
                }
                finally
                {
                    Logger.Remove(page.LogView);
                    page.Dispose();
                }
            });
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

        [Fact]
        public void DetectorEditor_ProfileGraph_ShowsMeasuredWidthsAndThresholdLines()
        {
            var modelDir = Path.Combine(Global.GetModelDataPath(), "Editor");
            Directory.CreateDirectory(Path.Combine(modelDir, "Camera1"));
            using (var overview = new Bitmap(320, 240)) overview.Save(Path.Combine(modelDir, "model.png"), ImageFormat.Png);
            SaveSample(Path.Combine(modelDir, "Camera1", "sample1.png"));

            var model = new ModelConfig { ModelName = "Editor" };
            var config = new DetectorConfig();
            // The 20 px bead lies below the 30..50 px band, so the profile runs under the lower line.
            config.ROIs.Add(new DetectorConfig.DetectionRegion
            {
                ROI = new RectangleRegion { P1 = new Point2f(20, 120), P2 = new Point2f(420, 120), Width = 100 },
                VizROI = new RectangleRegion { P1 = new Point2f(20, 60), P2 = new Point2f(200, 60), Width = 20 },
                ThresholdLower = 30,
                ThresholdUpper = 50,
            });
            model.DetectorConfigs = new[] { config };
            Assert.Equal(1, model.SampleCount);

            OnUiThread(() =>
            {
                using (var editor = new FormDetectorEditor(model))
                {
                    var graph = (GraphView)editor.Controls.Find("profileGraph", true).Single();
                    var stats = (LogView)editor.Controls.Find("lblStat", true).Single();

                    Assert.Equal(3, graph.Series.Count);
                    // The axes were fitted to the widths (20) and to the threshold lines
                    // (30 and 50 over the ROI's span 0..1).
                    Assert.InRange(graph.Yaxis.Min, 15, 20);
                    Assert.InRange(graph.Yaxis.Max, 50, 55);
                    Assert.InRange(graph.Xaxis.Min, -0.2, 0);
                    Assert.InRange(graph.Xaxis.Max, 1, 1.2);

                    PumpUntil(() => stats.Text.Contains("NG:"));
                    Assert.Contains("ROI_0", stats.Text);
                    Assert.Contains("MIN(최소 폭): 20", stats.Text);
                    Assert.Contains("NG: 100.00%", stats.Text);
                }
            });
        }

        [Fact]
        public void ModelExportThenImport_BringsBackTheSavedModels()
        {
            var model = new ModelConfig { ModelName = "Roof A", CarNumber = 7, CarType = "Van", OKThreshold = 75 };
            var config = new DetectorConfig();
            config.Detector.Step = 8;
            config.ROIs.Add(new DetectorConfig.DetectionRegion
            {
                ROI = new RectangleRegion { P1 = new Point2f(20, 120), P2 = new Point2f(420, 120), Width = 100 },
                ThresholdLower = 30,
                ThresholdUpper = 50,
            });
            model.DetectorConfigs = new[] { config, new DetectorConfig() };
            Global.Models.Add(model);

            // The settings file as Global.SaveModelSettings writes it once permission is given.
            var j = new Json();
            j.FromArray(Global.Models.ToArray());
            Json.WriteToFile(Global.GetModelSettingPath(), j);

            // Export (ModelEditUI.btExport_Click after its save dialog).
            var exported = Path.Combine(dir, "exported.json");
            File.Copy(Global.GetModelSettingPath(), exported, true);

            // The settings change afterwards; import (btImport_Click after its dialogs) restores them.
            File.WriteAllText(Global.GetModelSettingPath(), "[]");
            Global.LoadModelConfig();
            Assert.Empty(Global.Models);
            File.Copy(exported, Global.GetModelSettingPath(), true);
            Global.LoadModelConfig();

            var loaded = Assert.Single(Global.Models);
            Assert.Equal("Roof A", loaded.ModelName);
            Assert.Equal(7, loaded.CarNumber);
            Assert.Equal("Van", loaded.CarType);
            Assert.Equal(75, loaded.OKThreshold);
            Assert.Equal(2, loaded.DetectorConfigCount);
            Assert.Equal(8, loaded.DetectorConfigs[0].Detector.Step);
            var region = Assert.Single(loaded.DetectorConfigs[0].ROIs);
            Assert.Equal(420, region.ROI.P2.X);
            Assert.Equal(100, region.ROI.Width);
            Assert.Equal(30, region.ThresholdLower);
            Assert.Equal(50, region.ThresholdUpper);
            Assert.True(loaded.DetectorConfigs[1].Skip);
        }
    }
}
