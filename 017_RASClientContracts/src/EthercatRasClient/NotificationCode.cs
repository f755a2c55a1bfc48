namespace RASClient.Contracts.EthercatRasClient
{
    /// <summary>
    /// Connection event carried in a notification; none for plain errors.
    /// </summary>
    public enum NotificationCode
    {
        none = 0,
        connected = 1,
        disconnected = 2,
        timeout = 3,

        // Names the wrapper raises and the client tests for (part 005).
        Info_Connected = connected,
        Info_Disconnected = disconnected,
        Error_Timeout = timeout,
        RasClientConnected = connected,
        RasClientDisconnected = disconnected,
        ConnectionTimeout = timeout
    }
}
