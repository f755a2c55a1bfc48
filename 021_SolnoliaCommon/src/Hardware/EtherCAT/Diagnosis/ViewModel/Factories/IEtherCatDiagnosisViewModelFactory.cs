/*
 * Builds the diagnosis content view model from the model and the data service, and the result is
 * what the page view model's Init takes.
 */
namespace Solnolia.Common.Hardware.EtherCAT.Diagnosis.ViewModel.Factories
{
    using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Model;
    using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services;

    public interface IEtherCatDiagnosisViewModelFactory
    {
        #region Methods

        IEtherCatDiagnosisViewModel Create(IEtherCatDiagnosisModel model, IEtherCatDiagnosisDataService dataService);

        #endregion
    }
}
