/*
 * Tests Global's registry settings, JSON configuration files, daily log file, reset clock and
 * result cleanup. It uses a registry key of its own and folders under a fresh temporary directory.
 * The constructor selects the application name before any registry write, points the config and
 * result directories into the temporary folder, remembers the reset time and empties
 * Global.Models. Dispose clears the models and controller commands, restores the reset time when
 * one was saved, and deletes the registry key tree and the folder. Each test writes through
 * Global.Settings, Global or its controller server, then reads the result back from the raw
 * registry, a file on disk or a freshly loaded object.
 */
using BrabeNia.Hardware;
using LotusAPI;
using LotusAPI.Math;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace BrabeNia.Tests
{
    /// <summary>
    /// Settings in the registry, the JSON configuration files, the daily log file, the daily reset
    /// and the result cleanup, under a registry key of their own and a temporary folder.
    /// </summary>
    [Collection("Global")]
    public class CoreTests : IDisposable
    {
        /// <summary>
        /// Used as the subkey under HKCU\Software, which Dispose deletes along with everything
        /// under it.
        /// </summary>
        const string AppName = "BrabeNia.Tests.Core";

        readonly string m_dir = Path.Combine(Path.GetTempPath(), "CoreTests_" + Guid.NewGuid().ToString("N"));
        readonly string m_oldResetTime;

        public CoreTests()
        {
            // Must come first, so the SetValue calls that follow and Global.Settings' writes land
            // in the test's own key.
            Registry.SetApplicationName(AppName);
            Registry.SetValue("Setting", "RemoteIP", "127.0.0.1");
            Global.Settings.ConfigDirectory = m_dir + "/Settings";
            Global.Settings.ResultDirectory = m_dir + "/Results";
            // Saved so Dispose can restore it, but only when it was not null.
            m_oldResetTime = Global.ResetClock.SetTime;
            Global.Models.Clear();
        }

        public void Dispose()
        {
            Global.Models.Clear();
            Global.ControllerServer.Commands.Clear();
            if (m_oldResetTime != null)
                Global.ResetClock.SetTime = m_oldResetTime;
            // Passing false makes the call succeed even when no test ever created the key.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + AppName, false);
            try { Directory.Delete(m_dir, true); } catch (Exception) { }
        }

        [Fact]
        public void ChangedGeneralSettingsAreKeptInTheRegistry()
        {
            Global.Settings.RecentResultCount = 9;
            Global.Settings.SampleDirectory = m_dir + "/Samples";

            // A restart reads them back from the application's registry key.
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\" + AppName))
            {
                // The integer comes back from the registry as a boxed int, so it compares equal to
                // 9.
                Assert.Equal(9, key.GetValue("RecentResultCount"));
                Assert.Equal(m_dir + "/Samples", key.GetValue("SampleDirectory"));
            }
            Assert.Equal(9, Global.Settings.RecentResultCount);
        }

        [Fact]
        public void SavedModelsComeBackWithTheirDetectorsAndRegions()
        {
            var region = new DetectorConfig.DetectionRegion { ThresholdLower = 12, ThresholdUpper = 40 };
            region.ROI.P1 = new Point2f(10, 20);
            region.ROI.P2 = new Point2f(10, 120);
            region.ROI.Width = 30;
            var detector = new DetectorConfig();
            detector.ROIs.Add(region);
            detector.Detector.Step = 7;
            var model = new ModelConfig { ModelName = "M1", CarNumber = 3, CarType = "SUV", OKThreshold = 75, MaxNGCount = 4 };
            model.DetectorConfigs = new[] { detector, new DetectorConfig() };
            Global.Models.Add(model);

            // Written as Global.SaveModelSettings writes it once permission is given.
            var j = new Json();
            // Global.Models is serialized as a JSON array into model_setting.json, so
            // LoadModelConfig must rebuild every nested detector and region from the file.
            j.FromArray(Global.Models.ToArray());
            Json.WriteToFile(Global.GetModelSettingPath(), j);
            Global.Models.Clear();

            Global.LoadModelConfig();

            var back = Assert.Single(Global.Models);
            Assert.Equal(("M1", 3, "SUV", 75.0, 4), (back.ModelName, back.CarNumber, back.CarType, back.OKThreshold, back.MaxNGCount));
            Assert.Equal(2, back.DetectorConfigs.Length);
            // With one detector holding a region and one left at its defaults, the expected
            // SkipCount is 1.
            Assert.Equal(1, back.SkipCount);
            Assert.Equal(7, back.DetectorConfigs[0].Detector.Step);
            var r = Assert.Single(back.DetectorConfigs[0].ROIs);
            Assert.Equal(new Point2f(10, 20), r.ROI.P1);
            Assert.Equal(new Point2f(10, 120), r.ROI.P2);
            Assert.Equal(30, r.ROI.Width);
            Assert.Equal(12, r.ThresholdLower);
            Assert.Equal(40, r.ThresholdUpper);
        }

        [Fact]
        public void CommandMapIsWrittenToAndReadFromTheControllerFile()
        {
            var server = Global.ControllerServer;
            server.Commands.Clear();
            server.Commands.Add(new CommandInfo { Function = CommandInfo.FunctionType.DO, Command = "ST", Text = "start", Name = "Start" });
            // A text that looks like a date must come back as written, not as a reformatted date.
            server.Commands.Add(new CommandInfo { Function = CommandInfo.FunctionType.AI, Command = "TM", Text = "2024-05-01T08:00:00", Name = "Time" });

            // After the save, the list is cleared, so the two entries checked below can only have
            // come back through LoadMap reading the file.
            server.SaveMap();
            server.Commands.Clear();
            server.LoadMap();

            Assert.True(File.Exists(m_dir + "/Settings/controller_settings.json"));
            // Each command prints as "[Function]Name(Command): Text".
            Assert.Equal(new[] { "[DO]Start(ST): start", "[AI]Time(TM): 2024-05-01T08:00:00" },
                server.Commands.Select(x => x.ToString()).ToArray());
        }

        [Fact]
        public void LogLinesGoToTheDailyLogFile()
        {
            // The path FormMain's log rotation uses; its first rotation removes a null logger.
            var path = Global.Settings.ResultDirectory + "/Logs/Log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
            // Mirrors FormMain's first rotation, which has no earlier file logger to remove.
            Logger.Remove(null);
            var fileLogger = new FileLogger(path);
            Logger.Add(fileLogger);
            Logger.Warn("sample mismatch");
            Logger.Remove(fileLogger);
            Logger.Info("after removal");

            var lines = File.ReadAllLines(path);
            // The expected line shape is a local timestamp with milliseconds, then the level in
            // brackets and the message.
            Assert.Matches(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3} \[Warning\] sample mismatch$",
                Assert.Single(lines, l => l.Contains("sample mismatch")));
            Assert.DoesNotContain(lines, l => l.Contains("after removal"));
        }

        [Fact]
        public async Task ResetClockRingsAtTheResetTime()
        {
            // RunContinuationsAsynchronously keeps the awaiting test code from running inline on
            // whatever thread raises the alarm.
            var rang = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Action handler = () => rang.TrySetResult(true);
            // Subscribed before the wait below, on xunit's context: the code after an await has none.
            Global.ResetClock.OnAlarm += handler;
            try
            {
                // Keeps the whole wait inside one minute.
                if (DateTime.Now.Second >= 50) await Task.Delay((61 - DateTime.Now.Second) * 1000);
                var now = DateTime.Now.ToString("HH:mm");
                // The current HH:mm, so the alarm is due within this minute.
                Global.Settings.ResetTime = now;

                // WhenAny returns the alarm's task only if it completes before the 8 s delay.
                Assert.Same(rang.Task, await Task.WhenAny(rang.Task, Task.Delay(8000)));
                // The accepted time is also stored under ResetTime in the registry.
                Assert.Equal(now, Registry.GetStringValue("ResetTime", ""));
            }
            finally
            {
                Global.ResetClock.OnAlarm -= handler;
            }
        }

        [Fact]
        public void CleanUpDeletesResultDateFoldersOlderThanTheKeepDays()
        {
            // With 30 days kept, a folder 31 days old is removed and one exactly 30 days old
            // stays.
            Global.Settings.ResultKeepDayCount = 30;
            var results = Global.Settings.ResultDirectory;
            string old = $"{results}/OK/{DateTime.Today.AddDays(-31):yyyyMMdd}";
            string oldest_kept = $"{results}/NG/{DateTime.Today.AddDays(-30):yyyyMMdd}";
            string today = $"{results}/TOTAL_OK/{DateTime.Today:yyyyMMdd}";
            // Not in yyyyMMdd form, so cleanup must leave it alone even though it is the oldest
            // date.
            string not_a_date = $"{results}/TOTAL_NG/2000-01-01";
            foreach (var d in new[] { old, oldest_kept, today, not_a_date })
                Directory.CreateDirectory(d);

            Global.CleanUpResultDir();

            Assert.False(Directory.Exists(old));
            Assert.True(Directory.Exists(oldest_kept));
            Assert.True(Directory.Exists(today));
            Assert.True(Directory.Exists(not_a_date));
        }

        [Fact]
        public void RegistryNamesIgnoreCaseAndBoolsReadBack()
        {
            // FontHeight is read as "FontHeight" but written as "Fontheight".
            Global.Settings.FontHeight = 33;
            // The different capitalization of the read and write names still finds the same value,
            // so 33 comes back.
            Assert.Equal(33, Global.Settings.FontHeight);

            Global.Settings.ShowLiveImage = false;
            Global.Settings.SaveRawInspectionImage = true;
            Assert.False(Global.Settings.ShowLiveImage);
            Assert.True(Global.Settings.SaveRawInspectionImage);
        }

        [Fact]
        public void InvalidResetTimeKeepsTheOldOne()
        {
            Global.Settings.ResetTime = "06:30";
            // "6h30" is not in HH:mm form, so both the property and the registry keep "06:30".
            Global.Settings.ResetTime = "6h30";

            Assert.Equal("06:30", Global.Settings.ResetTime);
            Assert.Equal("06:30", Registry.GetStringValue("ResetTime", ""));
        }

        [Fact]
        public void ModelMissingFieldsReadAsDefaults()
        {
            var model = new ModelConfig();
            model.Read(Json.FromString("{ \"ModelName\": \"Bare\" }"));

            // Fields absent from the JSON read as 0 for the numbers and "Unknown" for RobotName
            // and CarType.
            Assert.Equal(("Bare", 0.0, 0, "Unknown", "Unknown"), (model.ModelName, model.OKThreshold, model.MaxNGCount, model.RobotName, model.CarType));
            Assert.Empty(model.DetectorConfigs);
        }

        [Fact]
        public void SampleTimingFileGivesTheModelSections_AndItsImagesInTimingOrder()
        {
            // Saved as InspectionResult saves a sample's timing.json and images: 0 starts a section.
            Json timing = new double[] { 0, 1.5, 3.0, 0, 2.0 };
            // The model's data folder is named after its ModelName, which is how ModelConfig "T1"
            // finds this timing.json and these images.
            string dir = Global.GetModelDataPath() + "/T1";
            Directory.CreateDirectory(dir + "/Camera1");
            timing.Save(dir + "/timing.json");
            // Each name starts with its section index, 00 or 01, followed by the frame's running
            // index across the whole sample.
            string[] names = { "00_0000.png", "00_0001.png", "00_0002.png", "01_0003.png", "01_0004.png" };
            foreach (var name in names)
                File.WriteAllText(dir + "/Camera1/" + name, "");

            var model = new ModelConfig { ModelName = "T1" };

            Assert.Equal(new[] { 0, 1.5, 3.0, 0, 2.0 }, model.Timing);
            // The two zeros split the timing into [0, 1.5, 3.0] and [0, 2.0], giving two sections.
            Assert.Equal(2, model.SectionCount);
            Assert.Equal(names, model.SampleImageFiles1.Select(Path.GetFileName));
        }
    }
}
