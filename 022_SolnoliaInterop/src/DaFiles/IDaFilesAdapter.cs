/*
 * COM contract that resolves registers from a file path and offers EncodeXmlName and DecodeXmlName
 * as a string-to-string pair.
 */
using System;
using System.Runtime.InteropServices;

namespace Solnolia.Interop.DaFiles
{
    [Guid("3D8213E5-D501-4954-8353-5D9086024720")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IDaFilesAdapter
    {
        bool ResolveRegisters(string strDaFilePath);

        string EncodeXmlName(string strSource);

        string DecodeXmlName(string strSource);
    }
}
