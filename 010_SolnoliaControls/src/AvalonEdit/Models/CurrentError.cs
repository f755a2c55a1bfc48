using ICSharpCode.AvalonEdit.Document;

namespace Solnolia.Controls.AvalonEdit.Models
{
    /// <summary>
    /// A text anchor that moves with the document.
    /// </summary>
    public class CurrentError
    {
        private TextLocation _location;
        private IDocument _document;

        private ITextAnchor _anchor;
        /// <summary>
        /// Gets the anchor object. This property returns null if the document is null.
        /// </summary>
        /// <remarks>This property is read-only, but the anchor object will change
        /// when the <see cref="Document"/> property is set.</remarks>
        public ITextAnchor Anchor => _anchor;

        /// <summary>
        /// Gets/Sets the location.
        /// </summary>
        public TextLocation Location
        {
            get
            {
                // While the anchor exists, its moved position is returned. Otherwise the last
                // stored location is returned, which is Empty after the anchored text was deleted.
                return _anchor != null ? _anchor.Location : _location;
            }
            set
            {
                _location = value;
                CreateAnchor();
            }
        }

        /// <summary>
        /// Gets/Sets the document on which text changes the anchor should be tracked.
        /// </summary>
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
                    // Saves where the old anchor has moved to, so the new anchor starts there
                    // rather than at the location last set.
                    if (_anchor != null)
                    {
                        _location = _anchor.Location;
                    }
                    _document = value;
                    CreateAnchor();
                    OnDocumentChanged(System.EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The line is clamped to 1..LineCount and the column to 1..line length + 1. So column 50
        /// on a 10-character line lands at 11, the line end. The old anchor's handler is detached
        /// first.
        /// </summary>
        private void CreateAnchor()
        {
            if (_anchor != null)
            {
                _anchor.Deleted -= AnchorDeleted;
            }
            if (_document != null)
            {
                int line = System.Math.Max(1, System.Math.Min(_location.Line, _document.LineCount));
                int lineLength = _document.GetLineByNumber(line).Length;
                int column = System.Math.Max(1, System.Math.Min(_location.Column, lineLength + 1));
                int offset = _document.GetOffset(line, column);
                _anchor = _document.CreateAnchor(offset);
                // Text inserted exactly at the anchor offset goes before it, so the anchor stays
                // with the following text.
                _anchor.MovementType = AnchorMovementType.AfterInsertion;
                _anchor.Deleted += AnchorDeleted;
            }
            else
            {
                _anchor = null;
            }
        }

        private void AnchorDeleted(object sender, System.EventArgs e)
        {
            _location = TextLocation.Empty;
            _anchor = null;
        }

        /// <summary>
        /// DocumentChanged event.
        /// </summary>
        public event System.EventHandler DocumentChanged;

        /// <summary>
        /// Raises the DocumentChanged event.
        /// </summary>
        protected virtual void OnDocumentChanged(System.EventArgs e)
        {
            DocumentChanged?.Invoke(this, e);
        }
    }
}
