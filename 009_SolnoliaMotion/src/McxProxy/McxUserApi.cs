/*
 * Reads the controller's list of faulty objects through an index-select handshake. It first reads
 * the count, then for each index writes that index and reads back the entry's class and id. Only
 * entries where both values are positive are kept.
 */
using System.Collections.Generic;

namespace Solnolia.Motion.McxProxy
{
    public class McxUserApi : McxUserApiBase<McxFunction, McxParameter>
    {
        public McxUserApi(McxCommunication mcxCommunication) : base(MCObjectClass.Setup, mcxCommunication)
        {
        }

        /// <summary>
        /// returns faulty MC objects
        /// MC_GetFaultyObjects Function
        /// </summary>
        public IEnumerable<McxObjectUID> GetFaultyObjects()
        {
            var result = new List<McxObjectUID>();
            // The lock object is static, so calls from every instance are serialized, and each
            // index write stays paired with its own two reads.
            lock (syncObject)
            {
                int count = ReadParameter<int>(0, McxParameter.GetFaultyObjectsCount);
                for (int index = 0; index < count; index++)
                {
                    WriteParameter(0, McxParameter.GetFaultyObjectsIndex, index);
                    int objClass = ReadParameter<int>(0, McxParameter.GetFaultyObjectsClass);
                    int objId = ReadParameter<int>(0, McxParameter.GetFaultyObjectsObjID);
                    if (objClass > 0 && objId > 0)
                    {
                        // Enum.ToObject does not check that objClass is a defined MCObjectClass
                        // member.
                        result.Add(new McxObjectUID((MCObjectClass)System.Enum.ToObject(typeof(MCObjectClass), objClass), objId));
                    }
                }
            }
            return result;
        }

        private static readonly object syncObject = new object();
    }
}
