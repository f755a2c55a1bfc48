/*
 * Hosts a WPF process data view inside a borderless Windows Forms window that can be embedded as a
 * child. An element mode picks which view model and view are built, and later refresh and leave
 * calls are forwarded to that view model. Alongside it, the publisher model keeps an ordered list
 * of publisher variables and a separate list of disabled status variables, and gives an object ID
 * to any variable that arrives without one. Both the publisher and its variables read and write
 * their settings as XML child elements, handing unrecognised elements to an unknown-nodes handler
 * on load and calling that handler again at the end of each save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using Solnolia.Controls.WPF;

namespace FenvoDor.ViewClasses.WPF
{
	namespace PublisherSubscriber
	{
		/// <summary>
		/// Form that carries a single ElementHost filling its client area. It is built once per
		/// element mode, and that mode decides which of the view model and view fields below are
		/// set. The fields that belong to the other modes stay null.
		/// </summary>
		public class Jx3WPFElementHost :
			System.Windows.Forms.Form
		{
			/// <summary>
			/// Shared by both the EIPA and PND modes. The two modes differ only in the settings
			/// object passed in and in which view field holds the matching view.
			/// </summary>
			private readonly Jx3ComXxxViewModel _jx3ComXxxViewModel;

			/// <summary>
			/// Set only in Jx3BnEth mode, so the calls that forward to it are reached only when
			/// _mode is that value.
			/// </summary>
			private readonly Jx3BnEthViewModel _jx3BnEthViewModel;
			private readonly Jx3BnEthProcessDataView _jx3BnEthProcessDataView;

			/// <summary>
			/// Only one of these two view fields is set, depending on the mode. Both are views of
			/// the same type and bind to _jx3ComXxxViewModel.
			/// </summary>
			private readonly Jx3ComXxxProcessDataView _jx3ComEipaProcessDataView;
			private readonly Jx3ComXxxProcessDataView _jx3ComPndProcessDataView;

			/// <summary>
			/// Stored after the switch in the constructor and read by the forwarding methods to
			/// find the view model that was created.
			/// </summary>
			private readonly ElementMode _mode;

			/// <summary>
			/// Passed unchanged to whichever view model the constructor creates.
			/// </summary>
			private readonly bool _bUseRegFloat;


			/// <summary>
			/// Required designer variable.
			/// </summary>
			private System.ComponentModel.IContainer components = null;

			/// <summary>
			/// Clean up any resources being used.
			/// </summary>
			/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
			protected override void Dispose(bool disposing)
			{
				// components is only non-null when the form owns designer components, so it is
				// checked before disposing. Base disposal runs in every case.
				if (disposing && components != null)
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}



			#region Windows Form Designer generated code

			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
				this.WPFElementHost = new System.Windows.Forms.Integration.ElementHost();
				this.SuspendLayout();
				// 
				// WPFElementHost
				// 
				this.WPFElementHost.Dock = System.Windows.Forms.DockStyle.Fill;
				this.WPFElementHost.Location = new System.Drawing.Point(0, 0);
				this.WPFElementHost.Name = "WPFElementHost";
				this.WPFElementHost.Size = new System.Drawing.Size(284, 262);
				this.WPFElementHost.TabIndex = 0;
				this.WPFElementHost.Text = "elementHost1";
				this.WPFElementHost.Child = null;
				// 
				// Jx3WPFElementHost
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(284, 262);
				this.ControlBox = false;
				this.Controls.Add(this.WPFElementHost);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = "Jx3WPFElementHost";
				this.Text = "Jx3WPFElementHost";
				this.ResumeLayout(false);

			}

			#endregion

			/// <summary>
			/// The container whose Child is set by the constructor to the view chosen for the mode.
			/// If the mode matches no case, Child stays null.
			/// </summary>
			private System.Windows.Forms.Integration.ElementHost WPFElementHost;

			/// <summary>
			/// InitializeComponent must run first, because the switch below assigns
			/// WPFElementHost.Child and the ElementHost only exists after that call.
			/// </summary>
			public Jx3WPFElementHost(ElementMode mode, PubSubCommunications pubSubCommunications,
				HardwareTree hwTree, HardwareConfiguration hwConfig, string strBusNodeId, XmlHardwareData xmlComXxxModuleData,
				int nCycleTimeMinValue, ActionCommand setProjectModifiedCommand, PubSubCommunication psc, PubSubCommunication psc2,
				bool bIsPublisher, bool bIsCtrlNode, IntPtr hwndMainFrame, bool bUseRegFloat)
			{
				InitializeComponent();

				// A non-top-level form can be placed inside another control or window rather than
				// shown as its own window.
				TopLevel = false;

				_bUseRegFloat = bUseRegFloat;

				// Looks up the hardware node whose BusNodeID matches the given ID exactly. If
				// there is none, bneth is null and the local function below returns false.
				var bneth = hwConfig.ArrHardwareNodes.FirstOrDefault(bn => string.Equals(bn.BusNodeID, strBusNodeId));
				// Passed to the view model as a method rather than as a value, so each call reads
				// VirtualSetup from the node at that moment. The node is still the one found once
				// here.
				bool StartAsVirtualSetup() => bneth != null && bneth.VirtualSetup;

				// Any mode not listed leaves both view models null and the host empty.
				// RefreshPubSubNameID and LeaveCurrentControl then do nothing for that mode.
				switch (mode)
				{
					case ElementMode.Jx3BnEth:
						// BnEth takes the virtual-setup callback, where the two COM modes take
						// nCycleTimeMinValue instead.
						_jx3BnEthViewModel = new Jx3BnEthViewModel(pubSubCommunications, 
							hwTree, hwConfig, strBusNodeId, xmlComXxxModuleData,
							Jx3ComSettings.Jx3BnEth, StartAsVirtualSetup, 
							setProjectModifiedCommand, hwndMainFrame, _bUseRegFloat);
						_jx3BnEthProcessDataView = new Jx3BnEthProcessDataView{
							DataContext = _jx3BnEthViewModel,
						};
						WPFElementHost.Child = _jx3BnEthProcessDataView;
						break;

					case ElementMode.Jx3ComEIPA:
						_jx3ComXxxViewModel = new Jx3ComXxxViewModel(pubSubCommunications,
							hwTree, hwConfig, strBusNodeId, xmlComXxxModuleData,
							Jx3ComSettings.Jx3ComEipa, nCycleTimeMinValue, 
							setProjectModifiedCommand, hwndMainFrame, _bUseRegFloat);
						_jx3ComEipaProcessDataView = new Jx3ComXxxProcessDataView
						{
							DataContext = _jx3ComXxxViewModel,
						};
						WPFElementHost.Child = _jx3ComEipaProcessDataView;
						break;

					case ElementMode.Jx3ComPND:
						_jx3ComXxxViewModel = new Jx3ComXxxViewModel(
							pubSubCommunications, hwTree, hwConfig, strBusNodeId, xmlComXxxModuleData,
							Jx3ComSettings.Jx3ComPnd, nCycleTimeMinValue,
							setProjectModifiedCommand, hwndMainFrame, _bUseRegFloat);
						_jx3ComPndProcessDataView = new Jx3ComXxxProcessDataView
						{
							DataContext = _jx3ComXxxViewModel,
						};
						WPFElementHost.Child = _jx3ComPndProcessDataView;
						break;
				}

				_mode = mode;
				
				// Base size in device-independent units, scaled by the applied DPI factor and
				// truncated to whole pixels. For example, a factor of 1.5 gives 1650 by 1050.
				var port = new System.Windows.Size(1100, 700);
				double dDpi = RegistryHelper.GetAppliedDpiFactor();
				port.Width *= dDpi;
				port.Height *= dDpi;
				this.Size = new System.Drawing.Size((int)port.Width, (int)port.Height);
			}

			public void FormIsClosing()
			{
			}

			/// <summary>
			/// Forwards to the view model built for _mode. EIPA and PND both reach the shared COM
			/// view model.
			/// </summary>
			public void RefreshPubSubNameID()
			{
				switch (_mode)
				{
					case ElementMode.Jx3BnEth:
						_jx3BnEthViewModel.RefreshPubSubNameID();
						break;
					case ElementMode.Jx3ComEIPA:
						_jx3ComXxxViewModel.RefreshPubSubNameID();
						break;
					case ElementMode.Jx3ComPND:
						_jx3ComXxxViewModel.RefreshPubSubNameID();
						break;
				}
			}

			/// <summary>
			/// Uses the same mode dispatch as RefreshPubSubNameID. Modes without a case do nothing.
			/// </summary>
			public void LeaveCurrentControl()
			{
				switch (_mode)
				{
					case ElementMode.Jx3BnEth:
						_jx3BnEthViewModel.LeaveCurrentControl();
						break;
					case ElementMode.Jx3ComEIPA:
						_jx3ComXxxViewModel.LeaveCurrentControl();
						break;
					case ElementMode.Jx3ComPND:
						_jx3ComXxxViewModel.LeaveCurrentControl();
						break;
				}
			}
		}

    /// <summary>
    /// Publisher configuration. It keeps its active variables in order, separate from the status
    /// variables that were switched off, and gives object IDs from NextObjID to variables whose
    /// ObjID is -1.
    /// </summary>
    public class Publisher : PubSubBase
    {
        /// <summary>
        /// Order matters here: index-based methods such as InsertVariables, RemoveVariables and
        /// RemoveVariablesAfter work on this list's positions.
        /// </summary>
        private readonly ObservableImmutableList<PublisherVariable> _publisherVariables;

        /// <summary>
		/// Hold status variables which are NOT registered in the processimage. For this variables
		/// no SPS variables need to be generated.
		/// </summary>
		private readonly ObservableImmutableList<PublisherVariable> _disabledStatusVariables;

        public Publisher()
        {
            _publisherVariables = new ObservableImmutableList<PublisherVariable>();
            _disabledStatusVariables = new ObservableImmutableList<PublisherVariable>();
        }

        /// <summary>
        /// Builds new lists from the source's variables and copies its settings. NextObjID is not
        /// copied but recomputed from the variables that were taken over.
        /// </summary>
        public Publisher(Publisher srcPub)
        {
            _publisherVariables = new ObservableImmutableList<PublisherVariable>(srcPub.GetVariables());
            _disabledStatusVariables = new ObservableImmutableList<PublisherVariable>(srcPub.GetDisabledStatusVariables());

            // Copy the publisher
            Name = srcPub.Name;
            ID = srcPub.ID;
            MulticastBase = srcPub.MulticastBase;
            MulticastGroup = srcPub.MulticastGroup;
            Mode = srcPub.Mode;
            Repeat = srcPub.Repeat;
            CycleTime = srcPub.CycleTime;
            Offset = srcPub.Offset;
            Autorun = srcPub.Autorun;
            PrjName = srcPub.PrjName;
            ConfigName = srcPub.ConfigName;
            GeneratedPubSub = srcPub.GeneratedPubSub;
            UniquePubSubID = srcPub.UniquePubSubID;
            ContainsStatusData = srcPub.ContainsStatusData;
            StatusDataCount = srcPub.StatusDataCount;
            UseStruct = srcPub.UseStruct;
            UseArray = srcPub.UseArray;
            HostID = srcPub.HostID;


            // Run after the variables are in place, so the next ID follows the highest ObjID among
            // them.
            ResetNextObjID();
        }

        /// <summary>
        /// Finds the highest ObjID and sets NextObjID one above it. The where clause reads the
        /// running maximum as the loop goes, so for ObjIDs 3, 1, 5 it keeps 3, skips 1, keeps 5,
        /// and sets NextObjID to 6. If the list is empty or every ObjID is -1, NextObjID is left
        /// unchanged.
        /// </summary>
        public void ResetNextObjID()
        {
            int nNewNextObjID = -1;
            foreach (PublisherVariable pubVar in from pubVar in _publisherVariables where nNewNextObjID < pubVar.ObjID select pubVar)
            {
                nNewNextObjID = pubVar.ObjID;
            }
            if (nNewNextObjID > -1)
            {
                NextObjID = nNewNextObjID + 1;
            }
        }

        public override void AddVariable(PublisherVariable pubVar)
        {
            // -1 marks a variable that has no ID yet, for example one made by a PublisherVariable
            // constructor. A variable that already has an ID keeps it.
            if (pubVar.ObjID == -1)
            {
                pubVar.ObjID = UseNextObjID();
            }
            _publisherVariables.DoAdd(_ => pubVar);
        }

        public override void InsertVariable(int nIndex, PublisherVariable pubVar)
        {
            if (pubVar.ObjID == -1)
            {
                pubVar.ObjID = UseNextObjID();
            }
            _publisherVariables.DoInsert(_ => new KeyValuePair<int, PublisherVariable>(nIndex, pubVar));
        }

        /// <summary>
        /// A publisher holds only publisher variables, so every subscriber-variable overload
        /// refuses the call.
        /// </summary>
        public override void AddVariable(SubscriberVariable subVar)
        {
            throw new NotSupportedException();
        }

        public override void InsertVariable(int nIndex, SubscriberVariable subVar)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Appends to the caller's list without clearing it first.
        /// </summary>
        public override void FillVariables(List<PublisherVariable> pubVars)
        {
            pubVars.AddRange(_publisherVariables);
        }

        public override void FillVariables(List<SubscriberVariable> subVars)
        {
            throw new NotSupportedException();
        }

        public override void InsertVariables(int nIndex, List<PublisherVariable> pubVars)
        {
            // Gives IDs before the variables enter the list, in list order, so unassigned
            // variables get consecutive IDs.
            foreach (PublisherVariable psVar in pubVars.Where(psVar => psVar.ObjID == -1))
            {
                psVar.ObjID = UseNextObjID();
            }
            // An index of -1 means append at the end. Any other index inserts the whole batch at
            // that position.
            if (nIndex == -1)
            {
                _publisherVariables.DoAddRange(_ => pubVars);
            }
            else
            {
                _publisherVariables.DoOperation(currentItems => currentItems.InsertRange(nIndex, pubVars));
            }
        }

        public override void InsertVariables(int nIndex, List<SubscriberVariable> subVars)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Lowest address among the variables, or 0 when there are none.
        /// </summary>
        public int GetStartRegister()
        {
            if (_publisherVariables.Count <= 0)
                return 0;
            return _publisherVariables.Min(v => v.Address);
        }

        /// <summary>
        /// Renumbers addresses one apart in ascending order of the old addresses, starting at the
        /// given one. The variables keep their order in the list. For example, old addresses 10, 4,
        /// 7 with address 20 become 22, 20, 21.
        /// </summary>
        public void SetStartRegister(int address)
        {
            if (_publisherVariables.Count == 0)
                return;
            // Sorting a separate list leaves _publisherVariables in its order. The Address setter
            // then changes the variable objects themselves.
            var pubVars = _publisherVariables.OrderBy(v => v.Address).ToList();
            var i = 0;
            foreach (var v in pubVars)
            {
                v.Address = address + i++;
            }
        }

        public void AddVariables(List<PublisherVariable> pubVars)
        {
            foreach (PublisherVariable psVar in pubVars.Where(psVar => psVar.ObjID == -1))
            {
                psVar.ObjID = UseNextObjID();
            }
            _publisherVariables.DoAddRange(_ => pubVars);
        }

        /// <summary>
        /// Keeps rows 0 to nRowIndex and drops the rest. With 5 variables and nRowIndex 2, nCount
        /// is 2 and rows 3 and 4 are removed. If nRowIndex is at or past the last row, nothing
        /// happens.
        /// </summary>
        public void RemoveVariablesAfter(int nRowIndex)
        {
            if (nRowIndex < _publisherVariables.Count - 1)
            {
                int nCount = _publisherVariables.Count - nRowIndex - 1;
                _publisherVariables.DoOperation(currentItems => currentItems.RemoveRange(nRowIndex + 1, nCount));
            }
        }

        public int GetVariablesCount()
        {
            return _publisherVariables.Count;
        }

        public PublisherVariable GetVariableAt(int nIndex)
        {
            return _publisherVariables[nIndex];
        }

        /// <summary>
        /// Returns the first variable with that ID, or null if none has it.
        /// </summary>
        public PublisherVariable GetVariableWithObjID(int nObjID)
        {
            return _publisherVariables.FirstOrDefault(pubVar => pubVar.ObjID == nObjID);
        }

        /// <summary>
        /// Returns the live list rather than a copy, so changes made through it affect this
        /// publisher.
        /// </summary>
        public ObservableImmutableList<PublisherVariable> GetVariables()
        {
            return _publisherVariables;
        }

        public void AddDisabledStatusVariable(PublisherVariable statusVariable)
        {
            _disabledStatusVariables.DoAdd(_ => statusVariable);
        }

        public void RemoveDisabledStatusVariable(PublisherVariable statusVariable)
        {
            // ReSharper disable once InvokeAsExtensionMethod
            _disabledStatusVariables.Remove(statusVariable);
        }

        public ObservableImmutableList<PublisherVariable> GetDisabledStatusVariables()
        {
            return _disabledStatusVariables;
        }

        public void ClearDisabledStatusVariables()
        {
            // ReSharper disable once InvokeAsExtensionMethod
            _disabledStatusVariables.Clear();
        }

        /// <summary>
        /// A status variable counts as disabled when a disabled entry has the same name and
        /// address. The object itself is not compared.
        /// </summary>
        public bool IsDisabledStatusVariable(string strName, int nAddress)
        {
            foreach (PublisherVariable psVar in _disabledStatusVariables.Where(
                psVar => psVar.Name == strName && psVar.Address == nAddress))
            {
                return true;
            }

            return false;
        }

        // remove the status variables that have been deactivated (means moved to disabled status var group)
        public void RemoveInactiveStatusVariables(List<PublisherVariable> listPublisherVariables)
        {
            // Walks backwards, so removing an entry does not shift the indices of entries not yet
            // visited.
            for (int i = listPublisherVariables.Count - 1; i >= 0; i--)
            {
                PublisherVariable psVar = listPublisherVariables[i];
                if (IsDisabledStatusVariable(psVar.Name, psVar.Address))
                {
                    listPublisherVariables.RemoveAt(i);
                }
            }
        }

        public int GetDisabledStatusVariablesCount()
        {
            return _disabledStatusVariables.Count;
        }

        /// <summary>
        /// Returns the index of the first variable with that ID, or -1 if there is none.
        /// </summary>
        public override int FindVariableWithObjID(int nObjID)
        {
            int nFoundIndex = -1;
            for (int n = 0; n < _publisherVariables.Count; n++)
            {
                if (_publisherVariables[n].ObjID == nObjID)
                {
                    nFoundIndex = n;
                    break;
                }
            }

            return nFoundIndex;
        }

        public override void RemoveVariables(int nRowIndex, int nRowCount)
        {
            _publisherVariables.DoOperation(currentItems => currentItems.RemoveRange(nRowIndex, nRowCount));
        }

        public override void RemoveVariableAt(int nRowIndex)
        {
            _publisherVariables.DoRemoveAt(_ => nRowIndex);
        }

        /// <summary>
        /// Reads the children of a publisher element. Values that fail to parse leave the property
        /// unchanged. Loaded variables are appended to the lists already held, and NextObjID is
        /// taken from the XML rather than recomputed.
        /// </summary>
        public void LoadFromXml(System.Xml.XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            foreach (System.Xml.XmlNode xmlPubNode in xmlNode.ChildNodes)
            {
                switch (xmlPubNode.Name)
                {
                    // These tags are recognised but not used, so they are not passed to the
                    // unknown-nodes handler. ExpectionTime and NoOfIntRegs below are handled the
                    // same way.
                    case "IsPublisher":
                        break;
                    case "Name":
                        Name = xmlPubNode.InnerText;
                        break;
                    case "ID":
                        ID = xmlPubNode.InnerText;
                        break;
                    case "MulticastBase":
                        MulticastBase = xmlPubNode.InnerText;
                        break;
                    case "MulticastGroup":
                        if (int.TryParse(xmlPubNode.InnerText, out int nMulticastGroup))
                            MulticastGroup = nMulticastGroup;
                        break;
                    case "Mode":
                        if (int.TryParse(xmlPubNode.InnerText, out int nMode))
                            Mode = nMode;
                        break;
                    case "Repeat":
                        if (int.TryParse(xmlPubNode.InnerText, out int nRepeat))
                            Repeat = nRepeat;
                        break;
                    case "CycleTime":
                        if (int.TryParse(xmlPubNode.InnerText, out int nCycleTime))
                            CycleTime = nCycleTime;
                        break;
                    case "Offset":
                        if (int.TryParse(xmlPubNode.InnerText, out int nOffset))
                            Offset = nOffset;
                        break;
                    case "ExpectionTime":
                        break;
                    case "NoOfIntRegs":
                        break;
                    case "Autorun":
                        if (bool.TryParse(xmlPubNode.InnerText, out bool bAutorun))
                            Autorun = bAutorun;
                        break;
                    case "Variables":
                        foreach (System.Xml.XmlNode xmlPubVarNode in xmlPubNode.ChildNodes)
                        {
                            if (xmlPubVarNode.Name == "PSVariable")
                            {
                                PublisherVariable pubVar = new PublisherVariable();
                                pubVar.LoadFromXml(xmlPubVarNode, unknownNodesHandler);
                                _publisherVariables.DoAdd(currentItem => pubVar);
                            }
                        }

                        break;
                    case "DisabledStatusVariables":
                        foreach (System.Xml.XmlNode xmlPubVarNode in xmlPubNode.ChildNodes)
                        {
                            if (xmlPubVarNode.Name == "PSVariable")
                            {
                                PublisherVariable pubVar = new PublisherVariable();
                                pubVar.LoadFromXml(xmlPubVarNode, unknownNodesHandler);
                                _disabledStatusVariables.DoAdd(currentItem => pubVar);
                            }
                        }

                        break;
                    case "NextObjID":
                    {
                        if (int.TryParse(xmlPubNode.InnerText, out int nNextObjID))
                            NextObjID = nNextObjID;
                    }
                        break;
                    case "PrjName":
                        PrjName = xmlPubNode.InnerText;
                        break;
                    case "ConfigName":
                        ConfigName = xmlPubNode.InnerText;
                        break;
                    case "GeneratedPubSub":
                        if (bool.TryParse(xmlPubNode.InnerText, out bool bGeneratedPubSub))
                            GeneratedPubSub = bGeneratedPubSub;
                        break;
                    case "UseStruct":
                        if (bool.TryParse(xmlPubNode.InnerText, out bool bUseStruct))
                            UseStruct = bUseStruct;
                        break;
                    case "UseArray":
                        if (bool.TryParse(xmlPubNode.InnerText, out bool bUseArray))
                            UseArray = bUseArray;
                        break;

                    // Elements with no case here are kept by the handler against this publisher,
                    // so the matching call at the end of SaveToXml can refer to them.
                    default:
                        unknownNodesHandler.AddNode(this, xmlPubNode);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes only child elements. The enclosing publisher element is left to the caller.
        /// UniquePubSubID, ContainsStatusData, StatusDataCount and HostID are copied by the copy
        /// constructor but are not written here.
        /// </summary>
        public void SaveToXml(System.Xml.XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            // Always written as true and skipped again by LoadFromXml.
            xmlTextWriter.WriteStartElement("IsPublisher");
            xmlTextWriter.WriteValue(true);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteElementString("Name", Name);
            xmlTextWriter.WriteElementString("ID", ID);
			// Left out when empty. On load, a missing element leaves MulticastBase at its current
			// value.
			if(!string.IsNullOrEmpty(MulticastBase))
				xmlTextWriter.WriteElementString("MulticastBase", MulticastBase);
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
            foreach (PublisherVariable pubVar in GetVariables())
            {
                xmlTextWriter.WriteStartElement("PSVariable");
                pubVar.SaveToXml(xmlTextWriter, unknownNodesHandler);
                xmlTextWriter.WriteEndElement();
            }
            xmlTextWriter.WriteEndElement();

            // The group element is written only when there is at least one disabled status
            // variable. LoadFromXml accepts its absence.
            if (GetDisabledStatusVariablesCount() > 0)
            {
                xmlTextWriter.WriteStartElement("DisabledStatusVariables");
                foreach (PublisherVariable pubVar in GetDisabledStatusVariables())
                {
                    xmlTextWriter.WriteStartElement("PSVariable");
                    pubVar.SaveToXml(xmlTextWriter, unknownNodesHandler);
                    xmlTextWriter.WriteEndElement();
                }
                xmlTextWriter.WriteEndElement();
            }


            // Saved explicitly, so after a reload, IDs of removed variables are not given out
            // again even if they were the highest.
            xmlTextWriter.WriteStartElement("NextObjID");
            xmlTextWriter.WriteValue(NextObjID);
            xmlTextWriter.WriteEndElement();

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

			// Called last, so elements handed over on load follow the known ones.
			unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }
    }

    /// <summary>
    /// ObjID -1 means the variable has not yet been given an ID by a publisher.
    /// </summary>
    public class PublisherVariable : VariableBase
    {
        public PublisherVariable()
        {
            ObjID = -1;
        }
        /// <summary>
        /// Copies everything except the ID, so a copied variable is given a new ID when it is added
        /// to a publisher.
        /// </summary>
        public PublisherVariable(PublisherVariable srcPubVar)
        {
            Name = srcPubVar.Name;
            DataType = srcPubVar.DataType;
            Address = srcPubVar.Address;
            GenerateVariable = srcPubVar.GenerateVariable;
            ObjID = -1; // an ObsID has to be assigned by the receiving publisher or the subscriber
            RowIndex = srcPubVar.RowIndex;
            Format = srcPubVar.Format;
        }

        #region save and load configuration

        /// <summary>
        /// Reads the children of a PSVariable element. Active and Value are recognised and ignored.
        /// Unparsable Address, GenerateVariable or ObjID values leave the current value unchanged.
        /// </summary>
        public void LoadFromXml(System.Xml.XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            foreach (System.Xml.XmlNode xmlPubVarSubNode in xmlNode.ChildNodes)
            {
                switch (xmlPubVarSubNode.Name)
                {
                    case "Name":
                        Name = xmlPubVarSubNode.InnerText;
                        break;
                    case "DataType":
                        DataType = xmlPubVarSubNode.InnerText;
                        break;
                    case "Address":
                        if (int.TryParse(xmlPubVarSubNode.InnerText, out int nAddress))
                            Address = nAddress;
                        break;
                    case "GenerateVariable":
                        if (bool.TryParse(xmlPubVarSubNode.InnerText, out bool bGenerateVariable))
                            GenerateVariable = bGenerateVariable;
                        break;
                    case "Format":
                        Format = xmlPubVarSubNode.InnerText;
                        break;
                    case "ObjID":
                        if (int.TryParse(xmlPubVarSubNode.InnerText, out int nObjID))
                            ObjID = nObjID;
                        break;
                    case "Active":
                        break;
                    case "Value":
                        break;

                    // Anything else is kept by the handler against this variable and handed back
                    // by the call at the end of SaveToXml.
                    default:
                        unknownNodesHandler.AddNode(this, xmlPubVarSubNode);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the fields LoadFromXml reads, inside the PSVariable element that the caller
        /// opens. Format is left out when it is null or empty.
        /// </summary>
        public void SaveToXml(System.Xml.XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            xmlTextWriter.WriteElementString("Name", Name);
            xmlTextWriter.WriteElementString("DataType", DataType);
            xmlTextWriter.WriteStartElement("Address");
            xmlTextWriter.WriteValue(Address);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("GenerateVariable");
            xmlTextWriter.WriteValue(GenerateVariable);
            xmlTextWriter.WriteEndElement();
            if (!string.IsNullOrEmpty(Format))
                xmlTextWriter.WriteElementString("Format", Format);
            xmlTextWriter.WriteStartElement("ObjID");
            xmlTextWriter.WriteValue(ObjID);
            xmlTextWriter.WriteEndElement();

			unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }

        #endregion



    }
	}
}
