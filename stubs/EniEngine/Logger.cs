// Stand-in of the ENI engine's logging (EcResources.Logger): a log manager that hands entries to
// registered loggers, a file logger and the abstract base part 014 derives from.
using System;
using System.Collections.Generic;
using System.IO;

namespace EcResources
{
    /// <summary>The engine's logging types.</summary>
    public static class Logger
    {
        /// <summary>
        /// LogManager.LogMsg drops entries below its own level and hands each remaining entry to a
        /// snapshot of the registered loggers, each of which then applies its own level;
        /// constructing a LogManager makes it the global one.
        /// </summary>
        public enum LogLevel { EDebug = 0, ELogFile = 1, EInfo = 2, EWarn = 3, EError = 4, ENone = 5 }

        public static class LogLevelHelper
        {
            public static LogLevel Parse(LogLevel fallback, string text) => Enum.TryParse(text, true, out LogLevel l) || Enum.TryParse("E" + text, true, out l) ? l : fallback;
        }

        public class LogEntry
        {
            public LogEntry(LogLevel level, string message) { LogLevel = level; Message = message; Time = DateTime.Now; }
            public LogLevel LogLevel { get; }
            public string Message { get; }
            public DateTime Time { get; }
            public override string ToString() => Message;
        }

        public abstract class AbstractLogger
        {
            private LogLevel _level = LogLevel.EInfo;
            public void SetLogLevel(LogLevel level) => _level = level;
            protected bool ProcessMessage(LogLevel level) => level >= _level;
            public abstract void LogMsg(LogEntry logEntry);
        }

        public class FileLogger : AbstractLogger
        {
            private readonly string _file;
            public FileLogger(string file, bool append)
            {
                _file = file;
                if (!append && File.Exists(file)) File.Delete(file);
            }
            public override void LogMsg(LogEntry e)
            {
                if (e != null && ProcessMessage(e.LogLevel))
                    File.AppendAllText(_file, string.Format("{0:HH:mm:ss.fff} {1,-6} {2}{3}", e.Time, e.LogLevel.ToString().Substring(1).ToUpper(), e.Message, Environment.NewLine));
            }
        }

        /// <summary>Hands each entry to the registered loggers; the last manager created is the global one.</summary>
        public class LogManager
        {
            private static LogManager _global;
            private readonly List<AbstractLogger> _loggers = new List<AbstractLogger>();
            private LogLevel _level = LogLevel.EDebug;

            public LogManager() { _global = this; }

            public static LogManager GlobalLogger => _global ?? (_global = new LogManager());

            public void RegisterLogger(AbstractLogger logger) { lock (_loggers) _loggers.Add(logger); }
            public void UnregisterLogger(AbstractLogger logger) { lock (_loggers) _loggers.Remove(logger); }
            public void SetLogLevel(LogLevel level) => _level = level;

            public void LogMsg(LogLevel level, string msg)
            {
                if (level < _level) return;
                var e = new LogEntry(level, msg);
                AbstractLogger[] loggers;
                lock (_loggers) loggers = _loggers.ToArray();
                foreach (var l in loggers) l.LogMsg(e);
            }

            public void LogDebug(string msg) => LogMsg(LogLevel.EDebug, msg);
        }
    }
}
