using System;

namespace Solnolia.Common.Jet32.LicenseManager
{
    /// <summary>
    /// Simple struct class for license information, containing license info and name
    /// </summary>
    public class LicenseInfo : IComparable<LicenseInfo>
    {

        internal LicenseInfo(int code, string name, int count)
        {
            LicenseCode = code;
            Name = name;
            Count = count;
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
        /// Gets the available count of licenses
        /// </summary>
        public int Count { get; private set; }

        #region IComparable<LicenseInfo> Members

        /// <summary>
        /// Orders by numeric license code only, so entries with equal codes compare as equal
        /// whatever their names.
        /// </summary>
        public int CompareTo(LicenseInfo other)
        {
            return LicenseCode.CompareTo(other.LicenseCode);
        }

        #endregion

        #region Overrides
		
		/// <inheritdoc />
        public override string ToString()
        {
            return string.Format("Name={0} LicenseCode={1} Count={2}", Name, LicenseCode, Count);
        }
        #endregion
    }
}
