// Stand-in for LotusAPI.Controls.LogView (a log control of the outside LotusAPI library, see README): a rich text box that shows log lines coloured by level.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LotusAPI.Controls
{
    /// <summary>
    /// A log sink shown as coloured text. Log and Clear may be called from any thread: they only
    /// queue the change, and a Forms timer applies the queue on the thread that created the view
    /// every UpdateInterval ms (also before the handle exists).
    /// </summary>
    public class LogView : RichTextBox, ILogger
    {
        struct Line
        {
            public DateTime Time;
            public LogLevel Level;
            public string Message;
        }

        readonly object _sync = new object();
        List<Line> _pending = new List<Line>();
        bool _clearPending = false;
        readonly Timer _timer = new Timer();

        public Color ColorDateTime { get; set; } = Color.Gray;
        public Color ColorTrace { get; set; } = Color.Gray;
        public Color ColorDebug { get; set; } = Color.Gray;
        public Color ColorInfo { get; set; } = Color.Blue;
        /// <summary>Colour of Ok lines.</summary>
        public Color ColorNormal { get; set; } = Color.Green;
        public Color ColorWarning { get; set; } = Color.Orange;
        public Color ColorError { get; set; } = Color.Red;
        public Color ColorFatal { get; set; } = Color.Magenta;

        /// <summary>Puts the time of the call before each message.</summary>
        public bool ShowDateTime { get; set; } = true;

        /// <summary>Milliseconds between two updates of the text.</summary>
        public int UpdateInterval
        {
            get => _timer.Interval;
            set => _timer.Interval = value;
        }

        public LogView()
        {
            _timer.Interval = 100;
            _timer.Tick += (o, e) => Flush();
            _timer.Start();
        }

        /// <summary>Queues one line "[time] message"; the tag is not shown.</summary>
        public void Log(LogLevel level, string tag, string message)
        {
            lock (_sync) _pending.Add(new Line { Time = DateTime.Now, Level = level, Message = message });
        }

        /// <summary>Drops the queued lines and empties the text at the next update.</summary>
        public new void Clear()
        {
            lock (_sync)
            {
                _pending.Clear();
                _clearPending = true;
            }
        }

        void Flush()
        {
            List<Line> lines;
            bool clear;
            lock (_sync)
            {
                lines = _pending;
                clear = _clearPending;
                _pending = new List<Line>();
                _clearPending = false;
            }
            if (clear) base.Clear();
            if (lines.Count == 0) return;

            foreach (var line in lines)
            {
                if (ShowDateTime) Append($"[{line.Time:yyyy-MM-dd HH:mm:ss.fff}] ", ColorDateTime);
                Append(line.Message + Environment.NewLine, LevelColor(line.Level));
            }
            SelectionStart = TextLength;
            ScrollToCaret();
        }

        void Append(string text, Color color)
        {
            SelectionStart = TextLength;
            SelectionLength = 0;
            SelectionColor = color;
            AppendText(text);
        }

        Color LevelColor(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.Trace: return ColorTrace;
                case LogLevel.Debug: return ColorDebug;
                case LogLevel.Info: return ColorInfo;
                case LogLevel.Ok: return ColorNormal;
                case LogLevel.Warning: return ColorWarning;
                case LogLevel.Error: return ColorError;
                default: return ColorFatal;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
