/*
 * A BarCheckItem subtype with no members of its own; EditorToolBar gives it the check item
 * template.
 */
using DevExpress.Xpf.Bars;

namespace Solnolia.Controls.EditorToolbar
{
    public class BarFilterItem : BarCheckItem
    {   
        public BarFilterItem()
        {
        }
    }
}
