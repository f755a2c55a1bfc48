using System;
using System.Windows.Media;
using Solnolia.Controls.AvalonEdit.Views;
using System.Windows.Input;

namespace Solnolia.Controls.Intellisense.CompletionWindow
{
    public interface ICompletionEditControl
    {
        event EventHandler PositionChanged;
        event TextCompositionEventHandler PreviewTextInput;

        Visual VisualParent { get; set; }
        string CurrentContent { get; set; }
        void OnPreviewKeyDown(object sender, KeyEventArgs e);
        void OnPreviewKeyUp(object sender, KeyEventArgs e);
    }

    /// <summary>
    /// Forwards key events to an optional input handler. Complete and DotPressed do nothing unless
    /// overridden.
    /// </summary>
    public abstract class CompletionEditControl : ICompletionEditControl
    {

        #region  // private members //
        private int _left;
        private int _top;
        private CompletionWindowBase.IGenericInputHandler _inputHandler;
        #endregion

        #region Properties

        public Visual VisualParent { get; set; }
        public string CurrentContent { get; set; }

        #endregion

        #region  // public events //
        /// <summary>
        /// Raised when a key is pressed down, before the input handler processes it.
        /// </summary>
        public event EventHandler PositionChanged;

        public event TextCompositionEventHandler PreviewTextInput;
        #endregion

        /// <summary>
        /// Creates a new instance of <see cref="CompletionEditControl"/>.
        /// </summary>
        /// <param name="left">The left coordinate initial to the point where the control should appear.</param>
        /// <param name="top">The top coordiate initial to the point where the control should appear.</param>
        public CompletionEditControl(int left, int top)
        {
            // Position is fixed at construction; Left and Top have no setters.
            _left = left;
            _top = top;
        }

        /// <summary>
        /// May be replaced or cleared at any time. Later key events go only to the current handler.
        /// </summary>
        public void SetInputHandler(CompletionWindowBase.IGenericInputHandler inputHandler)
        {
            _inputHandler = inputHandler;
        }

        public void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            PositionChanged?.Invoke(this, e);
            // Until a handler is set, key down only raises PositionChanged.
            _inputHandler?.OnPreviewKeyDown(e);
        }

        public void OnPreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Key up raises no PositionChanged, only the handler call.
            _inputHandler?.OnPreviewKeyUp(e);
        }

        public virtual void Complete(string text)
        { }

        public virtual void DotPressed(bool dotPressed = true)
        { }

        #region // public properties //
        /// <summary>
        /// Gets the left point where the <see cref="CompletionEditControl"/> appears.
        /// </summary>
        public int Left => _left;

        /// <summary>
        /// Gets the top point where the <see cref="CompletionEditControl"/> appears.
        /// </summary>
        public int Top => _top;
        #endregion
    }
}
