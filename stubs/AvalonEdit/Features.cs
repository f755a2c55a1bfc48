// Stand-in for the feature namespaces of the WPF text editor library (ICSharpCode.AvalonEdit.Folding, .Search,
// .Highlighting(.Xshd), .CodeCompletion, .Indentation) that 010 uses. Foldings, searches and highlighting
// definitions do their work on the document text; the windows and margins are plain WPF elements.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Rendering;

namespace ICSharpCode.AvalonEdit.Folding
{
    /// <summary>A folding to be applied: its start and end offset.</summary>
    public class NewFolding : ISegment
    {
        /// <summary>
        /// AvalonEdit's NewFolding also carries a Name and a DefaultClosed flag, which this stub
        /// lacks, so sections made from it here start unfolded and untitled.
        /// </summary>
        public NewFolding(int start, int end) { StartOffset = start; EndOffset = end; }
        public int StartOffset { get; set; }
        public int EndOffset { get; set; }
        int ISegment.Offset => StartOffset;
        int ISegment.Length => EndOffset - StartOffset;
    }

    /// <summary>A folded or unfolded section; its bounds are anchors that follow edits.</summary>
    public sealed class FoldingSection : ISegment
    {
        private readonly ITextAnchor _start, _end;
        internal FoldingSection(TextDocument document, int start, int end)
        {
            _start = document.CreateAnchor(start);
            _end = document.CreateAnchor(end);
            _start.SurviveDeletion = _end.SurviveDeletion = true;
        }
        public int StartOffset => _start.Offset;
        public int EndOffset => _end.Offset;
        public int Offset => StartOffset;
        public int Length => EndOffset - StartOffset;
        /// <summary>
        /// IsFolded is only a flag in this stub; in AvalonEdit, setting it collapses or expands the
        /// section's lines in the text views of the manager.
        /// </summary>
        public bool IsFolded { get; set; }
    }

    /// <summary>Holds the foldings of a document, ordered by start offset.</summary>
    public class FoldingManager
    {
        private readonly List<FoldingSection> _foldings = new List<FoldingSection>();
        public FoldingManager(TextDocument document) { Document = document; }
        public TextDocument Document { get; }
        public IEnumerable<FoldingSection> AllFoldings => _foldings;

        public static FoldingManager Install(TextArea textArea)
        {
            var manager = new FoldingManager(textArea.Document);
            manager.AddTextView(textArea.TextView);
            textArea.LeftMargins.Add(new FoldingMargin { FoldingManager = manager });
            return manager;
        }

        /// <summary>
        /// This only clears the foldings here; AvalonEdit's Uninstall also removes the folding
        /// margin and element generator that Install added.
        /// </summary>
        public static void Uninstall(FoldingManager manager) => manager.Clear();
        /// <summary>
        /// This is empty in this stub; in AvalonEdit it adds a folding element generator to the
        /// text view so that folded sections are drawn collapsed.
        /// </summary>
        public void AddTextView(TextView textView) { }
        public void Clear() => _foldings.Clear();

        /// <summary>The first folding that starts at or after <paramref name="startOffset"/>, or null.</summary>
        public FoldingSection GetNextFolding(int startOffset) => _foldings.FirstOrDefault(f => f.StartOffset >= startOffset);

        /// <summary>
        /// Replaces the foldings by <paramref name="newFoldings"/> (ordered by start offset); a section that stands
        /// at the same place keeps its folded state.
        /// </summary>
        public void UpdateFoldings(IEnumerable<NewFolding> newFoldings, int firstErrorOffset)
        {
            var old = _foldings.ToList();
            _foldings.Clear();
            int previousStart = -1;
            foreach (var newFolding in newFoldings)
            {
                if (newFolding.StartOffset < previousStart) throw new ArgumentException("newFoldings must be sorted by start offset");
                previousStart = newFolding.StartOffset;
                if (newFolding.StartOffset == newFolding.EndOffset) continue;
                var existing = old.FirstOrDefault(f => f.StartOffset == newFolding.StartOffset && f.EndOffset == newFolding.EndOffset);
                var section = existing ?? new FoldingSection(Document, newFolding.StartOffset, newFolding.EndOffset);
                old.Remove(existing);
                _foldings.Add(section);
            }
            if (firstErrorOffset >= 0)
                _foldings.AddRange(old.Where(f => f.StartOffset >= firstErrorOffset));
            _foldings.Sort((a, b) => a.StartOffset.CompareTo(b.StartOffset));
        }
    }

    /// <summary>The margin with the fold markers (nothing drawn here).</summary>
    public class FoldingMargin : FrameworkElement
    {
        public FoldingManager FoldingManager { get; set; }
    }
}

namespace ICSharpCode.AvalonEdit.Search
{
    public interface ISearchResult : ISegment
    {
        string ReplaceWith(string replacement);
    }

    public interface ISearchStrategy : IEquatable<ISearchStrategy>
    {
        IEnumerable<ISearchResult> FindAll(ITextSource document, int offset, int length);
        ISearchResult FindNext(ITextSource document, int offset, int length);
    }

    public enum SearchMode { Normal, RegEx, Wildcard }

    public class SearchPatternException : Exception
    {
        public SearchPatternException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>Creates regular-expression search strategies.</summary>
    public static class SearchStrategyFactory
    {
        public static ISearchStrategy Create(string searchPattern, bool ignoreCase, bool matchWholeWords, SearchMode mode)
        {
            if (searchPattern == null) throw new ArgumentNullException(nameof(searchPattern));
            var options = RegexOptions.Multiline | (ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
            string pattern = mode == SearchMode.RegEx ? searchPattern
                : mode == SearchMode.Wildcard ? string.Concat(searchPattern.Select(c => c == '*' ? ".*" : c == '?' ? "." : Regex.Escape(c.ToString())))
                : Regex.Escape(searchPattern);
            try { return new RegexSearchStrategy(new Regex(pattern, options), matchWholeWords); }
            catch (ArgumentException ex) { throw new SearchPatternException(ex.Message, ex); }
        }

        private sealed class Result : TextSegment, ISearchResult
        {
            public Match Data;
            public string ReplaceWith(string replacement) => Data.Result(replacement);
        }

        private sealed class RegexSearchStrategy : ISearchStrategy
        {
            private readonly Regex _regex;
            private readonly bool _wholeWords;
            public RegexSearchStrategy(Regex regex, bool wholeWords) { _regex = regex; _wholeWords = wholeWords; }

            public IEnumerable<ISearchResult> FindAll(ITextSource document, int offset, int length)
            {
                int end = offset + length;
                foreach (Match m in _regex.Matches(document.Text))
                {
                    if (m.Index < offset || m.Index + m.Length > end) continue;
                    if (_wholeWords && !(IsWordBorder(document, m.Index) && IsWordBorder(document, m.Index + m.Length))) continue;
                    yield return new Result { StartOffset = m.Index, Length = m.Length, Data = m };
                }
            }

            private static bool IsWordBorder(ITextSource document, int offset) =>
                TextUtilities.GetNextCaretPosition(document, offset - 1, LogicalDirection.Forward, CaretPositioningMode.WordBorder) == offset;

            public ISearchResult FindNext(ITextSource document, int offset, int length) => FindAll(document, offset, length).FirstOrDefault();
            public bool Equals(ISearchStrategy other) => other is RegexSearchStrategy s && s._regex.ToString() == _regex.ToString() && s._regex.Options == _regex.Options;
        }
    }

    /// <summary>The find panel of a text area (plain control).</summary>
    public class SearchPanel : Control
    {
        public TextArea TextArea { get; private set; }
        /// <summary>
        /// This only records the text area here; AvalonEdit's Install also places the panel on the
        /// text area and registers its find command bindings.
        /// </summary>
        public static SearchPanel Install(TextArea textArea) => new SearchPanel { TextArea = textArea };
        public void Uninstall() => TextArea = null;
    }
}

namespace ICSharpCode.AvalonEdit.Highlighting
{
    /// <summary>A named colour of a highlighting definition.</summary>
    public class HighlightingColor
    {
        public string Name { get; set; }
        public HighlightingBrush Foreground { get; set; }
        public HighlightingBrush Background { get; set; }
    }

    /// <summary>A brush of a highlighting colour.</summary>
    public abstract class HighlightingBrush
    {
        public abstract Brush GetBrush(ITextRunConstructionContext context);
    }

    public sealed class SimpleHighlightingBrush : HighlightingBrush
    {
        private readonly Brush _brush;
        public SimpleHighlightingBrush(Color color) { _brush = new SolidColorBrush(color); }
        public override Brush GetBrush(ITextRunConstructionContext context) => _brush;
    }

    public interface IHighlightingDefinition
    {
        string Name { get; }
        HighlightingColor GetNamedColor(string name);
    }

    /// <summary>A highlighted part of a line.</summary>
    public class HighlightedSection : ISegment
    {
        public int Offset { get; set; }
        public int Length { get; set; }
        public int EndOffset => Offset + Length;
        public HighlightingColor Color { get; set; }
    }

    public class HighlightedLine
    {
        public HighlightedLine(IDocument document, IDocumentLine documentLine) { Document = document; DocumentLine = documentLine; }
        public IDocument Document { get; }
        public IDocumentLine DocumentLine { get; }
        public IList<HighlightedSection> Sections { get; } = new List<HighlightedSection>();
    }

    public interface IHighlighter
    {
        IDocument Document { get; }
        HighlightedLine HighlightLine(int lineNumber);
    }

    /// <summary>A definition read from an .xshd file: its name, extensions and named colours.</summary>
    public class XmlHighlightingDefinition : IHighlightingDefinition
    {
        private readonly Dictionary<string, HighlightingColor> _colors = new Dictionary<string, HighlightingColor>();
        public XmlHighlightingDefinition(string name, IEnumerable<string> extensions, IEnumerable<HighlightingColor> colors)
        {
            Name = name;
            Extensions = extensions.ToList();
            foreach (var c in colors) _colors[c.Name] = c;
        }
        public string Name { get; }
        public IList<string> Extensions { get; }
        public HighlightingColor GetNamedColor(string name) => name != null && _colors.TryGetValue(name, out var c) ? c : null;
        public override string ToString() => Name;
    }

    /// <summary>Registry of highlighting definitions by name and file extension.</summary>
    public class HighlightingManager
    {
        private readonly Dictionary<string, IHighlightingDefinition> _byName = new Dictionary<string, IHighlightingDefinition>();
        private readonly Dictionary<string, IHighlightingDefinition> _byExtension = new Dictionary<string, IHighlightingDefinition>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// This instance starts empty in this stub; AvalonEdit's instance comes with its built-in
        /// definitions already registered.
        /// </summary>
        public static HighlightingManager Instance { get; } = new HighlightingManager();

        public IHighlightingDefinition GetDefinition(string name) => name != null && _byName.TryGetValue(name, out var d) ? d : null;
        public IHighlightingDefinition GetDefinitionByExtension(string extension) => extension != null && _byExtension.TryGetValue(extension, out var d) ? d : null;

        public void RegisterHighlighting(string name, string[] extensions, IHighlightingDefinition highlighting)
        {
            if (highlighting == null) throw new ArgumentNullException(nameof(highlighting));
            if (name != null) _byName[name] = highlighting;
            foreach (var ext in extensions ?? new string[0]) _byExtension[ext] = highlighting;
        }
    }
}

namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    /// <summary>Reads an .xshd highlighting definition: the SyntaxDefinition name/extensions and its Color elements.</summary>
    public static class HighlightingLoader
    {
        /// <summary>
        /// This reads only the name, the extensions and the Color elements here and ignores the
        /// resolver; AvalonEdit also loads the rule sets, spans and keywords of the definition.
        /// </summary>
        public static IHighlightingDefinition Load(XmlReader reader, HighlightingManager resolver)
        {
            var doc = new XmlDocument();
            doc.Load(reader);
            var root = doc.DocumentElement;
            var colors = new List<HighlightingColor>();
            foreach (XmlElement e in root.GetElementsByTagName("Color"))
            {
                if (!e.HasAttribute("name")) continue;
                colors.Add(new HighlightingColor
                {
                    Name = e.GetAttribute("name"),
                    Foreground = ParseBrush(e.GetAttribute("foreground")),
                    Background = ParseBrush(e.GetAttribute("background")),
                });
            }
            var extensions = root.GetAttribute("extensions").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            return new XmlHighlightingDefinition(root.GetAttribute("name"), extensions, colors);
        }

        private static HighlightingBrush ParseBrush(string value) =>
            string.IsNullOrEmpty(value) ? null : new SimpleHighlightingBrush((Color)ColorConverter.ConvertFromString(value));
    }
}

namespace ICSharpCode.AvalonEdit.CodeCompletion
{
    /// <summary>An entry of a completion list.</summary>
    public interface ICompletionData
    {
        ImageSource Image { get; }
        string Text { get; }
        object Content { get; }
        object Description { get; }
        double Priority { get; }
        void Complete(TextArea textArea, ISegment completionSegment, EventArgs insertionRequestEventArgs);
    }

    /// <summary>A pop-up window bound to a text area, covering [StartOffset, EndOffset) of its document.</summary>
    public class CompletionWindowBase : Window
    {
        public CompletionWindowBase(TextArea textArea)
        {
            TextArea = textArea ?? throw new ArgumentNullException(nameof(textArea));
            StartOffset = EndOffset = textArea.Caret.Offset;
            AttachEvents();
        }

        public TextArea TextArea { get; set; }
        /// <summary>
        /// Neither offset follows document edits in this stub; AvalonEdit's window moves them along
        /// with insertions and deletions in the document.
        /// </summary>
        public int StartOffset { get; set; }
        public int EndOffset { get; set; }
        public TextViewPosition Position { get; private set; }

        /// <summary>Handles keys for the window while it is open.</summary>
        public interface IGenericInputHandler
        {
            void OnPreviewKeyDown(KeyEventArgs e);
            void OnPreviewKeyUp(KeyEventArgs e);
        }

        protected virtual void AttachEvents() => TextArea.Caret.PositionChanged += CaretPositionChanged;
        protected virtual void DetachEvents() { if (TextArea != null) TextArea.Caret.PositionChanged -= CaretPositionChanged; }

        private void CaretPositionChanged(object sender, EventArgs e)
        {
            int offset = TextArea?.Caret.Offset ?? -1;
            if (offset < StartOffset || offset > EndOffset) Close();
        }

        /// <summary>
        /// This only stores the position here; AvalonEdit also moves the window on screen next to
        /// that text position.
        /// </summary>
        protected void SetPosition(TextViewPosition position) => Position = position;

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            DetachEvents();
        }
    }

    /// <summary>The tool-tip window that shows a call's parameters.</summary>
    public class InsightWindowBase : CompletionWindowBase
    {
        public InsightWindowBase(TextArea textArea) : base(textArea) { }
    }
}

namespace ICSharpCode.AvalonEdit.Indentation
{
    public interface IIndentationStrategy
    {
        void IndentLine(TextDocument document, DocumentLine line);
        void IndentLines(TextDocument document, int beginLine, int endLine);
    }
}
