/*
 * Opens the options dialog, backed by a fresh OptionsViewModel, over the main window, with its
 * size scaled from the 96 DPI baseline to the screen's DPI.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Solnolia.Common;
using Solnolia.Controls.Options.View;
using Solnolia.Controls.Options.ViewModel;

namespace Solnolia.Interop.Options
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("11D0D93F-4CBE-444B-B338-87868B1E2E88")]
    public class OptionsAdapter : IOptionsAdapter
    {
        #region IOptionsAdapter

        public void ShowOptionsDialog()
        {
            OptionsDialog dlg = new OptionsDialog( new OptionsViewModel() ) ;

            using (Graphics gfx = Graphics.FromHwnd(IntPtr.Zero))
            {
                double dpiX = gfx.DpiX;
                double dpiY = gfx.DpiY;

                // At 144 DPI the fixed 745 by 500 size becomes 1117 by 750 pixels, since the int
                // casts drop the fraction of 1117.5.
                dlg.ShowDialog(GlobalAccess.GetMainWindow(), new Size() { Height = (int)(500 * dpiY / 96), Width = (int)(745 * dpiX / 96) });
            }
        }
        #endregion IOptionsAdapter
    }
}
