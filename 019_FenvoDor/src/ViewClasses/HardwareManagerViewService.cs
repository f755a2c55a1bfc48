/*
 * Handles hardware-tree menu actions and answers tree lookups that other code makes by project and
 * configuration name. Most lookups find the project node by its name plus a space and the tree
 * core's ResSystem text, then the configuration node below it, then a controller or axis node. A
 * hardware scan replaces the main controller with the dialog's result, re-adds motion-control
 * axes, and adds further controllers and Ethernet modules. It then reassigns axis object numbers,
 * all between StartRecordingUserNames and EndRecordingUserNames on the hardware configuration.
 * Pings run asynchronously; each completion adds to shared counters and sets a shared event once
 * the count reaches the node count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Policy;
using System.Security.Principal;
using System.Threading;
using System.Xml.Linq;
using DevExpress.Diagram.Core;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Workspace;
using Solnolia.Controls;
using Solnolia.Controls.Annotations;
using Solnolia.Controls.LicenseManager;
using Solnolia.Motion;
using FenvoDor.Interfaces;
using FenvoDor.ViewClasses;
using Resources = FenvoDor.Properties.Resources;

namespace FenvoDor.ViewClasses
{
    public partial class HardwareManagerView : System.Windows.Forms.Form, IProgressHandler
    {
        #region Public Methods

        /// <summary>
        /// Expands every top-level node through the tree core, passing each node's own text as the
        /// second argument.
        /// </summary>
        public void LoadWorkspaceCompleted()
        {
            foreach(System.Windows.Forms.TreeNode tNode in HardwareManagerTreeView.Nodes)
            {
                _treeViewCore.ExpandTreeNodes(tNode,tNode.Text);
            }
        }

        public void HideTreeNodeCheckbox(System.Windows.Forms.TreeNode tNode)
        {
            // Delegates to the tree control, so only the checkbox of the given node is hidden and
            // its children are untouched.
            var tvc = HardwareManagerTreeView;
            tvc.HideCheckBox(tNode);
        }

        public XmlHardwareData GetMainControllerData(string strPrj, string strConfig)
        {
            // Stays null unless the project node, its configuration child and a non-empty
            // controller ID are all found, so callers must handle null.
            XmlHardwareData xmlHwData = null;
            // The project node's text carries the ResSystem suffix: project "Demo" is searched as
            // "Demo" + " " + ResSystem.
            string strProject = strPrj + " " + _treeViewCore.ResSystem;
            System.Windows.Forms.TreeNode tNode = _hwmClient.FindTreeNode(strProject, HardwareManagerTreeView.Nodes, false, false);
            if (tNode != null)
            {
                System.Windows.Forms.TreeNode tn = _hwmClient.FindTreeNode(strConfig, tNode.Nodes, false, false);
                if (tn != null)
                {
                    // The controller ID is searched below the configuration node; an empty result
                    // means no controller was found there.
                    string ctrlNodeID = SearchControllerID(tn);
                    if (string.IsNullOrEmpty(ctrlNodeID) == false)
                        xmlHwData = _hwmClient.GetXMLControllerDataFromID(ctrlNodeID);
                }
            }
            return xmlHwData;
        }

        #endregion Public Methods

        #region Edit Events BusNodes

        /// <summary>
        /// Runs a hardware scan, then applies the result to the selected configuration. The
        /// controller at index 0 replaces the main controller. Later controllers and Ethernet
        /// modules are appended under the main controller's parent node.
        /// </summary>
        private void ScanHardwareToolStripMenuItemClick(object sender, EventArgs e)
        {
            // A scan is refused while the client is in online mode; the user gets a warning and
            // nothing changes.
            if (_hwmClient.GetOnlineMode())
            {
                System.Windows.Forms.MessageBox.Show(this, Resources.HWScanNotPossible, _hwmClient.AppName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // These defaults stay empty when no suitable node is selected, so the dialog then
            // opens with no start IP, a null controller list and empty names.
            string ecatStartIP = string.Empty;
            string projectName = string.Empty;
            string configName = string.Empty;

            List<Controller> listProjectCtrls = null;

            System.Windows.Forms.TreeNode tNode = HardwareManagerTreeView.SelectedNode;

            // The selected node's first child must carry a ConfigTag; that tag supplies the
            // project and configuration names used by every later lookup.
            if ((tNode != null) && (tNode.FirstNode != null) && (tNode.FirstNode.Tag != null))
            {
                System.Windows.Forms.TreeNode tNodeFirst = tNode.FirstNode;


                var ctrlTag = tNodeFirst.Tag as ConfigTag;
                if (ctrlTag != null)
                {
                    projectName = ctrlTag.PrjName;
                    configName = ctrlTag.ConfigName;
                    IControllerData mainCtrlData = _hwmClient.GetMainController(projectName, configName);
                    // The start IP and the project's controller list are only filled in for a main
                    // controller that can use Ethernet.
                    if ((mainCtrlData != null) && (mainCtrlData.CanEthernet))
                    {
                        ecatStartIP = mainCtrlData.EthernetIPAddress;
                        listProjectCtrls = _hwmClient.GetAllControllers(projectName);
                    }
                }

            }

            var scanHwForm = new ScanHardwareDialog(this, ecatStartIP, listProjectCtrls, projectName, configName);
            
            if (scanHwForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            HardwareNode[] hwNodeArray;
            Controller[] ctrlArray;
            Module[] modArray;
            Dictionary<string, string> dictAxisNameToProdName;
            scanHwForm.GetAppliedControllerData(out hwNodeArray, out ctrlArray, out modArray, out dictAxisNameToProdName);

            // The arrays are read in parallel by index, and each index is either a controller or a
            // module. The node and controller arrays must be non-empty. The module array and
            // dictionary only need to be non-null.
            if ((hwNodeArray == null) || (hwNodeArray.Length == 0) || (ctrlArray == null) || (ctrlArray.Length == 0) || (modArray == null) || (dictAxisNameToProdName == null))
                return;

            System.Windows.Forms.TreeNode tNodeCtrl = null;
            System.Windows.Forms.TreeNode tNodeParentCtrl = null;
            HardwareConfiguration hwConf = _hwmClient.GetHardwareConfiguration(projectName, configName);
            // A copy of the axis data taken before anything changes, so old names and object
            // numbers stay readable after the main controller's axes are deleted.
            var listAxData = new List<AxisData>(_hwmClient.GetAllHardwareConfigAxisData(projectName, configName));
            Dictionary<string, AxisData> dictAxNameToAxData = new Dictionary<string, AxisData>();//this is needed for the objectnumber
            // ToDictionary throws if two axes share a name, so this step relies on axis names
            // being unique within the configuration.
            dictAxNameToAxData = listAxData.ToDictionary(ax => ax.Name, ax => ax);

            // Recording starts here and ends after object numbers are assigned; no return
            // statement lies between the two calls.
            hwConf.StartRecordingUserNames();
            for (int i = 0; i < hwNodeArray.Length; i++)
            {
                if (ctrlArray[i] != null)
                {
                    var ctrlData = new ControllerData();
                    // Index 0 is the main controller, so the dialog's product name and ID also go
                    // into the configuration's own controller data.
                    if (i == 0)
                    {
                        ctrlData.ProductName = scanHwForm.ProdName;
                        ctrlData.ProductID = scanHwForm.ProductId;
                        if (hwConf != null && hwConf.CData != null)
                        {
                            hwConf.CData.ProductName = scanHwForm.ProdName;
                            hwConf.CData.ProductID = scanHwForm.ProductId;
                        }
                    }
                    string ctrlName = ctrlArray[i].Name;
                    // GetPossibleControllerData fills ctrlData and reports success. On failure,
                    // the first entry of ArrJetSymNames is tried as the controller name.
                    bool newCtrl = _hwmClient.GetPossibleControllerData(projectName, configName, ctrlName, ctrlData);
                    if (!newCtrl && ctrlArray[i].ArrJetSymNames.Count > 0)//Use second JetSymName as second try
                    {
                        ctrlName = ctrlArray[i].ArrJetSymNames[0];
                        newCtrl = _hwmClient.GetPossibleControllerData(projectName, configName, ctrlName, ctrlData);
                    }
                    if (newCtrl)
                    {
                        // For controllers the scanned node's Key holds the IP address. It is moved
                        // into ctrlData and cleared, so the Key is not read as an address again.
                        ctrlData.EthernetIPAddress = hwNodeArray[i].Key;
                        hwNodeArray[i].Key = null;
                        if (i == 0)
                        {
                            System.Windows.Forms.TreeNode tnCtrl = FindControllerNode(projectName, configName);
                            if ((tnCtrl != null) && (tnCtrl.Tag != null))
                            {
                                var nTag = tnCtrl.Tag as NodeTag;
                                if (nTag != null)
                                {
                                    #region Remove axis parameters
                                    // Deletes every sibling after the first, walking backwards so
                                    // each removal leaves the indexes still to visit unchanged.
                                    for (int j = tnCtrl.Parent.Nodes.Count - 1; j >= 1; j--)//remove all axes, which are folllowers of the mc in json nodes list
                                    {
                                        System.Windows.Forms.TreeNode tnMCNode = tnCtrl.Parent.Nodes[j];
                                        if (tnMCNode != null)
                                        {
                                            _treeViewCore.DeleteNode(tnMCNode, true, false, true);
                                        }
                                    }

                                    // The path is taken before the controller changes, because the
                                    // window still open under the old path must be closed by that
                                    // path.
                                    string oldPath = _treeViewCore.GetTreeNodePath(tnCtrl, false);
                                    _hwmClient.CloseMDIWindow(oldPath, false, null);

                                    //falls mc hardware geöffnet 
                                    _treeViewCore.CloseOpenMDIWindows(tnCtrl);
                                    #endregion

                                    // Copies of the motion-control nodes are kept because
                                    // ChangeControllerTo rebuilds the configuration; they are
                                    // assigned back right after the change.
                                    var arrMotionControlNodes = new List<HardwareNode>();
                                    arrMotionControlNodes = hwConf.ArrMotionControlNodes.Select(mcn => new HardwareNode(mcn)).ToList();

                                    // The highlight node is cleared while the controller changes
                                    // and restored afterwards.
                                    System.Windows.Forms.TreeNode save = _nodeHilight;
                                    _nodeHilight = null;
                                    ChangeControllerTo(projectName, configName, nTag.ControllerObject, ctrlArray[i], ctrlData, ctrlData.ProductName, true, false, false, false);
                                    _nodeHilight = save;
                                    hwConf.ArrMotionControlNodes = arrMotionControlNodes;

                                    //set new etcat start id
                                    IControllerData objCtrl = _hwmClient.GetHardwareConfigControllerData(projectName, configName);
                                    // The scanned IP address is written to the configuration's
                                    // controller data and stored with SetController. Without this
                                    // step the new controller would keep whatever address
                                    // ChangeControllerTo left.
                                    if (objCtrl != null)
                                    {
                                        objCtrl.EthernetIPAddress = ctrlData.EthernetIPAddress;
                                        _hwmClient.SetController(projectName, configName, objCtrl);
                                    }

                                    #region Add new axis parameters
                                    tNodeCtrl = FindControllerNode(projectName, configName);//Names could be changed now
                                    // Later controllers and modules are added under this parent.
                                    // It stays null when index 0 did not reach this branch.
                                    tNodeParentCtrl = tNodeCtrl.Parent;

                                    System.Windows.Forms.TreeNode tnMc = null;
                                    if (hwConf.ArrMotionControlNodes.Count > 0)
                                    {
                                        //Readd Axis
                                        foreach (HardwareNode mcNode in hwConf.ArrMotionControlNodes)
                                        {
                                            // Old axis data is restored only for motion-control
                                            // nodes whose Key matches an old axis name; each match
                                            // is added as a copy.
                                            AxisData axDataold = listAxData.FirstOrDefault(oldAxData => (oldAxData.Name == mcNode.Key));
                                            if (axDataold != null)
                                            {
                                                hwConf.AxesData.Add(new AxisData(axDataold));
                                            }
                                        }
                                        // Looks up the motion-control node below the new
                                        // controller node by the ResMotionControl text.
                                        tnMc = _hwmClient.FindTreeNode(_treeViewCore.ResMotionControl, tNodeCtrl.Nodes, true, false, false);
                                        if (tnMc != null)
                                        {
                                            AddHardwareTreeElement(tnMc, hwConf.ArrMotionControlNodes, null, hwConf);
                                        }
                                    }
                                    #endregion

                                    _hwmClient.CheckUserNames(hwNodeArray[i], hwConf);//for bus nodes a user naming dialog may pop up!
                                    _hwmClient.AddDefaultUserName(hwNodeArray[i], hwConf);
                                    // Synchronizes the tree with the pre-scan axis list, so axes
                                    // that existed before are matched by their old data.
                                    SynchronizeTreeView(tNodeCtrl, hwNodeArray[i], listAxData);
                                    if (tnMc != null)
                                    {
                                        _treeViewCore.SortMotionControlNodes(tnMc, hwConf);
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Additional controllers: the scanned node takes the controller data
                            // and is added below the main controller's parent.
                            HardwareNode hwNode = hwNodeArray[i];
                            hwNode.CData = ctrlData;
                            _treeViewCore.AddControllerImpl(ctrlArray[i], projectName, configName, tNodeParentCtrl, false, -1, hwNode,false,ctrlData.ProductID);
                            // The last entry of ArrHardwareNodes is taken as the node
                            // AddControllerImpl just appended.
                            HardwareNode hwn = hwConf.ArrHardwareNodes[hwConf.ArrHardwareNodes.Count - 1];
                            if (hwn != null)
                            {
                                _hwmClient.CheckUserNames(hwn, hwConf);//for bus nodes a user naming dialog may pop up!
                                _hwmClient.AddDefaultUserName(hwn, hwConf);
                                if (tNodeParentCtrl != null)
                                {
                                    // The parent's last child is taken as the tree node just
                                    // created for this controller.
                                    System.Windows.Forms.TreeNode tNodeModule = tNodeParentCtrl.LastNode;
                                    SynchronizeTreeView(tNodeModule, hwn, listAxData);
                                    //Add PubSub Variables
                                    if (tNodeCtrl.Tag != null)
                                    {
                                        var ctrlTag = tNodeCtrl.Tag as NodeTag;
                                        if (ctrlTag != null)
                                        {
                                            // Child hardware nodes are matched to tree nodes by
                                            // position. A child at an index with no tree node gets
                                            // no PubSub variables.
                                            for (int j = 0; j < hwn.ArrChildNodes.Count; j++)
                                            {
                                                HardwareNode deviceNode = hwn.ArrChildNodes[j];

                                                XmlHardwareData deviceData = _hwmClient.GetXMLControllerDataFromID(deviceNode.ID);
                                                if (j < tNodeModule.Nodes.Count)
                                                {
                                                    System.Windows.Forms.TreeNode deviceTn = tNodeModule.Nodes[j];
                                                    GeneratePubSubVariables(deviceData, deviceTn, hwn, ctrlTag.HardwareNode, projectName, configName);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                else if (modArray[i] != null)
                {
                    // Module entries are added as Ethernet modules under the main controller's
                    // parent.
                    Module mod = modArray[i];

                    AddEthernetModuleMethod(null, mod, -1, tNodeParentCtrl);

                    // The last axis in AxesData is taken as the one the module call just appended.
                    AxisData axData = hwConf.AxesData[hwConf.AxesData.Count - 1];

                    if (axData != null)
                    {
                        // For modules the Key has the form "name|ip": "Axis1|addr" sets Name to
                        // "Axis1" and IPAddress to "addr".
                        string[] strArrAxNameIP = hwNodeArray[i].Key.Split(new char[] { '|' });
                        axData.IPAddress = strArrAxNameIP[1];
                        axData.Name = strArrAxNameIP[0];
                        System.Windows.Forms.TreeNode tNodeModule = tNodeParentCtrl.LastNode;
                        if ((tNodeModule != null) && (tNodeModule.Tag != null))
                        {
                            var nTag = tNodeModule.Tag as NodeTag;
                            if ((nTag != null) && (nTag.HardwareNode != null))
                            {
                                nTag.HardwareNode.Key = strArrAxNameIP[0];
                                int busNodeID;
                                // The bus node ID is copied only if it parses and lies in the
                                // allowed range, then padded to three digits: "7" becomes "007".
                                if (Int32.TryParse(hwNodeArray[i].BusNodeID, out busNodeID) && Solnolia.Common.Hardware.ConfigBuilder.GnnRange.IsInRange(busNodeID))//Bug 32539 GNN guessing in controller need to be written to XML
                                    nTag.HardwareNode.BusNodeID = String.Format("{0:000}", busNodeID);
                                axData.EthernetType = mod.AxisData.EthernetType;
                                //adjust display name to new ip
                                int start = tNodeModule.Text.IndexOf('(');
                                int end = tNodeModule.Text.IndexOf(')');
                                if (start > -1 && end > -1)
                                {
                                    tNodeModule.Text = tNodeModule.Text.Substring(0, start + 1) + strArrAxNameIP[0] + tNodeModule.Text.Substring(end);
                                }

                            }

                        }
                        hwNodeArray[i].Key = null;
                        // The last word of the scanned node's name is looked up as a key. Its
                        // value names a controller whose first JetSym index, if any, overrides
                        // EthernetType. Example: "Servo Drive X5" gives the key "X5".
                        int index = hwNodeArray[i].Name.LastIndexOf(" ", StringComparison.Ordinal);
                        if (index > -1)//use node name
                        {
                            string prod = hwNodeArray[i].Name.Substring(index + 1);
                            string prot;
                            if (dictAxisNameToProdName.TryGetValue(prod, out prot))
                            {
                                Controller extCtrl = _hwmClient.GetController(prot);
                                if (extCtrl != null && extCtrl.ArrJetSymIndexes.Count > 0)
                                {
                                    axData.EthernetType = extCtrl.ArrJetSymIndexes[0];
                                }
                            }
                        }
                        // The finished axis data is passed back to the client, after name, IP
                        // address and EthernetType have all been set.
                        _hwmClient.ChangedAxisData(projectName, configName, axData);
                    }
                }

            }

            //Reapply old Object numbers
            foreach (AxisData axDataNew in hwConf.AxesData)
            {
                // Every axis is reset to -1 first, so only old axes that still have motion control
                // get their previous object number back.
                axDataNew.ObjectNumber = -1;
                AxisData axDataOld;
                dictAxNameToAxData.TryGetValue(axDataNew.Name, out axDataOld);
                if (axDataOld != null)
                {
                    // On the DESTER bus, a slave whose first device has the axis name and whose
                    // product name lacks "MC" turns motion control off for that axis.
                    IBusMaster detMaster = hwConf.MainController.BusMasters.FirstOrDefault(bm => bm.Type == BusType.DESTER);
                    if (detMaster != null)
                    {
                        foreach (IBusSlave slave in detMaster.Slaves)
                        {
                            if (slave.Devices.FirstOrDefault().Name == axDataNew.Name && slave.ProductName.Contains("MC") == false)
                            {
                                axDataNew.MotionControl = false;
                            }
                        }
                    }
                    // Worked case: an old axis with object number 3 keeps 3 while MotionControl
                    // stays true, and drops to -1 when it was cleared above.
                    axDataNew.ObjectNumber = axDataNew.MotionControl ? axDataOld.ObjectNumber : -1;
                }
            }

            //Find valid Object numbers for new Axis
            var simmotionWrapper = new HardwareConfigurationWrapper(hwConf);
            // Every axis still at -1 with motion control gets a free object number from the
            // wrapper; axes without motion control stay at -1.
            foreach (AxisData axDataN in hwConf.AxesData)
            {
                if (axDataN.ObjectNumber == -1)
                {
                    axDataN.ObjectNumber = (axDataN.MotionControl) ? simmotionWrapper.FindUnusedAxisObjectNumber(axDataN.Name) : -1;
                }
            }
            hwConf.EndRecordingUserNames();


            // The error state is refreshed only when both names are known; they stay empty when no
            // ConfigTag was found before the scan.
            if (tNodeParentCtrl != null)
                tNodeParentCtrl.ExpandAll();
            if (string.IsNullOrEmpty(projectName) == false && string.IsNullOrEmpty(configName) == false)
            {
                _hwmClient.SetTreeNodeErrorState(projectName, configName);
            }
        }

        /// <summary>
        /// Builds the window path by walking from the selected node's parent up to the root and
        /// prepending each node's text with a trailing " *" removed. Example: parents "Config1 *"
        /// then "Prj X" give "Prj X\Config1\GNNConfiguration".
        /// </summary>
        private void ManageBusNodesToolStripMenuItemClick(object sender, EventArgs e)
        {
            string strMachineName = "GNNConfiguration";
            for (System.Windows.Forms.TreeNode pNode = HardwareManagerTreeView.SelectedNode.Parent; pNode != null; pNode = pNode.Parent)
            {
                string strPName = pNode.Text;
                if (strPName.Length >= 2 && strPName.Substring(strPName.Length - 2) == " *")
                    strPName = strPName.Substring(0, strPName.Length - 2);

                strMachineName = strPName + "\\" + strMachineName;
            }

            //don't open a fresh new GNN Config, Bug 17127
            _hwmClient.CreateNewMDIWindow(strMachineName, IntPtr.Zero, "GNNConfiguration", "", false, "", "", false, false, false);
        }

        private void CreateVirtualSetupXmlToolStripMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                // Takes the first child of the first child of the selected node as the controller
                // node. An empty tree level throws, which the catch below turns into a message
                // box.
                System.Windows.Forms.TreeNode tNode = HardwareManagerTreeView.SelectedNode.Nodes[0].Nodes[0];// select controller node
                string projectName, configName;
                _treeViewCore.FindConfigNode(tNode, out projectName, out configName, false);
                var hwConf = _hwmClient.GetHardwareConfiguration(projectName, configName);

                var dirInfo = new DirectoryInfo(System.IO.Path.Combine(_hwmClient.GetProjectPath(projectName), configName));
                var sb = new System.Text.StringBuilder();
                // Collects only errors and warnings; other trace levels are ignored. Any collected
                // text later fails the whole action.
                Action<System.Diagnostics.TraceLevel, string> onMessage = (level, msg) =>
                {
                    if (level == System.Diagnostics.TraceLevel.Error) { sb.AppendLine(string.Format("{0}: {1}", Resources.MessageTypeError, msg)); }
                    else if (level == System.Diagnostics.TraceLevel.Warning) { sb.AppendLine(string.Format("{0}: {1}", Resources.MessageTypeWarning, msg)); }
                };
                var file = ConfigBuilder.Write(dirInfo, hwConf, hwConf.MainController, ConfigBuilder.VIRT_SETUP_XML, onMessage);
                // A message, even a warning, counts as failure, and a missing output file is
                // reported with the virtual-setup file name.
                if (sb.Length > 0) throw new ApplicationException(sb.ToString());
                if (!file.LocalFile.Exists) throw new ApplicationException(string.Format(Resources.ErrorMsgFileCreationFailed, ConfigBuilder.VIRT_SETUP_XML.Name));
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Resources.MessageTypeError, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion
        #region External Events

        /// <summary>
        /// Sends one ping with a 1000 ms timeout and the address as its user token; the result
        /// arrives in IPPingCompleted.
        /// </summary>
        private void PingAddress(IPAddress ipAdr)
        {
            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
            ping.PingCompleted += new PingCompletedEventHandler(IPPingCompleted);
            ping.SendAsync(ipAdr, 1000, ipAdr);
        }

        private void IPPingCompleted(object sender, PingCompletedEventArgs e)
        {
            // Only successful replies are recorded; the list is locked because ping completions
            // may run on other threads.
            if (e.Reply != null && e.Reply.Status == IPStatus.Success)
            {
                lock (_listPingSuccessfully)
                {
                    _listPingSuccessfully.Add(e.Reply.Address);
                }
            }

            //interlocked increment is faster than lock
            if (System.Threading.Interlocked.Increment(ref _nPingCounter) >= _nNodeCounter)
            {
                _eventPingsCompleted.Set();
            }
        }

        /// <summary>
        /// Gathers the Ethernet addresses to check and pings them. Returns true when every address
        /// answered, or when the user chooses Yes after seeing the list of addresses that did not
        /// answer.
        /// </summary>
        private bool PingEthernetNodes()
        {
            string prjName;
            string configName;
            HardwareConfiguration hwConf = _treeViewCore.FindConfigNode(HardwareManagerTreeView.SelectedNode, out prjName, out configName, false);

            System.Windows.Forms.TreeNode mcNode = _hwmClient.FindControllerNode(HardwareManagerTreeView.SelectedNode);
            List<string> listAddresses = new List<string>();
            // With no controller node found, every hardware node of the configuration is checked.
            // A node without controller data falls back to the configuration's address, so that
            // address can appear more than once.
            if (mcNode == null) //new config or wizard
            {
                foreach (HardwareNode hwNode in hwConf.ArrHardwareNodes)
                {
                    if (hwNode.CData == null)
                    {
                        if (hwConf.CData != null)//pub sub
                        {
                            listAddresses.Add(hwConf.CData.EthernetIPAddress);
                        }
                    }
                    else
                    {
                        listAddresses.Add(hwNode.CData.EthernetIPAddress);
                    }
                }
            }
            else if (mcNode.Tag != null) //existing nodes
            {
                // With a controller node found, only that node's address, or the configuration's
                // address if it has no controller data, is checked.
                var nTag = mcNode.Tag as NodeTag;
                if (nTag != null)
                {
                    HardwareNode hwNodeCurr = nTag.HardwareNode;
                    if (hwNodeCurr != null)
                    {
                        if (hwNodeCurr.CData == null)
                        {
                            if (hwConf.CData != null)//pub sub
                            {
                                listAddresses.Add(hwConf.CData.EthernetIPAddress);
                            }
                        }
                        else
                        {
                            listAddresses.Add(hwNodeCurr.CData.EthernetIPAddress);
                        }
                    }

                }
            }
            List<IPAddress> listPingable;
            PingIPAdr(listAddresses, out listPingable);
            // Equal counts mean every collected address answered.
            if (listAddresses.Count == listPingable.Count)
                return true;

            string ipNotPingable = String.Empty;
            // Only addresses that parse as IP addresses can appear in the message; text that does
            // not parse is left out.
            foreach (string str in listAddresses)
            {
                IPAddress ip;
                if (IPAddress.TryParse(str, out ip))
                {
                    if (listPingable.IndexOf(ip) == -1)
                    {
                        ipNotPingable += str + ", ";
                    }
                }
            }
            // Drops the trailing separator: "a, b, " becomes "a, b".
            if (ipNotPingable.EndsWith(", "))
            {
                ipNotPingable = ipNotPingable.Substring(0, ipNotPingable.Length - 2);
            }

            string msg = string.Format(Resources.PubSubNotAllPingsSuccessful, ipNotPingable);
            msg += "\n" + Resources.PubSubContinueAnyway;
            return (System.Windows.Forms.MessageBox.Show(this, msg, _hwmClient.AppName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes);
        }

        private void CompareDownloadToolStripMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                // The selected node's parent Name is passed as the project and the node's own Name
                // as the configuration name. Any exception is shown with its full text.
                System.Windows.Forms.TreeNode tnController = HardwareManagerTreeView.SelectedNode;
                string strPrj = tnController.Parent.Name;
                string strController = tnController.Name;

                CompareAndDownload(strPrj, strController);
            }
            catch (Exception exException)
            {
                System.Windows.Forms.MessageBox.Show(exException.ToString());
            }
        }

        public void CompareAndDownload(string strPrjName, string strConfigName)
        {
            try
            {
                // Uses a new dialog and this form as owner; other callers can pass their own
                // dialog and owner to the overload below.
                CompareAndDownload(strPrjName, strConfigName, new CompareAndDownloadDialog(), this);
            }
            catch (Exception exception)
            {
                System.Windows.Forms.MessageBox.Show(exception.ToString());
            }
        }

        /// <summary>
        /// Shows the dialog with the configuration's files over the owner: the hardware window's, or the one the IDE's
        /// DownloadConfigurationClient hands in with its connection and message handler over the IDE's window.
        /// </summary>
        public void CompareAndDownload(string strPrjName, string strConfigName, CompareAndDownloadDialog cDlg, System.Windows.Forms.IWin32Window owner)
        {
            // The project context comes from the project service for this project and
            // configuration. The file provider combines hardware configuration files, motion
            // parameter files and project resource files.
            IProjectContext projectContext = ServiceProvider.Get<IProjectService>().ProjectContext(new ProjectConfig(strPrjName, strConfigName));
            var fileProvider = new MultiDownloadFileProvider();
            fileProvider.Add(new HardwareConfigFiles(projectContext, _hwmClient));
            fileProvider.Add(new MotionParameterFileProvider(projectContext.ProjectConfigOutputDir, projectContext.HardwareConfig));
            fileProvider.Add(new ProjectResourceFiles(_hwmClient, strPrjName, projectContext.HardwareConfig.MainController));

            cDlg.Title = Resources.DownloadAll_Title;
            cDlg.ProjectContext = projectContext;
            cDlg.SetFileProvider(fileProvider);
            // The base size of 800x500 is scaled by the applied DPI factor: a factor of 1.5 gives
            // 1200x750.
            var size = new Size(800, 500);
            var dpiScale = RegistryHelper.GetAppliedDpiFactor();
            size.Width = (int)(size.Width * dpiScale);
            size.Height = (int)(size.Height * dpiScale);
            cDlg.ShowDialog(owner, size);
        }

        private void ManageLicensesToolStripMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                // The selected node is treated as the controller and its parent as the
                // configuration; both Names locate the configuration for the license manager.
                System.Windows.Forms.TreeNode tnController = HardwareManagerTreeView.SelectedNode;
                System.Windows.Forms.TreeNode tnConfiguration = tnController.Parent;

                var hwLicMng = new Solnolia.Common.HardwareLicenses.HardwareLicensesManager(_treeViewCore.FindConfigNode(tnConfiguration.Name, tnController.Name));
                var viewModel = new LicenseManagerViewModel(hwLicMng);
                var manager = new LicenseManager(viewModel);

                // Unlike the download dialog, this 745x390 size is not scaled by the DPI factor.
                var size = new Size();
                size.Height = 390;
                size.Width = 745;
                manager.ShowDialog(this, size);
            }
            catch (Exception exException)
            {
                System.Windows.Forms.MessageBox.Show(exException.ToString());
            }
        }

        #region Public Methods

        private void CreatePubSubResultMessage(List<ResultDialogItem> listMessages)
        {
            // Shows the collected results modally over the client's unmanaged parent window rather
            // than over this form.
            ResultDialog resultDlg = new ResultDialog();
            resultDlg.AddItems(listMessages);
            resultDlg.ShowDialog(HWMClient.UnmanagedParentWindow);
        }

        public void PubSubNameChanged(string strPrjName, string strConfigName, string strOldName, string strNewName, HardwareNode parentHwNode, bool bIsPublisher)
        {
            // Finds the project node, the configuration node and the controller node that holds
            // parentHwNode, returning as soon as one of them is missing.
            string strPrjNode = strPrjName + " " + _treeViewCore.ResSystem;
            System.Windows.Forms.TreeNode tNode = _hwmClient.FindTreeNode(strPrjNode, HardwareManagerTreeView.Nodes, false, false);
            if (tNode == null)
                return;
            System.Windows.Forms.TreeNode tnMachine = _hwmClient.FindTreeNode(strConfigName, tNode.Nodes, false, false);
            if (tnMachine == null)
                return;

            System.Windows.Forms.TreeNode tnCtrl = _hwmClient.FindTreeNodeWithHardwareNode(tnMachine.Nodes, true, parentHwNode);
            if (tnCtrl == null)
                return;
        }

        public void PubSubIDChanged(string strPrjName, string strConfigName, string strOldID, string strNewID, HardwareNode parentHwNode, bool bIsPublisher)
        {
            // Resolves the controller node for parentHwNode the same way, stopping at the first
            // missing project, configuration or controller node.
            string strPrjNode = strPrjName + " " + _treeViewCore.ResSystem;
            System.Windows.Forms.TreeNode tNode = _hwmClient.FindTreeNode(strPrjNode, HardwareManagerTreeView.Nodes, false, false);
            if (tNode == null)
                return;
            System.Windows.Forms.TreeNode tnMachine = _hwmClient.FindTreeNode(strConfigName, tNode.Nodes, false, false);
            if (tnMachine == null)
                return;

            System.Windows.Forms.TreeNode tnCtrl = _hwmClient.FindTreeNodeWithHardwareNode(tnMachine.Nodes, true, parentHwNode);
            if (tnCtrl == null)
                return;
        }

        public void PubSubAutorunChanged(string strPrjName, string strConfigName, string strPSName, HardwareNode parentHwNode, bool bIsPublisher, bool bAutorun)
        {
            // Resolves the project, configuration and controller node for parentHwNode, returning
            // when any of them is missing.
            string strPrjNode = strPrjName + " " + _treeViewCore.ResSystem;
            System.Windows.Forms.TreeNode tNode = _hwmClient.FindTreeNode(strPrjNode, HardwareManagerTreeView.Nodes, false, false);
            if (tNode == null)
                return;
            System.Windows.Forms.TreeNode tnMachine = _hwmClient.FindTreeNode(strConfigName, tNode.Nodes, false, false);
            if (tnMachine == null)
                return;

            System.Windows.Forms.TreeNode tnCtrl = _hwmClient.FindTreeNodeWithHardwareNode(tnMachine.Nodes, true, parentHwNode);
            if (tnCtrl == null)
                return;
        }

        /// <summary>
        /// Returns the Name of the controller node above the axis only when that node's MDIWindowID
        /// is "BusNode"; in every other case the result is an empty string.
        /// </summary>
        public string GetBusNodeID(string strPrjName, string strConfigName, string strAxisName)
        {
            string strOutput = string.Empty;
            string strPrjKey = strPrjName + " " + _treeViewCore.ResSystem;
            System.Windows.Forms.TreeNode prjNode = _hwmClient.FindTreeNode(strPrjKey, HardwareManagerTreeView.Nodes, false, false);
            if (prjNode != null)
            {
                System.Windows.Forms.TreeNode cfgNode = _hwmClient.FindTreeNode(strConfigName, prjNode.Nodes, false, false);
                if (cfgNode != null)
                {
                    // Searches the whole configuration subtree for a node whose key equals the
                    // axis name.
                    System.Windows.Forms.TreeNode axNode = _treeViewCore.FindTreeNodeWithKey(strAxisName, cfgNode.Nodes,true);
                    if (axNode != null)
                    {
                        System.Windows.Forms.TreeNode corNode = _hwmClient.FindControllerNode(axNode);
                        if (corNode != null && corNode.Tag != null)
                        {
                            NodeTag tag = corNode.Tag as NodeTag;
                            if (tag != null && tag.MDIWindowID == "BusNode")//IsRoot          
                            {
                                strOutput = tag.Name;
                            }
                        }
                    }
                }
            }
            return strOutput;
        }

        public void RemoveFixedAxes(string strPrjName, string strConfigName, List<string> listMultipleAxesNames)
        {
            // BUILD #1050: If updating, remove fixed axes that are not part of the Updated Multiple Axes Platform.
            /* #723 / #1206: The call to GetSlaveNodesFromJson is allowed to return multiple axes (e.g. for scara, delta or tricopter). To find
                the correct axis forced slave numbers, we need to check all axes of the scanned GNN config. If there is an axis with 
                forced slave number, we have to keep it, if it is part of the multiple axes platform. But if it is not we must remove
                it, otherwise we end up with duplicate forced slave numbers. */
            var listFixedAxesNames = _hwmClient.GetAllHardwareConfigAxisData(strPrjName, strConfigName)
                                    .Where(axData => ((axData != null && axData.ForcedSlaveNumber != -1) && !listMultipleAxesNames.Contains(axData.Name)))
                                    .Select(axData => axData.Name).ToList();

            // Nothing is deleted, and the configuration is not fetched, when no such axis exists.
            if (listFixedAxesNames.Count <= 0) return;
            HardwareConfiguration hw = _hwmClient.GetHardwareConfiguration(strPrjName, strConfigName);
            if (hw != null)
            {
                DeleteAxes(hw, listFixedAxesNames, strPrjName, strConfigName);
            }
        }

        public string GetAxisTreePath(string strPrjName, string strConfigName, string strAxisName)
        {
            // Stays empty when the project, the configuration or the axis node is not found.
            string strTreeNodePath = string.Empty;
            string strPrjKey = strPrjName + " " + this._treeViewCore.ResSystem;
            System.Windows.Forms.TreeNode prjNode = _hwmClient.FindTreeNode(strPrjKey, this.HardwareManagerTreeView.Nodes, false, false);
            if (prjNode != null)
            {
                System.Windows.Forms.TreeNode cfgNode = _hwmClient.FindTreeNode(strConfigName, prjNode.Nodes, false, false);
                if (cfgNode != null)
                {
                    System.Windows.Forms.TreeNode axNode = _treeViewCore.FindTreeNodeWithKey(strAxisName, cfgNode.Nodes,true);
                    if (axNode != null)
                    {
                        strTreeNodePath = this._treeViewCore.GetTreeNodePath(axNode, false);
                    }
                }
            }
            return strTreeNodePath;
        }

        public System.Windows.Forms.TreeNode GetTreeNodeByPath(string strPrj, string strConfig, ref string strNodePath)
        {
            // The search is limited to the configuration node's children. The path is passed by
            // reference, so the tree core may change the caller's string.
            string strPrjName = strPrj + " " + _treeViewCore.ResSystem;
            System.Windows.Forms.TreeNode retTn = null;
            System.Windows.Forms.TreeNode tnPrj = _hwmClient.FindTreeNode(strPrjName, HardwareManagerTreeView.Nodes, false, false);
            if (tnPrj != null)
            {
                System.Windows.Forms.TreeNode pnConfig = _hwmClient.FindTreeNode(strConfig, tnPrj.Nodes, false, false);
                if (pnConfig != null)
                {
                    retTn = _treeViewCore.GetTreeNodeByPath(ref strNodePath, pnConfig.Nodes);

                }
            }
            return retTn;

        }

        public System.Windows.Forms.TreeNode GetTreeNodeByPathEx(ref string strNodePath)
        {
            // Same path search, but starting from the tree's root nodes, so the path must begin at
            // the project level.
            return _treeViewCore.GetTreeNodeByPath(ref strNodePath, HardwareManagerTreeView.Nodes);
        }

        /// <summary>
        /// Has an empty body, so the start of a workspace save changes nothing in this view.
        /// </summary>
        public void SaveWorkspaceStarted()
        {
        }

        /// <summary>
        /// Has an empty body, so the end of a workspace save changes nothing in this view.
        /// </summary>
        public void SaveWorkspaceCompleted()
        {
        }
        #endregion Public Methods
        #endregion
    }
}
