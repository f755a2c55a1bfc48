using System.Linq;
using System.Xml;

using Solnolia.Common.Jet32;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Structure that contains register and value information for restart
    /// controller.
    /// </summary>
    public class RestartInfoRegister
    {
        /// <summary>
        /// Parses information from a configuration from the project file.
        /// </summary>
        /// <param name="xmlRestartInfoRegister">The hardware configuration; a XML node
        /// in the project</param>
        internal RestartInfoRegister(XmlNode xmlRestartInfoRegister)
        {
            string reg = XmlUtilities.GetValue<string>(xmlRestartInfoRegister, "@Reg", null);
            string val = XmlUtilities.GetValue<string>(xmlRestartInfoRegister, "@Value", null);

            // A missing or empty Reg attribute yields uint.MaxValue as the register, so callers
            // can tell an unset register from address 0.
            Register = string.IsNullOrEmpty(reg) ? uint.MaxValue : Jet32Utilities.ConvertHexToUInt32(reg);
            // A missing or empty Value attribute yields 0; otherwise the hex text is converted to
            // a signed int.
            Value = string.IsNullOrEmpty(val) ? 0 : Jet32Utilities.ConvertHexToInt(val);
            // Absent AvailableVersion attribute defaults to false.
            AvailableVersion = XmlUtilities.GetValue<bool>(xmlRestartInfoRegister, "@AvailableVersion", false);
        }

        /// <summary>
        /// Register address
        /// </summary>
        public uint Register
        {
            get;
            private set;
        }

        /// <summary>
        /// Register value
        /// </summary>
        public int Value
        {
            get;
            private set;
        }

        /// <summary>
        /// Flag that the register value depends on the platform version
        /// </summary>
        public bool AvailableVersion
        {
            get;
            private set;
        }
    }
}
