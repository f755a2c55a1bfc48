using System;

namespace Solnolia.Common.CodeGen
{
  /// <summary>
  /// Helper class to store some constant values used by code generators, for instance <see cref="ClassMap">ClassMap</see>.
  /// </summary>
  [Serializable]
  public class CodeGeneratorConstants
  {
    /// <summary>
    /// Constructs a new instance.
    /// </summary>
    public CodeGeneratorConstants()
    {
    }

    /// <summary>
    /// Category for Axis objects.
    /// </summary>
    public static readonly string CategoryAxis = "Axis";
    /// <summary>
    /// Category for MCAxis objects.
    /// </summary>
    public static readonly string CategoryMCAxis = "MC-Axis";
    /// <summary>
    /// Category for MCGeo objects.
    /// </summary>
    public static readonly string CategoryMCGeo = "MC-Geo";
    /// <summary>
    /// Category for MCTechno objects.
    /// </summary>
    public static readonly string CategoryMCTechno = "MC-Tec";
    /// <summary>
    /// Category for Controller objects.
    /// </summary>
    public static readonly string CategoryController = "Controller";

    /// <summary>
    /// Property containing the object category type.
    /// </summary>
    public static readonly string ObjectCategory = "Object.Category";
    /// <summary>
    /// Property containing the name.
    /// </summary>
    public static readonly string ObjectName = "Object.Name";
    /// <summary>
    /// Property containing the comment.
    /// </summary>
    public static readonly string ObjectComment = "Object.Comment";
    /// <summary>
    /// Property containing the assigned stx class.
    /// </summary>
    public static readonly string ObjectStxClass = "Object.StxClass";
    /// <summary>
    /// Property containing the base address.
    /// </summary>
    public static readonly string ObjectBaseAddress = "Object.BaseAddress";

    /// <summary>
    /// Property containing the drive type.
    /// </summary>
    public static readonly string DriveType = "Drive.Type";

    /// <summary>
    /// Property containing the axis type.
    /// </summary>
    public static readonly string AxisType = "Axis.Type";
    /// <summary>
    /// Identifies the axis of type systembus dummy, which shall be ignored by code generators.
    /// </summary>
    public static readonly string SystembusDummy = "Systembus-Dummy";
    /// <summary>
    /// Property key containing the axis version.
    /// </summary>
    public static readonly string AxisVersion = "Axis.Version";
    /// <summary>
    /// Property containing the drive's base address.
    /// </summary>
    public static readonly string AxisBaseAddressDrive = "Axis.BaseAddressDrive";
    /// <summary>
    /// Property containing the drive's address offset.
    /// </summary>
    public static readonly string AxisAddressOffsetDrive = "Axis.AddressOffsetDrive";
    /// <summary>
    /// Property containing the drive's IP address string.
    /// </summary>
    public static readonly string AxisIPAddress = "Axis.IPAddress";
    /// <summary>
    /// Property containing the drive's IP port number.
    /// </summary>
    public static readonly string AxisPort = "Axis.Port";
    /// <summary>
    /// Property containing the drive's mode as linear or rotatory device.
    /// </summary>
    public static readonly string AxisLinRotType = "Axis.LinRotType";
    /// <summary>
    /// Property containing the drive's normalisation mode.
    /// </summary>
    public static readonly string AxisNormModType = "Axis.NormModType";

    /// <summary>
    /// Property containing the axis' mode as a double (old axis mode).
    /// </summary>
    public static readonly string MCAxisMode = "MCAxis.Mode";
    /// <summary>
    /// Property containing the type drive (JM33xE).
    /// </summary>
    public static readonly string MCAxisType = "MCAxis.AxisType";
    /// <summary>
    /// Property containing the drive type (JM33xE).
    /// </summary>
    public static readonly string MCAxisDriveType = "MCAxis.DriveType";
    /// <summary>
    /// Property containing the optional slot address (JM33xE).
    /// </summary>
    public static readonly string MCAxisSlot = "MCAxis.Slot";

    /// <summary>
    /// Property containing the object number.
    /// </summary>
    public static readonly string MCObjectNo = "MC.ObjectNo";
    /// <summary>
    /// Property containing the controller IP address.
    /// </summary>
    public static readonly string MCControllerIP = "MC.ControllerIP";

    /// <summary>
    /// Property containing the controller type.
    /// </summary>
    public static readonly string ControllerType = "Controller.Type";
    /// <summary>
    /// Property containing the controller IP address.
    /// </summary>
    public static readonly string ControllerIPAddress = "Controller.IPAddress";
    /// <summary>
    /// Property containing the controllers port number used for communication.
    /// </summary>
    public static readonly string ControllerPort = "Controller.Port";
    /// <summary>
    /// Property containing the base address of drive objects.
    /// </summary>
    public static readonly string ControllerBaseAddressDrive = "Controller.BaseAddress.Drive";
    /// <summary>
    /// Property containing the base address of motion control objects.
    /// </summary>
    public static readonly string ControllerBaseAddressMC = "Controller.BaseAddress.MC";
    /// <summary>
    /// Property containing the base address of MC logger objects.
    /// </summary>
    public static readonly string ControllerBaseAddressMCLogger = "Controller.BaseAddress.MCLogger";
    /// <summary>
    /// Property key containing the base address of MC version objects.
    /// </summary>
    public static readonly string ControllerBaseAddressMCVersion = "Controller.BaseAddress.MCVersion";

    /// <summary>
    /// Property key containing the device ID.
    /// </summary>
    public static readonly string DeviceID = "Device.ID";
  }
}
