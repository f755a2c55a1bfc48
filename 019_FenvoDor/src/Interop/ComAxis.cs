/*
 * Wraps one configured axis as a read-only COM object. Every property reads the wrapped axis on
 * each access, and every setter throws NotSupportedException. A few values are converted on the
 * way out: the linear flag becomes a motion-type word, the Ethernet flag becomes an interface-type
 * enum, and modulo and direction become strings.
 */
using System.Runtime.InteropServices;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using JSXlib;

namespace FenvoDor.Interop;

[ComVisible(true)]
public class ComAxis : IComNamedItem, IJSAxis
{
	public ComAxis(Solnolia.Common.Hardware.IAxis axis)
	{
		_axis = axis;
	}

	/// <summary>
	/// Setters exist to satisfy the COM interface; assigning any property throws rather than
	/// changing the axis.
	/// </summary>
	public string Name { get => _axis.Name; set => throw new System.NotSupportedException(); }
	public string Type { get => _axis.AxisType; set => throw new System.NotSupportedException(); }
	public string Module { get => _axis.Module; set => throw new System.NotSupportedException(); }
	public string Version { get => _axis.Version; set => throw new System.NotSupportedException(); }
	public string InitFile { get => _initFile; set => throw new System.NotSupportedException(); }
	/// <summary>
	/// A linear axis reports "linear"; any other axis reports "rotating".
	/// </summary>
	public string MotionType { get => _axis.IsLinear ? MotionTypeLinear : MotionTypeRotatory; set => throw new System.NotSupportedException(); }
	public string Modulo { get => System.Convert.ToString(_axis.Modulo); set => throw new System.NotSupportedException(); }
	public string Direction { get => System.Convert.ToString(_axis.Direction); set => throw new System.NotSupportedException(); }
	public JSXlib.JsAxisInterfaceTypes InterfaceType
	{
		// The Ethernet flag selects Ethernet; otherwise the axis reports the system bus.
		get => _axis.Ethernet ? JSXlib.JsAxisInterfaceTypes.jsAxisInterfaceEthernet : JSXlib.JsAxisInterfaceTypes.jsAxisInterfaceSystembus;
		set => throw new System.NotSupportedException();
	}

	public string IPAddress { get => _axis.IPAddress; set => throw new System.NotSupportedException(); }
	public int BoardNumber { get => _axis.BoardNumber; set => throw new System.NotSupportedException(); }
	public int SlaveNumber { get => _axis.SlaveNumber; set => throw new System.NotSupportedException(); }
	public int ModuleNumber { get => _axis.ModuleNumber; set => throw new System.NotSupportedException(); }
	public int ObjectNumber { get => _axis.ObjectNumber; set => throw new System.NotSupportedException(); }
	public bool Simulation { get => _axis.Simulation; set => throw new System.NotSupportedException(); }
	public int UnitPosition { get => _axis.UnitPosition; set => throw new System.NotSupportedException(); }
	public int UnitSpeed { get => _axis.UnitSpeed; set => throw new System.NotSupportedException(); }
	public int UnitAcceleration { get => _axis.UnitAcceleration; set => throw new System.NotSupportedException(); }
	public int UnitJerk { get => _axis.UnitJerk; set => throw new System.NotSupportedException(); }
	/// <summary>
	/// SpeedSpec and AccelerationSpec read the axis's "specified in" unit fields, not its plain
	/// unit fields.
	/// </summary>
	public int SpeedSpec { get => _axis.UnitSpeedSpecifiedIn; set => throw new System.NotSupportedException(); }
	public int AccelerationSpec { get => _axis.UnitAccelerationSpecifiedIn; set => throw new System.NotSupportedException(); }
	public bool MotionControl { get => _axis.MotionControl; set => throw new System.NotSupportedException(); }
	public int EthernetType { get => _axis.EthernetType; set => throw new System.NotSupportedException(); }

	public const string MotionTypeLinear = "linear";
	public const string MotionTypeRotatory = "rotating";

	private readonly IAxis _axis;
	/// <summary>
	/// Starts empty and nothing here assigns it, because the InitFile setter throws; InitFile
	/// therefore reads as an empty string.
	/// </summary>
	private string _initFile = string.Empty;
}
