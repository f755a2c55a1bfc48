namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C77___101217___Name {
            get {
                return ResourceManager.GetString("C77___101217___Name", resourceCulture);
            }
        }
        
        internal static string C77___101217___SubGroup {
            get {
                return ResourceManager.GetString("C77___101217___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101218___MainGroup {
            get {
                return ResourceManager.GetString("C77___101218___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101218___Name {
            get {
                return ResourceManager.GetString("C77___101218___Name", resourceCulture);
            }
        }
        
        internal static string C77___101218___SubGroup {
            get {
                return ResourceManager.GetString("C77___101218___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101219___MainGroup {
            get {
                return ResourceManager.GetString("C77___101219___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101219___Name {
            get {
                return ResourceManager.GetString("C77___101219___Name", resourceCulture);
            }
        }
        
        internal static string C77___101219___SubGroup {
            get {
                return ResourceManager.GetString("C77___101219___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101220___MainGroup {
            get {
                return ResourceManager.GetString("C77___101220___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101220___Name {
            get {
                return ResourceManager.GetString("C77___101220___Name", resourceCulture);
            }
        }
        
        internal static string C77___101220___SubGroup {
            get {
                return ResourceManager.GetString("C77___101220___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101221___MainGroup {
            get {
                return ResourceManager.GetString("C77___101221___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101221___Name {
            get {
                return ResourceManager.GetString("C77___101221___Name", resourceCulture);
            }
        }
        
        internal static string C77___101221___SubGroup {
            get {
                return ResourceManager.GetString("C77___101221___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101222___MainGroup {
            get {
                return ResourceManager.GetString("C77___101222___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101222___Name {
            get {
                return ResourceManager.GetString("C77___101222___Name", resourceCulture);
            }
        }
        
        internal static string C77___101222___SubGroup {
            get {
                return ResourceManager.GetString("C77___101222___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101223___MainGroup {
            get {
                return ResourceManager.GetString("C77___101223___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101223___Name {
            get {
                return ResourceManager.GetString("C77___101223___Name", resourceCulture);
            }
        }
        
        internal static string C77___101223___SubGroup {
            get {
                return ResourceManager.GetString("C77___101223___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101224___MainGroup {
            get {
                return ResourceManager.GetString("C77___101224___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101224___Name {
            get {
                return ResourceManager.GetString("C77___101224___Name", resourceCulture);
            }
        }
        
        internal static string C77___101224___SubGroup {
            get {
                return ResourceManager.GetString("C77___101224___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101232___MainGroup {
            get {
                return ResourceManager.GetString("C77___101232___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101232___Name {
            get {
                return ResourceManager.GetString("C77___101232___Name", resourceCulture);
            }
        }
        
        internal static string C77___101232___SubGroup {
            get {
                return ResourceManager.GetString("C77___101232___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101233___MainGroup {
            get {
                return ResourceManager.GetString("C77___101233___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101233___Name {
            get {
                return ResourceManager.GetString("C77___101233___Name", resourceCulture);
            }
        }
        
        internal static string C77___101233___SubGroup {
            get {
                return ResourceManager.GetString("C77___101233___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101264___MainGroup {
            get {
                return ResourceManager.GetString("C77___101264___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101264___Name {
            get {
                return ResourceManager.GetString("C77___101264___Name", resourceCulture);
            }
        }
        
        internal static string C77___101264___SubGroup {
            get {
                return ResourceManager.GetString("C77___101264___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101265___MainGroup {
            get {
                return ResourceManager.GetString("C77___101265___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101265___Name {
            get {
                return ResourceManager.GetString("C77___101265___Name", resourceCulture);
            }
        }
        
        internal static string C77___101265___SubGroup {
            get {
                return ResourceManager.GetString("C77___101265___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101299___MainGroup {
            get {
                return ResourceManager.GetString("C77___101299___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101299___Name {
            get {
                return ResourceManager.GetString("C77___101299___Name", resourceCulture);
            }
        }
        
        internal static string C77___101299___SubGroup {
            get {
                return ResourceManager.GetString("C77___101299___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102910___Description {
            get {
                return ResourceManager.GetString("C77___102910___Description", resourceCulture);
            }
        }
        
        internal static string C77___102910___MainGroup {
            get {
                return ResourceManager.GetString("C77___102910___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102910___Name {
            get {
                return ResourceManager.GetString("C77___102910___Name", resourceCulture);
            }
        }
        
        internal static string C77___102910___SubGroup {
            get {
                return ResourceManager.GetString("C77___102910___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102911___MainGroup {
            get {
                return ResourceManager.GetString("C77___102911___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102911___Name {
            get {
                return ResourceManager.GetString("C77___102911___Name", resourceCulture);
            }
        }
        
        internal static string C77___102911___SubGroup {
            get {
                return ResourceManager.GetString("C77___102911___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102912___MainGroup {
            get {
                return ResourceManager.GetString("C77___102912___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102912___Name {
            get {
                return ResourceManager.GetString("C77___102912___Name", resourceCulture);
            }
        }
        
        internal static string C77___102912___SubGroup {
            get {
                return ResourceManager.GetString("C77___102912___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102913___MainGroup {
            get {
                return ResourceManager.GetString("C77___102913___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102913___Name {
            get {
                return ResourceManager.GetString("C77___102913___Name", resourceCulture);
            }
        }
        
        internal static string C77___102913___SubGroup {
            get {
                return ResourceManager.GetString("C77___102913___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102914___Description {
            get {
                return ResourceManager.GetString("C77___102914___Description", resourceCulture);
            }
        }
        
        internal static string C77___102914___MainGroup {
            get {
                return ResourceManager.GetString("C77___102914___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102914___Name {
            get {
                return ResourceManager.GetString("C77___102914___Name", resourceCulture);
            }
        }
        
        internal static string C77___102914___SubGroup {
            get {
                return ResourceManager.GetString("C77___102914___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102915___MainGroup {
            get {
                return ResourceManager.GetString("C77___102915___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102915___Name {
            get {
                return ResourceManager.GetString("C77___102915___Name", resourceCulture);
            }
        }
        
        internal static string C77___102915___SubGroup {
            get {
                return ResourceManager.GetString("C77___102915___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102916___MainGroup {
            get {
                return ResourceManager.GetString("C77___102916___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102916___Name {
            get {
                return ResourceManager.GetString("C77___102916___Name", resourceCulture);
            }
        }
        
        internal static string C77___102916___SubGroup {
            get {
                return ResourceManager.GetString("C77___102916___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102917___MainGroup {
            get {
                return ResourceManager.GetString("C77___102917___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102917___Name {
            get {
                return ResourceManager.GetString("C77___102917___Name", resourceCulture);
            }
        }
        
        internal static string C77___102917___SubGroup {
            get {
                return ResourceManager.GetString("C77___102917___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102920___Description {
            get {
                return ResourceManager.GetString("C77___102920___Description", resourceCulture);
            }
        }
        
        internal static string C77___102920___MainGroup {
            get {
                return ResourceManager.GetString("C77___102920___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102920___Name {
            get {
                return ResourceManager.GetString("C77___102920___Name", resourceCulture);
            }
        }
        
        internal static string C77___102920___SubGroup {
            get {
                return ResourceManager.GetString("C77___102920___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102921___MainGroup {
            get {
                return ResourceManager.GetString("C77___102921___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102921___Name {
            get {
                return ResourceManager.GetString("C77___102921___Name", resourceCulture);
            }
        }
        
        internal static string C77___102921___SubGroup {
            get {
                return ResourceManager.GetString("C77___102921___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102922___MainGroup {
            get {
                return ResourceManager.GetString("C77___102922___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102922___Name {
            get {
                return ResourceManager.GetString("C77___102922___Name", resourceCulture);
            }
        }
        
        internal static string C77___102922___SubGroup {
            get {
                return ResourceManager.GetString("C77___102922___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102923___MainGroup {
            get {
                return ResourceManager.GetString("C77___102923___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102923___Name {
            get {
                return ResourceManager.GetString("C77___102923___Name", resourceCulture);
            }
        }
        
        internal static string C77___102923___SubGroup {
            get {
                return ResourceManager.GetString("C77___102923___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102924___Description {
            get {
                return ResourceManager.GetString("C77___102924___Description", resourceCulture);
            }
        }
        
        internal static string C77___102924___MainGroup {
            get {
                return ResourceManager.GetString("C77___102924___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102924___Name {
            get {
                return ResourceManager.GetString("C77___102924___Name", resourceCulture);
            }
        }
        
        internal static string C77___102924___SubGroup {
            get {
                return ResourceManager.GetString("C77___102924___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102925___MainGroup {
            get {
                return ResourceManager.GetString("C77___102925___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102925___Name {
            get {
                return ResourceManager.GetString("C77___102925___Name", resourceCulture);
            }
        }
        
        internal static string C77___102925___SubGroup {
            get {
                return ResourceManager.GetString("C77___102925___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102926___MainGroup {
            get {
                return ResourceManager.GetString("C77___102926___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102926___Name {
            get {
                return ResourceManager.GetString("C77___102926___Name", resourceCulture);
            }
        }
        
        internal static string C77___102926___SubGroup {
            get {
                return ResourceManager.GetString("C77___102926___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102927___MainGroup {
            get {
                return ResourceManager.GetString("C77___102927___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102927___Name {
            get {
                return ResourceManager.GetString("C77___102927___Name", resourceCulture);
            }
        }
        
        internal static string C77___102927___SubGroup {
            get {
                return ResourceManager.GetString("C77___102927___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102928___Description {
            get {
                return ResourceManager.GetString("C77___102928___Description", resourceCulture);
            }
        }
        
        internal static string C77___102928___MainGroup {
            get {
                return ResourceManager.GetString("C77___102928___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102928___Name {
            get {
                return ResourceManager.GetString("C77___102928___Name", resourceCulture);
            }
        }
        
        internal static string C77___102928___SubGroup {
            get {
                return ResourceManager.GetString("C77___102928___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102931___MainGroup {
            get {
                return ResourceManager.GetString("C77___102931___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102931___Name {
            get {
                return ResourceManager.GetString("C77___102931___Name", resourceCulture);
            }
        }
        
        internal static string C77___102931___SubGroup {
            get {
                return ResourceManager.GetString("C77___102931___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102932___MainGroup {
            get {
                return ResourceManager.GetString("C77___102932___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102932___Name {
            get {
                return ResourceManager.GetString("C77___102932___Name", resourceCulture);
            }
        }
        
        internal static string C77___102932___SubGroup {
            get {
                return ResourceManager.GetString("C77___102932___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102933___MainGroup {
            get {
                return ResourceManager.GetString("C77___102933___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102933___Name {
            get {
                return ResourceManager.GetString("C77___102933___Name", resourceCulture);
            }
        }
        
        internal static string C77___102933___SubGroup {
            get {
                return ResourceManager.GetString("C77___102933___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102935___MainGroup {
            get {
                return ResourceManager.GetString("C77___102935___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102935___Name {
            get {
                return ResourceManager.GetString("C77___102935___Name", resourceCulture);
            }
        }
        
        internal static string C77___102935___SubGroup {
            get {
                return ResourceManager.GetString("C77___102935___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102936___MainGroup {
            get {
                return ResourceManager.GetString("C77___102936___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102936___Name {
            get {
                return ResourceManager.GetString("C77___102936___Name", resourceCulture);
            }
        }
        
        internal static string C77___102936___SubGroup {
            get {
                return ResourceManager.GetString("C77___102936___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102937___MainGroup {
            get {
                return ResourceManager.GetString("C77___102937___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102937___Name {
            get {
                return ResourceManager.GetString("C77___102937___Name", resourceCulture);
            }
        }
        
        internal static string C77___102937___SubGroup {
            get {
                return ResourceManager.GetString("C77___102937___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102940_____1___MainGroup {
            get {
                return ResourceManager.GetString("C77___102940_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102940_____1___Name {
            get {
                return ResourceManager.GetString("C77___102940_____1___Name", resourceCulture);
            }
        }
        
        internal static string C77___102940_____1___SubGroup {
            get {
                return ResourceManager.GetString("C77___102940_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102940_____2___MainGroup {
            get {
                return ResourceManager.GetString("C77___102940_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102940_____2___Name {
            get {
                return ResourceManager.GetString("C77___102940_____2___Name", resourceCulture);
            }
        }
        
        internal static string C77___102940_____2___SubGroup {
            get {
                return ResourceManager.GetString("C77___102940_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102940_____3___MainGroup {
            get {
                return ResourceManager.GetString("C77___102940_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102940_____3___Name {
            get {
                return ResourceManager.GetString("C77___102940_____3___Name", resourceCulture);
            }
        }
        
        internal static string C77___102940_____3___SubGroup {
            get {
                return ResourceManager.GetString("C77___102940_____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102940___MainGroup {
            get {
                return ResourceManager.GetString("C77___102940___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102940___Name {
            get {
                return ResourceManager.GetString("C77___102940___Name", resourceCulture);
            }
        }
        
        internal static string C77___102940___SubGroup {
            get {
                return ResourceManager.GetString("C77___102940___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102942___MainGroup {
            get {
                return ResourceManager.GetString("C77___102942___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102942___Name {
            get {
                return ResourceManager.GetString("C77___102942___Name", resourceCulture);
            }
        }
        
        internal static string C77___102942___SubGroup {
            get {
                return ResourceManager.GetString("C77___102942___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102943___MainGroup {
            get {
                return ResourceManager.GetString("C77___102943___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102943___Name {
            get {
                return ResourceManager.GetString("C77___102943___Name", resourceCulture);
            }
        }
        
        internal static string C77___102943___SubGroup {
            get {
                return ResourceManager.GetString("C77___102943___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102944___MainGroup {
            get {
                return ResourceManager.GetString("C77___102944___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102944___Name {
            get {
                return ResourceManager.GetString("C77___102944___Name", resourceCulture);
            }
        }
        
        internal static string C77___102944___SubGroup {
            get {
                return ResourceManager.GetString("C77___102944___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102945___MainGroup {
            get {
                return ResourceManager.GetString("C77___102945___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102945___Name {
            get {
                return ResourceManager.GetString("C77___102945___Name", resourceCulture);
            }
        }
        
        internal static string C77___102945___SubGroup {
            get {
                return ResourceManager.GetString("C77___102945___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102946___Description {
            get {
                return ResourceManager.GetString("C77___102946___Description", resourceCulture);
            }
        }
        
        internal static string C77___102946___MainGroup {
            get {
                return ResourceManager.GetString("C77___102946___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102946___Name {
            get {
                return ResourceManager.GetString("C77___102946___Name", resourceCulture);
            }
        }
        
        internal static string C77___102946___SubGroup {
            get {
                return ResourceManager.GetString("C77___102946___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102947___Description {
            get {
                return ResourceManager.GetString("C77___102947___Description", resourceCulture);
            }
        }
        
        internal static string C77___102947___MainGroup {
            get {
                return ResourceManager.GetString("C77___102947___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102947___Name {
            get {
                return ResourceManager.GetString("C77___102947___Name", resourceCulture);
            }
        }
        
        internal static string C77___102947___SubGroup {
            get {
                return ResourceManager.GetString("C77___102947___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___102948___Description {
            get {
                return ResourceManager.GetString("C77___102948___Description", resourceCulture);
            }
        }
        
        internal static string C77___102948___MainGroup {
            get {
                return ResourceManager.GetString("C77___102948___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___102948___Name {
            get {
                return ResourceManager.GetString("C77___102948___Name", resourceCulture);
            }
        }
        
        internal static string C77___102948___SubGroup {
            get {
                return ResourceManager.GetString("C77___102948___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___104531___MainGroup {
            get {
                return ResourceManager.GetString("C77___104531___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___104531___Name {
            get {
                return ResourceManager.GetString("C77___104531___Name", resourceCulture);
            }
        }
        
        internal static string C77___104531___SubGroup {
            get {
                return ResourceManager.GetString("C77___104531___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___104532___MainGroup {
            get {
                return ResourceManager.GetString("C77___104532___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___104532___Name {
            get {
                return ResourceManager.GetString("C77___104532___Name", resourceCulture);
            }
        }
        
        internal static string C77___104532___SubGroup {
            get {
                return ResourceManager.GetString("C77___104532___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___104533___MainGroup {
            get {
                return ResourceManager.GetString("C77___104533___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___104533___Name {
            get {
                return ResourceManager.GetString("C77___104533___Name", resourceCulture);
            }
        }
        
        internal static string C77___104533___SubGroup {
            get {
                return ResourceManager.GetString("C77___104533___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___104534___MainGroup {
            get {
                return ResourceManager.GetString("C77___104534___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___104534___Name {
            get {
                return ResourceManager.GetString("C77___104534___Name", resourceCulture);
            }
        }
        
        internal static string C77___104534___SubGroup {
            get {
                return ResourceManager.GetString("C77___104534___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___104540___MainGroup {
            get {
                return ResourceManager.GetString("C77___104540___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___104540___Name {
            get {
                return ResourceManager.GetString("C77___104540___Name", resourceCulture);
            }
        }
        
        internal static string C77___104540___SubGroup {
            get {
                return ResourceManager.GetString("C77___104540___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___104541___MainGroup {
            get {
                return ResourceManager.GetString("C77___104541___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___104541___Name {
            get {
                return ResourceManager.GetString("C77___104541___Name", resourceCulture);
            }
        }
        
        internal static string C77___104541___SubGroup {
            get {
                return ResourceManager.GetString("C77___104541___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___104542___MainGroup {
            get {
                return ResourceManager.GetString("C77___104542___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___104542___Name {
            get {
                return ResourceManager.GetString("C77___104542___Name", resourceCulture);
            }
        }
        
        internal static string C77___104542___SubGroup {
            get {
                return ResourceManager.GetString("C77___104542___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___104543___MainGroup {
            get {
                return ResourceManager.GetString("C77___104543___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___104543___Name {
            get {
                return ResourceManager.GetString("C77___104543___Name", resourceCulture);
            }
        }
        
        internal static string C77___104543___SubGroup {
            get {
                return ResourceManager.GetString("C77___104543___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___104544___MainGroup {
            get {
                return ResourceManager.GetString("C77___104544___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___104544___Name {
            get {
                return ResourceManager.GetString("C77___104544___Name", resourceCulture);
            }
        }
        
        internal static string C77___104544___SubGroup {
            get {
                return ResourceManager.GetString("C77___104544___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___104545___MainGroup {
            get {
                return ResourceManager.GetString("C77___104545___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___104545___Name {
            get {
                return ResourceManager.GetString("C77___104545___Name", resourceCulture);
            }
        }
        
        internal static string C77___104545___SubGroup {
            get {
                return ResourceManager.GetString("C77___104545___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___107500___MainGroup {
            get {
                return ResourceManager.GetString("C77___107500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___107500___Name {
            get {
                return ResourceManager.GetString("C77___107500___Name", resourceCulture);
            }
        }
        
        internal static string C77___107500___SubGroup {
            get {
                return ResourceManager.GetString("C77___107500___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___107501_____30___MainGroup {
            get {
                return ResourceManager.GetString("C77___107501_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___107501_____30___Name {
            get {
                return ResourceManager.GetString("C77___107501_____30___Name", resourceCulture);
            }
        }
        
        internal static string C77___107501_____30___SubGroup {
            get {
                return ResourceManager.GetString("C77___107501_____30___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___107501___MainGroup {
            get {
                return ResourceManager.GetString("C77___107501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___107501___Name {
            get {
                return ResourceManager.GetString("C77___107501___Name", resourceCulture);
            }
        }
        
        internal static string C77___107501___SubGroup {
            get {
                return ResourceManager.GetString("C77___107501___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___107510___MainGroup {
            get {
                return ResourceManager.GetString("C77___107510___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___107510___Name {
            get {
                return ResourceManager.GetString("C77___107510___Name", resourceCulture);
            }
        }
        
        internal static string C77___107510___SubGroup {
            get {
                return ResourceManager.GetString("C77___107510___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___107511___MainGroup {
            get {
                return ResourceManager.GetString("C77___107511___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___107511___Name {
            get {
                return ResourceManager.GetString("C77___107511___Name", resourceCulture);
            }
        }
        
        internal static string C77___107511___SubGroup {
            get {
                return ResourceManager.GetString("C77___107511___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___107512___MainGroup {
            get {
                return ResourceManager.GetString("C77___107512___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___107512___Name {
            get {
                return ResourceManager.GetString("C77___107512___Name", resourceCulture);
            }
        }
        
        internal static string C77___107512___SubGroup {
            get {
                return ResourceManager.GetString("C77___107512___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___107513___MainGroup {
            get {
                return ResourceManager.GetString("C77___107513___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___107513___Name {
            get {
                return ResourceManager.GetString("C77___107513___Name", resourceCulture);
            }
        }
        
        internal static string C77___107513___SubGroup {
            get {
                return ResourceManager.GetString("C77___107513___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___107520___MainGroup {
            get {
                return ResourceManager.GetString("C77___107520___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___107520___Name {
            get {
                return ResourceManager.GetString("C77___107520___Name", resourceCulture);
            }
        }
        
        internal static string C77___107520___SubGroup {
            get {
                return ResourceManager.GetString("C77___107520___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___107521___MainGroup {
            get {
                return ResourceManager.GetString("C77___107521___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___107521___Name {
            get {
                return ResourceManager.GetString("C77___107521___Name", resourceCulture);
            }
        }
        
        internal static string C77___107521___SubGroup {
            get {
                return ResourceManager.GetString("C77___107521___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___107522___MainGroup {
            get {
                return ResourceManager.GetString("C77___107522___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___107522___Name {
            get {
                return ResourceManager.GetString("C77___107522___Name", resourceCulture);
            }
        }
        
        internal static string C77___107522___SubGroup {
            get {
                return ResourceManager.GetString("C77___107522___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___107523___MainGroup {
            get {
                return ResourceManager.GetString("C77___107523___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___107523___Name {
            get {
                return ResourceManager.GetString("C77___107523___Name", resourceCulture);
            }
        }
        
        internal static string C77___107523___SubGroup {
            get {
                return ResourceManager.GetString("C77___107523___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___108002____0___MainGroup {
            get {
                return ResourceManager.GetString("C77___108002____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___108002____0___Name {
            get {
                return ResourceManager.GetString("C77___108002____0___Name", resourceCulture);
            }
        }
        
        internal static string C77___108002____1___MainGroup {
            get {
                return ResourceManager.GetString("C77___108002____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___108002____1___Name {
            get {
                return ResourceManager.GetString("C77___108002____1___Name", resourceCulture);
            }
        }
        
        internal static string C77___108002____2___MainGroup {
            get {
                return ResourceManager.GetString("C77___108002____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___108002____2___Name {
            get {
                return ResourceManager.GetString("C77___108002____2___Name", resourceCulture);
            }
        }
        
        internal static string C77___108002___MainGroup {
            get {
                return ResourceManager.GetString("C77___108002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___108002___Name {
            get {
                return ResourceManager.GetString("C77___108002___Name", resourceCulture);
            }
        }
        
        internal static string C77___108003_____0___MainGroup {
            get {
                return ResourceManager.GetString("C77___108003_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___108003_____0___Name {
            get {
                return ResourceManager.GetString("C77___108003_____0___Name", resourceCulture);
            }
        }
    }
}
