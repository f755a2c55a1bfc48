/*
 * Builds a static catalog of drive types, keyed by name, from an XML document that XmlUtilities
 * supplies for this assembly. It then answers per-drive questions about supported encoders,
 * allowed motors, device voltage and the 16 kHz recommendation. The static constructor adds the
 * NoDrive entry first and then turns each DriveType node into an instance. Each instance
 * constructor resolves controller limits and DC link settings from the fixed tables in the nested
 * classes, derives the device voltage, reads the OS versions and builds the motor list. Get
 * returns null for unknown names, but the encoder and motor switches throw ArgumentException for
 * names they do not list. Properties are set only in constructors and are read-only afterwards.
 */
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Solnolia.Motion.Data
{
	public class DriveTypeX
	{
		/// <summary>
		/// File name of the drive type XML; it is also combined with the namespace to form the
		/// resource name passed to XmlUtilities.
		/// </summary>
		private const string xmlFileName = "DriveTypeX.xml";
		private static readonly string xmlResource;
		/// <summary>
		/// Catalog keyed by drive name, case-sensitive under the default string comparer; filled
		/// once in the static constructor.
		/// </summary>
		private static readonly Dictionary<string, DriveTypeX> map;
		/// <summary>
		/// Fallback entry named "NoDrive", with zero ratings, Unknown limits and DC link settings,
		/// and a null OS and ErrorGroup.
		/// </summary>
		internal static readonly DriveTypeX NO_DRIVE;
		/// <summary>
		/// Drive names for which Is16kHzNotRecommended returns true.
		/// </summary>
		private static readonly string[] jm;

		static DriveTypeX()
		{
			// Resource name is the namespace plus the file name; for example, the namespace
			// Solnolia.Motion.Data gives "Solnolia.Motion.Data.DriveTypeX.xml".
			xmlResource = typeof(DriveTypeX).Namespace + "." + xmlFileName;
			map = new Dictionary<string, DriveTypeX>();
			// NO_DRIVE is built before any XML is read, so its constructor can depend only on the
			// nested tables and Motor.Items.
			NO_DRIVE = new DriveTypeX();
			jm = new string[] { "JM215", "JM225" };

			// The returned document is used without a null check. Any exception thrown while
			// loading or parsing, or by a DriveType constructor, surfaces as a
			// TypeInitializationException on first use of the class.
			XmlDocument doc = XmlUtilities.Get(new XmlUtilities.ResourceDescriptor(Assembly.GetExecutingAssembly(), xmlFileName, xmlResource));

			// NoDrive is registered first, so an XML entry also named "NoDrive" is treated as a
			// duplicate and skipped.
			map.Add(NO_DRIVE.Name, NO_DRIVE);

			XmlNodeList nodes = doc.SelectNodes("//DriveType");
			if (nodes != null)
			{
				foreach (XmlNode node in nodes)
				{
					DriveTypeX driveType = new DriveTypeX(node);
					// On a duplicate name, the first entry wins and later ones are only traced, so
					// loading continues with the rest of the nodes.
					if (map.ContainsKey(driveType.Name))
					{
						Trace.TraceError(string.Format("DriveType with same Name '{0}' already exists.", driveType.Name));
						continue;
					}
					else
					{
						map.Add(driveType.Name, driveType);
					}
				}
			}
		}

		/// <summary>
		/// Resolves through the axis's configured drive type name; a null axis, Info or DriveType
		/// throws before the lookup.
		/// </summary>
		public static DriveTypeX Get(IAxis axis)
		{
			return Get(axis.Info.DriveType.Name);
		}

		/// <summary>
		/// Returns null rather than throwing for null, empty or unregistered names; callers must
		/// check the result.
		/// </summary>
		public static DriveTypeX Get(string id)
		{
			if(string.IsNullOrEmpty(id) || !map.ContainsKey(id))
			{
				return null;
			}
			return map[id];
		}

		/// <summary>
		/// Live view over the catalog values, NoDrive included; Dictionary does not specify the
		/// enumeration order.
		/// </summary>
		public static IEnumerable<DriveTypeX> Items
		{
			get
			{
				return map.Values.AsEnumerable();
			}
		}

		/// <summary>
		/// Used only for NO_DRIVE. GetMotors reaches its NoDrive case here, so the motor list keeps
		/// only unknown and external motors.
		/// </summary>
		private DriveTypeX()
		{
			Name = "NoDrive";
			JMSupport = false;
			MCSupport = false;
			EthernetSupport = false;
			DeviceNominalCurrent = 0;
			Limits = ControllerLimits.Get("Unknown");
			DCLink = DCLinkSettings.Get("Unknown");
			OS = null;
			DeviceVoltage = 0;
			MotorList = GetMotors(this);
		}

		/// <summary>
		/// Every XML node name must appear in the GetMotors switch, or its ArgumentException aborts
		/// the whole static initialization.
		/// </summary>
		private DriveTypeX(XmlNode node)
		{
			#region fetch values
			// Name is read without a default, so a node without @name gives whatever GetValue
			// returns for a missing attribute.
			Name = XmlUtilities.GetValue<string>(node, "@name");
			JMSupport = XmlUtilities.GetValue<bool>(node, "@jm", false);
			MCSupport = XmlUtilities.GetValue<bool>(node, "@mc", false);
			EthernetSupport = XmlUtilities.GetValue<bool>(node, "@ethernet", false);
			DeviceNominalCurrent = XmlUtilities.GetValue<int>(node, "./DeviceNominalCurrent", 0);
			// Limits and DC link entries are referenced by ID; a missing element or an unmatched
			// ID falls back to the Unknown entry.
			string limits = XmlUtilities.GetValue<string>(node, "./ControllerLimits", "Unknown");
			string dcLink = XmlUtilities.GetValue<string>(node, "./DCLinkSettings", "Unknown");
			#endregion

			#region rehash IDs to objects
			Limits = ControllerLimits.Get(limits);
			DCLink = DCLinkSettings.Get(dcLink);
			// DriveOS calls SelectNodes on this node directly, so each DriveType node needs an OS
			// child element.
			OS = new DriveOS(node.SelectSingleNode("OS"));
			// Must run after DCLink is assigned; for example, JM2xx_560V gives 560, which maps to
			// 400.
			DeviceVoltage = GetDeviceVoltage(DCLink);
			// Must run after Name is set, because GetMotors selects its filter by Name.
			MotorList = GetMotors(this);
			#endregion

			// When @err is absent, the error group defaults to the drive's own name.
			ErrorGroup = XmlUtilities.GetValue<string>(node, "@err", Name);
		}

		public string Name { get; private set; }
		public string ErrorGroup { get; private set; }
		public int DeviceVoltage { get; private set; }
		public int DeviceNominalCurrent { get; private set; }
		public bool JMSupport { get; private set; }
		public bool MCSupport { get; private set; }
		public bool EthernetSupport { get; private set; }
		public ControllerLimits Limits { get; private set; }
		public DCLinkSettings DCLink { get; private set; }
		public DriveOS OS { get; private set; }
		public IEnumerable<Motor> MotorList { get; private set; }

		public IEnumerable<EncoderType> GetEncodersJM2xx(Version osVersion, bool anyBusAvailable)
		{
			return GetEncodersJM2xx(this, osVersion, anyBusAvailable);
		}
		/// <summary>
		/// Convenience overload for slot 1; only slot 2 selects different lists, so every other
		/// slot number behaves like slot 1.
		/// </summary>
		public IEnumerable<int> GetEncoders(Version osVersion)
		{
			const int slot = 1;
			return GetEncoders(this, osVersion, slot);
		}
		public IEnumerable<int> GetEncoders(Version osVersion, int slot)
		{
			return GetEncoders(this, osVersion, slot);
		}
		public static bool Is16kHzRecommended(DriveType drive, IMotorData motor)
		{
			return Is16kHzRecommended(drive, motor.Inductance, motor.Resistance);
		}
		/// <summary>
		/// True only for a 400 V device not in the jm list, with positive inductance and resistance
		/// and inductance at most twice the resistance. Example: inductance 3 and resistance 2
		/// gives 3 &lt;= 4, so true; inductance 5 and resistance 2 gives 5 &gt; 4, so false.
		/// </summary>
		public static bool Is16kHzRecommended(DriveType drive, double inductance, double resistance)
		{
			return MotionUtilities.Is400VDevice(drive) && !Is16kHzNotRecommended(drive) && inductance > 0 && resistance > 0 && inductance <= (2 * resistance);
		}
		public static bool Is16kHzNotRecommended(DriveType drive)
		{
			// A null drive gives false; the name match is exact and case-sensitive.
			return drive != null && jm.Contains(drive.Name);
		}

		/// <summary>
		/// Maps nominal DC link voltage to a device class: 0→0, 48→48, 325→230, 560→400. Null
		/// settings give 0. Any other voltage throws, so a new DCLinkSettings entry with another
		/// nominal voltage needs a case here.
		/// </summary>
		private static int GetDeviceVoltage(DCLinkSettings settings)
		{
			int deviceVoltage = 0;

			if (settings != null)
			{
				switch (settings.NominalDCLinkVoltage)
				{
					case 0: deviceVoltage = 0; break;
					case 48: deviceVoltage = 48; break;
					case 325: deviceVoltage = 230; break;
					case 560: deviceVoltage = 400; break;
					default: throw new ApplicationException("Unexpected nominal DC link voltage: " + settings.NominalDCLinkVoltage);
				}
			}
			return deviceVoltage;
		}
        /// <summary>
        /// Returns EncoderType objects chosen by drive name, some gated by OS version and bus
        /// availability. osVersion is dereferenced only in the JM105/JM108, JM2xx and JMD203 cases,
        /// so a null version throws only there.
        /// </summary>
        private static IEnumerable<EncoderType> GetEncodersJM2xx(DriveTypeX driveType, Version osVersion, bool anyBusAvailable)
		{
			List<EncoderType> encoders = new List<EncoderType>();
			switch (driveType.Name)
			{
				#region Encoders for each drive type
				case "JM1xxEncoder":
					encoders.AddRange(new[] { 0, 1, 2, 3, 4, 6, 7, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 }.Select(typeId => EncoderType.Get(typeId)));
					break;
				case "JM105":
				case "JM108":
					encoders.AddRange(new[] { 0, 1, 4, 5, 11 }.Select(typeId => EncoderType.Get(typeId)));
					// Version.CompareTo >= 0 means the OS is at least 2.11; an OS of 2.10 gets
					// only the five base encoders.
					if (osVersion.CompareTo(new Version(2, 11)) >= 0)
						encoders.Add(EncoderType.Get(16)); /* MiniAbs II */
					if (osVersion.CompareTo(new Version(2, 14)) >= 0)
						encoders.Add(EncoderType.Get(19)); /* EcoAbs */
					break;
				case "JM203":
				case "JM204":
				case "JM206":
				case "JM208":
				case "JM215":
				case "JM225":
					// Example: JM206 with OS 2.12 and no bus gives IDs 0–11 plus 17 and 18 (14
					// entries). With a bus and OS 2.13 it also gets 12–14 and 15.
					for (int typeId = 0; typeId <= 11; typeId++)
						encoders.Add(EncoderType.Get(typeId));
					if (anyBusAvailable && osVersion.CompareTo(new Version(2, 10)) >= 0)
					{
						/* now including EnDat */
						for (int typeId = 12; typeId <= 14; typeId++)
							encoders.Add(EncoderType.Get(typeId));
					}
					if (anyBusAvailable && osVersion.CompareTo(new Version(2, 13)) >= 0)
						encoders.Add(EncoderType.Get(15)); /* DRSI */
					if (osVersion.CompareTo(new Version(2, 12)) >= 0)
					{
						/* now including MiniAbs II */
						for (int typeId = 17; typeId <= 18; typeId++)
							encoders.Add(EncoderType.Get(typeId));
					}
					break;
				/* JMD203uses the same encoders as the JM2xx, although its motor interfaces are not identical */
				case "JMD203":
					// Same as the JM2xx case but without the bus-dependent IDs 12–15.
					for (int typeId = 0; typeId <= 11; typeId++)
						encoders.Add(EncoderType.Get(typeId));
					if (osVersion.CompareTo(new Version(2, 12)) >= 0)
					{
						/* including MiniAbs II */
						for (int typeId = 17; typeId <= 18; typeId++)
							encoders.Add(EncoderType.Get(typeId));
					}
					break;
				case "JX3SV1": /* no .eio files available */
					encoders.AddRange(new[] { 0, 4 }.Select(typeId => EncoderType.Get(typeId)));
					break;
				case "JM502-2":
				case "JM503-2":
				case "JM505-2":
				case "JM506-2":
				case "JM508-2":
				case "JM510-2":
				case "JM513-2":
				case "JM503-3":
				case "JM506-3":
				case "JM512-3":
				case "JM524-3":
				case "JM530-3":
				case "JM500":
				case "JM500-I4":
					encoders.AddRange(new[] { 0, 1, 2, 4, 5 }.Select(typeId => EncoderType.Get(typeId)));
					break;
				case "JMD502-2-A1":
				case "JMD504-2-A2":
				case "JMD504-2-A3":
				case "JM502-1.8":
				case "JM504-3.4":
				case "JM504-4.5":
				case "JM504-6.8":
					encoders.AddRange(new[] { 0, 4, 5 }.Select(typeId => EncoderType.Get(typeId)));
					break;
				case "JM600":
					encoders.AddRange(new[] { 0 }.Select(typeId => EncoderType.Get(typeId)));
					break;
				case "JMxxxx":
					encoders.AddRange(new[] { 0, 1 }.Select(typeId => EncoderType.Get(typeId)));
					break;
				case "JM1005":
				case "JM1005-I4":
					encoders.AddRange(new[] { 0, 4, 19 }.Select(typeId => EncoderType.Get(typeId)));
					break;
				case "JM1008":
				case "JM1008-I4":
					encoders.AddRange(new[] { 0, 1, 4, 5, 16, 19 }.Select(typeId => EncoderType.Get(typeId)));
					break;
				case "JM1206":
				case "JM1404":
				case "JM1407":
				case "JM1416":
				case "JM1432":
				case "JM3503":
				case "JMD3503":
				case "JMT3503":
				case "JM3506":
				case "JMD3506":
				case "JMT3506":
				case "JM3512":
				case "JMD3512":
				case "JMT3512":
				case "JM3516":
				case "JMD3516":
				case "JM3518":
				case "JM3524":
				case "JM3532":
					encoders.AddRange(new[] { 0, 1, 2, 3, 4, 6, 7, 9, 10 }.Select(typeId => EncoderType.Get(typeId)));
					break;
				// NoDrive and JM300 return an empty list rather than throwing.
				case "NoDrive":
					break;
				case "JM300":
					break;
				// Names not listed here, such as JM5xxB, JM2xxx, ANG or the JMX drives, throw, so
				// callers must only use this for drives it covers.
				default:
					throw new ArgumentException(string.Format("No encoders configured for drive type '{0}'", driveType.Name));
				#endregion
			}

			return encoders;
        }

        /// <summary>
        /// Returns plain integer encoder IDs per drive name and slot. This table covers a different
        /// set of names from GetEncodersJM2xx; JM105 or JM2xx names, for example, throw here.
        /// </summary>
        private static IEnumerable<int> GetEncoders(DriveTypeX driveType, Version osVersion, int slot)
		{
			List<int> encoders = new List<int>();
			switch (driveType.Name)
			{
				#region Encoders for each drive type
				case "JM502-2":
				case "JM503-2":
				case "JM505-2":
				case "JM506-2":
				case "JM508-2":
				case "JM510-2":
				case "JM513-2":
				case "JM503-3":
				case "JM506-3":
				case "JM512-3":
				case "JM524-3":
				case "JM530-3":
				case "JM500":
				case "JM500-I4":
					// Slot 2 gets a reduced list; any other slot value gets the full list.
					if (slot == 2)
						encoders.AddRange(new[] { 0, 4 });
					else
						encoders.AddRange(new[] { 0, 1, 2, 4, 5, 8, 9 });
					break;
				case "JM5xxB":
					if (slot == 2)
						encoders.AddRange(new[] { 0, 4 });
					else
						encoders.AddRange(new[] { 0, 1, 2, 4, 5, 8, 9, 10 });
					break;
				case "JMD502-2-A1":
				case "JMD504-2-A2":
				case "JMD504-2-A3":
				case "JM502-1.8":
				case "JM504-3.4":
				case "JM504-4.5":
				case "JM504-6.8":
					if (slot == 2)
						encoders.AddRange(new[] { 0 });
					else
						encoders.AddRange(new[] { 0, 4, 5 });
					break;
				case "JMxxxx":
					encoders.AddRange(new[] { 0, 1 }); // Resolver
					break;
				case "JM1005":
				case "JM1005-I4":
				case "JM1008":
				case "JM1008-I4":
					encoders.AddRange(new[] { 0, 1, 4, 5, 6, 7 });
					break;
				case "JM2xxx":
				case "JMD2xxx":
				case "JM2xxx-S2":
				case "JMD2xxx-S2":
					encoders.AddRange(new[] { 0, 1, 2, 3, 4, 5, 6, 7 });
					break;
				case "JM1206":
				case "JM1404":
				case "JM1407":
				case "JM1416":
				case "JM1432":
				case "JM3503":
				case "JMD3503":
				case "JMT3503":
				case "JM3506":
				case "JMD3506":
				case "JMT3506":
				case "JM3512":
				case "JMD3512":
				case "JMT3512":
				case "JM3516":
				case "JMD3516":
				case "JM3518":
				case "JM3524":
				case "JM3532":
				case "JM3503-S2":
				case "JMD3503-S2":
				case "JMT3503-S2":
				case "JM3506-S2":
				case "JMD3506-S2":
				case "JMT3506-S2":
				case "JM3512-S2":
				case "JMD3512-S2":
				case "JMT3512-S2":
				case "JM3516-S2":
				case "JMD3516-S2":
				case "JM3518-S2":
					encoders.AddRange(new[] { 0, 1, 2, 3, 4, 5, 6 });
					break;
				// For the JMX drives, slot 2 and the other slots get different lists, and slots
				// other than 2 get only ID 2.
				case "JMX22-15009":
					if (slot == 2)
						encoders.AddRange(new[] { 0 });
					else
						encoders.AddRange(new[] { 2 });
					break;
				case "JMX24-15026":
				case "JMX24-15032":
				case "JMX40-15050":
				case "JMX50-15117":
					if (slot == 2)
						encoders.AddRange(new[] { 0, 4 });
					else
						encoders.AddRange(new[] { 2 });
					break;
				case "ANG":
					encoders.AddRange(new[] { 0, 1, 2, 3, 4, 5 });
					break;
				// NoDrive yields an empty list instead of an exception.
				case "NoDrive":
					break;
				default:
					throw new ArgumentException(string.Format("No encoders configured for drive type '{0}'", driveType.Name));
				#endregion
			}

			return encoders;
		}
		/// <summary>
		/// Chooses a motor filter by drive name. The default accepts only unknown and external
		/// motors; some drives accept all motors, others accept motors with DCLinkVoltage &gt;= 320
		/// or special ones. Each JMX drive instead gets one fixed motor by ID.
		/// </summary>
		private static IEnumerable<Motor> GetMotors(DriveTypeX driveType)
		{
			#region filter motors
			// Unknown and external placeholder motors pass every filter except the fixed JMX
			// lists.
			Func<Motor, bool> isSpecial = motor =>
			{
				if (motor.Value == Motor.ID_UNKNOWN_MOTOR)
					return true;
				if (motor.Value == Motor.ID_EXTERNAL_MOTOR)
					return true;
				return false;
			};
			Func<Motor, bool> filter = isSpecial;
			switch (driveType.Name)
			{
				#region Special Handling
				case "JM105":
				case "JM108":
					filter = motor => true;
					break;
				case "JM203":
				case "JM204":
				case "JM206":
				case "JM208":
				case "JM215":
				case "JM225":
				case "JMD203":
					filter = motor =>
					{
						// Example: a motor with DCLinkVoltage 560 passes, one with 48 is rejected
						// unless it is the unknown or external placeholder.
						return motor.DCLinkVoltage >= 320 || isSpecial(motor);
					};
					break;
				case "JX3SV1":
					filter = isSpecial;
					break;
				case "JM300":
					filter = isSpecial;
					break;
				case "JM600":
					filter = isSpecial;
					break;
				case "JMxxxx":
					filter = motor =>
					{
						return motor.DCLinkVoltage >= 320 || isSpecial(motor);
					};
					break;
				case "JM502-2":
				case "JM503-2":
				case "JM505-2":
				case "JM506-2":
				case "JM508-2":
				case "JM510-2":
				case "JM513-2":
				case "JM503-3":
				case "JM506-3":
				case "JM512-3":
				case "JM524-3":
				case "JM530-3":
				case "JMD502-2-A1":
				case "JMD504-2-A2":
				case "JMD504-2-A3":
				case "JM502-1.8":
				case "JM504-3.4":
				case "JM504-4.5":
				case "JM504-6.8":
				case "JM500":
				case "JM500-I4":
				case "JM5xxB":
					filter = motor =>
					{
						return motor.DCLinkVoltage >= 320 || isSpecial(motor);
					};
					break;
				case "JM1005":
				case "JM1005-I4":
				case "JM1008":
				case "JM1008-I4":
					filter = motor => true;
					break;
				case "JM2xxx":
				case "JMD2xxx":
				case "JM2xxx-S2":
				case "JMD2xxx-S2":
					filter = motor =>
					{
						return motor.DCLinkVoltage >= 320 || isSpecial(motor);
					};
					break;
				case "JM1206":
				case "JM1404":
				case "JM1407":
				case "JM1416":
				case "JM1432":
				case "JM3503":
				case "JMD3503":
				case "JMT3503":
				case "JM3506":
				case "JMD3506":
				case "JMT3506":
				case "JM3512":
				case "JMD3512":
				case "JMT3512":
				case "JM3516":
				case "JMD3516":
				case "JM3518":
				case "JM3524":
				case "JM3532":
				case "JM3503-S2":
				case "JMD3503-S2":
				case "JMT3503-S2":
				case "JM3506-S2":
				case "JMD3506-S2":
				case "JMT3506-S2":
				case "JM3512-S2":
				case "JMD3512-S2":
				case "JMT3512-S2":
				case "JM3516-S2":
				case "JMD3516-S2":
				case "JM3518-S2":
					filter = motor =>
					{
						return motor.DCLinkVoltage >= 320 || isSpecial(motor);
					};
					break;
				#endregion
				case "JMX22-15009":
					// These cases return immediately, bypassing both the filter and the JMX
					// exclusion; Motor.Get's result is placed in the list as returned.
					return new List<Motor>
					{
						Motor.Get(800)
					};
				case "JMX24-15026":
					return new List<Motor>
					{
						Motor.Get(801)
					};
				case "JMX24-15032":
					return new List<Motor>
					{
						Motor.Get(802)
					};
				case "JMX40-15050":
					return new List<Motor>
					{
						Motor.Get(803)
					};
				case "JMX50-15117":
					return new List<Motor>
					{
						Motor.Get(804)
					};
				case "ANG":
					filter = motor => true;
					break;
				// NoDrive and JM1xxEncoder keep the default isSpecial filter.
				case "NoDrive":
				case "JM1xxEncoder":
					break;
				// Throwing here, from inside a constructor, makes an unlisted drive name in the
				// XML fail type initialization.
				default:
					throw new ArgumentException(string.Format("No motors configured for drive type '{0}'", driveType.Name));
			}
			#endregion

			#region apply filter
			// Motors whose ID starts with "JMX" are excluded, and the rest are ordered with the
			// default comparer. The query is deferred, so Motor.Items is re-read and filtered on
			// every enumeration of MotorList.
			IEnumerable<Motor> motors = Motor.Items.Where(motor => !motor.ID.StartsWith("JMX")).Where(filter).OrderBy(motor => motor);
			#endregion
			return motors;
		}

		public class DriveOS
		{
			/// <summary>
			/// Versions are parsed with Version.Parse, so a malformed Version element throws a
			/// FormatException during catalog loading.
			/// </summary>
			internal DriveOS(XmlNode node)
			{
				ID = XmlUtilities.GetValue<string>(node, "@id");
				List<Version> versions = node.SelectNodes("./Version").Cast<XmlNode>().Select(versionNode => Version.Parse(versionNode.InnerText)).ToList();
				// Sorted ascending, so the first element is the oldest version and the last the
				// newest.
				versions.Sort();
				Versions = versions.AsReadOnly();
			}
			public string ID { get; private set; }
			public IEnumerable<Version> Versions { get; private set; }
		}

		public class ControllerLimits
		{
			public const string ID_UNKNOWN = "Unknown";
			/// <summary>
			/// Fixed read-only table; the Unknown entry must stay in it because Get falls back to
			/// it.
			/// </summary>
			private static readonly IEnumerable<ControllerLimits> limits;
			private readonly string _id;

			static ControllerLimits()
			{
				limits = new List<ControllerLimits>
				{
					new ControllerLimits(ID_UNKNOWN
						, 0, 0, 0
						, 0, 0
						, 250),
					new ControllerLimits("JM1xx_JMD203"
						, 511.99, 0.125, 16384
						, 511.99, 0.0625
						, 120),
					new ControllerLimits("JM2xx"
						, 127.99, 0.25, 8192
						, 31.99, 0
						, 1000),
					new ControllerLimits("JM1xxx"
						, 111.11, 0.11, 7777
						, 33.33, 0
						, 1000),
					new ControllerLimits("JM3xxx"
						, 111.11, 0.11, 7777
						, 33.33, 0
						, 1000),
				}.AsReadOnly();
			}
			/// <summary>
			/// Null, empty and unmatched IDs all return the Unknown entry. Matching is exact and
			/// case-sensitive, and if IDs repeat, the first in table order wins. Example: "JM2xx"
			/// gives SpeedKpMax 127.99.
			/// </summary>
			public static ControllerLimits Get(string id)
			{
				if(string.IsNullOrEmpty(id))
				{
					id = ID_UNKNOWN;
				}
				List<ControllerLimits> find = limits.Where(l => l._id.Equals(id)).ToList();
				if(!find.Any())
				{
					find = limits.Where(l => l._id.Equals(ID_UNKNOWN)).ToList();
				}
				return find.ElementAt(0);
			}

			private ControllerLimits(string id
					, double speedKpMax, double speedTnMin, double speedTnMax
					, double currentKpMax, double currentTnMin
					, int ke)
			{
				_id = id;
				SpeedKpMax = speedKpMax;
				SpeedTnMin = speedTnMin;
				SpeedTnMax = speedTnMax;
				CurrentKpMax = currentKpMax;
				CurrentTnMin = currentTnMin;
				Ke = ke;
			}

			public double SpeedKpMax { get; private set; }
			public double SpeedTnMin { get; private set; }
			public double SpeedTnMax { get; private set; }
			public double CurrentKpMax { get; private set; }
			public double CurrentTnMin { get; private set; }
			public int Ke { get; private set; }
		}
		public class DCLinkSettings
		{
			public const string ID_UNKNOWN = "Unknown";
			/// <summary>
			/// Fixed read-only table; every nominal voltage in it must be one that GetDeviceVoltage
			/// maps, or building a drive that references it throws.
			/// </summary>
			private static readonly IEnumerable<DCLinkSettings> settings;
			private readonly string _id;

			static DCLinkSettings()
			{
				settings = new List<DCLinkSettings>
				{
					new DCLinkSettings(ID_UNKNOWN
						, 0, 0, 0
						, 0, 0
						, 0),
					new DCLinkSettings("JM1xx_48V"
						, 60, 60, 10
						, 60, 10
						, 48),
					new DCLinkSettings("JM2xx_325V"
						, 480, 480, 120
						, 480, 120
						, 325),
					new DCLinkSettings("JM2xx_560V"
						, 880, 880, 400
						, 880, 400
						, 560),
					new DCLinkSettings("JM1xxx_325V"
						, 480, 480, 120
						, 480, 120
						, 325),
					new DCLinkSettings("JM1xxx_560V"
						, 888, 888, 444
						, 888, 444
						, 560),
					new DCLinkSettings("JM3xxx_560V"
						, 888, 888, 444
						, 888, 444
						, 560),
				}.AsReadOnly();
			}
			/// <summary>
			/// Same lookup rules as ControllerLimits.Get: empty or unmatched IDs give Unknown,
			/// whose nominal voltage is 0 and maps to device voltage 0.
			/// </summary>
			public static DCLinkSettings Get(string id)
			{
				if(string.IsNullOrEmpty(id))
				{
					id = ID_UNKNOWN;
				}

				List<DCLinkSettings> find = settings.Where(s => s._id.Equals(id)).ToList();
				if(!find.Any())
				{
					find = settings.Where(s => s._id.Equals(ID_UNKNOWN)).ToList();
				}
				return find.ElementAt(0);
			}

			private DCLinkSettings(string id
					, int maxMax, int maxDefault, int minDefault
					, int maxTrip, int minTrip
					, int nomDCLinkVolt)
			{
				_id = id;
				MaxMax = maxMax;
				MaxDefault = maxDefault;
				MinDefault = minDefault;
				MaxTrip = maxTrip;
				MinTrip = minTrip;
				NominalDCLinkVoltage = nomDCLinkVolt;
			}

			public int MaxMax { get; private set; }
			public int MaxDefault { get; private set; }
			public int MinDefault { get; private set; }
			public int MaxTrip { get; private set; }
			public int MinTrip { get; private set; }
			public int NominalDCLinkVoltage { get; private set; }
		}
	}
}
