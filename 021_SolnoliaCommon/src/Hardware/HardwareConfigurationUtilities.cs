using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Stateless helpers over IHardwareConfiguration, its axes, axis groups and bus nodes. Every
    /// member is static, so the type is never instantiated for its state.
    /// </summary>
    public static class HardwareConfigurationUtilities
    {
        /// <summary>
        /// Liefert, die Anzahl konfigurierter "MC-Ethernet" Achsen
        /// <para>Es werden dabei nur die Achsentypen "MC-Ethernet", "MC-JM20x" und "MC-JM24x" berücksichtigt.</para>
        /// <para>Achtung: Ist der auszugebende Wert eine Zahl, welche größer als 8 ist, dann verhindert das
        /// PLUS Modul bei der SPS Software ein erfolgreiches Bedrucken des PLUS Mediums (DVL 3270727).
        /// Der maximal erlaubte Wert ist demnach: 8</para>
        /// </summary>
        public static int GetMCEthernetAxesCount(IHardwareConfiguration hardwareConfig)
        {
            // Counts axes that are both MC and Ethernet axes. Per the summary, callers must keep
            // the result at 8 or below, and this method does not enforce that limit.
            return hardwareConfig.GetAxisList().Count(ax => ax.Info.IsMC && ax.IsEthernetAxis);
        }

        /// <summary>
        /// <para>Die Zykluszeit wird in µs ausgegeben.</para>
        /// <para>Mögliche Werte sind:</para>
        /// <para>Im Non-Motion-Bereich: 5G 1kHz = 0x3E8 => 1000µs</para>
        /// <para>Im Motion-Bereich: 5G 4kHz = 0xFA0 => 250µs</para>
        /// <para>PLUS Parameter: PARAM_CYCLE_TIME - Zykluszeit in [us]! Bei der Verarbeitung ist auf
        /// einen uint32-Überlauf zu achten</para>
        /// </summary>
        public static int GetCycleTime(IHardwareConfiguration hwConfig)
        {
            // The "as" cast yields null when the controller does not implement
            // IControllerTimingSettings, and reading CycleTime then throws NullReferenceException.
            // The value is in microseconds, for example 1000 at 1 kHz or 250 at 4 kHz.
            return (hwConfig.Controller as IControllerTimingSettings).CycleTime;
        }

        /// <summary>
        /// Prueft die Simulationseigenschaft eines BusNodes
        /// </summary>
        public static bool IsSimulationNode(IBusNode busNode)
        {
            // Only IBusSlave nodes carry a simulation flag. Any other node type, and null, yields
            // false.
            return busNode is IBusSlave slave && slave.IsSimulation;
        }

        /// <summary>
        /// Liefert die nach BusNodeID sortierte Menge aller PubSub faehigen Knoten
        /// </summary>
        public static IEnumerable<IBusNode> FilterPubSubNodes(
            IEnumerable<IBusNode> busNodes)
        {
            // Keeps PubSub-capable nodes, drops Ethernet axes, and orders the rest by BusNodeID.
            // The result is materialized, so later changes to the source do not affect it.
            return busNodes
                .Where(bn => bn.ControllerType.IsSupported(ControllerFeature.PubSub)).ToList()
                .Where(n => IsEthernetAxis(n) == false).ToList().OrderBy(bn => bn.BusNodeID).ToList();
        }

        /// <summary>
        /// Prueft, ob das uebergebene Modul zur Modulfamilie "MultipleAxis" gehoert.
        /// </summary>
        public static bool IsMultiAxisModule(IJetModule module)
        {
            bool ret = false;

            if (module != null)
            {
                // The family name is compared exactly and case-sensitively. A null module yields
                // false.
                ret = Object.Equals(module.ModuleFamily, "MultipleAxis");
            }

            return ret;
        }

        /// <summary>
        /// Pruefung disjunkt nach BusNode oder IAxis
        /// </summary>
        public static bool IsEthernetAxis(IBusNode busNode)
        {
            bool ret = false;

            // An IAxis is judged only by its own flag, and the family check below never runs for
            // it. Null yields false.
            if (busNode is IAxis axis)
            {
                ret |= axis.IsEthernetAxis;
            }
            else if (busNode != null)
            {
                // Non-axis nodes count as Ethernet axes only when their module family is exactly
                // "JM2xx" or "MC-JM2xx".
                ret |= Object.Equals(busNode.ModuleFamily, "JM2xx");
                ret |= Object.Equals(busNode.ModuleFamily, "MC-JM2xx");
            }

            return ret;
        }

        /// <summary>
        /// Pruefung ob eine JM2xx Ethernet Achse vorliegt.
        /// </summary>
        public static bool IsJM2xxEthernetAxis(IJetModule module)
        {
            // Selects Ethernet axes that are not MC. This is the complement of the MC filter in
            // GetMCEthernetAxesCount.
            return module is IAxis ax && ax.IsEthernetAxis && !ax.Info.IsMC;
        }

        /// <summary>
        /// Prueft ob die Achse eine modulo Motionachse ist
        /// </summary>
        public static bool IsModuloAxis(IJetModule module)
        {
            return module is IAxis ax && ax.IsModulo;
        }

        /// <summary>
        /// Prüft, ob es sich bei einer Achse um eine simulierte MC Achse handelt.
        /// </summary>
        public static bool IsSimulationAxis(this IAxis axis)
        {
            // Unlike ContainsSimulatedDevice, this also requires an MC axis, so a simulated non-MC
            // axis yields false here.
            return axis != null && axis.Info.IsMC && axis.IsSimulationAxis;
        }

        /// <summary>
        /// Prueft, ob die Achse virtuell ist
        /// </summary>
        public static bool IsVirtualAxis(IJetModule module)
        {
            return module is IAxis ax && ax.Info.IsVirtualAxis;
        }

        /// <summary>
        /// Prueft ob eine JM-CAN Achse vorliegt und nicht von einem MC angesteuert wird.
        /// </summary>
        public static bool IsCanAxis(IAxis axis)
        {
            // Ethernet axes are excluded even when they are JX2-compatible.
            return axis != null && !axis.IsEthernetAxis && axis.Info.CompatibilityJX2;
        }

        /// <summary>
        /// Prüft, ob es sich um die selbe CAN Adresse (Board, Modul- & Slavenummer) handelt.
        /// </summary>
        public static bool SameCanAddress(IAxis axis1, IAxis axis2)
        {
            // All three numbers must match. Both arguments must be non-null.
            return axis1.BoardNumber == axis2.BoardNumber
                && axis1.ModuleNumber == axis2.ModuleNumber
                && axis1.SlaveNumber == axis2.SlaveNumber;
        }

        /// <summary>
        /// Prüft, ob eine Achse vom Typ "MC-JM2xx" generiert wird.
        /// </summary>
        public static bool IsMC(string? axisType)
        {
            // Works on the type string only, with a case-sensitive "MC-" prefix. For example,
            // "MC-JM20x" gives true and "JM20x" gives false. Null or empty gives false.
            return !string.IsNullOrEmpty(axisType) && axisType.StartsWith("MC-");
        }

        /// <summary>
        /// Prueft, ob das uebergebene <paramref name="module"/> ein MultiControl MC Modul ist.
        /// </summary>
        public static bool IsMC(this IJetModule module)
        {
            bool isMCModule = false;

            // Axes use their info flag. Groups count as MC when they are MC-Geo or MC-Tec. Any
            // other module, and null, gives false.
            if (module is IAxis axis)
            {
                isMCModule = axis.Info.IsMC; // z. B. JM2x4, MC-JM2x4, JX3-xx...
            }
            else if (module is IAxisGroup)
            {
                IAxisGroup grp = (IAxisGroup)module;
                isMCModule = IsMCGeo(grp) || IsMCTechno(grp); // Technology, Geometric.
            }

            return isMCModule;
        }

        /// <summary>
        /// Prueft, ob die Achsengruppe, vom Typ MC-Techno ist
        /// </summary>
        public static bool IsMCTechno(this IAxisGroup? group)
        {
            // The exact type string "MC-Tec" is required, and null groups give false.
            return group != null && Object.Equals(group.AxisGroupType, "MC-Tec");
        }

        /// <summary>
        /// Prueft, ob es sich um eine Masterachse mit Followern handelt
        /// </summary>
        public static bool IsMasterFollower(IAxisGroup group)
        {
            return IsMCTechno(group) && group.Function == (int)SolnoliaAxisGroupFunctions.Master;
        }

        /// <summary>
        /// Prueft, ob die uebergebene Achse Mitglied einer Achsengruppe ist
        /// </summary>
        public static bool IsGroupMember(IHardwareConfiguration hwConfig, IAxis axis)
        {
            // Membership is matched by axis name only. Non-MC axes are never reported as group
            // members.
            return IsMC(axis)
                && hwConfig.GetAxisGroupList().Any(
                    group => group.Members.Any(member => Object.Equals(axis.Name, member.Name)));
        }

        /// <summary>
        /// Ermittelt alle Technologische-Leitachsen (Master) der Hw
        /// </summary>
        /// <param name="hwConfig"></param>
        public static IEnumerable<IAxis> GetAllTechnoMasterAxes(IHardwareConfiguration hwConfig)
        {
            List<IAxisGroup> techoMasters = hwConfig.GetAxisGroupList().Where(IsMasterFollower).ToList();

            // In each master/follower group, the first member with coupling 0 is the master.
            // Coupling 0 is "Master-Achse" in CouplingTypes. Groups without such a member
            // contribute nothing.
            List<string> masterAxisNames = techoMasters
                .Select(tec => tec.Members.FirstOrDefault(m => m.Coupling == 0))
                .Where(m => m != null)
                .Select(m => m!.Name).ToList();

            // Returns configuration axes, not group member infos, so names without a matching MC
            // axis are dropped.
            return hwConfig.GetAxisList().Where(IsMC).Where(ax => masterAxisNames.Contains(ax.Name)).ToList();
        }

        /// <summary>
        /// Ermittelt alle Technologischen Follower der Hw.
        /// </summary>
        public static IEnumerable<IAxis> GetAllTechnoFollowerAxes(IHardwareConfiguration hwConfig)
        {
            List<IAxisGroup> techoMasters = hwConfig.GetAxisGroupList().Where(IsMasterFollower).ToList();

            List<string> followerAxisNames = new List<string>();
            foreach (IAxisGroup tec in techoMasters)
            {
                // Every member with a nonzero coupling counts as a follower, for example gearing
                // (4) or cam (3).
                IEnumerable<string> names = tec.Members.Where(m => m.Coupling != 0).Select(m => m.Name);
                followerAxisNames.AddRange(names);
            }

            // An axis can follow in several groups, so duplicates are removed before matching.
            followerAxisNames = followerAxisNames.Distinct().ToList();

            return hwConfig.GetAxisList().Where(IsMC).Where(ax => followerAxisNames.Contains(ax.Name)).ToList();
        }

        /// <summary>
        /// Ermittelt alle MC-Achsen & TimingDrum, die als ShadowAchse definiert werden können (Efb).
        /// </summary>
        public static IEnumerable<MCShadowAxisDataSource> GetShadowAxisDataSources(IHardwareConfiguration hwConfig)
        {
            Func<IAxis, bool> filter = new Func<IAxis, bool>(delegate(IAxis ax)
            {
                return ax.Info.IsMC
                    && !ax.Info.IsExternalAxis
                    && !ax.Info.IsExternalAxisJX2
                    && !ax.Info.IsShadowAxis
                    && !ax.Info.IsSystembusDummy;
            });

            List<MCShadowAxisDataSource> filteredAxes = hwConfig.GetAxisList()
                .Where(filter)
                .ToList()
                .Select(ax => new MCShadowAxisDataSource(ax.ObjectNumber, ax.Name))
                .ToList();
            // The timing drum is placed first with object number 0 and the fixed name TimingDrum.
            // Consumers can recognise it by that name.
            if (SpecialOptions.Motion.TimingDrumSupported)
            {
                filteredAxes.Insert(
                    0,
                    new MCShadowAxisDataSource(0, MCShadowAxisDataSource.TimingDrum));
            }

            return filteredAxes;
        }

        /// <summary>
        /// <para>Liefert die Menge der verfuegbaren MC-Achsslots, die als externe Achse (External position value source)
        /// verwendet werden koennen.</para>
        /// <para>Ausserdem weitere Einschraenkungen für die externe Achse bzw. wie Modul-Geber auch verwendet werden koennen</para>
        /// </summary>
        public static IEnumerable<MCExternalAxisDataSource> GetExternalAxisDataSources(this IHardwareConfiguration hwConfig)
        {
            Func<IAxis, bool> filter = new Func<IAxis, bool>(delegate(IAxis ax)
            {
                // All conditions must hold. An axis appears at most once, in configuration order.
                return ax.Info.IsMC // must be MC-Axis
                    && !ax.Info.IsExternalAxis // external axis can't be used as external axis
                    && !ax.Info.IsVirtualAxis // virtual axis can't be used as external axis
                    && !ax.Info.IsShadowAxis // shadow axis can't be used as external axis
                    && AxisType.IsPhysicalDevice(ax) // JM-CAN axes can't be used as external axes because hardware is missing
                    && ax.CanUseEncoder2AsExternalAxis; // axis must support the external axis property
            });

            return hwConfig.GetAxisList()
                .Where(filter)
                .ToList()
                .Select(ax => new MCExternalAxisDataSource(ax.ObjectNumber, ax.Name))
                .ToList();
        }

        /// <summary>
        /// Prueft, ob die uebergebene Achsengruppe vom Typen MC-Geo ist
        /// </summary>
        public static bool IsMCGeo(this IAxisGroup? group)
        {
            return group != null && Object.Equals(group.AxisGroupType, "MC-Geo");
        }

        /// <summary>
        /// Prueft, ob die Gruppe eine Achsengruppe von Typ MC-Geo, und Delta2D ist.
        /// </summary>
        public static bool IsDelta2D(this IAxisGroup group)
        {
            // Only the remainder modulo 1000 is compared, so a value such as 1000 + Delta2D still
            // matches. The same rule applies to the other kinematics checks.
            return IsMCGeo(group) && (group.Kinematics % 1000 == (int)SolnoliaAxisKinematics.Delta2D);
        }

        /// <summary>
        /// Prueft, ob die Gruppe eine Achsengruppe von Typ MC-Geo, und Delta3D ist.
        /// </summary>
        public static bool IsDelta3D(this IAxisGroup group)
        {
            return IsMCGeo(group) && (group.Kinematics % 1000 == (int)SolnoliaAxisKinematics.Delta3D);
        }

        /// <summary>
        /// Prueft, ob die Gruppe eine Achsengruppe von Typ MC-Geo, und Scara ist.
        /// </summary>
        public static bool IsScara(this IAxisGroup group)
        {
            return IsMCGeo(group) && (group.Kinematics % 1000 == (int)SolnoliaAxisKinematics.SCARA);
        }

        /// <summary>
        /// Prueft, ob die Gruppe eine Achsengruppe von Typ MC-Geo, und Carthesian ist.
        /// </summary>
        public static bool IsCartesian(this IAxisGroup group)
        {
            return IsMCGeo(group) && (group.Kinematics % 1000 == (int)SolnoliaAxisKinematics.Cartesian);
        }

        /// <summary>
        /// Prueft, ob die Gruppe eine Achsengruppe von Typ MC-Geo, und SerialPoint6Ax ist.
        /// </summary>
        public static bool IsSerial6Ax(IAxisGroup group)
        {
            return IsMCGeo(group) && (group.Kinematics % 1000 == (int)SolnoliaAxisKinematics.SerialPoint6Ax);
        }

        /// <summary>
        /// Prueft, ob die Achsengruppe, vom Typ MC-Global ist
        /// </summary>
        public static bool IsMCGlobal(this IAxisGroup? group)
        {
            return group != null && Object.Equals(group.AxisGroupType, "MC-Global");
        }

        /// <summary>
        /// The MC slot code of an axis (MCAxisConfigData's rule; 009's consistency check).
        /// </summary>
        public static int GetMCSlot(IController mainController, IAxis axis) => MCAxisConfigData.GetMCSlot(mainController, axis);

        /// <summary>
        /// Liefert eine Liste Mitgliedern der IAxisGroup
        /// </summary>
        public static List<IAxis> GetGroupMembers(IHardwareConfiguration hwConfig, IAxisGroup group)
        {
            List<IAxis> members = new List<IAxis>();

            // For each member, only the first axis with that name is taken, compared by exact
            // ordinal Equals. Members without a matching axis are skipped silently, so the result
            // may be shorter than Members.
            foreach (IAxisGroupMemberInfo member in group.Members)
            {
                foreach (IAxis axis in hwConfig.GetAxisList())
                {
                    if (axis.Name.Equals(member.Name))
                    {
                        members.Add(axis);
                        break; // axis found!
                    }
                }
            }

            return members;
        }

        /// <summary>
        /// Liefert zu einer Steuerung die verwendete IP-Adresse.
        /// </summary>
        public static IPAddress GetIP(this IController controller)
        {
            Solnolia.Common.Jet32.JetConnectionParam.Ethernet ethParam = controller.ConnectionParam as Solnolia.Common.Jet32.JetConnectionParam.Ethernet;

            if (ethParam?.IP != null)
            {
                return ethParam.IP;
            }

            return new IPAddress(0);
        }

        /// <summary>
        /// Liefert die SetupGroup zu einem JetModule
        /// </summary>
        public static string GetSetupGroup(IJetModule module)
        {
            // Falls back to the module family when there is no axis-specific setup group. A null
            // module yields an empty string.
            string group = module == null ? string.Empty : module.ModuleFamily;

            if (module is IAxis axis && !string.IsNullOrEmpty(axis.Info.SetupGroup))
            {
                group = axis.Info.SetupGroup;
            }

            return group;
        }

        /// <summary>
        /// Liefert die OsciGroup zu einem JetModule
        /// </summary>
        public static string GetOsciGroup(IJetModule? module)
        {
            string group = module == null ? string.Empty : module.ModuleFamily;

            if (module is IAxis axis && !string.IsNullOrEmpty(axis.Info.OsciGroup))
            {
                group = axis.Info.OsciGroup;
            }

            return group;
        }

        /// <summary>
        /// Prüft, ob die uebergebene Hardwarekonfiguration eine simulierte Hardware enthält.
        /// </summary>
        public static bool ContainsSimulatedDevice(IHardwareConfiguration hardwareConfig)
        {
            // Checks the flag on every axis, MC or not, and on every IBusSlave node.
            bool foundSimAxis = hardwareConfig.GetAxisList()
                .Any(ax => ax.IsSimulationAxis);

            bool foundSimBusNode = hardwareConfig.BusNodes.OfType<IBusSlave>()
                .Any(bn => bn.IsSimulation);

            return foundSimAxis || foundSimBusNode;
        }

        /// <summary>
        /// Ermittelt ueber die in die Hardware-Konfiguration eingetragenen Firmware-Version, ob die SPS-Software Multicontrol V3 unterstuetzt
        /// </summary>
        /// 
        /// <param name="hwConfig">
        /// Die Hardware-Konfiguration die ausgewertet wird
        /// </param>
        /// 
        /// <returns>
        /// Die MCX-Version: <br/>
        /// - (2.99.0.0): Unterstützt MCX V3.x quasi als Kompatibilität <br/>
        /// - nullptr : JX3 III 
        /// </returns>
        public static Version GetMcxVersion(this IHardwareConfiguration hwConfig)
        {
            // A null configuration or an unknown OS version returns null, which IsMcxV3 treats as
            // not V3.
            if (hwConfig == null)
            {
                return null;
            }

            if (hwConfig.MainController.OSVersion is null)
            {
                return null;
            }

            Version? osVersion = hwConfig.MainController.OSVersion;
            // Encodes major*100+minor, the same encoding as VersionPoint.ConvertVersion. For
            // example, OS 1.26 gives 126. Build and revision are ignored.
            int osVersionKey = osVersion.Major * 100 + osVersion.Minor;

            // SingleOrDefault throws when two version points share the same OS key. It returns
            // null when none match.
            VersionPoint versionPoint = hwConfig.Controller.ControllerType.VersionPoints.SingleOrDefault(vp => Object.Equals(osVersionKey, vp.OS));

            return versionPoint?.MC;
        }

        /// <summary>
        /// Prueft, ob das uebergebenen MCX Version >= v3.xx
        /// </summary>
        public static bool IsMcxV3(this IHardwareConfiguration hwConfig)
        {
            return IsMcxV3(GetMcxVersion(hwConfig));
        }

        /// <summary>
        /// Prueft, ob die übergebene MCX-Version &gt;= v3.xx ist.
        /// </summary>
        /// <param name="mcxVersion">
        /// Das MCX-Version der abgefragt wird, z.B.: 3.4.0.1105
        /// </param>
        public static bool IsMcxV3(Version mcxVersion)
        {
            return (mcxVersion != null) && (mcxVersion.CompareTo(MCX_V3_X) >= 0);
        }

        /// <summary>
        /// Prüft, ob 2 MCX-Versionen zueinander kompatibel sind.
        /// </summary>
        public static bool AreMcxVersionsCompatible(Version mcxVersion1, Version mcxVersion2)
        {
            // Two versions are compatible when both are on the same side of the V3 threshold. Two
            // null versions are compatible.
            return HardwareConfigurationUtilities.IsMcxV3(mcxVersion1) == HardwareConfigurationUtilities.IsMcxV3(mcxVersion2);
        }

        /// <summary>
        /// This is the lower bound used by IsMcxV3, and a version equal to it counts as V3.
        /// </summary>
        public static readonly Version MCX_V3_X = new Version(2, 99, 0, 0);
    }

    /// <summary>
    /// Beschreibt den kleinsten gemeinsamen Nenner, der für die Anzeige einer Achsen bzw. AxisGroup in der UI benötigt wird.
    /// </summary>
    public class MCShadowAxisDataSource
    {
        public const string TimingDrum = "Timing Drum";

        /// <summary>
        /// Instances are created only inside this assembly, from the axis lists or the timing-drum
        /// entry.
        /// </summary>
        internal MCShadowAxisDataSource(int mcObjNo, string name)
        {
            ObjectNo = mcObjNo;
            Name = name;
        }

        /// <summary>
        /// Das von der MC verwendete ObjectNo fuer die Achse.
        /// </summary>
        public int ObjectNo { get; private set; }

        /// <summary>
        /// Der Name, der von JetSym vergeben wurde (muss nicht zwingend so heißen!)
        /// </summary>
        public string Name { get; private set; }
    }
}
