/*
 * Adapts stored controller settings to the COM controller interface. String port numbers become
 * integers, with "default" mapped to 0. The interface flags become one interface enum value. The
 * JetWay port text is parsed as hex. The version text becomes a packed integer.
 * GetControllerIDispatch gives native callers an IDispatch pointer for this object.
 */
using System;
using System.Runtime.InteropServices;
using FenvoDor.Interfaces;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;


using JSlib;

namespace FenvoDor.Interop
{
    [ComVisible(true)]
    public class MyJSController : IJSController
    {
        private IControllerData _cData;

        public MyJSController(IControllerData cData)
        {
            _cData = cData;
        }

        public IntPtr GetControllerIDispatch()
        {
            // The returned pointer carries an added COM reference that the caller must release.
            return Marshal.GetIDispatchForObject(this);
        }

        public bool AutoFlash
        {
            get
            {
                return _cData.Autoflash;
            }
        }

        public bool AutoRun
        {
            get
            {
                return _cData.Autorun;
            }
        }
        public bool OnlineVersionDetection
        {
            get
            {
                return _cData.OnlineVersionDetection;
            }
        }
        public int EthernetPortNumber
        {
            get
            {
                // Any text other than "default" goes to Convert.ToInt32, so text that is not
                // numeric throws FormatException instead of returning 0.
                if (_cData.EthernetPortnumber != "default")
                {
                    return Convert.ToInt32(_cData.EthernetPortnumber);
                }
                return 0;
            }
        }

        public int EthernetPortNumberPCOM // Similar to the EthernetPortNumber but uses a separate port number because of ProCOM
        {
            get
            {
                if (_cData.EthernetPortnumberPCOM != "default")
                {
                    return Convert.ToInt32(_cData.EthernetPortnumberPCOM);
                }
                return 0;
            }
        }

        public JsInterfaceTypes Interface
        {
            get
            {
                // The flags are checked in a fixed order: Ethernet, JetWay, PCPPLC, then Serial.
                // The first flag that is set wins. If no flag is set, the result also falls back
                // to Ethernet.
                if (_cData.Ethernet)
                {
                    return JsInterfaceTypes.jsInterfaceTypeEthernet;
                }
                if (_cData.Jetway)
                {
                    return JsInterfaceTypes.jsInterfaceTypeJetWay;
                }
                if (_cData.PCPPLC)
                {
                    return JsInterfaceTypes.jsInterfaceTypePCPPLC;
                }
                if (_cData.Serial)
                {
                    return JsInterfaceTypes.jsInterfaceTypeSerial;
                }
                return JsInterfaceTypes.jsInterfaceTypeEthernet;
            }
        }
        public string IPAddress
        {
            get
            {
                return _cData.EthernetIPAddress;
            }
        }
        public int JetWayPortAddress
        {
            get
            {
                string portNumber = _cData.JetwayPortnumber;
                // Hex parsing with NumberStyles.HexNumber does not accept a prefix, so a leading
                // "0x" is removed first: "0x1F" becomes "1F", which gives 31.
                if (portNumber.StartsWith("0x"))
                {
                    portNumber = portNumber.Substring(2);
                }
                return Int32.Parse(portNumber, System.Globalization.NumberStyles.HexNumber);
            }
        }
        public int SerialPortBaudrate
        {
            get
            {
                return _cData.SerialBaudrate;
            }
        }
        public int SerialPortHighBaudrate
        {
            get
            {
                return _cData.SerialBaudrateUD;
            }
        }
        public int SerialPortNumber
        {
            get
            {
                return _cData.SerialCOMPort;
            }
        }
        public int SerialPortTimeout
        {
            get
            {
                return _cData.SerialTimeout;
            }
        }
        public JsControllerTypes Type
        {
            get
            {
                // The stored number is cast straight to the enum with no range check.
                return (JsControllerTypes)_cData.CtrlType;
            }
        }
        public int Version
        {
            get
            {
                // The two resource strings act as markers: "automatic" gives 0 and "ignore" gives
                // 1.
                if (_cData.Version == Properties.Resources.VersionAutomatic)
                {
                    return 0;
                }
                if (_cData.Version == Properties.Resources.VersionIgnore)
                {
                    return 1;
                }
                // Only the first dot splits the text. "1.2.3" leaves "2.3" as the minor part, and
                // Convert.ToInt32 throws on it.
                int i = _cData.Version.IndexOf('.');
                if (i > -1)
                {
                    string major = _cData.Version.Substring(0, i);
                    string minor = _cData.Version.Substring(i + 1);
                    // Major and minor are packed as major*100+minor. For example, "2.15" gives 215
                    // and "2.5" gives 205.
                    return Convert.ToInt32(major) * 100 + Convert.ToInt32(minor);
                }
                else
                {
                    // Text without a dot returns 0, the same value as the automatic marker.
                    return 0;
                }
            }
        }
    }
}
