/*
 * Completion edit control for live view cells. It writes a chosen completion into the hosting
 * LiveViewView, appending it after a dot and otherwise replacing the cell value.
 */
namespace Solnolia.JetLiveView.ViewModel
{
    public class LiveViewEditControl : Controls.Intellisense.CompletionWindow.CompletionEditControl
    {
        private bool _dotPressed;

        public LiveViewEditControl(int left, int top) : base(left, top)
        {
        }

        public override void Complete(string text)
        {
            // Does nothing unless the visual parent is a LiveViewView. The _dotPressed flag, kept
            // from the last DotPressed call, chooses between append and replace.
            if (VisualParent is View.LiveViewView view)
            {
                if (_dotPressed)
                    view.AppendCurrentCellValue(text);
                else
                    view.ReplaceCurrentCellValue(text);

            }
        }

        public override void DotPressed(bool dotPressed = true)
        {
            _dotPressed = dotPressed;
        }
    }
}
