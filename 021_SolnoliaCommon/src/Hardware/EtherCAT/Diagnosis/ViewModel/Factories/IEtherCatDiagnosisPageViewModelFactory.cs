/*
 * Builds the diagnosis page view model over a model, while its content view model arrives later
 * through Init.
 */
namespace Solnolia.Common.Hardware.EtherCAT.Diagnosis.ViewModel.Factories
{
    using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Model;

    public interface IEtherCatDiagnosisPageViewModelFactory
    {
        #region Methods

        IEtherCatDiagnosisPageViewModel Create(IEtherCatDiagnosisModel model);

        #endregion
    }
}
