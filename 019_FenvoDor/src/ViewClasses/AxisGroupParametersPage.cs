/*
 * Shows and edits one axis group in a borderless form: its name, comment, kinematics or function,
 * object number and member axes. The constructor reads ID ranges and configuration entries from
 * the hardware manager client, fills the combo boxes, adjusts the object number and loads the
 * group into the controls with _bIgnoreEvents set, so loading does not count as an edit. Edits set
 * _bModified and are pushed to the client by TransferData, while grid edits and axis add or remove
 * go through ForceTransferData, which runs whatever the flag says. Changes raised by the data
 * object come in through PropertyChanged and are moved onto the UI thread before the controls are
 * reloaded. The grid has two layouts, chosen by the group's PathControl or TechnologyControl flag:
 * name plus coordinate, or name plus coupling plus actual value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Hardware;
using Solnolia.Common.Workspace;
using Solnolia.Controls;
using Solnolia.Controls.Colors;
using FenvoDor.Properties;

namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// UI for axis group configuration only.
    /// </summary>
    public class AxisGroupParametersPage : Form
    {
        /// <summary>
        /// Background for a rejected name. TransferData and ForceTransferData compare
        /// textBoxName.BackColor with it, so this color also serves as the name's validation state.
        /// </summary>
        private static readonly Color warnColor = JetColors.DisconnectedBackground;
        /// <summary>
        /// One tooltip for the name box. SetNameTextBoxState sets its text together with the
        /// background color, and clears it by passing null.
        /// </summary>
        private readonly ToolTip _toolTip = new ToolTip { AutoPopDelay = 0x7ffff };
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        /// <summary>
        /// The group being edited. The constructor subscribes to its PropertyChanged, and only
        /// FormIsClosing removes that subscription.
        /// </summary>
        private readonly AxisGroupData _axisGroupData;
        /// <summary>
        /// This list and the next are passed unchanged to AddGroupAxesDialog as the axes and groups
        /// the user can choose from.
        /// </summary>
        private readonly List<IAxis> _listAxesData;
        private readonly List<AxisGroupData> _listAxesGroupData;
        /// <summary>
        /// Last entry handled by the function combo handler, compared by reference. The kinematics
        /// and function handlers and the reload each set one of these two fields and null the
        /// other.
        /// </summary>
        private ComboboxEntry _comboboxEntryFunctions;
        private ComboboxEntry _comboboxEntryKinematics;
        /// <summary>
        /// Set by DataModified and BtnChangeNameClick, and cleared at the end of a transfer or
        /// reload. TransferData does nothing while it is false.
        /// </summary>
        private bool _bModified;
        /// <summary>
        /// True only while TransferData is between its checks and its end, so a nested call returns
        /// at once.
        /// </summary>
        private bool _bTransferDataInProgress;
        /// <summary>
        /// These four ID range bounds are filled once from the hardware manager for the current
        /// project configuration. ObjID and InitObjID treat -1 in a minimum as "range not defined".
        /// </summary>
        private readonly int _nTechnoMinID;
        private readonly int _nTechnoMaxID;
        private readonly int _nGeoMinID;
        private readonly int _nGeoMaxID;
        /// <summary>
        /// When true, TransferData waits for the client's asynchronous handle before saving the
        /// object number, then resets the flag.
        /// </summary>
        private bool _bWaitForAsyncHandle;
        /// <summary>
        /// Name box background captured right after InitializeComponent. CheckAxisGroupName
        /// restores it before it validates again.
        /// </summary>
        private readonly Color _oldBackColor;
        /// <summary>
        /// True while ReloadAxisGroupData or SaveAxisGroupData runs, so DataModified and
        /// TransferData ignore the control events those writes raise.
        /// </summary>
        private bool _bIgnoreEvents;
        private IContainer components;

        private MyLabel labelName;
        private MyTextBox textBoxName;
        private Panel groupBoxProperties;
        private MyComboBox comboBoxFunction;
        private MyLabel labelFunction;
        private MyComboBox comboBoxKinematics;
        private MyLabel labelKinematics;
        private DataGridView dataGridViewAxes;
        private MyButton buttonAddRemoveAxes;
        private MyButton buttonRemoveAxis;
        private MyLabel labelGeoID;
        private MyTextBox textBoxObjID;
        private MyLabel labelTechnoID;
        private MyLabel lblControllerSettings;
        private MyLabel labelGroupProperties;
        private MyLabel label2;
        private MyButton btnChangeName;
        private MyLabel labelComment;
        private MyTextBox textBoxComment;

        public AxisGroupParametersPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, AxisGroupData axisGroupData, List<IAxis> listAxesData, List<AxisGroupData> listAxesGroupData)
        {
            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _listAxesData = listAxesData;
            _listAxesGroupData = listAxesGroupData;
            _bModified = false;
            _bTransferDataInProgress = false;
            _bWaitForAsyncHandle = false;

            // Every control used below is created here, so this call must come before any control
            // access, including the back color read on the next line.
            InitializeComponent();

            _oldBackColor = textBoxName.BackColor;

            string strPrjName, strConfigName;
            _mdiView.GetProjectConfig(out strPrjName, out strConfigName);
            // The out arguments fill readonly fields, which C# allows only inside a constructor.
            _hwmdiClient.HWMClient.GetAxisGroupOffsets(strPrjName, strConfigName, out _nTechnoMinID, out _nTechnoMaxID, out _nGeoMinID, out _nGeoMaxID);

            // SystemID comes from Kinematics for a path group and from Function for a technology
            // group. A group with neither flag keeps the default SystemID.
            AxisGroupConfigData = new AxisGroupConfigurationData { AxisGroupType = axisGroupData.AxisGroupType};
            if (axisGroupData.PathControl)
            {
                AxisGroupConfigData.SystemID = axisGroupData.Kinematics;
            }
            else if (axisGroupData.TechnologyControl)
            {
                AxisGroupConfigData.SystemID = axisGroupData.Function;
            }
            _comboboxEntryFunctions = null;
            _comboboxEntryKinematics = null;
            // Fills the entry arrays of AxisGroupConfigData, which SetAxisGroupConfigurationData
            // then copies into the combo boxes.
            _hwmdiClient.GetAxisGroupConfigurationData(AxisGroupConfigData);
            SetAxisGroupConfigurationData();
            // ChangeGridView, ReloadAxisGroupData and InitObjID all read this field, so it must be
            // assigned before them.
            _axisGroupData = axisGroupData;
            // Rewrites ObjectNumber into the range that matches the group's kind before
            // ReloadAxisGroupData displays it.
            InitObjID(_axisGroupData);

            // Runs before the change handlers below are attached and with _bIgnoreEvents set, so
            // the initial combo selection neither rebuilds the grid nor marks the page modified.
            ReloadAxisGroupData();


            // Delegates on one event run in the order they were attached. A new selection
            // therefore rebuilds the grid here before TransferData, attached further down, sees
            // the same event.
            comboBoxKinematics.SelectedIndexChanged += ComboBoxKinematicsSelectedIndexChanged;
            comboBoxFunction.SelectedIndexChanged += ComboBoxFunctionSelectedIndexChanged;


            dataGridViewAxes.EnableHeadersVisualStyles = false;
            // Builds the columns from the combo box's selected index, so it must follow
            // ReloadAxisGroupData, which selects the stored item.
            ChangeGridView();
            dataGridViewAxes.DataError += DataGridViewAxesDataError;
            dataGridViewAxes.CellValueChanged += DataGridViewAxesCellValueChanged;
            // Commits each edit as soon as the cell becomes dirty, so combo and checkbox changes
            // raise CellValueChanged without the user leaving the cell.
            dataGridViewAxes.CurrentCellDirtyStateChanged += DataGridViewAxesCurrentCellDirtyStateChanged;
            dataGridViewAxes.CellLeave += DataGridViewAxesCellLeave;

            //Set options for the dataGridView
            dataGridViewAxes.AllowUserToAddRows = false;
            // Grid rows must stay in the same order and count as _axisGroupData.Axes.
            // GetAxisAt(e.RowIndex) and the index-based removals depend on it, so the user can
            // neither add nor reorder rows.
            dataGridViewAxes.AllowUserToOrderColumns = false;
            dataGridViewAxes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewAxes.AllowUserToResizeRows = false;
            dataGridViewAxes.AllowUserToResizeColumns = false;

            //transfer data when it has changed
            comboBoxFunction.SelectedValueChanged += DataModified;
            // Value changes only mark the page modified. The actual write happens on index change
            // or when the comment loses focus.
            comboBoxKinematics.SelectedValueChanged += DataModified;
            textBoxComment.TextChanged += DataModified;
            //BUG 17261 -> TransferDataThreaded()
            comboBoxFunction.SelectedIndexChanged += TransferData;
            comboBoxKinematics.SelectedIndexChanged += TransferData;
            // The comment is transferred when the box loses focus, not on each keystroke.
            textBoxComment.LostFocus += TransferData;

            //general event handling
            textBoxName.GotFocus += FormGotFocus;
            // Every focusable control closes the client's popup menu and checks the name again
            // when it gets focus.
            textBoxComment.GotFocus += FormGotFocus;
            comboBoxFunction.GotFocus += FormGotFocus;
            comboBoxKinematics.GotFocus += FormGotFocus;
            dataGridViewAxes.GotFocus += FormGotFocus;
            buttonAddRemoveAxes.GotFocus += FormGotFocus;
            buttonRemoveAxis.GotFocus += FormGotFocus;
            textBoxObjID.GotFocus += FormGotFocus;

            // The comment may be at most 255 characters long.
            textBoxComment.MaxLength = 255; //max. length is defined in libconfig.h of original project
            // Subscribed last, after the controls hold the group's data. FormIsClosing removes the
            // subscription.
            _axisGroupData.PropertyChanged += OnPropertyChanged;
        }

        public void FormIsClosing()
        {
            // The owner must call this before dropping the page. Otherwise the data object keeps a
            // reference to the page and keeps sending it change events.
            _axisGroupData.PropertyChanged -= OnPropertyChanged;
        }

        void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The handler captures only the property name. When another thread raises the event
            // after the window handle exists, BeginInvoke queues the handler onto the UI thread.
            // Otherwise it runs inline. ForceTransferData also calls this method directly to
            // report a Verified change.
            Action handler = () => HandlePropertyChanged(args.PropertyName);
            if (this.IsHandleCreated && this.InvokeRequired)
            {
                this.BeginInvoke(handler);
            }
            else
            {
                handler();
            }
        }

        private void HandlePropertyChanged(string propertyName)
        {
            // Verified and AxesCount changes only refresh the group's tree node. Names in
            // AxisGroupProperties reload all controls, and any other name is ignored.
            if (propertyName == nameof(AxisGroupData.Verified))
            {
                _mdiView.AdjustMotionSetupTreeNode(true, _axisGroupData.Name);
            }
            else if (propertyName == nameof(AxisGroupData.AxesCount))
            {
                _mdiView.AdjustMotionSetupTreeNode(true, _axisGroupData.Name);
            }
            else if (AxisGroupProperties.Contains(propertyName))
            {
                ReloadAxisGroupData();
            }
        }

        private void FormGotFocus(object sender, EventArgs e)
        {
            if (_hwmdiClient != null && _hwmdiClient.HWMClient != null)
            {
                // Both null checks must pass before the client's popup menu is closed. The name
                // check below runs either way.
                _hwmdiClient.HWMClient.CloseMFCPopupMenu(true);
            }
            CheckAxisGroupName();
        }

        private void DataGridViewAxesCellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // BUG 17376 invalidates the control, but at that time 
            // the combobox has a new value already and it is redrawn
            // correctly
            if (e.ColumnIndex == 1)
            {
                dataGridViewAxes.Invalidate();
                dataGridViewAxes.Update();
            }
        }

        #region Methods (28) 

        /// <summary>
        /// Gets called when the data of a control on this page has changed.
        /// </summary>
        private void DataModified(object sender, EventArgs e)
        {
            // Events raised while the page loads or saves its own controls must not count as user
            // edits.
            if (_bIgnoreEvents)
            {
                return;
            }

            _bModified = true;
        }

        private void TransferData(object sender, EventArgs e)
        {
            if (_bIgnoreEvents)
            {
                return;
            }

            //BUGs 17313, 17260 stop transfer process when:
            //_bModified==false then data transfer already happened, no new changes made
            //_bTransferDataInProgress is true: don't start another transfer.
            if (!_bModified || _bTransferDataInProgress)
            {
                return;
            }

            //BUG 18869
            if (textBoxName.BackColor == warnColor)
            {
                textBoxName.Text = _axisGroupData.Name;
                _bModified = false;
                return;
            }

            _bTransferDataInProgress = true;

            //issue 14118 - store old name
            string strOldName = _axisGroupData.Name;
            //this writes the data into the hardwaremanager structure
            //and also the data into the communication structure (T_CT_HWM_OBJ_AXES_STRUCT)
            string strPrjName, strConfigName;
            _mdiView.GetProjectConfig(out strPrjName, out strConfigName);
            // Saves the whole configuration, then reports the group with no old name and false.
            // After the object number is saved, the group is reported again with the old name and
            // true.
            _hwmdiClient.SaveAxisGroupData(strPrjName, strConfigName);
            _hwmdiClient.ChangedAxisGroupData(_axisGroupData,null,false);

            if (_bWaitForAsyncHandle)
            {
                _hwmdiClient.WaitForAsyncHandle();
                _bWaitForAsyncHandle = false;
            }
            _hwmdiClient.HWMClient.SaveAxisGroupObjectNumber(_axisGroupData, strPrjName, strConfigName);
            //write back config to indicate changes
            //issue 14118 - still seems to be OK!
            _hwmdiClient.ChangedAxisGroupData(_axisGroupData, strOldName,true);

            // The client may have changed the number during saving, so the displayed ID is
            // refreshed from the data object.
            ObjID = _axisGroupData.ObjectNumber;

            // The flags are cleared only after every client call has returned.
            _bModified = false;
            _bTransferDataInProgress = false;
        }

        /// <summary>
        /// Similar to TransferData(object sender, EventArgs e) except that it is executed regardless
        /// of the value of the modified flag. This method transfers data from the UI controls
        /// into the Hardware Configuration.
        /// </summary>
        private void ForceTransferData()
        {
            // Verified is captured so a change made by the client during saving can be reported
            // afterwards.
            var oldValue = _axisGroupData.Verified;

            //BUG 18869
            if (textBoxName.BackColor == warnColor)
            {
                textBoxName.Text = _axisGroupData.Name;
            }

            //issue 14118 - store old name
            string strOldName = _axisGroupData.Name;
            //this writes the data into the hardwaremanager structure
            //and also the data into the communication structure (T_CT_HWM_OBJ_AXES_STRUCT)
            string strPrjName, strConfigName;
            _mdiView.GetProjectConfig(out strPrjName, out strConfigName);
            _hwmdiClient.SaveAxisGroupData(strPrjName, strConfigName);
            // Differs from TransferData: this first change report passes true, and the wait for
            // the asynchronous handle depends on _bModified instead of _bWaitForAsyncHandle.
            _hwmdiClient.ChangedAxisGroupData(_axisGroupData, null, true);

            if (_bModified)
            {
                _hwmdiClient.WaitForAsyncHandle();
            }

            _hwmdiClient.HWMClient.SaveAxisGroupObjectNumber(_axisGroupData, strPrjName, strConfigName);
            //write back config to indicate changes
            _hwmdiClient.ChangedAxisGroupData(_axisGroupData, strOldName, true);

            ObjID = _axisGroupData.ObjectNumber;
            _bModified = false;

            // The Verified change is sent through OnPropertyChanged, so the tree node refresh
            // takes the same UI-thread path as events from the data object.
            if (oldValue != _axisGroupData.Verified)
            {
                OnPropertyChanged(this, new PropertyChangedEventArgs(nameof(AxisGroupData.Verified)));
            }
        }

        internal void LeaveCurrentControl()
        {
            // Moving focus forward (tab stops only, nested controls, wrapping) raises LostFocus on
            // the comment box, which runs TransferData. Nothing happens when there are no unsaved
            // changes.
            if (_bModified)
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// check if the name that was typed is correct
        /// </summary>
        private string CheckAxisGroupName(string newName)
        {
            // Validator handed to ChangeNameDialog. It returns null when the name is acceptable or
            // no hardware configuration is found, and otherwise a message to show.
            try
            {
                HardwareConfiguration hwConfig = GetHardwareCofiguration();
                string oldName = _axisGroupData.Name;
                if (hwConfig != null && !hwConfig.CanRename(oldName, newName))
                {
                    return Resources.NameNotValid;
                }
            }
            //BUG 17447 -> 18869: properly check for exceptions
            catch (InvalidIdentifierException)
            {
                // An invalid identifier gets the generic message. Any other exception's own
                // message is returned instead.
                return Resources.NameNotValid;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return null;
        }

        /// <summary>
        /// check if the name that was typed is correct
        /// </summary>
        private void CheckAxisGroupName()
        {
            //BUG 18378 old bground when clicking into the texbox
            SetNameTextBoxState(_oldBackColor, null);

            // The warning state is cleared first, so a name that has become valid loses its color.
            // Only a failed CanRename or an exception sets it again.
            try
            {
                HardwareConfiguration hwConfig = GetHardwareCofiguration();
                string oldName = _axisGroupData.Name;
                string newName = textBoxName.Text;
                // A missing hardware configuration skips the check, so the name keeps the normal
                // background.
                if (hwConfig != null && !hwConfig.CanRename(oldName, newName))
                {
                    //BUG 18869 better label
                    SetNameTextBoxState(warnColor, Resources.NameNotValid);
                }
            }
            //BUG 17447 -> 18869: properly check for exceptions
            catch (InvalidIdentifierException)
            {
                SetNameTextBoxState(warnColor, Resources.NameNotValid);
            }
            catch (Exception ex)
            {
                SetNameTextBoxState(warnColor, ex.Message);
            }
        }

        private void SetNameTextBoxState(Color color, string tooltip)
        {
            //BUGs 17317, 17313 _bModified gets set to true by BackColor change
            bool bModified = _bModified;
            _bModified = false;
            textBoxName.BackColor = color;
            _toolTip.SetToolTip(textBoxName, tooltip);
            _bModified = bModified;
        }

        private HardwareConfiguration GetHardwareCofiguration()
        {
            string strPrjName, strConfigName;
            _mdiView.GetProjectConfig(out strPrjName, out strConfigName);
            // Can return null. Every caller then skips its name check.
            return _hwmdiClient.HWMClient.GetHardwareConfiguration(strPrjName, strConfigName);
        }

        private void DataGridViewAxesCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Only a dirty current cell is committed, and the commit raises CellValueChanged.
            if (dataGridViewAxes.IsCurrentCellDirty)
            {
                dataGridViewAxes.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void DataGridViewAxesCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The row index also selects the axis in the data object. This works only while grid
            // rows and Axes keep the same order.
            DataGridViewCell theCell = dataGridViewAxes.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (theCell != null)
            {
                string value = theCell.Value.ToString();
                if (_axisGroupData.GetAxisAt(e.RowIndex) is AxisCompound axis)
                {
                    // Path layout: column 0 is the name and column 1 the coordinate. The
                    // technology branch has name, coupling, and actual value in column 2.
                    if (_axisGroupData.PathControl)
                    {
                        switch (e.ColumnIndex)
                        {
                            case 0: //axis name
                                axis.Name = value;
                                break;
                            case 1: //coordinate
                                // Cells show only the entry text, so the ID is looked up again
                                // from that text. When no entry has that text, the coordinate is
                                // left unchanged.
                                string valuestr = ComboboxHelper.GetIDFromEntry(AxisGroupConfigData.PathAxisEntries, value);
                                if (valuestr != null)
                                {
                                    // IDs are kept as strings in the entries and parsed here.
                                    axis.Coordinate = Convert.ToInt32(valuestr);
                                }
                                break;
                        }
                    }
                    else if (_axisGroupData.TechnologyControl)
                    {
                        switch (e.ColumnIndex)
                        {
                            case 0: //axis name
                                axis.Name = value;
                                break;
                            case 1: //coupling
                                string valuestr = ComboboxHelper.GetIDFromEntry(AxisGroupConfigData.CouplingEntries, value);
                                if (valuestr != null)
                                {
                                    axis.Coupling = Convert.ToInt32(valuestr);
                                    //determine status of the actual value checkbox
                                    if (dataGridViewAxes.Rows[e.RowIndex].Cells[e.ColumnIndex + 1] is DataGridViewCheckBoxCell cell)
                                    {
                                        // A coupling equal to DefaultCouplingID forces the
                                        // actual-value box in the same row to false and locks it.
                                        // Any other coupling unlocks it without changing its
                                        // value.
                                        if (axis.Coupling == _axisGroupData.DefaultCouplingID)
                                        {
                                            // Setting the cell value can start this handler again
                                            // for column 2, which writes ActualValue false and
                                            // runs another forced transfer.
                                            cell.Value = false;
                                            cell.ReadOnly = true;
                                        }
                                        else
                                        {
                                            cell.ReadOnly = false;
                                        }
                                    }
                                }
                                break;
                            case 2:
                                axis.ActualValue = Convert.ToBoolean(value);
                                break;
                        }
                    }
                }

                //redraw so that the changes are available again
                dataGridViewAxes.Invalidate();
            }
            // Runs even when no cell was found. A committed cell is no longer dirty, so the
            // transfer is forced instead of depending on _bModified.
            _axisGroupData.AxesChanged = true;

            //no dirty state, force transfer!
            ForceTransferData();
        }

        private void ComboBoxFunctionSelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxFunction.SelectedItem is ComboboxEntry entry)
            {
                // The last handled entry is compared by reference. Choosing the entry already
                // handled keeps the axes, while any other entry clears them.
                if (!ReferenceEquals(_comboboxEntryFunctions, entry)) //BUG 16944: when index changes
                {
                    // Passes the new entry's units to the advanced node, then rebuilds the grid
                    // for the new function. All axes of the group are removed in the process.
                    _mdiView.SetAdvancedNode(entry.Units); //BUG 16730
                    ClearAndConfigureGridView(); //BUG 16706: configure gridView new!
                    _comboboxEntryFunctions = entry;
                    _comboboxEntryKinematics = null;
                }
            }
        }

        private void ComboBoxKinematicsSelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxKinematics.SelectedItem is ComboboxEntry entry)
            {
                // Same pattern as the function handler: only a different entry object clears the
                // axes and updates the advanced node's units.
                if (!ReferenceEquals(_comboboxEntryKinematics, entry)) //BUG 16944: when index changes
                {
                    _mdiView.SetAdvancedNode(entry.Units); //BUG 16730
                    ClearAndConfigureGridView(); //BUG 16706: configure gridView new!
                    _comboboxEntryKinematics = entry;
                    _comboboxEntryFunctions = null;
                }
            }
        }

        /// <summary>
        /// Clears all the axes from the group and from the GridView.
        /// Configures the GridView according to the selected kinematic or function
        /// </summary>
        private void ClearAndConfigureGridView()
        {
            //BUG 16706: clear datagridView and AxisGroupData!
            dataGridViewAxes.Rows.Clear();
            // Grid rows and data axes are cleared together to keep them in step by index.
            _axisGroupData.Axes.Clear();
            // Writes the new combo selections into Kinematics and Function. The SystemID lines
            // below read those fields, so this call must come first.
            SaveAxisGroupData();

            //BUG 16730 16731: SystemID is the managed UI per AxisGroup, e.g. "geometry1", "technology2"
            // Attention! These are TXT.HWM identifiers (NOT numeric!)
            //Just use the datagridview to get the relevant data
            if (_axisGroupData.PathControl)
            {
                AxisGroupConfigData.SystemID = _axisGroupData.Kinematics;
            }
            else if (_axisGroupData.TechnologyControl)
            {
                AxisGroupConfigData.SystemID = _axisGroupData.Function;
            }
            // Fetches the path axis or coupling entries that belong to the new SystemID.
            _hwmdiClient.GetAxisGroupConfigurationData(AxisGroupConfigData);

            //BUG 16709 set the GridView's combobox entries
            if (_axisGroupData.PathControl)
            {
                // The pattern variable is the column itself. Its Items list is what every combo
                // cell in that column offers. Only the display text is added, and the IDs are
                // recovered later with GetIDFromEntry.
                if (dataGridViewAxes.Columns[1] is DataGridViewComboBoxColumn cell)
                {
                    cell.Items.Clear();
                    if (AxisGroupConfigData.PathAxisEntries != null)
                    {
                        foreach (var pathAxis in AxisGroupConfigData.PathAxisEntries)
                        {
                            ComboboxHelper.DivideItem(pathAxis, out string itemID, out string itemText);
                            cell.Items.Add(itemText);
                        }
                    }
                }
            }
            else if (_axisGroupData.TechnologyControl)
            {
                if (dataGridViewAxes.Columns[1] is DataGridViewComboBoxColumn cell)
                {
                    cell.Items.Clear();
                    if (AxisGroupConfigData.CouplingEntries != null)
                    {
                        foreach (var coupling in AxisGroupConfigData.CouplingEntries)
                        {
                            ComboboxHelper.DivideItem(coupling, out string itemID, out string itemText);
                            cell.Items.Add(itemText);
                        }
                    }
                }
            }
        }

        private void ChangeGridView()
        {
            // Rebuilds the grid from scratch: the columns come from the group's flags, and there
            // is one row for each axis in Axes order.
            dataGridViewAxes.Rows.Clear();
            dataGridViewAxes.Columns.Clear();

            if (_axisGroupData.PathControl)
            {
                // ColumnCount creates the name column. The combo and checkbox columns are appended
                // after it.
                dataGridViewAxes.ColumnCount = 1;
                dataGridViewAxes.RowHeadersVisible = false;
                dataGridViewAxes.MultiSelect = false;

                //set groupbox header
                dataGridViewAxes.Columns[0].Name = Resources.GridViewColAxes;
                //BUG 16732 set ReadOnly attribute of the Axis column
                dataGridViewAxes.Columns[0].ReadOnly = true;

                //BUG 16743 configure new column: path coordinate for path axis
                var pathCoordinateColumn = new DataGridViewComboBoxColumn
                {
                    HeaderText = Resources.GridViewColPathAxis,
                    //Show the column's combobox in XP style too (displayStyle=comboBox, some styles don't show the combo button at all!)
                    FlatStyle = FlatStyle.System
                };

                AxisGroupConfigData.AxisGroupType = _axisGroupData.AxisGroupType;
                if (AxisGroupConfigData.KinematicsEntries != null)
                {
                    // The entry at the combo's selected index is used. This depends on the combo
                    // items having been added in KinematicsEntries order, as
                    // SetAxisGroupConfigurationData does.
                    int nKinematicSel = comboBoxKinematics.SelectedIndex;
                    ComboboxHelper.DivideItem((string)AxisGroupConfigData.KinematicsEntries.GetValue(nKinematicSel), out string itemID, out string itemText, out string unit);
                    // The numeric ID of the selected entry becomes SystemID, and the entries are
                    // fetched again so the path axis list matches the chosen kinematics.
                    AxisGroupConfigData.SystemID = Convert.ToInt32(itemID);
                    _hwmdiClient.GetAxisGroupConfigurationData(AxisGroupConfigData);
                }

                //set combobox entries; set this AFTER setting SystemID (AxisGroupConfigData)
                if (AxisGroupConfigData.PathAxisEntries != null)
                {
                    foreach (var pathAxis in AxisGroupConfigData.PathAxisEntries)
                    {
                        ComboboxHelper.DivideItem(pathAxis, out string itemID, out string itemText);
                        pathCoordinateColumn.Items.Add(itemText);
                    }
                }
                dataGridViewAxes.Columns.Add(pathCoordinateColumn); 

                foreach (var axis in _axisGroupData.Axes)
                {
                    // The coordinate text comes from GetCoordinateStringFromID, which gives null
                    // when no entry has the axis's ID.
                    var row = new object[] { axis.Name, GetCoordinateStringFromID(axis.Coordinate)};
                    dataGridViewAxes.Rows.Add(row);
                }
            }
            else if (_axisGroupData.TechnologyControl)
            {
                dataGridViewAxes.ColumnCount = 1;
                dataGridViewAxes.RowHeadersVisible = false;
                dataGridViewAxes.MultiSelect = false;

                //set groupbox header
                dataGridViewAxes.Columns[0].Name = Resources.GridViewColAxes;
                //BUG 16732 set ReadOnly attribute of the Axis column
                dataGridViewAxes.Columns[0].ReadOnly = true;

                //BUG 16752 configure new Column: axis coupling for technology axis
                var couplingColumn = new DataGridViewComboBoxColumn
                {
                    HeaderText = Resources.GridViewColCoupling,
                    //Show the column's combobox in XP style too (displayStyle=comboBox, some styles don't show the combo button at all!)
                    FlatStyle = FlatStyle.System
                };

                AxisGroupConfigData.AxisGroupType = _axisGroupData.AxisGroupType;
                if (AxisGroupConfigData.FunctionEntries != null)
                {
                    // Same index-based lookup as in the path branch, this time against
                    // FunctionEntries and the function combo.
                    int nFunctionSel = comboBoxFunction.SelectedIndex;
                    ComboboxHelper.DivideItem((string)AxisGroupConfigData.FunctionEntries.GetValue(nFunctionSel), out string itemID, out string itemText, out string unit);
                    AxisGroupConfigData.SystemID = Convert.ToInt32(itemID);
                    _hwmdiClient.GetAxisGroupConfigurationData(AxisGroupConfigData);
                }

                //set combobox entries; set this AFTER setting SystemID (AxisGroupConfigData)
                foreach (var coupling in AxisGroupConfigData.CouplingEntries)
                {
                    ComboboxHelper.DivideItem(coupling, out string itemID, out string itemText);
                    couplingColumn.Items.Add(itemText);
                }
                dataGridViewAxes.Columns.Add(couplingColumn);

                //BUG 16754 DataGridViewColumn[2]
                var actualValueColumn = new DataGridViewCheckBoxColumn
                {
                    HeaderText = Resources.GridViewColActualValue,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells,
                    FlatStyle = FlatStyle.Standard
                };
                dataGridViewAxes.Columns.Add(actualValueColumn);

                //fill the cells
                int rowIdx = 0;
                foreach (var axis in _axisGroupData.Axes)
                {
                    // The actual value is passed as the string form of the boolean.
                    var row = new object[] { axis.Name, GetCouplingStringFromID(axis.Coupling), Convert.ToString(axis.ActualValue) };
                    dataGridViewAxes.Rows.Add(row);

                    //BUG 17261 set the ActualValue cell to read-only and value to false, if coupling=0 (slave)
                    if (dataGridViewAxes.Rows[rowIdx].Cells[2] is DataGridViewCheckBoxCell cell)
                    {
                        // Same rule as in CellValueChanged: rows with the default coupling have
                        // their actual value forced to false and locked.
                        if (axis.Coupling == _axisGroupData.DefaultCouplingID)
                        {
                            cell.Value = false;
                            cell.ReadOnly = true;
                        }
                        else
                        {
                            cell.ReadOnly = false;
                        }
                    }
                    ++rowIdx;
                }
            }
        }

        private void DataGridViewAxesDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError replaces the grid's default error dialog with a message box
            // titled with the application name.
            MessageBox.Show(this, e.Exception.Message, _hwmdiClient.HWMClient.AppName);
        }
        
        /// <summary>
        /// Put all kinematics and functions from PLC/settings file into the combobox
        /// </summary>
        private void SetAxisGroupConfigurationData()
        {
            // Each entry is split into ID, text and unit and wrapped in a ComboboxEntry, in entry
            // order. The constructor calls this once, and a second call would add the items again.
            if (AxisGroupConfigData.KinematicsEntries != null)
            {
                foreach (var kinematic in AxisGroupConfigData.KinematicsEntries)
                {
                    ComboboxHelper.DivideItem(kinematic, out string itemID, out string itemText, out string unit);
                    comboBoxKinematics.Items.Add(new ComboboxEntry(itemID, itemText, unit));
                }
            }

            if (AxisGroupConfigData.FunctionEntries != null)
            {
                foreach (var function in AxisGroupConfigData.FunctionEntries)
                {
                    ComboboxHelper.DivideItem(function, out string itemID, out string itemText, out string unit);
                    comboBoxFunction.Items.Add(new ComboboxEntry(itemID, itemText, unit));
                }
            }
        }

        private string GetCoordinateStringFromID(int nID)
        {
            // Linear search that compares ID strings. For nID 3 an entry with ID "3" matches, but
            // "03" does not. Returns null when nothing matches or there are no entries.
            if (AxisGroupConfigData.PathAxisEntries != null)
            {
                foreach (var pathAxis in AxisGroupConfigData.PathAxisEntries)
                {
                    ComboboxHelper.DivideItem(pathAxis, out string itemID, out string itemText);
                    if (itemID == Convert.ToString(nID))
                    {
                        return itemText;
                    }
                }
            }

            return null;
        }

        private string GetCouplingStringFromID(int nID)
        {
            // Same string comparison of IDs as GetCoordinateStringFromID, over the coupling
            // entries.
            if (AxisGroupConfigData.CouplingEntries != null)
            {
                foreach (var coupling in AxisGroupConfigData.CouplingEntries)
                {
                    ComboboxHelper.DivideItem(coupling, out string itemID, out string itemText);
                    if (itemID == Convert.ToString(nID))
                    {
                        return itemText;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Display the data in the non modified state
        /// i.e. the BackColor of the controls is white again.
        /// </summary>
        private void ReloadAxisGroupData()
        {
            // The finally block clears the flag even when the reload throws, so later user edits
            // are still recorded.
            _bIgnoreEvents = true;
            try
            {
                ReloadAxisGroupDataX();
            }
            finally
            {
                _bIgnoreEvents = false;
            }
        }

        private void ReloadAxisGroupDataX()
        {
            // The name, comment and object number are written first. The ObjID setter shows or
            // hides the ID controls.
            AxisGroupName = _axisGroupData.Name;
            Comment = _axisGroupData.Comment;
            ObjID = _axisGroupData.ObjectNumber;

            // Both combos are selected from the stored IDs, even though only one of them stays
            // visible.
            ComboboxHelper.SelectItemByID(_axisGroupData.Kinematics, comboBoxKinematics);
            ComboboxHelper.SelectItemByID(_axisGroupData.Function, comboBoxFunction);

            if (_axisGroupData.PathControl)
            {
                // The page records the entry it selected, so the index handler's reference check
                // treats that entry as already handled.
                if (comboBoxKinematics.SelectedItem is ComboboxEntry entry)
                {
                    _mdiView.SetAdvancedNode(entry.Units);
                    _comboboxEntryKinematics = entry; //BUG 17976: set _comboboxEntryKinematics
                    _comboboxEntryFunctions = null; //(!!!)
                }

                // The label is formatted only while it still contains '{'. After the first reload
                // the placeholder is gone, so later reloads leave the text alone.
                if (labelGroupProperties.Text.IndexOf('{') > -1) //BUG 16841 {0}:= "path"
                {
                    labelGroupProperties.Text = string.Format(labelGroupProperties.Text, Resources.PathGroup);
                }
                //BUG 17314 (Layout!) hide TechnoFunc controls
                labelFunction.Enabled = false;
                labelFunction.Visible = false;
                comboBoxFunction.Enabled = false;
                comboBoxFunction.Visible = false;
            }
            else if (_axisGroupData.TechnologyControl)
            {
                if (comboBoxFunction.SelectedItem is ComboboxEntry entry)
                {
                    _mdiView.SetAdvancedNode(entry.Units);
                    _comboboxEntryFunctions = entry; //BUG  17976: set comboboxEntry SetFunctions
                    _comboboxEntryKinematics = null; //(!!!)
                }

                if (labelGroupProperties.Text.IndexOf('{') > -1) //BUG 16841 {0}:= "technology"
                {
                    labelGroupProperties.Text = string.Format(labelGroupProperties.Text, Resources.TechnologyGroup);
                }
                //BUG 17314 (Layout!) hide KinematicsType controls
                labelFunction.Location = labelKinematics.Location;
                comboBoxFunction.Location = comboBoxKinematics.Location;
                labelKinematics.Enabled = false;
                labelKinematics.Visible = false;
                comboBoxKinematics.Enabled = false;
                comboBoxKinematics.Visible = false;
            }
            // The controls now match the data, so there are no unsaved changes.
            _bModified = false;
        }

        /// <summary>
        /// Save the data in the Hardware Configuration structure.
        /// </summary>
        internal void SaveAxisGroupData()
        {
            // Same guard as the reload: control writes made while saving must not count as user
            // edits.
            _bIgnoreEvents = true;
            try
            {
                SaveAxisGroupDataX();
            }
            finally
            {
                _bIgnoreEvents = false;
            }
        }

        private void SaveAxisGroupDataX()
        {
            // A new name is applied only if it is an identifier, a hardware configuration exists
            // and the name is unique among axes and groups. Otherwise the text box gets the stored
            // name back.
            if (IDHelper.IsIdentifier(AxisGroupName, out _))
            {
                string strPrjName;
                string strConfigName;
                _mdiView.GetProjectConfig(out strPrjName, out strConfigName);
                HardwareConfiguration hwConfig = _hwmdiClient.HWMClient.GetHardwareConfiguration(strPrjName, strConfigName);
                //BUG 17447 follow-up: check exceptions handling: temlate syntax check is called within IsParamaterName()...

                if (hwConfig != null)
                {
                    //cleanfix - avoid log messages 
                    if (hwConfig.IsAxisOrAxisGroupNameUnique(textBoxName.Text, _axisGroupData.Name))
                    {
                        if (_axisGroupData.Name != AxisGroupName)
                        {
                            //if current controller or motionServices are V9+ show message box if some axes are used in Motion programs
                            //if name of axis group is oroignal name of the axis
                            if (hwConfig.Controller.ControllerType.InterpreterLanguage == InterpreterLanguage.GAPPRO
                                && _hwmdiClient.GetMotionAPIUsed()
                                && ServiceProvider.Get<ISymbolService>().ProjectSymbols(new ProjectConfig(strPrjName, strConfigName)).Find.Symbol(_axisGroupData.Name) == null)
                            {
                                //notify user to insert new name into the GAP program
                                string strMessage = string.Format(Resources.AxisGroupNameChangedSymbolNotFound, _axisGroupData.Name);
                                if (MessageBox.Show(this, strMessage, _hwmdiClient.HWMClient.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                                {
                                    // Declining restores the name and returns at once, so
                                    // kinematics, function and comment are not written by this
                                    // call.
                                    AxisGroupName = _axisGroupData.Name;
                                    return;
                                }
                            }

                            //issue 14118 for Jet-PC: log changes of group axes name
                            if (_axisGroupData.Name != AxisGroupName)
                            {
                                // The previous name is kept in OldName before Name is overwritten.
                                _axisGroupData.OldName = _axisGroupData.Name;
                            }
                        }
                        
                        //BUG 18869: 
                        _axisGroupData.Name = AxisGroupName;


                    }
                    else
                    {
                        AxisGroupName = _axisGroupData.Name;
                    }
                }
                else
                {
                    AxisGroupName = _axisGroupData.Name;
                }
            }
            else
            {
                AxisGroupName = _axisGroupData.Name;
            }

            // The IDs of both combos' selected items are stored, whichever one is visible.
            _axisGroupData.Kinematics = ComboboxHelper.GetIDFromItem(comboBoxKinematics);
            _axisGroupData.Function = ComboboxHelper.GetIDFromItem(comboBoxFunction);
            _axisGroupData.Comment = Comment;
        }

        private string AxisGroupName
        {
            get
            {
                // The name box is read-only, so its text changes only through code, for example
                // BtnChangeNameClick.
                return textBoxName.Text;
            }
            set
            {
                textBoxName.Text = value;
            }
        }

        private string Comment
        {
            get
            {
                return textBoxComment.Text;
            }
            set
            {
                textBoxComment.Text = value;
            }
        }
        
        /// <summary>
        /// Set the current object number
        /// </summary>
        private int ObjID
        {
            set
            {
                // Turns a positive object number into a 1-based position within the group's range.
                // Example: with _nGeoMinID 100, a path group's number 102 is shown as 3. A number
                // of 0 or less, a -1 minimum for the group's kind, or a group with neither flag
                // hides the number and both ID labels.
                if (value > 0)
                {
                    //BUG 16731: show technoID for technologyGroup and geoID for geoGroup
                    if (_axisGroupData.PathControl) 
                    {
                        labelGeoID.Visible = true;
                        labelTechnoID.Visible = false;
                    }
                    else if (_axisGroupData.TechnologyControl)
                    {
                        labelGeoID.Visible = false;
                        labelTechnoID.Visible = true;
                    }

                    //BUG 16731 subtract max id of axes path/techno, from that:
                    //BUG 16862: don't show ID values under 1; not defined (i.e. old .hwm file or './test')
                    bool bvisible = false;
                    var displayedID = value;
                    if (_axisGroupData.PathControl)
                    {
                        if (_nGeoMinID != -1)
                        {
                            displayedID = displayedID - _nGeoMinID + 1;
                            bvisible = true;
                        }
                    }
                    else if (_axisGroupData.TechnologyControl)
                    {
                        if (_nTechnoMinID != -1)
                        {
                            displayedID = displayedID - _nTechnoMinID + 1;
                            bvisible = true;
                        }
                    }

                    if (bvisible)
                    {
                        textBoxObjID.Visible = true;
                        textBoxObjID.Text = displayedID.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        labelGeoID.Visible = false;
                        labelTechnoID.Visible = false;
                        textBoxObjID.Visible = false;
                    }
                }
                //BUG 16862: else: ==0 (not connected), not yet reconnected, ==-1 (not defined)
                //but anyway: hide all controls
                else
                {
                    labelGeoID.Visible = false;
                    labelTechnoID.Visible = false;
                    textBoxObjID.Visible = false;
                }
            }
        }

        private void ButtonAddRemoveAxesClick(object sender, EventArgs e)
        {
            // The dialog returns the complete, ordered list of names the group should contain.
            var dlg = new AddGroupAxesDialog(_hwmdiClient, _axisGroupData,
                                             _listAxesData, _listAxesGroupData)
                          {
                              MotionGroupCascading = MotionGroupCascading
                          };

            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            int nInsertIndex = 0;

            // Each name is placed at position nInsertIndex. An existing row is moved there, a new
            // name gets a new row and a new axis, and the position then advances by one.
            foreach (string strAxis in dlg.ListCompositions)
            {
                int nIndex = 0;
                bool bFound = false;
                //BUG 16734 don't create duplicated/more than 1 axes: check if one already exists first
                foreach (DataGridViewRow aRow in dataGridViewAxes.Rows)
                {
                    // The name cell is compared as text. A match at a different position is copied
                    // to the target index and the old row is removed, and the data axis is moved
                    // to the same index.
                    if (strAxis == aRow.Cells[0].Value.ToString())
                    {
                        //don't move the axes that are on the correct position
                        if (nIndex != nInsertIndex)
                        {
                            if (_axisGroupData.PathControl)
                            {
                                // The copy is inserted before the old row is removed. The old row
                                // is then at index nIndex + 1 because nIndex > nInsertIndex here.
                                var row = new object[] { aRow.Cells[0].Value.ToString(), aRow.Cells[1].Value.ToString() };
                                dataGridViewAxes.Rows.Insert(nInsertIndex, row);
                            }
                            else if (_axisGroupData.TechnologyControl)
                            {
                                var row = new object[] { aRow.Cells[0].Value.ToString(), aRow.Cells[1].Value.ToString(), aRow.Cells[2].Value.ToString() };
                                dataGridViewAxes.Rows.Insert(nInsertIndex, row);
                            }

                            // The old row has moved one place down because of the insert above,
                            // hence nIndex + 1.
                            dataGridViewAxes.Rows.RemoveAt(nIndex + 1);
                            _axisGroupData.MoveAxis(strAxis, nInsertIndex);
                        }
                        bFound = true;
                    }
                    ++nIndex;
                }

                if (!bFound)
                {
                    string itemText = null;
                    AxisCompound axis;
                    
                    if (_axisGroupData.PathControl)
                    {
                        //BUG 16744 allow for coordinate selection
                        if (nInsertIndex < AxisGroupConfigData.PathAxisEntries.Length)
                        {
                            ComboboxHelper.DivideItem((string)AxisGroupConfigData.PathAxisEntries.GetValue(nInsertIndex), out string itemID, out itemText);
                            var row = new object[] { strAxis, itemText};
                            dataGridViewAxes.Rows.Insert(nInsertIndex, row);
                        }
                        else
                        {
                            var row = new object[] { strAxis, "" };
                            dataGridViewAxes.Rows.Insert(nInsertIndex, row);
                        }
                    }
                    else if (_axisGroupData.TechnologyControl)
                    {
                        //BUG 16753 allow for coupling selection
                        string sCurCoupling = string.Empty;
                        if (nInsertIndex < AxisGroupConfigData.CouplingEntries.Length)
                        {
                            //select "slave" if an insert index is greater than 0
                            if (nInsertIndex > 0 && AxisGroupConfigData.CouplingEntries.Length > 1)
                                sCurCoupling = (string)AxisGroupConfigData.CouplingEntries.GetValue(1);
                            else
                                sCurCoupling = (string)AxisGroupConfigData.CouplingEntries.GetValue(nInsertIndex);

                            ComboboxHelper.DivideItem(sCurCoupling, out string itemID, out itemText);
                            var row = new object[] { strAxis, itemText, "false" };
                            dataGridViewAxes.Rows.Insert(nInsertIndex, row);
                        }
                        else
                        {
                            //select "slave" if an insert index is greater than 0
                            if (nInsertIndex > 0 && AxisGroupConfigData.CouplingEntries.Length > 1)
                                sCurCoupling = (string)AxisGroupConfigData.CouplingEntries.GetValue(1);
                            ComboboxHelper.DivideItem(sCurCoupling, out string itemID, out itemText);
                            var row = new object[] { strAxis, itemText, "false" };
                            dataGridViewAxes.Rows.Insert(nInsertIndex, row);
                        }
                    }

                    //BUG 17261 DONT add "master" as a default to not support multi-master-setups
                    axis = _axisGroupData.InsertAxis(nInsertIndex, strAxis);
                    //BUG 17261 to be in sync with the cell.Back, the AxisCompound's ActualValue has to be set/modified too
                    if (axis != null && itemText != null)
                    {
                        if (_axisGroupData.PathControl)
                        {
                            string itemID = ComboboxHelper.GetIDFromEntry(AxisGroupConfigData.PathAxisEntries, itemText);
                            if (itemID != null)
                            {
                                axis.Coordinate = Convert.ToInt32(itemID);
                            }
                        }
                        else if (_axisGroupData.TechnologyControl)
                        {
                            string itemID = ComboboxHelper.GetIDFromEntry(AxisGroupConfigData.CouplingEntries, itemText);
                            if (itemID != null)
                            {
                                axis.Coupling = Convert.ToInt32(itemID);
                                //determine status of the actual value checkbox
                                if (dataGridViewAxes.Rows[nInsertIndex].Cells[2] is DataGridViewCheckBoxCell cell)
                                {
                                    // New rows follow the same default-coupling rule as edited
                                    // ones: a forced false, locked actual value.
                                    if (axis.Coupling == _axisGroupData.DefaultCouplingID)
                                    {
                                        cell.Value = false;
                                        cell.ReadOnly = true;
                                    }
                                    else
                                    {
                                        cell.ReadOnly = false;
                                    }
                                }
                            }
                        }
                    }
                }

                ++nInsertIndex;
            }

            //BUG 16734
            //remove remaining axes in a path axis group
            for (int idx=dataGridViewAxes.Rows.Count-1; idx>=nInsertIndex; --idx)
            {
                _axisGroupData.Axes.RemoveAt(idx);
                dataGridViewAxes.Rows.RemoveAt(idx);
            }

            //no dirty state, force transfer!
            _axisGroupData.AxesChanged = true;
            ForceTransferData();
        }

        private void ButtonRemoveAxisClick(object sender, EventArgs e)
        {
            DataGridViewRow current = dataGridViewAxes.CurrentRow;
            // Nothing happens without a current row holding a name cell.
            if (current == null || current.Cells.Count <= 0)
            {
                return;
            }
            DataGridViewCell nameCell = current.Cells[0];
            if (nameCell == null)
            {
                return;
            }
            // The data axis is matched by the text in the name cell. The loop stops after the
            // first match because Remove changes the collection being enumerated. If no axis
            // matches, the grid row stays as well.
            foreach (AxisCompound axis in _axisGroupData.Axes.Where(axis => axis.Name == (string)nameCell.Value))
            {
                if (dataGridViewAxes.CurrentRow != null)
                {
                    dataGridViewAxes.Rows.RemoveAt(dataGridViewAxes.CurrentRow.Index);
                }
                _axisGroupData.Axes.Remove(axis);
                _axisGroupData.AxesChanged = true;
                ForceTransferData();
                break;
            }

        }

        //BUG 16835 get the AxisGroup's data
        internal AxisGroupData GetAxisGroupData()
        {
            // Returns the same instance the page edits and listens to.
            return _axisGroupData;
        }

        /// <summary>
        /// There are entries in the grid view that represent the axis composition of this axis group.
        /// Such data is coded as object of type DataGridViewRow and stored in the DataGridViewAxes collection.
        /// Another place to store the axis composition of this axis group is in _axisGroupData.Axes.
        /// This other places has to be changed too.
        /// </summary>
        internal void AdjustAxisNamesInAxisGroup(string strOldName, string strNewName)
        {
            //BUG 16741 access the axis name column of the datagridview
            foreach (DataGridViewRow aRow in dataGridViewAxes.Rows.Cast<DataGridViewRow>()
                .Where(aRow => aRow.Cells.Count > 0)
                .Select(aRow => new { aRow, strValue = aRow.Cells[0].Value.ToString() })
                .Where(a => a.strValue == strOldName).Select(a => a.aRow))
            {
                // Setting the cell can raise CellValueChanged, whose handler writes axis.Name for
                // that row and forces a transfer.
                aRow.Cells[0].Value = strNewName;
            }

            // The data axes are renamed directly as well, so the name changes even for axes whose
            // row handler did not run.
            foreach (AxisCompound axis in _axisGroupData.Axes.Where(axis => axis.Name == strOldName))
            {
                axis.Name = strNewName;
            }
        }

        /// <summary>
        /// Copied into AddGroupAxesDialog each time the add or remove dialog opens.
        /// </summary>
        internal bool MotionGroupCascading { get; set; }

        #endregion Methods 

        #region Properties (4) 

        //BUG 16706/16729: add properties
        public AxisGroupConfigurationData AxisGroupConfigData { get; set; }

        #endregion Properties 

        /// <summary>
        /// Determines whether or not the dialog can be closed.
        /// </summary>
        //ClosePreCondition
        internal bool CanClose()
        {
            // The page may close only when the name box matches the stored name, so a name not yet
            // applied keeps it open.
            return AxisGroupName == _axisGroupData.Name;
        }

        /// <summary>
        /// Initializes the Object ID of the object.
        /// </summary>
        private void InitObjID(AxisGroupData axisGroupData)
        {
            // Removes the minimum of whichever range holds the number, then adds the minimum for
            // the group's own kind. Example: technology range 10..19, geo range 20..29, and a path
            // group with number 12 gives 12 - 10 = 2, then 2 + 20 = 22. A number in neither range
            // still gets the minimum added.
            int nObjectID = axisGroupData.ObjectNumber;
            //initialize the object number, if the axes group is geo or technology
            if (nObjectID >= _nTechnoMinID && nObjectID <= _nTechnoMaxID)
            {
                //BUG 16751 correction, hide smallest allowed ID
                nObjectID -= _nTechnoMinID;
            }
            else if ((nObjectID >= _nGeoMinID) && (nObjectID <= _nGeoMaxID))
            {
                nObjectID -= _nGeoMinID;
            }

            if (axisGroupData.PathControl)
            {
                //BUG 16860 correction
                if (_nGeoMinID != -1)
                    nObjectID += _nGeoMinID;
            }
            else if (axisGroupData.TechnologyControl)
            {
                if (_nTechnoMinID != -1)
                    nObjectID += _nTechnoMinID;
            }
            axisGroupData.ObjectNumber = nObjectID;
        }

        private void BtnChangeNameClick(object sender, EventArgs e)
        {
            var ctrl = textBoxName;
            // The dialog starts from the stored name and validates each entry with
            // CheckAxisGroupName(string).
            string oldName = _axisGroupData.Name;

            var dlg = new ChangeNameDialog();
            dlg.Configure(oldName, CheckAxisGroupName);
            dlg.StartPosition = FormStartPosition.CenterParent;

            if (dlg.ShowDialog(ctrl) != DialogResult.OK)
            {
                return;
            }

            // Leaves if the dialog was cancelled or returned the text already in the box.
            if (Equals(textBoxName.Text, dlg.NewName))
            {
                return;
            }

            textBoxName.Text = dlg.NewName;
            // The flag is set by hand because the read-only box raises no DataModified for this
            // change.
            _bModified = true;

            // BeginInvoke queues the transfer, so it runs only after this click handler has
            // returned.
            BeginInvoke(new MethodInvoker(() => TransferData(sender, e)));
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer component container before the base form is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from the form's resources. textBoxName is read-only, so the name can
        /// change only through btnChangeName.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(AxisGroupParametersPage));
            groupBoxProperties = new Panel();
            labelGroupProperties = new MyLabel();
            comboBoxFunction = new MyComboBox();
            labelFunction = new MyLabel();
            comboBoxKinematics = new MyComboBox();
            labelKinematics = new MyLabel();
            dataGridViewAxes = new DataGridView();
            lblControllerSettings = new MyLabel();
            label2 = new MyLabel();
            btnChangeName = new MyButton();
            textBoxObjID = new MyTextBox();
            labelTechnoID = new MyLabel();
            labelGeoID = new MyLabel();
            buttonRemoveAxis = new MyButton();
            buttonAddRemoveAxes = new MyButton();
            textBoxName = new MyTextBox();
            labelName = new MyLabel();
            labelComment = new MyLabel();
            textBoxComment = new MyTextBox();
            groupBoxProperties.SuspendLayout();
            ((ISupportInitialize)dataGridViewAxes).BeginInit();
            SuspendLayout();
            // 
            // groupBoxProperties
            // 
            groupBoxProperties.Controls.Add(labelGroupProperties);
            groupBoxProperties.Controls.Add(comboBoxFunction);
            groupBoxProperties.Controls.Add(labelFunction);
            groupBoxProperties.Controls.Add(comboBoxKinematics);
            groupBoxProperties.Controls.Add(labelKinematics);
            resources.ApplyResources(groupBoxProperties, "groupBoxProperties");
            groupBoxProperties.Name = "groupBoxProperties";
            // 
            // labelGroupProperties
            // 
            labelGroupProperties.BackColor = Color.FromArgb(0, 85, 142);
            resources.ApplyResources(labelGroupProperties, "labelGroupProperties");
            labelGroupProperties.ForeColor = SystemColors.ControlLight;
            labelGroupProperties.Name = "labelGroupProperties";
            // 
            // comboBoxFunction
            // 
            comboBoxFunction.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxFunction.FormattingEnabled = true;
            resources.ApplyResources(comboBoxFunction, "comboBoxFunction");
            comboBoxFunction.Name = "comboBoxFunction";
            // 
            // labelFunction
            // 
            resources.ApplyResources(labelFunction, "labelFunction");
            labelFunction.Name = "labelFunction";
            // 
            // comboBoxKinematics
            // 
            comboBoxKinematics.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxKinematics.FormattingEnabled = true;
            resources.ApplyResources(comboBoxKinematics, "comboBoxKinematics");
            comboBoxKinematics.Name = "comboBoxKinematics";
            // 
            // labelKinematics
            // 
            resources.ApplyResources(labelKinematics, "labelKinematics");
            labelKinematics.Name = "labelKinematics";
            // 
            // dataGridViewAxes
            // 
            dataGridViewAxes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(dataGridViewAxes, "dataGridViewAxes");
            dataGridViewAxes.Name = "dataGridViewAxes";
            // 
            // lblControllerSettings
            // 
            lblControllerSettings.BackColor = Color.FromArgb(0, 85, 142);
            resources.ApplyResources(lblControllerSettings, "lblControllerSettings");
            lblControllerSettings.ForeColor = SystemColors.ControlLight;
            lblControllerSettings.Name = "lblControllerSettings";
            // 
            // label2
            // 
            label2.BackColor = Color.FromArgb(0, 85, 142);
            resources.ApplyResources(label2, "label2");
            label2.ForeColor = SystemColors.ControlLight;
            label2.Name = "label2";
            // 
            // btnChangeName
            // 
            resources.ApplyResources(btnChangeName, "btnChangeName");
            btnChangeName.Name = "btnChangeName";
            btnChangeName.UseVisualStyleBackColor = true;
            btnChangeName.Click += BtnChangeNameClick;
            // 
            // textBoxObjID
            // 
            resources.ApplyResources(textBoxObjID, "textBoxObjID");
            textBoxObjID.Name = "textBoxObjID";
            textBoxObjID.ReadOnly = true;
            // 
            // labelTechnoID
            // 
            resources.ApplyResources(labelTechnoID, "labelTechnoID");
            labelTechnoID.Name = "labelTechnoID";
            // 
            // labelGeoID
            // 
            resources.ApplyResources(labelGeoID, "labelGeoID");
            labelGeoID.Name = "labelGeoID";
            // 
            // buttonRemoveAxis
            // 
            resources.ApplyResources(buttonRemoveAxis, "buttonRemoveAxis");
            buttonRemoveAxis.Name = "buttonRemoveAxis";
            buttonRemoveAxis.UseVisualStyleBackColor = true;
            buttonRemoveAxis.Click += ButtonRemoveAxisClick;
            // 
            // buttonAddRemoveAxes
            // 
            resources.ApplyResources(buttonAddRemoveAxes, "buttonAddRemoveAxes");
            buttonAddRemoveAxes.Name = "buttonAddRemoveAxes";
            buttonAddRemoveAxes.UseVisualStyleBackColor = true;
            buttonAddRemoveAxes.Click += ButtonAddRemoveAxesClick;
            // 
            // textBoxName
            // 
            resources.ApplyResources(textBoxName, "textBoxName");
            textBoxName.Name = "textBoxName";
            textBoxName.ReadOnly = true;
            // 
            // labelName
            // 
            resources.ApplyResources(labelName, "labelName");
            labelName.Name = "labelName";
            // 
            // labelComment
            // 
            resources.ApplyResources(labelComment, "labelComment");
            labelComment.Name = "labelComment";
            // 
            // textBoxComment
            // 
            resources.ApplyResources(textBoxComment, "textBoxComment");
            textBoxComment.Name = "textBoxComment";
            // 
            // AxisGroupParametersPage
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            ControlBox = false;
            Controls.Add(textBoxComment);
            Controls.Add(labelComment);
            Controls.Add(btnChangeName);
            Controls.Add(label2);
            Controls.Add(lblControllerSettings);
            Controls.Add(textBoxObjID);
            Controls.Add(labelTechnoID);
            Controls.Add(labelGeoID);
            Controls.Add(buttonRemoveAxis);
            Controls.Add(buttonAddRemoveAxes);
            Controls.Add(dataGridViewAxes);
            Controls.Add(groupBoxProperties);
            Controls.Add(textBoxName);
            Controls.Add(labelName);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AxisGroupParametersPage";
            ShowIcon = false;
            ShowInTaskbar = false;
            groupBoxProperties.ResumeLayout(false);
            groupBoxProperties.PerformLayout();
            ((ISupportInitialize)dataGridViewAxes).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Property names that make HandlePropertyChanged reload every control. Verified and
        /// AxesCount are handled separately, and all other names are ignored.
        /// </summary>
        private static readonly HashSet<string> AxisGroupProperties = new HashSet<string>
        {
            nameof(AxisGroupData.Name),
            nameof(AxisGroupData.Comment),
            nameof(AxisGroupData.ObjectNumber),
            nameof(AxisGroupData.AxisGroupType),
            nameof(AxisGroupData.Kinematics),
            nameof(AxisGroupData.Function),
            nameof(AxisGroupData.PathControl),
            nameof(AxisGroupData.TechnologyControl),
        };
    }
}
