/*
 * Holds a breakpoint's flags and position, keeping the position as an AvalonEdit text anchor while
 * a document is attached so that it follows edits. Setting Location or Document rebuilds the
 * anchor from the stored location, clamped into the document.
 */
using System;
using ICSharpCode.AvalonEdit.Document;

namespace Solnolia.Controls.AvalonEdit.Models
{
    public class Breakpoint
    {
        TextLocation _location;
        IDocument _document;
        ITextAnchor _anchor;

        public ITextAnchor Anchor => _anchor;

        public bool Enabled { get; set; }

        public bool IsConditional { get; set; }

        public bool IsTrace { get; set; }

        public int UniqueID { get; set; }

        public TextLocation Location
        {
            get
            {
                // Reads the anchor when one exists so that edits above the breakpoint are
                // reflected. Once the anchor is deleted, this falls back to _location, which
                // AnchorDeleted sets to Empty.
                if (_anchor != null)
                    return _anchor.Location;
                return _location;
            }
            set
            {
                _location = value;
                CreateAnchor();
            }
        }

        public IDocument Document
        {
            get
            {
                return _document;
            }
            set
            {
                if (_document != value)
                {
                    // Captures the anchor's current position before switching documents, so the
                    // new anchor starts where the breakpoint has moved to.
                    if (_anchor != null)
                        _location = _anchor.Location;
                    _document = value;
                    CreateAnchor();
                    OnDocumentChanged(EventArgs.Empty);
                }
            }
        }

        void CreateAnchor()
        {
            if (_anchor != null)
            {
                _anchor.Deleted -= AnchorDeleted;
            }
            if (_document != null)
            {
                int line = Math.Max(1, Math.Min(_location.Line, _document.LineCount));
                int lineLength = _document.GetLineByNumber(line).Length;
                int offset = _document.GetOffset(line, Math.Max(1, Math.Min(_location.Column, lineLength + 1)));
                _anchor = _document.CreateAnchor(offset);
                // AfterInsertion keeps the anchor after any text typed exactly at its offset.
                _anchor.MovementType = AnchorMovementType.AfterInsertion;
                _anchor.Deleted += AnchorDeleted;
            }
            else
            {
                _anchor = null;
            }
        }

        void AnchorDeleted(object? sender, EventArgs e)
        {
            _location = TextLocation.Empty;
            _anchor = null;
        }

        public event EventHandler DocumentChanged;

        protected virtual void OnDocumentChanged(EventArgs e)
        {
            DocumentChanged?.Invoke(this, e);
        }
    }
}
