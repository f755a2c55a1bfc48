using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Rendering;
using Solnolia.Controls.AvalonEdit.Models;
using Solnolia.Controls.AvalonEdit.ViewModels;

namespace Solnolia.Controls.AvalonEdit.Views
{
    /// <summary>
    /// Left margin of the editor with the markers of the lines: breakpoints (red dot, grey when
    /// disabled), bookmarks (blue square), the current statement while debugging (yellow arrow)
    /// and the current error line (red bar). The lists are the view model's own, so changes to
    /// them show at the next redraw.
    /// </summary>
    public class IconBarMargin : AbstractMargin
    {
        private const double MarginWidth = 18;

        private readonly List<Breakpoint> _breakpoints;
        private readonly List<Bookmark> _bookmarks;
        private readonly AvalonEditViewModel _viewModel;
        private int _currentStatementLine = -1;
        private CurrentError _currentError;

        public IconBarMargin(List<Breakpoint> breakpoints, List<Bookmark> bookmarks, AvalonEditViewModel viewModel)
        {
            _breakpoints = breakpoints;
            _bookmarks = bookmarks;
            _viewModel = viewModel;
        }

        /// <summary>Line of the current statement; a negative line removes the arrow.</summary>
        public void SetCurrentStatementLine(int nLine)
        {
            _currentStatementLine = nLine;
            InvalidateVisual();
        }

        /// <summary>Marks the error line; the marker moves with the text. A negative line removes it.</summary>
        public void SetCurrentErrorLine(int nLine, TextDocument document)
        {
            _currentError = nLine < 0 ? null : new CurrentError { Document = document, Location = new TextLocation(nLine, 1) };
            InvalidateVisual();
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            return new Size(MarginWidth, 0);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(SystemColors.ControlBrush, null, new Rect(RenderSize));
            var textView = TextView;
            if (textView == null)
                return;

            foreach (VisualLine visualLine in textView.VisualLines)
            {
                int line = visualLine.FirstDocumentLine.LineNumber;
                double top = visualLine.VisualTop - textView.VerticalOffset;
                var center = new Point(MarginWidth / 2, top + visualLine.Height / 2);

                var breakpoint = _breakpoints.FirstOrDefault(b => b.Location.Line == line);
                if (breakpoint != null)
                    drawingContext.DrawEllipse(breakpoint.Enabled ? Brushes.Firebrick : Brushes.Gray, null, center, 6, 6);
                if (_bookmarks.Any(b => b.Location.Line == line))
                    drawingContext.DrawRectangle(Brushes.SteelBlue, null, new Rect(center.X - 5, center.Y - 5, 10, 10));
                if (_currentError != null && _currentError.Location.Line == line)
                    drawingContext.DrawRectangle(Brushes.Red, null, new Rect(0, top, 3, visualLine.Height));
                if (line == _currentStatementLine)
                {
                    var arrow = new StreamGeometry();
                    using (var context = arrow.Open())
                    {
                        context.BeginFigure(new Point(center.X - 6, center.Y - 5), true, true);
                        context.LineTo(new Point(center.X + 6, center.Y), true, false);
                        context.LineTo(new Point(center.X - 6, center.Y + 5), true, false);
                    }
                    drawingContext.DrawGeometry(Brushes.Gold, new Pen(Brushes.DarkGoldenrod, 1), arrow);
                }
            }
        }
    }
}
