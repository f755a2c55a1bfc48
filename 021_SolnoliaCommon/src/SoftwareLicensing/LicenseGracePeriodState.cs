/*
 * Persisted grace period state: the last key and edition seen valid, the start of the open period
 * (null when none is open), notification tracking, and the list of closed periods.
 */
using System;
using System.Collections.Generic;

namespace Solnolia.Common.SoftwareLicensing
{
    public class LicenseGracePeriodState
    {
        public string LastValidLicenseKey { get; set; } = string.Empty;
        public string LastValidEdition { get; set; } = string.Empty;
        public DateTime? GracePeriodStartedAt { get; set; }
        public bool UserHasBeenNotified { get; set; } = false;
        public DateTime? LastNotificationDate { get; set; }
        public List<GracePeriodHistoryEntry> History { get; set; } = new();
    }
}
