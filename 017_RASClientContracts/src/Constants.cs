/*
 * Holds the shared port number, 6000, for reaching the RAS master.
 */
namespace RASClient.Contracts
{
    public static class Constants
    {
        public static readonly ushort PortRasMaster = 6000;
    }
}
