/*
 * A static toolbar item that carries a TextVisibility flag, which EditorToolBar reads on Loaded to
 * pick a template with or without text; by default the text is shown.
 */
using System.Windows;
using DevExpress.Xpf.Bars;

namespace Solnolia.Controls.EditorToolbar
{
    public class BarStatusItem : BarStaticItem
    {

        #region Properties
        public Visibility TextVisibility
        {
            get; set;

        }
        #endregion

        #region Constructor
        public BarStatusItem(Visibility textVisibility = Visibility.Visible)
        {
            BarItemDisplayMode = BarItemDisplayMode.Default;

            TextVisibility = textVisibility;
        }

        #endregion
    }
}
