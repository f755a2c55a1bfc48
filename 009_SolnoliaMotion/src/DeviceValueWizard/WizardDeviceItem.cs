/*
 * Builds the device entries the value wizard offers from the hardware configuration. GetDeviceList
 * decides which modules qualify: the MCX pseudo-module when motion control is supported, the JX3
 * modules when controllerRegister is set, and one of three branches chosen by the fixed module.
 * The private constructor turns each module into a WizardDeviceItem. It resolves the module's node
 * number, extension node number and module index, builds its value groups through WizardGroupItem,
 * keeps only groups that yield data items, and flattens their items into one read-only list.
 * DeviceItemInfo holds the wizard description of one module and looks up item IDs by symbolic name
 * across its groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solnolia.Common.Hardware;

using Solnolia.Motion.Properties;

namespace Solnolia.Motion.DeviceValueWizard
{
  /// <summary>
  /// Repraesentiert ein Geraet fuer die Werteliste im Wizard.
  /// </summary>
  class WizardDeviceItem
  {
    /// <summary>
    /// Kein Geraet.
    /// </summary>
    public static readonly WizardDeviceItem NO_DEVICE = new WizardDeviceItem();

    /// <summary>
    /// A module counts as simulated only if it is an IAxis whose IsSimulationAxis is true; every
    /// other module type yields false.
    /// </summary>
    private static readonly Func<IJetModule, bool> isSimulated = module => (module as IAxis)?.IsSimulationAxis == true;

    private readonly DeviceValueWizardInfo _wizardInfo;
    private readonly IEnumerable<WizardGroupItem> _groups;
    private readonly IEnumerable<WizardAccessTypeItem> _accessTypes;
    private readonly IEnumerable<WizardDataItem> _items;

    /// <summary>
    /// Type-Name des Geraets.
    /// </summary>
    public string Type { get; private set; }

    /// <summary>
    /// Name des Geraets.
    /// </summary>
    public string Name { get; private set; }

    /// <summary>
    /// ID des Geraets im der MC.
    /// </summary>
    public int DeviceId { get; private set; }

    /// <summary>
    /// Gruppen von Werten, die über das Geraet gelesen bzw. geschrieben werden können.
    /// </summary>
    public IEnumerable<WizardGroupItem> Groups
    {
      get { return _groups; }
    }

    /// <summary>
    /// Liefert die Gruppen mit dem angegebenen Zugriffstyp für das Geraet.
    /// </summary>
    /// <param name="accessType">Zugriffstyp Register oder Parameter</param>
    /// <returns>Liste von Wertegruppen oder eine leere Liste falls keine Gruppe mit dem Zugriffstyp gefunden wird.</returns>
    public IEnumerable<WizardGroupItem> GetGroups(AccessType accessType)
    {
      // Matches on the access type of each group's access type item and returns a new list, which
      // is empty when no group matches.
      return _groups.Where(g => g.AccessTypeItem.AccessType.Equals(accessType)).ToList();
    }

    /// <summary>
    /// Zugriffstypen, die für das Gerät verfügbar sind.
    /// </summary>
    public IEnumerable<WizardAccessTypeItem> AccessTypeItems { get { return _accessTypes; } }

    /// <summary>
    /// Werte die zu diesem Gerät existieren
    /// </summary>
    public IEnumerable<WizardDataItem> DataItems
    {
      get { return _items; }
    }

    /// <summary>
    /// Findet die Werte, die kompatibel zu dem übergebenen Wert sind.
    /// </summary>
    /// <param name="itemID">Regsitersymbol bzw. Indexadresse des Wertes</param>
    /// <returns>Liste Werte, die kompatibel zu dem übergebenen Wert sind.</returns>
    public IEnumerable<WizardDataItem> FindCompatibleDataItems(string itemID)
    {
      // When the wizard info knows no symbolic name for the ID, the placeholder "???" is compared
      // instead, so the result is empty unless an item carries exactly that symbolic name.
      var name = _wizardInfo.GetSymbolicName(itemID) ?? "???";
      return _items.Where(i => object.Equals(i.SymbolicName, name)).Distinct().ToList();
    }

    /// <summary>
    /// Liefert das Geraet mit dem angegebenen Namen.
    /// </summary>
    /// <param name="hwConfig">Konfigurierte Hardware.</param>
    /// <param name="wizardInfo">Zusatzinformationen fuer den Device-Value-Wizard.</param>
    /// <param name="fixModule">Modul, welches vorbelegt werden soll und die Selektion der anderen Module einschraenken kann.</param>
    /// <param name="controllerRegister">Parameter kommt aus der Error-Control.</param>
    /// <param name="objName">Name des Geraetes.</param>
    /// <returns>Geraet oder null falls kein Geraet mit dem Namen gefunden wird.</returns>
    public static WizardDeviceItem GetDeviceItem(IHardwareConfiguration hwConfig, DeviceValueWizardInfo wizardInfo,
      string fixModule, bool controllerRegister,
      string objName)
    {
      // Runs the same module selection as GetDeviceItems and takes the first module whose name
      // matches exactly; string equality here is ordinal and case-sensitive.
      var module = GetDeviceList(hwConfig, wizardInfo, fixModule, controllerRegister)
        .FirstOrDefault(d => object.Equals(d.Name, objName));

      // A non-empty fixModule marks the device as internal, which the constructor uses to let
      // non-register groups through.
      return module == null ? null : new WizardDeviceItem(hwConfig, module, wizardInfo, !string.IsNullOrEmpty(fixModule), controllerRegister, isSimulated(module));
    }

    /// <summary>
    /// Liefert alle Geraete im System.
    /// </summary>
    /// <param name="hwConfig">Konfigurierte Hardware.</param>
    /// <param name="wizardInfo">Zusatzinformationen fuer den Device-Value-Wizard.</param>
    /// <returns>Liste von Geraeten im System.</returns>
    public static IEnumerable<WizardDeviceItem> GetDeviceItems(IHardwareConfiguration hwConfig, DeviceValueWizardInfo wizardInfo, string fixModule, bool controllerRegister)
    {
      // Each qualifying module becomes one item; the list is empty when no module qualifies.
      return GetDeviceList(hwConfig, wizardInfo, fixModule, controllerRegister)
        .Select(module => new WizardDeviceItem(hwConfig, module, wizardInfo, !string.IsNullOrEmpty(fixModule), controllerRegister, isSimulated(module)))
        .ToList();
    }

    /// <summary>
    /// Order of the result is the MCX pseudo-module, then the JX3 modules for controllerRegister,
    /// then the modules of exactly one of the three branches below.
    /// </summary>
    private static List<IJetModule> GetDeviceList(IHardwareConfiguration hwConfig, DeviceValueWizardInfo wizardInfo, string fixModule, bool controllerRegister)
    {
      IMainController mainCtrl = hwConfig.MainController;
      List<IJetModule> deviceList = new List<IJetModule>();

      // Only an MCX V3 configuration whose main controller supports motion control gets the
      // synthetic "MCX" module.
      if(hwConfig.IsMcxV3() && mainCtrl.ControllerType.Motion.MC.IsSupported)
      {
        deviceList.Add(new MotionControlModule());
      }

      // Becomes true only when the fixed module is not a JX3 module, is found on the main
      // controller and has an axis type with JX2 compatibility.
      var ctrlRegister = false;
      if(controllerRegister)
      {
        deviceList.AddRange(hwConfig.GetOsciEnabledJx3ModuleList());
      }

      // A null or empty fixModule is compared as the empty string, so it matches only a JX3 module
      // with an empty name.
      var fixModuleIsJX3 = hwConfig.GetOsciEnabledJx3ModuleList().Any(m => m.Name == (string.IsNullOrEmpty(fixModule) ? String.Empty : fixModule));

      if(!fixModuleIsJX3)
      {
        var mainCtrlFixedModule = mainCtrl.FindDeviceByName(fixModule);
        if(mainCtrlFixedModule != null)
        {
          // An unknown module type gives a null axis type and leaves ctrlRegister false.
          var controllerAxisType = AxisType.GetByName(mainCtrlFixedModule.ModuleType);
          ctrlRegister = controllerAxisType?.CompatibilityJX2 == true;
        }
      }

      // The branches exclude each other: a JX3 fixed module adds only JX3 modules known to the
      // wizard info. A JX2-compatible controller device adds bus axes and Ethernet axes.
      // Otherwise, valid axes and axis groups known to the wizard info are added.
      if(fixModuleIsJX3)
      {
        deviceList.AddRange(
          hwConfig.GetOsciEnabledJx3ModuleList()
                  .Where(wizardInfo.Exists)
                  .ToList());
      }
      else if(ctrlRegister)
      {
        var hardwareConfig = hwConfig;
        // Exceptions from GetAxisByName are swallowed and turn into null, which the queries below
        // filter out, so a bus device without a matching axis is skipped.
        Func<IDevice, IAxis> getAxis = device =>
                                       {
                                         IAxis axis = null;
                                         try
                                         {
                                           axis = hardwareConfig.GetAxisByName(device.Name);
                                         }
                                         catch(Exception )
                                         {
                                           // Fehlerbehandlung erfolgt unten
                                         }

                                         return axis;
                                       };

        // Only the first bus master of this type is used.
        var MACRO_ECM_DIGITAL = mainCtrl.BusMasters.FirstOrDefault(bm => bm.Type == BusType.MACRO_ECM_DIGITAL);
        if(MACRO_ECM_DIGITAL != null)
        {
          // Collects the axis-family devices of all slaves on this bus together and removes
          // duplicate axes across the whole bus.
          var macroEcmDigitalAxes = MACRO_ECM_DIGITAL.Slaves.SelectMany(slave => slave.Devices)
                                                .Where(d => object.Equals(d.ModuleFamily, "Axis"))
                                                .Select(getAxis)
                                                .Where(ax => ax != null)
                                                .Distinct()
                                                .ToList();
          deviceList.AddRange(macroEcmDigitalAxes);
        }

        var ECM_DIGITAL_LOCAL = mainCtrl.BusMasters.FirstOrDefault(bm => bm.Type == BusType.ECM_DIGITAL_LOCAL);
        if (ECM_DIGITAL_LOCAL != null)
        {
          // Here duplicates are removed per slave, so the same axis under two slaves would be
          // added twice.
          foreach (var slave in ECM_DIGITAL_LOCAL.Slaves)
          {
            var ecmLocalDigitalAxes = slave.Devices.Where(d => object.Equals(d.ModuleFamily, "Axis"))
              .Select(getAxis)
              .Where(ax => ax != null)
              .Distinct()
              .ToList();
            deviceList.AddRange(ecmLocalDigitalAxes);
          }
        }

        // Ethernet axes are added without the wizardInfo.Exists check applied in the other
        // branches.
        var oemAxesNonGnn = hwConfig.GetAxisList().Where(a => a.IsEthernetAxis).ToList();
        deviceList.AddRange(oemAxesNonGnn);
      }
      else
      {
        // When the controller supports Ethernet axes and registers, every valid axis passes;
        // otherwise Ethernet axes and OEM axes are excluded.
        bool gnnRegisterSupported = hwConfig.Controller.ControllerType.IsSupported(ControllerFeature.EthernetAxesAndRegisters);
        Func<IAxis, bool> validAxis = ax =>
                                      {
                                        return gnnRegisterSupported
                                               || !ax.IsEthernetAxis && !hwConfig.IsOemAxis(ax.Name);
                                      };

        deviceList.AddRange(hwConfig.GetValidAxesList()
                                    .Where(validAxis)
                                    .Where(wizardInfo.Exists)
                                    .ToList());

        // Axis groups follow the axes and are included only when the wizard info describes them.
        deviceList.AddRange(hwConfig.GetAxisGroupList()
                                    .Where(wizardInfo.Exists)
                                    .ToList());
      }

      return deviceList;
    }

    /// <summary>
    /// Backs NO_DEVICE: the display name is the please-select text and every collection stays
    /// empty, so it offers no groups, access types or data items.
    /// </summary>
    private WizardDeviceItem()
    {
      Name = Properties.Resources.Wizard_PleaseSelect;
      Type = string.Empty;
      _wizardInfo = DeviceValueWizardInfo.External;
      _groups = new List<WizardGroupItem>();
      _accessTypes = new LinkedList<WizardAccessTypeItem>();
      _items = new LinkedList<WizardDataItem>();
    }

    private WizardDeviceItem(IHardwareConfiguration hwConfig, IJetModule module, DeviceValueWizardInfo wizardInfo,
      bool deviceInternal, bool controllerRegister,
      bool simulated = false)
    {
      _wizardInfo = wizardInfo;
      Name = module.Name;
      Type = GetObjectType(module);

      // A null info leads to an empty group list below.
      var info = _wizardInfo.Get(module);
      int gnn = 0;
      // Axes use the axis overload to get their node number; other modules are looked up by name.
      if(module is IAxis)
      {
        gnn = hwConfig.GetGlobalNodeNumber(module as IAxis);
      }
      else
      {
        gnn = hwConfig.GetGlobalNodeNumber(module.Name);
      }

      var uid = hwConfig.GetUidFromUserName(module.Name);
      var hardwareModule = hwConfig.GetConnectiveModuleByUid(uid);
      // Both stay -1 when the module has no connective hardware module or no extension info.
      var enn = -1;
      var moduleIdx = -1;
      if(hardwareModule != null)
      {
        var extensionInfo = hardwareModule.ExtensionInfo;
        if(extensionInfo != null)
        {
          enn = extensionInfo.ParentEnn;
          // A non-axis module attached as a slave (SlaveNumber not -1) uses its slave number as
          // module index and takes the parent's node number instead of its own.
          if (module is IAxis)
          {
            moduleIdx = extensionInfo.ModuleNumber;
          }
          else if(extensionInfo.SlaveNumber != -1)
          {
            moduleIdx = extensionInfo.SlaveNumber;
            gnn = extensionInfo.ParentGnn;
          }
          else
          {
            moduleIdx = extensionInfo.ModuleNumber;
          }
        }
      }

      // -1 when the main controller has no device of this name.
      DeviceId = hwConfig.MainController.FindDeviceByName(module.Name)?.DeviceID ?? -1;

      var ctrlType = hwConfig.Controller.ControllerType;
      var mcxVersion = hwConfig.GetMcxVersion();

      // The filter groups as (External | deviceInternal) || Register: with external wizard info or
      // a fixed module every group passes, otherwise only register groups do. Groups that end up
      // without data items are dropped.
      _groups = info == null
        ? new List<WizardGroupItem>()
        : info.ValueGroups
              .Where(v => wizardInfo.InfoKind == DeviceValueWizardInfo.WizardInfoKind.External | deviceInternal || v.AccessType == AccessType.Register)
              .Select(g => new WizardGroupItem(this, ctrlType, mcxVersion, module, gnn, enn, moduleIdx, g, deviceInternal, controllerRegister, simulated))
              .Where(g => g.DataItems.Any())
              .ToList();
      // WizardAccessTypeItem does not override equality, so Distinct removes only repeated
      // references to the same instance, keeping first-appearance order.
      _accessTypes = _groups.Select(g => g.AccessTypeItem)
                            .Distinct()
                            .ToList();

      var list = new List<WizardDataItem>();
      foreach(var g in _groups)
      {
        list.AddRange(g.DataItems);
      }
      // Items keep the group order and are exposed through a read-only wrapper.
      _items = list.AsReadOnly();
    }


    /// <summary>
    /// Axes report their axis type and axis groups their group type; any other module, such as the
    /// MCX pseudo-module, gets an empty string.
    /// </summary>
    static string GetObjectType(IJetModule module)
    {
      string objectType = string.Empty;
      if(module is IAxis)
      {
        objectType = ((IAxis)module).AxisType;
      }
      else if(module is IAxisGroup)
      {
        objectType = ((IAxisGroup)module).AxisGroupType;
      }

      return objectType;
    }

    public override string ToString()
    {
      return Name;
    }

    /// <summary>
    /// Stands for the motion control itself: name, type and family are all "MCX", and Uid stays at
    /// its default of 0.
    /// </summary>
    private class MotionControlModule : IJetModule
    {
      const string MCX = "MCX";
      public string Name { get { return MCX; } }
      public string ModuleType { get { return MCX; } }
      public string ModuleFamily { get { return MCX; } }
      public int Uid { get; }
    }
  }

  /// <summary>
  /// Setzsignale für ein Maschinenobjekt (z.B. Achse).
  /// </summary>
  public class DeviceItemInfo
  {
    public DeviceItemInfo(string id, string moduleFamily, IEnumerable<GroupItemInfo> groups)
    {
      ID = id;
      ModuleFamily = moduleFamily;
      // Groups without items are dropped here once, and the remaining list is stored read-only.
      ValueGroups = groups.Where(g => g.Items.Any()).ToList().AsReadOnly();
    }

    /// <summary>
    /// Registername
    /// </summary>
    public string ID { get; private set; }

    /// <summary>
    /// der Modulname des Gerätes.
    /// </summary>
    public string ModuleFamily { get; private set; }

    /// <summary>
    /// Liste von Setzsignalen für das Maschinenobjekt.
    /// </summary>
    public IEnumerable<GroupItemInfo> ValueGroups { get; private set; }

    /// <summary>
    /// Rebuilt on every access by concatenating the items of all groups in order.
    /// </summary>
    private IEnumerable<DataItemInfo> DataItems
    {
      get
      {
        var list = new List<DataItemInfo>();
        foreach(var g in ValueGroups)
        {
          list.AddRange(g.Items);
        }
        return list;
      }
    }

    public IEnumerable<string> FindDataItemsBySymbolicName(string symbolicName)
    {
      // Returns each matching item ID once, in first-appearance order, or an empty list when no
      // item has exactly this symbolic name.
      return DataItems.Where(i => object.Equals(i.SymbolicName, symbolicName))
                      .Select(i => i.ID)
                      .Distinct()
                      .ToList();
    }
  }
}
