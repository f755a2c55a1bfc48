/*
 * Exposes a settable mismatch flag that shares its name and bool type with the data service's
 * event.
 */
namespace Solnolia.Common.Hardware.EtherCAT.Diagnosis.ViewModel
{
    using System.ComponentModel;

    public interface IEtherCatDiagnosisViewModel : INotifyPropertyChanged
    {
        #region Public Properties

        bool ConfigurationMismatchDetected { get; set; }
        #endregion
    }
}
