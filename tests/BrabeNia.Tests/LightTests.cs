using BrabeNia.UI;
using ElsaTra;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using Weldefen;
using Xunit;

namespace BrabeNia.Tests
{
    /// <summary>
    /// The light controllers, driven through ALightManager and FormMain's light methods against
    /// the light controller stand-in (stubs/LightController) on a pseudo-terminal, the INI rules
    /// they rest on, and the USB signal lamp. The INI is written where ASDef._INI_FILE resolves
    /// and restored afterwards. Opening a pseudo-terminal as a SerialPort under Mono needs
    /// stubs/LightController/ptymodem.c preloaded (LD_PRELOAD).
    /// </summary>
    [Collection("Global")]
    public class LightTests : IDisposable
    {
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "brabenia-light-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Backslashes become the platform separator so a Windows-style relative path resolves on
        /// Linux; GetFullPath then anchors it to the current working directory.
        /// </summary>
        readonly string m_iniPath = Path.GetFullPath(ASDef._INI_FILE.Replace('\\', Path.DirectorySeparatorChar));
        readonly string m_savedIni;

        public LightTests()
        {
            Directory.CreateDirectory(m_dir);
            // Null marks that no INI existed, so Dispose deletes the one the tests wrote rather
            // than restoring text.
            m_savedIni = File.Exists(m_iniPath) ? File.ReadAllText(m_iniPath) : null;
        }

        public void Dispose()
        {
            if (m_savedIni != null)
                File.WriteAllText(m_iniPath, m_savedIni);
            else
                File.Delete(m_iniPath);
            // The recursive delete also removes the port files and logs that RunController left
            // under m_dir.
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// count is expected.Length, so RunController stops waiting once that many commands are
        /// logged; the exact comparison then also catches any extra command logged by then.
        /// </summary>
        [Theory]
        [InlineData("1", new[] { "E", "L230" })]
        [InlineData("2", new[] { "<STX>CCH00<ETX>", "<STX>WCH2030<ETX>" })]
        [InlineData("3", new[] { "E1<CR><LF>", "E2<CR><LF>", "E3<CR><LF>", "E4<CR><LF>", "L2030<CR><LF>" })]
        public void LightManager_TypeInIni_SpeaksThatControllersProtocol(string type, string[] expected)
        {
            // Init switches everything off, then channel 2 is set to 30.
            List<string> commands = RunController(type, "1", "", mgr => mgr.SetValue(0, 2, 30), expected.Length);

            Assert.Equal(expected, commands);
        }

        [Fact]
        public void LightManager_LvsWithEightChannels_AddressesEachControllerByItsId()
        {
            // Init switches all channels of both controllers off, then controller 1's channel 2
            // is set to 30.
            string channels = "[LightControlLVS0]\nChannels=8\n[LightControlLVS1]\nChannels=8\n";
            // Two controllers, so light0 and light1 both exist. The commands are sorted ordinally
            // before comparing, so the check does not depend on the order in which lines reach the
            // shared log.
            List<string> commands = RunController("3", "1", channels, mgr => mgr.SetValue(1, 2, 30), 3, 2);

            Assert.Equal(new[] { ":1O0FFF<CR><LF>", ":22030<CR><LF>", ":2O0FFF<CR><LF>" }, commands.OrderBy(c => c, StringComparer.Ordinal));
        }

        [Fact]
        public void VisionStartAndEnd_SwitchTheIniLightOnSetItsLevelAndOff()
        {
            string point = "[VisionType0]\nPoint0_Light_Index=0\nPoint0_Light_Channel=2\nPoint0_Light_Led0=30\n";

            // With uiChannel "1", only the Point0_Light_* keys without a suffix are written;
            // RunVisionCycle supplies the on, level and off calls.
            List<string> commands = RunController("2", "1", point, RunVisionCycle, 4);

            Assert.Equal(new[] { "<STX>CCH00<ETX>", "<STX>CCH21<ETX>", "<STX>WCH2030<ETX>", "<STX>CCH20<ETX>" }, commands);
        }

        [Fact]
        public void VisionStartAndEnd_WithFourLightsPerPoint_SkipTheUnusedOnes()
        {
            // Lights 0 and 2 are set; lights 1 and 3 keep their default index -1.
            string point = "[VisionType0]\nPoint0_Light_Index=0\nPoint0_Light_Channel=1\nPoint0_Light_Led0=20\n"
                + "Point0_Light_Index_s2=0\nPoint0_Light_Channel_s2=3\nPoint0_Light_Led0_s2=40\n";

            // With uiChannel "4", the _s2 keys are written as well; the expected list holds no
            // command for lights 1 and 3.
            List<string> commands = RunController("2", "4", point, RunVisionCycle, 7);

            Assert.Equal(new[] { "<STX>CCH00<ETX>", "<STX>CCH11<ETX>", "<STX>CCH31<ETX>", "<STX>WCH1020<ETX>", "<STX>WCH3040<ETX>",
                "<STX>CCH10<ETX>", "<STX>CCH30<ETX>" }, commands);
        }

        [Fact]
        public void ProfileReading_FollowsTheWindowsRules()
        {
            string file = Path.Combine(m_dir, "rules.ini");
            // The file has spaces around "=", a value with trailing text ("12ms"), an empty value
            // and a duplicated key, each of which a later assertion reads.
            File.WriteAllText(file, "[Light]\nPort = /tmp/port-name\nlevel=12ms\nNeg=-1\nEmpty=\nlevel=99\n");
            StringBuilder sb = new StringBuilder(32);

            // A missing file gives the default rather than an exception; the same StringBuilder is
            // reused and overwritten on each call.
            AUtil.GetPrivateProfileString("Light", "Port", "def", sb, 32, Path.Combine(m_dir, "absent.ini"));
            Assert.Equal("def", sb.ToString());
            AUtil.GetPrivateProfileString("Other", "Port", "def", sb, 32, file);
            Assert.Equal("def", sb.ToString());
            AUtil.GetPrivateProfileString("Light", "Baud", "def", sb, 32, file);
            Assert.Equal("def", sb.ToString());

            // Section and key match regardless of case, and the spaces around "=" are not part of
            // the value.
            AUtil.GetPrivateProfileString("LIGHT", "port", "def", sb, 32, file);
            Assert.Equal("/tmp/port-name", sb.ToString());
            // A size of 5 leaves room for 4 characters plus the terminator, so "/tmp/port-name" is
            // cut to "/tmp" and 4 is returned.
            Assert.Equal(4, AUtil.GetPrivateProfileString("Light", "Port", "def", sb, 5, file));
            Assert.Equal("/tmp", sb.ToString());
            // A key that is present but empty gives "", not the default.
            AUtil.GetPrivateProfileString("Light", "Empty", "def", sb, 32, file);
            Assert.Equal("", sb.ToString());

            // "Level" matches the first "level" entry, so 99 is never read; only the leading
            // digits of "12ms" count.
            Assert.Equal(12, AUtil.GetPrivateProfileInt("Light", "Level", 7, file));
            Assert.Equal(-1, AUtil.GetPrivateProfileInt("Light", "Neg", 7, file));
            // An empty value has no digits, so the default 7 is returned, the same as for an
            // absent key.
            Assert.Equal(7, AUtil.GetPrivateProfileInt("Light", "Empty", 7, file));
            Assert.Equal(7, AUtil.GetPrivateProfileInt("Light", "Absent", 7, file));
        }

        [Fact]
        public void LightLamp_RecordsTheOkNgAndSealerOnPatterns()
        {
            string log = Path.Combine(m_dir, "lamp.log");
            string saved = Environment.GetEnvironmentVariable("UX64_LOG");
            // UX64_LOG sends the lamp output to a file, one line per LightLamp call; the previous
            // value is restored in finally.
            Environment.SetEnvironmentVariable("UX64_LOG", log);
            try
            {
                FormMain form = NewFormMain();
                MethodInfo lamp = typeof(FormMain).GetMethod("LightLamp", BindingFlags.NonPublic | BindingFlags.Instance);

                lamp.Invoke(form, new object[] { 1 });
                lamp.Invoke(form, new object[] { 2 });
                lamp.Invoke(form, new object[] { 3 });
            }
            finally
            {
                Environment.SetEnvironmentVariable("UX64_LOG", saved);
            }

            // One line per call, in the order of the arguments 1, 2 and 3.
            Assert.Equal(new[] { "00 00 01 00 00 00", "01 00 00 00 00 01", "00 01 00 00 00 00" }, File.ReadAllLines(log));
        }

        // VISION_START then VISION_END, as FormMain's signal handler calls the light methods.
        static void RunVisionCycle(ALightManager mgr)
        {
            FormMain form = NewFormMain();
            // The constructor never ran, so the manager must be set directly in the private field
            // that the light methods read.
            typeof(FormMain).GetField("m_ALightManager", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, mgr);

            // The on, set-level, off order matches the order of the commands the vision tests
            // expect after Init's.
            Invoke(form, "LightOnOff", 0, 0, true, true);
            Invoke(form, "SetLightControl", 0, 0, 0, true);
            Invoke(form, "LightOnOff", 0, 0, false, true);
        }

        // A FormMain whose constructor has not run: its light and lamp methods use no other state.
        static FormMain NewFormMain()
        {
            // GetUninitializedObject allocates the form without running any constructor, so no
            // window or child controls are created.
            FormMain form = (FormMain)FormatterServices.GetUninitializedObject(typeof(FormMain));
            // Component has a finalizer that calls Dispose(false); suppressing it keeps that from
            // running later on the half-built form.
            GC.SuppressFinalize(form);
            return form;
        }

        static void Invoke(FormMain form, string method, params object[] args)
        {
            // The method is looked up by name alone; exceptions thrown inside it arrive wrapped in
            // TargetInvocationException.
            typeof(FormMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Writes the INI for one controller (or controllers of them) of the given type, each on a
        /// pseudo-terminal served by the stand-in, runs ALightManager.Init and then act, and
        /// returns the commands the stand-in received once there are count of them (or after 5 s).
        /// </summary>
        internal List<string> RunController(string type, string uiChannel, string iniPoint, Action<ALightManager> act, int count, int controllers = 1)
        {
            // Only the first controller's port is probed by AssertPortOpens.
            string port = Path.Combine(m_dir, "light0");
            string log = Path.Combine(m_dir, "light.log");
            string ports = "";
            // Each controller's port is written under all three section names, so whichever
            // section the chosen Type reads finds it. For example, n = 1 writes light1 under
            // LightControlDLC100_1, LightControl1 and LightControlLVS1.
            for (int n = 0; n < controllers; n++)
                foreach (string section in new[] { "LightControlDLC100_" + n, "LightControl" + n, "LightControlLVS" + n })
                    ports += "[" + section + "]\nPort=" + Path.Combine(m_dir, "light" + n) + "\nBaudRate=9600\n";

            Directory.CreateDirectory(Path.GetDirectoryName(m_iniPath));
            File.WriteAllText(m_iniPath, "[LightManager]\nType=" + type + "\nCount=" + controllers + "\nUIChannel=" + uiChannel + "\nWaitAck=1\n"
                + ports + iniPoint);

            // Requires python3 on PATH; the INI path and log path are passed quoted, so temp paths
            // with spaces survive.
            Process standIn = Process.Start(new ProcessStartInfo("python3", "\"" + FindStandIn() + "\" \"" + m_iniPath + "\" \"" + log + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            try
            {
                WaitFor(() => File.Exists(Path.Combine(m_dir, "light" + (controllers - 1))));
                AssertPortOpens(port);

                ALightManager mgr = new ALightManager();
                mgr.Init();
                act(mgr);

                // After 5 s, whatever has been logged is returned even if it is fewer than count,
                // so the caller's assertion shows what arrived.
                WaitFor(() => File.Exists(log) && ReadCommands(log).Count >= count);
                return ReadCommands(log);
            }
            finally
            {
                // Runs on failure as well, and waits so the process is gone before Dispose deletes
                // its directory.
                standIn.Kill();
                standIn.WaitForExit(2000);
            }
        }

        // Without the modem-line shim Mono cannot open a pseudo-terminal, and the driver would
        // show its modal "Com Port Error!" box: fail here instead.
        static void AssertPortOpens(string port)
        {
            try
            {
                using (SerialPort sp = new SerialPort(port))
                    sp.Open();
            }
            catch (IOException e)
            {
                Assert.Fail("Cannot open the stand-in's pseudo-terminal (" + e.Message + "); run with LD_PRELOAD=<abs path>/libptymodem.so built from stubs/LightController/ptymodem.c");
            }
        }

        // Log lines are "<section> recv <command> reply <reply>"; a line still being written is skipped.
        static List<string> ReadCommands(string log)
        {
            // For a line "S recv C reply R", split on spaces gives five parts and C is kept; a
            // half-written line such as "S recv C" has three parts and is dropped. A command
            // containing a space would be dropped too.
            return File.ReadAllLines(log).Select(line => line.Split(' ')).Where(parts => parts.Length == 5).Select(parts => parts[2]).ToList();
        }

        static void WaitFor(Func<bool> condition)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Polls every 50 ms for at most about 5 s and returns without error on timeout.
            while (!condition() && sw.ElapsedMilliseconds < 5000)
                Thread.Sleep(50);
        }

        static string FindStandIn()
        {
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, "stubs", "LightController", "light_controller.py");
                if (File.Exists(path))
                    return path;
            }
            throw new FileNotFoundException("stubs/LightController/light_controller.py");
        }
    }
}
