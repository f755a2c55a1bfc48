/*
 * Swaps the controller, an axis module or a multiple-axis module in a hardware configuration tree,
 * and keeps the tree view, the hardware configuration objects and the open MDI windows in step.
 * Each change method first uses the highlighted node in _nodeHilight. If nothing is highlighted,
 * it walks from the project node (project name, a space and ResSystem) to the configuration node
 * and looks for the node there. It then edits NodeTag and HardwareNode data, asks _hwmClient for
 * catalog and controller data, and moves MDI window titles from the old tree path to the new one.
 * ChangeControllerTo edits the controller node in place when both controllers list each other as
 * compatible; otherwise it deletes the node and rebuilds the configuration, carrying axes, bus
 * node IDs and Ethernet settings across. Helper methods move replaced modules into an old-modules
 * folder, remove Ethernet axes, toggle a project's modified marker and ping a list of addresses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Hardware;

namespace FenvoDor.ViewClasses
{
    public partial class HardwareManagerView : Form, IProgressHandler
    {
        /// <summary>
        /// ChangeControllerTo
        /// </summary>
        public void ChangeControllerTo
        (
            string strPrj,
            string strConfig,
            Controller 
            oldController,
            Controller 
            newController, 
            ControllerData currentCData,
            string product,
            bool bSetIPAddress,
            bool bCheckCompatibility,
            bool bCopyOldModules,
            bool bRescueAxes
        )
        {
            // Alternative-Approach !?
            TreeNode selectedNode = _nodeHilight;
            // _nodeHilight is the first choice. The controller node is searched by project and
            // configuration name only when nothing is highlighted.
            if (selectedNode == null)
            {
                // Search expanded TreeNodes
                var strSearch = strPrj + " " + _treeViewCore.ResSystem;
                // The project node is matched by its full text, which is the project name, a space
                // and ResSystem.
                var projectNode = _hwmClient.FindTreeNode(strSearch, HardwareManagerTreeView.Nodes, false, false, false);
                if (projectNode != null)
                {
                    var hwConfigNode = _hwmClient.FindTreeNode(strConfig, projectNode.Nodes, false, false, false);
                    if (hwConfigNode != null)
                    {
                        // The controller node is taken as the first child three levels below the
                        // configuration node. If any level is missing, selectedNode stays null and
                        // neither branch below does anything. cData then stays null, so the method
                        // returns with no change.
                        var hwConfigChildNode = hwConfigNode.FirstNode?.FirstNode?.FirstNode;
                        if (hwConfigChildNode != null)
                        {
                            selectedNode = hwConfigChildNode;
                        }
                    }
                }
            }

            // cData holds the controller data fetched for the new controller. It stays null unless
            // a branch finds that data, and only a non-null cData is copied into currentCData at
            // the end.
            ControllerData cData = null;
            // Catalog entries for both controllers are looked up by ID. The OPC UA server flags
            // and MotionControlAtCPU used later come from these two objects.
            var xmlControllerNew = _hwmClient.GetXMLControllerDataFromID(newController.ID);
            var xmlControllerOld = _hwmClient.GetXMLControllerDataFromID(oldController.ID);
            // Changing the Controller is only possible if the the old and the new Controller are compatible
            if (ControllersCompatible(oldController, newController) && bCheckCompatibility && oldController.ID != newController.ID)
            {
                // This in-place branch runs only when the controllers list each other as
                // compatible, the caller asked for the check and the IDs differ. Every other case,
                // including a request for the same ID, takes the rebuild branch further down.
                if (xmlControllerNew != null && selectedNode != null)
                {
                    var controllerNode = selectedNode;
                    if (controllerNode.Tag != null)
                    {
                        // The path is read before the node is renamed, so MDI windows can later be
                        // moved from the old path to the new one.
                        var strOldControllerPath = _treeViewCore.GetTreeNodePath(controllerNode);
                        // FindConfigTag supplies the project and configuration names that every
                        // _hwmClient call in this branch uses.
                        var configTag = FindConfigTag(controllerNode);
                        if (configTag != null)
                        {
                            if (controllerNode.Tag is NodeTag nodeTag)
                            {
                                // The existing tree node and its HardwareNode are kept and only
                                // re-pointed to the new controller's ID and name, so nodes below
                                // the controller stay where they are.
                                nodeTag.HardwareNode.ID = newController.ID;
                                nodeTag.HardwareNode.Name = newController.Name;
                                nodeTag.ControllerObject = newController;
                                nodeTag.Name = newController.Name;
                                controllerNode.Text = newController.Name;
                                // AdjustModules gets the new and old catalog entries together with
                                // the renamed node and its HardwareNode. It runs after the rename
                                // and before the controller data is fetched.
                                AdjustModules(xmlControllerNew, xmlControllerOld, controllerNode, nodeTag.HardwareNode);
                                cData = new ControllerData();
                                var strController = newController.Name;
                                // GetPossibleControllerData fills cData and reports success. The
                                // lookup tries the controller's Name first. If that fails and
                                // ArrJetSymNames has entries, it retries with the first one; for
                                // example, Name "A" with ArrJetSymNames ["B"] is looked up as "A",
                                // then as "B".
                                var gotControllerData = _hwmClient.GetPossibleControllerData(configTag.PrjName, configTag.ConfigName, strController, cData, false);
                                if (!gotControllerData && newController.ArrJetSymNames.Count > 0)
                                {
                                    strController = newController.ArrJetSymNames[0];
                                    gotControllerData = _hwmClient.GetPossibleControllerData(configTag.PrjName, configTag.ConfigName, strController, cData, false);
                                }
                                if (!gotControllerData)
                                {
                                    // Setting cData to null here keeps the final CopyData from
                                    // copying a partly filled object into currentCData.
                                    cData = null;
                                }
                                if (gotControllerData)
                                {
                                    var hardwareConfiguration = _hwmClient.GetHardwareConfiguration(configTag.PrjName, configTag.ConfigName);
                                    if (hardwareConfiguration != null)
                                    {
                                        // FillCData is given currentCData and the fetched cData.
                                        // The current NavNode is carried over before the new data
                                        // is stored on the configuration and passed to
                                        // SetController.
                                        FillCData(currentCData, cData);
                                        cData.NavNode = currentCData.NavNode;
                                        hardwareConfiguration.CData = cData;
                                        _hwmClient.SetController(configTag.PrjName, configTag.ConfigName, cData);
                                        // currentCData gets the new version at once; its other
                                        // fields are copied at the very end of the method.
                                        currentCData.Version = cData.Version;
                                        var strNewControllerPath = _treeViewCore.GetTreeNodePath(controllerNode);
                                        // Open CPU windows titled with the old controller path are
                                        // retitled with the new path.
                                        _hwmClient.AdjustMDIWindowTitle(strOldControllerPath, strNewControllerPath, "CPU", IntPtr.Zero);
                                        // In this branch _strNewControllerPath gets the CPU
                                        // suffix. The rebuild branch stores the plain controller
                                        // path instead.
                                        _strNewControllerPath = strNewControllerPath + "\\CPU";
                                        // Each Ethernet axis gets its bus node data filled again
                                        // from the catalog entry of its hardware ID, with
                                        // bCreateNewGNN false.
                                        foreach (var axis in hardwareConfiguration.AxesData)
                                        {
                                            if (axis.Ethernet)
                                            {
                                                AdjustEthernetAxis(strPrj, strConfig, axis, hardwareConfiguration, false);
                                            }
                                        }
                                        //there are axis_groups which have an other offset after renewing the controller, this offsets of the axes have to be recalculated
                                        foreach (var axisGroupData in hardwareConfiguration.AxesGroupData.Where(axisGroupData => !axisGroupData.IsMCGlobal))
                                        {
                                            // Only axis groups not marked IsMCGlobal are
                                            // recalculated, using the controller type from
                                            // currentCData.
                                            _hwmClient.RecalculateAxisGroupOffset(configTag.PrjName, configTag.ConfigName, currentCData.CtrlType, axisGroupData);
                                        }

                                        // VerifyAxes runs only after every Ethernet axis and every
                                        // group offset has been updated.
                                        _hwmClient.VerifyAxes(configTag.PrjName, configTag.ConfigName);
                                        // The first child HardwareNode of the controller is
                                        // reported with the new controller ID. This reads
                                        // ArrChildNodes[0], so the controller node must have at
                                        // least one child at this point.
                                        hardwareConfiguration.NotifyEthernetTypeChangedExternal(nodeTag.HardwareNode.ArrChildNodes[0].UID, hardwareConfiguration.CData.ControllerID);
                                        // If the old controller provided an OPC UA server and the new controller no OPC UA server the link from node to symbol must be deleted.
                                        if (!xmlControllerNew.OPCUAServer)
                                        {
                                            hardwareConfiguration.OPCUAServerData.Symbols.Clear();
                                            hardwareConfiguration.OPCUAServerData.Functions.Clear();
                                        }
                                    }
                                }
                            }
                            // If the old controller provided an OPC UA server and the new controller no client server connectivity the dependencies of the controller nodes to connectivity nodes must be removed.
                            if (xmlControllerOld.OPCUAServer && !xmlControllerNew.OPCUAServer)
                            {
                                // This block runs for every compatible change that reached a
                                // config tag, even when no controller data was found above.
                                // Connectivity nodes are removed from the controller's parent tree
                                // node.
                                _treeViewCore.RemoveConnectivityNodes(controllerNode.Parent);
                            }
                            // If the old controller provided no OPC UA server and the new controller a client server connectivity the dependencies of the controller nodes to connectivity nodes must be created.
                            // The OPCUAServer option must be ignored to handle this case correctly.
                            else if (!xmlControllerOld.OPCUAServer && xmlControllerNew.OPCUAServer)
                            {
                                // The configuration is fetched again because the earlier variable
                                // exists only in the data-found block. Both in-use flags are reset
                                // before the connectivity nodes are built from it.
                                var hardwareConfiguration = _hwmClient.GetHardwareConfiguration(configTag.PrjName, configTag.ConfigName);
                                if (hardwareConfiguration != null)
                                {
                                    hardwareConfiguration.OPCUAServerData.IsInUseServer = false;
                                    hardwareConfiguration.OPCUAServerData.IsInUseClient = false;
                                    _treeViewCore.CreateConnectivityNodes(controllerNode.Parent, hardwareConfiguration);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Rebuild branch. It runs when the controllers aren't mutually compatible, when
                // bCheckCompatibility is false or when both IDs are equal. The controller tree
                // node is deleted and a new configuration is created, and axis data is carried
                // over as bRescueAxes allows.
                if (selectedNode != null)
                {
                    var controllerNode = selectedNode;
                    // The parent is kept because controllerNode is deleted below. The rebuilt
                    // controller is later taken from networkNode's first child.
                    var networkNode = controllerNode.Parent;
                    var configTag = FindConfigTag(controllerNode);
                    if (configTag != null)
                    {
                        var hardwareConfiguration = _hwmClient.GetHardwareConfiguration(configTag.PrjName, configTag.ConfigName);
                        // copy all old modules to the trash can if needed
                        if (bCopyOldModules)
                        {
                            // Replaced modules are moved to the old-modules folder before the
                            // controller node and its modules are deleted.
                            CopyOldModulesToTrashCan(controllerNode, hardwareConfiguration, configTag.PrjName, configTag.ConfigName);
                        }
                        // not the fixed axes should be deleted but all
                        var lstAxesNames = new List<string>();
                        // lstAxesNames starts with the multiple-axis names the configuration
                        // reports. The loop below adds the child keys of every no-host node that
                        // has multiple-axis parameters, skipping empty keys and duplicates.
                        hardwareConfiguration.GetMultipleAxesNames(lstAxesNames);
                        var lstAxesOrder = new List<string>();
                        // The axis order is captured now, before anything is deleted, and is used
                        // later to sort rescued axis data.
                        hardwareConfiguration.GetAxesInOrder(lstAxesOrder);
                        // find multiple axes modules
                        var listHardwareNodesWithMultipleAxes = new List<HardwareNode>();
                        foreach (var hardwareNode in hardwareConfiguration.ArrNoHostNodes)
                        {
                            if (hardwareNode.MultipleAxisParameters.HasValues())
                            {
                                // These nodes are passed to CreateNewHardwareConfig together with
                                // the axis data.
                                listHardwareNodesWithMultipleAxes.Add(hardwareNode);
                                foreach (var axesNode in hardwareNode.ArrChildNodes)
                                {
                                    if (!string.IsNullOrEmpty(axesNode.Key))
                                    {
                                        if (!lstAxesNames.Contains(axesNode.Key))
                                        {
                                            lstAxesNames.Add(axesNode.Key);
                                        }
                                    }
                                }
                            }
                        }
                        // the fixed bus nodes will be removed when renewing the controller
                        // so all fixed axes have to be deleted in the HardwareConfiguration in advance

                        RemoveFixedAxes(configTag.PrjName, configTag.ConfigName, lstAxesNames);

                        if (!bRescueAxes)
                        {
                            // Axis windows are closed here only when the axes are discarded; with
                            // bRescueAxes they are not closed in this step.
                            CloseSystembusAxesMDIWindows(controllerNode, hardwareConfiguration);
                        }

                        // The old controller path must be read before DeleteNode removes the node.
                        // It is the source path for retitling windows later.
                        var strController = _treeViewCore.GetTreeNodePath(controllerNode);
                        // all axes ( fixed as well as unfixed ) are deleted in the treeview
                        _treeViewCore.DeleteNode(controllerNode, false, false, false);

                        // Ethernet axes are removed from the tree and from the configuration.
                        // Their bus node IDs come back keyed by node Key, so they can be written
                        // back after the rebuild.
                        var dictEtherNetBusNodeIDs = DeleteEthernetAxes(networkNode, hardwareConfiguration);

                        cData = new ControllerData();
                        var strControllerName = newController.Name;
                        // This uses the same name-then-first-ArrJetSymNames fallback as the
                        // in-place branch.
                        var gotControllerData = _hwmClient.GetPossibleControllerData(configTag.PrjName, configTag.ConfigName, strControllerName, cData, false);
                        if (!gotControllerData && newController.ArrJetSymNames.Count > 0)
                        {
                            strControllerName = newController.ArrJetSymNames[0];
                            gotControllerData = _hwmClient.GetPossibleControllerData(configTag.PrjName, configTag.ConfigName, strControllerName, cData, false);
                        }
                        if (!gotControllerData)
                        {
                            cData = null;
                        }
                        if (gotControllerData)
                        {
                            // Old no-host and motion control nodes are cleared only after new
                            // controller data was found. A failed lookup leaves them in the
                            // configuration, even though the controller tree node is already gone.
                            if (hardwareConfiguration.ArrNoHostNodes != null)
                            {
                                hardwareConfiguration.ArrNoHostNodes.Clear();
                            }
                            if (hardwareConfiguration.ArrMotionControlNodes != null)
                            {
                                hardwareConfiguration.ArrMotionControlNodes.Clear();
                            }
                            // controllerData is the configuration's current controller entry. It
                            // feeds FillCData here and supplies CtrlType for the group offsets
                            // later.
                            var controllerData = _hwmClient.GetHardwareConfigControllerData(configTag.PrjName, configTag.ConfigName);
                            if (controllerData != null)
                            {
                                FillCData(controllerData, cData);
                                if (controllerData.ControllerID == 38 || controllerData.ControllerID == 18 || cData.ControllerID == 76)
                                {
                                    cData.EthernetPortnumber = "default";
                                    cData.EthernetPortnumberPCOM = "default";
                                }
                                if (cData.ControllerID == 38 || cData.ControllerID == 18 || cData.ControllerID == 76)
                                {
                                    cData.EthernetIPAddress = "127.0.0.1";
                                    if (cData.ControllerID == 38 || cData.ControllerID == 76)
                                    {
                                        cData.EthernetPortnumber = "52010";
                                        cData.EthernetPortnumberPCOM = "50010";
                                    }
                                }
                                // This runs after the ID-based defaults, so an IP taken from
                                // currentCData wins over the loopback address.
                                if (bSetIPAddress)
                                {
                                    cData.EthernetIPAddress = currentCData.EthernetIPAddress;
                                }

                                // delete all default fixed axes and only copy the params from the old axes, if such are already set
                                var lstAxesData = _hwmClient.GetAllHardwareConfigAxisData(configTag.PrjName, configTag.ConfigName);
                                // Both lists are fetched after the fixed axes and the Ethernet
                                // axes were removed above.
                                var lstAxesGroupData = _hwmClient.GetAllHardwareConfigAxisGroupData(configTag.PrjName, configTag.ConfigName);
                                if (!bRescueAxes)
                                {
                                    // Without bRescueAxes, CreateNewHardwareConfig receives an
                                    // empty axis list. The axis group data is passed in either
                                    // case.
                                    lstAxesData.Clear();
                                }
                                else
                                {
                                    var compatibilityEtherCat = false;
                                    // sorting of axes is necessary because the treeview items of axes must be sorted in the same order like when loading later
                                    if (lstAxesData.Count > 0 && lstAxesData[0].Info.CompatibilityEtherCAT)
                                    {
                                        // Only the first axis's CompatibilityEtherCAT flag decides
                                        // this.
                                        compatibilityEtherCat = true;
                                    }
                                    if (lstAxesData.Count == lstAxesOrder.Count && !compatibilityEtherCat)
                                    {
                                        // Sorting happens only when the counts match and the list
                                        // isn't EtherCAT-compatible. For example, 4 axes and 4
                                        // ordered names are sorted, while 4 axes and 3 names keep
                                        // the fetched order.
                                        lstAxesData.Sort(new AxisDataComparer(lstAxesOrder));
                                    }
                                }
                                // set MotioncontrolAtCPU property; set it only if it is already "set" (not null),
                                // in other cases the new selected controller overrules the old behaviour
                                bool bMotionControlAtCPU = false;
                                if (xmlControllerOld != null)
                                {
                                    // A missing old catalog entry leaves bMotionControlAtCPU
                                    // false.
                                    bMotionControlAtCPU = xmlControllerOld.MotionControlAtCPU;
                                }
                                // call CreateNewHardwareConfig with the old axesdata ( OPC: also MultModules and AxesGroupData )
                                _treeViewCore.CreateNewHardwareConfig(configTag.PrjName, configTag.ConfigName, string.Empty, cData, lstAxesData, listHardwareNodesWithMultipleAxes, lstAxesGroupData, newController, false, bMotionControlAtCPU, _hwmClient.GetProjectPath(configTag.PrjName));
                                // from here on all axes fit to the new controller, all multiple axis modules are available, all OPC paragraphs are available maybe from an older version
                                // after deleting the old bus nodes and creating the new controller all axes are fixed and the information about sim and cn is not available
                                // simulation and connected are stored at the multiple axis params
                                // this information must be written to the axisdata
                                foreach (var axisName in lstAxesNames)
                                {
                                    // Each collected multiple-axis key is looked up again in the
                                    // rebuilt configuration. The found node's parent holds the
                                    // MultipleAxisParameters, which receive the axis's Simulation
                                    // and SlaveConnected values.
                                    var multipleAxesHwNode = hardwareConfiguration.FindHardwareNodeWithKey(axisName);
                                    if (multipleAxesHwNode != null)
                                    {
                                        List<HardwareNode> listHardwareNodes = new List<HardwareNode>();
                                        var hwNode = hardwareConfiguration.FindParentFromChild(multipleAxesHwNode, listHardwareNodes);
                                        if (hwNode != null)
                                        {
                                            var axis = hardwareConfiguration.FindAxis(axisName);
                                            if (axis != null)
                                            {
                                                hwNode.MultipleAxisParameters.Simulation = axis.Simulation;
                                                hwNode.MultipleAxisParameters.SlaveConnected = axis.SlaveConnected;
                                            }
                                        }
                                    }
                                }
                                // The controller is registered only after the configuration has
                                // been recreated and the axis flags copied.
                                _hwmClient.SetController(configTag.PrjName, configTag.ConfigName, cData);
                                currentCData.Version = cData.Version;
                                if (networkNode.Nodes.Count > 0)
                                {
                                    // The first node under the network node is taken as the new
                                    // controller node.
                                    var controller = networkNode.Nodes[0];
                                    if (controller != null)
                                    {
                                        var strNewControllerPath = _treeViewCore.GetTreeNodePath(controller);
                                        _hwmClient.AdjustMDIWindowTitle(strController, strNewControllerPath, "CPU", IntPtr.Zero);
                                        if (!string.IsNullOrEmpty(cData.ProductName))
                                        {
                                            // When a product name exists, the controller's tree
                                            // text in the path is replaced by it; for example,
                                            // "P\Net\Ctrl1" with text "Ctrl1" and product "X"
                                            // becomes "P\Net\X". Replace changes every occurrence
                                            // of that text in the path.
                                            strNewControllerPath = strNewControllerPath.Replace(controller.Text, cData.ProductName);
                                        }
                                        _strNewControllerPath = strNewControllerPath;
                                        // The new controller node is highlighted through the
                                        // stored path.
                                        HilightTreeNode(strNewControllerPath);
                                    }
                                }
                                if (hardwareConfiguration != null)
                                {
                                    foreach (var axisData in hardwareConfiguration.AxesData)
                                    {
                                        if (axisData.Ethernet)
                                        {
                                            // Each Ethernet axis is refilled with bus node data.
                                            // If a hardware node with the axis's name exists and
                                            // its Key is in the map from DeleteEthernetAxes, its
                                            // saved BusNodeID is written back.
                                            AdjustEthernetAxis(strPrj, strConfig, axisData, hardwareConfiguration, false);
                                            var hwNodeEthernetAxis = hardwareConfiguration.FindHardwareNodeWithKey(axisData.Name);
                                            if (hwNodeEthernetAxis != null && dictEtherNetBusNodeIDs.ContainsKey(hwNodeEthernetAxis.Key))
                                            {
                                                hwNodeEthernetAxis.BusNodeID = dictEtherNetBusNodeIDs[hwNodeEthernetAxis.Key];
                                            }
                                        }
                                    }
                                    //there are axis_groups which have an other offset after renewing the controller, this offsets of the axes have to be recalculated
                                    foreach (var axisGroupData in hardwareConfiguration.AxesGroupData.Where(axisGroupData => !axisGroupData.IsMCGlobal))
                                    {
                                        // This uses controllerData.CtrlType, the configuration's
                                        // controller entry, where the in-place branch uses
                                        // currentCData.
                                        _hwmClient.RecalculateAxisGroupOffset(configTag.PrjName, configTag.ConfigName, controllerData.CtrlType, axisGroupData);
                                    }
                                    // Verification runs only after all offsets are recalculated.
                                    _hwmClient.VerifyAxes(configTag.PrjName, configTag.ConfigName);
                                    // remove the old MultAxes, because the HWNode stays in the HardwareConfiguration with the old ID
                                    hardwareConfiguration.RemoveMultipleAxesNodes();
                                    // If the new controller provides no OPC UA server the links from axis to OPC UA symbol must be removed.
                                    if (xmlControllerNew != null && !xmlControllerNew.OPCUAServer)
                                    {
                                        hardwareConfiguration.OPCUAServerData.Symbols.Clear();
                                    }
                                }
                            }
                        }
                        // This and the steps below run even when no controller data was found for
                        // the new controller.
                        networkNode.ExpandAll();
                        // at the axes treenodes are sorted to have the right sequence also in the file
                        _treeViewCore.SortSystembusAxesParent(selectedNode, configTag.PrjName, configTag.ConfigName, hardwareConfiguration);
                        // Each no-host hardware node whose Key names an axis becomes that axis's
                        // NavNode again, so the axes refer to the rebuilt nodes.
                        foreach (var hwNode in hardwareConfiguration.ArrNoHostNodes)
                        {
                            var axis = hardwareConfiguration.FindAxis(hwNode.Key);
                            if (axis != null)
                            {
                                axis.NavNode = hwNode;
                            }
                        }

                        // check whether all are still fine
                        hardwareConfiguration.CheckConsistency();
                    }
                }
            }
            // copy data
            if (currentCData != null && cData != null)
            {
                // currentCData is only overwritten when one of the branches found data for the new
                // controller.
                currentCData.CopyData(cData);
            }
        }

        /// <summary>
        /// Closes the MDI window of every configuration axis whose key is found below
        /// controllerNode. Axes with no tree node, an empty path or a tag that isn't a NodeTag are
        /// skipped.
        /// </summary>
        public void CloseSystembusAxesMDIWindows(TreeNode controllerNode, IHardwareConfiguration hwConfig)
        {
            foreach (var axis in hwConfig.GetAxisList())
            {
                var childNode = _treeViewCore.FindTreeNodeWithKey(axis.Name, controllerNode.Nodes, true);
                if (childNode != null)
                {
                    var strPath = _treeViewCore.GetTreeNodePath(childNode);
                    if (!string.IsNullOrEmpty(strPath))
                    {
                        if (childNode.Tag is NodeTag nodeTag)
                        {
                            _hwmClient.CloseMDIWindow(strPath, false, nodeTag.HardwareNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds an axis's tree node by name under the configuration node and lets _hwmClient fill
        /// its bus node data from the catalog entry of the node's hardware ID. If the project node,
        /// configuration node, axis node, tag, hardware node or catalog entry is missing, it
        /// returns with no change. Both callers in this class pass bCreateNewGNN as false.
        /// </summary>
        void AdjustEthernetAxis(string strPrj, string strConfig, AxisData axisData, HardwareConfiguration hwConfig, bool bCreateNewGNN)
        {
            var strSearch = strPrj + " " + _treeViewCore.ResSystem;
            var projectNode = _hwmClient.FindTreeNode(strSearch, HardwareManagerTreeView.Nodes, false, false, false);
            if (projectNode != null)
            {
                var hwConfigNode = _hwmClient.FindTreeNode(strConfig, projectNode.Nodes, false, false, false);
                if (hwConfigNode != null)
                {
                    var foundNode = _treeViewCore.FindTreeNodeWithKey(axisData.Name, hwConfigNode.Nodes, true);
                    if (foundNode != null)
                    {
                        if (foundNode.Tag is NodeTag nodeTag)
                        {
                            if (nodeTag.HardwareNode != null)
                            {
                                var xmlControllerData = _hwmClient.GetXMLControllerDataFromID(nodeTag.HardwareNode.ID);
                                if (xmlControllerData != null)
                                {
                                    _hwmClient.FillBusNodeData(xmlControllerData, hwConfig, nodeTag.HardwareNode, bCreateNewGNN);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes every Axis-kind node from the direct children of networkNode and from the
        /// configuration's hardware node list, closing their windows and notifying the
        /// configuration. It returns each removed hardware node's Key mapped to its BusNodeID, for
        /// example "Axis1" to "5", which ChangeControllerTo writes back after the rebuild.
        /// </summary>
        IDictionary<string, string> DeleteEthernetAxes(TreeNode networkNode, HardwareConfiguration hwConfig)
        {
            // The NodeID of BusNodes will be overwritten when new controller is selected, therefore it has to be saved intermediately and recreated later on.
            var etherNetBusNodeIDs = new Dictionary<string, string>();
            // First remove all eternet axes by iterating backwards through the TreeView
            for (int i = networkNode.Nodes.Count - 1; i >= 0; i--)
            {
                // Walking from the end means RemoveAt(i) only shifts nodes that were already
                // visited.
                TreeNode childNode = networkNode.Nodes[i];
                if (childNode != null)
                {
                    if (childNode.Tag is NodeTag nodeTag)
                    {
                        // Tree nodes are chosen by the MDIWindowID on their tag, and only direct
                        // children of the network node are checked.
                        if (nodeTag.MDIWindowID == "Axis")
                        {
                            var strChildNodePath = _treeViewCore.GetTreeNodePath(childNode);
                            _hwmClient.CloseMDIWindow(strChildNodePath, false, nodeTag.HardwareNode);
                            networkNode.Nodes.RemoveAt(i);
                        }
                    }
                }
            }
            // Second remove all eternet axes by iterating backwards through the HardwareNodes
            for (int i = hwConfig.ArrHardwareNodes.Count - 1; i >= 0; i--)
            {
                HardwareNode hardwareNode = hwConfig.ArrHardwareNodes[i];
                if (hardwareNode != null)
                {
                    // Hardware nodes are chosen by the MDIWindowID of their catalog entry, which
                    // is looked up by the node's ID.
                    var xmlControllerData = _hwmClient.GetXMLControllerDataFromID(hardwareNode.ID);
                    if (xmlControllerData != null)
                    {
                        if (xmlControllerData.MDIWindowID == "Axis")
                        {
                            // The bus node ID is saved before the node is removed. Keys must be
                            // unique here, because Dictionary.Add throws on a key it already
                            // holds.
                            etherNetBusNodeIDs.Add(hwConfig.ArrHardwareNodes[i].Key, hwConfig.ArrHardwareNodes[i].BusNodeID);
                            // The configuration is notified while the node is still in
                            // ArrHardwareNodes.
                            hwConfig.NotifyNodeDeleted(hardwareNode.UID);
                            hwConfig.ArrHardwareNodes.RemoveAt(i);
                        }
                    }
                }
            }

            return etherNetBusNodeIDs;
        }

        /// <summary>
        /// Replaces the module type of one axis. The new module is searched by name among the
        /// modules the parent can hold. If the parent is a hardware node, the search uses the
        /// parent's catalog slots; if it is a configuration node, it uses the Ethernet module list.
        /// If anything along the way is missing, the method returns with no change.
        /// </summary>
        public void ChangeAxisTo(string strPrj, string strConfig, string strAxisName, string newAxisType)
        {
            // The highlighted node wins; otherwise the axis is found by key under the
            // configuration node.
            TreeNode selectedNode = _nodeHilight;
            if (selectedNode == null)
            {
                // Alternative-Approach:
                // Search through expanded TreeNodes
                var strSearch = strPrj + " " + _treeViewCore.ResSystem;
                var projectNode = _hwmClient.FindTreeNode(strSearch, HardwareManagerTreeView.Nodes, false, false, false);
                if (projectNode != null)
                {
                    var hwConfigNode = _hwmClient.FindTreeNode(strConfig, projectNode.Nodes, false, false, false);
                    if (hwConfigNode != null)
                    {
                        selectedNode = _treeViewCore.FindTreeNodeWithKey(strAxisName, hwConfigNode.Nodes, true);
                    }
                }
            }
            // only allow changes in the MultipleNode itself
            if (selectedNode == null || selectedNode.Tag == null)
            {
                return;
            }
            // The node must carry a NodeTag with a HardwareNode, and its parent must carry either
            // a NodeTag or a ConfigTag.
            var nodeTag = selectedNode.Tag as NodeTag;
            if (nodeTag == null || nodeTag.HardwareNode == null)
            {
                return;
            }
            if (selectedNode.Parent == null || selectedNode.Parent.Tag == null)
            {
                return;
            }
            var parentNode = selectedNode.Parent;
            var parentTag = parentNode.Tag as NodeTag;
            // After the check below, exactly one of parentTag and configTag decides where the new
            // module is searched.
            var configTag = parentNode.Tag as ConfigTag;
            if (parentTag == null && configTag == null)
            {
                return;
            }
            Module newModule = null;
            if (parentTag != null)
            {
                var xmlControllerData = _hwmClient.GetXMLControllerDataFromID(parentTag.HardwareNode.ID);
                if (xmlControllerData != null)
                {
                    // Fixed data nodes are skipped. For each other data node, every ID from
                    // node.ID up to IDEnd is tried in its module group.
                    foreach (var node in xmlControllerData.ArrDataNodes)
                    {
                        if (node.Fixed)
                        {
                            continue;
                        }
                        else
                        {
                            var moduleGroup = _hwmClient.GetModuleGroup(node.MGID);
                            if (moduleGroup != null)
                            {
                                var strID = node.ID;
                                var strEndID = node.ID;
                                // Without IDEnd, only node.ID itself is tried.
                                if (!string.IsNullOrEmpty(node.IDEnd))
                                {
                                    strEndID = node.IDEnd;
                                }
                                string strOldID;
                                do
                                {
                                    var module = moduleGroup.GetModuleAt(strID);
                                    if (module != null)
                                    {
                                        if (module.Name == newAxisType)
                                        {
                                            newModule = module;
                                            // This break leaves only the do-while loop; the check
                                            // after the loop then ends the outer foreach.
                                            break;
                                        }
                                    }
                                    strOldID = strID;
                                    // An ID is one prefix character followed by a number, and the
                                    // number is increased by one; for example, "M3" becomes "M4"
                                    // and "M9" becomes "M10". With ID "M3" and IDEnd "M5", the IDs
                                    // M3, M4 and M5 are tried.
                                    var size = Convert.ToInt32(strID.Substring(1));
                                    strID = strID.Substring(0, 1) + Convert.ToString(size + 1);
                                } while (strOldID != strEndID);
                                if (newModule != null)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // search for all bus axes
                var cData = _hwmClient.GetMainController(configTag.PrjName, configTag.ConfigName);
                var bEthernetAxes = false;
                if (cData != null)
                {
                    // With no main controller, bEthernetAxes stays false.
                    bEthernetAxes = cData.EthernetAxes;
                }
                var allAxes = _hwmClient.GetEthernetModules(bEthernetAxes);
                if (allAxes != null)
                {
                    // The first module whose Name equals newAxisType is taken.
                    foreach (var mod in allAxes.OfType<Module>().Cast<object>().OfType<Module>().Where(mod => mod.Name == newAxisType))
                    {
                        newModule = mod;
                        break;
                    }
                }
            }
            if (newModule == null)
            {
                return;
            }
            // renew the NodeTag
            nodeTag.Name = newModule.Name;
            // The tag now points to the new module; below, the matching HardwareNode gets the new
            // ID and name.
            nodeTag.ModuleObject = newModule;
            // renew the HardwareNode
            if (parentTag != null)
            {
                // all children of multiple bus axes have the same ID
                for (var i = 0; i < parentTag.HardwareNode.GetChildCount(); i++)
                {
                    // Only the first child HardwareNode whose Key equals the axis name is changed.
                    var hwNode = parentTag.HardwareNode.GetChildAt(i);
                    if (hwNode != null)
                    {
                        if (hwNode.Key != strAxisName)
                        {
                            continue;
                        }
                        hwNode.ID = newModule.ID;
                        hwNode.Name = newModule.Name;
                        break;
                    }
                }
            }
            else
            {
                // For a top-level axis, the configuration's own children are searched the same
                // way.
                var hardwareConfiguration = _hwmClient.GetHardwareConfiguration(configTag.PrjName, configTag.ConfigName);
                for (var i = 0; i < hardwareConfiguration.GetChildCount(); i++)
                {
                    var hwNode = hardwareConfiguration.GetChildAt(i);
                    if (hwNode != null)
                    {
                        if (hwNode.Key != strAxisName)
                        {
                            continue;
                        }
                        hwNode.ID = newModule.ID;
                        hwNode.Name = newModule.Name;
                        break;
                    }
                }
            }
            // rename the treenode
            var strNodeText = selectedNode.Text;
            // The new text keeps everything from the character before the last "(". For example,
            // "OldType (Axis1)" with newAxisType "NewType" becomes "NewType (Axis1)". Text without
            // "(" is left unchanged and no window is retitled, though the module change above
            // stays in effect.
            var nLast = strNodeText.LastIndexOf("(", StringComparison.Ordinal);
            if (nLast <= -1)
            {
                return;
            }
            var strOldPath = _treeViewCore.GetTreeNodePath(selectedNode);
            selectedNode.Text = newAxisType + strNodeText.Substring(nLast - 1);
            var strNewPath = _treeViewCore.GetTreeNodePath(selectedNode);
            // Axis windows are moved from the old path to the new one.
            _hwmClient.AdjustMDIWindowTitle(strOldPath, strNewPath, "Axis", IntPtr.Zero);
        }

        /// <summary>
        /// Replaces the module type of a multiple-axis node. The node's own hardware ID and name
        /// change, its child axes are deleted and recreated from the new module's catalog data, and
        /// the new children take over the old names and settings in order. Only a parent with a
        /// NodeTag can supply the new module; with a ConfigTag parent, newModule stays null and the
        /// method returns.
        /// </summary>
        public void ChangeMultipleAxisTo(string strPrj, string strConfig, string strAxisName, string newAxisType)
        {
            TreeNode selectedNode = _nodeHilight;
            // Alternative-Approach
            if (selectedNode == null)
            {
                // Search expanded whole TreeView
                var strSearch = strPrj + " " + _treeViewCore.ResSystem;
                var projectNode = _hwmClient.FindTreeNode(strSearch, HardwareManagerTreeView.Nodes, false, false, false);
                if (projectNode != null)
                {
                    var hwConfigNode = _hwmClient.FindTreeNode(strConfig, projectNode.Nodes, false, false, false);
                    if (hwConfigNode != null)
                    {
                        selectedNode = _treeViewCore.FindTreeNodeWithKey(strAxisName, hwConfigNode.Nodes, true);
                    }
                }
            }
            //only allow changes in the MultipleNode itself
            if (selectedNode == null || selectedNode.Tag == null)
            {
                return;
            }
            var nodeTag = selectedNode.Tag as NodeTag;
            if (nodeTag == null || nodeTag.HardwareNode == null)
            {
                return;
            }
            if (selectedNode.Parent == null || selectedNode.Parent.Tag == null)
            {
                return;
            }
            var parentNode = selectedNode.Parent;
            var parentTag = parentNode.Tag as NodeTag;
            var configTag = parentNode.Tag as ConfigTag;
            if (parentTag == null && configTag == null)
            {
                return;
            }
            Module newModule = null;
            if (parentTag != null)
            {
                var cData = _hwmClient.GetXMLControllerDataFromID(parentTag.HardwareNode.ID);
                if (cData != null)
                {
                    foreach (var node in cData.ArrDataNodes)
                    {
                        if (node.Fixed)
                        {
                            continue;
                        }
                        var mGroup = _hwmClient.GetModuleGroup(node.MGID);
                        if (mGroup == null)
                        {
                            continue;
                        }
                        // This is the same ID walk as in ChangeAxisTo: one prefix character plus a
                        // number, counted up to IDEnd.
                        var strID = node.ID;
                        var strEndID = node.ID;
                        if (!string.IsNullOrEmpty(node.IDEnd))
                        {
                            strEndID = node.IDEnd;
                        }
                        string strOldID;
                        do
                        {
                            var module = mGroup.GetModuleAt(strID);
                            if (module != null)
                            {
                                if (module.Name == newAxisType)
                                {
                                    newModule = module;
                                    break;
                                }
                            }
                            strOldID = strID;
                            var nSize = Convert.ToInt32(strID.Substring(1));
                            strID = strID.Substring(0, 1) + Convert.ToString(nSize + 1);
                        } while (strOldID != strEndID);
                        if (newModule != null)
                        {
                            break;
                        }
                    }
                }
            }
            // Getting past this check means parentTag isn't null, because newModule is only set in
            // the parentTag branch.
            if (newModule == null)
            {
                return;
            }
            // renew the NodeTag
            nodeTag.Name = newModule.Name;
            // all bus axes
            // renew the HardwareNode and overwrite all child nodes
            for (var i = 0; i < parentTag.HardwareNode.GetChildCount(); i++)
            {
                // Only the child that is the same object as the selected node's HardwareNode is
                // changed; the loop ends after it.
                var hwNode = parentTag.HardwareNode.GetChildAt(i);
                if (hwNode == null || !ReferenceEquals(hwNode, nodeTag.HardwareNode))
                {
                    continue;
                }
                hwNode.ID = newModule.ID;
                hwNode.Name = newModule.Name;
                // remove all daughter axes after saving their paramerters
                HardwareConfiguration hwConfig = _treeViewCore.FindConfigNode(selectedNode, out string strConfigPrj, out string strConfigName, true);
                // axesData collects copies of the old child axes' data. Children are visited from
                // last to first, so the first list entry belongs to the last child.
                var axesData = new List<AxisData>();
                for (var j = selectedNode.Nodes.Count - 1; j >= 0; j--)
                {
                    var childNode = selectedNode.Nodes[j];
                    if (hwConfig == null || childNode == null || childNode.Tag == null)
                    {
                        continue;
                    }
                    if (!(childNode.Tag is NodeTag childNodeTag) ||
                        childNodeTag.HardwareNode == null)
                    {
                        continue;
                    }
                    // The AxisData is copied before the axis is deleted, so its name and settings
                    // survive the removal below.
                    axesData.Add(new AxisData(hwConfig.FindAxis(childNodeTag.HardwareNode.Key)));
                    // Each child is removed from the hardware data, then from the configuration,
                    // then from the tree view.
                    _treeViewCore.DeleteHardwareData(childNode, childNodeTag.HardwareNode, hwConfig, strConfigPrj, strConfigName, true);
                    hwConfig.DeleteNode(childNodeTag.HardwareNode, true);
                    HardwareManagerTreeView.Nodes.Remove(childNode);
                }
                // add the new xmlNodes
                var xmlControllerData = _hwmClient.GetXMLControllerDataFromID(newModule.ID);
                if (xmlControllerData != null)
                {
                    // Every data node in the new module's catalog entry becomes a child module of
                    // the selected node. Each module's file path is stored in _mapFilenames, once
                    // per module ID, while the modules are added, and the map is cleared
                    // afterwards.
                    foreach (var node in xmlControllerData.ArrDataNodes)
                    {
                        var moduleGroup = _hwmClient.GetModuleGroup(node.MGID);
                        var module = moduleGroup.GetModuleAt(node.ID);
                        // The path joins HardwareDir, the modules subfolder, the group's subfolder
                        // and the module file name.
                        var strBasePath = Path.Combine(ApplicationInfo.HardwareDir.FullName, 
                            _hwmClient.GetModulesSubDir(), moduleGroup.ModuleGroupSubDir, module.Filename);
                        if (!_mapFilenames.ContainsKey(module.ID))
                        {
                            _mapFilenames.Add(module.ID, strBasePath);
                        }
                        AddModuleMethod(null, module, -1, selectedNode);
                    }
                }
                // rename all new bus axes to the original names
                var originalNodeTag = selectedNode.Tag as NodeTag;
                if (originalNodeTag != null && axesData.Count > 0)
                {
                    // cAxes starts at the last index and counts down, which undoes the reversed
                    // order. With old children A, B, C, axesData is [C, B, A], so new children X,
                    // Y, Z get the data of A, B and C. New children beyond the old count get a
                    // cAxes below zero and keep their own data.
                    var cAxes = axesData.Count - 1;
                    foreach (var childHWNode in originalNodeTag.HardwareNode.ArrChildNodes)
                    {
                        if (cAxes >= 0 && cAxes < axesData.Count)
                        {
                            var origAxisData = axesData[cAxes];
                            var axis = hwConfig.FindAxis(childHWNode.Key);
                            // The tree node is renamed first, with the axis's current name, and
                            // only then are the key and the axis name changed.
                            _treeViewCore.AdjustTreeNodeName(strPrj, strConfig, axis.Name, origAxisData.Name, false);
                            childHWNode.Key = origAxisData.Name;
                            // The name, comment, axis kind flags and direction are copied from the
                            // old axis.
                            axis.Name = origAxisData.Name;
                            axis.Comment = origAxisData.Comment;
                            axis.Linear = origAxisData.Linear;
                            axis.Rotatory = origAxisData.Rotatory;
                            axis.Normal = origAxisData.Normal;
                            axis.Modulo = origAxisData.Modulo;
                            axis.Direction = origAxisData.Direction;
                        }
                        cAxes--;
                    }
                }
                // clear filenames map
                _mapFilenames.Clear();
                // at the axes treenodes which have been inserted must be sorted, it is very important that this is done only at the very end
                _treeViewCore.SortSystembusAxesParent(selectedNode, strConfigPrj, strConfigName, hwConfig);
                // Only one child can be the same object, so the loop stops here.
                break;
            }
            // rename the treenodes
            var strOldPath = _treeViewCore.GetTreeNodePath(selectedNode);
            // Unlike ChangeAxisTo, the whole node text becomes the new type name.
            selectedNode.Text = newAxisType;
            var strNewPath = _treeViewCore.GetTreeNodePath(selectedNode);
            // The HardwareNode is passed to AdjustMDIWindowTitle as an IDispatch pointer for
            // MultipleAxis windows.
            var pHWNode = Marshal.GetIDispatchForObject(nodeTag.HardwareNode);
            _hwmClient.AdjustMDIWindowTitle(strOldPath, strNewPath, "MultipleAxis", pHWNode);
            // This method marks the project modified itself; ChangeAxisTo does not.
            _hwmClient.SetProjectModified(strPrj, true, false);
        }

        /// <summary>
        ///  checks if the controllers have the proper compatibility
        /// </summary>
        public bool ControllersCompatible(Controller cont1, Controller cont2)
        {
            // Null on either side counts as incompatible, and the same ID always counts as
            // compatible.
            if (cont1 == null || cont2 == null)
            {
                return false;
            }
            var fTest = false;
            if (cont1.ID == cont2.ID)
            {
                return true;
            }
            // Check first for compatible Controller
            foreach (var strC2 in cont2.ArrCompatibleTypes.Where(strC2 => strC2 == cont1.ID))
            {
                // Otherwise compatibility must go both ways. For example, cont1 with ID "A" and
                // cont2 with ID "B" pass only if cont2.ArrCompatibleTypes contains "A" and
                // cont1.ArrCompatibleTypes contains "B"; either direction alone returns false.
                if (cont1.ArrCompatibleTypes.Any(strC1 => strC1 == cont2.ID))
                {
                    fTest = true;
                }
                if (fTest)
                {
                    break;
                }
            }
            return fTest;
        }

        /// <summary>
        /// Moves the modules under a controller into the configuration's old-modules folder,
        /// creating that folder when it doesn't exist. The method stops with no change if the root
        /// is null, the root has no tag, or the project or configuration node is missing.
        /// </summary>
        public void CopyOldModulesToTrashCan(TreeNode rootNode, HardwareConfiguration hwConfig, string strPrj, string strConfig)
        {
            if (rootNode == null)
            {
                return;
            }
            if (rootNode.Tag == null)
            {
                return;
            }
            // Find corresponding Project Node for current active Config !
            var strSearch = strPrj + " " + _treeViewCore.ResSystem;
            var projectNode = _hwmClient.FindTreeNode(strSearch, HardwareManagerTreeView.Nodes, false, false, false);
            if (projectNode == null)
            {
                return;
            }
            var hwConfigNode = _hwmClient.FindTreeNode(strConfig, projectNode.Nodes, false, false, false);
            if (hwConfigNode == null)
            {
                return;
            }
            var oldModulesNode = _hwmClient.FindTreeNode(_treeViewCore.ResOldModules, hwConfigNode.Nodes, false, false, false);
            if (oldModulesNode == null)
            {
                // The new folder gets the folder icon, a ConfigTag for the project and
                // configuration, and no check box.
                oldModulesNode = hwConfigNode.Nodes.Add(_treeViewCore.ResOldModules);
                oldModulesNode.ImageIndex = _treeViewCore.GetTreeIconIndex("Folder");
                oldModulesNode.SelectedImageIndex = _treeViewCore.GetTreeIconIndex("Folder");
                var configTag = new ConfigTag
                {
                    PrjName = strPrj,
                    ConfigName = strConfig
                };
                oldModulesNode.Tag = configTag;
                HardwareManagerTreeView.HideCheckBox(oldModulesNode);
            }
            // If the root has no NodeTag, nothing is moved, but the folder, possibly just created,
            // is still expanded.
            var nodeTag = rootNode.Tag as NodeTag;
            if (nodeTag != null)
            {
                if (rootNode.Nodes.Count > 0)
                {
                    // When the root's first child is tagged as Controller, the work continues from
                    // that child, so its modules are the ones moved.
                    var controller = rootNode.Nodes[0];
                    if (controller != null)
                    {
                        if (controller.Tag is NodeTag cTag)
                        {
                            if (cTag.ID == "Controller")
                            {
                                rootNode = controller;
                            }
                        }
                    }
                }
                // when CPU-MDI window is open it is needed to close that MDI window partially because on the server-side some destructers will not be called on reload/remove configuration; 
                // otherwise on createOrLoad-configuration => "ModuleGroupCore:CreateModuleGroup() E_MODULE_GROUP_DATA_UNKOWN_ERROR (E_SERVER_INTERNAL_ERROR)"; 
                foreach (var rootNodeChild in rootNode.Nodes.Cast<TreeNode>().Where(rootNodeChild => !rootNodeChild.Text.StartsWith("CPU") && !rootNodeChild.Text.StartsWith("CPU *")))
                {
                    // Open windows are closed for every child whose text doesn't start with CPU;
                    // the CPU windows are left alone here.
                    _treeViewCore.CloseOpenMDIWindows(rootNodeChild);
                }

                var hardwareNode = nodeTag.HardwareNode;
                var arrNodesToDelete = new List<HardwareNode>();
                var arrMultAxesNodesToDelete = new List<HardwareNode>();
                // EvaluateTrashNodes fills two lists from the hardware node: plain nodes to move
                // and multiple-axis nodes to move.
                _hwmClient.EvaluateTrashNodes(hardwareNode, arrNodesToDelete, arrMultAxesNodesToDelete);
                // Each plain node is added to the configuration's trash bin, and the returned node
                // is shown under the folder.
                foreach (var trashCanHWNode in arrNodesToDelete.Select(hwConfig.AddTrashBinNode))
                {
                    _treeViewCore.AddTrashBinTreeNode(oldModulesNode, trashCanHWNode);
                }
                // there are also multiple axes nodes possible
                foreach (var mxesHWNode in arrMultAxesNodesToDelete)
                {
                    // Multiple-axis nodes are copied with AddMultipleAxesNode and get no tree node
                    // here.
                    var newMultNode = hwConfig.AddMultipleAxesNode(mxesHWNode);
                    // adjust the new NavNode on the new bus axes which are a copy of the old ones
                    for (var i = 0; i < mxesHWNode.ArrChildNodes.Count; i++)
                    {
                        // Children are matched by index: the axis whose Uid equals the old child's
                        // UID gets the new copy's child at the same index as its NavNode. Single
                        // throws unless exactly one axis has that Uid.
                        var oldUID = mxesHWNode.ArrChildNodes[i].UID;
                        var origAxis = hwConfig.AxesData.Single(ax => Equals(ax.Uid, oldUID));
                        origAxis.NavNode = newMultNode.ArrChildNodes[i];
                    }
                }
            }
            oldModulesNode.ExpandAll();
        }

        /// <summary>
        /// Adds or removes the " *" marker at the end of a project node's text. The node is
        /// searched by name plus ResSystem, and again with " *" appended if not found. With
        /// bModified true, a text ending in ResSystem gets " *"; with false, a text ending in " *"
        /// loses its last two characters. A second call with the same flag changes nothing.
        /// </summary>
        public void HandleProjectModified(string strPrj, bool bModified)
        {
            var strSearch = strPrj + " " + _treeViewCore.ResSystem;
            var projectNode = _hwmClient.FindTreeNode(strSearch, HardwareManagerTreeView.Nodes, false, false, false);
            if (projectNode == null)
            {
                strSearch += " *";
                projectNode = _hwmClient.FindTreeNode(strSearch, HardwareManagerTreeView.Nodes, false, false, false);
            }
            if (projectNode == null)
            {
                return;
            }
            var strText = projectNode.Text;
            if (bModified)
            {
                if (strText.Substring(strText.Length - 2, 2) != " *")
                {
                    strText += " *";
                }
            }
            else
            {
                if (strText.Substring(strText.Length - 2, 2) == " *")
                {
                    strText = strText.Substring(0, strText.Length - 2);
                }
            }
            projectNode.Text = strText;
        }

        public void PingIPAdr(List<string> listPingNodes, out List<IPAddress> listPingSuccessfully)
        {
            // _nNodeCounter, _nPingCounter, the event and the result list are fields, reset on
            // each call before any task is started. Entries that don't parse as IP addresses are
            // neither counted nor pinged; for example, two valid entries and one "x" give a count
            // of 2.
            _nNodeCounter = listPingNodes.Count(strAdr => IPAddress.TryParse(strAdr, out _));
            _nPingCounter = 0;
            _eventPingsCompleted = new ManualResetEvent(false);
            if (_nNodeCounter == 0)
            {
                // With no parsable addresses, the event is set at once, so the wait below returns
                // immediately.
                _eventPingsCompleted.Set();
            }
            _listPingSuccessfully = new List<IPAddress>();
            foreach (var iPAdr in listPingNodes)
            {
                if (!IPAddress.TryParse(iPAdr, out IPAddress ipAdr))
                {
                    continue;
                }
                // ipAdr is a fresh out variable in each iteration, so each task gets its own
                // address.
                _ = Task.Factory.StartNew(() => PingAddress(ipAdr));
            }
            // The calling thread blocks until the event is set. This method sets it itself only
            // when the count is zero.
            _eventPingsCompleted.WaitOne();
            // The out parameter receives the field's list object itself.
            listPingSuccessfully = _listPingSuccessfully;
        }
    }
}
