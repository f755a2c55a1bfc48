/*
 * Declares two COM-visible dual interfaces for an output window. IOutputWindowClient connects the
 * window to a host view, sizes and positions it, closes it and ends the connection.
 * IOutputWindowCallback carries a single request to close a popup menu.
 */
using System;
using System.Runtime.InteropServices;

namespace Controls.OutputWindow.Interfaces
{
	// ==================================================================
	// only GUIDs - MIDL generates different GUIDs on different machines!

	// ------------------------------------------------------------------
	[ComVisible(true), 
	Guid("99CE609E-28BD-4DC7-8CDE-619D8A44E13F"), 
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IOutputWindowCallback
	{
		void CloseMFCPopupMenu();
	};

	// ------------------------------------------------------------------
	[ComVisible(true), 
	Guid("EF7AF00F-3FFD-46FB-BBC7-C7F95E1B1BDF"), 
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IOutputWindowClient
	{
		/// <summary>
		/// As in the editor view interface, the connection argument and the result are raw
		/// pointers, not marshaled interfaces.
		/// </summary>
		IntPtr ConnectToOutputWindowHostView(IntPtr unknown, bool bShow);
		void SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos);
		bool CloseWindow();
		void EndOutputWindowHostViewConnection();
	}

} // namespace Controls.OutputWindow.Interfaces
