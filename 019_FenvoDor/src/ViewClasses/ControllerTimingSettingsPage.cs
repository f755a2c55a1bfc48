/*
 * A settings page that edits one controller's timing values (cycle time, multicast numbers, sync
 * time master flag and multicast boot delay) and writes them into a shared ControllerData, plus a
 * helper that keeps a setup container in step with a hardware node. The constructor reads the
 * controller type's capabilities, fills the combo boxes, loads and corrects the stored values, and
 * only then wires the control events. Edits raise _bModified through DataModified; TransferData
 * then copies the control values back, saves through the MDI client and schedules a UI-thread
 * check that sets the download button and warning panel. MDIViewHelper re-sends hardware to its
 * container when listed node properties change or the node is replaced, and unhooks itself when
 * the container is disposed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;
using static Solnolia.Common.Hardware.ControllerType;
using static Solnolia.Common.Hardware.ControllerType.MotionInfo.MCInfo;
using Solnolia.Common.Workspace;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.ViewModel;

namespace FenvoDor.ViewClasses
{
    public partial class ControllerTimingSettingsPage : Form
    {
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private readonly ControllerData _controllerData;
        private readonly GlobalsInfo _mcGlobalInfo;
        private readonly bool _bIsEtherCAT;
        private readonly object syncObj = new object();

        /// <summary>
        /// Set by user edits and by load-time corrections in InitTimingSettings; cleared only after
        /// TransferData has saved, and LeaveCurrentControl and TransferData do nothing while it is
        /// false.
        /// </summary>
        private bool _bModified;
        /// <summary>
        /// Cycle times held as the strings shown in the combo box, which are the stored integer
        /// values divided by 1000 in invariant culture.
        /// </summary>
        private string[] _arrCycletimeValues;
        private string _strCycletimeDefault;
        private string[] _arrMulticastNumbers;
        private string _strMulticastNumberDefault;
        /// <summary>
        /// True when the hardware configuration has more than 64 MC Ethernet axes, which requires
        /// the second motion multicast combo box.
        /// </summary>
        private bool _requiresAdditionalMulticast;
        /// <summary>
        /// Raised only while UpdateMulticastFields changes the motion combo boxes in code, so that
        /// their change events do not mark the page modified or re-enter TransferData.
        /// </summary>
        private bool _suppressEvents;

        public ControllerTimingSettingsPage(HardwareManagerMDIView mdiView,
                                            HardwareManagerMDIClient hwmdiClient,
                                            ControllerData controllerData)
        {
            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _bModified = false;
            _controllerData = controllerData;
            _mcGlobalInfo = ControllerType.Get(controllerData.CtrlType).Motion.MC.Globals;
            _bIsEtherCAT = ControllerType.Get(controllerData.CtrlType).Motion.EtherCAT.IsSupported;
            _suppressEvents = false;

            // The helper calls below need the controls this creates; the events are wired
            // afterwards so that loading values into the controls does not fire DataModified or
            // TransferData.
            InitializeComponent();
            
            InitComboBoxes();
            InitTimingSettings();

            lblHeader.Text = _bIsEtherCAT ? global::FenvoDor.Properties.Resources.SystemTiming : global::FenvoDor.Properties.Resources.MotionControlTiming;

            // Combo boxes commit on SelectedIndexChanged and the check box on CheckedChanged, but
            // the boot delay text box commits only on LostFocus, so typing alone just marks the
            // page modified.
            comboBoxCyclicTime.TextChanged += DataModified;
            comboBoxCyclicTime.SelectedIndexChanged += TransferData;
            comboBoxMulticastNumber.TextChanged += DataModified;
            comboBoxMulticastNumber.SelectedIndexChanged += TransferData;
            comboBoxMulticastMotion1.TextChanged += DataModified;
            comboBoxMulticastMotion1.SelectedIndexChanged += TransferData;
            comboBoxMulticastMotion2.TextChanged += DataModified;
            comboBoxMulticastMotion2.SelectedIndexChanged += TransferData;
            cbSyncTimeMaster.CheckedChanged += DataModified;
            cbSyncTimeMaster.CheckedChanged += TransferData;
            cbSyncTimeMaster.GotFocus += FormGotFocus;
            txtBootDelayMulticast.TextChanged += DataModified;
            txtBootDelayMulticast.LostFocus += TransferData;
            txtBootDelayMulticast.GotFocus += FormGotFocus;
            buttonDownload.Click += ButtonDownloadClick;
            comboBoxCyclicTime.GotFocus += FormGotFocus;
            buttonDownload.GotFocus += FormGotFocus;
            comboBoxMulticastNumber.GotFocus += FormGotFocus;
            comboBoxMulticastMotion1.GotFocus += FormGotFocus;
            comboBoxMulticastMotion2.GotFocus += FormGotFocus;

            warningIcon.Image = Solnolia.Controls.Properties.Resources.WarningIcon.ToBitmap();
            warningIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            warningMessage.Text = global::FenvoDor.Properties.Resources.HardwareConfigIssuesDetected;
            warningPanel.Visible = false;
        }

        /// <summary>
        /// Runs whenever one of the page's input controls gets focus and asks the hardware manager
        /// client to close its popup menu; both null checks let the page work without a client.
        /// </summary>
        private void FormGotFocus(object sender, EventArgs e)
        {
            if (_hwmdiClient != null && _hwmdiClient.HWMClient != null)
            {
                _hwmdiClient.HWMClient.CloseMFCPopupMenu(true);
            }
        }

        private void InitComboBoxes()
        {
            // Example: a default of 250 is shown as "0.25" and 1000 as "1"; InitTimingSettings and
            // UpdateTimingSettings rely on this same formatting to match and parse items.
            _strCycletimeDefault = Convert.ToString(_mcGlobalInfo.DefaultCycleTime / 1000.0, CultureInfo.InvariantCulture);
            _arrCycletimeValues = _mcGlobalInfo.SupportedCycleTimes.Select(i => Convert.ToString(i / 1000.0, CultureInfo.InvariantCulture)).ToArray();

            // When cycle time cannot be changed only the default is listed, so a stored value that
            // differs is replaced by the default during InitTimingSettings.
            comboBoxCyclicTime.Enabled = _mcGlobalInfo.CycleTimeEnabled;
            if (_mcGlobalInfo.CycleTimeEnabled)
            {
                comboBoxCyclicTime.Items.AddRange(_arrCycletimeValues.Cast<object>().ToArray());
            }
            else
            {
                comboBoxCyclicTime.Items.Add(_strCycletimeDefault);
            }

            _strMulticastNumberDefault = Convert.ToString(_mcGlobalInfo.DefaultMulticastNumber);
            _arrMulticastNumbers = _mcGlobalInfo.SupportedMulticastNumbers.Select(n => Convert.ToString(n)).ToArray();

            // All three multicast combo boxes get the same list, which UpdateMulticastFields
            // depends on when it wraps indices using the multicast number box's item count.
            if (_mcGlobalInfo.MulticastNumberVisible && !_bIsEtherCAT)
            {
                comboBoxMulticastNumber.Items.AddRange(_arrMulticastNumbers.Cast<object>().ToArray());
                comboBoxMulticastMotion1.Items.AddRange(_arrMulticastNumbers.Cast<object>().ToArray());
                comboBoxMulticastMotion2.Items.AddRange(_arrMulticastNumbers.Cast<object>().ToArray());

                cbSyncTimeMaster.Visible = true;
                lblBootDelayMulticast.Visible = true;
                txtBootDelayMulticast.Visible = true;
                lblUnitBootDelayMulticast.Visible = true;
            }
            else
            {
                labelMulticastNumber.Enabled = false;
                labelMulticastNumber.Visible = false;
                comboBoxMulticastNumber.Enabled = false;
                comboBoxMulticastNumber.Visible = false;
                lblMulticastMotion1.Visible = false;
                comboBoxMulticastMotion1.Enabled = false;
                comboBoxMulticastMotion1.Visible = false;
                lblMulticastMotion2.Visible = false;
                comboBoxMulticastMotion2.Enabled = false;
                comboBoxMulticastMotion2.Visible = false;
                cbSyncTimeMaster.Visible = false;
                lblBootDelayMulticast.Visible = false;
                txtBootDelayMulticast.Visible = false;
                lblUnitBootDelayMulticast.Visible = false;

                // Without multicast controls the download button takes the slot of the first
                // hidden row and stays visible.
                buttonDownload.Location = labelMulticastNumber.Location;
                buttonDownload.Visible = true;
            }
        }

        /// <summary>
        /// Moving focus away fires the text box's LostFocus, which is the only event that commits a
        /// pending boot delay edit through TransferData.
        /// </summary>
        internal void LeaveCurrentControl()
        {
            if (_bModified)
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        private void DataModified(object sender, EventArgs e)
        {
            // Only the two motion combo boxes are filtered, because they are the only controls
            // UpdateMulticastFields changes while the flag is raised.
            if (_suppressEvents && (sender == comboBoxMulticastMotion1 || sender == comboBoxMulticastMotion2)) return;
            _bModified = true;
        }

        private void TransferData(object sender, EventArgs e)
        {
            if (_suppressEvents && (sender == comboBoxMulticastMotion1 || sender == comboBoxMulticastMotion2)) return;
            if (!_bModified) return;

            // An invalid boot delay is reported by CheckMulticastBootDelay and the text is reset
            // to the stored value before UpdateTimingSettings reads it, so the bad text never
            // reaches the data.
            if (txtBootDelayMulticast.Visible && !CheckMulticastBootDelay())
            {
                txtBootDelayMulticast.Text = Convert.ToString(_controllerData.MulticastBootDelay);
            }

            // The data is updated before it is saved and the client is notified, so the save and
            // the notification both see the new values.
            UpdateTimingSettings();

            string projectName, configName;
            _mdiView.GetProjectConfig(out projectName, out configName);

            _hwmdiClient.SaveControllerData(projectName, configName);
            _hwmdiClient.ChangedControllerData(_controllerData);
            _hwmdiClient.WaitForAsyncHandle();

            // Cleared only after the save and notification, so a nested call during
            // UpdateTimingSettings would still see the page as modified; _suppressEvents is what
            // blocks that path.
            _bModified = false;

            UpdateWarningPanel();
            // With && binding tighter than ||, this holds for a cycle time change or for the null
            // sender used by InitTimingSettings; other controls do not refresh the tree node error
            // state.
            if (sender is ComboBox && sender as ComboBox == comboBoxCyclicTime || sender == null)
            {
                _hwmdiClient.HWMClient.SetTreeNodeErrorState(projectName, configName);
            }
        }

        /// <summary>
        /// Valid only when the text parses as an integer and ValueRange(0, 5000) reports it in
        /// range; each failure shows its own error box and returns false.
        /// </summary>
        private bool CheckMulticastBootDelay()
        {
            bool bIsValid = true;
            int iMulticastBootDelay;
            if (int.TryParse(txtBootDelayMulticast.Text, out iMulticastBootDelay))
            {
                ValueRange mcBootDelayRange = new ValueRange(0, 5000);
                if (!mcBootDelayRange.IsInRange(iMulticastBootDelay))
                {
                    bIsValid = false;
                    MessageBox.Show(string.Format(global::FenvoDor.Properties.Resources.ErrorValueOutOfRange, mcBootDelayRange.Min, mcBootDelayRange.Max), global::FenvoDor.Properties.Resources.MessageTypeError);
                }
            }
            else
            {
                bIsValid = false;
                MessageBox.Show(global::FenvoDor.Properties.Resources.ErrorInvalidValue, global::FenvoDor.Properties.Resources.MessageTypeError);
            }

            return bIsValid;
        }

        /// <summary>
        /// The check is posted with BeginInvoke, so it runs on the UI thread after the current
        /// handler returns and reads the configuration already saved; without a window handle no
        /// check is done. Any exception inside leaves the button and panel as they were.
        /// </summary>
        private void UpdateWarningPanel()
        {
            Action action = () =>
            {
                try
                {
                    string strPrjName, strConfigName;
                    _mdiView.GetProjectConfig(out strPrjName, out strConfigName);

                    HardwareConfiguration hCnfg = _hwmdiClient.HWMClient.GetHardwareConfiguration(strPrjName, strConfigName);
                    EnableDisableDownloadButton(hCnfg);
                }
                catch (Exception) { }
            };

            if (IsHandleCreated)
            {
                BeginInvoke(action);
            }
        }

        private void ButtonDownloadClick(object sender, EventArgs e)
        {
            // Disabled during the modal dialog so a second click cannot start another one; finally
            // re-enables it even when the dialog throws.
            buttonDownload.Enabled = false;

            try
            {
                string projectName, configName;
                _mdiView.GetProjectConfig(out projectName, out configName);

                _hwmdiClient.HWMClient.ShowCompareAndDownloadDialog(projectName, configName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, _hwmdiClient.HWMClient.AppName);
            }
            finally
            {
                buttonDownload.Enabled = true;
            }
        }

        /// <summary>
        /// Each stored value not present in its list, or otherwise out of shape, is replaced by a
        /// fallback and flags the page modified, so the corrected data is saved once at the end.
        /// </summary>
        private void InitTimingSettings()
        {
            string cycleTime = Convert.ToString(_controllerData.CycleTime / 1000.0, CultureInfo.InvariantCulture);
            // Matched by exact string: a stored 500 becomes "0.5", and any value not formatted the
            // same way as a list item falls back to the default.
            if (!comboBoxCyclicTime.Items.Contains(cycleTime))
            {
                cycleTime = _strCycletimeDefault;
                _bModified = true;
            }
            comboBoxCyclicTime.SelectedItem = cycleTime;

            if (!_bIsEtherCAT)
            {
                string strMCNumber = _controllerData.MulticastNumber.ToString(CultureInfo.InvariantCulture);
                if (!comboBoxMulticastNumber.Items.Contains(strMCNumber))
                {
                    strMCNumber = _strMulticastNumberDefault;
                    _bModified = true;
                }
                comboBoxMulticastNumber.SelectedItem = strMCNumber;
                cbSyncTimeMaster.Checked = _controllerData.IsSyncTimeMaster;

                // A negative boot delay is clamped to 0 and counted as a change.
                if (_controllerData.MulticastBootDelay < 0)
                {
                    _controllerData.MulticastBootDelay = 0;
                    _bModified = true;
                }
                txtBootDelayMulticast.Text = Convert.ToString(_controllerData.MulticastBootDelay);

                // Called before the motion values are loaded because it decides which motion combo
                // boxes are enabled, and that decides below whether a value is loaded or reset to
                // -1.
                UpdateMulticastFields();

                if (comboBoxMulticastMotion1.Enabled)
                {
                    string strMC1 = _controllerData.MulticastMotion1.ToString(CultureInfo.InvariantCulture);
                    if (!comboBoxMulticastMotion1.Items.Contains(strMC1))
                    {
                        strMC1 = "1";
                        _bModified = true;
                    }
                    comboBoxMulticastMotion1.SelectedItem = strMC1;
                }
                else if (_controllerData.MulticastMotion1 != -1)
                {
                    _controllerData.MulticastMotion1 = -1;
                    _bModified = true;
                }

                if (comboBoxMulticastMotion2.Enabled)
                {
                    string strMC2 = _controllerData.MulticastMotion2.ToString(CultureInfo.InvariantCulture);
                    if (!comboBoxMulticastMotion2.Items.Contains(strMC2))
                    {
                        strMC2 = "2";
                        _bModified = true;
                    }
                    comboBoxMulticastMotion2.SelectedItem = strMC2;
                }
                else if (_controllerData.MulticastMotion2 != -1)
                {
                    _controllerData.MulticastMotion2 = -1;
                    _bModified = true;
                }
            }
            if (_bModified)
            {
                // The null sender makes TransferData also refresh the tree node error state for
                // this configuration.
                TransferData(null, null);
            }
        }

        /// <summary>
        /// Writes control values into the shared ControllerData; it is public and also called by
        /// TransferData, and does nothing until a cycle time is selected.
        /// </summary>
        public void UpdateTimingSettings()
        {
            if (comboBoxCyclicTime.SelectedItem == null) { return; }

            // Reverses the display formatting: "0.25" becomes 0.25 * 1000 = 250; the cast to int
            // drops any fraction.
            _controllerData.CycleTime = (int)(Convert.ToDouble(comboBoxCyclicTime.SelectedItem, CultureInfo.InvariantCulture) * 1000.0);
            if (!_bIsEtherCAT)
            {
                _controllerData.MulticastNumber = Convert.ToInt32(comboBoxMulticastNumber.SelectedItem);
                _controllerData.MulticastMotion1 = comboBoxMulticastMotion1.Enabled ? Convert.ToInt32(comboBoxMulticastMotion1.SelectedItem) : -1;
                _controllerData.MulticastMotion2 = comboBoxMulticastMotion2.Enabled ? Convert.ToInt32(comboBoxMulticastMotion2.SelectedItem) : -1;
                _controllerData.IsSyncTimeMaster = cbSyncTimeMaster.Checked;

                int iBootDelay;
                // Text that does not parse leaves the stored boot delay unchanged.
                if (int.TryParse(txtBootDelayMulticast.Text, out iBootDelay))
                {
                    _controllerData.MulticastBootDelay = iBootDelay;
                }
            }
            // Re-evaluated after the data is written, so the motion combo boxes follow the current
            // axis count of the hardware configuration.
            UpdateMulticastFields();
            UpdateWarningPanel();
        }

        /// <summary>
        /// With more than 64 MC Ethernet axes both motion boxes are enabled and any unset one is
        /// given the next index after the previous box; otherwise only the first is enabled and the
        /// second is cleared. It returns at once when multicast numbers are not shown, leaving the
        /// states set in InitComboBoxes.
        /// </summary>
        private void UpdateMulticastFields()
        {
            if (!_mcGlobalInfo.MulticastNumberVisible) { return; }

            string projectName, configName;
            _mdiView.GetProjectConfig(out projectName, out configName);

            var hCnfg = _hwmdiClient.HWMClient.GetHardwareConfiguration(projectName, configName);

            // The same threshold of 64 is used by CheckTimingSettings, so enabling the second box
            // and requiring three distinct numbers go together.
            _requiresAdditionalMulticast = HardwareConfigurationUtilities.GetMCEthernetAxesCount(hCnfg) > 64;

            lock (syncObj)
            {
                try
                {
                    // The flag is reset in finally, so an exception while changing the combo boxes
                    // cannot leave change events ignored.
                    _suppressEvents = true;

                    if (_requiresAdditionalMulticast)
                    {
                        comboBoxMulticastMotion1.Enabled = true;
                        comboBoxMulticastMotion2.Enabled = true;

                        if (comboBoxMulticastMotion1.SelectedIndex == -1)
                        {
                            int sel = comboBoxMulticastNumber.SelectedIndex;
                            // Example with 4 items: multicast number at index 3 gives motion 1
                            // index (3 + 1) % 4 = 0, then motion 2 gets index 1, so the three
                            // picks start distinct.
                            comboBoxMulticastMotion1.SelectedIndex = (sel + 1) % comboBoxMulticastNumber.Items.Count;
                        }

                        if (comboBoxMulticastMotion2.SelectedIndex == -1)
                        {
                            int sel = comboBoxMulticastMotion1.SelectedIndex;
                            comboBoxMulticastMotion2.SelectedIndex = (sel + 1) % comboBoxMulticastNumber.Items.Count;
                        }
                    }
                    else
                    {
                        comboBoxMulticastMotion1.Enabled = true;
                        if (comboBoxMulticastMotion1.SelectedIndex == -1 && comboBoxMulticastMotion1.Items.Count > 0)
                        {
                            comboBoxMulticastMotion1.SelectedIndex = 0;
                        }

                        comboBoxMulticastMotion2.Enabled = false;
                        // Clearing the selection makes the disabled second box hold no value;
                        // UpdateTimingSettings writes -1 for it because it is disabled.
                        comboBoxMulticastMotion2.SelectedIndex = -1;
                    }
                }
                finally
                {
                    _suppressEvents = false;
                }
            }
        }

        /// <summary>
        /// Returns the same ControllerData instance the page edits in place, not a copy.
        /// </summary>
        public ControllerData GetAxisGroupData()
        {
            return _controllerData;
        }

        private void EnableDisableDownloadButton(HardwareConfiguration hwConfig)
        {
            // The button is enabled only when both checks pass, and the warning panel is shown
            // exactly when it is disabled.
            bool hWConfigCheckResult = hwConfig.AxesAndAxesGroupsVerified();
            bool timingSettingsResult = CheckTimingSettings(hwConfig);

            bool enableDownloadButton = hWConfigCheckResult && timingSettingsResult;
            buttonDownload.Enabled = enableDownloadButton;
            warningPanel.Visible = !enableDownloadButton;
        }

        /// <summary>
        /// Collects every failed rule into warningDetails and passes only when none failed; label
        /// texts lose a trailing colon before being put into the messages.
        /// </summary>
        private bool CheckTimingSettings(IHardwareConfiguration hwConfig)
        {
            string strErrorDetails = string.Empty;
            if (HardwareConfigurationUtilities.GetMCEthernetAxesCount(hwConfig) > 64)
            {
                // Three numbers collapse in the set when any repeat, for example 1, 2, 2 gives a
                // set of two and so an issue.
                if (new HashSet<int> { Convert.ToInt32(comboBoxMulticastNumber.SelectedItem), Convert.ToInt32(comboBoxMulticastMotion1.SelectedItem), Convert.ToInt32(comboBoxMulticastMotion2.SelectedItem) }.Count < 3)
                {
                    strErrorDetails += string.Format(global::FenvoDor.Properties.Resources.IssueDistinctMulticastNumberRequired1, labelMulticastNumber.Text.TrimEnd(':'), lblMulticastMotion1.Text.TrimEnd(':'), lblMulticastMotion2.Text.TrimEnd(':'));
                }
            }

            // If any axis has type "MC-ReceiverAxis", the multicast number and the first motion
            // number must differ.
            if (hwConfig.GetAxisList().Any(ax => Equals(ax.AxisType, "MC-ReceiverAxis")))
            {
                var master = Convert.ToInt32(comboBoxMulticastNumber.SelectedItem);
                var slave = Convert.ToInt32(comboBoxMulticastMotion1.SelectedItem);
                if (master == slave)
                {
                    strErrorDetails += string.Format(global::FenvoDor.Properties.Resources.IssueDistinctMulticastNumberRequired2, labelMulticastNumber.Text.TrimEnd(':'), lblMulticastMotion1.Text.TrimEnd(':'));
                }
            }

            warningDetails.Text = strErrorDetails;
            return string.IsNullOrEmpty(strErrorDetails);
        }
    }

    /// <summary>
    /// Keeps an ISetupContainer showing the device of the view's current hardware node, refreshing
    /// it when one of the listed node properties changes or the configuration replaces the node.
    /// </summary>
    public class MDIViewHelper
    {
        private readonly HardwareManagerMDIView _mdiView;
        private readonly ISetupContainer _setupContainer;
        private readonly IEnumerable<string> _propertyList;
        private readonly HardwareConfiguration _hwConfig;

        /// <summary>
        /// Not readonly because OnHardwareConfigChanged swaps it when the view returns a different
        /// node.
        /// </summary>
        private HardwareNode _hwNode;

        internal static HardwareConfiguration GetHardwareConfiguration(HardwareManagerMDIClient hwmdiClient, HardwareManagerMDIView mdiView)
        {
            string projectName, configName;
            mdiView.GetProjectConfig(out projectName, out configName);
            return hwmdiClient.HWMClient.GetHardwareConfiguration(projectName, configName);
        }

        private readonly object syncObject = new object();

        public MDIViewHelper(HardwareManagerMDIView mdiView, ISetupContainer setupContainer, IEnumerable<string> propertyList)
        {
            _mdiView = mdiView;
            _setupContainer = setupContainer;
            // The list is copied into a read-only collection, so later changes to the caller's
            // sequence do not change which properties trigger updates.
            _propertyList = propertyList.ToList().AsReadOnly();

            _hwNode = _mdiView.GetHwNode();
            _hwConfig = _mdiView.GetProjectContext().HardwareConfig as HardwareConfiguration;

            // These three subscriptions are removed together in OnSetupContainerDisposed.
            _setupContainer.Disposed += OnSetupContainerDisposed;
            _hwNode.PropertyChanged += OnPropertyChanged;
            _hwConfig.HardwareConfigChanged += OnHardwareConfigChanged;
        }

        private void OnSetupContainerDisposed(object sender, EventArgs e)
        {
            Trace.WriteLine("BnecSetupController disposed " + _hwNode.Name);

            _setupContainer.Disposed -= OnSetupContainerDisposed;
            _hwNode.PropertyChanged -= OnPropertyChanged;
            _hwConfig.HardwareConfigChanged -= OnHardwareConfigChanged;
        }

        /// <summary>
        /// Only a change of node instance matters here: the handler is moved from the old node to
        /// the new one and the container refreshed, all under the lock so concurrent calls cannot
        /// swap the node twice.
        /// </summary>
        private void OnHardwareConfigChanged(object sender, EventArgsHardwareConfigurationChanged eventArgs)
        {
            lock (syncObject)
            {
                var tmpHwNode = _mdiView.GetHwNode();

                if (!ReferenceEquals(_hwNode, tmpHwNode))
                {
                    _hwNode.PropertyChanged -= OnPropertyChanged;
                    _hwNode = tmpHwNode;
                    _hwNode.PropertyChanged += OnPropertyChanged;

                    UpdateSetupContainer();
                }
            }
        }

        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            OnPropertyChanged(args.PropertyName);
        }

        private void OnPropertyChanged(string propertyName)
        {
            // Property changes not in the list are ignored.
            if (_propertyList.Contains(propertyName))
            {
                UpdateSetupContainer();
            }
        }

        private void UpdateSetupContainer()
        {
            var projectContext = _mdiView.GetProjectContext();
            // The device is looked up by the current node's DeviceID in the main controller of the
            // project's hardware configuration.
            var jetDevice = projectContext.HardwareConfig.MainController.FindDeviceByID(_hwNode.DeviceID);

            Action action = () => _setupContainer.SetHardware((IJetModule)jetDevice, projectContext);

            // The update is posted to the container's UI thread, and skipped when the container
            // has no window handle yet.
            if (_setupContainer.IsHandleCreated)
            {
                _setupContainer.BeginInvoke(action);
            }
        }
    }
}
