/*
 * Immutable value pairing a timestamp with a double reading, both fixed at construction and
 * exposed read-only through IAxisPointRaw.
 */
using System;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.LeadFollower;

public readonly struct AxisPointRaw : IAxisPointRaw
{
    public AxisPointRaw(DateTime time, double value)
    {
        Time = time;
        Value = value;
    }

    public DateTime Time { get; }

    public double Value { get; }
}
