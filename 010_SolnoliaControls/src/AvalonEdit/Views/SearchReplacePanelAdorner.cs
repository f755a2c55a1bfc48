/*
 * Hosts a SearchReplacePanel as the only visual child of an adorner over a TextArea, so WPF's
 * adorner layer draws the panel above the text.
 */
namespace Solnolia.Controls.AvalonEdit.Views
{
    #region Using Directives

    using System;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Media;

    using ICSharpCode.AvalonEdit.Editing;

    #endregion

    /// <summary>
    /// Adornes the search panel.
    /// </summary>
    internal class SearchReplacePanelAdorner : Adorner
    {
        SearchReplacePanel _panel;

        public SearchReplacePanelAdorner(TextArea textArea, SearchReplacePanel panel) : base(textArea)
        {
            _panel = panel;
            AddVisualChild(panel);
        }

        /// <summary>
        /// This count and the index check below must agree, because the panel is the only child.
        /// </summary>
        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            // Any index but 0 throws.
            if (index != 0)
                throw new ArgumentOutOfRangeException();

            return _panel;
        }

        /// <summary>
        /// The panel is arranged over the whole final size, but the adorner reports the panel's
        /// actual size back.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            _panel.Arrange(new Rect(new Point(0, 0), finalSize));
            return new Size(_panel.ActualWidth, _panel.ActualHeight);
        }
    }
}
