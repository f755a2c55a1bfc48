/*
 * Holds licence data in two read-only types that can only be constructed inside this assembly.
 * LicenseComparisonInfo pairs a required count with an available count and sorts by Name.
 * LicenseInfo holds a single count and sorts by LicenseCode.
 */
using System;

namespace Solnolia.Common.HardwareLicenses
{
    public class LicenseComparisonInfo : IComparable<LicenseComparisonInfo>
    {
        internal LicenseComparisonInfo(int code, string name, int countRequired, int countAvailable)
        {
            LicenseCode = code;
            Name = name;
            CountRequired = countRequired;
            CountAvailable = countAvailable;
        }

        public int LicenseCode { get; private set; }
        public string Name { get; private set; }
        public int CountRequired { get; private set; }
        public int CountAvailable { get; private set; }

        public int CompareTo(LicenseComparisonInfo other)
        {
            // Ordinal comparison is case sensitive and ignores culture, so "Z" sorts before "b".
            return string.Compare(Name, other.Name, StringComparison.Ordinal);
        }

    }

    public class LicenseInfo : IComparable<LicenseInfo>
    {
        internal LicenseInfo(int code, string name, int count)
        {
            LicenseCode = code;
            Name = name;
            Count = count;
        }

        public int LicenseCode { get; private set; }
        public string Name { get; private set; }
        public int Count { get; private set; }

        public int CompareTo(LicenseInfo other)
        {
            // Sorting is numeric by code, so code 2 comes before code 10, whatever the names are.
            return LicenseCode.CompareTo(other.LicenseCode);
        }

        /// <summary>
        /// For example, name X, code 3 and count 2 give "Name=X LicenseCode=3 Count=2".
        /// </summary>
        public override string ToString()
        {
            return $"Name={Name} LicenseCode={LicenseCode} Count={Count}";
        }
    }
}
