/*
 * Plain container holding the eleven option groups behind IOptions, with one interface-typed
 * property per group. The static constructor of JetSymOptions fills every property. The public
 * setters let other code in the assembly replace a group.
 */
using Solnolia.Common.Options.Interfaces;

namespace Solnolia.Common.Options
{
    class Options : IOptions
    {
        public IControllerOptions ControllerOptions { get; set; }
        public IDebugOptions DebugOptions { get; set; }
        public IDirectoryOptions DirectoryOptions { get; set; }
        public IEditorOptions EditorOptions { get; set; }
        public IFormatOptions FormatOptions { get; set; }
        public IInterfaceOptions InterfaceOptions { get; set; }
        public IMotionOptions MotionOptions { get; set; }
        public IOsciOptions OsciOptions { get; set; }
        public IProgramOptions ProgramOptions { get; set; }
        public IVersionControlOptions VersionControlOptions { get; set; }
        public IWorkspaceOptions WorkspaceOptions { get; set; }
    }
}
