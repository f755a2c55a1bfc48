using Solnolia.Common.Hardware;
using Solnolia.Jet64DotNet;

namespace Solnolia.Common.Jet32
{
    public partial class Jet32RemoteAccessStx : IJet32RemoteAccess
    {
        /// <summary>
        /// stxApi is a format string whose {0} is filled with the module name; the jet32 and
        /// isDefault arguments are not used.
        /// </summary>
        public Jet32RemoteAccessStx(IJet32Connection jet32, IJetModule jetModule, string libName, string stxApi, bool isDefault)
        {
            DisplayName = string.Format(libName + ": " + stxApi, jetModule.Name);
            ClipboardText = string.Format(stxApi, jetModule.Name);
        }

        /// <summary>
        /// Always false, whatever isDefault was passed.
        /// </summary>
        public bool IsDefault => false;

        public string DisplayName { get; private set; }

        public string ClipboardText { get; private set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
