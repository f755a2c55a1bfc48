namespace FenvoDor
{
    /// <summary>
    /// Kinematics codes of an axis group (AxisGroupData.Kinematics); NONE clears them.
    /// </summary>
    internal static class EKinematics
    {
        public const int NONE = 0;
    }
}
