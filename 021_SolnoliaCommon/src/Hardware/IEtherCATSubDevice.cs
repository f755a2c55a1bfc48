/*
 * EtherCAT sub-device identified by product code and revision, with its ports.
 */
using System.Collections;
using System.Collections.Generic;

namespace Solnolia.Common.Hardware
{
    public interface IEtherCATSubDevice
    {
        uint ProductCode { get; }
        uint RevisionNo { get; }
        IList<IPort> ECPorts { get; }
    }
}
