namespace FenvoDor
{
    /// <summary>
    /// NotSet is -1 so that it stays distinct from None, which is 0.
    /// </summary>
    public enum NodeBusType
    {
        NotSet = -1,
        None = 0,
        Ethernet = 1,
        JX2 = 2,        // JX2 node
        JX3 = 3,         // JX3 node
        EtherCAT = 4    // EtherCAT
    }
}
