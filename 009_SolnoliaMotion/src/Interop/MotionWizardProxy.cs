using System;
using System.Runtime.InteropServices;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Programming.WizardXXL;
using Solnolia.Motion.Programming.WizardXXL.ViewClasses;


namespace Solnolia.Motion.Interop
{
    /// <summary>
    /// Reports Available as false, but DoMotionWizardX still opens the wizard.
    /// </summary>
    [ComVisible(true)]
    [Guid("7105A4DF-2C19-4119-94B6-2B6CA43EE13A")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MotionWizardProxy : IMotionWizard
    {
        public bool Available
        {
            get { return false; }
        }

        public bool DoMotionWizardX(IntPtr jetSymApp, IntPtr hwmClient, IntPtr hwndParent,
            string projectName, string configName, string motionPath,
            string xmlFileName, string title, string motionCommand,
            string tooltip, string lastSelectedAxis, string wizardXML,
            bool findReplace, ref string newWizardXML)
        {
            bool isSuccess = false;
            try
            {
                // A new wizard is made per call because each MotionWizardXXL can start its worker
                // thread only once.
                MotionWizardXXL wizard = new MotionWizardXXL();
                wizard.SetAppDir(@"D:\Entwicklung\JetSym");
                // The call returns before the dialog closes, so newWizardXML is not filled here.
                wizard.DoMotionWizardX(jetSymApp, hwmClient, hwndParent, projectName, configName, motionPath,
                                                xmlFileName, title, motionCommand, tooltip, lastSelectedAxis, wizardXML,
                                                findReplace, ref newWizardXML);
                isSuccess = true;
            }
            catch
            {
                isSuccess = false;
            }

            return isSuccess;
        }
    }
}
