/*
 * Supplies EtherCAT information as a single string, with no input.
 */
namespace Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services
{
    public interface IEtherCATInfoService
    {
        #region Methods

        string GetContent();

        #endregion
    }
}
