/*
 * Runs a static consistency check over a hardware configuration and collects every problem it
 * finds into a ConsistencyCheckReport. Check is the only entry point. It wraps the configuration
 * once, then runs a fixed sequence of private Check* methods. Motion controllers get the axis,
 * group, bus and shadow-axis checks; any other controller only gets a message for each axis and
 * axis group. Bus-node, Ethernet, JX3, device-id and generic EtherCAT checks run for every
 * controller. Each check only appends to the shared report, so message order follows call order,
 * and the report can later be read as strings, as XML or as trace output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Net;
using System.Xml;
using System.Diagnostics;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Texts = Solnolia.Common.Properties.HardwareConfigCheck;

namespace Solnolia.Common.Hardware
{
    public class HardwareConfigCheck
    {
        /// <summary>
        /// Orders axes by ascending SlaveNumber and treats any negative slave number as 999999, so
        /// unassigned axes sort after all assigned ones. For example, slave numbers -1, 3 and 1
        /// sort as 1, 3, -1. CheckSBI relies on this order, because the axes past the limit index
        /// are the ones that get reported.
        /// </summary>
        private readonly static Comparison<IAxis> SortBySlaveNo =
            (ax1, ax2) =>
                {
                    int sno1 = ax1.SlaveNumber < 0 ? 999999 : ax1.SlaveNumber;
                    int sno2 = ax2.SlaveNumber < 0 ? 999999 : ax2.SlaveNumber;
                    return sno1.CompareTo(sno2);
                };

        /// <summary>
        /// These are the numeric codes compared against axis group Function values and against the
        /// remainder of Kinematics modulo 1000 in CheckTechno and CheckGeo.
        /// </summary>
        private enum AxisGroupType
        {
            Cartesian = 1,
            Scara = 2,
            Delta2D = 6,
            Delta3D = 7,

            /// <summary>
            /// MasterFollower has the same value, 1, as Cartesian, so casting a group Function of 1
            /// yields MasterFollower, and CheckTechno's comparison matches on that value.
            /// </summary>
            MasterFollower = AxisGroupType.Cartesian
        }

        /// <summary>
        /// These are the Coupling codes of group members; CheckTechno only compares against Master,
        /// which is 0.
        /// </summary>
        private enum CouplingType
        {
            Master = 0,
            Cam = 3,
            Gearing = 4,
        }

        /// <summary>
        /// Holds one reported issue as an immutable triple: node id, display name and text. NodeID
        /// and NodeName become XML attributes, and Message becomes the element text.
        /// </summary>
        private class ResultMessage
        {
            readonly string _nodeId;
            readonly string _nodeName;
            readonly string _msg;

            public ResultMessage(string nodeId, string nodeName, string msg)
            {
                _nodeId = nodeId;
                _nodeName = nodeName;
                _msg = msg;
            }

            public string NodeID
            {
                get { return _nodeId; }
            }

            public string NodeName
            {
                get { return _nodeName; }
            }

            internal string Message
            {
                get { return _msg; }
            }

            public override string ToString()
            {
                // The "name: " prefix is left out when the node name is null or empty, so
                // bus-master messages, which are built with an empty name, print only the text.
                return (string.IsNullOrEmpty(_nodeName) ? string.Empty : (_nodeName + ": ")) + _msg;
            }
        }

        /// <summary>
        /// Collects issue messages in the order they are added and exposes them as a flag, as
        /// strings, as an XML document or as trace output. The check methods only append, and
        /// nothing is ever removed.
        /// </summary>
        public class ConsistencyCheckReport
        {
            /// <summary>
            /// Messages are kept in insertion order. Issues, ToXmlDocument and TraceReport all read
            /// this list directly.
            /// </summary>
            private readonly List<ResultMessage> _msgList;
            private readonly string _projectName;
            private readonly IHardwareConfiguration _hardwareConfig;

            /// <summary>
            /// Builds a node id from PrefixUID and the module's Uid, so a Uid of 17 gives "UID.17".
            /// </summary>
            private static string ToNodeId(IJetModule module)
            {
                return string.Format("{0}{1}", PrefixUID, module.Uid);
            }

            /// <summary>
            /// A null project name is stored as "???" so that the XML "project" attribute always
            /// has a value. The configuration is kept only so ToXmlDocument can read its Name.
            /// </summary>
            internal ConsistencyCheckReport(string projectName, IHardwareConfiguration hardwareConfig)
            {
                _msgList = new List<ResultMessage>();
                _projectName = projectName ?? "???";
                _hardwareConfig = hardwareConfig;
            }

            /// <summary>
            /// The node id uses the same "UID." form as ToNodeId, and the display name comes from
            /// the module's UserName.
            /// </summary>
            internal void AddMessage(IModule module, string message)
            {
                ResultMessage info = new ResultMessage("" + PrefixUID + module.Uid, module.UserName, message);
                _msgList.Add(info);
            }

            /// <summary>
            /// For Jet modules the display name is the module's Name rather than a user name.
            /// </summary>
            internal void AddMessage(IJetModule module, string message)
            {
                ResultMessage info = new ResultMessage(ToNodeId(module), module.Name, message);
                _msgList.Add(info);
            }

            /// <summary>
            /// The display name is worked out by GetDisplayName, so a bus node shows as its
            /// controller type, as its type plus node id, or as an axis name, depending on its
            /// settings.
            /// </summary>
            internal void AddMessage(IHardwareConfiguration hwConfig, IBusNode busNode, string message)
            {
                string busNodeName = GetDisplayName(hwConfig, busNode);
                ResultMessage info = new ResultMessage(ToNodeId(busNode), busNodeName, message);
                _msgList.Add(info);
            }

            /// <summary>
            /// Bus masters get an empty display name, so ToString shows the bare message without a
            /// "name: " prefix.
            /// </summary>
            internal void AddMessageX(IBusMaster busMaster, string message)
            {
                ResultMessage info = new ResultMessage(string.Format("{0}{1}", PrefixUID, busMaster.Uid), string.Empty, message);
                _msgList.Add(info);
            }

            /// <summary>
            /// Builds exactly the same entry as AddMessage(IModule, string): the id comes from the
            /// Uid and the name from UserName.
            /// </summary>
            internal void AddMessageX(IModule module, string message)
            {
                ResultMessage info = new ResultMessage("" + PrefixUID + module.Uid, module.UserName, message);
                _msgList.Add(info);
            }

            /// <summary>
            /// True as soon as any check has added at least one message.
            /// </summary>
            public bool HasIssues
            {
                get { return _msgList.Count > 0; }
            }

            public IEnumerable<string> Issues
            {
                get
                {
                    // The projection is deferred, so each enumeration reflects the list as it is
                    // at that moment.
                    return _msgList.Select(m => m.ToString());
                }
            }

            /// <summary>
            /// Produces a "Messages" root carrying the project and configuration names, with one
            /// "Message" child per entry in insertion order. Each child carries the text as content
            /// and nodeId and name as attributes. An empty report gives a root with no children.
            /// </summary>
            public XmlDocument ToXmlDocument(CultureInfo culture)
            {
                XmlDocument xmlDoc = new XmlDocument();
                // The XML declaration is added as a processing instruction named "xml", which
                // places it before the root element.
                xmlDoc.AppendChild(xmlDoc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"ISO-8859-1\""));

                XmlElement xmlRoot = xmlDoc.CreateElement("Messages");
                xmlRoot.SetAttribute("project", _projectName);
                xmlRoot.SetAttribute("configuration", _hardwareConfig.Name);
                xmlDoc.AppendChild(xmlRoot);

                // Uses Message rather than ToString, so the node name appears only in the "name"
                // attribute and is not repeated in the text.
                foreach (ResultMessage msgInfo in _msgList)
                {
                    XmlElement xmlMsg = xmlDoc.CreateElement("Message");
                    xmlMsg.InnerText = msgInfo.Message;
                    xmlMsg.SetAttribute("nodeId", msgInfo.NodeID);
                    xmlMsg.SetAttribute("name", msgInfo.NodeName);
                    xmlRoot.AppendChild(xmlMsg);
                }

                return xmlDoc;
            }

            /// <summary>
            /// Writes every message on its own line in the form "id # name: text" under one header
            /// through System.Diagnostics.Trace.
            /// </summary>
            internal void TraceReport()
            {
                string rprt = string.Join("\n",
                    _msgList.Select(m => m.NodeID + " # " + m.NodeName + ": " + m.Message));

                Trace.WriteLine("Hardware Check Report:\n" + rprt);
            }
        }

        /// <summary>
        /// Describes which upstream station address and port an EtherCAT slave is attached behind.
        /// CheckCU1128 groups these by ID to find two slaves that claim the same position.
        /// </summary>
        private class PrevPortAndAddr
        {
            public PrevPortAndAddr(int previousPortAddress, string previousPort, bool isExplicit)
            {
                this.PreviousPortAddress = previousPortAddress;
                this.PreviousPort = previousPort;
                this.IsExplicit = isExplicit;

                // The ID joins address and port, for example 1001 and "B" give "1001-B". Two
                // definitions with equal ID count as a conflict whether they are explicit or
                // implicit.
                this.ID = string.Format("{0}-{1}", this.PreviousPortAddress, this.PreviousPort);
            }

            public int PreviousPortAddress { get; private set; }

            public string PreviousPort { get; private set; }

            public bool IsExplicit { get; private set; }

            public string ID { get; private set; }

            /// <summary>
            /// Implicit definitions are marked " (Default)", for example "1001 Port B (Default)".
            /// </summary>
            public override string ToString()
            {
                string note = (this.IsExplicit) ? string.Empty : " (Default)";
                return string.Format("{0} Port {1}{2}", this.PreviousPortAddress, this.PreviousPort, note);
            }
        }

        /// <summary>
        /// This prefix is defined here but not used by any method in this class.
        /// </summary>
        public const string PrefixUnknown = "???.";
        /// <summary>
        /// Prefix for node ids built from a module Uid. It is public because report consumers see
        /// it in NodeID values and XML attributes.
        /// </summary>
        public const string PrefixUID = "UID.";

        /// <summary>
        /// Reads cycle time and multicast numbers from the configuration's MC-Global axis group and
        /// substitutes fixed defaults when there is no such group.
        /// </summary>
        private class MCGlobal
        {
            /// <summary>
            /// This is the cycle time in microseconds returned when no MC-Global group exists.
            /// CheckSBI divides it by 1000 to show milliseconds, so 4000 shows as "4".
            /// </summary>
            private const int DEFAULT_CYCLE_TIME = 4000; // [us]
            private const int DEFAULT_MULTICAST_NO = 0;
            /// <summary>
            /// Null when the configuration has no group that IsMCGlobal accepts. Every property
            /// checks for null and falls back to a default.
            /// </summary>
            private readonly IAxisGroup _mcGlobal;

            public MCGlobal(IHardwareConfiguration hardwareConfig)
            {
                // Null entries are dropped before the IsMCGlobal test. SingleOrDefault throws
                // InvalidOperationException when more than one group matches, so a configuration
                // is expected to have at most one global group.
                _mcGlobal = hardwareConfig.GetAxisGroupList().Where(g => g != null).SingleOrDefault(HardwareConfigurationUtilities.IsMCGlobal);
            }

            /// <summary>
            /// Cycle time in microseconds. CheckBoardModuleSlave and CheckSBI pass it to
            /// GetSlaveLimitMC, so it decides how many MC slaves are allowed.
            /// </summary>
            public int CycleTime
            {
                get
                {
                    if (_mcGlobal != null)
                        return _mcGlobal.CyclicTime;
                    else
                        return DEFAULT_CYCLE_TIME;
                }
            }

            /// <summary>
            /// Returns the first multicast number, or 0 without a global group. CheckMCGlobal
            /// compares it with the two motion multicast numbers.
            /// </summary>
            public int MulticastNumber
            {
                get { return (_mcGlobal != null) ? _mcGlobal.MulticastNumber : DEFAULT_MULTICAST_NO; }
            }

            public int MulticastMotion1
            {
                get { return (_mcGlobal != null) ? _mcGlobal.MulticastMotion1 : DEFAULT_MULTICAST_NO; }
            }

            public int MulticastMotion2
            {
                get { return (_mcGlobal != null) ? _mcGlobal.MulticastMotion2 : DEFAULT_MULTICAST_NO; }
            }
        }

        /// <summary>
        /// Passes every IHardwareConfiguration member through to the wrapped configuration, except
        /// MainController and BusNodes. Those two are read once in the constructor and returned
        /// unchanged afterwards, so all checks of one Check call work with the same references for
        /// them.
        /// </summary>
        private class HardwareConfigurationWrapper : IHardwareConfiguration
        {
            private readonly IHardwareConfiguration _hardwareConfig;

            /// <summary>
            /// The order matters only in that both properties are read from the wrapped
            /// configuration before any check runs. Later calls never go back to the wrapped
            /// MainController or BusNodes.
            /// </summary>
            public HardwareConfigurationWrapper(IHardwareConfiguration hardwareConfig)
            {
                this._hardwareConfig = hardwareConfig;
                // MainController is the value Check tests for null before it runs any check.
                this.MainController = hardwareConfig.MainController;
                this.BusNodes = hardwareConfig.BusNodes;
            }

            #region IHardwareConfiguration members

            /// <summary>
            /// This is a private-set auto property, so its value only changes in the constructor.
            /// </summary>
            public IMainController MainController
            {
                get; private set;
            }

            public IEnumerable<IBusNode> BusNodes
            {
                get; private set;
            }

            /// <summary>
            /// The remaining members forward each call directly, including calls with ref and
            /// optional parameters, so results are exactly those of the wrapped configuration.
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

            public RASClient.Contracts.EthercatRasClient.IEthercatRasClient EtherCATRasClient
            {
                get { return _hardwareConfig.EtherCATRasClient; }
            }

            public void VerifyEtherCATRasClient(int uiThreadId)
            {
                _hardwareConfig.VerifyEtherCATRasClient(uiThreadId);
            }

            #endregion IHardwareConfiguration members

            /// <summary>
            /// This member is not part of the IHardwareConfiguration region. It forwards
            /// UserSession from the wrapped configuration.
            /// </summary>
            public IUserSession UserSession
            {
                get { return _hardwareConfig.UserSession; }
            }
        }

        /// <summary>
        /// Chooses a readable name for a bus node. A null node gives "???". Node id 0 with the same
        /// controller type as the configuration gives that type's display name. An unnamed node
        /// gives "Type (id)". A named node gives the axis name when an axis of that name exists,
        /// otherwise "ModuleType (id) - Name".
        /// </summary>
        private static string GetDisplayName(IHardwareConfiguration hwConfig, IBusNode busNode)
        {
            string displayName = "???";

            if (busNode != null)
            {
                // Equals is the static object.Equals, so two null controller types also count as
                // equal here.
                if ((busNode.BusNodeID == 0) && Equals(hwConfig.Controller.ControllerType, busNode.ControllerType))
                    displayName = busNode.ControllerType.DisplayName;
                else if (string.IsNullOrEmpty(busNode.Name))
                    displayName = string.Format("{0} ({1})", busNode.ControllerType.DisplayName, busNode.BusNodeID);
                else
                {
                    // The node name is looked up as an axis name. A match uses the axis's own
                    // Name, so a node that stands for an axis is reported under that axis.
                    IAxis axis = hwConfig.GetAxisByName(busNode.Name);

                    if (axis != null)
                        displayName = axis.Name;
                    else
                        displayName = string.Format("{0} ({1}) - {2}", busNode.ModuleType, busNode.BusNodeID, busNode.Name);
                }
            }

            return displayName;
        }

        #region check for valid hardware configuration

        /// <summary>
        /// Returns a report even when nothing is checked: with no main controller, the report is
        /// empty. The passed configuration is replaced by a wrapper before any check runs, so every
        /// check reads the same MainController and BusNodes values.
        /// </summary>
        public static ConsistencyCheckReport Check(string projectName, IHardwareConfiguration hardwareConfig)
        {
            ConsistencyCheckReport report = new ConsistencyCheckReport(projectName, hardwareConfig);

            // issue #34645
            hardwareConfig = new HardwareConfigurationWrapper(hardwareConfig);

            // Without a main controller none of the checks below run, and HasIssues stays false.
            if (hardwareConfig.MainController == null)
                return report; // not even a controller ..

            // IsMotionController swallows exceptions and returns false, so a controller without
            // readable motion info takes the non-motion branch.
            if (IsMotionController(hardwareConfig.Controller))
            {
                CheckAxes(hardwareConfig, report);
                CheckGroups(hardwareConfig, report);
                CheckTechno(hardwareConfig, report);
                CheckGeo(hardwareConfig, report);
                CheckMCGlobal(hardwareConfig, report);
                CheckSBI(hardwareConfig, report);
                CheckEtherCAT(hardwareConfig, report);
                CheckCANopen(hardwareConfig, report);
                CheckShadowAxes(hardwareConfig, report);
                CheckExternalAxes(hardwareConfig, report);
                CheckExternalAxesJX2(hardwareConfig, report);
                Check_JC940MC_SBI(hardwareConfig, report);

                // CheckMotionControl runs only when the extended MC check option is set, and it
                // always runs after the other motion checks.
                if (SpecialOptions.Eval.ExtendedCheckMC)
                {
                    CheckMotionControl(hardwareConfig, report);
                }
            }
            else
            {
                // there is no motion controller supporting motion axes or groups ..
                string ctrlName = hardwareConfig.Controller.Name;

                // On a controller without motion support, each non-null axis gets one message. MC
                // axes get the no-MC-controller text and other axes get the no-motion-controller
                // text, both formatted with the controller name.
                var axisList = hardwareConfig.GetAxisList().Where(ax => ax != null).ToList();

                foreach (IAxis axis in axisList)
                {
                    string msg = string.Format(axis.Info.IsMC ? Texts.Issue_NoMCController
                        : Texts.Issue_NoMotionController, ctrlName);
                    report.AddMessage(axis, msg);
                }

                // Each non-null axis group also gets the no-MC-controller message, because groups
                // exist only for motion control.
                var axisGroupList = hardwareConfig.GetAxisGroupList().Where(axg => axg != null).ToList();

                foreach (IAxisGroup axisGroup in axisGroupList)
                {
                    string msg = string.Format(Texts.Issue_NoMCController, ctrlName);
                    report.AddMessage(axisGroup, msg);
                }
            }
            // These checks run for motion and non-motion controllers alike, after the branch
            // above.
            CheckBusNodeConfig(hardwareConfig, report);
            CheckEthernetLimitations(hardwareConfig, report);
            CheckJX3(hardwareConfig, report);
            CheckDeviceId(hardwareConfig, report);
            CheckGenericEtherCATDevices(hardwareConfig, report);

            return report;
        }

        /// <summary>
        /// Lets the configuration fill a list with generic EtherCAT devices it considers
        /// incomplete, then reports each one under its own name.
        /// </summary>
        private static void CheckGenericEtherCATDevices(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            var incompleteGenericDevices = new List<IJetModule>();
            // The list is an output parameter that the configuration fills. It starts empty, so
            // nothing is reported if it stays empty.
            hardwareConfig.GetIncompleteGenericEtherCATDevices(incompleteGenericDevices);
            foreach (IJetModule device in incompleteGenericDevices)
            {
                report.AddMessage(device, string.Format(Texts.Issue_IncompleteGenericEtherCATDevice, device.Name));
            }
        }

        /// <summary>
        /// Applies only when the special option is enabled and the controller type is in the
        /// IsJC9xxMC list. MC axes that are JX2-compatible, not virtual, not system bus dummies and
        /// not Ethernet axes are then reported when their slot is 40 or higher.
        /// </summary>
        private static void Check_JC940MC_SBI(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            // When the option is off, the whole check is skipped and no axis is examined.
            if (!SpecialOptions.Motion.Eval.MC_JX6SBI_Limit_Enabled)
                return;

            if (!IsJC9xxMC(hardwareConfig.Controller.ControllerType))
                return;

            // see MC-1782: Hardware Check AXISn/Sn limit error for JC9xx
            Func<IAxis, bool> filter = ax => ax.Info.CompatibilityJX2 && ax.Info.IsMC &&
                !ax.Info.IsVirtualAxis && !ax.Info.IsSystembusDummy && !ax.IsEthernetAxis;

            var axisList = hardwareConfig.GetAxisList().Where(filter).ToList();

            foreach (IAxis axis in axisList)
            {
                // The slot is not read from the axis directly. It comes from an MCAxisConfigData
                // built from the configuration and the axis.
                var axisConfig = new MCAxisConfigData(hardwareConfig, axis);
                if (axisConfig.Slot >= 40)
                {
                    report.AddMessage(axis, string.Format(Texts.Issue_MCAxesNotSupported, "JX6-SB-I"));
                }
            }
        }

        /// <summary>
        /// Matches the controller type ID against a fixed list of IDs. A null type gives false.
        /// </summary>
        private static bool IsJC9xxMC(ControllerType controllerType)
        {
            int[] jc940mcIDs = { 27, 35, 52, 57, 67, 68, 71, 72 };

            return (controllerType != null) && jc940mcIDs.Contains(controllerType.ID);
        }

        /// <summary>
        /// Reads ControllerType.Motion.IsSupported. Any exception on the way, such as a null
        /// ControllerType or Motion, is caught and treated as no motion support.
        /// </summary>
        private static bool IsMotionController(IController controller)
        {
            try
            {
                return controller.ControllerType.Motion.IsSupported;
            }
            catch
            {
                ;
            }
            return false;
        }

        /// <summary>
        /// Does nothing unless the controller type has MC info that reports support. Then it counts
        /// MC axes that are not system bus dummies, reports once on the controller when the count
        /// exceeds the length of the allowed axis id range, and reports each axis whose object
        /// number is below 1.
        /// </summary>
        private static void CheckMotionControl(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            var mcInfo = hardwareConfig.Controller.ControllerType.Motion.MC;

            if ((mcInfo != null) && mcInfo.IsSupported)
            {
                // check for axes MC flag just to be sure ..
                ValueRange axisIdRange = mcInfo.AxisID;
                // Null axes and system bus dummies are excluded from the count compared against
                // the axis id range.
                var axisList = hardwareConfig.GetAxisList().Where(ax => (ax != null) && !ax.Info.IsSystembusDummy && ax.Info.IsMC).ToList();

                // The count check is reported once against the controller bus node and not against
                // any single axis. For example, a range of length 8 with 9 MC axes gives one
                // message.
                if (axisList.Count > axisIdRange.Length)
                {
                    report.AddMessage(hardwareConfig, hardwareConfig.Controller, string.Format(Texts.Issue_TooManyMCAxes, axisIdRange.Length));
                }

                foreach (IAxis axis in axisList)
                {
                    // Only object numbers below 1 are flagged here. Upper-bound range checks for
                    // MC axes happen in IsAxisSupported, which CheckAxes calls.
                    int objID = axis.ObjectNumber;

                    if( objID < 1 ) // Issue #44767
                    {
                        string message = string.Format(Texts.Issue_InvalidObjectID, objID, axisIdRange.Min, axisIdRange.Max);
                        report.AddMessage(axis, message);
                    }
                }
            }
        }

        /// <summary>
        /// Filters the axes through IsAxisSupported, then checks each supported axis's board,
        /// module and slave numbers and compares every pair of axes for CAN address and object
        /// number collisions. After that it checks EtherCAT slave numbers and reports MC Ethernet
        /// axes beyond the controller's JX3Eth limit.
        /// </summary>
        private static void CheckAxes(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            ControllerType controllerInfo = hardwareConfig.Controller.ControllerType;

            // IsAxisSupported adds messages while it filters. Its report calls are side effects of
            // the filter, so each extra enumeration of the filtered sequence would add the same
            // messages again.
            Func<IAxis, bool> filter = ax => (ax != null) && !ax.Info.IsSystembusDummy &&
                IsAxisSupported(controllerInfo, ax, report);

            // ToList runs the filter exactly once, so each unsupported axis is reported once and
            // is left out of all later checks in this method.
            var axisList = hardwareConfig.GetAxisList().Where(filter).ToList();

            // Axes are compared pairwise with j starting at i + 1, so each pair is checked once
            // and both axes of a colliding pair get a message naming the other.
            for (int i = 0; i < axisList.Count; i++)
            {
                IAxis axisA = axisList[i];

                // check motion board and module config
                CheckBoardModuleSlave(hardwareConfig, axisA, report);

                // CAN collisions are only looked for when neither axis is virtual and both are CAN
                // axes; the pair is skipped when either is an OEM axis. Object number collisions
                // are checked for every pair, but only for positive numbers, so two axes with 0 or
                // -1 are not flagged.
                for (int j = i + 1; j < axisList.Count; j++)
                {
                    IAxis axisB = axisList[j];

                    // check CAN address; slave number is checked in extra method..
                    if (!(axisA.Info.IsVirtualAxis || axisB.Info.IsVirtualAxis) &&
                         HardwareConfigurationUtilities.IsCanAxis(axisA) && HardwareConfigurationUtilities.IsCanAxis(axisB))
                    {
                        if (hardwareConfig.IsOemAxis(axisA.Name) || hardwareConfig.IsOemAxis(axisB.Name))
                            continue; // external capture axes won't have a motion board ..

                        // see issue #33163: OEM simulations may have at least a CAN address (collision now checked, too)
                        if (HardwareConfigurationUtilities.SameCanAddress(axisA, axisB))
                        {
                            string msgA = string.Format(Texts.Issue_SameAddress, "CAN", axisB.Name);
                            string msgB = string.Format(Texts.Issue_SameAddress, "CAN", axisA.Name);
                            report.AddMessage(axisA, msgA);
                            report.AddMessage(axisB, msgB);
                        }
                    }

                    // check motion control object numbers - same object id for axes and groups would raise motion control errors
                    if ((axisA.ObjectNumber > 0) && axisA.ObjectNumber == axisB.ObjectNumber)
                    {
                        string msgA = string.Format(Texts.Issue_SameObjectNumber, axisB.Name);
                        string msgB = string.Format(Texts.Issue_SameObjectNumber, axisA.Name);
                        report.AddMessage(axisA, msgA);
                        report.AddMessage(axisB, msgB);
                    }
                }
            }

            // EtherCAT slave numbers are checked once for the whole configuration after the
            // pairwise loop, and not per axis.
            CheckEtherCatSlaves(hardwareConfig, report);

            // #33073
            int ethernetLimit = controllerInfo.Motion.JX3Eth.MCLimit;
            // Only axes that passed the filter count toward the Ethernet limit, and list order
            // decides which ones are over it.
            var ethernetAxes = axisList.Where(ax => ax.Info.IsMC && ax.IsEthernetAxis).ToList();

            // Axes at index ethernetLimit and beyond are reported. For example, a limit of 2 with
            // 4 MC Ethernet axes reports the third and fourth.
            if (ethernetAxes.Count > ethernetLimit)
            {
                for (int i = ethernetLimit; i < ethernetAxes.Count; i++)
                {
                    IAxis axis = ethernetAxes[i];
                    string message = string.Format(Texts.Issue_JX3Eth_TooManyMCAxes, ethernetLimit);
                    report.AddMessage(axis, message);
                }
            }
        }

        /// <summary>
        /// Method CheckAxisSlaveNo for all Bus Masters a controller contains.
        /// </summary>
        /// <param name="hardwareConfig"></param>
        /// <param name="report"></param>
        static void CheckAxisSlaveNo(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            // Visits every bus master of the main controller. The overload below recurses into
            // gateways.
            foreach (IBusMaster busMaster in hardwareConfig.MainController.BusMasters)
            {
                CheckAxisSlaveNo(busMaster, report);
            }
        }

        /// <summary>
        /// Method CheckAxisSlaveNo - recursive ..
        /// </summary>
        /// <param name="busMaster">The Bus Master.</param>
        /// <param name="report">The test report.</param>
        static void CheckAxisSlaveNo(IBusMaster busMaster, ConsistencyCheckReport report)
        {
            // Only slave modules with a positive SlaveNo are listed, in ascending order, and their
            // details are written to trace output.
            var slaves = busMaster.Slaves.OfType<ISlaveModule>()
                                         .Where(s => s.SlaveNo > 0)
                                         .OrderBy(s => s.SlaveNo)
                                         .ToList();

            // The bus master header is traced only when it has at least one such slave.
            Trace.WriteLineIf(slaves.Any(), "=== BusMaster: " + Enum.GetName(typeof(BusType), busMaster.Type));

            foreach (ISlaveModule slave in slaves)
            {
                Trace.WriteLine(string.Format("- Slave: {0} - {1} ({2}) ", slave.SlaveNo, slave.UserName, slave.ProductName));
            }

            // Gateways among the slaves carry their own bus masters. Recursing into them covers
            // nested buses to any depth.
            var gateways = busMaster.Slaves.OfType<IGateway>().ToList();

            foreach (IGateway gateway in gateways)
            {
                foreach (IBusMaster gwbm in gateway.BusMasters)
                {
                    CheckAxisSlaveNo(gwbm, report);
                }
            }
        }


        /// <summary>
        /// Returns false and reports every reason it finds, rather than stopping at the first.
        /// Unknown axis types skip the type and id checks. MC axes need MC support, a valid type
        /// and an object number in the MC axis id range. Other axes need only a valid type.
        /// Ethernet axes also need a controller with Ethernet axis support.
        /// </summary>
        private static bool IsAxisSupported(ControllerType controllerInfo, IAxis axis, ConsistencyCheckReport report)
        {
            ControllerType.MotionInfo motionInfo = controllerInfo.Motion;
            bool supported = true;

            // An unknown axis type makes every other type-based check meaningless, so only the
            // Ethernet check below still applies.
            if (AxisType.IsUnknownAxisType(axis.Info))
            {
                string message = string.Format(Texts.Issue_UnknownAxisType, axis.AxisType);
                report.AddMessage(axis, message);
                supported = false;
            }
            else
            {
                if (axis.Info.IsMC)
                {
                    // check for all settings in MC configuration
                    ControllerType.MotionInfo.MCInfo mc = motionInfo.MC;

                    // Both the type check and the object id range check run, so one MC axis can
                    // get two messages.
                    if (mc.IsSupported)
                    {
                        if (!motionInfo.IsValidAxisType(axis))
                        {
                            string message = string.Format(Texts.Issue_AxisTypeNotSupported,
                                controllerInfo.Name, axis.AxisType);
                            report.AddMessage(axis, message);
                            supported = false;
                        }
                        // The message shows the object number together with the range bounds. For
                        // example, with a range of 1 to 32, object number 40 is reported with 1
                        // and 32.
                        if (!mc.AxisID.IsInRange(axis.ObjectNumber))
                        {
                            string message = string.Format(Texts.Issue_InvalidObjectID, axis.ObjectNumber, mc.AxisID.Min, mc.AxisID.Max);
                            report.AddMessage(axis, message);
                            supported = false;
                        }
                    }
                    else
                    {
                        string message = string.Format(Texts.Issue_NoMCController, controllerInfo.Name);
                        report.AddMessage(axis, message);
                        supported = false;
                    }
                }
                else
                {
                    // check for non motion control axes
                    if (!controllerInfo.Motion.IsValidAxisType(axis))
                    {
                        string message = string.Format(Texts.Issue_AxisTypeNotSupported, controllerInfo.Name, axis.AxisType);
                        report.AddMessage(axis, message);
                        supported = false;
                    }
                }
            }

            // This check runs for every axis, including those with unknown type, so an unknown
            // Ethernet axis can get two messages.
            if (!controllerInfo.EthernetAxisAvailable && axis.IsEthernetAxis)
            {
                string message = string.Format(Texts.Issue_EthernetAxesNotSupported, controllerInfo.Name);
                report.AddMessage(axis, message);
                supported = false;
            }

            return supported;
        }

        /// <summary>
        /// Validates board, module and slave numbers of JX2 axes against the controller's JX2
        /// ranges, each only when that number is required. For MC axes on an MC controller it also
        /// reports non-simulation axes whose slave number lies above the cycle-time-based MC slave
        /// limit.
        /// </summary>
        private static void CheckBoardModuleSlave(IHardwareConfiguration hardwareConfig, IAxis axis, ConsistencyCheckReport report)
        {
            // X01, the axis's belonging to Systembusdummy have no BMS
            if (axis.Info.IsVirtualAxis)
                return;
            // System bus dummies, Ethernet axes and axes without JX2 compatibility have no board,
            // module or slave numbering to check.
            if (axis.Info.IsSystembusDummy)
                return;
            if (axis.IsEthernetAxis)
                return; // no JX2 for JX3Eth
            if (!axis.Info.CompatibilityJX2)
                return;

            // The JX2 info comes from the controller type, or from the axis's Ethernet type for
            // Ethernet axes. Ethernet axes have already returned above, so the controller's info
            // is the one used.
            ControllerType controllerInfo = hardwareConfig.Controller.ControllerType;
            var jx2Info = (axis.IsEthernetAxis ? ControllerType.Get(axis.EthernetType) : controllerInfo).Motion.JX2;

            if (jx2Info.IsBoardRequired)
            {
                if (!jx2Info.Board.IsInRange(axis.BoardNumber))
                {
                    string message = string.Format(Texts.Issue_ValueOutOfRange,
                        "'Board Number'", axis.BoardNumber, jx2Info.Board.Min, jx2Info.Board.Max);
                    report.AddMessage(axis, message);
                }
            }

            if (jx2Info.IsModuleRequired)
            {
                if (!jx2Info.Module.IsInRange(axis.ModuleNumber))
                {
                    string message = string.Format(Texts.Issue_ValueOutOfRange,
                        "'Module Number'", axis.ModuleNumber, jx2Info.Module.Min, jx2Info.Module.Max);
                    report.AddMessage(axis, message);
                }
            }

            bool isMC = axis.Info.IsMC;

            // MC axes use a separate slave range from plain axes, and the message names which
            // range failed.
            var ranges = isMC ? jx2Info.SlaveMC : jx2Info.Slave;

            if (jx2Info.IsSlaveRequired)
            {
                if (!ranges.IsInRange(axis.SlaveNumber))
                {
                    string slaveName = isMC ? "'Slave Number (MC)'" : "'Slave Number'";
                    string message = string.Format(Texts.Issue_ValueOutOfRange,
                        slaveName, axis.SlaveNumber, ranges.Min, ranges.Max);
                    report.AddMessage(axis, message);
                }
            }

            // The tail-slave check can be turned off by a special option, and it applies only to
            // MC axes on a controller that supports MC.
            if (isMC && controllerInfo.Motion.MC.IsSupported && !SpecialOptions.Motion.ConfigCheck_CAN_MCSlaveXDisabled)
            {
                var mcGlobalInfo = new MCGlobal(hardwareConfig);
                // The MC slave limit depends on the MC-Global cycle time, which is 4000
                // microseconds when no global group exists.
                int limitMC = controllerInfo.Motion.JX2.GetSlaveLimitMC(mcGlobalInfo.CycleTime);
                // Only limits from 1 to 6 are applied. A limit of 0, a negative limit or one above
                // 6 leaves all slave numbers allowed by this check.
                if ((0 < limitMC) && (limitMC <= 6))
                {
                    // The range runs from the JX2 slave minimum plus limitMC up to 9. For example,
                    // with a minimum of 2 and limitMC 3 the range is 5 to 9, so a real MC axis at
                    // slave 6 is reported.
                    var lastSlave = new ValueRange(controllerInfo.Motion.JX2.Slave.Min + limitMC, 9);

                    // Simulation axes and JX2 external axes may occupy those upper slave numbers
                    // without a message.
                    bool isSimulation = axis.Info.IsMC && (axis.IsSimulationAxis || axis.Info.IsExternalAxisJX2); // see issue #44068, #44576

                    if (lastSlave.IsInRange(axis.SlaveNumber) && !isSimulation)
                    {
                        string message = string.Format(Texts.Issue_OnlySimulationAxisAllowed,
                            string.Format("Slave Number '{0}'", axis.SlaveNumber));
                        report.AddMessage(axis, message);
                    }
                }
            }
        }

        /// <summary>
        /// Returns at once unless some axis is EtherCAT-compatible. Otherwise, for each EtherCAT
        /// bus master of the main controller it checks the slave numbers of EtherCAT axes, then the
        /// EoE settings and previous-port definitions of that master's slaves.
        /// </summary>
        private static void CheckEtherCatSlaves(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            if (!hardwareConfig.GetAxisList().Any(ax => (ax != null) && ax.Info.CompatibilityEtherCAT))
                return; // don't care about ethercat slaves if no ethercat controller is in use ..

            IMainController ecMain = hardwareConfig.MainController;
            // Only bus masters directly under the main controller are considered. Slaves behind
            // gateways are not.
            var ecList = ecMain.BusMasters.Where(bm => bm.Type == BusType.EtherCAT).ToList();

            foreach (IBusMaster etherCAT in ecList)
            {
                ControllerType.MotionInfo.EtherCatInfo etherCATInfo = ecMain.ControllerType.Motion.EtherCAT;
                // The axis list does not depend on the bus master, so with two EtherCAT masters
                // the same axes are checked once per master.
                var axisList = hardwareConfig.GetAxisList().Where(ax => (ax != null) && ax.Info.CompatibilityEtherCAT).ToList();

                foreach (IAxis axis in axisList)
                {
                    // Connected axes that are not external must have a slave number inside the
                    // controller's EtherCAT slave range. All others must have exactly -1, and the
                    // message shows -1 as both bounds.
                    if (axis.IsPhysicallyConnected && !axis.Info.IsExternalAxis)
                    {
                        if (!etherCATInfo.Slave.IsInRange(axis.SlaveNumber))
                        {
                            string message = string.Format(Texts.Issue_ValueOutOfRange,
                                "'Slave Number (MC)'", axis.SlaveNumber, etherCATInfo.Slave.Min, etherCATInfo.Slave.Max);
                            report.AddMessage(axis, message);
                        }
                    }
                    else
                    {
                        if (axis.SlaveNumber != -1)
                        {
                            string message = string.Format(Texts.Issue_ValueOutOfRange,
                                "'Slave Number (MC Simulation)'", axis.SlaveNumber, -1, -1);
                            report.AddMessage(axis, message);
                        }
                    }
                }

                // Both checks receive only the EtherCAT modules among this master's slaves.
                CheckEtherCatEoESettings(etherCAT.Slaves.OfType<IEtherCATModule>(), report);

                CheckCU1128(etherCAT.Slaves.OfType<IEtherCATModule>(), report);
            }
        }

        /// <summary>
        /// Looks only at connected slaves with EoE enabled. It reports each one whose IP and subnet
        /// mask do not form a valid host id, then reports every slave whose address in CIDR form is
        /// shared with another slave.
        /// </summary>
        private static void CheckEtherCatEoESettings(IEnumerable<IEtherCATModule> modules, ConsistencyCheckReport report)
        {
            // EoE settings check is only valid when connected (has station address)
            var slaves = modules.Where(m => m.IsPhysicallyConnected).ToList();
            // A missing EoE section counts as disabled, so slaves without one are ignored by both
            // checks.
            var evenEoEEnabled = new Predicate<IEtherCATModule>(slave =>
                slave.EtherCATConfig.EoE != null && slave.EtherCATConfig.EoE.Enable);

            // The message shows the address in CIDR form built from mask and IP, which is how it
            // appears in the configuration.
            var invaldSlaves = slaves.Where(s => evenEoEEnabled(s) &&
                !Jet32Utilities.IsValidHostID(s.EtherCATConfig.EoE.SubnetMask, s.EtherCATConfig.EoE.IpAddress));

            foreach (var module in invaldSlaves)
            {
                report.AddMessage(module, string.Format(Texts.Issue_EoEInvalidIP,
                    Jet32Utilities.ToCIDR(module.EtherCATConfig.EoE.SubnetMask, module.EtherCATConfig.EoE.IpAddress)));
            }

            // Invalid addresses are included in the duplicate check too, so one slave can get both
            // an invalid-IP message and a duplicate message.
            var eoeSlaves = slaves.Where(s => evenEoEEnabled(s));
            // Each slave becomes a key and its CIDR text the value. Grouping by value then finds
            // slaves that share exactly the same address and prefix.
            var ipDeviceMap = eoeSlaves.ToDictionary(s => s, s => Jet32Utilities.ToCIDR(s.EtherCATConfig.EoE.SubnetMask, s.EtherCATConfig.EoE.IpAddress));

            // Every slave in a group of two or more is reported. Three slaves at the same address
            // give three messages.
            var hostSlaves = ipDeviceMap.GroupBy(e => e.Value).Where(g => g.Count() > 1);

            foreach (var hostSlave in hostSlaves)
                foreach (var devSlave in hostSlave)
                {
                    report.AddMessage(devSlave.Key, string.Format(Texts.Issue_EoEDuplicateIPAddress, devSlave.Value));
                }
        }

        /// <summary>
        /// Walks connected slaves in list order and gives each a previous-port definition. A
        /// slave's own explicit setting wins. Otherwise a slave that directly follows a generic
        /// device with the vendor and product codes tested below inherits an implicit definition
        /// pointing to port "B" of that device. Definitions with the same ID are reported on every
        /// slave involved, naming the others.
        /// </summary>
        private static void CheckCU1128(IEnumerable<IEtherCATModule> modules, ConsistencyCheckReport report)
        {
            var slaves = modules.Where(m => m.IsPhysicallyConnected).ToList();
            var ecSlaveToPreviousPortMap = new Dictionary<IEtherCATModule, PrevPortAndAddr>();
            // Holds the implicit definition produced by the previous slave. It is consumed or
            // dropped on the next iteration, so it only ever reaches the slave immediately after.
            PrevPortAndAddr implicitDefinition = null;
            foreach (IEtherCATModule slave in slaves)
            {
                IEtherCATConfiguration config = slave.EtherCATConfig;
                PrevPortAndAddr definition = null;
                // An explicit setting needs a station address above 1 and a non-empty port name.
                if (slave.EtherCATConfig.PreviousPortStationAddr > 1 && !string.IsNullOrEmpty(slave.EtherCATConfig.PreviousPort))
                {
                    // Adding 999 puts the explicit address on the same scale as StationAddress.
                    // For example, an explicit address 2 with port "B" gives ID "1001-B", which
                    // collides with an implicit definition coming from a device at station address
                    // 1001.
                    definition = new PrevPortAndAddr(slave.EtherCATConfig.PreviousPortStationAddr + 999,
                        slave.EtherCATConfig.PreviousPort,
                        isExplicit: true);
                }
                // The explicit setting takes priority. The implicit one is used only when the
                // slave has no explicit setting.
                if (definition == null && implicitDefinition != null)
                    definition = implicitDefinition;
                // Cleared before the device test below, so a definition never skips a slave; only
                // the slave right after the device can inherit it.
                implicitDefinition = null;
                if (definition != null)
                    ecSlaveToPreviousPortMap.Add(slave, definition);
                // The definition is created after the current slave's own mapping, so the device
                // never maps onto itself; it only affects the next slave.
                if (config.IsGenericDevice &&
                    config.VendorID == 0x2 && config.ProductCode == 0x04685432)
                {
                    string prevPort = "B";
                    implicitDefinition = new PrevPortAndAddr(slave.StationAddress, prevPort, isExplicit: false);
                }
            }

            // Collects the IDs shared by two or more slaves. Each of those slaves is reported once
            // per shared ID.
            var duplicateIDs = ecSlaveToPreviousPortMap.Values.GroupBy(x => x.ID).Where(g => g.Count() > 1).Select(y => y.Key).ToList();

            // A null user name is shown as an empty string in the list of other slaves.
            Func<IEtherCATModule, string> GetName = module => module.UserName ?? "";

            foreach (string dupID in duplicateIDs)
            {
                var kvpList = ecSlaveToPreviousPortMap.Where(kvp => object.Equals(kvp.Value.ID, dupID)).ToList();
                foreach (var device in kvpList)
                {
                    var definition = device.Value;
                    // The list excludes only the current entry, so with three slaves sharing
                    // "1001-B" each message names the other two.
                    var otherNames = kvpList.Where(kvp => !object.Equals(kvp, device)).Select(kvp => GetName(kvp.Key)).ToList();
                    report.AddMessage(device.Key, string.Format(Texts.Issue_SamePrevAddrAndPort,
                        definition.PreviousPortAddress, definition.PreviousPort, string.Join(", ", otherNames)));
                }
            }
        }

        /// <summary>
        /// Reports groups that IsMCGlobal accepts when the controller lacks MC support. For each
        /// Geo or Techno group it then checks controller support for groups and for that kind, the
        /// object id range, at least two members, that every member resolves to a known MC axis
        /// that is not a system bus dummy, and that no member is itself a group.
        /// </summary>
        private static void CheckGroups(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            ControllerType controllerInfo = hardwareConfig.Controller.ControllerType;
            var mcInfo = controllerInfo.Motion.MC;

            // Only groups accepted by IsMCGlobal are collected here, and only they get the
            // no-MC-controller message in the loop below.
            var axisGroupList = hardwareConfig.GetAxisGroupList().Where(HardwareConfigurationUtilities.IsMCGlobal).ToList();

            if (!mcInfo.IsSupported)
            {
                foreach (IAxisGroup axisGroup in axisGroupList)
                {
                    string message = string.Format(Texts.Issue_NoMCController, controllerInfo.Name);
                    report.AddMessage(axisGroup, message);
                }
            }

            // GetAxisGroupList is called again for the full list. The counts below run over the
            // unfiltered list, null entries included.
            var nonNullAxisGroups = hardwareConfig.GetAxisGroupList().Where(axg => axg != null).ToList();

            // These totals are the numbers of Geo and Techno groups, used to tell whether a group
            // out of id range is simply one group too many.
            int geoGroupsCount = hardwareConfig.GetAxisGroupList().Count(HardwareConfigurationUtilities.IsMCGeo);
            int technoGroupsCount = hardwareConfig.GetAxisGroupList().Count(HardwareConfigurationUtilities.IsMCTechno);

            // Groups that are neither Geo nor Techno are skipped entirely by this loop.
            foreach (IAxisGroup axisGroup in nonNullAxisGroups)
            {
                if (HardwareConfigurationUtilities.IsMCGeo(axisGroup) || HardwareConfigurationUtilities.IsMCTechno(axisGroup))
                {
                    if (!mcInfo.GroupsSupported)
                    {
                        string message = string.Format(Texts.Issue_AxisGroupsNotSupported, controllerInfo.Name);
                        report.AddMessage(axisGroup, message);
                    }
                    else
                    {
                        // A group that is Techno is handled as Techno, even if IsMCGeo also
                        // accepts it, both for the support checks and for the id range chosen
                        // below.
                        bool isTechnoGroup = HardwareConfigurationUtilities.IsMCTechno(axisGroup);
                        bool isGeoGroup = HardwareConfigurationUtilities.IsMCGeo(axisGroup);

                        if (isTechnoGroup && !mcInfo.TechnoSupported)
                        {
                            string message = string.Format(Texts.Issue_TechnoGroupsNotSupported, controllerInfo.Name);
                            report.AddMessage(axisGroup, message);
                        }
                        else if (isGeoGroup && !mcInfo.GeoSupported)
                        {
                            string message = string.Format(Texts.Issue_GeoGroupsNotSupported, controllerInfo.Name);
                            report.AddMessage(axisGroup, message);
                        }
                        else
                        {
                            // check for all settings in MC configuration
                            int groupID = axisGroup.ObjectNumber;
                            // Techno and Geo groups have separate id ranges and offsets. The
                            // offsets are subtracted only for display.
                            ValueRange axisGroupIdRange = isTechnoGroup ? mcInfo.TechnoID : mcInfo.GeoID;
                            int offsetID = isTechnoGroup ? mcInfo.OffsetTechnoID : mcInfo.OffsetGeoID;
                            int groupLimit = isTechnoGroup ? technoGroupsCount : geoGroupsCount;

                            if (!axisGroupIdRange.IsInRange(groupID))
                            {
                                // The shown id is relative to the offset. For example, with offset
                                // 100 and a range of 101 to 108, group id 110 is shown as 10 with
                                // range 1 to 8. Ids of 0 or below are shown unchanged.
                                string message = string.Format(Texts.Issue_InvalidObjectID, (groupID > 0 ? groupID - offsetID : groupID), (axisGroupIdRange.Min - offsetID), (axisGroupIdRange.Max - offsetID));
                                report.AddMessage(axisGroup, message);
                                // When there are more groups of this kind than ids in the range,
                                // the out-of-range group also gets a too-many-groups message.
                                if (groupLimit > axisGroupIdRange.Length)
                                {
                                    report.AddMessage(axisGroup, Texts.Issue_TooManyGroups);
                                }
                            }

                            // Fewer than two members is reported, but the member checks below
                            // still run.
                            if (axisGroup.Members.Count() < 2)
                            {
                                report.AddMessage(axisGroup, Texts.Issue_AtLeastTwoAxesRequired);
                            }

                            // A null member, a name with no matching axis and an axis of unknown
                            // type all give the same member-unavailable message, and the member's
                            // other checks are skipped.
                            foreach (IAxisGroupMemberInfo member in axisGroup.Members)
                            {
                                if (member == null)
                                {
                                    report.AddMessage(axisGroup, Texts.Issue_MemberUnavailable);
                                    continue;
                                }

                                IAxis axis = hardwareConfig.GetAxisByName(member.Name);

                                if (axis == null)
                                {
                                    report.AddMessage(axisGroup, Texts.Issue_MemberUnavailable);
                                    continue;
                                }

                                if (AxisType.IsUnknownAxisType(axis.Info))
                                {
                                    report.AddMessage(axisGroup, Texts.Issue_MemberUnavailable);
                                    continue;
                                }

                                if (!axis.Info.IsMC)
                                {
                                    string message = string.Format(Texts.Issue_OnlyMCAxesAllowed, axis.Name);
                                    report.AddMessage(axisGroup, message);
                                }

                                if (axis.Info.IsSystembusDummy)
                                {
                                    report.AddMessage(axisGroup, Texts.Issue_NoSysbusDummiesInGroup);
                                }
                            }

                            // A member whose name matches an axis group means groups are nested.
                            // The message goes on the nested group, not on the group that contains
                            // it.
                            foreach (IAxisGroupMemberInfo member in axisGroup.Members)
                            {
                                if (member != null)
                                {
                                    IAxisGroup group = hardwareConfig.GetAxisGroupByName(member.Name);

                                    if (group != null)
                                    {
                                        report.AddMessage(group, Texts.Issue_CascadedGroupsNotSupported);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each Techno group whose Function value equals MasterFollower, reports the group
        /// unless exactly one member has the Master coupling. Zero or two masters both fail.
        /// </summary>
        private static void CheckTechno(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            foreach (IAxisGroup axisGroup in hardwareConfig.GetAxisGroupList().Where(axg => axg != null))
            {
                if (HardwareConfigurationUtilities.IsMCTechno(axisGroup))
                {
                    // Function is cast to AxisGroupType, so the test matches any Function value of
                    // 1.
                    if (((AxisGroupType)axisGroup.Function) == AxisGroupType.MasterFollower)
                    {
                        // Counts members with Coupling 0. For example, couplings 0, 4, 4 pass and
                        // 0, 0, 3 fail.
                        if (axisGroup.Members.Count(m => m.Coupling == (int)CouplingType.Master) != 1)
                        {
                            report.AddMessage(axisGroup, Texts.Issue_ExactlyOneMasterAxisRequired);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each Geo group it checks that member coordinates are unique, then applies the rules
        /// of the kinematic type found in the low three digits of Kinematics: member count, axis
        /// kind (linear, rotatory, normal) and required coordinates for Cartesian, Scara, Delta2D
        /// and Delta3D.
        /// </summary>
        private static void CheckGeo(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            foreach (IAxisGroup axisGroup in hardwareConfig.GetAxisGroupList().Where(axg => axg != null))
            {
                if (HardwareConfigurationUtilities.IsMCGeo(axisGroup))
                {
                    // Coordinates must be unique
                    for (int i = 0; i < axisGroup.Members.Count(); ++i)
                    {
                        // Every pair is compared once. Three members on the same coordinate give
                        // three messages, one per pair.
                        for (int j = i + 1; j < axisGroup.Members.Count(); ++j)
                        {
                            if (axisGroup.Members.ElementAt(i).Coordinate == axisGroup.Members.ElementAt(j).Coordinate)
                            {
                                string message = string.Format(Texts.Issue_SameCoordinate,
                                    axisGroup.Members.ElementAt(i).Name, axisGroup.Members.ElementAt(j).Name);
                                report.AddMessage(axisGroup, message);
                            }
                        }
                    }

                    // Kinematics encodes type and dimension. For example, 3001 gives type 1,
                    // Cartesian, with dimension 3, and 4002 gives type 2, Scara, with up to 4
                    // axes.
                    int kindType = axisGroup.Kinematics % 1000;
                    int kindDim = axisGroup.Kinematics / 1000;

                    // A Cartesian group needs exactly dimension-many members, all linear, and each
                    // coordinate from 1 to the dimension taken by some member.
                    if (kindType == (int)AxisGroupType.Cartesian)
                    {
                        // Number of axes depends on dimension
                        if (axisGroup.Members.Count() != kindDim)
                        {
                            string message = string.Format(Texts.Issue_WrongNumberOfAxes, axisGroup.Members.Count(), kindDim);
                            report.AddMessage(axisGroup, message);
                        }

                        // all axes for group must be linear
                        IEnumerable<IAxis> axes = HardwareConfigurationUtilities.GetGroupMembers(hardwareConfig, axisGroup);

                        foreach (IAxis axis in axes)
                        {
                            if (!axis.IsLinear)
                            {
                                string message = string.Format(Texts.Issue_LinearAxisRequired, axis.Name);
                                report.AddMessage(axisGroup, message);
                            }
                        }

                        // Coordinates 1 to the dimension (at least 3) are recorded. Members with
                        // other coordinate values are ignored here.
                        bool[] coordMap = new bool[Math.Max(3, kindDim)];

                        // Coordinates outside 1 to the array length are ignored. In a 2D group the
                        // array still has length 3, so a coordinate of 3 is recorded but never
                        // checked.
                        foreach (IAxisGroupMemberInfo member in axisGroup.Members)
                        {
                            if ((member.Coordinate >= 1) && (member.Coordinate <= coordMap.Length))
                            {
                                coordMap[member.Coordinate - 1] = true;
                            }
                        }

                        // One message is added per missing coordinate. For example, a 3D group
                        // with members on coordinates 1 and 1 reports coordinates 2 and 3, so two
                        // messages.
                        for (int i = 0; i < kindDim; ++i)
                        {
                            if (!coordMap[i])
                            {
                                report.AddMessage(axisGroup, Texts.Issue_NoAxisForCoordinate);
                            }
                        }
                    }

                    // Scara needs 2 up to dimension-many members. Coordinates 1 and 2 must exist
                    // and be rotatory and normal. Coordinate 3, if named, must be linear and
                    // normal, and coordinate 4, if named, rotatory and normal.
                    if (kindType == (int)AxisGroupType.Scara)
                    {
                        // 2 to max axes
                        if ((axisGroup.Members.Count() < 2) || (axisGroup.Members.Count() > kindDim))
                        {
                            report.AddMessage(axisGroup, Texts.Issue_IncorrectNumberOfAxes);
                        }

                        // shoulder must be rotatory and normal
                        IAxis shoulderAxis = hardwareConfig.GetAxisByName(axisGroup.GetAxisByCoordinate(1));
                        // A missing shoulder and a missing elbow each add the same message, so a
                        // group with neither gets it twice.
                        if (shoulderAxis == null)
                        {
                            report.AddMessage(axisGroup, Texts.Issue_ShoulderAndElbowRequired);
                        }
                        else
                        {
                            // The normal check runs only for a rotatory axis, so a non-rotatory
                            // shoulder gets one message, not two.
                            if (!shoulderAxis.IsRotatory)
                            {
                                string message = string.Format(Texts.Issue_RotatoryAxisRequired, shoulderAxis.Name);
                                report.AddMessage(axisGroup, message);
                            }
                            else if (!shoulderAxis.IsNormal)
                            {
                                string message = string.Format(Texts.Issue_NormalAxisRequired, shoulderAxis.Name);
                                report.AddMessage(axisGroup, message);
                            }
                        }

                        // elbow must be rotatory and normal
                        IAxis elbowAxis = hardwareConfig.GetAxisByName(axisGroup.GetAxisByCoordinate(2));
                        if (elbowAxis == null)
                        {
                            report.AddMessage(axisGroup, Texts.Issue_ShoulderAndElbowRequired);
                        }
                        else
                        {
                            if (!elbowAxis.IsRotatory)
                            {
                                string message = string.Format(Texts.Issue_RotatoryAxisRequired, elbowAxis.Name);
                                report.AddMessage(axisGroup, message);
                            }
                            else if (!elbowAxis.IsNormal)
                            {
                                string message = string.Format(Texts.Issue_NormalAxisRequired, elbowAxis.Name);
                                report.AddMessage(axisGroup, message);
                            }
                        }

                        // spindle must be linear and normal, if present
                        if (!string.IsNullOrEmpty(axisGroup.GetAxisByCoordinate(3)))
                        {
                            IAxis spindleAxis = hardwareConfig.GetAxisByName(axisGroup.GetAxisByCoordinate(3));

                            // A named but unresolvable spindle is not reported here. The member
                            // checks in CheckGroups already report names that resolve to no axis.
                            if (spindleAxis != null)
                            {
                                if (!spindleAxis.IsLinear)
                                {
                                    string message = string.Format(Texts.Issue_LinearAxisRequired, spindleAxis.Name);
                                    report.AddMessage(axisGroup, message);
                                }

                                if (!spindleAxis.IsNormal)
                                {
                                    string message = string.Format(Texts.Issue_NormalAxisRequired, spindleAxis.Name);
                                    report.AddMessage(axisGroup, message);
                                }
                            }
                        }

                        // t-axis must be rotatory and rotary normal (if present)
                        if (!string.IsNullOrEmpty(axisGroup.GetAxisByCoordinate(4)))
                        {
                            IAxis tAxis = hardwareConfig.GetAxisByName(axisGroup.GetAxisByCoordinate(4));

                            if (tAxis != null)
                            {
                                if (!tAxis.IsRotatory)
                                {
                                    string message = string.Format(Texts.Issue_RotatoryAxisRequired, tAxis.Name);
                                    report.AddMessage(axisGroup, message);
                                }

                                if (!tAxis.IsNormal)
                                {
                                    string message = string.Format(Texts.Issue_NormalAxisRequired, tAxis.Name);
                                    report.AddMessage(axisGroup, message);
                                }
                            }
                        }
                    }

                    // Delta2D is reported as unsupported unless the configuration is MCX version 3
                    // or a special option allows it. It otherwise follows the Scara rules for
                    // member count, shoulder and elbow.
                    if (kindType == (int)AxisGroupType.Delta2D)
                    {
                        // since MC2 1.09.* DELTA 2D is supported as mechatronic 3rd generation kinematic
                        if (!HardwareConfigurationUtilities.IsMcxV3(hardwareConfig) && !SpecialOptions.Motion.Eval.KinematicDelta2D)
                            report.AddMessage(axisGroup, Texts.Issue_KinematicsNotSupported);

                        // 2 to max axes
                        if ((axisGroup.Members.Count() < 2) || (axisGroup.Members.Count() > kindDim))
                        {
                            report.AddMessage(axisGroup, Texts.Issue_IncorrectNumberOfAxes);
                        }

                        // shoulder must be rotatory and normal
                        IAxis shoulderAxis = hardwareConfig.GetAxisByName(axisGroup.GetAxisByCoordinate(1));
                        if (shoulderAxis == null)
                        {
                            report.AddMessage(axisGroup, Texts.Issue_ShoulderAndElbowRequired);
                        }
                        else
                        {
                            if (!shoulderAxis.IsRotatory)
                            {
                                string message = string.Format(Texts.Issue_RotatoryAxisRequired, shoulderAxis.Name);
                                report.AddMessage(axisGroup, message);
                            }
                            else if (!shoulderAxis.IsNormal)
                            {
                                string message = string.Format(Texts.Issue_NormalAxisRequired, shoulderAxis.Name);
                                report.AddMessage(axisGroup, message);
                            }
                        }

                        // elbow must be rotatory and normal
                        IAxis elbowAxis = hardwareConfig.GetAxisByName(axisGroup.GetAxisByCoordinate(2));
                        if (elbowAxis == null)
                        {
                            report.AddMessage(axisGroup, Texts.Issue_ShoulderAndElbowRequired);
                        }
                        else
                        {
                            if (!elbowAxis.IsRotatory)
                            {
                                string message = string.Format(Texts.Issue_RotatoryAxisRequired, elbowAxis.Name);
                                report.AddMessage(axisGroup, message);
                            }
                            else if (!elbowAxis.IsNormal)
                            {
                                string message = string.Format(Texts.Issue_NormalAxisRequired, elbowAxis.Name);
                                report.AddMessage(axisGroup, message);
                            }
                        }
                    }

                    // since MC2 1.09.* DELTA 3D is supported as mechatronic 3rd generation kinematic
                    if (kindType == (int)AxisGroupType.Delta3D)
                    {
                        // Delta3D has no option override; it needs MCX version 3. It also needs 3
                        // up to dimension-many members.
                        if (!HardwareConfigurationUtilities.IsMcxV3(hardwareConfig))
                            report.AddMessage(axisGroup, Texts.Issue_KinematicsNotSupported);

                        // 3 to max axes
                        if ((axisGroup.Members.Count() < 3) || (axisGroup.Members.Count() > kindDim))
                        {
                            report.AddMessage(axisGroup, Texts.Issue_IncorrectNumberOfAxes);
                        }

                        // arm axes must be rotatory
                        for (int i = 1; i <= 3; ++i)
                        {
                            // Coordinates 1 to 3 are each checked. Every missing one adds a
                            // message, and every present one must be rotatory; normality is not
                            // required.
                            IAxis shoulderAxis = hardwareConfig.GetAxisByName(axisGroup.GetAxisByCoordinate(i));

                            if (shoulderAxis == null)
                            {
                                report.AddMessage(axisGroup, Texts.Issue_ShoulderAndElbowRequired);
                            }
                            else if (!shoulderAxis.IsRotatory)
                            {
                                string message = string.Format(Texts.Issue_RotatoryAxisRequired, shoulderAxis.Name);
                                report.AddMessage(axisGroup, message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When more than 64 MC Ethernet axes exist, the three MC-Global multicast numbers must all
        /// differ. When an MC receiver axis exists, the first multicast number must differ from the
        /// first motion multicast number. Either violation is reported on the global group when one
        /// exists.
        /// </summary>
        private static void CheckMCGlobal(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            // The fully qualified name reaches the namespace-level MCGlobal type rather than the
            // nested class of the same name, which has no such method.
            if (Solnolia.Common.Hardware.MCGlobal.GetMCEthernetAxesCount(hardwareConfig) > 64)
            {
                var mcInfo = new MCGlobal(hardwareConfig);

                // A set drops duplicates, so any repeated value leaves fewer than three entries.
                // For example, 5, 5 and 7 give {5, 7}, which is flagged. Without a global group
                // all three default to 0, which also gives a count below 3.
                var numberSet = new HashSet<int>() { mcInfo.MulticastNumber, mcInfo.MulticastMotion1, mcInfo.MulticastMotion2 };

                if (numberSet.Count < 3)
                {
                    // Without a global group, the message is attached to the controller bus node
                    // instead.
                    IAxisGroup group = hardwareConfig.GetAxisGroupList().SingleOrDefault(HardwareConfigurationUtilities.IsMCGlobal);
                    if (group != null)
                        report.AddMessage(group, Texts.Issue_InvalidMCGlobalSettings);
                    else
                        report.AddMessage(hardwareConfig, hardwareConfig.Controller, Texts.Issue_InvalidMCGlobalSettings);
                }
            }

            // since MC2 1.10 MC_ReceiverAxis could not use multicast addresses since they are not used b the IBC task at all
            if (hardwareConfig.GetAxisList().Any(ax => object.Equals(ax.AxisType, "MC-ReceiverAxis")))
            {
                // When no global group exists, nothing is reported here.
                IAxisGroup group = hardwareConfig.GetAxisGroupList().SingleOrDefault(HardwareConfigurationUtilities.IsMCGlobal);

                if ((group != null) && (group.MulticastNumber == group.MulticastMotion1))
                {
                    report.AddMessage(group, Texts.Issue_InvalidMCGlobalSettings);
                }
            }
        }

        /// <summary>
        /// For each bus node that hosts bus masters, checks each of its JX3 bus masters. Every JX3
        /// message is attached to the host bus node, not to a module.
        /// </summary>
        private static void CheckJX3(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            foreach (IBusNode busNode in hardwareConfig.BusNodes)
            {
                // Only bus nodes that implement IBusMasterHost can carry JX3 buses. Others are
                // skipped.
                if (busNode is IBusMasterHost)
                {
                    IBusNode jx3Host = busNode;

                    // The module argument is ignored and every message goes to the host node,
                    // which is why the callee can pass null.
                    Action<IIOModule, string> writeToReport = (jx3Module, msg) =>
                    {
                        report.AddMessage(hardwareConfig, jx3Host, msg);
                    };
                    var jx3BusMasters = (busNode as IBusMasterHost).BusMasters.Where(bm => bm.Type == BusType.JX3).ToList();

                    foreach (IBusMaster jx3BusMaster in jx3BusMasters)
                    {
                        CheckJX3(jx3BusMaster, writeToReport);
                    }
                }
            }
        }

        /// <summary>
        /// A JX3 bus may have at most 16 I/O modules, and their total input and total output bytes
        /// may each be at most 88. With too many modules the byte totals are not computed, so only
        /// the module count is reported.
        /// </summary>
        private static void CheckJX3(IBusMaster jx3BusMaster, Action<IIOModule, string> writeToReport)
        {
            int totalBytesIn = 0, totalBytesOut = 0;
            var jx3Modules = jx3BusMaster.Slaves.OfType<IIOModule>().ToList();
            string busName = ApplicationInfo.BusNameJX3;

            // With 17 modules the count is reported and the method returns at once.
            if (jx3Modules.Count > 16)
            {
                string message = string.Format(Texts.Issue_JX3_TooManyModules, 16, busName);
                writeToReport(null, message);
                return;
            }

            // Byte sizes come from the hardware data service, looked up by each module's internal
            // id.
            for (int j = 0; j < jx3Modules.Count; ++j)
            {
                IIOModule jx3Module = jx3Modules.ElementAt(j);
                XmlModuleData hwData = ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByID(jx3Module.InternalID);
                totalBytesIn += hwData.InputBytes;
                totalBytesOut += hwData.OutputBytes;
            }

            // Inputs and outputs are limited separately. For example, 90 input bytes and 40 output
            // bytes give only the input message.
            if (totalBytesIn > 88)
            {
                string message = string.Format(Texts.Issue_JX3_TooManyInputBytes, totalBytesIn, 88, busName);
                writeToReport(null, message);
            }

            if (totalBytesOut > 88)
            {
                string message = string.Format(Texts.Issue_JX3_TooManyOutputBytes, totalBytesOut, 88, busName);
                writeToReport(null, message);
            }
        }

        /// <summary>
        /// Runs only for controllers with the STX feature. It groups JX2 axes by board and module,
        /// reports axes that mix MC and non-MC types on one board and module, and unless a special
        /// option disables it, reports axes beyond the slave limit of each board and module.
        /// </summary>
        private static void CheckSBI(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            ControllerType controllerInfo = hardwareConfig.Controller.ControllerType;

            if (!controllerInfo.IsSupported(ControllerFeature.STX))
                return;

            // Virtual axes, system bus dummies and Ethernet axes are not placed on a board or
            // module.
            Func<IAxis, bool> filter = ax => (ax != null) && ax.Info.CompatibilityJX2 && !ax.Info.IsVirtualAxis &&
                !ax.Info.IsSystembusDummy && !ax.IsEthernetAxis;

            var axisList = hardwareConfig.GetAxisList().Where(filter).ToList();

            var boardModuleMap = new Dictionary<string, string>();
            var boardModuleAxes = new Dictionary<string, List<IAxis>>();

            foreach (IAxis axis in axisList)
            {
                // Numbers that the controller does not require are replaced by -1, so on a
                // controller with neither requirement every axis shares the key "-1#-1".
                string boardModule = string.Format("{0}#{1}",
                    controllerInfo.Motion.JX2.IsBoardRequired ? axis.BoardNumber : -1,
                    controllerInfo.Motion.JX2.IsModuleRequired ? axis.ModuleNumber : -1);

                // The first axis seen for a key fixes that key's type. Each later axis of the
                // other type gets a mixed-mode message but is still added to the key's axis list.
                string type = axis.Info.IsMC ? "MC" : "JM";

                if (boardModuleMap.ContainsKey(boardModule))
                {
                    if (!boardModuleMap[boardModule].Equals(type))
                    {
                        report.AddMessage(axis, Texts.Issue_JX2_MixedModeNotAllowed);
                    }
                }
                else
                {
                    boardModuleMap.Add(boardModule, type);
                }

                // The per-key list keeps every axis in the order seen. It is sorted by slave
                // number below.
                if (!boardModuleAxes.ContainsKey(boardModule))
                    boardModuleAxes.Add(boardModule, new List<IAxis>());

                boardModuleAxes[boardModule].Add(axis);
            }

            // JG30909 skip st00003623
            if (SpecialOptions.Motion.ConfigCheck_CAN_LimitDisabled)
                return;

            // Keys with an empty list cannot occur, because each key is created when its first
            // axis is added.
            foreach (string boardModule in boardModuleAxes.Keys)
            {
                List<IAxis> axesList = boardModuleAxes[boardModule];

                if (axesList.Count == 0)
                    continue;

                axesList.Sort(SortBySlaveNo);

                // The limit for MC keys depends on the MC-Global cycle time, unless a special
                // option fixes it to the default MC slave limit.
                if (boardModuleMap[boardModule].Equals("MC"))
                {
                    var mcInfo = new MCGlobal(hardwareConfig);
                    int limitMC = controllerInfo.Motion.JX2.GetSlaveLimitMC(mcInfo.CycleTime);

                    if (SpecialOptions.Motion.ConfigCheck_CAN_MCSlaveXDisabled)
                    {
                        limitMC = controllerInfo.Motion.JX2.DefaultSlaveLimitMC;
                    }

                    // A negative limit means no limit. Simulation axes are excluded first, so they
                    // neither count nor get reported.
                    if (limitMC >= 0)
                    {
                        // JG28039 skip simulation axes
                        var realAxesList = axesList.Where(ax => !ax.IsSimulationAxis).ToList();
                        realAxesList.Sort(SortBySlaveNo);

                        // The cycle time is shown in milliseconds with invariant formatting, so
                        // 2500 microseconds becomes "2.5".
                        string c = Convert.ToString(mcInfo.CycleTime / 1000.0, CultureInfo.InvariantCulture);
                        string message = string.Format(Texts.Issue_JX2_TooManyMCAxes, c, limitMC);

                        // A limit of 0 means no MC axis at all, so a different text replaces the
                        // too-many message.
                        if (limitMC == 0)
                        {
                            message = string.Format(Texts.Issue_MCAxesNotSupported, "JX6-SB-I");
                        }

                        // Axes from index limitMC onward in slave-number order are reported. For
                        // example, a limit of 2 with real axes at slaves 1, 3 and 5 reports the
                        // axis at slave 5.
                        for (int j = limitMC; j < realAxesList.Count; j++)
                        {
                            IAxis axis = realAxesList[j];
                            report.AddMessage(axis, message);
                        }
                    }
                }
                else
                {
                    // Non-MC keys use the plain slave limit and count simulation axes too. A
                    // negative limit means no limit.
                    int limit = controllerInfo.Motion.JX2.SlaveLimit;

                    if (limit >= 0)
                    {
                        for (int j = limit; j < axesList.Count; j++)
                        {
                            IAxis axis = axesList[j];
                            string message = string.Format(Texts.Issue_JX2_TooManyAxes, limit);
                            report.AddMessage(axis, message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each EtherCAT bus master of the main controller, it checks the MC-Global cycle time,
        /// ENN ranges and duplicates, slave numbers and device ids of axis devices, JMxxxx
        /// availability, the EtherCAT axis limit, the total slave count including generic
        /// sub-devices, and that station addresses rise in slave order.
        /// </summary>
        private static void CheckEtherCAT(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            var ecBusMasterList = hardwareConfig.MainController.BusMasters.Where(bm => bm.Type == BusType.EtherCAT).ToList();
            var allAxes = new List<IAxis>();
            Func<IAxis, bool> filter = ax => (ax != null) && ax.Info.CompatibilityEtherCAT && !ax.Info.IsVirtualAxis && !ax.Info.IsSystembusDummy;
            // The ENN map and allAxes are created before the loop, so ENN duplicates are found
            // across all EtherCAT masters, and axes collected for one master remain in the list
            // for the next.
            var deviceModuleMap = new Dictionary<int, IEtherCATModule>();
            IMainController ctrl = hardwareConfig.MainController;

            foreach (IBusMaster busMaster in ecBusMasterList)
            {
                // Slaves are sorted by station address, so ENN and axis checks and the slave count
                // run in address order, while the order check below uses the unsorted slave list.
                var ecSlaves = busMaster.Slaves.OfType<IEtherCATModule>().OrderBy(s => s.StationAddress).ToList();
                // The global group is looked up by its name "MC-Global" here, not through
                // IsMCGlobal.
                var mcGlobal = hardwareConfig.GetAxisGroupByName("MC-Global");
                int cycleTimeMC = (mcGlobal == null) ? -1 : mcGlobal.CyclicTime;
                // Cycle times above 2000 microseconds are reported once per master that has
                // slaves. A missing global group gives -1 and is never reported.
                if (ecSlaves.Any() && (cycleTimeMC > 2 * 1000))
                {
                    // Only values above 2000 reach this line, so the millisecond form is used.
                    // Integer division truncates, for example 2500 gives "2ms".
                    string cycleTimeDesc = cycleTimeMC < 1000 ? string.Format("{0}us", cycleTimeMC) : string.Format("{0}ms", cycleTimeMC / 1000);
                    string message = string.Format(Texts.Issue_UnsupportedBusCycleTime, cycleTimeDesc);
                    report.AddMessageX(busMaster, message);
                }
                foreach (IEtherCATModule ecSlave in ecSlaves)
                {
                    int deviceId = 0;

                    // Only slaves that have an ENN are checked. An ENN in range is recorded; a
                    // later slave with the same ENN is reported with the first holder's product
                    // name and station address.
                    if (ecSlave.HasENN)
                    {
                        deviceId = ecSlave.ENN;

                        // Out-of-range ENNs are reported but not recorded, so they never take part
                        // in duplicate detection.
                        if (ConfigBuilder.EnnRange.IsInRange(deviceId))
                        {
                            if (deviceModuleMap.ContainsKey(deviceId))
                            {
                                IEtherCATModule other = deviceModuleMap[deviceId];
                                string deviceName = string.Format("{0} ({1})", other.ProductName, other.StationAddress);
                                string message = string.Format(Texts.Issue_SameENN, deviceName);
                                message = string.Format("{0} ({1}): {2}", ecSlave.ProductName, ecSlave.StationAddress, message);
                                report.AddMessage(hardwareConfig, ctrl, message);
                            }
                            else
                            {
                                deviceModuleMap.Add(deviceId, ecSlave);
                            }
                        }
                        else
                        {
                            string message = string.Format(Texts.Issue_ValueOutOfRange,
                                "'ENN'", deviceId, ConfigBuilder.EnnRange.Min, ConfigBuilder.EnnRange.Max);
                            message = string.Format("{0} ({1}): {2}", ecSlave.ProductName, ecSlave.StationAddress, message);
                            report.AddMessage(hardwareConfig, ctrl, message);
                        }
                    }

                    // Only devices whose module family is "Axis" take part in the slave number and
                    // device id checks.
                    var deviceList = ecSlave.Devices.Where(d => object.Equals(d.ModuleFamily, "Axis")).ToList();
                    var axisUserNameList = deviceList.Select(ax => ax.Name).ToList();
                    // The station address minus 999 gives the slave number. For example, 1001
                    // gives 2, while 1000 gives 1 and is reported.
                    int slaveNo = ecSlave.StationAddress - 999;

                    // Each axis device of the slave is reported, except axes marked as simulation
                    // and names that match no axis.
                    if (slaveNo < 2)
                    {
                        string slaveErrMessage = string.Format(Texts.Issue_InvalidSlaveNo, slaveNo);

                        foreach (IDevice dev in deviceList)
                        {
                            // the Axis added for replacing a defect axis doesn't need to be connected to the bus.
                            IAxis axis = hardwareConfig.GetAxisByName(dev.Name);
                            if (axis != null && !axis.IsSimulationAxis)
                                report.AddMessage(axis, slaveErrMessage);
                        }
                    }

                    // A negative device id is reported on the matching axis when one exists,
                    // otherwise on the controller with the device name prepended.
                    var devicesNoEcId = deviceList.Where(ax => ax.DeviceID < 0).ToList();

                    foreach (IDevice noEcId in devicesNoEcId)
                    {
                        string idErrMessage = string.Format(Texts.Issue_InvalidDeviceID, slaveNo);
                        IAxis axis = hardwareConfig.GetAxisByName(noEcId.Name);
                        if (axis != null)
                            report.AddMessage(axis, idErrMessage);
                        else
                            report.AddMessage(hardwareConfig, ctrl, string.Format("{0}: {1}", noEcId.Name, idErrMessage));
                    }

                    // Axis names that resolve are collected for the limit check. Names that match
                    // no axis are dropped.
                    allAxes.AddRange(axisUserNameList.Select(hardwareConfig.GetAxisByName).Where(ax => ax != null));
                }

                // When the JMxxxx drive type is not configured, every collected axis with that
                // drive type is reported as unsupported on this controller.
                if (!DriveType.JMxxxxInfo.Instance.IsConfigured)
                {
                    foreach (IAxis axis in allAxes.Where(ax => object.Equals(ax.Info.DriveType.Name, "JMxxxx")))
                    {
                        string jmUnsupported = string.Format(Texts.Issue_AxisTypeNotSupported, hardwareConfig.Controller.Name, axis.AxisType);
                        report.AddMessage(axis, jmUnsupported);
                    }
                }

                // The filter drops virtual axes and system bus dummies before the limit check, so
                // they do not count toward the limit.
                allAxes = allAxes.Where(filter).ToList();
                int slaveLimit = hardwareConfig.Controller.ControllerType.Motion.EtherCAT.SlaveLimit;

                // A negative limit is treated as 0, so every remaining axis is reported. For
                // example, a limit of 4 with 6 axes reports the fifth and sixth.
                for (int k = Math.Max(0, slaveLimit); k < allAxes.Count; k++)
                {
                    IAxis axis = allAxes[k];
                    string message = string.Format(Texts.Issue_EtherCAT_TooManyAxes, slaveLimit);
                    report.AddMessage(axis, message);
                }

                // Connected slaves are counted, and generic devices add their sub-devices. Every
                // slave processed after the count passes 256 is reported, not only the first.
                int totalSlaveCount = 0;

                foreach (IEtherCATModule ecSlave in ecSlaves.Where(s => s.IsPhysicallyConnected))
                {
                    // add the count for each Generic device need an extra count
                    totalSlaveCount++;
                    // For example, a generic device with 3 sub-devices raises the count by 4.
                    if (ecSlave.EtherCATConfig.IsGenericDevice)
                    {
                        totalSlaveCount += ecSlave.EtherCATConfig.ECSubDevices.Count;
                    }

                    if (totalSlaveCount > 256)
                    {
                        string message = string.Format(Texts.Issue_EtherCAT_TooManySlaves, 256);
                        report.AddMessage(ecSlave, message);
                    }
                }

                // Station addresses must strictly increase in the bus master's own slave order.
                // Any repeat or drop sets the flag, and one message is added per bus master.
                bool wrongOrderDetected = false;
                int prevSlaveNo = 0;

                // Only connected slaves with a station address take part, and the comparison
                // starts from 0.
                foreach (IEtherCATModule ecSlave in busMaster.Slaves.OfType<IEtherCATModule>().Where(s => s.HasStationAddress && s.IsPhysicallyConnected))
                {
                    if (ecSlave.StationAddress > prevSlaveNo)
                    {
                        prevSlaveNo = ecSlave.StationAddress;
                    }
                    else
                    {
                        wrongOrderDetected = true;
                    }
                }

                // The message goes to the controller, cast to IJetModule, instead of to any single
                // slave.
                if (wrongOrderDetected)
                {
                    string message = Texts.IssuesInHardwareConfigDetected;

                    // #32303: Don't know which slave to comment this issue
                    report.AddMessage(hardwareConfig.Controller as IJetModule, message);
                }
            }
        }

        /// <summary>
        /// For each CANopen bus master it checks that the master node id is in range, that each
        /// slave node id is in range, differs from the master's and is unique on the bus, that DM
        /// mode is not used with short cycle times, and that axis-carrying slaves are allowed by
        /// the operating mode and within the cycle-time-based limit.
        /// </summary>
        private static void CheckCANopen(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            IMainController ctrl = hardwareConfig.MainController;
            // Only masters of CANopen type that also implement IBusMasterCANopen are checked.
            // Masters behind gateways are not.
            var canOpenBusMasterList = ctrl.BusMasters.Where(bm => bm.Type == BusType.CANopen).OfType<IBusMasterCANopen>().ToList();
            Func<IBusMaster, string> GetBusMasterName = (bm) => bm.DisplayName ?? "";

            // Task 32755: check valid value of CANopen MasterNode ID
            foreach (IBusMasterCANopen busMaster in canOpenBusMasterList)
            {
                // Masters are checked in a separate pass, so all master node id messages come
                // before any slave message.
                if (!ConfigBuilder.CANopenNodeIdRange.IsInRange(busMaster.NodeId))
                {
                    report.AddMessageX(busMaster, string.Format("Invalid Node Id {0} for {1}", busMaster.NodeId, GetBusMasterName(busMaster)));
                }
            }

            foreach (IBusMasterCANopen busMaster in canOpenBusMasterList)
            {
                // Slaves are sorted by node id, so the limit check below reports the axis slaves
                // with the highest node ids.
                var cANopenSlaves = busMaster.Slaves.OfType<ICANopenModule>().OrderBy(s => s.CANopenSlaveConfig.NodeID).ToList();

                // JG31759 Use Interface definition instead of (still unimplemented) class CANopenConfig
                foreach (ICANopenModule cANopenSlave in cANopenSlaves)
                {
                    int deviceId = cANopenSlave.CANopenSlaveConfig.NodeID;

                    // Task 32755: check valid value of CANopen SlaveNode ID
                    if (!ConfigBuilder.CANopenNodeIdRange.IsInRange(deviceId))
                    {
                        string message = string.Format(Texts.Issue_ValueOutOfRange,
                            "'Node Id'", deviceId, ConfigBuilder.CANopenNodeIdRange.Min, ConfigBuilder.CANopenNodeIdRange.Max);
                        message = string.Format("{0} ({1}): {2}", cANopenSlave.ProductName, cANopenSlave.CANopenSlaveConfig.NodeID, message);
                        report.AddMessageX(cANopenSlave, message);
                    }
                    // A slave that shares the master's node id is reported in addition to any
                    // range message.
                    if (deviceId == busMaster.NodeId)
                    {
                        string busMasterInfo = string.Format("{0} ({1})", GetBusMasterName(busMaster), busMaster.NodeId);
                        string message = string.Format(Texts.Issue_SameNodeId, busMasterInfo);
                        message = string.Format("{0} ({1}): {2}", cANopenSlave.ProductName, cANopenSlave.CANopenSlaveConfig.NodeID, message);
                        report.AddMessageX(cANopenSlave, message);
                    }
                }

                // Each slave whose node id is shared is reported once, and every message lists all
                // user names with that id in sorted order.
                var allIds = cANopenSlaves.Select(d => d.CANopenSlaveConfig.NodeID).Distinct().ToList();

                foreach (int id in allIds)
                {
                    var slavesWithId = cANopenSlaves.Where(d => d.CANopenSlaveConfig.NodeID == id).ToList();
                    foreach (ICANopenModule device in slavesWithId)
                    {
                        if (slavesWithId.Count > 1)
                        {
                            string message = string.Format(Texts.Issue_DuplicateNodeIds, id, string.Join(", ", slavesWithId.Select(s => s.UserName).OrderBy(s => s)));
                            report.AddMessageX(device, message);
                        }
                    }
                }

                // JG31759 Use Interface definition instead of (still unimplemented) class CANopenConfig
                int cycleTime = busMaster.CycleTime;

                // DM mode on a bus with slaves needs a cycle time of at least 2000 microseconds.
                // For example, 1000 is reported as "1ms" and 500 as "500us".
                if ((busMaster.OperatingMode == CANBusOperatingMode.DM) &&
                    cANopenSlaves.Any() && (cycleTime < 2 * 1000))
                {
                    string cycleTimeDesc = cycleTime < 1000 ? string.Format("{0}us", cycleTime) : string.Format("{0}ms", cycleTime / 1000);
                    string message = string.Format(Texts.Issue_OpModeNotSupportedWithBusCycleTime, cycleTimeDesc);
                    report.AddMessageX(busMaster, message);
                }

                // A negative limit from GetSlaveLimitMC is clamped to 0.
                int slaveLimit = Math.Max(0, ctrl.ControllerType.Motion.CANopen.GetSlaveLimitMC(cycleTime));

                // Only slaves with at least one device of module family "Axis" count for the mode
                // and limit checks.
                var validModules = cANopenSlaves.Where(s => s.Devices.Any(d => object.Equals(d.ModuleFamily, "Axis"))).ToList();

                // Outside DM mode every axis-carrying slave is reported and the limit check is
                // skipped for this master.
                if (busMaster.OperatingMode != CANBusOperatingMode.DM)
                {
                    foreach (ICANopenModule slave in validModules)
                    {
                        string message = string.Format(Texts.Issue_OperatingModeDoesNotSupportModule, slave.ProductName);
                        report.AddMessage(slave, message);
                    }
                    continue;
                }

                // Slaves past the limit, in node id order, are reported. For example, a limit of 3
                // with 5 axis slaves reports the fourth and fifth.
                foreach (ICANopenModule slave in validModules.Skip(slaveLimit))
                {
                    string c = Convert.ToString(cycleTime / 1000.0, CultureInfo.InvariantCulture);
                    string message = string.Format(Texts.Issue_CANopen_TooManyMCAxes, c, slaveLimit);
                    report.AddMessage(slave, message);
                }
            }
        }

        /// <summary>
        /// Gathers EtherCAT and CANopen slaves and their devices from the main controller's
        /// EtherCAT and CANopen bus masters, and reports each device id held by more than one of
        /// them on the controller, listing every holder's name in sorted order.
        /// </summary>
        private static void CheckDeviceId(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            var devices = new List<IDevice>();
            // Both bus types are collected into one device list, so an EtherCAT device and a
            // CANopen device with the same id are reported together.
            var ecCANBusMasterList = hardwareConfig.MainController.BusMasters.Where(bm => bm.Type == BusType.EtherCAT || bm.Type == BusType.CANopen).ToList();

            foreach (IBusMaster busMaster in ecCANBusMasterList)
            {
                // #33013: Behaviour freezes..
                var ecSlaves = busMaster.Slaves.OfType<IEtherCATModule>().OrderBy(s => s.StationAddress).ToList();

                // Each slave is added itself when it is an IDevice, and its child devices are
                // added as well.
                devices.AddRange(ecSlaves.OfType<IDevice>());

                foreach (IEtherCATModule s in ecSlaves)
                {
                    devices.AddRange(s.Devices);
                }

                var cANopenSlaves = busMaster.Slaves.OfType<ICANopenModule>().OrderBy(s => s.CANopenSlaveConfig.NodeID).ToList();

                devices.AddRange(cANopenSlaves.OfType<IDevice>());

                foreach (ICANopenModule s in cANopenSlaves)
                {
                    devices.AddRange(s.Devices);
                }

                // The device list grows across bus masters and the duplicate check runs after each
                // master, so ids are compared across all masters visited so far.
                var allIds = devices.Select(d => d.DeviceID).Distinct().ToList();

                foreach (int id in allIds)
                {
                    var devicesWithId = devices.Where(d => d.DeviceID == id).ToList();
                    if (devicesWithId.Count > 1)
                    {
                        // Names that match an axis are shown as they are. Other names get the
                        // station address of the device itself, or of its slave when the device
                        // has none.
                        Func<IDevice, string> GetDeviceName = device =>
                        {
                            string deviceName = device.Name;

                            if (hardwareConfig.GetAxisByName(deviceName) == null)
                            {
                                if (device is IEtherCATDevice && (device as IEtherCATDevice).HasStationAddress)
                                {
                                    deviceName = string.Format("{0} ({1})", deviceName, (device as IEtherCATDevice).StationAddress);
                                }
                                else if (device.Slave is IEtherCATModule && (device.Slave as IEtherCATModule).HasStationAddress)
                                {
                                    // #32461
                                    deviceName = string.Format("{0} ({1})", deviceName, (device.Slave as IEtherCATModule).StationAddress);
                                }
                            }
                            return deviceName;
                        };

                        // JG31759 don't use indexer anymore - assume sorted list for non-MC CO-Modules as the good assumption for EC modules ..
                        string message = string.Format(Texts.Issue_DuplicateDeviceIds, id, string.Join(", ", devicesWithId.Select(d => GetDeviceName(d)).OrderBy(d => d)));
                        report.AddMessage(hardwareConfig, hardwareConfig.Controller, message);
                    }
                }
            }
        }

        /// <summary>
        /// Checks shadow axes against techno master axes. Sender axes must not be techno masters
        /// and other shadow axes must be. Non-receiver axes must reference a valid data source, and
        /// sender axes need valid receiving IPs. Only one sender and one receiver axis are allowed,
        /// and never both together.
        /// </summary>
        private static void CheckShadowAxes(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            // Collect all techno master axes
            var technoMasterList = HardwareConfigurationUtilities.GetAllTechnoMasterAxes(hardwareConfig).Select(ax => ax.ObjectNumber).ToList();
            // Masters are compared by object number, not by reference.
            var shadowAxes = hardwareConfig.GetAxisList().Where(ax => ax.Info.IsShadowAxis).ToList();

            foreach (IAxis axis in shadowAxes)
            {
                bool senderAxis = axis.Info.IsSenderAxis;
                bool receiverAxis = axis.Info.IsReceiverAxis;

                // The two rules are opposites: a sender axis is reported when its object number is
                // a techno master, and any other shadow axis is reported when it is not.
                if (senderAxis)
                {
                    // must be a gear arm axis of techno motion axis groups
                    if (technoMasterList.Contains(axis.ObjectNumber))
                    {
                        report.AddMessage(axis, Texts.Issue_SenderAxisNoGroupMember);
                    }
                }
                else
                {
                    // must be a technology axis, defined for a group
                    if (!technoMasterList.Contains(axis.ObjectNumber))
                    {
                        report.AddMessage(axis, Texts.Issue_NotTechnoMaster);
                    }
                }

                if (!receiverAxis) // receiver axis would have a wrong data source ..
                {
                    // must reference one data sources defined by multi communication
                    int dataSource = axis.ReferencedObjectNumber;

                    // The sign of the referenced object number selects the rule. Positive values
                    // must match a multicast data source, 0 is accepted only when timing drums are
                    // supported, and negative values always fail.
                    switch (Math.Sign(dataSource))
                    {
                        case 1: // proper range for Multicast Communication
                            {
                                var dataSourceList = HardwareConfigurationUtilities.GetShadowAxisDataSources(hardwareConfig);

                                // All returns true for an empty list, so with no data sources
                                // every positive reference is reported.
                                if (dataSourceList.All(ds => ds.ObjectNo != dataSource))
                                {
                                    report.AddMessage(axis, Texts.Issue_InvalidDataSource);
                                }
                            }
                            break;
                        case 0: // proper range for Timing Drum
                            {
                                if (!SpecialOptions.Motion.TimingDrumSupported)
                                {
                                    report.AddMessage(axis, Texts.Issue_InvalidDataSource);
                                }
                            }
                            break;
                        default: // improper range
                            report.AddMessage(axis, Texts.Issue_InvalidDataSource);
                            break;
                    }
                }

                // A sender with no receiving IP gets one message showing "---". Otherwise each
                // invalid address gets its own message, with loopback counted as invalid.
                if (senderAxis)
                {
                    List<IPAddress> receivingControllers = axis.ReceivingControllerIPs.ToList();

                    if (!receivingControllers.Any())
                    {
                        string message = string.Format(Texts.Issue_InvalidIP, "---");
                        report.AddMessage(axis, message);
                    }
                    else
                    {
                        var invalidIPSet = receivingControllers.Where(ip => !IsValidIP(ip));

                        foreach (IPAddress invalidIP in invalidIPSet)
                        {
                            string message = string.Format(Texts.Issue_InvalidIP, invalidIP.ToString());
                            report.AddMessage(axis, message);
                        }
                    }
                }
            }

            // Senders are ordered by object number, so the one with the lowest number is kept and
            // every other one is reported.
            var senderAxes = shadowAxes.Where(ax => ax.Info.IsSenderAxis).OrderBy(ax => ax.ObjectNumber).ToList();

            // issue #34929: MC must allow at least receiver axes - the sender axis is optional - because it needs a technology 
            // master axis as master - which is only used in combination with a technology group ..
            foreach (IAxis axis in senderAxes.Skip(1))
            {
                string message = string.Format(Texts.Issue_TooManySenderAxes, 1);
                report.AddMessage(axis, message);
            }

            var receiverAxes = shadowAxes.Where(ax => ax.Info.IsReceiverAxis).OrderBy(ax => ax.ObjectNumber).ToList();

            // The same keep-the-lowest rule applies to receiver axes.
            foreach (IAxis axis in receiverAxes.Skip(1))
            {
                string message = string.Format(Texts.Issue_TooManyReceiverAxes, 1);
                report.AddMessage(axis, message);
            }

            // When both kinds exist, every sender and every receiver is reported, even those that
            // are also over the count limits.
            if (senderAxes.Any() && receiverAxes.Any())
            {
                foreach (IAxis axis in senderAxes)
                {
                    report.AddMessage(axis, Texts.Issue_EitherSenderOrReceiverAxis);
                }

                foreach (IAxis axis in receiverAxes)
                {
                    report.AddMessage(axis, Texts.Issue_EitherSenderOrReceiverAxis);
                }
            }
        }

        /// <summary>
        /// An external axis that belongs to a group must be a techno master, and every external
        /// axis must reference one of the external axis data sources.
        /// </summary>
        private static void CheckExternalAxes(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            // Collect all techno master axes
            var technoMasterList = HardwareConfigurationUtilities.GetAllTechnoMasterAxes(hardwareConfig).Select(ax => ax.ObjectNumber).ToList();
            var extAxesSet = hardwareConfig.GetAxisList().Where(ax => ax.Info.IsExternalAxis).ToList();

            foreach (IAxis externalAxis in extAxesSet)
            {
                if (HardwareConfigurationUtilities.IsGroupMember(hardwareConfig, externalAxis) &&
                    !technoMasterList.Contains(externalAxis.ObjectNumber))
                {
                    report.AddMessage(externalAxis, Texts.Issue_ExternalAxisNotTechnoMaster);
                }

                // must reference one data sources defined by multi communication
                int dataSource = externalAxis.ReferencedObjectNumber;
                // The data source list does not depend on the axis, but it is fetched again for
                // each external axis.
                var dataSourceList = HardwareConfigurationUtilities.GetExternalAxisDataSources(hardwareConfig);

                if (dataSourceList.All(ds => ds.ObjectNo != dataSource))
                {
                    report.AddMessage(externalAxis, Texts.Issue_InvalidDataSource);
                }
            }
        }

        /// <summary>
        /// Applies only the group-membership rule to JX2 external axes. Unlike CheckExternalAxes,
        /// no data source is checked.
        /// </summary>
        private static void CheckExternalAxesJX2(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            // Collect all techno master axes
            var technoMasterList = HardwareConfigurationUtilities.GetAllTechnoMasterAxes(hardwareConfig).Select(ax => ax.ObjectNumber).ToList();
            var extAxesSet = hardwareConfig.GetAxisList().Where(ax => ax.Info.IsExternalAxisJX2).ToList();

            foreach (IAxis externalAxis in extAxesSet)
            {
                if (HardwareConfigurationUtilities.IsGroupMember(hardwareConfig, externalAxis) &&
                    !technoMasterList.Contains(externalAxis.ObjectNumber))
                {
                    report.AddMessage(externalAxis, Texts.Issue_ExternalAxisNotTechnoMaster);
                }
            }
        }

        /// <summary>
        /// Returns the IP only when the node's connection parameter is the Ethernet variant. A null
        /// node or any other connection type gives null.
        /// </summary>
        private static IPAddress GetIPAddress(IBusNode busNode)
        {
            IPAddress ip = null;
            if (busNode != null)
            {
                if (busNode.ConnectionParam is JetConnectionParam.Ethernet)
                    ip = (busNode.ConnectionParam as JetConnectionParam.Ethernet).IP;
            }
            return ip;
        }

        /// <summary>
        /// Returns false for every controller id.
        /// </summary>
        private static bool IsNonEthernetController(int controllerId)
        {
            return false;
        }

        /// <summary>
        /// Runs only for STX-capable controllers. Each bus node must have an enabled controller
        /// type, a valid IP unless it is the main controller on a non-Ethernet interface, and a GNN
        /// in range. Nodes that share an IP or a GNN are then reported in pairs against the first
        /// holder.
        /// </summary>
        private static void CheckBusNodeConfig(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            if (!hardwareConfig.Controller.ControllerType.IsSupported(ControllerFeature.STX))
                return; // because GNN & IP address aren't relevant for PC-JetControl ..

            // Nodes with a missing or disabled controller type are reported and skipped, so they
            // take no part in IP or GNN conflicts.
            var busNodes = hardwareConfig.BusNodes.ToList();

            Dictionary<IBusNode, IPAddress> busNodeToIPList = new Dictionary<IBusNode, IPAddress>();
            Dictionary<IBusNode, int> busNodeToGNNList = new Dictionary<IBusNode, int>();

            foreach (IBusNode busNode in busNodes)
            {
                if ((busNode.ControllerType == null) || !busNode.ControllerType.IsEnabled)
                {
                    report.AddMessage(hardwareConfig, busNode, Texts.Issue_UnsupportedNetworkNode);
                    continue;
                }

                // A main controller that is not on the Ethernet interface is not required to have
                // a valid IP, and it is recorded with whatever IP it has, possibly null.
                IPAddress ip = GetIPAddress(busNode);
                // Issue-#35019: Jet32 protocol based connection may uses IP AddressAny ..
                if (!IsValidIP(busNode) &&
                    (!(busNode is IMainController) || (busNode.ConnectionParam.SelectedInterface == InterfaceFlagType.Ethernet)))
                {
                    // A node with no Ethernet IP is shown as "---".
                    string errMessage = string.Format(Texts.Issue_InvalidIP, ((ip == null) ? "---" : ip.ToString()));
                    report.AddMessage(hardwareConfig, busNode, errMessage);
                }
                else
                {
                    busNodeToIPList.Add(busNode, ip);
                }

                // A GNN out of range is reported and left out of the duplicate check.
                if (!ConfigBuilder.GnnRange.IsInRange(busNode.BusNodeID))
                {
                    report.AddMessage(hardwareConfig, busNode, Texts.Issue_InvalidGNN);
                }
                else
                {
                    busNodeToGNNList.Add(busNode, busNode.BusNodeID);
                }
            }

            // For each distinct IP, the first node recorded is the reference. Every later node is
            // told about the reference, and the reference is told about the second node only. For
            // example, A, B and C sharing an IP give B and C a message naming A, and A one naming
            // B.
            var conflictingIPSet = busNodeToIPList.Values.Distinct().ToList();
            foreach (IPAddress confIP in conflictingIPSet)
            {
                var busNodesForIP = busNodeToIPList.Where(e => object.Equals(e.Value, confIP)).Select(e => e.Key).ToList();
                IBusNode main = busNodesForIP[0];
                for (int i = 1; i < busNodesForIP.Count; i++)
                {
                    IBusNode other = busNodesForIP[i];
                    string mainInfo = GetDisplayName(hardwareConfig, main);
                    string otherSameAddress = string.Format(Texts.Issue_SameAddress, "IP", mainInfo);
                    report.AddMessage(hardwareConfig, other, otherSameAddress);
                    if (i == 1)
                    {
                        string otherInfo = GetDisplayName(hardwareConfig, other);
                        string mainSameAddress = string.Format(Texts.Issue_SameAddress, "IP", otherInfo);
                        report.AddMessage(hardwareConfig, main, mainSameAddress);
                    }
                }
            }

            // GNN conflicts follow the same scheme as IP conflicts: each later node names the
            // first, and the first names the second.
            var conflictingGNNSet = busNodeToGNNList.Values.Distinct().ToList();
            foreach (int confGNN in conflictingGNNSet)
            {
                var busNodesForGNN = busNodeToGNNList.Where(e => object.Equals(e.Value, confGNN)).Select(e => e.Key).ToList();
                IBusNode main = busNodesForGNN[0];
                for (int i = 1; i < busNodesForGNN.Count; i++)
                {
                    IBusNode other = busNodesForGNN[i];
                    string mainName = GetDisplayName(hardwareConfig, main);
                    string otherSameGNN = string.Format(Texts.Issue_SameGNN, "GNN", mainName);
                    report.AddMessage(hardwareConfig, other, otherSameGNN);
                    if (i == 1)
                    {
                        string otherInfo = GetDisplayName(hardwareConfig, other);
                        string mainSameGNN = string.Format(Texts.Issue_SameGNN, "GNN", otherInfo);
                        report.AddMessage(hardwareConfig, main, mainSameGNN);
                    }
                }
            }
        }

        /// <summary>
        /// Controller type ID 40 gets its own per-node-type rules. For every other controller, the
        /// number of bus nodes must not exceed the GNN range maximum, and each node beyond it is
        /// reported.
        /// </summary>
        private static void CheckEthernetLimitations(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            if (hardwareConfig.Controller.ControllerType.ID == 40)
            {
                var busNodes = hardwareConfig.BusNodes.ToList();
                // Nodes whose type ID matches the PCOM hardware id of any OEM controller type are
                // skipped entirely.
                var jetStickIds = ControllerType.OemControllers.Select(c => c.PcomHardwareID);
                int jetStickCount = 0;
                foreach (IBusNode busNode in busNodes)
                {
                    if (jetStickIds.Contains(busNode.ControllerType.ID))
                        continue;

                    // Up to three nodes of type ID 23 are accepted; the fourth and each later one
                    // are reported.
                    if (busNode.ControllerType.ID == 23)
                    {
                        if (++jetStickCount <= 3)
                            continue;
                        report.AddMessage(hardwareConfig, busNode, Texts.Issue_TooManyModules);
                        continue;
                    }

                    // Types 32 and 45 are reported as unsupported under this controller, with both
                    // display names in the message.
                    if (busNode.ControllerType.ID == 32)
                    {
                        string busNodeType = string.Format(Texts.Issue_ModuleNotSupported, hardwareConfig.Controller.ControllerType.DisplayName, busNode.ControllerType.DisplayName);
                        report.AddMessage(hardwareConfig, busNode, busNodeType);
                        continue;
                    }

                    if (busNode.ControllerType.ID == 45)
                    {
                        string busNodeType = string.Format(Texts.Issue_ModuleNotSupported, hardwareConfig.Controller.ControllerType.DisplayName, busNode.ControllerType.DisplayName);
                        report.AddMessage(hardwareConfig, busNode, busNodeType);
                        continue;
                    }
                }
            }
            else
            {
                // Task-ID: 33076 - Ethernet-controller may limit the number of connected External Gateway Modules (now: Bus Nodes)
                var busNodes = hardwareConfig.BusNodes.ToList();

                // Nodes from index GnnRange.Max onward in BusNodes order are reported. For
                // example, a maximum of 3 with 5 nodes reports the fourth and fifth.
                if (busNodes.Count() > ConfigBuilder.GnnRange.Max)
                {
                    for (int i = ConfigBuilder.GnnRange.Max; i < busNodes.Count; i++)
                    {
                        IBusNode busNode = busNodes[i];
                        report.AddMessage(hardwareConfig, busNode, Texts.Issue_JX3Eth_TooManyBusNodes);
                    }
                }
            }
        }

        /// <summary>
        /// Loopback is allowed only for emulators, embedded runtime PCs and the listed controller
        /// type IDs. All other types need a non-loopback address.
        /// </summary>
        public static bool IsValidIP(IBusNode busNode)
        {
            return IsValidIP(GetIPAddress(busNode),
                allowLoopback: busNode.ControllerType.IsEmulator ||
                               busNode.ControllerType.IsEmbeddedRuntimePC ||
                               busNode.ControllerType.ID == 40 ||
                               busNode.ControllerType.ID == 41 ||
                               busNode.ControllerType.ID == 56 ||
                               busNode.ControllerType.ID == 64);
        }

        public static bool IsValidIP(IPAddress ip, bool allowLoopback = false)
        {
            bool invalid = (ip == null) ||
                           (Equals(ip.ToString(), "0.0.0.0")) ||
                           (IPAddress.IsLoopback(ip) && !allowLoopback);

            return !invalid;
        }

        /// <summary>
        /// Checks whether any bus node with a valid IP uses the given address.
        /// </summary>
        public static bool IsUsedIP(IHardwareConfiguration hardwareConfig, IPAddress ip)
        {
            var busNodeIps = hardwareConfig.BusNodes.Where(IsValidIP).Select(GetIPAddress).ToList();
            return busNodeIps.Contains(ip);
        }

        #endregion
    }
}
