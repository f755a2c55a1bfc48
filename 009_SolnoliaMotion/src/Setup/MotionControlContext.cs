/*
 * Gives setup code a view of one hardware configuration's MC axes and axis groups. It translates
 * MC object numbers into the configuration's object numbers using the controller's offsets. Axes
 * and AxisGroups are filled once in the constructor. A null configuration gives empty collections,
 * a null _mcInfo and therefore zero offsets.
 */
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Setup
{
    using System.Collections.Generic;
    using System.Linq;

    public class MotionControlContext : IMotionControlContext
    {
        #region internal scope: Construction

        private readonly IHardwareConfiguration _hardwareConfig;
        private readonly ControllerType.MotionInfo.MCInfo _mcInfo;
        internal MotionControlContext(IHardwareConfiguration hardwareConfig)
        {
            _hardwareConfig = hardwareConfig;
            _mcInfo = _hardwareConfig?.Controller.ControllerType.Motion.MC;
            // ToList copies the MC axes at construction, so axes added later are not in Axes.
            Axes = (_hardwareConfig == null) ? (new List<IAxis>()).AsReadOnly() 
                : _hardwareConfig.GetAxisList().Where(ax => ax.Info.IsMC).ToList().AsReadOnly();
            AxisGroups = (_hardwareConfig == null) ? (new List<IAxisGroup>()).AsReadOnly()
                : _hardwareConfig.GetAxisGroupList().AsReadOnly();
        }

        #endregion

        #region public scope
        #region IMotionControlContext interface members

        /// <summary>
        /// Read from the configuration on every access rather than stored.
        /// </summary>
        public System.Version ConfiguredMcxVersion => HardwareConfigurationUtilities.GetMcxVersion(_hardwareConfig);

        public IAxis GetAxis(int mcObjNo)
        {
            return Axes.FirstOrDefault(ax => ax.ObjectNumber == mcObjNo);
        }

        public IAxisGroup GetTechno(int mcObjNo)
        {
            // Adds the controller's techno offset to the MC number: with an offset of 300, number
            // 5 finds the techno group with ObjectNumber 305. GetGeo does the same with the geo
            // offset, and both return null when nothing matches.
            var objNo = mcObjNo + (_mcInfo?.OffsetTechnoID ?? 0);
            return AxisGroups
                .Where(HardwareConfigurationUtilities.IsMCTechno)
                .FirstOrDefault(axg => axg.ObjectNumber == objNo);
        }

        public IAxisGroup GetGeo(int mcObjNo)
        {
            var objNo = mcObjNo + (_mcInfo?.OffsetGeoID ?? 0);
            return AxisGroups
                .Where(HardwareConfigurationUtilities.IsMCGeo)
                .FirstOrDefault(axg => axg.ObjectNumber == objNo);
        }

        public IEnumerable<IAxis> Axes { get; private set; }

        public IEnumerable<IAxisGroup> AxisGroups { get; private set; }
        #endregion
        #endregion
    }
}
