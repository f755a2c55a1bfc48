/*
 * Creates the page view model for EtherCAT diagnosis by passing the given model to its
 * constructor, behind the shared factory interface so callers need not know the concrete type.
 */
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Model;
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.ViewModel.Factories;

namespace FenvoDor.EtherCat.Diagnosis.ViewModel.Factories
{
    public class EtherCatDiagnosisPageViewModelFactory : IEtherCatDiagnosisPageViewModelFactory
    {
        public IEtherCatDiagnosisPageViewModel Create(IEtherCatDiagnosisModel model)
        {
            return new EtherCatDiagnosisPageViewModel(model);
        }
    }
}
