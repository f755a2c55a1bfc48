/*
 * Reads a named register range from XML, with an empty name and -1 for start and end when they are
 * not given.
 */
using System.Xml;
using JetBrains.Annotations;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Common.Hardware
{
    [PublicAPI]
    public class RegisterRange
    {
        internal RegisterRange(XmlNode xmlRegisterRange)
        {
            Name = xmlRegisterRange.GetValue<string>("Name", string.Empty);
            Start = xmlRegisterRange.GetValue<int>("Start", -1);
            End = xmlRegisterRange.GetValue<int>("End", -1);
        }

        public string Name { get; }
        public int Start { get; }
        public int End { get; }
    }
}
