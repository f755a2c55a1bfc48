using System; 
using System.Runtime.InteropServices; 
using System.Xml.Serialization; 
using Solnolia.Common.JetSymClr; 
using Solnolia.HardwareManager.Server.Interfaces; 
using System.Windows.Forms; 

namespace Solnolia.Motion.Interop 
{ 
    /// <summary> 
    /// This interface represents the Motion Wizard. 
    /// </summary> 
    [Guid("70E900C4-3033-453C-B96E-57C6A74F2041")] 
    [InterfaceType(ComInterfaceType.InterfaceIsDual)] 
    [ComVisible(true)] 
    public interface IMotionWizard 
    { 
        /// <summary> 
        /// Indicates whether the Motion Wizard is available. 
        /// </summary> 
        bool Available { get; } 

        /// <summary> 
        /// Do the Motion Wizard execution. 
        /// </summary> 
        bool DoMotionWizardX( 
            IntPtr jetSymApp, 
            IntPtr hwmClient, 
            IntPtr hwndParent, 
            string projectName, 
            string configName, 
            string motionPath, 
            string xmlFileName, 
            string title, 
            string motionCommand, 
            string tooltip, 
            string lastSelectedAxis, 
            string wizardXML, 
            bool findReplace, 
            ref string newWizardXML); 

    } 
} 
