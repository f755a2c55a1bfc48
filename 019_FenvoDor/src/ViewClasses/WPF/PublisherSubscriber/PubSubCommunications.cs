/*
 * Tracks publish/subscribe links between a controller node and bus nodes. Each PubSubCommunication
 * pairs a controller and a bus node hardware project and configuration with four endpoints: a
 * publisher and a subscriber on each side. PubSubCommunications keeps these pairs in one
 * observable collection that callers fill, search, prune and enumerate. Searches use the host ID
 * "MainController" to match on the controller side; any other host ID matches on the bus node
 * side, and both bus node endpoints must carry that host ID.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Solnolia.Common.Hardware;

namespace FenvoDor.ViewClasses.WPF.PublisherSubscriber
{
    public class PubSubCommunication
    {
        // Controller Node
        public HardwareTree CtrlNodePrj { get; set; }
        public HardwareConfiguration CtrlNodeConfig { get; set; }
        // Bus Node
        public HardwareTree BusNodePrj { get; set; }
        public HardwareConfiguration BusNodeConfig { get; set; }

        // directions are relative to BusNode
        public Publisher BusNodePub { get; set; }
        public Subscriber CtrlNodeSub { get; set; }

        public Publisher CtrlNodePub { get; set; }
        public Subscriber BusNodeSub { get; set; }

        public string BusNodeID { get; private set; }

        public PubSubCommunication()
        {

        }

        /// <summary>
        /// The copy shares the source's hardware project and configuration objects but builds new
        /// endpoint objects through the Publisher and Subscriber copy constructors.
        /// </summary>
        public PubSubCommunication(PubSubCommunication srcPsc)
        {
            CtrlNodePrj = srcPsc.CtrlNodePrj;
            CtrlNodeConfig = srcPsc.CtrlNodeConfig;
            BusNodePrj = srcPsc.BusNodePrj;
            BusNodeConfig = srcPsc.BusNodeConfig;
            BusNodePub = new Publisher(srcPsc.BusNodePub);
            CtrlNodeSub = new Subscriber(srcPsc.CtrlNodeSub);
            CtrlNodePub = new Publisher(srcPsc.CtrlNodePub);
            BusNodeSub = new Subscriber(srcPsc.BusNodeSub);
        }

        public void AddCommunication(Publisher busNodePub, Subscriber ctrlNodeSub, Publisher ctrlNodePub, Subscriber busNodeSub)
        {
            BusNodePub = busNodePub;
            CtrlNodeSub = ctrlNodeSub;
            CtrlNodePub = ctrlNodePub;
            BusNodeSub = busNodeSub;
            // The static Equals treats two nulls as equal. Host IDs "BN1" and "BN1" give BusNodeID
            // "BN1", "BN1" and "BN2" give "???", and two null IDs give null. BusNodeID is set only
            // here, so it stays null after the parameterless constructor.
            if (Equals(BusNodePub.HostID, BusNodeSub.HostID))
            {
                BusNodeID = BusNodePub.HostID;
            }
            else
            {
                BusNodeID = "???";
            }
        }

        public override string ToString()
        {
            return $"BN-Pub-ID: {BusNodePub.HostID}, BN-Sub-ID: {BusNodeSub.HostID}";
        }
    }

    public class PubSubCommunications : IEnumerable<PubSubCommunication>
    {
        /// <summary>
        /// Passing this host ID to FindPubSubCommunications switches the match to the controller
        /// node's project and configuration.
        /// </summary>
        public const string HostIdMainController = "MainController";

        private readonly ObservableCollection<PubSubCommunication> _pubSubCommunications;

        public PubSubCommunications()
        {
            _pubSubCommunications = new ObservableCollection<PubSubCommunication>();
        }

        public void Clear()
        {
            _pubSubCommunications.Clear();
        }

        public void AddPubSubCommnunication(PubSubCommunication pubSubCommunication)
        {
            _pubSubCommunications.Add(pubSubCommunication);
        }

        /// <summary>
        /// Matches are appended to the caller's list without clearing it, so results from several
        /// calls can accumulate. Names and host IDs are compared exactly and case-sensitively,
        /// unlike the removal by project name below.
        /// </summary>
        public void FindPubSubCommunications(string strPrjName, string strCfgName, string strHostId, List<PubSubCommunication> pubSubCommunications)
        {
            foreach (PubSubCommunication psc in _pubSubCommunications)
            {
                if (strHostId == HostIdMainController)
                {
                    HardwareTree hwTree = psc.CtrlNodePrj;
                    HardwareConfiguration hwCfg = psc.CtrlNodeConfig;
                    if (hwTree != null && hwCfg != null && hwTree.ProjectName == strPrjName && hwCfg.Name == strCfgName)
                    {
                        pubSubCommunications.Add(psc);
                    }
                }
                else
                {
                    HardwareTree hwTree = psc.BusNodePrj;
                    HardwareConfiguration hwCfg = psc.BusNodeConfig;
                    if (hwTree != null && hwCfg != null && hwTree.ProjectName == strPrjName && hwCfg.Name == strCfgName &&
                        psc.BusNodePub.HostID == strHostId && psc.BusNodeSub.HostID == strHostId)
                    {
                        pubSubCommunications.Add(psc);
                    }
                }
            }
        }

        public void RemovePubSubCommunications(HardwareTree hwTree, IHardwareConfiguration hwConfig, string strHostId)
        {
            // Like the lookup, this query skips communications whose BusNodePrj or BusNodeConfig is null.
            // Matches are collected into a list first because removing them while enumerating the
            // collection would throw.
            List<PubSubCommunication> pubSubRemove = (from psc in _pubSubCommunications where psc.BusNodePrj != null && psc.BusNodeConfig != null && psc.BusNodePrj.ProjectName == hwTree.ProjectName && psc.BusNodeConfig.Name == hwConfig.Name where psc.BusNodePub.HostID == strHostId && psc.BusNodeSub.HostID == strHostId select psc).ToList();
            foreach (PubSubCommunication psc in pubSubRemove)
            {
                _pubSubCommunications.Remove(psc);
            }
        }

        public void RemovePubSubCommunications(string strPrjName)
        {
            // Names are compared ignoring case, and either the bus node or the controller node project
            // must have that name.
            List<PubSubCommunication> pubSubRemove = (from psc in _pubSubCommunications 
                                                      where (psc.BusNodePrj != null && string.Compare(psc.BusNodePrj.ProjectName, strPrjName, System.StringComparison.OrdinalIgnoreCase) == 0) || 
                                                            (psc.CtrlNodePrj != null && string.Compare(psc.CtrlNodePrj.ProjectName, strPrjName, System.StringComparison.OrdinalIgnoreCase) == 0)
                                                      select psc).ToList();
            // With strPrjName "plant", a communication whose controller project is "Plant" is
            // removed, even if its bus node project is "Line2".
            foreach (PubSubCommunication psc in pubSubRemove)
            {
                _pubSubCommunications.Remove(psc);
            }
        }

        /// <summary>
        /// Returns false as soon as a controller-side or bus-node-side publisher in any
        /// communication already uses strID, and true for an empty collection. Publishers are
        /// skipped by reference only, so ownPub can keep its own ID while being edited. A separate
        /// copy of ownPub with the same ID still counts as a clash.
        /// </summary>
        public bool IsPublisherIDValid(HardwareTree hwTree, string strID, Publisher ownPub)
        {
            bool bIsUnique = true;
            foreach (var psc in _pubSubCommunications)
            {
                if (!ReferenceEquals(psc.CtrlNodePub, ownPub) && psc.CtrlNodePub.ID == strID)
                {
                    bIsUnique = false;
                    break;
                }
                if (!ReferenceEquals(psc.BusNodePub, ownPub) && psc.BusNodePub.ID == strID)
                {
                    bIsUnique = false;
                    break;
                }
            }
            return bIsUnique;
        }

        public IEnumerator<PubSubCommunication> GetEnumerator() 
        {
            // Enumerates the live collection, so callers must not add or remove communications
            // during the loop.
            return _pubSubCommunications.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public ObservableCollection<PubSubCommunication> GetPubSubCommunications()
        {
            // Returns the internal collection itself rather than a copy. Changes made through it
            // change this object directly and raise the collection's change notifications.
            return _pubSubCommunications;
        }
    }
}
