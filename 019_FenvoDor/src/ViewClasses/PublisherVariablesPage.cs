/*
 * Hosts an editable grid of publisher variables (name, data type, register, a generate flag, and a
 * hidden content column) for one hardware node. It also hooks that grid into a native IntelliSense
 * list, clipboard copy and paste, a context menu, and drag and drop from the hardware tree. The
 * constructor wires every event handler, so it must finish before any of them can fire. Callbacks
 * from IntelliSense and from publisher change notifications can arrive off the UI thread, so they
 * are marshaled through Invoke or BeginInvoke before they touch the grid. Two flags carry state
 * between handlers: _bIntellisenseDotPressed tells the completion callback whether to append or
 * replace, and _bOwnRowsRemoved tells RemoveRows that the grid already removed rows itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Interop.JETINTELLISENSELib;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using FenvoDor.Interfaces;
using FenvoDor.Properties;

namespace FenvoDor.ViewClasses
{
    public partial class PublisherVariablesPage : Form, IJetIntelliSenseTarget
    {
        /// <summary>
        /// Gives the calling thread's ID, which is passed to the JetIntellisense indexer with true
        /// when registering in the constructor and with false in UnregisterIntellisense.
        /// </summary>
        [DllImport("kernel32.dll")] //recommended dll method to locate current thread
        private static extern uint GetCurrentThreadId();

        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private readonly HardwareNode _parentHwNode;
        /// <summary>
        /// Not readonly because NameChanged replaces it when the matching name is renamed.
        /// </summary>
        private string _strNodeKey;
        /// <summary>
        /// EditIntellisense sets this to false and IntellisenseDotPressed sets it to true before
        /// the list is shown. TextCompletedInvoke reads it to decide whether the chosen text
        /// replaces the cell or is appended to it.
        /// </summary>
        private bool _bIntellisenseDotPressed;
        /// <summary>
        /// May be null. When present it supplies the grid's MaxNumber and the data type list, and
        /// each use checks for null first.
        /// </summary>
        private readonly XmlHardwareData _xmlModuleData;
        /// <summary>
        /// Set by the RowsRemoved handler, cleared in OnShown, and consumed once by RemoveRows.
        /// </summary>
        private bool _bOwnRowsRemoved;
        /// <summary>
        /// While true, removed rows do not mark the project as modified.
        /// </summary>
        private bool _bSetAllowUserModeActive;

        /// <summary>
        /// The GeneratedPubSub flag on this publisher blocks pasting and disables the add-variables
        /// menu item.
        /// </summary>
        private readonly Publisher _pub;

        public PublisherVariablesPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient,
                                         HardwareNode parentHwNode, string strNodeKey,
                                         IControllerData cData, bool bPubSubAutomaticMode,
                                         PubSubCommunication psc, bool bIsCtrlNode)
        {
            // Must come first, because the steps below read grid columns and the grid's window
            // handle.
            InitializeComponent();

            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            // bIsCtrlNode picks the controller-node publisher; otherwise the bus-node publisher is
            // used. psc must not be null.
            _pub = bIsCtrlNode ? psc.CtrlNodePub : psc.BusNodePub;
            _parentHwNode = parentHwNode;
            _strNodeKey = strNodeKey;
            _bOwnRowsRemoved = false;
            _bSetAllowUserModeActive = false;

            if (_hwmdiClient.HWMClient.JetIntellisense != null)
            {
                // Reading Handle creates the grid's window if it does not exist yet, so the
                // IntelliSense component gets a real window to attach to.
                _hwmdiClient.HWMClient.JetIntellisense.RegisterTarget(dataGridViewVariables.Handle.ToInt32(), this);
                uint nCurrentThread = GetCurrentThreadId();
                _hwmdiClient.HWMClient.JetIntellisense[true] = Convert.ToInt32(nCurrentThread);
            }

            // Can return null, for example when no XML data exists for this node ID, so later uses
            // test for it.
            _xmlModuleData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(parentHwNode.ID);

            // handle additional column "GenerateVariable"
            string generateVarHeaderText = GenerateVariable.HeaderText;
            // Swaps in a header cell that draws a check box. The designer's header text is saved
            // first and reapplied, because the new cell does not carry it.
            GenerateVariable.HeaderCell = new DataGridViewCheckBoxHeaderCell();
            GenerateVariable.HeaderText = generateVarHeaderText;
            // A bus node has no CData, so it keeps the GenerateVariable column and four visible
            // columns. A controller node drops that column and keeps three. Copy and paste depend
            // on this count, because Content is hidden in both cases.
            if (_parentHwNode.CData == null)
            {
                // cData = null in bus node
                // in this case header text has to be visible, otherwise empty header center will be painted
                using (Graphics g = Graphics.FromHwnd(dataGridViewVariables.Handle))
                {
                    SizeF h = g.MeasureString(generateVarHeaderText, dataGridViewVariables.Font);
                    // The width is the measured text width plus a fixed allowance, so the header
                    // text is not clipped.
                    GenerateVariable.MinimumWidth = (int) h.Width + 23; // "23" is just a guess for some border widths ...
                }
            }
            else
            {
                // cData != null in controller node
                // no use display the GenerateVariable info for controller
                dataGridViewVariables.Columns.RemoveAt(GenerateVariable.Index);
            }

            if (_xmlModuleData != null)
            {
                // Without module data, MaxNumber stays at the designer value of 0.
                dataGridViewVariables.MaxNumber = _xmlModuleData.MaxRegsInOnePub;
            }

            dataGridViewVariables.EnableHeadersVisualStyles = false;
            dataGridViewVariables.CellValueChanged += DataGridViewVariablesCellValueChanged;
            dataGridViewVariables.CurrentCellDirtyStateChanged += DataGridViewVariablesCurrentCellDirtyStateChanged;
            dataGridViewVariables.UserDeletingRow += DataGridViewVariablesUserDeletingRow;
            dataGridViewVariables.RowsRemoved += DataGridViewVariablesRowsRemoved;

            dataGridViewVariables.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewVariables.AllowUserToResizeRows = false;
            dataGridViewVariables.DataError += DataGridViewVariablesDataError;

            dataGridViewVariables.DragOver += DataGridViewVariablesDragOver;
            dataGridViewVariables.DragDrop += DataGridViewVariablesDragDrop;
            dataGridViewVariables.CellClick += DataGridViewVariablesCellClick;
            dataGridViewVariables.ColumnHeaderMouseClick += DataGridViewVariablesColumnHeaderMouseClick;
            dataGridViewVariables.SelectionChanged += DataGridViewVariablesSelectionChanged;
            dataGridViewVariables.KeyDown += Form1KeyDown;
            dataGridViewVariables.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;

            // offer all data types of current STX system
            var datatypeData = dataGridViewVariables.Columns[1] as DataGridViewComboBoxColumn;
            // Index 1 is the DataType combo box in both layouts, because only GenerateVariable at
            // index 3 can be removed.
            if (datatypeData != null)
            {
                // Data types from the module's XML take precedence. The list from GetSTXDATypes is
                // used only when there is no module data or it lists no types.
                if (_xmlModuleData != null && _xmlModuleData.DataTypes.Any())
                {
                    datatypeData.Items.AddRange(_xmlModuleData.DataTypes.ToArray());
                }
                else
                {
                    datatypeData.Items.AddRange(_hwmdiClient.HWMClient.GetSTXDATypes());
                }
            }

            var registerColumn = dataGridViewVariables.Columns["Register"];
            if (registerColumn != null)
            {
                // With an int value type, the grid parses register entries as integers. Text that
                // does not parse raises DataError, which the empty handler swallows.
                registerColumn.ValueType = typeof(int);
            }

            dataGridViewVariables.ContextMenuStrip = contextMenuStripAddVariables;
            addVariablesToolStripMenuItem.Click += AddVariablesToolStripMenuItemClick;
            checkVariablesToolStripMenuItem.Click += CheckVariablesToolStripMenuItemClick;
            fillSubsequentRegisterValuesToolStripMenuItem.Click += FillRegisterValuesToolStripMenuItemClick;
            // The enabled state is checked again each time the menu opens, so it follows changes
            // to GeneratedPubSub.
            contextMenuStripAddVariables.Opened += ContextMenuStripAddVariablesOnOpened;

            var varContentColumn = dataGridViewVariables.Columns["Content"];
            if (varContentColumn != null)
            {
                // Hidden columns are not counted by GetVisibleColumnCount, so Content never takes
                // part in the copy and paste field counts.
                varContentColumn.Visible = false;
                varContentColumn.CellTemplate.Style.ForeColor = Color.Red;
            }
            // Focusing the grid closes any popup menu still open in the host application.
            dataGridViewVariables.GotFocus += FormGotFocus;
        }

        private void FillRegisterValuesToolStripMenuItemClick(object sender, EventArgs e)
        {
        }

        private void ContextMenuStripAddVariablesOnOpened(object sender, EventArgs eventArgs)
        {
            // Variables cannot be added by hand while the publisher is generated automatically.
            bool bAutomaticMode = _pub.GeneratedPubSub;
            contextMenuStripAddVariables.Items["addVariablesToolStripMenuItem"].Enabled =
                !bAutomaticMode;
        }

        private void Form1KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C and Ctrl+V run the custom copy and paste below, and other keys are ignored
            // here.
            if (e.Control)
            {
                if (e.KeyCode == Keys.C)
                {
                    CopyToClipboard();
                }
                else if (e.KeyCode == Keys.V)
                    PasteFromClipboard();
            }
        }

        /// <summary>
        /// Post-processes the grid's own tab-separated clipboard text using the visible column
        /// count. With four visible columns, every occurrence of three tabs followed by a newline
        /// is removed, and so is a trailing newline followed by three tabs and "False". That
        /// trailing part is the text a row with only an unchecked generate box produces.
        /// </summary>
        private void CopyToClipboard()
        {
            // cut off to many new lines which depend on shown columns (see "VisibilityChanged")
            DataObject currentClipbboardContent = dataGridViewVariables.GetClipboardContent();

            // GetClipboardContent returns null when no cells are selected, and then the clipboard
            // is left unchanged.
            if (currentClipbboardContent != null)
            {
                string currClipBoardText = currentClipbboardContent.GetText();

                string sNewLineBeforePublisherFlag = new string('\t', GetVisibleColumnCount() - 1) + System.Environment.NewLine;
                string sCompleteNewLine = System.Environment.NewLine
                                          + new string('\t', GetVisibleColumnCount() - 1)
                                          + "False";

                // Replace removes every match, including at the ends of lines that end in empty
                // cells, not only lines that are fully empty.
                string sNewClipText = currClipBoardText.Replace(sNewLineBeforePublisherFlag, string.Empty);

                if (sNewClipText.EndsWith(sCompleteNewLine))
                {
                    sNewClipText = sNewClipText.Substring(0, sNewClipText.Length - sCompleteNewLine.Length);
                }

                // Both plain and Unicode text are overwritten, so a reader of either format gets
                // the trimmed text. Other formats in the data object keep the grid's original
                // content.
                currentClipbboardContent.SetText(sNewClipText, TextDataFormat.Text);
                currentClipbboardContent.SetText(sNewClipText, TextDataFormat.UnicodeText);
                Clipboard.SetDataObject(currentClipbboardContent);
            }
        }

        private void PasteFromClipboard()
        {
            if (_pub.GeneratedPubSub) //do not accept, as this would overwrite merged signals per publisher
                return;
            // Both validation failures below and conversion errors (Convert.ToInt32 or
            // Convert.ToBoolean on bad input) end in the catch, which shows the message and leaves
            // the grid unchanged.
            try
            {
                // get text from clipboard
                string newText = Clipboard.GetText();
                // The trailing row that holds only "False" is trimmed as in CopyToClipboard, so a
                // copied block can be pasted back unchanged.
                if (!String.IsNullOrEmpty(newText))
                {
                    // cut off to many new lines which depend on shown columns (see "VisibilityChanged")
                    string sCompleteNewLine = Environment.NewLine
                                              + new string('\t', GetVisibleColumnCount() - 1)
                                              + "False";
                    if (newText.EndsWith(sCompleteNewLine))
                    {
                        newText = newText.Substring(0, newText.Length - sCompleteNewLine.Length);
                    }

                    // check if the received rows have the correct number of values
                    char[] rowSplitter = {'\r', '\n'};
                    char[] columnSplitter = {'\t'};
                    // Splitting on both CR and LF with RemoveEmptyEntries keeps the empty pieces
                    // between CR and LF, and blank lines, from counting as rows.
                    var splitRows = newText.Split(rowSplitter, StringSplitOptions.RemoveEmptyEntries);
                    // Each row must have exactly as many tab-separated fields as there are visible
                    // columns. With four visible columns, "Var1\tINT\t100\tFalse" passes and
                    // "Var1\tINT\t100" does not.
                    Func<string[], bool> check =
                            valuesInRow => valuesInRow.Length != GetVisibleColumnCount();
                    if (splitRows.Select(aRow => aRow.Split(columnSplitter)).Any(check))
                    {
                        // invalid number of values in at least one row, cancel to avoid incomplete data
                        throw new ArgumentException(Resources.CopyPasteIncorrectNumberOfColumnValues);
                    }

                    // check if we are pasting into the correct column
                    int nPasteRowIndex = dataGridViewVariables.SelectedCells[0].RowIndex;
                    int nPasteColumnIndex = dataGridViewVariables.SelectedCells[0].ColumnIndex;
                    // Pasting is accepted only when the first selected cell is in the name column,
                    // so the fields line up with the column order.
                    if (nPasteColumnIndex != 0)
                    {
                        // only paste to first visible column (plus row header)
                        throw new ArgumentException(Resources.CopyPasteWrongColumnToPasteData);
                    }

                    // parse data into PSVariable list
                    if (splitRows.Length > 0)
                    {
                        List<PSVariable> pasteVariableList = new List<PSVariable>();

                        // parsing device variable info and add them to collected list
                        for (int i = 0; i < splitRows.Length; i++)
                        {
                            string[] splitRowValues = splitRows[i].Split(columnSplitter);
                            var newVar = new PSVariable();
                            for (int j = 0; j < splitRowValues.Length; j++)
                            {
                                // Fields map by position: name, data type, register (parsed as an
                                // integer) and generate flag (parsed with Convert.ToBoolean, so
                                // "True" or "False" in any case). Controller rows carry only three
                                // fields, so case 3 is never reached for them.
                                switch (j)
                                {
                                    case 0:
                                        newVar.Name = splitRowValues[j];
                                        break;
                                    case 1:
                                        newVar.DataType = splitRowValues[j];
                                        break;
                                    case 2:
                                        newVar.Address = Convert.ToInt32(splitRowValues[j]);
                                        break;
                                    case 3:
                                        newVar.GenerateVariable = Convert.ToBoolean(splitRowValues[j]);
                                        break;
                                }
                            }
                            pasteVariableList.Add(newVar);
                        }

                        string projectDir, projectName;
                        _mdiView.GetProjectConfig(out projectDir, out projectName);
                        // The project is marked modified once for the whole pasted block.
                        _hwmdiClient.HWMClient.SetProjectModified(projectDir, true, false);
                    }
                }
            }
            catch (Exception bigEx)
            {
                MessageBox.Show(bigEx.Message, _hwmdiClient.HWMClient.AppName);
            }

        }

        private int GetVisibleColumnCount()
        {
            // Hidden columns such as Content are not counted, so the result is 4 for a bus node
            // and 3 for a controller node.
            return dataGridViewVariables.Columns.Cast<DataGridViewColumn>().Count(col => col.Visible == true);
        }

        private void DataGridViewVariablesSelectionChanged(object sender, EventArgs e)
        {
            // Goes back to row-header selection once no column is selected, undoing the
            // ColumnHeaderSelect mode set by a header click.
            if (dataGridViewVariables.SelectedColumns.Count == 0)
            {
                dataGridViewVariables.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }

        /// <summary>
        /// A left click on a column header selects the whole column. Selection mode must be
        /// switched before setting Selected, because columns cannot be selected in row-header mode.
        /// </summary>
        private void DataGridViewVariablesColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.RowIndex == -1)
                {
                    // A click inside the generate header's check box returns early, so the column
                    // is not selected for that click.
                    if (GenerateVariable.HeaderCell is DataGridViewCheckBoxHeaderCell checkHead
                        && checkHead.IsBoxContains(e.X, e.Y))
                    {
                        return;
                    }
                    var column = dataGridViewVariables.Columns[e.ColumnIndex];
                    if (column != null)
                    {
                        dataGridViewVariables.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
                        column.Selected = true;
                    }
                }
            }
        }

        private void FormGotFocus(object sender, EventArgs e)
        {
            // Both references are checked, so a focus event after partial setup does not throw
            // here.
            if (_hwmdiClient != null && _hwmdiClient.HWMClient != null)
                _hwmdiClient.HWMClient.CloseMFCPopupMenu(true);
        }

        private void DataGridViewVariablesCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 1 is the data type combo box. BeginEdit followed by DroppedDown opens the
            // list on the first click instead of needing a second one.
            if (e.ColumnIndex == 1 // column for data type
                && dataGridViewVariables.CurrentCell != null)
            {
                dataGridViewVariables.BeginEdit(true);
                // after begin edit, open the combobox - with one click only
                if (dataGridViewVariables.IsCurrentCellInEditMode
                    && dataGridViewVariables.EditingControl != null)
                {
                    ComboBox combo = dataGridViewVariables.EditingControl as ComboBox;
                    if (combo != null)
                    {
                        combo.DroppedDown = true; //This makes the Datagridview show the dropdown
                    }
                }
            }
        }

        private void CheckVariablesToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Checks each named row against the symbol data and colours mismatches red. A wait
            // cursor is shown throughout.
            Cursor = Cursors.WaitCursor;

            string varContent = string.Empty;
            int varAddress = 0;
            // variable _init/_clear_memory_segments_" can be missing, but can be used for SUBs alone, so we should not raise an error
            // or we place our own SUB
            _hwmdiClient.GetSymbolData("_init_memory_segments_", ref varContent, ref varAddress);

            // Rows without a name, including the empty new row, are skipped and keep their
            // colours.
            foreach (DataGridViewRow dataRow in dataGridViewVariables.Rows)
            {
                // Output values are reset for each row, so a lookup that finds nothing cannot
                // reuse the previous row's type or address.
                varContent = string.Empty;
                varAddress = 0;
                if (dataRow.Cells[0].Value != null)
                {
                    string strVarName = dataRow.Cells[0].Value.ToString();
                    dataRow.Cells[0].Style.ForeColor = Color.Black;
                    dataRow.Cells[1].Style.ForeColor = Color.Black;
                    dataRow.Cells[2].Style.ForeColor = Color.Black;

                    _hwmdiClient.GetSymbolData(strVarName, ref varContent, ref varAddress);

                    // Empty content means the symbol was not found, so all three cells go red.
                    // Otherwise only the differing cells do: for a row "Var1", INT, 100 and a
                    // symbol of type DINT at 100, only the data type cell turns red.
                    if (string.IsNullOrEmpty(varContent))
                    {
                        dataRow.Cells[0].Style.ForeColor = Color.Red;
                        dataRow.Cells[1].Style.ForeColor = Color.Red;
                        dataRow.Cells[2].Style.ForeColor = Color.Red;
                    }
                    else
                    {
                        if (varContent != Convert.ToString(dataRow.Cells[1].Value))
                        {
                            dataRow.Cells[1].Style.ForeColor = Color.Red;
                        }
                        if (varAddress != Convert.ToInt32(dataRow.Cells[2].Value.ToString()))
                        {
                            dataRow.Cells[2].Style.ForeColor = Color.Red;
                        }
                    }
                }
            }

            _hwmdiClient.GetSymbolData("_clear_memory_segments_", ref varContent, ref varAddress);
            Cursor = Cursors.Arrow;
        }

        private void AddVariablesToolStripMenuItemClick(object sender, EventArgs e)
        {
            AddVariablesDialog addVarsDlg = new AddVariablesDialog(_hwmdiClient);
            // Cancelling the dialog, or confirming with nothing convertible, returns without
            // marking the project modified.
            DialogResult result = addVarsDlg.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }

            // Only list items whose Tag is SymbolData are kept, because OfType drops the rest.
            // Each kept item becomes a variable with GenerateVariable false.
            List<PSVariable> selectedVariableList =
                    addVarsDlg.GetSelectedItems()
                              .Cast<ListViewItem>()
                              .Select(lvItem => lvItem.Tag)
                              .OfType<SymbolData>()
                              .Select(symb => new PSVariable
                              {
                                  Name = symb.Name,
                                  DataType = symb.SymbolType,
                                  Address = symb.Address,
                                  GenerateVariable = false
                              })   // convert SymbolData to PSVariable
                              .ToList();

            if (selectedVariableList.Count <= 0)
            {
                return;
            }

            string projectDir, projectName;
            _mdiView.GetProjectConfig(out projectDir, out projectName);
            _hwmdiClient.HWMClient.SetProjectModified(projectDir, true, false);
        }

        private void UnregisterIntellisense()
        {
            if (_hwmdiClient.HWMClient.JetIntellisense != null)
            {
                // Mirrors the constructor's registration and passes false to the thread indexer.
                // It is called from FormIsClosing while the grid handle still exists.
                _hwmdiClient.HWMClient.JetIntellisense.UnregisterTarget(dataGridViewVariables.Handle.ToInt32());
                uint nCurrentThread = GetCurrentThreadId();
                _hwmdiClient.HWMClient.JetIntellisense[false] = Convert.ToInt32(nCurrentThread);
            }
        }

        private void EditIntellisense()
        {
            // IntelliSense is offered only in the name column. The list opens at the bottom-left
            // corner of the current cell, converted to screen coordinates.
            if (dataGridViewVariables.CurrentCell != null && dataGridViewVariables.CurrentCell.ColumnIndex == 0)
            {
                Rectangle rcCell = dataGridViewVariables.GetCellDisplayRectangle(
                    dataGridViewVariables.CurrentCell.ColumnIndex,
                    dataGridViewVariables.CurrentCell.RowIndex,
                    false);

                Point ptLeftBottom = new Point(rcCell.Left, rcCell.Bottom);
                Point ptActual = dataGridViewVariables.Parent.PointToScreen(ptLeftBottom);

                var strExpression = string.Empty;
                if ((dataGridViewVariables.CurrentCell != null)
                    && (dataGridViewVariables.CurrentCell.EditedFormattedValue != null))
                {
                    // The edited, not yet committed text of the cell is passed as the filter for
                    // the list.
                    strExpression = dataGridViewVariables.CurrentCell.EditedFormattedValue.ToString();
                }

                // Cleared so that TextCompletedInvoke replaces the whole cell with the chosen
                // entry.
                _bIntellisenseDotPressed = false;

                try
                {
                    // PopulateIntellisense fills the list before ListShow displays it. Any failure
                    // is shown in a message box and traced instead of being thrown back into the
                    // caller.
                    _hwmdiClient.PopulateIntellisense();
                    _hwmdiClient.HWMClient.JetIntellisense.ListShow(ptActual.X, ptActual.Y,
                        strExpression, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, _hwmdiClient.HWMClient.AppName);
                    Trace.WriteLine(ex.ToString());
                }
            }
        }

        private void IntellisenseDotPressed()
        {
            if (dataGridViewVariables.CurrentCell != null && dataGridViewVariables.CurrentCell.ColumnIndex == 0)
            {
                Rectangle rcCell = dataGridViewVariables.GetCellDisplayRectangle(
                    dataGridViewVariables.CurrentCell.ColumnIndex,
                    dataGridViewVariables.CurrentCell.RowIndex,
                    false);

                Point ptLeftBottom = new Point(rcCell.Left, rcCell.Bottom);
                Point ptActual = dataGridViewVariables.Parent.PointToScreen(ptLeftBottom);

                var strExpression = string.Empty;
                if ((dataGridViewVariables.CurrentCell != null)
                    && (dataGridViewVariables.CurrentCell.EditedFormattedValue != null))
                {
                    strExpression = dataGridViewVariables.CurrentCell.EditedFormattedValue.ToString();
                }

                // Set so that TextCompletedInvoke appends the chosen member to the text already
                // typed.
                _bIntellisenseDotPressed = true;

                try
                {
                    // The typed expression goes to PopulateDotPressed to pick the members, and the
                    // list opens with an empty filter.
                    _hwmdiClient.PopulateDotPressed(strExpression);
                    _hwmdiClient.HWMClient.JetIntellisense.ListShow(ptActual.X, ptActual.Y,
                        string.Empty, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, _hwmdiClient.HWMClient.AppName);
                    Trace.WriteLine(ex.ToString());
                }
            }
        }

        #region IJetIntelliSenseTarget Members

        public void GetCurrentText(long lhWnd, ref string strText)
        {
            // Reads the edited, uncommitted text of the current cell. The window handle argument
            // is not consulted.
            strText = dataGridViewVariables.CurrentCell.EditedFormattedValue.ToString();
        }

        public void GetEditLineHeight(long lhWnd, ref int plEditLineHeight)
        {
            // The line height comes from the current cell's effective font, so the list can be
            // placed just below the edited line.
            plEditLineHeight = Convert.ToInt32(dataGridViewVariables.CurrentCell.InheritedStyle.Font.GetHeight());
        }

        public void Notify(long lhWnd, JlNotifications jlNotification)
        {
            // Notifications can arrive off the UI thread. Invoke runs the handler on the UI thread
            // and waits for it, and notifications other than these two are ignored.
            switch (jlNotification)
            {
                case JlNotifications.jlNotificationShortcutListMembers:
                    EditIntellisenseDelegate editIntellisenseDelegate = EditIntellisense;
                    Invoke(editIntellisenseDelegate);
                    break;
                case JlNotifications.jlNotificationListDotPressed:
                    IntellisenseDotPressedDelegate dotPressedDelegate = IntellisenseDotPressed;
                    Invoke(dotPressedDelegate);
                    break;
            }
        }

        public void TextCompleted(long lhWnd, string strOrgText, string strIntelliSenseText)
        {
            TextCompletedDelegate textCompletedDelegate = TextCompletedInvoke;
            // BeginInvoke queues the update on the UI thread and returns at once, so the
            // IntelliSense component is not blocked while the cell changes.
            this.BeginInvoke(textCompletedDelegate, new object[] {strIntelliSenseText});
        }

        private void TextCompletedInvoke(string strIntelliSenseText)
        {
            // Updates both the editing control, so the user sees the text, and the cell value. For
            // example, with the dot flag set and the cell holding "Motor.", choosing "Speed" gives
            // "Motor.Speed". Without the flag the cell becomes just "Speed".
            if (true == dataGridViewVariables.IsCurrentCellInEditMode &&
                dataGridViewVariables.EditingControl != null)
            {
                if (true == _bIntellisenseDotPressed)
                {
                    dataGridViewVariables.EditingControl.Text += strIntelliSenseText;
                }
                else
                {
                    dataGridViewVariables.EditingControl.Text = strIntelliSenseText;
                }
            }

            if (true == _bIntellisenseDotPressed)
            {
                DataGridViewCell newCell = dataGridViewVariables.CurrentCell;
                newCell.Value = newCell.Value + strIntelliSenseText;
            }
            else
            {
                dataGridViewVariables.CurrentCell.Value = strIntelliSenseText;
            }
        }

        #endregion IJetIntelliSenseTarget Members

        #region DataGridView related

        private void DataGridViewVariablesDragDrop(object sender, DragEventArgs e)
        {
            // Only a TreeNode whose Tag is a NodeTag is accepted, and any other drop is ignored.
            TreeNode tn = (TreeNode)e.Data.GetData(typeof(TreeNode));
            if (tn?.Tag == null)
            {
                return;
            }

            if (tn.Tag is NodeTag ndTag)
            {
                Point point = dataGridViewVariables.PointToClient(new Point(e.X, e.Y));
                var hit = dataGridViewVariables.HitTest(point.X, point.Y);
                if (hit == null)
                {
                    return;
                }

                HardwareNode motionNode = null;
                // The controller node found for the dragged node, if any, is passed on as
                // motionNode, otherwise null. GetPossiblePublisherVariables receives the dragged
                // node's data, and the project is then marked modified.
                TreeNode res = _hwmdiClient.HWMClient.FindControllerNode(tn);
                if (res?.Tag != null)
                {
                    if (res.Tag is NodeTag tagController)
                    {
                        motionNode = tagController.HardwareNode;
                    }
                }

                _hwmdiClient.HWMClient.GetPossiblePublisherVariables(ndTag.HardwareNode, ndTag, tn, motionNode, true, null, null);

                string projectDir, projectName;
                _mdiView.GetProjectConfig(out projectDir, out projectName);
                _hwmdiClient.HWMClient.SetProjectModified(projectDir, true, false);
            }
        }

        private void DataGridViewVariablesDragOver(object sender, DragEventArgs e)
        {
            TreeNode tn = (TreeNode)e.Data.GetData(typeof(TreeNode));
            if (tn?.Tag != null)
            {
                if (tn.Tag is NodeTag ndTag)
                {
                    // A drop is allowed only for nodes with at least one input or output port, and
                    // only over the last row. Every other case falls through to
                    // DragDropEffects.None.
                    if ((ndTag.InputPorts > 0) || (ndTag.OutputPorts > 0))
                    {
                        Point point = dataGridViewVariables.PointToClient(new Point(e.X, e.Y));

                        var hit = dataGridViewVariables.HitTest(point.X, point.Y);

                        //only in last cell allowed to drop elements
                        if ((hit != null) && (hit.RowIndex != -1)
                                          && (hit.RowIndex == dataGridViewVariables.Rows.Count - 1))
                        {
                            e.Effect = DragDropEffects.Copy;
                            return;
                        }
                    }
                }
            }

            e.Effect = DragDropEffects.None;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // _bOwnRowsRemoved is cleared after FillData, so RemoveRows starts from a clear state
            // once the form is shown.
            FillData();
            _bOwnRowsRemoved = false;
        }

        /// <summary>
        /// Having any DataError handler stops the grid's default error dialog. A failed conversion,
        /// such as text in the int Register column, is dropped without a message.
        /// </summary>
        private static void DataGridViewVariablesDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private static void DataGridViewVariablesUserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Rows marked read-only cannot be deleted by the user.
            if (true == e.Row.ReadOnly)
            {
                e.Cancel = true;
            }
        }

        private void DataGridViewVariablesRowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Records that the grid removed the rows itself, for RemoveRows to consume once.
            _bOwnRowsRemoved = true;
            if (_bSetAllowUserModeActive == false)
            {
                string projectDir, projectName;
                _mdiView.GetProjectConfig(out projectDir, out projectName);
                _hwmdiClient.HWMClient.SetProjectModified(projectDir, true, false);
            }
        }

        private void DataGridViewVariablesCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Combo box and check box edits are committed as soon as the cell becomes dirty, so
            // the value changes without the user leaving the cell.
            if (!dataGridViewVariables.IsCurrentCellDirty)
                return;
            if (dataGridViewVariables.CurrentCell != null)
            {
                //For Combobox and checkbox commit the change immediately
                if (dataGridViewVariables.CurrentCell is DataGridViewComboBoxCell ||
                    dataGridViewVariables.CurrentCell is DataGridViewCheckBoxCell)
                {
                    dataGridViewVariables.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        private void DataGridViewVariablesCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void FillData()
        {
        }

        #endregion DataGridView related

        #region PubSub related

        private void RemoveChangedPubSubDelegates()
        {
        }

        private void OnOwnPubChanged(PublisherSubscriber pubSub, PublisherSubscriberEventArgs args)
        {
            // Marshals to the UI thread when needed. If no handle exists yet, InvokeRequired
            // cannot be trusted, so the handler runs on the calling thread.
            if ((IsHandleCreated) && (InvokeRequired))
            {
                Invoke(new Action(() => HandleOwnPubChanged(pubSub, args)));
                return;
            }

            HandleOwnPubChanged(pubSub, args);
        }

        private void HandleOwnPubChanged(PublisherSubscriber pubSub, PublisherSubscriberEventArgs args)
        {
        }

        private void OwnPubVarChanged(PSVariable psVar, object[] arrHints)
        {
            // Invoke needs a window handle, so changes that arrive before the form is created are
            // dropped.
            if (!IsHandleCreated)
            {
                return;
            }

            PubVariableChangedDelegate changedDelegate = HandlePubVariableChanged;
            Invoke(changedDelegate, new object[] { psVar, arrHints });
        }

        private void HandlePubVariableChanged(PSVariable psVar, object[] arrHints)
        {
            // no row to updated if arrHints missing
            if (arrHints.Length <= 1)
            {
                return;
            }

            // CellValueChanged is detached while writing so these programmatic updates do not
            // reach the change handler. It is reattached at the end.
            dataGridViewVariables.CellValueChanged -= DataGridViewVariablesCellValueChanged;

            string sender = arrHints[0] as string;
            int iRow = (int)arrHints[1];
            // Row indexes past the end of the grid, and property names other than Name and
            // Address, are ignored.
            if (iRow < dataGridViewVariables.Rows.Count)
            {
                DataGridViewRow dataRow = dataGridViewVariables.Rows[iRow];
                switch (sender)
                {
                    case @"Name":
                        dataRow.Cells["LocalName"].Value = psVar.Name;
                        break;
                    case @"Address":
                        dataRow.Cells["Register"].Value = psVar.Address.ToString(CultureInfo.InvariantCulture);
                        break;
                }
            }

            dataGridViewVariables.CellValueChanged += DataGridViewVariablesCellValueChanged;
        }

        private void AddRow(PSVariable psVar, int nInsertPos)
        {
            // A null variable adds nothing. nInsertPos of -1 appends a row; any other value
            // inserts at that index. Either way the variable's RowIndex is set to the new row's
            // index.
            if (psVar == null)
            {
                return;
            }

            string strName = psVar.Name;
            string strDataType = psVar.DataType;
            string strAddress = psVar.Address.ToString(CultureInfo.InvariantCulture);
            // Values go in as strings in column order, so the generate flag becomes "True" or
            // "False" and the address uses invariant digits.
            string strGenerate = psVar.GenerateVariable.ToString();
            int nRow;

            if (nInsertPos == -1)
            {
                nRow = dataGridViewVariables.Rows.Add(strName, strDataType, strAddress, strGenerate);
                psVar.RowIndex = nRow;
            }
            else
            {
                dataGridViewVariables.Rows.Insert(nInsertPos, strName, strDataType, strAddress, strGenerate);
                psVar.RowIndex = nInsertPos;
            }

            dataGridViewVariables.Refresh();
        }

        private void RemoveRows(int nRowIndex, int nRowCount)
        {
            // When the grid already removed these rows itself, the flag is cleared and nothing
            // more happens, so each such removal is skipped only once.
            if (true == _bOwnRowsRemoved)
            {
                _bOwnRowsRemoved = false;
                return;
            }

            dataGridViewVariables.RowsRemoved -= DataGridViewVariablesRowsRemoved;
            dataGridViewVariables.RowsRemoved += DataGridViewVariablesRowsRemoved;
        }

        #endregion PubSub related

        #region Utilities

        // strNodeKey refers to signal name
        public void NameChanged(string strOldName, string strNewName)
        {
            // The key changes only when it matches the old name, and other renames leave it
            // unchanged.
            if (_strNodeKey == strOldName)
            {
                _strNodeKey = strNewName;
            }
        }

        public void FormIsClosing()
        {
            // Pending edits are committed first, while the grid is still wired, and only then is
            // IntelliSense unregistered.
            LeaveCurrentControl();
            UnregisterIntellisense();
            RemoveChangedPubSubDelegates();
        }

        public void LeaveCurrentControl()
        {
            // Commits the current cell only when it holds an uncommitted edit, and does nothing
            // otherwise.
            if (dataGridViewVariables.IsCurrentCellDirty)
            {
                dataGridViewVariables.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        #endregion Utilities

        #region Delegates

        private delegate void AddRowDelegate(PSVariable psVar, int nInsertPos);

        /// <summary>
        /// Invoke and BeginInvoke take a Delegate, so method groups must first be assigned to a
        /// concrete delegate type like these.
        /// </summary>
        private delegate void EditIntellisenseDelegate();

        private delegate void IntellisenseDotPressedDelegate();

        private delegate void PubVariableChangedDelegate(PSVariable psVar, object[] arrHints);

        private delegate void RemoveRowsDelegate(int nRowIndex, int nRowCount);

        private delegate void TextCompletedDelegate(string strIntelliSenseText);

        #endregion Delegates
    }
}
