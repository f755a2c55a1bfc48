/*
 * Grace period verdict: whether use may continue, silent or warning phase, days left, last valid
 * edition, message text, and whether stored state was corrupted.
 */
namespace Solnolia.Common.SoftwareLicensing
{
    public class GracePeriodResult
    {
        public bool IsValid { get; set; }
        public bool InSilentPeriod { get; set; }
        public bool InWarningPeriod { get; set; }
        public int DaysRemaining { get; set; }
        public bool ShouldShowNotification { get; set; }
        public string LastValidEdition { get; set; }
        public string Message { get; set; }
        public bool IsCorrupted { get; set; }
    }
}
