/*
 * A COM-visible dual callback interface carrying one OnOk(bool) notification, plus a managed
 * delegate with the same signature.
 */
using System;
using System.Runtime.InteropServices;

namespace Solnolia.Controls.SnippetsManager
{
	public delegate void OnOkDelegate(bool bModified);

	[ComVisible(true)]
	[Guid("E568803C-752F-4F80-8338-4C2E50D836BD")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ISnippetsManagerCallback
	{
		void OnOk(bool bModified);
	}
}
