namespace Solnolia.Common.SoftwareLicensing
{
    /// <summary>
    /// Contains the name and code of a code as it comes from licensespring
    /// </summary>
    public class Feature
    {
        /// <summary>
        /// Creates an exemplar of feature
        /// </summary>
        /// <param name="code">The code of the feature</param>
        /// <param name="name">The name of the feature in LicenseSpring</param>
        public Feature(string code, string name)
        {
            // Both values are kept as given, with no check for null or empty.
            Code = code;
            // Only Code is read when features are applied; Name is carried along for reference.
            Name = name;
        }

        /// <summary>
        /// The code of the feature
        /// </summary>
        public string Code { get; private set; }

        /// <summary>
        /// The name of the feature
        /// </summary>
        public string Name { get; private set; }
    }
}
