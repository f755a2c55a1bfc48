/*
 * Describes a motion object for display and control: read-only name, info text, group flag,
 * integer operating state and mode, error flags and texts, plus commands for clearing errors,
 * enabling, disabling, activating and deactivating, with INotifyPropertyChanged so bindings can
 * refresh.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace Solnolia.Motion.Setup.ViewModel.McxGlobal
{
    public interface IMcxMotionObject : INotifyPropertyChanged
    {
        string Name { get; }
        string Info { get; }
        bool IsAxisGroup { get; }
        int OperatingState { get; }
        int OperatingMode { get; }
        bool HasProcessError { get; }
        bool HasUserError { get; }

        string ErrorMessage { get; }
        string ErrorsAndWarningsText { get; }
        ICommand CmdClearErrors { get; }
        ICommand CmdEnable { get; }
        ICommand CmdDisable { get; }
        ICommand CmdActivate { get; }
        ICommand CmdDeactivate { get; }
        ICommand CmdEnableDisable { get; }
        ICommand CmdActivateDeactivate { get; }
    }
}
