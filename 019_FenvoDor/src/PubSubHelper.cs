/*
 * Groups named addresses into modules and keeps the publisher/subscriber cycle times of one
 * bus-node hardware type in step with its controller. The hardware ID is looked up once, when the
 * class is first used. CheckPublisherSubscriberJx3BnEth goes through every configuration that has
 * more than one node and treats node 0 as the controller. For each bus node with that ID, it takes
 * the first communication found and raises all four of its cycle times to one shared value. It
 * reports the change through the OK callback and then calls the project-modified callback.
 */
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenvoDor
{
    /// <summary>
    /// Keeps variables in insertion order; GetVariableAt indexes the list directly, so callers must
    /// stay within 0 to GetVariableCount() - 1 or List throws ArgumentOutOfRangeException.
    /// </summary>
    public class PubSubModule
    {
        private readonly List<PubSubVariable> _listVars;

        public PubSubModule()
        {
            _listVars = new List<PubSubVariable>();
        }

        /// <summary>
        /// Names and addresses are not checked for duplicates; each call appends a new entry.
        /// </summary>
        public void AddVariable(string strName, int nAddress)
        {
            _listVars.Add(new PubSubVariable(strName, nAddress));
        }

        public int GetVariableCount()
        {
            return _listVars.Count;
        }

        public PubSubVariable GetVariableAt(int nIndex)
        {
            return _listVars[nIndex];
        }

        public string Name { get; set; }
    }

    public class PubSubVariable
    {
        public PubSubVariable(string strName, int nAddress)
        {
            Name = strName;
            Address = nAddress;
        }

        public string Name { get; set; }

        public int Address { get; set; }
    }

    public class PubSubHelper
    {
        /// <summary>
        /// Resolved once, when the class is first used; if the lookup gives null or empty,
        /// IsJx3BnEth always returns false and the check below returns at once.
        /// </summary>
        private static readonly string HWID_JX3_BN_ETH = ServiceProvider.Get<IHardwareService>().HardwareData.ControllerIdToInternalId(ControllerID.JX3_BN_ETH);

        internal static bool IsJx3BnEth(XmlHardwareData hwData)
        {
            return hwData != null && !string.IsNullOrEmpty(HWID_JX3_BN_ETH) && Equals(hwData.ID, HWID_JX3_BN_ETH);
        }

        internal static void CheckPublisherSubscriberJx3BnEth(HardwareTree hwTree, PubSubCommunications pubSubCommunications, Func<string, bool> messageHandlerYesNoButton, Func<string, bool> messageHandlerOkButton, Action notifyProjectModifed)
        {
            if (string.IsNullOrEmpty(HWID_JX3_BN_ETH))
            {
                return;
            }

            // check all configs
            foreach (HardwareConfiguration cfg in hwTree.ArrConfigurations.Where(cfg => cfg.ArrHardwareNodes.Count > 1))
            {
                // there is at least one hwNode --> split controller and busnodes
                HardwareNode ctrlNode = cfg.ArrHardwareNodes[0];
                // Only nodes whose ID equals the resolved ID are adjusted; node 0 also passes this
                // filter if its own ID matches.
                var busNodes = cfg.ArrHardwareNodes.Where(n => Equals(n.ID, HWID_JX3_BN_ETH)).ToList();
                var ctrlData = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByID(ctrlNode.ID);
                // The floor is never below 1, and it falls back to 1 when the controller is
                // unknown; for example, a CycleTimeMinValue of 0 still gives 1.
                var minCycleTimems = Math.Max(1, ctrlData == null ? 1 : ctrlData.CycleTimeMinValue);
                foreach (var busNode in busNodes)
                {
                    var comms = new List<PubSubCommunication>();
                    // Fills comms for this project, configuration and bus node; only the first
                    // entry is used below.
                    pubSubCommunications.FindPubSubCommunications(hwTree.ProjectName, cfg.Name, busNode.BusNodeID, comms);
                    if (comms.Any())
                    {
                        // The target is the largest of the floor, the bus-node publisher time and
                        // the controller publisher time: floor 1000, bus pub 2000 and ctrl pub
                        // 4000 give 4000. Subscriber times never raise the target, but they are
                        // set to it.
                        var cycleTimems = Math.Max(minCycleTimems, comms[0].BusNodePub.CycleTime);
                        cycleTimems = Math.Max(cycleTimems, comms[0].CtrlNodePub.CycleTime);
                        // When all four already match, nothing is written and no callback fires,
                        // so running the check again on a converted project is silent.
                        if (comms[0].CtrlNodePub.CycleTime != cycleTimems || comms[0].CtrlNodeSub.CycleTime != cycleTimems ||
                            comms[0].BusNodePub.CycleTime != cycleTimems || comms[0].BusNodeSub.CycleTime != cycleTimems)
                        {
                            // The value is divided by 1000 in integer arithmetic before
                            // formatting, so 2500 is shown as 2.
                            var message = string.Format(Properties.Resources.ConvertJX3BNETHProjects, busNode.BusNodeName, cycleTimems / 1000, "Controller");
                            messageHandlerOkButton(message);
                            comms[0].CtrlNodePub.CycleTime = cycleTimems;
                            comms[0].CtrlNodeSub.CycleTime = cycleTimems;
                            comms[0].BusNodePub.CycleTime = cycleTimems;
                            comms[0].BusNodeSub.CycleTime = cycleTimems;
                            // Raised only after all four values are written, so the project is
                            // flagged once per changed bus node.
                            notifyProjectModifed();
                        }
                    }
                }
            }
        }
    }
}
