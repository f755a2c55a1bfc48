using FenvoDor.Interfaces;
using FenvoDor.ViewClasses.WPF;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace FenvoDor
{
    /// <summary>
    /// Implementation of the IHardwareManagerClient interface.
    /// </summary>
    public partial class HardwareManagerClient : IHardwareManagerClient
    {
        /// <summary>
        /// Routine to create The PubSub Communication from the list of PubSub generated
        /// </summary>
        /// <returns></returns>
        public String CreatePubSubCommunications()
        {
            // Clear lists and maps
            _listPubSub.Clear();
            // Both collections are fields, so they are emptied first; otherwise a second call
            // would add to the links and communications of the previous one.
            _pubSubCommunications.Clear();
            HashSet<HardwareTree> isInvalid = new HashSet<HardwareTree>();
            HashSet<HardwareTree> isHwManagerUpdated = new HashSet<HardwareTree>();

            //Sort each Pub and Sub depending on the controller
            foreach (var hardwareTree in _mapHardwareTree.Values)
            {
                foreach (var hardwareConfiguration in
                        hardwareTree.ArrConfigurations.Where(cfg => cfg.ArrHardwareNodes.Count > 0))
                {
                    // The first node of each configuration is taken as the main controller, and
                    // its links are handled separately from the coupler links.
                    var ctrlNode = hardwareConfiguration.ArrHardwareNodes.First();
                    var listFieldBusNodes = hardwareConfiguration.ArrHardwareNodes
                                                .Where(n => Equals(n.ID, _hwidJX3BnETH)
                                                || Equals(n.ID, _hwidJX3ComEipa) || Equals(n.ID, _hwidJX3ComPnd))
                                                .ToList();

                    // Cleanup runs before the lists are read, so the scan below only sees links
                    // that survive it; any change marks the project as modified.
                    if (CleanupPubSub(ctrlNode, listFieldBusNodes))
                    {
                        isHwManagerUpdated.Add(hardwareTree);

                        SetProjectModified(hardwareTree.ProjectName, true, true); 
                    }

                    // Variable maintaining the list of ID in PubSub List
                    List<string> listIdPub = new List<string>();
                    List<string> listIdSub = new List<string>();

                    // For PubSub generated automatically for the Main Controller                     
                    foreach (var pub in ctrlNode.PubList)
                    {
                        // Project and configuration names are stamped on every link because the
                        // sort and the later project lookups rely on them.
                        pub.PrjName = hardwareTree.ProjectName;
                        pub.ConfigName = hardwareConfiguration.Name;
                        var IsDoublePub = false;
                        // An ID seen a second time in the same controller is a duplicate; only its
                        // first occurrence can go into the list.
                        if (!listIdPub.Contains(pub.ID)) // we had the Id in the list to check if we have doublons
                            listIdPub.Add(pub.ID);
                        else
                            IsDoublePub = true; // If this Id is already in the list, it means that it is a double. So we compare just after and tag it
                        if (pub.GeneratedPubSub && !IsDoublePub) // If it is a doublon, so we don't want to add it to tne list
                            _listPubSub.Add(new PublisherSubscriberSorter { Pub = pub, AssociatedPubSub = 0, HostId = string.Empty });
                        // Non-generated links and duplicates still invalidate the project even
                        // though they are left out of the list; the non-short-circuit | gives the
                        // same result as || here.
                        if (!pub.GeneratedPubSub | IsDoublePub) // If the Doublon's PubSub is a non-generated PubSub
                            if (!isInvalid.Contains(hardwareTree))
                                isInvalid.Add(hardwareTree);  //We mark the hardware tree as invalid                                                 
                    }
                    foreach (var sub in ctrlNode.SubList)
                    {
                        sub.PrjName = hardwareTree.ProjectName;
                        sub.ConfigName = hardwareConfiguration.Name;
                        var IsDoubleSub = false;
                        if (!listIdSub.Contains(sub.ID)) // we had the Id in the list to check if we have doublons
                            listIdSub.Add(sub.ID);
                        else
                            IsDoubleSub = true; // If this Id is already in the list, it means that it is a double. So we compare just after and tag it
                        if (sub.GeneratedPubSub && !IsDoubleSub) // If it is a doublon, so we don't want to add it to the list
                            _listPubSub.Add(new PublisherSubscriberSorter { Sub = sub, AssociatedPubSub = 0, HostId = string.Empty });
                        if (!sub.GeneratedPubSub | IsDoubleSub) // If the Doublon's PubSub is a non-generated PubSub
                            if (!isInvalid.Contains(hardwareTree))
                                isInvalid.Add(hardwareTree); //We mark the hardware tree as invalid                                                  
                    }
                    // The ID lists are reset so controller IDs do not clash with coupler IDs. They
                    // are not reset between couplers, so an ID repeated on two couplers of one
                    // configuration counts as a duplicate.
                    listIdPub.Clear();
                    listIdSub.Clear();
                    // For PubSub of each bus coupler
                    foreach (var fieldBusNode in listFieldBusNodes)
                    {
                        // This counts the generated links of this coupler that are rejected, so the group
                        // size stored on its kept links can be reduced afterwards.
                        int nDeletePubSub = 0;
                        // List to keep track of the last Pub or the last Sub, depending on the coupler
                        List<PublisherSubscriberSorter> linkedPubSub = new List<PublisherSubscriberSorter>();
                        // We put the identifier in a local variable
                        string fieldBusNodeId = fieldBusNode.BusNodeID;
                        foreach (var pub in fieldBusNode.PubList)
                        {
                            bool IsDoublePub = false;
                            pub.PrjName = hardwareTree.ProjectName;
                            pub.ConfigName = hardwareConfiguration.Name;
                            // A coupler link must carry the coupler's ID inside its own ID and be
                            // unique; otherwise it is treated like a duplicate and counted for
                            // removal.
                            if (PubSubIdContainsGNN(pub.ID, fieldBusNodeId) && !listIdPub.Contains(pub.ID)) // we had the Id in the list to check if we have doublons
                                listIdPub.Add(pub.ID);
                            else
                            {
                                IsDoublePub = true; // If this Id is already in the list or not generated, it means that it is a double. So we compare just after
                                if (pub.GeneratedPubSub)
                                    nDeletePubSub++;
                            }
                            if (pub.GeneratedPubSub && !IsDoublePub)// If it is a doublon, so we don't want to add it to the list
                            {
                                // AssociatedPubSub holds the number of generated links on this
                                // coupler, pubs and subs together. Controller links keep 0, and
                                // the pairing loop uses that to tell the two apart.
                                _listPubSub.Add(new PublisherSubscriberSorter
                                {
                                    Pub = pub,
                                    AssociatedPubSub = fieldBusNode.PubList.Count(pub1 => pub1.GeneratedPubSub) + fieldBusNode.SubList.Count(sub1 => sub1.GeneratedPubSub),
                                    HostId = fieldBusNode.BusNodeID
                                });
                                // Last() is the entry that was just added, so its group size can
                                // still be adjusted below once the rejected count is known.
                                linkedPubSub.Add(_listPubSub.Last()); // To complete the "HostId" of the Pub (in the begining it was empty)
                            }
                            if (!pub.GeneratedPubSub | IsDoublePub)// If the Doublon's PubSub is a non-generated PubSub
                                if (!isInvalid.Contains(hardwareTree))
                                    isInvalid.Add(hardwareTree); //We mark the hardware tree as invalid                                                 
                        }
                        foreach (var sub in fieldBusNode.SubList)
                        {
                            bool IsDoubleSub = false;
                            sub.PrjName = hardwareTree.ProjectName;
                            sub.ConfigName = hardwareConfiguration.Name;
                            if (PubSubIdContainsGNN(sub.ID, fieldBusNodeId) && !listIdSub.Contains(sub.ID)) // we had the Id in the list to check if we have doublons
                                listIdSub.Add(sub.ID);
                            else
                            {
                                IsDoubleSub = true; // If this Id is already in the list, it means that it is a double. So we compare just after
                                if (sub.GeneratedPubSub)
                                    nDeletePubSub++;
                            }
                            if (sub.GeneratedPubSub && !IsDoubleSub)// If it is a doublon, so we don't want to add it to the list
                            {
                                _listPubSub.Add(new PublisherSubscriberSorter
                                {
                                    Sub = sub,
                                    AssociatedPubSub = fieldBusNode.SubList.Count(sub2 => sub2.GeneratedPubSub) + fieldBusNode.PubList.Count(pub2 => pub2.GeneratedPubSub),
                                    HostId = fieldBusNode.BusNodeID
                                });
                                linkedPubSub.Add(_listPubSub.Last()); // To complete the "HostId" of the Sub (in the begining it was empty)
                            }
                            if (!sub.GeneratedPubSub | IsDoubleSub)// If the Doublon's PubSub is a non-generated PubSub
                                if (!isInvalid.Contains(hardwareTree))
                                    isInvalid.Add(hardwareTree); //We mark the hardware tree as invalid                                                 
                        }
                        // Update the variables which will indicate the number of remaining PubSub, in order to construct the communicationwhith the right nomber of PubSub and in the right order                        
                        if (nDeletePubSub > 0)
                            foreach (var linkedPubSubel in linkedPubSub)
                                linkedPubSubel.AssociatedPubSub -= nDeletePubSub;
                    }
                }
            }

            //Sort the list of PublisherSubscribers with : prjName//configName//pub or Sub in function of his hostID// if pub, generatedPub, ID // if Sub generatedPub, ID
            _listPubSub.Sort((pubsub1, pubsub2) =>
            {
                // Ordering is by project, then configuration, then ID, ignoring case, so the links
                // of one communication end up next to each other.
                int sort = 0;
                if (pubsub1.Pub != null && pubsub2.Pub != null)
                {
                    sort = string.Compare(pubsub1.Pub.PrjName, pubsub2.Pub.PrjName, StringComparison.OrdinalIgnoreCase); //Compare the name of both project
                    if (sort == 0)
                    {
                        sort = string.Compare(pubsub1.Pub.ConfigName, pubsub2.Pub.ConfigName, StringComparison.OrdinalIgnoreCase); //Compare the Hw Config name of both project
                        if (sort == 0)
                        {
                            sort = string.Compare(pubsub1.Pub.ID, pubsub2.Pub.ID, StringComparison.OrdinalIgnoreCase);//Compare the ID of both PubSub                                
                            // Two distinct pubs with the same ID never compare equal; 0 is only
                            // returned when an entry is compared with itself.
                            if (sort == 0 && !ReferenceEquals(pubsub1.Pub, pubsub2.Pub))// Check for the doublons in order to return -1                            
                                sort = -1;
                        }
                    }
                }
                else if (pubsub1.Pub != null && pubsub2.Sub != null)
                {
                    sort = string.Compare(pubsub1.Pub.PrjName, pubsub2.Sub.PrjName, StringComparison.OrdinalIgnoreCase);//Compare the name of both project
                    if (sort == 0)
                    {
                        sort = string.Compare(pubsub1.Pub.ConfigName, pubsub2.Sub.ConfigName, StringComparison.OrdinalIgnoreCase);//Compare the Hw Config name of both project
                        if (sort == 0)
                        {
                            sort = string.Compare(pubsub1.Pub.ID, pubsub2.Sub.ID, StringComparison.OrdinalIgnoreCase);//Compare the ID of both PubSub*

                            // For equal IDs the Pub is placed before the Sub, which the pairing
                            // loop relies on when it reads alternating Pub and Sub slots.
                            if (sort == 0) // force to add the Pub Before the Sub
                                sort = -1;
                        }
                    }
                }
                else if (pubsub1.Sub != null && pubsub2.Pub != null)
                {
                    sort = string.Compare(pubsub1.Sub.PrjName, pubsub2.Pub.PrjName, StringComparison.OrdinalIgnoreCase);//Compare the name of both project
                    if (sort == 0)
                    {
                        sort = string.Compare(pubsub1.Sub.ConfigName, pubsub2.Pub.ConfigName, StringComparison.OrdinalIgnoreCase);//Compare the Hw Config name of both project
                        if (sort == 0)
                        {
                            sort = string.Compare(pubsub1.Sub.ID, pubsub2.Pub.ID, StringComparison.OrdinalIgnoreCase);//Compare the ID of both PubSub
                            // This mirrors the case above, so the order is the same whichever
                            // operand is the Sub.
                            if (sort == 0)// force to add the Pub before the Sub
                                sort = 1;
                        }
                    }
                }
                else if (pubsub1.Sub != null && pubsub2.Sub != null)
                {
                    sort = string.Compare(pubsub1.Sub.PrjName, pubsub2.Sub.PrjName, StringComparison.OrdinalIgnoreCase);//Compare the name of both project
                    if (sort == 0)
                    {
                        sort = string.Compare(pubsub1.Sub.ConfigName, pubsub2.Sub.ConfigName, StringComparison.OrdinalIgnoreCase);//Compare the Hw Config name of both project
                        if (sort == 0)
                        {
                            sort = string.Compare(pubsub1.Sub.ID, pubsub2.Sub.ID, StringComparison.OrdinalIgnoreCase);//Compare the ID of both PubSub   
                            if (sort == 0 && !ReferenceEquals(pubsub1.Sub, pubsub2.Sub)) // Check for the doublons in order to return 1 
                                sort = 1;
                        }
                    }
                }
                return sort;
            });

            // Traverse the all list of publisher/subscriber to create the communication couple by couple
            for (int i = 0; i + 1 < _listPubSub.Count; )
            {
                PublisherSubscriberSorter pubsub1 = _listPubSub[i];
                PublisherSubscriberSorter pubsub2 = _listPubSub[i + 1];
                // Controller entries carry an empty HostId, so the host is taken from whichever of
                // the first two entries belongs to a coupler.
                string hostName = string.IsNullOrEmpty(pubsub1.HostId) ? pubsub2.HostId : pubsub1.HostId;
                // A group size of 0 means the first entry is a controller link, so the size comes
                // from the second entry.
                int associatedPubSub = pubsub1.AssociatedPubSub == 0 ? pubsub2.AssociatedPubSub : pubsub1.AssociatedPubSub;

                HardwareTree hwTree1;
                HardwareTree hwTree2;

                // Only groups of 2 or 4 coupler links form communications. Any other size lands in
                // the default case and marks its projects as invalid.
                switch (associatedPubSub)
                {
                    case 2: // if the nuplet is composed of 2 pubsub, we have to create explicitly the communication, we can not create it through a bus coupler
                        {
                            var pubsubCommuni = new PubSubCommunication();
                            FenvoDor.ViewClasses.WPF.PublisherSubscriber.Publisher ctrlPub = null;
                            FenvoDor.ViewClasses.WPF.PublisherSubscriber.Subscriber ctrlSub = null;
                            FenvoDor.ViewClasses.WPF.PublisherSubscriber.Publisher busPub = null;
                            FenvoDor.ViewClasses.WPF.PublisherSubscriber.Subscriber busSub = null;
                            HardwareTree ctrlPrj = null;
                            HardwareTree busPrj = null;
                            HardwareConfiguration ctrlConfig = null;
                            HardwareConfiguration busConfig = null;
                            // If 2 pubsub
                            if (i + 3 < _listPubSub.Count)
                            {
                                ctrlPub = _listPubSub[i].Pub;
                                ctrlSub = _listPubSub[i + 1].Sub;
                                busPub = _listPubSub[i + 2].Pub;
                                busSub = _listPubSub[i + 3].Sub;
                                // The project and configuration are looked up again by the names
                                // stamped during the scan, separately for the controller side and
                                // the coupler side.
                                ctrlPrj = this.GetHardwareTree(ctrlPub.PrjName);
                                busPrj = this.GetHardwareTree(busPub.PrjName);
                                ctrlConfig = ctrlPrj.FindConfiguration(ctrlPub.ConfigName);
                                busConfig = busPrj.FindConfiguration(busPub.ConfigName);
                                // Links the controller publishes, and coupler subscriptions to
                                // them, point at "MainController"; the opposite direction points
                                // at the coupler host.
                                ctrlPub.HostID = "MainController";
                                busSub.HostID = "MainController";
                                busPub.HostID = hostName;
                                ctrlSub.HostID = hostName;

                                // This skips the four entries just consumed.
                                i = i + 4; // we call the pubsub list each 3 cascade for each communication
                            }
                            else // In this case the number of pub/sub in not a power of 2, so we abord the process
                                i = _listPubSub.Count;

                            // Create the communication and add it to the main List
                            pubsubCommuni.CtrlNodePrj = ctrlPrj;
                            pubsubCommuni.CtrlNodeConfig = ctrlConfig;
                            pubsubCommuni.BusNodePrj = busPrj;
                            pubsubCommuni.BusNodeConfig = busConfig;
                            // The communication is only registered when all four links were found,
                            // so a truncated tail adds nothing.
                            if (busPub != null && busSub != null && ctrlPub != null && ctrlSub != null)
                            {
                                pubsubCommuni.AddCommunication(busPub, busSub, ctrlPub, ctrlSub);
                                _pubSubCommunications.AddPubSubCommnunication(pubsubCommuni);
                            }
                        }
                        break;
                    case 4: // if the nuplet is composed of 4 pubsub, we create 2 communications
                        {
                            var pubsub1Communi = new PubSubCommunication();
                            var pubsub2Communi = new PubSubCommunication();
                            Publisher ctrl1Pub = null;
                            Subscriber ctrl1Sub = null;
                            Publisher ctrl2Pub = null;
                            Subscriber ctrl2Sub = null;
                            Publisher bus1Pub = null;
                            Subscriber bus1Sub = null;
                            Publisher bus2Pub = null;
                            Subscriber bus2Sub = null;
                            HardwareTree ctrl1Prj = null;
                            HardwareTree bus1Prj = null;
                            HardwareConfiguration ctrl1Config = null;
                            HardwareConfiguration bus1Config = null;
                            // If 4 pubsub
                            if (i + 7 < _listPubSub.Count)
                            {
                                ctrl1Pub = _listPubSub[i].Pub;
                                ctrl1Sub = _listPubSub[i + 1].Sub;
                                ctrl2Pub = _listPubSub[i + 2].Pub;
                                ctrl2Sub = _listPubSub[i + 3].Sub;
                                bus1Pub = _listPubSub[i + 4].Pub;
                                bus1Sub = _listPubSub[i + 5].Sub;
                                bus2Pub = _listPubSub[i + 6].Pub;
                                bus2Sub = _listPubSub[i + 7].Sub;
                                ctrl1Prj = this.GetHardwareTree(ctrl1Pub.PrjName);
                                bus1Prj = this.GetHardwareTree(bus1Pub.PrjName);
                                ctrl1Config = ctrl1Prj.FindConfiguration(ctrl1Pub.ConfigName);
                                bus1Config = bus1Prj.FindConfiguration(bus1Pub.ConfigName);
                                ctrl1Pub.HostID = "MainController";
                                bus1Sub.HostID = "MainController";
                                ctrl2Pub.HostID = "MainController";
                                bus2Sub.HostID = "MainController";
                                bus1Pub.HostID = hostName;
                                ctrl1Sub.HostID = hostName;
                                bus2Pub.HostID = hostName;
                                ctrl2Sub.HostID = hostName;
                                // Update so as to call the next couple of pubsub
                                i = i + 8; // we call the pubsub list each 7 cascade for each communication
                            }
                            else // In this case, we abord the process
                                i = _listPubSub.Count; // Update the index allowing the traversal of the liste to reach the end of the list                          

                            // Create the first communication and add it to the list of communications
                            pubsub1Communi.CtrlNodePrj = ctrl1Prj;
                            pubsub1Communi.CtrlNodeConfig = ctrl1Config;
                            pubsub1Communi.BusNodePrj = bus1Prj;
                            pubsub1Communi.BusNodeConfig = bus1Config;
                            // Each of the two communications is added only when all four of its
                            // links are present.
                            if (bus1Pub != null && bus1Sub != null && ctrl1Pub != null && ctrl1Sub != null)
                            {
                                pubsub1Communi.AddCommunication(bus1Pub, bus1Sub, ctrl1Pub, ctrl1Sub);
                                _pubSubCommunications.AddPubSubCommnunication(pubsub1Communi);
                            }

                            // Create the second communication and add it to the list of communications
                            pubsub2Communi.CtrlNodePrj = ctrl1Prj;               // Pub and Sub should be on the same controller!
                            pubsub2Communi.CtrlNodeConfig = ctrl1Config;                
                            pubsub2Communi.BusNodePrj = bus1Prj;
                            pubsub2Communi.BusNodeConfig = bus1Config;
                            if (bus2Pub != null && bus2Sub != null && ctrl2Pub != null && ctrl2Sub != null)
                            {
                                pubsub2Communi.AddCommunication(bus2Pub, bus2Sub, ctrl2Pub, ctrl2Sub);
                                _pubSubCommunications.AddPubSubCommnunication(pubsub2Communi);
                            }
                        }
                        break;
                    default:
                        // Any other nuplet is skipped and its projects are marked as invalid
                        i += associatedPubSub == 0 ? 2 : associatedPubSub * 2;

                        // && binds tighter than ||, so the project of whichever side is set is
                        // looked up; unknown project names are ignored.
                        if (pubsub1.Pub != null && _mapHardwareTree.TryGetValue(pubsub1.Pub.PrjName, out hwTree1) || pubsub1.Sub != null && _mapHardwareTree.TryGetValue(pubsub1.Sub.PrjName, out hwTree1))
                        {
                            if (!isInvalid.Contains(hwTree1))
                                isInvalid.Add(hwTree1);
                        }
                        if (pubsub2.Pub != null && _mapHardwareTree.TryGetValue(pubsub2.Pub.PrjName, out hwTree2) || pubsub2.Sub != null && _mapHardwareTree.TryGetValue(pubsub2.Sub.PrjName, out hwTree2))
                        {
                            if (!isInvalid.Contains(hwTree2))
                                isInvalid.Add(hwTree2);
                        }
                        break;
                }
            }

            var strInvalidPubSub = string.Empty;
            if (isInvalid.Any() || isHwManagerUpdated.Any())
            {
                var errorMessage = new StringBuilder();

                if (isInvalid.Any())
                {
                    // Quoted names go into the warning text. The '^'-joined unquoted names are
                    // what the method returns.
                    var idWithDoubleQuotes = isInvalid.Select(hwTree => "\"" + hwTree.ProjectName + "\"").ToArray();
                    var hwTreeList = string.Join(", ", idWithDoubleQuotes);
                    var idWithoutDoubleQuotes = isInvalid.Select(hwTree => hwTree.ProjectName).ToArray();
                    strInvalidPubSub = string.Join("^", idWithoutDoubleQuotes);
                    var errorString = string.Format(Properties.Resources.PubSubConfigInvalid, hwTreeList);

                    errorMessage.AppendLine(errorString);
                    errorMessage.AppendLine();
                }

                var msg = errorMessage.ToString().Trim();
                // Confirming with OK discards the invalid list, so the caller receives an empty
                // string and carries on. Cancel returns the names.
                if (DialogResult.OK == MessageBox.Show(msg, AppName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    strInvalidPubSub = string.Empty;
                }
            }
            return strInvalidPubSub;
        }
    }
}
