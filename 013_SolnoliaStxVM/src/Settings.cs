using System.Diagnostics;

namespace Solnolia.StxVM
{
    class Settings
    {
        #region Fields

        public static readonly TraceSwitch TraceSwitchStxVM = new TraceSwitch("TraceSwitchStxVM", "STX-VM Trace");

        #endregion Fields
    }
}
