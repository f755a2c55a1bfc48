/*
 * Reads the first and last numbers of the input and output ranges from the Inputs and Outputs
 * child elements, using -1 when a value is not given.
 */
using JetBrains.Annotations;
using Solnolia.Common.DataTypes.Serialization;
using System.Xml;

namespace Solnolia.Common.Hardware
{
    [PublicAPI]
    public class IOConfig
    {
        internal IOConfig(XmlNode xmlIOConfig)
        {
            InputStart = xmlIOConfig.GetValue<int>("Inputs/Start", -1);
            InputEnd = xmlIOConfig.GetValue<int>("Inputs/End", -1);
            OutputStart = xmlIOConfig.GetValue<int>("Outputs/Start", -1);
            OutputEnd = xmlIOConfig.GetValue<int>("Outputs/End", -1);
        }

        public int InputStart { get; }
        public int InputEnd { get; }
        public int OutputStart { get; }
        public int OutputEnd { get; }
    }
}
