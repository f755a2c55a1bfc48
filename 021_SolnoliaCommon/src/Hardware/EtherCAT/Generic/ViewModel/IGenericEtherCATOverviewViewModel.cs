/*
 * Overview view model with a separate Init step after construction.
 */
using System.ComponentModel;

namespace Solnolia.Common.Hardware.EtherCAT.Generic.ViewModel
{
    public interface IGenericEtherCATOverviewViewModel : INotifyPropertyChanged
    {
        void Init();
    }
}
