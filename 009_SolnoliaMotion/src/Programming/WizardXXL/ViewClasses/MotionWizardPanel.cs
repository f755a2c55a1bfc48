/*
 * Hosts a motion-command wizard: the user picks an axis or axis group, then a command group, then
 * a command, and its parameters are edited in a child parameter panel. SetHardwareConfiguration
 * fills the first list with wrapped axes and groups, and each selection change rebuilds the next
 * list down through SelectedIndexChanged handlers. The selected object and the filled-in parameter
 * panel then feed the API-code, real-code and persistence-string generators. SetPersistenceString
 * runs the same chain in reverse, selecting by stored names and then restoring parameter values.
 * The hardware configuration must be set before any command lookup or code generation, because
 * GetCommands and CreateRealCode read its controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;
using HardwareConfigurationUtilities = Solnolia.Common.HardwareConfigurationUtilities;
using HardwareUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;

namespace Solnolia.Motion.Programming.WizardXXL.ViewClasses
{
    public class MotionWizardPanel : UserControl
    {
        /// <summary>
        /// Holds the commands that share one Group name; BuildCommandGroups creates these, and the
        /// middle list box shows them through DisplayMember "Name".
        /// </summary>
        private class CommandGroup
        {
            private readonly string _name;
            private readonly List<ICommand> _commandList;

            public CommandGroup(string name)
            {
                _name = name;
                _commandList = new List<ICommand>();
            }

            public void Add(ICommand cmd)
            {
                _commandList.Add(cmd);
            }

            public string Name { get { return _name; } }
            public List<ICommand> Commands { get { return _commandList; } }
        }

        /// <summary>
        /// Set only by SetHardwareConfiguration; GetCommands and CreateRealCode read its
        /// Controller, so they depend on that call having happened first.
        /// </summary>
        IHardwareConfiguration _hardwareConfig;

        private IContainer components;
        private ListBox lbGroups;
        private ListBox lbCommandGroup;
        private ListBox lbCommand;
        private Panel panel1;
        private MotionParameterPanel pnlMotionParameter;
        private Label lblDescription;

        /// <summary>
        /// The handler is attached after InitializeComponent because pnlMotionParameter is only
        /// created there.
        /// </summary>
        public MotionWizardPanel()
        {
            InitializeComponent();
            pnlMotionParameter.ValueChangedEvent += ParameterValueChanged;
        }

        /// <summary>
        /// Owner-draw handler for command items; IndexOf returns -1 when "AUTO" is absent and 0
        /// when the name starts with it, so only names containing "AUTO" after the first character
        /// (e.g. "MOVE_AUTO") are drawn in red.
        /// </summary>
        private void lstBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            var cmd = (ICommand)((ListBox)sender).Items[e.Index];

            e.DrawBackground();

            Brush brush = (cmd.Name.IndexOf("AUTO")>0) ? Brushes.Red : Brushes.Black;

            e.Graphics.DrawString(cmd.Name, e.Font, brush, e.Bounds, StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Owner-draw handler for motion objects that draws the name only, without background or
        /// focus rectangle; anything that is not an IAxis is cast to IAxisGroup.
        /// </summary>
        private void lstBox_DrawName(object sender, DrawItemEventArgs e)
        {
            var motionObj = ((ListBox)sender).Items[e.Index] as IMotionObject;
            string text = (motionObj as IAxis != null) ? ((IAxis)motionObj).Name : ((IAxisGroup)motionObj).Name;

            e.Graphics.DrawString(text, e.Font, Brushes.Black, e.Bounds, StringFormat.GenericDefault);
        }

        /// <summary>
        /// Runs when the parameter panel reports an edited value, and is called with null arguments
        /// after a motion object is selected. Every enum editor except the one that raised the
        /// event gets SetContext with the selected motion object and the full editor list. With e
        /// null, the e==null check is true, so all enum editors are updated.
        /// </summary>
        private void ParameterValueChanged(object sender, ValueChangedEventArgs e)
        {
            var motionObj = lbGroups.SelectedItem as IMotionObject;
            var parameterEditors = UIBuilder.GetParameterEditors(pnlMotionParameter);

            foreach (var pe in parameterEditors)
            {
                if (e==null || !e.Editor.Equals(pe))
                {
                    if (pe is EnumParameterEditor)
                    {
                        var enumEditor = (EnumParameterEditor)pe;
                        enumEditor.SetContext(motionObj, parameterEditors);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new list with the same items as the current data source, so that assigning it
        /// in RefreshAll gives the list box a different list instance to bind to.
        /// </summary>
        private List<IMotionObject> GetMotionObjects()
        {
            var motionObjects = new List<IMotionObject>();
            motionObjects.AddRange(lbGroups.DataSource as List<IMotionObject>);
            return motionObjects;
        }

        /// <summary>
        /// Forwards every member to the wrapped axis and adds DisplayName, which the list box binds
        /// to through DisplayMember. BoardNumber, ModuleNumber, SlaveNumber and Interface also
        /// forward their setters, so writes reach the wrapped axis.
        /// </summary>
        private class AxisWrapper : IAxis, IJetModule, IExtensionInfo, IMotionObject
        {
            private readonly IAxis _axis;

            public AxisWrapper(IAxis axis)
            {
                _axis = axis;
            }

            #region Implementation of IAxis

            public string DisplayName {
                get { return Name; }
            }

            public string ModuleType
            {
                get { return _axis.ModuleType; }
            }

            public string ModuleFamily
            {
                get { return _axis.ModuleFamily; }
            }

            public string Name
            {
                get { return _axis.Name; }
            }

            public string AxisType
            {
                get { return _axis.AxisType; }
            }
            public string Version
            {
                get { return _axis.Version; }
            }
            public int ObjectNumber
            {
                get { return _axis.ObjectNumber; }
            }
            public int Timeout
            {
                get { return _axis.Timeout; }
            }
            public int BoardNumber
            {
                get { return _axis.BoardNumber; }
                set { _axis.BoardNumber = value; }
            }
            public int ModuleNumber
            {
                get { return _axis.ModuleNumber; }
                set { _axis.ModuleNumber = value; }
            }
            public int SlaveNumber
            {
                get { return _axis.SlaveNumber; }
                set { _axis.SlaveNumber = value; }
            }
            public string IPAddress
            {
                get { return _axis.IPAddress; }
            }
            public int Port
            {
                get { return _axis.Port; }
            }
            public int EthernetType
            {
                get { return _axis.EthernetType; }
            }
            public bool IsEthernetAxis
            {
                get { return _axis.IsEthernetAxis; }
            }
            public bool IsSimulationAxis
            {
                get { return _axis.IsSimulationAxis; }
            }
            public bool IsPhysicallyConnected
            {
                get { return _axis.IsPhysicallyConnected; }
            }
            public bool IsLinear
            {
                get { return _axis.IsLinear; }
            }
            public bool IsRotatory
            {
                get { return _axis.IsRotatory; }
            }
            public bool IsNormal
            {
                get { return _axis.IsNormal; }
            }
            public bool IsModulo
            {
                get { return _axis.IsModulo; }
            }
            public string Direction
            {
                get { return _axis.Direction; }
            }
            public int UnitPosition
            {
                get { return _axis.UnitPosition; }
            }
            public int UnitSpeed
            {
                get { return _axis.UnitSpeed; }
            }
            public int UnitAcceleration
            {
                get { return _axis.UnitAcceleration; }
            }
            public int UnitJerk
            {
                get { return _axis.UnitJerk; }
            }
            public int UnitSpeedSpecifiedIn
            {
                get { return _axis.UnitSpeedSpecifiedIn; }
            }
            public int UnitAccelerationSpecifiedIn
            {
                get { return _axis.UnitAccelerationSpecifiedIn; }
            }
            public bool Verified
            {
                get { return _axis.Verified; }
            }
            public AxisType Info
            {
                get { return _axis.Info; }
            }
            public string GetRemoteFilePath(ControllerType controllerType)
            {
                return _axis.GetRemoteFilePath(controllerType);
            }
            public int ReferencedObjectNumber
            {
                get { return _axis.ReferencedObjectNumber; }
            }

            public bool CanUseEncoder2AsExternalAxis
            {
                get { return _axis.CanUseEncoder2AsExternalAxis; }
            }

            public string Comment { get { return _axis.Comment; } }
            public bool IsCpuExtension { get { return _axis.IsCpuExtension; } }
            public IEnumerable<System.Net.IPAddress> ReceivingControllerIPs { get { return _axis.ReceivingControllerIPs; } }
            public bool MotionControl { get { return _axis.MotionControl; } }
            public bool Simulation { get { return _axis.Simulation; } }
            public bool Ethernet { get { return _axis.Ethernet; } }
            public bool Systembus { get { return _axis.Systembus; } }
            public string Module { get { return _axis.Module; } }
            public bool Modulo { get { return _axis.Modulo; } }
            public int Uid { get { return _axis.Uid; } }
            public int ParentGnn { get { return _axis.ParentGnn; } }
            public int ParentEnn { get { return _axis.ParentEnn; } }
            public ExtensionInterfaceType Interface { get { return _axis.Interface; } set { _axis.Interface = value; } }

            #endregion
        }

        /// <summary>
        /// Forwards to the wrapped axis group in the same way as AxisWrapper. DisplayName returns
        /// Name, and AxisCount is served from the group's AxesCount.
        /// </summary>
        private class AxisGroupWrapper : IAxisGroup, IJetModule, IMotionObject
        {
            private readonly IAxisGroup _group;

            public AxisGroupWrapper(IAxisGroup group)
            {
                _group = group;
            }

            /// <summary>
            /// Handlers are attached directly to the wrapped group, so events are raised with the
            /// group, not this wrapper, as sender.
            /// </summary>
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
            {
                add { _group.PropertyChanged += value; }
                remove { _group.PropertyChanged -= value; }
            }
            public string Comment { get { return _group.Comment; } }
            public int AxesCount { get { return _group.AxesCount; } }
            public int MulticastMotion1 { get { return _group.MulticastMotion1; } }
            public int MulticastMotion2 { get { return _group.MulticastMotion2; } }
            public bool IsSyncTimeMaster { get { return _group.IsSyncTimeMaster; } }
            public int MulticastBootDelay { get { return _group.MulticastBootDelay; } }
            public int Uid { get { return _group.Uid; } }

            #region Implementation of IAxisGroup

            public string DisplayName {
                get { return Name; }
            }


            public string ModuleType
            {
                get { return _group.ModuleType; }
            }

            public string ModuleFamily
            {
                get { return _group.ModuleFamily; }
            }

            public string Name
            {
                get { return _group.Name; }
            }

            public string AxisGroupType
            {
                get { return _group.AxisGroupType; }
            }
            public int ObjectNumber
            {
                get { return _group.ObjectNumber; }
            }
            public int Kinematics
            {
                get { return _group.Kinematics; }
            }
            public int Function
            {
                get { return _group.Function; }
            }
            public int AxisCount
            {
                get { return _group.AxesCount; }
            }
            public IEnumerable<IAxisGroupMemberInfo> Members
            {
                get { return _group.Members; }
            }
            public string GetAxisByCoordinate(int coordinateID)
            {
                return _group.GetAxisByCoordinate(coordinateID);
            }
            public int UnitPosition
            {
                get { return _group.UnitPosition; }
            }
            public int UnitSpeed
            {
                get { return _group.UnitSpeed; }
            }
            public int UnitAcceleration
            {
                get { return _group.UnitAcceleration; }
            }
            public int UnitJerk
            {
                get { return _group.UnitJerk; }
            }
            public int UnitSpeedSpecifiedIn
            {
                get { return _group.UnitSpeedSpecifiedIn; }
            }
            public int UnitAccelerationSpecifiedIn
            {
                get { return _group.UnitAccelerationSpecifiedIn; }
            }
            public bool Verified
            {
                get { return _group.Verified; }
            }
            public int CyclicTime
            {
                get { return _group.CyclicTime; }
            }
            public int MulticastNumber
            {
                get { return _group.MulticastNumber; }
            }
            public AxisGroupType Info
            {
                get { return _group.Info; }
            }
            public bool IsGeo
            {
                get { return _group.IsGeo; }
            }
            public bool IsTechno
            {
                get { return _group.IsTechno; }
            }
            public bool IsMCGlobal
            {
                get { return _group.IsMCGlobal; }
            }
            #endregion
        }

        /// <summary>
        /// Despite the separate name, this returns Name exactly as GetName does. Anything that is
        /// not an IAxis must be an IAxisGroup, or the cast throws InvalidCastException.
        /// </summary>
        internal static string GetDisplayName(IMotionObject motionObject)
        {
            return (motionObject as IAxis != null) ? ((IAxis)motionObject).Name : ((IAxisGroup)motionObject).Name;
        }

        internal static string GetName(IMotionObject motionObject)
        {
            return (motionObject as IAxis != null) ? ((IAxis)motionObject).Name : ((IAxisGroup)motionObject).Name;
        }

        /// <summary>
        /// Chooses AxisType for axes and AxisGroupType for groups, so callers get a single type
        /// string for either kind.
        /// </summary>
        internal static string GetAxisType(IMotionObject motionObject)
        {
            return (motionObject as IAxis != null) ? ((IAxis)motionObject).AxisType : ((IAxisGroup)motionObject).AxisGroupType;
        }

        /// <summary>
        /// Axes are listed first, then axis groups, each wrapped. Cast&lt;IMotionObject&gt; makes
        /// the list a List&lt;IMotionObject&gt;, which SelectMotionObjectByName and
        /// GetMotionObjects rely on when they read DataSource back with "as".
        /// </summary>
        public void SetHardwareConfiguration(IHardwareConfiguration hardwareConfig)
        {
            _hardwareConfig = hardwareConfig;

            var motionObjects = hardwareConfig.GetAxisList().Select(axis => new AxisWrapper(axis)).Cast<IMotionObject>().ToList();
            motionObjects.AddRange(hardwareConfig.GetAxisGroupList().Select(group => new AxisGroupWrapper(group)));

            lbGroups.DataSource = motionObjects;
            lbGroups.DisplayMember = "DisplayName";
        }

        /// <summary>
        /// Restores a saved wizard state. The motion object is selected by its "AxisName" value,
        /// which rebuilds the command groups through the selection handler. The first command whose
        /// PSID attribute passes CheckCommandPSID is located; its group and then the command are
        /// selected, which builds the parameter editors. The stored values are then written into
        /// them. The loop ends at the first PSID match whether or not the group could be selected.
        /// </summary>
        public void SetPersistenceString(string xmlString)
        {

            var persistenceXml = new PersistenceXML(xmlString);
            var name = persistenceXml.GetValue("AxisName");

            if (SelectMotionObjectByName(name))
            {
                var motionObj = (IMotionObject)lbGroups.SelectedItem;
                var commands = GetCommands(motionObj);
                foreach (var cmd in commands)
                {
                    var psid = cmd.GetAttribute(PersistenceXML.XML_ATTR_PSID);
                    if (persistenceXml.CheckCommandPSID(psid))
                    {
                        var cmdGroup = cmd.Group;
                        if (SelectCommandGroupByName(cmdGroup))
                        {
                            SelectCommandByName(cmd.Name);
                            PersistenceXML.SetPersistenceString(persistenceXml, pnlMotionParameter);
                            break;
                        }
                        Trace.TraceError("Command selection failed: ");
                        break;
                    }
                }
            }
            else
            {
                Trace.TraceError("MotionObject selection failed: " + name);
            }
        }

        /// <summary>
        /// Compares the stored name against GetDisplayName, which is the plain Name. After
        /// selecting, it calls ParameterValueChanged(null, null) so every enum editor is given the
        /// new motion object. If no object matches, it returns false and leaves the selection
        /// unchanged.
        /// </summary>
        private bool SelectMotionObjectByName(string name)
        {
            foreach (IMotionObject obj in lbGroups.DataSource as List<IMotionObject>)
            {
                if (GetDisplayName(obj).Equals(name))
                {
                    lbGroups.SelectedItem = obj;
                    ParameterValueChanged(null, null);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only works on the List&lt;CommandGroup&gt; that BuildCommandGroups returns; the name
        /// comparison is exact and case-sensitive.
        /// </summary>
        private bool SelectCommandGroupByName(string name)
        {
            foreach (CommandGroup grp in lbCommandGroup.DataSource as List<CommandGroup>)
            {
                if (grp.Name.Equals(name))
                {
                    lbCommandGroup.SelectedItem = grp;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike the group lookup, this checks the data source type first, because
        /// UpdateCommandListBox sets it to null when no group is selected, and returns false in
        /// that case.
        /// </summary>
        private bool SelectCommandByName(string name)
        {
            if (lbCommand.DataSource is List<ICommand>)
            {
                foreach (ICommand cmd in lbCommand.DataSource as List<ICommand>)
                {
                    if (cmd.Name.Equals(name))
                    {
                        lbCommand.SelectedItem = cmd;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The current command is read from the parameter panel before the lists are rebuilt,
        /// because rebuilding can replace what the panel shows. The command list is refreshed
        /// explicitly after the group source is assigned so it matches whatever group is now
        /// selected.
        /// </summary>
        private void lbGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedCommand = pnlMotionParameter.GetCommand();

            var allCommands = GetCommands(lbGroups.SelectedItem);
            var cmdGroups = BuildCommandGroups(allCommands);

            lbCommandGroup.DataSource = cmdGroups;
            lbCommandGroup.DisplayMember = "Name";

            UpdateCommandListBox();

            // Falls "neue" Selektion die bisherige enthaelt...
            if (selectedCommand != null)
            {
                SelectCommandGroupByName(selectedCommand.Group);
                SelectCommandByName(selectedCommand.Name);
            }
        }

        /// <summary>
        /// Picks the command source by object kind. An axis whose Info.IsMC is false gets its
        /// commands from the JetMove entry for its AxisType. Everything else uses the controller's
        /// JetControl: MC axes get the AXIS class, groups passing IsMCTechno get TECHNO, and all
        /// remaining groups get GEO.
        /// </summary>
        private IEnumerable<ICommand> GetCommands(object motionObject)
        {
            var axis = motionObject as IAxis;
            if (axis != null && !axis.Info.IsMC) // Ethernet-Achse
            {
                JetMove jetMove = JetMove.GetJetMove(axis.AxisType);
                return jetMove.GetWizardCommands(axis);
            }

            // Reached only for MC axes and axis groups; this needs _hardwareConfig to be set.
            ControllerType ct = _hardwareConfig.Controller.ControllerType;
            var jetControl = JetControl.GetJetControl(ct.Name);

            if (axis != null)
            {
                return jetControl.GetMotionCommands(MC_Class.AXIS);
            }

            var group = motionObject as IAxisGroup;
            if (HardwareUtilities.IsMCTechno(group))
            {
                return jetControl.GetMotionCommands(MC_Class.TECHNO);
            }

            return jetControl.GetMotionCommands(MC_Class.GEO);
        }

        /// <summary>
        /// Wired to the command-group list in InitializeComponent, despite its name, so a change of
        /// group refills the command list.
        /// </summary>
        private void lbCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCommandListBox();
        }

        /// <summary>
        /// With no selected group, the command list's source is set to null, which empties it and
        /// makes SelectCommandByName return false.
        /// </summary>
        private void UpdateCommandListBox()
        {
            var cmdGroup = lbCommandGroup.SelectedItem as CommandGroup;
            if (cmdGroup == null)
            {
                lbCommand.DataSource = null;
            }
            else
            {
                // The group's own Commands list is bound, not a copy, so SelectCommandByName finds
                // it as a List<ICommand>.
                lbCommand.DataSource = cmdGroup.Commands;
                lbCommand.DisplayMember = "Name";
            }
        }

        /// <summary>
        /// Wired to the command list; a null selection (for example after the list is cleared) is
        /// passed on to SetCommand.
        /// </summary>
        private void lbCommand_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            var cmd = lbCommand.SelectedItem as ICommand;

            SetCommand(cmd);
        }

        /// <summary>
        /// Builds the parameter editors for the command, then widens the first child control and
        /// sets up the editors, and finally updates the description label. The editor setup needs
        /// the panel already built, so SetMotionCommand must come first.
        /// </summary>
        private void SetCommand(ICommand cmd)
        {
            pnlMotionParameter.SetMotionCommand(cmd);

            #region UI anpassen
            if (pnlMotionParameter.Controls.Count > 0)
            {
                // Weitere Anpassungen
                var fp = pnlMotionParameter.Controls[0];
                // Widens the first child control to at least the right edge of the command list,
                // which is 425 + 158 = 583 with the designer layout; a wider control keeps its
                // width.
                fp.Width = Math.Max(fp.Width, lbCommand.Left + lbCommand.Width);
            }
            #endregion

            var motionObj = (IMotionObject)lbGroups.SelectedItem;
            var parameterEditors = UIBuilder.GetParameterEditors(pnlMotionParameter);

            foreach (var pe in parameterEditors)
            {
                // Numeric parameters get a unit label from their UnitType resolved against the
                // selected object's unit configuration; the editor for such a parameter is cast to
                // ParameterTextBox.
                if (pe.Parameter is NumericParameter)
                {
                    var np = (NumericParameter)pe.Parameter;
                    UnitType unitType = np.UnitType;
                    IUnitConfiguration unitConfig = UnitConfiguration.GetUnitConfiguration(motionObj);
                    ((ParameterTextBox)pe).SetUnitLabel(unitType.GetUnit(unitConfig));
                }

                // Enum editors get the same context call as in ParameterValueChanged, here for the
                // freshly built editor set.
                if (pe is EnumParameterEditor)
                {
                    var enumEditor = (EnumParameterEditor)pe;
                    enumEditor.SetContext(motionObj, parameterEditors);
                }
            }

            UpdateStatusBar();
        }

        private void UpdateStatusBar()
        {
            var cmd = lbCommand.SelectedItem as ICommand;
            // Shows a fixed German placeholder when no command is selected, otherwise the
            // command's Description.
            lblDescription.Text = (cmd == null) ? "<Kein Befehl selektiert>" : cmd.Description;
        }

        /// <summary>
        /// Groups commands by their Group name. The SortedDictionary orders the groups by name,
        /// while commands inside a group keep their input order. Example: A("Move"), B("Home"),
        /// C("Move") gives Home[B], Move[A, C]. The result is a List, which
        /// SelectCommandGroupByName depends on.
        /// </summary>
        private IEnumerable<CommandGroup> BuildCommandGroups(IEnumerable<ICommand> cmdList)
        {
            SortedDictionary<string, CommandGroup> cmdGroupDict = new SortedDictionary<string, CommandGroup>();

            foreach (var cmd in cmdList)
            {
                string groupName = cmd.Group;
                if (!cmdGroupDict.ContainsKey(groupName))
                    cmdGroupDict.Add(groupName, new CommandGroup(groupName));

                CommandGroup cmdGroup = cmdGroupDict[groupName];
                cmdGroup.Add(cmd);
            }

            return cmdGroupDict.Values.ToList();
        }

        /// <summary>
        /// Rebinds the motion-object list to a fresh copy and then reselects the same object,
        /// command group and command by name. The names are captured first because rebinding resets
        /// the selections. It returns early when no motion object is selected.
        /// </summary>
        public void RefreshAll() 
        {
            if (lbGroups.SelectedItem==null)
                return; 

            var name = GetName((IMotionObject)lbGroups.SelectedItem);
            var cmdGroup = ((CommandGroup)lbCommandGroup.SelectedItem).Name;
            var cmdName = ((ICommand)lbCommand.SelectedItem).Name;

            lbGroups.DataSource = GetMotionObjects();
            SelectMotionObjectByName(name);
            SelectCommandGroupByName(cmdGroup);
            SelectCommandByName(cmdName);
        }

        /// <summary>
        /// Generates API code from the selected motion object and the current values in the
        /// parameter panel.
        /// </summary>
        public string CreateApiCode()
        {
            var selectedObject = (IMotionObject)lbGroups.SelectedItem;
            return ApiCodeGenerator.CreateApiCode(selectedObject, pnlMotionParameter);
        }

        /// <summary>
        /// Serializes the selected object and parameter values into the string form that
        /// SetPersistenceString reads back.
        /// </summary>
        public string CreatePersistenceString()
        {
            var selectedObject = (IMotionObject)lbGroups.SelectedItem;
            return PersistenceXML.CreatePersistenceString(selectedObject, pnlMotionParameter);
        }

        /// <summary>
        /// For an axis, the object table base is the controller's JX2 register for that axis; for
        /// an axis group it is 0. The value is converted to uint for the generator.
        /// </summary>
        public string CreateRealCode()
        {
            var selectedObject = (IMotionObject)lbGroups.SelectedItem;

            ControllerType ct = _hardwareConfig.Controller.ControllerType;
            var objTableBase = (uint)((selectedObject as IAxis!=null) ? ct.Motion.JX2.GetRegister((IAxis)selectedObject) : 0);

            return RealCodeGenerator.GetRealCode(objTableBase, selectedObject, pnlMotionParameter);
        }

        /// <summary>
        /// Shows a standard open-file dialog modally.
        /// </summary>
        public void LoadPersistenceFile()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Shows the generated API code in a message box.
        /// </summary>
        private void btnAPI_Click(object sender, EventArgs e)
        {
            MessageBox.Show(CreateApiCode(), "API Code", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Shows the generated real code in a message box.
        /// </summary>
        private void btnCode_Click(object sender, EventArgs e)
        {
            MessageBox.Show(CreateRealCode(), "Real Code", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Shows the persistence string in a message box.
        /// </summary>
        private void btnPersistence_Click(object sender, EventArgs e)
        {
            MessageBox.Show(CreatePersistenceString(), "Persistence String", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            LoadPersistenceFile();
        }

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// UserControl release the child controls.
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
        /// Lays out the three list boxes side by side in panel1 (objects, command groups,
        /// commands), with the parameter panel below them and the description label at the bottom.
        /// Its event wiring forms the selection chain: lbGroups to lbGroups_SelectedIndexChanged,
        /// lbCommandGroup to lbCommand_SelectedIndexChanged, and lbCommand to
        /// lbCommand_SelectedIndexChanged_1.
        /// </summary>
        private void InitializeComponent()
        {
            lbGroups = new ListBox();
            lbCommandGroup = new ListBox();
            lbCommand = new ListBox();
            panel1 = new Panel();
            lblDescription = new Label();
            pnlMotionParameter = new MotionParameterPanel();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // lbGroups
            // 
            lbGroups.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbGroups.FormattingEnabled = true;
            lbGroups.Location = new Point(3, 3);
            lbGroups.Name = "lbGroups";
            lbGroups.Size = new Size(250, 95);
            lbGroups.TabIndex = 0;
            lbGroups.SelectedIndexChanged += lbGroups_SelectedIndexChanged;
            // 
            // lbCommandGroup
            // 
            lbCommandGroup.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbCommandGroup.FormattingEnabled = true;
            lbCommandGroup.Location = new Point(259, 3);
            lbCommandGroup.Name = "lbCommandGroup";
            lbCommandGroup.Size = new Size(160, 95);
            lbCommandGroup.TabIndex = 1;
            lbCommandGroup.SelectedIndexChanged += lbCommand_SelectedIndexChanged;
            // 
            // lbCommand
            // 
            lbCommand.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbCommand.FormattingEnabled = true;
            lbCommand.Location = new Point(425, 3);
            lbCommand.Name = "lbCommand";
            lbCommand.Size = new Size(158, 95);
            lbCommand.TabIndex = 2;
            lbCommand.SelectedIndexChanged += lbCommand_SelectedIndexChanged_1;
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel1.Controls.Add(lbCommand);
            panel1.Controls.Add(lbGroups);
            panel1.Controls.Add(lbCommandGroup);
            panel1.Location = new Point(17, 14);
            panel1.Name = "panel1";
            panel1.Size = new Size(586, 105);
            panel1.TabIndex = 4;
            // 
            // lblDescription
            // 
            lblDescription.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblDescription.BorderStyle = BorderStyle.Fixed3D;
            lblDescription.Location = new Point(17, 444);
            lblDescription.Name = "lblDescription";
            lblDescription.Padding = new Padding(2);
            lblDescription.Size = new Size(586, 24);
            lblDescription.TabIndex = 6;
            lblDescription.Text = "Status\r\n";
            // 
            // pnlMotionParameter
            // 
            pnlMotionParameter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlMotionParameter.AutoScroll = true;
            pnlMotionParameter.Location = new Point(20, 125);
            pnlMotionParameter.Name = "pnlMotionParameter";
            pnlMotionParameter.Size = new Size(583, 313);
            pnlMotionParameter.TabIndex = 5;
            // 
            // MotionWizardPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lblDescription);
            Controls.Add(pnlMotionParameter);
            Controls.Add(panel1);
            Name = "MotionWizardPanel";
            Size = new Size(614, 474);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
