namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C78___230001_____1___MainGroup {
            get {
                return ResourceManager.GetString("C78___230001_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230001_____1___Name {
            get {
                return ResourceManager.GetString("C78___230001_____1___Name", resourceCulture);
            }
        }
        
        internal static string C78___230001_____1___SubGroup {
            get {
                return ResourceManager.GetString("C78___230001_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230001_____2______1___MainGroup {
            get {
                return ResourceManager.GetString("C78___230001_____2______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230001_____2______1___Name {
            get {
                return ResourceManager.GetString("C78___230001_____2______1___Name", resourceCulture);
            }
        }
        
        internal static string C78___230001_____2______1___SubGroup {
            get {
                return ResourceManager.GetString("C78___230001_____2______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230001_____2___MainGroup {
            get {
                return ResourceManager.GetString("C78___230001_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230001_____2___Name {
            get {
                return ResourceManager.GetString("C78___230001_____2___Name", resourceCulture);
            }
        }
        
        internal static string C78___230001_____2___SubGroup {
            get {
                return ResourceManager.GetString("C78___230001_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230001___MainGroup {
            get {
                return ResourceManager.GetString("C78___230001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230001___Name {
            get {
                return ResourceManager.GetString("C78___230001___Name", resourceCulture);
            }
        }
        
        internal static string C78___230001___SubGroup {
            get {
                return ResourceManager.GetString("C78___230001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230002______1___MainGroup {
            get {
                return ResourceManager.GetString("C78___230002______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230002______1___Name {
            get {
                return ResourceManager.GetString("C78___230002______1___Name", resourceCulture);
            }
        }
        
        internal static string C78___230002______1___SubGroup {
            get {
                return ResourceManager.GetString("C78___230002______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230002___MainGroup {
            get {
                return ResourceManager.GetString("C78___230002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230002___Name {
            get {
                return ResourceManager.GetString("C78___230002___Name", resourceCulture);
            }
        }
        
        internal static string C78___230002___SubGroup {
            get {
                return ResourceManager.GetString("C78___230002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230100___MainGroup {
            get {
                return ResourceManager.GetString("C78___230100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230100___Name {
            get {
                return ResourceManager.GetString("C78___230100___Name", resourceCulture);
            }
        }
        
        internal static string C78___230100___SubGroup {
            get {
                return ResourceManager.GetString("C78___230100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230101___MainGroup {
            get {
                return ResourceManager.GetString("C78___230101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230101___Name {
            get {
                return ResourceManager.GetString("C78___230101___Name", resourceCulture);
            }
        }
        
        internal static string C78___230101___SubGroup {
            get {
                return ResourceManager.GetString("C78___230101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230102___MainGroup {
            get {
                return ResourceManager.GetString("C78___230102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230102___Name {
            get {
                return ResourceManager.GetString("C78___230102___Name", resourceCulture);
            }
        }
        
        internal static string C78___230102___SubGroup {
            get {
                return ResourceManager.GetString("C78___230102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230103___MainGroup {
            get {
                return ResourceManager.GetString("C78___230103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230103___Name {
            get {
                return ResourceManager.GetString("C78___230103___Name", resourceCulture);
            }
        }
        
        internal static string C78___230103___SubGroup {
            get {
                return ResourceManager.GetString("C78___230103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230104___MainGroup {
            get {
                return ResourceManager.GetString("C78___230104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230104___Name {
            get {
                return ResourceManager.GetString("C78___230104___Name", resourceCulture);
            }
        }
        
        internal static string C78___230104___SubGroup {
            get {
                return ResourceManager.GetString("C78___230104___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230105___MainGroup {
            get {
                return ResourceManager.GetString("C78___230105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230105___Name {
            get {
                return ResourceManager.GetString("C78___230105___Name", resourceCulture);
            }
        }
        
        internal static string C78___230105___SubGroup {
            get {
                return ResourceManager.GetString("C78___230105___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230106___MainGroup {
            get {
                return ResourceManager.GetString("C78___230106___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230106___Name {
            get {
                return ResourceManager.GetString("C78___230106___Name", resourceCulture);
            }
        }
        
        internal static string C78___230106___SubGroup {
            get {
                return ResourceManager.GetString("C78___230106___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230107___MainGroup {
            get {
                return ResourceManager.GetString("C78___230107___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230107___Name {
            get {
                return ResourceManager.GetString("C78___230107___Name", resourceCulture);
            }
        }
        
        internal static string C78___230107___SubGroup {
            get {
                return ResourceManager.GetString("C78___230107___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230200___MainGroup {
            get {
                return ResourceManager.GetString("C78___230200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230200___Name {
            get {
                return ResourceManager.GetString("C78___230200___Name", resourceCulture);
            }
        }
        
        internal static string C78___230200___SubGroup {
            get {
                return ResourceManager.GetString("C78___230200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230201___MainGroup {
            get {
                return ResourceManager.GetString("C78___230201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230201___Name {
            get {
                return ResourceManager.GetString("C78___230201___Name", resourceCulture);
            }
        }
        
        internal static string C78___230201___SubGroup {
            get {
                return ResourceManager.GetString("C78___230201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230202___MainGroup {
            get {
                return ResourceManager.GetString("C78___230202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230202___Name {
            get {
                return ResourceManager.GetString("C78___230202___Name", resourceCulture);
            }
        }
        
        internal static string C78___230202___SubGroup {
            get {
                return ResourceManager.GetString("C78___230202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230203___MainGroup {
            get {
                return ResourceManager.GetString("C78___230203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230203___Name {
            get {
                return ResourceManager.GetString("C78___230203___Name", resourceCulture);
            }
        }
        
        internal static string C78___230203___SubGroup {
            get {
                return ResourceManager.GetString("C78___230203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230204___MainGroup {
            get {
                return ResourceManager.GetString("C78___230204___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230204___Name {
            get {
                return ResourceManager.GetString("C78___230204___Name", resourceCulture);
            }
        }
        
        internal static string C78___230204___SubGroup {
            get {
                return ResourceManager.GetString("C78___230204___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230205___MainGroup {
            get {
                return ResourceManager.GetString("C78___230205___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230205___Name {
            get {
                return ResourceManager.GetString("C78___230205___Name", resourceCulture);
            }
        }
        
        internal static string C78___230205___SubGroup {
            get {
                return ResourceManager.GetString("C78___230205___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230206___MainGroup {
            get {
                return ResourceManager.GetString("C78___230206___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230206___Name {
            get {
                return ResourceManager.GetString("C78___230206___Name", resourceCulture);
            }
        }
        
        internal static string C78___230206___SubGroup {
            get {
                return ResourceManager.GetString("C78___230206___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230207___MainGroup {
            get {
                return ResourceManager.GetString("C78___230207___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230207___Name {
            get {
                return ResourceManager.GetString("C78___230207___Name", resourceCulture);
            }
        }
        
        internal static string C78___230207___SubGroup {
            get {
                return ResourceManager.GetString("C78___230207___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230300______1___MainGroup {
            get {
                return ResourceManager.GetString("C78___230300______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230300______1___Name {
            get {
                return ResourceManager.GetString("C78___230300______1___Name", resourceCulture);
            }
        }
        
        internal static string C78___230300______1___SubGroup {
            get {
                return ResourceManager.GetString("C78___230300______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230300___MainGroup {
            get {
                return ResourceManager.GetString("C78___230300___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230300___Name {
            get {
                return ResourceManager.GetString("C78___230300___Name", resourceCulture);
            }
        }
        
        internal static string C78___230300___SubGroup {
            get {
                return ResourceManager.GetString("C78___230300___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230301______1___MainGroup {
            get {
                return ResourceManager.GetString("C78___230301______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230301______1___Name {
            get {
                return ResourceManager.GetString("C78___230301______1___Name", resourceCulture);
            }
        }
        
        internal static string C78___230301______1___SubGroup {
            get {
                return ResourceManager.GetString("C78___230301______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230301___MainGroup {
            get {
                return ResourceManager.GetString("C78___230301___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230301___Name {
            get {
                return ResourceManager.GetString("C78___230301___Name", resourceCulture);
            }
        }
        
        internal static string C78___230301___SubGroup {
            get {
                return ResourceManager.GetString("C78___230301___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230302______1___MainGroup {
            get {
                return ResourceManager.GetString("C78___230302______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230302______1___Name {
            get {
                return ResourceManager.GetString("C78___230302______1___Name", resourceCulture);
            }
        }
        
        internal static string C78___230302______1___SubGroup {
            get {
                return ResourceManager.GetString("C78___230302______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230302___MainGroup {
            get {
                return ResourceManager.GetString("C78___230302___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230302___Name {
            get {
                return ResourceManager.GetString("C78___230302___Name", resourceCulture);
            }
        }
        
        internal static string C78___230302___SubGroup {
            get {
                return ResourceManager.GetString("C78___230302___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230303______1___MainGroup {
            get {
                return ResourceManager.GetString("C78___230303______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230303______1___Name {
            get {
                return ResourceManager.GetString("C78___230303______1___Name", resourceCulture);
            }
        }
        
        internal static string C78___230303______1___SubGroup {
            get {
                return ResourceManager.GetString("C78___230303______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230303___MainGroup {
            get {
                return ResourceManager.GetString("C78___230303___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230303___Name {
            get {
                return ResourceManager.GetString("C78___230303___Name", resourceCulture);
            }
        }
        
        internal static string C78___230303___SubGroup {
            get {
                return ResourceManager.GetString("C78___230303___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230304______1___MainGroup {
            get {
                return ResourceManager.GetString("C78___230304______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230304______1___Name {
            get {
                return ResourceManager.GetString("C78___230304______1___Name", resourceCulture);
            }
        }
        
        internal static string C78___230304______1___SubGroup {
            get {
                return ResourceManager.GetString("C78___230304______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230304___MainGroup {
            get {
                return ResourceManager.GetString("C78___230304___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230304___Name {
            get {
                return ResourceManager.GetString("C78___230304___Name", resourceCulture);
            }
        }
        
        internal static string C78___230304___SubGroup {
            get {
                return ResourceManager.GetString("C78___230304___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230305______1___MainGroup {
            get {
                return ResourceManager.GetString("C78___230305______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230305______1___Name {
            get {
                return ResourceManager.GetString("C78___230305______1___Name", resourceCulture);
            }
        }
        
        internal static string C78___230305______1___SubGroup {
            get {
                return ResourceManager.GetString("C78___230305______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230305___MainGroup {
            get {
                return ResourceManager.GetString("C78___230305___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230305___Name {
            get {
                return ResourceManager.GetString("C78___230305___Name", resourceCulture);
            }
        }
        
        internal static string C78___230305___SubGroup {
            get {
                return ResourceManager.GetString("C78___230305___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230306______1___MainGroup {
            get {
                return ResourceManager.GetString("C78___230306______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230306______1___Name {
            get {
                return ResourceManager.GetString("C78___230306______1___Name", resourceCulture);
            }
        }
        
        internal static string C78___230306______1___SubGroup {
            get {
                return ResourceManager.GetString("C78___230306______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230306___MainGroup {
            get {
                return ResourceManager.GetString("C78___230306___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230306___Name {
            get {
                return ResourceManager.GetString("C78___230306___Name", resourceCulture);
            }
        }
        
        internal static string C78___230306___SubGroup {
            get {
                return ResourceManager.GetString("C78___230306___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230307______1___MainGroup {
            get {
                return ResourceManager.GetString("C78___230307______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230307______1___Name {
            get {
                return ResourceManager.GetString("C78___230307______1___Name", resourceCulture);
            }
        }
        
        internal static string C78___230307______1___SubGroup {
            get {
                return ResourceManager.GetString("C78___230307______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230307___MainGroup {
            get {
                return ResourceManager.GetString("C78___230307___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230307___Name {
            get {
                return ResourceManager.GetString("C78___230307___Name", resourceCulture);
            }
        }
        
        internal static string C78___230307___SubGroup {
            get {
                return ResourceManager.GetString("C78___230307___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230308___MainGroup {
            get {
                return ResourceManager.GetString("C78___230308___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230308___Name {
            get {
                return ResourceManager.GetString("C78___230308___Name", resourceCulture);
            }
        }
        
        internal static string C78___230308___SubGroup {
            get {
                return ResourceManager.GetString("C78___230308___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230309___MainGroup {
            get {
                return ResourceManager.GetString("C78___230309___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230309___Name {
            get {
                return ResourceManager.GetString("C78___230309___Name", resourceCulture);
            }
        }
        
        internal static string C78___230309___SubGroup {
            get {
                return ResourceManager.GetString("C78___230309___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230310___MainGroup {
            get {
                return ResourceManager.GetString("C78___230310___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230310___Name {
            get {
                return ResourceManager.GetString("C78___230310___Name", resourceCulture);
            }
        }
        
        internal static string C78___230310___SubGroup {
            get {
                return ResourceManager.GetString("C78___230310___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230311___MainGroup {
            get {
                return ResourceManager.GetString("C78___230311___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230311___Name {
            get {
                return ResourceManager.GetString("C78___230311___Name", resourceCulture);
            }
        }
        
        internal static string C78___230311___SubGroup {
            get {
                return ResourceManager.GetString("C78___230311___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230312___MainGroup {
            get {
                return ResourceManager.GetString("C78___230312___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230312___Name {
            get {
                return ResourceManager.GetString("C78___230312___Name", resourceCulture);
            }
        }
        
        internal static string C78___230312___SubGroup {
            get {
                return ResourceManager.GetString("C78___230312___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230313___MainGroup {
            get {
                return ResourceManager.GetString("C78___230313___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230313___Name {
            get {
                return ResourceManager.GetString("C78___230313___Name", resourceCulture);
            }
        }
        
        internal static string C78___230313___SubGroup {
            get {
                return ResourceManager.GetString("C78___230313___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230314___MainGroup {
            get {
                return ResourceManager.GetString("C78___230314___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230314___Name {
            get {
                return ResourceManager.GetString("C78___230314___Name", resourceCulture);
            }
        }
        
        internal static string C78___230314___SubGroup {
            get {
                return ResourceManager.GetString("C78___230314___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230315___MainGroup {
            get {
                return ResourceManager.GetString("C78___230315___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230315___Name {
            get {
                return ResourceManager.GetString("C78___230315___Name", resourceCulture);
            }
        }
        
        internal static string C78___230315___SubGroup {
            get {
                return ResourceManager.GetString("C78___230315___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230316___MainGroup {
            get {
                return ResourceManager.GetString("C78___230316___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230316___Name {
            get {
                return ResourceManager.GetString("C78___230316___Name", resourceCulture);
            }
        }
        
        internal static string C78___230316___SubGroup {
            get {
                return ResourceManager.GetString("C78___230316___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230317___MainGroup {
            get {
                return ResourceManager.GetString("C78___230317___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230317___Name {
            get {
                return ResourceManager.GetString("C78___230317___Name", resourceCulture);
            }
        }
        
        internal static string C78___230317___SubGroup {
            get {
                return ResourceManager.GetString("C78___230317___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230318___MainGroup {
            get {
                return ResourceManager.GetString("C78___230318___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230318___Name {
            get {
                return ResourceManager.GetString("C78___230318___Name", resourceCulture);
            }
        }
        
        internal static string C78___230318___SubGroup {
            get {
                return ResourceManager.GetString("C78___230318___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230319___MainGroup {
            get {
                return ResourceManager.GetString("C78___230319___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230319___Name {
            get {
                return ResourceManager.GetString("C78___230319___Name", resourceCulture);
            }
        }
        
        internal static string C78___230319___SubGroup {
            get {
                return ResourceManager.GetString("C78___230319___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230320___MainGroup {
            get {
                return ResourceManager.GetString("C78___230320___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230320___Name {
            get {
                return ResourceManager.GetString("C78___230320___Name", resourceCulture);
            }
        }
        
        internal static string C78___230320___SubGroup {
            get {
                return ResourceManager.GetString("C78___230320___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230321___MainGroup {
            get {
                return ResourceManager.GetString("C78___230321___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230321___Name {
            get {
                return ResourceManager.GetString("C78___230321___Name", resourceCulture);
            }
        }
        
        internal static string C78___230321___SubGroup {
            get {
                return ResourceManager.GetString("C78___230321___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230322___MainGroup {
            get {
                return ResourceManager.GetString("C78___230322___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230322___Name {
            get {
                return ResourceManager.GetString("C78___230322___Name", resourceCulture);
            }
        }
        
        internal static string C78___230322___SubGroup {
            get {
                return ResourceManager.GetString("C78___230322___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230323___MainGroup {
            get {
                return ResourceManager.GetString("C78___230323___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230323___Name {
            get {
                return ResourceManager.GetString("C78___230323___Name", resourceCulture);
            }
        }
        
        internal static string C78___230323___SubGroup {
            get {
                return ResourceManager.GetString("C78___230323___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230324___MainGroup {
            get {
                return ResourceManager.GetString("C78___230324___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230324___Name {
            get {
                return ResourceManager.GetString("C78___230324___Name", resourceCulture);
            }
        }
        
        internal static string C78___230324___SubGroup {
            get {
                return ResourceManager.GetString("C78___230324___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230325___MainGroup {
            get {
                return ResourceManager.GetString("C78___230325___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230325___Name {
            get {
                return ResourceManager.GetString("C78___230325___Name", resourceCulture);
            }
        }
        
        internal static string C78___230325___SubGroup {
            get {
                return ResourceManager.GetString("C78___230325___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230326___MainGroup {
            get {
                return ResourceManager.GetString("C78___230326___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230326___Name {
            get {
                return ResourceManager.GetString("C78___230326___Name", resourceCulture);
            }
        }
        
        internal static string C78___230326___SubGroup {
            get {
                return ResourceManager.GetString("C78___230326___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230327___MainGroup {
            get {
                return ResourceManager.GetString("C78___230327___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230327___Name {
            get {
                return ResourceManager.GetString("C78___230327___Name", resourceCulture);
            }
        }
        
        internal static string C78___230327___SubGroup {
            get {
                return ResourceManager.GetString("C78___230327___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230328___MainGroup {
            get {
                return ResourceManager.GetString("C78___230328___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230328___Name {
            get {
                return ResourceManager.GetString("C78___230328___Name", resourceCulture);
            }
        }
        
        internal static string C78___230328___SubGroup {
            get {
                return ResourceManager.GetString("C78___230328___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230329___MainGroup {
            get {
                return ResourceManager.GetString("C78___230329___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230329___Name {
            get {
                return ResourceManager.GetString("C78___230329___Name", resourceCulture);
            }
        }
        
        internal static string C78___230329___SubGroup {
            get {
                return ResourceManager.GetString("C78___230329___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230330___MainGroup {
            get {
                return ResourceManager.GetString("C78___230330___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230330___Name {
            get {
                return ResourceManager.GetString("C78___230330___Name", resourceCulture);
            }
        }
        
        internal static string C78___230330___SubGroup {
            get {
                return ResourceManager.GetString("C78___230330___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___230331___MainGroup {
            get {
                return ResourceManager.GetString("C78___230331___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___230331___Name {
            get {
                return ResourceManager.GetString("C78___230331___Name", resourceCulture);
            }
        }
        
        internal static string C78___230331___SubGroup {
            get {
                return ResourceManager.GetString("C78___230331___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___231000___MainGroup {
            get {
                return ResourceManager.GetString("C78___231000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___231000___Name {
            get {
                return ResourceManager.GetString("C78___231000___Name", resourceCulture);
            }
        }
        
        internal static string C78___231000___SubGroup {
            get {
                return ResourceManager.GetString("C78___231000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___231002___MainGroup {
            get {
                return ResourceManager.GetString("C78___231002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___231002___Name {
            get {
                return ResourceManager.GetString("C78___231002___Name", resourceCulture);
            }
        }
        
        internal static string C78___231002___SubGroup {
            get {
                return ResourceManager.GetString("C78___231002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___231100___MainGroup {
            get {
                return ResourceManager.GetString("C78___231100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___231100___Name {
            get {
                return ResourceManager.GetString("C78___231100___Name", resourceCulture);
            }
        }
        
        internal static string C78___231100___SubGroup {
            get {
                return ResourceManager.GetString("C78___231100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___231101___MainGroup {
            get {
                return ResourceManager.GetString("C78___231101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___231101___Name {
            get {
                return ResourceManager.GetString("C78___231101___Name", resourceCulture);
            }
        }
        
        internal static string C78___231101___SubGroup {
            get {
                return ResourceManager.GetString("C78___231101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___231102___MainGroup {
            get {
                return ResourceManager.GetString("C78___231102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___231102___Name {
            get {
                return ResourceManager.GetString("C78___231102___Name", resourceCulture);
            }
        }
        
        internal static string C78___231102___SubGroup {
            get {
                return ResourceManager.GetString("C78___231102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___231103___MainGroup {
            get {
                return ResourceManager.GetString("C78___231103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___231103___Name {
            get {
                return ResourceManager.GetString("C78___231103___Name", resourceCulture);
            }
        }
        
        internal static string C78___231103___SubGroup {
            get {
                return ResourceManager.GetString("C78___231103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___231104___MainGroup {
            get {
                return ResourceManager.GetString("C78___231104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___231104___Name {
            get {
                return ResourceManager.GetString("C78___231104___Name", resourceCulture);
            }
        }
        
        internal static string C78___231104___SubGroup {
            get {
                return ResourceManager.GetString("C78___231104___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___231105___MainGroup {
            get {
                return ResourceManager.GetString("C78___231105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___231105___Name {
            get {
                return ResourceManager.GetString("C78___231105___Name", resourceCulture);
            }
        }
        
        internal static string C78___231105___SubGroup {
            get {
                return ResourceManager.GetString("C78___231105___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___231106___MainGroup {
            get {
                return ResourceManager.GetString("C78___231106___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___231106___Name {
            get {
                return ResourceManager.GetString("C78___231106___Name", resourceCulture);
            }
        }
        
        internal static string C78___231106___SubGroup {
            get {
                return ResourceManager.GetString("C78___231106___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___231107___MainGroup {
            get {
                return ResourceManager.GetString("C78___231107___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___231107___Name {
            get {
                return ResourceManager.GetString("C78___231107___Name", resourceCulture);
            }
        }
        
        internal static string C78___231107___SubGroup {
            get {
                return ResourceManager.GetString("C78___231107___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___231108___MainGroup {
            get {
                return ResourceManager.GetString("C78___231108___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___231108___Name {
            get {
                return ResourceManager.GetString("C78___231108___Name", resourceCulture);
            }
        }
        
        internal static string C78___231108___SubGroup {
            get {
                return ResourceManager.GetString("C78___231108___SubGroup", resourceCulture);
            }
        }
    }
}
