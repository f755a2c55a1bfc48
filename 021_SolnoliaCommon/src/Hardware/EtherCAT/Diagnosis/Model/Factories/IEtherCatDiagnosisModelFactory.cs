/*
 * Contract for producing a fresh diagnosis model, taking no inputs.
 */
namespace Solnolia.Common.Hardware.EtherCAT.Diagnosis.Model.Factories
{
    public interface IEtherCatDiagnosisModelFactory
    {
        #region Methods

        IEtherCatDiagnosisModel Create();

        #endregion
    }
}
