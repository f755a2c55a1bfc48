namespace Solnolia.Common.SoftwareLicensing
{
    /// <summary>
    /// Extension methods for LicenseErrorInfo to easily work with grace period
    /// </summary>
    public static class LicenseGracePeriodExtensions
    {
        /// <summary>
        /// Check if the license is currently in grace period
        /// </summary>
        public static bool IsInGracePeriod(this LicenseErrorInfo errorInfo)
        {
            return errorInfo.ErrorCode == LicenseErrorCodes.InGracePeriod;
        }

        /// <summary>
        /// Check if grace period notification should be shown
        /// </summary>
        public static bool ShouldShowGracePeriodNotification(this LicenseErrorInfo errorInfo)
        {
            // Only the warning phase qualifies; the silent phase and expired or corrupted results
            // never show a notification.
            return errorInfo.IsInGracePeriod() && 
                   errorInfo.GracePeriodResult != null && 
                   errorInfo.GracePeriodResult.InWarningPeriod;
        }

        /// <summary>
        /// Get a user-friendly message about the grace period status
        /// </summary>
        public static string GetGracePeriodNotificationMessage(this LicenseErrorInfo errorInfo)
        {
            if (!errorInfo.IsInGracePeriod() || errorInfo.GracePeriodResult == null)
                return string.Empty;

            if (errorInfo.GracePeriodResult.InWarningPeriod)
            {
                return errorInfo.GracePeriodResult.Message;
            }
            else
            {
                // Silent period - operating normally
                return string.Empty; // No message for regular users during silent period
            }
        }

        /// <summary>
        /// Get the number of days remaining in grace period
        /// </summary>
        public static int GetGracePeriodDaysRemaining(this LicenseErrorInfo errorInfo)
        {
            // Returns 0 whenever the result is not in grace, so 0 does not by itself mean the
            // grace period has expired.
            if (!errorInfo.IsInGracePeriod() || errorInfo.GracePeriodResult == null)
                return 0;

            return errorInfo.GracePeriodResult.DaysRemaining;
        }

        /// <summary>
        /// Check if grace period has expired
        /// </summary>
        public static bool IsGracePeriodExpired(this LicenseErrorInfo errorInfo)
        {
            return errorInfo.ErrorCode == LicenseErrorCodes.GracePeriodExpired;
        }
    }
}
