namespace Solnolia.Common
{
    /// <summary>
    /// describes the severity of a validation error
    /// </summary>
    public enum ValidationFailedSeverity
    {
        /// <summary>
        /// is an error. Hexfile can not be created
        /// </summary>
        Error,
        /// <summary>
        /// is only a warning. can be ignored
        /// </summary>
        Warning
    }
}
