/*
 * Reads a controller's EtherCAT bus status on demand and exposes it as strings and brushes that a
 * WPF view can bind to. Each refresh builds a new diagnosis object from the connection parameters
 * stored at construction. It asks that object for the bus state and maps the value to a state text
 * and a colour. A state of -1 counts as a failed connection: the connect colours turn pink and
 * gray and, unless suppressed, a warning box explains the cause. Any other state sets normal
 * connect colours and, except for state zero, reads the slave counts and the all-operational flag.
 */
namespace FenvoDor.ViewClasses.WPF.EtherCAT
{
  using System.Windows;
  using System.Windows.Input;
  using System.Windows.Media;
  using FenvoDor.Properties;
  using Solnolia.Common;
  using Solnolia.Common.EtherCat;
  using Solnolia.Common.Jet32;
  using Solnolia.Controls.WPF;

  public class EtherCatDiagnosisViewModel : ViewModelBase
  {
    /// <summary>
    /// Bus state codes returned by GetCurrentEtherCatState; only these exact values get their own
    /// text and colour, so a combined value such as 6 falls to the default branch.
    /// </summary>
    private const int EcStateNone = 0;
    private const int EcStateInit = 1;
    private const int EcStatePreOperational = 2;
    private const int EcStateSafeOperational = 4;
    private const int EcStateOperational = 8;

    /// <summary>
    /// Initializes a new instance of the class <see cref="EtherCatDiagnosisViewModel"/>.
    /// </summary>
    public EtherCatDiagnosisViewModel(JetConnectionParam jetConnectionParam)
    {
      // Kept for the object's lifetime and passed to every diagnosis object that ActionRefreshSupp
      // creates.
      _jetConnectionParam = jetConnectionParam;
    }

    /// <summary>
    /// Gets or sets current bus state.
    /// </summary>
    public string CurrentBusState
    {
      get { return _currentBusState; }
      set { Set(ref _currentBusState, value, nameof(CurrentBusState)); }
    }

    /// <summary>
    /// Gets or sets current bus state color.
    /// </summary>
    public SolidColorBrush BusStateColor
    {
      get { return _busStateColor; }
      set { Set(ref _busStateColor, value, nameof(BusStateColor)); }
    }

    /// <summary>
    /// Gets or sets connect color.
    /// </summary>
    public SolidColorBrush ConnectColor
    {
      get { return _connectColor; }
      set { Set(ref _connectColor, value, nameof(ConnectColor)); }
    }

    /// <summary>
    /// Gets or sets connect text color.
    /// </summary>
    public SolidColorBrush ConnectTextColor
    {
      get { return _connectTextColor; }
      set { Set(ref _connectTextColor, value, nameof(ConnectTextColor)); }
    }

    /// <summary>
    /// Gets or sets number of slaves found.
    /// </summary>
    public string NumberOfSlavesFound
    {
      get { return _numberOfSlavesFound; }
      set { Set(ref _numberOfSlavesFound, value, nameof(NumberOfSlavesFound)); }
    }

    /// <summary>
    /// Gets or sets number of config slaves.
    /// </summary>
    public string NumberOfSlavesInConfig
    {
      get { return _numberOfSlavesInConfig; }
      set { Set(ref _numberOfSlavesInConfig, value, nameof(NumberOfSlavesInConfig)); }
    }

    /// <summary>
    /// Gets or sets all slaves are in operational state.
    /// </summary>
    public string AllSlavesInOperationalState
    {
      get { return _allSlavesInOperationalState; }
      set { Set(ref _allSlavesInOperationalState, value, nameof(AllSlavesInOperationalState)); }
    }

    /// <summary>
    /// Get refresh command.
    /// </summary>
    public ICommand CommandRefresh => new ActionCommand(ActionRefresh);

    /// <summary>
    /// Refresh EtherCat diagnosis.
    /// </summary>
    /// <param name="dummy">Dummy.</param>
    public void ActionRefresh(object dummy)
    {
      // Refreshes with the connect warning box enabled.
      ActionRefreshSupp(dummy);
    }

    /// <summary>
    /// Refresh EtherCat diagnosis.
    /// </summary>
    /// <param name="dummy">Dummy.</param>
    /// <param name="bSuppressConnectMessageBox">Suppress connect message box when connection fails.</param>
    public void ActionRefreshSupp(object dummy, bool bSuppressConnectMessageBox = false)
    {
      // A new diagnosis object is built on every refresh, so nothing from an earlier call is
      // reused.
      Solnolia.Common.EtherCat.EtherCatDiagnosis ecdiag = new Solnolia.Common.EtherCat.EtherCatDiagnosis(_jetConnectionParam);

      // The wait cursor covers only the state query, which is the call here that reaches the
      // controller for the bus state.
      Mouse.OverrideCursor = Cursors.Wait;
      int systemState = ecdiag.GetCurrentEtherCatState();
      Mouse.OverrideCursor = null;

      switch (systemState)
      {
        // Only state zero clears the slave fields. Other states refresh them in the block below,
        // and a failed connection (-1) leaves whatever the previous refresh showed.
        case EcStateNone:
          this.BusStateColor = new SolidColorBrush(Colors.LightGray);
          this.CurrentBusState = string.Empty;

          this.NumberOfSlavesFound = string.Empty;
          this.NumberOfSlavesInConfig = string.Empty;
          this.AllSlavesInOperationalState = string.Empty;
          break;

        case EcStateInit:
          this.BusStateColor = new SolidColorBrush(Colors.LightGray);
          this.CurrentBusState = "init";
          break;

        case EcStatePreOperational:
          this.BusStateColor = new SolidColorBrush(Colors.Red);
          this.CurrentBusState = "pre-operational";
          break;

        case EcStateSafeOperational:
          this.BusStateColor = new SolidColorBrush(Colors.Gold);
          this.CurrentBusState = "safe operational";
          break;

        case EcStateOperational:
          this.BusStateColor = new SolidColorBrush(Colors.LimeGreen);
          this.CurrentBusState = "operational";
          break;

        // The failed connection value -1 also lands here and then gets the extra handling below;
        // an unlisted value such as 6 gives a pink bar with no text.
        default:
          this.BusStateColor = new SolidColorBrush(Colors.Pink);
          this.CurrentBusState = string.Empty;
          break;
      }

      if (systemState == -1)
      {
        this.ConnectColor = new SolidColorBrush(Colors.Pink);
        this.ConnectTextColor = new SolidColorBrush(Colors.Gray);

        if (!bSuppressConnectMessageBox)
        {
          // A missing EtherCAT configuration gets its own message; every other connection state
          // reports that the controller cannot be reached.
          string strMessageBoxText = ecdiag.GetConnectionState() == JetConnectionState.EthercatConfigMissing
            ? Resources.EcDiagnosisEthercatNotConfigured
            : Resources.EcDiagnosisCannotConnectToController;

          System.Windows.Forms.MessageBox.Show(
            GlobalAccess.GetMainWindow(),
            strMessageBoxText,
            ApplicationInfo.ApplicationName,
            System.Windows.Forms.MessageBoxButtons.OK,
            System.Windows.Forms.MessageBoxIcon.Warning);
        }
      }
      else
      {
        this.ConnectColor = new SolidColorBrush(Colors.White);
        this.ConnectTextColor = new SolidColorBrush(Colors.Black);

        // Init, pre-operational, safe operational, operational and any unlisted state other than
        // -1 read the counts here.
        if (systemState != EcStateNone)
        {
          this.NumberOfSlavesFound = ecdiag.GetNumberOfFoundSlaves().ToString();
          this.NumberOfSlavesInConfig = ecdiag.GetNumberOfSlavesInConfiguration().ToString();
          // Only a reply of exactly 1 shows Yes; any other number shows No.
          this.AllSlavesInOperationalState = ecdiag.GetAreAllSlavesInOperationalState() == 1 ? Resources.Yes : Resources.No;
        }
      }
    }

    private Solnolia.Common.Jet32.JetConnectionParam _jetConnectionParam;
    private string _currentBusState;
    private SolidColorBrush _busStateColor;
    private SolidColorBrush _connectColor;
    private SolidColorBrush _connectTextColor;
    private string _numberOfSlavesFound;
    private string _numberOfSlavesInConfig;
    private string _allSlavesInOperationalState;
  }
}
