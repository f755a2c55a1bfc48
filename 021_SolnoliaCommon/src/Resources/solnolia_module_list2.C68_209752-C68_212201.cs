namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C68___209752___Name {
            get {
                return ResourceManager.GetString("C68___209752___Name", resourceCulture);
            }
        }
        internal static string C68___209753___MainGroup {
            get {
                return ResourceManager.GetString("C68___209753___MainGroup", resourceCulture);
            }
        }
        internal static string C68___209753___Name {
            get {
                return ResourceManager.GetString("C68___209753___Name", resourceCulture);
            }
        }
        internal static string C68___209754___MainGroup {
            get {
                return ResourceManager.GetString("C68___209754___MainGroup", resourceCulture);
            }
        }
        internal static string C68___209754___Name {
            get {
                return ResourceManager.GetString("C68___209754___Name", resourceCulture);
            }
        }
        internal static string C68___209755___MainGroup {
            get {
                return ResourceManager.GetString("C68___209755___MainGroup", resourceCulture);
            }
        }
        internal static string C68___209755___Name {
            get {
                return ResourceManager.GetString("C68___209755___Name", resourceCulture);
            }
        }
        internal static string C68___209756___MainGroup {
            get {
                return ResourceManager.GetString("C68___209756___MainGroup", resourceCulture);
            }
        }
        internal static string C68___209756___Name {
            get {
                return ResourceManager.GetString("C68___209756___Name", resourceCulture);
            }
        }
        internal static string C68___209757___MainGroup {
            get {
                return ResourceManager.GetString("C68___209757___MainGroup", resourceCulture);
            }
        }
        internal static string C68___209757___Name {
            get {
                return ResourceManager.GetString("C68___209757___Name", resourceCulture);
            }
        }
        internal static string C68___209758___MainGroup {
            get {
                return ResourceManager.GetString("C68___209758___MainGroup", resourceCulture);
            }
        }
        internal static string C68___209758___Name {
            get {
                return ResourceManager.GetString("C68___209758___Name", resourceCulture);
            }
        }
        internal static string C68___209759___MainGroup {
            get {
                return ResourceManager.GetString("C68___209759___MainGroup", resourceCulture);
            }
        }
        internal static string C68___209759___Name {
            get {
                return ResourceManager.GetString("C68___209759___Name", resourceCulture);
            }
        }
        internal static string C68___210000_____0___MainGroup {
            get {
                return ResourceManager.GetString("C68___210000_____0___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210000_____0___Name {
            get {
                return ResourceManager.GetString("C68___210000_____0___Name", resourceCulture);
            }
        }
        internal static string C68___210000_____0___SubGroup {
            get {
                return ResourceManager.GetString("C68___210000_____0___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210000_____1___MainGroup {
            get {
                return ResourceManager.GetString("C68___210000_____1___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210000_____1___Name {
            get {
                return ResourceManager.GetString("C68___210000_____1___Name", resourceCulture);
            }
        }
        internal static string C68___210000_____1___SubGroup {
            get {
                return ResourceManager.GetString("C68___210000_____1___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210000___MainGroup {
            get {
                return ResourceManager.GetString("C68___210000___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210000___Name {
            get {
                return ResourceManager.GetString("C68___210000___Name", resourceCulture);
            }
        }
        internal static string C68___210000___SubGroup {
            get {
                return ResourceManager.GetString("C68___210000___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210001___MainGroup {
            get {
                return ResourceManager.GetString("C68___210001___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210001___Name {
            get {
                return ResourceManager.GetString("C68___210001___Name", resourceCulture);
            }
        }
        internal static string C68___210001___SubGroup {
            get {
                return ResourceManager.GetString("C68___210001___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210006___MainGroup {
            get {
                return ResourceManager.GetString("C68___210006___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210006___Name {
            get {
                return ResourceManager.GetString("C68___210006___Name", resourceCulture);
            }
        }
        internal static string C68___210006___SubGroup {
            get {
                return ResourceManager.GetString("C68___210006___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210007___MainGroup {
            get {
                return ResourceManager.GetString("C68___210007___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210007___Name {
            get {
                return ResourceManager.GetString("C68___210007___Name", resourceCulture);
            }
        }
        internal static string C68___210007___SubGroup {
            get {
                return ResourceManager.GetString("C68___210007___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210008___MainGroup {
            get {
                return ResourceManager.GetString("C68___210008___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210008___Name {
            get {
                return ResourceManager.GetString("C68___210008___Name", resourceCulture);
            }
        }
        internal static string C68___210008___SubGroup {
            get {
                return ResourceManager.GetString("C68___210008___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210009___MainGroup {
            get {
                return ResourceManager.GetString("C68___210009___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210009___Name {
            get {
                return ResourceManager.GetString("C68___210009___Name", resourceCulture);
            }
        }
        internal static string C68___210009___SubGroup {
            get {
                return ResourceManager.GetString("C68___210009___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210011___MainGroup {
            get {
                return ResourceManager.GetString("C68___210011___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210011___Name {
            get {
                return ResourceManager.GetString("C68___210011___Name", resourceCulture);
            }
        }
        internal static string C68___210011___SubGroup {
            get {
                return ResourceManager.GetString("C68___210011___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210050___MainGroup {
            get {
                return ResourceManager.GetString("C68___210050___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210050___Name {
            get {
                return ResourceManager.GetString("C68___210050___Name", resourceCulture);
            }
        }
        internal static string C68___210050___SubGroup {
            get {
                return ResourceManager.GetString("C68___210050___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210051___MainGroup {
            get {
                return ResourceManager.GetString("C68___210051___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210051___Name {
            get {
                return ResourceManager.GetString("C68___210051___Name", resourceCulture);
            }
        }
        internal static string C68___210051___SubGroup {
            get {
                return ResourceManager.GetString("C68___210051___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210056___MainGroup {
            get {
                return ResourceManager.GetString("C68___210056___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210056___Name {
            get {
                return ResourceManager.GetString("C68___210056___Name", resourceCulture);
            }
        }
        internal static string C68___210056___SubGroup {
            get {
                return ResourceManager.GetString("C68___210056___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210057___MainGroup {
            get {
                return ResourceManager.GetString("C68___210057___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210057___Name {
            get {
                return ResourceManager.GetString("C68___210057___Name", resourceCulture);
            }
        }
        internal static string C68___210057___SubGroup {
            get {
                return ResourceManager.GetString("C68___210057___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210058___MainGroup {
            get {
                return ResourceManager.GetString("C68___210058___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210058___Name {
            get {
                return ResourceManager.GetString("C68___210058___Name", resourceCulture);
            }
        }
        internal static string C68___210058___SubGroup {
            get {
                return ResourceManager.GetString("C68___210058___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210060___MainGroup {
            get {
                return ResourceManager.GetString("C68___210060___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210060___Name {
            get {
                return ResourceManager.GetString("C68___210060___Name", resourceCulture);
            }
        }
        internal static string C68___210060___SubGroup {
            get {
                return ResourceManager.GetString("C68___210060___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210061___MainGroup {
            get {
                return ResourceManager.GetString("C68___210061___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210061___Name {
            get {
                return ResourceManager.GetString("C68___210061___Name", resourceCulture);
            }
        }
        internal static string C68___210061___SubGroup {
            get {
                return ResourceManager.GetString("C68___210061___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210063___MainGroup {
            get {
                return ResourceManager.GetString("C68___210063___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210063___Name {
            get {
                return ResourceManager.GetString("C68___210063___Name", resourceCulture);
            }
        }
        internal static string C68___210063___SubGroup {
            get {
                return ResourceManager.GetString("C68___210063___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210064___MainGroup {
            get {
                return ResourceManager.GetString("C68___210064___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210064___Name {
            get {
                return ResourceManager.GetString("C68___210064___Name", resourceCulture);
            }
        }
        internal static string C68___210064___SubGroup {
            get {
                return ResourceManager.GetString("C68___210064___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210065___MainGroup {
            get {
                return ResourceManager.GetString("C68___210065___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210065___Name {
            get {
                return ResourceManager.GetString("C68___210065___Name", resourceCulture);
            }
        }
        internal static string C68___210065___SubGroup {
            get {
                return ResourceManager.GetString("C68___210065___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210600___Description {
            get {
                return ResourceManager.GetString("C68___210600___Description", resourceCulture);
            }
        }
        internal static string C68___210600___MainGroup {
            get {
                return ResourceManager.GetString("C68___210600___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210600___Name {
            get {
                return ResourceManager.GetString("C68___210600___Name", resourceCulture);
            }
        }
        internal static string C68___210600___SubGroup {
            get {
                return ResourceManager.GetString("C68___210600___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210601___Description {
            get {
                return ResourceManager.GetString("C68___210601___Description", resourceCulture);
            }
        }
        internal static string C68___210601___MainGroup {
            get {
                return ResourceManager.GetString("C68___210601___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210601___Name {
            get {
                return ResourceManager.GetString("C68___210601___Name", resourceCulture);
            }
        }
        internal static string C68___210601___SubGroup {
            get {
                return ResourceManager.GetString("C68___210601___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210609______1___Description {
            get {
                return ResourceManager.GetString("C68___210609______1___Description", resourceCulture);
            }
        }
        internal static string C68___210609______1___MainGroup {
            get {
                return ResourceManager.GetString("C68___210609______1___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210609______1___Name {
            get {
                return ResourceManager.GetString("C68___210609______1___Name", resourceCulture);
            }
        }
        internal static string C68___210609______1___SubGroup {
            get {
                return ResourceManager.GetString("C68___210609______1___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210609___Description {
            get {
                return ResourceManager.GetString("C68___210609___Description", resourceCulture);
            }
        }
        internal static string C68___210609___MainGroup {
            get {
                return ResourceManager.GetString("C68___210609___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210609___Name {
            get {
                return ResourceManager.GetString("C68___210609___Name", resourceCulture);
            }
        }
        internal static string C68___210609___SubGroup {
            get {
                return ResourceManager.GetString("C68___210609___SubGroup", resourceCulture);
            }
        }
        internal static string C68___210610___Description {
            get {
                return ResourceManager.GetString("C68___210610___Description", resourceCulture);
            }
        }
        internal static string C68___210610___MainGroup {
            get {
                return ResourceManager.GetString("C68___210610___MainGroup", resourceCulture);
            }
        }
        internal static string C68___210610___Name {
            get {
                return ResourceManager.GetString("C68___210610___Name", resourceCulture);
            }
        }
        internal static string C68___210610___SubGroup {
            get {
                return ResourceManager.GetString("C68___210610___SubGroup", resourceCulture);
            }
        }
        internal static string C68___211010___MainGroup {
            get {
                return ResourceManager.GetString("C68___211010___MainGroup", resourceCulture);
            }
        }
        internal static string C68___211010___Name {
            get {
                return ResourceManager.GetString("C68___211010___Name", resourceCulture);
            }
        }
        internal static string C68___211010___SubGroup {
            get {
                return ResourceManager.GetString("C68___211010___SubGroup", resourceCulture);
            }
        }
        internal static string C68___211011___MainGroup {
            get {
                return ResourceManager.GetString("C68___211011___MainGroup", resourceCulture);
            }
        }
        internal static string C68___211011___Name {
            get {
                return ResourceManager.GetString("C68___211011___Name", resourceCulture);
            }
        }
        internal static string C68___211011___SubGroup {
            get {
                return ResourceManager.GetString("C68___211011___SubGroup", resourceCulture);
            }
        }
        internal static string C68___211012___MainGroup {
            get {
                return ResourceManager.GetString("C68___211012___MainGroup", resourceCulture);
            }
        }
        internal static string C68___211012___Name {
            get {
                return ResourceManager.GetString("C68___211012___Name", resourceCulture);
            }
        }
        internal static string C68___211012___SubGroup {
            get {
                return ResourceManager.GetString("C68___211012___SubGroup", resourceCulture);
            }
        }
        internal static string C68___211013___MainGroup {
            get {
                return ResourceManager.GetString("C68___211013___MainGroup", resourceCulture);
            }
        }
        internal static string C68___211013___Name {
            get {
                return ResourceManager.GetString("C68___211013___Name", resourceCulture);
            }
        }
        internal static string C68___211013___SubGroup {
            get {
                return ResourceManager.GetString("C68___211013___SubGroup", resourceCulture);
            }
        }
        internal static string C68___211014___MainGroup {
            get {
                return ResourceManager.GetString("C68___211014___MainGroup", resourceCulture);
            }
        }
        internal static string C68___211014___Name {
            get {
                return ResourceManager.GetString("C68___211014___Name", resourceCulture);
            }
        }
        internal static string C68___211014___SubGroup {
            get {
                return ResourceManager.GetString("C68___211014___SubGroup", resourceCulture);
            }
        }
        internal static string C68___211015___MainGroup {
            get {
                return ResourceManager.GetString("C68___211015___MainGroup", resourceCulture);
            }
        }
        internal static string C68___211015___Name {
            get {
                return ResourceManager.GetString("C68___211015___Name", resourceCulture);
            }
        }
        internal static string C68___211015___SubGroup {
            get {
                return ResourceManager.GetString("C68___211015___SubGroup", resourceCulture);
            }
        }
        internal static string C68___211016___MainGroup {
            get {
                return ResourceManager.GetString("C68___211016___MainGroup", resourceCulture);
            }
        }
        internal static string C68___211016___Name {
            get {
                return ResourceManager.GetString("C68___211016___Name", resourceCulture);
            }
        }
        internal static string C68___211016___SubGroup {
            get {
                return ResourceManager.GetString("C68___211016___SubGroup", resourceCulture);
            }
        }
        internal static string C68___211017___MainGroup {
            get {
                return ResourceManager.GetString("C68___211017___MainGroup", resourceCulture);
            }
        }
        internal static string C68___211017___Name {
            get {
                return ResourceManager.GetString("C68___211017___Name", resourceCulture);
            }
        }
        internal static string C68___211017___SubGroup {
            get {
                return ResourceManager.GetString("C68___211017___SubGroup", resourceCulture);
            }
        }
        internal static string C68___211018___MainGroup {
            get {
                return ResourceManager.GetString("C68___211018___MainGroup", resourceCulture);
            }
        }
        internal static string C68___211018___Name {
            get {
                return ResourceManager.GetString("C68___211018___Name", resourceCulture);
            }
        }
        internal static string C68___211018___SubGroup {
            get {
                return ResourceManager.GetString("C68___211018___SubGroup", resourceCulture);
            }
        }
        internal static string C68___211019___MainGroup {
            get {
                return ResourceManager.GetString("C68___211019___MainGroup", resourceCulture);
            }
        }
        internal static string C68___211019___Name {
            get {
                return ResourceManager.GetString("C68___211019___Name", resourceCulture);
            }
        }
        internal static string C68___211019___SubGroup {
            get {
                return ResourceManager.GetString("C68___211019___SubGroup", resourceCulture);
            }
        }
        internal static string C68___211020___MainGroup {
            get {
                return ResourceManager.GetString("C68___211020___MainGroup", resourceCulture);
            }
        }
        internal static string C68___211020___Name {
            get {
                return ResourceManager.GetString("C68___211020___Name", resourceCulture);
            }
        }
        internal static string C68___211020___SubGroup {
            get {
                return ResourceManager.GetString("C68___211020___SubGroup", resourceCulture);
            }
        }
        internal static string C68___211021___MainGroup {
            get {
                return ResourceManager.GetString("C68___211021___MainGroup", resourceCulture);
            }
        }
        internal static string C68___211021___Name {
            get {
                return ResourceManager.GetString("C68___211021___Name", resourceCulture);
            }
        }
        internal static string C68___211021___SubGroup {
            get {
                return ResourceManager.GetString("C68___211021___SubGroup", resourceCulture);
            }
        }
        internal static string C68___211022___MainGroup {
            get {
                return ResourceManager.GetString("C68___211022___MainGroup", resourceCulture);
            }
        }
        internal static string C68___211022___Name {
            get {
                return ResourceManager.GetString("C68___211022___Name", resourceCulture);
            }
        }
        internal static string C68___211022___SubGroup {
            get {
                return ResourceManager.GetString("C68___211022___SubGroup", resourceCulture);
            }
        }
        internal static string C68___211023___MainGroup {
            get {
                return ResourceManager.GetString("C68___211023___MainGroup", resourceCulture);
            }
        }
        internal static string C68___211023___Name {
            get {
                return ResourceManager.GetString("C68___211023___Name", resourceCulture);
            }
        }
        internal static string C68___211023___SubGroup {
            get {
                return ResourceManager.GetString("C68___211023___SubGroup", resourceCulture);
            }
        }
        internal static string C68___211024___MainGroup {
            get {
                return ResourceManager.GetString("C68___211024___MainGroup", resourceCulture);
            }
        }
        internal static string C68___211024___Name {
            get {
                return ResourceManager.GetString("C68___211024___Name", resourceCulture);
            }
        }
        internal static string C68___211024___SubGroup {
            get {
                return ResourceManager.GetString("C68___211024___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212000___MainGroup {
            get {
                return ResourceManager.GetString("C68___212000___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212000___Name {
            get {
                return ResourceManager.GetString("C68___212000___Name", resourceCulture);
            }
        }
        internal static string C68___212000___SubGroup {
            get {
                return ResourceManager.GetString("C68___212000___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212001_____0___MainGroup {
            get {
                return ResourceManager.GetString("C68___212001_____0___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212001_____0___Name {
            get {
                return ResourceManager.GetString("C68___212001_____0___Name", resourceCulture);
            }
        }
        internal static string C68___212001_____0___SubGroup {
            get {
                return ResourceManager.GetString("C68___212001_____0___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212001_____1___MainGroup {
            get {
                return ResourceManager.GetString("C68___212001_____1___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212001_____1___Name {
            get {
                return ResourceManager.GetString("C68___212001_____1___Name", resourceCulture);
            }
        }
        internal static string C68___212001_____1___SubGroup {
            get {
                return ResourceManager.GetString("C68___212001_____1___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212001_____2___MainGroup {
            get {
                return ResourceManager.GetString("C68___212001_____2___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212001_____2___Name {
            get {
                return ResourceManager.GetString("C68___212001_____2___Name", resourceCulture);
            }
        }
        internal static string C68___212001_____2___SubGroup {
            get {
                return ResourceManager.GetString("C68___212001_____2___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212001___MainGroup {
            get {
                return ResourceManager.GetString("C68___212001___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212001___Name {
            get {
                return ResourceManager.GetString("C68___212001___Name", resourceCulture);
            }
        }
        internal static string C68___212001___SubGroup {
            get {
                return ResourceManager.GetString("C68___212001___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212002___MainGroup {
            get {
                return ResourceManager.GetString("C68___212002___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212002___Name {
            get {
                return ResourceManager.GetString("C68___212002___Name", resourceCulture);
            }
        }
        internal static string C68___212002___SubGroup {
            get {
                return ResourceManager.GetString("C68___212002___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212100___MainGroup {
            get {
                return ResourceManager.GetString("C68___212100___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212100___Name {
            get {
                return ResourceManager.GetString("C68___212100___Name", resourceCulture);
            }
        }
        internal static string C68___212100___SubGroup {
            get {
                return ResourceManager.GetString("C68___212100___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212101___MainGroup {
            get {
                return ResourceManager.GetString("C68___212101___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212101___Name {
            get {
                return ResourceManager.GetString("C68___212101___Name", resourceCulture);
            }
        }
        internal static string C68___212101___SubGroup {
            get {
                return ResourceManager.GetString("C68___212101___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212102___MainGroup {
            get {
                return ResourceManager.GetString("C68___212102___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212102___Name {
            get {
                return ResourceManager.GetString("C68___212102___Name", resourceCulture);
            }
        }
        internal static string C68___212102___SubGroup {
            get {
                return ResourceManager.GetString("C68___212102___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212103___MainGroup {
            get {
                return ResourceManager.GetString("C68___212103___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212103___Name {
            get {
                return ResourceManager.GetString("C68___212103___Name", resourceCulture);
            }
        }
        internal static string C68___212103___SubGroup {
            get {
                return ResourceManager.GetString("C68___212103___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212104___MainGroup {
            get {
                return ResourceManager.GetString("C68___212104___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212104___Name {
            get {
                return ResourceManager.GetString("C68___212104___Name", resourceCulture);
            }
        }
        internal static string C68___212104___SubGroup {
            get {
                return ResourceManager.GetString("C68___212104___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212105___MainGroup {
            get {
                return ResourceManager.GetString("C68___212105___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212105___Name {
            get {
                return ResourceManager.GetString("C68___212105___Name", resourceCulture);
            }
        }
        internal static string C68___212105___SubGroup {
            get {
                return ResourceManager.GetString("C68___212105___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212106___MainGroup {
            get {
                return ResourceManager.GetString("C68___212106___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212106___Name {
            get {
                return ResourceManager.GetString("C68___212106___Name", resourceCulture);
            }
        }
        internal static string C68___212106___SubGroup {
            get {
                return ResourceManager.GetString("C68___212106___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212107___MainGroup {
            get {
                return ResourceManager.GetString("C68___212107___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212107___Name {
            get {
                return ResourceManager.GetString("C68___212107___Name", resourceCulture);
            }
        }
        internal static string C68___212107___SubGroup {
            get {
                return ResourceManager.GetString("C68___212107___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212108___MainGroup {
            get {
                return ResourceManager.GetString("C68___212108___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212108___Name {
            get {
                return ResourceManager.GetString("C68___212108___Name", resourceCulture);
            }
        }
        internal static string C68___212108___SubGroup {
            get {
                return ResourceManager.GetString("C68___212108___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212109___MainGroup {
            get {
                return ResourceManager.GetString("C68___212109___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212109___Name {
            get {
                return ResourceManager.GetString("C68___212109___Name", resourceCulture);
            }
        }
        internal static string C68___212109___SubGroup {
            get {
                return ResourceManager.GetString("C68___212109___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212110___MainGroup {
            get {
                return ResourceManager.GetString("C68___212110___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212110___Name {
            get {
                return ResourceManager.GetString("C68___212110___Name", resourceCulture);
            }
        }
        internal static string C68___212110___SubGroup {
            get {
                return ResourceManager.GetString("C68___212110___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212111___MainGroup {
            get {
                return ResourceManager.GetString("C68___212111___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212111___Name {
            get {
                return ResourceManager.GetString("C68___212111___Name", resourceCulture);
            }
        }
        internal static string C68___212111___SubGroup {
            get {
                return ResourceManager.GetString("C68___212111___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212112___MainGroup {
            get {
                return ResourceManager.GetString("C68___212112___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212112___Name {
            get {
                return ResourceManager.GetString("C68___212112___Name", resourceCulture);
            }
        }
        internal static string C68___212112___SubGroup {
            get {
                return ResourceManager.GetString("C68___212112___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212113___MainGroup {
            get {
                return ResourceManager.GetString("C68___212113___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212113___Name {
            get {
                return ResourceManager.GetString("C68___212113___Name", resourceCulture);
            }
        }
        internal static string C68___212113___SubGroup {
            get {
                return ResourceManager.GetString("C68___212113___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212114___MainGroup {
            get {
                return ResourceManager.GetString("C68___212114___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212114___Name {
            get {
                return ResourceManager.GetString("C68___212114___Name", resourceCulture);
            }
        }
        internal static string C68___212114___SubGroup {
            get {
                return ResourceManager.GetString("C68___212114___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212115___MainGroup {
            get {
                return ResourceManager.GetString("C68___212115___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212115___Name {
            get {
                return ResourceManager.GetString("C68___212115___Name", resourceCulture);
            }
        }
        internal static string C68___212115___SubGroup {
            get {
                return ResourceManager.GetString("C68___212115___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212116___MainGroup {
            get {
                return ResourceManager.GetString("C68___212116___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212116___Name {
            get {
                return ResourceManager.GetString("C68___212116___Name", resourceCulture);
            }
        }
        internal static string C68___212116___SubGroup {
            get {
                return ResourceManager.GetString("C68___212116___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212117___MainGroup {
            get {
                return ResourceManager.GetString("C68___212117___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212117___Name {
            get {
                return ResourceManager.GetString("C68___212117___Name", resourceCulture);
            }
        }
        internal static string C68___212117___SubGroup {
            get {
                return ResourceManager.GetString("C68___212117___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212118___MainGroup {
            get {
                return ResourceManager.GetString("C68___212118___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212118___Name {
            get {
                return ResourceManager.GetString("C68___212118___Name", resourceCulture);
            }
        }
        internal static string C68___212118___SubGroup {
            get {
                return ResourceManager.GetString("C68___212118___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212119___MainGroup {
            get {
                return ResourceManager.GetString("C68___212119___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212119___Name {
            get {
                return ResourceManager.GetString("C68___212119___Name", resourceCulture);
            }
        }
        internal static string C68___212119___SubGroup {
            get {
                return ResourceManager.GetString("C68___212119___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212200___MainGroup {
            get {
                return ResourceManager.GetString("C68___212200___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212200___Name {
            get {
                return ResourceManager.GetString("C68___212200___Name", resourceCulture);
            }
        }
        internal static string C68___212200___SubGroup {
            get {
                return ResourceManager.GetString("C68___212200___SubGroup", resourceCulture);
            }
        }
        internal static string C68___212201___MainGroup {
            get {
                return ResourceManager.GetString("C68___212201___MainGroup", resourceCulture);
            }
        }
        internal static string C68___212201___Name {
            get {
                return ResourceManager.GetString("C68___212201___Name", resourceCulture);
            }
        }
        internal static string C68___212201___SubGroup {
            get {
                return ResourceManager.GetString("C68___212201___SubGroup", resourceCulture);
            }
        }
    }
}
