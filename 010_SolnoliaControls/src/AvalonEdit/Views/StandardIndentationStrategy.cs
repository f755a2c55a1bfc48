/*
 * Implements AvalonEdit's indentation hook by copying the previous line's leading whitespace onto
 * the new line, but only when the new line is completely empty. IndentLines does nothing.
 */
namespace Solnolia.Controls.AvalonEdit.Views
{
    #region Using Directives

	using System;
	using ICSharpCode.AvalonEdit.Document;

	#endregion

	/// <summary>
	/// Copies the indentation of the previous line onto an empty new line.
	/// </summary>
	public class StandardIndentationStrategy : ICSharpCode.AvalonEdit.Indentation.IIndentationStrategy
	{
		public virtual void IndentLine(TextDocument document, DocumentLine line)
		{
			if (document == null) 
				throw new ArgumentNullException("document");
			if (line == null) 
				throw new ArgumentNullException("line");

			DocumentLine prev = line.PreviousLine;

			if (prev != null)
			{
				ISegment prevIndent = TextUtilities.GetWhitespaceAfter(document, prev.Offset);
			    var strIndent = document.GetText(prevIndent);
			    var currentIndent = TextUtilities.GetWhitespaceAfter(document, line.Offset);
			    var strCurrentIndent = document.GetText(currentIndent);
                // Carriage returns and line feeds are stripped before the emptiness test.
                string strLine = document.GetText(line.Offset, line.Length);
                strLine = strLine.Replace("\r", "");
                strLine = strLine.Replace("\n", "");

			    // Existing text is never altered. For example, if the previous line is "\t\tx" and
			    // the new line is empty, the new line gets "\t\t", but a new line that already has
			    // an indent or text is left unchanged.
			    if (!string.IsNullOrEmpty(strIndent) &&
                    string.IsNullOrEmpty(strCurrentIndent) &&
                    string.IsNullOrEmpty(strLine))
			    {
                    document.Insert(currentIndent.Offset, strIndent);
			    }
			}
		}

		public virtual void IndentLines(TextDocument document, int beginLine, int endLine)
		{
		}
	}
}
