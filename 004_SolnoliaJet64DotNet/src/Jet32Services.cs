/*
 * Declares the native interface to a 64-bit driver's service API: enums for service, event and
 * controller memory types, sequential structs that describe an item's address and an event record,
 * a stdcall event delegate, and the extern entry points. Integer ids tie the calls together. A
 * service id written by Jet32GetFreeServiceId goes to Jet32AddService, groups are added under a
 * service by id or by name, and items are added to a group, each with a JET32CTRLDESTDotNet
 * address. Jet32SetEvent registers the callback and writes a cookie for Jet32KillEvent, and each
 * JET32SERVICEEVENTDotNet record carries an lpvValue that the Get...FromVariant functions read.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Solnolia.Jet64DotNet
{
    /// <summary>
    /// Import DLL for the Jet64 Services functions
    /// </summary>
    public class Jet32Services
    {
        /// <summary>
        /// The "Jet32Ex" 64Bit driver functions (DLL name) to import
        /// </summary>

        #region Konstanten
        private const string szDllImportName = "Jet64Ex2.dll";
        #endregion

        /////////////////////////////////////////////////////////////////////////////////////////////
        //
        // Jet32-Services-API DOTNET specific declaration
        //
        /////////////////////////////////////////////////////////////////////////////////////////////

        #region Constant definitions

        public enum JET32SERVICETYPEDotNet
        { 
	        /// <summary>
	        /// Passed as typeService to Jet32AddService and marshaled as a 32-bit int, the enum's
	        /// underlying type.
	        /// </summary>
	        eJet32Control	= 0,		     // control (write) values to BNR2/IO
	        eJet32Local		= 1,		     // read only values from local file
	        eJet32Callback	= 2,		     // user handles read, write and event processing
	        // Name the source editor (010) uses: its value requests control the controller's memory
	        JET32SERVICE_PROPRIETARY = eJet32Control
        };
        #endregion

        #region Delegate Definitions

        //provide some delegates

	    [UnmanagedFunctionPointer(CallingConvention.StdCall)]  
        public delegate void Jet32EventCallbackProc(int nServiceId, ref JET32SERVICEEVENTDotNet lpServiceEvent, IntPtr lpParam); 

        #endregion //Delegate Definitions

        #region enums

        /// <summary>
        /// Read from typeEvent of each event record. The aliases share numbers with the originals,
        /// so a switch may use only one name per value, and ToString on such a value may return
        /// either name.
        /// </summary>
        public enum JET32EVENTTYPEDotNet
        { 
	        eOnChange                = 0,     // item was changed
	        eOnReadAsyncComplete     = 1,     // async read complete
	        eOnWriteAsyncComplete    = 2,     // async write complete
	        eCallbackRead		     = 3,     // callback driven variable read request
	        eCallbackWrite		     = 4,     // callback driven variable write request
	        eOnError				 = 5,	  // communication error
	        eOnReconnect			 = 6,	  // communication reconnect
	        eOnChangeStatus			 = 7,	  // item status was changed
            eOnBeforeConnect		 = 8, 	  // called before a connection with specified lpParam is getting established
            eOnAllItemsReady		 = 9,	  // called postponed after a new group  has been created and new items have been added 
	        eCheckWindowsAvailability = 10,	// called by Jet32CheckWindowAvailable()
	        // Names the source editor (010) uses: a value change, the service's status (online: memory bases)
	        // and its connection info (memory mapping to be read again after a reconnect)
	        JET32DOT_EVENT_VALUE_CHANGED = eOnChange, JET32DOT_EVENT_SERVICE_STATUS_CHANGED = eOnChangeStatus,
	        JET32DOT_EVENT_SERVICE_INFO_CHANGED = eOnReconnect,
        };

        /// <summary>
        /// Goes into the stxMemAccess field of JET32CTRLDESTDotNet.
        /// </summary>
        public enum JET32STXMEMACCESSDotNet
        {
	        eSTXMemAccessAbsolute           = 0,
	        eSTXMemAccessDefault            = 1,
	        eSTXMemAccessResident           = 2,
	        eSTXMemAccessRLNumber           = 3,
	        eSTXMemAccessDMDP               = 4,
        };

        /// <summary>
        /// Used for both typeMem and typeMemBase. The numbering has gaps from 8 to 50 and from 67
        /// to 99, so a cast int may have no name; Enum.IsDefined tells whether it does.
        /// </summary>
        public enum JET32CTRLMEMTYPEDotNet
        {
            eJet32IntReg        = 0,
            eJet32FloatReg      = 1,
            eJet32Flag          = 2,
            eJet32Output        = 3,
            eJet32Input         = 4,
            eJet32TextVar       = 5,
            eJet32DateTime      = 6,
            eJet32RegBit        = 7,
            eJet32VariantReg    = 8,
            eJet32StxMemBit     = 50,
            eJet32StxMemBool    = 51,
            eJet32StxMemInt8    = 52,
            eJet32StxMemByte    = 53,
            eJet32StxMemInt16   = 54,
            eJet32StxMemWord    = 55,
            eJet32StxMemLong    = 56,
            eJet32StxMemFloat   = 57,
            eJet32StxMemDouble  = 58,
            eJet32StxMemString  = 59,
            eJet32StxMemTimer   = 60,
            eJet32StxMemDateTime = 61,
            eJet32StxProgStatus  = 62,
            eJet32StxMemRegString = 63,
            eJet32StxMemWideString = 64,
            eJet32StxMemDword = 65,
            eJet32StxMemQword = 66,
	        eJet32StxMemInt64 = 67,
            eJet32StxMemUserDefined  = 99,
            // Names the source editor (010) uses for STX memory by width
            JET32CTRLMEM_RAM8 = eJet32StxMemInt8, JET32CTRLMEM_RAM16 = eJet32StxMemInt16, JET32CTRLMEM_RAM32 = eJet32StxMemLong,
            JET32CTRLMEM_RAM64 = eJet32StxMemInt64, JET32CTRLMEM_RAMU64 = eJet32StxMemQword, JET32CTRLMEM_RAMFLOAT = eJet32StxMemFloat,
            JET32CTRLMEM_RAMDOUBLE = eJet32StxMemDouble, JET32CTRLMEM_MIXED_DATA = eJet32StxMemDword, JET32CTRLMEM_IO32 = eJet32IntReg,
            // Program memory (data, code, info, virtual table, their RAM copies) and parameter memory of the editor (010),
            // which the numbering above does not hold; the driver's numbers for them are not in this repository
            JET32CTRLMEM_PRODATA = 100, JET32CTRLMEM_PROCODE, JET32CTRLMEM_PROINFO, JET32CTRLMEM_PROVTAB, JET32CTRLMEM_PROINFO_RAM,
            /// <summary>
            /// Implicit numbering continues from 100, so PROVTAB_RAM is 105, PAPDATA 106, PAPDATA64
            /// 107 and PAPFLOAT 108.
            /// </summary>
            JET32CTRLMEM_PROVTAB_RAM, JET32CTRLMEM_PAPDATA, JET32CTRLMEM_PAPDATA64, JET32CTRLMEM_PAPFLOAT
        };
        #endregion //enums

        #region nested structures

        // uses the enum CTRLMEMTYPEDotNet
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        public struct JET32CTRLDESTDotNet
        {
            public uint dwSize;
	        public Jet32Services.JET32CTRLMEMTYPEDotNet typeMem;
            public uint dwNumber;
	        /// <summary>
	        /// A 32-bit Win32 BOOL where 0 is false and any other value is true; the same holds for
	        /// bForceType, bStatus and the int bActive parameters.
	        /// </summary>
	        public Int32 bIndirect;
	        public int lOffset;
	        public int nSize;
            public int nBlockMode;
	        /// <summary>
	        /// Raw pointer: the caller allocates and fills the unmanaged memory it points to and
	        /// frees that memory after the call.
	        /// </summary>
	        public IntPtr lpOffsetDependency;
	        public int nBitNo;
	        public IntPtr lpDimensions;
	        public Int32 bForceType;
	        public Jet32Services.JET32STXMEMACCESSDotNet stxMemAccess;
            /// <summary>
            /// Marshaled as a pointer to a UTF-16 copy of the string, and that copy exists only
            /// while the call runs.
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
	        public string lpszSTXMemDescr;
            public int nStringLen;
	        public uint dwSTXAddrOffset;
	        public Jet32Services.JET32CTRLMEMTYPEDotNet typeMemBase;
        };

        /// <summary>
        /// Five 4-byte fields make 20 bytes with no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct JET32DIMENSIONDotNet
        {
            public uint dwStructSize;
	        public Int32 bIndirect;
	        public uint dwSize;
	        public Int32 bIndRowOffset;
	        public uint dwRowOfffset;
        };

        /// <summary>
        /// 12 bytes in a 32-bit process and 16 in a 64-bit one, where the two uints fill exactly
        /// the space before the 8-byte pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct JET32DIMENSIONSDotNet
        {
            public uint dwStructSize;
	        public uint nDim;
	        public IntPtr lpArrayDimensions;
        };

        [StructLayout(LayoutKind.Sequential)]
        public struct JET32SERVICEEVENTDotNet
        {
            /// <summary>
            /// Marshal.SizeOf gives 28 bytes in a 32-bit process and 40 in a 64-bit one, where four
            /// padding bytes precede lpvValue.
            /// </summary>
            public uint dwStructSize;
	        public Jet32Services.JET32EVENTTYPEDotNet typeEvent;
	        public int nItemId;
            public IntPtr lpvValue;
	        public uint dwValue;
	        public Int32 bStatus;
            public IntPtr lpParam;
        };
        #endregion

        #region Imports


        // Service-API
        [DllImport(szDllImportName)]
        public static extern int Jet32GetFreeServiceId(ref int lpnServiceId);

        /// <summary>
        /// EntryPoint binds this managed name to the export Jet32AddServiceW; the other imports
        /// with an EntryPoint below do the same for their W exports.
        /// </summary>
        [DllImport(szDllImportName, EntryPoint = "Jet32AddServiceW", CharSet=CharSet.Unicode)]
        public static extern int  Jet32AddService(int nServiceId, Jet32Services.JET32SERVICETYPEDotNet typeService, 
                                                    ref Jet32.INTERFACEPARAMWDotNet lpInterfaceParam, uint dwReconnectInterval); 

        [DllImport(szDllImportName)]
        public static extern int  Jet32RemoveService(int nServiceId);

        /// <summary>
        /// Here the caller chooses nGroupId, whereas Jet32AddGroupStr names the group and writes
        /// the id it gets through lpnGroupId.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int  Jet32AddGroup(int nServiceId, int nGroupId,  int nReqUpdateTime, int bActive);

        [DllImport(szDllImportName, EntryPoint = "Jet32AddGroupStrW", CharSet=CharSet.Unicode)]
        public static extern int  Jet32AddGroupStr(int nServiceId, string lpszGroup, int nReqUpdateTime, int bActive, ref int lpnGroupId);

        [DllImport(szDllImportName)]
        public static extern int  Jet32RemoveGroup(int nGroupId);

        /// <summary>
        /// This import has no EntryPoint, so its managed name keeps the W suffix to match the
        /// export.
        /// </summary>
        [DllImport(szDllImportName, CharSet=CharSet.Unicode)]
        public static extern int  Jet32RemoveGroupStrW(int nServiceId, string lpszGroup, ref int lpnGroupId);

        /// <summary>
        /// Adds an item by group name and writes the group's id through lpnGroupId, so a later
        /// Jet32RemoveGroup can use it.
        /// </summary>
        [DllImport(szDllImportName, EntryPoint = "Jet32AddItemStrW", CharSet=CharSet.Unicode)]
        public static extern int  Jet32AddItemStr(int  nServiceId, string lpszGroup, string lpszItem, int nClientHandle, ref JET32CTRLDESTDotNet lpctrlDest, 
                                                     int bActive, ref int lpnGroupId);

        [DllImport(szDllImportName)]
        public static extern int  Jet32AddItem(int nGroupId, int nItemId, ref JET32CTRLDESTDotNet lpctrlDest, int bActive);

        [DllImport(szDllImportName)]
        public static extern int  Jet32RemoveItem(int nItemId);

        [DllImport(szDllImportName, EntryPoint = "Jet32RemoveItemStrW", CharSet=CharSet.Unicode)]
        public static extern int  Jet32RemoveItemStr(int nServiceId, string lpszItem, ref int lpnItemId);

        /// <summary>
        /// StdCall here and on Jet32EventCallbackProc keep both sides on one convention. Store the
        /// delegate in a field until Jet32KillEvent has run with the cookie written to lpdwCookie,
        /// because the marshaler keeps it alive only during this call while events may arrive
        /// later.
        /// </summary>
        [DllImport(szDllImportName, CallingConvention = CallingConvention.StdCall)]
        public static extern int  Jet32SetEvent(Jet32EventCallbackProc lpfnEventCallbackProc, IntPtr lpParam, ref uint lpdwCookie);

        [DllImport(szDllImportName)]
        public static extern int  Jet32KillEvent(uint dwCookie);

        [DllImport(szDllImportName, EntryPoint = "Jet32ItemChangeSTXVariableAddressStrW", CharSet=CharSet.Unicode)]
        public static extern int  Jet32ItemChangeSTXVariableAddressStr(int nServiceId, string lpszItem, uint dwNewAddress);

        [DllImport(szDllImportName)]
        public static extern int  Jet32GetWordFromVariant(IntPtr lpvValue, ref ushort lpwValue);

        [DllImport(szDllImportName)]
        public static extern int  Jet32GetLongFromVariant(IntPtr lpvValue, ref int lplValue);

        [DllImport(szDllImportName)]
        public static extern int  Jet32GetFloatFromVariant(IntPtr lpvValue, ref float lpfValue);

        /// <summary>
        /// The status comes back as a 32-bit BOOL, where nonzero means true.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int  Jet32GetBoolFromVariant(IntPtr lpvValue, ref Int32 lpbStatus);

        [DllImport(szDllImportName)]
        public static extern int  Jet32GetDoubleFromVariant(IntPtr lpvValue, ref double lpdbValue);

        /// <summary>
        /// Pass a StringBuilder whose capacity is at least nMaxLen, such as new StringBuilder(256)
        /// with 256; the text is written into its buffer as UTF-16.
        /// </summary>
        [DllImport(szDllImportName, EntryPoint = "Jet32GetStringFromVariantEx2W", CharSet=CharSet.Unicode)]
        public static extern int  Jet32GetStringFromVariantEx2(int nServiceId, IntPtr lpvValue, StringBuilder lpszText, int nMaxLen);

        /// <summary>
        /// ref int passes the address of the first element, so give ref values[0] of an array with
        /// at least nSize elements, for example int[10] with nSize 10.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int  Jet32GetLongArrayFromVariant(IntPtr lpvValue, ref int lplValues, int nSize);

        /// <summary>
        /// The Windows LCID is written through pnLCID, while Jet32SetServiceLCID takes it by value.
        /// </summary>
        [DllImport(szDllImportName)]
        public static extern int  Jet32GetServiceLCID(int nServiceId, ref uint pnLCID);

        [DllImport(szDllImportName)]
        public static extern int  Jet32SetServiceLCID(int nServiceId, uint nLCID);
        #endregion //Imports
    }
}
