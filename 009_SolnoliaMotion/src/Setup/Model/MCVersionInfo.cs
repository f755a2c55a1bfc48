using Solnolia.Common;
using System;

namespace Solnolia.Motion.Setup.Model {
    public class MCVersionInfo {
        private static readonly int VERSION_MC_FUNCTION99_ADDED = 11800181;
        private static readonly int VERSION_MC_FUNCTION99_REMOVED = 17957462;


        public MCVersionInfo(string versionString) {
            Version = NumberUtilities.ParseVersion(versionString);

            // Combines the first three parts in the thresholds' form, e.g. 17.957.462 gives
            // 17,957,462.
            VersionID = Version.Major * 1000000 + Version.Minor * 1000 + Version.Build;
        }

        public MCVersionInfo(int version0, int version1) {
            // A second number of 100000 or more is taken as an already complete ID; otherwise, for
            // example, 3 and 5 give 300005.
            VersionID = version1 >= 100000 ?
                version1 :
                version0 * 100000 + version1;

            Version = NumberUtilities.IntToVersion( VersionID);
        }

        public Version Version { get; private set; }

        public int VersionID { get; private set; }

        /// <summary>
        /// Bei alten Versionen des Controllers war das Parameterdatenpaket
        /// 70 Byte Klein.
        /// </summary>
        public int ErrorParameterOffset {
            get {
                // Versions before the removal of function 99 use offset 0, later ones 70.
                if( VersionID < VERSION_MC_FUNCTION99_REMOVED) {
                    return 0;
                } else {
                    return 70;
                }
            }
        }

        public bool IsMCFunction99Available {
            get {
                return this.VersionID >= VERSION_MC_FUNCTION99_ADDED
                    && this.VersionID < VERSION_MC_FUNCTION99_REMOVED;
            }
        }
    }
}
