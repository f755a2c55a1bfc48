/*
 * Adds hardware modules to the hardware manager tree and keeps the tree nodes, the HardwareNode
 * model and each module's derived settings in step. It also drives the context menus and the
 * highlight of that tree. ExtendAddModuleMethod records a module's XML description path in
 * _mapFilenames and then calls AddModuleMethod, which reads that file to build the tree node and
 * fill in CANopen, bus name, user name, ENN and EtherCAT data. GeneratePubSubVariables turns a
 * module's registers into publisher variables between a bus node and its controller and then
 * regenerates code. The context menu handlers add, enable or relabel items each time a menu opens,
 * and HilightTreeNode resolves a path or a HardwareNode to the node kept in _nodeHilight and
 * repaints the tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Solnolia.Common;

namespace FenvoDor.ViewClasses
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Linq;


    using Solnolia.Common.Hardware;
    using Solnolia.Common.Services;
    using Solnolia.Common.Services.Interfaces;
    using Solnolia.Common.SoftwareLicensing;
    using Solnolia.Common.Workspace;

    using FenvoDor.Properties;

    using ZenriLix;

    using ViewClasses.WPF.PublisherSubscriber;

    using DialogResult = System.Windows.Forms.DialogResult;
    using MessageBox = System.Windows.Forms.MessageBox;
    using SearchOption = System.IO.SearchOption;

    public partial class HardwareManagerView : Form, IProgressHandler
    {
        #region Modules

        /// <summary>
        /// Inserts selectedModule below selectedNode, in both the HardwareNode model and the tree,
        /// at nInsertPos (-1 appends). It returns at once on a null module or node. All tree work
        /// depends on _mapFilenames holding a file for the module ID, so that map must be filled
        /// first, as ExtendAddModuleMethod does. Without an entry, only the HardwareNode can be
        /// added before selectedNode is expanded.
        /// </summary>
        public void AddModuleMethod(Controller selectedController, Module selectedModule, int nInsertPos, TreeNode selectedNode)
        {
            if (selectedModule == null || selectedNode == null)
                return;

            HardwareNode parentHwNode = null;
            HardwareNode newHwNode = null;

            bool isMotionMultiAxis = false;
            bool isMotionControl = false;

            // The tag decides the node kind: a tag whose string is "Axes" marks a multi-axis
            // group, and a ConfigTag on a node whose text equals the motion control label marks
            // the motion control node. For either kind, no HardwareNode and no module tree node
            // are created here; only the axis path further down acts on them.
            if (selectedNode.Tag != null)
            {
                isMotionMultiAxis = selectedNode.Tag.ToString() == "Axes";
                isMotionControl = selectedNode.Tag is ConfigTag && selectedNode.Text == _treeViewCore.ResMotionControl;
            }

            if (!isMotionMultiAxis && !isMotionControl)
            {
                // add HardwareNode
                if (selectedNode.Tag != null)
                {
                    // Only a NodeTag carries a HardwareNode. Any other tag leaves parentHwNode
                    // null, so no model node is added and every later step that needs the parent
                    // (EtherCAT, axis sorting, the CANopen parent) is skipped.
                    if (selectedNode.Tag is NodeTag myNodeTag)
                    {
                        parentHwNode = myNodeTag.HardwareNode;
                    }
                }
                if (parentHwNode != null)
                {
                    var myNodePos = nInsertPos;
                    if ((myNodePos != -1) && TreeViewCore.HasMotionControlChild(selectedNode))
                    {
                        // The position is taken one lower when the node has a motion control
                        // child, so the hardware list index and the tree index stay in step while
                        // nInsertPos itself is still used for the tree node; -1 (append) stays.
                        myNodePos--;
                    }
                    // For example, with nInsertPos 3 and a motion control child, the hardware node
                    // goes to index 2 while the tree node below is still placed at 3.
                    newHwNode = parentHwNode.AddNode(selectedModule.ID, selectedModule.Name, myNodePos);
                }
            }

            // now add the Treenode
            if (_mapFilenames.TryGetValue(selectedModule.ID, out var xmlFilename))
            {
                // The XML data read from the mapped file supplies the window ID, icon name, child
                // data and flags that steer every following step of this method.
                var newXmlData = _hwmClient.GetXMLControllerData(xmlFilename, null, null, null, out var controller, out var module);
                // check xmlData - if null than error occurred in GetXMLControllerData
                if (newXmlData == null)
                {
                    // The user is shown the module's name in the formatted message, and the method
                    // returns before any tree node is built or the project is marked modified.
                    var sErr = string.Format(Resources.ModuleDataNotFound, selectedModule.Name);
                    MessageBox.Show(this, sErr, _hwmClient.AppName);
                    return;
                }

                TreeNode tmpTreeNode = null;
                if (!isMotionMultiAxis && !isMotionControl)
                {
                    // AddModuleNode receives the new HardwareNode, the window ID, the insert
                    // position and the icon index looked up from the XML icon name. For Axes or
                    // motion control nodes tmpTreeNode stays null, so the user name, menu, child
                    // and expand steps below are skipped.
                    tmpTreeNode = _treeViewCore.AddModuleNode(selectedModule, false,
                        selectedNode, newHwNode, newXmlData.MDIWindowID, nInsertPos, true, true,
                        _treeViewCore.GetTreeIconIndex(newXmlData.IconName));
                }

                // FindConfigNode walks from selectedNode to its hardware configuration and also
                // returns the project and configuration names that all later lookups use; the
                // fallback below passes false as the last argument instead of true.
                var tmpHardwareConfiguration = _treeViewCore.FindConfigNode(selectedNode, out var tmpProjectName, out var tmpConfigurationName, true);

                // if no configuration was found for a motion control node
                // then take the first node below the parent's first child
                if ((tmpHardwareConfiguration == null) && isMotionControl && selectedNode.Parent != null && selectedNode.Parent.Nodes.Count > 0)
                {
                    // If the parent's first child or that node's first child is missing, the
                    // configuration stays null and the CANopen ID, bus node name, user name and
                    // node-added notification are all skipped.
                    var axesNode = selectedNode.Parent.Nodes[0];
                    if (axesNode != null && axesNode.Nodes.Count > 0)
                    {
                        var firstAxisNode = axesNode.Nodes[0];
                        if (firstAxisNode != null)
                            tmpHardwareConfiguration = _treeViewCore.FindConfigNode(firstAxisNode, out tmpProjectName, out tmpConfigurationName, false);
                    }
                }

                // Axis windows are completed by AddAxis, which takes newHwNode by ref so it may
                // set or replace the node used by the later steps; its last flag is true only when
                // the parent hardware ID is "C52".
                if (HardwareManagerMDIView.IsAxisWindow(newXmlData.MDIWindowID))
                {
                    _treeViewCore.AddAxis(false, tmpHardwareConfiguration, isMotionMultiAxis, isMotionControl, newXmlData,
                        tmpProjectName, tmpConfigurationName, tmpTreeNode, ref newHwNode, selectedModule,
                        selectedNode, nInsertPos, -1, null, true, true, string.Empty, parentHwNode != null && parentHwNode.ID == "C52");
                }

                // A CANopen node ID is generated only for modules whose slave config has CANopen
                // data and only when a configuration was found; the configuration picks the ID
                // with parentHwNode as the argument.
                if (newHwNode != null && newHwNode.CANopenSlaveConfig.HasCANopenConfig && tmpHardwareConfiguration != null)
                {
                    newHwNode.CANopenSlaveConfig.NodeID = tmpHardwareConfiguration.GenerateCANopenID(parentHwNode);
                }

                if (newXmlData.GenerateBusNodeName && tmpHardwareConfiguration != null && newHwNode != null)
                {
                    // The name is assigned only when the generator returns true; otherwise the
                    // node keeps its current bus node name.
                    if (tmpHardwareConfiguration.GenerateBusNodeName(out var busNodeName))
                    {
                        newHwNode.BusNodeName = busNodeName;
                    }
                }

                if (tmpHardwareConfiguration != null && newXmlData.UserName && newHwNode != null && tmpTreeNode != null)
                {
                    // The generated name is stored on the node and appended in parentheses to the
                    // tree text, so a node shown as "Name" with user name "X1" becomes "Name
                    // (X1)".
                    var strUserName = tmpHardwareConfiguration.GenerateDefaultUserName(newXmlData.UserNamePrefix, newXmlData.UserNameIdFormat);
                    newHwNode.UserName = strUserName;
                    tmpTreeNode.Text = tmpTreeNode.Text + " (" + strUserName + ")";
                }

                if (tmpTreeNode != null)
                {
                    // Modules whose XML lists data nodes and allows additional children get the
                    // menu that can add further modules; all others get only delete and OS update.
                    // AddModules then builds the children from the XML before the node is expanded
                    // and scrolled into view.
                    if (newXmlData.ArrDataNodes.Any() && newXmlData.HasAdditionalChildren)
                    {
                        tmpTreeNode.ContextMenuStrip = _contextMenuStripAddAdditionalModuleWithDeleteAndOsUpdate;
                    }
                    else
                    {
                        tmpTreeNode.ContextMenuStrip = _contextMenuStripDeleteWithOsUpdate;
                    }
                    _treeViewCore.AddModules(newXmlData, tmpTreeNode, newHwNode);
                    tmpTreeNode.Expand();
                    tmpTreeNode.EnsureVisible();
                }

                if (newXmlData.HasEnn)
                {
                    // ENN generation finds the configuration again by name through the project's
                    // hardware tree rather than reusing tmpHardwareConfiguration, and stores the
                    // ENN only when generation returns true.
                    var tmpHardwareTree = _hwmClient.GetHardwareTree(tmpProjectName);
                    if (tmpHardwareTree != null)
                    {
                        var tmpHardwareConfiguration2 = tmpHardwareTree.FindConfiguration(tmpConfigurationName);
                        if (tmpHardwareConfiguration2 != null && tmpHardwareConfiguration2.GenerateEnn(out var enn, newHwNode))
                        {
                            newHwNode.Enn = enn;
                        }
                    }
                }

                // Two EtherCAT cases hinge on whether the parent already has an ESI file. With
                // none on the parent and one named in the module XML, that file is copied into the
                // project and bound to the new node. With one on the parent, the new node takes
                // its identity from selectedModule and reads the parent's ESI file.
                if (parentHwNode != null)
                {
                    if (string.IsNullOrEmpty(parentHwNode.EtherCATConfig.ESIFilename) && !string.IsNullOrEmpty(newXmlData.ESIFile))
                    {
                        IProjectContext context = ServiceProvider.Get<IProjectService>().ProjectContext(new ProjectConfig(tmpProjectName, tmpConfigurationName));
                        // The copy target is the project configuration output directory plus
                        // Resources\EtherCAT; the file size recorded after copying is read from
                        // the same folder.
                        string sProjectDir = Path.Combine(context.ProjectConfigOutputDir.FullName, "Resources\\EtherCAT");

                        string errorMessage = string.Empty;
                        string esiFilename = Path.GetFileName(newXmlData.ESIFile);
                        bool updateAxes = false;
                        // After a successful copy the node records only the file name, its size in
                        // bytes and the current time in ticks, then one sub device entry per sub
                        // device in the XML EtherCAT info, each carrying product code and
                        // revision. updateAxes becomes true only on this path.
                        if (GenericEtherCatSlaveParametersPage.CopyESIFile(newXmlData.ESIFile, sProjectDir, esiFilename, ref errorMessage))
                        {
                            newHwNode.EtherCATConfig.ESIFilename = esiFilename;
                            newHwNode.EtherCATConfig.ESIFilesize = new FileInfo(Path.Combine(sProjectDir, esiFilename)).Length;
                            newHwNode.EtherCATConfig.ESIAssignmentDate = DateTime.Now.Ticks;

                            foreach (var subDevice in newXmlData.EtherCATInfo.SubDevices)
                            {
                                var newSubDevice = new EtherCATSubDevice
                                {
                                    ProductCode = subDevice.ProductCode,
                                    RevisionNo = subDevice.RevisionNo
                                };

                                newHwNode.EtherCATConfig.SubDevices.Add(newSubDevice);
                            }

                            updateAxes = true;
                        }
                        else
                        {
                            // The message joins the copy error with the source and destination
                            // paths on separate lines; the ESI load below still runs, with
                            // updateAxes left false.
                            var message = errorMessage
                                          + "\nSource: " + newXmlData.ESIFile
                                          + "\nDestination: " + Path.Combine(sProjectDir, esiFilename);

                            MessageBox.Show(this, message, HWMClient.AppName);
                        }

                        // This load runs after both a successful and a failed copy, with no XML
                        // document passed; the icon key below is built after it from the node's
                        // vendor ID and product code.
                        newHwNode.LoadESIFileInformation(context, null, true, null, updateAxes);

                        // insert LOGO to the other slaves
                        var key = "Icon_ " + newHwNode.EtherCATConfig.VendorID + "_" + newHwNode.EtherCATConfig.ProductCode;
                        // The key keeps the space after "Icon_", so vendor 2 and product 5 give
                        // "Icon_ 2_5". The last argument is false only when the vendor ID equals
                        // 179.
                        _treeViewCore.AddDynamicTreeIcon(tmpTreeNode, key, newHwNode.EtherCATConfig.VendorLogo, newHwNode.EtherCATConfig.VendorID != 179);
                    }
                    else if (!string.IsNullOrEmpty(parentHwNode.EtherCATConfig.ESIFilename))
                    {
                        // Identity fields come from selectedModule, and its display name replaces
                        // the node name only when it is not empty.
                        newHwNode.EtherCATConfig.ModuleIdent = selectedModule.ModuleIdent;
                        newHwNode.EtherCATConfig.VendorLogo = selectedModule.VendorLogo;
                        newHwNode.EtherCATConfig.VendorID = selectedModule.VendorID;

                        if (!string.IsNullOrEmpty(selectedModule.DisplayName))
                        {
                            newHwNode.Name = selectedModule.DisplayName;
                        }

                        // Same key format as the other branch, but the second part is the module
                        // ident rather than a product code, so vendor 2 with ident 7 gives "Icon_
                        // 2_7".
                        var key = "Icon_ " + selectedModule.VendorID + "_" + selectedModule.ModuleIdent;
                        _treeViewCore.AddDynamicTreeIcon(tmpTreeNode, key, newHwNode.EtherCATConfig.VendorLogo, newHwNode.EtherCATConfig.VendorID != 179);

                        var context = ServiceProvider.Get<IProjectService>().ProjectContext(new ProjectConfig(tmpProjectName, tmpConfigurationName));

                        if (!string.IsNullOrEmpty(parentHwNode.EtherCATConfig.ESIFilename))
                        {
                            var esiPath = Path.Combine(context.ProjectConfigOutputDir.FullName, "Resources\\EtherCAT", parentHwNode.EtherCATConfig.ESIFilename);

                            // The parent's ESI file is read from the project's Resources\EtherCAT
                            // folder and handed to the new node with updateAxes false;
                            // XmlDocument.Load throws if that file is not there.
                            var xmlDoc = new System.Xml.XmlDocument();
                            xmlDoc.Load(esiPath);

                            newHwNode.LoadESIFileInformation(context, xmlDoc, true, null, false);
                        }
                    }
                }

                // Window IDs mark generic EtherCAT devices and modules. A generic slave also gets
                // the menu that can add modules, replacing the menu chosen above.
                if (newXmlData.MDIWindowID == "GenericEtherCATSlave")
                {
                    newHwNode.EtherCATConfig.IsGenericDevice = true;
                    tmpTreeNode.ContextMenuStrip = _contextMenuStripAddAdditionalModuleWithDeleteAndOsUpdate;
                }
                else if (newXmlData.MDIWindowID == "GenericEtherCATModule")
                {
                    newHwNode.EtherCATConfig.IsGenericModule = true;
                }

                // With axis sorting switched on and a parent present, the parent's axes are
                // re-sorted and the error state of the configuration's tree nodes is refreshed.
                if (_bControllerSystembusAxesSort && parentHwNode != null)
                {
                    _treeViewCore.SortSystembusAxes(parentHwNode, selectedNode);
                    _hwmClient.SetTreeNodeErrorState(tmpProjectName, tmpConfigurationName);
                }

                if (newXmlData.MDIWindowID == "EtherCATSlave")
                {
                    // "---" in the text is replaced by the tree index plus 1001, so index 0 gives
                    // "1001" and index 4 gives "1005".
                    tmpTreeNode.Text = tmpTreeNode.Text.Replace("---", (tmpTreeNode.Index + 1001).ToString());
                }

                // When the stored controller window ID is "BusNode", the first child of
                // selectedNode's parent is taken as the controller node, and pub/sub variables are
                // synchronized only if it carries a NodeTag.
                if ((_strControllerMDIWindowID == "BusNode") && (selectedNode.Parent != null) && (selectedNode.Parent.Nodes.Count > 0))
                {
                    TreeNode tControllerTreeNode = selectedNode.Parent.Nodes[0];
                    if ((tControllerTreeNode.Tag != null) && (tControllerTreeNode.Tag is NodeTag))
                    {
                        SynchronizePubSubVariables(selectedNode, tControllerTreeNode, -1, nInsertPos, -1, -1);
                    }
                }

                if (tmpHardwareConfiguration != null)
                {
                    // Previous-port station addresses are recomputed from the node UIDs before
                    // listeners are told which node was added.
                    tmpHardwareConfiguration.ComputeECATPreviousPortStationAddressesFromHardwareNodeUids();
                    tmpHardwareConfiguration.NotifyNodeAdded(newHwNode.UID);
                }

                _hwmClient.SetProjectModified(tmpProjectName, true, false);
            }

            // Expansion runs on every path past the first null check except the early return when
            // the XML data could not be read.
            if (!selectedNode.IsExpanded)
            {
                selectedNode.Expand();
            }
        }

        /// <summary>
        /// Builds the module's XML path as HardwareDir, modules subfolder, group subfolder and file
        /// name, then delegates to AddModuleMethod. A path is stored only when the ID is absent, so
        /// the first path registered for an ID wins and later calls with another group keep it.
        /// </summary>
        public void ExtendAddModuleMethod(Controller selectedController, Module selectedModule, ModuleGroup moduleGroup, int nInsertPos, TreeNode selectedNode)
        {
            var strXmlFile = Path.Combine(ApplicationInfo.HardwareDir.FullName, _hwmClient.GetModulesSubDir(),
                moduleGroup.ModuleGroupSubDir, selectedModule.Filename);
            if (!_mapFilenames.ContainsKey(selectedModule.ID))
            {
                _mapFilenames.Add(selectedModule.ID, strXmlFile);
            }

            AddModuleMethod(selectedController, selectedModule, nInsertPos, selectedNode);
        }

        /// <summary>
        /// Needs exactly one pub/sub communication for the bus node ID. Returns before code
        /// generation if none or several are found. Registers naming a bus node variable become
        /// variables on the bus node publisher, with the controller subscriber then adjusted.
        /// Registers naming a controller variable become variables on the controller publisher,
        /// paired with BusNodeSub. Code is then regenerated for the project and configuration.
        /// </summary>
        public void GeneratePubSubVariables(XmlHardwareData xmlModuleData, TreeNode modTreeNode, HardwareNode hwBusNode, HardwareNode hwContNode,
            string strPrjName, string strConfName)
        {
            var modRegs = new List<Register>();
            xmlModuleData.GetPublisherVariables(modRegs);
            XmlHardwareData busXmlData = _hwmClient.GetXMLControllerDataFromID(hwBusNode.ID);
            XmlHardwareData contXmlData = _hwmClient.GetXMLControllerDataFromID(hwContNode.ID);
            // The instance number is the module's tree index plus 2, so index 0 gives 2, written
            // as "02" in names.
            var iModInstNumber = modTreeNode.Index + 2;
            // With no publisher registers the method returns before looking up communications, so
            // no code is generated.
            if (modRegs.Count <= 0)
                return;

            var lstPubSub = new List<PubSubCommunication>();
            _hwmClient.PubSubCommunications.FindPubSubCommunications(strPrjName, strConfName, hwBusNode.BusNodeID, lstPubSub);
            if (lstPubSub.Count != 1)
                return;

            var busNodePublisher = lstPubSub[0].BusNodePub;
            var contNodeSub = lstPubSub[0].CtrlNodeSub;
            if (busNodePublisher != null && contNodeSub != null)
            {
                var pubBusVariables = new List<PublisherVariable>();
                foreach (var reg in modRegs)
                {
                    if (string.IsNullOrEmpty(reg.PubVarBusNode))
                    {
                        continue;
                    }

                    var pubVar = new PublisherVariable();
                    // The address fills the bus node's register mask with the instance and
                    // register numbers and -1 for the other fields, and the text result is parsed
                    // as an integer.
                    var strAdd = busXmlData.RegisterNumberMask.FillIOMask(-1, -1, iModInstNumber, Convert.ToInt32(reg.Number), -1, -1, -1);
                    pubVar.Address = Convert.ToInt32(strAdd);
                    var hmiName = hwBusNode.BusNodeName + "_" + xmlModuleData.Name + "_" + $"{iModInstNumber:D2}" + "_" + reg.PubVarBusNode;
                    // Names join bus node, module, two-digit instance and variable, then turn
                    // dashes into underscores: "BN1", "DI-8", 2 and "In" give "BN1_DI_8_02_In".
                    pubVar.Name = hmiName.Replace('-', '_');
                    pubVar.DataType = reg.Type;
                    // GenerateVariable is set to false only on this bus node side; the
                    // controller-side variables below keep their default.
                    pubVar.GenerateVariable = false;
                    pubBusVariables.Add(pubVar);
                }

                if (pubBusVariables.Count > 0)
                {
                    busNodePublisher.AddVariables(pubBusVariables);
                    // The masks are passed as controller subscriber mask then bus register mask;
                    // the reverse direction below swaps them.
                    contNodeSub.AdjustSubscriberVariables(busNodePublisher, contXmlData.SubscriberMask, busXmlData.RegisterNumberMask, hwBusNode.BusNodeID, iModInstNumber, false, null);
                }

                var contNodeSubscriber = lstPubSub[0].BusNodeSub;
                if (contNodeSubscriber != null)
                {
                    var controllerNodePublisher = lstPubSub[0].CtrlNodePub;
                    if (controllerNodePublisher != null)
                    {
                        var pubInterpreterVariables = new List<PublisherVariable>();
                        foreach (var reg in modRegs)
                        {
                            if (!string.IsNullOrEmpty(reg.PubVarController))
                            {
                                var pubVar = new PublisherVariable();
                                // Here the controller's subscriber mask is filled, with the bus
                                // node ID parsed to an integer as its first field.
                                var strAdd = contXmlData.SubscriberMask.FillIOMask(Convert.ToInt32(hwBusNode.BusNodeID), -1, iModInstNumber, Convert.ToInt32(reg.Number), -1, -1, -1);
                                pubVar.Address = Convert.ToInt32(strAdd);
                                var hmiName = hwBusNode.BusNodeName + "_" + xmlModuleData.Name + "_" + $"{iModInstNumber:D2}" + "_" + reg.PubVarController;
                                pubVar.Name = hmiName.Replace('-', '_');
                                pubVar.DataType = reg.Type;
                                pubInterpreterVariables.Add(pubVar);
                            }
                        }

                        if (pubInterpreterVariables.Count > 0)
                        {
                            controllerNodePublisher.AddVariables(pubInterpreterVariables);
                            contNodeSubscriber.AdjustSubscriberVariables(controllerNodePublisher, busXmlData.RegisterNumberMask, contXmlData.SubscriberMask, hwBusNode.BusNodeID, iModInstNumber, false, null);
                        }
                    }
                }
            }

            // Code is generated whenever one communication was found, even if no variables were
            // added above.
            _hwmClient.GetLibraryDescriptorsFromProject(strPrjName, out var arrLibs);
            _hwmClient.GenerateCode(strPrjName, strConfName, arrLibs, out var files);
        }

        #endregion

        #region ContextMenu

        /// <summary>
        /// Walks from treenode up to the root and returns the first tag whose runtime type name is
        /// exactly "ConfigTag", or null. treenode must not be null, because the loop reads its Tag
        /// before any check.
        /// </summary>
        public ConfigTag FindConfigTag(TreeNode treenode)
        {
            do
            {
                if (treenode.Tag != null && treenode.Tag.GetType().Name == "ConfigTag")
                    return (ConfigTag)treenode.Tag;
                treenode = treenode.Parent;
            } while (treenode != null);

            return null;
        }

        /// <summary>
        /// Returns the text of the first direct child whose NodeTag has ID "Controller" and a
        /// window ID other than "BusNode", or an empty string; grandchildren are not searched.
        /// </summary>
        public string SearchController(TreeNode tParentNode)
        {
            var Result = string.Empty;

            foreach (var tNode in from tNode in tParentNode.Nodes.Cast<TreeNode>()
                                  where tNode.Tag != null
                                  select new
                                  {
                                      tNode,
                                      nodeTag = tNode.Tag as NodeTag
                                  }
                         into a
                                  where a.nodeTag != null
                                  where a.nodeTag.ID == "Controller" && a.nodeTag.MDIWindowID != "BusNode"
                                  select a.tNode)
            {
                Result = tNode.Text;
                break;
            }

            return Result;
        }

        /// <summary>
        /// Uses the same controller test as SearchController but returns the HardwareNode ID and
        /// also descends. The first child that has children while no ID is found yet decides the
        /// result, because its subtree's answer is returned at once and later siblings are not
        /// examined. A match without a HardwareNode does not end the search.
        /// </summary>
        public string SearchControllerID(TreeNode tParentNode)
        {
            var strControllerID = string.Empty;

            foreach (TreeNode tNode in tParentNode.Nodes)
            {
                if (tNode.Tag != null)
                {
                    if (tNode.Tag is NodeTag tNodeTag)
                    {
                        if ((tNodeTag.ID == "Controller") && (tNodeTag.MDIWindowID != "BusNode"))
                        {
                            if (tNodeTag.HardwareNode != null)
                            {
                                strControllerID = tNodeTag.HardwareNode.ID;
                                break;
                            }
                        }
                    }
                }

                if ((tNode.Nodes.Count > 0) && (strControllerID == string.Empty))
                {
                    return SearchControllerID(tNode);
                }
            }

            return strControllerID;
        }

        /// <summary>
        /// Runs on each opening of the add-hardware menu and expects a configuration for the
        /// selected node, since its CData and Controller are read directly. Items are created once
        /// and found again by their Name key, so later openings only refresh Enabled, Checked and
        /// Visible.
        /// </summary>
        public void ContextMenuOpenedAddHardware(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var selectedNode = HardwareManagerTreeView.SelectedNode;
            var tmpHardwareConfiguration = _treeViewCore.FindConfigNode(selectedNode, out var tmpProjectName, out var tmpConfigurationName, false);
            var tControllerType = _hwmClient.GetProjectType(tmpProjectName);
            var advancedConfiguration = _hwmClient.GetAdvancedConfiguration(tmpProjectName, tmpConfigurationName);

            var tmpXmlHardwareData = tmpHardwareConfiguration.CData;
            // The Ethernet module list depends on whether the configuration's XML reports Ethernet
            // axes; "AddModule" is enabled only when that list is non-empty and the license is not
            // service-only.
            var hasAnyEthernetSystembus = tmpXmlHardwareData != null && tmpXmlHardwareData.EthernetAxes;
            var hasEthernetModules = _hwmClient.GetEthernetModules(hasAnyEthernetSystembus).Count > 0;

            if (_contextMenuStripAddHardware.Items.IndexOfKey("AddModule") < 0)
            {
                var tAddModuleMenuItem = new ToolStripMenuItem
                {
                    Text = Resources.AddNewModule,
                    Name = "AddModule"
                };
                _contextMenuStripAddHardware.Items.Add(tAddModuleMenuItem);
                tAddModuleMenuItem.Click += AddEthernetModule;
                tAddModuleMenuItem.Enabled = hasEthernetModules && !_license.IsServiceOnly;
            }
            else
            {
                _contextMenuStripAddHardware.Items["AddModule"].Enabled = hasEthernetModules && !_license.IsServiceOnly;
            }

            // Pub/sub items appear only when pub/sub is enabled and shown and the project is not a
            // soft-logic runtime. All three are created together, keyed on
            // "DeleteAllNodeConfigurations", and enabled by the configuration's CanEthernet flag.
            if (_hwmClient.GetEnablePubSub() && _treeViewCore.GetShowPubSub() && tControllerType != (int)ProjectType.PacSoftLogicRuntime)
            {
                var index = _contextMenuStripAddHardware.Items.IndexOfKey("DeleteAllNodeConfigurations");
                if (index == -1)
                {
                    var deleteAllNodeConfigurationsMenuItem = new ToolStripMenuItem
                    {
                        Text = Resources.DeleteAllNodeConfigurations,
                        Name = "DeleteAllNodeConfigurations"
                    };
                    deleteAllNodeConfigurationsMenuItem.Click += DeleteAllNodeConfigurationsClick;
                    _contextMenuStripAddHardware.Items.Add(deleteAllNodeConfigurationsMenuItem);
                    deleteAllNodeConfigurationsMenuItem.Enabled =
                        tmpHardwareConfiguration.CData.CanEthernet;

                    var tMenuItem = new ToolStripMenuItem
                    {
                        Text = Resources.StopPubSub,
                        Name = "StopPubSub",
                        Enabled = tmpHardwareConfiguration.CData.CanEthernet
                    };
                    tMenuItem.Click += OnStopPublisherSubscriber;
                    _contextMenuStripAddHardware.Items.Add(tMenuItem);

                    tMenuItem = new ToolStripMenuItem
                    {
                        Text = Resources.StartPubSub,
                        Name = "RestartPubSub",
                        Enabled = tmpHardwareConfiguration.CData.CanEthernet
                    };
                    tMenuItem.Click += OnRestartPublisherSubscriber;
                    _contextMenuStripAddHardware.Items.Add(tMenuItem);
                }
                else
                {
                    _contextMenuStripAddHardware.Items[index].Enabled = tmpHardwareConfiguration.CData.CanEthernet;
                    _contextMenuStripAddHardware.Items[index].Enabled = tmpHardwareConfiguration.CData.CanEthernet;
                }

                // An existing advanced configuration item mirrors the stored setting as its check
                // mark and follows CanEthernet for Enabled.
                index = _contextMenuStripAddHardware.Items.IndexOfKey("AdvancedConfiguration");
                if (index != -1)
                {
                    if (_contextMenuStripAddHardware.Items[index] is ToolStripMenuItem advConfigMenu)
                    {
                        advConfigMenu.Checked = advancedConfiguration;
                        advConfigMenu.Enabled = tmpHardwareConfiguration.CData.CanEthernet;
                    }
                }
            }

            // Add GNN configuration only for this interpreter language and when the eval option enables it
            if (tmpHardwareConfiguration.Controller.ConnectionParam.ControllerInfo.InterpreterLanguage == InterpreterLanguage.Json && SpecialOptions.Eval.GnnConfigurationEnabled)
            {
                _contextMenuStripAddHardware.Items.Add(manageGnnConfigurationToolStripMenuItem);
            }

            // Stop/restart pub/sub entries are only visible when the controller supports the gateway feature
            var gatewayEntriesEnabled = tmpHardwareConfiguration.Controller.ControllerType.IsSupported(ControllerFeature.Gateway);
            // Visibility of stop and restart is set on every opening, outside the pub/sub
            // condition, whenever those items exist.
            foreach (var itemName in new string[] { "StopPubSub", "RestartPubSub" })
            {
                var index = _contextMenuStripAddHardware.Items.IndexOfKey(itemName);
                if (index != -1)
                {
                    _contextMenuStripAddHardware.Items[index].Visible = gatewayEntriesEnabled;
                }
            }

            // The MFC popup menu is closed before the handler lets this menu open.
            _hwmClient.CloseMFCPopupMenu(true);
            e.Cancel = false;
        }

        /// <summary>
        /// Saves the item's check state as the advanced configuration setting, then finds the
        /// configuration's node under the hardware and network labels. Turning it on expands every
        /// ETH systembus node fully in black. Turning it off collapses them in gray and closes
        /// their MDI windows.
        /// </summary>
        void AdvancedConfigurationLabelCheckStateChanged(object sender, EventArgs e)
        {
            var selectedNode = HardwareManagerTreeView.SelectedNode;

            var tmpHardwareConfiguration = _treeViewCore.FindConfigNode(selectedNode, out var tmpProjectName, out var tmpConfigurationName, false);
            if (tmpHardwareConfiguration == null)
                return;
            if (!(sender is ToolStripMenuItem tNode))
                return;
            var NewAdvancedConfiguration = tNode.Checked;
            HWMClient.SetAdvancedConfiguration(tmpProjectName, tmpConfigurationName, NewAdvancedConfiguration);

            var curTreePath = _treeViewCore.ResHardware + "\\" + _treeViewCore.ResNetwork;
            var noadeOfSelectedConfiguration = GetTreeNodeByPath(tmpProjectName, tmpConfigurationName, ref curTreePath);
            if (noadeOfSelectedConfiguration == null)
                return;
            if (NewAdvancedConfiguration)
                ChangeETHSystembusTreeNodeState(noadeOfSelectedConfiguration.Nodes, false, false, true, Color.Black);
            else
                ChangeETHSystembusTreeNodeState(noadeOfSelectedConfiguration.Nodes, true, false, false, Color.Gray);
        }

        /// <summary>
        /// Checks the flags in order collapse, expand, expand all, and the first true one wins.
        /// Recursion stops at an ETH systembus node, so nodes below it are never visited.
        /// </summary>
        public void ChangeETHSystembusTreeNodeState(TreeNodeCollection tNodeColl, bool bCollapse, bool bExpand, bool bExpandAll, Color clrNode)
        {
            foreach (TreeNode tNode in tNodeColl)
            {
                var isETHSystembus = false;
                if (tNode.Tag != null)
                {
                    if (tNode.Tag.ToString() == "ETHSystembus")
                    {
                        if (bCollapse)
                            tNode.Collapse();
                        else if (bExpand)
                            tNode.Expand();
                        else if (bExpandAll)
                            tNode.ExpandAll();

                        isETHSystembus = true;
                        tNode.ForeColor = clrNode;
                        if (bCollapse)
                            _treeViewCore.CloseOpenMDIWindows(tNode);
                    }
                }

                if (tNode.Nodes.Count > 0 && !isETHSystembus)
                    ChangeETHSystembusTreeNodeState(tNode.Nodes, bCollapse, bExpand, bExpandAll, clrNode);
            }
        }

        /// <summary>
        /// A MaxChildCount of -1 means no limit; with a limit of 4 and 4 children present, adding
        /// is disabled. Device mode switches the label between device and module.
        /// </summary>
        public void ContextMenuOpenedAddAdditionalModule(object sender, EventArgs e)
        {
            var selectedNode = HardwareManagerTreeView.SelectedNode;
            var addChild = true;
            var deviceMode = false;
            var selectedObjectId = _treeViewCore.GetObjectID(selectedNode);
            if (!string.IsNullOrEmpty(selectedObjectId))
            {
                var xmlHardwareData = _hwmClient.FindXMLControllerData(selectedObjectId);
                if (xmlHardwareData != null)
                {
                    if ((xmlHardwareData.MaxChildCount != -1) && (xmlHardwareData.MaxChildCount <= selectedNode.Nodes.Count))
                    {
                        addChild = false;
                    }

                    deviceMode = xmlHardwareData.DeviceMode;
                }
            }

            _contextMenuStripAddAdditionalModule.Items["AddAdditionalModule"].Enabled = addChild && !_license.IsServiceOnly;
            _contextMenuStripAddAdditionalModule.Items["AddAdditionalModule"].Text = deviceMode
                ? Resources.AddNewDevice
                : Resources.AddNewModule;

            _hwmClient.CloseMFCPopupMenu(true);
        }

        /// <summary>
        /// Same checks as ContextMenuOpenedAddAdditionalModule, then generic EtherCAT devices
        /// override them: adding follows HasSlots instead of the child count, and "UpdateOs" is
        /// disabled for such devices.
        /// </summary>
        public void ContextMenuOpenedAddAdditionalModuleWithDelete(object sender, EventArgs e)
        {
            var selectedNode = HardwareManagerTreeView.SelectedNode;
            var addChild = true;
            var deviceMode = false;
            var selectedObjectId = _treeViewCore.GetObjectID(selectedNode);
            if (!string.IsNullOrEmpty(selectedObjectId))
            {
                var xmlHardwareData = _hwmClient.FindXMLControllerData(selectedObjectId);
                if (xmlHardwareData != null)
                {
                    if ((xmlHardwareData.MaxChildCount != -1) && (xmlHardwareData.MaxChildCount <= selectedNode.Nodes.Count))
                    {
                        addChild = false;
                    }

                    deviceMode = xmlHardwareData.DeviceMode;
                }
            }

            var showOsUpdate = false;
            // isModule is true only for a NodeTag whose HardwareNode is a generic EtherCAT device.
            var isModule = selectedNode.Tag is NodeTag tag && tag.HardwareNode != null && tag.HardwareNode.EtherCATConfig.IsGenericDevice;
            if (isModule)
            {
                var selectedNodeTag = selectedNode.Tag as NodeTag;
                var tmpHardwareNode = selectedNodeTag.HardwareNode;
                showOsUpdate = tmpHardwareNode.EtherCATConfig.IsGenericDevice;
                addChild = tmpHardwareNode.EtherCATConfig.HasSlots;
            }

            _contextMenuStripAddAdditionalModuleWithDeleteAndOsUpdate.Items["UpdateOs"].Enabled = !showOsUpdate;
            _contextMenuStripAddAdditionalModuleWithDeleteAndOsUpdate.Items["AddAdditionalModule"].Enabled = addChild && !_license.IsServiceOnly;
            _contextMenuStripAddAdditionalModuleWithDeleteAndOsUpdate.Items["AddAdditionalModule"].Text = deviceMode
                ? Resources.AddNewDevice
                : Resources.AddNewModule;

            _hwmClient.CloseMFCPopupMenu(true);
        }
        #endregion

        #region Other Methods

        /// <summary>
        /// bClear drops the highlight and repaints. An empty path returns with no change and no
        /// repaint. With hwNode, the matching tree node is used directly when its path equals
        /// strPath ignoring case; otherwise the path is walked. If the walk fails, _nodeHilight
        /// keeps whatever the hardware node lookup found, or null.
        /// </summary>
        public void HilightTreeNode(string strPath, bool bClear = false, HardwareNode hwNode = null)
        {
            if (bClear)
            {
                _nodeHilight = null;
                HardwareManagerTreeView.Invalidate();
                return;
            }
            if (string.IsNullOrEmpty(strPath))
            {
                return;
            }

            var bFound = false;
            var tmpTreeNodeCollection = HardwareManagerTreeView.Nodes;

            // Check if a Node can be used to determine the path
            _nodeHilight = null;
            TreeNode nodeTmp;
            var recomputePath = true;
            if (hwNode != null)
            {
                nodeTmp = _hwmClient.FindTreeNodeWithHardwareNode(tmpTreeNodeCollection, true, hwNode);
                if (nodeTmp != null)
                {
                    _nodeHilight = nodeTmp;
                    var strPathTest = _treeViewCore.GetTreeNodePath(nodeTmp, false);
                    if (string.Compare(strPath, strPathTest, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // Same path, no need to walk the tree - we already know the node to hilight
                        recomputePath = false;
                    }
                }
            }

            if (recomputePath)
            {
                // Walks one backslash-separated segment at a time: for "A\B\C", A is found among
                // the roots, B among A's children, and C, the last segment, becomes the highlight;
                // a missing segment ends the loop.
                while (!bFound)
                {
                    var pos = strPath.IndexOf("\\", StringComparison.Ordinal);
                    if (pos > -1)
                    {
                        var strNode = strPath.Substring(0, pos);
                        strPath = strPath.Substring(pos + 1);
                        nodeTmp = _hwmClient.FindTreeNode(strNode, tmpTreeNodeCollection, false, false);
                        if (nodeTmp == null)
                        {
                            break;
                        }
                        if (strPath.Length > 0)
                        {
                            tmpTreeNodeCollection = nodeTmp.Nodes;
                        }
                    }
                    else
                    {
                        nodeTmp = _hwmClient.FindTreeNode(strPath, tmpTreeNodeCollection, false, false);
                        if (nodeTmp == null)
                        {
                            break;
                        }
                        bFound = true;
                        _nodeHilight = nodeTmp;
                    }
                }
            }
            HardwareManagerTreeView.Invalidate();
        }

        #endregion
    }
}
