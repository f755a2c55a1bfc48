/*
 * Links the editor's menu commands and option settings to the main editor, the second split-view
 * editor and their code-navigation panes, and reads live variable values through the Jet32
 * service. ShowOptions pushes one set of settings to both editors, rewires the navigation canvas
 * and thumb handlers, and resets highlighting and indentation. RequestVariableValue creates a
 * Jet32 service and a "VarGroup" group on first use, fills _ctrlDest from the variable's type and
 * access mode, and registers one item. CancelVariableValue removes that item, and DisposeServices
 * tears down item, group, service and event cookie. These methods share _nServiceID, _nGroupID and
 * _nItemID, where -1 means "not created", and guard Jet32 calls with _jet32EventsSyncObject.
 */
#nullable enable

namespace Solnolia.Controls.AvalonEdit.ViewModels {
  #region Using-Directives...
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Folding;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Indentation;
using Solnolia.Common;
using Solnolia.Common.VelneNex;
using Solnolia.Controls.AvalonEdit.Interfaces;
using Solnolia.Controls.AvalonEdit.Models;
using Solnolia.Controls.AvalonEdit.Views;
using Solnolia.Jet64DotNet;
using static Solnolia.Jet64DotNet.Jet32Services;

#endregion

  public partial class AvalonEditViewModel : INotifyPropertyChanged {

    #region Menu commands

    /// <summary>
    /// Runs TabBackward on the main editor's text area only; AvalonTextEditor2 is not touched, and
    /// neither editor is touched by Delete, Backspace or SelectAll below.
    /// </summary>
    public void IndentLeft() {
      EditingCommands.TabBackward.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
    }

    public void Delete() {
      EditingCommands.Delete.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
    }

    public void Backspace() {
      EditingCommands.Backspace.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
    }

    public void SelectAll() => _avalonEditControl.AvalonTextEditor.SelectAll();

    /// <summary>
    /// A mixed state counts as "on", so the toggle always leaves spaces and tabs equal: spaces on
    /// and tabs off makes both true, and the negation then turns both off. Only the main editor's
    /// options change, and the new values are saved under the "Editor" registry key.
    /// </summary>
    public void ShowWhitespace() {
      bool bShowSpaces = _avalonEditControl.AvalonTextEditor.TextArea.TextView.Options.ShowSpaces;
      bool bShowTabs = _avalonEditControl.AvalonTextEditor.TextArea.TextView.Options.ShowTabs;
      // Always toggle both together
      if (bShowSpaces && !bShowTabs)
        bShowTabs = true;
      else if (!bShowSpaces && bShowTabs)
        bShowSpaces = true;
      _avalonEditControl.AvalonTextEditor.TextArea.TextView.Options.ShowSpaces = !bShowSpaces;
      _avalonEditControl.AvalonTextEditor.TextArea.TextView.Options.ShowTabs = !bShowTabs;
      RegistryHelper.SetValue("Editor", "ShowSpaces", !bShowSpaces);
      RegistryHelper.SetValue("Editor", "ShowTabs", !bShowTabs);
    }

    /// <summary>
    /// Returns true only when both spaces and tabs are shown, and false while no control is
    /// attached yet.
    /// </summary>
    public bool GetShowWhitespace() {
      bool bShowSpaces = _avalonEditControl != null && _avalonEditControl.AvalonTextEditor.TextArea.TextView.Options.ShowSpaces;
      bool bShowTabs   = _avalonEditControl != null && _avalonEditControl.AvalonTextEditor.TextArea.TextView.Options.ShowTabs;
      return bShowSpaces && bShowTabs;
    }

    /// <summary>
    /// The text view is redrawn right after clearing so that bookmark markers vanish at once rather
    /// than on the next repaint.
    /// </summary>
    public void DeleteAllBookmarks() {
      _listBookmarks.Clear();
      _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw();
    }

    #endregion

    #region Breakpoint moving
    /// <summary>
    /// Only forwards to the callback; this view model keeps no breakpoint state of its own.
    /// </summary>
    public void MoveBreakpointDebug(int nFromLine, int nToLine) => _avalonEditCallback.MoveBreakpointDebug(nFromLine, nToLine); 

    #endregion

    /// <summary>
    /// Applies every option to both AvalonTextEditor and AvalonTextEditor2 so the split view
    /// matches the main one; selectionScrollSpeed becomes MinimumDistanceToViewBorder.
    /// </summary>
    public void ShowOptions(bool bLineNumbers, bool bTooltips, bool bOnlineValues, int nIntellisenseCase, bool bShowNavigationBoxes, bool bInsertSpaces, 
                            int nTabSize, bool bShowCodeNavigation, int selectionScrollSpeed, bool bAdditionalCodeMarkerForBreakpoints, bool bColorizeIfdef, 
                            bool bAdvancedCodeInsertions) {
      _avalonEditControl.AvalonTextEditor.ShowLineNumbers = bLineNumbers;
      _avalonEditControl.AvalonTextEditor2.ShowLineNumbers = bLineNumbers;
      _bShowTooltips                       = bTooltips;
      _bShowOnlineValues                   = bOnlineValues;
      ShowNavigationBoxes                  = bShowNavigationBoxes;
      ShowCodeNavigation                   = bShowCodeNavigation;
      _avalonEditControl.AvalonTextEditor.Options.ConvertTabsToSpaces            = bInsertSpaces;
      _avalonEditControl.AvalonTextEditor.Options.IndentationSize                = nTabSize;
      _avalonEditControl.AvalonTextEditor.Options.MinimumDistanceToViewBorder    = selectionScrollSpeed;
      _avalonEditControl.AvalonTextEditor2.Options.ConvertTabsToSpaces           = bInsertSpaces;
      _avalonEditControl.AvalonTextEditor2.Options.IndentationSize               = nTabSize;
      _avalonEditControl.AvalonTextEditor2.Options.MinimumDistanceToViewBorder   = selectionScrollSpeed;

      // If the breakpoint colorizer already exists, the flag goes to it directly and the view is
      // redrawn to show the change; otherwise it is only kept in the field.
      if (_breakpointColorizer != null) {
        _breakpointColorizer.ColorizeLines = bAdditionalCodeMarkerForBreakpoints;
        _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw();
      }
      else
        _bAdditionalCodeMarkerForBreakpoints = bAdditionalCodeMarkerForBreakpoints;
      _bColorizeIfdef = bColorizeIfdef;
      // The handlers are detached first so that each one is attached at most once.
      _avalonEditControl.AvalonTextEditor.TextArea.TextView.ScrollOffsetChanged -= TextViewOnScrollOffsetChanged;
      _avalonEditControl.CNCanvas.MouseEnter -= CNCanvasOnMouseEnter;
      _avalonEditControl.CNCanvas.MouseLeave -= CNCanvasOnMouseLeave;
      _avalonEditControl.CNCanvas.MouseUp -= CNCanvasOnMouseUp;
      _avalonEditControl.CNCanvas.MouseLeftButtonDown -= CNCanvasOnMouseLeftButtonDown;
      _avalonEditControl.CNThumb.DragDelta -= ThumbDragDelta;
      _avalonEditControl.AvalonTextEditor2.TextArea.TextView.ScrollOffsetChanged -= TextViewOnScrollOffsetChanged2;
      _avalonEditControl.CNCanvas2.MouseEnter -= CNCanvasOnMouseEnter2;
      _avalonEditControl.CNCanvas2.MouseLeave -= CNCanvasOnMouseLeave2;
      _avalonEditControl.CNCanvas2.MouseUp -= CNCanvasOnMouseUp2;
      _avalonEditControl.CNCanvas2.MouseLeftButtonDown -= CNCanvasOnMouseLeftButtonDown2;
      _avalonEditControl.CNThumb2.DragDelta -= ThumbDragDelta2;
      // The navigation editors get the same Document object as their main editors, so they show
      // the same text without copying it.
      if (ShowCodeNavigation) {
        _avalonEditControl.AvalonTextEditorCN.Document                      = _avalonEditControl.AvalonTextEditor.Document;
        _avalonEditControl.AvalonTextEditor.TextArea.TextView.ScrollOffsetChanged            += TextViewOnScrollOffsetChanged;
        _avalonEditControl.CNCanvas.MouseEnter                    += CNCanvasOnMouseEnter;
        _avalonEditControl.CNCanvas.MouseLeave                    += CNCanvasOnMouseLeave;
        _avalonEditControl.CNCanvas.MouseUp                       += CNCanvasOnMouseUp;
        _avalonEditControl.CNCanvas.MouseLeftButtonDown           += CNCanvasOnMouseLeftButtonDown;
        _avalonEditControl.AvalonTextEditor.VerticalScrollBarVisibility     = ScrollBarVisibility.Auto;
        _avalonEditControl.AvalonTextEditorCN.VerticalScrollBarVisibility   = ScrollBarVisibility.Hidden;
        _avalonEditControl.AvalonTextEditorCN.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
        _avalonEditControl.CNThumb.DragDelta                      += ThumbDragDelta;
        // A Transparent brush, unlike a null background, makes the WPF canvas hit-testable, so the
        // mouse handlers attached above receive events over empty areas.
        _avalonEditControl.CNCanvas.Background                    = new SolidColorBrush(Colors.Transparent);
        _avalonEditControl.AddCodeNavigationViewToFoldingManager();

        _avalonEditControl.AvalonTextEditorCN2.Document                     = _avalonEditControl.AvalonTextEditor2.Document;
        _avalonEditControl.AvalonTextEditor2.TextArea.TextView.ScrollOffsetChanged           += TextViewOnScrollOffsetChanged2;
        _avalonEditControl.CNCanvas2.MouseEnter                   += CNCanvasOnMouseEnter2;
        _avalonEditControl.CNCanvas2.MouseLeave                   += CNCanvasOnMouseLeave2;
        _avalonEditControl.CNCanvas2.MouseUp                      += CNCanvasOnMouseUp2;
        _avalonEditControl.CNCanvas2.MouseLeftButtonDown          += CNCanvasOnMouseLeftButtonDown2;
        _avalonEditControl.AvalonTextEditor2.VerticalScrollBarVisibility    = ScrollBarVisibility.Auto;
        _avalonEditControl.AvalonTextEditorCN2.VerticalScrollBarVisibility  = ScrollBarVisibility.Hidden;
        _avalonEditControl.AvalonTextEditorCN2.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
        _avalonEditControl.CNThumb2.DragDelta                     += ThumbDragDelta2;
        _avalonEditControl.CNCanvas2.Background                   = new SolidColorBrush(Colors.Transparent);
        _avalonEditControl.AddCodeNavigationViewToFoldingManager2();
      }
      else
        _avalonEditControl.AvalonTextEditor.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;

      // The "STX" definition is fetched once, adjusted by AdjustColors, and then shared by both
      // editors; each view is redrawn so the new colors show at once.
      IHighlightingDefinition highlighting = HighlightingManager.Instance.GetDefinition("STX");
      AdjustColors(highlighting);
      _avalonEditControl.AvalonTextEditor.SyntaxHighlighting = highlighting;
      _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw();
      _avalonEditControl.AvalonTextEditor2.SyntaxHighlighting = highlighting;
      _avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw();
      // Each editor gets its own IndentationStrategy instance built on the control; otherwise
      // AvalonEdit's standard strategy is used.
      if (bAdvancedCodeInsertions) {
        _avalonEditControl.AvalonTextEditor.TextArea.IndentationStrategy  = new IndentationStrategy(_avalonEditControl);
        _avalonEditControl.AvalonTextEditor2.TextArea.IndentationStrategy = new IndentationStrategy(_avalonEditControl);
      } else {
        _avalonEditControl.AvalonTextEditor.TextArea.IndentationStrategy  = new StandardIndentationStrategy();
        _avalonEditControl.AvalonTextEditor2.TextArea.IndentationStrategy = new StandardIndentationStrategy();
      }
    }

    /// <summary>
    /// A double-click turns into a synthetic drag: the vertical offset from the thumb's top becomes
    /// the drag delta. For example, thumb top 40 and click at Y 120 give VerticalChange 80, so
    /// ThumbDragDelta moves the thumb as if dragged 80 pixels. Single clicks are ignored.
    /// </summary>
    private void CNCanvasOnMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
      if (e.ClickCount == 2) {
        Point? mousePosition = e.GetPosition(_avalonEditControl.CNCanvas);
        double top = Canvas.GetTop(_avalonEditControl.CNThumb);
        double mouseYThumbTop = mousePosition.Value.Y - top;
        DragDeltaEventArgs dragDelta = new DragDeltaEventArgs(0, mouseYThumbTop) { Source = _avalonEditControl.CNThumb };
        ThumbDragDelta(_avalonEditControl.CNThumb, dragDelta);
      }
    }

    /// <summary>
    /// Mirror of the handler above for the second view's canvas and thumb, routed to
    /// ThumbDragDelta2.
    /// </summary>
    private void CNCanvasOnMouseLeftButtonDown2(object sender, MouseButtonEventArgs e) {
      if (e.ClickCount == 2) {
        Point? mousePosition = e.GetPosition(_avalonEditControl.CNCanvas2);
        double top = Canvas.GetTop(_avalonEditControl.CNThumb2);
        double mouseYThumbTop = mousePosition.Value.Y - top;
        DragDeltaEventArgs dragDelta = new DragDeltaEventArgs(0, mouseYThumbTop) { Source = _avalonEditControl.CNThumb2 };
        ThumbDragDelta2(_avalonEditControl.CNThumb2, dragDelta);
      }
    }

    /// <summary>
    /// Acts only on a real change: the navigation box row is 30 high when shown and collapsed to 0
    /// otherwise.
    /// </summary>
    public bool ShowNavigationBoxes {
      get => _bShowNavigationBoxes;
      set {
        if (_bShowNavigationBoxes != value) {
          _bShowNavigationBoxes = value;
          _avalonEditControl.NaviBoxGridRow.Height = _bShowNavigationBoxes ? new GridLength(30) : new GridLength(0);
          OnPropertyChanged(nameof(ShowNavigationBoxes));
        }
      }
    }

    /// <summary>
    /// Unlike ShowNavigationBoxes, there is no equality check, so assigning the same value still
    /// rewrites the column width (100 or 0) and raises PropertyChanged.
    /// </summary>
    public bool ShowCodeNavigation {
      get => _bShowCodeNavigation;
      set {
        _bShowCodeNavigation = value;
        _avalonEditControl.CodeNavigationGridColumn.Width = _bShowCodeNavigation ? new GridLength(100) : new GridLength(0);
        OnPropertyChanged(nameof(ShowCodeNavigation));
      }
    }

    /// <summary>
    /// Each change swaps grid rows 0 and 2. When on, the splitter gets 5 pixels and the second view
    /// a third of WindowHeight, so 900 gives 300; when off, both rows collapse to 0.
    /// </summary>
    public bool ShowSplitView {
      get => _bShowSplitView;
      set {
        if (_bShowSplitView != value) {
          _bShowSplitView = value;
          SwapGridRows(_avalonEditControl.MainGrid, 0, 2);
          if (_bShowSplitView) {
            _avalonEditControl.RowDefSplitter.Height = new GridLength(5);
            _avalonEditControl.RowDefSecondView.Height = new GridLength(WindowHeight / 3);
          }
          else {
            _avalonEditControl.RowDefSplitter.Height = new GridLength(0);
            _avalonEditControl.RowDefSecondView.Height = new GridLength(0);
          }
          OnPropertyChanged(nameof(ShowSplitView));
        }
      }
    }

    #region Variable Values
    /// <summary>
    /// Returns false when online values are not allowed or no memory helper exists. If the Jet32
    /// lock is already held, TryEnter fails, nothing is done and the method still returns true.
    /// </summary>
    public bool RequestVariableValue(Variable stxVariable) {
      if (!_avalonEditCallback.CanShowOnlineValues() || _memoryHelper == null)
        return false;
      if (Monitor.TryEnter(_jet32EventsSyncObject)) {
        try {
          // The service is created lazily once. Jet32GetFreeServiceId and Jet32AddService signal
          // success with a nonzero result; on any failure _nServiceID goes back to -1 so the next
          // request tries again.
          if (_nServiceID == -1) {
            int jet32oResult = Jet32GetFreeServiceId(ref _nServiceID);
            if (jet32oResult != 0) {
              if (Jet32AddService(_nServiceID, JET32SERVICETYPEDotNet.SERVICE_TYPE_UNKNOWN, ref _InterfaceParam, _dwReconnectInterval) != 0) {
                Jet32SetServiceLCID(_nServiceID, 0x0409);
                Trace.TraceInformation("Jet32AddService succeeded {0}", _nServiceID);
              } else {
                _nServiceID = -1;
                Trace.TraceInformation("Jet32AddService failed {0}", jet32oResult);
                return false;
              }
            } else {
              _nServiceID = -1;
              Trace.TraceInformation("Jet32AddService failed ServiceID == 0");
              return false;
            }
          }

          // The group is also created once. The name "VarGroup" must match the one passed to
          // Jet32AddItemStr below. If creation fails, the service is removed as well, so the next
          // request starts from scratch.
          if (_nGroupID == -1) {
            _bGroupActive            = true;
            int nActive = _bGroupActive ? 1 : 0;
            if (Jet32AddGroupStr(_nServiceID, "VarGroup", _dwUpdateRate, nActive, ref _nGroupID) != 0)
              Trace.TraceInformation("Jet32AddGroupStr succeeded {0}", _nGroupID);
            else {
              Jet32RemoveService(_nServiceID);
              _nServiceID    = -1;
              _bGroupActive  = false;
              Trace.TraceInformation("Jet32AddGroupStr failed {0}", _nServiceID);
              return false;
            }
          }

          // dwNumber starts as the variable's raw address; the type switch below adds the Global
          // or Retain memory base. The bit number is copied only when the variable has one, -1
          // meaning none.
          _ctrlDest.dwSize      = (uint)Marshal.SizeOf(_ctrlDest);
          _ctrlDest.dwNumber    = (uint)stxVariable._nAddr;
          _nLastVarAddress      = stxVariable._nAddr;
          _enLastVarAccess      = stxVariable._enAccess;
          if (stxVariable._nBit != -1)
            _ctrlDest.nBitNo    = stxVariable._nBit;
          _ctrlDest.lOffset     = 0;
          _ctrlDest.nBlockMode  = 1;
          _ctrlDest.nSize       = 1;
          bool bValidAccess     = true;

          // Properties and types are rejected, but only after _ctrlDest and the last-address
          // fields have already been written.
          if (stxVariable.IsProperty || stxVariable.IsType)
            return false;

          // Since && binds tighter than ||, this rejects either a local variable inside a function
          // scope or any variable whose parent is a field.
          if (stxVariable._pField != null && stxVariable._pField.IsFunction() && stxVariable._pField.Scope != null && stxVariable._pField.Scope.IsLocal() || stxVariable._pParent != null && stxVariable._pParent.IsField())
            return false;

          // When the mapping must be refreshed, a connect attempt uses the default retry interval.
          // Success clears the flag and disconnects again; failure returns false with the flag
          // still set, so the next request retries.
          if (_bRefreshMemoryMapping && _memoryHelper != null) {
            if (_memoryHelper.ConnectAsync(MemoryHelper.c_dwTryAgainDefaultIntervall_ms)) {
              _bRefreshMemoryMapping = false;
              _memoryHelper.Disconnect();
            }
            else
              return false;
          }
          
          // With both memory bases zero, no address can be resolved, so the request fails.
          if (_memoryHelper != null && _memoryHelper.GlobalRam == 0 && _memoryHelper.StaticRam == 0)
            return false;

          // The symbol type picks the Jet32 memory type. Global variables add GlobalRam and Retain
          // ones add StaticRam to the address; for example, address 16 with GlobalRam 4096 gives
          // dwNumber 4112. Access modes that are not handled in a case leave typeMem as it was.
          _enType   = stxVariable._pType.SymbolType;
          _bisBool  = false;
          switch (stxVariable._pType.SymbolType) {
            // Boolean variables in User, Ic, System, Instruction or Flag memory use special memory
            // types with no base offset. Global and Retain ones use BOOL for Bool and BYTE for
            // Bool8, and _nByte picks the base width.
            case SymbolType.Bool:
            case SymbolType.Bool8:
              if (stxVariable._enAccess == AccessMode.User)
                // User memory
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_SPECIAL_USER;
              else if (stxVariable._enAccess == AccessMode.Ic)
                // Ic memory
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_SPECIAL_IC;
              else if (stxVariable._enAccess == AccessMode.System)
                // System memory
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_SPECIAL_SYSTEM;
              else if (stxVariable._enAccess == AccessMode.Instruction ||
                       stxVariable._enAccess == AccessMode.Flag)
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_SPECIAL_MISSION;
              else if (stxVariable._enAccess == AccessMode.Global) {
                if (_enType == SymbolType.Bool)
                  _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_BOOL;
                else
                  _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_BYTE;

                _ctrlDest.dwNumber += (uint)_memoryHelper.GlobalRam;
                // Only widths 1, 2 and 4 set typeMemBase; any other _nByte leaves it unchanged.
                switch (stxVariable._nByte) {
                  case 1:
                   _ctrlDest.typeMemBase = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_INT8;
                   break;
                  case 2:
                   _ctrlDest.typeMemBase = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_INT16;
                   break;
                  case 4:
                   _ctrlDest.typeMemBase = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_INT32;
                   break;
                }
              } else if (stxVariable._enAccess == AccessMode.Retain) {
                if (_enType == SymbolType.Bool)
                  _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_BOOL;
                else
                  _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_BYTE;
                _ctrlDest.dwNumber += (uint)_memoryHelper.StaticRam;
                switch (stxVariable._nByte) {
                  case 1:
                    _ctrlDest.typeMemBase = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_INT8;
                    break;
                  case 2:
                    _ctrlDest.typeMemBase = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_INT16;
                    break;
                  case 4:
                    _ctrlDest.typeMemBase = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_INT32;
                    break;
                }
              }
              // Set for both Bool and Bool8 whatever the access mode.
              _bisBool = true;
              break;
            case SymbolType.Byte:
            case SymbolType.SInt:
            case SymbolType.Char:
              if (stxVariable._enAccess == AccessMode.Global) {
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_INT8;
                _ctrlDest.dwNumber += (uint)_memoryHelper.GlobalRam;
              }
              else if (stxVariable._enAccess == AccessMode.Retain) {
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_INT8;
                _ctrlDest.dwNumber += (uint)_memoryHelper.StaticRam;
              }
              break;
            case SymbolType.Int:
            case SymbolType.Word:
              if (stxVariable._enAccess == AccessMode.Global) {
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_INT16;
                _ctrlDest.dwNumber += (uint)_memoryHelper.GlobalRam;
              }
              else if (stxVariable._enAccess == AccessMode.Retain) {
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_INT16;
                _ctrlDest.dwNumber += (uint)_memoryHelper.StaticRam;
              }
              break;
            case SymbolType.DInt:
            case SymbolType.UDInt:
            case SymbolType.DWord:
            case SymbolType.Time:
              if (stxVariable._enAccess == AccessMode.Global) {
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_INT32;
                _ctrlDest.dwNumber += (uint)_memoryHelper.GlobalRam;
              }
              else if (stxVariable._enAccess == AccessMode.Flag)
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_FLAGS;
              else if (stxVariable._enAccess == AccessMode.Retain) {
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_INT32;
                _ctrlDest.dwNumber += (uint)_memoryHelper.StaticRam;
              }
              // The unsigned flag is set only in this 32-bit case, and is true only for UDInt.
              _bItemValueUnsigned = (stxVariable._pType.SymbolType == SymbolType.UDInt);
              break;
            case SymbolType.Real:
              if (stxVariable._enAccess == AccessMode.Global) {
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_FLOAT;
                _ctrlDest.dwNumber += (uint)_memoryHelper.GlobalRam;
              } else if (stxVariable._enAccess == AccessMode.Flag)
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_MEM_LW;
              else if (stxVariable._enAccess == AccessMode.Retain) {
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_FLOAT;
                _ctrlDest.dwNumber += (uint)_memoryHelper.StaticRam;
              }
              break;
            case SymbolType.LReal:
              if (stxVariable._enAccess == AccessMode.Global) {
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_DOUBLE;
                _ctrlDest.dwNumber += (uint)_memoryHelper.GlobalRam;
              } else if (stxVariable._enAccess == AccessMode.Flag)
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_MEM_LW;
              else if (stxVariable._enAccess == AccessMode.Retain) {
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_DOUBLE;
                _ctrlDest.dwNumber += (uint)_memoryHelper.StaticRam;
              }
              break;
            case SymbolType.LInt:
              if (stxVariable._enAccess == AccessMode.Global) {
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_INT64;
                _ctrlDest.dwNumber += (uint)_memoryHelper.GlobalRam;
              }
              else if (stxVariable._enAccess == AccessMode.Flag)
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_MEM_LI;
              else if (stxVariable._enAccess == AccessMode.Retain) {
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_INT64;
                _ctrlDest.dwNumber += (uint)_memoryHelper.StaticRam;
              }
              break;
            case SymbolType.LWord:
              if (stxVariable._enAccess == AccessMode.Global) {
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_LWORD;
                _ctrlDest.dwNumber += (uint)_memoryHelper.GlobalRam;
              }
              else if (stxVariable._enAccess == AccessMode.Flag)
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_MEM_LI;
              else if (stxVariable._enAccess == AccessMode.Retain) {
                _ctrlDest.typeMem = JET32CTRLMEMTYPEDotNet.MEM_TYPE_PLC_LWORD;
                _ctrlDest.dwNumber += (uint)_memoryHelper.StaticRam;
              }
              break;
            // Unknown and String keep bValidAccess true but set no memory type, so an item is
            // still registered with the current _ctrlDest.
            case SymbolType.Unknown:
              break;
            case SymbolType.String:
              break;
            // Any other type prevents registration, yet unless the access is Local or Located the
            // method still returns true at the end.
            default:
              bValidAccess = false;
              break;
          }

          // These checks come after the switch, so _enType and _bisBool are already updated. Local
          // and located-style variables get placeholder texts and succeed without registering a
          // Jet32 item.
          if (stxVariable._enAccess == AccessMode.Local) {
            _strItem      = _strResolvedToken;
            _strItemValue = "Local";
            return true;
          }
          if (stxVariable._enAccess == AccessMode.Located || stxVariable._enAccess == AccessMode.Position || stxVariable._enAccess == AccessMode.CoeEntry) {
            _strItem      = _strResolvedToken;
            _strItemValue = "Located";
            return true;
          }
          // Only one item is live at a time, always with ID 1000000. A zero result from
          // Jet32AddItemStr means failure; then group and service are removed too and all three
          // return to their unset state, so the next request rebuilds them.
          if (bValidAccess) {
            _bItemActive      = true;
            _nItemID          = 1000000;
            int nActive = _bItemActive ? 1 : 0;
            if (Jet32AddItemStr(_nServiceID, "VarGroup", _strResolvedToken, _nItemID, ref _ctrlDest, nActive, ref _nGroupID) == 0) {
              _bItemActive    = false;
              Jet32RemoveGroup(_nGroupID);
              Jet32RemoveService(_nServiceID);
              _nGroupID       = -1;
              _bGroupActive   = false;
              _nServiceID     = -1;
              Trace.TraceInformation("Jet32AddItemStr failed {0}", _strResolvedToken);
              return false;
            }
            // Counts items added successfully; CancelVariableValue decrements it only when removal
            // succeeds.
            _nVariableValuesActive++;
            Trace.TraceInformation("Jet32AddItemStr succeeded {0} - {1}", _strResolvedToken, _nVariableValuesActive);
            _strItem = _strResolvedToken;
          }
        }
        finally {
          Monitor.Exit(_jet32EventsSyncObject);
        }
      }
      return true;
    }

    /// <summary>
    /// Uses a blocking Monitor.Enter, unlike the TryEnter in RequestVariableValue, so a cancel
    /// always waits for the lock.
    /// </summary>
    public void CancelVariableValue() {
      Monitor.Enter(_jet32EventsSyncObject);
      try {
        // _bItemActive is cleared even when removal fails, so a failed item is not retried later,
        // and the counter stays raised in that case.
        if (_bItemActive) {
          if (Jet32RemoveItemStr(_nServiceID, _strItem, ref _nItemID) == 0)
            Trace.TraceInformation("Jet32RemoveItemStr failed {0}", _strItem);
          else {
            _nVariableValuesActive--;
            Trace.TraceInformation("Jet32RemoveItemStr succeeded {0} - {1}", _strItem, _nVariableValuesActive);
          }
          _bItemActive = false;
        }
        // Only item state is reset; service and group stay alive for the next request.
        _strItem      = string.Empty;
        _strItemValue = string.Empty;
        _nItemID      = -1;
      }
      finally {
        Monitor.Exit(_jet32EventsSyncObject);
      }
    }
    #endregion

    #region Jet32 stuff
    /// <summary>
    /// The handler is detached before disconnecting, so MemoryMappingFinished no longer reaches
    /// this view model during teardown.
    /// </summary>
    public void DisposeServices() {
      if (_memoryHelper != null)
        _memoryHelper.MemoryMappingFinished -= MemoryMappingFinished;

      _memoryHelper?.Disconnect();

      // Teardown goes from item to group to service, each only if its ID is set. The event cookie
      // is killed without a check, and no lock is taken here.
      if (_nItemID != -1)
        Jet32RemoveItem(_nItemID);
      if (_nGroupID != -1)
        Jet32RemoveGroup(_nGroupID);
      if (_nServiceID != -1)
        Jet32RemoveService(_nServiceID);
      Jet32KillEvent(_dwCookie);
    }
    #endregion

    /// <summary>
    /// Only stores the path; nothing is loaded or checked here.
    /// </summary>
    public void SetMakeFile(string strMakeFile) {
      _strMakeFile = strMakeFile;
    }
  }
}
