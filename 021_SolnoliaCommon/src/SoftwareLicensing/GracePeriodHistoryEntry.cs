/*
 * Records one finished grace period: the machine and key it covered, when it started and ended,
 * and a corruption flag.
 */
using System;

namespace Solnolia.Common.SoftwareLicensing
{
    public class GracePeriodHistoryEntry
    {
        public string HardwareId { get; set; } = string.Empty;
        public string LicenseKey { get; set; } = string.Empty;
        public DateTime StartedAt { get; set; }
        public DateTime? EndedAt { get; set; }
        public bool IsCorrupted { get; set; }
    }
}
