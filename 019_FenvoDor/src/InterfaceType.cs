/*
 * Lists controller connection interfaces with fixed integer codes; None uses -1 so that zero stays
 * Serial.
 */
namespace FenvoDor
{
    public enum InterfaceType
    {
        None = -1,
        Serial = 0,
        Ethernet = 1,
        Jetway = 2,
        PCPPLC = 3,
        JetCAN = 4,
        // Names the Hardware Manager (019) uses
        SERIAL_CAN = 5,
        CAN = 6,
        VIRTUAL_CAN = 7
    }
}
