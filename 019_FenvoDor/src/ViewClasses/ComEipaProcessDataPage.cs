/*
 * Shows and edits how registers are paired between the hardware node _hwNode and the node at index
 * 0 of the configuration, which the code treats as the controller. The constructor calls
 * CheckData, which matches each PubSub entry of _hwNode to the controller entry of opposite
 * direction with the same ID, keeps the eight matched objects in fields and registers a change
 * callback on them. FillData then shows register and index ranges in four node-side blocks (1–4)
 * and four controller-side boxes (5–8). Edits to boxes 5–8 are recalculated on LostFocus,
 * ButtonCreateDataOnClick rebuilds all eight variable lists from the boxes, and FormIsClosing
 * removes the callback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using FenvoDor.Properties;
using Solnolia.Controls.Annotations;
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;

namespace FenvoDor.ViewClasses
{
	public partial class ComEipaProcessDataPage : Form
	{
		#region Members

		/// <summary>
		/// Used only to read the project path and name when ButtonCreateDataOnClick marks the
		/// project modified.
		/// </summary>
		private readonly HardwareManagerMDIView		_mdiView;
		/// <summary>
		/// Its HWMClient supplies the XML controller data (start registers and name formats) and
		/// the call that marks the project modified.
		/// </summary>
		private readonly HardwareManagerMDIClient	    _hwmdiClient;
		/// <summary>
		/// The node whose PubSub list is shown; its publishers feed blocks 3 and 4 and its
		/// subscribers feed blocks 1 and 2.
		/// </summary>
		private readonly HardwareNode				   _hwNode;
		/// <summary>
		/// Only ArrHardwareNodes[0] is read; its PubSub entries are matched by ID against those of
		/// _hwNode.
		/// </summary>
		private readonly HardwareConfiguration	   _hwConfig;

		/// <summary>
		/// Set by every TextChanged of boxes 5–8 and cleared at the end of the LostFocus handlers,
		/// so leaving a box without typing triggers no recalculation.
		/// </summary>
		private bool                                 _bModified;
		private bool                          _bModificationHint;

		// eine Controller Config ist nur Kompatible, d.h. die Euipaprozessdaten zum Euipacontroller
		// repsektive Ethernetadapter, wenn der Master ein Controller ist und der
		// Teilnehmer mit der eingestellten ID ein Ethernetadapter ist und auf beiden Seiten die publisher-subscriber Variablen gleich sind und 
		// die CycleTime aller publisher-subscriber Variable untereinander übereinstimmen
		private PublisherSubscriber			   _pubComEipa1;
		private PublisherSubscriber			   _pubComEipa2;
		/// <summary>
		/// The controller subscribers whose ID equals that of _pubComEipa1 and _pubComEipa2;
		/// CheckData leaves the page disabled if either cannot be found.
		/// </summary>
		private PublisherSubscriber			   _subCtrl1;
		private PublisherSubscriber			   _subCtrl2;
		/// <summary>
		/// The controller publishers whose ID equals that of _subComEipa1 and _subComEipa2; so
		/// _subComEipa1 with _pubCtrl1 and _pubComEipa1 with _subCtrl1 each form one connection.
		/// </summary>
		private PublisherSubscriber			   _pubCtrl1;
		private PublisherSubscriber			   _pubCtrl2;
		/// <summary>
		/// The numbers 1 and 2 follow the order of appearance among _hwNode's subscribers, not the
		/// ID values.
		/// </summary>
		private PublisherSubscriber			   _subComEipa1;
		private PublisherSubscriber			   _subComEipa2;

		/// <summary>
		/// Kept in a field so that RemoveChengedPubSubDelegates can unregister the same delegate
		/// instance; it stays null unless CheckData succeeds, which FormIsClosing uses as its test.
		/// </summary>
		private	PublisherSubscriber.ChangedPubSubDelegate _changedPubSubMethod;

		/// <summary>
		/// True only between unregistering and re-registering the callback inside
		/// ButtonCreateDataOnClick.
		/// </summary>
		private bool                                _bCreateDataInProgress;  // um Benachrichtigung zu unterdrücken, dass sich die PublisherSubscriber Daten geändert haben
		#endregion

		#region instance construction
		/// <summary>
		/// Takes the MDI view and client, the node to show and the whole configuration; the
		/// controls exist after InitializeComponent, so the failure path below can already change
		/// them.
		/// </summary>
		public ComEipaProcessDataPage( HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareNode hwNode, HardwareConfiguration hwConfig )
		{
		    InitializeComponent();

			_mdiView = mdiView;
			_hwmdiClient = hwmdiClient;
			_hwNode = hwNode;
			_hwConfig = hwConfig;

			// Besides validating, a successful CheckData fills the eight pub/sub fields and
			// registers the change callback; every later method relies on those fields being set.
			bool bCheckData = CheckData();
			if ( !bCheckData )
			{
			    // On an incompatible configuration every editable input is disabled, so no handler
			    // or button can write into lists that CheckData has not fully matched; the
			    // read-only boxes keep their designer values.
			    textBoxCycleTime.Enabled = false;

                textBoxStartRegister5.Enabled = false;
                textBoxNoOfRegisters5.Enabled = false;
                textBoxStartRegister6.Enabled = false;
                textBoxNoOfRegisters6.Enabled = false;

                textBoxStartRegister7.Enabled = false;
                textBoxNoOfRegisters7.Enabled = false;
                textBoxStartRegister8.Enabled = false;
                textBoxNoOfRegisters8.Enabled = false;

                buttonCreateData.Enabled = false;

			    labelJX3ComEipa.ForeColor = Color.Red;
				// The warning text is appended to the existing header, so the label gets wider and
				// is re-centred below.
				labelJX3ComEipa.Text = labelJX3ComEipa.Text + " " + Resources.PubSubConfigNotCompatible; 

				if (labelJX3ComEipa.Parent != null)
				{
					// The label is re-centred only when it sits in a panel, because the width
					// comes from its parent.
					AdjustLabelInPanel(labelJX3ComEipa);
				}
			}
			else
			{
				// FillData runs before the handlers are attached; its Text assignments raise
				// TextChanged, and wiring afterwards keeps _bModified false and the hint at
				// "unchanged" after loading.
				FillData();
			
				// Only the controller-side boxes 5–8 and the cycle time are editable in the
				// designer, so only boxes 5–8 get handlers: TextChanged marks the edit and
				// LostFocus recalculates dependent boxes.
				textBoxStartRegister5.TextChanged	+= TextBoxOnTextChanged;
				textBoxStartRegister5.LostFocus		+= StartRegisterChanged;
				textBoxNoOfRegisters5.TextChanged	+= TextBoxOnTextChanged;
				textBoxNoOfRegisters5.LostFocus	+= NoOfRegsChanged;

				textBoxStartRegister6.TextChanged	+= TextBoxOnTextChanged;
				textBoxStartRegister6.LostFocus		+= StartRegisterChanged;
				textBoxNoOfRegisters6.TextChanged	+= TextBoxOnTextChanged;
				textBoxNoOfRegisters6.LostFocus	+= NoOfRegsChanged;

				textBoxStartRegister7.TextChanged	+= TextBoxOnTextChanged;
				textBoxStartRegister7.LostFocus		+= StartRegisterChanged;
				textBoxNoOfRegisters7.TextChanged	+= TextBoxOnTextChanged;
				textBoxNoOfRegisters7.LostFocus	+= NoOfRegsChanged;

				textBoxStartRegister8.TextChanged	+= TextBoxOnTextChanged;
				textBoxStartRegister8.LostFocus		+= StartRegisterChanged;
				textBoxNoOfRegisters8.TextChanged	+= TextBoxOnTextChanged;
				textBoxNoOfRegisters8.LostFocus	+= NoOfRegsChanged;

				// The button is wired only here, so with an incompatible configuration it stays
				// disabled and unconnected.
				buttonCreateData.Click				+= ButtonCreateDataOnClick;

				// The hint starts as unchanged and turns red on the first typed character via
				// TextBoxOnTextChanged.
				labelModificationHint.Text = Resources.DataUnchanged;
				labelModificationHint.ForeColor = SystemColors.ControlText;
			}
		}
		#endregion

		#region methods
		/// <summary>
		/// Runs when a count box 5–8 loses focus; clamps the typed count, recomputes that box's
		/// last register and copies the count into the paired node-side block, shifting the
		/// following block where one exists.
		/// </summary>
		private void NoOfRegsChanged(object sender, EventArgs e)
		{
			// Without a TextChanged since the last recalculation there is nothing new to process.
			if (_bModified)
			{
				var tb = sender as TextBox;
				if (tb != null)
				{
					int nValue = GetTextBoxValue(tb);
					// Clamps the count to 0..64: "100" becomes 64, and "-3", empty or non-numeric
					// text becomes 0. Writing Text raises TextChanged again, which sets
					// _bModified, but it is cleared at the end.
					if (nValue <= 0)
					{
						nValue = 0;
						tb.Text = nValue.ToString( CultureInfo.InvariantCulture );
					}
					else if (nValue > 64)
					{
						nValue = 64;
						tb.Text = nValue.ToString( CultureInfo.InvariantCulture );
					}
					// Dispatches on the control Name set in the designer, so renaming one of these
					// boxes silently disables its recalculation.
					switch (tb.Name)
					{
						// Box 5 drives block 1. Example: start 100, count 10 gives LastRegister5
						// 109; with StartRegister1 2000 block 1 becomes count 10, last 2009, and
						// with StartIndex1 0 the indices run 0..9.
						case "textBoxNoOfRegisters5":
						{
							// LastRegister5
							int nStRegister5 = GetTextBoxValue(textBoxStartRegister5);
							if (nValue > 0)
							{
								int nLastRegister5 = nStRegister5 + nValue - 1;
								textBoxLastRegister5.Text = nLastRegister5.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastRegister5.Text = string.Empty;
							}

							// NoOfRegisters1
							// LastRegister1
							int nStRegister1 = GetTextBoxValue(textBoxStartRegister1);
							// Copies the text after clamping, so block 1 shows the same count that
							// box 5 now holds.
							textBoxNoOfRegisters1.Text = textBoxNoOfRegisters5.Text;
							int nLastRegister1 = nStRegister1;
							if (nValue > 0)
							{
								nLastRegister1 = nStRegister1 + nValue - 1;
								textBoxLastRegister1.Text = nLastRegister1.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastRegister1.Text = string.Empty;
							}
							// NoOfIndices1
							// LastIndex1
							int nStIndex1 = GetTextBoxValue(textBoxStartIndex1);
							// Indices use the same count as registers, so each register of block 1
							// has one index.
							textBoxNoOfIndices1.Text = textBoxNoOfRegisters5.Text;
							int nLastIndex1 = nStIndex1;
							if (nValue > 0)
							{
								nLastIndex1 = nStIndex1 + nValue - 1;
								textBoxLastIndex1.Text = nLastIndex1.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastIndex1.Text = string.Empty;
							}

							// StartRegister2
							int nStRegister2 = nLastRegister1 + 1;
							// Block 2 starts right after block 1: in the example 2010. With a
							// count of 0 nLastRegister1 stays at the start, so block 2 begins one
							// above block 1's start.
							textBoxStartRegister2.Text = nStRegister2.ToString( CultureInfo.InvariantCulture );
							// NoOfRegisters2
							// LastRegister2
							int nNoOfRegister2 = GetTextBoxValue(textBoxNoOfRegisters2);
							// Block 2 keeps its own count and only moves; its last register is
							// recomputed from the new start.
							if (nNoOfRegister2 > 0)
							{
								int nLastRegister2 = nStRegister2 + nNoOfRegister2 - 1;
								textBoxLastRegister2.Text = nLastRegister2.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastRegister2.Text = string.Empty;
							}

							// StartIndex2
							int nStIndex2 = nLastIndex1 + 1;
							// Index block 2 follows index block 1 the same way, so in the example
							// StartIndex2 becomes 10.
							textBoxStartIndex2.Text = nStIndex2.ToString( CultureInfo.InvariantCulture );
							// NoOfIndices2
							// LastIndex2
							int nNoOfIndex2 = GetTextBoxValue(textBoxNoOfIndices2);
							if (nNoOfIndex2 > 0)
							{
								int nLastIndex2 = nStIndex2 + nNoOfIndex2 - 1;
								textBoxLastIndex2.Text = nLastIndex2.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastIndex2.Text = string.Empty;
							}
						} break;
						// Box 6 drives block 2; nothing follows block 2, so only its count and
						// last values change. Example: StartRegister2 2010, count 5 gives
						// LastRegister2 2014, and StartIndex2 10 gives LastIndex2 14.
						case "textBoxNoOfRegisters6":
						{
							// LastRegister6
							int nStRegister6 = GetTextBoxValue(textBoxStartRegister6);
							if (nValue > 0)
							{
								int nLastRegister6 = nStRegister6 + nValue - 1;
								textBoxLastRegister6.Text = nLastRegister6.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastRegister6.Text = string.Empty;
							}

							// NoOfRegisters2
							// LastRegister2
							int nStRegister2 = GetTextBoxValue(textBoxStartRegister2);
							textBoxNoOfRegisters2.Text = textBoxNoOfRegisters6.Text;
							if (nValue > 0)
							{
								int nLastRegister2 = nStRegister2 + nValue - 1;
								textBoxLastRegister2.Text = nLastRegister2.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastRegister2.Text = string.Empty;
							}
							// NoOfIndices2
							// LastIndex2
							int nStIndex2 = GetTextBoxValue(textBoxStartIndex2);
							textBoxNoOfIndices2.Text = textBoxNoOfRegisters6.Text;
							if (nValue > 0)
							{
								int nLastIndex2 = nStIndex2 + nValue - 1;
								textBoxLastIndex2.Text = nLastIndex2.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastIndex2.Text = string.Empty;
							}
						} break;
						// Same pattern as box 5 for the other direction: box 7 sets the count of
						// block 3 and shifts block 4 to start right after it.
						case "textBoxNoOfRegisters7":
						{
							// LastRegister7
							int nStRegister7 = GetTextBoxValue(textBoxStartRegister7);
							if (nValue > 0)
							{
								int nLastRegister7 = nStRegister7 + nValue - 1;
								textBoxLastRegister7.Text = nLastRegister7.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastRegister7.Text = string.Empty;
							}

							// NoOfRegisters3
							// LastRegister3
							int nStRegister3 = GetTextBoxValue(textBoxStartRegister3);
							textBoxNoOfRegisters3.Text = textBoxNoOfRegisters7.Text;
							int nLastRegister3 = nStRegister3;
							if (nValue > 0)
							{
								nLastRegister3 = nStRegister3 + nValue - 1;
								textBoxLastRegister3.Text = nLastRegister3.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastRegister3.Text = string.Empty;
							}
							// NoOfIndices3
							// LastIndex3
							int nStIndex3 = GetTextBoxValue(textBoxStartIndex3);
							textBoxNoOfIndices3.Text = textBoxNoOfRegisters7.Text;
							int nLastIndex3 = nStIndex3;
							if (nValue > 0)
							{
								nLastIndex3 = nStIndex3 + nValue - 1;
								textBoxLastIndex3.Text = nLastIndex3.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastIndex3.Text = string.Empty;
							}

							// textBoxStartRegister4
							int nStRegister4 = nLastRegister3 + 1;
							// Example: block 3 starting at 1000 with count 4 ends at 1003, so
							// block 4 now starts at 1004.
							textBoxStartRegister4.Text = nStRegister4.ToString( CultureInfo.InvariantCulture );
							// NoOfRegisters4
							// LastRegister4
							int nNoOfRegister4 = GetTextBoxValue(textBoxNoOfRegisters4);
							if (nNoOfRegister4 > 0)
							{
								int nLastRegister4 = nStRegister4 + nNoOfRegister4 - 1;
								textBoxLastRegister4.Text = nLastRegister4.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastRegister4.Text = string.Empty;
							}

							// StartIndex4
							int nStIndex4 = nLastIndex3 + 1;
							textBoxStartIndex4.Text = nStIndex4.ToString( CultureInfo.InvariantCulture );
							// NoOfIndices4
							// LastIndex4
							int nNoOfIndex4 = GetTextBoxValue(textBoxNoOfIndices4);
							if (nNoOfIndex4 > 0)
							{
								int nLastIndex4 = nStIndex4 + nNoOfIndex4 - 1;
								textBoxLastIndex4.Text = nLastIndex4.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastIndex4.Text = string.Empty;
							}

						} break;
						// Box 8 drives block 4 the way box 6 drives block 2; no block follows it.
						case "textBoxNoOfRegisters8":
						{
							// LastRegister8
							int nStRegister8 = GetTextBoxValue(textBoxStartRegister8);
							if (nValue > 0)
							{
								int nLastRegister8 = nStRegister8 + nValue - 1;
								textBoxLastRegister8.Text = nLastRegister8.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastRegister8.Text = string.Empty;
							}

							// NoOfRegisters4
							// LastRegister4
							int nStRegister4 = GetTextBoxValue(textBoxStartRegister4);
							textBoxNoOfRegisters4.Text = textBoxNoOfRegisters8.Text;
							if (nValue > 0)
							{
								int nLastRegister4 = nStRegister4 + nValue - 1;
								textBoxLastRegister4.Text = nLastRegister4.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastRegister4.Text = string.Empty;
							}
							// NoOfIndices4
							// LastIndex4
							int nStIndex4 = GetTextBoxValue(textBoxStartIndex4);
							textBoxNoOfIndices4.Text = textBoxNoOfRegisters8.Text;
							if (nValue > 0)
							{
								int nLastIndex4 = nStIndex4 + nValue - 1;
								textBoxLastIndex4.Text = nLastIndex4.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastIndex4.Text = string.Empty;
							}
						} break;
					}
				}

				// Cleared even when the sender was not a TextBox, so the next LostFocus needs a
				// new edit first.
				_bModified = false;
			}
		}

		/// <summary>
		/// Recomputes only the last register of the edited box 5–8 as start + count − 1, e.g. start
		/// 200 with count 8 gives 207; with count 0 the last box is emptied. Node-side blocks are
		/// not touched because their starts come from the XML data.
		/// </summary>
		private void StartRegisterChanged(object sender, EventArgs e)
		{
			if (_bModified)
			{
				var tb = sender as TextBox;
				if (tb != null)
				{
					// Start values are not clamped; empty or non-numeric text reads as 0.
					int nValue = GetTextBoxValue(tb);
					switch (tb.Name)
					{
						case "textBoxStartRegister5":
						{
							// LastRegister5
							int nNoOfRegisters5 = GetTextBoxValue(textBoxNoOfRegisters5);
							if (nNoOfRegisters5 > 0)
							{
								int nLastRegister5 = nValue + nNoOfRegisters5 - 1;
								textBoxLastRegister5.Text = nLastRegister5.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastRegister5.Text = string.Empty;
							}
						}
						break;
						case "textBoxStartRegister6":
						{
							// LastRegister6
							int nNoOfRegisters6 = GetTextBoxValue(textBoxNoOfRegisters6);
							if (nNoOfRegisters6 > 0)
							{
								int nLastRegister6 = nValue + nNoOfRegisters6 - 1;
								textBoxLastRegister6.Text = nLastRegister6.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastRegister6.Text = string.Empty;
							}
						}
						break;
						case "textBoxStartRegister7":
						{
							// LastRegister7
							int nNoOfRegisters7 = GetTextBoxValue(textBoxNoOfRegisters7);
							if (nNoOfRegisters7 > 0)
							{
								int nLastRegister7 = nValue + nNoOfRegisters7 - 1;
								textBoxLastRegister7.Text = nLastRegister7.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastRegister7.Text = string.Empty;
							}
						}
						break;
						case "textBoxStartRegister8":
						{
							// LastRegister8
							int nNoOfRegisters8 = GetTextBoxValue(textBoxNoOfRegisters8);
							if (nNoOfRegisters8 > 0)
							{
								int nLastRegister8 = nValue + nNoOfRegisters8 - 1;
								textBoxLastRegister8.Text = nLastRegister8.ToString( CultureInfo.InvariantCulture );
							}
							else
							{
								textBoxLastRegister8.Text = string.Empty;
							}
						}
						break;
					}
				}
				_bModified = false;
			}
		}

		/// <summary>
		/// Shared by all editable boxes; sets the flag that arms the LostFocus recalculation and
		/// turns the hint red until Create Data succeeds.
		/// </summary>
		private void TextBoxOnTextChanged(object sender, EventArgs eventArgs)
		{
			_bModified = true;
			_bModificationHint = true;

			labelModificationHint.Text = Resources.DataChanged;
			labelModificationHint.ForeColor = Color.Red;
		}

		/// <summary>
		/// Reads the current variable lists into the boxes in two passes: node publishers with
		/// their controller subscribers, then controller publishers with their node subscribers.
		/// The first match in each pass fills the first block pair, the second fills the second
		/// pair.
		/// </summary>
		private void FillData()
		{
			// Counts processed publishers per pass; only counts 0 and 1 are handled, so a third
			// publisher is ignored.
			int nCountPublisher = 0;
            // -1 marks "not found yet"; the first entry of any direction supplies the cycle time.
            int nCycleTimeCtrl = -1;
		    // Index 0 is accessed without a range check; CheckData has already ensured at least
		    // two nodes exist.
		    HardwareNode hwCtrlNode = _hwConfig.ArrHardwareNodes[0];
            
            // Diese Variablen brauchen wir, um versetzt andere Register der Controller Sicht zu vergeben, d.h. wir
            // wollen die Sicht Jetcontrol/Ethernet_Adapter/Ethernet_Adapter/Jetcontrol2 auf der Ebene Jetcontrol/Ethernet_Adapter/Jetcontrol2 auch
            // sehen und hier unterschiedliche Registernummer vergeben; sonst würden die Register überschrieben.
            int nLastRegisterController = 0;
            // Last index of the first block, carried into the start index of the second block.
            int nLastIndexController = 0;

		    // Without XML data nothing is written and the labels are not re-centred; the boxes
		    // keep their previous text.
		    XmlHardwareData xmlHardwareData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(_hwNode.ID);
			if (xmlHardwareData == null)
			{
				return;
			}
			// First pass: publishers of _hwNode fill blocks 3 and 4 and, via the controller
			// subscriber with the same ID, boxes 7 and 8.
			foreach (var pubSubComEipa in _hwNode.PubSub)
			{
                // CycleTime wird für alle Variablen gleich sein, sonst wird das Formular nicht aufgerufen
                // => wir können immer den ersten verwenden
                if (nCycleTimeCtrl == -1)
                {
                    // Taken from the first entry whether publisher or subscriber; CheckData has
                    // ensured all cycle times are equal.
                    nCycleTimeCtrl = pubSubComEipa.CycleTime;
                }
                // Subscribers of _hwNode are skipped here and handled in the second pass.
                if (pubSubComEipa.IsPublisher)
                {
                    // Jetcontrol -> Jetcontrol
                    if (nCountPublisher == 0)
                    {
                        if (pubSubComEipa.Variables.Count > 0)
                        {
                            // Block 3 starts at the XML value, not at the first variable's
                            // address; the shown last register, however, is read from the last
                            // variable's address.
                            int nStRegister3 = xmlHardwareData.PubStartRegisterModule;
                            int nNoOfRegister3 = pubSubComEipa.Variables.Count;
                            // Stores the count, not an address, because block 4 is placed that
                            // many registers after the XML start.
                            nLastRegisterController = nNoOfRegister3;
                            // Example: start 1000 and four variables ending at address 1003 show
                            // 1000, 4, 1003.
                            int nLastRegisterComEipa = pubSubComEipa.Variables[pubSubComEipa.Variables.Count - 1].Address;

                            textBoxStartRegister3.Text = nStRegister3.ToString(CultureInfo.InvariantCulture);
                            textBoxNoOfRegisters3.Text = nNoOfRegister3.ToString(CultureInfo.InvariantCulture);
                            // übertragen in die Anzeige
                            textBoxLastRegister3.Text = nLastRegisterComEipa.ToString(CultureInfo.InvariantCulture);

                            textBoxStartIndex3.Text = "0";
                            textBoxNoOfIndices3.Text = nNoOfRegister3.ToString(CultureInfo.InvariantCulture);

                            // Index of the last variable relative to the block start: in the
                            // example 1003 − 1000 = 3, so indices 0..3.
                            int nLastIndexComEipa = nLastRegisterComEipa - nStRegister3;
                            nLastIndexController = nLastIndexComEipa;
                            // übertragen in die Anzeige
                            textBoxLastIndex3.Text = nLastIndexComEipa.ToString(CultureInfo.InvariantCulture);

                            // mit Subscriber Controller 1 die Startwerte für Subscriber Ethernetadapter bestimmen
                            var subCtrl1 = _hwConfig.ArrHardwareNodes[0].PubSub.Where( subCtrl => !subCtrl.IsPublisher ).FirstOrDefault( subCtrl => subCtrl.ID == pubSubComEipa.ID );
                            // Only the first controller subscriber with a matching ID is used, as
                            // in CheckData.
                            if (subCtrl1 != null)
                            {
                                if (subCtrl1.Variables.Count > 0)
                                {
                                    // Box 7 is taken from the controller subscriber's own variable
                                    // addresses, not computed from block 3.
                                    int nStRegister7  = subCtrl1.Variables[0].Address;
                                    int nNoOfRegister7 = subCtrl1.Variables.Count;
                                    int nLastRegister7 = subCtrl1.Variables[subCtrl1.Variables.Count - 1].Address;

                                    textBoxStartRegister7.Text = nStRegister7.ToString(CultureInfo.InvariantCulture);
                                    textBoxNoOfRegisters7.Text = nNoOfRegister7.ToString(CultureInfo.InvariantCulture);
                                    textBoxLastRegister7.Text = nLastRegister7.ToString(CultureInfo.InvariantCulture);
                                }
                            }
                        }
                        else
                        {
                            // An empty publisher still shows the XML start with count 0 and blank
                            // last values; box 7 is reset to 0 without looking up the controller
                            // subscriber.
                            textBoxStartRegister3.Text = xmlHardwareData.PubStartRegisterModule.ToString(CultureInfo.InvariantCulture);
                            textBoxNoOfRegisters3.Text = "0";
                            textBoxLastRegister3.Text = string.Empty;
                            textBoxStartRegister7.Text = "0";
                            textBoxNoOfRegisters7.Text = "0";
                            textBoxLastRegister7.Text = string.Empty;

                            textBoxStartIndex3.Text = "0";
                            textBoxNoOfIndices3.Text = "0";
                            textBoxLastIndex3.Text = string.Empty;
                        }
                        // Counted whether or not variables exist, so the second publisher always
                        // lands in block 4.
                        nCountPublisher++;
                    }
                        // Jetcontrol2 -> Jetcontrol2
                    else if (nCountPublisher == 1)
                    {
                        if (pubSubComEipa.Variables.Count > 0)
                        {
                            // Block 4 starts after block 3's count: in the example 1000 + 4 =
                            // 1004.
                            int nStRegister4 = xmlHardwareData.PubStartRegisterModule + nLastRegisterController;
                            int nNoOfRegister4 = pubSubComEipa.Variables.Count;
                            int nLastRegisterComEipa = pubSubComEipa.Variables[pubSubComEipa.Variables.Count - 1].Address;

                            textBoxStartRegister4.Text = nStRegister4.ToString(CultureInfo.InvariantCulture);
                            textBoxNoOfRegisters4.Text = nNoOfRegister4.ToString(CultureInfo.InvariantCulture);
                            // übertragen in die Anzeige
                            textBoxLastRegister4.Text = nLastRegisterComEipa.ToString(CultureInfo.InvariantCulture);

                            // Continues the index numbering: after indices 0..3 block 4 starts at
                            // index 4; with two variables it ends at 5.
                            int nStIndex4 = nLastIndexController + 1;

                            textBoxStartIndex4.Text = nStIndex4.ToString(CultureInfo.InvariantCulture);
                            textBoxNoOfIndices4.Text = nNoOfRegister4.ToString(CultureInfo.InvariantCulture);

                            // The last index is computed from the count, unlike block 3, which
                            // derives it from addresses.
                            int nLastIndexComEipa = nStIndex4 + nNoOfRegister4 - 1;
                            // übertragen in die Anzeige
                            textBoxLastIndex4.Text = nLastIndexComEipa.ToString(CultureInfo.InvariantCulture);

                            // mit Subscriber Controller 2 die Startwerte für Subscriber Ethernetadapter bestimmen
                            var subCtrl2 = _hwConfig.ArrHardwareNodes[0].PubSub.FirstOrDefault(subCtrl => !subCtrl.IsPublisher && subCtrl.ID == pubSubComEipa.ID);
                            if (subCtrl2 != null)
                            {
                                if (subCtrl2.Variables.Count > 0)
                                {
                                    int nStRegister8 = subCtrl2.Variables[0].Address;
                                    int nNoOfRegister8 = subCtrl2.Variables.Count;
                                    int nLastRegister8 = subCtrl2.Variables[subCtrl2.Variables.Count - 1].Address;

                                    textBoxStartRegister8.Text = nStRegister8.ToString(CultureInfo.InvariantCulture);
                                    textBoxNoOfRegisters8.Text = nNoOfRegister8.ToString(CultureInfo.InvariantCulture);
                                    textBoxLastRegister8.Text = nLastRegister8.ToString(CultureInfo.InvariantCulture);
                                }
                            }
                        }
                        else
                        {
                            // An empty second publisher shows the XML start itself rather than the
                            // shifted start.
                            textBoxStartRegister4.Text = xmlHardwareData.PubStartRegisterModule.ToString(CultureInfo.InvariantCulture);
                            textBoxNoOfRegisters4.Text = "0";
                            textBoxLastRegister4.Text = string.Empty;
                            textBoxStartRegister8.Text = "0";
                            textBoxNoOfRegisters8.Text = "0";
                            textBoxLastRegister8.Text = string.Empty;

                            textBoxStartIndex4.Text = "0";
                            textBoxNoOfIndices4.Text = "0";
                            textBoxLastIndex4.Text = string.Empty;
                        }
                        nCountPublisher++;
                    }
                }
			}
            // Resets the counters and offsets so the second pass numbers blocks 1 and 2
            // independently of blocks 3 and 4.
            nCountPublisher = 0;
            nLastRegisterController = 0;
            nLastIndexController = 0;

			// Second pass: controller publishers that have a matching node subscriber fill boxes 5
			// and 6 and blocks 1 and 2.
			foreach (var pubSubCtrl in hwCtrlNode.PubSub)
			{
                // CycleTime wird für alle Variablen gleich sein, sonst wird das Formular nicht aufgerufen
                // => wir können immer den ersten verwenden
                if (nCycleTimeCtrl == -1)
                {
                    // Reached only when _hwNode has no PubSub entries at all.
                    nCycleTimeCtrl = pubSubCtrl.CycleTime;
                }
                if (pubSubCtrl.IsPublisher)
		        {
                    // Jetcontrol -> Ethernetadapter
                    // ist identisch mit Jetcontrol2 -> Ethernetadapter2
		            var pubSubComEipa = _hwNode.PubSub.Where( subCtrl => !subCtrl.IsPublisher ).FirstOrDefault( subCtrl => subCtrl.ID == pubSubCtrl.ID );
		            // A controller publisher without a node subscriber of the same ID is skipped
		            // and does not advance the counter.
		            if (pubSubComEipa != null)
		            {
		                if (nCountPublisher == 0)
		                {
                            if (pubSubCtrl.Variables.Count > 0)
		                    {
		                        // Box 5 shows the controller publisher's first and last variable
		                        // addresses and its count.
		                        int nStRegister5 = pubSubCtrl.Variables[0].Address;
		                        int nNoOfRegister5 = pubSubCtrl.Variables.Count;
		                        int nLastRegister5 = pubSubCtrl.Variables[pubSubCtrl.Variables.Count - 1].Address;

                                textBoxStartRegister5.Text = nStRegister5.ToString(CultureInfo.InvariantCulture);
                                textBoxNoOfRegisters5.Text = nNoOfRegister5.ToString(CultureInfo.InvariantCulture);
                                textBoxLastRegister5.Text = nLastRegister5.ToString(CultureInfo.InvariantCulture);

                                textBoxStartIndex1.Text = "0";
                                textBoxNoOfIndices1.Text = nNoOfRegister5.ToString(CultureInfo.InvariantCulture);
                                // Example: addresses 200..209 give index range 0..9.
                                int nLastIndexComEipa = nLastRegister5 - nStRegister5;
                                nLastIndexController = nLastIndexComEipa;
                                // übertragen in die Anzeige
                                textBoxLastIndex1.Text = nLastIndexComEipa.ToString(CultureInfo.InvariantCulture);

                                // Publisher Ethernetadapter
                                if (pubSubComEipa.Variables.Count > 0)
                                {
                                    // Block 1 starts at the XML subscriber start; its count and
                                    // last register come from the node subscriber's own variables.
                                    int nStRegister1 = xmlHardwareData.SubStartRegisterModule;
                                    int nNoOfRegister1 = pubSubComEipa.Variables.Count;
                                    nLastRegisterController = nNoOfRegister1;
                                    int nLastRegister1 = pubSubComEipa.Variables[pubSubComEipa.Variables.Count - 1].Address;

                                    textBoxStartRegister1.Text = nStRegister1.ToString(CultureInfo.InvariantCulture);
                                    textBoxNoOfRegisters1.Text = nNoOfRegister1.ToString(CultureInfo.InvariantCulture);
                                    // übertragen in die Anzeige
                                    textBoxLastRegister1.Text = nLastRegister1.ToString(CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    // With an empty node subscriber the block is sized from the
                                    // controller publisher instead: start 3000 with 5 variables
                                    // gives 3000..3004.
                                    int nStRegister1 = xmlHardwareData.SubStartRegisterModule;
                                    int nNoOfRegister1 = pubSubCtrl.Variables.Count;
                                    nLastRegisterController = nNoOfRegister1;
                                    int nLastRegister1 = nNoOfRegister1 + nStRegister1 - 1;
                                    textBoxStartRegister1.Text = nStRegister1.ToString(CultureInfo.InvariantCulture);
                                    textBoxNoOfRegisters1.Text = nNoOfRegister1.ToString(CultureInfo.InvariantCulture);
                                    // übertragen in die Anzeige
                                    textBoxLastRegister1.Text = nLastRegister1.ToString(CultureInfo.InvariantCulture);
                                }
                            }
                            else
                            {
                                // An empty controller publisher blanks box 5 and shows block 1 at
                                // the XML start with count 0.
                                textBoxStartRegister5.Text = "0";
                                textBoxNoOfRegisters5.Text = "0";
                                textBoxLastRegister5.Text = string.Empty;

                                textBoxStartRegister1.Text = xmlHardwareData.SubStartRegisterModule.ToString(CultureInfo.InvariantCulture);
                                textBoxNoOfRegisters1.Text = "0";
                                textBoxLastRegister1.Text = string.Empty;

                                textBoxStartIndex1.Text = "0";
                                textBoxNoOfIndices1.Text = "0";
                                textBoxLastIndex1.Text = string.Empty;
                            }
		                    // Counted whether or not variables exist, so the next matched
		                    // publisher fills box 6 and block 2.
		                    nCountPublisher++;
		                }
		                    // Jetcontrol2 -> Ethernetadapter
		                else if (nCountPublisher == 1)
		                {
                            if (pubSubCtrl.Variables.Count > 0)
		                    {
		                        // Box 6 is filled from the second matched controller publisher
		                        // exactly as box 5 was from the first.
		                        int nStRegister6 = pubSubCtrl.Variables[0].Address;
		                        int nNoOfRegister6 = pubSubCtrl.Variables.Count;
		                        int nLastRegister6 = pubSubCtrl.Variables[pubSubCtrl.Variables.Count - 1].Address;

                                textBoxStartRegister6.Text = nStRegister6.ToString(CultureInfo.InvariantCulture);
                                textBoxNoOfRegisters6.Text = nNoOfRegister6.ToString(CultureInfo.InvariantCulture);
                                textBoxLastRegister6.Text = nLastRegister6.ToString(CultureInfo.InvariantCulture);

                                // Continues after index block 1: after indices 0..9 block 2 starts
                                // at index 10.
                                int nStIndex2 = nLastIndexController + 1;
                                textBoxStartIndex2.Text = nStIndex2.ToString(CultureInfo.InvariantCulture);
                                textBoxNoOfIndices2.Text = nNoOfRegister6.ToString(CultureInfo.InvariantCulture);
                                int nLastIndexComEipa = nStIndex2 + nNoOfRegister6 - 1;
                                // übertragen in die Anzeige
                                textBoxLastIndex2.Text = nLastIndexComEipa.ToString(CultureInfo.InvariantCulture);

                                // Publisher Ethernetadapter2
                                if (pubSubComEipa.Variables.Count > 0)
                                {
                                    // Block 2 is placed after block 1's count: with start 3000 and
                                    // count 10 it starts at 3010.
                                    int nStRegister2 = xmlHardwareData.SubStartRegisterModule + nLastRegisterController;
                                    int nNoOfRegister2 = pubSubComEipa.Variables.Count;
                                    int nLastRegister2 = pubSubComEipa.Variables[pubSubComEipa.Variables.Count - 1].Address;

                                    textBoxStartRegister2.Text = nStRegister2.ToString(CultureInfo.InvariantCulture);
                                    textBoxNoOfRegisters2.Text = nNoOfRegister2.ToString(CultureInfo.InvariantCulture);
                                    // übertragen in die Anzeige
                                    textBoxLastRegister2.Text = nLastRegister2.ToString(CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    // With an empty node subscriber the block is again sized from
                                    // the controller publisher's count.
                                    int nStRegister2 = xmlHardwareData.SubStartRegisterModule + nLastRegisterController;
                                    int nNoOfRegister2 = pubSubCtrl.Variables.Count;
                                    int nLastRegister2 = nStRegister2 + nNoOfRegister2 - 1;
                                    textBoxStartRegister2.Text = nStRegister2.ToString(CultureInfo.InvariantCulture);
                                    textBoxNoOfRegisters2.Text = nNoOfRegister2.ToString(CultureInfo.InvariantCulture);
                                    // übertragen in die Anzeige
                                    textBoxLastRegister2.Text = nLastRegister2.ToString(CultureInfo.InvariantCulture);
                                }
                            }
                            else
                            {
                                textBoxStartRegister6.Text = "0";
                                textBoxNoOfRegisters6.Text = "0";
                                textBoxLastRegister6.Text = string.Empty;

                                // An empty second controller publisher shows block 2 at the
                                // unshifted XML start.
                                textBoxStartRegister2.Text = xmlHardwareData.SubStartRegisterModule.ToString(CultureInfo.InvariantCulture);
                                textBoxNoOfRegisters2.Text = "0";
                                textBoxLastRegister2.Text = string.Empty;

                                textBoxStartIndex2.Text = "0";
                                textBoxNoOfIndices2.Text = "0";
                                textBoxLastIndex2.Text = string.Empty;
                            }
		                    nCountPublisher++;
		                }
                    }
		        }
			}

            // die Zykluszeit wird in ms angezeigt
            if (nCycleTimeCtrl != -1)
            {
                // The stored value is 1000 times the shown millisecond value, matching the ×1000
                // in ButtonCreateDataOnClick; integer division truncates, so 10000 shows 10 and
                // 1500 shows 1.
                nCycleTimeCtrl = nCycleTimeCtrl / 1000;
                textBoxCycleTime.Text = nCycleTimeCtrl.ToString(CultureInfo.InvariantCulture);
            }

		    // für den Fall, dass die GUI-Elemente nicht in einem Panel liegen, wird hier null abgefangen:
			AdjustLabelInPanel( labelJetControl );
			AdjustLabelInPanel( labelUserRegister1 );
			AdjustLabelInPanel( labelUserRegister2 );
            AdjustLabelInPanel(labelBusNode);
            AdjustLabelInPanel(labelRegister1);
            AdjustLabelInPanel(labelRegister2);
            AdjustLabelInPanel(labelEthernetIPAdapter);
            AdjustLabelInPanel(labelAssemblyInstance1);
			AdjustLabelInPanel( labelAssemblyInstance2 );
		}

		/// <summary>
		/// Returns true only if the node and controller form two complete connection pairs per
		/// direction with equal cycle times. On success it fills the eight pub/sub fields and
		/// registers the change callback; on any failure it returns without registering.
		/// </summary>
		private bool CheckData()
		{
		    // mindestens Jetcontrol und Jetcontrol2 müssen angehängt sein 
		    if ( _hwConfig.ArrHardwareNodes.Count < 2)
		    {
		        // At least two nodes are required because index 0 is used as the controller.
		        return false;
		    }

            // es muss ein EipaControllerObjekt mit zwei Publisher-/Subscriber-Eipacontroller vorliegen
            // Anzahl der PubSub geht von 2 (1 Ethernetadapter, 1 JX3ComEipa) bis 4 (2 Ethernetadapter, 2 JX3 Com eipa)
		    if ( _hwNode.PubSub.Count < 2 || _hwNode.PubSub.Count > 4)
		    {
		        // Entry counts outside 2..4 are rejected here; the null check at the end then
		        // demands two publishers and two subscribers.
		        return false;
		    }

            // zuerst Jetcontrol besetzen; der befindet sich im Controller mit Index 0
            HardwareNode hwCtrlNode = _hwConfig.ArrHardwareNodes[0];
            // The controller node must have entries, otherwise no pair can match.
            if (hwCtrlNode.PubSub.Count == 0)
            {
                return false;
            }

            // alle Zykluszeiten sammeln; sie müssen übereinstimmen
            var cycleTimeArray = new List<int>();

            int nCountPublisher = 0;
            int nCountSubscriber = 0;
			// Each entry of _hwNode is classified by IsPublisher and matched against the
			// controller entries of the opposite direction with the same ID.
			foreach (var pubSubComEipa in _hwNode.PubSub)
			{
                if (pubSubComEipa.IsPublisher)
                {
                    cycleTimeArray.Add(pubSubComEipa.CycleTime);
                    // The first publisher goes to _pubComEipa1 and every later one to
                    // _pubComEipa2, so a third would overwrite the second before the count check
                    // rejects it.
                    if (nCountPublisher == 0)
                    {
                       _pubComEipa1 = pubSubComEipa;
                    }
                    else
                    {
                       _pubComEipa2 = pubSubComEipa;
                    }

                    // schau, ob Jetcontrol den entsprechenden Subscriber hat
                    bool bFound = false;
                    var eipa = pubSubComEipa;
                    // Takes only the first match and adds its cycle time to the comparison list.
                    foreach (var subCtrl in _hwConfig.ArrHardwareNodes[0].PubSub.Where( subCtrl => !subCtrl.IsPublisher && subCtrl.ID == eipa.ID ))
                    {
                        bFound = true;
                        cycleTimeArray.Add(subCtrl.CycleTime);
                        if (nCountPublisher == 0)
                        {
                            _subCtrl1 = subCtrl;
                        }
                        else
                        {
                            _subCtrl2 = subCtrl;
                        }
                       
                        // den ersten nehmen; wir haben dann zwischen Jetcontrol.var1 und Eipa1.var2 (Paar1)
                        break;
                    }
                    // Incremented before the result is checked; a missing partner ends validation
                    // at once with false.
                    ++nCountPublisher;
                    if (bFound == false)
                    {
                        return false;
                    }
                }
                else
                {
                    // Subscribers are handled symmetrically: partners are controller publishers
                    // with the same ID.
                    cycleTimeArray.Add(pubSubComEipa.CycleTime);
                    if (nCountSubscriber == 0)
                    {
                        _subComEipa1 = pubSubComEipa;
                    }
                    else
                    {
                        _subComEipa2 = pubSubComEipa;
                    }

                    // schau, ob Jetcontrol den entsprechenden Publisher hat
                    bool bFound = false;
                    var eipa = pubSubComEipa;
                    foreach (var pubCtrl in _hwConfig.ArrHardwareNodes[0].PubSub.Where(pubCtrl => pubCtrl.IsPublisher && pubCtrl.ID == eipa.ID))
                    {
                        bFound = true;
                        cycleTimeArray.Add(pubCtrl.CycleTime);
                        if (nCountSubscriber == 0)
                        {
                            _pubCtrl1 = pubCtrl;
                        }
                        else
                        {
                            _pubCtrl2 = pubCtrl;
                        }

                        // den ersten nehmen; wir haben dann zwischen Eipa1.var1 und Jetcontrol.var2 (Paar1)
                        break;
                    }
                    ++nCountSubscriber;
                    if (bFound == false)
                    {
                        return false;
                    }
                }
			}

		    if (cycleTimeArray.Count > 0)
		    {
                // Every collected time must equal the first: 10000, 10000 and 20000 fail, while
                // four times 10000 pass.
                int nFirstCycleTime = cycleTimeArray[0];
                // when any cycle time doesn't match the first cycle time
                bool anyCycleTime = cycleTimeArray.Any( nCycleTime => !( nFirstCycleTime == nCycleTime ) );
                if ( anyCycleTime)
                {
                    return ( false );
                }
		    }
           
            // maximal 2 Publisher & Subscriber
            if (nCountPublisher > 2 || nCountSubscriber > 2)
            {
                // At most two connections per direction can be shown.
                return false;
            }

            // Requires both connections in both directions, so success needs exactly two
            // publishers and two subscribers in _hwNode, i.e. four entries.
            if (_pubComEipa1 == null || _pubComEipa2 == null
                || _subCtrl1 == null || _subCtrl2 == null
                || _pubCtrl1 == null || _pubCtrl2 == null
                || _subComEipa1 == null || _subComEipa2 == null)
            {
                return false;
            }

            // registriere die Änderungsmethoden erst nach der Überprüfung, sonst treten beim Erzeugen
            // bereits Änderungen auf
            AddChangedPubSubDelegates();

            return true;
	    }

        /// <summary>
        /// Registers one shared delegate on all eight objects so changes to any connected list
        /// reach ConnectedPubSubChanged; it reads the fields without null checks and so needs a
        /// successful CheckData first.
        /// </summary>
        public void AddChangedPubSubDelegates()
        {
            _changedPubSubMethod = ConnectedPubSubChanged;

            // Each call adds the same delegate instance that RemoveChengedPubSubDelegates later
            // removes.
            _pubComEipa1.AddChangedPubSubDelegate( _changedPubSubMethod );
            _pubComEipa2.AddChangedPubSubDelegate( _changedPubSubMethod );
            _subCtrl1.AddChangedPubSubDelegate( _changedPubSubMethod );
            _subCtrl2.AddChangedPubSubDelegate( _changedPubSubMethod );
            _pubCtrl1.AddChangedPubSubDelegate( _changedPubSubMethod );
            _pubCtrl2.AddChangedPubSubDelegate( _changedPubSubMethod );
            _subComEipa1.AddChangedPubSubDelegate( _changedPubSubMethod );
            _subComEipa2.AddChangedPubSubDelegate( _changedPubSubMethod );
        }


        // vom PubSub-Objekt benachrichtigt, dass sich die PubSub-Liste geändert hat; Anzeige aktualisieren
        public void ConnectedPubSubChanged(PublisherSubscriber pub, object[] arrHints)
        {
            // Only the first hint is examined, and only when it is a string.
            if (arrHints.Length > 0)
		    {
                var strHint = arrHints[0] as string;
                if (strHint != null)
                {
                    // um das Problem BeginInvoke auf einer Instanz, die noch nicht erzeugt ist, muss der Fall
                    // abgefangen werden. Die Delegates von vorher gültigen PubSub-Objekten können
                    // noch aufgerufen werden, da dann _bCreateDataInProgress == true, stört das nicht.
                    // Der Fall tritt auf, da in RemoveChengedPubSubDelegates nicht synchron die Delegates zurückgesetzt 
                    // werden; um den Crash zu verhindern wird der Test auf die Dialog-Instanz eingefügt.
                    if (_bCreateDataInProgress == false)
                    {
                        // BeginInvoke needs a window handle; without one it throws, so
                        // notifications arriving before the form exists are ignored.
                        if (this.IsHandleCreated == true)
                        {
                            // Only hints that change a variable list trigger a refresh; other
                            // hints are ignored.
                            switch (strHint)
                            {
                                case "RemoveVariables":
                                case "AddVariable":
                                case "AddVariables":
                                case "InsertVariables":
                                    // Both calls are queued on the UI thread in this order, so
                                    // AdjustNoOfRegs runs after FillData has rewritten the boxes.
                                    // The handlers are attached by then, so the new text in boxes
                                    // 5–8 marks the page as modified.
                                    BeginInvoke( new Action( FillData ) );
                                    BeginInvoke( new Action( AdjustNoOfRegs ) );
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies each publisher block's count onto its paired subscriber block and index range:
        /// block 3 to box 7, box 5 to block 1, block 4 to box 8 and box 6 to block 2. Start and
        /// last values are not recomputed.
        /// </summary>
        public void AdjustNoOfRegs()
        {
            textBoxNoOfRegisters7.Text = textBoxNoOfRegisters3.Text;
            textBoxNoOfIndices3.Text = textBoxNoOfRegisters3.Text;

            textBoxNoOfRegisters1.Text = textBoxNoOfRegisters5.Text;
            textBoxNoOfIndices1.Text = textBoxNoOfRegisters5.Text;

            textBoxNoOfRegisters8.Text = textBoxNoOfRegisters4.Text;
            textBoxNoOfIndices4.Text = textBoxNoOfRegisters4.Text;

            textBoxNoOfRegisters2.Text = textBoxNoOfRegisters6.Text;
            textBoxNoOfIndices2.Text = textBoxNoOfRegisters6.Text;
        }

        /// <summary>
        /// Removes the shared delegate from all eight objects; it needs the fields and
        /// _changedPubSubMethod set by a successful CheckData.
        /// </summary>
        public void RemoveChengedPubSubDelegates()
        {
            _pubComEipa1.RemoveChangedPubSubDelegate( _changedPubSubMethod );
            _pubComEipa2.RemoveChangedPubSubDelegate( _changedPubSubMethod );
            _subCtrl1.RemoveChangedPubSubDelegate( _changedPubSubMethod );
            _subCtrl2.RemoveChangedPubSubDelegate( _changedPubSubMethod );
            _pubCtrl1.RemoveChangedPubSubDelegate( _changedPubSubMethod );
            _pubCtrl2.RemoveChangedPubSubDelegate( _changedPubSubMethod );
            _subComEipa1.RemoveChangedPubSubDelegate( _changedPubSubMethod );
            _subComEipa2.RemoveChangedPubSubDelegate( _changedPubSubMethod );
        }

        /// <summary>
        /// Unregisters only if CheckData succeeded; after a failed check the fields may be null and
        /// the delegate was never added.
        /// </summary>
        public void FormIsClosing()
        {
            if (_changedPubSubMethod != null)
            {
                RemoveChengedPubSubDelegates();
            }
        }
      
		/// <summary>
		/// Rebuilds all eight variable lists from the current box values. Publishers are built
		/// first from their start and count boxes, and each subscriber then mirrors its publisher's
		/// new list, so the order of the blocks below matters.
		/// </summary>
		private void ButtonCreateDataOnClick( object sender, EventArgs eventArgs )
		{
            // Converts the shown milliseconds back to the stored unit, e.g. 10 ms becomes 10000.
            int nCycleTime = GetTextBoxValue(textBoxCycleTime) * 1000;
            // Three cycles: with 10000 the subscribers get 30000; it is set on subscribers only.
            int nExpectionTime = nCycleTime * 3;

			XmlHardwareData xmlHardwareData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(_hwNode.ID);
			if (xmlHardwareData == null)
			{
				// Without XML data nothing is changed, the callback stays registered and the hint
				// keeps its state.
				return;
			}

			// Set before any list changes so queued notifications from the old registration cannot
			// trigger a refresh mid-rebuild.
			_bCreateDataInProgress = true;

            // zuerst die längte Änderungsmethode aushängen
            RemoveChengedPubSubDelegates();

            // Every list is emptied first, so each list holds only the entries generated below.
            _pubComEipa1.RemoveVariables( 0, _pubComEipa1.Variables.Count, true, true);
            _pubComEipa2.RemoveVariables( 0, _pubComEipa2.Variables.Count, true, true);
            _subCtrl1.RemoveVariables( 0, _subCtrl1.Variables.Count, true, true);
            _subCtrl2.RemoveVariables( 0, _subCtrl2.Variables.Count, true, true);
            _pubCtrl1.RemoveVariables( 0, _pubCtrl1.Variables.Count, true, true);
            _pubCtrl2.RemoveVariables( 0, _pubCtrl2.Variables.Count, true, true);
            _subComEipa1.RemoveVariables( 0, _subComEipa1.Variables.Count, true, true);
            _subComEipa2.RemoveVariables( 0, _subComEipa2.Variables.Count, true, true);

			if (_pubComEipa1 != null)
			{
				_pubComEipa1.CycleTime = nCycleTime;

				// Block 3 defines the node's first publisher: count registers from its start, e.g.
				// start 1000 and count 4 give addresses 1000..1003.
				int nStRegister3 = GetTextBoxValue(textBoxStartRegister3);
				int nNoOfRegister3 = GetTextBoxValue(textBoxNoOfRegisters3);

				var lstVar = new List<PSVariable>();
				string strNamePubRegisterModule = xmlHardwareData.PubRegisterNameModule;
				for (int nCount = 0; nCount < nNoOfRegister3; ++nCount)
				{
					// The name format receives the bus node ID and a 1-based running number.
					var psVar = new PSVariable
					{
						Name = string.Format( strNamePubRegisterModule, _hwNode.BusNodeID, nCount + 1 ), 
						Address = nStRegister3 + nCount, 
						DataType = "regINT"
					};

					lstVar.Add( psVar );
				}

				// Änderung nicht für jede Variable einzeln auslösen, sondern einmal für die ganze Liste
                _pubComEipa1.AddVariables( lstVar, true, false );
			}

			if (_pubComEipa2 != null)
			{
				_pubComEipa2.CycleTime = nCycleTime;

			    // Read again so that numbering of the second publisher continues after the first:
			    // with block 3 count 4 and block 4 count 2 the names get numbers 5 and 6.
			    int nNoOfRegister3 = GetTextBoxValue(textBoxNoOfRegisters3);
				int nStRegister4 = GetTextBoxValue(textBoxStartRegister4);
				int nNoOfRegister4 = GetTextBoxValue(textBoxNoOfRegisters4);

				var lstVar = new List<PSVariable>();
				string strNamePubRegisterModule = xmlHardwareData.PubRegisterNameModule;
				for (int nCount = 0; nCount < nNoOfRegister4; ++nCount)
				{
					var psVar = new PSVariable
					{
						Name = string.Format( strNamePubRegisterModule, _hwNode.BusNodeID, nCount + nNoOfRegister3 + 1 ), 
						Address = nStRegister4 + nCount, 
						DataType = "regINT"
					};

					lstVar.Add( psVar );
				}

			    _pubComEipa2.AddVariables( lstVar, true, false );
			}

			if (_subCtrl1 != null)
			{
				_subCtrl1.CycleTime = nCycleTime;
				_subCtrl1.ExpectionTime = nExpectionTime;

				// Only the start comes from box 7; the count follows the publisher list just
				// built, not box 7's count.
				int nStRegister7 = GetTextBoxValue(textBoxStartRegister7);

				var lstVar = new List<PSVariable>();
				// Iterates _pubComEipa1's list after AddVariables, so each subscriber entry copies
				// ObjID and data type from what that list now holds.
				for (int nCount = 0; nCount < _pubComEipa1.Variables.Count; ++nCount)
				{
					PSVariable psVarEipa = _pubComEipa1.Variables[nCount];
					var psVar = new PSVariable
					{
						ObjID = psVarEipa.ObjID, 
						Name = "Sub_" + psVarEipa.Name, 
						Active = true, 
						DataType = psVarEipa.DataType, 
						GenerateVariable = false, 
						Address = nStRegister7 + nCount 
					};

					lstVar.Add( psVar );
				}
			    _subCtrl1.AddVariables( lstVar, true, false );
			}

			if (_subCtrl2 != null)
			{
				_subCtrl2.CycleTime = nCycleTime;
				_subCtrl2.ExpectionTime = nExpectionTime;

			    int nStRegister8 = GetTextBoxValue(textBoxStartRegister8);

				var lstVar = new List<PSVariable>();
				// Mirrors _pubComEipa2 at addresses starting from box 8, in the same way.
				for (int nCount = 0; nCount < _pubComEipa2.Variables.Count; ++nCount)
				{
					PSVariable psVarEipa = _pubComEipa2.Variables[nCount];
					var psVar = new PSVariable
					{
						ObjID = psVarEipa.ObjID, 
						Name = "Sub_" + psVarEipa.Name,  
						Active = true, 
						DataType = psVarEipa.DataType, 
						GenerateVariable = false, 
						Address = nStRegister8 + nCount 
					};

					lstVar.Add( psVar );
				}

			    _subCtrl2.AddVariables( lstVar, true, false );
			}

			if (_pubCtrl1 != null)
			{
				_pubCtrl1.CycleTime = nCycleTime;

				// Box 5 defines the first controller publisher, named with the controller name
				// format from the XML data.
				int nStRegister5 = GetTextBoxValue(textBoxStartRegister5);
				int nNoOfRegister5 = GetTextBoxValue(textBoxNoOfRegisters5);

				var lstVar = new List<PSVariable>();
				string strNamePubRegisterController = xmlHardwareData.PubRegisterNameController;
				for (int nCount = 0; nCount < nNoOfRegister5; ++nCount)
				{
					var psVar = new PSVariable
					{
						Name = string.Format( strNamePubRegisterController, _hwNode.BusNodeID, nCount + 1 ), 
						Address = nStRegister5 + nCount, 
						DataType = "regINT"
					};

					lstVar.Add( psVar );
				}

			    _pubCtrl1.AddVariables( lstVar, true, false);
			}

			if (_pubCtrl2 != null)
			{
				_pubCtrl2.CycleTime = nCycleTime;

			    // Read again so the second controller publisher continues numbering after box 5's
			    // count.
			    int nNoOfRegister5 = GetTextBoxValue(textBoxNoOfRegisters5);
				int nStRegister6 = GetTextBoxValue(textBoxStartRegister6);
				int nNoOfRegister6 = GetTextBoxValue(textBoxNoOfRegisters6);

				var lstVar = new List<PSVariable>();
				string strNamePubRegisterController = xmlHardwareData.PubRegisterNameController;
				for (int nCount = 0; nCount < nNoOfRegister6; ++nCount)
				{
					var psVar = new PSVariable
					{
						Name = string.Format( strNamePubRegisterController, _hwNode.BusNodeID, nCount + nNoOfRegister5 + 1 ), 
						Address = nStRegister6 + nCount, 
						DataType = "regINT"
					};

					lstVar.Add( psVar );
				}

			    _pubCtrl2.AddVariables( lstVar, true, false );
			}

			if (_subComEipa1 != null)
			{
				_subComEipa1.CycleTime = nCycleTime;
				_subComEipa1.ExpectionTime = nExpectionTime;

				// The node's first subscriber mirrors _pubCtrl1 at addresses starting from block
				// 1.
				int nStRegister1 = GetTextBoxValue(textBoxStartRegister1);

				var lstVar = new List<PSVariable>();
				for (int nCount = 0; nCount < _pubCtrl1.Variables.Count; ++nCount)
				{
					PSVariable psVarEipa = _pubCtrl1.Variables[nCount];
					var psVar = new PSVariable
					{
						ObjID = psVarEipa.ObjID, 
						Name = "Sub_" + psVarEipa.Name,        
						Active = true, 
						DataType = psVarEipa.DataType, 
						GenerateVariable = false, 
						Address = nStRegister1 + nCount
					};

					lstVar.Add( psVar );
				}

			    _subComEipa1.AddVariables( lstVar, true, false );
			}

			if (_subComEipa2 != null)
			{
				_subComEipa2.CycleTime = nCycleTime;
				_subComEipa2.ExpectionTime = nExpectionTime;

			    // The node's second subscriber mirrors _pubCtrl2 at addresses starting from block
			    // 2.
			    int nStRegister2 = GetTextBoxValue(textBoxStartRegister2);

				var lstVar = new List<PSVariable>();
				for (int nCount = 0; nCount < _pubCtrl2.Variables.Count; ++nCount)
				{
					PSVariable psVarEipa = _pubCtrl2.Variables[nCount];
					var psVar = new PSVariable
					{
						ObjID = psVarEipa.ObjID, 
						Name = "Sub_" + psVarEipa.Name,   
						Active = true, 
						DataType = psVarEipa.DataType, 
						GenerateVariable = false, 
						Address = nStRegister2 + nCount 
					};

					lstVar.Add( psVar );
				}

			    _subComEipa2.AddVariables( lstVar, true, false );
			}

			// Cleared before re-registering so later external changes refresh the page again.
			_bCreateDataInProgress = false;
			
            // wieder einhängen
            AddChangedPubSubDelegates();

			string projectPath;
			string projectName;
			// The project path and name identify which project is marked modified.
			_mdiView.GetProjectConfig( out projectPath, out projectName );
			// Daten hat sich geändert => Projekt auf Dirty setzen
			_hwmdiClient.HWMClient.SetProjectModified( projectPath, true, true );

			// The boxes now match the lists, so the hint returns to unchanged in the normal
			// colour.
			_bModificationHint = false;
			labelModificationHint.Text = Resources.DataUnchanged;
			labelModificationHint.ForeColor = SystemColors.ControlText;
		}

		/// <summary>
		/// Empty text reads as 0; text that is not an integer also reads as 0.
		/// </summary>
		private int GetTextBoxValue( [ NotNull ] TextBox tb )
		{
			// Values outside the int range also fail TryParse and read as 0.
			int nValue = 0;
			if (!string.IsNullOrEmpty( tb.Text ))
			{
				int.TryParse( tb.Text, out nValue );
			}
			return nValue;
		}

		/// <summary>
		/// Centres a label horizontally in its parent at (parent width − text width) / 2 and keeps
		/// its vertical position.
		/// </summary>
		private void AdjustLabelInPanel( Label label )
		{
		    // manchmal wird beim Aufruf des Dialoges das Label mit der Fehlermeldung, dass die Konfigiuration nicht möglich ist, 
            // nicht ausgehängt; dann bekommt das Label mit dem Aufruf von Adjust bereits ein Panel
			if (label.Parent == null)
			{
				return;
			}

			int nPanelWidth = label.Parent.Width;
			// Reading Handle creates the form's window handle if it does not exist yet, so calls
			// from the constructor already create it.
			Graphics g = Graphics.FromHwnd( Handle );
			SizeF size = g.MeasureString( label.Text, label.Font );
			

			// Example: a 300-pixel panel and 120-pixel text give x = 90; text wider than the panel
			// gives a negative x.
			label.Location = new Point( (nPanelWidth - (int)size.Width) / 2, label.Location.Y );
		}
		#endregion
	}
}
