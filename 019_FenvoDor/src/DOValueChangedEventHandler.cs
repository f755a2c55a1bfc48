/*
 * Callback signature for value-change notifications: a sender object plus standard EventArgs.
 */
using System;

namespace FenvoDor
{
	public delegate void DOValueChangedEventHandler(object src, EventArgs e);
}
