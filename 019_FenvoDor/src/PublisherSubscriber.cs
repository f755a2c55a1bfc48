using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace FenvoDor
{
    // Serializable for Undo / Redo
    [Serializable()]
    public class PublisherSubscriber
    {
        #region Variable declaration
        public delegate void ChangedPubSubDelegate(PublisherSubscriber ps, PublisherSubscriberEventArgs args);
        private event ChangedPubSubDelegate _EvChanged;

        private bool _bIsPublisher;     // True if it is a publisher
        private string _strName;        // The name of the publisher/subscriber
        private string _strID;          // ID of this profile (must be an IP-address)
        private string _strMulticastBase;    // The multicast base that has to match for publisher/subscriber
        private int _nMulticastGroup;   // The multicast group number of this publisher/subscriber
        private int _nMode;             // Mode (Sending etc.)
        private int _nRepeat;           // Repeat mode
        private int _nCycleTime;        // Cycle time
        private int _nOffset;           // Offset

        private bool _bAutorun;         // Autorun on/off
        private readonly List<PSVariable> _listVariables;
        private int _nNextObjID;        // Next free object ID for variables
        private string _strPrjName;     // Name of the project
        private string _strConfigName;  // Named of axis configuration
        private bool _bGeneratedPubSub; // True if it was created by the 'Pub/Sub' button
        private long _nUniquePubSubID;  // This 'ID' is a unique identifier for the whole application.
        // It is not serialized to xml, because on reading xml it is assigned with a new unique ID. See Constructor
        // as well as the copy constructor below. It is used to distinguished between the pubsubs in the softing object to
        // identify them to which instance they belong (especially important in the adapter.cs file.
        // This idea is used to identify if a publisher/subscriber has one associated additional status
        // content (e.g. it has to transport axis statistics etc.)
        private bool _bContainsStatusData;
        // It also saves know this count of additional runtime variables to make calculations like
        // row ID handling mechanisms etc. working with status data (or other runtime
        // data in the future like the moment_of_inertia_effective for
        // instance, see also PubSub.qFirstData_idx).
        private int _nStatusDataCount;
        // Is this a structured Pub/Sub
        private bool _bUseStruct;
        private bool _bUseArray;
        #endregion

        #region Constructors
        // Parameterless constructor for deserialization
        public PublisherSubscriber()
        {
            // The variable list is readonly and only created here and in the copy constructor, so
            // every instance always has a list.
            _listVariables = new List<PSVariable>();
            _strID = string.Empty;
            _nNextObjID = 0;
            _strPrjName = string.Empty;
            _strConfigName = string.Empty;
            // Default = on (For Publishers it doesn't make sense to have an off-state)
            _bAutorun = true;
            _bGeneratedPubSub = false;
            // Every instance, including one created while loading XML, gets a new application-wide
            // ID; that is why UniquePubSubID is not written to XML.
            _nUniquePubSubID = UniqueID.GenerateNewID();
            _nCycleTime = 10000; // use this value instead of 0 (starting byPubSubPage)
            _bContainsStatusData = false;
            _nStatusDataCount = 0;
        }
        // Copy constructor using properties
        public PublisherSubscriber(PublisherSubscriber sourcePS)
        {
            IsPublisher = sourcePS.IsPublisher;
            Name = sourcePS.Name;
            ID = sourcePS.ID;
            MulticastBase = sourcePS.MulticastBase;
            MulticastGroup = sourcePS.MulticastGroup;
            Mode = sourcePS.Mode;
            Repeat = sourcePS.Repeat;
            CycleTime = sourcePS.CycleTime;
            Offset = sourcePS.Offset;
            Autorun = sourcePS.Autorun;
            ContainsStatusData = sourcePS.ContainsStatusData;
            StatusDataCount = sourcePS.StatusDataCount;
            UseStruct = sourcePS.UseStruct;
            UseArray = sourcePS.UseArray;
            
            // Copy list of variables
            _listVariables = new List<PSVariable>();
            // Each variable is copied, so editing the copy does not change the source profile.
            foreach (PSVariable var in sourcePS.Variables.Select(var => new PSVariable(var)))
            {
                _listVariables.Add(var);
            }
            
            NextObjID = sourcePS.NextObjID;
            PrjName = sourcePS.PrjName;
            ConfigName = sourcePS.ConfigName;
            GeneratedPubSub = sourcePS.GeneratedPubSub;
            // New Pub/Sub -> New unique ID has to be generated
            UniquePubSubID = UniqueID.GenerateNewID();
        }
        #endregion

        #region C# Events...
        public void AddChangedPubSubDelegate(ChangedPubSubDelegate changedPubSubMethod)
        {
            _EvChanged += changedPubSubMethod;
        }
        public void RemoveChangedPubSubDelegate(ChangedPubSubDelegate changedPubSubMethod)
        {
            _EvChanged -= changedPubSubMethod;
        }

        private void RaiseEvent(object[] arrHints)
        {
            // Only if at least one receiver is available
            ChangedPubSubDelegate delegates = _EvChanged;
            // The event is copied to a local first, so a receiver removed between the check and
            // the call does not cause a null call.
            if (delegates != null)
                delegates(this, new PublisherSubscriberEventArgs(arrHints));
        }

        // Returns true if there is at least one receiver of events
        public bool HasObservers()
        {
            return (_EvChanged != null) && (_EvChanged.GetInvocationList().LongLength > 0);
        }
        #endregion

        #region non trivial routines...
        public void AddChangedVariableDelegate(PSVariable.ChangedVariableDelegate changedVariableMethod)
        {
            foreach (PSVariable item in _listVariables)
            {
                item.AddChangedVariableDelegate(changedVariableMethod);
            }
        }

        public void RemoveChangedVariableDelegate(PSVariable.ChangedVariableDelegate changedVariableMethod)
        {
            foreach (PSVariable item in _listVariables)
            {
                item.RemoveChangedVariableDelegate(changedVariableMethod);
            }
        }
        public PSVariable GetVariable(string strType, string strRegister)
        {
            return _listVariables.FirstOrDefault(psVar => psVar.DataType == strType && psVar.Address.ToString(CultureInfo.InvariantCulture) == strRegister);
        }

        // Creates a deep copy of variables of this PubSub
        public IEnumerable<PSVariable> CopyVariables(bool bNewObjID)
        {
            // The ToList makes the copy now, so each call to UseNextObjID runs once per variable,
            // in list order.
            return _listVariables.Select(psVar => new PSVariable(psVar) {ObjID = bNewObjID ? UseNextObjID() : psVar.ObjID}).ToList();
        }

        // Removes all the variables after a variables/userdata tabpage row.
        public void RemoveVariablesAfter(int nRowIndex, bool bCallVariablesPage)
        {
            // Removes from nRowIndex to the end of the list; a count of 0 or less does nothing,
            // because RemoveVariables returns early.
            int count = _listVariables.Count - nRowIndex;
            RemoveVariables(nRowIndex, count, false);
        }

        // Removes variable rows from a variables/userdata tabpage grid
        public void RemoveVariables(int nRowIndex, int nRowCount, bool bCallVariablesPage)
        {
            if (nRowCount < 1)
                    return;

            // A range that runs past the end is ignored as a whole, not cut short.
            if ((nRowIndex + nRowCount) > _listVariables.Count)
                return;

            // We have to alert the tabpages
            List<PSVariable> lsv = _listVariables.Skip(nRowIndex).Take(nRowCount).ToList();
            _listVariables.RemoveRange( nRowIndex, nRowCount );
            RefreshRowIndex();

            RaiseEvent(new object[] { PublisherSubscriberEventArgs.REMOVEVARIABLES, lsv, nRowIndex, nRowCount, bCallVariablesPage });
        }

        // Adds a variable to a variables/userdata tabpage
        public void AddVariable(PSVariable psVar)
        {
            AddVariable(psVar, false);
        }

        // Adds variables to a variables/userdata tabpage
        // List replaced by IEnumerable to enable Select and Where Linq queries with Entity list
        public void AddVariables(IEnumerable<PSVariable> listPSVars)
        {
            AddVariables(listPSVars, false);
        }

        // Removes a variable row from a variables tabpage grid
        public void RemoveVariableAt(int nRowIndex)
        {
            RemoveVariables(nRowIndex, 1);
        }

        // Removes variable rows from a variables/userdata tabpage grid
        public void RemoveVariables(int nRowIndex, int nRowCount)
        {
            RemoveVariables(nRowIndex, nRowCount, false);
        }

        // Removes all variables from a variables/userdata tabpage grid
        public void RemoveAllVariables()
        {
            // The list is copied before Clear so the event still gets the removed variables.
            List<PSVariable> lsv = new List<PSVariable>(_listVariables);
            _listVariables.Clear();
            RefreshRowIndex();
            RaiseEvent(new object[] { PublisherSubscriberEventArgs.REMOVEVARIABLES, lsv, 0, lsv.Count, false });
        }

        // Returns the variable at a certain index
        public PSVariable GetVariableAt(int idx)
        {
            // An index out of range returns null instead of throwing.
            PSVariable psVar = null;
            try
            {
                psVar = _listVariables[idx];

            }
            catch (Exception)
            {
                // Ignore it
            }
            return psVar;
        }

        // Adds a variable to a variables/userdata tabpage
        public void AddVariable(PSVariable psVar, bool bCallVariablesPage)
        {
            // Only for Publishers ObjID's have to be unique
            if (IsPublisher)
                if (psVar.ObjID == -1)
                    psVar.ObjID = UseNextObjID();
            _listVariables.Add(psVar);
            RefreshRowIndex();
            RaiseEvent(new object[] { PublisherSubscriberEventArgs.ADDVARIABLE, psVar, bCallVariablesPage });
        }

        // Add new feature to add a list of variables with one transaction to pubsub variable list
        public void AddVariables(IEnumerable<PSVariable> listPSVars, bool bCallVariablesPage)
        {
            if (!listPSVars.Any())
                return;

            // Only for Publishers ObjID's have to be unique
            if (IsPublisher)
            {
                // Set a new object id for variables which has not, standard in mode 'new/copy'
                foreach (PSVariable psVar in listPSVars.Where(psVar => psVar.ObjID == -1))
                    psVar.ObjID = UseNextObjID();
            }

            _listVariables.AddRange(listPSVars);
            RefreshRowIndex();
            RaiseEvent(new object[] { PublisherSubscriberEventArgs.ADDVARIABLES, listPSVars, bCallVariablesPage });
        }

        // Add new feature to insert a list of variables in pubsub variables list
        public void InsertVariables(List<PSVariable> listPSVars, int nInsertPos, bool bCallVariablesPage)
        {
            if (!listPSVars.Any())
                return;

            // Only for Publishers ObjID's have to be unique
            if (IsPublisher)
            {
                // Set a new object id for variables which has not, standard in mode 'new/copy'
                foreach (PSVariable psVar in listPSVars.Where(psVar => psVar.ObjID == -1))
                    psVar.ObjID = UseNextObjID();
            }

            // An insert position of -1 appends, and it raises ADDVARIABLES instead of
            // INSERTVARIABLES.
            if (nInsertPos == -1)
                _listVariables.AddRange(listPSVars);
            else
                _listVariables.InsertRange(nInsertPos, listPSVars);

            RefreshRowIndex();
            if (nInsertPos==-1)
                RaiseEvent(new object[] { PublisherSubscriberEventArgs.ADDVARIABLES, listPSVars, bCallVariablesPage });
            else
                RaiseEvent(new object[] { PublisherSubscriberEventArgs.INSERTVARIABLES, listPSVars, nInsertPos, bCallVariablesPage });
        }

        // Change the address of the first variable
        public void SetStartAddress(int address)
        {
            // The variables are given consecutive addresses in their current address order, e.g. a
            // start of 100 with three variables gives 100, 101, 102. List order and RowIndex stay
            // unchanged.
            List<PSVariable> listPSVars = Variables.OrderBy(v => v.Address).ToList();
            int offset = 0;
            foreach (PSVariable psVar in listPSVars)
            {
                psVar.Address = address + offset++;
            }
            RaiseEvent(new object[] { PublisherSubscriberEventArgs.STARTADDRESSCHANGED });
        }

        // Get the next free ObjID for a PSVariables
        public int UseNextObjID()
        {
            int result = _nNextObjID;
            _nNextObjID++;
            return result;
        }


        // Finds a variable with a specific ObjID and returns the row index (-1: not found)
        public int FindVariableWithObjID(int nObjID)
        {
            int result = -1;
            for (int i = 0; i < _listVariables.Count; i++)
            {
                PSVariable psVar = _listVariables[i];
                if (psVar != null)
                    if (psVar.ObjID == nObjID)
                    {
                        result = i;
                        break;
                    }
            }
            return result;
        }


        // Finds a variable with a specific Name and returns the row index (-1: not found)
        public int FindVariableWithName(string strName)
        {
            int result = -1;
            for (int i = 0; i < _listVariables.Count; i++)
            {
                PSVariable psVar = _listVariables[i];
                if (psVar != null)
                    if (psVar.Name == strName)
                    {
                        result = i;
                        break;
                    }
            }
            return result;
        }

        // If a CopyVariables appears, we have to reset ObjID, because the variables are not renumbered
        public void ResetNextObjID()
        {
            // Sets the next ObjID to one more than the largest ObjID in use; if no variable has an
            // ObjID of 0 or more, the counter stays unchanged.
            int maximum = -1;
            int id = maximum;
            foreach (PSVariable psVar in _listVariables.Where(psVar => id < psVar.ObjID)) {
                if (psVar.ObjID > maximum)
                    maximum = psVar.ObjID;
            }
          
            if (maximum > -1)
            {
                _nNextObjID = maximum + 1;
            }
        }

        // Inserts a variable into the list of variables
        public void InsertVariable(int nIndex, PSVariable psVar)
        {
            _listVariables.Insert( nIndex, psVar );
            RefreshRowIndex();
        }

        // Move a variable in the list from nFrom to nTo
        public void MoveVariable(int nFrom, int nTo)
        {
            if (nFrom >= _listVariables.Count || nTo >= _listVariables.Count)
                return;

            PSVariable psVar = _listVariables[nFrom];
            _listVariables.RemoveAt(nFrom);
            // After RemoveAt, the items after nFrom shift down by one, so the target index is
            // reduced to match.
            if (nFrom < nTo)
                nTo--;
            _listVariables.Insert(nTo, psVar);
            RefreshRowIndex();
        }

        // Some methods move entries and so refresh the RowIndex-value of each variable
        internal void RefreshRowIndex()
        {
            for (int i = 0; i < _listVariables.Count; i++)
            {
                PSVariable psVar = _listVariables[i];
                // Status data rows come first in the grid, so the variable rows are offset by
                // their count, e.g. with 2 status rows the first variable gets RowIndex 2.
                psVar.RowIndex = i + _nStatusDataCount;
            }
        }
        #endregion

        // Now the user can adjust the settings of a subscriber
        // without destroying his variables (which would take ages in PLC
        // and C# to set the I/O mapping up).
        public void AdjustSubscriberVariables(PublisherSubscriber sourcePub, Solnolia.Common.Hardware.RegisterIOMask subscriberMask, Solnolia.Common.Hardware.RegisterIOMask publisherMask, string strBusNodeID, int nModuleNr, bool bGenerateVariable, Solnolia.Common.Hardware.XmlHardwareData xmlModuleData)
        {
            if (sourcePub == null)
                return;

            // Walks the publisher's variables in order and makes this subscriber match them by
            // ObjID: missing ones are added at the same index, existing ones are moved to that
            // index, then extra ones are removed below.
            for (int subVarsIdx = 0; subVarsIdx < sourcePub.Variables.Count(); subVarsIdx++)
            {
                // Check if the publisher has one variable which is not part of the subscriber
                PSVariable pubVar = sourcePub.GetVariableAt(subVarsIdx);
                // The subscriber variable is matched to the publisher variable by ObjID, not by
                // name or address, so renaming a publisher variable keeps the link.
                int subVarIdx = FindVariableWithObjID(pubVar.ObjID);
                if (-1 == subVarIdx)
                {
                    // In this case we have to add a new variable
                    PSVariable psNewVar = new PSVariable()
                    {
                        ObjID = pubVar.ObjID,
                        Name = "Sub_"+pubVar.Name,
                        Active = true,
                        DataType = pubVar.DataType,
                        GenerateVariable = bGenerateVariable,
                        ValueOnError = 0,
                        ValueOnErrorMask = ViewClasses.WPF.PublisherSubscriber.SubscriberVariable.ValueOnErrorMaskDefault,
                        SetValueOnError = true
                    };
                    if (subscriberMask != null && !string.IsNullOrEmpty(strBusNodeID) && (nModuleNr > -1))
                    {
                        // Only the last three digits of the publisher address are kept as the
                        // register part, e.g. 2030105 gives 105, which is then placed into the
                        // subscriber's I/O mask.
                        int address = (pubVar.Address % 1000);
                        string strAddress = subscriberMask.FillIOMask(Convert.ToInt32(strBusNodeID), nModuleNr, address);
                        psNewVar.ChangeAddress(Convert.ToInt32(strAddress));
                    }
                    // Automatic series mode
                    if (xmlModuleData != null && xmlModuleData.PubSubAutomaticMode)
                    {
                        int startRegister = xmlModuleData.SubStartRegisterModule;
                        // In automatic series mode each new variable follows the previous
                        // subscriber row, e.g. a previous address of 500 gives 501; the first row
                        // starts at the module's start register.
                        if (subVarsIdx > 0 && _listVariables.Count > 0 && ((subVarsIdx - 1) < _listVariables.Count))
                        {
                            PSVariable psLastVar = _listVariables[subVarsIdx - 1];
                            if (psLastVar != null)
                                startRegister = psLastVar.Address + 1;
                        }
                        psNewVar.Address = startRegister;
                    }

                    List<PSVariable> lsv = new List<PSVariable> { psNewVar };
                    // Inserting at subVarsIdx keeps the subscriber order equal to the publisher
                    // order while the loop goes on.
                    InsertVariables(lsv, subVarsIdx, true);
                }
                else
                {
                    bool setValueOnError = false;
                    PSVariable currentVar = _listVariables[subVarIdx];

                    // We have one, now check the sequence in the subscriber (equalize it to the publisher)
                    if (subVarIdx != subVarsIdx)
                    {
                        // MoveVariable decrements nTo when moving down, so the variable ends up
                        // one row above subVarsIdx in that case; currentVar is read again from
                        // subVarsIdx after the move.
                        MoveVariable(subVarIdx, subVarsIdx);
                        currentVar = _listVariables[subVarsIdx];
                    }

                    // If this is only a PubSub default variable, we must update the address!
                    // Otherwise the complete address is already synchronized with the subscriber variable.
                    if ((null != currentVar) && (0 == currentVar.Address) && (subscriberMask != null && !string.IsNullOrEmpty(strBusNodeID) && (nModuleNr > -1)))
                    {
                        int address = (pubVar.Address % 1000);
                        string strAddress = subscriberMask.FillIOMask(Convert.ToInt32(strBusNodeID), nModuleNr, address);
                        currentVar.ChangeAddress(Convert.ToInt32(strAddress));
                        setValueOnError = true;
                    }

                    // If both masks are set, the IO-address can be directly adjusted. Otherwise PC-IO is configured
                    if (subscriberMask != null && publisherMask != null && (!setValueOnError))
                    {
                        string address = pubVar.Address.ToString(CultureInfo.InvariantCulture);
                        int busNodeID, moduleNr, register, bitPos, indexRegister, nibblePos;
                        publisherMask.DivideAddress(address, out busNodeID, out moduleNr, out register, out bitPos, out indexRegister, out nibblePos);
                        string strAddress = subscriberMask.FillIOMask(Convert.ToInt32(strBusNodeID), moduleNr, register, bitPos, indexRegister, nibblePos);
                        if (null != currentVar)
                        {
                            currentVar.ChangeAddress(Convert.ToInt32(strAddress));
                            currentVar.ChangeName(currentVar.AdjustName(moduleNr));
                        }
                    }
                }
            }

            // Now we check vice-versa, if the subscriber has variables that have been deleted
            // in the publisher pubsub (larger mapping). We have to destroy it, otherwise we get
            // trouble with the I/O mapping!
            int deletedVars = 0;
            // The loop runs backwards so that removing a row does not shift the indexes of rows
            // that have not been checked yet.
            for (int idx = _listVariables.Count - 1; idx >= 0; idx--)
            {
                PSVariable psVar = _listVariables[idx];
                if (psVar != null)
                {
                    int refPublisherIdx = sourcePub.FindVariableWithObjID(psVar.ObjID);
                    if (-1 == refPublisherIdx)
                    {
                        RemoveVariables(idx, 1, true);
                        deletedVars++;
                    }
                }
            }
            // Shift the rows after the deleted one 
            if (deletedVars > 0)
                RefreshRowIndex();
        }
        #region Misc overrides...

        public override string ToString()
        {
            return string.Format("{0} ({1}) - {2}\\{3}", Name, ID, PrjName, ConfigName);
        }
        #endregion

        #region Properties...

        // To distinguish pub and sub
        public bool IsPublisher
        {
            get { return _bIsPublisher; }
            set { _bIsPublisher = value; }
        }

        public string Name
        {
            get { return _strName; }
            set
            {
                if (_strName == value) return;
                _strName = value;
                RaiseEvent(new object[] { PublisherSubscriberEventArgs.NAME, _strID });
            }
        }
        // Must be an IP-address!!!
        public string ID
        {
            get { return _strID; }
            set
            {
                if (_strID == value)
                    return;
                string strOld = _strID;
                _strID = value;
                RaiseEvent(new object[] { PublisherSubscriberEventArgs.ID, strOld, _strName });
            }
        }
        public string MulticastBase
        {
            get { return _strMulticastBase; }
            set
            {
                if (_strMulticastBase == value)
                    return;
                _strMulticastBase = value;
                RaiseEvent(new object[] { PublisherSubscriberEventArgs.MULTICASTBASE });
            }
        }
        public int MulticastGroup
        {
            get { return _nMulticastGroup; }
            set
            {
                if (_nMulticastGroup == value)
                    return;
                _nMulticastGroup = value;
                RaiseEvent(new object[] { PublisherSubscriberEventArgs.MULTICASTGROUP });
            }
        }
        public int Mode
        {
            get { return _nMode; }
            set
            {
                if (_nMode == value)
                    return;
                _nMode = value;
                RaiseEvent(new object[] { PublisherSubscriberEventArgs.MODE });
            }
        }
        public int Repeat
        {
            get { return _nRepeat; }
            set
            {
                if (_nRepeat == value)
                    return;
                _nRepeat = value;
                RaiseEvent(new object[] { PublisherSubscriberEventArgs.REPEAT });
            }
        }
        public int CycleTime
        {
            get { return _nCycleTime; }
            set
            {
                if (_nCycleTime == value)
                    return;
                _nCycleTime = value;
                RaiseEvent(new object[] { PublisherSubscriberEventArgs.CYCLETIME, _nCycleTime });
            }
        }
        public int Offset
        {
            get { return _nOffset; }
            set
            {
                if (_nOffset == value)
                    return;
                _nOffset = value;
                RaiseEvent(new object[] { PublisherSubscriberEventArgs.OFFSET });
            }
        }

        // Exceptiontime isn't changable any longer, it is calculated as
        // 3 * cycletime, e.g. for a reaction like aborting a run etc.
        //
        // Is a dependent property to CycleTime.
        public int ExpectionTime
        {
            // A receiver's timeout is three cycle times, e.g. 10000 gives 30000; a sender always
            // reports 0.
            get { return (IsPublisher) ? 0 : 3 * _nCycleTime; }
        }

        public bool Autorun
        {
            get { return _bAutorun; }
            set
            {
                if (_bAutorun == value)
                    return;
                _bAutorun = value;
                RaiseEvent(new object[] { PublisherSubscriberEventArgs.AUTORUN });
            }
        }
        public IEnumerable<PSVariable> Variables
        {
            // Callers get a read-only view, so the list can only change through these methods,
            // which keep RowIndex up to date and raise events.
            get { return _listVariables.AsReadOnly(); }
        }

        public int NextObjID
        {
            get { return _nNextObjID; }
            set
            {
                _nNextObjID = value;
            }
        }
        public string PrjName
        {
            get { return _strPrjName; }
            set { _strPrjName = value; }
        }

        public string ConfigName
        {
            get { return _strConfigName; }
            set { _strConfigName = value; }
        }

        public bool GeneratedPubSub
        {
            get { return _bGeneratedPubSub; }
            set { _bGeneratedPubSub = value; }
        }

        [XmlIgnore]
        public long UniquePubSubID
        {
            get { return (_nUniquePubSubID); }
            set { _nUniquePubSubID = value; }
        }
        [XmlIgnore]
        public bool ContainsStatusData
        {
            get { return (_bContainsStatusData); }
            set { _bContainsStatusData = value; }
        }
        [XmlIgnore]
        public int StatusDataCount
        {
            get { return (_nStatusDataCount); }
            set { _nStatusDataCount = value; }
        }
        public bool UseStruct
        {
            get { return (_bUseStruct); }
            set {
                if (_bUseStruct == value)
                    return;
                _bUseStruct = value;
                RaiseEvent(new object[] { PublisherSubscriberEventArgs.USESTRUCT });                   
            }
        }

        public bool UseArray
        {
            get { return (_bUseArray); }
            set
            {
                if (_bUseArray == value)
                    return;
                _bUseArray = value;
                RaiseEvent(new object[] {PublisherSubscriberEventArgs.USEARRAY});
            }
        }
        #endregion
        #region Load / Save PubSub data from / to xml

        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            foreach (XmlNode xmlChildNode in xmlNode.ChildNodes)
            {
                switch (xmlChildNode.Name)
                {
                    case "IsPublisher":
                        {
                            bool bIsPublisher;
                            if (Boolean.TryParse(xmlChildNode.InnerText, out bIsPublisher))
                                IsPublisher = bIsPublisher;
                        }
                        break;
                    case "Name":
                        Name = xmlChildNode.InnerText;
                        break;
                    case "ID":
                        ID = xmlChildNode.InnerText;
                        break;
                    case "MulticastBase":
                        MulticastBase = xmlChildNode.InnerText;
                        break;
                    case "MulticastGroup":
                        {
                            int nMulticastGrp;
                            if (int.TryParse(xmlChildNode.InnerText, out nMulticastGrp))
                                MulticastGroup = nMulticastGrp;
                        }
                        break;
                    case "Mode":
                        {
                            int nMode;
                            if (int.TryParse(xmlChildNode.InnerText, out nMode))
                                Mode = nMode;
                        }
                        break;
                    case "Repeat":
                        {
                            int nRepeat;
                            if (int.TryParse(xmlChildNode.InnerText, out nRepeat))
                                Repeat = nRepeat;
                        }
                        break;
                    case "CycleTime":
                        {
                            int nCycleTime;
                            if (int.TryParse(xmlChildNode.InnerText, out nCycleTime))
                                CycleTime = nCycleTime;
                        }
                        break;
                    case "Offset":
                        {
                            int nOffset;
                            if (int.TryParse(xmlChildNode.InnerText, out nOffset))
                                Offset = nOffset;
                        }
                        break;
                    // ExpectionTime is written on save but ignored on load, because it is always
                    // derived from CycleTime.
                    case "ExpectionTime":
                        // not necessary any more, will be calculated
                        continue;
                    case "Autorun":
                        {
                            bool bAutorun;
                            if (bool.TryParse(xmlChildNode.InnerText, out bAutorun))
                                Autorun = bAutorun;
                        }
                        break;
                    case "Variables":
                        {
                            foreach (XmlNode xmlVariablesNode in xmlChildNode.ChildNodes)
                            {
                                if (xmlVariablesNode.Name == "PSVariable")
                                {
                                    PSVariable psVar = new PSVariable();
                                    psVar.LoadFromXml(xmlVariablesNode, unknownNodesHandler);
                                    // Loaded variables are added directly, without
                                    // RefreshRowIndex, ObjID assignment or an event.
                                    _listVariables.Add(psVar);
                                }
                            }
                        }
                        break;
                    case "NextObjID":
                        {
                            int nNextObjID;
                            if (int.TryParse(xmlChildNode.InnerText, out nNextObjID))
                                NextObjID = nNextObjID;
                        }
                        break;
                    case "PrjName":
                        PrjName = xmlChildNode.InnerText;
                        break;
                    case "ConfigName":
                        ConfigName = xmlChildNode.InnerText;
                        break;
                    case "GeneratedPubSub":
                        {
                            bool bGeneratedPubSub;
                            if (bool.TryParse(xmlChildNode.InnerText, out bGeneratedPubSub))
                                GeneratedPubSub = bGeneratedPubSub;
                        }
                        break;
                    case "NoOfIntRegs":
                        // no longer needed, will be calculated
                        continue;
                    case "UseStruct":
                        {
                            bool bUsesStruct;
                            if (bool.TryParse(xmlChildNode.InnerText, out bUsesStruct))
                                UseStruct = bUsesStruct;
                        }
                        break;
                    case "UseArray":
                        {
                            bool bUsesArray;
                            if (bool.TryParse(xmlChildNode.InnerText, out bUsesArray))
                                UseArray = bUsesArray;
                        }
                        break;

                    default:
                        // Unknown elements are kept by the handler so that SaveToXml can write
                        // them back.
                        unknownNodesHandler.AddNode(this, xmlChildNode);
                        break;
                }
            }
        }

        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            xmlTextWriter.WriteStartElement("IsPublisher");
            xmlTextWriter.WriteValue(IsPublisher);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteElementString("Name", Name);
            xmlTextWriter.WriteElementString("ID", ID);
            if (!string.IsNullOrEmpty(MulticastBase))
            {
                xmlTextWriter.WriteElementString("MulticastBase", MulticastBase);
            }
            xmlTextWriter.WriteStartElement("MulticastGroup");
            xmlTextWriter.WriteValue(MulticastGroup);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("Mode");
            xmlTextWriter.WriteValue(Mode);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("Repeat");
            xmlTextWriter.WriteValue(Repeat);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("CycleTime");
            xmlTextWriter.WriteValue(CycleTime);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("Offset");
            xmlTextWriter.WriteValue(Offset);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("ExpectionTime");
            xmlTextWriter.WriteValue(ExpectionTime);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("Autorun");
            xmlTextWriter.WriteValue(Autorun);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("Variables");
            foreach (PSVariable psVar in Variables)
            {

                xmlTextWriter.WriteStartElement("PSVariable");
                psVar.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }
            xmlTextWriter.WriteEndElement();
            // Only senders hand out ObjIDs, so only they save the counter.
            if (IsPublisher)
            {
                xmlTextWriter.WriteStartElement("NextObjID");
                xmlTextWriter.WriteValue(NextObjID);
                xmlTextWriter.WriteEndElement();
            }
            xmlTextWriter.WriteElementString("PrjName", PrjName);
            xmlTextWriter.WriteElementString("ConfigName", ConfigName);
            xmlTextWriter.WriteStartElement("GeneratedPubSub");
            xmlTextWriter.WriteValue(GeneratedPubSub);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("UseStruct");
            xmlTextWriter.WriteValue(UseStruct);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("UseArray");
            xmlTextWriter.WriteValue(UseArray);
            xmlTextWriter.WriteEndElement();
            // Write all custom nodes, which could not be recognized when reading
            unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }

        #endregion
    }
}
