/*
 * Shows a hardware module's I/O ports in a three-column grid and keeps the node's list of setup
 * rows in step with it. The columns are a fixed I/O name, an editable symbol name and a read-only
 * address. The constructor derives a default name from the module path, configures the columns,
 * then fills the grid. It uses the rows already stored on the node, or else generates defaults,
 * inputs first and outputs after, and appends them to the node as well. Edits to the name column
 * are written back to the row with the same index and mark the document modified, and WriteIORange
 * later reads the same list, relying on that inputs-then-outputs order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using FenvoDor.Properties;

namespace FenvoDor.ViewClasses
{
  public class IOModuleSetupPage : Form
  {
    #region private member variables

    private readonly HardwareManagerMDIView _mdiView;
    private readonly HardwareManagerMDIClient _hwmdiClient;
    private readonly HardwareNode _hardwareNode;
    private readonly string _strPath;
    /// <summary>
    /// Also serves as the offset of the first output row in the node's setup list.
    /// </summary>
    private readonly int _nInputPorts;
    private readonly int _nOutputPorts;
    /// <summary>
    /// Prefix of generated symbol names; stays null when the path has fewer than two backslashes.
    /// </summary>
    private string _strDefaultPortName;
    /// <summary>
    /// Same text as the port name but with hyphens kept.
    /// </summary>
    private string _strDefaultFileName;
    private readonly XmlHardwareData _xmlModuleData;
    private IContainer components;
    private DataGridView dataGridViewSetup;

    #endregion private member variables

    #region c'tor/d'tor
    public IOModuleSetupPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareNode hwNode, string strPath, int nInputPorts,
                             int nOutputPorts, XmlHardwareData xmlModuleData)
    {
      _mdiView = mdiView;
      _hwmdiClient = hwmdiClient;
      _strPath = strPath;
      _nInputPorts = nInputPorts;
      _nOutputPorts = nOutputPorts;
      _hardwareNode = hwNode;
      _xmlModuleData = xmlModuleData;

      // Order matters: the grid must exist before it is configured, and the default name must be
      // set before default rows use it.
      InitializeComponent();

      GenerateDefaultPortName();
      ConfigureGridView();
      FillSetupRows();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    #endregion c'tor/d'tor

    #region public methods
    /// <summary>
    /// Cuts the path at its second-to-last backslash and keeps what follows, joined with '_'. For
    /// "A\B-1\In_00" the first pass cuts to "A\B-1" and the second to "A" with nChopPos 1, giving
    /// file name "B-1_In_00" and port name "B1_In_00". The index found in the shortened path is
    /// valid in _strPath because the shortened path is its prefix. With only one backslash the
    /// second search returns -1 and both names stay unset.
    /// </summary>
    public void GenerateDefaultPortName()
    {
      string strPath = _strPath;
      int nChopPos = -1;

      for (int i = 0; i < 2; ++i) // mult 2 because we want to remove names such as InputPorts_00 
      {
        nChopPos = strPath.LastIndexOf('\\');

        if (nChopPos > -1)
          strPath = strPath.Substring(0, nChopPos);
      }

      if (nChopPos > -1)
      {
        _strDefaultPortName = _strPath.Substring(nChopPos + 1);
        _strDefaultPortName = _strDefaultPortName.Replace('\\', '_');
        _strDefaultFileName = _strDefaultPortName;
        // A null replacement makes string.Replace remove every hyphen.
        _strDefaultPortName = _strDefaultPortName.Replace("-", null);
      }
    }

    public void ConfigureGridView()
    {
      dataGridViewSetup.EnableHeadersVisualStyles = false;
      // Setting ColumnCount creates three text columns, which the following lines name and lock;
      // column 1 is the only editable one.
      dataGridViewSetup.ColumnCount = 3;
      dataGridViewSetup.Columns[0].Name = Resources.SetupGridViewIONumber;
      dataGridViewSetup.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
      dataGridViewSetup.Columns[0].ReadOnly = true;
      dataGridViewSetup.Columns[1].Name = Resources.SetupGridViewIOName;
      dataGridViewSetup.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
      dataGridViewSetup.Columns[2].Name = Resources.SetupGridViewIOAddress;
      dataGridViewSetup.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
      dataGridViewSetup.Columns[2].ReadOnly = true;
      // With DataError handled, the grid shows this page's message box instead of its own default
      // error dialog.
      dataGridViewSetup.DataError += DataGridViewSetupDataError;
      dataGridViewSetup.CellValueChanged += DataGridViewSetupCellValueChanged;
      dataGridViewSetup.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
      // No adding, deleting or sorting keeps grid row indexes equal to indexes in the node's setup
      // list, which the change handler relies on.
      dataGridViewSetup.AllowUserToAddRows = false;
      dataGridViewSetup.AllowUserToDeleteRows = false;
    }

    public void FillSetupRows()
    {
      // Default rows are stored on the node when generated, so a later page for the same node
      // takes this branch.
      if (_hardwareNode != null && _hardwareNode.ArrSetupRows.Count > 0) // persisted data found...
      {
        FillSetupIORows(_hardwareNode.ArrSetupRows);
      }
      else // if there is no persisted data fill grid view with defaults
      {
        FillDefaultIORows("Input", _nInputPorts);
        FillDefaultIORows("Output", _nOutputPorts);
      }
    }

    public void FillDefaultIORows(string strPrefix, int nIOPorts)
    {
      // Without module XML or an IOConfig, addresses start at 0; an unknown prefix also starts at
      // 0.
      IOConfig ioConfig = _xmlModuleData?.IOConfig;
      int nIO = 0;
      if (ioConfig != null)
        switch (strPrefix)
        {
          case "Input":
            nIO = ioConfig.InputStart;
            break;
          case "Output":
            nIO = ioConfig.OutputStart;
            break;
        }
      for (int i = 0; i < nIOPorts; i++)
      {
        // Example: prefix "Input", InputStart 8, two ports and default name "M" give rows ("I1",
        // "M_Input1", "8") and ("I2", "M_Input2", "9").
        string strIOName = strPrefix[0] + Convert.ToString(i + 1);
        string strSetupName = _strDefaultPortName + "_" + strPrefix + Convert.ToString(i + 1);
        string strAddress = Convert.ToString(nIO);
        nIO++;
        dataGridViewSetup.Rows.Add(strIOName, strSetupName, strAddress);
        SetupRow setupRow = new SetupRow {Name1 = strIOName, Name2 = strSetupName, Name3 = strAddress};
        _hardwareNode.ArrSetupRows.Add(setupRow);
      }
    }

    /// <summary>
    /// Shows stored rows as they are; the node's list is not changed here.
    /// </summary>
    public void FillSetupIORows(List<SetupRow> listSetupRows)
    {
      foreach (SetupRow row in listSetupRows)
      {
        dataGridViewSetup.Rows.Add(row.Name1, row.Name2, row.Name3);
      }
    }

    private void DataGridViewSetupDataError(object sender, DataGridViewDataErrorEventArgs e)
    {
      // The application name is used as the message box caption.
      MessageBox.Show(this, e.Exception.Message, _hwmdiClient.HWMClient.AppName);
      return;
    }

    private void DataGridViewSetupCellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      DataGridViewCell cell = dataGridViewSetup.Rows[e.RowIndex].Cells[e.ColumnIndex];
      if (cell != null)
      {
        string strValue = cell.Value?.ToString() ?? string.Empty;
        // The grid row index is taken as the index into the node's list.
        SetupRow setupRow = _hardwareNode.ArrSetupRows[e.RowIndex];
        if (setupRow != null)
          setupRow.Name2 = strValue; // Name 2 is the setup symbol name (Name 1 represents the fixed IO naming, can not be changed)
      }

      // Every committed cell change marks the document modified.
      _mdiView.SetMDIDocumentModified(true);
    }

    /// <summary>
    /// Writes one bool declaration per address from nStart to nEnd inclusive, using setup rows
    /// taken from index 0 for inputs and after the input rows for outputs. For example, nStart=4,
    /// nEnd=5 on input gives "%ix 4" and "%ix 5" from rows 0 and 1. -1 on either end means there
    /// is no range, and nothing is written.
    /// </summary>
    public void WriteIORange(StreamWriter sw, int nStart, int nEnd, bool bInput)
    {
      string strAddress = "%qx";
      if (bInput)
        strAddress = "%ix";

      if (nStart == -1 || nEnd == -1)
        return;

      for (int nIndex = nStart; nIndex <= nEnd; nIndex++)
      {
        // Output rows follow the input rows: with 3 inputs, output addresses nStart and nStart+1
        // read rows 3 and 4.
        int nRow = nIndex - nStart + (bInput ? 0 : _nInputPorts);
        // Addresses beyond the stored rows, and null rows, are skipped without output.
        if (nRow < _hardwareNode.ArrSetupRows.Count)
        {
          SetupRow setupRow = _hardwareNode.ArrSetupRows[nRow];
          if (setupRow != null)
          {
            string strContent = "\t" + setupRow.Name2 + " : bool at " + strAddress + " " + nIndex.ToString() + ";";
            sw.WriteLine(strContent);
          }
        }
      }
    }

    #endregion public methods

    #region designer

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(IOModuleSetupPage));
      dataGridViewSetup = new DataGridView();
      ((ISupportInitialize)dataGridViewSetup).BeginInit();
      SuspendLayout();
      dataGridViewSetup.BorderStyle = BorderStyle.None;
      dataGridViewSetup.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      resources.ApplyResources(dataGridViewSetup, "dataGridViewSetup");
      dataGridViewSetup.Name = "dataGridViewSetup";
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(dataGridViewSetup);
      FormBorderStyle = FormBorderStyle.None;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "IOModuleSetupPage";
      ShowIcon = false;
      ShowInTaskbar = false;
      ((ISupportInitialize)dataGridViewSetup).EndInit();
      ResumeLayout(false);
    }

    #endregion designer
  }
}
