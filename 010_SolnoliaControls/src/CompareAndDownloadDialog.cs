using System;
using System.Reflection;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;

namespace Solnolia.Controls
{
    /// <summary>
    /// The compare-and-download dialog of this assembly, of which only the resource-URI helper
    /// (status and download-constraint converters) and the virtual-setup check (TreeListViewItem) are called.
    /// </summary>
    internal static class CompareAndDownloadDialog
    {
        /// <summary>Pack URI of a resource of this assembly, e.g. "Resources/Success.png".</summary>
        internal static Uri GetResourceUri(string relativePath)
        {
            var assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            return new Uri(@"pack://application:,,,/" + assemblyName + ";component/" + relativePath, UriKind.Absolute);
        }

        /// <summary>
        /// A node reached over the virtual (simulated) interface is ignored by compare and download.
        /// </summary>
        internal static bool IgnoreBecauseOfVirtualSetup(IBusNode busNode)
        {
            return busNode?.ConnectionParam?.SelectedInterface == InterfaceFlagType.Virtual;
        }
    }
}
