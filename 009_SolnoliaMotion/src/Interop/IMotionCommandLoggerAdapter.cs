using System; 
using System.Runtime.InteropServices; 
using System.Xml.Serialization; 
using Solnolia.Common.JetSymClr; 
using Solnolia.HardwareManager.Server.Interfaces; 
using System.Windows.Forms; 

namespace Solnolia.Motion.Interop 
{ 
    /// <summary> 
    /// This interface allows remote applications to activate the automatic "motion command logging". 
    /// </summary> 
    [Guid("7589EE2B-999E-4332-9EED-56F3C9F3CBCA")] 
    [InterfaceType(ComInterfaceType.InterfaceIsDual)] 
    [ComVisible(true)] 
    public interface IMotionCommandLoggerAdapter 
    { 
        /// <summary> 
        /// Starts the logging. 
        /// </summary> 
        /// <param name="hwmClient">The hardware manager client.</param> 
        /// <param name="projectName">Name of the project.</param> 
        /// <param name="configName">Name of the configuration.</param> 
        /// <param name="version">The version of the jetsym application.</param> 
        /// <returns></returns> 
        bool Start(IntPtr hwmClient, string projectName, string configName, string version); 
         
        /// <summary> 
        /// The logger should be activated using the JetSym option "Activate Motion Command Logging (for debugging)". 
        /// </summary> 
        bool IsEnabled {  

            // Read-only for COM callers; it is switched through the JetSym option, not through
            // this interface.
            get;  
        } 
         
        /// <summary> 
        /// Logs the specified file. 
        /// </summary> 
        /// <param name="filename">The file to log.</param> 
        /// <param name="line">The line in the file.</param> 
        /// <param name="wizardString">The wizard string containig the Motion Command</param> 
        /// <param name="stStxCode">The converted ST-STX Code</param> 
        /// <returns></returns> 
        bool Log(string filename, int line, string wizardString, string stStxCode); 
         
        /// <summary> 
        /// Stops the logging. 
        /// </summary> 
        /// <returns></returns> 
        bool Stop(); 

    } 
} 
