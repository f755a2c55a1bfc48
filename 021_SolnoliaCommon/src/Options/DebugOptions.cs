/*
 * Holds debugger view settings as registry-backed properties under the Debug key; each get reads
 * the stored value or its default, and each set writes the value straight back.
 */
using Solnolia.Common.Options.Interfaces;

namespace Solnolia.Common.Options
{
    public class DebugOptions : IDebugOptions
    {
        // view default values
        public int AdditionalMonitorLinesAbove
        {
            get { return RegistryHelper.GetTypedValue("Debug", "MonitorLinesAboveCursor", 0); }
            set { RegistryHelper.SetValue("Debug", "MonitorLinesAboveCursor", value); }
        }

        public int AdditionalMonitorLinesBelow
        {
            get { return RegistryHelper.GetTypedValue("Debug", "MonitorLinesBelowCursor", 0); }
            set { RegistryHelper.SetValue("Debug", "MonitorLinesBelowCursor", value); }
        }

        public int TracingBufferSize
        {
            // With no stored value the tracing buffer size is 10000; the setter writes any int
            // without checking its range.
            get { return RegistryHelper.GetTypedValue("Debug", "TracingLineBufferSize", 10000); }
            set { RegistryHelper.SetValue("Debug", "TracingLineBufferSize", value); }
        }

        public bool AdditionalCodeMarkerForBreakpoints
        {
            get { return RegistryHelper.GetTypedValue("Debug", "AdditionalCodeMarkerForBreakpoints", true); }
            set { RegistryHelper.SetValue("Debug", "AdditionalCodeMarkerForBreakpoints", value); }
        }
    }
}
