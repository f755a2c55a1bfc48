/*
 * A folding margin that fills its whole arranged area with a WhiteSmoke background before the
 * standard fold markers are drawn on top.
 */
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Folding;
using System.Windows;
using System.Windows.Media;

namespace Solnolia.Controls.AvalonEdit.Views
{
    public class BackgroundFoldingMargin : FoldingMargin
    {
        private Size _finalSize;

        protected override Size ArrangeOverride(Size finalSize)
        {
            // Saved during arrange so that OnRender, which runs after layout, knows the area to
            // fill.
            _finalSize = finalSize;
            return base.ArrangeOverride(finalSize);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            Rect rectangle = new Rect(_finalSize);
            drawingContext.DrawRectangle(Brushes.WhiteSmoke, null, rectangle);
            base.OnRender(drawingContext);
        }
    }
}
