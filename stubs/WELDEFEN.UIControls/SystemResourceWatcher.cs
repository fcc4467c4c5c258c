// Stand-in for WELDEFEN.UIControls.SystemResourceWatcher (outside control library, see README): a Label showing memory and disk use.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WELDEFEN.UIControls
{
    public class SystemResourceWatcher : Label
    {
        readonly Timer timer = new Timer { Interval = 1000 };

        public SystemResourceWatcher(IContainer container)
        {
            container.Add(this);
            timer.Tick += (o, e) => ShowResources();
            timer.Start();
        }

        /// <summary>Time between updates, in ms.</summary>
        public int RefreshInterval { get => timer.Interval; set => timer.Interval = value; }

        /// <summary>Writes "RAM: usedMB/totalGB | drive: used/totalGB | " from /proc/meminfo and the root drive.</summary>
        void ShowResources()
        {
            var mem = File.ReadAllLines("/proc/meminfo")
                .Select(l => l.Split(new[] { ':', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .ToDictionary(f => f[0], f => long.Parse(f[1])); // kB
            long totalKb = mem["MemTotal"], usedKb = totalKb - mem["MemAvailable"];

            var drive = new DriveInfo(Path.GetPathRoot(Environment.CurrentDirectory));
            const double GB = 1024.0 * 1024 * 1024;
            Text = string.Format("RAM: {0}MB/{1}GB | {2}: {3:0.00}/{4:0}GB | ",
                usedKb / 1024, Math.Round(totalKb / 1024.0 / 1024),
                drive.Name.TrimEnd('\\'), (drive.TotalSize - drive.TotalFreeSpace) / GB, drive.TotalSize / GB);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
