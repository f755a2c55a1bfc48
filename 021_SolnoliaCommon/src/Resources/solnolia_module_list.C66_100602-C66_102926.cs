namespace Solnolia.Common.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class solnolia_module_list {

        internal static string C66___100602___MainGroup {
            get {
                return ResourceManager.GetString("C66___100602___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100602___Name {
            get {
                return ResourceManager.GetString("C66___100602___Name", resourceCulture);
            }
        }
        
        internal static string C66___100602___SubGroup {
            get {
                return ResourceManager.GetString("C66___100602___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100613___MainGroup {
            get {
                return ResourceManager.GetString("C66___100613___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100613___Name {
            get {
                return ResourceManager.GetString("C66___100613___Name", resourceCulture);
            }
        }
        
        internal static string C66___100613___SubGroup {
            get {
                return ResourceManager.GetString("C66___100613___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100614___MainGroup {
            get {
                return ResourceManager.GetString("C66___100614___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100614___Name {
            get {
                return ResourceManager.GetString("C66___100614___Name", resourceCulture);
            }
        }
        
        internal static string C66___100614___SubGroup {
            get {
                return ResourceManager.GetString("C66___100614___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100700___MainGroup {
            get {
                return ResourceManager.GetString("C66___100700___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100700___Name {
            get {
                return ResourceManager.GetString("C66___100700___Name", resourceCulture);
            }
        }
        
        internal static string C66___100700___SubGroup {
            get {
                return ResourceManager.GetString("C66___100700___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100701___MainGroup {
            get {
                return ResourceManager.GetString("C66___100701___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100701___Name {
            get {
                return ResourceManager.GetString("C66___100701___Name", resourceCulture);
            }
        }
        
        internal static string C66___100701___SubGroup {
            get {
                return ResourceManager.GetString("C66___100701___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100708___MainGroup {
            get {
                return ResourceManager.GetString("C66___100708___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100708___Name {
            get {
                return ResourceManager.GetString("C66___100708___Name", resourceCulture);
            }
        }
        
        internal static string C66___100708___SubGroup {
            get {
                return ResourceManager.GetString("C66___100708___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100709___MainGroup {
            get {
                return ResourceManager.GetString("C66___100709___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100709___Name {
            get {
                return ResourceManager.GetString("C66___100709___Name", resourceCulture);
            }
        }
        
        internal static string C66___100709___SubGroup {
            get {
                return ResourceManager.GetString("C66___100709___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100710___MainGroup {
            get {
                return ResourceManager.GetString("C66___100710___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100710___Name {
            get {
                return ResourceManager.GetString("C66___100710___Name", resourceCulture);
            }
        }
        
        internal static string C66___100710___SubGroup {
            get {
                return ResourceManager.GetString("C66___100710___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100711___MainGroup {
            get {
                return ResourceManager.GetString("C66___100711___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100711___Name {
            get {
                return ResourceManager.GetString("C66___100711___Name", resourceCulture);
            }
        }
        
        internal static string C66___100711___SubGroup {
            get {
                return ResourceManager.GetString("C66___100711___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100712___MainGroup {
            get {
                return ResourceManager.GetString("C66___100712___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100712___Name {
            get {
                return ResourceManager.GetString("C66___100712___Name", resourceCulture);
            }
        }
        
        internal static string C66___100712___SubGroup {
            get {
                return ResourceManager.GetString("C66___100712___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100800___MainGroup {
            get {
                return ResourceManager.GetString("C66___100800___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100800___Name {
            get {
                return ResourceManager.GetString("C66___100800___Name", resourceCulture);
            }
        }
        
        internal static string C66___100800___SubGroup {
            get {
                return ResourceManager.GetString("C66___100800___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100801______1___MainGroup {
            get {
                return ResourceManager.GetString("C66___100801______1___MainGroup", resourceCulture);
            }
        }

        internal static string C66___100801______1___Name {
            get {
                return ResourceManager.GetString("C66___100801______1___Name", resourceCulture);
            }
        }

        internal static string C66___100801______1___SubGroup {
            get {
                return ResourceManager.GetString("C66___100801______1___SubGroup", resourceCulture);
            }
        }

        internal static string C66___100801___Description {
            get {
                return ResourceManager.GetString("C66___100801___Description", resourceCulture);
            }
        }

        internal static string C66___100801___MainGroup {
            get {
                return ResourceManager.GetString("C66___100801___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100801___Name {
            get {
                return ResourceManager.GetString("C66___100801___Name", resourceCulture);
            }
        }
        
        internal static string C66___100801___SubGroup {
            get {
                return ResourceManager.GetString("C66___100801___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100802______1___MainGroup {
            get {
                return ResourceManager.GetString("C66___100802______1___MainGroup", resourceCulture);
            }
        }

        internal static string C66___100802______1___Name {
            get {
                return ResourceManager.GetString("C66___100802______1___Name", resourceCulture);
            }
        }

        internal static string C66___100802______1___SubGroup {
            get {
                return ResourceManager.GetString("C66___100802______1___SubGroup", resourceCulture);
            }
        }

        internal static string C66___100802___MainGroup {
            get {
                return ResourceManager.GetString("C66___100802___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100802___Name {
            get {
                return ResourceManager.GetString("C66___100802___Name", resourceCulture);
            }
        }
        
        internal static string C66___100802___SubGroup {
            get {
                return ResourceManager.GetString("C66___100802___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100803______1___MainGroup {
            get {
                return ResourceManager.GetString("C66___100803______1___MainGroup", resourceCulture);
            }
        }

        internal static string C66___100803______1___Name {
            get {
                return ResourceManager.GetString("C66___100803______1___Name", resourceCulture);
            }
        }

        internal static string C66___100803______1___SubGroup {
            get {
                return ResourceManager.GetString("C66___100803______1___SubGroup", resourceCulture);
            }
        }

        internal static string C66___100803___MainGroup {
            get {
                return ResourceManager.GetString("C66___100803___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100803___Name {
            get {
                return ResourceManager.GetString("C66___100803___Name", resourceCulture);
            }
        }
        
        internal static string C66___100803___SubGroup {
            get {
                return ResourceManager.GetString("C66___100803___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100804______1___MainGroup {
            get {
                return ResourceManager.GetString("C66___100804______1___MainGroup", resourceCulture);
            }
        }

        internal static string C66___100804______1___Name {
            get {
                return ResourceManager.GetString("C66___100804______1___Name", resourceCulture);
            }
        }

        internal static string C66___100804______1___SubGroup {
            get {
                return ResourceManager.GetString("C66___100804______1___SubGroup", resourceCulture);
            }
        }

        internal static string C66___100804___MainGroup {
            get {
                return ResourceManager.GetString("C66___100804___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100804___Name {
            get {
                return ResourceManager.GetString("C66___100804___Name", resourceCulture);
            }
        }
        
        internal static string C66___100804___SubGroup {
            get {
                return ResourceManager.GetString("C66___100804___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100805______1___MainGroup {
            get {
                return ResourceManager.GetString("C66___100805______1___MainGroup", resourceCulture);
            }
        }

        internal static string C66___100805______1___Name {
            get {
                return ResourceManager.GetString("C66___100805______1___Name", resourceCulture);
            }
        }

        internal static string C66___100805______1___SubGroup {
            get {
                return ResourceManager.GetString("C66___100805______1___SubGroup", resourceCulture);
            }
        }

        internal static string C66___100805___MainGroup {
            get {
                return ResourceManager.GetString("C66___100805___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100805___Name {
            get {
                return ResourceManager.GetString("C66___100805___Name", resourceCulture);
            }
        }
        
        internal static string C66___100805___SubGroup {
            get {
                return ResourceManager.GetString("C66___100805___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100806______1___MainGroup {
            get {
                return ResourceManager.GetString("C66___100806______1___MainGroup", resourceCulture);
            }
        }

        internal static string C66___100806______1___Name {
            get {
                return ResourceManager.GetString("C66___100806______1___Name", resourceCulture);
            }
        }

        internal static string C66___100806______1___SubGroup {
            get {
                return ResourceManager.GetString("C66___100806______1___SubGroup", resourceCulture);
            }
        }

        internal static string C66___100806___MainGroup {
            get {
                return ResourceManager.GetString("C66___100806___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100806___Name {
            get {
                return ResourceManager.GetString("C66___100806___Name", resourceCulture);
            }
        }
        
        internal static string C66___100806___SubGroup {
            get {
                return ResourceManager.GetString("C66___100806___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100807______1___MainGroup {
            get {
                return ResourceManager.GetString("C66___100807______1___MainGroup", resourceCulture);
            }
        }

        internal static string C66___100807______1___Name {
            get {
                return ResourceManager.GetString("C66___100807______1___Name", resourceCulture);
            }
        }

        internal static string C66___100807______1___SubGroup {
            get {
                return ResourceManager.GetString("C66___100807______1___SubGroup", resourceCulture);
            }
        }

        internal static string C66___100807___MainGroup {
            get {
                return ResourceManager.GetString("C66___100807___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100807___Name {
            get {
                return ResourceManager.GetString("C66___100807___Name", resourceCulture);
            }
        }
        
        internal static string C66___100807___SubGroup {
            get {
                return ResourceManager.GetString("C66___100807___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100808______1___MainGroup {
            get {
                return ResourceManager.GetString("C66___100808______1___MainGroup", resourceCulture);
            }
        }

        internal static string C66___100808______1___Name {
            get {
                return ResourceManager.GetString("C66___100808______1___Name", resourceCulture);
            }
        }

        internal static string C66___100808______1___SubGroup {
            get {
                return ResourceManager.GetString("C66___100808______1___SubGroup", resourceCulture);
            }
        }

        internal static string C66___100808___MainGroup {
            get {
                return ResourceManager.GetString("C66___100808___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100808___Name {
            get {
                return ResourceManager.GetString("C66___100808___Name", resourceCulture);
            }
        }
        
        internal static string C66___100808___SubGroup {
            get {
                return ResourceManager.GetString("C66___100808___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100809______1___MainGroup {
            get {
                return ResourceManager.GetString("C66___100809______1___MainGroup", resourceCulture);
            }
        }

        internal static string C66___100809______1___Name {
            get {
                return ResourceManager.GetString("C66___100809______1___Name", resourceCulture);
            }
        }

        internal static string C66___100809______1___SubGroup {
            get {
                return ResourceManager.GetString("C66___100809______1___SubGroup", resourceCulture);
            }
        }

        internal static string C66___100809___MainGroup {
            get {
                return ResourceManager.GetString("C66___100809___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100809___Name {
            get {
                return ResourceManager.GetString("C66___100809___Name", resourceCulture);
            }
        }
        
        internal static string C66___100809___SubGroup {
            get {
                return ResourceManager.GetString("C66___100809___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100810___MainGroup {
            get {
                return ResourceManager.GetString("C66___100810___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100810___Name {
            get {
                return ResourceManager.GetString("C66___100810___Name", resourceCulture);
            }
        }
        
        internal static string C66___100810___SubGroup {
            get {
                return ResourceManager.GetString("C66___100810___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100811___MainGroup {
            get {
                return ResourceManager.GetString("C66___100811___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100811___Name {
            get {
                return ResourceManager.GetString("C66___100811___Name", resourceCulture);
            }
        }
        
        internal static string C66___100811___SubGroup {
            get {
                return ResourceManager.GetString("C66___100811___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100812___MainGroup {
            get {
                return ResourceManager.GetString("C66___100812___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100812___Name {
            get {
                return ResourceManager.GetString("C66___100812___Name", resourceCulture);
            }
        }
        
        internal static string C66___100812___SubGroup {
            get {
                return ResourceManager.GetString("C66___100812___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100813___MainGroup {
            get {
                return ResourceManager.GetString("C66___100813___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100813___Name {
            get {
                return ResourceManager.GetString("C66___100813___Name", resourceCulture);
            }
        }
        
        internal static string C66___100813___SubGroup {
            get {
                return ResourceManager.GetString("C66___100813___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100815___MainGroup {
            get {
                return ResourceManager.GetString("C66___100815___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100815___Name {
            get {
                return ResourceManager.GetString("C66___100815___Name", resourceCulture);
            }
        }
        
        internal static string C66___100815___SubGroup {
            get {
                return ResourceManager.GetString("C66___100815___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100816___MainGroup {
            get {
                return ResourceManager.GetString("C66___100816___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100816___Name {
            get {
                return ResourceManager.GetString("C66___100816___Name", resourceCulture);
            }
        }
        
        internal static string C66___100816___SubGroup {
            get {
                return ResourceManager.GetString("C66___100816___SubGroup", resourceCulture);
            }
        }

        internal static string C66___100817___Description {
            get {
                return ResourceManager.GetString("C66___100817___Description", resourceCulture);
            }
        }

        internal static string C66___100817___MainGroup {
            get {
                return ResourceManager.GetString("C66___100817___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100817___Name {
            get {
                return ResourceManager.GetString("C66___100817___Name", resourceCulture);
            }
        }
        
        internal static string C66___100817___SubGroup {
            get {
                return ResourceManager.GetString("C66___100817___SubGroup", resourceCulture);
            }
        }

        internal static string C66___100829___Description {
            get {
                return ResourceManager.GetString("C66___100829___Description", resourceCulture);
            }
        }

        internal static string C66___100829___MainGroup {
            get {
                return ResourceManager.GetString("C66___100829___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100829___Name {
            get {
                return ResourceManager.GetString("C66___100829___Name", resourceCulture);
            }
        }
        
        internal static string C66___100829___SubGroup {
            get {
                return ResourceManager.GetString("C66___100829___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___101100___MainGroup {
            get {
                return ResourceManager.GetString("C66___101100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___101100___Name {
            get {
                return ResourceManager.GetString("C66___101100___Name", resourceCulture);
            }
        }
        
        internal static string C66___101100___SubGroup {
            get {
                return ResourceManager.GetString("C66___101100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___101101___MainGroup {
            get {
                return ResourceManager.GetString("C66___101101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___101101___Name {
            get {
                return ResourceManager.GetString("C66___101101___Name", resourceCulture);
            }
        }
        
        internal static string C66___101101___SubGroup {
            get {
                return ResourceManager.GetString("C66___101101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___101102___MainGroup {
            get {
                return ResourceManager.GetString("C66___101102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___101102___Name {
            get {
                return ResourceManager.GetString("C66___101102___Name", resourceCulture);
            }
        }
        
        internal static string C66___101102___SubGroup {
            get {
                return ResourceManager.GetString("C66___101102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___101103___MainGroup {
            get {
                return ResourceManager.GetString("C66___101103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___101103___Name {
            get {
                return ResourceManager.GetString("C66___101103___Name", resourceCulture);
            }
        }
        
        internal static string C66___101103___SubGroup {
            get {
                return ResourceManager.GetString("C66___101103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___101132___MainGroup {
            get {
                return ResourceManager.GetString("C66___101132___MainGroup", resourceCulture);
            }
        }

        internal static string C66___101132___Name {
            get {
                return ResourceManager.GetString("C66___101132___Name", resourceCulture);
            }
        }

        internal static string C66___101132___SubGroup {
            get {
                return ResourceManager.GetString("C66___101132___SubGroup", resourceCulture);
            }
        }

        internal static string C66___101133___MainGroup {
            get {
                return ResourceManager.GetString("C66___101133___MainGroup", resourceCulture);
            }
        }

        internal static string C66___101133___Name {
            get {
                return ResourceManager.GetString("C66___101133___Name", resourceCulture);
            }
        }

        internal static string C66___101133___SubGroup {
            get {
                return ResourceManager.GetString("C66___101133___SubGroup", resourceCulture);
            }
        }

        internal static string C66___101164___MainGroup {
            get {
                return ResourceManager.GetString("C66___101164___MainGroup", resourceCulture);
            }
        }

        internal static string C66___101164___Name {
            get {
                return ResourceManager.GetString("C66___101164___Name", resourceCulture);
            }
        }

        internal static string C66___101164___SubGroup {
            get {
                return ResourceManager.GetString("C66___101164___SubGroup", resourceCulture);
            }
        }

        internal static string C66___101165___MainGroup {
            get {
                return ResourceManager.GetString("C66___101165___MainGroup", resourceCulture);
            }
        }

        internal static string C66___101165___Name {
            get {
                return ResourceManager.GetString("C66___101165___Name", resourceCulture);
            }
        }

        internal static string C66___101165___SubGroup {
            get {
                return ResourceManager.GetString("C66___101165___SubGroup", resourceCulture);
            }
        }

        internal static string C66___101200___MainGroup {
            get {
                return ResourceManager.GetString("C66___101200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___101200___Name {
            get {
                return ResourceManager.GetString("C66___101200___Name", resourceCulture);
            }
        }
        
        internal static string C66___101200___SubGroup {
            get {
                return ResourceManager.GetString("C66___101200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___101201___MainGroup {
            get {
                return ResourceManager.GetString("C66___101201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___101201___Name {
            get {
                return ResourceManager.GetString("C66___101201___Name", resourceCulture);
            }
        }
        
        internal static string C66___101201___SubGroup {
            get {
                return ResourceManager.GetString("C66___101201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___101202___MainGroup {
            get {
                return ResourceManager.GetString("C66___101202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___101202___Name {
            get {
                return ResourceManager.GetString("C66___101202___Name", resourceCulture);
            }
        }
        
        internal static string C66___101202___SubGroup {
            get {
                return ResourceManager.GetString("C66___101202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___101203___MainGroup {
            get {
                return ResourceManager.GetString("C66___101203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___101203___Name {
            get {
                return ResourceManager.GetString("C66___101203___Name", resourceCulture);
            }
        }
        
        internal static string C66___101203___SubGroup {
            get {
                return ResourceManager.GetString("C66___101203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___101232___MainGroup {
            get {
                return ResourceManager.GetString("C66___101232___MainGroup", resourceCulture);
            }
        }

        internal static string C66___101232___Name {
            get {
                return ResourceManager.GetString("C66___101232___Name", resourceCulture);
            }
        }

        internal static string C66___101232___SubGroup {
            get {
                return ResourceManager.GetString("C66___101232___SubGroup", resourceCulture);
            }
        }

        internal static string C66___101233___MainGroup {
            get {
                return ResourceManager.GetString("C66___101233___MainGroup", resourceCulture);
            }
        }

        internal static string C66___101233___Name {
            get {
                return ResourceManager.GetString("C66___101233___Name", resourceCulture);
            }
        }

        internal static string C66___101233___SubGroup {
            get {
                return ResourceManager.GetString("C66___101233___SubGroup", resourceCulture);
            }
        }

        internal static string C66___101264___MainGroup {
            get {
                return ResourceManager.GetString("C66___101264___MainGroup", resourceCulture);
            }
        }

        internal static string C66___101264___Name {
            get {
                return ResourceManager.GetString("C66___101264___Name", resourceCulture);
            }
        }

        internal static string C66___101264___SubGroup {
            get {
                return ResourceManager.GetString("C66___101264___SubGroup", resourceCulture);
            }
        }

        internal static string C66___101265___MainGroup {
            get {
                return ResourceManager.GetString("C66___101265___MainGroup", resourceCulture);
            }
        }

        internal static string C66___101265___Name {
            get {
                return ResourceManager.GetString("C66___101265___Name", resourceCulture);
            }
        }

        internal static string C66___101265___SubGroup {
            get {
                return ResourceManager.GetString("C66___101265___SubGroup", resourceCulture);
            }
        }

        internal static string C66___101280___MainGroup {
            get {
                return ResourceManager.GetString("C66___101280___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___101280___Name {
            get {
                return ResourceManager.GetString("C66___101280___Name", resourceCulture);
            }
        }
        
        internal static string C66___101280___SubGroup {
            get {
                return ResourceManager.GetString("C66___101280___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___101299_____2002149714___Description {
            get {
                return ResourceManager.GetString("C66___101299_____2002149714___Description", resourceCulture);
            }
        }

        internal static string C66___101299_____2002149714___MainGroup {
            get {
                return ResourceManager.GetString("C66___101299_____2002149714___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___101299_____2002149714___Name {
            get {
                return ResourceManager.GetString("C66___101299_____2002149714___Name", resourceCulture);
            }
        }
        
        internal static string C66___101299_____2002149714___SubGroup {
            get {
                return ResourceManager.GetString("C66___101299_____2002149714___SubGroup", resourceCulture);
            }
        }

        internal static string C66___101299___Description {
            get {
                return ResourceManager.GetString("C66___101299___Description", resourceCulture);
            }
        }

        internal static string C66___101299___MainGroup {
            get {
                return ResourceManager.GetString("C66___101299___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___101299___Name {
            get {
                return ResourceManager.GetString("C66___101299___Name", resourceCulture);
            }
        }
        
        internal static string C66___101299___SubGroup {
            get {
                return ResourceManager.GetString("C66___101299___SubGroup", resourceCulture);
            }
        }

        internal static string C66___102910___Description {
            get {
                return ResourceManager.GetString("C66___102910___Description", resourceCulture);
            }
        }

        internal static string C66___102910___MainGroup {
            get {
                return ResourceManager.GetString("C66___102910___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___102910___Name {
            get {
                return ResourceManager.GetString("C66___102910___Name", resourceCulture);
            }
        }
        
        internal static string C66___102910___SubGroup {
            get {
                return ResourceManager.GetString("C66___102910___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___102911___MainGroup {
            get {
                return ResourceManager.GetString("C66___102911___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___102911___Name {
            get {
                return ResourceManager.GetString("C66___102911___Name", resourceCulture);
            }
        }
        
        internal static string C66___102911___SubGroup {
            get {
                return ResourceManager.GetString("C66___102911___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___102912___MainGroup {
            get {
                return ResourceManager.GetString("C66___102912___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___102912___Name {
            get {
                return ResourceManager.GetString("C66___102912___Name", resourceCulture);
            }
        }
        
        internal static string C66___102912___SubGroup {
            get {
                return ResourceManager.GetString("C66___102912___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___102913___MainGroup {
            get {
                return ResourceManager.GetString("C66___102913___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___102913___Name {
            get {
                return ResourceManager.GetString("C66___102913___Name", resourceCulture);
            }
        }
        
        internal static string C66___102913___SubGroup {
            get {
                return ResourceManager.GetString("C66___102913___SubGroup", resourceCulture);
            }
        }

        internal static string C66___102914___Description {
            get {
                return ResourceManager.GetString("C66___102914___Description", resourceCulture);
            }
        }

        internal static string C66___102914___MainGroup {
            get {
                return ResourceManager.GetString("C66___102914___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___102914___Name {
            get {
                return ResourceManager.GetString("C66___102914___Name", resourceCulture);
            }
        }
        
        internal static string C66___102914___SubGroup {
            get {
                return ResourceManager.GetString("C66___102914___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___102915___MainGroup {
            get {
                return ResourceManager.GetString("C66___102915___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___102915___Name {
            get {
                return ResourceManager.GetString("C66___102915___Name", resourceCulture);
            }
        }
        
        internal static string C66___102915___SubGroup {
            get {
                return ResourceManager.GetString("C66___102915___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___102916___MainGroup {
            get {
                return ResourceManager.GetString("C66___102916___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___102916___Name {
            get {
                return ResourceManager.GetString("C66___102916___Name", resourceCulture);
            }
        }
        
        internal static string C66___102916___SubGroup {
            get {
                return ResourceManager.GetString("C66___102916___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___102917___MainGroup {
            get {
                return ResourceManager.GetString("C66___102917___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___102917___Name {
            get {
                return ResourceManager.GetString("C66___102917___Name", resourceCulture);
            }
        }
        
        internal static string C66___102917___SubGroup {
            get {
                return ResourceManager.GetString("C66___102917___SubGroup", resourceCulture);
            }
        }

        internal static string C66___102920___Description {
            get {
                return ResourceManager.GetString("C66___102920___Description", resourceCulture);
            }
        }

        internal static string C66___102920___MainGroup {
            get {
                return ResourceManager.GetString("C66___102920___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___102920___Name {
            get {
                return ResourceManager.GetString("C66___102920___Name", resourceCulture);
            }
        }
        
        internal static string C66___102920___SubGroup {
            get {
                return ResourceManager.GetString("C66___102920___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___102921___MainGroup {
            get {
                return ResourceManager.GetString("C66___102921___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___102921___Name {
            get {
                return ResourceManager.GetString("C66___102921___Name", resourceCulture);
            }
        }
        
        internal static string C66___102921___SubGroup {
            get {
                return ResourceManager.GetString("C66___102921___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___102922___MainGroup {
            get {
                return ResourceManager.GetString("C66___102922___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___102922___Name {
            get {
                return ResourceManager.GetString("C66___102922___Name", resourceCulture);
            }
        }
        
        internal static string C66___102922___SubGroup {
            get {
                return ResourceManager.GetString("C66___102922___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___102923___MainGroup {
            get {
                return ResourceManager.GetString("C66___102923___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___102923___Name {
            get {
                return ResourceManager.GetString("C66___102923___Name", resourceCulture);
            }
        }
        
        internal static string C66___102923___SubGroup {
            get {
                return ResourceManager.GetString("C66___102923___SubGroup", resourceCulture);
            }
        }

        internal static string C66___102924___Description {
            get {
                return ResourceManager.GetString("C66___102924___Description", resourceCulture);
            }
        }

        internal static string C66___102924___MainGroup {
            get {
                return ResourceManager.GetString("C66___102924___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___102924___Name {
            get {
                return ResourceManager.GetString("C66___102924___Name", resourceCulture);
            }
        }
        
        internal static string C66___102924___SubGroup {
            get {
                return ResourceManager.GetString("C66___102924___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___102925___MainGroup {
            get {
                return ResourceManager.GetString("C66___102925___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___102925___Name {
            get {
                return ResourceManager.GetString("C66___102925___Name", resourceCulture);
            }
        }
        
        internal static string C66___102925___SubGroup {
            get {
                return ResourceManager.GetString("C66___102925___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___102926___MainGroup {
            get {
                return ResourceManager.GetString("C66___102926___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___102926___Name {
            get {
                return ResourceManager.GetString("C66___102926___Name", resourceCulture);
            }
        }
    }
}
