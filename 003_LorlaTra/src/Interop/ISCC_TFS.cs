/*
 * Declares a COM-visible, dual version-control interface, so COM clients can call it either
 * through its vtable or late-bound through IDispatch. Every operation except Init takes a session
 * name first and reports its status through a trailing out int nRes instead of a return value.
 * Batch methods pass a count next to a string array of file names.
 */
using System.Runtime.InteropServices;

namespace LorlaTra.Interop
{
   /// <summary>
   /// The fixed Guid is the interface identity COM clients bind to, so changing it or reordering
   /// members breaks existing callers.
   /// </summary>
   [Guid("B71EE8A7-1E3F-42C0-BD67-2CABC05FE88F")]
   [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
   public interface ISCC_TFS
   {
      void Init(string strHelpFileName);

      /// <summary>
      /// nFiles is passed alongside astrFileNames as the element count, so callers must keep the
      /// two consistent.
      /// </summary>
      void Add(string strSessionName, int nFiles, string[] astrFileNames, string strComment, out int nRes);

      void Diff(string strSessionName, string strFileName, int nOptions, out int nRes);

      void Get(string strSessionName, int nFiles, string[] astrFileNames, int nOptions, out int nRes);

      /// <summary>
      /// The ref parameters are both inputs and outputs, so callers read back user, project name,
      /// local path and auxiliary path after the call.
      /// </summary>
      void GetProjPath(string strSessionName, ref string strUser, ref string strProjName, ref string strLocalPath, ref string strAuxProjPath, bool bAllowChangePath, ref bool bNew, out int nRes);

      void GetProjectControlledFilesList(string strSessionName, string strLocalPath, ref int nFiles, out string[] astrControlledFiles, out int nRes);

      void History(string strSessionName, int nFiles, string[] astrFileNames, int nOptions, out int nRes);

      void OpenProject(string strSessionName, ref string strUser, string strProjName, string strLocalPath, ref string strAuxProjPath, string strComment, int nFlags, out int nRes);

      void Checkin(string strSessionName, int nFiles, string[] astrFileNames, string strComment, out int nRes);

      void Checkout(string strSessionName, int nFiles, string[] astrFileNames, string strComment, out int nRes);

      void CloseProject(string strSessionName, out int nRes);

      void IsMultiCheckoutEnabled(string strSessionName, out bool bMultiCheckout, out int nRes);

      /// <summary>
      /// anStatus is allocated by the callee and comes back as an out array.
      /// </summary>
      void QueryInfo(string strSessionName, int nFiles, string[] astrFileNames, out int[] anStatus, out int nRes);

      void Remove(string strSessionName, int nFiles, string[] astrFileNames, out int nRes);

      void Rename(string strSessionName, string strFileName, string strNewName, out int nRes);

      void Uncheckout(string strSessionName, int nFiles, string[] astrFileNames, out int nRes);

   }
}
