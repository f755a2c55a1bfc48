/*
 * Exposes the editing commands and view options of an editor control that holds a main text
 * editor, a second split-view editor and a code navigation view beside each. Undo and redo go
 * first to a focused search/replace text box and only otherwise to the main editor, which then
 * refreshes intellisense. Comment toggling works line by line on whichever editor has focus,
 * inside one undo group. ShowOptions applies the settings to both editors, re-wires the navigation
 * handlers and reloads the "STX" highlighting, while the properties at the end resize grid rows
 * and columns of the control and raise PropertyChanged.
 */
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Highlighting;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Solnolia.Common;
using Solnolia.Controls.AvalonEdit.Interfaces;
using Solnolia.Controls.AvalonEdit.Models;
using Solnolia.Controls.AvalonEdit.Views;
using Solnolia.Debugger;
using NUserControl = System.Windows.Controls.UserControl;
namespace Solnolia.Controls.AvalonEdit.ViewModels
{
	using Colors = System.Windows.Media.Colors;
	public partial class AvalonEditViewModel : INotifyPropertyChanged
	{
		#region Public Properties

		/// <summary>
		/// True only while the stored debugger state equals Break, so run-to-cursor is available
		/// only at a breakpoint.
		/// </summary>
		public bool IsRunToCursorEnabled => _nDebuggerState == (int)DebuggerState.Break;

		#endregion

		#region Public Methods

		/// <summary>
		/// Lines are 1-based; a line outside 1..LineCount is ignored without error, while the
		/// column is passed to the caret unchecked.
		/// </summary>
		public void GotoLineCol(int nLine, int nCol)
		{
			if (nLine > 0 && nLine <= _avalonEditControl.AvalonTextEditor.Document.LineCount)
			{
				_avalonEditControl.AvalonTextEditor.TextArea.Focus();
				_avalonEditControl.AvalonTextEditor.ScrollToLine(nLine);
				_avalonEditControl.AvalonTextEditor.TextArea.Caret.Line = nLine;
				_avalonEditControl.AvalonTextEditor.TextArea.Caret.Column = nCol;
			}
		}

		public int GetLineCount()
		{
			return _avalonEditControl.AvalonTextEditor.Document.LineCount;			
		}

		/// <summary>
		/// A focused search/replace text box takes the undo first, so Ctrl+Z while typing a search
		/// term does not change the document.
		/// </summary>
		public void Undo()
		{
			if (_avalonEditControl.SearchReplacePanel.HasFocus())
			{
				_avalonEditControl.SearchReplacePanel.UndoToTextBox();
				return;
			}

			if (_avalonEditControl.SearchReplacePanel2.HasFocus())
			{
				_avalonEditControl.SearchReplacePanel2.UndoToTextBox();
				return;
			}
			
			_avalonEditControl.AvalonTextEditor.Undo();
			RefreshIntellisense(true, false, false);
		}

		public void Redo()
		{
			if (_avalonEditControl.SearchReplacePanel.HasFocus())
			{
				_avalonEditControl.SearchReplacePanel.RedoToTextBox();
				return;
			}

			if (_avalonEditControl.SearchReplacePanel2.HasFocus())
			{
				_avalonEditControl.SearchReplacePanel2.RedoToTextBox();
				return;
			}

			_avalonEditControl.AvalonTextEditor.Redo();
			RefreshIntellisense(true, false, false);
		}

		/// <summary>
		/// Acts on the focused editor, either the main view or the split view, and calls
		/// SetFocusToEditor when that editor lacks keyboard focus.
		/// </summary>
		public void CommentOutLines()
		{
			var editor = GetFocusedTextEditor();
			SurroundSelectionWithSingleLineComment(editor, "//", false);
			if (!editor.IsFocused)
			{
				SetFocusToEditor();
			}
		}

		public void UncommentLines()
		{
			var editor = GetFocusedTextEditor();
			SurroundSelectionWithSingleLineComment(editor, "//", true);
			if (!editor.IsFocused)
			{
				SetFocusToEditor();
			}
		}

		protected void SurroundSelectionWithSingleLineComment(ICSharpCode.AvalonEdit.TextEditor editor, string comment, bool bRemove)
		{
			IDocument doc = editor.Document;
			// One undo group makes the whole multi-line edit undo in a single step.
			using (doc.OpenUndoGroup())
			{
				var startLocation = doc.GetLocation(editor.SelectionStart);
				var endLocation = doc.GetLocation(editor.SelectionStart + editor.SelectionLength);
				int lineEnd = endLocation.Column == 1 && endLocation.Line > startLocation.Line ? endLocation.Line - 1 : endLocation.Line;

				// Lines are gathered before editing; l.Offset is read again for each line at edit
				// time, so it reflects markers inserted or removed on earlier lines.
				var range = new List<IDocumentLine>();
				for (var line = startLocation.Line; line <= lineEnd; line++)
				{
					range.Add(editor.Document.GetLineByNumber(line));
				}

				foreach (var l in range)
				{
					var text = doc.GetText(l).Trim();

					if (bRemove)
					{
						// The check runs on trimmed text, so "    // x" loses its first "//" after
						// the indentation, "x // y" is untouched, and "////x" becomes "//x"
						// because only one marker is removed per call.
						if (text.StartsWith(comment, StringComparison.Ordinal))
						{
							doc.Remove(l.Offset + doc.GetText(l).IndexOf(comment, StringComparison.Ordinal), comment.Length);
						}
					}
					else
					{
						// We place comments in front of lines but ignore empty lines.
						if (text.Length > 0)
						{
							// The marker goes at column 1, before any indentation: "    x" becomes
							// "//    x". Whitespace-only lines trim to empty and are skipped.
							doc.Insert(l.Offset, comment, AnchorMovementType.BeforeInsertion);
						}
					}
				}
			}
		}

		/// <summary>
		/// These four commands run WPF editing commands against the main editor's TextArea only,
		/// not the split view.
		/// </summary>
		public void IndentRight()
		{
			var command = EditingCommands.TabForward;
			command.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
		}

		public void IndentLeft()
		{
			var command = EditingCommands.TabBackward;
			command.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
		}

		public void Delete()
		{
			var command = EditingCommands.Delete;
			command.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
		}

		public void Backspace()
		{
			var command = EditingCommands.Backspace;
			command.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
		}

		public void SelectAll()
		{				
			_avalonEditControl.AvalonTextEditor.SelectAll();
		}

		/// <summary>
		/// Cycles the pair: if only one of spaces or tabs is shown, both are treated as shown, then
		/// both are inverted. Mixed or both shown leads to both hidden; both hidden leads to both
		/// shown. The new state is saved under "Editor".
		/// </summary>
		public void ShowWhitespace()
		{
			bool bShowSpaces = _avalonEditControl.AvalonTextEditor.TextArea.TextView.Options.ShowSpaces;
			bool bShowTabs = _avalonEditControl.AvalonTextEditor.TextArea.TextView.Options.ShowTabs;

			if (bShowSpaces == true && bShowTabs == false)
			{
				bShowTabs = true;
			}
			else if (bShowSpaces == false && bShowTabs == true)
			{
				bShowSpaces = true;
			}
				

			
			_avalonEditControl.AvalonTextEditor.TextArea.TextView.Options.ShowSpaces = !bShowSpaces;
			_avalonEditControl.AvalonTextEditor.TextArea.TextView.Options.ShowTabs = !bShowTabs;
			RegistryHelper.SetValue("Editor", "ShowSpaces", !bShowSpaces);
			RegistryHelper.SetValue("Editor", "ShowTabs", !bShowTabs);
		}

		/// <summary>
		/// Reports true only when spaces and tabs are both shown; false when the control does not
		/// exist yet.
		/// </summary>
		public bool GetShowWhitespace()
		{
			bool bShowSpaces = _avalonEditControl != null && _avalonEditControl.AvalonTextEditor.TextArea.TextView.Options.ShowSpaces;
			bool bShowTabs = _avalonEditControl != null && _avalonEditControl.AvalonTextEditor.TextArea.TextView.Options.ShowTabs;
			return bShowSpaces && bShowTabs;
		}

		/// <summary>
		/// Redraw is needed so the cleared bookmark markers disappear from the view at once.
		/// </summary>
		public void DeleteAllBookmarks()
		{
			_listBookmarks.Clear();
			_avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw();
		}

		public void MoveBreakpointDebug(int nFromLine, int nToLine)
		{
			_avalonEditCallback.MoveBreakpointDebug(nFromLine, nToLine);
		}

		/// <summary>
		/// Every setting is applied to both the main and the split-view editor so the two views
		/// behave alike.
		/// </summary>
		public void ShowOptions(bool bLineNumbers, bool bTooltips, bool bOnlineValues, int nIntellisenseCase, bool bShowNavigationBoxes, 
			                      bool bInsertSpaces, int nTabSize, bool bShowCodeNavigation, int selectionScrollSpeed, bool bAdditionalCodeMarkerForBreakpoints, bool bColorizeIfdef, bool bAdvancedCodeInsertions)
		{
			_avalonEditControl.AvalonTextEditor.ShowLineNumbers = bLineNumbers;
			_avalonEditControl.AvalonTextEditor2.ShowLineNumbers = bLineNumbers;
			_bShowTooltips = bTooltips;
			_bShowOnlineValues = bOnlineValues;
			ShowNavigationBoxes = bShowNavigationBoxes;
			ShowCodeNavigation = bShowCodeNavigation;
			_avalonEditControl.AvalonTextEditor.Options.ConvertTabsToSpaces = bInsertSpaces;
			_avalonEditControl.AvalonTextEditor.Options.IndentationSize = nTabSize;
			_avalonEditControl.AvalonTextEditor.Options.MinimumDistanceToViewBorder = selectionScrollSpeed;
			_avalonEditControl.AvalonTextEditor2.Options.ConvertTabsToSpaces = bInsertSpaces;
			_avalonEditControl.AvalonTextEditor2.Options.IndentationSize = nTabSize;
			_avalonEditControl.AvalonTextEditor2.Options.MinimumDistanceToViewBorder = selectionScrollSpeed;

			// When the breakpoint colorizer does not exist yet, the flag is only stored in the
			// field instead of being applied.
			if (_breakpointColorizer != null)
			{
				_breakpointColorizer.ColorizeLines = bAdditionalCodeMarkerForBreakpoints;
				_avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw();
			}
			else
			{
				_bAdditionalCodeMarkerForBreakpoints = bAdditionalCodeMarkerForBreakpoints;
			}
			_bColorizeIfdef = bColorizeIfdef;

			// Handlers are detached first so that each one is attached at most once.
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

			if (ShowCodeNavigation)
			{
				// The navigation view shares the main editor's document object, so it shows the
				// same text and edits.
				_avalonEditControl.AvalonTextEditorCN.Document = _avalonEditControl.AvalonTextEditor.Document;
				_avalonEditControl.AvalonTextEditor.TextArea.TextView.ScrollOffsetChanged += TextViewOnScrollOffsetChanged;
				_avalonEditControl.CNCanvas.MouseEnter += CNCanvasOnMouseEnter;
				_avalonEditControl.CNCanvas.MouseLeave += CNCanvasOnMouseLeave;
				_avalonEditControl.CNCanvas.MouseUp += CNCanvasOnMouseUp;
				_avalonEditControl.CNCanvas.MouseLeftButtonDown += CNCanvasOnMouseLeftButtonDown;
				_avalonEditControl.AvalonTextEditor.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
				_avalonEditControl.AvalonTextEditorCN.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
				_avalonEditControl.AvalonTextEditorCN.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
				_avalonEditControl.CNThumb.DragDelta += ThumbDragDelta;
				// A transparent brush, unlike no brush, makes WPF hit-test the canvas, so it
				// receives the mouse events attached above.
				_avalonEditControl.CNCanvas.Background = new SolidColorBrush(Colors.Transparent);
				_avalonEditControl.AddCodeNavigationViewToFoldingManager();

				_avalonEditControl.AvalonTextEditorCN2.Document = _avalonEditControl.AvalonTextEditor2.Document;
				_avalonEditControl.AvalonTextEditor2.TextArea.TextView.ScrollOffsetChanged += TextViewOnScrollOffsetChanged2;
				_avalonEditControl.CNCanvas2.MouseEnter += CNCanvasOnMouseEnter2;
				_avalonEditControl.CNCanvas2.MouseLeave += CNCanvasOnMouseLeave2;
				_avalonEditControl.CNCanvas2.MouseUp += CNCanvasOnMouseUp2;
				_avalonEditControl.CNCanvas2.MouseLeftButtonDown += CNCanvasOnMouseLeftButtonDown2;
				_avalonEditControl.AvalonTextEditor2.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
				_avalonEditControl.AvalonTextEditorCN2.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
				_avalonEditControl.AvalonTextEditorCN2.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
				_avalonEditControl.CNThumb2.DragDelta += ThumbDragDelta2;
				_avalonEditControl.CNCanvas2.Background = new SolidColorBrush(Colors.Transparent);
				_avalonEditControl.AddCodeNavigationViewToFoldingManager2();
			}
			else
			{
				// With navigation off, only the main editor's scrollbar is set and the navigation
				// handlers stay detached.
				_avalonEditControl.AvalonTextEditor.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
			}

			// The same "STX" definition object from the global HighlightingManager is adjusted
			// once by AdjustColors and then assigned to both editors.
			var stxHighlighting = HighlightingManager.Instance.GetDefinition("STX");
			AdjustColors(stxHighlighting);
			_avalonEditControl.AvalonTextEditor.SyntaxHighlighting = stxHighlighting;
			_avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw();
			_avalonEditControl.AvalonTextEditor2.SyntaxHighlighting = stxHighlighting;
			_avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw();

			// The choice between the custom IndentationStrategy and the standard one sets how new
			// lines are indented in both editors.
			if (bAdvancedCodeInsertions)
			{
				_avalonEditControl.AvalonTextEditor.TextArea.IndentationStrategy = new IndentationStrategy(_avalonEditControl);
				_avalonEditControl.AvalonTextEditor2.TextArea.IndentationStrategy = new IndentationStrategy(_avalonEditControl);
			}
			else
			{
				_avalonEditControl.AvalonTextEditor.TextArea.IndentationStrategy = new StandardIndentationStrategy();
				_avalonEditControl.AvalonTextEditor2.TextArea.IndentationStrategy = new StandardIndentationStrategy();
			}


		}


		/// <summary>
		/// A double-click turns into a synthetic drag whose vertical change is click Y minus thumb
		/// top, so the thumb jumps to the click point: thumb top 40 and click at 120 give a drag of
		/// 80.
		/// </summary>
		private void CNCanvasOnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (e.ClickCount == 2)
			{
				Point? pos = e.GetPosition(_avalonEditControl.CNCanvas);
				var oldTop = Canvas.GetTop(_avalonEditControl.CNThumb);
				var diff = pos.Value.Y - oldTop;

				var args = new DragDeltaEventArgs(0, diff)
				{
					Source = _avalonEditControl.CNThumb
				};

				ThumbDragDelta(_avalonEditControl.CNThumb, args);
			}
		}

		/// <summary>
		/// Same as the handler above, for the split view's canvas and thumb.
		/// </summary>
		private void CNCanvasOnMouseLeftButtonDown2(object sender, MouseButtonEventArgs e)
		{
			if (e.ClickCount == 2)
			{
				Point? pos = e.GetPosition(_avalonEditControl.CNCanvas2);
				var oldTop = Canvas.GetTop(_avalonEditControl.CNThumb2);
				var diff = pos.Value.Y - oldTop;

				var args = new DragDeltaEventArgs(0, diff)
				{
					Source = _avalonEditControl.CNThumb2
				};

				ThumbDragDelta2(_avalonEditControl.CNThumb2, args);
			}
		}

		/// <summary>
		/// Acts only on a real change: the navigation box row becomes 30 high or collapses to 0.
		/// </summary>
		public bool ShowNavigationBoxes
		{
			get => _bShowNavigationBoxes;
			set
			{
				if (_bShowNavigationBoxes != value)
				{
					_bShowNavigationBoxes = value;
					_avalonEditControl.NaviBoxGridRow.Height = _bShowNavigationBoxes ? new GridLength(30) : new GridLength(0);
					OnPropertyChanged(nameof(ShowNavigationBoxes));
				}
			}
		}

		/// <summary>
		/// Unlike its neighbours this setter has no equality check, so each set resizes the column
		/// to 100 or 0 and raises PropertyChanged again.
		/// </summary>
		public bool ShowCodeNavigation
		{
			get => _bShowCodeNavigation;
			set
			{
				_bShowCodeNavigation = value;
				_avalonEditControl.CodeNavigationGridColumn.Width = _bShowCodeNavigation ? new GridLength(100) : new GridLength(0);
				OnPropertyChanged(nameof(ShowCodeNavigation));
			}
		}


		/// <summary>
		/// Each change swaps grid rows 0 and 2 of MainGrid, so the swap must happen exactly once
		/// per toggle to keep the views in place. On showing, the splitter gets 5 and the second
		/// view a third of WindowHeight, e.g. 900 gives 300; on hiding, both collapse to 0.
		/// </summary>
		public bool ShowSplitView
		{
			get => _bShowSplitView;
			set
			{
				if (_bShowSplitView != value)
				{
				  _bShowSplitView = value;
				  SwapGridRows(_avalonEditControl.MainGrid, 0, 2);

					if (_bShowSplitView)
					{
						_avalonEditControl.RowDefSplitter.Height = new GridLength(5);
						_avalonEditControl.RowDefSecondView.Height = new GridLength(WindowHeight / 3);
					}
					else
					{
						_avalonEditControl.RowDefSplitter.Height = new GridLength(0);
						_avalonEditControl.RowDefSecondView.Height = new GridLength(0);
					}

					OnPropertyChanged(nameof(ShowSplitView));
				}
			}
		}

		#endregion
	}
}
