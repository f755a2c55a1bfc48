namespace Solnolia.Common.DataTypes
{
    /// <summary>
    /// Describes the restriction of controller after download
    /// </summary>
    public enum DownloadConstraint
    {
        /// <summary>
        /// No restrictions after download
        /// </summary>
        None = 0,

        /// <summary>
        /// Axles were not stopped after download
        /// </summary>
        StartStop = 1,

        /// <summary>
        /// Restart controller to get into a well-defined state again
        /// </summary>
        Reboot = 2,
        // Names the Hardware Manager (019) uses
        Optional = 3,
        Request = 4,
        RequestAdvisory = 5
    };
}
