/*
 * Shows and edits the process-data exchange between a controller and a JX3-BN-ETH module as four
 * register lists: controller publisher, module subscriber, module publisher and controller
 * subscriber. The constructor first asks the hardware client whether the configuration fits this
 * page. If it does not, the page stays locked and only shows the device name in red. Otherwise
 * FillInitialData picks the four matching publisher/subscriber objects, aligns their cycle times,
 * adds tree nodes and fills the lists. Change events from those objects and their variables are
 * moved onto the UI thread and then refill or refresh the affected list, while the text boxes let
 * the user edit the cycle time and the two editable publisher IDs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Solnolia.Controls;
using Solnolia.Controls.Drawing;
using Solnolia.Controls.Setup;
using FenvoDor.Properties;
using Color = System.Drawing.Color;
using SystemColors = System.Drawing.SystemColors;
using SetupColors = Solnolia.Controls.Colors.JetColors;

namespace FenvoDor.ViewClasses
{
  /// <summary>
  /// Borderless, captionless form that is hosted as a page; every list, ID box and the cycle-time
  /// box shown on it are bound to the four PublisherSubscriber fields below.
  /// </summary>
  public class Jx3BnEthProcessDataPage : Form
  {
    #region nested classes

    /// <summary>
    /// Orders list rows by one column: column 0 compares the texts as integers, column 1 compares
    /// them as strings ignoring case, and any other column compares as equal.
    /// </summary>
    public class ListViewSorter : IComparer
    {
      /// <summary>
      /// Column whose sub-item text is compared; it must be 0 or 1 to give any ordering.
      /// </summary>
      private readonly int _column;
      private readonly SortOrder _sortorder;
      private readonly CaseInsensitiveComparer _comparer;

      public ListViewSorter(int column, SortOrder sortorder)
      {
        _column = column;
        _sortorder = sortorder;
        _comparer = new CaseInsensitiveComparer();
      }

      /// <summary>
      /// Both arguments must be ListViewItem, or the casts throw. For column 0 the text must parse
      /// as an Int32, so a non-numeric address makes Convert.ToInt32 throw a FormatException.
      /// Example: "10" against "9" gives 1, because 10 &gt; 9, whereas a plain text comparison
      /// would put "10" first.
      /// </summary>
      public int Compare(object x, object y)
      {
        var itemX = (ListViewItem)x;
        var itemY = (ListViewItem)y;
        int nResult = 0;
        switch (_column)
        {
          case 0:
            {
              int nAddressX = Convert.ToInt32(itemX.SubItems[_column].Text);
              int nAddressY = Convert.ToInt32(itemY.SubItems[_column].Text);
              nResult = nAddressX < nAddressY ? -1 : nAddressX > nAddressY ? 1 : 0;
            }
            break;
          case 1:
            nResult = _comparer.Compare(itemX.SubItems[_column].Text, itemY.SubItems[_column].Text);
            break;
        }
        // Descending flips the sign so larger addresses come first; SortOrder.None, or any other
        // value, forces 0, which leaves the rows unordered.
        switch (_sortorder)
        {
          case SortOrder.Descending:
            nResult = -nResult;
            break;
          case SortOrder.Ascending:
            break;
          default:
            nResult = 0;
            break;
        }
        return nResult;
      }
    }

    /// <summary>
    /// Immutable bundle of the device name, the register limit, the start indexes, the label texts
    /// and the colour. Instances can only come from the static field below, because the constructor
    /// is private.
    /// </summary>
    public class Jx3ComSettings
    {
      /// <summary>
      /// The single preset this page uses; the constructor reads it before InitializeComponent
      /// runs.
      /// </summary>
      public static Jx3ComSettings Jx3BnEth = new Jx3ComSettings(
        @"JX3-BN-ETH",
        @"Module",
        999, // max number of registers in JX3-COM-xxx module
        0,   // start index for publishing values
        0,   // start index for subscribing values
        @"Register (32-bit) ***",
        @"Register (32-bit) ***",
        @"Start Register ***",
        @"Anzahl Register ***",
        @"End Register ***",
        SetupColors.ColorJx3BnEth);

      private Jx3ComSettings(
        string deviceName,
        string moduleName,
        int maxRegisters,
        int startIndexPub,
        int startIndexSub,
        string labelTitlePub,
        string labelTitleSub,
        string labelStartItem,
        string labelItemCount,
        string labelEndItem,
        Color bgColor
        )
      {
        DeviceName = deviceName;
        ModuleName = moduleName;
        MaxRegisters = maxRegisters;
        StartIndexPub = startIndexPub;
        StartIndexSub = startIndexSub;
        LabelTitlePub = labelTitlePub;
        LabelTitleSub = labelTitleSub;
        LabelStartItem = labelStartItem;
        LabelItemCount = labelItemCount;
        LabelEndItem = labelEndItem;
        BackgroundColor = bgColor;
      }

      public string DeviceName { get; private set; }
      public string ModuleName { get; private set; }
      public int MaxRegisters { get; private set; }
      public int StartIndexPub { get; private set; }
      public int StartIndexSub { get; private set; }
      public string LabelTitlePub { get; private set; }
      public string LabelTitleSub { get; private set; }
      public string LabelStartItem { get; private set; }
      public string LabelItemCount { get; private set; }
      public string LabelEndItem { get; private set; }
      public Color BackgroundColor { get; private set; }
    }

    /// <summary>
    /// List row for one PSVariable: the row text is the register address and the added sub-item is
    /// the display name, so the columns match those made in CreateColumns.
    /// </summary>
    private class PSVariableListViewItem : ListViewItem, IComparable<PSVariableListViewItem>
    {
      private readonly PSVariable _psVariable;
      private readonly ListViewSubItem _nameItem;
      /// <summary>
      /// Refresh is called before the item is added to a ListView, so at that point ListView is
      /// null and the redraw is skipped; only the texts are set.
      /// </summary>
      public PSVariableListViewItem(PSVariable psVar)
      {
        _psVariable = psVar;
        _nameItem = SubItems.Add("");
        Refresh();
      }
      public PSVariable Variable
      {
        get { return _psVariable; }
      }
      /// <summary>
      /// Rewrites the address, the tooltip (the address followed by the full name) and the
      /// shortened name from the variable, then redraws only this row when the item belongs to a
      /// list.
      /// </summary>
      public void Refresh()
      {
        var strAddress = _psVariable.Address.ToString(CultureInfo.InvariantCulture);
        Text = strAddress;
        ToolTipText = strAddress + @" " + _psVariable.Name;
        _nameItem.Text = GetDisplayName(_psVariable);
        var index = Index;
        var listView = ListView;
        listView?.RedrawItems(index, index, false);
      }
      /// <summary>
      /// Keeps only the part after the first "_JX3_", with "..." in front. Example: "Axis_JX3_Reg5"
      /// becomes "...Reg5"; a name without the marker is returned unchanged.
      /// </summary>
      private static string GetDisplayName(PSVariable psVar)
      {
        var strName = psVar.Name;
        var nIndex = strName.IndexOf("_JX3_", StringComparison.Ordinal);
        if (nIndex > -1)
          strName = @"..." + strName.Substring(nIndex + "_JX3_".Length);
        return strName;
      }
      /// <summary>
      /// Orders by address alone; the lists themselves are sorted by ListViewSorter, not by this
      /// method.
      /// </summary>
      public int CompareTo(PSVariableListViewItem other)
      {
        return _psVariable.Address.CompareTo(other.Variable.Address);
      }
    }

    #endregion nested classes

    #region private fields

    /// <summary>
    /// State image indexes for the tree nodes added in AddPublisherSubscriberNode: 0 marks a
    /// publisher, 1 a subscriber.
    /// </summary>
    private const int StatusPublisher = 0;
    private const int StatusSubscriber = 1;

    /// <summary>
    /// Always Jx3ComSettings.Jx3BnEth; only the device name is read from it.
    /// </summary>
    private readonly Jx3ComSettings _jx3ComSettings;
    private readonly HardwareManagerMDIView _mdiView;
    private readonly HardwareManagerMDIClient _hwmdiClient;
    /// <summary>
    /// Module node whose PubSub list holds the module side of the exchange; the controller side
    /// comes from ArrHardwareNodes[0] of _hwConfig.
    /// </summary>
    private readonly HardwareNode _hwNodeJx3ComXxx;
    private readonly HardwareConfiguration _hwConfig;
    /// <summary>
    /// Tree node that receives the four child nodes; their Tag strings are the keys
    /// HandleVariablesPage switches on.
    /// </summary>
    private readonly TreeNode _processDataNodeBnEth;
    /// <summary>
    /// The four exchange partners: the constructor sets them through CheckJx3BnEthData, and
    /// FillInitialData replaces them when the page is not locked. The controller publisher feeds
    /// the module subscriber, and the module publisher feeds the controller subscriber.
    /// </summary>
    private PublisherSubscriber _pubCtrl1;
    private PublisherSubscriber _subCtrl1;
    private PublisherSubscriber _subComXxx1;
    private PublisherSubscriber _pubComXxx1;
    /// <summary>
    /// Held by OnPublisherIdChanged so that only one ID change is processed at a time.
    /// </summary>
    private readonly object _syncLock = new object();
    /// <summary>
    /// Every variable that currently has OnChangedVariable attached, so the handler can be detached
    /// again before the list is rebuilt; the list itself is used as the lock object.
    /// </summary>
    private readonly List<PSVariable> psVariables = new List<PSVariable>();
    /// <summary>
    /// Lowest variable address of the controller publisher and of the controller subscriber; kept
    /// unchanged while the matching variable list is empty.
    /// </summary>
    private int _jcPublisherStartRegister;
    private int _jcSubscriberStartRegister;
    /// <summary>
    /// True when the hardware client rejects the configuration; then no handlers are attached and
    /// the delegate methods return at once.
    /// </summary>
    private readonly bool _isLocked;
    /// <summary>
    /// Minimum cycle time in text-box units; a passed value of 0 is stored as 1.
    /// </summary>
    private readonly int _nCycleTimeMinValue;
    /// <summary>
    /// Created only when the page is not locked, and used only by the list mouse handlers, which
    /// are attached only in that case.
    /// </summary>
    private readonly ToolTip _toolTip;
    /// <summary>
    /// Cell the tooltip was last shown for, so mouse moves inside the same cell do not show it
    /// again.
    /// </summary>
    private ListViewItem _listViewItemTooltip;
    private ListViewItem.ListViewSubItem _listViewSubItemTooltip;

    #endregion private fields

    #region designer fields

    /// <summary>
    /// Designer container that Dispose releases.
    /// </summary>
    private IContainer components;
    private Panel panel5;
    private Label labelMs;
    private Label labelCycleTime;
    private MyNumericTextBox textBoxCycleTime;
    private Label labelJetControl;
    private Panel panel6;
    private Panel panel1;
    private Panel panelRegister;
    private MyLabel labelBusNode;
    private Panel panelBusNode;
    private Panel panelJX3ComEipa;
    private MyLabel lblDeviceName;
    private CheckBox cbShowPublisherIDs;
    private GroupBox gbUID1;
    private Label label2;
    private MyNumericTextBox txtJetControlPubId1;
    private GroupBox gbUID4;
    private Label label5;
    private MyNumericTextBox txtComXxxPubId1;
    private GroupBox groupBoxJCPubRegs;
    private GroupBox groupBoxJCSubRegs;
    private GroupBox groupBoxJX3BnEthPubRegs;
    private Panel panel7;
    private MyLabel label14;
    private GroupBox groupBoxJX3BnEthSubRegs;
    private GroupBox gbUID2;
    private Label label27;
    private MyNumericTextBox txtJetControlSubId1;
    private GroupBox gbUID3;
    private Label label25;
    private MyNumericTextBox txtComXxxSubId1;
    private Arrow arrowRightJetControl;
    private Arrow arrowLeftJetControl;
    private RoundRectangle rectJetControl;
    private RoundRectangle roundRectangle3;
    private RoundRectangle roundRectangle4;
    private RoundRectangle roundRectangle2;
    private RoundRectangle roundRectangle7;
    private RoundRectangle roundRectangle6;
    private RoundRectangle roundRectangle5;
    private RoundRectangle roundRectangle8;
    private Panel panel4;
    private EventListView listViewJx3BnEthSub;
    private EventListView listViewJCPub;
    private EventListView listViewJCSub;
    private EventListView listViewJx3BnEthPub;

    #endregion designer fields

    #region construction, initialization

    /// <summary>
    /// Order matters: InitializeComponent must run before any control is touched, and the lock
    /// check fills the four pub/sub fields before UpdateControls reads them in the final call.
    /// </summary>
    public Jx3BnEthProcessDataPage(
      HardwareManagerMDIView mdiView,
      HardwareManagerMDIClient hwmdiClient,
      HardwareNode hwNode,
      HardwareConfiguration hwConfig,
      TreeNode processDataNodeBnEth,
      int nCycleTimeMinValue)
    {
      _jx3ComSettings = Jx3ComSettings.Jx3BnEth;
      InitializeComponent();
      _mdiView = mdiView;
      _hwmdiClient = hwmdiClient;
      _hwNodeJx3ComXxx = hwNode;
      _hwConfig = hwConfig;
      _processDataNodeBnEth = processDataNodeBnEth;
      _nCycleTimeMinValue = nCycleTimeMinValue;

      // The tooltip is added only for a positive minimum. A minimum of 0 is then raised to 1 so
      // that OnCycleTimeChanged never stores a cycle time below one unit.
      if (_nCycleTimeMinValue > 0)
      {
        var toolTip = new ToolTip();
        string strTooltip = string.Format(Resources.CycleTimeMinValueTooltip, nCycleTimeMinValue);
        toolTip.SetToolTip(textBoxCycleTime, strTooltip);
      }
      if (_nCycleTimeMinValue == 0)
      {
        _nCycleTimeMinValue = 1;
      }

      ApplyJx3ComSettings(_jx3ComSettings);
      // The out arguments give the four pub/sub fields values even when the page ends up locked,
      // so UpdateControls can still show their IDs.
      _isLocked = !_hwmdiClient.HWMClient.CheckJx3BnEthData(
        _hwConfig, _hwNodeJx3ComXxx, out _pubComXxx1, out _subCtrl1, out _subComXxx1, out _pubCtrl1);
      // A locked page disables the editable boxes and leaves the lists without columns, items or
      // handlers; the device label turns red and gets the incompatibility text appended.
      if (_isLocked)
      {
        textBoxCycleTime.Enabled = false;
        txtJetControlPubId1.Enabled = false;
        txtComXxxPubId1.Enabled = false;
        lblDeviceName.ForeColor = Color.Red;
        lblDeviceName.Text += @" " + Resources.PubSubConfigNotCompatible;
      }
      else
      {
        CreateColumns(listViewJx3BnEthPub);
        CreateColumns(listViewJCSub);
        CreateColumns(listViewJCPub);
        CreateColumns(listViewJx3BnEthSub);

        // Every list starts sorted by the numeric address column in ascending order.
        listViewJx3BnEthPub.ListViewItemSorter = new ListViewSorter(0, SortOrder.Ascending);
        listViewJCSub.ListViewItemSorter = new ListViewSorter(0, SortOrder.Ascending);
        listViewJCPub.ListViewItemSorter = new ListViewSorter(0, SortOrder.Ascending);
        listViewJx3BnEthSub.ListViewItemSorter = new ListViewSorter(0, SortOrder.Ascending);

        // Scrolling is mirrored in pairs: the controller publisher with the module subscriber, and
        // the controller subscriber with the module publisher.
        listViewJx3BnEthPub.TopItemChanged += ListViewJx3BnEthPubOnTopItemChanged;
        listViewJCSub.TopItemChanged += ListViewJcSubOnTopItemChanged;
        listViewJCPub.TopItemChanged += ListViewJcPubOnTopItemChanged;
        listViewJx3BnEthSub.TopItemChanged += ListViewJx3BnEthSubOnTopItemChanged;

        _toolTip = new ToolTip();
        listViewJx3BnEthPub.MouseMove += ListViewOnMouseMove;
        listViewJx3BnEthPub.MouseLeave += ListViewOnMouseLeave;
        listViewJCSub.MouseMove += ListViewOnMouseMove;
        listViewJCSub.MouseLeave += ListViewOnMouseLeave;
        listViewJCPub.MouseMove += ListViewOnMouseMove;
        listViewJCPub.MouseLeave += ListViewOnMouseLeave;
        listViewJx3BnEthSub.MouseMove += ListViewOnMouseMove;
        listViewJx3BnEthSub.MouseLeave += ListViewOnMouseLeave;

        // Runs before the key and focus handlers are attached, so filling the boxes cannot trigger
        // ID or cycle-time changes.
        FillInitialData();

        // Enter and loss of focus both commit an edit; HandleKeyPress passes Enter on to the same
        // handlers.
        txtJetControlPubId1.KeyPress += HandleKeyPress;
        txtComXxxPubId1.KeyPress += HandleKeyPress;
        txtJetControlPubId1.LostFocus += OnPublisherIdChanged;
        txtComXxxPubId1.LostFocus += OnPublisherIdChanged;
        textBoxCycleTime.KeyPress += HandleKeyPress;
        textBoxCycleTime.LostFocus += OnCycleTimeChanged;
      }
      // Called directly to apply the checkbox's starting state and to write the IDs into the
      // boxes, in both the locked and the unlocked case.
      OnShowPublisherIdsChanged(null, null);
    }
    /// <summary>
    /// Clears the tooltip and the remembered cell, so coming back onto the same cell shows the
    /// tooltip again.
    /// </summary>
    private void ListViewOnMouseLeave(object sender, EventArgs eventArgs)
    {
      if (sender is EventListView listView)
      {
        _toolTip.SetToolTip(listView, string.Empty);
        _listViewItemTooltip = null;
        _listViewSubItemTooltip = null;
      }
    }
    /// <summary>
    /// The tooltip is shown only when the hovered item or sub-item differs from the remembered one.
    /// The 300 ms sleep runs on the UI thread before the tooltip appears 12 pixels right of the
    /// cursor for 10 seconds, and it always shows the item's tooltip text, whichever column is
    /// hovered.
    /// </summary>
    private void ListViewOnMouseMove(object sender, MouseEventArgs mouseEventArgs)
    {
      if (sender is EventListView listView)
      {
        var hit = listView.HitTest(mouseEventArgs.X, mouseEventArgs.Y);
        if (hit.Item != null)
        {
          if (hit.Item != _listViewItemTooltip || hit.SubItem != _listViewSubItemTooltip)
          {
            Thread.Sleep(300); //wait some time to see if we are staying on the item
            _toolTip.Show(hit.Item.ToolTipText, listView, mouseEventArgs.X + 12, mouseEventArgs.Y, 10000);
            _listViewItemTooltip = hit.Item;
            _listViewSubItemTooltip = hit.SubItem;
          }
        }
        else
        {
          _toolTip.SetToolTip(listView, string.Empty);
          _listViewItemTooltip = null;
          _listViewSubItemTooltip = null;
        }
      }
    }
    /// <summary>
    /// Scrolls the controller publisher list to the module subscriber list's top index. Once both
    /// show the same index, the inequality test stops the mirrored handler from setting it again,
    /// and an index past the partner's last item is ignored.
    /// </summary>
    private void ListViewJx3BnEthSubOnTopItemChanged(object sender, EventArgs eventArgs)
    {
      if (listViewJCPub.TopItem == null || listViewJx3BnEthSub.TopItem == null)
        return;
      if (listViewJCPub.TopItem.Index != listViewJx3BnEthSub.TopItem.Index)
      {
        if (listViewJx3BnEthSub.TopItem.Index < listViewJCPub.Items.Count) //not the last item
        {
          listViewJCPub.TopItem = listViewJCPub.Items[listViewJx3BnEthSub.TopItem.Index];
        }
      }
    }
    /// <summary>
    /// Mirror of the handler above, from the controller publisher list to the module subscriber
    /// list.
    /// </summary>
    private void ListViewJcPubOnTopItemChanged(object sender, EventArgs eventArgs)
    {
      if (listViewJx3BnEthSub.TopItem == null || listViewJCPub.TopItem == null)
        return;
      if (listViewJx3BnEthSub.TopItem.Index != listViewJCPub.TopItem.Index)
      {
        if (listViewJCPub.TopItem.Index < listViewJx3BnEthSub.Items.Count) //not the last item
        {
          listViewJx3BnEthSub.TopItem = listViewJx3BnEthSub.Items[listViewJCPub.TopItem.Index];
        }
      }
    }
    /// <summary>
    /// Scrolls the module publisher list to match the controller subscriber list, using the same
    /// bounds and equality guards as the pair above.
    /// </summary>
    private void ListViewJcSubOnTopItemChanged(object sender, EventArgs eventArgs)
    {
      if (listViewJx3BnEthPub.TopItem == null || listViewJCSub.TopItem == null)
        return;
      if (listViewJx3BnEthPub.TopItem.Index != listViewJCSub.TopItem.Index)
      {
        if (listViewJCSub.TopItem.Index < listViewJx3BnEthPub.Items.Count) //not the last item
        {
          listViewJx3BnEthPub.TopItem = listViewJx3BnEthPub.Items[listViewJCSub.TopItem.Index];
        }
      }
    }
    /// <summary>
    /// Mirror of the handler above, from the module publisher list to the controller subscriber
    /// list.
    /// </summary>
    private void ListViewJx3BnEthPubOnTopItemChanged(object sender, EventArgs eventArgs)
    {
      if (listViewJCSub.TopItem == null || listViewJx3BnEthPub.TopItem == null)
        return;
      if (listViewJCSub.TopItem.Index != listViewJx3BnEthPub.TopItem.Index)
      {
        if (listViewJx3BnEthPub.TopItem.Index < listViewJCSub.Items.Count) //not the last item
        {
          listViewJCSub.TopItem = listViewJCSub.Items[listViewJx3BnEthPub.TopItem.Index];
        }
      }
    }
    private void ApplyJx3ComSettings(Jx3ComSettings jx3ComSettings)
    {
      lblDeviceName.Text = jx3ComSettings.DeviceName;
    }
    /// <summary>
    /// ArrHardwareNodes[0] is taken as the controller node, whose publishers and subscribers are
    /// matched to the module's by equal ID.
    /// </summary>
    private void FillInitialData()
    {
      var hwNode = _hwConfig.ArrHardwareNodes[0];
      int nCycleTimeMs = 1;
      //
      // Get the cycle-time, which is defined for the subscribed IO's of the JX3-COM-xxx module.
      //
      PublisherSubscriber[] arrJx3ComSubscribers = _hwNodeJx3ComXxx.PubSub.Where(ps => !ps.IsPublisher).ToArray();
      IEnumerable<string> jx3ComSubscriberIds = arrJx3ComSubscribers.Select(p => p.ID).Distinct();
      PublisherSubscriber[] arrControllerPublishers = hwNode.PubSub.Where(ps => ps.IsPublisher && jx3ComSubscriberIds.Contains(ps.ID)).ToArray();
      // Takes the larger of 1 and the first matching controller publisher's cycle time; with no
      // match FirstOrDefault yields 0, so the floor of 1 stays.
      nCycleTimeMs = Math.Max(nCycleTimeMs, arrControllerPublishers.Select(p => p.CycleTime).FirstOrDefault());
      //
      // Get the cycle-time, which is defined for the published IO's of the Jet Control.
      //
      PublisherSubscriber[] arrJx3ComPublishers = _hwNodeJx3ComXxx.PubSub.Where(ps => ps.IsPublisher).ToArray();
      IEnumerable<string> jx3ComPublisherIds = arrJx3ComPublishers.Select(p => p.ID).Distinct();
      PublisherSubscriber[] arrControllerSubscribers = hwNode.PubSub.Where(ps => !ps.IsPublisher && jx3ComPublisherIds.Contains(ps.ID)).ToArray();
      // Example: publisher 4000 and subscriber 2000 give 4000, and the box below shows 4000 / 1000
      // = 4.
      nCycleTimeMs = Math.Max(nCycleTimeMs, arrControllerSubscribers.Select(p => p.CycleTime).FirstOrDefault());

      textBoxCycleTime.Text = Convert.ToString(nCycleTimeMs / 1000);

      // A generated publisher is preferred over the first match. An empty match array throws here,
      // and Single throws unless exactly one module subscriber carries the chosen ID.
      _pubCtrl1 = arrControllerPublishers.FirstOrDefault(p => p.GeneratedPubSub) ?? arrControllerPublishers[0];
      _subComXxx1 = arrJx3ComSubscribers.Single(s => Equals(s.ID, _pubCtrl1.ID));

      _subCtrl1 = arrControllerSubscribers.FirstOrDefault(s => s.GeneratedPubSub) ?? arrControllerSubscribers[0];
      _pubComXxx1 = arrJx3ComPublishers.Single(p => Equals(p.ID, _subCtrl1.ID));

      // All four partners are set to the same cycle time, the same value OnCycleTimeChanged later
      // writes.
      _pubCtrl1.CycleTime = nCycleTimeMs;
      _subCtrl1.CycleTime = nCycleTimeMs;
      _subComXxx1.CycleTime = nCycleTimeMs;
      _pubComXxx1.CycleTime = nCycleTimeMs;

      // Must come after the four fields are final, because it attaches to those exact objects and
      // collects their variables.
      AddChangedPubSubDelegates();

      AddPublisherSubscriberNode(_processDataNodeBnEth, _pubComXxx1, @"ProcessDataBNETH_PubBnEth1", -1);
      AddPublisherSubscriberNode(_processDataNodeBnEth, _subCtrl1, @"ProcessDataBNETH_SubCtrl1", -1);
      AddPublisherSubscriberNode(_processDataNodeBnEth, _pubCtrl1, @"ProcessDataBNETH_PubCtrl1", -1);
      AddPublisherSubscriberNode(_processDataNodeBnEth, _subComXxx1, @"ProcessDataBNETH_SubBnEth1", -1);
      _processDataNodeBnEth.ExpandAll();
      // Null makes OnPubSubConfigurationChanged fill all four lists and refresh the ID boxes.
      OnPubSubConfigurationChanged(null);
    }
    /// <summary>
    /// Adds a node with the pub/sub's name and a publisher or subscriber state image; nInsertPos -1
    /// appends, and any other value inserts at that child index.
    /// </summary>
    public void AddPublisherSubscriberNode(TreeNode parentNode, PublisherSubscriber pubSub, string strTag, int nInsertPos)
    {
      if (pubSub.IsPublisher)
      {
        var newNode = new TreeNode(pubSub.Name) { StateImageIndex = StatusPublisher, Tag = strTag };
        if (nInsertPos == -1)
        {
          parentNode.Nodes.Add(newNode);
        }
        else
        {
          parentNode.Nodes.Insert(nInsertPos, newNode);
        }
      }
      else if (!pubSub.IsPublisher)
      {
        var newNode = new TreeNode(pubSub.Name) { StateImageIndex = StatusSubscriber, Tag = strTag };
        if (nInsertPos == -1)
        {
          parentNode.Nodes.Add(newNode);
        }
        else
        {
          parentNode.Nodes.Insert(nInsertPos, newNode);
        }
      }
    }
    /// <summary>
    /// Detaches this page from the pub/sub objects and their variables so they stop calling into a
    /// closed form.
    /// </summary>
    public void FormIsClosing()
    {
      RemoveChangedPubSubDelegates();
    }
    /// <summary>
    /// Both out pages are set to null first and no case assigns them, so every tag, known or not,
    /// returns null for both.
    /// </summary>
    public void HandleVariablesPage(string strTag,
      out PublisherVariablesPage pubVarPage, out SubscriberVariablesPage subVarPage)
    {
      pubVarPage = null;
      subVarPage = null;
      switch (strTag)
      {
        default:
          break;
        case "ProcessDataBNETH_PubBnEth1":
          {
            _mdiView.GetProjectConfig(out string strPrjName, out string strConfigName);
            var xmlHwData = _hwmdiClient.HWMClient.GetMainControllerData(strPrjName, strConfigName);
            if (xmlHwData != null)
            {
              var nMulticastGroupMin = xmlHwData.MulticastGroupMinValue;
              var nCycleTimeMin = xmlHwData.CycleTimeMinValue;
            }
          }
          break;
        case "ProcessDataBNETH_SubCtrl1":
          {
            var hw = _hwConfig.ArrHardwareNodes[0];
            _mdiView.GetProjectConfig(out string strPrjName, out string strConfigName);
            var xmlHwData = _hwmdiClient.HWMClient.GetMainControllerData(strPrjName, strConfigName);
            if (xmlHwData != null)
            {
              var nMulticastGroupMin = xmlHwData.MulticastGroupMinValue;
              var nCycleTimeMin = xmlHwData.CycleTimeMinValue;
            }
          }
          break;
        case "ProcessDataBNETH_PubCtrl1":
          {
            var hw = _hwConfig.ArrHardwareNodes[0];
            _mdiView.GetProjectConfig(out string strPrjName, out string strConfigName);
            var xmlHwData = _hwmdiClient.HWMClient.GetMainControllerData(strPrjName, strConfigName);
            if (xmlHwData != null)
            {
              var nMulticastGroupMin = xmlHwData.MulticastGroupMinValue;
              var nCycleTimeMin = xmlHwData.CycleTimeMinValue;
            }
          }
          break;
        case "ProcessDataBNETH_SubBnEth1":
          {
            _mdiView.GetProjectConfig(out string strPrjName, out string strConfigName);
            var xmlHwData = _hwmdiClient.HWMClient.GetMainControllerData(strPrjName, strConfigName);
            if (xmlHwData != null)
            {
              var nMulticastGroupMin = xmlHwData.MulticastGroupMinValue;
              var nCycleTimeMin = xmlHwData.CycleTimeMinValue;
            }
          }
          break;
      }
    }
    #endregion construction, initialization

    #region public methods

    /// <summary>
    /// Attaches OnPubSubChanged to all four partners and then rebuilds the variable subscriptions;
    /// does nothing on a locked page.
    /// </summary>
    public void AddChangedPubSubDelegates()
    {
      if (_isLocked)
        return;
      _pubComXxx1.AddChangedPubSubDelegate(OnPubSubChanged);
      _subCtrl1.AddChangedPubSubDelegate(OnPubSubChanged);
      _pubCtrl1.AddChangedPubSubDelegate(OnPubSubChanged);
      _subComXxx1.AddChangedPubSubDelegate(OnPubSubChanged);
      UpdateChangedVariableDelegates();
    }
    /// <summary>
    /// Counterpart of AddChangedPubSubDelegates; passing true only detaches the variable handlers,
    /// without collecting the variables again.
    /// </summary>
    public void RemoveChangedPubSubDelegates()
    {
      if (_isLocked)
        return;
      _pubComXxx1.RemoveChangedPubSubDelegate(OnPubSubChanged);
      _subCtrl1.RemoveChangedPubSubDelegate(OnPubSubChanged);
      _pubCtrl1.RemoveChangedPubSubDelegate(OnPubSubChanged);
      _subComXxx1.RemoveChangedPubSubDelegate(OnPubSubChanged);
      UpdateChangedVariableDelegates(true);
    }

    #endregion public methods

    #region event handlers

    private void UpdateChangedVariableDelegates()
    {
      UpdateChangedVariableDelegates(false);
    }
    /// <summary>
    /// Detaches the handler from every tracked variable before rebuilding. This stops variables
    /// that have left a pub/sub from still calling the page, and avoids a second attachment on
    /// variables that remain. The rebuilt set is the union of the four partners' variables.
    /// </summary>
    private void UpdateChangedVariableDelegates(bool removeOnly)
    {
      lock (psVariables)
      {
        foreach (var v in psVariables)
        {
          v.RemoveChangedVariableDelegate(OnChangedVariable);
        }
        if (!removeOnly)
        {
          psVariables.Clear();
          psVariables.AddRange(_pubCtrl1.Variables);
          psVariables.AddRange(_subCtrl1.Variables);
          psVariables.AddRange(_pubComXxx1.Variables);
          psVariables.AddRange(_subComXxx1.Variables);
          foreach (var v in psVariables)
          {
            v.AddChangedVariableDelegate(OnChangedVariable);
          }
        }
      }
    }
    /// <summary>
    /// Change events can arrive off the UI thread; BeginInvoke queues the work on the UI thread
    /// without waiting. Before the window handle exists, the handler runs directly on the calling
    /// thread.
    /// </summary>
    private void OnPubSubChanged(PublisherSubscriber pubSub, PublisherSubscriberEventArgs args)
    {
      if (IsHandleCreated && InvokeRequired)
      {
        BeginInvoke((Action)(() => HandlePubSubChanged(pubSub, args)));
        return;
      }
      HandlePubSubChanged(pubSub, args);
    }
    /// <summary>
    /// Only the first hint is read, and it must be a string. Any string hint rebuilds the variable
    /// subscriptions first, so added or removed variables are tracked before the list is refilled.
    /// </summary>
    private void HandlePubSubChanged(PublisherSubscriber pubSub, PublisherSubscriberEventArgs args)
    {
      var arrHints = args.Hints;
      if (arrHints.Length < 1)
      {
        return;           // Only one hint currently provided. No client should rely on more than one hint.
      }
      var strHint = arrHints[0] as string;
      if (strHint == null)
      {
        return;
      }
      UpdateChangedVariableDelegates();
      switch (strHint)
      {
        default:
          break;
        // These hints change the ID, the cycle time, the variable set or the addresses, so the
        // list and the ID box for this pub/sub must be rebuilt.
        case "ID":
        case "CycleTime":
        case "RemoveVariables":
        case "AddVariable":
        case "AddVariables":
        case "InsertVariables":
        case "StartAddressChanged":
          {
            OnPubSubConfigurationChanged(pubSub);
          }
          break;
      }
    }
    /// <summary>
    /// Same thread marshalling as OnPubSubChanged, for changes to single variables.
    /// </summary>
    private void OnChangedVariable(PSVariable psVar, object[] arrHints)
    {
      if (IsHandleCreated && InvokeRequired)
      {
        BeginInvoke((Action)(() => HandleChangedVariable(psVar, arrHints)));
        return;
      }
      HandleChangedVariable(psVar, arrHints);
    }
    private void HandleChangedVariable(PSVariable psVar, object[] arrHints)
    {
      if (arrHints.Length < 1)
      {
        return;           // Only one hint currently provided. No client should rely on more than one hint.
      }
      var strHint = arrHints[0] as string;
      if (strHint == null)
      {
        return;
      }
      switch (strHint)
      {
        default:
          break;
        // A new name changes only one row's text, so each list just refreshes its matching row in
        // place; the variable may belong to any of the four lists.
        case "Name":
          {
            RefreshListView(psVar, listViewJCPub);
            RefreshListView(psVar, listViewJx3BnEthSub);
            RefreshListView(psVar, listViewJCSub);
            RefreshListView(psVar, listViewJx3BnEthPub);
            return;
          }
        // A new address can change the row order, so the whole list of the owning pub/sub is
        // refilled; the partners are checked in this order and the first one that holds the
        // variable wins.
        case "Address":
          {
            if (_pubCtrl1.Variables.Contains(psVar))
            {
              FillListViewItems(listViewJCPub, _pubCtrl1, groupBoxJCPubRegs, false);
            }
            else if (_subComXxx1.Variables.Contains(psVar))
            {
              FillListViewItems(listViewJx3BnEthSub, _subComXxx1, groupBoxJX3BnEthSubRegs, true);
            }
            else if (_subCtrl1.Variables.Contains(psVar))
            {
              FillListViewItems(listViewJCSub, _subCtrl1, groupBoxJCSubRegs, false);
            }
            else if (_pubComXxx1.Variables.Contains(psVar))
            {
              FillListViewItems(listViewJx3BnEthPub, _pubComXxx1, groupBoxJX3BnEthPubRegs, true);
            }
            break;
          }
      }
    }
    /// <summary>
    /// The cast in the foreach holds because FillListViewItems only ever adds
    /// PSVariableListViewItem rows; the loop stops at the first row holding the variable.
    /// </summary>
    private void RefreshListView(PSVariable psVar, ListView lv)
    {
      foreach (PSVariableListViewItem lvItem in lv.Items)
      {
        if (Equals(lvItem.Variable, psVar))
        {
          lvItem.Refresh();
          break;
        }
      }
    }
    /// <summary>
    /// Null refills all four lists, one of the four partners refills only its own list, and any
    /// other object refills none. In every case the start registers and the ID boxes are updated
    /// afterwards.
    /// </summary>
    public void OnPubSubConfigurationChanged(PublisherSubscriber pubSub)
    {
      if (pubSub == null)
      {
        FillListViewItems(listViewJCPub, _pubCtrl1, groupBoxJCPubRegs, false);
        FillListViewItems(listViewJx3BnEthSub, _subComXxx1, groupBoxJX3BnEthSubRegs, true);
        FillListViewItems(listViewJCSub, _subCtrl1, groupBoxJCSubRegs, false);
        FillListViewItems(listViewJx3BnEthPub, _pubComXxx1, groupBoxJX3BnEthPubRegs, true);
      }
      else
      if (pubSub == _pubCtrl1)
      {
        FillListViewItems(listViewJCPub, _pubCtrl1, groupBoxJCPubRegs, false);
      }
      else if (pubSub == _subComXxx1)
      {
        FillListViewItems(listViewJx3BnEthSub, _subComXxx1, groupBoxJX3BnEthSubRegs, true);
      }
      else if (pubSub == _subCtrl1)
      {
        FillListViewItems(listViewJCSub, _subCtrl1, groupBoxJCSubRegs, false);
      }
      else if (pubSub == _pubComXxx1)
      {
        FillListViewItems(listViewJx3BnEthPub, _pubComXxx1, groupBoxJX3BnEthPubRegs, true);
      }

      var jcPubVariables = new List<PSVariable>(_pubCtrl1.Variables).ToList();
      var jcSubVariables = new List<PSVariable>(_subCtrl1.Variables).ToList();
      // Start register is the lowest address. Example: addresses 10, 3 and 7 give 3, and an empty
      // variable list keeps the previous value.
      _jcPublisherStartRegister = jcPubVariables.Any() ? jcPubVariables.Min(v => v.Address) : _jcPublisherStartRegister;
      _jcSubscriberStartRegister = jcSubVariables.Any() ? jcSubVariables.Min(v => v.Address) : _jcSubscriberStartRegister;

      UpdateControls();
    }
    /// <summary>
    /// The box holds the cycle time in units of 1000 stored units, and values below the minimum are
    /// raised to it. Example: with a minimum of 2, typing 1 stores 2000 and the box shows 2. A
    /// parse failure in Value is caught and the text is undone.
    /// </summary>
    private void OnCycleTimeChanged(object sender, EventArgs e)
    {
      try
      {
        int nCycleTimeMs = Math.Max(_nCycleTimeMinValue, textBoxCycleTime.Value) * 1000;
        // Unchecked multiplication wraps when the product passes Int32.MaxValue; for example
        // 3000000 × 1000 becomes negative, and this test then sends it to Undo instead of storing
        // it.
        if (nCycleTimeMs >= 0) // set this value if it is a valid int
        {
          _pubCtrl1.CycleTime = nCycleTimeMs;
          _subCtrl1.CycleTime = nCycleTimeMs;
          _subComXxx1.CycleTime = nCycleTimeMs;
          _pubComXxx1.CycleTime = nCycleTimeMs;
          textBoxCycleTime.Value = nCycleTimeMs / 1000;
          SetProjectModified();
        }
        else
        {
          textBoxCycleTime.Undo();
        }
      }
      catch (Exception)
      {
        textBoxCycleTime.Undo();
      }
    }
    /// <summary>
    /// Shows or hides all four ID group boxes together, then rewrites the ID boxes from the
    /// pub/subs.
    /// </summary>
    private void OnShowPublisherIdsChanged(object sender, EventArgs e)
    {
      bool bShowPublisherIds = cbShowPublisherIDs.Checked;
      gbUID1.Visible = bShowPublisherIds;
      gbUID2.Visible = bShowPublisherIds;
      gbUID3.Visible = bShowPublisherIds;
      gbUID4.Visible = bShowPublisherIds;
      //
      UpdateControls();
    }
    /// <summary>
    /// Enter is marked handled so it is not passed on to the text box, and the edit is committed
    /// through the same handler as loss of focus.
    /// </summary>
    private void HandleKeyPress(object sender, KeyPressEventArgs eventArgs)
    {
      if (eventArgs.KeyChar == '\r')
      {
        eventArgs.Handled = true;
        if (sender.Equals(txtJetControlPubId1))
        {
          OnPublisherIdChanged(sender, eventArgs);
        }
        else if (sender.Equals(txtComXxxPubId1))
        {
          OnPublisherIdChanged(sender, eventArgs);
        }
        else if (sender.Equals(textBoxCycleTime))
        {
          OnCycleTimeChanged(sender, eventArgs);
        }
      }
    }
    /// <summary>
    /// Rejects the edit and restores the current ID in these cases: no associated publisher, the ID
    /// is unchanged, the text is empty, the hardware client reports the ID as invalid, or the text
    /// is not a positive integer. Example: "0" or "abc" is replaced by the current ID. After a
    /// successful change, the focus loss that follows an Enter finds the ID unchanged and returns
    /// early.
    /// </summary>
    private void OnPublisherIdChanged(object sender, EventArgs eventArgs)
    {
      lock (_syncLock)
      {
        if (!(sender is MyNumericTextBox txtThread))
        {
          return;
        }
        PublisherSubscriber pubSub = GetAssociatedPublisher(txtThread);
        _mdiView.GetProjectConfig(out string strPrjName, out _);
        bool bIdOK = int.TryParse(txtThread.Text, out var nId);
        if (pubSub == null ||
            Equals(pubSub.ID, txtThread.Text) ||
            string.IsNullOrEmpty(txtThread.Text) ||
            !_hwmdiClient.HWMClient.IsPubSubIDValid(strPrjName, txtThread.Text, pubSub) || !bIdOK || nId <= 0)
        {
          if (pubSub != null)
          {
            txtThread.Text = pubSub.ID;
          }
          else
          {
            txtThread.Undo();
          }
          return;
        }
        // The text is saved before UpdateControls, because that call overwrites the box with the
        // current ID; the message then names the rejected duplicate.
        if (IsPublisherIdUsedInProject(txtThread))
        {
          string strId = txtThread.Text;
          UpdateControls(); // no ID change, so set original ID again
          MessageBox.Show(this, string.Format(Resources.ErrorDuplicatePublisherId, strId),
            Resources.ErrorInvalidValue, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        else
        {
          ChangePublisherId(pubSub, txtThread.Text);
        }
      }
    }
    /// <summary>
    /// Only the two editable publisher boxes map to a partner; any other box gives null, which
    /// OnPublisherIdChanged treats as a rejection.
    /// </summary>
    private PublisherSubscriber GetAssociatedPublisher(MyNumericTextBox numTextBox)
    {
      PublisherSubscriber pubSub = null;
      if (numTextBox == txtJetControlPubId1)
      {
        pubSub = _pubCtrl1;
      }
      else if (numTextBox == txtComXxxPubId1)
      {
        pubSub = _pubComXxx1;
      }
      return pubSub;
    }
    /// <summary>
    /// A generated publisher searches the subscribers of its own project and configuration; any
    /// other publisher searches the whole workspace. Subscribers that still carry the old ID, saved
    /// in pubId before the publisher is renamed, are moved to the new ID with it.
    /// </summary>
    private void ChangePublisherId(PublisherSubscriber publisher, string newId)
    {
      var pubId = publisher.ID;
      var arrSubscribers = publisher.GeneratedPubSub
        ? _hwmdiClient.HWMClient.GetAllSubscribers(publisher.PrjName, publisher.ConfigName)
        : _hwmdiClient.HWMClient.GetAllSubscribersInWorkspace();
      var arrPublishersWithSameId = arrSubscribers.Where(s => Equals(s.ID, pubId));
      var sameIdSubscriber = arrSubscribers.FirstOrDefault(sub => sub.ID == newId);
      publisher.ID = newId;
      foreach (var s in arrPublishersWithSameId)
      {
        s.ID = newId;
      }
    }
    /// <summary>
    /// Searches the project and configuration of the controller publisher for either box, and
    /// reports true when any publisher there already has the typed ID.
    /// </summary>
    private bool IsPublisherIdUsedInProject(MyNumericTextBox txtPublisherId)
    {
      bool bIdUsed = false;
      if (txtPublisherId != null)
      {
        var pubId = txtPublisherId.Text;
        //
        // Get all publishers in whole project
        //
        var arrProjectPuplishers = _hwmdiClient.HWMClient.GetAllPublishers(_pubCtrl1.PrjName, _pubCtrl1.ConfigName, null);

        bIdUsed = arrProjectPuplishers.Any(p =>
          p.IsPublisher && Equals(p.ID, pubId));
      }
      return bIdUsed;
    }
    /// <summary>
    /// Returns true only when exactly one publisher in the workspace has the ID; zero matches or
    /// several matches both give false.
    /// </summary>
    private bool IsPublisherIdUniqueInWorkspace(string pubId)
    {
      //
      // Get all publishers in workspace
      //
      var arrWorkspacePublishers = _hwmdiClient.HWMClient.GetAllPublishersInWorkspace(
        null /* project names to exclude */);

      bool bIdUsed = arrWorkspacePublishers.Count(p =>
        p.IsPublisher && Equals(p.ID, pubId)) == 1;

      return bIdUsed;
    }
    /// <summary>
    /// Uses the project currently selected in the view; the configuration name is discarded.
    /// </summary>
    private void SetProjectModified()
    {
      _mdiView.GetProjectConfig(out string strPrjName, out _);
      _hwmdiClient.HWMClient.SetProjectModified(strPrjName, true, true);
    }
    private void UpdateControls()
    {
      UpdateIdControl(_pubCtrl1, txtJetControlPubId1);
      UpdateIdControl(_subComXxx1, txtComXxxSubId1);
      UpdateIdControl(_pubComXxx1, txtComXxxPubId1);
      UpdateIdControl(_subCtrl1, txtJetControlSubId1);
    }
    /// <summary>
    /// A null pub/sub gives an empty box. The text turns blue when the ID is not held by exactly
    /// one publisher in the workspace, and this also applies to the read-only subscriber boxes.
    /// </summary>
    private void UpdateIdControl(PublisherSubscriber ps, MyNumericTextBox txtBox)
    {
      var id = ps == null ? string.Empty : ps.ID;
      txtBox.Text = id;
      txtBox.ForeColor = IsPublisherIdUniqueInWorkspace(id) ? SystemColors.WindowText : Color.Blue;
    }

    #endregion event handlers

    #region private helper methods

    /// <summary>
    /// Column 0 holds the address and column 1 the name, matching the cases in ListViewSorter.
    /// Example: a 200-pixel list gets columns of 60 and 126 pixels.
    /// </summary>
    private void CreateColumns(ListView lv)
    {
      // sort by Address
      int colWidth = (int)(Convert.ToDouble(lv.Width) * 0.30);
      lv.Columns.Add(Resources.Jx3BnEthColHeaderAddress, colWidth);
      // sort by Name
      colWidth = (int)(Convert.ToDouble(lv.Width) * 0.63);
      lv.Columns.Add(Resources.Jx3BnEthColHeaderRegisterName, colWidth);
    }
    /// <summary>
    /// Rebuilds every row in address order and keeps a count at the front of the group box title.
    /// Example: "12 Registers" becomes "5 Registers", while "Registers" or "Start Reg" get "5 " put
    /// in front, because their first word is not a number. Module lists are drawn in slate gray and
    /// controller lists in black.
    /// </summary>
    private void FillListViewItems(ListView lv, PublisherSubscriber ps, GroupBox groupBox, bool bColorDisabled)
    {
      lv.Items.Clear();
      if (ps != null)
      {
        foreach (var v in ps.Variables.OrderBy(v => v.Address))
        {
          var psVar = new PSVariableListViewItem(v);
          lv.Items.Add(psVar);
        }
      }
      int nItemCount = (ps == null) ? 0 : ps.Variables.Count();
      string strTitle = groupBox.Text;
      int nIndex = strTitle.IndexOf(@" ", StringComparison.Ordinal);
      if (nIndex > -1)
      {
        var strCount = strTitle.Substring(0, nIndex);
        var strTitleWOCount = strTitle.Substring(nIndex + 1);
        if (Int32.TryParse(strCount, out int _))
        {
          groupBox.Text = nItemCount + @" " + strTitleWOCount;
        }
        else
        {
          groupBox.Text = nItemCount + @" " + groupBox.Text;
        }
      }
      else
      {
        groupBox.Text = nItemCount + @" " + groupBox.Text;
      }
      lv.ForeColor = bColorDisabled ? Color.LightSlateGray : Color.Black;
    }
    #endregion private helper functions

    #region designer

    /// <summary>
    /// Releases the designer components before the base form disposes itself.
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
    /// Designer layout: the controls are created, their layout is suspended while resources fill in
    /// sizes and texts, and layout resumes at the end. The only event attached here is the
    /// checkbox's CheckedChanged, and the two subscriber ID boxes are read-only.
    /// </summary>
    private void InitializeComponent()
    {
      var resources = new ComponentResourceManager(typeof(Jx3BnEthProcessDataPage));
      panel5 = new Panel();
      groupBoxJCPubRegs = new GroupBox();
      listViewJCPub = new EventListView();
      gbUID1 = new GroupBox();
      label2 = new Label();
      txtJetControlPubId1 = new MyNumericTextBox();
      roundRectangle3 = new RoundRectangle();
      labelMs = new Label();
      labelCycleTime = new Label();
      textBoxCycleTime = new MyNumericTextBox();
      labelJetControl = new Label();
      panel6 = new Panel();
      gbUID2 = new GroupBox();
      label27 = new Label();
      txtJetControlSubId1 = new MyNumericTextBox();
      groupBoxJCSubRegs = new GroupBox();
      listViewJCSub = new EventListView();
      roundRectangle4 = new RoundRectangle();
      panel1 = new Panel();
      groupBoxJX3BnEthPubRegs = new GroupBox();
      listViewJx3BnEthPub = new EventListView();
      gbUID4 = new GroupBox();
      label5 = new Label();
      txtComXxxPubId1 = new MyNumericTextBox();
      roundRectangle7 = new RoundRectangle();
      panelRegister = new Panel();
      gbUID3 = new GroupBox();
      label25 = new Label();
      txtComXxxSubId1 = new MyNumericTextBox();
      groupBoxJX3BnEthSubRegs = new GroupBox();
      listViewJx3BnEthSub = new EventListView();
      roundRectangle6 = new RoundRectangle();
      labelBusNode = new MyLabel();
      panelBusNode = new Panel();
      roundRectangle5 = new RoundRectangle();
      panelJX3ComEipa = new Panel();
      lblDeviceName = new MyLabel();
      roundRectangle8 = new RoundRectangle();
      cbShowPublisherIDs = new CheckBox();
      panel7 = new Panel();
      label14 = new MyLabel();
      roundRectangle2 = new RoundRectangle();
      panel4 = new Panel();
      rectJetControl = new RoundRectangle();
      arrowLeftJetControl = new Arrow();
      arrowRightJetControl = new Arrow();
      panel5.SuspendLayout();
      groupBoxJCPubRegs.SuspendLayout();
      gbUID1.SuspendLayout();
      panel6.SuspendLayout();
      gbUID2.SuspendLayout();
      groupBoxJCSubRegs.SuspendLayout();
      panel1.SuspendLayout();
      groupBoxJX3BnEthPubRegs.SuspendLayout();
      gbUID4.SuspendLayout();
      panelRegister.SuspendLayout();
      gbUID3.SuspendLayout();
      groupBoxJX3BnEthSubRegs.SuspendLayout();
      panelBusNode.SuspendLayout();
      panelJX3ComEipa.SuspendLayout();
      panel7.SuspendLayout();
      panel4.SuspendLayout();
      SuspendLayout();
      //
      // panel5
      //
      panel5.BackColor = Color.Transparent;
      panel5.Controls.Add(groupBoxJCPubRegs);
      panel5.Controls.Add(gbUID1);
      panel5.Controls.Add(roundRectangle3);
      resources.ApplyResources(panel5, "panel5");
      panel5.Name = "panel5";
      //
      // groupBoxJCPubRegs
      //
      groupBoxJCPubRegs.BackColor = Color.FromArgb(204, 220, 235);
      groupBoxJCPubRegs.Controls.Add(listViewJCPub);
      resources.ApplyResources(groupBoxJCPubRegs, "groupBoxJCPubRegs");
      groupBoxJCPubRegs.Name = "groupBoxJCPubRegs";
      groupBoxJCPubRegs.TabStop = false;
      //
      // listViewJCPub
      //
      resources.ApplyResources(listViewJCPub, "listViewJCPub");
      listViewJCPub.Name = "listViewJCPub";
      listViewJCPub.UseCompatibleStateImageBehavior = false;
      listViewJCPub.View = View.Details;
      //
      // gbUID1
      //
      gbUID1.BackColor = Color.FromArgb(204, 220, 235);
      gbUID1.Controls.Add(label2);
      gbUID1.Controls.Add(txtJetControlPubId1);
      resources.ApplyResources(gbUID1, "gbUID1");
      gbUID1.Name = "gbUID1";
      gbUID1.TabStop = false;
      //
      // label2
      //
      resources.ApplyResources(label2, "label2");
      label2.Name = "label2";
      //
      // txtJetControlPubId1
      //
      resources.ApplyResources(txtJetControlPubId1, "txtJetControlPubId1");
      txtJetControlPubId1.Name = "txtJetControlPubId1";
      txtJetControlPubId1.Value = 0;
      //
      // roundRectangle3
      //
      roundRectangle3.BackColor = Color.Transparent;
      roundRectangle3.FillColor = Color.FromArgb(204, 220, 235);
      resources.ApplyResources(roundRectangle3, "roundRectangle3");
      roundRectangle3.Name = "roundRectangle3";
      roundRectangle3.Radius = 12;
      //
      // labelMs
      //
      resources.ApplyResources(labelMs, "labelMs");
      labelMs.Name = "labelMs";
      //
      // labelCycleTime
      //
      resources.ApplyResources(labelCycleTime, "labelCycleTime");
      labelCycleTime.Name = "labelCycleTime";
      //
      // textBoxCycleTime
      //
      resources.ApplyResources(textBoxCycleTime, "textBoxCycleTime");
      textBoxCycleTime.Name = "textBoxCycleTime";
      textBoxCycleTime.Value = 0;
      //
      // labelJetControl
      //
      labelJetControl.BackColor = Color.FromArgb(102, 151, 195);
      resources.ApplyResources(labelJetControl, "labelJetControl");
      labelJetControl.ForeColor = Color.Transparent;
      labelJetControl.Name = "labelJetControl";
      //
      // panel6
      //
      panel6.BackColor = Color.Transparent;
      panel6.Controls.Add(gbUID2);
      panel6.Controls.Add(groupBoxJCSubRegs);
      panel6.Controls.Add(roundRectangle4);
      resources.ApplyResources(panel6, "panel6");
      panel6.Name = "panel6";
      //
      // gbUID2
      //
      gbUID2.BackColor = Color.FromArgb(204, 220, 235);
      gbUID2.Controls.Add(label27);
      gbUID2.Controls.Add(txtJetControlSubId1);
      resources.ApplyResources(gbUID2, "gbUID2");
      gbUID2.Name = "gbUID2";
      gbUID2.TabStop = false;
      //
      // label27
      //
      resources.ApplyResources(label27, "label27");
      label27.Name = "label27";
      //
      // txtJetControlSubId1
      //
      resources.ApplyResources(txtJetControlSubId1, "txtJetControlSubId1");
      txtJetControlSubId1.Name = "txtJetControlSubId1";
      txtJetControlSubId1.ReadOnly = true;
      txtJetControlSubId1.Value = 0;
      //
      // groupBoxJCSubRegs
      //
      groupBoxJCSubRegs.BackColor = Color.FromArgb(204, 220, 235);
      groupBoxJCSubRegs.Controls.Add(listViewJCSub);
      resources.ApplyResources(groupBoxJCSubRegs, "groupBoxJCSubRegs");
      groupBoxJCSubRegs.Name = "groupBoxJCSubRegs";
      groupBoxJCSubRegs.TabStop = false;
      //
      // listViewJCSub
      //
      resources.ApplyResources(listViewJCSub, "listViewJCSub");
      listViewJCSub.Name = "listViewJCSub";
      listViewJCSub.UseCompatibleStateImageBehavior = false;
      listViewJCSub.View = View.Details;
      //
      // roundRectangle4
      //
      roundRectangle4.BackColor = Color.Transparent;
      roundRectangle4.FillColor = Color.FromArgb(204, 220, 235);
      resources.ApplyResources(roundRectangle4, "roundRectangle4");
      roundRectangle4.Name = "roundRectangle4";
      roundRectangle4.Radius = 12;
      //
      // panel1
      //
      panel1.BackColor = Color.Transparent;
      panel1.Controls.Add(groupBoxJX3BnEthPubRegs);
      panel1.Controls.Add(gbUID4);
      panel1.Controls.Add(roundRectangle7);
      resources.ApplyResources(panel1, "panel1");
      panel1.Name = "panel1";
      //
      // groupBoxJX3BnEthPubRegs
      //
      groupBoxJX3BnEthPubRegs.BackColor = Color.FromArgb(204, 220, 235);
      groupBoxJX3BnEthPubRegs.Controls.Add(listViewJx3BnEthPub);
      resources.ApplyResources(groupBoxJX3BnEthPubRegs, "groupBoxJX3BnEthPubRegs");
      groupBoxJX3BnEthPubRegs.Name = "groupBoxJX3BnEthPubRegs";
      groupBoxJX3BnEthPubRegs.TabStop = false;
      //
      // listViewJx3BnEthPub
      //
      resources.ApplyResources(listViewJx3BnEthPub, "listViewJx3BnEthPub");
      listViewJx3BnEthPub.Name = "listViewJx3BnEthPub";
      listViewJx3BnEthPub.UseCompatibleStateImageBehavior = false;
      listViewJx3BnEthPub.View = View.Details;
      //
      // gbUID4
      //
      gbUID4.BackColor = Color.FromArgb(204, 220, 235);
      gbUID4.Controls.Add(label5);
      gbUID4.Controls.Add(txtComXxxPubId1);
      resources.ApplyResources(gbUID4, "gbUID4");
      gbUID4.Name = "gbUID4";
      gbUID4.TabStop = false;
      //
      // label5
      //
      resources.ApplyResources(label5, "label5");
      label5.Name = "label5";
      //
      // txtComXxxPubId1
      //
      resources.ApplyResources(txtComXxxPubId1, "txtComXxxPubId1");
      txtComXxxPubId1.Name = "txtComXxxPubId1";
      txtComXxxPubId1.Value = 0;
      //
      // roundRectangle7
      //
      roundRectangle7.BackColor = Color.Transparent;
      roundRectangle7.FillColor = Color.FromArgb(204, 220, 235);
      resources.ApplyResources(roundRectangle7, "roundRectangle7");
      roundRectangle7.Name = "roundRectangle7";
      roundRectangle7.Radius = 12;
      //
      // panelRegister
      //
      panelRegister.BackColor = Color.Transparent;
      panelRegister.Controls.Add(gbUID3);
      panelRegister.Controls.Add(groupBoxJX3BnEthSubRegs);
      panelRegister.Controls.Add(roundRectangle6);
      resources.ApplyResources(panelRegister, "panelRegister");
      panelRegister.Name = "panelRegister";
      //
      // gbUID3
      //
      gbUID3.BackColor = Color.FromArgb(204, 220, 235);
      gbUID3.Controls.Add(label25);
      gbUID3.Controls.Add(txtComXxxSubId1);
      resources.ApplyResources(gbUID3, "gbUID3");
      gbUID3.Name = "gbUID3";
      gbUID3.TabStop = false;
      //
      // label25
      //
      resources.ApplyResources(label25, "label25");
      label25.Name = "label25";
      //
      // txtComXxxSubId1
      //
      resources.ApplyResources(txtComXxxSubId1, "txtComXxxSubId1");
      txtComXxxSubId1.Name = "txtComXxxSubId1";
      txtComXxxSubId1.ReadOnly = true;
      txtComXxxSubId1.Value = 0;
      //
      // groupBoxJX3BnEthSubRegs
      //
      groupBoxJX3BnEthSubRegs.BackColor = Color.FromArgb(204, 220, 235);
      groupBoxJX3BnEthSubRegs.Controls.Add(listViewJx3BnEthSub);
      resources.ApplyResources(groupBoxJX3BnEthSubRegs, "groupBoxJX3BnEthSubRegs");
      groupBoxJX3BnEthSubRegs.Name = "groupBoxJX3BnEthSubRegs";
      groupBoxJX3BnEthSubRegs.TabStop = false;
      //
      // listViewJx3BnEthSub
      //
      resources.ApplyResources(listViewJx3BnEthSub, "listViewJx3BnEthSub");
      listViewJx3BnEthSub.Name = "listViewJx3BnEthSub";
      listViewJx3BnEthSub.UseCompatibleStateImageBehavior = false;
      listViewJx3BnEthSub.View = View.Details;
      //
      // roundRectangle6
      //
      roundRectangle6.BackColor = Color.Transparent;
      roundRectangle6.FillColor = Color.FromArgb(204, 220, 235);
      resources.ApplyResources(roundRectangle6, "roundRectangle6");
      roundRectangle6.Name = "roundRectangle6";
      roundRectangle6.Radius = 12;
      //
      // labelBusNode
      //
      labelBusNode.BackColor = Color.FromArgb(204, 220, 235);
      resources.ApplyResources(labelBusNode, "labelBusNode");
      labelBusNode.ForeColor = Color.Black;
      labelBusNode.Name = "labelBusNode";
      //
      // panelBusNode
      //
      panelBusNode.BackColor = Color.Transparent;
      panelBusNode.Controls.Add(labelBusNode);
      panelBusNode.Controls.Add(roundRectangle5);
      resources.ApplyResources(panelBusNode, "panelBusNode");
      panelBusNode.Name = "panelBusNode";
      //
      // roundRectangle5
      //
      roundRectangle5.BackColor = Color.Transparent;
      roundRectangle5.FillColor = Color.FromArgb(204, 220, 235);
      resources.ApplyResources(roundRectangle5, "roundRectangle5");
      roundRectangle5.Name = "roundRectangle5";
      roundRectangle5.Radius = 12;
      //
      // panelJX3ComEipa
      //
      panelJX3ComEipa.BackColor = Color.Transparent;
      panelJX3ComEipa.Controls.Add(lblDeviceName);
      panelJX3ComEipa.Controls.Add(roundRectangle8);
      resources.ApplyResources(panelJX3ComEipa, "panelJX3ComEipa");
      panelJX3ComEipa.Name = "panelJX3ComEipa";
      //
      // lblDeviceName
      //
      lblDeviceName.BackColor = Color.FromArgb(102, 151, 195);
      resources.ApplyResources(lblDeviceName, "lblDeviceName");
      lblDeviceName.ForeColor = Color.Transparent;
      lblDeviceName.Name = "lblDeviceName";
      //
      // roundRectangle8
      //
      roundRectangle8.BackColor = Color.Transparent;
      roundRectangle8.FillColor = Color.FromArgb(102, 151, 195);
      resources.ApplyResources(roundRectangle8, "roundRectangle8");
      roundRectangle8.Name = "roundRectangle8";
      roundRectangle8.Radius = 12;
      //
      // cbShowPublisherIDs
      //
      resources.ApplyResources(cbShowPublisherIDs, "cbShowPublisherIDs");
      cbShowPublisherIDs.Name = "cbShowPublisherIDs";
      cbShowPublisherIDs.UseVisualStyleBackColor = true;
      cbShowPublisherIDs.CheckedChanged += OnShowPublisherIdsChanged;
      //
      // panel7
      //
      panel7.BackColor = Color.Transparent;
      panel7.Controls.Add(label14);
      panel7.Controls.Add(roundRectangle2);
      resources.ApplyResources(panel7, "panel7");
      panel7.Name = "panel7";
      //
      // label14
      //
      label14.BackColor = Color.FromArgb(204, 220, 235);
      resources.ApplyResources(label14, "label14");
      label14.ForeColor = Color.Black;
      label14.Name = "label14";
      //
      // roundRectangle2
      //
      roundRectangle2.BackColor = Color.Transparent;
      roundRectangle2.FillColor = Color.FromArgb(204, 220, 235);
      resources.ApplyResources(roundRectangle2, "roundRectangle2");
      roundRectangle2.Name = "roundRectangle2";
      roundRectangle2.Radius = 12;
      //
      // panel4
      //
      panel4.BackColor = Color.Transparent;
      panel4.Controls.Add(labelJetControl);
      panel4.Controls.Add(rectJetControl);
      resources.ApplyResources(panel4, "panel4");
      panel4.Name = "panel4";
      //
      // rectJetControl
      //
      rectJetControl.BackColor = Color.Transparent;
      rectJetControl.FillColor = Color.FromArgb(102, 151, 195);
      resources.ApplyResources(rectJetControl, "rectJetControl");
      rectJetControl.Name = "rectJetControl";
      rectJetControl.Radius = 12;
      //
      // arrowLeftJetControl
      //
      arrowLeftJetControl.Color1 = Color.FromArgb(204, 220, 235);
      arrowLeftJetControl.Color2 = Color.FromArgb(204, 220, 235);
      arrowLeftJetControl.FromRightToLeft = true;
      resources.ApplyResources(arrowLeftJetControl, "arrowLeftJetControl");
      arrowLeftJetControl.Name = "arrowLeftJetControl";
      arrowLeftJetControl.Thickness = 2f;
      //
      // arrowRightJetControl
      //
      arrowRightJetControl.Color1 = Color.FromArgb(204, 220, 235);
      arrowRightJetControl.Color2 = Color.FromArgb(204, 220, 235);
      arrowRightJetControl.FromRightToLeft = false;
      resources.ApplyResources(arrowRightJetControl, "arrowRightJetControl");
      arrowRightJetControl.Name = "arrowRightJetControl";
      arrowRightJetControl.Thickness = 2f;
      //
      // Jx3BnEthProcessDataPage
      //
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      BackColor = SystemColors.Control;
      ControlBox = false;
      Controls.Add(panel4);
      Controls.Add(arrowLeftJetControl);
      Controls.Add(arrowRightJetControl);
      Controls.Add(panel7);
      Controls.Add(cbShowPublisherIDs);
      Controls.Add(panel5);
      Controls.Add(labelMs);
      Controls.Add(labelCycleTime);
      Controls.Add(textBoxCycleTime);
      Controls.Add(panel6);
      Controls.Add(panel1);
      Controls.Add(panelRegister);
      Controls.Add(panelBusNode);
      Controls.Add(panelJX3ComEipa);
      FormBorderStyle = FormBorderStyle.None;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "Jx3BnEthProcessDataPage";
      ShowIcon = false;
      ShowInTaskbar = false;
      panel5.ResumeLayout(false);
      groupBoxJCPubRegs.ResumeLayout(false);
      gbUID1.ResumeLayout(false);
      gbUID1.PerformLayout();
      panel6.ResumeLayout(false);
      gbUID2.ResumeLayout(false);
      gbUID2.PerformLayout();
      groupBoxJCSubRegs.ResumeLayout(false);
      panel1.ResumeLayout(false);
      groupBoxJX3BnEthPubRegs.ResumeLayout(false);
      gbUID4.ResumeLayout(false);
      gbUID4.PerformLayout();
      panelRegister.ResumeLayout(false);
      gbUID3.ResumeLayout(false);
      gbUID3.PerformLayout();
      groupBoxJX3BnEthSubRegs.ResumeLayout(false);
      panelBusNode.ResumeLayout(false);
      panelJX3ComEipa.ResumeLayout(false);
      panel7.ResumeLayout(false);
      panel4.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion designer
  }
}
