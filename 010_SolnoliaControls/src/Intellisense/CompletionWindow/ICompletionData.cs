using System;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;

namespace Solnolia.Controls.Intellisense.CompletionWindow
{
	/// <summary>
	/// An entry in the completion list.
	/// </summary>
	public interface ICompletionData
	{
		/// <summary>
		/// Gets the image. This can be null if no image should be displayed.
		/// Note: you can also return a WPF element from the <see cref="Content"/> property.
		/// </summary>
		System.Windows.Media.ImageSource Image { get; }

		/// <summary>
		/// Gets the text that is matched by the CompletionList filter.
		/// Also, when an insertion action does not specify an explicit text that is inserted
		/// into the document (see <see cref="Complete"/>), the string returned from <c>Text</c>
		/// is inserted.
		/// </summary>
		string Text { get; }

		/// <summary>
		/// Gets the content that should be shown in the completion window's list.
		/// Return either a string, or a WPF element (UIElement).
		/// </summary>
		object Content { get; }

		/// <summary>
		/// Gets the description. This value is used when the item is selected.
		/// </summary>
		object Description { get; }

		/// <summary>
		/// Gets the priority.
		/// </summary>
		/// <remarks>
		/// The priority is used when there are several items matching the text
		/// that was typed so far. In that case, the one with the highest priority is chosen.
		/// </remarks>
		double Priority { get; }

		/// <summary>
		/// Performs the completion.
		/// </summary>
		/// <param name="textArea">The text area on which completion is performed.</param>
		/// <param name="completionSegment">Gets an ISegment implementation that represents the text that was used for completion matching.
		/// This is usually the segment from "CompletionWindowBase.StartOffset - 1" to "TextArea.Caret.Offset",
		/// but may be a different segment in overarching scenarios.
		/// It's recommended to determine start/end offsets from this segment and store them, if the ICompletionData requires this for Complete(...) later.
		/// otherwise said, you may store this parameter for later usage if you intend to implement more complicated Completion scenarios where
		/// you can't assume anymore that the CompletionWindow is open over the complete completion operation.</param>
		/// <param name="insertionRequestEventArgs">The EventArgs instance for the event or command that triggered the completion action.
		/// This is TextCompositionEventArgs for normal completion, KeyEventArgs for Intellisense key combination (filtering mode),
		/// or null if completion is explicitly invoked via ctrl+space.</param>
		void Complete(TextArea textArea, ISegment completionSegment, EventArgs insertionRequestEventArgs);
	}
}
