using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using FenvoDor.Properties;

namespace FenvoDor.ViewClasses
{
  public class AddModuleDialog : Form
  {
    #region Data members

    private readonly HardwareManagerClient _hwmClient;
    private readonly Dictionary <string, TreeNode> _mapGroupNodes;
    private readonly TreeNode _parentNode;            // the parent node of the new modules(s)
    private bool _b5xxBaseBoardExisting;              // flag which marks if there is a 5XX group modul in the project, node prohibits to add this module another time
    private readonly XmlHardwareData _xmlModuleData; // XML module data of the parent node (Controller)
    private AddItemDelegate _addItemCall;
    private readonly Dictionary<string, uint> _mapHelpIDs;

    private static readonly bool EVAL_COUNT = SpecialOptions.Eval.AddModuleDialogCount;

    #region Win32
    
    const int WM_HELP = 0x53;
    const int WM_CONTEXTMENU = 0x7B;
    #endregion
    #endregion

    public delegate void AddItemDelegate(Controller selectedController, Module selectedModule, int nInsertPos, TreeNode parentNode);

    public bool AddedSomething { get; private set; }

    #region ctor/dtor
    public AddModuleDialog(HardwareManagerClient hwmClient, TreeNode parentNode, string prjName, string cfgName)
    {
      _hwmClient = hwmClient;
      _mapGroupNodes = new Dictionary<string, TreeNode>();
      _parentNode = parentNode;
      _xmlModuleData = GetXMLModuleData(_parentNode);
      InitializeComponent();
      lblCount.Visible = EVAL_COUNT;
      numBoxCount.Visible = EVAL_COUNT;
      StartPosition = FormStartPosition.CenterParent;

      // call internal methodss
      CheckMaxModuleCount();

      // add the double click option for the tree view
      treeViewAddModule.MouseDoubleClick += OnTreeViewDoubleClicked;

      // The order of the images sets the image indices used later: 0 folder, 1 controller, 2
      // module, 3 axis, 4 axis group.
      ImageList imgList = new ImageList { ColorDepth = ColorDepth.Depth24Bit };
      imgList.Images.Add(Resources.HardwareManagerFolderIcon);
      imgList.Images.Add(Resources.ControllerIcon);
      imgList.Images.Add(Resources.ModuleIcon);
      imgList.Images.Add(Resources.AxisIcon);
      imgList.Images.Add(Resources.AxisGroupIcon);
      treeViewAddModule.ImageList = imgList;
      treeViewAddModule.KeyDown += TreeViewAddModuleKeyDown;
      KeyDown += AddModuleDialogKeyDown;
      ButtonAdd.Click += ButtonAddClick;
      ButtonClose.Click += ButtonCloseClick;
      treeViewAddModule.AfterSelect += TreeViewAddModuleAfterSelect;

      // Keys must match the control Name values set in InitializeComponent, or those controls get
      // no context help.
      _mapHelpIDs = new Dictionary<string, uint>
      {
        {"treeViewAddModule", 0x30000},
        {"comboBoxInsertBefore", 0x30001},
        {"ButtonAdd", 0x30002},
        {"ButtonClose", 0x30003}
      };
      // Copied into locals captured by the closing handler, so the names are fixed at construction
      // time.
      string projectName = prjName; string configName = cfgName;
      // Both names fall back together to the active project, so a half-given pair is never mixed
      // with the active one.
      if (string.IsNullOrEmpty(projectName) || string.IsNullOrEmpty(configName))
      {
        projectName = _hwmClient.ActiveProject;
        configName = _hwmClient.ActiveConfiguration;
      }
      // The follow-up work runs only if something was inserted, and runs on a worker task so
      // closing does not wait for code generation.
      Closing += (sender, args) =>
      {
        if (!AddedSomething)
          return;
        Task.Factory.StartNew(() => CallClosingMethods(projectName, configName));
      };
      AddedSomething = false;
    }

    private void CallClosingMethods(string projectName, string configName)
    {
      _hwmClient.SetTreeNodeErrorState(projectName, configName);
      _hwmClient.GenerateCode(projectName, configName);
      _hwmClient.CheckAxisOrAxisGroupLater(projectName, configName);
    }
    
    private void TreeViewAddModuleAfterSelect(object sender, TreeViewEventArgs e)
    {
      if (e.Node?.Tag == null)
        return;
      var nodeTag = e.Node.Tag as NodeTag;
      if (nodeTag?.ModuleObject == null)
        return;
      // Only the M535 and M536 base boards are blocked once one exists; every other module leaves
      // the Add button enabled here, and the child limit below may then disable it again.
      ButtonAdd.Enabled = (nodeTag.ModuleObject.ID != "M535" && nodeTag.ModuleObject.ID != "M536") || !_b5xxBaseBoardExisting;
      // Must run after the line above, because that line may re-enable the button even when the
      // parent is already full.
      CheckMaxModuleCount();
    }

    private void TreeViewAddModuleKeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        Close();
      }
    }

    private void ButtonCloseClick(object sender, EventArgs e)
    {
      Close();
    }

    #endregion

    #region Event methods
    /// <summary>
    /// Overrides the window procedure method in order to handle
    /// contextsensitive help (status bar prompt / popup window) for
    /// the registered controls within this dialog.
    /// 
    /// Attention: For correct functioning the controls have to be
    /// registered in the structure FocusHelper.HelpMessages      
    /// </summary>
    protected override void WndProc(ref Message m)
    {
      // Only messages aimed at the dialog window itself are handled as help; messages for child
      // controls go to the base handler.
      if (IsHandleCreated && m.HWnd.Equals(Handle))
      {
        switch (m.Msg)
        {
          // Returning here keeps the default processing from also handling the help message.
          case WM_HELP: 
            FocusHelper.HandleHelp(this, Controls, _hwmClient.GetHelpFileName(), _mapHelpIDs);
            return;
          case WM_CONTEXTMENU:
            // The low and high 16 bits of LParam hold the screen position of the context-menu
            // request.
            int x = m.LParam.ToInt32() & 0xFFFF;
            int y = m.LParam.ToInt32() >> 16 & 0xFFFF;
            FocusHelper.HandleContextHelp(this, new Point(x, y), _hwmClient.GetHelpFileName(), _mapHelpIDs);
            return;
        }
      }
      base.WndProc(ref m);
    }
    #endregion

    #region methods

    #region private methods

    /// <summary>
    /// Calculates the number of added Modules.
    /// </summary>
    private int Count
    {
      get
      {
        int count = 1;
        // calculate number of added modules
        if (EVAL_COUNT)
          count = Convert.ToInt32(Math.Round(numBoxCount.Value, 0)); // round, since a double precision problem leead to the clipping of the long value with raw conversion

        // Zero or negative counts are treated as 1, so one click always inserts at least one item.
        return Math.Max(1, count); // 0 and negative values are not allowed => taken as 1
      }
    }

    // this method adds selected modules
    private void ButtonAddClick (object sender, EventArgs e)
    {
      if (_addItemCall == null)
        return;

      // block adding of further modules in case of the restricted license (only check for drive modules)
      if (_xmlModuleData != null && (_xmlModuleData.BusMaster == BusType.ECat ||
                                    _xmlModuleData.BusMaster == BusType.SercosASIC ||
                                    _xmlModuleData.BusMaster == BusType.SercosIII ||
                                    _xmlModuleData.BusMaster == BusType.Lightbus))
      {
        // Free-edition limit: with this license code, a drive bus master may hold at most three
        // children, counting every existing child node, not only drive modules.
        if (_hwmClient.MayDayCode == 42 && _parentNode.Nodes.Count >= 3)
        {
          MessageBox.Show(this, Resources.LicenseFreeEditionRestricted, _hwmClient.AppName);
          return;
        }
      }

      Controller selectedController = GetSelectedController();
      Module selectedModule = GetSelectedModule();
      // A "last position" entry (-1) is turned into the current child count here, so later
      // increments and bounds checks work with a real index.
      int nInsertPos = GetInsertBeforeIndex(_parentNode); // get the position to insert the new module before

      // add the module s
      for (int nIndex = Count, i = 0; i < nIndex; i++)
      {
        _addItemCall(selectedController, selectedModule, nInsertPos, _parentNode);

        // Checks the node at the insert position, or the last child for "last position", only to
        // decide whether something was added; the added node itself is not used.
        TreeNode parentNode = nInsertPos >= 0 && nInsertPos < _parentNode.Nodes.Count ? _parentNode.Nodes[nInsertPos] : _parentNode.LastNode;

        if (parentNode != null)
        {
          // to generate the configfile leter
          AddedSomething = true;
        }

        CheckMaxModuleCount();
        Check5xxBaseBoardExisting();
        //update the combo box due to adding another item
        RefreshInsertCombobox(_parentNode);
        // Moves the insert position past the node just inserted, so a batch of N modules keeps its
        // order instead of each landing in front of the one before.
        nInsertPos++;
      }
    }

    // checks, if a 5xx BaseMoudule is already in the project
    public void Check5xxBaseBoardExisting()
    {
      // Reset first so removing the base board clears the flag; it is recomputed from the parent's
      // children after every add.
      _b5xxBaseBoardExisting = false;
      foreach (TreeNode node in _parentNode.Nodes)
      {
        if (node.Tag == null)
          continue;
        var nodeTag = node.Tag as NodeTag;
        if (nodeTag?.ModuleObject == null)
          continue;
        if (nodeTag.ModuleObject.ID == "M535" || nodeTag.ModuleObject.ID == "M536")
        {
          _b5xxBaseBoardExisting = true;
          // Re-evaluates the Add button for the current selection now that the flag is set; a null
          // selected node is handled by the early return there.
          TreeViewAddModuleAfterSelect(this, new TreeViewEventArgs(treeViewAddModule.SelectedNode));
        }
      }
    }

    // checks, if the max count of possible modules (in this basemodule/controller) has been reached
    public void CheckMaxModuleCount()
    {
      // first check if we don't need to check (anything)
      if (_xmlModuleData == null)
        return;

      // count all child nodes
      int nCount = _parentNode.Nodes.Count;
      // compare with the maximum child count
      if (_xmlModuleData.MaxChildCount != -1 && nCount >= _xmlModuleData.MaxChildCount)
      {
        ButtonAdd.Enabled = false;
      }
    }

    public XmlHardwareData GetXMLModuleData(TreeNode tNode)
    {
      XmlHardwareData xmlNodeData = null;
      if (tNode?.Tag != null)
      {
        var nodeTag = tNode.Tag as NodeTag;
        var node = nodeTag?.HardwareNode;
        if(node != null)
          xmlNodeData = _hwmClient.GetXMLControllerDataFromID(node.ID);
      }
      return xmlNodeData;
    }
    
    // this method takes the add item call delegate
    // this has been done to avoid from referencing a dll again
    public void SetAddItemCall(AddItemDelegate addItemCall)
    {
      _addItemCall = addItemCall;
    }

    // this method catches the return and escape key
    // on return the selected module is added to the config file
    // on escape the dialog is closed without change of the hw manager
    private void AddModuleDialogKeyDown(object sender, KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.Return:
          // Return goes through the Add button state, so base-board and child limits also apply to
          // the keyboard.
          if (ButtonAdd.Enabled)
            ButtonAddClick(sender, e);
          break;

        case Keys.Escape:
          Close();
          break;
      }
    }


    #endregion

    #region public methods

    // this method adds modules to the tree view which can be selected to get added
    // to the configuration tree
    public void AddModules(ArrayList arrModules, TreeNode insertNode, string strMainControllerID, bool bAxisGroups)
    {
      if (arrModules == null) // no modules => empty list
      {
        return;
      }

      // get projectname and configurationname
      string strProjectName = _hwmClient.ActiveProject;
      string strConfigName = _hwmClient.ActiveConfiguration;
      if (insertNode.Tag != null)
      {
        var configTag = insertNode.Tag as ConfigTag;
        if (configTag != null)
        {
          strProjectName = configTag.PrjName;
          strConfigName = configTag.ConfigName;
        }
      }

      foreach (object module in arrModules) // iterate through the modules
      {
        switch (module.GetType().Name) // try to cast the modules
        {
          case "Controller":
            {
              bool bOk = true;
              Controller controller = (Controller)module;
              // check if the controller is possible
              XmlHardwareData xmlModuleData = _hwmClient.GetXMLControllerDataFromID(controller.ID);
              if (xmlModuleData != null)
              {
                string strXmlModuleDataName = xmlModuleData.Name;
                if (controller.JetSymModel != -1 && controller.ArrJetSymIndexes.Any())
                  strXmlModuleDataName = ControllerType.Get(controller.ArrJetSymIndexes[0]).DisplayName;

                // first create a controller data instance that is already initialized with all defaults.
                // by checking, these defaults may be adapted.
                var defaultData = new ControllerData();
                
                bOk = _hwmClient.GetPossibleControllerData(strProjectName, strConfigName, strXmlModuleDataName, defaultData, false);

                // If this will not work, maybe a compatible controller can be used:
                if (!bOk && controller.ArrCompatibleTypes.Count > 0)
                {
                  // get the first compatible type from the list
                  xmlModuleData = _hwmClient.GetXMLControllerDataFromID(controller.ArrCompatibleTypes[0]);

                  if (xmlModuleData != null)
                  {
                    // again check if a controller with a compatible controller should be added
                    bOk = _hwmClient.GetPossibleControllerData(strProjectName, strConfigName, xmlModuleData.Name, defaultData, false);
                  }
                }
              }

              MainControllerID = strMainControllerID; // save the main controller ID to the property of this dialog
              // A subcontroller that lists compatible main controllers is rejected when the given
              // main controller is not in that list. An empty list or an empty main ID skips this
              // check.
              if (controller.ArrCompatibleControllers.Count > 0 && !string.IsNullOrEmpty(strMainControllerID) && !controller.ArrCompatibleControllers.Contains(strMainControllerID))
              {
                // check if the subcontroller is compatible with the main controller
                bOk = false;
              }

              if (!bOk || string.IsNullOrEmpty(controller.Name))
              {
                continue;
              }

              // only add OEM if supported
              bool addOEMControllerNode = true;
              if (controller.Name == "OEM")
              {
                // When no main controller is found, the OEM node is still added.
                ControllerData cdata = (ControllerData)_hwmClient.GetMainController(strProjectName, strConfigName);
                if (cdata != null)
                {
                  if (!cdata.CanEthernet)
                  {
                    addOEMControllerNode = false;
                  }
                }
              }

              if (!addOEMControllerNode)
                continue;


              // everything is ok - create a new node and add it to the treeview
              TreeNode newNode = AddNodeSorted(treeViewAddModule.Nodes, controller.Name);
              if (newNode == null)
              {
                continue;
              }

              var nt = new NodeTag
              {
                ControllerObject = controller
              };
              newNode.Tag = nt;

              newNode.ImageIndex = 1; // set the controller image
              newNode.SelectedImageIndex = 1;
              break;
            }

          case "Module":
            {
              var newModule = (Module) module;
              var strModuleName = newModule.NameOrDisplayName;
              bool virtualMotorController = false;
              // Names shorter than three characters cannot carry the "MC-" prefix and are treated
              // as not virtual.
              if (strModuleName.Length >= 3)
              {
                virtualMotorController = strModuleName.Substring(0, 3) == "MC-";
              }
              bool bAxisTypeDisabled = false;
              var at = AxisType.GetByName(strModuleName);
              if (at != null)
                bAxisTypeDisabled = at.IsDisabled;
              if (bAxisTypeDisabled)
                continue;

              // Add real and virtual motor controller only if they are allowed:
              if (!bAxisGroups && virtualMotorController)
                continue;

              // The group id is built from the second character of the module ID, so IDs shorter
              // than two characters throw here.
              string strModuleGroupId = "MG" + newModule.ID.Substring(1, 1);
              ModuleGroup moduleGroup = _hwmClient.GetModuleGroup(strModuleGroupId);
              if (moduleGroup != null)
              {
                string strModuleGroupName = moduleGroup.Name;

                if (!string.IsNullOrEmpty(newModule.SubGroupID))
                {
                  // get the module sub group that belongs to the module and it's
                  // parent module group, if it's just a sub group that doesn't have an own
                  // folder in the solution explorer we don't need it
                  ModuleGroup msg = moduleGroup.GetSubGroupAt(newModule.SubGroupID);
                  if (msg != null && msg.CreateFolder)
                  {
                    // if it has the right to have an own folder then replace the main group name with
                    // the sub group name to have the modules sub grouped int these folders
                    strModuleGroupName = msg.Name;
                  }
                }

                // Group folders are created once per group or subgroup name and reused for later
                // modules.
                if (!_mapGroupNodes.TryGetValue(strModuleGroupName, out var parentNode))
                {
                  // if there's no tree node for the module group
                  // add a new one
                  parentNode = AddNodeSorted(treeViewAddModule.Nodes, strModuleGroupName);

                  _mapGroupNodes.Add(strModuleGroupName, parentNode);

                  // add the module group image
                  parentNode.ImageIndex = 0;
                  parentNode.SelectedImageIndex = 0;
                }

                TreeNode tn = AddNodeSorted(parentNode.Nodes, strModuleName);
                if (tn == null)
                {                  
                  break;
                }

                // add the node tag to the created module
                var nt = new NodeTag
                {
                  ModuleObject = newModule
                };
                tn.Tag = nt;
                // get the data of the module/axis/axisgroup
                var xmlModuleData = _hwmClient.GetXMLControllerDataFromID(newModule.ID);
                if (xmlModuleData != null)
                {
                  switch (xmlModuleData.MDIWindowID)
                  {
                    case "Axis": 
                      tn.ImageIndex = 3;
                      tn.SelectedImageIndex = 3;
                      break;
                    case "MultipleAxis": 
                      tn.ImageIndex = 4;
                      tn.SelectedImageIndex = 4;
                      break;
                    default:
                      tn.ImageIndex = 2;
                      tn.SelectedImageIndex = 2;
                      break;
                  }
                }
              }
            
              break;
            }
        }
      }

      // expand all tree nodes
      treeViewAddModule.ExpandAll();

      // add the modules before one we selected last time or after the last one?
      RefreshInsertCombobox(insertNode);
    }

    // refresh the combobox with the modules added before a possible selected module
    private void RefreshInsertCombobox(TreeNode insertNode)
    {
      int nLastCount = comboBoxInsertBefore.Items.Count;
      int nLastIndex = comboBoxInsertBefore.SelectedIndex;
      comboBoxInsertBefore.Items.Clear();
      for (int i = 0; i < insertNode.Nodes.Count; i++)
      {
        TreeNode node = insertNode.Nodes[i];
        if (node == null)
          continue;
        var nt = node.Tag as NodeTag;
        if (nt == null || nt.Fixed)
          continue;
        // Controllers are not offered as insert targets unless they are bus nodes.
        if (nt.ID == "Controller" && nt.MDIWindowID != "BusNode")
          continue; // insert before a module (but not a controller) before the module

        // position of this node
        string strID = i.ToString(CultureInfo.InvariantCulture);

        comboBoxInsertBefore.Items.Add(new ComboboxEntry(strID, node.Text));
      }

      // The "last position" entry is always appended, so the list is never empty and a selection
      // always exists.
      comboBoxInsertBefore.Items.Add(new ComboboxEntry("-1", Resources.LastPosition));

      // select the entry with the before filled index
      int nInsertedEntries = comboBoxInsertBefore.Items.Count - nLastCount;
      // Keeps the earlier choice on the same entry after new items are inserted ahead of it.
      // Example: 3 entries before, index 1 selected, 2 modules added ahead gives 5 entries, so
      // index 3 is selected. An index beyond the old range falls back to the last entry.
      if (0 <= nLastIndex && nLastIndex < comboBoxInsertBefore.Items.Count - nInsertedEntries)
      {
        comboBoxInsertBefore.SelectedIndex = nLastIndex + nInsertedEntries;
      }
      // If the previous index was not valid, choose the last position...
      else
      {
        comboBoxInsertBefore.SelectedIndex = comboBoxInsertBefore.Items.Count - 1;
      }
    }

    // this method addes a module to the tree view and sorts the nodes
    private static TreeNode AddNodeSorted (TreeNodeCollection tnColl, string strNode)
    {
      // sort by inserting an the right position
      int nIndex = 0;
      for (int i = 0; i < tnColl.Count; i++)
      {
        // Counts the nodes that sort before the new text, ignoring case, so equal names are placed
        // before the existing ones.
        if (String.Compare(tnColl[i].Text, strNode, StringComparison.OrdinalIgnoreCase) < 0)
        {
          nIndex++;
        }
      }

      return tnColl.Insert(nIndex, strNode);
    }

    public Controller GetSelectedController()
    {
      Controller controller = null;
      var selectedNode = treeViewAddModule.SelectedNode;
      if (selectedNode?.Tag != null && selectedNode.Tag is NodeTag nt)
        controller = nt.ControllerObject;
      // Returns a new Controller built from the stored one rather than the tree's own object, so
      // the stored object is not handed out directly.
      return controller == null ? null : new Controller(controller);
    }

    public Module GetSelectedModule()
    {
      Module module = null;
      var selectedNode = treeViewAddModule.SelectedNode;
      if (selectedNode?.Tag != null && selectedNode.Tag is NodeTag nt)
        module = nt.ModuleObject;
      return module;
    }

    public int GetInsertBeforeIndex(TreeNode parentNode)
    {
      int nIndex = -1;
      if (comboBoxInsertBefore.SelectedItem is ComboboxEntry cbe)
      {
        // Entry IDs are child indices written in invariant culture in RefreshInsertCombobox, so
        // they parse back the same way.
        nIndex = Convert.ToInt32(cbe.ID);
        if (nIndex == -1)
          nIndex = parentNode.Nodes.Count;
      }
      return nIndex;
    }

    #endregion

    #endregion

    #region Event methodes
    // event method catches a double click on a node or leaf and adds it to the tree view
    public void OnTreeViewDoubleClicked(object sender, MouseEventArgs e)
    {
      // ignore all button events except the left mouse button
      if (e.Button != MouseButtons.Left)
        return;

      // check if tyhe node is selected that has been double clicked
      TreeNode currTreeNode = treeViewAddModule.SelectedNode;
      if (currTreeNode?.Tag == null)
        return;

      var nt = currTreeNode.Tag as NodeTag;
      if (nt == null)
        return;

      // Double-clicking a group folder does nothing; only nodes with a NodeTag can be added.
      if(ButtonAdd.Enabled)
        ButtonAddClick(sender, e);
    }
    #endregion

    #region Properties

    public string MainControllerID { get; private set; }

    #endregion

    #region Designer

    private IContainer components;
    private TreeView treeViewAddModule;
    private MyComboBox comboBoxInsertBefore;
    private MyLabel label1;
    private MyButton ButtonAdd;
    private MyButton ButtonClose;
    private Label lblCount;
    private NumericUpDown numBoxCount;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      var resources = new ComponentResourceManager(typeof(AddModuleDialog));
      treeViewAddModule = new TreeView();
      ButtonClose = new MyButton();
      ButtonAdd = new MyButton();
      label1 = new MyLabel();
      comboBoxInsertBefore = new MyComboBox();
      lblCount = new Label();
      numBoxCount = new NumericUpDown();
      ((ISupportInitialize)numBoxCount).BeginInit();
      SuspendLayout();
      // 
      // treeViewAddModule
      // 
      resources.ApplyResources(treeViewAddModule, "treeViewAddModule");
      treeViewAddModule.HideSelection = false;
      treeViewAddModule.Name = "treeViewAddModule";
      // 
      // ButtonClose
      // 
      resources.ApplyResources(ButtonClose, "ButtonClose");
      ButtonClose.Name = "ButtonClose";
      ButtonClose.UseVisualStyleBackColor = true;
      // 
      // ButtonAdd
      // 
      resources.ApplyResources(ButtonAdd, "ButtonAdd");
      ButtonAdd.Name = "ButtonAdd";
      ButtonAdd.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      resources.ApplyResources(label1, "label1");
      label1.Name = "label1";
      // 
      // comboBoxInsertBefore
      // 
      resources.ApplyResources(comboBoxInsertBefore, "comboBoxInsertBefore");
      comboBoxInsertBefore.DropDownStyle = ComboBoxStyle.DropDownList;
      comboBoxInsertBefore.FormattingEnabled = true;
      comboBoxInsertBefore.Name = "comboBoxInsertBefore";
      // 
      // lblCount
      // 
      resources.ApplyResources(lblCount, "lblCount");
      lblCount.Name = "lblCount";
      // 
      // numBoxCount
      // 
      resources.ApplyResources(numBoxCount, "numBoxCount");
      numBoxCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      numBoxCount.Name = "numBoxCount";
      numBoxCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // AddModuleDialog
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(numBoxCount);
      Controls.Add(lblCount);
      Controls.Add(ButtonClose);
      Controls.Add(ButtonAdd);
      Controls.Add(label1);
      Controls.Add(comboBoxInsertBefore);
      Controls.Add(treeViewAddModule);
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "AddModuleDialog";
      ShowIcon = false;
      ShowInTaskbar = false;
      ((ISupportInitialize)numBoxCount).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
