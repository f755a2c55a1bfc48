/*
 * Shows a module's setup or diagnostic registers in a grid and keeps them in step with a live
 * controller connection. FillSetupRows and SetGroupRow build the grid rows from the module's XML
 * setup data, and each register row is recorded in _listRegisterRows under its grid row index.
 * UpdateVisibleRows copies the on-screen register rows into _listVisibleRows. A background thread
 * started by DisplayRegisters reads those registers over the Jet32 connection and posts each value
 * back to the grid through SetValue with BeginInvoke. Edits, the content dialog, the plus/minus
 * keys and the buttons write values or files, after mapping register numbers through the mask
 * computed by GetControllerRegIOMasks. SetSetupMode and a two-second visibility timer decide when
 * the connection is opened and closed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Connectivity;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Controls;
using Solnolia.Controls.Colors;
using static Solnolia.Jet64DotNet.Jet32;
using FenvoDor.Interfaces;
using FenvoDor.Properties;
using Timer = System.Windows.Forms.Timer;
using IAxis = Solnolia.Common.Hardware.IAxis;

namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// Summary description for ControllerSetupPage.
    /// </summary>
    public class ControllerSetupPage : Form, IComboboxData
    {
        /// <summary>
        /// Host view; supplies the current project and configuration names and receives setup group
        /// tree nodes.
        /// </summary>
        private readonly HardwareManagerMDIView _mdiView;
        /// <summary>
        /// Client wrapper for the host application; most project, hardware tree and XML module
        /// lookups go through its HWMClient.
        /// </summary>
        private readonly HardwareManagerMDIClient _hwmdiClient;
        /// <summary>
        /// Module ID of the page; GetControllerRegIOMasks only enables register mapping when it
        /// starts with 'M' and differs from _strContID.
        /// </summary>
        private readonly string _strModuleID;
        /// <summary>
        /// Grid font captured in ConfigureGridView before any group styling, so
        /// ResetGroupCellStyles can restore it after a bold group header.
        /// </summary>
        private Font _defaultFont;
        #region Controller data

        /// <summary>
        /// Controller connection data; may be null until Connect or GetControllerRegIOMasks fills
        /// it lazily from the node, the axis or the main controller.
        /// </summary>
        private volatile ControllerData _controllerData;

        /// <summary>
        /// Wraps _controllerData in a lock on this page so the UI thread and the update thread see
        /// a whole reference when it is swapped.
        /// </summary>
        private ControllerData ControllerDataProp
        {
            get
            {
                lock (this)
                {
                    return _controllerData;
                }
            }
            set
            {
                lock (this)
                {
                    _controllerData = value;
                }
            }
        }
        #endregion Controller data
        /// <summary>
        /// Controller ID for this page; when empty, the main module data is taken from the parent
        /// node or from the project's main controller.
        /// </summary>
        private readonly string _strContID;
        /// <summary>
        /// Live Jet32 connection; created by Connect and set to null by Disconnect once the link is
        /// closed or already dead.
        /// </summary>
        private ConnectionJet32 _connection;
        /// <summary>
        /// Result of the last Connect; nonzero means connected, and IsConnected tests only this
        /// field. The UI thread and the update thread both write it.
        /// </summary>
        private int _nConnected;
        /// <summary>
        /// Set after each successful Connect; chooses between one batched raw-data read and one
        /// call per register in RunUpdateClient.
        /// </summary>
        private bool _bMultipleCallSupported;
        /// <summary>
        /// Requested setup-mode state from SetSetupMode; the update thread only reconnects while it
        /// is true.
        /// </summary>
        private bool _bSetupMode;
        /// <summary>
        /// Register rows keyed by grid row index; group rows and registers with non-numeric numbers
        /// have no entry, so lookups by row return nothing for them.
        /// </summary>
        private readonly SortedList<int, RegisterRow> _listRegisterRows;
        /// <summary>
        /// Register rows currently displayed; also the lock object shared by the update thread,
        /// UpdateVisibleRows and HideRegistersTask.
        /// </summary>
        private readonly List<RegisterRow> _listVisibleRows;
        /// <summary>
        /// One-second timer whose tick only raises _bUpdateIntervalReached, pacing the reads of the
        /// update thread.
        /// </summary>
        private Timer _updateTimer;
        /// <summary>
        /// Raised by the timer tick and cleared by the update thread after a read pass, so
        /// registers are read at most once per tick.
        /// </summary>
        private bool _bUpdateIntervalReached;
        /// <summary>
        /// Raised by scroll and resize while connected so the next UpdateVisibleRows rebuilds the
        /// visible list.
        /// </summary>
        private bool _bUpdateVisibleRows;
        /// <summary>
        /// XML description of the module; supplies setup data, the module name and whether the
        /// button panel is shown.
        /// </summary>
        private readonly XmlHardwareData _xmlModuleData;
        /// <summary>
        /// Register number mask of the main module, filled by GetControllerRegIOMasks and used by
        /// FillIOMask.
        /// </summary>
        private RegisterIOMask _registerNumberMask;
        /// <summary>
        /// True only when the mask is used to turn a local register number into the number sent to
        /// the controller.
        /// </summary>
        private bool _bUseRegisterNumberMask;
        /// <summary>
        /// Module offset from the main module data, added to the register number computed from the
        /// node position.
        /// </summary>
        private int _nRegisterModuleOffset;
        private HardwareNode _hardwareNode;
        /// <summary>
        /// Bus node ID of the parent node; a value above 0 makes the register tooltip show both the
        /// main controller and the module number.
        /// </summary>
        private int _nBusNodeNumber;
        private int _nEtherCatNodeNumber;
        /// <summary>
        /// Register number derived from the node position; -1 means not yet computed, and every
        /// method that needs mapping calls GetControllerRegIOMasks while it is still -1.
        /// </summary>
        private int _nRegisterNumber;
        private int _nBusCarrierNumber;
        private int _nBusCarrierModuleNumber;
        /// <summary>
        /// Slot number found from the sorted slot base addresses; stays -1 when no slot mask or no
        /// communication test result applies.
        /// </summary>
        private int _nSlotNumber;
        /// <summary>
        /// Page mode; the code compares it to "Setup" and "Diagnostic" to decide which groups,
        /// registers and buttons apply.
        /// </summary>
        private readonly string _strMode;
        /// <summary>
        /// Only the first full fill through SetGroupRow adds setup group nodes to the host tree;
        /// later fills leave the tree as is.
        /// </summary>
        private bool _bAddTreeNodes;
        /// <summary>
        /// Offline backup of content cell text keyed by register number, so entered values survive
        /// when SetGroupRow rebuilds the rows.
        /// </summary>
        private readonly Dictionary<uint, string> _dictRegisterValues;
        private readonly ToolTip _toolTip;
        /// <summary>
        /// Row and column under the mouse; SetValue refreshes the tooltip only when it updates
        /// exactly this cell.
        /// </summary>
        private int _nCellRow;
        private int _nCellCol;
        /// <summary>
        /// STX option from the caller; Connect uses STX parameters only when this is true and the
        /// controller also reports STX.
        /// </summary>
        private readonly bool _bSTX;
        /// <summary>
        /// Current update thread; the thread loop exits as soon as this no longer refers to itself,
        /// so a new DisplayRegisters retires the old thread.
        /// </summary>
        private Thread _updateThread;
        private ThreadStart _updateThreadStart;
        /// <summary>
        /// Stop request for the update thread, volatile because the UI thread sets it while the
        /// thread polls it.
        /// </summary>
        private volatile bool _bStopUpdateThread;
        private const string SZ_DLL_IMPORT_NAME = "Jet64Ex2.dll";
        /// <summary>
        /// Delegate to SetValue held for BeginInvoke calls from the update thread and from the
        /// button handlers.
        /// </summary>
        private SetValueDelegate _setValueMethod;
        /// <summary>
        /// Guard against SetSetupMode being re-entered while a mode switch is running.
        /// </summary>
        private bool _bSetSetupModeInProgress;
        /// <summary>
        /// Two-second timer that checks whether the grid is hidden and connects or disconnects
        /// accordingly.
        /// </summary>
        private readonly Timer _isVisibleTimer;
        private bool _bIsSetupVisible;
        /// <summary>
        /// Lock object for _bIsSetupVisible, read by the update thread and written on the UI
        /// thread.
        /// </summary>
        private readonly object _lockSetupVisible;
        /// <summary>
        /// True while the controller's IP address conflicts within the configuration; the grid then
        /// has six columns, the extra red one at index 3.
        /// </summary>
        private bool _bHasIPAddressConflict;
        /// <summary>
        /// Optional axis with an Ethernet address; when set, Connect builds controller data from it
        /// and FillSetupRows prefers OEM setup data.
        /// </summary>
        private readonly IAxis _ethernetAxis;
        /// <summary>
        /// Group path suffix from GetSetupGroupPath, appended to the default file name in
        /// ButtonSaveClick.
        /// </summary>
        private string _setupGroupPath;
        /// <summary>
        /// Setup data actually used for the rows, either the module setup data or its OEM variant.
        /// </summary>
        private SetupData _setupData;
        /// <summary>
        /// When true, the content column is read-only and values are changed through
        /// SetupContentDlg on double-click or Return.
        /// </summary>
        private readonly bool _bChangeContentWithDlg;
        /// <summary>
        /// When true, the plus and minus keys change the current register value by a step.
        /// </summary>
        private readonly bool _bUsePlusMinusToIncDecContent;
        /// <summary>
        /// Main controller of the configuration, used by the register tooltip; set by
        /// GetControllerRegIOMasks.
        /// </summary>
        private IController _mainController;
        /// <summary>
        /// Displayed row range from the last UpdateVisibleRows; starting at -1 makes the first call
        /// report a change.
        /// </summary>
        private int _nOldFirstRow = -1;
        private int _nOldLastRow = -1;

        /// <summary>
        /// Jet32 last-error code named for the gateway service not having started; Connect keeps
        /// retrying while it is returned.
        /// </summary>
        private const uint ErrorGatewayServiceNotStarted = 536875094;
        /// <summary>
        /// Variant type tag equal to VT_ERROR; a batched read slot with this tag is shown as an
        /// error rather than a value.
        /// </summary>
        private const int VariantTypeError = 10;

        private IContainer components;
        private DataGridView dataGridViewSetup;
        private SplitContainer splitContainer1;
        private Button buttonSave;
        private Button buttonLoad;
        private Button buttonDownload;
        private Button buttonSetDefaults;
        private Button buttonGetDefaults;

        /// <summary>
        /// Stores the arguments, sets all derived numbers to -1 or empty, builds the controls and
        /// wires their events; no connection is opened here.
        /// </summary>
        public ControllerSetupPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareNode hwNode, string strModuleID, IControllerData cData, string strContID, 
            XmlHardwareData xmlModuleData, string strMode, bool bSTX, IAxis ethernetAxis, bool bChangeContentWithDlg, bool bUsePlusMinusToIncDecContent)
        {
            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _strModuleID = strModuleID;
            // ReSharper disable once MergeCastWithTypeCheck
            ControllerDataProp = cData as ControllerData;
            _strContID = strContID;
            _nConnected = 0;
            _bSetupMode = false;
            _listRegisterRows = new SortedList<int, RegisterRow>();
            _listVisibleRows = new List<RegisterRow>();
            _bUpdateVisibleRows = false;
            _xmlModuleData = xmlModuleData;
            _updateThread = null;
            _updateThreadStart = null;
            _bUpdateIntervalReached = false;
            // -1 means no indirect index register was met; FillSetupGroup sets the real number
            // from setup data.
            IndirectIndex = -1;
            IndirectRegister = -1;
            _bUseRegisterNumberMask = false;
            _nRegisterModuleOffset = 0;
            _hardwareNode = hwNode;
            _nBusNodeNumber = -1;
            _nEtherCatNodeNumber = -1;
            _nRegisterNumber = -1;
            _nBusCarrierNumber = -1;
            _nBusCarrierModuleNumber = -1;
            _nSlotNumber = -1;
            _strMode = strMode;
            _bAddTreeNodes = true;
            _dictRegisterValues = new Dictionary<uint, string>();
            _toolTip = new ToolTip{AutoPopDelay = 32000};
            _nCellRow = -1;
            _nCellCol = -1;
            _bSetSetupModeInProgress = false;
            _lockSetupVisible = new object();
            IsSetupVisible = false;
            _bSTX = bSTX;
            _bHasIPAddressConflict = false;
            _ethernetAxis = ethernetAxis;
            _bChangeContentWithDlg = bChangeContentWithDlg;
            _bUsePlusMinusToIncDecContent = bUsePlusMinusToIncDecContent;
            // The visibility timer is created stopped; SetSetupMode or SetVisibleTimer start it.
            _isVisibleTimer = new Timer();
            _isVisibleTimer.Tick += IsVisibleTimerElapsed;
            _isVisibleTimer.Interval = 2000;
            _setupGroupPath = string.Empty;
            // Controls must exist before ConfigureButtonPanel and ConfigureGridView touch them, so
            // the designer setup runs first.
            InitializeComponent();
            ConfigureButtonPanel();
            ConfigureGridView();
            // Focus on any part of the page closes the host's MFC popup menu through FormGotFocus.
            dataGridViewSetup.GotFocus += FormGotFocus;
            splitContainer1.GotFocus += FormGotFocus;
            buttonSave.GotFocus += FormGotFocus;
            buttonLoad.GotFocus += FormGotFocus;
            buttonDownload.GotFocus += FormGotFocus;
            buttonSetDefaults.GotFocus += FormGotFocus;
            buttonGetDefaults.GotFocus += FormGotFocus;
            splitContainer1.MouseClick += FormGotFocus;
            dataGridViewSetup.CellMouseClick += DataGridViewSetupOnCellMouseClick;
            dataGridViewSetup.CellMouseDoubleClick += DataGridViewSetupOnCellMouseDoubleClick;
            dataGridViewSetup.KeyDown += DataGridViewSetupOnKeyDown;
            // Any property change on the node recomputes the register masks; the handler is
            // removed again in OnDisposed.
            if (_hardwareNode != null)
            {
                _hardwareNode.PropertyChanged += OnHardwareNodePropertyChanged;
            }
            // Unsubscribes from the node when the form is disposed, so the node no longer holds
            // this page through its event.
            Disposed += (sender, args) => OnDisposed();
        }

        /// <summary>
        /// Removes the node event handler added in the constructor or in SetHwNode.
        /// </summary>
        private void OnDisposed()
        {
            if (_hardwareNode != null)
            {
                _hardwareNode.PropertyChanged -= OnHardwareNodePropertyChanged;
            }
        }

        /// <summary>
        /// Moves the event subscription to a new hardware node and recomputes the masks; expects a
        /// node to be set already, as the old one is unsubscribed without a null check.
        /// </summary>
        public void SetHwNode(HardwareNode hwNode)
        {
            lock (this)
            {
                _hardwareNode.PropertyChanged -= OnHardwareNodePropertyChanged;
                _hardwareNode = hwNode;
                _hardwareNode.PropertyChanged += OnHardwareNodePropertyChanged;
            }
            GetControllerRegIOMasks();
        }

        /// <summary>
        /// Any change on the node may alter its position or IDs, so the register mapping is
        /// recomputed in full.
        /// </summary>
        private void OnHardwareNodePropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            GetControllerRegIOMasks();
        }

        /// <summary>
        /// Opens the content dialog only for the content column and only when dialog editing is
        /// enabled.
        /// </summary>
        private void DataGridViewSetupOnCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs dataGridViewCellMouseEventArgs)
        {
            if (dataGridViewCellMouseEventArgs.ColumnIndex == 2 && _bChangeContentWithDlg)
            {
                HandleContentChangeDialog(dataGridViewCellMouseEventArgs.RowIndex, dataGridViewCellMouseEventArgs.ColumnIndex);
            }
        }

        /// <summary>
        /// Handles Return and the plus/minus keys on the content column; does nothing while the
        /// current cell is elsewhere or the page is offline.
        /// </summary>
        private void DataGridViewSetupOnKeyDown(object sender, KeyEventArgs e)
        {
            if (dataGridViewSetup.CurrentCell == null || dataGridViewSetup.CurrentCell.ColumnIndex != 2 || !IsConnected())
            {
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.Return:
                    if (_bChangeContentWithDlg)
                    {
                        e.Handled = true;
                        HandleContentChangeDialog(dataGridViewSetup.CurrentCell.RowIndex, dataGridViewSetup.CurrentCell.ColumnIndex);
                        dataGridViewSetup.Focus();
                    }
                    break;
                case Keys.Add:
                case Keys.Oemplus:
                    if (_bUsePlusMinusToIncDecContent)
                    {
                        // Shift multiplies the step by 10 and Control by 100; with both held, plus
                        // gives 1 × 10 × 100 = 1000.
                        int offset = 1;
                        if (e.Shift)
                        {
                            offset *= 10;
                        }
                        if (e.Control)
                        {
                            offset *= 100;
                        }
                        IncDecContent(dataGridViewSetup.CurrentCell.RowIndex, dataGridViewSetup.CurrentCell.ColumnIndex, offset);
                    }
                    break;
                case Keys.Subtract:
                case Keys.OemMinus:
                    if (_bUsePlusMinusToIncDecContent)
                    {
                        // Same scaling for minus: Control+Shift+Minus gives -1 × 10 × 100 = -1000.
                        int offset = -1;
                        if (e.Shift)
                        {
                            offset *= 10;
                        }
                        if (e.Control)
                        {
                            offset *= 100;
                        }
                        IncDecContent(dataGridViewSetup.CurrentCell.RowIndex, dataGridViewSetup.CurrentCell.ColumnIndex, offset);
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows SetupContentDlg prefilled with the cell's current value and writes the confirmed
        /// value to the controller register. Read-only rows, rows without a register entry and
        /// registers the mask cannot map are skipped.
        /// </summary>
        private void HandleContentChangeDialog(int nRow, int nCol)
        {
            SetupContentDlg setupContentDlg = new SetupContentDlg();
            if (nRow >= dataGridViewSetup.Rows.Count || nCol >= dataGridViewSetup.ColumnCount)
            {
                return;
            }
            RegisterRow registerRow;
            // Group rows have no entry in _listRegisterRows, so they and read-only registers
            // return here.
            if (!_listRegisterRows.TryGetValue(nRow, out registerRow) || registerRow == null || registerRow.ReadOnly)
            {
                return;
            }
            uint nRegister;
            string strDisplay;
            string strType;
            RegisterValues values;
            bool bReadOnly;
            // nRow is overwritten with the row stored in the RegisterRow, which is the grid index
            // the row was added under.
            registerRow.GetRegisterRow(out nRow, out strDisplay, out strType, out nRegister, out values, out bReadOnly);
            // Mapping needs the register number from the node position, which is computed lazily
            // on first use.
            if (_nRegisterNumber == -1)
            {
                GetControllerRegIOMasks();
            }
            // When the mask is in use, the filled mask text equal to the plain number means no
            // mapping applies and nothing is written; otherwise a numeric mask text replaces the
            // register number.
            if (_bUseRegisterNumberMask && _registerNumberMask != null)
            {
                string sRegister = FillIOMask(_nRegisterNumber, nRegister, _nBusCarrierNumber, _nBusCarrierModuleNumber, _nSlotNumber);
                if (sRegister == nRegister.ToString(CultureInfo.InvariantCulture))
                {
                    return;
                }
                uint nNewRegister;
                if (uint.TryParse(sRegister, out nNewRegister))
                {
                    nRegister = nNewRegister;
                }
            }

            string stringContent = string.Empty;
            string stringType = string.Empty;
            string stringRegister = string.Empty;

            object oContent = dataGridViewSetup.Rows[nRow].Cells[2].Value;

            // Float registers go to the dialog as text of the float value; the cell value is
            // converted through double.
            if (strType == "float")
            {
                stringContent = Convert.ToString((float)Convert.ToDouble(oContent));
                stringType = strType;
                stringRegister = Convert.ToString(nRegister);
            }
            else
            {
                // Tracks whether the cell text parses as a number; when it does not, the dialog
                // opens with empty content.
                var bContentIsNotANumber = false;
                if (strDisplay != "string")
                {
                    int iValue = 0;
                    // Non-IP text is parsed as hex after a "0x" prefix and as decimal otherwise;
                    // "0x1F" parses to 31.
                    if (strDisplay != "IP")
                    {
                        string numberString = oContent.ToString();
                        numberString = numberString.ToLower();
                        if (numberString.StartsWith("0x"))
                        {
                            if (!int.TryParse(numberString.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out iValue))
                            {
                                bContentIsNotANumber = true;
                            }
                        }
                        else if (!int.TryParse(numberString, out iValue))
                        {
                            bContentIsNotANumber = true;
                        }
                    }
                    // The dialog type follows the register's value list: "bitcoded", "enum", or
                    // "int" for everything else.
                    if (values != null && values.Type == "bitcoded")
                    {
                        stringType = "bitcoded";
                        stringRegister = Convert.ToString(nRegister);
                        if (!bContentIsNotANumber)
                        {
                            stringContent = Convert.ToString(iValue);
                        }
                    }
                    else if (values != null && values.Type == "enum")
                    {
                        stringType = "enum";
                        stringRegister = Convert.ToString(nRegister);
                        if (!bContentIsNotANumber)
                        {
                            stringContent = Convert.ToString(iValue);
                        }
                    }
                    else
                    {
                        //everything else:
                        stringType = "int";
                        stringRegister = Convert.ToString(nRegister);
                        if (!bContentIsNotANumber)
                        {
                            stringContent = Convert.ToString(iValue);
                        }
                    }
                }
            }
            // The register number goes to the dialog as text along with the value list, so enum
            // and bit choices can be shown.
            setupContentDlg.SetContent(stringContent, stringType, stringRegister, values);
            if (setupContentDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The dialog result is parsed again with the same rules, since the user may have typed
            // hex, decimal or an IP address.
            string strContent = setupContentDlg.GetContent();
            try
            {
                if (strType == "float")
                {
                    // Float writes are skipped while there is no connection object.
                    if (_connection != null)
                    {
                        float fValue = (float)Convert.ToDouble(strContent);
                        Jet32SetFloatRegister(_connection.Jet32Handle, nRegister, fValue);
                    }
                }
                else
                {
                    var bContentIsNotANumber = false;
                    if (strDisplay != "string")
                    {
                        int iValue = 0;
                        if (strDisplay != "IP")
                        {
                            strContent = strContent.ToLower();
                            if (strContent.StartsWith("0x"))
                            {
                                if (!int.TryParse(strContent.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out iValue))
                                {
                                    bContentIsNotANumber = true;
                                }
                            }
                            else if (!int.TryParse(strContent, out iValue))
                            {
                                bContentIsNotANumber = true;
                            }
                        }
                        else
                        {
                            bool bResultIp;
                            // IP text is turned into its numeric form; the unsigned result is cast
                            // to int for the register write.
                            iValue = (int) IPHelper.ParseIPAddress(strContent, true, out bResultIp);
                            if (!bResultIp)
                            {
                                bContentIsNotANumber = true;
                            }
                        }
                        // Only parsed numbers are written; string-display registers fall through
                        // without any write.
                        if (!bContentIsNotANumber)
                        {
                            if (_connection != null)
                            {
                                Jet32SetRegister(_connection.Jet32Handle, nRegister, iValue);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Adds nOffset to the value shown in the content cell and writes the sum to the controller
        /// register. Read-only, bitcoded and enum registers are left unchanged; the key handler
        /// calls this only while connected.
        /// </summary>
        private void IncDecContent(int nRow, int nCol, int nOffset)
        {
            if (nRow >= dataGridViewSetup.Rows.Count || dataGridViewSetup.Rows[nRow].Cells[nCol].Value == null)
            {
                return;
            }

            if (nCol != 2)
            {
                return;
            }

            RegisterRow registerRow;
            if (!_listRegisterRows.TryGetValue(nRow, out registerRow) || registerRow == null || registerRow.ReadOnly)
            {
                return;
            }

            // Bitcoded and enum values are sets of choices, so stepping them by a number is not
            // done.
            if (registerRow.Values != null)
            {
                switch (registerRow.Values.Type)
                {
                    case "bitcoded":
                    case "enum":
                        return;
                }
            }
            uint nRegister;
            string strDisplay;
            string strType;
            RegisterValues values;
            bool bReadOnly;
            registerRow.GetRegisterRow(out nRow, out strDisplay, out strType, out nRegister, out values, out bReadOnly);
            // Same lazy mask computation and register mapping as in HandleContentChangeDialog.
            if (_nRegisterNumber == -1)
            {
                GetControllerRegIOMasks();
            }
            if (_bUseRegisterNumberMask && _registerNumberMask != null)
            {
                string sRegister = FillIOMask(_nRegisterNumber, nRegister, _nBusCarrierNumber, _nBusCarrierModuleNumber, _nSlotNumber);
                if (sRegister == nRegister.ToString(CultureInfo.InvariantCulture))
                {
                    return;
                }
                uint nNewRegister;
                if (uint.TryParse(sRegister, out nNewRegister))
                {
                    nRegister = nNewRegister;
                }
            }
            object oContent = dataGridViewSetup.Rows[nRow].Cells[2].Value;
            try
            {
                if (strType == "float")
                {
                    // The float value is read from the cell, increased by the whole-number step
                    // and written back.
                    float fValue = (float)Convert.ToDouble(oContent);
                    fValue += nOffset;
                    Jet32SetFloatRegister(_connection.Jet32Handle, nRegister, fValue);
                }
                else
                {
                    var bContentIsNotANumber = false;
                    if (strDisplay != "string")
                    {
                        int iValue = 0;
                        // Hex and decimal text are parsed as in the dialog path; "0x10" with a
                        // step of 10 writes 26.
                        if (strDisplay != "IP")
                        {
                            string numberString = oContent.ToString();
                            numberString = numberString.ToLower();
                            if (numberString.StartsWith("0x"))
                            {
                                if (!int.TryParse(numberString.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out iValue))
                                {
                                    bContentIsNotANumber = true;
                                }
                            }
                            else if (!int.TryParse(numberString, out iValue))
                            {
                                bContentIsNotANumber = true;
                            }
                        }
                        else
                        {
                            // IP text is stepped as one number, so adding 1 to the parsed address
                            // changes its last part.
                            bool bResultIp;
                            iValue = (int) IPHelper.ParseIPAddress(oContent.ToString(), true, out bResultIp);
                            if (!bResultIp)
                            {
                                bContentIsNotANumber = true;
                            }
                        }
                        if (!bContentIsNotANumber)
                        {
                            iValue += nOffset;
                            Jet32SetRegister(_connection.Jet32Handle, nRegister, iValue);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Writes the edited content cell value plus nOffset to the register and returns the Jet32
        /// result, or 0 when nothing is written. Only a cell in edit mode is written.
        /// </summary>
        public int SetRegisterValue(int nRow, int nCol, int nOffset)
        {
            int nResult = 0;
            // Out-of-range rows and empty cells end with the default result 0.
            if (nRow >= dataGridViewSetup.Rows.Count || dataGridViewSetup.Rows[nRow].Cells[nCol].Value == null)
            {
                return nResult;
            }
            RegisterRow registerRow;
            if (!_listRegisterRows.TryGetValue(nRow, out registerRow) || registerRow == null)
            {
                return nResult;
            }
            uint nRegister;
            string strDisplay;
            string strType;
            RegisterValues values;
            bool bReadOnly;
            registerRow.GetRegisterRow(out nRow, out strDisplay, out strType, out nRegister, out values, out bReadOnly);
            if (_nRegisterNumber == -1)
            {
                GetControllerRegIOMasks();
            }
            // Same mask mapping as the other write paths; an unmapped register returns 0.
            if (_bUseRegisterNumberMask && _registerNumberMask != null)
            {
                string sRegister = FillIOMask(_nRegisterNumber, nRegister, _nBusCarrierNumber, _nBusCarrierModuleNumber, _nSlotNumber);
                if (sRegister == nRegister.ToString(CultureInfo.InvariantCulture))
                {
                    return nResult;
                }
                uint nNewRegister;
                if (uint.TryParse(sRegister, out nNewRegister))
                {
                    nRegister = nNewRegister;
                }
            }
            DataGridViewRow dataGridViewRow = dataGridViewSetup.Rows[nRow];
            // Only a cell being edited is written, so values set programmatically by SetValue are
            // not sent back.
            if (dataGridViewRow.Cells[2].IsInEditMode)
            {
                object oContent = dataGridViewRow.Cells[2].Value;
                try
                {
                    if (strType == "float")
                    {
                        float fValue = (float) Convert.ToDouble(oContent);
                        fValue += nOffset;
                        nResult = Jet32SetFloatRegister(_connection.Jet32Handle, nRegister, fValue);
                    }
                    else
                    {
                        var bContentIsNotANumber = false;
                        if (strDisplay != "string")
                        {
                            int iValue = 0;
                            // Strings are not written here; non-IP text is parsed as hex or
                            // decimal before the offset is added.
                            if (strDisplay != "IP")
                            {
                                string numberString = oContent.ToString();
                                numberString = numberString.ToLower();
                                if (numberString.StartsWith("0x"))
                                {
                                    if (!int.TryParse(numberString.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out iValue))
                                    {
                                        bContentIsNotANumber = true;
                                    }
                                }
                                else if (!int.TryParse(numberString, out iValue))
                                {
                                    bContentIsNotANumber = true;
                                }
                            }
                            if (!bContentIsNotANumber)
                            {
                                iValue += nOffset;
                                nResult = Jet32SetRegister(_connection.Jet32Handle, nRegister, iValue);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                }
            }
            return nResult;
        }

        /// <summary>
        /// Show or hide the button panel of the setup
        /// </summary>
        private void ConfigureButtonPanel()
        {
            // Collapses and disables the button panel when the module XML does not ask for setup
            // buttons.
            if (!_xmlModuleData.ModuleSetupButtons)
            {
                splitContainer1.Panel1.Enabled = false;
                splitContainer1.Panel1.Visible = false;
                splitContainer1.Panel1MinSize = 0;
                splitContainer1.Panel1Collapsed = true;
            }
        }

        /// <summary>
        /// Column widths measured while AutoSizeColumnsMode is AllCells, reapplied after switching
        /// to None so columns keep their fitted widths but can then change.
        /// </summary>
        private readonly List<int> _listColumnsWidths = new List<int>();

        /// <summary>
        /// Captures the current width of every column in order.
        /// </summary>
        private void GetColumnWidths()
        {
            _listColumnsWidths.Clear();
            for (var c = 0; c < dataGridViewSetup.ColumnCount; c++)
            {
                _listColumnsWidths.Add(dataGridViewSetup.Columns[c].Width);
            }
        }

        /// <summary>
        /// Reapplies captured widths by position; assumes the grid has at least as many columns as
        /// were captured.
        /// </summary>
        private void RestoreColumnWidths()
        {
            for (var c = 0; c < _listColumnsWidths.Count; c++)
            {
                dataGridViewSetup.Columns[c].Width = _listColumnsWidths[c];
            }
        }

        /// <summary>
        /// Returns the mask text for a register, or an empty string when mapping is off. Callers
        /// compare the result with the plain number to tell whether mapping applied.
        /// </summary>
        private string FillIOMask(int nRegisterNumber, uint nRegister, int nBusCarrierNumber, int nBusCarrierModuleNumber, int nSlotNumber)
        {
            string registerString = string.Empty;
            if (_bUseRegisterNumberMask && _registerNumberMask != null)
            {
                // The first argument is passed as -1 and the EtherCAT node number comes from the
                // field; the unsigned register is converted with Convert.ToInt32, which throws
                // above int.MaxValue.
                registerString = _registerNumberMask.FillIOMask(-1, _nEtherCatNodeNumber, nRegisterNumber, Convert.ToInt32(nRegister), nBusCarrierNumber, nBusCarrierModuleNumber, nSlotNumber);
            }
            return registerString;
        }

        /// <summary>
        /// Win32 mouse_event import; the constants below are its left and right button down and up
        /// flags.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern void mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo);

        public const int MouseeventfLeftdown = 0x02;
        public const int MouseeventfLeftup = 0x04;
        public const int MouseeventfRightdown = 0x08;
        public const int MouseeventfRightup = 0x10;

        /// <summary>
        /// Handles the cell mouse click event in the DataGridViewSetup.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="dataGridViewCellMouseEventArgs"></param>
        private void DataGridViewSetupOnCellMouseClick(object sender, DataGridViewCellMouseEventArgs dataGridViewCellMouseEventArgs)
        {
            if (dataGridViewCellMouseEventArgs.ColumnIndex == 2)
            {
                var gridViewComboboxColumn = dataGridViewSetup.Columns[2] as GridViewComboboxColumn;
                bool bCheckedCombobox;
                // CallHasCombobox runs first and fills bCheckedCombobox, so the test also accepts
                // checked combobox cells.
                if (gridViewComboboxColumn != null && (gridViewComboboxColumn.CallHasCombobox(dataGridViewCellMouseEventArgs.RowIndex, dataGridViewCellMouseEventArgs.ColumnIndex, out bCheckedCombobox) || bCheckedCombobox))
                {
                    var currentCell = dataGridViewSetup[dataGridViewCellMouseEventArgs.ColumnIndex, dataGridViewCellMouseEventArgs.RowIndex];
                    if (currentCell != null && !currentCell.IsInEditMode)
                    {
                        dataGridViewSetup.BeginEdit(true);
                    }
                }
            }
        }

        /// <summary>
        /// Closes the host's MFC popup menu whenever the page or one of its controls takes focus or
        /// is clicked.
        /// </summary>
        private void FormGotFocus(object sender, EventArgs e)
        {
            if (_hwmdiClient?.HWMClient != null)
            {
                _hwmdiClient.HWMClient.CloseMFCPopupMenu(true);
            }
        }

        /// <summary>
        /// Sets button states and click handlers for the mode, builds the five grid columns and
        /// wires the grid events. Each call adds the handlers again, and it already runs once from
        /// the constructor.
        /// </summary>
        public void ConfigureGridView()
        {
            bool bIsSetup = _strMode == "Setup";
            // Load, Get Defaults and Download are only enabled in Setup mode while offline; Save
            // and Set Defaults only need Setup mode.
            buttonLoad.Enabled = bIsSetup && !IsConnected();
            buttonSave.Enabled = bIsSetup;
            buttonSetDefaults.Enabled = bIsSetup;
            buttonGetDefaults.Enabled = bIsSetup && !IsConnected();
            buttonDownload.Enabled = bIsSetup && !IsConnected();
            if (bIsSetup)
            {
                buttonLoad.Click += ButtonLoadClick;
                buttonSave.Click += ButtonSaveClick;
                buttonSetDefaults.Click += ButtonSetDefaultsClick;
                buttonGetDefaults.Click += ButtonGetDefaultsClick;
                buttonDownload.Click += ButtonDownloadClick;
            }
            dataGridViewSetup.EnableHeadersVisualStyles = false;
            dataGridViewSetup.ColumnCount = 5;
            dataGridViewSetup.Columns[0].Name = Resources.SetupGridViewName;
            dataGridViewSetup.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewSetup.Columns[1].Name = Resources.SetupGridViewNumber;
            dataGridViewSetup.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

            // The content column is replaced by a combobox column that asks this page, through
            // IComboboxData, which rows show a list.
            var gridViewComboboxColumn = new GridViewComboboxColumn(this);
            gridViewComboboxColumn.HeaderText = Resources.SetupGridViewContent;
            dataGridViewSetup.Columns.RemoveAt(2);
            dataGridViewSetup.Columns.Insert(2,gridViewComboboxColumn);

            dataGridViewSetup.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            // With dialog editing on, the content column cannot be edited in place; the dialog is
            // the only way to change values.
            dataGridViewSetup.Columns[2].ReadOnly = _bChangeContentWithDlg;
            dataGridViewSetup.Columns[3].Name = Resources.SetupGridViewType;
            dataGridViewSetup.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewSetup.Columns[4].Name = Resources.SetupGridViewComment;
            dataGridViewSetup.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewSetup.DataError += DataGridViewSetupDataError;
            dataGridViewSetup.Scroll += DataGridViewSetupScroll;
            dataGridViewSetup.SizeChanged += DataGridViewSetupSizeChanged;
            dataGridViewSetup.CellValueChanged += DataGridViewSetupCellValueChanged;
            dataGridViewSetup.CellMouseEnter += DataGridViewSetupCellMouseEnter;
            dataGridViewSetup.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewSetup.AllowUserToAddRows = false;
            dataGridViewSetup.AllowUserToDeleteRows = false;
            dataGridViewSetup.ShowCellToolTips = false;
            // Stored before any group styling changes the default font, so ResetGroupCellStyles
            // can return to it.
            _defaultFont = dataGridViewSetup.DefaultCellStyle.Font;
            _setValueMethod = SetValue;
        }

        /// <summary>
        /// Remembers the cell under the mouse and shows the register tooltip for column 1, the
        /// value tooltip for column 2, and none elsewhere.
        /// </summary>
        private void DataGridViewSetupCellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            _nCellRow = e.RowIndex;
            _nCellCol = e.ColumnIndex;
            if (_nCellCol == 1)
            {
                RefreshRegisterToolTip(_nCellRow, _nCellCol);
            }
            else if (_nCellCol == 2)
            {
                RefreshToolTip(e.RowIndex, e.ColumnIndex);
            }
            else
            {
                _toolTip.SetToolTip(dataGridViewSetup, string.Empty);
            }
        }

        /// <summary>
        /// Builds a tooltip for a register number cell, showing the number mapped by the mask. When
        /// the parent has a bus node ID, it shows both the main controller number and the module
        /// number.
        /// </summary>
        private void RefreshRegisterToolTip(int nRow, int nCol)
        {
            if (nCol != 1)
            {
                return;
            }
            try
            {
                if (0 <= nRow && nRow < dataGridViewSetup.Rows.Count)
                {
                    var dataGridViewCell = dataGridViewSetup.Rows[nRow].Cells[nCol];
                    var cellValueString = dataGridViewCell.Value as string;
                    if (!string.IsNullOrEmpty(cellValueString))
                    {
                        uint nRegister;
                        // Only numeric register numbers get a tooltip; group rows have empty text
                        // and are skipped.
                        if (uint.TryParse(cellValueString, out nRegister))
                        {
                            if (_nRegisterNumber == -1)
                            {
                                GetControllerRegIOMasks();
                            }
                            string sToolTip = string.Empty;
                            if (_nBusNodeNumber > 0)
                            {
                                string sRegister = FillIOMask(_nRegisterNumber, nRegister, _nBusCarrierNumber, _nBusCarrierModuleNumber,
                                    _nSlotNumber);
                                // Number built as "1", bus node with three digits, register number
                                // with two and register with four: node 5, number 12, register 100
                                // gives "1005120100".
                                string sCompleteRegister = $"1{_nBusNodeNumber:D3}{_nRegisterNumber:D2}{nRegister:D4}";
                                // Uses _mainController, which stays null when
                                // GetControllerRegIOMasks returned early; the resulting exception
                                // is caught below and clears the tooltip.
                                sToolTip = $"{_mainController.Name}: {sCompleteRegister}\n{_controllerData.Name}: {sRegister}";
                            }
                            else
                            {
                                sToolTip = FillIOMask(_nRegisterNumber, nRegister, _nBusCarrierNumber, _nBusCarrierModuleNumber,
                                    _nSlotNumber);
                            }
                            _toolTip.SetToolTip(dataGridViewSetup, sToolTip);
                            dataGridViewCell.ToolTipText = sToolTip;
                        }
                    }
                }
            }
            catch (Exception)
            {
                _toolTip.SetToolTip(dataGridViewSetup, string.Empty);
            }
        }

        /// <summary>
        /// Refreshing tooltip
        /// </summary>
        /// <param name="nRow"></param>
        /// <param name="nCol"></param>
        private void RefreshToolTip(int nRow, int nCol)
        {
            if (nCol != 2)
            {
                return;
            }
            if (nRow >= 0 && nRow < dataGridViewSetup.Rows.Count)
            {
                var dataGridViewRow = dataGridViewSetup.Rows[nRow];
                if (nCol >= 0 && nCol < dataGridViewRow.Cells.Count)
                {
                    var cell = dataGridViewRow.Cells[nCol];
                    _toolTip.SetToolTip(dataGridViewSetup, !string.IsNullOrEmpty(cell.ToolTipText) ? cell.ToolTipText : string.Empty);
                }
                else
                {
                    _toolTip.SetToolTip(dataGridViewSetup, string.Empty);
                }
            }
            else
            {
                _toolTip.SetToolTip(dataGridViewSetup, string.Empty);
            }
        }

        /// <summary>
        /// The value change event happens if the user changes the setup value
        /// so that it is necessary to fill up the setup file with the new value.
        /// </summary>
        private void DataGridViewSetupCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            RegisterRow registerRow;
            if (!_listRegisterRows.TryGetValue(e.RowIndex, out registerRow) || registerRow == null)
            {
                return;
            }
            int nRowIndex;
            uint nRegister;
            string strDisplay;
            string strType;
            RegisterValues values;
            bool bReadOnly;
            registerRow.GetRegisterRow(out nRowIndex, out strDisplay, out strType, out nRegister, out values, out bReadOnly);
            if (_nRegisterNumber == -1)
            {
                // Mapping follows the same lazy computation and unmapped-register rule as the
                // other write paths.
                GetControllerRegIOMasks();
            }
            if (_bUseRegisterNumberMask && _registerNumberMask != null)
            {
                string sRegister = FillIOMask(_nRegisterNumber, nRegister, _nBusCarrierNumber, _nBusCarrierModuleNumber, _nSlotNumber);
                if (sRegister == nRegister.ToString(CultureInfo.InvariantCulture))
                {
                    return;
                }
                uint nNewRegister;
                if (uint.TryParse(sRegister, out nNewRegister))
                {
                    nRegister = nNewRegister;
                }
            }
            // The row index stored in the RegisterRow is used to read the content cell.
            DataGridViewRow dataGridViewRow = dataGridViewSetup.Rows[nRowIndex];
            if (dataGridViewRow.Cells[2].IsInEditMode)
            {
                object oContent = dataGridViewRow.Cells[2].Value;
                try
                {
                    if (strType == "float")
                    {
                        float fValue = (float) Convert.ToDouble(oContent);
                        Jet32SetFloatRegister(_connection.Jet32Handle, nRegister, fValue);
                    }
                    else
                    {
                        var bContentIsNotANumber = false;
                        if (strDisplay == "string")
                        {
                            // String values are shown wrapped in double quotes, so the quotes are
                            // trimmed before the text is written.
                            string stringValue = oContent.ToString().Trim(new char[] {'\"'});
                            Jet32SetStringW(_connection.Jet32Handle, nRegister, 0, stringValue);
                        }
                        else
                        {
                            int iValue;
                            if (strDisplay == "IP")
                            {
                                bool bResultIp;
                                // IP text is written as its numeric form; text that does not parse
                                // as an address is not written.
                                iValue = (int) IPHelper.ParseIPAddress(oContent.ToString(), true, out bResultIp);
                                if (!bResultIp)
                                {
                                    bContentIsNotANumber = true;
                                }
                            }
                            else
                            {
                                string numberString = oContent.ToString();
                                numberString = numberString.ToLower();
                                if (numberString.StartsWith("0x"))
                                {
                                    if (!int.TryParse(numberString.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out iValue))
                                    {
                                        bContentIsNotANumber = true;
                                    }
                                }
                                else if (!int.TryParse(numberString, out iValue))
                                {
                                    bContentIsNotANumber = true;
                                }
                            }
                            if (!bContentIsNotANumber)
                            {
                                Jet32SetRegister(_connection.Jet32Handle, nRegister, iValue);
                            }
                        }
                    }
                }
                catch (Exception e2)
                {
                    Trace.WriteLine(e2.Message);
                }
            }
        }

        /// <summary>
        /// Gets the references to the bus node IO and Number masks and to the controller IO and Number masks
        /// from the project and the configuration which belongs to this control
        /// needed for the call of FillIOMask
        /// </summary>
        public void GetControllerRegIOMasks()
        {
            string sPrjName;
            string sConfigName;
            _mdiView.GetProjectConfig(out sPrjName, out sConfigName);
            // Controller data is filled lazily here too, from the node first and from the main
            // controller otherwise.
            if (ControllerDataProp == null)
            {
                if (_hardwareNode.CData != null)
                {
                    ControllerDataProp = _hardwareNode.CData;
                }
                else
                {
                    ControllerDataProp = _hwmdiClient.GetMainControllerData() as ControllerData;
                }
            }
            HardwareTree hardwareTree = _hwmdiClient.HWMClient.GetHardwareTree(sPrjName);
            if (hardwareTree == null)
            {
                return;
            }
            HardwareConfiguration hardwareConfiguration = hardwareTree.FindConfiguration(sConfigName);
            if (hardwareConfiguration == null)
            {
                return;
            }
            _mainController = hardwareConfiguration.Controller;
            var nodesToRoot = new List<HardwareNode>();
            // Also fills nodesToRoot with the nodes between this node and the root, which the bus
            // carrier loop below walks.
            HardwareNode parentNode = hardwareConfiguration.FindParentFromChild(_hardwareNode, nodesToRoot);
            if (parentNode == null)
            {
                // Without a parent there is no position to number from, so mapping is switched
                // off.
                _bUseRegisterNumberMask = false;
                return;
            }

            XmlHardwareData xParentModuleData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(parentNode.ID);
            // int.TryParse sets the out field to 0 when the ID does not parse, so an empty bus
            // node ID gives 0 and the plain tooltip form.
            int.TryParse(parentNode.BusNodeID, out _nBusNodeNumber);
            int.TryParse(parentNode.Enn, out _nEtherCatNodeNumber);
            XmlHardwareData xMainModuleData;
            if (string.IsNullOrEmpty(_strContID))
            {
                // A parent whose ID equals "M701" serves as the main module itself; other parents
                // use the project's main controller data.
                if (string.Equals(xParentModuleData.ID, "M701"))
                {
                    xMainModuleData = xParentModuleData;
                }
                else
                {
                    xMainModuleData = _hwmdiClient.HWMClient.GetMainControllerData(sPrjName, sConfigName);
                }
            }
            else
            {
                xMainModuleData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(_strContID);
            }
            if (xMainModuleData == null)
            {
                return;
            }
            IONumberMask = xMainModuleData.IONumberMask;
            _registerNumberMask = xMainModuleData.RegisterNumberMask;
            _nRegisterModuleOffset = xMainModuleData.RegisterModuleOffset;
            // Mapping is switched on only with a non-empty mask, outside Diagnostic mode, for an
            // 'M' module that is not the controller itself.
            if (_registerNumberMask != null && !string.IsNullOrEmpty(_registerNumberMask.Mask) &&
                _strMode != "Diagnostic" && _strModuleID.Length > 0 && _strModuleID[0] == 'M' && _strContID != _strModuleID)
            {
                _bUseRegisterNumberMask = true;
            }
            int nIndex = parentNode.ArrChildNodes.IndexOf(_hardwareNode);
            // Numbering starts at the node's index plus 2; each earlier sibling that is fixed but
            // not fixed-counted, or marked NoModuleCount, lowers it by one.
            int nRegister = nIndex + 2;
            int nBusNodeIndex = nIndex;
            for (var n = 0; n < nIndex; n++)
            {
                HardwareNode childNode = parentNode.ArrChildNodes[n];
                if (childNode == null)
                {
                    continue;
                }
                Tuple<bool, bool> fixedEx = xParentModuleData.IsChildNodeFixedEx(childNode.ID);
                // Fixed siblings lower both the register number and the bus node index;
                // NoModuleCount siblings lower only the register number. Example: index 3 with one
                // fixed sibling before it gives 3 + 2 - 1 = 4.
                if (fixedEx.Item1 && !fixedEx.Item2)
                {
                    nRegister--;
                    nBusNodeIndex--;
                }
                else
                {
                    XmlHardwareData xChildModuleData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(childNode.ID);
                    if (xChildModuleData != null && xChildModuleData.NoModuleCount)
                    {
                        nRegister--;
                    }
                }
            }
            // Example: a computed 4 with a module offset of 10 gives register number 14.
            _nRegisterNumber = nRegister + _nRegisterModuleOffset;
            // Walks from this node toward the root; a later node with a bus carrier number or
            // module numbers overwrites what an earlier one set.
            for (var n = 0; n < nodesToRoot.Count; n++)
            {
                HardwareNode node = nodesToRoot[n];
                XmlHardwareData xModuleData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(node.ID);
                if (xModuleData == null)
                {
                    continue;
                }
                if (xModuleData.BusCarrierNumber != -1)
                {
                    _nBusCarrierNumber = xModuleData.BusCarrierNumber;
                }
                if (xModuleData.BusCarrierModuleNumbers.Any())
                {
                    int nIndex1 = 0;
                    // For the first node index 0 is used; for later nodes the index of the
                    // previous node among this node's children selects the module number.
                    if (n > 0)
                    {
                        nIndex1 = node.ArrChildNodes.IndexOf(nodesToRoot[n - 1]);
                    }
                    _nBusCarrierModuleNumber = xModuleData.BusCarrierModuleNumbers[nIndex1];
                }
            }
            // Only a main module with a slot base address mask triggers a communication test to
            // read the slot base addresses.
            if (xMainModuleData.SlotBaseAddressMask != null && !string.IsNullOrEmpty(xMainModuleData.SlotBaseAddressMask.Mask))
            {
                var listNumbers = new List<KeyValuePair<uint, int>>();
                string sError, sOutput;
                int nTimeout;
                if (TestCommunication.DoTest(_hwmdiClient, ControllerDataProp, null, 
                    xMainModuleData.OSVersionIPFormat, xMainModuleData.SlotBaseAddressMask, listNumbers,
                    out sError, out sOutput, out nTimeout))
                {
                    // Addresses are sorted by their value and the entry at the bus node index
                    // gives the slot number; out-of-range indexes leave the slot unchanged.
                    var lSortedSlotBaseAddresses = listNumbers.OrderBy(x => x.Value).ToList();
                    if (nBusNodeIndex < lSortedSlotBaseAddresses.Count)
                    {
                        _nSlotNumber = lSortedSlotBaseAddresses[nBusNodeIndex].Value;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the grid with every setup group of the module for the current mode; does nothing
        /// without setup data or when the mode has no elements.
        /// </summary>
        public void FillSetupRows(bool bAddTreeNodes)
        {
            if (_xmlModuleData == null || _xmlModuleData.SetupData == null)
            {
                return;
            }
            _setupData = _xmlModuleData.SetupData;
            // With an Ethernet axis, OEM setup data replaces the module setup data when it exists.
            if (_ethernetAxis != null && _xmlModuleData.OemSetupData != null)
            {
                _setupData = _xmlModuleData.OemSetupData;
            }
            if ((_strMode != "Setup" || !_setupData.HasSetupElements) && (_strMode != "Diagnostic" || !_setupData.HasDiagnosticElements))
            {
                return;
            }
            foreach (SetupGroup setupGroup in _setupData.Groups)
            {
                FillSetupGroup(setupGroup, 0, 0, bAddTreeNodes);
            }
        }

        /// <summary>
        /// Adds a group header row, recurses into child groups and then adds the group's registers
        /// for the current mode. Registers of a group therefore appear after all rows of its
        /// subgroups.
        /// </summary>
        public void FillSetupGroup(SetupGroup setupGroup, int nGroupDepth, int nOffset, bool bAddTreeNodes)
        {
            SetGroupCellStyles(nGroupDepth);
            if ((_strMode == "Setup" && setupGroup.SetupElements > 0) || (_strMode == "Diagnostic" && setupGroup.DiagnosticElements > 0))
            {
                // Groups whose elements come from public variables get no header row of their own.
                if (setupGroup.PubVarBusNodeElements == 0 && setupGroup.PubVarControllerElements == 0)
                {
                    if (_bHasIPAddressConflict)
                    {
                        // The header row needs six cells while the IP conflict column is present,
                        // five otherwise.
                        AddGroupRow(new object[] {setupGroup.Name, "", "", "", "", ""}, true);
                    }
                    else
                    {
                        AddGroupRow(new object[] {setupGroup.Name, "", "", "", ""}, true);
                    }
                    if (bAddTreeNodes)
                    {
                        // The tree node gets the index of the row just added, so selecting it can
                        // scroll to that header.
                        _mdiView.AddSetupGroupNode(setupGroup, nGroupDepth - nOffset, dataGridViewSetup.Rows.Count - 1, _strMode);
                    }
                }
            }
            else
            {
                // A group with no elements for the mode gets no row, and nOffset of 1 lifts its
                // descendants one level in the tree: a child at depth 1 goes to tree depth 0.
                nOffset = 1;
            }
            foreach (SetupGroup childGroup in setupGroup.Groups)
            {
                FillSetupGroup(childGroup, nGroupDepth + 1, nOffset, bAddTreeNodes);
            }
            // Child groups set bold fonts, so the default font is restored before the registers
            // are added.
            ResetGroupCellStyles();
            foreach (Register register in setupGroup.Registers)
            {
                // Indirect index and indirect register entries are recorded and not shown; the
                // last one met wins.
                if (register.IndirectIndex)
                {
                    IndirectIndex = Convert.ToInt32(register.Number);
                }
                else if (register.IndirectRegister)
                {
                    IndirectRegister = Convert.ToInt32(register.Number);
                }
                else if ((_strMode == "Setup" && register.Setup) || (_strMode == "Diagnostic" && register.Diagnostics))
                {
                    // Registers backed by public variables are left out of the grid.
                    if (string.IsNullOrEmpty(register.PubVarBusNode) && string.IsNullOrEmpty(register.PubVarController))
                    {
                        AddRegisterRow(register);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the grid's data error message instead of the default error dialog.
        /// </summary>
        private void DataGridViewSetupDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(this, e.Exception.Message, _hwmdiClient.HWMClient.AppName);
        }

        /// <summary>
        /// Set the style of the cell depending on the group level
        /// Group level 0 => font size 10, bold
        /// Group level 1 => font size 9, bold
        /// Other group levels => default font size, bold
        /// </summary>
        /// <param name="nGroupDepth"></param>
        private void SetGroupCellStyles(int nGroupDepth)
        {
            var fontSize = _defaultFont.SizeInPoints;
            switch (nGroupDepth)
            {
                case 0:
                    fontSize = 10f;
                    break;
                case 1:
                    fontSize = 9f;
                    break;
            }
            // The font family of the current default cell style is kept; only size and bold weight
            // change.
            Font font = new Font(dataGridViewSetup.DefaultCellStyle.Font.FontFamily, fontSize, FontStyle.Bold);
            dataGridViewSetup.DefaultCellStyle.Font = font;
        }

        /// <summary>
        /// Set the cell style defaults
        /// </summary>
        private void ResetGroupCellStyles()
        {
            dataGridViewSetup.DefaultCellStyle.Font = _defaultFont;
        }

        /// <summary>
        /// Adds a header row and copies the current default font onto the row, so later resets of
        /// the grid font do not change it.
        /// </summary>
        private void AddGroupRow(object[] arrRow, bool bReadOnly)
        {
            int nIndex = dataGridViewSetup.Rows.Add(arrRow);
            DataGridViewRow row = dataGridViewSetup.Rows[nIndex];
            row.DefaultCellStyle.Font = dataGridViewSetup.DefaultCellStyle.Font;
            row.ReadOnly = bReadOnly;
        }

        /// <summary>
        /// Adds one register row and records it in _listRegisterRows under its grid index. The
        /// content cell starts empty and gray until a read fills it.
        /// </summary>
        private void AddRegisterRow(Register reg)
        {
            int nIndex;
            if (_bHasIPAddressConflict)
            {
                // With the conflict column present, an empty fourth cell keeps type and comment
                // under their own headers.
                nIndex = dataGridViewSetup.Rows.Add(new object[] {reg.Name, reg.Number, "", "", reg.Type, reg.Comment});
            }
            else
            {
                nIndex = dataGridViewSetup.Rows.Add(new object[] {reg.Name, reg.Number, "", reg.Type, reg.Comment});
            }
            DataGridViewRow row = dataGridViewSetup.Rows[nIndex];
            // Removes any stale entry for this index first, since SortedList.Add throws on a
            // duplicate key.
            _listRegisterRows.Remove(nIndex);
            string display = reg.Display;
            // String registers always use the "string" display, which the read and write paths
            // test for.
            if (reg.Type == "string")
            {
                display = reg.Type;
            }
            uint nRegister;
            // A register whose number does not parse keeps its grid row but gets no entry, so it
            // is never read or written.
            if (uint.TryParse(reg.Number, out nRegister))
            {
                _listRegisterRows.Add(nIndex, new RegisterRow(nIndex, display, reg.Type, nRegister, reg.Values, reg.ReadOnly));
            }
            row.DefaultCellStyle.Font = dataGridViewSetup.DefaultCellStyle.Font;
            row.Cells[0].ReadOnly = true;
            row.Cells[0].Style.BackColor = Color.LightGray;
            row.Cells[1].ReadOnly = true;
            row.Cells[1].Style.BackColor = Color.LightGray;
            // The content cell is read-only for read-only registers and whenever values are
            // changed through the dialog.
            row.Cells[2].ReadOnly = (reg.ReadOnly || _bChangeContentWithDlg);
            if (reg.ReadOnly)
            {
                row.Cells[2].Style.BackColor = Color.LightGray;
            }
            row.Cells[2].Style.ForeColor = Color.Gray;
            // Type and comment cells are at indexes 4 and 5 with the conflict column, 3 and 4
            // without it.
            if (_bHasIPAddressConflict)
            {
                row.Cells[4].ReadOnly = true;
                row.Cells[4].Style.BackColor = Color.LightGray;
                row.Cells[5].ReadOnly = true;
                row.Cells[5].Style.BackColor = Color.LightGray;
            }
            else
            {
                row.Cells[3].ReadOnly = true;
                row.Cells[3].Style.BackColor = Color.LightGray;
                row.Cells[4].ReadOnly = true;
                row.Cells[4].Style.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Connects the setup page with the controller.
        /// </summary>
        public int Connect()
        {
            // Returns 0 on any failure, including exceptions, which are only traced.
            try
            {
                // Controller data is looked up in this order: the hardware node, a new set built
                // for the Ethernet axis, then the main controller.
                if (ControllerDataProp == null)
                {
                    if (_hardwareNode != null && _hardwareNode.CData != null)
                    {
                        ControllerDataProp = _hardwareNode.CData;
                    }
                    else
                    {
                        string sPrjName;
                        string sConfigName;
                        _mdiView.GetProjectConfig(out sPrjName, out sConfigName);
                        if (_ethernetAxis != null)
                        {
                            ControllerType controllerType = ControllerType.Get(_ethernetAxis.EthernetType);
                            // The axis's Ethernet type selects the controller type name, with
                            // "OEM" when it is unknown.
                            string name = controllerType == null ? "OEM" : controllerType.DisplayName;
                            ControllerDataProp = new ControllerData();
                            var bSetData = _hwmdiClient.HWMClient.GetPossibleControllerData(sPrjName, sConfigName, name, ControllerDataProp, true);
                            // Online version detection is switched off, and the axis address and
                            // timeout are copied only when matching controller data was found.
                            ControllerDataProp.OnlineVersionDetection = false;
                            if (bSetData)
                            {
                                ControllerDataProp.EthernetIPAddress = _ethernetAxis.IPAddress;
                                ControllerDataProp.EthernetTimeout = _ethernetAxis.Timeout;
                            }
                        }
                        else
                        {
                            ControllerDataProp = _hwmdiClient.GetMainControllerData() as ControllerData;
                        }
                    }                   
                }
                if (ControllerDataProp == null)
                {
                    return 0;
                }

                int isSTX = Jet32IsSTXController(ControllerDataProp.ControllerID);
                // STX parameters are used only when the page allows STX and the controller ID is
                // reported as an STX controller.
                bool bSTX = _bSTX && (isSTX != 0);

                INTERFACEPARAMWDotNet interfaceParam;
                CONNECTINFODotNet connectInfo;
                ConnectionHelper.FillInterfaceParam(ControllerDataProp, bSTX, out interfaceParam, out connectInfo);
                var connectionService = ServiceProvider.Get<IConnectionService>();
                _connection = new ConnectionJet32(interfaceParam);
                int nResult = connectionService.Connect(_connection);
                if (nResult == 0)
                {
                    uint dwLastError = Jet32GetLastError();
                    // Off the UI thread, the connect is retried every 250 ms for as long as the
                    // last error is the gateway-not-started code. Any other failure, or a call on
                    // the UI thread, ends the loop, and the method returns 0.
                    while ((dwLastError == ErrorGatewayServiceNotStarted) && (nResult == 0) && InvokeRequired)
                    {
                        Thread.Sleep(250);
                        nResult = connectionService.Connect(_connection);
                        if (nResult == 0)
                        {
                            dwLastError = Jet32GetLastError();
                        }
                    }
                }
                // After a successful connect, the multiple-call capability is queried and the
                // offline-only buttons are disabled.
                if (nResult != 0)
                {
                    int nIsSupported = 0;
                    Jet32MultipleCallSupported(_connection.Jet32Handle, ref nIsSupported);
                    _bMultipleCallSupported = nIsSupported != 0;
                    SetButtonState(false);
                }
                return nResult;
            }
            catch (Exception e)
            {
                Trace.WriteLine("   >>> Connect (" + _strMode + ") failed. " + e);
            }
            return 0;
        }

        /// <summary>
        /// Sets the Load, Get Defaults and Download buttons through BeginInvoke, so it can be
        /// called from the update thread; nothing happens before the window handle exists.
        /// </summary>
        private void SetButtonState(bool enabled)
        {
            try
            {
                if (IsHandleCreated)
                {
                    this.BeginInvoke(new Action(()=>EnableButtonLoad(enabled)));
                    this.BeginInvoke(new Action(() => EnableGetDefaultsButton(enabled)));
                    this.BeginInvoke(new Action(() => EnableDownloadButton(enabled)));
                }
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }
        }

        /// <summary>
        /// Disconnects the setup page from the controller.
        /// </summary>
        public int Disconnect()
        {
            try
            {
                int nResult = 1;
                if (_connection != null && _connection.Jet32Handle != 0)
                {
                    // Status is read before disconnecting so a link that was already down still
                    // counts as closed.
                    int nStatus = Jet32ConnectStatus(_connection.Jet32Handle);
                    var connectionService = ServiceProvider.Get<IConnectionService>();
                    nResult = connectionService.Disconnect(_connection);
                    if (nResult != 0 || nStatus == 0)
                    {
                        _connection = null;
                        nResult = 1;
                        var bSetup = _strMode == "Setup";
                        buttonLoad.Enabled = bSetup;
                        buttonGetDefaults.Enabled = bSetup;
                        buttonDownload.Enabled = bSetup;
                    }
                }
                return nResult;
            }
            catch (Exception e)
            {
                Trace.WriteLine("   >>> Disconnect failed. " + e);
            }
            return 0;
        }

        /// <summary>
        /// Returns the last Jet32 error code.
        /// </summary>
        public uint GetLastError()
        {
            return Jet32GetLastError();
        }

        /// <summary>
        /// Switch the connection to the controller on or off depending on the setup mode flag.
        /// </summary>
        /// <param name="bSetupMode">If true, switch the connection to the controller on else switch it off</param>
        public void SetSetupMode(bool bSetupMode)
        {
            // Repeated calls with the same state, and calls during a switch, return at once.
            if (_bSetupMode == bSetupMode || _bSetSetupModeInProgress)
            {
                return;
            }
            _bSetSetupModeInProgress = true;
            _bSetupMode = bSetupMode;
            if (_bSetupMode)
            {
                if (_hardwareNode != null && _hardwareNode.CData != null)
                {
                    string sProjectName;
                    string sConfigName;
                    _mdiView.GetProjectConfig(out sProjectName, out sConfigName);
                    _bHasIPAddressConflict = _hwmdiClient.HWMClient.HasIPAddressConflict(sProjectName, sConfigName, _hardwareNode.CData.EthernetIPAddress);
                    // _bSetupMode stays true here, so a later call with true returns early until
                    // the mode is switched off.
                    if (_bHasIPAddressConflict)
                    {
                        _bSetSetupModeInProgress = false;
                        // The red column is only inserted once, while the grid still has its five
                        // normal columns.
                        if (dataGridViewSetup.ColumnCount == 5 && IsHandleCreated)
                        {
                            dataGridViewSetup.Columns.Insert(3, new DataGridViewTextBoxColumn {DefaultCellStyle = new DataGridViewCellStyle {BackColor = Color.Red}});
                        }
                        return;
                    }
                }
                DisplayRegisters();
                _isVisibleTimer.Start();
                // Columns are fitted to their contents once, then frozen at those widths so later
                // updates do not resize them each time.
                dataGridViewSetup.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                GetColumnWidths();
                dataGridViewSetup.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                RestoreColumnWidths();
            }
            else
            {
                // With an IP conflict no connection was started, so only the extra column is
                // removed.
                if (!_bHasIPAddressConflict)
                {
                    AbortConnection();
                    Disconnect();
                    _nConnected = 0;
                    SetButtonState(true);
                    HideRegisters();
                    _isVisibleTimer.Stop();
                }
                if (dataGridViewSetup.ColumnCount == 6)
                {
                    dataGridViewSetup.Columns.RemoveAt(3);
                    _bHasIPAddressConflict = false;
                }
            }
            _bSetSetupModeInProgress = false;
        }

        [DllImport("kernel32.dll")]
        private static extern uint GetCurrentThreadId();

        /// <summary>
        /// Aborts pending Jet32 requests of the current thread on this connection. For the combined
        /// Ethernet-TCP and PPP-TCP interfaces it also aborts with the plain base interface.
        /// </summary>
        public void AbortConnection()
        {
            if (_connection == null)
            {
                return;
            }
            uint dwThreadId = GetCurrentThreadId();
            INTERFACEPARAMWDotNet interfaceParam = _connection.Jet32InterfaceParameters;
            Jet32AbortRequestEx(ref interfaceParam, dwThreadId);
            bool bResetInterface = false;
            JET32INTERFACEDotNet originalInterface = interfaceParam.jet32Interface;
            switch (originalInterface)
            {
                case JET32INTERFACEDotNet.Jet32_ETH_TCP:
                {
                    interfaceParam.jet32Interface = JET32INTERFACEDotNet.Jet32_TCP;
                    bResetInterface = true;
                    break;
                }
                case JET32INTERFACEDotNet.Jet32_PPP_TCP:
                {
                    interfaceParam.jet32Interface = JET32INTERFACEDotNet.Jet32_PPP;
                    bResetInterface = true;
                    break;
                }
            }
            // The second abort uses the base interface; the interface value in the local
            // parameters is then set back to the original.
            if (bResetInterface)
            {
                Jet32AbortRequestEx(ref interfaceParam, dwThreadId);
                interfaceParam.jet32Interface = originalInterface;
            }
        }

        /// <summary>
        /// Reads only _nConnected, which Connect, Disconnect and the visibility timer set.
        /// </summary>
        public bool IsConnected()
        {
            return _nConnected != 0;
        }

        /// <summary>
        /// Start a thread to display the registers between the first and the last visible row.
        /// </summary>
        public void DisplayRegisters()
        {
            UpdateVisibleRows(true);
            // Set so the first pass of the new thread reads at once instead of waiting for the
            // first tick.
            _bUpdateIntervalReached = true;
            _updateTimer = new Timer();
            _updateTimer.Tick += UpdateTimerTick;
            _updateTimer.Interval = 1000; // Milliseconds
            _updateTimer.Start();
            try
            {
                _bStopUpdateThread = false;
                _updateThreadStart = RunUpdateClient;
                // Background thread, so it does not keep the process alive; the name carries the
                // page mode.
                _updateThread = new Thread(_updateThreadStart) {IsBackground = true, Name = @"ControllerSetupPage_UpdateThread_" + _strMode};
                _updateThread.SetApartmentState(ApartmentState.STA);
                _updateThread.Start();
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message,
                    _hwmdiClient.HWMClient.AppName);
                Trace.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Batched read: takes an array of CtrldestDotNet entries and fills a buffer of native
        /// variants, one per entry.
        /// </summary>
        [DllImport("Jet64Ex2.dll")]
        public static extern int Jet32ReadMultipleRawDataEx2(long hInterface, int nNumber,
            ref CtrldestDotNet lpCtrlDest, IntPtr lpvValues, ref long lpbAbortionFlag, int bIgnoreProtErrors);

        [DllImport("Jet64Ex2.dll", CharSet = CharSet.Unicode)]
        public static extern int Jet32AbortRequestEx(ref INTERFACEPARAMWDotNet lpInterfaceParam, uint dwThreadId);

        [DllImport("Jet64Ex2.dll")]
        public static extern int Jet32MultipleCallSupported(long hInterface, ref int lpbIsSupported);

        /// <summary>
        /// C runtime memset, used to zero the variant buffer before a batched read.
        /// </summary>
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memset", SetLastError = false)]
        public static extern IntPtr MemSet(IntPtr dest, int c, int count);

        /// <summary>
        /// Background loop that keeps the connection to the controller while the setup
        /// is visible and reads the registers of the visible rows.
        /// </summary>
        private void RunUpdateClient()
        {
            var bDestroyArray = true;
            while (!_bStopUpdateThread && _updateThread == Thread.CurrentThread)
            {
                // A missing connection counts as status 0, which leads to a reconnect attempt.
                int nStatus = _connection != null ? Jet32ConnectStatus(_connection.Jet32Handle) : 0;
                if (_nConnected == 0 || nStatus == 0)
                {
                    // Reconnecting is only tried while setup mode is on and the grid is visible.
                    if (_bSetupMode && IsSetupVisible)
                    {
                        _nConnected = Connect();
                        if (_nConnected == 0 && !_bStopUpdateThread)
                        {
                            // After a failed connect, every visible row is shown as an error,
                            // marked by int.MinValue and the error flag, so the grid shows the
                            // disconnected state.
                            Thread.Sleep(1000);
                            lock (_listVisibleRows)
                            {
                                foreach (RegisterRow registerRow in _listVisibleRows)
                                {
                                    int row;
                                    uint nRegister;
                                    string strDisplay;
                                    string strType;
                                    RegisterValues values;
                                    bool bReadOnly;
                                    registerRow.GetRegisterRow(out row, out strDisplay, out strType, out nRegister, out values, out bReadOnly);
                                    if (dataGridViewSetup.IsHandleCreated && row < dataGridViewSetup.Rows.Count && _bSetupMode)
                                    {
                                        dataGridViewSetup.BeginInvoke(_setValueMethod, row, 2, int.MinValue, strDisplay, strType, values, string.Empty, 0f, true, bReadOnly);
                                    }
                                }
                            }
                        }
                    }
                }
                // Short pause between passes; values are only read once _bUpdateIntervalReached
                // has been set by the timer.
                Thread.Sleep(100);
                if (_bUpdateIntervalReached && IsSetupVisible && IsConnected())
                {
                    bool bUpdateVisibleRows = false;
                    if (!_bStopUpdateThread && IsHandleCreated)
                    {
                        // Runs on the UI thread because it reads the displayed rows of the grid;
                        // the list is forced to rebuild while offline.
                        bUpdateVisibleRows = (bool) Invoke(new Func<bool>(()=>UpdateVisibleRows(!IsConnected())));
                    }

                    // bDestroyArray is only true on the first pass, so that pass reads even when
                    // the other conditions fail.
                    if (IsConnected() || bUpdateVisibleRows || bDestroyArray)
                    {
                        bDestroyArray = false;
                        // If the list is locked for more than 50 ms, this tick is skipped; the
                        // interval flag is still cleared below, so the next read waits for the
                        // next tick.
                        if (Monitor.TryEnter(_listVisibleRows, 50))
                        {
                            try
                            {
                                // Sized for all visible rows; only rows read by the batched call
                                // are packed into it from index 0.
                                var arrCtrlDest = new CtrldestDotNet[_listVisibleRows.Count];
                                var arrIndex = new List<int>();
                                foreach (RegisterRow registerRow in _listVisibleRows)
                                {
                                    int nValue = -1;
                                    var value = (float) 0.0;
                                    int row;
                                    uint nRegister;
                                    string strDisplay;
                                    string strType;
                                    RegisterValues values;
                                    bool bReadOnly;
                                    registerRow.GetRegisterRow(out row, out strDisplay, out strType, out nRegister, out values, out bReadOnly);
                                    if (_nRegisterNumber == -1)
                                    {
                                        GetControllerRegIOMasks();
                                    }
                                    if (_bUseRegisterNumberMask && _registerNumberMask != null)
                                    {
                                        string sRegister = FillIOMask(_nRegisterNumber, nRegister, _nBusCarrierNumber, _nBusCarrierModuleNumber, _nSlotNumber);
                                        // A register the mask cannot map is shown as an error and
                                        // not read.
                                        if (sRegister == nRegister.ToString(CultureInfo.InvariantCulture))
                                        {
                                            if (dataGridViewSetup.IsHandleCreated && row < dataGridViewSetup.Rows.Count && _bSetupMode)
                                            {
                                                dataGridViewSetup.BeginInvoke(_setValueMethod, row, 2, int.MinValue, strDisplay, strType, values, string.Empty, 0f, true, bReadOnly);
                                            }
                                            continue;
                                        }
                                        uint nNewRegister;
                                        if (uint.TryParse(sRegister, out nNewRegister))
                                        {
                                            nRegister = nNewRegister;
                                        }
                                    }
                                    if (!_bMultipleCallSupported)
                                    {
                                        // Per-register path: reads a string, a float or an integer
                                        // by display and type; a nonzero result is shown as a
                                        // value, a zero result as an error.
                                        string strValue = string.Empty;
                                        int nRetVal;
                                        if (strDisplay == "string")
                                        {
                                            // Buffer capacity for the wide string read, passed by
                                            // reference so the call can report the length it used.
                                            int nLen = 380 * 2 + 6;
                                            var sb = new StringBuilder(nLen);
                                            nRetVal = Jet32GetStringEx2W(_connection.Jet32Handle, nRegister, 0, 0, 0, sb, ref nLen);
                                            if (nRetVal != 0)
                                            {
                                                // Strings are shown inside double quotes; the write
                                                // paths trim them off again.
                                                strValue = "\"" + sb + "\"";
                                            }
                                        }
                                        else if (strType == "float")
                                        {
                                            nRetVal = Jet32GetFloatRegister(_connection.Jet32Handle, nRegister, ref value);
                                        }
                                        else
                                        {
                                            nRetVal = Jet32GetRegister(_connection.Jet32Handle, nRegister, ref nValue);
                                        }
                                        if (nRetVal != 0)
                                        {
                                            if (dataGridViewSetup.IsHandleCreated && row < dataGridViewSetup.Rows.Count)
                                            {
                                                dataGridViewSetup.BeginInvoke(_setValueMethod, row, 2, nValue, strDisplay, strType, values, strValue, value, false, bReadOnly);
                                            }
                                        }
                                        else
                                        {
                                            if (dataGridViewSetup.IsHandleCreated && row < dataGridViewSetup.Rows.Count && _bSetupMode)
                                            {
                                                dataGridViewSetup.BeginInvoke(_setValueMethod, row, 2, int.MinValue, strDisplay, strType, values, strValue, value, true, bReadOnly);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Batched path: describes the register with its memory
                                        // type and number and records the row, so the result at
                                        // the same position can be matched back.
                                        var ctrlDest = new CtrldestDotNet();
                                        // The native side expects the structure size in its first
                                        // field, taken from the marshalled layout.
                                        ctrlDest.dwStructSize = (uint)Marshal.SizeOf(ctrlDest);
                                        ctrlDest.dwNumber = nRegister;
                                        if (strDisplay == "string")
                                        {
                                            ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32TextVar;
                                        }
                                        else if (strType == "float")
                                        {
                                            ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32FloatReg;
                                        }
                                        else
                                        {
                                            ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32IntReg;
                                        }
                                        arrCtrlDest[arrIndex.Count] = ctrlDest;
                                        arrIndex.Add(row);
                                    }
                                }
                                // read multiple raw data
                                if (_bMultipleCallSupported)
                                {
                                    // Abortion flag handed to the native read; left at 0 so the
                                    // read is not cancelled.
                                    long bAbortionFlag = 0;
                                    int nNumber = arrIndex.Count;
                                    if (nNumber > 0)
                                    {
                                        // Each value slot is 24 bytes wide, the same stride used
                                        // below when reading the type tags.
                                        IntPtr pValues = Marshal.AllocHGlobal(nNumber * 24);
                                        try
                                        {
                                        MemSet(pValues, 0x00, nNumber * 24);
                                        // Passing arrCtrlDest[0] by ref hands the native side the
                                        // start of the whole array. That only works while the
                                        // entries it reads are contiguous, and nNumber counts
                                        // only the packed entries.
                                        int nResult = Jet32ReadMultipleRawDataEx2(_connection.Jet32Handle, nNumber, ref arrCtrlDest[0],
                                            pValues, ref bAbortionFlag, 1);
                                        object[] values = null;
                                        var types = new ushort[nNumber];
                                        // Values and type tags are only filled after a successful
                                        // read; otherwise values stays null.
                                        if (nResult != 0)
                                        {
                                            values = Marshal.GetObjectsForNativeVariants(pValues, nNumber);
                                            // Use pointer offsets to gather type information because we have written our own marshalling. 
                                            var basePtr = pValues.ToInt64();
                                            for (var i = 0; i < nNumber; i++)
                                            {
                                                Variant variant =
                                                    (Variant) Marshal.PtrToStructure(new IntPtr(basePtr + (i * 24)), typeof(Variant));
                                                types[i] = variant.vt;
                                            }
                                        }
                                        // Walks the visible rows again and matches each to its
                                        // read result through its position in arrIndex.
                                        foreach (RegisterRow registerRow in _listVisibleRows)
                                        {
                                            int row;
                                            uint nRegister;
                                            string strDisplay;
                                            string strType;
                                            RegisterValues values2;
                                            bool bReadOnly;
                                            registerRow.GetRegisterRow(out row, out strDisplay, out strType, out nRegister, out values2, out bReadOnly);
                                            if (!dataGridViewSetup.IsHandleCreated || row >= dataGridViewSetup.Rows.Count)
                                            {
                                                continue;
                                            }
                                            var index = arrIndex.IndexOf(row);
                                            // With a successful read, rows without a result
                                            // position are skipped; after a failed read every row
                                            // reaches the error branch.
                                            if (values != null && (index < 0 || index >= values.Length))
                                            {
                                                continue;
                                            }
                                            int nValue = 0;
                                            string strValue = string.Empty;
                                            var value = (float) 0.0;
                                            // types is only indexed when the read succeeded; a
                                            // slot tagged as error is shown as an error like a
                                            // failed read.
                                            if (nResult != 0 && types[index] != VariantTypeError)
                                            {
                                                if (strDisplay == "string")
                                                {
                                                    strValue = "\"" + Convert.ToString(values[index]) + "\"";
                                                }
                                                else if (strType == "float")
                                                {
                                                    value = (float) Convert.ToDouble(values[index]);
                                                }
                                                else
                                                {
                                                    nValue = Convert.ToInt32(values[index]);
                                                }
                                                dataGridViewSetup.BeginInvoke(_setValueMethod, row, 2, nValue, strDisplay, strType, values2, strValue,
                                                    value, false, bReadOnly);
                                            }
                                            else
                                            {
                                                dataGridViewSetup.BeginInvoke(_setValueMethod, row, 2, nValue, strDisplay, strType, values2, strValue,
                                                    value, true, bReadOnly);
                                            }
                                        }
                                        }
                                        finally
                                        {
                                            // The buffer is released whatever the read result.
                                            Marshal.FreeHGlobal(pValues);
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                Trace.WriteLine(e.ToString());
                            }
                            finally
                            {
                                Monitor.Exit(_listVisibleRows);
                            }
                        }
                        // Cleared after each attempted pass so the next read waits for the next
                        // timer tick.
                        _bUpdateIntervalReached = false;
                    }
                }
                // While disconnected the loop waits one more second before trying again.
                if (!_bStopUpdateThread && !IsConnected())
                {
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// Signature of SetValue, used for BeginInvoke calls that pass the row, cell and read
        /// result.
        /// </summary>
        private delegate void SetValueDelegate(int nRow, int nCell, int nValue, string strDisplay, string strType,
            RegisterValues values, string strValue, float fValue, bool bError, bool bReadOnly);

        /// <summary>
        /// Shows a register value in a grid cell on the UI thread: formats it by display type,
        /// widens the column when needed, updates the enum or bit tooltip and colors the cell for
        /// error, online or offline.
        /// </summary>
        private void SetValue(int nRow, int nCell, int nValue, string strDisplay, string strType, RegisterValues values, string strValue, float fValue, bool bError, bool bReadOnly)
        {
            // Rows and cells may have gone since the call was posted, so out-of-range targets are
            // ignored.
            if (nRow >= dataGridViewSetup.Rows.Count)
            {
                return;
            }
            var row = dataGridViewSetup.Rows[nRow];
            if (nCell >= row.Cells.Count)
            {
                return;
            }
            var cell = row.Cells[nCell];
            if (!bError)
            {
                // Only when strDisplay is null does the type choose between a float and an integer
                // cell value.
                if (strDisplay != null)
                {
                    switch (strDisplay.ToLowerInvariant())
                    {
                        case "ip":
                            cell.Value = IPHelper.FormatIPAddress((uint) nValue, true);
                            break;
                        case "hex":
                            // Hex display uses lowercase digits: 255 shows as "0xff".
                            cell.Value = $"0x{nValue:x}";
                            break;
                        case "string":
                            cell.Value = strValue;
                            break;
                        // Binary is padded to 8, 16 or 32 digits: 5 shows as "0b00000101", and
                        // 300, with nine digits, is padded to sixteen.
                        case "bin":
                            var sb = new StringBuilder(Convert.ToString(nValue, 2), 32);
                            var binLength = sb.Length;
                            var paddedLength = 32;
                            if (binLength <= 8) paddedLength = 8;
                            else if (binLength <= 16) paddedLength = 16;

                            for (var i = 0; i < paddedLength - binLength; i++)
                            {
                                sb.Insert(0, @"0");
                            }
                            cell.Value = "0b" + sb;
                            break;
                    }
                }
                else if (strType == "float")
                {
                    cell.Value = fValue;
                }
                else
                {
                    cell.Value = nValue;
                }
                // Columns are widened to fit the measured text plus 3 pixels, and never narrowed
                // here.
                var totalValueWidth = Graphics.FromHwnd(dataGridViewSetup.Handle).MeasureString(cell.Value.ToString(), dataGridViewSetup.Font).Width;
                if ((int)totalValueWidth > dataGridViewSetup.Columns[nCell].Width)
                {
                    dataGridViewSetup.Columns[nCell].Width = (int)totalValueWidth + 3;
                }
            }
            if (values != null)
            {
                string sOldToolTip = cell.ToolTipText;
                // The tooltip text comes from the value list for the integer value, so it follows
                // each read.
                cell.ToolTipText = GetRegisterValue(nValue, values);
                if (sOldToolTip != cell.ToolTipText)
                {
                    // The visible tooltip is refreshed only when the changed cell is the one under
                    // the mouse.
                    if (nRow == _nCellRow && nCell == _nCellCol)
                    {
                        RefreshToolTip(nRow, nCell);
                    }
                }
            }
            // Error values are gray on the disconnected background; online values use the
            // read-only or normal online background; offline values take the grid's background.
            cell.Style.ForeColor = bError ? Color.Gray : JetColors.Text;
            cell.Style.BackColor = bError ? JetColors.DisconnectedBackground : (IsConnected() ? (bReadOnly ? JetColors.OnlineReadOnlyBackground : JetColors.OnlineBackground) : dataGridViewSetup.BackColor);
        }

        /// <summary>
        /// Runs on the UI thread once per second and only releases the next read of the update
        /// thread.
        /// </summary>
        private void UpdateTimerTick(object sender, EventArgs e)
        {
            _bUpdateIntervalReached = true;
        }

        /// <summary>
        /// Clears the grid rows of the setup page.
        /// </summary>
        private void ClearGridRows()
        {
            foreach (KeyValuePair<int, RegisterRow> valp in _listRegisterRows)
            {
                int nRow;
                uint nRegister;
                string strDisplay;
                string strType;
                RegisterValues values;
                bool bReadOnly;
                valp.Value.GetRegisterRow(out nRow, out strDisplay, out strType, out nRegister, out values, out bReadOnly);
                if (nRow < dataGridViewSetup.Rows.Count)
                {
                    var row = dataGridViewSetup.Rows[nRow];
                    var content = string.Empty;
                    if (row.Cells[2].Value != null)
                    {
                        content = row.Cells[2].Value.ToString();
                    }
                    if (content == @"???")
                    {
                        row.Cells[2].Value = string.Empty;
                    }
                    row.Cells[2].Style.ForeColor = Color.Gray;
                    row.Cells[2].Style.BackColor = dataGridViewSetup.BackColor;
                    row.Cells[2].ToolTipText = "";
                }
            }
        }

        /// <summary>
        /// Stops the update thread, clears the grid rows and the list of
        /// visible rows.
        /// </summary>
        /// <param name="obj"></param>
        private void HideRegistersTask(object obj)
        {
            try
            {
                if (_updateThread == null || _updateTimer == null)
                {
                    return;
                }
                var bLockTaken = false;
                // Tries the list lock up to eleven times, 50 ms apart; if still not taken, it goes
                // on without the lock, and it returns when a stop was already requested.
                var nLocksRemain = 10;
                bLockTaken = Monitor.TryEnter(_listVisibleRows);
                while (!bLockTaken && nLocksRemain > 0)
                {
                    if (_bStopUpdateThread)
                    {
                        return;
                    }
                    nLocksRemain--;
                    Thread.Sleep(50);
                    bLockTaken = Monitor.TryEnter(_listVisibleRows);
                }
                try
                {
                    if (_updateThread != null)
                    {
                        // The update thread sees this flag on its next loop check and ends.
                        _bStopUpdateThread = true;
                    }
                    if (_updateTimer != null)
                    {
                        _updateTimer.Stop();
                    }
                    _listVisibleRows.Clear();
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.ToString());
                }
                finally
                {
                    if (bLockTaken)
                    {
                        Monitor.Exit(_listVisibleRows);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message, _hwmdiClient.HWMClient.AppName);
                Trace.WriteLine(e.ToString());
            }
            try
            {
                var control = (Control)obj;
                if (control.IsHandleCreated)
                {
                    // ClearGridRows touches the grid, so it is posted to the UI thread of the
                    // passed control.
                    control.BeginInvoke(new Action(ClearGridRows));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hides the registers in the setup.
        /// </summary>
        public void HideRegisters()
        {
            HideRegistersTask(dataGridViewSetup);
        }

        /// <summary>
        /// Fills the _visibleRows list with the registers of the rows between
        /// the first and the last visible row.
        /// </summary>
        /// <returns></returns>
        public bool UpdateVisibleRows(bool bForceUpdate)
        {
            if (!_bUpdateVisibleRows && !bForceUpdate)
            {
                return false;
            }
            dataGridViewSetup.SuspendLayout();
            var nResult = false;
            {
                var bLockTaken = false;
                var nLocksRemain = 10;
                // Same lock retry as in HideRegistersTask, but with a 50 ms wait per try.
                bLockTaken = Monitor.TryEnter(_listVisibleRows, 50);
                while (!bLockTaken && nLocksRemain > 0)
                {
                    if (_bStopUpdateThread)
                    {
                        return false;
                    }
                    nLocksRemain--;
                    Thread.Sleep(50);
                    bLockTaken = Monitor.TryEnter(_listVisibleRows, 50);
                }
                try
                {
                    _listVisibleRows.Clear();
                    // Both return -1 when no row is displayed; the loop then only checks index -1,
                    // which never has an entry.
                    var nFirstRow = dataGridViewSetup.Rows.GetFirstRow(DataGridViewElementStates.Displayed);
                    var nLastRow = dataGridViewSetup.Rows.GetLastRow(DataGridViewElementStates.Displayed);
                    if (_nOldFirstRow != nFirstRow || _nOldLastRow != nLastRow)
                    {
                        nResult = true;
                    }
                    _nOldFirstRow = nFirstRow;
                    _nOldLastRow = nLastRow;
                    // Group rows in the range have no register entry and are left out.
                    for (var n = nFirstRow; n <= nLastRow; n++)
                    {
                        RegisterRow registerRow;
                        if (_listRegisterRows.TryGetValue(n, out registerRow) && registerRow != null)
                        {
                            _listVisibleRows.Add(registerRow);
                        }
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.ToString());
                }
                finally
                {
                    if (bLockTaken)
                    {
                        Monitor.Exit(_listVisibleRows);
                    }
                }
            }
            _bUpdateVisibleRows = false;
            dataGridViewSetup.ResumeLayout();
            return nResult;
        }

        /// <summary>
        /// Only vertical scrolling changes which rows are visible, and only while connected.
        /// </summary>
        private void DataGridViewSetupScroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation != ScrollOrientation.VerticalScroll)
            {
                return;
            }
            if (IsConnected())
            {
                _bUpdateVisibleRows = true;
            }
        }

        /// <summary>
        /// A resize can show more or fewer rows, so the visible list is rebuilt on the next pass
        /// while connected.
        /// </summary>
        private void DataGridViewSetupSizeChanged(object sender, EventArgs e)
        {
            if (IsConnected())
            {
                _bUpdateVisibleRows = true;
            }
        }

        /// <summary>
        /// Returns the text for a value from an enum or bitcoded value list. A bitcoded 0 without
        /// its own text gives the list's null text; any other missing text gives the unknown-value
        /// resource.
        /// </summary>
        private static string GetRegisterValue(int nCellValue, RegisterValues values)
        {
            string contentText = string.Empty;
            string sValue = Convert.ToString(nCellValue);
            switch (values.Type)
            {
                case "bitcoded":
                    contentText = values.GetBitcodedTextFromContent(nCellValue);
                    break;
                case "enum":
                    contentText = values.GetTextFromContent(sValue);
                    break;
            }
            if (string.IsNullOrEmpty(contentText))
            {
                if (values.Type == "bitcoded" && nCellValue == 0)
                {
                    contentText = values.NullValue;
                }
                else
                {
                    contentText = Resources.UnknownValue;
                }
            }
            return contentText;
        }

        /// <summary>
        /// Scrolls the grid so the given row is the first displayed.
        /// </summary>
        public void SetFirstRow(int nRow)
        {
            dataGridViewSetup.FirstDisplayedScrollingRowIndex = nRow;
        }

        /// <summary>
        /// Rebuilds the grid for one setup group, or for the whole module when the group is null.
        /// While offline, entered values are backed up before and restored after, keyed by register
        /// number.
        /// </summary>
        public void SetGroupRow(SetupGroup setupGroup)
        {
            dataGridViewSetup.SuspendLayout();
            if (!IsConnected())
            {
                BackupRegisterValues();
            }
            _listRegisterRows.Clear();
            dataGridViewSetup.Rows.Clear();
            if (setupGroup != null)
            {
                // A single group starts at depth 1 and adds no tree nodes.
                FillSetupGroup(setupGroup, 1, 0, false);
            }
            else
            {
                FillSetupRows(_bAddTreeNodes);
                _mdiView.ExpandSetupAndDiagnosticNode();
                // After the first full fill the tree already holds the group nodes, so later full
                // fills skip them.
                _bAddTreeNodes = false;
            }
            _setupGroupPath = GetSetupGroupPath(setupGroup);
            // Forced because every row index changed with the rebuild.
            UpdateVisibleRows(true);
            if (!IsConnected())
            {
                RestoreRegisterValues();
            }
            // The extra red column is inserted or removed so the column count matches the conflict
            // state.
            if (_bHasIPAddressConflict)
            {
                if (dataGridViewSetup.ColumnCount == 5)
                {
                    dataGridViewSetup.Columns.Insert(3, new DataGridViewTextBoxColumn { DefaultCellStyle = new DataGridViewCellStyle { BackColor = Color.Red } });
                }
            }
            else
            {
                if (dataGridViewSetup.ColumnCount == 6)
                {
                    dataGridViewSetup.Columns.RemoveAt(3);
                }
            }
            dataGridViewSetup.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            GetColumnWidths();
            dataGridViewSetup.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            RestoreColumnWidths();
            dataGridViewSetup.ResumeLayout();
        }

        /// <summary>
        /// Builds a file name suffix from the group and its parents, outermost first with spaces
        /// removed: "Axis 1" under "Drive" gives "_Drive_Axis1".
        /// </summary>
        private static string GetSetupGroupPath(SetupGroup setupGroup)
        {
            var sGroupPath = string.Empty;
            for (var group = setupGroup; group != null; group = group.Parent)
            {
                var groupName = group.Name;
                if (!string.IsNullOrEmpty(groupName))
                {
                    groupName = groupName.Replace(" ", "");
                    sGroupPath = $"_{groupName}{sGroupPath}";
                }
            }
            return sGroupPath;
        }

        /// <summary>
        /// Remain previously entered register values by backup in a dictionary.
        /// </summary>
        public void BackupRegisterValues()
        {
            foreach (DataGridViewRow dataGridViewRow in dataGridViewSetup.Rows)
            {
                DataGridViewCell currRegisterCell = dataGridViewRow.Cells[1];
                DataGridViewCell currNumberCell = dataGridViewRow.Cells[2];

                uint nRegister;
                if (!string.IsNullOrEmpty(currRegisterCell.EditedFormattedValue.ToString()) &&
                    uint.TryParse(currRegisterCell.EditedFormattedValue.ToString(), out nRegister))
                {
                    uint nCurrRegister = nRegister;
                    string strCurrNumber = string.Empty;
                    if (currNumberCell.EditedFormattedValue != null)
                    {
                        strCurrNumber = currNumberCell.EditedFormattedValue.ToString();
                    }
                    if (_dictRegisterValues.ContainsKey(nCurrRegister))
                    {
                        _dictRegisterValues.Remove(nCurrRegister);
                    }
                    _dictRegisterValues.Add(nCurrRegister, strCurrNumber);
                }
            }
        }

        /// <summary>
        /// Restore the previously entered register values from the backup by
        /// insertion in the setup page.
        /// </summary>
        public void RestoreRegisterValues()
        {
            if (_dictRegisterValues.Count <= 0)
            {
                return;
            }
            foreach (DataGridViewRow dataGridViewRow in dataGridViewSetup.Rows)
            {
                DataGridViewCell currRegisterCell = dataGridViewRow.Cells[1];
                DataGridViewCell currNumberCell = dataGridViewRow.Cells[2];

                uint nRegister;
                string strCurrNumber;
                if (!string.IsNullOrEmpty(currRegisterCell.EditedFormattedValue.ToString()) && uint.TryParse(currRegisterCell.EditedFormattedValue.ToString(), out nRegister)
                    && _dictRegisterValues.TryGetValue(nRegister, out strCurrNumber))
                {
                    currNumberCell.Value = strCurrNumber;
                }
            }
        }

        /// <summary>
        /// Gets the setup mode from the hwm client and calls the SetSetupMode
        /// to start or to stop the connection to the controller.
        /// </summary>
        public void CheckSetupMode()
        {
            SetSetupMode(_hwmdiClient.GetSetupMode());
        }

        /// <summary>
        /// Returns the first row whose register number matches, in ascending row order, and its
        /// read-only flag; null when none matches.
        /// </summary>
        private RegisterRow FindRegisterRow(uint nRegisterToFind, out bool bIsReadOnly)
        {
            bIsReadOnly = false;
            foreach (var keyValuePair in _listRegisterRows)
            {
                int nRow;
                uint nRegister;
                string strDisplay;
                string strType;
                RegisterValues values;
                bool bReadOnly;
                keyValuePair.Value.GetRegisterRow(out nRow, out strDisplay, out strType, out nRegister, out values, out bReadOnly);
                if (nRegister == nRegisterToFind)
                {
                    bIsReadOnly = bReadOnly;
                    return keyValuePair.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Loads a data file into the grid for display only; nothing is written to the controller.
        /// The first line must be "SD1001", the second must carry the data-file signature with at
        /// least seven words and the module name as second word, and later "RS register value"
        /// lines set values.
        /// </summary>
        private void ButtonLoadClick(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            string sProjectName;
            string sConfigName;
            _mdiView.GetProjectConfig(out sProjectName, out sConfigName);
            openFileDialog.InitialDirectory = Path.Combine(_hwmdiClient.HWMClient.GetProjectPath(sProjectName), "Configurations");
            openFileDialog.Filter = Properties.Resources.DAFilesFilter;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(openFileDialog.FileName))
                {
                    if (_nRegisterNumber == -1)
                    {
                        GetControllerRegIOMasks();
                    }
                    try
                    {
                        using (var sr = new StreamReader(openFileDialog.FileName))
                        {
                            string sRead = sr.ReadLine();
                            // The header check matches the first line written by ButtonSaveClick.
                            if (string.IsNullOrEmpty(sRead) || sRead != "SD1001")
                            {
                                throw new InvalidDataException("Invalid data file, Line: " + sRead);
                            }
                            sRead = sr.ReadLine();
                            if (string.IsNullOrEmpty(sRead) || sRead.IndexOf(" DATA FILE - Solnolia AG", StringComparison.Ordinal) == -1)
                            {
                                throw new InvalidDataException("Invalid data file, Line: " + sRead);
                            }
                            string[] values = sRead.Split(new[] {' '});
                            if (values.Length < 7)
                            {
                                throw new InvalidDataException("Invalid data file, Line: " + sRead);
                            }
                            // The second word is the module name, as written by ButtonSaveClick,
                            // so files from another module are refused.
                            if (values[1] != _xmlModuleData.Name)
                            {
                                throw new InvalidDataException("Data does not belong to module " + _xmlModuleData.Name + ", Line: " + sRead);
                            }
                            // The third line, holding the saved file path, is skipped.
                            sRead = sr.ReadLine();
                            while (!sr.EndOfStream)
                            {
                                sRead = sr.ReadLine();
                                if (sRead != null)
                                {
                                    values = sRead.Split(new char[] {' '});
                                    // An "RS" line must have exactly three words, such as "RS 100
                                    // 42".
                                    if (values[0] == "RS")
                                    {
                                        if (values.Length != 3)
                                        {
                                            throw new InvalidDataException("Invalid data file, Line: " + sRead);
                                        }
                                    }
                                }
                                uint nRegister;
                                // Comment lines, other records and non-numeric register numbers
                                // are skipped.
                                if (values[0].StartsWith(";") || values[0] != "RS" || !uint.TryParse(values[1], out nRegister))
                                {
                                    continue;
                                }
                                bool bReadOnly;
                                var registerRow = FindRegisterRow(nRegister, out bReadOnly);
                                if (registerRow == null)
                                {
                                    continue;
                                }
                                // A register the mask cannot map is shown as an error, as in the
                                // read loop.
                                if (_bUseRegisterNumberMask && _registerNumberMask != null)
                                {
                                    string sRegister = FillIOMask(_nRegisterNumber, nRegister, _nBusCarrierNumber, _nBusCarrierModuleNumber, _nSlotNumber);
                                    if (sRegister == nRegister.ToString(CultureInfo.InvariantCulture))
                                    {
                                        if (registerRow.Row < dataGridViewSetup.Rows.Count)
                                        {
                                            dataGridViewSetup.BeginInvoke(_setValueMethod, registerRow.Row, 2, int.MinValue, registerRow.Display, registerRow.Type, registerRow.Values, string.Empty, 0f, true, bReadOnly);
                                        }
                                        continue;
                                    }
                                }
                                int nValue;
                                if (!int.TryParse(values[2], out nValue))
                                {
                                    continue;
                                }
                                if (dataGridViewSetup.IsHandleCreated && registerRow.Row < dataGridViewSetup.Rows.Count)
                                {
                                    // "RS 100 42" shows 42 in the row of register 100, formatted
                                    // by that row's display type.
                                    dataGridViewSetup.BeginInvoke(_setValueMethod, registerRow.Row, 2, nValue, registerRow.Display, registerRow.Type, registerRow.Values, string.Empty, 0f, false, bReadOnly);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.ToString());
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Saves register values to a .da file under the project's Configurations folder. Online it
        /// reads the visible registers from the controller; offline it parses the values shown in
        /// the grid. Records are sorted by register number.
        /// </summary>
        private void ButtonSaveClick(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string sProjectName;
            string sConfigName;
            _mdiView.GetProjectConfig(out sProjectName, out sConfigName);
            string saveFilePath = Path.Combine(_hwmdiClient.HWMClient.GetProjectPath(sProjectName), "Configurations");
            if (!Directory.Exists(saveFilePath))
            {
                Directory.CreateDirectory(saveFilePath);
            }
            saveFileDialog.InitialDirectory = saveFilePath;
            saveFileDialog.Filter = Resources.DAFilesFilter;
            saveFileDialog.RestoreDirectory = true;
            // The default name combines the module name and group path and gets a number suffix
            // when the file already exists.
            saveFileDialog.FileName = FindUniqueFileName(saveFilePath, _xmlModuleData.Name + _setupGroupPath, ".da");
            if (saveFileDialog.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(saveFileDialog.FileName))
            {
                return;
            }
            if (_nRegisterNumber == -1)
            {
                GetControllerRegIOMasks();
            }
            var registerValues = new List<KeyValuePair<uint, int>>();
            if (IsConnected())
            {
                // Online, only visible registers are saved; each is read through its mapped number
                // but stored under its local number.
                foreach (RegisterRow registerRow in _listVisibleRows)
                {
                    int nRowIndex;
                    string strDisplay;
                    string strType;
                    RegisterValues values;
                    bool bReadOnly;
                    uint nRegister;
                    registerRow.GetRegisterRow(out nRowIndex, out strDisplay, out strType, out nRegister, out values, out bReadOnly);
                    uint nAccessNumber = 0;
                    if (_bUseRegisterNumberMask && _registerNumberMask != null)
                    {
                        string sRegister = FillIOMask(_nRegisterNumber, nRegister, _nBusCarrierNumber, _nBusCarrierModuleNumber, _nSlotNumber);
                        if (sRegister == nRegister.ToString(CultureInfo.InvariantCulture))
                        {
                            continue;
                        }
                        uint nNewRegister;
                        if (uint.TryParse(sRegister, out nNewRegister))
                        {
                            nAccessNumber = nNewRegister;
                        }
                    }
                    else
                    {
                        nAccessNumber = nRegister;
                    }
                    var nValue = 0;
                    if (Jet32GetRegister(_connection.Jet32Handle, nAccessNumber, ref nValue) != 0)
                    {
                        registerValues.Add(new KeyValuePair<uint, int>(nRegister, nValue));
                    }
                }
            }
            else
            {
                // Offline, every row with a register number is saved from its displayed content.
                foreach (DataGridViewRow dataGridViewRow in dataGridViewSetup.Rows)
                {
                    var registerCell = dataGridViewRow.Cells[1];
                    if (registerCell.Value == null)
                    {
                        continue;
                    }
                    var registerString = registerCell.Value.ToString();
                    if (string.IsNullOrEmpty(registerString))
                    {
                        continue;
                    }
                    var numberString = dataGridViewRow.Cells[2].Value.ToString();
                    // Text with a dot is taken as an IP address and stored as its numeric form;
                    // "0x1A" becomes "26".
                    if (numberString.IndexOf('.') > -1)
                    {
                        bool bIP;
                        numberString = IPHelper.ParseIPAddress(numberString, true, out bIP).ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        int number;
                        if (numberString.StartsWith("0x"))
                        {
                            if (int.TryParse(numberString.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out number))
                            {
                                numberString = number.ToString(CultureInfo.InvariantCulture);
                            }
                        }
                    }
                    if (string.IsNullOrEmpty(numberString))
                    {
                        continue;
                    }
                    int nNumber;
                    try
                    {
                        // Numbers are parsed as 64-bit and cast to int; text that does not parse
                        // is saved as 0.
                        nNumber = (int)Convert.ToInt64(numberString);
                    }
                    catch (Exception)
                    {
                        nNumber = 0;
                    }
                    uint nRegister;
                    if (uint.TryParse(registerString, out nRegister))
                    {
                        registerValues.Add(new KeyValuePair<uint, int>(nRegister, nNumber));
                    }
                }
            }

            registerValues = registerValues.OrderBy(kvp => kvp.Key).ToList();

            using (var sw = new StreamWriter(saveFileDialog.FileName))
            {
                // Writes the header and signature lines that ButtonLoadClick checks, then one "RS
                // register value" line per register.
                sw.WriteLine("SD1001");
                sw.WriteLine("; " + _xmlModuleData.Name + " DATA FILE - Solnolia AG");
                sw.WriteLine("; " + saveFileDialog.FileName);
                foreach (var kvp in registerValues)
                {
                    sw.WriteLine("RS {0} {1}", kvp.Key, kvp.Value);
                }
                sw.Flush();
            }
        }

        /// <summary>
        /// Shows default values in the grid without writing them. Defaults stored on the hardware
        /// node are used when present; otherwise defaults are collected from the setup groups.
        /// </summary>
        private void ButtonGetDefaultsClick(object sender, EventArgs e)
        {
            if (_hardwareNode.ListRegisterDefaults == null)
            {
                return;
            }
            if (_hardwareNode.ListRegisterDefaults.GetCount() == 0)
            {
                if (_xmlModuleData != null && _setupData != null)
                {
                    var collection = new Collection<KeyValuePair<uint, int>>();
                    foreach (SetupGroup setupGroup in _setupData.Groups)
                    {
                        _setupData.GetDefaults(setupGroup, collection);
                    }
                    foreach (var kvp in collection)
                    {
                        bool bReadOnly;
                        var registerRow = FindRegisterRow(kvp.Key, out bReadOnly);
                        if (registerRow == null)
                        {
                            continue;
                        }
                        dataGridViewSetup.BeginInvoke(_setValueMethod, registerRow.Row, 2, kvp.Value, registerRow.Display, registerRow.Type, registerRow.Values, string.Empty, 0f, false, bReadOnly);
                    }
                }
            }
            else
            {
                foreach (var kvp in _hardwareNode.ListRegisterDefaults.MapRegisterDefaults)
                {
                    bool bReadOnly;
                    var registerRow = FindRegisterRow(kvp.Key, out bReadOnly);
                    if (registerRow == null)
                    {
                        continue;
                    }
                    dataGridViewSetup.BeginInvoke(_setValueMethod, registerRow.Row, 2, kvp.Value, registerRow.Display, registerRow.Type, registerRow.Values, string.Empty, 0f, false, bReadOnly);
                }
            }
        }

        /// <summary>
        /// Stores the current values of writable registers as defaults on the hardware node and
        /// removes defaults of read-only registers. Online it reads the visible registers; offline
        /// it parses the grid. Any stored default marks the project modified.
        /// </summary>
        private void ButtonSetDefaultsClick(object sender, EventArgs e)
        {
            bool bSave = false;
            if (_nRegisterNumber == -1)
            {
                GetControllerRegIOMasks();
            }
            if (IsConnected())
            {
                foreach (RegisterRow registerRow in _listVisibleRows)
                {
                    int nRowIndex;
                    string strDisplay;
                    string strType;
                    RegisterValues values;
                    bool bReadOnly;
                    uint nRegister;
                    registerRow.GetRegisterRow(out nRowIndex, out strDisplay, out strType, out nRegister, out values, out bReadOnly);
                    if (!bReadOnly)
                    {
                        uint nAccessNumber = 0;
                        if (_bUseRegisterNumberMask && _registerNumberMask != null)
                        {
                            string sRegister = FillIOMask(_nRegisterNumber, nRegister, _nBusCarrierNumber, _nBusCarrierModuleNumber, _nSlotNumber);
                            if (sRegister == nRegister.ToString(CultureInfo.InvariantCulture))
                            {
                                continue;
                            }
                            uint nNewRegister;
                            if (uint.TryParse(sRegister, out nNewRegister))
                            {
                                nAccessNumber = nNewRegister;
                            }
                        }
                        else
                        {
                            nAccessNumber = nRegister;
                        }
                        var nValue = 0;
                        if (Jet32GetRegister(_connection.Jet32Handle, nAccessNumber, ref nValue) != 0)
                        {
                            _hardwareNode.ListRegisterDefaults.SetRegisterDefault(nRegister, nValue);
                            bSave = true;
                        }
                    }
                    // Read-only registers never keep a default.
                    if (bReadOnly)
                    {
                        _hardwareNode.ListRegisterDefaults.RemoveRegisterDefault(nRegister);
                    }
                }
            }
            else
            {
                foreach (DataGridViewRow dataGridViewRow in dataGridViewSetup.Rows)
                {
                    var registerCell = dataGridViewRow.Cells[1];
                    if (registerCell.Value == null)
                    {
                        continue;
                    }
                    var registerString = registerCell.Value.ToString();
                    if (string.IsNullOrEmpty(registerString))
                    {
                        continue;
                    }
                    var numberString = dataGridViewRow.Cells[2].Value.ToString();
                    if (!string.IsNullOrEmpty(numberString) && !dataGridViewRow.Cells[2].ReadOnly)
                    {
                        // Offline text with a dot is stored as its numeric IP form; "???" and
                        // non-numeric text are skipped.
                        if (numberString.IndexOf('.') > -1)
                        {
                            bool bIP;
                            uint nValue = IPHelper.ParseIPAddress(numberString, true, out bIP);
                            numberString = nValue.ToString(CultureInfo.InvariantCulture);
                        }
                        if (!string.IsNullOrEmpty(numberString) && numberString != "???")
                        {
                            int number;
                            if (numberString.StartsWith("0x"))
                            {
                                if (int.TryParse(numberString.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out number))
                                {
                                    numberString = number.ToString(CultureInfo.InvariantCulture);
                                }
                            }
                            if (int.TryParse(numberString, out number))
                            {
                                uint nRegister;
                                if (uint.TryParse(registerString, out nRegister))
                                {
                                    _hardwareNode.ListRegisterDefaults.SetRegisterDefault(nRegister, number);
                                }
                                // Marks saving even when the register number does not parse, as
                                // long as the value did.
                                bSave = true;
                            }
                        }
                    }
                    uint nRegarder;
                    if (dataGridViewRow.Cells[2].ReadOnly && uint.TryParse(registerString, out nRegarder))
                    {
                        _hardwareNode.ListRegisterDefaults.RemoveRegisterDefault(nRegarder);
                    }
                }
            }
            if (!bSave)
            {
                return;
            }
            string sProjectName;
            string sConfigName;
            _mdiView.GetProjectConfig(out sProjectName, out sConfigName);
            _hwmdiClient.HWMClient.SetProjectModified(sProjectName, true, false);
            _hwmdiClient.HWMClient.AdjustModConfigDataNode(sProjectName, sConfigName, _hardwareNode);
        }

        /// <summary>
        /// Writes all writable grid values to the controller through a temporary connection; only
        /// works while the page is offline, and shows a connection error with the IP address when
        /// connecting fails.
        /// </summary>
        private void ButtonDownloadClick(object sender, EventArgs e)
        {
            if (IsConnected())
            {
                return;
            }
            if (Connect() != 0)
            {
                foreach (DataGridViewRow dataGridViewRow in dataGridViewSetup.Rows)
                {
                    var registerCell = dataGridViewRow.Cells[1];
                    if (registerCell.Value == null)
                    {
                        continue;
                    }
                    var sRegister = registerCell.Value.ToString();
                    if (string.IsNullOrEmpty(sRegister))
                    {
                        continue;
                    }
                    var sNumber = dataGridViewRow.Cells[2].Value.ToString();
                    if (string.IsNullOrEmpty(sNumber))
                    {
                        continue;
                    }
                    if (dataGridViewRow.Cells[2].ReadOnly)
                    {
                        continue;
                    }
                    if (string.IsNullOrEmpty(sNumber))
                    {
                        sNumber = "0";
                    }
                    uint nRegister;
                    if (!uint.TryParse(sRegister, out nRegister))
                    {
                        continue;
                    }
                    int number;
                    if (int.TryParse(sNumber, out number))
                    {
                        // Mapping by mask is applied only to integer values; IP, float and string
                        // values use the plain register number.
                        if (_bUseRegisterNumberMask && _registerNumberMask != null)
                        {
                            sRegister = FillIOMask(_nRegisterNumber, nRegister, _nBusCarrierNumber, _nBusCarrierModuleNumber, _nSlotNumber);
                            if (sRegister == nRegister.ToString(CultureInfo.InvariantCulture))
                            {
                                continue;
                            }
                            uint nNewRegister;
                            if (uint.TryParse(sRegister, out nNewRegister))
                            {
                                nRegister = nNewRegister;
                            }
                        }
                        // Integer text is written as an integer register; other text is tried as
                        // IP, then float, then written as a quoted-trimmed string.
                        Jet32SetRegister(_connection.Jet32Handle, nRegister, number);
                    }
                    else
                    {
                        bool bIsIP;
                        uint nIP = IPHelper.ParseIPAddress(sNumber, true, out bIsIP);
                        if (bIsIP)
                        {
                            Jet32SetRegister(_connection.Jet32Handle, nRegister, (int) nIP);
                        }
                        else
                        {
                            float fNumber;
                            if (float.TryParse(sNumber, out fNumber))
                            {
                                Jet32SetFloatRegister(_connection.Jet32Handle, nRegister, fNumber);
                            }
                            else
                            {
                                string sValue = sNumber.Trim(new char[] {'\"'});
                                Jet32SetStringW(_connection.Jet32Handle, nRegister, 0, sValue);
                            }
                        }
                    }
                }
                // The temporary connection is closed and the offline buttons are re-enabled.
                if (Disconnect() != 0)
                {
                    SetButtonState(true);
                }
                return;
            }
            var strError = Resources.ConnectionErrorPS + ": " + ControllerDataProp.EthernetIPAddress;
            MessageBox.Show(this, strError,
                _hwmdiClient.HWMClient.AppName);
        }

        /// <summary>
        /// Returns a file name free in the folder: "Mod.da" if missing, else "Mod_1.da", "Mod_2.da"
        /// and so on. Only the name is returned, without the folder.
        /// </summary>
        public string FindUniqueFileName(string strPathName, string strFileName, string strExtension)
        {
            string strNewPath = Path.Combine(strPathName, strFileName + strExtension);
            var i = 1;
            var bFound = !File.Exists(strNewPath);
            while (!bFound)
            {
                strNewPath = Path.Combine(strPathName, strFileName + "_" + Convert.ToString(i) + strExtension);
                bFound = !File.Exists(strNewPath);
                i++;
            }
            return Path.GetFileName(strNewPath);
        }

        /// <summary>
        /// Takes new controller data and drops a live connection; the update thread then reconnects
        /// with the new data while setup mode is on and the grid is visible.
        /// </summary>
        public void ReconnectAfterControllerChange(ControllerData cData)
        {
            ControllerDataProp = cData;
            if (!IsConnected())
            {
                return;
            }
            if (Disconnect() != 0)
            {
                _nConnected = 0;
            }
        }

        /// <summary>
        /// Drops a live connection before the controller changes; the update thread reconnects
        /// later.
        /// </summary>
        public void DisconnectBeforeControllerChange()
        {
            if (!IsConnected())
            {
                return;
            }
            if (Disconnect() != 0)
            {
                _nConnected = 0;
            }
        }

        /// <summary>
        /// Drops a live connection so the changed controller data is used on the next connect.
        /// </summary>
        public void ControllerDataChanged()
        {
            if (!IsConnected())
            {
                return;
            }
            if (Disconnect() != 0)
            {
                _nConnected = 0;
            }
        }

        /// <summary>
        /// Counter of queued visibility checks, held in an array so its element can be passed by
        /// reference to Interlocked and to the queued call.
        /// </summary>
        private readonly int[] _pendingOperations = new int[1];

        /// <summary>
        /// Queues a visibility check only when none is pending, so slow UI work cannot pile up
        /// checks every two seconds.
        /// </summary>
        private void IsVisibleTimerElapsed(object sender, EventArgs e)
        {
            if (!IsHandleCreated)
                return;
            if (Interlocked.CompareExchange(ref _pendingOperations[0], 1, 0) == 0)
                this.BeginInvoke(new Action(() => UpdateVisbilityState(ref _pendingOperations[0])));
        }

        /// <summary>
        /// Connects when the grid becomes visible and disconnects when it becomes hidden, then
        /// records the new state. The pending counter is released on every path, since exceptions
        /// are swallowed.
        /// </summary>
        private void UpdateVisbilityState(ref int pendingOperations)
        {
            try
            {
                bool isHidden = Win32Utils.IsHidden(dataGridViewSetup);
                bool isVisible = !isHidden;
                if (isVisible != IsSetupVisible)
                {
                    if (!isVisible && IsConnected())
                    {
                        if (Disconnect() != 0)
                        {
                            _nConnected = 0;
                        }

                    }
                    else if (isVisible && !IsConnected())
                    {
                        _nConnected = Connect();
                    }
                    IsSetupVisible = isVisible;
                }
            }
            catch (Exception)
            {
                //Ignore
            }
            Interlocked.Decrement(ref pendingOperations);
        }
        /// <summary>
        /// Starts or stops the visibility check timer.
        /// </summary>
        public void SetVisibleTimer(bool bStart)
        {
            if (bStart)
            {
                _isVisibleTimer.Start();
            }
            else
            {
                _isVisibleTimer.Stop();
            }
        }

        /// <summary>
        /// Aborts pending requests before disconnecting so a blocked call does not hold up closing,
        /// then stops display and the timer.
        /// </summary>
        public void FormIsClosing()
        {
            AbortConnection();
            Disconnect();
            HideRegisters();
            _isVisibleTimer.Stop();
        }

        /// <summary>
        /// Read by the update thread and set on the UI thread, hence the lock.
        /// </summary>
        public bool IsSetupVisible
        {
            get
            {
                bool isSetupVisible;

                lock (_lockSetupVisible)
                {
                    isSetupVisible = _bIsSetupVisible;
                }

                return isSetupVisible;
            }
            set
            {
                lock (_lockSetupVisible)
                {
                    _bIsSetupVisible = value;
                }
            }
        }

        public string ModuleID => _strModuleID;

        public void EnableButtonLoad(bool bEnable)
        {
            buttonLoad.Enabled = bEnable;
        }

        public void EnableLoadButton(bool bEnable)
        {
            buttonSave.Enabled = bEnable;
        }

        public void EnableDownloadButton(bool bEnable)
        {
            buttonDownload.Enabled = bEnable;
        }

        public void EnableGetDefaultsButton(bool bEnable)
        {
            buttonGetDefaults.Enabled = bEnable;
        }

        public void EnableSetDefaultsButton(bool bEnable)
        {
            buttonSetDefaults.Enabled = bEnable;
        }

        /// <summary>
        /// Register number marked as indirect index in the setup data, or -1 when none was met.
        /// </summary>
        public int IndirectIndex { get; private set; }

        /// <summary>
        /// Register number marked as indirect register in the setup data, or -1 when none was met.
        /// </summary>
        public int IndirectRegister { get; private set; }

        /// <summary>
        /// IO number mask of the main module, set by GetControllerRegIOMasks.
        /// </summary>
        public RegisterIOMask IONumberMask { get; private set; }

        #region IComboboxData

        /// <summary>
        /// Fills the combobox editor for a content cell from the row's value list. Plain comboboxes
        /// take each content as the item value; checked comboboxes take it as a bit number unless
        /// the entry has first and second bits.
        /// </summary>
        public void FillComboboxData(int nRowIndex, int nColIndex, object comboBox)
        {
            RegisterRow registerRow;
            if (!_listRegisterRows.TryGetValue(nRowIndex, out registerRow) || registerRow == null)
            {
                return;
            }
            int nRow;
            uint nRegister;
            string strDisplay;
            string strType;
            bool bReadOnly;
            RegisterValues values;
            registerRow.GetRegisterRow(out nRow, out strDisplay, out strType, out nRegister, out values, out bReadOnly);
            if (values == null)
            {
                return;
            }
            var comboboxEditingControl = comboBox as GridViewComboboxEditingControl;
            if (comboboxEditingControl != null)
            {
                comboboxEditingControl.Items.Clear();
                foreach (var tempValue in values.Values)
                {
                    int iValue;
                    // Entries whose content is not an integer are left out of the list.
                    if (int.TryParse(tempValue.Content, out iValue))
                    {
                        comboboxEditingControl.Items.Add(new CcBoxItem(tempValue.Text, iValue, tempValue.FirstBit, tempValue.SecondBit));
                    }
                }
            }
            else
            {
                var checkedComboboxEditingControl = comboBox as GridViewCheckedComboboxEditingControl;
                if (checkedComboboxEditingControl != null)
                {
                    checkedComboboxEditingControl.Items.Clear();
                    foreach (var tempValue in values.Values)
                    {
                        if (tempValue.HasFirstSecondBit)
                        {
                            int iValue;
                            if (int.TryParse(tempValue.Content, out iValue))
                            {
                                checkedComboboxEditingControl.Items.Add(new CcBoxItem(tempValue.Text, iValue, tempValue.FirstBit, tempValue.SecondBit));
                            }
                        }
                        else
                        {
                            int iValue;
                            if (int.TryParse(tempValue.Content, out iValue))
                            {
                                // A bit number becomes a single-bit mask: content "3" gives 1 << 3
                                // = 8.
                                var mask = (1 << iValue);
                                checkedComboboxEditingControl.Items.Add(new CcBoxItem(tempValue.Text, mask, tempValue.FirstBit, tempValue.SecondBit));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether a row's content cell uses a list: enum registers get a plain combobox
        /// and bitcoded registers a checked one.
        /// </summary>
        public bool HasCombobox(int nRowIndex, int nColIndex, out bool bCheckedCombobox)
        {
            var bResult = false;
            bCheckedCombobox = false;
            RegisterRow registerRow;
            if (_listRegisterRows.TryGetValue(nRowIndex, out registerRow) && registerRow != null)
            {
                int nRow;
                uint nRegister;
                string strDisplay;
                string strType;
                bool bReadOnly;
                RegisterValues values;
                registerRow.GetRegisterRow(out nRow, out strDisplay, out strType, out nRegister, out values, out bReadOnly);
                if (values != null)
                {
                    switch (values.Type)
                    {
                        case "enum":
                            bResult = true;
                            break;
                        case "bitcoded":
                            bResult = true;
                            bCheckedCombobox = true;
                            break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Enum and bitcoded rows get a drop-down list; every other row gets the simple style.
        /// </summary>
        public ComboBoxStyle GetComboboxDropDownStyle(int nRowIndex, int nColIndex)
        {
            var comboBoxStyle = ComboBoxStyle.Simple;
            RegisterRow registerRow;
            if (_listRegisterRows.TryGetValue(nRowIndex, out registerRow) && registerRow != null)
            {
                int nRow;
                uint nRegister;
                string strDisplay;
                string strType;
                bool bReadOnly;
                RegisterValues values;
                registerRow.GetRegisterRow(out nRow, out strDisplay, out strType, out nRegister, out values, out bReadOnly);
                if (values != null)
                {
                    switch (values.Type)
                    {
                        case "enum":
                            comboBoxStyle = ComboBoxStyle.DropDown;
                            break;
                        case "bitcoded":
                            comboBoxStyle = ComboBoxStyle.DropDown;
                            break;
                    }
                }
            }
            return comboBoxStyle;
        }
        #endregion IComboboxData

        /// <summary>
        /// Disposes the designer components along with the form.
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
        /// Designer-built layout: button panel on the left of the split container, grid on the
        /// right, sizes and texts from resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ControllerSetupPage));
            dataGridViewSetup = new DataGridView();
            splitContainer1 = new SplitContainer();
            buttonGetDefaults = new Button();
            buttonDownload = new Button();
            buttonSetDefaults = new Button();
            buttonSave = new Button();
            buttonLoad = new Button();
            ((ISupportInitialize)dataGridViewSetup).BeginInit();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // dataGridViewSetup
            // 
            dataGridViewSetup.BorderStyle = BorderStyle.None;
            dataGridViewSetup.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(dataGridViewSetup, "dataGridViewSetup");
            dataGridViewSetup.Name = "dataGridViewSetup";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(splitContainer1, "splitContainer1");
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(buttonGetDefaults);
            splitContainer1.Panel1.Controls.Add(buttonDownload);
            splitContainer1.Panel1.Controls.Add(buttonSetDefaults);
            splitContainer1.Panel1.Controls.Add(buttonSave);
            splitContainer1.Panel1.Controls.Add(buttonLoad);
            splitContainer1.Panel2.Controls.Add(dataGridViewSetup);
            // 
            // buttonGetDefaults
            // 
            resources.ApplyResources(buttonGetDefaults, "buttonGetDefaults");
            buttonGetDefaults.Name = "buttonGetDefaults";
            buttonGetDefaults.UseVisualStyleBackColor = true;
            // 
            // buttonDownload
            // 
            resources.ApplyResources(buttonDownload, "buttonDownload");
            buttonDownload.Name = "buttonDownload";
            buttonDownload.UseVisualStyleBackColor = true;
            // 
            // buttonSetDefaults
            // 
            resources.ApplyResources(buttonSetDefaults, "buttonSetDefaults");
            buttonSetDefaults.Name = "buttonSetDefaults";
            buttonSetDefaults.UseVisualStyleBackColor = true;
            // 
            // buttonSave
            // 
            resources.ApplyResources(buttonSave, "buttonSave");
            buttonSave.Name = "buttonSave";
            buttonSave.UseVisualStyleBackColor = true;
            // 
            // buttonLoad
            // 
            resources.ApplyResources(buttonLoad, "buttonLoad");
            buttonLoad.Name = "buttonLoad";
            buttonLoad.UseVisualStyleBackColor = true;
            // 
            // ControllerSetupPage
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitContainer1);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ControllerSetupPage";
            ShowIcon = false;
            ShowInTaskbar = false;
            ((ISupportInitialize)dataGridViewSetup).EndInit();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Memory type codes for CtrldestDotNet; the read loop uses only the integer, float and
        /// text variable types.
        /// </summary>
        public enum CtrlMemTypeDotNet
        {
            eJet32IntReg = 0,
            eJet32FloatReg = 1,
            eJet32Flag = 2,
            eJet32Output = 3,
            eJet32Input = 4,
            eJet32TextVar = 5,
            eJet32DateTime = 6,
            eJet32RegBit = 7,
            eJet32VariantReg = 8,
            eJet32StxMemBit = 50,
            eJet32StxMemBool = 51,
            eJet32StxMemInt8 = 52,
            eJet32StxMemByte = 53,
            eJet32StxMemInt16 = 54,
            eJet32StxMemWord = 55,
            eJet32StxMemLong = 56,
            eJet32StxMemFloat = 57,
            eJet32StxMemDouble = 58,
            eJet32StxMemString = 59,
            eJet32StxMemTimer = 60,
            eJet32StxMemDateTime = 61,
            eJet32StxProgStatus = 62,
            eJet32StxMemRegString = 63,
            eJet32StxMemWideString = 64,
            eJet32StxMemDword = 65,
            eJet32StxMemUserDefined = 99,
        }

        /// <summary>
        /// Register descriptor passed to the batched native read; field order and types give the
        /// layout the native side reads.
        /// </summary>
        public struct CtrldestDotNet
        {
            public uint dwStructSize;
            public CtrlMemTypeDotNet typeMem;
            public uint dwNumber;
            public int bIndirect;
            public int lOffset;
            public int nSize;
            public int nBlockMode;
            public IntPtr lpOffsetDependency;
            public int nBitNo;
            public IntPtr lpDimensions;
            public int bForceType;
            public StxMemAccessDotNet stxMemAccess;
            public IntPtr lpszSTXMemDescr;
            public int nStringLen;
            public uint dwSTXAddrOffset;
            public CtrlMemTypeDotNet typeMemBase;
        }

        public struct DimensionDotNet
        {
            public uint dwStructSize;
            public int bIndirect;
            public uint dwSize;
            public int bIndRowOffset;
            public uint dwRowOfffset;
        }

        public struct DimensionsDotNet
        {
            public uint dwStructSize;
            public uint nDim;
            public IntPtr lpArrayDimensions;
        }

        public enum StxMemAccessDotNet
        {
            eSTXMemAccessAbsolute = 0,
            eSTXMemAccessDefault = 1,
            eSTXMemAccessResident = 2,
            eSTXMemAccessRLNumber = 3,
        }

        /// <summary>
        /// Layout used to read one native variant; only the vt type tag is read from each slot.
        /// </summary>
        public struct Variant
        {
            public ushort vt;
            public ushort wReserved1;
            public ushort wReserved2;
            public ushort wReserved3;
            public int data01;
            public int data02;
        }
    }
}
