/*
 * Provides an interactive test page that connects to a controller over Ethernet and reads, writes
 * or invokes the parameters of a motion-control function on one axis object by RPC. The
 * constructor loads the controller type, IP and last chosen function from the registry and fills
 * the function combo, and selecting a function rebuilds the panel with one ParameterControl row
 * per parameter item of that function. Rows call back into ReadValue and WriteValue for
 * single-parameter access, while the bulk buttons pack the selected rows through CreateRpcData.
 * Every RPC runs through one of the Execute overloads, which repeat it per the Repeat box and time
 * it through Start and Stop. The connection lives in _jet32, and UpdateButtonStates enables
 * controls from its state, so Connect must succeed before any RPC button is usable.
 */
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Drawing;
   using System.Globalization;
   using System.Linq;
   using System.Net;
   using System.Threading;
   using System.Windows.Forms;
   using Solnolia.Common;
   using Solnolia.Common.DataTypes;
   using Solnolia.Common.Hardware;
   using Solnolia.Common.Jet32;
   using Solnolia.Common.Jet32.Rpc;
   using Solnolia.Motion.Data;
   using Solnolia.Motion.McxProxy;
   using Solnolia.Motion.Setup.View.WinForms;
   using static Solnolia.Common.NumberUtilities;
   using JetConnectionParam = Solnolia.Common.Jet32.JetConnectionParam;

   [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "StringLiteralTypo")]
   [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "LocalizableElement")]
   [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "EmptyGeneralCatchClause")]
   public class AxisSetupTestRPC2 : SetupPage
   {
      /// <summary>
      /// Passed as the first argument of the single-value ReadValue&lt;T&gt; and
      /// WriteValue&lt;T&gt; proxy calls; the bulk and Invoke paths do not pass it.
      /// </summary>
      private const int CLS_IS_AXIS = 1;

      /// <summary>
      /// Static, so the last address survives across instances of this page within the process; the
      /// constructor overwrites it from the registry and StoreSettings updates it whenever the IP
      /// text parses.
      /// </summary>
      private static System.Net.IPAddress _ipAddress = System.Net.IPAddress.Parse("192.168.10.33");
      /// <summary>
      /// Static default controller type; the constructor replaces it with the registry value, using
      /// this type's ID as the registry default.
      /// </summary>
      private static Solnolia.Common.Hardware.ControllerType _ctrlType = Solnolia.Common.Hardware.ControllerType.Get(28);
      /// <summary>
      /// Tick count captured by Start; Stop subtracts it from the current ticks, so any later Start
      /// overwrites the measurement base.
      /// </summary>
      private long _startTime;
      /// <summary>
      /// Active connection, null while disconnected; IsConnected and IsOffline both test it, and
      /// each RPC helper wraps it in a new proxy.
      /// </summary>
      private Solnolia.Common.Jet32.IJet32Adapter _jet32;
      /// <summary>
      /// Axis object number sent with every RPC; only StoreSettings reads it back from txtObjNo, so
      /// a changed number takes effect at the next Connect or controller change.
      /// </summary>
      private int _mcObjId = 1;

      public AxisSetupTestRPC2()
      {
         // If the stored text cannot be parsed, TryParse sets intCtrlType to 0 and that ID is then
         // passed to Get.
         int intCtrlType = _ctrlType.ID;
         Int32.TryParse(RegistryHelper.GetTypedValue<string>(
                           "Motion\\Eval",
                           "RpcControllerType",
                           intCtrlType.ToString(CultureInfo.InvariantCulture)),
                        out intCtrlType);
         _ctrlType = Solnolia.Common.Hardware.ControllerType.Get(intCtrlType);
         System.Net.IPAddress.TryParse(RegistryHelper.GetTypedValue<string>(
                                          "Motion\\Eval",
                                          "RpcControllerIP",
                                          _ipAddress.ToString()),
                                       out _ipAddress);
         // A stored function ID is kept only if it is eight characters long and known to
         // MCDataItemInfo; otherwise the fallback ID is used.
         var mcFctId = RegistryHelper.GetTypedValue<string>(
            "Motion\\Eval",
            "RpcMCFunction",
            "MC019200");
         if (String.IsNullOrEmpty(mcFctId) || (mcFctId.Length != 8) || !MCDataItemInfo.Exists(mcFctId))
         {
            mcFctId = "MC019200";
         }
         // InitializeComponent must run first because every step below uses the designer-created
         // controls.
         this.InitializeComponent();
         // Binding a data source replaces the items added by InitializeComponent; binding by ID
         // lets RestoreSettings select the stored type through SelectedValue.
         this.cbController.DataSource = new List<Solnolia.Common.Hardware.ControllerType>(Solnolia.Common.Hardware.ControllerType.Items);
         this.cbController.DisplayMember = nameof(Solnolia.Common.Hardware.ControllerType.DisplayName);
         this.cbController.ValueMember = nameof(Solnolia.Common.Hardware.ControllerType.ID);
         this.cbController.SelectedIndex = 0;
         // The handler is attached only after the initial selection, so the binding and index 0 do
         // not store settings; the change RestoreSettings makes later does.
         this.cbController.SelectedIndexChanged += (sender, args) => { this.StoreSettings(); };
         this.txtObjNo.Text = Convert.ToString(_mcObjId);
         this.cbXCOM.Checked = false;

         // Only IDs starting with MC01 and ending in 00 are listed as functions; items sharing
         // their first six characters with another suffix become the parameter rows.
         var items = MCDataItemInfo.Items.Where(i => i.ID.StartsWith("MC01") && i.ID.EndsWith("00")).ToArray();
         this.cbMCFunctions.Items.AddRange(items.OfType<object>().ToArray());
         // Setting SelectedItem raises SelectedIndexChanged, which builds the parameter rows;
         // Single throws if the chosen ID is not among the listed items.
         this.cbMCFunctions.SelectedItem = items.Single(i => i.ID.Equals(mcFctId));

         // RestoreSettings pushes the static values back into the controls and, through the
         // controller selection change, also persists them.
         this.RestoreSettings();
         this.UpdateButtonStates();
      }

      /// <summary>
      /// Copies the UI values into the fields and persists controller type and IP. An unparsable IP
      /// text leaves _ipAddress unchanged, while an unparsable object number makes TryParse set
      /// _mcObjId to 0; the function ID is persisted separately by the SelectedFunction getter.
      /// </summary>
      private void StoreSettings()
      {
         if (System.Net.IPAddress.TryParse(this.tbIP.Text, out var ipAddress))
         {
            _ipAddress = ipAddress;
         }
         // SelectedItem is a ControllerType because of the data binding set up in the constructor.
         _ctrlType = (Solnolia.Common.Hardware.ControllerType)this.cbController.SelectedItem;
         Int32.TryParse(this.txtObjNo.Text, out _mcObjId);

         RegistryHelper.SetValue(
            "Motion\\Eval",
            "RpcControllerType",
            _ctrlType.ID.ToString(CultureInfo.InvariantCulture));
         RegistryHelper.SetValue(
            "Motion\\Eval",
            "RpcControllerIP",
            _ipAddress.ToString());
      }

      /// <summary>
      /// Order matters: tbIP is set before SelectedValue because changing the controller selection
      /// runs StoreSettings, which reads tbIP and txtObjNo.
      /// </summary>
      private void RestoreSettings()
      {
         this.tbIP.Text = _ipAddress.ToString();
         this.cbController.SelectedValue = _ctrlType.ID;
         this.txtObjNo.Text = Convert.ToString(_mcObjId);
      }

      /// <summary>
      /// Returns the function number of the selected combo entry, or -1 with no selection. Every
      /// read also stores the selected ID in the registry, so the function last used by IsCANopen
      /// or IsAnyDrive is restored by the next constructor.
      /// </summary>
      private int SelectedFunction
      {
         get
         {
            var fctNo = -1;
            if (this.cbMCFunctions.SelectedItem is IJetDataItemInfo uid)
            {
               fctNo = MCDataItemInfo.MCParamUID.Parse(uid.ID).FctNo;
               RegistryHelper.SetValue(
                  "Motion\\Eval",
                  "RpcMCFunction",
                  uid.ID);
            }
            return fctNo;
         }
      }

      private void Start()
      {
         _startTime = System.DateTime.Now.Ticks;
      }

      /// <summary>
      /// Ticks are 100 ns units, so dividing by 10000 gives whole milliseconds; for example
      /// 25,000,000 ticks show as 2500 ms.
      /// </summary>
      private void Stop()
      {
         var time = System.DateTime.Now.Ticks - _startTime;
         this.lblExecTime.Text = $"Exec Time: {time / 10000} ms";
      }

      /// <summary>
      /// Reads controller type and IP directly from the controls, so malformed IP text throws
      /// FormatException before anything is stored. Settings are persisted only after that parse
      /// succeeds. The XCOM checkbox state goes into the Ethernet parameters, and an adapter that
      /// is not Online after Connect becomes an ApplicationException for the caller to show.
      /// </summary>
      private Solnolia.Common.Jet32.IJet32Adapter Connect()
      {
         try
         {
            // The unboxing cast works because ValueMember is the integer ID of the bound
            // ControllerType.
            int ctrlType = (int)this.cbController.SelectedValue;
            var ipAddr = System.Net.IPAddress.Parse(this.tbIP.Text);
            this.StoreSettings();
            var jet = Jet32Adapter.Get(
               new JetConnectionParam.Ethernet(
                  ctrlType,
                  ipAddr,
                  0,
                  2000,
                  true,
                  this.cbXCOM.Checked,
                  false));
            jet.Connect();
            if (jet.ConnectionState != JetConnectionState.Online)
            {
               throw new ApplicationException($"Connecting to IP {ipAddr} failed.");
            }
            return jet;
         }
         catch (Exception)
         {
            throw;
         }
      }

      /// <summary>
      /// IsConnected and IsOffline are not complements: if the adapter reports a state other than
      /// Online or Offline, both are false, which disables the connection inputs and the RPC
      /// buttons while Disconnect stays enabled.
      /// </summary>
      private bool IsConnected()
      {
         return (_jet32 != null) && (_jet32.ConnectionState == JetConnectionState.Online);
      }

      private bool IsOffline()
      {
         return (_jet32 == null) || (_jet32.ConnectionState == JetConnectionState.Offline);
      }

      /// <summary>
      /// Connection inputs are editable only while offline, and RPC buttons only while online.
      /// </summary>
      private void UpdateButtonStates()
      {
         var isConnected = this.IsConnected();
         var isOffline = this.IsOffline();

         this.cbController.Enabled = isOffline;
         this.tbIP.Enabled = isOffline;
         this.cbXCOM.Enabled = isOffline;
         this.btnConnect.Enabled = isOffline;
         this.btnDisconnect.Enabled = !isOffline;
         this.btnInvoke.Enabled = isConnected;
         this.btnReadValues.Enabled = isConnected;
         this.btnWriteValues.Enabled = isConnected;

         // Rows receive the connected flag too; SetEnabled keeps their write buttons off for
         // read-only items.
         foreach (var ctrl in this.pnlParameter.Controls.OfType<ParameterControl>())
         {
            ctrl.SetEnabled(isConnected);
         }
      }

      private void OnConnectionStateChanged(object sender, EventArgs e)
      {
         this.UpdateButtonStates();
      }

      /// <summary>
      /// Tries to connect once, waits one second and tries once more; only the second failure is
      /// reported. The state handler is subscribed on the returned adapter, so later state changes
      /// refresh the buttons.
      /// </summary>
      private void OnButtonConnectClicked(object sender, EventArgs e)
      {
         try
         {
            _jet32 = this.Connect();
            _jet32.ConnectionStateChanged += OnConnectionStateChanged;
            this.UpdateButtonStates();
         }
         catch
         {
            Thread.Sleep(1000);

            try
            {
               _jet32 = this.Connect();
               _jet32.ConnectionStateChanged += OnConnectionStateChanged;
               this.UpdateButtonStates();
            }
            catch (Exception ex)
            {
               System.Windows.Forms.MessageBox.Show(ex.Message);
            }
         }
      }

      /// <summary>
      /// Unsubscribes before disconnecting so the disconnect no longer reaches this page's handler;
      /// Disconnect errors are ignored and the field is cleared in any case, returning the page to
      /// the offline state.
      /// </summary>
      private void OnButtonDisconnectClicked(object sender, EventArgs e)
      {
         if (_jet32 != null)
         {
            _jet32.ConnectionStateChanged -= OnConnectionStateChanged;
            try
            {
               _jet32.Disconnect();
            }
            catch
            {
               // ignore this
            }

            _jet32 = null;
         }

         this.UpdateButtonStates();
      }

      /// <summary>
      /// Each bulk handler turns an exception into a message box, so a failed RPC leaves the page
      /// usable.
      /// </summary>
      private void OnButtonReadValuesClicked(object sender, EventArgs e)
      {
         try
         {
            this.ReadValues();
         }
         catch (Exception ex)
         {
            System.Windows.Forms.MessageBox.Show(ex.Message);
         }
      }

      private void OnButtonWriteValuesClicked(object sender, EventArgs e)
      {
         try
         {
            this.WriteValues();
         }
         catch (Exception ex)
         {
            System.Windows.Forms.MessageBox.Show(ex.Message);
         }
      }

      private void OnButtonInvokeClicked(object sender, EventArgs e)
      {
         try
         {
            this.Invoke();
         }
         catch (Exception ex)
         {
            System.Windows.Forms.MessageBox.Show(ex.Message);
         }
      }

      /// <summary>
      /// Clears only the selected rows; unselected rows keep their values.
      /// </summary>
      private void OnButtonClearClicked(object sender, EventArgs e)
      {
         foreach (var checkable in this.pnlParameter.Controls.OfType<ParameterControl>().Where(p => p.Selected))
         {
            checkable.Clear();
         }
      }

      private void OnButtonSelectAllClicked(object sender, EventArgs e)
      {
         this.SelectAll(true);
      }

      private void OnButtonDeselectAllClicked(object sender, EventArgs e)
      {
         this.SelectAll(false);
      }

      /// <summary>
      /// Sets the checkbox of every row, which decides which rows the bulk read, write and default
      /// Invoke include.
      /// </summary>
      private void SelectAll(bool b)
      {
         foreach (var checkable in this.pnlParameter.Controls.OfType<ParameterControl>())
         {
            checkable.Selected = b;
         }
      }

      /// <summary>
      /// Rebuilds the parameter rows for the selected function from the items that share its first
      /// six characters, are eight characters long and do not end in 00.
      /// </summary>
      private void OnCheckboxMcFunctionsSelectedIndexChanged(object sender, EventArgs e)
      {
         var itemInfo = this.cbMCFunctions.SelectedItem as IJetDataItemInfo;
         var fctId = itemInfo == null ? "MCXXXX" : itemInfo.ID.Substring(0, 6);
         var items = MCDataItemInfo.Items.Where(i => i.ID.StartsWith(fctId) && !i.ID.EndsWith("00") && (i.ID.Length == 8)).ToList();
         // Ordinal sorting of these fixed-length IDs orders rows by their two-digit suffix, for
         // example 01 before 02 before 10.
         items.Sort((info1, info2) => String.Compare(info1.ID, info2.ID, StringComparison.Ordinal));

         // Layout is suspended while rows are added so the panel lays out once at ResumeLayout.
         this.pnlParameter.SuspendLayout();
         this.pnlParameter.Controls.Clear();

         // Rows are stacked manually 5 pixels apart; with the 24-pixel row height they sit at 5,
         // 34, 63 and so on.
         var top = 5;
         ComboBox depControl = null;
         foreach (var item in items)
         {
            // Each row starts enabled according to the current connection, since
            // UpdateButtonStates only reaches rows that already exist.
            var paramCtrl = new ParameterControl(item, this.ReadValue, this.WriteValue, depControl){Location = new Point(5, top)};
            this.pnlParameter.Controls.Add(paramCtrl);
            paramCtrl.SetEnabled(this.IsConnected());
            top += paramCtrl.Height + 5;

            // This row's combo becomes the dependency source for the rows created after it; the
            // sort places the dependent row after it, so the source already exists when that row
            // is built.
            if (item.ID.Equals("MC019701"))
            {
               depControl = paramCtrl.ValueControlComboBox;
            }
         }

         this.pnlParameter.ResumeLayout();
      }

      /// <summary>
      /// Reads one parameter for a row's R or R-B button. The item ID is split into function and
      /// parameter numbers, the item's type string picks int or double transfer, with an empty type
      /// counted as int, and the result is widened to double for the row.
      /// </summary>
      private double ReadValue(IJetDataItemInfo itemInfo, RpcMode mode)
      {
         var mcRpc = new McxProxyRpcTest(_jet32);
         double result;
         var uid = MCDataItemInfo.MCParamUID.Parse(itemInfo.ID);
         var mcFctId = uid.FctNo;
         var mcParId = uid.ParamNo;
         var type = itemInfo.Type;
         if (String.IsNullOrEmpty(type))
            type = "int";

         // Execute calls Start again, so the label shown by the final Stop covers the time since
         // Execute began; if the RPC throws, Execute shows it and returns default, so the row
         // receives 0.
         this.Start();
         switch (type)
         {
            case "int":
               result = this.Execute(() => mcRpc.ReadValue<int>(CLS_IS_AXIS, _mcObjId, mcFctId, mcParId));
               break;
            case "float":
            case "double":
               result = this.Execute(() => mcRpc.ReadValue<double>(CLS_IS_AXIS, _mcObjId, mcFctId, mcParId));
               break;
            default:
               // An unknown type string throws before Stop, so the time label keeps its previous
               // text.
               throw new ApplicationException("Unerwarteter Datentyp: " + type);
         }
         this.Stop();
         return result;
      }

      /// <summary>
      /// Writes one parameter for a row's W or W-B button; unlike the read, the non-generic Execute
      /// lets RPC exceptions reach the row, which shows them.
      /// </summary>
      private void WriteValue(IJetDataItemInfo itemInfo, RpcMode mode, double value)
      {
         var mcRpc = new McxProxyRpcTest(_jet32);
         var uid = MCDataItemInfo.MCParamUID.Parse(itemInfo.ID);
         var mcFctId = uid.FctNo;
         var mcParId = uid.ParamNo;
         var type = itemInfo.Type;
         if (String.IsNullOrEmpty(type))
            type = "int";

         this.Start();
         switch (type)
         {
            case "int":
               // The cast truncates toward zero, so a row value of 2.9 is written as 2.
               this.Execute(() => mcRpc.WriteValue<int>(CLS_IS_AXIS, _mcObjId, mcFctId, mcParId, (int)value));
               break;
            case "float":
            case "double":
               this.Execute(() => mcRpc.WriteValue<double>(CLS_IS_AXIS, _mcObjId, mcFctId, mcParId, value));
               break;
            default:
               throw new ApplicationException("Unerwarteter Datentyp: " + type);
         }
         this.Stop();
      }

      private void ReadValues()
      {
         var mcRpc = new McxProxyRpcTest(_jet32);
         var rpcData = this.CreateRpcData();
         this.Execute(() => mcRpc.ReadValues(rpcData));

         // Parameter im UI aktualisieren
         var checkedControls = this.pnlParameter.Controls.OfType<ParameterControl>().Where(p => p.Selected);
         foreach (var checkable in checkedControls)
         {
            IJetDataItemInfo itemInfo = checkable.ItemInfo;
            var result = rpcData[itemInfo];
            if (result != null)
            {
               checkable.Value = Convert.ToDouble(result);
            }
         }
      }

      /// <summary>
      /// The values are taken once when CreateRpcData runs, so every repetition in Execute writes
      /// the same data.
      /// </summary>
      private void WriteValues()
      {
         var mcRpc = new McxProxyRpcTest(_jet32);
         var rpcData = this.CreateRpcData();
         this.Execute(() => mcRpc.WriteValues(rpcData));
      }

      /// <summary>
      /// Picks a path by function number: 98 runs a typed CANopen access whose type comes from the
      /// data type in row 3, 97 runs a typed drive-parameter access whose type is looked up from
      /// rows 1 and 2, and any other function is invoked with the selected rows packed by
      /// CreateRpcData. The first two paths read their rows directly and ignore the row checkboxes.
      /// </summary>
      private void Invoke()
      {
         var mcRpc = new McxProxyRpcTest(_jet32);

         if (this.IsCANopen())
         {
            // Single throws unless exactly one row has the requested parameter number, so these
            // paths need the function's full row set in the panel.
            var getParamCtrl = new Func<int, ParameterControl>(paramId => this.pnlParameter.Controls.OfType<ParameterControl>().Single(p => p.ParameterID == paramId));
            var dataType = (CANopenDataType)(int)getParamCtrl(3).Value;
            // Types up to 16 bits go through UInt16, 24- and 32-bit integers through Int32, and
            // REAL32 and REAL64 through Single and Double.
            if (IsInt16(dataType))
               this.InvokeCANopenAccess<UInt16>();
            else if (IsInt32(dataType))
               this.InvokeCANopenAccess<Int32>();
            else if (dataType == CANopenDataType.REAL32)
               this.InvokeCANopenAccess<Single>();
            else if (dataType == CANopenDataType.REAL64)
               this.InvokeCANopenAccess<Double>();
         }
         else if (this.IsAnyDrive())
         {
            var getParamCtrl = new Func<int, ParameterControl>(paramId => this.pnlParameter.Controls.OfType<ParameterControl>().Single(p => p.ParameterID == paramId));
            var driveParamSet = (int)getParamCtrl(1).Value;
            var driveParamId = (int)getParamCtrl(2).Value;
            // Resolves the CLR type of the chosen drive property so the generic access uses a
            // matching width.
            var type = GetType(driveParamSet, driveParamId);
            if (type == typeof(byte))
               this.InvokeAnyDriveAccess<byte>();
            else if (type == typeof(sbyte))
               this.InvokeAnyDriveAccess<sbyte>();
            else if (type == typeof(ushort))
               this.InvokeAnyDriveAccess<ushort>();
            else if (type == typeof(short))
               this.InvokeAnyDriveAccess<short>();
            else if (type == typeof(uint))
               this.InvokeAnyDriveAccess<uint>();
            else if (type == typeof(int))
               this.InvokeAnyDriveAccess<int>();
            else if (type == typeof(float))
               this.InvokeAnyDriveAccess<float>();
            else if (type == typeof(double))
               this.InvokeAnyDriveAccess<double>();
         }
         else
         {
            var rpcData = this.CreateRpcData();
            this.Execute(() => mcRpc.Invoke(rpcData));
         }
      }

      /// <summary>
      /// Builds the bulk RPC object: the full sorted item list of the selected function goes to
      /// MCRpcFunction, then only the selected rows assign their values through the indexer. The
      /// filter repeats the one used to build the rows, so the list matches the panel.
      /// </summary>
      private McxProxyRpcTest.MCRpcFunction CreateRpcData()
      {
         // Funktionsparameter
         var itemInfo = this.cbMCFunctions.SelectedItem as IJetDataItemInfo;
         var fctId = itemInfo == null ? "MCXXXX" : itemInfo.ID.Substring(0, 6);
         var items = MCDataItemInfo.Items.Where(i => i.ID.StartsWith(fctId) && !i.ID.EndsWith("00") && (i.ID.Length == 8)).ToList();
         items.Sort((info1, info2) => String.Compare(info1.ID, info2.ID, StringComparison.Ordinal));

         // Neues Rpc Objekt mit den Werten von der UI füllen
         var rpcData = new McxProxyRpcTest.MCRpcFunction(_mcObjId, itemInfo, items);
         var checkedControls = this.pnlParameter.Controls.OfType<ParameterControl>().Where(p => p.Selected);
         foreach (var checkable in checkedControls)
         {
            IJetDataItemInfo jetDataItemInfo = checkable.ItemInfo;
            var val = checkable.Value;
            rpcData[jetDataItemInfo] = val;
         }

         return rpcData;
      }

      /// <summary>
      /// Reads object index, subindex, data type, access mode and value from rows 1 to 5, converts
      /// the value to T and sends a set/get pair through InvokeAndEvaluate. Both RPC objects are
      /// created inside the action, so each repetition uses fresh instances.
      /// </summary>
      private void InvokeCANopenAccess<T>()
      {
         var mcRpc = new McxProxyRpcTest(_jet32);

         var getParamCtrl = new Func<int, ParameterControl>(paramId => this.pnlParameter.Controls.OfType<ParameterControl>().Single(p => p.ParameterID == paramId));
         var objIdx = (int)getParamCtrl(1).Value;
         var subIdx = (int)getParamCtrl(2).Value;
         var dataType = (CANopenDataType)(int)getParamCtrl(3).Value;
         var accessMode = (int)getParamCtrl(4).Value;
         var value = getParamCtrl(5).Value;
         this.Execute(() =>
                      {
                         // Convert.ChangeType rounds a double to the nearest integer with ties to
                         // even, so 2.5 becomes 2 for UInt16, and throws OverflowException outside
                         // T's range, such as 70000 for UInt16.
                         var setData = new McxProxyRpcTest.MCRpcCANopen<T>(_mcObjId, objIdx, subIdx, dataType, accessMode, (T)Convert.ChangeType(value, typeof(T)));
                         var getData = new McxProxyRpcTest.MCRpcCANopen<T>(_mcObjId, objIdx, subIdx, dataType, accessMode, default(T));
                         mcRpc.InvokeAndEvaluate(setData, getData);
                         // Only for access modes 1 and 3 is the value from getData copied back
                         // into row 5; other modes leave the row unchanged.
                         if ((accessMode == 1) || (accessMode == 3))
                         {
                            var retVal = getData.Value;
                            getParamCtrl(5).Value = Convert.ToDouble(retVal);
                         }
                      });
      }

      /// <summary>
      /// Reading SelectedFunction here also persists the selected function ID.
      /// </summary>
      private bool IsCANopen()
      {
         return this.SelectedFunction == 98;
      }

      /// <summary>
      /// Every listed case returns a value, so any CANopenDataType not named here throws
      /// ArgumentOutOfRangeException; Invoke calls this before IsInt32, so such a type throws here
      /// first.
      /// </summary>
      private static bool IsInt16(CANopenDataType coDataType)
      {
         switch (coDataType)
         {
            case CANopenDataType.BOOLEAN:
            case CANopenDataType.INTEGER8:
            case CANopenDataType.INTEGER16:
            case CANopenDataType.UNSIGNED8:
            case CANopenDataType.UNSIGNED16:
               return true;

            case CANopenDataType.INTEGER32:
            case CANopenDataType.UNSIGNED32:
            case CANopenDataType.INTEGER24:
            case CANopenDataType.UNSIGNED24:
               return false;

            case CANopenDataType.INTEGER40:
            case CANopenDataType.INTEGER48:
            case CANopenDataType.INTEGER56:
            case CANopenDataType.INTEGER64:
            case CANopenDataType.UNSIGNED40:
            case CANopenDataType.UNSIGNED48:
            case CANopenDataType.UNSIGNED56:
            case CANopenDataType.UNSIGNED64:
               return false;

            case CANopenDataType.REAL32:
            case CANopenDataType.REAL64:
               return false;

            case CANopenDataType.VISIBLE_STRING:
            case CANopenDataType.OCTET_STRING:
            case CANopenDataType.UNICODE_STRING:
            case CANopenDataType.RESERVED_0E:
               return false;

            case CANopenDataType.TIME_OF_DAY:
            case CANopenDataType.TIME_DIFFERENCE:
            case CANopenDataType.DOMAIN:
            case CANopenDataType.RESERVED_17:
               return false;

            default:
               throw new ArgumentOutOfRangeException(nameof(coDataType));
         }
      }

      /// <summary>
      /// Uses the same case groups as IsInt16; only the 24- and 32-bit integer group returns true.
      /// </summary>
      private static bool IsInt32(CANopenDataType coDataType)
      {
         switch (coDataType)
         {
            case CANopenDataType.BOOLEAN:
            case CANopenDataType.INTEGER8:
            case CANopenDataType.INTEGER16:
            case CANopenDataType.UNSIGNED8:
            case CANopenDataType.UNSIGNED16:
               return false;

            case CANopenDataType.INTEGER32:
            case CANopenDataType.UNSIGNED32:
            case CANopenDataType.INTEGER24:
            case CANopenDataType.UNSIGNED24:
               return true;

            case CANopenDataType.INTEGER40:
            case CANopenDataType.INTEGER48:
            case CANopenDataType.INTEGER56:
            case CANopenDataType.INTEGER64:
            case CANopenDataType.UNSIGNED40:
            case CANopenDataType.UNSIGNED48:
            case CANopenDataType.UNSIGNED56:
            case CANopenDataType.UNSIGNED64:
               return false;

            case CANopenDataType.REAL32:
            case CANopenDataType.REAL64:
               return false;

            case CANopenDataType.VISIBLE_STRING:
            case CANopenDataType.OCTET_STRING:
            case CANopenDataType.UNICODE_STRING:
            case CANopenDataType.RESERVED_0E:
               return false;

            case CANopenDataType.TIME_OF_DAY:
            case CANopenDataType.TIME_DIFFERENCE:
            case CANopenDataType.DOMAIN:
            case CANopenDataType.RESERVED_17:
               return false;

            default:
               throw new ArgumentOutOfRangeException(nameof(coDataType));
         }
      }

      /// <summary>
      /// Follows the CANopen access pattern with four rows: property set, property ID, access mode
      /// and value. Rows 1 and 2 are read again here rather than passed from Invoke, and row 4
      /// receives the returned value for access modes 1 and 3.
      /// </summary>
      private void InvokeAnyDriveAccess<T>()
      {
         var mcRpc = new McxProxyRpcTest(_jet32);
         var getParamCtrl = new Func<int, ParameterControl>(paramId => this.pnlParameter.Controls.OfType<ParameterControl>().Single(p => p.ParameterID == paramId));
         var driveParamSet = (int)getParamCtrl(1).Value;
         var driveParamId = (int)getParamCtrl(2).Value;
         var accessMode = (int)getParamCtrl(3).Value;
         var value = getParamCtrl(4).Value;
         this.Execute(() =>
                      {
                         var setData = new McxProxyRpcTest.RpcAnyDriveData<T>(_mcObjId, driveParamSet, driveParamId, accessMode, (T)Convert.ChangeType(value, typeof(T)));
                         var getData = new McxProxyRpcTest.RpcAnyDriveData<T>(_mcObjId, driveParamSet, driveParamId, accessMode, default(T));
                         mcRpc.InvokeAndEvaluate(setData, getData);
                         if ((accessMode == 1) || (accessMode == 3))
                         {
                            var retVal = getData.Value;
                            getParamCtrl(4).Value = Convert.ToDouble(retVal);
                         }
                      });
      }

      private bool IsAnyDrive()
      {
         return this.SelectedFunction == 97;
      }

      /// <summary>
      /// Builds the DevicePropertyInfo key from the set padded to two digits and the ID padded to
      /// four, so set 3 and ID 125 give DM030125, then maps its type string to a CLR type. Several
      /// aliases share one type, and an unknown string throws ApplicationException.
      /// </summary>
      private static System.Type GetType(int propertySet, int propertyId)
      {
         var typeString = DevicePropertyInfo.GetItem($"DM{propertySet:00}{propertyId:0000}").Type;
         switch (typeString)
         {
            case "char":
               return typeof(char);
            case "int8":
               return typeof(sbyte);
            case "byte":
            case "uint8":
               return typeof(byte);
            case "word":
            case "ushort":
            case "uint16":
               return typeof(ushort);
            case "int16":
               return typeof(short);
            case "uint":
            case "uint32":
               return typeof(uint);
            case "int32":
            case "int":
               return typeof(int);
            case "float":
            case "float32":
               return typeof(float);
            case "double":
            case "float64":
               return typeof(double);
            default:
               throw new ApplicationException("Unexpected data type: " + typeString);
         }
      }

      /// <summary>
      /// Clamps the repeat count to 1..100000 and writes it back, so empty text or 0 becomes 1 and
      /// 250000 becomes 100000. The action runs that many times between Start and Stop; exceptions
      /// are not caught here, skip Stop and reach the caller.
      /// </summary>
      private void Execute(Action action)
      {
         Int32.TryParse(this.txtRepeat.Text, out var repeat);
         repeat = Math.Max(1, Math.Min(repeat, 100000));
         this.txtRepeat.Text = Convert.ToString(repeat);

         this.Start();
         for (var i = 0; i < repeat; i++)
         {
            action();
         }
         this.Stop();
      }

      /// <summary>
      /// Uses the same clamping, but shows any exception in full through ToString and returns the
      /// last successful result or default(T); the finally block updates the time label even after
      /// a failure.
      /// </summary>
      private T Execute<T>(Func<T> fct)
      {
         Int32.TryParse(this.txtRepeat.Text, out var repeat);
         repeat = Math.Max(1, Math.Min(repeat, 100000));
         this.txtRepeat.Text = Convert.ToString(repeat);

         T result = default;
         try
         {
            this.Start();
            for (var i = 0; i < repeat; i++)
            {
               result = fct();
            }
         }
         catch (Exception ex)
         {
            System.Windows.Forms.MessageBox.Show(ex.ToString());
         }
         finally
         {
            this.Stop();
         }

         return result;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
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
         this.btnWriteValues = new System.Windows.Forms.Button();
         this.tbIP = new System.Windows.Forms.TextBox();
         this.label4 = new System.Windows.Forms.Label();
         this.btnReadValues = new System.Windows.Forms.Button();
         this.label6 = new System.Windows.Forms.Label();
         this.cbController = new System.Windows.Forms.ComboBox();
         this.cbXCOM = new System.Windows.Forms.CheckBox();
         this.cbMCFunctions = new System.Windows.Forms.ComboBox();
         this.label7 = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         this.txtObjNo = new System.Windows.Forms.TextBox();
         this.grpParameter = new System.Windows.Forms.GroupBox();
         this.pnlParameter = new System.Windows.Forms.Panel();
         this.btnInvoke = new System.Windows.Forms.Button();
         this.btnSelectAll = new System.Windows.Forms.Button();
         this.btnDeselectAll = new System.Windows.Forms.Button();
         this.lblExecTime = new System.Windows.Forms.Label();
         this.btnClear = new System.Windows.Forms.Button();
         this.btnConnect = new System.Windows.Forms.Button();
         this.btnDisconnect = new System.Windows.Forms.Button();
         this.label2 = new System.Windows.Forms.Label();
         this.txtRepeat = new System.Windows.Forms.TextBox();
         this.zenriLixLabel1 = new ZenriLixLabel();
         this.grpParameter.SuspendLayout();
         this.SuspendLayout();
         // 
         // btnWriteValues
         // 
         this.btnWriteValues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnWriteValues.Location = new System.Drawing.Point(692, 390);
         this.btnWriteValues.Name = "btnWriteValues";
         this.btnWriteValues.Size = new System.Drawing.Size(90, 23);
         this.btnWriteValues.TabIndex = 15;
         this.btnWriteValues.Text = "Write Values";
         this.btnWriteValues.UseVisualStyleBackColor = true;
         this.btnWriteValues.Click += this.OnButtonWriteValuesClicked;
         // 
         // tbIP
         // 
         this.tbIP.Location = new System.Drawing.Point(306, 40);
         this.tbIP.Name = "tbIP";
         this.tbIP.Size = new System.Drawing.Size(104, 20);
         this.tbIP.TabIndex = 2;
         this.tbIP.Text = "192.168.10.33";
         this.tbIP.WordWrap = false;
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(222, 44);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(61, 13);
         this.label4.TabIndex = 42;
         this.label4.Text = "IP Address:";
         // 
         // btnReadValues
         // 
         this.btnReadValues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnReadValues.Location = new System.Drawing.Point(582, 390);
         this.btnReadValues.Name = "btnReadValues";
         this.btnReadValues.Size = new System.Drawing.Size(90, 23);
         this.btnReadValues.TabIndex = 14;
         this.btnReadValues.Text = "Read Values";
         this.btnReadValues.UseVisualStyleBackColor = true;
         this.btnReadValues.Click += this.OnButtonReadValuesClicked;
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.Location = new System.Drawing.Point(9, 44);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(54, 13);
         this.label6.TabIndex = 51;
         this.label6.Text = "Controller:";
         // 
         // cbController
         // 
         this.cbController.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbController.FormattingEnabled = true;
         this.cbController.Items.AddRange(new object[] {
            "int",
            "float",
            "double"});
         this.cbController.Location = new System.Drawing.Point(95, 41);
         this.cbController.Name = "cbController";
         this.cbController.Size = new System.Drawing.Size(100, 21);
         this.cbController.TabIndex = 1;
         // 
         // cbXCOM
         // 
         this.cbXCOM.AutoSize = true;
         this.cbXCOM.Location = new System.Drawing.Point(425, 43);
         this.cbXCOM.Name = "cbXCOM";
         this.cbXCOM.Size = new System.Drawing.Size(75, 17);
         this.cbXCOM.TabIndex = 3;
         this.cbXCOM.Text = "Try XCOM";
         this.cbXCOM.UseVisualStyleBackColor = true;
         // 
         // cbMCFunctions
         // 
         this.cbMCFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.cbMCFunctions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbMCFunctions.FormattingEnabled = true;
         this.cbMCFunctions.Items.AddRange(new object[] {
            "int",
            "float",
            "double"});
         this.cbMCFunctions.Location = new System.Drawing.Point(306, 74);
         this.cbMCFunctions.Name = "cbMCFunctions";
         this.cbMCFunctions.Size = new System.Drawing.Size(194, 21);
         this.cbMCFunctions.TabIndex = 5;
         this.cbMCFunctions.SelectedIndexChanged += this.OnCheckboxMcFunctionsSelectedIndexChanged;
         // 
         // label7
         // 
         this.label7.AutoSize = true;
         this.label7.Location = new System.Drawing.Point(222, 77);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(70, 13);
         this.label7.TabIndex = 57;
         this.label7.Text = "MC Funktion:";
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(9, 77);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(62, 13);
         this.label1.TabIndex = 59;
         this.label1.Text = "Axis ObjNo:";
         // 
         // txtObjNo
         // 
         this.txtObjNo.Location = new System.Drawing.Point(95, 74);
         this.txtObjNo.Name = "txtObjNo";
         this.txtObjNo.Size = new System.Drawing.Size(100, 20);
         this.txtObjNo.TabIndex = 4;
         this.txtObjNo.Text = "1";
         this.txtObjNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.txtObjNo.WordWrap = false;
         // 
         // grpParameter
         // 
         this.grpParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.grpParameter.Controls.Add(this.pnlParameter);
         this.grpParameter.Location = new System.Drawing.Point(12, 101);
         this.grpParameter.Name = "grpParameter";
         this.grpParameter.Size = new System.Drawing.Size(770, 279);
         this.grpParameter.TabIndex = 61;
         this.grpParameter.TabStop = false;
         this.grpParameter.Text = "Parameter";
         // 
         // pnlParameter
         // 
         this.pnlParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.pnlParameter.AutoScroll = true;
         this.pnlParameter.Location = new System.Drawing.Point(6, 19);
         this.pnlParameter.Name = "pnlParameter";
         this.pnlParameter.Size = new System.Drawing.Size(758, 254);
         this.pnlParameter.TabIndex = 9;
         // 
         // btnInvoke
         // 
         this.btnInvoke.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnInvoke.Location = new System.Drawing.Point(471, 390);
         this.btnInvoke.Name = "btnInvoke";
         this.btnInvoke.Size = new System.Drawing.Size(90, 23);
         this.btnInvoke.TabIndex = 13;
         this.btnInvoke.Text = "Invoke";
         this.btnInvoke.UseVisualStyleBackColor = true;
         this.btnInvoke.Click += this.OnButtonInvokeClicked;
         // 
         // btnSelectAll
         // 
         this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnSelectAll.Location = new System.Drawing.Point(12, 390);
         this.btnSelectAll.Name = "btnSelectAll";
         this.btnSelectAll.Size = new System.Drawing.Size(90, 23);
         this.btnSelectAll.TabIndex = 10;
         this.btnSelectAll.Text = "Select All";
         this.btnSelectAll.UseVisualStyleBackColor = true;
         this.btnSelectAll.Click += this.OnButtonSelectAllClicked;
         // 
         // btnDeselectAll
         // 
         this.btnDeselectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnDeselectAll.Location = new System.Drawing.Point(108, 390);
         this.btnDeselectAll.Name = "btnDeselectAll";
         this.btnDeselectAll.Size = new System.Drawing.Size(90, 23);
         this.btnDeselectAll.TabIndex = 11;
         this.btnDeselectAll.Text = "Deselect All";
         this.btnDeselectAll.UseVisualStyleBackColor = true;
         this.btnDeselectAll.Click += this.OnButtonDeselectAllClicked;
         // 
         // lblExecTime
         // 
         this.lblExecTime.Location = new System.Drawing.Point(511, 44);
         this.lblExecTime.Name = "lblExecTime";
         this.lblExecTime.Size = new System.Drawing.Size(161, 13);
         this.lblExecTime.TabIndex = 65;
         this.lblExecTime.Text = "Exec Time:";
         // 
         // btnClear
         // 
         this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnClear.Location = new System.Drawing.Point(204, 390);
         this.btnClear.Name = "btnClear";
         this.btnClear.Size = new System.Drawing.Size(90, 23);
         this.btnClear.TabIndex = 12;
         this.btnClear.Text = "Clear All";
         this.btnClear.UseVisualStyleBackColor = true;
         this.btnClear.Click += this.OnButtonClearClicked;
         // 
         // btnConnect
         // 
         this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnConnect.Location = new System.Drawing.Point(692, 38);
         this.btnConnect.Name = "btnConnect";
         this.btnConnect.Size = new System.Drawing.Size(90, 23);
         this.btnConnect.TabIndex = 7;
         this.btnConnect.Text = "Connect";
         this.btnConnect.UseVisualStyleBackColor = true;
         this.btnConnect.Click += this.OnButtonConnectClicked;
         // 
         // btnDisconnect
         // 
         this.btnDisconnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnDisconnect.Location = new System.Drawing.Point(692, 71);
         this.btnDisconnect.Name = "btnDisconnect";
         this.btnDisconnect.Size = new System.Drawing.Size(90, 23);
         this.btnDisconnect.TabIndex = 8;
         this.btnDisconnect.Text = "Disconnect";
         this.btnDisconnect.UseVisualStyleBackColor = true;
         this.btnDisconnect.Click += this.OnButtonDisconnectClicked;
         // 
         // label2
         // 
         this.label2.Location = new System.Drawing.Point(511, 77);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(68, 13);
         this.label2.TabIndex = 69;
         this.label2.Text = "Repeat:";
         // 
         // txtRepeat
         // 
         this.txtRepeat.Location = new System.Drawing.Point(582, 73);
         this.txtRepeat.Name = "txtRepeat";
         this.txtRepeat.Size = new System.Drawing.Size(42, 20);
         this.txtRepeat.TabIndex = 6;
         this.txtRepeat.Text = "1";
         this.txtRepeat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.txtRepeat.WordWrap = false;
         // 
         // zenriLixLabel1
         // 
         this.zenriLixLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
         this.zenriLixLabel1.DefaultText = "MC Funktion";
         this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
         this.zenriLixLabel1.LabelNo = -1;
         this.zenriLixLabel1.Location = new System.Drawing.Point(12, 12);
         this.zenriLixLabel1.Name = "zenriLixLabel1";
         this.zenriLixLabel1.Size = new System.Drawing.Size(770, 16);
         this.zenriLixLabel1.TabIndex = 44;
         this.zenriLixLabel1.TabStop = false;
         // 
         // AxisSetupTestRPC2
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.txtRepeat);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.btnDisconnect);
         this.Controls.Add(this.btnConnect);
         this.Controls.Add(this.btnClear);
         this.Controls.Add(this.lblExecTime);
         this.Controls.Add(this.btnDeselectAll);
         this.Controls.Add(this.btnSelectAll);
         this.Controls.Add(this.btnInvoke);
         this.Controls.Add(this.grpParameter);
         this.Controls.Add(this.txtObjNo);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.cbMCFunctions);
         this.Controls.Add(this.label7);
         this.Controls.Add(this.cbXCOM);
         this.Controls.Add(this.cbController);
         this.Controls.Add(this.label6);
         this.Controls.Add(this.btnReadValues);
         this.Controls.Add(this.btnWriteValues);
         this.Controls.Add(this.zenriLixLabel1);
         this.Controls.Add(this.tbIP);
         this.Controls.Add(this.label4);
         this.Name = "AxisSetupTestRPC2";
         this.Size = new System.Drawing.Size(790, 428);
         this.grpParameter.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      private IContainer components;

      private Button btnWriteValues;
      private TextBox tbIP;
      private Label label4;
      private ZenriLixLabel zenriLixLabel1;
      private Button btnReadValues;
      private Label label6;
      private ComboBox cbController;
      private CheckBox cbXCOM;
      private ComboBox cbMCFunctions;
      private Label label7;
      private Label label1;
      private TextBox txtObjNo;
      private GroupBox grpParameter;
      private Button btnInvoke;
      /// <summary>
      /// Holds only ParameterControl rows, rebuilt on each function change; the bulk, Invoke and
      /// enable paths all find rows by querying its Controls.
      /// </summary>
      private Panel pnlParameter;
      private Button btnSelectAll;
      private Button btnDeselectAll;
      private Label lblExecTime;
      private Button btnClear;
      private Button btnConnect;
      private Button btnDisconnect;
      private Label label2;
      /// <summary>
      /// Read and rewritten with the clamped count by both Execute overloads on every RPC.
      /// </summary>
      private TextBox txtRepeat;

      #endregion

      /// <summary>
      /// One row of the parameter panel for a single item: selection checkbox, name, value editor
      /// (a combo for enum items, otherwise a text box), unit, and four buttons that call the
      /// page's read and write callbacks in plain or busy mode. ParameterID comes from the last two
      /// characters of the eight-character ID, so an ID ending in 05 gives 5, which is how Invoke
      /// finds rows by number.
      /// </summary>
      private class ParameterControl : UserControl
      {
         private readonly Func<IJetDataItemInfo, RpcMode, double> _readFct;
         private readonly Action<IJetDataItemInfo, RpcMode, double> _writeFct;
         private readonly CheckBox _checkBox;
         private readonly Control _valueControl;
         private readonly Button _btnRead;
         private readonly Button _btnReadBusy;
         private readonly Button _btnWrite;
         private readonly Button _btnWriteBusy;

         /// <summary>
         /// Lays children out left to right with 10-pixel gaps: checkbox at 0, label at 30, editor
         /// at 200, unit at 430, R at 520, W at 550, R-B at 580 and W-B at 626, ending at 662
         /// within the 700-pixel row.
         /// </summary>
         private ParameterControl(IJetDataItemInfo itemInfo, Func<IJetDataItemInfo, RpcMode, double> readFct, Action<IJetDataItemInfo, RpcMode, double> writeFct)
         {
            this.ItemInfo = itemInfo;
            this.ParameterID = Int32.Parse(itemInfo.ID.Substring(6, 2));
            _readFct = readFct;
            _writeFct = writeFct;

            this.Size = new Size(700, 24);

            var left = 0;

            // Rows start selected, so a freshly built function has every parameter included in
            // bulk reads and writes.
            _checkBox = new CheckBox {Checked = true, Size = new Size(20, 20), Location = new Point(left, 0)};
            left += _checkBox.Width + 10;

            var labelText = itemInfo.Name.Replace("!", String.Empty).Trim();
            var label = new Label {Text = labelText, Size = new Size(160, 20), Location = new Point(left, 0)};
            left += label.Width + 10;

            _valueControl = GetValueControl(itemInfo);
            _valueControl.Size = new Size(220, 20);
            _valueControl.Location = new Point(left, 0);
            left += _valueControl.Width + 10;

            var unitLabel = new Label {Text = itemInfo.Unit, Size = new Size(80, 20), Location = new Point(left, 0)};
            left += unitLabel.Width + 10;

            _btnRead = new Button {Text = "R", Size = new Size(20, 20), Location = new Point(left, 0)};
            _btnRead.Click += (sender, args) => this.ReadValue(RpcMode.ReadValue);
            left += _btnRead.Width + 10;

            // Write buttons start enabled only for writable items, and SetEnabled keeps that rule
            // as the connection changes.
            _btnWrite = new Button {Text = "W", Enabled = !itemInfo.IsReadOnly, Size = new Size(20, 20), Location = new Point(left, 0)};
            _btnWrite.Click += (sender, args) => this.WriteValue(RpcMode.WriteValue);
            left += _btnWrite.Width + 10;

            _btnReadBusy = new Button {Text = "R-B", Size = new Size(36, 20), Location = new Point(left, 0)};
            _btnReadBusy.Click += (sender, args) => this.ReadValue(RpcMode.ReadValueBusy);
            left += _btnReadBusy.Width + 10;

            _btnWriteBusy = new Button {Text = "W-B", Enabled = !itemInfo.IsReadOnly, Size = new Size(36, 20), Location = new Point(left, 0)};
            _btnWriteBusy.Click += (sender, args) => this.WriteValue(RpcMode.WriteValueBusy);

            this.SuspendLayout();
            this.Controls.Add(_checkBox);
            this.Controls.Add(label);
            this.Controls.Add(_valueControl);
            this.Controls.Add(unitLabel);
            this.Controls.Add(_btnRead);
            this.Controls.Add(_btnWrite);
            this.Controls.Add(_btnReadBusy);
            this.Controls.Add(_btnWriteBusy);
            this.ResumeLayout();
         }

         /// <summary>
         /// For the row with this ID and a given source combo, the editor's options are refilled
         /// from DevicePropertyInfo.GetEnumOptions of the source's selected option value, once now
         /// and again on each source selection change. The casts require this row's editor to be a
         /// ComboBox and the source selection to be an IJetEnumOption.
         /// </summary>
         public ParameterControl(IJetDataItemInfo itemInfo, Func<IJetDataItemInfo, RpcMode, double> readFct, Action<IJetDataItemInfo, RpcMode, double> writeFct, ComboBox depControl)
            : this (itemInfo, readFct, writeFct)
         {
            if (depControl != null && itemInfo.ID.Equals("MC019702"))
            {
               Action updateEnumItems = () =>
               {
                  var depItem = (IJetEnumOption)depControl.SelectedItem;
                  var enumParam = (ComboBox)_valueControl;
                  enumParam.Items.Clear();
                  enumParam.Items.AddRange(DevicePropertyInfo.GetEnumOptions(depItem.Value).OfType<object>().ToArray());
                  // Selecting the first option after a refill prevents the Value getter from
                  // hitting a null selection and returning 0.
                  if (enumParam.Items.Count > 0)
                  {
                     enumParam.SelectedIndex = 0;
                  }
               };

               depControl.SelectedValueChanged += (sender, args) => updateEnumItems();
               updateEnumItems();
            }
         }

         /// <summary>
         /// Null when the editor is a TextBox; the page hands it to later rows as their dependency
         /// source.
         /// </summary>
         internal ComboBox ValueControlComboBox => _valueControl as ComboBox;

         /// <summary>
         /// Exceptions from the callback are shown here, so a failing row leaves the other rows and
         /// the page usable.
         /// </summary>
         private void ReadValue(RpcMode rpcMode)
         {
            try
            {
               this.Value = _readFct(this.ItemInfo, rpcMode);
            }
            catch (Exception e)
            {
               System.Windows.Forms.MessageBox.Show(e.Message);
            }
         }

         private void WriteValue(RpcMode rpcMode)
         {
            try
            {
               _writeFct(this.ItemInfo, rpcMode, this.Value);
            }
            catch (Exception e)
            {
               System.Windows.Forms.MessageBox.Show(e.Message);
            }
         }

         public IJetDataItemInfo ItemInfo { get; private set; }

         public int ParameterID { get; private set; }

         /// <summary>
         /// Backed directly by the checkbox, so SelectAll and a user click change the same state.
         /// </summary>
         public bool Selected
         {
            get => _checkBox.Checked;
            set => _checkBox.Checked = value;
         }

         public double Value
         {
            // A combo editor yields the selected option's numeric value, or 0 with no selection; a
            // text box is parsed as double only for float or double item types, otherwise with the
            // int helper and widened to double.
            get
            {
               // combobox
               if (_valueControl is ComboBox control)
               {
                  var uid = control.SelectedItem as IJetEnumOption;
                  return uid == null ? 0 : uid.Value;
               }

               // textbox
               var textBox = (TextBox)_valueControl;
               double value;
               if ("float".Equals(this.ItemInfo.Type) || "double".Equals(this.ItemInfo.Type))
               {
                  TryParseDouble(textBox.Text, out value);
               }
               else
               {
                  TryParseInt(textBox.Text, out var intValue);
                  value = intValue;
               }

               return value;
            }
            // A combo editor selects the option for the truncated integer, so 2.9 selects option
            // 2; a text box shows the value with four decimals through DoubleToString.
            set
            {
               if (_valueControl is ComboBox comboBox)
               {
                  var option = this.ItemInfo.ValueInfo.EnumItem.GetOption((int)value);
                  comboBox.SelectedItem = option;
               }
               else
               {
                  var textBox = (TextBox)_valueControl;
                  textBox.Text = DoubleToString(value, "0.0000");
               }
            }
         }

         /// <summary>
         /// Empties only the editor; selection and button states are left as they are.
         /// </summary>
         public void Clear()
         {
            if (_valueControl is ComboBox comboBox)
               comboBox.SelectedValue = String.Empty;
            else
            {
               var textBox = (TextBox)_valueControl;
               textBox.Text = String.Empty;
            }
         }

         /// <summary>
         /// Read buttons follow the connection flag alone, while write buttons also require a
         /// writable item.
         /// </summary>
         public void SetEnabled(bool enabled)
         {
            _btnRead.Enabled = enabled;
            _btnReadBusy.Enabled = enabled;
            var enabled2 = enabled && !this.ItemInfo.IsReadOnly;
            _btnWrite.Enabled = enabled2;
            _btnWriteBusy.Enabled = enabled2;
         }

         /// <summary>
         /// Creates a drop-down list when the item has an enum definition, preselecting the option
         /// that matches an integer default; otherwise a right-aligned text box prefilled with the
         /// default text. Read-only items get a disabled editor, which reads can still fill through
         /// Value.
         /// </summary>
         private static Control GetValueControl(IJetDataItemInfo itemInfo)
         {
            var valueInfo = itemInfo.ValueInfo;

            Control control;
            if (valueInfo.EnumItem != null)
            {
               var comboBox = new ComboBox {DropDownStyle = ComboBoxStyle.DropDownList};
               comboBox.Items.AddRange(valueInfo.EnumItem.Options.OfType<object>().ToArray());
               if (Int32.TryParse(valueInfo.DefaultValue, out var intValue))
               {
                  var defOption = valueInfo.EnumItem.GetOption(intValue);
                  comboBox.SelectedItem = defOption;
               }

               control = comboBox;
            }
            else
            {
               var textbox = new TextBox
                             {
                                TextAlign = HorizontalAlignment.Right,
                                Text = valueInfo.DefaultValue
                             };
               control = textbox;
            }

            control.Enabled = !itemInfo.IsReadOnly;
            return control;
         }
      }
   }
}
