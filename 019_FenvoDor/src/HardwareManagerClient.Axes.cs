/*
 * Implements the axis, publisher/subscriber and controller-default parts of the hardware manager
 * client interface. The axis lookups turn a project name and a configuration name into a
 * configuration through GetHardwareConfiguration. They then read or copy that configuration's axis
 * and axis-group lists. The paired Start/GetNext methods walk those lists with index fields shared
 * by the whole instance, so a Start call must come before the GetNext calls.
 * CheckPublisherSubscriber runs the shared publisher/subscriber check with message-box callbacks
 * and then adjusts each node's communications, while RefreshDefaultControllerData fills the cached
 * default controller settings from the registry.
 */
#region Using
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using FenvoDor.Interfaces;
using FenvoDor.ViewClasses;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using FenvoDor.Properties;
using PubSubHelper = FenvoDor.PubSubHelper;
#endregion

namespace FenvoDor
{
    public partial class HardwareManagerClient : IHardwareManagerClient
    {
        #region Events and Handlers
        #region IHardwareManagerClient
        /// <summary>
        /// Optional provider for the active window path. With several subscribers, invoking the
        /// event yields the last handler's result.
        /// </summary>
        public event GetActiveWindowPathDelegate GetActiveWindowPathMethod;
        public string GetActiveWindowPath()
        {
            // With no subscriber the path is an empty string rather than null.
            if (GetActiveWindowPathMethod != null)
            {
                return GetActiveWindowPathMethod();
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns true only when the PubSubHelper check reports a needed change through
        /// ModRequiredInvoker; the per-configuration edits made in the loop below do not set the
        /// result. Throws InvalidHardwareConfigurationException when a configuration has no
        /// hardware nodes.
        /// </summary>
        public bool CheckPublisherSubscriber(HardwareTree hwTree)
        {
            bool isModified = false;

            // Passed to the helper as a callback; it sets the captured isModified flag.
            void ModRequiredInvoker()
            {
                isModified = true;
            }

            bool TitleYesNoInvoker(string text)
            {
                // When _bInvisible is set, no dialog is shown and the call never returns; the
                // thread keeps sleeping in 10-second steps.
                if (_bInvisible)
                {
                    while (true)
                        System.Threading.Thread.Sleep(10000); // wait for MDI error handling
                }
                // Only an explicit Yes counts as agreement; any other way of closing the box
                // yields false.
                return DialogResult.Yes == MessageBox.Show(text, AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }

            bool TitleOkInvoker(string text)
            {
                if (_bInvisible)
                {
                    while (true)
                        System.Threading.Thread.Sleep(10000); // wait for MDI error handling
                }
                // Same pattern with a single OK button; returns true when the box closes with OK.
                return DialogResult.OK == MessageBox.Show(text, AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Hands the communications and the three callbacks to the helper; dialogs and the
            // modified flag come only from these callbacks.
            PubSubHelper.CheckPublisherSubscriberJx3BnEth(hwTree, _pubSubCommunications, TitleYesNoInvoker, TitleOkInvoker, ModRequiredInvoker);

            #region Fix for Compiling Configurations
            int version;
            // "1.0" maps to 1; other strings go through TryParse, so "2" gives 2 and text that
            // does not parse leaves 0.
            if (hwTree.VersionNr == "1.0")
                version = 1;
            else
                int.TryParse(hwTree.VersionNr, out version);

            // Holds, per configuration, the controller plus each node in automatic
            // publisher/subscriber mode, with the configuration names kept in the same order.
            List<List<HardwareNode>> allowedPubSubConfigsList = new List<List<HardwareNode>>();
            List<string> allowedPubSubConfigNames = new List<string>();

            foreach (HardwareConfiguration hwConfig in hwTree.ArrConfigurations)
            {
                List<HardwareNode> allowedHwNodes = new List<HardwareNode>();

                // The first node of each configuration is treated as its controller; a
                // configuration without nodes stops the whole check with an exception that carries
                // the project and configuration names.
                if (hwConfig.ArrHardwareNodes.Any())
                {
                    allowedHwNodes.Add(hwConfig.ArrHardwareNodes[0]); //Controller
                }
                else
                {
                    string message = string.Format(Resources.HardwareConfigIssuesDetected_2, hwTree.ProjectName, hwConfig.Name);
                    throw new InvalidHardwareConfigurationException(hwConfig, message);
                }
                foreach (HardwareNode hwNode in hwConfig.ArrHardwareNodes)
                {
                    string busNodeID = hwNode.BusNodeID;
                    // The controller has no bus node ID, so the literal "MainController" is its
                    // search key; index 0 is visited again by this loop, so the controller also
                    // goes through the steps below.
                    if (String.IsNullOrEmpty(busNodeID)) //Controller
                        busNodeID = "MainController";

                    //Find associated publisher/subscriber
                    List<PubSubCommunication> pubSubCommList = new List<PubSubCommunication>();
                    // Fills pubSubCommList with the communications for this project, configuration
                    // and node key; an empty result skips the node entirely.
                    PubSubCommunications.FindPubSubCommunications(hwTree.ProjectName, hwConfig.Name, busNodeID, pubSubCommList);

                    if (pubSubCommList.Count > 0) //Node participates in Publisher/Subscriber communication
                    {
                        XmlHardwareData hardwareData = GetXMLControllerDataFromID(hwNode.ID);
                        if (hardwareData != null)
                        {
                            // When the node's XML data has no status data, each matching
                            // communication has the status flag cleared on its controller-side
                            // publisher and subscriber for the controller, or on its bus-node side
                            // for a bus node.
                            if (!hardwareData.ContainsStatusData)
                            {
                                foreach (var pubSubComm in pubSubCommList)
                                {
                                    if (busNodeID == "MainController")
                                    {
                                        //(from Controller to BusNode) publisher/subscriber will be these ONLY to sync data
                                        pubSubComm.CtrlNodePub.ContainsStatusData = false;
                                        pubSubComm.CtrlNodeSub.ContainsStatusData = false;
                                    }
                                    else
                                    {
                                        //(from BusNode to Controller) publisher/subscriber will be these ONLY to sync data
                                        pubSubComm.BusNodePub.ContainsStatusData = false;
                                        pubSubComm.BusNodeSub.ContainsStatusData = false;
                                    }
                                }
                            }

                            // Nodes in automatic mode join the allowed list; a node without XML
                            // data is never added.
                            if (hardwareData.PubSubAutomaticMode)
                            {
                                allowedHwNodes.Add(hwNode);
                            }
                        }
                        // Only bus nodes, not the controller, reach the variable-merge step; the
                        // search is repeated into a fresh list with the same key.
                        if (!string.IsNullOrEmpty(hwNode.BusNodeID))
                        {
                            List<PubSubCommunication> pubSubCommList2x = new List<PubSubCommunication>();
                            PubSubCommunications.FindPubSubCommunications(hwTree.ProjectName, hwConfig.Name, busNodeID, pubSubCommList2x);

                            // With exactly two communications, each of the four channels is
                            // checked on its own. If the first entry's channel is empty and the
                            // second's has variables, all of them are inserted at index 0 of the
                            // first and then removed from the second. Example: first BusNodePub
                            // has 0 variables and second has 3, so the first ends with 3 and the
                            // second with 0; if both have variables, neither changes.
                            if (pubSubCommList2x.Count == 2)
                            {
                                if (pubSubCommList2x[0].BusNodePub.GetVariablesCount() == 0 && pubSubCommList2x[1].BusNodePub.GetVariablesCount() > 0)
                                {
                                    pubSubCommList2x[0].BusNodePub.InsertVariables(0, pubSubCommList2x[1].BusNodePub.GetVariables().ToList());
                                    // The removal starts at 0 and uses the current count, so the
                                    // second list's channel is emptied completely.
                                    pubSubCommList2x[1].BusNodePub.RemoveVariables(0, pubSubCommList2x[1].BusNodePub.GetVariables().Count);
                                }
                                if (pubSubCommList2x[0].CtrlNodeSub.GetVariablesCount() == 0 && pubSubCommList2x[1].CtrlNodeSub.GetVariablesCount() > 0)
                                {
                                    pubSubCommList2x[0].CtrlNodeSub.InsertVariables(0, pubSubCommList2x[1].CtrlNodeSub.GetVariables().ToList());
                                    pubSubCommList2x[1].CtrlNodeSub.RemoveVariables(0, pubSubCommList2x[1].CtrlNodeSub.GetVariables().Count);
                                }
                                if (pubSubCommList2x[0].CtrlNodePub.GetVariablesCount() == 0 && pubSubCommList2x[1].CtrlNodePub.GetVariablesCount() > 0)
                                {
                                    pubSubCommList2x[0].CtrlNodePub.InsertVariables(0, pubSubCommList2x[1].CtrlNodePub.GetVariables().ToList());
                                    pubSubCommList2x[1].CtrlNodePub.RemoveVariables(0, pubSubCommList2x[1].CtrlNodePub.GetVariables().Count);
                                }
                                if (pubSubCommList2x[0].BusNodeSub.GetVariablesCount() == 0 && pubSubCommList2x[1].BusNodeSub.GetVariablesCount() > 0)
                                {
                                    pubSubCommList2x[0].BusNodeSub.InsertVariables(0, pubSubCommList2x[1].BusNodeSub.GetVariables().ToList());
                                    pubSubCommList2x[1].BusNodeSub.RemoveVariables(0, pubSubCommList2x[1].BusNodeSub.GetVariables().Count);
                                }
                            }
                        }
                    }
                }

                allowedPubSubConfigsList.Add(allowedHwNodes);
                allowedPubSubConfigNames.Add(hwConfig.Name);
            } // End - foreach (HardwareConfiguration hwConfig in hwTree.ArrConfigurations)
            #endregion

            return isModified;
        }

        /// <summary>
        /// Resolves the path to a tree node and, when its tag is a NodeTag holding a hardware node,
        /// returns that node's XML data by ID. A missing node, another tag type or a null hardware
        /// node yields null.
        /// </summary>
        public XmlHardwareData GetParentControllerData(string strPath)
        {
            XmlHardwareData xmlControllerData = null;
            var parentNode = GetTreeNodeByPathEx(strPath);
            if (parentNode != null && parentNode.Tag != null)
            {
                if (parentNode.Tag is NodeTag nodeTag && nodeTag.HardwareNode != null)
                    xmlControllerData = GetXMLControllerDataFromID(nodeTag.HardwareNode.ID);
            }
            return xmlControllerData;
        }

        /// <summary>
        /// Edits the hardware XML file in place. The tree's ProjectName and each
        /// publisher/subscriber PrjName under Config/Node that equal the old name, ignoring case,
        /// get the new name. The file is saved even when nothing matched; any exception while
        /// loading, editing or saving is traced and makes the result false.
        /// </summary>
        public bool RefreshPrjNameInHardwareFile(string strHardwareFile, string strOldPrjName, string strNewPrjName)
        {
            var result = true;
            try
            {
                var xmldoc = new XmlDocument();
                xmldoc.Load(strHardwareFile);
                // A navigator created from an XmlDocument is editable, which lets SetValue write
                // into the loaded document.
                var nav = xmldoc.CreateNavigator();

                const string hwTreeProjNode = "//HardwareTreeEx/ProjectName";
                var navProjNode = nav.SelectSingleNode(hwTreeProjNode);
                if (navProjNode != null && string.Compare(navProjNode.Value, strOldPrjName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    navProjNode.SetValue(strNewPrjName);
                }

                const string hwTreePubSubNodes = "//HardwareTreeEx/Config/Node/PublisherSubscriber/PrjName";
                var navPubSubNodes = nav.Select(hwTreePubSubNodes);
                while (navPubSubNodes.MoveNext())
                {
                    if (navPubSubNodes.Current != null && string.Compare(navPubSubNodes.Current.Value, strOldPrjName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        navPubSubNodes.Current.SetValue(strNewPrjName);
                    }
                }

                xmldoc.Save(strHardwareFile);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns null when the project or configuration is unknown, otherwise whatever FindAxis
        /// yields for the name.
        /// </summary>
        public IAxisData GetAxis(string strPrjName, string strConfigName, string strAxisName)
        {
            IAxisData axis = null;
            var hwConfig = GetHardwareConfiguration(strPrjName, strConfigName);
            if (hwConfig != null)
            {
                axis = hwConfig.FindAxis(strAxisName);
            }
            return axis;
        }

        public bool CopyAxes(string strSrcPrjName, string strSrcConfigName, string strDestPrjName, string strDestConfigName)
        {
            var hwConfigSrc = GetHardwareConfiguration(strSrcPrjName, strSrcConfigName);
            var hwConfigDest = GetHardwareConfiguration(strDestPrjName, strDestConfigName);
            // The identity check matters: with source equal to destination, Clear would empty the
            // source before the loop copies it. Returns false when either configuration is missing
            // or both are the same object.
            if (hwConfigSrc != null && hwConfigDest != null && hwConfigSrc != hwConfigDest)
            {
                hwConfigDest.AxesData.Clear();
                foreach (var axis in hwConfigSrc.AxesData)
                {
                    // Each destination entry is a new AxisData built from the source axis, not the
                    // source object itself.
                    var newAxis = new AxisData(axis);
                    hwConfigDest.AxesData.Add(newAxis);
                }
                return true;
            }
            return false;
        }

        public IAxisGroupData GetAxisGroup(string strPrjName, string strConfigName, string strAxisGroupName)
        {
            IAxisGroupData axisGroup = null;
            var hwConfig = GetHardwareConfiguration(strPrjName, strConfigName);
            if (hwConfig != null)
            {
                axisGroup = hwConfig.FindAxisGroup(strAxisGroupName);
            }
            return axisGroup;
        }

        /// <summary>
        /// Returns one COM IUnknown pointer per axis in list order, or null for an unknown
        /// configuration. Marshal.GetIUnknownForObject adds a reference for each pointer, so the
        /// receiver must release each one with Marshal.Release.
        /// </summary>
        public IntPtr[] GetAxes(string strPrjName, string strConfigName)
        {
            var hwConfig = GetHardwareConfiguration(strPrjName, strConfigName);
            if (hwConfig != null)
            {
                var cnt = 0;
                var axes = new IntPtr[hwConfig.AxesData.Count];
                // The array is sized from Count before the loop, so the list must not change while
                // the pointers are collected.
                foreach (var axisData in hwConfig.AxesData.Select(Marshal.GetIUnknownForObject))
                {
                    axes[cnt] = axisData;
                    cnt++;
                }
                return axes;
            }
            return null;
        }

        /// <summary>
        /// Same as GetAxes, for axis groups.
        /// </summary>
        public IntPtr[] GetAxisGroups(string strPrjName, string strConfigName)
        {
            var hwConfig = GetHardwareConfiguration(strPrjName, strConfigName);
            if (hwConfig != null)
            {
                var cnt = 0;
                var axesGroups = new IntPtr[hwConfig.AxesGroupData.Count];
                foreach (var axisGroupData in hwConfig.AxesGroupData.Select(Marshal.GetIUnknownForObject))
                {
                    axesGroups[cnt] = axisGroupData;
                    cnt++;
                }
                return axesGroups;
            }
            return null;
        }

        /// <summary>
        /// Resets the shared axis cursor to 0 and returns the axis count. For an unknown
        /// configuration it returns 0, and the cursor is still reset.
        /// </summary>
        public int StartAxisIteration(string strPrjName, string strConfigName)
        {
            _nAxisIndex = 0;
            var size = 0;
            var hwConfig = GetHardwareConfiguration(strPrjName, strConfigName);
            if (hwConfig != null)
            {
                size = hwConfig.AxesData.Count;
            }
            return size;
        }

        /// <summary>
        /// Returns the axis at the shared cursor and advances it, or null once the cursor reaches
        /// the end or the configuration is unknown. The cursor is one field for the whole client,
        /// not one per configuration, so iterations over different configurations share it.
        /// Example: after Start with 3 axes, three calls return indices 0, 1 and 2, and the fourth
        /// returns null.
        /// </summary>
        public IAxisData GetNextAxis(string strPrjName, string strConfigName)
        {
            IAxisData axis = null;
            var hwConfig = GetHardwareConfiguration(strPrjName, strConfigName);
            if (hwConfig != null)
            {
                if (_nAxisIndex < hwConfig.AxesData.Count)
                {
                    axis = hwConfig.AxesData[_nAxisIndex];
                    _nAxisIndex++;
                }
            }
            return axis;
        }

        /// <summary>
        /// Resets the group cursor; the returned count comes from GetAxisGroupList, while
        /// GetNextAxisGroup walks AxesGroupData.
        /// </summary>
        public int StartAxisGroupIteration(string strPrjName, string strConfigName)
        {
            _nAxisGroupIndex = 0;
            var size = 0;
            var hwConfig = GetHardwareConfiguration(strPrjName, strConfigName);
            if (hwConfig != null)
            {
                size = hwConfig.GetAxisGroupList().Count;
            }
            return size;
        }

        /// <summary>
        /// Mirrors GetNextAxis, using the separate _nAxisGroupIndex cursor.
        /// </summary>
        public IAxisGroupData GetNextAxisGroup(string strPrjName, string strConfigName)
        {
            IAxisGroupData axisGroup = null;
            var hwConfig = GetHardwareConfiguration(strPrjName, strConfigName);
            if (hwConfig != null)
            {
                if (_nAxisGroupIndex < hwConfig.AxesGroupData.Count)
                {
                    axisGroup = hwConfig.AxesGroupData[_nAxisGroupIndex];
                    _nAxisGroupIndex++;
                }
            }
            return axisGroup;
        }

        /// <summary>
        /// Same replace-all copy as CopyAxes; the identity check keeps a self-copy from clearing
        /// the source first. The second constructor argument is true for every group.
        /// </summary>
        public bool CopyAxisGroups(string strSrcPrjName, string strSrcConfigName, string strDestPrjName, string strDestConfigName)
        {
            var hwConfigSrc = GetHardwareConfiguration(strSrcPrjName, strSrcConfigName);
            var hwConfigDest = GetHardwareConfiguration(strDestPrjName, strDestConfigName);
            if (hwConfigSrc != null && hwConfigDest != null && hwConfigSrc != hwConfigDest)
            {
                hwConfigDest.AxesGroupData.Clear();
                foreach (var axisGroup in hwConfigSrc.AxesGroupData)
                {
                    var newAxisGroup = new AxisGroupData(axisGroup, true);
                    hwConfigDest.AxesGroupData.Add(newAxisGroup);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the stored list itself, so changes made by the caller show up in this client.
        /// </summary>
        public List<string> GetMultipleAxes()
        {
            return _listMultipleAxes;
        }

        /// <summary>
        /// Counts matches of ipAddress across the configuration's own Ethernet controller data,
        /// each node's Ethernet controller data, and the Ethernet axes named by the other nodes'
        /// keys. Two or more matches report a conflict. Example: if the configuration's controller
        /// and one axis both use the address, the count is 2 and the result is true; a single match
        /// gives false.
        /// </summary>
        public bool HasIPAddressConflict(string strPrj, string strConfig, string ipAddress)
        {
            var cntAxesWithSameIPAddress = 0;
            var hwConfig = GetHardwareConfiguration(strPrj, strConfig);
            if (hwConfig != null)
            {
                if (hwConfig.CData != null && hwConfig.CData.Ethernet) // adapter-less
                {
                    if (hwConfig.CData.EthernetIPAddress == ipAddress)
                        cntAxesWithSameIPAddress++;
                }
                foreach (var hardwareNode in hwConfig.ArrHardwareNodes)
                {
                    // A node with its own controller data is counted only through that data and
                    // skips the axis lookup.
                    if (hardwareNode.CData != null) // adapter
                    {
                        if (hardwareNode.CData.Ethernet)
                        {
                            if (hardwareNode.CData.EthernetIPAddress == ipAddress)
                                cntAxesWithSameIPAddress++;
                        }
                        continue;
                    }

                    if (string.IsNullOrEmpty(hardwareNode.Key)) //NodeKey can be null (RobotDirector can have a node without Axis)
                        continue;

                    var axis = hwConfig.GetAxisByName(hardwareNode.Key);
                    if (axis != null && axis.Ethernet && axis.IPAddress == ipAddress)
                    {
                        cntAxesWithSameIPAddress++;
                    }
                }
            }
            return cntAxesWithSameIPAddress >= 2;
        }

        public event GetSetupModeDelegate GetSetupModeMethod;
        /// <summary>
        /// Returns false when no handler is subscribed.
        /// </summary>
        public bool GetSetupMode()
        {
            if (GetSetupModeMethod != null)
                return GetSetupModeMethod();
            else
                return false;
        }

        public event GetOnlineModeDelegate GetOnlineModeMethod;
        public bool GetOnlineMode()
        {
            // Short-circuiting keeps the delegate from being invoked when no handler is
            // subscribed; the result is then false.
            return GetOnlineModeMethod != null && GetOnlineModeMethod();
        }

        /// <summary>
        /// Marshals the update onto the view's UI thread with a blocking Invoke. The call is
        /// dropped when there is no view or its window handle does not exist yet, because Invoke
        /// needs a handle.
        /// </summary>
        public void AddUnavailableProjectEntry(string strPrjName)
        {
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                _hardwareManagerView.Invoke(new Action(() => { _hardwareManagerView.AddUnavailableProjectEntry(strPrjName); }));
            }
        }

        /// <summary>
        /// Same guarded, blocking hand-off to the UI thread as AddUnavailableProjectEntry.
        /// </summary>
        public void DeleteProjectEntry(string strPrjName)
        {
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                _hardwareManagerView.Invoke(new Action(() => { _hardwareManagerView.DeleteProjectEntry(strPrjName); }));
            }
        }

        public void AddUnavailableConfigEntry(string strPrjName, string strConfigName)
        {
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                _hardwareManagerView.Invoke(new Action(() => { _hardwareManagerView.AddUnavailableConfigEntry(strPrjName, strConfigName); }));
            }
        }

        public void DeleteConfigEntry(string strPrjName, string strConfigName)
        {
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                _hardwareManagerView.Invoke(new Action(() => { _hardwareManagerView.DeleteConfigEntry(strPrjName, strConfigName); }));
            }
        }

        /// <summary>
        /// Rebuilds the cached default controller settings from registry values; the last argument
        /// of each GetTypedValue call is the default passed to RegistryHelper. Calling it again
        /// overwrites the fields of the same object that GetDefaultControllerData returns.
        /// </summary>
        public void RefreshDefaultControllerData()
        {
            // automatically get values from registry
            _defaultControllerData.Autoflash = RegistryHelper.GetTypedValue("Controller", "Autoflash", false);
            _defaultControllerData.Autorun = RegistryHelper.GetTypedValue("Controller", "AutoRun", true);
            _defaultControllerData.OldProtocol = RegistryHelper.GetTypedValue("Controller", "OldProtocol", false);
            _defaultControllerData.OnlineVersionDetection = RegistryHelper.GetTypedValue("Controller", "OnlineVersionDetection", true);
            _defaultControllerData.TryTCP = RegistryHelper.GetTypedValue("Controller", "TryTCP", false);

            _defaultControllerData.CtrlType = RegistryHelper.GetTypedValue("Controller", "Type", -1);
            int nVersion = RegistryHelper.GetTypedValue("Controller", "Version", 0);
            // The registry holds the version as one integer, with the hundreds as the major part
            // and the remainder as the minor part. Example: 105 gives Version(1, 5) and the string
            // "1.5"; the fallback 0 gives "0.0".
            var version = new Version(nVersion / 100, nVersion % 100);
            _defaultControllerData.Version = version.ToString();

            int comType = RegistryHelper.GetTypedValue("Controller\\Interfaces", "CurrentType", -1);
            // Only the flag for the current interface type is set to true. Flags set by earlier
            // calls are not cleared, and an unknown type such as the fallback -1 sets none.
            switch (comType)
            {
                case (int)Solnolia.Common.Jet32.InterfaceType.Serial:
                    _defaultControllerData.Serial = true;
                    break;
                case (int)Solnolia.Common.Jet32.InterfaceType.JetWay:
                    _defaultControllerData.Jetway = true;
                    break;
                case (int)Solnolia.Common.Jet32.InterfaceType.PCPPLC:
                    _defaultControllerData.PCPPLC = true;
                    break;
                case (int)Solnolia.Common.Jet32.InterfaceType.Ethernet:
                    _defaultControllerData.Ethernet = true;
                    break;
                case (int)Solnolia.Common.Jet32.InterfaceType.JetCAN:
                    _defaultControllerData.CAN = true;
                    break;
            }

            _defaultControllerData.SerialBaudrate = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Serial", "Baudrate", 9600);
            _defaultControllerData.SerialBaudrateUD = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Serial", "BaudrateHigh", 38400);
            _defaultControllerData.SerialCOMPort = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Serial", "Number", 1);
            int portAdr = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Serial", "PortAddress", 0);
            // A port address of 0 becomes the text "default"; any other value is written with
            // invariant-culture digits, so 832 becomes "832".
            _defaultControllerData.SerialPortnumber = (portAdr == 0) ? "default" : portAdr.ToString(System.Globalization.CultureInfo.InvariantCulture);
            _defaultControllerData.SerialTimeout = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Serial", "Timeout", 4000);

            _defaultControllerData.JetwayBaudrate = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Jetway", "Baudrate", 115200);
            _defaultControllerData.JetwayNumber = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Jetway", "Number", 2);
            portAdr = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Jetway", "PortAddress", 832);
            _defaultControllerData.JetwayPortnumber = (portAdr == 0) ? "default" : portAdr.ToString(System.Globalization.CultureInfo.InvariantCulture);
            _defaultControllerData.JetwayTimeout = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Jetway", "Timeout", 4000);

            _defaultControllerData.PCPPLCBaudrate = RegistryHelper.GetTypedValue("Controller\\Interfaces\\PCPPLC", "Baudrate", 115200);
            _defaultControllerData.PCPPLCNumber = RegistryHelper.GetTypedValue("Controller\\Interfaces\\PCPPLC", "Number", 2);
            portAdr = RegistryHelper.GetTypedValue("Controller\\Interfaces\\PCPPLC", "PortAddress", 832);
            _defaultControllerData.PCPPLCPortnumber = (portAdr == 0) ? "default" : portAdr.ToString(System.Globalization.CultureInfo.InvariantCulture);
            _defaultControllerData.PCPPLCTimeout = RegistryHelper.GetTypedValue("Controller\\Interfaces\\PCPPLC", "Timeout", 4000);

            _defaultControllerData.EthernetIPAddress = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Ethernet", "IPAddress", "192.168.10.15");
            portAdr = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Ethernet", "PortAddress", 0);
            _defaultControllerData.EthernetPortnumber = (portAdr == 0) ? "default" : portAdr.ToString(System.Globalization.CultureInfo.InvariantCulture);
            int portAdrPCOM = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Ethernet", "PortAddress", 0);
            _defaultControllerData.EthernetPortnumberPCOM = (portAdrPCOM == 0) ? "default" : portAdrPCOM.ToString(System.Globalization.CultureInfo.InvariantCulture);
            _defaultControllerData.EthernetTimeout = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Ethernet", "Timeout", 2000);
            // Enforces a minimum Ethernet timeout of 2000: a stored 1500 becomes 2000, while 3000
            // stays.
            _defaultControllerData.EthernetTimeout = (_defaultControllerData.EthernetTimeout < 2000) ? 2000 : _defaultControllerData.EthernetTimeout;

            _defaultControllerData.CANBaudrate = RegistryHelper.GetTypedValue("Controller\\Interfaces\\CAN", "Baudrate", 250);
            _defaultControllerData.CANDeviceIdx = RegistryHelper.GetTypedValue("Controller\\Interfaces\\CAN", "CanDeviceIndex", 1);
            _defaultControllerData.CANInterfaceIdx = RegistryHelper.GetTypedValue("Controller\\Interfaces\\CAN", "CanInterfaceIndex", 1);
            _defaultControllerData.CANIOPort = RegistryHelper.GetTypedValue("Controller\\Interfaces\\CAN", "CANIOPort", 0);
            _defaultControllerData.CANNodeId = RegistryHelper.GetTypedValue("Controller\\Interfaces\\CAN", "CanNodeID", 127);
            _defaultControllerData.CANInterrupt = RegistryHelper.GetTypedValue("Controller\\Interfaces\\CAN", "CANInterrrupt", -1);
        }

        /// <summary>
        /// Returns the shared cached instance, so callers see later refreshes and their own edits
        /// change the cache.
        /// </summary>
        public ControllerData GetDefaultControllerData()
        {
            return _defaultControllerData;
        }

        public void AddMdiClient(HardwareManagerMDIClient mdiClient)
        {
            // Duplicates are allowed; RemoveMdiClient drops only the first matching entry and
            // returns false when there is none.
            _mdiClients.Add(mdiClient);
        }

        public bool RemoveMdiClient(HardwareManagerMDIClient mdiClient)
        {
            return _mdiClients.Remove(mdiClient);
        }

        public List<HardwareManagerMDIClient> GetMDIClients()
        {
            // Returns the stored list itself, not a snapshot.
            return _mdiClients;
        }

        public IntPtr GetHwnd()
        {
            return _hWnd;
        }
        #endregion
        #endregion

        #region Publisher Subscriber
        // PubSubId contains GNN
        private static bool PubSubIdContainsGNN(string pubSubId, string gnn)
        {
            // Expects an eight-character ID whose characters at positions 2 to 4 hold the
            // three-character GNN; any other length, or a null or empty value, yields false.
            // Example: "AB123CDE" with "123" matches, and with "124" it does not.
            if (string.IsNullOrEmpty(pubSubId) || pubSubId.Length != 8)
                return false;

            if (string.IsNullOrEmpty(gnn) || gnn.Length != 3)
                return false;

            return Equals(pubSubId.Substring(2, 3), gnn);
        }

        /// <summary>
        /// Removes from the controller each publisher and subscriber whose ID embeds none of the
        /// bus nodes' GNNs, and returns true when anything was removed. With no bus nodes, every
        /// entry is removed.
        /// </summary>
        private bool CleanupPubSub(HardwareNode hwNodeController, IEnumerable<HardwareNode> hwNodeBusNodes)
        {
            bool PubSubIdContainsGnnInTree(IEnumerable<HardwareNode> busNodes, PubSubBase ps)
            {
                return busNodes.Any(bn => PubSubIdContainsGNN(ps.ID, bn.BusNodeID));
            }

            bool isModified = false;
            // Iterates over a copy so that removing from PubList does not break the running
            // enumeration; the subscriber loop does the same for SubList.
            foreach (var publisher in new List<Publisher>(hwNodeController.PubList))
            {
                if (!PubSubIdContainsGnnInTree(hwNodeBusNodes, publisher))
                {
                    hwNodeController.PubList.Remove(publisher);
                    isModified = true;
                }
            }
            foreach (var subscriber in new List<Subscriber>(hwNodeController.SubList))
            {
                if (!PubSubIdContainsGnnInTree(hwNodeBusNodes, subscriber))
                {
                    hwNodeController.SubList.Remove(subscriber);
                    isModified = true;
                }
            }
            return isModified;
        }
        #endregion
    }
}
