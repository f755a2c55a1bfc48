/*
 * COM-visible entry points through which the host IDE uses the motion assembly: consistency
 * checks, temp-file removal, creating a command converter, localized texts and a few feature
 * switches. Each method that returns bool catches every exception, writes it to Trace and returns
 * false, so no exception crosses the COM boundary. MotionAdapterUtilities resolves the caller's
 * hardware-manager client pointer to an IHardwareConfiguration; the converter, logger and wizard
 * classes use this as well. The same class can show a form modally on its own STA thread.
 * WindowWrapper presents a raw window handle as an IWin32Window dialog owner.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Solnolia.Motion.Programming.Conversion;
using Solnolia.Motion.Programming.WizardXXL;
using Solnolia.Motion.Programming.WizardXXL.ViewClasses;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Interop.Motion;
using Solnolia.Motion.Setup.Controls;
using ConsistencyCheck = Solnolia.Motion.Data.ConsistencyCheck;


namespace Solnolia.Motion.Interop
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("79F28D51-F616-4912-95F8-E56C15C97F39")]
    [ComVisible(true)]
    public class MotionAdapter : IMotionAdapter
    {
        /// <summary>
        /// Returns true once the check ran. reportXmlString then holds the report XML if there are
        /// issues, otherwise an empty string. It keeps its old value when the configuration is
        /// missing or something throws.
        /// </summary>
        public bool CheckConsistency(IntPtr hwmClient, string projectName, string projectPath, string configName, string winLanguage, ref string reportXmlString)
        {
            bool isSuccess = false;

            try
            {
                IHardwareConfiguration hardwareConfig = MotionAdapterUtilities.GetHardwareConfiguration(hwmClient, projectName, projectPath, configName);
                if (hardwareConfig != null)
                {
                    // Only the exact, case-sensitive "DEU" selects German; anything else selects
                    // English. A null winLanguage throws here and ends in false.
                    CultureInfo culture = winLanguage.Equals("DEU") ? new CultureInfo("de") : new CultureInfo("en");
                    ConsistencyCheck.ConsistencyCheckReport report = ConsistencyCheck.Check(projectName, hardwareConfig);
                    reportXmlString = report.HasIssues ? report.ToXmlDocument(culture).OuterXml : "";
                    isSuccess = true;
                }
                else
                {
                    // The placeholders are swapped on purpose: {1} is the configuration name and
                    // {0} the project name.
                    Trace.WriteLine(string.Format("Hardware configuration {1} for project {0} not found.", projectName, configName));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return isSuccess;
        }


        public bool DeleteTempFile(string projectName, string configName, string axisName)
        {
            bool isSuccess = false;
            try
            {
                // Succeeds unless the delete throws.
                ConsistencyCheck.DeleteTempFile(projectName, configName, axisName);
                isSuccess = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return isSuccess;
        }

        public IMotionCommandConverterAdapter CreateMotionCommandConverterAdapter()
        {
            // Every call returns a new converter adapter with its own configuration state.
            return new MotionCommandConverterAdapter();
        }

        /// <summary>
        /// The motion text with the label number id ("Motion_&lt;id&gt;") in the language "DEU" (German)
        /// or any other (English).
        /// </summary>
        public string GetLanguageString(int id, string languageAbbrev)
        {
            return MotionResources.Strings.GetString(id, GetCulture(languageAbbrev));
        }

        /// <summary>
        /// The text of the controller error code id, in the language as for GetLanguageString.
        /// </summary>
        public string GetLanguageErrorString(int id, string languageAbbrev)
        {
            return MotionResources.GetMCErrorMsg(id, GetCulture(languageAbbrev));
        }

        public void CheckMcxMode()
        {
            Setup.Controls.McxInfo.CheckMcxMode();
        }

        public bool TestManagedDebugWindow()
        {
            return SpecialOptions.Eval.ManagedDebugWindow;
        }

        public bool TestMcxOsci()
        {
            return SpecialOptions.Motion.Eval.Mcx3SyncOsci;
        }

        public bool TestMcxSetupExtensions()
        {
            return SpecialOptions.Motion.Eval.Mcx3MotionSetupWPF;
        }

        private static CultureInfo GetCulture(string languageAbbrev)
        {
            // Calling Equals on the literal means a null abbreviation selects English instead of
            // throwing.
            return "DEU".Equals(languageAbbrev) ? new CultureInfo("de") : new CultureInfo("en");
        }
    }

    internal class MotionAdapterUtilities
    {
        /// <summary>
        /// Returns null when the pointer yields no object or the object's runtime type name is not
        /// the expected client type. Marshal.GetObjectForIUnknown throws for a zero pointer, which
        /// the callers catch.
        /// </summary>
        internal static IHardwareConfiguration GetHardwareConfiguration(IntPtr hwmClient, string projectName, string projectPath, string configName)
        {
            IHardwareConfiguration hardwareConfig = null;

            object clientObj = Marshal.GetObjectForIUnknown(hwmClient);
            if (clientObj != null)
            {
                // FenvoDor (019) is built on this assembly, so its HardwareManagerClient is reached
                // through its members rather than its type.
                dynamic hwmClientObj = clientObj.GetType().FullName == "FenvoDor.HardwareManagerClient" ? clientObj : null;
                if (hwmClientObj != null)
                {
                    // A project already in the client's hardware tree is taken from there.
                    // Otherwise its configuration is loaded from projectPath.
                    if (hwmClientObj.MapHardwareTree.ContainsKey(projectName))
                    {
                        hardwareConfig = hwmClientObj.GetHardwareConfiguration(projectName, configName);
                    }
                    else
                    {
                        string xmlFileName = Path.Combine(projectPath, projectName + ".hardware");
                        hardwareConfig = hwmClientObj.LoadHardwareConfiguration(projectName, projectPath, configName);
                    }
                }
            }

            return hardwareConfig;
        }


        /// <summary>
        /// Returns as soon as the thread starts, without waiting for the dialog. The thread is STA
        /// because Windows Forms dialogs require it. It is a background thread, so it does not keep
        /// the process alive. The dialog result is kept only in the FormWrapper.
        /// </summary>
        internal static void ShowDialog(Form form, IntPtr parentHWND)
        {
            // A zero handle shows the dialog without an owner.
            WindowWrapper owner = parentHWND.Equals(IntPtr.Zero) ? null : new WindowWrapper(parentHWND);
            FormWrapper fw = new FormWrapper(form, owner);
            ThreadStart formThread = new ThreadStart(fw.ShowDialog);
            Thread t = new Thread(formThread);
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        /// <summary>
        /// Bundles the form and its owner so the modal call fits the parameterless ThreadStart
        /// delegate.
        /// </summary>
        private class FormWrapper
        {
            private readonly Form winForm;
            private readonly IWin32Window owner;

            private DialogResult result;

            public FormWrapper(Form winForm, IWin32Window owner)
            {
                this.winForm = winForm;
                this.owner = owner;
            }

            public DialogResult Result
            {
                get { return result; }
            }
            public void ShowDialog()
            {
                result = winForm.ShowDialog(owner);
            }
        }
    }

    /// <summary>
    /// Only holds a handle; Dispose sets it to zero once but does not close the window.
    /// </summary>
    [ComVisible(false)]
    internal class WindowWrapper : IWin32Window
    {
        private IntPtr hwnd;
        private bool disposed;

        public WindowWrapper(IntPtr handle)
        {
            hwnd = handle;
            disposed = false;
        }

        public IntPtr Handle
        {
            get { return hwnd; }
        }

        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                hwnd = IntPtr.Zero;
            }
        }
    }
}
