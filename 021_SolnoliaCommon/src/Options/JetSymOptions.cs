/*
 * Exposes one shared Options instance, built in the static constructor, which the runtime runs
 * once before the class is first used. Each option group gets its own object there. Because the
 * property has no setter, the instance itself is never replaced afterwards.
 */
using Solnolia.Common.Options.Interfaces;

namespace Solnolia.Common.Options
{
    class JetSymOptions
    {
        public static Options Options { get; }

        static JetSymOptions()
        {
            if (Options == null)
            {
                Options = new Options
                {
                    EditorOptions = new EditorOptions(),
                    WorkspaceOptions = new WorkspaceOptions(),
                    ProgramOptions = new ProgramOptions(),
                    DebugOptions = new DebugOptions(),
                    MotionOptions = new MotionOptions(),
                    ControllerOptions = new ControllerOptions(),
                    InterfaceOptions = new InterfaceOptions(),
                    DirectoryOptions = new DirectoryOptions(),
                    FormatOptions = new FormatOptions(),
                    VersionControlOptions = new VersionControlOptions(),
                    OsciOptions = new OsciOptions(),
                };
            }

        }
    }
}
