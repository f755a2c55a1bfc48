using System.Net;

namespace FenvoDor
{
    /// <summary>
    /// IPAddressContainer is a helper class to show computed IP addresses
    /// </summary>
    public class IPAddressContainer
    {
        /// <summary>
        /// Property to return the IP address 
        /// </summary>
        public IPAddress IPAddress { get; set; }

        /// <summary>
        /// Property to return the corresponding GNN (global node number)
        /// </summary>
        public ushort GNN { get; set; }

        /// <summary>
        /// Property to return the ID assigned to a specific IP address
        /// </summary>
        public int ID { get; set; }
    }
}
