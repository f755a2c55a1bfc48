using System.ComponentModel;
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Model;
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.ViewModel;

namespace FenvoDor.EtherCat.Diagnosis.ViewModel
{
    /// <summary>
    /// Page view model of the EtherCAT diagnosis page (EtherCATDiagnosisPage): holds the model and the content view model
    /// that Init hands in, which the page view shows.
    /// </summary>
    public class EtherCatDiagnosisPageViewModel : IEtherCatDiagnosisPageViewModel
    {
        private IEtherCatDiagnosisViewModel _contentViewModel;

        public EtherCatDiagnosisPageViewModel(IEtherCatDiagnosisModel model)
        {
            Model = model;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IEtherCatDiagnosisModel Model { get; }

        public IEtherCatDiagnosisViewModel ContentViewModel
        {
            get => _contentViewModel;
            private set
            {
                _contentViewModel = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ContentViewModel)));
            }
        }

        public void Init(IEtherCatDiagnosisViewModel contentViewModel)
        {
            ContentViewModel = contentViewModel;
        }
    }
}
