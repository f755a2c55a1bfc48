/*
 * Pairs the publisher and subscriber lists stored on hardware nodes into communications and
 * rebuilds those lists from them, and forwards project, OPC UA, license and view requests for the
 * hardware manager client. AddPubSubCommunicationsFromPrj collects generated publishers and
 * subscribers from each configuration's first node and from bus nodes with one of three hardware
 * IDs. It sorts them by project, configuration and ID, and registers runs of four or eight entries
 * as communications in _pubSubCommunications. GeneratePublisherSubscriberStructure later fills the
 * node lists back from those communications by host ID. Projects with entries that cannot be
 * paired are named in one warning box. Several calls into _hardwareManagerView go through Invoke
 * or BeginInvoke and are dropped while the view has no handle.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Solnolia.Common.HardwareLicenses;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Controls.WPF;
using FenvoDor.Interfaces;
using FenvoDor.Properties;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using static Solnolia.Common.SpecialOptions;

namespace FenvoDor
{
    public partial class HardwareManagerClient : IHardwareManagerClient
    {
        /// <summary>
        /// Reads the publisher and subscriber lists of one project, pairs them into communications
        /// and registers each complete group in _pubSubCommunications. An unknown project does
        /// nothing. A project is named in the single warning shown at the end if it has a
        /// non-generated entry, a duplicate ID or a group of unexpected size.
        /// </summary>
        public void AddPubSubCommunicationsFromPrj(string strPrjName)
        {
            HardwareTree hwTree = GetHardwareTree(strPrjName);
            if (hwTree == null)
            {
                return;
            }

            // Projects to name in the closing warning; a set, so each project appears once.
            HashSet<HardwareTree> setHwTreeWithInvalidPubSubConfig = new();

            // Flat list of every generated publisher and subscriber that passes the duplicate
            // check, from all configurations. Node-zero entries carry an empty HostId and
            // AssociatedPubSub 0. Bus-node entries carry their node's BusNodeID and count.
            List<PublisherSubscriberSorter> lstPubSubSorter = new();

            // Configurations without nodes are skipped, because the first node is read as node
            // zero.
            foreach (HardwareConfiguration cfg in hwTree.ArrConfigurations.Where(cfg => cfg.ArrHardwareNodes.Count > 0))
            {
                HardwareNode nodeZero = cfg.ArrHardwareNodes[0];
                // Only nodes whose ID equals one of these three hardware IDs are treated as bus
                // nodes with their own publisher and subscriber lists.
                List<HardwareNode> hardwareNodes = cfg.ArrHardwareNodes.Where(
                    n => Equals(n.ID, _hwidJX3BnETH) || Equals(n.ID, _hwidJX3ComEipa) || Equals(n.ID, _hwidJX3ComPnd)).ToList();

                // IDs seen so far in this configuration, used to spot duplicates; new lists are
                // made for each configuration.
                List<string> lstZeroPubIds = new();
                List<string> lstZeroSubIds = new();

                foreach (Publisher pub in nodeZero.PubList)
                {
                    // Project and configuration names are stamped on every publisher, because the
                    // sort below and the later GetHardwareTree and FindConfiguration lookups read
                    // them from the entry.
                    pub.PrjName = hwTree.ProjectName;
                    pub.ConfigName = cfg.Name;

                    // The first occurrence of an ID counts as unique; each later one is a
                    // duplicate and is kept out of the sorter list.
                    bool bDuplicateId = false;
                    if (!lstZeroPubIds.Contains(pub.ID))
                    {
                        lstZeroPubIds.Add(pub.ID);
                    }
                    else
                    {
                        // Prüfe, ob doppelte IDs in Konfiguration
                        bDuplicateId = true;
                    }

                    // Node-zero entries get AssociatedPubSub 0 and an empty HostId, so the pairing
                    // loop takes both values from the neighbouring bus-node entry.
                    if (pub.GeneratedPubSub && !bDuplicateId)
                    {
                        lstPubSubSorter.Add(new PublisherSubscriberSorter
                        {
                            Pub = pub,
                            AssociatedPubSub = 0,
                            HostId = string.Empty
                        });
                    }

                    // Wenn PubSub nicht generiert wird, dann gehörte der Pub höchstwahrscheinlich zu einem CiA402-Gerät. Wenn doppelte IDs vorhanden sind, dann sollte dieser in der Ergebnisliste stehen. Eine eindeutige PubSub-Konfiguration ist für diesen Fall nicht mehr möglich.
                    if (!pub.GeneratedPubSub | bDuplicateId)
                    {
                        // Either a non-generated publisher or a duplicate ID marks the whole
                        // project for the warning.
                        if (!setHwTreeWithInvalidPubSubConfig.Contains(hwTree))
                        {
                            setHwTreeWithInvalidPubSubConfig.Add(hwTree);
                        }
                    }
                }

                // Node-zero subscribers follow the same rules as the publishers above but use
                // their own ID list, so a publisher and a subscriber may share an ID.
                foreach (Subscriber sub in nodeZero.SubList)
                {
                    sub.PrjName = hwTree.ProjectName;
                    sub.ConfigName = cfg.Name;

                    bool bDuplicateId = false;
                    if (!lstZeroSubIds.Contains(sub.ID))
                    {
                        lstZeroSubIds.Add(sub.ID);
                    }
                    else
                    {
                        // Prüfe, ob doppelte IDs in Konfiguration
                        bDuplicateId = true;
                    }

                    if (sub.GeneratedPubSub && !bDuplicateId)
                    {
                        lstPubSubSorter.Add(new PublisherSubscriberSorter
                        {
                            Sub = sub,
                            AssociatedPubSub = 0,
                            HostId = string.Empty
                        });
                    }

                    // Wenn PubSub nicht generiert wird, dann gehörte der Sub höchstwahrscheinlich zu einem CiA402-Gerät. Wenn doppelte IDs vorhanden sind, dann sollte dieser in der Ergebnisliste stehen. Eine eindeutige PubSub-Konfiguration ist für diesen Fall nicht mehr möglich.
                    if (!sub.GeneratedPubSub | bDuplicateId)
                    {
                        if (!setHwTreeWithInvalidPubSubConfig.Contains(hwTree))
                        {
                            setHwTreeWithInvalidPubSubConfig.Add(hwTree);
                        }
                    }
                }

                // The ID lists are emptied once before the bus nodes and not per node. IDs must
                // therefore be unique across all bus nodes of this configuration, but may repeat
                // IDs already used on node zero.
                lstZeroPubIds.Clear();
                lstZeroSubIds.Clear();

                foreach (HardwareNode node in hardwareNodes)
                {
                    // Number of entries on this node whose ID was already seen; it is subtracted
                    // from the node's count once both lists are scanned.
                    int deletePubSubCommCount = 0;
                    // Sorter entries created for this node, kept so that their AssociatedPubSub
                    // can be corrected afterwards.
                    List<PublisherSubscriberSorter> lstAssociatedPubSubSorter = new();

                    foreach (Publisher pub in node.PubList)
                    {
                        pub.PrjName = hwTree.ProjectName;
                        pub.ConfigName = cfg.Name;

                        bool bDuplicateId = false;
                        if (!lstZeroPubIds.Contains(pub.ID))
                        {
                            lstZeroPubIds.Add(pub.ID);
                        }
                        else
                        {
                            bDuplicateId = true;
                            deletePubSubCommCount += 1;
                        }

                        if (pub.GeneratedPubSub && !bDuplicateId)
                        {
                            // AssociatedPubSub is the number of generated publishers plus
                            // generated subscribers on the whole node, duplicates included; for
                            // example, one generated publisher and one generated subscriber give
                            // 2.
                            lstPubSubSorter.Add(new PublisherSubscriberSorter
                            {
                                Pub = pub,
                                AssociatedPubSub = node.PubList.Count(pub1 => pub1.GeneratedPubSub) + node.SubList.Count(sub1 => sub1.GeneratedPubSub),
                                HostId = node.BusNodeID
                            });
                            // Last() is the entry just added, so this list holds the same objects
                            // as the main list and the later correction reaches both.
                            lstAssociatedPubSubSorter.Add(lstPubSubSorter.Last());
                        }

                        // Wenn PubSub nicht generiert wird, dann gehörte der Pub bzw. Sub höchstwahrscheinlich zu einem CiA402-Gerät. Wenn doppelte IDs vorhanden sind, dann können diese nicht in der Ergebnisliste stehen. Außer wenn zufällig die letzte ID, welche als eindeutig gilt, zufällig mit einem PubSub Objekt kollidiert. Dieser Fall kollidiert mit aktuellem PubSub-Algorithmus. Niemand käme auf die Idee, dass der andere Pub bzw. Sub nicht generiert wird. Daher werden in diesem Fall die Projekte (nämlich beide mit identischer ID) in die Liste hinzugefügt. Eine eindeutige PubSub-Konfiguration ist für diesen Fall nicht mehr möglich.
                        if (!pub.GeneratedPubSub | bDuplicateId)
                        {
                            if (!setHwTreeWithInvalidPubSubConfig.Contains(hwTree))
                            {
                                setHwTreeWithInvalidPubSubConfig.Add(hwTree);
                            }
                        }
                    }

                    foreach (Subscriber sub in node.SubList)
                    {
                        sub.PrjName = hwTree.ProjectName;
                        sub.ConfigName = cfg.Name;

                        bool bDuplicateId = false;
                        // Subscriber IDs are checked against their own list, so duplicates are
                        // counted separately for each kind.
                        if (!lstZeroSubIds.Contains(sub.ID))
                        {
                            lstZeroSubIds.Add(sub.ID);
                        }
                        else
                        {
                            bDuplicateId = true;
                            deletePubSubCommCount += 1;
                        }

                        if (sub.GeneratedPubSub && !bDuplicateId)
                        {
                            // Subscribers get the same node-wide count as the publishers, so every
                            // entry of one node starts with one shared value.
                            lstPubSubSorter.Add(new PublisherSubscriberSorter
                            {
                                Sub = sub,
                                AssociatedPubSub = node.PubList.Count(pub2 => pub2.GeneratedPubSub) + node.SubList.Count(sub2 => sub2.GeneratedPubSub),
                                HostId = node.BusNodeID
                            });
                            lstAssociatedPubSubSorter.Add(lstPubSubSorter.Last());
                        }

                        // Wenn PubSub nicht generiert wird, dann gehörte der Pub bzw. Sub höchstwahrscheinlich zu einem CiA402-Gerät. Wenn doppelte IDs vorhanden sind, dann können diese nicht in der Ergebnisliste stehen. Außer wenn zufällig die letzte ID, welche als eindeutig gilt, zufällig mit einem PubSub Objekt kollidiert. Dieser Fall kollidiert mit aktuellem PubSub-Algorithmus. Niemand käme auf die Idee, dass der andere Pub bzw. Sub nicht generiert wird. Daher werden in diesem Fall die Projekte (nämlich beide mit identischer ID) in die Liste hinzugefügt. Eine eindeutige PubSub-Konfiguration ist für diesen Fall nicht mehr möglich.
                        if (!sub.GeneratedPubSub | bDuplicateId)
                        {
                            if (!setHwTreeWithInvalidPubSubConfig.Contains(hwTree))
                            {
                                setHwTreeWithInvalidPubSubConfig.Add(hwTree);
                            }
                        }
                    }

                    // Example: two generated publishers and two generated subscribers, one
                    // publisher repeating an earlier ID, start at 4. deletePubSubCommCount is then
                    // 1, so the three kept entries drop to 3, which the pairing loop rejects.
                    if (deletePubSubCommCount > 0)
                    {
                        foreach (PublisherSubscriberSorter pubsubsorter in lstAssociatedPubSubSorter)
                        {
                            pubsubsorter.AssociatedPubSub -= deletePubSubCommCount;
                        }
                    }
                }
            }

            // Orders entries by project, configuration and ID, each compared ordinally and
            // ignoring case. When a publisher and a subscriber share all three keys, the publisher
            // comes first. Two distinct publishers with equal keys return -1, and two distinct
            // subscribers return 1, instead of 0.
            lstPubSubSorter.Sort(delegate (PublisherSubscriberSorter pubsub1, PublisherSubscriberSorter pubsub2)
            {
                int cmp = 0;
                if (pubsub1.Pub != null && pubsub2.Pub != null)
                {
                    cmp = string.Compare(pubsub1.Pub.PrjName, pubsub2.Pub.PrjName, StringComparison.OrdinalIgnoreCase);

                    if (cmp == 0)
                    {
                        cmp = string.Compare(pubsub1.Pub.ConfigName, pubsub2.Pub.ConfigName, StringComparison.OrdinalIgnoreCase);

                        if (cmp == 0)
                        {
                            cmp = string.Compare(pubsub1.Pub.ID, pubsub2.Pub.ID, StringComparison.OrdinalIgnoreCase);

                            if (cmp == 0 && !ReferenceEquals(pubsub1.Pub, pubsub2.Pub))
                            {
                                cmp = -1;
                            }
                        }
                    }
                }
                else if (pubsub1.Pub != null && pubsub2.Sub != null)
                {
                    cmp = string.Compare(pubsub1.Pub.PrjName, pubsub2.Sub.PrjName, StringComparison.OrdinalIgnoreCase);

                    if (cmp == 0)
                    {
                        cmp = string.Compare(pubsub1.Pub.ConfigName, pubsub2.Sub.ConfigName, StringComparison.OrdinalIgnoreCase);

                        if (cmp == 0)
                        {
                            cmp = string.Compare(pubsub1.Pub.ID, pubsub2.Sub.ID, StringComparison.OrdinalIgnoreCase);

                            if (cmp == 0)
                            {
                                cmp = -1;
                            }
                        }
                    }
                }
                else if (pubsub1.Sub != null && pubsub2.Pub != null)
                {
                    cmp = string.Compare(pubsub1.Sub.PrjName, pubsub2.Pub.PrjName, StringComparison.OrdinalIgnoreCase);

                    if (cmp == 0)
                    {
                        cmp = string.Compare(pubsub1.Sub.ConfigName, pubsub2.Pub.ConfigName, StringComparison.OrdinalIgnoreCase);

                        if (cmp == 0)
                        {
                            cmp = string.Compare(pubsub1.Sub.ID, pubsub2.Pub.ID, StringComparison.OrdinalIgnoreCase);

                            if (cmp == 0)
                            {
                                cmp = 1;
                            }
                        }
                    }
                }
                else if (pubsub1.Sub != null && pubsub2.Sub != null)
                {
                    cmp = string.Compare(pubsub1.Sub.PrjName, pubsub2.Sub.PrjName, StringComparison.OrdinalIgnoreCase);

                    if (cmp == 0)
                    {
                        cmp = string.Compare(pubsub1.Sub.ConfigName, pubsub2.Sub.ConfigName, StringComparison.OrdinalIgnoreCase);

                        if (cmp == 0)
                        {
                            cmp = string.Compare(pubsub1.Sub.ID, pubsub2.Sub.ID, StringComparison.OrdinalIgnoreCase);

                            if (cmp == 0 && !ReferenceEquals(pubsub1.Sub, pubsub2.Sub))
                            {
                                cmp = 1;
                            }
                        }
                    }
                }

                return cmp;
            });

            // The index is advanced inside the body: by 4 or 8 for a paired group, otherwise by
            // twice the count, or by 2 for a count of 0. The loop ends once fewer than two entries
            // remain.
            for (int i = 0; i + 1 < lstPubSubSorter.Count;)
            {
                PublisherSubscriberSorter pubsub1 = lstPubSubSorter[i];
                PublisherSubscriberSorter pubsub2 = lstPubSubSorter[i + 1];

                // Node-zero entries have an empty HostId and a count of 0, so whichever of the
                // first two entries came from a bus node supplies both values. If both come from
                // node zero, the count stays 0.
                string hostId = string.IsNullOrEmpty(pubsub1.HostId) ? pubsub2.HostId : pubsub1.HostId;
                int nAssociatedPubSub = pubsub1.AssociatedPubSub == 0 ? pubsub2.AssociatedPubSub : pubsub1.AssociatedPubSub;

                // Only groups whose bus node counted exactly 2 or 4 generated entries are paired;
                // any other count skips the group.
                switch (nAssociatedPubSub)
                {
                    case 2:
                    case 4:
                        break;
                    default:
                        // Skips the group, taking the bus side and the node-zero side to
                        // contribute the counted number each; for example, a count of 3 skips 6
                        // entries, and 0 skips just the two entries read.
                        i += nAssociatedPubSub == 0 ? 2 : nAssociatedPubSub * 2;
                        // The projects of the first two entries are looked up in _mapHardwareTree
                        // and added to the warning set; an entry whose project is not in the map
                        // adds nothing.
                        if (pubsub1.Pub != null && _mapHardwareTree.TryGetValue(pubsub1.Pub.PrjName, out var hwtree1) ||
                            pubsub1.Sub != null && _mapHardwareTree.TryGetValue(pubsub1.Sub.PrjName, out hwtree1))
                        {
                            if (!setHwTreeWithInvalidPubSubConfig.Contains(hwtree1))
                            {
                                setHwTreeWithInvalidPubSubConfig.Add(hwtree1);
                            }
                        }

                        // The second entry's project is added unless it is missing from the map or
                        // already recorded; both paths go on to the next group.
                        if ((pubsub2.Pub == null || !_mapHardwareTree.TryGetValue(pubsub2.Pub.PrjName, out var hwtree2)) &&
                            (pubsub2.Sub == null || !_mapHardwareTree.TryGetValue(pubsub2.Sub.PrjName, out hwtree2)) ||
                            setHwTreeWithInvalidPubSubConfig.Contains(hwtree2))
                        {
                            continue;
                        }

                        setHwTreeWithInvalidPubSubConfig.Add(hwtree2);
                        continue;
                }

                // Both communication objects are created up front; the second one is filled and
                // registered only for a group of 4.
                PubSubCommunication pubSubComm = new PubSubCommunication();
                Publisher busPub = null;
                Subscriber busSub = null;
                Publisher ctrlPub = null;
                Subscriber ctrlSub = null;

                PubSubCommunication pubSubComm2 = new PubSubCommunication();
                Publisher specBusPub = null;
                Subscriber specBusSub = null;
                Publisher specCtrlPub = null;
                Subscriber specCtrlSub = null;

                HardwareTree ctrlPrj = null;
                HardwareTree busPrj = null;
                HardwareConfiguration ctrlCfg = null;
                HardwareConfiguration busCfg = null;

                switch (nAssociatedPubSub)
                {
                    case 2:
                        // If fewer than four entries remain, i jumps to the end and the loop
                        // stops; the null checks below keep the partial group from being
                        // registered.
                        if (i + 4 > lstPubSubSorter.Count)
                        {
                            i = lstPubSubSorter.Count;
                            break;
                        }

                        // The group is read by position in sorted order as publisher, subscriber,
                        // publisher, subscriber; the first pair becomes the bus side and the
                        // second the controller side.
                        busPub = lstPubSubSorter[i].Pub;
                        busSub = lstPubSubSorter[i + 1].Sub;
                        ctrlPub = lstPubSubSorter[i + 2].Pub;
                        ctrlSub = lstPubSubSorter[i + 3].Sub;

                        // Projects and configurations are resolved from the names stamped on the
                        // entries during the collection pass.
                        ctrlPrj = GetHardwareTree(busPub.PrjName);
                        busPrj = GetHardwareTree(ctrlPub.PrjName);
                        ctrlCfg = ctrlPrj.FindConfiguration(busPub.ConfigName);
                        busCfg = busPrj.FindConfiguration(ctrlPub.ConfigName);

                        // busPub and ctrlSub are tagged with "MainController", the other two with
                        // the bus node's host ID; GeneratePublisherSubscriberStructure passes the
                        // same strings to FindPubSubCommunications.
                        busPub.HostID = "MainController";
                        ctrlSub.HostID = "MainController";
                        ctrlPub.HostID = hostId;
                        busSub.HostID = hostId;

                        i += 4;
                        break;
                    case 4:
                        // A group of 4 spans eight sorted entries: two publisher-subscriber pairs
                        // per side, where the second pair of each side forms the spec
                        // communication.
                        if (i + 8 > lstPubSubSorter.Count)
                        {
                            i = lstPubSubSorter.Count;
                            break;
                        }

                        // Layout: bus pair at i and i+1, spec bus pair at i+2 and i+3, controller
                        // pair at i+4 and i+5, spec controller pair at i+6 and i+7.
                        busPub = lstPubSubSorter[i].Pub;
                        busSub = lstPubSubSorter[i + 1].Sub;
                        specBusPub = lstPubSubSorter[i + 2].Pub;
                        specBusSub = lstPubSubSorter[i + 3].Sub;
                        ctrlPub = lstPubSubSorter[i + 4].Pub;
                        ctrlSub = lstPubSubSorter[i + 5].Sub;
                        specCtrlPub = lstPubSubSorter[i + 6].Pub;
                        specCtrlSub = lstPubSubSorter[i + 7].Sub;

                        ctrlPrj = GetHardwareTree(busPub.PrjName);
                        busPrj = GetHardwareTree(ctrlPub.PrjName);
                        ctrlCfg = ctrlPrj.FindConfiguration(busPub.ConfigName);
                        busCfg = busPrj.FindConfiguration(ctrlPub.ConfigName);

                        // Same tagging as for a group of 2, applied to both pairs on each side.
                        busPub.HostID = "MainController";
                        ctrlSub.HostID = "MainController";
                        specBusPub.HostID = "MainController";
                        specCtrlSub.HostID = "MainController";
                        ctrlPub.HostID = hostId;
                        busSub.HostID = hostId;
                        specCtrlPub.HostID = hostId;
                        specBusSub.HostID = hostId;

                        i += 8;
                        break;
                }

                // These fields are set even when the group was cut short; in that case they are
                // null and the communication is not registered.
                pubSubComm.CtrlNodePrj = ctrlPrj;
                pubSubComm.CtrlNodeConfig = ctrlCfg;
                pubSubComm.BusNodePrj = busPrj;
                pubSubComm.BusNodeConfig = busCfg;

                // Registered only when all four members were read; a truncated group leaves them
                // null.
                if (ctrlPub != null && ctrlSub != null && busPub != null && busSub != null)
                {
                    pubSubComm.AddCommunication(ctrlPub, ctrlSub, busPub, busSub);
                    _pubSubCommunications.AddPubSubCommnunication(pubSubComm);
                }

                // For a group of 4, the second pairs form a separate communication with the same
                // projects and configurations.
                if (nAssociatedPubSub == 4)
                {
                    pubSubComm2.CtrlNodePrj = ctrlPrj;
                    pubSubComm2.CtrlNodeConfig = ctrlCfg;
                    pubSubComm2.BusNodePrj = busPrj;
                    pubSubComm2.BusNodeConfig = busCfg;

                    if (specCtrlPub != null && specCtrlSub != null && specBusPub != null && specBusSub != null)
                    {
                        pubSubComm2.AddCommunication(specCtrlPub, specCtrlSub, specBusPub, specBusSub);
                        _pubSubCommunications.AddPubSubCommnunication(pubSubComm2);
                    }
                }
            }

            // Project names are wrapped in double quotes and joined by commas, so projects A and B
            // give "A","B". They are shown in one warning box built from the PubSubConfigInvalid
            // resource.
            if (setHwTreeWithInvalidPubSubConfig.Any())
            {
                StringBuilder sb = new();
                foreach (HardwareTree invalidPubSubHwTree in setHwTreeWithInvalidPubSubConfig)
                {
                    sb.Append("\"" + invalidPubSubHwTree.ProjectName + "\",");
                }

                string szInvalidProjects = sb.ToString().TrimEnd(',');
                MessageBox.Show(string.Format(Resources.PubSubConfigInvalid, szInvalidProjects), AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Rebuilds the publisher and subscriber lists of each configuration's node zero and its
        /// bus nodes from the registered communications. After the call, the nodes hold only
        /// entries returned by FindPubSubCommunications.
        /// </summary>
        public void GeneratePublisherSubscriberStructure(HardwareTree hwTree)
        {
            List<PubSubCommunication> lstPubSub = new();
            foreach (HardwareConfiguration cfg in hwTree.ArrConfigurations)
            {
                // Configurations without nodes are left untouched.
                if (cfg.ArrHardwareNodes.Count <= 0)
                {
                    continue;
                }

                HardwareNode nodeZero = cfg.ArrHardwareNodes[0];

                // The existing lists are cleared first, so entries without a matching
                // communication are dropped.
                nodeZero.PubList.Clear();
                nodeZero.SubList.Clear();

                // Node zero is looked up under host ID "MainController" and receives the
                // controller-side publisher and subscriber of each match.
                _pubSubCommunications.FindPubSubCommunications(hwTree.ProjectName, cfg.Name, "MainController", lstPubSub);

                foreach (PubSubCommunication pSub in lstPubSub)
                {
                    nodeZero.PubList.Add(pSub.CtrlNodePub);
                    nodeZero.SubList.Add(pSub.CtrlNodeSub);
                }

                // The shared result list is emptied so that the next lookup starts from an empty
                // list.
                lstPubSub.Clear();

                // The same three hardware IDs as in AddPubSubCommunicationsFromPrj select the bus
                // nodes.
                List<HardwareNode> hardwareNodes = cfg.ArrHardwareNodes.Where(
                    n => Equals(n.ID, _hwidJX3BnETH) || Equals(n.ID, _hwidJX3ComEipa) || Equals(n.ID, _hwidJX3ComPnd)).ToList();

                foreach (HardwareNode node in hardwareNodes)
                {
                    node.PubList.Clear();
                    node.SubList.Clear();

                    // Each bus node is looked up by its BusNodeID and receives the bus-side
                    // publisher and subscriber.
                    _pubSubCommunications.FindPubSubCommunications(hwTree.ProjectName, cfg.Name, node.BusNodeID, lstPubSub);

                    foreach (PubSubCommunication pSub in lstPubSub)
                    {
                        node.PubList.Add(pSub.BusNodePub);
                        node.SubList.Add(pSub.BusNodeSub);
                    }

                    lstPubSub.Clear();
                }
            }
        }

        public PubSubCommunications PubSubCommunications => _pubSubCommunications;

        /// <summary>
        /// Passes the row range straight to the publisher.
        /// </summary>
        public void RemoveVariables(Publisher pub, int nRowIndex, int nRowCount)
        {
            pub.RemoveVariables(nRowIndex, nRowCount);
        }

        /// <summary>
        /// Runs the view's search on the UI thread through Invoke and waits for the result. When
        /// the view is missing or has no handle yet, null is returned and strPath is left as passed
        /// in.
        /// </summary>
        public HardwareNode FindMotionControlHardwareNode(string strPrj, string strConfig, string strKey, ref string strPath)
        {
            HardwareNode node = null;
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                // A ref parameter cannot be captured by a lambda, so the path goes through this
                // local and is copied back after Invoke returns.
                string strPathLocal = string.Empty;
                node = (HardwareNode)_hardwareManagerView.Invoke((Func<HardwareNode>)(() =>
                    _hardwareManagerView.FindMotionControlHardwareNode(strPrj, strConfig, strKey, ref strPathLocal)));
                strPath = strPathLocal;
            }

            return node;
        }

        /// <summary>
        /// Setze bestimme Achse in 3D-Ansicht auf Sim oder Nicht-Sim.
        /// </summary>
        /// <param name="strPrj">Name des FWMS-Projekt</param>
        /// <param name="strConfig">Name der zu bearbeitende Konfiguration</param>
        /// <param name="strAxisName">Name der Achse</param>
        /// <param name="bSimulation">Simulation bzw. Keine Simulation</param>
        /// <param name="bAsyncCall"></param>
        public void CheckSimulationAxisIcon(string strPrj, string strConfig, string strAxisName, bool bSimulation, bool bAsyncCall)
        {
            // Without a view or a window handle the call is dropped, since Invoke and BeginInvoke
            // need a created handle.
            if (_hardwareManagerView == null || !_hardwareManagerView.IsHandleCreated)
            {
                return;
            }

            // BeginInvoke queues the update and returns at once; Invoke blocks until the UI thread
            // has run it.
            if (bAsyncCall)
            {
                _hardwareManagerView.BeginInvoke((Action)(() =>
                {
                    _hardwareManagerView.CheckSimulationAxisIcon(strPrj, strConfig, strAxisName, bSimulation);
                }));
            }
            else
            {
                _hardwareManagerView.Invoke((Action)(() =>
                {
                    _hardwareManagerView.CheckSimulationAxisIcon(strPrj, strConfig, strAxisName, bSimulation);
                }));
            }
        }

        /// <summary>
        /// Replaces the target node's children with the given modules, but only if the view's
        /// existing-configuration check passes; otherwise nothing changes.
        /// </summary>
        public void ApplyJx3Config(string strPrj, string strConfig, List<int> jx3Modules, HardwareNode nodeTarget)
        {
            if (!_hardwareManagerView.CheckExistingConfiguration(nodeTarget))
            {
                return;
            }

            // ToList iterates over a copy, so deleting children cannot disturb the enumeration;
            // each child's MDI window is closed before its node is deleted.
            foreach (HardwareNode childNode in nodeTarget.ArrChildNodes.ToList())
            {
                _hardwareManagerView.CloseMDIWindow(childNode);
                _hardwareManagerView.DeleteNode(strPrj, strConfig, childNode);
            }

            // Modules are added in list order.
            foreach (int nModule in jx3Modules)
            {
                _hardwareManagerView.AddModule(nodeTarget, nModule);
            }
        }

        /// <summary>
        /// The view update is queued without waiting. The session's online state is set
        /// independently of the view, and only when ManagedDebugWindow is on.
        /// </summary>
        public void SetSetupMode(bool bSetupMode)
        {
            if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            {
                _hardwareManagerView.BeginInvoke((Action)(() =>
                {
                    _hardwareManagerView.SetSetupMode(bSetupMode);
                }));
            }

            if (Eval.ManagedDebugWindow)
            {
                _userSessionManager.SetOnline(bSetupMode);
            }
        }

        /// <summary>
        /// Has an effect only when ManagedDebugWindow is on.
        /// </summary>
        public void SetTraceMode(bool bTraceMode)
        {
            if (Eval.ManagedDebugWindow)
            {
                _userSessionManager.SetLoggerOnline(bTraceMode);
            }
        }

        /// <summary>
        /// Every open MDI client whose project and configuration match, ignoring case, refreshes
        /// its symbols with the given index list.
        /// </summary>
        public void RefreshSymbols(string strPrjName, string strConfigName, string strLibraryFileIndexList)
        {
            foreach (HardwareManagerMDIClient mdiClient in _mdiClients)
            {
                if (string.Compare(mdiClient.Project, strPrjName, StringComparison.OrdinalIgnoreCase) == 0 &&
                    string.Compare(mdiClient.Config, strConfigName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    mdiClient.RefreshSymbols(strLibraryFileIndexList);
                }
            }
        }

        /// <summary>
        /// Returns false when the configuration cannot be found or its OPC UA server is not in use.
        /// </summary>
        public bool HasOPCUAServerData(string strPrjName, string strConfigName)
        {
            bool bHasData = false;
            IHardwareConfiguration cfg = GetHardwareConfiguration(strPrjName, strConfigName);
            if (cfg != null && cfg.IsOpcuaServerInUse)
            {
                bHasData = true;
            }

            return bHasData;
        }

        /// <summary>
        /// The application name is the program file name without folder or extension, so a main
        /// program "Main.stx" gives "Main". It is written to every configuration of the project; an
        /// unknown project is ignored.
        /// </summary>
        public void NotifyMainProgramNameChanged(string strPrjName, string strMainProgramName)
        {
            string strApplicationName = Path.GetFileNameWithoutExtension(strMainProgramName);
            HardwareTree hwTree = GetHardwareTree(strPrjName);
            if (hwTree != null)
            {
                foreach (HardwareConfiguration cfg in hwTree.ArrConfigurations)
                {
                    cfg.OPCUAServerData.ApplicationName = strApplicationName;
                }
            }
        }

        /// <summary>
        /// The integer is cast to ControllerID, mapped to an internal ID and then to its XML
        /// controller data. 0 is returned when either lookup yields nothing.
        /// </summary>
        public int GetMaxDataSize(int nCtrlType)
        {
            int nMaxDataSize = 0;
            string strInternalId = ServiceProvider.Get<IHardwareService>().HardwareData.ControllerIdToInternalId((ControllerID)nCtrlType);
            if (!string.IsNullOrEmpty(strInternalId))
            {
                XmlHardwareData controllerData = GetXMLControllerDataFromID(strInternalId);
                if (controllerData != null)
                {
                    nMaxDataSize = controllerData.MaxDataSize;
                }
            }

            return nMaxDataSize;
        }

        /// <summary>
        /// Writes the PDO description into a new temporary file and returns its path; the caller
        /// then owns the file. An empty string is returned for an unknown project or configuration.
        /// It is also returned when no device or module was written, and the temporary file is then
        /// deleted.
        /// </summary>
        public string GetDeviceModulePDOInfoXml(string strPrj, string strConfig, int nBusType)
        {
            string strFileName = string.Empty;
            HardwareTree hwTree = GetHardwareTree(strPrj);
            if (hwTree != null)
            {
                HardwareConfiguration cfg = hwTree.FindConfiguration(strConfig);
                if (cfg != null)
                {
                    strFileName = Path.GetTempFileName();
                    int nDeviceCount = 0;
                    int nModuleCount = 0;
                    cfg.WriteDeviceModulePDOXml(strFileName, nBusType, ref nDeviceCount, ref nModuleCount);
                    if (nDeviceCount == 0 && nModuleCount == 0)
                    {
                        File.Delete(strFileName);
                        strFileName = string.Empty;
                    }
                }
            }

            return strFileName;
        }

        /// <summary>
        /// True only when the configuration exists and its controller data, looked up by controller
        /// ID, has the license manager flag.
        /// </summary>
        public bool CheckLicenseManager(string strPrjName, string strConfigName)
        {
            bool bLicenseManager = false;
            HardwareConfiguration cfg = GetHardwareConfiguration(strPrjName, strConfigName);
            if (cfg != null)
            {
                XmlControllerData controller = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(cfg.CData.ControllerID, false);
                bLicenseManager = controller != null && controller.LicenseManager;
            }

            return bLicenseManager;
        }

        /// <summary>
        /// Returns true whenever the configuration is unknown or its controller does not use the
        /// license manager. Otherwise it returns false if any license is required more often than
        /// it is available, for example 2 required and 1 available.
        /// </summary>
        public bool CheckHardwareLicenses(string strPrjName, string strConfigName)
        {
            HardwareConfiguration cfg = GetHardwareConfiguration(strPrjName, strConfigName);
            if (cfg != null)
            {
                XmlControllerData controller = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(cfg.CData.ControllerID, false);
                if (controller != null && controller.LicenseManager)
                {
                    HardwareLicensesManager licensesManager = new HardwareLicensesManager(cfg);
                    IEnumerable<LicenseRequest> requiredLicenses = licensesManager.GetRequiredLicenses();
                    return !licensesManager.CheckLicenseRequirements(requiredLicenses)
                        .Any(comparisonInfo => comparisonInfo.CountRequired > comparisonInfo.CountAvailable);
                }
            }

            return true;
        }

        /// <summary>
        /// Exports the configuration through HardwareManagerExport. On failure, including an
        /// unknown project or configuration, the PDO, devices-const and hardware-tree files are
        /// deleted if present, so no partial output remains under those three names.
        /// </summary>
        public bool GenerateDeviceModulePDOInfoFiles(string strPrj, string strConfig, string strPDOFilename, string strDevicesConstFilename, string strHardwareTreeFilename, string strTargetPath, ref string strENIBuildMsg, ref int numENIErrors)
        {
            bool bResult = false;
            HardwareTree hwTree = GetHardwareTree(strPrj);
            if (hwTree != null)
            {
                HardwareConfiguration cfg = hwTree.FindConfiguration(strConfig);
                if (cfg != null)
                {
                    HardwareManagerExport export = new HardwareManagerExport(cfg, this);
                    bResult = export.ExportHardwareTree(strPDOFilename, strDevicesConstFilename, strHardwareTreeFilename, strTargetPath, ref strENIBuildMsg, ref numENIErrors);
                }
            }

            if (!bResult)
            {
                if (File.Exists(strPDOFilename))
                {
                    File.Delete(strPDOFilename);
                }

                if (File.Exists(strDevicesConstFilename))
                {
                    File.Delete(strDevicesConstFilename);
                }

                if (File.Exists(strHardwareTreeFilename))
                {
                    File.Delete(strHardwareTreeFilename);
                }
            }

            return bResult;
        }

        public event GenerateCodeDelegate GenerateCodeMethod;

        /// <summary>
        /// The handlers are started with BeginInvoke and the call returns without waiting; with no
        /// handler attached, nothing happens.
        /// </summary>
        public void GenerateCode(string strPrj, string strConfig)
        {
            if (GenerateCodeMethod != null)
            {
                GenerateCodeMethod.BeginInvoke(strPrj, strConfig, null, null);
            }
        }

        public event CheckAxisOrAxisGroupLaterDelegate CheckAxisOrAxisGroupLaterMethod;

        /// <summary>
        /// Starts the handlers without waiting. Then every MDI client adjusts its motion setup tree
        /// node on the calling thread, whether or not a handler is attached.
        /// </summary>
        public void CheckAxisOrAxisGroupLater(string strPrj, string strConfig)
        {
            if (CheckAxisOrAxisGroupLaterMethod != null)
            {
                CheckAxisOrAxisGroupLaterMethod.BeginInvoke(strPrj, strConfig, null, null);
            }

            foreach (HardwareManagerMDIClient mdiClient in _mdiClients)
            {
                mdiClient.AdjustMotionSetupTreeNode();
            }
        }

        public event SendRestartEventsDelegate SendRestartEventsMethod;

        /// <summary>
        /// Started with BeginInvoke, so the caller does not wait for the restart events.
        /// </summary>
        public void SendRestartEvents()
        {
            SendRestartEventsMethod?.BeginInvoke(null, null);
        }

        public event SetModifiedFlagDelegate SetModifiedFlagMethod;

        /// <summary>
        /// Unlike the other event forwards here, this one runs the handlers synchronously.
        /// </summary>
        public void SetModifiedFlag(bool isModified)
        {
            SetModifiedFlagMethod?.Invoke(isModified);
        }

        /// <summary>
        /// With bFindRef set, it only records where strIdent occurs as a symbol name, data type or
        /// function name; otherwise it renames those occurrences. Each hit appends the
        /// configuration name plus "&lt;&lt;&lt;", so hits in C1 and C2 give
        /// "C1&lt;&lt;&lt;C2&lt;&lt;&lt;". A configuration can appear twice, once for a symbol and
        /// once for a function.
        /// </summary>
        public void DoRenameInOPCUA(string strPrjName, string strIdent, string strNewIdent, bool bFindRef, ref string strFoundItem)
        {
            strFoundItem = string.Empty;
            bool bModified = false;
            HardwareTree hwTree = GetHardwareTree(strPrjName);
            // An unknown project returns with an empty found list.
            if (hwTree == null)
            {
                return;
            }

            // In each configuration, only the first matching symbol and the first matching
            // function are handled, because each loop breaks on its first hit.
            foreach (HardwareConfiguration cfg in hwTree.ArrConfigurations)
            {
                ObservableImmutableList<OPCUASymbol> symbols = cfg.OPCUAServerData.Symbols;
                if (bFindRef)
                {
                    foreach (OPCUASymbol symbol in symbols)
                    {
                        if (string.Compare(symbol.SymbolName, strIdent, StringComparison.OrdinalIgnoreCase) == 0 ||
                            string.Compare(symbol.DataType, strIdent, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            strFoundItem = strFoundItem + cfg.Name + "<<<";
                            break;
                        }
                    }
                }
                else
                {
                    foreach (OPCUASymbol symbol in symbols)
                    {
                        bool bSymbolName = string.Compare(symbol.SymbolName, strIdent, StringComparison.OrdinalIgnoreCase) == 0;
                        bool bDataType = string.Compare(symbol.DataType, strIdent, StringComparison.OrdinalIgnoreCase) == 0;
                        if (bSymbolName | bDataType)
                        {
                            strFoundItem = strFoundItem + cfg.Name + "<<<";
                            // When both the name and the data type match, only the symbol name is
                            // renamed.
                            if (bSymbolName)
                            {
                                symbol.SymbolName = strNewIdent;
                            }
                            else if (bDataType)
                            {
                                symbol.DataType = strNewIdent;
                            }

                            // Open MDI clients of this project and configuration are told about
                            // the change; false marks it as a symbol.
                            RefreshOPCUASymbol(strPrjName, cfg.Name, strIdent, strNewIdent, false);
                            bModified = true;
                            break;
                        }
                    }
                }

                if (bFindRef)
                {
                    foreach (OPCUAFunction function in cfg.OPCUAServerData.Functions)
                    {
                        if (string.Compare(function.Name, strIdent, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            strFoundItem = strFoundItem + cfg.Name + "<<<";
                            break;
                        }
                    }
                }
                else
                {
                    foreach (OPCUAFunction function in cfg.OPCUAServerData.Functions)
                    {
                        if (string.Compare(function.Name, strIdent, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            strFoundItem = strFoundItem + cfg.Name + "<<<";
                            function.Name = strNewIdent;
                            // true marks the change as a function rename for the MDI clients.
                            RefreshOPCUASymbol(strPrjName, cfg.Name, strIdent, strNewIdent, true);
                            bModified = true;
                            break;
                        }
                    }
                }
            }

            // The project is marked modified once, after all configurations are processed, and
            // only if something was renamed.
            if (bModified)
            {
                SetProjectModified(hwTree.ProjectName, true, true);
            }
        }

        /// <summary>
        /// Forwards the rename to every open MDI client whose project and configuration match,
        /// ignoring case; isFunc separates functions from symbols.
        /// </summary>
        public void RefreshOPCUASymbol(string strPrjName, string strConfigName, string strIdent, string strNewIdent, bool isFunc)
        {
            foreach (HardwareManagerMDIClient mdiClient in _mdiClients)
            {
                if (string.Compare(mdiClient.Project, strPrjName, StringComparison.OrdinalIgnoreCase) == 0 &&
                    string.Compare(mdiClient.Config, strConfigName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    mdiClient.RefreshOPCUASymbols(strIdent, strNewIdent, isFunc);
                }
            }
        }
    }
}
