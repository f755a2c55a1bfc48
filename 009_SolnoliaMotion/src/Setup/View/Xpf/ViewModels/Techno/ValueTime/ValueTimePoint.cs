/*
 * Immutable sample holding a value with its timestamp; both are set once, in the constructor.
 */
using System;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.ValueTime;

class ValueTimePoint : IValueTimePoint
{
    public ValueTimePoint(DateTime timeStamp, double value)
    {
        TimeStamp = timeStamp;
        Value = value;
    }

    public DateTime TimeStamp { get; }

    public double Value { get; }
}
