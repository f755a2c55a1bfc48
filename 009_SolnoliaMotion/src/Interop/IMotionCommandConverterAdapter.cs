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
    /// This interface represents the motion command converter. 
    /// </summary> 
    [Guid("7378195D-E8E4-40D9-8C01-2D5B3A0386FA")] 
    [InterfaceType(ComInterfaceType.InterfaceIsDual)] 
    [ComVisible(true)] 
    public interface IMotionCommandConverterAdapter 
    { 
        /// <summary> 
        /// Configures the converter. 
        /// </summary> 
        /// <param name="hwmClient">The hardware manager client as IHWMClient object.</param> 
        /// <param name="projectName">Name of the project.</param> 
        /// <param name="projectPath">Path of the project.</param> 
        /// <param name="configName">Name of the configuration.</param> 
        /// <returns></returns> 
        bool Configure(IntPtr hwmClient, string projectName, string projectPath, string configName); 
         
        /// <summary> 
        /// Converts the specified motion command string to an ST-STX command. 
        /// </summary> 
        /// <param name="wizardString">The wizard string representing the motion command.</param> 
        /// <param name="apiString">The ST-STX command as string.</param> 
        /// <returns></returns> 
        bool Convert(string wizardString, ref string apiString); 
         
        /// <summary> 
        /// The required library. 
        /// </summary> 
        string RequiredLibrary { get; } 
    } 
} 
