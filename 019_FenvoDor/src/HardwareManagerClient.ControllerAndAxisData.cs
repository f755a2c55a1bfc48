/*
 * Keeps a tree of HardwareNode objects in step with the project's hardware configuration, and
 * forwards calls to the HardwareManagerView, the class's shared UI state. Recursive walks over the
 * tree set and check user names, gather submodules whose axis module number differs from their
 * owning node, and reorder systembus axes by slave number. The systembus pass also inserts
 * placeholder axes where slave numbers are missing. HandleWrongSubmodules needs two calls: first
 * with bFindModules to fill the two lists, then with bOrderModules to reattach the collected
 * nodes. Other methods copy incoming interface data onto stored configuration objects, or hand
 * work to the view's UI thread or to subscribed delegate events.
 */
using FenvoDor.Interfaces;
using FenvoDor.ViewClasses;
using System;
using System.Runtime.InteropServices;
using Solnolia.Common;
using System.Xml;
using System.IO;
using System.Linq;
using Solnolia.Common.Hardware;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;
using System.Collections.Generic;
using System.Windows.Forms;
using static FenvoDor.ViewClasses.HardwareManagerView;
using IAxis = Solnolia.Common.Hardware.IAxis;

namespace FenvoDor
{
    /// <summary>
    /// The idea behind this class is to proxy the HardwareManagerView class. This gives it the ability to dynamically change the DataSource for the class. 
    /// </summary>
    public partial class HardwareManagerClient : IHardwareManagerClient
    {
        #region IHardwareManagerClient Members

        /// <summary>
        /// Looks only at the *.wsx files directly inside strPath and returns the first one whose
        /// workspace lists the project. If none matches, it repeats the search one directory up,
        /// and returns string.Empty once Directory.GetParent yields null at the root. For example,
        /// a search from C:\a\b goes on to C:\a and then C:\.
        /// </summary>
        private string GetParentWsxFile(string strPath, string strPrjName)
        {
            // search names of all projects within all ws files
            string[] result = Directory.GetFiles(strPath, "*.wsx", SearchOption.TopDirectoryOnly);
            DirectoryInfo parent;
            for (int i = 0; i < result.Length; ++i)
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading the document does not fetch external entities or DTDs
                // it refers to.
                doc.XmlResolver = null;
                doc.Load(result[i]);

                XmlNodeList xmlProject = doc.SelectNodes("/WORKSPACE_OPTIONS/Projects/Project");
                // A file counts only when exactly one Project node has a Name child equal to
                // strPrjName, so a workspace that lists the project twice is passed over as if it
                // had none.
                if (xmlProject != null && xmlProject.Cast<XmlNode>().Count(project => project.SelectNodes("Name").Cast<XmlNode>().Any(name => name.InnerText == strPrjName)) == 1)
                {
                    return result[i];
                }
            }
            parent = Directory.GetParent(new DirectoryInfo(strPath).FullName);
            if (parent != null)
                return GetParentWsxFile(parent.FullName, strPrjName);
            else return string.Empty;
        }

        /// <summary>
        /// Post-order walk that visits children from last to first, so deeper nodes and later
        /// siblings land in the list before their ancestors and earlier siblings. Nodes with ID
        /// M138 are collected and then relabelled M113; CollectAndRemoveVirtualAxes turns M113 back
        /// into M138.
        /// </summary>
        private void SearchVirtualAxisHost(HardwareNode hwNode, List<HardwareNode> listVirtualAxisHostNodes)
        {
            if (hwNode.ArrChildNodes.Count > 0)
            {
                for (int i = hwNode.ArrChildNodes.Count - 1; i >= 0; --i)
                {
                    HardwareNode hwSubNode = hwNode.ArrChildNodes[i];
                    SearchVirtualAxisHost(hwSubNode, listVirtualAxisHostNodes);
                }
            }
            // The M138 check comes before the relabelling below, so a relabelled node is still
            // collected.
            if (hwNode.ID == "M138" || hwNode.ID == "M318")
                listVirtualAxisHostNodes.Add(hwNode);

            if (hwNode.ID == "M138")
                hwNode.ID = "M113";
        }

        /// <summary>
        /// Post-order walk that collects every node named "MC-VirtualAxis" and detaches it from its
        /// parent. Its descendants are visited first, so they are collected as well. The starting
        /// node has no parent, so it can be collected but not detached.
        /// </summary>
        private void CollectAndRemoveVirtualAxes(HardwareNode hwNode, HardwareNode hwParentNode, List<HardwareNode> listVirtualNodes)
        {
            if (hwNode.ArrChildNodes.Count > 0)
            {
                // The loop runs backwards because a child may remove itself from this same list
                // during the recursive call; removing index i only shifts entries that were
                // already visited.
                for (int i = hwNode.ArrChildNodes.Count - 1; i >= 0; --i)
                {
                    HardwareNode hwSubNode = hwNode.ArrChildNodes[i];
                    CollectAndRemoveVirtualAxes(hwSubNode, hwNode, listVirtualNodes);
                }
            }
            if (hwNode.Name == "MC-VirtualAxis")
            {
                listVirtualNodes.Add(hwNode);
                if (hwParentNode != null)
                    hwParentNode.ArrChildNodes.Remove(hwNode);
            }
            // Every node with ID M113 is rewritten to M138, including nodes that already had M113
            // before SearchVirtualAxisHost ran.
            if (hwNode.ID == "M113")
                hwNode.ID = "M138";
        }

        /// <summary>
        /// Pre-order walk that gives a generated default user name to each node whose controller
        /// XML data asks for a user name and whose name is still empty. Existing names are kept.
        /// Nodes without XML data get no name, but their children are still visited.
        /// </summary>
        public void AddDefaultUserName(HardwareNode hwNode, IHardwareConfiguration hwConfig)
        {
            XmlHardwareData xmlData = GetXMLControllerDataFromID(hwNode.ID);
            if (xmlData != null)
            {
                if (xmlData.UserName == true && string.IsNullOrEmpty(hwNode.UserName) == true)
                {
                    hwNode.UserName = hwConfig.GenerateDefaultUserName(null, "0");
                }
            }
            foreach (HardwareNode hwSubNode in hwNode.ArrChildNodes)
            {
                AddDefaultUserName(hwSubNode, hwConfig);
            }
        }
        /// <summary>
        /// Same walk as AddDefaultUserName, but it passes each non-empty user name of a node that
        /// requires one to hwConfig.CheckUserName. Nodes with empty names are skipped.
        /// </summary>
        public void CheckUserNames(HardwareNode hwNode, IHardwareConfiguration hwConfig)
        {
            XmlHardwareData xmlData = GetXMLControllerDataFromID(hwNode.ID);
            if (xmlData != null)
            {
                if (xmlData.UserName == true && string.IsNullOrEmpty(hwNode.UserName) == false)
                {
                    hwConfig.CheckUserName(hwNode.UserName);
                }
            }
            foreach (HardwareNode hwSubNode in hwNode.ArrChildNodes)
            {
                CheckUserNames(hwSubNode, hwConfig);
            }
        }

        /// <summary>
        /// Find pass of HandleWrongSubmodules. Any node in the subtree, the start node included,
        /// whose Key names an axis with a ModuleNumber other than nAxisModuleNumber goes into
        /// listWrongModules. Keys that resolve to no axis are ignored. Keyless children are
        /// gathered as filler templates.
        /// </summary>
        public void FindWrongSubmodules(HardwareNode hwNode, IHardwareConfiguration hwConfig, int nAxisModuleNumber, List<HardwareNode> listWrongModules, List<HardwareNode> listFillerModules)
        {
            if (string.IsNullOrEmpty(hwNode.Key) == false)
            {
                IAxis axisData = hwConfig.GetAxisByName(hwNode.Key);
                if (axisData != null)
                {
                    if (axisData.ModuleNumber != nAxisModuleNumber)
                    {
                        listWrongModules.Add(hwNode);
                    }
                }
            }
            foreach (HardwareNode hwSubNode in hwNode.ArrChildNodes)
            {
                FindWrongSubmodules(hwSubNode, hwConfig, nAxisModuleNumber, listWrongModules, listFillerModules);
                // The filler check runs after the child's own recursive call, so fillers from
                // deeper levels can enter the list before their shallower siblings.
                if (string.IsNullOrEmpty(hwSubNode.Key) == true)
                {
                    // Filler entries are kept unique by ID. For two keyless children that share ID
                    // "X", only the first one seen is stored.
                    if (listFillerModules.All(fillerNode => fillerNode.ID != hwSubNode.ID))
                    {
                        listFillerModules.Add(hwSubNode);
                    }
                }
            }
        }

        /// <summary>
        /// The find pass collects nodes into the lists and the order pass reattaches them; if both
        /// flags are true, only the find pass runs. Only a node whose XML data has AxisModuleNumber
        /// other than -1 does that work. Any other node passes the call down: in find mode only to
        /// children that have children of their own, and in order mode to every child.
        /// </summary>
        public void HandleWrongSubmodules(HardwareNode hwNode, IHardwareConfiguration hwConfig, bool bFindModules, bool bOrderModules, List<HardwareNode> listWrongModules, List<HardwareNode> listFillerModules)
        {
            XmlHardwareData xmlData = GetXMLControllerDataFromID(hwNode.ID);
            if (xmlData != null && xmlData.AxisModuleNumber != -1)
            {
                if (bFindModules == true)
                {
                    FindWrongSubmodules(hwNode, hwConfig, xmlData.AxisModuleNumber, listWrongModules, listFillerModules);
                }
                else if (bOrderModules == true)
                {
                    // Moved nodes are removed from listWrongModules only after the loop, because
                    // the query below enumerates that list lazily. Removing entries during the
                    // loop would make the enumeration throw InvalidOperationException.
                    List<HardwareNode> listOldNodes = new List<HardwareNode>();
                    HardwareNode hwParentNode = hwNode;
                    // Picks the collected nodes whose Key resolves to an axis with this node's
                    // AxisModuleNumber, meaning the wrong modules that belong under this node.
                    foreach (HardwareNode hwOrderNode in
                                listWrongModules.Where(hwOrderNode => string.IsNullOrEmpty(hwOrderNode.Key) == false).
                                Select(hwOrderNode => new { hwOrderNode, axisData = hwConfig.GetAxisByName(hwOrderNode.Key) }).
                                Where(a => a.axisData != null).
                                Where(a => a.axisData.ModuleNumber == xmlData.AxisModuleNumber).
                                Select(a => a.hwOrderNode))
                    {
                        // If this node has no children, a copy of each filler is chained below it,
                        // each copy becoming the child of the one before. The moved node then goes
                        // under the deepest copy. For fillers [F1, F2] and moved nodes A and B,
                        // the result is node → F1' → F2' → {A, B}. After the first node is moved,
                        // hwNode has children, so no more copies are made and later nodes join the
                        // same parent.
                        if (hwNode.ArrChildNodes.Count == 0 && listFillerModules.Count > 0)
                        {
                            foreach (HardwareNode newNode in listFillerModules.Select(fillerNode => new HardwareNode(fillerNode)))
                            {
                                hwParentNode.ArrChildNodes.Add(newNode);
                                hwParentNode = newNode;
                            }
                        }
                        hwParentNode.ArrChildNodes.Add(hwOrderNode);
                        listOldNodes.Add(hwOrderNode);
                    }
                    foreach (HardwareNode hwOldNode in listOldNodes)
                    {
                        listWrongModules.Remove(hwOldNode);
                    }
                }
            }
            else
            {
                foreach (HardwareNode hwSubNode in hwNode.ArrChildNodes.Where(hwChildNode => ((hwChildNode.ArrChildNodes.Count > 0) && (bFindModules == true)) || (bOrderModules == true)))
                {
                    HandleWrongSubmodules(hwSubNode, hwConfig, bFindModules, bOrderModules, listWrongModules, listFillerModules);
                }
            }
        }

        /// <summary>
        /// For a node whose XML data enables systembus sorting, this does a selection sort of its
        /// children by axis slave number. Unless the bus master is SYM or Multicast, it also fills
        /// each missing slave number with a generated "Systembus-Dummy" node and axis. It then
        /// recurses into children that have children. bSortTreeNodes and rootNode are only passed
        /// along on recursion. The project is marked modified synchronously when anything moved or
        /// was inserted.
        /// </summary>
        public void SortSystembusAxes(HardwareNode hwNode, string strPrjName, string strConfigName, HardwareConfiguration hwConfig, bool bSortTreeNodes, TreeNode rootNode)
        {

            XmlHardwareData xmlData = GetXMLControllerDataFromID(hwNode.ID);
            if (xmlData != null && xmlData.SystembusAxesSort && hwNode.ArrChildNodes.Count > 0)
            {
                ControllerType currentCType = hwConfig.Controller.ControllerType;
                ControllerType.MotionInfo motionInfo = currentCType.Motion;

                // The type of the first real axis child is used. If there is none, the first axis
                // type the controller supports is used instead, or null if the controller lists
                // none.
                string strAxisType = GetUsefulAxisType(hwNode);
                strAxisType = string.IsNullOrEmpty(strAxisType) ? motionInfo.AxisTypes.Select(t => t.Name).FirstOrDefault() : strAxisType;

                ValueRange slaveNumberRange = null;
                //if either a peripheral is missing or a peripheral is far wrong, sort those out
                if (motionInfo.AxisTypes.Select(t => t.Name).Contains(strAxisType))
                {
                    slaveNumberRange = HardwareConfigurationUtilities.IsMC(strAxisType) ? motionInfo.JX2.SlaveMC : motionInfo.JX2.Slave;
                }
                bool bSortOK = false;

                if (slaveNumberRange != null)
                {
                    int nExpectedSlaveNumber = slaveNumberRange.Min;
                    // For controller type ID 21 with a range Length above 2, numbering starts two
                    // above Min. For example, Min 2 gives an expected first slave number of 4.
                    if (currentCType.ID == 21 && slaveNumberRange.Length > 2)
                    {
                        nExpectedSlaveNumber = slaveNumberRange.Min + 2;
                    }
                    int nFirstValidSlaveNumber = nExpectedSlaveNumber;
                    int nLastValidSlaveNumber = slaveNumberRange.Max;



                    // 99999 marks "no axis found yet" for the minimum search. It is reset at the
                    // end of every pass.
                    int nActSlaveNumber = 99999;
                    int nWrongOrderNumber = 99999;
                    int nCounter = 0;

                    int nModuleNumber = -1;

                    while (nCounter < hwNode.ArrChildNodes.Count)
                    {
                        // Scans the unsorted tail from nCounter for the non-virtual axis with the
                        // lowest slave number. On a tie the earlier child wins because the
                        // comparison is strict. Children whose Key resolves to no axis are
                        // skipped.
                        for (int i = nCounter; i < hwNode.ArrChildNodes.Count; ++i)
                        {
                            HardwareNode hwSubNode = hwNode.ArrChildNodes[i];
                            if (hwSubNode != null)
                            {
                                IAxis axisData = hwConfig.GetAxisByName(hwSubNode.Key);
                                if (axisData != null && axisData.SlaveNumber < nActSlaveNumber && !axisData.Info.IsVirtualAxis)
                                {
                                    nActSlaveNumber = axisData.SlaveNumber;
                                    nWrongOrderNumber = i;
                                    nModuleNumber = axisData.ModuleNumber;
                                }
                            }
                        }
                        if (nActSlaveNumber != 99999 && nWrongOrderNumber != 99999)
                        {
                            if (nWrongOrderNumber != nCounter)
                            {
                                // The child with the lowest slave number is moved to position
                                // nCounter. Repeating this for each position leaves the children
                                // in ascending slave-number order.
                                hwNode.MoveChildNode(nWrongOrderNumber, nCounter);
                                bSortOK = true;
                            }
                        }



                        if (xmlData.BusMaster != BusType.SYM && xmlData.BusMaster != BusType.Multicast)
                        {
                            // Each missing number below the found axis's slave number gets a dummy
                            // node at nCounter, backed by a generated axis that uses the found
                            // axis's module number and the expected slave number. nCounter
                            // advances past each dummy so the real axis ends up after them. For
                            // example, with expected 2 and found 4, dummies for 2 and 3 are
                            // inserted and the real axis then sits next.
                            while (nExpectedSlaveNumber < nActSlaveNumber && nActSlaveNumber != 99999)
                            {
                                HardwareNode tmpNode = new HardwareNode();
                                tmpNode.ID = "M416";
                                tmpNode.Name = "Systembus-Dummy";
                                tmpNode.Key = hwConfig.GenerateDefaultAxisName(null, false);
                                hwNode.ArrChildNodes.Insert(nCounter, tmpNode);

                                AddAxisToHardware(strPrjName, strConfigName, hwConfig, tmpNode.Key, tmpNode.Name, false, nModuleNumber, nExpectedSlaveNumber);

                                nExpectedSlaveNumber++;
                                ++nCounter;
                                bSortOK = true;
                            }
                        }
                        // The expected number stops at the range maximum. A pass that found no
                        // axis still uses up one expected number.
                        if (nExpectedSlaveNumber < nLastValidSlaveNumber)
                            nExpectedSlaveNumber++;
                        ++nCounter;
                        nActSlaveNumber = 99999;
                        nWrongOrderNumber = 99999;
                        nModuleNumber = -1;
                    }
                }
                if (bSortOK)
                    SetProjectModified(strPrjName, true, false);
            }
            foreach (HardwareNode hwSubNode in hwNode.ArrChildNodes.Where(hwChildNode => hwChildNode.ArrChildNodes.Count > 0))
            {
                SortSystembusAxes(hwSubNode, strPrjName, strConfigName, hwConfig, bSortTreeNodes, rootNode);
            }
        }
        /// <summary>
        /// Builds a generated axis that is either Ethernet or systembus, never both. Module and
        /// slave numbers are set only for systembus axes. The axis is already stored in hwConfig
        /// when NotifyAxisAdded and the configuration callback run.
        /// </summary>
        public void AddAxisToHardware(string strPrjName, string strConfigName, HardwareConfiguration hwConfig, string strAxisName, string strAxisType, bool bEthernet, int nModuleNr, int nSlaveNr)
        {
            AxisData axis = new AxisData()
            {
                Name = strAxisName,
                AxisType = strAxisType,
                Ethernet = bEthernet,
                Systembus = !bEthernet,
                GeneratedAxis = true,
            };
            if (!bEthernet)
            {
                axis.ModuleNumber = nModuleNr;
                axis.SlaveNumber = nSlaveNr;
            }
            hwConfig.AddAxis(axis);
            NotifyAxisAdded(strPrjName, strConfigName);
            FireAddAxisConfigurationCallback(strPrjName, strConfigName, axis, null);
        }

        /// <summary>
        /// Returns the Name of the first child that has a Key and is neither M415 nor M416. M416 is
        /// the ID that SortSystembusAxes gives its dummies. Returns string.Empty when no child
        /// qualifies, and SortSystembusAxes then falls back to a default axis type.
        /// </summary>
        public string GetUsefulAxisType(HardwareNode hwNode)
        {
            foreach (HardwareNode hwSubNode in hwNode.ArrChildNodes.Where(hwChildNode => !string.IsNullOrEmpty(hwChildNode.Key) && hwChildNode.ID != "M415" && hwChildNode.ID != "M416"))
            {
                return hwSubNode.Name;
            }
            return string.Empty;
        }

        #endregion
        #region IHardwareManagerClient Members

        /// <summary>
        /// Defaults to false when nobody subscribes. With several subscribers, a delegate call
        /// returns the result of the last handler invoked.
        /// </summary>
        public bool CanChangeController(string strPrj, string strConfig)
        {
            bool bResult = false;

            if (this.CanChangeControllerMethod != null)
                bResult = this.CanChangeControllerMethod(strPrj, strConfig);

            return bResult;
        }

        public event CanChangeControllerDelegate CanChangeControllerMethod;

        public event AdjustMDIWindowTitleDelegate AdjustMDIWindowTitleMethod;

        /// <summary>
        /// Delegate BeginInvoke runs the handler on a thread-pool thread and returns at once; no
        /// EndInvoke call follows.
        /// </summary>
        public void AdjustMDIWindowTitle(string strPath, string strNewPath, string strWindowID, IntPtr newHwNode)
        {
            if (AdjustMDIWindowTitleMethod != null)
                AdjustMDIWindowTitleMethod.BeginInvoke(strPath, strNewPath, strWindowID, newHwNode, null, null);
        }

        public event AdjustMDIWindowHardwareNodeDelegate AdjustMDIWindowHardwareNodeMethod;

        public void AdjustMDIWindowHardwareNode(string strOldTreePath, IntPtr oldHwNode, string strNewTreePath, IntPtr newHwNode)
        {
            if (AdjustMDIWindowHardwareNodeMethod != null)
                AdjustMDIWindowHardwareNodeMethod.BeginInvoke(strOldTreePath, oldHwNode, strNewTreePath, newHwNode, null, null);
        }

        /// <summary>
        /// The call is marshalled to the view's UI thread with Invoke, which blocks until the view
        /// finishes. Nothing happens if the view is missing or its handle is not yet created.
        /// </summary>
        public void ChangeControllerTo(string strPrj, string strConfig, Controller oldController, Controller newController, ControllerData currentCData, string product)
        {
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                if (_hardwareManagerView.InvokeRequired)
                {
                    _hardwareManagerView.Invoke(
                            new Action(() =>
                            {
                                _hardwareManagerView.ChangeControllerTo(strPrj, strConfig, oldController, newController, currentCData, product, false, true, true, true);
                            }
                        )
                    );
                }
                else
                {
                    _hardwareManagerView.ChangeControllerTo(strPrj, strConfig, oldController, newController, currentCData, product, false, true, true, true);
                }
            }
        }

        /// <summary>
        /// Returns string.Empty when the view is missing or has no handle; otherwise it returns the
        /// view's answer, fetched on the UI thread.
        /// </summary>
        public string GetNewControllerPath()
        {
            string strResult = string.Empty;
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                if (_hardwareManagerView.InvokeRequired)
                {
                    strResult = (string)_hardwareManagerView.Invoke(
                            new Func<string>(() =>
                            {
                                return _hardwareManagerView.GetNewControllerPath();
                            })
                        );
                }
                else
                {
                    strResult = _hardwareManagerView.GetNewControllerPath();
                }
            }
            return strResult;
        }

        /// <summary>
        /// Invoke is used even when the caller is already on the UI thread; in that case
        /// Control.Invoke runs the action directly and synchronously.
        /// </summary>
        public void ChangeAxisTo(string strPrj, string strConfig, string oldAxisName, string newAxisName)
        {
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                _hardwareManagerView.Invoke(
                        new Action(() =>
                        {
                            _hardwareManagerView.ChangeAxisTo(strPrj, strConfig, oldAxisName, newAxisName);
                        }
                    )
                );
            }
        }

        /// <summary>
        /// Same marshalling as ChangeAxisTo, forwarding to the view's multiple-axis variant.
        /// </summary>
        public void ChangeMultipleAxisTo(string strPrj, string strConfig, string oldAxisName, string newAxisName)
        {
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                _hardwareManagerView.Invoke(
                        new Action(() =>
                        {
                            _hardwareManagerView.ChangeMultipleAxisTo(strPrj, strConfig, oldAxisName, newAxisName);
                        }
                    )
                );
            }
        }
        public event SetProjectModifiedDelegate SetProjectModifiedMethod;
        /// <summary>
        /// Does nothing without subscribers. bAsyncCall chooses a fire-and-forget delegate
        /// BeginInvoke over a blocking call; SortSystembusAxes uses the blocking form.
        /// </summary>
        public void SetProjectModified(string strPrj, bool bModified = true, bool bAsyncCall = false)
        {
            if (SetProjectModifiedMethod == null) return;
            if (bAsyncCall)
                SetProjectModifiedMethod.BeginInvoke(strPrj, bModified, null, null);
            else
                SetProjectModifiedMethod.Invoke(strPrj, bModified);
        }
        public event SetForceRebuildDelegate SetForceRebuildMethod;
        /// <summary>
        /// Raised synchronously, and only when a handler is attached.
        /// </summary>
        public void SetForceRebuild(string strPrj, string strConfig, bool bForceRebuild)
        {
            if (SetForceRebuildMethod != null)
                SetForceRebuildMethod(strPrj, strConfig, bForceRebuild);
        }

        /// <summary>
        /// Turns the group's ObjectNumber into an offset within its type under the old controller,
        /// then adds the new controller's MinID. For example, 105 with an old MinID of 100 gives 5,
        /// and a new MinID of 200 gives 205. When the old MinID is not positive, numbers above 600
        /// lose 601 and numbers above 300 lose 301, so 305 becomes 4. Numbers up to 300 are left as
        /// they are.
        /// </summary>
        internal void RecalculateAxisGroupOffset(string strPrj, string strConfig, int nOldControllerType, AxisGroupData axisGroupData)
        {
            // calculate axis group relative ID here
            int oldID = axisGroupData.ObjectNumber;
            int newId = oldID;
            // based on old controller
            ControllerType oldController = ControllerType.Get(nOldControllerType);
            // If the old controller type is unknown or has no supported motion, nothing is
            // adjusted, including the new-controller step.
            if (oldController != null && oldController.Motion != null && oldController.Motion.IsSupported)
            {
                AxisGroupType axGrpType = oldController.Motion.MC.AxisGroupTypes.FirstOrDefault(grpType => grpType.Name == axisGroupData.AxisGroupType);
                if (axGrpType != null)
                {
                    if (axGrpType.MinID > 0)
                    {
                        newId -= axGrpType.MinID;
                    }
                    else
                    {
                        if (newId > 600)
                        {
                            newId -= 601;
                        }
                        else if (newId > 300)
                        {
                            newId -= 301;
                        }
                    }
                }
                // and newly added to new controller
                IControllerData newController = GetMainController(strPrj, strConfig);
                // If the new controller or its matching group type is not found, the offset
                // computed from the old controller is stored as it is.
                if (newController != null)
                {
                    ControllerType newCType = ControllerType.Get(newController.CtrlType);
                    if (newCType != null && newCType.Motion != null && newCType.Motion.IsSupported)
                    {
                        AxisGroupType newAxGrpType = newCType.Motion.MC.AxisGroupTypes.FirstOrDefault(grpType => grpType.Name == axisGroupData.AxisGroupType);
                        if (newAxGrpType != null)
                        {
                            newId += newAxGrpType.MinID;
                        }
                    }
                }
            }
            // ObjectNumber is written only when the value actually changed.
            if (oldID != newId)
            {
                axisGroupData.ObjectNumber = newId;
            }
        }

        /// <summary>
        /// Verification here means refreshing the tree's error markers for the configuration.
        /// </summary>
        public void VerifyAxes(string strPrj, string strConfig)
        {
            SetTreeNodeErrorState(strPrj, strConfig);
        }

        /// <summary>
        /// Unlike the Invoke-based forwards, this posts the work to the UI thread with BeginInvoke
        /// and returns without waiting.
        /// </summary>
        public void HandleProjectModified(string strPrj, bool bModified)
        {
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                _hardwareManagerView.BeginInvoke(
                        new Action(() =>
                        {
                            _hardwareManagerView.HandleProjectModified(strPrj, bModified);
                        }
                    )
                );
            }
        }

        /// <summary>
        /// Copies every connection setting onto the stored controller data of the configuration,
        /// and does nothing if there is none. Timing and multicast values are copied only when
        /// cData also implements IControllerTimingSettings; otherwise the stored timing values stay
        /// as they were.
        /// </summary>
        public void SaveControllerData(IControllerData cData, string strPrj, string strConfig)
        {
            ControllerData cd = GetHardwareConfigControllerData(strPrj, strConfig);
            if (cd == null) return;

            cd.CtrlType = cData.CtrlType;
            cd.Name = cData.Name;
            cd.Version = cData.Version;
            cd.OnlineVersionDetection = cData.OnlineVersionDetection;
            cd.Autorun = cData.Autorun;
            cd.Autoflash = cData.Autoflash;
            cd.Serial = cData.Serial;
            cd.Ethernet = cData.Ethernet;
            cd.Jetway = cData.Jetway;
            cd.PCPPLC = cData.PCPPLC;
            cd.CAN = cData.CAN;
            cd.TryTCP = cData.TryTCP;
            cd.OldProtocol = cData.OldProtocol;
            cd.EthernetIPAddress = cData.EthernetIPAddress;
            cd.EthernetTimeout = cData.EthernetTimeout;
            cd.EthernetPortnumber = cData.EthernetPortnumber;
            cd.EthernetPortnumberPCOM = cData.EthernetPortnumberPCOM;
            cd.SerialCOMPort = cData.SerialCOMPort;
            cd.SerialTimeout = cData.SerialTimeout;
            cd.SerialBaudrate = cData.SerialBaudrate;
            cd.SerialBaudrateUD = cData.SerialBaudrateUD;
            cd.SerialPortnumber = cData.SerialPortnumber;
            cd.JetwayNumber = cData.JetwayNumber;
            cd.JetwayTimeout = cData.JetwayTimeout;
            cd.JetwayBaudrate = cData.JetwayBaudrate;
            cd.JetwayPortnumber = cData.JetwayPortnumber;
            cd.PCPPLCNumber = cData.PCPPLCNumber;
            cd.PCPPLCTimeout = cData.PCPPLCTimeout;
            cd.PCPPLCBaudrate = cData.PCPPLCBaudrate;
            cd.PCPPLCPortnumber = cData.PCPPLCPortnumber;
            cd.CANNodeId = cData.CANNodeId;
            cd.CANHardwareId = cData.CANHardwareId;
            cd.CANBaudrate = cData.CANBaudrate;
            cd.CANTimeout = cData.CANTimeout;
            cd.CANIOPort = cData.CANIOPort;
            cd.CANInterrupt = cData.CANInterrupt;
            cd.CANDeviceIdx = cData.CANDeviceIdx;
            cd.CANInterfaceIdx = cData.CANInterfaceIdx;
            IControllerTimingSettings settings = cData as IControllerTimingSettings;
            if (settings != null)
            {
                cd.CycleTime = settings.CycleTime;
                cd.MulticastNumber = settings.MulticastNumber;
                cd.MulticastMotion1 = settings.MulticastMotion1;
                cd.MulticastMotion2 = settings.MulticastMotion2;
                cd.IsSyncTimeMaster = settings.IsSyncTimeMaster;
                cd.MulticastBootDelay = settings.MulticastBootDelay;
            }
        }


        /// <summary>
        /// The stored group is looked up by its current name, then by OldName for a group that was
        /// renamed. The method returns when no stored group is found, or when the caller passed
        /// that same stored instance, because Axes.Clear below would then empty the source before
        /// its axes were copied.
        /// </summary>
        public void SaveAxisGroupData(IAxisGroupData axisGroupData, string strPrj, string strConfig)
        {
            string axisGroupName = axisGroupData.Name;
            AxisGroupData axisGroupDataOld = GetHardwareConfigAxisGroupData(strPrj, strConfig, axisGroupName) as AxisGroupData;
            if (axisGroupDataOld == null && string.IsNullOrEmpty(axisGroupData.OldName) == false)
            {
                axisGroupName = axisGroupData.OldName;
                axisGroupDataOld = GetHardwareConfigAxisGroupData(strPrj, strConfig, axisGroupName) as AxisGroupData;
            }
            if ((axisGroupDataOld == null) || (axisGroupData == axisGroupDataOld)) return;

            axisGroupDataOld.Name = axisGroupData.Name;
            axisGroupDataOld.AxisGroupType = axisGroupData.AxisGroupType ;
            axisGroupDataOld.PathControl = axisGroupData.PathControl;
            axisGroupDataOld.TechnologyControl = axisGroupData.TechnologyControl;
            axisGroupDataOld.Kinematics = axisGroupData.Kinematics;
            axisGroupDataOld.Function = axisGroupData.Function;
            axisGroupDataOld.UnitPosition = axisGroupData.UnitPosition ;
            axisGroupDataOld.UnitSpeed = axisGroupData.UnitSpeed;
            axisGroupDataOld.UnitAcceleration = axisGroupData.UnitAcceleration;
            axisGroupDataOld.UnitJerk = axisGroupData.UnitJerk;
            axisGroupDataOld.UnitSpeedSpecifiedIn = axisGroupData.UnitSpeedSpecifiedIn;
            axisGroupDataOld.UnitAccelerationSpecifiedIn = axisGroupData.UnitAccelerationSpecifiedIn;
            axisGroupDataOld.AxesChanged = axisGroupData.AxesChanged;
            axisGroupDataOld.DefaultCouplingID = axisGroupData.DefaultCouplingID;
            // The axis list is rebuilt from scratch: each source entry that is an AxisCompound is
            // added as a new AxisCompound built from it, and any other entry is dropped.
            axisGroupDataOld.Axes.Clear();
            for (int i = 0; i < axisGroupData.AxesCount; ++i)
            {
                AxisCompound iaxisCompound = axisGroupData.GetAxisAt(i) as AxisCompound;
                if (iaxisCompound != null)
                {
                    AxisCompound axisCompound = new AxisCompound(iaxisCompound);
                    axisGroupDataOld.AddAxis(axisCompound);
                }
            }
        }

        /// <summary>
        /// Uses the same lookup as SaveAxisGroupData but copies only ObjectNumber.
        /// </summary>
        public void SaveAxisGroupObjectNumber(IAxisGroupData axisGroupData, string strPrj, string strConfig)
        {
            string axisGroupName = axisGroupData.Name;
            AxisGroupData axisGroupDataOld = GetHardwareConfigAxisGroupData(strPrj, strConfig, axisGroupName) as AxisGroupData;
            if (axisGroupDataOld == null && string.IsNullOrEmpty(axisGroupData.OldName) == false)
            {
                axisGroupName = axisGroupData.OldName;
                axisGroupDataOld = GetHardwareConfigAxisGroupData(strPrj, strConfig, axisGroupName) as AxisGroupData;
            }
            if ((axisGroupDataOld != null) && (axisGroupData != axisGroupDataOld))
            {
                axisGroupDataOld.ObjectNumber = axisGroupData.ObjectNumber;
            }
        }

        /// <summary>
        /// Orders axes by board number, then module number, then slave number, and skips any level
        /// where either value is -1. It never returns 0; equal or unknown keys give 1. For example,
        /// boards 1 and 2 give -1, and with both boards at -1, equal modules and slaves 5 and 2
        /// give 1.
        /// </summary>
        private static int CompareAxisData(IAxis ax1, IAxis ax2)
        {
            int result = 1;
            if ((ax1.BoardNumber != -1) && (ax2.BoardNumber != -1) && (ax1.BoardNumber != ax2.BoardNumber))
            {
                result = (ax1.BoardNumber < ax2.BoardNumber) ? -1 : 1;
            }
            else if ((ax1.ModuleNumber != -1) && (ax2.ModuleNumber != -1) && (ax1.ModuleNumber != ax2.ModuleNumber))
            {
                result = (ax1.ModuleNumber < ax2.ModuleNumber) ? -1 : 1;
            }
            else if ((ax1.SlaveNumber != -1) && (ax2.SlaveNumber != -1) && (ax1.SlaveNumber < ax2.SlaveNumber))
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Turns the COM IUnknown pointers into managed objects, keeping only AxisData and
        /// AxisGroupData instances, sorts the axes and stores both lists on the configuration node.
        /// The built lists are dropped if the node is not found. Once stored, each axis and then
        /// each group is added to the tree through one blocking Invoke per item, but only when the
        /// view exists with a handle.
        /// </summary>
        public void AdjustControllerAndAxisData(string strPrj, string strConfig, IControllerData cData, IntPtr[] arrAxisData, IntPtr[] arrAxisGroupData)
        {
            #region create controller and axis config data
            List<AxisData> lAxisData = new List<AxisData>();
            if (arrAxisData != null)
            {
                lAxisData.AddRange(arrAxisData
                                .Select(nAxisData => (IAxisData)Marshal.GetObjectForIUnknown(nAxisData))
                                .Where(axisDataInt => axisDataInt != null)
                                .OfType<AxisData>());
                lAxisData.Sort(CompareAxisData);
            }
            List<AxisGroupData> lAxisGroupData = new List<AxisGroupData>();
            if (arrAxisGroupData != null)
            {
                lAxisGroupData.AddRange(arrAxisGroupData
                                .Select(nAxisGroupData => (IAxisGroupData)Marshal.GetObjectForIUnknown(nAxisGroupData))
                                .Where(axisGroupDataInt => axisGroupDataInt != null)
                                .OfType<AxisGroupData>());
            }

            HardwareConfiguration currentConfigNode = this.FindConfigNode(strPrj, strConfig);
            if (currentConfigNode == null)
                return;

            // A cData that is not a ControllerData turns into null through the 'as' cast, and null
            // is what gets stored.
            if (cData != null)
                currentConfigNode.CData = cData as ControllerData;

            // The whole lists are replaced, not merged, so axes not passed in this call disappear
            // from the configuration.
            currentConfigNode.AxesData = lAxisData;
            currentConfigNode.AxesGroupData = lAxisGroupData;
            #endregion
            if (_hardwareManagerView == null || !_hardwareManagerView.IsHandleCreated)
                return;
            // Invoke is synchronous, so each axis is added to the tree before the next one is
            // read.
            foreach (IAxis axisData in currentConfigNode.GetAxisList())
            {
                _hardwareManagerView.Invoke(
                    new Action(() =>
                        {
                            _hardwareManagerView.AddAxisToTree(strPrj, currentConfigNode, axisData);
                        }
                    )
                );
            }

            foreach (AxisGroupData axisGroupData in currentConfigNode.AxesGroupData)
            {
                _hardwareManagerView.Invoke(
                    new Action(() =>
                    {
                        _hardwareManagerView.AddAxisGroupToTree(strPrj, currentConfigNode, axisGroupData);
                    }
                    )
                );
            }
        }
        #endregion

    }


}
