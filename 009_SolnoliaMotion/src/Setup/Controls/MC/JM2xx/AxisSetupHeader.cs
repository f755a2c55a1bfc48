/*
 * Axis setup header that passes the MC_JM2xx category to the shared base header.
 */
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    public class AxisSetupHeader : AxisSetupHeaderBase
    {
        public AxisSetupHeader() : base(AxisCategory.MC_JM2xx)
        {
        }
    }
}
