using System;
using System.Runtime.InteropServices;
using Solnolia.Common;

namespace Solnolia.Interop.Dialogs
{
    /// <summary>
    /// Opens a topic of the product's help file (ApplicationInfo.HelpFile) with the HTML help viewer.
    /// </summary>
    [ComVisible(true)]
    [Guid("95C89237-79CD-4628-BC78-9F5369147C51")]
    [ClassInterface(ClassInterfaceType.None)]
    public class HtmlHelpAdapter : IHtmlHelp
    {
        private const uint HH_HELP_CONTEXT = 0x000F;

        [DllImport("hhctrl.ocx", CharSet = CharSet.Unicode, EntryPoint = "HtmlHelpW")]
        private static extern IntPtr HtmlHelp(IntPtr hwndCaller, string pszFile, uint uCommand, IntPtr dwData);

        public void ShowHelp(int topic)
        {
            HtmlHelp(GlobalAccess.GetMainWindow().Handle, ApplicationInfo.HelpFile.FullName, HH_HELP_CONTEXT, new IntPtr(topic));
        }
    }
}
