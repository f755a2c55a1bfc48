/*
 * For the given window handle, the callee writes the left, top, right and bottom edges through ref
 * integers.
 */
using System;

namespace FenvoDor.Interfaces
{
    public delegate void GetBrowserClipRectDelegate(IntPtr hwnd, ref int nLeft, ref int nTop, ref int nRight, ref int nBottom);
}
