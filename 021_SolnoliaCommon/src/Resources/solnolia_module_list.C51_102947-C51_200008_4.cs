namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___102947___MainGroup {
            get {
                return ResourceManager.GetString("C51___102947___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___102947___Name {
            get {
                return ResourceManager.GetString("C51___102947___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___102947___SubGroup {
            get {
                return ResourceManager.GetString("C51___102947___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___102948___Description {
            get {
                return ResourceManager.GetString("C51___102948___Description", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___102948___MainGroup {
            get {
                return ResourceManager.GetString("C51___102948___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___102948___Name {
            get {
                return ResourceManager.GetString("C51___102948___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___102948___SubGroup {
            get {
                return ResourceManager.GetString("C51___102948___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104531___MainGroup {
            get {
                return ResourceManager.GetString("C51___104531___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104531___Name {
            get {
                return ResourceManager.GetString("C51___104531___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104531___SubGroup {
            get {
                return ResourceManager.GetString("C51___104531___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104532___MainGroup {
            get {
                return ResourceManager.GetString("C51___104532___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104532___Name {
            get {
                return ResourceManager.GetString("C51___104532___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104532___SubGroup {
            get {
                return ResourceManager.GetString("C51___104532___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104533___MainGroup {
            get {
                return ResourceManager.GetString("C51___104533___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104533___Name {
            get {
                return ResourceManager.GetString("C51___104533___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104533___SubGroup {
            get {
                return ResourceManager.GetString("C51___104533___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104534___MainGroup {
            get {
                return ResourceManager.GetString("C51___104534___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104534___Name {
            get {
                return ResourceManager.GetString("C51___104534___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104534___SubGroup {
            get {
                return ResourceManager.GetString("C51___104534___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104540___MainGroup {
            get {
                return ResourceManager.GetString("C51___104540___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104540___Name {
            get {
                return ResourceManager.GetString("C51___104540___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104540___SubGroup {
            get {
                return ResourceManager.GetString("C51___104540___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104541___MainGroup {
            get {
                return ResourceManager.GetString("C51___104541___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104541___Name {
            get {
                return ResourceManager.GetString("C51___104541___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104541___SubGroup {
            get {
                return ResourceManager.GetString("C51___104541___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104542___MainGroup {
            get {
                return ResourceManager.GetString("C51___104542___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104542___Name {
            get {
                return ResourceManager.GetString("C51___104542___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104542___SubGroup {
            get {
                return ResourceManager.GetString("C51___104542___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104543___MainGroup {
            get {
                return ResourceManager.GetString("C51___104543___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104543___Name {
            get {
                return ResourceManager.GetString("C51___104543___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104543___SubGroup {
            get {
                return ResourceManager.GetString("C51___104543___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104544___MainGroup {
            get {
                return ResourceManager.GetString("C51___104544___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104544___Name {
            get {
                return ResourceManager.GetString("C51___104544___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104544___SubGroup {
            get {
                return ResourceManager.GetString("C51___104544___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104545___MainGroup {
            get {
                return ResourceManager.GetString("C51___104545___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104545___Name {
            get {
                return ResourceManager.GetString("C51___104545___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___104545___SubGroup {
            get {
                return ResourceManager.GetString("C51___104545___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107500___MainGroup {
            get {
                return ResourceManager.GetString("C51___107500___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107500___Name {
            get {
                return ResourceManager.GetString("C51___107500___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107500___SubGroup {
            get {
                return ResourceManager.GetString("C51___107500___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107501_____30___MainGroup {
            get {
                return ResourceManager.GetString("C51___107501_____30___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107501_____30___Name {
            get {
                return ResourceManager.GetString("C51___107501_____30___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107501_____30___SubGroup {
            get {
                return ResourceManager.GetString("C51___107501_____30___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107501___MainGroup {
            get {
                return ResourceManager.GetString("C51___107501___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107501___Name {
            get {
                return ResourceManager.GetString("C51___107501___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107501___SubGroup {
            get {
                return ResourceManager.GetString("C51___107501___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107510___MainGroup {
            get {
                return ResourceManager.GetString("C51___107510___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107510___Name {
            get {
                return ResourceManager.GetString("C51___107510___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107510___SubGroup {
            get {
                return ResourceManager.GetString("C51___107510___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107511___MainGroup {
            get {
                return ResourceManager.GetString("C51___107511___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107511___Name {
            get {
                return ResourceManager.GetString("C51___107511___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107511___SubGroup {
            get {
                return ResourceManager.GetString("C51___107511___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107512___MainGroup {
            get {
                return ResourceManager.GetString("C51___107512___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107512___Name {
            get {
                return ResourceManager.GetString("C51___107512___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107512___SubGroup {
            get {
                return ResourceManager.GetString("C51___107512___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107513___MainGroup {
            get {
                return ResourceManager.GetString("C51___107513___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107513___Name {
            get {
                return ResourceManager.GetString("C51___107513___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107513___SubGroup {
            get {
                return ResourceManager.GetString("C51___107513___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107520___MainGroup {
            get {
                return ResourceManager.GetString("C51___107520___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107520___Name {
            get {
                return ResourceManager.GetString("C51___107520___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107520___SubGroup {
            get {
                return ResourceManager.GetString("C51___107520___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107521___MainGroup {
            get {
                return ResourceManager.GetString("C51___107521___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107521___Name {
            get {
                return ResourceManager.GetString("C51___107521___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107521___SubGroup {
            get {
                return ResourceManager.GetString("C51___107521___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107522___MainGroup {
            get {
                return ResourceManager.GetString("C51___107522___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107522___Name {
            get {
                return ResourceManager.GetString("C51___107522___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107522___SubGroup {
            get {
                return ResourceManager.GetString("C51___107522___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107523___MainGroup {
            get {
                return ResourceManager.GetString("C51___107523___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107523___Name {
            get {
                return ResourceManager.GetString("C51___107523___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___107523___SubGroup {
            get {
                return ResourceManager.GetString("C51___107523___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108002____0___MainGroup {
            get {
                return ResourceManager.GetString("C51___108002____0___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108002____0___Name {
            get {
                return ResourceManager.GetString("C51___108002____0___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108002____1___MainGroup {
            get {
                return ResourceManager.GetString("C51___108002____1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108002____1___Name {
            get {
                return ResourceManager.GetString("C51___108002____1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108002____2___MainGroup {
            get {
                return ResourceManager.GetString("C51___108002____2___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108002____2___Name {
            get {
                return ResourceManager.GetString("C51___108002____2___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108002___MainGroup {
            get {
                return ResourceManager.GetString("C51___108002___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108002___Name {
            get {
                return ResourceManager.GetString("C51___108002___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108003_____0___MainGroup {
            get {
                return ResourceManager.GetString("C51___108003_____0___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108003_____0___Name {
            get {
                return ResourceManager.GetString("C51___108003_____0___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108003_____1___MainGroup {
            get {
                return ResourceManager.GetString("C51___108003_____1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108003_____1___Name {
            get {
                return ResourceManager.GetString("C51___108003_____1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108003_____2___MainGroup {
            get {
                return ResourceManager.GetString("C51___108003_____2___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108003_____2___Name {
            get {
                return ResourceManager.GetString("C51___108003_____2___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108003_____3___MainGroup {
            get {
                return ResourceManager.GetString("C51___108003_____3___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108003_____3___Name {
            get {
                return ResourceManager.GetString("C51___108003_____3___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108003___MainGroup {
            get {
                return ResourceManager.GetString("C51___108003___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108003___Name {
            get {
                return ResourceManager.GetString("C51___108003___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108004_____0___MainGroup {
            get {
                return ResourceManager.GetString("C51___108004_____0___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108004_____0___Name {
            get {
                return ResourceManager.GetString("C51___108004_____0___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108004_____1___MainGroup {
            get {
                return ResourceManager.GetString("C51___108004_____1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108004_____1___Name {
            get {
                return ResourceManager.GetString("C51___108004_____1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108004_____2___MainGroup {
            get {
                return ResourceManager.GetString("C51___108004_____2___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108004_____2___Name {
            get {
                return ResourceManager.GetString("C51___108004_____2___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108004_____3___MainGroup {
            get {
                return ResourceManager.GetString("C51___108004_____3___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108004_____3___Name {
            get {
                return ResourceManager.GetString("C51___108004_____3___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108004___MainGroup {
            get {
                return ResourceManager.GetString("C51___108004___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108004___Name {
            get {
                return ResourceManager.GetString("C51___108004___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108005_____0___MainGroup {
            get {
                return ResourceManager.GetString("C51___108005_____0___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108005_____0___Name {
            get {
                return ResourceManager.GetString("C51___108005_____0___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108005_____1___MainGroup {
            get {
                return ResourceManager.GetString("C51___108005_____1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108005_____1___Name {
            get {
                return ResourceManager.GetString("C51___108005_____1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108005_____2___MainGroup {
            get {
                return ResourceManager.GetString("C51___108005_____2___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108005_____2___Name {
            get {
                return ResourceManager.GetString("C51___108005_____2___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108005_____3___MainGroup {
            get {
                return ResourceManager.GetString("C51___108005_____3___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108005_____3___Name {
            get {
                return ResourceManager.GetString("C51___108005_____3___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108005___MainGroup {
            get {
                return ResourceManager.GetString("C51___108005___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108005___Name {
            get {
                return ResourceManager.GetString("C51___108005___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108015_____1___MainGroup {
            get {
                return ResourceManager.GetString("C51___108015_____1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108015_____1___Name {
            get {
                return ResourceManager.GetString("C51___108015_____1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108015_____1___SubGroup {
            get {
                return ResourceManager.GetString("C51___108015_____1___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108015_____2___MainGroup {
            get {
                return ResourceManager.GetString("C51___108015_____2___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108015_____2___Name {
            get {
                return ResourceManager.GetString("C51___108015_____2___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108015_____2___SubGroup {
            get {
                return ResourceManager.GetString("C51___108015_____2___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108015_____3___MainGroup {
            get {
                return ResourceManager.GetString("C51___108015_____3___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108015_____3___Name {
            get {
                return ResourceManager.GetString("C51___108015_____3___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108015_____3___SubGroup {
            get {
                return ResourceManager.GetString("C51___108015_____3___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108015___Description {
            get {
                return ResourceManager.GetString("C51___108015___Description", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108015___MainGroup {
            get {
                return ResourceManager.GetString("C51___108015___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108015___Name {
            get {
                return ResourceManager.GetString("C51___108015___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___108015___SubGroup {
            get {
                return ResourceManager.GetString("C51___108015___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200000___Description {
            get {
                return ResourceManager.GetString("C51___200000___Description", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200000___MainGroup {
            get {
                return ResourceManager.GetString("C51___200000___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200000___Name {
            get {
                return ResourceManager.GetString("C51___200000___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200000___SubGroup {
            get {
                return ResourceManager.GetString("C51___200000___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008______1___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008______1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008______1___Name {
            get {
                return ResourceManager.GetString("C51___200008______1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008______1___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008______1___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____0______1___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____0______1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____0______1___Name {
            get {
                return ResourceManager.GetString("C51___200008____0______1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____0______1___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____0______1___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____0___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____0___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____0___Name {
            get {
                return ResourceManager.GetString("C51___200008____0___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____0___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____0___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____10______1___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____10______1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____10______1___Name {
            get {
                return ResourceManager.GetString("C51___200008____10______1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____10______1___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____10______1___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____10___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____10___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____10___Name {
            get {
                return ResourceManager.GetString("C51___200008____10___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____10___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____10___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____11______1___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____11______1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____11______1___Name {
            get {
                return ResourceManager.GetString("C51___200008____11______1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____11______1___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____11______1___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____11___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____11___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____11___Name {
            get {
                return ResourceManager.GetString("C51___200008____11___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____11___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____11___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____12______1___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____12______1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____12______1___Name {
            get {
                return ResourceManager.GetString("C51___200008____12______1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____12______1___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____12______1___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____12___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____12___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____12___Name {
            get {
                return ResourceManager.GetString("C51___200008____12___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____12___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____12___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____13______1___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____13______1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____13______1___Name {
            get {
                return ResourceManager.GetString("C51___200008____13______1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____13______1___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____13______1___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____13___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____13___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____13___Name {
            get {
                return ResourceManager.GetString("C51___200008____13___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____13___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____13___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____14______1___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____14______1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____14______1___Name {
            get {
                return ResourceManager.GetString("C51___200008____14______1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____14______1___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____14______1___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____14___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____14___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____14___Name {
            get {
                return ResourceManager.GetString("C51___200008____14___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____14___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____14___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____15______1___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____15______1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____15______1___Name {
            get {
                return ResourceManager.GetString("C51___200008____15______1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____15______1___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____15______1___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____15___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____15___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____15___Name {
            get {
                return ResourceManager.GetString("C51___200008____15___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____15___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____15___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____16______1___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____16______1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____16______1___Name {
            get {
                return ResourceManager.GetString("C51___200008____16______1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____16______1___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____16______1___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____16___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____16___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____16___Name {
            get {
                return ResourceManager.GetString("C51___200008____16___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____16___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____16___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____17______1___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____17______1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____17______1___Name {
            get {
                return ResourceManager.GetString("C51___200008____17______1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____17______1___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____17______1___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____17___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____17___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____17___Name {
            get {
                return ResourceManager.GetString("C51___200008____17___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____17___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____17___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____2___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____2___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____2___Name {
            get {
                return ResourceManager.GetString("C51___200008____2___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____2___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____2___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____24______1___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____24______1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____24______1___Name {
            get {
                return ResourceManager.GetString("C51___200008____24______1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____24______1___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____24______1___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____24___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____24___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____24___Name {
            get {
                return ResourceManager.GetString("C51___200008____24___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____24___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____24___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____25______1___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____25______1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____25______1___Name {
            get {
                return ResourceManager.GetString("C51___200008____25______1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____25______1___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____25______1___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____25___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____25___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____25___Name {
            get {
                return ResourceManager.GetString("C51___200008____25___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____25___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____25___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____3______1___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____3______1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____3______1___Name {
            get {
                return ResourceManager.GetString("C51___200008____3______1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____3______1___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____3______1___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____3___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____3___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____3___Name {
            get {
                return ResourceManager.GetString("C51___200008____3___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____3___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____3___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____31______1___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____31______1___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____31______1___Name {
            get {
                return ResourceManager.GetString("C51___200008____31______1___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____31______1___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____31______1___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____31___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____31___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____31___Name {
            get {
                return ResourceManager.GetString("C51___200008____31___Name", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____31___SubGroup {
            get {
                return ResourceManager.GetString("C51___200008____31___SubGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____4___MainGroup {
            get {
                return ResourceManager.GetString("C51___200008____4___MainGroup", resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string C51___200008____4___Name {
            get {
                return ResourceManager.GetString("C51___200008____4___Name", resourceCulture);
            }
        }
    }
}
