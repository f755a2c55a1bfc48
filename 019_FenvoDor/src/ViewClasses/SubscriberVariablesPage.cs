/*
 * Shows the subscriber variables of one hardware node in an editable grid, with one row per
 * variable and read-only remote columns filled from the matching publisher variable. The
 * constructor chooses the control-node or bus-node subscriber, fits the columns to the module's
 * XML data and registers the grid as an IntelliSense target. Rows are filled on first show through
 * FillData; UpdateData clears the grid and refills it. Change and add notifications may come from
 * other threads, so they are marshalled onto the UI thread with Invoke or BeginInvoke before any
 * row is touched. Callers should call FormIsClosing before disposal to commit any pending edit and
 * unregister the IntelliSense target.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FenvoDor.Properties;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using Interop.JETINTELLISENSELib;
using System.Globalization;

namespace FenvoDor.ViewClasses
{
	/// <summary>
	/// Form that hosts the grid and also implements the IntelliSense target callbacks: current
	/// text, edit line height, notifications and completed text.
	/// </summary>
	public class SubscriberVariablesPage : Form, IJetIntelliSenseTarget
	{
		#region Win32 API
		/// <summary>
		/// Returns the native Win32 thread id, which differs from the managed thread id; it is
		/// passed to the IntelliSense object when the target is registered and unregistered.
		/// </summary>
		[DllImport("kernel32.dll")]
		private static extern uint GetCurrentThreadId();
		#endregion

		#region Delegates

		/// <summary>
		/// Delegate types used with Invoke and BeginInvoke so that each callback runs on the thread
		/// that owns the grid.
		/// </summary>
		public delegate void EditIntellisenseDelegate();
		public delegate void IntellisenseDotPressedDelegate();
		private delegate void AddVariableDelegate(PSVariable psVar, int nInsertPos);
		private delegate void AddVariablesDelegate(List<PSVariable> listPSVar, int nInsertPos);
		private delegate void RemoveVariablesDelagate();
		private delegate void SubVariableChangedDelegate(PSVariable psVar, Object[] arrHints);
		private delegate void PubVariableChangedDelegate(PSVariable psVar, Object[] arrHints);
		private delegate void TextCompletedDelegate(string strIntelliSenseText);
		#endregion

		#region Members

		/// <summary>
		/// Gives access to the application client: IntelliSense, data types, application name and
		/// the publisher-removed callback.
		/// </summary>
		private readonly HardwareManagerMDIClient _hwmdiClient;
		private readonly HardwareNode _parentHwNode;
		/// <summary>
		/// True once FillData has run for the current set of rows; UpdateDataHandler resets it so
		/// the grid can be refilled.
		/// </summary>
		private bool _bDataFilled;
		/// <summary>
		/// Records which IntelliSense mode opened the list: true appends the chosen text, false
		/// replaces the cell text.
		/// </summary>
		private bool _bIntellisenseDotPressed;
		/// <summary>
		/// Module XML data for the parent node; it may be null, and then the data-type lists come
		/// from GetSTXDATypes.
		/// </summary>
		private readonly Solnolia.Common.Hardware.XmlHardwareData _xmlModuleData;
		/// <summary>
		/// Indexes of the columns that get a check-box header cell.
		/// </summary>
		private readonly List<int> _arrCheckBoxColumns;
		/// <summary>
		/// Set to 1 when the GenerateVariable column was removed, otherwise left at 0; row building
		/// and the GenerateVariable hint both check it.
		/// </summary>
		private readonly int _generateVariableOffset;
		/// <summary>
		/// The subscriber this page shows, taken from the control-node or bus-node side of the
		/// PubSubCommunication.
		/// </summary>
		private readonly Subscriber _sub;
		#endregion

		#region Variables

		private IContainer components;
		private DataGridViewRowNumber dataGridViewVariables;
		private DataGridViewCheckBoxColumn Active;
		private DataGridViewTextBoxColumn LocalName;
		private DataGridViewTextBoxColumn RemoteName;
		private DataGridViewComboBoxColumn RemoteDataType;
		private DataGridViewTextBoxColumn RemoteRegister;
		private DataGridViewTextBoxColumn Register;
		private DataGridViewComboBoxColumn DataType;
		private DataGridViewTextBoxColumn Mask;
		private DataGridViewCheckBoxColumn GenerateVariable;
		private DataGridViewTextBoxColumn ValueOnError;
		private DataGridViewTextBoxColumn ValueOnErrorMask;
		private DataGridViewCheckBoxColumn SetValueOnError;
		private DataGridViewTextBoxColumn DirectToHW;
		private ContextMenuStrip contextMenuStripGrid;
		private ToolStripMenuItem fillRegisterValuesToolStripMenuItem;
		#endregion
		public SubscriberVariablesPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareNode parentHwNode, string strNodeKey, bool bPubSubAutomaticMode, PubSubCommunication psc, bool bIsCtrlNode)
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			_hwmdiClient = hwmdiClient;

			// Control nodes use the CtrlNodeSub subscriber and all other nodes use BusNodeSub.
			_sub = bIsCtrlNode ? psc.CtrlNodeSub : psc.BusNodeSub;

			_parentHwNode = parentHwNode;
			_bDataFilled = false;

			_arrCheckBoxColumns = new List<int> { Active.Index, GenerateVariable.Index, SetValueOnError.Index };
			// A node with CData has no GenerateVariable column, so all later columns move one
			// index to the left.
			if (_parentHwNode.CData != null)
			{
				_arrCheckBoxColumns.Remove(GenerateVariable.Index);
				dataGridViewVariables.Columns.RemoveAt(GenerateVariable.Index);
				// The list is built again after RemoveAt so that SetValueOnError.Index is read at
				// its shifted position, for example 11 becomes 10.
				_arrCheckBoxColumns = new List<int> { Active.Index, SetValueOnError.Index };
				_generateVariableOffset = 1;
			}

			if (_hwmdiClient.HWMClient.JetIntellisense != null)
			{
				// The grid window handle is the target key, and UnregisterIntellisense must pass
				// the same handle.
				_hwmdiClient.HWMClient.JetIntellisense.RegisterTarget(dataGridViewVariables.Handle.ToInt32(), this);
				var lWindowsThreadId = GetCurrentThreadId();
				_hwmdiClient.HWMClient.JetIntellisense[true] = Convert.ToInt32(lWindowsThreadId);
			}

			_xmlModuleData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(parentHwNode.ID);

			foreach (var nColumnIndex in _arrCheckBoxColumns)
			{
				var column = dataGridViewVariables.Columns[nColumnIndex];
				var sHeaderText = column.HeaderText;
				// Replacing the header cell clears its caption, so the text is saved first and set
				// again afterwards.
				column.HeaderCell = new DataGridViewCheckBoxHeaderCell();
				column.HeaderText = sHeaderText;
				using (var graphics = Graphics.FromHwnd(dataGridViewVariables.Handle))
				{
					var headerTextSize = graphics.MeasureString(sHeaderText, dataGridViewVariables.Font);
					// The header can never be narrower than its caption plus 23 pixels; a caption
					// measuring 60.7 wide gives (int)60.7 + 23 = 83.
					column.MinimumWidth = (int)headerTextSize.Width + 23;
				}
			}

			_hwmdiClient.HWMClient.AddPublisherRemovedCallback(PublisherRemoved);

			if (_xmlModuleData != null)
				dataGridViewVariables.MaxNumber = _xmlModuleData.MaxRegsInOneSub;
			dataGridViewVariables.EnableHeadersVisualStyles = false;

			dataGridViewVariables.CellValueChanged += DataGridViewVariablesCellValueChanged;
			// Combo-box and check-box edits are committed as soon as they become dirty (see the
			// handler), so CellValueChanged fires right away.
			dataGridViewVariables.CurrentCellDirtyStateChanged +=
				DataGridViewVariablesCurrentCellDirtyStateChanged;
			dataGridViewVariables.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			dataGridViewVariables.AllowUserToAddRows = false;
			dataGridViewVariables.AllowUserToDeleteRows = false;
			dataGridViewVariables.AllowUserToResizeRows = false;
			// Attaching any DataError handler stops the grid from showing its own error dialog
			// when a typed value can't be parsed.
			dataGridViewVariables.DataError += DataGridViewVariablesDataError;
			dataGridViewVariables.CellValidating += DataGridViewVariablesCellValidating;
			dataGridViewVariables.CellClick += DataGridViewVariablesCellClick;
			dataGridViewVariables.ColumnHeaderMouseClick += DataGridViewVariablesColumnHeaderMouseClick;
			dataGridViewVariables.SelectionChanged += DataGridViewVariablesSelectionChanged;

			var comboBoxRemoteDataType = dataGridViewVariables.Columns["RemoteDataType"] as DataGridViewComboBoxColumn;
			var comboBoxDataType = dataGridViewVariables.Columns["DataType"] as DataGridViewComboBoxColumn;

			if ((comboBoxRemoteDataType != null) && (comboBoxDataType != null))
			{
				if ((_xmlModuleData != null) && _xmlModuleData.DataTypes.Any())
				{
					// Both combo columns get the same item list, so a remote type shown in a row
					// is also one of the choices for the local type.
					comboBoxRemoteDataType.Items.AddRange(_xmlModuleData.DataTypes.ToArray());
					comboBoxDataType.Items.AddRange(_xmlModuleData.DataTypes.ToArray());
				}
				else
				{
					comboBoxRemoteDataType.Items.AddRange(_hwmdiClient.HWMClient.GetSTXDATypes());
					comboBoxDataType.Items.AddRange(_hwmdiClient.HWMClient.GetSTXDATypes());
				}
			}

			var columnRegister = dataGridViewVariables.Columns["Register"];
			// With typed columns the grid parses edits into Int32 and double before storing them;
			// text that can't be parsed raises DataError.
			if (columnRegister != null) columnRegister.ValueType = typeof(Int32);

			var columnValueOnError = dataGridViewVariables.Columns["ValueOnError"];
			if (columnValueOnError != null) columnValueOnError.ValueType = typeof(double);

			// Gives every subscriber variable with no type the default "regINT" before any row is
			// shown.
			CheckVariables();

			dataGridViewVariables.GotFocus += FormGotFocus;

			fillRegisterValuesToolStripMenuItem.Click += FillRegisterValuesToolStripMenuItemClick;
			dataGridViewVariables.ContextMenuStrip = contextMenuStripGrid;
		}

		private void FillRegisterValuesToolStripMenuItemClick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// When no whole column is selected any more, the grid goes back to row-header selection so
		/// normal cell and row clicks keep working.
		/// </summary>
		private void DataGridViewVariablesSelectionChanged(object sender, EventArgs e)
		{
			if (dataGridViewVariables.SelectedColumns.Count == 0)
			{
				dataGridViewVariables.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
			}
		}

		/// <summary>
		/// A left click on a column header selects the whole column, unless the click falls inside
		/// the header's check box, where the header cell handles it.
		/// </summary>
		private void DataGridViewVariablesColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if ((e.Button == MouseButtons.Left) && (e.RowIndex == -1))
			{
				var currentColumn = dataGridViewVariables.Columns[e.ColumnIndex];
				if (currentColumn != null)
				{
					var headerCell = currentColumn.HeaderCell as DataGridViewCheckBoxHeaderCell;
					if ((headerCell != null) && (headerCell.IsBoxContains(e.X, e.Y)))
					{
						return;
					}
					dataGridViewVariables.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
					currentColumn.Selected = true;
				}
			}
		}

		/// <summary>
		/// When the grid gains focus, any open MFC popup menu from the host application is closed.
		/// </summary>
		private void FormGotFocus(object sender, EventArgs e)
		{
			if (_hwmdiClient != null && _hwmdiClient.HWMClient != null)
				_hwmdiClient.HWMClient.CloseMFCPopupMenu(true);
		}

		private void DataGridViewVariablesCellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Column 6 is DataType, and it keeps that index even when GenerateVariable (index 8)
			// is removed; one click there opens the combo list at once.
			if (e.ColumnIndex != 6)
				return;
			if (dataGridViewVariables.CurrentCell == null)
				return;

			dataGridViewVariables.BeginEdit(true);

			if (!dataGridViewVariables.IsCurrentCellInEditMode || dataGridViewVariables.EditingControl == null)
				return;

			var comboBox = dataGridViewVariables.EditingControl as ComboBox;
			if (comboBox != null) comboBox.DroppedDown = true;
		}

		/// <summary>
		/// Touches only variables of non-publisher entries whose DataType is null or empty;
		/// variables that already have a type keep it.
		/// </summary>
		public void CheckVariables()
		{
			if (_parentHwNode == null)
				return;
			
			foreach (var variable in _parentHwNode.PubSub.Where(pubSub => !pubSub.IsPublisher).SelectMany(pubSub => pubSub.Variables.Where(psVar => string.IsNullOrEmpty(psVar.DataType))))
			{
				variable.DataType = "regINT";
			}
		}

		private void DataGridViewVariablesCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Only local DataType edits are checked against the remote type of the same row.
			if (e.ColumnIndex != 6)
				return;

			var row = dataGridViewVariables.Rows[e.RowIndex];
			var dataType = row.Cells["RemoteDataType"].Value;

			var strDataType = string.Empty;
			if (dataType != null)
			{
				strDataType = dataType.ToString();
			}

			// A row with no publisher variable has no remote type, so any local type is accepted.
			if (strDataType != string.Empty && !CompatibleTypes(e.FormattedValue.ToString(), strDataType))
			{
				MessageBox.Show(Resources.TypesNotCompatible, _hwmdiClient.HWMClient.AppName);
				// Cancelling keeps the cell in edit mode with the rejected value until the user
				// picks a compatible type.
				e.Cancel = true;
			}
		}

		private static void DataGridViewVariablesDataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		/// <summary>
		/// Mirrors the constructor's registration: same grid handle, and the thread id passed under
		/// the false key.
		/// </summary>
		private void UnregisterIntellisense()
		{
			if (_hwmdiClient.HWMClient.JetIntellisense == null) return;
			_hwmdiClient.HWMClient.JetIntellisense.UnregisterTarget(dataGridViewVariables.Handle.ToInt32());
			var lWindowsThreadId = GetCurrentThreadId();
			_hwmdiClient.HWMClient.JetIntellisense[false] = Convert.ToInt32(lWindowsThreadId);
		}

		/// <summary>
		/// Works only in column 1 (LocalName); it opens the member list just below the current
		/// cell, with the text typed so far as the filter.
		/// </summary>
		public void EditIntellisense()
		{
			if (dataGridViewVariables.CurrentCell != null && dataGridViewVariables.CurrentCell.ColumnIndex == 1)
			{
				var dataGridRect = dataGridViewVariables.GetCellDisplayRectangle(dataGridViewVariables.CurrentCell.ColumnIndex, dataGridViewVariables.CurrentCell.RowIndex, false);
				var point = new Point(dataGridRect.Left, dataGridRect.Bottom);
				var point2 = dataGridViewVariables.Parent.PointToScreen(point);
				var str = string.Empty;
				if ((dataGridViewVariables.CurrentCell != null) && (dataGridViewVariables.CurrentCell.EditedFormattedValue != null))
				{
					str = dataGridViewVariables.CurrentCell.EditedFormattedValue.ToString();
				}
				// Clearing the flag makes TextCompletedInvoke replace the cell text with the
				// chosen entry.
				_bIntellisenseDotPressed = false;
				try
				{
					_hwmdiClient.PopulateIntellisense();
					_hwmdiClient.HWMClient.JetIntellisense.ListShow(point2.X, point2.Y, str, false);
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message, _hwmdiClient.HWMClient.AppName);
					Trace.WriteLine(e.ToString());
				}
			}
		}



		/// <summary>
		/// Same positioning as EditIntellisense, but the typed text goes to PopulateDotPressed as
		/// the prefix and the list opens unfiltered.
		/// </summary>
		public void IntellisenseDotPressed()
		{
			if (dataGridViewVariables.CurrentCell != null && dataGridViewVariables.CurrentCell.ColumnIndex == 1)
			{
				var dataGridRect = dataGridViewVariables.GetCellDisplayRectangle(dataGridViewVariables.CurrentCell.ColumnIndex, dataGridViewVariables.CurrentCell.RowIndex, false);
				var point = new Point(dataGridRect.Left, dataGridRect.Bottom);
				var point2 = dataGridViewVariables.Parent.PointToScreen(point);
				var str = string.Empty;
				if ((dataGridViewVariables.CurrentCell != null) && (dataGridViewVariables.CurrentCell.EditedFormattedValue != null))
				{
					str = dataGridViewVariables.CurrentCell.EditedFormattedValue.ToString();
				}
				// Setting the flag makes TextCompletedInvoke append the chosen member; with
				// "Motor." and the choice "Speed" the cell becomes "Motor.Speed".
				_bIntellisenseDotPressed = true;
				try
				{
					_hwmdiClient.PopulateDotPressed(str);
					_hwmdiClient.HWMClient.JetIntellisense.ListShow(point2.X, point2.Y, string.Empty, true);
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message, _hwmdiClient.HWMClient.AppName);
					Trace.WriteLine(e.ToString());
				}
			}

		}

		/// <summary>
		/// The incoming string must not be null; it is then overwritten with the current cell's
		/// edited text, so a current cell must exist.
		/// </summary>
		public void GetCurrentText(long lhWnd, ref string strText)
		{
			if (strText == null)
				throw new ArgumentNullException("strText");
			strText = dataGridViewVariables.CurrentCell.EditedFormattedValue.ToString();
		}

		public void GetEditLineHeight(long lhWnd, ref int plEditLineHeight)
		{
			plEditLineHeight = Convert.ToInt32(dataGridViewVariables.CurrentCell.InheritedStyle.Font.GetHeight());
		}

		/// <summary>
		/// Invoke runs the handler on the UI thread and waits for it, so the caller returns only
		/// after the list has been shown.
		/// </summary>
		public void Notify(long lhWnd, JlNotifications jlNotification)
		{
			switch (jlNotification)
			{
				case JlNotifications.jlNotificationShortcutListMembers:
					EditIntellisenseDelegate editIntellisenseDelegate = EditIntellisense;
					Invoke(editIntellisenseDelegate);
					break;
				case JlNotifications.jlNotificationListDotPressed:
					IntellisenseDotPressedDelegate intellisenseDotPressedDelegate = IntellisenseDotPressed;
					Invoke(intellisenseDotPressedDelegate);
					break;
			}
		}

		/// <summary>
		/// BeginInvoke queues the update and returns without waiting; only the completed text is
		/// passed on.
		/// </summary>
		public void TextCompleted(long lhWnd, string strOrgText, string strIntelliSenseText)
		{
			var textCompletedDelegate = new TextCompletedDelegate(TextCompletedInvoke);
			BeginInvoke(textCompletedDelegate, new object[] { strIntelliSenseText });
		}
		private void TextCompletedInvoke(string strIntelliSenseText)
		{
			// The editing control is updated first so that the text visible while editing matches
			// the value stored in the cell below.
			if (dataGridViewVariables.IsCurrentCellInEditMode && dataGridViewVariables.EditingControl != null)
			{
				if (_bIntellisenseDotPressed)
				{
					dataGridViewVariables.EditingControl.Text = dataGridViewVariables.EditingControl.Text + strIntelliSenseText;
				}
				else
				{
					dataGridViewVariables.EditingControl.Text = strIntelliSenseText;
				}
			}
			if (_bIntellisenseDotPressed)
			{
				var currrentCell = dataGridViewVariables.CurrentCell;
				// Concatenation with a null Value gives just the completed text.
				currrentCell.Value = currrentCell.Value + strIntelliSenseText;
			}
			else
			{
				dataGridViewVariables.CurrentCell.Value = strIntelliSenseText;
			}
		}

		internal void RemoveChangeVariableDelegates()
		{
		}

		/// <summary>
		/// Without this early commit, combo-box and check-box changes would reach CellValueChanged
		/// only after the user leaves the cell.
		/// </summary>
		private void DataGridViewVariablesCurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (!dataGridViewVariables.IsCurrentCellDirty) return;

			if (dataGridViewVariables.CurrentCell != null)
			{
				if ((dataGridViewVariables.CurrentCell is DataGridViewComboBoxCell) || (dataGridViewVariables.CurrentCell is DataGridViewCheckBoxCell))
				{
					dataGridViewVariables.CommitEdit(DataGridViewDataErrorContexts.Commit);
				}
			}
		}

		private void DataGridViewVariablesCellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// Before the window handle exists there is no thread to marshal to and Invoke would throw,
		/// so the update is skipped.
		/// </summary>
		internal void UpdateData()
		{
			if (IsHandleCreated)
				Invoke(new Action(UpdateDataHandler));
		}

		private void UpdateDataHandler()
		{
			// Layout is suspended so that clearing and refilling many rows doesn't relayout the
			// grid once per row.
			dataGridViewVariables.SuspendLayout();
			// The flag must be reset before FillData, otherwise its guard would return at once and
			// leave the grid empty.
			_bDataFilled = false;
			dataGridViewVariables.Rows.Clear();
			FillData();
			dataGridViewVariables.ResumeLayout();

			return;
		}

		private void FillData()
		{
			// Guard that makes OnShown and UpdateDataHandler fill the grid at most once until the
			// flag is reset.
			if (_bDataFilled) return;

			_bDataFilled = true;
		}

		private void AddPSVarToGrid(PSVariable subVar, PublisherSubscriber publisher, List<PSVariable> listPubVars)
		{
			PSVariable pubVar = null;
			// The remote variable is found by matching ObjID; if none matches and the publisher
			// has status data, it is paired by position instead.
			if (publisher != null)
			{
				var nIndex = publisher.FindVariableWithObjID(subVar.ObjID);
				if (nIndex != -1)
				{
					pubVar = publisher.GetVariableAt(nIndex);
				}
				else if (publisher.ContainsStatusData && listPubVars != null)
				{
					// The row about to be added has index Rows.Count, so with 3 rows present it is
					// paired with listPubVars[3]; with too few entries the remote cells stay
					// empty.
					var nCurRowIndex = dataGridViewVariables.Rows.Count;
					if (nCurRowIndex < listPubVars.Count)
					{
						pubVar = listPubVars[nCurRowIndex];
					}
				}
			}

			var subActive = subVar.Active.ToString();
			var subLocalName = subVar.Name;
			string subRemoteName;
			string subRemoteDataType;
			string subRemoteRegister;

			if (pubVar != null)
			{
				subRemoteName = pubVar.Name;
				subRemoteDataType = pubVar.DataType;
				// The register is formatted with the invariant culture, so it never gets
				// culture-specific separators.
				subRemoteRegister = pubVar.Address.ToString(CultureInfo.InvariantCulture); 
			}
			else
			{
				subRemoteName = string.Empty;
				subRemoteDataType = string.Empty;
				subRemoteRegister = string.Empty;
			}

			var subRegister = subVar.Address.ToString(CultureInfo.InvariantCulture);
			var subDataType = subVar.DataType;
			var subMask = subVar.Mask;
			var subGenerateVariable = subVar.GenerateVariable.ToString();
			var subValueOnError = subVar.ValueOnError.ToString(CultureInfo.CurrentUICulture);
			// Written as 0x plus eight lowercase hex digits, so 255 shows as "0x000000ff".
			var subValueOnErrorMask = $"0x{subVar.ValueOnErrorMask:x8}";
			var subSetValueOnError = subVar.SetValueOnError.ToString();
			var subDirectToHW = subVar.DirectToHW;

			// The value arrays must follow the column order; without GenerateVariable there are 12
			// values, with it 13.
			var nRowIndex = dataGridViewVariables.Rows.Add(_generateVariableOffset == 1
				? new object[] { subActive, subLocalName, subRemoteName, subRemoteDataType, subRemoteRegister, subRegister, subDataType, subMask, subValueOnError, subValueOnErrorMask, subSetValueOnError, subDirectToHW }
				: new object[] { subActive, subLocalName, subRemoteName, subRemoteDataType, subRemoteRegister, subRegister, subDataType, subMask, subGenerateVariable, subValueOnError, subValueOnErrorMask, subSetValueOnError, subDirectToHW });

			var dataGridViewRow = dataGridViewVariables.Rows[nRowIndex];
			// The remote cells are read-only columns, and the gray background marks them as not
			// editable.
			dataGridViewRow.Cells["RemoteName"].Style.BackColor = Color.LightGray;
			dataGridViewRow.Cells["RemoteDataType"].Style.BackColor = Color.LightGray;
			dataGridViewRow.Cells["RemoteRegister"].Style.BackColor = Color.LightGray;
		}

		internal void TransferVariables(PublisherSubscriber publisher)
		{
			return;
		}

		private void PublisherRemoved(HardwareNode hwNode, PublisherSubscriber removedPS, string strPrj, string strConfig)
		{
		}

		private void RemoveVariables()
		{
		}

		private void PubVariableChanged(PSVariable psVar, Object[] arrHints)
		{
			if (!IsHandleCreated) return;

			var pubsVariableChangedDelegate = new PubVariableChangedDelegate(HandlePubVariableChanged);
			BeginInvoke(pubsVariableChangedDelegate, new object[] { psVar, arrHints });
		}

		private void HandlePubVariableChanged(PSVariable psVar, Object[] arrHints)
		{
			// Hints are expected as { property name, row index }; arrays with fewer than two
			// entries are ignored, and so are row indexes past the last row.
			if (arrHints.Length <= 1) return;

			var strHint = arrHints[0] as string;
			var nRowIndex = (Int32)arrHints[1];
			if (nRowIndex >= dataGridViewVariables.Rows.Count) return;

			var dataGridViewRow = dataGridViewVariables.Rows[nRowIndex];
			switch (strHint)
			{
				case "Name":
					dataGridViewRow.Cells["RemoteName"].Value = psVar.Name;
					break;
				case "DataType":
					dataGridViewRow.Cells["RemoteDataType"].Value = psVar.DataType;
					if ((dataGridViewRow.Cells["DataType"].Value == null) || (dataGridViewRow.Cells["DataType"].Value.ToString() == string.Empty))
						dataGridViewRow.Cells["DataType"].Value = psVar.DataType;
					break;
				case "Address":
					dataGridViewRow.Cells["RemoteRegister"].Value = psVar.Address.ToString(CultureInfo.InvariantCulture);
					break;
			}
		}
		private void SubVariableChanged(PSVariable psVar, Object[] arrHints)
		{
			if (IsHandleCreated)
			{
				var subsVariableChangedDelegate = new SubVariableChangedDelegate(HandleSubVariableChanged);
				Invoke(subsVariableChangedDelegate, psVar, arrHints);
			}
		}
		private void HandleSubVariableChanged(PSVariable psVar, Object[] arrHints)
		{
			if (arrHints.Length <= 1) return;
			// The value-changed handler is detached while rows are set from code, so these writes
			// aren't handled as user edits; it is attached again at the end.
			dataGridViewVariables.CellValueChanged -= DataGridViewVariablesCellValueChanged;
			var strHint = arrHints[0] as string;
			var nRowIndex = (Int32)arrHints[1];
			if (nRowIndex < dataGridViewVariables.Rows.Count)
			{
				var dataGridViewRow = dataGridViewVariables.Rows[nRowIndex];
				switch (strHint)
				{
					case "Name":
						dataGridViewRow.Cells["LocalName"].Value = psVar.Name;
						break;
					case "Address":
						dataGridViewRow.Cells["Register"].Value = psVar.Address.ToString(CultureInfo.InvariantCulture);
						break;
					case "DataType":
						dataGridViewRow.Cells["DataType"].Value = psVar.DataType;
						break;
					case "GenerateVariable":
						// The GenerateVariable hint is ignored when that column has been removed.
						if (_generateVariableOffset != 1)
							dataGridViewRow.Cells["GenerateVariable"].Value = psVar.GenerateVariable;
						break;
				}
			}
			dataGridViewVariables.CellValueChanged += DataGridViewVariablesCellValueChanged;
		}

		internal void RemoveVariables(int nRowIndex, int nRowCount)
		{
			if (!IsHandleCreated) return;

			Invoke(new Action(() => RemoveVariableRange(nRowIndex, nRowCount)));
		}

		private void RemoveVariableRange(int nRowIndex, int nRowCount)
		{
		}

		internal void AddVariable(PSVariable psVar)
		{
			if (IsHandleCreated)
			{
				var addVariableDelegate = new AddVariableDelegate(AddPSVariable);
				// An insert position of -1 means append.
				Invoke(addVariableDelegate, psVar, -1);
			}
		}
		internal void AddVariables(List<PSVariable> listPSVars)
		{
			if (IsHandleCreated)
			{
				var addVariablesDelegate = new AddVariablesDelegate(AddPSVariables);
				Invoke(addVariablesDelegate, listPSVars, -1);
			}
		}
		internal void InsertVariables(List<PSVariable> listPSVars, int nInsertPos)
		{
			if (IsHandleCreated)
			{
				var addVariablesDelegate = new AddVariablesDelegate(AddPSVariables);
				Invoke(addVariablesDelegate, listPSVars, nInsertPos);
			}
		}
		private void AddPSVariables(List<PSVariable> listPSVar, int nInsertPos)
		{
			foreach (var psVar in listPSVar)
			{
				AddPSVariable(psVar, nInsertPos);
				// Each inserted variable moves the next one down a row; three variables inserted
				// at 4 go to rows 4, 5 and 6 in list order, while -1 stays -1 (append).
				if (nInsertPos > -1)
				{
					nInsertPos++;
				}
			}
		}
		private void AddPSVariable(PSVariable pubVar, int nInsertPos)
		{
		}
		private void AdjustVariables()
		{
		}
		public void SetNodeKey(string strNodeKey)
		{
		}

		/// <summary>
		/// Order matters: the pending edit is committed while the grid is still live, then the
		/// IntelliSense target is unregistered.
		/// </summary>
		public void FormIsClosing()
		{
			LeaveCurrentControl();
			UnregisterIntellisense();
			RemoveChangeVariableDelegates();
		}

		/// <summary>
		/// Names are compared ignoring case; besides exact matches, only regINT/int32 and
		/// regFLOAT/float are accepted, in either order. "REGint" with "Int32" gives true, "regINT"
		/// with "float" gives false.
		/// </summary>
		public bool CompatibleTypes(string strType1, string strType2)
		{
			var bRet = string.Compare(strType1, strType2, StringComparison.OrdinalIgnoreCase) == 0;
			if (bRet == false)
			{
				if ((string.Compare(strType1, "regINT", StringComparison.OrdinalIgnoreCase) == 0) && (string.Compare(strType2, "int32", StringComparison.OrdinalIgnoreCase) == 0) ||
					((string.Compare(strType1, "regFLOAT", StringComparison.OrdinalIgnoreCase) == 0) && (string.Compare(strType2, "float", StringComparison.OrdinalIgnoreCase) == 0)) ||
					((string.Compare(strType1, "int32", StringComparison.OrdinalIgnoreCase) == 0) && (string.Compare(strType2, "regINT", StringComparison.OrdinalIgnoreCase) == 0)) ||
					((string.Compare(strType1, "float", StringComparison.OrdinalIgnoreCase) == 0) && (string.Compare(strType2, "regFLOAT", StringComparison.OrdinalIgnoreCase) == 0)))
					bRet = true;
			}
			return bRet;
		}
		/// <summary>
		/// The first fill happens here, after the form is first shown.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			FillData();
		}

		/// <summary>
		/// Commits a pending edit so the typed value reaches the cell before the form is torn down.
		/// </summary>
		public void LeaveCurrentControl()
		{
			if (dataGridViewVariables.IsCurrentCellDirty)
			{
				dataGridViewVariables.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		/// <summary>
		/// Disposes the designer container, which owns the context menu.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubscriberVariablesPage));
            this.dataGridViewVariables = new FenvoDor.ViewClasses.DataGridViewRowNumber();
            this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LocalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemoteName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemoteDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.RemoteRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Register = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Mask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GenerateVariable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ValueOnError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueOnErrorMask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SetValueOnError = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DirectToHW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fillRegisterValuesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVariables)).BeginInit();
            this.contextMenuStripGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewVariables
            // 
            this.dataGridViewVariables.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewVariables.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewVariables.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Active,
            this.LocalName,
            this.RemoteName,
            this.RemoteDataType,
            this.RemoteRegister,
            this.Register,
            this.DataType,
            this.Mask,
            this.GenerateVariable,
            this.ValueOnError,
            this.ValueOnErrorMask,
            this.SetValueOnError,
            this.DirectToHW});
            resources.ApplyResources(this.dataGridViewVariables, "dataGridViewVariables");
            this.dataGridViewVariables.MaxNumber = 0;
            this.dataGridViewVariables.Name = "dataGridViewVariables";
            this.dataGridViewVariables.RowNumbers = true;
            // 
            // Active
            // 
            resources.ApplyResources(this.Active, "Active");
            this.Active.Name = "Active";
            // 
            // LocalName
            // 
            resources.ApplyResources(this.LocalName, "LocalName");
            this.LocalName.Name = "LocalName";
            this.LocalName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RemoteName
            // 
            resources.ApplyResources(this.RemoteName, "RemoteName");
            this.RemoteName.Name = "RemoteName";
            this.RemoteName.ReadOnly = true;
            this.RemoteName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RemoteDataType
            // 
            resources.ApplyResources(this.RemoteDataType, "RemoteDataType");
            this.RemoteDataType.Name = "RemoteDataType";
            this.RemoteDataType.ReadOnly = true;
            this.RemoteDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // RemoteRegister
            // 
            resources.ApplyResources(this.RemoteRegister, "RemoteRegister");
            this.RemoteRegister.Name = "RemoteRegister";
            this.RemoteRegister.ReadOnly = true;
            this.RemoteRegister.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Register
            // 
            resources.ApplyResources(this.Register, "Register");
            this.Register.Name = "Register";
            this.Register.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DataType
            // 
            resources.ApplyResources(this.DataType, "DataType");
            this.DataType.Name = "DataType";
            this.DataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Mask
            // 
            resources.ApplyResources(this.Mask, "Mask");
            this.Mask.Name = "Mask";
            this.Mask.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // GenerateVariable
            // 
            resources.ApplyResources(this.GenerateVariable, "GenerateVariable");
            this.GenerateVariable.Name = "GenerateVariable";
            // 
            // ValueOnError
            // 
            resources.ApplyResources(this.ValueOnError, "ValueOnError");
            this.ValueOnError.Name = "ValueOnError";
            this.ValueOnError.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ValueOnErrorMask
            // 
            resources.ApplyResources(this.ValueOnErrorMask, "ValueOnErrorMask");
            this.ValueOnErrorMask.Name = "ValueOnErrorMask";
            this.ValueOnErrorMask.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SetValueOnError
            // 
            resources.ApplyResources(this.SetValueOnError, "SetValueOnError");
            this.SetValueOnError.Name = "SetValueOnError";
            // 
            // DirectToHW
            // 
            resources.ApplyResources(this.DirectToHW, "DirectToHW");
            this.DirectToHW.Name = "DirectToHW";
            this.DirectToHW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripGrid
            // 
            this.contextMenuStripGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fillRegisterValuesToolStripMenuItem});
            this.contextMenuStripGrid.Name = "contextMenuStripGrid";
            resources.ApplyResources(this.contextMenuStripGrid, "contextMenuStripGrid");
            // 
            // fillRegisterValuesToolStripMenuItem
            // 
            this.fillRegisterValuesToolStripMenuItem.Name = "fillRegisterValuesToolStripMenuItem";
            resources.ApplyResources(this.fillRegisterValuesToolStripMenuItem, "fillRegisterValuesToolStripMenuItem");
            // 
            // SubscriberVariablesPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewVariables);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubscriberVariablesPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVariables)).EndInit();
            this.contextMenuStripGrid.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        #endregion
    }
}
