namespace FenvoDor
{
    /// <summary>
    /// None is -1 so that the real interfaces start at zero with Serial.
    /// </summary>
    public enum InterfaceType
    {
        None = -1,
        Serial = 0,
        Ethernet = 1,
        Jetway = 2,
        PCPPLC = 3,
        JetCAN = 4,
    }
}
