/*
 * Creates EtherCatDiagnosisViewModel instances behind the shared factory interface; the data
 * service may be null, but the model may not, since the view model subscribes to the model's
 * events in its constructor.
 */
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Model;
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services;
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.ViewModel.Factories;

namespace FenvoDor.EtherCat.Diagnosis.ViewModel.Factories
{
    public class EtherCatDiagnosisViewModelFactory : IEtherCatDiagnosisViewModelFactory
    {
        public IEtherCatDiagnosisViewModel Create(IEtherCatDiagnosisModel model, IEtherCatDiagnosisDataService dataService)
        {
            return new EtherCatDiagnosisViewModel(model, dataService);
        }
    }
}
