using System.Collections.Generic;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Bus-side module that belongs to one master and contains devices.
    /// </summary>
    public interface IBusSlave : IModule
    {
        IBusMaster Master { get; }

        /// <summary>
        /// contained devices
        /// </summary>
        IEnumerable<IDevice> Devices { get; }

        /// <summary>
        /// Internal ID of the slave within the configuration.
        /// </summary>
        string InternalID { get; }

        /// <summary>
        /// Wenn true handelt es sich um "Simulationshardware", die zwar über entsprechende PDOs 
        /// verfügt, deren Eingänge aber bei STX ignoriert werden, 
        /// also von einer IntelliSim Simulation ersetzt werden sollen. 
        /// Einstellung in der devicSpecs.xml
        /// </summary>
        bool IsSimulation { get; }
    }

    /// <summary>
    /// 0 means unknown; STX implicitly has the value 2.
    /// </summary>
    public enum InterpreterLanguage
    {
        NONE = 0, // unknown, e.g. Master-ComExtension and Tools
        ST = 1,
        STX,
        // Names the Hardware Manager (019) uses
        Language,
        GAPPRO,
        Json,
        MocoV2,
        TplEcatZenriLix,
        jcom,
        StcMcxAsm = STX
    };
}
