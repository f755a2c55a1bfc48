/*
 * Identifies a module by type, string id and integer Pcom id.
 */
namespace Solnolia.Common.Hardware.EtherCAT.General.ModulType
{
    public interface IEtherCatModulInfo
    {
        #region Public Properties

        EtherCatModulType ModulType { get; }

        string ModulId { get; }

        int PcomId { get; }

        #endregion
    }
}
