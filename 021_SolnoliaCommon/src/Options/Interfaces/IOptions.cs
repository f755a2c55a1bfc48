/*
 * Root of the option groups: each property returns one group interface, so a caller reaches a
 * setting as Options.Group.Setting. All properties are get-only, so the groups cannot be swapped
 * through this interface.
 */
namespace Solnolia.Common.Options.Interfaces
{
    public interface IOptions
    {
        IControllerOptions ControllerOptions { get; }
        IDebugOptions DebugOptions { get; }
        IDirectoryOptions DirectoryOptions { get; }
        IEditorOptions EditorOptions { get; }
        IFormatOptions FormatOptions { get; }
        IInterfaceOptions InterfaceOptions { get; }
        IMotionOptions MotionOptions { get; }
        IOsciOptions OsciOptions { get; }
        IProgramOptions ProgramOptions { get; }
        IVersionControlOptions VersionControlOptions { get; }
        IWorkspaceOptions WorkspaceOptions { get; }
    }
}
