/*
 * Declares a delegate type whose handlers receive a DragListener as their only argument.
 */
using System.Windows;

namespace Solnolia.Controls.AvalonEdit.Widgets
{
	public delegate void DragHandler(DragListener drag);
}
