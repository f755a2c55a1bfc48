/*
 * Holds the settings that publishers and subscribers share: name and ID, multicast base and group,
 * mode, repeat, cycle time and offset, the owning project and configuration names, and the host
 * ID. It also counts object IDs and declares the variable-list operations that each subclass must
 * implement. Every variable operation has one overload for publisher variables and one for
 * subscriber variables, so a subclass implements both sets even if it only uses one.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Management;
using Solnolia.Common.Hardware;


namespace FenvoDor.ViewClasses.WPF.PublisherSubscriber
{
    public abstract class PubSubBase : INotifyPropertyChanged
    {
        // Properties

        public string Name { get; set; }
        public string ID { get; set; }
        public string MulticastBase { get; set; }
        public int MulticastGroup { get; set; }
        public int Mode { get; set; }
        public int Repeat { get; set; }
        public int CycleTime { get; set; }
        public int Offset { get; set; }
        public bool Autorun { get; set; }
        public int NextObjID { get; set; }
        public string PrjName { get; set; }
        public string ConfigName { get; set; }
        public bool GeneratedPubSub { get; set; }

        // unique for each pub or sub
        public long UniquePubSubID { get; set; }

        // the following options are used for acyclic communication
        public bool ContainsStatusData { get; set; }
        public int StatusDataCount { get; set; }
        public bool UseStruct { get; set; }
        public bool UseArray { get; set; }
        public bool VirtualSetup { get; set; }

        /// <summary>
        /// PubSubCommunication compares this value between the bus node publisher and subscriber to
        /// derive BusNodeID, and the lookups in PubSubCommunications match it against the requested
        /// host.
        /// </summary>
        public string HostID { get; set; }

        // ctor

        protected PubSubBase()
        {
        }

        // PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        public override string ToString()
        {
            // Only a runtime Publisher prints "Pub"; every other subclass prints "Sub".
            return $"{(this is Publisher ? "Pub" : "Sub")}: {Name} - {ID} - {PrjName} - {ConfigName}";

        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the event into a local means the null check and the invoke use the same
            // delegate list, even if a handler unsubscribes in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Hands out the current counter and then advances it, e.g. NextObjID 5 returns 5 and
        /// leaves 6, so successive calls give distinct IDs until NextObjID is set again.
        /// </summary>
        public int UseNextObjID()
        {
            int nID = NextObjID;
            NextObjID++;
            return nID;
        }

        // variables

        public abstract void AddVariable(PublisherVariable pubVar);
        public abstract void InsertVariable(int nIndex, PublisherVariable pubVar);

        public abstract void AddVariable(SubscriberVariable subVar);
        public abstract void InsertVariable(int nIndex, SubscriberVariable subVar);

        public abstract void InsertVariables(int nIndex, List<PublisherVariable> pubVars);
        public abstract void InsertVariables(int nIndex, List<SubscriberVariable> subVars);

        public abstract int FindVariableWithObjID(int nObjID);

        public abstract void RemoveVariables(int nRowIndex, int nRowCount);
        public abstract void RemoveVariableAt(int nRowIndex);

        public abstract void FillVariables(List<PublisherVariable> pubVars);
        public abstract void FillVariables(List<SubscriberVariable> subVars);

    }

}
