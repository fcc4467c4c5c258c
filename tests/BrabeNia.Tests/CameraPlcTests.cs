/*
 * Exercises the folder-backed camera, the capture thread and the memory-file PLC through the
 * program's global objects, with their configuration moved to a temporary folder per test
 * instance. The constructor saves the registry's ConfigDirectory and CaptureFPS and the PLC
 * serializer, points them at the temporary folder and 50 fps, and drops any camera or PLC
 * connection. Dispose undoes each of these steps and deletes the folder. Helpers write PNG frames,
 * camera_setting.json, the shipped plc_setting.json and 16-bit words of PLC memory, while the
 * capture-thread test gathers frames through a BlockingCollection that the ImageReceived event
 * fills.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using BrabeNia;
using BrabeNia.Hardware;
using LotusAPI;
using LotusAPI.HW;
using Xunit;
using Image = LotusAPI.MV.Image;

namespace BrabeNia.Tests
{
    /// <summary>
    /// The camera (a folder of frames), the capture thread's timing and the PLC (a memory file),
    /// driven as Global, CameraUtils and FormMain drive them, on files in a temporary folder.
    /// </summary>
    [Collection("Global")]
    public class CameraPlcTests : IDisposable
    {
        /// <summary>
        /// Written to the registry's CaptureFPS, so the capture thread's expected period is 1000 /
        /// 50 = 20 ms.
        /// </summary>
        const int Fps = 50;
        /// <summary>
        /// How long each wait for a frame or a memory block event lasts before its assertion fails.
        /// </summary>
        const int WaitMs = 2000;

        /// <summary>
        /// A Guid per instance, so each test gets a folder of its own and no File.Copy or frame
        /// file meets a leftover.
        /// </summary>
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "CameraPlcTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// These three hold the values in force before the test and are put back in Dispose.
        /// </summary>
        readonly string m_oldConfigDir;
        readonly int m_oldFps;
        readonly LotusAPI.Settings.JsonSerializer m_oldPlcSerializer;

        /// <summary>
        /// Holds the arguments of one ImageReceived call, so the test thread can check them after
        /// the capture thread has moved on.
        /// </summary>
        class Frame
        {
            public List<Image> Images;
            public int Id;
            public double TimeMs;
        }

        public CameraPlcTests()
        {
            Directory.CreateDirectory(m_dir);
            m_oldConfigDir = Registry.GetStringValue("ConfigDirectory", "./Settings");
            m_oldFps = Registry.GetIntValue("Camera", "CaptureFPS", 5);
            Registry.SetValue("ConfigDirectory", m_dir);
            Registry.SetValue("Camera", "CaptureFPS", Fps);
            m_oldPlcSerializer = Global.Plc.Setting.Serializer;
            // Clears any camera or capture thread that an earlier test in the "Global" collection
            // left behind, so no stale frames reach this test.
            ReleaseCamera();
            Global.Plc.Disconnect();
        }

        public void Dispose()
        {
            ReleaseCamera();
            Global.Plc.Disconnect();
            Global.Plc.Setting.Serializer = m_oldPlcSerializer;
            // Invalidate runs only when a serializer was restored, as LoadShippedPlcSetting also
            // calls it after setting one.
            if (m_oldPlcSerializer != null)
                Global.Plc.Invalidate();
            Registry.SetValue("ConfigDirectory", m_oldConfigDir);
            Registry.SetValue("Camera", "CaptureFPS", m_oldFps);
            // An IOException, such as from a file still held open, leaves the folder in place
            // instead of failing the test.
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// The thread is stopped before the camera it grabs from is disconnected.
        /// </summary>
        static void ReleaseCamera()
        {
            Global.CameraCaptureThread?.Stop();
            Global.CameraCaptureThread = null;
            Global.Cam1?.Disconnect();
            Global.Cam1 = null;
        }

        #region Helpers
        /// <summary>Frames of the given widths, named in that order but written in reverse.</summary>
        string MakeFrames(params int[] widths)
        {
            var dir = Path.Combine(m_dir, "Frames");
            Directory.CreateDirectory(dir);
            // Written last-to-first, so for widths 8, 16, 24 the file frame_2 (24 px) is created
            // first and frame_0 last, while the names still run 0, 1, 2.
            for (int i = widths.Length - 1; i >= 0; i--)
            {
                // The height is fixed at 4, so the width alone tells the frames apart.
                using (var bmp = new Bitmap(widths[i], 4))
                    bmp.Save(Path.Combine(dir, $"frame_{i}.png"), ImageFormat.Png);
            }
            return dir;
        }

        /// <summary>camera_setting.json in the config folder, its "Camera1" node on folder.</summary>
        string WriteCameraSetting(string folder)
        {
            var f = new Json();
            f["Camera1"]["Folder"] = folder;
            // The returned path is what ConnectCameraFromFile is given.
            var path = Global.GetCameraSettingPath();
            Json.WriteToFile(path, f);
            return path;
        }

        static BlockingCollection<Frame> Listen(CameraCaptureThread thread)
        {
            var frames = new BlockingCollection<Frame>();
            // The handler runs on the capture thread, and the BlockingCollection lets the test
            // thread wait for its frames.
            thread.ImageReceived += (imgs, id, t) => frames.Add(new Frame { Images = imgs, Id = id, TimeMs = t });
            return frames;
        }

        static Frame Next(BlockingCollection<Frame> frames)
        {
            Assert.True(frames.TryTake(out var frame, WaitMs), "no frame delivered");
            return frame;
        }


        /// <summary>The shipped plc_setting.json, loaded as Global.Init loads it, with the memory in the temporary folder.</summary>
        string LoadShippedPlcSetting()
        {
            // The source comes from the Settings folder in the test's output directory. File.Copy
            // throws if the target exists, which the per-instance folder avoids.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings", "plc_setting.json"),
                Global.GetPlcSettingPath());
            Global.Plc.Setting.Serializer = new LotusAPI.Settings.JsonSerializer(Global.GetPlcSettingPath());
            Global.Plc.Invalidate();
            // Set after Invalidate, so the memory path from the loaded file is replaced by one in
            // the temporary folder. It is polled every 10 ms.
            Global.Plc.Setting.MemoryFile = Path.Combine(m_dir, "plc_memory.bin");
            Global.Plc.Setting.PollInterval = 10;
            return Global.Plc.Setting.MemoryFile;
        }

        static void WriteWord(string memoryFile, int address, ushort value)
        {
            // FileShare.ReadWrite lets this write go through while the PLC has the file open.
            using (var fs = new FileStream(memoryFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                // The address counts 16-bit words, so word 5 starts at byte 10.
                fs.Position = address * 2;
                fs.Write(BitConverter.GetBytes(value), 0, 2);
            }
        }
        #endregion

        #region Camera
        [Fact]
        public void ConnectCameraFromFile_ConnectsCam1_AndServesTheFramesInNameOrderOverAndOver()
        {
            var path = WriteCameraSetting(MakeFrames(8, 16, 24));

            CameraUtils.ConnectCameraFromFile(path);

            Assert.True(Global.Cam1.IsConnected);
            var widths = Enumerable.Range(0, 4).Select(_ =>
            {
                using (var img = Global.Cam1.Grab())
                    return img.Width;
            }).ToArray();
            // The fourth grab wraps around, so the widths run 8, 16, 24 and then 8 again.
            Assert.Equal(new[] { 8, 16, 24, 8 }, widths);
        }

        [Fact]
        public void ConnectCameraFromFile_OnAMissingFolder_LeavesCam1Unconnected_AndGrabGivesEmptyImages()
        {
            var path = WriteCameraSetting(Path.Combine(m_dir, "NoSuchFolder"));

            CameraUtils.ConnectCameraFromFile(path);

            Assert.False(Global.Cam1.IsConnected);
            Assert.True(Global.Cam1.Grab().IsEmpty);
        }
        #endregion

        #region Capture thread
        [Fact]
        public void StartCameraThread_DeliversOneFramePerPeriod_WithIncreasingTime()
        {
            WriteCameraSetting(MakeFrames(8, 16));

            // Subscribing after the start may miss the first frames, so the checks below look only
            // at gaps between frames, not at a first Id.
            Global.StartCameraThread();
            var frames = Listen(Global.CameraCaptureThread);
            var got = Enumerable.Range(0, 3).Select(_ => Next(frames)).ToList();

            double period = Global.CameraCaptureThread.DeltaT;
            Assert.Equal(1000.0 / Fps, period, 3);
            Assert.All(got, f => Assert.False(Assert.Single(f.Images).IsEmpty));
            // Pairs got[i+1] with got[i], so Ids 3, 4, 5 give the differences 1, 1.
            Assert.Equal(new[] { 1, 1 }, got.Skip(1).Select((f, i) => f.Id - got[i].Id));
            Assert.All(got.Skip(1).Select((f, i) => f.TimeMs - got[i].TimeMs), dt => Assert.True(dt > 0));
            // Frame n comes no earlier than n periods after the restart in StartCameraThread.
            Assert.All(got, f => Assert.True(f.TimeMs >= f.Id * period - 1, $"frame {f.Id} at {f.TimeMs}ms"));
        }
        #endregion

        #region PLC
        [Fact]
        public void SegmentBit_SetThenClear_RaisesMemoryBlockChanged_WithTheSegmentBlock()
        {
            var memory = LoadShippedPlcSetting();
            // A word address taken from the loaded setting, the same one WriteWord uses.
            int segment = Global.Plc.Setting.MemoryBlocks.Single(b => b.Name == "SEGMENT").Address;
            var blocks = new BlockingCollection<IPLC.MemoryBlock>();
            Global.Plc.MemoryBlockChangedEvent += blocks.Add;
            try
            {
                // Start comes only after Connect has returned true.
                Assert.True(Global.Plc.Connect());
                Global.Plc.Start();

                WriteWord(memory, segment, 1);
                Assert.True(blocks.TryTake(out var set, WaitMs));
                WriteWord(memory, segment, 0);
                Assert.True(blocks.TryTake(out var clear, WaitMs));

                Assert.Equal(new[] { "SEGMENT", "SEGMENT" }, new[] { set.Name, clear.Name });
                // Bit 0 of the block's first word is the bit WriteWord set to 1 and then back to
                // 0.
                Assert.Equal(1, set.GetUInt16(0) & 1);
                Assert.Equal(0, clear.GetUInt16(0) & 1);
            }
            finally
            {
                // Global.Plc outlives this instance, so the handler is removed even when an
                // assertion fails.
                Global.Plc.MemoryBlockChangedEvent -= blocks.Add;
            }
        }
        #endregion
    }
}
