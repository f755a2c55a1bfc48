namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C78___100708___MainGroup {
            get {
                return ResourceManager.GetString("C78___100708___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___100708___Name {
            get {
                return ResourceManager.GetString("C78___100708___Name", resourceCulture);
            }
        }
        
        internal static string C78___100708___SubGroup {
            get {
                return ResourceManager.GetString("C78___100708___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___100709___MainGroup {
            get {
                return ResourceManager.GetString("C78___100709___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___100709___Name {
            get {
                return ResourceManager.GetString("C78___100709___Name", resourceCulture);
            }
        }
        
        internal static string C78___100709___SubGroup {
            get {
                return ResourceManager.GetString("C78___100709___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___100710___MainGroup {
            get {
                return ResourceManager.GetString("C78___100710___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___100710___Name {
            get {
                return ResourceManager.GetString("C78___100710___Name", resourceCulture);
            }
        }
        
        internal static string C78___100710___SubGroup {
            get {
                return ResourceManager.GetString("C78___100710___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___100711___MainGroup {
            get {
                return ResourceManager.GetString("C78___100711___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___100711___Name {
            get {
                return ResourceManager.GetString("C78___100711___Name", resourceCulture);
            }
        }
        
        internal static string C78___100711___SubGroup {
            get {
                return ResourceManager.GetString("C78___100711___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___100712___MainGroup {
            get {
                return ResourceManager.GetString("C78___100712___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___100712___Name {
            get {
                return ResourceManager.GetString("C78___100712___Name", resourceCulture);
            }
        }
        
        internal static string C78___100712___SubGroup {
            get {
                return ResourceManager.GetString("C78___100712___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___100800___MainGroup {
            get {
                return ResourceManager.GetString("C78___100800___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___100800___Name {
            get {
                return ResourceManager.GetString("C78___100800___Name", resourceCulture);
            }
        }
        
        internal static string C78___100800___SubGroup {
            get {
                return ResourceManager.GetString("C78___100800___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___100804___MainGroup {
            get {
                return ResourceManager.GetString("C78___100804___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___100804___Name {
            get {
                return ResourceManager.GetString("C78___100804___Name", resourceCulture);
            }
        }
        
        internal static string C78___100804___SubGroup {
            get {
                return ResourceManager.GetString("C78___100804___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___100805___MainGroup {
            get {
                return ResourceManager.GetString("C78___100805___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___100805___Name {
            get {
                return ResourceManager.GetString("C78___100805___Name", resourceCulture);
            }
        }
        
        internal static string C78___100805___SubGroup {
            get {
                return ResourceManager.GetString("C78___100805___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___100806___MainGroup {
            get {
                return ResourceManager.GetString("C78___100806___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___100806___Name {
            get {
                return ResourceManager.GetString("C78___100806___Name", resourceCulture);
            }
        }
        
        internal static string C78___100806___SubGroup {
            get {
                return ResourceManager.GetString("C78___100806___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___100810___MainGroup {
            get {
                return ResourceManager.GetString("C78___100810___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___100810___Name {
            get {
                return ResourceManager.GetString("C78___100810___Name", resourceCulture);
            }
        }
        
        internal static string C78___100810___SubGroup {
            get {
                return ResourceManager.GetString("C78___100810___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___100811___MainGroup {
            get {
                return ResourceManager.GetString("C78___100811___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___100811___Name {
            get {
                return ResourceManager.GetString("C78___100811___Name", resourceCulture);
            }
        }
        
        internal static string C78___100811___SubGroup {
            get {
                return ResourceManager.GetString("C78___100811___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___100812___MainGroup {
            get {
                return ResourceManager.GetString("C78___100812___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___100812___Name {
            get {
                return ResourceManager.GetString("C78___100812___Name", resourceCulture);
            }
        }
        
        internal static string C78___100812___SubGroup {
            get {
                return ResourceManager.GetString("C78___100812___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___100813___MainGroup {
            get {
                return ResourceManager.GetString("C78___100813___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___100813___Name {
            get {
                return ResourceManager.GetString("C78___100813___Name", resourceCulture);
            }
        }
        
        internal static string C78___100813___SubGroup {
            get {
                return ResourceManager.GetString("C78___100813___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___100817___MainGroup {
            get {
                return ResourceManager.GetString("C78___100817___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___100817___Name {
            get {
                return ResourceManager.GetString("C78___100817___Name", resourceCulture);
            }
        }
        
        internal static string C78___100817___SubGroup {
            get {
                return ResourceManager.GetString("C78___100817___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___100829___MainGroup {
            get {
                return ResourceManager.GetString("C78___100829___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___100829___Name {
            get {
                return ResourceManager.GetString("C78___100829___Name", resourceCulture);
            }
        }
        
        internal static string C78___100829___SubGroup {
            get {
                return ResourceManager.GetString("C78___100829___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101100___MainGroup {
            get {
                return ResourceManager.GetString("C78___101100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101100___Name {
            get {
                return ResourceManager.GetString("C78___101100___Name", resourceCulture);
            }
        }
        
        internal static string C78___101100___SubGroup {
            get {
                return ResourceManager.GetString("C78___101100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101101___MainGroup {
            get {
                return ResourceManager.GetString("C78___101101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101101___Name {
            get {
                return ResourceManager.GetString("C78___101101___Name", resourceCulture);
            }
        }
        
        internal static string C78___101101___SubGroup {
            get {
                return ResourceManager.GetString("C78___101101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101102___MainGroup {
            get {
                return ResourceManager.GetString("C78___101102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101102___Name {
            get {
                return ResourceManager.GetString("C78___101102___Name", resourceCulture);
            }
        }
        
        internal static string C78___101102___SubGroup {
            get {
                return ResourceManager.GetString("C78___101102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101103___MainGroup {
            get {
                return ResourceManager.GetString("C78___101103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101103___Name {
            get {
                return ResourceManager.GetString("C78___101103___Name", resourceCulture);
            }
        }
        
        internal static string C78___101103___SubGroup {
            get {
                return ResourceManager.GetString("C78___101103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101132___MainGroup {
            get {
                return ResourceManager.GetString("C78___101132___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101132___Name {
            get {
                return ResourceManager.GetString("C78___101132___Name", resourceCulture);
            }
        }
        
        internal static string C78___101132___SubGroup {
            get {
                return ResourceManager.GetString("C78___101132___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101133___MainGroup {
            get {
                return ResourceManager.GetString("C78___101133___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101133___Name {
            get {
                return ResourceManager.GetString("C78___101133___Name", resourceCulture);
            }
        }
        
        internal static string C78___101133___SubGroup {
            get {
                return ResourceManager.GetString("C78___101133___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101164___MainGroup {
            get {
                return ResourceManager.GetString("C78___101164___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101164___Name {
            get {
                return ResourceManager.GetString("C78___101164___Name", resourceCulture);
            }
        }
        
        internal static string C78___101164___SubGroup {
            get {
                return ResourceManager.GetString("C78___101164___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101165___MainGroup {
            get {
                return ResourceManager.GetString("C78___101165___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101165___Name {
            get {
                return ResourceManager.GetString("C78___101165___Name", resourceCulture);
            }
        }
        
        internal static string C78___101165___SubGroup {
            get {
                return ResourceManager.GetString("C78___101165___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101200___MainGroup {
            get {
                return ResourceManager.GetString("C78___101200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101200___Name {
            get {
                return ResourceManager.GetString("C78___101200___Name", resourceCulture);
            }
        }
        
        internal static string C78___101200___SubGroup {
            get {
                return ResourceManager.GetString("C78___101200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101201___MainGroup {
            get {
                return ResourceManager.GetString("C78___101201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101201___Name {
            get {
                return ResourceManager.GetString("C78___101201___Name", resourceCulture);
            }
        }
        
        internal static string C78___101201___SubGroup {
            get {
                return ResourceManager.GetString("C78___101201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101202___MainGroup {
            get {
                return ResourceManager.GetString("C78___101202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101202___Name {
            get {
                return ResourceManager.GetString("C78___101202___Name", resourceCulture);
            }
        }
        
        internal static string C78___101202___SubGroup {
            get {
                return ResourceManager.GetString("C78___101202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101203___MainGroup {
            get {
                return ResourceManager.GetString("C78___101203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101203___Name {
            get {
                return ResourceManager.GetString("C78___101203___Name", resourceCulture);
            }
        }
        
        internal static string C78___101203___SubGroup {
            get {
                return ResourceManager.GetString("C78___101203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101210___MainGroup {
            get {
                return ResourceManager.GetString("C78___101210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101210___Name {
            get {
                return ResourceManager.GetString("C78___101210___Name", resourceCulture);
            }
        }
        
        internal static string C78___101210___SubGroup {
            get {
                return ResourceManager.GetString("C78___101210___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101211___MainGroup {
            get {
                return ResourceManager.GetString("C78___101211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101211___Name {
            get {
                return ResourceManager.GetString("C78___101211___Name", resourceCulture);
            }
        }
        
        internal static string C78___101211___SubGroup {
            get {
                return ResourceManager.GetString("C78___101211___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101212___MainGroup {
            get {
                return ResourceManager.GetString("C78___101212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101212___Name {
            get {
                return ResourceManager.GetString("C78___101212___Name", resourceCulture);
            }
        }
        
        internal static string C78___101212___SubGroup {
            get {
                return ResourceManager.GetString("C78___101212___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101213___MainGroup {
            get {
                return ResourceManager.GetString("C78___101213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101213___Name {
            get {
                return ResourceManager.GetString("C78___101213___Name", resourceCulture);
            }
        }
        
        internal static string C78___101213___SubGroup {
            get {
                return ResourceManager.GetString("C78___101213___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101214___MainGroup {
            get {
                return ResourceManager.GetString("C78___101214___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101214___Name {
            get {
                return ResourceManager.GetString("C78___101214___Name", resourceCulture);
            }
        }
        
        internal static string C78___101214___SubGroup {
            get {
                return ResourceManager.GetString("C78___101214___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101215___MainGroup {
            get {
                return ResourceManager.GetString("C78___101215___MainGroup", resourceCulture);
            }
        }

        internal static string C78___101215___Name {
            get {
                return ResourceManager.GetString("C78___101215___Name", resourceCulture);
            }
        }

        internal static string C78___101215___SubGroup {
            get {
                return ResourceManager.GetString("C78___101215___SubGroup", resourceCulture);
            }
        }

        internal static string C78___101216___MainGroup {
            get {
                return ResourceManager.GetString("C78___101216___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101216___Name {
            get {
                return ResourceManager.GetString("C78___101216___Name", resourceCulture);
            }
        }
        
        internal static string C78___101216___SubGroup {
            get {
                return ResourceManager.GetString("C78___101216___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101217___MainGroup {
            get {
                return ResourceManager.GetString("C78___101217___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101217___Name {
            get {
                return ResourceManager.GetString("C78___101217___Name", resourceCulture);
            }
        }
        
        internal static string C78___101217___SubGroup {
            get {
                return ResourceManager.GetString("C78___101217___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101218___MainGroup {
            get {
                return ResourceManager.GetString("C78___101218___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101218___Name {
            get {
                return ResourceManager.GetString("C78___101218___Name", resourceCulture);
            }
        }
        
        internal static string C78___101218___SubGroup {
            get {
                return ResourceManager.GetString("C78___101218___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101219___MainGroup {
            get {
                return ResourceManager.GetString("C78___101219___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101219___Name {
            get {
                return ResourceManager.GetString("C78___101219___Name", resourceCulture);
            }
        }
        
        internal static string C78___101219___SubGroup {
            get {
                return ResourceManager.GetString("C78___101219___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101220___MainGroup {
            get {
                return ResourceManager.GetString("C78___101220___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101220___Name {
            get {
                return ResourceManager.GetString("C78___101220___Name", resourceCulture);
            }
        }
        
        internal static string C78___101220___SubGroup {
            get {
                return ResourceManager.GetString("C78___101220___SubGroup", resourceCulture);
            }
        }

        internal static string C78___101221___MainGroup {
            get {
                return ResourceManager.GetString("C78___101221___MainGroup", resourceCulture);
            }
        }

        internal static string C78___101221___Name {
            get {
                return ResourceManager.GetString("C78___101221___Name", resourceCulture);
            }
        }

        internal static string C78___101221___SubGroup {
            get {
                return ResourceManager.GetString("C78___101221___SubGroup", resourceCulture);
            }
        }

        internal static string C78___101222___MainGroup {
            get {
                return ResourceManager.GetString("C78___101222___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101222___Name {
            get {
                return ResourceManager.GetString("C78___101222___Name", resourceCulture);
            }
        }
        
        internal static string C78___101222___SubGroup {
            get {
                return ResourceManager.GetString("C78___101222___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101223___MainGroup {
            get {
                return ResourceManager.GetString("C78___101223___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101223___Name {
            get {
                return ResourceManager.GetString("C78___101223___Name", resourceCulture);
            }
        }
        
        internal static string C78___101223___SubGroup {
            get {
                return ResourceManager.GetString("C78___101223___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101224___MainGroup {
            get {
                return ResourceManager.GetString("C78___101224___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101224___Name {
            get {
                return ResourceManager.GetString("C78___101224___Name", resourceCulture);
            }
        }
        
        internal static string C78___101224___SubGroup {
            get {
                return ResourceManager.GetString("C78___101224___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101232___MainGroup {
            get {
                return ResourceManager.GetString("C78___101232___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101232___Name {
            get {
                return ResourceManager.GetString("C78___101232___Name", resourceCulture);
            }
        }
        
        internal static string C78___101232___SubGroup {
            get {
                return ResourceManager.GetString("C78___101232___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101233___MainGroup {
            get {
                return ResourceManager.GetString("C78___101233___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101233___Name {
            get {
                return ResourceManager.GetString("C78___101233___Name", resourceCulture);
            }
        }
        
        internal static string C78___101233___SubGroup {
            get {
                return ResourceManager.GetString("C78___101233___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101264___MainGroup {
            get {
                return ResourceManager.GetString("C78___101264___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101264___Name {
            get {
                return ResourceManager.GetString("C78___101264___Name", resourceCulture);
            }
        }
        
        internal static string C78___101264___SubGroup {
            get {
                return ResourceManager.GetString("C78___101264___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101265___MainGroup {
            get {
                return ResourceManager.GetString("C78___101265___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101265___Name {
            get {
                return ResourceManager.GetString("C78___101265___Name", resourceCulture);
            }
        }
        
        internal static string C78___101265___SubGroup {
            get {
                return ResourceManager.GetString("C78___101265___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___101299___MainGroup {
            get {
                return ResourceManager.GetString("C78___101299___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___101299___Name {
            get {
                return ResourceManager.GetString("C78___101299___Name", resourceCulture);
            }
        }
        
        internal static string C78___101299___SubGroup {
            get {
                return ResourceManager.GetString("C78___101299___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102910___Description {
            get {
                return ResourceManager.GetString("C78___102910___Description", resourceCulture);
            }
        }
        
        internal static string C78___102910___MainGroup {
            get {
                return ResourceManager.GetString("C78___102910___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102910___Name {
            get {
                return ResourceManager.GetString("C78___102910___Name", resourceCulture);
            }
        }
        
        internal static string C78___102910___SubGroup {
            get {
                return ResourceManager.GetString("C78___102910___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102911___MainGroup {
            get {
                return ResourceManager.GetString("C78___102911___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102911___Name {
            get {
                return ResourceManager.GetString("C78___102911___Name", resourceCulture);
            }
        }
        
        internal static string C78___102911___SubGroup {
            get {
                return ResourceManager.GetString("C78___102911___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102912___MainGroup {
            get {
                return ResourceManager.GetString("C78___102912___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102912___Name {
            get {
                return ResourceManager.GetString("C78___102912___Name", resourceCulture);
            }
        }
        
        internal static string C78___102912___SubGroup {
            get {
                return ResourceManager.GetString("C78___102912___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102913___MainGroup {
            get {
                return ResourceManager.GetString("C78___102913___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102913___Name {
            get {
                return ResourceManager.GetString("C78___102913___Name", resourceCulture);
            }
        }
        
        internal static string C78___102913___SubGroup {
            get {
                return ResourceManager.GetString("C78___102913___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102914___Description {
            get {
                return ResourceManager.GetString("C78___102914___Description", resourceCulture);
            }
        }
        
        internal static string C78___102914___MainGroup {
            get {
                return ResourceManager.GetString("C78___102914___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102914___Name {
            get {
                return ResourceManager.GetString("C78___102914___Name", resourceCulture);
            }
        }
        
        internal static string C78___102914___SubGroup {
            get {
                return ResourceManager.GetString("C78___102914___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102915___MainGroup {
            get {
                return ResourceManager.GetString("C78___102915___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102915___Name {
            get {
                return ResourceManager.GetString("C78___102915___Name", resourceCulture);
            }
        }
        
        internal static string C78___102915___SubGroup {
            get {
                return ResourceManager.GetString("C78___102915___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102916___MainGroup {
            get {
                return ResourceManager.GetString("C78___102916___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102916___Name {
            get {
                return ResourceManager.GetString("C78___102916___Name", resourceCulture);
            }
        }
        
        internal static string C78___102916___SubGroup {
            get {
                return ResourceManager.GetString("C78___102916___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102917___MainGroup {
            get {
                return ResourceManager.GetString("C78___102917___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102917___Name {
            get {
                return ResourceManager.GetString("C78___102917___Name", resourceCulture);
            }
        }
        
        internal static string C78___102917___SubGroup {
            get {
                return ResourceManager.GetString("C78___102917___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102920___Description {
            get {
                return ResourceManager.GetString("C78___102920___Description", resourceCulture);
            }
        }
        
        internal static string C78___102920___MainGroup {
            get {
                return ResourceManager.GetString("C78___102920___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102920___Name {
            get {
                return ResourceManager.GetString("C78___102920___Name", resourceCulture);
            }
        }
        
        internal static string C78___102920___SubGroup {
            get {
                return ResourceManager.GetString("C78___102920___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102921___MainGroup {
            get {
                return ResourceManager.GetString("C78___102921___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102921___Name {
            get {
                return ResourceManager.GetString("C78___102921___Name", resourceCulture);
            }
        }
        
        internal static string C78___102921___SubGroup {
            get {
                return ResourceManager.GetString("C78___102921___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102922___MainGroup {
            get {
                return ResourceManager.GetString("C78___102922___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102922___Name {
            get {
                return ResourceManager.GetString("C78___102922___Name", resourceCulture);
            }
        }
        
        internal static string C78___102922___SubGroup {
            get {
                return ResourceManager.GetString("C78___102922___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102923___MainGroup {
            get {
                return ResourceManager.GetString("C78___102923___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102923___Name {
            get {
                return ResourceManager.GetString("C78___102923___Name", resourceCulture);
            }
        }
        
        internal static string C78___102923___SubGroup {
            get {
                return ResourceManager.GetString("C78___102923___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102924___Description {
            get {
                return ResourceManager.GetString("C78___102924___Description", resourceCulture);
            }
        }
        
        internal static string C78___102924___MainGroup {
            get {
                return ResourceManager.GetString("C78___102924___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102924___Name {
            get {
                return ResourceManager.GetString("C78___102924___Name", resourceCulture);
            }
        }
        
        internal static string C78___102924___SubGroup {
            get {
                return ResourceManager.GetString("C78___102924___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102925___MainGroup {
            get {
                return ResourceManager.GetString("C78___102925___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102925___Name {
            get {
                return ResourceManager.GetString("C78___102925___Name", resourceCulture);
            }
        }
        
        internal static string C78___102925___SubGroup {
            get {
                return ResourceManager.GetString("C78___102925___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102926___MainGroup {
            get {
                return ResourceManager.GetString("C78___102926___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102926___Name {
            get {
                return ResourceManager.GetString("C78___102926___Name", resourceCulture);
            }
        }
        
        internal static string C78___102926___SubGroup {
            get {
                return ResourceManager.GetString("C78___102926___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102927___MainGroup {
            get {
                return ResourceManager.GetString("C78___102927___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102927___Name {
            get {
                return ResourceManager.GetString("C78___102927___Name", resourceCulture);
            }
        }
        
        internal static string C78___102927___SubGroup {
            get {
                return ResourceManager.GetString("C78___102927___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102928___Description {
            get {
                return ResourceManager.GetString("C78___102928___Description", resourceCulture);
            }
        }
        
        internal static string C78___102928___MainGroup {
            get {
                return ResourceManager.GetString("C78___102928___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102928___Name {
            get {
                return ResourceManager.GetString("C78___102928___Name", resourceCulture);
            }
        }
        
        internal static string C78___102928___SubGroup {
            get {
                return ResourceManager.GetString("C78___102928___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102931___MainGroup {
            get {
                return ResourceManager.GetString("C78___102931___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102931___Name {
            get {
                return ResourceManager.GetString("C78___102931___Name", resourceCulture);
            }
        }
        
        internal static string C78___102931___SubGroup {
            get {
                return ResourceManager.GetString("C78___102931___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102932___MainGroup {
            get {
                return ResourceManager.GetString("C78___102932___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102932___Name {
            get {
                return ResourceManager.GetString("C78___102932___Name", resourceCulture);
            }
        }
        
        internal static string C78___102932___SubGroup {
            get {
                return ResourceManager.GetString("C78___102932___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102933___MainGroup {
            get {
                return ResourceManager.GetString("C78___102933___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102933___Name {
            get {
                return ResourceManager.GetString("C78___102933___Name", resourceCulture);
            }
        }
        
        internal static string C78___102933___SubGroup {
            get {
                return ResourceManager.GetString("C78___102933___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102935___MainGroup {
            get {
                return ResourceManager.GetString("C78___102935___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102935___Name {
            get {
                return ResourceManager.GetString("C78___102935___Name", resourceCulture);
            }
        }
        
        internal static string C78___102935___SubGroup {
            get {
                return ResourceManager.GetString("C78___102935___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102936___MainGroup {
            get {
                return ResourceManager.GetString("C78___102936___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102936___Name {
            get {
                return ResourceManager.GetString("C78___102936___Name", resourceCulture);
            }
        }
        
        internal static string C78___102936___SubGroup {
            get {
                return ResourceManager.GetString("C78___102936___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102937___MainGroup {
            get {
                return ResourceManager.GetString("C78___102937___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102937___Name {
            get {
                return ResourceManager.GetString("C78___102937___Name", resourceCulture);
            }
        }
        
        internal static string C78___102937___SubGroup {
            get {
                return ResourceManager.GetString("C78___102937___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102940_____1___MainGroup {
            get {
                return ResourceManager.GetString("C78___102940_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102940_____1___Name {
            get {
                return ResourceManager.GetString("C78___102940_____1___Name", resourceCulture);
            }
        }
        
        internal static string C78___102940_____1___SubGroup {
            get {
                return ResourceManager.GetString("C78___102940_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102940_____2___MainGroup {
            get {
                return ResourceManager.GetString("C78___102940_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___102940_____2___Name {
            get {
                return ResourceManager.GetString("C78___102940_____2___Name", resourceCulture);
            }
        }
        
        internal static string C78___102940_____2___SubGroup {
            get {
                return ResourceManager.GetString("C78___102940_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___102940_____3___MainGroup {
            get {
                return ResourceManager.GetString("C78___102940_____3___MainGroup", resourceCulture);
            }
        }
    }
}
