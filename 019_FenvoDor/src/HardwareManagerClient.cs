/*
 * Builds controller connection settings from a controller type and stored defaults, and keeps
 * per-project lists of controllers, active configurations and project paths. It also relays axis
 * and axis-group changes to subscribers, saves, rolls back and loads project hardware data, and
 * forwards axis-configuration callbacks. View calls go through Invoke or BeginInvoke on
 * _hardwareManagerView, and only when its handle exists. AddControllers must run for a project
 * before GetControllers or GetAllControllers return a list for it, and it applies any pending
 * controller change requests for that project. CreateNewHardwareConfig sets
 * _bLoadWorkspaceCompleted, which gates STX handling in SetActiveProjectAndConfiguration and
 * asynchronous highlighting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using FenvoDor.Interfaces;
using FenvoDor.Interop;
using FenvoDor.Properties;
using FenvoDor.ViewClasses;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;
using Solnolia.Common.Workspace;
using JSlib;
using IAxis = Solnolia.Common.Hardware.IAxis;

namespace FenvoDor
{
	/**
    * This class provides implementation of IHardwareManagerClient 
    **/
	public partial class HardwareManagerClient : IHardwareManagerClient
	{
		/**
		 * Implementation of IHardwareManagerClient
		 */
		public bool GetPossibleControllerData(string strPrj, string strConfig, string strController, IControllerData cData, bool bIgnorePrjType = false)
		{
			// Fills cData from the controller type and the refreshed defaults and returns true. If
			// either the hardware configuration or the controller type can't be found, it returns
			// false and leaves cData unchanged. The configuration is only checked for existence;
			// none of its values are read.
			var bReturn = false;
			var hwConf = GetHardwareConfiguration(strPrj, strConfig);
			if (hwConf != null)
			{
				var nPrjType = GetProjectType(strPrj);
				// With bIgnorePrjType the type is found by name alone; otherwise the project type
				// must match too, so a name known only for another project type gives null and a
				// false result.
				var actualControllerType = bIgnorePrjType ? ControllerType.GetByName(strController) : ControllerType.GetByNameAndPrjType(strController, nPrjType);
				if (actualControllerType != null)
				{
					// Refreshing before reading means each call copies the current stored
					// defaults, not a cached snapshot.
					RefreshDefaultControllerData();
					var defaultControllerData = GetDefaultControllerData();

					cData.Name = actualControllerType.DisplayName;
					cData.CtrlType = actualControllerType.ID;
					cData.AxisGroups = actualControllerType.Motion.IsSupported;
					cData.CanAutoflash = actualControllerType.Autoflash;
					// Autoflash is on only when the defaults ask for it and the controller type
					// supports it; for example, default true with a type lacking autoflash gives
					// false.
					cData.Autoflash = defaultControllerData.Autoflash && actualControllerType.Autoflash;
					cData.Autorun = defaultControllerData.Autorun;
					cData.OnlineVersionDetection = defaultControllerData.OnlineVersionDetection;

					// [Serial/Jetway/PCPPLC/Ethernet/CAN] [Old & New protocol] [Timeout] [Autoflash]

					// Interfaces
					cData.CanSerial = actualControllerType.HasInterfaceType(InterfaceFlagType.Serial);
					cData.CanJetway = actualControllerType.HasInterfaceType(InterfaceFlagType.JetWay);
					cData.CanPCPPLC = actualControllerType.HasInterfaceType(InterfaceFlagType.PCPPLC);
					cData.CanEthernet = actualControllerType.HasInterfaceType(InterfaceFlagType.Ethernet);
					cData.CanCAN = actualControllerType.HasInterfaceType(InterfaceFlagType.Can);

					cData.EthernetAxes = actualControllerType.EthernetAxisAvailable;
					cData.BigEndian = actualControllerType.BigEndian;

					// One selection flag is set to true and the others keep whatever cData already
					// held. A type outside the five listed cases falls back to Ethernet.
					switch (actualControllerType.DefaultInterfaceType)
					{
						case Solnolia.Common.Jet32.InterfaceType.Ethernet:
							cData.Ethernet = true;
							break;

						case Solnolia.Common.Jet32.InterfaceType.JetCAN:
							cData.CAN = true;
							break;

						case Solnolia.Common.Jet32.InterfaceType.JetWay:
							cData.Jetway = true;
							break;

						case Solnolia.Common.Jet32.InterfaceType.PCPPLC:
							cData.PCPPLC = true;
							break;

						case Solnolia.Common.Jet32.InterfaceType.Serial:
							cData.Serial = true;
							break;

						default:
							// Ethernet by default
							cData.Ethernet = true;
							break;
					}

					// Serial
					cData.SerialTimeout = defaultControllerData.SerialTimeout;
					// True only when the controller speaks both protocols, i.e. when there is
					// actually a choice to offer.
					cData.CanOldProtocol = actualControllerType.OldProtocol && actualControllerType.NewProtocol;
					// The old protocol is forced when the controller only speaks the old one, and
					// is otherwise taken from the defaults. A controller without the old protocol
					// never gets it turned on.
					cData.OldProtocol = actualControllerType.OldProtocol && (!actualControllerType.NewProtocol || defaultControllerData.OldProtocol);

					#region Serial [Baudrate]

					// A zero high-rate mask skips the high list entirely, which later sets
					// SerialBaudrateUD to -1.
					var bBaudratesHighSupported = actualControllerType.BaudratesSerialHigh > 0;
					var arrBaudratesInt = new[] { 150, 300, 600, 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
					var listBaudrates = new List<string>();
					var listBaudratesHigh = new List<string>();
					for (int i = 0; i < arrBaudratesInt.Length; i++)
					{
						// The first six rates map to bits 16 to 21 and the rest to bits 0 to 4.
						// For example, i = 0 (150) gives 0x10000, i = 5 (4800) gives 0x200000, i =
						// 6 (9600) gives 0x1 and i = 10 (115200) gives 0x10.
						var baudrateBit = (uint)(i < 6 ? 0X10000L << i : 0X1L << (i - 6));
						var nBaudrateInt = arrBaudratesInt[i];
						var strBaudrate = nBaudrateInt.ToString(CultureInfo.InvariantCulture);

						if ((actualControllerType.BaudratesSerial & baudrateBit) != 0)
							listBaudrates.Add(strBaudrate);

						if (bBaudratesHighSupported && (actualControllerType.BaudratesSerialHigh & baudrateBit) != 0)
							listBaudratesHigh.Add(strBaudrate);
					}

					// When no bit of the mask matches, the entries and SerialBaudrate keep
					// whatever cData held. The default rate is copied without checking that it is
					// in the list.
					if (listBaudrates.Count > 0)
					{
						cData.ArrSerialBaudrateEntries = listBaudrates.ToArray();
						cData.SerialBaudrate = defaultControllerData.SerialBaudrate;
					}

					if (listBaudratesHigh.Count > 0)
					{
						cData.ArrSerialBaudrateUDEntries = listBaudratesHigh.ToArray();
						cData.SerialBaudrateUD = defaultControllerData.SerialBaudrateUD;
					}
					else
					{
						// -1 marks that no high baud rates are available for this controller type.
						cData.SerialBaudrateUD = -1;
					}

					#endregion

					cData.SerialCOMPort = defaultControllerData.SerialCOMPort;

					// Ethernet
					cData.CanTCP = actualControllerType.TCPIPMode > 0;
					// TryTCP needs both the stored default and a TCPIPMode above zero.
					cData.TryTCP = defaultControllerData.TryTCP && cData.CanTCP;
					cData.EthernetIPAddress = defaultControllerData.EthernetIPAddress;
					cData.EthernetTimeout = defaultControllerData.EthernetTimeout;

					// The list always starts with "default". A parsable stored port is normalised
					// and appended and becomes the selection. For example, "08000" gives
					// {"default", "8000"} with "8000" selected, while an empty or non-numeric
					// value leaves only "default" selected.
					var listPortNumbers = new List<string> { "default" };
					if (UInt32.TryParse(defaultControllerData.EthernetPortnumber, out uint uiPortNumber))
						listPortNumbers.Add(uiPortNumber.ToString(CultureInfo.InvariantCulture));

					cData.ArrEthernetPortnumberEntries = listPortNumbers.ToArray();
					cData.EthernetPortnumber = listPortNumbers.Count == 2 ? listPortNumbers[1] : listPortNumbers[0];

					var listPortNumbersPCOM = new List<string> { "default" };
					if (UInt32.TryParse(defaultControllerData.EthernetPortnumberPCOM, out uint uiPortNumberPCOM))
						listPortNumbersPCOM.Add(uiPortNumberPCOM.ToString(CultureInfo.InvariantCulture));

					cData.ArrEthernetPortnumberPCOMEntries = listPortNumbersPCOM.ToArray();
					cData.EthernetPortnumberPCOM = listPortNumbersPCOM.Count == 2 ? listPortNumbersPCOM[1] : listPortNumbersPCOM[0];

					// Jetway
					cData.JetwayNumber = defaultControllerData.JetwayNumber;
					cData.JetwayTimeout = defaultControllerData.JetwayTimeout;

					// The Jetway and PCPPLC choice lists are fixed, whatever the controller type.
					// The stored selections are copied as they are.
					var listJetwayBaudrates = new List<string> { "19200", "115200" };
					cData.ArrJetwayBaudrateEntries = listJetwayBaudrates.ToArray();
					cData.JetwayBaudrate = defaultControllerData.JetwayBaudrate;

					var listJetwayPortnumbers = new List<string> { "0x300", "0x310", "0x320", "0x330", "0x340", "0x350", "0x360" };
					cData.ArrJetwayPortnumberEntries = listJetwayPortnumbers.ToArray();
					cData.JetwayPortnumber = defaultControllerData.JetwayPortnumber;

					// PCPPLC
					cData.PCPPLCTimeout = defaultControllerData.PCPPLCTimeout;
					cData.PCPPLCNumber = defaultControllerData.PCPPLCNumber;

					var listPCPPLCBaudrates = new List<string> { "19200", "115200" };
					cData.ArrPCPPLCBaudrateEntries = listPCPPLCBaudrates.ToArray();
					cData.PCPPLCBaudrate = defaultControllerData.PCPPLCBaudrate;

					var listPCPPLCPortnumbers = new List<string> { "0x300", "0x310", "0x320", "0x330", "0x340", "0x350", "0x360" };
					cData.ArrPCPPLCPortnumberEntries = listPCPPLCPortnumbers.ToArray();
					cData.PCPPLCPortnumber = defaultControllerData.PCPPLCPortnumber;

					// CAN
					cData.CANTimeout = defaultControllerData.CANTimeout;
					cData.CANNodeId = defaultControllerData.CANNodeId;
					cData.CANHardwareId = defaultControllerData.CANHardwareId;
					cData.CANIOPort = defaultControllerData.CANIOPort;
					cData.CANInterrupt = defaultControllerData.CANInterrupt;
					cData.CANDeviceIdx = defaultControllerData.CANDeviceIdx;
					cData.CANInterfaceIdx = defaultControllerData.CANInterfaceIdx;

					// The CAN rate list is fixed too. CANBaudrate comes from the defaults without
					// being matched against it.
					var listCANBaudrates = new List<string> { "10K", "20K", "50K", "125K", "250K", "500K", "1000K" };
					cData.ArrCANBaudrateEntries = listCANBaudrates.ToArray();
					cData.CANBaudrate = defaultControllerData.CANBaudrate;
					bReturn = true;
				}
			}
			return bReturn;
		}

		public event SetControllerDelegate SetControllerCall;
		public void SetController(string strPrj, string strConfig, IControllerData cData)
		{
			// Forwards the request to subscribers; with none attached, nothing happens.
			SetControllerCall?.Invoke(strPrj, strConfig, cData);
		}

		public event NotifyAxisDeletedDelegate NotifyAxisDeletedCall;
		public void NotifyAxisDeleted(string strPrj, string strConfig, string strAxisName, string strPath, bool bGenerateCode)
		{
			// With no subscriber, the CPU timing check, the temp-file check and the deferred axis
			// check are all skipped. Otherwise the timing and temp-file checks run before
			// subscribers see the deletion, and the deferred check runs after.
			if (NotifyAxisDeletedCall == null) return;
			CheckCpuTimingSettings(strPrj, strConfig);
			CheckTempFile(strPrj, strConfig, strAxisName);
			NotifyAxisDeletedCall(strPrj, strConfig, strPath, bGenerateCode);
			CheckAxisOrAxisGroupLater(strPrj, strConfig);
		}

		public event NotifyAxisAddedDelegate NotifyAxisAddedCall;
		public void NotifyAxisAdded(string strPrj, string strConfig)
		{
			// Subscribers are told first and the timing check follows, the reverse of the deletion
			// order. Without subscribers no check runs.
			if (NotifyAxisAddedCall == null) return;
			NotifyAxisAddedCall(strPrj, strConfig);
			CheckCpuTimingSettings(strPrj, strConfig);
		}

		public event NotifyAxisGroupDeletedDelegate NotifyAxisGroupDeletedCall;
		public void NotifyAxisGroupDeleted(string strPrj, string strConfig, string strPath)
		{
			// After subscribers remove the group, timing settings are checked and the global
			// motion data is refreshed.
			if (NotifyAxisGroupDeletedCall == null) return;
			NotifyAxisGroupDeletedCall(strPrj, strConfig, strPath);
			CheckCpuTimingSettings(strPrj, strConfig);
			RefreshMCGlobal(strPrj, strConfig);
		}

		public event NotifyAxisGroupAddedDelegate NotifyAxisGroupAddedCall;
		public void NotifyAxisGroupAdded(string strPrj, string strConfig, IAxisGroupData axisGroupData)
		{
			if (NotifyAxisGroupAddedCall == null) return;
			// Unlike deletion, adding a group triggers only the refresh and no CPU timing check.
			NotifyAxisGroupAddedCall(strPrj, strConfig);
			RefreshMCGlobal(strPrj, strConfig);
		}

		/**
		 * Implementation of IHardwareManager - Hardware section
		 */
		public void ClearProjectTree()
		{
			// Without a view handle, _mapAdvancedConfigurations is left untouched as well. With a
			// handle, the view is cleared synchronously on its own thread.
			if (!_hardwareManagerView.IsHandleCreated) { return; }

			_mapAdvancedConfigurations.Clear();
			_hardwareManagerView.Invoke(new Action(() =>
			{
				_hardwareManagerView.ClearProjectTree();
			}));
		}

		public void SetActiveProjectAndConfiguration(string strPrj, string strConfig, int nPrjPosInWorkspace)
		{
			// bAdvNodesSet stays false when the view has no handle, so the early return below can
			// only happen while the view exists.
			var bAdvNodesSet = false;
			if (_hardwareManagerView.IsHandleCreated)
			{
				bAdvNodesSet = (bool)_hardwareManagerView.Invoke(new Func<bool>(() => _hardwareManagerView.ActiveNodesSet()));
			}
			// Nothing is done when the same project and configuration are already active and the
			// view reports its active nodes as set.
			if (strPrj == ActiveProject && strConfig == ActiveConfiguration && bAdvNodesSet) { return; }
			if (_hardwareManagerView.IsHandleCreated)
			{
				_hardwareManagerView.Invoke(new Action(() => _hardwareManagerView.SetActiveProjectAndConfiguration(strPrj, strConfig, nPrjPosInWorkspace)));
			}

			var bNewController = false;
			// This block must run before ActiveProject and ActiveConfiguration are overwritten,
			// because it inspects the previously active configuration.
			if (_bLoadWorkspaceCompleted && !string.IsNullOrEmpty(ActiveProject) && !string.IsNullOrEmpty(ActiveConfiguration))
			{
				// not the first time (previous configuration was STX)
				var controllerData = GetMainController(ActiveProject, ActiveConfiguration);
				if (controllerData != null && controllerData.CtrlType == 38)
				{
					var strID = STXVM.CreateID(strPrj, strConfig);
					// The interpreter is stopped only when it is running for a different
					// project/configuration ID; switching to the same ID leaves it running.
					if (_stxvm.InterpreterRunning() && !strID.Equals(_stxvm.ID))
					{
						// stop STX on previous configuration
						StopSTXVM(false);

						bNewController = true;
					}
				}
			}

			// set active project and configuration
			ActiveProject = strPrj;
			ActiveConfiguration = strConfig;
			MarkActiveConfiguration(strPrj, strConfig);

			// The newly active configuration is checked the same way, so either the old or the new
			// one having controller type 38 triggers the window adjustment below.
			if (_bLoadWorkspaceCompleted)
			{
				// not the first time (new configuration is STX)
				var controllerData = GetMainController(strPrj, strConfig);
				if (controllerData != null && controllerData.CtrlType == 38)
				{
					bNewController = true;
				}
			}

			if (bNewController)
			{
				AdjustSTXVMWindows();
			}

			if (Solnolia.Common.SpecialOptions.Eval.ManagedDebugWindow)
			{
				// Reads the hardware configuration of the now active pair, which may be null if it
				// isn't loaded.
				var hwConfig = GetHardwareConfiguration(ActiveProject, ActiveConfiguration);
				_userSessionManager.SetActiveConfiguration(hwConfig);
			}
		}

		public void MarkActiveConfiguration(string strPrj, string strConfig)
		{
			if (_mapActiveConfigurations.TryGetValue(strPrj, out _))
			{
				// remove old active configuration to make sure it's the last one in the dictionary
				_mapActiveConfigurations.Remove(strPrj);
			}
			// The indexer adds the entry again after the removal above.
			_mapActiveConfigurations[strPrj] = strConfig;
		}

		public string GetActiveConfiguration(string strPrj)
		{
			// A null or empty project name gives "", while an unknown project gives null from
			// TryGetValue.
			if (string.IsNullOrEmpty(strPrj))
			{
				return "";
			}

			string strActiveConfiguration;
			_mapActiveConfigurations.TryGetValue(strPrj, out strActiveConfiguration);

			return strActiveConfiguration;
		}

		public void AddControllers(string strPrj, string[] arrControllers, string[] arrAllControllers)
		{
			// Both maps are replaced rather than merged, so a second call for the same project
			// discards the earlier arrays.
			if (_mapControllers.ContainsKey(strPrj))
				_mapControllers.Remove(strPrj);

			if (_mapAllControllers.ContainsKey(strPrj))
				_mapAllControllers.Remove(strPrj);

			_mapControllers.Add(strPrj, arrControllers);
			_mapAllControllers.Add(strPrj, arrAllControllers);

			// Pending change requests are applied once the controller list of their project is
			// known.
			if (_listControllerChangeRequests.Count > 0)
			{
				var listDone = new List<ControllerChangeRequest>();

				foreach (var request in _listControllerChangeRequests)
				{
					if (request.Prj == strPrj)
					{
						var hwConf = GetHardwareConfiguration(strPrj, request.Config);
						if (hwConf != null)
						{
							Controller oldController = null;
							Controller newController = null;

							var controllers = GetControllers(strPrj);
							if (controllers != null)
							{
								foreach (var cont in controllers)
								{
									if (oldController == null)
									{
										// The first controller whose JetSym indexes contain the
										// current type becomes the old controller. The same
										// controller may also match the new type.
										if (cont.FindJetSymIndex(hwConf.CData.CtrlType))
											oldController = cont;
									}

									if (newController == null)
									{
										if (cont.FindJetSymIndex(request.NewControllerData.CtrlType))
											newController = cont;
									}

									if (oldController != null && newController != null)
										break;
								}
							}
							// If either controller isn't found, no change is made, but the request
							// is still marked done and dropped.
							if (oldController != null && newController != null)
							{
								ChangeControllerTo(strPrj, request.Config, oldController, newController, hwConf.CData, hwConf.CData.ProductName);
							}
						}

						listDone.Add(request);
					}
				}

				// Requests are removed after the loop, because removing from a List during foreach
				// throws an InvalidOperationException.
				foreach (var request in listDone)
				{
					_listControllerChangeRequests.Remove(request);
				}
			}
		}

		public List<Controller> GetControllers(string strPrj)
		{
			string[] arrControllerFiles;
			var list = new List<Controller>();
			// An empty project name returns every enabled controller that isn't an Ethernet module
			// and whose first JetSym index maps to a type supporting Serial.
			if (string.IsNullOrEmpty(strPrj))
			{
				foreach (var cont in _arrControllers.Where(cont => !cont.Disabled && !cont.EthernetModule))
				{
					// Only the first JetSym index is checked, so an empty ArrJetSymIndexes array
					// would throw here.
					var actualControllerType = ControllerType.Get(cont.ArrJetSymIndexes[0]);
					if (actualControllerType != null && actualControllerType.IsSupported(ControllerFeature.Serial))
					{
						list.Add(cont);
					}
				}
				list.Sort(ControllerComparer);
				return list;
			}
			// Each listed file is matched against all enabled controllers by name or JetSym name.
			// A controller matched by several files is added once per match.
			if (_mapControllers.TryGetValue(strPrj, out arrControllerFiles))
			{
				foreach (var file in arrControllerFiles)
				{
					foreach (var cont in _arrControllers.Where(cont => !cont.Disabled))
					{
						if (cont.Name == file)
						{
							list.Add(cont);
						}
						else if (cont.FindJetSymName(file))
						{
							list.Add(cont);
						}
					}
				}
				// List.Sort isn't stable, so controllers with equal Position can come out in any
				// order.
				list.Sort(ControllerComparer);
				return list;
			}
			// Null, not an empty list, tells callers that AddControllers hasn't run for this
			// project.
			return null;
		}

		private static int ControllerComparer(Controller cont1, Controller cont2)
		{
			// Orders by Position ascending; for example, positions 3 and 1 give 1 then 3, and
			// equal positions compare as 0.
			var nReturn = 0;
			if (cont1.Position < cont2.Position)
			{
				nReturn = -1;
			}
			else if (cont1.Position > cont2.Position)
			{
				nReturn = 1;
			}
			return nReturn;
		}

		public List<Controller> GetAllControllers(string strPrj)
		{
			string[] arrControllerFiles;
			var list = new List<Controller>();
			// Unlike GetControllers, disabled controllers are included, the result isn't sorted,
			// and there is no empty-project branch.
			if (_mapAllControllers.TryGetValue(strPrj, out arrControllerFiles))
			{
				foreach (var file in arrControllerFiles)
				{
					foreach (var cont in _arrControllers)
					{
						if (cont.Name == file)
						{
							list.Add(cont);
						}
						else if (cont.FindJetSymName(file))
						{
							list.Add(cont);
						}
					}
				}
				return list;
			}
			return null;
		}

		public List<Controller> GetPossibleControllers(string strPrj, string strControllerName)
		{
			// Matches by controller name or JetSym name across all controllers, excluding disabled
			// ones and Ethernet modules.
			return _arrControllers.Where(cont => (cont.Name == strControllerName || cont.FindJetSymName(strControllerName)) && !cont.EthernetModule && !cont.Disabled).ToList();
		}

		public ArrayList GetEthernetModules(bool bIncludingEthernetAxes)
		{
			if (bIncludingEthernetAxes) {
				// Returns the field itself, so callers share and can modify the stored list; the
				// filtered branch builds a new ArrayList.
				return _arrEthernetModules;
			}
			var arrEModules = new ArrayList();
			foreach (var module in _arrEthernetModules)
			{
				var bAdd = true;
				var eModule = module as Module;
				if (eModule != null)
				{
					var modularAppData = GetXMLControllerDataFromID(eModule.ID);
					// Modules whose XML data names "Axis" as MDI window are treated as Ethernet
					// axes and left out. Entries that aren't a Module, or have no XML data, are
					// kept.
					if (modularAppData != null && modularAppData.MDIWindowID == "Axis")
					{
						bAdd = false;
					}
				}
				if (bAdd) {
					arrEModules.Add(module);
				}
			}
			return arrEModules;
		}

		public bool SaveProject(string strPrjName, string strPrjPath, string strProductVersion)
		{
			var bRet = true;

			// Each MDI client saves its kit before the hardware data is written. Exceptions from
			// these calls aren't caught here.
			foreach (var view in _mdiClients)
				view.saveModularApplicationKit(strPrjName, strPrjPath, strProductVersion);

			try
			{
				SaveHardwareData(strPrjName, strPrjPath, strProductVersion);
			}
			catch (Exception exp)
			{
				// Only an IOException whose low 16 bits of HResult equal 32 triggers the search
				// for the locking process; anything else just shows its message.
				if (exp is IOException && ((exp.HResult & 0xFFFF) == 32)) // A lock violation occurred while trying to move or copy the file
				{
					var strPath = strPrjPath;
					var nPos = strPath.LastIndexOf("\\", StringComparison.Ordinal);
					if (nPos > -1)
					{
						// The hardware file sits next to the project file. For example,
						// "dir\x.prj" with name "Demo" gives "dir\Demo.hardware"; a path without a
						// backslash is used unchanged.
						strPath = strPath.Substring(0, nPos + 1) + strPrjName + ".hardware";
					}
					try
					{
						var arrProcessingLockingPath = RestartAPI.WhoIsLocking(strPath);
						// When no local process holds the file, the lock is reported as coming
						// from another machine.
						if (arrProcessingLockingPath.Count == 0)
						{
							MessageBox.Show(exp.Message + Environment.NewLine + Resources.ProcessOnAnotherMachine, AppName);
							Trace.WriteLine(exp.ToString());
						}
						else
						{
							// Only the first locking process is reported.
							var process = arrProcessingLockingPath[0];
							var strMessage = string.Format(Resources.LockingProcessData,
								Environment.NewLine,
								process.ProcessName, Environment.NewLine,
								process.MainWindowTitle, Environment.NewLine,
								process.MainModule.FileName, Environment.NewLine,
								process.MainModule.ModuleName, Environment.NewLine);
							MessageBox.Show(exp.Message + Environment.NewLine + Environment.NewLine + strMessage, AppName);
							Trace.WriteLine(exp.ToString());
						}
					}
					catch (Exception)
					{
						// Any failure while finding or describing the locking process, for example
						// reading MainModule, falls back to the plain message.
						MessageBox.Show(exp.Message, AppName);
						Trace.WriteLine(exp.ToString());
					}
				}
				else
				{
					MessageBox.Show(exp.Message, AppName);
					Trace.WriteLine(exp.ToString());
				}
				// Every save failure returns false after the user has been told.
				bRet = false;
			}

			return bRet;
		}

		public bool RollbackProject(string strPrjName, string strPrjPath)
		{
			var bReturn = true;
			try
			{
				// Copies "<name>.hardware.backup" over "<name>.hardware" in the project directory.
				// A missing backup, or a path without a backslash, does nothing and still returns
				// true.
				var strPath = strPrjPath;
				var nPos = strPath.LastIndexOf("\\", StringComparison.Ordinal);
				if (nPos > -1)
				{
					strPath = strPath.Substring(0, nPos + 1) + strPrjName + ".hardware";
					var strPathBackup = strPath + ".backup";
					if (File.Exists(strPathBackup))
					{
						File.Copy(strPathBackup, strPath, true);
					}
				}
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message, AppName);
				Trace.WriteLine(exp.ToString());
				bReturn = false;
			}

			return bReturn;
		}

		public int LoadProject(string strPrjName, string strPrjPath, string strMainProgram, bool bActiveProject, string strActiveConfig,
								bool bSTX, int nPrjType, ref string strInvalidConfigs, ref string strInvalidControllers)
		{
			// Return codes: 1 loaded, -1 file not found (logged only), -2 XML error, -4 project
			// data error, -5 no conversion (silent), -3 any other exception.
			try
			{
				LoadHardwareData(strPrjName, strPrjPath, bActiveProject, strActiveConfig, bSTX, nPrjType, ref strInvalidConfigs, ref strInvalidControllers);

				// add project contexts
				try
				{
					var strApplicationName = Path.GetFileNameWithoutExtension(strMainProgram);
					// The indexer throws if LoadHardwareData added no tree for this name. That
					// exception, and any other in this block, is swallowed by the empty catch, so
					// the result is still 1.
					var hardwareTree = _mapHardwareTree[strPrjName];

					foreach (var config in hardwareTree.ArrConfigurations)
					{
						// Unavailable configurations get no application name, error state or
						// project context.
						if (!config.IsUnavailable)
						{
							config.OPCUAServerData.ApplicationName = strApplicationName;
							SetTreeNodeErrorState(strPrjName, config.Name);
							ProjectService.AddProjectContext(new ProjectContext((ProjectType)nPrjType, strPrjName, new DirectoryInfo(strPrjPath).Parent, config));
						}
					}

					// ESI information is loaded after all contexts are added; it is skipped if an
					// earlier step in this block throws.
					LoadESIFileInformation(hardwareTree);
				}
				catch (Exception)
				{
				}
			}
			catch (FileNotFoundException exp)
			{
				Trace.WriteLine(exp.ToString());
				return -1;
			}
			catch (XmlException exp)
			{
				MessageBox.Show(exp.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Trace.WriteLine(exp.ToString());
				return -2;
			}
			catch (ProjectDataException exp)
			{
				MessageBox.Show(strPrjName + ": " + exp.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return -4;
			}
			catch (Jx3ComXxxNoConversionException)
			{
				return -5;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Trace.WriteLine(exp.ToString());
				return -3;
			}
			return 1;
		}

		public void ClearHardwareTree()
		{
			if (_hardwareManagerView.IsHandleCreated)
			{
				_hardwareManagerView.Invoke(new Action(() => _hardwareManagerView.ClearHardwareTree()));
			}
		}

		public void HilightTreeNode(string strPath, bool bClear, HardwareNode hwNode, bool bAsync = false)
		{
			if (_hardwareManagerView.IsHandleCreated)
			{
				// Only the node whose path equals the active window path, ignoring case, is
				// highlighted; any other path is ignored.
				var strActiveWindowPath = GetActiveWindowPath();
				if (string.Compare(strPath, strActiveWindowPath, StringComparison.OrdinalIgnoreCase) == 0)
				{
					if (bAsync)
					{
						// Asynchronous requests made before the workspace has finished loading are
						// dropped, not queued.
						if (_bLoadWorkspaceCompleted)
						{
							_hardwareManagerView.BeginInvoke(new Action(() =>
							{
								_hardwareManagerView.HilightTreeNode(strPath, bClear, hwNode);
							}));
						}
					}
					else
					{
						// The synchronous branch blocks the caller until the view has highlighted
						// the node.
						_hardwareManagerView.Invoke(new Action(() =>
						{
							_hardwareManagerView.HilightTreeNode(strPath, bClear, hwNode);
						}));
					}
				}
			}
		}

		public void RefreshPrjConfig(string strPrj, string[] arrConfigs)
		{
			if (_hardwareManagerView.IsHandleCreated)
			{
				_hardwareManagerView.Invoke(new Action(() =>
				{
					_hardwareManagerView.CheckConfigurations(strPrj, arrConfigs);
				}));
			}
		}

		public void CreateNewHardwareConfig(string strPrj, string strConfig, string strMainProgram,
											IControllerData cData, string strSrcPrj,
											string strSrcConfig, bool bCopyAxesAndGroups,
											bool bPreserveSlaveNumber, int nPrjType, string dirProject)
		{
			// Project types are keyed by upper-cased name, so names differing only in case share
			// one entry.
			_mapPrjTypes[strPrj.ToUpperInvariant()] = nPrjType;
			var listAxisData = new List<AxisData>();
			var listAxisGroupData = new List<AxisGroupData>();
			if (bCopyAxesAndGroups)
			{
				// Axes and groups are copied through their copy constructors, so the new
				// configuration doesn't share those objects with the source.
				var hwConf = GetHardwareConfiguration(strSrcPrj, strSrcConfig);
				if (hwConf != null)
				{
					listAxisData.AddRange(hwConf.AxesData.Select(srcAxisData => new AxisData(srcAxisData)));
					listAxisGroupData.AddRange(hwConf.AxesGroupData.Select(srcAxisGroupData => new AxisGroupData(srcAxisGroupData, true)));
				}
				else
				{
					var strSrcPrjUpper = strSrcPrj.ToUpperInvariant();
					string strSrcPath;
					// When the source configuration isn't loaded, it is read from "<src>.hardware"
					// in the path registered by SetProjectPath; an unregistered project copies
					// nothing.
					if (_mapProjectPaths.TryGetValue(strSrcPrjUpper, out strSrcPath))
					{
						var strHWTreeFile = Path.Combine(strSrcPath, strSrcPrj + ".hardware");
						var nPos = strHWTreeFile.LastIndexOf("\\", StringComparison.Ordinal);
						if (nPos > -1)
						{
							strHWTreeFile = strHWTreeFile.Substring(0, nPos + 1) + strSrcPrj + ".hardware";
							var xmDoc = HardwareTree.LoadFromFile(strHWTreeFile);
							if (xmDoc != null)
							{
								var hwTree = new HardwareTree();
								if (xmDoc.DocumentElement != null)
								{
									// Only files whose root element is HardwareTree or
									// HardwareTreeEx are parsed; other roots leave both lists
									// empty.
									if (xmDoc.DocumentElement.Name == "HardwareTree" || xmDoc.DocumentElement.Name == "HardwareTreeEx")
									{
										hwTree.LoadFromXml(xmDoc.DocumentElement);
										hwConf = hwTree.FindConfiguration(strSrcConfig);
										if (hwConf != null)
										{
											listAxisData.AddRange(hwConf.AxesData.Select(srcAxisData => new AxisData(srcAxisData)));

											listAxisGroupData.AddRange(hwConf.AxesGroupData.Select(srcAxisGroupData => new AxisGroupData(srcAxisGroupData, true)));
										}
									}
								}
							}
						}
					}
				}
			}
			// Without a view handle the collected axes and groups are discarded and no
			// configuration is created.
			if (_hardwareManagerView.IsHandleCreated)
			{
				_hardwareManagerView.Invoke(new Action(() =>
				{
					_hardwareManagerView.CreateNewHardwareConfig(strPrj, strConfig, strMainProgram,
						cData, listAxisData, null, listAxisGroupData, null,
						bPreserveSlaveNumber, dirProject);
				}));
			}
			// This flag is set even when the view call was skipped, which enables the STX checks
			// and the asynchronous highlighting.
			_bLoadWorkspaceCompleted = true;
		}

		public void SetProjectPath(string strPrj, string strPrjPath)
		{
			// Ignores empty input; otherwise stores the directory of strPrjPath under the
			// upper-cased project name.
			if (string.IsNullOrEmpty(strPrj) || string.IsNullOrEmpty(strPrjPath))
			{
				return;
			}

			_mapProjectPaths[strPrj.ToUpperInvariant()] = Path.GetDirectoryName(strPrjPath);
		}

		public IControllerData CreateControllerData()
		{
			return new ControllerData();
		}

		public IAxisData CreateAxisData()
		{
			return new AxisData();
		}

		public IAxisGroupData CreateAxisGroupData()
		{
			return new AxisGroupData();
		}

		public IAxisCompound CreateAxisCompoundData()
		{
			return new AxisCompound();
		}

		/**
		 * Implementation of IHardwareManager - RAS section
		 */

		public void SetAppData(IntPtr appData)
		{
			try
			{
				Type comType = typeof(JSApplication);
				// The pointer is wrapped only when JSApplication is COM-visible; otherwise
				// JSApplicationObj keeps its previous value.
				if (Marshal.IsTypeVisibleFromCom(comType))
				{
					var jsObj = (JSApplication)Marshal.GetTypedObjectForIUnknown(appData, comType);
					JSApplicationObj = new MyJSApplication { JSApplication = jsObj };
				}
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message, AppName);
				Trace.WriteLine(exp.ToString());
			}
		}

		public MyJSApplication JSApplicationObj { get; private set; }

		/**
		 *	Callbacks section - AxisGroups
		 */

		public event AddAxisConfigurationCallbackDelegate AddAxisConfigurationCallbackMethod;
		public void AddAxisConfigurationCallback(AddAxisConfigurationCallbackDelegate addAxisConfigurationCallbackMethod)
		{
			// Registration uses +=, so registering the same delegate twice makes it run twice per
			// fire.
			AddAxisConfigurationCallbackMethod += addAxisConfigurationCallbackMethod;
		}

		public void FireAddAxisConfigurationCallback(string strPrj, string strConfig, IAxis axisData, IAxisGroup axisGroupData)
		{
			// Firing with no registered callback does nothing.
			AddAxisConfigurationCallbackMethod?.Invoke(strPrj, strConfig, axisData, axisGroupData);
		}

		public event DeleteAxisConfigurationCallbackDelegate DeleteAxisConfigurationCallbackMethod;
		public void DeleteAxisConfigurationCallback(DeleteAxisConfigurationCallbackDelegate deleteAxisConfigurationCallbackMethod)
		{
			DeleteAxisConfigurationCallbackMethod += deleteAxisConfigurationCallbackMethod;
		}

		public void FireDeleteAxisConfigurationCallback(string strPrj, string strConfig, string strAxisName, string strAxisGroupName)
		{
			DeleteAxisConfigurationCallbackMethod?.Invoke(strPrj, strConfig, strAxisName, strAxisGroupName);
		}

		public event ChangeAxisNameCallbackDelegate ChangeAxisNameCallbackMethod;
		public void ChangeAxisNameCallback(ChangeAxisNameCallbackDelegate changeAxisNameCallbackMethod)
		{
			ChangeAxisNameCallbackMethod += changeAxisNameCallbackMethod;
		}

		public void FireChangeAxisNameCallback(string strPrj, string strConfig, string strOldName, string strNewName)
		{
			ChangeAxisNameCallbackMethod?.Invoke(strPrj, strConfig, strOldName, strNewName);
		}
	}
}
