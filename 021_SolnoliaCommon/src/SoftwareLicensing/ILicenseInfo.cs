/*
 * Read-only license status with change notification: activation state, edition flags, license key,
 * trial state, and remaining days as a number or as a string.
 */
using System.ComponentModel;

namespace Solnolia.Common.SoftwareLicensing
{
    public interface ILicenseInfo : INotifyPropertyChanged
    {
        bool IsActive { get; }

        bool IsDeveloperEdition { get; }

        bool IsServiceEdition { get; }

        string LicenseKey { get; }

        bool IsServiceOnly { get;  }

        int RemainingDays();

        bool IsTrial();

        string RemainingDaysStr();
    }
}
