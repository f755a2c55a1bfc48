namespace FenvoDor
{
    /// <summary>
    /// Online state the host passes in as an int (IHardwareManagerClient/IHardwareManagerMDIClient.SetOnlineInfo);
    /// any value but Offline counts as online.
    /// </summary>
    public enum OnlineMode
    {
        Offline = 0,
        PrjGU = 1,
    }
}
