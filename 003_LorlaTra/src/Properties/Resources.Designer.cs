namespace LorlaTra.Properties
{
    /// <summary>Strongly-typed resource class of the plug-in's strings (Resources.resx).</summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
            => resourceMan ??= new global::System.Resources.ResourceManager("LorlaTra.Properties.Resources", typeof(Resources).Assembly);

        internal static global::System.Globalization.CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        /// <summary>Looks up a localized string similar to Changeset</summary>
        internal static string STR_COL_HDR_CHANGESET => ResourceManager.GetString("STR_COL_HDR_CHANGESET", resourceCulture);

        /// <summary>Looks up a localized string similar to Change</summary>
        internal static string STR_COL_HDR_CHANGE => ResourceManager.GetString("STR_COL_HDR_CHANGE", resourceCulture);

        /// <summary>Looks up a localized string similar to User</summary>
        internal static string STR_COL_HDR_USER => ResourceManager.GetString("STR_COL_HDR_USER", resourceCulture);

        /// <summary>Looks up a localized string similar to Date</summary>
        internal static string STR_COL_HDR_DATE => ResourceManager.GetString("STR_COL_HDR_DATE", resourceCulture);

        /// <summary>Looks up a localized string similar to Path</summary>
        internal static string STR_COL_HDR_PATH => ResourceManager.GetString("STR_COL_HDR_PATH", resourceCulture);

        /// <summary>Looks up a localized string similar to Comment</summary>
        internal static string STR_COL_HDR_COMMENT => ResourceManager.GetString("STR_COL_HDR_COMMENT", resourceCulture);

        /// <summary>Looks up a localized string similar to The file {0} has a newer version on the server. Merge the changes automatically?</summary>
        internal static string STR_MERGEREQUESTFORMAT => ResourceManager.GetString("STR_MERGEREQUESTFORMAT", resourceCulture);

        /// <summary>Looks up a localized string similar to Source Control</summary>
        internal static string STR_SOURCECONTROL => ResourceManager.GetString("STR_SOURCECONTROL", resourceCulture);
    }
}
