namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C65___209758___MainGroup {
            get {
                return ResourceManager.GetString("C65___209758___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___209758___Name {
            get {
                return ResourceManager.GetString("C65___209758___Name", resourceCulture);
            }
        }
        
        internal static string C65___209759___MainGroup {
            get {
                return ResourceManager.GetString("C65___209759___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___209759___Name {
            get {
                return ResourceManager.GetString("C65___209759___Name", resourceCulture);
            }
        }
        
        internal static string C65___210000_____0___MainGroup {
            get {
                return ResourceManager.GetString("C65___210000_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210000_____0___Name {
            get {
                return ResourceManager.GetString("C65___210000_____0___Name", resourceCulture);
            }
        }
        
        internal static string C65___210000_____0___SubGroup {
            get {
                return ResourceManager.GetString("C65___210000_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210000_____1___MainGroup {
            get {
                return ResourceManager.GetString("C65___210000_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210000_____1___Name {
            get {
                return ResourceManager.GetString("C65___210000_____1___Name", resourceCulture);
            }
        }
        
        internal static string C65___210000_____1___SubGroup {
            get {
                return ResourceManager.GetString("C65___210000_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210000___MainGroup {
            get {
                return ResourceManager.GetString("C65___210000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210000___Name {
            get {
                return ResourceManager.GetString("C65___210000___Name", resourceCulture);
            }
        }
        
        internal static string C65___210000___SubGroup {
            get {
                return ResourceManager.GetString("C65___210000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210001___MainGroup {
            get {
                return ResourceManager.GetString("C65___210001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210001___Name {
            get {
                return ResourceManager.GetString("C65___210001___Name", resourceCulture);
            }
        }
        
        internal static string C65___210001___SubGroup {
            get {
                return ResourceManager.GetString("C65___210001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210006___MainGroup {
            get {
                return ResourceManager.GetString("C65___210006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210006___Name {
            get {
                return ResourceManager.GetString("C65___210006___Name", resourceCulture);
            }
        }
        
        internal static string C65___210006___SubGroup {
            get {
                return ResourceManager.GetString("C65___210006___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210007___MainGroup {
            get {
                return ResourceManager.GetString("C65___210007___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210007___Name {
            get {
                return ResourceManager.GetString("C65___210007___Name", resourceCulture);
            }
        }
        
        internal static string C65___210007___SubGroup {
            get {
                return ResourceManager.GetString("C65___210007___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210008___MainGroup {
            get {
                return ResourceManager.GetString("C65___210008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210008___Name {
            get {
                return ResourceManager.GetString("C65___210008___Name", resourceCulture);
            }
        }
        
        internal static string C65___210008___SubGroup {
            get {
                return ResourceManager.GetString("C65___210008___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210009___MainGroup {
            get {
                return ResourceManager.GetString("C65___210009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210009___Name {
            get {
                return ResourceManager.GetString("C65___210009___Name", resourceCulture);
            }
        }
        
        internal static string C65___210009___SubGroup {
            get {
                return ResourceManager.GetString("C65___210009___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210011___MainGroup {
            get {
                return ResourceManager.GetString("C65___210011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210011___Name {
            get {
                return ResourceManager.GetString("C65___210011___Name", resourceCulture);
            }
        }
        
        internal static string C65___210011___SubGroup {
            get {
                return ResourceManager.GetString("C65___210011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210050___MainGroup {
            get {
                return ResourceManager.GetString("C65___210050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210050___Name {
            get {
                return ResourceManager.GetString("C65___210050___Name", resourceCulture);
            }
        }
        
        internal static string C65___210050___SubGroup {
            get {
                return ResourceManager.GetString("C65___210050___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210051___MainGroup {
            get {
                return ResourceManager.GetString("C65___210051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210051___Name {
            get {
                return ResourceManager.GetString("C65___210051___Name", resourceCulture);
            }
        }
        
        internal static string C65___210051___SubGroup {
            get {
                return ResourceManager.GetString("C65___210051___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210056___MainGroup {
            get {
                return ResourceManager.GetString("C65___210056___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210056___Name {
            get {
                return ResourceManager.GetString("C65___210056___Name", resourceCulture);
            }
        }
        
        internal static string C65___210056___SubGroup {
            get {
                return ResourceManager.GetString("C65___210056___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210057___MainGroup {
            get {
                return ResourceManager.GetString("C65___210057___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210057___Name {
            get {
                return ResourceManager.GetString("C65___210057___Name", resourceCulture);
            }
        }
        
        internal static string C65___210057___SubGroup {
            get {
                return ResourceManager.GetString("C65___210057___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210058___MainGroup {
            get {
                return ResourceManager.GetString("C65___210058___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210058___Name {
            get {
                return ResourceManager.GetString("C65___210058___Name", resourceCulture);
            }
        }
        
        internal static string C65___210058___SubGroup {
            get {
                return ResourceManager.GetString("C65___210058___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210060___MainGroup {
            get {
                return ResourceManager.GetString("C65___210060___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210060___Name {
            get {
                return ResourceManager.GetString("C65___210060___Name", resourceCulture);
            }
        }
        
        internal static string C65___210060___SubGroup {
            get {
                return ResourceManager.GetString("C65___210060___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210061___MainGroup {
            get {
                return ResourceManager.GetString("C65___210061___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210061___Name {
            get {
                return ResourceManager.GetString("C65___210061___Name", resourceCulture);
            }
        }
        
        internal static string C65___210061___SubGroup {
            get {
                return ResourceManager.GetString("C65___210061___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210063___MainGroup {
            get {
                return ResourceManager.GetString("C65___210063___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210063___Name {
            get {
                return ResourceManager.GetString("C65___210063___Name", resourceCulture);
            }
        }
        
        internal static string C65___210063___SubGroup {
            get {
                return ResourceManager.GetString("C65___210063___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210064___MainGroup {
            get {
                return ResourceManager.GetString("C65___210064___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210064___Name {
            get {
                return ResourceManager.GetString("C65___210064___Name", resourceCulture);
            }
        }
        
        internal static string C65___210064___SubGroup {
            get {
                return ResourceManager.GetString("C65___210064___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210065___MainGroup {
            get {
                return ResourceManager.GetString("C65___210065___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210065___Name {
            get {
                return ResourceManager.GetString("C65___210065___Name", resourceCulture);
            }
        }
        
        internal static string C65___210065___SubGroup {
            get {
                return ResourceManager.GetString("C65___210065___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210600___Description {
            get {
                return ResourceManager.GetString("C65___210600___Description", resourceCulture);
            }
        }
        
        internal static string C65___210600___MainGroup {
            get {
                return ResourceManager.GetString("C65___210600___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210600___Name {
            get {
                return ResourceManager.GetString("C65___210600___Name", resourceCulture);
            }
        }
        
        internal static string C65___210600___SubGroup {
            get {
                return ResourceManager.GetString("C65___210600___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210601___Description {
            get {
                return ResourceManager.GetString("C65___210601___Description", resourceCulture);
            }
        }
        
        internal static string C65___210601___MainGroup {
            get {
                return ResourceManager.GetString("C65___210601___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210601___Name {
            get {
                return ResourceManager.GetString("C65___210601___Name", resourceCulture);
            }
        }
        
        internal static string C65___210601___SubGroup {
            get {
                return ResourceManager.GetString("C65___210601___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210609______1___Description {
            get {
                return ResourceManager.GetString("C65___210609______1___Description", resourceCulture);
            }
        }
        
        internal static string C65___210609______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___210609______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210609______1___Name {
            get {
                return ResourceManager.GetString("C65___210609______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___210609______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___210609______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210609___Description {
            get {
                return ResourceManager.GetString("C65___210609___Description", resourceCulture);
            }
        }
        
        internal static string C65___210609___MainGroup {
            get {
                return ResourceManager.GetString("C65___210609___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210609___Name {
            get {
                return ResourceManager.GetString("C65___210609___Name", resourceCulture);
            }
        }
        
        internal static string C65___210609___SubGroup {
            get {
                return ResourceManager.GetString("C65___210609___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___210610___Description {
            get {
                return ResourceManager.GetString("C65___210610___Description", resourceCulture);
            }
        }
        
        internal static string C65___210610___MainGroup {
            get {
                return ResourceManager.GetString("C65___210610___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___210610___Name {
            get {
                return ResourceManager.GetString("C65___210610___Name", resourceCulture);
            }
        }
        
        internal static string C65___210610___SubGroup {
            get {
                return ResourceManager.GetString("C65___210610___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___211010___MainGroup {
            get {
                return ResourceManager.GetString("C65___211010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___211010___Name {
            get {
                return ResourceManager.GetString("C65___211010___Name", resourceCulture);
            }
        }
        
        internal static string C65___211010___SubGroup {
            get {
                return ResourceManager.GetString("C65___211010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___211011___MainGroup {
            get {
                return ResourceManager.GetString("C65___211011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___211011___Name {
            get {
                return ResourceManager.GetString("C65___211011___Name", resourceCulture);
            }
        }
        
        internal static string C65___211011___SubGroup {
            get {
                return ResourceManager.GetString("C65___211011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___211012___MainGroup {
            get {
                return ResourceManager.GetString("C65___211012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___211012___Name {
            get {
                return ResourceManager.GetString("C65___211012___Name", resourceCulture);
            }
        }
        
        internal static string C65___211012___SubGroup {
            get {
                return ResourceManager.GetString("C65___211012___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___211013___MainGroup {
            get {
                return ResourceManager.GetString("C65___211013___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___211013___Name {
            get {
                return ResourceManager.GetString("C65___211013___Name", resourceCulture);
            }
        }
        
        internal static string C65___211013___SubGroup {
            get {
                return ResourceManager.GetString("C65___211013___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___211014___MainGroup {
            get {
                return ResourceManager.GetString("C65___211014___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___211014___Name {
            get {
                return ResourceManager.GetString("C65___211014___Name", resourceCulture);
            }
        }
        
        internal static string C65___211014___SubGroup {
            get {
                return ResourceManager.GetString("C65___211014___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___211015___MainGroup {
            get {
                return ResourceManager.GetString("C65___211015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___211015___Name {
            get {
                return ResourceManager.GetString("C65___211015___Name", resourceCulture);
            }
        }
        
        internal static string C65___211015___SubGroup {
            get {
                return ResourceManager.GetString("C65___211015___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___211016___MainGroup {
            get {
                return ResourceManager.GetString("C65___211016___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___211016___Name {
            get {
                return ResourceManager.GetString("C65___211016___Name", resourceCulture);
            }
        }
        
        internal static string C65___211016___SubGroup {
            get {
                return ResourceManager.GetString("C65___211016___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___211017___MainGroup {
            get {
                return ResourceManager.GetString("C65___211017___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___211017___Name {
            get {
                return ResourceManager.GetString("C65___211017___Name", resourceCulture);
            }
        }
        
        internal static string C65___211017___SubGroup {
            get {
                return ResourceManager.GetString("C65___211017___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___211018___MainGroup {
            get {
                return ResourceManager.GetString("C65___211018___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___211018___Name {
            get {
                return ResourceManager.GetString("C65___211018___Name", resourceCulture);
            }
        }
        
        internal static string C65___211018___SubGroup {
            get {
                return ResourceManager.GetString("C65___211018___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___211019___MainGroup {
            get {
                return ResourceManager.GetString("C65___211019___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___211019___Name {
            get {
                return ResourceManager.GetString("C65___211019___Name", resourceCulture);
            }
        }
        
        internal static string C65___211019___SubGroup {
            get {
                return ResourceManager.GetString("C65___211019___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___211020___MainGroup {
            get {
                return ResourceManager.GetString("C65___211020___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___211020___Name {
            get {
                return ResourceManager.GetString("C65___211020___Name", resourceCulture);
            }
        }
        
        internal static string C65___211020___SubGroup {
            get {
                return ResourceManager.GetString("C65___211020___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___211021___MainGroup {
            get {
                return ResourceManager.GetString("C65___211021___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___211021___Name {
            get {
                return ResourceManager.GetString("C65___211021___Name", resourceCulture);
            }
        }
        
        internal static string C65___211021___SubGroup {
            get {
                return ResourceManager.GetString("C65___211021___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___211022___MainGroup {
            get {
                return ResourceManager.GetString("C65___211022___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___211022___Name {
            get {
                return ResourceManager.GetString("C65___211022___Name", resourceCulture);
            }
        }
        
        internal static string C65___211022___SubGroup {
            get {
                return ResourceManager.GetString("C65___211022___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___211023___MainGroup {
            get {
                return ResourceManager.GetString("C65___211023___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___211023___Name {
            get {
                return ResourceManager.GetString("C65___211023___Name", resourceCulture);
            }
        }
        
        internal static string C65___211023___SubGroup {
            get {
                return ResourceManager.GetString("C65___211023___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___211024___MainGroup {
            get {
                return ResourceManager.GetString("C65___211024___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___211024___Name {
            get {
                return ResourceManager.GetString("C65___211024___Name", resourceCulture);
            }
        }
        
        internal static string C65___211024___SubGroup {
            get {
                return ResourceManager.GetString("C65___211024___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___212000___MainGroup {
            get {
                return ResourceManager.GetString("C65___212000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___212000___Name {
            get {
                return ResourceManager.GetString("C65___212000___Name", resourceCulture);
            }
        }
        
        internal static string C65___212000___SubGroup {
            get {
                return ResourceManager.GetString("C65___212000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___212001_____0___MainGroup {
            get {
                return ResourceManager.GetString("C65___212001_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___212001_____0___Name {
            get {
                return ResourceManager.GetString("C65___212001_____0___Name", resourceCulture);
            }
        }
        
        internal static string C65___212001_____0___SubGroup {
            get {
                return ResourceManager.GetString("C65___212001_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___212001_____1___MainGroup {
            get {
                return ResourceManager.GetString("C65___212001_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___212001_____1___Name {
            get {
                return ResourceManager.GetString("C65___212001_____1___Name", resourceCulture);
            }
        }
        
        internal static string C65___212001_____1___SubGroup {
            get {
                return ResourceManager.GetString("C65___212001_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___212001_____2___MainGroup {
            get {
                return ResourceManager.GetString("C65___212001_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___212001_____2___Name {
            get {
                return ResourceManager.GetString("C65___212001_____2___Name", resourceCulture);
            }
        }
        
        internal static string C65___212001_____2___SubGroup {
            get {
                return ResourceManager.GetString("C65___212001_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___212001___MainGroup {
            get {
                return ResourceManager.GetString("C65___212001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___212001___Name {
            get {
                return ResourceManager.GetString("C65___212001___Name", resourceCulture);
            }
        }
        
        internal static string C65___212001___SubGroup {
            get {
                return ResourceManager.GetString("C65___212001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___212002___MainGroup {
            get {
                return ResourceManager.GetString("C65___212002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___212002___Name {
            get {
                return ResourceManager.GetString("C65___212002___Name", resourceCulture);
            }
        }
        
        internal static string C65___212002___SubGroup {
            get {
                return ResourceManager.GetString("C65___212002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230000______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___230000______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230000______1___Name {
            get {
                return ResourceManager.GetString("C65___230000______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___230000______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___230000______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230000___MainGroup {
            get {
                return ResourceManager.GetString("C65___230000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230000___Name {
            get {
                return ResourceManager.GetString("C65___230000___Name", resourceCulture);
            }
        }
        
        internal static string C65___230000___SubGroup {
            get {
                return ResourceManager.GetString("C65___230000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230001______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___230001______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230001______1___Name {
            get {
                return ResourceManager.GetString("C65___230001______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___230001______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___230001______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230001_____0______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___230001_____0______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230001_____0______1___Name {
            get {
                return ResourceManager.GetString("C65___230001_____0______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___230001_____0______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___230001_____0______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230001_____0___MainGroup {
            get {
                return ResourceManager.GetString("C65___230001_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230001_____0___Name {
            get {
                return ResourceManager.GetString("C65___230001_____0___Name", resourceCulture);
            }
        }
        
        internal static string C65___230001_____0___SubGroup {
            get {
                return ResourceManager.GetString("C65___230001_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230001_____1______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___230001_____1______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230001_____1______1___Name {
            get {
                return ResourceManager.GetString("C65___230001_____1______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___230001_____1______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___230001_____1______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230001_____1___MainGroup {
            get {
                return ResourceManager.GetString("C65___230001_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230001_____1___Name {
            get {
                return ResourceManager.GetString("C65___230001_____1___Name", resourceCulture);
            }
        }
        
        internal static string C65___230001_____1___SubGroup {
            get {
                return ResourceManager.GetString("C65___230001_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230001_____2______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___230001_____2______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230001_____2______1___Name {
            get {
                return ResourceManager.GetString("C65___230001_____2______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___230001_____2______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___230001_____2______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230001_____2___MainGroup {
            get {
                return ResourceManager.GetString("C65___230001_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230001_____2___Name {
            get {
                return ResourceManager.GetString("C65___230001_____2___Name", resourceCulture);
            }
        }
        
        internal static string C65___230001_____2___SubGroup {
            get {
                return ResourceManager.GetString("C65___230001_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230001___MainGroup {
            get {
                return ResourceManager.GetString("C65___230001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230001___Name {
            get {
                return ResourceManager.GetString("C65___230001___Name", resourceCulture);
            }
        }
        
        internal static string C65___230001___SubGroup {
            get {
                return ResourceManager.GetString("C65___230001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230002______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___230002______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230002______1___Name {
            get {
                return ResourceManager.GetString("C65___230002______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___230002______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___230002______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230002___MainGroup {
            get {
                return ResourceManager.GetString("C65___230002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230002___Name {
            get {
                return ResourceManager.GetString("C65___230002___Name", resourceCulture);
            }
        }
        
        internal static string C65___230002___SubGroup {
            get {
                return ResourceManager.GetString("C65___230002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230100___MainGroup {
            get {
                return ResourceManager.GetString("C65___230100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230100___Name {
            get {
                return ResourceManager.GetString("C65___230100___Name", resourceCulture);
            }
        }
        
        internal static string C65___230100___SubGroup {
            get {
                return ResourceManager.GetString("C65___230100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230101___MainGroup {
            get {
                return ResourceManager.GetString("C65___230101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230101___Name {
            get {
                return ResourceManager.GetString("C65___230101___Name", resourceCulture);
            }
        }
        
        internal static string C65___230101___SubGroup {
            get {
                return ResourceManager.GetString("C65___230101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230102___MainGroup {
            get {
                return ResourceManager.GetString("C65___230102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230102___Name {
            get {
                return ResourceManager.GetString("C65___230102___Name", resourceCulture);
            }
        }
        
        internal static string C65___230102___SubGroup {
            get {
                return ResourceManager.GetString("C65___230102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230103___MainGroup {
            get {
                return ResourceManager.GetString("C65___230103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230103___Name {
            get {
                return ResourceManager.GetString("C65___230103___Name", resourceCulture);
            }
        }
        
        internal static string C65___230103___SubGroup {
            get {
                return ResourceManager.GetString("C65___230103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230104___MainGroup {
            get {
                return ResourceManager.GetString("C65___230104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230104___Name {
            get {
                return ResourceManager.GetString("C65___230104___Name", resourceCulture);
            }
        }
        
        internal static string C65___230104___SubGroup {
            get {
                return ResourceManager.GetString("C65___230104___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230105___MainGroup {
            get {
                return ResourceManager.GetString("C65___230105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230105___Name {
            get {
                return ResourceManager.GetString("C65___230105___Name", resourceCulture);
            }
        }
        
        internal static string C65___230105___SubGroup {
            get {
                return ResourceManager.GetString("C65___230105___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230106___MainGroup {
            get {
                return ResourceManager.GetString("C65___230106___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230106___Name {
            get {
                return ResourceManager.GetString("C65___230106___Name", resourceCulture);
            }
        }
        
        internal static string C65___230106___SubGroup {
            get {
                return ResourceManager.GetString("C65___230106___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230107___MainGroup {
            get {
                return ResourceManager.GetString("C65___230107___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230107___Name {
            get {
                return ResourceManager.GetString("C65___230107___Name", resourceCulture);
            }
        }
        
        internal static string C65___230107___SubGroup {
            get {
                return ResourceManager.GetString("C65___230107___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230200___MainGroup {
            get {
                return ResourceManager.GetString("C65___230200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230200___Name {
            get {
                return ResourceManager.GetString("C65___230200___Name", resourceCulture);
            }
        }
        
        internal static string C65___230200___SubGroup {
            get {
                return ResourceManager.GetString("C65___230200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230201___MainGroup {
            get {
                return ResourceManager.GetString("C65___230201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230201___Name {
            get {
                return ResourceManager.GetString("C65___230201___Name", resourceCulture);
            }
        }
        
        internal static string C65___230201___SubGroup {
            get {
                return ResourceManager.GetString("C65___230201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230202___MainGroup {
            get {
                return ResourceManager.GetString("C65___230202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230202___Name {
            get {
                return ResourceManager.GetString("C65___230202___Name", resourceCulture);
            }
        }
        
        internal static string C65___230202___SubGroup {
            get {
                return ResourceManager.GetString("C65___230202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230203___MainGroup {
            get {
                return ResourceManager.GetString("C65___230203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230203___Name {
            get {
                return ResourceManager.GetString("C65___230203___Name", resourceCulture);
            }
        }
        
        internal static string C65___230203___SubGroup {
            get {
                return ResourceManager.GetString("C65___230203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___230204___MainGroup {
            get {
                return ResourceManager.GetString("C65___230204___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___230204___Name {
            get {
                return ResourceManager.GetString("C65___230204___Name", resourceCulture);
            }
        }
    }
}
