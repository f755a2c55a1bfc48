/*
 * Exposes Team Foundation Server version control to a COM client as a set of source-control
 * operations, each reporting a numeric result through an out parameter. GetProjPath lets the user
 * pick a team project and writes the collection URI, workspace name and user into a '|'-separated
 * auxiliary path. OpenProject hands that path to SessionManager, which connects to the collection,
 * settles on a workspace and caches one Session per session name. The file operations look their
 * Session up by name, call the matching Workspace or VersionControlServer method, and turn
 * exceptions into negative SCC_E codes, often after showing the exception message in a message
 * box. CloseProject drops the session and, once none remain, marks the connection closed so the
 * next OpenProject connects again.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Net;
using System.Linq ;

using System.Windows.Forms;

using Microsoft.Win32;

using LorlaTra.ViewClasses;
using LorlaTra.Properties;

using Microsoft.TeamFoundation.Common;
using Microsoft.TeamFoundation.VersionControl.Client;
using Microsoft.TeamFoundation.VersionControl.Common;
using Microsoft.TeamFoundation.Client;
using Microsoft.TeamFoundation.Framework.Common;

using LorlaTra.Interop;
using System.Runtime.InteropServices;

namespace LorlaTra
{
	/// <summary>
	/// The class is COM-visible under a fixed GUID with ClassInterfaceType.None, so no class
	/// interface is generated and COM clients reach it only through ISCC_TFS.
	/// </summary>
	[ComVisible(true)]
	[Guid("94A4D21F-DE8A-4940-84B7-1AE7835B166B")]
	[ClassInterface(ClassInterfaceType.None)]
	public class SCC_TFS_17 : ISCC_TFS
	{
        
        /// <summary>
        /// Result codes returned through the nRes out parameters: SCC_OK is zero and every failure
        /// code is negative, so a caller can test for success by comparing with zero.
        /// </summary>
        public const int SCC_OK = 0;
        public const int SCC_E_INITIALIZEFAILED = (-1);
        public const int SCC_E_UNKNOWNPROJECT = (-2);
        public const int SCC_E_COULDNOTCREATEPROJECT = (-3);
        public const int SCC_E_NOTCHECKEDOUT = (-4);
        public const int SCC_E_ALREADYCHECKEDOUT = (-5);
        public const int SCC_E_FILEISLOCKED = (-6);
        public const int SCC_E_FILEOUTEXCLUSIVE = (-7);
        public const int SCC_E_ACCESSFAILURE = (-8);
        public const int SCC_E_CHECKINCONFLICT = (-9);
        public const int SCC_E_FILEALREADYEXISTS = (-10);
        public const int SCC_E_FILENOTCONTROLLED = (-11);
        public const int SCC_E_FILEISCHECKEDOUT = (-12);
        public const int SCC_E_NOSPECIFIEDVERSION = (-13);
        public const int SCC_E_OPNOTSUPPORTED = (-14);
        public const int SCC_E_NONSPECIFICERROR = (-15);
        public const int SCC_E_OPNOTPERFORMED = (-16);
        public const int SCC_E_TYPENOTSUPPORTED = (-17);
        public const int SCC_E_VERIFYMERGE = (-18);
        public const int SCC_E_FIXMERGE = (-19);
        public const int SCC_E_SHELLFAILURE = (-20);
        public const int SCC_E_INVALIDUSER = (-21);
        public const int SCC_E_PROJECTALREADYOPEN = (-22);
        public const int SCC_E_PROJSYNTAXERR = (-23);
        public const int SCC_E_INVALIDFILEPATH = (-24);
        public const int SCC_E_PROJNOTOPEN = (-25);
        public const int SCC_E_NOTAUTHORIZED = (-26);
        public const int SCC_E_FILESYNTAXERR = (-27);
        public const int SCC_E_FILENOTEXIST = (-28);
        public const int SCC_E_CONNECTIONFAILURE = (-29);
        public const int SCC_E_UNKNOWNERROR = (-30);
        public const int SCC_E_BACKGROUNDGETINPROGRESS = (-31);

        /// <summary>
        /// Returned whenever no Session can be found or built for a session name; it shares the
        /// value -25 with SCC_E_PROJNOTOPEN, so a caller receiving -25 sees the same number for
        /// both.
        /// </summary>
        public const int SCC_TFS_E_NOWORKSPACE = (-25);


        /// <summary>
        /// Status values written by QueryInfo: INVALID is -1, NOTCONTROLLED is 0, and the rest are
        /// distinct powers of two so they can be OR-ed, as in RENAMED | CONTROLLED = 16384 | 1 =
        /// 16385.
        /// </summary>
        public const int SCC_STATUS_INVALID = (-1);          // at least one file is invalid (i.e. the file does not exist)
        public const int SCC_STATUS_NOTCONTROLLED = 0;             // at least one file is not controlled
        public const int SCC_STATUS_CONTROLLED = 1;             // at least one file is controlled
        public const int SCC_STATUS_CHECKEDOUT = 2;             // at least one file is checked-out
        public const int SCC_STATUS_OUTOTHER = 4;             // at least one file is checked-out by another user (exclusive or multiple)
        public const int SCC_STATUS_OUTEXCLUSIVE = 8;             // at least one file is checked-out by another user (exclusive)
        public const int SCC_STATUS_OUTMULTIPLE = 16;            // at least one file is checked-out by another user (multiple)
        public const int SCC_STATUS_OUTOFDATE = 32;            // at least one file is out-of-date
        public const int SCC_STATUS_DELETED = 64;            // at least one file has been deleted from the local project, but is checked-in
        public const int SCC_STATUS_LOCKED = 128;           // at least one file is locked
        public const int SCC_STATUS_MERGED = 256;           // at least one file contains merges
        public const int SCC_STATUS_SHARED = 512;           // at least one file is shared with a different project
        public const int SCC_STATUS_PINNED = 1024;          // at least one file is pinned to specific version
        public const int SCC_STATUS_MODIFIED = 2048;          // at least one file has been modified since it was checked-out
        public const int SCC_STATUS_OUTBYUSER = 4096;          // at least one file is checked-out by specificed user
        public const int SCC_STATUS_NOMERGE = 8192;          // at least one file has no merge provider
        public const int SCC_STATUS_RENAMED = 16384;         // at least one file was renamed

        /// <summary>
        /// Bit flags in the nOptions argument of Get and History; Get maps them onto TFS GetOptions
        /// and RecursionType, so 0x05 asks for GetAll plus Overwrite without recursion.
        /// </summary>
        public const int SCC_GET_ALL = 0x01;      // get the current version of every file in the project, regardless of whether or not it is checked-in
        public const int SCC_GET_RECURSIVE = 0x02;      // descend through all subprojects
        public const int SCC_GET_OVERWRITE = 0x04;      // overwrite writable files

        /// <summary>
        /// One SessionManager holds the connection and all sessions for this object, so every
        /// operation on this instance shares the same collection, workspace and user.
        /// </summary>
        private SessionManager m_SessionManager;
        /// <summary>
        /// Set by Init and passed on to the history dialog.
        /// </summary>
        private String m_strHelpFileName;

        public SCC_TFS_17()
        {
            m_DefaultSelectionProvider = new DefaultSelectionProvider();
            m_SessionManager = new SessionManager();
        }


        #region Action MAKE

        #region InternalClass
        /// <summary>
        /// Supplies the TeamProjectPicker with the server, collection and projects chosen last
        /// time; GetProjPath fills it after a successful pick and installs it in the picker only
        /// once DefaultServerUri is set.
        /// </summary>
        public class DefaultSelectionProvider : ITeamProjectPickerDefaultSelectionProvider
		{
			protected Guid m_DefaultCollectionID;
			protected List<string> m_listDefaultProjects;
			protected Uri m_DefaultServerUri;

			#region Accessors
			public Guid DefaultCollectionID
			{
				set { m_DefaultCollectionID = value; }
				get { return (m_DefaultCollectionID); }
			}

			public List<string> ListDefaultProjects
			{
				set { m_listDefaultProjects = value; }
				get { return (m_listDefaultProjects); }
			}


			public Uri DefaultServerUri
			{
				set { m_DefaultServerUri = value; }
				get { return (m_DefaultServerUri); }
			}

			#endregion


			/// <summary>
			/// Constructor, initialize members
			/// </summary>
			public DefaultSelectionProvider()
			{
				m_DefaultCollectionID = new Guid();
				m_listDefaultProjects = null;
				m_DefaultServerUri = null;
			}


			/// <summary>
			/// Constructor, initialize members
			/// </summary>
			/// <param name="DefaultCollectionID"></param>
			/// <param name="listDefaultProjects"></param>
			/// <param name="DefaultServerUri"></param>
			public DefaultSelectionProvider(Guid DefaultCollectionID, List<string> listDefaultProjects, Uri DefaultServerUri)
			{
				m_DefaultCollectionID = DefaultCollectionID;
				m_listDefaultProjects = listDefaultProjects;
				m_DefaultServerUri = DefaultServerUri;
			}


			/// <summary>
			/// Implement ITeamProjectPickerDefaultSelectionProvider.GetDefaultCollectionId()
			/// </summary>
			/// <param name="instanceUri"></param>
			/// <returns></returns>
			public Guid? GetDefaultCollectionId(Uri instanceUri)
			{
				// Returns the stored collection ID whatever instanceUri is passed.
				return (m_DefaultCollectionID);
			}

			/// <summary>
			/// Implement ITeamProjectPickerDefaultSelectionProvider.GetDefaultProjects()
			/// </summary>
			/// <param name="collectionId"></param>
			/// <returns></returns>
			public IEnumerable<string> GetDefaultProjects(Guid collectionId)
			{
				// Within this class, GetProjPath sets this list in the same step as
				// DefaultServerUri, so when the provider is installed in the picker the list has
				// been assigned.
				return (m_listDefaultProjects.AsEnumerable());
			}

			/// <summary>
			/// Implement ITeamProjectPickerDefaultSelectionProvider.GetDefaultServerUri()
			/// </summary>
			/// <returns></returns>
			public Uri GetDefaultServerUri()
			{
				return (m_DefaultServerUri);
			}


		}


		/// <summary>
		/// Owns the single TFS connection and a cache of Session objects keyed by session name;
		/// ConnectTeamProjectCollection must succeed before GetSession or CreateSession can return
		/// anything.
		/// </summary>
		protected class SessionManager
		{
			/// <summary>
			/// Sessions are cached here only after a workspace was found for them, so a failed
			/// lookup is retried on the next call.
			/// </summary>
			private Dictionary<String, Session> m_dictSessions;
			/// <summary>
			/// Shared by all sessions; GetSession returns null whenever this is null, which is the
			/// state after CloseConnection.
			/// </summary>
			private TfsTeamProjectCollection m_TeamProjectCollection;
			private Boolean m_bConnected;
			/// <summary>
			/// Workspace name fixed during connection and used by GetSession to build every new
			/// Session.
			/// </summary>
			private String m_strWorkspace;
			private String m_strUser;

            /// <summary>
            /// Holds the authenticated identity as "Domain\Account" after a successful connection;
            /// QueryInfo compares it with lock owners.
            /// </summary>
            public String User
            {
                get { return m_strUser; }
                set { m_strUser = value; }
            }
            public SessionManager()
			{
				m_dictSessions = new Dictionary<string, Session>();
				m_TeamProjectCollection = null;
				m_bConnected = false;
				m_strWorkspace = "";
				m_strUser = "";
            }

			public Boolean IsConnected()
			{
				return (m_bConnected);
			}

			public int ConnectTeamProjectCollection(ref String strAuxProjPath)
			{
				// An existing connection is reused as is, and the path is left unchanged in that
				// case.
				if (IsConnected() == true)
				{
					return (SCC_OK);
				}


				int nIndex = strAuxProjPath.IndexOf("|");
				if (nIndex == -1)
				{
					return (SCC_E_PROJSYNTAXERR);
				}

                int nLastIndex = strAuxProjPath.IndexOf("|", nIndex + 1);
				if (nLastIndex == -1)
				{
					return (SCC_E_PROJSYNTAXERR);
				}

                TfsTeamProjectCollection TPC = null;


                System.Net.ICredentials credentials = new System.Net.CredentialCache();
                if (credentials == null)
                {
                    return SCC_E_NOTAUTHORIZED;
                }

                try
                {
                    // The text before the first '|' must parse as a URI; a malformed one throws
                    // here, is shown to the user and reported as a connection failure.
                    TPC = new TfsTeamProjectCollection(new Uri(strAuxProjPath.Substring(0, nIndex)));
				}
                catch (System.Exception ex)
                {
					MessageBox.Show(ex.Message);
					return (SCC_E_CONNECTIONFAILURE);
                }


                try
				{
					// Any exception from Authenticate is reported as not authorized, without a
					// message.
					TPC.Authenticate();
				}
                catch (System.Exception)
				{
					return (SCC_E_NOTAUTHORIZED);
				}

				if (TPC.HasAuthenticated == false)
				{
					return (SCC_E_NOTAUTHORIZED);
				}
                // The user name is built from the identity's Domain and Account attributes, joined
                // by a backslash.
                m_strUser = TPC.AuthorizedIdentity.GetAttribute("Domain","") + "\\" + TPC.AuthorizedIdentity.GetAttribute("Account","") ;


                VersionControlServer vcs = null;
                Microsoft.TeamFoundation.VersionControl.Client.Workspace workspace = null;
                try
                {
					workspace = null;
					vcs = TPC.GetService<VersionControlServer>();
					// Takes the text between the two separators, "MyWs" in the example, as the
					// workspace name for this user; if GetWorkspace returns null without throwing,
					// m_strWorkspace keeps its earlier value.
					String strAuxWks = strAuxProjPath.Substring(nIndex + 1, nLastIndex - nIndex - 1);
					workspace = vcs.GetWorkspace(strAuxWks, m_strUser);
					if (workspace != null)
					{
						m_strWorkspace = workspace.Name;
					}
				}

                catch (System.Exception)
                {
					// If the named workspace cannot be opened, the user's workspaces on this
					// machine (by DNS host name) are listed instead.
					DlgChooseWorkspace dlgChoiceWs = new DlgChooseWorkspace();
					Microsoft.TeamFoundation.VersionControl.Client.Workspace[] workspaces = vcs.QueryWorkspaces(null, m_strUser, Dns.GetHostName().ToString());

                    // With several candidates the user chooses in a dialog, with exactly one it is
                    // taken directly, and with none the name from the path is kept.
                    if (workspaces.GetLength(0) > 1)
					{

						foreach (Workspace ws in workspaces)
						{
							dlgChoiceWs.AddChoiceWorkspaces(ws.Name);
						}

						if (DialogResult.Cancel == dlgChoiceWs.ShowDialog())
						{
							// Cancelling keeps the name from the path but fails the connection;
							// m_bConnected stays false, so the next call goes through the whole
							// sequence again.
							m_strWorkspace = strAuxProjPath.Substring(nIndex + 1, nLastIndex - nIndex - 1);
							return (SCC_E_CONNECTIONFAILURE);
						}
						else
						{
							m_strWorkspace = dlgChoiceWs.strSelectedWorkspace;
						}

					}
					else if (workspaces.GetLength(0) == 1)
					{
						m_strWorkspace = workspaces[0].Name;
					}

					else
					{
						m_strWorkspace = strAuxProjPath.Substring(nIndex + 1, nLastIndex - nIndex - 1);
					}

				}

                // A previously held collection object is disposed before the new one replaces it.
                if (m_TeamProjectCollection != null)
				{
					m_TeamProjectCollection.Dispose();
				}

                strAuxProjPath = strAuxProjPath.Substring(0, nIndex + 1) + m_strWorkspace + "|" + m_strUser ;

				m_TeamProjectCollection = TPC;
				try
				{
					// The new collection is already stored when Connect runs, so if Connect
					// throws, the field holds it while m_bConnected stays false.
					m_TeamProjectCollection.Connect(ConnectOptions.IncludeServices);
				}
                catch (System.Exception ex)
                {
					MessageBox.Show(ex.Message);
					return (SCC_E_CONNECTIONFAILURE);
                }

                // The connected flag is set only after every step has succeeded, which is what
                // makes the early return at the top of the method safe to take.
                m_bConnected = true;
				return (SCC_OK);
			}


			/// <summary>
			/// Builds or fetches the session through GetSession, then derives its multiple-checkout
			/// flag from the team project that owns strProjectName, a server path such as "$/Proj";
			/// any failure while deriving leaves the flag false.
			/// </summary>
			public Session CreateSession(String strSessionName, String strProjectName)
			{
				Session session = GetSession(strSessionName);
				if (session == null)
				{
					return (null);
				}
				session.MultipleCheckoutEnabled = false;
				try
				{
					// Maps the server path to a local folder in the session's workspace; an
					// unmapped project yields an empty result and leaves the flag false.
					String strLocalPath = session.Workspace.GetLocalItemForServerItem(strProjectName);
					if (String.IsNullOrEmpty(strLocalPath) == false)
					{
						TeamProject teamProject = session.Workspace.GetTeamProjectForLocalPath(strLocalPath);
						if (teamProject != null)
						{
							// Multiple checkout is enabled exactly when the team project does not
							// enforce exclusive checkout.
							session.MultipleCheckoutEnabled = !(teamProject.ExclusiveCheckout);
						}
					}
				}
                catch (System.Exception)
                {
				}
				return (session);
			}

			/// <summary>
			/// Returns the cached session for the name, or creates one from the stored workspace
			/// name and user; returns null when not connected or when the workspace cannot be
			/// found.
			/// </summary>
			public Session GetSession(String strSessionName)
			{
				Session session = null;
				if (m_TeamProjectCollection == null)
				{
					return (null);
				}
				// A cache hit returns at once, without checking that the connection is still open.
				Boolean bRet = m_dictSessions.TryGetValue(strSessionName, out session);
				if (bRet == false)
				{
					VersionControlServer vcs = null;
					try
					{
						vcs = m_TeamProjectCollection.GetService<Microsoft.TeamFoundation.VersionControl.Client.VersionControlServer>();
					}
                    catch (System.Exception ex)
                    {
						MessageBox.Show(ex.Message);
						MessageBox.Show("could not get VersionControlServer instance !");
					}
					if (vcs != null)
					{
						Workspace workspace = null;
						try
						{
							// Exceptions here are swallowed, so a missing workspace simply results
							// in a null session.
							workspace = vcs.GetWorkspace(m_strWorkspace, m_strUser);
						}
						catch (System.Exception )
						{
						}
						if (workspace != null)
						{
							session = new Session(workspace, false);
							// Refreshes the local workstation's cached workspace information for
							// this user, which mapping lookups from local paths rely on.
							Workstation.Current.EnsureUpdateWorkspaceInfoCache(vcs, m_strUser);

							// The session is cached only on success, so later operations reuse
							// this workspace object.
							m_dictSessions.Add(strSessionName, session);

						}
					}
				}

				return (session);
			}


			/// <summary>
			/// Removing an unknown name does nothing; once the last session is gone the connection
			/// is closed.
			/// </summary>
			public void CloseSession(String strSessionName)
			{
				m_dictSessions.Remove(strSessionName);
				if (m_dictSessions.Count == 0)
				{
					CloseConnection();
				}
			}

			/// <summary>
			/// Drops the collection reference without disposing it and clears the flag; sessions
			/// still in the dictionary keep their workspace objects, but GetSession returns null
			/// until the next connection.
			/// </summary>
			public void CloseConnection()
			{
				m_bConnected = false;
				try
				{
					m_TeamProjectCollection = null;
				}
                catch (System.Exception)
                {
				}
			}
		}

		/// <summary>
		/// Pairs a TFS workspace with the multiple-checkout flag reported by
		/// IsMultiCheckoutEnabled; sessions built by GetSession alone start with the flag false.
		/// </summary>
		protected class Session
		{
			private bool m_bMultipleCheckoutEnabled;
			private Workspace workspace;

			public Boolean MultipleCheckoutEnabled
			{
				set { m_bMultipleCheckoutEnabled = value; }
				get { return (m_bMultipleCheckoutEnabled); }
			}

			public Workspace Workspace
			{
				get { return workspace; }
				set { workspace = value; }
			}

			public Session(Workspace workspace, bool bMultipleCheckoutEnabled)
			{
				this.workspace = workspace;
				this.MultipleCheckoutEnabled = bMultipleCheckoutEnabled;
			}
		}

		#endregion

		/// <summary>
		/// Survives across GetProjPath calls on this instance, so the picker opens on the last
		/// selection.
		/// </summary>
		protected DefaultSelectionProvider m_DefaultSelectionProvider;

		#endregion

		#region Action DEFINE

		/// <summary>
		/// Interface to Sourcecontrol-Interface, is called when dll is initialized
		/// </summary>
		/// <param name="strHelpFileName"></param>
        public void Init(String strHelpFileName)
        {
            // Only stores the help file name; no connection is made here.
            m_strHelpFileName = strHelpFileName;
        }

		/// <summary>
		/// Interface to Sourcecontrol-Interface, is called to Add a File to the Source Safe Project
		/// </summary>
		/// <param name="strSessionName"></param>
		/// <param name="nFiles"></param>
		/// <param name="astrFileNames"></param>
		/// <param name="strComment"></param>
		/// <param name="nRes"></param>
		public void Add(String strSessionName, Int32 nFiles, String[] astrFileNames, String strComment, out Int32 nRes)
        {
			// Each file operation starts this way: without a session for the name, it returns
			// SCC_TFS_E_NOWORKSPACE and touches nothing.
			Session session = m_SessionManager.GetSession(strSessionName);
			if (session == null)
			{
				nRes = SCC_TFS_E_NOWORKSPACE;
				return;
			}
			try
			{
				// PendAdd only queues pending adds in the workspace; nothing reaches the server
				// until Checkin.
				session.Workspace.PendAdd(astrFileNames);
			}
            catch (System.Exception ex)
            {
				MessageBox.Show(ex.Message);
				nRes = SCC_E_OPNOTPERFORMED;
				return;
			}
            nRes = SCC_OK;
        }

		/// <summary>
		/// Interface to Sourcecontrol-Interface, is called to Open Diff Dialog
		/// </summary>
		/// <param name="strSessionName"></param>
		/// <param name="strFileName"></param>
		/// <param name="nOptions"></param>
		/// <param name="nRes"></param>
		public void Diff(String strSessionName, String strFileName, Int32 nOptions, out Int32 nRes)
        {
			Session session = m_SessionManager.GetSession(strSessionName);
			if (session == null)
			{
				nRes = SCC_TFS_E_NOWORKSPACE;
				return;
			}
			nRes = SCC_OK;
			try
			{
				// Compares the latest server version of the file's server item with the local file
				// in the visual diff; the server path is looked up from the local file name.
				Difference.VisualDiffFiles(
						session.Workspace.VersionControlServer, 
						session.Workspace.TryGetServerItemForLocalItem(strFileName),
						VersionSpec.Latest, 
						strFileName,
						null
						);
			}
            catch (System.Exception ex)
            {
				MessageBox.Show(ex.Message);
				nRes = SCC_E_OPNOTPERFORMED;
			}

		}


		/// <summary>
		/// Interface to Sourcecontrol-Interface, is called to Get
		/// </summary>
		/// <param name="strSessionName"></param>
		/// <param name="nFiles"></param>
		/// <param name="astrFileNames"></param>
		/// <param name="nOptions"></param>
		/// <param name="nRes"></param>
		public void Get(String strSessionName, Int32 nFiles, String[] astrFileNames, Int32 nOptions, out Int32 nRes)
        {
			Session session = m_SessionManager.GetSession(strSessionName);
			if (session == null)
			{
				nRes = SCC_TFS_E_NOWORKSPACE;
				return;
			}
			// Translates the SCC flags into TFS options; for example, nOptions = 0x06 yields
			// Overwrite with full recursion, and 0 gets the latest version with no options and no
			// recursion.
			GetOptions options = 0;
			if ((nOptions & SCC_GET_ALL) != 0)
			{
				options = options | GetOptions.GetAll;
			}

			if ((nOptions & SCC_GET_OVERWRITE) != 0)
			{
				options = options | GetOptions.Overwrite;
			}
			Microsoft.TeamFoundation.VersionControl.Client.RecursionType recursion = 0;

			if ((nOptions & SCC_GET_RECURSIVE) != 0)
			{
				recursion = recursion | Microsoft.TeamFoundation.VersionControl.Client.RecursionType.Full;
			}
			try
			{

				// Fetches the latest version for all listed files; any exception is shown and
				// reported as not performed.
				session.Workspace.Get(astrFileNames, VersionSpec.Latest, recursion, options);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
				nRes = SCC_E_OPNOTPERFORMED;
				return;
			}


			nRes = SCC_OK;
        }


		/// <summary>
		/// Interface to Sourcecontrol-Interface, is called to show History
		/// </summary>
		/// <param name="strSessionName"></param>
		/// <param name="nFiles"></param>
		/// <param name="astrFileNames"></param>
		/// <param name="nOptions"></param>
		/// <param name="nRes"></param>
		public void History(String strSessionName, Int32 nFiles, String[] astrFileNames, Int32 nOptions, out Int32 nRes)
        {
			Session session = m_SessionManager.GetSession(strSessionName);
			if (session == null)
			{
				nRes = SCC_TFS_E_NOWORKSPACE;
				return;
			}
			RecursionType recursion = 0;
			if ((nOptions & SCC_GET_RECURSIVE) != 0)
			{
				recursion = recursion | RecursionType.Full;
			}
			
			try
			{
				// Only the first file name is used; the query asks for non-deleted items with full
				// recursion, latest version, no user filter and up to int.MaxValue changesets,
				// including change details. An empty array throws here and is reported as not
				// performed.
				var history =
				session.Workspace.VersionControlServer.QueryHistory(astrFileNames[0], VersionSpec.Latest,
				(int)DeletedState.NonDeleted, RecursionType.Full, null, null, null/*2-nd version*/, int.MaxValue, true, false);

				// The dialog gets the workspace so it can act on the history entries; the method
				// returns only after the modal dialog closes.
				DlgHistory dlgHistory = new DlgHistory(m_strHelpFileName, history, astrFileNames[0], session.Workspace);

				dlgHistory.ShowDialog();

			}
            catch (System.Exception ex)
            {
				MessageBox.Show(ex.Message);
				nRes = SCC_E_OPNOTPERFORMED;
				return;
			}
			nRes = SCC_OK;
        }




		/// <summary>
		/// Interface to Sourcecontrol-Interface, is called when Project is opened
		/// </summary>
		/// <param name="strSessionName"></param>
		/// <param name="strUser"></param>
		/// <param name="strProjName"></param>
		/// <param name="strLocalPath"></param>
		/// <param name="strAuxProjPath"></param>
		/// <param name="strComment"></param>
		/// <param name="nFlags"></param>
		/// <param name="nRes"></param>
		public void OpenProject(String strSessionName, ref String strUser, String strProjName,
					   String strLocalPath, ref String strAuxProjPath, String strComment, Int32 nFlags, out Int32 nRes)
        {

			// Connection must come before the session: CreateSession relies on the collection and
			// workspace that ConnectTeamProjectCollection stores, and strAuxProjPath comes back
			// rewritten to the workspace and user actually used.
			nRes = m_SessionManager.ConnectTeamProjectCollection(ref strAuxProjPath);
			if (nRes != SCC_OK)
			{
				return;
			}
			strUser = m_SessionManager.User;
			// Reports the authenticated user back to the caller, then creates the session; a
			// failed creation after a successful connection reports SCC_TFS_E_NOWORKSPACE.
			Session session = m_SessionManager.CreateSession(strSessionName, strProjName);
			if (session == null)
			{
				nRes = SCC_TFS_E_NOWORKSPACE;
			}
		}


		/// <summary>
		/// Interface to Sourcecontrol-Interface, is called to CheckOut a File
		/// </summary>
		/// <param name="strSessionName"></param>
		/// <param name="nFiles"></param>
		/// <param name="astrFileNames"></param>
		/// <param name="strComment"></param>
		/// <param name="nRes"></param>
		public void Checkout(String strSessionName, Int32 nFiles, String[] astrFileNames, String strComment, out Int32 nRes)
        {
			Session session = m_SessionManager.GetSession(strSessionName);
			if (session == null)
			{
				nRes = SCC_TFS_E_NOWORKSPACE;
				return;
			}
			try
			{
				// PendEdit returns how many edits were pended, so zero, as for files not under
				// control, counts as not checked out, the same as an exception.
				if (session.Workspace.PendEdit(astrFileNames) == 0)
				{
					nRes = SCC_E_NOTCHECKEDOUT;
					return;
				}
			}
            catch (System.Exception )
            {
				nRes = SCC_E_NOTCHECKEDOUT;
				return;
            }

            nRes = SCC_OK;
        }


		/// <summary>
		/// Interface to Sourcecontrol-Interface, is called to Destroy (TF.exe destroy)
		/// </summary>
		/// <param name="strSessionName"></param>
		/// <param name="strFileToDestroy"></param>
		/// <param name="nRes"></param>
		public void Destroy(String strSessionName, String strFileToDestroy, out Int32 nRes)
        {
			Session session = m_SessionManager.GetSession(strSessionName);
			if (session == null)
			{
				nRes = SCC_TFS_E_NOWORKSPACE;
				return;
			}

			try
			{
				// Destroy works on server paths, so a local file that does not map to a server
				// item is refused before anything is sent.
				String strServerPath = session.Workspace.TryGetServerItemForLocalItem(strFileToDestroy);
				if (String.IsNullOrEmpty(strServerPath))
				{
					nRes = nRes = SCC_E_OPNOTPERFORMED;
					return;
				}
				// Permanently destroys the server item and everything below it, and starts server
				// cleanup without listing destroyed items.
				session.Workspace.VersionControlServer.Destroy(new ItemSpec(strServerPath, RecursionType.Full), VersionSpec.Latest, null, DestroyFlags.StartCleanup | DestroyFlags.Silent);
			}
			catch (System.Exception)
			{
				nRes = SCC_E_OPNOTPERFORMED;
				return;
			}
			nRes = SCC_OK;
        }

		/// <summary>
		/// Interface to Sourcecontrol-Interface, is called to Remove a File from Sourcecontrol-System
		/// </summary> 
		/// <param name="strSessionName"></param>
		/// <param name="nFiles"></param>
		/// <param name="astrFileNames"></param>
		/// <param name="nRes"></param>
		public void Remove(String strSessionName, Int32 nFiles, String[] astrFileNames, out Int32 nRes)
        {
			Session session = m_SessionManager.GetSession(strSessionName);
			if (session == null)
			{
				nRes = SCC_TFS_E_NOWORKSPACE;
				return;
			}
			try
			{
				// Pends deletes one level deep without taking a lock; the delete reaches the
				// server only with a later check-in.
				session.Workspace.PendDelete(astrFileNames, RecursionType.OneLevel, Microsoft.TeamFoundation.VersionControl.Client.LockLevel.None, false);
			}
            catch (System.Exception ex)
            {
				MessageBox.Show(ex.Message);
				nRes = SCC_E_OPNOTPERFORMED;
				return;
			}
			nRes = SCC_OK;
        }


		/// <summary>
		/// Interface to Sourcecontrol-Interface, is called to rename a File in Sourcecontrol-System
		/// </summary>
		/// <param name="strSessionName"></param>
		/// <param name="strFileName"></param>
		/// <param name="strNewName"></param>
		/// <param name="nRes"></param>
		public void Rename(String strSessionName, String strFileName, String strNewName, out Int32 nRes)
        {

			Session session = m_SessionManager.GetSession(strSessionName);
			if (session == null)
			{
				nRes = SCC_TFS_E_NOWORKSPACE;
				return;
			}
			try
			{
				// Only pends the rename; both names are handed to the workspace unchanged.
				session.Workspace.PendRename(strFileName, strNewName);
			}
            catch (System.Exception ex)
            {
				MessageBox.Show(ex.Message);
				nRes = SCC_E_OPNOTPERFORMED;
				return;
			}
			nRes = SCC_OK;
        }


		/// <summary>
		/// Interface to Sourcecontrol-Interface, is called to undo Check Out of Files
		/// </summary>
		/// <param name="strSessionName"></param>
		/// <param name="nFiles"></param>
		/// <param name="astrFileNames"></param>
		/// <param name="nRes"></param>
		public void Uncheckout(String strSessionName, Int32 nFiles, String[] astrFileNames, out Int32 nRes)
        {
			Session session = m_SessionManager.GetSession(strSessionName);
			if (session == null)
			{
				nRes = SCC_TFS_E_NOWORKSPACE;
				return;
			}
			try
			{
				// Undo reverts every pending change on the listed files, not only edits, and
				// discards the local modifications.
				session.Workspace.Undo(astrFileNames);
			}
			catch (System.Exception)
			{
				nRes = SCC_E_OPNOTPERFORMED;
				return;
			}
			nRes = SCC_OK;
        }


		/// <summary>
		/// Interface to Sourcecontrol-Interface, is called to CheckIn files of Project in Sourcecontrol-System
		/// </summary>
		/// <param name="strSessionName"></param>
		/// <param name="nFiles"></param>
		/// <param name="astrFileNames"></param>
		/// <param name="strComment"></param>
		/// <param name="nRes"></param>
		public void Checkin(String strSessionName, Int32 nFiles, String[] astrFileNames, String strComment, out Int32 nRes)
        {
			Session session = m_SessionManager.GetSession(strSessionName);
			if (session == null)
			{
				nRes = SCC_TFS_E_NOWORKSPACE;
				return;
			}
			try
			{
				// Pends adds first so that new files are part of the check-in together with any
				// edits already pended.
				session.Workspace.PendAdd(astrFileNames);

				PendingChange[] changes = session.Workspace.GetPendingChanges(astrFileNames);
				// With no pending changes for the files nothing is checked in, and the method
				// still reports SCC_OK.
				if (changes.Length > 0)
				{
					//Before checking in, evaluate conflicts if exist.
					CheckinEvaluationResult checkinEvaluationResult = session.Workspace.EvaluateCheckin(CheckinEvaluationOptions.All, null,
						changes, null, null, null);

					// Only conflicts that can be resolved are offered to the user; others are
					// skipped here.
					foreach (CheckinConflict conflict in checkinEvaluationResult.Conflicts)
					{
						//only work with resolvable ones.
						if (conflict.Resolvable == true)
						{
							string strLocalItem = session.Workspace.TryGetLocalItemForServerItem(conflict.ServerItem);
							if (String.IsNullOrEmpty(strLocalItem) == false)
							{
								// Asks per conflicting local file whether to merge it before the
								// check-in goes on.
								DialogResult res = MessageBox.Show(string.Format(Resources.STR_MERGEREQUESTFORMAT, strLocalItem), 
									Resources.STR_SOURCECONTROL, MessageBoxButtons.OKCancel);
								if (res == DialogResult.Cancel)
								{
									// Cancel stops asking about further conflicts, but the
									// check-in below still runs with the changes gathered so far.
									break;
								}
								try
								{
									var arrayFiles = new[] { strLocalItem };
									// The merge is attempted only when exactly one workspace
									// conflict exists for the file; errors here are shown but do
									// not stop the check-in.
									Conflict[] conflicts = session.Workspace.QueryConflicts(arrayFiles, false);
									//resolve them automatically.
									if ((conflicts.Length == 1) && session.Workspace.MergeContent(conflicts[0], true))
									{
										conflicts[0].Resolution = Resolution.AcceptMerge;
										Conflict[] nonResolved;
										// Accepts the merged content as the resolution; conflicts
										// reported back as unresolved are not examined.
										session.Workspace.ResolveConflict(conflicts[0], out nonResolved);
									}
								}
                                catch (System.Exception ex)
                                {
									MessageBox.Show(ex.Message);
								}
							}
						}
					}
					//then check in.
					session.Workspace.CheckIn(changes, strComment);
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
				nRes = SCC_E_OPNOTPERFORMED;
				return;
			}
			nRes = SCC_OK;
        }


		/// <summary>
		/// Interface to Sourcecontrol-Interface, is called to close Project
		/// </summary>
		/// <param name="strSessionName"></param>
		/// <param name="nRes"></param>
		public void CloseProject(String strSessionName, out Int32 nRes)
        {
			// Always reports SCC_OK, even for an unknown session name.
			m_SessionManager.CloseSession(strSessionName);
            nRes = SCC_OK;
        }


		/// <summary>
		/// Interface to Sourcecontrol-Interface, is called when SCC-System needs to know Project Path
		/// </summary>
		/// <param name="strProjectName"></param>
		/// <param name="strUser"></param>
		/// <param name="strProjName"></param>
		/// <param name="strLocalPath"></param>
		/// <param name="strAuxProjPath"></param>
		/// <param name="bAllowChangePath"></param>
		/// <param name="bNew"></param>
		/// <param name="nRes"></param>
		public void GetProjPath(String strProjectName, ref String strUser, ref String strProjName, ref String strLocalPath,
						   ref String strAuxProjPath, Boolean bAllowChangePath, ref Boolean bNew, out Int32 nRes)
        {

			// Lets the user pick one team project and returns its server path, the user, and an
			// auxiliary path "collectionUri|workspace|user" that OpenProject later parses; after
			// the first success the picker opens on the previous selection.
			var picker = new TeamProjectPicker(TeamProjectPickerMode.SingleProject, false);
			if (m_DefaultSelectionProvider.GetDefaultServerUri() != null)
			{
				picker.SetDefaultSelectionProvider(m_DefaultSelectionProvider);
			}

			if (picker.ShowDialog() == DialogResult.Cancel)
			{
				nRes = SCC_E_OPNOTPERFORMED;
				return;
			}

			TfsTeamProjectCollection TPC = picker.SelectedTeamProjectCollection;

			// EnsureAuthenticated runs outside any try block, so an exception here leaves this
			// method without setting nRes.
			TPC.EnsureAuthenticated();
			if (TPC.HasAuthenticated == false)
			{
				nRes = SCC_E_NOTAUTHORIZED;
				return;
			}
			var vcs = (VersionControlServer)TPC.GetService(typeof(VersionControlServer));

			if (vcs == null)
			{
				nRes = SCC_E_NONSPECIFICERROR;
				return;
			}
			var selectedProjects = picker.SelectedProjects;
			if (selectedProjects.Any() == false)
			{
				nRes = SCC_E_OPNOTPERFORMED;
				return;
			}



			// Only the first selected project is used; its server path is "$/" plus its name, e.g.
			// "$/Proj".
			var strSourcePath = "$/" + selectedProjects.First().Name;
			strUser = vcs.AuthorizedUser;
			// The auxiliary path starts with the collection URI; the workspace and user parts are
			// appended below.
			strAuxProjPath = TPC.Uri.ToString();
			Workspace workspace = null;

			try
			{
				workspace = null;
				// Looks up the workspace that maps strLocalPath; if the path is not in any
				// workspace this throws and the workspace dialog below is used instead.
				workspace = vcs.GetWorkspace(strLocalPath);
				if (workspace != null)
				{
					strAuxProjPath += "|" + workspace.Name + "|" + strUser;
				}


			}
            catch (System.Exception)
            {
				// Lists this user's workspaces on this machine (by DNS host name) for the user to
				// choose from; cancelling ends the whole call as not performed.
				DlgChooseWorkspace dlgChoiceWs = new DlgChooseWorkspace();
				Workspace[] workspaces = vcs.QueryWorkspaces(null, strUser, Dns.GetHostName().ToString());

				foreach (Workspace ws in workspaces)
				{
					dlgChoiceWs.AddChoiceWorkspaces(ws.Name);
				}

				if (DialogResult.Cancel == dlgChoiceWs.ShowDialog())
				{
					nRes = SCC_E_OPNOTPERFORMED;
					return;
				}


				try
				{
					workspace = vcs.GetWorkspace(dlgChoiceWs.strSelectedWorkspace, strUser);
					if (workspace != null)
					{
						// If the chosen workspace already maps the project, the caller's local
						// path is replaced with that mapped folder and the mapping is applied
						// again.
						var strExistingMapping = workspace.GetWorkingFolderForServerItem(strSourcePath).LocalItem;
						/// A mapping already exists
						if (String.IsNullOrEmpty(strExistingMapping) == false)
						{
							//Reset local path
							strLocalPath = strExistingMapping;
							try
							{
								// A mapping failure clears strLocalPath so the caller does not
								// keep a path that was not mapped.
								workspace.Map(strSourcePath, strLocalPath);
							}
                            catch (System.Exception)
                            {
								nRes = SCC_E_OPNOTPERFORMED;
								strLocalPath = "";
								return;
							}
						}
					}
				}
                catch (System.Exception)
                {
					// Errors are reported only when the workspace was found; if GetWorkspace
					// itself failed, the selected name is still appended below.
					if (workspace != null)
					{
						nRes = SCC_E_OPNOTPERFORMED;
						strLocalPath = "";
						return;
					}
				}
				// Appends the selected workspace name and user so the auxiliary path ends with
				// "|workspace|user".
				strAuxProjPath += "|" + dlgChoiceWs.StrSelectedWorkspace + "|" + strUser;
			}

			strProjName = strSourcePath;
			// Remembers server URI, collection ID and the selected project names, so the next
			// picker starts with them preselected.
			m_DefaultSelectionProvider.DefaultServerUri = GetUriServerFromProjectCollection(TPC);
			m_DefaultSelectionProvider.DefaultCollectionID = TPC.InstanceId;
			var listStrDefault = new List<String>();
			foreach (Microsoft.TeamFoundation.Server.ProjectInfo pi in selectedProjects)
			{
				listStrDefault.Add(pi.Name);
			}
			m_DefaultSelectionProvider.ListDefaultProjects = listStrDefault;


			nRes = SCC_OK;
        }

        #endregion

        #region Queries
		/// <summary>
		/// Helpers to convert "$/*swapAgain/stest20/F1/Log-1.txt" , to "Log-1.txt" ( only name containing without "\\" )
		/// </summary>
		/// <param name="strPath"></param>
		/// <returns></returns>
		public static String GetPathNameDir(String strPath)
        {
            // Returns the text after the last backslash, or after the last '/' when there is no
            // backslash: "$/Proj/F1/Log-1.txt" gives "Log-1.txt", "C:\work\Test" gives "Test", and
            // a string with neither separator comes back unchanged.
            String strUniquePath = strPath;

            Int32 nLastPos = strPath.LastIndexOf("\\");
            if (nLastPos == -1)
                nLastPos = strPath.LastIndexOf("/");

            if (nLastPos != -1)
                strUniquePath = strPath.Substring(nLastPos + 1);

            return (strUniquePath);
        }

		/// <summary>
		/// Interface to Sourcecontrol-Interface, is called when SCC-System needs to know the Filelist of Project
		/// </summary>
		/// <param name="strSessionName"></param>
		/// <param name="strLocalPath"></param>
		/// <param name="nFiles"></param>
		/// <param name="astrControlledFiles"></param>
		/// <param name="nRes"></param>
		public void GetProjectControlledFilesList(String strSessionName, String strLocalPath, ref Int32 nFiles, out String[] astrControlledFiles, out Int32 nRes)
        {
            // nFiles is the caller's capacity on entry and the number of names returned on exit;
            // the array is sized to the capacity, so unused entries stay null.
            astrControlledFiles = new String[nFiles];

            // The result stays at non-specific error unless the listing completes.
            nRes = SCC_E_NONSPECIFICERROR;
			Session session = m_SessionManager.GetSession(strSessionName);
			Workspace workspace = (session != null) ? session.Workspace : null;
			if (workspace == null)
			{
				nRes = SCC_TFS_E_NOWORKSPACE;
				return;
			}

			ItemSet itemSet = null;
			// something like $/*/Test
			try
			{
				itemSet = workspace.VersionControlServer.GetItems("$/*" + GetPathNameDir(strLocalPath), RecursionType.Full);
				// the item we look for is itemSet.Item[i].ServerItem so read it out here
				itemSet = workspace.VersionControlServer.GetItems(itemSet.Items[0].ServerItem + "/*", RecursionType.Full);
			}
            catch (System.Exception)
            {
				// A failed lookup, including no match at all, returns with SCC_E_NONSPECIFICERROR
				// and nFiles unchanged.
				return;
			}

			Int32 nPos = 0;

			foreach (Item item in itemSet.Items)
			{
				if (nPos >= nFiles)
				{
					break;
				}
				// Each name is built from the local folder and the last server segment, so
				// "$/Proj/Test/a.txt" under "C:\work\Test" becomes "C:\work\Test\a.txt"; items in
				// subfolders are flattened to that folder.
				astrControlledFiles[nPos] = strLocalPath + "\\" + GetPathNameDir(item.ServerItem);
				nPos++;
			}

			// Items beyond the capacity are dropped silently and nFiles reports how many were
			// written.
			nFiles = nPos;
			nRes = SCC_OK;
        }

		/// <summary>
		/// Interface to Sourcecontrol-Interface, determine if Project is multiple Checkout enabled 
		/// </summary>
		/// <param name="strSessionName"></param>
		/// <param name="bMultiCheckout"></param>
		/// <param name="nRes"></param>
        public void IsMultiCheckoutEnabled(String strSessionName, out Boolean bMultiCheckout, out Int32 nRes)
        {
            // The flag reflects what CreateSession found for the team project, false on every
            // failure path.
            bMultiCheckout = false;
			Session session = m_SessionManager.GetSession(strSessionName);
			if (session == null)
			{
				nRes = SCC_TFS_E_NOWORKSPACE;
				return;
			}
			bMultiCheckout = session.MultipleCheckoutEnabled;
			nRes = SCC_OK;
        }


		/// <summary>
		/// Interface to Sourcecontrol-Interface, is called to Query information about file state
		/// </summary>
		/// <param name="strSessionName"></param>
		/// <param name="nFiles"></param>
		/// <param name="astrFileNames"></param>
		/// <param name="anStatus"></param>
		/// <param name="nRes"></param>
		public void QueryInfo(String strSessionName, Int32 nFiles, String[] astrFileNames, out Int32[] anStatus, out Int32 nRes)
        {
            // One status per requested file, all starting as SCC_STATUS_INVALID, so entries that
            // no later branch sets stay invalid.
            anStatus = new Int32[nFiles];

            Int32 nPos = 0;
            foreach (Int32 nVal in anStatus)
            {
                anStatus[nPos] = SCC_STATUS_INVALID;
                nPos++;
            }

            // The result becomes SCC_OK only if every file is processed without an exception.
            nRes = SCC_E_NONSPECIFICERROR;
            Workspace workspace = null;
            Session session = m_SessionManager.GetSession(strSessionName);
            if (session != null)
            {
                workspace = session.Workspace;
            }
            if (workspace == null)
            {
                nRes = SCC_TFS_E_NOWORKSPACE;
                return;
            }
            nPos = 0;
            foreach (String strFileName in astrFileNames)
            {
                try
                {
                    // get mapping local - project-path
                    if (workspace.IsLocalPathMapped(strFileName) == false)
                    {
                        // Files outside every workspace mapping are reported as invalid.
                        anStatus[nPos] = SCC_STATUS_INVALID;
                    }
                    else
                    {
                        Boolean bCheckedOutByOtherUser = false;
                        Boolean bNewFile = false;
                        String strServerPath = workspace.TryGetServerItemForLocalItem(strFileName);
                        if (String.IsNullOrEmpty(strServerPath) == false)
                        {
                            try
                            {
                                // A file counts as checked out by someone else only when it has a
                                // lock owner other than the current user and a lock level other
                                // than None; errors here, such as an empty result, just mean no
                                // lock.
                                var exItems = workspace.VersionControlServer.GetExtendedItems(strServerPath, DeletedState.Any, ItemType.File);

                                if (exItems[0] != null)
                                {
                                    // any locks ?
                                    if ((exItems[0].LockOwner != null) &&
                                        (m_SessionManager.User != exItems[0].LockOwner) &&
                                        (exItems[0].LockStatus != Microsoft.TeamFoundation.VersionControl.Client.LockLevel.None))
                                    {
                                        bCheckedOutByOtherUser = true;
                                    }
                                }
                            }
                            catch (System.Exception )
                            {
                            }

                            // A mapped file with no server item yet is reported as not controlled
                            // unless another user holds a lock on it.
                            if (!workspace.VersionControlServer.ServerItemExists(strServerPath, ItemType.File))
                            {
                                bNewFile = true;
                            }
                        }

                        // The checks are ordered: a foreign lock wins over a missing server item,
                        // which wins over the file's own pending changes.
                        if (bCheckedOutByOtherUser)
                        {
                            anStatus[nPos] = SCC_STATUS_OUTOTHER;
                        }
                        else if (bNewFile)
                        {
                            anStatus[nPos] = SCC_STATUS_NOTCONTROLLED;
                        }
                        else
                        {
                            // With exactly one pending change, its type decides the status, tested
                            // in the order Delete, Add, Edit, Rename; a single change matching
                            // none of these leaves the entry at SCC_STATUS_INVALID.
                            PendingChange[] changes = workspace.GetPendingChanges(strFileName);
                            if (changes != null)
                            {
                                if (changes.Length == 1)
                                {
                                    if ((changes[0].ChangeType & ChangeType.None) > 0)
                                    {
                                        anStatus[nPos] = SCC_STATUS_CONTROLLED;
                                    }
                                    else if ((changes[0].ChangeType & ChangeType.Delete) > 0)
                                    {
                                        anStatus[nPos] = SCC_STATUS_DELETED;
                                    }
                                    else if ((changes[0].ChangeType & ChangeType.Add) > 0)
                                    {
                                        anStatus[nPos] = SCC_STATUS_NOTCONTROLLED;
                                    }
                                    else if ((changes[0].ChangeType & ChangeType.Edit) > 0)
                                    {
                                        anStatus[nPos] = SCC_STATUS_CHECKEDOUT;
                                    }
                                    else if ((changes[0].ChangeType & ChangeType.Rename) > 0)
                                    {
                                        anStatus[nPos] = SCC_STATUS_RENAMED | SCC_STATUS_CONTROLLED;
                                    }
                                }
                                else
                                {
                                    // With no or several pending changes the file is controlled if
                                    // it still maps to a server item and not controlled otherwise.
                                    if (String.IsNullOrEmpty(workspace.TryGetServerItemForLocalItem(strFileName)))
                                    {
                                        anStatus[nPos] = SCC_STATUS_NOTCONTROLLED;
                                    }
                                    else
                                    {
                                        anStatus[nPos] = SCC_STATUS_CONTROLLED;
                                    }
                                }
                            }
                            else
                            {
                                // A null result from GetPendingChanges is reported as invalid.
                                anStatus[nPos] = SCC_STATUS_INVALID;
                            }
                        }
                    }
                    nPos++;
                }
                catch (System.Exception)
                {
                    // An exception on any file ends the loop: nRes stays SCC_E_NONSPECIFICERROR
                    // and that file and all later ones keep SCC_STATUS_INVALID.
                    return;
                }

            }
			// Reached only when every file was processed.
			nRes = SCC_OK;
        }
        #endregion

        #region Misc


        /// <summary>
        /// GetUriServerFromProjectCollection : remove the ProjectCollection path
        /// to get only the server Uri, e.g. [http://server:8080/tfs/CollectionProjectTest] to [http://server:8080/tfs]
        /// </summary>
        /// <param name="TPC"></param>
        /// <returns></returns>
        protected Uri GetUriServerFromProjectCollection(TfsTeamProjectCollection TPC)
        {
            String strUri1 = TPC.Uri.AbsoluteUri;
            Int32 nIndex = strUri1.IndexOf(TPC.Uri.AbsolutePath);
            if (nIndex != -1)
            {
                strUri1 = strUri1.Substring(0, nIndex) + "/" + "tfs";
            }
            else
            {
                strUri1 = "";
            }
            return (new Uri(strUri1));
        }

		#endregion
	}
}
