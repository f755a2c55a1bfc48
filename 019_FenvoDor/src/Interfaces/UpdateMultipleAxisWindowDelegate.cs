/*
 * Callback taking one native handle, named hwNode, for updating multiple axis windows.
 */
using System;

namespace FenvoDor.Interfaces
{
	public delegate void UpdateMultipleAxisWindowDelegate(IntPtr hwNode);
}
