/*
 * A COM-visible dual interface for hosting a snippets manager: set it up from a pointer, show its
 * dialog at a position, query modification, end.
 */
using System;
using System.Runtime.InteropServices;

namespace Solnolia.Controls.SnippetsManager
{
	[ComVisible(true)]
	[Guid("6E89E287-F782-4C63-A04B-93B54AC43965")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ISnippetsManagerClient
	{
		void InitSnippetsManager(System.IntPtr unknown);
		void EndSnippetsManager();

		void ShowSnippetsManagerDialog(System.IntPtr parentHWND, int nLetterMode, int xPos, int yPos);

		bool GetModified();
	}
}
