/*
 * Derives from AxisSetupHeaderBase without adding any members, which gives this axis family a
 * header type of its own.
 */
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    public class AxisSetupHeader : AxisSetupHeaderBase
    {
        #region Constructors

        public AxisSetupHeader()
        {
        }

        #endregion Constructors
    }
}
