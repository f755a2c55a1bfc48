/*
 * Decides from a module's family string whether motion setup is shown by the JavaScript setup or
 * by the .NET setup. The two checks give opposite answers, except for a missing module or an empty
 * family, where both return false.
 */
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Workspace;

namespace Solnolia.Controls.Setup
{
    public class SetupFactory
    {
        /// <summary>
        /// Do we want to use the JS setup or the C# setup?
        /// </summary>
        public static bool ShowMotionSetupJavaScript(IJetModule module)
        {
            if (module == null || string.IsNullOrEmpty(module.ModuleFamily))
                return false;

            // Matching is exact and case-sensitive, and any family other than the three listed
            // falls through to false.
            switch (module.ModuleFamily)
            {
                case "MC-Geo":
                case "MC-Techno":
                case "MC-Global":
                    return true;
            }

            return false;
        }

        public static bool ShowMotionSetupDotNet(IJetModule module)
        {
            if (module == null || string.IsNullOrEmpty(module.ModuleFamily))
                return false;

            return (!ShowMotionSetupJavaScript(module));
        }

        private class EmptySetup : SetupContainerBase
        {
            public override void SetHardware(IJetModule setupObject, IProjectContext projectContext)
            {
            }
        }
    }
}
