/*
 * Converts between the lowercase type names shown in the UI and the SymbolType values of the
 * symbol library, and maps a force type name to an access mode. The two type conversions are close
 * to inverse but not exact: input and output both map to BOOL, unknown names fall back to DINT,
 * and pointer names lose their prefix on the way back.
 */
using Solnolia.Common.VelneNex;

namespace Solnolia.JetLiveView.ViewModel
{
    class UiTypes
    {
        internal static SymbolType UiTypeToSymbolType(string uiType)
        {
            // Every occurrence of the pointer prefix is removed, so a pointer name maps to its
            // pointed-to type rather than POINTER: pointer to located word gives UNSIGNED16. A
            // null name maps to DINT.
            uiType = uiType?.Replace("pointer to located ", "");
            if (uiType == null)
                return Solnolia.Common.VelneNex.SymbolType.DINT;
            // Matching ignores case; names not listed fall through to DINT.
            switch (uiType.ToLower())
            {
                case "bit":
                    return Solnolia.Common.VelneNex.SymbolType.BIT;
                case "char":
                    return Solnolia.Common.VelneNex.SymbolType.CHAR;
                case "byte":
                    return Solnolia.Common.VelneNex.SymbolType.UNSIGNED8;
                case "int8":
                    return Solnolia.Common.VelneNex.SymbolType.INTEGER8;
                case "int16":
                    return Solnolia.Common.VelneNex.SymbolType.INTEGER16;
                case "word":
                    return Solnolia.Common.VelneNex.SymbolType.UNSIGNED16;
                case "int":
                    return Solnolia.Common.VelneNex.SymbolType.DINT;
                case "dword":
                    return Solnolia.Common.VelneNex.SymbolType.UNSIGNED32;
                case "int64":
                    return Solnolia.Common.VelneNex.SymbolType.INTEGER64;
                case "bool":
                    return Solnolia.Common.VelneNex.SymbolType.BOOL;
                // input and output are treated as booleans here; ForceTypeToAccessMode gives them
                // their access modes.
                case "input":
                    return Solnolia.Common.VelneNex.SymbolType.BOOL;
                case "output":
                    return Solnolia.Common.VelneNex.SymbolType.BOOL;
                case "float":
                    return Solnolia.Common.VelneNex.SymbolType.REAL;
                case "double":
                    return Solnolia.Common.VelneNex.SymbolType.LREAL;
                case "string":
                    return Solnolia.Common.VelneNex.SymbolType.I_STRING;
                case "regstring":
                    return Solnolia.Common.VelneNex.SymbolType.R_STRING;
                case "enum":
                    return Solnolia.Common.VelneNex.SymbolType.ENUM;
                case "qword":
                    return Solnolia.Common.VelneNex.SymbolType.UNSIGNED64;
            }
            return SymbolType.DINT;
        }

        /// <summary>
        /// Returns an empty string for null or any unlisted type. Pointers recurse into their base
        /// type, so a pointer to a pointer to DINT gives the prefix twice followed by int, and a
        /// pointer with a null base type yields just the prefix.
        /// </summary>
        internal static string SymbolTypeToUiType(Solnolia.Common.VelneNex.Type type)
        {
            if (type == null)
                return string.Empty;
            switch (type.SymbolType)
            {
                case SymbolType.BIT:
                    return "bit";
                case SymbolType.CHAR:
                    return "char";
                case SymbolType.UNSIGNED8:
                    return "byte";
                case SymbolType.INTEGER8:
                    return "int8";
                case SymbolType.INTEGER16:
                    return "int16";
                case SymbolType.INTEGER64:
                    return "int64";
                case SymbolType.UNSIGNED16:
                    return "word";
                case SymbolType.DINT:
                    return "int";
                case SymbolType.UNSIGNED32:
                    return "dword";
                case SymbolType.BOOL:
                    return "bool";
                case SymbolType.REAL:
                    return "float";
                case SymbolType.LREAL:
                    return "double";
                case SymbolType.I_STRING:
                    return "string";
                case SymbolType.R_STRING:
                    return "regstring";
                case SymbolType.ENUM:
                    return "enum";
                case SymbolType.UNSIGNED64:
                    return "qword";
                case SymbolType.POINTER:
                    return "pointer to located " + SymbolTypeToUiType(type.BaseType);
            }
            return string.Empty;
        }

        /// <summary>
        /// Otherwise input, output and task select fixed modes; bool gives AccessVar for a null
        /// variable, read-only for a constant and the variable's own mode in any other case. Any
        /// other name keeps the variable's mode, or AccessVar without one.
        /// </summary>
        internal static Solnolia.Common.VelneNex.AccessMode ForceTypeToAccessMode(string forceType, Solnolia.Common.VelneNex.Variable variable)
        {
            // preserve Protected and Private AccessModes
            if (variable != null && (variable._enAccess == AccessMode.AccessPrivate || variable._enAccess == AccessMode.AccessProtected))
                return variable._enAccess;

            // forceType must not be null, as ToLower is called on it.
            switch (forceType.ToLower())
            {
                case "bool":
                    if (variable == null)
                        return AccessMode.AccessVar;
                    else if (variable._enAccess == AccessMode.AccessConstant)
                        return AccessMode.AccessReadOnly;
                    break;
                case "input":
                    return AccessMode.AccessInput;
                case "output":
                    return AccessMode.AccessOutput;
                case "task":
                    return AccessMode.AccessInOut;
            }
            return variable == null ? AccessMode.AccessVar : variable._enAccess;
        }
    }
} /** namespace */
