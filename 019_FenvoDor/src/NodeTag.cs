using Solnolia.Common.Hardware;

namespace FenvoDor
{
    /// <summary>
    /// Per-node data carried alongside a hardware tree entry.
    /// </summary>
    public class NodeTag
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public Controller ControllerObject { get; set; }
        public Module ModuleObject { get; set; }
        public bool Fixed { get; set; }
        public HardwareNode HardwareNode { get; set; }
        public string MDIWindowID { get; set; }
        public int InputPorts { get; set; }
        public int OutputPorts { get; set; }

        /// <summary>
        /// The <see cref="Hardware.CurrentConfigurationHandler"/> needs a globally-unique ID for each node.
        /// Otherwise some nodes can't be found (since they may have fixed IDs set, like Ethernet).
        /// </summary>
        public long UniqueID { get; set; }

        /// <summary>
        /// Plain backing field. The setter raises no notification.
        /// </summary>
        private BusType _busType;
        public BusType BusType
        {
            get => _busType;
            set => _busType = value;
        }

        public bool IsMainController()
        {
            // A "Controller" ID inside a "BusNode" window is a bus node, not the main controller.
            return (ID == "Controller" && MDIWindowID != "BusNode");
        }

        public bool IsBusNode()
        {
            // JX3 axis windows also count as bus nodes.
            return (MDIWindowID == "BusNode" || (MDIWindowID == "Axis" && _busType == BusType.JX3));
        }

        public bool IsAxis()
        {
            return (FenvoDor.ViewClasses.HardwareManagerMDIView.IsAxisWindow(MDIWindowID));
        }
    }
}
