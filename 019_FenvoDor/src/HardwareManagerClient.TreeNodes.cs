/*
 * Connects hardware configurations to the hardware tree view. It fills controller selection
 * entries and runs the configuration consistency check, writing the resulting messages onto
 * hardware nodes and the tree. It also finds tree nodes and hardware nodes by text, by backslash
 * path or through the parent chain, and renames axes in both the model and the view. Calls that
 * touch `_hardwareManagerView` go through `Invoke` (blocking) or `BeginInvoke` (posted) on the
 * view's thread, and are skipped when the view's handle is not yet created. Configurations are
 * looked up by project and configuration name through `GetHardwareConfiguration` or
 * `GetHardwareTree` each time rather than cached here.
 */
using EcWrapperDotNet;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Workspace;
using Solnolia.Motion.Setup.Model;
using FenvoDor.Interfaces;
using FenvoDor.ViewClasses;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace FenvoDor
{
    public partial class HardwareManagerClient : IHardwareManagerClient
    {
        #region Public functions

        public void FillControllerEntries(IControllerData controllerData, string strProject, bool isStxProject, bool ethernetModules = false)
        {
            // With `ethernetModules` set, every controller from `GetAllControllers` that is an
            // Ethernet module is taken without any type check. Otherwise only non-Ethernet
            // controllers whose type is enabled are kept. Those types must support
            // `SequenceService` for STX projects, or `MotionControl` for other projects.
            List<Controller> ctrlList;
            if (ethernetModules)
                ctrlList = GetAllControllers(strProject).Where(c => c.EthernetModule).ToList();
            else {
                // The controller type comes from the first entry of `ArrJetSymIndexes`, so each
                // controller returned here must have at least one index.
                ctrlList =
                    GetControllers(strProject).Select(ctrl => new { ctrl = ctrl, ctrlType = ControllerType.Get(ctrl.ArrJetSymIndexes[0]) })
                    .Where(a => !a.ctrl.EthernetModule)
                    .Where(a => a.ctrlType.IsEnabled && ((isStxProject && a.ctrlType.IsSupported(ControllerFeature.SequenceService)) || (!isStxProject && a.ctrlType.IsSupported(ControllerFeature.MotionControl))))
                    .Select(a => a.ctrl)
                    .ToList();
            }

            // One combo entry is built per remaining controller, in list order. An empty list
            // still assigns an empty array, which clears any earlier entries.
            var al = new ControllerComboboxEntry[ctrlList.Count];
            for (var i = 0; i < ctrlList.Count; ++i)
            {
                var cce = new ControllerComboboxEntry(ctrlList[i]);
                al[i] = cce;
            }

            controllerData.ArrControllerEntries = al;
        }

        public void SetTreeNodeErrorState(string strPrj, string strConfig)
        {
            // Nothing happens when either name is null or no configuration exists for the pair.
            if (strPrj == null || strConfig == null)
                return;
            var hwConfig = GetHardwareConfiguration(strPrj, strConfig);
            if (hwConfig == null)
                return;
            SetTreeNodeErrorState(hwConfig);
        }

        private void SetTreeNodeErrorState(HardwareConfiguration hwConfig)
        {
            // The report is serialized to XML only when it has issues, in German or English
            // depending on the application language. Without issues the text stays empty: parsing
            // is skipped, but the empty text still goes to the view, which lets it clear old error
            // marks.
            var report = HardwareConfigCheck.Check(hwConfig.ProjectName, hwConfig);
            var culture = ApplicationInfo.IsLanguageGerman() ? new CultureInfo("de") : new CultureInfo("en");
            var consistencyCheckMessageText = report.HasIssues ? report.ToXmlDocument(culture).OuterXml : string.Empty;

            // Old error texts must be cleared first because messages are appended below. Without
            // this, repeated checks would pile up duplicate text on the nodes.
            hwConfig.ClearErrorTextInModules();

            if (consistencyCheckMessageText.Length > 0) {
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(consistencyCheckMessageText);

                var nodeMessages = xmlDoc.SelectNodes("/Messages/Message");
                if (nodeMessages != null) {
                    // A line break is added only when existing text is present. For example, null
                    // plus "A" gives "A", and "A" plus "B" gives "A\nB".
                    Func<string, string, string> concatMessages = ((s1, s2) => $"{s1 ?? string.Empty}{(string.IsNullOrEmpty(s1) ? string.Empty : "\n")}{s2 ?? string.Empty}");
                    foreach (var nodeMsg in nodeMessages.OfType<XmlElement>()) {
                        var nodeId = nodeMsg.GetAttribute("nodeId");
                        var message = nodeMsg.InnerText;

                        // A node id such as "UID.42" yields uid 42, and the message is appended to
                        // that hardware node. Ids naming no node are dropped silently, and
                        // non-numeric ids only assert in debug builds.
                        if (nodeId.StartsWith("UID.")) {
                            var uidStr = nodeId.Substring("UID.".Length);
                            if (int.TryParse(uidStr, out var uid)) {
                                var hwNode = hwConfig.FindHardwareNodeWithUid(uid);
                                if (hwNode != null)
                                   hwNode.ErrorText = concatMessages(hwNode.ErrorText, message);

                            } else
                                Debug.Assert(false);    // invalid uid number
                        }

                        else if (nodeId.StartsWith("???."))
                            // special values that are used internally in the class "HardwareConfigCheck.cs"
                            Trace.TraceInformation("Unexpected Prefix of nodeId: " + nodeId);
                        else
                            Debug.Assert(false);   // invalid node id
                    }
                }
            }

            // The tree update is posted to the view thread and does not block. The model's error
            // texts are already set even when the view is null or has no handle.
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated) {
                _hardwareManagerView.BeginInvoke((Action)(() => {
                    _hardwareManagerView.SetTreeNodeErrorState(hwConfig, consistencyCheckMessageText);

                    // Axis group data in the MDI clients is refreshed on a pool task after the
                    // tree update. The list is copied with `ToList` so it can change during the
                    // loop, and any exception is only traced.
                    Action dowork = (() => {
                        try {
                            foreach (var mdiWnd in _mdiClients.ToList())
                                mdiWnd.RefreshAxisGroupData();
                        }
                        catch (Exception exc) {
                            Trace.WriteLine(exc.ToString());
                        }
                    }
                    );

                    Task.Factory.StartNew(dowork);

                }));
            }
        }

        /// <summary>
        /// finds the node with the given name in the tree collection
        /// </summary>
        /// <param name="strFind"></param>
        /// <param name="tnColl"></param>
        /// <param name="bRecursive"></param>
        /// <param name="bStartsWith">search for node with name that starts with the string in strFind</param>
        /// <returns></returns>
        public TreeNode FindTreeNode(string strFind, TreeNodeCollection tnColl, bool bRecursive = true, bool bStartsWith = false, bool byUserName = false)
        {
            // Search is depth-first in tree order. A node's children are searched before its next
            // sibling, and the first match wins.
            TreeNode tNode = null;

            foreach (TreeNode tNod in tnColl) {
                if (byUserName) {
                    // By user name, a node matches when its text contains "(" + `strFind` + ")"
                    // anywhere, ignoring case. For example, "Axis 3 (Lift)" matches "lift".
                    if (CultureInfo.InvariantCulture.CompareInfo.IndexOf(tNod.Text, "(" + strFind + ")", CompareOptions.IgnoreCase) >= 0) {
                        tNode = tNod;
                        break;
                    }
                } else if (tNod.Text == strFind || tNod.Text == strFind + " *" || (bStartsWith && tNod.Text.StartsWith(strFind))) {
                    tNode = tNod;
                    break;
                }
                if (bRecursive) {
                    if (tNod.Nodes.Count > 0) {
                        tNode = FindTreeNode(strFind, tNod.Nodes, true, bStartsWith, byUserName);
                        if (tNode != null)
                            return tNode;
                    }
                }
            }

            return tNode;
        }

        /// <summary>
        /// Resolves three levels in turn: the node named "&lt;project&gt; System", then the
        /// configuration below it, then the target below that. `byUserName` applies only to the
        /// last level, and null is returned if any level is missing.
        /// </summary>
        public TreeNode FindTreeNode(string strProject, string strConfiguration, string strFind, TreeNodeCollection tnColl, bool bRecursive = true, bool bStartsWith = false, bool byUserName = false)
        {
            string strProjectAndSystem = strProject + " System";
            TreeNode tNode1 = FindTreeNode(strProjectAndSystem, tnColl, bRecursive, bStartsWith, false);
            if (tNode1 != null) {
                TreeNode tNode2 = FindTreeNode(strConfiguration, tNode1.Nodes, bRecursive, bStartsWith, false);
                if (tNode2 != null)
                    return FindTreeNode(strFind, tNode2.Nodes, bRecursive, bStartsWith, byUserName);
            }

            return null;
        }

        public TreeNode FindControllerNode(TreeNode tNode)
        {
            // Only ancestors are checked, never `tNode` itself, and `tNode` must not be null. The
            // nearest ancestor tagged as a controller or bus node is returned, or null once the
            // root is passed.
            while (tNode.Parent != null) {
                tNode = tNode.Parent;
                if (tNode.Tag != null) {
                    var nodeTag = tNode.Tag as NodeTag;
                    if (nodeTag != null) {
                        if (nodeTag.ID == "Controller" || nodeTag.MDIWindowID == "BusNode")
                            return tNode;
                    }
                }
            }

            return null;
        }

        public HardwareNode FindHardwareNode(string strPrj, string strConfig, string strID)
        {
            // Returns null when the configuration cannot be found, otherwise whatever `FindChild`
            // yields for `strID`.
            HardwareNode hwNode = null;
            HardwareConfiguration hwConfig = GetHardwareConfiguration(strPrj, strConfig);
            if (hwConfig != null) {
                hwNode = hwConfig.FindChild(strID);
            }
            return hwNode;
        }

        /// <summary>
        /// used to find the corresponding ControllerData for the selected HardwareNode - used in SentenceView
        /// </summary>
        /// <param name="strPrj"></param>
        /// <param name="strConfig"></param>
        /// <param name="hwNode"></param>
        /// <param name="cData"></param>
        /// <param name="strContID"></param>
        /// <returns></returns>
        public bool FindControllerDataWithHardwareNode(string strPrj, string strConfig, HardwareNode hwNode, ref IControllerData cData, ref string strContID)
        {
            bool bRet = false;
            HardwareConfiguration hwConfig = GetHardwareConfiguration(strPrj, strConfig);
            // `cData` and `strContID` are reset only when the configuration exists. Otherwise both
            // refs keep the caller's values and false is returned.
            if (hwConfig != null) {
                cData = hwConfig.CData;
                strContID = string.Empty;
                bRet = hwConfig.FindControllerDataWithHardwareNode(hwNode, ref cData, ref strContID);
            }
            return bRet;
        }

        public TreeNode FindTreeNodeWithHardwareNode(TreeNodeCollection tnColl, bool bRecursive, HardwareNode hwNode)
        {
            // Unlike most methods here, this call runs on the caller's thread without marshalling.
            return _hardwareManagerView.FindTreeNodeWithHardwareNode(tnColl, bRecursive, hwNode);
        }

        public HardwareNode GetHardwareNode(string strPath, TreeNodeCollection startNodeCollection = null)
        {
            var strProject = strPath;
            var pathRest = string.Empty;
            // The path is split at the first backslash. For example, "Prj\Cfg\Axis1" gives "Prj"
            // and "Cfg\Axis1", and the rest is resolved one level per recursive call.
            var indexOfDot = strPath.IndexOf('\\');
            if (indexOfDot > -1) {
                strProject = strPath.Substring(0, indexOfDot);
                pathRest = strPath.Substring(indexOfDot + 1);
            }

            if (startNodeCollection == null) {
                // Without a start collection, the root nodes are fetched synchronously on the view
                // thread. If the handle does not exist yet, null is returned.
                if (_hardwareManagerView.IsHandleCreated) {
                    startNodeCollection = (TreeNodeCollection)_hardwareManagerView.Invoke((Func<TreeNodeCollection>)(() =>
                    {
                        return _hardwareManagerView.GetTreeViewRootCollection();
                    }
                    ));
                }
            }
            if (startNodeCollection == null)
                return null;
            // The search is non-recursive, so each path segment must name a direct child. Exact
            // matching also accepts the " *" suffix.
            var projectNode = FindTreeNode(strProject, startNodeCollection, false);
            if (projectNode != null) {
                if (pathRest != string.Empty) {
                    return GetHardwareNode(pathRest, projectNode.Nodes);
                }
                // At the last segment the node's `NodeTag` supplies the hardware node. A missing
                // or foreign tag gives null.
                var nodeTag = projectNode.Tag as NodeTag;
                return nodeTag?.HardwareNode;
            }
            return null;
        }

        public void SetApplicationName(string strAppName, string strProductVersion)
        {
            _strAppName = strAppName;
            _strProductVersion = strProductVersion;
            // The name is also handed to `GlobalAccess`, so setting only the `AppName` property
            // below does not reach it.
            GlobalAccess.SetAppName(strAppName);
        }

        /// <summary>
        /// The integer is cast directly to `OnlineMode` without any mapping.
        /// </summary>
        public void SetOnlineInfo(int onlineInfo) => this.OnlineInfo = (OnlineMode)onlineInfo;

        public string AppName
        {
            get => _strAppName;

            set => _strAppName = value;
        }

        public string ProductVersion
        {
            get => _strProductVersion;

            set => _strProductVersion = value;
        }

        internal void AdjustAxisName(string strPrj, string strConfig, string strOldName, string strNewName)
        {
            // The tree rename is posted with the last flag false, while `AdjustAxisGroupName`
            // passes true. Axis compounds whose name matches exactly, case-sensitively, are
            // renamed in every axis group of the configuration.
            HardwareTree hwTree = GetHardwareTree(strPrj);
            if (hwTree != null) {
                HardwareConfiguration hwConfig = hwTree.FindConfiguration(strConfig);
                if (hwConfig != null) {
                    if (_hardwareManagerView.IsHandleCreated) {
                        _hardwareManagerView.BeginInvoke((Action)(() => _hardwareManagerView.AdjustTreeNodeName(strPrj, strConfig, strOldName, strNewName, false)));
                    }
                    // adjust axis compound names
                    foreach (AxisCompound axCmp in hwConfig.AxesGroupData.SelectMany(axisGroupData => axisGroupData.Axes.Where(axis => axis.Name == strOldName)))
                        axCmp.Name = strNewName;
                }
            }

            // The rename callback fires even when the project or configuration was not found.
            FireChangeAxisNameCallback(strPrj, strConfig, strOldName, strNewName);
        }

        public void AdjustAxisGroupName(string strPrj, string strConfig, string strOldName, string strNewName)
        {
            if (_hardwareManagerView.IsHandleCreated) {
                _hardwareManagerView.BeginInvoke((Action)(() => _hardwareManagerView.AdjustTreeNodeName(strPrj, strConfig, strOldName, strNewName, true)));
            }
            FireChangeAxisNameCallback(strPrj, strConfig, strOldName, strNewName);
        }

        /// <summary>
        /// The active project
        /// </summary>
        public string ActiveProject { get; set; }

        /// <summary>
        /// The active configuration within the active project
        /// </summary>
        public string ActiveConfiguration { get; set; }

        public event HandleKeyDownDelegate HandleKeyDownMethod;
        public void HandleKeyDown(int nKeyCode, bool bAlt, bool bShift, bool bControl)
        {
            // Forwards the key state to the subscribers synchronously. Nothing happens when there
            // are none.
            if (HandleKeyDownMethod != null)
                HandleKeyDownMethod(nKeyCode, bAlt, bShift, bControl);
        }

        public void RemovePrjConfig(string strPrj, string strConfig)
        {
            // The view removal blocks until done. Pub-sub communications for the whole project are
            // then removed, and symbols are removed for this project and configuration only.
            if (_hardwareManagerView.IsHandleCreated)
                _hardwareManagerView.Invoke((Action)(() => _hardwareManagerView.RemovePrjConfig(strPrj, strConfig)));

            _pubSubCommunications.RemovePubSubCommunications(strPrj);
            // Symbol removal happens only when the registered service is the concrete
            // `SymbolService`.
            if (ServiceProvider.Get<ISymbolService>() is SymbolService symbolService)
                symbolService.RemoveSymbols(new ProjectConfig(strPrj, strConfig));
        }

        public void ActivateView(bool bActivate)
        {
            // Posted, so activation may happen after this returns. `SetFocus` below instead waits
            // for the view thread.
            if (_hardwareManagerView.IsHandleCreated)
                _hardwareManagerView.BeginInvoke((Action)(() => _hardwareManagerView.ActivateView(bActivate)));
        }

        public void SetFocus()
        {
            if (_hardwareManagerView.IsHandleCreated)
                _hardwareManagerView.Invoke((Action)(() => _hardwareManagerView.SetFocus()));
        }

        public void CheckCpuTimingSettings(string strPrjName, string strConfig)
        {
            HardwareConfiguration hwConfig = GetHardwareConfiguration(strPrjName, strConfig);

            if (hwConfig == null)
                return;

            // Timing is checked only for controller types whose motion MC info is supported.
            IBusNode busNode = hwConfig.Controller;
            var controllerData = hwConfig.CData;

            var MCInfo = busNode.ControllerType.Motion.MC;
            if (MCInfo.IsSupported) {
                var modified = false;
                // A cycle time or multicast number outside the supported lists is replaced by its
                // default. The project is marked modified only when at least one value changed.
                if (!MCInfo.Globals.SupportedCycleTimes.Contains(controllerData.CycleTime)) {
                    controllerData.CycleTime = MCInfo.Globals.DefaultCycleTime;
                    modified = true;
                }
                if (!MCInfo.Globals.SupportedMulticastNumbers.Contains(controllerData.MulticastNumber)) {
                    controllerData.MulticastNumber = MCInfo.Globals.DefaultMulticastNumber;
                    modified = true;
                }

                if (modified)
                    SetProjectModified(strPrjName, true, true);
            }
        }

        public void ChangeNameInCompounds(string strPrjName, string strConfig, string strOldName, string strNewName)
        {
            HardwareConfiguration hwConfig = GetHardwareConfiguration(strPrjName, strConfig);
            if (hwConfig != null) {
                // Unlike `AdjustAxisName`, matching here ignores case, and the view is not updated
                // and no callback is fired.
                foreach (AxisCompound axCmp in hwConfig.AxesGroupData.SelectMany(axGrp => axGrp.Axes.Where(ax => String.Compare(ax.Name, strOldName, StringComparison.OrdinalIgnoreCase) == 0)))
                    axCmp.Name = strNewName;
            }
        }

        public void CheckTempFile(string strPrjName, string strConfig, string strAxisName)
        {
            // Deletes the temporary motion parameter file for the axis under the project's path.
            MotionParameterFile.DeleteTempFile(GetProjectPath(strPrjName), strConfig, strAxisName);
        }

        #endregion

        #region Events

        public event SetActiveProjectDelegate SetActiveProjectMethod;

        public void SetActiveProject(string strPrj, int nPrjPosInWorkspace)
        {
            // Nothing happens when no handler is subscribed.
            if (SetActiveProjectMethod != null)
                SetActiveProjectMethod.BeginInvoke(strPrj, nPrjPosInWorkspace, null, null);
        }

        public event SetActiveConfigurationDelegate SetActiveConfigurationMethod;

        public void SetActiveConfiguration(string strPrj, string strConfig, int nPrjPosInWorkspace)
        {
            if (SetActiveConfigurationMethod != null)
                SetActiveConfigurationMethod.BeginInvoke(strPrj, strConfig, nPrjPosInWorkspace, null, null);
        }

        public void InvalidateView(nint wParam)
        {
            // Posted to the view thread. `wParam` is passed through unchanged.
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
                _hardwareManagerView.BeginInvoke((Action)(() => _hardwareManagerView.InvalidateView(wParam)));
        }

        public void CloseContextMenuStrip()
        {
            // Posted to the view thread, and skipped when the view is null or has no handle.
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated) {
                _hardwareManagerView.BeginInvoke((Action)(() => _hardwareManagerView.CloseContextMenuStrip()));
            }
        }

        #endregion
    }
}
