/*
 * Stands in as an axis and module with fixed placeholder values: the constructor sets each value
 * once, and because every setter is private nothing changes them afterwards. Properties the
 * constructor skips keep their defaults, so BoardNumber, ModuleNumber, SlaveNumber and
 * EthernetType read 0, and IsEthernetAxis, IsSimulationAxis, IsRotatory and IsModulo read false.
 * ModuleType and Info are derived from AxisType rather than stored.
 */
using System.Net;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Setup
{
    /// <summary>
    /// Wird für Offline-Axen verwendet.
    /// </summary>
    class DummyAxis : IAxis, IJetModule
    {
        /// <summary>
        /// Describes a JM206 axis in the JM2xx family at object number 0, with IsLinear and
        /// IsNormal true and every unit factor set to 1.
        /// </summary>
        public DummyAxis()
        {
            Name = "Dummy-Axis";
            ModuleFamily = "JM2xx";
            AxisType = "JM206";
            Version = "V0.0";
            ObjectNumber = 0;
            IPAddress = System.Net.IPAddress.Loopback.ToString();
            Port = 50000;
            IsLinear = true;
            IsNormal = true;
            // Direction is left null, so code reading it has to accept a missing value.
            Direction = null;
            Verified = true;
            UnitPosition = 1;
            UnitSpeed = 1;
            UnitAcceleration = 1;
            UnitJerk = 1;
            UnitSpeedSpecifiedIn = 1;
            UnitAccelerationSpecifiedIn = 1;
        }

        /// <summary>
        /// Mirrors AxisType, so this module reports its type as "JM206".
        /// </summary>
        public string ModuleType
        {
            get { return AxisType; }
        }

        public string ModuleFamily
        {
            get;
            private set;
        }

        public string Name
        {
            get;
            private set;
        }

        public string AxisType
        {
            get;
            private set;
        }

        public string Version
        {
            get;
            private set;
        }

        public int ObjectNumber
        {
            get;
            private set;
        }

        public int BoardNumber
        {
            get;
            private set;
        }

        public int ModuleNumber
        {
            get;
            private set;
        }

        public int SlaveNumber
        {
            get;
            private set;
        }

        public string IPAddress
        {
            get;
            private set;
        }

        public int Port
        {
            get;
            private set;
        }

        public int EthernetType
        {
            get;
            private set;
        }

        public bool IsEthernetAxis
        {
            get;
            private set;
        }

        public bool IsSimulationAxis
        {
            get;
            private set;
        }

        public bool IsLinear
        {
            get;
            private set;
        }

        public bool IsRotatory
        {
            get;
            private set;
        }

        public bool IsNormal
        {
            get;
            private set;
        }

        public bool IsModulo
        {
            get;
            private set;
        }

        public string Direction
        {
            get;
            private set;
        }

        public int UnitPosition
        {
            get;
            private set;
        }

        public int UnitSpeed
        {
            get;
            private set;
        }

        public int UnitAcceleration
        {
            get;
            private set;
        }

        public int UnitJerk
        {
            get;
            private set;
        }

        public int UnitSpeedSpecifiedIn
        {
            get;
            private set;
        }

        public int UnitAccelerationSpecifiedIn
        {
            get;
            private set;
        }

        public bool Verified
        {
            get;
            private set;
        }

        /// <summary>
        /// Looked up again by name on every read; with the constructor's value this asks
        /// AxisType.GetByName for "JM206".
        /// </summary>
        public Solnolia.Common.Hardware.AxisType Info
        {
            get { return Solnolia.Common.Hardware.AxisType.GetByName(AxisType); }
        }
    }
}
