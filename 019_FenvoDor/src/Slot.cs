/*
 * Holds an EtherCAT slot's name, instance limits and default module ident as serializable settable
 * values.
 */
using Solnolia.Common.Hardware;

namespace FenvoDor
{
    [System.Serializable()]
    public class Slot : IEtherCATSlot
    {
        public string Name { get; set; }

        public uint MinInstances { get; set; }

        public uint MaxInstances { get; set; }

        public uint ModuleIdentDefault { get; set; }
    }
}
