/*
 * A borderless form that edits a shadow axis: its name, comment and data source, a receiver IP for
 * sender axes, and read-only display of its object number and of the mechanical attributes taken
 * from the referenced axis. The constructor fills the data-source list and direction entries,
 * wires control events and the axis PropertyChanged, then shows the data through ReloadAxisData.
 * User edits set _bModified; TransferData or a data-source change then writes controls back
 * through SaveAxisData and notifies the client. _bIgnoreEvents is raised while ReloadAxisData and
 * SaveAxisData run, so the control and property events they cause are dropped. FormIsClosing must
 * be called to unsubscribe from the axis and its reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RASClient.Impl;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;
using Solnolia.Common.Workspace;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Services;
using System.Xml.XPath;
using System.Linq.Expressions;
using System.Collections.Immutable;

namespace FenvoDor.ViewClasses
{
  #region Class ShadowAxisParametersPage

  public class ShadowAxisParametersPage : Form
  {
    #region declarations

    /// <summary>
    /// These are the axis property names whose change reloads the page; "Name" also refills the
    /// data-source list first.
    /// </summary>
    private static readonly HashSet<string> AxisProperties = new HashSet<string>
    {
      "Name",
      "Comment",
      "AxisType",
      "Version",
      "ObjectNumber",
      "Linear",
      "Rotatory",
      "Normal",
      "Modulo",
      "Direction",
      "ReferencedObjectNumber"
    };

    private readonly HardwareManagerMDIView _mdiView;
    private readonly HardwareManagerMDIClient _hwmdiClient;

    private readonly AxisData _axisData;
    /// <summary>
    /// This is the axis whose ObjectNumber equals _axisData.ReferencedObjectNumber. The page is
    /// subscribed to its PropertyChanged, so edits to the source axis reload this page.
    /// ReloadAxisDataX replaces it and its subscription on every reload.
    /// </summary>
    private AxisData _refAxisData;
    private readonly AxisConfigurationData _axisConfigurationData;
    private readonly HardwareConfiguration _hwConfig;
    private readonly HardwareNode _hwNode;

    /// <summary>
    /// Set by DataModified on user edits. TransferData and the data-source handler act only while
    /// it is set, and clear it after saving.
    /// </summary>
    private bool _bModified;

    /// <summary>
    /// True while RefreshDataSources refills the list, so the selection changes caused by the
    /// refill are not treated as a user choice of source.
    /// </summary>
    private bool _bRefreshDataSourcesInProgress;

    /// <summary>
    /// True while the page itself writes controls or axis data. DataModified, TransferData and
    /// OnPropertyChanged return at once while it is set.
    /// </summary>
    private bool _bIgnoreEvents;

    private IContainer components;
    private MyLabel label1;
    private MyTextBox textBoxName;
    private MyLabel labelDataSource;
    private Panel groupBox1;
    private Panel groupBox2;
    private MyRadioButton radioButtonRotatory;
    private MyRadioButton radioButtonLinear;
    private MyComboBox comboBoxDirection;
    private MyLabel labelDirection;
    private MyRadioButton radioButtonModulo;
    private MyRadioButton radioButtonNormal;
    private MyComboBox comboBoxDataSource;
    private Panel groupBoxAxis;
    private MyLabel labelAxisID;
    private MyTextBox textBoxAxisID;
    private Label lblMechanicalDesign;
    private Label lblAxisType;
    private Panel panelMechanicalDesign;
    private Button btnChangeName;

    private MyTextBox textBoxComment;
    private MyLabel labelComment;
    private Panel panelSender;
    private Label lblTargetIP;
    private MyLabel lblIP1;
    private IPAddressControlLib.IPAddressControl ipAddress1;


    #endregion


    #region constructor
    public ShadowAxisParametersPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, AxisData axisData, HardwareNode hwNode)
    {
      _mdiView = mdiView;
      _hwmdiClient = hwmdiClient;
      _hwNode = hwNode;
      _bModified = false;
      _bRefreshDataSourcesInProgress = false;
      InitializeComponent();



      _axisData = axisData;
      ControllerData controllerData = (ControllerData) _hwmdiClient.GetMainControllerData();
      // It supplies DirectionEntries and DirectionAvailable, which are used by
      // SetAxisConfigurationData and the Direction property.
      _axisConfigurationData = new AxisConfigurationData(controllerData.ControllerID, axisData);

      _hwConfig = _hwmdiClient.GetHardwareConfiguration();
      // The order matters. The source list must hold names before ReloadAxisData selects the
      // reference's name, and the direction combo must hold display texts before the Direction
      // setter selects one.
      FillDataSources();
      SetAxisConfigurationData();

      // event handling: 
      comboBoxDataSource.SelectedValueChanged += DataModified;
      // This handler only acts once DataModified has set _bModified for the same selection change.
      comboBoxDataSource.SelectedIndexChanged += ComboBoxDataSourceOnSelectedIndexChanged;
      textBoxComment.TextChanged += DataModified;
      // DataModified is subscribed first, so _bModified is already true when TransferData checks
      // it. The comment is therefore saved on each keystroke as well as on leaving the box.
      textBoxComment.TextChanged += TransferData;
      textBoxComment.LostFocus += TransferData;
      textBoxComment.GotFocus += FormGotFocus;
      textBoxComment.MaxLength = 255;

      _axisData.PropertyChanged += OnPropertyChanged;

      // The list is rebuilt each time the combo gets focus, so sources added or renamed elsewhere
      // appear in it.
      comboBoxDataSource.GotFocus += (sender, args) => RefreshDataSources();

      ipAddress1.TextChanged += DataModified;
      ipAddress1.LostFocus += TransferData;
      ipAddress1.GotFocus += FormGotFocus;

      // The load runs under _bIgnoreEvents, so the control changes it makes do not mark the page
      // as modified.
      ReloadAxisData();
    }
    #endregion


    #region methods public

    /// <summary>
    /// Performs all necessary actions to clean up after the form has closed
    /// </summary>
    public void FormIsClosing()
    {
      // Without this, the axis objects keep this form alive and keep calling into it after it
      // closes.
      _axisData.PropertyChanged -= OnPropertyChanged;
      if (_refAxisData != null)
      {
        _refAxisData.PropertyChanged -= OnPropertyChanged;
      }
    }


    #endregion


    #region methods private

    private void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
    {
      if (_bIgnoreEvents)
      {
        return;
      }

      // PropertyChanged may arrive off the UI thread. It is then queued with BeginInvoke once a
      // window handle exists; otherwise it runs inline.
      Action handlePropertyChanged = () => HandlePropertyChanged(args.PropertyName);
      if (IsHandleCreated && InvokeRequired)
      {
        BeginInvoke(handlePropertyChanged);
      }
      else
      {
        handlePropertyChanged();
      }
    }

    private void HandlePropertyChanged(string propertyName)
    {
      // Verified only updates the tree node. The other listed names reload the page; Name refills
      // the list first, so a renamed axis appears under its new name before the reload selects it.
      if (string.Equals(propertyName, nameof(_axisData.Verified), System.StringComparison.Ordinal))
      {
        _mdiView.AdjustMotionSetupTreeNode(true, _axisData.Name);
      }
      else if (AxisProperties.Contains(propertyName))
      {
        if (string.Equals(propertyName, nameof(_axisData.Name), System.StringComparison.Ordinal))
        {
          FillDataSources();
        }

        ReloadAxisData();
      }
    }

    internal AxisConfigurationData AxisConfigData => _axisConfigurationData;

    private void FormGotFocus(object sender, EventArgs e)
    {
      // Gaining focus in the comment or IP box closes any open popup menu of the client.
      _hwmdiClient?.HWMClient?.CloseMFCPopupMenu(true /*bCloseMenu*/);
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
    /// ChangeNameDialog calls this as its validator. Null means the name is accepted, which
    /// includes the case where no configuration is returned; otherwise the text to show is
    /// returned. An invalid identifier gets the same message as a failed CanRename, and any other
    /// exception yields its own message.
    /// </summary>
    private string CheckAxisName(string newName)
    {
      try
      {
        _mdiView.GetProjectConfig(out string projectName, out string configName);

        // get current hardware configuration
        HardwareConfiguration hwConfig = _hwmdiClient.HWMClient.GetHardwareConfiguration(projectName, configName);
        // get old name
        string oldName = _axisData.Name;
        // check if new name is syntactically valid and is not a duplicate name
        if (hwConfig != null && !hwConfig.CanRename(oldName, newName))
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
    ///   transfer data from controls to data (dataSet)
    /// </summary>
    /// <param name="sender"> don't care </param>
    /// <param name="e"> don't care </param>
    private void TransferData(object sender, EventArgs e)
    {
      // SaveAxisData sets _bIgnoreEvents, so the events raised by writing to _axisData do not
      // re-enter this method.
      if (!_bModified || _bIgnoreEvents)
      {
        return;
      }

      SaveAxisData();

      _mdiView.GetProjectConfig(out string projectName, out string configName);
      // Name-change and data-change notifications are sent after every save, even when only the
      // comment or IP changed.
      _hwmdiClient.NotifyAxisNameChanged(projectName, configName, _axisData);
      _hwmdiClient.ChangedAxisData(_axisData, true /*bForceDisplayUpdate*/, false /*bNotifyNodeNameChanged*/);

      _bModified = false;
    }

    private void ComboBoxDataSourceOnSelectedIndexChanged(object sender, EventArgs eventArgs)
    {
      if (!_bModified || _bRefreshDataSourcesInProgress)
      {
        return;
      }

      // get current datasource (axis or timing drum)
      string strSrcName = comboBoxDataSource.SelectedItem.ToString();
      if (_hwConfig != null)
      {
        AxisData axSrc = _hwConfig.FindAxis(strSrcName);
        if (axSrc != null)
        {
          // source is axis
          _axisData.ReferencedObjectNumber = axSrc.ObjectNumber;
          // These setters only change the controls; SaveAxisData does not write the attributes,
          // which ReloadAxisDataX copies from the reference into _axisData.
          Linear = axSrc.Linear;
          Rotatory = axSrc.Rotatory;
          Normal = axSrc.Normal;
          Modulo = axSrc.Modulo;
          Direction = axSrc.Direction;
        }
        else if (SpecialOptions.Motion.TimingDrumSupported && string.Equals(strSrcName, "Timing Drum", StringComparison.Ordinal))
        {
          // source is timing drum
          _axisData.ReferencedObjectNumber = 0;
          Linear = false;
          Rotatory = true;
          Normal = true;
          Modulo = false;
          Direction = string.Empty;
        }
        else
        {
          // no source selected
          _axisData.ReferencedObjectNumber = -1;
          Linear = false;
          Rotatory = false;
          Normal = false;
          Modulo = false;
          Direction = string.Empty;
        }
      }

      // save data, notify Axis Name changed
      SaveAxisData();
      _mdiView.GetProjectConfig(out string projectName, out string configName);
      _hwmdiClient.NotifyAxisNameChanged(projectName, configName, _axisData);
      _hwmdiClient.ChangedAxisData(_axisData, false/*bForceDisplayUpdate*/, false/*bNotifyNodeNameChanged*/);

      // This tells the configuration that this node (by UID) now refers to the new object number.
      _hwConfig.NotifyAxisReferencedObjectNumberChangedExternal(_hwNode.UID, _axisData.ReferencedObjectNumber);

      _bModified = false;
    }

    /// <summary>
    ///   save internal AxisConfiguration data back to axisData structure
    /// </summary>
    private void SaveAxisData()
    {
      // The finally block ensures the flag is lowered even if saving throws, so events are not
      // ignored for good afterwards.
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
    /// A new name is applied only if it is an identifier, a configuration is found and the name is
    /// unique; otherwise the name box falls back to the stored name. When the Motion API is used
    /// and no symbol exists for the old name, the user must confirm. Answering anything but Yes
    /// restores the name and returns early, so the IP and comment are not saved either.
    /// </summary>
    private void SaveAxisDataX()
    {
      // check if new name is syntactically valid
      if (IDHelper.IsIdentifier(AxisName, out int _, false))
      {
        _mdiView.GetProjectConfig(out string projectName, out string configName);
        // get current hardware configuration
        HardwareConfiguration hwConfig = _hwmdiClient.HWMClient.GetHardwareConfiguration(projectName, configName);
        if (hwConfig != null)
        {
          // check if new name is not a duplicate name
          if (hwConfig.IsAxisOrAxisGroupNameUnique(textBoxName.Text, _axisData.Name))
          {
            // set new name in cloned data node
            if (_axisData.Name != AxisName)
            {
              bool isMotionAPIUsed = _hwmdiClient.GetMotionAPIUsed();

              bool isAxisSymbolFound = ServiceProvider.Get<ISymbolService>().ProjectSymbols(new ProjectConfig(projectName, configName)).Find.Symbol(_axisData.Name) != null;

              if (isMotionAPIUsed && !isAxisSymbolFound)
              {
                // display warning
                string warningMessage = String.Format(Properties.Resources.AxisNameChangedSymbolNotFound, _axisData.Name);
                if (MessageBox.Show(this, warningMessage, _hwmdiClient.HWMClient.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                  AxisName = _axisData.Name;
                  return;
                }
              }

              // OldName must be taken here, before Name is overwritten below.
              _axisData.OldName = _axisData.Name;

              // notify HWConfig class about the name change - for even finer structure in saving IAxis objects 
              hwConfig?.NotifyNodeNameChangedExternal(_hwNode.UID, AxisName);
            }

            _axisData.Name = AxisName;
          }
          else
          {
            // restore old name of axis
            AxisName = _axisData.Name;
          }
        }
        else
        {
          // restore old name of axis
          AxisName = _axisData.Name;
        }
      }
      else
      {
        // restore old name of axis
        AxisName = _axisData.Name;
      }

      // save IP Address
      _axisData.ClearReceivingControllerIPs();
      if (_axisData.Info.IsSenderAxis && IPAddress.TryParse(ipAddress1.Text, out IPAddress ip))
      {
        _axisData.AddReceivingControllerIP(ip);
      }

      // save comment
      _axisData.Comment = Comment;
    }

    internal AxisData GetAxisData()
    {
      return _axisData;
    }
    #endregion

    #region properties

    private string AxisName
    {
      get { return textBoxName.Text; }
      set { textBoxName.Text = value; }
    }

    private string Comment
    {
      get { return textBoxComment.Text; }
      set { textBoxComment.Text = value; }
    }

    /// <summary>
    /// An ObjectNumber of zero or less hides the ID label and box; 7, for example, shows "7".
    /// </summary>
    private int AxisID
    {
      set
      {
        if (value > 0)
        {
          labelAxisID.Visible = true;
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

    private bool Linear
    {
      get { return radioButtonLinear.Checked; }
      set { radioButtonLinear.Checked = value; }
    }

    private bool Rotatory
    {
      get { return radioButtonRotatory.Checked; }
      set { radioButtonRotatory.Checked = value; }
    }

    private bool Normal
    {
      get { return radioButtonNormal.Checked; }
      set { radioButtonNormal.Checked = value; }
    }

    private bool Modulo
    {
      get { return radioButtonModulo.Checked; }
      set { radioButtonModulo.Checked = value; }
    }

    /// <summary>
    /// Direction entries have the form "value|display text", and the combo shows only the display
    /// text. The getter maps the selection back, so with "x|Forward", "Forward" gives "x". A
    /// selection that matches no entry, or entries without '|', are returned unchanged, and no
    /// selection gives null.
    /// </summary>
    private string Direction
    {
      get
      {
        string sel = (string) comboBoxDirection.SelectedItem;
        string dir = sel;
        if (dir != null)
        {
          string[] des = _axisConfigurationData.DirectionEntries;
          if (des != null)
          {
            foreach (string de in des)
            {
              int i = de.IndexOf('|');
              if (i > -1)
              {
                string disp = de.Substring(i + 1);
                if (sel == disp)
                {
                  dir = de.Substring(0, i);
                  break;
                }
              }
            }
          }
        }
        return dir;
      }

      // This maps a stored value to its display text, or uses the value itself if no entry
      // matches; null or empty selects the first item.
      set
      {
        if (!string.IsNullOrEmpty(value) && _axisConfigurationData.DirectionEntries != null)
        {
          string disp = value;

          foreach (string de in _axisConfigurationData.DirectionEntries)
          {
            int i = de.IndexOf('|');
            if (i > -1)
            {
              string dir = de.Substring(0, i);
              if (value == dir)
              {
                disp = de.Substring(i + 1);
                break;
              }
            }
          }
          comboBoxDirection.SelectedItem = disp;
        }
        else if (comboBoxDirection.Items.Count > 0)
        {
          comboBoxDirection.SelectedIndex = 0;
        }
        // Enabling follows the stored _axisData.Modulo, not the radio button. ReloadAxisDataX
        // disables both controls again after setting Direction.
        comboBoxDirection.Enabled = _axisConfigurationData.DirectionAvailable && _axisData.Modulo;
        labelDirection.Enabled = _axisConfigurationData.DirectionAvailable && _axisData.Modulo;
      }
    }
    #endregion

    public bool CanClose()
    {
      return true;
    }


    /// <summary>
    ///   initialize some controls with axis configuration data, that will not be changed
    /// </summary>
    private void SetAxisConfigurationData()
    {
      if (_axisConfigurationData.DirectionEntries != null)
      {
        // The entries are cloned, so replacing them with display texts does not change the
        // configuration's own array.
        object[] directionEntries = (string[]) _axisConfigurationData.DirectionEntries.Clone();

        for (int index = 0; index < directionEntries.Length; index++)
        {
          string de = directionEntries[index] as string;
          if (de == null)
          {
            continue;
          }
          int i = de.IndexOf('|');
          if (i > -1)
          {
            string disp = de.Substring(i + 1);
            directionEntries[index] = disp;
          }
        }
        comboBoxDirection.Items.Clear();
        comboBoxDirection.Items.AddRange(directionEntries);
      }
    }


    /// <summary>
    ///   read axis configuration data from axis data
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

    private void ReloadAxisDataX()
    {
      // fill static configuration parameters
      AxisName = _axisData.Name;
      Comment = _axisData.Comment;
      AxisID = _axisData.ObjectNumber;

      // The old reference is unsubscribed before the lookup, so the page is never subscribed to
      // more than one reference axis.
      if (_refAxisData != null)
      {
        _refAxisData.PropertyChanged -= OnPropertyChanged;
      }

      if (_axisData.ReferencedObjectNumber != -1)
      {
        // get reference axis information
        if (_hwConfig != null)
        {
          // The reference is looked up by object number. Its attributes go to both the controls
          // and _axisData, and the PropertyChanged this raises on _axisData is dropped under
          // _bIgnoreEvents.
          _refAxisData = _hwConfig.AxesData.FirstOrDefault(axData => axData.ObjectNumber == _axisData.ReferencedObjectNumber);

          if (_refAxisData != null)
          {
            // axis reference in the shadow axis is found, so copy the attributes
            Linear = _refAxisData.Linear;
            Rotatory = _refAxisData.Rotatory;
            Normal = _refAxisData.Normal;
            Modulo = _refAxisData.Modulo;
            Direction = _refAxisData.Direction;

            comboBoxDataSource.SelectedItem = _refAxisData.Name;

            _axisData.Linear = _refAxisData.Linear;
            _axisData.Rotatory = _refAxisData.Rotatory;
            _axisData.Normal = _refAxisData.Normal;
            _axisData.Modulo = _refAxisData.Modulo;
            _axisData.Direction = _refAxisData.Direction;

            _refAxisData.PropertyChanged += OnPropertyChanged;
          }
          else
          {
            // axis reference in the shadow axis is not found, so it must be the timing drum axis
            if (SpecialOptions.Motion.TimingDrumSupported && _axisData.ReferencedObjectNumber == 0)
            {
              comboBoxDataSource.SelectedItem = "Timing Drum";
            }
            else
            {
              // no reference is found
              if (!comboBoxDataSource.Items.Contains("-- No Data Source --"))
              {
                // The placeholder is inserted only if it is missing. FillDataSources clears it
                // with the rest of the list, so a reload puts it back when needed.
                comboBoxDataSource.Items.Insert(0, "-- No Data Source --");
              }
              comboBoxDataSource.SelectedItem = "-- No Data Source --";
            }
          }
        }
      }
      else
      {
        // no reference is found
        if (!comboBoxDataSource.Items.Contains("-- No Data Source --"))
        {
          comboBoxDataSource.Items.Insert(0, "-- No Data Source --");
        }

        comboBoxDataSource.SelectedItem = "-- No Data Source --";
      }

      if (_axisData.Info.IsSenderAxis)
      {
        ipAddress1.Text = _axisData.ReceivingControllerIPs.ElementAtOrDefault(0)?.ToString() ?? "0.0.0.0";
      }
      else
      {
        ipAddress1.Text = "0.0.0.0";
      }

      // These stay disabled because a shadow axis takes these attributes from its source axis;
      // this page only displays them.
      radioButtonLinear.Enabled = false;
      radioButtonRotatory.Enabled = false;
      radioButtonModulo.Enabled = false;
      radioButtonNormal.Enabled = false;
      comboBoxDirection.Enabled = false;
      labelDirection.Enabled = false;

      lblAxisType.Text = _axisData.Info.Name;

      // hide Controls for Data Source and Mechanical Data, when type of axis has been chosen
      panelSender.Visible = _axisData.Info.IsSenderAxis;
      // Sender axes show the IP panel, receiver axes hide the data-source choice, and the
      // mechanical panel shows only for axes that are neither.
      labelDataSource.Visible = !_axisData.Info.IsReceiverAxis;
      comboBoxDataSource.Visible = !_axisData.Info.IsReceiverAxis;
      panelMechanicalDesign.Visible = !_axisData.Info.IsReceiverAxis && !_axisData.Info.IsSenderAxis;
    }

    private void FillDataSources()
    {
      if (_hwConfig != null)
      {
        // A null configuration leaves the list as it was; otherwise it is rebuilt from scratch,
        // which also removes the placeholder.
        comboBoxDataSource.Items.Clear();
        List<MCShadowAxisDataSource> sources = HardwareConfigurationUtilities.GetShadowAxisDataSources(_hwConfig).ToList();
        foreach (MCShadowAxisDataSource source in sources)
        {
          comboBoxDataSource.Items.Add(source.Name);
        }
      }
    }

    internal void RefreshDataSources()
    {
      // The flag makes ComboBoxDataSourceOnSelectedIndexChanged ignore the selections made by the
      // refill and reload.
      _bRefreshDataSourcesInProgress = true;

      FillDataSources();
      ReloadAxisData();

      _bRefreshDataSourcesInProgress = false;
    }

    private void btnChangeName_Click(object sender, EventArgs e)
    {
      Control control = textBoxName;
      Point screenPoint = control.PointToScreen(control.Location);

      string oldName = _axisData.Name;
      ChangeNameDialog dialog = new ChangeNameDialog();
      // The dialog uses CheckAxisName to validate the entered name before it can return OK.
      dialog.Configure(oldName, CheckAxisName);
      dialog.StartPosition = FormStartPosition.CenterParent;

      // On OK with a different name, the box is updated and the page marked modified. TransferData
      // then saves through SaveAxisDataX, which checks the name again.
      if (dialog.ShowDialog(control) == DialogResult.OK &&
          !string.Equals(textBoxName.Text, dialog.NewName, StringComparison.Ordinal))
      {
        textBoxName.Text = dialog.NewName;
        _bModified = true;
        TransferData(sender, e);
      }
    }

    #region Dispose

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // This releases the designer container, and the base Form disposes the child controls.
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    ///   Required method for Designer support - do not modify
    ///   the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShadowAxisParametersPage));
      this.groupBox1 = new System.Windows.Forms.Panel();
      this.radioButtonRotatory = new FenvoDor.MyRadioButton();
      this.radioButtonLinear = new FenvoDor.MyRadioButton();
      this.groupBox2 = new System.Windows.Forms.Panel();
      this.comboBoxDirection = new FenvoDor.MyComboBox();
      this.labelDirection = new FenvoDor.MyLabel();
      this.radioButtonModulo = new FenvoDor.MyRadioButton();
      this.radioButtonNormal = new FenvoDor.MyRadioButton();
      this.groupBoxAxis = new System.Windows.Forms.Panel();
      this.textBoxComment = new FenvoDor.MyTextBox();
      this.labelComment = new FenvoDor.MyLabel();
      this.btnChangeName = new System.Windows.Forms.Button();
      this.lblAxisType = new System.Windows.Forms.Label();
      this.labelAxisID = new FenvoDor.MyLabel();
      this.textBoxAxisID = new FenvoDor.MyTextBox();
      this.comboBoxDataSource = new FenvoDor.MyComboBox();
      this.textBoxName = new FenvoDor.MyTextBox();
      this.label1 = new FenvoDor.MyLabel();
      this.labelDataSource = new FenvoDor.MyLabel();
      this.lblMechanicalDesign = new System.Windows.Forms.Label();
      this.panelMechanicalDesign = new System.Windows.Forms.Panel();
      this.panelSender = new System.Windows.Forms.Panel();
      this.ipAddress1 = new IPAddressControlLib.IPAddressControl();
      this.lblTargetIP = new System.Windows.Forms.Label();
      this.lblIP1 = new FenvoDor.MyLabel();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBoxAxis.SuspendLayout();
      this.panelMechanicalDesign.SuspendLayout();
      this.panelSender.SuspendLayout();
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
      this.groupBoxAxis.Controls.Add(this.lblAxisType);
      this.groupBoxAxis.Controls.Add(this.labelAxisID);
      this.groupBoxAxis.Controls.Add(this.textBoxAxisID);
      this.groupBoxAxis.Controls.Add(this.comboBoxDataSource);
      this.groupBoxAxis.Controls.Add(this.textBoxName);
      this.groupBoxAxis.Controls.Add(this.label1);
      this.groupBoxAxis.Controls.Add(this.labelDataSource);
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
      this.btnChangeName.Click += new System.EventHandler(this.btnChangeName_Click);
      // 
      // lblAxisType
      // 
      this.lblAxisType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(85)))), ((int)(((byte)(142)))));
      resources.ApplyResources(this.lblAxisType, "lblAxisType");
      this.lblAxisType.ForeColor = System.Drawing.SystemColors.ControlLight;
      this.lblAxisType.Name = "lblAxisType";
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
      // labelDataSource
      // 
      resources.ApplyResources(this.labelDataSource, "labelDataSource");
      this.labelDataSource.Name = "labelDataSource";
      // 
      // lblMechanicalDesign
      // 
      this.lblMechanicalDesign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(85)))), ((int)(((byte)(142)))));
      resources.ApplyResources(this.lblMechanicalDesign, "lblMechanicalDesign");
      this.lblMechanicalDesign.ForeColor = System.Drawing.SystemColors.ControlLight;
      this.lblMechanicalDesign.Name = "lblMechanicalDesign";
      // 
      // panelMechanicalDesign
      // 
      this.panelMechanicalDesign.Controls.Add(this.lblMechanicalDesign);
      this.panelMechanicalDesign.Controls.Add(this.groupBox2);
      this.panelMechanicalDesign.Controls.Add(this.groupBox1);
      resources.ApplyResources(this.panelMechanicalDesign, "panelMechanicalDesign");
      this.panelMechanicalDesign.Name = "panelMechanicalDesign";
      // 
      // panelSender
      // 
      this.panelSender.Controls.Add(this.ipAddress1);
      this.panelSender.Controls.Add(this.lblTargetIP);
      this.panelSender.Controls.Add(this.lblIP1);
      resources.ApplyResources(this.panelSender, "panelSender");
      this.panelSender.Name = "panelSender";
      // 
      // ipAddress1
      // 
      this.ipAddress1.AllowInternalTab = false;
      this.ipAddress1.AutoHeight = true;
      this.ipAddress1.BackColor = System.Drawing.SystemColors.Window;
      this.ipAddress1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.ipAddress1.Cursor = System.Windows.Forms.Cursors.IBeam;
      resources.ApplyResources(this.ipAddress1, "ipAddress1");
      this.ipAddress1.Name = "ipAddress1";
      this.ipAddress1.ReadOnly = false;
      // 
      // lblTargetIP
      // 
      this.lblTargetIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(85)))), ((int)(((byte)(142)))));
      resources.ApplyResources(this.lblTargetIP, "lblTargetIP");
      this.lblTargetIP.ForeColor = System.Drawing.SystemColors.ControlLight;
      this.lblTargetIP.Name = "lblTargetIP";
      // 
      // lblIP1
      // 
      resources.ApplyResources(this.lblIP1, "lblIP1");
      this.lblIP1.Name = "lblIP1";
      // 
      // ShadowAxisParametersPage
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add(this.panelSender);
      this.Controls.Add(this.panelMechanicalDesign);
      this.Controls.Add(this.groupBoxAxis);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ShadowAxisParametersPage";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBoxAxis.ResumeLayout(false);
      this.groupBoxAxis.PerformLayout();
      this.panelMechanicalDesign.ResumeLayout(false);
      this.panelSender.ResumeLayout(false);
      this.panelSender.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
  #endregion
}
