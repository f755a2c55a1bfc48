namespace Solnolia.Motion.Data
{
    /// <summary>
    /// Label numbers of the unit texts in the motion strings (MotionResources.Strings, "Motion_&lt;label&gt;").
    /// </summary>
    public enum Strings_DataTypesUomEnum
    {
        Degree = 70001,
        NewtonMeters = 70002,
        RPM = 70003,
        KilogramCentimeterSquared = 70004,
        DCVolts = 70005,
        AmperesPeak = 70006,
        AmperesRms = 70007,
        DegreeCelcius = 70008,
        IncPerRev = 70009,
        Kilohertz = 70010,
        MM = 70011,
        MM_s = 70012,
        MM_s2 = 70013,
        MM_s3 = 70014,
        Millihenry = 70015,
        Milliseconds = 70016,
        MmPerRev = 70017,
        NewtonMeterPEAK = 70018,
        NewtonMetersPerAmpere = 70019,
        NewtonMetersPerKiloRpm = 70020,
        Ohms = 70021,
        Percent = 70022,
        RadS2 = 70023,
        RadS3 = 70024,
        Rev = 70025,
        Rev_s = 70026,
        Seconds = 70027,
        VoltsPeak = 70028,
        VoltsPeakPerKilo = 70029,
        VoltsRms = 70030,
        VoltsRmsPerKiloRpm = 70031
    }

    /// <summary>
    /// Values of the MC axis settings UnitSpeedSpecifiedIn and UnitAccelerationSpecifiedIn: in user
    /// units, in percent of the maximum, or (acceleration only) as a time in ms.
    /// </summary>
    public static class MCAxDefault
    {
        public static class UnitSpeedSpecifiedIn_t
        {
            public const int Units = 1;
            public const int Units_Ractive = 2;
        }

        public static class UnitAccelerationSpecifiedIn_t
        {
            public const int Units = 1;
            public const int Units_Ractive = 2;
            public const int Time = 3;
        }
    }
}
