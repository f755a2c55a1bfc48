/*
 * Binds MotionLoadParameterBase into this command namespace unchanged; both constructor arguments
 * pass straight to the base class.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Commands43.MC.Geo
{
  class MotionLoadParameter : MotionLoadParameterBase
  {
    public MotionLoadParameter(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
    : base(hardwareConfig, wizardCommand)
    { }
  }
}
