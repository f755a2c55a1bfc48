/*
 * Backs the registration dialog with the language-dependent page address and a "don't show again"
 * flag stored in the registry under the product's Internal key.
 */
using Solnolia.Common;
using Solnolia.Controls.WPF;
using Microsoft.Win32;

namespace Solnolia.Controls.RegistrationPage.ViewModel
{
    class RegistrationViewModel : ViewModelBase
    {
        public RegistrationViewModel()
        {
        }

        public string Uri
        {
            get
            {
                return ApplicationInfo.IsLanguageGerman() ? "https://registration.example/info/s/" : "https://registration.example/newsletter/s/";
            }
        }

        public bool IsDontShowAgain
        {
            get
            {
                // A missing value reads as the default "true", and a missing key gives null; only
                // a non-empty value other than "true", such as "false", makes the flag true.
                string value = Registry.GetValue(RegistryHelper.RegistryRootProduct + "\\Internal", "ShowRegistrationDlg", "true") as string;
                return !string.IsNullOrEmpty(value) && value != "true";
            }
            set
            {
                // The flag is stored inverted: setting true writes "false" to ShowRegistrationDlg.
                Registry.SetValue(RegistryHelper.RegistryRootProduct + "\\Internal", "ShowRegistrationDlg", value ? "false" : "true");
            }

        }
    }
}
