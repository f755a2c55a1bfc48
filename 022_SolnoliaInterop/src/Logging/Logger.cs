/*
 * Writes the host's log entries through System.Diagnostics.Trace, so every attached listener
 * receives them. Init attaches one text file listener per process, held in a static field. Entries
 * written before Init reach only the listeners already attached.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Solnolia.Common;

namespace Solnolia.Interop.Logging
{
    /// <summary>
    /// The host's log: every entry goes to the trace listeners as "file(line): level: message";
    /// Init adds the log file (ApplicationName.log in the user's local application data).
    /// </summary>
    [ComVisible(true)]
    [Guid("55899095-920D-4E81-8669-43F242E49673")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Logger : ILogger
    {
        /// <summary>
        /// Static so that every Logger instance shares one file listener; non-null means Init has
        /// already run.
        /// </summary>
        private static TraceListener _fileListener;

        public static string LogFilePath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ApplicationInfo.ApplicationName, ApplicationInfo.ApplicationName + ".log");

        public void Init()
        {
            // A second Init returns here, so the file is not opened again and the listener is not
            // added twice.
            if (_fileListener != null)
                return;
            // The folder is created first because the listener's file writer needs its directory
            // to exist.
            Directory.CreateDirectory(Path.GetDirectoryName(LogFilePath));
            _fileListener = new TextWriterTraceListener(LogFilePath, "JetInteropLog");
            Trace.Listeners.Add(_fileListener);
            // Each line reaches the file at once, so entries are not lost when the host exits
            // abruptly.
            Trace.AutoFlush = true;
        }

        public void WriteError(string file, int line, string msg) => Write("Error", file, line, msg);

        public void WriteWarning(string file, int line, string msg) => Write("Warning", file, line, msg);

        public void WriteInfo(string file, int line, string msg) => Write("Info", file, line, msg);

        public void WriteDetails(string file, int line, string msg) => Write("Details", file, line, msg);

        public void WriteDebug(string file, int line, string msg) => Write("Debug", file, line, msg);

        private static void Write(string level, string file, int line, string msg)
        {
            Trace.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {file}({line}): {level}: {msg}");
        }
    }
}
