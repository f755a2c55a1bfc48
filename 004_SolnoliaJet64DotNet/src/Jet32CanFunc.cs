/*
 * Declares the native interface to a CAN driver library: flag and bus status bits, a message
 * struct, cdecl callback delegates gathered in a callback table, and static extern entry points.
 * Jet32InitCanHardware writes a cookie that the download, node, command and SDO calls take as
 * their first argument, and Jet32ReleaseCanHardware takes the same cookie back. Both of these
 * calls also write a reference count through a ref parameter.
 */
using System;
using System.Runtime.InteropServices;

namespace Solnolia.Jet64DotNet
{
    /// <summary>
    /// Import the dll functions
    /// </summary>
    public class Jet32CanFunc
    {
        /// <summary>
        /// The "JetCan" 32 Bit driver functions (DLL name) to import
        /// </summary>
        private const string szDllImportName = "Jet32Ex2.dll";

        #region Definition's

        /// <summary>
        /// Extended can telegram will be issued
        /// </summary>
        public const uint dwJetCanFlagsExtended = (1 << 7);

        /// <summary>
        /// Remote can telegram will be issued
        /// </summary>
        public const uint dwJetCanFlagsRTR = (1 << 6);

        /// <summary>
        /// Standard can telegram.
        /// </summary>
        public const uint dwJetCanFlagsStandard = 0;

        /// <summary>
        /// All fine
        /// </summary>
        public const uint dwJetCanStatusOK = 0x0000;

        /// <summary>
        /// Warning
        /// </summary>
        public const uint dwJetCanStatusWarning = 1 << 0;

        /// <summary>
        /// Can error passive
        /// </summary>
        public const uint dwJetCanStatusErrorPassive = 1 << 1;

        /// <summary>
        /// The can bus off
        /// </summary>
        public const uint dwJetCanStatusBusOff = 1 << 2;

        /// <summary>
        /// Harware error
        /// </summary>
        public const uint dwJetCanStatusHwError = 1 << 3;

        #endregion

        #region nested structs

        /// <summary>
        /// With default packing, un8_Flags sits at offset 4 and un8_DLC at 5, followed by two
        /// padding bytes, with un32_ID at 8 and the data at 12, so Marshal.SizeOf gives 20 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct JETCANMSGDotNet
        {
            public int iCanHw;			// CAN adapter to which the Can-Message gets sent
            /// <summary>
            /// The flag constants are uint and need a cast: an extended remote frame is
            /// (byte)(dwJetCanFlagsExtended | dwJetCanFlagsRTR), which is 0x80 | 0x40 = 0xC0.
            /// </summary>
            public byte un8_Flags;       // Flags (see Definitions)
            public byte un8_DLC;			// Datalength of can telegram (0 - 8 bytes)
            public uint un32_ID;		// CAN identifier (short id or ex id)

            /// <summary>
            /// ByValArray copies exactly eight bytes inline, so allocate new byte[8] even for
            /// shorter frames; un8_DLC tells how many leading bytes count.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.U1)]
            public byte[] aun8_Data;
        }

        //provide some delegates
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int CanGetStatusCallbackProc(uint iCanHw, out uint pun32_Status);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int CanReadCallbackProc(ref JETCANMSGDotNet pstJetCanmsg);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int CanReceiveCallbackProc(ref JETCANMSGDotNet pstJetCanmsg);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int CanResetCallbackProc(ref JETCANMSGDotNet pstJetCanmsg);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int CanSetRCVBCCallbackProc(ref JETCANMSGDotNet pstJetCanmsg, uint ulMask, CanReceiveCallbackProc pfnRvcFunc);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int CanWriteCallbackProc(ref JETCANMSGDotNet pstJetCanmsg);
        /// <summary>
        /// Percent done is un32_actualSize * 100 / un32_MaxSize, so 1024 of 4096 gives 25. Check
        /// for a zero maximum, and widen to ulong, because the product overflows uint for sizes
        /// above about 42.9 million.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int DownloadProgressCallbackProc(uint un32_MaxSize, uint un32_actualSize);

        /// <summary>
        /// For ulSize, Marshal.SizeOf of this struct gives 24 bytes in a 32-bit process and 48 in a
        /// 64-bit one, where the uint is padded before five pointers. Keep each delegate placed
        /// here referenced from a field while the driver may call it, since the garbage collector
        /// cannot see the native function pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct JETCANCBDotNet
        {
            public uint ulSize;
            public CanReadCallbackProc pfnCan_Read;
            public CanWriteCallbackProc pfnCan_Write;
            public CanGetStatusCallbackProc pfnCan_GetStatus;
            public CanResetCallbackProc pfnCan_Reset;
            public CanSetRCVBCCallbackProc pfnCan_RcvCB;
        };
        #endregion

        #region import can - functions

        [DllImport(szDllImportName)]
        public static extern int Jet32RegisterExternalCanDriver(ref int lpnCanHardwareID, JETCANCBDotNet stjetcancb, ref int lpnErrorCode);

        /// <summary>
        /// lpwCookie receives the handle passed as wCookie or wHardwareCookie to the calls below,
        /// including the release.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32InitCanHardware(int nCanHardware, int nBaudrate, uint dwIOPort, ushort wInterrupt, ref ushort lpwCookie, ref uint lpnRefCnt);

        [DllImport(szDllImportName)]
        public static extern int Jet32ReleaseCanHardware(ushort wCookie, ref uint lpnRefCnt);
        #endregion

        #region import can - higher level functions
        /// <summary>
        /// Unicode marshaling sends the file name as UTF-16, which matches the W suffix; the
        /// marshaler keeps the progress delegate alive for the duration of this call.
        /// </summary>
        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32JEDwriteOSW(ushort wCookie, byte byNodeID, string lpszFileName, DownloadProgressCallbackProc lpfnProgress);

        [DllImport(szDllImportName)]
        public static extern int Jet32JEDStopNode(ushort wCookie, byte byNodeID);

        [DllImport(szDllImportName)]
        public static extern int Jet32JEDAbortNode(ushort wCookie, byte byNodeID);

        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32IFMwriteW(ushort wCookie, byte byNodeID, string lpszFileName, int iOption, DownloadProgressCallbackProc pfnProgress);

        /// <summary>
        /// lpbyBuffer is unmanaged memory, for example from Marshal.AllocHGlobal(ulDatalength),
        /// which the caller allocates before the call and frees after it.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32IFMcommand(ushort wCookie, byte byNodeID, int iCommand, int iOption, IntPtr lpbyBuffer, uint ulDatalength);

        [DllImport(szDllImportName)]
        public static extern int Jet32IFMAbortNode(ushort wCookie, byte byNodeID);

        [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
        public static extern int Jet32IFMreadW(ushort wCookie, byte byNodeID, string lpszFileName, int iType, int iOption, DownloadProgressCallbackProc pfnProgress);
        #endregion

        #region import - can functions
        // CAN classic, read and write via SDO
        [DllImport(szDllImportName)]
        public static extern int Jet32CanReadSDO(ushort wHardwareCookie, byte byNodeID, ushort wIndex, byte bySubindex, int iDatatype, uint ulDataLen, ref byte pData, int nRepeat);
        /// <summary>
        /// ref byte passes one address, so give ref buffer[0] of an array at least ulDataLen long;
        /// a 32-bit entry needs a 4-byte array and ulDataLen 4.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int Jet32CanWriteSDO(ushort wHardwareCookie, byte byNodeID, ushort wIndex, byte bySubindex, int iDatatype, uint ulDataLen, ref byte pData, int nRepeat);
        #endregion
    }
}
