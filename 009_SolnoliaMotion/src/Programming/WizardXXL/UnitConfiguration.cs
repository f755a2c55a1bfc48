/*
 * Supplies fixed unit labels for position, speed, acceleration, jerk and percentage-specified
 * values, which UnitType.GetUnit asks for. GetUnitConfiguration ignores the motion object and
 * returns a new instance on each call, so every object gets the same millimetre-based labels.
 */
using Solnolia.Motion.Programming.WizardXXL.Interfaces;
using Solnolia.Motion.Programming.WizardXXL.ViewClasses;

namespace Solnolia.Motion.Programming.WizardXXL 
{
    class UnitConfiguration : IUnitConfiguration {

        public static IUnitConfiguration GetUnitConfiguration(IMotionObject motionObject) {
            return new UnitConfiguration();
        }

        public string GetUnitPosition() {
            return "mm (*)";
        }

        public string GetUnitSpeed() {
            return "mm/s (*)";
        }

        public string GetUnitAcceleration() {
            return "mm/s² (*)";
        }

        public string GetUnitJerk() {
            return "mm/s³ (*)";
        }

        public string GetUnitSpeedSpecifiedIn() {
            return "% (*)";
        }

        public string GetUnitAccelerationSpecifiedIn() {
            return "% (*)";
        }

    }
}
