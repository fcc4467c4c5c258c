// Stand-in for LotusAPI.Logger / LogLevel / ILogger (outside library, see README): log lines go to every added sink.
using System;
using System.Collections.Generic;

namespace LotusAPI
{
    public enum LogLevel { Trace, Debug, Info, Ok, Warning, Error, Fatal }

    /// <summary>A log sink (FileLogger, Controls.LogView).</summary>
    public interface ILogger
    {
        void Log(LogLevel level, string tag, string message);
    }

    public static class Logger
    {
        static readonly List<ILogger> _sinks = new List<ILogger>();

        public static void Add(ILogger sink)
        {
            lock (_sinks) _sinks.Add(sink);
        }

        /// <summary>A sink that was never added (null included) is ignored.</summary>
        public static void Remove(ILogger sink)
        {
            lock (_sinks) _sinks.Remove(sink);
        }

        public static void Debug(string msg) => Log(LogLevel.Debug, msg);
        public static void Info(string msg) => Log(LogLevel.Info, msg);
        public static void Warn(string msg) => Log(LogLevel.Warning, msg);
        public static void Error(string msg) => Log(LogLevel.Error, msg);

        /// <summary>Never throws: a failing sink is skipped.</summary>
        static void Log(LogLevel level, string msg)
        {
            ILogger[] sinks;
            lock (_sinks) sinks = _sinks.ToArray();
            foreach (var sink in sinks)
            {
                try { sink.Log(level, "", msg); }
                catch { }
            }
        }
    }
}
