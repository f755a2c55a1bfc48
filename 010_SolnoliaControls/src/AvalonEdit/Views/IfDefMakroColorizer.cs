/*
 * Colors the macro name that follows #ifdef or #ifndef on each rendered editor line. ColorizeLine
 * finds the directive, asks the owning AvalonEditControl's GetNextToken for the token after it,
 * and passes that span to ApplyChanges. ApplyChanges uses the brushes set by
 * ChangeIfDefMacroBrushes. A color marked automatic is left to the editor's default.
 */
using System;
using System.Windows.Media;


namespace Solnolia.Controls.AvalonEdit.Views;



public class IfDefMakroColorizer : ICSharpCode.AvalonEdit.Rendering.DocumentColorizingTransformer
{
	public SolidColorBrush Foreground { get; set; }

	public bool ForeColorAutomatic { get; set; }

	public SolidColorBrush Background { get; set; }

	public bool BackColorAutomatic { get; set; }

	public AvalonEditControl AvalonEditControl { get; set; }

	public IfDefMakroColorizer(AvalonEditControl avalonEditControl) => this.AvalonEditControl = avalonEditControl;


	protected override void ColorizeLine(ICSharpCode.AvalonEdit.Document.DocumentLine line)
	{
		if (!line.IsDeleted && this.AvalonEditControl.AvalonTextEditor != null)
		{
			var str_Current = this.AvalonEditControl.AvalonTextEditor.TextArea.Document.GetText(line.Offset,
																								line.Length).ToLower();
			var nIfDef = str_Current.IndexOf("#ifdef", StringComparison.OrdinalIgnoreCase);
			var nIfnDef = str_Current.IndexOf("#ifndef", StringComparison.OrdinalIgnoreCase);
			if (nIfDef != -1 || nIfnDef != -1)
			{
				// If a line holds both directives, the #ifdef position is used.
				var nIndex = nIfDef != -1 ? nIfDef : nIfnDef;
				var nWidth = nIfDef != -1 ? "#ifdef".Length : "#ifndef".Length;
				// Starts just past the directive: "#ifdef FOO" at line offset 100 gives 106.
				// GetNextToken can move it and sets nLength.
				var nOffset = line.Offset + nIndex + nWidth;
				var nLineNumber = line.LineNumber;
				if (!string.IsNullOrEmpty(this.AvalonEditControl.GetNextToken(
						this.AvalonEditControl.AvalonTextEditor.TextArea.Document, ref nOffset, out var nLength,
						ref nLineNumber, false, true)))
					ChangeLinePart(nOffset, nLength, ApplyChanges);
			}
		}
	}

	public void ChangeIfDefMacroBrushes(SolidColorBrush foreground, SolidColorBrush background,
										bool bForeColorAutomatic, bool bBackColorAutomatic)
	{
		this.ForeColorAutomatic = bForeColorAutomatic;
		this.BackColorAutomatic = bBackColorAutomatic;
		// A brush is stored and frozen only when its color is not automatic; frozen brushes cannot
		// be modified.
		if (!this.ForeColorAutomatic)
		{
			this.Foreground = foreground;
			this.Foreground.Freeze();
		}

		if (!this.BackColorAutomatic)
		{
			this.Background = background;
			this.Background.Freeze();
		}
	}

	public void ApplyChanges(ICSharpCode.AvalonEdit.Rendering.VisualLineElement element)
	{
		if (!this.ForeColorAutomatic)
			element.TextRunProperties.SetForegroundBrush(this.Foreground);
		if (!this.BackColorAutomatic)
			element.TextRunProperties.SetBackgroundBrush(this.Background);
	}
}
