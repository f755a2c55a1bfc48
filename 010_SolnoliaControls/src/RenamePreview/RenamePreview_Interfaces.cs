/*
 * Declares COM-visible dual interfaces for a rename preview dialog. The client collects preview
 * file paths, is initialized with a raw pointer, and shows the dialog with a parent handle, a
 * position and a rename type, then is ended. The callback receives OK, Cancel and a request to
 * close the feedback dialog.
 */
using System;
using System.Runtime.InteropServices;

namespace Solnolia.Controls.RenamePreview
{
	// ==================================================================
	// only GUIDs - MIDL generates different GUIDs on different machines!

	// ------------------------------------------------------------------
	[ComVisible(true),
	Guid("1B058124-91B1-40E6-809A-676DE98375B2"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRenamePreviewCallback
	{
		void OnOk();
		void OnCancel();
		void CloseFeedbackDialog();
	};

	// ------------------------------------------------------------------
	[ComVisible(true),
	Guid("71DF6436-EF6F-4CAC-9E95-97F5D3AE309B"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRenamePreviewClient
	{
		void AddPreviewFile(string strFile);
		void ClearPreviewFiles();

		void InitRenamePreview(IntPtr unknown);
		void EndRenamePreview();
		void ShowRenamePreviewDialog(IntPtr parentHWND, int xPos, int yPos, int renameType);
	};

} // namespace Solnolia.Controls.RenamePreview
