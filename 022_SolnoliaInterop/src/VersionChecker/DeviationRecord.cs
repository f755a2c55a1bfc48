namespace Solnolia.Interop.VersionChecker
{
    /// <summary>
    /// One project whose stored product version differs from the installed one.
    /// </summary>
    public class DeviationRecord
    {
        public string Name { get; set; }
        // if this is set, features are not usable
        public bool MajorChanged { get; set; }
        //new features can not be used
        public bool MinorChanged { get; set; }
        // project is older than current installed version
        public bool Older { get; set; }
        /// <summary>
        /// Version read from the project, cut to three parts, e.g. "6.1.1".
        /// </summary>
        public string VersionDetermined { get; set; }
        public string VersionInstalled { get; set; }

        public DeviationRecord(string strName, string strVersionDetermined, string strVersionInstalled,
            bool majorChanged, bool minorChanged, bool bOlder)
        {
            Name = strName;
            VersionDetermined = strVersionDetermined;
            VersionInstalled = strVersionInstalled;
            MajorChanged = majorChanged;
            MinorChanged = minorChanged;
            Older = bOlder;
        }
    }
}
