using ICSharpCode.AvalonEdit.Document;

namespace Solnolia.Controls.AvalonEdit.Models
{
    /// <summary>
    /// A text anchor that moves with the document.
    /// </summary>
    public class Breakpoint
    {
        private TextLocation _location;
        private IDocument _document;

        /// <summary>
        /// Enabled, IsConditional and IsTrace start false and UniqueID starts at 0 until they are
        /// set.
        /// </summary>
        public Breakpoint()
        {
            
        }

        private ITextAnchor _anchor;
        /// <summary>
        /// Gets the anchor object. This property returns null if the document is null.
        /// </summary>
        /// <remarks>This property is read-only, but the anchor object will change
        /// when the <see cref="Document"/> property is set.</remarks>
        public ITextAnchor Anchor => _anchor;

        public bool Enabled { get; set; }
        public bool IsConditional { get; set; }
        public bool IsTrace { get; set; }
        public int UniqueID { get; set; }

        /// <summary>
        /// Gets/Sets the location.
        /// </summary>
        public TextLocation Location
        {
            get
            {
                // The anchor's live position while one exists, else the stored location.
                return _anchor != null ? _anchor.Location : _location;
            }
            set
            {
                // Setting a location replaces any existing anchor, even in the same document.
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
                    // Keeps the moved position, so a breakpoint carried to another document starts
                    // where it ended up in the old one.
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
                // Text typed right at the breakpoint's offset goes before it, so the breakpoint
                // moves along with the following text.
                _anchor.MovementType = AnchorMovementType.AfterInsertion;
                _anchor.Deleted += AnchorDeleted;
            }
            else
            {
                _anchor = null;
            }
        }

        /// <summary>
        /// Deleting the anchored text resets the location to Empty and drops the anchor. Location
        /// then reads Empty until it is set again.
        /// </summary>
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
