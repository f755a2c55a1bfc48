/*
 * Presents controller connection settings to COM clients. Each property reads the stored
 * controller data on access and converts the stored text and flags into the numeric and enum forms
 * the COM interface expects.
 */
using System;
using System.Runtime.InteropServices;
using JSlib;
using FenvoDor.Interfaces;
using FenvoDor.Properties;

namespace FenvoDor.Interop;

[ComVisible(true)]
public class ComController : JSlib.IJSController
{
	public ComController(IControllerData ctrlData)
	{
		_cData = ctrlData;
	}

	#region IJSController

	public IntPtr GetControllerIDispatch() { return Marshal.GetIDispatchForObject( this ); }
	#region Properties
	public bool AutoFlash { get { return _cData.Autoflash; } }
	public bool AutoRun { get { return _cData.Autorun; } }
	public bool OnlineVersionDetection { get { return _cData.OnlineVersionDetection; } }
	/// <summary>
	/// "default" maps to port 0. Any other text is parsed with Convert.ToInt32, which returns 0 for
	/// null and throws on non-numeric text.
	/// </summary>
	public int EthernetPortNumber { get { return _cData.EthernetPortnumber == "default" ? 0 : Convert.ToInt32(_cData.EthernetPortnumber); } }
	public int EthernetPortNumberPCOM { get { return _cData.EthernetPortnumberPCOM == "default" ? 0 : Convert.ToInt32(_cData.EthernetPortnumberPCOM); } }
	public JSlib.JsInterfaceTypes Interface
	{
		get
		{
			// The flags are checked in priority order: Ethernet, then JetWay, then PC-PLC. If none
			// is set, Serial chooses serial; otherwise the result falls back to Ethernet.
			if(_cData.Ethernet)
				return JsInterfaceTypes.jsInterfaceTypeEthernet;
			if(_cData.Jetway )
				return JsInterfaceTypes.jsInterfaceTypeJetWay;
			if(_cData.PCPPLC)
				return JsInterfaceTypes.jsInterfaceTypePCPPLC;
			if (!_cData.Serial)
				return JsInterfaceTypes.jsInterfaceTypeEthernet;

			return JsInterfaceTypes.jsInterfaceTypeSerial;
		}
	}

	public string IPAddress { get { return _cData.EthernetIPAddress; } }

	public int JetWayPortAddress
	{
		get
		{
			var addr = _cData.JetwayPortnumber;
			// The value is parsed as hex with or without the prefix, so "0x1A" and "1A" both give
			// 26.
			if (addr.StartsWith( "0x", StringComparison.Ordinal )) addr = addr.Substring( 2 ); // remove hex-prefix

			return int.Parse(addr, System.Globalization.NumberStyles.HexNumber);
		}
	}

	public int SerialPortBaudrate { get { return _cData.SerialBaudrate; } }
	public int SerialPortHighBaudrate { get { return _cData.SerialBaudrateUD; } }
	public int SerialPortNumber { get { return _cData.SerialCOMPort; } }
	public int SerialPortTimeout { get { return _cData.SerialTimeout; } }
	public JSlib.JsControllerTypes Type { get { return (JsControllerTypes)_cData.CtrlType; } }
	public int Version
	{
		get
		{
			// The two resource strings map to the special codes 0 and 1. Other text "major.minor"
			// encodes as major*100+minor, so "4.12" gives 412 and "4.1" gives 401. Text without a
			// dot gives 0, and text that is not numeric throws FormatException.
			if( _cData.Version == Resources.VersionAutomatic ) return 0;
			if( _cData.Version == Resources.VersionIgnore ) return 1;

			var pos = _cData.Version.IndexOf(".", System.StringComparison.Ordinal);
			if (pos > -1)
			{
				string major = _cData.Version.Substring(0, pos);
				string minor = _cData.Version.Substring(pos + 1);

				return Convert.ToInt32( major ) * 100 + Convert.ToInt32( minor );
			}

			return 0;
		}
	}
#endregion

	private IControllerData _cData;
	#endregion
}
