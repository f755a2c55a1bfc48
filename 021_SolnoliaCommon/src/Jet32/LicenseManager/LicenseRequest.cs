/*
 * Immutable pair of a license code and the count of that license a caller needs, passed to the
 * license manager's checks.
 */
namespace Solnolia.Common.Jet32.LicenseManager
{
    public class LicenseRequest
    {
        public LicenseRequest(int code, int count)
        {
            LicenseCode = code;
            Count = count;
        }

        public int LicenseCode { get; private set; }
        public int Count { get; private set; }


        public override string ToString()
        {
            return string.Format("LicenseCode={0} Count={1}", LicenseCode, Count);
        }
    }
}
