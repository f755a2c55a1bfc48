/*
 * Reads one register check from the attributes of an XML element. It takes the register and
 * expected value as hex text, flags for which checks apply, the values that signal busy, success
 * and error, and an optional minimum version.
 */
using Solnolia.Common.Jet32;
using System.Net;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Common.Hardware
{
    public class RegisterValueInfo
    {
        internal RegisterValueInfo(XmlNode xmlRegisterInfo)
        {
            string registerValueAttr = xmlRegisterInfo.GetValue<string>("@Reg", null);
            string valueAttr = xmlRegisterInfo.GetValue<string>("@Value", null);

            // A missing or empty Reg attribute gives uint.MaxValue as the register, and a missing
            // or empty Value gives 0. Both attributes are otherwise converted from hexadecimal by
            // Jet32Utilities.
            Register = string.IsNullOrEmpty(registerValueAttr) ? uint.MaxValue : Jet32Utilities.ConvertHexToUInt32(registerValueAttr);
            Value = string.IsNullOrEmpty(valueAttr) ? 0 : Jet32Utilities.ConvertHexToInt(valueAttr);

            AvailableVersion = xmlRegisterInfo.GetValue<bool>("@AvailableVersion", false);
            BootloaderCheck = xmlRegisterInfo.GetValue<bool>("@BootloaderCheck", false);
            IP1Check = xmlRegisterInfo.GetValue<bool>("@IP1Check", false);
            // -1 is the fallback for each of the three read values.
            ReadValueBusy = xmlRegisterInfo.GetValue<int>("@ReadValueBusy", -1);
            ReadValueSuccess = xmlRegisterInfo.GetValue<int>("@ReadValueSuccess", -1);
            ReadValueError = xmlRegisterInfo.GetValue<int>("@ReadValueError", -1);

            string minVersion = xmlRegisterInfo.GetValue<string>("@MinVersion", string.Empty);
            if (!string.IsNullOrEmpty(minVersion) && IPAddress.TryParse(minVersion, out IPAddress IP))
                MinVersion = IP;
        }

        public uint Register { get; }
        public int Value { get; }

        public bool AvailableVersion { get; }
        public bool BootloaderCheck { get; }

        public bool IP1Check { get; }
        public int ReadValueBusy { get; }
        public int ReadValueSuccess { get; }
        public int ReadValueError { get; }

        public IPAddress MinVersion { get; }
    }
}
