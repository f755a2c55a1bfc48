/*
 * Holds an error position as a line and column that stays attached to an AvalonEdit document by a
 * text anchor. Changing Location or Document re-creates the anchor, and the anchor's current
 * location is returned while it exists. When the anchored text is deleted, the anchor is discarded
 * and the location becomes empty.
 */
using ICSharpCode.AvalonEdit.Document;
using System;

namespace Solnolia.Controls.AvalonEdit.Models
{
    public class CurrentError
    {
        public ITextAnchor Anchor
        {
            get { return _anchor; }
        }

        public TextLocation Location
        {
            get
            {
                // While anchored, the reported position follows text edits rather than the value
                // last assigned.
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
            get { return _document; }
            set
            {
                if (_document != value)
                {
                    // Saving the anchor's current location before the switch carries the edited
                    // position over to the new document.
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
                _anchor.Deleted -= this.AnchorDeleted;
            }
            // if we have a document, create an anchor
            if (_document != null)
            {
                var line = Math.Max(1, Math.Min(_location.Line, _document.LineCount));
                // Line is kept within 1..LineCount and column within 1..length+1 of that line; for
                // example, column 40 on a 12-character line becomes 13, the position after its
                // last character.
                var col = Math.Max(1, Math.Min(_location.Column, _document.GetLineByNumber(line).Length+1));
                
                var offset = _document.GetOffset(line, col);
                _anchor = _document.CreateAnchor(offset);
                // With AfterInsertion, text inserted exactly at the anchor offset lands before it,
                // pushing the error position to the right.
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
