using System;

namespace Solnolia.Common.LibraryManager
{
    /// <summary>
    /// A Library identifier based on a simple name plus a version number.
    /// </summary>
    public class LibraryID : IComparable<LibraryID>
    {
        private readonly string _name;

        private readonly Version _version;

        private readonly bool _betaStatus;

        private readonly int _betaExt;

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="version">Version</param>
        public LibraryID(string name, Version version)
            : this(name, version, false, 0)
        {
        }

        /// <summary>
        /// Internal Constructor.
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="version">Version</param>
        /// <param name="betaStatus">Flag indicating if the Library is a Beta version or not.</param>
        /// <param name="betaExt">Beta version extension (No Beta, Beta 1, Beta 2, ...)</param>
        internal LibraryID(string name, Version version, bool betaStatus, int betaExt)
        {
            _name = name;
            _version = version;
            _betaStatus = betaStatus;
            _betaExt = betaExt;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Get the Library name.
        /// </summary>
        public string Name => _name;

        /// <summary>
        /// Get the Library version.
        /// </summary>
        public Version Version => _version;

        /// <summary>
        /// Get the Library Beta Status.
        /// </summary>
        public bool BetaStatus => _betaStatus;

        #endregion

        #region Public Methods

        /// <summary>
        /// Compare two library identifiers.
        /// </summary>
        /// <param name="id">Library identifier to be compared to.</param>
        /// <returns>less than zero if this is less than id, zero if this is equal to id, or greater than zero if this is greater than id.</returns>
        public int CompareTo(LibraryID id)
        {
            // Names compare ordinally and case-sensitively, so "Motion API" and "motion api" are
            // different libraries.
            int nCompare = string.Compare(_name, id._name, StringComparison.Ordinal);
            if (nCompare == 0)
            {
                nCompare = _version.CompareTo(id._version);
                if (nCompare == 0)
                {
                    // Beta ranks below release: the operands are swapped, so a release (false)
                    // compares greater than a beta (true) of the same name and version.
                    nCompare = id._betaStatus.CompareTo(_betaStatus);
                    // The beta extension only decides order when both sides are beta; two releases
                    // compare equal whatever their extension.
                    if ((nCompare == 0) && (_betaStatus))
                        nCompare = _betaExt.CompareTo(id._betaExt);
                }
            }
            return nCompare;
        }

        /// <summary>
        /// Get a string representation of the LibraryID
        /// </summary>
        /// <returns>The library name follewd by Version numerical and Beta flag status</returns>
        public override string ToString()
        {
            // An extension of zero prints no suffix, so "Beta" and "Beta-0" give the same text and
            // the same identity.
            var extension = _betaExt == 0 ? string.Empty : $"-{_betaExt}";
            var strStatus = _betaStatus ? $" (Beta{extension})" : string.Empty;
            return string.Format("{0} v{1}" + strStatus, Name, Version.ToString());
        }

        /// <summary>
        /// Get a HashCode for this LibraryID
        /// </summary>
        /// <returns>HashCode as an int</returns>
        public override int GetHashCode()
        {
            // Hash and equality both go through ToString, so they agree with each other but not
            // with CompareTo, which ignores the extension of releases.
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Finds if the given object is equal to this LibraryID
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Any object whose ToString text matches counts as equal, as long as it is a
            // LibraryID.
            return obj is LibraryID && ToString().Equals(obj.ToString());
        }

        /// <summary>
        /// Parse a string to a Library ID.
        /// </summary>
        /// <param name="id">string containing the Library name followed by a space, the letter "v" and version numbers</param>
        /// <returns>Resulting Library ID.</returns>
        public static LibraryID Parse(string id)
        {
            string strName = id;
            bool bEstado = false;
            var extension = 0;

            // if LibDescFile has NO Beta, there is no point searching for Beta3 etc
            int nLocation = id.IndexOf(" (Beta", StringComparison.Ordinal);
            // A match at index zero is not treated as beta, because a name must come before the
            // marker.
            if (nLocation > 0)
            {
                bEstado = true;
                strName = id.Substring(0, nLocation);
                // example values: " (Beta-1)", " (Beta2"
                var extensionValue = id.Substring(nLocation + 1).Replace(" (Beta".Trim(), string.Empty).Replace('-', ' ').Replace(')', ' ').Trim();
                if (!int.TryParse(extensionValue, out extension))
                    extension = 0;
            }
            strName = strName.Trim();

            // The last " v" splits name from version, so names containing " v" still parse. With
            // no " v" the index is -1 and Substring throws, so Parse never returns null.
            nLocation = strName.LastIndexOf(" v", StringComparison.Ordinal);
            var LibName = strName.Substring(0, nLocation);
            var VersionLib = new Version(strName.Substring(nLocation + 2));
            return new LibraryID(LibName, VersionLib, bEstado, extension);
        }

        #endregion
    }
}
