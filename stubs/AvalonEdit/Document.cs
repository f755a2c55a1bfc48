// Stand-in for the document model of the WPF text editor library (ICSharpCode.AvalonEdit.Document) that 010 uses.
// Written from its callers: the text is held in a string and lines, offsets, locations and anchors are computed on it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ICSharpCode.AvalonEdit.Document
{
    public interface ISegment
    {
        int Offset { get; }
        int Length { get; }
        int EndOffset { get; }
    }

    public interface ITextSource
    {
        string Text { get; }
        int TextLength { get; }
        char GetCharAt(int offset);
        string GetText(int offset, int length);
        string GetText(ISegment segment);
    }

    public interface IDocument : ITextSource
    {
        int LineCount { get; }
        IDocumentLine GetLineByNumber(int lineNumber);
        IDocumentLine GetLineByOffset(int offset);
        int GetOffset(int line, int column);
        TextLocation GetLocation(int offset);
        void Insert(int offset, string text);
        void Insert(int offset, string text, AnchorMovementType defaultAnchorMovementType);
        void Remove(int offset, int length);
        void Replace(int offset, int length, string newText);
        ITextAnchor CreateAnchor(int offset);
        IDisposable OpenUndoGroup();
        string FileName { get; }
    }

    public interface IDocumentLine : ISegment
    {
        int LineNumber { get; }
        bool IsDeleted { get; }
    }

    public enum OffsetChangeMappingType { Normal, RemoveAndInsert }
    public enum CaretPositioningMode { Normal, WordBorder, WordStart, WordBorderOrSymbol }
    public enum AnchorMovementType { Default, BeforeInsertion, AfterInsertion }

    /// <summary>Line/column position (both 1-based).</summary>
    public struct TextLocation : IComparable<TextLocation>, IEquatable<TextLocation>
    {
        public static readonly TextLocation Empty = new TextLocation(0, 0);
        public TextLocation(int line, int column) { Line = line; Column = column; }
        public int Line { get; }
        public int Column { get; }
        public bool IsEmpty => Line <= 0 && Column <= 0;
        public int CompareTo(TextLocation other) => Line != other.Line ? Line.CompareTo(other.Line) : Column.CompareTo(other.Column);
        public bool Equals(TextLocation other) => Line == other.Line && Column == other.Column;
        public override bool Equals(object obj) => obj is TextLocation l && Equals(l);
        public override int GetHashCode() => Line * 1000003 ^ Column;
        public static bool operator ==(TextLocation a, TextLocation b) => a.Equals(b);
        public static bool operator !=(TextLocation a, TextLocation b) => !a.Equals(b);
        public static bool operator <(TextLocation a, TextLocation b) => a.CompareTo(b) < 0;
        public static bool operator >(TextLocation a, TextLocation b) => a.CompareTo(b) > 0;
        public static bool operator <=(TextLocation a, TextLocation b) => a.CompareTo(b) <= 0;
        public static bool operator >=(TextLocation a, TextLocation b) => a.CompareTo(b) >= 0;
        public override string ToString() => $"(Line {Line}, Col {Column})";
    }

    /// <summary>A plain segment that does not move with edits.</summary>
    public struct SimpleSegment : ISegment
    {
        public SimpleSegment(int offset, int length) { Offset = offset; Length = length; }
        public int Offset { get; }
        public int Length { get; }
        public int EndOffset => Offset + Length;
    }

    /// <summary>A segment with settable bounds.</summary>
    public class TextSegment : ISegment
    {
        public int StartOffset { get; set; }
        public int Length { get; set; }
        public int EndOffset { get => StartOffset + Length; set => Length = value - StartOffset; }
        int ISegment.Offset => StartOffset;
    }

    /// <summary>A segment whose ends are anchors, so it follows edits of the document.</summary>
    public sealed class AnchorSegment : ISegment
    {
        private readonly ITextAnchor _start, _end;
        public AnchorSegment(TextDocument document, int offset, int length)
        {
            _start = document.CreateAnchor(offset);
            _start.SurviveDeletion = true;
            _end = document.CreateAnchor(offset + length);
            _end.SurviveDeletion = true;
        }
        public int Offset => _start.Offset;
        public int Length => Math.Max(0, _end.Offset - _start.Offset);
        public int EndOffset => Offset + Length;
    }

    /// <summary>One line of a <see cref="TextDocument"/>; a new set is made after each change.</summary>
    public sealed class DocumentLine : IDocumentLine
    {
        private readonly TextDocument _document;
        private readonly int _index;
        internal DocumentLine(TextDocument document, int index, int offset, int length)
        {
            _document = document; _index = index; Offset = offset; Length = length;
        }
        public int Offset { get; }
        public int Length { get; }
        public int EndOffset => Offset + Length;
        public int LineNumber => _index + 1;
        /// <summary>
        /// In this stub every line object taken before any edit counts as deleted, since each
        /// change rebuilds all lines. In AvalonEdit, lines an edit does not remove keep their
        /// object and stay valid.
        /// </summary>
        public bool IsDeleted => _document.LineVersion(this) == null;
        public DocumentLine PreviousLine => IsDeleted || _index == 0 ? null : _document.Lines[_index - 1];
        public DocumentLine NextLine => IsDeleted || _index + 1 >= _document.LineCount ? null : _document.Lines[_index + 1];
        public override string ToString() => $"[DocumentLine Number={LineNumber} Offset={Offset} Length={Length}]";
    }

    /// <summary>An offset that follows insertions and removals before it.</summary>
    public interface ITextAnchor
    {
        int Offset { get; }
        int Line { get; }
        int Column { get; }
        TextLocation Location { get; }
        bool IsDeleted { get; }
        AnchorMovementType MovementType { get; set; }
        bool SurviveDeletion { get; set; }
        event EventHandler Deleted;
    }

    public sealed class TextAnchor : ITextAnchor
    {
        private readonly TextDocument _document;
        internal TextAnchor(TextDocument document, int offset) { _document = document; Offset = offset; }
        public int Offset { get; internal set; }
        public int Line => _document.GetLineByOffset(Offset).LineNumber;
        public int Column => Offset - _document.GetLineByOffset(Offset).Offset + 1;
        public TextLocation Location => _document.GetLocation(Offset);
        public bool IsDeleted { get; private set; }
        public AnchorMovementType MovementType { get; set; }
        public bool SurviveDeletion { get; set; }
        public event EventHandler Deleted;

        internal void OnChange(int offset, int removed, int inserted, AnchorMovementType defaultMovement)
        {
            if (IsDeleted || Offset < offset) return;
            var movement = MovementType == AnchorMovementType.Default ? defaultMovement : MovementType;
            if (Offset == offset)
            {
                if (removed == 0 && movement == AnchorMovementType.AfterInsertion) Offset += inserted;
            }
            else if (Offset >= offset + removed) Offset += inserted - removed;
            else if (SurviveDeletion) Offset = movement == AnchorMovementType.AfterInsertion ? offset + inserted : offset;
            else
            {
                IsDeleted = true;
                Deleted?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class TextChangeEventArgs : EventArgs
    {
        public TextChangeEventArgs(int offset, string removedText, string insertedText)
        {
            Offset = offset; RemovedText = removedText ?? ""; InsertedText = insertedText ?? "";
        }
        public int Offset { get; }
        public string RemovedText { get; }
        public string InsertedText { get; }
        public int RemovalLength => RemovedText.Length;
        public int InsertionLength => InsertedText.Length;
    }

    public class DocumentChangeEventArgs : TextChangeEventArgs
    {
        public DocumentChangeEventArgs(int offset, string removedText, string insertedText) : base(offset, removedText, insertedText) { }
    }

    /// <summary>Undo/redo of document changes, grouped.</summary>
    public sealed class UndoStack
    {
        private readonly TextDocument _document;
        private readonly List<List<DocumentChangeEventArgs>> _undo = new List<List<DocumentChangeEventArgs>>();
        private readonly List<List<DocumentChangeEventArgs>> _redo = new List<List<DocumentChangeEventArgs>>();
        private List<DocumentChangeEventArgs> _group;
        private int _groupDepth;
        private bool _replaying;
        internal UndoStack(TextDocument document) { _document = document; }
        public bool IsOriginalFile { get; private set; } = true;
        public void MarkAsOriginalFile() => IsOriginalFile = true;
        public void ClearAll() { _undo.Clear(); _redo.Clear(); }
        public void StartUndoGroup() { if (_groupDepth++ == 0) _group = new List<DocumentChangeEventArgs>(); }
        /// <summary>
        /// Ending a group when none is open is silently ignored here, whereas AvalonEdit's
        /// UndoStack throws InvalidOperationException.
        /// </summary>
        public void EndUndoGroup() { if (_groupDepth > 0 && --_groupDepth == 0 && _group.Count > 0) _undo.Add(_group); }
        internal void Push(DocumentChangeEventArgs e)
        {
            if (_replaying) return;
            IsOriginalFile = false;
            _redo.Clear();
            if (_groupDepth > 0) _group.Add(e); else _undo.Add(new List<DocumentChangeEventArgs> { e });
        }
        public bool Undo() => Replay(_undo, _redo, true);
        public bool Redo() => Replay(_redo, _undo, false);
        private bool Replay(List<List<DocumentChangeEventArgs>> from, List<List<DocumentChangeEventArgs>> to, bool undo)
        {
            if (from.Count == 0) return false;
            var group = from[from.Count - 1];
            from.RemoveAt(from.Count - 1);
            _replaying = true;
            try
            {
                foreach (var e in undo ? Enumerable.Reverse(group) : group)
                {
                    if (undo) _document.Replace(e.Offset, e.InsertionLength, e.RemovedText);
                    else _document.Replace(e.Offset, e.RemovalLength, e.InsertedText);
                }
            }
            finally { _replaying = false; }
            to.Add(group);
            // After any undo or redo this stub reports the text as changed, even when an undo
            // returns to the state marked by MarkAsOriginalFile. AvalonEdit tracks that point and
            // sets IsOriginalFile back to true there.
            IsOriginalFile = false;
            return true;
        }
    }

    /// <summary>Line tracking of a document; 010 names it in a <c>using static</c> only, so it holds no members.</summary>
    public sealed class WeakLineTracker
    {
        private WeakLineTracker() { }
    }

    /// <summary>The text of an editor with its lines.</summary>
    public class TextDocument : IDocument
    {
        private string _text = "";
        private List<DocumentLine> _lines;
        private readonly List<WeakReference<TextAnchor>> _anchors = new List<WeakReference<TextAnchor>>();

        public TextDocument() { UndoStack = new UndoStack(this); BuildLines(); }
        public TextDocument(string initialText) : this() { _text = initialText ?? ""; BuildLines(); }

        public event EventHandler<DocumentChangeEventArgs> Changing;
        public event EventHandler<DocumentChangeEventArgs> Changed;
        public event EventHandler TextChanged;

        public string FileName { get; set; }
        public UndoStack UndoStack { get; }

        public string Text
        {
            get => _text;
            set => Replace(0, _text.Length, value ?? "");
        }

        public int TextLength => _text.Length;
        public int LineCount => _lines.Count;
        /// <summary>
        /// The wrapper is over the list current at the time of the call, which the next edit
        /// replaces, so a Lines value that is held does not see later changes. AvalonEdit's Lines
        /// is a live view of the document.
        /// </summary>
        public IList<DocumentLine> Lines => new ReadOnlyCollection<DocumentLine>(_lines);

        internal DocumentLine LineVersion(DocumentLine line)
        {
            int i = line.LineNumber - 1;
            return i < _lines.Count && ReferenceEquals(_lines[i], line) ? line : null;
        }

        private void BuildLines()
        {
            var lines = new List<DocumentLine>();
            int start = 0, i = 0;
            while (i < _text.Length)
            {
                char c = _text[i];
                if (c == '\r' || c == '\n')
                {
                    int delimiter = c == '\r' && i + 1 < _text.Length && _text[i + 1] == '\n' ? 2 : 1;
                    lines.Add(new DocumentLine(this, lines.Count, start, i - start));
                    i += delimiter;
                    start = i;
                }
                else i++;
            }
            lines.Add(new DocumentLine(this, lines.Count, start, _text.Length - start));
            _lines = lines;
        }

        public char GetCharAt(int offset)
        {
            if (offset < 0 || offset >= _text.Length) throw new ArgumentOutOfRangeException(nameof(offset), offset, "0 <= offset < " + _text.Length);
            return _text[offset];
        }

        public string GetText(int offset, int length)
        {
            CheckRange(offset, length);
            return _text.Substring(offset, length);
        }

        public string GetText(ISegment segment) => GetText(segment.Offset, segment.Length);

        public DocumentLine GetLineByNumber(int number)
        {
            if (number < 1 || number > _lines.Count) throw new ArgumentOutOfRangeException(nameof(number), number, "1 <= number <= " + _lines.Count);
            return _lines[number - 1];
        }

        public DocumentLine GetLineByOffset(int offset)
        {
            if (offset < 0 || offset > _text.Length) throw new ArgumentOutOfRangeException(nameof(offset), offset, "0 <= offset <= " + _text.Length);
            int lo = 0, hi = _lines.Count - 1;
            while (lo < hi)
            {
                int mid = (lo + hi + 1) / 2;
                if (_lines[mid].Offset <= offset) lo = mid; else hi = mid - 1;
            }
            return _lines[lo];
        }

        IDocumentLine IDocument.GetLineByNumber(int lineNumber) => GetLineByNumber(lineNumber);
        IDocumentLine IDocument.GetLineByOffset(int offset) => GetLineByOffset(offset);

        public int GetOffset(int line, int column)
        {
            var documentLine = GetLineByNumber(line);
            if (column <= 0) return documentLine.Offset;
            return column > documentLine.Length ? documentLine.EndOffset : documentLine.Offset + column - 1;
        }

        public int GetOffset(TextLocation location) => GetOffset(location.Line, location.Column);

        public TextLocation GetLocation(int offset)
        {
            var line = GetLineByOffset(offset);
            return new TextLocation(line.LineNumber, offset - line.Offset + 1);
        }

        public ITextAnchor CreateAnchor(int offset)
        {
            if (offset < 0 || offset > _text.Length) throw new ArgumentOutOfRangeException(nameof(offset));
            var anchor = new TextAnchor(this, offset);
            _anchors.Add(new WeakReference<TextAnchor>(anchor));
            return anchor;
        }

        public void Insert(int offset, string text) => Replace(offset, 0, text);
        public void Insert(int offset, string text, AnchorMovementType defaultAnchorMovementType) => Replace(offset, 0, text, defaultAnchorMovementType);
        public void Remove(int offset, int length) => Replace(offset, length, "");
        public void Replace(ISegment segment, string text) => Replace(segment.Offset, segment.Length, text);
        /// <summary>
        /// The mapping type is ignored, so anchors move as for a plain replace. In AvalonEdit,
        /// RemoveAndInsert makes them move as if the old text were removed and the new text then
        /// inserted.
        /// </summary>
        public void Replace(int offset, int length, string text, OffsetChangeMappingType offsetChangeMappingType) => Replace(offset, length, text);

        public void Replace(int offset, int length, string text) => Replace(offset, length, text, AnchorMovementType.Default);

        /// <summary>
        /// No check of the calling thread is made here. AvalonEdit's TextDocument throws
        /// InvalidOperationException when it is changed from a thread other than its owner.
        /// </summary>
        private void Replace(int offset, int length, string text, AnchorMovementType defaultAnchorMovement)
        {
            CheckRange(offset, length);
            text = text ?? "";
            var args = new DocumentChangeEventArgs(offset, _text.Substring(offset, length), text);
            Changing?.Invoke(this, args);
            _text = _text.Substring(0, offset) + text + _text.Substring(offset + length);
            BuildLines();
            for (int i = _anchors.Count - 1; i >= 0; i--)
            {
                if (_anchors[i].TryGetTarget(out var anchor)) anchor.OnChange(offset, length, text.Length, defaultAnchorMovement);
                else _anchors.RemoveAt(i);
            }
            UndoStack.Push(args);
            Changed?.Invoke(this, args);
            TextChanged?.Invoke(this, EventArgs.Empty);
        }

        public IDisposable OpenUndoGroup() { UndoStack.StartUndoGroup(); return new Disposer(UndoStack.EndUndoGroup); }

        private sealed class Disposer : IDisposable
        {
            private Action _action;
            public Disposer(Action action) { _action = action; }
            public void Dispose() { _action?.Invoke(); _action = null; }
        }

        private void CheckRange(int offset, int length)
        {
            if (offset < 0 || offset > _text.Length) throw new ArgumentOutOfRangeException(nameof(offset), offset, "0 <= offset <= " + _text.Length);
            if (length < 0 || offset + length > _text.Length) throw new ArgumentOutOfRangeException(nameof(length), length, "0 <= length, offset+length <= " + _text.Length);
        }
    }

    /// <summary>Text helpers over an <see cref="ITextSource"/>.</summary>
    public static class TextUtilities
    {
        // 0: whitespace or outside the text, 1: letter/digit/underscore, 2: other symbol
        private static int CharClass(ITextSource text, int i) =>
            i < 0 || i >= text.TextLength ? 0 : char.IsLetterOrDigit(text.GetCharAt(i)) || text.GetCharAt(i) == '_' ? 1 : char.IsWhiteSpace(text.GetCharAt(i)) ? 0 : 2;

        /// <summary>
        /// The next caret stop after (or before) <paramref name="offset"/>: every offset for Normal, else word borders,
        /// word starts, or also symbol borders per <paramref name="mode"/>; the ends of the text are stops too; -1 past them.
        /// </summary>
        public static int GetNextCaretPosition(ITextSource textSource, int offset, System.Windows.Documents.LogicalDirection direction, CaretPositioningMode mode)
        {
            int step = direction == System.Windows.Documents.LogicalDirection.Forward ? 1 : -1;
            for (int c = offset + step; c >= 0 && c <= textSource.TextLength; c += step)
            {
                int before = CharClass(textSource, c - 1), after = CharClass(textSource, c);
                bool stop;
                switch (mode)
                {
                    case CaretPositioningMode.WordBorder: stop = before != after && (before == 1 || after == 1); break;
                    case CaretPositioningMode.WordBorderOrSymbol: stop = before != after || before == 2; break;
                    case CaretPositioningMode.WordStart: stop = after == 1 && before != 1; break;
                    default: stop = true; break;
                }
                if (stop || c == 0 || c == textSource.TextLength) return c;
            }
            return -1;
        }

        /// <summary>The run of spaces and tabs that starts at <paramref name="offset"/>.</summary>
        public static ISegment GetWhitespaceAfter(ITextSource textSource, int offset)
        {
            int end = offset;
            while (end < textSource.TextLength && (textSource.GetCharAt(end) == ' ' || textSource.GetCharAt(end) == '\t')) end++;
            return new SimpleSegment(offset, end - offset);
        }

        public static ISegment GetLeadingWhitespace(TextDocument document, DocumentLine documentLine) => GetWhitespaceAfter(document, documentLine.Offset);

        /// <summary>The run of spaces and tabs that ends at <paramref name="offset"/>.</summary>
        public static ISegment GetWhitespaceBefore(ITextSource textSource, int offset)
        {
            int start = offset;
            while (start > 0 && (textSource.GetCharAt(start - 1) == ' ' || textSource.GetCharAt(start - 1) == '\t')) start--;
            return new SimpleSegment(start, offset - start);
        }
    }
}
