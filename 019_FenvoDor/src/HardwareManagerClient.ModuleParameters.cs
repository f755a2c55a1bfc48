/*
 * Implements the COM-facing members of IHardwareManagerClient over per-project state held in
 * shared fields such as _mapHardwareTree, _mapProjectPaths, _mapPrjTypes and
 * _pubSubCommunications. Simple members store or return flags and paths, and others pass the call
 * on to an event the host subscribes to. Calls that touch the hardware manager view are marshalled
 * to its UI thread with Invoke or BeginInvoke, and only once its window handle exists.
 * GetModuleParameters turns a tree node into module kind, slot, submodule and module numbers, and
 * AssembleOsciModulePath builds a display path and user name from such numbers. CopyConfig clones
 * a configuration and points its navigation references at the nodes of the clone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Windows.Markup;
using System.Globalization;

using FenvoDor.Properties;
using FenvoDor.Interfaces;
using FenvoDor.ViewClasses;

using FenvoDor.ViewClasses.WPF.PublisherSubscriber;

using Solnolia.Common;
using Solnolia.Common.Hardware;

using Solnolia.Common.Workspace;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using IAxis = Solnolia.Common.Hardware.IAxis;



namespace FenvoDor
{
    public partial class HardwareManagerClient : IHardwareManagerClient
    {
        #region Implementation of IHardwareManagerClient

        /*#########################################################################################*/
        /*  COM interface                                                                          */
        /*#########################################################################################*/

        public void SetControllerSpecificData(string strPrj, string strConfig, IControllerData cData)
        {
            // Returns silently when the project or the named configuration is unknown. When the
            // configuration has controller data, cData is read without a null check, so callers
            // must pass a non-null object.
            var ht = GetHardwareTree(strPrj);
            if (ht == null)
                return;
            var hc = ht.FindConfiguration(strConfig);
            if (hc == null)
                return;
            // The values are copied onto the existing CData object rather than replacing it, so
            // anything else holding this same object sees the new flags. If the configuration has
            // no CData, nothing is written.
            var cd = hc.CData;
            if (cd != null)
            {
                cd.CanCAN = cData.CanCAN;
                cd.CanEthernet = cData.CanEthernet;
                cd.CanJetway = cData.CanJetway;
                cd.CanPCPPLC = cData.CanPCPPLC;
                cd.CanSerial = cData.CanSerial;
                cd.BigEndian = cData.BigEndian;
                cd.AxisGroups = cData.AxisGroups;
                cd.EthernetAxes = cData.EthernetAxes;
            }
        }

        public IControllerData GetMainController(string strPrj, string strConfig)
        {
            // Yields null when no configuration is found for the project and configuration names.
            var hwCfg = GetHardwareConfiguration(strPrj, strConfig);
            if (hwCfg == null)
                return null;

            return hwCfg.CData;
        }

        public void SetSTXDATypes(string[] arrTypes)
        {
            // Stores the array reference as passed. GetSTXDATypes hands back the same array, so
            // later changes made by the caller to its elements show through.
            _arrSTXDATypes = arrTypes;
        }

        public string[] GetSTXDATypes()
        {
            return _arrSTXDATypes;
        }

        public string GetProjectPath(string strPrjName)
        {
            string strPath;
            // The name is upper-cased with the invariant culture before the lookup, so the map is
            // read with upper-case keys. An unknown project leaves strPath null, and that null is
            // returned. A null name throws.
            _mapProjectPaths.TryGetValue(strPrjName.ToUpperInvariant(), out strPath);
            return strPath;
        }

        public int GetProjectType(string strPrjName)
        {
            int nPrjType;
            // An unknown project gives the default value 0 from TryGetValue, so 0 cannot be told
            // apart from a stored type 0.
            _mapPrjTypes.TryGetValue(strPrjName.ToUpperInvariant(), out nPrjType);
            return nPrjType;
        }

        public List<string> GetProjectNames()
        {
            // Returns a new list of the hardware tree keys. Changing it does not touch the map,
            // and the order follows the dictionary's enumeration.
            return _mapHardwareTree.Keys.ToList();
        }

        public string GetJetSymGeneratedFilesPath(string strPrjName)
        {
            // Stays empty when the project path is unknown. Otherwise the folder is created on
            // demand as a side effect, and the result always ends in a backslash, so callers can
            // append a file name directly: "X\Gen" becomes "X\Gen\".
            var strPathGeneratedFiles = string.Empty;
            if (_mapProjectPaths.TryGetValue(strPrjName.ToUpperInvariant(), out var strPath))
            {
                strPathGeneratedFiles = Path.Combine(strPath, GeneratedFilesDir);
                if (!Directory.Exists(strPathGeneratedFiles))
                    Directory.CreateDirectory(strPathGeneratedFiles);

                if (!strPathGeneratedFiles.EndsWith("\\"))
                    strPathGeneratedFiles += "\\";
            }
            return strPathGeneratedFiles;
        }

        public event CloseMDIWindowDelegate CloseMDIWindowMethod;
        public void CloseMDIWindow(string strPath, bool bCheckSubPathOnly, HardwareNode hwNode)
        {
            // With no subscriber the call does nothing.
            if(CloseMDIWindowMethod != null)
            {
                // The native handler receives an IDispatch pointer for the node, or IntPtr.Zero
                // when no node is given.
                IntPtr pNode = hwNode == null ? IntPtr.Zero : Marshal.GetIDispatchForObject(hwNode);
                CloseMDIWindowMethod(strPath, bCheckSubPathOnly, pNode);
            }
        }

        public void SetMotionXMLPath(string strPath)
        {
            _strMotionXMLPath = strPath;
        }

        public void SetHelpFileName(string strHelpFileName)
        {
            _strHelpFileName = strHelpFileName;
        }

        public string GetMotionXMLPath()
        {
            return _strMotionXMLPath;
        }

        public string GetHelpFileName()
        {
            return _strHelpFileName;
        }

        public event GenerateFormatStringDelegate GenerateFormatStringMethod;
        public string GenerateFormatString(string strSymbol, string strPrjName, string strConfigName)
        {
            var strText = string.Empty;
            // The empty string is the result when nobody subscribes. With several subscribers, a
            // multicast delegate returns the value of the last one.
            if (GenerateFormatStringMethod != null)
            {
                strText = GenerateFormatStringMethod(strSymbol, strPrjName, strConfigName);
            }
            return strText;
        }

        public string GetBusNodeID(string strPrjName, string strConfigName, string strAxisName)
        {
            var strID = string.Empty;
            // Invoke runs the lookup synchronously on the view's UI thread and blocks until it
            // finishes. Without a view, or before its handle is created, the empty string is
            // returned.
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                strID = (string) _hardwareManagerView.Invoke(
                    new Func<string>(() => _hardwareManagerView.GetBusNodeID(strPrjName, strConfigName, strAxisName)));
            }
            return strID;           
        }

        public void SetEnablePubSub(bool bEnablePubSub)
        {
            _bEnablePubSub = bEnablePubSub;
        }

        public bool GetEnablePubSub()
        {
            return _bEnablePubSub;
        }

        public void SetEnableSetupPages(bool bEnableSetupPages)
        {
            _bEnableSetupPages = bEnableSetupPages;
        }

        public bool GetEnableSetupPages()
        {
            return _bEnableSetupPages;
        }

        public void SetEnableHardwareScan(bool bEnableHardwareScan)
        {
            _bEnableHardwareScan = bEnableHardwareScan;
        }

        public bool GetEnableHardwareScan()
        {
            return _bEnableHardwareScan;
        }

        public event ChangedAxisDataPrjConfigDelegate ChangedAxisDataMethod;
        public void ChangedAxisData(string strPrj, string strConfig, IAxisData axisData)
        {
            if (ChangedAxisDataMethod != null)
            {
                // Delegate BeginInvoke runs the handler asynchronously on a thread-pool thread,
                // and this method returns before it runs. BeginInvoke on a delegate is only
                // allowed with a single target, so only one subscriber is supported.
                ChangedAxisDataMethod.BeginInvoke(strPrj, strConfig, axisData, null, null);
            }
        }      

        public void UpdateMultipleAxisWindows(List<IAxis> listAxisData, string strPrj, string strConfig)
        {
            // Without a created view nothing happens. Neither the icons are updated nor is the
            // resort done.
            if (_hardwareManagerView == null || !_hardwareManagerView.IsHandleCreated)
            {
                return;
            }

            string strAxisName = string.Empty;
            // A null list throws here. Null entries in the list are skipped.
            foreach (var axisData in listAxisData)
            {               
               
                if (axisData != null)
                {
                    var axisUpdate = axisData;
                    // Keeps the name of the first non-null axis. Only that name is passed to the
                    // single resort call after the loop.
                    if (string.IsNullOrEmpty(strAxisName))
                    {
                        strAxisName = axisUpdate.Name;
                    }

                    var treeDataWindow = (string)_hardwareManagerView.Invoke(
                        new Func<string>(() => _hardwareManagerView.GetTreeNodePath(axisUpdate.Name, strPrj, strConfig)));
                    
                    // Updates the simulation icon of each axis from its Simulation flag, one axis
                    // at a time.
                    CheckSimulationAxisIcon(strPrj, strConfig, axisUpdate.Name, axisUpdate.Simulation, true);
                }                
            }

            // Resorting runs once after all icons are updated, not once per axis. If the list held
            // no non-null axis, it runs with an empty name.
            ResortSystembusAxes(strPrj, strConfig, strAxisName, false);
        }

        public event GetLibraryDescriptorsFromProjectDelegate GetLibraryDescriptorsFromProjectMethod;
        public void GetLibraryDescriptorsFromProject(string strPrj, out string[] arrLibDesc)
        {
            // The out value is preset to null, so callers get null when no handler is attached.
            // Otherwise they get whatever the handler assigns.
            arrLibDesc = null;
            if (GetLibraryDescriptorsFromProjectMethod != null)
            {
                GetLibraryDescriptorsFromProjectMethod(strPrj, out arrLibDesc);
            }
        }

        public event GetProjectFilesDelegate GetProjectFilesMethod;
        public void GetProjectFiles(string strPrj, int nFileType, out string[] arrFileDesc)
        {
            // Same pattern as GetLibraryDescriptorsFromProject: null without a subscriber,
            // otherwise the handler's out value.
            arrFileDesc = null;
            if (GetProjectFilesMethod != null)
            {
                GetProjectFilesMethod(strPrj, nFileType, out arrFileDesc);
            }
        }
		
        /*#########################################################################################*/
        /*  IHardwareManagerClient                                                                 */
        /*#########################################################################################*/

        public string GetAxisTreePath(string strPrjName, string strConfigName, string strAxisName)
        {
            var strID = string.Empty;
			if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
			{
				// Synchronous UI-thread lookup. It returns the empty string when the view is
				// missing or has no handle yet.
				strID = (string)_hardwareManagerView.Invoke(new Func<string>(() => _hardwareManagerView.GetAxisTreePath(strPrjName, strConfigName, strAxisName)));
            }
			return strID;    
        }

        #region Intellisense

        public void SetIntellisense(IntPtr intelliSense)
        {
            // Wraps the raw IUnknown pointer in a runtime callable wrapper of the JetIntelliSense
            // coclass, which is then cast to its interface. JetIntellisense stays null until this
            // has been called.
            var objIntelliSense = Marshal.GetTypedObjectForIUnknown(intelliSense, typeof(global::Interop.JETINTELLISENSELib.JetIntelliSense));

            JetIntellisense = (global::Interop.JETINTELLISENSELib.IJetIntelliSense) objIntelliSense;
        }

        public global::Interop.JETINTELLISENSELib.IJetIntelliSense JetIntellisense { get; private set; }
        #endregion

        public void LoadWorkspaceCompleted()
        {

            // The flag is set before the projects are checked and before the view is told, so code
            // running during these steps already sees the workspace as loaded.
            _bLoadWorkspaceCompleted = true;

            foreach (var pair in _mapHardwareTree)
            {
                // A project whose publisher/subscriber check raises Jx3ComXxxNoConversionException
                // is skipped without being marked modified, and the loop goes on with the next
                // project.
                try
                {
                    // A true result from the check marks the project modified, with false as the
                    // third argument.
                    if (CheckPublisherSubscriber(pair.Value))
                        SetProjectModified(pair.Key, true, false);
                }
                catch (Jx3ComXxxNoConversionException)
                {
                }
            }

            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                // BeginInvoke posts the notification asynchronously. This method returns without
                // waiting for the view to handle it.
                _hardwareManagerView.BeginInvoke(
                    new Action(() => { _hardwareManagerView.LoadWorkspaceCompleted(); }));
            }
        }

        public void SaveWorkspaceStarted()
        {
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                // Unlike the two completion notifications, the start is sent with synchronous
                // Invoke. The view has therefore finished its handling before the caller goes on
                // to save.
                _hardwareManagerView.Invoke(new Action(() => { _hardwareManagerView.SaveWorkspaceStarted(); }));
            }
        }

        public void SaveWorkspaceCompleted()
        {
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                // Posted asynchronously, like LoadWorkspaceCompleted.
                _hardwareManagerView.BeginInvoke(new Action(() => { _hardwareManagerView.SaveWorkspaceCompleted(); }));
            }
        }

        public void HideTreeNodeCheckbox(TreeNode tNode)
        {
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                // Runs synchronously on the UI thread, so the checkbox is hidden by the time this
                // returns.
                _hardwareManagerView.Invoke(new Action(() =>
                {
                    _hardwareManagerView.HideTreeNodeCheckbox(tNode);
                }));
            }
        }

        public XmlHardwareData GetMainControllerData(string strPrj, string strConfig)
        {
            XmlHardwareData xmlContrData = null;
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                // Stays null when the view is missing or has no handle yet.
                xmlContrData =
                    (XmlHardwareData) _hardwareManagerView.Invoke(
                        new Func<XmlHardwareData>(() => _hardwareManagerView.GetMainControllerData(strPrj, strConfig)));
            }
            return xmlContrData;
        }


        public void ShowSelectModuleDialogImp(int hWnd, string strPrj, string strConfig,
            ref string strUserName,
            ref string strModule,
            ref string strModuleType,
            ref int nSlot,
            ref int nSubModule,
            ref int nModule,
            ref string strIpAddress,
            ref int nControllerId,
            ref bool bIsEthernet,
            ref bool bIsOnBnEc
            )
        {
            // hWnd is not passed to the dialog. The dialog is shown modally with this client, the
            // project and the configuration.
            var selectModuleDlg = new SelectModuleDialog(this, strPrj, strConfig);
            // Any result other than OK returns at once, so every ref argument keeps the value the
            // caller passed in.
            if (selectModuleDlg.ShowDialog() != DialogResult.OK) return;
            // The selected key has the form "UserName (Module)". For "Axis1 (JM-215)", nOpenParen is 6
            // and nCloseParen is 13, so the module is "JM-215" and the user name is "Axis1".
            var nOpenParen = selectModuleDlg.KeyNodeSelected.IndexOf('(');
            var nCloseParen = selectModuleDlg.KeyNodeSelected.LastIndexOf(')');
            // When the key lacks either parenthesis, both names become empty. The remaining fields
            // below are still taken from the dialog.
            if (nOpenParen != -1 && nCloseParen != -1)
            {
                strModule = selectModuleDlg.KeyNodeSelected.Substring(nOpenParen + 1, nCloseParen - nOpenParen - 1);
                // The length nOpenParen - 1 drops the space in front of the parenthesis. A key without
                // a space before "(" therefore loses its last character.
                strUserName = selectModuleDlg.KeyNodeSelected.Substring(0, nOpenParen - 1);
            }
            else
            {
                strUserName = string.Empty;
                strModule = string.Empty;
            }
            // These values are copied from the dialog whether or not the key could be split into a
            // user name and a module.
            strModuleType = selectModuleDlg.ModuleType;
            nSlot = selectModuleDlg.Slot;
            nSubModule = selectModuleDlg.SubModule;
            nModule = selectModuleDlg.Module;
            strIpAddress = selectModuleDlg.IpAddress;
            nControllerId = selectModuleDlg.ControllerId;
            bIsEthernet = selectModuleDlg.IsEthernet;
            bIsOnBnEc = selectModuleDlg.IsOnBnEc;
        }

        private TreeNode GetTreeNodeByPathEx(string strNodePath)
        {
            TreeNode treeNode = null;
            // The path is copied to a local because the view's method takes it by ref inside the
            // lambda. Any change the view makes to the path is discarded here.
            var strPath = strNodePath;
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                treeNode =
                    (TreeNode)
                        _hardwareManagerView.Invoke(
                            new Func<TreeNode>(() => _hardwareManagerView.GetTreeNodeByPathEx(ref strPath)));
            }
            return treeNode;
        }

        private int DetermineModuleCarrierIndex(TreeNode nodeModule)
        {
            // Walks from the module node itself up through its ancestors. The first node whose
            // NodeTag ID is in the list below decides the index, and nodes whose Tag is not a
            // NodeTag are passed over.
            for (var currentNode = nodeModule; currentNode != null; currentNode = currentNode.Parent)
            {
                if (currentNode.Tag is NodeTag nodeTag)
                {
                    // The first character of the ID is dropped and the rest is parsed as an
                    // integer. For digits 129, the range case returns 129 - 127 = 2. Every NodeTag
                    // on the walk must carry a HardwareNode with a numeric part after that
                    // character, or the code throws.
                    var nID = Convert.ToInt32(nodeTag.HardwareNode.ID.Substring(1));
                    if (nID >= 128 && nID <= 130)
                    {
                        return nID - 127; // BC-CC0x (128-130)
                    }
                    if (nID == 603) // JX3-NET
                    {
                        return 1;
                    }
                    if (nID == 608) // JX3-IO1x06
                    {
                        return 2;
                    }
                    if (nID == 609) // JX3-IO12x6
                    {
                        return 3;
                    }
                    if (nID == 606) // BNJX3-CAN
                    {
                        return 1;
                    }
                    if (nID == 610) // BNJX3-IO1x06
                    {
                        return 2;
                    }
                    if (nID == 611) // BNJX3-IO12x2
                    {
                        return 3;
                    }
                    if (nID == 612) // BNJX3-EC
                    {
                        return 1;
                    }
                    if (nID == 613) // BNJX3-PLC
                    {
                        return 2;
                    }
                    if (nID == 616) // B-JX3-EC
                    {
                        return 1;
                    }
                    if (nID == 617) // B-JX3-PLC
                    {
                        return 2;
                    }
                }
            }
            // -1 means no carrier node was found up to the root. GetModuleParameters treats it as
            // the cue to use its bus-module branch.
            return -1;
        }

        public void GetModuleParameters(
            string strPrj, string strConfig,
            TreeNode nodeModule,
            ref string strModuleKind,
            ref int nSlot,
            ref int nSubModule,
            ref int nModule,
            ref string strIpAddress,
            ref int nControllerId,
            ref bool bIsEthernet,
            ref bool bIsOnBnEc,
            ref bool bIsSimulated)
        {
            // All outputs are reset first: -1 for the numbers, empty strings, false flags and
            // controller ID 1. Every early return below therefore leaves these defaults.
            strModuleKind = "";
            nModule = -1;
            nSlot = -1;
            nSubModule = -1;
            strIpAddress = string.Empty;
            nControllerId = 1;
            bIsEthernet = false;
            bIsOnBnEc = false;
            bIsSimulated = false;

            // A null node, a tag that is not a NodeTag, or a tag without a HardwareNode all return
            // with the defaults.
            if (nodeModule == null)
                return;

            if (!(nodeModule.Tag is NodeTag nodeTag))
                return;

            if (nodeTag.HardwareNode == null)
                return;

            var xmlControllerData = GetXMLControllerDataFromID(nodeTag.HardwareNode.ID);


            var hwConfig = GetHardwareConfiguration(strPrj, strConfig);
            var simAxisData = hwConfig != null ? hwConfig.FindAxis(nodeTag.HardwareNode.Key) : null;
            // The simulation flag is set before the capability check, so a simulated axis is
            // reported even though all other outputs keep their defaults.
            bIsSimulated = simAxisData != null && simAxisData.IsSimulationAxis;

            // Nothing more is filled in when the module ID has no XML data, the module cannot be
            // used by the oscilloscope, or the axis is simulated.
            if (xmlControllerData == null || !xmlControllerData.CanOsci || bIsSimulated)
                return;

            NodeTag nodeParent = null;
            // The parent's tag is used only if it is a NodeTag, and otherwise stays null.
            if (nodeModule.Parent != null && nodeModule.Parent.Tag != null)
                nodeParent = nodeModule.Parent.Tag as NodeTag;

            // Bus slave types are checked before the JX3/JX2 split, so EtherCAT and CANopen slaves
            // never reach those branches. For them, only the kind and the slot, taken from
            // DeviceID, are set.
            if (xmlControllerData.BusSlave == BusType.EtherCAT)
            {
                // Ether CAT
                strModuleKind = "EtherCAT-Series";
                nSlot = nodeTag.HardwareNode.DeviceID;
                return;
            }
            if (xmlControllerData.BusSlave == BusType.CANopen)
            {
                // CanOpen
                strModuleKind = "CANopen-Series";
                nSlot = nodeTag.HardwareNode.DeviceID;
                return;
            }

            if (nodeTag.HardwareNode.Is.Jx3Module)
            {
                // JX3
                strModuleKind = BrandlabelDefines.MODULE_KIND;
                // The module sits under a bus node. nSubModule comes from the parent's Enn and
                // becomes 0 if Enn does not parse.
                if (nodeParent != null && nodeParent.HardwareNode != null &&
                    (nodeParent.HardwareNode.Is.BnEc || nodeParent.HardwareNode.Is.BnCan))
                { // Bus node
                    // Set BNModule mode on
                    if (nodeParent.HardwareNode.Is.BnEc)
                        bIsOnBnEc = true;
                    int.TryParse(nodeParent.HardwareNode.Enn, out nSubModule);
                    // The module number starts at 2 and rises by one for each sibling before this
                    // node whose ID is not "M308". For children [A, M308, B, this] it is 2 + 1 + 0
                    // + 1 = 4. If the node is not among the children, every non-M308 child is
                    // counted.
                    nModule = 2;
                    foreach (var hwNode in nodeParent.HardwareNode.ArrChildNodes)
                    {
                        if (hwNode.UID == nodeTag.HardwareNode.UID)
                            break;
                        if (hwNode.ID != "M308")
                            ++nModule;
                    }
                }
                else
                {
                    // Without a bus-node parent, the slot is the node's IOModuleNr. Only a parent
                    // with ID "C29" adds the Ethernet data, which is read from that parent's
                    // CData.
                    nSlot = nodeTag.HardwareNode.IOModuleNr;
                    if (nodeParent != null && nodeParent.HardwareNode != null)
                    {
                        if (nodeParent.HardwareNode.ID == "C29")
                        { // parent is JX3-ETH or FC6A-JX3-ETH
                            bIsEthernet = true;
                            strIpAddress = nodeParent.HardwareNode.CData.EthernetIPAddress;
                            nControllerId = nodeParent.HardwareNode.CData.ControllerID;
                        }
                    }
                }
            }
            else
            {
                // JX2
                if (nodeTag.HardwareNode.SlaveModuleNr != -1)
                {
                    // Slave Module (Channel)
                    var isMCAxis = false;
                    if (hwConfig != null)
                    {
                        var axisDataMC = hwConfig.FindAxis(nodeTag.HardwareNode.Key);
                        if (axisDataMC != null) isMCAxis = axisDataMC.Info.IsMC;
                    }

                    strModuleKind = xmlControllerData.DeviceType == "Axis" ? isMCAxis ? "MC-JM-2xx" : "JM-2xx" : "JX2-Series";
                    // The slot is the carrier index from the ancestors. When it is found,
                    // nSubModule is the one-based position of the parent among its siblings
                    // (parent index 0 gives 1), and nModule is the slave module number.
                    nSlot = DetermineModuleCarrierIndex(nodeModule);
                    if (nSlot != -1)
                    {
                        // Normal Module or BNModule on Master
                        var nodeMaster = nodeModule.Parent;
                        if (nodeMaster != null)
                        {
                            nSubModule = nodeMaster.Index + 1;
                            nModule = nodeTag.HardwareNode.SlaveModuleNr;
                        }
                    }
                    else if (nodeModule.Parent != null)
                    {
                        // BNModule (Firmware V2.xx) on Bus2
                        if (nodeModule.Parent.Tag is NodeTag nodeTagParent)
                        {
                            // No carrier was found, so nSlot and nSubModule stay -1. Under a
                            // parent with ID "C52" the module number is fixed at 2, and otherwise
                            // it is the slave module number.
                            if (nodeTagParent.HardwareNode != null && nodeTagParent.HardwareNode.ID == "C52") // JX2-STG2-CAN
                                nModule = 2;
                            else
                                nModule = nodeTag.HardwareNode.SlaveModuleNr;
                        }
                    }
                }
                else if (nodeTag.ID == "Controller" && nodeTag.HardwareNode.BusNodeID == null)
                {
                    // JX2-Modul D-CON-009 (extern)
                    strModuleKind = nodeTag.HardwareNode.Name;
                    // The node's own name becomes the module kind, with slot 1.
                    nSlot = 1;
                }
                else if (nodeTag.ModuleObject != null && nodeTag.ModuleObject.EthernetModule &&
                         nodeTag.MDIWindowID == "Axis")
                {
                    /* MC-400 */
                    // Ethernet
                    bIsEthernet = true;
                    // An Ethernet axis takes its IP address and controller ID from the
                    // configuration's axis data. The kind is set only when ControllerType knows
                    // the Ethernet type. The slot is 2 even when no axis data is found.
                    var axisData = GetAxis(strPrj, strConfig, nodeTag.HardwareNode.Key);
                    if (axisData != null)
                    {
                        strIpAddress = axisData.IPAddress;
                        nControllerId = axisData.EthernetType;
                        var controllerType = ControllerType.Get(axisData.EthernetType);
                        if (controllerType != null)
                        {
                            strModuleKind = controllerType.DisplayName;
                        }
                    }
                    nSlot = 2;
                }
                else
                {
                    // Only IDs whose digits lie in 121..127 are classified here. Any other ID
                    // leaves the defaults, and an ID whose rest is not numeric throws.
                    var nID = Convert.ToInt32(nodeTag.HardwareNode.ID.Substring(1));
                    // JX2-D-CON-00x
                    if (nID >= 121 && nID <= 127)
                    {
                        strModuleKind = "D-CON-Series";
                        nSlot = nID - 119; // JX2-DCON-001 (121) -> Slot2, JX2-DCON-002 (122) -> Slot3, JX2-DCON-003 (123) -> Slot4, ...
                    }
                }
            }
        }

        public void AssembleOsciModulePath(string strPrj, string strConfig,
            int osciModuleType,
            int nSlot,
            int nSubModule,
            int nModule,
            string axisName,
            ref string userName,
            ref string modulePath)
        {

            // The path is cleared first, so an unknown project, configuration or kind returns an
            // empty path. userName changes only when a matching node is found.
            modulePath = string.Empty;

            // Casting the int to the enum accepts undefined values. Such a value matches no case
            // and leaves the path empty.
            var osciModule = (OsciModuleKind) osciModuleType;
            var htHardwareTree = GetHardwareTree(strPrj);
            if (htHardwareTree == null)
                return;
            var hwConfig = htHardwareTree.FindConfiguration(strConfig);
            if (hwConfig == null)
                return;

            switch (osciModule)
            {
                case OsciModuleKind.Controller:
                {
                    // Only the controller name forms the path, and userName is left as passed.
                    modulePath = hwConfig.Controller.Name;
                    break;
                }
                case OsciModuleKind.Ethernet: // MC-400
                {
                    modulePath = axisName;
                    break;
                }
                case OsciModuleKind.Jx2:
                {
                    // Looks for the first root child with ID "M315". nSlot is offset by 2, so slot
                    // 2 selects child 0 and slot 3 selects child 1. The check keeps nSlot - 2
                    // within 0 and Count - 1.
                    var nodeSystemBus =
                        hwConfig.ArrHardwareNodes[0].ArrChildNodes.FirstOrDefault(c => c.ID == "M315");
                    // set module path
                    if (nodeSystemBus != null && nodeSystemBus.ArrChildNodes.Count > nSlot - 2 && nSlot - 2 >= 0)
                    {
                        var n = nodeSystemBus.ArrChildNodes[nSlot - 2];
                        if (n != null)
                        {
                            userName = n.UserName;
                            // An empty or null UserName falls back to the node's Key.
                            if (string.IsNullOrEmpty(userName))
                            {
                                userName = n.Key;
                            }
                            modulePath = hwConfig.Controller.Name + "\\" + nodeSystemBus.Name + "\\" +
                                         nodeSystemBus.ArrChildNodes[nSlot - 2].Name;
                            break;
                        }
                    }
                    // Reached when the system bus or the slot child is missing. It gives a
                    // placeholder path with the localized module label and the slot number in
                    // invariant culture, such as controller name + "\JX2-Systembus\<label: 5>".
                    modulePath = hwConfig.Controller.Name + "\\JX2-Systembus\\<" + Resources.OsciModule + ": " +
                                 nSlot.ToString((IFormatProvider) CultureInfo.InvariantCulture) + ">";
                    break;
                }
                case OsciModuleKind.Jx3:
                {
                    // The first root child whose IOModuleNr equals nSlot is taken. Its UserName is
                    // used as is, without the Key fallback the JX2 case has.
                    var nodeSystemBus = hwConfig.ArrHardwareNodes[0].ArrChildNodes.FirstOrDefault(n => n.IOModuleNr == nSlot);
                    if (nodeSystemBus != null)
                    {
                        userName = nodeSystemBus.UserName;
                        modulePath = hwConfig.Controller.Name + "\\" + nodeSystemBus.Name;
                    }
                    else
                        modulePath = hwConfig.Controller.Name + "\\JX3-Systembus\\<" + Resources.OsciModule + ": " +
                                     nSlot.ToString((IFormatProvider) CultureInfo.InvariantCulture) + ">";
                    break;
                }
                // Matches the root child whose module data, fetched from the hardware service for
                // each child's ID, has a BusCarrierNumber equal to nSlot. The cast requires that
                // module data to be XmlHardwareData.
                case OsciModuleKind.SBI:
                {
                    // Module (IO-Module -> BC-IO-0x), Submodule (BNModule -> BNM-xxx) and Channel (also see 
                    // DialogSysBusModules::AssembleOsciModulePath)
                    var nodeSystemBus =
                        hwConfig.ArrHardwareNodes[0].ArrChildNodes.FirstOrDefault(
                            n => ((XmlHardwareData)ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByID(n.ID)).BusCarrierNumber == nSlot);
                    if (nodeSystemBus != null)
                    {
                        // Sub-modules are the "M113" children in tree order. nSubModule is a
                        // one-based index into them, and nModule is matched against
                        // SlaveModuleIndex. For nSubModule 2 and nModule 3 the path ends in
                        // "<second sub-module>[2]\<channel>[3]".
                        var arrSubModules = nodeSystemBus.ArrChildNodes.Where(n => n.ID == "M113").ToList();
                        if (nSubModule > 0 && nSubModule <= arrSubModules.Count)
                        {
                            var nodeChannel = arrSubModules[nSubModule - 1].ArrChildNodes.FirstOrDefault(s => s.SlaveModuleIndex == nModule);
                            if (nodeChannel != null)
                            {
                                // userName is UserName, else Key, else empty.
                                userName = string.Empty;
                                if (!string.IsNullOrEmpty(nodeChannel.UserName))
                                    userName = nodeChannel.UserName;
                                else if (!string.IsNullOrEmpty(nodeChannel.Key))
                                    userName = nodeChannel.Key;
                                modulePath = hwConfig.Controller.Name + "\\" + nodeSystemBus.Name + "\\" +
                                    arrSubModules[nSubModule - 1].Name + "[" +
                                    nSubModule.ToString((IFormatProvider)CultureInfo.InvariantCulture) + "]\\" +
                                    nodeChannel.Name + "[" + nModule.ToString((IFormatProvider)CultureInfo.InvariantCulture) + "]";
                                break;
                            }
                        }
                    }
                    // Any failed lookup lands here. The placeholder path carries board, submodule
                    // and module numbers in invariant culture, and userName keeps the value the
                    // caller passed in.
                    modulePath = hwConfig.Controller.Name + "\\<" + Resources.Board + ": " +
                             nSlot.ToString((IFormatProvider) CultureInfo.InvariantCulture) + ">" +
                             "\\<" + Resources.SubModule + ": " +
                             nSubModule.ToString((IFormatProvider) CultureInfo.InvariantCulture) + ">" +
                             "\\<" + Resources.OsciModule + ": " +
                             nModule.ToString((IFormatProvider) CultureInfo.InvariantCulture) + ">";
                    break;
                }
            }
        }

        public void GetModuleParametersByUserName(
            string strPrj, string strConfig,
            string strUserName,
            ref string strModule,
            ref string strModuleType,
            ref int nSlot,
            ref int nSubModule,
            ref int nModule,
            ref string strIpAddress,
            ref int nControllerId,
            ref bool bIsEthernet,
            ref bool bIsOnBnEc,
            ref string strPath,
            ref bool simulated
            )
        {
            // The view is used directly and without a handle check, so _hardwareManagerView must
            // be non-null when this is called.
            if (_hardwareManagerView.GetTreeViewCore() == null)
                return;

            // The node is matched by key or by user name in the given project and configuration.
            var nodeModule = _hardwareManagerView.GetTreeViewCore().FindTreeNodeWithKeyOrUserName(strPrj, strConfig, strUserName, true);

            // When no node is found, only strPath is cleared. The other ref arguments keep the
            // caller's values, because GetModuleParameters is not called.
            if (nodeModule != null)
            {
                // strModuleType receives the module kind that GetModuleParameters works out.
                GetModuleParameters(strPrj, strConfig, nodeModule, ref strModuleType, ref nSlot, ref nSubModule, ref nModule, ref strIpAddress, ref nControllerId, ref bIsEthernet, ref bIsOnBnEc, ref simulated);
                // The full tree path of the node is trimmed in place so that it starts at the
                // controller.
                strPath = _hardwareManagerView.GetTreeViewCore().GetTreeNodePath(nodeModule, true);
                _hardwareManagerView.GetTreeViewCore().PathTrimToController(ref strPath);
            }
            else
                strPath = string.Empty;
        }


        public void ShowSelectModuleDialog(
            int hWnd, string strPrj, string strConfig,
            ref string strUserName,
            ref string strModule,
            ref string strModuleType,
            ref int nSlot,
            ref int nSubModule,
            ref int nModule,
            ref string strIpAddress,
            ref int nControllerId,
            ref bool bIsEthernet,
            ref bool bIsOnBnEc
            )
        {
            // Forwards every argument unchanged to the implementation, so both entry points behave
            // the same.
            ShowSelectModuleDialogImp(hWnd, strPrj, strConfig,
                ref strUserName,
                ref strModule,
                ref strModuleType,
                ref nSlot,
                ref nSubModule,
                ref nModule,
                ref strIpAddress,
                ref nControllerId,
                ref bIsEthernet,
                ref bIsOnBnEc);
        }

        public bool GetEthernetAxis(string strPrjName, string strConfig, int nIndex, out int nControllerId, out string strIpAddress, out string strControllerType, out string strAxisName)
        {
            // Outputs are preset, so a false result always comes with controller ID -1 and empty
            // strings.
            nControllerId = -1;
            strIpAddress = string.Empty;
            strControllerType = string.Empty;
            strAxisName = string.Empty;

            var hwConfig = GetHardwareConfiguration(strPrjName, strConfig);
            if (hwConfig == null)
                return false;

            // nIndex is a zero-based position among the Ethernet axes only, in the order
            // GetAxisList returns them. Callers can count up from 0 until the result is false.
            var listAxis = hwConfig.GetAxisList().Where(a => a.IsEthernetAxis).ToList();
            if (nIndex < 0 || nIndex >= listAxis.Count)
                return false;

            var axisData = listAxis[nIndex];
            if (axisData == null)
                return false;

            // On success the IP address and axis name are always set. Controller ID and type name
            // are set only when ControllerType recognises EthernetType, and otherwise they stay -1
            // and empty.
            strIpAddress = axisData.IPAddress;
            var controllerType = ControllerType.Get(axisData.EthernetType);
            if (controllerType != null)
            {
                strControllerType = controllerType.DisplayName;
                nControllerId = axisData.EthernetType;
            }
            strAxisName = axisData.Name;
            return true;
        }

        public void CopyConfig(string strPrj, string strConfig, string strNewConfig, string strProjectPath, int nPrjType)
        {
            var strProject = strPrj;
            var strConfigName = strConfig;

            var hwTree = GetHardwareTree(strProject);
            if (hwTree == null)
                return;

            var hwConfig = hwTree.FindConfiguration(strConfigName);
            if (hwConfig == null)
                return;

            // Builds the new configuration with the copy constructor and gives it the new name. An
            // unknown project or source configuration returns before anything is added.
            var newhwConfig = new HardwareConfiguration(hwConfig) {Name = strNewConfig};
            // Each axis whose name matches a node key in the copy gets that node as its NavNode.
            // Axes without a match keep what the copy constructor gave them.
            foreach (var axisData in newhwConfig.AxesData)
            {
                HardwareNode nodeTag = newhwConfig.FindHardwareNodeWithKey(axisData.Name);
                if (nodeTag != null)
                {
                    axisData.NavNode = nodeTag;
                }
            }

            // Axis groups are linked the same way, by name against node keys in the copy.
            foreach (var axisGroupData in newhwConfig.AxesGroupData)
            {
                HardwareNode nodeTag = newhwConfig.FindHardwareNodeWithKey(axisGroupData.Name);
                if (nodeTag != null)
                {
                    axisGroupData.NavNode = nodeTag;
                }
            }

            // The controller data is bound to the first node of the copy, and then every node with
            // its own CData is bound to itself.
            newhwConfig.CData.NavNode = newhwConfig.ArrHardwareNodes[0];
            
            foreach (var nodeTag in newhwConfig.ArrHardwareNodes)
            {
                if (nodeTag.CData != null)
                {
                    nodeTag.CData.NavNode = nodeTag;
                }
            }

            // The copy is added to the hardware tree before its project context is registered. The
            // context gets the parent of the project path, so "C:\A\B" gives "C:\A", and the int
            // type is cast to ProjectType.
            hwTree.AddConfiguration(newhwConfig);
            ProjectService.AddProjectContext(
                    new ProjectContext((ProjectType) nPrjType, strPrj, new DirectoryInfo(strProjectPath).Parent, newhwConfig));
           
            // Publisher/subscriber entries of the source project and configuration are cloned.
            // Entries missing either controller reference never match. ToList completes the query
            // before anything is added, so the collection is not changed while it is being
            // enumerated.
            foreach(var config in _pubSubCommunications.Where(p => p.CtrlNodePrj?.ProjectName == strPrj && p.CtrlNodeConfig?.Name == strConfig).Select(p => new PubSubCommunication(p)).ToList())
            {
                _pubSubCommunications.AddPubSubCommnunication(config);
            }
        }

        #endregion

    }
}
