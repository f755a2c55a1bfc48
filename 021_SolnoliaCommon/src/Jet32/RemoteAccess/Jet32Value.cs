/*
 * Turns a variable description into display text, or writes a new value to it. ReadValue
 * dispatches on the variable's kind: constants are formatted locally by ReadConstant, while
 * variables and properties go to the remote read helpers. ReadConstant either decodes a scalar
 * member from its parent's raw bytes through GetValueFromBuffer or formats the stored value by
 * symbol type. WriteValue first checks that the context can resolve the variable's access mode.
 */
using System;
using System.Text;
using Solnolia.Common.Jet32.API;
using Solnolia.Common.Jet32.RemoteAccess.PropertyAccess;
using Solnolia.Common.Jet32.RemoteAccess.VariableAccess;
using Solnolia.Common.VelneNex;

namespace Solnolia.Common.Jet32.RemoteAccess
{
    public class Jet32Value
    {
        public static bool ReadValue(Variable variable, Context context, ref Value value, ref string strDesc, bool direct = false)
        {
            try
            {
                // A disconnected context gives false before anything is read; a null context
                // throws here, and the catch below turns that into false.
                if (!context.IsConnected())
                    return false;

                if (variable.IsConstant)
                    return Jet32Value.ReadConstant(variable, ref value, ref strDesc);
                else{
                    int nErr;

                    // The reader's error code is discarded; only its boolean result reaches the
                    // caller.
                    if (variable.IsVariable)
                        return ReadVariable.ReadSingleVariable(variable, context, ref value, ref strDesc, out nErr, SymbolType.otVOID, direct);
                    else if (variable.IsProperty)
                    {
                        // With properties disabled, this falls through to the final false, as does
                        // a variable that is neither constant, variable nor property.
                        if (context.EnableProperties)
                        {
                            return Jet32Property.ReadProperty(context, variable, ref value, ref strDesc, out nErr);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        public static bool ReadConstant(Variable variable, ref Value value, ref string strDesc)
        {

            // The stored value is taken first, so the switch below only overwrites its
            // StringValue; unlisted symbol types keep whatever string it already had.
            value = variable._uValue;
            strDesc = "const";

            // A member of a struct or array parent is decoded from the parent's bytes at its own
            // address; a nested struct or array member gets no new string and a bare "const"
            // description.
            if (variable._pParent.Type.IsStruct() || variable._pParent.Type.IsArray())
            {
                if (!variable._pType.IsStruct() && !variable._pType.IsArray())
                {
                    // The six numbers are the float and double formatting settings that
                    // GetValueFromBuffer hands to NumberUtilities.FormatDouble.
                    value.StringValue = GetValueFromBuffer(variable._pParent.Value.ArrValue.GetByteArray, variable._nAddr,
                        variable._pType, 7, 7,
                        -4, 14,
                        14, -11);
                    strDesc += " " + variable._pType.Name.GetIdent();
                }
            }
            else
            {
                switch (variable._pType.SymbolType)
                {
                    case SymbolType.otBOOL:
                        // Any nonzero integer shows as "1", e.g. 5 gives "1", unlike the
                        // "true"/"false" that GetValueFromBuffer gives for booleans held in a
                        // buffer.
                        value.StringValue = (variable._uValue.IntValue != 0) ? "1" : "0";
                        break;
                    case SymbolType.otCHAR:
                        value.StringValue = String.Format("'{0}'", Convert.ToChar(variable._uValue.IntValue));
                        break;
                    case SymbolType.otENUM:
                        value.StringValue = String.Format("{0} ({1})", variable._uValue.IntValue, variable._pType.GetEnumName(variable._uValue.IntValue));
                        break;
                    case SymbolType.otBYTE:
                    case SymbolType.otWORD:
                    case SymbolType.otINT8:
                    case SymbolType.otINT16:
                    case SymbolType.otINT32:
                        value.StringValue = String.Format("{0}", variable._uValue.IntValue);
                        break;
                    case SymbolType.otDWORD:
                        value.StringValue = String.Format("{0}", variable._uValue.UintValue);
                        break;
                    case SymbolType.otFLOAT:
                        // Both float and double read DoubleValue in fixed-point with the culture's
                        // default decimal count, e.g. 1.5 gives "1.50" where that count is two.
                        value.StringValue = String.Format("{0:F}", variable._uValue.DoubleValue);
                        break;
                    case SymbolType.otDOUBLE:
                        value.StringValue = String.Format("{0:F}", variable._uValue.DoubleValue);
                        break;
                    case SymbolType.otSTRING:
                        value.StringValue = "'" + variable._uValue.StringValue + "'";
                        break;
                    case SymbolType.otPOINTER:
                    case SymbolType.otINTERFACE:
                        // Eight hex digits with leading zeros, e.g. 255 gives "0x000000FF".
                        value.StringValue = String.Format("0x{0:X8}", variable._uValue.UintValue);
                        break;
                }
            }

             return true;
         }


        public static string GetValueFromBuffer(byte[] pBuffer, int nStartIndex, VelneNex.Type pType,
            int nFloatDigits, int nFloatExpThresholdPos, int nFloatExpThresholdNeg,
            int nDoubleDigits, int nDoubleExpThresholdPos, int nDoubleExpThresholdNeg)
        {
            string strRetVal;

            // The checks run in a fixed order and the first match decides how many bytes are read;
            // a type matching none of them is read as a four-byte signed integer, and a buffer too
            // short for the chosen read throws.
            if (pType.IsDouble())
            {
                strRetVal = NumberUtilities.FormatDouble(BitConverter.ToDouble(pBuffer, nStartIndex),
                                    nDoubleDigits, nDoubleExpThresholdPos, nDoubleExpThresholdNeg);
            }
            else if (pType.IsFloat())
                strRetVal = NumberUtilities.FormatDouble(BitConverter.ToSingle(pBuffer, nStartIndex),
                                    nFloatDigits, nFloatExpThresholdPos, nFloatExpThresholdNeg);
            else if (pType.IsAnyString())
            {
                ASCIIEncoding enc = new ASCIIEncoding();

                // search the length of the string
                int index = nStartIndex;
                while (index < pBuffer.Length && pBuffer[index] != 0) index++;

                // The scan stops at the first zero byte or at the buffer's end, so an unterminated
                // string ends with the buffer; e.g. start 4 followed by 'A', 'B', 0 gives length 2
                // and "'AB'".
                int stringLength = index - nStartIndex;
                strRetVal = "'" + enc.GetString(pBuffer, nStartIndex, stringLength) + "'";
            }
            else if (pType.IsByte())
                strRetVal = Convert.ToString(pBuffer[nStartIndex]);
            else if (pType.IsInt8())
                strRetVal = Convert.ToString(unchecked((sbyte)pBuffer[nStartIndex]));
            else if (pType.IsBool())
                strRetVal = BitConverter.ToBoolean(pBuffer, nStartIndex) ? "true" : "false";
            else if (pType.IsChar())
                strRetVal = Convert.ToString(pBuffer[nStartIndex]);
            else if (pType.IsWord())
                strRetVal = Convert.ToString(BitConverter.ToUInt16(pBuffer, nStartIndex));
            else if (pType.IsInt16())
                strRetVal = Convert.ToString(BitConverter.ToInt16(pBuffer, nStartIndex));
            else if (pType.IsDword())
                strRetVal = Convert.ToString(BitConverter.ToUInt32(pBuffer, nStartIndex));
            else if (pType.IsQword())
                strRetVal = Convert.ToString(BitConverter.ToUInt64(pBuffer, nStartIndex));
            else
                strRetVal = Convert.ToString(BitConverter.ToInt32(pBuffer, nStartIndex));

            return strRetVal;

        }


        public static bool WriteValue(Variable variable, Context context, Value value, AccessMode forcedAccess = AccessMode.acRESIDENT, SymbolType forcedType = SymbolType.otINT32)
        {
            
            // Relative access needs a nonzero frame pointer and objective access a nonzero this
            // pointer, e.g. acRELATIVE with FramePtr 0 returns false; a null context skips both
            // checks.
            if (context == null || ((variable._enAccess != AccessMode.acRELATIVE || context.FramePtr != 0) && (variable._enAccess != AccessMode.acOBJECTIVE || context.ThisPtr != 0)))
            {
                if (variable.IsVariable)
                {
                    return WriteVariable.WriteSingleVariable(new API.Jet32(), context, variable, value, forcedAccess, forcedType);
                }
                else if (variable.IsProperty)
                {
                    // Property writes also need matching checksums, a non-null context and
                    // properties enabled; otherwise the method falls through to false.
                    if (!variable._pVariables.GetChecksumsUnequal() && context != null && context.EnableProperties)
                    {
                        return Jet32Property.WriteProperty(context, variable, ref value);
                    }
                }
            }
            return false;
        }
    }
}
