/*
 * Wraps an IHardwareConfiguration, forwards each of its interface members unchanged, and adds
 * motion helpers that read register bases, ID offsets and object-number ranges from the controller
 * type captured when the wrapper is built. Register numbers are derived from per-controller bases:
 * JX2 registers by axis and MC registers as a base plus 10000 per object number. The two
 * free-number searches scan a configured Min..Max range in ascending order and return the first
 * number that no other axis or axis group holds, or -1 when none is free. An item's own name is
 * excluded from the clash check, so re-running a search for an existing item can return its
 * current number.
 */
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.VelneNex;

using System;
using System.Collections.Generic;
using System.Linq;
using HardwareConfigurationUtilities = Solnolia.Common.HardwareConfigurationUtilities;
using HardwareUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;


namespace Solnolia.Motion
{
    public class HardwareConfigurationWrapper : HardwareConfigurationUtilities, IHardwareConfiguration
    {
        /// <summary>
        /// Kinematics value that IsScara compares against; it is only checked for groups that are
        /// already MC-Geo.
        /// </summary>
        private const int ScaraKinematicsId = 4002;

        private readonly IHardwareConfiguration _hardwareConfig;
        /// <summary>
        /// Captured once in the constructor; every motion helper below reads its bases, offsets and
        /// ID ranges from this value.
        /// </summary>
        private readonly ControllerType _controllerInfo;

        public HardwareConfigurationWrapper(IHardwareConfiguration hardwareConfig)
        {
            _hardwareConfig = hardwareConfig;
            // Dereferences hardwareConfig.Controller immediately, so a null configuration or
            // controller throws here rather than later.
            _controllerInfo = hardwareConfig.Controller.ControllerType;
        }

        #region IHardwareConfiguration Implementation

        /// <summary>
        /// Members down to the end of this region only pass calls and arguments through to the
        /// wrapped configuration.
        /// </summary>
        public string Name
        {
            get { return _hardwareConfig.Name; }
        }

        public string ProjectName
        {
            get { return _hardwareConfig.ProjectName; }
        }

        public IController Controller
        {
            get { return _hardwareConfig.Controller; }
        }

        public IEnumerable<IBusNode> BusNodes
        {
            get { return _hardwareConfig.BusNodes; }
        }

        public IMainController MainController
        {
            get { return _hardwareConfig.MainController; }
        }

        public List<IAxis> GetAxisList()
        {
            return _hardwareConfig.GetAxisList();
        }

        public List<IAxis> GetValidAxesList()
        {
            return _hardwareConfig.GetValidAxesList();
        }

        public List<IJetModule> GetOsciEnabledJx3ModuleList()
        {
            return _hardwareConfig.GetOsciEnabledJx3ModuleList();
        }

        public void GetIncompleteGenericEtherCATDevices(List<IJetModule> listGenericEtherCATDevices)
        {
            _hardwareConfig.GetIncompleteGenericEtherCATDevices(listGenericEtherCATDevices);
        }

        public IAxis GetAxisByName(string axisName)
        {
            return _hardwareConfig.GetAxisByName(axisName);
        }

        public string ControllerIdFromCpuId(string id)
        {
            return _hardwareConfig.ControllerIdFromCpuId(id);
        }

        public List<IModuleEx> GetModulesById(string Id, bool noChildAxes = false, bool isOsForJC310 = false)
        {
            return _hardwareConfig.GetModulesById(Id, noChildAxes, isOsForJC310);
        }

        public IConnectiveModule GetConnectiveModuleByUid(int uid, bool treatMultipleAxes = false)
        {
            return _hardwareConfig.GetConnectiveModuleByUid(uid, treatMultipleAxes);
        }

        public XmlControllerData GetControllerDataByUid(int uid)
        {
            return _hardwareConfig.GetControllerDataByUid(uid);
        }

        public List<IAxisGroup> GetAxisGroupList()
        {
            return _hardwareConfig.GetAxisGroupList();
        }

        public IAxisGroup GetAxisGroupByName(string axisGroupName)
        {
            return _hardwareConfig.GetAxisGroupByName(axisGroupName);
        }

        public bool IsOemAxis(string axisName)
        {
            return _hardwareConfig.IsOemAxis(axisName);
        }

        public int GetGlobalNodeNumber(IAxis axis)
        {
            return _hardwareConfig.GetGlobalNodeNumber(axis);
        }

        public int GetGlobalNodeNumber(string moduleName)
        {
            return _hardwareConfig.GetGlobalNodeNumber(moduleName);
        }

        public int GetUidFromUserName(string userName)
        {
            return _hardwareConfig.GetUidFromUserName(userName);
        }

        public bool IsOpcuaServerInUse
        {
            get { return _hardwareConfig.IsOpcuaServerInUse; }
        }

        public bool IsOpcuaClientInUse
        {
            get { return _hardwareConfig.IsOpcuaClientInUse; }
        }

        public void WriteDeviceModulePDOXml(string strXmlFile, int nBusType, ref int nDevices, ref int nModules)
        {
            _hardwareConfig.WriteDeviceModulePDOXml(strXmlFile, nBusType, ref nDevices, ref nModules);
        }

        public string GenerateDefaultUserName(string strUserNamePrefix, string formatNumber = "0")
        {
            return _hardwareConfig.GenerateDefaultUserName(strUserNamePrefix, formatNumber);
        }

        public void CheckUserName(string strUserName)
        {
            _hardwareConfig.CheckUserName(strUserName);
        }

        public string GenerateDefaultAxisName(string strPrefix, bool bTryAlphaFirst)
        {
            return _hardwareConfig.GenerateDefaultAxisName(strPrefix, bTryAlphaFirst);
        }

        public IUserSession UserSession
        {
            get { return _hardwareConfig.UserSession; }
        }

        public RASClient.Contracts.EthercatRasClient.IEthercatRasClient EtherCATRasClient
        {
            get { return _hardwareConfig.EtherCATRasClient; }
        }

        public void VerifyEtherCATRasClient(int uiThreadId)
        {
            _hardwareConfig.VerifyEtherCATRasClient(uiThreadId);
        }
        #endregion

        #region #Motion-Features#

        /// <summary>
        /// Whatever GetAxisByName returns for the name, including for an unknown name, is passed on
        /// unchecked to the JX2 register lookup.
        /// </summary>
        public uint GetBaseRegisterNoDrive(string axisName)
        {
            var axis = GetAxisByName(axisName);
            return GetBaseRegisterNoDrive(axis);
        }

        public uint GetBaseRegisterNoDrive(IAxis axis)
        {
            return _controllerInfo.Motion.JX2.GetRegister(axis);
        }

        public uint GetBaseRegisterNoMC()
        {
            return _controllerInfo.Motion.MC.Register.Base;
        }

        /// <summary>
        /// The product objNo * 10000 is computed as int and then cast; for example, with base B and
        /// objNo 3 the result is B + 30000, and objNo 0 gives the base itself.
        /// </summary>
        public uint GetBaseRegisterNoMC(int objNo)
        {
            return GetBaseRegisterNoMC() + (uint)(objNo * 10000);
        }

        /// <summary>
        /// Returns null when the group is unknown, when no axis sits at that coordinate, or when
        /// any lookup throws, because exceptions are caught and dropped.
        /// </summary>
        public IAxis GetAxis(string groupName, int coordinateID)
        {
            IAxis axis = null;
            try
            {
                var group = GetAxisGroupByName(groupName);
                if (group != null)
                {
                    // The group maps a coordinate ID to an axis name, which is then resolved
                    // through the whole configuration.
                    string axisGroupName = group.GetAxisByCoordinate(coordinateID);
                    if (axisGroupName != null)
                        axis = GetAxisByName(axisGroupName);
                }
            }
            catch(Exception)
            { }

            return axis;
        }

        public bool IsScara(IAxisGroup group)
        {
            // Both conditions must hold, so a group that is not MC-Geo never counts as SCARA,
            // whatever its Kinematics value.
            return HardwareUtilities.IsMCGeo(group) && group.Kinematics == ScaraKinematicsId;
        }

        /// <summary>
        /// Geo is tested before Techno, and any other group kind gets an offset of 0.
        /// </summary>
        public int GetObjectIdOffset(IAxisGroup group)
        {
            if (HardwareUtilities.IsMCGeo(group))
                return _controllerInfo.Motion.MC.OffsetGeoID;
            else if (HardwareUtilities.IsMCTechno(group))
                return _controllerInfo.Motion.MC.OffsetTechnoID;
            else
                return 0;
        }

        /// <summary>
        /// A candidate counts as taken only when an axis with a different name holds it. With range
        /// 1..4, axis A holding 1 and axis B holding 2, the owner name A returns 1 and the owner
        /// name C returns 3. The search returns -1 when every number in the range is taken.
        /// </summary>
        public int FindUnusedAxisObjectNumber(string strOwnAxisName)
        {
            int lowerBound = _controllerInfo.Motion.MC.AxisID.Min;
            int upperBound = _controllerInfo.Motion.MC.AxisID.Max;
            var listAxes = GetAxisList();

            for (int objectNumber = lowerBound; objectNumber <= upperBound; objectNumber++)
            {
                // Each candidate rescans the whole axis list, so the cost grows with the range
                // size times the number of axes.
                if (listAxes.Any(axis => objectNumber == axis.ObjectNumber && axis.Name != strOwnAxisName))
                    continue;
                else
                    return objectNumber;
            }
            return -1;
        }

        public int FindUnusedAxisGroupObjectNumber(string axisGroupType, string strOwnAxisGroupName)
        {
            // Only the exact strings "MC-Geo" and "MC-Tec" select a range. A null type throws at
            // this call.
            var isAxisGroupTypeGeo = axisGroupType.Equals("MC-Geo");
            var isAxisGroupTypeTechno = axisGroupType.Equals("MC-Tec");
            int lowerBound = -1;
            int upperBound = -1;
            if (isAxisGroupTypeGeo)
            {
                lowerBound = _controllerInfo.Motion.MC.GeoID.Min;
                upperBound = _controllerInfo.Motion.MC.GeoID.Max;
            }
            else if (isAxisGroupTypeTechno)
            {
                lowerBound = _controllerInfo.Motion.MC.TechnoID.Min;
                upperBound = _controllerInfo.Motion.MC.TechnoID.Max;
            }

            // Bounds still at -1 mean an unrecognised type, so -1 is returned without reading the
            // group list. A configured Min or Max of -1 is skipped in the same way.
            if (lowerBound != -1 && upperBound != -1)
            {
                var listAxisGroups = GetAxisGroupList();

                for (int objectNumber = lowerBound; objectNumber <= upperBound; objectNumber++)
                {
                    // This uses the same owner exclusion as the axis search, applied to group
                    // names instead of axis names.
                    if (listAxisGroups.Any(axisGroup => objectNumber == axisGroup.ObjectNumber && axisGroup.Name != strOwnAxisGroupName))
                        continue;
                    else
                        return objectNumber;
                }
            }
            return -1;
        }
        #endregion
    }
}
