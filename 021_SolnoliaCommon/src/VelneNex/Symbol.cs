/*
 * Represents one entry of a symbol table: its kind (Class), a 64-bit flag mask, name, value, type,
 * owning type and scope, plus memory, register, bit and PDO placement data and source positions.
 * Symbols form singly linked chains through Next that end at a symbol whose Class is ocTAIL, and
 * every walker here (decorated names, parameter info, struct, object and enum listings, parameter
 * comparison) stops on that tail. For calls, Scope._pFirst is the return slot and the parameters
 * follow it. The Is* predicates test Class or single Flags bits, and GetAccessMode picks one mode
 * from them in a fixed priority. Serialize fills the fields from a binary stream in a fixed,
 * version-dependent order, and ToJson writes them back out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;

namespace Solnolia.Common.VelneNex
{
    public class Symbol
    {
        /// <summary>
        /// Kind of the symbol; most Is* predicates compare against it directly, and ocNONE and
        /// ocTAIL count as not valid.
        /// </summary>
        public SymbolClass Class
        {
            get;
            set;
        }
        /// <summary>
        /// Bit mask tested by the Is* methods; it is a long because IsDM tests 0x100000000, bit 32,
        /// which a 32-bit field could not hold.
        /// </summary>
        public long Flags
        {
            get;
            set;
        }
        /// <summary>
        /// Read-only reference created with the symbol; renaming goes through SetIdent, as the
        /// constructor, Define and Serialize do.
        /// </summary>
        public Ident Name
        {
            get;
        } = new Ident();

        /// <summary>
        /// Free text; for ocMACRO symbols GetTextualVarType returns it as the symbol's description.
        /// </summary>
        public string Comment
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the constant value, a parameter's default, a bit index checked by IsValidBit, or a
        /// library name returned by GetLibraryName, depending on the symbol kind.
        /// </summary>
        public Value Value
        {
            get;
            set;
        } = new Value();

        /// <summary>
        /// Resolves to a Type declared in this namespace or an enclosing one, not System.Type,
        /// because those take precedence over the using directive.
        /// </summary>
        public Type Type
        {
            get;
            set;
        }

        /// <summary>
        /// Owning type; IsMember, IsCtor and the qualified-name methods dereference it, so it must
        /// be set before they are called.
        /// </summary>
        public Type Parent
        {
            get;
            set;
        }

        /// <summary>
        /// For calls, the first entry of this scope is the return slot and the parameters follow
        /// it, ending at an ocTAIL symbol.
        /// </summary>
        public Scope Scope
        {
            get;
            set;
        }

        /// <summary>
        /// On a property accessor this points back to the property, which IsGetter and IsSetter use
        /// to check Link.Get or Link.Set against this instance.
        /// </summary>
        public Symbol Link
        {
            get;
            set;
        }

        /// <summary>
        /// Next symbol in the chain; the last real entry is followed by an ocTAIL sentinel, so
        /// walkers test IsTail rather than null.
        /// </summary>
        public Symbol Next
        {
            get;
            set;
        }

        /// <summary>
        /// Accessor symbols of a property; GetParamInfo reads the return type from Get's scope, and
        /// CompareProperty needs both Get and Set to be non-null.
        /// </summary>
        public Symbol Get
        {
            get;
            set;
        }

        public Symbol Set
        {
            get;
            set;
        }

        /// <summary>
        /// Starts as an empty list in the constructor.
        /// </summary>
        public List<Symbol> Overloads
        {
            get;
            set;
        }

        public int Level
        {
            get;
            set;
        }

        /// <summary>
        /// Starts at -1 in the constructor and in Define; printed after "At %.." in
        /// GetTextualVarType.
        /// </summary>
        public int Addr
        {
            get;
            set;
        }

        /// <summary>
        /// Read from the stream and written to JSON; nothing else in this class uses it.
        /// </summary>
        public int Invoke
        {
            get;
            set;
        }

        public int MemOffs
        {
            get;
            set;
        }

        public int MemSize
        {
            get;
            set;
        }

        public int RegOffs
        {
            get;
            set;
        }

        public int RegSize
        {
            get;
            set;
        }

        /// <summary>
        /// Byte and Bit are read from the stream; Bit is also printed after the address of bit
        /// variables as "Addr.Bit".
        /// </summary>
        public int Byte
        {
            get;
            set;
        }

        public int Bit
        {
            get;
            set;
        }

        // PDO Access
        public byte PDOProtocol
        {
            get;
            set;
        }

        /// <summary>
        /// The PDO fields are read from the stream only when its version is 20 or later; otherwise
        /// they keep their defaults.
        /// </summary>
        public byte PDOIOType
        {
            get;
            set;
        }

        public string PDONode
        {
            get;
            set;
        }

        public string PDODevice
        {
            get;
            set;
        }

        public string PDOPDO
        {
            get;
            set;
        }

        public string PDOEntry
        {
            get;
            set;
        }

        public uint PDODeviceID
        {
            get;
            set;
        }

        public byte PDODataType
        {
            get;
            set;
        }

        public ushort PDODataLen
        {
            get;
            set;
        }

        public ushort PDOObjIdx
        {
            get;
            set;
        }

        public byte PDOSubIdx
        {
            get;
            set;
        }

        /// <summary>
        /// PDOBusID, PDOBitOffset and PDOBitLen are read only for stream version 21 or later; the
        /// stream stores the offset before the length.
        /// </summary>
        public uint PDOBusID
        {
            get;
            set;
        }

        public uint PDOBitLen
        {
            get;
            set;
        }

        public uint PDOBitOffset
        {
            get;
            set;
        }

        /// <summary>
        /// Compared with the top byte of a warning ID in IsWarnLevel.
        /// </summary>
        public int WarnLevel
        {
            get;
            set;
        }

        /// <summary>
        /// -1 means the symbol has not been given an ID; IsUsed and IsDummyVariable rely on that.
        /// </summary>
        public int SymId
        {
            get;
            set;
        }

        /// <summary>
        /// FileDecl, LineDecl and PosDecl hold the declaration position, while File, Line and Pos
        /// below are a second position triple; both are read from the stream.
        /// </summary>
        public int FileDecl
        {
            get;
            set;
        }

        public int LineDecl
        {
            get;
            set;
        }

        public int PosDecl
        {
            get;
            set;
        }

        public int File
        {
            get;
            set;
        }

        public int Line
        {
            get;
            set;
        }

        public int Pos
        {
            get;
            set;
        }

        /// <summary>
        /// Shows the identifier text, which is also what string concatenation with a Symbol
        /// produces.
        /// </summary>
        public override string ToString()
        {
            return Name.ToString();
        }

        // Constructors
        public Symbol(SymbolClass @class = SymbolClass.ocNONE, string lpszName = "")
        {
            // The Name and Value objects already exist through their property initializers, so
            // only the identifier text is set here.
            Name.SetIdent(lpszName);
            Class = @class;
            // -1 marks "no address", which Define also restores.
            Addr = -1;
            Get = null;
            Set = null;
            Type = null;
            Parent = null;
            // -1 keeps IsUsed false until an ID is assigned.
            SymId = -1;
            Level = 0;
            Invoke = 0;
            MemSize = 0;
            RegSize = 0;
            MemOffs = 0;
            RegOffs = 0;
            Byte = 0;
            Bit = 0;
            Flags = 0;
            WarnLevel = 0;
            FileDecl = 0;
            LineDecl = 0;
            PosDecl = 0;
            File = 0;
            Line = 0;
            Pos = 0;
            // A fresh list per symbol, so overload sets are never shared between instances.
            Overloads = new List<Symbol>();
        }

        /// <summary>
        /// Maps the symbol's type to one character used in decorated names; for example an INT16
        /// parameter gives 'w' and a DOUBLE gives 'd'.
        /// </summary>
        public char GetSignature()
        {
            char chSignature;
            // References are checked first, so a reference parameter gives 'r' whatever its Type
            // is, and Type may then be null.
            if (IsReference())
            {
                return 'r';
            }

            // Type must be non-null from here on.
            switch (Type.SymbolType)
            {
                case SymbolType.otBOOL:
                case SymbolType.otBYTE:
                case SymbolType.otINT8:
                    chSignature = 'b';
                    break;
                case SymbolType.otWORD:
                case SymbolType.otINT16:
                    chSignature = 'w';
                    break;
                case SymbolType.otENUM:
                case SymbolType.otINT32:
                    chSignature = 'i';
                    break;
                case SymbolType.otCHAR:
                    chSignature = 'c';
                    break;
                case SymbolType.otPOINTER:
                    chSignature = 'p';
                    break;
                case SymbolType.otFLOAT:
                    chSignature = 'f';
                    break;
                case SymbolType.otDOUBLE:
                    chSignature = 'd';
                    break;
                // Any type not listed, such as otDWORD or otSTRING, gives 'x'.
                default:
                    chSignature = 'x';
                    break;
            }

            return chSignature;
        }

        /// <summary>
        /// The first matching test wins, so the order is the priority: a symbol flagged both extern
        /// (0x80000) and global (0x4) gives acEXTERN, and a frame symbol (param or local) gives
        /// acRELATIVE before the global test is reached.
        /// </summary>
        public AccessMode GetAccessMode()
        {
            // Extern, library and objective checks come before any of the hardware area bits.
            if (IsExtern())
            {
                return AccessMode.acEXTERN;
            }
            if (IsLibrary())
            {
                return AccessMode.acLIBRARY;
            }
            if (IsObjective())
            {
                return AccessMode.acOBJECTIVE;
            }
            if (IsReference())
            {
                return AccessMode.acREFERENCED;
            }
            if (IsBit())
            {
                return AccessMode.acREGBIT;
            }
            if (IsFlag())
            {
                return AccessMode.acFLAG;
            }
            if (IsDM())
            {
                return AccessMode.acDMDP;
            }
            if (IsInput())
            {
                return AccessMode.acIN;
            }
            if (IsOutput())
            {
                return AccessMode.acOUT;
            }
            if (IsRegister())
            {
                return AccessMode.acREGISTER;
            }
            if (IsResident())
            {
                return AccessMode.acRESIDENT;
            }
            // IsFrame accepts either the param bit or the local bit.
            if (IsFrame())
            {
                return AccessMode.acRELATIVE;
            }
            if (IsGlobal())
            {
                return AccessMode.acDEFAULT;
            }

            // Only reached when none of the tested flags or classes apply.
            return AccessMode.acNONE;
        }

        /// <summary>
        /// Library symbols keep their library name in the string part of Value.
        /// </summary>
        public string GetLibraryName()
        {
            return Value.StringValue;
        }

        public string GetName()
        {
            return Name.GetIdent();
        }

        /// <summary>
        /// Prefixes the owner's name for members of object or interface types, for example
        /// "Motor.Start"; any other owner gives the plain name.
        /// </summary>
        public string GetQualifiedName()
        {
            if (Parent.IsObject() || Parent.IsInterface())
            {
                return Parent.Name.GetIdent() + "." + Name.GetIdent();
            }
            return GetName();
        }

        /// <summary>
        /// For functions, appends "@", the return slot's signature character and one character per
        /// leading parameter; a function returning INT32 with two INT16 parameters named Add gives
        /// "Add@iww". Subs and other symbols return the plain name.
        /// </summary>
        public string GetDecoratedName()
        {
            if (IsFunction())
            {
                // The first scope entry is the return slot, so parameters start at its Next.
                Symbol pReturn = Scope._pFirst;
                Symbol pParam = pReturn.Next;
                string strName = Name.GetIdent() + "@";

                strName += pReturn.GetSignature();
                // Stops at the tail or at the first non-parameter entry, so locals that follow the
                // parameters are not encoded.
                while (!pParam.IsTail() && pParam.IsParam())
                {
                    strName += pParam.GetSignature();
                    pParam = pParam.Next;
                }

                return strName;
            }

            return GetName();
        }

        /// <summary>
        /// Unlike GetQualifiedName, only object owners add a prefix here; interface members get the
        /// bare decorated name.
        /// </summary>
        public string GetQualifiedDecoratedName()
        {
            if (Parent.IsObject())
            {
                return Parent.Name.GetIdent() + "." + GetDecoratedName();
            }

            return GetDecoratedName();
        }

        /// <summary>
        /// True when the first entry after the return slot is a parameter with no default value;
        /// IsDefaultCtor uses this to accept constructors that can be called without arguments.
        /// </summary>
        private bool ParamsRequired()
        {
            if (IsFunction())
            {
                // Only the first parameter is checked.
                Symbol pRequired = Scope._pFirst.Next;
                return pRequired.IsParam() && !pRequired.IsDefault();
            }

            return false;
        }

        public bool IsNone()
        { 
            return Class == SymbolClass.ocNONE; 
        }

        public bool IsTail()
        {
            return Class == SymbolClass.ocTAIL;
        }

        /// <summary>
        /// ocNONE and ocTAIL are the placeholder and end-of-chain kinds, so neither counts as a
        /// real symbol.
        /// </summary>
        public bool IsValid()
        {
            return Class != SymbolClass.ocNONE && Class != SymbolClass.ocTAIL;
        }

        public bool IsScope()
        {
            return Class == SymbolClass.ocSCOPE;
        }

        public bool IsDecl()
        {
            return Class == SymbolClass.ocDECL;
        }

        /// <summary>
        /// Both ocTASK and ocTCTRL count as tasks.
        /// </summary>
        public bool IsTask()
        {
            return Class == SymbolClass.ocTASK || Class == SymbolClass.ocTCTRL;
        }

        public bool IsLabel()
        {
            return Class == SymbolClass.ocLABEL || Class == SymbolClass.ocGOTO;
        }

        public bool IsAddr()
        {
            return Class == SymbolClass.ocADDR;
        }

        public bool IsEnum()
        {
            return Class == SymbolClass.ocENUM;
        }

        public bool IsConst()
        {
            return Class == SymbolClass.ocCONST;
        }

        public bool IsType()
        {
            return Class == SymbolClass.ocTYPE;
        }

        public bool IsVar()
        {
            return Class == SymbolClass.ocVAR;
        }

        public bool IsField()
        {
            return Class == SymbolClass.ocFIELD;
        }

        /// <summary>
        /// A field with no explicit location (the 0x8000 bit clear).
        /// </summary>
        public bool IsAutoField()
        {
            return IsField() && !IsLocated();
        }

        public bool IsObject()
        {
            return Class == SymbolClass.ocOBJECT;
        }

        /// <summary>
        /// Objects and fields both use object-relative access, which makes GetAccessMode return
        /// acOBJECTIVE for them.
        /// </summary>
        public bool IsObjective()
        {
            return IsObject() || IsField();
        }

        public bool IsProperty()
        {
            return Class == SymbolClass.ocPROPERTY;
        }

        public bool IsArrayProperty()
        {
            return IsProperty() && Type.IsArray();
        }

        /// <summary>
        /// Requires Link to be set; the comparison is by reference to this instance.
        /// </summary>
        public bool IsGetter()
        {
            return Link.IsProperty() && Link.Get == this;
        }

        public bool IsSetter()
        {
            return Link.IsProperty() && Link.Set == this;
        }

        public bool IsFunction()
        {
            return Class == SymbolClass.ocFUNCTION;
        }

        public bool IsSub()
        {
            return Class == SymbolClass.ocSUB;
        }

        public bool IsCall()
        {
            return IsFunction() || IsSub();
        }

        public bool IsVirtualCall()
        {
            return IsCall() && IsVirtual();
        }

        public bool IsImplementedCall()
        {
            return IsCall() && IsImplemented();
        }

        /// <summary>
        /// A function or sub whose name equals its owning type's name, compared with the ==
        /// operator on Ident.
        /// </summary>
        public bool IsCtor()
        {
            return IsCall() && Parent.Name == Name;
        }

        public bool IsDefaultCtor()
        {
            return IsCtor() && !ParamsRequired();
        }

        public bool IsBlock()
        {
            return IsFunction() || IsSub() || IsTask();
        }

        public bool IsReference()
        {
            return Class == SymbolClass.ocVREF || Class == SymbolClass.ocCREF;
        }

        public bool IsVarReference()
        {
            return Class == SymbolClass.ocVREF;
        }

        public bool IsConstReference()
        {
            return Class == SymbolClass.ocCREF;
        }

        public bool IsParserCall()
        {
            return Class == SymbolClass.ocPARSER;
        }

        public bool IsMark()
        {
            return Class == SymbolClass.ocMARK;
        }

        /// <summary>
        /// Bit 31; it survives older streams because ReadUInt32 extends into the long with no sign.
        /// </summary>
        public bool IsIntellisense()
        {
            return (Flags & 0x80000000) != 0;
        }

        public bool IsPredefined()
        {
            return (Flags & 0x400) != 0;
        }

        public bool IsPlatforms()
        {
            return (Flags & 0x800) != 0;
        }

        public bool IsAbsolute()
        {
            return (Flags & 0x20000) != 0;
        }

        /// <summary>
        /// 0x3E000000 is the union of the bit (0x2000000), flag (0x4000000), input (0x8000000),
        /// output (0x10000000) and register (0x20000000) bits, so any hardware area sets it.
        /// </summary>
        public bool IsHardware()
        {
            return (Flags & 0x3E000000) != 0;
        }

        public bool IsResident()
        {
            return (Flags & 0x10000) != 0;
        }

        public bool IsLocated()
        {
            return (Flags & 0x8000) != 0;
        }

        /// <summary>
        /// 0x18004 combines resident (0x10000), located (0x8000) and global (0x4).
        /// </summary>
        public bool IsMemory()
        {
            return (Flags & 0x18004) != 0;
        }

        public bool IsGlobal()
        {
            return (Flags & 0x4) != 0;
        }

        public bool IsLocal()
        {
            return (Flags & 0x2) != 0;
        }

        public bool IsParam()
        {
            return (Flags & 0x1) != 0;
        }

        /// <summary>
        /// 0x3 combines param (0x1) and local (0x2), so parameters and locals both count as frame
        /// symbols.
        /// </summary>
        public bool IsFrame()
        {
            return (Flags & 0x3) != 0;
        }

        public bool IsAutorun()
        {
            return (Flags & 0x200) != 0;
        }

        public bool IsDefault()
        {
            return (Flags & 0x4000) != 0;
        }

        public bool IsForward()
        {
            return (Flags & 0x100000) != 0;
        }

        public bool IsForward(SymbolClass enClass)
        {
            return IsForward() && Class == enClass;
        }

        public bool IsImplemented()
        {
            return (Flags & 0x1000000) != 0;
        }

        public bool IsReadonly()
        {
            return (Flags & 0x20) != 0;
        }

        public bool IsAbstract()
        {
            return (Flags & 0x800000) != 0;
        }

        public bool IsVirtual()
        {
            return (Flags & 0x400000) != 0;
        }

        public bool IsExtern()
        {
            return (Flags & 0x80000) != 0;
        }

        public bool IsLibrary()
        {
            return (Flags & 0x200000) != 0;
        }

        public bool IsPrivate()
        {
            return (Flags & 0x10) != 0;
        }

        public bool IsProtected()
        {
            return (Flags & 0x80) != 0;
        }

        public bool IsBit()
        {
            return (Flags & 0x2000000) != 0;
        }

        public bool IsFlag()
        {
            return (Flags & 0x4000000) != 0;
        }

        /// <summary>
        /// Bit 32, which streams older than version 20 cannot set because they store Flags as 32
        /// bits.
        /// </summary>
        public bool IsDM()
        {
            return (Flags & 0x100000000) != 0;
        }

        public bool IsInput()
        {
            return (Flags & 0x8000000) != 0;
        }

        public bool IsOutput()
        {
            return (Flags & 0x10000000) != 0;
        }

        public bool IsRegister()
        {
            return (Flags & 0x20000000) != 0;
        }

        public bool IsExportJde()
        {
            return (Flags & 0x40000000) != 0;
        }

        public bool IsInOutBit()
        {
            return IsInput() || IsOutput() || IsBit();
        }

        /// <summary>
        /// Depends on SymId staying at -1 until an ID is assigned.
        /// </summary>
        public bool IsUsed()
        {
            return SymId != -1;
        }

        /// <summary>
        /// A symbol is a member whenever its Parent type is not void; Parent must be non-null.
        /// </summary>
        public bool IsMember()
        {
            return !Parent.IsVoid();
        }

        public bool IsConstant()
        {
            return IsConst() || IsEnum() || IsAddr();
        }

        public bool IsVariable()
        {
            return IsVar() || IsField() || IsObject() || IsReference();
        }

        public bool IsLocalVariable()
        {
            return IsVariable() && IsLocal();
        }

        public bool IsGlobalVariable()
        {
            return IsVariable() && IsGlobal();
        }

        public bool IsAbsoluteVariable()
        {
            return IsVariable() && IsAbsolute();
        }

        public bool IsExportVariable()
        {
            return IsVariable() && IsAbsolute() && IsExportJde();
        }

        /// <summary>
        /// A variable with no absolute or located placement that was never given an ID and is not a
        /// parameter.
        /// </summary>
        public bool IsDummyVariable()
        {
            return IsVariable() && !IsAbsolute() && !IsLocated() && !IsUsed() && !IsParam();
        }

        public bool IsObjectVariable()
        {
            return IsVariable() && Type.IsObject();
        }

        public bool IsObjectInstance()
        {
            return IsObjectVariable() && !IsAbsolute();
        }

        public bool IsObjectType()
        {
            return IsType() && Type.IsObject();
        }

        public bool IsInterfaceType()
        {
            return IsType() && Type.IsInterface();
        }

        public bool IsStructType()
        {
            return IsType() && Type.IsStruct();
        }

        public bool IsEnumType()
        {
            return IsType() && Type.IsEnum();
        }

        public bool IsMemberFunction()
        {
            return IsFunction() && IsMember();
        }

        public bool IsMemberSub()
        {
            return IsSub() && IsMember();
        }

        /// <summary>
        /// The level lives in the top byte of the warning ID: for 0x02000123 the shift gives 2, so
        /// the check passes when WarnLevel is 2 or more.
        /// </summary>
        public bool IsWarnLevel(int nWarningID)
        {
            return WarnLevel >= (nWarningID >> 24);
        }

        /// <summary>
        /// A bit index must fit a 32-bit word, 0 to 31 inclusive.
        /// </summary>
        public bool IsValidBit()
        {
            return Value.IntValue >= 0 && Value.IntValue <= 31;
        }

        /// <summary>
        /// Builds a short signature text: properties give "Name: Type" from the getter's return
        /// slot; functions give "Name(ref a: T1, b: T2): R". "; Virtual" is appended for virtual
        /// symbols.
        /// </summary>
        public string GetParamInfo()
        {
            StringBuilder strRet = new StringBuilder();
            strRet.Append(GetName());
            // A property's type is taken from its getter's return slot, so Get must be set.
            if (IsProperty())
            {
                Symbol pReturn = Get.Scope._pFirst;
                string strParam = string.Empty;
                if (pReturn.Type != null)
                {
                    strParam = pReturn.Type.Name.GetIdent();
                }
                if (!string.IsNullOrEmpty(strParam))
                {
                    strRet.Append(": " + strParam);
                }
            }
            else if (IsFunction() && !IsTask())
            {
                // Unlike GetDecoratedName, this walks every entry up to the tail and skips
                // non-parameters instead of stopping at them.
                Symbol pReturn = Scope._pFirst;
                Symbol pParam = pReturn.Next;
                string strParam = string.Empty;
                strRet.Append('(');
                // Each parameter is added as "name: type, " with "const ref " or "ref " prefixed
                // for reference parameters; the trailing separator is removed after the loop.
                while (!pParam.IsTail())
                {
                    if (pParam.IsParam())
                    {
                        string strName = pParam.GetName();
                        string strType = pParam.Type.GetName();
                        if (pParam.IsConstReference())
                        {
                            strName = "const ref " + strName;
                        }
                        else if (pParam.IsVarReference())
                        {
                            strName = "ref " + strName;
                        }
                        if (!string.IsNullOrEmpty(strType))
                        {
                            strName = strName + ": " + strType;
                        }
                        strRet.Append(strName + ", ");
                    }
                    pParam = pParam.Next;
                }
                // TrimEnd removes every trailing comma and space, leaving "(a: T1, b: T2"; with no
                // parameters the text stays "Name(" and becomes "Name()".
                string strtemp = strRet.ToString();
                if (strtemp.EndsWith(", "))
                {
                    strRet.Clear();
                    strRet.Append(strtemp.TrimEnd(',', ' '));
                }
                strRet.Append(')');
                if (pReturn.Type != null)
                {
                    strParam = pReturn.Type.Name.GetIdent();
                }
                if (!string.IsNullOrEmpty(strParam))
                {
                    strRet.Append(": " + strParam);
                }
            }
            // Added after either branch, so it applies to properties and functions alike.
            if (IsVirtual())
            {
                strRet.Append("; Virtual");
            }

            return strRet.ToString();
        }

        /// <summary>
        /// Produces "Name,part,part" with one part per parameter: "r" for a const reference or "v"
        /// for a var reference, followed by the text from Type.Format. pSize is passed by reference
        /// to every Format call, so it carries whatever those calls leave in it.
        /// </summary>
        public string GetParamDesc(ref int pSize)
        {
            Symbol pParam = Scope._pFirst;
            StringBuilder strDesc = new StringBuilder(Name.GetIdent() + ",");

            // Starts at the first scope entry itself and stops at the first non-parameter, so the
            // walk ends at once if that entry is not flagged as a parameter.
            while (!pParam.IsTail() && pParam.IsParam())
            {
                if (pParam.IsConstReference())
                {
                    strDesc.Append("r");
                }
                else if (pParam.IsVarReference())
                {
                    strDesc.Append("v");
                }
                // Format gets the same pSize reference on each call.
                strDesc.Append(pParam.Type.Format(ref pSize));
                // A comma is added only when another parameter follows, so no trailing separator
                // appears.
                if (pParam.Next.IsParam())
                {
                    strDesc.Append(",");
                }
                pParam = pParam.Next;
            }

            return strDesc.ToString();
        }

        /// <summary>
        /// Returns the descriptive text shown for a symbol, chosen by its kind: a constant's value,
        /// a macro's comment, a type layout, a variable's type with its address, a call signature,
        /// a parser call, a property type or an enum value. residentAddress and defaultStrings only
        /// affect variables and call defaults.
        /// </summary>
        public string GetTextualVarType(uint residentAddress = 0, List<DefaultString> defaultStrings = null)
        {
            string strRet = string.Empty;

            // Constants are formatted by their type; for example an INT32 constant 7 gives "7".
            if (IsConst())
            {
                if (Type.IsString())
                {
                    strRet = Value.StringValue;
                }
                else if (Type.IsFloat() || Type.IsDouble())
                {
                    strRet = string.Format("{0}", Value.DoubleValue);
                }
                else if (Type.IsDword()) 
                {
                    strRet = string.Format("{0}", Value.UintValue);
                }
                else if (Type.IsQword()) 
                { 
                    // QWORD values are kept in Int64Value and shown unsigned, so -1 is shown as
                    // 18446744073709551615.
                    strRet = string.Format("{0}", (ulong) Value.Int64Value); 
                }
                else if (Type.IsInt64()) 
                {
                    strRet = string.Format("{0}", Value.Int64Value);
                }
                else
                {
                    strRet = string.Format("{0}", Value.IntValue);
                }
            }
            else if (Class == SymbolClass.ocMACRO)
            {
                // Macros keep their text in Comment.
                strRet = Comment;
            }
            else if (IsType())
            {
                // Type symbols describe their layout; types of any other shape give an empty
                // string.
                if (Type.IsPointer())
                {
                    strRet = "Pointer To " + Type.BaseType.Name.GetIdent();
                }
                else if (Type.IsArray())
                {
                    strRet = HandleArray(Type);
                }
                else if (Type.IsObject())
                {
                    strRet = HandleObject(Type);
                }
                else if (Type.IsStruct()) 
                {
                    strRet = HandleStruct(Type);
                }
                else if (Type.IsEnum() || Type.IsEnumBits())
                {
                    strRet = HandleEnum(Type);
                }
                else
                {
                    strRet = string.Empty;
                }
            }
            else if (IsVariable())
            {
                // Only array types named "Array" (any case) are expanded; named array types show
                // their own name.
                if (Type.IsArray() && String.Compare(Type.GetName(), "Array", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    strRet = HandleArray(Type);
                }
                else if (Type.IsPointer())
                {
                    strRet = "Pointer To " + Type.BaseType.GetName();
                }
                else
                {
                    strRet = Type.GetName();
                }

                // The first matching area sets the suffix: an input at Addr 12 gives "... At %ix
                // 12", a bit variable at Addr 5 with Bit 3 gives "... At %xl 5.3".
                if (IsRegister())
                {
                    strRet = strRet + " At %vl " + Addr.ToString();
                }
                else if (IsInput())
                {
                    strRet = strRet + " At %ix " + Addr.ToString();
                }
                else if (IsOutput())
                {
                    strRet = strRet + " At %qx " + Addr.ToString();
                }
                else if (IsFlag())
                {
                    strRet = strRet + " At %mx " + Addr.ToString();
                }
                else if (IsBit())
                {
                    strRet = strRet + " At %xl " + Addr.ToString() + "." + Bit.ToString();
                }
                else if ((IsResident() || IsField()) && residentAddress != 0)
                {
                    // Resident variables and fields get a suffix only when the caller passes a
                    // non-zero resident address.
                    strRet = strRet + " At %rl " + residentAddress.ToString();
                }
            }
            else if (IsFunction() || IsSub())
            {
                // Functions open a parenthesis after the (optionally owner-qualified) name; subs
                // append their name without one.
                if (IsFunction())
                {
                    if (Parent.IsObject())
                    {
                        strRet = strRet + Parent.Name + "." + Name + "(";
                    }
                    else
                    {
                        strRet = strRet + Name + "(";
                    }
                }
                else if (IsSub())
                {
                    if (Parent.IsObject())
                    {
                        strRet = strRet + Parent.Name + "." + Name;
                    }
                    else
                    {
                        strRet = strRet + Name;
                    }
                }

                // Skips the return slot; parameters start after it.
                Symbol param = Scope._pFirst;
                param = param.Next;
                while (!param.IsTail())
                {
                    if (param.IsParam())
                    {
                        StringBuilder posDef = new StringBuilder();
                        // Default values are shown only when a default-string table is supplied.
                        if (param.IsDefault() && defaultStrings != null)
                        {
                            bool found = false;
                            foreach (var defaultString in defaultStrings)
                            {
                                double vc;
                                // The default is compared as a double, read from DoubleValue for
                                // floating types and from IntValue otherwise.
                                if (param.Type.IsFloating())
                                {
                                    vc = param.Value.DoubleValue;
                                }
                                else
                                {
                                    vc = param.Value.IntValue;
                                }
                                // Uses DefaultString's == operator against a double; the first
                                // match supplies the shown text.
                                if (defaultString == vc)
                                {
                                    posDef.Append(" ");
                                    posDef.Append(defaultString.GetDefaultString());
                                    found = true;
                                    break;
                                }
                            }

                            // Without a matching entry the raw value is shown as " := value"
                            // through FormatDefault.
                            if (!found)
                            {
                                posDef.AppendFormat(" := {0}", FormatDefault(param));
                            }
                        }

                        strRet = strRet + param.Name + ": " + param.Type.GetName() + posDef;
                    }

                    param = param.Next;
                    // The separator is added only when the next entry is another parameter, so the
                    // list ends without a trailing comma.
                    if (!param.IsTail() && param.IsParam())
                    {
                        strRet = strRet + ", ";
                    }
                }

                // Functions close the list and add the return type, e.g. "Name(a: T1): R".
                if (IsFunction())
                {
                    if (Type.IsPointer())
                    {
                        strRet = strRet + "): Pointer To " + Type.BaseType.GetName();
                    }
                    else
                    {
                        strRet = strRet + "): " + Type.GetName();
                    }
                }
            }
            else if (IsParserCall())
            {
                // Parser calls are looked up by name; an unknown name leaves the result empty.
                var function = Variables.ParserCalls.FindParserCall(Name.GetIdent());
                if (function != null)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(function.Name + "(");
                    foreach (var param in function.Parameters)
                    {
                        sb.Append(param.Name + ",");
                    }
                    // Removes the trailing comma; with no parameters the last character is "(" and
                    // the text becomes "Name()".
                    if (sb[sb.Length - 1] == ',')
                    {
                        sb.Remove(sb.Length - 1, 1);
                    }
                    sb.Append(")");
                    strRet = sb.ToString();
                }
            }
            else if (IsProperty())
            {
                // Properties show only their type, with pointers written as "Pointer To Base".
                if (Type.IsPointer())
                {
                    strRet = "Pointer To " + Type.BaseType.GetName();
                }
                else
                {
                    strRet = Type.GetName();
                }
            }
            else if (IsEnum())
            {
                // Enum constants show their integer value.
                strRet = Value.IntValue.ToString();
            }
            return strRet;
        }

        /// <summary>
        /// Formats a default value for a parameter signature: booleans as True or False, integer
        /// kinds and pointers as IntValue, DWORD as UintValue, floating values with "g" formatting,
        /// characters and strings in single quotes.
        /// </summary>
        private string FormatDefault(Symbol constSymbol)
        {
            StringBuilder posDef = new StringBuilder();
            // Any type not listed yields an empty string, so the caller writes " := " with nothing
            // after it.
            switch (constSymbol.Type.SymbolType)
            {
                case SymbolType.otBOOL:
                    posDef.Append(constSymbol.Value.IntValue != 0 ? "True" : "False");
                    break;
                case SymbolType.otBYTE:
                case SymbolType.otWORD:
                case SymbolType.otENUM:
                case SymbolType.otINT8:
                case SymbolType.otINT16:
                case SymbolType.otINT32:
                case SymbolType.otPOINTER:
                    posDef.AppendFormat("{0}", constSymbol.Value.IntValue);
                    break;
                case SymbolType.otDWORD:
                    posDef.AppendFormat("{0}", constSymbol.Value.UintValue);
                    break;
                case SymbolType.otFLOAT:
                case SymbolType.otDOUBLE:
                    posDef.AppendFormat("{0:g}", constSymbol.Value.DoubleValue);
                    break;
                case SymbolType.otCHAR:
                    // The integer value is turned into its character through Convert.ToChar.
                    posDef.AppendFormat("'{0}'", Convert.ToChar(constSymbol.Value.IntValue));
                    break;
                case SymbolType.otSTRING:
                    posDef.AppendFormat("'{0}'", constSymbol.Value.StringValue);
                    break;
            }
            // The result carries no leading space; the caller adds " := ".
            return posDef.ToString();
        }

        /// <summary>
        /// Describes an array type. A non-zero Offset gives an index range, Offset 1 with Length 10
        /// giving "Array[1..10] Of X"; otherwise a positive Length gives "Array[10] Of X", and a
        /// zero Length gives "Array Of X".
        /// </summary>
        public string HandleArray(Type arraytype)
        {
            string strRet;
            // Offset takes priority over Length, so a range is printed whenever the lower bound is
            // not zero.
            if (arraytype.Offset != 0)
            {
                int offset = arraytype.Offset;
                // The upper bound is inclusive: offset + Length - 1.
                int endposition = arraytype.Length + offset - 1;
                // A base type that is itself an anonymous "Array" is expanded recursively, giving
                // e.g. "Array[2] Of Array[3] Of INT".
                if (arraytype.BaseType.IsArray() &&
                    String.Compare(arraytype.BaseType.GetName(), "Array", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    strRet = "Array[" + offset.ToString() + ".." + endposition.ToString() + "] Of " +
                             HandleArray(arraytype.BaseType);
                }
                else
                {
                    strRet = "Array[" + offset.ToString() + ".." + endposition.ToString() + "] Of " +
                             arraytype.BaseType.GetName();
                }
            }
            else if (arraytype.Length > 0)
            {
                // Same recursion rule as the range case, with only the length printed.
                if (arraytype.BaseType.IsArray() &&
                    String.Compare(arraytype.BaseType.GetName(), "Array", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    strRet = "Array[" + arraytype.Length.ToString() + "] Of " +
                             HandleArray(arraytype.BaseType);
                }
                else
                {
                    strRet = "Array[" + arraytype.Length.ToString() + "] Of " +
                             arraytype.BaseType.GetName();
                }
            }
            else // no Array[x] but Array
            {
                // Unsized arrays still expand an anonymous "Array" base type.
                if (arraytype.BaseType.IsArray() &&
                    String.Compare(arraytype.BaseType.GetName(), "Array", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    strRet = "Array Of " + HandleArray(arraytype.BaseType);
                }
                else
                {
                    strRet = "Array Of " + arraytype.BaseType.GetName();
                }
            }

            return strRet;
        }

        /// <summary>
        /// Lists the struct's field names as "Struct(a,b,c)"; an empty field list gives "Struct()".
        /// </summary>
        public string HandleStruct(Type structtype)
        {
            StringBuilder strRet = new StringBuilder("Struct(");
            // The field chain ends at an ocTAIL entry, which is never printed.
            Symbol pIter = structtype.Fields._pFirst;
            while (!pIter.IsTail())
            {
                strRet.Append($"{pIter.Name}");
                pIter = pIter.Next;
                if (!pIter.IsTail())
                {
                    strRet.Append(",");
                }
            }
            strRet.Append(")");

            return strRet.ToString();
        }
        /// <summary>
        /// Same walk as HandleStruct but labelled "Class(...)".
        /// </summary>
        public string HandleObject(Type objecttype)
        {
            StringBuilder strRet = new StringBuilder("Class(");
            Symbol pIter = objecttype.Fields._pFirst;
            while (!pIter.IsTail())
            {
                strRet.Append($"{pIter.Name}");
                pIter = pIter.Next;
                if (!pIter.IsTail())
                {
                    strRet.Append(",");
                }
            }
            strRet.Append(")");

            return strRet.ToString();
        }

        /// <summary>
        /// Lists enum members as "Enum (A, B, C = 5, D)" or "Bits (...)". A value is printed only
        /// when it differs from the previous value plus one, starting at 0: A=0 and B=1 print bare,
        /// C=5 prints "= 5", and D=6 prints bare again.
        /// </summary>
        public string HandleEnum(Type enumtype)
        {
            StringBuilder strRet = new StringBuilder();
            strRet.Append(enumtype.IsEnumBits() ? "Bits (" : "Enum (");
            // This local bool shadows the Link property inside this method.
            bool Link = false;
            Symbol pIter = enumtype.Fields._pFirst;
            // When the type has no fields of its own but a Link, the members are read from the
            // chain that starts at that Link instead.
            if (pIter.IsTail() && enumtype.Link != null)
            {
                pIter = enumtype.Link;
                Link = true;
            }

            // The value expected for the next member when no explicit value is given.
            int lastvalue = 0;
            // The field chain ends at the tail, while the linked chain ends at the first symbol
            // that is not an enum constant.
            while ((!Link && !pIter.IsTail()) || (Link && pIter.IsEnum()))
            {
                strRet.Append(pIter.GetName());
                // An explicit value resets the expected sequence to that value.
                if (pIter.Value.IntValue != lastvalue)
                {
                    strRet.Append(" = " + pIter.Value.IntValue.ToString());
                    lastvalue = (int)pIter.Value.IntValue;
                }
                pIter = pIter.Next;
                // After C=5 the expected value becomes 6, so a following D=6 prints without a
                // value.
                lastvalue++;

                if ((!Link && !pIter.IsTail()) || (Link && pIter.IsEnum()))
                {
                    strRet.Append(", ");
                }
            }
            strRet.Append(")");

            return strRet.ToString();
        }

        /// <summary>
        /// Compares two call signatures entry by entry from the first scope entry, the return slot,
        /// requiring equal Name, Class and an equal Type.
        /// </summary>
        public bool CompareParams(Symbol pOther)
        {
            // Both walks advance in step, so scopes of different lengths stop matching where the
            // shorter one ends.
            Symbol pParam = Scope._pFirst;
            Symbol pOtherParam = pOther.Scope._pFirst;

            // Type must be non-null on every compared entry.
            while (pParam.Name == pOtherParam.Name && pParam.Class == pOtherParam.Class && pParam.Type.IsEqual(pOtherParam.Type))
            {
                pParam = pParam.Next;
                pOtherParam = pOtherParam.Next;

                // Both sides leaving the parameter list at the same step means all parameters
                // matched.
                if (!pParam.IsParam() && !pOtherParam.IsParam())
                {
                    return true;
                }
                // If only one side reaches the tail, the loop ends and the final reference check
                // decides.
                if (pParam.IsTail() || pOtherParam.IsTail())
                {
                    break;
                }
            }

            // After a mismatch this is a reference comparison of the current entries, so it is
            // true only when both walks stand on the same symbol object.
            return pParam == pOtherParam;
        }

        /// <summary>
        /// Two properties match when their getter names and their setter names both match; all four
        /// accessors must be non-null.
        /// </summary>
        public bool CompareProperty(Symbol pOther)
        {
            return Get.Name == pOther.Get.Name && Set.Name == pOther.Set.Name;
        }

        /// <summary>
        /// Redefines the symbol with a new kind, name and type and resets address, sizes, offsets,
        /// Bit and Flags.
        /// </summary>
        public void Define(SymbolClass enClass, string strName, Type pType)
        {
            Name.SetIdent(strName);
            Class = enClass;
            Type = pType;
            Addr = -1;
            MemSize = 0;
            RegSize = 0;
            MemOffs = 0;
            RegOffs = 0;
            Bit = 0;
            // SymId, Level, Byte, WarnLevel, Value, Parent, Scope, Link and the source positions
            // are left as they were.
            Flags = 0;
        }

        /// <summary>
        /// Fills the symbol from a binary stream; the fields must be read in exactly this order
        /// because the stream has no field tags, and nVersion picks the layout.
        /// </summary>
        public void Serialize(BinaryReader binReader, int nVersion)
        {
            // One CString is reused for every string read, so each value is copied out right after
            // its Serialize call.
            CString cstr = new CString();
            byte bySpecifier = binReader.ReadByte();

            // The kind is stored as a single byte.
            Class = (SymbolClass)bySpecifier;
            cstr.Serialize(binReader);
            Name.SetIdent(cstr.GetString);
            cstr.Serialize(binReader);
            Comment = cstr.GetString;
            MemSize = binReader.ReadInt32();
            RegSize = binReader.ReadInt32();
            MemOffs = binReader.ReadInt32();
            RegOffs = binReader.ReadInt32();
            // Version 20 and later store Flags as 64 bits; earlier streams store 32 bits.
            if (nVersion >= 20)
            {
                Flags = binReader.ReadInt64();
            }
            else
            {
                // ReadUInt32 extends into the long with no sign, so bit 31 stays set and bit 32
                // (IsDM) stays clear.
                Flags = binReader.ReadUInt32();
            }
            Addr = binReader.ReadInt32();
            Invoke = binReader.ReadInt32();
            Byte = binReader.ReadInt32();
            Bit = binReader.ReadInt32();
            // The PDO block exists only from version 20; older streams go straight from Bit to
            // SymId.
            if (nVersion >= 20)
            {
                PDOProtocol = binReader.ReadByte();
                PDOIOType = binReader.ReadByte();
                cstr.Serialize(binReader);
                PDONode = cstr.GetString;
                cstr.Serialize(binReader);
                PDODevice = cstr.GetString;
                cstr.Serialize(binReader);
                PDOPDO = cstr.GetString;
                cstr.Serialize(binReader);
                PDOEntry = cstr.GetString;
                PDODeviceID = binReader.ReadUInt32();
                PDODataType = binReader.ReadByte();
                PDODataLen = binReader.ReadUInt16();
                PDOObjIdx = binReader.ReadUInt16();
                PDOSubIdx = binReader.ReadByte();
                // Version 21 adds bus ID, bit offset and bit length at the end of the PDO block.
                if (nVersion >= 21)
                {
                    PDOBusID = binReader.ReadUInt32();
                    PDOBitOffset = binReader.ReadUInt32();
                    PDOBitLen = binReader.ReadUInt32();
                }
            }
            // SymId is followed by the declaration position triple and then the second position
            // triple.
            SymId = binReader.ReadInt32();
            FileDecl = binReader.ReadInt32();
            LineDecl = binReader.ReadInt32();
            PosDecl = binReader.ReadInt32();
            File = binReader.ReadInt32();
            Line = binReader.ReadInt32();
            Pos = binReader.ReadInt32();
            // The Value comes last and reads its own version-dependent layout.
            Value.Serialize(binReader, nVersion);
        }

        /// <summary>
        /// Writes the symbol as one JSON object whose properties are listed in a fixed order.
        /// </summary>
        public string ToJson()
        {
            // A tail sentinel gives an empty object.
            if (Class == SymbolClass.ocTAIL)
            {
                return "{ }";
            }

            // Only Comment is escaped through JavaScriptStringEncode; Flags is written as a
            // decimal number, Get and Set appear only as their SymId numbers, and Parent and Scope
            // go through null-conditional access.
            var nodes = new List<string>
            {
                "\"Class\": \"" + Enum.GetName(typeof(SymbolClass), Class) + "\"",
                $"\"Flags\": {Flags}",
                $"\"Name\": \"{Name}\"",
                "\"QualifiedName\": \"" + GetQualifiedName() + "\"",
                "\"Comment\": \"" + HttpUtility.JavaScriptStringEncode(Comment) + "\"",
                "\"Value\": " + Value.ToJson(),
                "\"Type\": " + Type.ToJson(),
                "\"Parent\": " + Parent?.ToJson(),
                $"\"OwnerTypeId\": {Parent?.TypeId}",
                $"\"Scope\": \"{Scope?._strName}\"",
                $"\"Get\": {Get?.SymId}",
                $"\"Set\": {Set?.SymId}",
                $"\"Level\": {Level}",
                $"\"Addr\": {Addr}",
                $"\"Invoke\": {Invoke}",
                $"\"MemOffs\": {MemOffs}",
                $"\"MemSize\": {MemSize}",
                $"\"RegOffs\": {RegOffs}",
                $"\"RegSize\": {RegSize}",
                $"\"Byte\": {Byte}",
                $"\"Bit\": {Bit}",
                $"\"PDOProtocol\": {PDOProtocol}",
                $"\"PDOIOType\": {PDOIOType}",
                "\"PDONode\": \"" + PDONode + "\"",
                "\"PDODevice\": \"" + PDODevice + "\"",
                "\"PDOPDO\": \"" + PDOPDO + "\"",
                "\"PDOEntry\": \"" + PDOEntry + "\"",
                $"\"PDODeviceID\": {PDODeviceID}",
                $"\"PDODataType\": {PDODataType}",
                $"\"PDODataLen\": {PDODataLen}",
                $"\"PDOObjIdx\": {PDOObjIdx}",
                $"\"PDOSubIdx\": {PDOSubIdx}",
                $"\"PDOBusID\": {PDOBusID}",
                $"\"PDOBitLen\": {PDOBitLen}",
                $"\"PDOBitOffset\": {PDOBitOffset}",
                $"\"WarnLevel\": {WarnLevel}",
                $"\"SymId\": {SymId}",
                $"\"FileDecl\": {FileDecl}",
                $"\"LineDecl\": {LineDecl}",
                $"\"PosDecl\": {PosDecl}",
                $"\"File\": {File}",
                $"\"Line\": {Line}",
                $"\"Pos\": {Pos}"
            };

            // The pairs are joined with ", " inside a single pair of braces.
            return "{" + string.Join(", ", nodes) + "}";
        }
    }
}
