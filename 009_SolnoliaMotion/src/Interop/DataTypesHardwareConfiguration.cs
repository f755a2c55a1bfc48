using System.Collections.Generic;
using System.Linq;
using Solnolia.Common.CodeGen;
using DT = Solnolia.Common.DataTypes;
using HW = Solnolia.Common.Hardware;

namespace Solnolia.Motion.Interop
{
    /// <summary>
    /// A hardware configuration seen through the older interfaces of JetCommon
    /// (Solnolia.Common.DataTypes), which its consistency check (Solnolia.Common.ConsistencyCheck)
    /// reads. Every member reads through to the configuration.
    /// </summary>
    internal class DataTypesHardwareConfiguration : DT.IHardwareConfiguration
    {
        private readonly HW.IHardwareConfiguration _config;

        public DataTypesHardwareConfiguration(HW.IHardwareConfiguration config)
        {
            _config = config;
        }

        public string Name => _config.Name;

        public DT.IController Controller => _config.Controller == null ? null : new ControllerInfo(_config.Controller);

        public List<DT.IAxis> GetAxisList() => _config.GetAxisList().Select(a => (DT.IAxis)new Axis(a)).ToList();

        public DT.IAxis GetAxisByName(string axisName)
        {
            var axis = _config.GetAxisByName(axisName);
            return axis == null ? null : new Axis(axis);
        }

        public List<DT.IAxisGroup> GetAxisGroupList() => _config.GetAxisGroupList().Select(g => (DT.IAxisGroup)new AxisGroup(g)).ToList();

        public DT.IAxisGroup GetAxisGroupByName(string axisGroupName)
        {
            var group = _config.GetAxisGroupByName(axisGroupName);
            return group == null ? null : new AxisGroup(group);
        }

        public bool IsOemAxis(string axisName) => _config.IsOemAxis(axisName);

        private class ControllerInfo : DT.IController
        {
            private readonly HW.IController _controller;

            public ControllerInfo(HW.IController controller)
            {
                _controller = controller;
            }

            public int ControllerType => _controller.ControllerType.ID;
            public string Name => _controller.Name;
            public ControllerRegisterInfo RegisterInfo => ControllerRegisterInfo.Get(ControllerType);

            /// <summary>
            /// The configuration's connection parameters are of the newer type; the check does not read them.
            /// </summary>
            public DT.JetConnectionParam ConnectionParam => null;
        }

        private class Axis : DT.IAxis
        {
            private readonly HW.IAxis _axis;

            public Axis(HW.IAxis axis)
            {
                _axis = axis;
            }

            public string Name => _axis.Name;
            public string ModuleFamily => _axis.ModuleFamily;
            public string AxisType => _axis.AxisType;
            public string Version => _axis.Version;
            public int ObjectNumber => _axis.ObjectNumber;
            public int BoardNumber => _axis.BoardNumber;
            public int ModuleNumber => _axis.ModuleNumber;
            public int SlaveNumber => _axis.SlaveNumber;
            public string IPAddress => _axis.IPAddress;
            public int EthernetType => _axis.EthernetType;
            public bool IsEthernetAxis => _axis.IsEthernetAxis;
            public bool IsSimulationAxis => _axis.IsSimulationAxis;
            public bool IsLinear => _axis.IsLinear;
            public bool IsRotatory => _axis.IsRotatory;
            public bool IsNormal => _axis.IsNormal;
            public bool IsModulo => _axis.IsModulo;
            public int UnitPosition => _axis.UnitPosition;
            public int UnitSpeed => _axis.UnitSpeed;
            public int UnitAcceleration => _axis.UnitAcceleration;
            public int UnitJerk => _axis.UnitJerk;
            public int UnitSpeedSpecifiedIn => _axis.UnitSpeedSpecifiedIn;
            public int UnitAccelerationSpecifiedIn => _axis.UnitAccelerationSpecifiedIn;
            public bool Verified => _axis.Verified;
        }

        private class AxisGroup : DT.IAxisGroup
        {
            private readonly HW.IAxisGroup _group;

            public AxisGroup(HW.IAxisGroup group)
            {
                _group = group;
            }

            public string Name => _group.Name;
            public string ModuleFamily => _group.ModuleFamily;
            public string AxisGroupType => _group.AxisGroupType;
            public int ObjectNumber => _group.ObjectNumber;
            public int Kinematics => _group.Kinematics;
            public int Function => _group.Function;
            public int AxisCount => _group.AxesCount;
            public List<DT.IAxisGroupMemberInfo> Members => _group.Members.Select(m => (DT.IAxisGroupMemberInfo)new MemberInfo(m)).ToList();
            public string GetAxisByCoordinate(int coordinateID) => _group.GetAxisByCoordinate(coordinateID);
            public int UnitPosition => _group.UnitPosition;
            public int UnitSpeed => _group.UnitSpeed;
            public int UnitAcceleration => _group.UnitAcceleration;
            public int UnitJerk => _group.UnitJerk;
            public int UnitSpeedSpecifiedIn => _group.UnitSpeedSpecifiedIn;
            public int UnitAccelerationSpecifiedIn => _group.UnitAccelerationSpecifiedIn;
            public bool Verified => _group.Verified;
        }

        private class MemberInfo : DT.IAxisGroupMemberInfo
        {
            private readonly HW.IAxisGroupMemberInfo _member;

            public MemberInfo(HW.IAxisGroupMemberInfo member)
            {
                _member = member;
            }

            public string Name => _member.Name;
            public int Coordinate => _member.Coordinate;
            public int Coupling => _member.Coupling;
        }
    }
}
