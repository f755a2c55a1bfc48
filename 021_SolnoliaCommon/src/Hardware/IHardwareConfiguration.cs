using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Windows;
using System.Xml;
using Solnolia.Common.General.Converters;
using Solnolia.Common.Jet32;
using RASClient.Contracts;
using RASClient.Contracts.EthercatRasClient;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Describes the hardware configuration of a controller. Common interface for various controllers these concepts are provided:
    /// a device can be attached to an axis, a device can have extensions module, a controller has a list of bus masters,
    /// devices are connected to bus slaves.
    /// </summary>
    public interface IHardwareConfiguration
    {
        /// <summary>
        /// The whole hardware setup of a project: the main controller, further bus nodes, axes,
        /// axis groups and devices.
        /// </summary>
        string Name { get; }

        string ProjectName { get; }

        IMainController MainController { get; }

        /// <summary>
        /// Controller configured in the project; further controllers are listed in BusNodes.
        /// </summary>
        IController Controller { get; }

        /// <summary>
        /// One or more additional controllers that are connected to <see cref="IController"/> via <see cref="IMainController"/>.
        /// </summary>
        IEnumerable<IBusNode> BusNodes { get; }

        List<IAxis> GetAxisList();
        /// <summary>
        /// A subset of GetAxisList; the validity criterion belongs to the implementation.
        /// </summary>
        List<IAxis> GetValidAxesList();
        List<IJetModule> GetOsciEnabledJx3ModuleList();

        /// <summary>
        /// Fills the list passed in instead of returning a new one; the caller owns that list.
        /// </summary>
        void GetIncompleteGenericEtherCATDevices(List<IJetModule> listGenericEtherCATDevices);

        IAxis GetAxisByName(string axisName);
        /// <summary>
        /// Gets all <see cref="IModule"/> objects with a given module id.
        /// </summary>
        /// <param name="id">String obtained by <see cref="IController.Id"/>.</param>
        /// <returns>List of all <see cref="IModule"/> objects</returns>
        List<IModuleEx> GetModulesById(string id, bool noChildAxes = false, bool isOsForJC310 = false);

        /// <summary>
        /// Converts a CPU ID into a controller ID.
        /// </summary>
        string ControllerIdFromCpuId(string id);

        #region Axis groups

        List<IAxisGroup> GetAxisGroupList();
        IAxisGroup GetAxisGroupByName(string axisGroupName);
        /// <summary>
        /// Checks whether <paramref name="axisName"/> is an oem axis.
        /// </summary>
        /// <param name="axisName">Name of the axis.</param>
        /// <returns>True if axis is oem, false otherwise.</returns>
        bool IsOemAxis(string axisName);

        /// <summary>
        /// Returns the unique EtherCAT node number for a given axis.
        /// </summary>
        /// <param name="axis">The axis for which the node number should be returned.</param>
        /// <returns>Global Node Number</returns>
        int GetGlobalNodeNumber(IAxis axis);

        /// <summary>
        /// Returns the unique EtherCAT node number for a given module.
        /// </summary>
        /// <param name="moduleName">The module name for which the node number should be returned.</param>
        /// <returns>Global Node Number</returns>
        int GetGlobalNodeNumber(string moduleName);

        #endregion Axis groups

        /// <summary>
        /// Resolves a user-given name to a Uid.
        /// </summary>
        int GetUidFromUserName(string userName);

        /// <summary>
        /// treatMultipleAxes changes how a Uid shared by several axes is handled.
        /// </summary>
        IConnectiveModule GetConnectiveModuleByUid(int uid, bool treatMultipleAxes = false);
        XmlControllerData GetControllerDataByUid(int uid);
        /// <summary>
        /// Gibt an ob ein Controller den OPC-UA Serverdienst nutzt
        /// </summary>
        bool IsOpcuaServerInUse { get; }
        /// <summary>
        /// Gibt an ob ein Controller den OPC-UA Clientdienst nutzt
        /// </summary>
        bool IsOpcuaClientInUse { get; }

        /// <summary>
        /// Writes a part of this hardware configuration to a Xml format.
        /// </summary>
        /// <param name="strXmlFile">Path of the target Xml file.</param>
        /// <param name="nBusType">Bus type of the devices and modules to be exported.</param>
        /// <param name="nDevices">After the export, this parameter will be set to the number of exported devices.</param>
        /// <param name="nModules">After the export, this parameter will be set to the number of exported modules</param>
        void WriteDeviceModulePDOXml(string strXmlFile, int nBusType, ref int nDevices, ref int nModules);

        /// <summary>
        /// Appends a number, formatted with formatNumber, to the prefix to produce a default name.
        /// </summary>
        string GenerateDefaultUserName(string strUserNamePrefix, string formatNumber = "0");

        /// <summary>
        /// Validates a user name.
        /// </summary>
        void CheckUserName(string strUserName);

        /// <summary>
        /// bTryAlphaFirst prefers letter suffixes over numbers.
        /// </summary>
        string GenerateDefaultAxisName(string strPrefix, bool bTryAlphaFirst);

        IUserSession UserSession { get; }
        /// <summary>
        /// EtherCAT Powerflex Modell seit V6.0: dient zur Ansteuerung der Services (RPC's) in RASServer (Controller)
        /// </summary>
        IEthercatRasClient EtherCATRasClient { get; }
        /// <summary>
        /// Checks the RAS client against the UI thread whose ID is passed in.
        /// </summary>
        void VerifyEtherCATRasClient(int uiThreadId);
    };
}
