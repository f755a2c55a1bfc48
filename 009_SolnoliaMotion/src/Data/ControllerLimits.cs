/*
 * Maps a drive type string to one of two shared, read-only sets of speed- and current-controller
 * limits. Callers get the same instance for every matching type, because the constructor is
 * private and the properties have private setters. Any drive type outside both families causes an
 * ArgumentException.
 */
using System;
namespace Solnolia.Motion.Data
{
    /// <summary>
    /// Limits of a controller, depending on the target device.
    /// </summary>
    public class ControllerLimits
    {
        /// <summary>
        /// The singleton instances
        /// </summary>
        private static readonly ControllerLimits SETTINGS_JM1xx_JMD203 = new Solnolia.Motion.Data.ControllerLimits(511.99, 1.0 / 8.0, 16384.0, 511.99, 1.0 / 16.0),
            SETTINGS_JM2xx = new Solnolia.Motion.Data.ControllerLimits(12799.0 / 100.0, 1.0 / 4.0, 8192.0, 31.99, 0);
        /// <summary>
        /// Factory method for device-specific limits.
        /// </summary>
        public static ControllerLimits GetControllerLimits(String driveType)
        {
            // Checks run in order. A type that passes the 1xx test, or equals "JMD203" exactly
            // (case-sensitive), gets the first set before the 2xx test is tried.
            if (MotionUtilities.IsJetMove1xx(driveType) || driveType.Equals("JMD203"))
            {
                return ControllerLimits.SETTINGS_JM1xx_JMD203;
            }
            else if (MotionUtilities.IsJetMove2xx(driveType))
            {
                return ControllerLimits.SETTINGS_JM2xx;
            }
            else
            {
                throw new ArgumentException("Unexpected drive type: " + driveType);
            }
        }

        /// <summary>
        /// Private, so the two static instances are the only ones that exist; each argument maps
        /// one-to-one onto the property of the same name.
        /// </summary>
        private ControllerLimits(double speedKpMax, double speedTnMin, double speedTnMax, double currentKpMax, double currentTnMin)
        {
            this.SpeedKpMax = speedKpMax;
            this.SpeedTnMin = speedTnMin;
            this.SpeedTnMax = speedTnMax;
            this.CurrentKpMax = currentKpMax;
            this.CurrentTnMin = currentTnMin;
        }

        /* speed controller */
        public double SpeedKpMax { get; private set; }
        public double SpeedTnMin { get; private set; }
        public double SpeedTnMax { get; private set; }

        /* current controller */
        public double CurrentKpMax { get; private set; }
        /// <summary>
        /// The 2xx instance passes 0 here, while the other instance passes 1/16 (0.0625).
        /// </summary>
        public double CurrentTnMin { get; private set; }
    }
}
