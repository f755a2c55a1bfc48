// The base of the motion setup pages that hold navigation links (written from its callers): a link's Tag
// holds the setup path ("\Motion Setup\Status"), a click stores it in the current-page item, as the
// overview page does.
using System.Windows.Forms;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls
{
    public class MotionSetupPage : SetupPage
    {
        private ISetupControlContext _setupContext;

        public override void UpdateBindings(ISetupControlContext setupContext)
        {
            _setupContext = setupContext;
            base.UpdateBindings(setupContext);
        }

        protected virtual void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var navigationPath = (sender as LinkLabel)?.Tag as string;
            if (!string.IsNullOrEmpty(navigationPath) && _setupContext != null)
                _setupContext.DataSource.SetValue(ConfigDataItemInfo.CONFIG_CURRENTPAGE, navigationPath);
        }
    }
}
