/*
 * Polls the state of the EtherCAT device at one station address while setup mode is on, and
 * publishes it through GenericEtherCatDeviceState with change notification. SetSetupMode queues
 * requests and starts a two-second dispatcher timer on its first call. Each OnUpdate then applies
 * only the newest queued request and raises SetupModeChanged. In setup mode the RAS client is
 * queried while it is connected. Otherwise the state is RasDeviceNotFound, and client verification
 * is retried at most every ten seconds. SetEnabled gates all updates, and Exit stops the timer,
 * drops pending requests and unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Threading;
using Solnolia.Common.Hardware;
using RASClient.Contracts.Enums;
using RASClient.Contracts.EthercatRasClient;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT.Service
{
  internal class CommDataService : ICommDataService, INotifyPropertyChanged
  {
    private const ushort RAS_RECONNECT_INTERVAL = 10;
    private const int UPDATE_LOOP_INTERVAL = 2;
    private readonly IHardwareConfiguration _hwConfig;

    public event EventHandler<bool> SetupModeChanged;
    public event EventHandler<EcRasNotificationArgs> ErrorNotification;

    private bool _isSetUpMode;
    private bool _isEnabled;
    private DispatcherTimer _loopTimer;
    private StateOfEtherCat _genericEtherCatDeviceState;

    private readonly ushort _stationAddress;
    private DateTime _nextRasReconnection;

    /// <summary>
    /// Pending setup-mode requests; only the top (newest) entry is applied, and older ones are
    /// cleared with it.
    /// </summary>
    private readonly Stack<(bool SetUpMode, DateTime time)> m_SetupModeChanges = new Stack<(bool SetUpMode, DateTime time)>();

    public CommDataService(ushort stationAddress, IHardwareConfiguration hwConfig)
    {
      _stationAddress = stationAddress;
      _hwConfig = hwConfig;
    }

    /// <summary>
    /// A disconnect pushes the next retry ten seconds ahead. A connect moves it into the past, so a
    /// later disconnected tick verifies at once.
    /// </summary>
    private void OnRasClientIsConnectedChanged(object sender, bool isConnected)
    {
      if (!isConnected)
      {
        GenericEtherCatDeviceState = StateOfEtherCat.RasDeviceNotFound;
        _nextRasReconnection = DateTime.Now.AddSeconds(RAS_RECONNECT_INTERVAL);
      }
      else
      {
        _nextRasReconnection = DateTime.Now.AddYears(-1);
      }
    }

    /// <summary>
    /// Runs on every timer tick and directly after SetSetupMode and SetSetupModeHelper. While
    /// disabled, queued requests stay on the stack until an enabled call.
    /// </summary>
    private void OnUpdate(object sender, EventArgs e)
    {
      if (!_isEnabled)
      {
        return;
      }

      OnSetupModeChangeHelper();

      if (_isSetUpMode)
      {
        if ((_hwConfig?.EtherCATRasClient?.IsConnected).GetValueOrDefault(false))
        {
          _hwConfig?.EtherCATRasClient?.GetSubDeviceItem(_stationAddress, subDevice =>
          {
            // A null sub-device reply is reported as RasDeviceNotFound.
            GenericEtherCatDeviceState = subDevice?.State ?? StateOfEtherCat.RasDeviceNotFound;
          });
        }
        else
        {
          GenericEtherCatDeviceState = StateOfEtherCat.RasDeviceNotFound;
          // Throttle: if verification ran at time t, the next try is allowed after t+10 s. With
          // two-second ticks, that is about every fifth disconnected tick.
          if (_nextRasReconnection < DateTime.Now)
          {
            _hwConfig?.VerifyEtherCATRasClient(Thread.CurrentThread.ManagedThreadId);
            _nextRasReconnection = DateTime.Now.AddSeconds(RAS_RECONNECT_INTERVAL);
          }
        }
      }
      else
      {
        GenericEtherCatDeviceState = StateOfEtherCat.RasDeviceNotFound;
      }
    }
    private void ResetModel()
    {
      GenericEtherCatDeviceState = StateOfEtherCat.RasDeviceNotFound;
    }

    /// <summary>
    /// Subscribes to connection changes only if setup mode is already applied. _isSetUpMode changes
    /// only when OnUpdate applies a request, so Init before that point subscribes to nothing.
    /// </summary>
    public void Init()
    {
      if (_isSetUpMode)
      {
        _hwConfig?.VerifyEtherCATRasClient(Thread.CurrentThread.ManagedThreadId);
        if (_hwConfig?.EtherCATRasClient != null)
        {
          _hwConfig.EtherCATRasClient.IsConnectedChanged += OnRasClientIsConnectedChanged;
        }
      }
    }
    public void Exit()
    {
      _isSetUpMode = false;
      m_SetupModeChanges.Clear();
      if (_hwConfig?.EtherCATRasClient != null)
      {
        _hwConfig.EtherCATRasClient.IsConnectedChanged -= OnRasClientIsConnectedChanged;
      }

      _loopTimer?.Stop();
      _loopTimer = null;

    }

    /// <summary>
    /// Called from OnSetupModeChangeHelper after the stack has been cleared, so the nested OnUpdate
    /// finds no request and only refreshes the state.
    /// </summary>
    public void SetSetupModeHelper(bool setupMode)
    {
      if (setupMode)
      {
        _hwConfig?.VerifyEtherCATRasClient(Thread.CurrentThread.ManagedThreadId);
      }
      else
      {
        GenericEtherCatDeviceState = StateOfEtherCat.RasDeviceNotFound;
        ResetModel();
      }

      OnUpdate(this, EventArgs.Empty);
    }

    /// <summary>
    /// The immediate OnUpdate applies the request at once when enabled. Otherwise it waits for a
    /// tick after SetEnabled(true).
    /// </summary>
    public void SetSetupMode(bool setupMode)
    {
      m_SetupModeChanges.Push((setupMode, DateTime.Now));

      if (_loopTimer == null)
      {
        _loopTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(UPDATE_LOOP_INTERVAL), IsEnabled = true };
        _loopTimer.Tick += OnUpdate;
        _loopTimer.Start();
      }

      OnUpdate(this, EventArgs.Empty);
    }

    /// <summary>
    /// Pop then Clear: for requests true, false, true pushed in that order, only the last true is
    /// applied, and SetupModeChanged fires once.
    /// </summary>
    private void OnSetupModeChangeHelper()
    {
      if (m_SetupModeChanges.Count > 0)
      {
        var stackTop = m_SetupModeChanges.Pop();
        m_SetupModeChanges.Clear();
        _isSetUpMode = stackTop.Item1;
        SetSetupModeHelper(_isSetUpMode);
        SetupModeChanged?.Invoke(this, _isSetUpMode);
      }
    }
    public StateOfEtherCat GenericEtherCatDeviceState
    {
      get => _genericEtherCatDeviceState;
      set => SetField(ref _genericEtherCatDeviceState, value);
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Returns false and raises nothing when the value is equal, so repeated RasDeviceNotFound
    /// assignments notify only once.
    /// </summary>
    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
      if (EqualityComparer<T>.Default.Equals(field, value)) return false;
      field = value;
      OnPropertyChanged(propertyName);
      return true;
    }

    /// <summary>
    /// Only sets the flag that OnUpdate checks; it does not trigger an update itself.
    /// </summary>
    public void SetEnabled(bool isEnabled)
    {
      _isEnabled = isEnabled;
    }
  }
}
