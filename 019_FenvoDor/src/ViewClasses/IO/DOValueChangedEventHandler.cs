/*
 * Delegate with the standard sender-and-EventArgs event signature, for DO value change events.
 */
using System;

namespace FenvoDor.ViewClasses.IO
{
    public delegate void DOValueChangedEventHandler(object src, EventArgs e);
}
