using System.Windows;
using System.Windows.Input;

namespace Solnolia.Controls.Intellisense.CompletionWindow
{
    /// <summary>
    /// Base of the completion windows that serve an edit control other than the text editor (an
    /// ICompletionEditControl, e.g. a grid cell): the edit control hands its key events to the
    /// window through IGenericInputHandler.
    /// </summary>
    public abstract class CompletionWindowBase : Window, CompletionWindowBase.IGenericInputHandler
    {
        /// <summary>Receives the key events of the edit control the window completes for.</summary>
        public interface IGenericInputHandler
        {
            void OnPreviewKeyDown(KeyEventArgs e);

            void OnPreviewKeyUp(KeyEventArgs e);
        }

        protected CompletionWindowBase(ICompletionEditControl editControl)
        {
            EditControl = editControl;
            (editControl as CompletionEditControl)?.SetInputHandler(this);
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            ShowActivated = false;
            ShowInTaskbar = false;
        }

        protected ICompletionEditControl EditControl { get; }

        public virtual void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        public virtual void OnPreviewKeyUp(KeyEventArgs e)
        {
        }
    }
}
