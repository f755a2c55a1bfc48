/*
 * P/Invoke bindings for the user32 painting calls BeginPaint, EndPaint and GetUpdateRect, with the
 * PAINTSTRUCT and RECT structs they fill in, so a control can paint from a native window handle.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

namespace NewControls
{
	static class Win32
	{
		/// <summary>
		/// Per the Win32 API, each BeginPaint must be matched by EndPaint on the same window and
		/// PAINTSTRUCT.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern IntPtr BeginPaint(IntPtr hWnd, ref PAINTSTRUCT lpPaint);

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern bool EndPaint(IntPtr hWnd, ref PAINTSTRUCT lpPaint);

		/// <summary>
		/// Per the Win32 API, returns nonzero when the window has a non-empty update region.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern int GetUpdateRect(IntPtr hWnd, ref RECT rect, bool bErase);


		public struct PAINTSTRUCT
		{
			public IntPtr hdc;

			public bool fErase;

			public RECT rcPaint;

			public bool fRestore;

			public bool fIncUpdate;

			/// <summary>
			/// Marshaled as a fixed 32-byte inline array so the struct layout matches native
			/// PAINTSTRUCT.
			/// </summary>
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
			public byte[] rgbReserved;
		};


		public struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}
	}
}
