/*
 * Describes a completion entry; Snippet and DisplayName are settable, while the other members are
 * read-only.
 */
using System.Windows.Media;

namespace Solnolia.Controls.Intellisense
{
	public interface ICompletionItem
	{
		ImageSource Image { get; }
		string Text { get; }
		object Content { get; }
		object Description { get; }
		double Priority { get; }
		string Snippet { get; set; }
		string DisplayName { get; set; }
	}
}
