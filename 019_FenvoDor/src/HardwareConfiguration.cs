/*
 * Holds one hardware configuration: a tree of root hardware nodes plus side lists for no-host,
 * trash bin, multiple-axes, motion control and axis group nodes, together with axis data, axis
 * group data, controller data and OPC UA settings. Editing code adds, finds and deletes nodes
 * through these lists. Unique names and numbers (axis names, bus node IDs, ENNs, device IDs,
 * CANopen and Profinet addresses) are generated by scanning the lists for values already taken.
 * LoadFromXml and SaveToXml read and write each list under its own element name. Changes other
 * components must hear about go out through two events, and a static lock guards creation of an
 * EtherCAT diagnostic client whose initialization runs on a background task.
 */
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Workspace;
using Solnolia.Motion.Setup.View.Xpf;
using FenvoDor.Interfaces;
using FenvoDor.Properties;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using RASClient.Contracts.EthercatRasClient;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using IAxis = Solnolia.Common.Hardware.IAxis;

namespace FenvoDor
{
    /// <summary>
    /// Root object of one configuration. Most lookups walk ArrHardwareNodes and their subtrees
    /// first and only some of them go on to the side lists, so each Find method below states which
    /// lists it covers.
    /// </summary>
    [Serializable]
    public class HardwareConfiguration : IHardwareConfiguration, INotifyHardwareConfigChanged

    {

        /// <summary>
        /// TCP port passed, together with the main controller's IP address and timeout, to the
        /// connect parameters of the EtherCAT client in VerifyEtherCATRasClient.
        /// </summary>
        private const int PORT_RAS_CLIENT = 6000;
      
        /// <summary>
        /// Backing field for CData. The CData setter also updates the OPC UA default server name,
        /// so code that assigns this field directly, as the copy constructor does, bypasses that
        /// update.
        /// </summary>
        private ControllerData _cData;
        /// <summary>
        /// Replaced by VerifyEtherCATRasClient whenever the current client is missing or not
        /// connected and no initialization is pending. The old instance is dropped, not disposed,
        /// here.
        /// </summary>
        private IEthercatRasClient _EtherCATRasClient;

       
        public IEthercatRasClient EtherCATRasClient => _EtherCATRasClient;
        /// <summary>
        /// Set to true just before the background Init starts and cleared by the callback passed to
        /// Init. While it is true, VerifyEtherCATRasClient returns at once, so a slow connection
        /// attempt is not stacked with new clients.
        /// </summary>
        bool _isInitializing = false;
        /// <summary>
        /// Static, so one lock is shared by every HardwareConfiguration instance: only one thread
        /// at a time, across all configurations, can run the check-and-create block. The
        /// _isInitializing flag it protects is per instance.
        /// </summary>
        static Object _LockEtherCATRasClient = new object();

        // dies soll nur dazu dienen, die default-Konstruktoren des XmlSerializers zu unterdrücken
        HardwareConfiguration() : this("???")
        {
        }

        /// <summary>
        /// Builds and starts an EtherCAT client for the main controller when none is connected. It
        /// returns early when there is no main controller, when the current client reports
        /// IsConnected, or while an earlier Init is still running. Otherwise it creates connect
        /// parameters from the controller's Ethernet settings, wires a fresh set of factories into
        /// a new client, records the UI thread id on it and hands Init to the thread pool, so the
        /// caller is never blocked by the connection attempt.
        /// </summary>
        public void VerifyEtherCATRasClient(int uiThreadId )
        {
            lock(_LockEtherCATRasClient)
            {
                // MainController is computed from the root nodes on every access, so a
                // configuration without a recognisable main controller never creates a client.
                if (MainController == null) return;

                // The null-coalescing form treats a missing client the same as a disconnected one.
                if (_EtherCATRasClient?.IsConnected ?? false) return;
                if (_isInitializing) return;
                // The flag is raised inside the lock, before anything that can take time, so a
                // second caller that gets the lock next sees it and leaves.
                _isInitializing = true;
                // Clearing the field first means that, if construction below throws,
                // EtherCATRasClient reads null rather than the previous disconnected client.
                _EtherCATRasClient = null;
                // The main controller's connection parameter must be the Ethernet variant; the
                // explicit cast throws InvalidCastException for any other kind.
                var eth = (JetConnectionParam.Ethernet)MainController.ConnectionParam;
                // A new set of factories is created on each attempt; none of them is kept after
                // the client has been built.
                RASClient.Impl.EthercatRasClient.Factories.EthercatRasConnectParamFactory ethercatRasConnectParamFactory = new RASClient.Impl.EthercatRasClient.Factories.EthercatRasConnectParamFactory();
                RASClient.Impl.EthercatRasClient.Wrapper.Factories.CEcRasClientDotNetWrapperFactory ecRasClientDotNetWrapperFactory = new RASClient.Impl.EthercatRasClient.Wrapper.Factories.CEcRasClientDotNetWrapperFactory();
                RASClient.Impl.Model.Factories.ECatSubDeviceViewFactory eCatSubDeviceViewFactory = new RASClient.Impl.Model.Factories.ECatSubDeviceViewFactory();
                RASClient.Impl.Model.Factories.ECatSubModuleViewFactory eCatSubModuleViewFactory = new RASClient.Impl.Model.Factories.ECatSubModuleViewFactory();
                FenvoDor.EtherCat.Diagnosis.Services.Factories.ECatSubModuleViewComparerFactory eCatSubModuleViewComparerFactory = new FenvoDor.EtherCat.Diagnosis.Services.Factories.ECatSubModuleViewComparerFactory();
                RASClient.Impl.EthercatRasClient.Factories.EthercatRasClientFactory ethercatRasClientFactory = new RASClient.Impl.EthercatRasClient.Factories.EthercatRasClientFactory();

                // Connect parameters combine the controller's IP, the fixed port and its timeout,
                // converted to uint.
                var rasConnectParam = ethercatRasConnectParamFactory.Create(eth.IP, PORT_RAS_CLIENT, (uint)eth.Timeout);
                _EtherCATRasClient = ethercatRasClientFactory.Create(ecRasClientDotNetWrapperFactory, rasConnectParam, eCatSubDeviceViewFactory, eCatSubModuleViewFactory, eCatSubModuleViewComparerFactory);
                // The UI thread id is assigned before Init is scheduled, so the client has it from
                // its first callback.
                _EtherCATRasClient.UIThreadId = uiThreadId;

                // Task.Run only schedules the work; the lock is released as soon as this block
                // ends, usually before Init has finished.
                Task.Run(() =>
                {
                    // The completion callback ignores its argument and only clears the pending
                    // flag, so the next call to VerifyEtherCATRasClient can build a new client if
                    // this one did not end up connected.
                    _EtherCATRasClient.Init(_ => _isInitializing = false);
                });
                }
        }

        /// <summary>
        /// Creates an empty configuration for the given project: every node list, both axis lists
        /// and the recorded user name list start empty, OPC UA data gets default values and CData
        /// stays null until assigned. The user session is created last, after all lists exist.
        /// </summary>
        public HardwareConfiguration(string projectName)
        {
            ProjectName = projectName;
            ArrHardwareNodes = new List<HardwareNode>();
            ArrNoHostNodes = new List<HardwareNode>();
            ArrTrashBinNodes = new List<HardwareNode>();
            ArrMultipleAxesNodes = new List<HardwareNode>();
            ArrMotionControlNodes = new List<HardwareNode>();
            ArrAxisGroupNodes = new List<HardwareNode>();
            AxesData = new List<AxisData>();
            AxesGroupData = new List<AxisGroupData>();
            ArrRecordedUserNames = new List<string>();
            OPCUAServerData = new OPCUAServerData();
            UserSession = UserSessionManager.Create(this);
        }

        /// <summary>
        /// Copy constructor used to duplicate a whole configuration. Each node list, the axis data
        /// and the axis group data are rebuilt element by element through the element types' copy
        /// constructors, keeping their order, so edits to the new lists do not add to or remove
        /// from the source lists. The JS controller is not carried over, and a new user session is
        /// created for the copy.
        /// </summary>
        public HardwareConfiguration(HardwareConfiguration srcConfig)
        {
            Name = srcConfig.Name;
            ProjectName = srcConfig.ProjectName;
            ArrHardwareNodes = new List<HardwareNode>();
            // Each source node is passed through the HardwareNode copy constructor; the new list
            // therefore holds new node objects in the same order as the source.
            foreach (HardwareNode hwNode in from hwSrcNode in srcConfig.ArrHardwareNodes
                                       select new HardwareNode(hwSrcNode))
            {
                ArrHardwareNodes.Add(hwNode);
            }

            ArrNoHostNodes = new List<HardwareNode>();
            foreach (HardwareNode hwNode in from hwSrcNode in srcConfig.ArrNoHostNodes
                                       select new HardwareNode(hwSrcNode))
            {
                ArrNoHostNodes.Add(hwNode);
            }

            ArrTrashBinNodes = new List<HardwareNode>();
            foreach (HardwareNode hwNode in from hwSrcNode in srcConfig.ArrTrashBinNodes
                                       select new HardwareNode(hwSrcNode))
            {
                ArrTrashBinNodes.Add(hwNode);
            }

            ArrMultipleAxesNodes = new List<HardwareNode>();
            foreach (HardwareNode hwNode in from hwSrcNode in srcConfig.ArrMultipleAxesNodes
                                       select new HardwareNode(hwSrcNode))
            {
                ArrMultipleAxesNodes.Add(hwNode);
            }

            ArrMotionControlNodes = new List<HardwareNode>();
            foreach (HardwareNode mcNode in from hwSrcNode in srcConfig.ArrMotionControlNodes
                                       select new HardwareNode(hwSrcNode))
            {
                ArrMotionControlNodes.Add(mcNode);
            }
            ArrAxisGroupNodes = new List<HardwareNode>();
            foreach (HardwareNode axisGroupNode in from hwSrcNode in srcConfig.ArrAxisGroupNodes
                                       select new HardwareNode(hwSrcNode))
            {
                ArrAxisGroupNodes.Add(axisGroupNode);
            }

            // Assigned to the field, not to CData, so the OPC UA server name logic in the setter
            // does not run; the OPC UA data is copied separately below instead.
            _cData = new ControllerData(srcConfig._cData);
            AxesData = new List<AxisData>();
            foreach (AxisData axisData in from srcAxisData in srcConfig.AxesData
                                  select new AxisData(srcAxisData))
            {
                AxesData.Add(axisData);
            }

            AxesGroupData = new List<AxisGroupData>();
            foreach (AxisGroupData axisGroupData in from srcAxisGroupData in srcConfig.AxesGroupData
                                        select new AxisGroupData(srcAxisGroupData, true))
            {
                AxesGroupData.Add(axisGroupData);
            }

            ArrRecordedUserNames = new List<string>();
            // string.Copy yields new string instances with the same text for the recorded user
            // names.
            foreach (string strUserName in srcConfig.ArrRecordedUserNames.Select(string.Copy))
            {
                ArrRecordedUserNames.Add(strUserName);
            }

            OPCUAServerData = new OPCUAServerData(srcConfig.OPCUAServerData);
            // The copy starts without a JS controller; CreateJSController builds one from the
            // copied controller data on first use.
            JsController = null;
            UserSession = UserSessionManager.Create(this);
        }

        /// <summary>
        /// Creates the JS controller object from the current controller data on the first call and
        /// reuses it afterwards, returning its IDispatch pointer as a native integer. A later
        /// change of CData does not rebuild an already created controller, because the null check
        /// is the only condition.
        /// </summary>
        public nint CreateJSController()
        {
            if (JsController == null)
            {
                JsController = new Interop.MyJSController(_cData);
            }
            return JsController.GetControllerIDispatch();
        }

        /// <summary>
        /// Creates a root node with the given name. An insert position of -1 appends; any other
        /// value goes to List.Insert, which throws ArgumentOutOfRangeException below 0 or above
        /// Count. With three roots, position 1 makes the new node the second root and shifts the
        /// others down.
        /// </summary>
        public HardwareNode AddNode(string strName, int nInsertPos = -1)
        {
            HardwareNode hwNode = new HardwareNode
            {
                Name = strName
            };
            if (nInsertPos == -1)
            {
                ArrHardwareNodes.Add(hwNode);
            }
            else
            {
                ArrHardwareNodes.Insert(nInsertPos, hwNode);
            }
            return hwNode;
        }
        
        /// <summary>
        /// These three notifications raise only the external event; the value argument is a fresh
        /// object without content, and the uid identifies the node concerned.
        /// </summary>
        public void NotifyNodeAdded(int uid)
        {
            this.NotifyHardwareConfigChangedExternal("NodeAdded", new object(), uid);
        }
        public void NotifyNodeDeleted(int uid)
        {
            this.NotifyHardwareConfigChangedExternal("NodeDeleted", new object(), uid);
        }
        public void NotifyEtherCatNodeDropped(int uid)
        {
            this.NotifyHardwareConfigChangedExternal("NodeDropped", new object(), uid);
        }

        /// <summary>
        /// Returns the first no-host node whose name equals strName exactly (case-sensitive), or
        /// appends and returns a new node with that name, so repeated calls with one name yield the
        /// same node.
        /// </summary>
        public HardwareNode AddNoHostNode(string strName)
        {
            foreach(HardwareNode hwNoHost in ArrNoHostNodes.Where(hwNode => hwNode.Name == strName))
            {
                return hwNoHost;
            }

            HardwareNode noHostNode = new HardwareNode
            {
                Name = strName
            };
            ArrNoHostNodes.Add(noHostNode);
            return noHostNode;
        }

        /// <summary>
        /// Adds the given node itself, not a copy, unless List.Contains already finds it, and
        /// reports whether it was added.
        /// </summary>
        public bool AddNoHostNode(HardwareNode multipleAxisParent)
        {
            if (!ArrNoHostNodes.Contains(multipleAxisParent))
            {
                ArrNoHostNodes.Add(multipleAxisParent);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends a new node built from the source through the copy constructor and returns that
        /// new node; later edits must go through the returned node, not the source.
        /// </summary>
        public HardwareNode AddTrashBinNode(HardwareNode hwSourceNode)
        {
            HardwareNode hwTBNode = new HardwareNode(hwSourceNode);
            ArrTrashBinNodes.Add(hwTBNode);
            return hwTBNode;
        }

        /// <summary>
        /// Same pattern as AddTrashBinNode: the multiple-axes list holds a node constructed from
        /// the source, and the caller gets that constructed node back.
        /// </summary>
        public HardwareNode AddMultipleAxesNode(HardwareNode hwSourceNode)
        {
            HardwareNode hwMANode = new HardwareNode(hwSourceNode);
            ArrMultipleAxesNodes.Add(hwMANode);
            return hwMANode;
        }

        /// <summary>
        /// Appends a new named motion control node; unlike AddNoHostNode there is no check for an
        /// existing node with the same name.
        /// </summary>
        public HardwareNode AddMotionControlNode(string strName)
        {
            HardwareNode motionControlNode = new HardwareNode
            {
                Name = strName
            };
            ArrMotionControlNodes.Add(motionControlNode);
            return motionControlNode;
        }

        /// <summary>
        /// Appends a new named axis group node, again without a duplicate check.
        /// </summary>
        public HardwareNode AddAxisGroupNode(string strName)
        {
            HardwareNode axisGroupNode = new HardwareNode
            {
                Name = strName
            };
            ArrAxisGroupNodes.Add(axisGroupNode);
            return axisGroupNode;
        }

        /// <summary>
        /// Empties only the multiple-axes list; the nodes themselves may still be referenced from
        /// other lists.
        /// </summary>
        public void RemoveMultipleAxesNodes()
        {
            ArrMultipleAxesNodes.Clear();
        }
        
        /// <summary>
        /// Clears the output list, then for each multiple-axes parent adds the parent's key
        /// followed by its direct children's keys, skipping empty or null keys. A parent keyed "A1"
        /// with children "A2" and "" produces ["A1", "A2"].
        /// </summary>
        public void GetMultipleAxesNames(List<string> listNames)
        {
            listNames.Clear();
            foreach (HardwareNode hwMultipleAxisParent in ArrMultipleAxesNodes)
            {
                if (!string.IsNullOrEmpty(hwMultipleAxisParent.Key))
                {
                    listNames.Add(hwMultipleAxisParent.Key);
                }
                listNames.AddRange
                    (
                        from hwChildNode in hwMultipleAxisParent.ArrChildNodes
                        where !string.IsNullOrEmpty(hwChildNode.Key)
                        select hwChildNode.Key
                    );
            }
        }

        /// <summary>
        /// Searches each multiple-axes parent, then its direct children, for the key. On a match
        /// the out parameter is always the parent, whether the parent itself or a child matched;
        /// when nothing matches both the result and the out parameter are null. Empty keys are
        /// skipped, so an empty strKey never matches.
        /// </summary>
        public HardwareNode FindMultipleAxis(string strKey, out HardwareNode multipleAxisParentNode)
        {
            foreach (HardwareNode hwMultipleAxisParent in ArrMultipleAxesNodes )
            {
                if (!string.IsNullOrEmpty(hwMultipleAxisParent.Key))
                {
                    if (hwMultipleAxisParent.Key == strKey)
                    {
                        multipleAxisParentNode = hwMultipleAxisParent;
                        return hwMultipleAxisParent;
                    }
                }
                foreach(HardwareNode hwChild in hwMultipleAxisParent.ArrChildNodes)
                {
                    if (!string.IsNullOrEmpty(hwChild.Key))
                    {
                        if (hwChild.Key == strKey)
                        {
                            multipleAxisParentNode = hwMultipleAxisParent;
                            return hwChild;
                        }
                    }
                }
            }
            multipleAxisParentNode = null;
            return null;
        }

        /// <summary>
        /// Appends, without clearing, the keys of axis nodes in tree order. A root's key is added
        /// only when AxesData has an axis with that exact name, and the root's own node method then
        /// continues through its subtree, so the result follows the depth-first layout of the tree.
        /// </summary>
        public void GetAxesInOrder(List<string> arrAxisNames)
        {
            foreach(HardwareNode hwNode in ArrHardwareNodes)
            {
                if (!string.IsNullOrEmpty(hwNode.Key))
                {
                    AxisData axisData = FindAxis(hwNode.Key);
                    if (axisData != null)
                    {
                        arrAxisNames.Add(hwNode.Key);
                    }
                }
                hwNode.GetAxesInOrder(arrAxisNames, this);
            }
        }

        /// <summary>
        /// Appends an existing node as a new root without copying it.
        /// </summary>
        public void AddNode(HardwareNode hwNode)
        {
            ArrHardwareNodes.Add(hwNode);
        }

        /// <summary>
        /// Inserts an existing node as a root; List.Insert rejects positions below 0 or above
        /// Count.
        /// </summary>
        public void InsertNode(int nInsertPos, HardwareNode hwNode)
        {
            ArrHardwareNodes.Insert(nInsertPos, hwNode);
        }

        /// <summary>
        /// Counts only root nodes, not their descendants.
        /// </summary>
        public int GetChildCount()
        {
            return ArrHardwareNodes.Count;
        }

        /// <summary>
        /// The index must be in range; the list indexer throws ArgumentOutOfRangeException
        /// otherwise.
        /// </summary>
        public HardwareNode GetChildAt(int nIndex)
        {
            return ArrHardwareNodes[nIndex];
        }

        /// <summary>
        /// Looks only at root nodes and returns the first whose ID equals strID, or null.
        /// </summary>
        public HardwareNode FindChild(string strID)
        {
            return ArrHardwareNodes.FirstOrDefault(hwNode => hwNode.ID == strID);
        }

        /// <summary>
        /// Asks each root in turn to search with the predicate and returns the first non-null
        /// result; later roots are not searched once a match is found.
        /// </summary>
        public HardwareNode FindChildByDelegate(Func<HardwareNode, bool> predicate)
        {
            foreach( HardwareNode hwNode in ArrHardwareNodes)
            {
                HardwareNode resultNode = hwNode.FindChildByDelegate(predicate);
                if (resultNode != null) return resultNode;
            }
            return null;
        }

        /// <summary>
        /// Passes this configuration into each root's recursion, so the action can query the whole
        /// configuration while it visits a node, as
        /// ComputeECATPreviousPortStationAddressesFromHardwareNodeUids does.
        /// </summary>
        public void ModifyChildrenByDelegate( Action<HardwareConfiguration, HardwareNode> action)
        {
            foreach (HardwareNode hwNode in ArrHardwareNodes)
            {
                hwNode.ModifyChildrenByDelegate(this, action);
            }
        }


        /// <summary>
        /// Select is lazy, so FirstOrDefault stops at the first root whose search returns a parent;
        /// the same listHwNodes instance is passed to every root that gets asked.
        /// </summary>
        public HardwareNode FindParentFromChild(HardwareNode hwChildNode, List<HardwareNode> listHwNodes)
        {
            HardwareNode hwParentNode = ArrHardwareNodes.Select(hwNode => hwNode.FindParentFromChild(hwChildNode, listHwNodes))
                                                    .FirstOrDefault(hwParentNode => hwParentNode != null);
            return hwParentNode;
        }

        /// <summary>
        /// Deletion used by drag and drop; it never raises the NodeDeleted notification.
        /// </summary>
        public void DeleteNodeDnD(HardwareNode hardwareNode)
        {
            DeleteNodeImpl(hardwareNode, false);
        }

        /// <summary>
        /// Public deletion that raises NodeDeleted unless the caller passes false.
        /// </summary>
        public void DeleteNode(HardwareNode hardwareNode, bool notifyConfigChange = true)
        {
            DeleteNodeImpl(hardwareNode, notifyConfigChange);
        }

        /// <summary>
        /// Matching uses ReferenceEquals, so a different node object with equal data is never
        /// removed.
        /// </summary>
        public void DeleteNodeImpl(HardwareNode hardwareNode, bool notifyConfigChange)
        {
            // The node is removed from the first root list it is found in or from each root's
            // subtree up to that point; when requested, the deletion event fires even when
            // nothing was found.
            for (int i = 0; i < GetChildCount(); i++)
            {
                HardwareNode hwTreeNode = GetChildAt(i);
                if (ReferenceEquals(hwTreeNode, hardwareNode))
                {
                    // The break right after RemoveAt stops the loop before the shifted indices
                    // could skip or re-read an entry.
                    ArrHardwareNodes.RemoveAt(i);
                    break;
                }
                hwTreeNode.DeleteNode(hardwareNode);
            }
            if (notifyConfigChange)
            {
                // The UID is read from the node passed in, so the argument must not be null even
                // when it was not found.
                NotifyHardwareConfigChangedExternal("NodeDeleted", new object(), hardwareNode.UID);
            }
        }

        /// <summary>
        /// Removes the given object from the top level of the no-host list only; children of
        /// no-host nodes are not searched and no notification is raised.
        /// </summary>
        public void DeleteNoHostNode(HardwareNode hardwareNode)
        {
            for (int i = 0; i < ArrNoHostNodes.Count; i++)
            {
                if (ReferenceEquals(ArrNoHostNodes[i], hardwareNode))
                {
                    ArrNoHostNodes.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Removes the node if it is a trash bin entry; otherwise each entry's subtree is searched
        /// and pruned by the node's own DeleteNode until the matching entry is reached.
        /// </summary>
        public void DeleteTrashBinNode(HardwareNode hardwareNode)
        {
            for (int i = 0; i < ArrTrashBinNodes.Count; i++)
            {
                HardwareNode hwTBNode = ArrTrashBinNodes[i];
                if (ReferenceEquals(hwTBNode, hardwareNode))
                {
                    ArrTrashBinNodes.RemoveAt(i);
                    break;
                }
                hwTBNode.DeleteNode(hardwareNode);
            }
        }

        /// <summary>
        /// True when the trash bin holds no entries at all.
        /// </summary>
        public bool IsTrashBinEmpty()
        {
            return ArrTrashBinNodes.Count == 0;
        }

        /// <summary>
        /// True when no no-host nodes exist.
        /// </summary>
        public bool IsNoHostNodesEmpty()
        {
            return ArrNoHostNodes.Count == 0;
        }

        /// <summary>
        /// Removes the given object from the top level of the motion control list; no subtree
        /// search and no notification.
        /// </summary>
        public void DeleteMotionControlNode(HardwareNode hardwareNode)
        {
            for (int i = 0; i < ArrMotionControlNodes.Count; i++)
            {
                if (ReferenceEquals(ArrMotionControlNodes[i], hardwareNode))
                {
                    ArrMotionControlNodes.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Removes the given object from the top level of the axis group node list; no subtree
        /// search and no notification.
        /// </summary>
        public void DeleteAxisGroupNode(HardwareNode hardwareNode)
        {
            for (int i = 0; i < ArrAxisGroupNodes.Count; i++)
            {
                if (ReferenceEquals(ArrAxisGroupNodes[i], hardwareNode))
                {
                    ArrAxisGroupNodes.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on the axis name; returns null when none matches.
        /// GetAxisByName, by contrast, ignores case.
        /// </summary>
        public AxisData FindAxis(string strAxisName)
        {
            return AxesData.FirstOrDefault(axisData => axisData.Name == strAxisName);
        }

        /// <summary>
        /// Removes the first axis with this exact name and then removes the name from every axis
        /// group, even when no axis was found.
        /// </summary>
        public void DeleteAxis(string strAxisName)
        {
            foreach (AxisData axisData in from axisData in AxesData
                                          where axisData.Name == strAxisName
                                          select axisData)
            {
                AxesData.Remove(axisData);
                // The break is required: removing from AxesData while the query over it is still
                // being enumerated would make the next MoveNext throw InvalidOperationException.
                break;
            }

            foreach (AxisGroupData axisGroupData in AxesGroupData)
            {
                axisGroupData.RemoveAxis(strAxisName);
            }
        }

        /// <summary>
        /// Forwards the removal to every root so each subtree drops its safety-axis references to
        /// this name.
        /// </summary>
        public void DeleteSafetyAxis(string strAxisName)
        {
            foreach (HardwareNode hwNode in ArrHardwareNodes)
            {
                hwNode.DeleteSafetyAxis(strAxisName);
            }
        }

        /// <summary>
        /// Appends without checking uniqueness; callers use IsAxisNameUnique or
        /// GenerateDefaultAxisName first.
        /// </summary>
        public void AddAxis(AxisData axisData)
        {
            AxesData.Add(axisData);
        }

        /// <summary>
        /// Exact, case-sensitive name match; null when no group has the name.
        /// </summary>
        public AxisGroupData FindAxisGroup(string strAxisGroupName)
        {
            return AxesGroupData.FirstOrDefault(axisGroupData => axisGroupData.Name == strAxisGroupName);
        }

        /// <summary>
        /// Removes the first axis group with this exact name and deletes its temporary setup files
        /// from the project's motion temp directory; nothing happens when no group matches.
        /// </summary>
        public void DeleteAxisGroup(string strAxisGroupName)
        {
            foreach (AxisGroupData axisGroupData in from axisGroupData in AxesGroupData
                                                    where axisGroupData.Name == strAxisGroupName
                                                    select axisGroupData)
            {
                AxesGroupData.Remove(axisGroupData);
                // The project context is resolved from this configuration's ProjectName and Name;
                // if the project service is not registered, the context and the directory passed
                // on become null.
                IProjectContext projectContext = ServiceProvider.Get<IProjectService>()?.ProjectContext(new Solnolia.Common.Workspace.ProjectConfig(ProjectName, Name));
                AxisGroupSetup.DeleteTempFiles(projectContext?.ProjectConfigMotionTempDir, strAxisGroupName);
                // As in DeleteAxis, the break ends the enumeration right after the list has been
                // modified.
                break;
            }
        }

        /// <summary>
        /// Appends without a name check; IsAxisOrAxisGroupNameUnique and
        /// GenerateDefaultAxisGroupName give callers a way to check first.
        /// </summary>
        public void AddAxisGroup(AxisGroupData axisGroupData)
        {
            AxesGroupData.Add(axisGroupData);
        }

        /// <summary>
        /// Case-insensitive ordinal comparison, so "Axis1" and "AXIS1" count as the same name; an
        /// empty axis list makes every name unique.
        /// </summary>
        public bool IsAxisNameUnique(string strAxisName)
        {
            return AxesData.All(axisData => String.Compare(axisData.Name, strAxisName, StringComparison.OrdinalIgnoreCase) != 0);
        }

        /// <summary>
        /// Builds an axis name not yet used, compared case-insensitively. Only the prefix's last
        /// character is checked for a digit: "X12" gives base "X1" and number 2, so the first
        /// candidate is "X13". A prefix without a trailing digit keeps its full text, and with
        /// bTryAlphaFirst the bare prefix is tried first: for "Spindle", "Spindle" is tested, then
        /// "Spindle1", "Spindle2" and so on. An empty prefix uses the localized default axis text
        /// as the base.
        /// </summary>
        public string GenerateDefaultAxisName(string strPrefix, bool bTryAlphaFirst = false)
        {
            string strAxisName;
            int nAxisNo = 0;
            if (!string.IsNullOrEmpty(strPrefix))
            {
                if (int.TryParse(strPrefix.Substring(strPrefix.Length - 1, 1), out int nResult))
                {
                    nAxisNo = nResult;
                    strAxisName = strPrefix.Substring(0, strPrefix.Length - 1);
                    // A trailing digit in the prefix always switches to numbered names, whatever
                    // the caller asked for.
                    bTryAlphaFirst = false;
                }
                else
                {
                    strAxisName = strPrefix;
                }
            }
            else
            {
                strAxisName = Resources.Axis;
            }

            string strTempName = strAxisName;
            if (!bTryAlphaFirst)
            {
                // Without the alpha-first option the first candidate is already numbered: base
                // plus nAxisNo + 1, for example "Axis1" when no digit was given.
                strTempName += Convert.ToString(nAxisNo + 1);
            }

            bool bExitWhile = false;
            while (!bExitWhile)
            {
                bool bNameIsUnique = true;
                string axis = strTempName;
                // The candidate is copied into a local before the lambda so the comparison uses
                // the value of this round of the loop.
                if (AxesData.Any(axisData => String.Compare(axisData.Name, axis, StringComparison.OrdinalIgnoreCase) == 0))
                {
                    nAxisNo++;

                    // Each conflict raises the counter and rebuilds the candidate from the base,
                    // so the loop ends at the first free number; AxesData is finite, so one is
                    // always found.
                    strTempName = strAxisName + Convert.ToString(nAxisNo);
                    bNameIsUnique = false;
                }

                if (bNameIsUnique)
                {
                    bExitWhile = true;
                    strAxisName = strTempName;
                }
            }

            return strAxisName;
        }

        /// <summary>
        /// Builds an unused axis group name. A trailing digit is stripped from the prefix but not
        /// used as a start value, so numbering always starts at 1: "Group7" yields "Group1", or
        /// "Group2" if "Group1" exists. The comparison is case-sensitive, unlike axis names.
        /// </summary>
        public string GenerateDefaultAxisGroupName(string strPrefix)
        {
            string strAxisGroupName;
            if (!string.IsNullOrEmpty(strPrefix))
            {
                if (int.TryParse(strPrefix.Substring(strPrefix.Length - 1, 1), out int nResult))
                {
                    strAxisGroupName = strPrefix.Substring(0, strPrefix.Length - 1);
                }
                else
                {
                    strAxisGroupName = strPrefix;
                }
            }
            else
            {
                strAxisGroupName = Resources.AxisGroup;
            }

            int nAxisGroupNumber = 1;
            string strTempName = strAxisGroupName + Convert.ToString(nAxisGroupNumber);
            bool bNameIsUnique = false;
            while (!bNameIsUnique)
            {
                string axisGroup = strTempName;
                if (AxesGroupData.Any(axisGroupData => axisGroupData.Name == axisGroup))
                {
                    nAxisGroupNumber++;
                    strTempName = strAxisGroupName + Convert.ToString(nAxisGroupNumber);
                }
                else
                {
                    bNameIsUnique = true;
                    strAxisGroupName = strTempName;
                }
            }
            return strAxisGroupName;
        }

        /// <summary>
        /// Looks for a node whose key equals strKey: for each root, first the root itself and then
        /// its subtree, then the motion control nodes. No-host, trash bin, multiple-axes and axis
        /// group nodes are not searched.
        /// </summary>
        public HardwareNode FindHardwareNodeWithKey(string strKey)
        {
            foreach (HardwareNode hwNode in ArrHardwareNodes)
            {
                if (hwNode.Key == strKey)
                {
                    return hwNode;
                }
                HardwareNode hwChildNode = hwNode.FindChildWithKey(strKey);
                if (hwChildNode != null)
                {
                    return hwChildNode;
                }
            }
            return ArrMotionControlNodes.FirstOrDefault(hwNodeMC => hwNodeMC.Key == strKey);
        }

        /// <summary>
        /// Checks the first child of the first root before the roots themselves; below that level
        /// only root nodes are compared. At least one root must exist, since ArrHardwareNodes[0]
        /// throws on an empty list.
        /// </summary>
        public HardwareNode FindBusNodeWithUid(int uid)
        {
            if (ArrHardwareNodes[0].GetChildAt(0).UID == uid)
            {
                return ArrHardwareNodes[0].GetChildAt(0);
            }
            return ArrHardwareNodes.FirstOrDefault(hwNode => hwNode.UID == uid );
        }

        /// <summary>
        /// Searches for a node by UID in this order: root nodes, all descendants of each root, axis
        /// group nodes, motion control nodes, then no-host nodes and their direct children. Trash
        /// bin and multiple-axes nodes are never searched, and the first match in this order wins.
        /// </summary>
        public HardwareNode FindHardwareNodeWithUid(int uid)
        {
            HardwareNode resultNode = ArrHardwareNodes.FirstOrDefault(n => n.UID == uid);

            if (resultNode == null)
            {
                foreach (HardwareNode hwNode in ArrHardwareNodes)
                {
                    // GetAllDescendants is searched per root, so a match under an earlier root is
                    // returned before later roots are looked at.
                    resultNode = hwNode.GetAllDescendants().FirstOrDefault(n => n.UID == uid);
                    if (resultNode != null) break;
                }
            }

            if (resultNode == null)
            {
                resultNode = FindAxisGroupNodeWithUid(uid);
            }
            if (resultNode == null)
            {
                resultNode = FindMCNodeWithUid(uid);
            }
            if (resultNode == null)
            {
                foreach (HardwareNode hwNoHostNode in ArrNoHostNodes)
                {
                    if (hwNoHostNode.UID == uid)
                    {
                        resultNode = hwNoHostNode;
                        break;
                    }
                    else
                    {
                        foreach (HardwareNode hwChildNode in hwNoHostNode.ArrChildNodes)
                        {
                            if (hwChildNode.UID == uid)
                            {
                                resultNode = hwChildNode;
                                // This break leaves only the child loop; the check after it ends
                                // the outer loop as well.
                                break;
                            }
                        }
                    }
                    if (resultNode != null) break;
                }
            }

            return resultNode;
        }

        /// <summary>
        /// Linear scan of the motion control nodes' own UIDs; their children are not searched.
        /// </summary>
        public HardwareNode FindMCNodeWithUid(int uid)
        {
            foreach (HardwareNode hwNode in ArrMotionControlNodes)
            {
                if (hwNode.UID == uid)
                {
                    return hwNode;
                }
            }
            return null;
        }

        /// <summary>
        /// Linear scan of the axis group nodes' own UIDs; their children are not searched.
        /// </summary>
        public HardwareNode FindAxisGroupNodeWithUid(int uid)
        {
            foreach (HardwareNode hwNode in ArrAxisGroupNodes)
            {
                if (hwNode.UID == uid)
                {
                    return hwNode;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first match found by the roots' own recursive search, in root order; side
        /// lists are not searched.
        /// </summary>
        public HardwareNode FindHardwareNodeWithUserName(string strUserName)
        {
            HardwareNode hwNode = null;
            foreach (HardwareNode hwRootNode in ArrHardwareNodes)
            {
                hwNode = hwRootNode.FindHardwareNodeWithUserName(strUserName);
                if (hwNode != null)
                {
                    break;
                }
            }
            return hwNode;
        }

        /// <summary>
        /// Clears error text recursively under every root, but only on the motion control and axis
        /// group nodes themselves; no-host and trash bin nodes keep their text.
        /// </summary>
        public void ClearErrorTextInModules()
        {
            foreach (HardwareNode hwRootNode in ArrHardwareNodes)
            {
                hwRootNode.ClearErrorTextInModules();
            }

            foreach (HardwareNode hwMCNode in ArrMotionControlNodes)
            {
                hwMCNode.ErrorText = string.Empty;
            }

            foreach (HardwareNode hwAxisGroupNode in ArrAxisGroupNodes)
            {
                hwAxisGroupNode.ErrorText = string.Empty;
            }
        }

        /// <summary>
        /// Fills listHwNodeIndices with the index path to hwNode: a root's index is pushed before
        /// it is tested, its subtree's search appends further indices, and the index is popped
        /// again on a miss. A node found as child 1 of root 2 starts the path with 2; on failure
        /// the list ends empty.
        /// </summary>
        public bool FindHardwareNodeRecursive(HardwareNode hwNode, List<int> listHwNodeIndices)
        {
            listHwNodeIndices.Clear();
            for (int i = 0; i < ArrHardwareNodes.Count; i++)
            {
                listHwNodeIndices.Add(i);
                HardwareNode hwTreeNode = ArrHardwareNodes[i];
                if (ReferenceEquals(hwTreeNode, hwNode))
                {
                    return true;
                }
                if (hwTreeNode.FindHardwareNodeRecursive(hwNode, listHwNodeIndices))
                {
                    return true;
                }
                listHwNodeIndices.RemoveAt(listHwNodeIndices.Count - 1);
            }
            return false;
        }

        /// <summary>
        /// Returns a new flat list of every node under the roots, each root followed by its
        /// subtree, built by a full walk on every call. Side lists are not included, so lookups
        /// based on it do not see motion control, no-host or trash bin nodes.
        /// </summary>
        public List<HardwareNode> GetAllHardwareNodes()
        {
            List<HardwareNode> hwTreeNodes = new List<HardwareNode>();
            foreach (HardwareNode hwChildNode in ArrHardwareNodes)
            {
                // hwTreeNode selbst muss als erstes übergeben werden, da die übrigen Knoten
                // auf ihn als Parent verweisen
                hwTreeNodes.Add(hwChildNode);
                hwChildNode.GetHardwareNodesRecursive(hwTreeNodes);
            }
            return hwTreeNodes;
        }

        /// <summary>
        /// Get the id of the controller in case the id is the id of the cpu module.
        /// </summary>
        /// <param name="id">the id of a module.</param>
        /// <returns>if the id is the one of the cpu module the id of the controller is returned
        /// otherwise the same id is returned which was passed in the id parameter.</returns>
        public string ControllerIdFromCpuId(string id)
        {
            // Only a node whose Name is exactly "CPU" is mapped to the controller; the controller
            // ID returned is always that of the first root.
            HardwareNode node = GetAllHardwareNodes().FirstOrDefault(n => n.ID == id);

            if (node != null && node.Name == "CPU")
            {
                return ArrHardwareNodes[0].ID;
            }

            return id;
        }

        /// <summary>
        /// Gets a list of physical modules with a certain id
        /// </summary>
        /// <param name="id">module id</param>
        /// <param name="noChildAxes">no child axes</param>
        /// <param name="isOsForJC310">operating system uses JC-310</param>
        /// <returns> list of physical modules with a certain id</returns>
        public List<IModuleEx> GetModulesById( string id, bool noChildAxes, bool isOsForJC310)
        {
            // Returns module descriptions for all nodes with the given ID. Unless the ID is one of
            // the hardware data's OEM types and the JC-310 flag is off, modules come from the
            // hardware tree; in the other case they come from the Ethernet axes whose EthernetType
            // matches the code chosen for the old or new OEM type.
            List<IModuleEx> physicalModules = new List<IModuleEx>();
            List<HardwareNode> nodes = GetAllHardwareNodes();
            // The non-short-circuit | means both sides are always evaluated, including both
            // hardware-service queries.
            if ((!ServiceProvider.Get<IHardwareService>().HardwareData.IsOldOem(id) && !ServiceProvider.Get<IHardwareService>().HardwareData.IsNewOem(id)) | isOsForJC310)
            {
                // Joins the keys of a node's direct children with ", ": children keyed "A" and "B"
                // give "A, B". Leading children with empty keys add nothing, and if no child has a
                // key the node's UserName is used. Nodes for which Is.SbI is true always give an
                // empty string.
                Func<HardwareNode, string> getCompositeUserName = node =>
                  {
                      var name = string.Empty;

                      if (node != null && !node.Is.SbI)
                      {
                          for (var i = 0; i < node.ArrChildNodes.Count; i++)
                          {
                              name += node.ArrChildNodes[i].Key;

                              if (!string.IsNullOrEmpty(name))
                              {
                                  if (i >= node.ArrChildNodes.Count - 1) break;
                                  name += ", ";
                              }
                          }

                          if (string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(node.UserName)) name = node.UserName;
                      }

                      return name;
                  };

                // Child axes are left out. Display names fall back in three steps: the composite
                // child-key name, else the node's Key, else its BusNodeName. A module counts as a
                // bus node when its Enn parses to a positive number, and the station address is
                // SlaveModuleNr plus 999, so SlaveModuleNr 2 gives 1001.
                physicalModules.AddRange(nodes.Where(n => n.ID == id && !NodeIs.ChildAxis(n))
                    .Select(n => new ModuleImpl(n.Name, string.IsNullOrEmpty(getCompositeUserName(n)) ?
                            string.IsNullOrEmpty(n.Key) ? n.BusNodeName : n.Key : getCompositeUserName(n), 0, 0, n.UID,
                            "0.0.0.00", FromHwNode.BusType(n), n.DeviceID,
                            !string.IsNullOrEmpty(n.Enn) && int.TryParse(n.Enn, out int unitNumber) && unitNumber > 0,
                            n.SlaveModuleNr + 999)));
            } 
            else
            {
                List<IAxis> axesList = GetAxisList();
                // The EthernetType code that selects axes depends only on whether the ID is the
                // old OEM type; every other ID in this branch uses the second code.
                int controllerId = ServiceProvider.Get<IHardwareService>().HardwareData.IsOldOem(id) ? 0x0B : 0x2C;

                // UID and DeviceID come from the node keyed by the axis name, or -1 when no such
                // node exists; the product name is the controller type's display name, or an empty
                // string when the type is unknown.
                physicalModules.AddRange( axesList.Where(a => a.IsEthernetAxis && a.EthernetType == controllerId)
                                                  .Select(a => new ModuleImpl(ControllerType.Get(a.EthernetType) != null ?
                                                                             ControllerType.Get(a.EthernetType).DisplayName : "",
                                                                             a.Name, 0, 0, FindHardwareNodeWithKey(a.Name) != null ?
                                                                             FindHardwareNodeWithKey(a.Name).UID : -1, "0.0.0.00",
                                                                             Solnolia.Common.Hardware.BusType.Ethernet,
                                                                             (FindHardwareNodeWithKey(a.Name) != null) ?
                                                                             FindHardwareNodeWithKey(a.Name).DeviceID : -1))
                                                  .ToList());
            }
            return physicalModules;
        }

        /// <summary>
        /// Gets a "connectiv module" with a certain uid.
        /// </summary>
        /// <param name="uid">module uid</param>
        /// <param name="bTreatMultipleAxes">true or false</param>
        /// <returns> a "connectiv module"</returns>
        public IConnectiveModule GetConnectiveModuleByUid(int uid, bool bTreatMultipleAxes = false)
        {
            // Builds a description of the node with this UID, including the connection parameters
            // to reach it. When no node in the tree has the UID, an empty object with every
            // property null is returned.
            ConnectiveModuleImpl connectiveModuleImpl = new ConnectiveModuleImpl();
            HardwareNode hwModuleNode = GetAllHardwareNodes().FirstOrDefault(m => m.UID == uid);

            if (hwModuleNode != null)
            {
                // The connection comes from the first that applies: the node's own controller
                // data, the parent found by FindParentFromChild if it has controller data, or the
                // main controller.
                if (hwModuleNode.CData != null)
                {
                    connectiveModuleImpl.ConnectionParam = hwModuleNode.CData.ConnectionParam;
                }
                else
                {
                    List<HardwareNode> ppNodesList = new List<HardwareNode>();
                    HardwareNode ppNode = FindParentFromChild(hwModuleNode, ppNodesList);

                    if (ppNode != null && ppNode.CData != null)
                    {
                        connectiveModuleImpl.ConnectionParam = ppNode.CData.ConnectionParam;
                    }
                    else
                    {
                        connectiveModuleImpl.ConnectionParam = MainController.ConnectionParam;
                    }
                }

                // The module entry always reports the version placeholder string and module code
                // and group 0; only name, user name, UID, bus type and device ID come from the
                // node.
                connectiveModuleImpl.Module = new ModuleImpl(hwModuleNode.Name, hwModuleNode.UserName, 0,
                                                             0, hwModuleNode.UID, "-.-.-.--", FromHwNode.BusType(hwModuleNode),
                                                             hwModuleNode.DeviceID);

                // A node whose controller connection equals the main controller's is the
                // controller itself; it gets no extension info and no axis.
                if ( hwModuleNode.CData != null && 
                     hwModuleNode.CData.ConnectionParam == MainController.ConnectionParam)
                {
                    // controller d.h. beim Klick auf den Controller selbst

                    connectiveModuleImpl.ExtensionInfo = null;
                }
                else
                {
                    // For axis nodes the matching AxisData by key is attached; an Ethernet axis
                    // then replaces the connection with one built from the axis's own type, IP
                    // address and fixed port.
                    if (hwModuleNode.Is.Axis)
                    {
                        AxisData axisData = FindAxis(hwModuleNode.Key);
                        connectiveModuleImpl.Axis = axisData;

                        if (axisData.IsEthernetAxis)
                        {
                            Solnolia.Common.Hardware.EthernetController cData = new Solnolia.Common.Hardware.EthernetController(axisData.EthernetType,
                                                                                                                             IPHelper.ToIP(axisData.IPAddress),
                                                                                                                             5000);
                            connectiveModuleImpl.ConnectionParam = cData.ConnectionParam;
                        }
                    }

                    // A node with multiple-axis parameters describes its extension through its
                    // first child and that child's axis; with no children, a null node and a
                    // lookup for an empty axis name are passed instead.
                    if (hwModuleNode.MultipleAxisParameters.HasValues())
                    {
                        HardwareNode hwNode = hwModuleNode.ArrChildNodes.Any() ? hwModuleNode.ArrChildNodes[0] : null;
                        AxisData axis = FindAxis(hwModuleNode.ArrChildNodes.Any() ? hwModuleNode.ArrChildNodes[0].Key : string.Empty);
                        connectiveModuleImpl.ExtensionInfo = FromHwNode.ExtensionInfo(this, hwNode, axis);
                    }
                    else
                    {
                        // Other nodes use their own extension info together with the axis found
                        // above, which stays null for nodes that are not axes.
                        connectiveModuleImpl.ExtensionInfo = FromHwNode.ExtensionInfo(this, hwModuleNode, connectiveModuleImpl.Axis);
                    }
                }
            }
            return connectiveModuleImpl;
        }

        /// <summary>
        /// Gets the controller data of a controller with a certain uid
        /// </summary>
        /// <param name="uid">module uid</param>
        /// <returns> the controller data of the controller with the certain uid.</returns>
        public XmlControllerData GetControllerDataByUid(int uid)
        {
            // Looks up the node by UID in the tree and then the controller definition for that
            // node's ID in the hardware data. First throws when no node has the UID; that
            // exception and any other are caught, so the method returns null in every failure
            // case.
            try
            {
                HardwareNode hwModuleNode = GetAllHardwareNodes().First(m => m.UID == uid);

                var hardwareData = ServiceProvider.Get<IHardwareService>().HardwareData;
                return hardwareData.GetControllerByID(hwModuleNode.ID);
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// Gets a hardware node from an index stings.
        /// </summary>
        /// <param name="strHwNodeIndex">index string</param>
        /// <param name="strAxisKey">axis key</param>
        /// <returns> the hardware node with the index.</returns>
        public HardwareNode GetHwNodeFromIndexString(string strHwNodeIndex, string strAxisKey = null)
        {
            // The index string is a sequence of decimal indices joined by "_". For "2_0_3", root 2
            // is taken here and "0_3" is handed to that root's own resolver. A single index with
            // an axis key first looks for any root with that key and returns it, whatever its
            // position, before falling back to the root at the index. An index at or above Count
            // gives null, and a non-numeric part makes Convert.ToInt32 throw FormatException.
            int nIndex = strHwNodeIndex.IndexOf("_", StringComparison.Ordinal);
            if (nIndex == -1)
            {
                int nActHwNodeIndex = Convert.ToInt32(strHwNodeIndex);
                if (nActHwNodeIndex < ArrHardwareNodes.Count)
                {
                    if (!string.IsNullOrEmpty(strAxisKey))
                    {
                        HardwareNode hwAxisNode = ArrHardwareNodes.FirstOrDefault(hwNode => hwNode.Key == strAxisKey);
                        if (hwAxisNode != null)
                        {
                            return hwAxisNode;
                        }
                    }
                    return ArrHardwareNodes[nActHwNodeIndex];
                }
            }
            else
            {
                string strActHwNodeIndex = strHwNodeIndex.Substring(0, nIndex);
                string strRest = strHwNodeIndex.Substring(nIndex + 1);

                int nActHwNodeIndex = Convert.ToInt32(strActHwNodeIndex);
                if (nActHwNodeIndex < ArrHardwareNodes.Count)
                {
                    return ArrHardwareNodes[nActHwNodeIndex].GetHwNodeFromIndexString(strRest, strAxisKey);
                }
            }
            return null;
        }

        /// <summary>
        /// Walks the roots while remembering the last root that carries controller data, then lets
        /// that root's subtree search update the refs further. On success the refs describe the
        /// controller closest above the node; on failure they keep whatever the last root with
        /// controller data set.
        /// </summary>
        public bool FindControllerDataWithHardwareNode(HardwareNode hwNodeToFind, ref IControllerData cData, ref string strContID)
        {
            foreach (HardwareNode hwNode in ArrHardwareNodes)
            {
                if (hwNode.CData != null)
                {
                    cData = hwNode.CData;
                    strContID = hwNode.ID;
                }
                if (hwNode.FindControllerDataWithHardwareNode(hwNodeToFind, ref cData, ref strContID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only if every axis and every axis group is verified; groups are checked only when
        /// all axes pass, and empty lists count as verified.
        /// </summary>
        public bool AxesAndAxesGroupsVerified()
        {
            bool bVerified = AxesData.All(axisData => axisData.Verified);
            if (bVerified)
            {
                 bVerified = AxesGroupData.All(axisGroupData => axisGroupData.Verified);
            }
            return bVerified;
        }

        /// <summary>
        /// Exact, case-sensitive test against axis names first, then group names. Entries whose
        /// name equals strOwnName are ignored, so an item may keep its own name. With axes "X" and
        /// "Y", checking "Y" for the item currently named "X" returns false.
        /// </summary>
        public bool IsAxisOrAxisGroupNameUnique(string strName, string strOwnName)
        {
            int nConflicts = AxesData.Count(axisData => (axisData.Name != strOwnName) && (axisData.Name == strName));
            if (nConflicts >= 1)
            {
                return false;
            }
            nConflicts += AxesGroupData.Count(axisGroupData => (axisGroupData.Name != strOwnName) && (axisGroupData.Name == strName));
            return nConflicts == 0;
        }

        /// <summary>
        /// Proposes a bus node ID and name from the IDs used by root nodes. The next ID is one
        /// above the highest used, at least 1: used IDs 1, 2 and 4 give "005" and "BN_005". When
        /// that would exceed 199, bHighestOnly makes the method fail; otherwise the sorted IDs are
        /// scanned for the first gap, so 1, 2, 4 and so on up to 199 give "003". The own node and
        /// roots sharing its key are skipped, and another root using the own node's current ID sets
        /// the conflict flag.
        /// </summary>
        public bool GenerateBusNodeIDName(out string strBusNodeID, out string strBusNodeName, bool bHighestOnly, HardwareNode ownHwNode, out bool bBusNodeIDConflict)
        {
            int nHighestBusNodeID = 1;
            List<int> listUsedBusNodeIDs = new List<int>(); // used IDs below the highest ID in hard- and virtual axes
            bBusNodeIDConflict = false;

            int nOldBusNodeID = -1;
            if (ownHwNode != null)
            {
                // int.TryParse writes 0 when the own ID does not parse, so nOldBusNodeID is then 0
                // rather than -1.
                int.TryParse(ownHwNode.BusNodeID, out nOldBusNodeID);
            }
            foreach (HardwareNode treeNode in ArrHardwareNodes)
            {
                if (int.TryParse(treeNode.BusNodeID, out int nResult))
                {
                    if (ownHwNode != null)
                    {
                        // Roots with the same key as the own node are treated as the own node, so
                        // their IDs neither raise the highest value nor count as conflicts.
                        if ( ReferenceEquals(ownHwNode, treeNode) || (ownHwNode.Key != null && treeNode.Key != null && ownHwNode.Key == treeNode.Key))
                        {
                            continue;
                        }
                        if (nOldBusNodeID != -1 && nResult == nOldBusNodeID)
                        {
                            bBusNodeIDConflict = true;
                        }
                    }
                    if (nResult >= nHighestBusNodeID)
                    {
                        nHighestBusNodeID = nResult + 1;
                    }

                    listUsedBusNodeIDs.Add(nResult);
                }
            }

            if (nHighestBusNodeID > 199)
            {
                if (bHighestOnly)
                {
                    strBusNodeID = string.Empty;
                    strBusNodeName = string.Empty;
                    return false;
                }

                listUsedBusNodeIDs.Sort();
                nHighestBusNodeID = 1;
                foreach (int busNodeId in listUsedBusNodeIDs)
                {
                    if (busNodeId > nHighestBusNodeID)
                    {
                        // The first used ID above the running counter marks a free number; it is
                        // formatted with three digits, like the normal result.
                        strBusNodeID = string.Format("{0:d3}", nHighestBusNodeID);
                        strBusNodeName = "BN_" + strBusNodeID;
                        return true;
                    }
                    nHighestBusNodeID++;
                }
                strBusNodeID = string.Empty;
                strBusNodeName = string.Empty;
                return false;
            }

            strBusNodeID = string.Format("{0:d3}", nHighestBusNodeID);
            strBusNodeName = "BN_" + strBusNodeID;
            return true;
        }

        /// <summary>
        /// Collects bus node names from the whole tree into a set and returns the first free name
        /// of the form "SubDev_" plus a three-digit number, starting at "SubDev_001". Names compare
        /// case-sensitively, and the method always returns true.
        /// </summary>
        public bool GenerateBusNodeName(out string strBusNodeName)
        {
            strBusNodeName = string.Empty;

            var usedBusNodeNames = new HashSet<string>();
            CollectBusNodeNames(usedBusNodeNames, true);

            int subDevNumber = 1;
            string strSubDevNr = string.Format("{0:d3}", subDevNumber);
            string strActGNodeName = "SubDev_" + strSubDevNr;

            bool bNameIsUnique = false;
            while (!bNameIsUnique)
            {
                // name found
                if (!usedBusNodeNames.Contains(strActGNodeName))
                {
                    strBusNodeName = strActGNodeName;
                    bNameIsUnique = true;

                } // not yet found, generate new alternative
                else
                {
                    subDevNumber++;

                    strSubDevNr = string.Format("{0:d3}", subDevNumber);
                    strActGNodeName = "SubDev_" + strSubDevNr;
                }
            }

            return true;
        }


        /// <summary>
        /// Compares numerically against the bus node IDs of root nodes other than the given one, so
        /// "5" and "005" conflict. Input that does not parse as an integer is reported as valid
        /// here; CheckID adds the parse and range checks.
        /// </summary>
        public bool IsBusNodeIDValid(string strBusNodeID, HardwareNode hwOwnNode)
        {
            bool bIsValid = true;

            if (int.TryParse(strBusNodeID, out var id))
            {
                foreach (HardwareNode treeNode in ArrHardwareNodes)
                {
                    if ((!ReferenceEquals(treeNode, hwOwnNode)) && int.TryParse(treeNode.BusNodeID, out var otherId) && id == otherId)
                    {
                        bIsValid = false;
                        break;
                    }
                }
            }

            return bIsValid;
        }

        /// <summary>
        /// Valid only if the ID parses, is greater than GnnRange.Min and at most GnnRange.Max, and
        /// no other root node uses the same number.
        /// </summary>
        public bool CheckID(string id, HardwareNode hwNode)
        {
            bool bParseSucc = int.TryParse(id, out var gnn);
            bool bIsIDValid = false;

            if (bParseSucc)
            {
                bIsIDValid = IsBusNodeIDValid(id, hwNode);
            }

            return bParseSucc && gnn > ConfigBuilder.GnnRange.Min && gnn <= ConfigBuilder.GnnRange.Max && bIsIDValid;
        }

        /// <summary>
        /// Finds the lowest free ENN, starting at EnnRange.Min, among the in-range ENNs used
        /// anywhere in the tree except by the own node. With Min 1 and used values 1, 2 and 5, the
        /// scan moves past 1 and 2 and stops at 5, returning "03". The result has two digits, and
        /// the method fails with an empty string when the next free value lies above EnnRange.Max.
        /// </summary>
        public bool GenerateEnn(out string strEnn, HardwareNode ownHwNode)
        {
            ValueRange ennRange = ConfigBuilder.EnnRange;
            List<int> listEnn = new List<int>();
            GenerateEnn(ArrHardwareNodes, listEnn, ownHwNode);
            listEnn.Sort();

            int currentEnn = ennRange.Min;

            foreach (int enn in listEnn)
            {
                if (enn > currentEnn)
                {
                    if (currentEnn <= ennRange.Max)
                    {
                        strEnn = string.Format("{0:d2}", currentEnn);
                        return true;
                    }
                    strEnn = string.Empty;
                    return false;
                }
                currentEnn++;
            }

            if (currentEnn <= ennRange.Max)
            {
                strEnn = string.Format("{0:d2}", currentEnn);
                return true;
            }
            strEnn = string.Empty;
            return false;
        }

        /// <summary>
        /// Recursive collector behind GenerateEnn and CheckEnn. The own node, and any node sharing
        /// its key, is skipped together with its whole subtree, because the recursive call sits
        /// inside the same condition. Values outside EnnRange are ignored.
        /// </summary>
        public void GenerateEnn(List<HardwareNode> listHwNodes, List<int> listEnn, HardwareNode ownHwNode)
        {
            ValueRange ennRange = ConfigBuilder.EnnRange;
            foreach (HardwareNode treeNode in listHwNodes)
            {
                if (ownHwNode == null || !(ReferenceEquals(ownHwNode, treeNode) || (ownHwNode.Key != null && treeNode.Key != null && ownHwNode.Key == treeNode.Key)))
                {

                    if (int.TryParse(treeNode.Enn, out int nEnn) && ennRange.IsInRange(nEnn))
                    {
                        listEnn.Add(nEnn);
                    }
                    GenerateEnn(treeNode.ArrChildNodes, listEnn, ownHwNode); // Recursive call
                }
            }
        }

        /// <summary>
        /// Accepts the ENN only if it parses, no other node uses it and it lies between 1 and 99;
        /// these bounds are fixed here rather than read from EnnRange. On success the ref argument
        /// is rewritten with two digits, so "7" becomes "07"; on failure it is left as passed.
        /// </summary>
        public bool CheckEnn(ref string strEnn, HardwareNode hwNode)
        {
            bool bHasConflict = false;
            bool bParseSucc = int.TryParse(strEnn, out var enn);
            if (bParseSucc)
            {
                List<int> listEnn = new List<int>();
                GenerateEnn(ArrHardwareNodes, listEnn, hwNode);
                bHasConflict = listEnn.Contains(enn);
            }

            if (!bParseSucc || bHasConflict || enn <= 0 || enn >= 100)
            {
                return false;
            }

            strEnn = string.Format("{0:d2}", enn);
            return true;
        }

        /// <summary>
        /// Moves an axis group from one index to another; out-of-range or equal indices leave the
        /// list unchanged.
        /// </summary>
        public void MoveAxisGroup(int nFrom, int nTo)
        {
            if ((nFrom < 0) || (nTo < 0) || (nFrom >= AxesGroupData.Count) || (nTo >= AxesGroupData.Count) || (nFrom == nTo))
            {
                return;
            }

            AxisGroupData elem = AxesGroupData[nFrom];
            AxesGroupData.RemoveAt(nFrom);
            // After removal, inserting at nTo leaves the item at index nTo, so moving 0 to 2 in a
            // list of three puts the item at the last position.
            AxesGroupData.Insert(nTo, elem);
        }

        /// <summary>
        /// Collects device IDs from root nodes, their subtrees and motion control nodes, skipping
        /// -1. Duplicates may appear, which does not matter because the result is only used for
        /// membership tests.
        /// </summary>
        private List<int> GetDeviceIDsInUse()
        {
            List<int> listDeviceIDsInUse = new List<int>();
            foreach (HardwareNode treeNode in ArrHardwareNodes)
            {
                if (treeNode.DeviceID != -1)
                {
                    listDeviceIDsInUse.Add(treeNode.DeviceID);
                }
                treeNode.CollectUsedDeviceIDs(treeNode, listDeviceIDsInUse);
            }
            listDeviceIDsInUse.AddRange(ArrMotionControlNodes.Where(hwMCNode => hwMCNode.DeviceID != -1).Select(hwMCNode => hwMCNode.DeviceID));
            return listDeviceIDsInUse;
        }

        public bool IsDeviceIdInUse(int deviceId)
        {
            var usedIds = GetDeviceIDsInUse();
            return usedIds.Contains(deviceId);
        }

        /// <summary>
        /// Returns the lowest device ID in ConfigBuilder.DeviceIdRange, bounds included, that no
        /// node uses.
        /// </summary>
        public int GenerateDeviceID()
        {
            ValueRange deviceIdRange = ConfigBuilder.DeviceIdRange;
            List<int> listDeviceIDsInUse = GetDeviceIDsInUse();
            for (int i = deviceIdRange.Min; i <= deviceIdRange.Max; i++)
            {
                if (!listDeviceIDsInUse.Contains(i))
                {
                    return i;
                }
            }
            return -1; // Notlösung
        }

        /// <summary>
        /// Generates a CAN-Open ID
        /// </summary>
        /// 
        /// <param name="hardwareNode">the hardware node the current node ID should contain</param>
        /// <returns>all actualy used node ID in the hardware configuration + the hardwareNode, 
        /// if possible the actual node in use is used as generated ID, else the first not used number is taken for the hardware 
        /// configuration.</returns>
        public int GenerateCANopenID(HardwareNode hardwareNode)
        {
            // Returns the lowest CANopen node ID from 1 to 127 not used within the given node's
            // subtree. The node's own master ID, when set and at least 1, is reserved too: master
            // 1 with slaves 2 and 3 gives 4. The method returns -1 when all 127 are taken.
            List<int> nodeIDs = new List<int>();

            // this is for the case that for instance the actual node ID in a CO master node is in use by a slave
            if (hardwareNode.CANopenMasterConfig.HasValues && hardwareNode.CANopenMasterConfig.NodeID >= 1)
            {
                nodeIDs.Add(hardwareNode.CANopenMasterConfig.NodeID);
            }

            hardwareNode.CollectUsedCANopenIDs(hardwareNode, nodeIDs);
            for (int i = 1; i <= 127; i++)
            {
                if (!nodeIDs.Contains(i))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Generates a unique profinet address.
        /// </summary>
        /// <returns>the generated unique profinet address</returns>
        public int GenerateUniqueProfinetAddress()
        {
            // Only root nodes with a Profinet configuration and an address other than -1 count;
            // the lowest free address from 1 to 1000 is returned, or -1 if all are taken.
            var addresses = ArrHardwareNodes.Where( hwNode => hwNode.ProfinetDeviceConfig != null && 
                                                              hwNode.ProfinetDeviceConfig.UniqueAddress != -1)
                                            .Select(hwNode => hwNode.ProfinetDeviceConfig.UniqueAddress).ToList();

            for (int i = 1; i <= 1000; i++)
            {
                if (!addresses.Contains(i))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Determines if the profinet name is unique and valid
        /// </summary>
        /// <param name="strName">the profinet name</param>
        /// <returns>true if unique, else false.</returns>
        public bool IsUniqueProfinetName(string strName)
        {
            // A valid name has 1 to 240 characters, is not used as a station name by any root node
            // (exact comparison) and consists only of lowercase ASCII letters, digits, '-' and
            // '.'. "plc-1.line" passes, while "PLC1" fails on its capitals.
            if (string.IsNullOrEmpty(strName) || (strName.Length > 240))
            {
                return false;
            }
            // check if not used by other devices
            if (ArrHardwareNodes.Any( hwNode => hwNode.ProfinetDeviceConfig != null &&
                                                hwNode.ProfinetDeviceConfig.NameOfStation == strName))
            {
                return false;
            }

            return strName.All(ch => (((ch >= '0') && (ch <= '9')) || ((ch >= 'a') && (ch <= 'z')) || (ch == '-') || (ch == '.')));
        }

        /// <summary>
        /// Starts a recording batch: the list is emptied, and until EndRecordingUserNames, names
        /// passed to CheckUserName or produced by GenerateDefaultUserName are remembered, so names
        /// generated in one batch stay unique before they are stored in the tree.
        /// </summary>
        public void StartRecordingUserNames()
        {
            ArrRecordedUserNames.Clear();
            RecordUserNames = true;
        }

        public void EndRecordingUserNames()
        {
            RecordUserNames = false;
        }

        /// <summary>
        /// Adds the name only while recording and only once.
        /// </summary>
        public void CheckUserName(string strUserName)
        {
            if (RecordUserNames)
            {
                if (!ArrRecordedUserNames.Contains(strUserName))
                {
                    ArrRecordedUserNames.Add(strUserName);
                }
            }
        }

        /// <summary>
        /// Generates a user name not yet taken by any tree node, axis, axis group or, while
        /// recording, any recorded name. Candidates are the prefix plus a number formatted with
        /// formatNumber, starting at 1, or "Mod" plus three digits when the prefix is empty. If
        /// "IO1" is taken, prefix "IO" yields "IO2"; with format "00" the first candidate is
        /// "IO01". Comparison is case-sensitive.
        /// </summary>
        public string GenerateDefaultUserName(string strUserNamePrefix, string formatNumber = "0")
        {
            List<string> listUserNames = new List<string>();
            List<HardwareNode> listHwNodes = new List<HardwareNode>();
            CollectUserNames(listUserNames, listHwNodes);
            CollectAxisNames(listUserNames);
            CollectAxisGroupNames(listUserNames);
            if (RecordUserNames)
            {
                listUserNames.AddRange(ArrRecordedUserNames);
            }

            bool bExitWhile = false;
            int number = 1;
            string strUserName = string.Empty;

            while (!bExitWhile)
            {
                if (string.IsNullOrEmpty(strUserNamePrefix))
                {
                    strUserName = string.Format("Mod{0:d3}", number);
                }
                else
                {
                    strUserName = strUserNamePrefix + (number.ToString(formatNumber));
                }

                bExitWhile = !listUserNames.Contains(strUserName);
                // The counter is raised after each test; its value after the loop is not used.
                number++;
            }
            if (RecordUserNames)
            {
                // While recording, the new name is remembered so the next call in the same batch
                // skips it.
                ArrRecordedUserNames.Add(strUserName);
            }

            return strUserName;
        }

        /// <summary>
        /// Fills two parallel lists: each node with a non-empty user name is added together with
        /// that name, so equal indices refer to the same node. Recursion only runs for nodes that
        /// have children.
        /// </summary>
        public void CollectUserNames(List<string> listUserNames, List<HardwareNode> listHwNodes)
        {
            foreach (HardwareNode nodeAggr in ArrHardwareNodes)
            {
                if (!string.IsNullOrEmpty(nodeAggr.UserName))
                {
                    listUserNames.Add(nodeAggr.UserName);
                    listHwNodes.Add(nodeAggr);
                }

                if (nodeAggr.ArrChildNodes.Count > 0)
                {
                    nodeAggr.CollectUserNames(listUserNames, listHwNodes);
                }
            }
        }

        /// <summary>
        /// Writes an indented UTF-8 file with one root element and lets each root node write its
        /// devices, modules and PDOs into it. The device and module counters are passed by ref and
        /// not reset here, so they add to the values the caller passes in. Exceptions are written
        /// to the console and not rethrown.
        /// </summary>
        public void WriteDeviceModulePDOXml(string strXmlFile, int nBusType, ref int nDevices, ref int nModules)
        {
            try
            {
                XmlTextWriter xmlTextWriter = new XmlTextWriter(strXmlFile, Encoding.UTF8)
                {
                    Formatting = Formatting.Indented
                };
                xmlTextWriter.WriteStartDocument();
                xmlTextWriter.WriteStartElement("DeviceModulePDOData");
                foreach (HardwareNode hwAggr in ArrHardwareNodes)
                {
                    hwAggr.WriteDeviceModulePDOXml(xmlTextWriter, nBusType, ref nDevices, ref nModules, null);
                }
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndDocument();
                xmlTextWriter.Flush();
                xmlTextWriter.Close();
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc);
            }
        }

        /// <summary>
        /// Appends all axis names, including duplicates, without clearing the list.
        /// </summary>
        public void CollectAxisNames(List<string> listAxisNames)
        {
            listAxisNames.AddRange(AxesData.Select(axisData => axisData.Name));
        }

        /// <summary>
        /// Appends all axis group names without clearing the list.
        /// </summary>
        public void CollectAxisGroupNames(List<string> listAxisGroupNames)
        {
            listAxisGroupNames.AddRange(AxesGroupData.Select(axisGroupName => axisGroupName.Name));
        }

        /// <summary>
        /// Root nodes only; empty bus node names are skipped. CanRename uses this overload.
        /// </summary>
        public void CollectBusNodeNames(List<string> listBusNodeNames)
        {
            foreach (HardwareNode node in ArrHardwareNodes)
            {
                if (!string.IsNullOrEmpty(node.BusNodeName))
                {
                    listBusNodeNames.Add(node.BusNodeName);
                }
            }
        }

        /// <summary>
        /// Set-based overload; with bCheckWholeHardwareTree each root's subtree is added as well,
        /// which GenerateBusNodeName relies on.
        /// </summary>
        public void CollectBusNodeNames(HashSet<string> setBusNodeNames, bool bCheckWholeHardwareTree)
        {
            foreach (HardwareNode node in ArrHardwareNodes)
            {
                if (!string.IsNullOrEmpty(node.BusNodeName))
                {
                    setBusNodeNames.Add(node.BusNodeName);
                }
                if (bCheckWholeHardwareTree)
                {
                    node.CollectBusNodeNames(setBusNodeNames, true);
                }
            }
        }

        /// <summary>
        /// Throws InvalidIdentifierException, carrying the offending position, when the new name is
        /// not a valid identifier. A change of letter case only is always allowed. Otherwise the
        /// new name must not equal, ignoring case, any node user name, axis name, axis group name
        /// or root bus node name; "motor1" to "Motor1" returns true without that check.
        /// </summary>
        public bool CanRename(string oldName, string newName)
        {
            if (!Solnolia.Common.IDHelper.IsIdentifier(newName, out var position, false))
                throw new InvalidIdentifierException("Invalid identifier: " + newName, newName, position);

            if (string.Compare(oldName, newName, StringComparison.OrdinalIgnoreCase) == 0)
                return true;

            var names = new List<HardwareNode>();
            var userNames = new List<string>();
            CollectUserNames(userNames, names);
            CollectAxisNames(userNames);
            CollectAxisGroupNames(userNames);
            CollectBusNodeNames(userNames);

            return !userNames.Any(strName => String.Compare(strName, newName, StringComparison.OrdinalIgnoreCase) == 0);
        }
        
        /// <summary>
        /// Adds the configuration's XML children to the existing lists without clearing them first;
        /// both "Node" and "HwNode" are read as root nodes. The OPC UA in-use flags depend on
        /// _cData being loaded already, so ControllerData has to come before the OPC UA elements,
        /// which is the order SaveToXml writes.
        /// </summary>
        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            foreach (XmlNode childNode in xmlNode.ChildNodes)
            {
                string childNodeName = childNode.Name;
                switch (childNodeName)
                {
                    case "Name":
                        Name = childNode.InnerText;
                        break;
                    case "Node":
                    case "HwNode":
                        HardwareNode hwNode = new HardwareNode();
                        hwNode.LoadFromXml(childNode, unknownNodesHandler);
                        AddNode(hwNode);
                        break;
                    case "NoHostNode":
                        HardwareNode noHostNode = new HardwareNode();
                        noHostNode.LoadFromXml(childNode, unknownNodesHandler);
                        ArrNoHostNodes.Add(noHostNode);
                        break;
                    case "TrashBinNode":
                        HardwareNode trashBinNode = new HardwareNode();
                        trashBinNode.LoadFromXml(childNode, unknownNodesHandler);
                        ArrTrashBinNodes.Add(trashBinNode);
                        break;
                    case "MotionControlNode":
                        HardwareNode motionControlNode = new HardwareNode();
                        motionControlNode.LoadFromXml(childNode, unknownNodesHandler);
                        ArrMotionControlNodes.Add(motionControlNode);
                        break;
                    case "ControllerData":
                        ControllerData cData = new ControllerData();
                        cData.LoadFromXml(childNode, unknownNodesHandler);
                        // Assigned through the CData setter so the OPC UA default server name
                        // follows the loaded controller type.
                        CData = cData;
                        break;
                    case "AxisData":
                        AxisData axisData = new AxisData();
                        axisData.LoadFromXml(childNode, unknownNodesHandler);


                        AddAxis(axisData);
                        break;
                    case "AxisGroupData":
                        AxisGroupData axisGroupData = new AxisGroupData();
                        axisGroupData.LoadFromXml(childNode, unknownNodesHandler);
                        // Groups of type "MC-Global" are kept as unknown XML instead of entering
                        // AxesGroupData, so they are written back unchanged on save.
                        if (Equals(axisGroupData.AxisGroupType, "MC-Global"))
                        {
                            unknownNodesHandler.AddNode(this, childNode);
                        }
                        else
                        {
                            AddAxisGroup(axisGroupData);
                        }
                        break;
                    case "OPCUAServerData":
                        // After loading, the server flag is forced on only when the controller
                        // type offers an OPC UA server; otherwise it keeps the value LoadFromXml
                        // read.
                        OPCUAServerData.LoadFromXml(childNode, unknownNodesHandler);
                        if (_cData != null)
                        {
                            XmlControllerData xmlControllerData = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(_cData.CtrlType, false);
                            if (xmlControllerData != null && xmlControllerData.OPCUAServer)
                            {
                                OPCUAServerData.IsInUseServer = true;
                            }
                        }
                        break;
                    case "OPCUAClientData":
                        // Client data is read into the same OPCUAServerData object as server data;
                        // only the in-use flag set afterwards differs.
                        OPCUAServerData.LoadFromXml(childNode, unknownNodesHandler);
                        if (_cData != null)
                        {
                            XmlControllerData xmlControllerData = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(_cData.CtrlType, false);
                            if (xmlControllerData != null && xmlControllerData.OPCUAServer)
                            {
                                OPCUAServerData.IsInUseClient = true;
                            }
                        }
                        break;
                    default:
                        // Any other element is handed to the unknown-nodes handler, which
                        // SaveToXml asks to write it again.
                        unknownNodesHandler.AddNode(this, childNode);
                        break;
                }
            }

            // Runs after the whole loop, so publishers and subscribers get the configuration name
            // wherever the Name element appeared in the XML.
            foreach (Publisher publisher in ArrHardwareNodes.SelectMany(hwNodeRoot => hwNodeRoot.PubList))
            {
                publisher.ConfigName = Name;
            }

            foreach (Subscriber subscriber in ArrHardwareNodes.SelectMany(hwNodeRoot => hwNodeRoot.SubList))
            {
                subscriber.ConfigName = Name;
            }
        }

        /// <summary>
        /// Writes the configuration in a fixed order: name, root nodes, no-host nodes, trash bin
        /// nodes, motion control nodes, controller data, axes, axis groups, OPC UA data and then
        /// preserved unknown elements. Multiple-axes and axis group nodes are not written.
        /// </summary>
        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            xmlTextWriter.WriteElementString("Name", Name);

            foreach (HardwareNode treeNode in ArrHardwareNodes)
            {
                xmlTextWriter.WriteStartElement("HwNode");
                treeNode.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }

            foreach (HardwareNode noHostNode in ArrNoHostNodes)
            {
                xmlTextWriter.WriteStartElement("NoHostNode");
                noHostNode.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }

            foreach (HardwareNode trashBinNode in ArrTrashBinNodes)
            {
                xmlTextWriter.WriteStartElement("TrashBinNode");
                trashBinNode.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }

            foreach (HardwareNode motionControlNode in ArrMotionControlNodes)
            {
                xmlTextWriter.WriteStartElement("MotionControlNode");
                motionControlNode.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }

            if (_cData != null)
            {
                xmlTextWriter.WriteStartElement("ControllerData");
                _cData.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }

            foreach (AxisData axisData in AxesData)
            {
                xmlTextWriter.WriteStartElement("AxisData");
                axisData.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }

            foreach (AxisGroupData axisGroupData in AxesGroupData)
            {
                xmlTextWriter.WriteStartElement("AxisGroupData");
                axisGroupData.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }

            bool writeOpcuaServerData = false;
            bool writeOpcuaClientData = false;
            if (_cData != null)
            {
                var cData = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(_cData.CtrlType, false);
                if (cData != null)
                {
                    // OPC UA sections are written only when the controller type offers an OPC UA
                    // server and the matching in-use flag is set; without controller data neither
                    // is written.
                    writeOpcuaServerData = cData.OPCUAServer && OPCUAServerData.IsInUseServer;
                    writeOpcuaClientData = cData.OPCUAServer && OPCUAServerData.IsInUseClient;
                }
            }

            if (writeOpcuaServerData)
            {
                xmlTextWriter.WriteStartElement("OPCUAServerData");
                OPCUAServerData.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }

            if (writeOpcuaClientData)
            {
                xmlTextWriter.WriteStartElement("OPCUAClientData");
                // The client section writes the same OPCUAServerData object as the server section,
                // under a different element name.
                OPCUAServerData.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }

            // Unknown elements collected during loading, including "MC-Global" axis groups, are
            // appended last.
            unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }

        /// <summary>
        /// Configuration name; together with ProjectName it identifies the project configuration
        /// and it is copied to publishers and subscribers on load.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Set only in the constructors and excluded from XML serialization.
        /// </summary>
        [XmlIgnore]
        public string ProjectName { get; }

        /// <summary>
        /// The element names on these lists match those used by SaveToXml and LoadFromXml.
        /// </summary>
        [XmlElement(ElementName = "HwNode")]
        public List<HardwareNode> ArrHardwareNodes { get; set; }
        
        [XmlElement(ElementName = "NoHostNode")]
        public List<HardwareNode> ArrNoHostNodes { get; set; }

        [XmlElement(ElementName = "TrashBinNode")]
        public List<HardwareNode> ArrTrashBinNodes { get; set; }

        [XmlElement(ElementName = "MotionControlNode")]
        public List<HardwareNode> ArrMotionControlNodes { get; set; }

        /// <summary>
        /// Excluded from XML serialization and not written by SaveToXml, so its contents do not
        /// survive a save and load through this class.
        /// </summary>
        [XmlIgnore]
        public List<HardwareNode> ArrAxisGroupNodes { get; set; }

        /// <summary>
        /// Setting controller data also keeps the OPC UA server name in step with the controller
        /// type.
        /// </summary>
        [XmlElement(typeof(ControllerData), ElementName = "ControllerData")]
        public ControllerData CData {
            get
            {
                return _cData;
            }
            set
            {
                // Records whether the server name still equals the old controller type's display
                // name before _cData is replaced. Old type "A" with server name "A" and new type
                // "B" yields default and server name "B"; a custom server name is left alone.
                var csve = _cData?.ControllerType != null && Equals(_cData.ControllerType.DisplayName, this.OPCUAServerData.ServerName);

                _cData = value;

                // With no controller or no type, only the default name is cleared; the current
                // server name stays unchanged.
                if (_cData?.ControllerType == null)
                {
                    this.OPCUAServerData.DefaultServerName = string.Empty;
                    return;
                }
                this.OPCUAServerData.DefaultServerName = _cData.ControllerType.DisplayName;

                if (csve)
                    this.OPCUAServerData.ServerName = this.OPCUAServerData.DefaultServerName;

            }
        }

        [XmlElement(typeof(AxisData), ElementName = "AxisData")]
        public List<AxisData> AxesData { get; set; }

        [XmlElement(typeof(AxisGroupData), ElementName = "AxisGroupData")]
        public List<AxisGroupData> AxesGroupData { get; set; }


        /// <summary>
        /// Holds both the server and the client settings, including the two in-use flags read by
        /// the properties below.
        /// </summary>
        public OPCUAServerData OPCUAServerData { get; set; }

        [XmlIgnore]
        public bool IsOpcuaServerInUse => this.OPCUAServerData.IsInUseServer;

        [XmlIgnore]
        public bool IsOpcuaClientInUse => this.OPCUAServerData.IsInUseClient;

        /// <summary>
        /// Get-only and assigned in the constructors; it is not written by SaveToXml.
        /// </summary>
        public List<HardwareNode> ArrMultipleAxesNodes { get; }

        /// <summary>
        /// Created lazily by CreateJSController and cleared in the copy constructor.
        /// </summary>
        public Interop.MyJSController JsController { get; set; }

        /// <summary>
        /// Names collected during a recording batch; see StartRecordingUserNames.
        /// </summary>
        private List<string> ArrRecordedUserNames { get; }

        /// <summary>
        /// True between StartRecordingUserNames and EndRecordingUserNames.
        /// </summary>
        private bool RecordUserNames { get; set; }

        public delegate void OnHardwareConfigChanged(object sender, EventArgsHardwareConfigurationChanged eventArgs);

        /// <summary>
        /// Created in each constructor with this configuration; it has a private setter and is not
        /// serialized.
        /// </summary>
        [XmlIgnore]
        public IUserSession UserSession { get; private set; }
        [XmlIgnore]
        public bool IsUnavailable { get; set; }


        #region IHardwareConfiguration Members
        /// <summary>
        /// Exposes the controller data through the interface; null while no controller data is set.
        /// </summary>
        [XmlIgnore]
        public IController Controller
        {
            get
            {
                return CData;
            }
        }

        /// <summary>
        /// Recomputed from the root nodes on every access.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<IBusNode> BusNodes
        {
            get
            {
                return HardwareTreeHelper.GetBusNodes(this, ArrHardwareNodes);
            }
        }

        /// <summary>
        /// Recomputed from the root nodes on every access, so methods that read it repeatedly
        /// rebuild the structure each time.
        /// </summary>
        [XmlIgnore]
        public IMainController MainController
        {
            get
            {
                return HardwareTreeHelper.GetHardwareStructure(this, ArrHardwareNodes);
            }
        }

        /// <summary>
        /// Gets a list of dummy and real axes.  
        /// </summary>
        /// <returns>list of dummy and real axes</returns>
        public List<IAxis> GetAxisList()
        {
            // Returns a new list on each call; every AxisData must be castable to IAxis or Cast
            // throws InvalidCastException while ToList runs.
            return AxesData.Cast<IAxis>().ToList();
        }

        /// <summary>
        /// Gets a list of valid axes.
        /// </summary>
        /// <returns>list of valid axes</returns>
        public List<IAxis> GetValidAxesList()
        {
            // Keeps only axes whose Verified flag is set.
            return GetAxisList().Where(a => a.Verified).ToList();
        }

        /// <summary>
        /// Gets an axis with the certain name.
        /// </summary>
        /// <param name="axisName">name of the axis</param>
        /// <returns>an axis</returns>
        public IAxis GetAxisByName(string axisName)
        {
            // Ignores case using invariant culture rules, unlike FindAxis, which matches
            // case-sensitively.
            return GetAxisList().FirstOrDefault(axisData => axisData.Name.Equals(axisName, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Gets the list of axis groups.
        /// </summary>
        /// <returns>the list of axis groups</returns>
        public List<IAxisGroup> GetAxisGroupList()
        {
            return AxesGroupData.Cast<IAxisGroup>().ToList();
        }
        /// <summary>
        /// Gets an axis group with the certain name.
        /// </summary>
        /// <param name="axisGroupName">name of the axis group</param>
        /// <returns>an axis group</returns>
        public IAxisGroup GetAxisGroupByName(string axisGroupName)
        {
            // string.Equals here is ordinal and case-sensitive.
            return AxesGroupData.FirstOrDefault(axisGroupData => axisGroupData.Name.Equals(axisGroupName));
        }

        /// <summary>
        /// Gets a value to determine if the certain axis is masked as "OEM-Axis".
        /// </summary>
        /// <param name="axisName">axis name</param>
        /// <returns>true if the certain axis is an "OEM-Axis" otherwise false</returns>
        public bool IsOemAxis(string axisName)
        {
            // Only for controllers with the MocoV2 interpreter language; the axis counts as OEM
            // when it is a direct child key of a root named "OEM" that has controller data.
            // Controller must be set, since its type is read.
            bool result=false;
            if (Controller.ControllerType.InterpreterLanguage == InterpreterLanguage.MocoV2)
            {
                result = ArrHardwareNodes.Where(node=>node.Name.Equals("OEM") && node.CData!=null).ToList().
                    SelectMany(node=>node.ArrChildNodes).Any(child=>child.Key.Equals(axisName));
            }
            return result;
        }
        
        /// <summary>
        /// Gets a list of JX3-modules with osci function  
        /// </summary>
        /// <returns>list of JX3-modules with osci function</returns>
        public List<IJetModule> GetOsciEnabledJx3ModuleList() 
        {
            // Looks at the children of each root. Modules directly under a root are added without
            // a CanOsci check. Modules under a Jx3Bus are added only if their hardware definition
            // allows osci, and they carry the bus node's UID rather than their own. EtherCAT
            // sub-modules under BnEc slaves are added when osci-capable and keep their own UID.
            var result = new List<IJetModule>();

            foreach (var node in ArrHardwareNodes) 
            {
                foreach (var hwNode in node.ArrChildNodes)
                {
                    if (hwNode.Is.Jx3Module)
                    {
                        result.Add(new JetModule(hwNode.UserName, hwNode.Name, hwNode.Name, hwNode.UID));
                        continue;
                    }

                    if (hwNode.Is.Jx3Bus)
                    {
                        foreach (var instanceNode in hwNode.ArrChildNodes)
                        {
                            if (instanceNode.Is.Jx3Module)
                            {
                                var module = ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByID(instanceNode.ID);
                                if((null != module) && module.CanOsci)
                                    result.Add(new JetModule(instanceNode.UserName, instanceNode.Name, instanceNode.Name, hwNode.UID));
                            }
                        }
                        continue;
                    }

                    if (hwNode.Is.EtherCATMaster)
                    {
                        foreach (var ecatSlave in hwNode.ArrChildNodes)
                        {
                            if (ecatSlave.Is.BnEc)
                            {
                                foreach (var ecatSub in ecatSlave.ArrChildNodes)
                                {
                                    var module = ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByID(ecatSub.ID);
                                    if ((null != module) && module.CanOsci)
                                        result.Add(new JetModule(ecatSub.UserName, ecatSub.Name, ecatSub.Name, ecatSub.UID));
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Gets a list of JX3-modules  
        /// </summary>
        /// <returns>list of JX3-modules</returns>
        public List<IJX3Module> GetJx3ModuleList()
        {
            // Same walk as the osci list without the CanOsci check; modules under a Jx3Bus need an
            // IOModuleNr above 0 and take the bus node's UID, while every EtherCAT sub-module is
            // included with its own UID.
            var result = new List<IJX3Module>();

            foreach (var node in ArrHardwareNodes)
            {
                foreach (var hwNode in node.ArrChildNodes)
                {
                    if (hwNode.Is.Jx3Module)
                    {
                        result.Add(new JX3Module(hwNode.UserName, hwNode.Name, hwNode.Name, hwNode.UID, hwNode.IOModuleNr));
                        continue;
                    }

                    if (hwNode.Is.Jx3Bus)
                    {
                        foreach (var instanceNode in hwNode.ArrChildNodes)
                        {
                            if (instanceNode.Is.Jx3Module && (instanceNode.IOModuleNr > 0))
                            {
                                result.Add(new JX3Module(instanceNode.UserName, instanceNode.Name, instanceNode.Name, hwNode.UID, instanceNode.IOModuleNr));
                            }
                        }
                        continue;
                    }
                    
                    if (hwNode.Is.EtherCATMaster)
                    {
                        foreach ( var ecatSlave in hwNode.ArrChildNodes)
                        {
                            if (ecatSlave.Is.BnEc)
                            {
                                foreach ( var ecatSub in ecatSlave.ArrChildNodes)
                                {
                                    result.Add(new JX3Module(ecatSub.UserName, ecatSub.Name, ecatSub.Name, ecatSub.UID, ecatSub.IOModuleNr));
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Gets a list of JX3-nodes
        /// </summary>
        /// <returns>list of JX3-nodes</returns>
        public List<HardwareNode> GetJx3NodeList()
        {
            // Returns the nodes themselves for direct modules and for bus modules with an
            // IOModuleNr above 0; the EtherCAT branch of the other two lists is not covered here.
            var result = new List<HardwareNode>();

            foreach (var node in ArrHardwareNodes)
            {
                foreach (var hwNode in node.ArrChildNodes)
                {
                    if (hwNode.Is.Jx3Module)
                    {
                        result.Add(hwNode);
                        continue;
                    }

                    if (hwNode.Is.Jx3Bus)
                    {
                        foreach (var instanceNode in hwNode.ArrChildNodes)
                        {
                            if (instanceNode.Is.Jx3Module && instanceNode.IOModuleNr>0)
                                result.Add(instanceNode);
                        }
                        continue;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Appends to the caller's list through each root's own recursive search.
        /// </summary>
        public void GetIncompleteGenericEtherCATDevices( List<IJetModule> listGenericEtherCATDevices)
        {
            foreach (var node in ArrHardwareNodes)
            {
                node.GetIncompleteGenericEtherCATDevices( listGenericEtherCATDevices);
            }
        }

        /// <summary>
        /// For every node with a valid EtherCAT configuration and a positive previous-port station
        /// address, the address is rebuilt from the node whose UID was stored: its SlaveModuleNr
        /// plus the stored offset, so 5 and offset 1 give 6. When that node no longer exists, the
        /// link is reset to -1, UID 0 and an empty port name, so later passes skip the node.
        /// </summary>
        public void ComputeECATPreviousPortStationAddressesFromHardwareNodeUids()
        {
            ModifyChildrenByDelegate((hwConfig, hwNode) =>
            {
                if (hwNode.EtherCATConfig.IsValid() && hwNode.EtherCATConfig.PreviousPortStationAddr > 0)
                {
                    var previousNode = hwConfig.FindChildByDelegate(hwNode2 => hwNode2.EtherCATConfig.IsValid()
                                                                            && hwNode2.UID == hwNode.EtherCATConfig.PreviousPortHardwareNodeUid);
                    if (previousNode != null)
                    {
                        hwNode.EtherCATConfig.PreviousPortStationAddr = previousNode.SlaveModuleNr + hwNode.EtherCATConfig.PreviousPortStationAddrOffset;
                    }
                    else
                    {
                        hwNode.EtherCATConfig.PreviousPortStationAddr = -1;
                        hwNode.EtherCATConfig.PreviousPortHardwareNodeUid = 0;
                        hwNode.EtherCATConfig.PreviousPort = string.Empty;
                    }
                }
            });
        }

        /// <summary>
        /// Gets the global node number specified for a certain axis or module.
        /// </summary>
        /// <param name="axis">axis</param>
        /// <returns> the global node number specified for a certain axis or module</returns>
        public int GetGlobalNodeNumber(IAxis axis)
        {
            // Only Ethernet axes have a global node number: the root whose key equals the axis
            // name supplies its BusNodeID. A value that does not parse is traced and the search
            // goes on, and 0 is returned when no root gives a number.
            int nodeNumber = 0;
            if (axis != null)
            {
                if (axis.IsEthernetAxis)
                {
                    string moduleName = axis.Name;
                                    
                    foreach(var hwNode in ArrHardwareNodes)
                    {
                        if (hwNode.Key != null && hwNode.Key.Equals(moduleName))
                        {
                            if (int.TryParse(hwNode.BusNodeID, out nodeNumber))
                            {
                                break;
                            }
                            Trace.TraceError("Unexpected BusNodeID '{0}' for Ethernet axis '{1}'", hwNode.BusNodeID, moduleName);
                        }
                    }

                }
            }

            return nodeNumber;
        }

        /// <summary>
        /// Finds nodes by user name and reads the bus node ID of the parent returned by
        /// FindParentFromChild; 0 is returned for an empty name or when nothing parses.
        /// </summary>
        public int GetGlobalNodeNumber(string moduleName)
        {
            int nodeNumber = 0;
            if(!string.IsNullOrEmpty(moduleName))
            {
                foreach( var hwNode in GetAllHardwareNodes())
                {
                    if (hwNode.UserName != null && hwNode.UserName.Equals(moduleName))
                    {
                        var ppNodesList = new List<HardwareNode>();
                        var ppNode = FindParentFromChild(hwNode, ppNodesList);
                        if (int.TryParse(ppNode.BusNodeID, out nodeNumber))
                        {
                            break;
                        }
                        Trace.TraceError("Unexpected BusNodeID '{0}' for module '{1}'", hwNode.BusNodeID, moduleName);
                    }
                }
            }
            return nodeNumber;
        }

        /// <summary>
        /// Returns the UID of the first node in tree order whose user name matches exactly, or -1.
        /// </summary>
        public int GetUidFromUserName(string userName)
        {
            foreach (var hwNode in GetAllHardwareNodes())
            {
                if (hwNode.UserName != null && hwNode.UserName.Equals(userName))
                {
                    return hwNode.UID;
                }
            }

            return -1;
        }

        /// <summary>
        /// Sets the value of a node´s property.
        /// </summary>
        /// <param name="uid">an uid of a node</param>
        /// <param name="property">the property</param>
        /// <param name="value">value for the property</param>
        /// <returns>the old value of the property</returns>
        public object SetBusNodeData(int uid, string property, object value)
        {
            // Changes the IP address or the global node number of a bus node found by
            // FindBusNodeWithUid. For "IpAddress" the target is, in order, the node's own
            // controller data, the Ethernet axis keyed by the node, or the configuration's
            // controller data when the node is the first child of the first root. A change is
            // notified only when the value differs. Only "GNN" returns the previous value; other
            // properties return a fresh object.
            var oldValue = new object();

            HardwareNode hwNode = FindBusNodeWithUid(uid);

            if (hwNode == null)
            {
                // Without a matching bus node nothing is changed and the fresh object is returned.
                return oldValue;
            }

            switch (property)
            {
                case "IpAddress":

                    if (hwNode.CData != null)
                    {
                        if (!Equals(hwNode.CData.EthernetIPAddress, value as string))
                        {
                            hwNode.CData.EthernetIPAddress = value as string;

                            NotifyIpAddressChanged(uid, value as string);
                        }
                        break;
                    }

                    if (!string.IsNullOrEmpty(hwNode.Key))
                    {
                        AxisData axis = FindAxis(hwNode.Key);
                        if (axis != null && axis.Ethernet && !Equals(axis.IPAddress, value as string))
                        {
                            axis.IPAddress = value as string;
                            NotifyIpAddressChanged(uid, value as string);
                        }
                        break;
                    }

                    if (ArrHardwareNodes[0].GetChildAt(0).UID == uid)
                    {
                        _cData.EthernetIPAddress = value as string;
                        NotifyIpAddressChanged(uid, value as string);
                    }
                    break;

                case "GNN":

                    oldValue = hwNode.BusNodeID;

                    // Unparsable old or new values become 0; a real change is stored as three
                    // digits, so 7 becomes "007", and then notified.
                    int.TryParse(hwNode.BusNodeID, out var nodeID);
                    int.TryParse(value.ToString(), out var gnn);
                    if (nodeID != gnn)
                    {
                        hwNode.BusNodeID = gnn.ToString("000");
                        NotifyGNNChanged(uid, gnn);
                    }

                    break;
            }

            return oldValue;
        }

        /// <summary>
        /// Raises the internal event, not the external one; SetBusNodeData uses this after changing
        /// a node.
        /// </summary>
        public void NotifyGNNChanged(int nodeID, int gnn)
        {
            NotifyHardwareConfigChanged("GNN", gnn, nodeID);
        }

        /// <summary>
        /// Besides raising the internal event, this makes the configuration identified by
        /// ProjectName and Name the active project configuration.
        /// </summary>
        public void NotifyIpAddressChanged(int nodeID, string ipAddress)
        {
            NotifyHardwareConfigChanged("IpAddress", ipAddress, nodeID);
            //remember the active project name
            ProjectService.ActiveProjectConfig = new Solnolia.Common.Workspace.ProjectConfig(ProjectName, this.Name);
        }

        /// <summary>
        /// The External methods send a fixed property key, the new value and the node UID to
        /// HardwareConfigChangedExternal only.
        /// </summary>
        public void NotifyGNNChangedExternal(int nodeID, int gnn)
         {
            NotifyHardwareConfigChangedExternal("GNN", gnn, nodeID);
            }
        public void NotifyENNChangedExternal(int nodeID, int enn)
        {
            NotifyHardwareConfigChangedExternal("ENN", enn, nodeID);
        }
        public void NotifyIpAddressChangedExternal(int nodeID, string ipAddress)
        {
            NotifyHardwareConfigChangedExternal("IpAddress", ipAddress, nodeID);
        }
        public void NotifyEthernetTypeChangedExternal(int nodeID, int ethernetType)
        {
            // The numeric Ethernet type is sent as its display name, or as an empty string when
            // ControllerType does not know the code.
            ControllerType ethernetTypeNiceName = ControllerType.Get(ethernetType);
            string value = "";
            if (ethernetTypeNiceName != null)
            {
                value = ethernetTypeNiceName.DisplayName;
            }
            NotifyHardwareConfigChangedExternal("EthernetType", value, nodeID);
        }
        public void NotifyNodeNameChangedExternal(int nodeID, string axisName)
        {
            NotifyHardwareConfigChangedExternal("AxisName", axisName, nodeID);
        }
        public void NotifyAxisTypeChangedExternal(int nodeID, string axisType)
        {
            NotifyHardwareConfigChangedExternal("AxisType", axisType, nodeID);
        }
        public void NotifyAxisMechanicalDesignChangedExternal(int nodeID, string mechanicalDesign)
        {
            NotifyHardwareConfigChangedExternal("AxisMechanicalDesign", mechanicalDesign, nodeID);
        }
        public void NotifyOsVersionChangedExternal(int nodeID, string version)
        {
            NotifyHardwareConfigChangedExternal("OsVersion", version, nodeID);
        }
        public void NotifyAxisReferencedObjectNumberChangedExternal(int nodeID, int referencedObjectNumber)
        {
            NotifyHardwareConfigChangedExternal("ReferencedObjectNumber", referencedObjectNumber, nodeID);
        }

        /// <summary>
        /// Raised by NotifyGNNChanged and NotifyIpAddressChanged, which SetBusNodeData calls after
        /// it has changed a value.
        /// </summary>
        internal event OnHardwareConfigChanged HardwareConfigChanged;
        /// <summary>
        /// Raised by the External notifications and by node added, deleted and dropped
        /// notifications; without subscribers nothing happens.
        /// </summary>
        internal event OnHardwareConfigChanged HardwareConfigChangedExternal;

        private void NotifyHardwareConfigChanged(string what, object value, int nodeUID)
        {
            HardwareConfigChanged?.Invoke(this, new EventArgsHardwareConfigurationChanged(what, value, nodeUID));
        }

        private void NotifyHardwareConfigChangedExternal(string what, object value, int nodeUID)
        {
            HardwareConfigChangedExternal?.Invoke(this, new EventArgsHardwareConfigurationChanged(what, value, nodeUID));
        }


        public void CheckConsistency()
        {
            foreach (var axis in AxesData)
            {
                var n = FindHardwareNodeWithUid(axis.Uid);
            }

            foreach (var axesGroup in AxesGroupData)
            {
                var n = FindHardwareNodeWithUid(axesGroup.Uid);
            }
        }

        /// <summary>
        /// Plain data holder returned by GetModulesById and used by GetConnectiveModuleByUid;
        /// without the optional arguments IsBusNode is false and StationAddress is -1.
        /// </summary>
        private class ModuleImpl : IModuleEx
        {
            public ModuleImpl(string productName, string userName, int moduleCode, uint moduleGroup, int uid, string osVersion, BusType busType, int deviceId, bool isBusNode = false, int stationAddress = -1)
            {
                ProductName = productName;
                UserName = userName;
                OsVersion = osVersion;
                ModuleCode = moduleCode;
                ModuleGroup = moduleGroup;
                Uid = uid;
                this.BusType = busType;
                DeviceId = deviceId;
                IsBusNode = isBusNode;
                StationAddress = stationAddress;
            }

            public string ProductName { get; set; }
            public string UserName { get; set; }
            public string OsVersion { get; set; }
            public int ModuleCode { get; set; }
            public uint ModuleGroup { get; set; }
            public int Uid { get; set; }
            public BusType BusType { get; set; }
            public int DeviceId { get; set; }
            public bool IsBusNode { get; set; }
            public int StationAddress { get; set; }
        }

        /// <summary>
        /// Result holder of GetConnectiveModuleByUid; properties that the method does not set stay
        /// null.
        /// </summary>
        private class ConnectiveModuleImpl : IConnectiveModule
        {
            public IModule Module { get; set; }
            public IAxis Axis { get; set; }

            public JetConnectionParam ConnectionParam { get; set; }

            public IExtensionInfo ExtensionInfo { get; set; }
        }
        #endregion
    }
}
