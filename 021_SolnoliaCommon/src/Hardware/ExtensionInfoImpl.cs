/*
 * Describes where an extension sits by board, module and slave number and interface type, together
 * with the Gnn and Enn values of its parent.
 */
using Solnolia.Common.DataTypes;

namespace Solnolia.Common.Hardware
{
    public class ExtensionInfoImpl : IExtensionInfo
    {
        public int BoardNumber { get; set; }
        public int ModuleNumber { get; set; }
        public int SlaveNumber { get; set; }
        public int ParentGnn { get; private set; }
        public int ParentEnn { get; private set; }
        public ExtensionInterfaceType Interface { get; set; }

        /// <summary>
        /// Without gnn and enn, both parent values are -1; unlike the other properties, they cannot
        /// be changed after construction.
        /// </summary>
        public ExtensionInfoImpl(int boardNumber, int moduleNumber, int slaveNumber, ExtensionInterfaceType interfaceType, int gnn = -1, int enn = -1)
        {
            BoardNumber = boardNumber;
            ModuleNumber = moduleNumber;
            SlaveNumber = slaveNumber;
            Interface = interfaceType;
            ParentGnn = gnn;
            ParentEnn = enn;
        }
    }
}
