/*
 * Finds the local processes that hold a file open through the Windows Restart Manager.
 * WhoIsLocking registers the one path in a new session, asks RmGetList first without a buffer for
 * the count and then with an array of that size, and turns each listed process ID into a Process.
 * The session is ended in a finally block even when a step throws.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace FenvoDor
{
    /// <summary>
    /// Asks the Windows Restart Manager which processes hold a file open.
    /// </summary>
    internal static class RestartAPI
    {
        private const int CCH_RM_MAX_APP_NAME = 255;
        private const int CCH_RM_MAX_SVC_NAME = 63;
        private const int ERROR_MORE_DATA = 234;

        [StructLayout(LayoutKind.Sequential)]
        private struct RM_UNIQUE_PROCESS
        {
            public int dwProcessId;
            public System.Runtime.InteropServices.ComTypes.FILETIME ProcessStartTime;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct RM_PROCESS_INFO
        {
            public RM_UNIQUE_PROCESS Process;
            /// <summary>
            /// SizeConst counts characters including the terminating null, so the 255-character
            /// limit becomes a 256-character buffer; with the struct's CharSet.Unicode that is 512
            /// bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCH_RM_MAX_APP_NAME + 1)] public string strAppName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCH_RM_MAX_SVC_NAME + 1)] public string strServiceShortName;
            public int ApplicationType;
            public uint AppStatus;
            public uint TSSessionId;
            [MarshalAs(UnmanagedType.Bool)] public bool bRestartable;
        }

        [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
        private static extern int RmStartSession(out uint pSessionHandle, int dwSessionFlags, string strSessionKey);

        [DllImport("rstrtmgr.dll")]
        private static extern int RmEndSession(uint pSessionHandle);

        [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
        private static extern int RmRegisterResources(uint pSessionHandle, uint nFiles, string[] rgsFilenames, uint nApplications, [In] RM_UNIQUE_PROCESS[] rgApplications, uint nServices, string[] rgsServiceNames);

        [DllImport("rstrtmgr.dll")]
        private static extern int RmGetList(uint dwSessionHandle, out uint pnProcInfoNeeded, ref uint pnProcInfo, [In, Out] RM_PROCESS_INFO[] rgAffectedApps, ref uint lpdwRebootReasons);

        /// <summary>
        /// The processes that lock <paramref name="path"/>; empty when no local process does.
        /// </summary>
        public static List<Process> WhoIsLocking(string path)
        {
            var processes = new List<Process>();
            // A new GUID per call gives each session its own key.
            if (RmStartSession(out uint handle, 0, Guid.NewGuid().ToString()) != 0)
                throw new InvalidOperationException("Could not begin a Restart Manager session.");
            try
            {
                if (RmRegisterResources(handle, 1, new[] { path }, 0, null, 0, null) != 0)
                    throw new InvalidOperationException("Could not register the file with the Restart Manager.");
                uint needed, count = 0, reasons = 0;
                // With count 0 and no array, a return of 0 means no process holds the file and the
                // list stays empty; ERROR_MORE_DATA means needed now holds the number of entries.
                int res = RmGetList(handle, out needed, ref count, null, ref reasons);
                if (res == ERROR_MORE_DATA)
                {
                    var infos = new RM_PROCESS_INFO[needed];
                    // count tells RmGetList how many entries the array can take; on return it
                    // holds how many were written, which the loop below uses.
                    count = needed;
                    if (RmGetList(handle, out needed, ref count, infos, ref reasons) != 0)
                        throw new InvalidOperationException("Could not list the processes locking the file.");
                    for (int i = 0; i < count; i++)
                    {
                        // GetProcessById throws ArgumentException for a process that is no longer
                        // running, so such an entry is skipped instead of failing the whole
                        // lookup.
                        try { processes.Add(Process.GetProcessById(infos[i].Process.dwProcessId)); }
                        catch (ArgumentException) { } // the process has ended meanwhile
                    }
                }
                else if (res != 0)
                    throw new InvalidOperationException("Could not list the processes locking the file.");
            }
            finally
            {
                RmEndSession(handle);
            }
            return processes;
        }
    }
}
