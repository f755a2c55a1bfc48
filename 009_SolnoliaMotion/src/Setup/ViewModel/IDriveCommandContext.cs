/*
 * Command context for drive operations: brake apply and release, controller parameter calculation
 * and device initialization. Commutation offset measurement and electric and mechanical
 * identification each have start and stop calls, and mechanical identification starts with speed
 * and torque limits and a stiffness.
 */
namespace Solnolia.Motion.Setup.ViewModel
{
    internal interface IDriveCommandContext : ICommandContext
    {
        void ApplyBrake();
        void ReleaseBrake();
        void CalculateControllerParameters();
        void StartCommutationOffsetMeasure();
        void StopCommutationOffsetMeasure();
        void StartElectricIdentification();
        void StopElectricIdentification();
        void StartMechanicIdentification(double speedLimit, double torqueLimit, double stiffness);
        void StopMechanicIdentification();
        void InitializeDevice();
        void SetMotionControlInactive(bool inactive);
    }
}
