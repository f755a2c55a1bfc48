using System.ComponentModel;

namespace Solnolia.Motion.Setup.Model.DataItems
{
    /// <summary>
    /// Command to be executed over the Jet protocol.
    /// </summary>
    public interface ISetupCommand : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the name of the command.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Gets the description of the command.
        /// </summary>
        string Description { get; }
        /// <summary>
        /// The description for a popup window the used selected as a tooltip (Wysiwyg).
        /// </summary>
        string ToolTipText { get; }

        /// <summary>
        /// True if the command is available.
        /// </summary>
        bool IsAvailable { get; }
        /// <summary>
        /// True, if the command can be executed..
        /// </summary>
        bool CanExecute { get;}
        /// <summary>
        /// Executes the defined command.
        /// </summary>
        void Execute();
    }
}
