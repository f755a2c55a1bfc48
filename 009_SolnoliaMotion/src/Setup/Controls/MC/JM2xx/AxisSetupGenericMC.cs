/*
 * Builds a setup page for calling motion-controller functions on one axis through RPC, one row per
 * parameter of the chosen function. When the page is created, the function list is filled and the
 * last choice is read back from the registry. UpdateBindings then finds the setup model by
 * reflection and takes the axis object number and the Jet32 connection from it. The parameter rows
 * hand their single read and write requests back to ReadValue and WriteValue. The bottom buttons
 * send all selected rows at once, and Invoke also has dedicated paths for two function numbers.
 * Every request goes through Execute, which repeats the call as often as the Repeat box says and
 * shows the elapsed time.
 */
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Rpc;
using JetDataItemUtilities = Solnolia.Common.Setup.JetDataItemUtilities;
using Solnolia.Motion.Data;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    /// <summary>
    /// Setup page for one axis. Its buttons stay disabled until UpdateBindings has found a Jet32
    /// connection that reports Connected.
    /// </summary>
    public class AxisSetupGenericMC : SetupPage
    {
        /// <summary>
        /// Passed as the first argument of every single-value read and write RPC in this class.
        /// </summary>
        private const int CLS_IS_AXIS = 1;
        /// <summary>
        /// Covers both public and private instance fields, so the reflection in FindJet32 and
        /// FindModel can see private members. Static fields are skipped.
        /// </summary>
        private const BindingFlags BINDING_FLAGS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private readonly ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Tick count set by Start and read by Stop. It is shared by every timed call on this page.
        /// </summary>
        private long _startTime;
        private IJetDataItem<int> _itemDeviceId;
        private IJet32Connection _jet32;
        /// <summary>
        /// Last connection state seen. OnConnectionStateChanged compares against it so that only
        /// real changes refresh the buttons.
        /// </summary>
        private JetConnectionState _connState;

        private IContainer components;
        private Button btnWriteValues;
        private ZenriLixLabel zenriLixLabel1;
        private Button btnReadValues;
        private CheckBox cbXCOM;
        private ComboBox cbMCFunctions;
        private Label label7;
        private GroupBox grpParameter;
        private Button btnInvoke;
        private Panel pnlParameter;
        private Button btnSelectAll;
        private Button btnDeselectAll;
        private Label lblExecTime;
        private Button btnClear;
        private Label label2;
        private TextBox txtRepeat;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private CheckBox cbSortPropertiesByID;
        private Label lblObjNo;
        private Label mcObjNo;

        public AxisSetupGenericMC()
        {
            // The stored ID must be 8 characters long and known to MCDataItemInfo. Otherwise the
            // default ID is used.
            string mcFctID = RegistryHelper.GetTypedValue("Motion\\Eval", "RpcMCFunction", "MC019200");
            if (string.IsNullOrEmpty(mcFctID) || mcFctID.Length != 8 || !MCDataItemInfo.Exists(mcFctID))
            {
                mcFctID = "MC019200";
            }

            InitializeComponent();

            cbXCOM.Checked = false; // don't use any more

            // fill combobox
            IJetDataItemInfo[] functions = MCDataItemInfo.Items.Where(i => i.ID.StartsWith("MC01") && i.ID.EndsWith("00")).ToArray();
            cbMCFunctions.Items.AddRange(functions);
            // Single throws unless exactly one listed function has this ID. Setting SelectedItem
            // also raises the SelectedIndexChanged handler wired in InitializeComponent, which
            // builds the parameter rows. At that point Jet32 is still null, so every row starts
            // disabled.
            cbMCFunctions.SelectedItem = functions.Single(i => i.ID.Equals(mcFctID));
            // The lambda is added after the first selection, so it runs only on later changes. Its
            // one effect is reading SelectedFunction, whose getter writes the chosen ID to the
            // registry for the next page creation.
            cbMCFunctions.SelectedIndexChanged += (sender, args) =>
            {
                var info = SelectedFunction;
            };

            // The page starts as disconnected, so all RPC buttons stay disabled until
            // UpdateBindings finds a live connection.
            _connState = JetConnectionState.Disconnected;
            UpdateButtonStates();

            toolTip.SetToolTip(btnInvoke, "RpcMode = INVOKE");
            toolTip.SetToolTip(btnReadValues, "RpcMode = READ_VALUES");
            toolTip.SetToolTip(btnWriteValues, "RpcMode = WRITE_VALUES");
        }

        public override void UpdateBindings(ISetupControlContext setupDataSource)
        {
            base.UpdateBindings(setupDataSource);

            // The cast throws if the bound item is not an int item.
            _itemDeviceId = (IJetDataItem<int>)setupDataSource.DataSource.GetDataItem("VIRT.Config.Axis.DeviceID");

            // ObjNo needed for MCX access
            ObjectNo = GetMCObjectNo(setupDataSource);
            // Shows 0 when no axis model was found. In that case 0 is also the object number sent
            // with every RPC.
            mcObjNo.Text = Convert.ToString(ObjectNo);

            // JET32 needed for RPC service
            _jet32 = FindJet32(setupDataSource);
            if (_jet32 != null)
            {
                // From here on, connection changes drive the enabled state of the buttons and
                // rows.
                _jet32.ConnectionStateChanged += OnConnectionStateChanged;
                UpdateButtonStates();
            }
        }

        /// <summary>
        /// Returns null when no MCSetupDataModel can be reached from the context.
        /// </summary>
        private static IJet32Connection FindJet32(ISetupControlContext setupDataSource)
        {
            IJet32Connection jet32 = null;

            var model = FindModel(setupDataSource);
            if (model != null)
            {
                // Reads the private "_connection" field declared two levels up the model's type
                // hierarchy. If that field is absent, fiConn is null and the next line throws.
                var fiConn = model.GetType().BaseType.BaseType.GetField("_connection", BINDING_FLAGS);
                jet32 = (IJet32Connection)fiConn.GetValue(model);
            }

            return jet32;
        }

        /// <summary>
        /// Returns 0 when no model is found, or when the model's JetModule is not an IAxis.
        /// </summary>
        private static int GetMCObjectNo(ISetupControlContext setupDataSource)
        {
            var model = FindModel(setupDataSource);
            if (model != null)
            {
                var axis = model.JetModule as IAxis;
                if (axis != null)
                {
                    return axis.ObjectNumber;
                }
            }

            return 0;
        }

        /// <summary>
        /// Depth-first search over the fields of obj whose type lies in a "Solnolia.Motion."
        /// namespace, returning the first MCSetupDataModel found, or null.
        /// </summary>
        private static MCSetupDataModel FindModel(object obj)
        {
            MCSetupDataModel model = null;

            var type = obj.GetType();
            // Only fields whose declared type's namespace passes IsMotionType are visited. This
            // keeps the search inside the motion object graph.
            var fields = type.GetFields(BINDING_FLAGS).Where(f => IsMotionType(f.FieldType.Namespace));
            foreach (var fi in fields)
            {
                // is it a model?
                var data = fi.GetValue(obj);
                // ... because fiObj can simply be wrapped
                model = data as MCSetupDataModel;
                // The first match ends the search, so field order decides which model wins when
                // several are reachable.
                if (model != null)
                {
                    break;
                }

                // ... or if it is another datamodel
                if (data is SetupDataModelBase)
                {
                    // Other setup models are neither returned nor descended into.
                    continue;
                }

                // ... or scan recursively (e.g. ApplicationSetup.Actual.MotionBusConfigurator._deviceModel)
                model = data == null ? null : FindModel(data);
                if (model != null)
                {
                    break;
                }
            }

            return model;
        }

        private int ObjectNo { get; set; }

        /// <summary>
        /// Reads -1 while no DeviceID item is bound.
        /// </summary>
        private int DeviceID => _itemDeviceId == null ? -1 : _itemDeviceId.Value;

        private IJet32Connection Jet32 => _jet32;

        private int SelectedFunction
        {
            get
            {
                // Stays -1 when the combo box holds no IJetDataItemInfo.
                int fctNo = -1;

                var info = cbMCFunctions.SelectedItem as IJetDataItemInfo;
                if (info != null)
                {
                    fctNo = MCDataItemInfo.MCParamUID.Parse(info.ID).FctNo;
                    // The getter also stores the selected ID in the registry, so every read of
                    // this property persists the current choice.
                    RegistryHelper.SetValue("Motion\\Eval", "RpcMCFunction", info.ID);
                }

                return fctNo;
            }
        }
        private void Start()
        {
            _startTime = DateTime.Now.Ticks;
        }

        private void Stop()
        {
            long elapsedTime = DateTime.Now.Ticks - _startTime;
            // Ticks are 100 ns each, so dividing by 10000 gives milliseconds. For example,
            // 25,000,000 ticks show as 2500 ms.
            lblExecTime.Text = $"Exec Time: {elapsedTime / 10000} ms";

        }

        private bool IsConnected()
        {
            return (Jet32 != null && Jet32.ConnectionState == JetConnectionState.Connected);
        }

        private void UpdateButtonStates()
        {
            // Rows get the same flag, but SetEnabled still keeps the write buttons off for
            // read-only items.
            bool connected = IsConnected();
            btnInvoke.Enabled = connected;
            btnReadValues.Enabled = connected;
            btnWriteValues.Enabled = connected;
            foreach (var p in pnlParameter.Controls.OfType<ParameterControl>())
            {
                p.SetEnabled(connected);
            }
        }

        private void OnConnectionStateChanged(object sender, EventArgs e)
        {
            if (_connState != _jet32.ConnectionState)
            {
                _connState = _jet32.ConnectionState;
                // BeginInvoke needs a window handle, so it is used only when the handle exists and
                // the event came from another thread. Otherwise the update runs on the calling
                // thread.
                if (this.IsHandleCreated && this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(UpdateButtonStates));
                }
                else
                {
                    UpdateButtonStates();
                }
            }
        }

        /// <summary>
        /// Each bulk-button handler shows any exception in a message box, so a failed RPC or a
        /// conversion error leaves the page open.
        /// </summary>
        private void btnReadValues_Click(object sender, EventArgs e)
        {
            try
            {
                ReadValues();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnWriteValues_Click(object sender, EventArgs e)
        {
            try
            {
                WriteValues();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnInvoke_Click(object sender, EventArgs e)
        {
            try
            {
                Invoke();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only selected rows are cleared.
            foreach (ParameterControl p in pnlParameter.Controls.OfType<ParameterControl>().Where(p => p.Selected))
            {
                p.Clear();
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            SelectAll(true);
        }

        private void btnDeselectAll_Click(object sender, EventArgs e)
        {
            SelectAll(false);
        }

        /// <summary>
        /// The row check boxes set here decide which rows ReadValues, WriteValues and CreateRpcData
        /// include.
        /// </summary>
        private void SelectAll(bool b)
        {
            foreach (ParameterControl c in pnlParameter.Controls.OfType<ParameterControl>())
            {
                c.Selected = b;
            }
        }

        private void cbSortPropertiesByID_Click(object sender, EventArgs e)
        {
            // Rebuilds the rows so that the MC019702 enum list is sorted again with the new check
            // box state.
            cbMCFunctions_SelectedIndexChanged(null, null);
        }

        private void cbMCFunctions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // collect items
            var selFct = cbMCFunctions.SelectedItem as IJetDataItemInfo;
            // Takes the first six characters as the function prefix. For "MC019700" the prefix is
            // "MC0197", which matches parameters such as "MC019701" and "MC019702".
            string fctID = selFct == null ? "MCXXXX" : selFct.ID.Substring(0, 6);
            List<IJetDataItemInfo> paramInfos = MCDataItemInfo.Items.Where(i =>
                i.ID.StartsWith(fctID) && // same function?
                !i.ID.EndsWith("00") && // no function specification
                i.ID.Length == 8 // real value
            ).ToList();
            // Sorting puts MC019701 before MC019702. That order is required so that dep is already
            // set when the MC019702 row is built.
            paramInfos.Sort((info1, info2) => info1.ID.CompareTo(info2.ID));

            // update controls
            pnlParameter.SuspendLayout();
            // Rows from the previous function are removed before new ones are added.
            pnlParameter.Controls.Clear();
            const int X_OFFSET = 5;
            int YOffset = 5;
            // begin of dependency consideration
            ComboBox dep = null;
            // end of dependency consideration
            foreach (var paramInfo in paramInfos)
            {
                // The page's ReadValue and WriteValue are passed in as delegates. The row buttons
                // then call back into the RPC code with the row's item info and mode.
                var p = new ParameterControl(
                    paramInfo,
                    dep,
                    cbSortPropertiesByID,
                    ReadValue,
                    WriteValue
                )
                {
                    Location = new Point(X_OFFSET, YOffset)
                };
                pnlParameter.Controls.Add(p);
                p.SetEnabled(IsConnected());
                // Rows stack downward. With 24-pixel rows, they land at Y = 5, 34, 63 and so on.
                YOffset += p.Height + 5;

                // begin of dependency consideration
                if (paramInfo.ID.Equals("MC019701"))
                {
                    // The MC019701 combo box is passed to every later row. Only the MC019702 row
                    // uses it, to refill its enum options when MC019701 changes.
                    dep = p.ValueControlComboBox;
                }
                // end of dependency consideration
            }

            // The sort check box only affects the MC019702 list, so it is shown only for function
            // MC0197.
            cbSortPropertiesByID.Visible = fctID.Equals("MC0197");

            pnlParameter.ResumeLayout();
        }

        /// <summary>
        /// Splits the item ID into function and parameter numbers and reads one value as int or
        /// double. The result comes back as double. Execute repeats the read Repeat times and keeps
        /// the last result.
        /// </summary>
        private double ReadValue(IJetDataItemInfo itemInfo, RpcMode mode)
        {
            double dValue = 0.0;

            // use TestMCRpcProxy here instead "McxProxyRpc", because it contains the latest RpcData adaptions
            McxProxyRpcTest mcRpc = new McxProxyRpcTest(Jet32);
            MCDataItemInfo.MCParamUID paramUID = MCDataItemInfo.MCParamUID.Parse(itemInfo.ID);
            int mcFctID = paramUID.FctNo;
            int mcParID = paramUID.ParamNo;
            string type = itemInfo.Type;
            // The type string only feeds the error message. Whether the read is int or double is
            // decided by JetDataItemUtilities.
            if (string.IsNullOrEmpty(type))
            {
                type = "int";
            }

            Start();
            if (JetDataItemUtilities.IsIntType(itemInfo))
            {
                // The int result is widened to double for the row's Value.
                dValue = Execute<int>(() => mcRpc.ReadValue<int>(CLS_IS_AXIS, ObjectNo, mcFctID, mcParID));
            }
            else if (JetDataItemUtilities.IsDoubleType(itemInfo))
            {
                dValue = Execute(() => mcRpc.ReadValue<double>(CLS_IS_AXIS, ObjectNo, mcFctID, mcParID));
            }
            else
            {
                // Any other type throws. The calling row catches the exception and shows the
                // message.
                throw new ApplicationException($"Unerwarteter Datentyp: {type}");
            }

            Stop();

            return dValue;
        }

        /// <summary>
        /// Writes one value with the RPC call chosen by the item's type string. An empty type
        /// counts as int.
        /// </summary>
        private void WriteValue(IJetDataItemInfo itemInfo, RpcMode mode, double value)
        {
            // use TestMCRpcProxy here instead "McxProxyRpc", because it contains the latest RpcData adaptions
            McxProxyRpcTest mcRpc = new McxProxyRpcTest(Jet32);
            MCDataItemInfo.MCParamUID paramUID = MCDataItemInfo.MCParamUID.Parse(itemInfo.ID);
            int mcFctID = paramUID.FctNo;
            int mcParID = paramUID.ParamNo;
            string type = itemInfo.Type;
            if (string.IsNullOrEmpty(type))
            {
                type = "int";
            }

            Start();
            switch (type)
            {
                case "int":
                    // The cast truncates toward zero, so 2.7 is written as 2 and -2.7 as -2.
                    Execute(() => mcRpc.WriteValue<int>(CLS_IS_AXIS, ObjectNo, mcFctID, mcParID, (int)value));
                    break;
                case "float":
                case "double":
                    // Float items are sent through the double overload.
                    Execute(() => mcRpc.WriteValue<double>(CLS_IS_AXIS, ObjectNo, mcFctID, mcParID, value));
                    break;
                default:
                    throw new ApplicationException($"Unerwarteter Datentyp: {type}");
            }
            Stop();
        }

        private void ReadValues()
        {
            // use TestMCRpcProxy here instead "McxProxyRpc", because it contains the latest RpcData adaptions
            McxProxyRpcTest mcRpc = new McxProxyRpcTest(Jet32);
            // The request starts with the values of the selected rows. The read then fills it in
            // place.
            McxProxyRpcTest.MCRpcFunction rpcData = CreateRpcData();

            Execute(() => mcRpc.ReadValues(rpcData));

            // update selected controls
            var paramCtrls = pnlParameter.Controls.OfType<ParameterControl>().Where(p => p.Selected);
            foreach (var ctrl in paramCtrls)
            {
                var info = ctrl.ItemInfo;
                // Only selected rows are updated, and only when the reply holds a non-null value
                // for that item.
                var value = rpcData[info];
                if (value != null)
                {
                    // Convert.ChangeType turns the returned value, whatever its type, into the
                    // double the row displays.
                    ctrl.Value = (double)Convert.ChangeType(value, typeof(double));
                }
            }
        }

        private void WriteValues()
        {
            // use TestMCRpcProxy here instead "McxProxyRpc", because it contains the latest RpcData adaptions
            McxProxyRpcTest mcRpc = new McxProxyRpcTest(Jet32);
            McxProxyRpcTest.MCRpcFunction rpcData = CreateRpcData();

            Execute(() => mcRpc.WriteValues(rpcData));
        }

        /// <summary>
        /// The selected function number picks the path: the CANopen routine, the drive routine, or
        /// a general call built from the selected rows.
        /// </summary>
        private void Invoke()
        {
            // use TestMCRpcProxy here instead "McxProxyRpc", because it contains the latest RpcData adaptions
            McxProxyRpcTest mcRpc = new McxProxyRpcTest(Jet32);

            if (IsCANopen())
            {
                // Parameter 3 of the CANopen function holds the data type. Its numeric value is
                // cast directly to CANopenDataType.
                CANopenDataType dataType = (CANopenDataType)(int)GetParamCtrl(3).Value;

                // 8- and 16-bit types and Boolean go as ushort, 24- and 32-bit types go as int,
                // and the two real types go as float or double. No branch matches the 40- to
                // 64-bit, string, time or domain types, so for those nothing is sent.
                if (IsInt16(dataType))
                {
                    InvokeCANopenAccess<ushort>();
                }
                else if (IsInt32(dataType))
                {
                    InvokeCANopenAccess<int>();
                }
                else if (dataType == CANopenDataType.Real32)
                {
                    InvokeCANopenAccess<float>();
                }
                else if (dataType == CANopenDataType.Real64)
                {
                    InvokeCANopenAccess<double>();
                }

                // Single throws unless exactly one row has this parameter number.
                ParameterControl GetParamCtrl(int paramID)
                {
                    return pnlParameter.Controls.OfType<ParameterControl>().Single(p => p.ParameterID == paramID);
                }
            }
            else if (IsAnyDrive())
            {
                // Parameters 1 and 2 give the property set and property ID. GetType uses them to
                // look up the value type in DevicePropertyInfo.
                int propSet = (int)GetParamCtrl(1).Value;
                int propID = (int)GetParamCtrl(2).Value;

                // Each comparison repeats the lookup. A "char" property matches none of the
                // branches and sends nothing.
                if (GetType(propSet, propID) == typeof(byte))
                {
                    InvokeAnyDriveAccess<byte>();
                }
                else if (GetType(propSet, propID) == typeof(sbyte))
                {
                    InvokeAnyDriveAccess<sbyte>();
                }
                else if (GetType(propSet, propID) == typeof(ushort))
                {
                    InvokeAnyDriveAccess<ushort>();
                }
                else if (GetType(propSet, propID) == typeof(short))
                {
                    InvokeAnyDriveAccess<short>();
                }
                else if (GetType(propSet, propID) == typeof(uint))
                {
                    InvokeAnyDriveAccess<uint>();
                }
                else if (GetType(propSet, propID) == typeof(int))
                {
                    InvokeAnyDriveAccess<int>();
                }
                else if (GetType(propSet, propID) == typeof(float))
                {
                    InvokeAnyDriveAccess<float>();
                }
                else if (GetType(propSet, propID) == typeof(double))
                {
                    InvokeAnyDriveAccess<double>();
                }

                ParameterControl GetParamCtrl(int paramID)
                {
                    return pnlParameter.Controls.OfType<ParameterControl>().Single(p => p.ParameterID == paramID);
                }
            }
            else // generell
            {
                // Every parameter of the function is sent, with values only from the selected
                // rows.
                McxProxyRpcTest.MCRpcFunction rpcData = CreateRpcData();

                Execute(() => mcRpc.Invoke(rpcData));
            }
        }

        /// <summary>
        /// Builds a request holding every parameter of the selected function, then fills in the
        /// values of the selected rows.
        /// </summary>
        private McxProxyRpcTest.MCRpcFunction CreateRpcData()
        {
            // collect items
            var selFct = cbMCFunctions.SelectedItem as IJetDataItemInfo;
            string fctID = selFct == null ? "MCXXXX" : selFct.ID.Substring(0, 6);
            List<IJetDataItemInfo> paramInfos = MCDataItemInfo.Items.Where(i =>
                i.ID.StartsWith(fctID) && // same function?
                !i.ID.EndsWith("00") && // no function specification
                i.ID.Length == 8 // real value
            ).ToList();
            // Ordinal comparison keeps the parameter order independent of the current culture.
            paramInfos.Sort((info1, info2) => string.Compare(info1.ID, info2.ID, StringComparison.Ordinal));

            // create RpcData
            McxProxyRpcTest.MCRpcFunction rpcData = new McxProxyRpcTest.MCRpcFunction(ObjectNo, selFct, paramInfos);

            // collect data of selected items
            foreach (var ctrl in pnlParameter.Controls.OfType<ParameterControl>().Where(p => p.Selected))
            {
                IJetDataItemInfo info = ctrl.ItemInfo;
                double value = ctrl.Value;
                // Unselected parameters stay in the request without a value set from the page.
                rpcData[info] = value;
            }

            return rpcData;
        }

        /// <summary>
        /// Sends one CANopen request and, for access modes 1 and 3, writes the reply back into
        /// parameter 5. T is the transfer type chosen in Invoke.
        /// </summary>
        private void InvokeCANopenAccess<T>()
        {
            // use TestMCRpcProxy here instead "McxProxyRpc", because it contains the latest RpcData adaptions
            McxProxyRpcTest mcRpc = new McxProxyRpcTest(Jet32);

            Func<int, ParameterControl> GetParamCtrl = paramID => pnlParameter.Controls.OfType<ParameterControl>().Single(p => p.ParameterID == paramID);

            // All five inputs are read once before Execute, so every repeat sends the same values.
            int objIdx = (int)GetParamCtrl(1).Value;
            int subIdx = (int)GetParamCtrl(2).Value;
            CANopenDataType dataType = (CANopenDataType)(int)GetParamCtrl(3).Value;
            int accessMode = (int)GetParamCtrl(4).Value;
            double value = GetParamCtrl(5).Value;

            Execute(() =>
            {
                // Convert.ChangeType rounds to the nearest value, with ties going to the even
                // number, and it checks the range. For int, 2.5 becomes 2 and 3.5 becomes 4. For
                // ushort, -1 throws OverflowException, which the Invoke button shows as a message.
                var wrData = new McxProxyRpcTest.MCRpcCANopen<T>(ObjectNo, objIdx, subIdx, dataType, accessMode, (T)Convert.ChangeType(value, typeof(T)));
                // rdData starts at default(T) and is filled by InvokeAndEvaluate.
                var rdData = new McxProxyRpcTest.MCRpcCANopen<T>(ObjectNo, objIdx, subIdx, dataType, accessMode, default(T));
                mcRpc.InvokeAndEvaluate(wrData, rdData);

                // With repeats, only the last reply stays in parameter 5.
                if (accessMode == 1 || accessMode == 3)
                {
                    T retVal = rdData.Value;
                    GetParamCtrl(5).Value = (double)Convert.ChangeType(retVal, typeof(double));
                }
            });
        }

        private bool IsCANopen()
        {
            int fctNo = SelectedFunction;
            // Function 98 takes the CANopen path in Invoke.
            return (fctNo == 98);
        }

        /// <summary>
        /// True for Boolean and the 8- and 16-bit types. A value outside the listed cases throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static bool IsInt16(CANopenDataType coDataType)
        {
            switch (coDataType)
            {
                case CANopenDataType.Boolean:
                case CANopenDataType.Integer8:
                case CANopenDataType.Integer16:
                case CANopenDataType.Unsigned8:
                case CANopenDataType.Unsigned16:
                    return true;
                case CANopenDataType.Integer32:
                case CANopenDataType.Unsigned32:
                case CANopenDataType.Integer24:
                case CANopenDataType.Unsigned24:
                    return false;
                case CANopenDataType.Integer40:
                case CANopenDataType.Integer48:
                case CANopenDataType.Integer56:
                case CANopenDataType.Integer64:
                case CANopenDataType.Unsigned40:
                case CANopenDataType.Unsigned48:
                case CANopenDataType.Unsigned56:
                case CANopenDataType.Unsigned64:
                    return false;
                case CANopenDataType.Real32:
                case CANopenDataType.Real64:
                    return false;
                case CANopenDataType.VisibleString:
                case CANopenDataType.OctetString:
                case CANopenDataType.UnicodeString:
                case CANopenDataType.String:
                    return false;
                case CANopenDataType.TimeOfDay:
                case CANopenDataType.TimeDifference:
                case CANopenDataType.Domain:
                case CANopenDataType.Reserved:
                    return false;
                default: throw new ArgumentOutOfRangeException(nameof(coDataType));
            }
        }

        /// <summary>
        /// True only for the 24- and 32-bit integer types. A value outside the listed cases throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static bool IsInt32(CANopenDataType coDataType)
        {
            switch (coDataType)
            {
                case CANopenDataType.Boolean:
                case CANopenDataType.Integer8:
                case CANopenDataType.Integer16:
                case CANopenDataType.Unsigned8:
                case CANopenDataType.Unsigned16:
                    return false;
                case CANopenDataType.Integer32:
                case CANopenDataType.Unsigned32:
                case CANopenDataType.Integer24:
                case CANopenDataType.Unsigned24:
                    return true;
                case CANopenDataType.Integer40:
                case CANopenDataType.Integer48:
                case CANopenDataType.Integer56:
                case CANopenDataType.Integer64:
                case CANopenDataType.Unsigned40:
                case CANopenDataType.Unsigned48:
                case CANopenDataType.Unsigned56:
                case CANopenDataType.Unsigned64:
                    return false;
                case CANopenDataType.Real32:
                case CANopenDataType.Real64:
                    return false;
                case CANopenDataType.VisibleString:
                case CANopenDataType.OctetString:
                case CANopenDataType.UnicodeString:
                case CANopenDataType.String:
                    return false;
                case CANopenDataType.TimeOfDay:
                case CANopenDataType.TimeDifference:
                case CANopenDataType.Domain:
                case CANopenDataType.Reserved:
                    return false;
                default: throw new ArgumentOutOfRangeException(nameof(coDataType));
            }
        }

        /// <summary>
        /// Works the same way as InvokeCANopenAccess, with parameters 1 to 4: property set,
        /// property ID, access mode and value. For access modes 1 and 3, the reply is written back
        /// to parameter 4.
        /// </summary>
        private void InvokeAnyDriveAccess<T>()
        {
            // use TestMCRpcProxy here instead "McxProxyRpc", because it contains the latest RpcData adaptions
            McxProxyRpcTest mcRpc = new McxProxyRpcTest(Jet32);

            Func<int, ParameterControl> GetParamCtrl = paramID => pnlParameter.Controls.OfType<ParameterControl>().Single(p => p.ParameterID == paramID);

            int driveParamSet = (int)GetParamCtrl(1).Value;
            int driveParamID = (int)GetParamCtrl(2).Value;
            int accessMode = (int)GetParamCtrl(3).Value;
            double value = GetParamCtrl(4).Value;

            Execute(() =>
            {
                // The same rounding and range rules apply here. For example, 300 throws for byte,
                // and -1 throws for uint.
                var wrData = new McxProxyRpcTest.RpcAnyDriveData<T>(ObjectNo, driveParamSet, driveParamID, accessMode, (T)Convert.ChangeType(value, typeof(T)));
                var rdData = new McxProxyRpcTest.RpcAnyDriveData<T>(ObjectNo, driveParamSet, driveParamID, accessMode, default(T));
                mcRpc.InvokeAndEvaluate(wrData, rdData);

                if (accessMode == 1 || accessMode == 3)
                {
                    T retVal = rdData.Value;
                    GetParamCtrl(4).Value = (double)Convert.ChangeType(retVal, typeof(double));
                }
            });
        }

        private bool IsAnyDrive()
        {
            int fctNo = SelectedFunction;
            // Function 97 takes the drive-property path in Invoke.
            return (fctNo == 97);
        }

        private static Type GetType(int propertySet, int propertyId)
        {
            // The key is "DM" plus the set padded to two digits and the ID padded to four. For
            // example, set 3 and ID 42 give "DM030042".
            IJetDataItemInfo info = DevicePropertyInfo.GetItem($"DM{propertySet:00}{propertyId:0000}");
            // Several spellings map to one CLR type, such as "word", "ushort" and "uint16".
            // Unknown names throw ApplicationException.
            switch (info.Type)
            {
                case "char": return typeof(char);
                case "int8": return typeof(sbyte);
                case "byte":
                case "uint8": return typeof(byte);
                case "word":
                case "ushort":
                case "uint16": return typeof(ushort);
                case "int16": return typeof(short);
                case "uint":
                case "uint32": return typeof(uint);
                case "int32":
                case "int": return typeof(int);
                case "float":
                case "float32": return typeof(float);
                case "double":
                case "float64": return typeof(double);
                default: throw new ApplicationException($"Unexpected data type: {info.Type}");
            }
        }

        /// <summary>
        /// Runs the action as many times as the Repeat box says and times all repeats together.
        /// </summary>
        private void Execute(Action action)
        {
            int cnt = 1;
            int.TryParse(txtRepeat.Text, out cnt);
            // Clamps the count to 1..100000 and writes it back into the box. For example, "abc" or
            // "0" become 1, and "250000" becomes 100000.
            cnt = Math.Max(1, Math.Min(cnt, 100000));
            txtRepeat.Text = cnt.ToString();

            Start();
            for (int i = 0; i < cnt; i++)
            {
                action();
            }

            Stop();
        }

        /// <summary>
        /// Same repeat and timing rules as Execute(Action). Only the last call's result is
        /// returned.
        /// </summary>
        private T Execute<T>(Func<T> fct)
        {
            int cnt = 1;
            int.TryParse(txtRepeat.Text, out cnt);
            cnt = Math.Max(1, Math.Min(cnt, 100000));
            txtRepeat.Text = cnt.ToString();

            T x = default(T);
            Start();
            for (int i = 0; i < cnt; i++)
            {
                x = fct();
            }

            Stop();

            return x;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls, places them, and wires the click and selection handlers. The
        /// SelectedIndexChanged wiring here lets the constructor's first selection build the
        /// parameter rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnWriteValues = new Button();
            this.btnReadValues = new Button();
            this.cbXCOM = new CheckBox();
            this.cbMCFunctions = new ComboBox();
            this.label7 = new Label();
            this.grpParameter = new GroupBox();
            this.pnlParameter = new Panel();
            this.btnInvoke = new Button();
            this.btnSelectAll = new Button();
            this.btnDeselectAll = new Button();
            this.lblExecTime = new Label();
            this.btnClear = new Button();
            this.label2 = new Label();
            this.txtRepeat = new TextBox();
            this.cbSortPropertiesByID = new CheckBox();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.lblObjNo = new Label();
            this.mcObjNo = new Label();
            this.grpParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnWriteValues
            // 
            this.btnWriteValues.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnWriteValues.Location = new Point(692, 390);
            this.btnWriteValues.Name = "btnWriteValues";
            this.btnWriteValues.Size = new Size(90, 23);
            this.btnWriteValues.TabIndex = 10;
            this.btnWriteValues.Text = "Write Values";
            this.btnWriteValues.UseVisualStyleBackColor = true;
            this.btnWriteValues.Click += new EventHandler(this.btnWriteValues_Click);
            // 
            // btnReadValues
            // 
            this.btnReadValues.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnReadValues.Location = new Point(582, 390);
            this.btnReadValues.Name = "btnReadValues";
            this.btnReadValues.Size = new Size(90, 23);
            this.btnReadValues.TabIndex = 9;
            this.btnReadValues.Text = "Read Values";
            this.btnReadValues.UseVisualStyleBackColor = true;
            this.btnReadValues.Click += new EventHandler(this.btnReadValues_Click);
            // 
            // cbXCOM
            // 
            this.cbXCOM.AutoSize = true;
            this.cbXCOM.Location = new Point(425, 43);
            this.cbXCOM.Name = "cbXCOM";
            this.cbXCOM.Size = new Size(75, 17);
            this.cbXCOM.TabIndex = 1;
            this.cbXCOM.Text = "Try XCOM";
            this.cbXCOM.UseVisualStyleBackColor = true;
            // 
            // cbMCFunctions
            // 
            this.cbMCFunctions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbMCFunctions.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMCFunctions.FormattingEnabled = true;
            this.cbMCFunctions.Items.AddRange(new object[] { "int", "float", "double" });
            this.cbMCFunctions.Location = new Point(99, 70);
            this.cbMCFunctions.Name = "cbMCFunctions";
            this.cbMCFunctions.Size = new Size(292, 21);
            this.cbMCFunctions.TabIndex = 2;
            this.cbMCFunctions.SelectedIndexChanged += new EventHandler(this.cbMCFunctions_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(15, 73);
            this.label7.Name = "label7";
            this.label7.Size = new Size(70, 13);
            this.label7.TabIndex = 57;
            this.label7.Text = "MC Funktion:";
            // 
            // grpParameter
            // 
            this.grpParameter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpParameter.Controls.Add(this.pnlParameter);
            this.grpParameter.Location = new Point(12, 101);
            this.grpParameter.Name = "grpParameter";
            this.grpParameter.Size = new Size(770, 279);
            this.grpParameter.TabIndex = 4;
            this.grpParameter.TabStop = false;
            this.grpParameter.Text = "Parameter";
            // 
            // pnlParameter
            // 
            this.pnlParameter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlParameter.AutoScroll = true;
            this.pnlParameter.Location = new Point(6, 19);
            this.pnlParameter.Name = "pnlParameter";
            this.pnlParameter.Size = new Size(758, 254);
            this.pnlParameter.TabIndex = 0;
            // 
            // btnInvoke
            // 
            this.btnInvoke.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnInvoke.Location = new Point(471, 390);
            this.btnInvoke.Name = "btnInvoke";
            this.btnInvoke.Size = new Size(90, 23);
            this.btnInvoke.TabIndex = 8;
            this.btnInvoke.Text = "Invoke";
            this.btnInvoke.UseVisualStyleBackColor = true;
            this.btnInvoke.Click += new EventHandler(this.btnInvoke_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSelectAll.Location = new Point(12, 390);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new Size(90, 23);
            this.btnSelectAll.TabIndex = 5;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new EventHandler(this.btnSelectAll_Click);
            // 
            // btnDeselectAll
            // 
            this.btnDeselectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDeselectAll.Location = new Point(108, 390);
            this.btnDeselectAll.Name = "btnDeselectAll";
            this.btnDeselectAll.Size = new Size(90, 23);
            this.btnDeselectAll.TabIndex = 6;
            this.btnDeselectAll.Text = "Deselect All";
            this.btnDeselectAll.UseVisualStyleBackColor = true;
            this.btnDeselectAll.Click += new EventHandler(this.btnDeselectAll_Click);
            // 
            // lblExecTime
            // 
            this.lblExecTime.Location = new Point(564, 79);
            this.lblExecTime.Name = "lblExecTime";
            this.lblExecTime.Size = new Size(161, 13);
            this.lblExecTime.TabIndex = 65;
            this.lblExecTime.Text = "Exec Time:";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClear.Location = new Point(204, 390);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(90, 23);
            this.btnClear.TabIndex = 7;
            this.btnClear.Text = "Clear All";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // label2
            // 
            this.label2.Location = new Point(422, 79);
            this.label2.Name = "label2";
            this.label2.Size = new Size(68, 13);
            this.label2.TabIndex = 69;
            this.label2.Text = "Repeat:";
            // 
            // txtRepeat
            // 
            this.txtRepeat.Location = new Point(496, 76);
            this.txtRepeat.Name = "txtRepeat";
            this.txtRepeat.Size = new Size(42, 20);
            this.txtRepeat.TabIndex = 3;
            this.txtRepeat.Text = "1";
            this.txtRepeat.TextAlign = HorizontalAlignment.Right;
            this.txtRepeat.WordWrap = false;
            // 
            // cbSortPropertiesByID
            // 
            this.cbSortPropertiesByID.AutoSize = true;
            this.cbSortPropertiesByID.Location = new Point(659, 43);
            this.cbSortPropertiesByID.Name = "cbSortPropertiesByID";
            this.cbSortPropertiesByID.Size = new Size(123, 17);
            this.cbSortPropertiesByID.TabIndex = 72;
            this.cbSortPropertiesByID.Text = "Sort Properties by ID";
            this.cbSortPropertiesByID.UseVisualStyleBackColor = true;
            this.cbSortPropertiesByID.Visible = false;
            this.cbSortPropertiesByID.Click += new EventHandler(this.cbSortPropertiesByID_Click);
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "VIRT.Config.Axis.DeviceID";
            this.zenriLixGenericControl1.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new Point(241, 38);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 80;
            this.zenriLixGenericControl1.Size = new Size(150, 22);
            this.zenriLixGenericControl1.TabIndex = 71;
            this.zenriLixGenericControl1.UnitWidth = 10;
            this.zenriLixGenericControl1.ValueWidth = 60;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.zenriLixLabel1.BackColor = Color.FromArgb(0, 102, 153);
            this.zenriLixLabel1.DefaultText = "MC Funktion";
            this.zenriLixLabel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = -1;
            this.zenriLixLabel1.Location = new Point(12, 12);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new Size(770, 16);
            this.zenriLixLabel1.TabIndex = 44;
            // 
            // lblObjNo
            // 
            this.lblObjNo.Location = new Point(17, 44);
            this.lblObjNo.Name = "lblObjNo";
            this.lblObjNo.Size = new Size(68, 13);
            this.lblObjNo.TabIndex = 73;
            this.lblObjNo.Text = "MC ObjNo:";
            // 
            // mcObjNo
            // 
            this.mcObjNo.Location = new Point(96, 43);
            this.mcObjNo.Name = "mcObjNo";
            this.mcObjNo.Size = new Size(68, 13);
            this.mcObjNo.TabIndex = 74;
            this.mcObjNo.Text = "???";
            // 
            // AxisSetupGenericMC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.mcObjNo);
            this.Controls.Add(this.lblObjNo);
            this.Controls.Add(this.cbSortPropertiesByID);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.txtRepeat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lblExecTime);
            this.Controls.Add(this.btnDeselectAll);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnInvoke);
            this.Controls.Add(this.grpParameter);
            this.Controls.Add(this.cbMCFunctions);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbXCOM);
            this.Controls.Add(this.btnReadValues);
            this.Controls.Add(this.btnWriteValues);
            this.Controls.Add(this.zenriLixLabel1);
            this.Name = "AxisSetupGenericMC";
            this.Size = new Size(790, 428);
            this.grpParameter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One row of the parameter panel: a selection check box, a name, a value editor, a unit,
        /// and buttons for the four single-value RPC modes. The row keeps no data of its own beyond
        /// what its controls show.
        /// </summary>
        private class ParameterControl : UserControl
        {
            public IJetDataItemInfo ItemInfo { get; }
            public int ParameterID { get; }
            private readonly CheckBox checkBox;
            private readonly Control valueControl;
            private readonly Button btnRead, btnReadBusy, btnWrite, btnWriteBusy;
            private readonly Func<IJetDataItemInfo, RpcMode, double> readFct;
            private readonly Action<IJetDataItemInfo, RpcMode, double> writeFct;
            private readonly ToolTip toolTip = new ToolTip();

            private ParameterControl(IJetDataItemInfo itemInfo)
            {
                ItemInfo = itemInfo;
                // Characters 6 and 7 of the ID give the parameter number. For example, "MC019702"
                // gives 2, which Invoke uses to find rows.
                ParameterID = int.Parse(itemInfo.ID.Substring(6, 2));

                this.Size = new Size(756, 24);

                // check box
                int xOffset = 0;
                // Rows start selected, so the bulk buttons include every parameter until it is
                // unticked.
                checkBox = new CheckBox
                {
                    Checked = true,
                    Size = new Size(20, 20),
                    Location = new Point(xOffset, 0)
                };
                // Each element is placed 10 pixels after the previous one. That gives X = 0, 30,
                // 200, 410, 490, 520, 550 and 596 for the eight elements.
                xOffset += checkBox.Width + 10;
                toolTip.SetToolTip(checkBox, "Selection for 'Read Values' / 'Write Values'");

                // Name
                Label lblName = new Label
                {
                    Text = itemInfo.Name.Replace("!", string.Empty).Trim(),
                    Size = new Size(160, 20),
                    Location = new Point(xOffset, 0)
                };
                xOffset += lblName.Width + 10;

                // value 
                valueControl = GetValueControl(itemInfo);
                valueControl.Size = new Size(200, 20);
                valueControl.Location = new Point(xOffset, 0);
                xOffset += valueControl.Width + 10;

                // unit
                Label lblUnit = new Label
                {
                    Text = itemInfo.Unit,
                    Size = new Size(70, 20),
                    Location = new Point(xOffset, 0)
                };
                xOffset += lblUnit.Width + 10;

                // read value
                btnRead = new Button
                {
                    Text = "R",
                    Size = new Size(20, 20),
                    Location = new Point(xOffset, 0)
                };
                btnRead.Click += (sender, args) => ReadValue(RpcMode.ReadValue);
                xOffset += btnRead.Width + 10;
                toolTip.SetToolTip(btnRead, "RpcMode = READ_VALUE");

                // write value
                btnWrite = new Button
                {
                    Text = "W",
                    Enabled = !itemInfo.IsReadOnly,
                    Size = new Size(20, 20),
                    Location = new Point(xOffset, 0)
                };
                btnWrite.Click += (sender, args) => WriteValue(RpcMode.WriteValue);
                xOffset += btnWrite.Width + 10;
                toolTip.SetToolTip(btnWrite, "RpcMode = WRITE_VALUE");

                // read busy value
                btnReadBusy = new Button
                {
                    Text = "R-B",
                    Size = new Size(36, 20),
                    Location = new Point(xOffset, 0)
                };
                btnReadBusy.Click += (sender, args) => ReadValue(RpcMode.ReadValueBusy);
                xOffset += btnReadBusy.Width + 10;
                toolTip.SetToolTip(btnReadBusy, "RpcMode = READ_VALUE_BUSY");

                // write busy value
                btnWriteBusy = new Button
                {
                    Text = "W-B",
                    Enabled = !itemInfo.IsReadOnly,
                    Size = new Size(36, 20),
                    Location = new Point(xOffset, 0)
                };
                btnWriteBusy.Click += (sender, args) => WriteValue(RpcMode.WriteValueBusy);
                toolTip.SetToolTip(btnWriteBusy, "RpcMode = WRITE_VALUE_BUSY");

                this.SuspendLayout();
                this.Controls.Add(checkBox);
                this.Controls.Add(lblName);
                this.Controls.Add(valueControl);
                this.Controls.Add(lblUnit);
                this.Controls.Add(btnRead);
                this.Controls.Add(btnWrite);
                this.Controls.Add(btnReadBusy);
                this.Controls.Add(btnWriteBusy);
                this.ResumeLayout();
            }

            public ParameterControl(
                IJetDataItemInfo itemInfo,
                ComboBox depControl,
                CheckBox cbSortPropertiesByID,
                Func<IJetDataItemInfo, RpcMode, double> readFct,
                Action<IJetDataItemInfo, RpcMode, double> writeFct)
                : this(itemInfo)
            {
                this.readFct = readFct;
                this.writeFct = writeFct;

                // dependency considerations
                if ((depControl != null) && (itemInfo.ID.Equals("MC019702")))
                {
                    // For MC019702, the enum options come from DevicePropertyInfo, keyed by the
                    // Value of the option selected in the MC019701 combo box. They are ordered by
                    // ID or by display text, following the sort check box. The cast to ComboBox
                    // requires that this item has enum value info.
                    Action updateEnumItems = () =>
                    {
                        var enumOption = (IJetEnumOption)depControl.SelectedItem;
                        Func<IJetEnumOption, string> orderFct = (cbSortPropertiesByID.Checked) ? (Func<IJetEnumOption, string>)(e => e.ID) : e => e.ToString();
                        var enumOptions = DevicePropertyInfo.GetEnumOptions(enumOption.Value).OrderBy(orderFct).ToArray();
                        var cb = (ComboBox)valueControl;
                        cb.Items.Clear();
                        cb.Items.AddRange(enumOptions);
                        if (cb.Items.Count > 0)
                        {
                            // The first option is selected after each refill, so changing MC019701
                            // resets this row's value.
                            cb.SelectedIndex = 0;
                        }
                    };

                    depControl.SelectedValueChanged += (sender, args) => updateEnumItems();
                    // Runs once right away, so the list is filled before the first change event.
                    updateEnumItems();
                }
            }

            /// <summary>
            /// Null when the row edits its value in a text box.
            /// </summary>
            internal ComboBox ValueControlComboBox => valueControl as ComboBox;

            private void ReadValue(RpcMode rpcMode)
            {
                try
                {
                    // The read goes through the page's ReadValue, and any failure is shown in a
                    // message box.
                    this.Value = readFct(ItemInfo, rpcMode);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            private void WriteValue(RpcMode rpcMode)
            {
                try
                {
                    // Sends the current Value, so text is parsed at the moment of writing.
                    writeFct(ItemInfo, rpcMode, Value);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            public bool Selected
            {
                get { return checkBox.Checked; }
                set { checkBox.Checked = value; }
            }

            public double Value
            {
                get
                {
                    if (valueControl is ComboBox)
                    {
                        var enumOption = ((ComboBox)valueControl).SelectedItem as IJetEnumOption;
                        // An empty selection reads as 0.
                        return (enumOption == null) ? 0 : enumOption.Value;
                    }

                    TextBox textBox = (TextBox)valueControl;

                    double d = 0.0;
                    // Only "float" and "double" are parsed as decimals. Every other type goes
                    // through integer parsing, so the result is always a whole number.
                    if ("float".Equals(ItemInfo.Type) || "double".Equals(ItemInfo.Type))
                    {
                        NumberUtilities.TryParseDouble(textBox.Text, out d);
                    }
                    else
                    {
                        int i;
                        NumberUtilities.TryParseInt(textBox.Text, out i);
                        d = i;
                    }

                    return d;
                }
                set
                {
                    if (valueControl is ComboBox)
                    {
                        // The number is truncated to pick the enum option, so 3.9 selects the
                        // option for 3.
                        IJetEnumOption enumItem = ItemInfo.ValueInfo.EnumItem.GetOption((int)value);
                        ((ComboBox)valueControl).SelectedItem = enumItem;
                    }
                    else
                    {
                        ((TextBox)valueControl).Text = NumberUtilities.DoubleToString(value, "0.0000");
                    }
                }
            }

            public void Clear()
            {
                if (valueControl is ComboBox)
                {
                    ((ComboBox)valueControl).SelectedValue = string.Empty;
                }
                else
                {
                    ((TextBox)valueControl).Text = string.Empty;
                }
            }

            public void SetEnabled(bool enabled)
            {
                btnRead.Enabled = enabled;
                btnReadBusy.Enabled = enabled;

                // Read buttons follow the connection alone. Write buttons also need a writable
                // item, so a connected read-only row can read but not write.
                enabled &= !ItemInfo.IsReadOnly;
  
                btnWrite.Enabled = enabled;
                btnWriteBusy.Enabled = enabled;
            }

            private static Control GetValueControl(IJetDataItemInfo itemInfo)
            {
                IValueInfo valueInfo = itemInfo.ValueInfo;
                Control valueControl;

                // Items with enum info get a drop-down list. All others get a right-aligned text
                // box that starts with the default value.
                if (valueInfo.EnumItem != null)
                {
                    var comboBox = new ComboBox
                    {
                        DropDownStyle = ComboBoxStyle.DropDownList
                    };
                    comboBox.Items.AddRange(valueInfo.EnumItem.Options.ToArray());
                    int defValue = 0;
                    // The default option is preselected only when DefaultValue parses as an int.
                    if (int.TryParse(valueInfo.DefaultValue, out defValue))
                    {
                        var enumOption = valueInfo.EnumItem.GetOption(defValue);
                        comboBox.SelectedItem = enumOption;
                    }

                    valueControl = comboBox;
                }
                else
                {
                    valueControl = new TextBox
                    {
                        TextAlign = HorizontalAlignment.Right,
                        Text = valueInfo.DefaultValue,
                    };
                }

                // Read-only items show their value but cannot be edited.
                valueControl.Enabled = !itemInfo.IsReadOnly;

                return valueControl;
            }
        }

        /// <summary>
        /// Accepts namespaces below "Solnolia.Motion.", such as "Solnolia.Motion.Setup.Model". It
        /// rejects "Solnolia.Motion" itself, null, and other roots such as "System".
        /// </summary>
        private static bool IsMotionType(string ns)
        {
            return !string.IsNullOrEmpty(ns) && ns.StartsWith("Solnolia.Motion.");
        }
    }
}
