/*
 * Bridges a native host and the managed hardware window over COM. ConnectToHardwareManagerView
 * turns the host's IUnknown pointer into a callback object, subscribes the host's callback methods
 * to this class's events, then builds the view and hands its window handle back to the host.
 * LoadXMLRootData reads JetHardwareRoot.xml into lists of controller groups, controllers, module
 * groups and Ethernet-capable hardware, which the Get and Search lookups then query by linear
 * search. Dispose and EndHardwareManagerViewConnection release the view, the STXVM instance and
 * the COM objects. The lookups return nothing useful until LoadXMLRootData has run, and the view
 * members need a completed connect.
 */
using FenvoDor.Interfaces;
using FenvoDor.Properties;
using FenvoDor.ViewClasses;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using Solnolia.Common;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.LibraryManager;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.SoftwareLicensing;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ControllerType = Solnolia.Common.Hardware.ControllerType;

namespace FenvoDor
{
   [Guid("F2FE1533-1D3C-4e23-9702-D69A671E67C7"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(IHardwareManagerCallback)), ComVisible(true)]
   public partial class HardwareManagerClient : IHardwareManagerClient
   {
      /// <summary>
      /// Static, so every instance shares one view. RunManagedClient assigns it, and a later
      /// connection replaces the earlier view.
      /// </summary>
      private static HardwareManagerView? _hardwareManagerView;

      /// <summary>The hardware window, whose compare and download the IDE's DownloadConfigurationClient opens.</summary>
      internal static HardwareManagerView? View => _hardwareManagerView;

      #region IHardWareManagerClient members

      /// <summary>
      /// Handle of the view created by RunManagedClient, which ConnectToHardwareManagerView returns
      /// to the native caller. It stays zero if view creation threw.
      /// </summary>
      private nint _hWnd;
      
      /// <summary>
      /// Passed to CreateHwnd. When it is false, RunManagedClient also calls Show itself.
      /// </summary>
      bool _bShowOnInit;
      bool _bInvisible;

      /// <summary>
      /// Raw IUnknown pointer from the host, kept with the runtime callable wrapper built from it.
      /// Dispose clears both only after the wrapper is fully released.
      /// </summary>
      private nint _comSinkIUnknownPtr = IntPtr.Zero;
      private IHardwareManagerCallback _comSink;

      //Dictionary for Controller Selection happening in NewFrom.. dialog
      //selected controller name as key; array of IDs for LocalServerEXE
      private readonly Dictionary<string, string[]> _mapControllers;

      //All registered controllers, independent of the server
      private readonly Dictionary<string, string[]> _mapAllControllers;

      /// <summary>
      /// Untyped because it holds both Controller and Module objects whose EthernetModule flag is
      /// true. LoadXMLRootData appends to it.
      /// </summary>
      private readonly ArrayList _arrEthernetModules;

      //name of the product e.g. JetSym
      string _strAppName;

      //current product version
      string _strProductVersion;

      /// <summary>
      /// Kept as raw text, since the value may contain non-numeric characters.
      /// </summary>
      string _strVersionNr; //Version nr of JetHardwareRoot.xml

      /// <summary>
      /// Taken from attributes of the Controllers element. Each stays null when LoadXMLRootData has
      /// not run or the attribute is absent.
      /// </summary>
      string _strControllerSubDir;
      //default IDs for new controller "From Scratch"
      string _strDefaultControllerST;
      string _strDefaultControllerSTX;

      /// <summary>
      /// Controllers in file order. The lookups return the first match, so a duplicate ID or name
      /// hides any later entry.
      /// </summary>
      private readonly List<Controller> _arrControllers;

      private readonly List<ControllerGroup> _arrControllerGroups;

      /// <summary>
      /// Taken from the ModulesSubDir attribute of the Modules element, null when that attribute is
      /// absent.
      /// </summary>
      string _strModulesSubDir;

      /// <summary>
      /// Every ModuleGroup element read from the Modules section, including groups whose modules
      /// are not supported.
      /// </summary>
      private readonly List<ModuleGroup> _arrModuleGroups;

      //hardware XML files
      private readonly Dictionary<string, XmlHardwareData> _mapXMLControllerData;

      Dictionary<string, HardwareTree> _mapHardwareTree;
      private readonly Dictionary<string, HardwareTree> _mapJetSymHardware;

      private readonly Dictionary<string, string> _mapProjectPaths;
      private readonly Dictionary<string, int> _mapPrjTypes;
      private readonly Dictionary<string, bool> _mapAdvancedConfigurations;
      private readonly Dictionary<string, string> _mapActiveConfigurations;

      /// <summary>
      /// Set at the start of Dispose so that a second call returns at once.
      /// </summary>
      private bool _bDisposed;

      private readonly List<ControllerChangeRequest> _listControllerChangeRequests;

      string[]? _arrSTXDATypes;

      string _strMotionXMLPath;
      string _strHelpFileName;

      bool _bEnablePubSub;
      bool _bEnableSetupPages;
      bool _bEnableHardwareScan;

      HardwareTree _backupHardwareTree;

      private WindowWrapper? _unmanagedParentWindow;

      /// <summary>
      /// Singleton instance, disposed in Dispose.
      /// </summary>
      readonly STXVM _stxvm;

      bool _bLoadWorkspaceCompleted;

      int _nAxisIndex;
      int _nAxisGroupIndex;

      /// <summary>
      /// Names of supported modules whose MultipleAxis flag is set, collected while LoadXMLRootData
      /// reads the Modules section.
      /// </summary>
      private readonly List<string> _listMultipleAxes;

      private readonly ControllerData _defaultControllerData;

      private readonly List<HardwareManagerMDIClient> _mdiClients;

      private readonly List<PublisherSubscriberSorter> _listPubSub;

      private bool _bNullRefCreated;

      /// <summary>
      /// These internal IDs are resolved once per instance during construction, so the hardware
      /// service must already be registered with ServiceProvider before this class is created.
      /// </summary>
      private readonly string _hwidJX3BnETH = ServiceProvider.Get<IHardwareService>().HardwareData.ControllerIdToInternalId(ControllerID.JX3_BN_ETH);
      private readonly string _hwidJX3ComEipa = ServiceProvider.Get<IHardwareService>().HardwareData.ControllerIdToInternalId(ControllerID.JX3_COM_EIPA);
      private readonly string _hwidJX3ComPnd = ServiceProvider.Get<IHardwareService>().HardwareData.ControllerIdToInternalId(ControllerID.JX3_COM_PND);
      private readonly PubSubCommunications _pubSubCommunications = new PubSubCommunications();
      readonly UserSessionManager _userSessionManager = UserSessionManager.Instance;

      /// <summary>
      /// Only creates empty collections and default flags. No XML is read until LoadXMLRootData
      /// runs, and no view exists until ConnectToHardwareManagerView runs.
      /// </summary>
      public HardwareManagerClient()
      {
         _mapControllers = [];
         _mapAllControllers = [];
         _arrControllers = [];
         _arrControllerGroups = [];
         _arrModuleGroups = [];
         _arrEthernetModules = [];
         _mapXMLControllerData = [];
         _mapHardwareTree = [];
         _mapJetSymHardware = [];
         // Owned or handled mapped projects
         _mapProjectPaths = [];
         _mapPrjTypes = [];
         _mapAdvancedConfigurations = [];
         _mapActiveConfigurations = [];
         _hWnd = IntPtr.Zero;
         _bShowOnInit = false;
         _bDisposed = false;
         _bLoadWorkspaceCompleted = false;

         _listControllerChangeRequests = [];
         _listMultipleAxes = [];

         _defaultControllerData = new ControllerData();
         _mdiClients = [];
         _listPubSub = [];
         OnlineInfo = OnlineMode.PrjGU;
         // True for any configured log level other than Off.
         PerformanceLoggingEnabled = SourceLevels.Off != SpecialOptions.Eval.LogLevel;
         _stxvm = STXVM.Instance;
         _bInvisible = false;
      }

      /// <summary>
      /// Runs in this order: mark as disposed, dispose STXVM, queue disposal of the view on its own
      /// thread, then release the COM callback. If the release reports a nonzero count, the method
      /// returns early and the sink fields keep their values.
      /// </summary>
      public void Dispose()
      {
         if (_bDisposed)
         {
            return;
         }
         _bDisposed = true;

         _stxvm.Dispose();

         // Expects the view to exist already, that is, a connect has run first.
         if (_hardwareManagerView.IsHandleCreated && !_hardwareManagerView.Disposing)
         {
            // BeginInvoke queues the disposal on the view's UI thread without waiting, so the view
            // may still be alive when Dispose returns.
            _hardwareManagerView.BeginInvoke(new Action(() =>
            {
               _hardwareManagerView.Dispose();
            }));
         }

         try
         {
            //Release the reference count of the C# callback
            if (Marshal.FinalReleaseComObject(_comSink) != 0)
            {
               return;
            }
         }
         catch (ArgumentNullException e)
         {
            Debug.Assert(false, e.Message);
         }
         catch (ArgumentException e)
         {
            Debug.Assert(false, e.Message);
         }

         _comSink = null;
         _comSinkIUnknownPtr = IntPtr.Zero;
      }

      #endregion

      /// <summary>
      /// Every handler is added with +=, so connecting twice subscribes each callback twice and
      /// each event then calls the host twice. All events are wired before RunManagedClient, so
      /// they are in place once the view exists. The returned handle is zero if the view could not
      /// be created.
      /// </summary>
      public nint ConnectToHardwareManagerView(nint unknownPtr, bool bShow, nint parentHwnd, bool bInvisible)
      {
         _comSinkIUnknownPtr = unknownPtr;
         //Retrieve C# callback from address of IUnknown interface 
         _comSink = (IHardwareManagerCallback)Marshal.GetObjectForIUnknown(_comSinkIUnknownPtr);

         _bShowOnInit = bShow;
         _bInvisible = bInvisible;
         // A zero parent handle leaves any earlier wrapper in place, or null on the first call.
         if (!parentHwnd.Equals(System.IntPtr.Zero))
         {
            _unmanagedParentWindow = new WindowWrapper(parentHwnd);
         }

         //Registering C# callback functions as callbacks in C++ code 
         CreateMDIDelegate += _comSink.CreateNewMDIWindow;
         SetControllerCall += new SetControllerDelegate(_comSink.SetController);
         NotifyAxisDeletedCall += _comSink.NotifyAxisDeleted;
         NotifyAxisAddedCall += _comSink.NotifyAxisAdded;
         NotifyAxisGroupDeletedCall += _comSink.NotifyAxisGroupDeleted;
         NotifyAxisGroupAddedCall += _comSink.NotifyAxisGroupAdded;

         //native methods
         HandleKeyDownMethod += _comSink.HandleKeyDown;
         SetActiveProjectMethod += _comSink.SetActiveProject;
         SetActiveConfigurationMethod += _comSink.SetActiveConfiguration;
         CanChangeControllerMethod += _comSink.CanChangeController;
         AdjustMDIWindowTitleMethod += _comSink.AdjustMDIWindowTitle;
         AdjustMDIWindowHardwareNodeMethod += _comSink.AdjustMDIWindowHardwareNode;
         SetProjectModifiedMethod += _comSink.SetProjectModified;
         SetForceRebuildMethod += _comSink.SetForceRebuild;
         CloseMDIWindowMethod += _comSink.CloseMDIWindow;
         GenerateFormatStringMethod += _comSink.GenerateFormatString;
         ChangedAxisDataMethod += _comSink.ChangedAxisData;
         GetLibraryDescriptorsFromProjectMethod += _comSink.GetLibraryDescriptorsFromProject;
         GetProjectFilesMethod += _comSink.GetProjectFiles;

         GetWorkspacePaneStateMethod += _comSink.GetWorkspacePaneState;
         SetWorkspacePaneStateMethod += _comSink.SetWorkspacePaneState;

         GetRegularGlobalFontMethod += _comSink.GetRegularGlobalFont;
         CloseMFCPopupMenuMethod += _comSink.CloseMFCPopupMenu;
         GetMainframeRectMethod += _comSink.GetMainframeRect;
         GetSetupModeMethod += _comSink.GetSetupMode;
         GetOnlineModeMethod += _comSink.GetOnlineMode;
         GetActiveWindowPathMethod += _comSink.GetActiveWindowPath;
         GenerateCodeMethod += _comSink.GenerateCode;
         CheckAxisOrAxisGroupLaterMethod += _comSink.CheckAxisOrAxisGroupLater;
         SendRestartEventsMethod += _comSink.SendRestartEvents;
         SetModifiedFlagMethod += _comSink.SetModifiedFlag;

         RunManagedClient();

         return _hWnd;
      }

      /// <summary>
      /// Creates the view as a child window rather than a top-level window, registers its
      /// setup-page opener with AutomationService, creates the handle and adjusts the UI culture.
      /// Any exception is shown in a message box and traced and is not rethrown, so the caller
      /// still gets _hWnd, which may be zero.
      /// </summary>
      private void RunManagedClient()
      {
         try
         {
            _hardwareManagerView = new HardwareManagerView(this, Licensing.Instance.CurrentLicense)
            {
               TopLevel = false
            };

            AutomationService.SetOpenHwSetupPageDelegate(_hardwareManagerView.OpenHwSetupPage);

            _hWnd = _hardwareManagerView.CreateHwnd(_bShowOnInit);

            if (Thread.CurrentThread.CurrentUICulture != null)
            {
               //If language of main exe windows is "DEU" from MUIEX, the managed dialogs of "HardwareManager.dll" will work wrong.
               //The format specifiers in the resource files are inverted. For example is the resource text "{1} gehört zu {0} "
               //instead of "{0} gehört zu {1} ". The handling of the format specifiers of the string.Format() method can't 
               //handle such positions. To suppress this wrong configuration we set culture name to "en-US" when ThreeLetterWindowsLanguageName == "DEU" 
               //and resource text contain inverted positions.

               if (string.Compare(Thread.CurrentThread.CurrentUICulture.ThreeLetterWindowsLanguageName, "DEU", true) == 0 && Resources.Delete == "Delete")
               {
                  Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
               }
            }

            // When bShow was true, CreateHwnd is given the flag and Show is not called here.
            if (!_bShowOnInit)
            {
               _hardwareManagerView.Show();
            }
         }
         catch (Exception e)
         {
            MessageBox.Show(e.Message, AppName);
            Trace.WriteLine(e.ToString());
         }
      }

      /// <summary>
      /// Disposes first, then releases the IntelliSense and application COM objects. Any exception
      /// other than those asserted on below exits the Windows Forms message loop and then ends the
      /// process with exit code 0.
      /// </summary>
      public void EndHardwareManagerViewConnection()
      {
         try
         {
            Dispose();

            if (JetIntellisense != null)
            {
               try
               {
                  // Throws ArgumentException when the object is not a COM object. This is only
                  // asserted on in debug builds, and teardown continues.
                  Marshal.FinalReleaseComObject(JetIntellisense);
               }
               catch (ArgumentNullException e)
               {
                  Debug.Assert(false, e.Message);
               }
               catch (ArgumentException e)
               {
                  Debug.Assert(false, e.Message);
               }
            }

            if (JSApplicationObj != null)
            {
               try
               {
                  Marshal.FinalReleaseComObject(JSApplicationObj.JSApplication);
               }
               catch (ArgumentNullException e)
               {
                  Debug.Assert(false, e.Message);
               }
               catch (ArgumentException e)
               {
                  Debug.Assert(false, e.Message);
               }
            }

         }
         catch (Exception e)
         {
            Trace.WriteLine(e.ToString());
            System.Windows.Forms.Application.Exit();
            //seems that if JetSym is not installed as administrator ExitProcess is needed to really leave the application
            ExitProcess(0);
         }

      }

      /// <summary>
      /// Returns the ControllerSubDir attribute read by LoadXMLRootData, or null if that attribute
      /// was never read.
      /// </summary>
      public string GetControllersSubDir()
      {
         return _strControllerSubDir;
      }

      public string GetDefaultControllerST()
      {
         return _strDefaultControllerST;
      }

      public string GetDefaultControllerSTX()
      {
         return _strDefaultControllerSTX;
      }

      public string GetModulesSubDir()
      {
         return _strModulesSubDir;
      }

      /// <summary>
      /// Linear search returning the first group with the exact ID, or null if none matches.
      /// </summary>
      public ModuleGroup? GetModuleGroup(string strMGID)
      {
         return _arrModuleGroups.FirstOrDefault(moduleGroup => moduleGroup.ID == strMGID);
      }
      /// <summary>
      /// The group ID is built from the second character of the module ID; for example, "M3010"
      /// gives "3" and so "MG3". An ID shorter than two characters throws
      /// ArgumentOutOfRangeException. An unknown group returns null.
      /// </summary>
      public Module? GetModule(string strMID)
      {
         string strMGID = "MG" + strMID.Substring(1, 1);

         Module? mod = null;

         ModuleGroup? modGroup = GetModuleGroup(strMGID);
         if (modGroup != null)
         {
            mod = modGroup.GetModuleAt(strMID);
         }

         return mod;
      }

      /// <summary>
      /// A null or empty group name searches every group, and any other value searches only groups
      /// with that exact name. Returns the first module whose name matches, with its group ID in
      /// strMGID. If none matches, both the result and strMGID are null.
      /// </summary>
      public Module? SearchModule(string? strModuleGroup, string strModuleName, out string? strMGID)
      {
         foreach (var modGroup in _arrModuleGroups.Where(moduleGroup => string.IsNullOrEmpty(strModuleGroup) || moduleGroup.Name == strModuleGroup))
         {
            for (int i = 0; i < modGroup.GetModuleCount(); ++i)
            {
               var mod = modGroup.GetModuleAt(i);
               if (mod != null && mod.Name == strModuleName)
               {
                  strMGID = modGroup.ID;
                  return mod;
               }
            }
         }

         strMGID = null;

         return null;
      }

      /// <summary>
      /// Uses the same second-character rule as GetModule to find the group, then matches the
      /// module's SubGroupID against the group's subgroups. Returns true when both the group and
      /// the module are found, even if no subgroup matched, in which case modSubGroup stays null.
      /// </summary>
      public bool SearchModuleGroup(string strModuleID, out ModuleGroup? modGroup, out ModuleGroup? modSubGroup, out Module? mod)
      {
         string strMGID = "MG" + strModuleID.Substring(1, 1);

         modGroup = GetModuleGroup(strMGID);
         modSubGroup = null;

         if (modGroup != null)
         {
            mod = modGroup.GetModuleAt(strModuleID);

            if (mod != null)
            {
               for (int i = 0; i < modGroup.GetSubGroupCount(); ++i)
               {
                  var modSubGroup2 = modGroup.GetSubGroupAt(i);
                  if (modSubGroup2 != null && modSubGroup2.ID == mod.SubGroupID)
                  {
                     modSubGroup = modSubGroup2;
                     break;
                  }
               }
            }
         }
         else
         {
            mod = null;
         }

         return modGroup != null && mod != null;
      }

      public Controller? GetController(string strID)
      {
         return _arrControllers.FirstOrDefault(cont => cont.ID == strID);
      }

      public Controller? GetControllerByName(string strName)
      {
         return _arrControllers.FirstOrDefault(cont => cont.Name == strName);
      }

      public ControllerGroup? GetControllerGroup(string strID)
      {
         return _arrControllerGroups.FirstOrDefault(contGroup=> contGroup.ID == strID);
      }

      /// <summary>
      /// Returns the first controller for which FindJetSymIndex returns true, or null if none does.
      /// </summary>
      public Controller? GetControllerWithJetSymIndex(int nJetSymIndex)
      {
         return _arrControllers.FirstOrDefault(cont => cont.FindJetSymIndex(nJetSymIndex));
      }
      
      /// <summary>
      /// Reads JetHardwareRoot.xml from the hardware directory with comments removed. Nothing is
      /// loaded if the root element is not named JetWeb-Hardware. Entries are appended without
      /// clearing the lists, so a second call duplicates every controller, group and module. Only
      /// XmlException is caught here; other exceptions reach the caller.
      /// </summary>
      public void LoadXMLRootData()
      {
         try
         {
            var document = XmlUtilities.LoadXmlWithoutComments(ApplicationInfo.HardwareDir, "JetHardwareRoot.xml");
            XmlNode? root = document.DocumentElement;
            if (root != null && root.Name == "JetWeb-Hardware")
            {
               XmlNodeList groups = root.ChildNodes;
               for (int i = 0; i < groups.Count; ++i)
               {
                  XmlNode group = groups[i];
                  switch (group.Name)
                  {
                     case "VersionNr":
                        {
                           _strVersionNr = group.InnerText; //take the whole string, it could contain non decimal characters!!
                           int.TryParse(_strVersionNr, out var nVersionNr);
                           break;
                        }
                     case "ControllerGroups":
                        {
                           XmlNodeList nodes = group.ChildNodes;
                           for (int j = 0; j < nodes.Count; ++j)
                           {
                              // Each child of ControllerGroups becomes one group whatever its
                              // element name. Unknown children are ignored, and a missing ID or
                              // Name leaves that field at its default.
                              ControllerGroup hgroup = new();
                              XmlNode node = nodes[j];
                              foreach (XmlNode child in node.ChildNodes)
                              {
                                 switch (child.Name)
                                 {
                                    case "ID":
                                       {
                                          hgroup.ID = child.InnerText;
                                          break;
                                       }
                                    case "Name":
                                       {
                                          hgroup.Name = child.InnerText;
                                          break;
                                       }
                                 }
                              }
                              _arrControllerGroups.Add(hgroup);
                           }
                           break;
                        }
                     case "Controllers":
                        {
                           // Each attribute is optional, and a missing one leaves the field's
                           // earlier value unchanged.
                           var controllerSubDirNode = group.Attributes.GetNamedItem("ControllerSubDir");
                           if (controllerSubDirNode != null)
                           {
                              _strControllerSubDir = controllerSubDirNode.Value;
                           }

                           var defaultStNode = group.Attributes.GetNamedItem("DefaultST");
                           if (defaultStNode != null)
                           {
                              _strDefaultControllerST = defaultStNode.Value;
                           }

                           var defaultStxNode = group.Attributes.GetNamedItem("DefaultSTX");
                           if (defaultStxNode != null)
                           {
                              _strDefaultControllerSTX = defaultStxNode.Value;
                           }

                           XmlNodeList nodes = group.ChildNodes;
                           for (int j = 0; j < nodes.Count; ++j)
                           {
                              // Children are read in any order, and tags not listed in the switch
                              // are skipped.
                              Controller hcont = new();
                              XmlNode node = nodes[j];
                              foreach (XmlNode child in node.ChildNodes)
                              {
                                 switch (child.Name)
                                 {
                                    case "ID":
                                       {
                                          hcont.ID = child.InnerText;
                                          break;
                                       }
                                    case "Name":
                                       {
                                          hcont.Name = child.InnerText;
                                          break;
                                       }
                                    case "EthernetModule":
                                       {
                                          bool b = false;
                                          // Text that does not parse as a boolean leaves the
                                          // default. A controller parsed as true is added to the
                                          // Ethernet list at once; it is the same object, so
                                          // fields read later are still visible through that list.
                                          if (bool.TryParse(child.InnerText, out b))
                                          {
                                             hcont.EthernetModule = b;
                                             if (hcont.EthernetModule)
                                             {
                                                _arrEthernetModules.Add(hcont);
                                             }
                                          }
                                          break;
                                       }
                                    case "Disabled":
                                       {
                                          bool b = false;
                                          if (bool.TryParse(child.InnerText, out b))
                                          {
                                             hcont.Disabled = b;
                                          }

                                          break;
                                       }
                                    case "Position":
                                       {
                                          int nPosition = 0;
                                          if (int.TryParse(child.InnerText, out nPosition))
                                          {
                                             hcont.Position = nPosition;
                                          }

                                          break;
                                       }
                                    case "Filename":
                                       {
                                          hcont.Filename = child.InnerText;
                                          break;
                                       }
                                    // The tag may repeat, and each parsable value is appended; for
                                    // example, two JetSymIndex elements with 3 and 7 give [3, 7].
                                    case "JetSymIndex":
                                       {
                                          int nJetSymIndex;
                                          if (int.TryParse(child.InnerText, out nJetSymIndex))
                                          {
                                             hcont.ArrJetSymIndexes.Add(nJetSymIndex);
                                          }
                                          break;
                                       }
                                    case "JetSymModel":
                                       {
                                          int nJetSymModel;
                                          if (int.TryParse(child.InnerText, out nJetSymModel))
                                          {
                                             hcont.JetSymModel = nJetSymModel;
                                          }
                                          break;
                                       }
                                    case "ModelIndex":
                                       {
                                          int nJetSymIndex;
                                          if (int.TryParse(child.InnerText, out nJetSymIndex))
                                          {
                                             hcont.ModelIndex = nJetSymIndex;
                                          }
                                          break;
                                       }
                                    // Repeatable tag, with each occurrence appended as raw text.
                                    case "CompatibleType":
                                       {
                                          hcont.ArrCompatibleTypes.Add(child.InnerText);
                                          break;
                                       }
                                    case "CompatibleCont":
                                       {
                                          hcont.ArrCompatibleControllers.Add(child.InnerText);
                                          break;
                                       }
                                 }
                              }
                              // With no Name element, the display name is looked up by ID through
                              // the hardware service. If that lookup fails, the name stays empty.
                              if (String.IsNullOrEmpty(hcont.Name))
                              {
                                 var controller = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByID(hcont.ID);
                                 if (controller != null)
                                 {
                                    hcont.Name = controller.Name;
                                 }
                                 else
                                 {
                                    Trace.WriteLine("Could not get controller display name.");
                                 }

                              }

                              // Builds one name per index in the same order, using an empty string
                              // when ControllerType.Get returns null, so positions in both lists
                              // stay aligned; for example, [3, 7] with 7 unknown gives ["<name of
                              // 3>", ""].
                              foreach (var n in hcont.ArrJetSymIndexes)
                              {
                                 var controllerType = ControllerType.Get(n);
                                 string strJetSymName = controllerType != null ? controllerType.DisplayName : string.Empty;
                                 hcont.ArrJetSymNames.Add(strJetSymName);
                              }

                              _arrControllers.Add(hcont);
                           }
                           break;
                        }
                     case "Modules":
                        {
                           var modulesSubDirNode = group.Attributes.GetNamedItem("ModulesSubDir");
                           if (modulesSubDirNode != null)
                           {
                              _strModulesSubDir = modulesSubDirNode.Value;
                           }

                           XmlNodeList firstChildNodes = group.ChildNodes;
                           for (int j = 0; j < firstChildNodes.Count; ++j)
                           {
                              XmlNode firstChildNode = firstChildNodes[j];
                              // Only ModuleGroup elements are read here, and any other child of
                              // Modules is skipped.
                              if (firstChildNode.Name == "ModuleGroup")
                              {
                                 ModuleGroup modgroup = new();
                                 modgroup.ReadFromXmlNode(firstChildNode);
                                 _arrModuleGroups.Add(modgroup);

                                 for (int k = 0; k < modgroup.GetModuleCount(); ++k)
                                 {
                                    var mod = modgroup.GetModuleAt(k);

                                    // Every group is kept, but only modules the hardware service
                                    // reports as supported feed the Ethernet and multiple-axis
                                    // lists.
                                    if (mod != null && ServiceProvider.Get<IHardwareService>().HardwareData.IsHardwareSupported(mod.ID))
                                    {
                                       if (mod.EthernetModule)
                                       {
                                          _arrEthernetModules.Add(mod);
                                       }
                                       if(mod.MultipleAxis)
                                       {
                                          _listMultipleAxes.Add(mod.Name);
                                       }
                                    }
                                 }
                              }
                           }
                           break;
                        }
                  }
               }
            }
         }
         catch (XmlException e)
         {
            Trace.WriteLine(e.ToString());
            MessageBox.Show(Resources.JetHardwareRootError, AppName);
         }

      }

      /// <summary>
      /// Invoke runs the resize synchronously on the view's UI thread. The call does nothing until
      /// the view's handle exists.
      /// </summary>
      public void SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos)
      {
         if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
         {
            _hardwareManagerView.Invoke(new Action(() =>
            {
               _hardwareManagerView.SetSizeAndPos(nWidth, nHeight, nxPos, nyPos);
            }));
         }
      }

      public event CreateNewMDIWindowDelegate? CreateMDIDelegate;
      /// <summary>
      /// Refuses to open a window once the process holds 9500 or more user objects, which leaves
      /// headroom below the Windows default per-process limit of 10,000. Otherwise it raises
      /// CreateMDIDelegate, passing this client along with the caller's arguments; with no
      /// subscriber, nothing happens.
      /// </summary>
      public void CreateNewMDIWindow(string strPath, nint hwNode, string strMDIWindowID, string strNodeKey, bool bSetup, string strModuleID, string strBusNodeID, bool bIsPubSubModule, bool bSTXVM, bool bMotionSetup)
      {
         int nRet = GetGuiResources(Process.GetCurrentProcess().Handle, 1); //GR_USEROBJECTS
         if (nRet >= 9500)
         {
            MessageBox.Show(Resources.TooManyHandles, AppName);
            return;
         }
         if (CreateMDIDelegate != null)
         {
            CreateMDIDelegate(strPath, this, hwNode, strMDIWindowID, strNodeKey, bSetup, strModuleID, strBusNodeID, bIsPubSubModule, bSTXVM, bMotionSetup);
         }
      }

      [DllImport("kernel32.dll")]
      static extern void ExitProcess(int nRet);

      [DllImport("user32.dll")]
      public static extern int GetGuiResources(nint hProcess, uint uiFlags);

      #region JetIO methods

      /// <summary>
      /// Starts as PrjGU from the constructor. Only this class can change it.
      /// </summary>
      public OnlineMode OnlineInfo { get; private set; }

      public bool PerformanceLoggingEnabled { get; private set; }

      public int MayDayCode { get; private set; }

      #endregion
   }
}
