/*
 * Shows a controller's motion control page in an embedded web browser. SetControllerData builds an
 * HTTP address from the controller's Ethernet IP address, or navigates to a blank page when no
 * controller is given. The nested MotionControlConfiguration subclass does this once, at
 * construction.
 */
using System.Windows.Forms;
using FenvoDor.Interfaces;

namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// Page showing the motion control configuration of a controller in a web browser.
    /// </summary>
    public partial class BrowserPage : Form
    {

        public BrowserPage()
        {
            InitializeComponent();
        }

        protected void Navigate(string url)
        {
            webBrowser.Navigate(url);
        }
        
        public void SetControllerData(IControllerData controllerData)
        {
            if (controllerData == null)
            {
                Navigate("about:blank");
                return;
            }
            var addr = string.Format("http://{0}/Motion/MotionControl.xml", controllerData.EthernetIPAddress);
            Navigate(addr);
        }

        public class MotionControlConfiguration : BrowserPage
        {

            public MotionControlConfiguration(IControllerData controllerData)
            {
                SetControllerData(controllerData);
            }

        }
    }
}
