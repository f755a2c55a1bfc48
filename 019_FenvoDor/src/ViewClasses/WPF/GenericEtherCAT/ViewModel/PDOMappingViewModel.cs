/*
 * Builds the view state for one EtherCAT node's process-data mappings. Construction reads a CSV
 * ".pdo" file from the project output directory into an entry list. CreatePdoEntries then collects
 * global PDO symbols into a lookup keyed by node, device, PDO and entry names. updatePDOList fills
 * each mapping entry's variable names, address, bit offset and name from those two sources, and
 * restores active flags from the stored configuration. Exclusions between mappings of one
 * direction are applied on load and again by CheckCommand, which rewrites the stored active lists
 * and marks the project modified. Device state is relayed from the comm service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Workspace;
using Solnolia.Controls.WPF;
using FenvoDor.ViewClasses.WPF.GenericEtherCAT.Service;
using LumenWorks.Framework.IO.Csv;
using RASClient.Contracts.Enums;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT.ViewModel
{
  public class PDOMappingViewModel : INotifyPropertyChanged
  {
    private readonly bool _isSubDevice;
    private readonly HardwareNode _hwParentNode;
    private readonly HardwareNode _hwNode;
    private readonly IProjectContext _projectContext;
    private readonly ICommDataService _commDataService;
    public bool IsModule => _hwNode.EtherCATConfig.IsGenericModule;
    public List<IEtherCATPDO> RxPDOs { get; private set; }
    public List<IEtherCATPDO> TxPDOs { get; private set; }
    public string Name => _hwNode.Name;

    public ICommand CheckCommand { get; private set; }

    /// <summary>
    /// Falls back to RasDeviceNotFound when no comm service was given.
    /// </summary>
    public StateOfEtherCat StateOfDevice => _commDataService?.GenericEtherCatDeviceState ?? StateOfEtherCat.RasDeviceNotFound;

    private readonly PdoEntryList _pdoEntryList = new PdoEntryList();
    private ActionCommand _setProjectModifiedCommand;

    /// <summary>
    /// _projectContext, _hwNode and _hwParentNode must be set before RefreshPdoEntries. isSubDevice
    /// selects the shorter lookup key without the parent's device part.
    /// </summary>
    public PDOMappingViewModel(string strPrjName, string strConfigName, bool isSubDevice, HardwareNode hwParentNode, HardwareNode hwNode, ActionCommand setProjectModifiedCommand, ICommDataService commDataService)
    {
      _isSubDevice = isSubDevice;
      _hwParentNode = hwParentNode;
      _hwNode = hwNode;
      _projectContext = ServiceProvider.Get<IProjectService>().ProjectContext(new ProjectConfig(strPrjName, strConfigName));
      _setProjectModifiedCommand = setProjectModifiedCommand;
      _commDataService = commDataService;
      if (_commDataService != null)
      {
        _commDataService.PropertyChanged += OnCommDataServicePropertyChanged;
      }
      CheckCommand = new ActionCommand(Check);
      RefreshPdoEntries();
    }

    private void OnCommDataServicePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // nameof yields "GenericEtherCatDeviceState", the name the service raises, so only state
      // changes are relayed as StateOfDevice.
      if (e.PropertyName == nameof(_commDataService.GenericEtherCatDeviceState))
      {
        NotifyPropertyChanged(nameof(StateOfDevice));
      }
    }

    public void RefreshPdoEntries()
    {
      // Example: project "Demo" gives "<outputdir>/Demo.pdo". A project name with a dot, such as
      // "My.Prj", has its extension replaced, giving "My.pdo".
      var pdoFileName = Path.ChangeExtension(Path.Combine(_projectContext.ProjectConfigOutputDir.FullName, _projectContext.ProjectName), ".pdo");
      // Reading must come first, because updatePDOList looks up entries in _pdoEntryList.
      ReadPdoList(pdoFileName);
      CreatePdoEntries();
    }

    /// <summary>
    /// Activating a mapping disables and marks every mapping of the same direction listed in its
    /// Excludes; deactivating only clears those marks. The active lists of both directions are
    /// cleared and filled again with every mapping that is active.
    /// </summary>
    private void Check(object obj)
    {
      if (obj is PDO pdo)
      {
        // The clicked mapping is never shown as excluded, whatever its new state.
        pdo.ExcludedBy = string.Empty;
        _hwNode.EtherCATConfig.ActiveTxPDOs.Clear();
        _hwNode.EtherCATConfig.ActiveRxPDOs.Clear();
        // Excludes are matched against Index values of the clicked mapping's own direction only.
        var pdos = pdo.PDOType == EtherCATPDOTypeEnum.TxPdo ? TxPDOs.Where(p => pdo.Excludes.Contains(p.Index)) : RxPDOs.Where(p => pdo.Excludes.Contains(p.Index));
        foreach (var pdoItem in pdos)
        {
          if (pdo.Active)
          {
            pdoItem.Active = false;
            pdoItem.ExcludedBy = pdo.HexIndex;
          }
          else
          {
            // Deactivating clears the marks but does not reactivate the excluded mappings.
            pdoItem.ExcludedBy = null;
          }
        }
        // Both stored lists are rebuilt from the Active flags after exclusion, so excluded
        // mappings drop out.
        _hwNode.EtherCATConfig.ActiveTxPDOs.AddRange(TxPDOs.Where(p => p.Active).Select(p => p.Index));
        _hwNode.EtherCATConfig.ActiveRxPDOs.AddRange(RxPDOs.Where(p => p.Active).Select(p => p.Index));
        _setProjectModifiedCommand.Execute(null);
      }
    }

    public void ReadPdoList(string strPdoFile)
    {
      // Cleared first, so a missing or unreadable file leaves an empty entry list.
      _pdoEntryList.PdoList.Clear();
      if (File.Exists(strPdoFile))
      {
        try
        {
          // The true argument makes the first line a header row rather than data.
          using (var reader = new CsvReader(new StreamReader(strPdoFile), true))
          {
            int count = reader.FieldCount;
            string[] headers = reader.GetFieldHeaders();

            bool isHeaderValid = headers.Length == 13 && count == 13;
            isHeaderValid = isHeaderValid && headers[0] == "Protocol";
            isHeaderValid = isHeaderValid && headers[1] == "IOType";
            isHeaderValid = isHeaderValid && headers[2] == "Node";
            isHeaderValid = isHeaderValid && headers[3] == "Device";
            isHeaderValid = isHeaderValid && headers[4] == "PDO";
            isHeaderValid = isHeaderValid && headers[5] == "Entry";
            isHeaderValid = isHeaderValid && headers[6] == "BusID";
            isHeaderValid = isHeaderValid && headers[7] == "DeviceID";
            isHeaderValid = isHeaderValid && headers[8] == "BitLen";
            isHeaderValid = isHeaderValid && headers[9] == "BitOffset";
            isHeaderValid = isHeaderValid && headers[10] == "DataType";
            isHeaderValid = isHeaderValid && headers[11] == "ObjIndex";
            isHeaderValid = isHeaderValid && headers[12] == "SubIdx";
            while (reader.ReadNextRecord())
            {
              // Columns are read by position 0 to 12. A non-numeric value in an integer column
              // throws FormatException, which ends reading; records added before it stay in the
              // list.
              var item = new PdoEntryEniEngine
              {
                Protocol = reader[0],
                IOType = reader[1],
                Node = reader[2],
                Device = reader[3],
                PDO = reader[4],
                Entry = reader[5],
                BusID = Convert.ToInt32(reader[6]),
                DeviceID = Convert.ToInt32(reader[7]),
                BitLen = Convert.ToInt32(reader[8]),
                BitOffset = Convert.ToInt32(reader[9]),
                DataType = reader[10],
                ObjIndex = Convert.ToInt32(reader[11]),
                SubIndex = Convert.ToInt32(reader[12])
              };
              _pdoEntryList.PdoList.Add(item);
            }
          }
        }
        catch (System.Exception)
        {
        }
      }
    }

    public void CreatePdoEntries()
    {
      // Rebuilt on each call. It stays empty when the node has no PDOs, so every entry then gets
      // an empty STXVariable.
      dictVars = new Dictionary<string, string>();
      if (_hwNode.EtherCATConfig.RxPdo.Count > 0 || _hwNode.EtherCATConfig.TxPdo.Count > 0)
      {
        var symbolServe = ServiceProvider.Get<ISymbolService>();
        var syncObj = symbolServe.SyncObject;
        var pdoSymbols = symbolServe.CurrentSymbols.Where(symbol => symbol.PDOProtocol != 0 /* no PDO protocol (SPDOProtocolType starts at 1) */);
        // pdoSymbols is a lazy query, so the symbols are enumerated inside this lock.
        lock (syncObj)
        {
          foreach (var symbol in pdoSymbols)
          {
            if (!symbol.IsPlatforms() && symbol.IsVar() && symbol.IsGlobal() && symbol.IsIntellisense())
            {
              // Example without sub-device: node "N1", device "D2", PDO "Out", entry "Val" gives
              // "n1.d2.out.val" after lower-casing; the sub-device form omits the device part.
              var key = _isSubDevice ? $"{symbol.PDONode}.{symbol.PDOPDO}.{symbol.PDOEntry}" : $"{symbol.PDONode}.{symbol.PDODevice}.{symbol.PDOPDO}.{symbol.PDOEntry}";
              // Several symbols on one key are joined: "a" then "b" gives "a | b".
              if (dictVars.TryGetValue(key.ToLower(), out string value))
              {
                value = $"{value} | {symbol.GetName()}";
                dictVars.Remove(key.ToLower());
                dictVars.Add(key.ToLower(), value);
              }
              else
              {
                dictVars.Add(key.ToLower(), symbol.GetName());
              }
            }
          }
        }
      }
      TxPDOs = updatePDOList(_hwNode.EtherCATConfig.TxPdo);
      RxPDOs = updatePDOList(_hwNode.EtherCATConfig.RxPdo);
      NotifyPropertyChanged(nameof(TxPDOs));
      NotifyPropertyChanged(nameof(RxPDOs));
      // Runs after both lists are assigned, because it reads TxPDOs and RxPDOs for either
      // direction.
      SetInitialExcludeState(TxPDOs);
      SetInitialExcludeState(RxPDOs);
    }

    /// <summary>
    /// Only mappings still active when reached apply their exclusions. If A and B exclude each
    /// other and both are active, A is processed first and deactivates B, so B is then skipped.
    /// </summary>
    private void SetInitialExcludeState(List<IEtherCATPDO> pdos)
    {
      foreach (var pdo in pdos)
      {
        if (pdo.Active)
        {
          var pdoItems = pdo.PDOType == EtherCATPDOTypeEnum.TxPdo ? TxPDOs.Where(p => pdo.Excludes.Contains(p.Index)) : RxPDOs.Where(p => pdo.Excludes.Contains(p.Index));
          foreach (var pdoItem in pdoItems)
          {
            pdoItem.Active = false;
            pdoItem.ExcludedBy = pdo.HexIndex;
          }
        }
      }
    }

    /// <summary>
    /// Changes the given mappings in place and returns the same list.
    /// </summary>
    private List<IEtherCATPDO> updatePDOList(List<IEtherCATPDO> pdoList)
    {
      foreach (var pdo in pdoList)
      {
        foreach (var pdoEntry in pdo.PDOEntries)
        {
          // Built from UserName in the same shape as the symbol keys, so both match after
          // lower-casing.
          var key = _isSubDevice ? $"{_hwNode.UserName}.{pdo.Name}.{pdoEntry.Name}" : $"{_hwParentNode.UserName}.{_hwNode.UserName}.{pdo.Name}.{pdoEntry.Name}";
          key = key.ToLower();
          if (dictVars.TryGetValue(key, out string value))
          {
            pdoEntry.STXVariable = value;
          }
          else
          {
            pdoEntry.STXVariable = "";
          }
          // The lookup arguments differ by mode: sub-devices pass index and sub-index, other nodes
          // pass the PDO and entry names.
          var item = _isSubDevice ? _pdoEntryList.FindEntry(_hwNode.UserName, string.Empty, pdoEntry.Index, pdoEntry.SubIndex) : _pdoEntryList.FindEntry(_hwParentNode.UserName, _hwNode.UserName, pdo.Name, pdoEntry.Name);
          // Default taken from the entry itself, in lower-case hex: Index 0x1A00 and SubIndex 1
          // give "0x1a00:01". A file entry overrides it.
          pdoEntry.Address = $"0x{pdoEntry.Index:x4}:{pdoEntry.SubIndex:x2}";
          if (item != null)
          {
            pdoEntry.Address = $"0x{item.ObjIndex:x4}:{item.SubIndex:x2}";
            pdoEntry.BitOffset = pdoEntry.ConvertToBytesBits((uint)item.BitOffset);
            // The displayed entry name is replaced by the file's name, so later key building on
            // this entry uses the new name.
            pdoEntry.Name = item.Entry;
          }
        }
        // An empty stored list keeps the configured Active flag. Otherwise a mapping is active
        // only if its Index is listed: with list {0x1600}, mapping 0x1601 becomes inactive.
        if (_hwNode.EtherCATConfig.ActiveRxPDOs.Count > 0 && pdo.PDOType == EtherCATPDOTypeEnum.RxPdo)
        {
          pdo.Active = _hwNode.EtherCATConfig.ActiveRxPDOs.Contains(pdo.Index);
        }
        if (_hwNode.EtherCATConfig.ActiveTxPDOs.Count > 0 && pdo.PDOType == EtherCATPDOTypeEnum.TxPdo)
        {
          pdo.Active = _hwNode.EtherCATConfig.ActiveTxPDOs.Contains(pdo.Index);
        }
      }

      return pdoList;
    }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Überwachung der sich ändernden Properties 
    /// </summary>
    public void NotifyPropertyChanged(string propname)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propname));
    }
    private ViewType _viewType;

    /// <summary>
    /// Notifies only on a real change of value.
    /// </summary>
    public ViewType ViewType
    {
      get { return _viewType; }
      set
      {
        if (value != _viewType)
        {
          _viewType = value;
          NotifyPropertyChanged("ViewType");
        }
      }
    }
    /// <summary>
    /// Filled by CreatePdoEntries and read by updatePDOList. The constructor runs both in that
    /// order, so the dictionary is set before any lookup.
    /// </summary>
    private Dictionary<string, string> dictVars;

    /// <summary>
    /// Goes through the property setter, so setting the same view again raises no notification.
    /// </summary>
    public void SetCurrentView(ViewType vt)
    {
      this.ViewType = vt;
    }
  }
}
