using DevExpress.Xpf.Grid.TreeList;
// ReSharper disable once CheckNamespace

namespace Solnolia.JetLiveView.View
{
    /// <summary>
    /// Contains bugfixes for DEV Express.
    /// </summary>
    public class TreeListDataControllerEx : TreeListDataController
    {
        /// <summary>
        /// Only passes the provider to the base. The fixes live in the two overrides below, which
        /// leave the node and focus state untouched on refresh.
        /// </summary>
        public TreeListDataControllerEx(TreeListDataProvider dataProvider)
            : base(dataProvider)
        {
        }

        /// <summary>
        /// Bugfix: Crash if grid is refreshed for historyview.
        /// </summary>
        public override void SaveNodesState()
        {
        }
        /// <summary>
        /// Bugfix: Crash if grid is refreshed for historyview.
        /// </summary>
        public override void RestoreFocusState()
        {
        }
    }
}
