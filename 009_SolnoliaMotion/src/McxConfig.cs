/*
 * Builds a read-only motion-control configuration of axes, techno groups and geo groups from one
 * of two sources. The first source is a SysConfig XML document, read from a local file or first
 * uploaded from a controller into a temp file. The second is an IHardwareConfiguration object. The
 * static factories pick the source and call the matching private constructor, which fills three
 * lists with one nested config object per XML element or per hardware axis or group. The nested
 * classes have one constructor per source and map source codes onto the interface enums, and
 * nothing changes after construction. The XML factories return null instead of throwing when any
 * step fails.
 */
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Data.Kinematic;
using Solnolia.Motion.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using static Solnolia.Common.Hardware.MCAxisConfigData;
using AxisMechanism = Solnolia.Motion.Interfaces.AxisMechanism;
using TechnoCouplingType = Solnolia.Motion.Interfaces.TechnoCouplingType;
namespace Solnolia.Motion
{
    public class McxConfig : IMcxConfig
    {
        #region sysconfig static methods
        /// <summary>
        /// Location of the configuration file on the controller's file system; only
        /// ReadSysConfigFromController uses it.
        /// </summary>
        private const string SYSCONFIG_PATH = @"/SysConfig/SysConfig.xml";

        /// <summary>
        /// Connects over Ethernet, uploads the controller's SysConfig.xml into a temp file and
        /// parses it with ReadLocalSysConfig. Any exception is written to Trace and yields null.
        /// ReadLocalSysConfig also returns null on a parse failure, so a null result covers
        /// connection, upload and parse errors alike.
        /// </summary>
        public static IMcxConfig ReadSysConfigFromController(int ctrlId, IPAddress ipAddress)
        {
            var ethernetParam = new JetConnectionParam.Ethernet(ctrlId, ipAddress, 0, 2000);
            IJet32Adapter adapter = null;
            // GetTempFileName already creates an empty file on disk, so the finally block must
            // delete it even when Get, Connect or Upload throws.
            string tempFullName = Path.GetTempFileName();

            try
            {
                adapter = Jet32Adapter.Get(ethernetParam);
                adapter.Connect();

                adapter.FileSystem.Upload(SYSCONFIG_PATH, new FileInfo(tempFullName));

                // The return value is computed before finally runs, and XmlDocument.Load has read
                // the whole file into memory by then, so disconnecting and deleting the temp file
                // afterwards does not affect the result.
                return ReadLocalSysConfig(tempFullName);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            finally
            {
                // adapter is still null if Jet32Adapter.Get threw, hence the null-conditional
                // call.
                adapter?.Disconnect();
                if (File.Exists(tempFullName))
                    File.Delete(tempFullName);
            }
            return null;
        }

        /// <summary>
        /// Loads the whole document and builds the config from it; the MC version is unknown on
        /// this path. A missing file, malformed XML or an exception from any nested constructor
        /// (for example int.Parse of a DataSource value) is traced and turned into null.
        /// </summary>
        public static IMcxConfig ReadLocalSysConfig(string path)
        {
            try
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.Load(path);
                return new McxConfig(xmlDoc);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Unlike the XML factories, exceptions raised while reading the hardware configuration are
        /// not caught and reach the caller.
        /// </summary>
        public static IMcxConfig GetFromHardwareConfig(IHardwareConfiguration hwConfig)
        {
            return new McxConfig(hwConfig);
        }
        #endregion


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The three lists are filled only by the constructors, in document or hardware-list order,
        /// and are then exposed read-only through the interface properties.
        /// </summary>
        private readonly IList<IMcxAxisConfig> axisList = new List<IMcxAxisConfig>();
        private readonly IList<IMcxTechnoConfig> technoList = new List<IMcxTechnoConfig>();
        private readonly IList<IMcxGeoConfig> geoList = new List<IMcxGeoConfig>();

		readonly IMcxInfo mcxInfo;
		private McxConfig(XmlDocument xmlDoc)
        {
            mcxInfo = new McxInfo(new Version(0, 0, 0, 0)); // unknown mc version, read from local sysconfig

            // The leading // matches MotionControl at any depth, so every Axis element under any
            // MotionControl/Axes element becomes one axis config.
            var xmlAxes = xmlDoc.SelectNodes(@"//MotionControl/Axes/Axis");
            if (xmlAxes != null)
                foreach (XmlElement xmlAxis in xmlAxes)
                    axisList.Add(new McxAxisConfig(xmlAxis));

            var xmlTechnos = xmlDoc.SelectNodes(@"//MotionControl/TechnoGroups/Techno");
            if (xmlTechnos != null)
                foreach (XmlElement xmlTechno in xmlTechnos)
                    technoList.Add(new McxTechnoConfig(xmlTechno));

            var xmlGeos = xmlDoc.SelectNodes(@"//MotionControl/GeoGroups/Geo");
            if (xmlGeos != null)
                foreach (XmlElement xmlGeo in xmlGeos)
                    geoList.Add(new McxGeoConfig(xmlGeo));
        }

		private McxConfig(IHardwareConfiguration hwConfig)
        {
            Version mcxVersion = HardwareConfigurationUtilities.GetMcxVersion(hwConfig);
            mcxInfo = new McxInfo(mcxVersion);

            // GetAxisList is also passed to each group constructor, which resolves group members
            // to axes by name against it.
            foreach (IAxis axis in hwConfig.GetAxisList())
                axisList.Add(new McxAxisConfig(axis));

            // Techno and geo groups are selected by separate filters, so a group with both
            // IsTechno and IsGeo set ends up in both lists.
            foreach (IAxisGroup techno in hwConfig.GetAxisGroupList().Where(g => g.IsTechno))
                technoList.Add(new McxTechnoConfig(techno, hwConfig.GetAxisList()));

            foreach (IAxisGroup geo in hwConfig.GetAxisGroupList().Where(g => g.IsGeo))
                geoList.Add(new McxGeoConfig(geo, hwConfig.GetAxisList()));
        }

        /// <summary>
        /// The configuration as a whole has the fixed identity 0 and a constant display name.
        /// </summary>
        public int ObjectID
        {
            get { return 0; }
        }

        public string Name
        {
            get { return "MCX (MC-Global)"; }
        }

        public IMcxInfo McxInfo
        {
            get { return mcxInfo; }
        }

        public IEnumerable<IMcxAxisConfig> AxisList
        {
            get { return axisList; }
        }

        public IEnumerable<IMcxTechnoConfig> TechnoList
        {
            get { return technoList; }
        }

        public IEnumerable<IMcxGeoConfig> GeoList
        {
            get { return geoList; }
        }

        #region Axis
        /// <summary>
        /// Immutable per-axis settings built from an XML Axis element, from a hardware IAxis, or
        /// from explicit values.
        /// </summary>
        private class McxAxisConfig : IMcxAxisConfig
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public McxAxisConfig(XmlElement xmlAxis)
            {
                // -1 is passed as the default value for the object number attribute.
                ObjectID = xmlAxis.GetValue("@AxisObjNo", -1);

                Name = xmlAxis.GetValue("@Name", string.Empty);

                int deviceId = xmlAxis.GetValue("@DeviceId", 0);
                AxisType = GetAxisType(xmlAxis);

                OSVersion = osVersion;
                // The single @Type attribute drives both ModuloType and Mechanism. With the Linear
                // default, the axis gets no modulo and a linear mechanism.
                var axisType = xmlAxis.GetValue("@Type", MCAxisType.Linear);
                ModuloType = GetModuloType(axisType);
                Mechanism = GetMechanism(axisType);
                string dataSource = xmlAxis.GetValue("@DataSource", string.Empty);
                // A DataSource such as "AxisObjNo:12" yields ReferencedObjectNo 12, and any value
                // without that prefix yields 0. The prefix followed by non-numeric text makes
                // int.Parse throw, which aborts the whole document load.
                ReferencedObjectNo = dataSource.StartsWith("AxisObjNo:") ? int.Parse(dataSource.Substring("AxisObjNo:".Length)) : 0;
                // The XML gives no unit scaling, so every factor is 1 and both dimensions are
                // user-defined.
                Units = new Units() { Position = 1, Speed = 1, Acceleration = 1, Jerk = 1, SpeedDimension = SpeedDimension.UserDefined, AccelerationDimension = AccelerationDimension.UserDefined };
            }

			public McxAxisConfig(IAxis axis)
			{
				ObjectID = axis.ObjectNumber;
				Name = axis.Name;
				AxisType = AxisType.GetByName(axis.AxisType);

				OSVersion = osVersion;
				ModuloType = GetModuloType(axis);
				// On this path the mechanism comes only from IsLinear, independent of whether the
				// axis is modulo.
				Mechanism = axis.IsLinear ? AxisMechanism.Linear : AxisMechanism.Rotatory;
				ReferencedObjectNo = axis.ReferencedObjectNumber;
				// The hardware's numeric "specified in" codes are cast straight to the
				// SpeedDimension and AccelerationDimension enums.
				Units = new Units() { Position = axis.UnitPosition, Speed = axis.UnitSpeed, Acceleration = axis.UnitAcceleration, Jerk = axis.UnitJerk, SpeedDimension = (SpeedDimension)axis.UnitSpeedSpecifiedIn, AccelerationDimension = (AccelerationDimension)axis.UnitAccelerationSpecifiedIn };
			}

			/// <summary>
			/// Modulo only applies when IsModulo is true. Direction is compared case-sensitively,
			/// so an unlisted string such as "Positive" leaves the result at None.
			/// </summary>
			private AxisModuloType GetModuloType(IAxis axis)
			{
				AxisModuloType moduloType = AxisModuloType.None;
				if (axis.IsModulo)
				{
					switch (axis.Direction)
					{
						case "bidirectional":
							moduloType = AxisModuloType.BiDirectional;
							break;
						case "positive":
							moduloType = AxisModuloType.UniDirectionalPos;
							break;
						case "negative":
							moduloType = AxisModuloType.UniDirectionalNeg;
							break;
					}
				}
				return moduloType;
			}

            /// <summary>
            /// ReferencedObjectNo is not set here and stays 0.
            /// </summary>
            public McxAxisConfig(int objectID, string name, AxisType axisType, Version osVersion, AxisModuloType moduloType, AxisMechanism mechanism, Units units)
            {
                ObjectID = objectID;
                Name = name;
                AxisType = axisType;

				OSVersion = osVersion;
                ModuloType = moduloType;
                Mechanism = mechanism;
                Units = units;
            }

            /// <summary>
            /// Every axis reports OS version 1.0, whatever its source.
            /// </summary>
            private static readonly Version osVersion = new Version(1, 0);

			public McxProxy.MCObjectClass McxClass { get { return McxProxy.MCObjectClass.Axis; } }
			public int ObjectID { get; }
            public string Name { get; }

            public AxisType AxisType { get; }

            public Version OSVersion { get; }

            public AxisModuloType ModuloType { get; }

            public AxisMechanism Mechanism { get; }

            public bool IsRotatory
            {
                get { return Mechanism == AxisMechanism.Rotatory; }
            }

            /// <summary>
            /// Resolves the axis type name. An axis with a positive DeviceId takes the text of the
            /// node just before the Slave element with that DeviceId. Other axes get a name from
            /// their Mode. The "MC-JMxxxx" fallback remains when no Slave matches, when the lookup
            /// throws, or when Mode is Normal or unlisted.
            /// </summary>
            private static AxisType GetAxisType(XmlElement xmlAxis)
            {
                string axisTypeName = "MC-JMxxxx";

                int deviceId = xmlAxis.GetValue("@DeviceId", 0);
                if (deviceId > 0)
                {
                    try
                    {
                        // device related axis

                        var slaveNode = xmlAxis.OwnerDocument.SelectSingleNode(string.Format(@"//Slave[@DeviceId='{0}']", deviceId));
                        if (slaveNode != null)
                        {
                            // The type name must sit in the node directly before the Slave
                            // element. If there is no preceding sibling, the resulting exception
                            // is caught below and the fallback name is kept.
                            var nextNode = slaveNode.PreviousSibling;
                            axisTypeName = nextNode.InnerText;
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.ToString());
                    }
                }
                else
                {
                    // virtual axis

                    switch (xmlAxis.GetValue("@Mode", MCAxisMode.Normal))
                    {
                        case MCAxisMode.External:
                            axisTypeName = "MC-ExternalAxis";
                            break;
                        case MCAxisMode.Virtual:
                            axisTypeName = "MC-VirtualAxis";
                            break;
                        case MCAxisMode.Shadow:
                            axisTypeName = "MC-ShadowAxis";
                            break;
                    }
                }

                return AxisType.GetByName(axisTypeName);
            }

            /// <summary>
            /// Only the rotatory types with a direction map to a modulo type. Linear,
            /// UniDirectionalLinear, plain Rotatory and any unlisted value give None.
            /// </summary>
            private static AxisModuloType GetModuloType(MCAxisType type)
            {
                switch (type)
                {
                    case MCAxisType.BiDirectionalModuloRotatory:
                    case MCAxisType.BiDirectionalRotatory:
						return AxisModuloType.BiDirectional;
                    case MCAxisType.UniDirectionalModuloPositivRotatory:
                    case MCAxisType.UniDirectionalRotatoryPositiv:
						return AxisModuloType.UniDirectionalPos;
                    case MCAxisType.UniDirectionalModuloNegativRotatory:
                    case MCAxisType.UniDirectionalRotatoryNegativ:
						return AxisModuloType.UniDirectionalNeg;
                    default:
                        return AxisModuloType.None;
                }
            }

            /// <summary>
            /// The modulo-rotatory variants count as Linear here. For example,
            /// BiDirectionalModuloRotatory gives ModuloType BiDirectional, Mechanism Linear and
            /// IsRotatory false, whereas BiDirectionalRotatory gives Rotatory.
            /// </summary>
            private static AxisMechanism GetMechanism(MCAxisType type)
            {
                switch (type)
                {
                    case MCAxisType.Linear:
                    case MCAxisType.UniDirectionalLinear:
                    case MCAxisType.BiDirectionalModuloRotatory:
                    case MCAxisType.UniDirectionalModuloPositivRotatory:
                    case MCAxisType.UniDirectionalModuloNegativRotatory:
						return AxisMechanism.Linear;
                    case MCAxisType.Rotatory:
                    case MCAxisType.BiDirectionalRotatory:
                    case MCAxisType.UniDirectionalRotatoryPositiv:
					case MCAxisType.UniDirectionalRotatoryNegativ:
						return AxisMechanism.Rotatory;
                    default:
                        return AxisMechanism.Linear;
                }
            }

            public int ReferencedObjectNo { get; }

			public Units Units { get; }

			public override string ToString()
            {
                return string.Format("{0} (ID: {1}) - {2}", Name, ObjectID, AxisType.Name);
            }
        }
        #endregion

		#region TechnoMember
		/// <summary>
		/// One follower of a techno group, tied back to its group by TechnoObjectID; MemberIndex is
		/// its 1-based follower position.
		/// </summary>
		private class McxTechnoMemberConfig : IMcxTechnoMemberConfig
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public McxTechnoMemberConfig(int memberIndex, int technoObjectId, XmlElement xmlTechno)
            {
                ObjectID = xmlTechno.GetValue("@AxisObjNo", -1);
                MemberIndex = memberIndex;

                // One numeric code sets both coupling type and coupling source. A missing
                // attribute gives -1, which maps to ElGear on SetPosition.
                var type = xmlTechno.GetValue<int>("@Type", -1);

                CouplingType = GetCouplingType(type);
                CouplingSource = GetCouplingSource(type);
                TechnoObjectID = technoObjectId;
            }

			public McxTechnoMemberConfig(int memberIndex, int technoObjectId, int memberObjID, IAxisGroupMemberInfo member)
			{
				ObjectID = memberObjID;
				MemberIndex = memberIndex;
				CouplingType = GetCouplingType(member.Coupling);
				CouplingSource = GetCouplingSource(member.Coupling);
				TechnoObjectID = technoObjectId;
			}
			public string Name { get { return $"Techno Member ({ObjectID})"; } }

			public int ObjectID { get; }

            public int MemberIndex { get; }

            public TechnoCouplingType CouplingType { get; }

            public TechnoCouplingSource CouplingSource { get; }

            public int TechnoObjectID { get; }

            public override string ToString()
            {
                return string.Format("TechnoMember (ID: {0}) - {1}", ObjectID, Enum.GetName(typeof(TechnoCouplingType), CouplingType));
            }

            /// <summary>
            /// Codes 3 and 31 give Cam. Codes 4 and 41, and every other code, give ElGear.
            /// </summary>
            private static TechnoCouplingType GetCouplingType(int type)
            {
                switch (type)
                {
                    case 3:
                    case 31:
                        return TechnoCouplingType.Cam;
                    case 4:
                    case 41:
                        return TechnoCouplingType.ElGear;
                    default:
                        return TechnoCouplingType.ElGear;
                }
            }

            /// <summary>
            /// Codes 3 and 4 couple to the set position, and 31 and 41 to the actual position.
            /// Combined with GetCouplingType, code 31 means a cam on the actual position.
            /// </summary>
            private static TechnoCouplingSource GetCouplingSource(int type)
            {
                switch (type)
                {
                    case 3:
                    case 4:
                        return TechnoCouplingSource.SetPosition;
                    case 31:
                    case 41:
                        return TechnoCouplingSource.ActualPosition;
                    default:
                        return TechnoCouplingSource.SetPosition;
                }
            }
		}

        /// <summary>
        /// A master/follower group: one master object ID plus an ordered list of followers.
        /// </summary>
        private class McxTechnoConfig : IMcxTechnoConfig
        {
            public event PropertyChangedEventHandler PropertyChanged;

            private readonly List<IMcxTechnoMemberConfig> followers = new List<IMcxTechnoMemberConfig>();
            public McxTechnoConfig(XmlElement xmlTechno)
            {
                ObjectID = xmlTechno.GetValue("@TechnoObjNo", -1);
                Name = xmlTechno.GetValue("@Name", string.Empty);
                TechnoType = xmlTechno.GetValue("@Type", TechnoType.MasterFollower);
                // Takes the master from the Member whose Type is 0, with -1 as the default when
                // none is present.
                MasterObjectID = xmlTechno.GetValue("./Member[@Type='0']/@AxisObjNo", -1);

                // Every member whose Type is not 0 becomes a follower, numbered from 1 in document
                // order.
                var memberNodes = xmlTechno.SelectNodes("Member[@Type != '0']");
                if (memberNodes != null)
                {
                    int index = 1;
                    foreach (XmlElement xmlMember in memberNodes)
                    {
                        var mmGroupMember = new McxTechnoMemberConfig(index, ObjectID, xmlMember);
                        followers.Add(mmGroupMember);
                        index++;
                    }
                }
            }

			public McxTechnoConfig(IAxisGroup techno, IEnumerable<IAxis> axisList)
			{
			var list = axisList.ToList();
			// Hardware group numbers are shifted down by 300, for example object number 305 gives
			// ObjectID 5.
			ObjectID = techno.ObjectNumber - 300;
			Name = techno.Name;
			TechnoType = TechnoType.MasterFollower;

				if (techno.Members.Any())
				{
					// SingleOrDefault throws if more than one member has coupling 0 or more than
					// one axis shares the name, and that exception is not caught. A master that
					// cannot be resolved leaves MasterObjectID at 0, not the -1 the XML path uses.
					string masterAxisName = techno.Members.SingleOrDefault(m => m.Coupling == 0)?.Name;
					var masterAxis = list.SingleOrDefault(ax => Object.Equals(ax.Name, masterAxisName));
					MasterObjectID = masterAxis?.ObjectNumber ?? 0;

					int index = 1;
					// index advances only for members resolved to an axis, so follower indices
					// stay contiguous even when a member is skipped. An empty Members collection
					// leaves MasterObjectID at 0 and no followers.
					foreach (var technoMember in techno.Members.Where(m => m.Coupling != 0))
					{
						var axis = list.SingleOrDefault(ax => Object.Equals(ax.Name, technoMember.Name));
						if (axis != null)
						{
							int axisObjectNumber = axis.ObjectNumber;
							var mmGroupMember = new McxTechnoMemberConfig(index, ObjectID, axisObjectNumber, technoMember);
							followers.Add(mmGroupMember);
							index++;
						}
						else
						{
							Trace.TraceError(techno.Name + ": member " + technoMember.Name + " not found");
						}
					}
				}
			}

			public McxProxy.MCObjectClass McxClass { get { return McxProxy.MCObjectClass.Techno; } }
			public int ObjectID { get; private set; }

            public string Name { get; private set; }

            public TechnoType TechnoType { get; private set; }

            public int MasterObjectID { get; private set; }

            public IEnumerable<IMcxTechnoMemberConfig> Followers
            {
                get { return followers; }
            }

            public override string ToString()
            {
                return string.Format("{0} (ID: {1}) - {2}", Name, ObjectID, Enum.GetName(typeof(TechnoType), TechnoType));
            }
		}
        #endregion

        #region GeoMember
        /// <summary>
        /// One axis in a geo group; the caller decides its kinematic role.
        /// </summary>
        private class McxGeoMemberConfig : IMcxGeoMemberConfig
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public McxGeoMemberConfig(int geoObjectId, GeoMemberRole memberRole, XmlElement xmlTechno)
            {
				ObjectID = xmlTechno.GetValue("@AxisObjNo", -1);
				
				MemberRole = memberRole;
                GeoObjectID = geoObjectId;
            }

			public McxGeoMemberConfig(int geoObjectId, int memberObjID, GeoMemberRole memberRole, IAxisGroupMemberInfo member)
			{
				ObjectID = memberObjID;
				MemberRole = memberRole;
				GeoObjectID = geoObjectId;
			}

			public string Name { get { return $"Geo Member ({ObjectID})"; } }

			public int ObjectID { get; }

            public GeoMemberRole MemberRole { get; }

            public int GeoObjectID { get; }

            public override string ToString()
            {
                return string.Format("GeoMember (ID: {0}) - {1}", ObjectID, Enum.GetName(typeof(GeoMemberRole), MemberRole));
            }
		}

        /// <summary>
        /// A kinematic group whose members carry roles derived from the geo type, with a kinematic
        /// type and its own units.
        /// </summary>
        private class McxGeoConfig : IMcxGeoConfig 
        {
			public event PropertyChangedEventHandler PropertyChanged;
			private readonly List<IMcxGeoMemberConfig> members = new List<IMcxGeoMemberConfig>();

			public McxGeoConfig(XmlElement xmlGeo)
			{
				ObjectID = xmlGeo.GetValue("@GeoObjNo", -1);
				Name = xmlGeo.GetValue("@Name", string.Empty);
				// The numeric @Type is converted to GeoType; when missing it becomes the enum
				// value 0.
				GeoType = (GeoType)Enum.ToObject(typeof(GeoType), xmlGeo.GetValue("@Type", 0));

				var memberNodes = xmlGeo.SelectNodes("Member");
				if (memberNodes != null)
				{
					// index is the 1-based document position of a member. It is incremented before
					// the skip check, so a skipped member still uses up its position.
					int index = 0;
					foreach (XmlElement xmlMember in memberNodes)
					{
						index++;
						// For Scara, a third member with no valid axis number (below 1, or -1 when
						// missing) is left out. The fourth member still gets role index 4, not 3.
						if (xmlMember.GetValue("@AxisObjNo", -1) < 1 && index == 3 && GeoType == GeoType.Scara)
							continue;

						GeoMemberRole memberRole = Data.Kinematic.KinematicType.GetMemberRole(GeoType, index);
						var mmGroupMember = new McxGeoMemberConfig(ObjectID, memberRole, xmlMember);
						members.Add(mmGroupMember);
					}
				}

				Units = new Units() { Position = 1, Speed = 1, Acceleration = 1, Jerk = 1, SpeedDimension = SpeedDimension.UserDefined, AccelerationDimension = AccelerationDimension.UserDefined };

				// Chosen after skipping, so the member count reflects only the members actually
				// added.
				KinematicType = GetKinematicType(GeoType, members.Count);
			}

			public McxGeoConfig(IAxisGroup geo, IEnumerable<IAxis> axisList)
			{
				// Hardware geo numbers are shifted down by 600, for example 601 gives ObjectID 1.
				ObjectID = geo.ObjectNumber - 600;
				Name = geo.Name;
				// Only the last three digits select the GeoType, for example Kinematics 3001 gives
				// enum value 1. The full value is still passed to GetByID below.
				GeoType = (GeoType)Enum.ToObject(typeof(GeoType), geo.Kinematics % 1000);

				foreach (IAxisGroupMemberInfo geoMember in geo.Members)
				{
					// A null axisList or an unmatched name skips the member with a traced error.
					// Two axes with the same name make SingleOrDefault throw.
					IAxis axis = axisList?.SingleOrDefault(ax => Object.Equals(ax.Name, geoMember.Name));
					if (axis != null)
					{
						int axisObjectNumber = axis.ObjectNumber;
						// On this path the role comes from the member's Coordinate, not from its
						// position in the list.
						GeoMemberRole memberRole = Data.Kinematic.KinematicType.GetMemberRole(GeoType, geoMember.Coordinate);
						var mmGroupMember = new McxGeoMemberConfig(ObjectID, axisObjectNumber, memberRole, geoMember);
						members.Add(mmGroupMember);
					}
					else
					{
						Trace.TraceError(geo.Name + ": member " + geoMember.Name + " not found");
					}
				}

				Units = new Units() { Position = geo.UnitPosition, Speed = geo.UnitSpeed, Acceleration = geo.UnitAcceleration, Jerk = geo.UnitJerk, SpeedDimension = (SpeedDimension)geo.UnitSpeedSpecifiedIn, AccelerationDimension = (AccelerationDimension)geo.UnitAccelerationSpecifiedIn };

				KinematicType = Data.Kinematic.KinematicType.GetByID(geo.Kinematics);
			}
		
			/// <summary>
			/// Returns null for Unknown, and for Cartesian with a member count other than 2 or 3.
			/// Scara, Delta2D and Delta3D each map to one fixed ID. An unlisted GeoType throws,
			/// which on the XML path makes ReadLocalSysConfig return null.
			/// </summary>
			private static IKinematicType GetKinematicType(GeoType geoType, int memberCount)
            {
                switch (geoType)
                {
                    case GeoType.Unknown:
                        return null;
                    case GeoType.Cartesian:
                        switch (memberCount)
                        {
                            case 2:
                                return Data.Kinematic.KinematicType.GetByID(2001);
                            case 3:
                                return Data.Kinematic.KinematicType.GetByID(3001);
                            default:
                                return null;
                        }
                    case GeoType.Scara:
                        return Data.Kinematic.KinematicType.GetByID(4002);
                    case GeoType.Delta2D:
                        return Data.Kinematic.KinematicType.GetByID(2006);
                    case GeoType.Delta3D:
                        return Data.Kinematic.KinematicType.GetByID(3007);
                    default: 
                        throw new ArgumentOutOfRangeException();
                }
            }

			public McxProxy.MCObjectClass McxClass { get { return McxProxy.MCObjectClass.Geo; } }
			public int ObjectID { get; }
            public string Name { get; }
            public GeoType GeoType { get; }
            public IKinematicType KinematicType { get; }
            public IEnumerable<IMcxGeoMemberConfig> Members
            {
                get { return members; }
            }

            /// <summary>
            /// Geo groups always report as non-rotatory.
            /// </summary>
            public bool IsRotatory
            {
                get { return false; }
            }

			public Units Units { get; }

			public override string ToString()
            {
                return string.Format("{0} (ID: {1}) - {2}", Name, ObjectID, Enum.GetName(typeof(GeoType), GeoType));
            }
		}
        #endregion
    }
}
