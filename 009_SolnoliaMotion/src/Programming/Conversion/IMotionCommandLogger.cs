/*
 * Contract for recording generated code: Start takes the project name, hardware and version, and
 * each Log takes a file, line, wizard string and resulting code.
 */
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Conversion
{
    public interface IMotionCommandLogger
    {
        bool IsEnabled { get; }
        void Start(string projectName, IHardwareConfiguration hardwareConfig, string version);
        void Log(string filename, int line, IHardwareConfiguration hardwareConfig, string wizardString, string stStxCode);
        void Stop();
    }
}
