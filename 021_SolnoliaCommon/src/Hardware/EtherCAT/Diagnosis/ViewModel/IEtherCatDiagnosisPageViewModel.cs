/*
 * Page-level view model whose content view model is handed over in Init rather than at
 * construction.
 */
namespace Solnolia.Common.Hardware.EtherCAT.Diagnosis.ViewModel
{
    using System.ComponentModel;

    public interface IEtherCatDiagnosisPageViewModel : INotifyPropertyChanged
    {
        #region Methods

        void Init(IEtherCatDiagnosisViewModel contentViewModel);

        #endregion
    }
}
