/*
 * Provides a placeholder IAxisGroup that Init fills with fixed defaults: an "MC-Geo" group with
 * object number 1, kinematics 2000, no members, unit factors of 1, multicast settings of 0 and
 * sync-time master set. All setters are private, so these values cannot change after construction.
 * The IsGeo, IsTechno and IsMCGlobal checks pass the object to HardwareConfigurationUtilities,
 * which decides from its properties.
 */
using System.Collections.Generic;
using System.Linq;
using Solnolia.Common.Hardware;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Solnolia.Motion
{
    internal class DummyAxisGroup : IAxisGroup
    {
		public DummyAxisGroup()
		{
			Init();
		}

		private void Init()
		{
			Name = "Dummy-AxisGroup";
			Comment = string.Empty;
			ModuleType = "MC-Geo";
			ModuleFamily = "MC-Geo";
			ObjectNumber = 1;
			// Resolved once from ModuleType and stored, so ModuleType must already be assigned
			// when this line runs.
			Info = Solnolia.Common.Hardware.AxisGroupType.GetByName(ModuleType);
			Kinematics = 2000;
			Members = new List<IAxisGroupMemberInfo>();
			UnitPosition = 1;
			UnitSpeed = 1;
			UnitAcceleration = 1;
			UnitJerk = 1;
			UnitSpeedSpecifiedIn = 1;
			UnitAccelerationSpecifiedIn = 1;
			MulticastNumber = 0;
			MulticastMotion1 = 0;
			MulticastMotion2 = 0;
			IsSyncTimeMaster = true;
			MulticastBootDelay = 0;
		}

        #region IAxisGroup Member
        public string Name { get; private set; }
        public string Comment { get; private set; }
        public string ModuleType { get; private set; }
        public string ModuleFamily { get; private set; }
        public int Uid { get; }
        /// <summary>
        /// Init does not set this one, so it stays null; Function, Verified and CyclicTime likewise
        /// keep their defaults of 0 or false.
        /// </summary>
        public string AxisGroupType { get; private set; }
        public int ObjectNumber { get; private set; }
        public int Kinematics { get; private set; }
        public AxisGroupType Info { get; private set; }
        public int Function { get; private set; }

        /// <summary>
        /// Counts by enumerating Members on each read; with the empty list from Init the result is
        /// 0.
        /// </summary>
        public int AxesCount { get { return this.Members.Count(); } }
        public IEnumerable<IAxisGroupMemberInfo> Members { get; private set; }
        

        public string GetAxisByCoordinate(int coordinateID)
        {
            // Every call throws NotSupportedException, whatever the coordinate.
            throw new System.NotSupportedException();
        }

        public int UnitPosition { get; private set; }
        public int UnitSpeed { get; private set; }
        public int UnitAcceleration { get; private set; }
        public int UnitJerk { get; private set; }

        public int UnitSpeedSpecifiedIn { get; private set; }
        public int UnitAccelerationSpecifiedIn { get; private set; }

        public bool Verified { get; private set; }
		public int CyclicTime { get; private set; }
		public int MulticastNumber { get; private set; }
		public int MulticastMotion1 { get; private set; }
		public int MulticastMotion2 { get; private set; }
		public bool IsSyncTimeMaster { get; private set; }
		public int MulticastBootDelay { get; private set; }

		#endregion
				
		public bool IsGeo
		{
			get { return HardwareConfigurationUtilities.IsMCGeo(this); }
		}

		public bool IsTechno
		{
			get { return HardwareConfigurationUtilities.IsMCTechno(this); }
		}

		public bool IsMCGlobal
		{
			get { return HardwareConfigurationUtilities.IsMCGlobal(this); }
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
