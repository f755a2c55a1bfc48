/*
 * Shows the motion-command wizard dialog on its own STA thread and hands back the persistence
 * string the dialog produces. The constructor only creates the thread. DoMotionWizardX resolves
 * the hardware configuration, stores the command and wraps the incoming persistence XML in a
 * WC:Hide envelope. It then starts the thread through ConnectToMotionWizardView, which waits up to
 * ten seconds for the form's Shown event. RunMotionWizard builds the form from those fields, shows
 * it modally and stores its PersistenceString in code only on OK. DoMotionWizardX then joins the
 * thread, so it returns after the dialog closes. A thread can start only once, so each instance
 * serves a single wizard call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Interop;
using Solnolia.Motion.Programming.WizardXXL.ViewClasses;
using Microsoft.Win32;


namespace Solnolia.Motion.Programming.WizardXXL
{
    /// <summary>
    /// COM orientierter Wrapper für die Anzeige des MotionWizardXXL-Dialoges
    /// </summary>
    public class MotionWizardXXL
    {
        #region Variables
        /// <summary>
        /// Set when the form is shown, so ConnectToMotionWizardView returns it once its wait succeeds.
        /// </summary>
        private IntPtr m_HWnd;                      // handle to the mw-form that has been created
        private bool m_bShowOnInit;
        private string m_strAppName;
        private Thread m_MotionWizardThread;       // Thread that manages the ConfigFormThis
        /// <summary>
        /// Signalled by the form's Shown handler and waited on by ConnectToMotionWizardView. It is
        /// set to null after a timeout, so a late Shown event skips the signal through the ?.
        /// operator.
        /// </summary>
        private ManualResetEvent m_DelayTrigger;
        /// <summary>
        /// Startup wait in milliseconds: 10000 ms, ten seconds.
        /// </summary>
        private int m_StartupTimeMs;

        private List<object> motionObjectList = new List<object>();

        private string m_sAppDir;
        private string m_sCommand;
        /// <summary>
        /// Stays null until SetPersistenceXml gets non-empty text. RunMotionWizard then opens the
        /// form without a persistence string.
        /// </summary>
        private string m_sPersistenceXml;
        private IntPtr m_hwnd; //Handle of JetSym

        /// <summary>
        /// The wizard's result. Cleared when the view connects and set only when the dialog closes
        /// with OK, so null means no result.
        /// </summary>
        private string code;

        /// <summary>
        /// Written on the caller's thread before the wizard thread starts, and read by
        /// RunMotionWizard on that thread.
        /// </summary>
        private IHardwareConfiguration hardwareConfig;

        #endregion

        /// <summary>
        /// Ends the whole host process. It is used only when Dispose throws.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern void ExitProcess(int nRet);

        /// <summary>
        /// Constructor
        /// </summary>
        public MotionWizardXXL()
        {
            Trace.WriteLine("MotionWizardXXL");
            m_HWnd = IntPtr.Zero;
            m_bShowOnInit = false;

            m_DelayTrigger = new ManualResetEvent(false);
            m_StartupTimeMs = 10000;

            try
            {
                ThreadStart t_start = new ThreadStart(RunMotionWizard);
                m_MotionWizardThread = new Thread(t_start);
                // The tick count keeps the names of different wizard threads distinct.
                m_MotionWizardThread.Name = "MotionWizardXXL-" + DateTime.Now.Ticks;
                // Background, so it does not keep the process alive; STA, because Windows Forms
                // dialogs need it.
                m_MotionWizardThread.IsBackground = true;
                m_MotionWizardThread.SetApartmentState(ApartmentState.STA);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, AppName);
                Trace.WriteLine(ex.ToString());
            }
        }

        #region IMotionWizard Member

        public bool Available
        {
            get
            {
                return true;
            }
        }

        public bool DoMotionWizardX(IntPtr jetSymApp, IntPtr hwmClient, IntPtr hwndParent, string projectName, string configName, string motionPath, string xmlFileName, string title, string motionCommand, string tooltip, string lastSelectedAxis, string wizardXML, bool findReplace, ref string newWizardXML)
        {
            object jetSymAppObject = Marshal.GetObjectForIUnknown(jetSymApp);
            object hwmCli = Marshal.GetObjectForIUnknown(hwmClient);

            string sIUnknown = "";

            // Modeless Aufruf wegen Schnittstelle notwendig.

            hardwareConfig = MotionAdapterUtilities.GetHardwareConfiguration(hwmClient, projectName, sIUnknown, configName);

            // The command must be stored first, because SetPersistenceXml writes it into the
            // WC:Func element.
            SetCommand(motionCommand);
            SetPersistenceXml(wizardXML);
            // The returned handle is not used. If the ten-second wait times out, the thread keeps
            // running and the Join below still waits for the dialog.
            ConnectToMotionWizardView(IntPtr.Zero, true, hwndParent);

            // The dialog runs modal on the wizard thread; its result is handed back once it is closed.
            m_MotionWizardThread.Join();
            // Null after cancelling, after an exception on the wizard thread, or after closing
            // without OK.
            if (code == null)
            {
                return false;
            }
            newWizardXML = code;
            return true;
        }

        #endregion

        /// <summary>
        /// Appdirectory for Jettermove.exe
        /// </summary>
        /// <param name="appDir"></param>
        public void SetAppDir(string appDir)
        {
            m_sAppDir = appDir;

            // Paths are joined with a literal backslash, so appDir should not end in one. A
            // missing directory is only written to the event log, and loading still goes ahead.
            string message_dir = appDir + @"\Setup\Language";
            if (!Directory.Exists(message_dir))
            {
                EventLog myLog = new EventLog();
                myLog.Source = "JetSym";
                myLog.WriteEntry("ZenriLixWizard message dir does not exist: " + message_dir);
            }

            string config_dir = appDir + @"\ZenriLixWizard\WizardXXL\Config";
            if (!Directory.Exists(config_dir))
            {
                EventLog myLog = new EventLog();
                myLog.Source = "JetSym";
                myLog.WriteEntry("ZenriLixWizard config dir does not exist: " + config_dir);
            }

            XmlUtilities.LoadMessageFile(message_dir);
            JetControl.Load(config_dir);
            JetMove.Load(config_dir);
            Trace.WriteLine("MotionWizard Configuration loaded from " + config_dir);
        }

        /// <summary>
        /// command to execute, e.g. MC_MoveAbsolute
        /// </summary>
        /// <param name="command"></param>
        public void SetCommand(string command)
        {
            m_sCommand = command;
            Trace.WriteLine("MotionWizardXXL.SetCommand: " + command);
        }

        /// <summary>
        /// Persistence-Xml; as is from MotionWizard without WC:Ver, ... etc. elements
        /// </summary>
        /// <param name="persistenceXml"></param>
        public void SetPersistenceXml(string persistenceXml)
        {
            // An empty string leaves the earlier envelope, or null, in place; a null argument
            // throws. For example, with command "MC_MoveAbsolute" and "<P/>", the result is
            // "<WC:Hide><WC:Ver>1.10</WC:Ver>\n…<WC:Pers><P/></WC:Pers>\n</WC:Hide>\n". The
            // persistence XML is nested as markup.
            if (persistenceXml.Length > 0)
            {
                string sXml = "";
                sXml += CreateXmlElement("WC:Ver", "1.10", true);
                sXml += CreateXmlElement("WC:Type", "Motion", true);
                sXml += CreateXmlElement("WC:Func", m_sCommand, true);
                sXml += CreateXmlElement("WC:Vis", "", true);
                sXml += CreateXmlElement("WC:Tooltip", "", true);
                sXml += CreateXmlElement("WC:Pers", persistenceXml, true);
                sXml = CreateXmlElement("WC:Hide", sXml, true);

                m_sPersistenceXml = sXml;
            }

            Trace.WriteLine("MotionWizardXXL.SetPersistenceXml: " + m_sPersistenceXml);
        }
        /// <summary>
        /// Erzeugt ein XML Element mit Tag-, End-Tag und Content
        /// </summary>
        /// <param name="tag">Tag</param>
        /// <param name="value">Inhalt des Tags</param>
        /// <param name="linebreak">ein boolscher Parameter für Zeilenvorschub</param>
        /// <returns>Das gesamte Tag und Content in einem String</returns>
        private static String CreateXmlElement(String tag, String value, bool linebreak)
        {
            // The value goes in unescaped. For example, ("WC:Vis", "", true) gives
            // "<WC:Vis></WC:Vis>\n".
            return String.Format("<{0}>{1}</{0}>{2}", tag, value, (linebreak) ? "\n" : "");
        }

        /// <summary>
        /// create a pane
        /// </summary>
        /// <param name="IUnknownPtr">Pointer to root element, means IStgStream</param>
        /// <param name="bShow">create window visible</param>
        /// <returns>window handle</returns>
        public IntPtr ConnectToMotionWizardView(IntPtr IUnknownPtr, bool bShow, IntPtr hwnd)
        {
            Trace.WriteLine("MotionWizardXXL.ConnectToMotionWizardView");
            // Cleared so a result from an earlier dialog can never be returned for this one.
            code = null;

            // assign variables
            m_bShowOnInit = bShow;
            m_hwnd = hwnd;
            // A second call on the same instance throws ThreadStateException, because a thread can
            // be started only once.
            m_MotionWizardThread.Start();
            // wait for the thread to get the dll-instance
            if (m_DelayTrigger.WaitOne(m_StartupTimeMs, false))
            {
                // Reset leaves the event unsignalled after the successful wait.
                m_DelayTrigger.Reset();
                // return the Window-Handle
                return m_HWnd;
            }
            // Dropping the event after a timeout turns the Shown handler's later signal into a
            // no-op.
            m_DelayTrigger = null;
            return IntPtr.Zero;
        }

        /// <summary>
        /// If Dispose throws, the message loop is told to exit and the process is then terminated
        /// with exit code 0.
        /// </summary>
        public void EndMotionWizardViewConnection()
        {
            Trace.WriteLine("MotionWizardXXL.EndMotionWizardViewConnection");
            try
            {
                Dispose();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
                System.Windows.Forms.Application.Exit();
                ExitProcess(0);
            }
        }

        private void RunMotionWizard()
        {
            Trace.WriteLine("MotionWizardXXL.RunMotionWizard");
            try
            {
                MotionWizardForm form = new MotionWizardForm();
                form.SetHardwareConfiguration(hardwareConfig);       // must be done before SetPersistenceString
                if (m_sPersistenceXml != null)
                {
                    form.SetPersistenceString(m_sPersistenceXml);
                }
                form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                // The caller waits in ConnectToMotionWizardView until the dialog is shown.
                form.Shown += (s, e) => { m_HWnd = form.Handle; m_DelayTrigger?.Set(); };
                System.Windows.Forms.IWin32Window owner = m_hwnd.Equals(IntPtr.Zero) ? null : new WindowWrapper(m_hwnd);
                // ShowDialog blocks this thread until the dialog closes; only OK yields a
                // persistence string.
                if (form.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
                {
                    code = form.PersistenceString;
                }
                form = null;
                Trace.WriteLine("Exit MotionWizardCient: " + this.code);
            }
            catch (Exception ex)
            {
                // Errors on the wizard thread are traced and shown in a message box. code stays
                // null, so DoMotionWizardX returns false.
                Trace.WriteLine(ex.ToString());
                System.Windows.Forms.MessageBox.Show(ex.Message, AppName);
            }
        }

        #region properties

        /// <summary>
        /// Caption for the error message boxes; null unless a caller sets it.
        /// </summary>
        public string AppName
        {
            get { return m_strAppName; }
            set { m_strAppName = value; }
        }

        #endregion

        #region IDisposable Member

        public void Dispose()
        {
        }
        #endregion
    }
}
