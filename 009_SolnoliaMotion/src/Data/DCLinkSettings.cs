/*
 * Returns one of three shared, immutable sets of DC link voltage limits for a drive type, which
 * makes voltage class and drive family choose the set. The factory is the only way to obtain an
 * instance. Unknown types cause an ArgumentException.
 */
using System;
namespace Solnolia.Motion.Data
{
    public class DCLinkSettings
    {
        private static readonly DCLinkSettings SETTINGS_JM1xx = new DCLinkSettings(60, 60, 10, 60, 10, 48),
            SETTINGS_JM2xx = new DCLinkSettings(480, 480, 120, 480, 120, 325),
            SETTINGS_JM2xx_400V = new DCLinkSettings(880, 880, 400, 880, 400, 560);

        public static DCLinkSettings GetDCLinkSettings(string driveType)
        {
            // The 400V test runs before the family tests. A 400V type therefore gets the 400V set
            // even if it would also pass the 2xx check.
            if (MotionUtilities.Is400VDevice(driveType))
            {
                return SETTINGS_JM2xx_400V;
            }
            else if (MotionUtilities.IsJetMove1xx(driveType))
            {
                return SETTINGS_JM1xx;
            }
            else if (MotionUtilities.IsJetMove2xx(driveType))
            {
                return SETTINGS_JM2xx;
            }
            else
            {
                throw new ArgumentException("Unexpected drive type: " + driveType);
            }
        }

        /// <summary>
        /// Arguments map by position, e.g. the plain 2xx set gives MaxMax 480, MaxDefault 480,
        /// MinDefault 120, MaxTrip 480, MinTrip 120 and nominal voltage 325.
        /// </summary>
        private DCLinkSettings(int maxMax, int maxDefault, int minDefault, int maxTrip, int minTrip, int nomDCLinkVolt)
        {
            this.MaxMax = maxMax;
            this.MaxDefault = maxDefault;
            this.MinDefault = minDefault;
            this.MaxTrip = maxTrip;
            this.MinTrip = minTrip;
            this.NominalDCLinkVoltage = nomDCLinkVolt;
        }
        public int MaxMax { get; private set; }
        public int MaxDefault { get; private set; }
        public int MinDefault { get; private set; }
        public int MaxTrip { get; private set; }
        public int MinTrip { get; private set; }
        public int NominalDCLinkVoltage { get; private set; }
    }
}
