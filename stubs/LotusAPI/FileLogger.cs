// Stand-in for LotusAPI.FileLogger (outside library, see README): a log sink that appends lines to a text file.
using System;
using System.Globalization;
using System.IO;

namespace LotusAPI
{
    /// <summary>Appends "yyyy-MM-dd HH:mm:ss.fff [Level] message" lines to the file at path.</summary>
    public class FileLogger : ILogger
    {
        readonly string _path;
        readonly object _lock = new object();

        public FileLogger(string path)
        {
            _path = path;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
        }

        public void Log(LogLevel level, string tag, string message)
        {
            var line = $"{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)} [{level}] {message}{Environment.NewLine}";
            lock (_lock) File.AppendAllText(_path, line);
        }
    }
}
