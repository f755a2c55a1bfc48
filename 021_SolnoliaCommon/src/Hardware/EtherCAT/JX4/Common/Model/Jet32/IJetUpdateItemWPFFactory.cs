/*
 * Builds an update item from an id, a remote access link and a data type given as text.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Jet32
{
    using Solnolia.Common.Jet32;

    public interface IJetUpdateItemWPFFactory
    {
        #region Methods

        IJetUpdateItemWPF Create(string id, IJet32RemoteAccess remoteAccess, string dataType);

        #endregion
    }
}
