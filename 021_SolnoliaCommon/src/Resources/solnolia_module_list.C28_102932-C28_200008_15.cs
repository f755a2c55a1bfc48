namespace Solnolia.Common.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class solnolia_module_list {
        
        internal static string C28___102932___MainGroup {
            get {
                return ResourceManager.GetString("C28___102932___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___102932___Name {
            get {
                return ResourceManager.GetString("C28___102932___Name", resourceCulture);
            }
        }
        
        internal static string C28___102932___SubGroup {
            get {
                return ResourceManager.GetString("C28___102932___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___102933___MainGroup {
            get {
                return ResourceManager.GetString("C28___102933___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___102933___Name {
            get {
                return ResourceManager.GetString("C28___102933___Name", resourceCulture);
            }
        }
        
        internal static string C28___102933___SubGroup {
            get {
                return ResourceManager.GetString("C28___102933___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___102935___MainGroup {
            get {
                return ResourceManager.GetString("C28___102935___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___102935___Name {
            get {
                return ResourceManager.GetString("C28___102935___Name", resourceCulture);
            }
        }
        
        internal static string C28___102935___SubGroup {
            get {
                return ResourceManager.GetString("C28___102935___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___102936___MainGroup {
            get {
                return ResourceManager.GetString("C28___102936___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___102936___Name {
            get {
                return ResourceManager.GetString("C28___102936___Name", resourceCulture);
            }
        }
        
        internal static string C28___102936___SubGroup {
            get {
                return ResourceManager.GetString("C28___102936___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___102937___MainGroup {
            get {
                return ResourceManager.GetString("C28___102937___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___102937___Name {
            get {
                return ResourceManager.GetString("C28___102937___Name", resourceCulture);
            }
        }
        
        internal static string C28___102937___SubGroup {
            get {
                return ResourceManager.GetString("C28___102937___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___102940_____1___MainGroup {
            get {
                return ResourceManager.GetString("C28___102940_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___102940_____1___Name {
            get {
                return ResourceManager.GetString("C28___102940_____1___Name", resourceCulture);
            }
        }
        
        internal static string C28___102940_____1___SubGroup {
            get {
                return ResourceManager.GetString("C28___102940_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___102940_____2___MainGroup {
            get {
                return ResourceManager.GetString("C28___102940_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___102940_____2___Name {
            get {
                return ResourceManager.GetString("C28___102940_____2___Name", resourceCulture);
            }
        }
        
        internal static string C28___102940_____2___SubGroup {
            get {
                return ResourceManager.GetString("C28___102940_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___102940_____3___MainGroup {
            get {
                return ResourceManager.GetString("C28___102940_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___102940_____3___Name {
            get {
                return ResourceManager.GetString("C28___102940_____3___Name", resourceCulture);
            }
        }
        
        internal static string C28___102940_____3___SubGroup {
            get {
                return ResourceManager.GetString("C28___102940_____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___102940___MainGroup {
            get {
                return ResourceManager.GetString("C28___102940___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___102940___Name {
            get {
                return ResourceManager.GetString("C28___102940___Name", resourceCulture);
            }
        }
        
        internal static string C28___102940___SubGroup {
            get {
                return ResourceManager.GetString("C28___102940___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___102942___MainGroup {
            get {
                return ResourceManager.GetString("C28___102942___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___102942___Name {
            get {
                return ResourceManager.GetString("C28___102942___Name", resourceCulture);
            }
        }
        
        internal static string C28___102942___SubGroup {
            get {
                return ResourceManager.GetString("C28___102942___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___102943___MainGroup {
            get {
                return ResourceManager.GetString("C28___102943___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___102943___Name {
            get {
                return ResourceManager.GetString("C28___102943___Name", resourceCulture);
            }
        }
        
        internal static string C28___102943___SubGroup {
            get {
                return ResourceManager.GetString("C28___102943___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___102944___MainGroup {
            get {
                return ResourceManager.GetString("C28___102944___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___102944___Name {
            get {
                return ResourceManager.GetString("C28___102944___Name", resourceCulture);
            }
        }
        
        internal static string C28___102944___SubGroup {
            get {
                return ResourceManager.GetString("C28___102944___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___102945___MainGroup {
            get {
                return ResourceManager.GetString("C28___102945___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___102945___Name {
            get {
                return ResourceManager.GetString("C28___102945___Name", resourceCulture);
            }
        }
        
        internal static string C28___102945___SubGroup {
            get {
                return ResourceManager.GetString("C28___102945___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___102946___Description {
            get {
                return ResourceManager.GetString("C28___102946___Description", resourceCulture);
            }
        }
        
        internal static string C28___102946___MainGroup {
            get {
                return ResourceManager.GetString("C28___102946___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___102946___Name {
            get {
                return ResourceManager.GetString("C28___102946___Name", resourceCulture);
            }
        }
        
        internal static string C28___102946___SubGroup {
            get {
                return ResourceManager.GetString("C28___102946___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___102947___Description {
            get {
                return ResourceManager.GetString("C28___102947___Description", resourceCulture);
            }
        }
        
        internal static string C28___102947___MainGroup {
            get {
                return ResourceManager.GetString("C28___102947___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___102947___Name {
            get {
                return ResourceManager.GetString("C28___102947___Name", resourceCulture);
            }
        }
        
        internal static string C28___102947___SubGroup {
            get {
                return ResourceManager.GetString("C28___102947___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___102948___Description {
            get {
                return ResourceManager.GetString("C28___102948___Description", resourceCulture);
            }
        }
        
        internal static string C28___102948___MainGroup {
            get {
                return ResourceManager.GetString("C28___102948___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___102948___Name {
            get {
                return ResourceManager.GetString("C28___102948___Name", resourceCulture);
            }
        }
        
        internal static string C28___102948___SubGroup {
            get {
                return ResourceManager.GetString("C28___102948___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___104531___MainGroup {
            get {
                return ResourceManager.GetString("C28___104531___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___104531___Name {
            get {
                return ResourceManager.GetString("C28___104531___Name", resourceCulture);
            }
        }
        
        internal static string C28___104531___SubGroup {
            get {
                return ResourceManager.GetString("C28___104531___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___104532___MainGroup {
            get {
                return ResourceManager.GetString("C28___104532___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___104532___Name {
            get {
                return ResourceManager.GetString("C28___104532___Name", resourceCulture);
            }
        }
        
        internal static string C28___104532___SubGroup {
            get {
                return ResourceManager.GetString("C28___104532___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___104533___MainGroup {
            get {
                return ResourceManager.GetString("C28___104533___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___104533___Name {
            get {
                return ResourceManager.GetString("C28___104533___Name", resourceCulture);
            }
        }
        
        internal static string C28___104533___SubGroup {
            get {
                return ResourceManager.GetString("C28___104533___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___104534___MainGroup {
            get {
                return ResourceManager.GetString("C28___104534___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___104534___Name {
            get {
                return ResourceManager.GetString("C28___104534___Name", resourceCulture);
            }
        }
        
        internal static string C28___104534___SubGroup {
            get {
                return ResourceManager.GetString("C28___104534___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___104540___MainGroup {
            get {
                return ResourceManager.GetString("C28___104540___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___104540___Name {
            get {
                return ResourceManager.GetString("C28___104540___Name", resourceCulture);
            }
        }
        
        internal static string C28___104540___SubGroup {
            get {
                return ResourceManager.GetString("C28___104540___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___104541___MainGroup {
            get {
                return ResourceManager.GetString("C28___104541___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___104541___Name {
            get {
                return ResourceManager.GetString("C28___104541___Name", resourceCulture);
            }
        }
        
        internal static string C28___104541___SubGroup {
            get {
                return ResourceManager.GetString("C28___104541___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___104542___MainGroup {
            get {
                return ResourceManager.GetString("C28___104542___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___104542___Name {
            get {
                return ResourceManager.GetString("C28___104542___Name", resourceCulture);
            }
        }
        
        internal static string C28___104542___SubGroup {
            get {
                return ResourceManager.GetString("C28___104542___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___104543___MainGroup {
            get {
                return ResourceManager.GetString("C28___104543___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___104543___Name {
            get {
                return ResourceManager.GetString("C28___104543___Name", resourceCulture);
            }
        }
        
        internal static string C28___104543___SubGroup {
            get {
                return ResourceManager.GetString("C28___104543___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___104544___MainGroup {
            get {
                return ResourceManager.GetString("C28___104544___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___104544___Name {
            get {
                return ResourceManager.GetString("C28___104544___Name", resourceCulture);
            }
        }
        
        internal static string C28___104544___SubGroup {
            get {
                return ResourceManager.GetString("C28___104544___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___104545___MainGroup {
            get {
                return ResourceManager.GetString("C28___104545___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___104545___Name {
            get {
                return ResourceManager.GetString("C28___104545___Name", resourceCulture);
            }
        }
        
        internal static string C28___104545___SubGroup {
            get {
                return ResourceManager.GetString("C28___104545___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___107500___MainGroup {
            get {
                return ResourceManager.GetString("C28___107500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___107500___Name {
            get {
                return ResourceManager.GetString("C28___107500___Name", resourceCulture);
            }
        }
        
        internal static string C28___107500___SubGroup {
            get {
                return ResourceManager.GetString("C28___107500___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___107501_____30___MainGroup {
            get {
                return ResourceManager.GetString("C28___107501_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___107501_____30___Name {
            get {
                return ResourceManager.GetString("C28___107501_____30___Name", resourceCulture);
            }
        }
        
        internal static string C28___107501_____30___SubGroup {
            get {
                return ResourceManager.GetString("C28___107501_____30___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___107501___MainGroup {
            get {
                return ResourceManager.GetString("C28___107501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___107501___Name {
            get {
                return ResourceManager.GetString("C28___107501___Name", resourceCulture);
            }
        }
        
        internal static string C28___107501___SubGroup {
            get {
                return ResourceManager.GetString("C28___107501___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___107510___MainGroup {
            get {
                return ResourceManager.GetString("C28___107510___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___107510___Name {
            get {
                return ResourceManager.GetString("C28___107510___Name", resourceCulture);
            }
        }
        
        internal static string C28___107510___SubGroup {
            get {
                return ResourceManager.GetString("C28___107510___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___107511___MainGroup {
            get {
                return ResourceManager.GetString("C28___107511___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___107511___Name {
            get {
                return ResourceManager.GetString("C28___107511___Name", resourceCulture);
            }
        }
        
        internal static string C28___107511___SubGroup {
            get {
                return ResourceManager.GetString("C28___107511___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___107512___MainGroup {
            get {
                return ResourceManager.GetString("C28___107512___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___107512___Name {
            get {
                return ResourceManager.GetString("C28___107512___Name", resourceCulture);
            }
        }
        
        internal static string C28___107512___SubGroup {
            get {
                return ResourceManager.GetString("C28___107512___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___107513___MainGroup {
            get {
                return ResourceManager.GetString("C28___107513___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___107513___Name {
            get {
                return ResourceManager.GetString("C28___107513___Name", resourceCulture);
            }
        }
        
        internal static string C28___107513___SubGroup {
            get {
                return ResourceManager.GetString("C28___107513___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___107520___MainGroup {
            get {
                return ResourceManager.GetString("C28___107520___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___107520___Name {
            get {
                return ResourceManager.GetString("C28___107520___Name", resourceCulture);
            }
        }
        
        internal static string C28___107520___SubGroup {
            get {
                return ResourceManager.GetString("C28___107520___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___107521___MainGroup {
            get {
                return ResourceManager.GetString("C28___107521___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___107521___Name {
            get {
                return ResourceManager.GetString("C28___107521___Name", resourceCulture);
            }
        }
        
        internal static string C28___107521___SubGroup {
            get {
                return ResourceManager.GetString("C28___107521___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___107522___MainGroup {
            get {
                return ResourceManager.GetString("C28___107522___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___107522___Name {
            get {
                return ResourceManager.GetString("C28___107522___Name", resourceCulture);
            }
        }
        
        internal static string C28___107522___SubGroup {
            get {
                return ResourceManager.GetString("C28___107522___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___107523___MainGroup {
            get {
                return ResourceManager.GetString("C28___107523___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___107523___Name {
            get {
                return ResourceManager.GetString("C28___107523___Name", resourceCulture);
            }
        }
        
        internal static string C28___107523___SubGroup {
            get {
                return ResourceManager.GetString("C28___107523___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___108002____0___MainGroup {
            get {
                return ResourceManager.GetString("C28___108002____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108002____0___Name {
            get {
                return ResourceManager.GetString("C28___108002____0___Name", resourceCulture);
            }
        }
        
        internal static string C28___108002____1___MainGroup {
            get {
                return ResourceManager.GetString("C28___108002____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108002____1___Name {
            get {
                return ResourceManager.GetString("C28___108002____1___Name", resourceCulture);
            }
        }
        
        internal static string C28___108002____2___MainGroup {
            get {
                return ResourceManager.GetString("C28___108002____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108002____2___Name {
            get {
                return ResourceManager.GetString("C28___108002____2___Name", resourceCulture);
            }
        }
        
        internal static string C28___108002___MainGroup {
            get {
                return ResourceManager.GetString("C28___108002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108002___Name {
            get {
                return ResourceManager.GetString("C28___108002___Name", resourceCulture);
            }
        }
        
        internal static string C28___108003_____0___MainGroup {
            get {
                return ResourceManager.GetString("C28___108003_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108003_____0___Name {
            get {
                return ResourceManager.GetString("C28___108003_____0___Name", resourceCulture);
            }
        }
        
        internal static string C28___108003_____1___MainGroup {
            get {
                return ResourceManager.GetString("C28___108003_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108003_____1___Name {
            get {
                return ResourceManager.GetString("C28___108003_____1___Name", resourceCulture);
            }
        }
        
        internal static string C28___108003_____2___MainGroup {
            get {
                return ResourceManager.GetString("C28___108003_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108003_____2___Name {
            get {
                return ResourceManager.GetString("C28___108003_____2___Name", resourceCulture);
            }
        }
        
        internal static string C28___108003_____3___MainGroup {
            get {
                return ResourceManager.GetString("C28___108003_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108003_____3___Name {
            get {
                return ResourceManager.GetString("C28___108003_____3___Name", resourceCulture);
            }
        }
        
        internal static string C28___108003___MainGroup {
            get {
                return ResourceManager.GetString("C28___108003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108003___Name {
            get {
                return ResourceManager.GetString("C28___108003___Name", resourceCulture);
            }
        }
        
        internal static string C28___108004_____0___MainGroup {
            get {
                return ResourceManager.GetString("C28___108004_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108004_____0___Name {
            get {
                return ResourceManager.GetString("C28___108004_____0___Name", resourceCulture);
            }
        }
        
        internal static string C28___108004_____1___MainGroup {
            get {
                return ResourceManager.GetString("C28___108004_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108004_____1___Name {
            get {
                return ResourceManager.GetString("C28___108004_____1___Name", resourceCulture);
            }
        }
        
        internal static string C28___108004_____2___MainGroup {
            get {
                return ResourceManager.GetString("C28___108004_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108004_____2___Name {
            get {
                return ResourceManager.GetString("C28___108004_____2___Name", resourceCulture);
            }
        }
        
        internal static string C28___108004_____3___MainGroup {
            get {
                return ResourceManager.GetString("C28___108004_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108004_____3___Name {
            get {
                return ResourceManager.GetString("C28___108004_____3___Name", resourceCulture);
            }
        }
        
        internal static string C28___108004___MainGroup {
            get {
                return ResourceManager.GetString("C28___108004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108004___Name {
            get {
                return ResourceManager.GetString("C28___108004___Name", resourceCulture);
            }
        }
        
        internal static string C28___108005_____0___MainGroup {
            get {
                return ResourceManager.GetString("C28___108005_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108005_____0___Name {
            get {
                return ResourceManager.GetString("C28___108005_____0___Name", resourceCulture);
            }
        }
        
        internal static string C28___108005_____1___MainGroup {
            get {
                return ResourceManager.GetString("C28___108005_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108005_____1___Name {
            get {
                return ResourceManager.GetString("C28___108005_____1___Name", resourceCulture);
            }
        }
        
        internal static string C28___108005_____2___MainGroup {
            get {
                return ResourceManager.GetString("C28___108005_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108005_____2___Name {
            get {
                return ResourceManager.GetString("C28___108005_____2___Name", resourceCulture);
            }
        }
        
        internal static string C28___108005_____3___MainGroup {
            get {
                return ResourceManager.GetString("C28___108005_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108005_____3___Name {
            get {
                return ResourceManager.GetString("C28___108005_____3___Name", resourceCulture);
            }
        }
        
        internal static string C28___108005___MainGroup {
            get {
                return ResourceManager.GetString("C28___108005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108005___Name {
            get {
                return ResourceManager.GetString("C28___108005___Name", resourceCulture);
            }
        }
        
        internal static string C28___108015_____1___MainGroup {
            get {
                return ResourceManager.GetString("C28___108015_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108015_____1___Name {
            get {
                return ResourceManager.GetString("C28___108015_____1___Name", resourceCulture);
            }
        }
        
        internal static string C28___108015_____1___SubGroup {
            get {
                return ResourceManager.GetString("C28___108015_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___108015_____2___MainGroup {
            get {
                return ResourceManager.GetString("C28___108015_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108015_____2___Name {
            get {
                return ResourceManager.GetString("C28___108015_____2___Name", resourceCulture);
            }
        }
        
        internal static string C28___108015_____2___SubGroup {
            get {
                return ResourceManager.GetString("C28___108015_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___108015_____3___MainGroup {
            get {
                return ResourceManager.GetString("C28___108015_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108015_____3___Name {
            get {
                return ResourceManager.GetString("C28___108015_____3___Name", resourceCulture);
            }
        }
        
        internal static string C28___108015_____3___SubGroup {
            get {
                return ResourceManager.GetString("C28___108015_____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___108015___Description {
            get {
                return ResourceManager.GetString("C28___108015___Description", resourceCulture);
            }
        }
        
        internal static string C28___108015___MainGroup {
            get {
                return ResourceManager.GetString("C28___108015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___108015___Name {
            get {
                return ResourceManager.GetString("C28___108015___Name", resourceCulture);
            }
        }
        
        internal static string C28___108015___SubGroup {
            get {
                return ResourceManager.GetString("C28___108015___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___200000___Description {
            get {
                return ResourceManager.GetString("C28___200000___Description", resourceCulture);
            }
        }
        
        internal static string C28___200000___MainGroup {
            get {
                return ResourceManager.GetString("C28___200000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___200000___Name {
            get {
                return ResourceManager.GetString("C28___200000___Name", resourceCulture);
            }
        }
        
        internal static string C28___200000___SubGroup {
            get {
                return ResourceManager.GetString("C28___200000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008______1___MainGroup {
            get {
                return ResourceManager.GetString("C28___200008______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008______1___Name {
            get {
                return ResourceManager.GetString("C28___200008______1___Name", resourceCulture);
            }
        }
        
        internal static string C28___200008______1___SubGroup {
            get {
                return ResourceManager.GetString("C28___200008______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____0______1___MainGroup {
            get {
                return ResourceManager.GetString("C28___200008____0______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____0______1___Name {
            get {
                return ResourceManager.GetString("C28___200008____0______1___Name", resourceCulture);
            }
        }
        
        internal static string C28___200008____0______1___SubGroup {
            get {
                return ResourceManager.GetString("C28___200008____0______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____0___MainGroup {
            get {
                return ResourceManager.GetString("C28___200008____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____0___Name {
            get {
                return ResourceManager.GetString("C28___200008____0___Name", resourceCulture);
            }
        }
        
        internal static string C28___200008____0___SubGroup {
            get {
                return ResourceManager.GetString("C28___200008____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____10______1___MainGroup {
            get {
                return ResourceManager.GetString("C28___200008____10______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____10______1___Name {
            get {
                return ResourceManager.GetString("C28___200008____10______1___Name", resourceCulture);
            }
        }
        
        internal static string C28___200008____10______1___SubGroup {
            get {
                return ResourceManager.GetString("C28___200008____10______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____10___MainGroup {
            get {
                return ResourceManager.GetString("C28___200008____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____10___Name {
            get {
                return ResourceManager.GetString("C28___200008____10___Name", resourceCulture);
            }
        }
        
        internal static string C28___200008____10___SubGroup {
            get {
                return ResourceManager.GetString("C28___200008____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____11______1___MainGroup {
            get {
                return ResourceManager.GetString("C28___200008____11______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____11______1___Name {
            get {
                return ResourceManager.GetString("C28___200008____11______1___Name", resourceCulture);
            }
        }
        
        internal static string C28___200008____11______1___SubGroup {
            get {
                return ResourceManager.GetString("C28___200008____11______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____11___MainGroup {
            get {
                return ResourceManager.GetString("C28___200008____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____11___Name {
            get {
                return ResourceManager.GetString("C28___200008____11___Name", resourceCulture);
            }
        }
        
        internal static string C28___200008____11___SubGroup {
            get {
                return ResourceManager.GetString("C28___200008____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____12______1___MainGroup {
            get {
                return ResourceManager.GetString("C28___200008____12______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____12______1___Name {
            get {
                return ResourceManager.GetString("C28___200008____12______1___Name", resourceCulture);
            }
        }
        
        internal static string C28___200008____12______1___SubGroup {
            get {
                return ResourceManager.GetString("C28___200008____12______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____12___MainGroup {
            get {
                return ResourceManager.GetString("C28___200008____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____12___Name {
            get {
                return ResourceManager.GetString("C28___200008____12___Name", resourceCulture);
            }
        }
        
        internal static string C28___200008____12___SubGroup {
            get {
                return ResourceManager.GetString("C28___200008____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____13______1___MainGroup {
            get {
                return ResourceManager.GetString("C28___200008____13______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____13______1___Name {
            get {
                return ResourceManager.GetString("C28___200008____13______1___Name", resourceCulture);
            }
        }
        
        internal static string C28___200008____13______1___SubGroup {
            get {
                return ResourceManager.GetString("C28___200008____13______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____13___MainGroup {
            get {
                return ResourceManager.GetString("C28___200008____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____13___Name {
            get {
                return ResourceManager.GetString("C28___200008____13___Name", resourceCulture);
            }
        }
        
        internal static string C28___200008____13___SubGroup {
            get {
                return ResourceManager.GetString("C28___200008____13___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____14______1___MainGroup {
            get {
                return ResourceManager.GetString("C28___200008____14______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____14______1___Name {
            get {
                return ResourceManager.GetString("C28___200008____14______1___Name", resourceCulture);
            }
        }
        
        internal static string C28___200008____14______1___SubGroup {
            get {
                return ResourceManager.GetString("C28___200008____14______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____14___MainGroup {
            get {
                return ResourceManager.GetString("C28___200008____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____14___Name {
            get {
                return ResourceManager.GetString("C28___200008____14___Name", resourceCulture);
            }
        }
        
        internal static string C28___200008____14___SubGroup {
            get {
                return ResourceManager.GetString("C28___200008____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____15______1___MainGroup {
            get {
                return ResourceManager.GetString("C28___200008____15______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____15______1___Name {
            get {
                return ResourceManager.GetString("C28___200008____15______1___Name", resourceCulture);
            }
        }
        
        internal static string C28___200008____15______1___SubGroup {
            get {
                return ResourceManager.GetString("C28___200008____15______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____15___MainGroup {
            get {
                return ResourceManager.GetString("C28___200008____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___200008____15___Name {
            get {
                return ResourceManager.GetString("C28___200008____15___Name", resourceCulture);
            }
        }
        
        internal static string C28___200008____15___SubGroup {
            get {
                return ResourceManager.GetString("C28___200008____15___SubGroup", resourceCulture);
            }
        }
    }
}
