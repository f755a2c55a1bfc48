/*
 * Declares what a text control must provide to host a completion window: position-change and
 * text-input events, its content and parent visual, an input handler hook, forwarded key events,
 * completion and dot notifications, and Left and Top coordinates.
 */
using System;
using System.Windows.Input;
using System.Windows.Media;

namespace Solnolia.Controls.Intellisense.CompletionWindow
{
	public interface ICompletionEditControl
	{
		event EventHandler PositionChanged;

		event TextCompositionEventHandler PreviewTextInput;

		Visual VisualParent { get; set; }

		string CurrentContent { get; set; }

		void SetInputHandler(CompletionWindowBase.IGenericInputHandler inputHandler);

		void OnPreviewKeyDown(object sender, KeyEventArgs e);

		void OnPreviewKeyUp(object sender, KeyEventArgs e);

		void Complete(string text);
		/// <summary>
		/// Called with no argument, DotPressed passes true.
		/// </summary>
		void DotPressed(bool dotPressed = true);
		
		int Left { get; }
		int Top { get; }
	}
}
