using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using NewControls;

namespace FenvoDor
{
    /// <summary>
    ///     Implements own treeview with paint functionality.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001", Justification = "Reviewed. Suppression is OK here.")]
    public class OurTreeViewWithPaint : TreeViewWithPaint
    {
        /// <summary>
        /// Per-instance field, so it only ever counts to 1.
        /// </summary>
        int _instance;

        /// <summary>
        /// ctor
        /// </summary>
        public OurTreeViewWithPaint()
        {
            _instance++;
        }
    }

}
