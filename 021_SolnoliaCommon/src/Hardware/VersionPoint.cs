/*
 * Holds one row of related version numbers, mostly as integers with MC and DM as System.Version,
 * and converts a dotted version string into the same integer form.
 */
using System;

namespace Solnolia.Common.Hardware
{
    public class VersionPoint
    {
        public int STX { get; set; }
        public int Compatible { get; set; }
        public int StdSys { get; set; }
        public int Platform { get; set; }
        public int OS { get; set; }
        public int JetSym { get; set; }
        public int OPCUAFileVersion { get; set; }
        public Version MC { get; set; }
        public Version DM { get; set; }

        /// <summary>
        /// Encodes major*100+minor and drops build and revision, so "3.4.0.1105" gives 304. A null
        /// or empty string gives 0. System.Version throws for a string it cannot parse, such as a
        /// single number like "3".
        /// </summary>
        public static int ConvertVersion(string version)
        {
            int intVersionPoint = 0;
            if (!string.IsNullOrEmpty(version))
            {
                System.Version ver = new System.Version(version);
                intVersionPoint = ver.Major * 100 + ver.Minor;
            }

            return intVersionPoint;
        }
    }
}
