using BrabeNia.UI;
using LotusAPI;
using LotusAPI.Math;
using LotusAPI.MV;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Xunit;
using Image = LotusAPI.MV.Image;

namespace BrabeNia.Tests
{
    /// <summary>
    /// The inspection cycle as the program joins it: FormMain with its settings in a temporary
    /// folder, frames from the camera stand-in, the light controller stand-in, robot messages over
    /// UDP on 127.0.0.1 and the PLC's SEGMENT block in its memory file.
    /// </summary>
    [Collection("Global")]
    public class CycleTests : IDisposable
    {
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "brabenia-cycle-" + Guid.NewGuid().ToString("N"));
        readonly string m_oldConfigDir = Registry.GetStringValue("ConfigDirectory", "./Settings");
        readonly string m_oldResultDir = Registry.GetStringValue("ResultDir", "D:/RESULTS");
        readonly string m_oldSampleDir = Registry.GetStringValue("SampleDirectory", "./Samples");
        readonly int m_oldPort = Registry.GetIntValue("Setting", "LocalPort", 2000);
        readonly int m_port = new Random().Next(20000, 30000);

        public CycleTests()
        {
            string settings = Path.Combine(m_dir, "Settings");
            Directory.CreateDirectory(Path.Combine(settings, "Models", "M1", "Camera1"));
            Registry.SetValue("ConfigDirectory", settings);
            Registry.SetValue("ResultDir", Path.Combine(m_dir, "Results"));
            Registry.SetValue("SampleDirectory", Path.Combine(m_dir, "Samples"));
            Registry.SetValue("Setting", "RemoteIP", "127.0.0.1");
            Registry.SetValue("Setting", "LocalPort", m_port);
            Registry.SetValue("Camera", "CaptureFPS", 10);

            File.Copy("Settings/controller_settings.json", Path.Combine(settings, "controller_settings.json"));
            File.WriteAllText(Path.Combine(settings, "plc_setting.json"), File.ReadAllText("Settings/plc_setting.json")
                .Replace("Settings/plc_memory.bin", Path.Combine(m_dir, "plc_memory.bin")));
            File.WriteAllText(Path.Combine(settings, "camera_setting.json"),
                "{ \"Camera1\": { \"Folder\": \"" + Path.Combine(m_dir, "Frames") + "\" } }");
            Directory.CreateDirectory(Path.Combine(m_dir, "Frames"));
            SaveFrame(false);

            // Model M1: car number 12, one section with one inspected frame at 0 ms, one ROI
            // along the bead with the allowed width 30..50 px. Model M2 (car number 13) has no
            // detector configs yet, so its cycles are sampled. Model M3 (car number 14) is M1
            // without a drawing (model.png).
            string data = Path.Combine(settings, "Models", "M1");
            new Image(new Bitmap(1280, 1024)).Save(Path.Combine(data, "model.png"));
            File.WriteAllText(Path.Combine(data, "timing.json"), "[0.0]");
            Directory.CreateDirectory(Path.Combine(settings, "Models", "M3"));
            File.WriteAllText(Path.Combine(settings, "Models", "M3", "timing.json"), "[0.0]");
            var config = new DetectorConfig();
            var roi = new RectangleRegion { P1 = new Point2f(20, 256), P2 = new Point2f(620, 256), Width = 100 };
            config.ROIs.Add(new DetectorConfig.DetectionRegion { ROI = roi, VizROI = roi, ThresholdLower = 30, ThresholdUpper = 50 });
            var model = new ModelConfig { ModelName = "M1", CarNumber = 12, CarType = "SUV", DetectorConfigs = new[] { config } };
            var json = new Json();
            json.FromArray(new[] { model, new ModelConfig { ModelName = "M2", CarNumber = 13, CarType = "VAN" },
                new ModelConfig { ModelName = "M3", CarNumber = 14, CarType = "SUV", DetectorConfigs = new[] { config } } });
            Json.WriteToFile(Path.Combine(settings, "model_setting.json"), json);
        }

        public void Dispose()
        {
            Global.Terminate();
            Global.CameraCaptureThread = null;
            Global.Cam1 = null;
            Registry.SetValue("ConfigDirectory", m_oldConfigDir);
            Registry.SetValue("ResultDir", m_oldResultDir);
            Registry.SetValue("SampleDirectory", m_oldSampleDir);
            Registry.SetValue("Setting", "LocalPort", m_oldPort);
        }

        /// <summary>A dark frame with a bright 40 px bead, narrowed to 20 px on its right half.</summary>
        void SaveFrame(bool narrowed)
        {
            using (var bmp = new Bitmap(640, 512, PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.FromArgb(30, 30, 30));
                    g.FillRectangle(Brushes.White, 0, 236, 640, 40);
                    if (narrowed)
                    {
                        g.FillRectangle(Brushes.Black, 320, 236, 320, 10);
                        g.FillRectangle(Brushes.Black, 320, 266, 320, 10);
                    }
                }
                bmp.Save(Path.Combine(m_dir, "Frames", "frame.png"), ImageFormat.Png);
            }
        }

        [Fact]
        public void Cars_GoodBeadByRobotSignals_NarrowedBeadByPlcSegment_SaveOkThenNg_AndANewModelIsSampled()
        {
            string lamp = Path.Combine(m_dir, "lamp.log");
            Environment.SetEnvironmentVariable("UX64_LOG", lamp);
            var lights = new LightTests();
            try
            {
                var commands = lights.RunController("2", "1", "[VisionType0]\nPoint0_Light_Index=0\nPoint0_Light_Channel=1\nPoint0_Light_Led0=46\n", mgr =>
                {
                    Global.CameraCaptureThread?.Stop();
                    Global.CameraCaptureThread = null;
                    Global.Cam1 = null;
                    var form = new FormMain();
                    form.Show();
                    UiThread.PumpUntil(() => false, 2500); // the robot server and PLC polling start after 2 s

                    using (var robot = new UdpClient())
                    {
                        Action<string> send = msg =>
                        {
                            byte[] bytes = Encoding.ASCII.GetBytes(msg);
                            robot.Send(bytes, bytes.Length, "127.0.0.1", m_port);
                            UiThread.PumpUntil(() => false, 500); // VISION_START waits 300 ms for the lights
                        };

                        send("CTYPE12");
                        send("VS");
                        send("SS");
                        UiThread.PumpUntil(() => Results("OK") == 1, 5000);
                        send("SE");
                        send("VE");

                        SaveFrame(true);
                        send("CTYPE12");
                        send("VS");
                        SetSegmentBit();
                        UiThread.PumpUntil(() => Results("NG") == 1, 5000);
                        send("VE");

                        send("CTYPE13");
                        send("VS");
                        send("SS");
                        UiThread.PumpUntil(() => false, 250); // SECTION_END between two frames
                        send("SE");
                        send("VE");

                        SaveFrame(false);
                        send("CTYPE14");
                        send("VS");
                        send("SS");
                        UiThread.PumpUntil(() => Results("OK") == 2, 5000);
                        send("SE");
                        send("VE");
                    }
                    form.Hide();
                }, 8);

                Assert.Contains("<STX>CCH11<ETX>", commands);   // lights on at VISION_START
                Assert.Contains("<STX>WCH1046<ETX>", commands); // and their level
                Assert.Contains("<STX>CCH10<ETX>", commands);   // off at VISION_END
            }
            finally
            {
                lights.Dispose();
                Environment.SetEnvironmentVariable("UX64_LOG", null);
            }

            DataTable ok = DbUtils.GetTodayRecords("OK", "M1"), ng = DbUtils.GetTodayRecords("NG", "M1");
            Assert.Equal(1, ok.Rows.Count);
            Assert.Equal(1, ng.Rows.Count);
            foreach (DataRow row in new[] { ok.Rows[0], ng.Rows[0] })
            {
                Assert.Equal("M1", row["ModelName"]);
                using (var shot = new Bitmap(row["ScreenShot"].ToString())) // the window's controls, not one flat colour
                    Assert.True((from y in Enumerable.Range(0, shot.Height / 16) from x in Enumerable.Range(0, shot.Width / 16)
                                 select shot.GetPixel(x * 16, y * 16)).Distinct().Count() > 8);
                Assert.True(File.Exists(row["RessultDir"] + "/result.png"));
                Assert.True(File.Exists(row["RessultDir"] + "/Inspect/0001.png"));
            }
            Assert.Contains("/TOTAL_OK/", ok.Rows[0]["ScreenShot"].ToString());
            Assert.Contains("/TOTAL_NG/", ng.Rows[0]["ScreenShot"].ToString());

            // M3's frame is inspected and its result kept, though it has no drawing to paint on.
            DataTable m3 = DbUtils.GetTodayRecords("OK", "M3");
            Assert.Equal(1, m3.Rows.Count);
            Assert.True(File.Exists(m3.Rows[0]["RessultDir"] + "/Inspect/0001.png"));

            // PLC output word 10: bit 0 OK, bit 1 NG; the lamp showed OK and then NG.
            byte[] memory = File.ReadAllBytes(Path.Combine(m_dir, "plc_memory.bin"));
            Assert.Equal(3, memory[20] & 3);
            Assert.Equal(new[] { "00 00 01 00 00 00", "00 00 00 00 00 00", "01 00 00 00 00 01", "00 00 00 00 00 00" },
                File.ReadAllLines(lamp).Take(4));

            // The sampled section: its frames from 0 ms on at the 10 fps period, and their timing.
            string sample = Directory.GetDirectories(Path.Combine(m_dir, "Samples", "M2_VAN")).Single();
            double[] timing = (double[])Json.ReadFromFile(Path.Combine(sample, "timing.json"));
            Assert.Equal(0.0, timing[0]);
            Assert.Equal(100.0, timing[1]);
            Assert.Equal(timing.Length, Directory.GetFiles(Path.Combine(sample, "Camera1"), "00_*.png").Length);
        }

        // Bit 0 of the SEGMENT block's first word (word 0, low byte first) is set: SECTION_START.
        void SetSegmentBit()
        {
            string path = Path.Combine(m_dir, "plc_memory.bin");
            byte[] memory = File.ReadAllBytes(path);
            memory[0] |= 1;
            File.WriteAllBytes(path, memory);
        }

        static int Results(string result) => DbUtils.GetTodayRecords(result)?.Rows.Count ?? 0;
    }
}
