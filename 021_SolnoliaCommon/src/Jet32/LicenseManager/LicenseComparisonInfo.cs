using System;

namespace Solnolia.Common.Jet32.LicenseManager
{
    /// <summary>
    /// One row of a license comparison, sorted by name with an ordinal, case-sensitive comparison.
    /// </summary>
    public class LicenseComparisonInfo : IComparable<LicenseComparisonInfo>
    {
        internal LicenseComparisonInfo(int code, string name, int countRequired, int countAvailable)
        {
            LicenseCode = code;
            Name = name;
            CountRequired = countRequired;
            CountAvailable = countAvailable;
        }

        /// <summary>
        /// Gets the license code identifying the license
        /// </summary>
        public int LicenseCode { get; private set; }

        /// <summary>
        /// Gets the license name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the required count of licenses
        /// </summary>
        public int CountRequired { get; private set; }

        /// <summary>
        /// Gets the available count of licenses
        /// </summary>
        public int CountAvailable { get; private set; }

        #region IComparable<LicenseComparisonInfo> Members

        public int CompareTo(LicenseComparisonInfo other)
        {
            // Throws if other is null.
            return String.Compare(Name, other.Name, StringComparison.Ordinal);
        }

        #endregion
    }
}
