/*
 * Runs a borderless form of controller maintenance actions: OS update, restart, reset to factory
 * settings, flash disk format, setting the controller clock, choosing manual or NTP time sync, and
 * switching net consistency on or off. Restart, reset and format each open a Jet32 connection
 * through IConnectionService when none is held, check version registers listed in the XML hardware
 * data, then write that data's register/value pairs. In setup mode a background thread queues a
 * register read onto the UI thread, at most once per 500 ms pass, and a one-second timer repaints
 * the clock fields from the values that read stored. All these paths share _connection and
 * _nConnected, and the polling thread disconnects when it stops.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Connectivity;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.OS;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Controls;
using Solnolia.Controls.OsUpdate.Model;
using Solnolia.Jet64DotNet;
using FenvoDor.Interfaces;
using FenvoDor.Properties;

namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// FormIsClosing is the teardown path: it stops the polling thread and releases the connection.
    /// Dispose only disposes the components container.
    /// </summary>
    public class AdvancedConfigurationPage : Form
    {
        private readonly ConfigurationPage _configurationPage;
        private readonly HardwareManagerMDIView _mdiView;
        private XmlHardwareData _xmlControllerData;
        private ControllerData _controllerData;
        /// <summary>
        /// Each connect path combines this flag with Jet32IsSTXController, so a connection uses STX
        /// mode only when both are true. The format path ignores this flag and always passes true.
        /// </summary>
        private readonly bool _bStx;
        /// <summary>
        /// Hardware id handed to the OS update model. SetControllerData replaces it.
        /// </summary>
        private int _hwUid;
        private ConnectionJet32 _connection;
        /// <summary>
        /// Each of these four flags records that the matching Click handler is attached. The
        /// Handle* methods and SetDateTime run many times, so the flags let them subscribe once;
        /// without them a click would run the action once per extra subscription.
        /// </summary>
        private bool _bRestartButtonClickEventSet;
        private bool _bResetButtonClickEventSet;
        private bool _bFormatFlashDiskClickEventSet;
        private bool _bSetDateTimeButtonClickEventSet;
        /// <summary>
        /// Clock polling can start only while this is true. SetSetupMode sets it.
        /// </summary>
        private bool _bSetupMode;

        /// <summary>
        /// Raises Elapsed every second on a thread-pool thread. DateTimeTimerOnElapsed moves the
        /// work to the UI thread.
        /// </summary>
        private readonly System.Timers.Timer _dtTimer;

        /// <summary>
        /// Register numbers in the order second, minute, hour, day, month, year.
        /// HandleDateTimeButton fills them. One Jet32GetRegisters call reads them all, and each
        /// value lands at the same index of _dateTimeValues.
        /// </summary>
        private readonly uint[] _dateTimeRegs = new uint[6];
        private readonly int[] _dateTimeValues = new int[6];
        /// <summary>
        /// Last valid local controller time. GetDataFromController builds it and SetDateTime shows
        /// it.
        /// </summary>
        private DateTime _controllerDateTime;
        /// <summary>
        /// UTC counterparts of the three fields above. They are used instead of the local ones when
        /// the controller data has NTPSync set.
        /// </summary>
        private readonly uint[] _dateTimeRegsUTC = new uint[6];
        private readonly int[] _dateTimeValuesUTC = new int[6];
        private DateTime _controllerDateTimeUTC;

        /// <summary>
        /// Result of IConnectionService.Connect; nonzero means _connection is usable. It is
        /// volatile because both the UI thread and the polling thread read and clear it.
        /// </summary>
        private volatile int _nConnected;
        private Thread _updateThread;
        private ThreadStart _updateThreadStart;
        /// <summary>
        /// Asks RunUpdateClient's loop to end. Updates already queued also check it and skip their
        /// work once a stop is requested.
        /// </summary>
        private volatile bool _bStopUpdateThread;
        /// <summary>
        /// Set when the clock registers were read but did not form a valid DateTime. SetDateTime
        /// then shows the invalid-values text instead of the offline text.
        /// </summary>
        private volatile bool _bInvalidDateTimeValues;
        private volatile bool _bInvalidDateTimeValuesUTC;
        /// <summary>
        /// Refreshed by each UpdateDataFromController. SetDateTime returns at once while this is
        /// false, so a hidden form neither reads nor repaints.
        /// </summary>
        private volatile bool _bIsFormVisible;

        private NetConsistencyState _netConsistencyState;

        /// <summary>
        /// State behind the two net consistency radio buttons. It is only compared for equality.
        /// NotAvailable disables both buttons and, while connected, shows a tooltip on them.
        /// </summary>
        private enum NetConsistencyState
        {
            NotAvailable = 0x00,
            Deactivated = 0x01,
            Activated = 0x03,
        }

        /// <summary>
        /// Shared tooltip for both net consistency buttons. UpdateNetConsistency sets its text or
        /// clears it.
        /// </summary>
        private readonly ToolTip _ttNetConsistency;

        /// <summary>
        /// Takes the controller data as IControllerData and keeps it as ControllerData. If cData is
        /// another implementation, _controllerData becomes null and most actions cannot use it.
        /// </summary>
        public AdvancedConfigurationPage(ConfigurationPage confPage, HardwareManagerMDIView mdiView,
            XmlHardwareData xmlControllerData, IControllerData cData, bool bStx, int hwUid)
        {
            InitializeComponent();

            _ttNetConsistency = new ToolTip();

            _configurationPage = confPage;
            _mdiView = mdiView;
            _xmlControllerData = xmlControllerData;
            _controllerData = cData as ControllerData;
            _bStx = bStx;
            _hwUid = hwUid;
            _bRestartButtonClickEventSet = false;
            _bResetButtonClickEventSet = false;
            _bFormatFlashDiskClickEventSet = false;
            _bSetDateTimeButtonClickEventSet = false;
            _bSetupMode = false;
            _bInvalidDateTimeValues = false;
            _bInvalidDateTimeValuesUTC = false;
            _netConsistencyState = NetConsistencyState.NotAvailable;

            // The timer is only created here. HandleDateTimeButton starts and stops it together
            // with the polling thread.
            _dtTimer = new System.Timers.Timer
            {
                Interval = 1000.0
            };
            _dtTimer.Elapsed += DateTimeTimerOnElapsed;

            buttonUpdateOS.Click += ButtonUpdateOSClick;
            // The clock controls start disabled and empty. SetDateTime enables them only after a
            // valid reading while connected.
            buttonSetDateTime.Enabled = false;
            labelPC.Enabled = false;
            labelController.Enabled = false;
            textBoxSetDateTimePC.Text = string.Empty;
            textBoxSetDateTimePC.Enabled = false;
            textBoxSetDateTimeController.Text = string.Empty;
            textBoxSetDateTimeController.Enabled = false;
            // No connection exists yet, so this leaves both net consistency buttons disabled and
            // unchecked, with no tooltip.
            UpdateNetConsistency();

            // Focusing any of these buttons closes an open popup menu of the host client.
            buttonUpdateOS.GotFocus += FormGotFocus;
            buttonRestart.GotFocus += FormGotFocus;
            buttonReset.GotFocus += FormGotFocus;
            buttonFormat.GotFocus += FormGotFocus;

            // The controller settings panel, which holds the clock, NTP and net consistency
            // controls, is hidden for the listed controller types and when there is no data.
            pnlControllerSettings.Visible = !IsEthernetModule(cData);

            // delay initialization for first drawing
            Load += OnLoad;
        }

        /// <summary>
        /// Returns true for null data as well, so the settings panel stays hidden without
        /// controller data. Example: CtrlType 32 gives true and hides the panel; CtrlType 10 gives
        /// false and shows it.
        /// </summary>
        private bool IsEthernetModule(IControllerData ctrlData)
        {
            int[] ethernetCtrlTypes = { 23, 32, 45 };
            return ctrlData == null || ethernetCtrlTypes.Contains(ctrlData.CtrlType);
        }

        /// <summary>
        /// Runs once the window handle exists. Four of the Handle* methods return early while
        /// IsHandleCreated is false, which is why the constructor defers this work to Load.
        /// HandleDateTimeButton(false) may start clock polling here.
        /// </summary>
        private void OnLoad(object sender, EventArgs eventArgs)
        {
            HandleOSUpdateButton();
            HandleRestartButton();
            HandleResetButton();
            HandleFormatFlashDiskButton();
            HandleDateTimeButton(false);
            HandleNTPSyncButtons();
        }


        /// <summary>
        /// HandleDateTimeButton(true) sets the stop flag and joins the polling thread, and that
        /// thread disconnects on its way out. The block below then disconnects only if a connection
        /// is still marked open.
        /// </summary>
        public void FormIsClosing()
        {
            // it's time to stop 
            HandleDateTimeButton(true);

            //If the connection is active then close it 
            if (_connection != null)
            {
                // Disconnects only when a handle exists and Connect reported success. In any other
                // case _connection is left as it is.
                if (_connection.Jet32Handle != 0)
                {
                    if (_nConnected != 0)
                    {
                        IConnectionService connectSrv = ServiceProvider.Get<IConnectionService>();
                        connectSrv.Disconnect(_connection);
                        _connection = null;
                        _nConnected = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Null-conditional calls let this run even when the page or its client objects are
        /// missing.
        /// </summary>
        private void FormGotFocus(object sender, EventArgs e)
        {
            _configurationPage?.HWMDIClient?.HWMClient?.CloseMFCPopupMenu(true);
        }


        #region update

        /// <summary>
        /// Refuses while an OS update is running or while the client is in online mode. Otherwise
        /// it lets the user pick an OS; a null or empty choice does nothing.
        /// </summary>
        private void ButtonUpdateOSClick(object sender, EventArgs e)
        {
            if (_configurationPage.HWMDIClient.IsOSUpdateActive())
            {
                MessageBox.Show(this, Resources.OSUpdateRunning, GlobalAccess.AppName, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            if (_configurationPage != null && _configurationPage.HWMDIClient.HWMClient.GetOnlineMode())
            {
                MessageBox.Show(this, Resources.OSUpdateNotPossible, GlobalAccess.AppName, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            if (_configurationPage != null)
            {
                // The OsUpdate and the model each get the current hardware configuration.
                OsUpdateModel osUpdateModel = new OsUpdateModel(
                    new OsUpdate(
                        _configurationPage.HWMDIClient.GetHardwareConfiguration()),
                        _configurationPage.HWMDIClient.GetHardwareConfiguration());

                string os = osUpdateModel.SelectOs();
                if (!string.IsNullOrEmpty(os))
                {
                    // check compatible selected OS with controller
                    if (osUpdateModel.GetOsInfo(os, _hwUid) == null)
                    {
                        // GetOsInfo returned null, so the chosen OS does not match this hardware
                        // id. The message names the OS and the controller type, and no update
                        // starts.
                        MessageBox.Show(
                            string.Format(Resources.OsNotCompatible, os,
                                _controllerData.ControllerType.DisplayName),
                            ApplicationInfo.ApplicationName,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The update is run for this single controller only.
                    List<int> hwUids = new List<int>();
                    hwUids.Add(_hwUid);

                    osUpdateModel.PerformUpdate(os, hwUids);
                }
            }
        }
        
        /// <summary>
        /// Stores the flag even when controller data or its type is missing, so a later
        /// HandleOSUpdateButton still honours it. The button and label are enabled only when the
        /// flag is set and the controller type supports AutomaticUpdateOS.
        /// </summary>
        public void EnableUpdateOS(bool bEnable)
        {
            _bUpdateOSEnabled = bEnable;

            if (_controllerData == null)
                return;

            ControllerType controllerType = ControllerType.Get(_controllerData.CtrlType);

            if (controllerType == null)
                return;

            bool bIsUpdateOSFeaturePossible = controllerType.IsSupported(ControllerFeature.AutomaticUpdateOS);
            if (_bUpdateOSEnabled && bIsUpdateOSFeaturePossible)
            {
                buttonUpdateOS.Enabled = true;
                labelUpdateOS.Enabled = true;
            }
            else
            {
                buttonUpdateOS.Enabled = false;
                labelUpdateOS.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the state directly. The next HandleRestartButton call recomputes it from the XML
        /// data.
        /// </summary>
        public void EnableRestart(bool bEnable)
        {
            buttonRestart.Enabled = bEnable;
            labelRestart.Enabled = bEnable;
        }

        /// <summary>
        /// Sets the state directly. The next HandleResetButton call recomputes it from the XML
        /// data.
        /// </summary>
        public void EnableReset(bool bEnable)
        {
            buttonReset.Enabled = bEnable;
            labelReset.Enabled = bEnable;
        }

        /// <summary>
        /// Re-evaluates the action buttons against the new data; the NTP radio buttons are not
        /// refreshed here. HandleDateTimeButton(false) reloads the clock register numbers and keeps
        /// a polling thread that is already running.
        /// </summary>
        public void SetXMLControllerData(XmlHardwareData xmlControllerData)
        {
            _xmlControllerData = xmlControllerData;
            HandleOSUpdateButton();
            HandleRestartButton();
            HandleResetButton();
            HandleFormatFlashDiskButton();
            HandleDateTimeButton(false);
        }

        /// <summary>
        /// cData must not be null, since its Uid is read first. This only swaps the data and the
        /// panel visibility; ControllerDataChanged closes a connection opened for the previous
        /// data.
        /// </summary>
        public void SetControllerData(ControllerData cData)
        {
            _hwUid = cData.Uid;
            _controllerData = cData;

            pnlControllerSettings.Visible = !IsEthernetModule(cData);
        }

        #endregion


        #region restart

        private void ButtonRestartClick(object sender, EventArgs e)
        {
            RestartController(true);
        }

        /// <summary>
        /// Flow: an optional Yes/No prompt, connect if not connected, check the version entries,
        /// then write each restart register/value pair. The format path passes false because it has
        /// already asked the user.
        /// </summary>
        private void RestartController(bool bAskForRestarting)
        {
            if (_configurationPage.HWMDIClient.IsOSUpdateActive())
            {
                MessageBox.Show(this, Resources.OSUpdateRunning, GlobalAccess.AppName, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            if (bAskForRestarting)
            {
                string questionStr = _controllerData.Ethernet
                    ? string.Format(Resources.RestartInfoControllerShouldBeRestarted, _controllerData.Name + " (" + _controllerData.EthernetIPAddress + ")")
                    : string.Format(Resources.RestartInfoControllerShouldBeRestarted, _controllerData.Name);

                //ask user first
                if (MessageBox.Show(this, questionStr, GlobalAccess.AppName,
                        MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
            }

            // Reuses a connection that the polling thread or another action already opened.
            // Otherwise it builds interface parameters from the controller data and connects.
            if (_nConnected == 0)
            {
                int iStxController = Jet32.Jet32IsSTXController(_controllerData.ControllerID);
                bool bStxController = _bStx && (iStxController != 0);
                Jet32.INTERFACEPARAMWDotNet interfaceParameter;
                Jet32.CONNECTINFODotNet connectInformation;
                ConnectionHelper.FillInterfaceParam(_controllerData, bStxController, out interfaceParameter, out connectInformation);
                IConnectionService connectSrv = ServiceProvider.Get<IConnectionService>();
                if (connectSrv != null)
                {
                    _connection = new ConnectionJet32(interfaceParameter);
                    _nConnected = connectSrv.Connect(_connection);
                }
                else
                {
                    // Without a connection service the restart cannot go on; the exception
                    // propagates out of the click handler.
                    throw new Exception("Connection Service could not be provided!");
                }
            }

            bool bErrorOccured = false;
            string sMessage;

            if (_nConnected != 0)
            {
                // Each entry gives a register and a threshold. The first non-null entry decides: a
                // read value strictly greater than the threshold passes and ends the loop,
                // anything else aborts. Example: threshold 5 and a read of 6 passes; a read of 5
                // shows the version message and returns. Later entries are never examined, and an
                // empty list passes.
                var restartInfos = _xmlControllerData.GetRestartInfoAvailableVersion();
                foreach (var restartInfo in restartInfos)
                {
                    if (restartInfo == null)
                        continue;

                    int readValue = 0;
                    int result = Jet32.Jet32GetRegister(_connection.Jet32Handle, restartInfo.Register, ref readValue);
                    if (result == 0)
                    {
                        sMessage = string.Format(Resources.RestartInfoCannotReadRegister, restartInfo.Register);
                        MessageBox.Show(this, sMessage, GlobalAccess.AppName);
                        return;
                    }
                    else
                    {
                        if (readValue > restartInfo.Value)
                            break;  // version OK

                        sMessage = string.Format(Resources.RestartInfoVersionCheck, restartInfo.Value);
                        MessageBox.Show(this, sMessage, GlobalAccess.AppName);
                        return;
                    }
                }

                // Every write is attempted even after one fails. A failure only suppresses the
                // success message.
                var restartInformations = _xmlControllerData.GetRegisterInfos();
                foreach (var restartInformation in restartInformations)
                {
                    if (restartInformation != null)
                    {
                        int result = Jet32.Jet32SetRegister(_connection.Jet32Handle, restartInformation.Register,
                            restartInformation.Value);
                        if (result == 0)
                        {
                            bErrorOccured = true;
                        }
                    }
                }

                // Clears the connected flag without calling Disconnect, so the next action creates
                // a new ConnectionJet32.
                _nConnected = 0;

                if (!bErrorOccured)
                {
                    sMessage = string.Format(Resources.RestartInfoControllerRestarts,
                        _controllerData?.Name);
                    MessageBox.Show(this, sMessage, GlobalAccess.AppName);
                }
            }
            else
            {
                sMessage = string.Format(Resources.RestartInfoConnectError,
                    _controllerData?.Name);
                MessageBox.Show(this, sMessage, GlobalAccess.AppName);
            }
        }

        /// <summary>
        /// Enables restart only when the XML data lists restart info. It returns early before the
        /// handle exists, so OnLoad or SetXMLControllerData must call it again later. The reset and
        /// format Handle* methods follow the same pattern.
        /// </summary>
        public void HandleRestartButton()
        {
            if (_xmlControllerData == null || !IsHandleCreated)
                return;

            if (_xmlControllerData.RestartInfo != null &&
                _xmlControllerData.RestartInfo.Any())
            {
                if (!_bRestartButtonClickEventSet)
                {
                    buttonRestart.Click += ButtonRestartClick;
                    _bRestartButtonClickEventSet = true;
                }

                buttonRestart.Enabled = true;
                labelRestart.Enabled = true;
            }
            else
            {
                buttonRestart.Enabled = false;
                labelRestart.Enabled = false;
            }
        }

        #endregion


        #region reset

        private void ButtonResetClick(object sender, EventArgs e)
        {
            ResetController();
        }

        /// <summary>
        /// Always asks first, with a warning icon and extra text when the XML data says the reset
        /// also resets the IP address. It then connects if needed, runs the version check, writes
        /// the reset pairs, disconnects and on success chains into a restart.
        /// </summary>
        private void ResetController()
        {
            if (_configurationPage.HWMDIClient.IsOSUpdateActive())
            {
                MessageBox.Show(this, Resources.OSUpdateRunning, GlobalAccess.AppName, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            MessageBoxIcon messageBoxIcon = MessageBoxIcon.None;
            string sMessage = _controllerData.Ethernet
                ? string.Format(Resources.ResetInfoControllerShouldBeReset,
                _controllerData.Name + " (" + _controllerData.EthernetIPAddress + ")")
                : string.Format(Resources.ResetInfoControllerShouldBeReset, _controllerData.Name);
            if (_xmlControllerData.GetResetInfoWarningResetIPAdddress())
            {
                sMessage += "\n\n" +
                            Resources.ResetInfoWarningResetIPAddress;
                messageBoxIcon = MessageBoxIcon.Warning;
            }

            //ask user first
            if (MessageBox.Show(this, sMessage, GlobalAccess.AppName, MessageBoxButtons.YesNo, messageBoxIcon) ==
                DialogResult.No)
                return;

            IConnectionService connectSrv = ServiceProvider.Get<IConnectionService>();
            if (_nConnected == 0)
            {
                int iStxController = Jet32.Jet32IsSTXController(_controllerData.ControllerID);
                bool bStxController = _bStx && (iStxController != 0);
                Jet32.INTERFACEPARAMWDotNet interfaceParameter;
                Jet32.CONNECTINFODotNet connectInformation;
                ConnectionHelper.FillInterfaceParam(_controllerData, bStxController, out interfaceParameter, out connectInformation);
                _connection = new ConnectionJet32(interfaceParameter);
                _nConnected = connectSrv.Connect(_connection);
            }

            bool bErrorOccured = false;

            if (_nConnected != 0)
            {
                // Same first-non-null-entry version rule as the restart path: a read value must be
                // strictly greater than resetInfo.Value. A failed read or a lower or equal value
                // aborts before any reset register is written.
                var resetInfos = _xmlControllerData.GetResetInfoAvailableVersion();
                foreach (var resetInfo in resetInfos)
                {
                    if (resetInfo == null)
                        continue;

                    int readValue = 0;
                    int result = Jet32.Jet32GetRegister(_connection.Jet32Handle, resetInfo.Register, ref readValue);
                    if (result == 0)
                    {
                        sMessage = string.Format(Resources.ResetInfoCannotReadRegister, resetInfo.Register);
                        MessageBox.Show(this, sMessage,
                            GlobalAccess.AppName);
                        return;
                    }
                    else
                    {
                        if (readValue > resetInfo.Value)
                            break;       // version OK

                        sMessage = string.Format(Resources.ResetInfoVersionCheck, resetInfo.Value);
                        MessageBox.Show(this, sMessage, GlobalAccess.AppName);
                        return;
                    }
                }

                // Every write is attempted. A failure only skips the success message and the
                // restart that follows.
                var resetInformations = _xmlControllerData.GetResetInfos();
                foreach (var resetInformation in resetInformations)
                {
                    if (resetInformation != null)
                    {
                        int result =
                            Jet32.Jet32SetRegister(_connection.Jet32Handle, resetInformation.Register,
                                resetInformation.Value);
                        if (result == 0)
                        {
                            bErrorOccured = true;
                        }
                    }
                }

                // The connection fields are cleared only when Disconnect returns nonzero.
                // Otherwise _nConnected stays set and RestartController reuses the old connection.
                int nDisConnectResult = connectSrv.Disconnect(_connection);

                if (nDisConnectResult != 0)
                {
                    _connection = null;
                    _nConnected = 0;
                }

                if (!bErrorOccured)
                {
                    sMessage = string.Format(Resources.ResetInfoControllerResets,
                        _controllerData?.Name);
                    MessageBox.Show(this, sMessage, GlobalAccess.AppName);
                    // RestartController(true) asks the user again. It reconnects if the disconnect
                    // above cleared _nConnected.
                    RestartController(true);
                }
            }
            else
            {
                sMessage = string.Format(Resources.ResetInfoConnectError,
                    _controllerData?.Name);
                MessageBox.Show(this, sMessage, GlobalAccess.AppName);
            }
        }

        public void HandleResetButton()
        {
            if (_xmlControllerData == null || !IsHandleCreated)
                return;

            if (_xmlControllerData.ResetInfo != null && 
                _xmlControllerData.ResetInfo.Any())
            {
                if (!_bResetButtonClickEventSet)
                {
                    buttonReset.Click += ButtonResetClick;
                    _bResetButtonClickEventSet = true;
                }

                buttonReset.Enabled = true;
                labelReset.Enabled = true;
            }
            else
            {
                buttonReset.Enabled = false;
                labelReset.Enabled = false;
            }
        }

        #endregion


        #region flash disk

        /// <summary>
        /// Enables formatting only when the XML data lists format info, and attaches the Click
        /// handler once.
        /// </summary>
        public void HandleFormatFlashDiskButton()
        {
            if (_xmlControllerData == null || !IsHandleCreated)
                return;

            if (_xmlControllerData.FormatFlashDiskInfo != null &&
                _xmlControllerData.FormatFlashDiskInfo.Any())
            {
                if (!_bFormatFlashDiskClickEventSet)
                {
                    buttonFormat.Click += ButtonFormatClick;
                    _bFormatFlashDiskClickEventSet = true;
                }

                buttonFormat.Enabled = true;
                labelFormat.Enabled = true;
            }
            else
            {
                buttonFormat.Enabled = false;
                labelFormat.Enabled = false;
            }
        }

        /// <summary>
        /// Asks, connects if needed, writes each format register/value pair, then offers a restart.
        /// There is no version check in this path.
        /// </summary>
        private void ButtonFormatClick(object sender, EventArgs e)
        {
            if (_configurationPage.HWMDIClient.IsOSUpdateActive())
            {
                MessageBox.Show(this, Resources.OSUpdateRunning, GlobalAccess.AppName, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            string sMessage = _controllerData.Ethernet
                ? string.Format(Resources.FormattingFlashDiskControllerShouldFormat,
                _controllerData.Name + " (" + _controllerData.EthernetIPAddress + ")")
                : string.Format(Resources.FormattingFlashDiskControllerShouldFormat, _controllerData.Name);
            if (MessageBox.Show(this,
                    sMessage,
                    GlobalAccess.AppName, MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            IConnectionService connectSrv = ServiceProvider.Get<IConnectionService>();
            if (_nConnected == 0)
            {
                Jet32.INTERFACEPARAMWDotNet interfaceParameter;
                Jet32.CONNECTINFODotNet connectInformation;
                // STX is forced on here whatever _bStx and Jet32IsSTXController report, and the
                // next line forces TCP/IP on as well.
                ConnectionHelper.FillInterfaceParam(_controllerData, true, out interfaceParameter, out connectInformation);
                interfaceParameter.bUseTcpIp = 1;
                _connection = new ConnectionJet32(interfaceParameter);
                _nConnected = connectSrv.Connect(_connection);
            }

            if (_nConnected != 0)
            {
                var formatFlashDiskInfos = _xmlControllerData.GetFormatFlashDiskInfos();

                // The first failed write shows the register, disconnects and clears the connection
                // fields so later actions reconnect. No further pairs are written.
                foreach (var formatFlashDiskInfo in formatFlashDiskInfos)
                {
                    int bRet = Jet32.Jet32SetRegister(_connection.Jet32Handle, formatFlashDiskInfo.Register,
                        formatFlashDiskInfo.Value);
                    if (bRet == 0)
                    {
                        sMessage = string.Format(Resources.FormattingFlashDiskCannotWriteRegister,
                            formatFlashDiskInfo.Register);
                        MessageBox.Show(this, sMessage, GlobalAccess.AppName);
                        connectSrv.Disconnect(_connection);
                        _connection = null;
                        _nConnected = 0;
                        return;
                    }
                }

                // Yes reuses this connection through RestartController(false), which skips its own
                // prompt. No disconnects, and the fields are cleared only on a nonzero Disconnect
                // result.
                sMessage = string.Format(Resources.FormattingFlashDiskRestartController, _controllerData?.Name);
                if (MessageBox.Show(this, sMessage,
                        GlobalAccess.AppName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    RestartController(false);
                }
                else
                {
                    int nDisConnectResult = connectSrv.Disconnect(_connection);
                    if (nDisConnectResult != 0)
                    {
                        _connection = null;
                        _nConnected = 0;
                    }
                }
            }
            else
            {
                sMessage = string.Format(Resources.FormattingFlashDiskConnectError,
                    _controllerData?.Name);
                MessageBox.Show(this, sMessage,
                    GlobalAccess.AppName);
            }
        }

        #endregion


        #region datetime

        /// <summary>
        /// Writes the PC's local time into the six clock registers in one call, then writes 1 to
        /// the trigger register. It needs a connection that is already open, normally from the
        /// polling thread, and never connects itself.
        /// </summary>
        private void ButtonSetDateTimeClick(object sender, EventArgs e)
        {
            if (_configurationPage.HWMDIClient.IsOSUpdateActive())
            {
                MessageBox.Show(this, Resources.OSUpdateRunning, GlobalAccess.AppName, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            Cursor = Cursors.WaitCursor;

            if (_nConnected != 0)
            {
                var now = DateTime.Now;
                // The order matches _dateTimeRegs, second first and year last. The year is sent as
                // two digits: in 2031 "yy" gives 31, and GetDataFromController maps 31 back to
                // 2031.
                int[] dataValues = new[]
                {
                    now.Second,                                 // second
                    now.Minute,                                 // minute
                    now.Hour,                                   // hour
                    now.Day,                                    // day
                    now.Month,                                  // month
                    Convert.ToInt32(now.ToString("yy"))            // year
                };

                // Passing element 0 by ref hands the start of each array to Jet32. Both arrays
                // have six entries, so the count taken from _dateTimeRegs fits dataValues.
                Jet32.Jet32SetRegisters(_connection.Jet32Handle, _dateTimeRegs.Length, ref _dateTimeRegs[0], ref dataValues[0]);
                Jet32.Jet32SetRegister(_connection.Jet32Handle, _xmlControllerData.DateTimeInfo.TriggerReg, 1);

                Cursor = Cursors.Arrow;
            }
            else
            {
                Cursor = Cursors.Arrow;
                // The offline case reuses the restart connect-error text.
                string sMessage = string.Format(Resources.RestartInfoConnectError,
                    _controllerData?.Name);
                MessageBox.Show(this, sMessage,
                    GlobalAccess.AppName);
            }            
        }

        /// <summary>
        /// Acts only when the button ended up checked. The state is set even if
        /// ExecuteSystemCommand showed an error, and the next poll of the controller overwrites it.
        /// </summary>
        private void OnActivateNetConsistencyClicked(object sender, EventArgs e)
        {
            if (btnNetConsistencyOn.Checked)
            {
                ExecuteSystemCommand(BusNodeCommand.ActivateJetIpScanClient, _controllerData);
                _netConsistencyState = NetConsistencyState.Activated;
            }
        }

        private void OnDeactivateNetConsistencyClicked(object sender, EventArgs e)
        {
            if (btnNetConsistencyOff.Checked)
            {
                ExecuteSystemCommand(BusNodeCommand.DeactivateJetIpScanClient, _controllerData);
                _netConsistencyState = NetConsistencyState.Deactivated;
            }
        }

        /// <summary>
        /// An exception from the command is shown in a message box titled with the command name and
        /// is not rethrown.
        /// </summary>
        private void ExecuteSystemCommand(BusNodeCommand cmd, IBusNode busNode)
        {
            try
            {
                cmd.Execute(busNode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, cmd.DisplayName + "\n\n" + ex.Message, cmd.DisplayName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts or stops clock polling. It starts only in setup mode with clock registers present
        /// and bForceStop false. Calling start again while polling runs keeps the existing
        /// thread.
        /// </summary>
        public void HandleDateTimeButton(bool bForceStop)
        {
            if (_xmlControllerData == null || !IsHandleCreated)
                return;

            if (_xmlControllerData.DateTimeInfo != null &&
                _xmlControllerData.DateTimeInfo.HasDateTimeRegisters &&
                _bSetupMode &&
                !bForceStop)
            {
                // Register numbers are reloaded on every start call, so new XML data takes effect
                // on the next poll even while the thread keeps running.
                _dateTimeRegs[0] = _xmlControllerData.DateTimeInfo.SecondReg;
                _dateTimeRegs[1] = _xmlControllerData.DateTimeInfo.MinuteReg;
                _dateTimeRegs[2] = _xmlControllerData.DateTimeInfo.HourReg;
                _dateTimeRegs[3] = _xmlControllerData.DateTimeInfo.DayReg;
                _dateTimeRegs[4] = _xmlControllerData.DateTimeInfo.MonthReg;
                _dateTimeRegs[5] = _xmlControllerData.DateTimeInfo.YearReg;

                // When the UTC block has no registers, the UTC array keeps whatever numbers it
                // held before.
                if (_xmlControllerData.DateTimeInfoUTC.HasDateTimeRegisters)
                {
                    _dateTimeRegsUTC[0] = _xmlControllerData.DateTimeInfoUTC.SecondReg;
                    _dateTimeRegsUTC[1] = _xmlControllerData.DateTimeInfoUTC.MinuteReg;
                    _dateTimeRegsUTC[2] = _xmlControllerData.DateTimeInfoUTC.HourReg;
                    _dateTimeRegsUTC[3] = _xmlControllerData.DateTimeInfoUTC.DayReg;
                    _dateTimeRegsUTC[4] = _xmlControllerData.DateTimeInfoUTC.MonthReg;
                    _dateTimeRegsUTC[5] = _xmlControllerData.DateTimeInfoUTC.YearReg;
                }
                    

                // This branch only runs in setup mode, so both mode radio buttons end up disabled:
                // the manual/NTP choice cannot change while polling.
                radioButtonManually.Enabled = !_bSetupMode;
                radioButtonViaNTP.Enabled = !_bSetupMode;

                // The stop flag is cleared before the IsAlive check, so a thread that is still
                // looping keeps running and no second thread starts.
                _bStopUpdateThread = false;
                if (_updateThread == null || !_updateThread.IsAlive)
                {
                    _updateThreadStart = RunUpdateClient;
                    _updateThread = new Thread(_updateThreadStart)
                    {
                        IsBackground = true,
                        Priority = ThreadPriority.BelowNormal,
                        Name = "SetDateTime_Update_Thread"
                    };
                    _updateThread.Start();
                }

                // start timer
                _dtTimer.Start();
            }
            else
            {
                // The stop branch runs when the data has no clock registers, outside setup mode,
                // or when a stop is forced. It clears and disables the clock fields and unlocks
                // the mode radios when not in setup mode.
                try
                {
                    buttonSetDateTime.Enabled = false;
                    labelPC.Enabled = false;
                    labelController.Enabled = false;
                    _dtTimer.Stop();
                    textBoxSetDateTimePC.Text = string.Empty;
                    textBoxSetDateTimePC.Enabled = false;
                    textBoxSetDateTimeController.Text = string.Empty;
                    textBoxSetDateTimeController.Enabled = false;
                    radioButtonManually.Enabled = !_bSetupMode;
                    radioButtonViaNTP.Enabled = !_bSetupMode;
                    textBoxLastSyncNTP.Text = string.Empty;
                    _bStopUpdateThread = true;
                    // Join blocks the UI thread until RunUpdateClient leaves its loop, which waits
                    // at least for its current 500 ms sleep and includes its disconnect.
                    // UpdateNetConsistency then sees the connection state the thread left behind.
                    _updateThread?.Join();
                    UpdateNetConsistency();
                }
                catch (Exception ex)
                {
                    // Exceptions during the stop are only written to the trace output.
                    Trace.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// Leaving setup mode reaches the stop branch of HandleDateTimeButton, because _bSetupMode
        /// is now false.
        /// </summary>
        public void SetSetupMode(bool bSetupMode)
        {
            _bSetupMode = bSetupMode;
            HandleDateTimeButton(false);
        }

        /// <summary>
        /// Elapsed runs on a pool thread, so BeginInvoke moves SetDateTime onto the UI thread.
        /// Before the handle exists the tick is dropped.
        /// </summary>
        private void DateTimeTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            if (IsHandleCreated)
                BeginInvoke((Action)SetDateTime);
        }

        /// <summary>
        /// Shows the values stored by the last poll and does no controller I/O itself. In NTP mode
        /// the controller's UTC time goes to the last-sync box; in manual mode the PC and
        /// controller times appear side by side.
        /// </summary>
        private void SetDateTime()
        {
            if (!_bIsFormVisible)
                return;

            var bConnected = _nConnected != 0;
            // In NTP mode only the last-sync fields are updated. The set-time button is left as
            // HandleNTPSyncButtons set it, which is disabled.
            if (_controllerData.NTPSync) // UTC
            {
                if (bConnected && !_bInvalidDateTimeValuesUTC)
                {
                    textBoxLastSyncNTP.Enabled = true;
                    labelLastSyncNTP.Enabled = true;
                    string localDateTimeString = _controllerDateTimeUTC.ToString();
                    textBoxLastSyncNTP.Text = localDateTimeString;
                }
                else
                {
                    textBoxLastSyncNTP.Enabled = false;
                    labelLastSyncNTP.Enabled = false;
                    // The invalid-values text wins over the offline text when the last read
                    // produced an impossible date.
                    textBoxLastSyncNTP.Text = _bInvalidDateTimeValuesUTC
                        ? Resources.SetDateTimeError_InvalidValues
                        : Resources.SetDateTimeError_Offline;
                }
            }
            else
            {
                // The first valid reading while connected also subscribes the set-time button's
                // Click, and only once.
                if (bConnected && !_bInvalidDateTimeValues)
                {
                    // just enable when needed
                    if (!_bSetDateTimeButtonClickEventSet)
                    {
                        buttonSetDateTime.Click += ButtonSetDateTimeClick;
                        _bSetDateTimeButtonClickEventSet = true;
                    }

                    buttonSetDateTime.Enabled = true;
                    labelPC.Enabled = true;
                    labelController.Enabled = true;
                    textBoxSetDateTimePC.Enabled = true;
                    textBoxSetDateTimeController.Enabled = true;
                    // The PC time is taken fresh on every tick, while the controller time is only
                    // as new as the last poll.
                    string localDateTimeString = DateTime.Now.ToString();
                    textBoxSetDateTimePC.Text = localDateTimeString;
                    string controllerDateTimeString = _controllerDateTime.ToString();
                    textBoxSetDateTimeController.Text = controllerDateTimeString;
                }
                else
                {
                    textBoxSetDateTimePC.Text = string.Empty;
                    textBoxSetDateTimeController.Text = _bInvalidDateTimeValues
                        ? Resources.SetDateTimeError_InvalidValues
                        : Resources.SetDateTimeError_Offline;
                    buttonSetDateTime.Enabled = false;
                    labelPC.Enabled = false;
                    labelController.Enabled = false;
                    textBoxSetDateTimePC.Enabled = false;
                    textBoxSetDateTimeController.Enabled = false;
                }
            }
                
            // Refreshed on every tick so the net consistency buttons follow connection loss and
            // the state read by the poll.
            UpdateNetConsistency();
        }

        /// <summary>
        /// Example: connected and Activated enables both buttons and checks On with no tooltip.
        /// Connected and NotAvailable disables both, checks neither and shows the not-supported
        /// tooltip. When disconnected, both are disabled and unchecked and the tooltip is cleared,
        /// whatever the state.
        /// </summary>
        private void UpdateNetConsistency()
        {
            var bConnected = _nConnected != 0;
            btnNetConsistencyOn.Enabled = bConnected && _netConsistencyState != NetConsistencyState.NotAvailable;
            btnNetConsistencyOff.Enabled = bConnected && _netConsistencyState != NetConsistencyState.NotAvailable;
            btnNetConsistencyOn.Checked = bConnected && _netConsistencyState == NetConsistencyState.Activated;
            btnNetConsistencyOff.Checked = bConnected && _netConsistencyState == NetConsistencyState.Deactivated;
            string tooltip = bConnected && _netConsistencyState == NetConsistencyState.NotAvailable
                ? Resources.NetConsistencyNotSupported
                : null;
            _ttNetConsistency.SetToolTip(btnNetConsistencyOn, tooltip);
            _ttNetConsistency.SetToolTip(btnNetConsistencyOff, tooltip);
        }

        #endregion


        #region connection handling

        /// <summary>
        /// needs to be called when controller data was updated
        /// </summary>
        public void ControllerDataChanged()
        {
            // close old connection
            if (_connection != null)
            {
                // Uses the same conditional disconnect as FormIsClosing. A running polling thread
                // then sees _nConnected at 0 and reconnects with the current controller data on
                // its next pass.
                if (_connection.Jet32Handle != 0)
                {
                    if (_nConnected != 0)
                    {
                        IConnectionService connectSrv = ServiceProvider.Get<IConnectionService>();
                        connectSrv.Disconnect(_connection);
                        _connection = null;
                        _nConnected = 0;
                    }
                }
            }
        }

        #endregion


        #region update os

        /// <summary>
        /// Set only by EnableUpdateOS. Until then it is false and the OS update button stays
        /// disabled.
        /// </summary>
        private bool _bUpdateOSEnabled;

        /// <summary>
        /// Same enable rule as EnableUpdateOS, but it also swaps the label text: the form's
        /// resource text when enabled, OSUpdateNotSupported otherwise. Missing controller data or
        /// an unknown type leaves everything unchanged.
        /// </summary>
        public void HandleOSUpdateButton()
        {
            if (_controllerData == null)
                return;

            ControllerType controllerType = ControllerType.Get(_controllerData.CtrlType);

            if (controllerType == null)
                return;

            bool bIsUpdateOSFeaturePossible = controllerType.IsSupported(ControllerFeature.AutomaticUpdateOS);
            if (_bUpdateOSEnabled && bIsUpdateOSFeaturePossible)
            {
                buttonUpdateOS.Enabled = true;
                // Reloading the label's own resource text replaces a not-supported message that an
                // earlier call may have set.
                ComponentResourceManager resources = new ComponentResourceManager(typeof(AdvancedConfigurationPage));
                labelUpdateOS.Text = resources.GetString(labelUpdateOS.Name + ".Text");
                labelUpdateOS.Enabled = true;
            }
            else
            {
                buttonUpdateOS.Enabled = false;
                labelUpdateOS.Text = Resources.OSUpdateNotSupported;
                labelUpdateOS.Enabled = false;
            }
        }

        #endregion


        #region update data

        /// <summary>
        /// pendingOperations works as a one-slot gate: CompareExchange moves it from 0 to 1 and
        /// queues one update, and UpdateDataFromController decrements it when done. While an update
        /// is queued or running, passes skip queuing, so UI-thread work does not pile up behind
        /// slow register reads.
        /// </summary>
        private void RunUpdateClient()
        {
            int[] pendingOperations = new int[1];
            while (!_bStopUpdateThread)
            {
                if (Interlocked.CompareExchange(ref pendingOperations[0], 1, 0) == 0)
                {
                    if (IsHandleCreated)
                    {
                        BeginInvoke((Action)(() =>
                        {
                            UpdateDataFromController(ref pendingOperations[0]);
                        }));
                    }
                }
                // Sleeps between passes, so a stop request is noticed within about 500 ms.
                Thread.Sleep(500);
            }

            // close old connection
            if (_connection != null)
            {
                // After the loop the disconnect runs on this background thread, and only for a
                // handle that is live and marked connected.
                if (_connection.Jet32Handle != 0)
                {
                    if (_nConnected != 0)
                    {
                        IConnectionService connectSrv = ServiceProvider.Get<IConnectionService>();
                        connectSrv.Disconnect(_connection);
                        _connection = null;
                        _nConnected = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread through BeginInvoke. The catch swallows any exception from the
        /// visibility check or the reads, so the decrement that reopens the gate runs after every
        /// started update.
        /// </summary>
        private void UpdateDataFromController(ref int pendingOperations)
        {
            if (_bStopUpdateThread)
                return;

            try
            {
                // Visibility is stored here for SetDateTime, which uses it to skip repainting
                // while the form is hidden.
                _bIsFormVisible = !Win32Utils.IsHidden(this);
                if (_bIsFormVisible)
                {
                    GetDataFromController();
                }
            }
            catch
            {
            }

            Interlocked.Decrement(ref pendingOperations);
        }

        /// <summary>
        /// Connects if needed, refreshes the net consistency state, then reads the clock block that
        /// fits the NTP mode. A failed clock read clears _nConnected, so the next pass reconnects
        /// and SetDateTime shows the offline text meanwhile.
        /// </summary>
        private void GetDataFromController()
        {
            if (_nConnected == 0)
            {
                int iStxController = Jet32.Jet32IsSTXController(_controllerData.ControllerID);
                bool bStxController = _bStx && (iStxController != 0);
                Jet32.INTERFACEPARAMWDotNet interfaceParameter;
                Jet32.CONNECTINFODotNet connectInformation;
                ConnectionHelper.FillInterfaceParam(_controllerData, bStxController, out interfaceParameter, out connectInformation);
                IConnectionService connectSrv = ServiceProvider.Get<IConnectionService>();
                _connection = new ConnectionJet32(interfaceParameter);
                _nConnected = connectSrv.Connect(_connection);
            }

            if (_nConnected != 0)
            {
                int jetOsVersion = 0;
                // Register 471009 is read into jetOsVersion and 202962 into netConfig. Net
                // consistency counts as available only when both reads succeed and jetOsVersion
                // exceeds 0x01000001. Bit 0x04 of netConfig then picks the state: netConfig 0x06
                // gives Activated, 0x02 gives Deactivated.
                bool readOsVersionOk = Jet32.Jet32GetRegister(_connection.Jet32Handle, 471009u, ref jetOsVersion) != 0;
                int netConfig = 0;
                if (readOsVersionOk && Jet32.Jet32GetRegister(_connection.Jet32Handle, 202962u, ref netConfig) != 0 && jetOsVersion > 0x01000001)
                {
                    bool bActivated = (0 < (netConfig & 0x04));
                    _netConsistencyState = bActivated ? NetConsistencyState.Activated : NetConsistencyState.Deactivated;
                }
                else
                {
                    _netConsistencyState = NetConsistencyState.NotAvailable;
                }
            }

            if (_nConnected != 0)
            {
                if (_controllerData.NTPSync)
                {
                    // All six UTC registers are read in one call. A zero result means the read
                    // failed: the method marks itself disconnected and returns.
                    if (Jet32.Jet32GetRegisters(_connection.Jet32Handle, _dateTimeRegsUTC.Length, ref _dateTimeRegsUTC[0],
                        ref _dateTimeValuesUTC[0]) != 0)
                    {
                        _bInvalidDateTimeValuesUTC = false;
                        try
                        {
                            // Two-digit years below 50 map to 20xx and 50 to 99 map to 19xx;
                            // larger values are used as they are. Examples: 24 gives 2024, 87
                            // gives 1987, and 2024 stays 2024.
                            int iYear = _dateTimeValuesUTC[5];
                            if (iYear < 50)
                                iYear = 2000 + iYear;
                            else if (iYear < 100)
                                iYear = 1900 + iYear;
                            // Fields are taken by register index: 5 year, 4 month, 3 day, 2 hour,
                            // 1 minute, 0 second. An out-of-range field such as month 13 makes the
                            // constructor throw, which marks the values invalid but keeps the
                            // connection.
                            _controllerDateTimeUTC = new DateTime(iYear, _dateTimeValuesUTC[4], _dateTimeValuesUTC[3],
                                _dateTimeValuesUTC[2], _dateTimeValuesUTC[1], _dateTimeValuesUTC[0]);
                        }
                        catch
                        {
                            _bInvalidDateTimeValuesUTC = true;
                        }
                    }
                    else
                    {
                        _nConnected = 0;
                        return;
                    }
                }
                else
                {
                    // In manual mode the trigger register is read first, and its value is not
                    // used. If that read fails, the clock registers are not read at all.
                    int dateTimeTrigger = 0;
                    if (Jet32.Jet32GetRegister(_connection.Jet32Handle, _xmlControllerData.DateTimeInfo.TriggerReg,
                        ref dateTimeTrigger) != 0)
                    {
                        if (Jet32.Jet32GetRegisters(_connection.Jet32Handle, _dateTimeRegs.Length, ref _dateTimeRegs[0],
                            ref _dateTimeValues[0]) != 0)
                        {
                            _bInvalidDateTimeValues = false;
                            try
                            {
                                int iYear = _dateTimeValues[5];
                                if (iYear < 50)
                                    iYear = 2000 + iYear;
                                else if (iYear < 100)
                                    iYear = 1900 + iYear;
                                // Same year mapping and field order as the UTC branch. On failure
                                // the previous _controllerDateTime stays in place, but SetDateTime
                                // shows the invalid text instead.
                                _controllerDateTime = new DateTime(iYear, _dateTimeValues[4], _dateTimeValues[3],
                                    _dateTimeValues[2], _dateTimeValues[1], _dateTimeValues[0]);
                            }
                            catch
                            {
                                _bInvalidDateTimeValues = true;
                            }
                        }
                        else
                        {
                            _nConnected = 0;
                            return;
                        }
                    }
                    else
                    {
                        // A failed trigger read marks the connection lost, so the next pass
                        // reconnects.
                        _nConnected = 0;
                    }
                }
            }
        }

        #endregion

        #region ntp client

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking; only the newly checked button
        /// acts. Listeners are told only when NTPSync actually changes, so the second call that
        /// HandleNTPSyncButtons raises by setting Checked does not notify again.
        /// </summary>
        private void RadioButtonManually_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonManually.Checked)
            {
                var before = _controllerData.NTPSync;
                _controllerData.NTPSync = false;
                if (before)
                {
                    // changed, inform listeners
                    _configurationPage.HWMDIClient.ChangedControllerData(_controllerData);
                }
                HandleNTPSyncButtons();
            }
        }

        /// <summary>
        /// Mirror of the manual handler, setting NTPSync to true and notifying only on a real
        /// change.
        /// </summary>
        private void RadioButtonViaNTP_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonViaNTP.Checked)
            {
                var before = _controllerData.NTPSync;
                _controllerData.NTPSync = true;
                if (!before)
                {
                    // changed, inform listeners
                    _configurationPage.HWMDIClient.ChangedControllerData(_controllerData);
                }
                HandleNTPSyncButtons();
            }
        }

        /// <summary>
        /// Brings the radio buttons in line with NTPSync. Setting Checked can raise the
        /// CheckedChanged handlers, which call back into this method; the second time the values
        /// already match, no event fires and the recursion ends. In manual mode the set-time button
        /// is enabled only while connected.
        /// </summary>
        private void HandleNTPSyncButtons()
        {
            if (_controllerData.NTPSync)
            {
                radioButtonManually.Checked = false;
                radioButtonViaNTP.Checked = true;
                buttonSetDateTime.Enabled = false;
                return;
            }

            radioButtonManually.Checked = true;
            radioButtonViaNTP.Checked = false;
            buttonSetDateTime.Enabled = _nConnected != 0;
            textBoxLastSyncNTP.Enabled = false;
            labelLastSyncNTP.Enabled = false;
        }

        /// <summary>
        /// The dialog gets the controller data itself and is centred on the host main frame.
        /// Example: left 0, right 1000 and a dialog width of 400 give x = 500 - 200 = 300.
        /// </summary>
        private void ButtonConfigureNTPClient_Click(object sender, EventArgs e)
        {
            NTPClientConfigurationDialog dlg = new NTPClientConfigurationDialog(_controllerData);

            int left = 0, top = 0, right = 0, bottom = 0;
            _configurationPage.HWMDIClient.HWMClient.GetMainframeRect(ref left, ref top, ref right, ref bottom);
            
            dlg.Location = new Point((right + left) / 2 - dlg.Width / 2, (top + bottom) / 2 - dlg.Height / 2);
            dlg.StartPosition = FormStartPosition.Manual;
            
            // The host's unmanaged window owns the dialog, and only OK marks the project modified.
            if (dlg.ShowDialog(_configurationPage.HWMDIClient.HWMClient.UnmanagedParentWindow) == DialogResult.OK)
            {
                // changed, inform listeners
                _mdiView.SetProjectModified(true);
            }
        }

        #endregion


        #region Windows Form Designer generated code

        private IContainer components;
        private Label labelFormat;
        private Label labelReset;
        private MyButton buttonFormat;
        private MyButton buttonReset;
        private MyButton buttonUpdateOS;
        private Label labelRestart;
        private MyButton buttonRestart;
        private Label lblHeaderUpdateRestart;
        private Label lblFactorySettings;
        private Label lblNetConsistency;
        private MyButton buttonSetDateTime;
        private TextBox textBoxSetDateTimePC;
        private Label labelController;
        private TextBox textBoxSetDateTimeController;
        private Label labelPC;
        private Panel panelOnOff;
        private RadioButton btnNetConsistencyOff;
        private RadioButton btnNetConsistencyOn;
        private Label lblControllerSettings;
        private Panel pnlControllerSettings;
        private Panel pnlUpdateRestart;
        private Panel pnlFactorySettings;
        private Label labelUpdateOS;
        private TextBox textBoxLastSyncNTP;
        private Label labelLastSyncNTP;
        private Panel panel1;
        private RadioButton radioButtonViaNTP;
        private RadioButton radioButtonManually;
        private Label labelDateTimeSync;
        private MyButton buttonConfigureNTPClient;

        /// <summary>
        /// Disposes the components container before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three panels (update/restart, factory settings and controller settings) and
        /// applies localized layout and text from the form's resources. Only the net consistency
        /// buttons, the NTP radio buttons and the NTP configure button get handlers here; the
        /// restart, reset, format and set-time Click handlers are attached later on demand.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AdvancedConfigurationPage));
            labelRestart = new Label();
            labelFormat = new Label();
            labelReset = new Label();
            lblHeaderUpdateRestart = new Label();
            lblFactorySettings = new Label();
            lblNetConsistency = new Label();
            textBoxSetDateTimePC = new TextBox();
            labelController = new Label();
            textBoxSetDateTimeController = new TextBox();
            labelPC = new Label();
            panelOnOff = new Panel();
            btnNetConsistencyOff = new RadioButton();
            btnNetConsistencyOn = new RadioButton();
            lblControllerSettings = new Label();
            pnlControllerSettings = new Panel();
            textBoxLastSyncNTP = new TextBox();
            labelLastSyncNTP = new Label();
            panel1 = new Panel();
            radioButtonViaNTP = new RadioButton();
            radioButtonManually = new RadioButton();
            labelDateTimeSync = new Label();
            pnlUpdateRestart = new Panel();
            labelUpdateOS = new Label();
            pnlFactorySettings = new Panel();
            buttonReset = new MyButton();
            buttonFormat = new MyButton();
            buttonUpdateOS = new MyButton();
            buttonRestart = new MyButton();
            buttonConfigureNTPClient = new MyButton();
            buttonSetDateTime = new MyButton();
            panelOnOff.SuspendLayout();
            pnlControllerSettings.SuspendLayout();
            panel1.SuspendLayout();
            pnlUpdateRestart.SuspendLayout();
            pnlFactorySettings.SuspendLayout();
            SuspendLayout();
            // 
            // labelRestart
            // 
            resources.ApplyResources(labelRestart, "labelRestart");
            labelRestart.Name = "labelRestart";
            // 
            // labelFormat
            // 
            resources.ApplyResources(labelFormat, "labelFormat");
            labelFormat.Name = "labelFormat";
            // 
            // labelReset
            // 
            resources.ApplyResources(labelReset, "labelReset");
            labelReset.Name = "labelReset";
            // 
            // lblHeaderUpdateRestart
            // 
            lblHeaderUpdateRestart.BackColor = Color.FromArgb(0, 85, 142);
            resources.ApplyResources(lblHeaderUpdateRestart, "lblHeaderUpdateRestart");
            lblHeaderUpdateRestart.ForeColor = SystemColors.ControlLight;
            lblHeaderUpdateRestart.Name = "lblHeaderUpdateRestart";
            // 
            // lblFactorySettings
            // 
            lblFactorySettings.BackColor = Color.FromArgb(0, 85, 142);
            resources.ApplyResources(lblFactorySettings, "lblFactorySettings");
            lblFactorySettings.ForeColor = SystemColors.ControlLight;
            lblFactorySettings.Name = "lblFactorySettings";
            // 
            // lblNetConsistency
            // 
            resources.ApplyResources(lblNetConsistency, "lblNetConsistency");
            lblNetConsistency.Name = "lblNetConsistency";
            // 
            // textBoxSetDateTimePC
            // 
            resources.ApplyResources(textBoxSetDateTimePC, "textBoxSetDateTimePC");
            textBoxSetDateTimePC.Name = "textBoxSetDateTimePC";
            textBoxSetDateTimePC.ReadOnly = true;
            // 
            // labelController
            // 
            resources.ApplyResources(labelController, "labelController");
            labelController.Name = "labelController";
            // 
            // textBoxSetDateTimeController
            // 
            resources.ApplyResources(textBoxSetDateTimeController, "textBoxSetDateTimeController");
            textBoxSetDateTimeController.Name = "textBoxSetDateTimeController";
            textBoxSetDateTimeController.ReadOnly = true;
            // 
            // labelPC
            // 
            resources.ApplyResources(labelPC, "labelPC");
            labelPC.Name = "labelPC";
            // 
            // panelOnOff
            // 
            panelOnOff.Controls.Add(btnNetConsistencyOff);
            panelOnOff.Controls.Add(btnNetConsistencyOn);
            resources.ApplyResources(panelOnOff, "panelOnOff");
            panelOnOff.Name = "panelOnOff";
            // 
            // btnNetConsistencyOff
            // 
            resources.ApplyResources(btnNetConsistencyOff, "btnNetConsistencyOff");
            btnNetConsistencyOff.Name = "btnNetConsistencyOff";
            btnNetConsistencyOff.TabStop = true;
            btnNetConsistencyOff.UseVisualStyleBackColor = true;
            btnNetConsistencyOff.Click += OnDeactivateNetConsistencyClicked;
            // 
            // btnNetConsistencyOn
            // 
            resources.ApplyResources(btnNetConsistencyOn, "btnNetConsistencyOn");
            btnNetConsistencyOn.Name = "btnNetConsistencyOn";
            btnNetConsistencyOn.TabStop = true;
            btnNetConsistencyOn.UseVisualStyleBackColor = true;
            btnNetConsistencyOn.Click += OnActivateNetConsistencyClicked;
            // 
            // lblControllerSettings
            // 
            lblControllerSettings.BackColor = Color.FromArgb(0, 85, 142);
            resources.ApplyResources(lblControllerSettings, "lblControllerSettings");
            lblControllerSettings.ForeColor = SystemColors.ControlLight;
            lblControllerSettings.Name = "lblControllerSettings";
            // 
            // pnlControllerSettings
            // 
            pnlControllerSettings.Controls.Add(buttonConfigureNTPClient);
            pnlControllerSettings.Controls.Add(textBoxLastSyncNTP);
            pnlControllerSettings.Controls.Add(labelLastSyncNTP);
            pnlControllerSettings.Controls.Add(panel1);
            pnlControllerSettings.Controls.Add(labelDateTimeSync);
            pnlControllerSettings.Controls.Add(lblControllerSettings);
            pnlControllerSettings.Controls.Add(panelOnOff);
            pnlControllerSettings.Controls.Add(lblNetConsistency);
            pnlControllerSettings.Controls.Add(buttonSetDateTime);
            pnlControllerSettings.Controls.Add(labelPC);
            pnlControllerSettings.Controls.Add(textBoxSetDateTimePC);
            pnlControllerSettings.Controls.Add(labelController);
            pnlControllerSettings.Controls.Add(textBoxSetDateTimeController);
            resources.ApplyResources(pnlControllerSettings, "pnlControllerSettings");
            pnlControllerSettings.Name = "pnlControllerSettings";
            // 
            // textBoxLastSyncNTP
            // 
            resources.ApplyResources(textBoxLastSyncNTP, "textBoxLastSyncNTP");
            textBoxLastSyncNTP.Name = "textBoxLastSyncNTP";
            textBoxLastSyncNTP.ReadOnly = true;
            // 
            // labelLastSyncNTP
            // 
            resources.ApplyResources(labelLastSyncNTP, "labelLastSyncNTP");
            labelLastSyncNTP.Name = "labelLastSyncNTP";
            // 
            // panel1
            // 
            panel1.Controls.Add(radioButtonViaNTP);
            panel1.Controls.Add(radioButtonManually);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // radioButtonViaNTP
            // 
            resources.ApplyResources(radioButtonViaNTP, "radioButtonViaNTP");
            radioButtonViaNTP.Name = "radioButtonViaNTP";
            radioButtonViaNTP.TabStop = true;
            radioButtonViaNTP.UseVisualStyleBackColor = true;
            radioButtonViaNTP.CheckedChanged += RadioButtonViaNTP_CheckedChanged;
            // 
            // radioButtonManually
            // 
            resources.ApplyResources(radioButtonManually, "radioButtonManually");
            radioButtonManually.Name = "radioButtonManually";
            radioButtonManually.TabStop = true;
            radioButtonManually.UseVisualStyleBackColor = true;
            radioButtonManually.CheckedChanged += RadioButtonManually_CheckedChanged;
            // 
            // labelDateTimeSync
            // 
            resources.ApplyResources(labelDateTimeSync, "labelDateTimeSync");
            labelDateTimeSync.Name = "labelDateTimeSync";
            // 
            // pnlUpdateRestart
            // 
            pnlUpdateRestart.Controls.Add(lblHeaderUpdateRestart);
            pnlUpdateRestart.Controls.Add(buttonUpdateOS);
            pnlUpdateRestart.Controls.Add(labelUpdateOS);
            pnlUpdateRestart.Controls.Add(buttonRestart);
            pnlUpdateRestart.Controls.Add(labelRestart);
            resources.ApplyResources(pnlUpdateRestart, "pnlUpdateRestart");
            pnlUpdateRestart.Name = "pnlUpdateRestart";
            // 
            // labelUpdateOS
            // 
            resources.ApplyResources(labelUpdateOS, "labelUpdateOS");
            labelUpdateOS.Name = "labelUpdateOS";
            // 
            // pnlFactorySettings
            // 
            pnlFactorySettings.Controls.Add(lblFactorySettings);
            pnlFactorySettings.Controls.Add(buttonReset);
            pnlFactorySettings.Controls.Add(labelReset);
            pnlFactorySettings.Controls.Add(buttonFormat);
            pnlFactorySettings.Controls.Add(labelFormat);
            resources.ApplyResources(pnlFactorySettings, "pnlFactorySettings");
            pnlFactorySettings.Name = "pnlFactorySettings";
            // 
            // buttonReset
            // 
            resources.ApplyResources(buttonReset, "buttonReset");
            buttonReset.Name = "buttonReset";
            buttonReset.UseVisualStyleBackColor = true;
            // 
            // buttonFormat
            // 
            resources.ApplyResources(buttonFormat, "buttonFormat");
            buttonFormat.Name = "buttonFormat";
            buttonFormat.UseVisualStyleBackColor = true;
            // 
            // buttonUpdateOS
            // 
            resources.ApplyResources(buttonUpdateOS, "buttonUpdateOS");
            buttonUpdateOS.Name = "buttonUpdateOS";
            buttonUpdateOS.UseVisualStyleBackColor = true;
            // 
            // buttonRestart
            // 
            resources.ApplyResources(buttonRestart, "buttonRestart");
            buttonRestart.Name = "buttonRestart";
            buttonRestart.UseVisualStyleBackColor = true;
            // 
            // buttonConfigureNTPClient
            // 
            resources.ApplyResources(buttonConfigureNTPClient, "buttonConfigureNTPClient");
            buttonConfigureNTPClient.Name = "buttonConfigureNTPClient";
            buttonConfigureNTPClient.UseVisualStyleBackColor = true;
            buttonConfigureNTPClient.Click += ButtonConfigureNTPClient_Click;
            // 
            // buttonSetDateTime
            // 
            resources.ApplyResources(buttonSetDateTime, "buttonSetDateTime");
            buttonSetDateTime.Name = "buttonSetDateTime";
            buttonSetDateTime.UseVisualStyleBackColor = true;
            // 
            // AdvancedConfigurationPage
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            ControlBox = false;
            Controls.Add(pnlFactorySettings);
            Controls.Add(pnlUpdateRestart);
            Controls.Add(pnlControllerSettings);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AdvancedConfigurationPage";
            ShowIcon = false;
            ShowInTaskbar = false;
            panelOnOff.ResumeLayout(false);
            panelOnOff.PerformLayout();
            pnlControllerSettings.ResumeLayout(false);
            pnlControllerSettings.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            pnlUpdateRestart.ResumeLayout(false);
            pnlUpdateRestart.PerformLayout();
            pnlFactorySettings.ResumeLayout(false);
            pnlFactorySettings.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
