/*
 * Holds one license code and its required count, set only by the constructor; the license check
 * compares that count against the count the controller has installed for the code.
 */
using System;
using System.Linq;

namespace Solnolia.Common.HardwareLicenses
{
    public class LicenseRequest
    {
        /// <summary>
        /// License code
        /// </summary>
        public int LicenseCode { get; private set; }

        /// <summary>
        /// Count of licenses
        /// </summary>
        public int Count { get; private set; }

        /// <summary>
        /// Neither value is checked here, but passing two requests with the same code to
        /// CheckLicenseRequirements makes it throw.
        /// </summary>
        public LicenseRequest(int code, int count)
        {
            this.LicenseCode = code;
            this.Count = count;
        }

        public override string ToString()
        {
            return string.Format("LicenseCode={0} Count={1}", this.LicenseCode, this.Count);
        }
    }
}
