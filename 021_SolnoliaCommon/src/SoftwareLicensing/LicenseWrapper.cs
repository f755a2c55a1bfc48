/*
 * Wraps a licensing library license object together with the result of the last license check, and
 * exposes activity, edition, trial and remaining-day answers derived from both. SetLicense swaps
 * the wrapped license and raises PropertyChanged for dependent members. The deactivation and check
 * methods run the library call inside LicenseExceptionHandler.HandleExceptions, so failures come
 * back as LicenseErrorInfo instead of exceptions. While ResultCheck reports a grace period,
 * activity and edition answers come from its GracePeriodResult rather than from the license's
 * features.
 */
using LicenseSpring;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Solnolia.Common.SoftwareLicensing
{
    internal class LicenseWrapper : ILicenseWrapper, ILicenseInfo, INotifyPropertyChanged
    {
        #region Constructor
        public LicenseWrapper()
        {
        }

        #endregion

        #region Private Members
        /// <summary>
        /// Null when no license is held; members guard on this by returning a default, returning a
        /// LicenseNotFound result, or throwing LicenseNotFoundException.
        /// </summary>
        private ILicense _license;
        private const string DeveloperEditionCode = "0";  // Developer Edition
        private const string ServiceEditionCode = "3";    // Service Edition
        #endregion

        #region Public Members
        /// <summary>
        /// Change events fire before ResultCheck is replaced, so a handler that reads IsActive
        /// during the event still sees the previous result; a null setResultCode leaves ResultCheck
        /// as it was.
        /// </summary>
        public void SetLicense(ILicense license = null, LicenseErrorInfo setResultCode = null)
        {
            _license = license;

            OnPropertyChanged(nameof(IsActive));
            OnPropertyChanged(nameof(HasLicense));
            OnPropertyChanged(nameof(RemainingDays));
            OnPropertyChanged(nameof(IsTrial));

            if (setResultCode != null)
            {
                ResultCheck = setResultCode;
            }
        }

        /// <summary>
        /// Starts as Unknown, so IsActive stays false until a Success or grace period result is
        /// assigned.
        /// </summary>
        public LicenseErrorInfo ResultCheck { get; set; } = new LicenseErrorInfo(LicenseErrorCodes.Unknown);

        public bool IsActive
        {
            get
            {
                // Consider license active during grace period
                if (ResultCheck.ErrorCode == LicenseErrorCodes.InGracePeriod)
                    return true;

                // The grace branch above applies even when no license is wrapped; outside it, a
                // license that validates but whose last check was not Success still counts as
                // inactive.
                return (_license?.IsValid() ?? false) &&
                       ResultCheck.ErrorCode == LicenseErrorCodes.Success;
            }
        }

        public bool HasLicense => _license is not null;

        public string LicenseKey => _license?.Key() ?? string.Empty;

        public int RemainingDays() => _license?.DaysRemaining() ?? 0;

        public string RemainingDaysStr()
        {
            var days = RemainingDays();
            // A day count of int.MaxValue is shown as the perpetual resource text; any other
            // count, e.g. 30, is shown as its number.
            return days == int.MaxValue ? Properties.Resources.Perpetual : days.ToString();
        }

        public bool IsTrial() => _license?.IsTrial() ?? false;

        /// <summary>
        /// If the library call throws, the handler converts the exception and SetLicense is
        /// skipped, so the license stays wrapped; on success the license is dropped and ResultCheck
        /// becomes LicenseInactive, making IsActive false.
        /// </summary>
        public LicenseErrorInfo Deactivate(bool removeData = false)
        {
            return LicenseExceptionHandler.HandleExceptions(() =>
            {
                if (!HasLicense) 
                    return new LicenseErrorInfo(LicenseErrorCodes.LicenseNotFound, "No License");

                _license?.Deactivate(removeData);

                SetLicense(null, new LicenseErrorInfo(LicenseErrorCodes.LicenseInactive));

                return LicenseErrorInfo.Success;
            });
        }

        public LicenseErrorInfo DeactivateOffline(out string deactivationFilePath, string deactivationRequestFile = null)
        {
            // Declared outside the lambda because an out parameter cannot be captured; the lambda
            // writes it and the value is copied out after the handler returns, staying empty if
            // the call threw.
            var tempFilePath = String.Empty;

            var ret = LicenseExceptionHandler.HandleExceptions(() =>
            {
                if (!HasLicense)
                    return new LicenseErrorInfo(LicenseErrorCodes.LicenseNotFound, "No License");

                tempFilePath = _license?.DeactivateOffline(deactivationRequestFile) ?? string.Empty;

                // An empty or whitespace request file path is reported as LicenseNotFound even
                // though a license was present.
                return string.IsNullOrWhiteSpace(tempFilePath)
                    ? new LicenseErrorInfo(LicenseErrorCodes.LicenseNotFound, "No License")
                    : LicenseErrorInfo.Success;
            });

            deactivationFilePath = tempFilePath;

            return ret;
        }

        /// <summary>
        /// Success only means the library call did not throw; neither this nor Check updates
        /// ResultCheck.
        /// </summary>
        public LicenseErrorInfo LocalCheck()
        {
            return LicenseExceptionHandler.HandleExceptions(() =>
            {
                if (!HasLicense)
                    return new LicenseErrorInfo(LicenseErrorCodes.LicenseNotFound, "No License");

                _license?.LocalCheck();

                return LicenseErrorInfo.Success;
            });
        }


        public LicenseErrorInfo Check()
        {
            return LicenseExceptionHandler.HandleExceptions(() =>
            {
                if (!HasLicense)
                    return new LicenseErrorInfo(LicenseErrorCodes.LicenseNotFound, "No License");

                _license?.Check(installationFile: null);

                return LicenseErrorInfo.Success;
            });
        }

        /// <summary>
        /// Unlike the check methods, this throws LicenseNotFoundException rather than returning an
        /// error result when no license is held.
        /// </summary>
        public DateTime? FloatingEndDateTime()
        {
            if (!HasLicense)
            {
                throw new LicenseNotFoundException("No License");
            }

            return _license?.FloatingEndDateTime();
        }

        public void Register()
        {
            if (HasLicense) 
                _license?.Register();
            else
                throw new LicenseNotFoundException("No License");
        }

        public bool IsDeveloperEdition
        {
            get
            {
                // During grace the answer relies on the edition string saved with the grace
                // result, so the last edition survives without a usable license; if
                // GracePeriodResult is null the code falls through to IsActive, which is true in
                // grace, and then to the license features.
                if (ResultCheck.ErrorCode == LicenseErrorCodes.InGracePeriod && 
                    ResultCheck.GracePeriodResult != null)
                {
                    // Check what edition was last valid
                    return ResultCheck.GracePeriodResult.LastValidEdition == "Developer";
                }

                // Outside grace, only an active license whose features include
                // DeveloperEditionCode counts.
                if (IsActive)
                {
                    // Check if license has Developer Edition entitlement
                    return _license?.Features().Any(feature => feature.Code.Equals(DeveloperEditionCode)) ?? false;
                }
                
                return false;
            }
        }

        public bool IsServiceEdition
        {
            get
            {
                if (ResultCheck.ErrorCode == LicenseErrorCodes.InGracePeriod && 
                    ResultCheck.GracePeriodResult != null)
                {
                    // Check what edition was last valid
                    var edition = ResultCheck.GracePeriodResult.LastValidEdition;
                    // E.g. a stored "Developer" gives true here and true for IsDeveloperEdition,
                    // so IsServiceOnly is false; "Service" gives true here and false there.
                    return edition == "Service" || edition == "Developer"; // Developer includes Service
                }

                if (IsActive)
                {
                    // Check if license has Service Edition entitlement
                    return IsDeveloperEdition || // Developer includes Service features
                            _license?.Features().Any(feature => feature.Code.Equals(ServiceEditionCode)) == true;
                }
                return false;
            }
        }

        public bool IsServiceOnly
        {
            get
            {
                // True only for Service without Developer, following the rule that Developer
                // implies Service.
                return IsServiceEdition && !IsDeveloperEdition;
            }
        }

        #endregion

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Assigns and raises the event only when the value differs under the default equality
        /// comparer, and returns whether it changed.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
        #endregion
    }
}
