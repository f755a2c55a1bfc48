/*
 * Motion-view preferences kept under the Motion key. Each property reads or writes one value
 * through RegistryHelper on every access, and the shown default applies when nothing is stored.
 */
using Solnolia.Common.Options.Interfaces;

namespace Solnolia.Common.Options
{
    public class MotionOptions : IMotionOptions
    {
        public bool LoadLastPage
        {
            get => RegistryHelper.GetTypedValue<bool>("Motion", "LoadLastPage", true);
            set => RegistryHelper.SetValue("Motion", "LoadLastPage", value);
        }
        public bool KeepLastOfflineParameters
        {
            // The property name and the stored name differ: this maps to SaveTempOfflineFile.
            get => RegistryHelper.GetTypedValue<bool>("Motion", "SaveTempOfflineFile", true);
            set => RegistryHelper.SetValue("Motion", "SaveTempOfflineFile", value);
        }

        public string DisplaySize
        {
            // Unlike the other properties, this uses GetValue and casts the result to string
            // rather than asking for a typed value.
            get => (string)RegistryHelper.GetValue("Motion", "DisplaySize", "normal");
            set => RegistryHelper.SetValue("Motion", "DisplaySize", value);
        }
        public bool ShowRegisterTooltip
        {
            // Stored as DisplayRegisternumber, not under the property's own name.
            get => RegistryHelper.GetTypedValue<bool>("Motion", "DisplayRegisternumber", true);
            set => RegistryHelper.SetValue("Motion", "DisplayRegisternumber", value);
        }
        public bool ShowErrorLog
        {
            get => RegistryHelper.GetTypedValue<bool>("Motion", "DisplayErrorLog", false);
            set => RegistryHelper.SetValue("Motion", "DisplayErrorLog", value);
        }
        public bool AutoFtpConnect
        {
            get => RegistryHelper.GetTypedValue<bool>("Motion", "AutoFtpConnect", false);
            set => RegistryHelper.SetValue("Motion", "AutoFtpConnect", value);
        }
    }
}
