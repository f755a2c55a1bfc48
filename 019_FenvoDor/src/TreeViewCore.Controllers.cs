/*
 * Adds a controller or bus node to the project's hardware model and to the navigation tree. It
 * then sets up default publisher/subscriber communication between a bus node and the controller at
 * the head of its parent's node list. AddControllerImpl fetches the module's XML data, creates or
 * copies a HardwareNode in the named configuration, attaches controller data, builds the tree node
 * through AddControllerNode and adds modules. When pub/sub is enabled, it pairs publishers and
 * subscribers from AddDefaultPublisher and AddDefaultSubscriber and registers them in the client's
 * shared PubSubCommunications collection. Those helpers derive names and IDs from communications
 * already registered for the same bus node, or fall back to GeneratePublisherName and
 * GenerateSubscriberName when automatic defaults are off. The hardware model is changed before the
 * tree, and NotifyNodeAdded runs last.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using FenvoDor.Properties;
using FenvoDor.ViewClasses;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;

namespace FenvoDor
{
    public partial class TreeViewCore
    {
        /// <summary>
        /// Returns the created tree node, or that node's first child when the module's first data
        /// node is itself a controller and both trees have a child. It returns null only when no
        /// XML data exists for cont.ID. An nInsertPos of -1 means append. When the project tree or
        /// configuration cannot be found, no hardware node is made and only the tree node is added,
        /// with a null hardware node. parentNode must not be null, since its Nodes collection is
        /// searched for the axes node.
        /// </summary>
        public TreeNode AddControllerImpl(Controller cont, string strPrjName, string strConfigName, TreeNode parentNode, bool bSetCData, int nInsertPos, HardwareNode hwSourceNode, bool bCreateNewGNN, string strProductID = null)
        {
            // Looks up the module description by controller ID alone; the other lookup keys are
            // null and both out values are discarded.
            XmlHardwareData hwData = _hwmClient.GetXMLControllerData(null, cont.ID, null, null, out _, out _);
            if (hwData == null)
            {
                // Without module data nothing is added to either tree; the user is told which
                // module is missing and the caller receives null.
                string message = string.Format(Resources.ModuleDataNotFound, cont.Name);
                MessageBox.Show(_treeView.Parent, message, _hwmClient.AppName);
                return null;
            }

            HardwareTree hardwareTree = _hwmClient.GetHardwareTree(strPrjName);
            HardwareNode hardwareNode = null;
            HardwareConfiguration hardwareConfiguration = null;
            // Filled by CheckAdvancedConfigurationState below; any entry switches the
            // configuration to advanced mode.
            List<int> arrLocalAdvancedConfigNodeIdents = new List<int>();
            if (hardwareTree != null)
            {
                hardwareConfiguration = hardwareTree.FindConfiguration(strConfigName);
                if (hardwareConfiguration != null)
                {
                    // With no source node the configuration creates a fresh node at nInsertPos and
                    // it takes the module ID; otherwise a new HardwareNode is built from
                    // hwSourceNode and placed directly into ArrHardwareNodes, with -1 meaning
                    // append.
                    if (hwSourceNode == null)
                    {
                        hardwareNode = hardwareConfiguration.AddNode(hwData.Name, nInsertPos);
                        hardwareNode.ID = hwData.ID;
                    }
                    else
                    {
                        hardwareNode = new HardwareNode(hwSourceNode);
                        if (nInsertPos == -1)
                        {
                            hardwareConfiguration.ArrHardwareNodes.Add(hardwareNode);
                        }
                        else
                        {
                            hardwareConfiguration.ArrHardwareNodes.Insert(nInsertPos, hardwareNode);
                        }
                    }

                    // Runs for both the new and the copied node, before any controller data is
                    // attached.
                    _hwmClient.FillBusNodeData(hwData, hardwareConfiguration, hardwareNode, bCreateNewGNN);
                    if (bSetCData)
                    {
                        ControllerData newCData = new ControllerData();
                        // The lookup name defaults to the module name; for a JetSym model with at
                        // least one type index, the display name of the first controller type is
                        // tried instead.
                        string strSearchName = hwData.Name;
                        if (cont.JetSymModel != -1 && cont.ArrJetSymIndexes.Any())
                        {
                            strSearchName = ControllerType.Get(cont.ArrJetSymIndexes[0]).DisplayName;
                        }

                        // GetPossibleControllerData fills newCData in place and reports whether a
                        // match was found; if the first name fails, each JetSym name is tried in
                        // order and the first hit wins.
                        bool bFound = _hwmClient.GetPossibleControllerData(strPrjName, strConfigName, strSearchName, newCData, false);
                        if (!bFound)
                        {
                            foreach (string strName in cont.ArrJetSymNames)
                            {
                                bFound = _hwmClient.GetPossibleControllerData(strPrjName, strConfigName, strName, newCData, false);
                                if (bFound)
                                {
                                    break;
                                }
                            }
                        }

                        if (bFound)
                        {
                            // For JetSym models the lookup may have matched a type or alias name,
                            // so the module name is written back onto the found data.
                            if (cont.JetSymModel != -1)
                            {
                                newCData.Name = hwData.Name;
                            }

                            // Bus nodes keep the controller data on their own node, plus optional
                            // EtherNet/IP adapter or PROFINET device settings, the latter with an
                            // address generated by this configuration. Any other module becomes
                            // the configuration's controller and is also stored through the
                            // client.
                            if (hwData.Category == "BusNode")
                            {
                                hardwareNode.CData = newCData;
                                if (hwData.EthernetIPAdapterConfig)
                                {
                                    hardwareNode.EthernetIPAdapterConfig = new EthernetIPAdapterConfiguration();
                                }

                                if (hwData.ProfinetDeviceConfig)
                                {
                                    hardwareNode.ProfinetDeviceConfig = new ProfinetDeviceConfiguration()
                                    {
                                        UniqueAddress = hardwareConfiguration.GenerateUniqueProfinetAddress()
                                    };
                                }
                            }
                            else
                            {
                                hardwareConfiguration.CData = newCData;
                                _hwmClient.SetController(strPrjName, strConfigName, newCData);
                            }

                            // The project is marked modified only when controller data was found
                            // and attached.
                            _hwmClient.SetProjectModified(strPrjName, true, false);
                        }
                    }

                    // Scans the configuration's whole node list after the insertion, so the new
                    // node is included in the check.
                    CheckAdvancedConfigurationState(hardwareConfiguration.ArrHardwareNodes, arrLocalAdvancedConfigNodeIdents);
                    if (arrLocalAdvancedConfigNodeIdents.Count > 0)
                    {
                        _hwmClient.SetAdvancedConfiguration(hardwareTree.ProjectName, hardwareConfiguration.Name, true);
                    }

                    // A device ID is assigned only when the hardware service says this module type
                    // needs one and the node has none yet, which -1 marks.
                    if (ServiceProvider.Get<IHardwareService>().HardwareData.RequiresDeviceId(hwData.ID) && hardwareNode.DeviceID == -1)
                    {
                        hardwareNode.DeviceID = hardwareConfiguration.GenerateDeviceID();
                    }

                    // The configuration's Ethernet timeout is overwritten only when the module
                    // declares a default other than 2000, so modules declaring 2000 leave the
                    // existing setting alone.
                    if (hardwareConfiguration.CData.Ethernet && hwData.DefaultTimeout != 2000)
                    {
                        hardwareConfiguration.CData.EthernetTimeout = hwData.DefaultTimeout;
                    }

                    // Links the controller data back to its hardware node: the node's own data
                    // when present, otherwise the configuration's data.
                    if (hardwareNode.CData != null)
                    {
                        hardwareNode.CData.NavNode = hardwareNode;
                    }
                    else if (hardwareConfiguration.CData != null)
                    {
                        hardwareConfiguration.CData.NavNode = hardwareNode;
                    }
                }
            }


            // Searched only among the parent's direct children; the result is reused below to
            // place, create or remove the axes group.
            TreeNode nodeAxes = _hwmClient.FindTreeNode(_strResAxes, parentNode.Nodes, false, false, false);
            // Change nInsertPos from -1 to Index of _strResAxes tag, so it is not added at the end.
            if (nodeAxes != null && hwData.MDIWindowID == "BusNode" && nInsertPos == -1)
            {
                nInsertPos = nodeAxes.Index;
            }

            // Shows the configuration's product name when one exists; with no configuration an
            // empty product name keeps the controller name as the text.
            TreeNode treeNode = AddControllerNode(cont, false, parentNode, hardwareNode, hwData.MDIWindowID, nInsertPos, true, hardwareConfiguration?.CData != null ? hardwareConfiguration.CData.ProductName : string.Empty);
            if (hwData.MDIWindowID == "BusNode" && hardwareNode != null && !string.IsNullOrEmpty(hardwareNode.BusNodeID))
            {
                // Bus nodes show their bus ID, e.g. node text Node with BusNodeID 3 becomes "Node
                // (3)".
                treeNode.Text += " (" + hardwareNode.BusNodeID + ")";
            }

            // Axis host modules need an axes group under the same parent, created once with its
            // own icon, menu and tag. Other modules remove an existing axes group, except bus
            // nodes, which were placed before it instead.
            if (hwData.AxisHostNode)
            {
                if (nodeAxes == null)
                {
                    // Appended after the node just added, which is why bus nodes added later take
                    // its index to stay above it.
                    nodeAxes = parentNode.Nodes.Add(_strResAxes);
                    nodeAxes.ImageIndex = 1;
                    nodeAxes.SelectedImageIndex = 1;
                    nodeAxes.ContextMenuStrip = _contextMenuStripAddAdditionalModule;
                    nodeAxes.Tag = "Axes";
                    _treeView.HideCheckBox(nodeAxes);
                }
            }
            else
            {
                if (nodeAxes != null && hwData.MDIWindowID != "BusNode")
                {
                    parentNode.Nodes.Remove(nodeAxes);
                }
            }

            // Modules are added before the next step so that a controller-type first data node can
            // be descended into.
            AddModules(hwData, treeNode, hardwareNode, strProductID);
            // When the module's first data node is itself a controller, the rest of the method
            // works on that child. hwData, treeNode and hardwareNode switch together only if the
            // XML data, the tree child and the hardware child all exist, so the three stay in
            // step.
            if (hwData.ArrDataNodes.Any() && hwData.ArrDataNodes[0].Controller)
            {
                XmlHardwareData newData = _hwmClient.GetXMLControllerData(null, hwData.ArrDataNodes[0].ID, null, null, out _, out _);
                if (newData != null && treeNode.Nodes.Count > 0 && hardwareNode != null && hardwareNode.ArrChildNodes.Count > 0)
                {
                    hwData = newData;
                    treeNode = treeNode.Nodes[0];
                    hardwareNode = hardwareNode.ArrChildNodes[0];
                }
            }

            int nProjectType = _hwmClient.GetProjectType(strPrjName);
            // Pub/sub defaults are created only when enabled on the client and in this view, and
            // never for project type 3.
            if ((_hwmClient.GetEnablePubSub()) && _bShowPubSub && nProjectType != 3)
            {
                bool bHasPubSub = false;
                int nMulticastGroupMinValue = 0;
                int nCycleTimeMinValue = 0;
                // The first node under treeNode's parent is taken as the partner controller. Its
                // module data decides whether pub/sub is possible, which requires it to be both
                // publisher and subscriber, and supplies the minimum multicast group and cycle
                // time passed on to the helpers.
                if (treeNode.Parent != null && treeNode.Parent.Nodes.Count > 0)
                {
                    NodeTag childTag = treeNode.Parent.Nodes[0].Tag as NodeTag;
                    if (childTag != null && childTag.HardwareNode != null)
                    {
                        XmlHardwareData childData = _hwmClient.GetXMLControllerDataFromID(childTag.HardwareNode.ID);
                        if (childData != null)
                        {
                            if (childData.Publisher && childData.Subscriber)
                            {
                                bHasPubSub = true;
                            }

                            nMulticastGroupMinValue = childData.MulticastGroupMinValue;
                            nCycleTimeMinValue = childData.CycleTimeMinValue;
                        }
                    }
                }

                // Bus node publishes to the controller: each pass creates a publisher on the bus
                // node and a matching subscriber on the partner controller, paired in a new
                // communication.
                if (hwData.Publisher && hardwareNode != null && hwData.MDIWindowID == "BusNode" && hwData.AutomaticCreation)
                {
                    if (bHasPubSub)
                    {
                        // A CreatePubSub of 2 creates two communications; any other value creates
                        // one.
                        int nPubSubLoops = 1;
                        if (hwData.CreatePubSub == 2)
                        {
                            nPubSubLoops = 2;
                        }

                        for (int nLoop = 0; nLoop < nPubSubLoops; nLoop++)
                        {
                            PubSubCommunication psc = new PubSubCommunication();
                            // With bFromTo true the defaults are named PubFrom and SubFrom plus
                            // the bus node name, each with a letter suffix if already taken.
                            Publisher busNodePub = AddDefaultPublisher(strPrjName, strConfigName, null, hardwareNode.ID, hardwareNode.BusNodeID, hardwareNode.BusNodeName, true, nMulticastGroupMinValue, nCycleTimeMinValue, true);
                            if (treeNode.Parent.Nodes.Count > 0)
                            {
                                NodeTag ctrlTag = treeNode.Parent.Nodes[0].Tag as NodeTag;
                                if (ctrlTag != null)
                                {
                                    // The subscriber belongs to the partner controller's hardware
                                    // node but is looked up and named against the bus node's ID
                                    // and name.
                                    Subscriber ctrlNodeSub = AddDefaultSubscriber(strPrjName, strConfigName, null, ctrlTag.HardwareNode.ID, hardwareNode.BusNodeID, hardwareNode.BusNodeName, true, nMulticastGroupMinValue, nCycleTimeMinValue, true);
                                    // Variables are generated on the first pass only, so a second
                                    // communication starts without variables.
                                    if (hwData.CreateModuleVariables && nLoop == 0)
                                    {
                                        List<Register> listRegisters = new List<Register>();
                                        hwData.GetPublisherVariables(listRegisters);
                                        List<PublisherVariable> listPubVars = new List<PublisherVariable>();
                                        List<String> nameList = new List<String>();
                                        foreach (Register register in listRegisters)
                                        {
                                            // Only registers whose bus-node name carries the "X -
                                            // " prefix are published, and Substring(4) strips
                                            // those four characters, so "X - Speed" becomes Speed.
                                            // The register number, converted by Convert.ToInt32
                                            // and throwing if not numeric, becomes the publisher
                                            // address. The controller-side name is kept in
                                            // nameList for the subscriber.
                                            if (!string.IsNullOrEmpty(register.PubVarBusNode) && register.PubVarBusNode.StartsWith("X - "))
                                            {
                                                PublisherVariable pubVar = new PublisherVariable()
                                                {
                                                    Address = Convert.ToInt32(register.Number),
                                                    Name = register.PubVarBusNode.Substring(4),
                                                    DataType = register.Type,
                                                    GenerateVariable = false,
                                                    UseRegFloat = hwData.PubSubUseRegFloat
                                                };
                                                nameList.Add(register.PubVarController);
                                                listPubVars.Add(pubVar);
                                            }
                                        }

                                        busNodePub.InsertVariables(-1, listPubVars);
                                        // Publisher variable i is paired with nameList[i], which
                                        // holds only while the new publisher had no earlier
                                        // variables and keeps insertion order. Each subscriber
                                        // variable copies its publisher variable's ObjID to link
                                        // the two, and is skipped when the subscriber already has
                                        // that ObjID.
                                        for (int nLoopPub1 = 0; nLoopPub1 < busNodePub.GetVariablesCount(); nLoopPub1++)
                                        {
                                            PublisherVariable pubVar = busNodePub.GetVariableAt(nLoopPub1);
                                            if (ctrlNodeSub.FindVariableWithObjID(pubVar.ObjID) == -1)
                                            {
                                                SubscriberVariable subVar = new SubscriberVariable()
                                                {
                                                    ObjID = pubVar.ObjID,
                                                    Name = nameList[nLoopPub1],
                                                    Address = 0,
                                                    Active = true,
                                                    DataType = pubVar.DataType,
                                                    GenerateVariable = false,
                                                    ValueOnError = 0,
                                                    ValueOnErrorMask = SubscriberVariable.ValueOnErrorMaskDefault,
                                                    SetValueOnError = true,
                                                    UseRegFloat = hwData.PubSubUseRegFloat,
                                                };
                                                ctrlNodeSub.InsertVariable(nLoopPub1, subVar);
                                            }
                                        }
                                    }

                                    // The subscriber takes the publisher's ID so it receives that
                                    // publisher; the bus node hosts the publisher and
                                    // MainController hosts the subscriber.
                                    busNodePub.PrjName = strPrjName;
                                    busNodePub.ConfigName = strConfigName;
                                    busNodePub.HostID = hardwareNode.BusNodeID;
                                    ctrlNodeSub.ID = busNodePub.ID;
                                    ctrlNodeSub.PrjName = strPrjName;
                                    ctrlNodeSub.ConfigName = strConfigName;
                                    ctrlNodeSub.HostID = "MainController";
                                    // Both sides share one project and configuration. The opposite
                                    // direction gets empty publisher and subscriber placeholders
                                    // with only host IDs set, which the subscriber branch below
                                    // replaces when it reuses this communication.
                                    psc.BusNodePrj = hardwareTree;
                                    psc.BusNodeConfig = hardwareConfiguration;
                                    psc.CtrlNodePrj = hardwareTree;
                                    psc.CtrlNodeConfig = hardwareConfiguration;
                                    Publisher ctrlNodePub = new Publisher() { HostID = "MainController" };
                                    Subscriber busNodeSub = new Subscriber() { HostID = hardwareNode.BusNodeID };
                                    // Argument order is bus publisher, controller subscriber,
                                    // controller publisher, bus subscriber. The communication is
                                    // registered only when the partner node has a NodeTag.
                                    psc.AddCommunication(busNodePub, ctrlNodeSub, ctrlNodePub, busNodeSub);
                                    _hwmClient.PubSubCommunications.AddPubSubCommnunication(psc);
                                }
                            }
                        }
                    }
                }

                // Controller publishes to the bus node: the mirror of the branch above, reusing
                // communications already registered for this bus node where they exist.
                if (hwData.Subscriber && hardwareNode != null && hwData.MDIWindowID == "BusNode" && hwData.AutomaticCreation)
                {
                    if (bHasPubSub)
                    {
                        int nPubSubLoops = 1;
                        if (hwData.CreatePubSub == 2)
                        {
                            nPubSubLoops = 2;
                        }

                        List<PubSubCommunication> listPsc = new List<PubSubCommunication>();
                        // Found communications are reused by pass index, e.g. with one found and
                        // two passes, pass 0 fills the found one and pass 1 creates a new one.
                        _hwmClient.PubSubCommunications.FindPubSubCommunications(hardwareTree.ProjectName, hardwareConfiguration.Name, hardwareNode.BusNodeID, listPsc);
                        for (int nLoop = 0; nLoop < nPubSubLoops; nLoop++)
                        {
                            // With fewer existing communications than passes, psc is null here
                            // and a new communication is created below.
                            PubSubCommunication psc = nLoop < listPsc.Count ? listPsc[nLoop] : null;
                            Publisher busNodePub = null;
                            NodeTag busNodeTag = null;
                            // The publisher is created for the partner controller's hardware node
                            // and named PubTo plus the bus node name. If the first sibling has no
                            // NodeTag, no publisher exists and nothing is registered for this
                            // pass.
                            if (treeNode.Parent.Nodes.Count > 0)
                            {
                                TreeNode parent = treeNode.Parent.Nodes[0];
                                if (parent.Tag != null)
                                {
                                    busNodeTag = parent.Tag as NodeTag;
                                    if (busNodeTag != null)
                                    {
                                        busNodePub = AddDefaultPublisher(strPrjName, strConfigName, null, busNodeTag.HardwareNode.ID, hardwareNode.BusNodeID, hardwareNode.BusNodeName, false, nMulticastGroupMinValue, nCycleTimeMinValue, true);
                                    }
                                }
                            }

                            // The subscriber is created for the bus node's own hardware and named
                            // SubTo plus the bus node name.
                            Subscriber ctrlNodeSub = AddDefaultSubscriber(strPrjName, strConfigName, null, hardwareNode.ID, hardwareNode.BusNodeID, hardwareNode.BusNodeName, false, nMulticastGroupMinValue, nCycleTimeMinValue, true);
                            if (busNodeTag != null)
                            {
                                if (hwData.CreateModuleVariables && nLoop == 0)
                                {
                                    List<Register> listRegisters = new List<Register>();
                                    hwData.GetPublisherVariables(listRegisters);
                                    List<PublisherVariable> listPubVars = new List<PublisherVariable>();
                                    List<String> nameList = new List<String>();
                                    List<String> addressList = new List<String>();
                                    foreach (Register register in listRegisters)
                                    {
                                        // Here the controller-side name carries the "X - " prefix.
                                        // The publisher address stays 0, and the register number
                                        // becomes the bus-node subscriber's address instead,
                                        // converted with Convert.ToInt32.
                                        if (!string.IsNullOrEmpty(register.PubVarController) && register.PubVarController.StartsWith("X - "))
                                        {
                                            PublisherVariable pubVar = new PublisherVariable()
                                            {
                                                Address = 0,
                                                Name = register.PubVarController.Substring(4),
                                                DataType = register.Type,
                                                GenerateVariable = false,
                                                UseRegFloat = hwData.PubSubUseRegFloat
                                            };
                                            nameList.Add(register.PubVarBusNode);
                                            addressList.Add(register.Number);
                                            listPubVars.Add(pubVar);
                                        }
                                    }

                                    busNodePub.InsertVariables(-1, listPubVars);
                                    // Same index pairing as above: subscriber variable i takes its
                                    // name and address from nameList[i] and addressList[i].
                                    for (int nLoopPub1 = 0; nLoopPub1 < busNodePub.GetVariablesCount(); nLoopPub1++)
                                    {
                                        PublisherVariable pubVar = busNodePub.GetVariableAt(nLoopPub1);
                                        if (ctrlNodeSub.FindVariableWithObjID(pubVar.ObjID) == -1)
                                        {
                                            SubscriberVariable subVar = new SubscriberVariable()
                                            {
                                                ObjID = pubVar.ObjID,
                                                Name = nameList[nLoopPub1],
                                                Address = Convert.ToInt32(addressList[nLoopPub1]),
                                                Active = true,
                                                DataType = pubVar.DataType,
                                                GenerateVariable = false,
                                                ValueOnError = 0,
                                                ValueOnErrorMask = SubscriberVariable.ValueOnErrorMaskDefault,
                                                SetValueOnError = true,
                                                UseRegFloat = hwData.PubSubUseRegFloat
                                            };
                                            ctrlNodeSub.InsertVariable(nLoopPub1, subVar);
                                        }
                                    }
                                }

                                // Directions are reversed from the branch above: MainController
                                // hosts the publisher and the bus node hosts the subscriber, which
                                // again takes the publisher's ID.
                                busNodePub.PrjName = strPrjName;
                                busNodePub.ConfigName = strConfigName;
                                busNodePub.HostID = "MainController";
                                ctrlNodeSub.ID = busNodePub.ID;
                                ctrlNodeSub.PrjName = strPrjName;
                                ctrlNodeSub.ConfigName = strConfigName;
                                ctrlNodeSub.HostID = hardwareNode.BusNodeID;
                                // Without a communication to reuse, a new one is registered with
                                // placeholders in the bus-to-controller slots; otherwise only the
                                // controller publisher and bus subscriber slots of the found one
                                // are replaced.
                                if (psc == null)
                                {
                                    psc = new PubSubCommunication();
                                    psc.BusNodePrj = hardwareTree;
                                    psc.BusNodeConfig = hardwareConfiguration;
                                    psc.CtrlNodePrj = hardwareTree;
                                    psc.CtrlNodeConfig = hardwareConfiguration;
                                    psc.AddCommunication(new Publisher() { HostID = hardwareNode.BusNodeID }, new Subscriber() { HostID = "MainController" }, busNodePub, ctrlNodeSub);
                                    _hwmClient.PubSubCommunications.AddPubSubCommnunication(psc);
                                }
                                else
                                {
                                    psc.CtrlNodePub = busNodePub;
                                    psc.BusNodeSub = ctrlNodeSub;
                                }
                            }
                        }
                    }
                }
            }

            // Notification comes last, once the node, its modules and its communications exist;
            // with no configuration or hardware node nothing is sent.
            HardwareConfiguration hwCfg = hardwareTree?.FindConfiguration(strConfigName);
            if (hwCfg != null && hardwareNode != null)
            {
                // A node without its own controller data reports its first child's UID instead,
                // and nothing when it has no children.
                if (hardwareNode.CData == null)
                {
                    if (hardwareNode.GetChildCount() > 0)
                    {
                        hwCfg.NotifyNodeAdded(hardwareNode.GetChildAt(0).UID);
                    }
                }
                else
                {
                    hwCfg.NotifyNodeAdded(hardwareNode.UID);
                }
            }
            return treeNode;
        }

        /// <summary>
        /// Counts communications with a non-empty publisher ID on one side: the controller side
        /// when strMDIWindowID is null or empty, the bus-node side for any other value. E.g. with
        /// "BusNode" and three communications of which two have a bus publisher ID, the result is
        /// 2.
        /// </summary>
        public int GetPubCount(List<PubSubCommunication> listPsc, string strMDIWindowID)
        {
            int nPublisherCount = 0;
            if (string.IsNullOrEmpty(strMDIWindowID))
            {
                nPublisherCount += listPsc.Count(psc => !string.IsNullOrEmpty(psc.CtrlNodePub.ID));
            }
            else
            {
                nPublisherCount += listPsc.Count(psc => !string.IsNullOrEmpty(psc.BusNodePub.ID));
            }

            return nPublisherCount;
        }

        /// <summary>
        /// Returns a new Publisher, left at constructor defaults when no module data exists for
        /// hwNodeID. With bAutoDefaults the ID and a From/To name are derived from the
        /// communications already registered for strBusNodeID, unless pubId supplies the ID.
        /// Otherwise GeneratePublisherName picks a numbered name and ID.
        /// </summary>
        public Publisher AddDefaultPublisher(string strPrjName, string strConfigName, string pubId, string hwNodeID, string strBusNodeID, string strBusNodeName, bool bFromTo, 
                                             int nMulticastGroupMinValue, int nCycleTimeMinValue, bool bAutoDefaults)
        {
            Publisher newPub = new Publisher();
            XmlHardwareData hwData = _hwmClient.GetXMLControllerDataFromID(hwNodeID);
            if (hwData != null)
            {
                bool bContainsStatusData = hwData.ContainsStatusData;
                List<PubSubCommunication> listPsc = new List<PubSubCommunication>();
                _hwmClient.PubSubCommunications.FindPubSubCommunications(strPrjName, strConfigName, strBusNodeID, listPsc);
                if (bAutoDefaults)
                {
                    // Counts existing publishers on the side matching this module's window ID, bus
                    // node or controller.
                    int nPublisherCount = GetPubCount(listPsc, hwData.MDIWindowID);
                    if (string.IsNullOrEmpty(pubId))
                    {
                        // The location digit is 1 for bus nodes and 0 otherwise.
                        int nLocation = 0;
                        if (hwData.MDIWindowID == "BusNode")
                        {
                            nLocation = 1;
                        }

                        int nPubCount = nPublisherCount + 1;
                        // strBusNodeID is a string, so the d3 specifier does not apply and it is
                        // inserted as is; the location takes one digit and the count two. E.g. bus
                        // node ID "5", location 1 and two existing publishers give "105103".
                        string strPublisherID = string.Format("10{0:d3}{1:d1}{2:d2}", strBusNodeID, nLocation, nPubCount);
                        newPub.ID = strPublisherID;
                    }
                    else
                    {
                        newPub.ID = pubId;
                    }

                    // The name is made unique among both publisher slots of the found
                    // communications, ignoring case. The base name is tried first, then with
                    // suffix a, b, c and so on, e.g. if PubFromNode and PubFromNodea exist the
                    // result is PubFromNodeb.
                    string strName = "Pub" + (bFromTo ? "From" : "To") + strBusNodeName;
                    newPub.Repeat = 0;
                    char cCount = 'a';
                    PubSubCommunication pubSubFound = listPsc.FirstOrDefault(psc => string.Compare(psc.CtrlNodePub.Name, strName, StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(psc.BusNodePub.Name, strName, StringComparison.OrdinalIgnoreCase) == 0);
                    while (pubSubFound != null)
                    {
                        string strNewName = strName + cCount;
                        pubSubFound = listPsc.FirstOrDefault(psc => string.Compare(psc.CtrlNodePub.Name, strNewName, StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(psc.BusNodePub.Name, strNewName, StringComparison.OrdinalIgnoreCase) == 0);
                        if (pubSubFound == null)
                        {
                            strName = strNewName;
                        }
                        else
                        {
                            cCount++;
                        }
                    }

                    newPub.Name = strName;
                    newPub.MulticastGroup = 0;
                    newPub.Mode = 0;
                    // Auto defaults fix multicast group, mode and offset at 0 and cycle time at
                    // 10000, and mark the publisher as generated and autorun.
                    newPub.CycleTime = 10000;
                    newPub.Offset = 0;
                    newPub.Autorun = true;
                    newPub.GeneratedPubSub = true;
                }
                else
                {
                    GeneratePublisherName(newPub, listPsc);
                }

                // Status data is switched on only for a generated From publisher of a module
                // declaring status data, and only when no communication is registered for the bus
                // node yet.
                if (newPub.GeneratedPubSub && listPsc.Count == 0 && bContainsStatusData && bFromTo)
                {
                    newPub.ContainsStatusData = true;
                }
            }

            return newPub;
        }

        /// <summary>
        /// Counterpart of AddDefaultPublisher for subscribers: the name is SubFrom or SubTo plus
        /// the bus node name, made unique among both subscriber slots. No ID is set;
        /// AddControllerImpl copies the paired publisher's ID onto the subscriber.
        /// </summary>
        public Subscriber AddDefaultSubscriber(string strPrjName, string strConfigName, string pubId, string hwNodeID, string strBusNodeID, string strBusNodeName, bool bFromTo, 
                                               int nMulticastGroupMinValue, int nCycleTimeMinValue, bool bAutoDefaults)
        {
            Subscriber newSub = new Subscriber();
            XmlHardwareData hwData = _hwmClient.GetXMLControllerDataFromID(hwNodeID);
            if (hwData != null)
            {
                List<PubSubCommunication> listPsc = new List<PubSubCommunication>();
                _hwmClient.PubSubCommunications.FindPubSubCommunications(strPrjName, strConfigName, strBusNodeID, listPsc);
                if (bAutoDefaults)
                {
                    string strName = "Sub" + (bFromTo ? "From" : "To") + strBusNodeName;
                    char cCount = 'a';
                    PubSubCommunication pubSubFound = listPsc.FirstOrDefault(psc => string.Compare(psc.CtrlNodeSub.Name, strName, StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(psc.BusNodeSub.Name, strName, StringComparison.OrdinalIgnoreCase) == 0);
                    while (pubSubFound != null)
                    {
                        string strNewName = strName + cCount;
                        pubSubFound = listPsc.FirstOrDefault(psc => string.Compare(psc.CtrlNodeSub.Name, strNewName, StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(psc.BusNodeSub.Name, strNewName, StringComparison.OrdinalIgnoreCase) == 0);
                        if (pubSubFound == null)
                        {
                            strName = strNewName;
                        }
                        else
                        {
                            cCount++;
                        }
                    }

                    newSub.Name = strName;
                    newSub.MulticastGroup = 0;
                    newSub.Mode = 0;
                    newSub.CycleTime = 10000;
                    newSub.Offset = 0;
                    newSub.Autorun = true;
                    newSub.GeneratedPubSub = true;
                }
                else
                {
                    GenerateSubscriberName(newSub, listPsc);
                }
            }

            return newSub;
        }

        /// <summary>
        /// Searches independently for the lowest free name Pub1, Pub2… and the lowest free numeric
        /// ID. Both publisher slots of every communication are compared, names ignoring case and
        /// IDs exactly. E.g. with Pub1, Pub2 and ID "1" taken, pass 1 moves to Pub2 and "2", pass 2
        /// keeps "2" and moves to Pub3, and pass 3 keeps Pub3, giving Pub3 with ID "2". An empty
        /// list gives Pub1 and "1".
        /// </summary>
        public void GeneratePublisherName(Publisher newPub, List<PubSubCommunication> listPsc)
        {
            int nCount = 1;
            bool bFoundUniqueName = false;
            bool bFoundUniqueID = false;
            string strName = "Pub" + nCount;
            // The invariant culture keeps the ID as plain digits.
            string strID = nCount.ToString(CultureInfo.InvariantCulture);
            while (!bFoundUniqueName || !bFoundUniqueID)
            {
                bool bFoundIdenticalName = false;
                bool bFoundIdenticalID = false;
                foreach (PubSubCommunication psc in listPsc)
                {
                    if (!bFoundUniqueName)
                    {
                        if (string.Compare(psc.CtrlNodePub.Name, strName, StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(psc.BusNodePub.Name, strName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            bFoundIdenticalName = true;
                        }
                    }

                    if (!bFoundUniqueID)
                    {
                        if (psc.CtrlNodePub.ID == strID || psc.BusNodePub.ID == strID)
                        {
                            bFoundIdenticalID = true;
                        }
                    }
                }

                // One shared counter advances every pass; whichever value was already free is no
                // longer changed.
                nCount++;
                if (!bFoundIdenticalName)
                {
                    bFoundUniqueName = true;
                }
                else
                {
                    strName = "Pub" + nCount;
                }

                if (!bFoundIdenticalID)
                {
                    bFoundUniqueID = true;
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
        /// Same search as GeneratePublisherName over the subscriber slots with the Sub prefix; the
        /// loop runs until both a free name and a free ID are found, and only the name is written
        /// to newSub.
        /// </summary>
        public void GenerateSubscriberName(Subscriber newSub, List<PubSubCommunication> listPsc)
        {
            int nCount = 1;
            bool bFoundUniqueName = false;
            bool bFoundUniqueID = false;
            string strName = "Sub" + nCount;
            string strID = nCount.ToString(CultureInfo.InvariantCulture);
            while (!bFoundUniqueName || !bFoundUniqueID)
            {
                bool bFoundIdenticalName = false;
                bool bFoundIdenticalID = false;
                foreach (PubSubCommunication psc in listPsc)
                {
                    if (!bFoundUniqueName)
                    {
                        if (string.Compare(psc.CtrlNodeSub.Name, strName, StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(psc.BusNodeSub.Name, strName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            bFoundIdenticalName = true;
                        }
                    }

                    if (!bFoundUniqueID)
                    {
                        if (psc.CtrlNodeSub.ID == strID || psc.BusNodeSub.ID == strID)
                        {
                            bFoundIdenticalID = true;
                        }
                    }
                }

                nCount++;
                if (!bFoundIdenticalName)
                {
                    bFoundUniqueName = true;
                }
                else
                {
                    strName = "Sub" + nCount;
                }

                if (!bFoundIdenticalID)
                {
                    bFoundUniqueID = true;
                }
                else
                {
                    strID = nCount.ToString(CultureInfo.InvariantCulture);
                }
            }

            newSub.Name = strName;
        }

        /// <summary>
        /// Inserts into rootNode's children, or at the tree's top level when rootNode is null; -1
        /// appends. The text is the controller name unless displayProduct is set, the controller is
        /// not an Ethernet module and productName is non-empty. The NodeTag stores the controller,
        /// its hardware node and window ID, which AddControllerImpl later reads back from a
        /// sibling's tag.
        /// </summary>
        public TreeNode AddControllerNode(Controller cont, bool bFixed, TreeNode rootNode, HardwareNode hardwareNode, string strMDIWindowID, int nInsertPos, bool displayProduct = false, string productName = null)
        {
            TreeNodeCollection nc = rootNode?.Nodes ?? _treeView.Nodes;
            var insertedText = cont.Name;
            if (displayProduct && !cont.EthernetModule && !string.IsNullOrEmpty(productName))
            {
                insertedText = productName;
            }
            var newNode = nInsertPos == -1 ? nc.Add(insertedText) : nc.Insert(nInsertPos, insertedText);
            newNode.ContextMenuStrip = _controllerContextMenuStrip;
            newNode.ImageIndex = 12;
            newNode.SelectedImageIndex = 12;

            var ndTag = new NodeTag
            {
                ID = "Controller",
                Name = cont.Name,
                ControllerObject = cont,
                Fixed = bFixed,
                HardwareNode = hardwareNode,
                MDIWindowID = strMDIWindowID,
                BusType = Solnolia.Common.Hardware.BusType.JetNet
            };
            newNode.Tag = ndTag;
            _treeView.HideCheckBox(newNode);
            return newNode;
        }

        /// <summary>
        /// Returns null when either the tag or its hardware node is null.
        /// </summary>
        private static string GeHardwareNodeId(NodeTag nodeTag)
        {
            return nodeTag?.HardwareNode?.ID;
        }

        /// <summary>
        /// Writes nModuleIdent as upper-case hex after the last " - #x" marker, replacing whatever
        /// followed it, or appends marker and code when absent. E.g. "IO - #x10" with 255 gives "IO
        /// - #xFF", and "IO" with 255 gives the same.
        /// </summary>
        private string FormatModuleCode(string strModuleName, uint nModuleIdent)
        {
            int nStart = strModuleName.LastIndexOf(" - #x", StringComparison.Ordinal);
            if (nStart > -1)
            {
                // nStart + 5 keeps the marker itself, which is five characters long.
                strModuleName = strModuleName.Substring(0, nStart + 5) + string.Format(string.Format("{0:X}", nModuleIdent));
            }
            else
            {
                strModuleName += string.Format(" - #x{0:X}", nModuleIdent);
            }

            return strModuleName;
        }
    }
}
