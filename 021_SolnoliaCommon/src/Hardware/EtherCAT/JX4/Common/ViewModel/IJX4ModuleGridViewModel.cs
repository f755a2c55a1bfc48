/*
 * Grid view model that holds entity view models as plain objects and a settable search filter,
 * with an Init step and a visibility update.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel
{
    using System.Collections.Generic;
    using System.ComponentModel;

    public interface IJX4ModuleGridViewModel : INotifyPropertyChanged
    {
        #region Public Properties

        IEnumerable<object> EntitiesViewModels { get; }

        string SearchFilter { get; set; }

        #endregion

        #region Public Methods and Operators

        void Init();

        void UpdateIsVisible(bool isVisible);

        #endregion
    }
}
