namespace Solnolia.Common.Resources {
    
    
    internal partial class solnolia_module_list2 {
        
        internal static string C71___102921___Name {
            get {
                return ResourceManager.GetString("C71___102921___Name", resourceCulture);
            }
        }
        
        internal static string C71___102921___SubGroup {
            get {
                return ResourceManager.GetString("C71___102921___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102922___MainGroup {
            get {
                return ResourceManager.GetString("C71___102922___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102922___Name {
            get {
                return ResourceManager.GetString("C71___102922___Name", resourceCulture);
            }
        }
        
        internal static string C71___102922___SubGroup {
            get {
                return ResourceManager.GetString("C71___102922___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102923___MainGroup {
            get {
                return ResourceManager.GetString("C71___102923___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102923___Name {
            get {
                return ResourceManager.GetString("C71___102923___Name", resourceCulture);
            }
        }
        
        internal static string C71___102923___SubGroup {
            get {
                return ResourceManager.GetString("C71___102923___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102924___Description {
            get {
                return ResourceManager.GetString("C71___102924___Description", resourceCulture);
            }
        }
        
        internal static string C71___102924___MainGroup {
            get {
                return ResourceManager.GetString("C71___102924___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102924___Name {
            get {
                return ResourceManager.GetString("C71___102924___Name", resourceCulture);
            }
        }
        
        internal static string C71___102924___SubGroup {
            get {
                return ResourceManager.GetString("C71___102924___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102925___MainGroup {
            get {
                return ResourceManager.GetString("C71___102925___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102925___Name {
            get {
                return ResourceManager.GetString("C71___102925___Name", resourceCulture);
            }
        }
        
        internal static string C71___102925___SubGroup {
            get {
                return ResourceManager.GetString("C71___102925___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102926___MainGroup {
            get {
                return ResourceManager.GetString("C71___102926___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102926___Name {
            get {
                return ResourceManager.GetString("C71___102926___Name", resourceCulture);
            }
        }
        
        internal static string C71___102926___SubGroup {
            get {
                return ResourceManager.GetString("C71___102926___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102927___MainGroup {
            get {
                return ResourceManager.GetString("C71___102927___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102927___Name {
            get {
                return ResourceManager.GetString("C71___102927___Name", resourceCulture);
            }
        }
        
        internal static string C71___102927___SubGroup {
            get {
                return ResourceManager.GetString("C71___102927___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102928___Description {
            get {
                return ResourceManager.GetString("C71___102928___Description", resourceCulture);
            }
        }
        
        internal static string C71___102928___MainGroup {
            get {
                return ResourceManager.GetString("C71___102928___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102928___Name {
            get {
                return ResourceManager.GetString("C71___102928___Name", resourceCulture);
            }
        }
        
        internal static string C71___102928___SubGroup {
            get {
                return ResourceManager.GetString("C71___102928___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102931___MainGroup {
            get {
                return ResourceManager.GetString("C71___102931___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102931___Name {
            get {
                return ResourceManager.GetString("C71___102931___Name", resourceCulture);
            }
        }
        
        internal static string C71___102931___SubGroup {
            get {
                return ResourceManager.GetString("C71___102931___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102932___MainGroup {
            get {
                return ResourceManager.GetString("C71___102932___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102932___Name {
            get {
                return ResourceManager.GetString("C71___102932___Name", resourceCulture);
            }
        }
        
        internal static string C71___102932___SubGroup {
            get {
                return ResourceManager.GetString("C71___102932___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102933___MainGroup {
            get {
                return ResourceManager.GetString("C71___102933___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102933___Name {
            get {
                return ResourceManager.GetString("C71___102933___Name", resourceCulture);
            }
        }
        
        internal static string C71___102933___SubGroup {
            get {
                return ResourceManager.GetString("C71___102933___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102935___MainGroup {
            get {
                return ResourceManager.GetString("C71___102935___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102935___Name {
            get {
                return ResourceManager.GetString("C71___102935___Name", resourceCulture);
            }
        }
        
        internal static string C71___102935___SubGroup {
            get {
                return ResourceManager.GetString("C71___102935___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102936___MainGroup {
            get {
                return ResourceManager.GetString("C71___102936___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102936___Name {
            get {
                return ResourceManager.GetString("C71___102936___Name", resourceCulture);
            }
        }
        
        internal static string C71___102936___SubGroup {
            get {
                return ResourceManager.GetString("C71___102936___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102937___MainGroup {
            get {
                return ResourceManager.GetString("C71___102937___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102937___Name {
            get {
                return ResourceManager.GetString("C71___102937___Name", resourceCulture);
            }
        }
        
        internal static string C71___102937___SubGroup {
            get {
                return ResourceManager.GetString("C71___102937___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102940_____1___MainGroup {
            get {
                return ResourceManager.GetString("C71___102940_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102940_____1___Name {
            get {
                return ResourceManager.GetString("C71___102940_____1___Name", resourceCulture);
            }
        }
        
        internal static string C71___102940_____1___SubGroup {
            get {
                return ResourceManager.GetString("C71___102940_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102940_____2___MainGroup {
            get {
                return ResourceManager.GetString("C71___102940_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102940_____2___Name {
            get {
                return ResourceManager.GetString("C71___102940_____2___Name", resourceCulture);
            }
        }
        
        internal static string C71___102940_____2___SubGroup {
            get {
                return ResourceManager.GetString("C71___102940_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102940_____3___MainGroup {
            get {
                return ResourceManager.GetString("C71___102940_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102940_____3___Name {
            get {
                return ResourceManager.GetString("C71___102940_____3___Name", resourceCulture);
            }
        }
        
        internal static string C71___102940_____3___SubGroup {
            get {
                return ResourceManager.GetString("C71___102940_____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102940___MainGroup {
            get {
                return ResourceManager.GetString("C71___102940___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102940___Name {
            get {
                return ResourceManager.GetString("C71___102940___Name", resourceCulture);
            }
        }
        
        internal static string C71___102940___SubGroup {
            get {
                return ResourceManager.GetString("C71___102940___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102942___MainGroup {
            get {
                return ResourceManager.GetString("C71___102942___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102942___Name {
            get {
                return ResourceManager.GetString("C71___102942___Name", resourceCulture);
            }
        }
        
        internal static string C71___102942___SubGroup {
            get {
                return ResourceManager.GetString("C71___102942___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102943___MainGroup {
            get {
                return ResourceManager.GetString("C71___102943___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102943___Name {
            get {
                return ResourceManager.GetString("C71___102943___Name", resourceCulture);
            }
        }
        
        internal static string C71___102943___SubGroup {
            get {
                return ResourceManager.GetString("C71___102943___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102944___MainGroup {
            get {
                return ResourceManager.GetString("C71___102944___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102944___Name {
            get {
                return ResourceManager.GetString("C71___102944___Name", resourceCulture);
            }
        }
        
        internal static string C71___102944___SubGroup {
            get {
                return ResourceManager.GetString("C71___102944___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102945___MainGroup {
            get {
                return ResourceManager.GetString("C71___102945___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102945___Name {
            get {
                return ResourceManager.GetString("C71___102945___Name", resourceCulture);
            }
        }
        
        internal static string C71___102945___SubGroup {
            get {
                return ResourceManager.GetString("C71___102945___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102946___Description {
            get {
                return ResourceManager.GetString("C71___102946___Description", resourceCulture);
            }
        }
        
        internal static string C71___102946___MainGroup {
            get {
                return ResourceManager.GetString("C71___102946___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102946___Name {
            get {
                return ResourceManager.GetString("C71___102946___Name", resourceCulture);
            }
        }
        
        internal static string C71___102946___SubGroup {
            get {
                return ResourceManager.GetString("C71___102946___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102947___Description {
            get {
                return ResourceManager.GetString("C71___102947___Description", resourceCulture);
            }
        }
        
        internal static string C71___102947___MainGroup {
            get {
                return ResourceManager.GetString("C71___102947___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102947___Name {
            get {
                return ResourceManager.GetString("C71___102947___Name", resourceCulture);
            }
        }
        
        internal static string C71___102947___SubGroup {
            get {
                return ResourceManager.GetString("C71___102947___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___102948___Description {
            get {
                return ResourceManager.GetString("C71___102948___Description", resourceCulture);
            }
        }
        
        internal static string C71___102948___MainGroup {
            get {
                return ResourceManager.GetString("C71___102948___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___102948___Name {
            get {
                return ResourceManager.GetString("C71___102948___Name", resourceCulture);
            }
        }
        
        internal static string C71___102948___SubGroup {
            get {
                return ResourceManager.GetString("C71___102948___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___104531___MainGroup {
            get {
                return ResourceManager.GetString("C71___104531___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___104531___Name {
            get {
                return ResourceManager.GetString("C71___104531___Name", resourceCulture);
            }
        }
        
        internal static string C71___104531___SubGroup {
            get {
                return ResourceManager.GetString("C71___104531___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___104532___MainGroup {
            get {
                return ResourceManager.GetString("C71___104532___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___104532___Name {
            get {
                return ResourceManager.GetString("C71___104532___Name", resourceCulture);
            }
        }
        
        internal static string C71___104532___SubGroup {
            get {
                return ResourceManager.GetString("C71___104532___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___104533___MainGroup {
            get {
                return ResourceManager.GetString("C71___104533___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___104533___Name {
            get {
                return ResourceManager.GetString("C71___104533___Name", resourceCulture);
            }
        }
        
        internal static string C71___104533___SubGroup {
            get {
                return ResourceManager.GetString("C71___104533___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___104534___MainGroup {
            get {
                return ResourceManager.GetString("C71___104534___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___104534___Name {
            get {
                return ResourceManager.GetString("C71___104534___Name", resourceCulture);
            }
        }
        
        internal static string C71___104534___SubGroup {
            get {
                return ResourceManager.GetString("C71___104534___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___104540___MainGroup {
            get {
                return ResourceManager.GetString("C71___104540___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___104540___Name {
            get {
                return ResourceManager.GetString("C71___104540___Name", resourceCulture);
            }
        }
        
        internal static string C71___104540___SubGroup {
            get {
                return ResourceManager.GetString("C71___104540___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___104541___MainGroup {
            get {
                return ResourceManager.GetString("C71___104541___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___104541___Name {
            get {
                return ResourceManager.GetString("C71___104541___Name", resourceCulture);
            }
        }
        
        internal static string C71___104541___SubGroup {
            get {
                return ResourceManager.GetString("C71___104541___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___104542___MainGroup {
            get {
                return ResourceManager.GetString("C71___104542___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___104542___Name {
            get {
                return ResourceManager.GetString("C71___104542___Name", resourceCulture);
            }
        }
        
        internal static string C71___104542___SubGroup {
            get {
                return ResourceManager.GetString("C71___104542___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___104543___MainGroup {
            get {
                return ResourceManager.GetString("C71___104543___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___104543___Name {
            get {
                return ResourceManager.GetString("C71___104543___Name", resourceCulture);
            }
        }
        
        internal static string C71___104543___SubGroup {
            get {
                return ResourceManager.GetString("C71___104543___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___104544___MainGroup {
            get {
                return ResourceManager.GetString("C71___104544___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___104544___Name {
            get {
                return ResourceManager.GetString("C71___104544___Name", resourceCulture);
            }
        }
        
        internal static string C71___104544___SubGroup {
            get {
                return ResourceManager.GetString("C71___104544___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___104545___MainGroup {
            get {
                return ResourceManager.GetString("C71___104545___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___104545___Name {
            get {
                return ResourceManager.GetString("C71___104545___Name", resourceCulture);
            }
        }
        
        internal static string C71___104545___SubGroup {
            get {
                return ResourceManager.GetString("C71___104545___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___107500___MainGroup {
            get {
                return ResourceManager.GetString("C71___107500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___107500___Name {
            get {
                return ResourceManager.GetString("C71___107500___Name", resourceCulture);
            }
        }
        
        internal static string C71___107500___SubGroup {
            get {
                return ResourceManager.GetString("C71___107500___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___107501_____30___MainGroup {
            get {
                return ResourceManager.GetString("C71___107501_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___107501_____30___Name {
            get {
                return ResourceManager.GetString("C71___107501_____30___Name", resourceCulture);
            }
        }
        
        internal static string C71___107501_____30___SubGroup {
            get {
                return ResourceManager.GetString("C71___107501_____30___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___107501___MainGroup {
            get {
                return ResourceManager.GetString("C71___107501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___107501___Name {
            get {
                return ResourceManager.GetString("C71___107501___Name", resourceCulture);
            }
        }
        
        internal static string C71___107501___SubGroup {
            get {
                return ResourceManager.GetString("C71___107501___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___107510___MainGroup {
            get {
                return ResourceManager.GetString("C71___107510___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___107510___Name {
            get {
                return ResourceManager.GetString("C71___107510___Name", resourceCulture);
            }
        }
        
        internal static string C71___107510___SubGroup {
            get {
                return ResourceManager.GetString("C71___107510___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___107511___MainGroup {
            get {
                return ResourceManager.GetString("C71___107511___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___107511___Name {
            get {
                return ResourceManager.GetString("C71___107511___Name", resourceCulture);
            }
        }
        
        internal static string C71___107511___SubGroup {
            get {
                return ResourceManager.GetString("C71___107511___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___107512___MainGroup {
            get {
                return ResourceManager.GetString("C71___107512___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___107512___Name {
            get {
                return ResourceManager.GetString("C71___107512___Name", resourceCulture);
            }
        }
        
        internal static string C71___107512___SubGroup {
            get {
                return ResourceManager.GetString("C71___107512___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___107513___MainGroup {
            get {
                return ResourceManager.GetString("C71___107513___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___107513___Name {
            get {
                return ResourceManager.GetString("C71___107513___Name", resourceCulture);
            }
        }
        
        internal static string C71___107513___SubGroup {
            get {
                return ResourceManager.GetString("C71___107513___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___107520___MainGroup {
            get {
                return ResourceManager.GetString("C71___107520___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___107520___Name {
            get {
                return ResourceManager.GetString("C71___107520___Name", resourceCulture);
            }
        }
        
        internal static string C71___107520___SubGroup {
            get {
                return ResourceManager.GetString("C71___107520___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___107521___MainGroup {
            get {
                return ResourceManager.GetString("C71___107521___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___107521___Name {
            get {
                return ResourceManager.GetString("C71___107521___Name", resourceCulture);
            }
        }
        
        internal static string C71___107521___SubGroup {
            get {
                return ResourceManager.GetString("C71___107521___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___107522___MainGroup {
            get {
                return ResourceManager.GetString("C71___107522___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___107522___Name {
            get {
                return ResourceManager.GetString("C71___107522___Name", resourceCulture);
            }
        }
        
        internal static string C71___107522___SubGroup {
            get {
                return ResourceManager.GetString("C71___107522___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___107523___MainGroup {
            get {
                return ResourceManager.GetString("C71___107523___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___107523___Name {
            get {
                return ResourceManager.GetString("C71___107523___Name", resourceCulture);
            }
        }
        
        internal static string C71___107523___SubGroup {
            get {
                return ResourceManager.GetString("C71___107523___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___108002____0___MainGroup {
            get {
                return ResourceManager.GetString("C71___108002____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108002____0___Name {
            get {
                return ResourceManager.GetString("C71___108002____0___Name", resourceCulture);
            }
        }
        
        internal static string C71___108002____1___MainGroup {
            get {
                return ResourceManager.GetString("C71___108002____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108002____1___Name {
            get {
                return ResourceManager.GetString("C71___108002____1___Name", resourceCulture);
            }
        }
        
        internal static string C71___108002____2___MainGroup {
            get {
                return ResourceManager.GetString("C71___108002____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108002____2___Name {
            get {
                return ResourceManager.GetString("C71___108002____2___Name", resourceCulture);
            }
        }
        
        internal static string C71___108002___MainGroup {
            get {
                return ResourceManager.GetString("C71___108002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108002___Name {
            get {
                return ResourceManager.GetString("C71___108002___Name", resourceCulture);
            }
        }
        
        internal static string C71___108003_____0___MainGroup {
            get {
                return ResourceManager.GetString("C71___108003_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108003_____0___Name {
            get {
                return ResourceManager.GetString("C71___108003_____0___Name", resourceCulture);
            }
        }
        
        internal static string C71___108003_____1___MainGroup {
            get {
                return ResourceManager.GetString("C71___108003_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108003_____1___Name {
            get {
                return ResourceManager.GetString("C71___108003_____1___Name", resourceCulture);
            }
        }
        
        internal static string C71___108003_____2___MainGroup {
            get {
                return ResourceManager.GetString("C71___108003_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108003_____2___Name {
            get {
                return ResourceManager.GetString("C71___108003_____2___Name", resourceCulture);
            }
        }
        
        internal static string C71___108003_____3___MainGroup {
            get {
                return ResourceManager.GetString("C71___108003_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108003_____3___Name {
            get {
                return ResourceManager.GetString("C71___108003_____3___Name", resourceCulture);
            }
        }
        
        internal static string C71___108003___MainGroup {
            get {
                return ResourceManager.GetString("C71___108003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108003___Name {
            get {
                return ResourceManager.GetString("C71___108003___Name", resourceCulture);
            }
        }
        
        internal static string C71___108004_____0___MainGroup {
            get {
                return ResourceManager.GetString("C71___108004_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108004_____0___Name {
            get {
                return ResourceManager.GetString("C71___108004_____0___Name", resourceCulture);
            }
        }
        
        internal static string C71___108004_____1___MainGroup {
            get {
                return ResourceManager.GetString("C71___108004_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108004_____1___Name {
            get {
                return ResourceManager.GetString("C71___108004_____1___Name", resourceCulture);
            }
        }
        
        internal static string C71___108004_____2___MainGroup {
            get {
                return ResourceManager.GetString("C71___108004_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108004_____2___Name {
            get {
                return ResourceManager.GetString("C71___108004_____2___Name", resourceCulture);
            }
        }
        
        internal static string C71___108004_____3___MainGroup {
            get {
                return ResourceManager.GetString("C71___108004_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108004_____3___Name {
            get {
                return ResourceManager.GetString("C71___108004_____3___Name", resourceCulture);
            }
        }
        
        internal static string C71___108004___MainGroup {
            get {
                return ResourceManager.GetString("C71___108004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108004___Name {
            get {
                return ResourceManager.GetString("C71___108004___Name", resourceCulture);
            }
        }
        
        internal static string C71___108005_____0___MainGroup {
            get {
                return ResourceManager.GetString("C71___108005_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108005_____0___Name {
            get {
                return ResourceManager.GetString("C71___108005_____0___Name", resourceCulture);
            }
        }
        
        internal static string C71___108005_____1___MainGroup {
            get {
                return ResourceManager.GetString("C71___108005_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108005_____1___Name {
            get {
                return ResourceManager.GetString("C71___108005_____1___Name", resourceCulture);
            }
        }
        
        internal static string C71___108005_____2___MainGroup {
            get {
                return ResourceManager.GetString("C71___108005_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108005_____2___Name {
            get {
                return ResourceManager.GetString("C71___108005_____2___Name", resourceCulture);
            }
        }
        
        internal static string C71___108005_____3___MainGroup {
            get {
                return ResourceManager.GetString("C71___108005_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108005_____3___Name {
            get {
                return ResourceManager.GetString("C71___108005_____3___Name", resourceCulture);
            }
        }
        
        internal static string C71___108005___MainGroup {
            get {
                return ResourceManager.GetString("C71___108005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108005___Name {
            get {
                return ResourceManager.GetString("C71___108005___Name", resourceCulture);
            }
        }
        
        internal static string C71___108015_____1___MainGroup {
            get {
                return ResourceManager.GetString("C71___108015_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108015_____1___Name {
            get {
                return ResourceManager.GetString("C71___108015_____1___Name", resourceCulture);
            }
        }
        
        internal static string C71___108015_____1___SubGroup {
            get {
                return ResourceManager.GetString("C71___108015_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___108015_____2___MainGroup {
            get {
                return ResourceManager.GetString("C71___108015_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108015_____2___Name {
            get {
                return ResourceManager.GetString("C71___108015_____2___Name", resourceCulture);
            }
        }
        
        internal static string C71___108015_____2___SubGroup {
            get {
                return ResourceManager.GetString("C71___108015_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___108015_____3___MainGroup {
            get {
                return ResourceManager.GetString("C71___108015_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108015_____3___Name {
            get {
                return ResourceManager.GetString("C71___108015_____3___Name", resourceCulture);
            }
        }
        
        internal static string C71___108015_____3___SubGroup {
            get {
                return ResourceManager.GetString("C71___108015_____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___108015___Description {
            get {
                return ResourceManager.GetString("C71___108015___Description", resourceCulture);
            }
        }
        
        internal static string C71___108015___MainGroup {
            get {
                return ResourceManager.GetString("C71___108015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___108015___Name {
            get {
                return ResourceManager.GetString("C71___108015___Name", resourceCulture);
            }
        }
        
        internal static string C71___108015___SubGroup {
            get {
                return ResourceManager.GetString("C71___108015___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200000___Description {
            get {
                return ResourceManager.GetString("C71___200000___Description", resourceCulture);
            }
        }
        
        internal static string C71___200000___MainGroup {
            get {
                return ResourceManager.GetString("C71___200000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200000___Name {
            get {
                return ResourceManager.GetString("C71___200000___Name", resourceCulture);
            }
        }
        
        internal static string C71___200000___SubGroup {
            get {
                return ResourceManager.GetString("C71___200000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008______1___Name {
            get {
                return ResourceManager.GetString("C71___200008______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____0______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____0______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____0______1___Name {
            get {
                return ResourceManager.GetString("C71___200008____0______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____0______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____0______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____0___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____0___Name {
            get {
                return ResourceManager.GetString("C71___200008____0___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____0___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____10______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____10______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____10______1___Name {
            get {
                return ResourceManager.GetString("C71___200008____10______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____10______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____10______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____10___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____10___Name {
            get {
                return ResourceManager.GetString("C71___200008____10___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____10___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____11______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____11______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____11______1___Name {
            get {
                return ResourceManager.GetString("C71___200008____11______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____11______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____11______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____11___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____11___Name {
            get {
                return ResourceManager.GetString("C71___200008____11___Name", resourceCulture);
            }
        }
    }
}
