using System;
using System.Globalization;
using System.IO;
using System.Text;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Conversion
{
    /// <summary>
    /// Writes every converted motion command of a session (source file, line, wizard command and
    /// the ST code produced from it) to the log file "&lt;temp&gt;/MotionCommandLog/&lt;project&gt;.log".
    /// It is switched on by the option "Motion\MotionCommandLogging".
    /// </summary>
    public class MotionCommandLogger : IMotionCommandLogger
    {
        private string _logFile;

        public bool IsEnabled
        {
            get { return RegistryHelper.GetTypedValue<bool>("Motion", "MotionCommandLogging", false); }
        }

        /// <summary>
        /// The file the current session writes to; null before Start and after Stop.
        /// </summary>
        public string LogFile
        {
            get { return _logFile; }
        }

        public void Start(string projectName, IHardwareConfiguration hardwareConfig, string version)
        {
            if (string.IsNullOrEmpty(projectName)) throw new ArgumentException("projectName must not be null or empty");

            var dir = Path.Combine(Path.GetTempPath(), "MotionCommandLog");
            Directory.CreateDirectory(dir);
            _logFile = Path.Combine(dir, projectName + ".log");
            Write(string.Format(CultureInfo.InvariantCulture, "=== {0:s} start: project {1}, configuration {2}, version {3}",
                DateTime.Now, projectName, hardwareConfig != null ? hardwareConfig.Name : "-", version));
        }

        public void Log(string filename, int line, IHardwareConfiguration hardwareConfig, string wizardString, string stStxCode)
        {
            if (_logFile == null) throw new InvalidOperationException("Start must be called before Log");

            var command = new WizardCommand(wizardString, hardwareConfig);
            var text = new StringBuilder();
            text.AppendFormat(CultureInfo.InvariantCulture, "{0}({1}): {2} {3} ({4})", filename, line,
                command.CommandName, command.AxisName, command.AxisType).AppendLine();
            text.AppendLine(command.PersistenceXml);
            text.Append(stStxCode);
            Write(text.ToString());
        }

        public void Stop()
        {
            if (_logFile != null)
            {
                Write(string.Format(CultureInfo.InvariantCulture, "=== {0:s} stop", DateTime.Now));
                _logFile = null;
            }
        }

        private void Write(string text)
        {
            File.AppendAllText(_logFile, text.TrimEnd('\n') + Environment.NewLine);
        }
    }
}
