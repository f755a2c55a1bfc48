namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___102948___Name {
            get {
                return ResourceManager.GetString("C35___102948___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___102948___SubGroup {
            get {
                return ResourceManager.GetString("C35___102948___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103000____10___MainGroup {
            get {
                return ResourceManager.GetString("C35___103000____10___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103000____10___Name {
            get {
                return ResourceManager.GetString("C35___103000____10___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103000____11___MainGroup {
            get {
                return ResourceManager.GetString("C35___103000____11___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103000____11___Name {
            get {
                return ResourceManager.GetString("C35___103000____11___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103000____12___MainGroup {
            get {
                return ResourceManager.GetString("C35___103000____12___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103000____12___Name {
            get {
                return ResourceManager.GetString("C35___103000____12___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103000____13___MainGroup {
            get {
                return ResourceManager.GetString("C35___103000____13___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103000____13___Name {
            get {
                return ResourceManager.GetString("C35___103000____13___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103000____14___MainGroup {
            get {
                return ResourceManager.GetString("C35___103000____14___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103000____14___Name {
            get {
                return ResourceManager.GetString("C35___103000____14___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103000___MainGroup {
            get {
                return ResourceManager.GetString("C35___103000___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103000___Name {
            get {
                return ResourceManager.GetString("C35___103000___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103001_____1___MainGroup {
            get {
                return ResourceManager.GetString("C35___103001_____1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103001_____1___Name {
            get {
                return ResourceManager.GetString("C35___103001_____1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103001_____2___MainGroup {
            get {
                return ResourceManager.GetString("C35___103001_____2___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103001_____2___Name {
            get {
                return ResourceManager.GetString("C35___103001_____2___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103001_____3___MainGroup {
            get {
                return ResourceManager.GetString("C35___103001_____3___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103001_____3___Name {
            get {
                return ResourceManager.GetString("C35___103001_____3___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103001_____4___MainGroup {
            get {
                return ResourceManager.GetString("C35___103001_____4___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103001_____4___Name {
            get {
                return ResourceManager.GetString("C35___103001_____4___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103001___MainGroup {
            get {
                return ResourceManager.GetString("C35___103001___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103001___Name {
            get {
                return ResourceManager.GetString("C35___103001___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103002___Description {
            get {
                return ResourceManager.GetString("C35___103002___Description", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103002___MainGroup {
            get {
                return ResourceManager.GetString("C35___103002___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103002___Name {
            get {
                return ResourceManager.GetString("C35___103002___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103003___Description {
            get {
                return ResourceManager.GetString("C35___103003___Description", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103003___MainGroup {
            get {
                return ResourceManager.GetString("C35___103003___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103003___Name {
            get {
                return ResourceManager.GetString("C35___103003___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103004___Description {
            get {
                return ResourceManager.GetString("C35___103004___Description", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103004___MainGroup {
            get {
                return ResourceManager.GetString("C35___103004___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103004___Name {
            get {
                return ResourceManager.GetString("C35___103004___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103005_____0___MainGroup {
            get {
                return ResourceManager.GetString("C35___103005_____0___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103005_____0___Name {
            get {
                return ResourceManager.GetString("C35___103005_____0___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103005_____1___MainGroup {
            get {
                return ResourceManager.GetString("C35___103005_____1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103005_____1___Name {
            get {
                return ResourceManager.GetString("C35___103005_____1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103005_____2___MainGroup {
            get {
                return ResourceManager.GetString("C35___103005_____2___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103005_____2___Name {
            get {
                return ResourceManager.GetString("C35___103005_____2___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103005_____3___MainGroup {
            get {
                return ResourceManager.GetString("C35___103005_____3___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103005_____3___Name {
            get {
                return ResourceManager.GetString("C35___103005_____3___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103005_____4___MainGroup {
            get {
                return ResourceManager.GetString("C35___103005_____4___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103005_____4___Name {
            get {
                return ResourceManager.GetString("C35___103005_____4___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103005_____5___MainGroup {
            get {
                return ResourceManager.GetString("C35___103005_____5___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103005_____5___Name {
            get {
                return ResourceManager.GetString("C35___103005_____5___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103005___MainGroup {
            get {
                return ResourceManager.GetString("C35___103005___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103005___Name {
            get {
                return ResourceManager.GetString("C35___103005___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103006_____0___MainGroup {
            get {
                return ResourceManager.GetString("C35___103006_____0___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103006_____0___Name {
            get {
                return ResourceManager.GetString("C35___103006_____0___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103006_____1___MainGroup {
            get {
                return ResourceManager.GetString("C35___103006_____1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103006_____1___Name {
            get {
                return ResourceManager.GetString("C35___103006_____1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103006_____3___MainGroup {
            get {
                return ResourceManager.GetString("C35___103006_____3___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103006_____3___Name {
            get {
                return ResourceManager.GetString("C35___103006_____3___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103006___MainGroup {
            get {
                return ResourceManager.GetString("C35___103006___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103006___Name {
            get {
                return ResourceManager.GetString("C35___103006___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103010___MainGroup {
            get {
                return ResourceManager.GetString("C35___103010___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103010___Name {
            get {
                return ResourceManager.GetString("C35___103010___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103011___MainGroup {
            get {
                return ResourceManager.GetString("C35___103011___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103011___Name {
            get {
                return ResourceManager.GetString("C35___103011___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103012___MainGroup {
            get {
                return ResourceManager.GetString("C35___103012___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103012___Name {
            get {
                return ResourceManager.GetString("C35___103012___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103014___MainGroup {
            get {
                return ResourceManager.GetString("C35___103014___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103014___Name {
            get {
                return ResourceManager.GetString("C35___103014___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103019___MainGroup {
            get {
                return ResourceManager.GetString("C35___103019___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103019___Name {
            get {
                return ResourceManager.GetString("C35___103019___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103050___MainGroup {
            get {
                return ResourceManager.GetString("C35___103050___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103050___Name {
            get {
                return ResourceManager.GetString("C35___103050___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103051___Description {
            get {
                return ResourceManager.GetString("C35___103051___Description", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103051___MainGroup {
            get {
                return ResourceManager.GetString("C35___103051___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___103051___Name {
            get {
                return ResourceManager.GetString("C35___103051___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104100___MainGroup {
            get {
                return ResourceManager.GetString("C35___104100___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104100___Name {
            get {
                return ResourceManager.GetString("C35___104100___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104100___SubGroup {
            get {
                return ResourceManager.GetString("C35___104100___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104101___MainGroup {
            get {
                return ResourceManager.GetString("C35___104101___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104101___Name {
            get {
                return ResourceManager.GetString("C35___104101___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104101___SubGroup {
            get {
                return ResourceManager.GetString("C35___104101___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104102___MainGroup {
            get {
                return ResourceManager.GetString("C35___104102___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104102___Name {
            get {
                return ResourceManager.GetString("C35___104102___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104102___SubGroup {
            get {
                return ResourceManager.GetString("C35___104102___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104103___MainGroup {
            get {
                return ResourceManager.GetString("C35___104103___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104103___Name {
            get {
                return ResourceManager.GetString("C35___104103___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104103___SubGroup {
            get {
                return ResourceManager.GetString("C35___104103___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104104___MainGroup {
            get {
                return ResourceManager.GetString("C35___104104___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104104___Name {
            get {
                return ResourceManager.GetString("C35___104104___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104104___SubGroup {
            get {
                return ResourceManager.GetString("C35___104104___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104105___MainGroup {
            get {
                return ResourceManager.GetString("C35___104105___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104105___Name {
            get {
                return ResourceManager.GetString("C35___104105___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104105___SubGroup {
            get {
                return ResourceManager.GetString("C35___104105___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104106___MainGroup {
            get {
                return ResourceManager.GetString("C35___104106___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104106___Name {
            get {
                return ResourceManager.GetString("C35___104106___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104106___SubGroup {
            get {
                return ResourceManager.GetString("C35___104106___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104107___MainGroup {
            get {
                return ResourceManager.GetString("C35___104107___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104107___Name {
            get {
                return ResourceManager.GetString("C35___104107___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104107___SubGroup {
            get {
                return ResourceManager.GetString("C35___104107___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104108___MainGroup {
            get {
                return ResourceManager.GetString("C35___104108___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104108___Name {
            get {
                return ResourceManager.GetString("C35___104108___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104108___SubGroup {
            get {
                return ResourceManager.GetString("C35___104108___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104109___MainGroup {
            get {
                return ResourceManager.GetString("C35___104109___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104109___Name {
            get {
                return ResourceManager.GetString("C35___104109___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104109___SubGroup {
            get {
                return ResourceManager.GetString("C35___104109___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104110___MainGroup {
            get {
                return ResourceManager.GetString("C35___104110___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104110___Name {
            get {
                return ResourceManager.GetString("C35___104110___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104110___SubGroup {
            get {
                return ResourceManager.GetString("C35___104110___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104111___MainGroup {
            get {
                return ResourceManager.GetString("C35___104111___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104111___Name {
            get {
                return ResourceManager.GetString("C35___104111___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104111___SubGroup {
            get {
                return ResourceManager.GetString("C35___104111___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104112___MainGroup {
            get {
                return ResourceManager.GetString("C35___104112___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104112___Name {
            get {
                return ResourceManager.GetString("C35___104112___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104112___SubGroup {
            get {
                return ResourceManager.GetString("C35___104112___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104113___MainGroup {
            get {
                return ResourceManager.GetString("C35___104113___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104113___Name {
            get {
                return ResourceManager.GetString("C35___104113___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104113___SubGroup {
            get {
                return ResourceManager.GetString("C35___104113___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104114___MainGroup {
            get {
                return ResourceManager.GetString("C35___104114___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104114___Name {
            get {
                return ResourceManager.GetString("C35___104114___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104114___SubGroup {
            get {
                return ResourceManager.GetString("C35___104114___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104115___MainGroup {
            get {
                return ResourceManager.GetString("C35___104115___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104115___Name {
            get {
                return ResourceManager.GetString("C35___104115___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104115___SubGroup {
            get {
                return ResourceManager.GetString("C35___104115___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104116___MainGroup {
            get {
                return ResourceManager.GetString("C35___104116___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104116___Name {
            get {
                return ResourceManager.GetString("C35___104116___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104116___SubGroup {
            get {
                return ResourceManager.GetString("C35___104116___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104117___MainGroup {
            get {
                return ResourceManager.GetString("C35___104117___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104117___Name {
            get {
                return ResourceManager.GetString("C35___104117___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104117___SubGroup {
            get {
                return ResourceManager.GetString("C35___104117___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104118___MainGroup {
            get {
                return ResourceManager.GetString("C35___104118___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104118___Name {
            get {
                return ResourceManager.GetString("C35___104118___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104118___SubGroup {
            get {
                return ResourceManager.GetString("C35___104118___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104119___MainGroup {
            get {
                return ResourceManager.GetString("C35___104119___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104119___Name {
            get {
                return ResourceManager.GetString("C35___104119___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104119___SubGroup {
            get {
                return ResourceManager.GetString("C35___104119___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104120___MainGroup {
            get {
                return ResourceManager.GetString("C35___104120___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104120___Name {
            get {
                return ResourceManager.GetString("C35___104120___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104120___SubGroup {
            get {
                return ResourceManager.GetString("C35___104120___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104121___MainGroup {
            get {
                return ResourceManager.GetString("C35___104121___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104121___Name {
            get {
                return ResourceManager.GetString("C35___104121___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104121___SubGroup {
            get {
                return ResourceManager.GetString("C35___104121___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104122___MainGroup {
            get {
                return ResourceManager.GetString("C35___104122___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104122___Name {
            get {
                return ResourceManager.GetString("C35___104122___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104122___SubGroup {
            get {
                return ResourceManager.GetString("C35___104122___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104123___MainGroup {
            get {
                return ResourceManager.GetString("C35___104123___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104123___Name {
            get {
                return ResourceManager.GetString("C35___104123___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104123___SubGroup {
            get {
                return ResourceManager.GetString("C35___104123___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104124___MainGroup {
            get {
                return ResourceManager.GetString("C35___104124___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104124___Name {
            get {
                return ResourceManager.GetString("C35___104124___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104124___SubGroup {
            get {
                return ResourceManager.GetString("C35___104124___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104125___MainGroup {
            get {
                return ResourceManager.GetString("C35___104125___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104125___Name {
            get {
                return ResourceManager.GetString("C35___104125___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104125___SubGroup {
            get {
                return ResourceManager.GetString("C35___104125___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104126___MainGroup {
            get {
                return ResourceManager.GetString("C35___104126___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104126___Name {
            get {
                return ResourceManager.GetString("C35___104126___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104126___SubGroup {
            get {
                return ResourceManager.GetString("C35___104126___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104127___MainGroup {
            get {
                return ResourceManager.GetString("C35___104127___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104127___Name {
            get {
                return ResourceManager.GetString("C35___104127___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104127___SubGroup {
            get {
                return ResourceManager.GetString("C35___104127___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104128___MainGroup {
            get {
                return ResourceManager.GetString("C35___104128___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104128___Name {
            get {
                return ResourceManager.GetString("C35___104128___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104128___SubGroup {
            get {
                return ResourceManager.GetString("C35___104128___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104129___MainGroup {
            get {
                return ResourceManager.GetString("C35___104129___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104129___Name {
            get {
                return ResourceManager.GetString("C35___104129___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104129___SubGroup {
            get {
                return ResourceManager.GetString("C35___104129___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104130___MainGroup {
            get {
                return ResourceManager.GetString("C35___104130___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104130___Name {
            get {
                return ResourceManager.GetString("C35___104130___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104130___SubGroup {
            get {
                return ResourceManager.GetString("C35___104130___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104131___MainGroup {
            get {
                return ResourceManager.GetString("C35___104131___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104131___Name {
            get {
                return ResourceManager.GetString("C35___104131___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104131___SubGroup {
            get {
                return ResourceManager.GetString("C35___104131___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104132___MainGroup {
            get {
                return ResourceManager.GetString("C35___104132___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104132___Name {
            get {
                return ResourceManager.GetString("C35___104132___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104132___SubGroup {
            get {
                return ResourceManager.GetString("C35___104132___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104133___MainGroup {
            get {
                return ResourceManager.GetString("C35___104133___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104133___Name {
            get {
                return ResourceManager.GetString("C35___104133___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104133___SubGroup {
            get {
                return ResourceManager.GetString("C35___104133___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104134___MainGroup {
            get {
                return ResourceManager.GetString("C35___104134___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104134___Name {
            get {
                return ResourceManager.GetString("C35___104134___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104134___SubGroup {
            get {
                return ResourceManager.GetString("C35___104134___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104135___MainGroup {
            get {
                return ResourceManager.GetString("C35___104135___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104135___Name {
            get {
                return ResourceManager.GetString("C35___104135___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104135___SubGroup {
            get {
                return ResourceManager.GetString("C35___104135___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104136___MainGroup {
            get {
                return ResourceManager.GetString("C35___104136___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104136___Name {
            get {
                return ResourceManager.GetString("C35___104136___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104136___SubGroup {
            get {
                return ResourceManager.GetString("C35___104136___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104137___MainGroup {
            get {
                return ResourceManager.GetString("C35___104137___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104137___Name {
            get {
                return ResourceManager.GetString("C35___104137___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104137___SubGroup {
            get {
                return ResourceManager.GetString("C35___104137___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104138___MainGroup {
            get {
                return ResourceManager.GetString("C35___104138___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104138___Name {
            get {
                return ResourceManager.GetString("C35___104138___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104138___SubGroup {
            get {
                return ResourceManager.GetString("C35___104138___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104139___MainGroup {
            get {
                return ResourceManager.GetString("C35___104139___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104139___Name {
            get {
                return ResourceManager.GetString("C35___104139___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104139___SubGroup {
            get {
                return ResourceManager.GetString("C35___104139___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104140___MainGroup {
            get {
                return ResourceManager.GetString("C35___104140___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104140___Name {
            get {
                return ResourceManager.GetString("C35___104140___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104140___SubGroup {
            get {
                return ResourceManager.GetString("C35___104140___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104141___MainGroup {
            get {
                return ResourceManager.GetString("C35___104141___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104141___Name {
            get {
                return ResourceManager.GetString("C35___104141___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104141___SubGroup {
            get {
                return ResourceManager.GetString("C35___104141___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104142___MainGroup {
            get {
                return ResourceManager.GetString("C35___104142___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104142___Name {
            get {
                return ResourceManager.GetString("C35___104142___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104142___SubGroup {
            get {
                return ResourceManager.GetString("C35___104142___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104143___MainGroup {
            get {
                return ResourceManager.GetString("C35___104143___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104143___Name {
            get {
                return ResourceManager.GetString("C35___104143___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104143___SubGroup {
            get {
                return ResourceManager.GetString("C35___104143___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104144___MainGroup {
            get {
                return ResourceManager.GetString("C35___104144___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104144___Name {
            get {
                return ResourceManager.GetString("C35___104144___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104144___SubGroup {
            get {
                return ResourceManager.GetString("C35___104144___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104145___MainGroup {
            get {
                return ResourceManager.GetString("C35___104145___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104145___Name {
            get {
                return ResourceManager.GetString("C35___104145___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104145___SubGroup {
            get {
                return ResourceManager.GetString("C35___104145___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104146___MainGroup {
            get {
                return ResourceManager.GetString("C35___104146___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104146___Name {
            get {
                return ResourceManager.GetString("C35___104146___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104146___SubGroup {
            get {
                return ResourceManager.GetString("C35___104146___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104147___MainGroup {
            get {
                return ResourceManager.GetString("C35___104147___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104147___Name {
            get {
                return ResourceManager.GetString("C35___104147___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104147___SubGroup {
            get {
                return ResourceManager.GetString("C35___104147___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104148___MainGroup {
            get {
                return ResourceManager.GetString("C35___104148___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104148___Name {
            get {
                return ResourceManager.GetString("C35___104148___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104148___SubGroup {
            get {
                return ResourceManager.GetString("C35___104148___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104149___MainGroup {
            get {
                return ResourceManager.GetString("C35___104149___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104149___Name {
            get {
                return ResourceManager.GetString("C35___104149___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104149___SubGroup {
            get {
                return ResourceManager.GetString("C35___104149___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C35___104150___MainGroup {
            get {
                return ResourceManager.GetString("C35___104150___MainGroup", resourceCulture);
            }
        }
    }
}
