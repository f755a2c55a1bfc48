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

        /// <summary>
        /// An STX API entry is text to paste into a program; it has no value to read or write.
        /// </summary>
        public T ReadValue<T>()
        {
            throw new System.NotSupportedException();
        }

        public void WriteValue<T>(T value)
        {
            throw new System.NotSupportedException();
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
