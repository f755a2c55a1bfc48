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
        timeout = 3
    }
}
