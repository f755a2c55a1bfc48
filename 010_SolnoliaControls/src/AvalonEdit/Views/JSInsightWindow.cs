/*
 * Lets outside code call two protected AvalonEdit insight-window operations: moving the window to
 * the location of its start offset, and detaching its event handlers from the text area.
 */
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.CodeCompletion;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Rendering;

namespace Solnolia.Controls.AvalonEdit.Views
{
  public class JSInsightWindow : InsightWindowBase
  {
    public JSInsightWindow(TextArea textArea) : base(textArea) { }

    public void UpdateStartOffsetPosition()
    {
      SetPosition(new TextViewPosition(this.TextArea.Document.GetLocation(StartOffset)));
    }

    public void PublicDetachEvents()
    {
      DetachEvents();
    }
  }
}
