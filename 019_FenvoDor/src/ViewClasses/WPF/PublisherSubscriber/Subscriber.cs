/*
 * Holds the subscriber side of a publisher/subscriber link: an ordered list of subscriber
 * variables plus a separate list of status variables marked as disabled, on top of the settings
 * kept in PubSubBase. The overloads that take publisher variables throw. Variables therefore enter
 * only as SubscriberVariable objects: added directly, loaded from XML, or created by
 * AdjustSubscriberVariables. That method walks a Publisher's variables in order and matches them
 * by ObjID. Afterwards the subscriber list follows the publisher's order, its addresses are mapped
 * through the register masks, and entries the publisher no longer has are gone. LoadFromXml and
 * SaveToXml use the same element names, so a saved subscriber can be read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solnolia.Controls.WPF;
using System.Xml;
using Solnolia.Common.Hardware;

namespace FenvoDor.ViewClasses.WPF.PublisherSubscriber
{
    public class Subscriber : PubSubBase
    {
        /// <summary>
        /// Variables in display and save order; the row-based methods (insert, remove, move,
        /// GetVariableAt) all refer to positions in this list.
        /// </summary>
        private readonly ObservableImmutableList<SubscriberVariable> _subscriberVariables;
        /// <summary>
        /// Status variables switched off by the user; IsDisabledStatusVariable tests membership by
        /// name and address together, not by object identity.
        /// </summary>
        private readonly ObservableImmutableList<SubscriberVariable> _disabledStatusVariables;

        public Subscriber() : base()
        {
            _subscriberVariables = new ObservableImmutableList<SubscriberVariable>();
            _disabledStatusVariables = new ObservableImmutableList<SubscriberVariable>();
        }

        /// <summary>
        /// Copy constructor: builds two new list objects from the source's lists, then assigns the
        /// settings listed below one at a time; any setting not assigned here keeps its default.
        /// </summary>
        public Subscriber(Subscriber srcSub)
        {
            _subscriberVariables =
                new ObservableImmutableList<SubscriberVariable>(srcSub.GetVariables());
            _disabledStatusVariables =
                new ObservableImmutableList<SubscriberVariable>(srcSub.GetDisabledStatusVariables());

            Name = srcSub.Name;
            ID = srcSub.ID;
            MulticastBase = srcSub.MulticastBase;
            MulticastGroup = srcSub.MulticastGroup;
            Mode = srcSub.Mode;
            Repeat = srcSub.Repeat;
            CycleTime = srcSub.CycleTime;
            Offset = srcSub.Offset;
            Autorun = srcSub.Autorun;
            PrjName = srcSub.PrjName;
            ConfigName = srcSub.ConfigName;
            GeneratedPubSub = srcSub.GeneratedPubSub;
            UniquePubSubID = srcSub.UniquePubSubID;
            ContainsStatusData = srcSub.ContainsStatusData;
            StatusDataCount = srcSub.StatusDataCount;
            UseStruct = srcSub.UseStruct;
            UseArray = srcSub.UseArray;
            HostID = srcSub.HostID;
        }

        /// <summary>
        /// The four overloads taking PublisherVariable throw NotSupportedException, so callers
        /// holding a base-class reference must give a Subscriber SubscriberVariable objects
        /// instead.
        /// </summary>
        public override void AddVariable(PublisherVariable pubVar)
        {
            throw new NotSupportedException();
        }

        public override void InsertVariable(int nIndex, PublisherVariable pubVar)
        {
            throw new NotSupportedException();
        }

        public override void InsertVariables(int nIndex, List<PublisherVariable> pubVars)
        {
            throw new NotSupportedException();
        }

        public override void FillVariables(List<PublisherVariable> pubVars)
        {
            throw new NotSupportedException();
        }

        public override void AddVariable(SubscriberVariable subVar)
        {
            _subscriberVariables.DoAdd(_ => subVar);
        }

        public override void InsertVariable(int nIndex, SubscriberVariable subVar)
        {
            _subscriberVariables.DoInsert(_ => new KeyValuePair<int, SubscriberVariable>(nIndex, subVar));
        }

        /// <summary>
        /// Appends this subscriber's variables to the caller's list rather than replacing its
        /// contents, so pass an empty list to receive only these.
        /// </summary>
        public override void FillVariables(List<SubscriberVariable> subVars)
        {
            subVars.AddRange(_subscriberVariables);
        }


        public override void InsertVariables(int nIndex, List<SubscriberVariable> subVars)
        {
            // An index of -1 means append at the end; any other value is the InsertRange position,
            // e.g. 2 puts the new items before the item now at index 2.
            if (nIndex == -1)
            {
                _subscriberVariables.DoAddRange(_ => subVars);
                return;
            }

            _subscriberVariables.DoOperation(currentItems => currentItems.InsertRange(nIndex, subVars));
        }

        /// <summary>
        /// Returns the lowest Address among the variables regardless of list order, or 0 when there
        /// are none; e.g. addresses 12, 10, 11 give 10.
        /// </summary>
        public int GetStartRegister()
        {
            if (_subscriberVariables.Count <= 0)
            {
                return 0;
            }

            return _subscriberVariables.Min(v => v.Address);
        }

        /// <summary>
        /// Renumbers addresses consecutively from address in ascending order of the current
        /// addresses, without reordering the list itself; e.g. addresses 40, 20, 30 with address
        /// 100 become 102, 100, 101. OrderBy is stable, so equal addresses keep their list order.
        /// </summary>
        public void SetStartRegister(int address)
        {
            if (_subscriberVariables.Count == 0)
            {
                return;
            }

            List<SubscriberVariable> ordered = _subscriberVariables.OrderBy(v => v.Address).ToList();
            int offset = 0;
            foreach (SubscriberVariable v in ordered)
            {
                v.Address = address + offset++;
            }
        }

        public void AddVariables(List<SubscriberVariable> subVars)
        {
            _subscriberVariables.DoAddRange(_ => subVars);
        }

        /// <summary>
        /// Keeps items 0 through nRowIndex and removes the rest; e.g. with 5 items and nRowIndex 1,
        /// nCount is 3 and indexes 2 to 4 are removed. When nRowIndex is the last index or beyond,
        /// nothing changes; with -1 every item is removed.
        /// </summary>
        public void RemoveVariablesAfter(int nRowIndex)
        {
            if (nRowIndex < _subscriberVariables.Count - 1)
            {
                int nCount = _subscriberVariables.Count - nRowIndex - 1;
                _subscriberVariables.DoOperation(currentItems => currentItems.RemoveRange(nRowIndex + 1, nCount));
            }
        }

        public int GetVariablesCount()
        {
            return _subscriberVariables.Count;
        }

        /// <summary>
        /// No bounds check here; an index outside 0..Count-1 goes straight to the list's indexer.
        /// </summary>
        public SubscriberVariable GetVariableAt(int nIndex)
        {
            return _subscriberVariables[nIndex];
        }

        /// <summary>
        /// Returns the live list rather than a copy, so changes made through it change this
        /// subscriber.
        /// </summary>
        public ObservableImmutableList<SubscriberVariable> GetVariables()
        {
            return _subscriberVariables;
        }

        public void AddDisabledStatusVariable(SubscriberVariable statusVariable)
        {
            _disabledStatusVariables.DoAdd(_ => statusVariable);
        }

        public void RemoveDisabledStatusVariable(SubscriberVariable statusVariable)
        {
            _disabledStatusVariables.Remove(statusVariable);
        }

        public ObservableImmutableList<SubscriberVariable> GetDisabledStatusVariables()
        {
            return _disabledStatusVariables;
        }

        public void ClearDisabledStatusVariables()
        {
            _disabledStatusVariables.Clear();
        }

        /// <summary>
        /// An entry counts as disabled only when both Name and Address are equal, so the same
        /// status variable at a different address is not treated as disabled.
        /// </summary>
        public bool IsDisabledStatusVariable(string strName, int nAddress)
        {
            foreach (SubscriberVariable v in _disabledStatusVariables)
            {
                if (v.Name == strName && v.Address == nAddress)
                {
                    return true;
                }
            }

            return false;
        }

        public void RemoveInactiveStatusVariables(List<SubscriberVariable> listSubscriberVariables)
        {
            // Walks backwards so RemoveAt does not shift entries that are still to be checked; the
            // caller's list is changed in place.
            for (int i = listSubscriberVariables.Count - 1; i >= 0; i--)
            {
                SubscriberVariable variable = listSubscriberVariables[i];
                if (IsDisabledStatusVariable(variable.Name, variable.Address))
                {
                    listSubscriberVariables.RemoveAt(i);
                }
            }
        }

        public int GetDisabledStatusVariablesCount()
        {
            return _disabledStatusVariables.Count;
        }

        /// <summary>
        /// Linear search that returns the index of the first variable with the given ObjID, or -1
        /// if there is none; AdjustSubscriberVariables relies on -1 to spot publisher variables
        /// that have no subscriber yet.
        /// </summary>
        public override int FindVariableWithObjID(int nObjID)
        {
            int index = -1;
            for (int i = 0; i < _subscriberVariables.Count; i++)
            {
                if (_subscriberVariables[i].ObjID == nObjID)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// Removes the item at nFrom and then inserts it at nTo, so nTo is read against the
        /// shortened list; e.g. A,B,C,D with nFrom 0 and nTo 2 gives B,C,A,D. Nothing happens if
        /// either index is Count or larger.
        /// </summary>
        public void MoveVariable(int nFrom, int nTo)
        {
            if (nFrom >= _subscriberVariables.Count || nTo >= _subscriberVariables.Count)
            {
                return;
            }

            SubscriberVariable subVar = _subscriberVariables[nFrom];
            _subscriberVariables.DoRemoveAt(currentItems => nFrom);
            _subscriberVariables.DoInsert(currentItems => new KeyValuePair<int, SubscriberVariable>(nTo, subVar));
        }
        /// <summary>
        /// Removes nRowCount items starting at nRowIndex; the cleanup pass in
        /// AdjustSubscriberVariables calls it with a count of 1.
        /// </summary>
        public override void RemoveVariables(int nRowIndex, int nRowCount)
        {
            _subscriberVariables.DoOperation(currentItems => currentItems.RemoveRange(nRowIndex, nRowCount));
        }

        public override void RemoveVariableAt(int nRowIndex)
        {
            _subscriberVariables.DoRemoveAt(_ => nRowIndex);
        }

        /// <summary>
        /// Brings the variables in line with sourcePub in two passes. The first pass goes over the
        /// publisher's variables, matches them by ObjID, and creates or moves each subscriber
        /// variable so it sits at the same index as its publisher variable. The second pass deletes
        /// subscriber variables whose ObjID the publisher lacks. strBusNodeID must parse as an
        /// integer whenever a mask branch runs, because Convert.ToInt32 throws a FormatException
        /// otherwise.
        /// </summary>
        public void AdjustSubscriberVariables(Publisher sourcePub, RegisterIOMask subscriberMask,
            RegisterIOMask publisherMask,
            string strBusNodeID, int nModuleNr, bool bGenerateVariable, XmlHardwareData xmlModuleData)
        {
            if (sourcePub == null)
            {
                return;
            }

            // New variables get SetValueOnError only when the publisher's HostID equals
            // "MainController".
            bool bMainController = Equals(sourcePub.HostID, "MainController");

            int nNrPubVars = sourcePub.GetVariablesCount();
            // These receive the parts that DivideAddress splits a publisher address into; they are
            // shared across iterations and overwritten on each remap.
            int nFoundBusNodeID = 0;
            int nFoundNodeNumber = 0;
            int nFoundModuleNumber = 0;
            int nFoundRegOffset = 0;
            int nFoundBitNumber = 0;
            int nFoundBitByteOffset = 0;
            int nFoundBitMask = 0;
            int i;
            for (i = 0; i < nNrPubVars; i++)
            {
                PublisherVariable pubVar = sourcePub.GetVariableAt(i);

                int nFoundIndex = FindVariableWithObjID(pubVar.ObjID);
                if (nFoundIndex == -1)
                {
                    // A publisher variable with no subscriber counterpart gets a new one: named
                    // with a "Sub_" prefix, active, with the same data type, error value 0 and the
                    // default error mask.
                    SubscriberVariable subVar = new SubscriberVariable
                    {
                        ObjID = pubVar.ObjID,
                        Name = "Sub_" + pubVar.Name,
                        Active = true,
                        DataType = pubVar.DataType,
                        GenerateVariable = bGenerateVariable,
                        ValueOnError = 0,
                        ValueOnErrorMask = SubscriberVariable.ValueOnErrorMaskDefault,
                        SetValueOnError = bMainController
                    };

                    // set default input address
                    if (subscriberMask != null && !string.IsNullOrEmpty(strBusNodeID) && (nModuleNr > -1))
                    {
                        // Only the last three decimal digits of the publisher address serve as the
                        // register index, e.g. 4012 gives 12; the node, bit and byte parts are
                        // passed as -1.
                        int nPubRegIndex = pubVar.Address % 1000;
                        string strAddress = subscriberMask.FillIOMask(Convert.ToInt32(strBusNodeID),
                            -1,
                            nModuleNr,
                            nPubRegIndex,
                            -1,
                            -1, -1); // no bit number, no byte address
                        subVar.Address = Convert.ToInt32(strAddress);
                    }


                    // XML-Value for fixed address configuration
                    if ((xmlModuleData != null) && xmlModuleData.PubSubAutomaticMode)
                    {
                        // In automatic mode the mask address is overwritten. The first new
                        // variable takes the module's start register, and later ones take the
                        // address of the entry at i-1 plus one. Earlier iterations already placed
                        // publisher variable i-1's subscriber at index i-1, so for a fresh list a
                        // start register of 200 gives 200, 201, 202.
                        int nSubStartRegister = xmlModuleData.SubStartRegisterModule;
                        if (_subscriberVariables.Count > 0)
                        {
                            if (((i - 1) >= 0) && ((i - 1) < _subscriberVariables.Count))
                            {
                                SubscriberVariable subVariable = _subscriberVariables[i - 1];
                                if (subVariable != null)
                                {
                                    nSubStartRegister = subVariable.Address + 1;
                                }
                            }
                        }

                        subVar.Address = nSubStartRegister;
                    }

                    // Inserting at i rather than appending keeps the subscriber list in the
                    // publisher's order.
                    InsertVariable(i, subVar);
                }
                else
                {
                    // adjust input address
                    bool bAlreadyAdjusted = false;

                    SubscriberVariable subVariable = _subscriberVariables[nFoundIndex];
                    // A match found at another index is moved to i, which brings it into publisher
                    // order; it then always goes through the full remap below.
                    if (nFoundIndex != i)
                    {
                        MoveVariable(nFoundIndex, i);
                        subVariable = _subscriberVariables[i];
                    }
                    else
                    {
                        // A match already at its index with address 0 gets the simple mask
                        // address, and bAlreadyAdjusted then skips the full remap.
                        if (subVariable != null && subVariable.Address == 0 &&
                            subscriberMask != null &&
                            !string.IsNullOrEmpty(strBusNodeID) &&
                            nModuleNr > -1)
                        {
                            // if bus variables are created in different ways (as import from other project), the address does not fit every time
                            int nPubRegIndex = pubVar.Address % 1000;
                            string strAddress = subscriberMask.FillIOMask(Convert.ToInt32(strBusNodeID),
                                -1,
                                nModuleNr,
                                nPubRegIndex,
                                -1,
                                -1, -1); // no bit number, no byte address
                            subVariable.Address = Convert.ToInt32(strAddress);
                            bAlreadyAdjusted = true;
                        }
                    }

                    // Full remap: the publisher mask splits the publisher address and the
                    // subscriber mask rebuilds it, swapping in this subscriber's bus node ID while
                    // keeping the node, module, register offset and bit parts. The name is then
                    // adjusted with the module number found.
                    if (subscriberMask != null && publisherMask != null && !bAlreadyAdjusted)
                    {
                        string strPubAddress = pubVar.Address.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        publisherMask.DivideAddress(strPubAddress, out nFoundBusNodeID, out nFoundNodeNumber,
                            out nFoundModuleNumber, out nFoundRegOffset, out nFoundBitNumber, out nFoundBitByteOffset, out nFoundBitMask);

                        string strAddress = subscriberMask.FillIOMask(Convert.ToInt32(strBusNodeID), nFoundNodeNumber,
                            nFoundModuleNumber, nFoundRegOffset, nFoundBitNumber, nFoundBitByteOffset, nFoundBitMask);

                        if (subVariable != null)
                        {
                            subVariable.Address = Convert.ToInt32(strAddress);
                            subVariable.Name = subVariable.AdjustName(nFoundModuleNumber);
                        }
                    }
                }
            }

            // remove missing variables
            int nNotFound = 0;
            // Runs from the end so that RemoveVariables does not shift entries still to be
            // checked; every variable whose ObjID the publisher does not have is deleted.
            for (int nSubVar = _subscriberVariables.Count - 1; nSubVar >= 0; nSubVar--)
            {
                SubscriberVariable subVar = _subscriberVariables[nSubVar];
                if (subVar != null)
                {
                    int nIndex = sourcePub.FindVariableWithObjID(subVar.ObjID);
                    if (nIndex == -1)
                    {
                        RemoveVariables(nSubVar, 1);
                        nNotFound++;
                    }
                }
            }
        }


        /// <summary>
        /// Reads the child elements of xmlNode into this subscriber. Number and bool settings
        /// change only when the text parses, so unparsable text keeps the current value. Variables
        /// are appended to the existing lists rather than replacing them. Element names not listed
        /// here go to unknownNodesHandler, so SaveToXml can write them back.
        /// </summary>
        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            foreach (XmlNode childNode in xmlNode.ChildNodes)
            {
                switch (childNode.Name)
                {
                    // These elements are read past without effect; IsPublisher is the marker that
                    // SaveToXml writes.
                    case "IsPublisher":
                    case "NoOfIntRegs":
                    case "ExpectionTime":
                        break;
                    case "Name":
                        Name = childNode.InnerText;
                        break;
                    case "ID":
                        ID = childNode.InnerText;
                        break;
                    case "MulticastBase":
                        MulticastBase = childNode.InnerText;
                        break;
                    case "MulticastGroup":
                        if (int.TryParse(childNode.InnerText, out int nMulticastGroup))
                        {
                            MulticastGroup = nMulticastGroup;
                        }

                        break;
                    case "Mode":
                        if (int.TryParse(childNode.InnerText, out int nMode))
                        {
                            Mode = nMode;
                        }

                        break;
                    case "Repeat":
                        if (int.TryParse(childNode.InnerText, out int nRepeat))
                        {
                            Repeat = nRepeat;
                        }

                        break;
                    case "CycleTime":
                        if (int.TryParse(childNode.InnerText, out int nCycleTime))
                        {
                            CycleTime = nCycleTime;
                        }

                        break;
                    case "Offset":
                        if (int.TryParse(childNode.InnerText, out int nOffset))
                        {
                            Offset = nOffset;
                        }

                        break;
                    case "Autorun":
                        if (bool.TryParse(childNode.InnerText, out bool bAutorun))
                        {
                            Autorun = bAutorun;
                        }

                        break;
                    case "Variables":
                    {
                        foreach (XmlNode varNode in childNode.ChildNodes)
                        {
                            // Only child elements named PSVariable become variables; any other
                            // child of Variables is ignored.
                            if (varNode.Name == "PSVariable")
                            {
                                SubscriberVariable subVar = new SubscriberVariable();
                                subVar.LoadFromXml(varNode, unknownNodesHandler);
                                _subscriberVariables.DoAdd(_ => subVar);
                            }
                        }

                        break;
                    }
                    case "DisabledStatusVariables":
                    {
                        foreach (XmlNode varNode in childNode.ChildNodes)
                        {
                            if (varNode.Name == "PSVariable")
                            {
                                SubscriberVariable subVar = new SubscriberVariable();
                                subVar.LoadFromXml(varNode, unknownNodesHandler);
                                _disabledStatusVariables.DoAdd(_ => subVar);
                            }
                        }

                        break;
                    }
                    case "NextObjID":
                        if (int.TryParse(childNode.InnerText, out int nNextObjID))
                        {
                            NextObjID = nNextObjID;
                        }

                        break;
                    case "PrjName":
                        PrjName = childNode.InnerText;
                        break;
                    case "ConfigName":
                        ConfigName = childNode.InnerText;
                        break;
                    case "GeneratedPubSub":
                        if (bool.TryParse(childNode.InnerText, out bool bGeneratedPubSub))
                        {
                            GeneratedPubSub = bGeneratedPubSub;
                        }

                        break;
                    case "UseStruct":
                        if (bool.TryParse(childNode.InnerText, out bool bUseStruct))
                        {
                            UseStruct = bUseStruct;
                        }

                        break;
                    case "UseArray":
                        if (bool.TryParse(childNode.InnerText, out bool bUseArray))
                        {
                            UseArray = bUseArray;
                        }

                        break;
                    default:
                        unknownNodesHandler.AddNode(this, childNode);
                        break;
                }
            }
        }


        /// <summary>
        /// Writes the settings and both lists as child elements of whatever element the caller has
        /// open, using the names LoadFromXml reads. WriteValue writes booleans as lowercase
        /// true/false, which bool.TryParse accepts on load.
        /// </summary>
        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            xmlTextWriter.WriteStartElement("IsPublisher");
            xmlTextWriter.WriteValue(false);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteElementString("Name", Name);
            xmlTextWriter.WriteElementString("ID", ID);
            // MulticastBase is left out when null or empty; on load the property then keeps
            // whatever value it already had.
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
            xmlTextWriter.WriteStartElement("Autorun");
            xmlTextWriter.WriteValue(Autorun);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("Variables");
            ObservableImmutableList<SubscriberVariable> subVarList = GetVariables();
            foreach (SubscriberVariable subVar in subVarList)
            {
                xmlTextWriter.WriteStartElement("PSVariable");
                subVar.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }

            xmlTextWriter.WriteEndElement();
            // The DisabledStatusVariables element is written only when that list has entries.
            if (GetDisabledStatusVariablesCount() > 0)
            {
                xmlTextWriter.WriteStartElement("DisabledStatusVariables");
                ObservableImmutableList<SubscriberVariable> disabledStatusVariables = GetDisabledStatusVariables();
                foreach (SubscriberVariable subVar in disabledStatusVariables)
                {
                    xmlTextWriter.WriteStartElement("PSVariable");
                    subVar.SaveToXml(xmlTextWriter, unknownNodesHandler);
                    xmlTextWriter.WriteEndElement();
                }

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

            // Unknown nodes collected during load are written last, after all known elements.
            unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }
    }
}
