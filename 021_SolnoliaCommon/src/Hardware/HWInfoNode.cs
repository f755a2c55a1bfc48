/*
 * Holds the settings of one hardware info node read from XML, all kept as raw strings and falling
 * back to null, for callers to interpret. Paths that begin with @ read attributes of the node,
 * plain names read child elements, and the Initializing/@ paths read attributes of the
 * Initializing child element.
 */
using System.Xml;
using JetBrains.Annotations;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Common.Hardware
{
    [PublicAPI]
    public class HWInfoNode
    {
        /// <summary>
        /// Only code in this assembly can create instances; HardwareInfo creates one for each Node
        /// child element it finds.
        /// </summary>
        internal HWInfoNode(XmlNode xmlHardwareInfoNode)
        {
            ID = xmlHardwareInfoNode.GetValue<string>("@ID", null);
            Mode = xmlHardwareInfoNode.GetValue<string>("@Mode", null);

            // Nothing is parsed here: numbers and masks such as SlaveRegisterMask and
            // SlaveModuleOffset stay text exactly as found.
            ModuleIndex = xmlHardwareInfoNode.GetValue<string>("ModuleIndex", null);
            ModuleArray = xmlHardwareInfoNode.GetValue<string>("ModuleArray", null);
            SlaveRegisterMask = xmlHardwareInfoNode.GetValue<string>("SlaveRegisterMask", null);
            SlaveModuleOffset = xmlHardwareInfoNode.GetValue<string>("SlaveModuleOffset", null);
            ModuleArrayFileName = xmlHardwareInfoNode.GetValue<string>("ModuleArrayFileName", null);
            ModuleNumber = xmlHardwareInfoNode.GetValue<string>("ModuleNumber", null);
            FixedModuleCode = xmlHardwareInfoNode.GetValue<string>("FixedModuleCode", null);

            // All four initializing values come from the same Initializing element, and each one
            // falls back to null on its own.
            InitRegister = xmlHardwareInfoNode.GetValue<string>("Initializing/@Register", null);
            InitCommand = xmlHardwareInfoNode.GetValue<string>("Initializing/@Command", null);
            InitBusy = xmlHardwareInfoNode.GetValue<string>("Initializing/@Busy", null);
            InitReady = xmlHardwareInfoNode.GetValue<string>("Initializing/@InitReady", null);
        }

        public string ID { get; }
        public string Mode { get; }
        public string ModuleIndex { get; }
        public string ModuleArray { get; }
        public string SlaveRegisterMask { get; }
        public string SlaveModuleOffset { get; }
        public string ModuleArrayFileName { get; }
        public string InitRegister { get; }
        public string InitCommand { get; }
        public string ModuleNumber { get; }
        public string InitBusy { get; }
        public string InitReady { get; }
        public string FixedModuleCode { get; }
    }
}
