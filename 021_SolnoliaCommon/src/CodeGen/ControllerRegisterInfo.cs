/*
 * Holds a fixed table of controller types. Each entry combines an ID and name with address
 * builders for CAN drive registers and, on some types, MC registers, plus limits read from the
 * Motion.xml hardware description. The static constructor loads that XML before registering the
 * entries, because each instance constructor reads its ID ranges, its board, module and slave
 * limits and its supported axis types from it. Callers fetch an entry with Exits or Get, then ask
 * it for axis addresses, offsets or fixed MC register numbers.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Common.CodeGen {
	public class ControllerRegisterInfo {
	    static ControllerRegisterInfo() {
		    // Must come before the Add calls, since each constructor queries this document. The
		    // map and the document object are already created by the static field initializers,
		    // which run before this body.
		    MOTION_XML.Load(ApplicationInfo.GetDirectory(@"Hardware\Motion.xml").FullName);
		    //
            Add(new ControllerRegisterInfo(9, "JC-24x", 10000, "ss000"));
            Add(new ControllerRegisterInfo(10, "JC-647", 3010000, "mss000", 6000000, "ooffpp", 50, 70));
            Add(new ControllerRegisterInfo(11, "OEM", 10000, "ss000"));
            Add(new ControllerRegisterInfo(12, "JC-800", 40010000, "bmss000"));
            Add(new ControllerRegisterInfo(13, "JC-647 STX", 3010000, "mss000", 6000000, "ooffpp", 50, 70));
            Add(new ControllerRegisterInfo(14, "D203-CPU", 10000, "ss000"));
            Add(new ControllerRegisterInfo(18, "JetSTX-Soft", 3010000, "mss000", 6000000, "ooffpp", 50, 70));
	        Add(new ControllerRegisterInfo(20, "JC-24x STX", 10000, "ss000"));
            Add(new ControllerRegisterInfo(21, "D203-STX", 10000, "ss000"));
			Add(new ControllerRegisterInfo(24, "JC-340", 200010000, "ss000"));
            Add(new ControllerRegisterInfo(25, "JC-350", 200010000, "ss000"));
            Add(new ControllerRegisterInfo(26, "JC-360", 200010000, "ss000"));
            Add(new ControllerRegisterInfo(27, "JC-940MC", 200010000, "bmss000", 50000000, "oooffpp", 300, 600));
            Add(new ControllerRegisterInfo(28, "JC-360MC", 200010000, "ss000", 50000000, "oooffpp", 300, 600));
            // With base 0 and a schema of digits only, every CAN address for this type is 0.
            Add(new ControllerRegisterInfo(29, "JCM-350", 0, "000"));
            Add(new ControllerRegisterInfo(30, "JCOEM-350", 10000, "ss000"));
            // Schema "0" has no fields, so every CAN axis address of this type equals the base
            // 12000.
            Add(new ControllerRegisterInfo(31, "JX3-SV1", 12000, "0")); // JX3-SV1 erwartet ungewoehnliche, nicht nachvollziehbare Adresse 12'000
            Add(new ControllerRegisterInfo(35, "JC-970MC", 200010000, "bmss000", 50000000, "oooffpp", 300, 600));
	    }
	
	    private static void Add(ControllerRegisterInfo controllerInfo) {
	        // Dictionary.Add throws on a repeated ID, which would make the type's initialization
	        // fail, so each ID may appear only once.
	        controllerInfoMap.Add(controllerInfo.ID, controllerInfo);
	    }

        /// <summary>
        /// True exactly when Get would return an entry for this ID.
        /// </summary>
        public static bool Exits(int controllerType) {
            return controllerInfoMap.ContainsKey(controllerType);
        }
		
		public static ControllerRegisterInfo Get(int controllerType) {
			if (controllerInfoMap.ContainsKey(controllerType)) {
				return controllerInfoMap[controllerType];
			}
			// Unknown IDs throw instead of returning null.
			throw new ArgumentException("Unsupported controller type ID: " + controllerType);
		}
		
		/*
		 * a JetSym motion project needs an Controller ID. This way a specific JetByte
		 * can be addressed.
		 * 
		 * If an axis is from another controller the the axis has to stored
		 * in another controller-part of the project.
		 * 
		 * With the Controller ID and the AxisType we can clearly address a JetByte,
		 * a module and a slave. JetSym has to maintain a mapping store
		 * for this values. Lets call it reg-value.
		 * If a project is exported to a binary file this mapping store is used for
		 * creating the file register for the specific controller.
		 * 
		 * The binary file has to be used by the controller firmware. Therefore
		 * it is uploaded with the SimpleKernel firmware module (SKF-Modul).
		 * 
		 * So a Controller ID maps to an instance of an Controller class to reach
		 * the most simple configuration.
		 */
		
		private static Dictionary<int, ControllerRegisterInfo> controllerInfoMap
            = new Dictionary<int, ControllerRegisterInfo>();
		
	   	/// <summary>
	   	/// Shared by every entry, and read only after the static constructor has loaded it.
	   	/// </summary>
	   	private static readonly XmlDocument MOTION_XML = new XmlDocument();
		
		private readonly int id;
		private readonly string name;
		private readonly int baseAddressCAN;
        private readonly int baseAddressMC;
		/// <summary>
		/// Encodes drive axis addresses from this controller's CAN base and schema.
		/// </summary>
		private readonly AddressBuilderCAN addressBuilderCAN;
		/// <summary>
		/// Uses the same base 0 and schema "ss000" for every controller type.
		/// </summary>
		private readonly AddressBuilderCAN addressBuilderEthernet;
        private readonly AddressBuilderMC addressBuilderMC;
        //
        private readonly HashSet<String> supportedAxisTypes;
		
		private ControllerRegisterInfo(int id, string name, int baseAddressCAN, string addressSchemaCAN)
		    : this(id, name, baseAddressCAN, addressSchemaCAN, -1, null, 0, 0) {
		}
		
		private ControllerRegisterInfo(int id, string name, int baseAddressCAN, string addressSchemaDrive,
            int baseAddressMC, string addressSchemaMC, int technoOffset, int geoOffset) {
			this.id = id;
			this.name = name;
			this.baseAddressCAN = baseAddressCAN;
			this.baseAddressMC = baseAddressMC;
			this.addressBuilderCAN = new AddressBuilderCAN(baseAddressCAN, addressSchemaDrive);
			this.addressBuilderEthernet = new AddressBuilderCAN(0, "ss000");
            // Without an MC schema the builder still gets the field-free "000" template and base
            // -1, so the field is never null. IsMCSupported records whether a schema was given.
            this.addressBuilderMC = new AddressBuilderMC(baseAddressMC, addressSchemaMC ?? "000");
			this.IsMCSupported = (addressSchemaMC != null);
			this.TechnoOffset = technoOffset;
			this.GeoOffset = geoOffset;
                        
            // Picks the Controller element, anywhere in the document, whose Index child equals
            // this ID; controllerNode is null when none matches.
            XmlNode controllerNode = MOTION_XML.SelectSingleNode(String.Format("//Controller[Index='{0}']", id));
            AxisMinID = XmlUtilities.GetValue<int>(controllerNode, "AxisMinID", -1);
            AxisMaxID = XmlUtilities.GetValue<int>(controllerNode, "AxisMaxID", -1);
            // MC
            TechnoMinID = XmlUtilities.GetValue<int>(controllerNode, "Groups/Group[Name='MC-Tec']/MinID", -1);
            TechnoMaxID = XmlUtilities.GetValue<int>(controllerNode, "Groups/Group[Name='MC-Tec']/MaxID", -1);
            GeoMinID = XmlUtilities.GetValue<int>(controllerNode, "Groups/Group[Name='MC-Geo']/MinID", -1);
            GeoMaxID = XmlUtilities.GetValue<int>(controllerNode, "Groups/Group[Name='MC-Geo']/MaxID", -1);
            // CAN
            BoardMin = XmlUtilities.GetValue<int>(controllerNode, "Hardware/Boards/From", -1);
            BoardMax = XmlUtilities.GetValue<int>(controllerNode, "Hardware/Boards/To", -1);
            ModuleMin = XmlUtilities.GetValue<int>(controllerNode, "Hardware/Modules/From", -1);
            ModuleMax = XmlUtilities.GetValue<int>(controllerNode, "Hardware/Modules/To", -1);
            SlaveMin = XmlUtilities.GetValue<int>(controllerNode, "Hardware/Slaves/From", -1);
            SlaveMax = XmlUtilities.GetValue<int>(controllerNode, "Hardware/Slaves/To", -1);
            //MC-Hardware
            MCSlaveMin = XmlUtilities.GetValue<int>(controllerNode, "Hardware/MC-Slaves/From", -1);
            MCSlaveMax = XmlUtilities.GetValue<int>(controllerNode, "Hardware/MC-Slaves/To", -1);
            // 
            BoardRequired = addressSchemaDrive.Contains("b");
            ModuleRequired = addressSchemaDrive.Contains("m");
            SlaveRequired = addressSchemaDrive.Contains("s");
            // An MC slave is required only on MC-capable controllers whose drive schema has a
            // slave field.
            MCSlaveRequired = IsMCSupported ? SlaveRequired : false;
            // which Axis Types are supported by this controller
            supportedAxisTypes = new HashSet<String>();
            // With no matching Controller element the set stays empty, so IsMotionSupported is
            // false and IsSupported rejects every axis type.
            if (controllerNode != null) {
                foreach (XmlNode axisNode in controllerNode.SelectNodes("Axes/Axis")) {
                    // Each Axis element's Name attribute adds one accepted type; repeated names
                    // collapse into one entry in the set.
                    String axisType = XmlUtilities.GetValue<string>(axisNode, "@Name");
                    supportedAxisTypes.Add(axisType);
                }
            }
        }
		
        public bool IsMotionSupported {
		    get {
		        return supportedAxisTypes.Count > 0;
            }
        }

		public bool IsSupported(IAxis axis) {
			// Exact, case-sensitive match against the listed names.
			return supportedAxisTypes.Contains(axis.AxisType);
		}
		
		public int ID {
			get { return id; }
		}
		
		public string Name {
			get { return name; }
		}
		
		public int BaseAddressCAN {
			get { return baseAddressCAN; }
		}
		
		public int BaseAddressMC {
			get { return baseAddressMC; }
		}

        // Logger, Version und Busy adressen ermitteln
        public int BaseAddressMCLogger
        {
            get
            {
                // Fixed register numbers keyed by the MC base. Only the two MC bases in the table
                // are known; any other base, including -1 for a controller without MC, gives -1.
                switch (BaseAddressMC)
                {
                    case 6000000: // JC650-SV2-4
                        return 5999600;
                    case 50000000: // JC940, JC360MC, JC970MC
                        return 59997800;
                    default: // i.K.i.O
                        return -1;
                }
            }
        }

        public int BaseAddressMCVersion
        {
            get
            {
                // Same keys as BaseAddressMCLogger, with -1 for any other base.
                switch (BaseAddressMC)
                {
                    case 6000000: // JC650-SV2-4
                        return 5999700;
                    case 50000000: // JC940, JC360MC, JC970MC
                        return 59997900;
                    default: // i.K.i.O
                        return -1;
                }
            }
        }

        public int BaseAddressMCBusy
        {
            get
            {
                // Same per-base lookup again; unknown bases give -1.
                switch (BaseAddressMC)
                {
                    case 6000000: // JC650-SV2-4
                        return 5999800;
                    case 50000000: // JC940, JC360MC, JC970MC
                        return 59998000;
                    default: // i.K.i.O
                        return -1;
                }
            }
        }

        // Zeit
        public int BaseAddressMCTime
        {
            get
            {
                // Also keyed by the MC base; -1 when the base is neither of the two known values.
                switch (BaseAddressMC)
                {
                    case 6000000: // JC650-SV2-4
                        return 61956;
                    case 50000000: // JC940, JC360MC, JC970MC
                        return 201004;
                    default: // i.K.i.O
                        return -1;
                }
            }
        }
        #region + GetAddress
		
		public int GetAddress(IAxis axis) {
            // Case-sensitive prefix and equality tests on the axis type string.
            bool isMCAxis = axis.AxisType.StartsWith("MC-");
			bool isVirtualMCAxis = axis.AxisType.Equals("MC-VirtualAxis");
			// MC-axes are not supported by controllers without MC
			if (isMCAxis && !this.IsMCSupported) {
				throw new ArgumentException("MC is not supported by " + Name);
			}
			// Adresse mit axis ermitteln 
			int adr = -1;
            // The order matters here. An Ethernet axis always gets 12000, and then the virtual MC
            // axis gets 0. Every other axis, other MC axes included, goes through the CAN builder,
            // which adds the base and throws when a number is too wide for the schema.
            if (axis.IsEthernetAxis) {
                adr = 12000;
            } else if (isVirtualMCAxis) {
                adr = 0;
            } else {
                adr = addressBuilderCAN.GetAddress(axis);
            }
			return adr;
		}
		
		// same as GetAddress() but without base address
		public int GetAddressOffset(IAxis axis) {
            bool isMCAxis = axis.AxisType.StartsWith("MC-");
			bool isVirtualMCAxis = axis.AxisType.Equals("MC-VirtualAxis");
			// MC-axes are not supported by controllers without MC
			if (isMCAxis && !this.IsMCSupported) {
				throw new ArgumentException("MC is not supported by " + Name);
			}
            // Adresse mit axis ermitteln 
			int adr = -1;
            if (axis.IsEthernetAxis) {
                adr = 12000;
            } else if (isVirtualMCAxis) {
                adr = 0;
            } else {
                // Ethernet and virtual MC axes return the same fixed values as in GetAddress; only
                // the builder case is reduced. For example, base 40010000 with "bmss000" and board
                // 1, module 2, slave 3 gives 41213000 - 40010000 = 1203000.
                adr = addressBuilderCAN.GetAddress(axis) - addressBuilderCAN.BaseAddress;
            }
			return adr;
		}

        #endregion + GetAddress

        /// <summary>
        /// Set in the constructor from whether an MC schema was passed.
        /// </summary>
        public bool IsMCSupported { get; private set; }

        /// <summary>
        /// Taken from the table: 50 with "ooffpp", 300 with "oooffpp" and 0 without MC. GeoOffset
        /// uses 70, 600 and 0 in the same way.
        /// </summary>
        public int TechnoOffset { get; private set; }

        public int GeoOffset { get; private set; }

        // Axis-Infos
        public int AxisMinID { get; private set; }

        /// <summary>
        /// Read from the AxisMinID and AxisMaxID elements of this controller's node.
        /// </summary>
        public int AxisMaxID { get; private set; }

        // MC-Techno-Infos
        public int TechnoMinID { get; private set; }

        /// <summary>
        /// Read from MinID and MaxID of the group named MC-Tec; GeoMinID and GeoMaxID come from the
        /// MC-Geo group in the same way.
        /// </summary>
        public int TechnoMaxID { get; private set; }

        // MC-Geo-Infos
        public int GeoMinID { get; private set; }

        public int GeoMaxID { get; private set; }
        
        // CAN 
        public bool BoardRequired { get; private set; }

        /// <summary>
        /// Read from Hardware/Boards/From and To; the module and slave limits follow the same
        /// pattern.
        /// </summary>
        public int BoardMin { get; private set; }

        public int BoardMax { get; private set; }

        public bool ModuleRequired { get; private set; }

        public int ModuleMin { get; private set; }

        public int ModuleMax { get; private set; }

        public bool SlaveRequired { get; private set; }

        public int SlaveMin { get; private set; }

        public int SlaveMax { get; private set; }
        // MC
        public bool MCSlaveRequired { get; private set; }

        /// <summary>
        /// Read from Hardware/MC-Slaves/From and To, whether or not an MC slave is required.
        /// </summary>
        public int MCSlaveMin { get; private set; }

        public int MCSlaveMax { get; private set; }
	}
}
