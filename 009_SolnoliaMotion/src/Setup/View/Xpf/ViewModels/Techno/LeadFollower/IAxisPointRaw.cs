/*
 * A raw axis sample: a timestamp paired with a double value.
 */
using System;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.LeadFollower
{
    public interface IAxisPointRaw
    {
        DateTime Time { get; }
        double Value { get; }
    }
}
