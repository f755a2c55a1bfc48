namespace Solnolia.Common
{
    /// <summary>
    /// Result of comparing two files
    /// </summary>
    public enum FileCompareResult
    {
        /// <summary>
        /// Compare was not successful (error, unknown)
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Files are identified by deep test parameters.
        /// </summary>
        Identical,

        /// <summary>
        /// Files are from same project.
        /// </summary>
        Compatible,

        /// <summary>
        /// Files are different
        /// </summary>
        Different,

        /// <summary>
        /// local Directory is missing
        /// </summary>
        LocalMissing,

        /// <summary>
        /// remote Directory is missing
        /// </summary>
        RemoteMissing,

        /// <summary>
        /// both directorys are missing
        /// </summary>
        BothMissing
    }
}
