/*
 * Ties a line and column position to an AvalonEdit document through a text anchor, so the position
 * moves with edits. Setting Location or Document rebuilds the anchor. While an anchor exists, its
 * live location takes precedence over the stored value. Deleting the anchored text drops the
 * anchor and resets the location to empty.
 */
using ICSharpCode.AvalonEdit.Document;
using System;

namespace Solnolia.Controls.AvalonEdit.Models
{
    public class Bookmark
    {
        public ITextAnchor Anchor
        {
            get { return _anchor; }
        }

        public int UniqueID { get; set; }
        public TextLocation Location
        {
            get
            {
                // The anchor is preferred because it tracks insertions and deletions; _location
                // holds only the last value set or saved.
                if (_anchor != null )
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
            get { return _document; }
            set
            {
                if (_document != value)
                {
                    // Copy the anchor's moved position first, so the new document is anchored
                    // where the bookmark had drifted to, not where it was first set.
                    if (_anchor != null)
                        _location = _anchor.Location;
                    _document = value;
                    CreateAnchor();
                    OnDocumentChanged(EventArgs.Empty);
                }
            }
        }

        private void CreateAnchor()
        {
            // remove existing anchor
            if (_anchor != null)
            {
                // Detach from the old anchor so that its later deletion cannot clear this
                // bookmark.
                _anchor.Deleted -= this.AnchorDeleted;
            }
            // if we have a document, create an anchor
            if (_document != null)
            {
                var line = Math.Max(1, Math.Min(_location.Line, _document.LineCount));
                var col = Math.Max(1, Math.Min(_location.Column, _document.GetLineByNumber(line).Length+1));
                
                var offset = _document.GetOffset(line, col);
                _anchor = _document.CreateAnchor(offset);
                _anchor.MovementType = AnchorMovementType.AfterInsertion;
                _anchor.Deleted += this.AnchorDeleted;
            }
            else
                _anchor = null;
        }

        private void AnchorDeleted(object sender, EventArgs e)
        {
            _location = TextLocation.Empty;
            _anchor = null;
        }

        public event EventHandler DocumentChanged;

        protected virtual void OnDocumentChanged(EventArgs e)
        {
            DocumentChanged?.Invoke(this, e);
        }

        private TextLocation _location;
        private IDocument _document;
        private ITextAnchor _anchor;
    }
}
