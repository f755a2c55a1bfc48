/*
 * Carries the outcome of a licensing call as an error code plus a message, and, for grace-period
 * outcomes, the grace-period result as well. The exception and grace-period constructors fall back
 * to an empty message when their argument is null. Only the last constructor sets
 * GracePeriodResult.
 */
using System;

namespace Solnolia.Common.SoftwareLicensing
{
    public class LicenseErrorInfo
    {
        /// <summary>
        /// One shared Success instance with an empty message; the wrappers return it rather than
        /// building a new success object each time.
        /// </summary>
        public static LicenseErrorInfo Success = new LicenseErrorInfo(LicenseErrorCodes.Success);

        public readonly LicenseErrorCodes ErrorCode;
        public readonly string Message;
        public readonly GracePeriodResult? GracePeriodResult;

        public LicenseErrorInfo(LicenseErrorCodes errorCode)
        {
            ErrorCode = errorCode;
            Message = string.Empty;
            GracePeriodResult = null;
        }
        public LicenseErrorInfo(LicenseErrorCodes errorCode, string message)
        {
            ErrorCode = errorCode;
            Message = message;
            GracePeriodResult = null;
        }

        public LicenseErrorInfo(LicenseErrorCodes errorCode, Exception exception)
        {
            ErrorCode = errorCode;
            Message = exception?.Message ?? string.Empty;
            GracePeriodResult = null;
        }
        
        /// <summary>
        /// Constructor for grace period results
        /// </summary>
        public LicenseErrorInfo(LicenseErrorCodes errorCode, GracePeriodResult gracePeriodResult)
        {
            ErrorCode = errorCode;
            Message = gracePeriodResult?.Message ?? string.Empty;
            GracePeriodResult = gracePeriodResult;
        }
    }
}
