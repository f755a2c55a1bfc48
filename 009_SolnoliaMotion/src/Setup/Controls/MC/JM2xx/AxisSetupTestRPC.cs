/*
 * A WinForms setup page for testing remote calls against a motion-control axis object on a
 * controller reached over Ethernet. Each of the four button handlers opens its own connection
 * through Connect and wraps it in an McxProxyRpcTest. It then makes one read, write or
 * slope-configuration call for object mcObjID of class CLS_IS_AXIS, shows any failure in a message
 * box, and disconnects in its finally block. The IP address and controller type live in static
 * fields, so they carry over between instances of the page: the constructor restores them and
 * every Connect stores them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.View.WinForms;

using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    public class AxisSetupTestRPC : SetupPage
    {
        /// <summary>
        /// Passed as the class argument of every call, together with mcObjID as the object
        /// argument.
        /// </summary>
        const int CLS_IS_AXIS = 1;
        const int mcObjID = 1;
        /// <summary>
        /// Function number used by both slope handlers, whether the data is invoked, written or
        /// read back.
        /// </summary>
        const int MC_CONFIG_SLOPE = 40;

        /// <summary>
        /// Static and shared by all instances; it starts from the registry value or the fallback
        /// string. If the registry text isn't a valid address, Parse throws when the type is first
        /// used.
        /// </summary>
        static private IPAddress _ipAddress = IPAddress.Parse(Solnolia.Common.RegistryHelper.GetTypedValue<string>("Motion\\Eval", "RpcControllerIP", "192.168.10.33"));
        static private ControllerType _ctrlType = ControllerType.Get(28);

        private IContainer components;
        private ZenriLixLabel zenriLixLabel2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button btnWriteInt;
        private TextBox tbFunction;
        private TextBox tbParameter;
        private TextBox tbValue;
        private TextBox tbIP;
        private Label label4;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private Label label5;
        private ComboBox cbDataType;
        private Button btnRead;
        private Label label6;
        private ComboBox cbController;
        private Button btnConfigSlope;
        private CheckBox cbInvokeFct;
        private GroupBox groupBox1;
        private CheckBox cbXCOM;
        private Button btnReadSlopeConfig;

        public AxisSetupTestRPC()
        {
            InitializeComponent();

            // Binding a DataSource replaces the placeholder items the designer adds to this combo.
            // With ValueMember set to "ID", SelectedValue yields the controller ID that Connect
            // casts to int and RestoreSettings assigns.
            cbController.DataSource = new List<ControllerType>(ControllerType.Items);
            cbController.DisplayMember = "DisplayName";
            cbController.ValueMember = "ID";

            cbController.SelectedIndex = 0;
            cbDataType.SelectedIndex = 0;
            cbXCOM.Checked = false;

            // Must run after InitializeComponent, because it overwrites the designer's default IP
            // text with the stored address.
            RestoreSettings();
        }

        /// <summary>
        /// Parse throws FormatException on bad text; Connect only reaches this after parsing the
        /// same text itself.
        /// </summary>
        void StoreSettings()
        {
            _ipAddress = IPAddress.Parse(tbIP.Text);
            _ctrlType = (ControllerType)cbController.SelectedItem;
        }

        void RestoreSettings()
        {
            tbIP.Text = _ipAddress.ToString();
            cbController.SelectedValue = _ctrlType.ID;
        }

        IJet32Adapter Connect()
        {
            // SelectedValue holds the bound ID because of the ValueMember set in the constructor.
            int ctrlID = (int)cbController.SelectedValue;
            IPAddress ip = IPAddress.Parse(tbIP.Text);
            // Runs only after both values above were read without an exception, so invalid input
            // leaves the shared settings unchanged. Valid input is kept even if the connection
            // attempt below fails.
            StoreSettings();

            // The XCOM checkbox state goes into the connection parameters, so toggling it takes
            // effect on the next button press.
            IJet32Adapter jet = Jet32Adapter.Get(new JetConnectionParam.Ethernet(ctrlID, ip, 0, 2000, true, cbXCOM.Checked, false));
            jet.Connect();
            // Any state other than Opened becomes an ApplicationException, which the handlers'
            // generic catch shows as a message.
            if (jet.ConnectionState != JetConnectionState.Opened)
            {
                throw new ApplicationException(string.Format("Connecting to IP {0} failed.", ip));
            }
            return jet;
        }

        /// <summary>
        /// Reads one value and shows it in tbValue. On any error the box is set to "0"; for
        /// Jet32Exception the message also includes the error code and description.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            IJet32Adapter jet = null;
            try
            {
                jet = Connect();
                McxProxyRpcTest mc = new McxProxyRpcTest(jet);
                int mcFunction = int.Parse(tbFunction.Text);
                int mcParameter = int.Parse(tbParameter.Text);

                string dataType = cbDataType.SelectedItem as string;
                // SelectedItem is null when nothing is selected, or when the user typed into the
                // combo instead of picking an item; either way the read is done as int.
                if (string.IsNullOrEmpty(dataType)) dataType = "int";

                switch (dataType)
                {
                    case "int":
                        int intValue = mc.ReadValue<int>(mcObjID, CLS_IS_AXIS, mcFunction, mcParameter);
                        tbValue.Text = intValue.ToString();
                        break;
                    case "float":
                        float floatValue = mc.ReadValue<float>(mcObjID, CLS_IS_AXIS, mcFunction, mcParameter);
                        // Invariant formatting keeps a dot as the decimal separator, so the text
                        // can be written back unchanged through the invariant parse in
                        // btnWriteInt_Click.
                        tbValue.Text = floatValue.ToString(CultureInfo.InvariantCulture);
                        break;
                    case "double":
                        double doubleValue = mc.ReadValue<double>(mcObjID, CLS_IS_AXIS, mcFunction, mcParameter);
                        tbValue.Text = doubleValue.ToString(CultureInfo.InvariantCulture);
                        break;
                    default:
                        throw new ApplicationException("Unerwarteter Datentyp: " + dataType);
                }
            }
            catch (Jet32Exception jex)
            {
                tbValue.Text = "0";
                MessageBox.Show(jex.MessageAndErrorCode + " - " + jex.Description);
            }
            catch (Exception ex)
            {
                tbValue.Text = "0";
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (jet != null) jet.Disconnect();
            }
        }

        /// <summary>
        /// Writes tbValue to the controller using the type chosen in cbDataType. Errors only show a
        /// message; tbValue is left as typed.
        /// </summary>
        private void btnWriteInt_Click(object sender, EventArgs e)
        {
            IJet32Adapter jet = null;
            try
            {
                jet = Connect();
                McxProxyRpcTest mc = new McxProxyRpcTest(jet);
                int mcFunction  = int.Parse(tbFunction.Text);
                int mcParameter = int.Parse(tbParameter.Text);

                string dataType = cbDataType.SelectedItem as string;
                if (string.IsNullOrEmpty(dataType)) dataType = "int";

                switch (dataType)
                {
                    case "int":
                        // Unlike the float and double cases, this parse uses the current culture
                        // and integer-only number styles, so input such as "1.0" throws.
                        int intValue = int.Parse(tbValue.Text);
                        mc.WriteValue(mcObjID, CLS_IS_AXIS, mcFunction, mcParameter, intValue);
                        break;
                    case "float":
                        // NumberStyles.Float accepts a sign, a decimal point and an exponent (e.g.
                        // "1.5e3"), but not thousands separators.
                        float floatValue = float.Parse(tbValue.Text, NumberStyles.Float, CultureInfo.InvariantCulture);
                        mc.WriteValue(mcObjID, CLS_IS_AXIS, mcFunction, mcParameter, floatValue);
                        break;
                    case "double":
                        double doubleValue = double.Parse(tbValue.Text, NumberStyles.Float, CultureInfo.InvariantCulture);
                        mc.WriteValue(mcObjID, CLS_IS_AXIS, mcFunction, mcParameter, doubleValue);
                        break;
                    default:
                        throw new ApplicationException("Unerwarteter Datentyp: " + dataType);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (jet != null) jet.Disconnect();
            }
        }

        #region TestConfigSlope

        /// <summary>
        /// Pack = 4 aligns the doubles on 4 bytes, so the marshalled layout is SlopeType 0,
        /// SpeedDim 4, Speed 8, AccDim 16, Accel 20, Decel 28, for 36 bytes in total. Reordering
        /// fields or changing types changes what the controller receives.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        struct MCSlopeConfigData
        {
            public int SlopeType;  // Vorgabe mit 1=trapezförmige Rampe, 2=S-förmige Rampe
            public int SpeedDim;   // Dimensionierung des Parameters Speed (Vmax)
            public double Speed;   // Speed Maximalgeschwindigkeit bei Trapezprofil (z.B Achsen: "mm/s", Encoder: "incr/s")
            public int AccDim;     // Dimensionierung der Parameter Accel und Decel
            public double Accel;   // Accel Beschleunigung (bzw. Steigung für Rampe) (z.B Achsen: "mm/s2", Encoder: "incr/s2")
            public double Decel;   // Decel Verzögerung (für Rampe) (z.B Achsen: "mm/s2", Encoder: "incr/s2")
        }

        /// <summary>
        /// Builds an S-ramp configuration from the single number in tbValue and sends it with
        /// function MC_CONFIG_SLOPE.
        /// </summary>
        private void btnConfigSlope_Click(object sender, EventArgs e)
        {
            IJet32Adapter jet = null;
            try
            {
                jet = Connect();
                McxProxyRpcTest mc = new McxProxyRpcTest(jet);

                int slopeType = 2; // s-ramp
                // An empty or non-numeric value box throws here, before anything is sent.
                double value = double.Parse(tbValue.Text, NumberStyles.Float, CultureInfo.InvariantCulture);
                bool doInvoke = cbInvokeFct.Checked;

                const int MC_DIMENSION_MAXIMUM = int.MaxValue;

                // All three motion values come from one input: for 110 this gives Speed 110/11 =
                // 10, Accel 110 and Decel 165.
                MCSlopeConfigData configData = new MCSlopeConfigData()
                {
                    SlopeType = slopeType,          // Vorgabe mit 1=trapezförmige Rampe, 2=S-förmige Rampe
                    SpeedDim = MC_DIMENSION_MAXIMUM, // Dimensionierung des Parameters Speed (Vmax)
                    Speed = value / 11,             // Speed Maximalgeschwindigkeit bei Trapezprofil (z.B Achsen: "mm/s", Encoder: "incr/s")
                    AccDim = MC_DIMENSION_MAXIMUM,  // Dimensionierung der Parameter Accel und Decel
                    Accel = value,                 // Accel Beschleunigung (bzw. Steigung für Rampe) (z.B Achsen: "mm/s2", Encoder: "incr/s2")
                    Decel = value * 1.5,           // Decel Verzögerung (für Rampe) (z.B Achsen: "mm/s2", Encoder: "incr/s2")
                };

                // The checkbox picks between Invoke and WriteValues; both receive the same
                // function number and struct.
                if (doInvoke)
                {
                    mc.Invoke(mcObjID, CLS_IS_AXIS, MC_CONFIG_SLOPE, configData);
                }
                else
                {
                    mc.WriteValues(mcObjID, CLS_IS_AXIS, MC_CONFIG_SLOPE, configData);
                }
            }
            catch (Jet32Exception jex)
            {
                // Shows the full exception text including the stack trace, unlike the shorter
                // message in btnRead_Click.
                MessageBox.Show(jex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (jet != null) jet.Disconnect();
            }
        }

        /// <summary>
        /// Sends a fixed sample struct and logs the returned configuration to trace output only; no
        /// control on the page changes.
        /// </summary>
        private void btnReadSlopeConfig_Click(object sender, EventArgs e)
        {
            IJet32Adapter jet = null;
            try
            {
                jet = Connect();
                McxProxyRpcTest mc = new McxProxyRpcTest(jet);

                // Fixed recognizable values (111, 222, 333, dims 2) make it easy to see in the
                // trace whether the returned struct differs from what was sent.
                MCSlopeConfigData sendData = new MCSlopeConfigData()
                {
                    SlopeType = 2,           // Vorgabe mit 1=trapezförmige Rampe, 2=S-förmige Rampe
                    SpeedDim = 2,            // Dimensionierung des Parameters Speed (Vmax)
                    Speed = 111,             // Speed Maximalgeschwindigkeit bei Trapezprofil (z.B Achsen: "mm/s", Encoder: "incr/s")
                    AccDim = 2,              // Dimensionierung der Parameter Accel und Decel
                    Accel = 222,             // Accel Beschleunigung (bzw. Steigung für Rampe) (z.B Achsen: "mm/s2", Encoder: "incr/s2")
                    Decel = 333,             // Decel Verzögerung (für Rampe) (z.B Achsen: "mm/s2", Encoder: "incr/s2")
                };

                MCSlopeConfigData recData = mc.ReadConfigSlope(mcObjID, CLS_IS_AXIS, MC_CONFIG_SLOPE, sendData);

                // Goes to the registered trace listeners, for example a debugger output window,
                // rather than to the page.
                System.Diagnostics.Trace.WriteLine($"MC-ConfigSlope: SlopeType={recData.SlopeType}, SpeedDim={recData.SpeedDim}, Speed={recData.Speed}, AccDim={recData.AccDim}, Accel={recData.Accel}, Decel={recData.Decel}");
            }
            catch (Jet32Exception jex)
            {
                MessageBox.Show(jex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (jet != null) jet.Disconnect();
            }
        }

        #endregion


        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here; child controls in Controls are
            // disposed by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that connects the four button Click handlers. The controller combo items
        /// and the IP text set here are replaced afterwards by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.btnWriteInt = new Button();
            this.tbFunction = new TextBox();
            this.tbParameter = new TextBox();
            this.tbValue = new TextBox();
            this.tbIP = new TextBox();
            this.label4 = new Label();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.label5 = new Label();
            this.cbDataType = new ComboBox();
            this.btnRead = new Button();
            this.label6 = new Label();
            this.cbController = new ComboBox();
            this.btnConfigSlope = new Button();
            this.cbInvokeFct = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.btnReadSlopeConfig = new Button();
            this.cbXCOM = new CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "Test RPC";
            this.zenriLixLabel2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = -1;
            this.zenriLixLabel2.Location = new Point(12, 12);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new Size(183, 16);
            this.zenriLixLabel2.TabIndex = 30;
            this.zenriLixLabel2.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 146);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "MC Funktion:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(9, 183);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "MC Parameter:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(9, 217);
            this.label3.Name = "label3";
            this.label3.Size = new Size(33, 13);
            this.label3.TabIndex = 33;
            this.label3.Text = "Wert:";
            // 
            // btnWriteInt
            // 
            this.btnWriteInt.Location = new Point(123, 284);
            this.btnWriteInt.Name = "btnWriteInt";
            this.btnWriteInt.Size = new Size(72, 23);
            this.btnWriteInt.TabIndex = 9;
            this.btnWriteInt.Text = "Write";
            this.btnWriteInt.UseVisualStyleBackColor = true;
            this.btnWriteInt.Click += new EventHandler(this.btnWriteInt_Click);
            // 
            // tbFunction
            // 
            this.tbFunction.Location = new Point(95, 143);
            this.tbFunction.Name = "tbFunction";
            this.tbFunction.Size = new Size(100, 20);
            this.tbFunction.TabIndex = 4;
            this.tbFunction.Text = "10";
            // 
            // tbParameter
            // 
            this.tbParameter.Location = new Point(95, 178);
            this.tbParameter.Name = "tbParameter";
            this.tbParameter.Size = new Size(100, 20);
            this.tbParameter.TabIndex = 5;
            this.tbParameter.Text = "1";
            // 
            // tbValue
            // 
            this.tbValue.Location = new Point(95, 214);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new Size(100, 20);
            this.tbValue.TabIndex = 6;
            // 
            // tbIP
            // 
            this.tbIP.Location = new Point(95, 73);
            this.tbIP.Name = "tbIP";
            this.tbIP.Size = new Size(100, 20);
            this.tbIP.TabIndex = 2;
            this.tbIP.Text = "192.168.10.150";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(9, 76);
            this.label4.Name = "label4";
            this.label4.Size = new Size(61, 13);
            this.label4.TabIndex = 42;
            this.label4.Text = "IP Address:";
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "MC Register";
            this.zenriLixLabel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = -1;
            this.zenriLixLabel1.Location = new Point(239, 12);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new Size(350, 16);
            this.zenriLixLabel1.TabIndex = 44;
            this.zenriLixLabel1.TabStop = false;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "MC011001";
            this.zenriLixGenericControl1.Location = new Point(239, 44);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 200;
            this.zenriLixGenericControl1.Size = new Size(350, 22);
            this.zenriLixGenericControl1.TabIndex = 10;
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "MC014001";
            this.zenriLixGenericControl2.Location = new Point(239, 76);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 200;
            this.zenriLixGenericControl2.Size = new Size(350, 22);
            this.zenriLixGenericControl2.TabIndex = 11;
            this.zenriLixGenericControl2.UnitWidth = 50;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "MC019208";
            this.zenriLixGenericControl3.Location = new Point(239, 107);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 200;
            this.zenriLixGenericControl3.Size = new Size(350, 22);
            this.zenriLixGenericControl3.TabIndex = 12;
            this.zenriLixGenericControl3.UnitWidth = 50;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(9, 248);
            this.label5.Name = "label5";
            this.label5.Size = new Size(60, 13);
            this.label5.TabIndex = 49;
            this.label5.Text = "Daten-Typ:";
            // 
            // cbDataType
            // 
            this.cbDataType.FormattingEnabled = true;
            this.cbDataType.Items.AddRange(new object[] {
            "int",
            "float",
            "double"});
            this.cbDataType.Location = new Point(95, 245);
            this.cbDataType.Name = "cbDataType";
            this.cbDataType.Size = new Size(100, 21);
            this.cbDataType.TabIndex = 7;
            // 
            // btnRead
            // 
            this.btnRead.Location = new Point(12, 284);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new Size(72, 23);
            this.btnRead.TabIndex = 8;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(9, 44);
            this.label6.Name = "label6";
            this.label6.Size = new Size(54, 13);
            this.label6.TabIndex = 51;
            this.label6.Text = "Controller:";
            // 
            // cbController
            // 
            this.cbController.FormattingEnabled = true;
            this.cbController.Items.AddRange(new object[] {
            "int",
            "float",
            "double"});
            this.cbController.Location = new Point(95, 41);
            this.cbController.Name = "cbController";
            this.cbController.Size = new Size(100, 21);
            this.cbController.TabIndex = 1;
            // 
            // btnConfigSlope
            // 
            this.btnConfigSlope.Location = new Point(6, 50);
            this.btnConfigSlope.Name = "btnConfigSlope";
            this.btnConfigSlope.Size = new Size(93, 23);
            this.btnConfigSlope.TabIndex = 14;
            this.btnConfigSlope.Text = "Config Slope";
            this.btnConfigSlope.UseVisualStyleBackColor = true;
            this.btnConfigSlope.Click += new EventHandler(this.btnConfigSlope_Click);
            // 
            // cbInvokeFct
            // 
            this.cbInvokeFct.AutoSize = true;
            this.cbInvokeFct.Location = new Point(6, 27);
            this.cbInvokeFct.Name = "cbInvokeFct";
            this.cbInvokeFct.Size = new Size(103, 17);
            this.cbInvokeFct.TabIndex = 13;
            this.cbInvokeFct.Text = "Invoke Function";
            this.cbInvokeFct.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnReadSlopeConfig);
            this.groupBox1.Controls.Add(this.cbInvokeFct);
            this.groupBox1.Controls.Add(this.btnConfigSlope);
            this.groupBox1.Location = new Point(239, 233);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(236, 84);
            this.groupBox1.TabIndex = 55;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Config Slope";
            // 
            // btnReadSlopeConfig
            // 
            this.btnReadSlopeConfig.Location = new Point(125, 50);
            this.btnReadSlopeConfig.Name = "btnReadSlopeConfig";
            this.btnReadSlopeConfig.Size = new Size(93, 23);
            this.btnReadSlopeConfig.TabIndex = 15;
            this.btnReadSlopeConfig.Text = "Read Slope Config";
            this.btnReadSlopeConfig.UseVisualStyleBackColor = true;
            this.btnReadSlopeConfig.Click += new EventHandler(this.btnReadSlopeConfig_Click);
            // 
            // cbXCOM
            // 
            this.cbXCOM.AutoSize = true;
            this.cbXCOM.Location = new Point(12, 107);
            this.cbXCOM.Name = "cbXCOM";
            this.cbXCOM.Size = new Size(57, 17);
            this.cbXCOM.TabIndex = 3;
            this.cbXCOM.Text = "XCOM";
            this.cbXCOM.UseVisualStyleBackColor = true;
            // 
            // AxisSetupTestRPC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cbXCOM);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbController);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.cbDataType);
            this.Controls.Add(this.btnWriteInt);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.tbIP);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbParameter);
            this.Controls.Add(this.tbFunction);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.zenriLixLabel2);
            this.Name = "AxisSetupTestRPC";
            this.Size = new Size(608, 330);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
