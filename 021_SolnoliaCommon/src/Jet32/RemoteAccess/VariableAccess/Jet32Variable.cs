/*
 * Serves as the variable-read service over an adapter, whose Context is passed to every read.
 * PrepareReadItem and ReadSingleVariable hand over to ReadVariable. ReadMultipleData calls the
 * native multi-read with a zeroed unmanaged buffer of 24-byte slots, one per item, and decodes
 * each slot into readValues at the same index.
 */
using Solnolia.Common.Jet32.ErrorHandling;
using Solnolia.Common.VelneNex;
using Solnolia.Jet64DotNet;
using System;
using System.Runtime.InteropServices;

namespace Solnolia.Common.Jet32.RemoteAccess.VariableAccess
{
    internal class Jet32Variable : IJet32Variable
    {
        #region Read/Write Variable
            private IJet32Adapter _iJet32Adapter;
            public Jet32Variable(IJet32Adapter iJet32Adapter)
            {
                _iJet32Adapter = iJet32Adapter;
            }

            public IDataReadItem PrepareReadItem(Jet32RemoteAccessVariable accessVariable, IJetUpdateItem updateItem)
            {
                return ReadVariable.PrepareReadItem(accessVariable, updateItem, _iJet32Adapter.Context);
            }

            [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memset")]
            public static extern IntPtr MemSet(IntPtr dest, int c, int count);

            /// <summary>
            /// Reads multiple data items packed in ctrlDest, result is written into readValues
            /// </summary>
            public bool ReadMultipleData(int count, ref CtrldestDotNet ctrlDest, object[] readValues)
            {
                // Allocates 24 bytes per item, so for 5 items the buffer is 120 bytes and item 2
                // starts at offset 48. The buffer is freed on every return path, including both
                // catch blocks.
                var unmanPointer = Marshal.AllocHGlobal(count* (4 * 3 * 2));
                try
                {
                    // Zeroing means slots the driver leaves unwritten hold zeros rather than
                    // leftover memory.
                    MemSet(unmanPointer, 0, count* (4 * 3 * 2));
                    // Receives the driver's result count, which the loop below does not use; all
                    // count slots are decoded.
                    var anzErgDaten = 0;
                    //READ
                    if (Jet32ReadMultipleData.Jet32ReadMultipleRawDataEx2(_iJet32Adapter.Context.HInterface, count, ref ctrlDest, unmanPointer, ref anzErgDaten, 1) != 0)
                    {
                        var position = unmanPointer.ToInt64();
                        for (var i = 0; i < count; i++)
                        {
                            var var = (Variant)Marshal.PtrToStructure(new IntPtr(position + (i*(4*3*2))), typeof(Variant));
                            bool aP = false;
                            // In case the variant returned is a status value, get its error text
                            if (var.vt == 10)
                            {
                                // Slots tagged 10 carry an error code in data01, which is turned
                                // into its error text instead of a value.
                                readValues[i] = Errors.GetLastErrorString((uint)var.data01, string.Empty);
                            }
                            else
                            {
                                readValues[i] = Variant.VariantToManagedType(var, ref aP);
                            }
                        }
                    }
                    else
                    {
                        Marshal.FreeHGlobal(unmanPointer);
                        return false;
                    }
                    Marshal.FreeHGlobal(unmanPointer);
                    return true;
                }
                catch (Jet32Exception)
                {
                    // A Jet32Exception leaves readValues as filled so far, while any other
                    // exception overwrites every entry with a fixed error text.
                    Marshal.FreeHGlobal(unmanPointer);
                    return false;
                }
                catch (Exception)
                {
                    for (var i = 0; i < count; i++) readValues[i] = "Internal Error (ReadMultipleData)";
                    Marshal.FreeHGlobal(unmanPointer);
                    return false;
                }

            }

            /// <summary>
            /// Reads a single variable
            /// </summary>
            public bool ReadSingleVariable(Variable variable, ref Value value, ref string strDesc, out int result,
                SymbolType forcedType = SymbolType.otVOID, bool isTask = false)
            {
                // Forwards to ReadVariable with the adapter's context. forcedType defaults to
                // otVOID and isTask to false.
                return ReadVariable.ReadSingleVariable(variable, _iJet32Adapter.Context, ref value, ref strDesc, out result, forcedType, false, isTask);
            }

        #endregion
    }
}
