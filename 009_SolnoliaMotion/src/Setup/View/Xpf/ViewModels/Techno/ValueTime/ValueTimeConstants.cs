/*
 * Timing values for the value-time diagram. The time window runs from DiagramPastTime to
 * DiagramActualTime, which is -10 to 0 and spans DiagramTimespan.
 */
namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.ValueTime;

readonly record struct ValueTimeConstants
{
    public const double UpdateInterval = 300.0;
    public const double AcceptedTimeBetweenValues = 1000.0;
    public const double DefaultTimeBetweenValues = 250.0;

    public const double DiagramTimespan = 10.0;
    public const double DiagramActualTime = 0.0;
    public const double DiagramPastTime = -10.0;      // -DiagramTimespan
}
