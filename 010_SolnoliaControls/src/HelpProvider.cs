using System.Windows.Forms;
using Solnolia.Common;

namespace Solnolia.Controls
{
    /// <summary>Shows a topic of the product's help file (ApplicationInfo.HelpFile) for a window.</summary>
    public class HelpProvider
    {
        private readonly Control _parent;

        public HelpProvider(Control parent)
        {
            _parent = parent;
        }

        /// <summary>Opens the help file at the topic with the given help ID.</summary>
        public void ShowHelp(int helpId)
        {
            Help.ShowHelp(_parent, ApplicationInfo.HelpFile?.FullName, HelpNavigator.TopicId, helpId.ToString());
        }
    }
}
