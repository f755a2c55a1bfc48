/*
 * Shows one external axis's name, comment, type, mode, direction and data source in a borderless
 * form, and writes the user's edits back to the shared AxisData object. The constructor fills the
 * data-source list and loads the controls from AxisData before it attaches any control events, so
 * the initial load does not mark the page as modified. Change events set _bModified. Click,
 * selection and focus-loss events then call TransferData or the data-source handler, which save
 * into AxisData and notify the MDI client. PropertyChanged events from AxisData and from the
 * referenced data-source axis reload the controls on the UI thread. FormIsClosing detaches those
 * event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Workspace;
using FenvoDor.Properties;

namespace FenvoDor.ViewClasses
{
    public class ExternalAxisParametersPage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Names of AxisData properties the page treats as its own; HandlePropertyChanged checks
        /// this set before it reloads on a Name change.
        /// </summary>
        private static readonly HashSet<string> AxisProperties = new HashSet<string>
        {
            nameof(AxisData.Name),
            nameof(AxisData.Comment),
            nameof(AxisData.AxisType),
            nameof(AxisData.Version),
            nameof(AxisData.ObjectNumber),
            nameof(AxisData.Linear),
            nameof(AxisData.Rotatory),
            nameof(AxisData.Normal),
            nameof(AxisData.Modulo),
            nameof(AxisData.Direction),
            nameof(AxisData.ReferencedObjectNumber),
        };

        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private readonly AxisData _axisData;
        /// <summary>
        /// The axis whose object number matches ReferencedObjectNumber. It is kept so that its Name
        /// event can be unsubscribed when it is replaced or when the form closes.
        /// </summary>
        private AxisData _refAxisData;
        /// <summary>
        /// Built from the controller ID and the axis; it supplies DirectionEntries and
        /// DirectionAvailable for the direction combo.
        /// </summary>
        private readonly AxisConfigurationData _axisConfigurationData;
        /// <summary>
        /// May be null; each use in this class checks for null first.
        /// </summary>
        private readonly HardwareConfiguration _hwConfig;
        private readonly HardwareNode _hwNode;

        /// <summary>
        /// Set by change events and cleared after each save; TransferData and the data-source
        /// handler save nothing while it is false.
        /// </summary>
        private bool _bModified;
        /// <summary>
        /// True while RefreshDataSources refills and reselects the combo, so the resulting
        /// SelectedIndexChanged is not saved as a user choice.
        /// </summary>
        private bool _bRefreshDataSourcesInProgress;
        /// <summary>
        /// Suppresses DataModified and TransferData while the code itself writes to controls, for
        /// example when a save resets the name box.
        /// </summary>
        private bool _bIgnoreEvents;

        public ExternalAxisParametersPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient,
            AxisData axisData, string strBusNodeID, HardwareNode hwNode)
        {
            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _hwNode = hwNode;

            _bModified = false;
            _bRefreshDataSourcesInProgress = false;

            // Creates the controls, which must exist before any of the following steps touches
            // them.
            InitializeComponent();

            _axisData = axisData;
            var controllerData = (ControllerData)_hwmdiClient.GetMainControllerData();
            _axisConfigurationData = new AxisConfigurationData(controllerData.ControllerID, axisData);
            _hwConfig = _hwmdiClient.GetHardwareConfiguration();

            // Fills the list before ReloadAxisData so that assigning SelectedItem there can match
            // an existing entry.
            FillDataSources();

            ReloadAxisData();
            comboBoxDataSource.SelectedValueChanged += DataModified;
            // This handler saves only if a change event has already set _bModified.
            comboBoxDataSource.SelectedIndexChanged += ComboBoxDataSourceOnSelectedIndexChanged;
            radioButtonRotatory.CheckedChanged += DataModified;
            radioButtonLinear.CheckedChanged += DataModified;
            comboBoxDirection.SelectedValueChanged += DataModified;
            radioButtonModulo.CheckedChanged += DataModified;
            // Multicast handlers run in subscription order, so this handler updates the direction
            // combo's enabled state before TransferData, subscribed below, saves.
            radioButtonModulo.Click += RadioButtonModuloClick;
            radioButtonNormal.CheckedChanged += DataModified;
            radioButtonNormal.Click += RadioButtonNormalClick;
            // Saves are triggered by clicks, direction selection and comment focus loss. A radio
            // click raises CheckedChanged before Click, so DataModified has already set _bModified
            // when TransferData runs.
            radioButtonRotatory.Click += TransferData;
            radioButtonLinear.Click += TransferData;
            comboBoxDirection.SelectedIndexChanged += TransferData;
            radioButtonModulo.Click += TransferData;
            radioButtonNormal.Click += TransferData;
            textBoxComment.TextChanged += DataModified;
            textBoxComment.LostFocus += TransferData;
            textBoxComment.GotFocus += FormGotFocus;
            textBoxComment.MaxLength = 255;
            // Subscribed last, once the controls are loaded; FormIsClosing removes it.
            _axisData.PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// Must be called on close. Otherwise AxisData and the referenced axis keep references to
        /// this form through their handlers.
        /// </summary>
        public void FormIsClosing()
        {
            _axisData.PropertyChanged -= OnPropertyChanged;
            if (_refAxisData != null)
            {
                _refAxisData.PropertyChanged -= OnDataSourcePropertyChanged;
            }
        }

        /// <summary>
        /// PropertyChanged may be raised on another thread. When the window handle exists and a
        /// marshal is required, the work is queued with BeginInvoke; otherwise it runs inline.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            void Action() { HandlePropertyChanged(args.PropertyName); }
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke((Action)Action);
            }
            else
            {
                Action();
            }
        }

        /// <summary>
        /// A Verified change refreshes the motion setup tree node for this axis, and a Name change
        /// reloads all controls. Other properties are ignored here.
        /// </summary>
        private void HandlePropertyChanged(string propertyName)
        {
            if (Equals(propertyName, nameof(AxisData.Verified)))
            {
                _mdiView.AdjustMotionSetupTreeNode(true, _axisData.Name);
            }
            else if (AxisProperties.Contains(propertyName) && Equals(propertyName, nameof(AxisData.Name)))
            {
                ReloadAxisData();
            }
        }

        /// <summary>
        /// Only the referenced axis's Name matters, because the data-source entries are built from
        /// axis names.
        /// </summary>
        private void OnDataSourcePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (Equals(args.PropertyName, nameof(AxisData.Name)))
            {
                void Action() { HandleDataSourceNameChanged(); }
                if (IsHandleCreated && InvokeRequired)
                {
                    BeginInvoke((Action)Action);
                }
                else
                {
                    Action();
                }
            }
        }

        /// <summary>
        /// Rebuilds the list so that the entry text shows the new name of the referenced axis.
        /// </summary>
        private void HandleDataSourceNameChanged()
        {
            RefreshDataSources();
        }

        public AxisConfigurationData AxisConfigData
        {
            get
            { return _axisConfigurationData; }
        }

        /// <summary>
        /// Asks the client to close an open popup menu when the comment box gets focus. The
        /// null-conditional calls make this a no-op if the client or its HWMClient is missing.
        /// </summary>
        private void FormGotFocus(object sender, EventArgs e)
        {
            _hwmdiClient?.HWMClient?.CloseMFCPopupMenu(true);
        }

        private void DataModified(object sender, EventArgs e)
        {
            if (_bIgnoreEvents)
            {
                return;
            }
            _bModified = true;
        }

        /// <summary>
        /// Validator handed to ChangeNameDialog. It returns null when newName is accepted and an
        /// error text otherwise. A rename refused by CanRename, or an InvalidIdentifierException,
        /// gives NameNotValid; any other exception's message is returned rather than thrown. When
        /// no hardware configuration is found, the name is accepted.
        /// </summary>
        private string CheckAxisName(string newName)
        {
            try
            {
                _mdiView.GetProjectConfig(out string projName, out string pcName);
                var hardwareConfiguration = _hwmdiClient.HWMClient.GetHardwareConfiguration(projName, pcName);
                string oldName = _axisData.Name;
                if (hardwareConfiguration != null && !hardwareConfiguration.CanRename(oldName, newName))
                {
                    return Properties.Resources.NameNotValid;
                }
            }
            catch (InvalidIdentifierException)
            {
                return Properties.Resources.NameNotValid;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return null;
        }

        /// <summary>
        /// Commits the page: it saves the controls into AxisData, notifies the client of the name
        /// and of the changed data, and clears _bModified. It does nothing during a load or save,
        /// or when nothing was modified.
        /// </summary>
        private void TransferData(object sender, EventArgs e)
        {
            if (_bIgnoreEvents)
            {
                return;
            }

            if (!_bModified)
                return;

            SaveAxisData();
            _mdiView.GetProjectConfig(out var strProjName, out var strPCName);
            _hwmdiClient.NotifyAxisNameChanged(strProjName, strPCName, _axisData);
            _hwmdiClient.ChangedAxisData(_axisData, true, false);
            _bModified = false;
        }

        /// <summary>
        /// Raises the guard so that control writes made during the save do not count as user edits.
        /// The finally block clears the guard even if the save throws.
        /// </summary>
        private void SaveAxisData()
        {
            _bIgnoreEvents = true;
            try
            {
                SaveAxisDataX();
            }
            finally
            {
                _bIgnoreEvents = false;
            }
        }

        /// <summary>
        /// A new name is stored only if it passes the identifier check and is unique in the
        /// hardware configuration; otherwise the name box is reset to the stored name. For example,
        /// a name that fails the identifier check is reverted, and only the comment, type, mode and
        /// direction are copied.
        /// </summary>
        private void SaveAxisDataX()
        {
            int value;
            if (Solnolia.Common.IDHelper.IsIdentifier(AxisName, out value, false))
            {
                _mdiView.GetProjectConfig(out var strProjName, out var strPCName);
                var hardwareConfiguration = _hwmdiClient.HWMClient.GetHardwareConfiguration(strProjName, strPCName);
                // Uniqueness is checked for the text in the name box, with the current stored name
                // passed alongside.
                if (hardwareConfiguration != null && hardwareConfiguration.IsAxisOrAxisGroupNameUnique(textBoxName.Text, _axisData.Name))
                {
                    // name is changed
                    if (_axisData.Name != AxisName)
                    {
                        // With the motion API in use and the old name not found among the project
                        // symbols, the user must confirm the rename. Answering No restores the
                        // name box and returns before any field is saved, comment and mode
                        // included.
                        bool bMotionApi = _hwmdiClient.GetMotionAPIUsed();

                        var project = new ProjectConfig(strProjName, strPCName);
                        var symbolTableTree = ServiceProvider.Get<ISymbolService>().ProjectSymbols(project);
                        bool stxFunctionUsed = symbolTableTree.Find.Symbol(_axisData.Name) != null;

                        if (bMotionApi && !stxFunctionUsed)
                        {
                            string format = Properties.Resources.AxisNameChangedSymbolNotFound;
                            string strMsg = string.Format(format, _axisData.Name);

                            if (System.Windows.Forms.MessageBox.Show(this, strMsg, _hwmdiClient.HWMClient.AppName,
                                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
                            {
                                AxisName = _axisData.Name;
                                return;
                            }
                        }
                        // OldName is recorded before Name is overwritten, and the hardware
                        // configuration is told about the node's new name.
                        _axisData.OldName = _axisData.Name;
                        hardwareConfiguration?.NotifyNodeNameChangedExternal(_hwNode.UID, AxisName);
                    }

                    _axisData.Name = AxisName;
                }
                else
                {
                    AxisName = _axisData.Name; // reset name
                }
            }
            else
            {
                AxisName = _axisData.Name; // reset name
            }

            // These fields are copied whenever the method does not return early, whether or not
            // the name was accepted.
            _axisData.Comment = Comment;
            _axisData.Linear = Linear;
            _axisData.Rotatory = Rotatory;
            _axisData.Normal = Normal;
            _axisData.Modulo = Modulo;
            _axisData.Direction = Direction;
        }

        /// <summary>
        /// Runs only after a change event has set _bModified and while no refresh is in progress.
        /// An entry reads "name: encoder text", and the part before the first colon is looked up as
        /// an axis. For example, "X1: …" gives "X1", whose ObjectNumber becomes the reference. The
        /// "-- No Data Source --" entry has no colon and matches no axis, so it gives -1.
        /// </summary>
        private void ComboBoxDataSourceOnSelectedIndexChanged(object sender, EventArgs eventArgs)
        {
            if (!_bModified || _bRefreshDataSourcesInProgress)
            {
                return;
            }

            var value = comboBoxDataSource.SelectedItem.ToString();
            if (_hwConfig != null)
            {
                int index = value.IndexOf(":", StringComparison.Ordinal);
                if (index > -1)
                {
                    value = value.Substring(0, index);
                }

                var axisData = _hwConfig.FindAxis(value);
                if (axisData != null)
                {
                    _axisData.ReferencedObjectNumber = axisData.ObjectNumber;
                }
                else
                {
                    _axisData.ReferencedObjectNumber = -1;
                }
            }

            // The axis stored in ReferencedObjectNumber is saved together with the other controls,
            // then the client is notified.
            SaveAxisData();

            _mdiView.GetProjectConfig(out var strProjName, out var strPCName);
            _hwmdiClient.NotifyAxisNameChanged(strProjName, strPCName, _axisData);
            _hwmdiClient.ChangedAxisData(_axisData, false, false);
            _bModified = false;
        }

        internal AxisData GetAxisData()
        {
            return _axisData;
        }

        #region Control Properties

        /// <summary>
        /// Text of the read-only name box; SaveAxisDataX treats it as the proposed name.
        /// </summary>
        string AxisName
        {
            get			{ return textBoxName.Text; }
            set			{ textBoxName.Text = value; }
        }

        string Comment
        {
            get { return textBoxComment.Text; }
            set { textBoxComment.Text = value; }
        }

        /// <summary>
        /// Write-only. A value of 0 or less hides the ID label and box; a positive value such as 7
        /// shows "7", formatted with the invariant culture.
        /// </summary>
        int AxisID
        {
            set
            {
                if (value > 0)
                {
                    labelAxisID.Visible  = true;
                    textBoxAxisID.Visible = true;
                    textBoxAxisID.Text = value.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    labelAxisID.Visible = false;
                    textBoxAxisID.Visible = false;
                }
            }
        }

        bool Linear
        {
            get { return radioButtonLinear.Checked; }
            set { radioButtonLinear.Checked = value; }
        }

        bool Rotatory
        {
            get { return radioButtonRotatory.Checked; }
            set { radioButtonRotatory.Checked = value; }
        }

        bool Normal
        {
            get { return radioButtonNormal.Checked; }
            set { radioButtonNormal.Checked = value; }
        }

        bool Modulo
        {
            get { return radioButtonModulo.Checked; }
            set { radioButtonModulo.Checked = value; }
        }

        /// <summary>
        /// DirectionEntries hold "key|localized" strings. The getter maps the displayed text back
        /// to its key. With an entry "A|B", selecting "B" returns "A". Text with no matching entry
        /// is returned as it is, and entries without '|' are skipped.
        /// </summary>
        string Direction
        {
            get
            {
                var selectedItem = (string)comboBoxDirection.SelectedItem;
                var direction = selectedItem;

                var localizedDirections = _axisConfigurationData.DirectionEntries;
                if (localizedDirections != null)
                {
                    foreach (string dir in localizedDirections)
                    {
                        var index = dir.IndexOf('|');
                        if (index > -1)
                        {
                            var localizedDir = dir.Substring(index + 1);
                            if (selectedItem == localizedDir)
                            {
                                direction = dir.Substring(0, index);
                                break;
                            }
                        }
                    }
                }

                return direction;
                }
            set
            {
                // Maps a key to its localized text before selecting it. An empty value, or no
                // entries, selects the first item if there is one.
                if (!string.IsNullOrEmpty(value) && _axisConfigurationData.DirectionEntries != null)
                {
                    var localizedDirection = value;
                    foreach (string dir in _axisConfigurationData.DirectionEntries)
                    {
                        var index = dir.IndexOf('|');
                        if (index > -1)
                        {
                            var direction = dir.Substring(0, index);
                            if (value == direction)
                            {
                                localizedDirection = dir.Substring(index + 1);
                                break;
                            }
                        }
                    }
                    comboBoxDirection.SelectedItem = localizedDirection;
                }
                else if (comboBoxDirection.Items.Count > 0)
                {
                    comboBoxDirection.SelectedIndex = 0;
                }

                // Enablement uses the stored Modulo flag of AxisData, not the radio button, so it
                // reflects AxisData at the time of the call.
                comboBoxDirection.Enabled = _axisConfigurationData.DirectionAvailable && _axisData.Modulo;
                labelDirection.Enabled = _axisConfigurationData.DirectionAvailable && _axisData.Modulo;
            }
        }

        #endregion

        /// <summary>
        /// Never blocks closing.
        /// </summary>
        public bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// Acts only if Normal is checked after the click; direction applies only in modulo mode.
        /// </summary>
        private void RadioButtonNormalClick(object sender, EventArgs e)
        {
            if (!Normal)
                return;

            comboBoxDirection.Enabled = false;
            labelDirection.Enabled = false;
        }

        /// <summary>
        /// Enables direction only when the configuration offers it.
        /// </summary>
        private void RadioButtonModuloClick(object sender, EventArgs e)
        {
            if (!Modulo)
                return;

            comboBoxDirection.Enabled = _axisConfigurationData.DirectionAvailable;
            labelDirection.Enabled = _axisConfigurationData.DirectionAvailable;
        }

        /// <summary>
        /// Sets the guard so that the control writes below do not set _bModified or trigger a save;
        /// the finally block always clears it.
        /// </summary>
        private void ReloadAxisData()
        {
            _bIgnoreEvents = true;
            try
            {
                ReloadAxisDataX();
            }
            finally
            {
                _bIgnoreEvents = false;
            }
        }

        /// <summary>
        /// Loads every control from AxisData and moves the rename subscription to the current
        /// referenced axis.
        /// </summary>
        private void ReloadAxisDataX()
        {
            AxisName = _axisData.Name;
            Comment = _axisData.Comment;
            AxisID = _axisData.ObjectNumber;

            if (_refAxisData != null)
            {
                _refAxisData.PropertyChanged -= OnDataSourcePropertyChanged;
            }

            // First is reached only when some data source has the referenced object number.
            if (_hwConfig != null && _hwConfig.GetExternalAxisDataSources().Any(ds => ds.ObjectNo == _axisData.ReferencedObjectNumber))
            {
                _refAxisData = _hwConfig.AxesData.First(axData => axData.ObjectNumber == _axisData.ReferencedObjectNumber);

                // Builds the same text as FillDataSources, so that SelectedItem matches an
                // existing entry.
                var localizedEncoder = string.Format(Properties.Resources.EncoderNumber, 2);
                var selectedDataSource = _refAxisData.Name + ": " + localizedEncoder;
                comboBoxDataSource.SelectedItem = selectedDataSource;
                _refAxisData.PropertyChanged += OnDataSourcePropertyChanged;
            }
            else
            {
                // The placeholder is inserted only once; the Contains check prevents duplicates
                // after repeated reloads.
                if (!comboBoxDataSource.Items.Contains("-- No Data Source --"))
                {
                    comboBoxDataSource.Items.Insert(0, "-- No Data Source --");
                }
                comboBoxDataSource.SelectedItem = "-- No Data Source --";
            }

            Linear = _axisData.Linear;
            Rotatory = _axisData.Rotatory;
            Normal = _axisData.Normal;
            Modulo = _axisData.Modulo;
            // Set last; its setter also decides whether the direction combo is enabled.
            Direction = _axisData.Direction;
        }

        /// <summary>
        /// Rebuilds the list from the external axis data sources. Clear also removes the
        /// placeholder, which ReloadAxisDataX adds back when needed. With no hardware configuration
        /// the list is left unchanged.
        /// </summary>
        public void FillDataSources()
        {
            if (_hwConfig != null)
            {
                var localizedEncoder = string.Format(Properties.Resources.EncoderNumber, 2);
                comboBoxDataSource.Items.Clear();
                foreach (var extAxisDataSource in _hwConfig.GetExternalAxisDataSources())
                {
                    comboBoxDataSource.Items.Add(extAxisDataSource.Name + ": " + localizedEncoder);
                }
            }
        }

        /// <summary>
        /// Refreshes the DataSource area.
        /// </summary>
        public void RefreshDataSources()
        {
            // The flag keeps the selection changes made by the refill and reload from being saved.
            _bRefreshDataSourcesInProgress = true;
            FillDataSources();
            ReloadAxisData();
            _bRefreshDataSourcesInProgress = false;
        }

        /// <summary>
        /// The name box is read-only, so renaming goes through this dialog, which validates with
        /// CheckAxisName. On OK with a different name, the page is marked modified and committed
        /// directly.
        /// </summary>
        private void btnChangeName_Click(object sender, EventArgs e)
        {
            var txtControl = this.textBoxName;
            var ctrlTopLeft = txtControl.PointToScreen(txtControl.Location);
            var axisName = _axisData.Name;

            var dlg = new ChangeNameDialog();
            dlg.Configure(axisName, CheckAxisName);
            dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            var result = dlg.ShowDialog(txtControl);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                if (!Equals(textBoxName.Text, dlg.NewName))
                {
                    textBoxName.Text = dlg.NewName;
                    _bModified       = true;

                    TransferData(sender, e);
                }
            }
        }

        #region Designer

        private IContainer components;
        private MyLabel label1;
        private MyTextBox textBoxName;
        private System.Windows.Forms.Panel groupBox1;
        private System.Windows.Forms.Panel groupBox2;
        private MyRadioButton radioButtonRotatory;
        private MyRadioButton radioButtonLinear;
        private MyComboBox comboBoxDirection;
        private MyLabel labelDirection;
        private MyRadioButton radioButtonModulo;
        private MyRadioButton radioButtonNormal;
        private System.Windows.Forms.Panel groupBoxAxis;
        private MyLabel labelAxisID;
        private MyTextBox textBoxAxisID;
        private MyComboBox comboBoxDataSource;
        private MyLabel labelType;
        private System.Windows.Forms.Label lblExternalAxis;
        private System.Windows.Forms.Label lblMechanicalDesign;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnChangeName;
        private MyTextBox textBoxComment;
        private MyLabel labelComment;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree, with layout and texts taken from the form's resources. The name
        /// and ID boxes are read-only, and the data-source list is sorted.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ExternalAxisParametersPage));
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.radioButtonRotatory = new MyRadioButton();
            this.radioButtonLinear = new MyRadioButton();
            this.groupBox2 = new System.Windows.Forms.Panel();
            this.comboBoxDirection = new MyComboBox();
            this.labelDirection = new MyLabel();
            this.radioButtonModulo = new MyRadioButton();
            this.radioButtonNormal = new MyRadioButton();
            this.groupBoxAxis = new System.Windows.Forms.Panel();
            this.textBoxComment = new MyTextBox();
            this.labelComment = new MyLabel();
            this.btnChangeName = new System.Windows.Forms.Button();
            this.labelAxisID = new MyLabel();
            this.textBoxAxisID = new MyTextBox();
            this.lblExternalAxis = new System.Windows.Forms.Label();
            this.comboBoxDataSource = new MyComboBox();
            this.textBoxName = new MyTextBox();
            this.label1 = new MyLabel();
            this.labelType = new MyLabel();
            this.lblMechanicalDesign = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxAxis.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonRotatory);
            this.groupBox1.Controls.Add(this.radioButtonLinear);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            // 
            // radioButtonRotatory
            // 
            resources.ApplyResources(this.radioButtonRotatory, "radioButtonRotatory");
            this.radioButtonRotatory.Name = "radioButtonRotatory";
            this.radioButtonRotatory.TabStop = true;
            this.radioButtonRotatory.UseVisualStyleBackColor = true;
            // 
            // radioButtonLinear
            // 
            resources.ApplyResources(this.radioButtonLinear, "radioButtonLinear");
            this.radioButtonLinear.Name = "radioButtonLinear";
            this.radioButtonLinear.TabStop = true;
            this.radioButtonLinear.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBoxDirection);
            this.groupBox2.Controls.Add(this.labelDirection);
            this.groupBox2.Controls.Add(this.radioButtonModulo);
            this.groupBox2.Controls.Add(this.radioButtonNormal);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            // 
            // comboBoxDirection
            // 
            this.comboBoxDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDirection.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDirection, "comboBoxDirection");
            this.comboBoxDirection.Name = "comboBoxDirection";
            // 
            // labelDirection
            // 
            resources.ApplyResources(this.labelDirection, "labelDirection");
            this.labelDirection.Name = "labelDirection";
            // 
            // radioButtonModulo
            // 
            resources.ApplyResources(this.radioButtonModulo, "radioButtonModulo");
            this.radioButtonModulo.Name = "radioButtonModulo";
            this.radioButtonModulo.TabStop = true;
            this.radioButtonModulo.UseVisualStyleBackColor = true;
            // 
            // radioButtonNormal
            // 
            resources.ApplyResources(this.radioButtonNormal, "radioButtonNormal");
            this.radioButtonNormal.Name = "radioButtonNormal";
            this.radioButtonNormal.TabStop = true;
            this.radioButtonNormal.UseVisualStyleBackColor = true;
            // 
            // groupBoxAxis
            // 
            this.groupBoxAxis.Controls.Add(this.textBoxComment);
            this.groupBoxAxis.Controls.Add(this.labelComment);
            this.groupBoxAxis.Controls.Add(this.btnChangeName);
            this.groupBoxAxis.Controls.Add(this.labelAxisID);
            this.groupBoxAxis.Controls.Add(this.textBoxAxisID);
            this.groupBoxAxis.Controls.Add(this.lblExternalAxis);
            this.groupBoxAxis.Controls.Add(this.comboBoxDataSource);
            this.groupBoxAxis.Controls.Add(this.textBoxName);
            this.groupBoxAxis.Controls.Add(this.label1);
            this.groupBoxAxis.Controls.Add(this.labelType);
            resources.ApplyResources(this.groupBoxAxis, "groupBoxAxis");
            this.groupBoxAxis.Name = "groupBoxAxis";
            // 
            // textBoxComment
            // 
            resources.ApplyResources(this.textBoxComment, "textBoxComment");
            this.textBoxComment.Name = "textBoxComment";
            // 
            // labelComment
            // 
            resources.ApplyResources(this.labelComment, "labelComment");
            this.labelComment.Name = "labelComment";
            // 
            // btnChangeName
            // 
            resources.ApplyResources(this.btnChangeName, "btnChangeName");
            this.btnChangeName.Name = "btnChangeName";
            this.btnChangeName.UseVisualStyleBackColor = true;
            this.btnChangeName.Click += new EventHandler(this.btnChangeName_Click);
            // 
            // labelAxisID
            // 
            resources.ApplyResources(this.labelAxisID, "labelAxisID");
            this.labelAxisID.Name = "labelAxisID";
            // 
            // textBoxAxisID
            // 
            resources.ApplyResources(this.textBoxAxisID, "textBoxAxisID");
            this.textBoxAxisID.Name = "textBoxAxisID";
            this.textBoxAxisID.ReadOnly = true;
            // 
            // lblExternalAxis
            // 
            this.lblExternalAxis.BackColor = System.Drawing.Color.FromArgb(0, 85, 142);
            resources.ApplyResources(this.lblExternalAxis, "lblExternalAxis");
            this.lblExternalAxis.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblExternalAxis.Name = "lblExternalAxis";
            // 
            // comboBoxDataSource
            // 
            this.comboBoxDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataSource.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDataSource, "comboBoxDataSource");
            this.comboBoxDataSource.Name = "comboBoxDataSource";
            this.comboBoxDataSource.Sorted = true;
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelType
            // 
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.Name = "labelType";
            // 
            // lblMechanicalDesign
            // 
            this.lblMechanicalDesign.BackColor = System.Drawing.Color.FromArgb(0, 85, 142);
            resources.ApplyResources(this.lblMechanicalDesign, "lblMechanicalDesign");
            this.lblMechanicalDesign.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblMechanicalDesign.Name = "lblMechanicalDesign";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblMechanicalDesign);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ExternalAxisParametersPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBoxAxis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExternalAxisParametersPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxAxis.ResumeLayout(false);
            this.groupBoxAxis.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
