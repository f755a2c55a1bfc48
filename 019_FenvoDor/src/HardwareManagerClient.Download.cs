/*
 * Sends files, publisher/subscriber commands and virtual-machine start and stop requests to the
 * bus nodes of a project configuration, and forwards UI requests to the hardware manager view and
 * to host callbacks. DownloadFiles builds a file list for the requested type, drops simulation
 * nodes unless they are shown, groups the files by BusNodeID and runs one task per node. Within a
 * node, DownloadToBusNode sends the files one at a time. SendPubSubCommand also runs one task per
 * node, but lets a main controller finish first. BackupProjectHardwareNodes fills
 * _backupHardwareTree, which SynchronizeProjectHardwareNodes then merges back into the project
 * tree. View calls are skipped until the view's window handle exists; Invoke blocks the caller,
 * and BeginInvoke does not.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using FenvoDor.Interfaces;
using FenvoDor.Properties;
using FenvoDor.ViewClasses;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;
using Solnolia.Common.Jet32;
using Solnolia.Common.LibraryManager;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using static Solnolia.Common.SpecialOptions;
using Solnolia.Common.Workspace;
using Solnolia.Controls;
using Microsoft.Win32;
using Message = Solnolia.Controls.Message;
using IHardwareConfiguration = Solnolia.Common.Hardware.IHardwareConfiguration;
using IAxis = Solnolia.Common.Hardware.IAxis;
using JetConnectionParam = Solnolia.Common.Jet32.JetConnectionParam;

namespace FenvoDor
{
  public partial class HardwareManagerClient : IHardwareManagerClient
  {
    public void LoadWorkspaceData(string strWorkspaceFile)
    {
      // The view is only reachable once its window handle exists; before that the request is
      // dropped. Invoke blocks until the view has loaded the workspace on its UI thread.
      if (_hardwareManagerView == null || !_hardwareManagerView.IsHandleCreated)
        return;
      _hardwareManagerView.Invoke(new Action(() => _hardwareManagerView.LoadWorkspaceData(strWorkspaceFile)));
    }

    /// <summary>
    /// Returns null when the view is unavailable. The out value is read from a captured local,
    /// which is set before the return because Invoke runs synchronously.
    /// </summary>
    public string[] GetExpandedTreeNodesHWM()
    {
      if (_hardwareManagerView == null || !_hardwareManagerView.IsHandleCreated)
        return null;
      string[] arrExpandedTreeNodes = null;
      _hardwareManagerView.Invoke(new Action(() => _hardwareManagerView.GetExpandedTreeNodesHWM(out arrExpandedTreeNodes)));
      return arrExpandedTreeNodes;
    }

    public void MayDay(int nCode)
    {
      MayDayCode = nCode;
    }


    /// <summary>
    /// Applies the same node selection and simulation filtering as SendPubSubCommand. A true result
    /// therefore means a stop or restart would address at least one node.
    /// </summary>
    public bool IsPubSubUsed(string strPrjName, string strConfigName)
    {
      HardwareConfiguration cfg = GetHardwareTree(strPrjName).FindConfiguration(strConfigName);
      var nodes = GetBusNodesWithPubSubConfigured(strPrjName, strConfigName, cfg).ToList();
      // any node at all configured
      if (!SpecialOptions.Eval.ShowVirtualSetupConfigFiles)
      {
        nodes = nodes.Where(bn => !HardwareConfigurationUtilities.IsSimulationNode(bn)).ToList();
      }
      return nodes.Any();
    }

    public bool StopPubSub(string strPrjName, string strConfigName, ref string strInfoMsg)
    {
      // The non-short-circuit & makes the stop-publisher command run even if the stop-subscriber
      // call returns false. Each call assigns strInfoMsg.
      return SendPubSubCommand(BusNodeCommand.StopSubscriber, BusNodeCommand.MsgStopPubSub, strPrjName, strConfigName, ref strInfoMsg) 
        & SendPubSubCommand(BusNodeCommand.StopPublisher, BusNodeCommand.MsgStopPubSub, strPrjName, strConfigName, ref strInfoMsg);
    }

    public bool RestartPubSub(string strPrjName, string strConfigName, ref string strInfoMsg)
    {
      return SendPubSubCommand(BusNodeCommand.LoadSystemConfiguration, BusNodeCommand.MsgRestartPubSub, strPrjName, strConfigName, ref strInfoMsg);
    }

    /// <summary>
    /// Returns only whether any node qualified; a failure on a single node shows up only as a
    /// failed state in the status text. An exception while collecting nodes or waiting on tasks is
    /// appended to the text rather than thrown.
    /// </summary>
    private bool SendPubSubCommand(BusNodeCommand cmd, string msg, string strPrjName, string strConfigName, ref string strInfoMsg)
    {
      bool bRet = true;
      StringBuilder strInfo = new StringBuilder();
      strInfo.Append("  >> ");
      StatusMessage status = new StatusMessage();
      try
      {
        var hardwareConfiguration = this.GetHardwareTree(strPrjName).FindConfiguration(strConfigName);
        // any node at all configured
        var nodes = GetBusNodesWithPubSubConfigured(strPrjName, strConfigName, hardwareConfiguration).ToList();
        // ignore nodes when hiding simulation nodes
        if (!SpecialOptions.Eval.ShowVirtualSetupConfigFiles)
        {
          nodes = nodes.Where(bn => !HardwareConfigurationUtilities.IsSimulationNode(bn)).ToList();
        }
        // The nodes are sorted by BusNodeID, so a node with ID 0 comes first and is handled before
        // the others.
        nodes = nodes.OrderBy(bn => bn.BusNodeID).ToList();
        bRet = nodes.Any();
        List<Task> tasks = new List<Task>();
        foreach(var busNode in nodes)
        {
          var bnInfo = busNode;
          Action sendPubSubCmd = () =>
          {
            // The status object is shared by every task, and each task adds one line for its node.
            string strMsgState;
            if(HardwareConfigurationUtilities.IsSimulationNode(bnInfo))
            {
              // Simulation nodes get a not-available entry and no command is sent to them.
              status.AddMessage(bnInfo, string.Format(" '{0}' ({1})", bnInfo.Name, Resources.MsgDeviceNotAvailable));
              return;
            }
            try
            {
              // Any exception from the ping or from the command marks the node as failed instead
              // of ending the whole run.
              Jet32Utilities.Ping(Jet32Utilities.GetIP(bnInfo), 2, 100);
              cmd.Execute(bnInfo);
              strMsgState = BusNodeCommand.StateOk;
            }
            catch
            {
              // device unreachable
              strMsgState = BusNodeCommand.StateFailed;
            }
            status.AddMessage(bnInfo, string.Format(" '{0}' ({1})", bnInfo.Name, strMsgState));
          };
          Task task = Task.Factory.StartNew(sendPubSubCmd);
          tasks.Add(task);
          // wait for controller to finish shutdown PubSub to avoid trouble in FW
          if (bnInfo is IMainController)
          {
            try
            {
              // Blocks the loop for up to 4000 ms, so tasks for later nodes start only after the
              // controller's task ends or the timeout passes. Exceptions from the wait are ignored
              // here.
              task.Wait(4000);
            }
            catch
            {
            }
          }
        }
        // Waits for every node task. If a task threw, the resulting exception goes to the catch
        // below, and its message joins the info text.
        Task.WaitAll(tasks.ToArray());
      }
      catch(Exception e)
      {
        strInfo.Append(" " + e.Message);
      }
      strInfo.Append(status.ToSingleLine());
      strInfoMsg = strInfo.ToString();
      return bRet;
    }

    /// <summary>
    /// Downloads a bus node's files one after the other and reports each result to the handler.
    /// </summary>
    private static void DownloadToBusNode(IBusNode busNode, List<DownloadFileInfo> files, Action<IBusNode, Message> messageHandler)
    {
      // The files are sent one after the other. A failure on one file is reported and the loop
      // goes on, so later files for the same node are still attempted.
      foreach (var file in files)
      {
        try
        {
          BusNodeCommand.Download(file);
          messageHandler(busNode, new Message(MessageType.Info, $"{file.RemotePath}: {BusNodeCommand.StateOk}"));
        }
        catch (Exception ex)
        {
          messageHandler(busNode, new Message(MessageType.Error, $"{file.RemotePath}: {BusNodeCommand.StateFailed} {ex.Message}"));
        }
      }
    }

    private IEnumerable<IBusNode> GetBusNodesWithPubSubConfigured(string strPrjName, string strCfgName, IHardwareConfiguration hardwareConfiguration)
    {
      List<IBusNode> nodes = new List<IBusNode>();
      foreach(var busNode in hardwareConfiguration.BusNodes)
      {
        List<PubSubCommunication> listPubSub = new List<PubSubCommunication>();
        // Builds the module ID that pub/sub communications are stored under. ID 0 becomes
        // "MainController"; other IDs are zero-padded to three digits, for example 7 becomes "007"
        // and 1234 stays "1234".
        string strModuleID = busNode.BusNodeID == 0 ? "MainController" : string.Format("{0:000}", busNode.BusNodeID);
        // A fresh list for each node keeps the results of one node from counting for the next.
        _pubSubCommunications.FindPubSubCommunications(strPrjName, strCfgName, strModuleID, listPubSub);
        // Any partner PLC
        if (listPubSub.Any())
        {
          nodes.Add(busNode);
        }
      }
      return nodes;
    }

    public int GenerateConfigFiles(string strPrjName, string strConfigName)
    {
      IEnumerable<DownloadFileInfo> filesInfo;
      // Uses OPC UA settings file version 0 and returns only the file count, discarding the file
      // list.
      return GenerateConfigFiles(strPrjName, strConfigName, 0, out filesInfo);
    }

    public int GenerateConfigFiles(string strPrjName, string strConfigName, int nOPCUASettingsFileVersion, out IEnumerable<DownloadFileInfo> downloadFileInfos)
    {
      IProjectContext pc = ServiceProvider.Get<IProjectService>().ProjectContext(new ProjectConfig(strPrjName, strConfigName));
      HardwareConfigFiles hwConfigFiles = new HardwareConfigFiles(pc, this);
      var messages = new List<Message>();
      // Collects file infos for all nodes in the project configuration's output directory.
      downloadFileInfos = hwConfigFiles.CreateConfigFileInfos(pc.ProjectConfigOutputDir, nOPCUASettingsFileVersion, ref messages);
      return downloadFileInfos.Count();
    }

    private int GenerateResourceFiles(string strPrjName, string strConfigName, out IEnumerable<DownloadFileInfo> downloadFileInfos)
    {
      HardwareConfiguration cfg = GetHardwareTree(strPrjName).FindConfiguration(strConfigName);
      MultiDownloadFileProvider providers = new MultiDownloadFileProvider();

      // Only the main controller's project resource files are provided.
      providers.Add(new ProjectResourceFiles(this, strPrjName, cfg.MainController));

      downloadFileInfos = providers.GetConfigFileInfos();
      return downloadFileInfos.Count();
    }

    public int DownloadFiles(string strPrjName, string strConfigName, int fileType, int nOPCUASettingsFileVersion, ref string strErrorMsg)
    {
      StatusMessage status = new StatusMessage();
      // Errors are prefixed with "  !! " and all other messages with "  >> ". The full status text
      // is returned in strErrorMsg even when every file succeeded.
      Action<IBusNode, Message> messageHandler = (busNode, message) =>
      {
        string strPrefix = message.Type == MessageType.Error ? "  !! " : "  >> ";
        status.AddMessage(busNode, strPrefix + message.Text);
      };
      int nCount = DownloadFiles(strPrjName, strConfigName, fileType, nOPCUASettingsFileVersion, messageHandler);
      strErrorMsg = status.ToString();
      return nCount;
    }

    public int DownloadFiles(string strPrjName, string strConfigName, int fileType, int nOPCUASettingsFileVersion, Action<IBusNode, Message> messageHandler)
    {
      IEnumerable<DownloadFileInfo> allDownloadFiles = null;
      // A fileType outside the three cases leaves allDownloadFiles null, so the method returns 0
      // without any download.
      switch((DownloadFileType) fileType)
      {
        case DownloadFileType.downloadFileTypeConfig:
          GenerateConfigFiles(strPrjName, strConfigName, nOPCUASettingsFileVersion, out allDownloadFiles);
          break;
        case DownloadFileType.downloadFileTypeResource:
          GenerateResourceFiles(strPrjName, strConfigName, out allDownloadFiles);
          break;
        case DownloadFileType.downloadFileTypeOPCUASettings:
          GenerateConfigFiles(strPrjName, strConfigName, nOPCUASettingsFileVersion, out allDownloadFiles);
          var lstOpcUAConfig = new List<DownloadFileInfo>();
          foreach (var downFileInfo in allDownloadFiles)
          {
            // Keeps only files whose remote path starts with "/SysConfig/OPCUA", ignoring case.
            // For example, "/sysconfig/opcua/x" is kept and "/SysConfig/Other" is dropped.
            if (downFileInfo.RemotePath.StartsWith(@"/SysConfig/OPCUA", true, CultureInfo.CurrentUICulture))
            {
              lstOpcUAConfig.Add(downFileInfo);
            }
          }
          allDownloadFiles = lstOpcUAConfig;
          break;
      }
      if (allDownloadFiles == null)
      {
        return 0;
      }

      // Hide unused simulation nodes
      if (!SpecialOptions.Eval.ShowVirtualSetupConfigFiles)
      {
        allDownloadFiles = allDownloadFiles.Where(f => !HardwareConfigurationUtilities.IsSimulationNode(f.Target)).ToList();
      }

      // ToList materializes the filtered and sorted files once, so the per-node queries below all
      // read the same list. Distinct keeps first-occurrence order, so the node IDs come out in
      // ascending order.
      allDownloadFiles = allDownloadFiles.OrderBy(f => f.Target.BusNodeID).ToList();
      var busNodes = allDownloadFiles.Select(f => f.Target.BusNodeID).Distinct().ToList();

      List<Task> tasks = new List<Task>();
      foreach(int busNodeID in busNodes)
      {
        // Uses the first target with that ID as the node object passed to the message handler.
        var busNode = allDownloadFiles.Select(f => f.Target).First(bn => bn.BusNodeID == busNodeID);

        Action download = () =>
        {
          var filesForBusNode = allDownloadFiles.Where(f => f.Target.BusNodeID == busNodeID).ToList();

          var downloadMessageHandler = messageHandler;
          // Without a caller handler, each message is traced with the node's type, name and family
          // and the number of files for that node.
          if(downloadMessageHandler == null)
          {
            int total = filesForBusNode.Count;
            downloadMessageHandler = (node, message) =>
            {
              string strMessage = $"{node.ModuleType} \"{node.Name}\" ({node.ModuleFamily}) {total} " + message.Text;
              Trace.TraceInformation(strMessage);
            };
          }
          DownloadToBusNode(busNode, filesForBusNode, downloadMessageHandler);
        };
        // Nodes are downloaded in parallel, while files within a node stay sequential.
        Task task = Task.Factory.StartNew(download);
        tasks.Add(task);
      }
      // Per-file failures are caught inside DownloadToBusNode. An exception thrown by the handler
      // itself would end that node's loop and come out of WaitAll.
      Task.WaitAll(tasks.ToArray());
      // The count covers every file attempted, not only the ones that succeeded.
      return allDownloadFiles.Count();
    }

    private string GetDownloadState( DownloadFileInfo info, string state )
    {
      // Fields not read before an exception stay "???". For example, if the connection parameter
      // is not Ethernet the cast throws, so the name and path are already filled in and only the
      // IP shows "???".
      string strBusNodeName = "???";
      string strDownloadFilePath = "???";
      string strIP = "???";
      try
      {
        strBusNodeName = info.Target.Name;
        strDownloadFilePath = info.RemotePath;
        strIP = ((JetConnectionParam.Ethernet)info.Target.ConnectionParam).IP.ToString();
      }
      catch(Exception ex)
      {
        Trace.TraceWarning(ex.ToString());
      }
      return $"{strBusNodeName} ({strIP}) {strDownloadFilePath}: {state}";
    }

    public void ShowCompareAndDownloadDialog(string strPrjName, string strConfigName)
    {
      if(_hardwareManagerView != null)
      {
        // When the handle does not exist yet, or the caller is already on the UI thread, the
        // dialog is opened directly on the current thread.
        if (_hardwareManagerView.IsHandleCreated && _hardwareManagerView.InvokeRequired)
        {
          _hardwareManagerView.Invoke(new Action(() => _hardwareManagerView.CompareAndDownload(strPrjName, strConfigName)));
        }
        else
        {
          _hardwareManagerView.CompareAndDownload(strPrjName, strConfigName);
        }
      }
    }

    public void BackupProjectHardwareNodes(string strPrjName)
    {
      HardwareTree hwTree = GetHardwareTree(strPrjName);
      if(hwTree is null)
      {
        return;
      }
      // Each call replaces the previous backup. Every configuration goes into the new tree through
      // the HardwareConfiguration copy constructor.
      _backupHardwareTree = new HardwareTree();
      var listHwMapConfigs = hwTree.ArrConfigurations.Select(hwConfig => new HardwareConfiguration(hwConfig));
      foreach(var cfg in listHwMapConfigs)
      {
        _backupHardwareTree.AddConfiguration(cfg);
      }
    }

    public void SynchronizeProjectHardwareNodes(string strPrjName)
    {
      HardwareTree tree = GetHardwareTree(strPrjName);
      if (this._backupHardwareTree == null || tree == null)
      {
        return;
      }

      // Configurations are matched by name, and backup configurations missing from the current
      // tree are skipped. The view adjusts its tree for each matched configuration before the loop
      // moves on.
      foreach (var hwCfg in _backupHardwareTree.ArrConfigurations)
      {
        var stream = tree.FindConfiguration(hwCfg.Name);
        if (stream != null)
        {
          SynchronizeHardwareNodes(hwCfg.ArrHardwareNodes, stream.ArrHardwareNodes);
          if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
            _hardwareManagerView.Invoke(new Action(() => _hardwareManagerView.AdjustTreeElements(strPrjName, stream.Name)));
        }
      }
    }

    /// <summary>
    /// Inserts backup nodes missing from the destination, matched by position and ID, then recurses
    /// into children by index.
    /// </summary>
    public void SynchronizeHardwareNodes(List<HardwareNode> hwSrcNodes, List<HardwareNode> hwDestNodes)
    {
      // Nodes are inserted only when the source has more nodes than the destination. Example:
      // source [A,B,C] and destination [A,C]. At i=1 the destination holds C, not B, so a copy of
      // B is inserted, giving [A,B,C]. At i=2 the IDs match, so nothing changes.
      if(hwSrcNodes.Count > hwDestNodes.Count)
      {
        for(int i = 0; i < hwSrcNodes.Count; i++)
        {
          var hwSrcNode = hwSrcNodes[i];
          if (hwSrcNode == null)
          {
            continue;
          }
          if (i < hwDestNodes.Count)
          {
            var stream = hwDestNodes[i];
            // A null destination entry is left as it is. Insertion shifts the later destination
            // nodes back, so the next source index compares with the node that was pushed along.
            if (stream != null && hwSrcNode.ID != stream.ID)
            {
              HardwareNode node = new HardwareNode(hwSrcNode);
              hwDestNodes.Insert(i, node);
            }
          }
          else
          {
            HardwareNode node = new HardwareNode(hwSrcNode);
            hwDestNodes.Add(node);
          }
        }
      }
      // This pass runs even when the counts are equal, so child lists are merged at every depth
      // where the source has children.
      for(int i = 0; i < hwSrcNodes.Count; i++)
      {
        var hwSrcNode = hwSrcNodes[i];
        if(hwSrcNode.ArrChildNodes.Count > 0 && i < hwDestNodes.Count)
        {
          var stream = hwDestNodes[i];
          if(stream != null)
          {
            SynchronizeHardwareNodes(hwSrcNode.ArrChildNodes, stream.ArrChildNodes);
          }
        }
      }
    }

    public event GetWorkspacePaneStateDelegate GetWorkspacePaneStateMethod;

    public int GetWorkspacePaneState()
    {
      // Returns -1 when no handler is attached. With several handlers, the multicast call yields
      // the last handler's value.
      int nPaneState = -1;
      if(GetWorkspacePaneStateMethod != null)
        nPaneState = GetWorkspacePaneStateMethod();
      return nPaneState;
    }

    public event SetWorkspacePaneStateDelegate SetWorkspacePaneStateMethod;

    public void SetWorkspacePaneState(int nPaneState)
    {
      if(SetWorkspacePaneStateMethod == null)
        return;
      SetWorkspacePaneStateMethod(nPaneState);
    }

    public event GetRegularGlobalFontDelegate GetRegularGlobalFontMethod;

    public void GetRegularGlobalFont(ref string strFaceName, ref float fSize)
    {
      // Without a subscriber, the font name and size keep their incoming values.
      if(GetRegularGlobalFontMethod == null)
        return;
      GetRegularGlobalFontMethod(ref strFaceName, ref fSize);
    }

    public event CloseMFCPopupMenuDelegate CloseMFCPopupMenuMethod;

    public void CloseMFCPopupMenu(bool bCloseMDIContextMenu)
    {
      if(CloseMFCPopupMenuMethod == null)
        return;
      // Runs the delegate asynchronously and returns without waiting for the menu to close.
      CloseMFCPopupMenuMethod.BeginInvoke(bCloseMDIContextMenu, null, null);
    }

    public void RefreshHighlightedBusNodeID(string strPrj, string strConfig, HardwareNode hwNode)
    {
      if(_hardwareManagerView == null || !_hardwareManagerView.IsHandleCreated)
        return;
      // BeginInvoke queues the refresh on the view's thread and returns at once.
      _hardwareManagerView.BeginInvoke(new Action(() => _hardwareManagerView.RefreshHighlightedBusNodeID(strPrj, strConfig, hwNode)));
    }

    public void RefreshBusNodeId(string strPrj, string strConfig, HardwareNode hwNode)
    {
      if(_hardwareManagerView == null || !_hardwareManagerView.IsHandleCreated)
        return;
      _hardwareManagerView.BeginInvoke(new Action(() => _hardwareManagerView.RefreshBusNodeID(strPrj, strConfig, hwNode)));
    }

    public void RefreshHightlightedUserName(string strPrj, string strConfig, HardwareNode hwNode)
    {
      if (_hardwareManagerView == null || !_hardwareManagerView.IsHandleCreated)
        return;
      // The kit's hardware info is updated on the caller's thread before the view refresh is
      // queued.
      updateHardwareInfoInModularApplicationKit(strPrj, hwNode);
      _hardwareManagerView.BeginInvoke(new Action(() => _hardwareManagerView.RefreshHighlightedUserName(strPrj, strConfig, hwNode)));
    }

    public bool GetAdvancedConfiguration(string strPrjName, string strConfigName)
    {
      string strPrjNameUpper = strPrjName.ToUpper();
      string strConfigNameUpper = strConfigName.ToUpper();
      bool bAdvanced;
      // The key is built from the upper-cased names, for example ("Demo","Cfg1") gives
      // "DEMO|CFG1", so lookups ignore case. A missing key leaves bAdvanced false.
      string strKey = strPrjNameUpper + "|" + strConfigNameUpper;
      _mapAdvancedConfigurations.TryGetValue(strKey, out bAdvanced);
      return bAdvanced;
    }

    public void SetAdvancedConfiguration(string strPrjName, string strConfigName, bool bAdvanced)
    {
      string strPrjNameUpper = strPrjName.ToUpper();
      string strConfigNameUpper = strConfigName.ToUpper();
      var strKey = strPrjNameUpper + "|" + strConfigNameUpper;
      // Removing an existing key first lets Add replace the value instead of throwing on a
      // duplicate key.
      if(_mapAdvancedConfigurations.ContainsKey(strKey))
        _mapAdvancedConfigurations.Remove(strKey);
      _mapAdvancedConfigurations.Add(strKey,  bAdvanced);
    }

    public WindowWrapper UnmanagedParentWindow => _unmanagedParentWindow;

    public event GetMainframeRectDelegate GetMainframeRectMethod;

    public void GetMainframeRect(ref int nLeft, ref int nTop, ref int nRight, ref int nBottom)
    {
      // Without a subscriber, the four coordinates keep their incoming values.
      if(GetMainframeRectMethod == null)
        return;
      GetMainframeRectMethod(ref nLeft, ref nTop, ref nRight, ref nBottom);
    }

    public void AdjustModConfigDataNode(string strPrjName, string strConfigName, HardwareNode hwNode)
    {
      if(_hardwareManagerView == null || !_hardwareManagerView.IsHandleCreated)
        return;
      _hardwareManagerView.BeginInvoke(new Action(() => _hardwareManagerView.AdjustModConfigDataNode(strPrjName, strConfigName, hwNode)));
    }

    public void GetNumberOfAxes(string strPrjName, string strConfigName, out int nNoOfAxes, out int nNoOfMCAxes, out int nNoOfAxisGroups)
    {
      // All outputs are zeroed first, so every early return reports zero. The axis group count
      // stays 0 when there are no axes, even if groups exist.
      nNoOfAxes = 0;
      nNoOfMCAxes = 0;
      nNoOfAxisGroups = 0;
      HardwareTree hwTree = GetHardwareTree(strPrjName);
      if(hwTree == null)
        return;
      HardwareConfiguration cfg = hwTree.FindConfiguration(strConfigName);
      if(cfg == null)
        return;
      var axisList = cfg.GetAxisList();
      if(axisList == null || axisList.Count <= 0)
        return;
      foreach(IAxis axis in axisList)
      {
        ++nNoOfAxes;
        if(axis.MotionControl)
          ++nNoOfMCAxes;
      }

      // Axis groups marked IsMCGlobal are not counted.
      nNoOfAxisGroups = cfg.AxesGroupData.Where(axisGroupData => !axisGroupData.IsMCGlobal).Count();
    }

    public bool IsActiveConfiguration(string strPrjName, string strConfigName)
    {
      // Uses exact, case-sensitive string equality, unlike the case-insensitive matching in
      // RefreshPubSubNameID.
      return ActiveProject == strPrjName && ActiveConfiguration == strConfigName;
    }

    /// <summary>
    /// Works only on the active configuration and returns false for any other.
    /// </summary>
    public bool StartSTXVM(string strPrjName, string strConfigName, bool bOpenCPUWindow, bool bForceStart, bool IsJetSTXEXTVM)
    {
      if (!IsActiveConfiguration(strPrjName, strConfigName))
      {
        return false;
      }
      
      bool bRet = true;
      var mc = GetMainController(strPrjName, strConfigName);
      ControllerData cd = (ControllerData) mc;
      // The interpreter starts automatically if the controller is set to autorun or the caller
      // forces the start.
      bool hmAutostart = mc.Autorun || bForceStart;
      string strProjID = STXVM.CreateID(strPrjName, strConfigName);
      
      // The VM is initialized again when it has not been initialized or its ID belongs to another
      // project/configuration pair. Otherwise only the interpreter is started, and only if
      // autostart is wanted and it is not running yet. If it already runs, the method returns true
      // without doing anything.
      if(!_stxvm.IsInitialized() || !strProjID.Equals(_stxvm.ID))
      {
        var jcp = (JetConnectionParam.Ethernet)cd.ConnectionParam;
        string strProjPath = this.GetProjectPath(strPrjName);
        try
        {
          // This function must always called from its own thread for colecting console output(without SwitchToThread no output is displayed)
          _stxvm.InitSolnoliaVM(strProjPath, strPrjName, strConfigName, jcp, IsJetSTXEXTVM, hmAutostart, true);
          if(bOpenCPUWindow && _hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
          {
            _hardwareManagerView.Invoke(new Action(() => _hardwareManagerView.OpenCPUWindowForSTXVM(strPrjName, strConfigName)));
          }
        }
        catch(Exception e)
        {
          bRet = false;
          Trace.WriteLine(e.ToString());
          if(_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
          {
            // Invoke waits for the modal message box, so the calling thread stays blocked until
            // the user closes it.
            _hardwareManagerView.Invoke(new Action(() => MessageBox.Show(e.Message)));
          }
        }
      }
      else if (hmAutostart && !_stxvm.InterpreterRunning())
      {
        try
        {
          // This function must always called from its own thread for colecting console output(without SwitchToThread no output is displayed)
          _stxvm.StartInterpreter();
        }
        catch (Exception e)
        {
          bRet = false;
          Trace.WriteLine(e.ToString());
          if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
          {
            _hardwareManagerView.Invoke(new Action(() => MessageBox.Show(e.Message)));
          }
        }
      }
      return bRet;
    }

    public bool StopSTXVM(bool bInterpreterOnly)
    {
      bool bRet = false;
      try
      {
        // Close is called only on an initialized VM. Dispose still runs for a full stop, and the
        // result is true whenever no exception occurred.
        if (_stxvm.IsInitialized())
        {
          _stxvm.CloseSolnoliaVM(bInterpreterOnly);
        }

        if (!bInterpreterOnly)
        {
          // This active thread is blocked until the STXVM has closed(due to "Console.ReadLine" in Interpreter)
          _stxvm.Dispose();
        }
        bRet = true;
      }
      catch (Exception e)
      {
        if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
        {
          _hardwareManagerView.Invoke(new Action(() => MessageBox.Show(e.Message)));
        }
      }
      return bRet;
    }

    public void ResetFileSystemSTXVM(string strPrjName)
    {
      string strProjPath = GetProjectPath(strPrjName);
      // Resets the VM file system for the project's path.
      _stxvm.ResetFileSystem(strProjPath);
    }

    public void AdjustPubSubVariablesID(string strPrj, string strConfig, HardwareNode hwBusNode, string strOldID)
    {
      if(_hardwareManagerView == null || !_hardwareManagerView.IsHandleCreated)
        return;
      // The old ID is passed along so the view can find the variables that still use it.
      _hardwareManagerView.BeginInvoke(new Action(() => _hardwareManagerView.AdjustPubSubVariablesID(strPrj, strConfig, hwBusNode, strOldID)));
    }

    public void AdjustPubSubVariablesName(string strPrj, string strConfig, HardwareNode hwBusNode, string strOldName)
    {
      if (_hardwareManagerView == null || !_hardwareManagerView.IsHandleCreated)
        return;
      _hardwareManagerView.BeginInvoke(new Action(() => _hardwareManagerView.AdjustPubSubVariablesName(strPrj, strConfig, hwBusNode, strOldName)));
    }

    public void RefreshPubSubNameID(string strPrj, string strConfig)
    {
      foreach(HardwareManagerMDIClient mdiClient in _mdiClients)
      {
        // Project and configuration names are compared without regard to case, and every matching
        // MDI client is refreshed.
        if ((string.Compare(mdiClient.Project, strPrj, StringComparison.OrdinalIgnoreCase) == 0) &&
            (string.Compare(mdiClient.Config, strConfig, StringComparison.OrdinalIgnoreCase) == 0))
        {
          mdiClient.RefreshPubSubNameID();
        }
      }
    }

    public void RefreshAxisAndAxisGroupData(string strPrjName, string strConfigName, int nOldControllerType)
    {
      HardwareConfiguration cfg = GetHardwareConfiguration(strPrjName, strConfigName);
      if(cfg != null)
      {
        // Offsets are recalculated from the old controller type for each group that is not
        // IsMCGlobal. The axes are then verified, and nothing happens when the configuration is
        // missing.
        foreach(var axisGroupData in cfg.AxesGroupData.Where(axisGroupData => !axisGroupData.IsMCGlobal))
        {
          RecalculateAxisGroupOffset(strPrjName, strConfigName, nOldControllerType, axisGroupData);
        }

        VerifyAxes(strPrjName, strConfigName);
      }
    }
    
    public void ResortSystembusAxes(string strPrj, string strConfig, string strAxisName, bool bAsyncCall)
    {
      if (_hardwareManagerView == null || !_hardwareManagerView.IsHandleCreated)
        return;
      // A true bAsyncCall queues the resort and returns; otherwise the caller waits until the view
      // has finished.
      if (bAsyncCall)
      {
        _hardwareManagerView.BeginInvoke(new Action(() => _hardwareManagerView.ResortSystembusAxes(strPrj, strConfig, strAxisName)));
      }
      else
      {
        _hardwareManagerView.Invoke(new Action(() => _hardwareManagerView.ResortSystembusAxes(strPrj, strConfig, strAxisName)));
      }
    }

    public void AdjustSTXVMWindows()
    {
      // Every open MDI client adjusts its virtual-machine window.
      foreach(HardwareManagerMDIClient mdiClient in _mdiClients)
      {
        mdiClient.AdjustSTXVMWindow();
      }
    }
  }
}
