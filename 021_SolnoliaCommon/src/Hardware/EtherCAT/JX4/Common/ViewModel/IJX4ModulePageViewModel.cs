/*
 * Page view model for one module, with Init and Exit, a visibility update and
 * ResetInvalidModuleName, names that also appear on the module overview view model.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel
{
    using System.ComponentModel;

    using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;

    public interface IJX4ModulePageViewModel : INotifyPropertyChanged
    {
        #region Public Properties

        IJX4ModuleModel Module { get; }

        #endregion

        #region Public Methods and Operators

        void Init();

        void Exit();

        void UpdateIsVisible(bool isVisible);

        void ResetInvalidModuleName();

        #endregion
    }
}
