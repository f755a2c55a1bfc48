using System;
using System.Windows.Forms;

using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Setup;
using Solnolia.Common.DataTypes;

using Solnolia.Motion.Common.DataTypes;
using Solnolia.Motion.Data;
using Solnolia.Motion.Data.Items.Json;

namespace Solnolia.Motion.Setup
{
	/// <summary>
	/// utility class for version comparisons
	/// </summary>
	public class MCVersionInfo
	{
		/// <summary>
		/// Thresholds use the combined form built by the two-int constructor, e.g. 118 and 181 give
		/// 11,800,181.
		/// </summary>
		private static readonly int VERSION_MC_FUNCTION99_ADDED   = 118_00_181; // 11.800.181
		private static readonly int VERSION_MC_FUNCTION99_REMOVED = 179_57_462; // 17.957.462

		/// <summary>
		/// ctor
		/// </summary>
		public MCVersionInfo(string versionString)
		{
			this.Version = NumberUtilities.ParseVersion(versionString);
			this.VersionID = (this.Version.Major * 1000000) +
				(this.Version.Minor * 1000) +
				(this.Version.Build);
		}

		/// <summary>
		/// ctor
		/// </summary>
		public MCVersionInfo(int version0, int version1)
		{
			// A version1 of 100000 or more is taken as already combined, and version0 is ignored.
			// Otherwise version0=118, version1=181 gives 118*100000+181 = 11,800,181.
			this.VersionID = (version1 >= 100000) ? version1 : (version0 * 100000) + version1; 
			this.Version = NumberUtilities.IntToVersion(this.VersionID);
		}

		/// <summary>
		/// version object
		/// </summary>
		public Version Version
		{
			get;
			private set;
		}

		/// <summary>
		/// version int
		/// </summary>
		public int VersionID
		{
			get;
			private set;
		}

		/// <summary>
		/// parameters size changed in version 17.957.462
		/// </summary>
		public int ErrorParameterOffset
		{
			// Error parameters shift by 70 from the removal version onward, and by 0 before it.
			get { return (this.VersionID < VERSION_MC_FUNCTION99_REMOVED) ? 0 : 70; }
		}

		/// <summary>
		/// checks if the specified version includes the mc_function99
		/// </summary>
		public bool IsMCFunction99Available
		{
			// The range is half-open: the added version counts as available, and the removed
			// version does not.
			get { return (this.VersionID >= VERSION_MC_FUNCTION99_ADDED) && 
					     (this.VersionID < VERSION_MC_FUNCTION99_REMOVED); }
		}
	}
}
