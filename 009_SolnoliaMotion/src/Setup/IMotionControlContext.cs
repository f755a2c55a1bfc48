using System;
using System.Collections.Generic;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Setup
{
    /// <summary>
    /// Looks up axes and axis groups of the motion-control engine by object number.
    /// </summary>
    public interface IMotionControlContext
    {
        /// <summary>
        /// The MCX firmware version the controller is configured for.
        /// </summary>
        System.Version ConfiguredMcxVersion { get; }

        /// <summary>
        /// Objects are addressed by their engine object number, mcObjNo.
        /// </summary>
        IAxis GetAxis(int mcObjNo);
        /// <summary>
        /// Techno and Geo groups share the IAxisGroup type. The method chosen decides which kind is
        /// looked up.
        /// </summary>
        IAxisGroup GetTechno(int mcObjNo);
        IAxisGroup GetGeo(int mcObjNo);

        IEnumerable<IAxis> Axes { get; }
        IEnumerable<IAxisGroup> AxisGroups { get; }
    }
}
