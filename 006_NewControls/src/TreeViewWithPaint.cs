using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NewControls;

namespace NewControls {
	/// <summary>
	/// This control inherits from the standard tree view and exposes the Paint event.  The standard tree view 
	/// designer is used, so all the designer abilities (such as adding nodes,etc...) stay enabled.  We override 
	/// the WndProc() to handle the painting ourselves and to skip the background erasing.
	/// </summary>
	/// 
	[
	System.ComponentModel.DefaultProperty("Nodes"),
	System.ComponentModel.DefaultEvent("AfterSelect"),
	System.ComponentModel.Designer(
		"System.Windows.Forms.Design.TreeViewDesigner, System.Design, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	public class TreeViewWithPaint : System.Windows.Forms.TreeView {

		private Bitmap _internalBitmap;

		/// <summary>
		/// Makes the Paint event, hidden by the tree view, "browsable" in
		/// the environment and available to code.
		/// </summary>
		[Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
		public event PaintEventHandler Paint
		{
			// Forwarding to base.Paint keeps handlers in the list that OnPaint raises from the
			// WM_PAINT handler.
			add { base.Paint += value; }
			remove { base.Paint -= value; }
		}

	#region private methods

		/// <summary>
		/// Disposes of internally held data.
		/// </summary>
		void DisposeInternal()
		{
			if (_internalBitmap != null) _internalBitmap.Dispose();
		}

	#endregion


	#region overrides

		/// <summary>
		/// The WM_PAINT message is handled here instead of being passed to the
		/// underlying native window: the native tree view is asked to print
		/// itself into the device context of the update area, then OnPaint is
		/// called for the custom drawing and the area is validated. This way
		/// the control is painted once per WM_PAINT, without flickering.
		/// WM_ERASEBKGND is swallowed, so the background is never erased.
		/// </summary>
		/// <param name="message">Current Windows Message.</param>
		protected override void WndProc(ref Message message) {
			switch(message.Msg) {
				case 0x000F: { // WM_PAINT
					Win32.RECT update = new Win32.RECT();
					// Update region only.
					if(Win32.GetUpdateRect(message.HWnd, ref update, false) == 0) break; // or return (no update region)
					IntPtr hdc = Win32.GetDC(message.HWnd);
					Graphics g = Graphics.FromHdc(hdc);
					try {
						// WM_PRINTCLIENT - let the native window draw itself into the given device context
						Message internalPaint = Message.Create(this.Handle, 0x0318, hdc, IntPtr.Zero);
						// DefWndProc goes straight to the native tree view procedure and skips
						// this override, so the WM_PRINTCLIENT request cannot recurse into this
						// handler.
						DefWndProc(ref internalPaint);

						// The RECT right and bottom edges are exclusive, so FromLTRB gives a width
						// of right minus left: left 10 and right 50 give a clip rectangle 40
						// pixels wide.
						OnPaint(new PaintEventArgs(g, Rectangle.FromLTRB(update.left, update.top, update.right, update.bottom)));

						if (_internalBitmap != null) g.DrawImage(_internalBitmap, 0, 0);
					}
					finally {
						if (g != null) g.Dispose();
					}
					// Every DC from GetDC must be handed back with ReleaseDC, and only after g,
					// which wraps it, has been disposed.
					Win32.ReleaseDC(message.HWnd, hdc);
					
					// message handling is necessary (or the message will fire before 
					// painting the custom drawing is done)
					Win32.ValidateRect(message.HWnd, ref update);
					return; // don't pass it further
				}
				case 0x0014: { // WM_ERASEBKGND
					// this message happens during the resizing/changing of visibility of the 
					// treeview - the background is not erased
					return; // don't pass the message further
				}
			}
			base.WndProc (ref message);
		}

		/// <summary>
		/// Releases the internal bitmap (IDisposable pattern).
		/// </summary>
		/// <param name="disposing">If disposing then it will dispose the internal bitmap.</param>
		protected override void Dispose(bool disposing) {
			// The bitmap is managed, so it is released only on an explicit Dispose and not from a
			// finalizer.
			if (disposing) {
				DisposeInternal();
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Resizes the internal bitmap to the size of the control.
		/// </summary>
		/// <param name="e">Event parameters.</param>
		protected override void OnResize(EventArgs e) {
			// re-allocate the memory bitmap (image) if needed
			if (_internalBitmap == null || _internalBitmap.Width != Width || _internalBitmap.Height != Height) {
				// A Bitmap cannot have a zero width or height, which happens when the control is
				// minimized or collapsed, so the previous bitmap is kept until a real size
				// arrives.
				if (Width != 0 && Height != 0) {
					DisposeInternal();
					_internalBitmap = new Bitmap(Width, Height);
				}
			}
			base.OnResize(e);
		}
	#endregion
	}

	internal class Win32 {

		/// <summary>
		/// The field order matches the native RECT layout that GetUpdateRect and ValidateRect fill
		/// and read.
		/// </summary>
		public struct RECT {
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		public struct PAINTSTRUCT {
			public IntPtr hdc;
			public int fErase;
			public RECT rcPaint;
			public int fRestore;
			public int fIncUpdate;
			public int Reserved1;
			public int Reserved2;
			public int Reserved3;
			public int Reserved4;
			public int Reserved5;
			public int Reserved6;
			public int Reserved7;
			public int Reserved8;
		}

		[DllImport("User32.dll", EntryPoint="GetUpdateRect")]
		public extern static int GetUpdateRect (IntPtr hwnd, ref RECT rect, bool erase) ;
		
		[DllImport("User32.dll", EntryPoint="ValidateRect")]
		public extern static int ValidateRect (IntPtr hwnd, ref RECT rect);

		[DllImport("User32.dll", SetLastError=true)]
		public extern static bool GetWindowRect(IntPtr handle, ref RECT rect);

		[DllImport("User32.dll")]
		public extern static IntPtr BeginPaint(IntPtr hWnd, ref PAINTSTRUCT paintStruct);

		[DllImport("User32.dll")]
		public extern static bool EndPaint(IntPtr hWnd, ref PAINTSTRUCT paintStruct);

		[DllImport("User32.dll")]
		public extern static IntPtr GetDC(IntPtr hWnd);

		[DllImport("User32.dll")]
		public extern static int ReleaseDC(IntPtr hWnd, IntPtr hdc);

		[DllImport("User32.dll")]
		public extern static int SendMessage (IntPtr hWnd, uint uMsg, IntPtr wParam, IntPtr lParam);
	}
}
