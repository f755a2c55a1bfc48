namespace RASClient.Contracts.EthercatRasClient
{
    /// <summary>
    /// Severity of a notification; the error constructor always sets error.
    /// </summary>
    public enum NotificationType
    {
        information = 0,
        warning = 1,
        error = 2,

        /// <summary>Connection and bus events of the EtherCAT master (part 005's wrapper).</summary>
        EthercatError = 3
    }
}
