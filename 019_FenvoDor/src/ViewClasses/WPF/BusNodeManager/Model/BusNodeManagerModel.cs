/*
 * Adapts the hardware configuration for the bus node manager view. It turns hardware nodes into
 * BusNode rows, writes edited GNN and IP values back, runs network scans and IP writes through a
 * BusNodeScanner, and reads controller and project details. Changes reach the view only after
 * SubscribeChanges stores a control and a callback, and NotifyChange moves them onto that
 * control's UI thread. The constructor subscribes to external configuration changes, and Dispose
 * detaches that handler. Every SetHardwareNodeData call marks the project modified and refreshes
 * the tree's error state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Threading;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.BusNodeScanner;
using static Solnolia.Common.Hardware.BusNodeScanner.JetIpScan;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Controls;
using Solnolia.Controls.WPF;
using FenvoDor.Properties;
using FenvoDor.ViewClasses.WPF.BusNodeManager.ViewModel;
using HardwareConfigCheck = Solnolia.Common.Hardware.HardwareConfigCheck;

namespace FenvoDor.ViewClasses.WPF.BusNodeManager.Model
{
  public class BusNodeManagerModel : IBusNodeManagerModel, IDisposable
  {
    readonly HardwareConfiguration _hwConfig;
    readonly HardwareManagerMDIClient _mdiClient;
    readonly HardwareManagerMDIView _mdiView;

    /// <summary>
    /// Callback and control are stored by SubscribeChanges; until both are set, NotifyChange drops
    /// every notification.
    /// </summary>
    ViewModel.DelegateOnModelChanged _delegateOnModelChanged;
    UserControl _control;

    /// <summary>
    /// Created on the first ScanJetIp and reused afterwards, so the latest scan results stay
    /// readable through ScannedBusNodes.
    /// </summary>
    BusNodeScanner _hardwareScanner;
    /// <summary>
    /// Before any scan this yields an empty read-only list rather than null, so callers can
    /// enumerate it at once.
    /// </summary>
    public IEnumerable<ScanInfo> ScannedBusNodes { get { return (_hardwareScanner != null) ? _hardwareScanner.IpList.AsReadOnly() : new List<ScanInfo>().AsReadOnly();  } }

    public BusNodeManagerModel(HardwareConfiguration hwConfig, HardwareManagerMDIClient mdiClient, HardwareManagerMDIView mdiView)
    {
      _hwConfig = hwConfig;
      _mdiView = mdiView;
      _mdiClient = mdiClient;
      ScanType = ScanType.ScanPing;
      _delegateOnModelChanged = null;
      _control = null;
      _hardwareScanner = null;
      // Configuration changes made outside this dialog reach the view through
      // OnHardwareConfigChanged; Dispose removes the handler so the configuration no longer holds
      // this model.
      _hwConfig.HardwareConfigChangedExternal += OnHardwareConfigChanged;
    }

    public void Dispose()
    {
      _hwConfig.HardwareConfigChangedExternal -= OnHardwareConfigChanged;
    }

    public void SubscribeChanges(UserControl control, ViewModel.DelegateOnModelChanged delegateOnModelChanged)
    {
      _control = control;
      _delegateOnModelChanged = delegateOnModelChanged;
    }

    public void NotifyChange(ModelChanges modelChange, object theObject)
    {
      if (_control != null && _delegateOnModelChanged != null)
      {
        // Calls from a worker thread, such as a scan, are posted with BeginInvoke so the callback
        // runs on the UI thread without the caller waiting; calls already on the UI thread run
        // directly.
        if (!_control.Dispatcher.CheckAccess())
        {
          _control.Dispatcher.BeginInvoke(new Action(()=>_delegateOnModelChanged(modelChange, theObject)));
        }
        else
        {
          _delegateOnModelChanged(modelChange, theObject);
        }
      }
    }

    private void OnHardwareConfigChanged(object sender, EventArgsHardwareConfigurationChanged eventArgs) 
    {
      NotifyChange(ModelChanges.NodeDataChanged, new BusNodeDataChange(eventArgs.Property, eventArgs.Value, eventArgs.NodeUID));
    }

    public IEnumerable<BusNode> GetBusNodes() 
    {
      List<BusNode> busNodes = new List<BusNode>();
      // Fill Nodes with data from HardwareConfiguration
      // Master Controller/PLC  (Note: should always be the first element in arrHardwareNodes)
      busNodes.Add(new BusNode(_hwConfig.ArrHardwareNodes[0].GetChildAt(0).UID, _hwConfig.CData.BusNodeID, _hwConfig.CData.Name, "", "", _hwConfig.CData.EthernetIPAddress));
      // Each hardware node can add up to two rows, one for its own controller data and one for an
      // Ethernet axis device, both carrying the node's UID; a BusNodeID that does not parse gives
      // GNN 0.
      foreach (var hwNode in _hwConfig.ArrHardwareNodes)
      {
        int gnn;
        
        int.TryParse(hwNode.BusNodeID, out gnn);
        if (hwNode.CData != null)
        {
          busNodes.Add(new BusNode(hwNode.UID, gnn, hwNode.CData.Name, "", hwNode.BusNodeName, hwNode.CData.EthernetIPAddress));
        }

        if (!string.IsNullOrEmpty(hwNode.Key))
        {
          var hwDevice = _hwConfig.FindAxis(hwNode.Key);
          if ((hwDevice != null) && hwDevice.Ethernet)
          {
            // The type column shows the controller type's DisplayName, or an empty string when the
            // Ethernet type is unknown.
            var control = ControllerType.Get(hwDevice.EthernetType);
            string controllerDisplayName = "";
            if (control != null)
            {
              controllerDisplayName = control.DisplayName;
            }
            busNodes.Add(new BusNode(hwNode.UID, gnn, controllerDisplayName, hwDevice.AxisType, hwDevice.Name, hwDevice.IPAddress));
          }
        }
      }
      return busNodes;
    }

    public BusNode FindBusNode(int uid)
    {
      // Rebuilds the row for one UID the same way GetBusNodes does, except that a device's type
      // comes from the controller type's Name.
      var hwNode = _hwConfig.FindBusNodeWithUid(uid);
      if (hwNode != null)
      {
        int gnn;
        int.TryParse(hwNode.BusNodeID, out gnn);
        //Bus node device
        if (!string.IsNullOrEmpty(hwNode.Key))
        {
          var hwDevice = _hwConfig.FindAxis(hwNode.Key);
          // If the axis is missing or not Ethernet, the method falls through to the placeholder
          // result at the end.
          if ((hwDevice != null) && hwDevice.Ethernet)
          {
            var control = ControllerType.Get(hwDevice.EthernetType);
            string controllerDisplayName = "";
            if (control != null)
            {
              controllerDisplayName = control.Name;
            }
            return new BusNode(hwNode.UID, gnn, controllerDisplayName, hwDevice.AxisType, hwDevice.Name, hwDevice.IPAddress);
          }
        }
        // PLC node
        else
        {
          if (hwNode.CData != null)
          {
            return new BusNode(hwNode.UID, gnn, hwNode.CData.Name, "", hwNode.BusNodeName, hwNode.CData.EthernetIPAddress);
          }
          else
          {
            // A PLC node without its own controller data is shown with the main controller's name
            // and IP address.
            return new BusNode(hwNode.UID, gnn, _hwConfig.CData.Name, "", "", _hwConfig.CData.EthernetIPAddress);
          }
        }
      }
      // Unknown UIDs, and device nodes without an Ethernet axis, yield a placeholder row with UID
      // and GNN -1 and address 0.0.0.0.
      return new BusNode(-1, -1, "", "", "", "0.0.0.0");     
    }

    public bool CheckGNN(int gnn, int uid)
    {
      HardwareNode hwNode = _hwConfig.FindBusNodeWithUid(uid);
      // The GNN is formatted with the invariant culture so CheckID receives plain digits; the node
      // found for uid is passed along, and it is null for an unknown UID.
      return _hwConfig.CheckID(gnn.ToString(System.Globalization.CultureInfo.InvariantCulture), hwNode);
    }

    public bool CheckIp(string ipAdress)
    {
      if (ipAdress.Count(x => x == '.') != 3)
      {
        return false;
      }
      System.Net.IPAddress ipAddress;
      System.Net.IPAddress.TryParse(ipAdress, out ipAddress);
      // The address must pass the bus node validity check and must not already be used in the
      // hardware configuration.
      return HardwareConfigCheck.IsValidIP(ipAddress, false) &&
                 !HardwareConfigCheck.IsUsedIP(_hwConfig, ipAddress);
    }

    public ValueRange GetGnnRange()
    {
      return ConfigBuilder.GnnRange;
    }

    public void SetHardwareNodeData(int uid, string property, object value) 
    {
      string key = "";
      // Maps the view's property names to configuration keys. Any other property writes nothing to
      // the configuration, but the project is still marked modified and the check below still
      // runs.
      switch (property) 
      {
        case "IpProjected": 
          key = "IpAddress"; 
          break;
        case "GNN": 
          key = "GNN"; 
          break;
      }
      object busNodeIndexAndIdOld = null;
      if (!string.IsNullOrEmpty(key)) 
      {
        busNodeIndexAndIdOld = _hwConfig.SetBusNodeData(uid, key, value);
      }
      // After a GNN change the bus node ID is refreshed in the project. If SetBusNodeData returned
      // the old index and ID, that value is handed to AdjustPubSubVariablesID as a string.
      if (property == "GNN") 
      {
        var hwNode = _hwConfig.FindBusNodeWithUid(uid);
        if (hwNode != null) 
        {
          _mdiView.GetProjectConfig(out string stxProject, out string stxConfig);
          _mdiClient.HWMClient.RefreshBusNodeId(stxProject, stxConfig, hwNode);
          if (busNodeIndexAndIdOld != null) 
          {
            // this has to be done after RefreshBusNodeId(), because it uses _hwConfig.CData.BusNodeID of the new GNN
            _mdiClient.HWMClient.AdjustPubSubVariablesID(stxProject, stxConfig, hwNode, busNodeIndexAndIdOld as string);
          }
        }
      }
      
      // Every call marks the project modified, even when the property matched no key.
      _mdiClient.HWMClient.SetProjectModified(_mdiClient.Project, true, false);
      PerformHardwareConfigCheck();
    }

    /// <summary>
    /// Refreshes the error state of the project tree nodes. Exceptions are only traced, so a
    /// failing check never propagates into the edit that triggered it.
    /// </summary>
    private void PerformHardwareConfigCheck() 
    {
      try
      {
        _mdiView.GetProjectConfig(out string prj, out string cfg);
        _mdiClient.HWMClient.SetTreeNodeErrorState(prj, cfg);
      }
      catch (Exception exc)
      {
        System.Diagnostics.Trace.WriteLine(exc);
      }
    }

    public bool ScanJetIp(object parameter)
    {
      // A parameter that is not an IPAddress becomes null and is passed on as null.
      var targetIp = parameter as System.Net.IPAddress;
      if (_hardwareScanner == null)
      {
        _hardwareScanner = new BusNodeScanner();
      }
      // The timeout is read from the registry on each scan and cast to int. The completion notice
      // below is sent whether or not the scan succeeded, so the view refreshes in either case.
      var success = _hardwareScanner.ScanNetworkJetIp(targetIp, (int)TimeoutJetIpScan);
      // scanning finished: submit results
      NotifyChange(ModelChanges.ScanJetIpComplete, new object());

      return success;
    }

    public void WriteIp(LocalIpAddressInfo localIpAddress, int targetGnn, string ipProjected)
    {
      try
      {
        // The target is matched by GNN among the last scan results, and its MAC, subnet mask and
        // gateway are reused for the write.
        var targetNode = ScannedBusNodes.FirstOrDefault(info => info.GNN == targetGnn);
        if (targetNode == null)
        {
          throw new System.IO.IOException(Resources.InfoNodeNotFound);
        }
        BusNodeScanner.WriteIp(localIpAddress.IpAddress, targetNode.MAC, System.Net.IPAddress.Parse(ipProjected), targetNode.SubnetMask, targetNode.Gateway);

      }
      catch (Exception ex)
      {
        // Every failure is rethrown as IOException with a message naming the address and GNN,
        // followed by the original message. This includes the not-found IOException above and an
        // unparsable ipProjected such as "abc".
        var message = string.Format(Resources.ErrorFailedToSetIpAddress, ipProjected, targetGnn);
        message = $"{message} {ex.Message}";
        throw new System.IO.IOException(message);
      }
    }

    public IEnumerable<LocalIpAddressInfo> GetLocalIpAddressInfo()
    {
      // Materialized with ToList so callers get a fixed snapshot rather than a query that runs
      // again on each enumeration.
      return LocalIpAddressInfo.GetLocalIpAddressInfo().ToList().AsReadOnly();
    }

    public string AppName 
    { 
      get 
      {
        return _mdiClient.HWMClient.AppName;
      } 
    }

    public int GetMainControllerId()
    {
      return _hwConfig.CData.ControllerID;
    }

    public bool AreCompatibleControllers(int controllerId1, int controllerId2)
    {
      var controller = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(controllerId1, false);
      // Returns false when controllerId1 matches no known controller.
      return (controller != null) ? controller.IsCompatibleWith(controllerId2) : false;
    }

    public ScanType ScanType { get; set; }

    public void GetProjectConfig(out string strPrj, out string strConfig) 
    {
      _mdiView.GetProjectConfig(out strPrj, out strConfig);
    }

    public UInt32 TimeoutJetIpScan 
    {
      // Persisted in the registry under BusNodeManager/JetIPScanTimeout, with 1000 passed as the
      // fallback for the read.
      get { return RegistryHelper.GetTypedValue<UInt32>("BusNodeManager", "JetIPScanTimeout", 1000); }
      set { RegistryHelper.SetValue("BusNodeManager", "JetIPScanTimeout", value); }
    }

    public string MainControllerIpAddress
    {
      get { return _hwConfig.CData.EthernetIPAddress; }
    }

    public string MainControllerType
    {
      get { return _hwConfig.Controller.ControllerType.DisplayName; }
    }

    public int MainControllerGNN
    {
      get { return _hwConfig.CData.BusNodeID; }
    }

    public void DownloadConfigFiles(Action<IBusNode, Message> messageHandler)
    {
      _mdiView.GetProjectConfig(out string stxProject, out string stxConfig);
      _mdiClient.HWMClient.DownloadFiles(stxProject, stxConfig, 1, 0, messageHandler);
    }

    public bool IsStxProgramRunning()
    {
      bool prgState = false;
      // Any exception while querying the controller is traced and reported as not running.
      try
      {
        prgState = Jet32Adapter.IsProgamRunning(_hwConfig.Controller.ConnectionParam);
      }
      catch (Exception exc)
      {
        System.Diagnostics.Trace.WriteLine(exc.ToString());
      }
      return prgState;
    }
  }
}
