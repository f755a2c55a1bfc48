/*
 * Reads live values of a variable from a connected target through the Jet32 service API, and
 * applies the user's configured colors to the two editors and their search panels.
 * RequestVariableValue opens a service session and a group the first time they are needed and
 * reuses them on later calls. It then builds a control-destination descriptor from the variable's
 * symbol type and access mode, adds a RAM base from the memory helper, and registers the
 * descriptor as an item. CancelVariableValue removes that item, and DisposeServices removes item,
 * group and service in that order. The session, group and item ids use -1 to mean "none" and live
 * in shared fields; the request and cancel paths guard them with _jet32EventsSyncObject. The color
 * methods read color groups from the options service, pick the default or the custom color based
 * on each group's automatic flag, and turn the result into SolidColorBrushes through
 * ConvertColorInfo.
 */
using Solnolia.Common.Options.Interfaces;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.VelneNex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Xml.Serialization;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Rendering;
using static ICSharpCode.AvalonEdit.Document.WeakLineTracker;
using static Solnolia.Jet64DotNet.Jet32Services;

namespace Solnolia.Controls.AvalonEdit.ViewModels
{
    public partial class AvalonEditViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Returns true when the variable was handled. That covers three cases: an item was
        /// registered, a fixed "Local" or "Located" label was set, or the type fell to the switch's
        /// default branch so nothing was registered. Returns false when online values are off,
        /// there is no memory helper, the lock is busy, the variable kind is rejected, remapping
        /// fails, both RAM bases are zero, or setting up the session, group or item fails.
        /// </summary>
        public bool RequestVariableValue(Variable stxVariable)
        {
            // With no memory helper, the GlobalRam and StaticRam additions below would have no
            // source, so the request is refused before the lock is even tried.
            if ((_avalonEditCallback.CanShowOnlineValues() == false) || (_memoryHelper == null))
                return false;
            // TryEnter is used rather than Enter, so a caller arriving while another thread holds
            // the Jet32 lock gets false at once instead of blocking.
            if (Monitor.TryEnter(_jet32EventsSyncObject) == false)
            {
                Trace.TraceInformation("RequestVariableValue skipped, Jet32 lock not available {0}", new object[] { _strResolvedToken });
                return false;
            }
            // The try only starts after the lock is held, so the finally's Monitor.Exit always
            // pairs with a successful TryEnter, including on every early return inside.
            try
            {
                // Open service session
                if (_nServiceID == -1)
                {
                    int nResult;

                    // A nonzero result from Jet32GetFreeServiceId is taken as success, and the id
                    // it wrote into _nServiceID is then registered as a proprietary service. Every
                    // failure path resets _nServiceID to -1, so the next call starts the session
                    // setup over.
                    nResult = Jet32GetFreeServiceId(ref _nServiceID);
                    if (nResult != 0)
                    {
                        // Jet32AddService returning 0 counts as failure, in line with the
                        // nonzero-means-success convention the other Jet32 calls in this file
                        // follow.
                        if (Jet32AddService(_nServiceID, JET32SERVICETYPEDotNet.JET32SERVICE_PROPRIETARY, ref _InterfaceParam, _dwReconnectInterval) == 0)
                        {
                            _nServiceID = -1;
                            Trace.TraceInformation("Jet32AddService failed {0}", new object[] { nResult });
                            return false;
                        }
                        // A fixed locale id is set on the new session before any group or item is
                        // added to it.
                        Jet32SetServiceLCID(_nServiceID, 0x0409);
                        Trace.TraceInformation("Jet32AddService succeeded {0}", new object[] { _nServiceID });
                    }
                    else
                    {
                        _nServiceID = -1;
                        Trace.TraceInformation("Jet32AddService failed ServiceID == 0");
                        return false;
                    }
                }

                // The group is created once and reused for every later variable while _nGroupID
                // stays non-negative.
                if (_nGroupID == -1)
                {
                    int nResult;
                    int nActive;

                    // Create group
                    _bGroupActive = true;
                    nActive = _bGroupActive ? 1 : 0;
                    // The group name "VarGroup" must match the name passed to Jet32AddItemStr
                    // below, or the item would be added under a different group name. The group
                    // starts active and uses _dwUpdateRate.
                    nResult = Jet32AddGroupStr(_nServiceID, "VarGroup", _dwUpdateRate, nActive, ref _nGroupID);

                    if (nResult == 0)
                    {
                        // If group creation fails, the session opened just before is removed as
                        // well, so a session never stays around without its group.
                        Jet32RemoveService(_nServiceID);
                        _nServiceID = -1;
                        _bGroupActive = false;
                        Trace.TraceInformation("Jet32AddGroupStr failed {0}", new object[] { _nServiceID });
                        return false;
                    }
                    Trace.TraceInformation("Jet32AddGroupStr succeeded {0}", new object[] { _nGroupID });
                }

                // A fresh descriptor is built on every call, so no field from the previous
                // variable survives. dwSize comes from the marshalled size of the struct, and
                // dwNumber starts as the raw address; the RAM access branches below add a base to
                // it.
                _ctrlDest = new JET32CTRLDESTDotNet();
                _ctrlDest.dwSize = (uint)Marshal.SizeOf(_ctrlDest);
                _ctrlDest.dwNumber = (uint)stxVariable._nAddr;

                // These are stored before the evaluability check, so they change even when the
                // method then returns false for a rejected variable.
                _nLastVarAddress = stxVariable._nAddr;
                _enLastVarAccess = stxVariable._enAccess;
                _nLastVarBit = stxVariable._nBit;
                // A bit index of -1 means no bit, and in that case nBitNo keeps its default from
                // the fresh struct.
                if (stxVariable._nBit != -1)
                    _ctrlDest.nBitNo = stxVariable._nBit;
                // Zero offset, block mode 1 and size 1 ask for a single element at the given
                // address.
                _ctrlDest.lOffset = 0;
                _ctrlDest.nBlockMode = 1;
                _ctrlDest.nSize = 1;

                // Only the switch's default branch clears this flag; the method then still returns
                // true but adds no item.
                bool bEvaluate = true;

                // Check if variable can be evaluated
                if ((stxVariable.IsProperty) ||
                    (stxVariable.IsType) ||
                    ((stxVariable._pField != null) && (stxVariable._pField.IsFunction() && (stxVariable._pField.Scope != null) && stxVariable._pField.Scope.IsLocal())) ||
                    ((stxVariable._pParent != null) && (stxVariable._pParent.IsField())))
                {
                    // Properties, types, fields that are functions with a local scope, and members
                    // whose parent is a field are refused here. This happens before any memory
                    // remapping, so refusing one of these never triggers a connection attempt.
                    return false;
                }

                // Do memory remapping
                if (_bRefreshMemoryMapping&&(_memoryHelper != null))
                {
                    // When a remap is pending, the helper connects using its default retry
                    // interval. On success the flag is cleared and the helper disconnected at
                    // once. On failure the method returns with the flag still set, so the next
                    // request tries again.
                    if (_memoryHelper.ConnectAsync(MemoryHelper.c_dwTryAgainDefaultIntervall_ms) == true)
                    {
                        _bRefreshMemoryMapping = false;
                        _memoryHelper.Disconnect();
                    }
                    else
                    {
                        return false;
                    }
                }
                // Both RAM bases being zero is treated as not ready: the request fails and no item
                // is added.
                if ((_memoryHelper != null)&&(_memoryHelper.GlobalRam == 0) && (_memoryHelper.StaticRam == 0))
                {
                    return false;
                }

                // The type and both flags are reset on every call so values from the previous
                // variable never carry over; the switch below sets them again where it applies.
                _enType = stxVariable._pType.SymbolType;
                _bisBool = false;
                _bItemValueUnsigned = false;

                // Picks the memory kind from symbol type and access mode. For global or static
                // RAM, dwNumber becomes the raw address plus the matching base: address 0x10 with
                // GlobalRam 0x1000 gives 0x1010. An access mode a case does not list leaves
                // typeMem at the struct default.
                switch (stxVariable._pType.SymbolType)
                {
                    case SymbolType.eSymbolTypeCode:
                    case SymbolType.eSymbolTypeConstructor:

                        // Code and constructor symbols map the data, code, id and vtable access
                        // modes to fixed program memory kinds with no base added. Only the RAM
                        // modes below add a base.
                        if (stxVariable._enAccess == AccessMode.eAccessData)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_PRODATA;
                        }
                        else if (stxVariable._enAccess == AccessMode.eAccessCode)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_PROCODE;
                        }
                        else if (stxVariable._enAccess == AccessMode.eAccessID)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_PROINFO;
                        }
                        else if ((stxVariable._enAccess == AccessMode.eAccessVTAB) ||
                                (stxVariable._enAccess == AccessMode.eAccessVirtual))
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_PROVTAB;
                        }
                        else if (stxVariable._enAccess == AccessMode.eAccessGlobalRAM)
                        {
                            // Under RAM access, code symbols use the info-RAM kind and
                            // constructors the vtable-RAM kind. The element width then goes into
                            // typeMemBase rather than typeMem.
                            if (_enType == SymbolType.eSymbolTypeCode)
                                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_PROINFO_RAM;
                            else
                                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_PROVTAB_RAM;

                            _ctrlDest.dwNumber += (uint)_memoryHelper.GlobalRam;
                            // _nByte chooses 8-, 16- or 32-bit base memory; any other size leaves
                            // typeMemBase unset.
                            switch (stxVariable._nByte)
                            {
                                case 1: _ctrlDest.typeMemBase = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAM8; break;
                                case 2: _ctrlDest.typeMemBase = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAM16; break;
                                case 4: _ctrlDest.typeMemBase = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAM32; break;
                            }
                        }
                        else if (stxVariable._enAccess == AccessMode.eAccessStaticRAM)
                        {
                            if (_enType == SymbolType.eSymbolTypeCode)
                                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_PROINFO_RAM;
                            else
                                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_PROVTAB_RAM;

                            _ctrlDest.dwNumber += (uint)_memoryHelper.StaticRam;
                            switch (stxVariable._nByte)
                            {
                                case 1: _ctrlDest.typeMemBase = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAM8; break;
                                case 2: _ctrlDest.typeMemBase = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAM16; break;
                                case 4: _ctrlDest.typeMemBase = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAM32; break;
                            }
                        }

                        // Set for both code and constructor symbols whatever the access mode,
                        // including a mode none of the branches above matched.
                        _bisBool = true;
                        break;

                    // Bit, signed byte and char symbols read 8-bit RAM; only global and static RAM
                    // access set a memory kind for them.
                    case SymbolType.eSymbolTypeBit:
                    case SymbolType.eSymbolTypeSByte:
                    case SymbolType.eSymbolTypeChar:
                        if (stxVariable._enAccess == AccessMode.eAccessGlobalRAM)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAM8;
                            _ctrlDest.dwNumber += (uint)_memoryHelper.GlobalRam;
                        }
                        else if (stxVariable._enAccess == AccessMode.eAccessStaticRAM)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAM8;
                            _ctrlDest.dwNumber += (uint)_memoryHelper.StaticRam;
                        }
                        break;

                    // Byte and token symbols read 16-bit RAM, again only for global or static RAM
                    // access.
                    case SymbolType.eSymbolTypeByte:
                    case SymbolType.eSymbolTypeToken:
                        if (stxVariable._enAccess == AccessMode.eAccessGlobalRAM)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAM16;
                            _ctrlDest.dwNumber += (uint)_memoryHelper.GlobalRam;
                        }
                        else if (stxVariable._enAccess == AccessMode.eAccessStaticRAM)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAM16;
                            _ctrlDest.dwNumber += (uint)_memoryHelper.StaticRam;
                        }
                        break;

                    // These four symbol types read 32-bit RAM. Virtual access instead selects
                    // PAPDATA and adds no RAM base.
                    case SymbolType.eSymbolTypeWord:
                    case SymbolType.eSymbolTypePointer:
                    case SymbolType.eSymbolTypeAddress:
                    case SymbolType.eSymbolTypeVTable:
                        if (stxVariable._enAccess == AccessMode.eAccessGlobalRAM)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAM32;
                            _ctrlDest.dwNumber += (uint)_memoryHelper.GlobalRam;
                        }
                        else if (stxVariable._enAccess == AccessMode.eAccessVirtual)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_PAPDATA;
                        }
                        else if (stxVariable._enAccess == AccessMode.eAccessStaticRAM)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAM32;
                            _ctrlDest.dwNumber += (uint)_memoryHelper.StaticRam;
                        }

                        // Of these four types only Word is marked unsigned; pointer, address and
                        // vtable stay signed.
                        _bItemValueUnsigned = (stxVariable._pType.SymbolType == SymbolType.eSymbolTypeWord);
                        break;

                    // Labels read mixed data from RAM and are always marked unsigned, whichever
                    // access mode applies.
                    case SymbolType.eSymbolTypeLabel:
                        if (stxVariable._enAccess == AccessMode.eAccessGlobalRAM)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_MIXED_DATA;
                            _ctrlDest.dwNumber += (uint)_memoryHelper.GlobalRam;
                        }
                        else if (stxVariable._enAccess == AccessMode.eAccessStaticRAM)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_MIXED_DATA;
                            _ctrlDest.dwNumber += (uint)_memoryHelper.StaticRam;
                        }

                        _bItemValueUnsigned = true;
                        break;

                    // Registers read 32-bit IO memory, offset by the global or static RAM base
                    // like the RAM types.
                    case SymbolType.eSymbolTypeRegister:
                        if (stxVariable._enAccess == AccessMode.eAccessGlobalRAM)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_IO32;
                            _ctrlDest.dwNumber += (uint)_memoryHelper.GlobalRam;
                        }
                        else if (stxVariable._enAccess == AccessMode.eAccessStaticRAM)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_IO32;
                            _ctrlDest.dwNumber += (uint)_memoryHelper.StaticRam;
                        }
                        break;

                    // The 16-bit kind reads float RAM, and under virtual access the float PAP
                    // memory with no base added.
                    case SymbolType.eSymbolTypePCode16:
                        if (stxVariable._enAccess == AccessMode.eAccessGlobalRAM )
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAMFLOAT;
                            _ctrlDest.dwNumber += (uint)_memoryHelper.GlobalRam;
                        }
                        else if (stxVariable._enAccess == AccessMode.eAccessVirtual)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_PAPFLOAT;
                        }
                        else if (stxVariable._enAccess == AccessMode.eAccessStaticRAM)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAMFLOAT;
                            _ctrlDest.dwNumber += (uint)_memoryHelper.StaticRam;
                        }
                        break;
                    // The 32-bit kind reads double RAM, but virtual access selects the same float
                    // PAP kind as the 16-bit case.
                    case SymbolType.eSymbolTypePCode32:
                        if (stxVariable._enAccess == AccessMode.eAccessGlobalRAM)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAMDOUBLE;
                            _ctrlDest.dwNumber += (uint)_memoryHelper.GlobalRam;
                        }
                        else if (stxVariable._enAccess == AccessMode.eAccessVirtual)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_PAPFLOAT;
                        }
                        else if (stxVariable._enAccess == AccessMode.eAccessStaticRAM)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAMDOUBLE;
                            _ctrlDest.dwNumber += (uint)_memoryHelper.StaticRam;
                        }
                        break;
                    // Signed 64-bit RAM, or 64-bit PAP data under virtual access.
                    case SymbolType.eSymbolTypeCType:
                        if (stxVariable._enAccess == AccessMode.eAccessGlobalRAM)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAM64;
                            _ctrlDest.dwNumber += (uint)_memoryHelper.GlobalRam;
                        }
                        else if (stxVariable._enAccess == AccessMode.eAccessVirtual)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_PAPDATA64;
                        }
                        else if (stxVariable._enAccess == AccessMode.eAccessStaticRAM)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAM64;
                            _ctrlDest.dwNumber += (uint)_memoryHelper.StaticRam;
                        }
                        break;
                    // Same as the signed case above, except global and static RAM use the unsigned
                    // 64-bit kind.
                    case SymbolType.eSymbolTypeCTypeUnsigned:
                        if (stxVariable._enAccess == AccessMode.eAccessGlobalRAM)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAMU64;
                            _ctrlDest.dwNumber += (uint)_memoryHelper.GlobalRam;
                        }
                        else if (stxVariable._enAccess == AccessMode.eAccessVirtual)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_PAPDATA64;
                        }
                        else if (stxVariable._enAccess == AccessMode.eAccessStaticRAM)
                        {
                            _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.JET32CTRLMEM_RAMU64;
                            _ctrlDest.dwNumber += (uint)_memoryHelper.StaticRam;
                        }
                        break;
                    // None and String set no memory kind but keep bEvaluate true, so a descriptor
                    // without a typeMem is still registered as an item.
                    case SymbolType.eSymbolTypeNone:
                    case SymbolType.eSymbolTypeString:
                        break;
                    // Any other symbol type skips item registration, but the method still returns
                    // true.
                    default:
                        bEvaluate = false;
                        break;
                }

                // The local and located checks run after the switch, so these variables return
                // true with a fixed label text and no item, whatever their type.
                if (stxVariable._enAccess == AccessMode.eAccessLocal)
                {
                    _strItem = _strResolvedToken;
                    _strItemValue = "Local";
                    return true;
                }
                else if ((stxVariable._enAccess == AccessMode.eAccessLocatedConst) || (stxVariable._enAccess == AccessMode.eAccessLocatedVar) || (stxVariable._enAccess == AccessMode.eAccessLocatedConstEEPROM))
                {
                    _strItem = _strResolvedToken;
                    _strItemValue = "Located";
                    return true;
                }

                // Registration needs the session and group from above; the item is added active
                // under the group name "VarGroup" together with the descriptor.
                if (bEvaluate)
                {
                    int nResult;
                    int nActive;

                    _bItemActive = true;
                    // Each request gets a new id one past the last handed out; for example,
                    // _nNextItemID at 5 gives item 6.
                    _nItemID = Interlocked.Increment(ref _nNextItemID);
                    nActive = _bItemActive ? 1 : 0;
                    nResult = Jet32AddItemStr(_nServiceID, "VarGroup", _strResolvedToken, _nItemID, ref _ctrlDest, nActive, ref _nGroupID);

                    // A failed add tears down the group and the session and resets every id to -1,
                    // so the next request rebuilds both from scratch.
                    if (nResult == 0)
                    {
                        _bItemActive = false;
                        Jet32RemoveGroup(_nGroupID);
                        Jet32RemoveService(_nServiceID);
                        _nGroupID = -1;
                        _bGroupActive = false;
                        _nServiceID = -1;
                        Trace.TraceInformation("Jet32AddItemStr failed {0}", new object[] { _strResolvedToken });
                        return false;
                    }
                    // The active count goes up only here and down only after a successful removal
                    // in CancelVariableValue.
                    _nVariableValuesActive++;
                    Trace.TraceInformation("Jet32AddItemStr succeeded {0} - {1}", new object[] { _strResolvedToken, _nVariableValuesActive });

                    _strItem = _strResolvedToken;
                    // The generation counter changes on every successful registration and on every
                    // cancel.
                    _nValueGeneration++;
                }
                return true;
            }
            finally
            {
                 Monitor.Exit(_jet32EventsSyncObject);
            }
        }
        /// <summary>
        /// Uses a blocking Enter, unlike RequestVariableValue, so a cancel always waits for the
        /// lock. It removes the item by name first and falls back to removal by id, then clears the
        /// item state whether or not the removal worked.
        /// </summary>
        public void CancelVariableValue()
        {
            Monitor.Enter(_jet32EventsSyncObject);
            try
            {
                if (_bItemActive)
                {
                    // _nItemID is passed by ref to Jet32RemoveItemStr, so the call can overwrite
                    // it; this copy keeps the original id for the fallback removal.
                    int nItemID = _nItemID;

                    if (Jet32RemoveItemStr(_nServiceID, _strItem, ref _nItemID) != 0)
                    {
                        _nVariableValuesActive--;
                        Trace.TraceInformation("Jet32RemoveItemStr succeeded {0} - {1}", new object[] { _strItem, _nVariableValuesActive });
                    }
                    else
                    {
                        Trace.TraceInformation("Jet32RemoveItemStr failed {0}", new object[] { _strItem });
                        // The fallback is skipped when no id was ever assigned (-1), and the
                        // failure is logged instead.
                        if ((nItemID != -1) && (Jet32RemoveItem(nItemID) != 0))
                        {
                            _nVariableValuesActive--;
                            Trace.TraceInformation("Jet32RemoveItem succeeded {0} - {1}", new object[] { nItemID, _nVariableValuesActive });
                        }
                        else
                        {
                            Trace.TraceInformation("Jet32RemoveItem failed {0}", new object[] { nItemID });
                        }
                    }
                    // Cleared even when both removal attempts failed, so a later cancel will not
                    // try to remove this item again.
                    _bItemActive = false;
                }
                // The reset runs even when no item was active, so a second cancel only clears
                // these fields again and bumps the generation once more.
                _strItem = string.Empty;
                _strItemValue = string.Empty;
                _nItemID = -1;
                _nValueGeneration++;
                _stxVariable = null;
            }
            finally
            {
                Monitor.Exit(_jet32EventsSyncObject);
            }
        }

        /// <summary>
        /// Unsubscribes from MemoryMappingFinished before disconnecting the helper, then removes
        /// item, group and service in that order. Each is removed only if its id is not -1, and
        /// finally the event identified by _dwCookie is killed.
        /// </summary>
        public void DisposeServices()
        {
            if (_memoryHelper != null) _memoryHelper.MemoryMappingFinished -= MemoryMappingFinished;
            if (_memoryHelper != null) _memoryHelper.Disconnect();
            if (_nItemID != -1)
            {
                Jet32RemoveItem(_nItemID);
            }
            if (_nGroupID != -1)
            {
                Jet32RemoveGroup(_nGroupID);
            }
            if (_nServiceID != -1)
            {
                Jet32RemoveService(_nServiceID);
            }
            Jet32KillEvent(_dwCookie);
        }

        /// <summary>
        /// Only stores the path; nothing is loaded or checked here.
        /// </summary>
        public void SetMakeFile(string strMakeFile)
        {
            _strMakeFile = strMakeFile;
        }

        /// <summary>
        /// Uses the group's default color when its automatic flag is set, otherwise the custom
        /// color. Any other ColorType leaves dwColor at 0 before conversion. The returned brush is
        /// not frozen; the callers in AdjustColors freeze it.
        /// </summary>
        public SolidColorBrush ConvertColor(IColorGroup colorGroup, ColorType colorType)
        {
            uint dwColor = 0;
            switch (colorType)
            {
                case ColorType.Foreground:
                    dwColor = colorGroup.ForegroundAutomatic ? colorGroup.ForeGroundDefault : colorGroup.ForeGround;
                    break;
                case ColorType.Background:
                    dwColor = colorGroup.BackgroundAutomatic ? colorGroup.BackGroundDefault : colorGroup.BackGround;
                    break;
            }

            // Items 1, 2 and 3 from ConvertColorInfo become red, green and blue, in that order.
            Tuple<byte, byte, byte> info = ConvertColorInfo(dwColor);
            return new SolidColorBrush(System.Windows.Media.Color.FromRgb(info.Item1, info.Item2, info.Item3));
        }

        /// <summary>
        /// The highlighting names and the option group names differ: "Digits" maps to "Number",
        /// "Keywords" to "Keyword", "Operators" to "Operator", and "Preprocessor" to "Directives".
        /// Renaming either side breaks the mapping.
        /// </summary>
        public void AdjustColors(IHighlightingDefinition stxHighlighting)
        {
            IOptionsService optionsService = ServiceProvider.Get<IOptionsService>();

            SetColor(stxHighlighting.GetNamedColor("Digits"), optionsService.Options.FormatOptions.GetColorGroup("Number"));
            SetColor(stxHighlighting.GetNamedColor("String"), optionsService.Options.FormatOptions.GetColorGroup("String"));
            SetColor(stxHighlighting.GetNamedColor("Comment"), optionsService.Options.FormatOptions.GetColorGroup("Comment"));
            SetColor(stxHighlighting.GetNamedColor("Keywords"), optionsService.Options.FormatOptions.GetColorGroup("Keyword"));
            SetColor(stxHighlighting.GetNamedColor("Operators"), optionsService.Options.FormatOptions.GetColorGroup("Operator"));
            SetColor(stxHighlighting.GetNamedColor("Preprocessor"), optionsService.Options.FormatOptions.GetColorGroup("Directives"));

            // Each brush is frozen right after assignment, which makes it unmodifiable and usable
            // from any thread. The selection brushes are also kept in fields and handed to the
            // search panels at the end.
            _avalonEditControl.AvalonTextEditor.LineNumbersForeground =  ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Line Numbers"), ColorType.Foreground); ; 
            _avalonEditControl.AvalonTextEditor.LineNumbersForeground.Freeze();
            _avalonEditControl.AvalonTextEditor.Foreground = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Text"), ColorType.Foreground);
            _avalonEditControl.AvalonTextEditor.Foreground.Freeze();
            _avalonEditControl.AvalonTextEditor.Background = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Text"), ColorType.Background);
            _avalonEditControl.AvalonTextEditor.Background.Freeze();
            _avalonEditControl.AvalonTextEditor.TextArea.SelectionForeground = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Text Selection"), ColorType.Foreground);
            _avalonEditControl.AvalonTextEditor.TextArea.SelectionForeground.Freeze();
            _selectionForeground=_avalonEditControl.AvalonTextEditor.TextArea.SelectionForeground;
            _avalonEditControl.AvalonTextEditor.TextArea.SelectionBrush = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Text Selection"), ColorType.Background);
            _avalonEditControl.AvalonTextEditor.TextArea.SelectionBrush.Freeze();
            _selectionBrush = _avalonEditControl.AvalonTextEditor.TextArea.SelectionBrush;
            // The selection border is a 1-unit pen painted with the selection background brush.
            _avalonEditControl.AvalonTextEditor.TextArea.SelectionBorder = new System.Windows.Media.Pen(_avalonEditControl.AvalonTextEditor.TextArea.SelectionBrush, 1d);
            _avalonEditControl.AvalonTextEditor.TextArea.SelectionBorder.Freeze();
            _selectionBorder = _avalonEditControl.AvalonTextEditor.TextArea.SelectionBorder;
            //-----------right textbox
            _avalonEditControl.AvalonTextEditor2.LineNumbersForeground = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Line Numbers"), ColorType.Foreground); ;
            _avalonEditControl.AvalonTextEditor2.LineNumbersForeground.Freeze();
            // The right editor gets the same color groups as the left one: Line Numbers, Text and
            // Text Selection.
            _avalonEditControl.AvalonTextEditor2.Foreground = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Text"), ColorType.Foreground);
            _avalonEditControl.AvalonTextEditor2.Foreground.Freeze();
            _avalonEditControl.AvalonTextEditor2.Background = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Text"), ColorType.Background);
            _avalonEditControl.AvalonTextEditor2.Background.Freeze();
            _avalonEditControl.AvalonTextEditor2.TextArea.SelectionForeground = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Text Selection"), ColorType.Foreground);
            _avalonEditControl.AvalonTextEditor2.TextArea.SelectionForeground.Freeze();
            // Kept in the *2 fields so SearchReplacePanel2 receives the right editor's brushes
            // rather than the left one's.
            _selectionForeground2 = _avalonEditControl.AvalonTextEditor2.TextArea.SelectionForeground;
            _avalonEditControl.AvalonTextEditor2.TextArea.SelectionBrush = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Text Selection"), ColorType.Background);
            _avalonEditControl.AvalonTextEditor2.TextArea.SelectionBrush.Freeze();
            _selectionBrush2 = _avalonEditControl.AvalonTextEditor2.TextArea.SelectionBrush;
            _avalonEditControl.AvalonTextEditor2.TextArea.SelectionBorder = new System.Windows.Media.Pen(_avalonEditControl.AvalonTextEditor.TextArea.SelectionBrush, 1d);
            _avalonEditControl.AvalonTextEditor2.TextArea.SelectionBorder.Freeze();
            _selectionBorder2 = _avalonEditControl.AvalonTextEditor2.TextArea.SelectionBorder;
            //------------------------------

            _avalonEditControl.SearchReplacePanel.MarkerBrush = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Find Selection"), ColorType.Background);
            // Both search panels mark matches with the background of the "Find Selection" group.
            _avalonEditControl.SearchReplacePanel.MarkerBrush.Freeze();
            _avalonEditControl.SearchReplacePanel2.MarkerBrush = ConvertColor(optionsService.Options.FormatOptions.GetColorGroup("Find Selection"), ColorType.Background);
            _avalonEditControl.SearchReplacePanel2.MarkerBrush.Freeze();

            // These follow the base brushes, so every dependent colorizer is refreshed in the same
            // pass.
            _avalonEditControl.AdjustBeginEndColor();
            AdjustMarkSelectionColor();
            // While the option is on, the if-def colorizer is created and attached as a line
            // transformer only once. Turning it off detaches and drops it, and the
            // null-conditional call in AdjustIfDefMakroColor then does nothing.
            if (_bColorizeIfdef)
            {
                if (_ifDefMakroColorizer == null)
                {
                    _ifDefMakroColorizer = new Solnolia.Controls.AvalonEdit.Views.IfDefMakroColorizer(_avalonEditControl);
                    _avalonEditControl.AvalonTextEditor.TextArea.TextView.LineTransformers.Add(_ifDefMakroColorizer);
                }
            }
            else
            {
                _avalonEditControl.AvalonTextEditor.TextArea.TextView.LineTransformers.Remove(_ifDefMakroColorizer);
                _ifDefMakroColorizer = null;
            }
            AdjustIfDefMakroColor();
            AdjustUndefinedCodeColor();
            // Done last so the panels receive the brushes that were just stored in the selection
            // fields above.
            _avalonEditControl.SearchReplacePanel.SetSelectionBrushes(_selectionForeground, _selectionBrush, _selectionBorder);
            _avalonEditControl.SearchReplacePanel2.SetSelectionBrushes(_selectionForeground2, _selectionBrush2, _selectionBorder2);
        }

        /// <summary>
        /// Applies the same automatic-or-custom rule as ConvertColor, but these brushes are not
        /// frozen. Nothing happens when no mark-selection colorizer exists.
        /// </summary>
        public void AdjustMarkSelectionColor()
        {
            IOptionsService optionsService = ServiceProvider.Get<IOptionsService>();

            IColorGroup colorGroup = optionsService.Options.FormatOptions.GetColorGroup("Mark Selection");

            Tuple<byte, byte, byte> markFGInfo = ConvertColorInfo(colorGroup.ForegroundAutomatic ? colorGroup.ForeGroundDefault : colorGroup.ForeGround);
            Tuple<byte, byte, byte> markBGInfo = ConvertColorInfo(colorGroup.BackgroundAutomatic ? colorGroup.BackGroundDefault : colorGroup.BackGround);

            _markSelectionColorizer?.ChangeMarkSelectionBrushes(
                new SolidColorBrush(System.Windows.Media.Color.FromRgb(markFGInfo.Item1, markFGInfo.Item2, markFGInfo.Item3)),
                new SolidColorBrush(System.Windows.Media.Color.FromRgb(markBGInfo.Item1, markBGInfo.Item2, markBGInfo.Item3)));
        }

        /// <summary>
        /// Unlike the other color methods, this one always converts the custom "Directives" colors
        /// and passes the two automatic flags on to the colorizer alongside them. Nothing happens
        /// while the if-def colorizer is absent.
        /// </summary>
        public void AdjustIfDefMakroColor()
        {
            IOptionsService optionsService = ServiceProvider.Get<IOptionsService>();
            Tuple<byte, byte, byte> markFGInfo = ConvertColorInfo(optionsService.Options.FormatOptions.GetColorGroup("Directives").ForeGround);
            Tuple<byte, byte, byte> markBGInfo = ConvertColorInfo(optionsService.Options.FormatOptions.GetColorGroup("Directives").BackGround);

            _ifDefMakroColorizer?.ChangeIfDefMacroBrushes(
                new SolidColorBrush(System.Windows.Media.Color.FromRgb(markFGInfo.Item1, markFGInfo.Item2, markFGInfo.Item3)),
                new SolidColorBrush(System.Windows.Media.Color.FromRgb(markBGInfo.Item1, markBGInfo.Item2, markBGInfo.Item3)), 
                optionsService.Options.FormatOptions.GetColorGroup("Directives").ForegroundAutomatic, 
                optionsService.Options.FormatOptions.GetColorGroup("Directives").BackgroundAutomatic);
        }
    }
}
