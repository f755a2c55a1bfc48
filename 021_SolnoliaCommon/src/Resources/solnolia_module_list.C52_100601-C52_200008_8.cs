namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {

        internal static string C52___100601___SubGroup {
            get {
                return ResourceManager.GetString("C52___100601___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___100602___MainGroup {
            get {
                return ResourceManager.GetString("C52___100602___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___100602___Name {
            get {
                return ResourceManager.GetString("C52___100602___Name", resourceCulture);
            }
        }
        
        internal static string C52___100602___SubGroup {
            get {
                return ResourceManager.GetString("C52___100602___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___100613___MainGroup {
            get {
                return ResourceManager.GetString("C52___100613___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___100613___Name {
            get {
                return ResourceManager.GetString("C52___100613___Name", resourceCulture);
            }
        }
        
        internal static string C52___100613___SubGroup {
            get {
                return ResourceManager.GetString("C52___100613___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___100614___MainGroup {
            get {
                return ResourceManager.GetString("C52___100614___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___100614___Name {
            get {
                return ResourceManager.GetString("C52___100614___Name", resourceCulture);
            }
        }
        
        internal static string C52___100614___SubGroup {
            get {
                return ResourceManager.GetString("C52___100614___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___100700___MainGroup {
            get {
                return ResourceManager.GetString("C52___100700___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___100700___Name {
            get {
                return ResourceManager.GetString("C52___100700___Name", resourceCulture);
            }
        }
        
        internal static string C52___100700___SubGroup {
            get {
                return ResourceManager.GetString("C52___100700___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___100701___MainGroup {
            get {
                return ResourceManager.GetString("C52___100701___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___100701___Name {
            get {
                return ResourceManager.GetString("C52___100701___Name", resourceCulture);
            }
        }
        
        internal static string C52___100701___SubGroup {
            get {
                return ResourceManager.GetString("C52___100701___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___100708___MainGroup {
            get {
                return ResourceManager.GetString("C52___100708___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___100708___Name {
            get {
                return ResourceManager.GetString("C52___100708___Name", resourceCulture);
            }
        }
        
        internal static string C52___100708___SubGroup {
            get {
                return ResourceManager.GetString("C52___100708___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___100709___MainGroup {
            get {
                return ResourceManager.GetString("C52___100709___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___100709___Name {
            get {
                return ResourceManager.GetString("C52___100709___Name", resourceCulture);
            }
        }
        
        internal static string C52___100709___SubGroup {
            get {
                return ResourceManager.GetString("C52___100709___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___100710___MainGroup {
            get {
                return ResourceManager.GetString("C52___100710___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___100710___Name {
            get {
                return ResourceManager.GetString("C52___100710___Name", resourceCulture);
            }
        }
        
        internal static string C52___100710___SubGroup {
            get {
                return ResourceManager.GetString("C52___100710___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___100711___MainGroup {
            get {
                return ResourceManager.GetString("C52___100711___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___100711___Name {
            get {
                return ResourceManager.GetString("C52___100711___Name", resourceCulture);
            }
        }
        
        internal static string C52___100711___SubGroup {
            get {
                return ResourceManager.GetString("C52___100711___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___100712___MainGroup {
            get {
                return ResourceManager.GetString("C52___100712___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___100712___Name {
            get {
                return ResourceManager.GetString("C52___100712___Name", resourceCulture);
            }
        }
        
        internal static string C52___100712___SubGroup {
            get {
                return ResourceManager.GetString("C52___100712___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___100800___MainGroup {
            get {
                return ResourceManager.GetString("C52___100800___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___100800___Name {
            get {
                return ResourceManager.GetString("C52___100800___Name", resourceCulture);
            }
        }
        
        internal static string C52___100800___SubGroup {
            get {
                return ResourceManager.GetString("C52___100800___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___100801___Description {
            get {
                return ResourceManager.GetString("C52___100801___Description", resourceCulture);
            }
        }
        
        internal static string C52___100801___MainGroup {
            get {
                return ResourceManager.GetString("C52___100801___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___100801___Name {
            get {
                return ResourceManager.GetString("C52___100801___Name", resourceCulture);
            }
        }
        
        internal static string C52___100801___SubGroup {
            get {
                return ResourceManager.GetString("C52___100801___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___100802___MainGroup {
            get {
                return ResourceManager.GetString("C52___100802___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___100802___Name {
            get {
                return ResourceManager.GetString("C52___100802___Name", resourceCulture);
            }
        }
        
        internal static string C52___100802___SubGroup {
            get {
                return ResourceManager.GetString("C52___100802___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___100807___MainGroup {
            get {
                return ResourceManager.GetString("C52___100807___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___100807___Name {
            get {
                return ResourceManager.GetString("C52___100807___Name", resourceCulture);
            }
        }
        
        internal static string C52___100807___SubGroup {
            get {
                return ResourceManager.GetString("C52___100807___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___101100___MainGroup {
            get {
                return ResourceManager.GetString("C52___101100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___101100___Name {
            get {
                return ResourceManager.GetString("C52___101100___Name", resourceCulture);
            }
        }
        
        internal static string C52___101100___SubGroup {
            get {
                return ResourceManager.GetString("C52___101100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___101101___MainGroup {
            get {
                return ResourceManager.GetString("C52___101101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___101101___Name {
            get {
                return ResourceManager.GetString("C52___101101___Name", resourceCulture);
            }
        }
        
        internal static string C52___101101___SubGroup {
            get {
                return ResourceManager.GetString("C52___101101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___101102___MainGroup {
            get {
                return ResourceManager.GetString("C52___101102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___101102___Name {
            get {
                return ResourceManager.GetString("C52___101102___Name", resourceCulture);
            }
        }
        
        internal static string C52___101102___SubGroup {
            get {
                return ResourceManager.GetString("C52___101102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___101103___MainGroup {
            get {
                return ResourceManager.GetString("C52___101103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___101103___Name {
            get {
                return ResourceManager.GetString("C52___101103___Name", resourceCulture);
            }
        }
        
        internal static string C52___101103___SubGroup {
            get {
                return ResourceManager.GetString("C52___101103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___101132___MainGroup {
            get {
                return ResourceManager.GetString("C52___101132___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___101132___Name {
            get {
                return ResourceManager.GetString("C52___101132___Name", resourceCulture);
            }
        }
        
        internal static string C52___101132___SubGroup {
            get {
                return ResourceManager.GetString("C52___101132___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___101133___MainGroup {
            get {
                return ResourceManager.GetString("C52___101133___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___101133___Name {
            get {
                return ResourceManager.GetString("C52___101133___Name", resourceCulture);
            }
        }
        
        internal static string C52___101133___SubGroup {
            get {
                return ResourceManager.GetString("C52___101133___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___101164___MainGroup {
            get {
                return ResourceManager.GetString("C52___101164___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___101164___Name {
            get {
                return ResourceManager.GetString("C52___101164___Name", resourceCulture);
            }
        }
        
        internal static string C52___101164___SubGroup {
            get {
                return ResourceManager.GetString("C52___101164___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___101165___MainGroup {
            get {
                return ResourceManager.GetString("C52___101165___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___101165___Name {
            get {
                return ResourceManager.GetString("C52___101165___Name", resourceCulture);
            }
        }
        
        internal static string C52___101165___SubGroup {
            get {
                return ResourceManager.GetString("C52___101165___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___101200___MainGroup {
            get {
                return ResourceManager.GetString("C52___101200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___101200___Name {
            get {
                return ResourceManager.GetString("C52___101200___Name", resourceCulture);
            }
        }
        
        internal static string C52___101200___SubGroup {
            get {
                return ResourceManager.GetString("C52___101200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___101201___MainGroup {
            get {
                return ResourceManager.GetString("C52___101201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___101201___Name {
            get {
                return ResourceManager.GetString("C52___101201___Name", resourceCulture);
            }
        }
        
        internal static string C52___101201___SubGroup {
            get {
                return ResourceManager.GetString("C52___101201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___101202___MainGroup {
            get {
                return ResourceManager.GetString("C52___101202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___101202___Name {
            get {
                return ResourceManager.GetString("C52___101202___Name", resourceCulture);
            }
        }
        
        internal static string C52___101202___SubGroup {
            get {
                return ResourceManager.GetString("C52___101202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___101203___MainGroup {
            get {
                return ResourceManager.GetString("C52___101203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___101203___Name {
            get {
                return ResourceManager.GetString("C52___101203___Name", resourceCulture);
            }
        }
        
        internal static string C52___101203___SubGroup {
            get {
                return ResourceManager.GetString("C52___101203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___101232___MainGroup {
            get {
                return ResourceManager.GetString("C52___101232___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___101232___Name {
            get {
                return ResourceManager.GetString("C52___101232___Name", resourceCulture);
            }
        }
        
        internal static string C52___101232___SubGroup {
            get {
                return ResourceManager.GetString("C52___101232___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___101233___MainGroup {
            get {
                return ResourceManager.GetString("C52___101233___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___101233___Name {
            get {
                return ResourceManager.GetString("C52___101233___Name", resourceCulture);
            }
        }
        
        internal static string C52___101233___SubGroup {
            get {
                return ResourceManager.GetString("C52___101233___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___101264___MainGroup {
            get {
                return ResourceManager.GetString("C52___101264___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___101264___Name {
            get {
                return ResourceManager.GetString("C52___101264___Name", resourceCulture);
            }
        }
        
        internal static string C52___101264___SubGroup {
            get {
                return ResourceManager.GetString("C52___101264___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___101265___MainGroup {
            get {
                return ResourceManager.GetString("C52___101265___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___101265___Name {
            get {
                return ResourceManager.GetString("C52___101265___Name", resourceCulture);
            }
        }
        
        internal static string C52___101265___SubGroup {
            get {
                return ResourceManager.GetString("C52___101265___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___102911___MainGroup {
            get {
                return ResourceManager.GetString("C52___102911___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___102911___Name {
            get {
                return ResourceManager.GetString("C52___102911___Name", resourceCulture);
            }
        }
        
        internal static string C52___102911___SubGroup {
            get {
                return ResourceManager.GetString("C52___102911___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___102912___MainGroup {
            get {
                return ResourceManager.GetString("C52___102912___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___102912___Name {
            get {
                return ResourceManager.GetString("C52___102912___Name", resourceCulture);
            }
        }
        
        internal static string C52___102912___SubGroup {
            get {
                return ResourceManager.GetString("C52___102912___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___102913___MainGroup {
            get {
                return ResourceManager.GetString("C52___102913___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___102913___Name {
            get {
                return ResourceManager.GetString("C52___102913___Name", resourceCulture);
            }
        }
        
        internal static string C52___102913___SubGroup {
            get {
                return ResourceManager.GetString("C52___102913___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___102914___MainGroup {
            get {
                return ResourceManager.GetString("C52___102914___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___102914___Name {
            get {
                return ResourceManager.GetString("C52___102914___Name", resourceCulture);
            }
        }
        
        internal static string C52___102914___SubGroup {
            get {
                return ResourceManager.GetString("C52___102914___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___102915___MainGroup {
            get {
                return ResourceManager.GetString("C52___102915___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___102915___Name {
            get {
                return ResourceManager.GetString("C52___102915___Name", resourceCulture);
            }
        }
        
        internal static string C52___102915___SubGroup {
            get {
                return ResourceManager.GetString("C52___102915___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___102916___MainGroup {
            get {
                return ResourceManager.GetString("C52___102916___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___102916___Name {
            get {
                return ResourceManager.GetString("C52___102916___Name", resourceCulture);
            }
        }
        
        internal static string C52___102916___SubGroup {
            get {
                return ResourceManager.GetString("C52___102916___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___102917___MainGroup {
            get {
                return ResourceManager.GetString("C52___102917___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___102917___Name {
            get {
                return ResourceManager.GetString("C52___102917___Name", resourceCulture);
            }
        }
        
        internal static string C52___102917___SubGroup {
            get {
                return ResourceManager.GetString("C52___102917___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___102921___MainGroup {
            get {
                return ResourceManager.GetString("C52___102921___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___102921___Name {
            get {
                return ResourceManager.GetString("C52___102921___Name", resourceCulture);
            }
        }
        
        internal static string C52___102921___SubGroup {
            get {
                return ResourceManager.GetString("C52___102921___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___102922___MainGroup {
            get {
                return ResourceManager.GetString("C52___102922___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___102922___Name {
            get {
                return ResourceManager.GetString("C52___102922___Name", resourceCulture);
            }
        }
        
        internal static string C52___102922___SubGroup {
            get {
                return ResourceManager.GetString("C52___102922___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___102923___MainGroup {
            get {
                return ResourceManager.GetString("C52___102923___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___102923___Name {
            get {
                return ResourceManager.GetString("C52___102923___Name", resourceCulture);
            }
        }
        
        internal static string C52___102923___SubGroup {
            get {
                return ResourceManager.GetString("C52___102923___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___102924___MainGroup {
            get {
                return ResourceManager.GetString("C52___102924___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___102924___Name {
            get {
                return ResourceManager.GetString("C52___102924___Name", resourceCulture);
            }
        }
        
        internal static string C52___102924___SubGroup {
            get {
                return ResourceManager.GetString("C52___102924___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___102925___MainGroup {
            get {
                return ResourceManager.GetString("C52___102925___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___102925___Name {
            get {
                return ResourceManager.GetString("C52___102925___Name", resourceCulture);
            }
        }
        
        internal static string C52___102925___SubGroup {
            get {
                return ResourceManager.GetString("C52___102925___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___102926___MainGroup {
            get {
                return ResourceManager.GetString("C52___102926___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___102926___Name {
            get {
                return ResourceManager.GetString("C52___102926___Name", resourceCulture);
            }
        }
        
        internal static string C52___102926___SubGroup {
            get {
                return ResourceManager.GetString("C52___102926___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___102927___MainGroup {
            get {
                return ResourceManager.GetString("C52___102927___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___102927___Name {
            get {
                return ResourceManager.GetString("C52___102927___Name", resourceCulture);
            }
        }
        
        internal static string C52___102927___SubGroup {
            get {
                return ResourceManager.GetString("C52___102927___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___102928___MainGroup {
            get {
                return ResourceManager.GetString("C52___102928___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___102928___Name {
            get {
                return ResourceManager.GetString("C52___102928___Name", resourceCulture);
            }
        }
        
        internal static string C52___102928___SubGroup {
            get {
                return ResourceManager.GetString("C52___102928___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___104531___MainGroup {
            get {
                return ResourceManager.GetString("C52___104531___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___104531___Name {
            get {
                return ResourceManager.GetString("C52___104531___Name", resourceCulture);
            }
        }
        
        internal static string C52___104531___SubGroup {
            get {
                return ResourceManager.GetString("C52___104531___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___104532___MainGroup {
            get {
                return ResourceManager.GetString("C52___104532___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___104532___Name {
            get {
                return ResourceManager.GetString("C52___104532___Name", resourceCulture);
            }
        }
        
        internal static string C52___104532___SubGroup {
            get {
                return ResourceManager.GetString("C52___104532___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___104533___MainGroup {
            get {
                return ResourceManager.GetString("C52___104533___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___104533___Name {
            get {
                return ResourceManager.GetString("C52___104533___Name", resourceCulture);
            }
        }
        
        internal static string C52___104533___SubGroup {
            get {
                return ResourceManager.GetString("C52___104533___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___104534___MainGroup {
            get {
                return ResourceManager.GetString("C52___104534___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___104534___Name {
            get {
                return ResourceManager.GetString("C52___104534___Name", resourceCulture);
            }
        }
        
        internal static string C52___104534___SubGroup {
            get {
                return ResourceManager.GetString("C52___104534___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200000___Description {
            get {
                return ResourceManager.GetString("C52___200000___Description", resourceCulture);
            }
        }
        
        internal static string C52___200000___MainGroup {
            get {
                return ResourceManager.GetString("C52___200000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200000___Name {
            get {
                return ResourceManager.GetString("C52___200000___Name", resourceCulture);
            }
        }
        
        internal static string C52___200002011___MainGroup {
            get {
                return ResourceManager.GetString("C52___200002011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200002011___Name {
            get {
                return ResourceManager.GetString("C52___200002011___Name", resourceCulture);
            }
        }
        
        internal static string C52___200002012___MainGroup {
            get {
                return ResourceManager.GetString("C52___200002012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200002012___Name {
            get {
                return ResourceManager.GetString("C52___200002012___Name", resourceCulture);
            }
        }
        
        internal static string C52___200002013___MainGroup {
            get {
                return ResourceManager.GetString("C52___200002013___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200002013___Name {
            get {
                return ResourceManager.GetString("C52___200002013___Name", resourceCulture);
            }
        }
        
        internal static string C52___200002014___MainGroup {
            get {
                return ResourceManager.GetString("C52___200002014___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200002014___Name {
            get {
                return ResourceManager.GetString("C52___200002014___Name", resourceCulture);
            }
        }
        
        internal static string C52___200002015___MainGroup {
            get {
                return ResourceManager.GetString("C52___200002015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200002015___Name {
            get {
                return ResourceManager.GetString("C52___200002015___Name", resourceCulture);
            }
        }
        
        internal static string C52___200002016___MainGroup {
            get {
                return ResourceManager.GetString("C52___200002016___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200002016___Name {
            get {
                return ResourceManager.GetString("C52___200002016___Name", resourceCulture);
            }
        }
        
        internal static string C52___200002017___MainGroup {
            get {
                return ResourceManager.GetString("C52___200002017___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200002017___Name {
            get {
                return ResourceManager.GetString("C52___200002017___Name", resourceCulture);
            }
        }
        
        internal static string C52___200002023___MainGroup {
            get {
                return ResourceManager.GetString("C52___200002023___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200002023___Name {
            get {
                return ResourceManager.GetString("C52___200002023___Name", resourceCulture);
            }
        }
        
        internal static string C52___200002024___MainGroup {
            get {
                return ResourceManager.GetString("C52___200002024___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200002024___Name {
            get {
                return ResourceManager.GetString("C52___200002024___Name", resourceCulture);
            }
        }
        
        internal static string C52___200002027___MainGroup {
            get {
                return ResourceManager.GetString("C52___200002027___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200002027___Name {
            get {
                return ResourceManager.GetString("C52___200002027___Name", resourceCulture);
            }
        }
        
        internal static string C52___200008____0___MainGroup {
            get {
                return ResourceManager.GetString("C52___200008____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____0___Name {
            get {
                return ResourceManager.GetString("C52___200008____0___Name", resourceCulture);
            }
        }
        
        internal static string C52___200008____0___SubGroup {
            get {
                return ResourceManager.GetString("C52___200008____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____10___MainGroup {
            get {
                return ResourceManager.GetString("C52___200008____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____10___Name {
            get {
                return ResourceManager.GetString("C52___200008____10___Name", resourceCulture);
            }
        }
        
        internal static string C52___200008____10___SubGroup {
            get {
                return ResourceManager.GetString("C52___200008____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____11___MainGroup {
            get {
                return ResourceManager.GetString("C52___200008____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____11___Name {
            get {
                return ResourceManager.GetString("C52___200008____11___Name", resourceCulture);
            }
        }
        
        internal static string C52___200008____11___SubGroup {
            get {
                return ResourceManager.GetString("C52___200008____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____12___MainGroup {
            get {
                return ResourceManager.GetString("C52___200008____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____12___Name {
            get {
                return ResourceManager.GetString("C52___200008____12___Name", resourceCulture);
            }
        }
        
        internal static string C52___200008____12___SubGroup {
            get {
                return ResourceManager.GetString("C52___200008____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____13___MainGroup {
            get {
                return ResourceManager.GetString("C52___200008____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____13___Name {
            get {
                return ResourceManager.GetString("C52___200008____13___Name", resourceCulture);
            }
        }
        
        internal static string C52___200008____13___SubGroup {
            get {
                return ResourceManager.GetString("C52___200008____13___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____14___MainGroup {
            get {
                return ResourceManager.GetString("C52___200008____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____14___Name {
            get {
                return ResourceManager.GetString("C52___200008____14___Name", resourceCulture);
            }
        }
        
        internal static string C52___200008____14___SubGroup {
            get {
                return ResourceManager.GetString("C52___200008____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____15___MainGroup {
            get {
                return ResourceManager.GetString("C52___200008____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____15___Name {
            get {
                return ResourceManager.GetString("C52___200008____15___Name", resourceCulture);
            }
        }
        
        internal static string C52___200008____15___SubGroup {
            get {
                return ResourceManager.GetString("C52___200008____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____16___MainGroup {
            get {
                return ResourceManager.GetString("C52___200008____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____16___Name {
            get {
                return ResourceManager.GetString("C52___200008____16___Name", resourceCulture);
            }
        }
        
        internal static string C52___200008____16___SubGroup {
            get {
                return ResourceManager.GetString("C52___200008____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____17___MainGroup {
            get {
                return ResourceManager.GetString("C52___200008____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____17___Name {
            get {
                return ResourceManager.GetString("C52___200008____17___Name", resourceCulture);
            }
        }
        
        internal static string C52___200008____17___SubGroup {
            get {
                return ResourceManager.GetString("C52___200008____17___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____2___MainGroup {
            get {
                return ResourceManager.GetString("C52___200008____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____2___Name {
            get {
                return ResourceManager.GetString("C52___200008____2___Name", resourceCulture);
            }
        }
        
        internal static string C52___200008____2___SubGroup {
            get {
                return ResourceManager.GetString("C52___200008____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____24___MainGroup {
            get {
                return ResourceManager.GetString("C52___200008____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____24___Name {
            get {
                return ResourceManager.GetString("C52___200008____24___Name", resourceCulture);
            }
        }
        
        internal static string C52___200008____24___SubGroup {
            get {
                return ResourceManager.GetString("C52___200008____24___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____25___MainGroup {
            get {
                return ResourceManager.GetString("C52___200008____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____25___Name {
            get {
                return ResourceManager.GetString("C52___200008____25___Name", resourceCulture);
            }
        }
        
        internal static string C52___200008____25___SubGroup {
            get {
                return ResourceManager.GetString("C52___200008____25___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____3___MainGroup {
            get {
                return ResourceManager.GetString("C52___200008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____3___Name {
            get {
                return ResourceManager.GetString("C52___200008____3___Name", resourceCulture);
            }
        }
        
        internal static string C52___200008____3___SubGroup {
            get {
                return ResourceManager.GetString("C52___200008____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____31___MainGroup {
            get {
                return ResourceManager.GetString("C52___200008____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____31___Name {
            get {
                return ResourceManager.GetString("C52___200008____31___Name", resourceCulture);
            }
        }
        
        internal static string C52___200008____31___SubGroup {
            get {
                return ResourceManager.GetString("C52___200008____31___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____7___MainGroup {
            get {
                return ResourceManager.GetString("C52___200008____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____7___Name {
            get {
                return ResourceManager.GetString("C52___200008____7___Name", resourceCulture);
            }
        }
        
        internal static string C52___200008____7___SubGroup {
            get {
                return ResourceManager.GetString("C52___200008____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____8___MainGroup {
            get {
                return ResourceManager.GetString("C52___200008____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____8___Name {
            get {
                return ResourceManager.GetString("C52___200008____8___Name", resourceCulture);
            }
        }
    }
}
