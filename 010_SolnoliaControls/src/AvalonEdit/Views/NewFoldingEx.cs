using ICSharpCode.AvalonEdit.Folding;
namespace Solnolia.Controls.AvalonEdit.Views
{
    /// <summary>
    /// New folding class.
    /// </summary>
    public class NewFoldingEx : NewFolding
    {
        /// <summary>
        /// NewFoldingEx constructor.
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public NewFoldingEx(int start, int end) : base(start, end) { }
    }
}
