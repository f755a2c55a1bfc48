/*
 * Static entry points through which McxAxisViewModel loads and saves axis parameter files, passing
 * the file and whether the controller counts as online.
 */
using DevExpress.Xpf.Core;
using Solnolia.Motion.McxProxy;
using System.Windows;
using System.IO;

namespace Solnolia.Motion.Setup.ViewModel.McxAxis
{
    class McxAxisParameterFile : McxParameterFileBase
    {
        public static void LoadParameterFile(McxAxisViewModel viewModel, FileInfo file, bool online)
        {
            return;
        }

        public static void SaveParameterFile(McxAxisViewModel viewModel, FileInfo file, bool online)
        {
            return;
        }
    }
}
