using System;
using System.Runtime.InteropServices;
using System.Security;

namespace FenvoDor
{
    #region StJetvmdllPara

    public class JetVM
    {
        /// <summary>
        /// All imports bind to this file name. Windows looks it up on the first call, so a missing
        /// DLL shows up only then, as DllNotFoundException.
        /// </summary>
        private const string SZ_DLL_IMPORT_NAME = "JetStxVM.dll";

        /// <summary>
        /// Passed by ref to InitSolnoliaVM with the default sequential layout. The order and types
        /// of the fields are what the native side reads, so reordering or retyping a field changes
        /// what it receives.
        /// </summary>
        public struct STJetvmdllPara
        {
            public Int32 nVersion;                                                             //  version              

            /// <summary>
            /// Marshalled as a pointer to a null-terminated ANSI string, so characters outside the
            /// system code page may not survive the conversion.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string szRootDir;                                                           //  root directory    
            
            [MarshalAs(UnmanagedType.LPStr)]                                                     
            public string szHomeDir;                                                           //  project directory

            public Int32 nPcomPort;                                                            //  PCOM port         
            public Int32 nDebugPort;                                                           //  Debug port        
        }

        /// <summary>
        /// Cdecl must match the native export. A mismatch leaves the stack unbalanced after the
        /// call.
        /// </summary>
        [DllImport(SZ_DLL_IMPORT_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 InitSolnoliaVM(ref STJetvmdllPara pstInitParameters);   
        [DllImport(SZ_DLL_IMPORT_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 DeinitSolnoliaVM();                                    
        [DllImport(SZ_DLL_IMPORT_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 StartInterpreter();                                   
        [DllImport(SZ_DLL_IMPORT_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 TerminateInterpreter();                               
        [DllImport(SZ_DLL_IMPORT_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 InterpreterIsRunning();                               
        [DllImport(SZ_DLL_IMPORT_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 SetControllerID(UInt32 dwControllerID);               

        /// <summary>
        /// SetCallBack for software notification
        /// </summary>
        /// <param name="nCode"></param>
        /// <returns></returns>
        [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
        public delegate Int32 JetVMCallbackProcOnNotify(Int32 nCode);

        /// <summary>
        /// Several imports share the native entry point SetCallback and differ only in the delegate
        /// type, so each ulReason value must be paired with the delegate shape the native side
        /// calls for it. The function pointer stays valid only while the delegate object is
        /// reachable. The caller must keep a reference as long as native code may call it.
        /// </summary>
        [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "SetCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 SetCallbackOnNotify(UInt32 ulReason,
            JetVMCallbackProcOnNotify pfCall);  

        /// <summary>
        /// SetCallBack for software logger
        /// </summary>
        /// <param name="nCode"></param>
        /// <param name="lpszMsg"></param>
        /// <returns></returns>
        [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
        public delegate Int32 JetVMCallbackProcOnLogger(Int32 nCode, string lpszMsg);

        /// <summary>
        /// The string parameter of this delegate arrives as an ANSI char pointer, the default
        /// string marshalling for delegates.
        /// </summary>
        [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "SetCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 SetCallbackOnLogger(UInt32 ulReason,
            JetVMCallbackProcOnLogger pfCall);

        /// <summary>
        /// SetCallBack for input 
        /// </summary>
        /// <param name="nType"></param>
        /// <param name="nAddr"></param>
        /// <param name="nMask"></param>
        /// <param name="pValue"></param>
        /// <returns></returns>
        [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
        public delegate int JetVMCallbackProcOnInput(int nType, int nAddr, int nMask, ref int pValue);

        [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "SetCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 SetCallbackOnInput(UInt32 ulReason,
            JetVMCallbackProcOnInput pfCall);

        /// <summary>
        /// SetCallBack for output
        /// </summary>
        /// <param name="nType"></param>
        /// <param name="nAddr"></param>
        /// <param name="nMask"></param>
        /// <param name="pValue"></param>
        /// <returns></returns>
        [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
        public delegate int JetVMCallbackProcOnOutput(int nType, int nAddr, int nMask, ref int pValue);

        [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "SetCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 SetCallbackOnOutput(UInt32 ulReason,
            JetVMCallbackProcOnOutput pfCall);

        /// <summary>
        /// SetCallBack for LedStatusUpdate
        /// </summary>
        /// <param name="byLed"></param>
        /// <param name="byMode"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
        public delegate Int32 JetVMCallbackProcOnLedStatusUpdate(byte byLed, byte byMode, string strMsg);

        [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "SetCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 SetCallbackOnLedStatusUpdate(UInt32 ulReason,
            JetVMCallbackProcOnLedStatusUpdate pfCall); 
        #endregion
    }
}
