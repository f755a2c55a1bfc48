/*
 * Debug settings: extra monitor lines above and below, tracing buffer size, and breakpoint code
 * marking.
 */
namespace Solnolia.Common.Options.Interfaces
{
    public interface IDebugOptions
    {
        int AdditionalMonitorLinesAbove { get; set; }
        int AdditionalMonitorLinesBelow { get; set; }
        int TracingBufferSize { get; set; }
        bool AdditionalCodeMarkerForBreakpoints { get; set; }
    }
}
