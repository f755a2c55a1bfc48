namespace SecureCode.Properties
{
    /// <summary>Strongly-typed resource class of the tool's images (Resources.resx).</summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
            => resourceMan ??= new global::System.Resources.ResourceManager("SecureCode.Properties.Resources", typeof(Resources).Assembly);

        internal static global::System.Globalization.CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        /// <summary>Looks up a localized resource of type System.Drawing.Bitmap (Led_off, blank placeholder).</summary>
        internal static global::System.Drawing.Bitmap Led_off => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Led_off", resourceCulture);

        /// <summary>Looks up a localized resource of type System.Drawing.Bitmap (Paste, blank placeholder).</summary>
        internal static global::System.Drawing.Bitmap Paste => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Paste", resourceCulture);

        /// <summary>Looks up a localized resource of type System.Drawing.Bitmap (Copy, blank placeholder).</summary>
        internal static global::System.Drawing.Bitmap Copy => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Copy", resourceCulture);

        /// <summary>Looks up a localized resource of type System.Drawing.Bitmap (Delete, blank placeholder).</summary>
        internal static global::System.Drawing.Bitmap Delete => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Delete", resourceCulture);
    }
}
