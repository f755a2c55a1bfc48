/*
 * Resolves a text expression against a symbol table and fills a Variable with its class, type,
 * access mode, address, byte, bit and index. The expression can be a name with '.' members, '[..]'
 * indices or ranges, a '(' argument list, and a leading '&' or '@'. Resolve drives a small scanner
 * (GetPrefix, GetSymbol, NextCharIs, SkipBlanks, GetChar) that shares _strVariable, _nPos and
 * _chChar. It switches on the delimiter left in _chChar and hands each step to MakeVariable,
 * MakeMember, MakeIndex, MakeRange or GetParameter. Every failure goes through Error, which
 * records the last error and sets _bCancel to stop the loop. The static ResolveToken uses Resolve
 * to collect editor data about a project token: a qualified name, type text, comment, member list,
 * function parameters and go-to-definition positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.RemoteAccess;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Symbols;
using Solnolia.Common.Workspace;

#pragma warning disable IDE1006 // Naming Styles

namespace Solnolia.Common.VelneNex
{
	#region Klasse: Variables

	/// <summary>
	/// Keeps its parse state for one resolution in public fields, so one instance must not resolve
	/// two expressions at once. Resolve locks the Symbols object, which serializes all instances
	/// that share one symbol table.
	/// </summary>
	public class Variables
	{
		#region Konstruktor

		/// <summary>
		/// Either argument may be null. The static defaults are then used, and every instance built
		/// that way shares the same Symbols and the same Context.
		/// </summary>
		public Variables(Symbols pSymbols = null, Context pContext = null)
		{
			_pSymbols = pSymbols ?? _defaultSymbols;
			_pContext = pContext ?? _defaultContext;
			// FindSymbol climbs from _pScope toward the universe, so starting here makes only
			// universe-level names visible until SetScope narrows the scope.
			_pScope = _pSymbols._universe;
			_nLevel = 0;
			_nFloatDigits = 7;
			_nFloatExpThresholdPos = 0;
			_nFloatExpThresholdNeg = 0;
			_nDoubleDigits = 16;
			_nDoubleExpThresholdPos = 0;
			_nDoubleExpThresholdNeg = 0;
			_bAllowCalcInArrayIndex = false;

			// With _bVarDecl on, a number after an integer's '.' is read as a bit number.
			// _bLookForCtor is passed to every scope lookup.
			_bVarDecl = true;
			_bLookForCtor = true;

			_pVariable = null;
			_bCancel = false;
			_nValue = 0;
			_nRangeEnd = 0;
			_nPos = 0;
			_bAddress = false;
			_bIndirect = false;
			_bResolveTaskLocaleVariables = false;
			_bChecksumsUnequal = false;
			_nFunctionParameterIndex = 0;
		}

		#endregion

		#region Variablen

		/// <summary>
		/// Target of the current Resolve; every Make* method writes its result into it.
		/// </summary>
		public Variable _pVariable;
		public Context _pContext;
		public Symbols _pSymbols;
		public Scope _pScope;
		public ErrorID _nLastError;
		/// <summary>
		/// Text of the last symbol read by GetSymbol. _enSym says whether it was a name or a
		/// number, and for a number _nValue holds the parsed value.
		/// </summary>
		public Ident _strIdent = new Ident();
		/// <summary>
		/// Expression being resolved, with spaces removed and one trailing space appended by
		/// SetVariable. That final blank keeps the one-character lookahead in SkipBlanks inside the
		/// string, and reading it is what normally ends the Resolve loop.
		/// </summary>
		public string _strVariable;
		public string _strParameter;
		public SymbolEnum _enSym;
		/// <summary>
		/// Last character consumed. After GetSymbol this is the delimiter that stopped the
		/// identifier, and Resolve switches on it.
		/// </summary>
		public char _chChar;

		/// <summary>
		/// Set by Error and by the exits of the Resolve loop; once true, the loop stops after the
		/// current step.
		/// </summary>
		public bool _bCancel;

		public int _nValue;
		public int _nRangeEnd;
		/// <summary>
		/// Counts the members resolved after the root symbol. MakeVariable resets it to 0. The task
		/// and call branches of MakeMember act only while it is 0, so only the first member after a
		/// task or call name is looked up in that scope.
		/// </summary>
		public int _nLevel;
		/// <summary>
		/// Index of the next character to read in _strVariable.
		/// </summary>
		public int _nPos;

		public bool _bAddress;
		public bool _bIndirect;

		public int _nFloatDigits;
		public int _nFloatExpThresholdPos;
		public int _nFloatExpThresholdNeg;
		public int _nDoubleDigits;
		public int _nDoubleExpThresholdPos;
		public int _nDoubleExpThresholdNeg;

		public bool _bResolveTaskLocaleVariables;
		public bool _bAllowCalcInArrayIndex;

		public bool _bChecksumsUnequal;
		/// <summary>
		/// Shared by every instance constructed without explicit symbols or context.
		/// </summary>
		private static Symbols _defaultSymbols = new Symbols(false);
		private static Context _defaultContext = new Context(0, 0, 0);

		public static ParserCalls ParserCalls { get; set; } = new ParserCalls();

		public bool _bVarDecl;
		public bool _bLookForCtor;

		/// <summary>
		/// One-based index of the argument the text ends in. GetParameter counts it and
		/// ResolveToken subtracts 1.
		/// </summary>
		private int _nFunctionParameterIndex;
		#endregion

		#region private-Funktionen

		/// <summary>
		/// Looks past blanks and control characters for the next visible character. Only if it
		/// equals chChar is it consumed into _chChar, with _nPos moved past it; otherwise _nPos is
		/// left untouched. With "-5" at _nPos, NextCharIs('-') returns true and leaves _nPos on
		/// '5'.
		/// </summary>
		private bool NextCharIs(char chChar)
		{
			int nPos = _nPos;
			while (nPos < _strVariable.Length)
			{
				char ch = _strVariable[nPos++];
				// Characters up to 0x20 (space and control characters) are skipped.
				if (ch > 0x20)
				{
					if (ch != chChar)
					{
						break;
					}

					_chChar = chChar;
					_nPos = nPos;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Advances _nPos over characters up to ' ', over "(* ... *)" comments and over "//"
		/// comments that run to a carriage return. It stops at the first other character. A '(' or
		/// '/' that does not start a comment ends the skip without being consumed.
		/// </summary>
		private void SkipBlanks()
		{
			int nLen = _strVariable.Length;
			int nPos = _nPos;
			bool bOK = true;
			while (bOK && (nPos < nLen))
			{
				char ch = _strVariable[nPos];
				switch (ch)
				{
					case '(':
						// Reading nPos + 1 stays in range because the appended space is always the
						// last character, so '(' is never last.
						bOK = _strVariable[nPos + 1] == '*';
						if (bOK)
						{
							nPos += 2;

							while (nPos < nLen)
							{
								// Consumes up to and including the next '*'. If a ')' follows, the
								// comment is closed; otherwise the scan goes on to the next '*'.
								// An unclosed comment runs to the end of the text.
								while ((nPos < nLen) && (_strVariable[nPos++] != '*'))
								{
								}
								if ((nPos < nLen) && (_strVariable[nPos] == ')'))
								{
									nPos++;
									break;
								}
							}
						}
						continue;

					case '/':
						bOK = _strVariable[nPos + 1] == '/';
						if (bOK)
						{
							nPos += 2;
							// Consumes through the carriage return, or to the end of the text if
							// none follows.
							while ((nPos < nLen) && (_strVariable[nPos++] != '\r'))
							{
							}
						}
						continue;

					default:
						bOK = ch <= ' ';
						if (bOK)
						{
							nPos++;
						}
						continue;
				}
			}

			_nPos = nPos;
		}

		/// <summary>
		/// Consumes one character into _chChar. At the end of the text it returns false and leaves
		/// _chChar holding the previous character.
		/// </summary>
		private bool GetChar()
		{
			if (_nPos < _strVariable.Length)
			{
				_chChar = _strVariable[_nPos++];
				return true;
			}

			return false;
		}

		/// <summary>
		/// Reads one array index: an optional '-', then a number or an identifier. A number must be
		/// followed by ',' or ']'. An identifier may also be followed by '.', so MakeIndex can walk
		/// into its members. A number followed by '.' is flagged errIllegalIndex here; Resolve then
		/// checks for '..', and MakeRange clears that error for a range.
		/// </summary>
		private void GetIndex()
		{
			int nSign;

			if (NextCharIs('-'))
			{
				nSign = -1;
			}
			else
			{
				nSign = 1;
			}

			GetSymbol();
			if (_enSym == SymbolEnum.symNUMBER)
			{
				_nValue *= nSign;
				// A bracketed suffix after a number is skipped through its ')', and the next
				// character is read. So "3(x)]" gives index 3 with _chChar set to ']'.
				if (_chChar == '(')
				{
					do
					{
						if (!GetChar())
						{
							break;
						}
					} while (_chChar != ')');
					GetChar();
				}
				if ((_chChar != ',') && (_chChar != ']'))
				{
					Error(ErrorID.errIllegalIndex);
				}
			}
			else if (_enSym == SymbolEnum.symIDENT)
			{
				if ((_chChar != '.') && (_chChar != ',') && (_chChar != ']'))
				{
					Error(ErrorID.errIllegalIdent);
				}
			}
			else
			{
				Error(ErrorID.errIllegalIndex);
			}
		}

		/// <summary>
		/// Reads a run of letters, digits and underscores after skipping blanks and comments. The
		/// character that stops the run is consumed and left in _chChar. A run starting with a
		/// digit must parse as an int: "12" gives symNUMBER with _nValue 12, while "1a" or a value
		/// beyond int range raise errIllegalIdent. An empty run, as when the next character is '.',
		/// also raises errIllegalIdent. On these errors _enSym keeps its previous value.
		/// </summary>
		private void GetSymbol()
		{
			_strIdent.Empty();
			SkipBlanks();
			while (GetChar() && (char.IsLetterOrDigit(_chChar) || (_chChar == '_')))
			{
				_strIdent.Append(_chChar);
			}

			_strIdent.EndAppend();
			if (_strIdent.GetIdent().Length > 0)
			{
				if (char.IsDigit(_strIdent.GetIdent()[0]))
				{
					if (int.TryParse(_strIdent.GetIdent(), out int nValue))
					{
						_nValue = nValue;
						_enSym = SymbolEnum.symNUMBER;
						return;
					}

					Error(ErrorID.errIllegalIdent);
					return;
				}

				_enSym = SymbolEnum.symIDENT;
				return;
			}

			Error(ErrorID.errIllegalIdent);
		}

		/// <summary>
		/// Consumes the first character: '&amp;' marks an address request and '@' an indirect one.
		/// Any other character rewinds _nPos to 0 so GetSymbol rereads it as part of the name.
		/// </summary>
		private void GetPrefix()
		{
			GetChar();
			switch (_chChar)
			{
				case '&':
					_bAddress = true;
					break;

				case '@':
					_bIndirect = true;
					break;

				default:
					_nPos = 0;
					break;
			}
		}

		/// <summary>
		/// Copies one argument into _strParameter. It stops at a ',' or ')' that is outside single
		/// quotes and not nested in parentheses; that character stays in _chChar and is not copied.
		/// Each such comma bumps _nFunctionParameterIndex. For "f(a,(b,c)," the first call returns
		/// "a" and sets the index to 2. The next returns "(b,c)" and sets it to 3, because the
		/// inner comma is nested.
		/// </summary>
		private void GetParameter()
		{
			int nParenthesis = 0;
			int nBracket = 1;
			bool bInString = false;
			_strParameter = string.Empty;
			while (GetChar())
			{
				switch (_chChar)
				{
					case '\'':
						// A quote toggles string mode, so parentheses and commas inside quoted
						// text are copied as ordinary characters.
						bInString = bInString == false;
						break;
					case '(':
						if (bInString == false)
							nParenthesis++;
						break;
					case ')':
						if (bInString == false)
						{
							if (nParenthesis == 0)
								nBracket--;
							else
								nParenthesis--;
						}
						break;
					case ',':
						if ((bInString == false) && (nParenthesis == 0))
						{
							nBracket--;
							if (_chChar == ',')
							{
								_nFunctionParameterIndex++;
							}
						}
						break;
				}

				// nBracket reaches 0 only on the closing ')' or a top-level ',', which ends the
				// argument before that character is appended.
				if (nBracket == 0)
					break;

				_strParameter += _chChar;
			}
		}

		/// <summary>
		/// Binds variable as the target, resets it through Init and resets the scanner state for
		/// one expression. All spaces are removed and one space is appended, so null or empty input
		/// becomes " " and "a . b" becomes "a.b ". _nLevel is not reset here but in MakeVariable.
		/// </summary>
		private void SetVariable(Variable variable, string lpszVariable)
		{
			_pVariable = variable;
			_pVariable._pVariables = this;
			_pVariable.Init(SymbolClass.ocNONE, null, -1);
			_strVariable = lpszVariable;
			if (string.IsNullOrEmpty(_strVariable) == false)
			{
				_strVariable = _strVariable.Replace(" ", "");
			}

			_strVariable += " ";

			_bAddress = false;
			_bIndirect = false;
			_nPos = 0;
			_bCancel = false;
			_nLastError = ErrorID.errNoError;
		}

		/// <summary>
		/// Length used for bounds checks on register-held strings: ((n + 1) / 3) + 1 with integer
		/// division. For example, n = 10 gives 4, and n = 1 gives 1.
		/// </summary>
		private int RegStringCount(int nRStrLen)
		{
			return ((nRStrLen + 1) / 3) + 1;
		}

		/// <summary>
		/// Applies the index just read to an array or string, after dereferencing a pointer. It
		/// turns an enum element, constant or variable index into a number and checks it against
		/// the type's Offset and Length. It then advances the address by index times element size
		/// and narrows the type to the element type. An array with Offset 1, Length 10 and element
		/// MemSize 4, indexed by 3, gets nIndex 2, and its address grows by 8.
		/// </summary>
		private void MakeIndex()
		{
			Type pType = _pVariable._pType;

			if (Dereference() == true)
			{
				pType = _pVariable._pType;
			}

			if (pType.IsArray() || pType.IsAnyString())
			{
				Type pBase = pType.BaseType;

				if (_enSym == SymbolEnum.symIDENT)
				{
					Symbol pIndex = FindSymbol(_strIdent.GetIdent());
					if (pIndex != null)
					{
						// A type name used as an index must be an enum followed by one of its
						// elements, as in Color.Red. GetSymbol reads the element name after the
						// '.'. An unknown element leaves _enSym as symIDENT, which ends in
						// errIllegalIndex below.
						if (pIndex.IsType() == true)
						{
							Type pEnum = pIndex.Type;
							GetSymbol();
							if (pEnum.IsEnum() == true)
							{
								Symbol pElement = FindMember(pEnum.Fields, _strIdent.GetIdent());
								if (pElement != null)
								{
									_nValue = (int)pElement.Value.IntValue;
									_enSym = SymbolEnum.symNUMBER;
								}
							}
						}
						else if (pIndex.IsVariable() == true)
						{
							// A variable index is resolved by a separate Variables instance that
							// shares this context and scope, so the outer scanner state is not
							// disturbed. Members are followed while the current symbol is an
							// object or struct, building a dotted path such as "cfg.n" to resolve.
							Value jetValue = new Value();
							string errorDesc = string.Empty;
							Variable tmpVar = new Variable();
							Variables tmpVariables = new Variables(GetSymbols())
							{
								_pContext = _pContext,
								_pScope = _pScope
							};
							tmpVariables.SetVariable(tmpVar, _strIdent.GetIdent());
							string conString = _strIdent.GetIdent();
							while ((_chChar == '.') && ((pIndex != null) && (pIndex.Type.IsObject() || pIndex.Type.IsStruct())))
							{
								GetSymbol();
								conString += "." + _strIdent.GetIdent();
								pIndex = FindMember(pIndex.Type.Fields, _strIdent.GetIdent());
							}

							if (pIndex != null)
							{
								tmpVariables.Resolve(ref tmpVar, conString);

								// A value read from the target makes the index a plain number and
								// clears _needsEval. If the read fails, the variable stays marked
								// for evaluation. Without a connection the type's Offset is used,
								// so the index maps to element 0. With a connection a failed read
								// leaves symIDENT and ends in errIllegalIndex.
								if (tmpVariables.ReadValue(ref tmpVar, ref jetValue, ref errorDesc))
								{
									_nValue = (int)jetValue.IntValue;
									_enSym = SymbolEnum.symNUMBER;
									_pVariable._needsEval = false;
								}
								else
								{
									_pVariable._needsEval = true;
									if (_pContext.IsConnected() == false)
									{
										_enSym = SymbolEnum.symNUMBER;
										_nValue = pType.Offset;
									}
								}
							}
						}
						else if (pIndex.IsConstant() == true)
						{
							_nValue = (int)pIndex.Value.IntValue;
							_enSym = SymbolEnum.symNUMBER;
						}
					}
				}

				if (_enSym == SymbolEnum.symNUMBER)
				{
					// Register storage uses RegSize and, for strings, RegStringCount. Memory
					// strings allow one position past Length. A Length of 0 skips the bounds check
					// entirely.
					int nLength = pType.Length;
					int nOffset = pType.Offset;
					int nIndex = _nValue - nOffset;
					int nSize = pBase.MemSize;

					if (_pVariable.IsRegister == true)
					{
						nSize = pBase.RegSize;
						if (pType.IsString())
						{
							nLength = RegStringCount(nLength);
						}
					}
					else
					{
						if (pType.IsString() == true)
						{
							nLength++;
						}
					}

					if (nLength != 0)
					{
						if ((nIndex < 0) || (nIndex >= nLength))
						{
							Error(ErrorID.errIndexOutOfRange);
						}
					}

					// acDMDP access keeps the address and switches to acDMPTRSPINDEXED, and array
					// properties also keep their address. In every case the index is stored in
					// _nIndex.
					if (_pVariable._enAccess != AccessMode.acDMDP)
					{
						if (_pVariable.IsArrayProperty == false)
						{
							_pVariable._nAddr += nIndex * nSize;
						}
					}
					else
					{
						_pVariable._enAccess = AccessMode.acDMPTRSPINDEXED;
					}

					_pVariable._pType = pBase;
					_pVariable._nIndex = nIndex;
					_pVariable._bIsIndexValid = true;
					return;
				}

				// Reached when the index stayed an identifier that never became a number.
				Error(ErrorID.errIllegalIndex);
				_pVariable._bIsIndexValid = false;
				return;
			}

			Error(ErrorID.errNoArrayOrString);
		}

		/// <summary>
		/// Resolves the member after a '.'. The branch depends on the current root or type: a task
		/// or call root (first member only), then interface, object, struct, enum-bits, enum,
		/// integer and located types. Anything else gives errNoObjectOrStruct. Pointers are
		/// dereferenced first, and once more when the target of the pointer is an interface.
		/// </summary>
		private void MakeMember()
		{
			Symbol pParent = _pVariable._pParent;
			Type pType = _pVariable._pType;

			if (Dereference() == true)
			{
				if (pType.IsPointer() && (_pVariable._pType.IsInterface()))
					Dereference();

				pType = _pVariable._pType;
			}

			if ((pParent != null) && pParent.IsTask())
			{
				// Only the first member after a task name is looked up in the task's own scope.
				// Because of _nLevel++, deeper members fall through to the type-based branches
				// below.
				if (_nLevel++ == 0)
				{
					Symbol pMember = FindMember(pParent.Scope, _strIdent.GetIdent());
					if (pMember != null)
					{
						if (pMember.IsVariable() == true)
						{
							int nFramePtr = pParent.Addr;
							bool bTaskStarted = false;
							// GetTaskFrame returns the task's frame offset and reports whether the
							// task has started. The member is filled in either way, and a task
							// that has not started is then flagged errTaskNotRunning.
							int nOffset = _pContext.GetTaskFrame(nFramePtr, ref bTaskStarted);
							_pVariable.Init(SymbolClass.ocVAR, pMember.Type, -1);
							_pVariable._bHasTaskLocaleVar = true;
							_pVariable._enAccess = pMember.GetAccessMode();
							_pVariable._nAddr = pMember.Addr;
							_pVariable._nByte = pMember.Byte;
							if (_pVariable._enAccess == AccessMode.acREGBIT)
							{
								if (pMember.Bit != -1)
									_pVariable._nBit = pMember.Bit;
							}

							_pVariable._pParent = pParent;
							// With task-locale resolution enabled and a non-zero frame, members
							// are made absolute unless their access is resident, register,
							// register-bit, input, output or flag. For example, member Addr 8 in a
							// frame at offset 256 becomes absolute address 264.
							if ((nOffset != 0) && (_bResolveTaskLocaleVariables == true)
								&& (_pVariable._enAccess != AccessMode.acRESIDENT)
								&& (_pVariable._enAccess != AccessMode.acREGISTER)
								&& (_pVariable._enAccess != AccessMode.acREGBIT)
								&& (_pVariable._enAccess != AccessMode.acIN)
								&& (_pVariable._enAccess != AccessMode.acOUT)
								&& (_pVariable._enAccess != AccessMode.acFLAG))
							{
								_pVariable._nAddr += nOffset;
								_pVariable._enAccess = AccessMode.acABSOLUTE;
							}

							if (bTaskStarted == false)
							{
								Error(ErrorID.errTaskNotRunning);
							}

							return;
						}

						if (pMember.IsConstant() == true)
						{
							_pVariable.Init(SymbolClass.ocCONST, pMember.Type, -1);
							_pVariable._pParent = pMember;
							// Struct and array constants carry address 0 instead of a scalar
							// value.
							if (pMember.Type.IsStruct() || pMember.Type.IsArray())
							{
								_pVariable._nAddr = 0;
							}
							else
							{
								_pVariable._uValue = pMember.Value;
							}

							return;
						}

						Error(ErrorID.errIllegalAccess);
						return;
					}

					Error(ErrorID.errMemberNotFound);
					return;
				}
			}

			// After a call name, only a global variable found in that call's scope is accepted as
			// the first member.
			if ((pParent != null) && (pParent.IsCall() == true))
			{
				if (_nLevel++ == 0)
				{
					Symbol pMember = FindMember(pParent.Scope, _strIdent.GetIdent());
					if ((pMember != null) && (pMember.IsVar() == true) && (pMember.IsGlobal() == true))
					{
						_pVariable.Init(SymbolClass.ocVAR, pMember.Type, -1);
						_pVariable._enAccess = pMember.GetAccessMode();
						_pVariable._nAddr = pMember.Addr;
						_pVariable._nByte = pMember.Byte;
						if (_pVariable._enAccess == AccessMode.acREGBIT)
						{
							if (pMember.Bit != -1)
								_pVariable._nBit = pMember.Bit;
						}

						_pVariable._pParent = pParent;
						return;
					}

					Error(ErrorID.errMemberNotFound);
					return;
				}
			}

			if (pType.IsInterface() == true)
			{
				Symbol pMember = FindMember(pType, _strIdent.GetIdent());
				if (pMember != null)
				{
					if (pMember.IsProperty() == true)
					{
						string errorDesc = string.Empty;
						// CalcAddr is tried only when there is no context, or when the context can
						// serve the access mode. Relative access needs a non-zero FramePtr and
						// objective access a non-zero ThisPtr. The computed object address becomes
						// the context's ThisPtr, or 0 when it cannot be computed.
						if (((_pContext == null) || (((_pVariable._enAccess != AccessMode.acRELATIVE) || (_pContext.FramePtr != 0)) && ((_pVariable._enAccess != AccessMode.acOBJECTIVE) || (_pContext.ThisPtr != 0)))) && (_pVariable.CalcAddr(_pContext, ref errorDesc)))
						{
							if (_pContext != null)
								_pContext.ThisPtr = _pVariable._nAddr;
						}
						else
						{
							if (_pContext != null)
								_pContext.ThisPtr = 0;
						}

						_pVariable._enClass = SymbolClass.ocPROPERTY;
						_pVariable._pGet = pMember.Get;
						_pVariable._pSet = pMember.Set;
						_pVariable._bHasPointerOrProperty = true;
						_pVariable._bHasProperty = true;
						// The property counts as indexed when the symbol after the first entry of
						// its getter's scope is a parameter.
						_pVariable._bHasIndexedProperty = pMember.Get.Scope._pFirst.Next.IsParam();
						if (pMember.Type.IsStruct() || pMember.Type.IsObject() || pMember.Type.IsInterface() || (pMember.Type.IsArray() && !pMember.Type.IsOpenArray()))
						{
							_pVariable._bHasStructArrayProperty = true;
						}
					}
					else
					{
						if (pMember.IsMemberFunction() == true)
						{
							_pVariable._enClass = SymbolClass.ocFUNCTION;
						}
						else
						{
							Error(ErrorID.errIllegalAccess);
						}
					}

					_pVariable._pField = pMember;
					_pVariable._pType = pMember.Type;
					_pVariable._pClass = pType;
					// For a resident parent, the register number derived from the current address
					// is passed to GetTextualVarType; otherwise 0 is passed.
					_pVariable._textualVarType = pMember.GetTextualVarType(((pParent.IsResident() == true) ? _pSymbols.RegisterFromResident((uint)_pVariable._nAddr) : 0), _pSymbols.GetDefaultStrings());
					return;
				}

				Error(ErrorID.errMemberNotFound);
				return;
			}

			// Object members: variables and methods take their own address and access mode. Fields
			// add their register or memory offset to the object's address. Constants are reachable
			// only through a type. Properties are set up as in the interface branch, except that
			// an interface-typed property does not set _bHasStructArrayProperty.
			if (pType.IsObject() == true)
			{
				Symbol pMember = FindMember(pType, _strIdent.GetIdent());
				if (pMember != null)
				{
					if (pMember.IsVar() == true)
					{
						_pVariable._nAddr = pMember.Addr;
						_pVariable._enClass = pMember.Class;
						_pVariable._enAccess = pMember.GetAccessMode();
					}
					else if (pMember.IsField() == true)
					{
						// Register-held objects step by the field's RegOffs, and memory-held ones
						// by its MemOffs.
						if (_pVariable.IsRegister == true)
						{
							_pVariable._nAddr += pMember.RegOffs;
						}
						else
						{
							_pVariable._nAddr += pMember.MemOffs;
						}
					}
					else if (pMember.IsConstant() == true)
					{
						if (_pVariable.IsType == true)
						{
							_pVariable._enClass = pMember.Class;
							_pVariable._uValue = pMember.Value;
						}
						else
						{
							Error(ErrorID.errIllegalAccess);
						}
					}
					else if (pMember.IsProperty() == true)
					{
						string errorDesc = string.Empty;
						if (((_pContext == null) || (((_pVariable._enAccess != AccessMode.acRELATIVE) || (_pContext.FramePtr != 0)) && ((_pVariable._enAccess != AccessMode.acOBJECTIVE) || (_pContext.ThisPtr != 0)))) && (_pVariable.CalcAddr(_pContext, ref errorDesc)))
						{
							if (_pContext != null)
								_pContext.ThisPtr = _pVariable._nAddr;

						}
						else
						{
							if (_pContext != null)
								_pContext.ThisPtr = 0;
						}

						_pVariable._enClass = SymbolClass.ocPROPERTY;
						_pVariable._pGet = pMember.Get;
						_pVariable._pSet = pMember.Set;
						_pVariable._bHasPointerOrProperty = true;
						_pVariable._bHasProperty = true;
						_pVariable._bHasIndexedProperty = pMember.Get.Scope._pFirst.Next.IsParam();
						if (pMember.Type.IsStruct() || pMember.Type.IsObject() || ((pMember.Type.IsArray() && !pMember.Type.IsOpenArray())))
						{
							_pVariable._bHasStructArrayProperty = true;
						}
					}
					else if (pMember.IsFunction() || pMember.IsSub())
					{
						_pVariable._nAddr = pMember.Addr;
						_pVariable._enClass = pMember.Class;
						_pVariable._enAccess = pMember.GetAccessMode();
					}
					else if (!pMember.IsType())
					{
						Error(ErrorID.errIllegalAccess);
					}

					_pVariable._pField = pMember;
					_pVariable._pType = pMember.Type;
					_pVariable._pClass = pType;
					_pVariable._textualVarType = pMember.GetTextualVarType(((pParent.IsResident() == true) ? _pSymbols.RegisterFromResident((uint)_pVariable._nAddr) : 0), _pSymbols.GetDefaultStrings());
					return;
				}

				Error(ErrorID.errMemberNotFound);
				return;
			}

			// Struct fields add their offset to the running address, so nested access such as
			// s.a.b adds both offsets. Bit-typed fields also copy the bit number.
			if (pType.IsStruct() == true)
			{
				Symbol pMember = FindMember(pType.Fields, _strIdent.GetIdent());
				if (pMember != null)
				{
					if (pMember.IsField() == true)
					{
						if (_pVariable.IsRegister == true)
						{
							_pVariable._nAddr += pMember.RegOffs;
						}
						else
						{
							_pVariable._nAddr += pMember.MemOffs;
						}
					}
					else if (pMember.IsConstant() == true)
					{
						if (_pVariable.IsType == true)
						{
							_pVariable._enClass = pMember.Class;
							_pVariable._uValue = pMember.Value;
						}
						else
						{
							Error(ErrorID.errIllegalAccess);
						}
					}
					else if (!pMember.IsType())
					{
						Error(ErrorID.errIllegalAccess);
					}

					_pVariable._pClass = pType;
					_pVariable._pField = pMember;
					_pVariable._nByte = pMember.Byte;
					_pVariable._pType = pMember.Type;
					if (_pVariable._pType.IsBit() == true)
					{
						_pVariable._nBit = pMember.Bit;
					}

					_pVariable._textualVarType = pMember.GetTextualVarType(((pParent.IsResident() == true) ? _pSymbols.RegisterFromResident((uint)_pVariable._nAddr) : 0), _pSymbols.GetDefaultStrings());
					return;
				}

				Error(ErrorID.errFieldNotFound);
				return;
			}

			// Each enum-bits element gives a bit number, and the result becomes that single bit.
			// For example, flags.Ready with Ready = 3 selects bit 3.
			if (pType.IsEnumBits() == true)
			{
				Symbol pMember = FindMember(pType.Fields, _strIdent.GetIdent());
				if (pMember != null)
				{
					_pVariable._nBit = (int)pMember.Value.IntValue;
					_pVariable._pType = _pSymbols._bitType;
					return;
				}

				Error(ErrorID.errFieldNotFound);
				return;
			}

			// If the enum's fields lack the name, the lookup falls back to the enum's linked
			// symbols. The result is the element's constant value.
			if (pType.IsEnum() == true)
			{
				Symbol pMember = FindMember(pType.Fields, _strIdent.GetIdent());
				if (pMember == null)
				{
					if (pType.Link != null)
					{
						pMember = FindMember(pType.Link, _strIdent.GetIdent());
					}
				}

				if (pMember != null)
				{
					_pVariable._enClass = pMember.Class;
					_pVariable._uValue = pMember.Value;
					_pVariable._pType = pMember.Type;
					_pVariable._pClass = pType;
					_pVariable._pField = pMember;
					_pVariable._textualVarType = pMember.GetTextualVarType(((pParent.IsResident() == true) ? _pSymbols.RegisterFromResident((uint)_pVariable._nAddr) : 0), _pSymbols.GetDefaultStrings());
					return;
				}

				Error(ErrorID.errNoEnum);
				return;
			}

			// After an integer, a name should be a constant that gives the bit number; other names
			// leave the bit unchanged but still make the type bit. A number is a bit only while
			// _bVarDecl is set: "w.3" selects bit 3 and sets _nByte to the integer's MemSize. With
			// _bVarDecl off, the result is typed float and no bit is set.
			if (pType.IsInteger() == true)
			{
				if (_enSym == SymbolEnum.symIDENT)
				{
					Symbol pBit = FindSymbol(_strIdent.GetIdent());
					if (pBit != null)
					{
						if (pBit.IsConstant() == true)
						{
							_pVariable._nBit = (int)pBit.Value.IntValue;
						}
					}

					_pVariable._pType = _pSymbols._bitType;
					return;
				}

				if (_enSym == SymbolEnum.symNUMBER)
				{
					if (_bVarDecl == true)
					{
						// Register access narrows to register-bit access. acDMDP keeps its integer
						// type and becomes acDMBIT.
						if (_pVariable._enAccess == AccessMode.acREGISTER)
							_pVariable._enAccess = AccessMode.acREGBIT;
						_pVariable._nBit = _nValue;
						_pVariable._nByte = pType.MemSize;
						if (_pVariable._enAccess != AccessMode.acDMDP)
						{
							_pVariable._pType = _pSymbols._bitType;
						}
						else
						{
							_pVariable._enAccess = AccessMode.acDMBIT;
						}

						return;
					}
					else
					{
						_pVariable._pType = _pSymbols._floatType;
						return;
					}
				}

				Error(ErrorID.errIllegalBit);
				return;
			}

			// Located types accept only a numeric bit and switch to acDMBIT.
			if (pType.IsLocated() == true)
			{
				if (_enSym == SymbolEnum.symNUMBER)
				{
					_pVariable._enAccess = AccessMode.acDMBIT;
					_pVariable._nBit = _nValue;
					_pVariable._nByte = pType.MemSize;
					return;
				}

				Error(ErrorID.errIllegalBit);
				return;
			}

			Error(ErrorID.errNoObjectOrStruct);
		}

		/// <summary>
		/// Handles "start..end" inside brackets on an array. The start is the number GetIndex
		/// already read, and the end is read here. The errIllegalIndex that GetIndex raised for the
		/// '.' after the start is cleared, but _bCancel stays set, so Resolve stops after the
		/// closing ']'. "a[2..5]" gives range 2 to 5 with no index applied. On a non-array the
		/// error is kept.
		/// </summary>
		private void MakeRange()
		{
			if (_pVariable.IsArray == false) return;
			_pVariable._nRangeStart = _nValue;
			GetIndex();
			_nLastError = ErrorID.errNoError;
			_pVariable._nRangeEnd = _nValue;
		}

		/// <summary>
		/// bForce marks the variable as indirect before asking it to dereference through the
		/// context. Callers reread _pType when this returns true.
		/// </summary>
		private bool Dereference(bool bForce = false)
		{
			if (bForce == true)
			{
				_pVariable._bIndirect = true;
			}

			return _pVariable.Dereference(_pContext);
		}

		/// <summary>
		/// Turns the first symbol into the root of the result. A name is looked up from the current
		/// scope outward and initialised by its kind. A type or constant is set up as such, and a
		/// variable gets its access mode, address, byte and bit. A task, call, property, parser
		/// call or macro gets its class and address only. A bare number becomes an int32 with
		/// register access, and the number is passed to Init. The symbol found becomes _pParent,
		/// which MakeMember checks for task and call roots.
		/// </summary>
		private void MakeVariable()
		{
			if (_enSym == SymbolEnum.symIDENT)
			{
				Symbol pSymbol = FindSymbol(_strIdent.GetIdent());
				if (pSymbol != null)
				{
					if (pSymbol.IsType())
					{
						_pVariable.Init(SymbolClass.ocTYPE, pSymbol.Type, -1);
					}
					else if (pSymbol.IsConstant())
					{
						_pVariable.Init(SymbolClass.ocCONST, pSymbol.Type, -1);
						if (pSymbol.Type.IsStruct() || pSymbol.Type.IsArray())
						{
							_pVariable._nAddr = 0;
						}
						else
						{
							_pVariable._uValue = pSymbol.Value;
						}
					}
					else if (pSymbol.IsVariable())
					{
						_pVariable.Init(SymbolClass.ocVAR, pSymbol.Type, -1);
						_pVariable._enAccess = pSymbol.GetAccessMode();
						_pVariable._nAddr = pSymbol.Addr;
						_pVariable._nByte = pSymbol.Byte;
						if (_pVariable._enAccess == AccessMode.acREGBIT || pSymbol.Type.SymbolType == SymbolType.otBIT)
						{
							if (pSymbol.Bit != -1)
								_pVariable._nBit = pSymbol.Bit;
						}

						// An objective variable with no fixed address (-1) uses its member offset
						// as the address instead.
						if (_pVariable._enAccess == AccessMode.acOBJECTIVE && pSymbol.Addr == -1)
						{
							_pVariable._nAddr = pSymbol.MemOffs;
						}
					}
					else if (pSymbol.IsTask() || pSymbol.IsCall() || pSymbol.IsProperty() || pSymbol.IsParserCall()
							 || pSymbol.Class == SymbolClass.ocMACRO)
					{
						_pVariable.Init(pSymbol.Class, pSymbol.Type, -1);
						_pVariable._nAddr = pSymbol.Addr;
					}
					else
					{
						Error(ErrorID.errNoVariable);
					}

					_pVariable._pParent = pSymbol;
				}
				else
				{
					Error(ErrorID.errNoVariable);
				}

				// Restarts the member depth count for MakeMember.
				_nLevel = 0;
				if (pSymbol != null)
				{
					_pVariable._textualVarType = pSymbol.GetTextualVarType(((pSymbol.IsResident() == true) ? _pSymbols.RegisterFromResident((uint)pSymbol.Addr) : 0), _pSymbols.GetDefaultStrings());
				}
			}
			else if (_enSym == SymbolEnum.symNUMBER)
			{
				_pVariable.Init(SymbolClass.ocVAR, _pSymbols._int32Type, _nValue);
				_pVariable._enAccess = AccessMode.acREGISTER;
			}
			else
			{
				Error(ErrorID.errIllegalIdent);
			}
		}

		/// <summary>
		/// Records errID as the last error and stops the Resolve loop. A later error overwrites an
		/// earlier one, so GetLastError reports the most recent.
		/// </summary>
		private void Error(ErrorID errID)
		{
			_nLastError = errID;
			_bCancel = true;
		}

		private Scope FindScope(string lpszName)
		{
			return _pSymbols.FindScope(lpszName);
		}

		/// <summary>
		/// Searches the current scope, then each parent up to the universe. The first match wins,
		/// so inner names hide outer ones.
		/// </summary>
		private Symbol FindSymbol(string lpszName)
		{
			Symbol pSymbol = _pScope.FindSymbol(lpszName, _bLookForCtor);
			Scope pScope = _pScope;
			while (pSymbol == null)
			{
				if (pScope.IsUniverse()) break;
				pScope = pScope._pParent;
				pSymbol = pScope.FindSymbol(lpszName, _bLookForCtor);
			}

			return pSymbol;
		}

		private Symbol FindMember(Scope pScope, string lpszName)
		{
			return pScope?.FindSymbol(lpszName, _bLookForCtor);
		}

		/// <summary>
		/// Searches the type's own fields first. For an interface it then searches each listed
		/// interface that is not null or void, in order. Only if none has the name does it recurse
		/// into each candidate's non-void base type, in the same order. Direct members of all
		/// candidates therefore come before inherited ones.
		/// </summary>
		private Symbol FindMember(Type pObject, string lpszName)
		{
			List<Type> clInterfaceTypes = new List<Type> { pObject };
			if (pObject.IsInterface() && (pObject.Interfaces != null))
				clInterfaceTypes.AddRange(pObject.Interfaces.Where(pInterfaceType => ((pInterfaceType != null) && !pInterfaceType.IsVoid())));

			Symbol pSymbol = null;
			foreach (Type pInterface in clInterfaceTypes)
			{
				pSymbol = FindMember(pInterface.Fields, lpszName);
				if (pSymbol != null)
					break;
			}

			if (pSymbol == null)
			{
				foreach (Type pInterface in clInterfaceTypes)
				{
					if (pInterface.BaseType.IsVoid() == false)
					{
						pSymbol = FindMember(pInterface.BaseType, lpszName);
						if (pSymbol != null)
						{
							break;
						}
					}
				}
			}

			return pSymbol;
		}

		/// <summary>
		/// Walks the linked symbol list from pLink until its tail marker, comparing names
		/// case-insensitively. pLink must not be null.
		/// </summary>
		private Symbol FindMember(Symbol pLink, string lpszName)
		{
			for (Symbol pSymbol = pLink; !pSymbol.IsTail(); pSymbol = pSymbol.Next)
			{
				if (string.Compare(pSymbol.Name.GetIdent(), lpszName, StringComparison.OrdinalIgnoreCase) == 0) return pSymbol;
			}

			return null;
		}

		#endregion

		#region public-Funktionen

		public ErrorID GetLastError()
		{
			return _nLastError;
		}

		/// <summary>
		/// Maps the last error to short English text. Codes without a case, errIllegalParameter
		/// among them, give "Unknown error".
		/// </summary>
		public string GetLastErrorString()
		{
			string lpsz;
			switch (_nLastError)
			{
				case ErrorID.errNoError:
					lpsz = "No error";
					break;

				case ErrorID.errIllegalIdent:
					lpsz = "Identifier?";
					break;

				case ErrorID.errNoVariable:
					lpsz = "Not a variable!";
					break;

				case ErrorID.errIllegalAccess:
					lpsz = "Illegal access!";
					break;

				case ErrorID.errMemberNotFound:
					lpsz = "Member not found!";
					break;

				case ErrorID.errFieldNotFound:
					lpsz = "Field not found!";
					break;

				case ErrorID.errNoEnum:
					lpsz = "Not an enum!";
					break;

				case ErrorID.errIllegalBit:
					lpsz = "Bit?";
					break;

				case ErrorID.errNoObjectOrStruct:
					lpsz = "Not an object or struct!";
					break;

				case ErrorID.errIllegalIndex:
					lpsz = "Index is not an integer!";
					break;

				case ErrorID.errIndexOutOfRange:
					lpsz = "Index out of range!";
					break;

				case ErrorID.errNoArrayOrString:
					lpsz = "Not an array or string!";
					break;

				case ErrorID.errTaskNotRunning:
					lpsz = "Task not running!";
					break;

				default:
					lpsz = "Unknown error";
					break;
			}

			return lpsz;
		}

		/// <summary>
		/// Switches lookups to the named scope and returns true. An unknown name returns false and
		/// leaves both scope and context unchanged. A pointer argument of 0 keeps the context's
		/// existing FramePtr or ThisPtr, so ResolveToken's calls with 0, 0 change only the scope.
		/// </summary>
		public bool SetScope(string lpszName, int nFramePtr = 0, int nThisPtr = 0)
		{
			Scope pScope = FindScope(lpszName);
			if (pScope != null)
			{
				_pScope = pScope;
				if (nThisPtr != 0)
				{
					_pContext.ThisPtr = nThisPtr;
				}

				if (nFramePtr != 0)
				{
					_pContext.FramePtr = nFramePtr;
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// Parses lpszVariable into variable while holding a lock on the symbol table. It reads the
		/// prefix and the root symbol, then takes one step per delimiter until an error, a blank or
		/// any other character ends the loop. It succeeds only if no error is recorded and every
		/// character, including the trailing blank, was consumed. For "a.b[2]" it resolves a,
		/// member b, then index 2; the final GetChar reads the blank, so the default case ends the
		/// loop cleanly.
		/// </summary>
		public bool Resolve(ref Variable variable, string lpszVariable)
		{
			lock (_pSymbols)
			{
				SetVariable(variable, lpszVariable);
				GetPrefix();
				GetSymbol();
				MakeVariable();
				while (!_bCancel)
				{
					switch (_chChar)
					{
						case '.':
							GetSymbol();
							MakeMember();
							break;

						case '[':
							// Comma-separated indices apply one after another, so "m[1,2]" indexes
							// m by 1 and then the resulting element by 2. Each index marks the
							// variable for evaluation before MakeIndex, which clears the mark only
							// after successfully reading a variable index.
							do
							{
								GetIndex();
								// A '.' followed by another '.' after GetIndex means a range, and
								// the range ends the index list.
								if ((_chChar == '.') && NextCharIs('.'))
								{
									MakeRange();
									break;
								}
								else
								{
									_pVariable._needsEval = true;
									MakeIndex();
								}
							} while (_chChar == ',');
							if (_chChar != ']')
							{
								_bCancel = true;
								Error(ErrorID.errIllegalIndex);
							}
							GetChar();
							break;

						case '(':
							// Argument counting starts at 1. When the callee is an object, the
							// member of its fields named like the type itself, found with
							// constructor lookup, replaces the variable before the arguments are
							// scanned.
							_nFunctionParameterIndex = 1;
							if (_pVariable._pType.IsObject())
							{
								Symbol pSymbol = _pVariable._pType.Fields.FindSymbol(_pVariable._pType.Name.GetIdent(), true);
								if ((pSymbol != null) && !pSymbol.IsTail())
								{
									_pVariable.Init(pSymbol.Class, pSymbol.Type, -1);
									_pVariable._nAddr = pSymbol.Addr;
									_pVariable._pParent = pSymbol;
								}
							}
							// Arguments are read until one ends with ')' or the text runs out.
							// They are only counted and copied to _strParameter, not resolved.
							do
							{
								GetParameter();
							} while (_chChar == ',');
							GetChar();
							break;

						default:
							{
								// A blank, normally the appended space, ends the loop without
								// error. Any other character except '<' clears the variable's
								// access, class and type and records errIllegalIdent.
								string openBrace = _chChar.ToString();
								openBrace = openBrace.Trim();

								if (openBrace.Length > 0 && openBrace[0] != '<')
								{
									variable._enAccess = AccessMode.acNONE;
									variable._enClass = SymbolClass.ocNONE;
									variable._pType = null;

									Error(ErrorID.errIllegalIdent);
								}

								_bCancel = true;
								break;
							}
					}
				}

				// Text left unread after the loop, as after an unexpected character, means the
				// expression was not fully parsed.
				if (_nPos != _strVariable.Length)
				{
					Error(ErrorID.errIllegalIdent);
				}

				// An '@' prefix dereferences the finished variable once more.
				if (_bIndirect)
				{
					Dereference(true);
				}
			}

			return _nLastError == ErrorID.errNoError;
		}

		/// <summary>
		/// Reads the current value of variable through Jet32Value with this instance's context,
		/// filling value or strDesc.
		/// </summary>
		public bool ReadValue(ref Variable variable, ref Value value, ref string strDesc)
		{
			return Jet32Value.ReadValue(variable, _pContext, ref value, ref strDesc, false);
		}

		public void SetResolveTaskLocaleVariables(bool bResolve)
		{
			_bResolveTaskLocaleVariables = bResolve;
		}

		/// <summary>
		/// Reads the current target, so a prior Resolve or SetVariable is needed.
		/// </summary>
		public bool HasPointerOrProperty()
		{
			return _pVariable._bHasPointerOrProperty;
		}

		public void SetAllowCalcInArrayIndex(bool bAllow)
		{
			_bAllowCalcInArrayIndex = bAllow;
		}

		public void SetChecksumsUnequal(bool bChecksumsUnequal)
		{
			_bChecksumsUnequal = bChecksumsUnequal;
		}

		public bool GetChecksumsUnequal()
		{
			return _bChecksumsUnequal;
		}

		public void SetVarDecl(bool bVarDecl)
		{
			_bVarDecl = bVarDecl;
		}

		public Symbols GetSymbols()
		{
			return _pSymbols;
		}

		public void SetLookForCtor(bool bLook)
		{
			_bLookForCtor = bLook;
		}

		public int GetFunctionParameterIndex()
		{
			return _nFunctionParameterIndex;
		}

		#endregion

		#region ResolveToken

		/// <summary>
		/// Resolves an editor token against the project's symbols and fills tokenProperties. The
		/// scope is the given function, else the structured type. It is applied unless the token
		/// starts with the scope's class part (or, for a scope without a dot, equals the scope);
		/// isPosBehindScopeStart forces it either way. So scope "Motor.Start" with token
		/// "Motor.Speed" stays at the universe scope unless the position is behind the scope start.
		/// A token naming a hardware axis counts as resolved even if symbol resolution failed.
		/// </summary>
		public static bool ResolveToken(string strToken, ProjectConfig projectConfig, string scopeFunction,
										string structuredType, bool isPosBehindScopeStart,
										out TokenProperties tokenProperties, out Variable stxVariable)
		{
			stxVariable = new Variable();
			tokenProperties = new TokenProperties();
			bool bIsResolved = false;

			// The symbols are used only when they are a SymbolsContainer; otherwise only the axis
			// check below can resolve the token.
			ISymbols pSymbols = ServiceProvider.Get<ISymbolService>().ProjectSymbols(projectConfig);
			if (pSymbols is SymbolsContainer pContainer)
			{
				string scope = !string.IsNullOrEmpty(scopeFunction) ? scopeFunction : (!string.IsNullOrEmpty(structuredType) ? structuredType : string.Empty);

				Variables tmpVariables = new Variables(pContainer.Symbols);

				if (!string.IsNullOrEmpty(scope) || !string.IsNullOrEmpty(strToken))
				{
					int nPos = scope.IndexOf(".", StringComparison.Ordinal);
					if (nPos > -1)
					{
						string strClass = scope.Substring(0, nPos);
						// The non-short-circuit '|' evaluates both sides; either a differing
						// prefix or isPosBehindScopeStart applies the scope.
						if ((string.Compare(strToken, 0, strClass, 0, strClass.Length, StringComparison.OrdinalIgnoreCase) != 0) | isPosBehindScopeStart)
						{
							tmpVariables.SetScope(scope, 0, 0);
							tokenProperties.Scope = tmpVariables._pScope;
						}
					}
					else if ((string.Compare(strToken, scope, StringComparison.OrdinalIgnoreCase) != 0) | isPosBehindScopeStart)
					{
						tmpVariables.SetScope(scope, 0, 0);
						tokenProperties.Scope = tmpVariables._pScope;
					}
				}

				if (!string.IsNullOrEmpty(strToken))
				{
					bIsResolved = tmpVariables.Resolve(ref stxVariable, strToken);

					tokenProperties.IsTask = stxVariable.IsTask;

					if (bIsResolved)
					{
						tokenProperties.ResolvedToken = GetResolvedToken(projectConfig, stxVariable, strToken, scope, tokenProperties.Fields, ref tokenProperties);
						// A whole array (a token not ending in ']') gets no member list, although
						// GetResolvedToken filled Fields through the shared list.
						if (stxVariable.IsArray && !strToken.EndsWith("]"))
						{
							tokenProperties.Fields.Clear();
						}

						tokenProperties.Type = stxVariable._pType.GetName();

						tokenProperties.TextualVarType = stxVariable._textualVarType;

						if (stxVariable.IsFunction)
						{
							tokenProperties.IsFunction = true;
							// GetFunctionParameterIndex is one-based, so subtracting 1 gives the
							// zero-based argument the text ends in. For example, 2 after "f(a,"
							// selects the second parameter.
							tokenProperties.FunctionParameterEnumDesc =
								stxVariable.GetFunctionParameterEnumDescAt(tmpVariables.GetFunctionParameterIndex() - 1, out string enumName);

							tokenProperties.FunctionParameterEnumName = enumName;

							tokenProperties.FunctionParameters = stxVariable.GetFunctionParameters();
						}
						else if (stxVariable.IsProperty)
						{
							tokenProperties.IsProperty = true;
						}
						else if (stxVariable.IsTask)
						{
							tokenProperties.Type = "task";
						}

						if (stxVariable.IsPrimitive)
						{
							tokenProperties.PrimitiveName = strToken;
						}

						tokenProperties.STXVariable = stxVariable;

						if (stxVariable._pField != null)
						{
							tokenProperties.Comment = stxVariable._pField.Comment;
						}
						else if (stxVariable._pParent != null)
						{
							tokenProperties.Comment = stxVariable._pParent.Comment;
						}
					}
				}
			}

			IProjectContext projectContext = ServiceProvider.Get<IProjectService>().ProjectContext(projectConfig);
			// The axis lookup does not depend on the symbol result and runs even when the project
			// symbols are not a SymbolsContainer.
			if (projectContext?.HardwareConfig.GetAxisByName(strToken) != null)
			{
				bIsResolved = true;
				tokenProperties.IsAxis = true;
			}

			return bIsResolved;
		}

		/// <summary>
		/// Builds the qualified text shown for a resolved token. As side effects it fills
		/// listElements with struct members and sets the go-to positions in tokenProperties.
		/// Numeric tokens give an empty string, and a missing symbol table returns the token
		/// unchanged. The token gets the scope prefixed for relative, objective or referenced
		/// access. Members, methods and properties are requalified with a class or owning interface
		/// name. Enum types and elements get their element list or value appended.
		/// </summary>
		private static string GetResolvedToken(ProjectConfig projectConfig, Variable stxVariable, string strToken,
											   string strScope, List<Symbol> listElements,
											   ref TokenProperties tokenProperties)
		{
			Symbols pSymbols = null;

			ISymbols symbols = ServiceProvider.Get<ISymbolService>().ProjectSymbols(projectConfig);
			if (symbols is SymbolsContainer container)
			{
				pSymbols = container.Symbols;
			}

			if (pSymbols == null)
			{
				return strToken;
			}

			string token = strToken;

			// Integers and invariant-culture numbers such as "2.5" return before the go-to
			// positions are set, leaving them at 0.
			if (int.TryParse(strToken, out _))
			{
				return string.Empty;
			}

			if (double.TryParse(strToken, System.Globalization.NumberStyles.Any,
								System.Globalization.CultureInfo.InvariantCulture, out _))
			{
				return string.Empty;
			}

			// For scope-dependent access the scope is prefixed, so scope "Motor.Start" and token
			// "speed" give "Motor.Start.speed".
			if (!string.IsNullOrEmpty(strScope) &&
				(stxVariable._enAccess == AccessMode.acRELATIVE ||
				 stxVariable._enAccess == AccessMode.acOBJECTIVE ||
				 stxVariable._enAccess == AccessMode.acREFERENCED))
			{
				token = strScope + "." + token;

				// For objective access to a global-scope symbol, the class part of the scope
				// replaces the method part, using the variable's class name when it differs. A
				// "this" parent contributes the field name instead. With scope "Motor.Start",
				// class Motor and parent speed, this gives "Motor.speed".
				if (!string.IsNullOrEmpty(strScope) && stxVariable._enAccess == AccessMode.acOBJECTIVE && stxVariable._pParent != null && stxVariable._pParent.Scope._enScope == SymbolScope.scGLOBAL)
				{
					int index = strScope.IndexOf(".", StringComparison.Ordinal);
					if (index > -1)
					{
						string strTmpToken = strScope.Substring(0, index + 1);
						if (stxVariable._pClass != null)
						{
							string className = stxVariable._pClass.Name.GetIdent() + ".";
							if (string.Compare(strTmpToken, className, StringComparison.OrdinalIgnoreCase) != 0)
							{
								strTmpToken = className;
							}
						}

						if (string.Compare(stxVariable._pParent.Name.GetIdent(), "this", StringComparison.OrdinalIgnoreCase) == 0 && stxVariable._pField != null)
						{
							token = strTmpToken + stxVariable._pField.Name.GetIdent();
						}
						else
						{
							token = strTmpToken + stxVariable._pParent.Name.GetIdent();
						}
					}
				}

				// A relative symbol named like the scope's method part turns the token into the
				// full scope text, such as "Motor.Start".
				if (!string.IsNullOrEmpty(strScope) && stxVariable._enAccess == AccessMode.acRELATIVE && stxVariable._pParent != null && stxVariable._pParent.Scope._enScope == SymbolScope.scGLOBAL)
				{
					int index = strScope.IndexOf(".", StringComparison.Ordinal);
					if (index > -1 && string.Compare(strScope.Substring(index + 1), stxVariable._pParent.Name.GetIdent(), StringComparison.OrdinalIgnoreCase) == 0)
					{
						token = strScope;
					}
				}
			}

			// Members of a struct or object parent have everything before the first '.' replaced
			// by their class name, unless the class is named "Struct". For example, "m.speed" with
			// class Motor gives "Motor.speed".
			if (stxVariable._pParent != null && (stxVariable._pParent.Type.IsStruct() || stxVariable._pParent.Type.IsObject()))
			{
				if (stxVariable._pClass != null)
				{
					if (stxVariable._pClass.IsStruct() || stxVariable._pClass.IsObject())
					{
						int index = token.IndexOf('.');
						if (index > -1 && string.Compare(stxVariable._pClass.Name.GetIdent(), "Struct", StringComparison.OrdinalIgnoreCase) != 0)
						{
							token = stxVariable._pClass.Name.GetIdent() + "." + token.Substring(index + 1);
						}
					}
				}
			}

			List<string> typeNames = new List<string>();
			// For methods, properties and objective variables, fieldParent starts as the scope. It
			// is narrowed to the member's class, the token's first part or the scope's class part.
			// Each symbol with that name is then checked, and a hit in its interfaces or base
			// types qualifies the token with a collected type name.
			if (stxVariable.IsFunction || stxVariable.IsSub || stxVariable.IsProperty || (stxVariable.IsVar && stxVariable._enAccess == AccessMode.acOBJECTIVE))
			{
				if (!string.IsNullOrEmpty(strScope))
				{
					string fieldParent = strScope;

					if (stxVariable._pClass != null)
					{
						if (string.Compare(stxVariable._pClass.Name.GetIdent(), "struct", StringComparison.OrdinalIgnoreCase) == 0)
						{
							token = strToken;
						}
						else
						{
							token = stxVariable._pField.Name.GetIdent();
							fieldParent = stxVariable._pClass.Name.GetIdent();
						}
					}
					else
					{
						int index = fieldParent.IndexOf(".", StringComparison.Ordinal);
						if (index > -1)
						{
							int index1 = strToken.IndexOf(".", StringComparison.Ordinal);
							if (index1 > -1)
							{
								token = strToken.Substring(index1 + 1);
								fieldParent = strToken.Substring(0, index1);
							}
							else
							{
								token = strToken;
								fieldParent = fieldParent.Substring(0, index);
							}
						}
						else
						{
							Symbol pSymbol1 = pSymbols.FindSymbol(fieldParent);
							if (pSymbol1 != null && pSymbol1.IsTask())
							{
								int index1 = strToken.IndexOf(".", StringComparison.Ordinal);
								if (index1 > -1)
								{
									token = strToken.Substring(index1 + 1);
									fieldParent = strToken.Substring(0, index1);
								}
								else
								{
									token = strToken;
								}
							}
						}
					}

					List<Symbol> arrFieldParents = new List<Symbol>();
					pSymbols.FindSymbols(fieldParent, arrFieldParents);
					foreach (Symbol pSymbol in arrFieldParents)
					{
						if (pSymbol != null && !pSymbol.IsTail() && pSymbol.Type != null)
						{
							if (pSymbol.Type.IsObject() || pSymbol.Type.IsInterface())
							{
								FindMethodInInterfaceAndBaseTypes(pSymbol.Type.Interfaces, pSymbol.Type.BaseType, token,
																  typeNames);
								if (typeNames.Count > 0)
								{
									// typeNames is filled interfaces first and then along the base
									// chain, so its last entry is the latest hit in that search
									// order.
									token = typeNames[typeNames.Count - 1] + "." + token;
									break;
								}

								if (pSymbol.IsField() && pSymbol.Type.IsInterface())
								{
									token = pSymbol.Type.Name.GetIdent() + "." + token;
									break;
								}

								if (stxVariable._pParent == null || stxVariable._pParent.Parent == null ||
									stxVariable._pParent.Parent.IsObject() == false)
								{
									break;
								}

								token = fieldParent + "." + token;
								break;
							}
						}

						if (pSymbol != null && !pSymbol.IsTail() && pSymbol.Type != null)
						{
							if (pSymbol.Type.IsStruct())
							{
								token = fieldParent + "." + token;
								break;
							}
						}
					}
				}
			}

			// Enum-typed properties get no member list. Non-bit enums list members only when the
			// resolved item is a type.
			bool bGetStructElements = true;
			if (stxVariable._pType.IsPointer())
			{
				if (stxVariable._pClass != null && stxVariable._pField != null)
				{
					if (stxVariable.IsProperty)
					{
						token = stxVariable._pClass.Name.GetIdent() + "." + stxVariable._pField.Name.GetIdent();
					}
				}
			}
			else if (stxVariable.IsProperty)
			{
				if (stxVariable._pClass != null && stxVariable._pField != null)
				{
					token = stxVariable._pClass.Name.GetIdent() + "." + stxVariable._pField.Name.GetIdent();
				}
				else
				{
					if (typeNames.Count > 0)
					{
						token = typeNames[typeNames.Count - 1] + "." + stxVariable._pParent.Name.GetIdent();
					}
					else
					{
						token = strScope + "." + stxVariable._pParent.Name.GetIdent();
					}
				}

				if (stxVariable._pType.IsEnum())
				{
					bGetStructElements = false;
				}
			}
			else if (stxVariable.IsConst)
			{
				if (stxVariable._pType.IsEnum() && token.IndexOf(".", StringComparison.Ordinal) == -1)
				{
					token = strScope + "." + token;
				}
			}
			else if (stxVariable._pType.IsEnum())
			{
				if (stxVariable.IsEnum)
				{
					// An enum element appends its numeric value directly to the token. Other
					// enum-typed items append " : Enum " or " : Bits " followed by the element
					// list.
					token += stxVariable._uValue.IntValue.ToString();
				}
				else
				{
					string enumList = stxVariable.GetEnumList();

					token += stxVariable._pType.IsEnumBits() ? " : Bits " : " : Enum ";
					token += enumList;
				}

				if (!stxVariable._pType.IsEnumBits())
				{
					if (stxVariable.IsVar || (!stxVariable.IsVar && stxVariable.IsType == false))
					{
						bGetStructElements = false;
					}
				}
			}

			if (bGetStructElements)
			{
				stxVariable.GetStructElements(listElements);
			}

			// -1 marks a position that was not found. Each kind below prefers the member (_pField)
			// over the root symbol (_pParent). A type with neither uses its own position for both
			// definition and declaration.
			tokenProperties.GoToDefinitionFileIndex = -1;
			tokenProperties.GoToDefinitionLine = -1;
			tokenProperties.GoToDeclarationFileIndex = -1;
			tokenProperties.GoToDeclarationLine = -1;

			if (stxVariable.IsVar)
			{
				if (stxVariable._pField != null)
				{
					tokenProperties.GoToDefinitionFileIndex = stxVariable._pField.File;
					tokenProperties.GoToDefinitionLine = stxVariable._pField.Line;
					tokenProperties.GoToDeclarationFileIndex = stxVariable._pField.FileDecl;
					tokenProperties.GoToDeclarationLine = stxVariable._pField.LineDecl;
				}
				else if (stxVariable._pParent != null)
				{
					tokenProperties.GoToDefinitionFileIndex = stxVariable._pParent.File;
					tokenProperties.GoToDefinitionLine = stxVariable._pParent.Line;
					tokenProperties.GoToDeclarationFileIndex = stxVariable._pParent.FileDecl;
					tokenProperties.GoToDeclarationLine = stxVariable._pParent.LineDecl;
				}
			}
			else if (stxVariable.IsFunction || stxVariable.IsSub)
			{
				if (stxVariable._pField != null)
				{
					tokenProperties.GoToDefinitionFileIndex = stxVariable._pField.File;
					tokenProperties.GoToDefinitionLine = stxVariable._pField.Line;
					tokenProperties.GoToDeclarationFileIndex = stxVariable._pField.FileDecl;
					tokenProperties.GoToDeclarationLine = stxVariable._pField.LineDecl;
				}
				else if (stxVariable._pParent != null)
				{
					tokenProperties.GoToDefinitionFileIndex = stxVariable._pParent.File;
					tokenProperties.GoToDefinitionLine = stxVariable._pParent.Line;
					tokenProperties.GoToDeclarationFileIndex = stxVariable._pParent.FileDecl;
					tokenProperties.GoToDeclarationLine = stxVariable._pParent.LineDecl;
				}
			}
			else if (stxVariable.IsProperty)
			{
				if (stxVariable._pField != null)
				{
					tokenProperties.GoToDefinitionFileIndex = stxVariable._pField.File;
					tokenProperties.GoToDefinitionLine = stxVariable._pField.Line;
					tokenProperties.GoToDeclarationFileIndex = stxVariable._pField.FileDecl;
					tokenProperties.GoToDeclarationLine = stxVariable._pField.LineDecl;
				}
			}
			else if (stxVariable.IsType)
			{
				if (stxVariable._pField != null)
				{
					tokenProperties.GoToDefinitionFileIndex = stxVariable._pField.File;
					tokenProperties.GoToDefinitionLine = stxVariable._pField.Line;
					tokenProperties.GoToDeclarationFileIndex = stxVariable._pField.FileDecl;
					tokenProperties.GoToDeclarationLine = stxVariable._pField.LineDecl;
				}
				else if (stxVariable._pParent != null)
				{
					tokenProperties.GoToDefinitionFileIndex = stxVariable._pParent.File;
					tokenProperties.GoToDefinitionLine = stxVariable._pParent.Line;
					tokenProperties.GoToDeclarationFileIndex = stxVariable._pParent.FileDecl;
					tokenProperties.GoToDeclarationLine = stxVariable._pParent.LineDecl;
				}
				else
				{
					tokenProperties.GoToDefinitionFileIndex = stxVariable._pType.File;
					tokenProperties.GoToDefinitionLine = stxVariable._pType.Line;
					tokenProperties.GoToDeclarationFileIndex = stxVariable._pType.File;
					tokenProperties.GoToDeclarationLine = stxVariable._pType.Line;
				}
			}
			else if (stxVariable.IsEnum)
			{
				if (stxVariable._pField != null)
				{
					tokenProperties.GoToDefinitionFileIndex = stxVariable._pField.File;
					tokenProperties.GoToDefinitionLine = stxVariable._pField.Line;
					tokenProperties.GoToDeclarationFileIndex = stxVariable._pField.FileDecl;
					tokenProperties.GoToDeclarationLine = stxVariable._pField.LineDecl;
				}
			}
			else if (stxVariable.IsConst)
			{
				if (stxVariable._pParent != null)
				{
					tokenProperties.GoToDefinitionFileIndex = stxVariable._pParent.File;
					tokenProperties.GoToDefinitionLine = stxVariable._pParent.Line;
					tokenProperties.GoToDeclarationFileIndex = stxVariable._pParent.FileDecl;
					tokenProperties.GoToDeclarationLine = stxVariable._pParent.LineDecl;
				}
			}

			return token;
		}

		/// <summary>
		/// Depth-first search that appends the name of every interface or base type declaring a
		/// function, sub or property named strIdentifier, compared case-insensitively; fields also
		/// match on base types. Interfaces are visited before the base type, and each hit's own
		/// interfaces and base are searched before moving on. A name declared at several levels
		/// therefore appears once per level.
		/// </summary>
		private static void FindMethodInInterfaceAndBaseTypes(Types pInterfaceTypes, Type pBaseType, string strIdentifier, List<string> arrTypeNames)
		{
			if (pInterfaceTypes != null && pInterfaceTypes.Count > 0)
			{
				foreach (Type pType in pInterfaceTypes)
				{
					if (pType?.Fields != null)
					{
						for (Symbol pSymbol = pType.Fields._pFirst; pSymbol != null && !pSymbol.IsTail(); pSymbol = pSymbol.Next)
						{
							if (pSymbol.IsFunction() || pSymbol.IsSub() || pSymbol.IsProperty())
							{
								if (string.Compare(pSymbol.Name.GetIdent(), strIdentifier, StringComparison.OrdinalIgnoreCase) == 0)
								{
									arrTypeNames.Add(pType.Name.GetIdent());
								}
							}
						}

						FindMethodInInterfaceAndBaseTypes(pType.Interfaces, pType.BaseType, strIdentifier, arrTypeNames);
					}
				}
			}

			if (pBaseType != null)
			{
				if (pBaseType.IsVoid() == false)
				{
					if (pBaseType.Fields != null)
					{
						for (Symbol pSymbol = pBaseType.Fields._pFirst; pSymbol != null && !pSymbol.IsTail(); pSymbol = pSymbol.Next)
						{
							if (pSymbol.IsFunction() || pSymbol.IsSub() || pSymbol.IsProperty() || pSymbol.IsField())
							{
								if (string.Compare(pSymbol.Name.GetIdent(), strIdentifier, StringComparison.OrdinalIgnoreCase) == 0)
								{
									arrTypeNames.Add(pBaseType.Name.GetIdent());
								}
							}
						}
					}

					FindMethodInInterfaceAndBaseTypes(pBaseType.Interfaces, pBaseType.BaseType, strIdentifier, arrTypeNames);
				}
			}
		}

		#endregion

		#region TokenProperties

		/// <summary>
		/// Result record for ResolveToken. String and list members start empty rather than null,
		/// while Scope and STXVariable stay null until a resolution sets them. GetResolvedToken
		/// fills Fields with struct members.
		/// </summary>
		public class TokenProperties
		{
			#region properties

			public string ResolvedToken { get; set; }
			public string Type { get; set; }
			public bool IsTask { get; set; }
			public string PrimitiveName { get; set; }
			public string TextualVarType { get; set; }
			public string Comment { get; set; }
			public List<Symbol> Fields { get; set; }
			public bool IsFunction { get; set; }
			public bool IsProperty { get; set; }
			public bool IsAxis { get; set; }
			public List<string> FunctionParameters { get; set; }
			public string FunctionParameterEnumDesc { get; set; }
			public string FunctionParameterEnumName { get; set; }
			public Variable STXVariable { get; set; }
			public Scope Scope { get; set; }
			public int GoToDefinitionFileIndex { get; set; }
			public int GoToDefinitionLine { get; set; }
			public int GoToDeclarationFileIndex { get; set; }
			public int GoToDeclarationLine { get; set; }

			#endregion

			#region constructor

			public TokenProperties()
			{
				ResolvedToken = string.Empty;
				Type = string.Empty;
				IsTask = false;
				PrimitiveName = string.Empty;
				TextualVarType = string.Empty;
				Fields = new List<Symbol>();
				IsFunction = false;
				IsProperty = false;
				IsAxis = false;
				FunctionParameters = new List<string>();
				FunctionParameterEnumDesc = string.Empty;
				FunctionParameterEnumName = string.Empty;
			}

			#endregion
		}

		#endregion

		#region Aufzählung: ErrorID

		/// <summary>
		/// Stored in _nLastError; GetLastErrorString has no text of its own for
		/// errIllegalParameter.
		/// </summary>
		public enum ErrorID
		{
			errNoError,                     // 0: Kein Fehler
			errIllegalIdent,                // 1: Identifier?
			errNoVariable,                  // 2: Keine Variable 
			errIllegalAccess,               // 3: Ungültiger Zugriff
			errMemberNotFound,              // 4: Member nicht gefunden
			errFieldNotFound,               // 5: Feld nicht gefunden
			errNoEnum,                      // 6: Kein Enum
			errIllegalBit,                  // 7: Bit?
			errNoObjectOrStruct,            // 8: Kein Objekt oder Struktur
			errIllegalIndex,                // 9: Ungültiger Index
			errIndexOutOfRange,             // 10: Index außerhalb gültigem Bereich
			errNoArrayOrString,             // 11: Kein Array oder String
			errTaskNotRunning,              // 12: Task Nicht gestartet
			errIllegalParameter,            // 13: Ungültiger Aufrufparameter
		}

		#endregion

		#region Aufzählung: SymbolEnum

		/// <summary>
		/// Kind of the last symbol read by GetSymbol. symNONE is only the initial value and is
		/// never assigned here.
		/// </summary>
		public enum SymbolEnum
		{
			symNONE,
			symIDENT,
			symNUMBER
		}

		#endregion
	}

	#endregion
}
