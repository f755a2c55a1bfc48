/*
 * Declares the COM-visible dual interface through which a host drives version-control actions such
 * as adding, checking in and out, getting, diffing and querying files. The fixed GUID gives the
 * interface a stable identity for COM clients, and the dual type lets them call through either a
 * vtable or IDispatch.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using Solnolia.Common;
using Solnolia.Common.ClassLibs;
using Microsoft.TeamFoundation;
using Microsoft.TeamFoundation.Client;
using Microsoft.TeamFoundation.VersionControl.Client;
using Microsoft.TeamFoundation.VersionControl.Common;
using Microsoft.TeamFoundation.VersionControl.Controls;
using ServerPath = System.String;
using LocalPath = System.String;
using LocalVersion = System.String;
using WorkingFolderPath = System.String;
using ObreTo.ViewClasses;

namespace ObreTo.Interop
{
    [Guid("B71EE8A7-1E3F-42C0-BD67-2CABC05FE88F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISCC_TFS
    {
        #region Standard interface
        /// <summary>
        /// The only member without a session name; it receives the help file name.
        /// </summary>
        void Init(string strHelpFileName);
        /// <summary>
        /// Every other member names its session first, passes file lists, where present, as a count
        /// plus a string array, and reports its result code through nRes.
        /// </summary>
        void Add(string strSessionName, int nFiles, string[] astrFileNames, string strComment, out int nRes);
        void Diff(string strSessionName, string strFileName, int nOptions, out int nRes);
        void Get(string strSessionName, int nFiles, string[] astrFileNames, int nOptions, out int nRes);
        /// <summary>
        /// The ref parameters carry values in and may carry changed values back to the caller.
        /// </summary>
        void GetProjPath(string strSessionName, ref string strUser, ref string strProjName, ref string strLocalPath, ref string strAuxProjPath, bool bAllowChangePath, ref bool bNew, out int nRes);
        /// <summary>
        /// The file count is passed by ref and the list comes back as an out array.
        /// </summary>
        void GetProjectControlledFilesList(string strSessionName, string strLocalPath, ref int nFiles, out string[] astrControlledFiles, out int nRes);
        void History(string strSessionName, int nFiles, string[] astrFileNames, int nOptions, out int nRes);
        void OpenProject(string strSessionName, ref string strUser, string strProjName, string strLocalPath, ref string strAuxProjPath, string strComment, int nFlags, out int nRes);
        void Checkin(string strSessionName, int nFiles, string[] astrFileNames, string strComment, out int nRes);
        void Checkout(string strSessionName, int nFiles, string[] astrFileNames, string strComment, out int nRes);
        void CloseProject(string strSessionName, out int nRes);
        void IsMultiCheckoutEnabled(string strSessionName, out bool bMultiCheckout, out int nRes);
        void QueryInfo(string strSessionName, int nFiles, string[] astrFileNames, out int[] anStatus, out int nRes);
        void Remove(string strSessionName, int nFiles, string[] astrFileNames, out int nRes);
        void Rename(string strSessionName, string strFileName, string strNewName, out int nRes);
        void Uncheckout(string strSessionName, int nFiles, string[] astrFileNames, out int nRes);
        #endregion //Standard interface
    }
}
