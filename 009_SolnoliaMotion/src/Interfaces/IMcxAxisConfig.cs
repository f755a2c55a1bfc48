/*
 * Read-only axis description: type, OS version, modulo type, mechanism and a referenced object
 * number, plus inherited identity, object class and unit data.
 */
using System;

using Solnolia.Common.Hardware;
using Solnolia.Motion.McxProxy;

namespace Solnolia.Motion.Interfaces
{
    public interface IMcxAxisConfig : IMcxMotionObjectConfig, IMcxUnitConfig
    {
        AxisType AxisType { get; }

        Version OSVersion { get; }

        AxisModuloType ModuloType { get; }

        AxisMechanism Mechanism { get; }

        int ReferencedObjectNo { get; }
        
    }
}
