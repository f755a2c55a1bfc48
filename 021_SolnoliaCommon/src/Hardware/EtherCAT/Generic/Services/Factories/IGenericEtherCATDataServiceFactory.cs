/*
 * Builds a generic EtherCAT data service bound to the given model.
 */
namespace Solnolia.Common.Hardware.EtherCAT.Generic.Services.Factories
{
    using Solnolia.Common.Hardware.EtherCAT.Generic.Model;

    public interface IGenericEtherCATDataServiceFactory
    {
        #region Public Methods and Operators

        IGenericEtherCATDataService Create(IGenericEtherCATModel model);

        #endregion
    }
}
