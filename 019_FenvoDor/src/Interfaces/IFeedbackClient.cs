/*
 * COM interface for a feedback dialog. AddParameter supplies key/value strings, ShowFeedbackDialog
 * takes a native parent window handle and screen coordinates, and EndFeedbackDialog ends it.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
	/// <summary>
	/// Summary description for IFeedbackClient.
	/// </summary>
	[Guid("EDA47150-F179-4D3A-9D15-06E46C052C78"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFeedbackClient
	{
		void ShowFeedbackDialog(IntPtr parentHWND, int xPos, int yPos);
		void EndFeedbackDialog();
		void AddParameter(string strKey, string strValue);
	}
}
