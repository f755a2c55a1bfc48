/*
 * Answers the host's licence questions from the process-wide Licensing instance. Init runs the
 * licence check and keeps its result, and each query runs Init itself when no result is kept yet.
 * A result counts as valid on success and during the grace period. Every query combines such a
 * valid result with a property of the current licence, so any other result makes the queries false
 * or empty. The message for a failed check goes to the trace.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using Solnolia.Common.SoftwareLicensing;
using Solnolia.Interop.Properties;

namespace Solnolia.Interop.MayDay
{
    /// <summary>
    /// The host's view of the software licence (Solnolia.Common.SoftwareLicensing.Licensing).
    /// </summary>
    [ComVisible(true)]
    [Guid("2C72AEAB-2757-4C92-A6D6-700F8CD863B7")]
    [ClassInterface(ClassInterfaceType.None)]
    public class LicensingAdapter : ILicensingAdapter
    {
        /// <summary>A licence that runs out within this many days is "expiring".</summary>
        private const int ExpiringDays = 14;

        /// <summary>
        /// Null until the first check; each later Init replaces it.
        /// </summary>
        private LicenseErrorInfo _result;

        /// <summary>
        /// Checks the licence; false when there is no valid one (the reason goes to the trace).
        /// </summary>
        public bool Init()
        {
            _result = Licensing.Instance.InitLicense();
            // The warning is traced only for a failed check, using the text chosen by ErrorText.
            if (!IsValid(_result))
                Trace.TraceWarning(ErrorText(_result));
            return IsValid(_result);
        }

        public bool IsLicenseValid()
        {
            if (_result == null)
                Init();
            // A valid check result alone is not enough; the current licence must also report
            // HasLicense.
            return IsValid(_result) && Licensing.Instance.CurrentLicense.HasLicense;
        }

        public bool IsLicenseExpiring()
        {
            // With the limit of 14, a licence with 14 remaining days counts as expiring and one
            // with 15 does not.
            return IsLicenseValid() && Licensing.Instance.CurrentLicense.RemainingDays() <= ExpiringDays;
        }

        public string GetLicenseExpiringString()
        {
            // The string is empty when the licence is not valid or not expiring.
            return IsLicenseExpiring() ? Licensing.Instance.CurrentLicense.RemainingDaysStr() : string.Empty;
        }

        public bool IsDeveloperEdition() => IsLicenseValid() && Licensing.Instance.CurrentLicense.IsDeveloperEdition;

        public bool IsServiceOnly() => IsLicenseValid() && Licensing.Instance.CurrentLicense.IsServiceOnly;

        private static bool IsValid(LicenseErrorInfo result) =>
            result.ErrorCode == LicenseErrorCodes.Success || result.ErrorCode == LicenseErrorCodes.InGracePeriod;

        /// <summary>The message for a failed check.</summary>
        internal static string ErrorText(LicenseErrorInfo result)
        {
            switch (result.ErrorCode)
            {
                case LicenseErrorCodes.LicenseExpired:
                    return Resources.LicenseExpired;
                case LicenseErrorCodes.TrialLicenseExpired:
                    return Resources.LicenseTrialExpired;
                case LicenseErrorCodes.DateTimeError:
                    return Resources.LicenseFileTimeStampError;
                default:
                    // Codes not listed above get the generic text, or the text with details when
                    // the result carries a message.
                    return string.IsNullOrEmpty(result.Message)
                        ? Resources.LicenseOtherFailure
                        : string.Format(Resources.LicenseOtherFailureWithDetails, result.Message);
            }
        }
    }
}
