/*
 * Backs the license dialog: it shows the state of the current license from the Licensing singleton
 * and drives activation, deactivation, trial unlocking and the offline file exchange. The key is
 * edited in four boxes bound to LicenseKey1 to LicenseKey4, each of which rewrites one
 * dash-separated part of a single key string, so pasting a full key into one box spreads it over
 * the following boxes. While a license is active, the shown key comes from that license instead of
 * the edited field. Every successful operation calls UpdateAll to refresh the license properties,
 * command states and key boxes, and failures go to ShowFailureDialog, which picks a message from
 * the error code.
 */
using System;
using System.Linq;
using System.Windows;
using DevExpress.Mvvm;
using Solnolia.Common;
using Solnolia.Common.SoftwareLicensing;
using Solnolia.Controls.WPF;
using MessageBox = System.Windows.MessageBox;
using ViewModelBase = Solnolia.Controls.WPF.ViewModelBase;

namespace Solnolia.Controls.SoftwareLicensing;

public class LicensingViewModel : ViewModelBase
{
  private const int KeyPartsCount = 4;
  private const int KeyPartLength = 4;
  private const char KeySeparator = '-';
  /// <summary>
  /// Four parts of four characters plus three separators: 4 * 4 + 3 = 19.
  /// </summary>
  private const int ValidKeyLength = 19;

  private string _licenseKey = string.Empty;

  public LicensingViewModel()
  {
  }

  /// <summary>
  /// Re-checks the current license, warns about any state other than success, inactive, or a grace
  /// period whose notice is not due, then refreshes the bound license properties.
  /// </summary>
  public void Init()
  {
    LicenseErrorInfo checkLicenseResult = Licensing.Instance.ReCheck();

    switch (checkLicenseResult.ErrorCode)
    {
      case LicenseErrorCodes.InGracePeriod:
        if(checkLicenseResult.ShouldShowGracePeriodNotification())
          ShowFailureDialog(checkLicenseResult, Properties.Resources.Licensing_LicenseWarning);
        break;
      case LicenseErrorCodes.Success:
      case LicenseErrorCodes.LicenseInactive:
      // We don't display an error when this is the case because that would cause an error when we just opened the program
        break;
      default:
        ShowFailureDialog(checkLicenseResult, Properties.Resources.Licensing_LicenseWarning);
        break;
    }

    NotifyLicenseProperties();
  }

  private void NotifyLicenseProperties()
  {
    NotifyPropertyChanged(nameof(ActiveLicense));
    NotifyPropertyChanged(nameof(LicenseActivatedOn));
    NotifyPropertyChanged(nameof(RemainingDays));
    NotifyPropertyChanged(nameof(Edition));
  }

  private void UpdateCanExecuteCommands()
  {
    CmdActivateLicense.RaiseCanExecuteChanged();
    CmdActivateOffline.RaiseCanExecuteChanged();
    CmdDeactivateLicense.RaiseCanExecuteChanged();
    CmdActivationRequestLicenseFile.RaiseCanExecuteChanged();
    CmdDeactivationRequestLicenseFile.RaiseCanExecuteChanged();
    CmdUnlockTrialPeriod.RaiseCanExecuteChanged();
  }

  private void UpdateLicenseKey()
  {
    NotifyPropertyChanged(nameof(LicenseKey1));
    NotifyPropertyChanged(nameof(LicenseKey2));
    NotifyPropertyChanged(nameof(LicenseKey3));
    NotifyPropertyChanged(nameof(LicenseKey4));
    NotifyPropertyChanged(nameof(LicenseKey));
  }

  private void UpdateAll()
  {
    NotifyLicenseProperties();
    UpdateCanExecuteCommands();
    UpdateLicenseKey();
  }

  /// <summary>
  /// Text with dashes keeps its first piece here and passes the rest on: assigning
  /// "ABCD-EFGH-IJKL-MNOP" stores ABCD and sets LicenseKey2 to "EFGH-IJKL-MNOP", which cascades
  /// down to LicenseKey4.
  /// </summary>
  public string LicenseKey1
  {
    get => GetLicenseKeyPart(0);
    set
    {
      var extraString = SetLicenseKeyPart(0, value);
      if (extraString != null && extraString.Length > 0)
      {
        LicenseKey2 = extraString;
      }
      NotifyPropertyChanged(nameof(LicenseKey1));
    }
  }

  public string LicenseKey2
  {
    get => GetLicenseKeyPart(1);
    set
    {
      var extraString = SetLicenseKeyPart(1, value);
      if (extraString != null && extraString.Length > 0)
      {
        LicenseKey3 = extraString;
      }
      NotifyPropertyChanged(nameof(LicenseKey2));
    }
  }

  public string LicenseKey3
  {
    get => GetLicenseKeyPart(2);
    set
    {
      var extraString = SetLicenseKeyPart(2, value);
      if (extraString != null && extraString.Length > 0)
      {
        LicenseKey4 = extraString;
      }
      NotifyPropertyChanged(nameof(LicenseKey3));
    }
  }

  /// <summary>
  /// The last part has nothing to cascade into, so any text after a further dash is dropped.
  /// </summary>
  public string LicenseKey4
  {
    get => GetLicenseKeyPart(3);
    set
    {
      SetLicenseKeyPart(3, value);
      NotifyPropertyChanged(nameof(LicenseKey4));
    }
  }

  /// <summary>
  /// Reads from LicenseKey, so while a license is active the boxes show the active key; an empty
  /// key or a missing part gives an empty string.
  /// </summary>
  private string GetLicenseKeyPart(int partIndex)
  {
    if (string.IsNullOrEmpty(LicenseKey) || partIndex < 0)
      return string.Empty;

    var parts = LicenseKey.Split(KeySeparator);
    if (parts.Length <= partIndex)
      return string.Empty;

    return parts[partIndex];
  }

  /// <summary>
  /// Replaces one part of the key and returns the text after the first dash of value, or null when
  /// value has no dash. Missing parts are padded with empty strings, so setting part 1 to "AB" on
  /// an empty key gives "-AB--". Each part is cut to four characters, so "ABCDEF" becomes "ABCD".
  /// An index outside 0 to 3 throws.
  /// </summary>
  private string SetLicenseKeyPart(int partIndex, string value)
  {
    if (partIndex < 0 || partIndex >= KeyPartsCount)
    {
      throw new ArgumentOutOfRangeException(nameof(partIndex));
    }

    // When a license is active this splits the active key, and the result is still written into
    // _licenseKey.
    var currentParts = LicenseKey.Split(KeySeparator).ToList();

    while (currentParts.Count < KeyPartsCount)
    {
      currentParts.Add(string.Empty);
    }

    var parts = (value ?? string.Empty).Split(KeySeparator);
    var part = parts[0];

    var truncatedPart = part.Substring(0, Math.Min(KeyPartLength, part.Length)); // Limit length
    currentParts[partIndex] = truncatedPart;

    // The field is written directly rather than through the LicenseKey setter, so the
    // notifications below are raised here instead.
    _licenseKey = string.Join(KeySeparator.ToString(), currentParts);

    NotifyPropertyChanged(nameof(LicenseKey));
    NotifyLicenseProperties();
    UpdateCanExecuteCommands();

    if (parts.Length > 1)
    {
      var remainingParts = parts.ToList();
      remainingParts.RemoveAt(0);
      return string.Join(KeySeparator.ToString(), remainingParts);
    }
    return null;
  }

  /// <summary>
  /// Only the length is checked, not the characters or where the separators sit.
  /// </summary>
  private bool ValidKey()
  {
    return LicenseKey.Length == ValidKeyLength;
  }

  public string LicenseKey
  {
    // The License key is only saved in the current LicenseKey settings, any await can call access the initial value in the wrapper.
    // this causes a jump back to the last Key.
    get => ActiveLicense ? CurrentLicense.LicenseKey : _licenseKey;

    // Stores the edited key and raises change notices for all four part boxes, the license
    // properties and the command states; an unchanged value raises nothing.
    set
    {
      if (!Equals(_licenseKey, value))
      {
        Set(ref _licenseKey, value); NotifyPropertyChanged(nameof(LicenseKey1));
        NotifyPropertyChanged(nameof(LicenseKey2));
        NotifyPropertyChanged(nameof(LicenseKey3));
        NotifyPropertyChanged(nameof(LicenseKey4));
        NotifyLicenseProperties();
        UpdateCanExecuteCommands();
      }
    }
  }

  public string Edition
  {
    get
    {
      // The trial suffix depends on CurrentLicense.IsTrial alone, whether or not the license is
      // active.
      var retVal = !ActiveLicense ? Properties.Resources.EditionFree
        : (CurrentLicense.IsDeveloperEdition ? Properties.Resources.EditionDeveloper : Properties.Resources.EditionService);
      // Trial License => Add [Trial]
      retVal += CurrentLicense.IsTrial() ? " (" + Properties.Resources.Trial + ")" : string.Empty;
      return retVal;
    }
  }

  public string LicenseActivatedOn => ActiveLicense ? Licensing.Instance.ActivatedOn() : Properties.Resources.LicensingNotActivated;

  public string RemainingDays => ActiveLicense ? CurrentLicense.RemainingDaysStr() : string.Empty;

  public bool ActiveLicense => CurrentLicense.IsActive;

  private ILicenseWrapper CurrentLicense => Licensing.Instance.CurrentLicense;

  #region Commands

  /// <summary>
  /// Each access builds a new command bound to the matching handler and its can-execute check.
  /// </summary>
  public IDelegateCommand CmdActivateLicense => new DelegateCommand(OnActivateLicense, CanActivateLicense);
  public IDelegateCommand CmdDeactivateLicense => new DelegateCommand(OnDeactivateLicense, CanDeactivateLicense);
  public IDelegateCommand CmdUnlockTrialPeriod => new DelegateCommand(OnUnlockTrialPeriod, CanUnlockTrialPeriod);

  public IDelegateCommand CmdActivationRequestLicenseFile =>
    new DelegateCommand(OnActivationRequestLicenseFile, CanActivationRequestLicenseFile);
  public IDelegateCommand CmdDeactivationRequestLicenseFile =>
    new DelegateCommand(OnDeactivationRequestLicenseFile, CanDeactivationRequestLicenseFile);
  public IDelegateCommand CmdActivateOffline => new DelegateCommand(OnActivateOffline, CanActivateOffline);

  #endregion

  #region ICommand-handlers
  /// <summary>
  /// Online activation and the activation request file both need a 19-character key; online
  /// activation also needs no license to be active.
  /// </summary>
  private bool CanActivateLicense() => !ActiveLicense && ValidKey();

  private bool CanDeactivateLicense() => ActiveLicense;

  private bool CanUnlockTrialPeriod() => !ActiveLicense;

  private bool CanActivationRequestLicenseFile() => ValidKey();

  private bool CanDeactivationRequestLicenseFile() => ActiveLicense;

  /// <summary>
  /// Offline activation is always offered; the handler only depends on the user picking a file.
  /// </summary>
  private bool CanActivateOffline() => true;

  /// <summary>
  /// The handler rechecks its condition, so running while it no longer holds does nothing. A null
  /// result or any non-success code is reported with the activation-error caption.
  /// </summary>
  private void OnActivateLicense()
  {
    if (!CanActivateLicense())
    {
      return;
    }
    var licenseResult = Licensing.Instance.ActivateLicense(LicenseKey);
    if (licenseResult != null && licenseResult.ErrorCode == LicenseErrorCodes.Success)
    {
      UpdateAll();
      return;
    }
    var message = Properties.Resources.Licensing_ActivationError;
    // Error Message from Licensing
    ShowFailureDialog(licenseResult, message);
  }

  /// <summary>
  /// Deactivates online; on success all bound state is refreshed, otherwise the deactivation-error
  /// caption is used.
  /// </summary>
  private void OnDeactivateLicense()
  {
    if (!CanDeactivateLicense())
    {
      return;
    }
    var licenseResult = Licensing.Instance.DeactivateLicense(false);
    if (licenseResult != null && licenseResult.ErrorCode == LicenseErrorCodes.Success)
    {
      UpdateAll();
      return;
    }
    var message = Properties.Resources.Licensing_DeactivationError;
    // Error Message for Licensing
    ShowFailureDialog(licenseResult, message);
  }

  private void OnUnlockTrialPeriod()
  {
    if (!CanUnlockTrialPeriod())
    {
      return;
    }
    var licenseResult = Licensing.Instance.ActivateTrialLicense();
    if (licenseResult != null && licenseResult.ErrorCode == LicenseErrorCodes.Success)
    {
      UpdateAll();
      return;
    }
    var message = Properties.Resources.Licensing_ActivationError;
    var messageCaption = string.Empty;

    // A missing result (null) is reported like any other failure.
    if (licenseResult?.ErrorCode == LicenseErrorCodes.AlreadyUsed)
      messageCaption = Properties.Resources.Licensing_TrialAlreadyUsed;

    // The caption is passed as the message argument, so AlreadyUsed shows the trial-used
    // text; for other codes it is empty and the message is chosen from the error code.
    ShowFailureDialog(licenseResult, message, messageCaption);
  }

  /// <summary>
  /// Writes an offline activation request for the entered key to a user-chosen file; a cancelled
  /// dialog does nothing, and on success the entered key is cleared.
  /// </summary>
  private void OnActivationRequestLicenseFile()
  {
    var dialog = new Microsoft.Win32.SaveFileDialog
    {
      Title = Properties.Resources.Licensing_ReqFileDialogTitle,
      Filter = Properties.Resources.Licensing_ReqFileFilter,
      FileName = "JetSym_Activate_fingerprint"
    };
    if (dialog.ShowDialog().GetValueOrDefault())
    {
      var fileName = dialog.FileName;
      // fileName is passed by reference, so the call may change it; the value is not read again
      // afterwards.
      var licenseResult = Licensing.Instance.CreateOfflineActivationFile(LicenseKey, ref fileName);
      if (licenseResult != null && licenseResult.ErrorCode == LicenseErrorCodes.Success)
      {
        LicenseKey = string.Empty;
        UpdateAll();
        return;
      }

      // Error Message for Licensing
      ShowFailureDialog(licenseResult, Properties.Resources.Licensing_LicenseWarning);
    }
  }

  /// <summary>
  /// Same flow as OnActivationRequestLicenseFile, but writes a deactivation request for the current
  /// license and needs no entered key.
  /// </summary>
  private void OnDeactivationRequestLicenseFile()
  {
    var dialog = new Microsoft.Win32.SaveFileDialog
    {
      Title = Properties.Resources.Licensing_ReqFileDeactivateDialogTitle,
      Filter = Properties.Resources.Licensing_ReqFileFilter,
      FileName = "JetSym_Deactivate_fingerprint"
    };
    if (dialog.ShowDialog().GetValueOrDefault())
    {
      var fileName = dialog.FileName;
      var licenseResult = Licensing.Instance.DeactivateLicenseOffline(ref fileName);
      if (licenseResult != null && licenseResult.ErrorCode == LicenseErrorCodes.Success)
      {
        LicenseKey = string.Empty;
        UpdateAll();
        return;
      }

      ShowFailureDialog(licenseResult, Properties.Resources.Licensing_LicenseWarning);
    }
  }

  /// <summary>
  /// Activates from a license file the user picks; any dialog result other than OK ends the
  /// handler.
  /// </summary>
  private void OnActivateOffline()
  {
    if (!CanActivateOffline())
    {
      return;
    }
    var licenseFileDlg = new System.Windows.Forms.OpenFileDialog
    {
      Title = Properties.Resources.SelectLicenseFile,
      Filter = Properties.Resources.Licensing_OffActivationFilter
    };
    if (licenseFileDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
    {
      return;
    }
    var licenseResult = Licensing.Instance.ActivateLicenseOffline(licenseFileDlg.FileName);
    if (licenseResult != null && licenseResult.ErrorCode == LicenseErrorCodes.Success)
    {
      UpdateAll();
      return;
    }
    var message = Properties.Resources.Licensing_ActivationError;

    // Error Message from Licensing
    ShowFailureDialog(licenseResult, message);
  }

  #endregion

  /// <summary>
  /// caption becomes the message box title; when message is blank or whitespace it is chosen from
  /// the error code, and a null result has no code, so it falls to the default text.
  /// </summary>
  private void ShowFailureDialog(LicenseErrorInfo resultLicensingInfo, string caption, string message = "")
  {
    if (string.IsNullOrWhiteSpace(message))
    {
      switch (resultLicensingInfo?.ErrorCode)
      {
        case LicenseErrorCodes.InGracePeriod:
          message = string.Format(Properties.Resources.Licensing_GracePeriodWarning, resultLicensingInfo.GetGracePeriodDaysRemaining());
          break;
        case LicenseErrorCodes.GracePeriodExpired:
          message = Properties.Resources.Licensing_GracePeriodExpired;
          break;
        case LicenseErrorCodes.LicenseDisabled:
          message = Properties.Resources.Licensing_LicenseDisabled;
          break;
        case LicenseErrorCodes.LicenseInactive:
          message = Properties.Resources.Licensing_LicenseInactive;
          break;
        case LicenseErrorCodes.LicenseExpired:
          // An expired license gets the trial wording when the current license is a trial.
          message = CurrentLicense.IsTrial() ? Properties.Resources.Licensing_TrialExpired : Properties.Resources.Licensing_Expired;
          break;
        case LicenseErrorCodes.TrialLicenseExpired:
          message = Properties.Resources.Licensing_TrialExpired;
          break;
        case LicenseErrorCodes.InvalidLicenseKey:
          message = Properties.Resources.Licensing_InvalidLicenseKey;
          break;
        case LicenseErrorCodes.AlreadyUsed:
          message = Properties.Resources.Licensing_AlreadyUsedKey;
          break;
        case LicenseErrorCodes.DeviceNotLicensed:
          message = Properties.Resources.Licensing_DeviceNotLicensed;
          break;
        case LicenseErrorCodes.CannotBeActivatedNow:
          message = Properties.Resources.Licensing_CannotActivateNow;
          break;
        case LicenseErrorCodes.DeviceBlacklisted:
          message = Properties.Resources.Licensing_DeviceBlacklisted;
          break;
        case LicenseErrorCodes.ProductMismatch:
          message = Properties.Resources.Licensing_ProductMismatch;
          break;
        case LicenseErrorCodes.AppVersionNotFound:
          message = Properties.Resources.Licensing_ProductVersionMismatch;
          break;
        case LicenseErrorCodes.OffRequestFileFailure:
          message = Properties.Resources.Licensing_OffRequestFileFailure;
          break;
        case LicenseErrorCodes.InvalidActivationFile:
          message = Properties.Resources.Licensing_InvalidActivationFile;
          break;
        case LicenseErrorCodes.LocalLicenseError:
          message = Properties.Resources.Licensing_LocalLicenseError;
          break;
        case LicenseErrorCodes.NetworkError:
          message = Properties.Resources.Licensing_NetworkError;
          break;
        case LicenseErrorCodes.LicenseSpringUnknown:
          message = Properties.Resources.Licensing_LicenseSpringError;
          break;
        default:
          message = Properties.Resources.Licensing_DefaultError;
          break;
      }
    }

    // When any of the low four bits of the configured log level is set, the raw message from the
    // licensing result is appended; for a null result only the heading is added.
    if (((int)SpecialOptions.Eval.LogLevel & 15) > 0)
    {
      message += "\r\nError Details:\r\n" + resultLicensingInfo?.Message;
    }

    MessageBox.Show(message, caption);
  }
}
