/*
 * Resolves the identifier at a line of the editor against the project's symbol table and records
 * how it should be shown and where it is defined. ResolveToken finds the enclosing scope through
 * GetScopeFunctionName, or GetStructuredTypeName when no method scope is found. It then resolves
 * the token with a VelneNex.Variables resolver and calls GetResolvedToken to build a qualified
 * name, fill the struct elements and set the shared go-to-definition and go-to-declaration fields.
 * Hardware axes and axis groups are checked last and can override the result. The remaining
 * handlers move the caret on right-click, track which of the two editors has focus, report
 * modified and selection state to the callback, and run named text area commands on the focused
 * editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Folding;

using Solnolia.Common;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Symbols;
using Solnolia.Common.Workspace;
using Solnolia.Controls.AvalonEdit.Interfaces;
using Solnolia.Controls.AvalonEdit.Views;

namespace Solnolia.Controls.AvalonEdit.ViewModels
{
	public partial class AvalonEditViewModel : INotifyPropertyChanged
	{
		#region Private helpers

		/// <summary>
		/// Returns true when the token resolves as a symbol, an axis or an axis group, and puts the
		/// details into tokenProperties. A contextLine of -1 means the caret line of
		/// avalonTextEditor is used. tokenProperties is a new object even when the method returns
		/// early.
		/// </summary>
		private bool ResolveToken(string strToken, out TokenProperties tokenProperties, TextEditor avalonTextEditor, int contextLine = -1)
		{
			tokenProperties = new TokenProperties();
			// Without a project and a configuration no lookup of any kind runs, so axes are not
			// found either.
			if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
			{
				return false;
			}

			bool bResolved = false;

			ISymbolService pSymbolService = ServiceProvider.Get<ISymbolService>();
			ISymbols pSymbols = pSymbolService.ProjectSymbols(new ProjectConfig(_strPrj, _strConfig));
			if (pSymbols != null)
			{
				// Symbol resolution runs only when the project symbols are a SymbolsContainer.
				// Otherwise control goes straight to the hardware lookup with bResolved still
				// false.
				if (pSymbols is SymbolsContainer pSymbolsContainer)
				{
					int nLineNumber = contextLine == -1 ? avalonTextEditor.TextArea.Caret.Line : contextLine;
					// A method scope is tried first, then a structured type. If both fail,
					// strScopeFunctionName stays empty and no scope is set. bObject and
					// strImplicitStruct are not used here.
					bool bScopeFound = GetScopeFunctionName(nLineNumber, out string strScopeFunctionName, out int nFirstLine, out int nLastLine);
					if (!bScopeFound)
					{
						bScopeFound = GetStructuredTypeName(nLineNumber, out strScopeFunctionName, out nFirstLine, out nLastLine, out bool bObject, out string strImplicitStruct);
					}

					// A new resolver is built over the container's symbols on every call, and
					// stxVariable receives what Resolve finds.
					VelneNex.Variables pVariables = new VelneNex.Variables(pSymbolsContainer.Symbols, null);
					VelneNex.Variable stxVariable = new VelneNex.Variable();

					// Need to load parser symbols for correct evaluation of variables that start with the same characters as parser identifiers. Afterwards
					// a variable may be marked as RW or RO for example if the parser identifier is incorrectly guessed as an STX keyword.
					VelneNex.Variables.ParserCalls.LoadFromXML(Path.Combine(ApplicationInfo.InstallationDir.FullName, "Language\\Smb\\FunctionsSTX.xml"));

					// Set the scope
					// The symbol parser only provides strings of type symbolname:filepath:linenumber
					if (bScopeFound)
					{
						// symbol in different scope?
						bool bOutOfScope = nLineNumber > nLastLine;
						// For a dotted scope, only the part before the first dot is compared with
						// the start of the token. For example, with scope "AXMAIN.Run", the token
						// "axmain.x" matches over 6 characters, ignoring case, so no scope is set
						// unless the line lies past the scope's last line.
						int nSplit = strScopeFunctionName.IndexOf(".", StringComparison.Ordinal);
						if (nSplit > -1)
						{
							string strScopeFunctionNameLeft = strScopeFunctionName.Substring(0, nSplit);
							if ((string.Compare(strToken, 0, strScopeFunctionNameLeft, 0, strScopeFunctionNameLeft.Length, StringComparison.OrdinalIgnoreCase) != 0) || bOutOfScope)
							{
								pVariables.SetScope(strScopeFunctionName);
								tokenProperties.Scope = pVariables._pScope;
							}
						}
						else
						{
							// An undotted scope is set unless the token is the scope name itself,
							// ignoring case. Being past the scope's last line still forces the
							// scope to be set.
							if ((string.Compare(strToken, strScopeFunctionName, StringComparison.OrdinalIgnoreCase) != 0) || bOutOfScope)
							{
								pVariables.SetScope(strScopeFunctionName);
								tokenProperties.Scope = pVariables._pScope;
							}
						}
					}

					// An empty token skips symbol resolution, but the axis lookup below still
					// runs.
					if (!string.IsNullOrEmpty(strToken))
					{
						bResolved = pVariables.Resolve(ref stxVariable, strToken);

						// IsTask is copied even when Resolve fails.
						tokenProperties.IsTask = stxVariable.IsTask;

						if (bResolved)
						{
							// Besides the name, this call fills tokenProperties.Fields and sets
							// the go-to location fields.
							tokenProperties.ResolvedToken = GetResolvedToken(stxVariable, strToken, strScopeFunctionName, tokenProperties.Fields);
							// An array that is not indexed drops the element list. For example,
							// "arr" clears the fields, while "arr[2]" keeps them.
							if (stxVariable.IsArray && !strToken.EndsWith("]"))
							{
								tokenProperties.Fields.Clear();
							}

							tokenProperties.Type = GetResolvedType(stxVariable);
							tokenProperties.TextualVarType = stxVariable._textualVarType;

							// The first matching kind wins. A parser call is flagged as a function
							// but gets no parameter information.
							if (stxVariable.IsFunction)
							{
								tokenProperties.IsFunction = true;
								string strEnumName = null;
								// The parameter position reported by the resolver, minus one,
								// selects which parameter's enum description is read. strEnumName
								// is filled by reference.
								tokenProperties.FunctionParameterEnumDesc = stxVariable.GetFunctionParameterEnumDescAt(pVariables.GetFunctionParameterIndex() - 1, ref strEnumName);
								tokenProperties.FunctionParameterEnumName = strEnumName;
								tokenProperties.FunctionParameters = stxVariable.GetFunctionParameters();
							}
							else if (stxVariable.IsSub)
							{
								tokenProperties.IsSub = true;
							}
							else if (stxVariable.IsProperty)
							{
								tokenProperties.IsProperty = true;
							}
							else if (stxVariable.IsTask)
							{
								tokenProperties.Type = "task";
							}
							else if (stxVariable.IsParserCall)
							{
								tokenProperties.IsFunction = true;
							}

							if (stxVariable.IsPrimitive)
							{
								// For primitives, the raw token text is kept as the name.
								tokenProperties.PrimitiveName = strToken;
							}

							tokenProperties.STXVariable = stxVariable;

							// The comment comes from the field when there is one, otherwise from
							// the parent.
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
			}

			// This runs whatever the symbol result was. Without a project context, bResolved is
			// forced to false even for a resolved symbol, and renaming is turned off.
			var pProjectService = ServiceProvider.Get<IProjectService>();
			var projectContext = pProjectService.ProjectContext(new ProjectConfig(_strPrj, _strConfig));

			if (projectContext == null)
			{
				bResolved = false;
				RenameIdentifierEnabled = false;
			}
			else
			{
				// Axes are checked before axis groups, so a name matching both only sets IsAxis.
				if (projectContext.HardwareConfig.GetAxisByName(strToken) != null)
				{
					bResolved = true;
					tokenProperties.IsAxis = true;
				}
				else if (projectContext.HardwareConfig.GetAxisGroupByName(strToken) != null)
				{
					bResolved = true;
					tokenProperties.IsAxisGroup = true;
				}
			}

			return bResolved;
		}

		/// <summary>
		/// Builds the qualified name for a resolved variable, fills listElements with its struct
		/// elements, and sets the four go-to fields. The early returns leave the go-to fields and
		/// listElements untouched.
		/// </summary>
		private string GetResolvedToken(VelneNex.Variable stxVariable, string strToken, string strScope, List<VelneNex.Symbol> listElements)
		{
			if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
			{
				return string.Empty;
			}

			VelneNex.Symbols pSymbols = null;
			ISymbolService pSymbolService = ServiceProvider.Get<ISymbolService>();
			ISymbols pProjectSymbols = pSymbolService.ProjectSymbols(new ProjectConfig(_strPrj, _strConfig));
			if (pProjectSymbols != null)
			{
				if (pProjectSymbols is SymbolsContainer pSymbolsContainer)
				{
					pSymbols = pSymbolsContainer.Symbols;
				}
			}

			// Return the token, if no symbol information was found
			if (pSymbols == null)
			{
				// Without a symbol table the token is returned unchanged.
				return strToken;
			}

			string strResolvedToken = strToken;
			// Numeric literals give an empty name. For example, "42" is caught by int.TryParse,
			// and "3.5" or "1e3" is caught by double.TryParse with the invariant culture.
			if (int.TryParse(strToken, out _))
			{
				return string.Empty;
			}
			if (double.TryParse(strToken, NumberStyles.Any, CultureInfo.InvariantCulture, out _))
			{
				return string.Empty;
			}

			// Get the qualified variable path
			if (!string.IsNullOrEmpty(strScope))
			{
				// Variables, functions and properties are prefixed with the scope. For example,
				// token "x" in scope "AXMAIN.Run" becomes "AXMAIN.Run.x", and the steps below may
				// narrow this.
				if ((Equals(stxVariable._enAccess, VelneNex.AccessMode.Var)) ||
					(Equals(stxVariable._enAccess, VelneNex.AccessMode.Function)) ||
					(Equals(stxVariable._enAccess, VelneNex.AccessMode.Property)))
				{
					strResolvedToken = strScope + "." + strResolvedToken;
					// For a function whose parent is file-scoped, the result becomes the owner
					// prefix including its dot, followed by the parent's name, or by the field's
					// name when the parent is "this". For example, scope "AXMAIN.Run" with parent
					// "Helper" gives "AXMAIN.Helper". When the class name differs from the scope
					// prefix, the class name is used instead.
					if (!string.IsNullOrEmpty(strScope) && Equals(stxVariable._enAccess, VelneNex.AccessMode.Function) && stxVariable._pParent != null && Equals(stxVariable._pParent.Scope._enScope, VelneNex.SymbolScope.File))
					{
						// in AX-File
						int nSplit = strScope.IndexOf(".", StringComparison.Ordinal);
						if (nSplit > -1)
						{
							string strLeft = strScope.Substring(0, nSplit + 1);
							if (stxVariable._pClass != null)
							{
								string strLeftFromClass = stxVariable._pClass.Name.GetIdent() + ".";
								if (string.Compare(strLeft, strLeftFromClass, StringComparison.OrdinalIgnoreCase) != 0)
								{
									strLeft = strLeftFromClass;
								}
							}

							if ((string.Compare(stxVariable._pParent.Name.GetIdent(), "this", StringComparison.OrdinalIgnoreCase) == 0) && stxVariable._pField != null)
							{
								strResolvedToken = strLeft + stxVariable._pField.Name.GetIdent();
							}
							else
							{
								strResolvedToken = strLeft + stxVariable._pParent.Name.GetIdent();
							}
						}
					}
					// For a variable with a file-scoped parent, when the part of the scope after
					// the first dot equals the parent's name, the result is just the scope. For
					// example, scope "AXMAIN.Counter" with parent "Counter" gives
					// "AXMAIN.Counter".
					if (!string.IsNullOrEmpty(strScope) && Equals(stxVariable._enAccess, VelneNex.AccessMode.Var) && stxVariable._pParent != null && Equals(stxVariable._pParent.Scope._enScope, VelneNex.SymbolScope.File))
					{
						// in AX-File
						int nSplit = strScope.IndexOf(".", StringComparison.Ordinal);
						if (nSplit > -1)
						{
							if (string.Compare(strScope.Substring(nSplit + 1), stxVariable._pParent.Name.GetIdent(), StringComparison.OrdinalIgnoreCase) == 0)
							{
								strResolvedToken = strScope;
							}
						}
					}
				}
			}

			
			// For members of struct or object parents, the text before the first dot is replaced
			// by the class name, unless the class is named "Struct". For example, "g_s.a" with
			// class "T_S" becomes "T_S.a".
			if (stxVariable._pParent != null)
			{
				if (stxVariable._pParent.Type.IsStruct() || stxVariable._pParent.Type.IsObject())
				{
					if (stxVariable._pClass != null)
					{
						if (stxVariable._pClass.IsStruct() || stxVariable._pClass.IsObject())
						{
							int nSeparator = strResolvedToken.IndexOf('.');
							if (nSeparator > -1)
							{
								if (string.Compare(stxVariable._pClass.Name.GetIdent(), "Struct", StringComparison.OrdinalIgnoreCase) != 0)
								{
									strResolvedToken = stxVariable._pClass.Name.GetIdent() + "." + strResolvedToken.Substring(nSeparator + 1);
								}
							}
						}
					}
				}
			}

			// Collects the names of interfaces and base types that declare the member. The
			// property branch further down also reads it.
			List<string> arrTypeNames = new List<string>();
			if (stxVariable.IsFunction || stxVariable.IsSub || stxVariable.IsProperty || (stxVariable.IsVar && Equals(stxVariable._enAccess, VelneNex.AccessMode.Function)))
			{
				// We need to know the type of stuff like this
				// this.AXMAIN.BF_Transform
				// AXClass1.AXClass2.a  (AXClass2 needs to be prepended before 'a')
				if (!string.IsNullOrEmpty(strScope))
				{
					// The owner name starts as the whole scope and is narrowed below to the symbol
					// whose type is searched.
					string strLeftFunctionName = strScope;
					if (stxVariable._pClass != null)
					{
						// When the class is the generic "struct", the raw token is kept. For any
						// other class, the field name is used as the member and the class name as
						// the owner.
						if (string.Compare(stxVariable._pClass.Name.GetIdent(), "struct", StringComparison.OrdinalIgnoreCase) == 0)
						{
							strResolvedToken = strToken;
								// this.AXMAIN happens to be a struct, so we can only assume that there are no further qualifying prefixes
						}
						else
						{
							strResolvedToken = stxVariable._pField.Name.GetIdent();
							strLeftFunctionName = stxVariable._pClass.Name.GetIdent();
						}
					}
					else
					{
						// With no class and a dotted scope, a dotted token is split at its first
						// dot, so "Tcp.Open" gives owner "Tcp" and member "Open". Otherwise the
						// owner is the scope part before its dot.
						int nSplit = strLeftFunctionName.IndexOf(".", StringComparison.Ordinal);
						if (nSplit > -1)
						{
							int nSplitToken = strToken.IndexOf(".", StringComparison.Ordinal);
							if (nSplitToken > -1)
							{
								// e.g. Tcp.Open
								strResolvedToken = strToken.Substring(nSplitToken + 1);
								strLeftFunctionName = strToken.Substring(0, nSplitToken);
							}
							else
							{
								strResolvedToken = strToken;
								strLeftFunctionName = strLeftFunctionName.Substring(0, nSplit);
							}
						}
						else
						{
							// check for tasks in current method
							// e.g.
							// task Operate();
							// method Operate(void)
							// {
							// Operate.Play();
							// }
							VelneNex.Symbol pTask = pSymbols.FindSymbol(strLeftFunctionName);
							// If the scope does not name a task, both the owner and the resolved
							// token stay as they were.
							if (pTask != null && pTask.IsTask())
							{
								int nSplitToken = strToken.IndexOf(".", StringComparison.Ordinal);
								if (nSplitToken > -1)
								{
									// e.g. Tcp.Open
									strResolvedToken = strToken.Substring(nSplitToken + 1);
									strLeftFunctionName = strToken.Substring(0, nSplitToken);
								}
								else
								{
									strResolvedToken = strToken;
								}
							}
						}
					}

					List<VelneNex.Symbol> arrBaseType = new List<VelneNex.Symbol>();
					// Every symbol with the owner's name is collected. Tails and untyped symbols
					// are skipped. The first symbol of object, interface or struct type decides
					// the prefix and ends the loop, while symbols of other types change nothing.
					pSymbols.FindSymbols(strLeftFunctionName, arrBaseType);

					foreach (var pBaseType in arrBaseType)
					{
						if (pBaseType == null || pBaseType.IsTail() || pBaseType.Type == null)
						{
							continue;
						}

						if (pBaseType.Type.IsObject() || pBaseType.Type.IsInterface())
						{
							// Interfaces are searched before base types, recursively. The last
							// match added in that order supplies the prefix.
							FindMethodInInterfaceAndBaseTypes(pBaseType.Type.Interfaces, pBaseType.Type.BaseType, strResolvedToken, arrTypeNames);
							if (arrTypeNames.Count > 0)
							{
								strResolvedToken = arrTypeNames[arrTypeNames.Count - 1] + "." + strResolvedToken;
							}
							else if (pBaseType.IsField() && pBaseType.Type.IsInterface())
							{
								// g_interface.F_Function()
								strResolvedToken = pBaseType.Type.Name.GetIdent() + "." + strResolvedToken;
							}
							else if (stxVariable._pParent != null && stxVariable._pParent.Parent != null && stxVariable._pParent.Parent.IsObject())
							{
								// g_object.ObjectMethod() where OM_OBJECT0 might be present in ObjectMethod0.stx as well as ObjectMethod1.stx
								// and the decision which one to go to depends on the sxProject file
								strResolvedToken = strLeftFunctionName + "." + strResolvedToken;
							}
							else if (pBaseType.IsType())
							{
								// A type symbol qualifies the member with the owner only when the
								// type has a non-tail field of that name.
								VelneNex.Symbol pField = pBaseType.Type.FindField(strResolvedToken);
								if (pField != null && !pField.IsTail())
								{
									strResolvedToken = strLeftFunctionName + "." + strResolvedToken;
								}
							}

							break;
						}

						if (pBaseType.Type.IsStruct())
						{
							// g_struct.Func1()
							strResolvedToken = strLeftFunctionName + "." + strResolvedToken;
							break;
						}
					}
				}
			}

			// A pointer type takes this branch and skips the property, const and enum handling
			// below. Only properties with both a class and a field are rewritten here.
			if (stxVariable._pType.IsPointer())
			{
				if (stxVariable._pClass != null && stxVariable._pField != null && stxVariable.IsProperty)
				{
					// PTR["Solnolia.MC4000/MainTask/PTRPRODBUFFER[0].A_TX1"].V_ELEMENTS[0]
					// PTR[\"Solnolia.MC4000/MainTask/MC_Lock.V_LOCK\"].V_INTERTED
					strResolvedToken = stxVariable._pClass.Name.GetIdent() + "." + stxVariable._pField.Name.GetIdent();
				}
			}
			else if (stxVariable.IsProperty)
			{
				// A property takes Class.Field when both are known. Otherwise it takes the last
				// found type name plus the parent's name, or else the scope plus the parent's
				// name.
				if (stxVariable._pClass != null && stxVariable._pField != null)
				{
					strResolvedToken = stxVariable._pClass.Name.GetIdent() + "." + stxVariable._pField.Name.GetIdent();
				}
				else if (arrTypeNames.Count > 0)
				{
					strResolvedToken = arrTypeNames[arrTypeNames.Count - 1] + "." + stxVariable._pParent.Name.GetIdent();
				}
				else
				{
					strResolvedToken = strScope + "." + stxVariable._pParent.Name.GetIdent();
				}
			}
			else if (stxVariable.IsConst)
			{
				if (stxVariable._pType.IsEnum())
				{
					// An enum constant that is not already dotted gets the scope prefix. For
					// example, "RED" becomes the scope followed by ".RED".
					if (strResolvedToken.IndexOf(".", StringComparison.Ordinal) == -1)
					{
						strResolvedToken = strScope + "." + strResolvedToken;
					}
				}
			}
			else
			{
				// A value of enum type that is not itself the enum gets a readable suffix. For
				// example, "mode" becomes "mode : Enum " followed by the enum list, or uses " :
				// Bits " for bit enums.
				if (stxVariable._pType.IsEnum() && !stxVariable.IsEnum)
				{
					string strEnumList = stxVariable.GetEnumList();
					strResolvedToken += stxVariable._pType.IsEnumBits() ? " : Bits " : " : Enum ";
					strResolvedToken += strEnumList;
				}
			}

			// This fills listElements with the struct elements. ResolveToken clears them again for
			// non-indexed arrays.
			stxVariable.GetStructElements(listElements);

			// -1 marks that no location is known. A kind with no matching branch below keeps these
			// values.
			_nGoToDefinitionFileIndex = -1;
			_nGoToDefinitionLine = -1;
			_nGoToDeclarationFileIndex = -1;
			_nGoToDeclarationLine = -1;

			// Most kinds prefer the field's location and fall back to the parent's. Properties and
			// enums use only the field, constants and plain identifiers use only the parent, and
			// types finally fall back to the type's own file and line.
			if (stxVariable.IsVar)
			{
				if (stxVariable._pField != null)
				{
					_nGoToDefinitionFileIndex = stxVariable._pField.File;
					_nGoToDefinitionLine = stxVariable._pField.Line;

					_nGoToDeclarationFileIndex = stxVariable._pField.FileDecl;
					_nGoToDeclarationLine = stxVariable._pField.LineDecl;
				}
				else if (stxVariable._pParent != null)
				{
					_nGoToDefinitionFileIndex = stxVariable._pParent.File;
					_nGoToDefinitionLine = stxVariable._pParent.Line;

					_nGoToDeclarationFileIndex = stxVariable._pParent.FileDecl;
					_nGoToDeclarationLine = stxVariable._pParent.LineDecl;
				}
			}
			else if (stxVariable.IsFunction || stxVariable.IsSub || stxVariable.IsTask)
			{
				if (stxVariable._pField != null)
				{
					_nGoToDefinitionFileIndex = stxVariable._pField.File;
					_nGoToDefinitionLine = stxVariable._pField.Line;

					_nGoToDeclarationFileIndex = stxVariable._pField.FileDecl;
					_nGoToDeclarationLine = stxVariable._pField.LineDecl;
				}
				else if (stxVariable._pParent != null)
				{
					_nGoToDefinitionFileIndex = stxVariable._pParent.File;
					_nGoToDefinitionLine = stxVariable._pParent.Line;

					_nGoToDeclarationFileIndex = stxVariable._pParent.FileDecl;
					_nGoToDeclarationLine = stxVariable._pParent.LineDecl;
				}
			}
			else if (stxVariable.IsProperty)
			{
				if (stxVariable._pField != null)
				{
					_nGoToDefinitionFileIndex = stxVariable._pField.File;
					_nGoToDefinitionLine = stxVariable._pField.Line;

					_nGoToDeclarationFileIndex = stxVariable._pField.FileDecl;
					_nGoToDeclarationLine = stxVariable._pField.LineDecl;
				}
			}
			else if (stxVariable.IsType)
			{
				if (stxVariable._pField != null)
				{
					_nGoToDefinitionFileIndex = stxVariable._pField.File;
					_nGoToDefinitionLine = stxVariable._pField.Line;

					_nGoToDeclarationFileIndex = stxVariable._pField.FileDecl;
					_nGoToDeclarationLine = stxVariable._pField.LineDecl;
				}
				else if (stxVariable._pParent != null)
				{
					_nGoToDefinitionFileIndex = stxVariable._pParent.File;
					_nGoToDefinitionLine = stxVariable._pParent.Line;

					_nGoToDeclarationFileIndex = stxVariable._pParent.FileDecl;
					_nGoToDeclarationLine = stxVariable._pParent.LineDecl;
				}
				else
				{
					// The type itself carries one location, so definition and declaration point to
					// the same place.
					_nGoToDefinitionFileIndex = stxVariable._pType.File;
					_nGoToDefinitionLine = stxVariable._pType.Line;

					_nGoToDeclarationFileIndex = stxVariable._pType.File;
					_nGoToDeclarationLine = stxVariable._pType.Line;
				}
			}
			else if (stxVariable.IsEnum)
			{
				if (stxVariable._pField != null)
				{
					_nGoToDefinitionFileIndex = stxVariable._pField.File;
					_nGoToDefinitionLine = stxVariable._pField.Line;

					_nGoToDeclarationFileIndex = stxVariable._pField.FileDecl;
					_nGoToDeclarationLine = stxVariable._pField.LineDecl;
				}
			}
			else if (stxVariable.IsConst)
			{
				if (stxVariable._pParent != null)
				{
					_nGoToDefinitionFileIndex = stxVariable._pParent.File;
					_nGoToDefinitionLine = stxVariable._pParent.Line;

					_nGoToDeclarationFileIndex = stxVariable._pParent.FileDecl;
					_nGoToDeclarationLine = stxVariable._pParent.LineDecl;
				}
			}
			else if (Equals(stxVariable._enClass, VelneNex.SymbolClass.Ident))
			{
				if (stxVariable._pParent != null)
				{
					_nGoToDefinitionFileIndex = stxVariable._pParent.File;
					_nGoToDefinitionLine = stxVariable._pParent.Line;

					_nGoToDeclarationFileIndex = stxVariable._pParent.FileDecl;
					_nGoToDeclarationLine = stxVariable._pParent.LineDecl;
				}
			}

			return strResolvedToken;
		}

		private string GetResolvedType(VelneNex.Variable stxVariable)
		{
			// The displayed type is the name of the resolved variable's type.
			return stxVariable._pType.GetName();
		}

		/// <summary>
		/// The method knows only the identifier of the method that is searched for, as all identifiers are listed uniquely in the scope that is found 
		/// by FindScope.
		/// It does not know anything about objects, they could be struct variables, objects or even interfaces.
		/// What is does it that it first searches in all interfaces of the type context (object visibility)
		/// it then tries to find it in the base types.
		/// </summary>
		/// <param name="pInterfaceTypes">The interfaces of the type being examined</param>
		/// <param name="pBaseType">The base object of the type being examined</param>
		/// <param name="strIdentifier">The method to be found</param>
		private void FindMethodInInterfaceAndBaseTypes(VelneNex.Types pInterfaceTypes, VelneNex.Type pBaseType, string strIdentifier, List<string> arrTypeNames)
		{
			// The search is depth-first and names are added without removing duplicates. In
			// interfaces, only functions, subs and properties match. An interface's own interfaces
			// and base type are searched only when it has a field list.
			if (pInterfaceTypes != null && pInterfaceTypes.Count > 0)
			{
				foreach (var pType in pInterfaceTypes)
				{
					if (pType != null)
					{
						if (pType.Fields != null)
						{
							for (VelneNex.Symbol pField = pType.Fields._pFirst; pField != null && !pField.IsTail(); pField = pField.Next)
							{
								if (pField.IsFunction() || pField.IsSub() || pField.IsProperty())
								{
									if (string.Compare(pField.Name.GetIdent(), strIdentifier, StringComparison.OrdinalIgnoreCase) == 0)
									{
										arrTypeNames.Add(pType.Name.GetIdent());
									}
								}
							}
							FindMethodInInterfaceAndBaseTypes(pType.Interfaces, pType.BaseType, strIdentifier, arrTypeNames);
						}
					}
				}
			}

			// A void base type ends the chain. Base types also match plain fields.
			if (pBaseType != null && !pBaseType.IsVoid())
			{
				if (pBaseType.Fields != null)
				{
					for (VelneNex.Symbol pField = pBaseType.Fields._pFirst; pField != null && !pField.IsTail(); pField = pField.Next)
					{
						if (pField.IsFunction() || pField.IsSub() || pField.IsProperty() || pField.IsField())
						{
							if (string.Compare(pField.Name.GetIdent(), strIdentifier, StringComparison.OrdinalIgnoreCase) == 0)
							{
								arrTypeNames.Add(pBaseType.Name.GetIdent());
							}
						}
					}
				}
				FindMethodInInterfaceAndBaseTypes(pBaseType.Interfaces, pBaseType.BaseType, strIdentifier, arrTypeNames);
			}
		}

		/// <summary>
		/// Finds the scope that holds the line in the current document. The name comes from the
		/// matching symbol, or from the scope identifier when that symbol's name is empty. If no
		/// symbol is found for the scope, the method returns false even though a scope exists.
		/// </summary>
		private bool GetScopeFunctionName(int nLineNumber, out string strScopeFunctionName, out int nFirstLine, out int nLastLine)
		{
			strScopeFunctionName = string.Empty;
			nFirstLine = 0;
			nLastLine = 0;

			if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
			{
				return false;
			}

			ISymbolService pSymbolService = ServiceProvider.Get<ISymbolService>();
			ISymbols pSymbols = pSymbolService.ProjectSymbols(new ProjectConfig(_strPrj, _strConfig));
			if (pSymbols == null)
			{
				return false;
			}

			if (pSymbols is SymbolsContainer pSymbolsContainer)
			{
				if (pSymbolsContainer.Symbols == null)
				{
					return false;
				}

				// When there is no first editor, a null file name is passed to FindScope.
				VelneNex.Scope pScope = pSymbolsContainer.Symbols.FindScope(_avalonEditControl.AvalonTextEditor?.Document.FileName, nLineNumber);
				if (pScope != null)
				{
					var pSymbol = pSymbolsContainer.Symbols.FindSymbol(pScope._strName.GetIdent());
					if (pSymbol == null)
					{
						return false;
					}
					if (string.IsNullOrEmpty(pSymbol.GetName()))
					{
						strScopeFunctionName = pScope._strName.GetIdent();
					}
					else
					{
						strScopeFunctionName = pSymbol.GetName();
					}

					nFirstLine = pScope._nFirstLine;
					nLastLine = pScope._nLastLine;
				}

				return !string.IsNullOrEmpty(strScopeFunctionName);
			}

			return false;
		}

		/// <summary>
		/// Finds the type that encloses the line. For a type named "struct", the name is cleared
		/// and the link's name goes to strImplicitStruct, so the method returns false. First line,
		/// last line and bObject are set only for named types.
		/// </summary>
		private bool GetStructuredTypeName(int nLineNumber, out string strStructuredTypeName, out int nFirstLine, out int nLastLine, out bool bObject, out string strImplicitStruct)
		{
			strStructuredTypeName = string.Empty;
			strImplicitStruct = string.Empty;
			nFirstLine = 0;
			nLastLine = 0;
			bObject = false;
			if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
			{
				return false;
			}

			ISymbolService pSymbolService = ServiceProvider.Get<ISymbolService>();
			ISymbols pSymbols = pSymbolService.ProjectSymbols(new ProjectConfig(_strPrj, _strConfig));
			if (pSymbols == null)
			{
				return false;
			}

			if (pSymbols is SymbolsContainer pSymbolsContainer)
			{
				if (pSymbolsContainer.Symbols == null)
				{
					return false;
				}

				if (_avalonEditControl.AvalonTextEditor != null)
				{
					if (_avalonEditControl.AvalonTextEditor.Document != null)
					{
						File.Exists(_avalonEditControl.AvalonTextEditor.Document.FileName);
					}
				}
				// With no editor or document, a null file name is passed to FindType.
				VelneNex.Type pType = pSymbolsContainer.Symbols.FindType(_avalonEditControl.AvalonTextEditor?.Document?.FileName, nLineNumber);
				if (pType != null)
				{
					strStructuredTypeName = pType.Name.GetIdent();
					if (string.Compare(pType.Name.GetIdent(), "struct", StringComparison.OrdinalIgnoreCase) != 0)
					{
						nFirstLine = pType.FirstLine;
						nLastLine = pType.LastLine;
						bObject = pType.SymbolType == VelneNex.SymbolType.OBJECT;
					}
					else
					{
						if (!pType.Link.IsTail())
						{
							strImplicitStruct = pType.Link.Name.GetIdent();
							strStructuredTypeName = string.Empty;
						}
					}
				}

				return !string.IsNullOrEmpty(strStructuredTypeName);
			}

			return false;
		}

		/// <summary>
		/// Moving the caret to the clicked point means caret-based lookups, such as ResolveToken
		/// with contextLine -1, use the clicked line. A click outside any text position leaves the
		/// caret where it was.
		/// </summary>
		private void TextAreaOnMouseRightButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Set the caret to where the context menu should appear
			var pTextViewPosition = _avalonEditControl.AvalonTextEditor.GetPositionFromPoint(e.GetPosition(_avalonEditControl.AvalonTextEditor));
			if (pTextViewPosition != null)
			{
				_avalonEditControl.AvalonTextEditor.TextArea.Caret.Position = pTextViewPosition.Value;
			}
		}

		private void AvalonTextEditorOnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			_avalonEditCallback.CloseMFCPopupMenu();
		}

		/// <summary>
		/// Besides closing the menu, this marks the second editor as focused for
		/// GetFocusedTextEditor. The flag is cleared when that editor loses keyboard focus.
		/// </summary>
		private void AvalonTextEditorOnGotKeyboardFocus2(object sender, KeyboardFocusChangedEventArgs e)
		{
			_avalonEditCallback.CloseMFCPopupMenu();
			_avalonTextEditor2HasFocus = true;
		}

		private void AvalonTextEditor2OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			_avalonTextEditor2HasFocus = false;
		}

		/// <summary>
		/// Update the applications undo/redo command when the document is modified
		/// </summary>
		private void OnIsModifiedChanged(object sender, EventArgs e)
		{
			_avalonEditCallback.SetModified(_avalonEditControl.AvalonTextEditor.IsModified);
		}

		private void TextAreaOnSelectionChanged(object sender, EventArgs e)
		{
			// Copy and cut are enabled only while the selection holds text.
			_avalonEditCallback.EnableCopyInMenu(!_avalonEditControl.AvalonTextEditor.TextArea.Selection.IsEmpty);
			_avalonEditCallback.EnableCutInMenu(!_avalonEditControl.AvalonTextEditor.TextArea.Selection.IsEmpty);
			if (_avalonEditControl.AvalonTextEditor.TextArea.Selection.IsEmpty)
			{
				// With no backup, an empty selection clears the highlighted token. With a backup,
				// the token and the selection are restored and both backups are cleared.
				if (string.IsNullOrEmpty(_markSelectionTokenBackup))
				{
					_markSelectionColorizer.MarkSelectionToken = string.Empty;
				}
				else
				{
					// if the selection was empty and the _markSelectionTokenBackup is set, then the focus was lost, so lets restore the backup
					// verify whether the selectiontoken is exactly the same as the identifier you restore
					_markSelectionColorizer.MarkSelectionToken = _markSelectionTokenBackup;
					_markSelectionTokenBackup = string.Empty;
					_avalonEditControl.AvalonTextEditor.TextArea.Selection = _markSelectionBackup;
					_markSelectionBackup = null;
				}
			}
		}


		/// <summary>
		/// Execute a command that is the attached to the textarea somewhere.
		/// Needed so that we can easily create common commands in the mainMenu that refer to the correct texteditor f.e.
		/// InterWin interface router
		/// </summary>
		/// <param name="cmdName">Name of the command to be executed</param>
		private void ExecuteTextAreaCommand(string cmdName)
		{
			// The name is compared exactly, including case. If no binding matches, nothing
			// happens.
			foreach (CommandBinding pCommand in GetFocusedTextEditor().TextArea.CommandBindings)
			{
				if (pCommand.Command is RoutedCommand pRoutedCommand)
				{
					if (pRoutedCommand.Name == cmdName)
					{
						// Only the first binding with a matching name runs. The chosen editor's
						// text area is the target.
						pRoutedCommand.Execute(null, GetFocusedTextEditor().TextArea);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Returns the second editor when it has WPF focus or the keyboard focus flag is set,
		/// otherwise the first editor.
		/// </summary>
		private TextEditor GetFocusedTextEditor()
		{
			var textEditor = _avalonEditControl?.AvalonTextEditor;

			if ((_avalonEditControl?.AvalonTextEditor2 != null && _avalonEditControl.AvalonTextEditor2.IsFocused) || _avalonTextEditor2HasFocus)
			{
				textEditor = _avalonEditControl?.AvalonTextEditor2;
			}


			return textEditor;

		}

		#endregion
	}
}
