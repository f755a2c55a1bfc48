/*
 * Describes an EtherCAT sub-device by product code, revision and its ports, exposing Ports through
 * the interface's IPort list.
 */
using System.Collections.Generic;
using System.Linq;
using Solnolia.Common.Hardware;

namespace FenvoDor
{
    public class EtherCATSubDevice : IEtherCATSubDevice
    {
        public uint ProductCode { get; set; }

        public uint RevisionNo { get; set; }

        public IList<IPort> ECPorts
        {
            get
            {
                // Builds a new list on every read, so adding to ECPorts leaves Ports unchanged.
                return Ports.Cast<IPort>().ToList();
            }
        }

        public List<Port> Ports { get; set; } = new List<Port>();
    }
}
