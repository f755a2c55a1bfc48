/*
 * Reads one CANopen object entry of an axis from a controller reached by IP and shows it as text.
 * The user picks the controller type, IP, axis ID, object and sub index and data type, and each
 * button click gets an adapter through Connect, uses it and disconnects it in a finally block. The
 * connection settings live in static fields, so they carry over between instances of this page in
 * the same process: Connect stores them and the constructor restores them. The nested Controller
 * type supplies the connection parameters that Jet32Adapter.Get receives.
 */
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.View.WinForms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Net;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    /// <summary>
    /// Setup of a drive axis.
    /// </summary>
    public partial class AxisSetupCANopenRPC : SetupPage
    {
        /// <summary>
        /// Passed as the first argument of each ReadValue call in btnRead_Click.
        /// </summary>
        const int CLS_IS_AXIS = 1;

        /// <summary>
        /// Set once, when the type is first used; the default IP comes from the registry value,
        /// with a literal fallback when it is absent.
        /// </summary>
        static IPAddress _ipAddress = IPAddress.Parse(Solnolia.Common.RegistryHelper.GetTypedValue<string>("Motion\\Eval", "RpcControllerIP", "192.168.10.150"));
        static ControllerType _ctrlType = ControllerType.Get(27);
        static int _axisId = 1;

        public AxisSetupCANopenRPC() : base()
        {
            InitializeComponent();
            // The DataSource bindings replace the item lists set in the designer, and ValueMember
            // "ID" lets RestoreSettings select an entry by its ID.
            cbController.DataSource = new List<ControllerType>(ControllerType.Items);
            cbController.DisplayMember = "DisplayName";
            cbController.ValueMember = "ID";
            cbController.SelectedIndex = 0;
            cbDataType.DataSource = new List<CANopenDataType>(CANopenDataType.Items);
            cbDataType.DisplayMember = "Name";
            cbDataType.ValueMember = "ID";
            cbDataType.SelectedIndex = 0;
            // Must run after the bindings above, because SelectedValue can only match an entry
            // once DataSource and ValueMember are set.
            RestoreSettings();
            btnRead.Enabled = false;
            
        }

        /// <summary>
        /// The fields are assigned in order, so if the axis ID text is not an integer, the IP and
        /// controller type are already updated when int.Parse throws.
        /// </summary>
        void StoreSettings()
        {
            _ipAddress = IPAddress.Parse(tbIP.Text);
            _ctrlType = (ControllerType)cbController.SelectedItem;
            _axisId = int.Parse(tbAxisID.Text);
        }
        void RestoreSettings()
        {
            tbIP.Text = _ipAddress.ToString();
            // With ValueMember "ID", this selects the entry whose ID equals the stored type's ID.
            cbController.SelectedValue = _ctrlType.ID;
            tbAxisID.Text = _axisId.ToString();
        }

        /// <summary>
        /// Only int accepts a lowercase "0x" prefix, so "0x1A" gives 26, as does "26". Float and
        /// double use the invariant culture, so "1.5" parses under any Windows locale. Any other T
        /// throws.
        /// </summary>
        static T ParseValue<T>(string s)
        {
            object value = null;
            if (typeof(T) == typeof(int))
                value = s.StartsWith("0x") ? int.Parse(s.Substring(2), NumberStyles.HexNumber) : int.Parse(s);
            else if (typeof(T) == typeof(float))
                value = float.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
            else if (typeof(T) == typeof(double))
                value = double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
            else
                throw new ApplicationException("Unexpected type: " + typeof(T).Name);
            return (T)Convert.ChangeType(value, typeof(T));
        }

        /// <summary>
        /// Example: "10" with the vendor box checked gives 10 + 0x2000 = 8202, and "0x10" gives
        /// 0x2010.
        /// </summary>
        int ObjectIdx
        {
            get
            {
                var idx = ParseValue<int>(tbObjIdx.Text);
                if (cbVendor.Checked)
                    idx += 0x2000;
                return idx;
            }
        }

        IJet32Adapter Connect()
        {
            var ct = (int)cbController.SelectedValue;
            var ip = IPAddress.Parse(tbIP.Text);
            // Settings are saved before connecting, so they persist even when the connection then
            // fails.
            StoreSettings();
            var adap = Jet32Adapter.Get(new Controller(ct, ip));
            adap.Connect();
            // The state check turns an unsuccessful connect into an exception that names the IP.
            if (adap.ConnectionState != JetConnectionState.Connected)
                throw new ApplicationException(string.Format("Connecting to IP {0} failed.", ip));
            return adap;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            // Stays null if Connect throws, so the finally block disconnects only an adapter that
            // was obtained.
            IJet32Adapter adap = null;
            try
            {
                adap = Connect();
                var mcx = new McxProxyRpcTest(adap);
                var axisId = ParseValue<int>(tbAxisID.Text);
                var objIdx = ObjectIdx; 
                var subIdx = ParseValue<int>(tbSubIdx.Text);
                var dataType = cbDataType.SelectedItem as CANopenDataType;
                // IDs 2–7 are read as int, 8 as float and 17 as double. Of the listed items, Int32
                // (4) and UInt32 (7) are read as int and Real32 (8) as float.
                switch (dataType.ID)
                {
                    case 2: case 3: case 4: case 5: case 6: case 7:
                        {
                            var x = mcx.ReadValue<int>(CLS_IS_AXIS, axisId, objIdx, subIdx);
                            tbValue.Text = x.ToString();
                        }
                        break;
                    case 8:
                        {
                            var x = mcx.ReadValue<float>(CLS_IS_AXIS, axisId, objIdx, subIdx);
                            // Formatted with the invariant culture, so the shown text parses back
                            // through ParseValue.
                            tbValue.Text = x.ToString(CultureInfo.InvariantCulture);
                        }
                        break;
                    case 17:
                        {
                            var x = mcx.ReadValue<double>(CLS_IS_AXIS, axisId, objIdx, subIdx);
                            tbValue.Text = x.ToString(CultureInfo.InvariantCulture);
                        }
                        break;
                    default:
                        throw new ApplicationException("Unerwarteter Datentyp: " + dataType);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including unparsable input, resets the shown value to "0" before
                // the message box.
                tbValue.Text = "0";
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (adap != null)
                    adap.Disconnect();
            }
        }

        /// <summary>
        /// Gets and releases an adapter through Connect, which also stores the current settings;
        /// errors are shown in a message box.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            IJet32Adapter adap = null;
            try
            {
                adap = Connect();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (adap != null)
                    adap.Disconnect();
            }
        }

        class CANopenDataType
        {
            public static readonly IEnumerable<CANopenDataType> Items = new List<CANopenDataType>
                {
                    new CANopenDataType("Int32", 4),
                    new CANopenDataType("UInt32", 7),
                    new CANopenDataType("Real32", 8)
                }.AsReadOnly();

            public CANopenDataType(string name, int id)
            {
                Name = name;
                ID = id;
                // Example: IDs 4 and 7 map to int, 8 to float, and 9 or 10 to string; IDs above 10
                // leave BaseType null.
                if (id < 8)
                    BaseType = typeof(int);
                else if (id == 8)
                    BaseType = typeof(float);
                else if (id == 9 || id == 10)
                    BaseType = typeof(string);
            }

            public string Name { get; private set; }
            public int ID { get; private set; }
            public Type BaseType { get; private set; }
        }

        /// <summary>
        /// Describes a controller, built from a controller type ID and an IP, for Jet32Adapter.Get.
        /// </summary>
        class Controller : IController
        {
            public Controller(int ctrlID, IPAddress ip)
            {
                ControllerType = ControllerType.Get(ctrlID);
                Name = ControllerType.DisplayName;
                ModuleType = ControllerType.Name;
                ModuleFamily = ControllerType.Name;
                BusNodeID = 0;
                ConnectionParam = new JetConnectionParam.Ethernet(ctrlID, ip, 0, 2000, true, false, false);
            }

            // IJetModule
            public string Name { get; private set; }
            public string ModuleType { get; private set; }
            public string ModuleFamily { get; private set; }
            /// <summary>
            /// Has no setter, so it keeps its default of 0.
            /// </summary>
            public int Uid { get; }

            // IBusNode
            public int BusNodeID { get; private set; }
            public JetConnectionParam ConnectionParam { get; private set; }
            public ControllerType ControllerType { get; private set; }
        }
    }
}
