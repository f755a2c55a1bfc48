using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using Interop.JETINTELLISENSELib;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.VelneNex;
using Solnolia.Common.Symbols;
using Solnolia.Common.Workspace;
using Solnolia.Controls;
using Solnolia.Controls.Colors;
using static Solnolia.Jet64DotNet.Jet32;
using FenvoDor.Interfaces;
using FenvoDor.Properties;
using IAxis = Solnolia.Common.Hardware.IAxis;
using ISymbols = Solnolia.Common.Symbols.ISymbols;

namespace FenvoDor.ViewClasses
{
    public partial class UserDefinedSetupPage : Form, IJetIntelliSenseTarget
    {
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private readonly HardwareNode _hardwareNode;

        private ControllerData _controllerData;
        private readonly object _syncUpdate = new object();

        private int _nConnected;
        private ConnectionJet32 _connection;
        private bool _bSetupMode;

        private System.Windows.Forms.Timer _updateTimer;
        private bool _bUpdateIntervalReached;
        private bool _bUpdateVisibleRows;

        private Thread _updateThread;
        private ThreadStart _updateThreadStart;
        private volatile bool _bStopUpdateThread;

        private int _nFirstVisibleRow;
        private int _nLastVisibleRow;

        private bool _bIntellisenseDotPressed;

        private readonly bool _bSTX;
        private readonly bool _bChangeContentWithDlg;
        private readonly bool _bUsePlusMinusToIncDecContent;

        private readonly DataGridViewColumn _typeCol;
        private bool _bHasIPAddressConflict;
        private readonly IAxis _ethernetAxis;
        private bool _bComboboxEditEventSet;
        private ComboBox _cbTypeCol;
        private bool _bSplitterMoved;
        private readonly System.Windows.Forms.Timer _isVisibleTimer;
        private readonly object _lockSetupVisible = new object();
        private bool _bIsSetupVisible;
        private readonly int[] _pendingOperations = new int[1];

        private const int JET32_BT_IN = 0;
        private const int JET32_BT_OUT = 1;
        private const int JET32_BT_FLAG = 2;
        private const string SZ_DLL_IMPORT_NAME = "Jet64Ex2.dll";

        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int Jet32AbortRequestEx(ref INTERFACEPARAMWDotNet lpInterfaceParam, uint dwThreadId);

        [DllImport("kernel32.dll")]
        private static extern uint GetCurrentThreadId();

        public UserDefinedSetupPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareNode hwNode, IControllerData cData, XmlHardwareData xmlControllerData, bool bSTX, bool bChangeContentWithDlg, bool bUsePlusMinusToIncDecContent, IAxis ethernetAxis = null)
        {
            InitializeComponent();

            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _hardwareNode = hwNode;
            if (hwNode.ID != xmlControllerData.ID && hwNode.ArrChildNodes.Count > 0 && hwNode.ArrChildNodes[0].ID == xmlControllerData.ID)
            {
                _hardwareNode = hwNode.ArrChildNodes[0];
            }
            
            _controllerData = cData as ControllerData;

            _nFirstVisibleRow = -1;
            _nLastVisibleRow = -1;

            _bSTX = bSTX;

            IsSetupVisible = false;
            _isVisibleTimer = new System.Windows.Forms.Timer();
            _isVisibleTimer.Tick += IsVisibleTimerElapsed;
            _isVisibleTimer.Interval = 2000;
            _bHasIPAddressConflict = false;
            _ethernetAxis = ethernetAxis;

            _bChangeContentWithDlg = bChangeContentWithDlg;
            _bUsePlusMinusToIncDecContent = bUsePlusMinusToIncDecContent;

            dataGridViewUserDefinedSetup.CellDoubleClick += DataGridViewUserDefinedSetupCellDoubleClick;
            dataGridViewUserDefinedSetup.KeyDown += DataGridViewUserDefinedSetupKeyDown;

            if (_hwmdiClient.HWMClient.JetIntellisense != null)
            {
                _hwmdiClient.HWMClient.JetIntellisense.RegisterTarget(dataGridViewUserDefinedSetup.Handle.ToInt64(), this);

                var nCurrentThreadId = GetCurrentThreadId();
                _hwmdiClient.HWMClient.JetIntellisense.set_EnableThreadID(true, Convert.ToInt32(nCurrentThreadId));
            }

            dataGridViewUserDefinedSetup.EnableHeadersVisualStyles = false;
            dataGridViewUserDefinedSetup.DataError += DataGridViewUserDefinedSetupDataError;
            dataGridViewUserDefinedSetup.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewUserDefinedSetup.CellValueChanged += DataGridViewUserDefinedSetupCellValueChanged;
            dataGridViewUserDefinedSetup.SizeChanged += DataGridViewUserDefinedSetupSizeChanged;
            dataGridViewUserDefinedSetup.Scroll += DataGridViewUserDefinedSetupScroll;

            dataGridViewUserDefinedSetup.AutoGenerateColumns = false;
            dataGridViewUserDefinedSetup.AllowUserToAddRows = true;
            dataGridViewUserDefinedSetup.AllowUserToDeleteRows = true;

            var nameColumn = dataGridViewUserDefinedSetup.Columns["NameCol"];
            var numberColumn = dataGridViewUserDefinedSetup.Columns["NumberCol"];
            var contentColumn = dataGridViewUserDefinedSetup.Columns["ContentCol"];
            _typeCol = dataGridViewUserDefinedSetup.Columns["TypeCol"];
            var commentColumn = dataGridViewUserDefinedSetup.Columns["CommentCol"];

            if (nameColumn != null)
            {
                nameColumn.DataPropertyName = "Name";
            }

            if (numberColumn != null)
            {
                numberColumn.DataPropertyName = "Number";
            }

            if (contentColumn != null)
            {
                contentColumn.DataPropertyName = "Content";
                contentColumn.ReadOnly = _bChangeContentWithDlg;
                contentColumn.CellTemplate.Style.ForeColor = JetColors.Text;
            }

            if (_typeCol != null)
            {
                _typeCol.DataPropertyName = "Type";
            }

            if (commentColumn != null)
            {
                commentColumn.DataPropertyName = "Comment";
                commentColumn.CellTemplate.Style.ForeColor = Color.Green;
            }

            dataGridViewUserDefinedSetup.CellMouseUp += DataGridViewUserDefinedSetupCellMouseUp;
            dataGridViewUserDefinedSetup.MouseUp += DataGridViewUserDefinedSetupMouseUp;
            contextMenuStripDisplayType.ItemClicked += ContextMenuStripDisplayTypeItemClicked;
            dataGridViewUserDefinedSetup.RowsRemoved += DataGridViewUserDefinedSetupRowsRemoved;
            dataGridViewUserDefinedSetup.RowsAdded += DataGridViewUserDefinedSetupRowsAdded;
            dataGridViewUserDefinedSetup.GotFocus += FormGotFocus;
            dataGridViewUserDefinedSetup.LostFocus += DataGridViewUserDefinedSetupLostFocus;
            dataGridViewUserDefinedSetup.Leave += DataGridViewUserDefinedSetupLeave;
            Deactivate += UserDefinedSetupPageDeactivate;
            dataGridViewUserDefinedSetup.CellBeginEdit += DataGridViewUserDefinedSetupCellBeginEdit;
            dataGridViewUserDefinedSetup.EditingControlShowing += DataGridViewUserDefinedSetupOnEditingControlShowing;

            contextMenuStripImportExport.ItemClicked += ContextMenuStripImportExportItemClicked;
            contextMenuStripImportExport.Opening += ContextMenuStripImportExportOpening;

            foreach (DataGridViewColumn col in dataGridViewUserDefinedSetup.Columns)
            {
                col.HeaderCell.ContextMenuStrip = contextMenuStripImportExport;
            }

            FillData();
        }

        private void DataGridViewUserDefinedSetupOnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs dataGridViewEditingControlShowingEventArgs)
        {
            _cbTypeCol = dataGridViewEditingControlShowingEventArgs.Control as ComboBox;
            if (_cbTypeCol != null && !_bComboboxEditEventSet)
            {
                _cbTypeCol.DropDown += CBOnDropDown;
                _bComboboxEditEventSet = true;
            }
        }

        private void CBOnDropDown(object sender, EventArgs eventArgs)
        {
            if (_cbTypeCol != null && _bSplitterMoved)
            {
                _cbTypeCol.DroppedDown = true;
                _cbTypeCol.Refresh();
                _cbTypeCol.DroppedDown = true;
                _cbTypeCol.Refresh();
                _bSplitterMoved = false;
            }
        }

        private void DataGridViewUserDefinedSetupLostFocus(object sender, EventArgs e)
        {
            CloseContextMenuStrip();
        }

        private void DataGridViewUserDefinedSetupMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            if (e.Y <= dataGridViewUserDefinedSetup.ColumnHeadersHeight)
                return;

            var rowsHeight = dataGridViewUserDefinedSetup.Rows.GetRowsHeight(DataGridViewElementStates.Displayed) + dataGridViewUserDefinedSetup.ColumnHeadersHeight;
            var columnsWidth = dataGridViewUserDefinedSetup.Columns.GetColumnsWidth(DataGridViewElementStates.Displayed) + dataGridViewUserDefinedSetup.RowHeadersWidth;

            if (e.Y > rowsHeight || e.X > columnsWidth)
                return;

            var clickedRowIdx = -1;

            if (dataGridViewUserDefinedSetup.SelectedCells.Count > 0)
            {
                var cell = dataGridViewUserDefinedSetup.SelectedCells[0];
                if (cell != null)
                {
                    clickedRowIdx = cell.RowIndex;
                }
            }
            else if (dataGridViewUserDefinedSetup.SelectedRows.Count > 0)
            {
                var row = dataGridViewUserDefinedSetup.SelectedRows[0];
                if (row != null)
                {
                    clickedRowIdx = row.Index;
                }
            }

            if (clickedRowIdx < 0 || clickedRowIdx >= _hardwareNode.UserDefinedSetupRows.Count)
                return;

            var udRow = _hardwareNode.UserDefinedSetupRows[clickedRowIdx];
            if (udRow == null)
                return;

            if (udRow.Type == "int")
            {
                decimalToolStripMenuItem.Enabled = true;
                decimalToolStripMenuItem.Checked = false;
                hexdecimalToolStripMenuItem.Enabled = true;
                hexdecimalToolStripMenuItem.Checked = false;
                binaryToolStripMenuItem.Enabled = true;
                binaryToolStripMenuItem.Checked = false;
                IPAddressToolStripMenuItem.Enabled = true;
                IPAddressToolStripMenuItem.Checked = false;

                switch (udRow.CellType)
                {
                    case UserDefinedSetupRow.DisplayCellType.Decimal:
                        decimalToolStripMenuItem.Checked = true;
                        break;
                    case UserDefinedSetupRow.DisplayCellType.Hexadecimal:
                        hexdecimalToolStripMenuItem.Checked = true;
                        break;
                    case UserDefinedSetupRow.DisplayCellType.Binary:
                        binaryToolStripMenuItem.Checked = true;
                        break;
                    case UserDefinedSetupRow.DisplayCellType.IPAddress:
                        IPAddressToolStripMenuItem.Checked = true;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                decimalToolStripMenuItem.Enabled = false;
                hexdecimalToolStripMenuItem.Enabled = false;
                binaryToolStripMenuItem.Enabled = false;
                IPAddressToolStripMenuItem.Enabled = false;
            }
            _hwmdiClient?.HWMClient?.CloseMFCPopupMenu(false);
            var screenPoint = dataGridViewUserDefinedSetup.PointToScreen(new Point(e.X, e.Y));
            contextMenuStripDisplayType.Show(screenPoint.X, screenPoint.Y);
        }

        private void DataGridViewUserDefinedSetupCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if(e.ColumnIndex == 2 && !_bSetupMode)
            {
                e.Cancel = true;
                return;
            }
        }

        private void UserDefinedSetupPageDeactivate(object sender, EventArgs e)
        {
            CloseContextMenuStrip();
        }

        private void DataGridViewUserDefinedSetupLeave(object sender, EventArgs e)
        {
            CloseContextMenuStrip();
        }

        public void CloseContextMenuStrip()
        {
            if(contextMenuStripDisplayType.Visible)
            {
                contextMenuStripDisplayType.Close();
            }

            if(contextMenuStripImportExport.Visible)
            {
                contextMenuStripImportExport.Close();
            }
        }

        private void DataGridViewUserDefinedSetupCellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex > -1)
            {
                dataGridViewUserDefinedSetup.CurrentCell = dataGridViewUserDefinedSetup.Rows[e.RowIndex].Cells[e.ColumnIndex];
            }
            else
            {
                dataGridViewUserDefinedSetup.ClearSelection();
                dataGridViewUserDefinedSetup.CurrentCell = dataGridViewUserDefinedSetup.Rows[e.RowIndex].Cells[0];
                dataGridViewUserDefinedSetup.Rows[e.RowIndex].Selected = true;
            }
        }

        private void FillData()
        {
            foreach (var udRow in _hardwareNode.UserDefinedSetupRows)
            {
                CalculateNumber(udRow);
                int idx = dataGridViewUserDefinedSetup.Rows.Add(udRow.Name, udRow.Number, string.Empty, udRow.Type, udRow.Comment);
                if (udRow.CommentRow)
                {
                    udRow.Number = string.Empty;
                    dataGridViewUserDefinedSetup.Rows[idx].Cells[0].Style.ForeColor = Color.Green;
                    if (dataGridViewUserDefinedSetup.Rows[idx].Cells[1].Value != null &&
                        !string.IsNullOrEmpty(dataGridViewUserDefinedSetup.Rows[idx].Cells[1].Value.ToString()))
                    {
                        dataGridViewUserDefinedSetup.Rows[idx].Cells[1].Value = string.Empty;
                    }
                }
            }
        }

        private void CalculateNumber(UserDefinedSetupRow udRow)
        {
            if (udRow.CommentRow)
            {
                udRow.Number = String.Empty;
                return;
            }

            if (int.TryParse(udRow.Name, out int number))
            {
                udRow.Number = number.ToString(CultureInfo.InvariantCulture);
                if (String.IsNullOrEmpty(udRow.Type))
                {
                    udRow.Type = "int";
                }
            }
            else
            {
                string projectName, configName;
                _mdiView.GetProjectConfig(out projectName, out configName);
                var config = new ProjectConfig(projectName, configName);
                ISymbols symbols = ServiceProvider.Get<ISymbolService>().ProjectSymbols(config);
                Symbol symbol = symbols.Find.Symbol(udRow.Name);
                if (symbol.Type != null && !String.IsNullOrEmpty(symbol.Type.GetName()))
                {
                    if (symbol.IsResident())
                    {
                        udRow.Number = symbols.RegisterFromResident((uint) symbol.Addr).ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        udRow.Number = symbol.Addr.ToString(CultureInfo.InvariantCulture);
                    }
                    udRow.Type = SymbolTypeToSetupType(symbol.Type.GetName());
                }
                else
                {
                    udRow.Number = Resources.UnknownName;
                }
            }
        }

        private void DataGridViewUserDefinedSetupRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        private void ContextMenuStripImportExportOpening(object sender, CancelEventArgs e)
        {
            bool bIsConnected = IsConnected();
            importToolStripMenuItem.Enabled = !bIsConnected;
            exportToolStripMenuItem.Enabled = !bIsConnected;

            if (dataGridViewUserDefinedSetup.Rows.Count == 1 && dataGridViewUserDefinedSetup.Rows[0].IsNewRow)
            {
                exportToolStripMenuItem.Enabled = false;
            }
        }

        private void ContextMenuStripImportExportItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == importToolStripMenuItem)
            {
                var openFileDialog = new OpenFileDialog();

                _mdiView.GetProjectConfig(out var projectName, out var configName);

                openFileDialog.InitialDirectory = _hwmdiClient.HWMClient.GetProjectPath(projectName);
                openFileDialog.Filter = string.Format(Resources.SetupOpenFilesFilter, ApplicationInfo.ApplicationName);
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK
                    && !String.IsNullOrEmpty(openFileDialog.FileName))
                {
                    LoadSetupDoc(openFileDialog.FileName);
                }
            }
            else if (e.ClickedItem == exportToolStripMenuItem)
            {
                var saveFileDialog = new SaveFileDialog();

                _mdiView.GetProjectConfig(out var projectName, out var configName);

                saveFileDialog.InitialDirectory = _hwmdiClient.HWMClient.GetProjectPath(projectName);
                saveFileDialog.Filter = string.Format(Resources.SetupSaveFilesFilter, ApplicationInfo.ApplicationName);
                saveFileDialog.RestoreDirectory = true;

                if (saveFileDialog.ShowDialog() == DialogResult.OK
                    && !String.IsNullOrEmpty(saveFileDialog.FileName))
                {
                    SaveSetupDoc(saveFileDialog.FileName);
                }
            }
        }

        private void LoadSetupDoc(string strFileName)
        {
            try
            {
                var readerSettings = new XmlReaderSettings
                {
                    DtdProcessing = DtdProcessing.Ignore,
                    XmlResolver = null
                };

                XPathDocument xmlDoc;
                using (var reader = XmlReader.Create(strFileName, readerSettings))
                {
                    xmlDoc = new XPathDocument(reader);
                }
                var nav = xmlDoc.CreateNavigator();

                var navIter = nav.Select("//Rows/Row");
                if (navIter.Count > 0)
                {
                    for (int i = 0; i < navIter.Count; i++)
                    {
                        navIter.MoveNext();
                        var nodeDeviceData = navIter.Current;
                        var nodeName = nodeDeviceData?.SelectSingleNode("Name");
                        if (nodeName?.Value == null) continue;

                        var udRow = new UserDefinedSetupRow();
                        var nodeFlags = nodeDeviceData.SelectSingleNode("Flags");
                        var nodeType = nodeDeviceData.SelectSingleNode("Type");
                        var nodeComment = nodeDeviceData.SelectSingleNode("Comment");

                        udRow.Name = nodeName.Value;
                        CalculateNumber(udRow);

                        int nFlags = 0;
                        if (nodeFlags != null)
                        {
                            nFlags = nodeFlags.ValueAsInt;
                        }

                        switch (nFlags)
                        {
                            case 1:
                                udRow.CellType = UserDefinedSetupRow.DisplayCellType.Decimal;
                                break;
                            case 2:
                                udRow.CellType = UserDefinedSetupRow.DisplayCellType.Hexadecimal;
                                break;
                            case 4:
                                udRow.CellType = UserDefinedSetupRow.DisplayCellType.Binary;
                                break;
                            case 32:
                                udRow.CellType = UserDefinedSetupRow.DisplayCellType.IPAddress;
                                break;
                            default:
                                udRow.CellType = UserDefinedSetupRow.DisplayCellType.Decimal;
                                break;
                        }

                        udRow.Type = nodeType != null ? nodeType.Value : "int";
                        udRow.Comment = nodeComment != null ? nodeComment.Value : string.Empty;

                        _hardwareNode.UserDefinedSetupRows.Add(udRow);
                        dataGridViewUserDefinedSetup.Rows.Add(udRow.Name, udRow.Number, string.Empty, udRow.Type, udRow.Comment);
                    }

                    string strProject, strConfig;
                    _mdiView.GetProjectConfig(out strProject, out strConfig);
                    _hwmdiClient.HWMClient.SetProjectModified(strProject, true, true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, _hwmdiClient.HWMClient.AppName);
            }
        }

        private void SaveSetupDoc(string strFileName)
        {
            XmlWriter xmlWriter = null;

            try
            {
                var xmlWriterSettings = new XmlWriterSettings
                {
                    Indent = true,
                    IndentChars = "\t"
                };

                xmlWriter = XmlWriter.Create(strFileName, xmlWriterSettings);

                xmlWriter.WriteStartElement("WinSym-SetupFile");

                xmlWriter.WriteAttributeString("FileVersion", "1");
                xmlWriter.WriteAttributeString("ProductVersion", _hwmdiClient.HWMClient.ProductVersion);
                xmlWriter.WriteComment("** DO NOT EDIT **");

                xmlWriter.WriteStartElement("General");

                    xmlWriter.WriteStartElement("UpdateInterval");
                    xmlWriter.WriteValue(1000);
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("Active");
                    xmlWriter.WriteValue(1);
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("LockInput");
                    xmlWriter.WriteValue(0);
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("AlignContentCol");
                    xmlWriter.WriteValue(0);
                    xmlWriter.WriteEndElement();

                xmlWriter.WriteEndElement(); // General

                xmlWriter.WriteStartElement("Rows");
                    foreach (var udRow in _hardwareNode.UserDefinedSetupRows)
                    {
                        xmlWriter.WriteStartElement("Row");

                            xmlWriter.WriteStartElement("Name");
                            xmlWriter.WriteValue(udRow.Name);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement("Flags");

                            int nFlags = 0;
                            switch (udRow.CellType)
                            {
                                case UserDefinedSetupRow.DisplayCellType.Decimal:
                                    nFlags = 1;
                                    break;
                                case UserDefinedSetupRow.DisplayCellType.Hexadecimal:
                                    nFlags = 2;
                                    break;
                                case UserDefinedSetupRow.DisplayCellType.Binary:
                                    nFlags = 4;
                                    break;
                                case UserDefinedSetupRow.DisplayCellType.IPAddress:
                                    nFlags = 32;
                                    break;
                            }

                            xmlWriter.WriteValue(nFlags);
                            xmlWriter.WriteEndElement();

                            if (!string.IsNullOrEmpty(udRow.Type) && udRow.Type != "int")
                            {
                                xmlWriter.WriteStartElement("Type");
                                xmlWriter.WriteValue(udRow.Type);
                                xmlWriter.WriteEndElement();
                            }

                            if (!string.IsNullOrEmpty(udRow.Comment))
                            {
                                xmlWriter.WriteStartElement("Comment");
                                xmlWriter.WriteValue(udRow.Comment);
                                xmlWriter.WriteEndElement();
                            }

                        xmlWriter.WriteEndElement(); // Row
                    }
                
                xmlWriter.WriteEndElement(); // Rows

                xmlWriter.WriteStartElement("Columns");

                xmlWriter.WriteStartElement("ColumnWidthHeader");
                xmlWriter.WriteValue(42);
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("ColumnWidthName");
                xmlWriter.WriteValue(180);
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("ColumnWidthValue");
                xmlWriter.WriteValue(80);
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("ColumnWidthContent");
                xmlWriter.WriteValue(130);
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("ColumnWidthType");
                xmlWriter.WriteValue(80);
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("ColumnWidthComment");
                xmlWriter.WriteValue(750);
                xmlWriter.WriteEndElement();

                xmlWriter.WriteEndElement(); // Columns

                xmlWriter.WriteEndElement(); // WinSym-SetupFile
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, _hwmdiClient.HWMClient.AppName);
            }
            finally
            {
                xmlWriter?.Close();
            }
        }

        private void DataGridViewUserDefinedSetupKeyDown(object sender, KeyEventArgs e)
        {
            if (dataGridViewUserDefinedSetup.CurrentCell == null || dataGridViewUserDefinedSetup.CurrentCell.ColumnIndex != 2 || !IsConnected())
                return;

            switch (e.KeyCode)
            {
                case Keys.Enter:
                {
                    if (_bChangeContentWithDlg)
                    {
                        e.Handled = true;
                        HandleContentChangeDialog(dataGridViewUserDefinedSetup.CurrentCell.RowIndex, dataGridViewUserDefinedSetup.CurrentCell.ColumnIndex);
                        dataGridViewUserDefinedSetup.Focus();
                    }

                    break;
                }
                case Keys.Add:
                case Keys.Oemplus:
                {
                    if (_bUsePlusMinusToIncDecContent)
                    {
                        int nOffset = 1;
                        if (e.Shift)
                        {
                            nOffset *= 10;
                        }

                        if (e.Control)
                        {
                            nOffset *= 100;
                        }

                        IncDecContent(dataGridViewUserDefinedSetup.CurrentCell.RowIndex, dataGridViewUserDefinedSetup.CurrentCell.ColumnIndex, nOffset);
                    }

                    break;
                }
                case Keys.Subtract:
                case Keys.OemMinus:
                {
                    if (_bUsePlusMinusToIncDecContent)
                    {
                        int nOffset = -1;
                        if (e.Shift)
                        {
                            nOffset *= 10;
                        }

                        if (e.Control)
                        {
                            nOffset *= 100;
                        }

                        IncDecContent(dataGridViewUserDefinedSetup.CurrentCell.RowIndex, dataGridViewUserDefinedSetup.CurrentCell.ColumnIndex, nOffset);
                    }

                    break;
                }
            }
        }

        private void DataGridViewUserDefinedSetupCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!_bChangeContentWithDlg || e.ColumnIndex != 2 || !IsConnected())
                return;

            HandleContentChangeDialog(e.RowIndex, e.ColumnIndex);
            dataGridViewUserDefinedSetup.Focus();
        }

        private void HandleContentChangeDialog(int nRow, int nCol)
        {
            var userDefinedContentDlg = new UserDefinedContentDlg();

            if (nRow >= dataGridViewUserDefinedSetup.Rows.Count || nCol >= dataGridViewUserDefinedSetup.ColumnCount)
                return;

            if (dataGridViewUserDefinedSetup.Rows[nRow].Cells[0].Value == null)
                return;

            // suppress dialog for unknown symbols
            object regValue = dataGridViewUserDefinedSetup.Rows[nRow].Cells[1].Value;
            if (regValue != null && regValue.ToString() == Resources.UnknownName)
                return;

            string contentValue = dataGridViewUserDefinedSetup.Rows[nRow].Cells[nCol].Value != null
                ? dataGridViewUserDefinedSetup.Rows[nRow].Cells[nCol].Value.ToString()
                : string.Empty;
            string symbolType = dataGridViewUserDefinedSetup.Rows[nRow].Cells[3].Value != null
                ? dataGridViewUserDefinedSetup.Rows[nRow].Cells[3].Value.ToString()
                : string.Empty;

            string strRegister = dataGridViewUserDefinedSetup.Rows[nRow].Cells[0].Value.ToString();
            userDefinedContentDlg.SetContent(contentValue, symbolType, strRegister);

            if (userDefinedContentDlg.ShowDialog() != DialogResult.OK)
                return;

            var strValue = userDefinedContentDlg.GetContent();

            var cellType = UserDefinedSetupRow.DisplayCellType.Decimal;
            if (strValue.StartsWith("0x"))
            {
                cellType = UserDefinedSetupRow.DisplayCellType.Hexadecimal;
            }
            else if (strValue.StartsWith("0b"))
            {
                cellType = UserDefinedSetupRow.DisplayCellType.Binary;
            }
            else if (strValue.Contains("."))
            {
                cellType = UserDefinedSetupRow.DisplayCellType.IPAddress;
            }

            try
            {
                var nRegister = Convert.ToUInt32(regValue);
                SetRegisterValue(nRegister, symbolType, strValue, cellType, out var bFormatError);
                if (bFormatError)
                {
                    MessageBox.Show(this, Resources.ErrorWrongFormat, _hwmdiClient.HWMClient.AppName);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        private void IncDecContent(int nRow, int nCol, int nOffset)
        {
            if (nRow >= dataGridViewUserDefinedSetup.Rows.Count || dataGridViewUserDefinedSetup.Rows[nRow].Cells[nCol].Value == null)
                return;

            if (dataGridViewUserDefinedSetup.Rows[nRow].Cells[0].Value == null)
                return;

            var udRow = _hardwareNode.UserDefinedSetupRows[nRow];
            if (udRow == null || udRow.CommentRow)
                return;

            var strValue = dataGridViewUserDefinedSetup.Rows[nRow].Cells[nCol].Value.ToString();

            var nContent = ReFormatValue(strValue, udRow.CellType, out var noFormatError);
            var strType = dataGridViewUserDefinedSetup.Rows[nRow].Cells[3].Value.ToString();
            var strRegister = udRow.Number;

            try
            {
                var nRegister = Convert.ToUInt32(strRegister);
                nContent += nOffset;
                SetRegisterValue(nRegister, strType, nContent.ToString(CultureInfo.InvariantCulture), UserDefinedSetupRow.DisplayCellType.Decimal, out noFormatError);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        private void FormGotFocus(object sender, EventArgs e)
        {
            _hwmdiClient?.HWMClient?.CloseMFCPopupMenu(true);
        }

        private void DataGridViewUserDefinedSetupScroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation != ScrollOrientation.VerticalScroll)
                return;

            if (IsConnected())
            {
                _bUpdateVisibleRows = true;
            }
        }

        private void DataGridViewUserDefinedSetupSizeChanged(object sender, EventArgs e)
        {
            if (IsConnected())
            {
                _bUpdateVisibleRows = true;
            }
        }

        private void DataGridViewUserDefinedSetupRowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (IsSetupVisible)
            {
                _mdiView.GetProjectConfig(out string strProject, out string strConfig);
                _hwmdiClient.HWMClient.SetProjectModified(strProject, true, true);

                for (int nIndex = e.RowIndex + e.RowCount - 1; nIndex >= e.RowIndex; nIndex--)
                {
                    if (nIndex >= 0 && nIndex < _hardwareNode.UserDefinedSetupRows.Count)
                    {
                        _hardwareNode.UserDefinedSetupRows.RemoveAt(nIndex);
                    }
                }
            }
        }

        private void DataGridViewUserDefinedSetupDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(this, e.Exception.Message, _hwmdiClient.HWMClient.AppName);
        }

        private void DataGridViewUserDefinedSetupCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_hardwareNode.UserDefinedSetupRows.Count - 1 < e.RowIndex)
            {
                for (int n = _hardwareNode.UserDefinedSetupRows.Count - 1; n < e.RowIndex; n++)
                {
                    var newUDS = new UserDefinedSetupRow();
                    _hardwareNode.UserDefinedSetupRows.Add(newUDS);
                    dataGridViewUserDefinedSetup.Rows[n + 1].Cells["CommentCol"].Style.ForeColor = Color.Green;
                }
            }

            var udRow = _hardwareNode.UserDefinedSetupRows[e.RowIndex];
            var dataRow = dataGridViewUserDefinedSetup.Rows[e.RowIndex];
            var cellValue = dataRow.Cells[e.ColumnIndex].Value;
            var strValue = string.Empty;
            if(cellValue != null)
            {
                strValue = cellValue.ToString();
            }

            bool bIsValidUpdate = true;
            switch(e.ColumnIndex)
            {
                case 0:
                {
                    if (dataRow.Cells["NameCol"].IsInEditMode)
                    {
                        var nameValue = dataRow.Cells["NameCol"].Value;
                        if (nameValue != null)
                        {
                            var name = nameValue.ToString();

                            if (name.StartsWith("//"))
                            {
                                dataRow.Cells["NameCol"].Style.ForeColor = Color.Green;
                                udRow.Number = String.Empty;
                                udRow.CommentRow = true;

                                if (IsConnected())
                                {
                                    udRow.Content = String.Empty;
                                    dataRow.Cells["ContentCol"].Value = null;
                                }
                            }
                            else
                            {
                                udRow.CommentRow = false;
                                dataRow.Cells["NameCol"].Style.ForeColor = Color.Black;

                                if (int.TryParse(name, out int number))
                                {
                                    udRow.Number = number.ToString(CultureInfo.InvariantCulture);
                                    if (String.IsNullOrEmpty(udRow.Type))
                                    {
                                        udRow.Type = "int";
                                    }

                                    _bUpdateVisibleRows = true;
                                }
                                else
                                {
                                    string projectName, configName;
                                    _mdiView.GetProjectConfig(out projectName, out configName);
                                    var config = new ProjectConfig(projectName, configName);
                                    ISymbols symbols = ServiceProvider.Get<ISymbolService>().ProjectSymbols(config);
                                    Symbol symbol = symbols.Find.Symbol(name);
                                    if (symbol.Type != null && !String.IsNullOrEmpty(symbol.Type.GetName()))
                                    {
                                        if (symbol.IsResident())
                                        {
                                            udRow.Number = symbols.RegisterFromResident((uint) symbol.Addr).ToString(CultureInfo.InvariantCulture);
                                        }
                                        else
                                        {
                                            udRow.Number = symbol.Addr.ToString(CultureInfo.InvariantCulture);
                                        }
                                        udRow.Type = SymbolTypeToSetupType(symbol.Type.GetName());

                                        _bUpdateVisibleRows = true;
                                    }
                                    else
                                    {
                                        udRow.Number = Resources.UnknownName;
                                    }
                                }
                            }

                            udRow.Name = name;
                        }
                        else
                        {
                            udRow.Name = string.Empty;
                            udRow.Number = string.Empty;

                            if (IsConnected())
                            {
                                udRow.Content = String.Empty;
                                dataRow.Cells["ContentCol"].Value = null;
                            }
                        }

                        dataRow.Cells["NumberCol"].Value = udRow.Number;
                        dataRow.Cells["TypeCol"].Value = udRow.Type;
                    }

                    break;
                }
                case 2:
                {
                    bIsValidUpdate = false;

                    if (dataRow.Cells["ContentCol"].IsInEditMode)
                    {
                        var nNumber = dataRow.Cells["NumberCol"].Value;
                        var strContent = dataRow.Cells["ContentCol"].Value;
                        var strType = dataRow.Cells["TypeCol"].Value;

                        try
                        {
                            var nRegister = Convert.ToUInt32(nNumber);
                            SetRegisterValue(nRegister, strType.ToString(), strContent.ToString(), udRow.CellType, out bool noFormatError);
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex.Message);
                        }
                    }

                    break;
                }
                case 3:
                {
                    udRow.Type = strValue;
                    break;
                }
                case 4:
                {
                    udRow.Comment = strValue;
                    break;
                }
            }

            if (bIsValidUpdate)
            {
                _mdiView.GetProjectConfig(out string strProject, out string strConfig);
                _hwmdiClient.HWMClient.SetProjectModified(strProject, true, true);
            }
        }

        public int Connect()
        {
            try
            {
                if (_controllerData == null)
                {
                    if (_hardwareNode.CData != null)
                    {
                        _controllerData = _hardwareNode.CData;
                    }
                    else
                    {
                        _mdiView.GetProjectConfig(out string strProject, out string strConfig);
                        if (_ethernetAxis != null)
                        {
                            var ethernetControllerType = ControllerType.Get(_ethernetAxis.EthernetType);
                            var strControllerName = ethernetControllerType == null ? "OEM" : ethernetControllerType.DisplayName;
                            _controllerData = new ControllerData();
                            bool bFound = _hwmdiClient.HWMClient.GetPossibleControllerData(strProject, strConfig, strControllerName, _controllerData, true);
                            _controllerData.OnlineVersionDetection = false;
                            if (bFound)
                            {
                                _controllerData.EthernetIPAddress = _ethernetAxis.IPAddress;
                            }
                        }
                        else
                        {
                            _controllerData = _hwmdiClient.HWMClient.GetMainController(strProject, strConfig) as ControllerData;
                        }
                    }
                }

                if (_controllerData == null)
                    return 0;

                var nModel = Jet32IsSTXController(_controllerData.ControllerID);
                var bIsClassicSTX = _bSTX && nModel != 0;

                ConnectionHelper.FillInterfaceParam(_controllerData, bIsClassicSTX, out var interfaceParameters, out var connectInfo);
                var connectionService = ServiceProvider.Get<IConnectionService>();

                _connection = new ConnectionJet32(interfaceParameters);
                var result = connectionService.Connect(_connection);
                if (result == 0)
                {
                    var error = Jet32GetLastError();
                    while (error == 536875094u && result == 0)
                    {
                        Thread.Sleep(250);
                        result = connectionService.Connect(_connection);
                        if (result == 0)
                        {
                            error = Jet32GetLastError();
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Trace.WriteLine($"      >>> Connect (UserDefined) failed. {ex}");
            }
            return 0;
        }

        public int Disconnect()
        {
            try
            {
                var result = 1;

                if(_connection != null && _connection.Jet32Handle != 0)
                {
                    var nConnected = Jet32ConnectStatus(_connection.Jet32Handle);

                    result = ServiceProvider.Get<IConnectionService>().Disconnect(_connection);
                    if (result != 0 || nConnected == 0)
                    {
                        _connection = null;
                        result = 1;
                    }
                }

                return result;
            }
            catch(Exception ex)
            {
                Trace.WriteLine($"      >>> Disconnect failed. {ex}");
            }
            return 0;
        }

        public void SetSetupMode(bool bSetupMode)
        {
            if(_bSetupMode == bSetupMode)
                return;

            _bSetupMode = bSetupMode;
            if (_bSetupMode)
            {
                if (_hardwareNode.CData != null)
                {
                    _mdiView.GetProjectConfig(out string strProject, out string strConfig);
                    _bHasIPAddressConflict = _hwmdiClient.HWMClient.HasIPAddressConflict(strProject, strConfig, _hardwareNode.CData.EthernetIPAddress);
                    if (_bHasIPAddressConflict)
                    {
                        dataGridViewUserDefinedSetup.AllowUserToDeleteRows = false;
                        if (dataGridViewUserDefinedSetup.ColumnCount == 5 && IsHandleCreated)
                        {
                            dataGridViewUserDefinedSetup.Columns.Insert(3, new DataGridViewTextBoxColumn { DefaultCellStyle = new DataGridViewCellStyle { BackColor = Color.Red } });
                        }
                        return;
                    }
                }

                DisplayRegisters();
                _isVisibleTimer.Start();
                dataGridViewUserDefinedSetup.AllowUserToDeleteRows = false;
            }
            else
            {
                if (!_bHasIPAddressConflict)
                {
                    AbortConnection();
                    Disconnect();
                    _nConnected = 0;
                    HideRegisters();
                    _isVisibleTimer.Stop();
                }
                if (dataGridViewUserDefinedSetup.ColumnCount == 6)
                {
                    dataGridViewUserDefinedSetup.Columns.RemoveAt(3);
                    _bHasIPAddressConflict = false;
                }
                dataGridViewUserDefinedSetup.AllowUserToDeleteRows = true;
            }
        }

        public void AbortConnection()
        {
            var nCurrentThreadId = GetCurrentThreadId();

            if (_connection == null)
                return;
            
            var interfaceParams = _connection.Jet32InterfaceParameters;
            Jet32AbortRequestEx(ref interfaceParams, nCurrentThreadId);

            var bWasQueueing = false;
            var originalInterface = interfaceParams.jet32Interface;
            switch (originalInterface)
            {
                case JET32INTERFACEDotNet.JET32_INT_RETRY_ACTIVE:
                    interfaceParams.jet32Interface = JET32INTERFACEDotNet.JET32_INT_RETRY;
                    bWasQueueing = true;
                    break;
                case JET32INTERFACEDotNet.JET32_INT_RETRY_BROADCAST_ACTIVE:
                    interfaceParams.jet32Interface = JET32INTERFACEDotNet.JET32_INT_RETRY_BROADCAST;
                    bWasQueueing = true;
                    break;
            }

            if (bWasQueueing)
            {
                Jet32AbortRequestEx(ref interfaceParams, nCurrentThreadId);
                interfaceParams.jet32Interface = originalInterface;
            }
        }

        public bool IsConnected()
        {
            return _nConnected != 0;
        }

        public void DisplayRegisters()
        {
            _bUpdateIntervalReached = true;

            _updateTimer = new System.Windows.Forms.Timer();
            _updateTimer.Tick += UpdateTimerTick;
            _updateTimer.Interval = 1000;
            _updateTimer.Start();

            try
            {
                _bStopUpdateThread = false;
                _updateThreadStart = RunUpdateClient;
                _updateThread = new Thread(_updateThreadStart)
                {
                    IsBackground = true,
                    Priority = ThreadPriority.BelowNormal,
                    Name = "UserDefinedSetup_Update_Thread"
                };

                _updateThread.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, _hwmdiClient.HWMClient.AppName);
                Trace.WriteLine(ex.ToString());
            }
        }

        private void RunUpdateClient()
        {
            while (!_bStopUpdateThread)
            {
                int nConnectStatus = 0;
                if (_connection != null && _connection.Jet32Handle != 0)
                {
                    nConnectStatus = Jet32ConnectStatus(_connection.Jet32Handle);
                }

                if (_nConnected == 0 || nConnectStatus == 0)
                {
                    if (_bSetupMode && IsSetupVisible)
                    {
                        _nConnected = Connect();
                        if (_nConnected == 0 && !_bStopUpdateThread)
                        {
                            Thread.Sleep(1000);
                        }
                    }
                }

                Thread.Sleep(100);

                if (_bUpdateIntervalReached && IsSetupVisible && IsConnected())
                {
                    if (IsHandleCreated)
                    {
                        if (_nFirstVisibleRow == -1 && _nLastVisibleRow == -1)
                        {
                            Invoke((Action) (() => { UpdateVisibleRows(true); }));
                        }
                        else
                        {
                            Invoke((Action) (() => { UpdateVisibleRows(false); }));
                        }
                    }

                    if (Monitor.TryEnter(_syncUpdate, 50))
                    {
                        try
                        {
                            for (int nIndex = _nFirstVisibleRow; nIndex < _nLastVisibleRow; nIndex++)
                            {
                                if (nIndex >= _hardwareNode.UserDefinedSetupRows.Count)
                                    continue;

                                var udRow = _hardwareNode.UserDefinedSetupRows[nIndex];
                                if (udRow == null || udRow.CommentRow || !uint.TryParse(udRow.Number, out var nRegister))
                                    continue;

                                var nReadOk = GetRegisterValue(nRegister, udRow.Type, udRow.CellType, out var strRegisterValue);
                                var nILocal = nIndex;

                                var value = Invoke((Func<string>) (() => GetValue(nILocal, 2)));
                                if (value != null)
                                {
                                    var strCurrentContent = value.ToString();
                                    if (udRow.Content == strRegisterValue && strCurrentContent == strRegisterValue && !String.IsNullOrEmpty(strRegisterValue))
                                    {
                                        continue;
                                    }
                                }

                                udRow.Content = strRegisterValue;
                                Invoke((Action) (() => { SetValue(nILocal, 2, strRegisterValue, nReadOk == 0); }));
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex.ToString());
                        }
                        finally
                        {
                            Monitor.Exit(_syncUpdate);
                        }
                    }

                    _bUpdateIntervalReached = false;
                }

            }
        }

        public void SetValue(int nRow, int nCol, string strValue, bool bError)
        {
            if (nRow < 0 || nRow >= dataGridViewUserDefinedSetup.Rows.Count)
                return;

            if (nCol < 0 || nCol >= dataGridViewUserDefinedSetup.ColumnCount)
                return;

            if (!bError)
            {
                dataGridViewUserDefinedSetup.Rows[nRow].Cells[nCol].Value = strValue;
            }

            var textColor = bError ? Color.Gray : JetColors.Text;

            dataGridViewUserDefinedSetup.Rows[nRow].Cells[nCol].Style.ForeColor = textColor;
            var backgroundColor = bError
                ? JetColors.DisconnectedBackground
                : IsConnected()
                    ? JetColors.OnlineBackground
                    : BackColor;

            dataGridViewUserDefinedSetup.Rows[nRow].Cells[nCol].Style.BackColor = backgroundColor;
        }

        public string GetValue(int nRow, int nCol)
        {
            if (nRow < 0 || nRow >= dataGridViewUserDefinedSetup.Rows.Count)
                return string.Empty;

            if (nCol < 0 || nCol >= dataGridViewUserDefinedSetup.ColumnCount)
                return string.Empty;

            var nContentValue = dataGridViewUserDefinedSetup.Rows[nRow].Cells[nCol].Value;
            return nContentValue != null ? nContentValue.ToString() : String.Empty;
        }

        public int GetRegisterValue(uint nRegister, string strType, UserDefinedSetupRow.DisplayCellType cellType, out string strValue)
        {
            int nError;
            strValue = string.Empty;

            switch (strType)
            {
                case "int":
                {
                    int content = 0;
                    nError = Jet32GetRegister(_connection.Jet32Handle, nRegister, ref content);
                    if (nError != 0)
                    {
                        strValue = FormatValue(content, cellType);
                    }

                    break;
                }
                case "float":
                {
                    float content = 0f;
                    nError = Jet32GetFloatRegister(_connection.Jet32Handle, nRegister, ref content);
                    if (nError != 0)
                    {
                        strValue = content.ToString(CultureInfo.InvariantCulture);
                    }

                    break;
                }
                case "bool":
                {
                    int content = 0;
                    nError = Jet32GetBool(_connection.Jet32Handle, JET32_BT_FLAG, nRegister, ref content, 0);
                    if (nError != 0)
                    {
                        strValue = content.ToString(CultureInfo.InvariantCulture);
                    }

                    break;
                }
                case "input":
                {
                    int content = 0;
                    nError = Jet32GetBool(_connection.Jet32Handle, JET32_BT_IN, nRegister, ref content, 0);
                    if (nError != 0)
                    {
                        strValue = content.ToString(CultureInfo.InvariantCulture);
                    }

                    break;
                }
                case "output":
                {
                    int content = 0;
                    nError = Jet32GetBool(_connection.Jet32Handle, JET32_BT_OUT, nRegister, ref content, 0);
                    if (nError != 0)
                    {
                        strValue = content.ToString(CultureInfo.InvariantCulture);
                    }

                    break;
                }
                case "string":
                {
                    int nBufferLen = 768 - 2;
                    var sb = new StringBuilder(nBufferLen);

                    nError = Jet32GetStringEx2W(_connection.Jet32Handle, nRegister, 0, 0, 0, sb, ref nBufferLen);
                    if (nError != 0)
                    {
                        strValue = "\"" + sb + "\"";
                    }

                    break;
                }
                default:
                {
                    int content = 0;
                    nError = Jet32GetRegister(_connection.Jet32Handle, nRegister, ref content);
                    if (nError != 0)
                    {
                        strValue = content.ToString(CultureInfo.InvariantCulture);
                    }

                    break;
                }
            }

            return nError;
        }

        public string FormatValue(long nValue, UserDefinedSetupRow.DisplayCellType cellType)
        {
            string result = String.Empty;
            switch (cellType)
            {
                case UserDefinedSetupRow.DisplayCellType.Decimal:
                    result = string.Format("{0:D}", nValue);
                    break;
                case UserDefinedSetupRow.DisplayCellType.Hexadecimal:
                    result = string.Format("0x{0:x8}", (uint) nValue);
                    break;
                case UserDefinedSetupRow.DisplayCellType.Binary:
                    string binStr = Convert.ToString((uint) nValue, 2);
                    int len = binStr.Length;
                    for (int i = 0; i < (32 - len); i++)
                    {
                        binStr = "0" + binStr;
                    }
                    result = "0b" + binStr;
                    break;
                case UserDefinedSetupRow.DisplayCellType.IPAddress:
                    result = IPHelper.FormatIPAddress((uint) nValue, true);
                    break;
            }
            return result;
        }

        public int ReFormatValue(string strValue, UserDefinedSetupRow.DisplayCellType cellType, out bool bFormatError)
        {
            int nContent = 0;
            bFormatError = false;

            switch (cellType)
            {
                case UserDefinedSetupRow.DisplayCellType.Decimal:
                    if (!int.TryParse(strValue, out nContent))
                    {
                        bFormatError = true;
                    }
                    break;
                case UserDefinedSetupRow.DisplayCellType.Hexadecimal:
                    try
                    {
                        nContent = int.Parse(strValue.Substring(2), NumberStyles.HexNumber);
                    }
                    catch (Exception)
                    {
                        bFormatError = true;
                    }
                    break;
                case UserDefinedSetupRow.DisplayCellType.Binary:
                    try
                    {
                        nContent = Convert.ToInt32(strValue.Substring(2), 2);
                    }
                    catch (Exception)
                    {
                        bFormatError = true;
                    }
                    break;
                case UserDefinedSetupRow.DisplayCellType.IPAddress:
                    bool bSuccess = IPAddress.TryParse(strValue, out var ipAddress);
                    if (bSuccess)
                    {
                        nContent = (int) IPHelper.ParseIPAddress(strValue, true, out bSuccess);
                    }
                    else
                    {
                        bFormatError = true;
                    }
                    break;
            }

            return nContent;
        }

        public int SetRegisterValue(uint nRegister, string strType, string strValue, UserDefinedSetupRow.DisplayCellType cellType, out bool bFormatError)
        {
            int nError = 0;
            bFormatError = true;

            switch (strType)
            {
                case "int":
                {
                    int nContent = ReFormatValue(strValue, cellType, out bFormatError);
                    if (bFormatError)
                        break;

                    nError = Jet32SetRegister(_connection.Jet32Handle, nRegister, nContent);
                    break;
                }
                case "float":
                {
                    if(!float.TryParse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture, out float nContent))
                        break;

                    nError = Jet32SetFloatRegister(_connection.Jet32Handle, nRegister, nContent);
                    bFormatError = false;
                    break;
                }
                case "bool":
                {
                    if(!int.TryParse(strValue, out int nContent))
                        break;

                    nError = Jet32SetBool(_connection.Jet32Handle, JET32_BT_FLAG, nRegister, nContent);
                    bFormatError = false;
                    break;
                }
                case "input":
                {
                    if(!int.TryParse(strValue, out int nContent))
                        break;

                    nError = Jet32SetBool(_connection.Jet32Handle, JET32_BT_IN, nRegister, nContent);
                    bFormatError = false;
                    break;
                }
                case "output":
                {
                    if(!int.TryParse(strValue, out int nContent))
                        break;

                    nError = Jet32SetBool(_connection.Jet32Handle, JET32_BT_OUT, nRegister, nContent);
                    bFormatError = false;
                    break;
                }
                case "string":
                {
                    string strContent = strValue;
                    if (strContent.StartsWith("\""))
                        strContent = strContent.Remove(0, 1);
                    if (strContent.EndsWith("\""))
                        strContent = strContent.Remove(strContent.Length - 1, 1);
                    nError = Jet32SetStringExW(_connection.Jet32Handle, nRegister, 0, 0, 0, strContent);
                    bFormatError = false;
                    break;
                }
                default:
                {
                    if (int.TryParse(strValue, out int nContent))
                    {
                        nError = Jet32SetRegister(_connection.Jet32Handle, nRegister, nContent);
                        bFormatError = false;
                    }
                    break;
                }
            }
            return nError;
        }

        private void UpdateTimerTick(object sender, EventArgs e)
        {
            _bUpdateIntervalReached = true;
        }

        private void ClearGridRows()
        {
            foreach (var udRow in _hardwareNode.UserDefinedSetupRows)
            {
                udRow.Content = string.Empty;
            }

            var numRows = dataGridViewUserDefinedSetup.Rows.Count;
            var numRowsDone = 0;
            foreach (DataGridViewRow row in dataGridViewUserDefinedSetup.Rows)
            {
                row.Cells[2].Style.ForeColor = Color.Gray;
                row.Cells[2].Style.BackColor = BackColor;
                row.Cells[2].ToolTipText = "";

                numRowsDone++;
                if (numRowsDone >= numRows -1) break;
            }
        }

        private void HideRegistersTask()
        {
            if (_updateThread == null || _updateTimer == null)
                return;

            try
            {
                if (_updateThread != null)
                {
                    _bStopUpdateThread = true;
                }

                _updateTimer?.Stop();

                _nFirstVisibleRow = -1;
                _nLastVisibleRow = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, _hwmdiClient.HWMClient.AppName);
                Trace.WriteLine(ex.ToString());
            }

            if (IsHandleCreated)
            {
                BeginInvoke((Action) ClearGridRows);
            }
        }

        public void HideRegisters()
        {
            HideRegistersTask();
        }

        public void UpdateVisibleRows(bool bForceUpdate)
        {
            if (!_bUpdateVisibleRows && !bForceUpdate)
                return;

            if (Monitor.TryEnter(_syncUpdate))
            {
                try
                {
                    _nFirstVisibleRow = dataGridViewUserDefinedSetup.Rows.GetFirstRow(DataGridViewElementStates.Displayed);
                    _nLastVisibleRow = dataGridViewUserDefinedSetup.Rows.GetLastRow(DataGridViewElementStates.Displayed);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                }
                finally
                {
                    Monitor.Exit(_syncUpdate);
                }
            }

            _bUpdateVisibleRows = false;
        }

        public void CheckSetupMode()
        {
            SetSetupMode(_hwmdiClient.GetSetupMode());
        }

        public uint GetLastError()
        {
            return Jet32GetLastError();
        }

        private void UnregisterIntellisense()
        {
            if (_hwmdiClient.HWMClient.JetIntellisense == null)
                return;

            _hwmdiClient.HWMClient.JetIntellisense.UnregisterTarget(dataGridViewUserDefinedSetup.Handle.ToInt64());

            var nCurrentThreadId = GetCurrentThreadId();
            _hwmdiClient.HWMClient.JetIntellisense.set_EnableThreadID(false, Convert.ToInt32(nCurrentThreadId));
        }

        public void EditIntellisense()
        {
            if (dataGridViewUserDefinedSetup.CurrentCell != null && dataGridViewUserDefinedSetup.CurrentCell.ColumnIndex == 0)
            {
                var cellBoundingRect = dataGridViewUserDefinedSetup.GetCellDisplayRectangle(dataGridViewUserDefinedSetup.CurrentCell.ColumnIndex, dataGridViewUserDefinedSetup.CurrentCell.RowIndex, false);
                var point = new Point(cellBoundingRect.Left, cellBoundingRect.Bottom);
                var screenPoint = dataGridViewUserDefinedSetup.Parent.PointToScreen(point);
                var strCurText = string.Empty;
                if (dataGridViewUserDefinedSetup.CurrentCell?.EditedFormattedValue != null)
                {
                    strCurText = dataGridViewUserDefinedSetup.CurrentCell.EditedFormattedValue.ToString();
                }

                _bIntellisenseDotPressed = false;

                try
                {
                    _hwmdiClient.PopulateIntellisense();
                    _hwmdiClient.HWMClient.JetIntellisense.ListShow(screenPoint.X, screenPoint.Y, strCurText, false);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, _hwmdiClient.HWMClient.AppName);
                    Trace.WriteLine(ex.ToString());
                }
            }
        }

        public void IntellisenseDotPressed()
        {
            if (dataGridViewUserDefinedSetup.CurrentCell != null && dataGridViewUserDefinedSetup.CurrentCell.ColumnIndex == 0)
            {
                var cellBoundingRect = dataGridViewUserDefinedSetup.GetCellDisplayRectangle(dataGridViewUserDefinedSetup.CurrentCell.ColumnIndex, dataGridViewUserDefinedSetup.CurrentCell.RowIndex, false);
                var point = new Point(cellBoundingRect.Left, cellBoundingRect.Bottom);
                var screenPoint = dataGridViewUserDefinedSetup.Parent.PointToScreen(point);
                var strCurText = string.Empty;
                if (dataGridViewUserDefinedSetup.CurrentCell?.EditedFormattedValue != null)
                {
                    strCurText = dataGridViewUserDefinedSetup.CurrentCell.EditedFormattedValue.ToString();
                }

                _bIntellisenseDotPressed = true;

                try
                {
                    _hwmdiClient.PopulateDotPressed(strCurText);
                    _hwmdiClient.HWMClient.JetIntellisense.ListShow(screenPoint.X, screenPoint.Y, string.Empty, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, _hwmdiClient.HWMClient.AppName);
                    Trace.WriteLine(ex.ToString());
                }
            }
        }

        public void GetCurrentText(long lhWnd, ref string strText)
        {
            if (strText == null)
                throw new ArgumentNullException(nameof(strText));

            strText = dataGridViewUserDefinedSetup.CurrentCell.EditedFormattedValue.ToString();
        }

        public void GetEditLineHeight(long lhWnd, ref int plEditLineHeight)
        {
            plEditLineHeight = Convert.ToInt32(dataGridViewUserDefinedSetup.CurrentCell.InheritedStyle.Font.GetHeight());
        }

        public void Notify(long lhWnd, JlNotifications jlNotification)
        {
            switch (jlNotification)
            {
                case JlNotifications.jlNotificationShortcutListMembers:
                    Invoke((Action) EditIntellisense);
                    break;

                case JlNotifications.jlNotificationListDotPressed:
                    Invoke((Action) IntellisenseDotPressed);
                    break;

                case JlNotifications.jlNotificationShortcutParameterInfo:
                case JlNotifications.jlNotificationListCharDeleted:
                case JlNotifications.jlNotificationListCaretPosChanged:
                case JlNotifications.jlNotificationTipCommaPressed:
                case JlNotifications.jlNotificationTipOpeningParenthesisPressed:
                case JlNotifications.jlNotificationTipClosingParenthesisPressed:
                case JlNotifications.jlNotificationTipCharDeleted:
                case JlNotifications.jlNotificationTipCaretPosChanged:
                default:
                    return;
            }
        }

        public void TextCompleted(long lhWnd, string strOrgText, string strIntelliSenseText)
        {
            BeginInvoke((Action) (() =>
            {
                TextCompletedInvoke(strIntelliSenseText);
            }));
        }

        public void TextCompletedInvoke(string strIntelliSenseText)
        {
            if (dataGridViewUserDefinedSetup.IsCurrentCellInEditMode && dataGridViewUserDefinedSetup.EditingControl != null)
            {
                if (_bIntellisenseDotPressed)
                {
                    dataGridViewUserDefinedSetup.EditingControl.Text += strIntelliSenseText;
                }
                else
                {
                    dataGridViewUserDefinedSetup.EditingControl.Text = strIntelliSenseText;
                } 
            }

            if (_bIntellisenseDotPressed)
            {
                var currentCell = dataGridViewUserDefinedSetup.CurrentCell;
                currentCell.Value += strIntelliSenseText;
            }
            else
            {
                dataGridViewUserDefinedSetup.CurrentCell.Value = strIntelliSenseText;
            }
        }

        public void FormIsClosing()
        {
            AbortConnection();
            Disconnect();
            _nConnected = 0;

            _isVisibleTimer.Stop();
            HideRegisters();
            UnregisterIntellisense();
        }

        public void CalculateVariables()
        {
            foreach (var udRow in _hardwareNode.UserDefinedSetupRows)
            {
                CalculateNumber(udRow);
            }
        }

        public string SymbolTypeToSetupType(string strSymbolType)
        {
            switch (strSymbolType)
            {
                case "regINT":
                case "int32":
                case "enum":
                    return "int";
                case "double":
                case "float":
                case "regFLOAT":
                    return "float";
                case "string":
                case "regSTRING":
                    return "string";
                case "bool":
                case "char":
                case "byte":
                case "int8":
                    return "bool";
                case "int16":
                case "word":
                    return "int";
                case "input":
                    return "input";
                case "output":
                    return "output";
                default:
                    return "int";
            }
        }

        private void ContextMenuStripDisplayTypeItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (dataGridViewUserDefinedSetup.CurrentCell.RowIndex >= _hardwareNode.UserDefinedSetupRows.Count)
                return;

            var currentCell = dataGridViewUserDefinedSetup.CurrentCell;
            if (currentCell == null)
                return;

            var udRow = _hardwareNode.UserDefinedSetupRows[currentCell.RowIndex];
            if (udRow == null)
                return;

            if (udRow.Type != "int")
                return;

            if (e.ClickedItem == decimalToolStripMenuItem)
            {
                udRow.CellType = UserDefinedSetupRow.DisplayCellType.Decimal;
            }
            else if (e.ClickedItem == hexdecimalToolStripMenuItem)
            {
                udRow.CellType = UserDefinedSetupRow.DisplayCellType.Hexadecimal;
            }
            else if (e.ClickedItem == binaryToolStripMenuItem)
            {
                udRow.CellType = UserDefinedSetupRow.DisplayCellType.Binary;
            }
            else if (e.ClickedItem == IPAddressToolStripMenuItem)
            {
                udRow.CellType = UserDefinedSetupRow.DisplayCellType.IPAddress;
            }
        }

        public void ReconnectAfterControllerChange(ControllerData cData)
        {
            _controllerData = cData;
            if (IsConnected())
            {
                var result = Disconnect();
                if(result != 0)
                {
                    _nConnected = 0;
                }
            }
        }

        public void DisconnectBeforeControllerChange()
        {
            if(IsConnected())
            {
                var result = Disconnect();
                if(result != 0)
                {
                    _nConnected = 0;
                }
            }
        }

        public void SplitterMoved()
        {
            dataGridViewUserDefinedSetup.SuspendLayout();
            if (_typeCol != null)
            {
                _bSplitterMoved = true;
            }
            dataGridViewUserDefinedSetup.ResumeLayout(true);
        }

        public bool IsSetupVisible
        {
            get
            {
                bool bIsSetupVisible;

                lock(_lockSetupVisible)
                {
                    bIsSetupVisible = _bIsSetupVisible;
                }
                return bIsSetupVisible;
            }
            set
            {
                lock (_lockSetupVisible)
                {
                    _bIsSetupVisible = value;
                }
            }
        }

        private void IsVisibleTimerElapsed(object sender, EventArgs e)
        {
            if (!IsHandleCreated)
                return;

            if(Interlocked.CompareExchange(ref _pendingOperations[0], 1, 0) == 0)
            {
                BeginInvoke((Action) (() =>
                {
                    UpdateVisbilityState(ref _pendingOperations[0]);
                }));
            }
        }

        private void UpdateVisbilityState(ref int pendingOperations)
        {
            try
            {
                var bIsVisible = !Win32Utils.IsHidden(dataGridViewUserDefinedSetup);
                if (bIsVisible != IsSetupVisible)
                {
                    if(!bIsVisible)
                    {
                        if (IsConnected())
                        {
                            if(Disconnect() != 0)
                            {
                                _nConnected = 0;
                            }
                        }
                    }
                    else if (!IsConnected())
                    {
                        _nConnected = Connect();

                        if (_bHasIPAddressConflict)
                        {
                            if (dataGridViewUserDefinedSetup.ColumnCount == 5 && IsHandleCreated)
                            {
                                dataGridViewUserDefinedSetup.Columns.Insert(3, new DataGridViewTextBoxColumn { DefaultCellStyle = new DataGridViewCellStyle { BackColor = Color.Red } });
                            }
                            else if (dataGridViewUserDefinedSetup.ColumnCount == 6)
                            {
                                dataGridViewUserDefinedSetup.Columns.RemoveAt(3);
                            }
                        }
                    }
                    IsSetupVisible = bIsVisible;
                }
            }
            catch
            {

            }

            Interlocked.Decrement(ref pendingOperations);
        }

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
    }
}
