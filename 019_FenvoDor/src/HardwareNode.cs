/*
 * Models one node of a hardware configuration tree: each HardwareNode owns its ordered child nodes
 * together with that module's EtherCAT, CANopen, EthernetIPAdapter and ProfinetDevice
 * configurations, setup rows, publisher and subscriber lists and safety axis names. Searches,
 * collectors and updates walk ArrChildNodes recursively, and structural edits raise
 * PropertyChanged so bindings can refresh. SaveToXml and LoadFromXml use matching element names
 * and pass unrecognised elements through an UnknownNodesHandler so they survive a round trip.
 * Setting ID consults the registered IHardwareService, LoadESIFileInformation fills PDO, slot and
 * port data from ESI files, and the port methods link nodes by EtherCAT station address.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.EtherCAT.General.ModulType;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Workspace;
using FenvoDor.Interfaces;
using Solnolia.Common;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using Solnolia.Common.DataTypes.Serialization;

namespace FenvoDor
{
    /// <summary>
    /// Serializable node type whose DebuggerDisplay shows ID, Name, DeviceID and ModuleID. Change
    /// notification comes only from setters and tree methods that call NotifyPropertyChanged, so
    /// plain auto-properties such as Name or UserName change without raising PropertyChanged.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("ID: {ID}, Name: {Name}, DeviceId: {DeviceID}, ModuleID: {ModuleID}")]
    public class HardwareNode : IHardwareNode, INotifyPropertyChanged
    {
        #region Constants / Fields / Events

        /// <summary>
        /// Process-wide counter that hands out UIDs: both constructors copy its current value and
        /// then increment it, so the first node created gets UID 1, the next 2, and so on. It is
        /// never persisted, so UIDs only identify nodes within one run.
        /// </summary>
        private static int _instance = 1;

        private string _key;
        /// <summary>
        /// Backing field for ID; assigning through the ID property instead also refreshes the
        /// EtherCAT identity and the CANopen role.
        /// </summary>
        private string _strID;

        private int _deviceId;
        /// <summary>
        /// Backing field for ModuleID, which is XmlIgnore and not written by SaveToXml, so its
        /// value lives only in memory.
        /// </summary>
        private int _moduleId;
        /// <summary>
        /// These three numbers use -1 as "not set": the constructor initialises them to -1 and
        /// SaveToXml omits any that are still -1.
        /// </summary>
        private int _nSlaveModuleNr;
        private int _nSlaveModuleIndex;
        private int _nIOModuleNr;

        /// <summary>
        /// Raised by NotifyPropertyChanged with the property name; tree edits report the name
        /// ArrChildNodes rather than a per-child change.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Construction

        /// <summary>
        /// Creates an empty node with fresh collections and configuration objects, so no
        /// collection, EtherCAT or CANopen configuration property is null afterwards; CData,
        /// EthernetIPAdapterConfig and ProfinetDeviceConfig stay null until assigned or loaded.
        /// </summary>
        public HardwareNode()
        {
            ArrChildNodes = new List<HardwareNode>();
            ArrSetupRows = new List<SetupRow>();
            UserDefinedSetupRows = new UserDefinedSetupRows();
            PubList = new List<Publisher>();
            SubList = new List<Subscriber>();
            ListRegisterDefaults = new RegisterDefaults();
            EtherCATConfig = new EtherCATConfiguration();
            CANopenMasterConfig = new CANopenMasterConfiguration();
            CANopenSlaveConfig = new CANopenSlaveConfiguration();
            MultipleAxisParameters = new MultipleAxisParameters();
            SafetyAxesList = new List<string>();
            _nSlaveModuleNr = -1;
            _nSlaveModuleIndex = -1;
            _nIOModuleNr = -1;
            // Goes through the DeviceID setter: the backing field starts at 0, so this counts as a
            // change and raises PropertyChanged, though no handler can be attached yet. -1 means
            // no device ID, which CollectUsedDeviceIDs and SaveToXml both skip.
            DeviceID = -1;
            // Takes the next UID from the shared counter.
            UID = _instance++;
            CannotBeChildAxis = false;
        }

        /// <summary>
        /// Builds a deep copy of sourceNode and, recursively, of its whole subtree: every child,
        /// setup row, publisher, subscriber and configuration object is cloned through its own copy
        /// constructor, and the safety axis names are copied into a new list. The copy receives its
        /// own new UID from the shared counter.
        /// </summary>
        public HardwareNode(HardwareNode sourceNode)
        {
            // The CANopen configurations are copied before ID is assigned because the ID setter
            // may overwrite their CANNumber, vendor data and HasValues/HasCANopenConfig flags from
            // the hardware service; values the setter changes take precedence over the copied
            // ones.
            CANopenMasterConfig = new CANopenMasterConfiguration(sourceNode.CANopenMasterConfig);
            CANopenSlaveConfig = new CANopenSlaveConfiguration(sourceNode.CANopenSlaveConfig);
            // At this point EtherCATConfig is still null, so the UpdateEtherCATInfo call inside
            // the ID setter returns early and the EtherCAT identity copied a few lines below is
            // kept.
            ID = sourceNode.ID;
            Name = sourceNode.Name;
            UserName = sourceNode.UserName;
            Key = sourceNode.Key;
            EtherCATConfig = new EtherCATConfiguration(sourceNode.EtherCATConfig);
            ArrChildNodes = new List<HardwareNode>();
            // Each child is cloned with this same constructor, so the recursion copies the entire
            // subtree and gives every copied node a fresh UID.
            foreach (HardwareNode hwNode in sourceNode.ArrChildNodes.Select(hwNode => new HardwareNode(hwNode)))
            {
                ArrChildNodes.Add(hwNode);
            }
            ArrSetupRows = new List<SetupRow>();
            foreach (SetupRow sRow in sourceNode.ArrSetupRows.Select(sRow => new SetupRow(sRow)))
            {
                ArrSetupRows.Add(sRow);
            }
            // Optional configurations are cloned only when the source has one; otherwise they stay
            // null as in a new node.
            if (sourceNode.CData != null)
            {
                CData = new ControllerData(sourceNode.CData);
            }
            if (sourceNode.EthernetIPAdapterConfig != null)
            {
                EthernetIPAdapterConfig = new EthernetIPAdapterConfiguration(sourceNode.EthernetIPAdapterConfig);
            }
            if (sourceNode.ProfinetDeviceConfig != null)
            {
                ProfinetDeviceConfig = new ProfinetDeviceConfiguration(sourceNode.ProfinetDeviceConfig);
            }
            UserDefinedSetupRows = new UserDefinedSetupRows();
            foreach (UserDefinedSetupRow row in sourceNode.UserDefinedSetupRows.Select(t => new UserDefinedSetupRow(t)))
            {
                UserDefinedSetupRows.Add(row);
            }
            PubList = new List<Publisher>();
            foreach (Publisher pub in sourceNode.PubList.Select(pub => new Publisher(pub)))
            {
                PubList.Add(pub);
            }
            SubList = new List<Subscriber>();
            foreach (Subscriber sub in sourceNode.SubList.Select(sub => new Subscriber(sub)))
            {
                SubList.Add(sub);
            }
            SafetyAxesList = new List<string>();
            foreach (string strAxis in sourceNode.SafetyAxesList)
            {
                SafetyAxesList.Add(strAxis);
            }
            MultipleAxisParameters = new MultipleAxisParameters(sourceNode.MultipleAxisParameters);
            DeviceID = sourceNode.DeviceID;
            ListRegisterDefaults = new RegisterDefaults(sourceNode.ListRegisterDefaults);
            // SlaveModuleNr is read through the source's getter, which yields -1 whenever the
            // source's MultipleAxisParameters has values; in that case -1 is stored here.
            _nSlaveModuleNr = sourceNode.SlaveModuleNr;
            _nIOModuleNr = sourceNode.IOModuleNr;
            BusNodeID = sourceNode.BusNodeID;
            BusNodeName = sourceNode.BusNodeName;
            Enn = sourceNode.Enn;
            _nSlaveModuleIndex = sourceNode.SlaveModuleIndex;
            CannotBeChildAxis = sourceNode.CannotBeChildAxis;
            VirtualSetup = sourceNode.VirtualSetup;
            ErrorText = sourceNode.ErrorText;

            // A fresh PDO copy of each of the source's RxPdo and then TxPdo entries is appended to
            // this node's EtherCATConfig lists, after the configuration object itself has been
            // copied.
            foreach (PDO rxPDO in sourceNode.EtherCATConfig.RxPdo.Select(rxPDO => new PDO(rxPDO)))
            {
                EtherCATConfig.RxPdo.Add(rxPDO);
            }

            foreach (PDO txPDO in sourceNode.EtherCATConfig.TxPdo.Select(txPDO => new PDO(txPDO)))
            {
                EtherCATConfig.TxPdo.Add(txPDO);
            }

            // Draws a new UID from the shared counter, so copy and source carry different UIDs.
            UID = _instance++;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns every node below this one, lazily: first all direct children in order, then the
        /// descendants of each child in turn. For children A and B where A has a child A1, the
        /// sequence is A, B, A1, so it is not a depth-first pre-order; this node itself is not
        /// included.
        /// </summary>
        public IEnumerable<HardwareNode> GetAllDescendants()
        {
            return ArrChildNodes.Concat(ArrChildNodes.SelectMany(n => n.GetAllDescendants()));
        }

        /// <summary>
        /// Raises PropertyChanged for the given name when at least one handler is attached. Other
        /// nodes' instances call it too (RefreshDeviceIdAndModuleId, AddSafetyAxis), which C#
        /// allows because private access is per type.
        /// </summary>
        private void NotifyPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Acts only for nodes where Is.JX4 holds: copies this node's DeviceID to every direct
        /// child and raises a ModuleID change on each child so bindings re-read it, without
        /// assigning the child's ModuleID. Grandchildren are not visited; for other nodes the
        /// method does nothing.
        /// </summary>
        public void RefreshDeviceIdAndModuleId()
        {
            if (!Is.JX4)
            {
                return;
            }

            foreach (HardwareNode axis in ArrChildNodes)
            {
                axis.DeviceID = DeviceID;
                axis.NotifyPropertyChanged("ModuleID");
            }
        }

        /// <summary>
        /// Adds a new child named strName at nInsertPos through the overload below and then assigns
        /// id, which runs the ID setter's hardware service lookups on the already inserted node.
        /// Unlike that overload, this one raises an ArrChildNodes change.
        /// </summary>
        public HardwareNode AddNode(string id, string strName, int nInsertPos)
        {
            HardwareNode newNode = AddNode(strName, nInsertPos);
            newNode.ID = id;

            NotifyPropertyChanged("ArrChildNodes");

            return newNode;
        }

        /// <summary>
        /// Creates a child with only Name set and places it without raising any notification.
        /// nInsertPos of -1, the default, or any value above the child count appends; a value from
        /// 0 to Count inserts there, so with three children 3 appends and 1 places the new node
        /// second. Other negative values reach List.Insert, which throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public HardwareNode AddNode(string strName, int nInsertPos = -1)
        {
            HardwareNode newNode = new HardwareNode
            {
                Name = strName
            };

            if ((nInsertPos != -1) && (nInsertPos <= ArrChildNodes.Count))
            {
                ArrChildNodes.Insert(nInsertPos, newNode);
            }
            else
            {
                ArrChildNodes.Add(newNode);
            }

            return newNode;
        }

        /// <summary>
        /// Appends an existing node as the last child and notifies; the node is not detached from
        /// any previous parent by this call.
        /// </summary>
        public void AddNode(HardwareNode sourceNode)
        {
            ArrChildNodes.Add(sourceNode);

            NotifyPropertyChanged("ArrChildNodes");
        }

        /// <summary>
        /// Inserts an existing node with no range check of its own: List.Insert accepts 0 to Count
        /// and throws ArgumentOutOfRangeException for anything else.
        /// </summary>
        public void InsertNode(int nInsertPos, HardwareNode sourceNode)
        {
            ArrChildNodes.Insert(nInsertPos, sourceNode);

            NotifyPropertyChanged("ArrChildNodes");
        }

        public int GetChildCount()
        {
            return ArrChildNodes.Count;
        }

        /// <summary>
        /// Direct child by position; an index outside 0 to Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public HardwareNode GetChildAt(int nIndex)
        {
            return ArrChildNodes[nIndex];
        }

        /// <summary>
        /// Searches direct children only and returns the first whose ID equals strID, or null; the
        /// string comparison is ordinal and case-sensitive.
        /// </summary>
        public HardwareNode FindChild(string strID)
        {
            return ArrChildNodes.FirstOrDefault(hwNode => hwNode.ID == strID);
        }

        /*! \brief "finds" the hwNode in the hardware tree which is under this hardware node.
           * \param hwNodeToFind the hardware node for which we want to know, which is the parent hardware node
           * \param cData the controller data of the parent node
           * \param strContID the ID of the parent node (usefull for linking with xml data)
           * \return bool indicates that the hwNodeToFind is a child of the hardware tree under this node
           * \date 19.07.2006
           */
        public bool FindControllerDataWithHardwareNode(HardwareNode hwNodeToFind, ref IControllerData cData,
            ref string strContID)
        {
            // Depth-first search below this node for hwNodeToFind, compared by reference,
            // returning true as soon as it is found; this node itself is not compared. Every child
            // with controller data overwrites cData and strContID as it is visited, before the
            // identity check, so on success they describe the last node carrying CData met in
            // visiting order up to and including the match. On failure they may still have been
            // changed.
            foreach (HardwareNode hwNode in ArrChildNodes)
            {
                if (hwNode.CData != null)
                {
                    cData = hwNode.CData;
                    strContID = hwNode.ID;
                }

                if (hwNode == hwNodeToFind)
                {
                    return true;
                }
                if (hwNode.FindControllerDataWithHardwareNode(hwNodeToFind, ref cData, ref strContID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Pre-order depth-first search of the subtree below this node for the first node whose Key
        /// equals strKey; this node's own Key is not tested. A null strKey matches the first node
        /// whose Key is null.
        /// </summary>
        public HardwareNode FindChildWithKey(string strKey)
        {
            foreach (HardwareNode hwNode in ArrChildNodes)
            {
                if (hwNode.Key == strKey)
                {
                    return hwNode;
                }

                HardwareNode foundHardwareNode = hwNode.FindChildWithKey(strKey);
                if (foundHardwareNode != null)
                {
                    return foundHardwareNode;
                }
            }
            return null;
        }

        /// <summary>
        /// Records the path to hwNode as child indices by appending to listHwNodeIndices. Each
        /// index is pushed before its subtree is searched and popped if the search fails there, so
        /// on success the list ends with the full path, for example [1, 2] for the third child of
        /// the second child, and on failure it is back to its contents on entry. Entries already in
        /// the list stay in front of the path.
        /// </summary>
        public bool FindHardwareNodeRecursive(HardwareNode hwNode, List<int> listHwNodeIndices)
        {
            for (int nIndex = 0; nIndex < ArrChildNodes.Count; nIndex++)
            {
                listHwNodeIndices.Add(nIndex);

                HardwareNode curHwNode = ArrChildNodes[nIndex];
                if (curHwNode == hwNode)
                {
                    return true;
                }
                if (curHwNode.FindHardwareNodeRecursive(hwNode, listHwNodeIndices))
                {
                    return true;
                }

                listHwNodeIndices.RemoveAt(listHwNodeIndices.Count - 1);
            }

            return false;
        }

        /// <summary>
        /// Appends every node below this one to hwNodes in depth-first pre-order, a parent before
        /// its children; this node itself is not added.
        /// </summary>
        public void GetHardwareNodesRecursive(List<HardwareNode> hwNodes)
        {
            foreach (HardwareNode hwNode in ArrChildNodes)
            {
                hwNodes.Add(hwNode);
                hwNode.GetHardwareNodesRecursive(hwNodes);
            }
        }

        /// <summary>
        /// Case-insensitive ordinal search for a UserName, testing this node first and then each
        /// child subtree in order; returns the first match or null. String.Compare treats two nulls
        /// as equal, so a null strUserName finds the first node without a UserName.
        /// </summary>
        public HardwareNode FindHardwareNodeWithUserName(string strUserName)
        {
            if (String.Compare(UserName, strUserName, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return this;
            }
            foreach (HardwareNode hwNode in ArrChildNodes)
            {
                HardwareNode hardwareNode = hwNode.FindHardwareNodeWithUserName(strUserName);
                if (hardwareNode != null)
                {
                    return hardwareNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Sets ErrorText to an empty string on this node and on every node below it.
        /// </summary>
        public void ClearErrorTextInModules()
        {
            ErrorText = string.Empty;
            foreach (var hwChildNode in ArrChildNodes)
            {
                hwChildNode.ClearErrorTextInModules();
            }
        }

        /// <summary>
        /// Resolves an underscore-separated path of child indices, one level per segment: for
        /// "1_0_3" it takes child 1, then its child 0, then that node's child 3. An index at or
        /// beyond a level's child count yields null, and a segment that is not a number makes
        /// Convert.ToInt32 throw FormatException. strAxisKey is consulted only at the last level: a
        /// direct child there with that Key is returned instead of the indexed child, provided the
        /// index itself was in range.
        /// </summary>
        public HardwareNode GetHwNodeFromIndexString(string strHwNodeIndex, string strAxisKey = null)
        {
            int nIndex = strHwNodeIndex.IndexOf("_", StringComparison.Ordinal);
            if (nIndex == -1)
            {
                int nIndexToGet = Convert.ToInt32(strHwNodeIndex);
                if (nIndexToGet < ArrChildNodes.Count)
                {
                    if (!String.IsNullOrEmpty(strAxisKey))
                    {
                        HardwareNode hardwareNode =
                            ArrChildNodes.FirstOrDefault(hwNode => hwNode.Key == strAxisKey);
                        if (hardwareNode != null)
                        {
                            return hardwareNode;
                        }
                    }
                    return ArrChildNodes[nIndexToGet];
                }
            }
            else
            {
                // Splits at the first underscore only: the head is this level's index and the
                // remainder is passed, with strAxisKey, to the chosen child.
                string strNewIndex = strHwNodeIndex.Substring(0, nIndex);
                string strNewHwNodeIndex = strHwNodeIndex.Substring(nIndex + 1);
                int nIndexToGet = Convert.ToInt32(strNewIndex);
                if (nIndexToGet < ArrChildNodes.Count)
                {
                    return ArrChildNodes[nIndexToGet].GetHwNodeFromIndexString(strNewHwNodeIndex, strAxisKey);
                }
            }
            return null;
        }

        /*! \brief finds the parent hardware node in the hardware node tree under the hardwarenode
         * \param hwChildNode the child of hwNode which is to find
         * \param listHwNode a list of hardwarenodes with all found childnodes
         * \return the parent hwNode of hwChildNode
         * \date 17.05.2011
         */
        public HardwareNode FindParentFromChild(HardwareNode hwChildNode, List<HardwareNode> listHwNodes)
        {
            // When this node is the one sought it adds itself to listHwNodes and returns itself.
            // Otherwise the result is the parent of hwChildNode, or null if it is not below this
            // node. On the way back each level appends the child it descended into, deepest first:
            // for this, A, C, target the result is C and the list gains C then A; for a direct
            // child the result is this node and the list is unchanged.
            if (this == hwChildNode)
            {
                listHwNodes.Add(hwChildNode);
                return hwChildNode;
            }

            foreach (HardwareNode hwNode in ArrChildNodes)
            {
                if (hwNode == hwChildNode)
                {
                    return this;
                }

                HardwareNode listHarwareNode = hwNode.FindParentFromChild(hwChildNode, listHwNodes);
                if (listHarwareNode != null)
                {
                    listHwNodes.Add(hwNode);
                    return listHarwareNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Removes hardwareNode, compared by reference, from wherever it sits below this node.
        /// Children are scanned in order; a child that is not the target is searched recursively
        /// before the scan moves on, and a level stops scanning only when the target is one of its
        /// own direct children. The node whose list actually changed raises the ArrChildNodes
        /// notification.
        /// </summary>
        public void DeleteNode(HardwareNode hardwareNode)
        {
            for (int nChild = 0; nChild < ArrChildNodes.Count; nChild++)
            {
                HardwareNode childHwNode = GetChildAt(nChild);
                if (childHwNode == hardwareNode)
                {
                    ArrChildNodes.RemoveAt(nChild);
                    NotifyPropertyChanged("ArrChildNodes");
                    break;
                }
                else
                {
                    childHwNode.DeleteNode(hardwareNode);
                }
            }
        }

        /// <summary>
        /// Removes the first occurrence of strAxisName from this node's SafetyAxesList and from
        /// every descendant's list; List.Remove ignores lists that lack the name.
        /// </summary>
        public void DeleteSafetyAxis(string strAxisName)
        {
            SafetyAxesList.Remove(strAxisName);
            foreach (var hardwareNode in ArrChildNodes)
            {
                hardwareNode.DeleteSafetyAxis(strAxisName);
            }
        }

        /// <summary>
        /// Assigns newPub the lowest free name of the form PubN and, separately, the lowest free
        /// numeric ID, checking against pubs or, when pubs is null, against this node's PubList.
        /// Name and ID can end with different numbers: with one existing publisher named Pub1 whose
        /// ID is "2", the first pass finds Pub1 taken and ID "1" free, the second finds Pub2 free,
        /// giving Pub2 with ID 1.
        /// </summary>
        public void GeneratePublisherName(Publisher newPub, List<Publisher> pubs = null)
        {
            int nCount = 1;

            bool bNameValid = false;
            bool bIdValid = false;

            string strName = "Pub" + nCount.ToString();
            string strID = nCount.ToString(CultureInfo.InvariantCulture);
            // Each pass checks only the part not yet settled and then bumps the shared counter; a
            // part found free stays fixed while the other moves on to the next number.
            while (!bNameValid || !bIdValid)
            {
                bool bSameName = false;
                bool bSameID = false;
                foreach (Publisher pub in pubs ?? PubList)
                {
                    if (!bNameValid && pub.Name == strName)
                    {
                        bSameName = true;
                    }
                    if (!bIdValid && pub.ID == strID)
                    {
                        bSameID = true;
                    }
                }

                nCount++;
                if (!bSameName)
                {
                    bNameValid = true;
                }
                else
                {
                    strName = "Pub" + nCount.ToString();
                }

                if (!bSameID)
                {
                    bIdValid = true;
                }
                else
                {
                    strID = nCount.ToString(CultureInfo.InvariantCulture);
                }
            }

            newPub.Name = strName;
            newPub.ID = strID;
        }

        /// <summary>
        /// Counts the variables GeneratePubStatusAndCommandData produces by generating them into a
        /// throwaway list: 6 status plus 4 commands gives 10, or 6 plus 2 gives 8 when bIsComModule
        /// is true.
        /// </summary>
        public static int GetPubStatusAndCommandDataCount(bool bIsComModule)
        {
            List<PublisherVariable> pubVars = new List<PublisherVariable>();
            GeneratePubStatusAndCommandData(pubVars, bIsComModule);

            return pubVars.Count;
        }

        /// <summary>
        /// Appends the fixed publisher variables to listPubVars, status block first and command
        /// block second; the list is not cleared, so existing entries stay ahead of them.
        /// </summary>
        public static void GeneratePubStatusAndCommandData(List<PublisherVariable> listPubVars, bool bIsComModule)
        {
            GeneratePubStatusData(listPubVars);
            GeneratePubCommandData(listPubVars, bIsComModule);
        }

        /// <summary>
        /// Appends six regINT status variables with fixed names and register addresses, in this
        /// order and independent of any node state.
        /// </summary>
        private static void GeneratePubStatusData(List<PublisherVariable> listPubVars)
        {
            PublisherVariable pubVar1 = new PublisherVariable()
            {
                Name = "ErrorRegister",
                DataType = "regINT",
                Address = 200008
            };

            PublisherVariable pubVar2 = new PublisherVariable()
            {
                Name = "ExtendedErrorRegister",
                DataType = "regINT",
                Address = 200009
            };

            PublisherVariable pubVar3 = new PublisherVariable()
            {
                Name = "ExtendedErrorRegister2",
                DataType = "regINT",
                Address = 200010
            };

            PublisherVariable pubVar4 = new PublisherVariable()
            {
                Name = "JetSyncStatus",
                DataType = "regINT",
                Address = 240010
            };

            PublisherVariable pubVar5 = new PublisherVariable()
            {
                Name = "SubscriberStatus",
                DataType = "regINT",
                Address = 250000
            };

            PublisherVariable pubVar6 = new PublisherVariable()
            {
                Name = "LastSubscriberErrorNumber",
                DataType = "regINT",
                Address = 250002
            };

            listPubVars.Add(pubVar1);
            listPubVars.Add(pubVar2);
            listPubVars.Add(pubVar3);
            listPubVars.Add(pubVar4);
            listPubVars.Add(pubVar5);
            listPubVars.Add(pubVar6);
        }

        /// <summary>
        /// Appends the command block: Command1 to Command4 at consecutive addresses when
        /// bIsComModule is false, or the two variables HCOMXStatus and PROFINETStatus when it is
        /// true. The two locals declared first hold the first two variables in either branch.
        /// </summary>
        private static void GeneratePubCommandData(List<PublisherVariable> listPubVars, bool bIsComModule)
        {
            PublisherVariable pubVarHCOMXStatus, pubVarPROFINETStatus;
            if (!bIsComModule)
            {
                pubVarHCOMXStatus = new PublisherVariable()
                {
                    Name = "Command1",
                    DataType = "regINT",
                    Address = 399000
                };

                pubVarPROFINETStatus = new PublisherVariable()
                {
                    Name = "Command2",
                    DataType = "regINT",
                    Address = 399001
                };

                PublisherVariable pubVar3 = new PublisherVariable()
                {
                    Name = "Command3",
                    DataType = "regINT",
                    Address = 399002
                };

                PublisherVariable pubVar4 = new PublisherVariable()
                {
                    Name = "Command4",
                    DataType = "regINT",
                    Address = 399003
                };

                listPubVars.Add(pubVarHCOMXStatus);
                listPubVars.Add(pubVarPROFINETStatus);
                listPubVars.Add(pubVar3);
                listPubVars.Add(pubVar4);
            }
            else
            {
                pubVarHCOMXStatus = new PublisherVariable()
                {
                    Name = "HCOMXStatus",
                    DataType = "regINT",
                    Address = 300000010
                };

                pubVarPROFINETStatus = new PublisherVariable()
                {
                    Name = "PROFINETStatus",
                    DataType = "regINT",
                    Address = 300200010
                };

                listPubVars.Add(pubVarHCOMXStatus);
                listPubVars.Add(pubVarPROFINETStatus);
            }
        }

        /// <summary>
        /// Counts subscriber variables the same way as the publisher count: 10 without
        /// bIsComModule, 8 with it. strPubHostId must be numeric because the addresses are computed
        /// from it.
        /// </summary>
        public static int GetSubStatusAndCommandDataCount(string strPubHostId, bool bIsComModule)
        {
            List<SubscriberVariable> subVars = new List<SubscriberVariable>();
            GenerateSubStatusAndCommandData(strPubHostId, subVars, bIsComModule);

            return subVars.Count;
        }

        /// <summary>
        /// Appends the subscriber counterpart of the publisher variables for the publisher host
        /// with numeric ID strPubHostId: six status variables, then the command block, each marked
        /// Active.
        /// </summary>
        public static void GenerateSubStatusAndCommandData(string strPubHostId, List<SubscriberVariable> listSubVars, bool bIsComModule)
        {
            GenerateSubStatusData(strPubHostId, listSubVars);
            GenerateSubCommandData(strPubHostId, listSubVars, bIsComModule);
        }

        /// <summary>
        /// Each host owns a block of ten status addresses starting at 390000 + 10 × host ID, of
        /// which offsets 0 to 5 are used; for strPubHostId "3" the addresses are 390030 to 390035.
        /// Convert.ToInt32 throws FormatException for non-numeric text and returns 0 for null.
        /// </summary>
        private static void GenerateSubStatusData(string strPubHostId, List<SubscriberVariable> listSubVars)
        {
            SubscriberVariable subVar1 = new SubscriberVariable()
            {
                Name = "Sub_ErrorRegister",
                DataType = "regINT",
                Address = 390000 + 10 * Convert.ToInt32(strPubHostId),
                Active = true
            };

            SubscriberVariable subVar2 = new SubscriberVariable()
            {
                Name = "Sub_ExtendedErrorRegister",
                DataType = "regINT",
                Address = 390000 + 10 * Convert.ToInt32(strPubHostId) + 1,
                Active = true
            };

            SubscriberVariable subVar3 = new SubscriberVariable()
            {
                Name = "Sub_ExtendedErrorRegister2",
                DataType = "regINT",
                Address = 390000 + 10 * Convert.ToInt32(strPubHostId) + 2,
                Active = true
            };

            SubscriberVariable subVar4 = new SubscriberVariable()
            {
                Name = "Sub_JetSyncStatus",
                DataType = "regINT",
                Address = 390000 + 10 * Convert.ToInt32(strPubHostId) + 3,
                Active = true
            };

            SubscriberVariable subVar5 = new SubscriberVariable()
            {
                Name = "Sub_SubscriberStatus",
                DataType = "regINT",
                Address = 390000 + 10 * Convert.ToInt32(strPubHostId) + 4,
                Active = true
            };

            SubscriberVariable subVar6 = new SubscriberVariable()
            {
                Name = "Sub_LastSubscriberErrorNumber",
                DataType = "regINT",
                Address = 390000 + 10 * Convert.ToInt32(strPubHostId) + 5,
                Active = true
            };

            listSubVars.Add(subVar1);
            listSubVars.Add(subVar2);
            listSubVars.Add(subVar3);
            listSubVars.Add(subVar4);
            listSubVars.Add(subVar5);
            listSubVars.Add(subVar6);
        }

        /// <summary>
        /// Command addresses use a separate block at 395000 + 10 × host ID: offsets 0 to 3 for the
        /// four commands, or 0 and 1 for the two com module variables. Host "3" gives 395030 to
        /// 395033, or 395030 and 395031.
        /// </summary>
        private static void GenerateSubCommandData(string strPubHostId, List<SubscriberVariable> listSubVars, bool bIsComModule)
        {
            SubscriberVariable subVarHCOMXStatus, subVarPROFINETStatus;
            if (!bIsComModule)
            {
                subVarHCOMXStatus = new SubscriberVariable()
                {
                    Name = "Sub_Command1",
                    DataType = "regINT",
                    Address = 395000 + 10 * Convert.ToInt32(strPubHostId),
                    Active = true
                };

                subVarPROFINETStatus = new SubscriberVariable()
                {
                    Name = "Sub_Command2",
                    DataType = "regINT",
                    Address = 395000 + 10 * Convert.ToInt32(strPubHostId) + 1,
                    Active = true
                };

                SubscriberVariable subVar3 = new SubscriberVariable()
                {
                    Name = "Sub_Command3",
                    DataType = "regINT",
                    Address = 395000 + 10 * Convert.ToInt32(strPubHostId) + 2,
                    Active = true
                };

                SubscriberVariable subVar4 = new SubscriberVariable()
                {
                    Name = "Sub_Command4",
                    DataType = "regINT",
                    Address = 395000 + 10 * Convert.ToInt32(strPubHostId) + 3,
                    Active = true
                };

                listSubVars.Add(subVarHCOMXStatus);
                listSubVars.Add(subVarPROFINETStatus);
                listSubVars.Add(subVar3);
                listSubVars.Add(subVar4);
            }
            else
            {
                subVarHCOMXStatus = new SubscriberVariable()
                {
                    Name = "Sub_HCOMXStatus",
                    DataType = "regINT",
                    Address = 395000 + 10 * Convert.ToInt32(strPubHostId),
                    Active = true
                };

                subVarPROFINETStatus = new SubscriberVariable()
                {
                    Name = "Sub_PROFINETStatus",
                    DataType = "regINT",
                    Address = 395000 + 10 * Convert.ToInt32(strPubHostId) + 1,
                    Active = true
                };

                listSubVars.Add(subVarHCOMXStatus);
                listSubVars.Add(subVarPROFINETStatus);
            }
        }

        /// <summary>
        /// Writes one Var element with attributes in the order Name, Type, MemType, Addr and
        /// optional Format. bUseStruct takes priority over bUseArray; with nCount 3 a struct gets
        /// MemType "iii" and an array gets "a3[i]", while a plain variable uses its DataType and
        /// the MemType from GetMemTypeFromType. The address is formatted with the invariant
        /// culture.
        /// </summary>
        public static void WritePublisherVariable(XmlWriter xmlWriter, PublisherVariable psVar, bool bUseStruct, bool bUseArray, int nCount)
        {
            xmlWriter.WriteStartElement("Var");
            xmlWriter.WriteAttributeString("Name", psVar.Name);

            if (bUseStruct)
            {
                xmlWriter.WriteAttributeString("Type", "struct");
                xmlWriter.WriteAttributeString("MemType", new string('i', nCount));
            }
            else if (bUseArray)
            {
                xmlWriter.WriteAttributeString("Type", "array");
                xmlWriter.WriteAttributeString("MemType", String.Format("a{0}[i]", nCount));
            }
            else
            {
                xmlWriter.WriteAttributeString("Type", psVar.DataType);
                xmlWriter.WriteAttributeString("MemType", GetMemTypeFromType(psVar.DataType));
            }

            xmlWriter.WriteAttributeString("Addr", psVar.Address.ToString(CultureInfo.InvariantCulture));

            if (!String.IsNullOrEmpty(psVar.Format))
            {
                xmlWriter.WriteAttributeString("Format", psVar.Format);
            }
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Same layout as WritePublisherVariable plus subscriber-only attributes: ValueOnError and
        /// ValueOnErrorMask only when SetValueOnError is true, Mask when not empty, and Active
        /// always, as "1" or "0".
        /// </summary>
        public static void WriteSubscriberVariable(XmlWriter xmlWriter, SubscriberVariable psVar, bool bUseStruct, bool bUseArray, int nCount)
        {
            xmlWriter.WriteStartElement("Var");
            xmlWriter.WriteAttributeString("Name", psVar.Name);

            if (bUseStruct)
            {
                xmlWriter.WriteAttributeString("Type", "struct");
                xmlWriter.WriteAttributeString("MemType", new string('i', nCount));
            }
            else if (bUseArray)
            {
                xmlWriter.WriteAttributeString("Type", "array");
                xmlWriter.WriteAttributeString("MemType", String.Format("a{0}[i]", nCount));
            }
            else
            {
                xmlWriter.WriteAttributeString("Type", psVar.DataType);
                xmlWriter.WriteAttributeString("MemType", GetMemTypeFromType(psVar.DataType));
            }

            xmlWriter.WriteAttributeString("Addr", psVar.Address.ToString(CultureInfo.InvariantCulture));

            if (psVar.SetValueOnError)
            {
                xmlWriter.WriteAttributeString("ValueOnError",
                    psVar.ValueOnError.ToString(CultureInfo.InvariantCulture));
                xmlWriter.WriteAttributeString("ValueOnErrorMask",
                    psVar.ValueOnErrorMask.ToString(CultureInfo.InvariantCulture));
            }

            if (!String.IsNullOrEmpty(psVar.Format))
            {
                xmlWriter.WriteAttributeString("Format", psVar.Format);
            }

            if (!String.IsNullOrEmpty(psVar.Mask))
            {
                xmlWriter.WriteAttributeString("Mask", psVar.Mask);
            }

            xmlWriter.WriteAttributeString("Active", psVar.Active ? "1" : "0");
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Maps a variable data type to a memory type code: the three reg types give "VL", the
        /// listed plain types give "RL", and any other value, including null, gives an empty
        /// string, which the writers above still emit as an empty MemType attribute.
        /// </summary>
        public static string GetMemTypeFromType(string strType)
        {
            string strMemType = String.Empty;
            switch (strType)
            {
                case "regINT":
                case "regFLOAT":
                case "regSTRING":
                    strMemType = "VL";
                    break;
                case "double":
                case "string":
                case "bool":
                case "char":
                case "byte":
                case "word":
                case "enum":
                case "int8":
                case "int16":
                case "int32":
                case "float":
                    strMemType = "RL";
                    break;
            }
            return strMemType;
        }

        /*! \brief Moves a child node to another place.
           * \param nFrom position to move from
           * \param nTo position to move to
           * \date 19.07.2006
           */
        public void MoveChildNode(int nFrom, int nTo)
        {
            // Does nothing when either index is negative or not below the child count, or when
            // both are equal. Removal happens before insertion, so nTo is the final position:
            // moving index 0 to 2 in A, B, C, D yields B, C, A, D. Both indices are below the
            // original count, so nTo is a valid insert position in the shortened list.
            if ((nFrom < 0) || (nTo < 0) || !(nFrom < ArrChildNodes.Count & nTo < ArrChildNodes.Count) || nFrom == nTo)
            {
                return;
            }

            HardwareNode hwNodeCopy = ArrChildNodes[nFrom];
            ArrChildNodes.RemoveAt(nFrom);
            ArrChildNodes.Insert(nTo, hwNodeCopy);

            NotifyPropertyChanged("ArrChildNodes");
        }

        /*! \brief collect all used DeviceIDs in the hardware tree
         * \param hwNode the hwNode to collect the DeviceIDs
         * \param listUsedDeviceIDs the list of the Device IDs to use for infos of used DeviceIDs
         * \date 30.08.2008
         */
        public void CollectUsedDeviceIDs(HardwareNode hwNode, List<int> listUsedDeviceIDs)
        {
            // Works on the subtree of the passed hwNode, not on this instance: every descendant's
            // DeviceID other than -1 is appended in pre-order, with duplicates kept.
            foreach (HardwareNode hwChildNode in hwNode.ArrChildNodes)
            {
                if (hwChildNode.DeviceID != -1)
                {
                    listUsedDeviceIDs.Add(hwChildNode.DeviceID);
                }
                if (hwChildNode.ArrChildNodes.Count > 0)
                {
                    CollectUsedDeviceIDs(hwChildNode, listUsedDeviceIDs);
                }
            }
        }

        /// <summary>
        /// The setter raises PropertyChanged only when the value actually changes; -1 marks a node
        /// without a device ID, and SaveToXml writes the element only for other values.
        /// </summary>
        public int DeviceID
        {
            get { return _deviceId; }
            set
            {
                if (_deviceId != value)
                {
                    _deviceId = value;
                    NotifyPropertyChanged("DeviceID");
                }
            }
        }

        /// <summary>
        /// In-memory only: XmlIgnore and absent from SaveToXml and LoadFromXml.
        /// RefreshDeviceIdAndModuleId raises its change notification without assigning it.
        /// </summary>
        [XmlIgnore]
        public int ModuleID
        {
            get { return _moduleId; }
            set
            {
                if (_moduleId != value)
                {
                    _moduleId = value;
                    NotifyPropertyChanged("ModuleID");
                }
            }
        }

        /*! \brief collect all used CANopen IDs in the hardware tree
         * \param hwNode the hwNode to collect the CANopen IDs
         * \param listUsedIDs the list of the CANopen IDs to use for infos of used CANopen IDs
         * \date 30.08.2008
         */
        public void CollectUsedCANopenIDs(HardwareNode hwNode, List<int> listUsedCANopenIDs)
        {
            // Gathers CANopen node IDs below the passed hwNode, not this instance, in pre-order. A
            // node contributes its slave NodeID when HasCANopenConfig is set and its master NodeID
            // when HasValues is set, each only if it is at least 1, so one node can add two IDs
            // and duplicates are kept.
            foreach (HardwareNode hwChildNode in hwNode.ArrChildNodes)
            {
                if (hwChildNode.CANopenSlaveConfig.HasCANopenConfig && (hwChildNode.CANopenSlaveConfig.NodeID >= 1))
                {
                    listUsedCANopenIDs.Add(hwChildNode.CANopenSlaveConfig.NodeID);
                }

                if (hwChildNode.CANopenMasterConfig.HasValues && (hwChildNode.CANopenMasterConfig.NodeID >= 1))
                {
                    listUsedCANopenIDs.Add(hwChildNode.CANopenMasterConfig.NodeID);
                }

                if (hwChildNode.ArrChildNodes.Count > 0)
                {
                    CollectUsedCANopenIDs(hwChildNode, listUsedCANopenIDs);
                }
            }
        }

        /*! \brief collects all UserNames in the hardware tree which is down from this HardwareNode
           * \param listUserNames List of collected username
           * \date 19.07.10
           */
        public void CollectUserNames(List<string> listUserNames, List<HardwareNode> listHwNodes)
        {
            // Pre-order walk below this node that fills two parallel lists: for each node with a
            // non-empty UserName the name goes into listUserNames and the node into listHwNodes at
            // the same index. Nodes without a UserName are skipped, but their children are still
            // visited.
            foreach (HardwareNode hwFoundChildNode in ArrChildNodes)
            {
                if (!String.IsNullOrEmpty(hwFoundChildNode.UserName))
                {
                    listUserNames.Add(hwFoundChildNode.UserName);
                    listHwNodes.Add(hwFoundChildNode);
                }
                if (hwFoundChildNode.ArrChildNodes.Count > 0)
                {
                    hwFoundChildNode.CollectUserNames(listUserNames, listHwNodes);
                }
            }
        }

        /*! \brief collects all hardwaremodules with missing information for EtherCAT-Generic-Devices
         * \param listGenericEtherCATDevices List of modules with the described problem
         * \date 01.09.15
         */
        public void GetIncompleteGenericEtherCATDevices(List<IJetModule> listGenericEtherCATDevices)
        {
            // Reports this node and each descendant whose EtherCAT configuration is a generic
            // device with neither an ESI file name nor a vendor ID, adding a JetModule built from
            // its UserName and UID; this node itself is included in the check.
            if (EtherCATConfig.IsGenericDevice && String.IsNullOrEmpty(EtherCATConfig.ESIFilename) &&
                EtherCATConfig.VendorID == 0)
            {
                listGenericEtherCATDevices.Add(new JetModule(UserName, null,
                    null, UID));
            }

            foreach (HardwareNode hwFoundChildNode in ArrChildNodes)
            {
                hwFoundChildNode.GetIncompleteGenericEtherCATDevices(listGenericEtherCATDevices);
            }
        }

        /*! \brief Load data from an xml file.
           * \param xmlNode xml node which contains the genericly saved data for this hardware node.
           * \date 19.07.2006
           */
        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            // Fills this node from the child elements of xmlNode, dispatching on element name;
            // anything not recognised goes to unknownNodesHandler so SaveToXml can write it back.
            // Collections are appended to, not replaced, so the method expects a freshly
            // constructed node. SaveToXml writes ID first, and its setter derives EtherCAT and
            // CANopen values from the hardware service that later EtherCATConfig or CANopen
            // elements then update.
            foreach (XmlNode xmlChildNode in xmlNode.ChildNodes)
            {
                switch (xmlChildNode.Name)
                {
                    case "ID":
                        ID = xmlChildNode.InnerText;
                        break;
                    case "Name":
                        Name = xmlChildNode.InnerText;
                        break;
                    case "UserName":
                        UserName = xmlChildNode.InnerText;
                        break;
                    case "Key":
                        Key = xmlChildNode.InnerText;
                        break;
                    // Both element names are accepted for children; each is loaded recursively
                    // into a new node and appended through AddNode, which raises an ArrChildNodes
                    // notification per child.
                    case "HwNode":
                    case "Node":
                        HardwareNode newHardwareNode = new HardwareNode();
                        newHardwareNode.LoadFromXml(xmlChildNode, unknownNodesHandler);
                        AddNode(newHardwareNode);
                        break;
                    case "SetupRow":
                        SetupRow newSetupRow = new SetupRow();
                        newSetupRow.LoadFromXml(xmlChildNode, unknownNodesHandler);
                        ArrSetupRows.Add(newSetupRow);
                        break;
                    case "ControllerData":
                        ControllerData newControllerData = new ControllerData();
                        newControllerData.LoadFromXml(xmlChildNode, unknownNodesHandler);
                        CData = newControllerData;
                        break;
                    case "EthernetIPAdapterConfig":
                        EthernetIPAdapterConfiguration newEthernetIPAdapterConfig = new EthernetIPAdapterConfiguration();
                        newEthernetIPAdapterConfig.LoadFromXml(xmlChildNode, unknownNodesHandler);
                        EthernetIPAdapterConfig = newEthernetIPAdapterConfig;
                        break;
                    case "ProfinetDeviceConfig":
                        ProfinetDeviceConfiguration newProfinetDeviceConfig = new ProfinetDeviceConfiguration();
                        newProfinetDeviceConfig.LoadFromXml(xmlChildNode, unknownNodesHandler);
                        ProfinetDeviceConfig = newProfinetDeviceConfig;
                        break;
                    case "EtherCATConfig":
                        EtherCATConfig.LoadFromXml(xmlChildNode, unknownNodesHandler);
                        break;
                    // The element's presence alone marks the master configuration as having
                    // values, whatever it contains; the slave case below does the same with
                    // HasCANopenConfig.
                    case "CANopenMasterConfig":
                        CANopenMasterConfig.LoadFromXml(xmlChildNode, unknownNodesHandler);
                        CANopenMasterConfig.HasValues = true;
                        break;
                    case "CANopenSlaveConfig":
                        CANopenSlaveConfig.LoadFromXml(xmlChildNode, unknownNodesHandler);
                        CANopenSlaveConfig.HasCANopenConfig = true;
                        break;
                    // One element name serves both lists and its IsPublisher child decides which.
                    // If that child is missing, empty or not parseable as a Boolean, the whole
                    // element is dropped and is not passed to the unknown-nodes handler either.
                    case "PublisherSubscriber":
                        string strIsPublisher = xmlChildNode["IsPublisher"]?.InnerText;
                        if (!String.IsNullOrEmpty(strIsPublisher))
                        {
                            bool bIsPublisher;
                            if (Boolean.TryParse(strIsPublisher, out bIsPublisher))
                            {
                                if (bIsPublisher)
                                {
                                    Publisher newPublisher = new Publisher();
                                    newPublisher.LoadFromXml(xmlChildNode, unknownNodesHandler);
                                    PubList.Add(newPublisher);
                                }
                                else
                                {
                                    Subscriber newSubscriber = new Subscriber();
                                    newSubscriber.LoadFromXml(xmlChildNode, unknownNodesHandler);
                                    SubList.Add(newSubscriber);
                                }
                            }
                        }
                        break;
                    // Int32.TryParse sets the field to 0 when the text is not a number, so a
                    // malformed value becomes 0 rather than the -1 "not set" default.
                    case "SlaveModuleNr":
                        Int32.TryParse(xmlChildNode.InnerText, out _nSlaveModuleNr);
                        break;
                    case "SlaveModuleIndex":
                        Int32.TryParse(xmlChildNode.InnerText, out _nSlaveModuleIndex);
                        break;
                    case "IOModuleNr":
                        Int32.TryParse(xmlChildNode.InnerText, out _nIOModuleNr);
                        break;
                    case "BusNodeID":
                        BusNodeID = xmlChildNode.InnerText;
                        break;
                    case "BusNodeName":
                        BusNodeName = xmlChildNode.InnerText;
                        break;
                    case "Enn":
                        Enn = xmlChildNode.InnerText;
                        break;
                    case "UserDefinedSetupRows":
                        UserDefinedSetupRows.LoadFromXml(xmlChildNode, unknownNodesHandler);
                        break;
                    case "ListRegisterDefaults":
                        ListRegisterDefaults.LoadFromXml(xmlChildNode, unknownNodesHandler);
                        break;
                    case "MultipleAxisParameters":
                        MultipleAxisParameters.LoadFromXml(xmlChildNode, unknownNodesHandler);
                        break;
                    // Unlike the TryParse cases, Convert.ToInt32 throws FormatException on
                    // non-numeric text, which ends the load with an exception.
                    case "DeviceID":
                        DeviceID = Convert.ToInt32(xmlChildNode.InnerText);
                        break;
                    // VirtualSetup keeps its previous value when the text is not a Boolean.
                    case "VirtualSetup":
                        bool bVirtualSetup;
                        if (Boolean.TryParse(xmlChildNode.InnerText, out bVirtualSetup))
                        {
                            VirtualSetup = bVirtualSetup;
                        }
                        break;
                    // Only Axis children are read; other children of SafetyAxes are neither stored
                    // nor passed to the unknown-nodes handler.
                    case "SafetyAxes":
                        foreach (XmlNode axisXmlNode in xmlChildNode.ChildNodes)
                        {
                            if (axisXmlNode.Name == "Axis")
                            {
                                SafetyAxesList.Add(axisXmlNode.InnerText);
                            }
                        }
                        break;
                    default:
                        unknownNodesHandler.AddNode(this, xmlChildNode);
                        break;
                }
            }
            // to display the items correctly in the PublisherSubscriberControl we set a new property at the correct pubs
            if (!String.IsNullOrEmpty(BusNodeID) && PubList.Count > 0)
            {
                // Only the first generated publisher receives the flag, since the loop breaks
                // after one iteration, and only on nodes that have a BusNodeID.
                foreach (Publisher pub in PubList.Where(pub => pub.GeneratedPubSub))
                {
                    pub.ContainsStatusData = true;
                    break;
                }
            }
        }

        /*! \brief Speichert die HardwareNode in die angegebene XmlTextWriter Datei.
           * \param xmlTextWriter in diese Datei wird die node geschrieben
           * \date 09.08.2006
           */
        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            // Writes this node's content as child elements of an element the caller has already
            // opened; children are nested the same way inside HwNode elements. Values at their
            // defaults are omitted: empty strings, -1 numbers, false VirtualSetup, empty
            // collections and absent optional configurations. Element names match the cases in
            // LoadFromXml, and unknown elements kept from loading are appended last.
            xmlTextWriter.WriteElementString("ID", ID);
            xmlTextWriter.WriteElementString("Name", Name);
            if (!String.IsNullOrEmpty(UserName))
            {
                xmlTextWriter.WriteElementString("UserName", UserName);
            }
            if (!String.IsNullOrEmpty(Key))
            {
                xmlTextWriter.WriteElementString("Key", Key);
            }

            // store childs
            foreach (HardwareNode hwNode in ArrChildNodes)
            {
                // Each child goes into its own HwNode element; LoadFromXml also accepts the name
                // Node.
                xmlTextWriter.WriteStartElement("HwNode");
                hwNode.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }

            // store setuprows
            foreach (SetupRow sRow in ArrSetupRows)
            {
                xmlTextWriter.WriteStartElement("SetupRow");
                sRow.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }

            // store Controllerdata
            if (CData != null)
            {
                xmlTextWriter.WriteStartElement("ControllerData");
                CData.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }

            // store EthernetIPAdapterConfig
            if (EthernetIPAdapterConfig != null)
            {
                xmlTextWriter.WriteStartElement("EthernetIPAdapterConfig");
                EthernetIPAdapterConfig.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }

            // store ProfinetDeviceConfig
            if (ProfinetDeviceConfig != null)
            {
                xmlTextWriter.WriteStartElement("ProfinetDeviceConfig");
                ProfinetDeviceConfig.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }

            // EtherCATConfig is saved only for nodes with a vendor ID or a generic device or
            // module flag, and among those a node whose MultipleAxisParameters has values is
            // skipped when it has no children and is not generic. A node with a VendorID,
            // multiple-axis values and no children therefore writes no EtherCATConfig element and
            // gets its EtherCAT identity from the ID lookup on load.
            if ((EtherCATConfig.VendorID > 0) || EtherCATConfig.IsGenericDevice || EtherCATConfig.IsGenericModule)
            {
                // SubCoupler or GlobalMultiAxis Devices of Solnolia (VendorID=499)
                if (((!MultipleAxisParameters.HasValues()) || ArrChildNodes.Any()) || EtherCATConfig.IsGenericDevice ||
                    EtherCATConfig.IsGenericModule)
                {
                    xmlTextWriter.WriteStartElement("EtherCATConfig");
                    EtherCATConfig.SaveToXml(xmlTextWriter, unknownNodesHandler);
                    xmlTextWriter.WriteEndElement();
                }
            }

            // store Bus infos
            if (CANopenMasterConfig.HasValues)
            {
                xmlTextWriter.WriteStartElement("CANopenMasterConfig");
                CANopenMasterConfig.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }
            if (CANopenSlaveConfig.HasCANopenConfig)
            {
                xmlTextWriter.WriteStartElement("CANopenSlaveConfig");
                CANopenSlaveConfig.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }

            // store Publisher and Subscriber
            foreach (Publisher pub in PubList)
            {
                xmlTextWriter.WriteStartElement("PublisherSubscriber");
                pub.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }
            foreach (Subscriber sub in SubList)
            {
                xmlTextWriter.WriteStartElement("PublisherSubscriber");
                sub.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }
            // SlaveModuleNr is read through its getter, which returns -1 when
            // MultipleAxisParameters has values, so the element is left out for such nodes even if
            // a number is stored.
            if (SlaveModuleNr != -1)
            {
                xmlTextWriter.WriteStartElement("SlaveModuleNr");
                xmlTextWriter.WriteValue(SlaveModuleNr);
                xmlTextWriter.WriteEndElement();
            }
            if (SlaveModuleIndex != -1)
            {
                xmlTextWriter.WriteStartElement("SlaveModuleIndex");
                xmlTextWriter.WriteValue(SlaveModuleIndex);
                xmlTextWriter.WriteEndElement();
            }
            if (IOModuleNr != -1)
            {
                xmlTextWriter.WriteStartElement("IOModuleNr");
                xmlTextWriter.WriteValue(IOModuleNr);
                xmlTextWriter.WriteEndElement();
            }
            if (!String.IsNullOrEmpty(BusNodeID))
            {
                xmlTextWriter.WriteElementString("BusNodeID", BusNodeID);
            }
            if (!String.IsNullOrEmpty(BusNodeName))
            {
                xmlTextWriter.WriteElementString("BusNodeName", BusNodeName);
            }
            if (!String.IsNullOrEmpty(Enn))
            {
                xmlTextWriter.WriteElementString("Enn", Enn);
            }
            if (UserDefinedSetupRows.Any())
            {
                xmlTextWriter.WriteStartElement("UserDefinedSetupRows");
                UserDefinedSetupRows.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }
            if (ListRegisterDefaults.GetCount() > 0)
            {
                xmlTextWriter.WriteStartElement("ListRegisterDefaults");
                ListRegisterDefaults.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }
            if (MultipleAxisParameters.HasValues())
            {
                xmlTextWriter.WriteStartElement("MultipleAxisParameters");
                MultipleAxisParameters.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }
            if (DeviceID != -1)
            {
                // XmlConvert produces culture-independent integer text that Convert.ToInt32 in
                // LoadFromXml reads back.
                xmlTextWriter.WriteElementString("DeviceID", XmlConvert.ToString(DeviceID));
            }
            if (VirtualSetup)
            {
                xmlTextWriter.WriteStartElement("VirtualSetup");
                xmlTextWriter.WriteValue(VirtualSetup);
                xmlTextWriter.WriteEndElement();
            }
            if (SafetyAxesList.Count > 0)
            {
                xmlTextWriter.WriteStartElement("SafetyAxes");
                foreach (string axisName in SafetyAxesList)
                {
                    xmlTextWriter.WriteStartElement("Axis");
                    xmlTextWriter.WriteValue(axisName);
                    xmlTextWriter.WriteEndElement();
                }
                xmlTextWriter.WriteEndElement();
            }

            // Re-emits the elements LoadFromXml could not interpret for this node, keeping them
            // across a load and save cycle.
            unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }

        /// <summary>
        /// Copies VendorID, ProductCode and RevisionNo from the EtherCATInfo of the module the
        /// hardware service knows under ID, or resets all three to 0 when the module or its info is
        /// unknown; ModuleIdent likewise falls back to 0. Called from the ID setter, so any
        /// EtherCAT identity set earlier is replaced whenever ID is assigned.
        /// </summary>
        private void UpdateEtherCATInfo()
        {
            // EtherCATConfig is null only while the copy constructor runs, before it assigns the
            // copied configuration.
            if (EtherCATConfig == null)
            {
                return;
            }

            // Requires an IHardwareService to be registered with ServiceProvider.
            IHardwareService hardwareService = ServiceProvider.Get<IHardwareService>();

            XmlModuleData configModuleData = hardwareService.HardwareData.GetModuleByID(ID);
            
            var etherCATInfo = configModuleData?.EtherCATInfo;
            if (etherCATInfo != null)
            {
                EtherCATConfig.VendorID = etherCATInfo.VendorID;
                EtherCATConfig.ProductCode = etherCATInfo.ProductCode;
                EtherCATConfig.RevisionNo = etherCATInfo.RevisionNo;
            }
            else
            {
                EtherCATConfig.VendorID = 0;
                EtherCATConfig.ProductCode = 0;
                EtherCATConfig.RevisionNo = 0;
            }

            EtherCATConfig.ModuleIdent = configModuleData?.EtherCATModuleIdent ?? 0;
        }

        /// <summary>
        /// Appends, in pre-order below this node, the Key of each node whose Key is non-empty and
        /// names an axis known to hwConfig, so the result follows tree order; nodes that fail the
        /// check still have their children visited.
        /// </summary>
        public void GetAxesInOrder(List<string> arrAxisNames, IHardwareConfiguration hwConfig)
        {
            foreach (var childNode in ArrChildNodes)
            {
                if (!String.IsNullOrEmpty(childNode.Key) && hwConfig.GetAxisByName(childNode.Key) != null)
                {
                    arrAxisNames.Add(childNode.Key);                    
                }
                childNode.GetAxesInOrder(arrAxisNames, hwConfig);
            }
        }

        /// <summary> ID of the HardwareNode. This is the ID in the hardware.xml file.
        /// </summary>
        public string ID
        {
            // Setting ID reruns UpdateEtherCATInfo and then, if the hardware service knows the
            // module, sets the CANopen role: a CANopen bus master gets CANNumber from BusIndex
            // with master values on and slave off; a CANopen bus slave copies vendor, product and
            // revision from the module's EtherCATInfo with slave on and master off; an MDIWindowID
            // of "CANopenSlave" only switches the flags. An unknown module leaves both
            // configurations unchanged, and no PropertyChanged is raised.
            get { return _strID; }
            set
            {
                _strID = value;
                UpdateEtherCATInfo();

                XmlModuleData xmlModuleData = ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByID(ID);
                if ((xmlModuleData != null) && (xmlModuleData.BusMaster == BusType.CANopen))
                {
                    CANopenMasterConfig.CANNumber = xmlModuleData.BusIndex;
                    CANopenMasterConfig.HasValues = true;
                    CANopenSlaveConfig.HasCANopenConfig = false;
                }
                else if ((xmlModuleData != null) && (xmlModuleData.BusSlave == BusType.CANopen))
                {
                    CANopenSlaveConfig.VendorID = xmlModuleData.EtherCATInfo.VendorID;
                    CANopenSlaveConfig.ProductCode = xmlModuleData.EtherCATInfo.ProductCode;
                    CANopenSlaveConfig.RevisionNo = xmlModuleData.EtherCATInfo.RevisionNo;
                    CANopenSlaveConfig.HasCANopenConfig = true;
                    CANopenMasterConfig.HasValues = false;
                }
                else if ((xmlModuleData != null) && (xmlModuleData.MDIWindowID == "CANopenSlave"))
                {
                    CANopenSlaveConfig.HasCANopenConfig = true;
                    CANopenMasterConfig.HasValues = false;
                }
                        
            }
        }

        /// <summary>
        /// Changing Name raises no PropertyChanged; GetNameForEtherCat and ToString read it.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// FindHardwareNodeWithUserName compares this value case-insensitively, and SaveToXml omits
        /// it when empty.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// XmlIgnore and not handled by LoadFromXml or SaveToXml, so it holds only a runtime value.
        /// </summary>
        [XmlIgnore]
        public string OldUserName { get; set; }

        /// <summary> Key is used as variable name in a plc. Key is in a hardwarenode of an axis.
        /// </summary>
        [XmlElement(IsNullable = false)]
        public string Key
        {
            // Raises PropertyChanged only on a real change, with Equals handling null on either
            // side. GetAxesInOrder, FindChildWithKey and GetHwNodeFromIndexString look nodes up by
            // this value.
            get { return _key; }
            set
            {
                if (!Equals(_key, value))
                {
                    _key = value;
                    NotifyPropertyChanged("Key");
                }
            }
        }

        /// <summary> List of HardwareNodes which are childnodes of this HardwareNode.
        /// </summary>
        [XmlElement(ElementName = "HwNode")]
        public List<HardwareNode> ArrChildNodes { get; set; }

        /// <summary>
        /// Setup rows are saved in list order as SetupRow elements and deep-copied by the copy
        /// constructor.
        /// </summary>
        [XmlElement(ElementName = "SetupRow")]
        public List<SetupRow> ArrSetupRows { get; set; }

        /// <summary>
        /// Optional; FindControllerDataWithHardwareNode uses its presence to pick the controller
        /// node it reports.
        /// </summary>
        [XmlElement(typeof(ControllerData), ElementName = "ControllerData")]
        public ControllerData CData { get; set; }
        
        [XmlElement(typeof(EthernetIPAdapterConfiguration), ElementName = "EthernetIPAdapterConfig")]
        public EthernetIPAdapterConfiguration EthernetIPAdapterConfig { get; set; }

        [XmlElement(typeof(ProfinetDeviceConfiguration), ElementName = "ProfinetDeviceConfig")]
        public ProfinetDeviceConfiguration ProfinetDeviceConfig { get; set; }

        /// <summary>
        /// Get-only and created by each constructor, so it is not null after construction; loading
        /// updates it in place rather than replacing it.
        /// </summary>
        [XmlElement(typeof(EtherCATConfiguration), ElementName = "EtherCATConfig")]
        public EtherCATConfiguration EtherCATConfig { get; }

        /// <summary>
        /// Constant added to station addresses on both sides of the comparison in
        /// CheckValidPortAddresses and GetValidPortAddresses, so it shifts every key equally and
        /// does not change which links count as valid.
        /// </summary>
        [XmlIgnore]
        public int EtherCatConfigStationAddressOffset
        {
            get { return 999; }
        }

        /// <summary>
        /// Get-only like EtherCATConfig; the HasValues and HasCANopenConfig flags, set by the ID
        /// setter or by LoadFromXml, decide whether each CANopen configuration is saved and
        /// counted.
        /// </summary>
        [XmlElement(typeof(CANopenMasterConfiguration), ElementName = "CANopenMasterConfig")]
        public CANopenMasterConfiguration CANopenMasterConfig { get; }

        [XmlElement(typeof(CANopenSlaveConfiguration), ElementName = "CANopenSlaveConfig")]
        public CANopenSlaveConfiguration CANopenSlaveConfig { get; }

        /// <summary>
        /// SaveToXml writes publishers and subscribers alike as PublisherSubscriber elements, and
        /// LoadFromXml sorts them back by their IsPublisher value.
        /// </summary>
        public List<Publisher> PubList { get; set; }

        public List<Subscriber> SubList { get; set; }

        /// <summary>
        /// AddSafetyAxis does not check for existing entries, so a name can appear more than once.
        /// </summary>
        public List<string> SafetyAxesList { get; set; }

        /// <summary>
        /// Returns -1 whenever MultipleAxisParameters has values, whatever number is stored; the
        /// setter still stores and compares against the stored field. DefaultValue(-1) marks -1 as
        /// the default value for XmlSerializer.
        /// </summary>
        [DefaultValue(-1)]
        public int SlaveModuleNr
        {
            get { return MultipleAxisParameters.HasValues() ? -1 : _nSlaveModuleNr; }
            set
            {
                if (!Equals(_nSlaveModuleNr, value))
                {
                    _nSlaveModuleNr = value;
                    NotifyPropertyChanged("SlaveModuleNr");
                }
            }
        }

        /// <summary>
        /// -1 means not set here and for IOModuleNr; both setters raise PropertyChanged only on a
        /// change.
        /// </summary>
        [DefaultValue(-1)]
        public int SlaveModuleIndex
        {
            get { return _nSlaveModuleIndex; }
            set
            {
                if (!Equals(_nSlaveModuleIndex, value))
                {
                    _nSlaveModuleIndex = value;
                    NotifyPropertyChanged("SlaveModuleIndex");
                }
            }
        }

        [DefaultValue(-1)]
        public int IOModuleNr
        {
            get { return _nIOModuleNr; }
            set
            {
                if (!Equals(_nIOModuleNr, value))
                {
                    _nIOModuleNr = value;
                    NotifyPropertyChanged("IOModuleNr");
                }
            }
        }

        /// <summary>
        /// A non-empty BusNodeID lets LoadFromXml flag the first generated publisher with
        /// ContainsStatusData.
        /// </summary>
        public string BusNodeID { get; set; }

        /// <summary>
        /// WriteDeviceModulePDOXml uses this as the Device name for JX4 devices, and
        /// CollectBusNodeNames gathers it.
        /// </summary>
        public string BusNodeName { get; set; }

        public string Enn { get; set; }

        /// <summary>
        /// Runtime-only product identity; the two default strings serve as the markers ProductValid
        /// tests against.
        /// </summary>
        [XmlIgnore]
        [DefaultValue("unknown id")]
        public string ProductId { get; set; } = "unknown id";

        [XmlIgnore]
        [DefaultValue("unknown product")]
        public string ProductName { get; set; } = "unknown product";

        /// <summary>
        /// True only when both ProductId and ProductName differ from their default marker strings.
        /// </summary>
        [XmlIgnore]
        public bool ProductValid
        {
            get { return ProductId != "unknown id" && ProductName != "unknown product"; }
        }

        /*! indicates if there is one or more UserDefinedSetupRows for this node
            * \return bool value if there are one or more UserDefinedSetupRows for this node
            * \date 26.06.2008
            */
        public bool ShouldSerializeUserDefinedSetupRows()
        {
            // XmlSerializer's ShouldSerialize convention: UserDefinedSetupRows is serialized only
            // when it holds at least one row.
            return UserDefinedSetupRows.Count > 0;
        }

        /// <summary>
        /// Get-only; filled in place by LoadFromXml and by the copy constructor.
        /// </summary>
        public UserDefinedSetupRows UserDefinedSetupRows { get; }

        /*! indicates if there is one or more ListRegisterDefaults for this node
            * \return bool value if there are one or more ListRegisterDefaults for this node
            * \date 15.10.2008
            */
        public bool ShouldSerializeListRegisterDefaults()
        {
            // Same convention for ListRegisterDefaults, serialized only when GetCount() is above
            // 0.
            return ListRegisterDefaults.GetCount() > 0;
        }

        /// <summary>
        /// Settable, unlike the other configuration objects; SaveToXml writes it only when
        /// GetCount() is above 0.
        /// </summary>
        public RegisterDefaults ListRegisterDefaults { get; set; }

        /// <summary>
        /// Get-only; when HasValues() is true, SlaveModuleNr reads as -1 and SaveToXml may leave
        /// EtherCATConfig out.
        /// </summary>
        public MultipleAxisParameters MultipleAxisParameters { get; }

        // indicate that this hardwarenode is a virtual setup
        public bool VirtualSetup { get; set; }

        /// <summary>
        /// Runtime-only flag, false after the default constructor and carried over by the copy
        /// constructor; it is not saved.
        /// </summary>
        [XmlIgnore]
        public bool CannotBeChildAxis { get; set; }

        /// <summary>
        /// Storage for error text of config dialog.
        /// </summary>
        [XmlIgnore]
        public string ErrorText { get; set; }

        /// <summary>
        /// Unique within a run, drawn from the shared counter; EtherCAT port links store it in
        /// PreviousPortHardwareNodeUid, where 0 means no link, a value no UID takes since the
        /// counter starts at 1.
        /// </summary>
        [XmlIgnore]
        public int UID { get; }

        #endregion

        #region Additional / Optional Methods

        /// <summary>
        /// For a node named Coupler with ID "12", UID 5 and no Key this gives "HardwareNode:
        /// Coupler (ID=12, UID=5, Key=)"; GetType() reports the runtime type's name.
        /// </summary>
        public override String ToString()
        {
            return String.Format("{0}: {1} (ID={2}, UID={3}, Key={4})", 
                GetType().Name, Name, ID, UID, Key ?? String.Empty);
        }

        #endregion

        #region EtherCAT
        /// <summary>
        /// Creates a new NodeIs wrapper around this node on every access.
        /// </summary>
        public NodeIs Is => new NodeIs(this);
        /// <summary>
        /// Fills EtherCAT description data for this node and then, recursively, for every child. A
        /// node with an ESIFilename loads that file from the Resources\EtherCAT folder under
        /// ProjectConfigOutputDir and uses the Device whose ProductCode and RevisionNo match; a
        /// node without one reads module PDOs from xmlDoc, if given. Since xmlDoc is replaced by
        /// the loaded document before the recursion, children without their own file read their
        /// parent's file. A missing file is recorded and ends the method for this node and its
        /// subtree.
        /// </summary>
        public void LoadESIFileInformation(IProjectContext projectContext, XmlDocument xmlDoc, bool bLoadPDOActiveDefaults, List<string> listMissingESIFiles, bool bReadVendorInformation)
        {
            if (EtherCATConfig != null)
            {
                if (!String.IsNullOrEmpty(EtherCATConfig.ESIFilename))
                {
                    string strESIFilename = Path.Combine(projectContext.ProjectConfigOutputDir.FullName,
                        @"Resources\EtherCAT", EtherCATConfig.ESIFilename);
                    if (File.Exists(strESIFilename))
                    {
                        xmlDoc = new XmlDocument();
                        xmlDoc.Load(strESIFilename);

                        // ModuleIdent values of slots that must hold exactly one module
                        // (MinInstances and MaxInstances both 1); the PDOs of those modules are
                        // appended after the device PDOs further down.
                        HashSet<uint> moduleIdents = new HashSet<uint>();

                        XmlNode hwNodeWithMatchingProductCodeRevisionNo = null;

                        // All Device entries of the file; only the first whose Type ProductCode
                        // and RevisionNo equal this node's configuration is used, and GetValue
                        // falls back to 0 when an attribute is missing.
                        var devicesWithMatchingProductCodeRevisionNo = xmlDoc.SelectNodes("EtherCATInfo/Descriptions/Devices/Device");
                        if (devicesWithMatchingProductCodeRevisionNo != null)
                        {
                            foreach (XmlNode hwNode in devicesWithMatchingProductCodeRevisionNo)
                            {
                                uint nProductCode = XmlUtilities.GetValue(hwNode, "Type/@ProductCode", (uint)0);
                                uint nRevisionNo = XmlUtilities.GetValue(hwNode, "Type/@RevisionNo", (uint)0);
                                if ((nProductCode == EtherCATConfig.ProductCode) &&
                                    (nRevisionNo == EtherCATConfig.RevisionNo))
                                {
                                    hwNodeWithMatchingProductCodeRevisionNo = hwNode;
                                    break;
                                }
                            }

                            if (hwNodeWithMatchingProductCodeRevisionNo != null)
                            {
                                // Slot increment values come from the Slots element and are 0 when
                                // absent.
                                EtherCATConfig.SlotPdoIncrement = XmlUtilities.GetValue(
                                    hwNodeWithMatchingProductCodeRevisionNo, "Slots/@SlotPdoIncrement", (uint)0);
                                EtherCATConfig.SlotIndexIncrement = XmlUtilities.GetValue(
                                    hwNodeWithMatchingProductCodeRevisionNo, "Slots/@SlotIndexIncrement", (uint)0);
                                EtherCATConfig.SlotGroupPdoIncrement = XmlUtilities.GetValue(
                                    hwNodeWithMatchingProductCodeRevisionNo, "Slots/@SlotGroupPdoIncrement", (uint)0);
                                EtherCATConfig.SlotGroupIndexIncrement = XmlUtilities.GetValue(
                                    hwNodeWithMatchingProductCodeRevisionNo, "Slots/@SlotGroupIndexIncrement", (uint)0);

                                // Slots are built from the file only when the configuration
                                // expects slots and has none yet; otherwise the existing slots
                                // just supply their single-instance ModuleIdents.
                                if (EtherCATConfig.HasSlots && EtherCATConfig.Slots.Count == 0) // else bugfix 16859, loaded wrongly
                                {
                                    var slotNodes = hwNodeWithMatchingProductCodeRevisionNo.SelectNodes("Slots/Slot");
                                    if (slotNodes != null)
                                    {
                                        foreach (XmlNode slotNode in slotNodes)
                                        {
                                            // Each Slot element gives a name and instance limits,
                                            // with empty text or 0 for missing values.
                                            Slot etherCatSlot = new Slot()
                                            {
                                                Name = XmlUtilities.GetValue(slotNode, "Name", String.Empty),
                                                MinInstances = XmlUtilities.GetValue(slotNode, "@MinInstances", (uint)0),
                                                MaxInstances = XmlUtilities.GetValue(slotNode, "@MaxInstances", (uint)0)
                                            };
                                            var moduleIdentNodes = slotNode.SelectNodes("ModuleIdent");
                                            if (moduleIdentNodes != null)
                                            {
                                                foreach (XmlNode moduleIdentNode in moduleIdentNodes)
                                                {
                                                    // A slot's default module is the first ModuleIdent
                                                    // with a non-zero Default attribute; its text
                                                    // becomes ModuleIdentDefault and the search for this
                                                    // slot stops there.
                                                    uint nDefault = XmlUtilities.GetValue(moduleIdentNode, "@Default",
                                                        (uint)0);
                                                    if (nDefault != 0)
                                                    {
                                                        etherCatSlot.ModuleIdentDefault =
                                                            XmlUtilities.ConvertValue<uint>(moduleIdentNode.InnerText);
                                                        if ((etherCatSlot.MinInstances == 1) &&
                                                            (etherCatSlot.MaxInstances == 1))
                                                        {
                                                            moduleIdents.Add(etherCatSlot.ModuleIdentDefault);
                                                        }
                                                        break;
                                                    }
                                                }
                                            }
                                            EtherCATConfig.Slots.Add(etherCatSlot);
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (IEtherCATSlot slot in EtherCATConfig.Slots)
                                    {
                                        if ((slot.MinInstances == 1) &&
                                            (slot.MaxInstances == 1))
                                        {
                                            moduleIdents.Add(slot.ModuleIdentDefault);
                                        }
                                    }
                                }

                                // Ports are read only when none exist yet, in file order;
                                // GetValidPortAddresses later letters them A, B, C in this order.
                                if (EtherCATConfig.Ports.Count == 0)
                                {
                                    var portNodes = hwNodeWithMatchingProductCodeRevisionNo.SelectNodes("Info/Port");
                                    if (portNodes != null)
                                    {
                                        foreach (XmlNode portNode in portNodes)
                                        {
                                            Port ecatPort = new Port()
                                            {
                                                Type = XmlUtilities.GetValue(portNode, "Type", String.Empty),
                                                Label = XmlUtilities.GetValue(portNode, "Label", String.Empty)
                                            };
                                            EtherCATConfig.Ports.Add(ecatPort);
                                        }
                                    }
                                }

                                // For each SubDevice reference the Device entries with its
                                // ProductCode and RevisionNo are looked up in the same file; a
                                // matching EtherCATSubDevice is reused or created, and its ports
                                // are filled only while it has none. Their order in SubDevices
                                // gives the station offsets the port-linking methods rely on.
                                var subDeviceNodes = hwNodeWithMatchingProductCodeRevisionNo.SelectNodes("SubDevice");
                                if (subDeviceNodes != null)
                                {
                                    foreach (XmlNode subDeviceNode in subDeviceNodes)
                                    {
                                        uint nProductCode = XmlUtilities.GetValue(subDeviceNode, "@ProductCode", (uint)0);
                                        uint nRevisionNo = XmlUtilities.GetValue(subDeviceNode, "@RevisionNo", (uint)0);
                                        foreach (XmlNode hwNode in devicesWithMatchingProductCodeRevisionNo)
                                        {
                                            uint nProductCodeTmp = XmlUtilities.GetValue(hwNode, "Type/@ProductCode",
                                                (uint)0);
                                            uint nRevisionNoTmp = XmlUtilities.GetValue(hwNode, "Type/@RevisionNo",
                                                (uint)0);
                                            if ((nProductCodeTmp == nProductCode) && (nRevisionNoTmp == nRevisionNo))
                                            {
                                                EtherCATSubDevice subDevice = null;
                                                foreach (EtherCATSubDevice tmpSubDevice in EtherCATConfig.SubDevices)
                                                {
                                                    if ((tmpSubDevice.ProductCode == nProductCode) &&
                                                        (tmpSubDevice.RevisionNo == nRevisionNo))
                                                    {
                                                        subDevice = tmpSubDevice;
                                                        break;
                                                    }
                                                }
                                                if (subDevice == null)
                                                {
                                                    subDevice = new EtherCATSubDevice()
                                                    {
                                                        ProductCode = nProductCode, RevisionNo = nRevisionNo
                                                    };
                                                    EtherCATConfig.SubDevices.Add(subDevice);
                                                }

                                                if (subDevice.Ports.Count == 0)
                                                {
                                                    var portNodes = hwNode.SelectNodes("Info/Port");
                                                    if (portNodes != null)
                                                    {
                                                        foreach (XmlNode portNode in portNodes)
                                                        {
                                                            Port port = new Port()
                                                            {
                                                                Type = XmlUtilities.GetValue(portNode, "Type",
                                                                    String.Empty),
                                                                Label = XmlUtilities.GetValue(portNode, "Label",
                                                                    String.Empty)
                                                            };
                                                            subDevice.Ports.Add(port);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // Device PDOs replace any previous ones. ReadPDO appends each new
                                // PDO to the end of its list, which is why the last element is
                                // read back right after each call.
                                EtherCATConfig.RxPdo.Clear();
                                EtherCATConfig.TxPdo.Clear();
                                var rxPdoNodes = hwNodeWithMatchingProductCodeRevisionNo.SelectNodes("RxPdo");
                                if (rxPdoNodes != null)
                                {
                                    foreach (XmlNode rxPDONode in rxPdoNodes)
                                    {
                                        ReadPDO(rxPDONode, EtherCATPDOTypeEnum.RxPdo);
                                        if (bLoadPDOActiveDefaults)
                                        {
                                            IEtherCATPDO pdo = EtherCATConfig.RxPdo[EtherCATConfig.RxPdo.Count - 1];
                                            // activate PDOs only for Generic CANopen Modules (with a valid Sm attribute)
                                            // --> otherwise load ESI file which disables the PDO definition in the hardware file in the Robot.Controller --> set an error (code 0x740) in the CANopen module!
                                            if (!String.IsNullOrEmpty(pdo.Sm))
                                            {
                                                foreach (IEtherCATPDOEntry pdoEntry in pdo.PDOEntries)
                                                {
                                                    // The address is the entry index in lower-case hex
                                                    // and the sub-index in decimal: Index 0x7010 with
                                                    // SubIndex 2 gives "0x7010:2".
                                                    ActivePDOEntry activePdoEntry = new ActivePDOEntry()
                                                    {
                                                        PDOName = pdo.Name,
                                                        PDOIndex = pdo.Index,
                                                        PDOEntry = pdoEntry.Name,
                                                        Address = String.Format("0x{0:x}:{1}", pdoEntry.Index,
                                                            pdoEntry.SubIndex)
                                                    };
                                                    EtherCATConfig.ActivePdoEntries.Add(activePdoEntry);
                                                }
                                            }
                                        }
                                    }
                                }

                                var txPdoNodes = hwNodeWithMatchingProductCodeRevisionNo.SelectNodes("TxPdo");
                                if (txPdoNodes != null)
                                {
                                    foreach (XmlNode txPdoNode in txPdoNodes)
                                    {
                                        ReadPDO(txPdoNode, EtherCATPDOTypeEnum.TxPdo);
                                        if (bLoadPDOActiveDefaults)
                                        {
                                            IEtherCATPDO pdo = EtherCATConfig.TxPdo[EtherCATConfig.TxPdo.Count - 1];
                                            // activate PDOs only for Generic CANopen Modules (with a valid Sm attribute)
                                            // --> otherwise load ESI file which disables the PDO definition in the hardware file in the Robot.Controller --> set an error (code 0x740) in the CANopen module!
                                            if (!String.IsNullOrEmpty(pdo.Sm))
                                            {
                                                foreach (IEtherCATPDOEntry pdoEntry in pdo.PDOEntries)
                                                {
                                                    ActivePDOEntry activePdoEntry = new ActivePDOEntry()
                                                    {
                                                        PDOName = pdo.Name,
                                                        PDOIndex = pdo.Index,
                                                        PDOEntry = pdoEntry.Name,
                                                        Address = String.Format("0x{0:x}:{1}", pdoEntry.Index,
                                                            pdoEntry.SubIndex)
                                                    };
                                                    EtherCATConfig.ActivePdoEntries.Add(activePdoEntry);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // PDOs of each single-instance slot module are appended after the device
                        // PDOs without clearing, so the lists end up as device PDOs followed by
                        // module PDOs. moduleIdents stays empty when no Device matched, so nothing
                        // is added then.
                        foreach (uint moduleIdent in moduleIdents)
                        {
                            var modulesWithMatchingModuleIdent = xmlDoc.SelectNodes(
                                "EtherCATInfo/Descriptions/Modules/Module");
                            if (modulesWithMatchingModuleIdent != null)
                            {
                                foreach (XmlNode hwNode in modulesWithMatchingModuleIdent)
                                {
                                    uint nModuleIdent = XmlUtilities.GetValue(hwNode, "Type/@ModuleIdent", (uint)0);
                                    if (nModuleIdent == moduleIdent)
                                    {
                                        var rxPdoNodes = hwNode.SelectNodes("RxPdo");
                                        if (rxPdoNodes != null)
                                        {
                                            foreach (XmlNode rxPDONode in rxPdoNodes)
                                            {
                                                ReadPDO(rxPDONode, EtherCATPDOTypeEnum.RxPdo);
                                                if (bLoadPDOActiveDefaults)
                                                {
                                                    IEtherCATPDO pdo =
                                                        EtherCATConfig.RxPdo[EtherCATConfig.RxPdo.Count - 1];
                                                    // activate PDOs only for Generic CANopen Modules (with a valid Sm attribute)
                                                    // --> otherwise load ESI file which disables the PDO definition in the hardware file in the Robot.Controller --> set an error (code 0x740) in the CANopen module!
                                                    if (!String.IsNullOrEmpty(pdo.Sm))
                                                    {
                                                        foreach (IEtherCATPDOEntry pdoEntry in pdo.PDOEntries)
                                                        {
                                                            ActivePDOEntry activePdoEntry = new ActivePDOEntry()
                                                            {
                                                                PDOName = pdo.Name,
                                                                PDOIndex = pdo.Index,
                                                                PDOEntry = pdoEntry.Name,
                                                                Address = String.Format("0x{0:x}:{1}",
                                                                    pdoEntry.Index, pdoEntry.SubIndex)
                                                            };
                                                            EtherCATConfig.ActivePdoEntries.Add(activePdoEntry);
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        var txPdoNodes = hwNode.SelectNodes("TxPdo");
                                        if (txPdoNodes != null)
                                        {
                                            foreach (XmlNode txPdoNode in txPdoNodes)
                                            {
                                                ReadPDO(txPdoNode, EtherCATPDOTypeEnum.TxPdo);
                                                if (bLoadPDOActiveDefaults)
                                                {
                                                    IEtherCATPDO pdo =
                                                        EtherCATConfig.TxPdo[EtherCATConfig.TxPdo.Count - 1];
                                                    // activate PDOs only for Generic CANopen Modules (with a valid Sm attribute)
                                                    // --> otherwise load ESI file which disables the PDO definition in the hardware file in the Robot.Controller --> set an error (code 0x740) in the CANopen module!
                                                    if (!String.IsNullOrEmpty(pdo.Sm))
                                                    {
                                                        foreach (IEtherCATPDOEntry pdoEntry in pdo.PDOEntries)
                                                        {
                                                            ActivePDOEntry activePdoEntry = new ActivePDOEntry()
                                                            {
                                                                PDOName = pdo.Name,
                                                                PDOIndex = pdo.Index,
                                                                PDOEntry = pdoEntry.Name,
                                                                Address = String.Format("0x{0:x}:{1}",
                                                                    pdoEntry.Index, pdoEntry.SubIndex)
                                                            };
                                                            EtherCATConfig.ActivePdoEntries.Add(activePdoEntry);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // With bReadVendorInformation the identity in EtherCATConfig is
                        // overwritten from the file: vendor ID, name and logo text from the Vendor
                        // element, ProductCode, RevisionNo and description from the matched
                        // Device; missing values fall back to 0 or an empty string.
                        if (bReadVendorInformation && hwNodeWithMatchingProductCodeRevisionNo != null)
                        {
                            uint nVendorId = XmlUtilities.GetValue(xmlDoc, "EtherCATInfo/Vendor/Id", (uint)0);
                            string strVendorName = XmlUtilities.GetValue(xmlDoc, "EtherCATInfo/Vendor/Name",
                                String.Empty);
                            string strVendorLogo = XmlUtilities.GetValue(xmlDoc, "EtherCATInfo/Vendor/ImageData16x14",
                                String.Empty).Trim();

                            uint nProductCode = XmlUtilities.GetValue(hwNodeWithMatchingProductCodeRevisionNo,
                                "Type/@ProductCode", (uint) 0);
                            uint nRevisionNo = XmlUtilities.GetValue(hwNodeWithMatchingProductCodeRevisionNo,
                                "Type/@RevisionNo", (uint) 0);
                            string strDescription =
                                GenericEtherCATHelper.ReadNameTag(hwNodeWithMatchingProductCodeRevisionNo);

                            EtherCATConfig.VendorID = nVendorId;
                            EtherCATConfig.VendorName = strVendorName;
                            EtherCATConfig.VendorLogo = strVendorLogo;
                            EtherCATConfig.ProductCode = nProductCode;
                            EtherCATConfig.RevisionNo = nRevisionNo;
                            EtherCATConfig.Description = strDescription;
                        }
                    }
                    else
                    {
                        // The null-conditional call lets callers pass no list; the return also
                        // skips the recursion into children at the end.
                        listMissingESIFiles?.Add(strESIFilename);
                        return;
                    }
                }
                else if (xmlDoc != null)
                {
                    // load ESI file for JX4-Device: new XML-structure
                    var strInfoReferences = XmlUtilities.GetValues<string>(xmlDoc, "EtherCATInfo/InfoReference");
                    // Each InfoReference names another file in the same EtherCAT resource folder,
                    // which is loaded and searched for this node's ModuleIdent under
                    // EtherCATModule/Modules/Module; XmlDocument.Load throws if the file cannot be
                    // read.
                    if (strInfoReferences != null && strInfoReferences.Any())
                    {
                        foreach (var infoReference in strInfoReferences)
                        {
                            if (!String.IsNullOrEmpty(infoReference))
                            {
                                var fullInfoReferencePath = Path.Combine(projectContext.ProjectConfigOutputDir.FullName,
                                    @"Resources\EtherCAT", infoReference);
                                var moduleInfoReferenceDoc = new XmlDocument();
                                moduleInfoReferenceDoc.Load(fullInfoReferencePath);

                                ReadPDOEntriesInModules(moduleInfoReferenceDoc,
                                    "EtherCATModule/Modules/Module", bLoadPDOActiveDefaults);
                            }
                        }
                    }

                    // load ESI file or reference file for sub-modules of JX4 devices: new XML-structure with PDO menu functionality in HWM
                    ReadPDOEntriesInModules(xmlDoc, 
                        "EtherCATInfo/Descriptions/Modules/Module", bLoadPDOActiveDefaults);
                }
            }

            // Children receive the possibly replaced xmlDoc, so a document loaded here serves
            // every descendant that has no ESIFilename of its own.
            foreach (HardwareNode hwNode in ArrChildNodes)
            {
                hwNode.LoadESIFileInformation(projectContext, xmlDoc, bLoadPDOActiveDefaults, listMissingESIFiles, bReadVendorInformation);
            }
        }

        /// <summary>
        /// Searches the nodes at strXPath for modules whose Type ModuleIdent equals this node's
        /// EtherCATConfig.ModuleIdent, and does nothing when that value is 0. Each match clears and
        /// reloads RxPdo and TxPdo, so when several documents or entries match, the PDOs of the
        /// last match remain.
        /// </summary>
        private void ReadPDOEntriesInModules(XmlDocument xmlDoc, string strXPath, bool bLoadPDOActiveDefaults)
        {
            var modulesNode = xmlDoc.SelectNodes(strXPath);
            if (modulesNode != null)
            {
                uint nModuleIdent = EtherCATConfig.ModuleIdent;
                if (nModuleIdent != 0)
                {
                    foreach (XmlNode hwNode in modulesNode)
                    {
                        uint nModuleIdentTmp = XmlUtilities.GetValue(hwNode, "Type/@ModuleIdent", (uint)0);
                        if (nModuleIdentTmp == nModuleIdent)
                        {
                            EtherCATConfig.RxPdo.Clear();
                            var rxPdoNodes = hwNode.SelectNodes("RxPdo");
                            if (rxPdoNodes != null)
                            {
                                foreach (XmlNode rxPDONode in rxPdoNodes)
                                {
                                    ReadPDO(rxPDONode, EtherCATPDOTypeEnum.RxPdo);
                                    if (bLoadPDOActiveDefaults)
                                    {
                                        IEtherCATPDO pdo =
                                            EtherCATConfig.RxPdo[EtherCATConfig.RxPdo.Count - 1];
                                        // activate PDOs only for Generic CANopen Modules (with a valid Sm attribute)
                                        // --> otherwise load ESI file which disables the PDO definition in the hardware file in the Robot.Controller --> set an error (code 0x740) in the CANopen module!
                                        if (!String.IsNullOrEmpty(pdo.Sm))
                                        {
                                            foreach (IEtherCATPDOEntry pdoEntry in pdo.PDOEntries)
                                            {
                                                ActivePDOEntry activePdoEntry = new ActivePDOEntry()
                                                {
                                                    PDOName = pdo.Name,
                                                    PDOIndex = pdo.Index,
                                                    PDOEntry = pdoEntry.Name,
                                                    Address = String.Format("0x{0:x}:{1}", pdoEntry.Index,
                                                        pdoEntry.SubIndex)
                                                };
                                                EtherCATConfig.ActivePdoEntries.Add(activePdoEntry);
                                            }
                                        }
                                    }
                                }
                            }
                            EtherCATConfig.TxPdo.Clear();
                            var txPdoNodes = hwNode.SelectNodes("TxPdo");
                            if (txPdoNodes != null)
                            {
                                foreach (XmlNode txPdoNode in txPdoNodes)
                                {
                                    ReadPDO(txPdoNode, EtherCATPDOTypeEnum.TxPdo);
                                    if (bLoadPDOActiveDefaults)
                                    {
                                        IEtherCATPDO pdo =
                                            EtherCATConfig.TxPdo[EtherCATConfig.TxPdo.Count - 1];
                                        // activate PDOs only for Generic CANopen Modules (with a valid Sm attribute)
                                        // --> otherwise load ESI file which disables the PDO definition in the hardware file in the Robot.Controller --> set an error (code 0x740) in the CANopen module!
                                        if (!String.IsNullOrEmpty(pdo.Sm))
                                        {
                                            foreach (IEtherCATPDOEntry pdoEntry in pdo.PDOEntries)
                                            {
                                                ActivePDOEntry activePdoEntry = new ActivePDOEntry()
                                                {
                                                    PDOName = pdo.Name,
                                                    PDOIndex = pdo.Index,
                                                    PDOEntry = pdoEntry.Name,
                                                    Address = String.Format("0x{0:x}:{1}", pdoEntry.Index,
                                                        pdoEntry.SubIndex)
                                                };
                                                EtherCATConfig.ActivePdoEntries.Add(activePdoEntry);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts the PDOs in the chosen list whose Name equals pdoName exactly; any other enum
        /// value gives 0.
        /// </summary>
        public int CountPdoNames(EtherCATPDOTypeEnum pdoType, String pdoName)
        {
            int nCount = 0;
            if (pdoType == EtherCATPDOTypeEnum.TxPdo)
            {
                foreach (var pdo in EtherCATConfig.TxPdo)
                {
                    if (pdo.Name == pdoName)
                    {
                        nCount++;
                    }
                }
            }
            else if (pdoType == EtherCATPDOTypeEnum.RxPdo)
            {
                foreach (var pdo in EtherCATConfig.RxPdo)
                {
                    if (pdo.Name == pdoName)
                    {
                        nCount++;
                    }
                }
            }
            return nCount;
        }

        /// <summary>
        /// Parses one RxPdo or TxPdo element into a PDO and appends it to the end of the matching
        /// EtherCATConfig list, which the ESI loading code relies on when it reads the last element
        /// back. The PDO is active exactly when it has a non-empty Sm attribute; Fixed and
        /// Mandatory are true when the attribute exists with any value other than "0".
        /// </summary>
        public void ReadPDO(XmlNode pdoNode, EtherCATPDOTypeEnum pdoType)
        {
            PDO pdo = new PDO();
            pdo.PDOType = pdoType;
            pdo.Index = XmlUtilities.GetValue(pdoNode, "Index", (uint) 0);
            var sm = pdoNode.Attributes["Sm"];
            pdo.Sm = sm != null ? sm.Value : String.Empty;
            pdo.Active = !String.IsNullOrEmpty(pdo.Sm);
            var fixedAttribute = pdoNode.Attributes["Fixed"];
            pdo.Fixed = fixedAttribute != null ? fixedAttribute.Value != "0" : false;
            var mandatory = pdoNode.Attributes["Mandatory"];
            pdo.Mandatory = mandatory != null ? mandatory.Value != "0" : false;
            string strName = GenericEtherCATHelper.ReadNameTag(pdoNode);
            pdo.Name = strName;

            // Each Exclude value is converted to uint and stored in the PDO's Excludes list.
            foreach (string strExclude in XmlUtilities.GetValues<string>(pdoNode, "Exclude").ToList())
            {
                pdo.Excludes.Add(XmlUtilities.ConvertValue<uint>(strExclude));
            }
            var entryNodes = pdoNode.SelectNodes("Entry");
            if (entryNodes != null)
            {
                pdo.PDOEntries = new List<IEtherCATPDOEntry>();
                foreach (XmlNode entryNode in entryNodes)
                {
                    PDOEntry pdoEntry = new PDOEntry();
                    pdoEntry.Index = XmlUtilities.GetValue(entryNode, "Index", (uint) 0);
                    pdoEntry.SubIndex = XmlUtilities.GetValue(entryNode, "SubIndex", (uint) 0);
                    pdoEntry.BitLen = pdoEntry.ConvertToBytesBits(XmlUtilities.GetValue(entryNode, "BitLen", (uint)0));
                    pdoEntry.Name = XmlUtilities.GetValue(entryNode, "Name", String.Empty);
                    pdoEntry.DataType = XmlUtilities.GetValue(entryNode, "DataType", String.Empty);

                    // Entries with Index 0 are read but not kept, so they appear neither in
                    // PDOEntries nor in the ActivePDOEntry records or entry names built from it.
                    if (pdoEntry.Index != 0)
                    {
                        pdo.PDOEntries.Add(pdoEntry);
                    }
                }
            }

            if (pdoType == EtherCATPDOTypeEnum.TxPdo)
            {
                EtherCATConfig.TxPdo.Add(pdo);
            }
            else if (pdoType == EtherCATPDOTypeEnum.RxPdo)
            {
                EtherCATConfig.RxPdo.Add(pdo);
            }
        }

        /// <summary>
        /// Writes the PDO names of EtherCAT devices and modules and counts the written Device and
        /// Module elements in nDevices and nModules across the whole walk. A generic or JX4 device
        /// writes a Device element named by BusNodeName for JX4 devices and UserName otherwise,
        /// listing each RxPdo name with its entry names, then each TxPdo the same way, with its
        /// children written inside. A generic module, or a child of a JX4 device, writes a Module
        /// element of the same shape.
        /// </summary>
        public void WriteDeviceModulePDOXml(XmlTextWriter xmlTextWriter, int nBusType, ref int nDevices, ref int nModules, HardwareNode parentNode = null)
        {
            bool bDeviceWritten = false;
            // Only nodes of bus type 1 with a non-zero VendorID write anything themselves; all
            // others just forward the walk to their children below.
            if (nBusType == 1 && EtherCATConfig.VendorID != 0)
            {
                if (EtherCATConfig.IsGenericDevice || EtherCATConfig.IsJX4Device)
                {
                    xmlTextWriter.WriteStartElement("Device");
                    xmlTextWriter.WriteStartElement("Name");
                    xmlTextWriter.WriteValue(EtherCATConfig.IsJX4Device ? BusNodeName : UserName);
                    xmlTextWriter.WriteEndElement();
                    foreach (IEtherCATPDO etherCATPDO in EtherCATConfig.RxPdo)
                    {
                        xmlTextWriter.WriteStartElement("RxPdoName");
                        xmlTextWriter.WriteValue(etherCATPDO.Name);
                        xmlTextWriter.WriteEndElement();
                        foreach (IEtherCATPDOEntry pdoEntry in etherCATPDO.PDOEntries)
                        {
                            xmlTextWriter.WriteStartElement("RxPdo");
                            xmlTextWriter.WriteValue(pdoEntry.Name);
                            xmlTextWriter.WriteEndElement();
                        }
                    }
                    foreach (IEtherCATPDO etherCATPDO in EtherCATConfig.TxPdo)
                    {
                        xmlTextWriter.WriteStartElement("TxPdoName");
                        xmlTextWriter.WriteValue(etherCATPDO.Name);
                        xmlTextWriter.WriteEndElement();
                        foreach (IEtherCATPDOEntry pdoEntry in etherCATPDO.PDOEntries)
                        {
                            xmlTextWriter.WriteStartElement("TxPdo");
                            xmlTextWriter.WriteValue(pdoEntry.Name);
                            xmlTextWriter.WriteEndElement();
                        }
                    }

                    // Children are written inside the Device element with this node as their
                    // parent, which is how the children of a JX4 device qualify as Modules.
                    foreach (HardwareNode childHardwareNode in ArrChildNodes)
                    {
                        childHardwareNode.WriteDeviceModulePDOXml(xmlTextWriter, nBusType, ref nDevices, ref nModules, this);
                    }

                    bDeviceWritten = true;
                    xmlTextWriter.WriteEndElement();
                    nDevices++;
                }
                else if (EtherCATConfig.IsGenericModule || (parentNode != null && parentNode.EtherCATConfig != null && parentNode.EtherCATConfig.IsJX4Device))
                {
                    // Modules always use UserName as their name, even under a JX4 device.
                    xmlTextWriter.WriteStartElement("Module");
                    xmlTextWriter.WriteStartElement("Name");
                    xmlTextWriter.WriteValue(UserName);
                    xmlTextWriter.WriteEndElement();
                    foreach (IEtherCATPDO etherCATPDO in EtherCATConfig.RxPdo)
                    {
                        xmlTextWriter.WriteStartElement("RxPdoName");
                        xmlTextWriter.WriteValue(etherCATPDO.Name);
                        xmlTextWriter.WriteEndElement();
                        foreach (IEtherCATPDOEntry pdoEntry in etherCATPDO.PDOEntries)
                        {
                            xmlTextWriter.WriteStartElement("RxPdo");
                            xmlTextWriter.WriteValue(pdoEntry.Name);
                            xmlTextWriter.WriteEndElement();
                        }
                    }
                    foreach (IEtherCATPDO etherCATPDO in EtherCATConfig.TxPdo)
                    {
                        xmlTextWriter.WriteStartElement("TxPdoName");
                        xmlTextWriter.WriteValue(etherCATPDO.Name);
                        xmlTextWriter.WriteEndElement();
                        foreach (IEtherCATPDOEntry pdoEntry in etherCATPDO.PDOEntries)
                        {
                            xmlTextWriter.WriteStartElement("TxPdo");
                            xmlTextWriter.WriteValue(pdoEntry.Name);
                            xmlTextWriter.WriteEndElement();
                        }
                    }
                    xmlTextWriter.WriteEndElement();
                    nModules++;
                }

            }
            // Modules and nodes that wrote nothing pass the walk on to their children, whose
            // output follows this node's element at the same level rather than inside it.
            if (!bDeviceWritten)
            {
                foreach (HardwareNode childHardwareNode in ArrChildNodes)
                {
                    childHardwareNode.WriteDeviceModulePDOXml(xmlTextWriter, nBusType, ref nDevices, ref nModules, this);
                }
            }
        }

        /// <summary>
        /// Adds the name to this node's list, duplicates allowed, but raises the SafetyAxesList
        /// change on etherCATNode, which may be a different node.
        /// </summary>
        public void AddSafetyAxis(string strAxisName, HardwareNode etherCATNode)
        {
            SafetyAxesList.Add(strAxisName);
            etherCATNode.NotifyPropertyChanged("SafetyAxesList");
        }

        /// <summary>
        /// Removes the first matching name from this node's list only and notifies etherCATNode;
        /// unlike DeleteSafetyAxis it does not descend into children.
        /// </summary>
        public void RemoveSafetyAxis(string strAxisName, HardwareNode etherCATNode)
        {
            SafetyAxesList.Remove(strAxisName);
            etherCATNode.NotifyPropertyChanged("SafetyAxesList");
        }

        /// <summary>
        /// Finds the port label that etherCatConfiguration's previous-port link points to among
        /// hwParentNode's children. A child covers station addresses from its SlaveModuleNr up to
        /// SlaveModuleNr plus its sub-device count, and the port letter gives the index, A being 0.
        /// With SlaveModuleNr 4, two sub-devices, address 6 and port "C", sub-device 6-4-1 = 1 and
        /// port 2 are used; address 4 would use the child's own ports. If no label is found the
        /// link is reset and an empty string returned.
        /// </summary>
        public string ConvertPortToLabel(HardwareNode hwParentNode, EtherCATConfiguration etherCatConfiguration)
        {
            HardwareNode hwPortTarget = null;
            foreach (HardwareNode childHwNode in hwParentNode.ArrChildNodes)
            {
                if ((etherCatConfiguration.PreviousPortStationAddr >= childHwNode.SlaveModuleNr) && 
                    (etherCatConfiguration.PreviousPortStationAddr <= (childHwNode.SlaveModuleNr + childHwNode.EtherCATConfig.SubDevices.Count)))
                {
                    hwPortTarget = childHwNode;
                    break;
                }
            }

            if ((hwPortTarget != null) && !String.IsNullOrEmpty(etherCatConfiguration.PreviousPort))
            {
                int nPortIndex = etherCatConfiguration.PreviousPort[0] - 'A';
                if (hwPortTarget.SlaveModuleNr == etherCatConfiguration.PreviousPortStationAddr)
                {
                    if (nPortIndex < hwPortTarget.EtherCATConfig.Ports.Count)
                    {
                        return hwPortTarget.EtherCATConfig.Ports[nPortIndex].Label;
                    }
                }
                else if ((etherCatConfiguration.PreviousPortStationAddr > hwPortTarget.SlaveModuleNr) &&
                         (etherCatConfiguration.PreviousPortStationAddr <=
                          (hwPortTarget.SlaveModuleNr + hwPortTarget.EtherCATConfig.SubDevices.Count)))
                {
                    int nSubDevIndex = etherCatConfiguration.PreviousPortStationAddr - hwPortTarget.SlaveModuleNr - 1;
                    if (nSubDevIndex < hwPortTarget.EtherCATConfig.SubDevices.Count &&
                        nPortIndex < hwPortTarget.EtherCATConfig.SubDevices[nSubDevIndex].Ports.Count)
                    {
                        return hwPortTarget.EtherCATConfig.SubDevices[nSubDevIndex].Ports[nPortIndex].Label;
                    }
                }
            }
            etherCatConfiguration.PreviousPortHardwareNodeUid = 0;
            etherCatConfiguration.PreviousPortStationAddr = -1;
            etherCatConfiguration.PreviousPort = String.Empty;
            return String.Empty;
        }

        /// <summary>
        /// Clears the previous-port link of each direct child whose station address and port letter
        /// are not among the targets GetValidPortAddresses lists for this node's children; links
        /// with address -1 or no port are left as they are.
        /// </summary>
        public void CheckValidPortAddresses()
        {
            HashSet<Tuple<int, string>> hashValidPortAddresses = GetValidPortAddresses();

            foreach (var hwChildNode in ArrChildNodes)
            {
                if (hwChildNode.EtherCATConfig.PreviousPortStationAddr > -1 && 
                    !String.IsNullOrEmpty(hwChildNode.EtherCATConfig.PreviousPort) &&
                    !hashValidPortAddresses.Contains(new Tuple<int, string>(hwChildNode.EtherCATConfig.PreviousPortStationAddr + EtherCatConfigStationAddressOffset, hwChildNode.EtherCATConfig.PreviousPort)))
                {
                    hwChildNode.EtherCATConfig.PreviousPortStationAddr = -1;
                    hwChildNode.EtherCATConfig.PreviousPortHardwareNodeUid = 0;
                    hwChildNode.EtherCATConfig.PreviousPort = String.Empty;
                }
            }
        }

        /// <summary>
        /// Lists the ports of direct children that other nodes may link to, keyed by offset station
        /// address and port letter. Ports are lettered from A in list order, and only ports of type
        /// "MII" other than A qualify; sub-device n, counted from 1, sits at station SlaveModuleNr
        /// + n. A child at SlaveModuleNr 10 with three MII ports yields (1009, "B") and (1009,
        /// "C"). Sub-devices are examined only when the child itself has ports.
        /// </summary>
        public HashSet<Tuple<int, string>> GetValidPortAddresses()
        {
            HashSet<Tuple<int, string>> hashValidPortAddresses = new HashSet<Tuple<int, string>>();

            foreach (var hwChildNode in ArrChildNodes)
            {
                if(hwChildNode.EtherCATConfig.Ports.Count > 0)
                {
                    char cPort = 'A';
                    foreach (var port in hwChildNode.EtherCATConfig.Ports)
                    {
                        if (port.Type == "MII" && cPort != 'A')
                        {
                            hashValidPortAddresses.Add(new Tuple<int, string>(hwChildNode.SlaveModuleNr + EtherCatConfigStationAddressOffset, cPort.ToString()));
                        }
                        cPort++;
                    }
                    int nSubIndex = 0;
                    foreach (var subDevice in hwChildNode.EtherCATConfig.SubDevices)
                    {
                        nSubIndex++;
                        cPort = 'A';
                        foreach (var port in subDevice.Ports)
                        {
                            if (port.Type == "MII" && cPort != 'A')
                            {
                                hashValidPortAddresses.Add(new Tuple<int, string>(hwChildNode.SlaveModuleNr + nSubIndex + EtherCatConfigStationAddressOffset, cPort.ToString()));
                            }
                            cPort++;
                        }
                    }
                }
            }

            return hashValidPortAddresses;
        }

        /// <summary>
        /// Display name built from prefix and Name, with UserName in parentheses when set: prefix
        /// "2: ", Name "Axis" and UserName "Lift" give "2: Axis (Lift)".
        /// </summary>
        public String GetNameForEtherCat(string strPrefix)
        {
            return String.IsNullOrEmpty(UserName) ? $"{strPrefix}{Name}" : $"{strPrefix}{Name} ({UserName})";
        }

        /// <summary>
        /// Reads the number in front of the first occurrence of strPrefix: prefix ": " in "12:
        /// Axis" gives 12, and no occurrence gives -1. If the prefix starts the string, the empty
        /// text before it makes Convert.ToInt32 throw FormatException, as does any non-numeric
        /// text.
        /// </summary>
        public static int GetPrevPortAddr(String strPrefix, String strName)
        {
            int nIndex = strName.IndexOf(strPrefix, StringComparison.Ordinal);
            if (nIndex > -1)
            {
                return Convert.ToInt32(strName.Substring(0, nIndex));
            }
            return -1;
        }

        /// <summary>
		/// In this method a mapping between the station address, stationaddress offset and the ECATPreviousPortHardwareNodeUid is created.
		/// Only call this method for the first level of the hardwarenode tree, in which the global parameters are defined (e.g. TcpIpMaster, EtherCATmaster and CANopenmaster). This function itself 
		/// calls the function recursively for subdevices.
		/// </summary>
		/// <param name="parentHwNode">Parent node of this subdevices.</param>
		public void ComputePreviousPortStationAddressOffsetsAndUids(HardwareNode parentHwNode)
		{
            // A link is resolved only when this node's EtherCAT configuration is valid, a parent
            // is given and the previous-port station address is positive. The sibling covering
            // that address, searched among parentHwNode's children, supplies the UID, and the
            // offset is the distance from its SlaveModuleNr: address 5 against a sibling at 4
            // gives offset 1, its first sub-device. Recursion passes this node as parent, so each
            // node searches among its own siblings.
            if (EtherCATConfig.IsValid() && parentHwNode != null && EtherCATConfig.PreviousPortStationAddr > 0)
            {
                // here we write the offsetted station addresses of the hardware tree into the actual ECATPreviousPortStationAddrOffset (moved by +1)
                HardwareNode hwNodeWithStationAddr = parentHwNode.FindHardwareNodeWithECATStationAddr(EtherCATConfig.PreviousPortStationAddr);
                if (hwNodeWithStationAddr != null)
                {
                    EtherCATConfig.PreviousPortHardwareNodeUid = hwNodeWithStationAddr.UID;
                    EtherCATConfig.PreviousPortStationAddrOffset = EtherCATConfig.PreviousPortStationAddr - hwNodeWithStationAddr.SlaveModuleNr;
                }
            }

			foreach(HardwareNode hwChildNode in ArrChildNodes)
			{
				hwChildNode.ComputePreviousPortStationAddressOffsetsAndUids(this);
			}
		}

        /// <summary>
        /// Returns the first direct child whose range from SlaveModuleNr to SlaveModuleNr plus its
        /// sub-device count includes stationAddr, or null.
        /// </summary>
        private HardwareNode FindHardwareNodeWithECATStationAddr(int stationAddr)
        {
            foreach (var hwChildNode in ArrChildNodes)
            {
                int slaveCount = hwChildNode.EtherCATConfig.SubDevices.Count;
                if (stationAddr >= hwChildNode.SlaveModuleNr && stationAddr <= (hwChildNode.SlaveModuleNr + slaveCount))
                {
                    return hwChildNode;
                }
            }
            return null;
        }

        /// <summary>
        /// Pre-order search that tests this node first and then each child subtree in order,
        /// returning the first node the predicate accepts, or null.
        /// </summary>
        public HardwareNode FindChildByDelegate(Func<HardwareNode, bool> predicate)
        {
            if (predicate(this))
            {
                return this;
            }

            foreach (HardwareNode childNode in ArrChildNodes)
            {
                HardwareNode foundHardwareNode = childNode.FindChildByDelegate(predicate);
                if (foundHardwareNode != null)
                {
                    return foundHardwareNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Resolves this node's previous-port link through hwConfig's FindChildByDelegate instead
        /// of among siblings: a node with a valid EtherCAT configuration whose station range covers
        /// this node's PreviousPortStationAddr supplies the UID and offset. If none is found the
        /// address becomes -1 and the UID 0, while PreviousPort and the offset keep their values.
        /// </summary>
        public void ComputeECATPreviousHardwareNodeUidFromStationAddress(HardwareConfiguration hwConfig)
        {
            HardwareNode hwNodeWithStationAddr = hwConfig.FindChildByDelegate(hwNode => hwNode.EtherCATConfig.IsValid() &&
                 EtherCATConfig.PreviousPortStationAddr >= hwNode.SlaveModuleNr &&
                 EtherCATConfig.PreviousPortStationAddr <= hwNode.SlaveModuleNr + hwNode.EtherCATConfig.SubDevices.Count);
            if (hwNodeWithStationAddr != null)
            {
                EtherCATConfig.PreviousPortHardwareNodeUid = hwNodeWithStationAddr.UID;
                EtherCATConfig.PreviousPortStationAddrOffset = EtherCATConfig.PreviousPortStationAddr - hwNodeWithStationAddr.SlaveModuleNr;
            }
            else
            {
                EtherCATConfig.PreviousPortStationAddr = -1;
                EtherCATConfig.PreviousPortHardwareNodeUid = 0;
            }
        }

        /// <summary>
        /// Applies action to this node and then to every descendant in pre-order. A node's children
        /// are enumerated only after the action on that node returns, so the action may change the
        /// child list of the node it receives; changing the list of an ancestor still being
        /// enumerated makes that ancestor's foreach throw InvalidOperationException.
        /// </summary>
        public void ModifyChildrenByDelegate(HardwareConfiguration hardwareConfiguration, Action<HardwareConfiguration, HardwareNode> action)
        {
            action(hardwareConfiguration, this);

            foreach (HardwareNode childNode in ArrChildNodes)
            {
                childNode.ModifyChildrenByDelegate(hardwareConfiguration, action);
            }
        }

        /// <summary>
        /// Returns a new list on each access: the direct children when this node's ID equals the
        /// module ID provided for EtherCatModulType.Landev, otherwise an empty list. Deeper nodes
        /// are never included.
        /// </summary>
        public IList<IHardwareNode> SlaveNodes 
        {
            get
            {
                IList<IHardwareNode> nodes = new List<IHardwareNode>();

                string strBusMaster_EtherCAT =
                    EtherCatModulInfoProvider.GetModulInfo(EtherCatModulType.Landev).ModulId;

                if (ID == strBusMaster_EtherCAT)
                {
                    foreach (HardwareNode childNode in ArrChildNodes)
                    {
                        nodes.Add(childNode);
                    }
                }
                return nodes;
            }
        }


        /// <summary>
        /// Adds the non-empty BusNodeName values of the direct children, or of all descendants when
        /// bCheckWholeHardwareTree is true; the set stores a repeated name once.
        /// </summary>
        public void CollectBusNodeNames(HashSet<string> setBusNodeNames, bool bCheckWholeHardwareTree)
        {
            foreach (var hwChildNode in ArrChildNodes)
            {
                if (!String.IsNullOrEmpty(hwChildNode.BusNodeName))
                {
                    setBusNodeNames.Add(hwChildNode.BusNodeName);
                }
                if (bCheckWholeHardwareTree)
                {
                    hwChildNode.CollectBusNodeNames(setBusNodeNames, true);
                }
            }
        }

        #endregion
    }
}
