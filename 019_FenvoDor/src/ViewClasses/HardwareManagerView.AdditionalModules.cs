/*
 * Keeps a Windows Forms tree view and the hardware configuration in step while modules and
 * controllers are added or reconciled. AdjustModules matches a controller's fixed XML child
 * entries against an existing HardwareNode and its TreeNode: it creates missing entries, refreshes
 * existing ones and drops surplus ones. The Ethernet path fills an AddModuleDialog and uses
 * AddEthernetModuleMethod as its callback, which inserts into both the HardwareConfiguration and
 * the tree at the same position. AddAdditionalModuleExt builds a candidate list from the selected
 * node's XML data, product rules and, for generic EtherCAT devices, ESI files read through
 * AddModuleIdents and AddModuleClasses. It then opens either the WPF AddModuleView or the WinForms
 * dialog. The fields it sets (_mapFilenames, _checkLicenseInAddModules and the controller sort and
 * window IDs) carry state to the add callbacks that run later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Workspace;
using FenvoDor.Interfaces;
using FenvoDor.Properties;
using FenvoDor.ViewClasses.WPF.AddModuleDialog.View;
using FenvoDor.ViewClasses.WPF.AddModuleDialog.ViewModel;
using MessageBox = System.Windows.Forms.MessageBox;

namespace FenvoDor.ViewClasses;

public partial class HardwareManagerView : Form, IProgressHandler
{
    #region Methods

    /// <summary>
    /// Reconciles hardwareNode's children with the fixed entries of xmlControllerData in two
    /// passes. The first pass walks the data nodes and, for each fixed one, either appends a new
    /// hardware node and tree node or refreshes the tag data of the existing pair. The second pass
    /// removes children at or after the fixed count whose IDs are no longer listed. If XML data for
    /// any fixed node cannot be found, the method shows a message and stops, so the removal pass
    /// does not run.
    /// </summary>
    public void AdjustModules(XmlHardwareData xmlControllerData, XmlHardwareData xmlOldControllerData,
                              TreeNode parentNode, HardwareNode hardwareNode)
    {
        // Counts only fixed data nodes. The removal loop below uses this count as its lower bound.
        int nCount = 0;

        // Tree children can be preceded by extra nodes that have no hardware child: one when the
        // new data has MotionControlAtCPU set and one more when the old data had an OPC UA server.
        // If both apply, the offset is 2 and hardware child 0 is matched with parentNode.Nodes[2].
        var iControllerOffset = xmlControllerData.MotionControlAtCPU ? 1 : 0;
        if (xmlOldControllerData.OPCUAServer)
        {
            iControllerOffset++;
        }

        // The index i is used for the data node list, for hardwareNode.ArrChildNodes and, plus the
        // offset, for parentNode.Nodes. Non-fixed entries are skipped but still advance i.
        for (int i = 0; i < xmlControllerData.ArrDataNodes.Count(); i++)
        {
            Node dataNode = xmlControllerData.ArrDataNodes[i];
            
            if ( dataNode.Fixed )
            {
                nCount++;

                HardwareNode childNode;

                Controller controllerData;
                Module moduleData;
                TreeNode treeNode = null;
                XmlHardwareData xmlModuleData;
                // Controllers are looked up by ID alone and modules by module group ID plus ID.
                // The out parameters supply the typed object that the tree node shows.
                if ( dataNode.Controller )
                    xmlModuleData = _hwmClient.GetXMLControllerData( null, dataNode.ID, null, null, out controllerData, out moduleData );
                else
                    xmlModuleData = _hwmClient.GetXMLControllerData( null, null, dataNode.MGID, dataNode.ID, out controllerData, out moduleData );
                // Nodes already handled in earlier iterations stay as they are when this early
                // return is taken.
                if ( xmlModuleData == null )
                {
                    String strSelectedModule = String.Format( Resources.ModuleDataNotFound, dataNode.ID );
                    MessageBox.Show( this, strSelectedModule, _hwmClient.AppName );
                    return;
                }
                
                // Node
                if (i >= hardwareNode.ArrChildNodes.Count)
                {
                    childNode = hardwareNode.AddNode( xmlModuleData.Name, -1 );
                    childNode.ID = xmlModuleData.ID;
                    // Passing the current child count as the position places the new tree node
                    // after all existing children of parentNode.
                    int parentNodeTreeviewPosition = parentNode.Nodes.Count;
                    if (dataNode.Controller)
                    {
                        treeNode = 
                            _treeViewCore.AddControllerNode( controllerData, dataNode.Fixed, parentNode,
                                                             childNode, xmlModuleData.MDIWindowID,
                                                             parentNodeTreeviewPosition, false, null );
                        // Bus node controllers show their bus node ID after the name, for example
                        // "Name (3)".
                        if ( xmlModuleData.MDIWindowID == "BusNode" )
                            treeNode.Text = treeNode.Text + " (" + childNode.BusNodeID + ")";
                    }
                    else
                    {
                        treeNode =
                            _treeViewCore.AddModuleNode( moduleData, dataNode.Fixed, parentNode, childNode,
                                                         xmlModuleData.MDIWindowID, parentNodeTreeviewPosition,
                                                         true, false,
                                                         _treeViewCore.GetTreeIconIndex( xmlModuleData.IconName ) );
                    }
                    // Only nodes whose XML data has child entries and allows additional children
                    // get the context menu for adding more.
                    if ( xmlModuleData.ArrDataNodes.Any() && xmlModuleData.HasAdditionalChildren )
                    {
                        _treeViewCore.AddContextMenuStrip( treeNode,dataNode.Controller );
                    }
                }
                else
                {
                    // existing Node
                    childNode = hardwareNode.ArrChildNodes[i];
                    // The tree node is found by position, so this relies on the tree's child order
                    // matching the hardware child order after the offset.
                    treeNode = parentNode.Nodes[i + iControllerOffset];
                    if (treeNode?.Tag != null)
                    {
                        // Swapping in the freshly loaded Controller or Module object keeps the tag
                        // current with the XML data. Controller nodes are also renamed.
                        if (treeNode.Tag is NodeTag tag)
                        {
                            if (dataNode.Controller)
                            {
                                tag.ControllerObject = controllerData;
                                treeNode.Text = xmlModuleData.Name;
                            }
                            else
                            {
                                tag.ModuleObject = moduleData;
                                // CPU modules are labelled with their own tag name followed by the
                                // parent tag's name, for example "CPU Main".
                                if (tag.MDIWindowID == "CPU" && parentNode.Tag != null)
                                {
                                    if (parentNode.Tag is NodeTag parentTag)
                                    {
                                        treeNode.Text = string.Format("{0} {1}", tag.Name, parentTag.Name);
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

        // überzählige Nodes entfernen
        for (int i = hardwareNode.ArrChildNodes.Count - 1; i >= nCount; i--)
        {
            // Walks backwards so that RemoveAt does not shift the indices of entries that have not
            // been checked yet.
            HardwareNode childNode = hardwareNode.ArrChildNodes[i];
            // A child is removed only if its index is also valid in the tree and the controller
            // data no longer lists its ID. Children whose IDs are still present are kept.
            if (i < parentNode.Nodes.Count && !xmlControllerData.HasChildNode(childNode.ID))
            {
                // first try to find the tree node corresponding to our hardware node
                TreeNode treeNode = _hwmClient.FindTreeNodeWithHardwareNode(parentNode.Nodes, true, childNode);
                // The hardware child is removed whether or not a matching tree node was found.
                hardwareNode.ArrChildNodes.RemoveAt(i);
                if (treeNode != null)
                {
                    parentNode.Nodes.Remove(treeNode);
                }
                else
                {
                    // When no tree node references the hardware node, the tree node at index i is
                    // removed instead.
                    parentNode.Nodes.RemoveAt(i);
                }
            }
        }
    }

    /// <summary>
    /// Menu handler for adding an Ethernet module under the selected node. The direct cast means
    /// the selected node's Tag must be a ConfigTag. The main controller's EthernetAxes and
    /// AxisGroups flags default to false when no main controller exists, and the controller ID
    /// defaults to empty.
    /// </summary>
    public void AddEthernetModule( object sender, EventArgs e)
    {
        TreeNode selectedNode = HardwareManagerTreeView.SelectedNode;
        ConfigTag configTag = (ConfigTag)selectedNode.Tag;
        IControllerData mainContollerData = _hwmClient.GetMainController(configTag.PrjName, configTag.ConfigName);
        bool ethercatAxes = false;
        bool axisGroups = false;
        if (mainContollerData != null)
        {
            ethercatAxes = mainContollerData.EthernetAxes;
            axisGroups = mainContollerData.AxisGroups;
        }

        String strControllerID = string.Empty;
        XmlHardwareData xmlMainControllerData = _hwmClient.GetMainControllerData(configTag.PrjName, configTag.ConfigName);
        if (xmlMainControllerData != null)
            strControllerID = xmlMainControllerData.ID;
        AddModuleDialog addModuleDialog = new AddModuleDialog( _hwmClient, selectedNode, configTag.PrjName, configTag.ConfigName);
        // The EthernetAxes flag selects which Ethernet module list is offered.
        var modules = _hwmClient.GetEthernetModules(ethercatAxes);

        addModuleDialog.AddModules(modules, selectedNode, strControllerID, axisGroups);
        // The dialog calls AddEthernetModuleMethod when the user picks an entry.
        addModuleDialog.SetAddItemCall(AddEthernetModuleMethod);
        int mainframeX = 0, mainframeY = 0, mainframeWidth = 0, mainframeHeight = 0;
        _hwmClient.GetMainframeRect(ref mainframeX, ref mainframeY, ref  mainframeWidth, ref  mainframeHeight);
        // Centres the dialog on the value (size + origin) / 2. For x = 100, width = 800 and a
        // dialog width of 400, the left edge is 450 − 200 = 250.
        addModuleDialog.Location = new Point ((mainframeWidth + mainframeX)/2 - addModuleDialog.Width/2, 
                                               (mainframeHeight + mainframeY)/2 - addModuleDialog.Height/2);
        addModuleDialog.StartPosition = FormStartPosition.Manual;
        // Shown modally, owned by the unmanaged main window handle.
        addModuleDialog.ShowDialog( _hwmClient.UnmanagedParentWindow);
    }

    /// <summary>
    /// Programmatic entry point that targets the parent of the controller node for the given
    /// project and configuration.
    /// </summary>
    public void AddEthernetModule(string prjName, string configName)
    {
        TreeNode controllerTreeNode = null;

        controllerTreeNode = FindControllerNode(prjName, configName).Parent;

        // Controller and module are both null here, so AddEthernetModuleMethod only checks the
        // node's ConfigTag and expands it.
        AddEthernetModuleMethod(null, null, 1, controllerTreeNode);
    }

    /// <summary>
    /// Adds adds a new Ethernet module under the given select node.
    /// </summary>
    public void AddEthernetModuleMethod( Controller selectedController, Module selectedModule, int nInsertPos,
                                         TreeNode selectedNode)
    {
        // Nodes without a tag, and tags that are not a ConfigTag, are ignored without any message.
        if (selectedNode == null || selectedNode.Tag == null)
        {
            return;
        }

        if (selectedNode.Tag is not ConfigTag configTag)
        {
            return;
        }

        // A controller takes precedence: if both a controller and a module are given, only the
        // controller is added.
        if (selectedController != null)
        {
            // Controller

            // update treeview
            var resultNode = _treeViewCore.AddControllerImpl(selectedController, configTag.PrjName, configTag.ConfigName,
                                                     selectedNode, true, nInsertPos, null, true );
            // AddControllerImpl builds the controller's tree node, which is then fully expanded.
            resultNode.ExpandAll();

        }

        else if (selectedModule != null)
        {
            // module
            Controller controllerData;
            Module moduleData;
            // The module group ID is built from the second character of the module ID, so "M703"
            // gives "MG7". The ID must therefore have at least two characters.
            string strModuleID = selectedModule.ID;
            string strModuleGroupID = "MG" + strModuleID.Substring(1, 1);
            XmlHardwareData xmlModuleData = _hwmClient.GetXMLControllerData(null, null, strModuleGroupID, strModuleID,
                                                                            out controllerData, out moduleData);
            // Without XML data nothing is added, neither to the configuration nor to the tree.
            if (xmlModuleData == null)
            {
                string strSelectedModule = string.Format(Resources.ModuleDataNotFound, selectedModule.Name);
                MessageBox.Show(this, strSelectedModule, _hwmClient.AppName);
                return;
            }


            // optional: addapt hardware config
            HardwareTree hardwareTree = _hwmClient.GetHardwareTree( configTag.PrjName );
            // hardwareNode and hardwareConfig stay null when the project has no hardware tree or
            // no matching configuration. In that case the tree node below is still added, but with
            // no hardware node behind it.
            HardwareNode hardwareNode = null;
            HardwareConfiguration hardwareConfig = null;
            if ( hardwareTree != null)
            {
                hardwareConfig = hardwareTree.FindConfiguration( configTag.ConfigName);
                if (hardwareConfig != null)
                {
                    // The node is inserted at nInsertPos, the same position used for the tree
                    // node, so that configuration order and tree order stay aligned.
                    hardwareNode = hardwareConfig.AddNode(xmlModuleData.Name, nInsertPos);
                    hardwareNode.ID = xmlModuleData.ID;
                        
                    // set config data for BusNodes
                    _hwmClient.FillBusNodeData(xmlModuleData, hardwareConfig, hardwareNode, true);
                }
            }

            // update treeview
            TreeNode treeNode = _treeViewCore.AddModuleNode(selectedModule, false, selectedNode, hardwareNode, xmlModuleData.MDIWindowID, nInsertPos,
                        true, true, _treeViewCore.GetTreeIconIndex(xmlModuleData.IconName));
            // Expands the new module node after it is added.
            treeNode.ExpandAll();

            // Modules that accept further children get the menu for adding additional modules. All
            // others only get delete and OS update entries.
            if (xmlModuleData.ArrDataNodes.Any() && xmlModuleData.HasAdditionalChildren)
            {
                treeNode.ContextMenuStrip = _contextMenuStripAddAdditionalModuleWithDeleteAndOsUpdate;
            }
            else
            {
                treeNode.ContextMenuStrip = _contextMenuStripDeleteWithOsUpdate;
            }

            // Adds the fixed children described by the module's XML data under the new tree and
            // hardware nodes.
            _treeViewCore.AddModules(xmlModuleData, treeNode, hardwareNode, null);
            // For axis modules, AddAxis can replace hardwareNode through its ref parameter. A
            // device ID of −1 is then treated as unassigned and replaced with a freshly generated
            // one.
            if (xmlModuleData.MDIWindowID == "Axis" )
            {
                _treeViewCore.AddAxis(true, hardwareConfig, false, false, xmlModuleData, configTag.PrjName, configTag.ConfigName,
                                      treeNode, ref hardwareNode, selectedModule, selectedNode, nInsertPos, -1,
                                      null, true, true);
                if (hardwareNode.DeviceID == -1 && hardwareConfig != null)
                {
                    hardwareNode.DeviceID = hardwareConfig.GenerateDeviceID();
                }
            }
            // Any module type that the hardware data marks as needing a device ID also gets one
            // here, but only if it still has none after the axis branch.
            if (ServiceProvider.Get<IHardwareService>().HardwareData.RequiresDeviceId(xmlModuleData.ID) &&
                hardwareNode != null && hardwareNode.DeviceID == -1 && hardwareConfig != null)
            {
                hardwareNode.DeviceID = hardwareConfig.GenerateDeviceID();
            }

            // Registration and the back-link are skipped when no configuration node was created.
            // The project is marked modified in any case.
            hardwareConfig?.NotifyNodeAdded(hardwareNode.UID);
            if (hardwareNode?.CData != null)
            {
                hardwareNode.CData.NavNode = hardwareNode;
            }
            _hwmClient.SetProjectModified(configTag.PrjName, true);
        }

        // Expands the target node so the new entry is visible.
        if (!selectedNode.IsExpanded)
            selectedNode.Expand();
    }

    /// <summary>
    /// Menu handler that works on the currently selected tree node.
    /// </summary>
    public void AddAdditionalModule( object sender, EventArgs e)
    {
        TreeNode selectedNode = HardwareManagerTreeView.SelectedNode;
        AddAdditionalModuleExt( selectedNode );
    }

    /// <summary>
    /// Searches the whole tree, recursively, for the node that belongs to the given hardware node.
    /// </summary>
    public void AddAdditionalJX3Module(HardwareNode node )
    {
        AddAdditionalModuleExt( FindTreeNodeWithHardwareNode( GetTreeViewRootCollection(), true, node ));
    }

    /// <summary>
    /// Targets the EtherCAT node of the given project and configuration.
    /// </summary>
    public void AddAdditionalEtherCat(string prjName, string configName)
    {
        var selectedNode = _treeViewCore.GetEtherCATTreeNode(prjName, configName);
        AddAdditionalModuleExt( selectedNode );
    }

    /// <summary>
    /// Collects the modules that may be added under selectedNode and opens the add dialog.
    /// Candidates come from the non-fixed entries of the node's XML data, filtered by exclusions,
    /// controller axis types, product rules, duplicates and hardware support. Generic EtherCAT
    /// devices also get entries built from ESI files. The method returns silently when the node has
    /// no object ID and no data.
    /// </summary>
    private void AddAdditionalModuleExt(TreeNode selectedNode )
    {
        string strObjID = _treeViewCore.GetObjectID( selectedNode );
        // Is "Axes" node?
        bool axisGroupsNode = false;
        // The Tag is checked by type name; a string tag equal to "Axes" marks the axis groups
        // node.
        if (selectedNode?.Tag != null && selectedNode.Tag.GetType().Name == nameof(String))
            axisGroupsNode = ((string)selectedNode.Tag == "Axes");
        if (String.IsNullOrEmpty(strObjID) && !axisGroupsNode)
            return;
        // An axis groups node has no object ID of its own, so the ID of the first sibling under
        // the same parent is used.
        if (axisGroupsNode && selectedNode.Parent.Nodes.Count > 0)
        {
            TreeNode firstSiblingNode = selectedNode.Parent.Nodes[0];
            strObjID = _treeViewCore.GetObjectID( firstSiblingNode );
            if (String.IsNullOrEmpty(strObjID))
                return;
        }
        // Controller data
        XmlHardwareData xmlControllerData = null;
        // FindConfigNode also supplies the project and configuration names used further down.
        // Controller data is only loaded when a configuration is found.
        HardwareConfiguration hardwareConfig = _treeViewCore.FindConfigNode( selectedNode, out string strPrjName, out string strConfigName, false );
        if ( hardwareConfig != null )
            xmlControllerData = _hwmClient.GetMainControllerData(strPrjName, strConfigName);


        NodeTag nodeTag = selectedNode?.Tag as NodeTag;
        if (nodeTag != null)
        {
            XmlHardwareData controllerData = _hwmClient.FindXMLControllerData( nodeTag.HardwareNode.ID );
            if (controllerData != null)
            {
                // For the four listed bus master types, the add is refused once the node already
                // has three or more children and MayDayCode equals 42. The flag is stored so that
                // AddModuleMethodNew can repeat the check later; for other nodes the field keeps
                // its previous value.
                if (((controllerData.BusMaster == BusType.lexium23)) ||
                    (controllerData.BusMaster == BusType.jf_can_open) ||
                    (controllerData.BusMaster == BusType.jf_can_open_sync_master) ||
                    (controllerData.BusMaster == BusType.node_bus_master))
                {
                    bool checkLicenseInAddModules = _hwmClient.MayDayCode == 42;
                    _checkLicenseInAddModules = checkLicenseInAddModules;
                    if (checkLicenseInAddModules && selectedNode.Nodes.Count >= 3)
                    {
                        MessageBox.Show(this, Resources.LicenseFreeEditionRestricted, _hwmClient.AppName);
                        return;
                    }
                }
            }
        }
        // The controller object is needed below for its JetSym indexes, which drive the axis type
        // filter.
        Controller controllerLocalizationData = null;
        if (xmlControllerData != null)
        {
            controllerLocalizationData = _hwmClient.GetController( xmlControllerData.ID );
        }

        // XML data of the selected object lists the module ranges that can be added under it.
        XmlHardwareData xmlModuleData = _hwmClient.FindXMLControllerData(strObjID);
        if (xmlModuleData == null)
            return;

        // node data
        Solnolia.Common.Hardware.Node childDataNode = xmlControllerData?.GetChildNode(xmlModuleData.ID);

        // Check for not displayable items
        ArrayList arrModules = new ArrayList();
        // The filename map is rebuilt on every call and maps each offered module ID to its
        // definition file path.
        _mapFilenames.Clear();
        _bControllerSystembusAxesSort = xmlModuleData.SystembusAxesSort;
        _strControllerMDIWindowID = xmlModuleData.MDIWindowID;

        // Only non-fixed entries are offered, and entries excluded by the controller's child data
        // node are skipped.
        foreach (Solnolia.Common.Hardware.Node dataNode in xmlModuleData.ArrDataNodes)
        {
            if (!dataNode.Fixed)
            {
                if ((childDataNode == null) || !childDataNode.IsExcluded(dataNode.ID))
                {
                    // Entries whose module group cannot be found are skipped.
                    ModuleGroup moduleGroup = _hwmClient.GetModuleGroup(dataNode.MGID);
                    if (moduleGroup != null)
                    {
                        // MGID and MGEnd can contain an id range
                        string strMGIDCurrent = dataNode.ID;
                        // The end defaults to the start, so an entry without IDEnd covers exactly
                        // one ID.
                        string strMGIDEnd = dataNode.ID;
                        if (!String.IsNullOrEmpty(dataNode.IDEnd))
                        {
                            strMGIDEnd = dataNode.IDEnd;
                        }

                        string strMGIDOld;
                        do
                        {
                            // IDs inside a range that have no module in the group are stepped
                            // over.
                            Module module = moduleGroup.GetModuleAt(strMGIDCurrent);
                            if (module != null)
                            {
                                // A module starts as visible unless the controller data excludes
                                // its ID.
                                bool bVisible = ((xmlControllerData == null) || !xmlControllerData.IsNodeExcluded(strMGIDCurrent));
                                // The further filters below apply only when the controller has at
                                // least one JetSym index. Its first index selects the
                                // ControllerType.
                                if (controllerLocalizationData != null && 
                                    controllerLocalizationData.ArrJetSymIndexes.Any())
                                {
                                    
                                        ControllerType controllerData = ControllerType.Get(controllerLocalizationData.ArrJetSymIndexes[0]);
                                        // Modules in group "MG4" are hidden when no axis type of
                                        // the controller's motion data has the same name.
                                        if ((controllerData != null) && (moduleGroup.ID == "MG4"))
                                        {
                                            // Don't show NodeBusMaster, if no a CanOpen-Master or a JF-Master
                                            if (controllerData.Motion.AxisTypes.FirstOrDefault(axis => axis.Name == module.Name) == null)
                                            {
                                                bVisible = false;
                                            }
                                        }
                                        // Product rules under object "C57": products "P33" and
                                        // "P34" hide "M535", "P64" hides "M536", and "P69" hides
                                        // every module. All of these need a non-empty product ID.
                                        if ((xmlModuleData.ID == "C57") && (hardwareConfig.CData != null) &&
                                            ( !String.IsNullOrEmpty(hardwareConfig.CData.ProductID) ) )
                                        {
                                            bool bpcstarProduct = ( hardwareConfig.CData.ProductID == "P33" || hardwareConfig.CData.ProductID == "P34") ? true : false;
                                            bool bv7Product = ( hardwareConfig.CData.ProductID == "P64" ) ? true : false;
                                            bool bv77Product = (hardwareConfig.CData.ProductID == "P69") ? true : false;
                                            if (module.ID == "M535" && bpcstarProduct)
                                            {
                                                // pcstar http,telnet
                                                bVisible = false;
                                            }
                                            else if (module.ID == "M536" && bv7Product)
                                            {
                                                // v7pc ad/da
                                                bVisible = false;
                                            }
                                            else if (bv77Product)
                                            {
                                                bVisible = false;
                                            }
                                        }
                                        // "M535" and "M536" can exist only once per node: they are
                                        // hidden when the selected node's hardware node already
                                        // has a child with that ID.
                                        if ( module.ID == "M535" || module.ID == "M536" )
                                        {
                                            if ( selectedNode.Tag != null )
                                            {
                                                TreeNode treenode = selectedNode as TreeNode;
                                                if ( treenode != null )
                                                {
                                                    NodeTag treenodeTag = treenode.Tag as NodeTag;
                                                    if ( treenodeTag != null && 
                                                         treenodeTag.HardwareNode != null && 
                                                         treenodeTag.HardwareNode.ArrChildNodes.Any(hwChildNode => 
                                                                       hwChildNode.ID == module.ID))
                                                    {
                                                        bVisible = false;
                                                    }
                                                }
                                            }
                                        }
                                }
                                // Disabled modules are never offered, whatever the earlier checks
                                // decided.
                                if (module.Disabled)
                                {
                                    bVisible = false;//module not supported in this product
                                }
                                // A module is offered only if it is still visible and the hardware
                                // service reports it as supported. Its file path combines the
                                // hardware directory, the modules subdirectory, the group
                                // subdirectory and the module filename.
                                if ( bVisible && ServiceProvider.Get<IHardwareService>().HardwareData.IsHardwareSupported(module.ID))
                                {
                                    arrModules.Add(module);
                                    string strModuleFile = Path.Combine(ApplicationInfo.HardwareDir.FullName,
                                                                        _hwmClient.GetModulesSubDir(),
                                                                        moduleGroup.ModuleGroupSubDir, module.Filename);
                                    _mapFilenames.Add(module.ID, strModuleFile);
                                }
                            }

                            // step to the next module
                            strMGIDOld = strMGIDCurrent;
                            int nModuleIndex = Convert.ToInt32(strMGIDCurrent.Substring(1));
                            strMGIDCurrent = strMGIDCurrent.Substring(0, 1) + Convert.ToString(nModuleIndex + 1);
                        } while (strMGIDOld != strMGIDEnd);
                    }
                }
            }
        }

        // check if ethercat slave modules need to be added
        if (selectedNode.Tag != null)
        {
            // Generic EtherCAT devices get extra entries that are derived from their ESI
            // description.
            if (selectedNode.Tag is NodeTag etherCATNodeTag)
            {
                if (etherCATNodeTag.HardwareNode.EtherCATConfig.IsGenericDevice)
                {
                    // Any failure while reading groups or ESI files is printed and shown in a
                    // message box. The modules collected so far are kept and the dialog still
                    // opens.
                    try
                    {
                        // get "EtherCAT Slaves" node
                        ModuleGroup ethercatModuleGroup = _hwmClient.GetModuleGroup("MG7");
                        // The module "M703" in group "MG7" is the template that every generated
                        // EtherCAT entry is copied from. Its file path is registered once under
                        // the template's ID.
                        Module ethercatModule = _hwmClient.GetModule("M703");
                        String strEthercatModuleFile = Path.Combine(ApplicationInfo.HardwareDir.FullName,
                                                        _hwmClient.GetModulesSubDir(),
                                                        ethercatModuleGroup.ModuleGroupSubDir, ethercatModule.Filename);
                        _mapFilenames.Add(ethercatModule.ID, strEthercatModuleFile);


                        // get all identification values via loading the Esi.xml file specified in the hardware node
                        var projectContext = ServiceProvider.Get<IProjectService>()
                                                            .ProjectContext(new ProjectConfig(strPrjName, strConfigName));
                        // ESI files are read from Resources\EtherCAT under the project
                        // configuration output directory.
                        String strEsiFile = Path.Combine(projectContext.ProjectConfigOutputDir.FullName, "Resources\\EtherCAT",
                                                         etherCATNodeTag.HardwareNode.EtherCATConfig.ESIFilename);
                        XmlDocument xmlDocument = new XmlDocument();
                        xmlDocument.Load(strEsiFile);

                        // Identification values are available in Descriptions/Devices/Device/[Slots/Slot/ModuleIdent, Slots/Slot/ModuleClass]
                        // find the current device
                        XmlNode devicesNode = null;
                        // Picks the first Device whose ProductCode and RevisionNo match the node's
                        // EtherCAT configuration. Missing attributes read as 0.
                        XmlNodeList deviceNodes = xmlDocument.SelectNodes("EtherCATInfo/Descriptions/Devices/Device");
                        if ( deviceNodes != null )
                        {
                            foreach (XmlNode deviceNode in deviceNodes)
                            {
                                uint productCode = XmlUtilities.GetValue(deviceNode, "Type/@ProductCode", (uint)0);
                                uint revisionNo = XmlUtilities.GetValue(deviceNode, "Type/@RevisionNo", (uint)0);
                                if (productCode == etherCATNodeTag.HardwareNode.EtherCATConfig.ProductCode &&
                                    revisionNo == etherCATNodeTag.HardwareNode.EtherCATConfig.RevisionNo)
                                {
                                    devicesNode = deviceNode;
                                    break;
                                }
                            }
                        }
                        if (devicesNode != null)
                        {

                            // Gathers the distinct ModuleIdent texts and ModuleClass Class values
                            // that appear in the device's slots. These sets drive the module
                            // searches below.
                            HashSet<string> moduleIdents = new HashSet<string>();
                            HashSet<string> moduleClasses = new HashSet<string>();
                            XmlNodeList slotNodes = devicesNode.SelectNodes("Slots/Slot");
                            if (slotNodes != null)
                            {
                                foreach (XmlNode slotNode in slotNodes)
                                {
                                    foreach (XmlNode childNode in slotNode.ChildNodes)
                                    {
                                        if (childNode.Name == "ModuleIdent")
                                        {
                                            if (!moduleIdents.Contains(childNode.InnerText))
                                            {
                                                moduleIdents.Add(childNode.InnerText);
                                            }
                                        }
                                        else if (childNode.Name == "ModuleClass")
                                        {
                                            String strModuleClass = XmlUtilities.GetValue(childNode, "Class", String.Empty);
                                            if (!moduleClasses.Contains(strModuleClass))
                                            {
                                                moduleClasses.Add(strModuleClass);

                                            }
                                        }
                                    }
                                }
                            }


                            // InfoReference entries name further ESI files in the same folder.
                            // Each one is loaded and searched under EtherCATModule/Modules/Module,
                            // using that file's own vendor ID, which defaults to 0.
                            IEnumerable<string> infoReferences = XmlUtilities.GetValues<string>(xmlDocument, "EtherCATInfo/InfoReference");

                            if (infoReferences != null && infoReferences.Any())
                            {
                                foreach ( var infoReference in infoReferences)
                                {
                                    //Check the matching EtherCATInfo for this Esi.xml
                                    strEsiFile = Path.Combine(projectContext.ProjectConfigOutputDir.FullName, "Resources\\EtherCAT",
                                                         infoReference );

                                    XmlDocument referencedEsiDocument = new XmlDocument();
                                    referencedEsiDocument.Load(strEsiFile);

                                    uint referencedEsiVendorID = XmlUtilities.GetValue(referencedEsiDocument, 
                                        "EtherCATModule/Vendor/Id", (uint) 0);

                                    AddModuleIdents(moduleIdents, referencedEsiDocument, "EtherCATModule/Modules/Module", 
                                        ethercatModule, arrModules, referencedEsiVendorID);
                                    AddModuleClasses(moduleClasses, referencedEsiDocument, "EtherCATModule/Modules/Module",
                                        ethercatModule, arrModules, referencedEsiVendorID);
                                }
                            }
                            // The main file is searched after all referenced files, so its matches
                            // come later in the module list.
                            uint esiVendorID = XmlUtilities.GetValue(xmlDocument, "EtherCATInfo/Vendor/Id", (uint)0);
                            // second pass: try to find matching modules in all Module elements
                            AddModuleIdents(moduleIdents, xmlDocument, "EtherCATInfo/Descriptions/Modules/Module",
                                ethercatModule, arrModules, esiVendorID);
                            AddModuleClasses(moduleClasses, xmlDocument, "EtherCATInfo/Descriptions/Modules/Module",
                                ethercatModule, arrModules, esiVendorID);

                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                        MessageBox.Show(this, ex.Message, _hwmClient.AppName);
                    }
                }
            }
        }

        //Check for Flag 
        if (SpecialOptions.Eval.AddModuleView)
        {
            // The WPF path is used when the special option flag is set; otherwise the WinForms
            // dialog below is used.
            AddModuleView view = new AddModuleView();
            AddModuleViewModel viewModel = new AddModuleViewModel();
            view.DataContext = viewModel;
            List<ComboboxEntry> comboBoxEntries = new List<ComboboxEntry>();
            // Insert positions are built from the selected node's current children.
            FillPositionComboboxEntries(comboBoxEntries, selectedNode);
            // The active project and configuration are used unless the selected node carries a
            // ConfigTag.
            string projectName = _hwmClient.ActiveProject;
            string configName = _hwmClient.ActiveConfiguration;
            ConfigTag tag = selectedNode?.Tag as ConfigTag;
            if (tag != null)
            {
                projectName = tag.PrjName;
                configName = tag.ConfigName;
            }
            viewModel.AddModules(arrModules, comboBoxEntries, String.Empty, true, projectName,
                                    configName, _hwmClient);
            // AddModuleMethodNew is called when the user adds an entry, and
            // RefreshPositionComboboxEntries rebuilds the positions after each add.
            viewModel.SetAddItemCall(AddModuleMethodNew);
            viewModel.SetRefreshComboboxEntriesCall(RefreshPositionComboboxEntries);
            // The base size of 520 × 370 is scaled by the applied DPI factor; a factor of 1.5
            // gives 780 × 555.
            Size size = new Size(520, 370);
            double dpiScaling = RegistryHelper.GetAppliedDpiFactor();
            size.Width = (int)(size.Width * dpiScaling);
            size.Height = (int)(size.Height * dpiScaling);
            view.ShowDialog(this._hwmClient.UnmanagedParentWindow, size);
        }
        else
        {
            // The WinForms dialog uses AddModuleMethod as its callback and is centred the same way
            // as the Ethernet dialog.
            AddModuleDialog addModuleDialog = new AddModuleDialog( _hwmClient, selectedNode, strPrjName, strConfigName);
            addModuleDialog.AddModules(arrModules, selectedNode, String.Empty, true);
            addModuleDialog.SetAddItemCall(AddModuleMethod);
            int mainframeX = 0, mainframeY = 0, mainframeWidth = 0, mainframeHeight = 0;
            _hwmClient.GetMainframeRect(ref mainframeX, ref mainframeY, ref mainframeWidth, ref mainframeHeight);
            addModuleDialog.Location = new Point((mainframeWidth + mainframeX) / 2 - addModuleDialog.Width / 2,
                                                (mainframeHeight + mainframeY) / 2 - addModuleDialog.Height / 2);
            addModuleDialog.StartPosition = FormStartPosition.Manual;
            addModuleDialog.ShowDialog(this._hwmClient.UnmanagedParentWindow);
        }

    }

    /// <summary>
    /// Adds one entry per child of selectedNode that carries a non-fixed NodeTag, keyed by the
    /// child's tree index. Controller entries are included only for bus nodes. A final "-1" entry
    /// always stands for the last position. For children [fixed, A, B] the entries are "1" A, "2" B
    /// and "-1".
    /// </summary>
    public void FillPositionComboboxEntries(List<ComboboxEntry> comboBoxEntries, TreeNode selectedNode)
    {
        for (int i = 0; i < selectedNode.Nodes.Count; i++)
        {
            TreeNode selectedNodeChild = selectedNode.Nodes[i];
            if (selectedNodeChild != null)
            {
                if (selectedNodeChild.Tag is NodeTag tag)
                {
                    if (!tag.Fixed)
                    {
                        if (tag.ID != "Controller" ||
                            tag.MDIWindowID == "BusNode")
                        {
                            comboBoxEntries.Add(new ComboboxEntry(i.ToString(CultureInfo.InvariantCulture),
                                                                  selectedNodeChild.Text));
                        }
                    }
                }
            }
        }
        comboBoxEntries.Add(new ComboboxEntry("-1", Resources.LastPosition));
    }

    /// <summary>
    /// Rebuilds the entries for the current selection and moves the selected index by the change in
    /// entry count. Example: 3 old entries with index 1 selected and 4 new entries give a
    /// difference of 1; since 1 &lt; 4 − 1, the selection becomes 2. A negative or out-of-range old
    /// index selects the last entry.
    /// </summary>
    public void RefreshPositionComboboxEntries(List<ComboboxEntry> comboboxEntries, ref int nSelectedIndex )
    {
        int comboboxEntriesCountOld = comboboxEntries.Count;
        int nSelectedIndexOld = nSelectedIndex;
        comboboxEntries.Clear();
        FillPositionComboboxEntries(comboboxEntries, HardwareManagerTreeView.SelectedNode);
        int comboboxEntriesCountDiff = comboboxEntries.Count - comboboxEntriesCountOld;
        if (0 <= nSelectedIndexOld && nSelectedIndexOld < comboboxEntries.Count - comboboxEntriesCountDiff)
        {
            nSelectedIndex = nSelectedIndexOld + comboboxEntriesCountDiff; 
        }
        else
        {
            nSelectedIndex = comboboxEntries.Count - 1;
        }
    }

    /// <summary>
    /// The insert position arrives as the entry key, so "-1" is turned into the child count, which
    /// appends. The key must be numeric for Convert.ToInt32.
    /// </summary>
    public void AddModuleMethodNew(Module selectedModule,  string insertPos)
    {
        int nInsertPos = Convert.ToInt32(insertPos);
        if ( nInsertPos == -1)
        {
            nInsertPos = HardwareManagerTreeView.SelectedNode.Nodes.Count;
        }
        // Repeats the child-count check from AddAdditionalModuleExt, because several modules can
        // be added from one open dialog.
        if (_checkLicenseInAddModules)
        {
            if ( HardwareManagerTreeView.SelectedNode.Nodes.Count >= 3)
            {
                MessageBox.Show(this, Resources.LicenseFreeEditionRestricted, _hwmClient.AppName);
                return;
            }
        }
        // Passes null as the controller, so the add is treated as a module.
        AddModuleMethod(null, selectedModule, nInsertPos, HardwareManagerTreeView.SelectedNode);
    }

    public void AddModuleIdents(HashSet<String> moduleIdents, XmlDocument xmlDoc, 
                                        String strXPath, Module etherCATModule, ArrayList arrModules, uint nVendorID)
    {
        if (moduleIdents.Count == 0)
        {
            return;
        }

        XmlNodeList moduleNodes = xmlDoc.SelectNodes(strXPath);
        foreach (string moduleIdent in moduleIdents)
        {
            uint val = XmlUtilities.ConvertValue<uint>(moduleIdent);
            if ( moduleNodes != null && moduleNodes.Count > 0)
            {
                foreach (XmlNode moduleNode in moduleNodes)
                {
                    // Only the first matching node is used for each ident because of the break
                    // below.
                    if (XmlUtilities.GetValue( moduleNode, "Type/@ModuleIdent", (uint)0) == val)
                    {
                        // found match, add to list
                        //ModuleName
                        Module newEtherCATModule = new Module(etherCATModule);
                        uint nModuleIdentNumber = NumberUtilities.ParseUInt(XmlUtilities.GetValue(moduleNode,
                                                          "Type/@ModuleIdent", String.Empty));
                        String strName = GenericEtherCATHelper.ReadNameTag( moduleNode );
                        String strPrefix = XmlUtilities.GetValue(moduleNode, "Type", String.Empty);
                        String strImageData = XmlUtilities.GetValue(moduleNode, "ImageData16x14", String.Empty).Trim();
                        // Names are cut to at most 100 characters.
                        if (strName.Length > 100)
                        {
                            strName = strName.Substring(0, 100);
                        }
                        newEtherCATModule.Name = strName;
                        // add the prefix in the end of the strName so that the modules in the combobox are sorted by vendor and module name
                        if ( !String.IsNullOrEmpty(strPrefix) && !strName.StartsWith( strPrefix ))
                            newEtherCATModule.DisplayName = strPrefix + " - " + strName + String.Format(" - #x{0:X}", nModuleIdentNumber);
                        else
                            newEtherCATModule.DisplayName = strName + String.Format(" - #x{0:X}", nModuleIdentNumber);
                        newEtherCATModule.ModuleIdent = nModuleIdentNumber;
                        newEtherCATModule.VendorLogo = strImageData;
                        // The vendor ID is the one from the file that was searched, which may be a
                        // referenced ESI file.
                        newEtherCATModule.VendorID = nVendorID;
                        arrModules.Add(newEtherCATModule);
                        break;
                    }
                }
            }
        }
    }

    public void AddModuleClasses(HashSet<String> moduleClasses, XmlDocument xmlDoc,
                                        String strXPath, Module etherCATModule, ArrayList arrModules, uint nVendorID)
    {
        // search for modules that match the given classes
        if (moduleClasses.Count == 0)
        {
            return;
        }

        XmlNodeList moduleNodes = xmlDoc.SelectNodes(strXPath);
        foreach (string moduleClass in moduleClasses)
        {
            if ( moduleNodes != null && moduleNodes.Count > 0)
            {
                foreach (XmlNode moduleNode in moduleNodes)
                {
                    // also, check ModuleClass for a specific class
                    String myClass = XmlUtilities.GetValue(moduleNode, "Type/@ModuleClass", String.Empty);
                    // Nodes without a ModuleClass attribute read as an empty string, so they match
                    // only an empty class.
                    if (string.Compare(moduleClass, myClass, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        //ModuleName
                        Module newEtherCATModule = new Module(etherCATModule);
                        uint nModuleIdentNumber = NumberUtilities.ParseUInt(XmlUtilities.GetValue(moduleNode,
                                                          "Type/@ModuleIdent", String.Empty));
                        String strName = GenericEtherCATHelper.ReadNameTag( moduleNode );
                        String strPrefix = XmlUtilities.GetValue(moduleNode, "Type", String.Empty);
                        String strImageData = XmlUtilities.GetValue(moduleNode, "ImageData16x14", String.Empty).Trim();
                        if (strName.Length > 100)
                        {
                            strName = strName.Substring(0, 100);
                        }
                        newEtherCATModule.Name = strName;
                        // add the prefix in the end of the strName so that the modules in the combobox are sorted by vendor and module name
                        if (!String.IsNullOrEmpty(strPrefix) && !strName.StartsWith( strPrefix))
                            newEtherCATModule.DisplayName = strPrefix + " - " +  strName + String.Format(" - #x{0:X}", nModuleIdentNumber);
                        else
                            newEtherCATModule.DisplayName = strName + String.Format(" - #x{0:X}", nModuleIdentNumber);
                        newEtherCATModule.ModuleIdent = nModuleIdentNumber;
                        newEtherCATModule.VendorLogo = strImageData;
                        newEtherCATModule.VendorID = nVendorID;
                        arrModules.Add(newEtherCATModule);
                    }
                }
            }
        }
    }

    #endregion // Methods
}
