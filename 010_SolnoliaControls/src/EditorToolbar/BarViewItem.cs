/*
 * Another BarCheckItem subtype with no members; EditorToolBar gives it the check item template.
 */
using DevExpress.Xpf.Bars;

namespace Solnolia.Controls.EditorToolbar
{
    public class BarViewItem : BarCheckItem
    {   
        public BarViewItem()
        {
        }
    }
}
