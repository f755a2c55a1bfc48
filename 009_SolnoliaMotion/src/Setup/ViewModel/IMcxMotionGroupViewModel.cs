using System.Windows.Input;

namespace Solnolia.Motion.Setup.ViewModel
{
    /// <summary>
    /// An axis group adds activate and deactivate to the common enable, disable and error commands.
    /// </summary>
    public interface IMcxMotionGroupViewModel : IMcxMotionObjectViewModel, IUpdateItems
    {
        /** Command to activate the axis group */
        ICommand CmdActivate { get; }

        /** Command to deactivate the axis group */
        ICommand CmdDeactivate { get; }
    }
}
