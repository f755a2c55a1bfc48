using System;
using System.Reflection;

namespace Solnolia.Controls
{
    /// <summary>
    /// The compare-and-download dialog of this assembly, of which only the resource-URI helper is
    /// called (by the status and download-constraint converters).
    /// </summary>
    internal static class CompareAndDownloadDialog
    {
        /// <summary>Pack URI of a resource of this assembly, e.g. "Resources/Success.png".</summary>
        internal static Uri GetResourceUri(string relativePath)
        {
            var assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            return new Uri(@"pack://application:,,,/" + assemblyName + ";component/" + relativePath, UriKind.Absolute);
        }
    }
}
