/*
 * Holds one row of the bus node table, pairing a projected node from the hardware configuration
 * with a node found by a network scan, plus status flags for display. Setters raise change
 * notifications through the base class, and several flags clear an opposing flag when set true.
 * Validation and invalid-value handling are forwarded to the owning view model, and the row's
 * write-IP command calls back into it. Three constructors build a projected row, a scanned row, or
 * a scanned row copied from another record's scan data.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Text;
using Solnolia.Common.Hardware.BusNodeScanner;
using static Solnolia.Common.Hardware.BusNodeScanner.JetIpScan;
using FenvoDor.Properties;
using Solnolia.Controls.WPF;
using System.Windows.Input;
using FenvoDor.ViewClasses.WPF.BusNodeManager.Model;
using System.Resources;

namespace FenvoDor.ViewClasses.WPF.BusNodeManager.ViewModel
{
  public class BusNodeRecord : ObservablePropertyBase, INotifyPropertyChanged
  {
    /// <summary>
    /// UID of the projected node, or -1 for a row built only from scan data.
    /// </summary>
    public int ID { get; private set; }
    private bool _isNormal;
    public bool IsNormal 
    {
      get { return _isNormal; }
      set { SetValueNotified(ref _isNormal, in value); }
    }

    private bool _isDouble;
    public bool IsDouble 
    {
      get 
      {
        return _isDouble;
      }
      set 
      {
        SetValueNotified(ref _isDouble, in value);
        // Setting IsDouble true clears IsNormal; setting it false leaves IsNormal as it is.
        if (value) 
        {
          IsNormal = false;
        }
      } 
    }

    private bool _isDoubleIp;
    public bool IsDoubleIp
    {
      get { return _isDoubleIp; }
      set { SetValueNotified(ref _isDoubleIp, in value); }
    }

    private bool _isIncompatible;
    public bool IsIncompatible
    {
      get { return _isIncompatible; }
      set { SetValueNotified(ref _isIncompatible, in value); }
    }

    private bool _isCompatible;
    public bool IsCompatible
    {
      get { return _isCompatible; }
      set 
      {
        SetValueNotified(ref _isCompatible, in value);
        // IsCompatible, IsSameType, IsMainController and IsWrongMainControllerType each clear
        // IsIncompatible when set true; none of them sets it back.
        if (value) 
        {
          IsIncompatible = false;
        }
      }
    }

    private bool _isSameType;
    public bool IsSameType
    {
      get { return _isSameType; }
      set 
      {
        SetValueNotified(ref _isSameType, in value);
        if (value) 
        {
          IsIncompatible = false;
        }
      }
    }

    private bool _isMainController;
    public bool IsMainController
    {
      get 
      {
        return _isMainController;
      }
      set 
      { 
        SetValueNotified(ref _isMainController, in value);
        if (value) 
        {
          IsIncompatible = false;
        }
      }
    }

    private bool _isWrongMainControllerType;
    public bool IsWrongMainControllerType
    {
      get { return _isWrongMainControllerType; }
      set 
      { 
        SetValueNotified(ref _isWrongMainControllerType, in value);
        if (value) 
        {
          IsIncompatible = false;
        }
      }
    }

    private bool _isProjectedMainController;
    public bool IsProjectedMainController
    {
      get { return _isProjectedMainController; }
      set { SetValueNotified(ref _isProjectedMainController, in value); }
    } 

    private bool _isWrongIp;
    public bool IsWrongIp
    {
      get { return _isWrongIp; }
      set { SetValueNotified(ref _isWrongIp, in value); }
    }

    private Remark _remark;
    public Remark Remark
    {
      get { return _remark; }
      set { SetValueNotified(ref _remark, in value); }
    }

    private int _gnn;
    public int GNN 
    {
      get { return _gnn; }
      set 
      {
        SetValueNotified(ref _gnn, in value);
      }
    }

    /// <summary>
    /// Display form of the GNN: 5 gives "5", 0 gives "Master" and -1 gives "---".
    /// </summary>
    public string GNNString
    {
      get
      {
        if (_gnn > 0)
        {
          return Convert.ToString(_gnn);
        }
        else if (_gnn == 0)
        {
          return "Master";
        }
        return "---";  
      }
      set 
      {
        int gnn;
        // Text that does not parse, such as "Master", leaves the GNN unchanged; when it does
        // parse, SetValueNotified is given "GNN" as the property name.
        if (int.TryParse(value, out gnn))
        {
          SetValueNotified(ref _gnn, in gnn, "GNN");
        }
        
        // manually call notification for GNNString anyway to have a correct display in gui, even if parsing has failed
        OnPropertyChanged("GNNString");
      }
    }

    public int GNNUnvalidated
    {
      // Writes the field directly, skipping SetValueNotified, and raises both GNN and GNNString.
      set
      {
        _gnn = value;
        OnPropertyChanged("GNN");
        OnPropertyChanged("GNNString"); // double notification to be sure, that also an invalid number is unvalidatedly displayed
      }
    }

    private int _scannedGnn;
    /// <summary>
    /// Kept without change notification; the copy constructor reads it to rebuild a scan-only row.
    /// </summary>
    public int ScannedGNN 
    {
      get { return _scannedGnn; }
      set 
      {
       _scannedGnn = value;
      }
    }

    // not necessary to implement INotifyPropertyChanged
    public string OldIp { get; set; }
    private string _nameProjected;
    public string NameProjected
    {
      get { return _nameProjected; }
      set 
      {
        // Notifies TypeProjectedDisplay through SetValueNotified, then raises NameProjected by
        // hand.
        SetValueNotified(ref _nameProjected, in value, "TypeProjectedDisplay");
        OnPropertyChanged("NameProjected");
      } 
    }
    private string _axisTypeProjected;
    public string AxisTypeProjected 
    {
      // Write-only; its value is read only through TypeProjectedDisplay.
      set { SetValueNotified(ref _axisTypeProjected, in value, "TypeProjectedDisplay"); }
    }
    private string _typeProjected;
    public string TypeProjected
    {
      get { return _typeProjected; }
      set { SetValueNotified(ref _typeProjected, in value, "TypeProjectedDisplay"); }
    }
    /// <summary>
    /// Combines type and axis type: type "X" with axis "Y" gives "X (Y)", and an empty axis type
    /// gives just "X".
    /// </summary>
    public string TypeProjectedDisplay
    {
      get
      {
        StringBuilder s = new StringBuilder();
        s.Append(_typeProjected);
        if (!string.IsNullOrEmpty(_axisTypeProjected))
        {
          s.Append($" ({_axisTypeProjected})");
        }
        return s.ToString();
      }
    }
    private string _ipProjected;
    public string IpProjected 
    {
      get 
      {
        return _ipProjected;
      }
      set 
      {
        IPAddress ip;
        // Only text that IPAddress.TryParse accepts is stored; anything else keeps the previous
        // value, so "abc" leaves IpProjected unchanged, and an empty string in the constructor
        // leaves it null.
        string ipAddress = (IPAddress.TryParse(value, out ip) == true) ? value : _ipProjected;
        SetValueNotified(ref _ipProjected, in ipAddress);
      }
    }
    public string IpProjectedUnvalidated
    {
      // Uses the same parsing rule as IpProjected, but writes the field directly and raises
      // IpProjected without SetValueNotified.
      set
      {
        IPAddress ip;
        string ipAddress = (IPAddress.TryParse(value, out ip) == true) ? value : _ipProjected;
        _ipProjected = ipAddress;
        OnPropertyChanged("IpProjected");
      }
    }
    private string _typeScanned;
    public string TypeScanned
    {
      get { return _typeScanned; }
      set { SetValueNotified(ref _typeScanned, in value); }
    }
    private string _ipScanned;
    public string IpScanned
    {
      get { return _ipScanned; }
      set 
      {
        SetValueNotified(ref _ipScanned, in value);
        OnPropertyChanged("IpScannedInfo");   // for updating recommendation "**" as well 
      }
    }
    public string IpScannedInfo
    {
      get 
      { 
        string ip = _ipScanned;
        // A non-empty scanned IP gets "**" appended when an OS update is recommended; an empty one
        // stays empty.
        if (!string.IsNullOrEmpty(ip) && IsOsUpdateRecommended)
        {
          ip += "**";
        }
        return ip; 
      }
    }
    private int _controllerId;
    public int ControllerId
    {
      get { return _controllerId; }
      set { SetValueNotified(ref _controllerId, in value); }
    }
    public bool IsScannedRecord 
    {
      // A row counts as scanned when it has a scanned IP and as projected when it has a projected
      // type; a row can be both.
      get {  return ((!string.IsNullOrEmpty(IpScanned)) == true);  }
    }
    public bool IsProjectedRecord 
    {
      get { return ((!string.IsNullOrEmpty(TypeProjected)) == true); }  
    }

    private bool _allowDrop;
    public bool AllowDrop 
    {
      get { return _allowDrop; } 
      set { SetValueNotified(ref _allowDrop, in value); }    
    }

    private bool _isOsUpdateRecommended;
    public bool IsOsUpdateRecommended 
    {
      get { return _isOsUpdateRecommended; }
      set 
      {
        SetValueNotified(ref _isOsUpdateRecommended, in value);
        OnPropertyChanged("IpScannedInfo");   // for updating recommendation "**" as well 
      }
    }

    private string _participant;
    public string Participant
    {
      get
      {
        return _participant;
      }
      set
      {
        SetValueNotified(ref _participant, in value);
        OnPropertyChanged("TypeProjectedDisplay"); // for updating the idicator " (drive)"
      }
    }

    private readonly IBusNodeManagerViewModel _iBusNodeMangerViewModel;

    internal BusNodeRecord(BusNode node, PropertyChangedEventHandler onPropertyChanged, IBusNodeManagerViewModel iBusNodeManagerViewModel) : 
      this(node.UID, node.GNN, node.Type, node.AxisType, node.Name, node.IpAddress, -1, "", "", -1, string.Empty, false, onPropertyChanged, iBusNodeManagerViewModel) {} 

    internal BusNodeRecord(ScanInfo scanned, PropertyChangedEventHandler onPropertyChanged, IBusNodeManagerViewModel iBusNodeManagerViewModel) : 
      this(-1, scanned.GNN, "", "", "", "", scanned.GNN, scanned.NodeName, scanned.IpAddress, scanned.Id, ToDisplayName(scanned.Participant), scanned.IsOsUpdateRecommended, onPropertyChanged, iBusNodeManagerViewModel) {}

    internal BusNodeRecord(BusNodeRecord record, PropertyChangedEventHandler onPropertyChanged, IBusNodeManagerViewModel iBusNodeManagerViewModel) : 
      this(-1, record.ScannedGNN, "", "", "", "", record.ScannedGNN, record.TypeScanned, record.IpScanned, record.ControllerId, record.Participant, record.IsOsUpdateRecommended, onPropertyChanged, iBusNodeManagerViewModel) { } 

    /// <summary>
    /// The projected constructor passes -1 as the scanned GNN and empty scan fields. The two scan
    /// constructors pass ID -1, empty projected values, and the scanned GNN as both GNN and
    /// ScannedGNN.
    /// </summary>
    private BusNodeRecord(int uid, int gnn, string typeProjected, string axisTypeProjected, string nameProjected, string ipProjected, int scannedGnn, string typeScanned, string ipScanned, int controllerId, string participant, bool osUpdateRecommended, PropertyChangedEventHandler onPropertyChanged, IBusNodeManagerViewModel iBusNodeManagerViewModel)
    {
      this.ID = uid;
      GNN = gnn;
      ScannedGNN = scannedGnn;
      // OldIp keeps the raw projected string even when IpProjected rejects it and stays null.
      OldIp = ipProjected;
      TypeProjected = typeProjected;
      AxisTypeProjected = axisTypeProjected;
      NameProjected = nameProjected;
      IpProjected = ipProjected;
      TypeScanned = typeScanned;
      IpScanned = ipScanned;
     
      // A new row starts normal and incompatible; the false assignments after IsIncompatible do
      // not clear it, since only true values do.
      IsNormal = true;
      IsDouble = false;
      IsIncompatible = true;
      IsCompatible = false;
      IsSameType = false;
      IsMainController = false;
      IsWrongMainControllerType = false;
      IsProjectedMainController = false;
      IsWrongIp = false;
      AllowDrop = false;
      ControllerId = controllerId;
      IsOsUpdateRecommended = osUpdateRecommended;
      Participant = participant;
      // The external handler is attached only after all initial values are set, so construction
      // raises nothing to it.
      if (onPropertyChanged != null) 
      {
        base.PropertyChanged += onPropertyChanged; 
      }
      // Stored last, so during construction ValidateValue accepts every value and OnInvalidValue
      // does nothing.
      _iBusNodeMangerViewModel = iBusNodeManagerViewModel;
    }

    protected override bool ValidateValue(object value, string property)
    {
      // Without an owning view model, every value is accepted.
      if (_iBusNodeMangerViewModel == null) 
      {
        return true;
      }
      return _iBusNodeMangerViewModel.Validate(value, property);
    }

    protected override void OnInvalidValue(string property)
    {
      if (_iBusNodeMangerViewModel == null) 
      {
        return;
      }
      _iBusNodeMangerViewModel.OnInvalidValue(property);
    }

    public ICommand WriteIpCommand
    {
      // A new command is created on each read, and it can run only when the row has a scanned IP.
      get { return new ActionCommand(WriteIp, CanExecuteWriteIp); }
    }

    private bool CanExecuteWriteIp(object parameter)
    {
      return !String.IsNullOrEmpty(IpScanned);
    }

    private void WriteIp(object parameter)
    {
      // Asks the view model to write this row's projected IP to the scanned node with this row's
      // GNN.
      _iBusNodeMangerViewModel.WriteIp(GNN, IpProjected);
    }

    private static string ToDisplayName(ParticipantType participant)
    {
      // Enum.GetName returns the member name, or null for a value with no named member.
      return Enum.GetName(typeof(ParticipantType), participant);
    }
  }
}
