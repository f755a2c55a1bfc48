using System;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Threading;
using Solnolia.Common;
using Solnolia.Controls;
using Solnolia.Controls.RegistrationPage.View;
using Solnolia.Interop.Properties;
using Microsoft.Win32;

namespace Solnolia.Interop.RegistrationPage
{
    [ComVisible(true)]
    [Guid("9ED83355-B5C3-40E8-A186-A6AC23802FC6")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RegistrationPageAdapter
        : IRegistrationPageAdapter
    {
        public void ShowRegistrationPageDialog()
        {
            RegistrationDialog dialog = new RegistrationDialog();

            //needed for high resolution devices
            var graphics = Graphics.FromHwnd(new IntPtr());
            var dpiX = graphics.DpiX;
            var dpiY = graphics.DpiY;
            
            DialogResult result = DialogResult.Cancel;
            
            try
            {
                // ping if a connection can be established
                Ping ping = new Ping();
                // Without a successful reply within 2000 ms the dialog is never shown and the
                // registry flag is left unchanged.
                PingReply reply = ping.Send("registration-portal.example", 2000);

                if (reply == null || reply.Status != IPStatus.Success)
                    return; 

                // lade Webpage vor, so dass die Registrationsoberflaeche beim Aufrufen sofort reagiert
                Dispatcher uiDispatcher = Dispatcher.FromThread(dialog.TheThread);
                // Starts loading the web page on the dialog's thread before it opens, so the page
                // reacts at once.
                uiDispatcher?.BeginInvoke(new Action(dialog.WebViewAsyncHelper));

                //open registrationpage
                result = dialog.ShowDialog(GlobalAccess.GetMainWindow(), new Size() { Height = (int)(1080d * dpiY / 96d), Width = (int)(745d * dpiX / 96d)});
            }
            catch(PingException)
            {
                return;
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
                // Errors other than ping failures are shown to the user and then passed on.
                throw;
            }

            //only show warning box if a connection could be established and the registration page is loaded
            var value = Registry.GetValue($"{RegistryHelper.RegistryRootProduct}\\Internal", "ShowRegistrationDlg", "true") as string;
            // The warning is shown only when the flag exists and holds something other than
            // "true", e.g. "false".
            var registrationPagePreview = !string.IsNullOrEmpty(value) && value != "true";

            //warn user about missing license (frst only show the registrationpage, because a licensed version is also possible!)
            if (result == DialogResult.Cancel && registrationPagePreview)
            {
                MessageBox.Show(GlobalAccess.GetMainWindow(),
                    string.Format(Properties.Resources.RegistrationPleaseRegister, "Obdenor Automation"),
                    ApplicationInfo.ApplicationName, MessageBoxButtons.OK);

                return;
            }

            //assume, that the registration succeeded if the OK-Button was clicked in the registrationpage
            if (result == DialogResult.OK || dialog.ClickedOk)
                Registry.SetValue($"{RegistryHelper.RegistryRootProduct}\\Internal", "ShowRegistrationDlg", "false");
        }
    }
}
