/*
 * Creates a new JetUpdateItemWPF on every call, passing the three arguments straight through, so
 * items are never shared or cached.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Jet32;
using Solnolia.Common.Jet32;

namespace FenvoDor.EtherCatJX4.Common.Model.Jet32
{
    public class JetUpdateItemWPFFactory : IJetUpdateItemWPFFactory
    {
        public IJetUpdateItemWPF Create(string id, IJet32RemoteAccess remoteAccess, string dataType)
        {
            return new JetUpdateItemWPF(id, remoteAccess, dataType);
        }
    }
}
