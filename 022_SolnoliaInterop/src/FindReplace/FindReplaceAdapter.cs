using System.Runtime.InteropServices;

namespace Solnolia.Interop.FindReplace
{
    /// <summary>
    /// Find and replace in a LiveView document that is not open in a window: the document is loaded
    /// into a LiveView model without view (011), which searches its watch names and comments
    /// (021's FindInString). Each result line is "row&lt;°1&gt;column&lt;°2&gt;text", as LiveViewClient gives them.
    /// </summary>
    [ComVisible(true)]
    [Guid("88B6B8FD-24F6-4D2C-BB26-9AFAA1AA4CFD")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FindReplaceAdapter : IFindReplace
    {
        public int FindAll(string file, int fileType, string what, bool matchCase, bool wholeWords, bool useRegEx, out string[] arrResultLines)
        {
            arrResultLines = Open(file).FindAll(what, matchCase, wholeWords, useRegEx).ToArray();
            return arrResultLines.Length;
        }

        /// <summary>
        /// Replaces in the document and saves it; the result lines are where the replacement now stands.
        /// </summary>
        public int ReplaceAll(string file, int fileType, string what, string by, bool matchCase, bool wholeWords, bool useRegEx, out string[] arrResultLines)
        {
            var document = Open(file);
            arrResultLines = document.ReplaceAll(what, by, matchCase, wholeWords, useRegEx).ToArray();
            document.Save(file);
            return arrResultLines.Length;
        }

        /// <summary>
        /// Renames the identifier in the document's watches and saves it, unless justCheckWriteProtection
        /// asks only where it stands.
        /// </summary>
        public int RenameIdentifier(string file, string ident, string newIdent, bool findRef, bool justCheckWriteProtection, out string[] arrResultLines)
        {
            var document = Open(file);
            arrResultLines = document.RenameIdentifier(ident, newIdent, findRef, justCheckWriteProtection).ToArray();
            if (!justCheckWriteProtection && arrResultLines.Length > 0)
                document.Save(file);
            return arrResultLines.Length;
        }

        private static JetLiveView.Model.JetLiveView Open(string file)
        {
            var document = new JetLiveView.Model.JetLiveView(null, true);
            document.Load(file);
            return document;
        }
    }
}
