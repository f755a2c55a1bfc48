/*
 * Exposes a ControllerData record to COM through IJSController, translating between the
 * interface's integer and enum values and the record's string and flag fields. Most properties
 * read and write _cData directly, so CData must be assigned before any of them is used. The
 * constructor only stores the hardware manager client and the project and configuration strings.
 * Those three are used only by the Type setter, which asks the client to change the controller.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using FenvoDor.Properties;
using JETSYMlib;

namespace FenvoDor
{
    [ComVisible(true)]
    public class MyJSController : IJSController
    {
        private ControllerData _cData;
        private readonly HardwareManagerClient _hwmClient;
        private readonly string _strPrj;
        private readonly string _strConfig;
        public MyJSController(HardwareManagerClient hwmClient, string strPrj, string strConfig)
        {
            _hwmClient = hwmClient;
            _strPrj = strPrj;
            _strConfig = strConfig;
        }

        /// <summary>
        /// GetIDispatchForObject returns an IDispatch pointer with its reference count raised, so
        /// the receiver holds one reference and must release it.
        /// </summary>
        public IntPtr GetControllerIDispatch()
        {
            return Marshal.GetIDispatchForObject(this);
        }

        public ControllerData CData { get => _cData; set => _cData = value; }

        public bool AutoFlash { get => _cData.Autoflash; set => _cData.Autoflash = value; }

        public bool AutoRun { get => _cData.Autorun; set => _cData.Autorun = value; }

        public bool OnlineVersionDetection { get => _cData.OnlineVersionDetection; set => _cData.OnlineVersionDetection = value; }

        /// <summary>
        /// Port 0 and the text "default" stand for each other: a stored "default" reads as 0, and
        /// setting 0 stores "default", while 8080 is stored as "8080". Any other non-numeric text
        /// makes Convert.ToInt32 throw FormatException.
        /// </summary>
        public int EthernetPortNumber
        {
            get
            {
                if (_cData.EthernetPortnumber != "default")
                    return Convert.ToInt32(_cData.EthernetPortnumber);
                return 0;
            }
            set
            {
                _cData.EthernetPortnumber = value != 0 ? value.ToString() : "default";
            }
        }

        /// <summary>
        /// Flags are checked in the order Ethernet, Jetway, PCPPLC, Serial, so the first one set
        /// wins, and a record with no flag set reads as Ethernet.
        /// </summary>
        public JsInterfaceTypes Interface
        {
            get
            {
                if (_cData.Ethernet)
                    return JsInterfaceTypes.jsInterfaceTypeEthernet;
                if (_cData.Jetway)
                    return JsInterfaceTypes.jsInterfaceTypeJetWay;
                if (_cData.PCPPLC)
                    return JsInterfaceTypes.jsInterfaceTypePCPPLC;
                if (!_cData.Serial)
                    return JsInterfaceTypes.jsInterfaceTypeEthernet;
                return JsInterfaceTypes.jsInterfaceTypeSerial;
            }
            // All four flags are cleared before one is set, so at most one stays true. A value
            // outside the four cases leaves all of them false, which the getter reports as
            // Ethernet.
            set
            {
                _cData.Serial = false;
                _cData.Ethernet = false;
                _cData.Jetway = false;
                _cData.PCPPLC = false;
                switch (value)
                {
                    case JsInterfaceTypes.jsInterfaceTypeEthernet:
                        _cData.Ethernet = true;
                        break;
                    case JsInterfaceTypes.jsInterfaceTypeJetWay:
                        _cData.Jetway = true;
                        break;
                    case JsInterfaceTypes.jsInterfaceTypePCPPLC:
                        _cData.PCPPLC = true;
                        break;
                    case JsInterfaceTypes.jsInterfaceTypeSerial:
                        _cData.Serial = true;
                        break;
                }
            }
        }

        public string IPAddress { get => _cData.EthernetIPAddress; set => _cData.EthernetIPAddress = value; }

        /// <summary>
        /// The address is stored as hex text: "0x3F8" reads as 1016, and setting 1016 stores
        /// "0x3F8". Only a lowercase "0x" prefix is stripped, so "0X3F8" makes int.Parse throw
        /// FormatException. A value of -1 is stored as "0xFFFFFFFF" and parses back to -1.
        /// </summary>
        public int JetWayPortAddress
        {
            get
            {
                string portNumber = _cData.JetwayPortnumber;
                if (portNumber.StartsWith("0x", StringComparison.Ordinal))
                    portNumber = portNumber.Substring(2);
                return int.Parse(portNumber, NumberStyles.HexNumber);
            }
            set
            {
                _cData.JetwayPortnumber = string.Format("0x{0:X}", value);
            }
        }

        public int SerialPortBaudrate { get => _cData.SerialBaudrate; set => _cData.SerialBaudrate = value; }

        public int SerialPortHighBaudrate { get => _cData.SerialBaudrateUD; set => _cData.SerialBaudrateUD = value; }

        public int SerialPortNumber { get => _cData.SerialCOMPort; set => _cData.SerialCOMPort = value; }

        public int SerialPortTimeout { get => _cData.SerialTimeout; set => _cData.SerialTimeout = value; }

        public JsControllerTypes Type
        {
            get
            {
                return (JsControllerTypes)_cData.CtrlType;
            }
            set
            {
                int newType = (int)value;
                // The setter writes nothing to _cData and calls ChangeController only when the
                // type differs, so assigning the current type does nothing.
                if (_cData.CtrlType != newType)
                {
                    _hwmClient.ChangeController(_strPrj, _strConfig, newType);
                }
            }
        }

        /// <summary>
        /// Versions are encoded as major * 100 + minor, with 0 and 1 reserved for the automatic and
        /// ignore resource strings. "4.12" reads as 412, and 412 is written back as "4.12". Minor
        /// parts are not padded, so "4.5" and "4.05" both read as 405, which is written as "4.5".
        /// Text without a point reads as 0, the automatic code.
        /// </summary>
        public int Version
        {
            get
            {
                if (_cData.Version == Resources.VersionAutomatic)
                    return 0;
                if (_cData.Version == Resources.VersionIgnore)
                    return 1;
                int pointIdx = _cData.Version.IndexOf(".");
                if (pointIdx > -1)
                {
                    string major = _cData.Version.Substring(0, pointIdx);
                    string minor = _cData.Version.Substring(pointIdx + 1);
                    return (Convert.ToInt32(major) * 100) + Convert.ToInt32(minor);
                }
                return 0;
            }
            set
            {
                switch (value)
                {
                    case 0:
                        _cData.Version = Resources.VersionAutomatic;
                        break;
                    case 1:
                        _cData.Version = Resources.VersionIgnore;
                        break;
                    default:
                        _cData.Version = string.Format("{0:D}.{1:D}", value / 100, value % 100);
                        break;
                }
            }
        }
    }
}
