using Solnolia.Common.DataTypes.Serialization;
using System.Xml;

namespace Solnolia.Common.DeclarationFile
{
    /// <summary>
    /// Declaration within ConfigFile (model for single objects)
    /// </summary>
    public class Declaration
    {
        #region Properties

        /// <summary>
        /// Type of declaration
        /// </summary>
        public DeclarationType DeclarationType { get; set; }

        /// <summary>
        /// Name of the declared variable
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Value of the declared variable
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Type of the declared variable
        /// </summary>
        /// <remarks> in STXP its string, numeric, any or bool</remarks>
        /// <value>One of the values or an empty string</value>
        public string Type { get; set; }

        /// <summary>
        /// Default value of the declared variable
        /// </summary>
        public string Default { get; set; }

        /// <summary>
        /// Comment to declared variable
        /// </summary>
        public string Comment { get; set; }

        #endregion Properties
        
        #region Constructor
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Declaration" /> class.
        /// </summary>
        /// <param name="xmlDeclaration">The declaration within an XmlDocument.</param>
        public Declaration(XmlNode xmlDeclaration)
        {
            // A null node leaves every property null and DeclarationType at its default value; no
            // exception is thrown.
            if (xmlDeclaration == null)
            {
                return;
            }

            // A missing child element reads as an empty string, so the writer's string checks
            // never see null from this constructor.
            Name = XmlUtilities.GetValue<string>(xmlDeclaration, "Name", string.Empty);
            Value = XmlUtilities.GetValue<string>(xmlDeclaration, "Value", string.Empty);
            Type = XmlUtilities.GetValue<string>(xmlDeclaration, "Type", string.Empty);
            Default = XmlUtilities.GetValue<string>(xmlDeclaration, "Default", string.Empty);
            Comment = XmlUtilities.GetValue<string>(xmlDeclaration, "Comment", string.Empty);
           
            // The element name decides the kind, not a child value. A Symbol without a Name
            // becomes undefined, and SaveAsStxp skips undefined rows.
            switch (xmlDeclaration.Name)
            {
                case "Symbol":
                    DeclarationType = string.IsNullOrEmpty(Name) ? DeclarationType.undefined : DeclarationType.symbol;
                    break;
                case "Directive":
                    DeclarationType = DeclarationType.directive;
                    break;
                case "Comment":
                    DeclarationType = DeclarationType.comment;
                    break;
                default:
                    DeclarationType = DeclarationType.undefined;
                    break;
            }
        }

        #endregion Constructor
    }
}
