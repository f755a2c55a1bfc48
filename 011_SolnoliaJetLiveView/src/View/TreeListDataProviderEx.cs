/*
 * Makes the tree list's data provider create a TreeListDataControllerEx instead of the default
 * controller by overriding CreateDataController.
 */
using DevExpress.Xpf.Grid.TreeList;
using DevExpress.Xpf.Grid;

// ReSharper disable once CheckNamespace
namespace Solnolia.JetLiveView.View
{
    public class TreeListDataProviderEx : TreeListDataProvider
    {
        public TreeListDataProviderEx(TreeListView view)
            : base(view)
        {
        }

        protected override TreeListDataController CreateDataController()
        {
            return new TreeListDataControllerEx(this);
        }
    }
}
