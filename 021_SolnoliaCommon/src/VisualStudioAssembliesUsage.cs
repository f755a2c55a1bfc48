/*
 * Loads a fixed set of Team Explorer assemblies from the Visual Studio 2017 installation and hooks
 * the current AppDomain's AssemblyResolve event so that requests for them are answered from that
 * static list. If loading fails, the exception goes to the console, the list stays null and the
 * handler returns null, leaving resolution to the runtime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;

namespace Solnolia.Common
{
    public class VisualStudioAssembliesUsage
    {
        #region Private Fields

        /// <summary>
        /// List of Visual Studio Assemblies used in extensions of Solnolia.
        /// </summary>
        private static readonly List<string> _vsAssemblies = new List<string>()
        {
            "Microsoft.TeamFoundation.Client.dll",
            "Microsoft.TeamFoundation.Common.dll",
            "Microsoft.TeamFoundation.Core.WebApi.dll",
            "Microsoft.TeamFoundation.VersionControl.Client.dll",
            "Microsoft.TeamFoundation.VersionControl.Common.dll",
            "Microsoft.TeamFoundation.VersionControl.Common.Integration.dll",
            "Microsoft.TeamFoundation.VersionControl.Controls.dll",
            "Microsoft.TeamFoundation.WorkItemTracking.Client.dll",
            "Microsoft.VisualStudio.Services.Client.Interactive.dll",
            "Microsoft.VisualStudio.Services.Common.dll",
            "Microsoft.VisualStudio.Services.WebApi.dll",
        };

        /// <summary>
        /// In this list are all available Assemblies saved
        /// </summary>
        private static List<Assembly> _assemblies;

        #endregion

        #region Public Methods

        /// <summary>
        /// Resolves the Assemblies in application usage for Visual Studio 17.x
        /// </summary>
        public static void SetVs2017AssemblyResolving()
        {
            // Loading runs only while the list is null, so after a failure the next call tries
            // again.
            if (_assemblies == null)
            {
                try
                {
                    string pathVs17Assemblies = Path.Combine(VisualStudioInfo.Vs2017InstallationPath(),
                        "Common7\\IDE\\CommonExtensions\\Microsoft\\TeamFoundation\\Team Explorer");
                    // One file that fails to load ends ToList with an exception before the
                    // assignment, so no partial list is kept.
                    _assemblies = _vsAssemblies
                       .Select(s => Assembly.LoadFrom(Path.Combine(pathVs17Assemblies, s)))
                       .ToList();

                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }

            // Each call attaches one more handler.
            AppDomain.CurrentDomain.AssemblyResolve += (abj, args) =>
            {
                if (_assemblies != null)
                {
                    // Matches on the full display name, gives null when none match, and throws if
                    // two loaded assemblies share that name.
                    return _assemblies.SingleOrDefault(a => Equals(a.FullName, args.Name));
                }

                return null;
            };
        }

        #endregion
    }
}
