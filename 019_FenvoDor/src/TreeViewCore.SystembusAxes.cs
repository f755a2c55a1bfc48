/*
 * Keeps the hardware tree's numbering of axes and modules in step with a hardware configuration,
 * and creates new axis entries for the tree. SortSystembusAxes walks one node's children in order,
 * handing out slave numbers from a running counter, keeping module and board numbers inside their
 * allowed lists and giving IO module numbers to other modules. After that loop it refreshes the
 * tree text of renumbered EtherCAT slaves and fills in missing EoE IP addresses. AddAxis builds an
 * AxisData with defaults, and GenerateModuleSlaveNumber derives its first module and slave numbers
 * from the tree node's ancestors and siblings. FindConfigNode maps a tree node to its project and
 * configuration by walking up to a ConfigTag, and smaller helpers attach context menus, make
 * controller names unique and clear the tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Motion;
using FenvoDor.Properties;
using FenvoDor.ViewClasses;

namespace FenvoDor
{
    public partial class TreeViewCore
    {
        /// <summary>
        /// Renumbers every child of hwNode in child order and writes changes into the AxisData
        /// objects of hwConfig and into the child HardwareNodes; each changed axis is reported
        /// through _hwmClient.ChangedAxisData. Two counters run across the loop: startSystemNumber
        /// is the next slave number and sysbusAxisIndex is the next port index on a bus master.
        /// Because numbers come from the position in the child list, moving one child changes the
        /// numbers of every later sibling.
        /// </summary>
        public void SortSystembusAxes(HardwareNode hwNode, string strPrjName, string strConfigName,
            HardwareConfiguration hwConfig, TreeNode hwTreeNode)
        {
            // With no children there is nothing to number, so the method returns before touching
            // any state, including EoE addresses.
            if (hwNode.ArrChildNodes.Count <= 0)
            {
                return;
            }

            Trace.WriteLineIf(DEBUG_SORTSYSBUSAXES, "*** SortSystembusAxes --- START ***");

            // The system node is found by its display text, the project name plus the system
            // resource string. If it is absent, automatic module and board numbering stay off and
            // findmodulenumber and findBoardNumber stay -1.
            string strSystemSearch = strPrjName + " " + ResSystem;
            TreeNode systemNode = _hwmClient.FindTreeNode(strSystemSearch, _treeView.Nodes);
            bool autoaddmodules = false;
            int findmodulenumber = -1;
            bool usingenumeration = false;
            int enumerationindex = -1;

            bool automaticAxisBoardNumber = false;
            int findBoardNumber = -1;

            if (systemNode != null)
            {
                TreeNode configNode = _hwmClient.FindTreeNode(strConfigName, systemNode.Nodes);
                // The tree node that shows hwNode is looked up under the configuration node, and
                // its settings decide how module and board numbers are chosen.
                TreeNode moduleNode = _hwmClient.FindTreeNodeWithHardwareNode(configNode.Nodes, true, hwNode);
                if (moduleNode != null)
                {
                    autoaddmodules = HasAutomaticAxisModuleNumber(moduleNode, ref findmodulenumber);
                    // Enumeration is only checked when fixed automatic module numbering is off, so
                    // the two module modes never apply together.
                    if (!autoaddmodules)
                    {
                        TreeNode previousEnumeration;
                        usingenumeration = HasAxisModuleNumberEnumeration(moduleNode, out previousEnumeration);
                        if (usingenumeration)
                        {
                            // The tree index is kept so that the module number can later be
                            // computed as the first allowed module value plus this index.
                            enumerationindex = moduleNode.Index;
                        }
                    }

                    // Board numbering is decided separately from the module mode; findBoardNumber
                    // receives the board number through ref.
                    automaticAxisBoardNumber = HasAutomaticAxisBoardNumber(moduleNode, ref findBoardNumber);
                }
            }

            // check if automatic slave-number-sorting is activated for this branch
            var controller = _hwmClient.GetXMLControllerDataFromID(hwNode.ID);

            // HashSets hold each axis or node once, even when it is added several times.
            // remoduledArray gathers EtherCAT slaves whose SlaveModuleNr changed, and their tree
            // texts are refreshed after the loop.
            var foundaxisnumberarray = new HashSet<AxisData>();
            var remoduledArray = new HashSet<HardwareNode>();
            var moduledArray = new HashSet<HardwareNode>();


            AxisConfigurationData axisData = new AxisConfigurationData();
            // The axis type comes from the node itself. If that yields nothing, the first child's
            // name is used, but only when that child has a non-empty key.
            axisData.AxisType = _hwmClient.GetUsefulAxisType(hwNode);
            if (string.IsNullOrEmpty(axisData.AxisType) && hwNode.ArrChildNodes.Count > 0)
            {
                var childNode = hwNode.ArrChildNodes[0];
                if (!string.IsNullOrEmpty(childNode.Key))
                {
                    axisData.AxisType = childNode.Name;
                }
            }
            // Only JX2-compatible types get allowed board, module and slave lists from the
            // controller type's JX2 motion settings, and MC types use the SlaveMC list. Otherwise
            // the lists stay unset, and further down each axis's module and board numbers are then
            // forced to -1.
            if (!string.IsNullOrEmpty(axisData.AxisType))
            {
                var axisType = AxisType.GetByName(axisData.AxisType);
                if (axisType != null && axisType.CompatibilityJX2)
                {
                    axisData.BoardNumberEntries = AxisConfigurationData.ToStringArray(hwConfig.Controller.ControllerType.Motion.JX2.Board);
                    axisData.ModuleNumberEntries = AxisConfigurationData.ToStringArray(hwConfig.Controller.ControllerType.Motion.JX2.Module);
                    axisData.SlaveNumberEntries = AxisConfigurationData.ToStringArray(axisType.IsMC ? hwConfig.Controller.ControllerType.Motion.JX2.SlaveMC : hwConfig.Controller.ControllerType.Motion.JX2.Slave);
                }
            }

            int startSystemNumber;
            // IO module numbers start at 2 and stop rising at 32. asmjIONrMin and asmjIONrMax stay
            // -1 until a module category with a higher range is met.
            int currentIONumber = 2;
            int asmjIONrMin = -1;
            int asmjIONrMax = -1;

            // The port index on a bus master also starts at 2 and grows as children take ports.
            int sysbusAxisIndex = 2;

            // to ensure, that OPC-UA Datapoints are always addressed correct, SlaveNumbers will be adapted to match
            // the node positions in the system-tree
            var lstSlaveNumberEntries = axisData.SlaveNumberEntries as string[];
            if (lstSlaveNumberEntries != null && lstSlaveNumberEntries.Length != 0)
            {
                // Example: slave entries "1","2","3",... give FirstSystembusSlaveNr 1. For
                // controller type ID 21 with at least three entries it becomes the third entry, 3,
                // and because 3 is larger than the first entry, numbering starts at 3.
                axisData.FirstSystembusSlaveNr = Convert.ToInt32(lstSlaveNumberEntries[0]);
                if (hwConfig.Controller.ControllerType.ID == 21 && lstSlaveNumberEntries.Length > 2)
                {
                    axisData.FirstSystembusSlaveNr = Convert.ToInt32(lstSlaveNumberEntries[2]);
                }

                startSystemNumber = Convert.ToInt32(lstSlaveNumberEntries[0]);
                if (axisData.FirstSystembusSlaveNr > startSystemNumber)
                {
                    startSystemNumber = axisData.FirstSystembusSlaveNr;
                }
            }
            else
            {
                // Without a slave list, numbering starts at 2 and FirstSystembusSlaveNr keeps
                // whatever value the AxisConfigurationData constructor gave it.
                startSystemNumber = 2;
            }

            // Enumeration mode becomes automatic module numbering with a computed number, the
            // first allowed module value plus the tree index, clamped to the last allowed value.
            // Example: entries "1" to "8" with index 3 give 4, and index 10 gives 11, which is
            // clamped to 8.
            if (usingenumeration && axisData.ModuleNumberEntries != null)
            {
                var moduleNumberEntries = axisData.ModuleNumberEntries as string[];
                if (moduleNumberEntries != null && moduleNumberEntries.Length != 0)
                {
                    int firstModuleNrValue = Convert.ToInt32(moduleNumberEntries[0]);
                    int lastModuleNrValue = Convert.ToInt32(moduleNumberEntries[moduleNumberEntries.Length - 1]);

                    autoaddmodules = true;
                    findmodulenumber = enumerationindex + firstModuleNrValue;
                    if (findmodulenumber > lastModuleNrValue)
                    {
                        findmodulenumber = lastModuleNrValue;
                    }
                }
            }

            DebugHardwareNode(hwNode, "#########", sysbusAxisIndex, startSystemNumber);

            bool isBusMaster = IsBusMaster(hwNode);
            bool isEtherCATMaster = hwNode.Is.EtherCATMaster;

            // generate slave_numbers and modules_numbers
            foreach (HardwareNode childHwNode in hwNode.ArrChildNodes)
            {

                // curAxis is null for children that are not axes of hwConfig; those children are
                // numbered in the non-axis branch further down.
                AxisData curAxis = hwConfig.FindAxis(childHwNode.Key);
                var xmlChildModule = ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByID(childHwNode.ID);
                bool isCombiDevice = xmlChildModule != null && xmlChildModule.IsCombiDevice;
                // On a bus master, each child takes ports from sysbusAxisIndex. A combi device
                // with connected multi-axis parameters takes as many ports as it has children, and
                // other connected devices or connected axes take one. Unconnected axes take none.
                // Any other child takes one port, and under an EtherCAT master it takes one more
                // for each EtherCAT sub-device.
                if (isBusMaster)
                {
                    // Multi-Axis device (EL2422 or EL7332) always have their ports added or removed via the dialog.
                    MultipleAxisParameters multipleAxisParameters = childHwNode.MultipleAxisParameters;
                    bool hasMultipleAxisParameters = multipleAxisParameters.HasValues();

                    // Always "reset" an EtherCAT device's ModuleIndex, the soft PLC pseudo module
                    // will be set later and will overwrite any existing EtherCAT master's ModuleIndex (JH-14163)
                    childHwNode.SlaveModuleIndex = isEtherCATMaster ? -1 : sysbusAxisIndex;
                    if (!hasMultipleAxisParameters)
                    {
                        int oldValue = childHwNode.SlaveModuleNr;
                        // SlaveModuleNr is the port index under an EtherCAT master and -1
                        // otherwise. For axes and slave modules the same field is overwritten with
                        // the slave number further down in this iteration.
                        childHwNode.SlaveModuleNr = isEtherCATMaster ? sysbusAxisIndex : -1;
                        // Only EtherCAT slaves whose number really changed are queued for the tree
                        // text refresh.
                        if ((oldValue != childHwNode.SlaveModuleNr) && childHwNode.Is.EtherCATSlave)
                        {
                            remoduledArray.Add(childHwNode);
                        }
                    }

                    bool hasCurAxis = curAxis != null;
                    if (hasMultipleAxisParameters)
                    {
                        if (multipleAxisParameters.SlaveConnected)
                        {
                            if (isCombiDevice)
                            {
                                sysbusAxisIndex += childHwNode.ArrChildNodes.Count;
                            }
                            else
                            {
                                sysbusAxisIndex++;
                            }
                        }
                    }
                    else if (hasCurAxis)
                    {
                        if (curAxis.SlaveConnected)
                        {
                            sysbusAxisIndex++;
                        }
                    }
                    else
                    {
                        sysbusAxisIndex++;

                        if (isEtherCATMaster)
                        {
                            // Under an EtherCAT master a non-axis child also takes slave numbers:
                            // one for itself and one for each sub-device. Example: with two
                            // sub-devices, both startSystemNumber and sysbusAxisIndex grow by 3 in
                            // total.
                            startSystemNumber++;

                            // Add sub-devices count to ChildNodes count
                            if (childHwNode.EtherCATConfig.SubDevices.Count > 0)
                            {
                                // Also add sub device counts to start system number, because the master module is counted by '+ 1' above
                                startSystemNumber += childHwNode.EtherCATConfig.SubDevices.Count;

                                // for next port in EtherCAT master
                                sysbusAxisIndex += childHwNode.EtherCATConfig.SubDevices.Count;
                            }
                        }
                    }
                }

                DebugHardwareNode(childHwNode, "*** A ***", sysbusAxisIndex, startSystemNumber);

                if (curAxis != null)
                {
                    bool bHasBeenChanged = false;

                    // Solange kein SlaveDevice angeschlossen ist, bleibt SlaveNumber standardmäßig auf 0 stehen.
                    // Das hier sorgt dafür, dass die Slave Nummer auf (-1) gesetzt wird.
                    if (curAxis.Info.CompatibilityEtherCAT && !curAxis.SlaveConnected)
                    {
                        // bHasBeenChanged is set only on a real change, so unchanged axes cause no
                        // notification.
                        if (curAxis.SlaveNumber != -1)
                        {
                            curAxis.SlaveNumber = -1;
                            bHasBeenChanged = true;
                        }
                    }
                    else if (curAxis.SlaveNumber != startSystemNumber && !curAxis.Info.IsVirtualAxis)
                    {
                        // Non-virtual axes take the current counter as their slave number, while
                        // virtual axes keep theirs.
                        curAxis.SlaveNumber = startSystemNumber;
                        bHasBeenChanged = true;
                    }

                    // The controller's sort flag marks the slave number as automatic, but the
                    // number itself is assigned whether or not the flag is set.
                    if (controller.SystembusAxesSort)
                    {
                        curAxis.AutomaticSlaveNumber = true;
                    }

                    // In automatic or enumeration mode the module number is forced to
                    // findmodulenumber. If it already matches and nothing changed so far, the axis
                    // is still recorded as found.
                    if (autoaddmodules && findmodulenumber != -1)
                    {
                        if (axisData.ModuleNumberEntries != null)
                        {
                            curAxis.AutomaticModuleNumber = true;

                            if (curAxis.ModuleNumber != findmodulenumber)
                            {
                                curAxis.ModuleNumber = findmodulenumber;
                                bHasBeenChanged = true;
                            }
                            else if (!bHasBeenChanged)
                            {
                                foundaxisnumberarray.Add(curAxis);
                            }
                        }
                    }

                    // Board numbers follow the same pattern as module numbers, using
                    // findBoardNumber.
                    if (automaticAxisBoardNumber && findBoardNumber != -1)
                    {
                        if (axisData.BoardNumberEntries != null)
                        {
                            curAxis.AutomaticBoardNumber = true;

                            if (curAxis.BoardNumber != findBoardNumber)
                            {
                                curAxis.BoardNumber = findBoardNumber;
                                bHasBeenChanged = true;
                            }
                            else if (!bHasBeenChanged)
                            {
                                foundaxisnumberarray.Add(curAxis);
                            }
                        }
                    }

                    // Whatever the mode, the module number must lie in the allowed list. With no
                    // list it becomes -1, and a number that is not listed becomes the first entry,
                    // or -1 for an empty list. The check compares strings, so ModuleNumber 3
                    // matches the entry "3".
                    if (axisData.ModuleNumberEntries == null)
                    {
                        if (curAxis.ModuleNumber != -1)
                        {
                            curAxis.ModuleNumber = -1;
                            bHasBeenChanged = true;
                        }
                    }
                    else if (!axisData.ModuleNumberEntries.Contains(Convert.ToString(curAxis.ModuleNumber)))
                    {
                        // This can override a value set by automatic numbering just above if that
                        // value is not one of the entries.
                        curAxis.ModuleNumber = axisData.ModuleNumberEntries.Any()
                            ? Convert.ToInt32(axisData.ModuleNumberEntries[0])
                            : -1;
                        bHasBeenChanged = true;
                    }

                    // Board numbers are checked against the allowed board list in the same way as
                    // module numbers.
                    if (axisData.BoardNumberEntries == null)
                    {
                        if (curAxis.BoardNumber != -1)
                        {
                            curAxis.BoardNumber = -1;
                            bHasBeenChanged = true;
                        }
                    }
                    else if (!axisData.BoardNumberEntries.Contains(Convert.ToString(curAxis.BoardNumber)))
                    {
                        curAxis.BoardNumber = axisData.BoardNumberEntries.Any()
                            ? Convert.ToInt32(axisData.BoardNumberEntries[0])
                            : -1;
                        bHasBeenChanged = true;
                    }

                    // Only changed axes get their module code recomputed from the controller type
                    // and are reported, which keeps notifications to real changes.
                    if (bHasBeenChanged)
                    {
                        curAxis.UpdateModuleCode(hwConfig.Controller.ControllerType);
                        _hwmClient.ChangedAxisData(strPrjName, strConfigName, curAxis);
                        foundaxisnumberarray.Add(curAxis);
                    }

                    // The node mirrors the axis: it gets -1 for an unconnected EtherCAT axis and
                    // the slave number otherwise. The counter advances only for non-virtual,
                    // non-combi axes, so a virtual axis shares its number with the next axis, and
                    // an unconnected EtherCAT axis takes no number.
                    if (curAxis.Info.CompatibilityEtherCAT && !curAxis.SlaveConnected)
                    {
                        childHwNode.SlaveModuleNr = -1;
                    }
                    else
                    {
                        childHwNode.SlaveModuleNr = startSystemNumber;

                        // If a MDSD900 is placed after a virtual axis
                        // then SoftEnableDc and the release-state of the DigOut for an external warning light is misaligned by two channels
                        if (!curAxis.Info.IsVirtualAxis && !isCombiDevice)
                        {
                            startSystemNumber++;
                        }
                    }
                }
                else
                {
                    // Non-axis children are looked up by ID. The ID "M416" and modules marked as
                    // slave modules each take one slave number.
                    var childModule = _hwmClient.GetXMLControllerDataFromID(childHwNode.ID);
                    if (childHwNode.ID == "M416" || (childModule != null && childModule.SlaveModule))
                    {
                        childHwNode.SlaveModuleNr = startSystemNumber;
                        startSystemNumber++;
                    }
                    else if (childModule != null)
                    {
                        // On a multi-axis device, every child axis gets the same slave number, or
                        // consecutive numbers on a combi device. When the slave is not connected
                        // the number is -1 and the counter does not move.
                        if (childModule.MDIWindowID == "MultipleAxis")
                        {
                            bool hasMultipleAxisParameters = childHwNode.MultipleAxisParameters.SlaveConnected;
                            // Example: counter 5 and a connected combi device with two axes give
                            // the axes 5 and 6, and the counter then moves on to 7.
                            int slaveNr = hasMultipleAxisParameters ? startSystemNumber : -1;
                            foreach (HardwareNode hw in childHwNode.ArrChildNodes)
                            {
                                AxisData cAxis = hwConfig.FindAxis(hw.Key);
                                if (cAxis != null)
                                {
                                    if (!Equals(cAxis.SlaveNumber, slaveNr))
                                    {
                                        cAxis.SlaveNumber = slaveNr;
                                        _hwmClient.ChangedAxisData(strPrjName, strConfigName, cAxis);
                                        foundaxisnumberarray.Add(cAxis);
                                        if (!moduledArray.Contains(childHwNode))
                                        {
                                            moduledArray.Add(childHwNode);
                                        }
                                    }

                                    // Only a connected combi device hands out a new number for
                                    // each axis; otherwise all axes share one.
                                    if (hasMultipleAxisParameters && isCombiDevice)
                                    {
                                        slaveNr++;
                                    }
                                }
                            }

                            if (hasMultipleAxisParameters)
                            {
                                if (isCombiDevice)
                                {
                                    startSystemNumber += childHwNode.ArrChildNodes.Count;
                                }
                                else
                                {
                                    startSystemNumber++;
                                }
                            }
                        }

                        // Only counted modules that are found in a module group and are not fixed
                        // children of the controller get an IO module number.
                        if (!childModule.NoModuleCount)
                        {
                            bool fixedChild = controller.IsChildNodeFixed(childModule.ID);

                            // only modules which are no fixed child get an IOModuleNr
                            if (_hwmClient.SearchModuleGroup(childModule.ID, out var mGrp, out var mCat, out var mMod) && !fixedChild)
                            {
                                if (mCat == null)
                                {
                                    // If ModuleCategory (mCat) could not be determined, then save IOModuleNr
                                    childHwNode.IOModuleNr = currentIONumber;
                                    // Without a category, numbers run up from currentIONumber and
                                    // stop rising at 32, so every later module then also gets 32.
                                    if (currentIONumber < 32)
                                    {
                                        currentIONumber++;
                                    }
                                }
                                else
                                {
                                    // If modulecategory is found
                                    if (mCat.MinIONr > currentIONumber)
                                    {
                                        // Check if module is in bigger subnumberrange
                                        if (asmjIONrMin == -1)
                                        {
                                            // The higher range is taken from the first category
                                            // whose MinIONr is above the current number, and later
                                            // such categories continue in that same range.
                                            asmjIONrMin = mCat.MinIONr;
                                            asmjIONrMax = mCat.MaxIONr;
                                        }

                                        // Example: current number 5 and a category with range 100
                                        // to 103 give 100, 101, 102 and 103 in turn; after that
                                        // each further module gets 103.
                                        childHwNode.IOModuleNr = asmjIONrMin;
                                        if (asmjIONrMin < asmjIONrMax)
                                        {
                                            asmjIONrMin++;
                                        }
                                    }
                                    else
                                    {
                                        // Module is no bigger subnumberrange module, then save IOModuleNr
                                        childHwNode.IOModuleNr = currentIONumber;

                                        if (currentIONumber < 32)
                                        {
                                            currentIONumber++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                DebugHardwareNode(childHwNode, "*** B ***", sysbusAxisIndex, startSystemNumber);
            }

            if (DEBUG_SORTSYSBUSAXES)
            {
                foreach (IAxis ax in hwConfig.GetAxisList())
                {
                }
            }

            // For each queued EtherCAT slave, the old path is read before the text is rebuilt and
            // the new path after it. The MDI window title can then be moved from the old path to
            // the new one.
            foreach (HardwareNode modhwNode in remoduledArray)
            {
                TreeNode childTreeNode = _hwmClient.FindTreeNodeWithHardwareNode(hwTreeNode.Nodes, true, modhwNode);
                if (childTreeNode != null)
                {
                    string nodepath = GetTreeNodePath(childTreeNode, false);

                    Controller cont;
                    Module module;
                    // The first two characters of the node ID select the controller data, so the
                    // ID needs at least two characters.
                    _hwmClient.GetXMLControllerData(null, null, modhwNode.ID.Substring(0, 2), modhwNode.ID, out cont, out module);
                    childTreeNode.Text = GetTreeDisplayName(modhwNode, module);
                    if (!string.IsNullOrEmpty(modhwNode.UserName))
                    {
                        childTreeNode.Text += " (" + modhwNode.UserName + ")";
                    }
                    string nodepath2 = GetTreeNodePath(childTreeNode, false);
                    // The node is handed to AdjustMDIWindowTitle as a COM IDispatch pointer.
                    IntPtr ptrmodhwNode = Marshal.GetIDispatchForObject(modhwNode);
                    _hwmClient.AdjustMDIWindowTitle(nodepath, nodepath2, "EtherCATSlave", ptrmodhwNode);
                }
            }

            // Only children with a non-zero EtherCAT vendor ID are considered for EoE addresses,
            // and this runs after numbering.
            AssignEoEIPAddress(hwNode.ArrChildNodes.Where(n => n.EtherCATConfig.VendorID != 0));

            Trace.WriteLineIf(DEBUG_SORTSYSBUSAXES, "*** SortSystembusAxes --- END ***");
        }

        private static void AssignEoEIPAddress(IEnumerable<HardwareNode> etherCatNodes)
        {
            var etherCatMasters = etherCatNodes.Where(n => n.EtherCATConfig.VendorID > 0 && n.EtherCATConfig.EoE != null).ToList();

            // The candidate list is copied with ToList before any address is changed, so the
            // addresses assigned in this loop do not change which nodes it visits.
            foreach (var node in etherCatMasters.Where(n => n.EtherCATConfig.EoE.IpAddress.GetAddressBytes()[3] == 0).ToList())
            {
                var ipBytes = node.EtherCATConfig.EoE.IpAddress.GetAddressBytes();

                for (byte i = 1; i < 255; i++)
                {
                    ipBytes[3] = i;
                    var address = new IPAddress(ipBytes);

                    if (!etherCatMasters.Any(n => Equals(address, n.EtherCATConfig.EoE.IpAddress)))
                    {
                        // The new address is stored through _eoeConfig, while the comparison above
                        // reads EoE.IpAddress.
                        node.EtherCATConfig._eoeConfig.IpAddress = address;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Walks up from aTreeNode, or from its parent when bStartWithParent is set, to the first
        /// node whose Tag is a ConfigTag. The project and configuration names are read from that
        /// tag, and the configuration is then looked up by those names. When no such ancestor
        /// exists, both names and the result are null.
        /// </summary>
        public HardwareConfiguration FindConfigNode(TreeNode aTreeNode,
            out string strPrjName, out string strConfigName, bool bStartWithParent = false)
        {
            bool bFound = false;
            TreeNode configNode = bStartWithParent ? aTreeNode.Parent : aTreeNode;

            strPrjName = null;
            strConfigName = null;
            do
            {
                if (configNode != null)
                {
                    var configTag = configNode.Tag as ConfigTag;
                    if (configTag != null)
                    {
                        strPrjName = configTag.PrjName;
                        strConfigName = configTag.ConfigName;
                        bFound = true;
                    }
                    configNode = configNode.Parent;
                }
            } while (!bFound && configNode != null);

            HardwareConfiguration hwConfig = null;
            if (strPrjName != null && strConfigName != null)
            {
                hwConfig = FindConfigNode(strPrjName, strConfigName);
            }

            return hwConfig;
        }

        /// <summary>
        /// Returns null when the project has no hardware tree or the tree has no configuration with
        /// that name.
        /// </summary>
        public HardwareConfiguration FindConfigNode(string strPrjName, string strConfigName)
        {
            var tree = _hwmClient.GetHardwareTree(strPrjName);
            return tree?.FindConfiguration(strConfigName);
        }

        /// <summary>
        /// The module number comes from the nearest ancestor, starting at the parent, whose XML
        /// data has an AxisModuleNumber other than -1. The walk stops at a node tagged "Controller"
        /// or at the root, and then falls back to the first allowed module entry. The slave number
        /// is taken from the slave list at the position of treeNode among its counted siblings.
        /// </summary>
        private void GenerateModuleSlaveNumber(TreeNode treeNode, AxisConfigurationData axisConfData,
            out int nModuleNr, out int nSlaveNr)
        {
            nModuleNr = -1;
            nSlaveNr = -1;

            TreeNode parentNode = treeNode.Parent;
            bool bfound = false;
            int foundModuleNr = -1;
            while (!bfound)
            {
                string strID = GetObjectID(parentNode);
                XmlHardwareData xmlModuleData = _hwmClient.GetXMLControllerDataFromID(strID);
                if (xmlModuleData != null)
                {
                    foundModuleNr = xmlModuleData.AxisModuleNumber;
                    if (foundModuleNr != -1)
                    {
                        nModuleNr = foundModuleNr;
                        break;
                    }

                    // Reaching the Controller node ends the search without a number, so the
                    // first-entry fallback below applies.
                    var parentTag = parentNode.Tag as NodeTag;
                    if (parentTag != null && parentTag.ID == "Controller") // end-of-tree reached
                    {
                        nModuleNr = -1;
                        break;
                    }
                }

                if (parentNode.Parent != null)
                {
                    parentNode = parentNode.Parent;
                }
                else
                {
                    bfound = true;
                }
            }

            // foundModuleNr stays -1 both when the walk hit the Controller node and when it hit
            // the root.
            if (foundModuleNr == -1)
            {
                var lstModuleNrEntries = axisConfData.ModuleNumberEntries as string[];
                if (lstModuleNrEntries != null && lstModuleNrEntries.Length != 0)
                {
                    nModuleNr = Convert.ToInt32(lstModuleNrEntries[0]);
                }
            }

            // analyze SlaveNumbers
            if (treeNode.Parent == null)
            {
                return;
            }

            int countModules = 0;
            bool bfirst = true;
            List<string> nodeIDs = ((IEnumerable)treeNode.Parent.Nodes)
                .Cast<TreeNode>()
                .Select(GetObjectID)
                .ToList();
            // Counting includes treeNode itself. The first axis-window sibling always counts,
            // later axis windows count only when they are bus slaves, and multi-axis devices
            // always count.
            foreach (string strID in nodeIDs)
            {
                XmlHardwareData xmlModuleData = _hwmClient.GetXMLControllerDataFromID(strID);
                if (xmlModuleData != null)
                {
                    if (HardwareManagerMDIView.IsAxisWindow(xmlModuleData.MDIWindowID))
                    {
                        if (bfirst || xmlModuleData.BusSlave != BusType.None)
                        {
                            countModules++;
                        }

                        bfirst = false;
                    }
                    else if (xmlModuleData.MDIWindowID == "MultipleAxis")
                    {
                        countModules++;
                    }
                }
            }

            // Example: slave entries "1" to "16", FirstSystembusSlaveNr 3 and two counted siblings
            // give index 1. The shift of 3 minus 1 raises it to 3, so the slave number is "4". A
            // shifted index past the end is clamped to the last entry.
            int slaveIndex = -1 + countModules;
            var lstSlaveNumberEntries = axisConfData.SlaveNumberEntries as string[];
            // With no slave list, or an unshifted index already past its end, nSlaveNr stays -1.
            if (lstSlaveNumberEntries == null || slaveIndex >= lstSlaveNumberEntries.Length)
            {
                return;
            }

            if (axisConfData.FirstSystembusSlaveNr > Convert.ToInt32(lstSlaveNumberEntries[0]))
            {
                slaveIndex += axisConfData.FirstSystembusSlaveNr -
                              Convert.ToInt32(lstSlaveNumberEntries[0]);
                if (slaveIndex >= lstSlaveNumberEntries.Length)
                {
                    slaveIndex = lstSlaveNumberEntries.Length - 1;
                }
            }

            nSlaveNr = Convert.ToInt32(lstSlaveNumberEntries[slaveIndex]);
        }

        /// <summary>
        /// A node with its own menu gets the "add new module" item appended once, with duplicates
        /// detected by the item text. A node without a menu, or a controller node directly under a
        /// "Controller" node, gets the shared add-module strip instead.
        /// </summary>
        public void AddContextMenuStrip(TreeNode newNode, bool bIsController)
        {
            TreeNode parentNode = newNode.Parent;

            bool bIsParentController = false;
            if (bIsController && parentNode?.Tag != null)
            {
                var parentTag = parentNode.Tag as NodeTag;
                if (parentTag != null && parentTag.ID == "Controller") // end-of-tree reached
                {
                    bIsParentController = true;
                }
            }

            if (!(newNode.ContextMenuStrip == null || bIsParentController))
            {
                if (
                    !newNode.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Any(
                        menuitem => menuitem.Text == Resources.AddNewModule))
                {
                    ToolStripMenuItem contextMenuAddAdditionalModule = new ToolStripMenuItem()
                    {
                        Text = Resources.AddNewModule
                    };
                    contextMenuAddAdditionalModule.Click += _addAdditionalModuleEventHandler;
                    newNode.ContextMenuStrip.Items.Add(contextMenuAddAdditionalModule);
                }
            }
            else
            {
                // Assigning the shared strip replaces any menu the node had, and all nodes given
                // this strip share one instance.
                newNode.ContextMenuStrip = _contextMenuStripAddAdditionalModule;
            }
        }

        /// <summary>
        /// All nodes given this strip share one instance, which offers both add-module and delete
        /// entries.
        /// </summary>
        public void AddContextMenuStripAddAdditionalModuleDelete(TreeNode newNode)
        {
            newNode.ContextMenuStrip = _contextMenuStripAddAdditionalModuleWithDelete;
        }

        /// <summary>
        /// Returns the single axis with this type and slave number, or null when none exists;
        /// SingleOrDefault throws if several axes match.
        /// </summary>
        private AxisData SearchAxis(HardwareConfiguration hwConfig, string strAxisType,
            int nSlaveNr)
        {
            var hashAxes =
                hwConfig.AxesData.Where(
                    axData => axData.AxisType == strAxisType && axData.SlaveNumber == nSlaveNr).ToList();

            return hashAxes.SingleOrDefault();
        }

        /// <summary>
        /// Builds an AxisData as a copy of axisToCopy, which keeps its name, or as a new axis of
        /// selectedModule with a generated default name. With bAxes or bMC it creates the hardware
        /// node and tree node; otherwise it reuses the passed newhardwareNode and newModuleNode. It
        /// then sets numbers and defaults, optionally adds the axis to the configuration and
        /// notifies, except when copying.
        /// </summary>
        public void AddAxis(bool bEthernet, HardwareConfiguration hardwareConfig, bool bAxes,
            bool bMC, XmlHardwareData xmlModuleData,
            string strPrjName, string strConfigName, TreeNode newModuleNode,
            ref HardwareNode newhardwareNode, Module selectedModule, TreeNode selectedNode,
            int nInsertPos, int nForceSlaveNr, AxisData axisToCopy, bool bAddAxisToHwConfig,
            bool bAddAxisName, string strNewAxisName = null, bool isExtensionCpu = false)
        {
            if (hardwareConfig == null)
            {
                return;
            }

            string strAxName;
            AxisData axData;
            if (axisToCopy != null)
            {
                axData = new AxisData(axisToCopy);
                strAxName = axData.Name;
            }
            else
            {
                axData = new AxisData(selectedModule.Name);
                strAxName = hardwareConfig.GenerateDefaultAxisName(null);
                axData.Name = strAxName;
                axData.AxisType = selectedModule.Name;
                axData.Ethernet = bEthernet;
                // Only axes that are not on Ethernet and are JX2-compatible are marked as system
                // bus axes.
                axData.Systembus = !bEthernet && axData.Info.CompatibilityJX2;
            }
            // The CPU extension flag is set on copies as well as on new axes.
            axData.CpuExtension = isExtensionCpu;

            if (bAxes)
            {
                // bAxes wins over bMC. The node is named after the axis in one case and after the
                // XML module in the other, while Key is always the axis name.
                newhardwareNode = hardwareConfig.AddNoHostNode(strAxName);
                newhardwareNode.ID = xmlModuleData.ID;
                newhardwareNode.Key = strAxName;
                newModuleNode = AddModuleNode(selectedModule, false, selectedNode,
                    newhardwareNode, xmlModuleData.MDIWindowID, nInsertPos, true, true,
                    GetTreeIconIndex(xmlModuleData.IconName));
                newModuleNode.ContextMenuStrip = _contextMenuStripDelete;
            }
            else if (bMC)
            {
                newhardwareNode = hardwareConfig.AddMotionControlNode(xmlModuleData.Name);
                newhardwareNode.ID = xmlModuleData.ID;
                newhardwareNode.Key = strAxName;
                newModuleNode = AddModuleNode(selectedModule, false, selectedNode,
                    newhardwareNode, xmlModuleData.MDIWindowID, nInsertPos, true, true,
                    GetTreeIconIndex(xmlModuleData.IconName));
                newModuleNode.ContextMenuStrip = _contextMenuStripDelete;
            }
            else
            {
                // Here the caller supplies existing nodes, so newhardwareNode and newModuleNode
                // must not be null. An explicit new name replaces the generated or copied one.
                if (!string.IsNullOrEmpty(strNewAxisName))
                {
                    strAxName = strNewAxisName;
                    axData.Name = strAxName;
                }

                newhardwareNode.Key = strAxName;
                if (bAddAxisName)
                {
                    newModuleNode.Text = newModuleNode.Text + " (" + newhardwareNode.Key + ")";
                }
            }

            var tag = newModuleNode.Tag as NodeTag;
            if (tag != null)
            {
                tag.BusType = BusType.SystemBus;
            }

            // Numbering needs newModuleNode already placed in the tree, because
            // GenerateModuleSlaveNumber reads its parent and siblings.
            if (!bEthernet && axData.Info.CompatibilityJX2)
            {
                AxisConfigurationData newaxisData =
                    new AxisConfigurationData(hardwareConfig.Controller.ControllerType.ID, axData)
                    {
                        AxisType = xmlModuleData.Name
                    };
                var axisType = AxisType.GetByName(newaxisData.AxisType);
                if (axisType != null && axisType.CompatibilityJX2)
                {
                    newaxisData.BoardNumberEntries = AxisConfigurationData.ToStringArray(hardwareConfig.Controller.ControllerType.Motion.JX2.Board);
                    newaxisData.ModuleNumberEntries = AxisConfigurationData.ToStringArray(hardwareConfig.Controller.ControllerType.Motion.JX2.Module);
                    newaxisData.SlaveNumberEntries = AxisConfigurationData.ToStringArray(axisType.IsMC ? hardwareConfig.Controller.ControllerType.Motion.JX2.SlaveMC : hardwareConfig.Controller.ControllerType.Motion.JX2.Slave);
                }

                GenerateModuleSlaveNumber(newModuleNode, newaxisData, out var moduleNr, out var slaveNr);

                if (moduleNr != -1)
                {
                    axData.ModuleNumber = moduleNr;
                }

                // A forced slave number wins unless it is int.MinValue or -1, and only a forced
                // number sets ForcedSlaveNumber and AutomaticSlaveNumber. Otherwise the generated
                // number is used when it is not -1, and if neither applies the slave number is
                // left as it was.
                if (nForceSlaveNr != int.MinValue && nForceSlaveNr != -1)
                {
                    axData.SlaveNumber = nForceSlaveNr;
                    axData.ForcedSlaveNumber = nForceSlaveNr;
                    axData.AutomaticSlaveNumber = true;
                }
                else if (slaveNr != -1)
                {
                    axData.SlaveNumber = slaveNr;
                }

                // The board number defaults to the first allowed board entry only when it is still
                // -1.
                if (axData.BoardNumber == -1)
                {
                    var boardNumberEntries = newaxisData.BoardNumberEntries as string[];
                    if (boardNumberEntries != null && boardNumberEntries.Length != 0)
                    {
                        axData.BoardNumber = Convert.ToInt32(boardNumberEntries[0]);
                    }
                }
            }

            var version = axData.Info.OSVersions.LastOrDefault();
            // The version is "V" plus the first two components of the last listed OS version, or
            // "V0.0" when no version is listed.
            axData.Version = "V" + (version == null ? "0.0" : version.ToString(2));

            // An axis placed under a node whose window ID is "BusNode" is marked as a bus node
            // axis.
            if (selectedNode.Tag != null)
            {
                NodeTag parentTag = selectedNode.Tag as NodeTag;
                if (parentTag != null && parentTag.MDIWindowID == "BusNode")
                {
                    axData.BusNodeAxis = true;
                }
            }

            axData.Direction = "bidirectional";
            axData.MotionControl = axData.Info.IsMC;
            axData.IPAddress = "0.0.0.0";
            // Units default to the first entry of the rotating or the linear lists. An axis that
            // is neither rotatory nor linear only gets the speed and acceleration specification
            // defaults, and empty lists leave the unit unchanged.
            if (axData.Info.IsUnitConfigurationSupported)
            {
                if (axData.IsRotatory)
                {
                    if (axData.Info.UnitChoiceEntries.UnitPositionRotating.Any())
                    {
                        axData.UnitPosition = axData.Info.UnitChoiceEntries.UnitPositionRotating[0].ID;
                    }

                    if (axData.Info.UnitChoiceEntries.UnitSpeedRotating.Any())
                    {
                        axData.UnitSpeed = axData.Info.UnitChoiceEntries.UnitSpeedRotating[0].ID;
                    }

                    if (axData.Info.UnitChoiceEntries.UnitAccelerationRotating.Any())
                    {
                        axData.UnitAcceleration = axData.Info.UnitChoiceEntries.UnitAccelerationRotating[0].ID;
                    }

                    if (axData.Info.UnitChoiceEntries.UnitJerkRotating.Any())
                    {
                        axData.UnitJerk = axData.Info.UnitChoiceEntries.UnitJerkRotating[0].ID;
                    }
                }
                else if (axData.IsLinear)
                {
                    if (axData.Info.UnitChoiceEntries.UnitPositionLinear.Any())
                    {
                        axData.UnitPosition = axData.Info.UnitChoiceEntries.UnitPositionLinear[0].ID;
                    }

                    if (axData.Info.UnitChoiceEntries.UnitSpeedLinear.Any())
                    {
                        axData.UnitSpeed = axData.Info.UnitChoiceEntries.UnitSpeedLinear[0].ID;
                    }

                    if (axData.Info.UnitChoiceEntries.UnitAccelerationLinear.Any())
                    {
                        axData.UnitAcceleration = axData.Info.UnitChoiceEntries.UnitAccelerationLinear[0].ID;
                    }

                    if (axData.Info.UnitChoiceEntries.UnitJerkLinear.Any())
                    {
                        axData.UnitJerk = axData.Info.UnitChoiceEntries.UnitJerkLinear[0].ID;
                    }
                }

                if (axData.Info.UnitChoiceEntries.SpeedSpec.Any())
                {
                    axData.UnitSpeedSpecifiedIn = axData.Info.UnitChoiceEntries.SpeedSpec[0].ID;
                }

                if (axData.Info.UnitChoiceEntries.AccelerationSpec.Any())
                {
                    axData.UnitAccelerationSpecifiedIn = axData.Info.UnitChoiceEntries.AccelerationSpec[0].ID;
                }
            }

            var wrapper = new HardwareConfigurationWrapper(hardwareConfig);
            // Only motion-control axes get a free object number, and others get -1. The module
            // code is computed after all numbers are set, so it reflects them.
            axData.ObjectNumber = axData.MotionControl ? wrapper.FindUnusedAxisObjectNumber(axData.Name) : -1;
            axData.UpdateModuleCode(wrapper.Controller.ControllerType);
            if (bAddAxisToHwConfig)
            {
                hardwareConfig.AddAxis(axData);
            }

            // NavNode is set even when the axis is not added to the configuration.
            axData.NavNode = newhardwareNode;

            // Do not notify server from copying an axis
            if (axisToCopy != null)
            {
                // Copies return before notification, so the server hears nothing about them.
                return;
            }

            // Notification happens only when the axis was actually added to hwConfig.
            if (bAddAxisToHwConfig)
            {
                _hwmClient.NotifyAxisAdded(strPrjName, strConfigName);
                _hwmClient.FireAddAxisConfigurationCallback(strPrjName, strConfigName, axData, null);
            }
        }

        /// <summary>
        /// Compares the controller name with the texts of rootNode's children, or with the
        /// top-level nodes when rootNode is null. It appends " (2)", " (3)" and so on until no node
        /// text matches. Example: with "CPU" and "CPU (2)" present, the name becomes "CPU (3)".
        /// </summary>
        public void AdjustControllerName(TreeNode rootNode, Controller cont)
        {
            bool bFound = false;
            string strNewName = cont.Name;
            int nCounter = 2;
            TreeNodeCollection tNodes = rootNode != null ? rootNode.Nodes : _treeView.Nodes;
            while (bFound == false)
            {
                bool bFoundName = false;
                string name = strNewName;
                if (tNodes.Cast<TreeNode>().Any(tNode => tNode.Text == name))
                {
                    strNewName = cont.Name + " (" + nCounter + ")";
                    nCounter++;
                    bFoundName = true;
                }

                if (!bFoundName)
                {
                    bFound = true;
                }
            }

            cont.Name = strNewName;
        }

        /// <summary>
        /// Clears the client's node map as well as the visible nodes so the two stay consistent,
        /// and resets _bMCGlobals so the next load starts without it.
        /// </summary>
        public void ClearHardwareTree()
        {
            _hwmClient.ClearHardwareTreeMap();
            _treeView.Nodes.Clear();
            _bMCGlobals = false;
        }
    }
}
