/*
 * Keeps the generated publisher and subscriber variable lists of a bus node and its controller in
 * step when a module under that bus node in the tree is inserted, removed or moved. It finds the
 * one generated pub/sub communication for the bus node, renumbers each affected variable's address
 * and name through the bus node's register mask or the controller's subscriber mask, and rebuilds
 * each subscriber list from its matching publisher list before generating code again. It also
 * rewrites the " (...)" suffix of tree labels and passes the path change to open MDI windows. The
 * remaining code drives the docking context menu and deletes generated configuration files behind
 * a progress dialog, all through the shared _hwmClient and _treeViewCore.
 */
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Globalization;
using IPAddressControlLib;
using FenvoDor.Properties;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using Solnolia.Common.Hardware;
using Microsoft.Win32;

namespace FenvoDor.ViewClasses
{
	public partial class HardwareManagerView : Form, IProgressHandler
	{
		/// <summary>
		/// The case is chosen by which index is -1: only nInsertAtIndex set means insert, only
		/// nRemoveAtIndex set means remove, and both set means move. The tree is read at the insert
		/// index, so it must already show the new layout. nRemoveAtModNumber and
		/// nInsertAtModNumber, when not -1, override the computed module numbers, and only in the
		/// move case. The order matters: each publisher list is changed first, then the subscriber
		/// list on the other side is adjusted from it. Code generation runs at the end whenever the
		/// six pub/sub objects were found.
		/// </summary>
		public void SynchronizePubSubVariables(TreeNode tBusNode, TreeNode tContNode, int nRemoveAtIndex, int nInsertAtIndex, int nRemoveAtModNumber, int nInsertAtModNumber)
		{
			Publisher pubBusNode;
			Subscriber subContNode;
			Publisher pubContNode;
			Subscriber subBusNode;
			HardwareNode hwBusNode;
			HardwareNode hwContNode;

			// All six outputs must be present, or the method returns before any list change and
			// before code generation.
			GetGeneratedPubSubs(tBusNode, tContNode, out pubBusNode, out subContNode, out pubContNode, out subBusNode, out hwBusNode, out hwContNode);
			if (pubBusNode == null || subContNode == null || pubContNode == null || subBusNode == null || hwBusNode == null || hwContNode == null)
			{
				return;
			}

			XmlHardwareData xmlBusNode = _hwmClient.GetXMLControllerDataFromID(hwBusNode.ID);
			XmlHardwareData xmlControllerNode = _hwmClient.GetXMLControllerDataFromID(hwContNode.ID);
			if (xmlBusNode != null && xmlControllerNode != null)
			{
				// Insert: the new module's publisher registers become variables on both sides, and
				// every variable of an equal or higher module number moves up by one.
				if (nInsertAtIndex != -1 && nRemoveAtIndex == -1)
				{
					// The number depends only on counted modules before the index, so the new node
					// itself never adds to it. For example, with two counted modules in front it
					// is 2 + 2 = 4.
					int nInsertAtModNumber2 = CalcModuleNumber(tBusNode, 0, nInsertAtIndex);
					TreeNode tControllerNode = tBusNode.Nodes[nInsertAtIndex];
					if (tControllerNode != null && tControllerNode.Tag != null)
					{
						NodeTag controllerTag = tControllerNode.Tag as NodeTag;
						if (controllerTag != null)
						{
							HardwareNode hwControllerNode = controllerTag.HardwareNode;
							if (hwControllerNode != null)
							{
								XmlHardwareData xmlModule = _hwmClient.GetXMLControllerDataFromID(hwControllerNode.ID);
								// A module flagged NoModuleCount gets no variables and takes no
								// module number, so nothing shifts.
								if (xmlModule != null && !xmlModule.NoModuleCount)
								{
									List<Register> pubVarList = new List<Register>();
									xmlModule.GetPublisherVariables(pubVarList);
									List<PublisherVariable> addPubVarList = new List<PublisherVariable>();
									foreach(Register reg in pubVarList)
									{
										// Only registers with a bus-node variable name become
										// bus-node publisher variables. Their address carries the
										// module number and register number, and the other mask
										// fields are passed as -1.
										if (!string.IsNullOrEmpty(reg.PubVarBusNode))
										{
											PublisherVariable pubVariable = new PublisherVariable();
											string strAddress = xmlBusNode.RegisterNumberMask.FillIOMask(-1, -1, nInsertAtModNumber2, Convert.ToInt32(reg.Number), -1, -1, -1);
											pubVariable.Address = Convert.ToInt32(strAddress);
											// The name is BusNodeName_ModuleName_NN_suffix, with
											// NN as two digits, so module 3 gives "03". Dashes
											// become underscores.
											string strName = hwBusNode.BusNodeName + "_" + xmlModule.Name + "_" + string.Format("{0:D2}", nInsertAtModNumber2) + "_" + reg.PubVarBusNode;
											pubVariable.Name = strName.Replace('-', '_');
											pubVariable.DataType = reg.Type;
											pubVariable.GenerateVariable = false;
											addPubVarList.Add(pubVariable);
										}
									}
									// The shift runs before the new variables are inserted. The
									// first variable that still holds the new module number marks
									// where they go, so they land in front of the module they push
									// up. nIndexInsert stays -1 when no variable has that number.
									int nIndexInsert = -1;
									int nAddrBusNodeID = 0, nAddrField2 = 0, nModuleNumber = 0, nAddrRegNumber = 0, nAddrField5 = 0, nAddrField6 = 0, nAddrField7 = 0;
									for (int nPubVar = 0; nPubVar < pubBusNode.GetVariablesCount(); nPubVar++)
									{
										PublisherVariable pubVariable = pubBusNode.GetVariableAt(nPubVar);
										string strPubAddress = pubVariable.Address.ToString(CultureInfo.InvariantCulture);
										xmlBusNode.RegisterNumberMask.DivideAddress(strPubAddress, out nAddrBusNodeID, out nAddrField2, out nModuleNumber, out nAddrRegNumber, out nAddrField5, out nAddrField6, out nAddrField7);
										// A module field that comes back as -1 leaves the variable
										// untouched.
										if (nModuleNumber != -1)
										{
											// The compare uses the old number, read before this
											// variable is renumbered. For example, when module 4
											// is inserted, the first old module-4 variable gives
											// the index and then becomes module 5.
											if (nModuleNumber == nInsertAtModNumber2 && nIndexInsert == -1)
											{
												nIndexInsert = nPubVar;
											}
											if (nModuleNumber >= nInsertAtModNumber2)
											{
												strPubAddress = xmlBusNode.RegisterNumberMask.ReplaceAddress(strPubAddress, nAddrBusNodeID, nAddrField2, nModuleNumber + 1, nAddrRegNumber, nAddrField5, nAddrField6, nAddrField7);
												pubVariable.Address = Convert.ToInt32(strPubAddress);
												pubVariable.Name = pubVariable.AdjustName(nModuleNumber + 1);
											}
										}
									}
									if (addPubVarList.Count > 0)
									{
										pubBusNode.InsertVariables(nIndexInsert, addPubVarList);
									}
									// The controller's subscriber list is rebuilt from the updated
									// bus publisher. The controller mask and the bus mask are
									// passed in that order.
									subContNode.AdjustSubscriberVariables(pubBusNode, xmlControllerNode.SubscriberMask, xmlBusNode.RegisterNumberMask, hwBusNode.BusNodeID, nInsertAtModNumber2, false, null);

									// The controller-side variables come from the same registers,
									// but use the controller variable name. Their address also
									// carries the bus node ID in its first field.
									List<PublisherVariable> addSubVarList = new List<PublisherVariable>();
									foreach (Register reg in pubVarList)
									{
										if (!string.IsNullOrEmpty(reg.PubVarController))
										{
											PublisherVariable pubVariable = new PublisherVariable();
											string strAddress = xmlControllerNode.SubscriberMask.FillIOMask(Convert.ToInt32(hwBusNode.BusNodeID), -1, nInsertAtModNumber2, Convert.ToInt32(reg.Number), -1, -1, -1);
											pubVariable.Address = Convert.ToInt32(strAddress);
											string strName = hwBusNode.BusNodeName + "_" + xmlModule.Name + "_" + string.Format("{0:D2}", nInsertAtModNumber2) + "_" + reg.PubVarController;
											pubVariable.Name = strName.Replace('-', '_');
											pubVariable.DataType = reg.Type;
											pubVariable.GenerateVariable = false;
											addSubVarList.Add(pubVariable);
										}
									}
									nIndexInsert = -1;
									for (int nSubVar = 0; nSubVar < pubContNode.GetVariablesCount(); nSubVar++)
									{
										PublisherVariable subVariable = pubContNode.GetVariableAt(nSubVar);
										string strSubAddress = subVariable.Address.ToString(CultureInfo.InvariantCulture);
										xmlControllerNode.SubscriberMask.DivideAddress(strSubAddress, out nAddrBusNodeID, out nAddrField2, out nModuleNumber, out nAddrRegNumber, out nAddrField5, out nAddrField6, out nAddrField7);
										if (nModuleNumber != -1 && nModuleNumber >= nInsertAtModNumber2)
										{
											if (nModuleNumber == nInsertAtModNumber2 && nIndexInsert == -1)
											{
												nIndexInsert = nSubVar;
											}
											strSubAddress = xmlControllerNode.SubscriberMask.ReplaceAddress(strSubAddress, nAddrBusNodeID, nAddrField2, nModuleNumber + 1, nAddrRegNumber, nAddrField5, nAddrField6, nAddrField7);
											subVariable.Address = Convert.ToInt32(strSubAddress);
											subVariable.Name = subVariable.AdjustName(nModuleNumber + 1);
										}
									}
									if (addSubVarList.Count > 0)
									{
										pubContNode.InsertVariables(nIndexInsert, addSubVarList);
									}
									// The bus subscriber is rebuilt from the controller publisher,
									// with the two masks swapped compared with the earlier call.
									subBusNode.AdjustSubscriberVariables(pubContNode, xmlBusNode.RegisterNumberMask, xmlControllerNode.SubscriberMask, hwBusNode.BusNodeID, nInsertAtModNumber2, false, null);
								}
							}
						}
					}
				}
				else if (nInsertAtIndex == -1 && nRemoveAtIndex != -1)
				{
					// Only the nodes before the index count, so the result is the same whether or
					// not the removed node is still in the tree.
					int nRemoveAtModNumber2 = CalcModuleNumber(tBusNode, 0, nRemoveAtIndex);
					if (nRemoveAtModNumber2 != -1)
					{
						int nAddrBusNodeID = 0, nAddrField2 = 0, nModuleNumber = 0, nAddrRegNumber = 0, nAddrField5 = 0, nAddrField6 = 0, nAddrField7 = 0;
						// The loop walks backwards so RemoveVariableAt does not shift indices it
						// has yet to visit. For example, when module 3 is removed, its variables
						// are deleted, 4 becomes 3 and 5 becomes 4.
						for (int nPubVar = pubBusNode.GetVariablesCount() - 1; nPubVar >= 0; nPubVar--)
						{
							PublisherVariable pubVariable = pubBusNode.GetVariableAt(nPubVar);
							string strAddress = pubVariable.Address.ToString(CultureInfo.InvariantCulture);
							xmlBusNode.RegisterNumberMask.DivideAddress(strAddress, out nAddrBusNodeID, out nAddrField2, out nModuleNumber, out nAddrRegNumber, out nAddrField5, out nAddrField6, out nAddrField7);
							if (nModuleNumber != -1)
							{
								if (nModuleNumber == nRemoveAtModNumber2)
								{
									pubBusNode.RemoveVariableAt(nPubVar);
								}
								else if (nModuleNumber > nRemoveAtModNumber2)
								{
									strAddress = xmlBusNode.RegisterNumberMask.ReplaceAddress(strAddress, nAddrBusNodeID, nAddrField2, nModuleNumber - 1, nAddrRegNumber, nAddrField5, nAddrField6, nAddrField7);
									pubVariable.Address = Convert.ToInt32(strAddress);
									pubVariable.Name = pubVariable.AdjustName(nModuleNumber - 1);
								}
							}
						}
						// -1 is passed as the module number because no module was added.
						subContNode.AdjustSubscriberVariables(pubBusNode, xmlControllerNode.SubscriberMask, xmlBusNode.RegisterNumberMask, hwBusNode.BusNodeID, -1, false, null);

						// The controller publisher gets the same delete-and-shift-down pass, using
						// the controller's subscriber mask.
						for (int nSubVar = pubContNode.GetVariablesCount() - 1; nSubVar >= 0; nSubVar--)
						{
							PublisherVariable subVariable = pubContNode.GetVariableAt(nSubVar);
							string strAddress = subVariable.Address.ToString(CultureInfo.InvariantCulture);
							xmlControllerNode.SubscriberMask.DivideAddress(strAddress, out nAddrBusNodeID, out nAddrField2, out nModuleNumber, out nAddrRegNumber, out nAddrField5, out nAddrField6, out nAddrField7);
							if (nModuleNumber != -1)
							{
								if (nModuleNumber == nRemoveAtModNumber2)
								{
									pubContNode.RemoveVariableAt(nSubVar);
								}
								else if (nModuleNumber > nRemoveAtModNumber2)
								{
									strAddress = xmlControllerNode.SubscriberMask.ReplaceAddress(strAddress, nAddrBusNodeID, nAddrField2, nModuleNumber - 1, nAddrRegNumber, nAddrField5, nAddrField6, nAddrField7);
									subVariable.Address = Convert.ToInt32(strAddress);
									subVariable.Name = subVariable.AdjustName(nModuleNumber - 1);
								}
							}
						}
						subBusNode.AdjustSubscriberVariables(pubContNode, xmlBusNode.RegisterNumberMask, xmlControllerNode.SubscriberMask, hwBusNode.BusNodeID, -1, false, null);
					}
				}
				else if (nInsertAtIndex != -1 && nRemoveAtIndex != -1)
				{
					// This is the tree index where the moved node now sits. When it came from an
					// earlier index, the target is one lower, so remove 1 and insert 4 reads
					// Nodes[3].
					int nModuleNumber = nInsertAtIndex;
					if (nRemoveAtIndex < nInsertAtIndex)
					{
						nModuleNumber--;
					}
					// A moved NoModuleCount node changes no numbering, so the list work is
					// skipped, while code generation still runs.
					bool bAdjustPubSub = true;
					TreeNode tSolnoliaNode = tBusNode.Nodes[nModuleNumber];
					if (tSolnoliaNode != null && tSolnoliaNode.Tag != null)
					{
						NodeTag solnoliaTag = tSolnoliaNode.Tag as NodeTag;
						if (solnoliaTag != null)
						{
							HardwareNode hwSolnoliaNode = solnoliaTag.HardwareNode;
							if (hwSolnoliaNode != null)
							{
								XmlHardwareData xmlModule = _hwmClient.GetXMLControllerDataFromID(hwSolnoliaNode.ID);
								if (xmlModule != null && xmlModule.NoModuleCount)
								{
									bAdjustPubSub = false;
								}
							}
						}
					}

					int nModIndexRemove = CalcModuleNumber(tBusNode, 0, nRemoveAtIndex);
					int nModIndexInsert = CalcModuleNumber(tBusNode, 0, nModuleNumber);
					if (nRemoveAtModNumber != -1)
					{
						nModIndexRemove = nRemoveAtModNumber;
					}
					if (nInsertAtModNumber != -1)
					{
						nModIndexInsert = nInsertAtModNumber;
					}
					// Equal module numbers mean the order of numbered modules did not change.
					if (bAdjustPubSub && nModIndexRemove != nModIndexInsert)
					{
						// Moving to a higher number shifts the modules in between down by one, and
						// moving lower shifts them up. For example, remove 3 and insert 5 gives
						// the moved 3 the number 5, while 4 and 5 become 3 and 4.
						int nDirection = nModIndexRemove < nModIndexInsert ? -1 : 1;
						int nPubFirstIndex = -1;
						int nPubMoveCount = 0;
						int nPubInsertIndex = -1;
						int nAddrBusNodeID = 0, nAddrField2 = 0, nModuleNumber2 = 0, nAddrRegNumber = 0, nAddrField5 = 0, nAddrField6 = 0, nAddrField7 = 0;
						// In one pass, each variable of the moved module is renumbered to the
						// target and counted, and the index of the first one is kept. Variables
						// between source and target get nDirection added. The first variable past
						// the range, or for backward moves the first that had the target number,
						// becomes the paste point.
						for (int nPubVar = 0; nPubVar < pubBusNode.GetVariablesCount(); nPubVar++)
						{
							PublisherVariable pubVariable = pubBusNode.GetVariableAt(nPubVar);
							string strAddress = pubVariable.Address.ToString(CultureInfo.InvariantCulture);
							xmlBusNode.RegisterNumberMask.DivideAddress(strAddress, out nAddrBusNodeID, out nAddrField2, out nModuleNumber2, out nAddrRegNumber, out nAddrField5, out nAddrField6, out nAddrField7);
							if (nModuleNumber2 != -1)
							{
								if (nModuleNumber2 >= nModIndexRemove)
								{
									if (nModuleNumber2 == nModIndexRemove)
									{
										strAddress = xmlBusNode.RegisterNumberMask.ReplaceAddress(strAddress, nAddrBusNodeID, nAddrField2, nModIndexInsert, nAddrRegNumber, nAddrField5, nAddrField6, nAddrField7);
										pubVariable.Address = Convert.ToInt32(strAddress);
										pubVariable.Name = pubVariable.AdjustName(nModIndexInsert);
										if (nPubFirstIndex == -1)
										{
											nPubFirstIndex = nPubVar;
										}
										nPubMoveCount++;
									}
									else if (nModuleNumber2 <= nModIndexInsert)
									{
										strAddress = xmlBusNode.RegisterNumberMask.ReplaceAddress(strAddress, nAddrBusNodeID, nAddrField2, nModuleNumber2 + nDirection, nAddrRegNumber, nAddrField5, nAddrField6, nAddrField7);
										pubVariable.Address = Convert.ToInt32(strAddress);
										pubVariable.Name = pubVariable.AdjustName(nModuleNumber2 + nDirection);
									}
									else if (nModuleNumber2 > nModIndexInsert && nPubInsertIndex == -1)
									{
										nPubInsertIndex = nPubVar;
									}
								}
								else if (nModuleNumber2 >= nModIndexInsert)
								{
									strAddress = xmlBusNode.RegisterNumberMask.ReplaceAddress(strAddress, nAddrBusNodeID, nAddrField2, nModuleNumber2 + nDirection, nAddrRegNumber, nAddrField5, nAddrField6, nAddrField7);
									pubVariable.Address = Convert.ToInt32(strAddress);
									pubVariable.Name = pubVariable.AdjustName(nModuleNumber2 + nDirection);
									if (nModuleNumber2 == nModIndexInsert && nPubInsertIndex == -1)
									{
										nPubInsertIndex = nPubVar;
									}
								}
							}
						}
						// When no paste point was found, a forward move pastes at the end and a
						// backward move at the start.
						if (nPubInsertIndex == -1)
						{
							nPubInsertIndex = nDirection == -1 ? pubBusNode.GetVariablesCount() : 0;
						}
						List<PublisherVariable> pubPasteList = new List<PublisherVariable>();
						// The moved module's variables are taken as one contiguous run of
						// nPubMoveCount entries, starting at nPubFirstIndex.
						for (int nPubVar = nPubFirstIndex; nPubVar < nPubFirstIndex + nPubMoveCount; nPubVar++)
						{
							pubPasteList.Add(pubBusNode.GetVariableAt(nPubVar));
						}
						if (pubPasteList.Count > 0 && nPubInsertIndex > -1)
						{
							// After the run is cut, a paste point behind it drops by the run's
							// length. For example, with first 2, count 3 and paste 8, the run is
							// pasted at 5.
							pubBusNode.RemoveVariables(nPubFirstIndex, nPubMoveCount);
							if (nPubInsertIndex > nPubFirstIndex)
							{
								nPubInsertIndex -= nPubMoveCount;
							}
							pubBusNode.InsertVariables(nPubInsertIndex, pubPasteList);
						}
						// The controller subscriber is rebuilt with the target module number.
						subContNode.AdjustSubscriberVariables(pubBusNode, xmlControllerNode.SubscriberMask, xmlBusNode.RegisterNumberMask, hwBusNode.BusNodeID, nModIndexInsert, false, null);

						// The same counters are reused for the controller publisher list.
						nPubFirstIndex = -1;
						nPubMoveCount = 0;
						nPubInsertIndex = -1;
						for (int nSubVar = 0; nSubVar < pubContNode.GetVariablesCount(); nSubVar++)
						{
							PublisherVariable subVariable = pubContNode.GetVariableAt(nSubVar);
							string strAddress = subVariable.Address.ToString(CultureInfo.InvariantCulture);
							xmlControllerNode.SubscriberMask.DivideAddress(strAddress, out nAddrBusNodeID, out nAddrField2, out nModuleNumber2, out nAddrRegNumber, out nAddrField5, out nAddrField6, out nAddrField7);
							if (nModuleNumber2 != -1)
							{
								if (nModuleNumber2 >= nModIndexRemove)
								{
									if (nModuleNumber2 == nModIndexRemove)
									{
										strAddress = xmlControllerNode.SubscriberMask.ReplaceAddress(strAddress, nAddrBusNodeID, nAddrField2, nModIndexInsert, nAddrRegNumber, nAddrField5, nAddrField6, nAddrField7);
										subVariable.Address = Convert.ToInt32(strAddress);
										subVariable.Name = subVariable.AdjustName(nModIndexInsert);
										if (nPubFirstIndex == -1)
										{
											nPubFirstIndex = nSubVar;
										}
										nPubMoveCount++;
									}
									else if (nModuleNumber2 <= nModIndexInsert)
									{
										strAddress = xmlControllerNode.SubscriberMask.ReplaceAddress(strAddress, nAddrBusNodeID, nAddrField2, nModuleNumber2 + nDirection, nAddrRegNumber, nAddrField5, nAddrField6, nAddrField7);
										subVariable.Address = Convert.ToInt32(strAddress);
										subVariable.Name = subVariable.AdjustName(nModuleNumber2 + nDirection);
									}
									else if (nModuleNumber2 > nModIndexInsert && nPubInsertIndex == -1)
									{
										nPubInsertIndex = nSubVar;
									}
								}
								else if (nModuleNumber2 >= nModIndexInsert)
								{
									strAddress = xmlControllerNode.SubscriberMask.ReplaceAddress(strAddress, nAddrBusNodeID, nAddrField2, nModuleNumber2 + nDirection, nAddrRegNumber, nAddrField5, nAddrField6, nAddrField7);
									subVariable.Address = Convert.ToInt32(strAddress);
									subVariable.Name = subVariable.AdjustName(nModuleNumber2 + nDirection);
									if (nModuleNumber2 == nModIndexInsert && nPubInsertIndex == -1)
									{
										nPubInsertIndex = nSubVar;
									}
								}
							}
						}
						// Only forward moves get the end as their default here. A backward move
						// with no paste point keeps -1, and the cut-and-paste is then skipped.
						if (nPubInsertIndex == -1 && nDirection == -1)
						{
							nPubInsertIndex = pubContNode.GetVariablesCount();
						}
						pubPasteList.Clear();
						for (int nSubVar = nPubFirstIndex; nSubVar < nPubFirstIndex + nPubMoveCount; nSubVar++)
						{
							pubPasteList.Add(pubContNode.GetVariableAt(nSubVar));
						}
						if (pubPasteList.Count > 0 && nPubInsertIndex > -1)
						{
							// An exception from the cut or paste is written to the console, and
							// the bus subscriber adjustment and code generation still run.
							try
							{
								pubContNode.RemoveVariables(nPubFirstIndex, nPubMoveCount);
								if (nPubInsertIndex > nPubFirstIndex)
								{
									nPubInsertIndex -= nPubMoveCount;
								}
								pubContNode.InsertVariables(nPubInsertIndex, pubPasteList);
							}
							catch (Exception exc)
							{
								Console.WriteLine(exc);
							}
						}
						subBusNode.AdjustSubscriberVariables(pubContNode, xmlBusNode.RegisterNumberMask, xmlControllerNode.SubscriberMask, hwBusNode.BusNodeID, nModIndexInsert, false, null);
					}
				}
			}
			// Code is generated again for the controller's project and configuration, using the
			// project's library descriptors. The list of generated files is discarded.
			ConfigTag configTag = FindConfigTag(tContNode);
			if (configTag != null)
			{
				_hwmClient.GetLibraryDescriptorsFromProject(configTag.PrjName, out string[] lstLibraryNames);
				_hwmClient.GenerateCode(configTag.PrjName, configTag.ConfigName, lstLibraryNames, out string[] _);
			}
		}
		/// <summary>
		/// Numbering starts at 2. Each child from nStartIndex up to, but not including, nModIndex
		/// adds one when its hardware data is found and is not NoModuleCount, and indices past
		/// Nodes.Count are ignored. For example, with children counted, NoModuleCount, any and
		/// nModIndex 2, the result is 2 + 1 = 3. The result is never below 2.
		/// </summary>
		public int CalcModuleNumber(TreeNode tNode, int nStartIndex, int nModIndex)
		{
			int nModuleNumber = 2;
			for (int nNode = nStartIndex; nNode <= nModIndex; nNode++)
			{
				if (nNode < tNode.Nodes.Count)
				{
					TreeNode tChildNode = tNode.Nodes[nNode];
					if (tChildNode != null && tChildNode.Tag != null)
					{
						NodeTag childTag = tChildNode.Tag as NodeTag;
						if (childTag != null && childTag.HardwareNode != null)
						{
							XmlHardwareData xmlModule = _hwmClient.GetXMLControllerDataFromID(childTag.HardwareNode.ID);
							if (xmlModule != null && !xmlModule.NoModuleCount && nNode != nModIndex)
							{
								nModuleNumber++;
							}
						}
					}
				}
			}
			return nModuleNumber;
		}		

		/// <summary>
		/// Every output is set to null first, and the method returns at the first missing piece.
		/// The hardware nodes can therefore come back set while the pub/subs are null, and
		/// pubContNode is set only when the other three are found.
		/// </summary>
		public void GetGeneratedPubSubs(TreeNode tBusNode, TreeNode tContNode, out Publisher pubBusNode, out Subscriber subContNode,
										out Publisher pubContNode, out Subscriber subBusNode, out HardwareNode hwBusNode, out HardwareNode hwContNode)
		{
			subContNode = null;
			subBusNode = null;
			pubContNode = null;
			pubBusNode = null;
			hwBusNode = null;
			hwContNode = null;

			if (tBusNode == null || tBusNode.Tag == null || tContNode == null || tContNode.Tag == null)
			{
				return;
			}

			NodeTag busTag = tBusNode.Tag as NodeTag;
			NodeTag contTag = tContNode.Tag as NodeTag;
			if (busTag == null || contTag == null)
			{
				return;
			}

			hwBusNode = busTag.HardwareNode;
			hwContNode = contTag.HardwareNode;
			if (hwBusNode == null || hwContNode == null)
			{
				return;
			}

			ConfigTag configTag = FindConfigTag(tContNode);
			if (configTag == null)
			{
				return;
			}

			List<PubSubCommunication> generatedPubSubCommunications = new List<PubSubCommunication>();
			_hwmClient.PubSubCommunications.FindPubSubCommunications(configTag.PrjName, configTag.ConfigName, hwBusNode.BusNodeID, generatedPubSubCommunications);
			// The project and configuration come from the controller node, and the search key is
			// the bus node ID. Zero matches or more than one leave the pub/sub outputs null.
			if (generatedPubSubCommunications.Count != 1)
			{
				return;
			}

			pubBusNode = generatedPubSubCommunications[0].BusNodePub;
			if (pubBusNode == null)
			{
				return;
			}

			subContNode = generatedPubSubCommunications[0].CtrlNodeSub;
			if (subContNode == null)
			{
				return;
			}

			subBusNode = generatedPubSubCommunications[0].BusNodeSub;
			if (subBusNode == null)
			{
				return;
			}

			pubContNode = generatedPubSubCommunications[0].CtrlNodePub;
		}

		/// <summary>
		/// The controller node's subtree is restored through SynchronizeTreeViewFromBackup only
		/// when the node and its hardware node are found. Otherwise the method does nothing.
		/// </summary>
		public void AdjustTreeElements(string strPrjName, string strConfigName)
		{
			TreeNode tControllerNode = FindControllerNode(strPrjName, strConfigName);
			if (tControllerNode == null || tControllerNode.Tag == null)
			{
				return;
			}
			NodeTag nodeTag = tControllerNode.Tag as NodeTag;
			if (nodeTag == null)
			{
				return;
			}
			HardwareNode hwNode = nodeTag.HardwareNode;

			if (hwNode != null)
			{
				SynchronizeTreeViewFromBackup(tControllerNode, hwNode);
			}
		}
		/// <summary>
		/// LParam packs screen coordinates as two signed 16-bit values: x in the low word and y in
		/// the high word. The casts to short keep negative positions, so 0xFFFF0010 gives x = 16
		/// and y = -1.
		/// </summary>
		public void HandleContextMenu(Message msg)
		{
			int lParam = (int)msg.LParam.ToInt64();
			short sXPos = (short)(lParam & 0xffff);
			short sYPos = (short)((lParam >> 16) & 0xffff);

			Point ptPos = new Point(sXPos, sYPos);
			ptPos = HardwareManagerTreeView.PointToClient(ptPos);

			// The docking menu opens only over empty tree area. A click on a node returns here.
			if (HardwareManagerTreeView.GetNodeAt(ptPos) != null)
			{
				return;
			}

			// The menu font is taken once from the global regular font and reused afterwards.
			if (!_bContextFontSet)
			{
				string strRegularFontName = string.Empty;
				float nRegularFontSize = 0.0f;
				_hwmClient.GetRegularGlobalFont(ref strRegularFontName, ref nRegularFontSize);
				DockingContextMenuStrip.Font = new Font(strRegularFontName, nRegularFontSize);
				_bContextFontSet = true;
			}

			// All items are reset first so no state from an earlier opening remains.
			floatingToolStripMenuItem.Enabled = true;
			dockingToolStripMenuItem.Enabled = true;
			autoHideToolStripMenuItem.Enabled = true;
			hideToolStripMenuItem.Enabled = true;

			floatingToolStripMenuItem.Checked = false;
			dockingToolStripMenuItem.Checked = false;
			tabbedDocumentToolStripMenuItem.Checked = false;
			autoHideToolStripMenuItem.Checked = false;

			// The pane state codes 0 to 3 match those DockingMenuItemClick sends. State 3
			// (auto-hide) disables floating, docking and hide, and any other value leaves nothing
			// checked.
			int nPaneState = _hwmClient.GetWorkspacePaneState();
			switch (nPaneState)
			{
				case 0:
					floatingToolStripMenuItem.Checked = true;
					break;
				case 1:
					dockingToolStripMenuItem.Checked = true;
					break;
				case 2:
					tabbedDocumentToolStripMenuItem.Checked = true;
					break;
				case 3:
					autoHideToolStripMenuItem.Checked = true;
					floatingToolStripMenuItem.Enabled = false;
					dockingToolStripMenuItem.Enabled = false;
					hideToolStripMenuItem.Enabled = false;
					break;
			}

			DockingContextMenuStrip.Show(sXPos, sYPos);
		}
		/// <summary>
		/// Menu item names map to the same codes HandleContextMenu reads, with 4 for hide. An
		/// unmatched name sends nothing, so renaming a menu item breaks this mapping.
		/// </summary>
		private void DockingMenuItemClick(object sender, EventArgs e)
		{
			ToolStripMenuItem tsMenuItem = sender as ToolStripMenuItem;
			if (tsMenuItem == null)
			{
				return;
			}

			int nPaneState = -1;
			switch (tsMenuItem.Name)
			{
				case "floatingToolStripMenuItem":
					nPaneState = 0;
					break;
				case "dockingToolStripMenuItem":
					nPaneState = 1;
					break;
				case "tabbedDocumentToolStripMenuItem":
					nPaneState = 2;
					break;
				case "autoHideToolStripMenuItem":
					nPaneState = 3;
					break;
				case "hideToolStripMenuItem":
					nPaneState = 4;
					break;
			}

			if (nPaneState != -1)
			{
				_hwmClient.SetWorkspacePaneState(nPaneState);
			}
		}
		
		/// <summary>
		/// The highlighted node is used first. Without one, the first child of the first child of
		/// the first child of the configuration node is taken.
		/// </summary>
		public void RefreshHighlightedBusNodeID(string strPrj, string strConfig, HardwareNode hwNode)
		{
			TreeNode tBusNode = _nodeHilight;
			
			if (tBusNode == null)
			{
				// A project node is found by its label: the project name, a space and ResSystem.
				string strSearch = strPrj + " " + _treeViewCore.ResSystem;
				TreeNode tPrjNode = _hwmClient.FindTreeNode(strSearch, HardwareManagerTreeView.Nodes);
				if (tPrjNode != null)
				{
					TreeNode tConfigNode = _hwmClient.FindTreeNode(strConfig, tPrjNode.Nodes);
					if (tConfigNode != null)
					{
						TreeNode tEthernetNode = tConfigNode.FirstNode;
						TreeNode tSolnoliaNode = tEthernetNode?.FirstNode;
						TreeNode tBusNodeTemp = tSolnoliaNode?.FirstNode;
						if (tBusNodeTemp != null)
						{
							tBusNode = tBusNodeTemp;
						}
					}
				}
			}

			if(tBusNode == null)
			{
				return;
			}

			// The old path is read before the label changes, so open MDI windows can be matched
			// and retitled.
			string strPathOld = _treeViewCore.GetTreeNodePath(tBusNode);
			string strNameActive = tBusNode.Text;
			// Only the last " (" suffix is cut, so "Node (5)" with BusNodeID 7 becomes "Node (7)".
			int nIndexName = strNameActive.LastIndexOf(" (", StringComparison.Ordinal);
			if(nIndexName > -1)
			{
				strNameActive = strNameActive.Substring(0, nIndexName);
			}
			strNameActive += " (" + hwNode.BusNodeID + ")";
			tBusNode.Text = strNameActive;
			string strPathNew = _treeViewCore.GetTreeNodePath(tBusNode);
			_hwmClient.AdjustMDIWindowTitle(strPathOld, strPathNew, "BusNode", IntPtr.Zero);
		}
		/// <summary>
		/// The node holding hwNode is searched in the configuration subtree. Its suffix shows Key
		/// when it has one, otherwise BusNodeID, and the window kind passed is "Axis" or "BusNode"
		/// to match.
		/// </summary>
		public void RefreshBusNodeID(string strPrj, string strConfig, HardwareNode hwNode)
		{
			string strSearch = strPrj + " " + _treeViewCore.ResSystem;
			TreeNode tPrjNode = _hwmClient.FindTreeNode(strSearch, HardwareManagerTreeView.Nodes);
			if (tPrjNode != null)
			{
				TreeNode tConfigNode = _hwmClient.FindTreeNode(strConfig, tPrjNode.Nodes);
				if (tConfigNode != null)
				{
					TreeNode tBusNode = _hwmClient.FindTreeNodeWithHardwareNode(tConfigNode.Nodes, true, hwNode);
					string strPathOld = _treeViewCore.GetTreeNodePath(tBusNode);
					string strNameActive = tBusNode.Text;
					int nIndexName = strNameActive.LastIndexOf(" (", StringComparison.Ordinal);
					if (nIndexName > -1)
					{
						strNameActive = strNameActive.Substring(0, nIndexName);
					}
					if (string.IsNullOrEmpty(hwNode.Key))
					{
						strNameActive += " (" + hwNode.BusNodeID + ")";
					}
					else
					{
						strNameActive += " (" + hwNode.Key + ")";
					}
					tBusNode.Text = strNameActive;
					string strPathNew = _treeViewCore.GetTreeNodePath(tBusNode);
					_hwmClient.AdjustMDIWindowTitle(strPathOld, strPathNew, string.IsNullOrEmpty(hwNode.Key) ? "BusNode" : "Axis", IntPtr.Zero);
				}
			}
		}
		/// <summary>
		/// The module label's suffix is replaced with the user name. The method returns silently
		/// when no node holds hwNode.
		/// </summary>
		public void RefreshHighlightedUserName(string strPrj, string strConfig, HardwareNode hwNode)
		{
			string strSearch = strPrj + " " + _treeViewCore.ResSystem;
			TreeNode tPrjNode = _hwmClient.FindTreeNode(strSearch, HardwareManagerTreeView.Nodes);
			if (tPrjNode != null)
			{
				TreeNode tConfigNode = _hwmClient.FindTreeNode(strConfig, tPrjNode.Nodes);
				if (tConfigNode != null)
				{
					TreeNode tModuleNode = _hwmClient.FindTreeNodeWithHardwareNode(tConfigNode.Nodes, true, hwNode);
					if (tModuleNode == null)
					{
						return;
					}
					string strPathOld = _treeViewCore.GetTreeNodePath(tModuleNode);
					string strNameActive = tModuleNode.Text;
					int nIndexName = strNameActive.LastIndexOf(" (", StringComparison.Ordinal);
					if (nIndexName > -1)
					{
						strNameActive = strNameActive.Substring(0, nIndexName);
					}
					strNameActive += " (" + hwNode.UserName + ")";
					tModuleNode.Text = strNameActive;
					string strPathNew = _treeViewCore.GetTreeNodePath(tModuleNode);
					_hwmClient.AdjustMDIWindowTitle(strPathOld, strPathNew, "IOModule", IntPtr.Zero);

				}
			}
		}

		/// <summary>
		/// The progress range is worked out before any deletion. It is the pub/sub count, plus bus
		/// node and EtherNet/IP adapter counts when the selection is not under a controller, or
		/// else one step, plus one more step. bOverwriteAll is shared by ref, so each deletion call
		/// sees the value the previous one left. Results are gathered and shown only when the run
		/// is not cancelled.
		/// </summary>
		private void DeleteAllNodeConfigurationsClick(object sender, EventArgs e)
		{
			HardwareConfiguration hwConfig = _treeViewCore.FindConfigNode(HardwareManagerTreeView.SelectedNode, out string strPrjName, out string strConfigName, false);
			bool bOverwriteAll = true;
			List<ResultDialogItem> pubSubDAResultItemCollection = new List<ResultDialogItem>();
			TreeNode tEthernetNode = _hwmClient.FindControllerNode(HardwareManagerTreeView.SelectedNode);
			int nMaxSteps = 0;
			int nCount = 0;
			int nCountEthernetIPAdapterConfig = 0;
			GetPubSubCount(HardwareManagerTreeView.SelectedNode.Nodes, ref nMaxSteps);

			if (tEthernetNode == null)
			{
				GetBusNodeCount(HardwareManagerTreeView.SelectedNode.Nodes, ref nCount);
				nMaxSteps += nCount;
				GetEthernetIPAdapterCount(HardwareManagerTreeView.SelectedNode.Nodes, out nCountEthernetIPAdapterConfig);
				nMaxSteps += nCountEthernetIPAdapterConfig;
			}
			else
			{
				nMaxSteps++;
			}
			nMaxSteps++;

			try
			{
				StartProgressDialog();
				SetProgressDialogMinMax(1, nMaxSteps);
				SetProgressBarText(Resources.StartDeletingPubSub);

				DeleteAllNodeFiles(HardwareManagerTreeView.SelectedNode, hwConfig, strPrjName, strConfigName, ref bOverwriteAll, pubSubDAResultItemCollection);

				// The config-node path runs when the selection is not under a controller and
				// carries a ConfigTag. Any other selection outside a controller only gets
				// DeleteAllNodeFiles.
				if (tEthernetNode == null && HardwareManagerTreeView.SelectedNode.Tag != null)
				{
					if (HardwareManagerTreeView.SelectedNode.Tag is ConfigTag)
					{
						// The ModConfig file name comes from its pattern with an empty argument,
						// placed in the project's generated files folder.
						string strModConfigDAFile = Path.Combine(_hwmClient.GetJetSymGeneratedFilesPath(strPrjName), HardwareConfigFiles.CreateFileName("ModConfig{0}.da", string.Empty));
						foreach (TreeNode tChildNode in HardwareManagerTreeView.SelectedNode.Nodes)
						{
							SetProgressBarText(Resources.DeleteModConfig);
							DeleteModConfigDAFile(tChildNode, strModConfigDAFile, hwConfig, ref bOverwriteAll, pubSubDAResultItemCollection);
							IncreaseBar(1);
							HandleCancelState();
						}
						// The configuration's first child is used as the Ethernet node for the net
						// consistency file.
						if (HardwareManagerTreeView.SelectedNode.Nodes.Count > 0)
						{
							tEthernetNode = HardwareManagerTreeView.SelectedNode.Nodes[0];
							SetProgressBarText(Resources.DeleteNetConsistency);
							DeleteNetConsistencyXML(tEthernetNode, hwConfig, strPrjName, strConfigName, ref bOverwriteAll, pubSubDAResultItemCollection);
							IncreaseBar(1);
							HandleCancelState();
						}
						if (nCountEthernetIPAdapterConfig > 0)
						{
							SetProgressBarText(Resources.DeleteEthernetIPAdapterConfig);
							foreach (TreeNode tEthernetChildNode in HardwareManagerTreeView.SelectedNode.Nodes)
							{
								if (tEthernetChildNode.Tag != null)
								{
									NodeTag nodeTag = tEthernetChildNode.Tag as NodeTag;
									if (nodeTag != null && nodeTag.HardwareNode != null)
									{
										XmlHardwareData hardwareData = _hwmClient.GetXMLControllerDataFromID(nodeTag.HardwareNode.ID);
										// Adapter configuration is deleted only for children whose
										// hardware data sets EthernetIPAdapterConfig.
										if (hardwareData != null && hardwareData.EthernetIPAdapterConfig)
										{
											DeleteEthernetIPAdapterConfig(tEthernetChildNode, strPrjName, strConfigName, ref bOverwriteAll, pubSubDAResultItemCollection);
											IncreaseBar(1);
											HandleCancelState();
										}
									}
								}
							}

						}
					}
				}
				else if (tEthernetNode != null)
				{
					// When the selection is under a controller, one ModConfig step and one net
					// consistency step run for that controller node.
					string strModConfigDAFile = Path.Combine(_hwmClient.GetJetSymGeneratedFilesPath(strPrjName), HardwareConfigFiles.CreateFileName("ModConfig{0}.da", string.Empty));
					SetProgressBarText(Resources.DeleteModConfig);
					DeleteModConfigDAFile(tEthernetNode, strModConfigDAFile, hwConfig, ref bOverwriteAll, pubSubDAResultItemCollection);
					IncreaseBar(1);
					HandleCancelState();
					SetProgressBarText(Resources.DeleteNetConsistency);
					DeleteNetConsistencyXML(tEthernetNode, hwConfig, strPrjName, strConfigName, ref bOverwriteAll, pubSubDAResultItemCollection);
					IncreaseBar(1);
					HandleCancelState();
				}
			}
			catch (ProgressDialogCancelException ex)
			{
				// On ProgressDialogCancelException, the dialog is closed and the method returns
				// without showing the collected results.
				Trace.WriteLine(ex.Message);
				StopProgressDialog();
				return;
			}
			StopProgressDialog();
			CreatePubSubResultMessage(pubSubDAResultItemCollection);
		}
	}
}
