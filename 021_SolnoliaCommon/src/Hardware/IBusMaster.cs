using System.Collections.Generic;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Bus master owned by an IBusMasterHost and ordered through IComparable.
    /// </summary>
    public interface IBusMaster : System.IComparable<IBusMaster>
    {
        /// <summary>The type of the bus master. <see cref="Solnolia.Common.Hardware.BusType"/></summary>
        BusType Type { get; }

        /// <summary>Index in <see cref="IBusMasterHost.BusMasters"/></summary>
        int Index { get; }

        /// <summary><see cref="IBusSlave"/> of this <see cref="IBusMaster"/></summary>
        IEnumerable<IBusSlave> Slaves { get; }

        /// <summary>
        /// Unique internal ID in the controller configuration containing this object.
        /// </summary>
        string InternalID { get; }

        IBusMasterHost Host { get; }

        /// <summary>
        /// Numeric device ID, distinct from the string InternalID.
        /// </summary>
        int Uid { get; }

        string DisplayName { get; }
    }
}
