/*
 * Declares delegates that match the three IRenamePreviewCallback methods.
 */
namespace Solnolia.Controls.RenamePreview
{
	public delegate void OnOkDelegate();
	public delegate void OnCancelDelegate();
	public delegate void CloseFeedbackDialogDelegate();
}
