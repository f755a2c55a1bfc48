/*
 * Builds an AxisPointRaw from a time and a value and hands it back as IAxisPointRaw.
 */
using System;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.LeadFollower;

internal class AxisPointRawFactory
{

    public IAxisPointRaw Create(DateTime time, double value)
    {
        return new AxisPointRaw(time, value);
    }
}
