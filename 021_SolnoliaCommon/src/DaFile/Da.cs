using Solnolia.Common.DataTypes.Serialization;
using System.Xml;

namespace Solnolia.Common.DaFile
{
    /// <summary>
    /// A section within a Diagnose file
    /// </summary>
    public class Da
    {
        #region Properties

        /// <summary>
        /// Name of the da
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// type of the da. Currently only eCAN is supported 
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets the address.
        /// </summary>
        /// <value>Die Service-Number</value>
        public uint Address { get; set; }

        /// <summary>
        /// The SND string which has to be sent with an eCAN msg.
        /// </summary>
        public string Value { get; set; }

        #endregion Properties
        
        #region Public methods

        /// <summary>
        /// Initializes a new instance of the <see cref="Da" /> class.
        /// </summary>
        /// <param name="xmlDa">The da within an XmlDocument.</param>
        public Da(XmlNode xmlDa)
        {
            // No fallbacks are given: a missing Name, Type or Val is null and a missing Addr is 0.
            // A null node gives the same defaults. An Addr that is not numeric throws.
            Name = XmlUtilities.GetValue<string>(xmlDa, "@Name");
            Type = XmlUtilities.GetValue<string>(xmlDa, "@Type");
            Address = XmlUtilities.GetValue<uint>(xmlDa, "@Addr");
            Value = XmlUtilities.GetValue<string>(xmlDa, "@Val");
        }

        #endregion Public methods
    }    
}
