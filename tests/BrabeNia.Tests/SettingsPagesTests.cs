/*
 * Every test runs with Global.Settings.ConfigDirectory pointed at a fresh temporary folder and an
 * empty Global.Models, both restored in Dispose. Pages are built inside a throwaway Form within
 * UiThread.Run and found by control name. Their private button handlers are called through Invoke,
 * which passes a null sender and EventArgs.Empty. Results are checked in the Global objects the
 * pages edit, in files written back to the temporary config directory, or in the registry. Shared
 * state a test changes (controller commands and port, the camera, a registry value) is saved first
 * and put back in finally.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BrabeNia.Hardware;
using BrabeNia.UI;
using LotusAPI;
using LotusAPI.Controls;
using LotusAPI.Math;
using LotusAPI.MV;
using Xunit;

namespace BrabeNia.Tests
{
    /// <summary>
    /// The settings window's pages, the default robot command map and the detector editor's
    /// paste, each below its modal dialogs, on a config directory in a temporary folder.
    /// </summary>
    [Collection("Global")]
    public class SettingsPagesTests : IDisposable
    {
        /// <summary>
        /// A GUID-named folder, so parallel or leftover runs never share files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "SettingsPagesTests_" + Guid.NewGuid().ToString("N"));
        readonly string oldConfigDir;
        readonly List<ModelConfig> oldModels;

        public SettingsPagesTests()
        {
            Directory.CreateDirectory(dir);
            // Saved before being replaced; Dispose writes it back.
            oldConfigDir = Global.Settings.ConfigDirectory;
            Global.Settings.ConfigDirectory = dir;
            Registry.SetValue("Setting", "RemoteIP", "127.0.0.1");
            // Copied before Clear so Dispose can restore the same model objects.
            oldModels = new List<ModelConfig>(Global.Models);
            // A model name already in Global.Models would make ModelConfig show a message box.
            Global.Models.Clear();
        }

        public void Dispose()
        {
            Global.Settings.ConfigDirectory = oldConfigDir;
            Global.Models.Clear();
            Global.Models.AddRange(oldModels);
            // Only an IOException from deleting is ignored; any other exception still leaves
            // Dispose.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }


        /// <summary>
        /// Looks up a non-public instance method by name and calls it with the (sender, EventArgs)
        /// pair of an event handler. A missing or renamed handler makes GetMethod return null, and
        /// the test fails here.
        /// </summary>
        static void Invoke(object target, string method)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(target, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Writes a 320×240 dark frame with a 20-px horizontal band in the given color across rows
        /// 110..129.
        /// </summary>
        static void SaveImage(string path, Color color)
        {
            using (var bmp = new Bitmap(320, 240, PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.FromArgb(30, 30, 30));
                    g.FillRectangle(new SolidBrush(color), 0, 110, 320, 20);
                }
                bmp.Save(path, ImageFormat.Png);
            }
        }

        [Fact]
        public void DefaultCommandMap_LoadsTheSevenSignals_AndEachRobotMessageMapsToItsOwn()
        {
            // The shipped file, as the program finds it in its config directory.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings", "controller_settings.json"),
                Global.GetControllerSettingPath());
            var server = Global.ControllerServer;
            var oldCommands = server.Commands.ToList();
            // Saved with 2000 as the fallback and restored in finally.
            var oldPort = Registry.GetIntValue("Setting", "LocalPort", 2000);
            int port;
            // Binding to port 0 makes the system pick a free port. The probe is closed right away,
            // so the server can take the port over.
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            Registry.SetValue("Setting", "LocalPort", port);

            // Lets the test wait, with a timeout, for each command that the handler receives.
            var received = new BlockingCollection<Tuple<CommandInfo, string>>();
            ControllerServer.CommandReceivedHandler handler = (cmd, msg) => received.Add(Tuple.Create(cmd, msg));
            try
            {
                // As the Robot page's reload button does.
                server.Commands.Clear();
                // Reads the copied file from the config path; the seven names must come out in
                // file order.
                server.LoadMap();
                Assert.Equal(new[] { "CAR_TYPE", "VISION_START", "SECTION_START", "SECTION_END", "SEALER_ON", "SEALER_OFF", "VISION_END" },
                    server.Commands.Select(c => c.Name));
                Assert.All(server.Commands, c => Assert.Equal(CommandInfo.FunctionType.DI, c.Function));

                // Each command sent by the robot over UDP reaches FormMain's handler as its own entry.
                server.OnCommandReceived += handler;
                // Started only after the handler is attached and the port is set, so the first
                // message is not missed.
                server.Start();
                using (var robot = new UdpClient())
                {
                    foreach (var cmd in server.Commands.ToList())
                    {
                        // Substring(5) on the received text gives 12 only when the CAR_TYPE
                        // command itself is five characters long.
                        var msg = cmd.Name == "CAR_TYPE" ? cmd.Command + "12" : cmd.Command;
                        var bytes = Encoding.ASCII.GetBytes(msg);
                        robot.Send(bytes, bytes.Length, new IPEndPoint(IPAddress.Loopback, port));

                        // Waits up to 5 seconds per message. Assert.Same checks that the message
                        // maps to that very command object and not to another one.
                        Assert.True(received.TryTake(out var got, 5000), "nothing received for " + msg);
                        Assert.Same(cmd, got.Item1);
                        // FormMain reads the car number from the sixth character on.
                        if (cmd.Name == "CAR_TYPE")
                            Assert.Equal(12, int.Parse(got.Item2.Substring(5)));
                    }
                }
            }
            finally
            {
                // Undone in reverse order of setup: detach the handler, stop the server, then
                // restore the port and commands.
                server.OnCommandReceived -= handler;
                server.Stop();
                Registry.SetValue("Setting", "LocalPort", oldPort);
                server.Commands.Clear();
                server.Commands.AddRange(oldCommands);
            }
        }

        [Fact]
        public void GeneralPage_ShowsTheSettings_AndAChangedValueIsKept()
        {
            // 5 is the value used when none is stored; the test adds 3 to whatever is there.
            var old = Registry.GetIntValue("RecentResultCount", 5);
            try
            {
                UiThread.Run(() =>
                {
                    using (var form = new Form())
                    {
                        // As the settings window opens: the General page is put in before the
                        // window is shown.
                        form.Controls.Add(new GeneralSettingUI { Dock = DockStyle.Fill });
                        form.Show();
                        var grid = (PropertyGrid)form.Controls.Find("pgrid", true).Single();
                        // The grid edits the live Global.Settings object, not a copy.
                        Assert.Same(Global.Settings, grid.SelectedObject);
                        // The grid stores an edited value through the property's descriptor.
                        TypeDescriptor.GetProperties(grid.SelectedObject)["RecentResultCount"]
                            .SetValue(grid.SelectedObject, old + 3);
                    }
                });

                // A new settings object, as after a restart, reads the stored value.
                Assert.Equal(old + 3, new Global.GeneralSettings().RecentResultCount);
            }
            finally
            {
                // Puts the user's value back even when an assertion failed.
                Registry.SetValue("RecentResultCount", old);
            }
        }

        [Fact]
        public void ModelPage_ShowsTheSelectedModel_AndALostSelectionEmptiesTheGridWithoutAMessage()
        {
            // Added before the page is built, so its list holds the model at index 0.
            Global.Models.Add(new ModelConfig { ModelName = "A" });
            UiThread.Run(() =>
            {
                using (var form = new Form())
                {
                    var page = new ModelEditUI { Dock = DockStyle.Fill };
                    form.Controls.Add(page);
                    form.Show();
                    var list = (ListBox)page.Controls.Find("lbModelList", true).Single();
                    var grid = (PropertyGrid)page.Controls.Find("pgrid", true).Single();
                    list.SelectedIndex = 0;
                    Assert.Same(Global.Models[0], grid.SelectedObject);

                    // As Delete removes the selected item from the list.
                    list.Items.RemoveAt(0);
                    // A message box here would block the test, so only the emptied grid is
                    // expected.
                    Assert.Null(grid.SelectedObject);
                }
            });
        }

        [Fact]
        public void CameraPage_ShowsLiveFrames_SavesTheSettings_AndLeavesTheCameraConnected()
        {
            // Camera1's settings name only a folder holding two 320×240 images, one with a white
            // band and one with a gray band.
            var frames = Path.Combine(dir, "Frames");
            Directory.CreateDirectory(frames);
            SaveImage(Path.Combine(frames, "f1.png"), Color.White);
            SaveImage(Path.Combine(frames, "f2.png"), Color.Gray);
            var setting = new Json();
            setting["Camera1"]["Folder"] = frames;
            Json.WriteToFile(Global.GetCameraSettingPath(), setting);

            // Cleared so that ConnectCameraFromFile sets Global.Cam1 to the camera it connects.
            var oldCam = Global.Cam1;
            Global.Cam1 = null;
            try
            {
                // As Global.StartCameraThread connects the camera at start-up.
                CameraUtils.ConnectCameraFromFile(Global.GetCameraSettingPath());
                Assert.True(Global.Cam1.IsConnected);

                UiThread.Run(() =>
                {
                    using (var form = new Form())
                    {
                        form.Show();
                        var page = new CameraSettingUI { Dock = DockStyle.Fill };
                        // As the Camera button puts the page into the shown settings window.
                        form.Controls.Add(page);
                        var grid = (PropertyGrid)page.Controls.Find("pgrid", true).Single();
                        var live = (PictureBox)page.Controls.Find("pbLive", true).Single();
                        Assert.Same(Global.Cam1, grid.SelectedObject);
                        // Waits for the first live frame; its size must match the saved images.
                        UiThread.PumpUntil(() => live.Image != null);
                        Assert.NotNull(live.Image);
                        Assert.Equal(new Size(320, 240), live.Image.Size);

                        TypeDescriptor.GetProperties(grid.SelectedObject)["PacketSize"].SetValue(grid.SelectedObject, 9000);
                        // The save must keep Folder while writing the PacketSize just set through
                        // the grid.
                        Invoke(page, "btSave_Click");
                        var saved = Json.ReadFromFile(Global.GetCameraSettingPath());
                        Assert.Equal(9000, saved["Camera1"]["PacketSize"].GetInt(0));
                        Assert.Equal(frames, saved["Camera1"]["Folder"].GetString(""));

                        // A camera disconnected on the page is connected again when the window
                        // closes, and the live view stops.
                        Invoke(page, "btDisconnect_Click");
                        Assert.False(Global.Cam1.IsConnected);
                        page.DisconnectCameras();
                        Assert.True(Global.Cam1.IsConnected);
                        // The live image stays the same object through about 300 ms of pumping,
                        // which shows the live view has stopped.
                        var shown = live.Image;
                        for (int i = 0; i < 30; i++) { Application.DoEvents(); Thread.Sleep(10); }
                        Assert.Same(shown, live.Image);
                    }
                });
            }
            finally
            {
                // Disconnects the camera this test connected before restoring the previous one.
                Global.Cam1?.Disconnect();
                Global.Cam1 = oldCam;
            }
        }

        [Fact]
        public void DetectorEditor_PasteAppliesTheCopiedConfigToAnotherTrigger()
        {
            // The model data folder holds an overview image and two sample frames under Camera1.
            // SampleCount must be 2 before the editor opens.
            var modelDir = Path.Combine(Global.GetModelDataPath(), "Paste");
            Directory.CreateDirectory(Path.Combine(modelDir, "Camera1"));
            using (var overview = new Bitmap(320, 240)) overview.Save(Path.Combine(modelDir, "model.png"), ImageFormat.Png);
            SaveImage(Path.Combine(modelDir, "Camera1", "sample1.png"), Color.White);
            SaveImage(Path.Combine(modelDir, "Camera1", "sample2.png"), Color.White);

            var model = new ModelConfig { ModelName = "Paste" };
            var source = new DetectorConfig();
            source.Detector.Step = 8;
            source.ROIs.Add(new DetectorConfig.DetectionRegion
            {
                ROI = new RectangleRegion { P1 = new Point2f(20, 120), P2 = new Point2f(300, 120), Width = 60 },
                VizROI = new RectangleRegion { P1 = new Point2f(20, 60), P2 = new Point2f(200, 60), Width = 20 },
                ThresholdLower = 12,
                ThresholdUpper = 30,
            });
            var target = new DetectorConfig();
            model.DetectorConfigs = new[] { source, target };
            Assert.Equal(2, model.SampleCount);

            UiThread.Run(() =>
            {
                using (var editor = new FormDetectorEditor(model))
                {
                    var images = (System.Windows.Forms.ComboBox)editor.Controls.Find("cbbImages", true).Single();
                    // Shows ROI_0 while the current trigger's first region is measured.
                    var stats = (LogView)editor.Controls.Find("lblStat", true).Single();

                    // Copy on the first trigger, paste on the second (the buttons, or Ctrl+C / Ctrl+V).
                    Invoke(editor, "btCopySetting_Click");
                    // The second trigger has no regions, so the stats lose ROI_0. Waiting for that
                    // proves the view has switched before pasting.
                    images.SelectedIndex = 1;
                    UiThread.PumpUntil(() => !stats.Text.Contains("ROI_0"));
                    Assert.DoesNotContain("ROI_0", stats.Text);
                    Invoke(editor, "btPasteSetting_Click");

                    // The view is redrawn with the pasted region measured.
                    UiThread.PumpUntil(() => stats.Text.Contains("ROI_0"));
                    Assert.Contains("ROI_0", stats.Text);
                }
            });

            // The pasted settings go into the existing config object and do not replace it. The
            // region itself is a new object with the copied values.
            Assert.Same(target, model.DetectorConfigs[1]);
            var pasted = Assert.Single(target.ROIs);
            Assert.NotSame(source.ROIs[0], pasted);
            // The detector's Step is copied along with the regions.
            Assert.Equal(8, target.Detector.Step);
            Assert.Equal(new Point2f(20, 120), pasted.ROI.P1);
            Assert.Equal(new Point2f(300, 120), pasted.ROI.P2);
            Assert.Equal(60, pasted.ROI.Width);
            Assert.Equal(12, pasted.ThresholdLower);
            Assert.Equal(30, pasted.ThresholdUpper);
        }
    }
}
