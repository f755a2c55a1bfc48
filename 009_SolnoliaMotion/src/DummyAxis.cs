/*
 * Provides a placeholder IAxis whose values are all fixed in memory: each constructor runs Init to
 * fill every interface property with defaults (loopback address, port 50000, unit factors of 1, a
 * linear, non-modulo axis), and the named constructor then overwrites the name, module type,
 * family and object number. Nearly all setters are private, so after construction only
 * BoardNumber, ModuleNumber and SlaveNumber can change. Info and GetRemoteFilePath work out their
 * results from this object on each call, through AxisType.GetByName and ParameterFile.
 */
using System.Collections.Generic;
using System.Net;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion
{
    internal class DummyAxis : IAxis
    {
	    public DummyAxis()
        {
            Init();
		}

		public DummyAxis(string name, string moduleType, string moduleFamily, int mcObjNo)
		{
			// Init must run before the assignments below; if it ran afterwards it would reset the
			// name, module type, family and object number to the defaults.
			Init();
			Name = name;
			Comment = string.Empty;
			// ModuleType writes through to AxisType, so this replaces the default "JM206" and
			// changes what Info looks up.
			ModuleType = moduleType;
			ModuleFamily = moduleFamily;
			ObjectNumber = mcObjNo;
		}

		private void Init()
        {
            Name = "Dummy-Axis";
            Comment = string.Empty;
            ModuleFamily = "JM2xx";
            AxisType = "JM206";
            Version = "V0.0";
            ObjectNumber = 0;
            IPAddress = System.Net.IPAddress.Loopback.ToString();
            Timeout = 2000;
            Port = 50000;
            IsLinear = true;
            IsNormal = true;
            Direction = null;
            Verified = true;
            UnitPosition = 1;
            UnitSpeed = 1;
            UnitAcceleration = 1;
            UnitJerk = 1;
            UnitSpeedSpecifiedIn = 1;
            UnitAccelerationSpecifiedIn = 1;
            ReferencedObjectNumber = -1;
            CanUseEncoder2AsExternalAxis = false;
            ReceivingControllerIPs = new List<IPAddress>();
            BoardNumber = 0;
            ModuleNumber = 0;
            SlaveNumber = 0;
            ParentGnn = -1;
            ParentEnn = -1;
            EthernetType = 0;
            IsEthernetAxis = false;
            IsSimulationAxis = false;
            IsPhysicallyConnected = true;
            // Derived from IsLinear, so IsLinear must be assigned first; with IsLinear set to true
            // above, IsRotatory ends up false.
            IsRotatory = !IsLinear;
            IsModulo = false;
        }

        #region IAxis Member

		/// <summary>
		/// Has no storage of its own: reading or writing ModuleType reads or writes AxisType, so
		/// the two always hold the same string.
		/// </summary>
		public string ModuleType { get { return AxisType; } private set { AxisType = value; } }
		public string ModuleFamily { get; private set; }
        /// <summary>
        /// Get-only and assigned in neither constructor, so it stays 0.
        /// </summary>
        public int Uid { get; }
        public string Name { get; private set; }
        public string Comment { get; private set; }
        public string AxisType { get; private set; }
        public string Version { get; private set; }
        public int ObjectNumber { get; private set; }
        public int Timeout { get; private set; }

        public int BoardNumber { get; set; }
        public int ModuleNumber { get; set; }
        public int SlaveNumber { get; set; }

        public int ParentGnn { get; private set; }
        public int ParentEnn { get; private set; }

        /// <summary>
        /// Always reports ETHERNET; any value assigned is accepted and discarded.
        /// </summary>
        public ExtensionInterfaceType Interface
        {
            get { return ExtensionInterfaceType.ETHERNET; }
            set { }
        }
        public string IPAddress { get; private set; }
        public int Port { get; private set; }
        public int EthernetType { get; private set; }
        public bool IsEthernetAxis { get; private set; }
        public bool IsSimulationAxis { get; private set; }
        public bool IsPhysicallyConnected { get; private set; }

        public bool IsLinear { get; private set; }
        public bool IsRotatory { get; private set; }
        public bool IsNormal { get; private set; }
        public bool IsModulo { get; private set; }

        public bool IsCpuExtension => false;

        public string Direction { get; private set; }

        public int UnitPosition { get; private set; }
        public int UnitSpeed { get; private set; }
        public int UnitAcceleration { get; private set; }
        public int UnitJerk { get; private set; }


        public int UnitSpeedSpecifiedIn { get; private set; }
        public int UnitAccelerationSpecifiedIn { get; private set; }

        public bool Verified { get; private set; }

        /// <summary>
        /// Looked up again on every read from the current AxisType, for example "JM206" after the
        /// parameterless constructor.
        /// </summary>
        public AxisType Info { get { return Solnolia.Common.Hardware.AxisType.GetByName(this.AxisType); } }

        public string GetRemoteFilePath(ControllerType controllerType)
        {
            // Passes the controller type's ID together with this axis, so the path depends on
            // whichever of these properties ParameterFile reads.
            return ParameterFile.GetRemoteFilePath(controllerType.ID, this);
        }

        public int ReferencedObjectNumber { get; private set; }
        public bool CanUseEncoder2AsExternalAxis { get; private set; }
        public IEnumerable<IPAddress> ReceivingControllerIPs { get; private set; }

        #endregion
		/// <summary>
		/// These members lie outside the IAxis region and are not set by Init, so they keep their
		/// defaults of false or null.
		/// </summary>
		public bool MotionControl { get; private set; }
		public bool Simulation { get; private set; }
		public bool Ethernet { get; private set; }
		public bool Systembus { get; private set; }

		public string Module { get; private set; }		

		public bool Modulo { get; private set; }
	}
}
