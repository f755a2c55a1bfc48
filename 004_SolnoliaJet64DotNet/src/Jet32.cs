/*
 * Declares the managed side of the native Jet64Ex2.dll interface. Bit-flag constants, enumerations
 * and sequential structures mirror the native types, and static extern methods forward each call
 * through platform invoke. The int that the connect imports write back through lphInterface is the
 * hInterface value that the register, memory, file, program and transfer imports take as their
 * first argument; Jet32Disconnect takes that value back. The managed helpers at the end convert
 * between DateTime and JET32DATETIMEDotNet, build unmanaged file lists for FTP transfers, and
 * resize buffers for address queries and network scans. They treat an import's int result as
 * success when it is nonzero.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections.Generic;

namespace Solnolia.Jet64DotNet {


public class Jet32 {
    /// <summary>
    /// Every DllImport in the class names the library through this constant, so the native file
    /// name lives in one place. The runtime resolves it through the normal DLL search path the
    /// first time any import is called. A library that cannot be found, or one built for the other
    /// process bitness, therefore shows up at that first call as DllNotFoundException or
    /// BadImageFormatException rather than at load time of this class.
    /// </summary>
    const string szDllImportName = "Jet64Ex2.dll";

/*
 Define JET32 Direcory flags
*/
    public const uint dwDAFlagIgnoreController =           1;                       /*  Ignore Controller Hardware for DA-File handling   */
    /// <summary>
    /// The DA flags are single bits (1, 2, 8 and 1024) that are OR-combined into the uint dwFlags
    /// of the DA-file transfer imports. For example, closing the dialog and suppressing the TCP/IP
    /// reconnect gives 2 | 8 = 10. No DA constant uses the value 4.
    /// </summary>
    public const uint dwDACloseDlgAtCompletion =           2;                       /*  Close Dialog at Completion of the Transfer        */
    public const uint dwDAFlagNoTcpIp =                    8;                       /*  Do Not Reconnect TCP/IP while Transfer            */
    /// <summary>
    /// Bit 1024 also appears in the program group and the file group, where it carries a different
    /// meaning. A flag word should therefore be built only from constants of the one group that
    /// matches the call it is passed to.
    /// </summary>
    public const uint dwDAFlagNoRangesNotAllowed =      1024;                       /*  Do Not Return JET32ERR_RANGESNOTALLOWED if no Ranges given  */
/*
 Define JET32 Program Control flags
*/
    public const uint dwProgFlagIgnoreController =         1;                        /*  Ignore Controller Hardware                        */
    /// <summary>
    /// Program-transfer flags run from bit 1 to bit 32768 with gaps at 16, 32, 64 and 128. Example:
    /// dwProgCloseDlgAtCompletion | dwProgFlagNoStartProgram | dwProgFlagNoCreateStartup = 2 | 1024
    /// | 2048 = 3074.
    /// </summary>
    public const uint dwProgCloseDlgAtCompletion =         2;                        /*  Close Dialog at Completion of the Transfer        */
    public const uint dwProgFlagNoProgramStop =            4;                        /*  Do Not Stop Program with Inexistent File          */
    public const uint dwProgFlagNoTcpIp =                  8;                        /*  Do Not Reconnect TCP/IP while Transfer            */
    public const uint dwProgFlagIgnoreCtrlVersion =       256;                       /*  Ignore Controller Software Version                */
    public const uint dwProgFlagCopyRamFlash =            512;                       /*  Copy RAM <-> FLASH at Download or Upload          */
    public const uint dwProgFlagNoStartProgram =         1024;                       /*  Don't start the program after Download           */
    public const uint dwProgFlagNoCreateStartup =        2048;                       /*  Don't create a Startup-File after Download        */
    public const uint dwProgFlagNoVersionCheck =         4096;                       /*  Don't check Target-Software Version on Downloads  */
    /// <summary>
    /// Three constants share the value 8192: this one, dwCSFlagForceFTPTransfer and
    /// dwFileFlagForceFTPTransfer. Setting that bit therefore has a consistent meaning across the
    /// program, startup-file and file groups. For the other bits, each group defines its own
    /// meaning.
    /// </summary>
    public const uint dwProgFlagForceFTPTransfer =       8192;                       /*  Force downloads and uploads using the FTP file transfer capability
                                                           to find out if the connection has a high speed */
    public const uint dwProgFlagIncludeLibraries =      16384;                       /*  Include Libraries (in Projects) if this is not covered in Flags         */
    /// <summary>
    /// 32768 is the highest bit defined in the program group; ORing every program flag together
    /// gives 1 + 2 + 4 + 8 + 256 + 512 + 1024 + 2048 + 4096 + 8192 + 16384 + 32768 = 65295.
    /// </summary>
    public const uint dwProgFlagForceFilenameSel =      32768;                       /*  Lookup for source file (if not extistend)                     */
/*
 Define JET32 RAM-Flash control flags
*/
    public const int dwJet32ExchangeRamToFlash = 0;                                  /*  RAM to FLASH                                      */
    /// <summary>
    /// Unlike the uint flag groups, these two are signed ints with the consecutive values 0 and 1.
    /// They are alternatives rather than bits, so ORing them is meaningless. Their type matches the
    /// int nMode parameter of Jet32ExchangeRAMFlashEx2W.
    /// </summary>
    public const int dwJet32ExchangeFlashToRam = 1;                                  /*  FLASH to RAM                                      */
/*
 Define JET32 Create Startup file flags
*/
    public const uint dwCSFlagForceFTPTransfer =          8192;                       /*  Force the FTP transfer capability for large copy actions */
/*
 Define JET32 OS-update dialog flags
*/
    public const uint dwOSCloseDlgAtCompletion =           2;                        /*  Close Dialog at Completion of the Transfer        */
    /// <summary>
    /// The OS-update group reuses bits 2, 4 and 8 with the same meanings the program group gives
    /// them, but defines nothing for bit 1.
    /// </summary>
    public const uint dwOSFlagNoProgramStop =              4;                        /*  Do Not Stop Program with Inexistent File          */
    public const uint dwOSFlagNoTcpIP =                    8;                        /*  Don't Reconnect TCP/IP while Transfer             */
/*
 Define JET32 SRAM flags
*/
    public const uint dwSRAMFlagIgnoreController =         1;                        /*  Ignore Controller Hardware                        */
    /// <summary>
    /// The SRAM group defines bits 1, 2 and 16384. The value 16384 is the same number as
    /// dwProgFlagIncludeLibraries and carries an unrelated meaning, which is another reason to keep
    /// groups apart when building dwFlags.
    /// </summary>
    public const uint dwSRAMFlagCloseDlgAtCompletion =     2;                        /*  Close Dialog at Completion of the Transfer        */
    public const uint dwSRAMFlagIgnoreStartAddress =   16384;                        /*  Ignore the start address at download file.        */
/*
 Define JET32 File flags
*/
    public const uint dwFileFlagCloseDlgAtCompletion =     2;                        /*  Close Dialog at Completion of the Transfer        */
    /// <summary>
    /// In this group bit 4 controls lowercase conversion of FTP names and bit 8 tolerates a missing
    /// source directory. In the program and OS groups the same two bits mean no program stop and no
    /// TCP/IP reconnect.
    /// </summary>
    public const uint dwFileFlagNoLowercase =              4;                        /*  Don't convert file names in the FTP-Server to lowercase */
    public const uint dwFileFlagIgnoreInexistentDir =      8;                        /*  Ignore it if source directory does not exists     */
    public const uint dwFileFlagAllowAllFNames =         256;                        /*  Allow all file names on the Jet-Targets           */
    /// <summary>
    /// A recursive file action that tolerates absent sources would combine dwFileFlagRecursive |
    /// dwFileFlagIgnoreInexistentDir | dwFileFlagSkipNonExistentFile = 512 | 8 | 1024 = 1544.
    /// </summary>
    public const uint dwFileFlagRecursive =              512;                        /*  Allow recursive actions                           */
    public const uint dwFileFlagSkipNonExistentFile =   1024;                        /*  Skip Actions on non existent files                */
    public const uint dwFileFlagNoDefaultExtension =    2048;                        /*  don't use default extensions for file operations  */
    public const uint dwFileFlagForceFTPTransfer =      8192;                        /*  Force downloads and uploads using the FTP file transfer capability */
/*
 Define JET32 File Open flags
*/
    public const uint dwFileOpenFlagRead =                 0;                        /*  Open a file for read, file must exist             */
    /// <summary>
    /// Read mode is the absence of bit 1 rather than a bit of its own. Jet32OpenFile takes its
    /// flags as a Byte, so either constant needs an explicit cast from uint when it is passed
    /// there.
    /// </summary>
    public const uint dwFileOpenFlagWrite =                1;                        /*  Open a file for read/write, file is reated if necessary  */
/*
 Define enum JET32INTERFACE_TYPE
*/
    public enum JET32INTERFACEDotNet {
        /// <summary>
        /// The enum's underlying type is int, so its members marshal as 32-bit ints wherever they
        /// appear: in INTERFACEPARAMWDotNet.jet32Interface and as the return of
        /// Jet32GetInterfaceTypeW. No member has a value from 9 to 15.
        /// </summary>
        eJet32Serial                                =  0,
        eJet32JetWay                                =  1,
        eJet32PCPPLC                                =  2,
        eJet32JetIP                                 =  3,
        eJet32JetSTX                                =  4,
        eJet32JetIPSOAP                             =  5,
        eJet32JetSTXSOAP                            =  6,
        eJet32JetCAN                                =  7,
        eJet32JetCANSTX                             =  8,
        /// <summary>
        /// 255 stands apart from the consecutive values 0 to 8 and is the highest value in the
        /// enum.
        /// </summary>
        eJet32Unknown                               =255,
        // Names the Hardware Manager (019) uses
        SERIAL = eJet32Serial,
        /// <summary>
        /// Each alias from here down to CAN_PCOM equals an earlier member. Enum.ToString on such a
        /// value may return either name, and a C# switch cannot list both labels because they are
        /// the same constant. eJet32JetIPSOAP and eJet32JetSTXSOAP have no alias.
        /// </summary>
        JETWAY = eJet32JetWay,
        PCPPLC = eJet32PCPPLC,
        ETHERNET = eJet32JetIP,
        ETHERNET_PCOM = eJet32JetSTX,
        CAN = eJet32JetCAN,
        CAN_PCOM = eJet32JetCANSTX,
        /// <summary>
        /// The members from UDP to JET32_INT_RETRY_BROADCAST_ACTIVE take the values 16 to 26, which
        /// exist only under these names. Code that checks for the first block of values, 0 to 8,
        /// does not see them.
        /// </summary>
        UDP = 16,
        TCP_UDP = 17,
        J32_INTERFACE_UDP_BROADCAST = 18,
        Jet32_TCP = 19,
        Jet32_ETH_TCP = 20,
        Jet32_PPP = 21,
        Jet32_PPP_TCP = 22,
        JET32_INT_RETRY = 23,
        JET32_INT_RETRY_ACTIVE = 24,
        JET32_INT_RETRY_BROADCAST = 25,
        JET32_INT_RETRY_BROADCAST_ACTIVE = 26
    };
/*
 Define enum JET32_CONTROLLER_TYPE
*/
    public enum JET32CONTROLLERTYPEDotNet {
        /// <summary>
        /// Controller types are int-valued, but the imports take them as plain int arguments such
        /// as nControllerType or idController, so callers cast the enum explicitly. The numbering
        /// has gaps: there are no members for 15 to 17, 30, 31, 42, 43, 46, 47, 50 or 51.
        /// </summary>
        eJet32PaseE                                 =   0,
        eJet32Mikro                                 =   1,
        eJet32Delta                                 =   2,
        eJet32NanoA                                 =   3,
        eJet32NanoB                                 =   4,
        eJet32NanoC                                 =   5,
        eJet32PcPplcCtrl                            =   6,
        eJet32NanoD                                 =   7,
        eJet32DeltaCPU2                             =   8,
        eJet32JetControl24x                         =   9,
        eJet32JetControl64x                         =  10,
        eJet32JetMoveOem                            =  11,
        eJet32JetControl800                         =  12,
        eJet32JetControl64xSTX                      =  13,
        eJet32JMD203JC24x                           =  14,
        eJet32JetControlSoftSTX                     =  18,
        eJet32JetControlSoftSTXCE                   =  19,
        eJet32JetControl24xSTX                      =  20,
        eJet32JMD203JC24xSTX                        =  21,
        eJet32JVM407                                =  22,
        eJet32JX3BNETH                              =  23,
        eJet32JetControl340                         =  24,
        eJet32JetControl350                         =  25,
        eJet32JetControl360                         =  26,
        eJet32JetControl940MC                       =  27,
        eJet32JetControl360MC                       =  28,
        eJet32JCM350                                =  29,
        eJet32JX3ComEIPA                            =  32,
        eJet32JV300JVER                             =  33,
        eJet32JCM620JVER                            =  34,
        eJet32JetControl970MC                       =  35,
        eJet32JetViewerSTXPC                        =  36,
        eJet32JetViewerSTXCE                        =  37,
        eJet32JetSTX_VM                             =  38,
        eJet32JCMC02                                =  39,
        eJet32JV1000JVER                            =  40,
        eJet32JVMC02                                =  41,
        eJet32JM_200_ETH                            =  44,
        eJet32JX3ComPND                             =  45,
        eJet32JetControl440                         =  48,
        eJet32JetControl440MC                       =  49,
        eJet32JetControl945MC                       =  52,
        eJet32JetControl365                         =  53,
        eJet32JetControl365MC                       =  54,
        eJet32JetControl120                         =  55,
        eJet32JCMC03                                =  56,
        eJet32JetControl975MC                       =  57,
        eJet32JetControl440EXT                      =  58,
        /// <summary>
        /// The three values 253, 254 and 255 sit far above the highest model number, 58. Range
        /// checks or loops over Enum.GetValues should treat them separately from the other members.
        /// </summary>
        eJet32JetAnySTX                             = 253,
        eJet32JetAny                                = 254,
        eJet32JetUnknown                            = 255
    };

/// <summary>
/// The native side calls this delegate through a stdcall function pointer. It passes a port, a uint
/// IP address, an int command and two raw pointers, and uses the int the delegate returns. The
/// marshaller creates a native thunk for the delegate instance. That instance must stay referenced
/// from managed code for as long as the native side holds the pointer, because the thunk stops
/// working once the garbage collector reclaims the delegate.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.StdCall)]
public delegate int Jet32CallbackProc(
    ushort                                   wPortAddress,
    uint                                     ulIPAddress,
    int                                      cCommand,
    IntPtr                                   lpData,
    IntPtr                                   lpParam);

//
// this function is used to send the parent window handle to the JET64
// in order to force messages to be executed within one thread
// call with parentWindowHandle = 0 if this is not needed
//
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetParentWindow") ]
    public static extern int Jet32SetParentWindow(
        System.IntPtr                            hWndParent);

//
// this function checks from within DotNet if the controller type is a PpC type or not
//
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32IsBigEndian") ]
    public static extern int Jet32IsBigEndian(
        int                                      nControllerType);

/*
 Define data structures
*/
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct CONNECTPARAMDotNet {
        /// <summary>
        /// Four 4-byte fields in sequence give Marshal.SizeOf a value of 16, which is the figure to
        /// place in dwSize in the same way the helpers below fill size fields. The struct travels
        /// by ref to Jet32ConnectW and is also embedded inline, not by pointer, inside
        /// INTERFACEPARAMWDotNet.
        /// </summary>
        public uint                              dwSize;                             /*  Size of this structure                              */
        public uint                              dwBaudrate;                         /*  Baud rate to use for serial communication           */
        public uint                              dwTimeout;                          /*  Timeout setting for com                             */
        /// <summary>
        /// Native BOOL values are 32-bit ints in these bindings: zero is false and any other value
        /// is true. Convert.ToInt32(bool) yields exactly 0 or 1, and that is how the helpers below
        /// produce such arguments.
        /// </summary>
        public int                               bForceOldProtocol;                  /*  Flag indicating not to use the JBUS protocol at all */
    } ;

    /// <summary>
    /// Passing by ref makes each argument both in and out. The marshaller builds native copies,
    /// makes the call, then copies the native contents back, which is how the handle reaches
    /// lphInterface and the connection details reach lpResult. INTERFACEPARAMWDotNet holds strings,
    /// so its string fields are allocated as temporary native copies for the call only.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ConnectExW") ]
    public static extern int Jet32ConnectExW(
        ref Jet32.INTERFACEPARAMWDotNet          lpInterfaceParam,
        ref int                                  lphInterface,
        ref Jet32.CONNECTINFODotNet              lpResult);

    /// <summary>
    /// Here the interface is named by a string rather than described by INTERFACEPARAMWDotNet. The
    /// string crosses as a null-terminated UTF-16 pointer valid only during the call; a null string
    /// arrives as a null pointer. lpParams and lpResult are exchanged by ref as in Jet32ConnectExW.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ConnectW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32ConnectW(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszInterface,
        int                                      idController,
        ref Jet32.CONNECTPARAMDotNet             lpParams,
        ref int                                  lphInterface,
        ref Jet32.CONNECTINFODotNet              lpResult);

    /// <summary>
    /// The handle is passed by value. Nothing in these managed bindings records which handles are
    /// open, so the calling code has to track when a handle has been released and stop passing it
    /// afterwards.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32Disconnect") ]
    public static extern int Jet32Disconnect(
        int                                      hInterface);

    /// <summary>
    /// The online state is written as a 32-bit BOOL through lpbIsOnline. It is a separate value
    /// from the int this import returns, so both need checking. dwTimeSinceLastRecv is forwarded
    /// unchanged.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32IsControllerStillOnline") ]
    public static extern int Jet32IsControllerStillOnline(
        int                                      hInterface,
        uint                                     dwTimeSinceLastRecv,
        ref int                                  lpbIsOnline);

    /// <summary>
    /// One call writes three separate ints, one through each ref parameter, for the module given in
    /// nModule. Passing local variables by ref is enough; the runtime pins them for the duration of
    /// the call.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetMemoryMapping") ]
    public static extern int Jet32GetMemoryMapping(
        int                                      hInterface,
        int                                      nModule,
        ref int                                  lplStaticMemory,
        ref int                                  lplGlobalMemory,
        ref int                                  lplConstantMemory);

/*
 Define enum STX command options and data types
*/
    public enum STXCMDOPTDotNet {
        /// <summary>
        /// Members reach the memory imports as stxDataType and marshal as 32-bit ints. Two numbers
        /// are shared: 32 names both eSTXtypWIDESTRING and eSTXoptPROGRAM, and 33 names both
        /// eSTXtypQWORD and eSTXprogID. A value received from native code therefore cannot be
        /// mapped back to a single name, and a switch may list only one label per number.
        /// </summary>
        eSTXoptNONE                                 =   0,
        /// <summary>
        /// The numbers form bands: the type values 17 to 33 follow the option 16, the values 33 and
        /// 34 follow 32, and 81 and 82 follow 80. Because of this banding, adding a member requires
        /// checking its neighbours to avoid further collisions.
        /// </summary>
        eSTXoptTYPE                                 =  16,
        eSTXtypANY                                  =  17,
        eSTXtypBIT                                  =  18,
        eSTXtypBOOL                                 =  19,
        eSTXtypBYTE                                 =  20,
        eSTXtypWORD                                 =  21,
        eSTXtypLONG                                 =  22,
        eSTXtypFLOAT                                =  23,
        eSTXtypDOUBLE                               =  24,
        eSTXtypSTRING                               =  25,
        eSTXtypTIMER                                =  26,
        eSTXtypDATETIME                             =  27,
        eSTXtypSTRUCTURE                            =  28,
        eSTXtypVARIANT                              =  29,
        eSTXtypVARARRAY                             =  30,
        eSTXtypREGSTRING                            =  31,
        eSTXtypWIDESTRING                           =  32,
        eSTXtypQWORD                                =  33,
        eSTXoptPROGRAM                              =  32,
        eSTXprogID                                  =  33,
        eSTXprogNAME                                =  34,
        eSTXoptPROFILE                              =  80,
        eSTXpopTASKS                                =  81,
        eSTXpopPROGRAM                              =  82,
        // Names the Hardware Manager (019) uses
        JC_STX_DATATYPE_BYTE = eSTXtypBYTE,
        /// <summary>
        /// These aliases repeat 20, 21 and 22 under other spellings, so code written with either
        /// set of names passes the same number to the native side.
        /// </summary>
        JC_STX_DATATYPE_WORD = eSTXtypWORD,
        JC_STX_DATATYPE_INT32 = eSTXtypLONG
    } ;

    /// <summary>
    /// lpData is a ref int, so the native side receives the address of a single int. Passing ref
    /// arr[0] of an int array pins the array and exposes all of its elements, the same technique
    /// the helper below uses with Jet32GetLocalIPAddresses. Nothing on the managed side compares
    /// nDataSize or nAnySize with the array length; both are forwarded unchanged.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReadMemory") ]
    public static extern int Jet32ReadMemory(
        int                                      hInterface,
        Jet32.STXCMDOPTDotNet                    stxDataType,
        uint                                     dwAddress,
        ref int                                  lpData,
        int                                      nDataSize,
        uint                                     dwFlags,
        int                                      nAnySize);

    /// <summary>
    /// Unlike Jet32ReadMemory there is no nDataSize argument; nAnySize is the only size-like value
    /// sent. The int behind lpData is read by the native side through its address, so a local or
    /// ref arr[0] both work.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32WriteMemory") ]
    public static extern int Jet32WriteMemory(
        int                                      hInterface,
        Jet32.STXCMDOPTDotNet                    stxDataType,
        uint                                     dwAddress,
        ref int                                  lpData,
        uint                                     dwFlags,
        int                                      nAnySize);

    /// <summary>
    /// This managed name binds to the same native entry point as Jet32ReadMemory; only the managed
    /// signature differs. An IntPtr lets the caller pass memory from Marshal.AllocHGlobal or a
    /// pinned buffer of any element type. That memory belongs to the caller, who sizes it before
    /// the call and frees it afterwards.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReadMemory") ]
    public static extern int Jet32ReadMemoryEx(
        int                                      hInterface,
        Jet32.STXCMDOPTDotNet                    stxDataType,
        uint                                     dwAddress,
        IntPtr                                   lpData,
        int                                      nDataSize,
        uint                                     dwFlags,
        int                                      nAnySize);

    /// <summary>
    /// The managed name ends in Ex2 but binds to the native entry named Jet32ReadMemoryEx, whose
    /// signature carries the extra int bConvertToAnsi. Managed and native names are shifted by one
    /// here, so editing an EntryPoint string changes which native function runs, not just a label.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReadMemoryEx") ]
    public static extern int Jet32ReadMemoryEx2(
        int                                      hInterface,
        Jet32.STXCMDOPTDotNet                    stxDataType,
        uint                                     dwAddress,
        IntPtr                                   lpData,
        int                                      nDataSize,
        uint                                     dwFlags,
        int                                      nAnySize,
        int                                      bConvertToAnsi);

    /// <summary>
    /// Binds to the native Jet32WriteMemory entry, like Jet32WriteMemory above, but takes the
    /// source data as an IntPtr. The caller must have copied the bytes into that memory, for
    /// example with Marshal.Copy, before the call.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32WriteMemory") ]
    public static extern int Jet32WriteMemoryEx(
        int                                      hInterface,
        Jet32.STXCMDOPTDotNet                    stxDataType,
        uint                                     dwAddress,
        IntPtr                                   lpData,
        uint                                     dwFlags,
        int                                      nAnySize);

    /// <summary>
    /// Binds to the native entry named Jet32WriteMemoryEx and adds the int bConvertToOem. As with
    /// the read pair, the managed Ex2 name corresponds to the native Ex name.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32WriteMemoryEx") ]
    public static extern int Jet32WriteMemoryEx2(
        int                                      hInterface,
        Jet32.STXCMDOPTDotNet                    stxDataType,
        uint                                     dwAddress,
        IntPtr                                   lpData,
        uint                                     dwFlags,
        int                                      nAnySize,
        int                                      bConvertToOem);

    /// <summary>
    /// Here dwAddress precedes stxDataType, the reverse of the order in Jet32ReadMemory. Because
    /// the two parameters have distinct types, most accidental swaps fail to compile. nBitNo
    /// selects the bit, and the state is written through lpbStatus as a 32-bit BOOL.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReadMemoryBit") ]
    public static extern int Jet32ReadMemoryBit(
        int                                      hInterface,
        uint                                     dwAddress,
        Jet32.STXCMDOPTDotNet                    stxDataType,
        int                                      nBitNo,
        ref int                                  lpbStatus);

    /// <summary>
    /// bStatus is sent by value as a 32-bit BOOL, so a managed bool needs Convert.ToInt32 first.
    /// Argument order matches Jet32ReadMemoryBit.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32WriteMemoryBit") ]
    public static extern int Jet32WriteMemoryBit(
        int                                      hInterface,
        uint                                     dwAddress,
        Jet32.STXCMDOPTDotNet                    stxDataType,
        int                                      nBitNo,
        int                                      bStatus);

    /// <summary>
    /// lMask is a signed int, so a mask that includes bit 31 must be written as a negative number
    /// or as unchecked((int)0x80000000). A plain hexadecimal literal above 0x7FFFFFFF does not
    /// convert to int implicitly.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReadMemoryBits") ]
    public static extern int Jet32ReadMemoryBits(
        int                                      hInterface,
        uint                                     dwAddress,
        Jet32.STXCMDOPTDotNet                    stxDataType,
        int                                      lMask,
        ref int                                  lplValue);

    /// <summary>
    /// Same address, type and mask order as Jet32ReadMemoryBits, with lValue sent by value. The
    /// same signed-int rule for bit 31 applies to both lMask and lValue.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32WriteMemoryBits") ]
    public static extern int Jet32WriteMemoryBits(
        int                                      hInterface,
        uint                                     dwAddress,
        Jet32.STXCMDOPTDotNet                    stxDataType,
        int                                      lMask,
        int                                      lValue);

    /// <summary>
    /// The register value is written during the call into the int behind lplRegisterValue. Check
    /// the int result before using that value, as the helpers do with Convert.ToBoolean.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetRegister") ]
    public static extern int Jet32GetRegister(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        ref int                                  lplRegisterValue);

    /// <summary>
    /// bIndirect and lOffset are the pair that the Ex imports add. bIndirect is a 32-bit BOOL and
    /// lOffset a signed int, so negative offsets can be expressed. The helpers below turn a managed
    /// bool into 0 or 1 with Convert.ToInt32.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetRegisterEx") ]
    public static extern int Jet32GetRegisterEx(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        int                                      bIndirect,
        int                                      lOffset,
        ref int                                  lplRegisterValue);

    /// <summary>
    /// To receive several values, pass ref arr[0] of an int array; the runtime pins the array for
    /// the call. Nothing on the managed side compares nNumber with the array length, so the array
    /// has to be large enough for everything the native side writes. idBlockMode is forwarded
    /// unchanged.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetRegisterBlock") ]
    public static extern int Jet32GetRegisterBlock(
        int                                      hInterface,
        int                                      nNumber,
        int                                      idBlockMode,
        uint                                     dwRegisterNumber,
        ref int                                  lplRegisterValues);

    /// <summary>
    /// Combines the block form with bIndirect and lOffset. The same array-length responsibility as
    /// in Jet32GetRegisterBlock rests with the caller.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetRegisterBlockEx") ]
    public static extern int Jet32GetRegisterBlockEx(
        int                                      hInterface,
        int                                      nNumber,
        int                                      idBlockMode,
        uint                                     dwRegisterNumber,
        int                                      bIndirect,
        int                                      lOffset,
        ref int                                  lplRegisterValues);

    /// <summary>
    /// A C# float is a 32-bit IEEE value, so ref float passes the address of four bytes that the
    /// native side fills.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetFloatRegister") ]
    public static extern int Jet32GetFloatRegister(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        ref float                                lpflRegisterValue);

    /// <summary>
    /// Same as Jet32GetFloatRegister plus the bIndirect and lOffset pair.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetFloatRegisterEx") ]
    public static extern int Jet32GetFloatRegisterEx(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        int                                      bIndirect,
        int                                      lOffset,
        ref float                                lpflRegisterValue);

    /// <summary>
    /// Pass ref arr[0] of a float array for multiple values. Each element occupies four bytes, so a
    /// block of 10 registers needs a 10-element array, 40 bytes of pinned memory.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetFloatRegisterBlock") ]
    public static extern int Jet32GetFloatRegisterBlock(
        int                                      hInterface,
        int                                      nNumber,
        int                                      idBlockMode,
        uint                                     dwRegisterNumber,
        ref float                                lpflRegisterValues);

    /// <summary>
    /// Float block reader with the bIndirect and lOffset pair; argument order matches
    /// Jet32GetRegisterBlockEx.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetFloatRegisterBlockEx") ]
    public static extern int Jet32GetFloatRegisterBlockEx(
        int                                      hInterface,
        int                                      nNumber,
        int                                      idBlockMode,
        uint                                     dwRegisterNumber,
        int                                      bIndirect,
        int                                      lOffset,
        ref float                                lpflRegisterValues);

    /// <summary>
    /// Unlike the int and float readers, the double reader exists only with bIndirect and lOffset;
    /// there is no plain form in this class. A double is 8 bytes, so ref double passes the address
    /// of a 64-bit value.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetDoubleRegister") ]
    public static extern int Jet32GetDoubleRegister(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        int                                      bIndirect,
        int                                      lOffset,
        ref double                               lpdblRegisterValue);

    /// <summary>
    /// Doubles take 8 bytes each, so a 5-element array passed as ref arr[0] exposes 40 bytes to the
    /// native side. Here too, only the caller keeps nNumber and the array length consistent.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetDoubleRegisterBlock") ]
    public static extern int Jet32GetDoubleRegisterBlock(
        int                                      hInterface,
        int                                      nNumber,
        int                                      idBlockMode,
        uint                                     dwRegisterNumber,
        int                                      bIndirect,
        int                                      lOffset,
        ref double                               lpdblRegisterValues);

    /// <summary>
    /// The caller supplies and frees the memory behind lpData. The byte written to lpbyType tells
    /// how that memory is to be read. Both values come from the same call, so the type is known
    /// only after the call returns.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetVariable") ]
    public static extern int Jet32GetVariable(
        int                                      hInterface,
        uint                                     dwVariableNumber,
        int                                      bIndirect,
        int                                      lOffset,
        ref byte                                 lpbyType,
        IntPtr                                   lpData);

    /// <summary>
    /// lpbyTypes is a ref byte, so ref types[0] of a byte array exposes one type byte per element.
    /// lpData is caller-owned unmanaged memory, as in Jet32GetVariable.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetVariableBlock") ]
    public static extern int Jet32GetVariableBlock(
        int                                      hInterface,
        int                                      nNumber,
        int                                      idBlockMode,
        uint                                     dwVariableNumber,
        int                                      bIndirect,
        int                                      lOffset,
        ref byte                                 lpbyTypes,
        IntPtr                                   lpData);

    /// <summary>
    /// idBoolType selects the kind of boolean. nRegisterBit is unsigned here but signed in
    /// Jet32GetBoolEx, so a bit index above 32767 passed to the Ex form needs an unchecked cast and
    /// arrives as a negative short.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetBool") ]
    public static extern int Jet32GetBool(
        int                                      hInterface,
        int                                      idBoolType,
        uint                                     dwBoolNumber,
        ref int                                  lpbBoolValue,
        ushort                                   nRegisterBit);

    /// <summary>
    /// The value is written through lpbBoolValue as a 32-bit BOOL; test it against zero rather than
    /// against 1.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetBoolEx") ]
    public static extern int Jet32GetBoolEx(
        int                                      hInterface,
        int                                      idBoolType,
        uint                                     dwBoolNumber,
        int                                      bIndirect,
        int                                      lOffset,
        ref int                                  lpbBoolValue,
        short                                    nRegisterBit);

    /// <summary>
    /// The StringBuilder crosses as a writable UTF-16 buffer whose size is its Capacity. No length
    /// argument is passed, so the capacity must be set large enough before the call, for example
    /// new StringBuilder(256). On return the builder holds the characters up to the first null.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetStringW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32GetStringW(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        ushort                                   wFlags,
        StringBuilder                            lpszTextVar);

    /// <summary>
    /// Same buffer rule as Jet32GetStringW: no length is sent, so the StringBuilder capacity alone
    /// bounds the buffer. The bIndirect and lOffset pair comes before the buffer.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetStringExW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32GetStringExW(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        ushort                                   wFlags,
        int                                      bIndirect,
        int                                      lOffset,
        StringBuilder                            lpszTextVar);

    /// <summary>
    /// Adds lpnLen, an int passed by address alongside the buffer. Unlike the other two string
    /// readers, this gives the call an int that can carry a length in either direction.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetStringEx2W", CharSet=CharSet.Unicode) ]
    public static extern int Jet32GetStringEx2W(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        ushort                                   wFlags,
        int                                      bIndirect,
        int                                      lOffset,
        StringBuilder                            lpszTextVar,
        ref int                                  lpnLen);

/*
 Define overwritten functions "Jet32GetRegisters"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetRegisters") ]
    public static extern int Jet32GetRegisters(
        int                                      hInterface,
        int                                      nNoOfRegisters,
        ref uint                                 lpdwRegisterNumbers,
        ref int                                  lplValues);
    /// <summary>
    /// Every VBDotNet import in the class binds to the same entry point as its namesake without the
    /// suffix. This one passes the register numbers as an IntPtr instead of ref uint, so they must
    /// already be in unmanaged memory or a pinned array, while the values still come back through
    /// ref int. With the ref form, passing ref nums[0] and ref vals[0] exposes two pinned arrays.
    /// nNoOfRegisters is the only count sent, and nothing on the managed side compares it with
    /// either array length.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetRegisters") ]
    public static extern int Jet32GetRegistersVBDotNet(
        int                                      hInterface,
        int                                      nNoOfRegisters,
        IntPtr                                   lpdwRegisterNumbers,
        ref int                                  lplValues);
/*
 Define overwritten functions "Jet32GetRegistersEx"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetRegistersEx") ]
    public static extern int Jet32GetRegistersEx(
        int                                      hInterface,
        int                                      nNoOfRegisters,
        ref uint                                 lpdwRegisterNumbers,
        ref int                                  lpbIndirect,
        ref int                                  lplOffets,
        ref int                                  lplValues);
    /// <summary>
    /// Numbers, indirect flags and offsets all go in as raw pointers; only the result values come
    /// back through ref int. For n registers each input block holds n four-byte entries, so 8
    /// registers need three 32-byte blocks.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetRegistersEx") ]
    public static extern int Jet32GetRegistersExVBDotNet(
        int                                      hInterface,
        int                                      nNoOfRegisters,
        IntPtr                                   lpdwRegisterNumbers,
        IntPtr                                   lpbIndirect,
        IntPtr                                   lplOffets,
        ref int                                  lplValues);
/*
 Define overwritten functions "Jet32GetFloatRegisters"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetFloatRegisters") ]
    public static extern int Jet32GetFloatRegisters(
        int                                      hInterface,
        int                                      nNoOfRegisters,
        ref uint                                 lpdwRegisterNumbers,
        ref float                                lpfValues);
    /// <summary>
    /// Float variant: register numbers by pointer, values into the pinned float array behind the
    /// ref parameter.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetFloatRegisters") ]
    public static extern int Jet32GetFloatRegistersVBDotNet(
        int                                      hInterface,
        int                                      nNoOfRegisters,
        IntPtr                                   lpdwRegisterNumbers,
        ref float                                lpfValues);
/*
 Define overwritten functions "Jet32GetFloatRegistersEx"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetFloatRegistersEx") ]
    public static extern int Jet32GetFloatRegistersEx(
        int                                      hInterface,
        int                                      nNoOfRegisters,
        ref uint                                 lpdwRegisterNumbers,
        ref int                                  lpbIndirect,
        ref int                                  lplOffets,
        ref float                                lpfValues);
    /// <summary>
    /// Three input pointers as in Jet32GetRegistersExVBDotNet, with results written as 4-byte
    /// floats through the ref parameter.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetFloatRegistersEx") ]
    public static extern int Jet32GetFloatRegistersExVBDotNet(
        int                                      hInterface,
        int                                      nNoOfRegisters,
        IntPtr                                   lpdwRegisterNumbers,
        IntPtr                                   lpbIndirect,
        IntPtr                                   lplOffets,
        ref float                                lpfValues);
/*
 Define overwritten functions "Jet32GetDoubleRegisters"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetDoubleRegisters") ]
    public static extern int Jet32GetDoubleRegisters(
        int                                      hInterface,
        int                                      nNoOfValues,
        ref uint                                 lpdwRegisterNumbers,
        ref double                               lpdblValues);
    /// <summary>
    /// Register numbers are 4 bytes each, values 8 bytes each; with 4 registers the input block is
    /// 16 bytes and the result array 32 bytes.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetDoubleRegisters") ]
    public static extern int Jet32GetDoubleRegistersVBDotNet(
        int                                      hInterface,
        int                                      nNoOfValues,
        IntPtr                                   lpdwRegisterNumbers,
        ref double                               lpdblValues);
/*
 Define overwritten functions "Jet32GetDoubleRegistersEx"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetDoubleRegistersEx") ]
    public static extern int Jet32GetDoubleRegistersEx(
        int                                      hInterface,
        int                                      nNoOfValues,
        ref uint                                 lpdwRegisterNumbers,
        ref int                                  lpbIndirect,
        ref int                                  lplOffets,
        ref double                               lpdblValues);
    /// <summary>
    /// The count parameter is named nNoOfRegisters here and nNoOfValues in the ref form; both are
    /// the same int count of entries.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetDoubleRegistersEx") ]
    public static extern int Jet32GetDoubleRegistersExVBDotNet(
        int                                      hInterface,
        int                                      nNoOfRegisters,
        IntPtr                                   lpdwRegisterNumbers,
        IntPtr                                   lpbIndirect,
        IntPtr                                   lplOffets,
        ref double                               lpdblValues);
/*
 Define overwritten functions "Jet32GetBooleans"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetBooleans") ]
    public static extern int Jet32GetBooleans(
        int                                      hInterface,
        int                                      nNoOfBooleans,
        ref int                                  lpnBoolTypes,
        ref uint                                 lpdwBoolNumbers,
        ref int                                  lpbValues);
    /// <summary>
    /// lpnBoolTypes and lpdwBoolNumbers form two parallel 4-byte-per-entry input blocks; results
    /// come back as 32-bit BOOLs in the ref int array.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetBooleans") ]
    public static extern int Jet32GetBooleansVBDotNet(
        int                                      hInterface,
        int                                      nNoOfBooleans,
        IntPtr                                   lpnBoolTypes,
        IntPtr                                   lpdwBoolNumbers,
        ref int                                  lpbValues);
/*
 Define overwritten functions "Jet32GetBooleansEx"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetBooleansEx") ]
    public static extern int Jet32GetBooleansEx(
        int                                      hInterface,
        int                                      nNoOfBooleans,
        ref int                                  lpnBoolTypes,
        ref uint                                 lpdwBoolNumbers,
        ref int                                  lpbIndirect,
        ref int                                  lplOffets,
        ref int                                  lpbValues);
    /// <summary>
    /// Four input pointers, covering types, numbers, indirect flags and offsets, each holding one
    /// 4-byte entry per boolean. The BOOL results are written through ref int.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetBooleansEx") ]
    public static extern int Jet32GetBooleansExVBDotNet(
        int                                      hInterface,
        int                                      nNoOfBooleans,
        IntPtr                                   lpnBoolTypes,
        IntPtr                                   lpdwBoolNumbers,
        IntPtr                                   lpbIndirect,
        IntPtr                                   lplOffets,
        ref int                                  lpbValues);
/*
 Define overwritten functions "Jet32SetRegister"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetRegister") ]
    public static extern int Jet32SetRegister(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        int                                      lRegisterValue);

    /// <summary>
    /// All arguments go by value, so unlike the getters nothing is written back into managed
    /// memory; only the int result reports the outcome.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetRegisterEx") ]
    public static extern int Jet32SetRegisterEx(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        int                                      bIndirect,
        int                                      lOffset,
        int                                      lRegisterValue);
/*
 Define overwritten functions "Jet32SetRegisterBlock"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetRegisterBlock") ]
    public static extern int Jet32SetRegisterBlock(
        int                                      hInterface,
        int                                      nNumber,
        int                                      idBlockMode,
        uint                                     dwRegisterNumber,
        ref int                                  lplRegisterValues);
    /// <summary>
    /// Only the values pointer changes to IntPtr here. The values must already sit in native layout
    /// at that address: for example Marshal.AllocHGlobal(n * 4), then Marshal.Copy(int[], 0, ptr,
    /// n), the call, and Marshal.FreeHGlobal(ptr) afterwards. For 10 registers that is 40 bytes.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetRegisterBlock") ]
    public static extern int Jet32SetRegisterBlockVBDotNet(
        int                                      hInterface,
        int                                      nNumber,
        int                                      idBlockMode,
        uint                                     dwRegisterNumber,
        IntPtr                                   lplRegisterValues);
/*
 Define overwritten functions "Jet32SetRegisterBlockEx"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetRegisterBlockEx") ]
    public static extern int Jet32SetRegisterBlockEx(
        int                                      hInterface,
        int                                      nNumber,
        int                                      idBlockMode,
        uint                                     dwRegisterNumber,
        int                                      bIndirect,
        int                                      lOffset,
        ref int                                  lplRegisterValues);
    /// <summary>
    /// Pointer form of Jet32SetRegisterBlockEx. The same caller-managed buffer of 4-byte ints
    /// applies, placed after the bIndirect and lOffset pair.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetRegisterBlockEx") ]
    public static extern int Jet32SetRegisterBlockExVBDotNet(
        int                                      hInterface,
        int                                      nNumber,
        int                                      idBlockMode,
        uint                                     dwRegisterNumber,
        int                                      bIndirect,
        int                                      lOffset,
        IntPtr                                   lplRegisterValues);
/*
 Define overwritten functions "Jet32SetFloatRegister"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetFloatRegister") ]
    public static extern int Jet32SetFloatRegister(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        float                                    flRegisterValue);

    /// <summary>
    /// The float crosses by value as 32 bits, so a double in the caller's code is narrowed to float
    /// at the call site and may lose precision.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetFloatRegisterEx") ]
    public static extern int Jet32SetFloatRegisterEx(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        int                                      bIndirect,
        int                                      lOffset,
        float                                    flRegisterValue);
/*
 Define overwritten functions "Jet32SetFloatRegisterBlock"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetFloatRegisterBlock") ]
    public static extern int Jet32SetFloatRegisterBlock(
        int                                      hInterface,
        int                                      nNumber,
        int                                      idBlockMode,
        uint                                     dwRegisterNumber,
        ref float                                lpflRegisterValues);
    /// <summary>
    /// Fill the buffer with Marshal.Copy(float[], 0, ptr, n) after allocating n * 4 bytes; 6 floats
    /// need 24 bytes.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetFloatRegisterBlock") ]
    public static extern int Jet32SetFloatRegisterBlockVBDotNet(
        int                                      hInterface,
        int                                      nNumber,
        int                                      idBlockMode,
        uint                                     dwRegisterNumber,
        IntPtr                                   lpflRegisterValues);
/*
 Define overwritten functions "Jet32SetFloatRegisterBlockEx"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetFloatRegisterBlockEx") ]
    public static extern int Jet32SetFloatRegisterBlockEx(
        int                                      hInterface,
        int                                      nNumber,
        int                                      idBlockMode,
        uint                                     dwRegisterNumber,
        int                                      bIndirect,
        int                                      lOffset,
        ref float                                lpflRegisterValues);
    /// <summary>
    /// Pointer form of Jet32SetFloatRegisterBlockEx; the caller allocates, fills and frees the
    /// 4-byte-per-value buffer.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetFloatRegisterBlockEx") ]
    public static extern int Jet32SetFloatRegisterBlockExVBDotNet(
        int                                      hInterface,
        int                                      nNumber,
        int                                      idBlockMode,
        uint                                     dwRegisterNumber,
        int                                      bIndirect,
        int                                      lOffset,
        IntPtr                                   lpflRegisterValues);
/*
 Define overwritten functions "Jet32SetDoubleRegister"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetDoubleRegister") ]
    public static extern int Jet32SetDoubleRegister(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        int                                      bIndirect,
        int                                      lOffset,
        double                                   dblRegisterValue);
/*
 Define overwritten functions "Jet32SetDoubleRegisterBlock"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetDoubleRegisterBlock") ]
    public static extern int Jet32SetDoubleRegisterBlock(
        int                                      hInterface,
        int                                      nNumber,
        int                                      idBlockMode,
        uint                                     dwRegisterNumber,
        int                                      bIndirect,
        int                                      lOffset,
        ref double                               lpdblRegisterValues);
    /// <summary>
    /// Doubles need 8 bytes each in the unmanaged block: 5 values take Marshal.AllocHGlobal(40)
    /// followed by Marshal.Copy(double[], 0, ptr, 5).
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetDoubleRegisterBlock") ]
    public static extern int Jet32SetDoubleRegisterBlockVBDotNet(
        int                                      hInterface,
        int                                      nNumber,
        int                                      idBlockMode,
        uint                                     dwRegisterNumber,
        int                                      bIndirect,
        int                                      lOffset,
        IntPtr                                   lpdblRegisterValues);
/*
 Define overwritten functions "Jet32SetVariable"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetVariable") ]
    public static extern int Jet32SetVariable(
        int                                      hInterface,
        uint                                     dwVariableNumber,
        int                                      bIndirect,
        int                                      lOffset,
        Byte                                     byType,
        IntPtr                                   lpData);
/*
 Define overwritten functions "Jet32SetVariableBlock"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetVariableBlock") ]
    public static extern int Jet32SetVariableBlock(
        int                                      hInterface,
        int                                      nNumber,
        int                                      idBlockMode,
        uint                                     dwVariableNumber,
        int                                      bIndirect,
        int                                      lOffset,
        ref byte                                 lpbyTypes,
        IntPtr                                   lpData);
    /// <summary>
    /// Both the type bytes and the data go in as raw pointers. The caller lays out the type block
    /// as one byte per variable and the data block in whatever form the native side reads for those
    /// types.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetVariableBlock") ]
    public static extern int Jet32SetVariableBlockVBDotNet(
        int                                      hInterface,
        int                                      nNumber,
        int                                      idBlockMode,
        uint                                     dwVariableNumber,
        int                                      bIndirect,
        int                                      lOffset,
        IntPtr                                   lpbyTypes,
        IntPtr                                   lpData);

/// <summary>
/// bBoolValue is sent by value as a 32-bit BOOL; Convert.ToInt32(true) gives 1 and false gives 0.
/// </summary>
[ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetBool") ]
public static extern int Jet32SetBool(
    int                                      hInterface,
    int                                      idBoolType,
    uint                                     dwBoolNumber,
    int                                      bBoolValue);

    /// <summary>
    /// Adds the bIndirect and lOffset pair between the number and the value.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetBoolEx") ]
    public static extern int Jet32SetBoolEx(
        int                                      hInterface,
        int                                      idBoolType,
        uint                                     dwBoolNumber,
        int                                      bIndirect,
        int                                      lOffset,
        int                                      bBoolValue);

    /// <summary>
    /// Extends Jet32SetBoolEx with an unsigned nRegisterBit, the same type Jet32GetBool uses for
    /// that argument.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetBoolEx2") ]
    public static extern int Jet32SetBoolEx2(
        int                                      hInterface,
        int                                      idBoolType,
        uint                                     dwBoolNumber,
        int                                      bIndirect,
        int                                      lOffset,
        int                                      bBoolValue,
        ushort                                   nRegisterBit);

//
// SetStringW
//
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetStringW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32SetStringW(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        ushort                                   wFlags,
        [MarshalAs(UnmanagedType.LPWStr)] String lpszTextVar);

    /// <summary>
    /// The string crosses as a temporary null-terminated UTF-16 copy that exists only during the
    /// call; a null string arrives as a null pointer. wFlags is a 16-bit value placed before the
    /// bIndirect and lOffset pair.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetStringExW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32SetStringExW(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        ushort                                   wFlags,
        int                                      bIndirect,
        int                                      lOffset,
        [MarshalAs(UnmanagedType.LPWStr)] String lpszTextVar);

/*
 Define overwritten functions "Jet32SetRegisters"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetRegisters") ]
    public static extern int Jet32SetRegisters(
        int                                      hInterface,
        int                                      nNoOfRegisters,
        ref uint                                 lpdwRegisterNumbers,
        ref int                                  lplValues);
    /// <summary>
    /// Unlike Jet32GetRegistersVBDotNet, the values also go in as a pointer, since nothing needs to
    /// come back. Both blocks hold nNoOfRegisters four-byte entries.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetRegisters") ]
    public static extern int Jet32SetRegistersVBDotNet(
        int                                      hInterface,
        int                                      nNoOfRegisters,
        IntPtr                                   lpdwRegisterNumbers,
        IntPtr                                   lplValues);
/*
 Define overwritten functions "Jet32SetRegistersEx"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetRegistersEx") ]
    public static extern int Jet32SetRegistersEx(
        int                                      hInterface,
        int                                      nNoOfRegisters,
        ref uint                                 lpdwRegisterNumbers,
        ref int                                  lpbIndirect,
        ref int                                  lplOffets,
        ref int                                  lplValues);
    /// <summary>
    /// Four parallel 4-byte-per-entry blocks, one each for numbers, indirect flags, offsets and
    /// values, all caller-allocated and freed after the call.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetRegistersEx") ]
    public static extern int Jet32SetRegistersExVBDotNet(
        int                                      hInterface,
        int                                      nNoOfRegisters,
        IntPtr                                   lpdwRegisterNumbers,
        IntPtr                                   lpbIndirect,
        IntPtr                                   lplOffets,
        IntPtr                                   lplValues);
/*
 Define overwritten functions "Jet32SetFloatRegisters"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetFloatRegisters") ]
    public static extern int Jet32SetFloatRegisters(
        int                                      hInterface,
        int                                      nNoOfRegisters,
        ref uint                                 lpdwRegisterNumbers,
        ref float                                lpfValues);
    /// <summary>
    /// Numbers and float values each take 4 bytes per entry, so both blocks have the same size for
    /// a given count.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetFloatRegisters") ]
    public static extern int Jet32SetFloatRegistersVBDotNet(
        int                                      hInterface,
        int                                      nNoOfRegisters,
        IntPtr                                   lpdwRegisterNumbers,
        IntPtr                                   lpfValues);
/*
 Define overwritten functions "Jet32SetFloatRegistersEx"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetFloatRegistersEx") ]
    public static extern int Jet32SetFloatRegistersEx(
        int                                      hInterface,
        int                                      nNoOfRegisters,
        ref uint                                 lpdwRegisterNumbers,
        ref int                                  lpbIndirect,
        ref int                                  lplOffets,
        ref float                                lpfValues);
    /// <summary>
    /// Pointer form with all four inputs as raw blocks; offsets and indirect flags are ints, values
    /// are floats.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetFloatRegistersEx") ]
    public static extern int Jet32SetFloatRegistersExVBDotNet(
        int                                      hInterface,
        int                                      nNoOfRegisters,
        IntPtr                                   lpdwRegisterNumbers,
        IntPtr                                   lpbIndirect,
        IntPtr                                   lplOffets,
        IntPtr                                   lpfValues);
/*
 Define overwritten functions "Jet32SetDoubleRegisters"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetDoubleRegisters") ]
    public static extern int Jet32SetDoubleRegisters(
        int                                      hInterface,
        int                                      nNoOfValues,
        ref uint                                 lpdwRegisterNumbers,
        ref double                               lpdblValues);
    /// <summary>
    /// lpdblValues needs 8 bytes per value while lpdwRegisterNumbers needs 4, so for 3 registers
    /// the two blocks are 12 and 24 bytes.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetDoubleRegisters") ]
    public static extern int Jet32SetDoubleRegistersVBDotNet(
        int                                      hInterface,
        int                                      nNoOfValues,
        IntPtr                                   lpdwRegisterNumbers,
        IntPtr                                   lpdblValues);
/*
 Define overwritten functions "Jet32SetDoubleRegistersEx"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetDoubleRegistersEx") ]
    public static extern int Jet32SetDoubleRegistersEx(
        int                                      hInterface,
        int                                      nNoOfValues,
        ref uint                                 lpdwRegisterNumbers,
        ref int                                  lpbIndirect,
        ref int                                  lplOffets,
        ref double                               lpdblValues);
    /// <summary>
    /// Number, indirect and offset blocks use 4 bytes per entry, the value block 8 bytes per entry.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetDoubleRegistersEx") ]
    public static extern int Jet32SetDoubleRegistersExVBDotNet(
        int                                      hInterface,
        int                                      nNoOfRegisters,
        IntPtr                                   lpdwRegisterNumbers,
        IntPtr                                   lpbIndirect,
        IntPtr                                   lplOffets,
        IntPtr                                   lpdblValues);
/*
 Define overwritten functions "Jet32SetBooleans"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetBooleans") ]
    public static extern int Jet32SetBooleans(
        int                                      hInterface,
        int                                      nNoOfBooleans,
        ref int                                  lpnBoolTypes,
        ref uint                                 lpdwBoolNumbers,
        ref int                                  lpbValues);
    /// <summary>
    /// Types, numbers and BOOL values all use 4 bytes per entry in their unmanaged blocks.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetBooleans") ]
    public static extern int Jet32SetBooleansVBDotNet(
        int                                      hInterface,
        int                                      nNoOfBooleans,
        IntPtr                                   lpnBoolTypes,
        IntPtr                                   lpdwBoolNumbers,
        IntPtr                                   lpbValues);
/*
 Define overwritten functions "Jet32SetBooleansEx"
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetBooleansEx") ]
    public static extern int Jet32SetBooleansEx(
        int                                      hInterface,
        int                                      nNoOfBooleans,
        ref int                                  lpnBoolTypes,
        ref uint                                 lpdwBoolNumbers,
        ref int                                  lpbIndirect,
        ref int                                  lplOffets,
        ref int                                  lpbValues);
    /// <summary>
    /// Five parallel 4-byte-per-entry blocks; with 2 booleans that is five 8-byte allocations to
    /// make before the call and free after it.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetBooleansEx") ]
    public static extern int Jet32SetBooleansExVBDotNet(
        int                                      hInterface,
        int                                      nNoOfBooleans,
        IntPtr                                   lpnBoolTypes,
        IntPtr                                   lpdwBoolNumbers,
        IntPtr                                   lpbIndirect,
        IntPtr                                   lplOffets,
        IntPtr                                   lpbValues);
/*
 Specialized Jet32SetRegisterBits function
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetRegisterBits") ]
    public static extern int Jet32SetRegisterBits(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        int                                      bIndirect,
        int                                      lOffset,
        int                                      lSetMask,
        int                                      bSetMaskIndirect,
        int                                      lClearMask,
        int                                      bClearMaskIndirect,
        IntPtr                                   lpbyType,
        IntPtr                                   lpNewValue);

/*
 Misc Interface functions
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ConnectStatus") ]
    public static extern int Jet32ConnectStatus(
        int                                      hInterface);

    /// <summary>
    /// Takes a uint error code of the same type Jet32GetLastError returns, and no handle, so it can
    /// be consulted after any failed call.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReconnectionNecessary") ]
    public static extern int Jet32ReconnectionNecessary(
        uint                                     dwErrorCode);

/*
 Define sturcture JET32_STX_TASK_STATE
*/
    public struct STXTASKSTATEDotNet {
        /// <summary>
        /// No StructLayout attribute is given; C# structs default to sequential layout, so the six
        /// 4-byte fields marshal in declaration order as 24 bytes. That size is what Marshal.SizeOf
        /// returns for dwStructSize.
        /// </summary>
        public uint                              dwStructSize;
        public int                               nModule;
        public int                               nBlock;
        public int                               nAddress;
        public int                               nFramePointer;
        public int                               nThisPointer;
    } ;

/*
 Define functions Jet32TaskStatus
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32TaskStatus") ]
    public static extern int Jet32TaskStatus(
        int                                      hInterface,
        int                                      nTask,
        ref ushort                               lpwFlags,
        ref ushort                               lpwState,
        ref STXTASKSTATEDotNet                   lpStxTaskState);

    /// <summary>
    /// nMaxStates is a byte, so it ranges from 0 to 255. The struct is blittable, so passing ref
    /// arr[0] of an STXTASKSTATEDotNet array exposes the whole pinned array. lpnNoOfStates is a
    /// byte written back through its address.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32TaskCallstack") ]
    public static extern int Jet32TaskCallstack(
        int                                      hInterface,
        int                                      nTask,
        byte                                     nMaxStates,
        ref byte                                 lpnNoOfStates,
        ref STXTASKSTATEDotNet                   lpStxTaskState);

    /// <summary>
    /// Returns the library's own error code as a uint. None of the imports here set SetLastError,
    /// so Marshal.GetLastWin32Error does not carry these codes. Jet32GetLocalIPAddressesDotNet
    /// below reads it directly after a failed call.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetLastError") ]
    public static extern uint Jet32GetLastError();

    /// <summary>
    /// Takes no arguments and returns the version as a plain int.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetDllVersion") ]
    public static extern int Jet32GetDllVersion();

    /// <summary>
    /// Has no length argument, so the StringBuilder's capacity must already cover the longest
    /// description; Jet32GetErrorDescriptionEx passes nMaxLen explicitly.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetErrorDescriptionW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32GetErrorDescriptionW(
        uint                                     dwErrorCode,
        StringBuilder                            lpszBuffer);
    /// <summary>
    /// The managed name drops the W suffix but binds to the native entry with it. nMaxLen should
    /// match the StringBuilder's Capacity so that the length the native side is told agrees with
    /// the buffer actually marshalled.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetErrorDescriptionExW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32GetErrorDescriptionEx(
        uint                                     dwErrorCode,
        StringBuilder                            lpszBuffer,
        int                                      nMaxLen,
        uint                                     dwFlags);

    /// <summary>
    /// Takes a controller type number and a register number, with no handle, so it can be called
    /// before any connection exists.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32IsFloatRegister") ]
    public static extern int Jet32IsFloatRegister(
        int                                      idController,
        uint                                     dwRegisterNumber);

    /// <summary>
    /// Baud rate, timeout index and flags are all uint values sent by value for an open handle.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ChangeSerialBaudrate") ]
    public static extern int Jet32ChangeSerialBaudrate(
        int                                      hInterface,
        uint                                     dwBaudrate,
        uint                                     dwTimeoutIndex,
        uint                                     dwFlags);

    /// <summary>
    /// No CharSet is set on this import, so the default Ansi applies and the managed char idCommand
    /// is marshalled as a single 8-bit character in the current ANSI code page.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32Command") ]
    public static extern int Jet32Command(
        int                                      hInterface,
        char                                     idCommand);

    /// <summary>
    /// Same one-byte ANSI char marshalling as Jet32Command, plus an int task number.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32CommandEx") ]
    public static extern int Jet32CommandEx(
        int                                      hInterface,
        char                                     idCommand,
        int                                      nTaskNumber);

    /// <summary>
    /// The interface name goes in as UTF-16 and the version comes back as a 16-bit unsigned value
    /// through its address.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetBoardVersionW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32GetBoardVersionW(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszInterface,
        ref ushort lpwVersion);

    /// <summary>
    /// Takes a controller type number rather than a handle. bUseDisplayName is a 32-bit BOOL, and
    /// no length is passed, so the StringBuilder capacity must be set beforehand.
    /// Jet32GetControllerNameExW further down has the same managed shape but names the entry with
    /// the W suffix.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetControllerNameEx", CharSet=CharSet.Unicode) ]
    public static extern int Jet32GetControllerNameEx(
        int                                      nControllerType,
        StringBuilder                            lpszControllerName,
        int                                      bUseDisplayName);

/*
 Define sturcture JET32_STX_MEMORY_SIZE_USED
*/
    public struct STXMEMSIZEUSEDDotNet {
        /// <summary>
        /// Sixteen 4-byte fields, so Marshal.SizeOf gives 64, the value for dwStructSize.
        /// Jet32GetMemorySizeUsedEx receives it by ref. Each size is a signed int and cannot exceed
        /// 2147483647.
        /// </summary>
        public uint                              dwStructSize;
        public int                               lMemTotal;
        public int                               lCodeUsed;
        public int                               lDataUsed;
        public int                               lConstUsed;
        public int                               lStackUsed;
        public int                               lAsmUsed;
        public int                               lBufUsed;
        public int                               lJetVMTotal;
        public int                               lJetVMUsed;
        public int                               lJetVMFree;
        public int                               lSystemTotal;
        public int                               lSystemUsed;
        public int                               lSystemFree;
        public int                               lUserTotal;
        public int                               lUserUsed;
        public int                               lUserFree;
    };

    /// <summary>
    /// Takes no inputs; all three ints are written back through their addresses.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ScanAndSelectCanDevice") ]
    public static extern int Jet32ScanAndSelectCanDevice(
        ref int                                  lpnSelectedHardwareID,
        ref int                                  lpnDeviceIndex,
        ref int                                  lpnInterfaceIndex);

    /// <summary>
    /// Inputs come first, by value: CAN hardware, baud rate, 32-bit I/O port, 16-bit interrupt and
    /// a BOOL. The two selected ids are written through the ref parameters.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ScanAndSelectCanController") ]
    public static extern int Jet32ScanAndSelectCanController(
        int                                      nCanHw,
        int                                      iBaudrate,
        uint                                     dwIO_Port,
        ushort                                   wInterupt,
        int                                      bSolnoliaControllerOnly,
        ref int                                  lpnSelectedNodeID,
        ref int                                  lpnSelectedControllerID);

    /// <summary>
    /// hwndParent is a raw window handle such as Form.Handle, passed unchanged to the native side.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ScanAndSelectCanDeviceEx") ]
    public static extern int Jet32ScanAndSelectCanDeviceEx(
        ref int                                  lpnSelectedHardwareID,
        ref int                                  lpnDeviceIndex,
        ref int                                  lpnInterfaceIndex,
        IntPtr                                   hwndParent);

    /// <summary>
    /// Same inputs and outputs as Jet32ScanAndSelectCanController plus a parent window handle;
    /// CharSet.Unicode has no effect because no string or char parameter is present.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ScanAndSelectCanControllerEx", CharSet=CharSet.Unicode) ]
    public static extern int Jet32ScanAndSelectCanControllerEx(
        int                                      nCanHw,
        int                                      iBaudrate,
        uint                                     dwIO_Port,
        ushort                                   wInterupt,
        int                                      bSolnoliaControllerOnly,
        ref int                                  lpnSelectedNodeID,
        ref int                                  lpnSelectedControllerID,
        IntPtr                                   hwndParent);

    /// <summary>
    /// Adds lpszProductName as a StringBuilder with no length argument, so its capacity must be set
    /// before the call.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ScanAndSelectCanControllerEx2", CharSet=CharSet.Unicode) ]
    public static extern int Jet32ScanAndSelectCanControllerEx2(
        int                                      nCanHw,
        int                                      iBaudrate,
        uint                                     dwIO_Port,
        ushort                                   wInterupt,
        int                                      bSolnoliaControllerOnly,
        ref int                                  lpnSelectedNodeID,
        ref int                                  lpnSelectedControllerID,
        StringBuilder                            lpszProductName,
        IntPtr                                   hwndParent);

    /// <summary>
    /// The dotted string goes in as UTF-16 and the result is written as a uint, the same type used
    /// by INTERFACEPARAMWDotNet.ulIPAddress, Jet32JetIPScanSync's dwSourceIP and the scan records.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ConvertIPAddressW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32ConvertIPAddressW(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszIPAddress,
        ref uint lpulIPAddress);

    /// <summary>
    /// Takes a controller type number and returns an int that can be tested as a BOOL.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32IsSTXController") ]
    public static extern int Jet32IsSTXController(
        int                                      nControllerType);

    /// <summary>
    /// Reverse of Jet32ConvertIPAddressW; nMaxLen should match the StringBuilder's Capacity.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ConvertIPAddressToStrW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32ConvertIPAddressToStrW(
        uint                                     ulInetAddr,
        StringBuilder                            lpszAddress,
        int                                      nMaxLen);

    /// <summary>
    /// Program start, stop, reset, reload and restart each take only the handle and return an int
    /// result.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ProgramStart") ]
    public static extern int Jet32ProgramStart(
        int                                      hInterface);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ProgramStop") ]
    public static extern int Jet32ProgramStop(
        int                                      hInterface);

    /// <summary>
    /// The status is written as a 16-bit unsigned value through lpwStatus.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ProgramStatus") ]
    public static extern int Jet32ProgramStatus(
        int                                      hInterface,
        ref ushort                               lpwStatus);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ProgramReset") ]
    public static extern int Jet32ProgramReset(
        int                                      hInterface);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ProgramReload") ]
    public static extern int Jet32ProgramReload(
        int                                      hInterface);

    /// <summary>
    /// bDoRestart is a 32-bit BOOL, so pass Convert.ToInt32 of a managed bool.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ProgramReloadEx") ]
    public static extern int Jet32ProgramReloadEx(
        int                                      hInterface,
        int                                      bDoRestart);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ProgramRestart") ]
    public static extern int Jet32ProgramRestart(
        int                                      hInterface);

    /// <summary>
    /// nModule selects what is checksummed; the checksum is written as a signed int through
    /// lplChecksum.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ProgramChecksum") ]
    public static extern int Jet32ProgramChecksum(
        int                                      hInterface,
        int                                      nModule,
        ref int                                  lplChecksum);

    /// <summary>
    /// Registers a callback for one port number. The marshaller creates a stdcall thunk for
    /// lpfnCallback and the native side keeps only that function pointer. The delegate object must
    /// therefore be held in a field or another long-lived reference until Jet32KillCallback is
    /// called with the same port number. CharSet.Ansi has no effect here because no string or char
    /// crosses.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetCallback", CharSet=CharSet.Ansi, CallingConvention = CallingConvention.StdCall) ]
public static extern int Jet32SetCallback(
    ushort                                   wPortNumber,
    Jet32.Jet32CallbackProc                  lpfnCallback,
    IntPtr                                   lpParam,
    int                                      bDoCoInitialize);

    /// <summary>
    /// Takes only the port number used at registration, so one port can carry at most one
    /// registration to remove.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32KillCallback") ]
    public static extern int Jet32KillCallback(
        ushort                                   wPortNumber);

/*
 Define callback data structures
*/
    public struct CALLBACKDATADotNet {
        /// <summary>
        /// Fields are laid out in declaration order with the IntPtr last. The size is 24 bytes in a
        /// 64-bit process (16 bytes of ints, then an 8-byte pointer already aligned) and 20 in a
        /// 32-bit one. Marshal.SizeOf returns the right value for the running process.
        /// </summary>
        public uint                              dwStructSize;                       /* Size of this structure                             */
        public int                               nStartNo;
        public int                               nNumberOfElements;
        public int                               nBlockMode;
        public IntPtr                            lpDataBlock;
    } ;

    /// <summary>
    /// uint and int take 8 bytes before the pointer, so the struct is 16 bytes in a 64-bit process
    /// and 12 in a 32-bit one.
    /// </summary>
    public struct CBDATABLOCKELEMENTDotNet {
        public uint                              dwStructSize;                       /* Size of this structure                             */
        public int                               nType;
        public IntPtr                            lpData;
    } ;

    /// <summary>
    /// The ...ToStruct and ...FromStruct imports each take the opaque lpCallBackData pointer and an
    /// nBlockIndex, and write or read one value of the type in their name.
    /// Jet32GetDataTypeFromStruct reads an int type through the same pointer and index pair.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetUCharValueToStruct") ]
    public static extern int Jet32SetUCharValueToStruct(
        IntPtr                                   lpCallBackData,
        byte                                     byValue,
        int                                      nBlockIndex);

    /// <summary>
    /// No CharSet is set, so the default Ansi applies and cValue crosses as one 8-bit character.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetCharValueToStruct") ]
    public static extern int Jet32SetCharValueToStruct(
        IntPtr                                   lpCallBackData,
        char                                     cValue,
        int                                      nBlockIndex);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetUShortValueToStruct") ]
    public static extern int Jet32SetUShortValueToStruct(
        IntPtr                                   lpCallBackData,
        ushort                                   unValue,
        int                                      nBlockIndex);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetShortValueToStruct") ]
    public static extern int Jet32SetShortValueToStruct(
        IntPtr                                   lpCallBackData,
        short                                    nValue,
        int                                      nBlockIndex);

    /// <summary>
    /// ULong and Long in these names are the 32-bit C# uint and int, matching the width of the
    /// native long on Windows, not the 64-bit C# ulong and long.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetULongValueToStruct") ]
    public static extern int Jet32SetULongValueToStruct(
        IntPtr                                   lpCallBackData,
        uint                                     ulValue,
        int                                      nBlockIndex);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetLongValueToStruct") ]
    public static extern int Jet32SetLongValueToStruct(
        IntPtr                                   lpCallBackData,
        int                                      lValue,
        int                                      nBlockIndex);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetFloatValueToStruct") ]
    public static extern int Jet32SetFloatValueToStruct(
        IntPtr                                   lpCallBackData,
        float                                    fValue,
        int                                      nBlockIndex);

    /// <summary>
    /// The byte is written through its address; pass a local byte by ref.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetUCharValueFromStruct") ]
    public static extern int Jet32GetUCharValueFromStruct(
        IntPtr                                   lpCallBackData,
        ref byte                                 lpbyValue,
        int                                      nBlockIndex);

    /// <summary>
    /// ref char under the default Ansi charset makes the native side write a single byte, which the
    /// marshaller converts back into a UTF-16 char.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetCharValueFromStruct") ]
    public static extern int Jet32GetCharValueFromStruct(
        IntPtr                                   lpCallBackData,
        ref char                                 lpcValue,
        int                                      nBlockIndex);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetUShortValueFromStruct") ]
    public static extern int Jet32GetUShortValueFromStruct(
        IntPtr                                   lpCallBackData,
        ref ushort                               lpunValue,
        int                                      nBlockIndex);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetShortValueFromStruct") ]
    public static extern int Jet32GetShortValueFromStruct(
        IntPtr                                   lpCallBackData,
        ref short                                lpnValue,
        int                                      nBlockIndex);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetULongValueFromStruct") ]
    public static extern int Jet32GetULongValueFromStruct(
        IntPtr                                   lpCallBackData,
        ref uint                                 lpulValue,
        int                                      nBlockIndex);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetLongValueFromStruct") ]
    public static extern int Jet32GetLongValueFromStruct(
        IntPtr                                   lpCallBackData,
        ref int                                  lplValue,
        int                                      nBlockIndex);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetFloatValueFromStruct") ]
    public static extern int Jet32GetFloatValueFromStruct(
        IntPtr                                   lpCallBackData,
        ref float                                lpfValue,
        int                                      nBlockIndex);

    /// <summary>
    /// The type is returned as an int through lpnType for the element at nBlockIndex.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetDataTypeFromStruct") ]
    public static extern int Jet32GetDataTypeFromStruct(
        IntPtr                                   lpCallBackData,
        ref int                                  lpnType,
        int                                      nBlockIndex);

//    Define enum JET32_DATADUMP_TYPE
    public enum DATADUMPTYPEDotNet {
        /// <summary>
        /// The range types are int-valued, while DARANGEWDotNet.nType is a plain int, so a cast is
        /// needed in both directions. The numbering jumps from 3 to 254.
        /// </summary>
        eDARangeTypeIntReg                          =  0,                            /* Integer register                                   */
        eDARangeTypeFloatReg                        =  1,                            /* Float register                                     */
        eDARangeTypeFlag                            =  2,                            /* Flag (or bit in register)                          */
        eDARangeTypeTextVar                         =  3,                            /* Text register or variable                          */
        eDARangeTypeSRAM                            = 254,                           /* Jet 940 MC SRAM                                    */
        eDARangeTypeVariant                         = 255                            /* None of the above                                  */
    } ;

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct DARANGEWDotNet {
        /// <summary>
        /// CharSet.Unicode makes lpszComment marshal as a pointer to a UTF-16 copy. When elements
        /// are written into the unmanaged lpRange block with Marshal.StructureToPtr, that copy is
        /// allocated per element, and Marshal.DestroyStructure has to run on each element before
        /// the block is freed to release it. Size is 24 bytes in a 64-bit process (16 bytes of
        /// numbers plus the pointer) and 20 in a 32-bit one.
        /// </summary>
        public uint                              dwStructSize;                       /* Size of this structure                             */
        public int                               nType;                              /* Type of this range                                 */
        public uint                              dwFirstNumber;                      /* First address of this range                        */
        public uint                              dwLastNumber;                       /* Last address of this range                         */
        /// <summary>
        /// The string field is the only non-blittable member, so passing a DARANGEWDotNet directly
        /// by ref would make the marshaller copy it rather than pin it.
        /// </summary>
        public string                            lpszComment;                        /* Comment for export to file or programming editor line comment */
    } ;

    public struct DARANGESWDotNet {
        /// <summary>
        /// nNumberOfRanges counts the elements behind lpRange, whose stride is
        /// Marshal.SizeOf(typeof(DARANGEWDotNet)). With 3 ranges in a 64-bit process that is 3 × 24
        /// = 72 bytes. No StructLayout attribute is given, so default sequential layout applies: 16
        /// bytes in 64-bit and 12 in 32-bit.
        /// </summary>
        public uint                              dwStructSize;                       /* Size of this structure                             */
        public int                               nNumberOfRanges;                    /* Number of ranges in the lpRange array              */
        public IntPtr                            lpRange;                            /* Array (size equal nNumberOfRanges) of structs of type JET32_DA_RANGE_W */
    } ;

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct SRAMRANGEWDotNet {
        /// <summary>
        /// 12 bytes of numbers followed by a string pointer aligned to 8 give 24 bytes in a 64-bit
        /// process and 16 in a 32-bit one. As with DARANGEWDotNet, StructureToPtr allocates the
        /// comment copy that DestroyStructure releases.
        /// </summary>
        public uint                              dwStructSize;                       /* Size of this structure                             */
        public uint                              dwStartAddress;                     /* Address of this range                              */
        public int                               nByteSize;                          /* Size of this range                                 */
        public string                            lpszComment;                        /* Comment for export to file                         */
    } ;

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct SRAMRANGESWDotNet {
        /// <summary>
        /// Four 4-byte fields then lpRange give 24 bytes in 64-bit and 20 in 32-bit processes;
        /// nNumberOfRanges counts SRAMRANGEWDotNet elements behind lpRange.
        /// </summary>
        public uint                              dwStructSize;                       /* Size of this structure                             */
        public uint                              dwSRAMStartAddress;                 /* Start address of the SRAM Memory                   */
        public int                               nSRAMSize;                          /* Size of SRAM Memory                                */
        public int                               nNumberOfRanges;                    /* Number of ranges in the lpRange array              */
        public IntPtr                            lpRange;                            /* Array of structs of type JET32_SRAM_RANGE          */
    } ;

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct SRAMRANGEGROUPSADotNet {
        /// <summary>
        /// 8 bytes of counts then lpRangeGroup give 16 bytes in 64-bit and 12 in 32-bit processes.
        /// The analyse and free imports take it by ref, while the SRAM upload and download imports
        /// take a pointer to it as an IntPtr.
        /// </summary>
        public uint                              dwStructSize;                       /* Size of this structure                             */
        public int                               nNumberOfGroups;                    /* Number of range groups in the lpRangeGroup array   */
        public IntPtr                            lpRangeGroup;                       /* Array of structs of type JET32_SRAM_RANGES         */
    } ;

/*
 Define enum for the transfer status passed to the transfer callback
*/
    public enum TRANSFERSTATUSDotNet {
        /// <summary>
        /// Values come in bands: 1–3, 51–56, 101–102, 151–156, 201–204 and 301–303. The transfer
        /// callback receives nStatus as a plain int, so a handler casts it to this enum before
        /// switching. Numbers outside these members still arrive as valid ints.
        /// </summary>
        eDataDumpStatusInit                         =   1,
        eDataDumpStatusProgress                     =   2,
        eDataDumpStatusNewRange                     =   3,
        eProgramStatusInit                          =  51,
        eProgrammStatusProgress                     =  52,
        eProgramStatusEndDownload                   =  53,
        eProgramStatusRamFlashInit                  =  54,
        eProgramStatusRamFlashProgress              =  55,
        eProgramStatusInitLib                       =  56,
        eRamFlashStatusInit                         = 101,
        eRamFlashStatusProgress                     = 102,
        eOSUpdateStatusInitLoader                   = 151,
        eOSUpdateStatusProgressLoader               = 152,
        eOSUpdateStatusEndLoader                    = 153,
        eOSUpdateStatusInitSystem                   = 154,
        eOSUpdateStatusProgressSystem               = 155,
        eOSUpdateStatusProgressRamFlash             = 156,
        eFileTransferStatusInit                     = 201,
        eFileTransferStatusNewFile                  = 202,
        eFileTransferStatusProgress                 = 203,
        eFileTransferStatusNoFileFound              = 204,
        eSRAMStatusInit                             = 301,
        eSRAMStatusProgess                          = 302,
        eSRAMStatusNewRange                         = 303
    } ;

    /// <summary>
    /// Called by the transfer imports with the interface handle, an int status that can be cast to
    /// TRANSFERSTATUSDotNet, a raw lpData pointer and the caller's lpParam. lpData can be read with
    /// Marshal.PtrToStructure once the handler knows the type behind it. The delegate must stay
    /// referenced for as long as the native side may still call it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int Jet32TransferCallbackProc(
        int                                      hInterface,
        int                                      nStatus,
        IntPtr                                   lpData,
        IntPtr                                   lpParam);

    /// <summary>
    /// lpRanges passes only the DARANGESWDotNet header by ref; the ranges themselves must already
    /// sit in unmanaged memory at lpRange. dwHighBaudrate, bProgressDialog and dwFlags appear in
    /// this order in the DA, whole-program and OS transfer imports. The dwDA flags belong in
    /// dwFlags.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32UploadDAFileExW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32UploadDAFileExW(
        int                                      hInterface,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
        ref Jet32.DARANGESWDotNet                lpRanges,
        uint                                     dwHighBaudrate,
        int                                      bProgressDialog,
        uint                                     dwFlags,
        Jet32.Jet32TransferCallbackProc          lpfnCallback,
        IntPtr                                   lpParam);

    /// <summary>
    /// Takes a file name and no handle, and writes through lpnControllerId and lpRanges.
    /// Jet32FreeAnalysedRangesW takes the same DARANGESWDotNet type by ref.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32AnalyseDAFileExW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32AnalyseDAFileExW(
        [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
        ref int                                  lpnControllerId,
        ref Jet32.DARANGESWDotNet                lpRanges,
        uint                                     dwFlags);

    /// <summary>
    /// Receives the same header type that Jet32AnalyseDAFileExW writes, passed by ref.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32FreeAnalysedRangesW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32FreeAnalysedRangesW(
        ref Jet32.DARANGESWDotNet                lpRanges);

    /// <summary>
    /// Identical signature to Jet32UploadDAFileExW, so swapping the two compiles and reverses the
    /// transfer direction; only the method name distinguishes them.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32DownloadDAFileExW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32DownloadDAFileExW(
        int                                      hInterface,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
        ref Jet32.DARANGESWDotNet                lpRanges,
        uint                                     dwHighBaudrate,
        int                                      bProgressDialog,
        uint                                     dwFlags,
        Jet32.Jet32TransferCallbackProc          lpfnCallback,
        IntPtr                                   lpParam);

    /// <summary>
    /// lpszProject is the last argument and crosses as a temporary UTF-16 copy; passing null sends
    /// a null pointer.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32UploadWholeProgramEx2W", CharSet=CharSet.Unicode) ]
    public static extern int Jet32UploadWholeProgramEx2W(
        int                                      hInterface,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
        uint                                     dwHighBaudrate,
        int                                      bProgressDialog,
        uint                                     dwFlags,
        Jet32.Jet32TransferCallbackProc          lpfnCallback,
        IntPtr                                   lpParam,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszProject);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32DownloadWholeProgramEx2W", CharSet=CharSet.Unicode) ]
    public static extern int Jet32DownloadWholeProgramEx2W(
        int                                      hInterface,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
        uint                                     dwHighBaudrate,
        int                                      bProgressDialog,
        uint                                     dwFlags,
        Jet32.Jet32TransferCallbackProc          lpfnCallback,
        IntPtr                                   lpParam,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszProject);

    /// <summary>
    /// Extends the Ex2 download with lpszDestFilename after lpszProject; both strings are temporary
    /// UTF-16 copies valid only during the call.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32DownloadWholeProgramEx3W", CharSet=CharSet.Unicode) ]
    public static extern int Jet32DownloadWholeProgramEx3W(
        int                                      hInterface,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
        uint                                     dwHighBaudrate,
        int                                      bProgressDialog,
        uint                                     dwFlags,
        Jet32.Jet32TransferCallbackProc          lpfnCallback,
        IntPtr                                   lpParam,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszProject,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszDestFilename);

    /// <summary>
    /// nMode takes dwJet32ExchangeRamToFlash or dwJet32ExchangeFlashToRam. bProgressDialog is a
    /// BOOL, and the callback delegate must stay referenced until the call returns.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ExchangeRAMFlashEx2W", CharSet=CharSet.Unicode) ]
    public static extern int Jet32ExchangeRAMFlashEx2W(
        int                                      hInterface,
        int                                      nMode,
        int                                      bProgressDialog,
        uint                                     dwFlags,
        Jet32.Jet32TransferCallbackProc          lpfnCallback,
        IntPtr                                   lpParam);

    /// <summary>
    /// Both names cross as temporary UTF-16 strings; dwFlags takes dwCSFlagForceFTPTransfer or
    /// zero.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32CreateStartupFileExW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32CreateStartupFileExW(
        int                                      hInterface,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszProject,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszProgram,
        uint                                     dwFlags);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32UploadStartupFileW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32UploadStartupFileW(
        int                                      hInterface,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszTargetPath);

/*
 Define sturcture JET32_EXTENSION_INFO
*/
    public struct EXTENSIONINFODotNet {
        /// <summary>
        /// Five 4-byte fields, so Marshal.SizeOf gives 20 for dwStructSize.
        /// </summary>
        public uint                              dwStructSize;                       /* Size of this structure                             */
        public int                               nSlotNumber;                        /* The SLOT number                                    */
        public int                               nModuleNumber;                      /* The MODULE number                                  */
        public int                               nSlaveNumber;                       /* The SLAVE number                                   */
        public int                               nInterface;                         /* The interface type for the communication          */
    };

    /// <summary>
    /// lpExtensionInfo is blittable and passed by ref, so the native side reads and writes the
    /// caller's struct directly. dwFlags takes the dwOS constants.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32OSDownloadExW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32OSDownloadExW(
        int                                      hInterface,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
        uint                                     dwHighBaudrate,
        int                                      bProgressDialog,
        uint                                     dwFlags,
        ref Jet32.EXTENSIONINFODotNet            lpExtensionInfo,
        Jet32.Jet32TransferCallbackProc          lpfnCallback,
        IntPtr                                   lpParam);

    /// <summary>
    /// The local file name precedes the remote name; swapping the two strings compiles silently,
    /// since both are plain strings. dwFlags takes the dwFile constants.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32DownloadFTPFileW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32DownloadFTPFileW(
        int                                      hInterface,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszRemFileName,
        int                                      bProgressDialog,
        uint                                     dwFlags,
        Jet32.Jet32TransferCallbackProc          lpfnCallback,
        IntPtr                                   lpParam);

    /// <summary>
    /// Takes the list header by ref; the entries it points to must be in unmanaged memory.
    /// Jet32DownloadFTPFileList below builds both.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32DownloadFTPFileListW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32DownloadFTPFileListW(
        int                                      hInterface,
        ref Jet32.FILELISTTOTRANSERWDotNet       lpFileListToTransfer,
        int                                      bProgressDialog,
        uint                                     dwFlags,
        Jet32.Jet32TransferCallbackProc          lpfnCallback,
        IntPtr                                   lpParam);

    /// <summary>
    /// Same argument order as Jet32DownloadFTPFileW: local name first, remote name second.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32UploadFTPFileW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32UploadFTPFileW(
        int                                      hInterface,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszRemFileName,
        int                                      bProgressDialog,
        uint                                     dwFlags,
        Jet32.Jet32TransferCallbackProc          lpfnCallback,
        IntPtr                                   lpParam);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32UploadFTPFileListW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32UploadFTPFileListW(
        int                                      hInterface,
        ref Jet32.FILELISTTOTRANSERWDotNet       lpFileListToTransfer,
        int                                      bProgressDialog,
        uint                                     dwFlags,
        Jet32.Jet32TransferCallbackProc          lpfnCallback,
        IntPtr                                   lpParam);

    /// <summary>
    /// bSilentFlag is a 32-bit BOOL passed by value before dwFlags.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32DeleteFTPFileW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32DeleteFTPFileW(
        int                                      hInterface,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszRemFileName,
        int                                      bSilentFlag,
        uint                                     dwFlags);

    /// <summary>
    /// lpSRAMRangeGroups is a raw pointer here. A SRAMRANGEGROUPSADotNet has to be placed in
    /// unmanaged memory first, for example with StructureToPtr into an AllocHGlobal block, and
    /// freed after the call.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32UploadSTXSRAMToFileW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32UploadSTXSRAMToFileW(
        int                                      hInterface,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
        int                                      bProgressDialog,
        uint                                     dwFlags,
        IntPtr                                   lpSRAMRangeGroups,
        Jet32.Jet32TransferCallbackProc          lpfnCallback,
        IntPtr                                   lpParam);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32DownloadSTXSRAMFromFileW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32DownloadSTXSRAMFromFileW(
        int                                      hInterface,
        [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
        int                                      bProgressDialog,
        uint                                     dwFlags,
        IntPtr                                   lpSRAMRangeGroups,
        Jet32.Jet32TransferCallbackProc          lpfnCallback,
        IntPtr                                   lpParam);

#pragma warning disable IDE1006 // Benennungsstile
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32AnalyseSTXSRAMFileW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32AnalyseSTXSRAMFileW(
#pragma warning restore IDE1006 // Benennungsstile
        [MarshalAs(UnmanagedType.LPWStr)] string lpszFileName,
        ref Jet32.SRAMRANGEGROUPSADotNet         lpSRAMRangeGroups);

    /// <summary>
    /// Takes the same group structure by ref that Jet32AnalyseSTXSRAMFileW writes.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32FreeSRAMRangeGroupW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32FreeSRAMRangeGroupW(
        ref Jet32.SRAMRANGEGROUPSADotNet         lpSRAMRangeGroups);

    /// <summary>
    /// Fills the same CONNECTINFODotNet that Jet32ConnectExW and Jet32ConnectW return, for an
    /// already open handle.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetConnectionInfo") ]
    public static extern int Jet32GetConnectionInfo(
        int                                      hInterface,
        ref CONNECTINFODotNet                    lpResult);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32NotifyPendingTransfer") ]
    public static extern int Jet32NotifyPendingTransfer(
        int                                      hInterface);

    /// <summary>
    /// dwTimeout is a uint passed by value; the handle identifies which transfer the call applies
    /// to.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32TerminateTransfer") ]
    public static extern int Jet32TerminateTransfer(
        int                                      hInterface,
        uint                                     dwTimeout);

    /// <summary>
    /// Both timeouts are 16-bit unsigned values, so the range is 0 to 65535; the previous value is
    /// written through lpwOldTimeout.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ChangeTimeout") ]
    public static extern int Jet32ChangeTimeout(
        int                                      hInterface,
        ushort                                   wNewTimeout,
        ref ushort                               lpwOldTimeout);

/*
 Define strucure JET32_DATETIME
*/
    public struct JET32DATETIMEDotNet {
        /// <summary>
        /// Seven uint fields make 28 blittable bytes, so passing it by ref gives the native side a
        /// direct pointer. The helpers below convert each field with Convert.ToInt32 for the
        /// DateTime constructor, which throws ArgumentOutOfRangeException for impossible values
        /// such as month 0 or day 32.
        /// </summary>
        public uint                              dwYear;                             /* Year as 4-digit number                             */
        public uint                              dwMonth;                            /* Month of year                                      */
        public uint                              dwDay;                              /* Day of month                                       */
        public uint                              dwHour;                             /* Hour                                               */
        public uint                              dwMinute;                           /* Minute                                             */
        public uint                              dwSecond;                           /* Second                                             */
        public uint                              dwMilliseconds;                     /* Milliseconds, if not supported by controller 0     */
    } ;

    /// <summary>
    /// Reads a date and time located by register number, bIndirect and lOffset into the caller's
    /// struct through its address.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetDateTime2") ]
    public static extern int Jet32GetDateTime2(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        int                                      bIndirect,
        int                                      lOffset,
        ref JET32DATETIMEDotNet                  lpDateTime);

    /// <summary>
    /// The struct is passed by ref although it is only an input, so the native side works on the
    /// caller's memory directly.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetDateTime2") ]
    public static extern int Jet32SetDateTime2(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        int                                      bIndirect,
        int                                      lOffset,
        ref JET32DATETIMEDotNet                  lpDateTime);

/*
 Interface and controller type functions
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetNoOfInterfaceTypesEx") ]
    public static extern int Jet32GetNoOfInterfaceTypesEx(
        int                                      bWinCE);

    /// <summary>
    /// Takes the same bWinCE BOOL as Jet32GetNoOfInterfaceTypesEx. No length is passed, so the
    /// StringBuilder capacity must be set before the call.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetInterfaceNameExW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32GetInterfaceNameExW(
        int                                      nIndex,
        StringBuilder                            lpszInterfaceName,
        int                                      bWinCE);

    /// <summary>
    /// The native int result is declared directly as JET32INTERFACEDotNet. The runtime performs no
    /// range check, so an unlisted number becomes an enum value without a name.
    /// Jet32GetInterfaceType further down binds to the same entry with an int result.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetInterfaceTypeW", CharSet=CharSet.Unicode) ]
    public static extern JET32INTERFACEDotNet Jet32GetInterfaceTypeW(
        string                                   lpszInterfaceName);

    /// <summary>
    /// Returns the count as a plain int with no arguments.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetNoOfControllersLoaded") ]
    public static extern int Jet32GetNoOfControllersLoaded();

    /// <summary>
    /// The type is written through lpnType and the name into a StringBuilder with no length
    /// argument, so its capacity must be set beforehand.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetControllerInfoW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32GetControllerInfoW(
        int                                      nIndex,
        ref int                                  lpnType,
        StringBuilder                            lpszControllerName,
        int                                      bUseDisplayName);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetControllerNameExW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32GetControllerNameExW(
        int                                      nControllerType,
        StringBuilder                            lpszControllerName,
        int                                      bUseDisplayName);

    /// <summary>
    /// The controller name goes in as UTF-16, and the id is the int return value rather than an out
    /// parameter.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetControllerTypeIdExW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32GetControllerTypeIdExW(
        string                                   lpszControllerName,
        int                                      bUseDisplayName);

    /// <summary>
    /// Returns a short and exchanges lpnSize as a 16-bit signed in/out value, so sizes are limited
    /// to 32767. The builder is passed by ref with LPWStr marshalling.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32InfoInterfaceListW", CharSet=CharSet.Unicode) ]
    public static extern short Jet32InfoInterfaceList(
        [In, Out, MarshalAs(UnmanagedType.LPWStr)] ref StringBuilder ppszXmlInfoIntList,
        [In, Out] ref short                      lpnSize);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32InfoControllerListW", CharSet=CharSet.Unicode) ]
    public static extern short Jet32InfoControllerList(
        [In] string                              lpszInterface,
        [In, Out, MarshalAs(UnmanagedType.LPWStr)] ref StringBuilder ppszXmlInfoCtrlList,
        [In, Out] ref short                      lpnSize);

    /// <summary>
    /// Non-Ex form with no bWinCE argument; the StringBuilder is marked In and Out and has no
    /// length argument.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetInterfaceNameW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32GetInterfaceName(
        [In] int                                 nIndex,
        [In, Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszInterfaceName);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetControllerNameW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32GetControllerName(
        [In] int                                 nControllerType,
        [In, Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszControllerName);

    /// <summary>
    /// Same native entry as Jet32GetInterfaceTypeW, returning a plain int instead of the enum.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetInterfaceTypeW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32GetInterfaceType(
        [In, MarshalAs(UnmanagedType.LPWStr)] string lpszInterfaceName);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetControllerTypeIdW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32GetControllerTypeId(
        [In, MarshalAs(UnmanagedType.LPWStr)] string lpszControllerName);

    /// <summary>
    /// nMaxLen should match the StringBuilder's Capacity so the stated length agrees with the
    /// marshalled buffer.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetSTXProgramFileW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32GetSTXProgramFileW(
        int                                      hInterface,
        StringBuilder                            lpszResult,
        int                                      nMaxLen);

    /// <summary>
    /// Takes a controller id with no handle. It writes three uint register numbers, the same type
    /// dwRegisterNumber parameters use elsewhere, and a BOOL through lpbRealTimeClockYearShort.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetRealTimeClockRegNo") ]
    public static extern int Jet32GetRealTimeClockRegNo(
        int                                      nControllerId,
        ref uint                                 lpdwRealTimeClockSecondRegNo,
        ref uint                                 lpdwRealTimeClockDayOfWeekRegNo,
        ref uint                                 lpdwRealTimeClockTriggerRegNo,
        ref int                                  lpbRealTimeClockYearShort);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SyncRealTimeClock") ]
    public static extern int Jet32SyncRealTimeClock(
        int                                      hInterface);

    /// <summary>
    /// nBufferLength is an element count, equal to the array length in
    /// Jet32GetLocalIPAddressesDotNet. The helper reuses the count written to lpnNoOfIPAddresses as
    /// the size of its next buffer.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetLocalIPAddresses") ]
    public static extern int Jet32GetLocalIPAddresses(
        ref uint                                 lpdwArrIPAddresses,             // Takes a reference to the first element!!
        int                                      nBufferLength,
        ref int                                  lpnNoOfIPAddresses);

/*
 Define strucure JET32_IP_SCAN_INFO
*/
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct JET32IPSCANINFODotNet {
        /// <summary>
        /// ByValTStr and ByValArray fields are stored inline, so the struct has no pointers. Under
        /// default alignment Marshal.SizeOf gives 112 bytes: 4 for the size field, 10 for the
        /// five-character protocol field, six ushort fields, the 6-byte MAC, four uints, 62 for the
        /// 31-character name and a final ushort. A ByValTStr field keeps room for its null
        /// terminator, so szProtocolID holds at most 4 characters.
        /// </summary>
        public uint                              dwStructSize;                       /* The structure size                                 */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)] public string szProtocolID;     /* The protocol ID e.g. "AbCom"                     */
        public ushort                            wProtocolVersion;                   /* The version of the protocol (in HEX)               */
        public ushort                            wMessageType;                       /* The message type (0x80 for function-type messages) */
        public ushort                            wIndex;                             /* The index of the device (1.. n)                    */
        /// <summary>
        /// A ByValArray of 6 bytes is stored inline; PtrToStructure creates a new 6-element managed
        /// array for each record it reads.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] byMacAddress;
                                                                                     /* The MAC address of the device                      */
        public uint                              ulIPAddress;                        /* the IP address of the device                       */
        public uint                              ulIPGateway;                        /* The IP-Gateway                                     */
        public uint                              ulSubnetMask;                       /* The Subnet mask                                    */
        public ushort                            wNodeIdentification;                /* Optional Node number or PDO Cobi (see IANA)        */
        public ushort                            wNodeIdentificationType;            /* 0xFFFF for gateway, 0x7FFF for AS-Interface bridge, PDO Cobi for CanOpen bridge, otherwise 0 */
        public uint                              ulVersionNumber;                    /* the SW - Version number (HEX-Format)               */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)] public string szNodeName;       /* the device name                                    */
        public ushort                            wGlobalNetworkNumber;               /* Hardware dependent identification number of the network, Ethernet and USB: 0 */
    } ;

    /// <summary>
    /// Receives a device count, a raw pointer, an error code and the caller's lpParam. If the
    /// pointer addresses consecutive JET32IPSCANINFODotNet records, they can be read by stepping
    /// Marshal.SizeOf bytes per record, as the synchronous helper below does. The delegate must
    /// stay referenced while the scan can still call it.
    /// </summary>
    [UnmanagedFunctionPointer (CallingConvention.StdCall)]
    public delegate int JetIPScanCallbackProc(
        int                                      nNoOfDevices,
        IntPtr                                   lpJetIP32ScanInfo,
        uint                                     dwErrorCode,
        IntPtr                                   lpParam);

/*
 Define strucure JET32_LICENSE_INFO
*/
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct JET32LICENSEINFODotNet {
        /// <summary>
        /// Seven 4-byte fields plus a 256-character inline name (512 bytes) give 540 bytes, the
        /// value for dwStructSize.
        /// </summary>
        public uint                              dwStructSize;                       /* The structure size                                 */
        public int                               lOptionID;                          /* The ID of the option                               */
        public uint                              ul32Valid;                          /* Indicates if the license is 32-bit valid           */
        public int                               lValue1;                            /* Additional values that can be passed from the LIC-file */
        public int                               lValue2;                            /* Additional values that can be passed from the LIC-file */
        public int                               lValue3;                            /* Additional values that can be passed from the LIC-file */
        public int                               lDuration;                          /* The duration of the license in minutes             */
        /// <summary>
        /// At most 255 characters of the option name survive marshalling, since the fixed field
        /// also holds the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string szOptionName;    /* The name of the option                             */
    } ;

/*
 Define sturctures JET32_RPC_DATA, JET32_RPC_DESCRIPTOR
*/
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct JET32RPCDATADotNet {
        /// <summary>
        /// The three description strings marshal as pointers to UTF-16 copies. The struct is 56
        /// bytes in a 64-bit process (the size field padded to 8, then six pointers) and 28 in a
        /// 32-bit one. When the struct passes by ref, the marshaller allocates fresh native strings
        /// for the call and builds new managed strings from whatever comes back.
        /// </summary>
        public uint                              dwStructSize;                       /* The (client allocated) size of this structure      */
        public string                            lpszInDataDescr;                    /* Description of the input data                      */
        public string                            lpszOutDataDescr;                   /* Description of the output data                     */
        public string                            lpszParamDataDescr;                 /* Description of the parameters passed from the client to the client callback */
        public IntPtr                            lpInData;                           /* Pointer to the input data                          */
        public IntPtr                            lpOutData;                          /* Pointer to the output data                         */
        public IntPtr                            lpParamData;                        /* Pointer to the parameter passed to the client callback */
    } ;

    public struct JET32RPCDESCRDotNet {
        /// <summary>
        /// Four 4-byte fields, 16 bytes, with no strings, so this struct is blittable and passes by
        /// ref as a direct pointer.
        /// </summary>
        public uint                              dwStructSize;                       /* The client (caller) allocated size of this strucure */
        public int                               lObjectInstance;                    /* The ID of the object that has to be used (mostly 0) */
        public int                               lInterfaceNumber;                   /* This interface number should be assigned 0...n for actively implemented interfaces in order to be fast, but if the interface is not implemented the JS-Utility */
                                                                                     /* regognizes that it has to search the interface tree */
        public int                               lFunctionNumber;                    /* This Number is the overall function number in this interface */
    } ;

    /// <summary>
    /// Jet32KillRPCCallback takes the delegate and lpParam again. Each delegate instance gets its
    /// own native thunk, so unregistering requires the same instance that was registered, kept in a
    /// field and not recreated from the method group.
    /// </summary>
    [UnmanagedFunctionPointer (CallingConvention.StdCall)]
    public delegate int Jet32RPCCallbackProc(
        int                                      lFunctionReference,
        int                                      lResultCode,
        ref Jet32.JET32RPCDATADotNet             lpJet32RPCData,
        IntPtr                                   lpParam);

    /// <summary>
    /// Adds an int lInterface in front of the other arguments; it is registered and removed through
    /// the Ex pair of imports.
    /// </summary>
    [UnmanagedFunctionPointer (CallingConvention.StdCall)]
    public delegate int Jet32RPCCallbackProcEx(
        int                                      lInterface,
        int                                      lFunctionReference,
        int                                      lResultCode,
        ref Jet32.JET32RPCDATADotNet             lpJet32RPCData,
        IntPtr                                   lpParam);

/*
 Define sturctures JET32_VAR_TYPE
*/
    public enum JET32VARTYPEDotNet {
        /// <summary>
        /// Values run from 4 to 12 with no members for 0 to 3; the byte type arguments of the
        /// variable imports hold numbers in this range.
        /// </summary>
        eJet32VarTypeUchar              =  4,
        eJet32VarTypeChar               =  5,
        eJet32VarTypeUshort             =  6,
        eJet32VarTypeShort              =  7,
        eJet32VarTypeU24Bit             =  8,
        eJet32VarType24Bit              =  9,
        eJet32VarTypeUlong              = 10,
        eJet32VarTypeLong               = 11,
        eJet32VarTypeFloat              = 12
    } ;

    /// <summary>
    /// The native entry has a W suffix but the import sets no CharSet. The struct's own
    /// StructLayout declares CharSet.Unicode, and that still makes its string fields UTF-16. bAsync
    /// is a BOOL, and a procedure reference is written through lplProcReference.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32RemoteProcedureCallW") ]
    public static extern int Jet32RemoteProcedureCall(
        int                                      hInterface,
        ref Jet32.JET32RPCDESCRDotNet            lpJetRPCDescr,
        ref Jet32.JET32RPCDATADotNet             lpJet32RPCData,
        uint                                     dwTimeout,
        ref int                                  lplResultCode,
        uint                                     ulIPAddress,
        int                                      bAsync,
        ref int                                  lplProcReference);

    /// <summary>
    /// Same as Jet32RemoteProcedureCall with a trailing uint dwFlags.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32RemoteProcedureCallExW") ]
    public static extern int Jet32RemoteProcedureCallEx(
        int                                      hInterface,
        ref Jet32.JET32RPCDESCRDotNet            lpJetRPCDescr,
        ref Jet32.JET32RPCDATADotNet             lpJet32RPCData,
        uint                                     dwTimeout,
        ref int                                  lplResultCode,
        uint                                     ulIPAddress,
        int                                      bAsync,
        ref int                                  lplProcReference,
        uint                                     dwFlags);

    /// <summary>
    /// The server is set up with a 16-bit port and a uint IP address; Jet32UninitializeRPCServer
    /// takes no arguments.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32InitializeRPCServer") ]
    public static extern int Jet32InitializeRPCServer(
        ushort                                   wPortAddress,
        uint                                     ulIPAddress);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32UninitializeRPCServer") ]
    public static extern int Jet32UninitializeRPCServer();

    /// <summary>
    /// Registers the callback together with lpParam; the same delegate instance must stay
    /// referenced until Jet32KillRPCCallback is called with it.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetRPCCallback", CallingConvention = CallingConvention.StdCall) ]
    public static extern int Jet32SetRPCCallback(
        Jet32.Jet32RPCCallbackProc               lpfnCallbackProc,
        IntPtr                                   lpParam);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32KillRPCCallback", CallingConvention = CallingConvention.StdCall) ]
    public static extern int Jet32KillRPCCallback(
        Jet32.Jet32RPCCallbackProc               lpfnCallbackProc,
        IntPtr                                   lpParam);

    /// <summary>
    /// CharSet.Ansi has no effect here because neither a string nor a char parameter crosses;
    /// nOption is an int passed by value.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32SetRPCCallbackEx", CharSet=CharSet.Ansi, CallingConvention = CallingConvention.StdCall) ]
    public static extern int Jet32SetRPCCallbackEx(
        Jet32.Jet32RPCCallbackProcEx             lpfnCallbackProc,
        IntPtr                                   lpParam,
        int                                      nOption);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32KillRPCCallbackEx", CharSet=CharSet.Ansi, CallingConvention = CallingConvention.StdCall) ]
    public static extern int Jet32KillRPCCallbackEx(
        Jet32.Jet32RPCCallbackProcEx             lpfnCallbackProc,
        IntPtr                                   lpParam,
        int                                      nOption);

    /// <summary>
    /// Both structures pass by ref. The copy's string fields come back as new managed strings, and
    /// its three data fields come back as raw pointers. Jet32FreeClonedRPCData takes the copy back.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32CloneRPCDataW") ]
    public static extern int Jet32CloneRPCData(
        ref Jet32.JET32RPCDATADotNet             lpJetRPCData,
        ref Jet32.JET32RPCDATADotNet             lpJetRPCDataCopy);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32FreeClonedRPCDataW") ]
    public static extern int Jet32FreeClonedRPCData(
        ref Jet32.JET32RPCDATADotNet             lpJetRPCData);

    /// <summary>
    /// The return is declared as UInt32, so a result with the top bit set stays positive instead of
    /// turning negative.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetSupportedInterfacesW", CharSet=CharSet.Unicode) ]
    public static extern UInt32 Jet32GetSupportedInterfaces(
        string                                   lpszController,
        int                                      bUseDisplayName);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetTaskLockInfo") ]
    public static extern int Jet32GetTaskLockInfo(
        int                                      hInterface,
        int                                      lTaskNo,
        ref int                                  lplTaskID,
        ref int                                  lplLockCount);

    /// <summary>
    /// byInfoType is a single byte; nMaxLen should match the StringBuilder's Capacity.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetProgramInfoW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32GetProgramInfo(
        int                                      hInterface,
        byte                                     byInfoType,
        StringBuilder                            lpszResult,
        int                                      nMaxLen);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetHeapSizeInfo") ]
    public static extern int Jet32GetHeapSizeInfo(
        int                                      hInterface,
        byte                                     byInfoType,
        ref int                                  lplHeapSize);

    /// <summary>
    /// lpArrResidentTaskNumbers is a ref short, so ref arr[0] of a short array exposes the whole
    /// pinned array. The count is written through lpNoOfResidentTasks.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetResidentInfo") ]
    public static extern int Jet32GetResidentInfo(
        int                                      hInterface,
        ref short                                lpNoOfResidentTasks,
        ref short                                lpArrResidentTaskNumbers);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32AreRPCSupported") ]
    public static extern int Jet32AreRPCSupported(
        int                                      hInterface,
        ref int                                  lpbRPCSupported);

    /// <summary>
    /// Five separate ints are written through their addresses for one module;
    /// Jet32GetMemorySizeUsedEx returns the same kind of figures in one struct.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetMemorySizeUsed") ]
    public static extern int Jet32GetMemorySizeUsed(
        int                                      hInterface,
        int                                      nModule,
        ref int                                  lplMemTotal,
        ref int                                  lplCodeUsed,
        ref int                                  lplDataUsed,
        ref int                                  lplTaskUsed,
        ref int                                  lplAsmUsed);

    /// <summary>
    /// The STXMEMSIZEUSEDDotNet needs dwStructSize set to 64 before the call, since the struct is
    /// passed by ref and read by the native side.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetMemorySizeUsedEx") ]
    public static extern int Jet32GetMemorySizeUsedEx(
        int                                      hInterface,
        int                                      nModule,
        ref Jet32.STXMEMSIZEUSEDDotNet           lpSTXMemorySizeUsed);

/*
 Define sturctures JET32_STX_TASK_INFO
*/
    public struct STXTASKINFODotNet {
        /// <summary>
        /// Ten 4-byte fields give 40 bytes for dwStructSize, with no padding and no pointers.
        /// </summary>
        public uint                              dwStructSize;                       /* Size of this structure                             */
        public int                               nTaskID;                            /* The ID of this task                                */
        public int                               lFlags;                             /* Task flags, defined in STX documentation           */
        public int                               nPriority;                          /* Current task priority                              */
        public int                               nCycleTime;                         /* Current task cycle time in ms                      */
        public int                               nStackSize;                         /* The task stack size in bytes                       */
        public int                               nStackFree;                         /* The free stack bytes                               */
        public int                               nModul;                             /* The current module number                          */
        public int                               nBlock;                             /* The current block number                           */
        public int                               nAddr;                              /* The current address                                */
    } ;

    /// <summary>
    /// lTask is an int task number; the struct is blittable and filled in place through its
    /// address.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetTaskInfo") ]
    public static extern int Jet32GetTaskInfo(
        int                                      hInterface,
        int                                      lTask,
        ref Jet32.STXTASKINFODotNet              lpSTXTaskInfo);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32LoadAppLangResourceDLL") ]
    public static extern int Jet32LoadAppLangResourceDLL();

/*
 STX structure, license and data id functions
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReadSTXStructureW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32ReadSTXStructure(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        string                                   lpszSTXStructDescr,
        string                                   lpszOutStructDescr,
        IntPtr                                   lpData,
        int                                      nMaxSize);

    /// <summary>
    /// Both description strings cross as UTF-16 copies and lpData is caller-owned memory. Unlike
    /// the read form there is no nMaxSize argument.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32WriteSTXStructureW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32WriteSTXStructure(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        string                                   lpszSTXStructDescr,
        string                                   lpszInStructDescr,
        IntPtr                                   lpData);

    /// <summary>
    /// The license struct holds an inline 256-character name, so dwStructSize must be 540 bytes.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32GetLicenseInfoW", CharSet=CharSet.Unicode) ]
    public static extern int Jet32GetLicenseInfo(
        int                                      hInterface,
        ref Jet32.JET32LICENSEINFODotNet         lpJet32LicenseInfo);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ProgramCheckDataId") ]
    public static extern int Jet32ProgramCheckDataId(
        int                                      hInterface,
        int                                      nModule,
        ref int                                  lplDataId);

/*
 Device manager and located IO functions
*/
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReadDeviceManagerPDO") ]
    public static extern int Jet32ReadDeviceManagerPDO(
        int                                      hInterface,
        byte                                     byOption,
        ushort                                   wAddrLen,
        ushort                                   wDataLen,
        byte                                     byDataType,
        uint                                     dwDeviceId,
        ushort                                   wObjIdx,
        byte                                     bySubIdx,
        ref ushort                               lpwDataLenResp,
        ref byte                                 lpbyBuffer,
        int                                      nBufferLength);

    /// <summary>
    /// lpbyBuffer is a ref byte, so ref buf[0] of a byte array exposes the pinned array; wDataLen
    /// is a ushort and cannot exceed 65535.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32WriteDeviceManagerPDO") ]
    public static extern int Jet32WriteDeviceManagerPDO(
        int                                      hInterface,
        byte                                     byOption,
        ushort                                   wAddrLen,
        ushort                                   wDataLen,
        byte                                     byDataType,
        uint                                     dwDeviceId,
        ushort                                   wObjIdx,
        byte                                     bySubIdx,
        ref byte                                 lpbyBuffer);

    /// <summary>
    /// Same signature as Jet32ReadLocatedIO but a different native entry. The response length comes
    /// back through lpwDataLenResp, and nBufferLength tells the native side how many bytes the
    /// buffer holds.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReadLocatedIOAddress") ]
    public static extern int Jet32ReadLocatedIOAddress(
        int                                      hInterface,
        int                                      bIndirect,
        uint                                     dwAddress,
        ref ushort                               lpwDataLenResp,
        ref byte                                 lpbyBuffer,
        int                                      nBufferLength);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReadLocatedIO") ]
    public static extern int Jet32ReadLocatedIO(
        int                                      hInterface,
        int                                      bIndirect,
        uint                                     dwAddress,
        ref ushort                               lpwDataLenResp,
        ref byte                                 lpbyBuffer,
        int                                      nBufferLength);

    /// <summary>
    /// wDataLen is the only length sent, and nothing on the managed side compares it with the byte
    /// array behind lpbyBuffer.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32WriteLocatedIO") ]
    public static extern int Jet32WriteLocatedIO(
        int                                      hInterface,
        int                                      bIndirect,
        uint                                     dwAddress,
        ushort                                   wDataLen,
        ref byte                                 lpbyBuffer);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReadLocatedPDO") ]
    public static extern int Jet32ReadLocatedPDO(
        int                                      hInterface,
        ushort                                   wAddrLen,
        ushort                                   wDataLen,
        byte                                     byDataType,
        uint                                     dwDeviceId,
        ushort                                   wObjIdx,
        byte                                     bySubIdx,
        ref ushort                               lpwDataLenResp,
        ref byte                                 lpbyBuffer,
        int                                      nBufferLength);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32WriteLocatedPDO") ]
    public static extern int Jet32WriteLocatedPDO(
        int                                      hInterface,
        ushort                                   wAddrLen,
        ushort                                   wDataLen,
        byte                                     byDataType,
        uint                                     dwDeviceId,
        ushort                                   wObjIdx,
        byte                                     bySubIdx,
        ref byte                                 lpbyBuffer);

    /// <summary>
    /// wArrayIdx is a 16-bit unsigned index placed between the address and the response length.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReadLocatedIOArrayIdx") ]
    public static extern int Jet32ReadLocatedIOArrayIdx(
        int                                      hInterface,
        int                                      bIndirect,
        uint                                     dwAddress,
        ushort                                   wArrayIdx,
        ref ushort                               lpwDataLenResp,
        ref byte                                 lpbyBuffer,
        int                                      nBufferLength);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32WriteLocatedIOArrayIdx") ]
    public static extern int Jet32WriteLocatedIOArrayIdx(
        int                                      hInterface,
        int                                      bIndirect,
        uint                                     dwAddress,
        ushort                                   wArrayIdx,
        ushort                                   wDataLen,
        ref byte                                 lpbyBuffer);

    /// <summary>
    /// The VBDotNet read forms replace ref byte with an IntPtr. The caller allocates nBufferLength
    /// bytes of unmanaged memory, and after the call copies out the number of bytes reported in
    /// lpwDataLenResp with Marshal.Copy.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReadDeviceManagerPDO") ]
    public static extern int Jet32ReadDeviceManagerPDOVBDotNet(
        int                                      hInterface,
        byte                                     byOption,
        ushort                                   wAddrLen,
        ushort                                   wDataLen,
        byte                                     byDataType,
        uint                                     dwDeviceId,
        ushort                                   wObjIdx,
        byte                                     bySubIdx,
        ref ushort                               lpwDataLenResp,
        IntPtr                                   lpbyBuffer,
        int                                      nBufferLength);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32WriteDeviceManagerPDO") ]
    public static extern int Jet32WriteDeviceManagerPDOVBDotNet(
        int                                      hInterface,
        byte                                     byOption,
        ushort                                   wAddrLen,
        ushort                                   wDataLen,
        byte                                     byDataType,
        uint                                     dwDeviceId,
        ushort                                   wObjIdx,
        byte                                     bySubIdx,
        IntPtr                                   lpbyBuffer);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReadLocatedIOAddress") ]
    public static extern int Jet32ReadLocatedIOAddressVBDotNet(
        int                                      hInterface,
        int                                      bIndirect,
        uint                                     dwAddress,
        ref ushort                               lpwDataLenResp,
        IntPtr                                   lpbyBuffer,
        int                                      nBufferLength);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReadLocatedIO") ]
    public static extern int Jet32ReadLocatedIOVBDotNet(
        int                                      hInterface,
        int                                      bIndirect,
        uint                                     dwAddress,
        ref ushort                               lpwDataLenResp,
        IntPtr                                   lpbyBuffer,
        int                                      nBufferLength);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32WriteLocatedIO") ]
    public static extern int Jet32WriteLocatedIOVBDotNet(
        int                                      hInterface,
        int                                      bIndirect,
        uint                                     dwAddress,
        ushort                                   wDataLen,
        IntPtr                                   lpbyBuffer);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReadLocatedPDO") ]
    public static extern int Jet32ReadLocatedPDOVBDotNet(
        int                                      hInterface,
        ushort                                   wAddrLen,
        ushort                                   wDataLen,
        byte                                     byDataType,
        uint                                     dwDeviceId,
        ushort                                   wObjIdx,
        byte                                     bySubIdx,
        ref ushort                               lpwDataLenResp,
        IntPtr                                   lpbyBuffer,
        int                                      nBufferLength);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32WriteLocatedPDO") ]
    public static extern int Jet32WriteLocatedPDOVBDotNet(
        int                                      hInterface,
        ushort                                   wAddrLen,
        ushort                                   wDataLen,
        byte                                     byDataType,
        uint                                     dwDeviceId,
        ushort                                   wObjIdx,
        byte                                     bySubIdx,
        IntPtr                                   lpbyBuffer);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReadLocatedIOArrayIdx") ]
    public static extern int Jet32ReadLocatedIOArrayIdxVBDotNet(
        int                                      hInterface,
        int                                      bIndirect,
        uint                                     dwAddress,
        ushort                                   wArrayIdx,
        ref ushort                               lpwDataLenResp,
        IntPtr                                   lpbyBuffer,
        int                                      nBufferLength);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32WriteLocatedIOArrayIdx") ]
    public static extern int Jet32WriteLocatedIOArrayIdxVBDotNet(
        int                                      hInterface,
        int                                      bIndirect,
        uint                                     dwAddress,
        ushort                                   wArrayIdx,
        ushort                                   wDataLen,
        IntPtr                                   lpbyBuffer);

    /// <summary>
    /// The SDO reader takes no byOption and no wAddrLen, unlike the PDO reader, but otherwise uses
    /// the same buffer and response-length arguments.
    /// </summary>
    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReadDeviceManagerSDO") ]
    public static extern int Jet32ReadDeviceManagerSDO(
        int                                      hInterface,
        ushort                                   wDataLen,
        byte                                     byDataType,
        uint                                     dwDeviceId,
        ushort                                   wObjIdx,
        byte                                     bySubIdx,
        ref ushort                               lpwDataLenResp,
        ref byte                                 lpbyBuffer,
        int                                      nBufferLength);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32WriteDeviceManagerSDO") ]
    public static extern int Jet32WriteDeviceManagerSDO(
        int                                      hInterface,
        ushort                                   wDataLen,
        byte                                     byDataType,
        uint                                     dwDeviceId,
        ushort                                   wObjIdx,
        byte                                     bySubIdx,
        ref byte                                 lpbyBuffer);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32ReadDeviceManagerSDO") ]
    public static extern int Jet32ReadDeviceManagerSDOVBDotNet(
        int                                      hInterface,
        ushort                                   wDataLen,
        byte                                     byDataType,
        uint                                     dwDeviceId,
        ushort                                   wObjIdx,
        byte                                     bySubIdx,
        ref ushort                               lpwDataLenResp,
        IntPtr                                   lpbyBuffer,
        int                                      nBufferLength);

    [ DllImportAttribute(szDllImportName, EntryPoint = "Jet32WriteDeviceManagerSDO") ]
    public static extern int Jet32WriteDeviceManagerSDOVBDotNet(
        int                                      hInterface,
        ushort                                   wDataLen,
        byte                                     byDataType,
        uint                                     dwDeviceId,
        ushort                                   wObjIdx,
        byte                                     bySubIdx,
        IntPtr                                   lpbyBuffer);

/*
 Define strucures JET32_SRAM_INIT
*/
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct SRAMINITWDotNet {
        /// <summary>
        /// Two 30-character inline strings (60 bytes each) after two 4-byte fields give 128 bytes,
        /// and each string keeps 29 usable characters plus its terminator.
        /// </summary>
        public uint                              dwStructSize;                       /* Size of this structure                             */
        public int                               nNumberOfBytes;                     /* Size, in bytes of SRAM to be loaded or saved       */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public string szControllerName;     /* The controller name                                */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public string szInterface;          /* The interface to be used                           */
    } ;

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct DAINITWDotNet {
        public uint                              dwStructSize;                       /* Size of this structure                             */
        public int                               nNumberOfItems;                     /* Size, in items of SRAM to be loaded or saved       */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public string szControllerName;     /* The controller name                                */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public string szInterface;          /* The interface to be used                           */
    } ;

    /* Define strucures JET32_OS_INIT */
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct OSINITWDotNet
    {
        /// <summary>
        /// Six 4-byte fields plus two 30-character strings give 24 + 120 = 144 bytes.
        /// </summary>
        public uint dwStructSize;                 /* Size of this structure                             */
        public int nLoaderSize;                   /* Size, in bytes of loader data to be loaded or saved */
        public int nSystemSize;                   /* Size, in bytes of system data to be loaded or saved */
        public int nSlotNumber;                   /* Slot number of the target                          */
        public int nModuleNumber;                 /* Module number of the target                        */
        public int nSlaveNumber;                  /* Slave number of the target                         */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public string szControllerName;     /* The controller name                                */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public string szInterface;           /* The interface to be used                           */
    }

    /* Define strucures JET32_PROG_INIT */
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct PROGINITWDotNet
    {
        /// <summary>
        /// Layout adds up to 736 bytes: 8 bytes of header, 60 and 60 for the names, 40 and 40 for
        /// the short program name and date, 8 for the two ints, and 520 for the 260-character long
        /// name.
        /// </summary>
        public uint dwStructSize;                 /* Size of this structure                             */
        public int nNumberOfBytes;                /* Size, in bytes of RAM/Flash to be loaded or saved  */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public string szControllerName;     /* The controller name                                */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public string szInterface;           /* The interface to be used                           */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public string szProgName;            /* Short program name for Startup-File creation       */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public string szProgDate;            /* Program date for checking program header at download time */
        public int lProgVersion;                  /* Program software version for checking program header at download time */
        public int bFTPTransfer;                  /* This flag is set by the function ConnectExW to indicate if a large copy action             */
                                                  /* that could stop the realtime engine can be executed via the TCP-connection                */
                                                  /* This setting can be overwritten forcing the FTP transfer capability with the flags        */
                                                  /* "dwDownloadFlagForceFTPTransfer" "dwUploadFlagForceFTPTransfer" "dwFileFlagForceFTPTransfer"  */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string szLongProgName;       /* Long program name for Startup-File creation        */
    }

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct RAMFLASHINITWDotNet {
        /// <summary>
        /// Same 128-byte layout as SRAMINITWDotNet, with a step count in place of a byte count.
        /// </summary>
        public uint                              dwStructSize;                       /* Size of this structure                             */
        public int                               nNumberOfSteps;                     /* Size, in steps of the RAM-Flash transfer           */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public string szControllerName;     /* The controller name                                */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public string szInterface;          /* The interface to be used                           */
    } ;

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct FILETRANSFERNEWFILEWDotNet {
        /// <summary>
        /// Two 260-character names (520 bytes each) between two leading 4-byte fields and a
        /// trailing uint give 1052 bytes.
        /// </summary>
        public uint                              dwStructSize;                       /* Size of this structure                             */
        public int                               bUpload;                            /* TRUE = upload, FALSE = download                    */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string szFileName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string szRemFileName;           /* Local and remote file name                         */
        public uint                              dwFileSize;                         /* The file size of the recently started file         */
    } ;

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct FILETOTRANSERWDotNet {
        /// <summary>
        /// 4 bytes of size plus two 260-character UTF-16 paths give 1044 bytes. The FTP list
        /// helpers use that figure as their element stride, so 3 files occupy 3132 bytes of
        /// unmanaged memory.
        /// </summary>
        public uint                              dwStructSize;                       /* Size of this structure                             */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string szFilePath;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string szRemFilePath;            /* Local and remote file name                         */
    } ;

    public struct FILELISTTOTRANSERWDotNet {
        /// <summary>
        /// No StructLayout attribute is given, so default sequential layout applies: 16 bytes in a
        /// 64-bit process and 12 in a 32-bit one. It is blittable, so passing it by ref hands the
        /// native side a direct pointer.
        /// </summary>
        public uint                              dwStructSize;                       /* Size of this structure                             */
        public int                               nNoOfFiles;                         /* The number of files to be transfered               */
        public IntPtr                            lpFileNameArray;                    /* This pointer contains an array of structures (nNoOfFiles) filled with the */
                                                                                     /* file path elements (each struct of type JET32_FILE_TO_TRANSFER_W) */
    } ;

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct FILETRANSFERINITWDotNet {
        /// <summary>
        /// Three 4-byte fields plus two 30-character strings give 132 bytes.
        /// </summary>
        public uint                              dwStructSize;                       /* Size of this structure                             */
        public int                               bUpload;                            /* TRUE = upload, FALSE = download                    */
        public int                               nNoOfFilesToTransfer;               /* Size, in files of user defined multifile transfer  */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public string szControllerName;     /* The controller name                                */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public string szInterface;          /* The interface to be used                           */
    } ;

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct INTERFACEPARAMWDotNet {
        /// <summary>
        /// In a 64-bit process this layout is 96 bytes: the embedded 16-byte CONNECTPARAMDotNet
        /// follows three 4-byte fields, and the three string pointers start at offset 48.
        /// byCanNodeId is one byte followed by three padding bytes before dwCanIOPort. In a 32-bit
        /// process the pointers shrink to 4 bytes and the total is 84.
        /// </summary>
        public uint                              dwStructSize;                       /* The size of this structure                         */
        public JET32INTERFACEDotNet              jet32Interface;                     /* The interface to be addressed                      */
        public Int32                             nControllerType;                    /* The type of the controller                         */
        public CONNECTPARAMDotNet                connectParam;                       /* Connnection parameters for serial connections      */
        /// <summary>
        /// The IP address is a uint in the same form that Jet32ConvertIPAddressW writes.
        /// </summary>
        public UInt32                            ulIPAddress;                        /* The IP address for TCP/IP connections              */
        public UInt16                            wSendPortNo;                        /* The send port number for TCP/IP connections        */
        public UInt16                            wRecvPortNo;                        /* The returning port number                          */
        public Int32                             nInterfaceNo;                       /* Network interface number for ICS (Internet Connection Sharing) */
        public UInt16                            wPortAddress;                       /* portaddress for RPCs via Dagnet                    */
        public UInt16                            wTCPSendPortNo;                     /* The TCP/IP port number used while downloading      */
                                                                                     /* when this isn't zero, it must be identical with wSendPortNo! */
        public int                               bUseTcpIp;                          /* Every download and upload is done via tcp regardless of realtime capabilities */
        /// <summary>
        /// The three string fields marshal as pointers to temporary UTF-16 copies that exist only
        /// during the call receiving the structure. A null string becomes a null pointer.
        /// </summary>
        public string                            lpszURI;                            /* Universal Address: "SOAP-LPJ3-0123-456@172.16.205.132:5050" */
        public string                            lpszUsername;                       /* Option for user to login via http                  */
        public string                            lpszPassword;                       /* Option for password to login via http              */
        public int                               nCanHw;                             /* PeakType: USBBUS1 = 81, PCAN_USBBUS1 */
        public Byte                              byCanNodeId;                        /* Node id for CAN controller address                 */
        public UInt32                            dwCanIOPort;                        /* IO Port address to use                             */
        public UInt16                            wCanInterrupt;                      /* Hardware Interrupt (number)                        */
        public int                               nCanDeviceIdx;                      /* CAN device index                                   */
        public int                               nCanInterfaceIdx;                   /* CAN interface index                                */
    } ;

    public struct CONNECTINFODotNet {
        /// <summary>
        /// No StructLayout attribute is given; default sequential layout applies. The mixed ushort,
        /// int and byte fields introduce padding, so Marshal.SizeOf returns 60 rather than the
        /// 49-byte sum of the fields. The struct contains no strings, so it is blittable and passes
        /// by ref as a direct pointer.
        /// </summary>
        public uint                              dwSize;                             /* Size of this structure                             */
        public Int32                             bSizeError;                         /* Flag telling if the size parameter was faulty      */
        public Int32                             idController;                       /* Telegram, in case of protocol JET-way, only equal to id controller in the project */
        public UInt16                            wControllerVersion;                 /* The controller version number ( 0xFFFF or 0x0129 ) */
        public UInt32                            dwBaudrate;                         /* Highest achievable serial baudrate                 */
        public UInt16                            wTimeout;                           /* Highest achievable serial timeout setting          */
        public int                               bOldProtocolForced;                 /* Flag indicating not to use the JBUS protocol at all */
        public UInt16                            wBranchVersion;                     /* Detected branch and compile date of the firmware   */
        public Int32                             nCanHardware;                       /* The Can hardware                                   */
                                                                                     /* LOBYTE: none, Peak ...                             */
                                                                                     /* HIBYTE: 0/1                                        */
        public Byte                              byCanNodeID;                        /* The controllers Can-Node                           */
        public int                               nProtocolType;                      /* The protocol type used to speak with the controller */
        public int                               nProtocolVersion;                   /* The version this protocol has on the controller    */
        public UInt16                            wControllerOption;                  /* The detected controller option                     */
        public int                               nJetVMVersion;                      /* The JetVM-branch version                           */
        public Byte                              byFeatureByte;                      /* A feature byte defining the controllers capabilities */
    };

/*
 Define enum for the protocol type
*/
    public enum JET32PROTOCOLTYPEDotNet {
        /// <summary>
        /// Values 0 to 3. CONNECTINFODotNet.nProtocolType is a plain int, so a cast is needed to
        /// compare it with these members.
        /// </summary>
        eJet32ProtTypePCOM                          =  0,
        eJet32ProtTypeXCOM                          =  1,
        eJet32ProtTypeJETWay                        =  2,
        eJet32ProtTypePCPPLC                        =  3
    } ;
    
#pragma warning restore IDE1006 // Benennungsstile

    /* Define overloaded functions for size specific C#.Net calls */

    #region JET32GetDateTime

    public static bool Jet32GetDateTimeDotNet(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        bool                                     bIndirect,
        int                                      lOffset,
        ref DateTime                             structDateTime)
    {
        // Starts from a zeroed struct that Jet32GetDateTime2 fills through its address. bIndirect
        // becomes 0 or 1 via Convert.ToInt32 before crossing into native code.
        JET32DATETIMEDotNet structInt32DateTime = new JET32DATETIMEDotNet();

        int nRet=Jet32GetDateTime2(hInterface, dwRegisterNumber, Convert.ToInt32(bIndirect), lOffset, ref structInt32DateTime);

        // A zero result returns false at once and leaves structDateTime untouched, so the caller's
        // previous value survives a failed read.
        if(!Convert.ToBoolean(nRet))
            return false;

        // Each uint field goes through Convert.ToInt32, which throws OverflowException above
        // 2147483647. The DateTime constructor then throws ArgumentOutOfRangeException for values
        // such as month 13 or day 0. Neither exception is caught, so an impossible controller
        // value escapes as an exception rather than as false. The result has
        // DateTimeKind.Unspecified.
        structDateTime = new DateTime(
            Convert.ToInt32(structInt32DateTime.dwYear),
            Convert.ToInt32(structInt32DateTime.dwMonth),
            Convert.ToInt32(structInt32DateTime.dwDay),
            Convert.ToInt32(structInt32DateTime.dwHour),
            Convert.ToInt32(structInt32DateTime.dwMinute),
            Convert.ToInt32(structInt32DateTime.dwSecond),
            Convert.ToInt32(structInt32DateTime.dwMilliseconds));
        
        return true;
    }

    #endregion JET32GetDateTime

    #region JET32SetDateTime

    /// <summary>
    /// Copies the seven DateTime components into JET32DATETIMEDotNet without any time-zone
    /// conversion, so the wall-clock values are sent exactly as the DateTime holds them. Ticks
    /// below one millisecond are dropped because only Millisecond is transferred. Returns true when
    /// Jet32SetDateTime2 returns nonzero.
    /// </summary>
    public static bool Jet32SetDateTimeDotNet(
        int                                      hInterface,
        uint                                     dwRegisterNumber,
        bool                                     bIndirect,
        int                                      lOffset,
        DateTime                                 structDateTime)
    {
        JET32DATETIMEDotNet structInt32DateTime = new JET32DATETIMEDotNet();

        // Convert.ToUInt32 cannot fail here because every DateTime component is non-negative and
        // bounded: Year 1 to 9999, Month 1 to 12, Millisecond 0 to 999.
        structInt32DateTime.dwYear = Convert.ToUInt32(structDateTime.Year);
        structInt32DateTime.dwMonth = Convert.ToUInt32(structDateTime.Month);
        structInt32DateTime.dwDay = Convert.ToUInt32(structDateTime.Day);
        structInt32DateTime.dwHour = Convert.ToUInt32(structDateTime.Hour);
        structInt32DateTime.dwMinute = Convert.ToUInt32(structDateTime.Minute);
        structInt32DateTime.dwSecond = Convert.ToUInt32(structDateTime.Second);
        structInt32DateTime.dwMilliseconds = Convert.ToUInt32(structDateTime.Millisecond);

        // bIndirect is turned into 0 or 1 the same way as in the getter, and the struct is passed
        // by ref so the native side reads it in place.
        return Convert.ToBoolean(Jet32SetDateTime2(hInterface, dwRegisterNumber, Convert.ToInt32(bIndirect), lOffset, ref structInt32DateTime));
    }

    #endregion JET32SetDateTime

    #region JET32GetFileDate

    /// <summary>
    /// Same conversion as Jet32GetDateTimeDotNet, but the source is the date that Jet32GetFileDate2
    /// reports for lpszFile, whose import sits with the directory functions below. A false return
    /// leaves structDateTime unchanged, and invalid field values surface as exceptions from
    /// Convert.ToInt32 or the DateTime constructor.
    /// </summary>
    public static bool Jet32GetFileDate(
        int hInterface,
        string lpszFile,
        ref DateTime structDateTime)
    {
        JET32DATETIMEDotNet structInt32DateTime = new JET32DATETIMEDotNet();

        int nRet = Jet32GetFileDate2(hInterface, lpszFile, ref structInt32DateTime);

        if(!Convert.ToBoolean(nRet))
            return false;

        structDateTime = new DateTime(
            Convert.ToInt32(structInt32DateTime.dwYear),
            Convert.ToInt32(structInt32DateTime.dwMonth),
            Convert.ToInt32(structInt32DateTime.dwDay),
            Convert.ToInt32(structInt32DateTime.dwHour),
            Convert.ToInt32(structInt32DateTime.dwMinute),
            Convert.ToInt32(structInt32DateTime.dwSecond),
            Convert.ToInt32(structInt32DateTime.dwMilliseconds));
        
        return true;
    }

    #endregion JET32GetFileDate

    #region JET32DownloadFTPFileList

    /// <summary>
    /// Pairs two sequences into FILETOTRANSERWDotNet entries by position, writes them into one
    /// unmanaged block, and hands the block to Jet32DownloadFTPFileListW inside a
    /// FILELISTTOTRANSERWDotNet header. Each sequence is enumerated twice, once to count and once
    /// to fill, so both must yield the same items both times. A sequence that yields more items on
    /// the second pass drives the index past the array and throws IndexOutOfRangeException.
    /// </summary>
    public static bool Jet32DownloadFTPFileList(
        int                                      hInterface,
        IEnumerable<string>                      listLocalFiles,
        IEnumerable<string>                      listRemoteFiles,
        bool                                     bProgressDialog,
        uint                                     dwFlags,
        Jet32.Jet32TransferCallbackProc          lpfnCallback,
        IntPtr                                   lpParam)
    {
        // Counting by enumeration works for any IEnumerable, including ones without a Count
        // property, at the cost of a full extra pass.
        int nNoOfLocalFiles = 0;
        foreach (string strLocalFile in listLocalFiles)
            nNoOfLocalFiles += 1;

        int nNoOfRemoteFiles = 0;
        foreach (string strRemFile in listRemoteFiles)
            nNoOfRemoteFiles += 1;

        Jet32.FILELISTTOTRANSERWDotNet fileListToTransfer = new Jet32.FILELISTTOTRANSERWDotNet();
        fileListToTransfer.dwStructSize = Convert.ToUInt32(Marshal.SizeOf(typeof(Jet32.FILELISTTOTRANSERWDotNet)));
        fileListToTransfer.nNoOfFiles = nNoOfLocalFiles;
        // The entry count is the longer of the two lists. With 3 local and 2 remote names it is 3,
        // and the third entry gets a local path but keeps a null szRemFilePath.
        if (nNoOfRemoteFiles > fileListToTransfer.nNoOfFiles)
            fileListToTransfer.nNoOfFiles = nNoOfRemoteFiles;
        fileListToTransfer.lpFileNameArray = new System.IntPtr();
        // The array elements start zeroed, so any field not assigned below keeps 0 or null.
        Jet32.FILETOTRANSERWDotNet[] arrFilesToTransfer = new Jet32.FILETOTRANSERWDotNet[fileListToTransfer.nNoOfFiles];

        int nArrIndex = 0;
        foreach (string strLocalFile in listLocalFiles)
        {
            // dwStructSize is set in whichever loop walks the longer list, so every entry gets it,
            // including those beyond the shorter list. When the local list is at least as long,
            // this loop sets it for all entries; otherwise the remote loop does. With equal
            // lengths only this loop sets it.
            if (fileListToTransfer.nNoOfFiles == nNoOfLocalFiles)
                arrFilesToTransfer[nArrIndex].dwStructSize = Convert.ToUInt32(Marshal.SizeOf(typeof(Jet32.FILETOTRANSERWDotNet)));
            arrFilesToTransfer[nArrIndex].szFilePath = strLocalFile;
            nArrIndex += 1;
        }
        // The index restarts at 0 so remote names line up with local names by position: the first
        // remote name pairs with the first local name.
        nArrIndex = 0;
        foreach (string strRemFile in listRemoteFiles)
        {
            if (fileListToTransfer.nNoOfFiles != nNoOfLocalFiles)
                arrFilesToTransfer[nArrIndex].dwStructSize = Convert.ToUInt32(Marshal.SizeOf(typeof(Jet32.FILETOTRANSERWDotNet)));
            arrFilesToTransfer[nArrIndex].szRemFilePath = strRemFile;
            nArrIndex += 1;
        }

        // Whether memory is allocated depends on the list length. With no files at all the
        // pointer stays zero and the native side gets an empty array pointer.
        if (fileListToTransfer.nNoOfFiles > 0)
        {
            // The stride comes from entry 0's dwStructSize. With at least one entry, the longer
            // list's loop has set it to Marshal.SizeOf of FILETOTRANSERWDotNet, 1044 bytes. For 3
            // files the allocation is 3132 bytes.
            int nSize = Convert.ToInt32(arrFilesToTransfer[0].dwStructSize);
            fileListToTransfer.lpFileNameArray = Marshal.AllocHGlobal(fileListToTransfer.nNoOfFiles * nSize);
            // The offset is tracked as a long, so the address arithmetic works in both 32- and
            // 64-bit processes. The paths are ByValTStr fields written inline by StructureToPtr,
            // so there are no per-entry allocations, and freeing the one block releases
            // everything.
            long nOffset = fileListToTransfer.lpFileNameArray.ToInt64();
            for (int i = 0; i < fileListToTransfer.nNoOfFiles; i++)
            {
                IntPtr temp = new System.IntPtr(nOffset);
                // fDeleteOld is false because the memory comes straight from AllocHGlobal and
                // holds no earlier structure whose resources would need releasing.
                Marshal.StructureToPtr(arrFilesToTransfer[i], temp, false);
                nOffset += nSize;
            }
        }
        else
            fileListToTransfer.lpFileNameArray = new System.IntPtr();

        // The header is blittable and passed by ref, so the native side sees it directly, along
        // with the block it points to, which stays valid until it is freed below. The marshaller
        // keeps the callback delegate alive for the duration of this synchronous call.
        int nRet = Jet32DownloadFTPFileListW(hInterface, ref fileListToTransfer, Convert.ToInt32(bProgressDialog), dwFlags, lpfnCallback, lpParam);

        // The block is freed whatever nRet is. With zero files the pointer is zero, and
        // FreeHGlobal does nothing for a zero pointer.
        Marshal.FreeHGlobal(fileListToTransfer.lpFileNameArray);

        return Convert.ToBoolean(nRet);
    }

    #endregion JET32DownloadFTPFileList

    #region JET32UploadFTPFileList

    /// <summary>
    /// Builds the list exactly as Jet32DownloadFTPFileList does, with the same pairing by position,
    /// size rules and double enumeration; only the final import differs.
    /// </summary>
    public static bool Jet32UploadFTPFileList(
        int                                      hInterface,
        IEnumerable<string>                      listLocalFiles,
        IEnumerable<string>                      listRemoteFiles,
        bool                                     bProgressDialog,
        uint                                     dwFlags,
        Jet32.Jet32TransferCallbackProc          lpfnCallback,
        IntPtr                                   lpParam)
    {
        int nNoOfLocalFiles = 0;
        foreach (string strLocalFile in listLocalFiles)
            nNoOfLocalFiles += 1;

        int nNoOfRemoteFiles = 0;
        foreach (string strRemFile in listRemoteFiles)
            nNoOfRemoteFiles += 1;

        Jet32.FILELISTTOTRANSERWDotNet fileListToTransfer = new Jet32.FILELISTTOTRANSERWDotNet();
        fileListToTransfer.dwStructSize = Convert.ToUInt32(Marshal.SizeOf(typeof(Jet32.FILELISTTOTRANSERWDotNet)));
        fileListToTransfer.nNoOfFiles = nNoOfLocalFiles;
        // The longer list decides the count, so unmatched entries carry only one of the two paths,
        // as in the download helper.
        if (nNoOfRemoteFiles > fileListToTransfer.nNoOfFiles)
            fileListToTransfer.nNoOfFiles = nNoOfRemoteFiles;
        fileListToTransfer.lpFileNameArray = new System.IntPtr();
        Jet32.FILETOTRANSERWDotNet[] arrFilesToTransfer = new Jet32.FILETOTRANSERWDotNet[fileListToTransfer.nNoOfFiles];

        int nArrIndex = 0;
        foreach (string strLocalFile in listLocalFiles)
        {
            // Same choice of loop for setting dwStructSize as in the download helper, so entry 0
            // always carries the stride whenever the list is non-empty.
            if (fileListToTransfer.nNoOfFiles == nNoOfLocalFiles)
                arrFilesToTransfer[nArrIndex].dwStructSize = Convert.ToUInt32(Marshal.SizeOf(typeof(Jet32.FILETOTRANSERWDotNet)));
            arrFilesToTransfer[nArrIndex].szFilePath = strLocalFile;
            nArrIndex += 1;
        }
        nArrIndex = 0;
        foreach (string strRemFile in listRemoteFiles)
        {
            if (fileListToTransfer.nNoOfFiles != nNoOfLocalFiles)
                arrFilesToTransfer[nArrIndex].dwStructSize = Convert.ToUInt32(Marshal.SizeOf(typeof(Jet32.FILETOTRANSERWDotNet)));
            arrFilesToTransfer[nArrIndex].szRemFilePath = strRemFile;
            nArrIndex += 1;
        }

        if (fileListToTransfer.nNoOfFiles > 0)
        {
            // The stride is 1044 bytes per entry; 2 files need 2088 bytes.
            int nSize = Convert.ToInt32(arrFilesToTransfer[0].dwStructSize);
            fileListToTransfer.lpFileNameArray = Marshal.AllocHGlobal(fileListToTransfer.nNoOfFiles * nSize);
            long nOffset = fileListToTransfer.lpFileNameArray.ToInt64();
            for (int i = 0; i < fileListToTransfer.nNoOfFiles; i++)
            {
                IntPtr temp = new System.IntPtr(nOffset);
                Marshal.StructureToPtr(arrFilesToTransfer[i], temp, false);
                nOffset += nSize;
            }
        }
        else
            fileListToTransfer.lpFileNameArray = new System.IntPtr();

        // The unmanaged block must stay allocated until this call returns, which is why the free
        // comes only afterwards.
        int nRet = Jet32UploadFTPFileListW(hInterface, ref fileListToTransfer, Convert.ToInt32(bProgressDialog), dwFlags, lpfnCallback, lpParam);

        Marshal.FreeHGlobal(fileListToTransfer.lpFileNameArray);

        return Convert.ToBoolean(nRet);
    }

    #endregion JET32UploadFTPFileList

    #region JET32GetLocalIPAddressses

    /// <summary>
    /// Asks for the local addresses with a 50-entry buffer. When the call fails with one specific
    /// last-error code, it retries with the count the native side reported; any other failure ends
    /// the loop and returns false. Addresses are appended to the caller's list without clearing it.
    /// A null list is accepted, in which case only the success flag is returned.
    /// </summary>
    public static bool Jet32GetLocalIPAddressesDotNet(
        ref List<uint> listIPAddresses)
    {
        int nNoElements = 50;
        bool bSuccess = false;

        while (!bSuccess)
        {
            // Each pass allocates a fresh array. ref arrIPAddresses[0] pins it, so the native side
            // writes directly into managed memory.
            uint[] arrIPAddresses = new uint[nNoElements];
            int nNoOfIPAddresses = 0;

            int nRet = Jet32GetLocalIPAddresses(ref arrIPAddresses[0], nNoElements, ref nNoOfIPAddresses);

            // On success the loop ends after this pass, whatever count was reported.
            if (Convert.ToBoolean(nRet))
            {
                bSuccess = true;
                if (listIPAddresses != null)
                {
                    // Only the first nNoOfIPAddresses entries are copied, so unused slots of the
                    // buffer never reach the list.
                    for (int i = 0; i < nNoOfIPAddresses; i++)
                        listIPAddresses.Add(arrIPAddresses[i]);
                }
            }
            else
            {
                // The last error is read right after the failed call. 536875051 is the one code
                // that leads to a retry; for it, nNoOfIPAddresses becomes the size of the next
                // buffer. Example: with 50 slots and a reported count of 64, the next pass
                // allocates 64.
                uint dwRet = Jet32GetLastError();
                if (dwRet != 536875051u)
                    break;
                else
                    nNoElements = nNoOfIPAddresses;
            }
        }
        return bSuccess;
    }

    #endregion JET32GetLocalIPAddresses

    #region JET32JetIPScan

    /// <summary>
    /// Runs a synchronous network scan into an unmanaged array of 100 records and grows the array
    /// to the reported device count when more devices answered than fit, repeating until the count
    /// fits. A failed scan returns false. Records are appended to the caller's list, and a null
    /// list is accepted, in which case only the success flag is returned.
    /// </summary>
    public static bool Jet32JetIPScanSyncDotNet(
        uint dwSourceIP,
        uint dwTimeout,
        ref List<Jet32.JET32IPSCANINFODotNet> listJetIP32ScanInfo)
    {
        int nNoElements = 100;
        bool bSuccess = false;

        while (!bSuccess)
        {
            Jet32.JET32IPSCANINFODotNet[] arrJetIP32ScanInfo = new Jet32.JET32IPSCANINFODotNet[nNoElements];
            // Marshal.SizeOf gives the native stride of 112 bytes under default alignment, so 100
            // elements take 11200 bytes.
            int nSizeDotnetStruct = Marshal.SizeOf(typeof(Jet32.JET32IPSCANINFODotNet));

            IntPtr nativeArray = Marshal.AllocHGlobal(nNoElements * nSizeDotnetStruct);
            long nOffset = nativeArray.ToInt64();
            // Every slot is written with dwStructSize set, so the native side finds the size in
            // each record, not just the first.
            for (int i = 0; i < nNoElements; i++)
            {
                IntPtr temp = new System.IntPtr(nOffset);
                arrJetIP32ScanInfo[i].dwStructSize = Convert.ToUInt32(nSizeDotnetStruct);
                Marshal.StructureToPtr(arrJetIP32ScanInfo[i], temp, false);
                nOffset += nSizeDotnetStruct;
            }

            int nNoOfDevices = 0;
            // nNoElements is sent as the capacity of the block, and the number of devices found is
            // written to nNoOfDevices.
            int nRet = Jet32JetIPScanSync(dwSourceIP, dwTimeout, nativeArray, nNoElements, ref nNoOfDevices);

            // A failed scan frees the block and leaves the loop with false, appending nothing.
            if (!Convert.ToBoolean(nRet))
            {
                bSuccess = false;
                Marshal.FreeHGlobal(nativeArray);
                break;
            }

            // Success requires the device count to fit. With 100 slots and 130 devices, nothing is
            // read and the next pass allocates 130 slots; a count of 100 or less is read back at
            // once.
            bSuccess = (nNoOfDevices <= nNoElements) ? true : false;
            if (bSuccess)
            {
                if (listJetIP32ScanInfo != null)
                {
                    // Reading restarts at the block's base and walks only nNoOfDevices slots. Each
                    // slot is converted with PtrToStructure into a new managed struct whose
                    // strings and MAC array are fresh managed objects.
                    nOffset = nativeArray.ToInt64();
                    for (int i = 0; i < nNoOfDevices; i++)
                    {
                        IntPtr temp = new System.IntPtr(nOffset);
                        arrJetIP32ScanInfo[i] = (Jet32.JET32IPSCANINFODotNet)Marshal.PtrToStructure(
                                                                                          temp, typeof(Jet32.JET32IPSCANINFODotNet));
                        listJetIP32ScanInfo.Add(arrJetIP32ScanInfo[i]);
                        nOffset += nSizeDotnetStruct;
                    }
                }
            }
            else
                nNoElements = nNoOfDevices;

            // The block is freed on both the success and the retry path, so each pass owns exactly
            // one allocation.
            Marshal.FreeHGlobal(nativeArray);
        }
        return bSuccess;
    }

    /// <summary>
    /// nMaxLen is the element count of the block at lpJetIP32ScanInfo, as the helper passes it. The
    /// helper treats a count above nMaxLen in lpnNoOfDevices as a request to retry with a larger
    /// block.
    /// </summary>
    [DllImport(szDllImportName, EntryPoint = "Jet32JetIPScanSyncW", CharSet = CharSet.Unicode)]
    public static extern int Jet32JetIPScanSync(
        uint                                     dwSourceIP,
        uint                                     dwTimeout,
        IntPtr                                   lpJetIP32ScanInfo,
        int                                      nMaxLen,
        ref int                                 lpnNoOfDevices);

    /// <summary>
    /// The uint written to lpdwThreadID is the value Jet32AbortJetIPScan takes. The callback
    /// delegate has to stay referenced for as long as the native side can still call it.
    /// </summary>
    [DllImport(szDllImportName, EntryPoint = "Jet32JetIPScanAsyncW", CharSet = CharSet.Unicode)]
    public static extern int Jet32JetIPScanAsync(
        uint                                     dwSourceIP,
        uint                                     dwTimeout,
        Jet32.JetIPScanCallbackProc              lpfnCallback,
        System.IntPtr                            lpParam,
        ref uint                                 lpdwThreadID);

    /// <summary>
    /// Takes the thread id returned by Jet32JetIPScanAsync; Jet32AbortAllJetIPScans needs no id.
    /// </summary>
    [DllImport(szDllImportName, EntryPoint = "Jet32AbortJetIPScan")]
    public static extern int Jet32AbortJetIPScan(
        uint                                     dwThreadID);

    [DllImport(szDllImportName, EntryPoint = "Jet32AbortAllJetIPScans")]
    public static extern int Jet32AbortAllJetIPScans();

    #endregion JET32JetIPScan

    #region Directory and JetIO file handling

    /// <summary>
    /// The options are int-valued but Jet32PrepareFilesOfDirectory takes a Byte, so a cast such as
    /// (byte)eJet32DirFuncOptionFilesOnly is needed.
    /// </summary>
    public enum JET32DIRFUNCOPTIONSDotNet {
        eJet32DirFuncOptionAll                      = 49,
        eJet32DirFuncOptionFilesOnly                = 50,
        eJet32DirFuncOptionFoldersOnly              = 51
    } ;

    [DllImport(szDllImportName, EntryPoint = "Jet32SetCurrentDirectoryW", CharSet = CharSet.Unicode)]
    public static extern int Jet32SetCurrentDirectory(
        int                                      hInterface,
        string                                   lpszDirectory);

    /// <summary>
    /// The optional nMaxLen defaults to 260, so a StringBuilder created with new StringBuilder(260)
    /// matches the default. A smaller capacity combined with the default length tells the native
    /// side it has more room than was marshalled.
    /// </summary>
    [DllImport(szDllImportName, EntryPoint = "Jet32GetCurrentDirectoryW", CharSet = CharSet.Unicode)]
    public static extern int Jet32GetCurrentDirectory(
        int                                      hInterface,
        System.Text.StringBuilder                lpszDirectory,
        int                                      nMaxLen = 260);

    /// <summary>
    /// The uint written to lpdwCookie is the only value the later Jet32GetNextFileName and
    /// Jet32ShutdownFilesOfDirectoryList calls take to identify the listing; neither takes
    /// hInterface. The file count is written through lpnNoOfFiles, and the filter crosses as a
    /// temporary UTF-16 string.
    /// </summary>
    [DllImport(szDllImportName, EntryPoint = "Jet32PrepareFilesOfDirectoryW", CharSet = CharSet.Unicode)]
    public static extern int Jet32PrepareFilesOfDirectory(
        int                                      hInterface,
        Byte                                     byOption,
        string                                   lpszFilter,
        ref uint                                 lpdwCookie,
        ref int                                  lpnNoOfFiles);

    /// <summary>
    /// Each call writes one name into the builder and sets the int behind lpbEOF. nMaxLen should
    /// match the builder's Capacity.
    /// </summary>
    [DllImport(szDllImportName, EntryPoint = "Jet32GetNextFileNameW", CharSet = CharSet.Unicode)]
    public static extern int Jet32GetNextFileName(
        uint                                     dwCookie,
        System.Text.StringBuilder                lpszFileName,
        int                                      nMaxLen,
        ref int                                  lpbEOF);

    [DllImport(szDllImportName, EntryPoint = "Jet32ShutdownFilesOfDirectoryList")]
    public static extern int Jet32ShutdownFilesOfDirectoryList(
        uint                                     dwCookie);

    [DllImport(szDllImportName, EntryPoint = "Jet32STXCreateDirectoryW", CharSet = CharSet.Unicode)]
    public static extern int Jet32STXCreateDirectory(
        int                                      hInterface,
        string                                   lpszDirectory);

    /// <summary>
    /// The size is a uint, so values up to 4294967295 bytes are representable.
    /// </summary>
    [DllImport(szDllImportName, EntryPoint = "Jet32GetFileSizeW", CharSet = CharSet.Unicode)]
    public static extern int Jet32GetFileSize(
        int                                      hInterface,
        string                                   lpszFile,
        ref uint                                 lpdwFileSize);

    [DllImport(szDllImportName, EntryPoint = "Jet32GetFileCRCW", CharSet = CharSet.Unicode)]
    public static extern int Jet32GetFileCRC(
        int                                      hInterface,
        string                                   lpszFile,
        ref uint                                 lpdwCRC);

    [DllImport(szDllImportName, EntryPoint = "Jet32GetFileDate2W", CharSet = CharSet.Unicode)]
    public static extern int Jet32GetFileDate2(
        int                                      hInterface,
        string                                   lpszFile,
        ref JET32DATETIMEDotNet                  lpFileDate);

    /// <summary>
    /// byFlags takes dwFileOpenFlagRead or dwFileOpenFlagWrite cast to byte. The int written to
    /// lplFileID is the lFileID that Jet32CloseFile, Jet32FileRead and Jet32FileWrite take.
    /// </summary>
    [DllImport(szDllImportName, EntryPoint = "Jet32OpenFileW", CharSet = CharSet.Unicode)]
    public static extern int Jet32OpenFile(
        int                                      hInterface,
        string                                   lpszFile,
        Byte                                     byFlags,
        ref int                                  lplFileID);

    [DllImport(szDllImportName, EntryPoint = "Jet32CloseFile")]
    public static extern int Jet32CloseFile(
        int                                      hInterface,
        int                                      lFileID);

    /// <summary>
    /// chEOL crosses as one ANSI byte because this import sets no CharSet. lpbyData takes ref
    /// buf[0] of a byte array that the runtime pins, and nothing on the managed side checks the
    /// array length against lSize. The number of bytes returned is written to lplRetSize.
    /// </summary>
    [DllImport(szDllImportName, EntryPoint = "Jet32FileRead")]
    public static extern int Jet32FileRead(
        int                                      hInterface,
        int                                      lFileID,
        int                                      lSize,
        Byte                                     byFlags,
        char                                     chEOL,
        ref int                                  lplRetSize,
        ref Byte                                 lpbyData);

    /// <summary>
    /// lSize bytes starting at ref buf[0] are handed to the native side; as with reading, the array
    /// length is not checked against lSize here.
    /// </summary>
    [DllImport(szDllImportName, EntryPoint = "Jet32FileWrite")]
    public static extern int Jet32FileWrite(
        int                                      hInterface,
        int                                      lFileID,
        int                                      lSize,
        ref Byte                                 lpbyData);

    /// <summary>
    /// Both names are passed explicitly as LPWStr, matching the CharSet.Unicode of the import.
    /// </summary>
    [DllImport(szDllImportName, EntryPoint = "Jet32RenameFileW", CharSet = CharSet.Unicode)]
    public static extern int Jet32RenameFile(
        int                                      hInterface,
   [MarshalAs(UnmanagedType.LPWStr)]     string lpszFile,
   [MarshalAs(UnmanagedType.LPWStr)]     string lpszNewFileName);

    [DllImport(szDllImportName, EntryPoint = "Jet32RemoveFileW", CharSet = CharSet.Unicode)]
    public static extern int Jet32RemoveFile(
        int                                      hInterface,
   [MarshalAs(UnmanagedType.LPWStr)]     string lpszFile);

    [DllImport(szDllImportName, EntryPoint = "Jet32FileFunctionsSupported")]
    public static extern int Jet32FileFunctionsSupported(
        int                                      hInterface,
        ref int                                  lpbResult);

    /// <summary>
    /// The result arrives as a BOOL through lpbDoesExist, separate from the int return of the call.
    /// </summary>
    [DllImport(szDllImportName, EntryPoint = "Jet32FileExistsW", CharSet = CharSet.Unicode)]
    public static extern int Jet32FileExists(
        int                                      hInterface,
        string                                   lpszFile,
        ref int                                  lpbDoesExist);

    #endregion Directory and JetIO file handling

    /// <summary>
    /// Takes two ushort values of the same names and types as the node identification fields in
    /// JET32IPSCANINFODotNet. It writes a controller id through the ref int and a name into the
    /// builder, and nMaxLen should match the builder's Capacity.
    /// </summary>
    [DllImport(szDllImportName, EntryPoint = "Jet32FindControllerW", CharSet = CharSet.Unicode)]
    public static extern int Jet32FindController(
        ushort                                   wNodeIdentification,
        ushort                                   wNodeIdentificationType,
        ref int                                  nControllerID,
        StringBuilder                            lpszControllerName,
        int                                      nMaxLen);
} // public class Jet32
} // namespace Solnolia.Jet64DotNet
