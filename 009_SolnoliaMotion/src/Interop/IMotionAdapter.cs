using System; 
using System.Runtime.InteropServices; 
using System.Xml.Serialization; 
using System.IO; 
using Solnolia.Common.JetSymClr; 
using Solnolia.HardwareManager.Server.Interfaces; 
using System.Windows.Forms; 

namespace Solnolia.Motion.Interop 
{ 
    /// <summary> 
    /// This interface represents the Motion Adapter. 
    /// </summary> 
    [Guid("7DD00C34-C688-462A-A663-4924D0010911")] 
    [InterfaceType(ComInterfaceType.InterfaceIsDual)] 
    [ComVisible(true)] 
    public interface IMotionAdapter 
    { 
        /// <summary> 
        /// Check the zenrilix.cfg file and make sure 
        /// axes names in xmlwizard.xml are present in hardware tree. 
        /// </summary> 
        /// <param name="hwmClient">The hardware manager client. As IHWMClient Type.</param> 
        /// <param name="projectName">Name of the project.</param> 
        /// <param name="projectPath">Path of the project.</param> 
        /// <param name="configName">Name of the configuration.</param> 
        /// <param name="winLanguage">The windows language</param> 
        /// <param name="reportXmlString">The report xml as ref string</param> 
        /// <returns></returns> 
        bool CheckConsistency(IntPtr hwmClient, string projectName, string projectPath, string configName, string winLanguage, ref string reportXmlString); 
         
        /// <summary> 
        /// Deletes the temporary file. 
        /// </summary> 
        /// <param name="projectName">Name of the project.</param> 
        /// <param name="configName">Name of the configuration.</param> 
        /// <param name="axisName">Name of the axis.</param> 
        /// <returns></returns> 
        bool DeleteTempFile(string projectName, string configName, string axisName); 

        /// <summary> 
        /// Creates a new motion command converter 
        /// </summary> 
        /// <returns></returns> 
        IMotionCommandConverterAdapter CreateMotionCommandConverterAdapter(); 
    } 
} 
