/*
 * Builds the list of string dictionaries that describes a controller's hardware to the code
 * generator, with each dictionary keyed by CodeGeneratorConstants names. GetHardwareItems adds, in
 * this order, one controller item, then the verified axes, then the verified geometry and
 * technology groups, then (when module code generation is on) the JX3 I/O modules, and finally the
 * cams. The private helpers supply values for those items: the RPC address and port, the drive
 * type, the axis mode text, and the sort keys that fix the order of axes and groups. No state is
 * kept between calls apart from the port constant and the SpecialOptions flags that are read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;

namespace Solnolia.Common.CodeGen
{
    public class CodeGeneratorUtilities
    {
        /// <summary>
        /// Used when the controller connection is not Ethernet, and as the starting port value for
        /// every axis that is not an Ethernet axis.
        /// </summary>
        private const int DefaultPort = 50000;

        /// <summary>
        /// Returns the controller IP to be used within creator generated code for RPC.
        /// </summary>
        /// <param name="controller"></param>
        /// <returns>Controller IP for remote function calls.</returns>
        private static string GetControllerIP(IController controller)
        {
            // With this option off, the result is always loopback. With it on, the Ethernet
            // connection's IP is used, and loopback is still returned when the connection is not
            // Ethernet or its IP is null.
            if (SpecialOptions.Motion.Eval.CodeGenUseControllerIPforRpc)
            {
                var connectionParameter = controller.ConnectionParam as JetConnectionParam.Ethernet;
                var controllerIP = (connectionParameter == null) ? IPAddress.Loopback : connectionParameter.IP;
                return (controllerIP != null) ? controllerIP.ToString() : IPAddress.Loopback.ToString();
            }
            else
            {
                return IPAddress.Loopback.ToString();
            }
        }

        /// <summary>
        /// Returns the controller port to be used within creator generated code for RPC.
        /// </summary>
        /// <param name="controller"></param>
        /// <returns>Controller port for remote function calls.</returns>
        private static int GetControllerPort(IController controller)
        {
            // Only an Ethernet connection carries a port. Every other connection kind yields
            // DefaultPort.
            var connectionParameter = controller.ConnectionParam as JetConnectionParam.Ethernet;
            return (connectionParameter != null) ? (connectionParameter.Port) : DefaultPort;
        }

        /// <summary>
        /// The controller item is always first. Axes, groups, modules and cams follow it in that
        /// fixed order, so callers can rely on index 0 being the controller.
        /// </summary>
        public static List<Dictionary<string, string>> GetHardwareItems(IHardwareConfiguration hwConfig, ClassMap classMap)
        {
            // Flattens every device on every slave of every bus master of the main controller. The
            // result is searched by axis name further down to get device IDs.
            var bCtrlDevices = hwConfig.MainController.BusMasters.SelectMany(master => master.Slaves).SelectMany(slave => slave.Devices).ToList();

            var controllerType = hwConfig.Controller.ControllerType;
            var items = new List<Dictionary<string, string>>();

            // The controller type's JX2 register base is what gets stored under the controller's
            // drive base-address key.
            uint baseAddressJX3 = controllerType.Motion.JX2.Register.Base;

            var coItem = new Dictionary<string, string>();
            coItem.Add(CodeGeneratorConstants.ObjectCategory, CodeGeneratorConstants.CategoryController);
            coItem.Add(CodeGeneratorConstants.ControllerType, System.Convert.ToString(controllerType.ID));
            coItem.Add(CodeGeneratorConstants.ObjectName, controllerType.Name);
            coItem.Add(CodeGeneratorConstants.ControllerIPAddress, GetControllerIP(hwConfig.Controller));
            coItem.Add(CodeGeneratorConstants.ControllerPort, System.Convert.ToString(GetControllerPort(hwConfig.Controller)));
            coItem.Add(CodeGeneratorConstants.ControllerBaseAddressDrive, System.Convert.ToString(baseAddressJX3));

            // OEM, UM, H-Library -> here we need the stxclass property to be able to find the modules in oem/library of development environment, cannot be read from jx3 controller device
            if (SpecialOptions.Eval.ModuleCodeGeneration) { coItem.Add(CodeGeneratorConstants.ObjectStxClass, controllerType.Name.Replace("-", "_")); }

            // add MC information
            if (controllerType.Motion.MC.IsSupported)
            {
                // The MC base, version and logger addresses are added only for controllers that
                // support MC. When MC is not supported these keys are absent from the controller
                // item rather than empty.
                coItem.Add(CodeGeneratorConstants.ControllerBaseAddressMC, System.Convert.ToString(controllerType.Motion.MC.Register.Base));
                coItem.Add(CodeGeneratorConstants.ControllerBaseAddressMCVersion, System.Convert.ToString(controllerType.Motion.MC.Register.Version));
                coItem.Add(CodeGeneratorConstants.ControllerBaseAddressMCLogger, System.Convert.ToString(controllerType.Motion.MC.Register.Logger));
            }

            items.Add(coItem);

            // Only verified axes are kept, ordered by GetOrderKey(IAxis). MC axes get keys
            // starting with "001-", so they sort ahead of the bus-based keys that start with "1-"
            // through "5-".
            var last = hwConfig.GetAxisList()
                .Where(ax => ax.Verified)
                .OrderBy(GetOrderKey)
                .ToList();

            foreach (var axis in last)
            {
                // OEM axes get no item at all.
                if (hwConfig.IsOemAxis(axis.Name))
                    continue;

                bool isMc = axis.Info.IsMC;

                // Looks up the device by exact name. SingleOrDefault throws if two devices share
                // the axis name, and yields null when none matches; null leads to a device ID of
                // -1.
                IDevice aaa = bCtrlDevices.SingleOrDefault(d => Equals(d.Name, axis.Name));

                var aiName = axis.Name;
                var aiComment = String.IsNullOrEmpty(axis.Comment) ? String.Empty : axis.Comment;
                var aiDid = aaa == null ? -1 : aaa.DeviceID;
                var aiDriveType = GetDriveType(axis);
                var aiAxisType = axis.AxisType;
                var aiStxClass = classMap.GetStxClass(isMc ? ClassMap.ObjectType.MCAxis : ClassMap.ObjectType.Axis, aiName);
                // Drops the first character of the version, so "V2.05" becomes "2.05". A null or
                // empty version becomes "0.0".
                var aiAxisVersion = String.IsNullOrEmpty(axis.Version) ? "0.0" : axis.Version.Substring(1);
                // These are defaults. Every branch below sets the IP again, and only the Ethernet
                // branch changes the port.
                var aiIpAddress = "127.0.0.1";
                var aiObjectCategory = CodeGeneratorConstants.CategoryAxis;
                var aiBaseAddressDrive = "";
                var aiAddressOffsetDrive = "";
                var aiPort = Convert.ToString(DefaultPort);

                if (axis.IsEthernetAxis)
                {
                    aiIpAddress = String.IsNullOrEmpty(axis.IPAddress) ? "0.0.0.0" : axis.IPAddress;
                    aiPort = System.Convert.ToString(axis.Port);
                    aiBaseAddressDrive = System.Convert.ToString(ControllerType.Get(axis.EthernetType).Motion.JX2.GetRegister(axis));
                    aiAddressOffsetDrive = System.Convert.ToString(0);
                }
                else if (axis.Info.CompatibilityEtherCAT || axis.Info.CompatibilityCANopen)
                {
                    aiIpAddress = "127.0.0.1";
                    aiAxisType = "MC-Unknown";

                    aiBaseAddressDrive = "???";
                    aiAddressOffsetDrive = "???";
                }
                else if (axis.Info.IsShadowAxis)
                {
                    aiIpAddress = "127.0.0.1";
                    aiAxisType = "MC-None";
                    aiAxisVersion = "0.0";

                    aiBaseAddressDrive = "0";
                    aiAddressOffsetDrive = "0";
                }
                else
                {
                    aiIpAddress = "127.0.0.1";

                    // Covers the remaining local JX2 axes.
                    ControllerType.MotionInfo.JX2Info jx2Info = controllerType.Motion.JX2;

                    aiBaseAddressDrive = System.Convert.ToString(jx2Info.Register.Base);
                    // The offset is the axis register minus the register base. For example, a
                    // register of 20000 with a base of 18000 gives "2000".
                    aiAddressOffsetDrive = System.Convert.ToString(jx2Info.GetRegister(axis) - jx2Info.Register.Base);

                    // External JX2 axes keep the computed addresses but are reported as type
                    // "MC-None" with version "0.0".
                    if (axis.Info.IsExternalAxisJX2)
                    {
                        aiAxisType = "MC-None";
                        aiAxisVersion = "0.0";
                    }

                }

                Dictionary<string, string> item = new Dictionary<string, string>();

                // MC axes get their MC-specific keys first, then the common keys. Their category
                // changes to MC axis, and their MC controller IP is fixed to loopback whatever
                // GetControllerIP would return.
                if (isMc)
                {
                    MCAxisConfigData mcAxisConfigData = new MCAxisConfigData(hwConfig, axis);
                    string aixModeStxString = GetAxisModeStxString(hwConfig.Controller, mcAxisConfigData);

                    aiObjectCategory = CodeGeneratorConstants.CategoryMCAxis;

                    item.Add(CodeGeneratorConstants.MCObjectNo, Convert.ToString(axis.ObjectNumber));
                    item.Add(CodeGeneratorConstants.MCControllerIP, "127.0.0.1");
                    item.Add(CodeGeneratorConstants.MCAxisMode, aixModeStxString);
                    item.Add(CodeGeneratorConstants.MCAxisType, mcAxisConfigData.AxisType.ToString());
                    item.Add(CodeGeneratorConstants.MCAxisDriveType, mcAxisConfigData.DriveType.ToString());
                    item.Add(CodeGeneratorConstants.MCAxisSlot, System.Convert.ToString(mcAxisConfigData.Slot));
                }

                item.Add(CodeGeneratorConstants.ObjectCategory, aiObjectCategory);
                item.Add(CodeGeneratorConstants.ObjectName, aiName);
                item.Add(CodeGeneratorConstants.ObjectComment, aiComment);
                item.Add(CodeGeneratorConstants.ObjectStxClass, aiStxClass);

                item.Add(CodeGeneratorConstants.DriveType, aiDriveType);
                item.Add(CodeGeneratorConstants.AxisType, aiAxisType);
                item.Add(CodeGeneratorConstants.AxisVersion, aiAxisVersion);
              
                item.Add(CodeGeneratorConstants.AxisBaseAddressDrive, aiBaseAddressDrive);
                item.Add(CodeGeneratorConstants.AxisAddressOffsetDrive, aiAddressOffsetDrive);
                item.Add(CodeGeneratorConstants.AxisIPAddress, aiIpAddress);
                item.Add(CodeGeneratorConstants.AxisPort, aiPort);

                // The boolean flags are written as fixed labels: "Linear"/"Rotatory" and
                // "Normal"/"Modulo".
                item.Add(CodeGeneratorConstants.AxisLinRotType, (axis.IsLinear ? "Linear" : "Rotatory"));
                item.Add(CodeGeneratorConstants.AxisNormModType, (axis.IsNormal ? "Normal" : "Modulo"));

                // Invariant culture keeps the formatting of values such as -1 independent of the
                // current locale.
                item.Add(CodeGeneratorConstants.DeviceID, aiDid.ToString(CultureInfo.InvariantCulture));

                items.Add(item);
            }

            // Groups are ordered by GetOrderKey(IAxisGroup). Groups that are neither geometry nor
            // technology sort first but produce no item below.
            var groups = hwConfig.GetAxisGroupList().Where(group => group.Verified).OrderBy(GetOrderKey);
            foreach (IAxisGroup group in groups)
            {
                var aiItem = new Dictionary<string, string>();

                bool isGeo = group.IsGeo;
                bool isTechno = group.IsTechno;

                var aiComment = String.IsNullOrEmpty(group.Comment) ? String.Empty : group.Comment;

                // Geometry is checked before technology, so a group flagged as both is emitted as
                // geometry.
                if (isGeo)
                {
                    // The object number is made relative to the controller's geometry offset. For
                    // example, ObjectNumber 105 with OffsetGeoID 100 gives "5".
                    var aiObjectNo = group.ObjectNumber - controllerType.Motion.MC.OffsetGeoID;
                    var aiStxClass = classMap.GetStxClass(ClassMap.ObjectType.MCGeo, group.Name);

                    aiItem.Add(CodeGeneratorConstants.ObjectCategory, group.AxisGroupType);
                    aiItem.Add(CodeGeneratorConstants.ObjectName, group.Name);
                    aiItem.Add(CodeGeneratorConstants.ObjectComment, aiComment);
                    aiItem.Add(CodeGeneratorConstants.ObjectStxClass, aiStxClass);
                    aiItem.Add(CodeGeneratorConstants.MCObjectNo, System.Convert.ToString(aiObjectNo));
                    aiItem.Add(CodeGeneratorConstants.MCControllerIP, "127.0.0.1");

                    items.Add(aiItem);
                }
                else if (isTechno)
                {
                    // Same relative numbering as geometries, but using the technology offset.
                    var aiObjectNo = group.ObjectNumber - controllerType.Motion.MC.OffsetTechnoID;
                    var aiStxClass = classMap.GetStxClass(ClassMap.ObjectType.MCTechno, group.Name);

                    aiItem.Add(CodeGeneratorConstants.ObjectCategory, group.AxisGroupType);
                    aiItem.Add(CodeGeneratorConstants.ObjectName, group.Name);
                    aiItem.Add(CodeGeneratorConstants.ObjectComment, aiComment);
                    aiItem.Add(CodeGeneratorConstants.ObjectStxClass, aiStxClass);
                    aiItem.Add(CodeGeneratorConstants.MCObjectNo, System.Convert.ToString(aiObjectNo));
                    aiItem.Add(CodeGeneratorConstants.MCControllerIP, "127.0.0.1");

                    items.Add(aiItem);
                }
            }

            if (SpecialOptions.Eval.ModuleCodeGeneration)
            {
                // Only the first JX3 bus master is used. Without one, no module items are added.
                var bMaster = hwConfig.MainController.BusMasters.FirstOrDefault(bm => bm.Type == BusType.JX3);

                if (bMaster != null)
                {
                    var modules = bMaster.Slaves.Where(sl => sl is IIOModule);
                    foreach (var module in modules)
                    {
                        var item = new Dictionary<string, string>();
                        var io = module as IIOModule;
                        item.Add(CodeGeneratorConstants.ObjectCategory, "Module");
                        item.Add(CodeGeneratorConstants.ObjectName, io.UserName);
                        item.Add(CodeGeneratorConstants.ObjectStxClass, module.ProductName);
                        // Each module's base address is 100000000 plus 10000 per I/O index. For
                        // example, IOIndex 3 gives "100030000".
                        item.Add(CodeGeneratorConstants.ObjectBaseAddress, System.Convert.ToString(100000000u + io.IOIndex * 10000u));

                        items.Add(item);
                    }
                }
            }

            // Any exception while reading cams is written to the console and swallowed. Cam items
            // added before the failure stay in the list, and the list is still returned.
            try
            {
                var camConfiguration = CamConfiguration.Get(hwConfig);
                var cams = camConfiguration.ToList();
                foreach (var cam in cams)
                {
                    var item = new Dictionary<string, string>();
                    item.Add(CodeGeneratorConstants.ObjectCategory, "MC-Cam");
                    item.Add(CodeGeneratorConstants.ObjectName, cam.Name);
                    item.Add(CodeGeneratorConstants.MCObjectNo, Convert.ToString(cam.ID));

                    items.Add(item);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            return items;
        }

        /// <summary>
        /// With the old encoding, several modes share one name: External and Shadow become
        /// "External", and Simulation and Virtual become "Simulated". A mode with no case leaves
        /// the string empty. Otherwise the enum name of Mode is used as-is.
        /// </summary>
        private static string GetAxisModeStxString(IController controller, MCAxisConfigData mcAxisConfigData)
        {
            string stxString = string.Empty;

            if (mcAxisConfigData.RequiresOldAxisModeEncoding)
            {
                switch (mcAxisConfigData.ModeOld)
                {
                    case MCAxisConfigData.MCAxisMode.InactiveMode:
                        stxString = "Inactive";
                        break;
                    case MCAxisConfigData.MCAxisMode.InternalMode:
                        stxString = "Internal";
                        break;
                    case MCAxisConfigData.MCAxisMode.ExternalMode:
                    case MCAxisConfigData.MCAxisMode.ShadowMode:
                        stxString = "External";
                        break;
                    case MCAxisConfigData.MCAxisMode.SimulationMode:
                    case MCAxisConfigData.MCAxisMode.VirtualMode:
                        stxString = "Simulated";
                        break;
                    case MCAxisConfigData.MCAxisMode.SenderMode:
                        stxString = "Sender";
                        break;
                    case MCAxisConfigData.MCAxisMode.ReceiverMode:
                        stxString = "Receiver";
                        break;
                }
            }
            else
            {
                stxString = mcAxisConfigData.Mode.ToString();
            } 

            return stxString;
        }

        /// <summary>
        /// Hardware axes report their drive type name and all others report "None". With the
        /// TestJM300 option, axes whose module family is "MC-JM3xx" are reported as "JM206"
        /// instead.
        /// </summary>
        private static string GetDriveType (IAxis axis)
        {
            string driveType = (axis.Info.IsHardware) ? (axis.Info.DriveType.Name) : ("None");

            if (SpecialOptions.Motion.Eval.TestJM300 && axis.ModuleFamily.Equals("MC-JM3xx"))
            {
                driveType = "JM206";
            }

            return driveType;
        }
        
        /// <summary>
        /// Priority is 1 for technology, 2 for geometry and 0 otherwise. It is zero-padded with the
        /// object number, so priority 1 and object 42 give "001-00042"; the string order then
        /// matches the numeric order.
        /// </summary>
        private static string GetOrderKey(IAxisGroup group)
        {
            // file sort order are technologies, geometries

            int priority = 0;

            if (group.IsMCTechno())
            {
                priority = 1;
            }
            else if (group.IsMCGeo())
            {
                priority = 2;
            }
            return string.Format("{0:000}-{1:00000}", priority, group.ObjectNumber);
        }

        /// <summary>
        /// The numeric prefix sets the bus order: JX2, EtherCAT, Ethernet, virtual, CANopen. MC
        /// axes return early with the "001-" key, which sorts ahead of all of these. Virtual axes
        /// sort by name and CANopen axes by the unpadded slave number.
        /// </summary>
        private static string GetOrderKey(IAxis axis)
        {
            string result = null;

            if (axis.Info.IsMC)
            {
                result = string.Format("{0:000}-{1:00000}", 1, axis.ObjectNumber);
                return result;
            }
            if (!axis.Info.IsHardware)
            {
                result = "4-VIRT-" + axis.Name;
            }
            else if (axis.IsEthernetAxis)
            {
                result = "3-ETH-" + FormatIP(axis.IPAddress);
            }
            else if (axis.Info.CompatibilityCANopen)
            {
                result = "5-CANopen-" + axis.SlaveNumber;
            }
            else
            {
                var bus = axis.Info.CompatibilityEtherCAT ? "2-EtherCAT" : "1-JX2";
                // Negative numbers are clamped to 0 so the padding stays fixed-width. For example,
                // board 1, module -1 and slave 3 on JX2 give "1-JX2-001-000-003".
                result = string.Format("{0}-{1:000}-{2:000}-{3:000}", bus, Math.Max(0, axis.BoardNumber),
                    Math.Max(0, axis.ModuleNumber), Math.Max(0, axis.SlaveNumber));
            }

            return result;
        }

        /// <summary>
        /// An unparsable or null string yields all zeros, so such axes sort before every valid
        /// address. Only the first four address bytes are formatted.
        /// </summary>
        private static string FormatIP(string ipString)
        {
            var def = "000.000.000.000";
            var output = new IPAddress(0);

            if (IPAddress.TryParse(ipString, out output))
            {
                var bytes = output.GetAddressBytes();
                return String.Format("{0:000}.{1:000}.{2:000}.{3:000}", bytes[0], bytes[1], bytes[2], bytes[3]);
            }

            return def;
        }
    }
}
