/*
 * Opens the software licensing dialog modally over the main window. Its view model is set as
 * DataContext and initialised before the dialog is shown.
 */
using System.Drawing;
using Solnolia.Controls;
using Solnolia.Controls.SoftwareLicensing;
using Solnolia.Common;
using System.Runtime.InteropServices;

namespace Solnolia.Interop.SoftwareLicensing
{
    [ComVisible(true)]
    [Guid("D87B5982-A4F9-4549-A469-A4549099C315")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SoftwareLicensingAdapter : ISoftwareLicensingAdapter
    {
        public void ShowSoftwareLicensingDialog()
        {
            //needed for high resolution screens
            var graphics = Graphics.FromHwnd(new System.IntPtr());
            var dpiX = graphics.DpiX;
            var dpiY = graphics.DpiY;

            LicensingViewModel vm = new LicensingViewModel();
            LicensingDialog dialog = new LicensingDialog();

            dialog.DataContext = vm;

            vm.Init();

            // The base size of 675 by 325 is scaled by screen DPI over 96. At 144 DPI it becomes
            // 1012 by 487 after truncation.
            dialog.ShowDialog(GlobalAccess.GetMainWindow(), new Size() { Height = (int)(325d * dpiY / 96d), Width = (int)(675d * dpiX / 96d)});
        }
    }
}
