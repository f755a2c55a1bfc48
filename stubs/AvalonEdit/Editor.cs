// Stand-in for the view side of the WPF text editor library (ICSharpCode.AvalonEdit, .Editing, .Rendering) that 010 uses.
// Plain controls and state holders with the members the callers use: the caret, selection and editing commands
// work on the document; nothing is laid out or drawn, so visual positions are taken line by line at a fixed height.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Indentation;
using ICSharpCode.AvalonEdit.Rendering;

[assembly: System.Windows.Markup.XmlnsDefinition("http://icsharpcode.net/sharpdevelop/avalonedit", "ICSharpCode.AvalonEdit")]

namespace ICSharpCode.AvalonEdit
{
    public class TextEditorOptions
    {
        public int IndentationSize { get; set; } = 4;
        public bool ConvertTabsToSpaces { get; set; }
        public bool ShowSpaces { get; set; }
        public bool ShowTabs { get; set; }
        public double MinimumDistanceToViewBorder { get; set; }
        public bool AllowToggleOverstrikeMode { get; set; }
    }

    /// <summary>A caret or mouse position: line and column (1-based) and the visual column.</summary>
    public struct TextViewPosition
    {
        public TextViewPosition(int line, int column, int visualColumn = -1) { Line = line; Column = column; VisualColumn = visualColumn; }
        public TextViewPosition(TextLocation location, int visualColumn = -1) : this(location.Line, location.Column, visualColumn) { }
        public int Line { get; set; }
        public int Column { get; set; }
        public int VisualColumn { get; set; }
        public TextLocation Location => new TextLocation(Line, Column);
    }

    /// <summary>The editor control: a text area over a document.</summary>
    public class TextEditor : Control
    {
        public static readonly DependencyProperty IsModifiedProperty = DependencyProperty.Register(nameof(IsModified), typeof(bool), typeof(TextEditor));
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(TextEditor));
        public static readonly DependencyProperty ShowLineNumbersProperty = DependencyProperty.Register(nameof(ShowLineNumbers), typeof(bool), typeof(TextEditor));
        public static readonly DependencyProperty LineNumbersForegroundProperty = DependencyProperty.Register(nameof(LineNumbersForeground), typeof(Brush), typeof(TextEditor));
        public static readonly DependencyProperty SyntaxHighlightingProperty = DependencyProperty.Register(nameof(SyntaxHighlighting), typeof(IHighlightingDefinition), typeof(TextEditor));
        public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty = DependencyProperty.Register(nameof(HorizontalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(TextEditor));
        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty = DependencyProperty.Register(nameof(VerticalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(TextEditor));

        public TextEditor() : this(new TextArea()) { }
        protected TextEditor(TextArea textArea)
        {
            TextArea = textArea;
            Document = new TextDocument();
        }

        public TextArea TextArea { get; }
        public TextEditorOptions Options { get => TextArea.Options; set => TextArea.Options = value; }
        public event MouseEventHandler MouseHover;
        public event MouseEventHandler MouseHoverStopped;
        public event EventHandler TextChanged;

        public TextDocument Document
        {
            get => TextArea.Document;
            set
            {
                if (TextArea.Document != null) TextArea.Document.TextChanged -= OnTextChanged;
                TextArea.Document = value;
                if (value != null) value.TextChanged += OnTextChanged;
            }
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            IsModified = !Document.UndoStack.IsOriginalFile;
            TextChanged?.Invoke(this, e);
        }

        public bool IsModified { get => (bool)GetValue(IsModifiedProperty); set => SetValue(IsModifiedProperty, value); }
        public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }
        public bool ShowLineNumbers { get => (bool)GetValue(ShowLineNumbersProperty); set => SetValue(ShowLineNumbersProperty, value); }
        public Brush LineNumbersForeground { get => (Brush)GetValue(LineNumbersForegroundProperty); set => SetValue(LineNumbersForegroundProperty, value); }
        public IHighlightingDefinition SyntaxHighlighting { get => (IHighlightingDefinition)GetValue(SyntaxHighlightingProperty); set => SetValue(SyntaxHighlightingProperty, value); }
        public ScrollBarVisibility HorizontalScrollBarVisibility { get => (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); set => SetValue(HorizontalScrollBarVisibilityProperty, value); }
        public ScrollBarVisibility VerticalScrollBarVisibility { get => (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); set => SetValue(VerticalScrollBarVisibilityProperty, value); }
        public Encoding Encoding { get; set; } = new UTF8Encoding(true);

        public string Text { get => Document.Text; set { Document.Text = value; CaretOffset = 0; Document.UndoStack.ClearAll(); } }
        public int LineCount => Document.LineCount;
        public int CaretOffset { get => TextArea.Caret.Offset; set => TextArea.Caret.Offset = value; }
        public int SelectionStart => TextArea.Selection.IsEmpty ? CaretOffset : TextArea.Selection.SurroundingSegment.Offset;
        public int SelectionLength => TextArea.Selection.Length;
        public string SelectedText { get => TextArea.Selection.GetText(); set => TextArea.Selection.ReplaceSelectionWithText(value); }

        public double ViewportHeight => ActualHeight;
        public double ExtentHeight => LineCount * TextArea.TextView.DefaultLineHeight;
        private double _verticalOffset;

        public void Select(int start, int length)
        {
            TextArea.Selection = Selection.Create(TextArea, start, start + length);
            TextArea.Caret.Offset = start + length;
        }
        public void SelectAll() => Select(0, Document.TextLength);
        public void Clear() => Text = "";
        public bool Undo() => Document.UndoStack.Undo();
        public bool Redo() => Document.UndoStack.Redo();
        public void Copy() { if (!TextArea.Selection.IsEmpty) Clipboard.SetText(TextArea.Selection.GetText()); }
        public void Cut() { Copy(); TextArea.Selection.ReplaceSelectionWithText(""); }
        public void Paste() { if (Clipboard.ContainsText()) TextArea.Selection.ReplaceSelectionWithText(Clipboard.GetText()); }
        public void ScrollToLine(int line) => ScrollToVerticalOffset((line - 1) * TextArea.TextView.DefaultLineHeight);
        public void ScrollToVerticalOffset(double offset) { _verticalOffset = Math.Max(0, offset); TextArea.TextView.ScrollOffset = new Vector(TextArea.TextView.ScrollOffset.X, _verticalOffset); }
        public void PageUp() => ScrollToVerticalOffset(_verticalOffset - ViewportHeight);
        public void PageDown() => ScrollToVerticalOffset(_verticalOffset + ViewportHeight);

        public TextViewPosition? GetPositionFromPoint(Point point) => TextArea.TextView.GetPosition(point + TextArea.TextView.ScrollOffset);

        public void Load(string fileName)
        {
            using (var reader = new StreamReader(fileName, Encoding, true))
            {
                Text = reader.ReadToEnd();
                Encoding = reader.CurrentEncoding;
            }
            Document.FileName = fileName;
            Document.UndoStack.MarkAsOriginalFile();
            IsModified = false;
        }

        public void Save(string fileName)
        {
            File.WriteAllText(fileName, Text, Encoding);
            Document.UndoStack.MarkAsOriginalFile();
            IsModified = false;
        }
    }
}

namespace ICSharpCode.AvalonEdit.Editing
{
    /// <summary>The editing surface: document, caret, selection, margins and the text view.</summary>
    public class TextArea : Control
    {
        private TextDocument _document;
        private Selection _selection;

        public TextArea()
        {
            Caret = new Caret(this);
            TextView = new TextView(this);
            DefaultInputHandler = new TextAreaDefaultInputHandler(this);
            _selection = Selection.Empty(this);
            LeftMargins.CollectionChanged += (s, e) =>
            {
                foreach (var margin in e.NewItems?.OfType<AbstractMargin>() ?? Enumerable.Empty<AbstractMargin>()) margin.TextView = TextView;
            };
        }

        public TextDocument Document
        {
            get => _document;
            set { _document = value; Caret.Offset = 0; ClearSelection(); }
        }

        public TextEditorOptions Options { get; set; } = new TextEditorOptions();
        public Caret Caret { get; }
        public TextView TextView { get; }
        public TextAreaDefaultInputHandler DefaultInputHandler { get; }
        public ObservableCollection<UIElement> LeftMargins { get; } = new ObservableCollection<UIElement>();
        public IIndentationStrategy IndentationStrategy { get; set; }
        public Brush SelectionBrush { get; set; }
        public Brush SelectionForeground { get; set; }
        public Pen SelectionBorder { get; set; }
        public event TextCompositionEventHandler TextEntered;
        public event EventHandler SelectionChanged;

        public Selection Selection
        {
            get => _selection;
            set { _selection = value ?? Selection.Empty(this); SelectionChanged?.Invoke(this, EventArgs.Empty); }
        }

        public void ClearSelection() => Selection = Selection.Empty(this);

    }

    /// <summary>A margin beside the text; it gets the text view when added to a text area's LeftMargins.</summary>
    public abstract class AbstractMargin : FrameworkElement
    {
        public TextView TextView { get; set; }
        public TextDocument Document => TextView?.Document;
    }

    public class TextAreaDefaultInputHandler
    {
        internal TextAreaDefaultInputHandler(TextArea textArea) { TextArea = textArea; }
        public TextArea TextArea { get; }
        public ICollection<CommandBinding> CommandBindings { get; } = new List<CommandBinding>();
    }

    /// <summary>The caret: an offset in the document with its line/column.</summary>
    public sealed class Caret
    {
        private readonly TextArea _textArea;
        private int _offset;
        internal Caret(TextArea textArea) { _textArea = textArea; }
        public event EventHandler PositionChanged;

        public int Offset
        {
            get => Math.Min(_offset, _textArea.Document?.TextLength ?? 0);
            set { _offset = Math.Max(0, Math.Min(value, _textArea.Document?.TextLength ?? 0)); PositionChanged?.Invoke(this, EventArgs.Empty); }
        }

        public TextLocation Location
        {
            get => _textArea.Document?.GetLocation(Offset) ?? new TextLocation(1, 1);
            set => Offset = _textArea.Document.GetOffset(value);
        }

        public TextViewPosition Position
        {
            // The visual column is always column minus one here, so tabs count as one column;
            // AvalonEdit takes it from the visual line, where a tab spans several visual columns.
            get { var l = Location; return new TextViewPosition(l.Line, l.Column, l.Column - 1); }
            set => Location = value.Location;
        }

        public int Line { get => Location.Line; set => Location = new TextLocation(value, Column); }
        public int Column { get => Location.Column; set => Location = new TextLocation(Line, value); }
        /// <summary>
        /// This stub's body is empty and nothing scrolls, unlike AvalonEdit, where this scrolls the
        /// text view so that the caret is visible.
        /// </summary>
        public void BringCaretToView() { }
    }

    public sealed class SelectionSegment : ISegment
    {
        public SelectionSegment(int startOffset, int endOffset) { StartOffset = startOffset; EndOffset = endOffset; }
        public int StartOffset { get; }
        public int EndOffset { get; }
        public int Offset => StartOffset;
        public int Length => EndOffset - StartOffset;
    }

    /// <summary>A selection: a range between two offsets of the document (empty when both are equal).</summary>
    public class Selection
    {
        private readonly TextArea _textArea;
        private readonly int _start, _end;
        protected Selection(TextArea textArea, int start, int end) { _textArea = textArea; _start = start; _end = end; }

        public static Selection Create(TextArea textArea, int startOffset, int endOffset) => new Selection(textArea, startOffset, endOffset);
        internal static Selection Empty(TextArea textArea) => new Selection(textArea, 0, 0);

        public bool EnableVirtualSpace { get; set; }
        public bool IsEmpty => _start == _end;
        public int Length => Math.Abs(_end - _start);
        public ISegment SurroundingSegment => IsEmpty ? null : new SimpleSegment(Math.Min(_start, _end), Length);
        public IEnumerable<SelectionSegment> Segments =>
            IsEmpty ? Enumerable.Empty<SelectionSegment>() : new[] { new SelectionSegment(Math.Min(_start, _end), Math.Max(_start, _end)) };
        public TextViewPosition StartPosition => new TextViewPosition(_textArea.Document.GetLocation(_start));
        public TextViewPosition EndPosition => new TextViewPosition(_textArea.Document.GetLocation(_end));

        public string GetText() => IsEmpty ? string.Empty : _textArea.Document.GetText(SurroundingSegment);

        public void ReplaceSelectionWithText(string newText)
        {
            int start = IsEmpty ? _textArea.Caret.Offset : Math.Min(_start, _end);
            _textArea.Document.Replace(start, Length, newText ?? "");
            _textArea.Caret.Offset = start + (newText ?? "").Length;
            _textArea.ClearSelection();
        }

        public Selection StartSelectionOrSetEndpoint(TextViewPosition startPosition, TextViewPosition endPosition)
        {
            var document = _textArea.Document;
            int start = IsEmpty ? document.GetOffset(startPosition.Location) : _start;
            return Create(_textArea, start, document.GetOffset(endPosition.Location));
        }
    }
}

namespace ICSharpCode.AvalonEdit.Rendering
{
    /// <summary>Changes the visual elements of a line before it is shown.</summary>
    public interface IVisualLineTransformer
    {
        void Transform(ITextRunConstructionContext context, IList<VisualLineElement> elements);
    }

    public interface ITextRunConstructionContext
    {
        TextDocument Document { get; }
        TextView TextView { get; }
        VisualLine VisualLine { get; }
    }

    /// <summary>The text properties of one element (brushes set by colorizers).</summary>
    public class VisualLineElementTextRunProperties
    {
        public Brush ForegroundBrush { get; private set; }
        public Brush BackgroundBrush { get; private set; }
        public void SetForegroundBrush(Brush brush) => ForegroundBrush = brush;
        public void SetBackgroundBrush(Brush brush) => BackgroundBrush = brush;
    }

    /// <summary>One character of a visual line, with its text properties.</summary>
    public class VisualLineElement
    {
        internal VisualLineElement(int relativeTextOffset) { RelativeTextOffset = relativeTextOffset; }
        internal int RelativeTextOffset { get; }
        public VisualLineElementTextRunProperties TextRunProperties { get; } = new VisualLineElementTextRunProperties();
    }

    /// <summary>A document line as shown: one element per character, top at line index times the line height.</summary>
    public class VisualLine
    {
        internal VisualLine(TextView textView, DocumentLine line)
        {
            TextView = textView;
            FirstDocumentLine = LastDocumentLine = line;
            VisualTop = (line.LineNumber - 1) * textView.DefaultLineHeight;
            var elements = new List<VisualLineElement>();
            for (int i = 0; i < line.Length; i++) elements.Add(new VisualLineElement(i));
            Elements = elements.AsReadOnly();
        }

        public TextView TextView { get; }
        public DocumentLine FirstDocumentLine { get; }
        public DocumentLine LastDocumentLine { get; }
        internal ReadOnlyCollection<VisualLineElement> Elements { get; }
        public double VisualTop { get; }
        public double Height => TextView.DefaultLineHeight;
        public int VisualLength => FirstDocumentLine.Length;
        public int StartOffset => FirstDocumentLine.Offset;

        /// <summary>
        /// Visual columns map one-to-one to text offsets in this stub; AvalonEdit maps them through
        /// the line's elements, so tabs and folded text make the two differ.
        /// </summary>
        public int GetRelativeOffset(int visualColumn) => visualColumn;
        public int GetVisualColumn(int relativeTextOffset) => Math.Max(0, Math.Min(relativeTextOffset, VisualLength));
        public int GetVisualColumn(Point point) => GetVisualColumn(point, false);
        public int GetVisualColumn(Point point, bool allowVirtualSpace)
        {
            // This stub gets the column by dividing X by a fixed character width and rounding;
            // AvalonEdit hit-tests the formatted text line. With the default width of 8, X = 20
            // rounds 2.5 to column 2.
            int column = (int)Math.Round(point.X / TextView.WideSpaceWidth);
            return allowVirtualSpace ? Math.Max(0, column) : GetVisualColumn(column);
        }

        /// <summary>The next caret stop from <paramref name="visualColumn"/> inside the line, or -1.</summary>
        public int GetNextCaretPosition(int visualColumn, LogicalDirection direction, CaretPositioningMode mode, bool allowVirtualSpace)
        {
            var text = new TextDocument(TextView.Document.GetText(FirstDocumentLine));
            return TextUtilities.GetNextCaretPosition(text, visualColumn, direction, mode);
        }
    }

    /// <summary>Colorizes parts of each document line that is shown.</summary>
    public abstract class DocumentColorizingTransformer : IVisualLineTransformer
    {
        protected ITextRunConstructionContext CurrentContext { get; private set; }
        private IList<VisualLineElement> _elements;

        public void Transform(ITextRunConstructionContext context, IList<VisualLineElement> elements)
        {
            CurrentContext = context;
            _elements = elements;
            try { ColorizeLine(context.VisualLine.FirstDocumentLine); }
            finally { CurrentContext = null; _elements = null; }
        }

        protected abstract void ColorizeLine(DocumentLine line);

        /// <summary>Applies <paramref name="action"/> to the elements between two document offsets of the current line.</summary>
        protected void ChangeLinePart(int startOffset, int endOffset, Action<VisualLineElement> action)
        {
            int lineStart = CurrentContext.VisualLine.StartOffset;
            foreach (var element in _elements)
            {
                int offset = lineStart + element.RelativeTextOffset;
                if (offset >= startOffset && offset < endOffset) action(element);
            }
        }
    }

    /// <summary>The text view of a text area: visual lines, scrolling, transformers and services.</summary>
    public class TextView : FrameworkElement
    {
        private readonly TextArea _textArea;
        private Vector _scrollOffset;
        internal TextView(TextArea textArea) { _textArea = textArea; }

        public TextDocument Document => _textArea.Document;
        public TextEditorOptions Options => _textArea.Options;
        public IList<IVisualLineTransformer> LineTransformers { get; } = new ObservableCollection<IVisualLineTransformer>();
        public ServiceContainer Services { get; } = new ServiceContainer();
        public Brush NonPrintableCharacterBrush { get; set; }
        public double DefaultLineHeight { get; set; } = 16;
        public double WideSpaceWidth { get; set; } = 8;
        public event EventHandler ScrollOffsetChanged;

        public Vector ScrollOffset
        {
            get => _scrollOffset;
            internal set { _scrollOffset = value; ScrollOffsetChanged?.Invoke(this, EventArgs.Empty); }
        }

        public double VerticalOffset => ScrollOffset.Y;

        /// <summary>The lines in the viewport (all lines while the view has no height).</summary>
        public IEnumerable<VisualLine> VisualLines
        {
            // This stub builds every visual line anew on each read and runs all line transformers
            // again each time. AvalonEdit returns the lines from its last layout and throws while
            // they are invalid. Unlike AvalonEdit, this stub yields every document line while the
            // view has no height.
            get
            {
                if (Document == null) yield break;
                int first = (int)(VerticalOffset / DefaultLineHeight) + 1;
                int last = ActualHeight > 0 ? (int)((VerticalOffset + ActualHeight) / DefaultLineHeight) + 1 : Document.LineCount;
                for (int line = Math.Max(1, first); line <= Math.Min(last, Document.LineCount); line++) yield return GetVisualLine(line);
            }
        }

        public VisualLine GetVisualLine(int documentLineNumber) =>
            Document == null || documentLineNumber < 1 || documentLineNumber > Document.LineCount ? null : Build(Document.GetLineByNumber(documentLineNumber));

        public VisualLine GetVisualLineFromVisualTop(double visualTop)
        {
            if (Document == null) return null;
            int line = (int)(visualTop / DefaultLineHeight) + 1;
            return GetVisualLine(Math.Max(1, Math.Min(line, Document.LineCount)));
        }

        public DocumentLine GetDocumentLineByVisualTop(double visualTop) => GetVisualLineFromVisualTop(visualTop)?.FirstDocumentLine;

        public TextViewPosition? GetPosition(Point visualPosition)
        {
            var line = GetVisualLineFromVisualTop(visualPosition.Y);
            if (line == null) return null;
            int column = line.GetVisualColumn(visualPosition, false);
            return new TextViewPosition(line.FirstDocumentLine.LineNumber, column + 1, column);
        }

        private VisualLine Build(DocumentLine documentLine)
        {
            var visualLine = new VisualLine(this, documentLine);
            var context = new Context(this, visualLine);
            var elements = new List<VisualLineElement>(visualLine.Elements);
            foreach (var transformer in LineTransformers) transformer.Transform(context, elements);
            return visualLine;
        }

        /// <summary>
        /// Both Redraw overloads do nothing here, unlike AvalonEdit, where they invalidate the
        /// visual lines so that transformers run again on the next render.
        /// </summary>
        public void Redraw() { }
        public void Redraw(VisualLine visualLine, System.Windows.Threading.DispatcherPriority priority = System.Windows.Threading.DispatcherPriority.Normal) => Redraw();

        private sealed class Context : ITextRunConstructionContext
        {
            public Context(TextView view, VisualLine line) { TextView = view; VisualLine = line; }
            public TextDocument Document => TextView.Document;
            public TextView TextView { get; }
            public VisualLine VisualLine { get; }
        }
    }
}
