namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C73___100807______1___Name {
            get {
                return ResourceManager.GetString("C73___100807______1___Name", resourceCulture);
            }
        }
        
        internal static string C73___100807______1___SubGroup {
            get {
                return ResourceManager.GetString("C73___100807______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100807___MainGroup {
            get {
                return ResourceManager.GetString("C73___100807___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100807___Name {
            get {
                return ResourceManager.GetString("C73___100807___Name", resourceCulture);
            }
        }
        
        internal static string C73___100807___SubGroup {
            get {
                return ResourceManager.GetString("C73___100807___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100808______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___100808______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100808______1___Name {
            get {
                return ResourceManager.GetString("C73___100808______1___Name", resourceCulture);
            }
        }
        
        internal static string C73___100808______1___SubGroup {
            get {
                return ResourceManager.GetString("C73___100808______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100808___MainGroup {
            get {
                return ResourceManager.GetString("C73___100808___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100808___Name {
            get {
                return ResourceManager.GetString("C73___100808___Name", resourceCulture);
            }
        }
        
        internal static string C73___100808___SubGroup {
            get {
                return ResourceManager.GetString("C73___100808___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100809______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___100809______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100809______1___Name {
            get {
                return ResourceManager.GetString("C73___100809______1___Name", resourceCulture);
            }
        }
        
        internal static string C73___100809______1___SubGroup {
            get {
                return ResourceManager.GetString("C73___100809______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100809___MainGroup {
            get {
                return ResourceManager.GetString("C73___100809___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100809___Name {
            get {
                return ResourceManager.GetString("C73___100809___Name", resourceCulture);
            }
        }
        
        internal static string C73___100809___SubGroup {
            get {
                return ResourceManager.GetString("C73___100809___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100810___MainGroup {
            get {
                return ResourceManager.GetString("C73___100810___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100810___Name {
            get {
                return ResourceManager.GetString("C73___100810___Name", resourceCulture);
            }
        }
        
        internal static string C73___100810___SubGroup {
            get {
                return ResourceManager.GetString("C73___100810___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100811___MainGroup {
            get {
                return ResourceManager.GetString("C73___100811___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100811___Name {
            get {
                return ResourceManager.GetString("C73___100811___Name", resourceCulture);
            }
        }
        
        internal static string C73___100811___SubGroup {
            get {
                return ResourceManager.GetString("C73___100811___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100812___MainGroup {
            get {
                return ResourceManager.GetString("C73___100812___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100812___Name {
            get {
                return ResourceManager.GetString("C73___100812___Name", resourceCulture);
            }
        }
        
        internal static string C73___100812___SubGroup {
            get {
                return ResourceManager.GetString("C73___100812___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100813___MainGroup {
            get {
                return ResourceManager.GetString("C73___100813___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100813___Name {
            get {
                return ResourceManager.GetString("C73___100813___Name", resourceCulture);
            }
        }
        
        internal static string C73___100813___SubGroup {
            get {
                return ResourceManager.GetString("C73___100813___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100815___MainGroup {
            get {
                return ResourceManager.GetString("C73___100815___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100815___Name {
            get {
                return ResourceManager.GetString("C73___100815___Name", resourceCulture);
            }
        }
        
        internal static string C73___100815___SubGroup {
            get {
                return ResourceManager.GetString("C73___100815___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100816___MainGroup {
            get {
                return ResourceManager.GetString("C73___100816___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100816___Name {
            get {
                return ResourceManager.GetString("C73___100816___Name", resourceCulture);
            }
        }
        
        internal static string C73___100816___SubGroup {
            get {
                return ResourceManager.GetString("C73___100816___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100817___Description {
            get {
                return ResourceManager.GetString("C73___100817___Description", resourceCulture);
            }
        }
        
        internal static string C73___100817___MainGroup {
            get {
                return ResourceManager.GetString("C73___100817___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100817___Name {
            get {
                return ResourceManager.GetString("C73___100817___Name", resourceCulture);
            }
        }
        
        internal static string C73___100817___SubGroup {
            get {
                return ResourceManager.GetString("C73___100817___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100829___Description {
            get {
                return ResourceManager.GetString("C73___100829___Description", resourceCulture);
            }
        }
        
        internal static string C73___100829___MainGroup {
            get {
                return ResourceManager.GetString("C73___100829___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100829___Name {
            get {
                return ResourceManager.GetString("C73___100829___Name", resourceCulture);
            }
        }
        
        internal static string C73___100829___SubGroup {
            get {
                return ResourceManager.GetString("C73___100829___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101100___MainGroup {
            get {
                return ResourceManager.GetString("C73___101100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101100___Name {
            get {
                return ResourceManager.GetString("C73___101100___Name", resourceCulture);
            }
        }
        
        internal static string C73___101100___SubGroup {
            get {
                return ResourceManager.GetString("C73___101100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101101___MainGroup {
            get {
                return ResourceManager.GetString("C73___101101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101101___Name {
            get {
                return ResourceManager.GetString("C73___101101___Name", resourceCulture);
            }
        }
        
        internal static string C73___101101___SubGroup {
            get {
                return ResourceManager.GetString("C73___101101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101102___MainGroup {
            get {
                return ResourceManager.GetString("C73___101102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101102___Name {
            get {
                return ResourceManager.GetString("C73___101102___Name", resourceCulture);
            }
        }
        
        internal static string C73___101102___SubGroup {
            get {
                return ResourceManager.GetString("C73___101102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101103___MainGroup {
            get {
                return ResourceManager.GetString("C73___101103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101103___Name {
            get {
                return ResourceManager.GetString("C73___101103___Name", resourceCulture);
            }
        }
        
        internal static string C73___101103___SubGroup {
            get {
                return ResourceManager.GetString("C73___101103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101132___MainGroup {
            get {
                return ResourceManager.GetString("C73___101132___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101132___Name {
            get {
                return ResourceManager.GetString("C73___101132___Name", resourceCulture);
            }
        }
        
        internal static string C73___101132___SubGroup {
            get {
                return ResourceManager.GetString("C73___101132___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101133___MainGroup {
            get {
                return ResourceManager.GetString("C73___101133___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101133___Name {
            get {
                return ResourceManager.GetString("C73___101133___Name", resourceCulture);
            }
        }
        
        internal static string C73___101133___SubGroup {
            get {
                return ResourceManager.GetString("C73___101133___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101164___MainGroup {
            get {
                return ResourceManager.GetString("C73___101164___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101164___Name {
            get {
                return ResourceManager.GetString("C73___101164___Name", resourceCulture);
            }
        }
        
        internal static string C73___101164___SubGroup {
            get {
                return ResourceManager.GetString("C73___101164___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101165___MainGroup {
            get {
                return ResourceManager.GetString("C73___101165___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101165___Name {
            get {
                return ResourceManager.GetString("C73___101165___Name", resourceCulture);
            }
        }
        
        internal static string C73___101165___SubGroup {
            get {
                return ResourceManager.GetString("C73___101165___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101200___MainGroup {
            get {
                return ResourceManager.GetString("C73___101200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101200___Name {
            get {
                return ResourceManager.GetString("C73___101200___Name", resourceCulture);
            }
        }
        
        internal static string C73___101200___SubGroup {
            get {
                return ResourceManager.GetString("C73___101200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101201___MainGroup {
            get {
                return ResourceManager.GetString("C73___101201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101201___Name {
            get {
                return ResourceManager.GetString("C73___101201___Name", resourceCulture);
            }
        }
        
        internal static string C73___101201___SubGroup {
            get {
                return ResourceManager.GetString("C73___101201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101202___MainGroup {
            get {
                return ResourceManager.GetString("C73___101202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101202___Name {
            get {
                return ResourceManager.GetString("C73___101202___Name", resourceCulture);
            }
        }
        
        internal static string C73___101202___SubGroup {
            get {
                return ResourceManager.GetString("C73___101202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101203___MainGroup {
            get {
                return ResourceManager.GetString("C73___101203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101203___Name {
            get {
                return ResourceManager.GetString("C73___101203___Name", resourceCulture);
            }
        }
        
        internal static string C73___101203___SubGroup {
            get {
                return ResourceManager.GetString("C73___101203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101232___MainGroup {
            get {
                return ResourceManager.GetString("C73___101232___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101232___Name {
            get {
                return ResourceManager.GetString("C73___101232___Name", resourceCulture);
            }
        }
        
        internal static string C73___101232___SubGroup {
            get {
                return ResourceManager.GetString("C73___101232___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101233___MainGroup {
            get {
                return ResourceManager.GetString("C73___101233___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101233___Name {
            get {
                return ResourceManager.GetString("C73___101233___Name", resourceCulture);
            }
        }
        
        internal static string C73___101233___SubGroup {
            get {
                return ResourceManager.GetString("C73___101233___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101264___MainGroup {
            get {
                return ResourceManager.GetString("C73___101264___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101264___Name {
            get {
                return ResourceManager.GetString("C73___101264___Name", resourceCulture);
            }
        }
        
        internal static string C73___101264___SubGroup {
            get {
                return ResourceManager.GetString("C73___101264___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101265___MainGroup {
            get {
                return ResourceManager.GetString("C73___101265___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101265___Name {
            get {
                return ResourceManager.GetString("C73___101265___Name", resourceCulture);
            }
        }
        
        internal static string C73___101265___SubGroup {
            get {
                return ResourceManager.GetString("C73___101265___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101280___MainGroup {
            get {
                return ResourceManager.GetString("C73___101280___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101280___Name {
            get {
                return ResourceManager.GetString("C73___101280___Name", resourceCulture);
            }
        }
        
        internal static string C73___101280___SubGroup {
            get {
                return ResourceManager.GetString("C73___101280___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101299_____2002149714___Description {
            get {
                return ResourceManager.GetString("C73___101299_____2002149714___Description", resourceCulture);
            }
        }
        
        internal static string C73___101299_____2002149714___MainGroup {
            get {
                return ResourceManager.GetString("C73___101299_____2002149714___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101299_____2002149714___Name {
            get {
                return ResourceManager.GetString("C73___101299_____2002149714___Name", resourceCulture);
            }
        }
        
        internal static string C73___101299_____2002149714___SubGroup {
            get {
                return ResourceManager.GetString("C73___101299_____2002149714___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___101299___Description {
            get {
                return ResourceManager.GetString("C73___101299___Description", resourceCulture);
            }
        }
        
        internal static string C73___101299___MainGroup {
            get {
                return ResourceManager.GetString("C73___101299___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___101299___Name {
            get {
                return ResourceManager.GetString("C73___101299___Name", resourceCulture);
            }
        }
        
        internal static string C73___101299___SubGroup {
            get {
                return ResourceManager.GetString("C73___101299___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102910___Description {
            get {
                return ResourceManager.GetString("C73___102910___Description", resourceCulture);
            }
        }
        
        internal static string C73___102910___MainGroup {
            get {
                return ResourceManager.GetString("C73___102910___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102910___Name {
            get {
                return ResourceManager.GetString("C73___102910___Name", resourceCulture);
            }
        }
        
        internal static string C73___102910___SubGroup {
            get {
                return ResourceManager.GetString("C73___102910___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102911___MainGroup {
            get {
                return ResourceManager.GetString("C73___102911___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102911___Name {
            get {
                return ResourceManager.GetString("C73___102911___Name", resourceCulture);
            }
        }
        
        internal static string C73___102911___SubGroup {
            get {
                return ResourceManager.GetString("C73___102911___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102912___MainGroup {
            get {
                return ResourceManager.GetString("C73___102912___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102912___Name {
            get {
                return ResourceManager.GetString("C73___102912___Name", resourceCulture);
            }
        }
        
        internal static string C73___102912___SubGroup {
            get {
                return ResourceManager.GetString("C73___102912___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102913___MainGroup {
            get {
                return ResourceManager.GetString("C73___102913___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102913___Name {
            get {
                return ResourceManager.GetString("C73___102913___Name", resourceCulture);
            }
        }
        
        internal static string C73___102913___SubGroup {
            get {
                return ResourceManager.GetString("C73___102913___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102914___Description {
            get {
                return ResourceManager.GetString("C73___102914___Description", resourceCulture);
            }
        }
        
        internal static string C73___102914___MainGroup {
            get {
                return ResourceManager.GetString("C73___102914___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102914___Name {
            get {
                return ResourceManager.GetString("C73___102914___Name", resourceCulture);
            }
        }
        
        internal static string C73___102914___SubGroup {
            get {
                return ResourceManager.GetString("C73___102914___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102915___MainGroup {
            get {
                return ResourceManager.GetString("C73___102915___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102915___Name {
            get {
                return ResourceManager.GetString("C73___102915___Name", resourceCulture);
            }
        }
        
        internal static string C73___102915___SubGroup {
            get {
                return ResourceManager.GetString("C73___102915___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102916___MainGroup {
            get {
                return ResourceManager.GetString("C73___102916___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102916___Name {
            get {
                return ResourceManager.GetString("C73___102916___Name", resourceCulture);
            }
        }
        
        internal static string C73___102916___SubGroup {
            get {
                return ResourceManager.GetString("C73___102916___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102917___MainGroup {
            get {
                return ResourceManager.GetString("C73___102917___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102917___Name {
            get {
                return ResourceManager.GetString("C73___102917___Name", resourceCulture);
            }
        }
        
        internal static string C73___102917___SubGroup {
            get {
                return ResourceManager.GetString("C73___102917___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102920___Description {
            get {
                return ResourceManager.GetString("C73___102920___Description", resourceCulture);
            }
        }
        
        internal static string C73___102920___MainGroup {
            get {
                return ResourceManager.GetString("C73___102920___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102920___Name {
            get {
                return ResourceManager.GetString("C73___102920___Name", resourceCulture);
            }
        }
        
        internal static string C73___102920___SubGroup {
            get {
                return ResourceManager.GetString("C73___102920___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102921___MainGroup {
            get {
                return ResourceManager.GetString("C73___102921___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102921___Name {
            get {
                return ResourceManager.GetString("C73___102921___Name", resourceCulture);
            }
        }
        
        internal static string C73___102921___SubGroup {
            get {
                return ResourceManager.GetString("C73___102921___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102922___MainGroup {
            get {
                return ResourceManager.GetString("C73___102922___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102922___Name {
            get {
                return ResourceManager.GetString("C73___102922___Name", resourceCulture);
            }
        }
        
        internal static string C73___102922___SubGroup {
            get {
                return ResourceManager.GetString("C73___102922___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102923___MainGroup {
            get {
                return ResourceManager.GetString("C73___102923___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102923___Name {
            get {
                return ResourceManager.GetString("C73___102923___Name", resourceCulture);
            }
        }
        
        internal static string C73___102923___SubGroup {
            get {
                return ResourceManager.GetString("C73___102923___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102924___Description {
            get {
                return ResourceManager.GetString("C73___102924___Description", resourceCulture);
            }
        }
        
        internal static string C73___102924___MainGroup {
            get {
                return ResourceManager.GetString("C73___102924___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102924___Name {
            get {
                return ResourceManager.GetString("C73___102924___Name", resourceCulture);
            }
        }
        
        internal static string C73___102924___SubGroup {
            get {
                return ResourceManager.GetString("C73___102924___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102925___MainGroup {
            get {
                return ResourceManager.GetString("C73___102925___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102925___Name {
            get {
                return ResourceManager.GetString("C73___102925___Name", resourceCulture);
            }
        }
        
        internal static string C73___102925___SubGroup {
            get {
                return ResourceManager.GetString("C73___102925___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102926___MainGroup {
            get {
                return ResourceManager.GetString("C73___102926___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102926___Name {
            get {
                return ResourceManager.GetString("C73___102926___Name", resourceCulture);
            }
        }
        
        internal static string C73___102926___SubGroup {
            get {
                return ResourceManager.GetString("C73___102926___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102927___MainGroup {
            get {
                return ResourceManager.GetString("C73___102927___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102927___Name {
            get {
                return ResourceManager.GetString("C73___102927___Name", resourceCulture);
            }
        }
        
        internal static string C73___102927___SubGroup {
            get {
                return ResourceManager.GetString("C73___102927___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102928___Description {
            get {
                return ResourceManager.GetString("C73___102928___Description", resourceCulture);
            }
        }
        
        internal static string C73___102928___MainGroup {
            get {
                return ResourceManager.GetString("C73___102928___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102928___Name {
            get {
                return ResourceManager.GetString("C73___102928___Name", resourceCulture);
            }
        }
        
        internal static string C73___102928___SubGroup {
            get {
                return ResourceManager.GetString("C73___102928___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102931___MainGroup {
            get {
                return ResourceManager.GetString("C73___102931___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102931___Name {
            get {
                return ResourceManager.GetString("C73___102931___Name", resourceCulture);
            }
        }
        
        internal static string C73___102931___SubGroup {
            get {
                return ResourceManager.GetString("C73___102931___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102932___MainGroup {
            get {
                return ResourceManager.GetString("C73___102932___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102932___Name {
            get {
                return ResourceManager.GetString("C73___102932___Name", resourceCulture);
            }
        }
        
        internal static string C73___102932___SubGroup {
            get {
                return ResourceManager.GetString("C73___102932___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102933___MainGroup {
            get {
                return ResourceManager.GetString("C73___102933___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102933___Name {
            get {
                return ResourceManager.GetString("C73___102933___Name", resourceCulture);
            }
        }
        
        internal static string C73___102933___SubGroup {
            get {
                return ResourceManager.GetString("C73___102933___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102935___MainGroup {
            get {
                return ResourceManager.GetString("C73___102935___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102935___Name {
            get {
                return ResourceManager.GetString("C73___102935___Name", resourceCulture);
            }
        }
        
        internal static string C73___102935___SubGroup {
            get {
                return ResourceManager.GetString("C73___102935___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102936___MainGroup {
            get {
                return ResourceManager.GetString("C73___102936___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102936___Name {
            get {
                return ResourceManager.GetString("C73___102936___Name", resourceCulture);
            }
        }
        
        internal static string C73___102936___SubGroup {
            get {
                return ResourceManager.GetString("C73___102936___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102937___MainGroup {
            get {
                return ResourceManager.GetString("C73___102937___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102937___Name {
            get {
                return ResourceManager.GetString("C73___102937___Name", resourceCulture);
            }
        }
        
        internal static string C73___102937___SubGroup {
            get {
                return ResourceManager.GetString("C73___102937___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102940_____1___MainGroup {
            get {
                return ResourceManager.GetString("C73___102940_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102940_____1___Name {
            get {
                return ResourceManager.GetString("C73___102940_____1___Name", resourceCulture);
            }
        }
        
        internal static string C73___102940_____1___SubGroup {
            get {
                return ResourceManager.GetString("C73___102940_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102940_____2___MainGroup {
            get {
                return ResourceManager.GetString("C73___102940_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102940_____2___Name {
            get {
                return ResourceManager.GetString("C73___102940_____2___Name", resourceCulture);
            }
        }
        
        internal static string C73___102940_____2___SubGroup {
            get {
                return ResourceManager.GetString("C73___102940_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102940_____3___MainGroup {
            get {
                return ResourceManager.GetString("C73___102940_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102940_____3___Name {
            get {
                return ResourceManager.GetString("C73___102940_____3___Name", resourceCulture);
            }
        }
        
        internal static string C73___102940_____3___SubGroup {
            get {
                return ResourceManager.GetString("C73___102940_____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102940___MainGroup {
            get {
                return ResourceManager.GetString("C73___102940___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102940___Name {
            get {
                return ResourceManager.GetString("C73___102940___Name", resourceCulture);
            }
        }
        
        internal static string C73___102940___SubGroup {
            get {
                return ResourceManager.GetString("C73___102940___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102942___MainGroup {
            get {
                return ResourceManager.GetString("C73___102942___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102942___Name {
            get {
                return ResourceManager.GetString("C73___102942___Name", resourceCulture);
            }
        }
        
        internal static string C73___102942___SubGroup {
            get {
                return ResourceManager.GetString("C73___102942___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102943___MainGroup {
            get {
                return ResourceManager.GetString("C73___102943___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102943___Name {
            get {
                return ResourceManager.GetString("C73___102943___Name", resourceCulture);
            }
        }
        
        internal static string C73___102943___SubGroup {
            get {
                return ResourceManager.GetString("C73___102943___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102944___MainGroup {
            get {
                return ResourceManager.GetString("C73___102944___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102944___Name {
            get {
                return ResourceManager.GetString("C73___102944___Name", resourceCulture);
            }
        }
        
        internal static string C73___102944___SubGroup {
            get {
                return ResourceManager.GetString("C73___102944___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102945___MainGroup {
            get {
                return ResourceManager.GetString("C73___102945___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102945___Name {
            get {
                return ResourceManager.GetString("C73___102945___Name", resourceCulture);
            }
        }
        
        internal static string C73___102945___SubGroup {
            get {
                return ResourceManager.GetString("C73___102945___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102946___Description {
            get {
                return ResourceManager.GetString("C73___102946___Description", resourceCulture);
            }
        }
        
        internal static string C73___102946___MainGroup {
            get {
                return ResourceManager.GetString("C73___102946___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102946___Name {
            get {
                return ResourceManager.GetString("C73___102946___Name", resourceCulture);
            }
        }
        
        internal static string C73___102946___SubGroup {
            get {
                return ResourceManager.GetString("C73___102946___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102947___Description {
            get {
                return ResourceManager.GetString("C73___102947___Description", resourceCulture);
            }
        }
        
        internal static string C73___102947___MainGroup {
            get {
                return ResourceManager.GetString("C73___102947___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102947___Name {
            get {
                return ResourceManager.GetString("C73___102947___Name", resourceCulture);
            }
        }
        
        internal static string C73___102947___SubGroup {
            get {
                return ResourceManager.GetString("C73___102947___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___102948___Description {
            get {
                return ResourceManager.GetString("C73___102948___Description", resourceCulture);
            }
        }
        
        internal static string C73___102948___MainGroup {
            get {
                return ResourceManager.GetString("C73___102948___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___102948___Name {
            get {
                return ResourceManager.GetString("C73___102948___Name", resourceCulture);
            }
        }
        
        internal static string C73___102948___SubGroup {
            get {
                return ResourceManager.GetString("C73___102948___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___103000____10___MainGroup {
            get {
                return ResourceManager.GetString("C73___103000____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___103000____10___Name {
            get {
                return ResourceManager.GetString("C73___103000____10___Name", resourceCulture);
            }
        }
        
        internal static string C73___103000____11___MainGroup {
            get {
                return ResourceManager.GetString("C73___103000____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___103000____11___Name {
            get {
                return ResourceManager.GetString("C73___103000____11___Name", resourceCulture);
            }
        }
        
        internal static string C73___103000____12___MainGroup {
            get {
                return ResourceManager.GetString("C73___103000____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___103000____12___Name {
            get {
                return ResourceManager.GetString("C73___103000____12___Name", resourceCulture);
            }
        }
        
        internal static string C73___103000____13___MainGroup {
            get {
                return ResourceManager.GetString("C73___103000____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___103000____13___Name {
            get {
                return ResourceManager.GetString("C73___103000____13___Name", resourceCulture);
            }
        }
        
        internal static string C73___103000____14___MainGroup {
            get {
                return ResourceManager.GetString("C73___103000____14___MainGroup", resourceCulture);
            }
        }
    }
}
