/*
 * Turns exceptions thrown by the LicenseSpring library into LicenseErrorInfo results, so callers
 * such as LicenseManagerWrapper wrap a library call in HandleExceptions and branch on an error
 * code instead of catching. Several library exceptions collapse onto one code: the date and time
 * exceptions onto DateTimeError, the network, server and API-not-found failures onto NetworkError,
 * and both product exceptions onto ProductMismatch.
 */
using LicenseSpring;
using System;

namespace Solnolia.Common.SoftwareLicensing
{
    public static class LicenseExceptionHandler
    {
        /// <summary>
        /// Returns func's own result when it does not throw; otherwise the exception's message goes
        /// into the returned Message. C# takes the first catch clause whose type matches, so the
        /// broad LicenseSpringException and Exception clauses sit last and only see exceptions that
        /// no specific clause took. Any new specific clause must go above them.
        /// </summary>
        public static LicenseErrorInfo HandleExceptions(Func<LicenseErrorInfo> func)
        {
            try
            {
                return func();
            }
            catch (LicenseDisabledException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.LicenseDisabled, ex);
            }
            catch (LicenseInactiveException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.LicenseInactive, ex);
            }
            catch (TrialLicenseExpiredException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.TrialLicenseExpired, ex);
            }
            catch (LicenseExpiredException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.LicenseExpired, ex);
            }
            catch (LicenseNotFoundException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.LicenseNotFound, ex);
            }
            catch (LicenseDeletedException ex)
            {
                // A deleted license is reported with the same LicenseDisabled code as a disabled
                // one, so callers cannot tell the two apart by code.
                return new LicenseErrorInfo(LicenseErrorCodes.LicenseDisabled, ex);
            }
            catch (LicenseStateException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.LicenseSpringUnknown, ex);
            }
            catch (LicenseActivationException ex)
            {
                // Every LicenseActivationException is reported as AlreadyUsed, whatever its
                // message says.
                return new LicenseErrorInfo(LicenseErrorCodes.AlreadyUsed, ex);
            }
            catch (DeviceNotLicensedException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.DeviceNotLicensed, ex);
            }
            catch (CannotBeActivatedNowException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.CannotBeActivatedNow, ex);
            }
            catch (DeviceBlacklistedException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.DeviceBlacklisted, ex);
            }
            catch (ProductNotFoundException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.ProductMismatch, ex);
            }
            catch (ProductMismatchException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.ProductMismatch, ex);
            }
            catch (AppVersionNotFoundException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.AppVersionNotFound, ex);
            }
            catch (ActivationFileException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.InvalidActivationFile, ex);
            }
            catch (SignatureMismatchException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.LocalLicenseError, ex);
            }
            catch (LocalLicenseException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.LocalLicenseError, ex);
            }
            catch (DateTimeCheatingException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.DateTimeError, ex);
            }
            catch (DateHeaderInvalidException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.DateTimeError, ex);
            }
            catch (RequestDateInvalidException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.DateTimeError, ex);
            }
            catch (NetworkException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.NetworkError, ex);
            }
            catch (LicenseServerException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.NetworkError, ex);
            }
            catch (APINotFoundException ex)
            {
                return new LicenseErrorInfo(LicenseErrorCodes.NetworkError, ex);
            }
            catch (LicenseSpringException ex)
            {
                // A generic library exception whose message contains product_version_not_supported
                // counts as an unknown app version. For example, a server error carrying that text
                // yields AppVersionNotFound instead of LicenseSpringUnknown. The match is a
                // case-sensitive substring test.
                if (ex.Message.Contains("product_version_not_supported"))
                {
                    return new LicenseErrorInfo(LicenseErrorCodes.AppVersionNotFound, ex);
                }
                return new LicenseErrorInfo(LicenseErrorCodes.LicenseSpringUnknown, ex);
            }
            catch (Exception ex)
            {
                // Anything outside the library's exception types, such as an IO error, ends here
                // as Unknown, so exceptions thrown by func do not propagate to the caller.
                return new LicenseErrorInfo(LicenseErrorCodes.Unknown, ex);
            }
        }
    }
}
