// Stand-in for the browser's HTML document type library "mshtml" (the DOM of the WebBrowser control's document).
// Written from the one caller, 019's MotionSetupPage (it walks from the document's window up to the top-level window
// and asks that window's document for its IOleWindow): only those members. Plain interfaces: the WebBrowser control
// does not host a DOM here.
namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLWindow2 parentWindow { get; }
    }

    public interface IHTMLWindow2
    {
        /// <summary>The window that contains this one; the top-level window is its own parent.</summary>
        IHTMLWindow2 parent { get; }

        IHTMLDocument2 document { get; }
    }
}
