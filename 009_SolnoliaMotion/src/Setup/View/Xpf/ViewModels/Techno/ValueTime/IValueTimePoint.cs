/*
 * A time-stamped double value, and a factory that builds one from a timestamp and a value.
 */
using System;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.ValueTime
{
    internal interface IValueTimePoint
    {
        DateTime TimeStamp { get; }
        double Value { get; }
    }

    internal interface IValueTimePointFactory
    {
        IValueTimePoint Create(DateTime timeStamp, double value);
    }
}
