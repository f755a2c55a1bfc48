using Solnolia.Motion.McxProxy;
using System.Linq;

namespace Solnolia.Motion.McxProxy
{
    /// <summary>
    /// Values are fixed by the controller protocol, so changing a number breaks requests to the
    /// controller.
    /// </summary>
    public enum McxFunction
    {
        /// <summary>
        /// Reads the status object ID from MC_STATUSINFO struct in MC_MESSAGE::request.ulLongParam[0].
        /// </summary>
        ReadStatus = 90,

        /// <summary>
        /// Returns the object IDs of the faulty objects in MC_MESSAGE::acknowledge.avBytes[].
        /// </summary>
        GetFaultyObjects = 91
    }

}
