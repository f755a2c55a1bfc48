/*
 * Turns a drive's numeric error code into a DriveError that holds the looked-up message and a
 * display line prefixed with the code. The static constructor creates one ResourceManager for each
 * distinct non-empty error group among the known drive types. GetError maps the drive type to its
 * error group and reshapes ANG codes first. It then looks up a key built from the group and the
 * two 16-bit halves of the code, and formats the code in the style of the drive kind.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Resources;
using System.Reflection;

using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Data
{
    class DriveError
    {
        /// <summary>
        /// Keyed by error group name. Groups that are null or empty in DriveTypeX are never added,
        /// so drives in those groups get no message text.
        /// </summary>
        private static readonly IDictionary<string, ResourceManager> maps;

        static DriveError()
        {
            maps = new Dictionary<string, ResourceManager>();

            foreach (string id in DriveTypeX.Items.Select(d => d.ErrorGroup).Distinct().Where(d => !string.IsNullOrEmpty(d)).ToList())
            {
                maps.Add(id, GetResourceManager(id));
            }
        }

        private static ResourceManager GetResourceManager(string driveFamiliy)
        {
            // For group "JM2xxx" the base name is "<MotionResources
            // namespace>.Resources.ErrorsJM2xxx". ResourceManager does not check that the resource
            // exists until a string is first requested.
            var resourceName = string.Format("{0}.Resources.Errors{1}", typeof(MotionResources).Namespace, driveFamiliy);
            var assembly = Assembly.GetExecutingAssembly();
            return new ResourceManager(resourceName, assembly);
        }

        private static string ToResourceKey(string driveFamiliy, int errorCode)
        {
            int hi = errorCode >> 16;
            int lo = errorCode & 0xFFFF;
            // Code 0x00120034 in group "ANG" gives hi 0x12 and lo 0x34, and so the key
            // "ErrorANG_0012_0034". The shift is arithmetic, so a negative code gives a negative
            // hi, which X4 prints as eight hex digits.
            return string.Format("Error{0}_{1:X4}_{2:X4}", driveFamiliy, hi, lo);
        }

        private static string GetErrorSet(DriveType driveType)
        {
            var item = DriveTypeX.Get(driveType.Name);
            // An unknown drive name gives an empty group, which matches no map key, so the error
            // text stays empty.
            return item != null ? item.ErrorGroup : string.Empty;
        }

        /// <summary>
        /// A code with a zero upper word and a lower word above 0xFF is split into bytes. 0x1234
        /// becomes 0x00120034, that is hi 0x12 and lo 0x34. Codes up to 0xFF, or with a non-zero
        /// upper word, pass through unchanged.
        /// </summary>
        private static int FixErrorCodeAng(int errorCode)
        {
            int fixedErrorCode = errorCode;

            int hi = errorCode >> 16;
            int lo = errorCode & 0xFFFF;
            if (hi == 0 && lo > 0xff)
            {
                int fixHi = errorCode >> 8;
                int fixLo = errorCode & 0xFF;

                fixedErrorCode = (fixHi << 16) | fixLo;
            }

            return fixedErrorCode;
        }

        public static DriveError GetError(DriveType driveType, int errorCode)
        {
            string errorText = string.Empty;

            string driveName = GetErrorSet(driveType);

            if (Equals(driveName, "ANG"))
            {
                errorCode = FixErrorCodeAng(errorCode);
            }

            if (maps.ContainsKey(driveName))
            {
                string resourceKey = ToResourceKey(driveName, errorCode);
                // ResourceManager.GetString returns null for a missing key; the constructor turns
                // that into an empty string.
                errorText = maps[driveName].GetString(resourceKey);
            }

            int hi = errorCode >> 16;
            int lo = errorCode & 0xFFFF;


            string errorTextExt = string.Empty;
            // The first matching branch wins. ANG and JM2xxx are chosen by error group, the rest
            // by drive-type flags. For hi 0x12 and lo 0x34: ANG gives "F1234", JM1xxx/JM3xxx gives
            // "18.52", JM10xx gives "0012.0034", and X15xxx gives "18.52" without padding. Drives
            // that match no branch get an empty ErrorMessageExt.
            if (Equals(driveName, "ANG"))
            {
                errorTextExt = string.Format("F{0:X2}{1:X2} {2}\n", hi, lo, errorText);
            }
            else if (Equals(driveName, "JM2xxx"))
            {
                errorTextExt = string.Format("0x{0:X4} - {1}\n", lo, errorText);
            }
            else if (driveType.IsJetMove1xxx || driveType.IsJetMove3xxx)
            {
                errorTextExt = string.Format("{0:00}.{1:00} {2}\n", hi, lo, errorText);
            }
            else if (driveType.IsJetMove10xx)
            {
                errorTextExt = string.Format("{0:X4}.{1:X4} {2}\n", hi, lo, errorText);
            }
            else if (driveType.IsJetMove5xx)
            {
                errorTextExt = string.Format("{0:X4} - {1}\n", lo, errorText);
            }
            else if (driveType.IsJetMoveX15xxx)
            {
                errorTextExt = string.Format("{0}.{1} {2}\n", hi, lo, errorText);
            }

            // ErrorCode holds the code after the ANG adjustment, not the value passed in.
            return new DriveError(errorCode, errorText, errorTextExt);
        }

        private DriveError(int errorCode, string errorText, string errorTextExt)
        {
            this.ErrorCode = errorCode;
            this.ErrorMessage = string.IsNullOrEmpty(errorText) ? string.Empty : errorText;
            this.ErrorMessageExt = errorTextExt;
        }

        public int ErrorCode
        {
            get;
            private set;
        }

        public string ErrorMessage
        {
            get; 
            private set;
        }

        public string ErrorMessageExt
        {
            get;
            private set;
        }

        public override string ToString()
        {
            // Returns the formatted line, which ends in a newline, or an empty string for drive
            // kinds without a format.
            return ErrorMessageExt;
        }
    }
}
