/*
 * Shows and edits the measurement units (position, speed, acceleration, jerk, and the two
 * "specified in" choices) of either a single axis or an axis group through six drop-down lists.
 * The constructor first fills each list from configuration data, then selects the current unit
 * IDs, and only afterwards attaches the event handlers, so the initial setup never counts as a
 * user edit. A text change marks the page as modified; the next index change then writes the
 * selected IDs back into the data object and reports it to the client. Three flags control when
 * that write-back may happen.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoDor.ViewClasses
{
    public class AdvancedAxisParametersPage : Form
    {
        #region Attribute
        private readonly HardwareManagerMDIView _mdiView;
        /// <summary>
        /// Receives change notifications and group saves; also used to close popup menus when a
        /// list gains focus.
        /// </summary>
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private readonly AxisData _axisData;
        private readonly AxisConfigurationData _axisConfigurationData;
        /// <summary>
        /// Not readonly because RefreshAxisData replaces it with the object the view currently
        /// returns.
        /// </summary>
        private AxisGroupData _axisGroupData;
        private readonly AxisGroupConfigurationData _axisGroupConfigurationData;
        /// <summary>
        /// Set by any list's TextChanged and cleared after a transfer or after SetAxisData, so a
        /// programmatic reselection alone never triggers a transfer.
        /// </summary>
        private bool _bModified;
        /// <summary>
        /// Switched from outside through SetCanUpdate; while false, TransferData does nothing.
        /// </summary>
        private bool _bCanUpdate;
        /// <summary>
        /// True only while RefreshDataSource reloads the lists, so the index changes that the
        /// reload causes are not sent back to the client.
        /// </summary>
        private bool _bRefreshDataSourcesInProgress;

        private IContainer components;
        private Panel groupBoxUnits;
        private MyComboBox comboBoxPosition;
        private MyLabel labelAccelerationSpecifiedIn;
        private MyLabel labelSpeedSpecifiedIn;
        private MyLabel labelJerk;
        private MyLabel labelAcceleration;
        private MyLabel labelSpeed;
        private MyLabel labelPosition;
        private MyComboBox comboBoxAccelerationSpecifiedIn;
        private MyComboBox comboBoxSpeedSpecifiedIn;
        private MyComboBox comboBoxJerk;
        private MyComboBox comboBoxAcceleration;
        private MyComboBox comboBoxSpeed;
        private Label label1;
        #endregion

        #region Constructor / Destructor

        public AdvancedAxisParametersPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, AxisData axisData, AxisConfigurationData axisConfigData,AxisGroupData axisGroupData, AxisGroupConfigurationData axisGroupConfigData)
        {
            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _axisData = axisData;
            _axisConfigurationData = axisConfigData;
            _axisGroupData = axisGroupData;
            _axisGroupConfigurationData = axisGroupConfigData;
            _bModified = false;
            _bCanUpdate = true;
            _bRefreshDataSourcesInProgress = false;

            InitializeComponent();

            // Lists must be filled before SetAxisData, because selecting by ID can only find
            // entries that already exist.
            SetAxisConfigurationData();
            SetAxisData();

            // These two handlers are attached before TransferData on the same event, and delegates
            // run in subscription order, so the "specified in" text is updated before the data is
            // transferred.
            comboBoxSpeed.SelectedIndexChanged += ComboBoxSpeedSelectedIndexChanged;
            comboBoxAcceleration.SelectedIndexChanged += ComboBoxAccelerationSelectedIndexChanged;
            comboBoxPosition.TextChanged += DataModified;
            comboBoxSpeed.TextChanged += DataModified;
            comboBoxAcceleration.TextChanged += DataModified;
            comboBoxJerk.TextChanged += DataModified;
            comboBoxSpeedSpecifiedIn.TextChanged += DataModified;
            comboBoxAccelerationSpecifiedIn.TextChanged += DataModified;

            comboBoxPosition.SelectedIndexChanged += TransferData;
            comboBoxSpeed.SelectedIndexChanged += TransferData;
            comboBoxAcceleration.SelectedIndexChanged += TransferData;
            comboBoxJerk.SelectedIndexChanged += TransferData;
            comboBoxSpeedSpecifiedIn.SelectedIndexChanged += TransferData;
            comboBoxAccelerationSpecifiedIn.SelectedIndexChanged += TransferData;

            comboBoxPosition.GotFocus += FormGotFocus;
            comboBoxAccelerationSpecifiedIn.GotFocus += FormGotFocus;
            comboBoxSpeedSpecifiedIn.GotFocus += FormGotFocus;
            comboBoxJerk.GotFocus += FormGotFocus;
            comboBoxAcceleration.GotFocus += FormGotFocus;
            comboBoxSpeed.GotFocus += FormGotFocus;
        }
        #endregion

        #region Event Handler

        /// <summary>
        /// Runs when any of the six lists gains focus; the null checks let the page work without a
        /// client or its inner client.
        /// </summary>
        private void FormGotFocus(object sender, EventArgs e)
        {
            // close all open MFC popup menus
            if (_hwmdiClient != null && _hwmdiClient.HWMClient != null)
            {
                _hwmdiClient.HWMClient.CloseMFCPopupMenu(true);
            }
        }

        private void DataModified(object sender, EventArgs e)
        {
            _bModified = true;
        }
        
        /// <summary>
        /// Commits the selected units only after a text change has marked the page modified, and
        /// only when updates are allowed and no reload is running.
        /// </summary>
        private void TransferData(object sender, EventArgs e)
        {
            if (!_bModified || !_bCanUpdate || _bRefreshDataSourcesInProgress)
                return;

            string projectName;
            string configName;
            // The project and configuration names are used only by the group branch, to save the
            // group data.
            _mdiView.GetProjectConfig(out projectName, out configName);

            // If both an axis and a group object were given, the single axis takes precedence
            // here, while SetAxisData and RefreshAxisData prefer the group.
            if (_axisData != null)
            {
                RefreshAxisData();
                // Passes the same object that RefreshAxisData just filled from the lists.
                _hwmdiClient.ChangedAxisData(_axisData, true, false);   // will send to config manager too 
            }
            else if (_axisGroupData != null)
            {
                // RefreshAxisData swaps _axisGroupData for the view's current group object before
                // filling it, so the save and the notification work on that object.
                RefreshAxisData();
                // save data into the project file
                _hwmdiClient.SaveAxisGroupData(projectName, configName);
                _hwmdiClient.ChangedAxisGroupData(_axisGroupData, null, true); 
            }
            // Cleared only on this path; an early return leaves the flag set, so a later index
            // change can still transfer.
            _bModified = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds the item lists of all six drop-downs; the group configuration, when present,
        /// supplies every list, otherwise the axis configuration does.
        /// </summary>
        public void SetAxisConfigurationData()
        {
            string id, text;
            string[] achUnitPositionEntries = null;
            string[] achUnitSpeedEntries = null;
            string[] achUnitAccelerationEntries = null;
            string[] achUnitJerkEntries = null;
            string[] achUnitSpeedSpecifiedInEntries = null;
            string[] achUnitAccelerationSpecifiedInEntries = null;

            if (_axisGroupConfigurationData != null)
            {
                achUnitPositionEntries = _axisGroupConfigurationData.UnitPositionEntries;
                achUnitSpeedEntries = _axisGroupConfigurationData.UnitSpeedEntries;
                achUnitAccelerationEntries = _axisGroupConfigurationData.UnitAccelerationEntries;
                achUnitJerkEntries = _axisGroupConfigurationData.UnitJerkEntries;
                achUnitSpeedSpecifiedInEntries = _axisGroupConfigurationData.UnitSpeedSpecifiedInEntries;
                achUnitAccelerationSpecifiedInEntries = _axisGroupConfigurationData.UnitAccelerationSpecifiedInEntries;
            }
            else
            {
                // Linear is checked before Rotatory; if neither is true, the four unit arrays stay
                // null and those lists keep their current items.
                if (_axisData.Linear)
                {
                    achUnitPositionEntries = _axisConfigurationData.UnitPositionEntriesLinear;
                    achUnitSpeedEntries = _axisConfigurationData.UnitSpeedEntriesLinear;
                    achUnitAccelerationEntries = _axisConfigurationData.UnitAccelerationEntriesLinear;
                    achUnitJerkEntries = _axisConfigurationData.UnitJerkEntriesLinear;
                }
                else if (_axisData.Rotatory)
                {
                    achUnitPositionEntries = _axisConfigurationData.UnitPositionEntriesRotating;
                    achUnitSpeedEntries = _axisConfigurationData.UnitSpeedEntriesRotating;
                    achUnitAccelerationEntries = _axisConfigurationData.UnitAccelerationEntriesRotating;
                    achUnitJerkEntries = _axisConfigurationData.UnitJerkEntriesRotating;
                }
                // The two "specified in" lists come from the axis configuration whatever the axis
                // kind is.
                achUnitSpeedSpecifiedInEntries = _axisConfigurationData.UnitSpeedSpecifiedInEntries;
                achUnitAccelerationSpecifiedInEntries = _axisConfigurationData.UnitAccelerationSpecifiedInEntries;
            }

            // A null array leaves a list as it is, while an empty array clears it;
            // BeginUpdate/EndUpdate suppress repainting while items are added.
            if (achUnitPositionEntries != null)
            {
                comboBoxPosition.BeginUpdate();
                comboBoxPosition.Items.Clear();
                foreach (string item in achUnitPositionEntries)
                {
                    // Each raw entry is split into an ID, which is stored back into the data, and
                    // a text, which is shown.
                    ComboboxHelper.DivideItem(item, out id, out text);
                    comboBoxPosition.Items.Add(new ComboboxEntry(id, text));
                }
                comboBoxPosition.EndUpdate();
            }
            if (achUnitSpeedEntries != null)
            {
                comboBoxSpeed.BeginUpdate();
                comboBoxSpeed.Items.Clear();
                foreach (string item in achUnitSpeedEntries)
                {
                    ComboboxHelper.DivideItem(item, out id, out text);
                    comboBoxSpeed.Items.Add(new ComboboxEntry(id, text));
                }
                comboBoxSpeed.EndUpdate();
            }
            if (achUnitAccelerationEntries != null)
            {
                comboBoxAcceleration.BeginUpdate();
                comboBoxAcceleration.Items.Clear();
                foreach (string item in achUnitAccelerationEntries)
                {
                    ComboboxHelper.DivideItem(item, out id, out text);
                    comboBoxAcceleration.Items.Add(new ComboboxEntry(id, text));
                }
                comboBoxAcceleration.EndUpdate();
            }
            if (achUnitJerkEntries != null)
            {
                comboBoxJerk.BeginUpdate();
                comboBoxJerk.Items.Clear();
                foreach (string item in achUnitJerkEntries)
                {
                    ComboboxHelper.DivideItem(item, out id, out text);
                    comboBoxJerk.Items.Add(new ComboboxEntry(id, text));
                }
                comboBoxJerk.EndUpdate();
            }
            if (achUnitSpeedSpecifiedInEntries != null)
            {
                comboBoxSpeedSpecifiedIn.BeginUpdate();
                comboBoxSpeedSpecifiedIn.Items.Clear();
                foreach (string item in achUnitSpeedSpecifiedInEntries)
                {
                    ComboboxHelper.DivideItem(item, out id, out text);
                    comboBoxSpeedSpecifiedIn.Items.Add(new ComboboxEntry(id, text));
                }
                comboBoxSpeedSpecifiedIn.EndUpdate();
            }
            if (achUnitAccelerationSpecifiedInEntries != null)
            {
                comboBoxAccelerationSpecifiedIn.BeginUpdate();
                comboBoxAccelerationSpecifiedIn.Items.Clear();
                foreach (string item in achUnitAccelerationSpecifiedInEntries)
                {
                    ComboboxHelper.DivideItem(item, out id, out text);
                    comboBoxAccelerationSpecifiedIn.Items.Add(new ComboboxEntry(id, text));
                }
                comboBoxAccelerationSpecifiedIn.EndUpdate();
            }
        }
        
        /// <summary>
        /// Selects the stored unit IDs in the already filled lists, using group data if present,
        /// otherwise axis data.
        /// </summary>
        public void SetAxisData()
        {
            if (_axisGroupData != null)
            {
                ComboboxHelper.SelectItemByID(_axisGroupData.UnitPosition, comboBoxPosition);
                ComboboxHelper.SelectItemByID(_axisGroupData.UnitSpeed, comboBoxSpeed);
                ComboboxHelper.SelectItemByID(_axisGroupData.UnitAcceleration, comboBoxAcceleration);
                ComboboxHelper.SelectItemByID(_axisGroupData.UnitJerk, comboBoxJerk);
                ComboboxHelper.SelectItemByID(_axisGroupData.UnitSpeedSpecifiedIn, comboBoxSpeedSpecifiedIn);
                // The same call the speed index handler makes, repeated here so the initial
                // selection gets the same text adjustment as a user change.
                ComboboxHelper.ChangeComboBoxText(comboBoxSpeedSpecifiedIn, comboBoxSpeed);
                ComboboxHelper.SelectItemByID(_axisGroupData.UnitAccelerationSpecifiedIn, comboBoxAccelerationSpecifiedIn);
                ComboboxHelper.ChangeComboBoxText(comboBoxAccelerationSpecifiedIn, comboBoxAcceleration);
            }
            else
            {
                ComboboxHelper.SelectItemByID(_axisData.UnitPosition, comboBoxPosition);
                ComboboxHelper.SelectItemByID(_axisData.UnitSpeed, comboBoxSpeed);
                ComboboxHelper.SelectItemByID(_axisData.UnitAcceleration, comboBoxAcceleration);
                ComboboxHelper.SelectItemByID(_axisData.UnitJerk, comboBoxJerk);
                ComboboxHelper.SelectItemByID(_axisData.UnitSpeedSpecifiedIn, comboBoxSpeedSpecifiedIn);
                ComboboxHelper.ChangeComboBoxText(comboBoxSpeedSpecifiedIn, comboBoxSpeed);
                ComboboxHelper.SelectItemByID(_axisData.UnitAccelerationSpecifiedIn, comboBoxAccelerationSpecifiedIn);
                ComboboxHelper.ChangeComboBoxText(comboBoxAccelerationSpecifiedIn, comboBoxAcceleration);
            }
            // Discards the modified mark that the selections above may have set through
            // TextChanged.
            _bModified = false;
        }

        /// <summary>
        /// Copies the currently selected IDs from the six lists into the group or axis data object.
        /// </summary>
        internal void RefreshAxisData()
        {
            if (_axisGroupData != null)
            {
                // Fetches the group object again from the view; if the view returns something that
                // is not an AxisGroupData, the field becomes null and nothing is written.
                _axisGroupData = _mdiView.GetAxisGroupData() as AxisGroupData;
                if (_axisGroupData != null)
                {
                    _axisGroupData.UnitPosition = ComboboxHelper.GetIDFromItem(comboBoxPosition);
                    _axisGroupData.UnitSpeed = ComboboxHelper.GetIDFromItem(comboBoxSpeed);
                    _axisGroupData.UnitAcceleration = ComboboxHelper.GetIDFromItem(comboBoxAcceleration);
                    _axisGroupData.UnitJerk = ComboboxHelper.GetIDFromItem(comboBoxJerk);
                    _axisGroupData.UnitSpeedSpecifiedIn = ComboboxHelper.GetIDFromItem(comboBoxSpeedSpecifiedIn);
                    _axisGroupData.UnitAccelerationSpecifiedIn = ComboboxHelper.GetIDFromItem(comboBoxAccelerationSpecifiedIn);
                }
            }
            else
            {
                // The single-axis path writes directly into the object passed to the constructor.
                _axisData.UnitPosition = ComboboxHelper.GetIDFromItem(comboBoxPosition);
                _axisData.UnitSpeed = ComboboxHelper.GetIDFromItem(comboBoxSpeed);
                _axisData.UnitAcceleration = ComboboxHelper.GetIDFromItem(comboBoxAcceleration);
                _axisData.UnitJerk = ComboboxHelper.GetIDFromItem(comboBoxJerk);
                _axisData.UnitSpeedSpecifiedIn = ComboboxHelper.GetIDFromItem(comboBoxSpeedSpecifiedIn);
                _axisData.UnitAccelerationSpecifiedIn = ComboboxHelper.GetIDFromItem(comboBoxAccelerationSpecifiedIn);
            }
        }

        /// <summary>
        /// Keeps the "specified in" speed list in step with the selected speed unit whenever the
        /// speed selection changes.
        /// </summary>
        public void ComboBoxSpeedSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboboxHelper.ChangeComboBoxText(comboBoxSpeedSpecifiedIn, comboBoxSpeed);
        }

        /// <summary>
        /// Same pairing for acceleration and its "specified in" list.
        /// </summary>
        public void ComboBoxAccelerationSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboboxHelper.ChangeComboBoxText(comboBoxAccelerationSpecifiedIn, comboBoxAcceleration);
        }

        /// <summary>
        /// Lets the host stop or resume transfers, for example while it changes the data itself.
        /// </summary>
        public void SetCanUpdate(bool bCanUpdate)
        {
            _bCanUpdate = bCanUpdate;
        }

        /// <summary>
        /// Sets new config data and axis data.
        /// Should be used when a new config was done.
        /// </summary>
        public void RefreshDataSource()
        {
            // Returns at once for any AxisType other than this exact string, so other axis types
            // never get their lists reloaded here.
            if (!Equals(_axisData.AxisType, "MC-ShadowAxis"))
                return;
            // Set before the reload so that TransferData ignores the index changes the reload
            // causes; finally resets it even after an exception.
            _bRefreshDataSourcesInProgress = true;
            try
            {
                SetAxisConfigurationData();
                SetAxisData();
                // Writes the reselected IDs back into the data object without notifying the
                // client.
                RefreshAxisData();
            }
            catch (Exception exception)
            {
                // Any failure during the reload is only traced; the page keeps whatever state the
                // failed step left behind.
                Trace.WriteLine(exception.ToString());
            }
            finally
            {
                _bRefreshDataSourcesInProgress = false;
            }
        }
        #endregion

        #region Clean-Up

        /// <summary>
        /// Releases the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds a borderless form with no control box, icon or taskbar entry; every list is a
        /// DropDownList, so its text can only come from its items, and position and captions come
        /// from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AdvancedAxisParametersPage));
            this.groupBoxUnits = new Panel();
            this.label1 = new Label();
            this.comboBoxAccelerationSpecifiedIn = new MyComboBox();
            this.comboBoxSpeedSpecifiedIn = new MyComboBox();
            this.comboBoxJerk = new MyComboBox();
            this.comboBoxAcceleration = new MyComboBox();
            this.comboBoxSpeed = new MyComboBox();
            this.comboBoxPosition = new MyComboBox();
            this.labelAccelerationSpecifiedIn = new MyLabel();
            this.labelSpeedSpecifiedIn = new MyLabel();
            this.labelJerk = new MyLabel();
            this.labelAcceleration = new MyLabel();
            this.labelSpeed = new MyLabel();
            this.labelPosition = new MyLabel();
            this.groupBoxUnits.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxUnits
            // 
            this.groupBoxUnits.Controls.Add(this.label1);
            this.groupBoxUnits.Controls.Add(this.comboBoxAccelerationSpecifiedIn);
            this.groupBoxUnits.Controls.Add(this.comboBoxSpeedSpecifiedIn);
            this.groupBoxUnits.Controls.Add(this.comboBoxJerk);
            this.groupBoxUnits.Controls.Add(this.comboBoxAcceleration);
            this.groupBoxUnits.Controls.Add(this.comboBoxSpeed);
            this.groupBoxUnits.Controls.Add(this.comboBoxPosition);
            this.groupBoxUnits.Controls.Add(this.labelAccelerationSpecifiedIn);
            this.groupBoxUnits.Controls.Add(this.labelSpeedSpecifiedIn);
            this.groupBoxUnits.Controls.Add(this.labelJerk);
            this.groupBoxUnits.Controls.Add(this.labelAcceleration);
            this.groupBoxUnits.Controls.Add(this.labelSpeed);
            this.groupBoxUnits.Controls.Add(this.labelPosition);
            resources.ApplyResources(this.groupBoxUnits, "groupBoxUnits");
            this.groupBoxUnits.Name = "groupBoxUnits";
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(0, 85, 142);
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = SystemColors.ControlLight;
            this.label1.Name = "label1";
            // 
            // comboBoxAccelerationSpecifiedIn
            // 
            this.comboBoxAccelerationSpecifiedIn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAccelerationSpecifiedIn.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxAccelerationSpecifiedIn, "comboBoxAccelerationSpecifiedIn");
            this.comboBoxAccelerationSpecifiedIn.Name = "comboBoxAccelerationSpecifiedIn";
            // 
            // comboBoxSpeedSpecifiedIn
            // 
            this.comboBoxSpeedSpecifiedIn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSpeedSpecifiedIn.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSpeedSpecifiedIn, "comboBoxSpeedSpecifiedIn");
            this.comboBoxSpeedSpecifiedIn.Name = "comboBoxSpeedSpecifiedIn";
            // 
            // comboBoxJerk
            // 
            this.comboBoxJerk.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxJerk.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxJerk, "comboBoxJerk");
            this.comboBoxJerk.Name = "comboBoxJerk";
            // 
            // comboBoxAcceleration
            // 
            this.comboBoxAcceleration.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAcceleration.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxAcceleration, "comboBoxAcceleration");
            this.comboBoxAcceleration.Name = "comboBoxAcceleration";
            // 
            // comboBoxSpeed
            // 
            this.comboBoxSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSpeed.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSpeed, "comboBoxSpeed");
            this.comboBoxSpeed.Name = "comboBoxSpeed";
            // 
            // comboBoxPosition
            // 
            this.comboBoxPosition.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPosition.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPosition, "comboBoxPosition");
            this.comboBoxPosition.Name = "comboBoxPosition";
            // 
            // labelAccelerationSpecifiedIn
            // 
            resources.ApplyResources(this.labelAccelerationSpecifiedIn, "labelAccelerationSpecifiedIn");
            this.labelAccelerationSpecifiedIn.Name = "labelAccelerationSpecifiedIn";
            // 
            // labelSpeedSpecifiedIn
            // 
            resources.ApplyResources(this.labelSpeedSpecifiedIn, "labelSpeedSpecifiedIn");
            this.labelSpeedSpecifiedIn.Name = "labelSpeedSpecifiedIn";
            // 
            // labelJerk
            // 
            resources.ApplyResources(this.labelJerk, "labelJerk");
            this.labelJerk.Name = "labelJerk";
            // 
            // labelAcceleration
            // 
            resources.ApplyResources(this.labelAcceleration, "labelAcceleration");
            this.labelAcceleration.Name = "labelAcceleration";
            // 
            // labelSpeed
            // 
            resources.ApplyResources(this.labelSpeed, "labelSpeed");
            this.labelSpeed.Name = "labelSpeed";
            // 
            // labelPosition
            // 
            resources.ApplyResources(this.labelPosition, "labelPosition");
            this.labelPosition.Name = "labelPosition";
            // 
            // AdvancedAxisParametersPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxUnits);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedAxisParametersPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBoxUnits.ResumeLayout(false);
            this.groupBoxUnits.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
