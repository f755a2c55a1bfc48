/*
 * Turns a flat list of configured hardware nodes into a read-only tree of main controller, bus
 * masters, bus slaves and devices. Each top-level node is wrapped in a NavigationNode, which
 * eagerly wraps its whole subtree and looks up each module's bus-master role, bus-slave role and
 * device type from the hardware data service. The top-level node with neither controller data nor
 * a key becomes the main controller, and every other top-level node becomes a slave of a synthetic
 * Ethernet bus master. The main controller builds its bus masters from its children, each bus
 * master builds its slaves through per-bus factory classes, and each slave builds its devices;
 * gateway slaves nest further bus masters of their own. The main controller can also search
 * devices, dump the tree to trace output and drive a controller restart over a live connection.
 */
namespace FenvoDor
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;

    using Solnolia.Common;
    using Solnolia.Common.Hardware;
    using Solnolia.Common.Jet32;
    using Solnolia.Common.Services;
    using Solnolia.Common.Services.Interfaces;
    using static Solnolia.Common.SpecialOptions;

    using RASClient.Contracts.Model;

    /// <summary>
    /// Only GetBusNodes and GetHardwareStructure are public; every model type is nested here and
    /// private, except the internal INetworkNode. Callers therefore see the tree only through the
    /// shared interfaces such as IMainController, IBusMaster, IBusSlave and IDevice.
    /// </summary>
    internal class HardwareTreeHelper
    {
        /// <summary>
        /// Produces a flat list: the main controller first, then the slaves of its Ethernet bus
        /// master. With no nodes it returns an empty list. For example, one controller node plus
        /// two Ethernet modules gives three entries.
        /// </summary>
        public static IEnumerable<IBusNode> GetBusNodes(IHardwareConfiguration hardwareConfiguration, IEnumerable<HardwareNode> hardwareNodes)
        {
            var data = new List<IBusNode>();
            var mainController = GetHardwareStructure(hardwareConfiguration, hardwareNodes);
            if (mainController == null)
            {
                return data;
            }
            data.Add(mainController);
            // SingleOrDefault returns null when there is no Ethernet bus master. It throws
            // InvalidOperationException if two bus masters report BusType.ETHERNET.
            var ethernetBm = mainController.BusMasters.SingleOrDefault(bm => bm.Type == BusType.ETHERNET);
            if (ethernetBm != null)
            {
                // OfType keeps only slaves that are also network nodes. Every slave made by
                // ModuleJX3Eth.Create derives from EthernetSlaveBase, which is a NetworkNodeBase.
                data.AddRange(ethernetBm.Slaves.OfType<NetworkNodeBase>());
            }
            return data;
        }

        public static IMainController GetHardwareStructure(IHardwareConfiguration hardwareConfiguration, IEnumerable<HardwareNode> hardwareNodes)
        {
            // An empty or null node list yields null rather than a placeholder controller.
            // GetBusNodes then returns an empty list.
            if ((hardwareNodes == null) || !hardwareNodes.ToList().Any())
            {
                return null;
            }
            // The main controller is recognised purely by content: its HardwareNode has no
            // controller data and no key. Other top-level nodes carry one or the other.
            Func<NavigationNode, bool> mainCtrlSelector = n => (n.Node.CData == null) && (n.Node.Key == null);
            // ToNavigationNodes returns every node of every subtree, so filtering on a null Parent
            // leaves just the wrappers of the original top-level nodes, in input order.
            var navNodesLev0 = ToNavigationNodes(hardwareNodes).ToList().Where(n => n.Parent == null).ToList();
            // If no top-level node matches, mainControllerNode is null and MainController falls
            // back to its placeholder branch, which has no bus masters and ignores ethernetNodes.
            var mainControllerNode = navNodesLev0.FirstOrDefault(mainCtrlSelector);
            // Every other top-level node counts as an Ethernet node, whatever it holds. The query
            // is lazy and runs when GetBusMasters calls ToList on it.
            var ethernetNodes = navNodesLev0.Where(n => n != mainControllerNode);
            return new MainController(hardwareConfiguration, mainControllerNode, ethernetNodes);
        }

        /// <summary>
        /// Builds a fresh name-to-axis dictionary on each call, and each bus master and slave
        /// factory calls it again. ToDictionary throws ArgumentException on two axes with the same
        /// name and ArgumentNullException on a null name.
        /// </summary>
        private static IDictionary<string, IAxis> GetAxesMap(IHardwareConfiguration hardwareConfig)
        {
            return hardwareConfig.GetAxisList().ToDictionary(ax => ax.Name, ax => ax);
        }

        /// <summary>
        /// Flattens the input in pre-order: each top-level node is followed by all of its
        /// descendants. For example, A with children a1 and a2, then B, yields A, a1, a2, B.
        /// </summary>
        private static IEnumerable<NavigationNode> ToNavigationNodes(IEnumerable<HardwareNode> hardwareNodes)
        {
            var i = 0;
            var data = new List<NavigationNode>();
            // The captured counter i gives the top-level nodes ChildIndex 0, 1, 2 and so on. The
            // lazy Select is enumerated only once, by the foreach below, so the numbering starts
            // at 0.
            var mainNodes = hardwareNodes.Select(hwNode => new NavigationNode(null, hwNode, i++));
            foreach (var mainNode in mainNodes)
            {
                data.Add(mainNode);
                data.AddRange(mainNode.Descendants);
            }
            return data.AsReadOnly();
        }

        /// <summary>
        /// Adds direct access to the underlying HardwareNode on top of the bus-node and module
        /// interfaces that the main controller and Ethernet slaves share.
        /// </summary>
        internal interface INetworkNode : IBusNode, IJetModule
        {
            HardwareNode HardwareNode { get; }
        }

        /// <summary>
        /// Common identity and connection data for the main controller and for Ethernet slaves.
        /// Subclasses fill the protected setters in their constructors.
        /// </summary>
        private class NetworkNodeBase : INetworkNode
        {
            private readonly NavigationNode navNode;

            protected NetworkNodeBase(NavigationNode navNode)
            {
                this.navNode = navNode;
                // A null navigation node, as in the placeholder main controller, gives Uid -1.
                Uid = navNode?.Node.UID ?? -1;
            }

            /// <summary>
            /// Null-safe, so the placeholder main controller reports a null InternalID.
            /// </summary>
            public string InternalID => this.navNode?.Node.ID;

            /// <summary>
            /// Unlike InternalID, this dereferences navNode directly, so it needs an instance that
            /// was built from a node.
            /// </summary>
            public HardwareNode HardwareNode => this.navNode.Node;

            public string Name { get; protected set; }

            public string ModuleType { get; protected set; }

            public string ModuleFamily { get; protected set; }

            public int Uid { get; protected set; }

            public int BusNodeID { get; protected set; }

            public JetConnectionParam ConnectionParam { get; protected set; }

            public ControllerType ControllerType { get; protected set; }
        }

        /// <summary>
        /// The root of the tree. It doubles as an IBusMasterHost, so its bus masters point back to
        /// it as their Host.
        /// </summary>
        private class MainController : NetworkNodeBase, IMainController, IBusMasterHost
        {
            /// <summary>
            /// Computed once, when the type is first used, from localized resources. GetOsVersion
            /// checks against it.
            /// </summary>
            private static readonly IEnumerable<string> SpecialOsLabels = GetSpecialOsVersionLabels();

            public MainController(IHardwareConfiguration hardwareConfig, NavigationNode navNodeMainCtrl, IEnumerable<NavigationNode> ethNavNodes)
                : base(navNodeMainCtrl)
            {
                // The placeholder branch used when no main-controller node was found. The "???"
                // texts, BusNodeID -1 and an empty bus-master list keep the object usable, while
                // OSVersion and ConnectionParam stay null.
                if (navNodeMainCtrl == null)
                {
                    Name = "???";
                    ModuleType = "???";
                    ModuleFamily = "???";
                    BusNodeID = -1;
                    BusMasters = new List<IBusMaster>();
                }
                else
                {
                    var mainCtrlNode = navNodeMainCtrl.Node;
                    var mainCtrl = hardwareConfig.Controller;

                    // Must be set before GetBusMasters runs, because GetBusMasters reads
                    // mainController.NavigationNode to find the bus-master children.
                    NavigationNode = navNodeMainCtrl;
                    // A bus node name on the node wins; an empty or null one falls back to the
                    // configured controller's name.
                    Name = string.IsNullOrEmpty(mainCtrlNode.BusNodeName) ? mainCtrl.Name : mainCtrlNode.BusNodeName;
                    ModuleType = mainCtrlNode.Name;
                    ModuleFamily = mainCtrlNode.Name;
                    // For the main controller this is always 0. NavigationNode assigns GNN 0 to a
                    // parentless node with no controller data and an empty key, which is exactly
                    // what mainCtrlSelector matched.
                    BusNodeID = navNodeMainCtrl.GNN;
                    ConnectionParam = mainCtrl.ConnectionParam;
                    ControllerType = ControllerType.Get(ConnectionParam.ControllerType);
                    // Passes this object while it is still being built; nested bus masters and
                    // slaves keep it as their host or master.
                    BusMasters = GetBusMasters(hardwareConfig, this, ethNavNodes);
                    OSVersion = GetOsVersion(hardwareConfig);
                }
            }

            /// <summary>
            /// Returns 0.0 unless the configuration is the concrete HardwareConfiguration with
            /// controller data and a version string. A string equal to one of the special labels
            /// also gives 0.0. A string such as "1.2.3" parses to that version. Version.TryParse
            /// sets its out argument to null when parsing fails, so an unparseable string yields
            /// null.
            /// </summary>
            internal static Version GetOsVersion(IHardwareConfiguration hardwareConfig)
            {
                var osVersion = new Version(0, 0);
                var config = hardwareConfig as HardwareConfiguration;
                if ((config != null) && (config.CData != null))
                {
                    var strOsVersion = config.CData.Version;

                    if ((strOsVersion != null) && !SpecialOsLabels.Contains(strOsVersion))
                    {
                        Version.TryParse(strOsVersion, out osVersion);
                    }
                }
                return osVersion;
            }

            public Version OSVersion { get; private set; }

            internal NavigationNode NavigationNode { get; private set; }

            /// <summary>
            /// Collects the two special version labels in both the German and English cultures,
            /// four strings in all, so a label stored in either language is recognised. Contains
            /// later compares them case-sensitively.
            /// </summary>
            private static IEnumerable<string> GetSpecialOsVersionLabels()
            {
                var data = new List<string>();
                foreach (var idCulture in new[] { "de", "en" })
                {
                    var culture = CultureInfo.GetCultureInfo(idCulture);
                    foreach (var idResource in new[] { "VersionAutomatic", "VersionIgnore" })
                    {
                        var versionLabel = Properties.Resources.ResourceManager.GetString(idResource, culture);
                        data.Add(versionLabel);
                    }
                }

                return data.AsReadOnly();
            }

            /// <summary>
            /// Builds one bus master for each child of the main-controller node that the module
            /// data marks as a bus master, adds the synthetic Ethernet and PCI masters when they
            /// apply, and sorts the result.
            /// </summary>
            private static IEnumerable<IBusMaster> GetBusMasters(IHardwareConfiguration hardwareConfig, MainController mainController, IEnumerable<NavigationNode> ethNavNodes)
            {
                var mainCtrlNode = mainController.NavigationNode;
                var data = new List<IBusMaster>();
                // Children whose BusMaster role is NOT_SET are plain modules, not bus masters, and
                // are skipped here.
                var busMasterNodes = mainCtrlNode.Children.Where(n => n.BusMaster != BusType.NOT_SET).ToList();
                // The outer loop runs over distinct bus types and the inner loop over nodes of
                // that type, so nodes end up grouped by type. The Sort at the end still decides
                // the final order.
                foreach (var busMasterType in busMasterNodes.Select(bm => bm.BusMaster).Distinct())
                {
                    foreach (var busMasterNode in busMasterNodes.Where(bm => bm.BusMaster == busMasterType))
                    {
                        IBusMaster busMaster;
                        switch (busMasterType)
                        {
                            case BusType.JX3:
                                {
                                    // Only children with an IO module number of zero or more take
                                    // part in the JX3 bus. The bus-master node itself is not
                                    // passed on, so this master has no node identity.
                                    var jx2Nodes = busMasterNode.Children.Where(n => n.Node.IOModuleNr >= 0).ToList();
                                    busMaster = new BusMasterJx3Ultiwire(hardwareConfig, mainController, jx2Nodes);
                                    break;
                                }
                            case BusType.CANopen:
                                busMaster = new BusMasterCANopen(hardwareConfig, mainController, busMasterNode);
                                break;
                            default:
                                // Any other bus type gets the generic BusMaster, which chooses a
                                // slave factory from its own type.
                                busMaster = new BusMaster(hardwareConfig, mainController, busMasterNode);
                                break;
                        }
                        data.Add(busMaster);
                    }
                }
                // The Ethernet bus master exists only when at least one top-level node besides the
                // main controller was given.
                var ethNavNodesList = ethNavNodes.ToList();
                if (ethNavNodesList.Any())
                {
                    var jx3EthBusMaster = new BusMasterJx3Ethernet(hardwareConfig, mainController, ethNavNodesList);
                    data.Add(jx3EthBusMaster);
                }
                // The PCI bus master is found from the whole subtree, not only from the bus-master
                // children, and is null when no carrier-board ID occurs.
                var busMasterPci = BusMasterPci.GetBusMasterPci(hardwareConfig, mainController, mainCtrlNode);
                if (busMasterPci != null)
                {
                    data.Add(busMasterPci);
                }
                // Orders by BusMasterBase.CompareTo: bus type first, then Index. List.Sort is not
                // stable, so two masters with equal type and Index, such as two generic masters
                // with Index -1, have no fixed relative order.
                data.Sort();
                return data;
            }

            public IEnumerable<IBusMaster> BusMasters { get; private set; }

            public IDevice FindDeviceByName(string deviceName)
            {
                // Static object.Equals compares the names as strings and is true when both are
                // null.
                return this.FindDevice(d => Equals(d.Name, deviceName));
            }

            public IDevice FindDeviceByID(int deviceId)
            {
                // Both ints are boxed for object.Equals, which then compares their values.
                return this.FindDevice(d => Equals(d.DeviceID, deviceId));
            }

            /// <summary>
            /// Searches bus masters in sorted order, then each master's slaves in list order, and
            /// returns the first matching device. Only the devices listed directly on each slave
            /// are searched; devices under a gateway's own bus masters are found only when the
            /// gateway lists them itself, as EthernetGateway does.
            /// </summary>
            private IDevice FindDevice(Func<IDevice, bool> selector)
            {
                foreach (var bm in this.BusMasters)
                {
                    foreach (var slave in bm.Slaves)
                    {
                        var device = slave.Devices.FirstOrDefault(selector);
                        if (device != null)
                        {
                            return device;
                        }
                    }
                }
                return null;
            }

            public override string ToString()
            {
                return string.Format("Main Controller {0} ({1}) - {2} BusMasters", Name, ModuleType, this.BusMasters.Count());
            }

            /// <summary>
            /// Writes the whole tree as one indented block to the Trace listeners: the controller,
            /// then "- " bus masters, "  - " slaves and "    - " devices.
            /// </summary>
            public void Dump()
            {
                var result = new StringBuilder();
                result.AppendLine(this.ToString());
                foreach (var busMaster in this.BusMasters)
                {
                    result.AppendLine("- " + busMaster);
                    foreach (var slave in busMaster.Slaves)
                    {
                        result.AppendLine("  - " + slave);
                        foreach (var device in slave.Devices)
                        {
                            result.AppendLine("    - " + device);
                        }
                    }
                }
                Trace.WriteLine(result.ToString());
            }

            /// <summary>
            /// Optionally asks the user, then connects, checks that the controller's version
            /// registers are new enough, writes the restart registers and reports the outcome.
            /// Every failure ends with a message box rather than an exception, except the silent
            /// return when no controller data is found.
            /// </summary>
            public void Restart(bool bAskForRestarting)
            {
                string strMessage;

                if (bAskForRestarting)
                {
                    // The IP address is added to the prompt only when Ethernet is the selected
                    // interface and the parameters really are the Ethernet subtype; otherwise only
                    // the name is shown.
                    strMessage = (this.ConnectionParam.SelectedInterface == InterfaceFlagType.Ethernet) && (this.ConnectionParam is JetConnectionParam.Ethernet) ?
                        string.Format(Properties.Resources.RestartInfoControllerShouldBeRestarted, this.Name + " (" + (this.ConnectionParam as JetConnectionParam.Ethernet).IP + ")") :
                        string.Format(Properties.Resources.RestartInfoControllerShouldBeRestarted, this.Name);
                    // Answering No leaves before any connection is attempted.
                    if (MessageBox.Show(GlobalAccess.GetMainWindow(), strMessage, GlobalAccess.AppName, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }
                var adapter = Jet32Adapter.Get(this);
                adapter.Connect();
                // If Connect does not reach the Connected state, control skips to the
                // connection-error message at the end.
                if (adapter.ConnectionState == JetConnectionState.Connected)
                {
                    var helper = ServiceProvider.Get<IHardwareService>();
                    // Controller data is looked up by the controller type's ID; without it, the
                    // method returns without a message.
                    var cdata = helper.HardwareData.GetControllerByPcomID(this.ControllerType.ID, false);
                    if (cdata == null)
                    {
                        return;
                    }
                    var availableVersions = cdata.GetRestartInfoAvailableVersion();

                    // Each entry pairs a register with a threshold. A register value at or below
                    // the threshold aborts the restart. For example, with threshold 5, reading 5
                    // aborts and reading 6 continues to the next entry.
                    foreach (var item in availableVersions)
                    {
                        try
                        {
                            var currentVersion = adapter.Register.ReadValue<int>(item.Register);
                            if (currentVersion <= item.Value)
                            {
                                strMessage = string.Format(Properties.Resources.RestartInfoVersionCheck, item.Value);

                                MessageBox.Show(GlobalAccess.GetMainWindow(), strMessage, GlobalAccess.AppName);
                                adapter.Disconnect();
                                return;
                            }
                        }
                        catch (Exception e)
                        {
                            strMessage = string.Format(Properties.Resources.RestartInfoCannotReadRegister, item.Register);

                            MessageBox.Show(GlobalAccess.GetMainWindow(), strMessage, GlobalAccess.AppName);
                            System.Console.WriteLine(e);
                            adapter.Disconnect();
                            return;
                        }
                    }

                    // All checks passed, so every register and value pair is written in order. A
                    // failed write is logged to the console and the remaining writes still run.
                    var regInfo = cdata.GetRegisterInfos();
                    foreach (var item in regInfo)
                    {
                        try
                        {
                            adapter.Register.WriteValue<int>(item.Register, item.Value);
                        }
                        catch (Exception e)
                        {
                            System.Console.WriteLine(e);
                        }
                    }

                    strMessage = string.Format(Properties.Resources.RestartInfoControllerRestarts, this.Name);

                    MessageBox.Show(strMessage, GlobalAccess.AppName);
                    return;
                }

                strMessage = string.Format(Properties.Resources.RestartInfoConnectError, this.Name);

                MessageBox.Show(strMessage, GlobalAccess.AppName);
            }
        }

        /// <summary>
        /// Shared by all bus masters. navNode is null for the synthetic masters (Ethernet, JX3
        /// Ultiwire, JX6, PCI), so they report a null InternalID, Uid -1 and an empty DisplayName.
        /// </summary>
        private abstract class BusMasterBase : IBusMaster
        {
            private readonly NavigationNode navNode;

            protected BusMasterBase(IBusMasterHost parent, NavigationNode navNode)
            {
                this.Host = parent;
                this.navNode = navNode;
            }

            public string InternalID => this.navNode?.Node.ID;

            public int Uid => this.navNode?.Node.UID ?? -1;

            public string DisplayName => this.navNode?.Node.Name ?? string.Empty;

            public IBusMasterHost Host { get; private set; }

            public BusType Type { get; protected set; }

            public int Index { get; protected set; }

            public IEnumerable<IBusSlave> Slaves { get; protected set; }

            /// <summary>
            /// Orders by the BusType value and then by Index. For example, two CANopen masters with
            /// CAN numbers 1 and 2 sort 1 before 2, and any master of a lower BusType value comes
            /// before both.
            /// </summary>
            public int CompareTo(IBusMaster other)
            {
                var result = Type.CompareTo(other.Type);
                if (result == 0)
                {
                    result = Index.CompareTo(other.Index);
                }
                return result;
            }

            /// <summary>
            /// Prints the enum name with the index and the slave count, for example "JX3[1] (4
            /// Slaves)".
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0}[{1}] ({2} Slaves)", Enum.GetName(typeof(BusType), this.Type), this.Index, this.Slaves.Count());
            }
        }

        /// <summary>
        /// A bus master backed by a real node, whose slaves are that node's direct children.
        /// </summary>
        private class BusMaster : BusMasterBase
        {
            public BusMaster(IHardwareConfiguration hardwareConfig, IBusMasterHost parent, NavigationNode busMasterNode)
                : base(parent, busMasterNode)
            {
                var map = GetAxesMap(hardwareConfig);
                // EtherCAT masters get Index 1 and all others -1. BusMasterCANopen overwrites this
                // afterwards with its CAN number.
                this.Index = (busMasterNode.BusMaster == BusType.EtherCAT) ? 1 : -1;
                this.Type = busMasterNode.BusMaster;
                this.Slaves = GetSlaves(hardwareConfig, this, busMasterNode);
            }

            private static IEnumerable<IBusSlave> GetSlaves(IHardwareConfiguration hardwareConfig, IBusMaster busMaster, NavigationNode busMasterNode)
            {
                var axesMap = GetAxesMap(hardwareConfig);
                var data = new List<IBusSlave>();
                foreach (var child in busMasterNode.Children)
                {
                    var slaveNode = child.Node;
                    // Children whose module ID equals the hardware data's UnsupportedModuleM604
                    // value get no slave object.
                    if ((slaveNode == null) || !Equals(slaveNode.ID, ServiceProvider.Get<IHardwareService>().HardwareData.UnsupportedModuleM604))
                    {
                        IBusSlave slave;
                        // The factory is chosen from this master's bus type, not from anything on
                        // the child node.
                        switch (busMaster.Type)
                        {
                            case BusType.JX2:
                                slave = ModuleJX2.Create(busMaster, child, hardwareConfig);
                                break;
                            case BusType.ETHERNET:
                                slave = ModuleJX3Eth.Create(busMaster, child, hardwareConfig);
                                break;
                            case BusType.JX3:
                                slave = ModuleJX3.Create(busMaster, child);
                                break;
                            case BusType.EtherCAT:
                                slave = ModuleEtherCAT.Create(busMaster, child, hardwareConfig);
                                break;
                            case BusType.JX6:
                                slave = ModuleJX6.Create(busMaster, child, hardwareConfig);
                                break;
                            case BusType.PCI:
                                slave = ModulePCI.Create(busMaster, child, hardwareConfig);
                                break;
                            case BusType.CANopen:
                                slave = ModuleCANopen.Create(busMaster, child, hardwareConfig);
                                break;
                            default:
                                // Bus types without their own factory get a plain SlaveModule that
                                // uses the shared axis map.
                                slave = new SlaveModule(busMaster, child, axesMap);
                                break;
                        }
                        data.Add(slave);
                    }
                }
                return data;
            }
        }

        /// <summary>
        /// Identical to BusMaster. JX6 gateways build it from the gateway node itself, so its
        /// slaves are that node's children and its Type is that node's bus-master role.
        /// </summary>
        private class BusMasterJx2 : HardwareTreeHelper.BusMaster
        {
            public BusMasterJx2(IHardwareConfiguration hardwareConfig, IBusMasterHost parent, NavigationNode navNode)
                : base(hardwareConfig, parent, navNode)
            {
            }
        }

        private class BusMasterEtherCAT : BusMaster
        {
            public BusMasterEtherCAT(IHardwareConfiguration hardwareConfig, IBusMasterHost parent, NavigationNode navNode, int index)
                : base(hardwareConfig, parent, navNode)
            {
            }
        }

        /// <summary>
        /// A CANopen master that adds the CAN settings from the node's master configuration and the
        /// controller's cycle time.
        /// </summary>
        private class BusMasterCANopen : BusMaster, IBusMasterCANopen
        {
            public BusMasterCANopen(IHardwareConfiguration hardwareConfig, IBusMasterHost parent, NavigationNode navNode)
                : base(hardwareConfig, parent, navNode)
            {
                var canopenConfig = navNode.Node.CANopenMasterConfig;
                // Replaces the base Index of -1 with the CAN number, so several CANopen masters
                // sort by CAN number.
                this.Index = canopenConfig.CANNumber;
                this.NodeId = canopenConfig.NodeID;
                this.Baudrate = canopenConfig.TransmissionRate;
                var xmlController = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(hardwareConfig.Controller.ControllerType.ID, false);
                // Counts as mobile only when controller data is found for the controller type and
                // is flagged as mobile.
                this.IsMobile = xmlController != null && xmlController.IsMobileController;
                // A mobile controller always runs as CAN client; otherwise the configured
                // operating mode is kept.
                this.OperatingMode = this.IsMobile ? CANBusOperatingMode.CAN_CLIENT : canopenConfig.OperatingMode;
                var controllerSettings = hardwareConfig.Controller as IControllerTimingSettings;
                // The controller must implement IControllerTimingSettings; otherwise the as-cast
                // yields null and reading CycleTime throws.
                this.CycleTime = controllerSettings.CycleTime;
            }

            public CANBusOperatingMode OperatingMode { get; private set; }

            public int NodeId { get; private set; }

            public int Baudrate { get; private set; }

            public int CycleTime { get; private set; }

            public bool IsMobile { get; private set; }
        }

        /// <summary>
        /// A synthetic master with Type ETHERNET and Index 1 whose slaves are the non-controller
        /// top-level nodes.
        /// </summary>
        private class BusMasterJx3Ethernet : BusMasterBase
        {
            public BusMasterJx3Ethernet(IHardwareConfiguration hardwareConfig, IBusMasterHost parent, IEnumerable<NavigationNode> ethNavNodes)
                : base(parent, null)
            {
                this.Type = BusType.ETHERNET;
                this.Index = 1;
                this.Slaves = this.GetSlaves(hardwareConfig, ethNavNodes);
            }

            private IEnumerable<IBusSlave> GetSlaves(IHardwareConfiguration hardwareConfig, IEnumerable<NavigationNode> ethNavNodes)
            {
                var data = new List<IBusSlave>();
                foreach (var ethNavNode in ethNavNodes)
                {
                    // Create returns null for a node that has neither controller data nor a key
                    // naming a known axis; such nodes are left out.
                    var slave = ModuleJX3Eth.Create(this, ethNavNode, hardwareConfig);
                    if (slave != null)
                    {
                        data.Add(slave);
                    }
                }
                return data;
            }
        }

        /// <summary>
        /// A synthetic JX3 master with Index 1. It is used for the JX3 bus of the main controller
        /// and by every gateway that leads to JX3.
        /// </summary>
        private class BusMasterJx3Ultiwire : BusMasterBase
        {
            public BusMasterJx3Ultiwire(IHardwareConfiguration hardwareConfig, IBusMasterHost parent, IEnumerable<NavigationNode> jx3NavNodes)
                : base(parent, null)
            {
                this.Type = BusType.JX3;
                this.Index = 1;
                this.Slaves = this.GetSlaves(hardwareConfig, jx3NavNodes);
            }

            private IEnumerable<IBusSlave> GetSlaves(IHardwareConfiguration hardwareConfig, IEnumerable<NavigationNode> jx3NavNodes)
            {
                var data = new List<IBusSlave>();
                foreach (var jx3NavNode in jx3NavNodes)
                {
                    var id = jx3NavNode.Node.ID;
                    // The same UnsupportedModuleM604 exclusion as in BusMaster.GetSlaves.
                    if (!Equals(id, ServiceProvider.Get<IHardwareService>().HardwareData.UnsupportedModuleM604))
                    {
                        var slave = ModuleJX3.Create(this, jx3NavNode);
                        data.Add(slave);
                    }
                }
                return data;
            }
        }

        /// <summary>
        /// A synthetic JX6 master with Index 0, created only by PCI gateways, with one slave per
        /// child of the gateway node.
        /// </summary>
        private class BusMasterJx6 : BusMasterBase
        {
            public BusMasterJx6(IHardwareConfiguration hardwareConfig, IBusMasterHost parent, IEnumerable<NavigationNode> jx6NavNodes)
                : base(parent, null)
            {
                this.Type = BusType.JX6;
                this.Index = 0;
                this.Slaves = this.GetSlaves(hardwareConfig, jx6NavNodes);
            }

            private IEnumerable<IBusSlave> GetSlaves(IHardwareConfiguration hardwareConfig, IEnumerable<NavigationNode> jx6NavNodes)
            {
                var data = new List<IBusSlave>();
                foreach (var jx6NavNode in jx6NavNodes)
                {
                    var slave = ModuleJX6.Create(this, jx6NavNode, hardwareConfig);
                    data.Add(slave);
                }
                return data;
            }
        }

        private class BusMasterPci : BusMasterBase
        {
            /// <summary>
            /// Module IDs which, when found anywhere under the main controller, lead to a PCI bus
            /// master.
            /// </summary>
            private static readonly string[] idCarrierBoard = { "M603", "M606", "M608", "M609", "M610", "M611", "M612", "M613", "M621", "M622", "M631", "M632" };

            public static BusMasterPci GetBusMasterPci(IHardwareConfiguration hardwareConfig, IBusMasterHost parent, NavigationNode navNodeMainCtrl)
            {
                // Descendants covers the whole subtree. Contains compares the IDs exactly and
                // case-sensitively.
                var carrBoardNodes = navNodeMainCtrl.Descendants.Where(n => idCarrierBoard.Contains(n.Node.ID)).ToList();
                // Returns null when no carrier board is present, and GetBusMasters then adds
                // nothing.
                return !carrBoardNodes.Any() ? null : new BusMasterPci(hardwareConfig, parent, carrBoardNodes);
            }

            private BusMasterPci(IHardwareConfiguration hardwareConfig, IBusMasterHost parent, IEnumerable<NavigationNode> carrierBoardNodes)
                : base(parent, null)
            {
                // Index -1 places the PCI master before any other PCI master with a higher index;
                // there is only one here.
                this.Index = -1;
                this.Type = BusType.PCI;
                this.Slaves = GetSlaves(hardwareConfig, carrierBoardNodes);
            }

            private IEnumerable<IBusSlave> GetSlaves(IHardwareConfiguration hardwareConfig, IEnumerable<NavigationNode> carrierBoardNodes)
            {
                var data = new List<IBusSlave>();
                foreach (var carrBoardNode in carrierBoardNodes)
                {
                    var slave = ModulePCI.Create(this, carrBoardNode, hardwareConfig);
                    data.Add(slave);
                }
                return data;
            }
        }

        /// <summary>
        /// Shared base of all non-Ethernet slaves. It resolves module data once and builds a
        /// default device list that several subclasses replace in their own constructors.
        /// </summary>
        private abstract class BusSlaveBase : IBusSlave
        {
            private readonly NavigationNode _navNode;
            private readonly BusType _busType;

            protected BusSlaveBase(IBusMaster busMaster, NavigationNode navNode)
            {
                this._navNode = navNode;
                this.Master = busMaster;
                var hw = ServiceProvider.Get<IHardwareService>().HardwareData;
                // An unknown module ID gives null module data, ModuleCode -1 and an empty
                // ProductName, rather than an exception.
                this.ModuleData = hw.GetModuleByID(navNode.Node.ID);
                this.ModuleCode = (this.ModuleData == null) ? -1 : this.ModuleData.ModuleCode;
                this.ProductName = (this.ModuleData == null) ? string.Empty : this.ModuleData.DisplayName;

                // Runs inside the base constructor, before subclass constructors. Jx3Module,
                // EtherCATSlaveModule and CANopenSlaveModule overwrite Devices later.
                this.Devices = GetDevices(navNode);
                // A slave without a master reports BusType.NOT_SET.
                this._busType = busMaster != null ? busMaster.Type : BusType.NOT_SET;
                this.UserName = navNode.UserName;
            }

            public string UserName { get; protected set; }

            public string OsVersion => string.Empty;

            public BusType BusType => this._busType;

            public int DeviceId => this._navNode.DeviceID;

            public int Uid => this._navNode.Node.UID;

            public int ModuleCode { get; private set; }

            public uint ModuleGroup => 0;

            protected XmlModuleData ModuleData { get; private set; }

            public string InternalID => this._navNode?.Node.ID;

            public bool IsSimulation { get; protected set; }

            public bool IsPhysicallyConnected { get; protected set; }

            public IBusMaster Master { get; private set; }

            public string ProductName { get; protected set; }

            public IEnumerable<IDevice> Devices { get; protected set; }

            /// <summary>
            /// The slave's own node becomes a device with module index 0 only if it has a device ID
            /// and AxisType.IsPhysicalDevice accepts it. Every descendant with a device ID then
            /// becomes a device indexed ChildIndex + 1, with no physical check.
            /// </summary>
            private IEnumerable<IDevice> GetDevices(NavigationNode navNode)
            {
                var data = new List<IDevice>();
                if (navNode.DeviceID >= 0)
                {
                    // Exceptions from device construction are swallowed, so a bad node simply has
                    // no device.
                    try
                    {
                        var device = new AnyDevice(this, navNode, 0);
                        if (IsPhysicalDevice(device))
                        {
                            data.Add(device);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // ChildIndex is the position among siblings, so descendants at different depths
                // can get the same module index. For example, a child at index 1 and a grandchild
                // at index 1 both get ModuleIndex 2.
                var slaveModuleList = navNode.Descendants.Where(n => n.DeviceID >= 0).ToList();
                foreach (var slaveModuleNode in slaveModuleList)
                {
                    try
                    {
                        data.Add(new AnyDevice(this, slaveModuleNode));
                    }
                    catch (Exception)
                    {
                    }
                }

                return data.AsReadOnly();
            }

            private static bool IsPhysicalDevice(IDevice device)
            {
                return AxisType.IsPhysicalDevice(device);
            }

            public override string ToString()
            {
                // For example "Module X  (2 Devices)", with two spaces before the parenthesis.
                return string.Format("{0}  ({1} Devices)", this.ProductName, this.Devices.Count());
            }
        }

        /// <summary>
        /// A slave with a slave number and simulation state, both derived from the node and the
        /// axis map.
        /// </summary>
        private class SlaveModule : BusSlaveBase, ISlaveModule
        {
            public SlaveModule(IBusMaster busMaster, NavigationNode navNode, IDictionary<string, IAxis> axMap)
                : base(busMaster, navNode)
            {
                this.SlaveNo = GetSlaveNo(navNode, axMap);
                this.IsSimulation = IsSimulationMode(navNode, axMap);
                // A slave that is not simulated always counts as connected; a simulated one asks
                // IsPhysicallyConnectedMode.
                this.IsPhysicallyConnected = !this.IsSimulation || IsPhysicallyConnectedMode(navNode, axMap);
            }

            public int SlaveNo { get; private set; }

            /// <summary>
            /// Orders by master first, using BusMasterBase.CompareTo, then by slave number.
            /// </summary>
            public int CompareTo(ISlaveModule other)
            {
                var result = ((IComparable<IBusMaster>)this.Master).CompareTo(other.Master);
                if (result == 0)
                {
                    result = this.SlaveNo.CompareTo(other.SlaveNo);
                }
                return result;
            }

            /// <summary>
            /// Uses the node's slave module number, except for "MultipleAxis" devices. There the
            /// first child whose key is a known axis supplies that axis's SlaveNumber. For example,
            /// child keys null and "X1", with X1 on slave 4, give 4.
            /// </summary>
            private static int GetSlaveNo(NavigationNode navNode, IDictionary<string, IAxis> axMap)
            {
                var slaveNo = navNode.Node.SlaveModuleNr;
                if ((navNode.Device != null) && navNode.Device.Equals("MultipleAxis"))
                {
                    var axisNodes = navNode.Node.ArrChildNodes.Where(ax => ax.Key != null && axMap.ContainsKey(ax.Key)).ToList();
                    if (axisNodes.Any())
                    {
                        slaveNo = axMap[axisNodes[0].Key].SlaveNumber;
                    }
                }
                return slaveNo;
            }

            /// <summary>
            /// "MultipleAxis" devices take the Simulation flag from their parameters and "Axis"
            /// devices from the axis named by the node key. Any other device type, a missing axis
            /// or a null node gives false.
            /// </summary>
            private static bool IsSimulationMode(NavigationNode navNode, IDictionary<string, IAxis> axMap)
            {
                var result = false;
                if ((navNode.Device != null) && (navNode.Node != null))
                {
                    if (navNode.Device.Equals("MultipleAxis"))
                    {
                        result = navNode.Node.MultipleAxisParameters.Simulation;
                    }
                    else if (navNode.Device.Equals("Axis"))
                    {
                        var axisName = navNode.Node.Key;
                        // The map's keys are unique axis names, so at most one value matches and
                        // SingleOrDefault cannot throw here.
                        var axis = axMap.Values.SingleOrDefault(ax => Equals(axisName, ax.Name));
                        result = (axis != null) && axis.IsSimulationAxis;
                    }
                }
                return result;
            }

            /// <summary>
            /// Reached only for simulated slaves. A "MultipleAxis" device is connected only when
            /// its parameters have values and SlaveConnected is set, and an "Axis" device when its
            /// simulated axis reports IsPhysicallyConnected. Anything else gives false.
            /// </summary>
            private static bool IsPhysicallyConnectedMode(NavigationNode navNode, IDictionary<string, IAxis> axMap)
            {
                var result = false;
                if ((navNode.Device != null) && (navNode.Node != null))
                {
                    if (navNode.Device.Equals("MultipleAxis"))
                    {
                        if (navNode.Node.MultipleAxisParameters.HasValues())
                        {
                            MultipleAxisParameters axisParams = navNode.Node.MultipleAxisParameters;
                            result = !axisParams.Simulation || axisParams.SlaveConnected;
                        }
                    }
                    else if (navNode.Device.Equals("Axis"))
                    {
                        var axisName = navNode.Node.Key;
                        var axis = axMap.Values.SingleOrDefault(ax => Equals(axisName, ax.Name));
                        result = (axis != null) && (!axis.IsSimulationAxis || axis.IsPhysicallyConnected);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// A slave addressed by IO index instead of slave number; it is never simulated.
        /// </summary>
        private class IOModule : BusSlaveBase, IIOModule
        {
            protected IOModule(IBusMaster busMaster, NavigationNode navNode)
                : base(busMaster, navNode)
            {
                this.IOIndex = navNode.Node.IOModuleNr;
                this.IsSimulation = false;
                if (this.IOIndex < 0)
                {
                    // Without an IO module number, the index is derived from the sibling position.
                    // For example, the third child, at ChildIndex 2, gets IOIndex 4.
                    this.IOIndex = navNode.ChildIndex + 2;
                }
            }

            public int IOIndex { get; private set; }

            /// <summary>
            /// Orders by master first, then by IO index.
            /// </summary>
            public int CompareTo(IIOModule other)
            {
                var result = ((IComparable<IBusMaster>)this.Master).CompareTo(other.Master);
                if (result == 0)
                {
                    result = this.IOIndex.CompareTo(other.IOIndex);
                }
                return result;
            }
        }

        /// <summary>
        /// Chooses among four JX2 slave kinds with two tests: whether the node is itself a bus
        /// master, which makes it a gateway, and whether it has a slave module number, which makes
        /// it a slave module rather than an IO module.
        /// </summary>
        private class ModuleJX2
        {
            public static IBusSlave Create(IBusMaster jx2BusMaster, NavigationNode jx2Node, IHardwareConfiguration hardwareConfig)
            {
                var axesMap = GetAxesMap(hardwareConfig);
                IBusSlave busSlave;
                var hasSlaveModuleNr = jx2Node.Node.SlaveModuleNr >= 0;
                if (jx2Node.BusMaster == BusType.NOT_SET)
                {
                    if (hasSlaveModuleNr)
                    {
                        busSlave = new Jx2SlaveModule(jx2BusMaster, jx2Node, axesMap);
                    }
                    else
                    {
                        busSlave = new Jx2IoModule(jx2BusMaster, jx2Node);
                    }
                }
                else
                {
                    if (hasSlaveModuleNr)
                    {
                        busSlave = new Jx2GatewayToJx3(hardwareConfig, jx2BusMaster, jx2Node, axesMap);
                    }
                    else
                    {
                        busSlave = new Jx2IoGatewayToJx3(hardwareConfig, jx2BusMaster, jx2Node);
                    }
                }

                return busSlave;
            }

            private class Jx2SlaveModule : SlaveModule
            {
                public Jx2SlaveModule(IBusMaster busMaster, NavigationNode navNode, IDictionary<string, IAxis> axMap)
                    : base(busMaster, navNode, axMap)
                {
                }
            }

            private class Jx2IoModule : IOModule
            {
                public Jx2IoModule(IBusMaster busMaster, NavigationNode slaveNode)
                    : base(busMaster, slaveNode)
                {
                }
            }

            private class Jx2IoGatewayToJx3 : IOModule, IGateway
            {
                public Jx2IoGatewayToJx3(IHardwareConfiguration hardwareConfig, IBusMaster busMaster, NavigationNode navNode)
                    : base(busMaster, navNode)
                {
                    // Every child of the gateway node is passed on, with no IO-module-number
                    // filter. The gateway hosts the nested master itself.
                    var jx3 = new BusMasterJx3Ultiwire(hardwareConfig, this, navNode.Children);
                    this.BusMasters = new List<IBusMaster> { jx3 };
                }

                public IEnumerable<IBusMaster> BusMasters { get; private set; }
            }

            private class Jx2GatewayToJx3 : SlaveModule, IGateway
            {
                public Jx2GatewayToJx3(IHardwareConfiguration hardwareConfig, IBusMaster busMaster, NavigationNode navNode, IDictionary<string, IAxis> axMap)
                    : base(busMaster, navNode, axMap)
                {
                    // Same nesting as the IO gateway, but the gateway also carries a slave number
                    // and simulation state from SlaveModule.
                    var jx3 = new BusMasterJx3Ultiwire(hardwareConfig, this, navNode.Children);
                    this.BusMasters = new List<IBusMaster> { jx3 };
                }

                public IEnumerable<IBusMaster> BusMasters { get; private set; }
            }
        }

        private class ModuleJX3
        {
            public static IBusSlave Create(IBusMaster jx3BusMaster, NavigationNode jx3Node)
            {
                // Every JX3 node becomes a Jx3Module; there are no gateway variants.
                return new Jx3Module(jx3BusMaster, jx3Node);
            }

            private class Jx3Module : IOModule
            {
                public Jx3Module(IBusMaster busMaster, NavigationNode slaveNode)
                    : base(busMaster, slaveNode)
                {
                    // Replaces the list built by the base constructor with the single device
                    // below.
                    this.Devices = this.GetDevices(slaveNode);
                }

                private IEnumerable<IDevice> GetDevices(NavigationNode navNode)
                {
                    var data = new List<IDevice>();
                    try
                    {
                        // The node always becomes one device with module index 1, whatever its
                        // DeviceID; if construction throws, the list stays empty.
                        data.Add(new AnyDevice(this, navNode, 1));
                    }
                    catch (Exception)
                    {
                    }
                    return data.AsReadOnly();
                }
            }
        }

        private class ModuleJX6
        {
            private static readonly string[] GatewaysToJx2 = { "M112", "M113", "M137", "M138" };

            /// <summary>
            /// The same four-way choice as ModuleJX2, except that the gateway variants lead on to
            /// JX2 instead of JX3.
            /// </summary>
            public static IBusSlave Create(IBusMaster jx6BusMaster, NavigationNode jx6Node, IHardwareConfiguration hardwareConfig)
            {
                var axesMap = GetAxesMap(hardwareConfig);
                var hasSlaveModuleNr = jx6Node.Node.SlaveModuleNr >= 0;
                IBusSlave busSlave;
                if (jx6Node.BusMaster == BusType.NOT_SET)
                {
                    if (hasSlaveModuleNr)
                    {
                        busSlave = new Jx6SlaveModule(jx6BusMaster, jx6Node, axesMap);
                    }
                    else
                    {
                        busSlave = new Jx6IoModule(jx6BusMaster, jx6Node);
                    }
                }
                else
                {
                    if (hasSlaveModuleNr)
                    {
                        busSlave = new Jx6GatewayToJx2(hardwareConfig, jx6BusMaster, jx6Node, axesMap);
                    }
                    else
                    {
                        busSlave = new Jx6IoGatewayToJx2(hardwareConfig, jx6BusMaster, jx6Node);
                    }
                }
                return busSlave;
            }

            private class Jx6IoModule : IOModule
            {
                public Jx6IoModule(IBusMaster busMaster, NavigationNode slaveNode)
                    : base(busMaster, slaveNode)
                {
                }
            }

            private class Jx6SlaveModule : SlaveModule
            {
                public Jx6SlaveModule(IBusMaster busMaster, NavigationNode slaveNode, IDictionary<string, IAxis> axMap)
                    : base(busMaster, slaveNode, axMap)
                {
                }
            }

            private class Jx6IoGatewayToJx2 : IOModule, IGateway
            {
                public Jx6IoGatewayToJx2(IHardwareConfiguration hardwareConfig, IBusMaster busMaster, NavigationNode navNode)
                    : base(busMaster, navNode)
                {
                    // The nested JX2 master is built from the gateway node itself, so its slaves
                    // are this node's children.
                    var jx2 = new BusMasterJx2(hardwareConfig, this, navNode);
                    this.BusMasters = new List<IBusMaster> { jx2 };
                }

                public IEnumerable<IBusMaster> BusMasters { get; private set; }
            }

            private class Jx6GatewayToJx2 : SlaveModule, IGateway
            {
                public Jx6GatewayToJx2(IHardwareConfiguration hardwareConfig, IBusMaster busMaster, NavigationNode navNode, IDictionary<string, IAxis> axMap)
                    : base(busMaster, navNode, axMap)
                {
                    var jx2 = new BusMasterJx2(hardwareConfig, this, navNode);
                    this.BusMasters = new List<IBusMaster> { jx2 };
                }

                public IEnumerable<IBusMaster> BusMasters { get; private set; }
            }
        }

        private class ModuleEtherCAT
        {
            /// <summary>
            /// Only "M701" becomes a gateway to JX3; "M702" and every other ID become a plain
            /// EtherCATSlaveModule.
            /// </summary>
            public static IBusSlave Create(IBusMaster busMasterEtherCAT, NavigationNode ethCatNode, IHardwareConfiguration hardwareConfig)
            {
                var axesMap = GetAxesMap(hardwareConfig);
                IBusSlave busSlave;
                switch (ethCatNode.Node.ID)
                {
                    case "M701":
                        busSlave = new EtherCATGatewayToJx3(busMasterEtherCAT, ethCatNode, hardwareConfig, axesMap);
                        break;
                    case "M702":
                        busSlave = new EtherCATSlaveModule(busMasterEtherCAT, ethCatNode, hardwareConfig, axesMap);
                        break;
                    default:
                        busSlave = new EtherCATSlaveModule(busMasterEtherCAT, ethCatNode, hardwareConfig, axesMap);
                        break;
                }
                return busSlave;
            }

            private class EtherCATSlaveModule : SlaveModule, IEtherCATModule
            {
                private const string ID_BN_EC = "M701";
                private const string ID_GENERIC_ETHERCAT_DEVICE = "M702";
                private const string ID_JX4_BN_EC = "M710";

                /// <summary>
                /// After SlaveModule has set the slave number and simulation state, this adds
                /// EtherCAT settings, MDP status, per-module configurations and safety-axis
                /// addresses.
                /// </summary>
                public EtherCATSlaveModule(IBusMaster busMaster, NavigationNode slaveNode, IHardwareConfiguration hardwareConfig, IDictionary<string, IAxis> axMap)
                    : base(busMaster, slaveNode, axMap)
                {
                    // An exception anywhere in this block skips the rest of it, leaving the base
                    // device list and default values. The rest of the constructor still runs.
                    try
                    {
                        string id = slaveNode.Node.ID;
                        this.IsMultiDevice = slaveNode.Node.MultipleAxisParameters.HasValues();
                        // Contains tests for a substring, so a device type of "MultipleAxis" also
                        // counts as an axis.
                        this.IsAxis = this.ModuleData.DeviceType.Contains("Axis");
                        this.STXSupportClass = this.ModuleData.STXSupportClass;
                        var isCombi = (this.ModuleData != null) && this.ModuleData.IsCombiDevice;
                        this.EtherCATConfig = slaveNode.Node.EtherCATConfig;
                        // Combi devices carry no station address of their own.
                        this.HasStationAddress = !isCombi;

                        // EtherCAT Combi Device (Gateway to Jx6)
                        // EtherCAT Multi-Device, e.g. Applikationsmodul, M704, M706
                        if (this.IsMultiDevice || isCombi)
                        {
                            int idControllerData = hardwareConfig.Controller.ControllerType.ID;
                            var osVersion = HardwareTreeHelper.MainController.GetOsVersion(hardwareConfig);
                            // For multi-axis or combi devices, simulation is switched off unless
                            // this controller and OS version still need the legacy system
                            // configuration; otherwise the SlaveModule value stays.
                            if (!CompatibilityCheck.EtherCAT.RequiresLegacySysConfig((ControllerID)idControllerData, osVersion))
                            {
                                this.IsSimulation = false;
                            }
                        }

                        // Replaces the base device list with EtherCAT-specific devices.
                        this.Devices = GetDevices(slaveNode, axMap);
                    }
                    catch (Exception)
                    {
                    }
                    if (Equals(slaveNode.Node.ID, ID_BN_EC)) // BN-EC
                    {
                        int nENN = 0;
                        // int.TryParse leaves 0 when Enn is missing or not numeric, so such a node
                        // gets ENN 0.
                        int.TryParse(slaveNode.Node.Enn, out nENN);
                        this.ENN = nENN;
                        this.HasENN = true;
                        // BN-EC device is MDP
                        this.IsMdp = true;
                    }
                    else
                    {
                        this.ENN = -1;
                        this.HasENN = false;
                    }
                    if (Equals(slaveNode.Node.ID, ID_JX4_BN_EC)) // M710: JX4 EC
                    {
                        // Jx4 EC device is MDP
                        this.UserName = slaveNode.Node.BusNodeName;
                        this.IsMdp = true;
                    }

                    if (Equals(slaveNode.Node.ID, ID_GENERIC_ETHERCAT_DEVICE)) // M702: generic EC Device
                    {
                        if (slaveNode.Node.ArrChildNodes.Any(c => c.EtherCATConfig.ModuleIdent != 0))
                        {
                            // Generic EtherCAT devices with non-zero module idents are MDP.
                            this.IsMdp = true;
                        }
                    }

                    // MDP modules expose the EtherCAT configuration of each direct child, in child
                    // order; other modules expose an empty list.
                    var ecConfigs = new List<IEtherCATConfiguration>();
                    if (this.IsMdp)
                    {
                        var childNodes = slaveNode.Node.ArrChildNodes.ToList();
                        ecConfigs.AddRange(childNodes.Select(m => m.EtherCATConfig));
                    }
                    this.ModuleEtherCATConfigs = ecConfigs.AsReadOnly();

                    this.SafetyAxesConnections = new List<int>();
                    // Addresses of the axes named in this module's own safety list. The module
                    // data must enable safety axes.
                    if ((this.ModuleData != null) && this.ModuleData.SafetyAxes && (slaveNode.Node.SafetyAxesList.Count > 0))
                    {
                        foreach (var safetyAxisEntry in slaveNode.Node.SafetyAxesList)
                        {
                            var axis = hardwareConfig.GetAxisByName(safetyAxisEntry);
                            // Addresses use the slave number plus 999, so slave 3 gives 1002, and
                            // a negative slave number gives -1. Duplicates are added once.
                            var axisAddress = (axis.SlaveNumber < 0) ? -1 : (axis.SlaveNumber + 999);
                            if (!this.SafetyAxesConnections.Contains(axisAddress))
                            {
                                this.SafetyAxesConnections.Add(axisAddress);
                            }
                        }
                    }

                    // The other direction: any sibling whose safety list names one of this
                    // multi-device's child keys adds its own address.
                    if (this.IsMultiDevice)
                    {
                        foreach (var device in slaveNode.Node.ArrChildNodes)
                        {
                            foreach (var node in slaveNode.Parent.Children)
                            {
                                if (node.Node.SafetyAxesList.Contains(device.Key))
                                {
                                    var nodeAddress = (node.Node.SlaveModuleNr < 0) ? -1 : node.Node.SlaveModuleNr + 999;
                                    if (!this.SafetyAxesConnections.Contains(nodeAddress))
                                    {
                                        this.SafetyAxesConnections.Add(nodeAddress);
                                    }
                                }
                            }
                        }
                    }
                    else if (slaveNode.Device == "Axis")
                    {
                        // For a single axis, siblings whose safety list names this node's key add
                        // their addresses, computed in the same way.
                        foreach (var node in slaveNode.Parent.Children)
                        {
                            if (node.Node.SafetyAxesList.Contains(slaveNode.Node.Key))
                            {
                                var nodeAddress = (node.Node.SlaveModuleNr < 0) ? -1 : node.Node.SlaveModuleNr + 999;
                                if (!this.SafetyAxesConnections.Contains(nodeAddress))
                                {
                                    this.SafetyAxesConnections.Add(nodeAddress);
                                }
                            }
                        }
                    }
                }

                public IEtherCATConfiguration EtherCATConfig { get; private set; }

                public bool HasStationAddress { get; private set; }

                /// <summary>
                /// Derived from the slave number whatever HasStationAddress says. For example,
                /// slave 0 gives 999, slave 5 gives 1004 and a negative slave gives -1.
                /// </summary>
                public int StationAddress => (this.SlaveNo >= 0) ? (this.SlaveNo + 999) : -1;

                public bool HasENN { get; private set; }

                public int ENN { get; private set; }

                public bool IsMultiDevice { get; private set; }

                public bool IsAxis { get; private set; }

                public string STXSupportClass { get; private set; }

                /// <summary>
                /// Orders by master first, then by station address.
                /// </summary>
                public int CompareTo(IEtherCATModule other)
                {
                    var result = ((IComparable<IBusMaster>)this.Master).CompareTo(other.Master);
                    if (result == 0)
                    {
                        result = this.StationAddress.CompareTo(other.StationAddress);
                    }
                    return result;
                }

                public bool IsMdp { get; private set; }

                public IList<IEtherCATConfiguration> ModuleEtherCATConfigs { get; }

                public IList<int> SafetyAxesConnections { get; }

                /// <summary>
                /// Looks up the module data again and resets IsMultiDevice and HasStationAddress
                /// from it. The node itself gives a device at module index 0 if it has a device ID
                /// and is physical; descendants with device IDs give devices at ChildIndex + 1.
                /// </summary>
                private IEnumerable<IDevice> GetDevices(NavigationNode navNode, IDictionary<string, IAxis> axMap)
                {
                    var id = navNode.Node.ID;
                    var moduleData = ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByID(id);
                    this.IsMultiDevice = navNode.Node.MultipleAxisParameters.HasValues();
                    var isCombi = (moduleData != null) && moduleData.IsCombiDevice;
                    this.HasStationAddress = !isCombi;
                    var data = new List<IDevice>();
                    if (navNode.DeviceID >= 0)
                    {
                        try
                        {
                            var device = new EtherCATDevice(this, navNode, 0, axMap, isCombi);
                            if (AxisType.IsPhysicalDevice(device))
                            {
                                data.Add(device);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Descendants of "M702" and "M710" nodes become generic EtherCAT modules; all
                    // others become EtherCAT devices tied to the axis map.
                    var isGenericEcDevice = Equals(id, ID_GENERIC_ETHERCAT_DEVICE) || Equals(id, ID_JX4_BN_EC);
                    var slaveModuleList = navNode.Descendants.Where(n => n.DeviceID >= 0).ToList();
                    foreach (var slaveModuleNode in slaveModuleList)
                    {
                        try
                        {
                            if (isGenericEcDevice)
                            {
                                data.Add(new EtherCATGenericModule(this, slaveModuleNode));
                            }
                            else
                            {
                                data.Add(new EtherCATDevice(this, slaveModuleNode, axMap, isCombi));
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    return data.AsReadOnly();
                }
            }

            /// <summary>
            /// The base constructor runs first, so every EtherCAT property is already set when the
            /// nested JX3 bus is built from all direct children.
            /// </summary>
            private class EtherCATGatewayToJx3 : EtherCATSlaveModule, IGateway
            {
                public EtherCATGatewayToJx3(IBusMaster busMaster, NavigationNode slaveNode, IHardwareConfiguration hardwareConfig, IDictionary<string, IAxis> axMap)
                    : base(busMaster, slaveNode, hardwareConfig, axMap)
                {
                    var childNodes = slaveNode.Children.ToList();
                    var jx3 = new BusMasterJx3Ultiwire(hardwareConfig, this, childNodes);
                    this.BusMasters = new List<IBusMaster> { jx3 };

                    // Writes each child's module code into that child's EtherCAT configuration as
                    // the module ident, but only for positive codes; zero or negative codes leave
                    // the ident unchanged.
                    foreach (var child in childNodes)
                    {
                        var id = child.Node.ID;
                        var moduleData = ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByID(id);
                        if (moduleData.ModuleCode > 0)
                        {
                            child.Node.EtherCATConfig.ModuleIdent = Convert.ToUInt32(moduleData.ModuleCode);
                        }
                    }
                }

                public IEnumerable<IBusMaster> BusMasters { get; private set; }
            }
        }

        private class ModuleCANopen
        {
            /// <summary>
            /// Every CANopen node becomes a CANopenSlaveModule; there are no gateway variants.
            /// </summary>
            public static IBusSlave Create(IBusMaster busMasterCANopen, NavigationNode canOpenNode, IHardwareConfiguration hardwareConfig)
            {
                var axesMap = GetAxesMap(hardwareConfig);
                var id = canOpenNode.Node.ID;
                return new CANopenSlaveModule(busMasterCANopen, canOpenNode, hardwareConfig, axesMap);
            }

            private class CANopenSlaveModule : SlaveModule, ICANopenModule
            {
                public CANopenSlaveModule(IBusMaster busMaster, NavigationNode slaveNode, IHardwareConfiguration hardwareConfig, IDictionary<string, IAxis> axMap)
                    : base(busMaster, slaveNode, axMap)
                {
                    // If GetDevices or the configuration lookup throws, the base device list stays
                    // and CANopenSlaveConfig remains null.
                    try
                    {
                        string id = slaveNode.Node.ID;
                        this.Devices = GetDevices(slaveNode, axMap);
                        this.CANopenSlaveConfig = slaveNode.Node.CANopenSlaveConfig;
                    }
                    catch (Exception)
                    {
                    }
                }

                /// <summary>
                /// Orders by master first, then by the CANopen node ID from the slave
                /// configuration.
                /// </summary>
                public int CompareTo(ICANopenModule other)
                {
                    var result = ((IComparable<IBusMaster>)this.Master).CompareTo(other.Master);
                    if (result == 0)
                    {
                        result = this.CANopenSlaveConfig.NodeID.CompareTo(other.CANopenSlaveConfig.NodeID);
                    }
                    return result;
                }

                /// <summary>
                /// Unlike the base version, only the node's own device is listed, at module index
                /// 0, if it has a device ID and is physical; descendants are not included.
                /// </summary>
                private IEnumerable<IDevice> GetDevices(NavigationNode navNode, IDictionary<string, IAxis> axMap)
                {
                    var id = navNode.Node.ID;
                    var moduleData = ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByID(id);
                    var data = new List<IDevice>();
                    if (navNode.DeviceID >= 0)
                    {
                        try
                        {
                            var device = new CANopenDevice(this, navNode, 0, axMap);
                            if (AxisType.IsPhysicalDevice(device))
                            {
                                data.Add(device);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    return data.AsReadOnly();
                }

                public ICANopenSlaveConfiguration CANopenSlaveConfig { get; }
            }

            private class CANopenDevice : AnyDevice, ICANopenDevice
            {
                /// <summary>
                /// Without an explicit module index, the device uses its sibling position plus one.
                /// </summary>
                internal CANopenDevice(IBusSlave slave, NavigationNode navNode, IDictionary<string, IAxis> axMap)
                    : this(slave, navNode, navNode.ChildIndex + 1, axMap)
                {
                }

                internal CANopenDevice(IBusSlave slave, NavigationNode navNode, int moduleIndex, IDictionary<string, IAxis> axMap)
                    : base(slave, navNode, moduleIndex)
                {
                    var axis = this.FindAxis(navNode, axMap);
                    this.NodeId = navNode.Node.CANopenSlaveConfig.NodeID;
                    // The device counts as simulated only when its key names a known axis that is
                    // a simulation axis.
                    this.IsSimulation = (axis != null) && axis.IsSimulationAxis;
                    this.ModuleIdent = 0;
                }

                public int NodeId { get; private set; }

                public bool IsSimulation { get; private set; }

                public uint ModuleIdent { get; private set; }

                /// <summary>
                /// Returns null for an empty key, an unknown key or any exception during lookup.
                /// </summary>
                private IAxis FindAxis(NavigationNode navNode, IDictionary<string, IAxis> axMap)
                {
                    IAxis axis = null;
                    try
                    {
                        var key = navNode.Node.Key;
                        axis = (string.IsNullOrEmpty(key) || !axMap.ContainsKey(key)) ? null : axMap[key];
                    }
                    catch
                    {
                    }
                    return axis;
                }
            }
        }

        private class ModulePCI
        {
            /// <summary>
            /// Every carrier-board node becomes a gateway that nests a JX6 bus.
            /// </summary>
            public static IBusSlave Create(IBusMaster pciBusMaster, NavigationNode pciNode, IHardwareConfiguration hardwareConfig)
            {
                var axMap = GetAxesMap(hardwareConfig);
                return new PciGatewayToJx6(pciBusMaster, pciNode, hardwareConfig, axMap);
            }

            private class PciIOModule : IOModule
            {
                public PciIOModule(IBusMaster busMaster, NavigationNode gatewayNode)
                    : base(busMaster, gatewayNode)
                {
                }
            }

            private class PciGatewayToJx6 : SlaveModule, IGateway
            {
                public PciGatewayToJx6(IBusMaster busMaster, NavigationNode gatewayNode, IHardwareConfiguration hardwareConfig, IDictionary<string, IAxis> axMap)
                    : base(busMaster, gatewayNode, axMap)
                {
                    var id = gatewayNode.Node.ID;
                    var moduleData = ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByID(id);
                    // The nested JX6 master takes the gateway's direct children as its slaves.
                    var jx6 = new BusMasterJx6(hardwareConfig, this, gatewayNode.Children);
                    this.BusMasters = new List<IBusMaster> { jx6 };
                }

                public IEnumerable<IBusMaster> BusMasters { get; private set; }
            }
        }

        private class ModuleJX3Eth
        {
            /// <summary>
            /// Three outcomes: a node with controller data becomes either a gateway or a plain
            /// Ethernet module depending on its ControllerID; a node whose key names a configured
            /// axis becomes an EthernetAxis; anything else gives null.
            /// </summary>
            public static IBusSlave Create(IBusMaster jx3EthBusMaster, NavigationNode jx3EthNode, IHardwareConfiguration hardwareConfig)
            {
                IBusSlave ethBusSlave = null;
                if (jx3EthNode.Node.CData != null)
                {
                    ethBusSlave = (jx3EthNode.Node.CData.ControllerID == 23) ?
                        new EthernetGateway(hardwareConfig, jx3EthBusMaster, jx3EthNode) :
                        new EthernetModule(jx3EthBusMaster, jx3EthNode);
                }
                else if (!string.IsNullOrEmpty(jx3EthNode.Node.Key))
                {
                    var axisName = jx3EthNode.Node.Key;
                    var axis = hardwareConfig.GetAxisByName(axisName);
                    if (axis != null)
                    {
                        ethBusSlave = new EthernetAxis(jx3EthBusMaster, jx3EthNode, axis);
                    }
                }
                return ethBusSlave;
            }

            /// <summary>
            /// Ethernet slaves are network nodes as well as bus slaves, so GetBusNodes can list
            /// them beside the main controller.
            /// </summary>
            private abstract class EthernetSlaveBase : NetworkNodeBase, IBusSlave
            {
                protected EthernetSlaveBase(NavigationNode navNode)
                    : base(navNode)
                {
                    this.IsSimulation = false;

                    var hw = ServiceProvider.Get<IHardwareService>().HardwareData;
                    var moduleData = hw.GetModuleByID(navNode.Node.ID);
                    this.ModuleCode = (moduleData == null) ? -1 : moduleData.ModuleCode;
                    // An unknown module gives ModuleCode -1 and ModuleGroup 0.
                    this.ModuleGroup = (moduleData == null) ? 0 : moduleData.ModuleGroup;

                    this.Uid = navNode.Node.UID;
                    this.OsVersion = "0.0.0.00";
                    // The node's resolved device ID, which is -1 when the hardware data needs
                    // none.
                    this.DeviceId = navNode.DeviceID;
                }

                public int ModuleCode { get; private set; }

                public uint ModuleGroup { get; private set; }

                public bool IsSimulation { get; protected set; }

                public string ProductName { get; protected set; }

                public string UserName { get; protected set; }

                public string OsVersion { get; protected set; }

                public BusType BusType => BusType.ETHERNET;

                public int DeviceId { get; private set; }

                public IBusMaster Master { get; protected set; }

                public int SlaveNo { get; protected set; }

                public IEnumerable<IDevice> Devices { get; protected set; }

                /// <summary>
                /// Compares only the masters, so all slaves of one master compare as equal.
                /// </summary>
                public int CompareTo(IBusSlave other)
                {
                    return ((IComparable<IBusMaster>)this.Master).CompareTo(other.Master);
                }

                public override string ToString()
                {
                    // Shows the controller type's display name and the connection parameters.
                    return string.Format("{0} - {1}", this.ControllerType.DisplayName, this.ConnectionParam);
                }
            }

            /// <summary>
            /// Takes its identity and connection from the configured axis rather than from the
            /// node. It always has slave number 2 and exactly one device.
            /// </summary>
            private class EthernetAxis : EthernetSlaveBase
            {
                public EthernetAxis(IBusMaster busMaster, NavigationNode navNode, IAxis ethAxis)
                    : base(navNode)
                {
                    this.Name = ethAxis.Name;
                    this.ModuleType = ethAxis.AxisType;
                    this.ModuleFamily = ethAxis.Info.ModuleFamily;
                    this.BusNodeID = navNode.GNN;
                    this.ConnectionParam = CreateConnectionParameter(ethAxis);
                    this.ControllerType = ControllerType.Get(ethAxis.EthernetType);
                    this.ProductName = ethAxis.AxisType;
                    this.Master = busMaster;
                    this.SlaveNo = 2;
                    this.Devices = new[] { new AxisDevice(this, ethAxis, navNode.DeviceID) };
                    this.IsSimulation = ethAxis.IsSimulationAxis;
                }

                private static JetConnectionParam CreateConnectionParameter(IAxis ethAxis)
                {
                    // The IP string is converted with IPHelper.ToIP, and the connection parameters
                    // come from a new EthernetController built from the axis's Ethernet type,
                    // address and timeout.
                    var controller = new EthernetController(ethAxis.EthernetType, IPHelper.ToIP(ethAxis.IPAddress), ethAxis.Timeout);
                    return controller.ConnectionParam;
                }

                /// <summary>
                /// A device that forwards almost every member to the wrapped axis. It always has
                /// module index 0 and the device ID given by its owner.
                /// </summary>
                private class AxisDevice : HardwareTreeHelper.DeviceBase
                {
                    private readonly IAxis axis;

                    public AxisDevice(IBusSlave slave, IAxis axis, int deviceId)
                        : base(slave)
                    {
                        this.axis = axis;
                        this.Name = axis.Name;
                        this.ModuleType = axis.AxisType;
                        this.ModuleFamily = axis.ModuleFamily;
                        this.ModuleIndex = 0;
                        this.DeviceID = deviceId;
                    }

                    public string AxisType => this.axis.AxisType;

                    public string Version => this.axis.Version;

                    public int ObjectNumber => this.axis.ObjectNumber;

                    public int BoardNumber => this.axis.BoardNumber;

                    public int ModuleNumber => this.axis.ModuleNumber;

                    public int SlaveNumber => this.axis.SlaveNumber;

                    public string IPAddress => this.axis.IPAddress;

                    public int Port => this.axis.Port;

                    public int EthernetType => this.axis.EthernetType;

                    public bool IsEthernetAxis => this.axis.IsEthernetAxis;

                    public bool IsSimulationAxis => this.axis.IsSimulationAxis;

                    public bool IsLinear => this.axis.IsLinear;

                    public bool IsRotatory => this.axis.IsRotatory;

                    public bool IsNormal => this.axis.IsNormal;

                    public bool IsModulo => this.axis.IsModulo;

                    public string Direction => this.axis.Direction;

                    public int UnitPosition => this.axis.UnitPosition;

                    public int UnitSpeed => this.axis.UnitSpeed;

                    public int UnitAcceleration => this.axis.UnitAcceleration;

                    public int UnitJerk => this.axis.UnitJerk;

                    public int UnitSpeedSpecifiedIn => this.axis.UnitSpeedSpecifiedIn;

                    public int UnitAccelerationSpecifiedIn => this.axis.UnitAccelerationSpecifiedIn;

                    public bool Verified => this.axis.Verified;

                    public Solnolia.Common.Hardware.AxisType Info => this.axis.Info;

                    public string GetRemoteFilePath(ControllerType controllerType)
                    {
                        return this.axis.GetRemoteFilePath(controllerType);
                    }
                }
            }

            /// <summary>
            /// A controller reached over Ethernet. It has no devices and slave number -1 unless a
            /// subclass sets them.
            /// </summary>
            private class EthernetModule : EthernetSlaveBase
            {
                public EthernetModule(IBusMaster busMaster, NavigationNode navNode)
                    : base(navNode)
                {
                    var node = navNode.Node;
                    this.Name = node.BusNodeName;
                    this.ModuleType = node.Name;
                    this.ModuleFamily = node.Name;
                    this.BusNodeID = navNode.GNN;
                    this.ConnectionParam = CreateConnectionParameter(node.CData);
                    this.ControllerType = ControllerType.Get(node.CData.ControllerID);
                    this.ProductName = node.Name;
                    this.Master = busMaster;
                    this.SlaveNo = -1;
                    this.Devices = new List<IDevice>();
                }

                private JetConnectionParam CreateConnectionParameter(ControllerData cData)
                {
                    int iPort = 0;
                    // A missing or non-numeric port gives port 0.
                    if (!int.TryParse(cData.EthernetPortnumber, out iPort))
                    {
                        iPort = 0;
                    }
                    return new JetConnectionParam.Ethernet(cData.ControllerID, IPHelper.ToIP(cData.EthernetIPAddress), iPort, cData.EthernetTimeout, cData.TryTCP, cData.OldProtocol);
                }
            }

            /// <summary>
            /// Adds a JX3 bus below an Ethernet controller whose ControllerID is the one
            /// ModuleJX3Eth.Create routes here.
            /// </summary>
            private class EthernetGateway : EthernetModule, IGateway
            {
                public EthernetGateway(IHardwareConfiguration hardwareConfig, IBusMaster busMaster, NavigationNode navNode)
                    : base(busMaster, navNode)
                {
                    var node = navNode.Node;
                    var busMasters = new List<IBusMaster>();

                    if (node.CData.ControllerID == 23)
                    {
                        // A virtual setup node marks the gateway as simulated.
                        this.IsSimulation = node.VirtualSetup;

                        // Children with an IO module number of zero or more are taken in ascending
                        // number order, for example 3, 1, 2 become 1, 2, 3.
                        var jx3NodesList = navNode.Children.Where(n => n.Node.IOModuleNr >= 0).OrderBy(n => n.Node.IOModuleNr);
                        var jx3Nodes = jx3NodesList.ToList();
                        if (jx3Nodes.Any())
                        {
                            var jx3 = new BusMasterJx3Ultiwire(hardwareConfig, this, jx3Nodes);
                            busMasters.Add(jx3);
                            // The JX3 slaves' devices are flattened into the gateway's own list,
                            // so FindDevice and GetBusNodes callers reach them without walking the
                            // nested bus.
                            this.Devices = jx3.Slaves.Select(s => s.Devices).ToList().SelectMany(devices => devices).ToList();
                        }
                    }
                    // With no JX3 children, the gateway keeps an empty bus-master list and the
                    // empty device list from EthernetModule.
                    this.BusMasters = busMasters.AsReadOnly();
                }

                public IEnumerable<IBusMaster> BusMasters { get; private set; }
            }
        }

        private abstract class DeviceBase : IDevice
        {
            protected DeviceBase(IBusSlave slave)
            {
                this.Slave = slave;
            }

            public IBusSlave Slave { get; private set; }

            public string Name { get; protected set; }

            public string ModuleType { get; protected set; }

            public string ModuleFamily { get; protected set; }

            public int Uid { get; }

            public int ModuleIndex { get; protected set; }

            public int DeviceID { get; protected set; }

            public string UserName { get; protected set; }

            public string STXSupportClass { get; protected set; }

            /// <summary>
            /// Orders by device ID, then by name with ordinal comparison. For example, two devices
            /// with ID 3 named "A" and "B" sort "A" first.
            /// </summary>
            public int CompareTo(IDevice other)
            {
                var result = this.DeviceID.CompareTo(other.DeviceID);
                if (result == 0)
                {
                    result = string.Compare(this.Name, other.Name, StringComparison.Ordinal);
                }
                return result;
            }

            public override string ToString()
            {
                // For example "X1 (Servo) DeviceID=5 ModuleIndex=2".
                return $"{this.Name} ({this.ModuleType}) DeviceID={this.DeviceID} ModuleIndex={this.ModuleIndex}";
            }
        }

        private class AnyDevice : DeviceBase
        {
            /// <summary>
            /// The default module index is the sibling position plus one, so the first child gets
            /// 1.
            /// </summary>
            internal AnyDevice(IBusSlave slave, NavigationNode navNode)
                : this(slave, navNode, navNode.ChildIndex + 1)
            {
            }

            internal AnyDevice(IBusSlave slave, NavigationNode navNode, int moduleIndex)
                : base(slave)
            {
                var busNode = navNode.Node;
                // A null node or an unknown module ID returns early and leaves the device with
                // default values. No exception is thrown, so callers still add the device.
                if (busNode == null)
                {
                    return;
                }
                var hw = ServiceProvider.Get<IHardwareService>().HardwareData;
                var moduleData = hw.GetModuleByID(busNode.ID);

                if (moduleData == null)
                {
                    return;
                }

                // The node key, such as an axis name, wins over the module's node name when it is
                // set.
                this.Name = string.IsNullOrEmpty(busNode.Key) ? busNode.Name : busNode.Key;
                this.ModuleType = moduleData.Name;
                this.ModuleFamily = moduleData.DeviceType;
                this.ModuleIndex = moduleIndex;
                this.DeviceID = busNode.DeviceID;
                this.UserName = navNode.UserName;
                this.STXSupportClass = moduleData.STXSupportClass;
            }
        }

        private class EtherCATDevice : AnyDevice, IEtherCATDevice
        {
            internal EtherCATDevice(IBusSlave slave, NavigationNode navNode, IDictionary<string, IAxis> axMap, bool hasStationAddress)
                : this(slave, navNode, navNode.ChildIndex + 1, axMap, hasStationAddress)
            {
            }

            internal EtherCATDevice(IBusSlave slave, NavigationNode navNode, int moduleIndex, IDictionary<string, IAxis> axMap, bool hasStationAddress)
                : base(slave, navNode, moduleIndex)
            {
                this.HasStationAddress = hasStationAddress;
                var axis = this.FindAxis(navNode, axMap);
                this.IsSimulation = (axis != null) && axis.IsSimulationAxis;
                // A station address exists only when an axis is found, its slave number is not -1
                // and the flag passed in is true. For example, slave 5 gives 1004; otherwise the
                // result is -1.
                this.StationAddress = ((axis != null) && (axis.SlaveNumber != -1)) && hasStationAddress ? (axis.SlaveNumber + 999) : -1;
                if (Equals(navNode.Node.ID, "M701"))
                {
                    // "M701" devices report "BNEC" as module family instead of the module's device
                    // type.
                    this.ModuleFamily = "BNEC";
                }
                this.ModuleIdent = 0;
                this.VendorId = 0;
                this.ProductCode = 0;
            }

            public uint VendorId { get; }

            public uint ProductCode { get; }

            public uint RevisionNo { get; }

            public bool HasStationAddress { get; private set; }

            public int StationAddress { get; private set; }

            public bool IsSimulation { get; private set; }

            public uint ModuleIdent { get; private set; }

            public IList<IECatSubModuleView> ECatSubModulViews { get; }

            private IAxis FindAxis(NavigationNode navNode, IDictionary<string, IAxis> axMap)
            {
                IAxis axis = null;
                try
                {
                    var key = navNode.Node.Key;
                    axis = (string.IsNullOrEmpty(key) || !axMap.ContainsKey(key)) ? null : axMap[key];
                }
                catch
                {
                }
                return axis;
            }
        }

        /// <summary>
        /// A child of a generic EtherCAT device. It has no station address and is never simulated,
        /// and it takes its module ident from the node's EtherCAT configuration.
        /// </summary>
        private class EtherCATGenericModule : AnyDevice, IEtherCATDevice
        {
            internal EtherCATGenericModule(IBusSlave slave, NavigationNode navNode)
                : this(slave, navNode, navNode.ChildIndex + 1)
            {
            }

            internal EtherCATGenericModule(IBusSlave slave, NavigationNode navNode, int moduleIndex)
                : base(slave, navNode, moduleIndex)
            {
                this.ECatSubModulViews = new List<IECatSubModuleView>();
                this.HasStationAddress = false;
                this.IsSimulation = false;
                this.StationAddress = -1;
                this.ModuleIdent = navNode.Node.EtherCATConfig.ModuleIdent;
                this.VendorId = 0;
                this.ProductCode = 0;
            }

            public uint VendorId { get; }

            public uint ProductCode { get; }

            public uint RevisionNo { get; }

            public bool HasStationAddress { get; private set; }

            public int StationAddress { get; private set; }

            public bool IsSimulation { get; private set; }

            public uint ModuleIdent { get; private set; }

            public IList<IECatSubModuleView> ECatSubModulViews { get; }
        }

        /// <summary>
        /// Wraps one HardwareNode with its parent, its position among siblings and the roles and
        /// device ID looked up from the hardware data. Building one wraps its entire subtree at
        /// once.
        /// </summary>
        private class NavigationNode
        {
            public NavigationNode(NavigationNode parent, HardwareNode node, int childIndex)
            {
                this.Parent = parent;
                this.Node = node;
                this.ChildIndex = childIndex;
                this.InitFromXml();
                // Must follow InitFromXml, which sets Device. Axis devices use the node key as
                // their user name, other devices use the node's user name, and null becomes "".
                var userName = Equals(this.Device, "Axis") ? node.Key : node.UserName;
                this.UserName = userName ?? "";
            }

            private void InitFromXml()
            {
                var hw = ServiceProvider.Get<IHardwareService>().HardwareData;
                // IDs starting with "C" are controllers; they take no bus-master or bus-slave role
                // and have an empty device type.
                if (this.Node.ID.StartsWith("C"))
                {
                    var cData = hw.GetControllerByID(this.Node.ID);
                    this.BusMaster = BusType.NOT_SET;
                    this.BusSlave = BusType.NOT_SET;
                    this.Device = string.Empty;
                }
                else
                {
                    var mData = ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByID(this.Node.ID);
                    // An ID unknown to the module data gives NOT_SET roles and an empty device
                    // type, so the node is treated as a plain module.
                    this.BusMaster = mData == null ? BusType.NOT_SET : mData.BusMaster;
                    this.BusSlave = mData == null ? BusType.NOT_SET : mData.BusSlave;
                    this.Device = mData == null ? string.Empty : mData.DeviceType;
                }
                // Only IDs that the hardware data says need a device ID keep the node's value; the
                // rest get -1, which every DeviceID >= 0 filter in this class relies on.
                this.DeviceID = hw.RequiresDeviceId(this.Node.ID) ? this.Node.DeviceID : -1;

                int gnn = -1;
                // Only top-level nodes get a GNN. The main-controller pattern gives 0, a numeric
                // BusNodeID such as "3" gives 3, and a non-numeric one gives -1. Child nodes
                // always get -1.
                if (this.Parent == null)
                {
                    if ((this.Node.CData == null) && string.IsNullOrEmpty(this.Node.Key))
                    {
                        gnn = 0;
                    }
                    else if (!int.TryParse(this.Node.BusNodeID, out gnn))
                    {
                        gnn = -1;
                    }
                }
                this.GNN = gnn;

                // Children are wrapped here, recursively, with their sibling index 0, 1, 2 and so
                // on. Children is assigned before Descendants is computed from it.
                var childNodes = this.Node.ArrChildNodes.Select((t, idx) => new NavigationNode(this, t, idx)).ToList();
                this.Children = childNodes.AsReadOnly();
                // Each node keeps its own pre-order list, so a node at depth d appears in the
                // descendant lists of all d of its ancestors.
                this.Descendants = GetDescendants(this);
            }

            /// <summary>
            /// Pre-order walk: each child is followed by its own descendants before the next
            /// sibling.
            /// </summary>
            private static IEnumerable<NavigationNode> GetDescendants(NavigationNode navNode)
            {
                var data = new List<NavigationNode>();
                foreach (var child in navNode.Children)
                {
                    data.Add(child);
                    data.AddRange(GetDescendants(child));
                }
                return data.AsReadOnly();
            }

            public string UserName { get; private set; }

            public NavigationNode Parent { get; private set; }

            public IEnumerable<NavigationNode> Children { get; private set; }

            public IEnumerable<NavigationNode> Descendants { get; private set; }

            public HardwareNode Node { get; private set; }

            public int ChildIndex { get; private set; }

            public BusType BusMaster { get; private set; }

            public BusType BusSlave { get; private set; }

            public string Device { get; private set; }

            public int DeviceID { get; set; }

            public int GNN { get; set; }
        }
    }
}
