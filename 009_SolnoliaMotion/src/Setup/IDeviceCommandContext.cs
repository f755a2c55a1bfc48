/*
 * Declares parameterless device operations, mostly as paired Start and Stop calls, plus one start
 * call that takes two double limits, all added to the shared command context.
 */
using Solnolia.Common.Setup;

namespace Solnolia.Motion.Setup
{
  interface IDeviceCommandContext : ICommandContext
  {
    void ApplyBrake();
    void ReleaseBrake();
    void CalculateControllerParameters();
    void StartCommutationOffsetMeasure();
    void StopCommutationOffsetMeasure();
    void StartElectricIdentification();
    void StopElectricIdentification();
    void StartMechanicIdentification(double speedLimit, double torqueLimit);
    void StopMechanicIdentification();
    void InitializeDevice();
  }
}
