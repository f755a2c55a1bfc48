using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace Solnolia.Common.VelneNex
{
	/// <summary>
	/// Pragmas (options)
	/// </summary>
	public class Pragmas : Dictionary<string, Pragmas.TPRAGMA>
	{
		#region Public Enums
		/// <summary>
		/// Known pragmas
		/// </summary>
		public enum TPRAGMA
		{
			// Code generator pragmas
			praSYSCALL_OPTIMIZATION,		// Optimization of read/write access so C2-register
			praCHECK_COMPATIBILITY,			// Enable overflow check in EQU (9 bytes)
			praTARGET_JITCOMPILER,			// JITC File generation
			praMEMORY_PROTECTION,			// Memory protection check
			praCODE_OPTIMIZATION,			// Enable JITC optimizations in compiler
			praCODE_MODEL_LARGE,			// Switch for linker memory mode
			// Compiler pragmas
			praBOOL_EVALUATION,
			praMATH_PRECISION,
			praDATA_ALIGNMENT,
			praXLANG_FEATURES,
			praDEFAULT_VALUE,
			praWARN_ADDRESS,
			praINTELLISENSE,
			praINDEX_CHECK,
			praFORCE_TYPES,
			praCASE_TABLES,
			praFCAST_CHECK,
			praCAST_CHECK,
			praWARN_LEVEL,
			praTIME_BASE,
			praTASK_SYNC,
			praDIV_CHECK,
			praVL_MEMORY,
			praPLATFORM,
			praOBSOLETE,
			praWARNING,
			praTASK_ID,
			praVTABLES,
			praMEMORY,
			praPATH,
			praMARK			// Mark in browser
		};

		/// <summary>
		/// Possible results
		/// </summary>
		public enum TRESULT
		{
			praOK,					// Success
			praUNKNOWN_PRAGMA,		// Unknown pragma
			praILLEGAL_PARAMS,		// Illigal Parameter List
			praMISSING_PARAMS,		// not enough params
			praTOOMANY_PARAMS		// too many params
		};

		enum XLangSettings_t
		{
			user,		// use pragma = ON
			on,			// always ON
			off			// always OFF
		}
		#endregion

		#region Members

		#region Nesting depth
		/// <summary>
		/// range of push / pop levels
		/// </summary>
		const int MIN_DEPTH = 0;
		const int MAX_DEPTH = 100;
		#endregion

		#region Pragma names
		const string szSYSCALL_OPTIMIZATION = "SYSCALL_OPTIMIZATION";
		const string szCHECK_COMPATIBILITY = "CHECK_COMPATIBILITY";
		const string szTARGET_JITCOMPILER = "TARGET_JITCOMPILER";
		const string szMEMORY_PROTECTION = "MEMORY_PROTECTION";
		const string szCODE_OPTIMIZATION = "CODE_OPTIMIZATION";
		const string szBOOL_EVALUATION = "BOOL_EVALUATION";
		const string szMATH_PRECISION = "MATH_PRECISION";
		const string szDATA_ALIGNMENT = "DATA_ALIGNMENT";
		const string szXLANG_FEATURES = "XLANG_FEATURES";
		const string szDEFAULT_VALUE = "DEFAULT_VALUE";
		const string szINTELLISENSE = "INTELLISENSE";
		const string szWARN_ADDRESS = "WARN_ADDRESS";
		const string szINDEX_CHECK = "INDEX_CHECK";
		const string szFORCE_TYPES = "FORCE_TYPES";
		const string szCASE_TABLES = "CASE_TABLES";
		const string szFCAST_CHECK = "FCAST_CHECK";
		const string szCAST_CHECK = "CAST_CHECK";
		const string szWARN_LEVEL = "WARN_LEVEL";
		const string szTASK_SYNC = "TASK_SYNC";
		const string szTIME_BASE = "TIME_BASE";
		const string szDIV_CHECK = "DIV_CHECK";
		const string szVL_MEMORY = "VL_MEMORY";
		const string szPLATFORM = "PLATFORM";
		const string szOBSOLETE = "OBSOLETE";
		const string szWARNING = "WARNING";
		const string szTASK_ID = "TASK_ID";
		const string szVTABLES = "VTABLES";
		const string szMEMORY = "MEMORY";
		const string szPATH = "PATH";
		const string szMARK = "MARK";
		#endregion

		#region Pragma parameters
		const string szON = "ON";
		const string szOFF = "OFF";
		const string szPOP = "POP";
		const string szLOW = "LOW";
		const string szINC = "INC";
		const string szSYM = "SYM";
		const string szLIB = "LIB";
		const string szLIST = "LIST";
		const string szFULL = "FULL";
		const string szPUSH = "PUSH";
		const string szHIGH = "HIGH";
		const string szSHORT = "SHORT";
		const string szGLOBAL = "GLOBAL";
		const string szENABLE = "ENABLE";
		const string szDISABLE = "DISABLE";
		const string szCOMPLETE = "COMPLETE";
		const string szBIG_ENDIAN = "BIG_ENDIAN";
		const string szLITTLE_ENDIAN = "LITTLE_ENDIAN";
		#endregion

		/// <summary>
		/// Lock object
		/// </summary>
		private readonly object _lockObject = new object();

		/// <summary>
		/// pragma lookup list
		/// </summary>
		Dictionary<string, TPRAGMA> _pragmaList = new Dictionary<string, TPRAGMA>();

		/// <summary>
		/// Reference to currently assembled code area
		/// </summary>
		Scopes _scopes;

		/// <summary>
		/// List of all old compiler options (per level)
		/// one popup for each compiler level is available
		/// </summary>
		private readonly uint[] _dwOptions = new uint[MAX_DEPTH + 1];

		/// <summary>
		/// List of all old warning filters (per level)
		/// </summary>
		private readonly int[] _nWarnFilters = new int[MAX_DEPTH + 1];

		/// <summary>
		/// List of all old warning level (per level)
		/// </summary>
		private readonly int[] _nWarnLevels = new int[MAX_DEPTH + 1];

		/// <summary>
		/// List of old VTable Setting
		/// </summary>
		private readonly bool[] _bVTables = new bool[MAX_DEPTH + 1];

		/// <summary>
		/// List of old platform settings
		/// </summary>
		private readonly bool[] _bPlatforms = new bool[MAX_DEPTH + 1];

		/// <summary>
		/// List of old include settings
		/// </summary>
		private readonly bool[] _bIntellisenses = new bool[MAX_DEPTH + 1];

		/// <summary>
		/// List of marked obsoletes
		/// </summary>
		private readonly Dictionary<string, string> _obsoletes = new Dictionary<string, string>();
		
		/// <summary>
		/// List of default values
		/// </summary>
		private readonly List<DefaultString> _defaults = new List<DefaultString>();

		/// <summary>
		/// List of taskID's
		/// </summary>
		private readonly Dictionary<string, int> _taskID = new Dictionary<string, int>();

		/// <summary>
		/// Current nest-level
		/// </summary>
		int _nLocalIndex;

		/// <summary>
		/// Intellisense flag
		/// </summary>
		bool _bIntellisense;

		/// <summary>
		/// Current warn filter
		/// </summary>
		int _nWarnFilter;

		/// <summary>
		/// Warn level
		/// </summary>
		int _nWarnLevel;

		/// <summary>
		/// Running Time base (1000 = 1ms)
		/// </summary>
		int _nTimeBase;

		/// <summary>
		/// Platform flag
		/// </summary>
		bool _bPlatform;

		/// <summary>
		/// VTable flag
		/// </summary>
		bool _bVTable;

		/// <summary>
		/// currently set options
		/// </summary>
		uint _dwOption;

		/// <summary>
		/// X language features setting
		/// </summary>
		private static XLangSettings_t eXLs = XLangSettings_t.user;

		#region Options bits

		// Do NOT modify option bits!
		// Because of string merging this bits are stored in a library file

		/// <summary>
		/// defines S1 / S2-bit are mutual exclusive
		/// 
		/// Option defines Library building instead of Executable building
		/// </summary>
		const uint boBUILD_LIBRARY = 0x00000001;

		/// <summary>
		/// defines short boolean optimization
		/// </summary>
		const uint boSHORT_BOOLEAN = 0x00000002;

		/// <summary>
		/// defines JITC optimization level in STX
		/// </summary>
		const uint boOPTIMIZE_CODE = 0x00000004;

		/// <summary>
		/// defines treatment of exceptions from JITC
		/// </summary>
		const uint boANALYZE_CODE = 0x00000008;

		/// <summary>
		/// defines noncheck of array indicies (default option)
		/// </summary>
		const uint boINDEX_CHECK = 0x00000010;

		/// <summary>
		/// defines check for division by zero (default option)
		/// </summary>
		const uint boDIV_CHECK = 0x00000020;

		/// <summary>
		/// defines big endian (byte) ordering
		/// </summary>
		const uint boBIG_ENDIAN = 0x00000040;

		/// <summary>
		/// defines missing DMI types to base class types designator
		/// </summary>
		const uint boLOAD_TYPES = 0x00000080;

		/// <summary>
		/// defines case tables for switch statements
		/// </summary>
		const uint boCASE_TABLES = 0x00000100;

		/// <summary>
		/// defines usage of float32 to float64 in limited expressions
		/// </summary>
		const uint boFORCE_DOUBLE = 0x00000200;

		/// <summary>
		/// defines multi tasking synchronization on read/write access
		/// 
		/// this option is always ON
		/// </summary>
		const uint boFORCE_TASKSYNC = 0x00000400;

		/// <summary>
		/// defines initial allocation of variables in C1/C2 memory
		/// </summary>
		const uint boVL_MEMORY_ENABLE = 0x00000800;

		/// <summary>
		/// defines register store optimization in STX in class getters
		/// </summary>
		const uint boOPTIMIZE_GETTERS = 0x00001000;

		/// <summary>
		/// defines register store optimization in STX in class setters
		/// </summary>
		const uint boOPTIMIZE_SETTERS = 0x00002000;

		/// <summary>
		/// defines optimization of JITC for system calls via TAGWRITE.C2
		/// </summary>
		const uint boOPTIMIZE_SYSCALLS = 0x00004000;

		/// <summary>
		/// defines memory protection of global data area
		/// </summary>
		const uint boMEMORY_PROTECTION = 0x00008000;

		/// <summary>
		/// defines JITCOMPILER Optimizer Settings
		/// </summary>
		const uint boTARGET_JITCOMPILER = 0x00010000;
		const uint boENABLE_JITCOMPILER = 0x00020000;
		const uint boENABLE_JITLISTFILE = 0x00040000;

		/// <summary>
		/// defines optional output files
		/// </summary>
		const uint boWRITE_LISTFILE = 0x00100000;
		const uint boWRITE_DATAFILE = 0x00200000;
		const uint boWRITE_MAPFILE = 0x00400000;
		const uint boWRITE_EXPORTFILE = 0x00800000;
		const uint boWRITE_DIAGNOSTICFILE = 0x01000000;

		/// <summary>
		/// defines read qasDef file in batch mode
		/// </summary>
		const uint boREAD_DEFFILE = 0x02000000;

		/// <summary>
		/// defines explicit casts on mismatch of pointers / float types
		/// </summary>
		const uint boEXTENDED_CASTS = 0x04000000;
		const uint boEXTENDED_FCASTS = 0x08000000;

		/// <summary>
		/// defines check for language compatibility
		/// </summary>
		const uint boCHECK_COMPATIBILITY = 0x10000000;

		/// <summary>
		/// defines address arithmetic warning
		/// </summary>
		const uint boWARN_ADDRESS = 0x20000000;

		/// <summary>
		/// defines X language features
		/// </summary>
		const uint boXLANG_FEATURES = 0x40000000;

		/// <summary>
		/// defines large code model for icall
		/// </summary>
		const uint boCODE_MODEL_LARGE = 0x80000000;
		#endregion

		#region Task flags
		/// <summary>
		/// defines empty task
		/// </summary>
		const int efNONE = 0x00;

		/// <summary>
		/// defines resident task
		/// </summary>
		const int efRESIDENT = 0x01;

		/// <summary>
		/// defines register task
		/// </summary>
		const int efREGISTER = 0x02;

		/// <summary>
		/// defines hardware task (HIP only)
		/// </summary>
		const int efHARDWARE = 0x04;
		#endregion

		#region Warning levels
		/// <summary>
		/// several levels of warnings (Bits 24-26)
		/// Other bits (0-23) are reserved for warning numbers
		/// </summary>
		const int LEVEL0 = 0x00FFFFFF; // error level,
		const int LEVEL1 = 0x01000000; // command syntax,
		const int LEVEL2 = 0x02000000; // dos-par
		const int LEVEL3 = 0x03000000; // address arithmetik, type cast
		const int LEVEL4 = 0x04000000; // strict syntax check
		#endregion

		#region Warning numbers
		/// <summary>
		/// range of possible warnings
		/// </summary>
		const int WARNING_MIN = 2100;
		const int WARNING_MAX = 2163;
		#endregion

		#region Versions
		/// <summary>
		/// STX versions supporting language features
		/// </summary>
		const int VCALLS = 0x117;
		const int INTERFACES = 0x118;
		const int PROPERTIES = 0x119;
		const int FILEFORMAT = 0x200;
		const int DIAGNOSTICS = 0x201;
		const int DIVIDECHECK = 0x202;
		const int REGISTERCOPY = 0x203;
		const int TYPEOF = 0x204;
		const int REGSTRING = 0x205;
		const int DWORDTYPE = 0x206;
		const int RESIDENT = 0x208;
		const int JITCOMPILER = 0x209;
		const int FORMATEND = 0x20A;
		const int LARGEMEMORY = 0x20B;
		const int DMIOMODE = 0x20C;
		const int LARGECODE = 0x20D;
		const int WIDESTRING = 0x900;
		#endregion

		#region Index ranges
		/// <summary>
		/// first indices of the symbol ranges
		/// </summary>
		const int FIRST_TASK_INDEX = 0x01000000;
		const int FIRST_INTERN_INDEX = 0x00000500;
		const int FIRST_SYSTEM_INDEX = 0x00FF0000;
		const int FIRST_EXTERN_INDEX = 0x00FF8000;
		const int FIRST_LIBRARY_INDEX = 1;
		const int FIRST_INTERFACE_INDEX = 1;
		#endregion
		#endregion

		#region Ctor
		/// <summary>
		/// construction
		/// </summary>
		private Pragmas()
		{
			Add(szMARK, TPRAGMA.praMARK);
			Add(szPATH, TPRAGMA.praPATH);
			Add(szMEMORY, TPRAGMA.praMEMORY);
			Add(szVTABLES, TPRAGMA.praVTABLES);
			Add(szTASK_ID, TPRAGMA.praTASK_ID);
			Add(szWARNING, TPRAGMA.praWARNING);
			Add(szOBSOLETE, TPRAGMA.praOBSOLETE);
			Add(szPLATFORM, TPRAGMA.praPLATFORM);
			Add(szVL_MEMORY, TPRAGMA.praVL_MEMORY);
			Add(szDIV_CHECK, TPRAGMA.praDIV_CHECK);
			Add(szTIME_BASE, TPRAGMA.praTIME_BASE);
			Add(szTASK_SYNC, TPRAGMA.praTASK_SYNC);
			Add(szWARN_LEVEL, TPRAGMA.praWARN_LEVEL);
			Add(szCAST_CHECK, TPRAGMA.praCAST_CHECK);
			Add(szFCAST_CHECK, TPRAGMA.praFCAST_CHECK);
			Add(szCASE_TABLES, TPRAGMA.praCASE_TABLES);
			Add(szINDEX_CHECK, TPRAGMA.praINDEX_CHECK);
			Add(szFORCE_TYPES, TPRAGMA.praFORCE_TYPES);
			Add(szINTELLISENSE, TPRAGMA.praINTELLISENSE);
			Add(szWARN_ADDRESS, TPRAGMA.praWARN_ADDRESS);
			Add(szDEFAULT_VALUE, TPRAGMA.praDEFAULT_VALUE);
			Add(szDATA_ALIGNMENT, TPRAGMA.praDATA_ALIGNMENT);
			Add(szMATH_PRECISION, TPRAGMA.praMATH_PRECISION);
			Add(szBOOL_EVALUATION, TPRAGMA.praBOOL_EVALUATION);
			Add(szCODE_OPTIMIZATION, TPRAGMA.praCODE_OPTIMIZATION);
			Add(szMEMORY_PROTECTION, TPRAGMA.praMEMORY_PROTECTION);
			Add(szTARGET_JITCOMPILER, TPRAGMA.praTARGET_JITCOMPILER);
			Add(szCHECK_COMPATIBILITY, TPRAGMA.praCHECK_COMPATIBILITY);
			Add(szSYSCALL_OPTIMIZATION, TPRAGMA.praSYSCALL_OPTIMIZATION);

			// The constructor starts from the same defaults as the parameterless Init.
			Init(boLOAD_TYPES | boOPTIMIZE_SYSCALLS);
		}
		#endregion

		#region Properties
		/// <summary>
		/// This is the single shared instance. The constructor is private, so all callers share one
		/// option state.
		/// </summary>
		public static Pragmas GetPragmas { get; } = new Pragmas();

		public int StxVersion { get; set; }
		#endregion

		#region Public Methods
		private bool CheckVersion(int nVersion)
		{
			return StxVersion >= nVersion;
		}

		/// <summary>
		/// Called by aA_Pragma
		/// </summary>
		/// <param name="strPragma">pragma to be called</param>
		/// <param name="pragmaParams">its parameters</param>
		/// <returns>result</returns>
		public TRESULT Pragma(string strPragma, List<string> pragmaParams)
		{
			TPRAGMA ePragma;

			// check pragma name
			if(!TryGetValue(strPragma.ToUpper(), out ePragma))
				return TRESULT.praUNKNOWN_PRAGMA;

			// check all parameters
			int nParamsCount = pragmaParams.Count;

			// test if we use global flag
			bool bGlobal = nParamsCount != 0 && pragmaParams[0] == szGLOBAL;

			// test if we use -> push
			bool bPush = nParamsCount != 0 && pragmaParams[0] == szPUSH;

			// test if we use -> pop
			bool bPop = nParamsCount != 0 && pragmaParams[0] == szPOP;

			int nIndex = (bGlobal ? 1 : 0), nCount = nIndex + 1;
			// GLOBAL alone, or no parameters at all, has no value to read and is rejected before
			// any index is used.
			TRESULT eRes = (nIndex >= nParamsCount ? TRESULT.praILLEGAL_PARAMS : TRESULT.praOK);

			double dValue = 0d;
			int nValue;
			int nStack = 0;
			int nError = 0;
			int nTaskID = 0;

			// only continue if we have valid params
			if(eRes != TRESULT.praOK)
				return eRes;

			// should we restore previously saved attributes
			if(bPop)
			{
				// POP takes no value, and the cases below are skipped. Any extra parameter is
				// reported as too many by the count check.
				Pop();
			}
			else
			{
				// should we save current attributes
				if(bPush)
				{
					// force saving of all compiler attributes
					Push();

					// A bare PUSH saves state and returns at once. PUSH followed by a value both
					// saves the state and applies that value.
					if(nParamsCount > 1)
					{
						// ignore first parameter
						nIndex++; nCount++;
					}
					else
						// done
						return TRESULT.praOK;
				}

				// decode pragma
				switch(ePragma)
				{
					// MARK adds a symbol only with exactly one parameter and a symbol table set.
					// Either way it leaves eRes untouched.
					case TPRAGMA.praMARK:
						// add mark symbol
						if(_scopes != null && nParamsCount == 1)
						{
							// create new mark
							Symbol pNew = _scopes.NewSymbol(SymbolClass.ocMARK, pragmaParams[0]);

							// add mark?
							if(pNew != null)
							{
								// mark new name
								pNew.Flags |= 0x80000000L;
							}
						}
						// scan loop - do not break->optimization
						break;

					// PATH always expects two parameters, a kind (INC, SYM or LIB) and a path. Any
					// other shape is illegal.
					case TPRAGMA.praPATH:
						// scan beyond parameter
						nIndex++; nCount++;

						// assign include path or symbol path
						if(nParamsCount == 2 && pragmaParams[0] == szINC)
							// change include path
							Directories.GetDirectories.AddDirectory(Directories.TPATH_KIND.pkINCLUDE, Directories.AbsolutePathname(pragmaParams[1]));

						else if(nParamsCount == 2 && pragmaParams[0] == szSYM)
							// change symbol path
							Directories.GetDirectories.AddDirectory(Directories.TPATH_KIND.pkSYMBOLS, Directories.AbsolutePathname(pragmaParams[1]));

						else if(nParamsCount == 2 && pragmaParams[0] == szLIB)
							// change symbol path
							Directories.GetDirectories.AddDirectory(Directories.TPATH_KIND.pkLIBRARY, Directories.AbsolutePathname(pragmaParams[1]));
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praVTABLES:
						if(pragmaParams[nIndex] == szON)
							SetVTable(true);

						else if(pragmaParams[nIndex] == szOFF)
							SetVTable(false);

						else eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praMEMORY:
						// MEMORY takes exactly three integers. The segment symbol gets an index
						// one below the segment count right after the add, so it names the segment
						// just added.
						if(nParamsCount == 3)
						{
							// add initialized memory segment descriptor
							if(int.TryParse(pragmaParams[0], out int S) && int.TryParse(pragmaParams[1], out int A) && int.TryParse(pragmaParams[2], out int L) && Memory.GetMemory.AddSegment(S, A, L) != null)
							{
								if(_scopes != null)
								{
									// create string
									string strSegment = string.Format("__memory_segment_{0}", Memory.GetMemory.Count - 1);

									// create new segment symbol
									Symbol pNew = _scopes.NewSymbol(SymbolClass.ocCONST, strSegment);

									if(pNew != null)
									{
										// create string
										string strParams = string.Format("{0},{1},{2}", S, A, L);

										// set internal string
										pNew.Value.StringValue = strParams;

										// create new type
										pNew.Type = _scopes.NewStringType(SymbolType.otSTRING, strParams.Length, 255);
									}
								}
							}
							else
								eRes = TRESULT.praILLEGAL_PARAMS;
						}
						else
							eRes = TRESULT.praILLEGAL_PARAMS;

						// jump beyond first two params
						nIndex += 2; nCount += 2;
						// This counts all three MEMORY parameters, so the final count check passes
						// for a valid call.
						break;

					case TPRAGMA.praWARNING:
						// not for push/pop nor for 2 parameters
						if(nIndex + 1 >= nParamsCount || !int.TryParse(pragmaParams[nIndex + 1], out nError) || nError < WARNING_MIN || nError > WARNING_MAX)
							eRes = TRESULT.praILLEGAL_PARAMS;

						// change local and/or global warning flag
						if(pragmaParams[nIndex] == szENABLE)
							EnableWarning(1 << nError - WARNING_MIN, bGlobal);

						else if(pragmaParams[nIndex] == szDISABLE)
							DisableWarning(1 << nError - WARNING_MIN, bGlobal);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						nIndex++; nCount++;
						break;

					case TPRAGMA.praPLATFORM:
						if(pragmaParams[nIndex] == szON)
							SetPlatform(true);

						else if(pragmaParams[nIndex] == szOFF)
							SetPlatform(false);

						else eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praOBSOLETE:
						// not for push/pop nor for 2 parameters
						if(bPush || nIndex + 1 >= nParamsCount)
							eRes = TRESULT.praILLEGAL_PARAMS;

						if(eRes == TRESULT.praOK)
						{
							// update list
							lock(_lockObject)
							{
								// A name already present is replaced. The key is not
								// upper-cased here, though IsObsolete looks names up upper-cased.
								_obsoletes[pragmaParams[nIndex]] = pragmaParams[nIndex + 1];
							}
						}
						nIndex++; nCount++;
						break;

					case TPRAGMA.praTASK_ID:
						// not for push/pop nor for 2 parameters
						if(bPush || nIndex + 1 >= nParamsCount || !int.TryParse(pragmaParams[nIndex + 1], out nTaskID) || nTaskID < 0)
							eRes = TRESULT.praILLEGAL_PARAMS;

						if(eRes == TRESULT.praOK)
						{
							// update list
							lock(_lockObject)
							{
								// Task names are stored upper-case to match the ForceID lookup. A
								// second TASK_ID for the same name replaces the first.
								_taskID[pragmaParams[nIndex].ToUpper()] = nTaskID;
							}
						}
						nIndex++; nCount++;
						break;

					case TPRAGMA.praTASK_SYNC:
						if(pragmaParams[nIndex] == szON)
							SetOption(boFORCE_TASKSYNC, bGlobal);
						else
						if(pragmaParams[nIndex] == szOFF)
							ClrOption(boFORCE_TASKSYNC, bGlobal);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praTIME_BASE:
						// not for push/pop
						if(bPush || !int.TryParse(pragmaParams[nIndex], out _nTimeBase) || _nTimeBase < 0)
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praWARN_LEVEL:
						// Only warn levels 0 to 4 are accepted, the same range as LEVEL0 to
						// LEVEL4.
						if(int.TryParse(pragmaParams[nIndex], out nValue) && nValue >= 0 && nValue <= 4)
							SetWarnLevel(nValue, bGlobal);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praCASE_TABLES:
						if(pragmaParams[nIndex] == szON)
							SetOption(boCASE_TABLES, bGlobal);
						else
							if(pragmaParams[nIndex] == szOFF)
							ClrOption(boCASE_TABLES, bGlobal);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praCAST_CHECK:
						if(pragmaParams[nIndex] == szON)
							SetOption(boEXTENDED_CASTS, bGlobal);
						else
							if(pragmaParams[nIndex] == szOFF)
							ClrOption(boEXTENDED_CASTS, bGlobal);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praFCAST_CHECK:
						if(pragmaParams[nIndex] == szON)
							SetOption(boEXTENDED_FCASTS, bGlobal);
						else
							if(pragmaParams[nIndex] == szOFF)
							ClrOption(boEXTENDED_FCASTS, bGlobal);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praFORCE_TYPES:
						if(pragmaParams[nIndex] == szON)
							SetOption(boLOAD_TYPES, bGlobal);
						else
							if(pragmaParams[nIndex] == szOFF)
							ClrOption(boLOAD_TYPES, bGlobal);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praVL_MEMORY:
						if(pragmaParams[nIndex] == szON)
							SetOption(boVL_MEMORY_ENABLE, bGlobal);
						else
							if(pragmaParams[nIndex] == szOFF)
							ClrOption(boVL_MEMORY_ENABLE, bGlobal);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;
					case TPRAGMA.praDIV_CHECK:
						if(!CheckVersion(DIVIDECHECK))
							return TRESULT.praUNKNOWN_PRAGMA;

						if(pragmaParams[nIndex] == szON)
							SetOption(boDIV_CHECK, bGlobal);
						else
							if(pragmaParams[nIndex] == szOFF)
							ClrOption(boDIV_CHECK, bGlobal);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praINDEX_CHECK:
						if(pragmaParams[nIndex] == szON)
							SetOption(boINDEX_CHECK, bGlobal);
						else
							if(pragmaParams[nIndex] == szOFF)
							ClrOption(boINDEX_CHECK, bGlobal);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praWARN_ADDRESS:
						if(pragmaParams[nIndex] == szON)
							SetOption(boWARN_ADDRESS, bGlobal);
						else
							if(pragmaParams[nIndex] == szOFF)
							ClrOption(boWARN_ADDRESS, bGlobal);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praINTELLISENSE:
						if(pragmaParams[nIndex] == szON)
							SetIntellisense(true, bGlobal);
						else
						if(pragmaParams[nIndex] == szOFF)
							SetIntellisense(false, bGlobal);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praDEFAULT_VALUE:
						// not for push/pop nor for 2 parameters
						if(bPush || nIndex + 1 >= nParamsCount || !double.TryParse(pragmaParams[nIndex], NumberStyles.Any, CultureInfo.InvariantCulture, out dValue))
							eRes = TRESULT.praILLEGAL_PARAMS;

						if(eRes == TRESULT.praOK)
						{
							// update list
							lock(_lockObject)
							{
								_defaults.Add(new DefaultString(dValue, pragmaParams[nIndex + 1]));
							}

							if(_scopes != null)
							{
								// create string
								string strString = string.Format("__default_value_{0}", _defaults.Count - 1);

								// create new string symbol
								Symbol pNew = _scopes.NewSymbol(SymbolClass.ocCONST, strString);

								if(pNew != null)
								{
									// generate here
									string strParams = pragmaParams[nIndex + 1];
									// This uses the current culture, unlike the parse above, so
									// the decimal separator in the text can differ from the input.
									string strResult = string.Format("{0},{1}", dValue, strParams);

									// set internal string
									pNew.Value.StringValue = strResult;

									// create new type
									pNew.Type = _scopes.NewStringType(SymbolType.otSTRING, strResult.Length, 255);
								}
							}
						}
						nIndex++; nCount++;
						break;

					case TPRAGMA.praDATA_ALIGNMENT:
						if(pragmaParams[nIndex] == szBIG_ENDIAN)
							SetOption(boBIG_ENDIAN, true);
						else
						if(pragmaParams[nIndex] == szLITTLE_ENDIAN)
							ClrOption(boBIG_ENDIAN, true);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						// DATA_ALIGNMENT always applies globally and is rejected after PUSH,
						// though the option has already been changed by then.
						eRes = (bPush ? TRESULT.praILLEGAL_PARAMS : eRes);
						break;

					case TPRAGMA.praMATH_PRECISION:
						if(pragmaParams[nIndex] == szHIGH)
							SetOption(boFORCE_DOUBLE, bGlobal);
						else
							if(pragmaParams[nIndex] == szLOW)
							ClrOption(boFORCE_DOUBLE, bGlobal);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praBOOL_EVALUATION:
						if(pragmaParams[nIndex] == szSHORT)
							SetOption(boSHORT_BOOLEAN, bGlobal);
						else
							if(pragmaParams[nIndex] == szCOMPLETE)
							ClrOption(boSHORT_BOOLEAN, bGlobal);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praCODE_OPTIMIZATION:
						if(pragmaParams[nIndex] == szFULL)
						{
							// FULL turns on all three optimization bits. ON keeps only code
							// optimization. OFF clears all three.
							SetOption(boOPTIMIZE_CODE, true);
							SetOption(boOPTIMIZE_GETTERS, true);
							SetOption(boOPTIMIZE_SETTERS, true);
						}
						else
						{
							if(pragmaParams[nIndex] == szON)
							{
								SetOption(boOPTIMIZE_CODE, true);
								ClrOption(boOPTIMIZE_GETTERS);
								ClrOption(boOPTIMIZE_SETTERS);
							}
							else
							if(pragmaParams[nIndex] == szOFF)
							{
								ClrOption(boOPTIMIZE_CODE);
								ClrOption(boOPTIMIZE_GETTERS);
								ClrOption(boOPTIMIZE_SETTERS);
							}
							else
								eRes = TRESULT.praILLEGAL_PARAMS;
						}
						break;

					case TPRAGMA.praMEMORY_PROTECTION:
						if(pragmaParams[nIndex] == szON)
							SetOption(boMEMORY_PROTECTION, true);
						else
						if(pragmaParams[nIndex] == szOFF)
							ClrOption(boMEMORY_PROTECTION, true);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praTARGET_JITCOMPILER:
						if(!CheckVersion(JITCOMPILER))
							return TRESULT.praUNKNOWN_PRAGMA;

						if(pragmaParams[nIndex] == szON)
						{
							// The target bit is set globally and is never cleared by OFF. Only the
							// enable and list bits follow OFF.
							SetOption(boTARGET_JITCOMPILER, true);
							SetOption(boENABLE_JITCOMPILER, bGlobal);
						}
						else
							if(pragmaParams[nIndex] == szOFF)
						{
							ClrOption(boENABLE_JITCOMPILER, bGlobal);
							ClrOption(boENABLE_JITLISTFILE, bGlobal);
						}
						else
							if(pragmaParams[nIndex] == szLIST)
							SetOption(boENABLE_JITLISTFILE, bGlobal);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praXLANG_FEATURES:
						if(pragmaParams[nIndex] == szON)
							SetOption(boXLANG_FEATURES, bGlobal);
						else
							if(pragmaParams[nIndex] == szOFF)
							ClrOption(boXLANG_FEATURES, bGlobal);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praCHECK_COMPATIBILITY:
						if(pragmaParams[nIndex] == szON)
							SetOption(boCHECK_COMPATIBILITY, true);
						else
						if(pragmaParams[nIndex] == szOFF)
							ClrOption(boCHECK_COMPATIBILITY, true);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praSYSCALL_OPTIMIZATION:
						if(pragmaParams[nIndex] == szON)
							SetOption(boOPTIMIZE_SYSCALLS, true);
						else
						if(pragmaParams[nIndex] == szOFF)
							ClrOption(boOPTIMIZE_SYSCALLS, true);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;

					case TPRAGMA.praCODE_MODEL_LARGE:
						if(pragmaParams[nIndex] == szON)
							SetOption(boCODE_MODEL_LARGE, bGlobal);
						else
						if(pragmaParams[nIndex] == szOFF)
							ClrOption(boCODE_MODEL_LARGE, bGlobal);
						else
							eRes = TRESULT.praILLEGAL_PARAMS;
						break;
				}
			}

			// error occured?
			if(eRes != TRESULT.praOK)
				return eRes;

			// check number of params
			if(nParamsCount < nCount)
				return TRESULT.praMISSING_PARAMS;

			if(nParamsCount > nCount)
				return TRESULT.praTOOMANY_PARAMS;

			// done
			return TRESULT.praOK;
		}

		/// <summary>
		/// Called upper level
		/// </summary>
		/// <param name="strPragma">pragma to be called</param>
		/// <returns>result</returns>
		public TRESULT Pragma(string strPragma)
		{
			// create parameter list
			List<string> pragmaParams = new List<string>();

			// copy name and parameters
			// codebase CodeParser
			int nPos;

			// IndexOf returns -1 when there is no '(', so nPos is 0 and the whole text is the
			// name.
			nPos = (strPragma.IndexOf('(') + 1);
			string strName;

			if(nPos != 0)
			{
				// get pragma name first
				strName = strPragma.Substring(0, nPos - 1);
				strPragma = strPragma.Remove(0, nPos);
				// Parameters end at ',', ')' or ':'. Text after the last delimiter is dropped, and
				// "X()" gives one empty parameter.
				nPos = (strPragma.IndexOfAny(new char[] { ',', ')', ':' }) + 1);

				while(nPos != 0)
				{
					string strSub = strPragma.Substring(0, nPos - 1);
					// the directory of PATH (its second parameter) is kept as written
					bool bDirectory = pragmaParams.Count == 1 && string.Compare(strName, szPATH, StringComparison.OrdinalIgnoreCase) == 0;

					// limit to maximum identifier length
					if(strSub.Length > 34 && !bDirectory)
						strSub = strSub.Remove(34);
					// Other parameters are upper-cased and cut to 34 characters, so the keyword
					// compares in the cases above are case-insensitive.
					pragmaParams.Add(bDirectory ? strSub : strSub.ToUpper());
					strPragma = strPragma.Remove(0, nPos);
					nPos = (strPragma.IndexOfAny(new char[] { ',', ')', ':' }) + 1);
				}
			}
			else
				// no parameters, pragma is last item on line
				strName = strPragma;

			return Pragma(strName, pragmaParams);
		}

		/// <summary>
		/// Initialize pragma list
		/// </summary>
		/// <param name="dwOptions">options to set</param>
		/// <remarks>
		/// Global function only used by Batch Processor
		/// </remarks>
		public void Init(uint dwOptions = (boLOAD_TYPES | boOPTIMIZE_SYSCALLS))
		{
			// This lock guards the lists that other threads read through IsObsolete and ForceID.
			lock(_lockObject)
			{
				// initialize task ids
				_taskID.Clear();

				// initialize default values
				_defaults.Clear();

				// initialize obsoletes
				_obsoletes.Clear();

				// defaults
				_dwOptions[0] = dwOptions;
				// All bits set means every warning is enabled until a WARNING DISABLE clears its
				// bit.
				_nWarnFilters[0] = _nWarnFilter = ~0;
				_nWarnLevels[0] = _nWarnLevel = 0;
				// Only level 0 and the current value are reset here. The platform and intellisense
				// tables keep their contents until set again.
				_bVTables[0] = _bVTable = true;

				// at level 0
				_nLocalIndex = 0;

				// default time base (1000  = 1ms)
				_nTimeBase = 1000;

				// references to code
				_scopes = null;
			}
		}

		/// <summary>
		/// Initialize pragma list from user configuration
		/// </summary>
		/// <param name="options">user configuration</param>
		public void Init(STXProjectOptions options)
		{
			// init default
			Init(boLOAD_TYPES | boOPTIMIZE_SYSCALLS);

			// default
			SetPlatform(false);
			// Intellisense is set globally so every saved level starts with it on.
			SetIntellisense(true, true);

			// set warnings
			SetWarnLevel(options.WarnLevel, true);

			// set default options
			if(options.MapFile)
				SetOption(boWRITE_MAPFILE, true);

			if(options.ListFile)
				SetOption(boWRITE_LISTFILE, true);

			if(options.DataFile)
				SetOption(boWRITE_DATAFILE, true);

			if(options.ExportFile)
				SetOption(boWRITE_EXPORTFILE, true);

			if(options.DiagnosticFile)
				SetOption(boWRITE_DIAGNOSTICFILE, true);

			if(options.ArrayIndexCheck)
				SetOption(boINDEX_CHECK, true);

			if(options.MemoryProtection)
				SetOption(boMEMORY_PROTECTION, true);

			if(options.CodeOptimization)
				SetOption(boOPTIMIZE_CODE, true);

			if(options.HighMathPrecision)
				SetOption(boFORCE_DOUBLE, true);

			if(options.GenerateCaseTables)
				SetOption(boCASE_TABLES, true);

			if(options.DivisionByZeroCheck)
				SetOption(boDIV_CHECK, true);

			if(options.ShortBoolOptimization)
				SetOption(boSHORT_BOOLEAN, true);

			if(options.AllowVLDeclInSRAM)
				SetOption(boVL_MEMORY_ENABLE, true);

			if(options.ReadDefFile)
				SetOption(boREAD_DEFFILE, true);

			if(options.ExtendedCasts)
				SetOption(boEXTENDED_CASTS, true);

			if(options.ExtendedFCasts)
				SetOption(boEXTENDED_FCASTS, true);
		}

		/// <summary>
		/// Assign symbol table to manage symbols inside pragmas
		/// </summary>
		public void SetScopes(Scopes scopes)
		{
			// set symbol table
			_scopes = scopes;
		}

		/// <summary>
		/// Check warning level
		/// </summary>
		/// <param name="nWarningID">warning number</param>
		/// <returns>filtered state</returns>
		public bool IsWarningEnabled(int nWarningID)
		{
			// decompose warn level
			int nWarning = (nWarningID & LEVEL0);
			// The level bits are masked off first, so a level-tagged ID still maps to its warning
			// bit. For example, 0x03000000 | 2105 gives bit 5. The bit index must stay within
			// 0..31, and the int filter holds bits for warnings 2100 to 2131 at most.
			int nBit = (1 << (nWarning - WARNING_MIN));

			return (_nWarnFilter & nBit) != 0;
		}

		/// <summary>
		/// Check warning level
		/// </summary>
		/// <param name="nWarningID">warning number</param>
		/// <returns>level state</returns>
		public bool IsWarningLevel(int nWarningID)
		{
			// The level sits in bits 24 and up of the ID. LEVEL3 (0x03000000) shifts to 3, so that
			// warning shows only while the current warn level is 3 or 4.
			return _nWarnLevel >= nWarningID >> 24;
		}

		/// <summary>
		/// Test if this symbol has been marked obsolete
		/// </summary>
		/// <param name="strName">name to test</param>
		/// <param name="strResult">reason</param>
		/// <returns>is obsolete</returns>
		public bool IsObsolete(string strName, ref string strResult)
		{
			// enter lock
			// obsolete list is filled inside LibraryImport thread
			lock(_lockObject)
			{
				// test if string has been marked, then copy output
				if(_obsoletes.TryGetValue(strName.ToUpper(), out string strReason))
				{
					strResult = strReason;
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Assignes a new task id
		/// </summary>
		/// <param name="strTask">name of the task</param>
		/// <param name="nID">if found, returns used task id</param>
		/// <returns>found</returns>
		public bool ForceID(string strTask, ref int nID)
		{
			// enter lock
			// task id list is filled inside LibraryImport thread
			lock(_lockObject)
			{
				// test if string has been marked, then copy output
				if(_taskID.TryGetValue(strTask.ToUpper(), out int result))
				{
					// Task numbers are offsets from FIRST_TASK_INDEX. For example, TASK_ID 3 gives
					// 0x01000003.
					nID = FIRST_TASK_INDEX + result;
					return true;
				}
			}
			return false;
		}

		public void SetIntellisense(bool bIntellisense, bool bGlobal = true /* default */)
		{
			_bIntellisense = bIntellisense;

			// set current state
			_bIntellisenses[_nLocalIndex] = bIntellisense;

			// copy to all other levels
			if(bGlobal)
			{
				int nIndex = _nLocalIndex;

				// The post-decrement walks from _nLocalIndex-1 down to 0, so every saved outer
				// level gets the value. Otherwise a later POP would bring back the old one.
				while(nIndex-- != 0)
					_bIntellisenses[nIndex] = bIntellisense;
			}
		}

		/// <summary>
		/// Disable a warning
		/// </summary>
		/// <param name="nWarning">bit to clear</param>
		/// <param name="bGlobal">test all levels</param>
		public void DisableWarning(int nWarning, bool bGlobal = true /* default */)
		{
			// invert mask
			_nWarnFilter &= ~nWarning;

			// clear current state
			_nWarnFilters[_nLocalIndex] &= ~nWarning;

			// copy to all other levels
			if(bGlobal)
			{
				int nIndex = _nLocalIndex;

				// The outer levels are updated too, so a global disable survives any POP back to
				// them.
				while(nIndex-- != 0)
					_nWarnFilters[nIndex] &= ~nWarning;
			}
		}

		/// <summary>
		/// Enables a warning
		/// </summary>
		/// <param name="nWarning">bit to clear</param>
		/// <param name="bGlobal">test all levels</param>
		public void EnableWarning(int nWarning, bool bGlobal = true /* default */)
		{
			// invert mask
			_nWarnFilter |= nWarning;

			// clear current state
			_nWarnFilters[_nLocalIndex] |= nWarning;

			// copy to all other levels
			if(bGlobal)
			{
				int nIndex = _nLocalIndex;

				while(nIndex -- != 0)
					_nWarnFilters[nIndex] |= nWarning;
			}
		}

		/// <summary>
		/// Assign a new warning level
		/// </summary>
		/// <param name="nWarnLevel">level to assign</param>
		/// <param name="bGlobal">test all levels</param>
		public void SetWarnLevel(int nWarnLevel, bool bGlobal = true /* default */)
		{
			_nWarnLevel = nWarnLevel;

			// set current state
			_nWarnLevels[_nLocalIndex] = nWarnLevel;

			// copy to all other levels
			if(bGlobal)
			{
				int nIndex = _nLocalIndex;

				while(nIndex-- != 0)
					_nWarnLevels[nIndex] = nWarnLevel;
			}
		}

		/// <summary>
		/// Set option flags
		/// </summary>
		/// <param name="dwOption">option to set</param>
		/// <param name="bGlobal">test all levels</param>
		public void SetOption(uint dwOption, bool bGlobal = true /* default */)
		{
			// add new bit
			_dwOption |= dwOption;

			// set current state
			_dwOptions[_nLocalIndex] |= dwOption;

			// copy to all other levels
			if(bGlobal)
			{
				int nIndex = _nLocalIndex;

				// This ORs the bit into every outer saved level, so POP cannot undo a global set.
				while(nIndex-- != 0)
					_dwOptions[nIndex] |= dwOption;
			}
		}

		/// <summary>
		/// Clear option flags
		/// </summary>
		/// <param name="dwOption">option to clear</param>
		/// <param name="bGlobal">test all levels</param>
		public void ClrOption(uint dwOption, bool bGlobal = true /* default */)
		{
			// clear bit
			_dwOption &= ~dwOption;

			// clear current state
			_dwOptions[_nLocalIndex] &= ~dwOption;

			// copy to all other levels
			if(bGlobal)
			{
				int nIndex = _nLocalIndex;

				// This clears the bit in every outer saved level, so POP cannot bring it back.
				while(nIndex-- != 0)
					_dwOptions[nIndex] &= ~dwOption;
			}
		}

		/// <summary>
		/// Check an option
		/// </summary>
		/// <param name="dwOption">option to read</param>
		/// <param name="bGlobal">true to test at level 0</param>
		/// <returns>test result</returns>
		public bool Option(uint dwOption, bool bGlobal = true /* default */)
		{
			// A global query reads level 0 and ignores the current push level. A local query reads
			// the current level.
			int nIndex = (bGlobal ? 0 : _nLocalIndex);

			// This is true only if every bit in the mask is set, so a multi-bit mask asks for all
			// of them.
			return ((_dwOptions[nIndex] & dwOption) == dwOption);
		}

		/// <summary>
		/// Set platform
		/// </summary>
		/// <param name="bPlatform">true to enable</param>
		public void SetPlatform(bool bPlatform)
		{
			// Platform has no global form, so only the current level changes and a POP can undo
			// it.
			_bPlatform = bPlatform;

			// set current state
			_bPlatforms[_nLocalIndex] = bPlatform;
		}

		/// <summary>
		/// Set VTable
		/// </summary>
		/// <param name="bVTable">on / off</param>
		public void SetVTable(bool bVTable)
		{
			_bVTable = bVTable;

			// set current state
			_bVTables[_nLocalIndex] = bVTable;
		}

		/// <summary>
		/// Save assembler state
		/// </summary>
		public void Push()
		{
			if(_nLocalIndex < MAX_DEPTH)
				_nLocalIndex++;

			// save all data into tables
			_bVTable = _bVTables[_nLocalIndex] = _bVTables[_nLocalIndex - 1];
			_dwOption = _dwOptions[_nLocalIndex] = _dwOptions[_nLocalIndex - 1];
			_bPlatform = _bPlatforms[_nLocalIndex] = _bPlatforms[_nLocalIndex - 1];
			_nWarnLevel = _nWarnLevels[_nLocalIndex] = _nWarnLevels[_nLocalIndex - 1];
			_nWarnFilter = _nWarnFilters[_nLocalIndex] = _nWarnFilters[_nLocalIndex - 1];
			_bIntellisense = _bIntellisenses[_nLocalIndex] = _bIntellisenses[_nLocalIndex - 1];
		}

		/// <summary>
		/// Restore assembler state
		/// </summary>
		public void Pop()
		{
			// POP at level 0 stays at 0 and reloads the level-0 values, so an unbalanced POP never
			// underflows.
			if(_nLocalIndex > 0)
				_nLocalIndex--;

			// restore all data from tables
			_bVTable = _bVTables[_nLocalIndex];
			_dwOption = _dwOptions[_nLocalIndex];
			_bPlatform = _bPlatforms[_nLocalIndex];
			_nWarnLevel = _nWarnLevels[_nLocalIndex];
			_nWarnFilter = _nWarnFilters[_nLocalIndex];
			_bIntellisense = _bIntellisenses[_nLocalIndex];
		}

		/// <summary>
		/// Add and activate this pragma in stream
		/// </summary>
		public void EnableXLangFeaturesPragma()
		{
			Add(szXLANG_FEATURES, TPRAGMA.praXLANG_FEATURES);
		}

		/// <summary>
		/// Force activation of X language features
		/// </summary>
		public void ForceXLangFeaturesPragma(bool bOn)
		{
			eXLs = (bOn ? XLangSettings_t.on : XLangSettings_t.off);
		}

		/// <summary>
		/// Test if X language features are activated
		/// </summary>
		public bool IsXLangFeaturesPragmaSet()
		{
			switch(eXLs)
			{
				case XLangSettings_t.on: return true;
				case XLangSettings_t.off: return false;
			}

			// In user mode, the answer follows the option at the current push level of the shared
			// instance.
			if(GetPragmas.Option(boXLANG_FEATURES, false))
				return true;

			return false;
		}
		#endregion
	}
}
