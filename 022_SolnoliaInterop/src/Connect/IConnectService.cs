/*
 * COM contract for opening and closing a connection. Connect reads its parameters from a raw
 * pointer and returns an integer handle, which Disconnect later takes.
 */
using System;
using System.Runtime.InteropServices;

namespace Solnolia.Interop.Connect
{
    [Guid("1ABB9712-459E-4E04-A644-5BA5CA8AF312")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IConnectService
    {
        int Connect(IntPtr lpInterfaceParam, out int lphInterface, IntPtr lpResult);

        int Disconnect(int hInterface);
    }
}
