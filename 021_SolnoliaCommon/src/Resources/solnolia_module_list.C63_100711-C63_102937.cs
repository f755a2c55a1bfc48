namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C63___100711___MainGroup {
            get => ResourceManager.GetString("C63___100711___MainGroup", resourceCulture);
        }
        
        internal static string C63___100711___Name {
            get => ResourceManager.GetString("C63___100711___Name", resourceCulture);
        }
        
        internal static string C63___100711___SubGroup {
            get => ResourceManager.GetString("C63___100711___SubGroup", resourceCulture);
        }
        
        internal static string C63___100712___MainGroup {
            get => ResourceManager.GetString("C63___100712___MainGroup", resourceCulture);
        }
        
        internal static string C63___100712___Name {
            get => ResourceManager.GetString("C63___100712___Name", resourceCulture);
        }
        
        internal static string C63___100712___SubGroup {
            get => ResourceManager.GetString("C63___100712___SubGroup", resourceCulture);
        }
        
        internal static string C63___100800___MainGroup {
            get => ResourceManager.GetString("C63___100800___MainGroup", resourceCulture);
        }
        
        internal static string C63___100800___Name {
            get => ResourceManager.GetString("C63___100800___Name", resourceCulture);
        }
        
        internal static string C63___100800___SubGroup {
            get => ResourceManager.GetString("C63___100800___SubGroup", resourceCulture);
        }
        
        internal static string C63___100801______1___MainGroup {
            get => ResourceManager.GetString("C63___100801______1___MainGroup", resourceCulture);
        }
        
        internal static string C63___100801______1___Name {
            get => ResourceManager.GetString("C63___100801______1___Name", resourceCulture);
        }
        
        internal static string C63___100801______1___SubGroup {
            get => ResourceManager.GetString("C63___100801______1___SubGroup", resourceCulture);
        }
        
        internal static string C63___100801___Description {
            get => ResourceManager.GetString("C63___100801___Description", resourceCulture);
        }
        
        internal static string C63___100801___MainGroup {
            get => ResourceManager.GetString("C63___100801___MainGroup", resourceCulture);
        }
        
        internal static string C63___100801___Name {
            get => ResourceManager.GetString("C63___100801___Name", resourceCulture);
        }
        
        internal static string C63___100801___SubGroup {
            get => ResourceManager.GetString("C63___100801___SubGroup", resourceCulture);
        }
        
        internal static string C63___100802______1___MainGroup {
            get => ResourceManager.GetString("C63___100802______1___MainGroup", resourceCulture);
        }
        
        internal static string C63___100802______1___Name {
            get => ResourceManager.GetString("C63___100802______1___Name", resourceCulture);
        }
        
        internal static string C63___100802______1___SubGroup {
            get => ResourceManager.GetString("C63___100802______1___SubGroup", resourceCulture);
        }
        
        internal static string C63___100802___MainGroup {
            get => ResourceManager.GetString("C63___100802___MainGroup", resourceCulture);
        }
        
        internal static string C63___100802___Name {
            get => ResourceManager.GetString("C63___100802___Name", resourceCulture);
        }
        
        internal static string C63___100802___SubGroup {
            get => ResourceManager.GetString("C63___100802___SubGroup", resourceCulture);
        }
        
        internal static string C63___100803______1___MainGroup {
            get => ResourceManager.GetString("C63___100803______1___MainGroup", resourceCulture);
        }
        
        internal static string C63___100803______1___Name {
            get => ResourceManager.GetString("C63___100803______1___Name", resourceCulture);
        }
        
        internal static string C63___100803______1___SubGroup {
            get => ResourceManager.GetString("C63___100803______1___SubGroup", resourceCulture);
        }
        
        internal static string C63___100803___MainGroup {
            get => ResourceManager.GetString("C63___100803___MainGroup", resourceCulture);
        }
        
        internal static string C63___100803___Name {
            get => ResourceManager.GetString("C63___100803___Name", resourceCulture);
        }
        
        internal static string C63___100803___SubGroup {
            get => ResourceManager.GetString("C63___100803___SubGroup", resourceCulture);
        }
        
        internal static string C63___100804______1___MainGroup {
            get => ResourceManager.GetString("C63___100804______1___MainGroup", resourceCulture);
        }
        
        internal static string C63___100804______1___Name {
            get => ResourceManager.GetString("C63___100804______1___Name", resourceCulture);
        }
        
        internal static string C63___100804______1___SubGroup {
            get => ResourceManager.GetString("C63___100804______1___SubGroup", resourceCulture);
        }
        
        internal static string C63___100804___MainGroup {
            get => ResourceManager.GetString("C63___100804___MainGroup", resourceCulture);
        }
        
        internal static string C63___100804___Name {
            get => ResourceManager.GetString("C63___100804___Name", resourceCulture);
        }
        
        internal static string C63___100804___SubGroup {
            get => ResourceManager.GetString("C63___100804___SubGroup", resourceCulture);
        }
        
        internal static string C63___100805______1___MainGroup {
            get => ResourceManager.GetString("C63___100805______1___MainGroup", resourceCulture);
        }
        
        internal static string C63___100805______1___Name {
            get => ResourceManager.GetString("C63___100805______1___Name", resourceCulture);
        }
        
        internal static string C63___100805______1___SubGroup {
            get => ResourceManager.GetString("C63___100805______1___SubGroup", resourceCulture);
        }
        
        internal static string C63___100805___MainGroup {
            get => ResourceManager.GetString("C63___100805___MainGroup", resourceCulture);
        }
        
        internal static string C63___100805___Name {
            get => ResourceManager.GetString("C63___100805___Name", resourceCulture);
        }
        
        internal static string C63___100805___SubGroup {
            get => ResourceManager.GetString("C63___100805___SubGroup", resourceCulture);
        }
        
        internal static string C63___100806______1___MainGroup {
            get => ResourceManager.GetString("C63___100806______1___MainGroup", resourceCulture);
        }
        
        internal static string C63___100806______1___Name {
            get => ResourceManager.GetString("C63___100806______1___Name", resourceCulture);
        }
        
        internal static string C63___100806______1___SubGroup {
            get => ResourceManager.GetString("C63___100806______1___SubGroup", resourceCulture);
        }
        
        internal static string C63___100806___MainGroup {
            get => ResourceManager.GetString("C63___100806___MainGroup", resourceCulture);
        }
        
        internal static string C63___100806___Name {
            get => ResourceManager.GetString("C63___100806___Name", resourceCulture);
        }
        
        internal static string C63___100806___SubGroup {
            get => ResourceManager.GetString("C63___100806___SubGroup", resourceCulture);
        }
        
        internal static string C63___100807______1___MainGroup {
            get => ResourceManager.GetString("C63___100807______1___MainGroup", resourceCulture);
        }
        
        internal static string C63___100807______1___Name {
            get => ResourceManager.GetString("C63___100807______1___Name", resourceCulture);
        }
        
        internal static string C63___100807______1___SubGroup {
            get => ResourceManager.GetString("C63___100807______1___SubGroup", resourceCulture);
        }
        
        internal static string C63___100807___MainGroup {
            get => ResourceManager.GetString("C63___100807___MainGroup", resourceCulture);
        }
        
        internal static string C63___100807___Name {
            get => ResourceManager.GetString("C63___100807___Name", resourceCulture);
        }
        
        internal static string C63___100807___SubGroup {
            get => ResourceManager.GetString("C63___100807___SubGroup", resourceCulture);
        }
        
        internal static string C63___100808______1___MainGroup {
            get => ResourceManager.GetString("C63___100808______1___MainGroup", resourceCulture);
        }
        
        internal static string C63___100808______1___Name {
            get => ResourceManager.GetString("C63___100808______1___Name", resourceCulture);
        }
        
        internal static string C63___100808______1___SubGroup {
            get => ResourceManager.GetString("C63___100808______1___SubGroup", resourceCulture);
        }
        
        internal static string C63___100808___MainGroup {
            get => ResourceManager.GetString("C63___100808___MainGroup", resourceCulture);
        }
        
        internal static string C63___100808___Name {
            get => ResourceManager.GetString("C63___100808___Name", resourceCulture);
        }
        
        internal static string C63___100808___SubGroup {
            get => ResourceManager.GetString("C63___100808___SubGroup", resourceCulture);
        }
        
        internal static string C63___100809______1___MainGroup {
            get => ResourceManager.GetString("C63___100809______1___MainGroup", resourceCulture);
        }
        
        internal static string C63___100809______1___Name {
            get => ResourceManager.GetString("C63___100809______1___Name", resourceCulture);
        }
        
        internal static string C63___100809______1___SubGroup {
            get => ResourceManager.GetString("C63___100809______1___SubGroup", resourceCulture);
        }
        
        internal static string C63___100809___MainGroup {
            get => ResourceManager.GetString("C63___100809___MainGroup", resourceCulture);
        }
        
        internal static string C63___100809___Name {
            get => ResourceManager.GetString("C63___100809___Name", resourceCulture);
        }
        
        internal static string C63___100809___SubGroup {
            get => ResourceManager.GetString("C63___100809___SubGroup", resourceCulture);
        }
        
        internal static string C63___100810___MainGroup {
            get => ResourceManager.GetString("C63___100810___MainGroup", resourceCulture);
        }
        
        internal static string C63___100810___Name {
            get => ResourceManager.GetString("C63___100810___Name", resourceCulture);
        }
        
        internal static string C63___100810___SubGroup {
            get => ResourceManager.GetString("C63___100810___SubGroup", resourceCulture);
        }
        
        internal static string C63___100811___MainGroup {
            get => ResourceManager.GetString("C63___100811___MainGroup", resourceCulture);
        }
        
        internal static string C63___100811___Name {
            get => ResourceManager.GetString("C63___100811___Name", resourceCulture);
        }
        
        internal static string C63___100811___SubGroup {
            get => ResourceManager.GetString("C63___100811___SubGroup", resourceCulture);
        }
        
        internal static string C63___100812___MainGroup {
            get => ResourceManager.GetString("C63___100812___MainGroup", resourceCulture);
        }
        
        internal static string C63___100812___Name {
            get => ResourceManager.GetString("C63___100812___Name", resourceCulture);
        }
        
        internal static string C63___100812___SubGroup {
            get => ResourceManager.GetString("C63___100812___SubGroup", resourceCulture);
        }
        
        internal static string C63___100813___MainGroup {
            get => ResourceManager.GetString("C63___100813___MainGroup", resourceCulture);
        }
        
        internal static string C63___100813___Name {
            get => ResourceManager.GetString("C63___100813___Name", resourceCulture);
        }
        
        internal static string C63___100813___SubGroup {
            get => ResourceManager.GetString("C63___100813___SubGroup", resourceCulture);
        }
        
        internal static string C63___100815___MainGroup {
            get => ResourceManager.GetString("C63___100815___MainGroup", resourceCulture);
        }
        
        internal static string C63___100815___Name {
            get => ResourceManager.GetString("C63___100815___Name", resourceCulture);
        }
        
        internal static string C63___100815___SubGroup {
            get => ResourceManager.GetString("C63___100815___SubGroup", resourceCulture);
        }
        
        internal static string C63___100816___MainGroup {
            get => ResourceManager.GetString("C63___100816___MainGroup", resourceCulture);
        }
        
        internal static string C63___100816___Name {
            get => ResourceManager.GetString("C63___100816___Name", resourceCulture);
        }
        
        internal static string C63___100816___SubGroup {
            get => ResourceManager.GetString("C63___100816___SubGroup", resourceCulture);
        }
        
        internal static string C63___100817___Description {
            get => ResourceManager.GetString("C63___100817___Description", resourceCulture);
        }
        
        internal static string C63___100817___MainGroup {
            get => ResourceManager.GetString("C63___100817___MainGroup", resourceCulture);
        }
        
        internal static string C63___100817___Name {
            get => ResourceManager.GetString("C63___100817___Name", resourceCulture);
        }
        
        internal static string C63___100817___SubGroup {
            get => ResourceManager.GetString("C63___100817___SubGroup", resourceCulture);
        }
        
        internal static string C63___100829___Description {
            get => ResourceManager.GetString("C63___100829___Description", resourceCulture);
        }
        
        internal static string C63___100829___MainGroup {
            get => ResourceManager.GetString("C63___100829___MainGroup", resourceCulture);
        }
        
        internal static string C63___100829___Name {
            get => ResourceManager.GetString("C63___100829___Name", resourceCulture);
        }
        
        internal static string C63___100829___SubGroup {
            get => ResourceManager.GetString("C63___100829___SubGroup", resourceCulture);
        }
        
        internal static string C63___101100___MainGroup {
            get => ResourceManager.GetString("C63___101100___MainGroup", resourceCulture);
        }
        
        internal static string C63___101100___Name {
            get => ResourceManager.GetString("C63___101100___Name", resourceCulture);
        }
        
        internal static string C63___101100___SubGroup {
            get => ResourceManager.GetString("C63___101100___SubGroup", resourceCulture);
        }
        
        internal static string C63___101101___MainGroup {
            get => ResourceManager.GetString("C63___101101___MainGroup", resourceCulture);
        }
        
        internal static string C63___101101___Name {
            get => ResourceManager.GetString("C63___101101___Name", resourceCulture);
        }
        
        internal static string C63___101101___SubGroup {
            get => ResourceManager.GetString("C63___101101___SubGroup", resourceCulture);
        }
        
        internal static string C63___101102___MainGroup {
            get => ResourceManager.GetString("C63___101102___MainGroup", resourceCulture);
        }
        
        internal static string C63___101102___Name {
            get => ResourceManager.GetString("C63___101102___Name", resourceCulture);
        }
        
        internal static string C63___101102___SubGroup {
            get => ResourceManager.GetString("C63___101102___SubGroup", resourceCulture);
        }
        
        internal static string C63___101103___MainGroup {
            get => ResourceManager.GetString("C63___101103___MainGroup", resourceCulture);
        }
        
        internal static string C63___101103___Name {
            get => ResourceManager.GetString("C63___101103___Name", resourceCulture);
        }
        
        internal static string C63___101103___SubGroup {
            get => ResourceManager.GetString("C63___101103___SubGroup", resourceCulture);
        }
        
        internal static string C63___101132___MainGroup {
            get => ResourceManager.GetString("C63___101132___MainGroup", resourceCulture);
        }
        
        internal static string C63___101132___Name {
            get => ResourceManager.GetString("C63___101132___Name", resourceCulture);
        }
        
        internal static string C63___101132___SubGroup {
            get => ResourceManager.GetString("C63___101132___SubGroup", resourceCulture);
        }
        
        internal static string C63___101133___MainGroup {
            get => ResourceManager.GetString("C63___101133___MainGroup", resourceCulture);
        }
        
        internal static string C63___101133___Name {
            get => ResourceManager.GetString("C63___101133___Name", resourceCulture);
        }
        
        internal static string C63___101133___SubGroup {
            get => ResourceManager.GetString("C63___101133___SubGroup", resourceCulture);
        }
        
        internal static string C63___101164___MainGroup {
            get => ResourceManager.GetString("C63___101164___MainGroup", resourceCulture);
        }
        
        internal static string C63___101164___Name {
            get => ResourceManager.GetString("C63___101164___Name", resourceCulture);
        }
        
        internal static string C63___101164___SubGroup {
            get => ResourceManager.GetString("C63___101164___SubGroup", resourceCulture);
        }
        
        internal static string C63___101165___MainGroup {
            get => ResourceManager.GetString("C63___101165___MainGroup", resourceCulture);
        }
        
        internal static string C63___101165___Name {
            get => ResourceManager.GetString("C63___101165___Name", resourceCulture);
        }
        
        internal static string C63___101165___SubGroup {
            get => ResourceManager.GetString("C63___101165___SubGroup", resourceCulture);
        }
        
        internal static string C63___101200___MainGroup {
            get => ResourceManager.GetString("C63___101200___MainGroup", resourceCulture);
        }
        
        internal static string C63___101200___Name {
            get => ResourceManager.GetString("C63___101200___Name", resourceCulture);
        }
        
        internal static string C63___101200___SubGroup {
            get => ResourceManager.GetString("C63___101200___SubGroup", resourceCulture);
        }
        
        internal static string C63___101201___MainGroup {
            get => ResourceManager.GetString("C63___101201___MainGroup", resourceCulture);
        }
        
        internal static string C63___101201___Name {
            get => ResourceManager.GetString("C63___101201___Name", resourceCulture);
        }
        
        internal static string C63___101201___SubGroup {
            get => ResourceManager.GetString("C63___101201___SubGroup", resourceCulture);
        }
        
        internal static string C63___101202___MainGroup {
            get => ResourceManager.GetString("C63___101202___MainGroup", resourceCulture);
        }
        
        internal static string C63___101202___Name {
            get => ResourceManager.GetString("C63___101202___Name", resourceCulture);
        }
        
        internal static string C63___101202___SubGroup {
            get => ResourceManager.GetString("C63___101202___SubGroup", resourceCulture);
        }
        
        internal static string C63___101203___MainGroup {
            get => ResourceManager.GetString("C63___101203___MainGroup", resourceCulture);
        }
        
        internal static string C63___101203___Name {
            get => ResourceManager.GetString("C63___101203___Name", resourceCulture);
        }
        
        internal static string C63___101203___SubGroup {
            get => ResourceManager.GetString("C63___101203___SubGroup", resourceCulture);
        }
        
        internal static string C63___101232___MainGroup {
            get => ResourceManager.GetString("C63___101232___MainGroup", resourceCulture);
        }
        
        internal static string C63___101232___Name {
            get => ResourceManager.GetString("C63___101232___Name", resourceCulture);
        }
        
        internal static string C63___101232___SubGroup {
            get => ResourceManager.GetString("C63___101232___SubGroup", resourceCulture);
        }
        
        internal static string C63___101233___MainGroup {
            get => ResourceManager.GetString("C63___101233___MainGroup", resourceCulture);
        }
        
        internal static string C63___101233___Name {
            get => ResourceManager.GetString("C63___101233___Name", resourceCulture);
        }
        
        internal static string C63___101233___SubGroup {
            get => ResourceManager.GetString("C63___101233___SubGroup", resourceCulture);
        }
        
        internal static string C63___101264___MainGroup {
            get => ResourceManager.GetString("C63___101264___MainGroup", resourceCulture);
        }
        
        internal static string C63___101264___Name {
            get => ResourceManager.GetString("C63___101264___Name", resourceCulture);
        }
        
        internal static string C63___101264___SubGroup {
            get => ResourceManager.GetString("C63___101264___SubGroup", resourceCulture);
        }
        
        internal static string C63___101265___MainGroup {
            get => ResourceManager.GetString("C63___101265___MainGroup", resourceCulture);
        }
        
        internal static string C63___101265___Name {
            get => ResourceManager.GetString("C63___101265___Name", resourceCulture);
        }
        
        internal static string C63___101265___SubGroup {
            get => ResourceManager.GetString("C63___101265___SubGroup", resourceCulture);
        }
        
        internal static string C63___101280___MainGroup {
            get => ResourceManager.GetString("C63___101280___MainGroup", resourceCulture);
        }
        
        internal static string C63___101280___Name {
            get => ResourceManager.GetString("C63___101280___Name", resourceCulture);
        }
        
        internal static string C63___101280___SubGroup {
            get => ResourceManager.GetString("C63___101280___SubGroup", resourceCulture);
        }
        
        internal static string C63___101299_____2002149714___Description {
            get => ResourceManager.GetString("C63___101299_____2002149714___Description", resourceCulture);
        }
        
        internal static string C63___101299_____2002149714___MainGroup {
            get => ResourceManager.GetString("C63___101299_____2002149714___MainGroup", resourceCulture);
        }
        
        internal static string C63___101299_____2002149714___Name {
            get => ResourceManager.GetString("C63___101299_____2002149714___Name", resourceCulture);
        }
        
        internal static string C63___101299_____2002149714___SubGroup {
            get => ResourceManager.GetString("C63___101299_____2002149714___SubGroup", resourceCulture);
        }
        
        internal static string C63___101299___Description {
            get => ResourceManager.GetString("C63___101299___Description", resourceCulture);
        }
        
        internal static string C63___101299___MainGroup {
            get => ResourceManager.GetString("C63___101299___MainGroup", resourceCulture);
        }
        
        internal static string C63___101299___Name {
            get => ResourceManager.GetString("C63___101299___Name", resourceCulture);
        }
        
        internal static string C63___101299___SubGroup {
            get => ResourceManager.GetString("C63___101299___SubGroup", resourceCulture);
        }
        
        internal static string C63___102910___Description {
            get => ResourceManager.GetString("C63___102910___Description", resourceCulture);
        }
        
        internal static string C63___102910___MainGroup {
            get => ResourceManager.GetString("C63___102910___MainGroup", resourceCulture);
        }
        
        internal static string C63___102910___Name {
            get => ResourceManager.GetString("C63___102910___Name", resourceCulture);
        }
        
        internal static string C63___102910___SubGroup {
            get => ResourceManager.GetString("C63___102910___SubGroup", resourceCulture);
        }
        
        internal static string C63___102911___MainGroup {
            get => ResourceManager.GetString("C63___102911___MainGroup", resourceCulture);
        }
        
        internal static string C63___102911___Name {
            get => ResourceManager.GetString("C63___102911___Name", resourceCulture);
        }
        
        internal static string C63___102911___SubGroup {
            get => ResourceManager.GetString("C63___102911___SubGroup", resourceCulture);
        }
        
        internal static string C63___102912___MainGroup {
            get => ResourceManager.GetString("C63___102912___MainGroup", resourceCulture);
        }
        
        internal static string C63___102912___Name {
            get => ResourceManager.GetString("C63___102912___Name", resourceCulture);
        }
        
        internal static string C63___102912___SubGroup {
            get => ResourceManager.GetString("C63___102912___SubGroup", resourceCulture);
        }
        
        internal static string C63___102913___MainGroup {
            get => ResourceManager.GetString("C63___102913___MainGroup", resourceCulture);
        }
        
        internal static string C63___102913___Name {
            get => ResourceManager.GetString("C63___102913___Name", resourceCulture);
        }
        
        internal static string C63___102913___SubGroup {
            get => ResourceManager.GetString("C63___102913___SubGroup", resourceCulture);
        }
        
        internal static string C63___102914___Description {
            get => ResourceManager.GetString("C63___102914___Description", resourceCulture);
        }
        
        internal static string C63___102914___MainGroup {
            get => ResourceManager.GetString("C63___102914___MainGroup", resourceCulture);
        }
        
        internal static string C63___102914___Name {
            get => ResourceManager.GetString("C63___102914___Name", resourceCulture);
        }
        
        internal static string C63___102914___SubGroup {
            get => ResourceManager.GetString("C63___102914___SubGroup", resourceCulture);
        }
        
        internal static string C63___102915___MainGroup {
            get => ResourceManager.GetString("C63___102915___MainGroup", resourceCulture);
        }
        
        internal static string C63___102915___Name {
            get => ResourceManager.GetString("C63___102915___Name", resourceCulture);
        }
        
        internal static string C63___102915___SubGroup {
            get => ResourceManager.GetString("C63___102915___SubGroup", resourceCulture);
        }
        
        internal static string C63___102916___MainGroup {
            get => ResourceManager.GetString("C63___102916___MainGroup", resourceCulture);
        }
        
        internal static string C63___102916___Name {
            get => ResourceManager.GetString("C63___102916___Name", resourceCulture);
        }
        
        internal static string C63___102916___SubGroup {
            get => ResourceManager.GetString("C63___102916___SubGroup", resourceCulture);
        }
        
        internal static string C63___102917___MainGroup {
            get => ResourceManager.GetString("C63___102917___MainGroup", resourceCulture);
        }
        
        internal static string C63___102917___Name {
            get => ResourceManager.GetString("C63___102917___Name", resourceCulture);
        }
        
        internal static string C63___102917___SubGroup {
            get => ResourceManager.GetString("C63___102917___SubGroup", resourceCulture);
        }
        
        internal static string C63___102920___Description {
            get => ResourceManager.GetString("C63___102920___Description", resourceCulture);
        }
        
        internal static string C63___102920___MainGroup {
            get => ResourceManager.GetString("C63___102920___MainGroup", resourceCulture);
        }
        
        internal static string C63___102920___Name {
            get => ResourceManager.GetString("C63___102920___Name", resourceCulture);
        }
        
        internal static string C63___102920___SubGroup {
            get => ResourceManager.GetString("C63___102920___SubGroup", resourceCulture);
        }
        
        internal static string C63___102921___MainGroup {
            get => ResourceManager.GetString("C63___102921___MainGroup", resourceCulture);
        }
        
        internal static string C63___102921___Name {
            get => ResourceManager.GetString("C63___102921___Name", resourceCulture);
        }
        
        internal static string C63___102921___SubGroup {
            get => ResourceManager.GetString("C63___102921___SubGroup", resourceCulture);
        }
        
        internal static string C63___102922___MainGroup {
            get => ResourceManager.GetString("C63___102922___MainGroup", resourceCulture);
        }
        
        internal static string C63___102922___Name {
            get => ResourceManager.GetString("C63___102922___Name", resourceCulture);
        }
        
        internal static string C63___102922___SubGroup {
            get => ResourceManager.GetString("C63___102922___SubGroup", resourceCulture);
        }
        
        internal static string C63___102923___MainGroup {
            get => ResourceManager.GetString("C63___102923___MainGroup", resourceCulture);
        }
        
        internal static string C63___102923___Name {
            get => ResourceManager.GetString("C63___102923___Name", resourceCulture);
        }
        
        internal static string C63___102923___SubGroup {
            get => ResourceManager.GetString("C63___102923___SubGroup", resourceCulture);
        }
        
        internal static string C63___102924___Description {
            get => ResourceManager.GetString("C63___102924___Description", resourceCulture);
        }
        
        internal static string C63___102924___MainGroup {
            get => ResourceManager.GetString("C63___102924___MainGroup", resourceCulture);
        }
        
        internal static string C63___102924___Name {
            get => ResourceManager.GetString("C63___102924___Name", resourceCulture);
        }
        
        internal static string C63___102924___SubGroup {
            get => ResourceManager.GetString("C63___102924___SubGroup", resourceCulture);
        }
        
        internal static string C63___102925___MainGroup {
            get => ResourceManager.GetString("C63___102925___MainGroup", resourceCulture);
        }
        
        internal static string C63___102925___Name {
            get => ResourceManager.GetString("C63___102925___Name", resourceCulture);
        }
        
        internal static string C63___102925___SubGroup {
            get => ResourceManager.GetString("C63___102925___SubGroup", resourceCulture);
        }
        
        internal static string C63___102926___MainGroup {
            get => ResourceManager.GetString("C63___102926___MainGroup", resourceCulture);
        }
        
        internal static string C63___102926___Name {
            get => ResourceManager.GetString("C63___102926___Name", resourceCulture);
        }
        
        internal static string C63___102926___SubGroup {
            get => ResourceManager.GetString("C63___102926___SubGroup", resourceCulture);
        }
        
        internal static string C63___102927___MainGroup {
            get => ResourceManager.GetString("C63___102927___MainGroup", resourceCulture);
        }
        
        internal static string C63___102927___Name {
            get => ResourceManager.GetString("C63___102927___Name", resourceCulture);
        }
        
        internal static string C63___102927___SubGroup {
            get => ResourceManager.GetString("C63___102927___SubGroup", resourceCulture);
        }
        
        internal static string C63___102928___Description {
            get => ResourceManager.GetString("C63___102928___Description", resourceCulture);
        }
        
        internal static string C63___102928___MainGroup {
            get => ResourceManager.GetString("C63___102928___MainGroup", resourceCulture);
        }
        
        internal static string C63___102928___Name {
            get => ResourceManager.GetString("C63___102928___Name", resourceCulture);
        }
        
        internal static string C63___102928___SubGroup {
            get => ResourceManager.GetString("C63___102928___SubGroup", resourceCulture);
        }
        
        internal static string C63___102931___MainGroup {
            get => ResourceManager.GetString("C63___102931___MainGroup", resourceCulture);
        }
        
        internal static string C63___102931___Name {
            get => ResourceManager.GetString("C63___102931___Name", resourceCulture);
        }
        
        internal static string C63___102931___SubGroup {
            get => ResourceManager.GetString("C63___102931___SubGroup", resourceCulture);
        }
        
        internal static string C63___102932___MainGroup {
            get => ResourceManager.GetString("C63___102932___MainGroup", resourceCulture);
        }
        
        internal static string C63___102932___Name {
            get => ResourceManager.GetString("C63___102932___Name", resourceCulture);
        }
        
        internal static string C63___102932___SubGroup {
            get => ResourceManager.GetString("C63___102932___SubGroup", resourceCulture);
        }
        
        internal static string C63___102933___MainGroup {
            get => ResourceManager.GetString("C63___102933___MainGroup", resourceCulture);
        }
        
        internal static string C63___102933___Name {
            get => ResourceManager.GetString("C63___102933___Name", resourceCulture);
        }
        
        internal static string C63___102933___SubGroup {
            get => ResourceManager.GetString("C63___102933___SubGroup", resourceCulture);
        }
        
        internal static string C63___102935___MainGroup {
            get => ResourceManager.GetString("C63___102935___MainGroup", resourceCulture);
        }
        
        internal static string C63___102935___Name {
            get => ResourceManager.GetString("C63___102935___Name", resourceCulture);
        }
        
        internal static string C63___102935___SubGroup {
            get => ResourceManager.GetString("C63___102935___SubGroup", resourceCulture);
        }
        
        internal static string C63___102936___MainGroup {
            get => ResourceManager.GetString("C63___102936___MainGroup", resourceCulture);
        }
        
        internal static string C63___102936___Name {
            get => ResourceManager.GetString("C63___102936___Name", resourceCulture);
        }
        
        internal static string C63___102936___SubGroup {
            get => ResourceManager.GetString("C63___102936___SubGroup", resourceCulture);
        }
        
        internal static string C63___102937___MainGroup {
            get => ResourceManager.GetString("C63___102937___MainGroup", resourceCulture);
        }
    }
}
