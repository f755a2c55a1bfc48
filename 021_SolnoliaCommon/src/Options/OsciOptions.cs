/*
 * A single oscilloscope setting, stored under STXOscilloscope as DottedInterruptions and
 * defaulting to true.
 */
using Solnolia.Common.Options.Interfaces;

namespace Solnolia.Common.Options
{
    public class OsciOptions : IOsciOptions
    {
        public bool ShowBrokenConnectionsAsDottedLines
        {
            get => RegistryHelper.GetTypedValue<bool>("STXOscilloscope", "DottedInterruptions", true);
            set => RegistryHelper.SetValue("STXOscilloscope", "DottedInterruptions", value);
        }

    }
}
